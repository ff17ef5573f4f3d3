namespace PCS
{
	/// <summary>
	/// A value with the text shown for it in a list.
	/// </summary>
	public class cValueDescription
	{
		public object Value { get; set; }

		public string Description { get; set; } = "";
	}
}
