namespace PCS
{
	using System.Collections.Generic;

	/// <summary>
	/// What a background action reports with its progress: a text key, or tagged values.
	/// </summary>
	public class cProgressData
	{
		public enum EnTypeInfoProgressData
		{
			NewDateTime,
			NewDateTimeValue,
			SetCurrentDate,
			ErrorCurrentDate
		}

		public string Message { get; set; } = "";

		public Dictionary<EnTypeInfoProgressData, object> Parameters { get; set; } = new Dictionary<EnTypeInfoProgressData, object>();
	}
}
