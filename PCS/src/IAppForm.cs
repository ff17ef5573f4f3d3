namespace PCS
{
	using System.Collections.Generic;

	/// <summary>
	/// What every form of the program offers to the controller.
	/// </summary>
	public interface IAppForm
	{
		void ActionCompleted(cCommon.enRunAction Action, cCommon.enActionResult ActionResult, Dictionary<cCommon.enTypeObject, object> ObjectResult);

		void LoadData(cCommon.enLoadDataFunction Action);

		bool RunAction(cCommon.enRunAction Action, Dictionary<cCommon.enTypeObject, object> ObjectSend);

		void SetOperation(int Percentage, string Message);
	}
}
