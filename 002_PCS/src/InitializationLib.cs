using Calravia.ModBusLibrary;
using System;
using System.IO.Compression;
using System.Windows.Forms;
using Calravia.PCSMakeCurve;
using Ionic.Zip;
using Hashtable_EN = System.Data.Common.DbEnumerator;
using System.Diagnostics;
using DevExpress.Skins;
using DevExpress.XtraEditors;
using Calravia.AFDIM;
using PCS_SKIN;
using RSerialPort = System.IO.Ports.SerialPort;
using PCS.Service;
using static PCS.cChartDataFeed;
using DevExpress.DataProcessing.InMemoryDataProcessor;
using static Calravia.ModBusLibrary.cCommunicationProfiles.CommunicationProfilesDescriptor;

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
