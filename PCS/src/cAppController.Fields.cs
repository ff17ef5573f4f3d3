/*
 * Holds the state and nested enums of a partial controller class: language and date-read flags,
 * chart axis ranges, logging settings, application paths, device data, item catalogue, data-bound
 * lists for item views, firmwares and hierarchies, per-function availability flags, the current
 * device address and brand, and session and connection status. Every field here starts empty,
 * null, zero or at a fixed default, so nothing holds device data until other code fills it.
 */
using Calravia.ModBusLibrary;
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Windows.Forms;
using PCSMakeCurve;
using System.Diagnostics;
using System.ComponentModel;
using Calravia.AFDIM;

namespace PCS
{
    public partial class cAppController
    {

        #region "General Functions"

        public string Language { get; set; } = "";
        /// <summary>
        /// Starts true, so a date and time read is requested until something clears the flag.
        /// </summary>
        public bool MustReadDateTime { get; set; } = true;

        /// <summary>
        /// Both chart range lists start empty rather than null, so callers can add to them without
        /// a null check.
        /// </summary>
        List<double> lcYRangeChart = new List<double>();
        List<double> lcXRangeChart = new List<double>();

        #endregion


        #region "Singleton"

        #endregion


        #region "Business"


        /// <summary>
        /// Members carry explicit integer values, so an int result code cast to this enum maps to a
        /// member by number.
        /// </summary>
        private enum ENModBusLib_InitLib
        {
            Success = 0,
            Error = 1,
            NoInitCom = 2
        }

        #region "Variables"

        cCommon.enLogLevel glLoggingLevel = cCommon.enLogLevel.Information;
        bool glTextId = false;

        #endregion

        public enum EnWriteAccessDevice
        {
            WriteParam = 0,
            ResetDevice = 1,
            ChangeFlow = 2,
        }

        #region "Properties"

        Dictionary<cCommon.enPathName, string> lcAppPaths = new Dictionary<cCommon.enPathName, string>();

        cDeviceData lcDeviceData = null;

        List<cItemCatalogue> lcListItemCatalogue = new List<cItemCatalogue>();

        /// <summary>
        /// BindingList raises ListChanged when items are added or removed, which lets bound
        /// controls follow the list without rebinding.
        /// </summary>
        BindingList<cItemView> lcDataItemView = new BindingList<cItemView>();

        string lcDeviceName = "";

        BindingList<cFirmwareData> lcFirmwares = new BindingList<cFirmwareData>();

        BindingList<cHierarchies> lcListHierarchies = new BindingList<cHierarchies>();

        BindingList<cItemViewGUI> lcDataItemViewGUI = new BindingList<cItemViewGUI>();

        List<cAN_HIERARCHIES> lcAn_Hierarchies = new List<cAN_HIERARCHIES>();

        /// <summary>
        /// A function missing from this dictionary has no entry at all, which is distinct from an
        /// entry set to false.
        /// </summary>
        Dictionary<cCommon.enFunctions, bool> lcFunctionAvailable = new Dictionary<cCommon.enFunctions, bool>();

        /// <summary>
        /// Starts false, meaning no working session is open at construction.
        /// </summary>
        bool lcWorkingSessionIsOpen = false;

        byte lcCurrentDeviceAddress = 0;
        cCommon.enBrandType lcCurrentBrandType = cCommon.enBrandType.BrandBT;
        string lcNewPwd = "";
        #endregion


        cItemList lcConfigEnergyFlow = null;
        /// <summary>
        /// Starts as Unknown, so no connect validation result is assumed before one is stored.
        /// </summary>
        cCommon.enActionResult lcValidatingConnect = cCommon.enActionResult.Unknown;


        #region "Methods"

        private delegate void DelegateLcModBusLibrary_StopDataCycle();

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


        #region "Action"


        #endregion

        /// <summary>
        /// Values 0 to 9 are fixed explicitly, so numeric result codes keep their meaning if
        /// members are reordered.
        /// </summary>
        private enum ENModBusLib_GetDeviceDataFromAddress
        {
            Success = 0,
            WrongCustomerPassword = 1,
            NoErrorPasswordDefault = 2,
            Error = 3,
            WrongCustomerPasswordNoHP = 4,
            DeviceNotManaged = 5,
            ErrDeviceInBoot = 6,
            ErrDeviceWithFwCritical = 7,
            ErrDeviceInPowerSuply = 8,
            ErrDeviceRecoveryMode = 9
        }


        #region "ACT Functions"

        public enum EnACTFindorCreateUnlockFile
        {
            Success = 0,
            GenericError = 1,
            FileNotFound = 2,
            FileFoundNotValid = 3,
            FileExpired = 4
        }
        #endregion


        #region "FOR DEVELOPING"

        #region "Fields"

        /// <summary>
        /// Null means no new date and time has been set.
        /// </summary>
        DateTime? lcNewCurrentDateTime = null;

        string lcPwd2Test = "";
        string lcBrand = "";
        string lcItemCode = "";

        #endregion

        #endregion
    }
}
