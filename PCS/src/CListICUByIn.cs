namespace PCS
{
	using System.Collections.Generic;

	/// <summary>
	/// A breaking capacity (ICU) of a rated current with the I3 values allowed at it.
	/// </summary>
	public class CListICUByIn
	{
		public double ICU { get; set; }

		public List<double> I3s { get; set; } = new List<double>();
	}
}
