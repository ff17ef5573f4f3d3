namespace PCS
{
	using System.ComponentModel;
	using Calravia.ModBusLibrary;

	/// <summary>
	/// A node of the device's parameter tree with the hierarchies below it.
	/// </summary>
	public class cHierarchies
	{
		public int Id_Hierarchy { get; set; }

		public string Description { get; set; } = "";

		public BindingList<cHierarchy> Hierarchy { get; set; } = new BindingList<cHierarchy>();
	}
}
