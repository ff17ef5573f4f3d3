namespace PCS
{
	using System.Collections.Generic;

	/// <summary>
	/// A rated current (IN) of a catalogue item with its breaking capacities.
	/// </summary>
	public class CListIN4ICU
	{
		public int IN { get; set; }

		public List<CListICUByIn> ICUByIn { get; set; } = new List<CListICUByIn>();
	}
}
