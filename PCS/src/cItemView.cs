namespace PCS
{
	using System;

	/// <summary>
	/// One parameter of the device as the monitoring grid shows it.
	/// </summary>
	public class cItemView
	{
		/// <summary>
		/// None (0) is the value of a plain parameter: the queries look for the other members only.
		/// </summary>
		public enum ENParam1
		{
			None,
			Counter,
			CounterTot,
			HardCoded,
			HarmonicI1,
			HarmonicI2,
			HarmonicI3,
			HarmonicIN,
			HarmonicV1,
			HarmonicV2,
			HarmonicV3,
			HarmonicU1,
			HarmonicU2,
			HarmonicU3
		}

		/// <summary>
		/// Order of a harmonic: the map items give them the odd numbers from 3 on.
		/// </summary>
		public enum ENParam2
		{
			None = 0,
			H3 = 3,
			H5 = 5,
			H7 = 7,
			H9 = 9,
			H11 = 11,
			H13 = 13,
			H15 = 15
		}

		public Guid Guid { get; set; }

		public int Id_Hierarchy { get; set; }

		public string Category { get; set; } = "";

		public string Text { get; set; } = "";

		public object Value { get; set; }

		public object OnlyValue { get; set; }

		public bool Visible { get; set; } = true;

		public ENParam1 Param1 { get; set; } = ENParam1.None;

		public ENParam2 Param2 { get; set; } = ENParam2.None;
	}
}
