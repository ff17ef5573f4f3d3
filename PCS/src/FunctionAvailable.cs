namespace PCS
{
	using System;

	/// <summary>
	/// A function of PCS_FunctionAvailable.xml granted to a user.
	/// </summary>
	[Serializable()]
	public class FunctionAvailable
	{
		public enum ENFunctionType
		{
			Monitoring,
			Report,
			Test,
			WriteHPConfig,
			WriteHPConfigWithPIN,
			Upgrade,
			UpdateDateTime
		}

		public ENFunctionType FunctionType { get; set; }
	}
}
