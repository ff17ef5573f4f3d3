using System;
using System.Windows.Forms;
using Calravia.ModBusLibrary;
using Calravia.AFDIM;

namespace PCS
{
    #region "Singleton"

    #endregion


    #region "Business"


    #region "Variables"

    #endregion


    #region "Properties"


    #endregion


    #region "Methods"

    #region "ShowParameterDescription"


    #endregion

    #endregion


    #region "Action"

    #endregion


    #region "Update_Once"


    #region "_ListLanguage"

    #endregion


    #region "_DataItemView"

    #endregion

    #endregion


    #region "Update_Cyclic"



    #endregion

    #region "Read"



    #endregion

    #region "Write"

    #endregion

    #region "Check"

    #endregion

    #region "Custom"


    #endregion

    #endregion


    #region "Process"

    #region "_DataItemView"
    #endregion

    #endregion
}
