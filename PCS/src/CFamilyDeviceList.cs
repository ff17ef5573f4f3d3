namespace PCS
{
	using System;
	using System.Collections.Generic;
	using PCSMakeCurve;

	/// <summary>
	/// The device families of FamilyDevice.xml.
	/// </summary>
	[Serializable()]
	public class CFamilyDeviceList
	{
		public List<CFamilyDevice> FamiliesDevice { get; set; } = new List<CFamilyDevice>();
	}
}
