namespace PCS
{
	using Calravia.ModBusLibrary;

	/// <summary>
	/// The test command that frmTest asks the controller to send.
	/// </summary>
	public class cTestParams
	{
		public int ID_Test { get; set; }

		public cTest.enTypeTest TypeTest { get; set; }

		public byte MSB { get; set; }

		public byte LSB { get; set; }
	}
}
