using Calravia.ModBusLibrary;
using System;
using System.IO.Compression;
using System.Windows.Forms;
using PCSMakeCurve;
using System.Diagnostics;
using Calravia.AFDIM;
using RSerialPort = System.IO.Ports.SerialPort;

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
