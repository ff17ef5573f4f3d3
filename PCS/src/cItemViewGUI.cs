namespace PCS
{
	using System;

	/// <summary>
	/// A map item (status, alarm, temperature ...) with the grid parameter that feeds it.
	/// </summary>
	public class cItemViewGUI
	{
		public cMapItem.enItemType ItemType { get; set; }

		public Guid GuidItemRef { get; set; }

		public cItemView ItemView { get; set; }
	}
}
