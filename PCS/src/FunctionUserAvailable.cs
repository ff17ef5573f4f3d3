namespace PCS
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// The functions of PCS_FunctionAvailable.xml granted to one user (General, Customer, Private, Factory).
	/// </summary>
	[Serializable()]
	public class FunctionUserAvailable
	{
		public string UserName { get; set; } = "";

		public List<FunctionAvailable> Functions { get; set; } = new List<FunctionAvailable>();
	}
}
