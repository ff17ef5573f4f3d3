namespace PCS
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// PCS_FunctionAvailable.xml: the functions each user may use.
	/// </summary>
	[Serializable()]
	public class FunctionbyUser
	{
		public List<FunctionUserAvailable> FunctionsAvailable { get; set; } = new List<FunctionUserAvailable>();

		/// <summary>
		/// Default contents: the four users, each with every function; the file restricts them.
		/// </summary>
		public void PopulateClass()
		{
			FunctionsAvailable = new List<FunctionUserAvailable>();
			foreach (string lcUser in new string[] { "General", "Customer", "Private", "Factory" })
			{
				FunctionUserAvailable lcItem = new FunctionUserAvailable() { UserName = lcUser };
				foreach (FunctionAvailable.ENFunctionType lcType in Enum.GetValues(typeof(FunctionAvailable.ENFunctionType)))
				{
					lcItem.Functions.Add(new FunctionAvailable() { FunctionType = lcType });
				}
				FunctionsAvailable.Add(lcItem);
			}
		}
	}
}
