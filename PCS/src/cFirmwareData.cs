namespace PCS
{
	/// <summary>
	/// One firmware line of the device: sub-device name and version.
	/// </summary>
	public class cFirmwareData
	{
		public string Name { get; set; } = "";
	}
}
