namespace PCS
{
	/// <summary>
	/// One entry of Hierarchy.xml.
	/// </summary>
	public class cAN_HIERARCHIES
	{
		public int Id_Hierarchy { get; set; }

		public int Id_Parent { get; set; }

		public string Description { get; set; } = "";

		public int Order { get; set; }
	}
}
