namespace PCS.Properties {
    internal partial class Resources {
        
        internal static string IDS_COMMUNICATION {
            get {
                return ResourceManager.GetString("IDS_COMMUNICATION", resourceCulture);
            }
        }
        
        internal static string IDS_CONF_OFFLINE {
            get {
                return ResourceManager.GetString("IDS_CONF_OFFLINE", resourceCulture);
            }
        }
        
        internal static string IDS_CONIG {
            get {
                return ResourceManager.GetString("IDS_CONIG", resourceCulture);
            }
        }
        
        internal static string IDS_COUNTER_OTHER_TYPE {
            get {
                return ResourceManager.GetString("IDS_COUNTER_OTHER_TYPE", resourceCulture);
            }
        }
        
        internal static string IDS_CREATEFOLDER {
            get {
                return ResourceManager.GetString("IDS_CREATEFOLDER", resourceCulture);
            }
        }
        
        internal static string IDS_CURVE_DEVICE {
            get {
                return ResourceManager.GetString("IDS_CURVE_DEVICE", resourceCulture);
            }
        }
        
        internal static string IDS_CURVE_DIFF {
            get {
                return ResourceManager.GetString("IDS_CURVE_DIFF", resourceCulture);
            }
        }
        
        internal static string IDS_CURVE_IDN_CHART {
            get {
                return ResourceManager.GetString("IDS_CURVE_IDN_CHART", resourceCulture);
            }
        }
        
        internal static string IDS_CURVE_IG {
            get {
                return ResourceManager.GetString("IDS_CURVE_IG", resourceCulture);
            }
        }
        
        internal static string IDS_CURVE_IG_CHART {
            get {
                return ResourceManager.GetString("IDS_CURVE_IG_CHART", resourceCulture);
            }
        }
        
        internal static string IDS_CURVE_PROJECT {
            get {
                return ResourceManager.GetString("IDS_CURVE_PROJECT", resourceCulture);
            }
        }
        
        internal static string IDS_DATETIME_ACT {
            get {
                return ResourceManager.GetString("IDS_DATETIME_ACT", resourceCulture);
            }
        }
        
        internal static string IDS_DATETIME_DEVICE {
            get {
                return ResourceManager.GetString("IDS_DATETIME_DEVICE", resourceCulture);
            }
        }
        
        internal static string IDS_DATETIME_ERR_GET {
            get {
                return ResourceManager.GetString("IDS_DATETIME_ERR_GET", resourceCulture);
            }
        }
        
        internal static string IDS_DATETIME_ERR_GET_04 {
            get {
                return ResourceManager.GetString("IDS_DATETIME_ERR_GET_04", resourceCulture);
            }
        }
        
        internal static string IDS_DATETIME_ERR_SET {
            get {
                return ResourceManager.GetString("IDS_DATETIME_ERR_SET", resourceCulture);
            }
        }
        
        internal static string IDS_DATETIME_EXIT {
            get {
                return ResourceManager.GetString("IDS_DATETIME_EXIT", resourceCulture);
            }
        }
        
        internal static string IDS_DATETIME_SET {
            get {
                return ResourceManager.GetString("IDS_DATETIME_SET", resourceCulture);
            }
        }
        
        internal static string IDS_DATETIME_TITLE {
            get {
                return ResourceManager.GetString("IDS_DATETIME_TITLE", resourceCulture);
            }
        }
        
        internal static string IDS_DATETIME_UPD_OK {
            get {
                return ResourceManager.GetString("IDS_DATETIME_UPD_OK", resourceCulture);
            }
        }
        
        internal static string IDS_DATETIME_USE_PC {
            get {
                return ResourceManager.GetString("IDS_DATETIME_USE_PC", resourceCulture);
            }
        }
        
        internal static string IDS_DATETIME_WRONG {
            get {
                return ResourceManager.GetString("IDS_DATETIME_WRONG", resourceCulture);
            }
        }
        
        internal static string IDS_DELETE {
            get {
                return ResourceManager.GetString("IDS_DELETE", resourceCulture);
            }
        }
        
        internal static string IDS_DEVICE_FOUND {
            get {
                return ResourceManager.GetString("IDS_DEVICE_FOUND", resourceCulture);
            }
        }
        
        internal static string IDS_DEVICE_FOUND_BUT_IN_BOOT {
            get {
                return ResourceManager.GetString("IDS_DEVICE_FOUND_BUT_IN_BOOT", resourceCulture);
            }
        }
        
        internal static string IDS_DEVICE_FOUND_WITHOUT_FUNCT {
            get {
                return ResourceManager.GetString("IDS_DEVICE_FOUND_WITHOUT_FUNCT", resourceCulture);
            }
        }
        
        internal static string IDS_DEVICE_HP_DEFAULT_PWD {
            get {
                return ResourceManager.GetString("IDS_DEVICE_HP_DEFAULT_PWD", resourceCulture);
            }
        }
        
        internal static string IDS_DEVICE_HP_DEFAULT_PWD_SCATOLATO {
            get {
                return ResourceManager.GetString("IDS_DEVICE_HP_DEFAULT_PWD_SCATOLATO", resourceCulture);
            }
        }
        
        internal static string IDS_DEVICE_HP_RESET_PWD {
            get {
                return ResourceManager.GetString("IDS_DEVICE_HP_RESET_PWD", resourceCulture);
            }
        }
        
        internal static string IDS_DEVICE_HP_W_PIN_DEFAULT {
            get {
                return ResourceManager.GetString("IDS_DEVICE_HP_W_PIN_DEFAULT", resourceCulture);
            }
        }
        
        internal static string IDS_DISABLE_PROT {
            get {
                return ResourceManager.GetString("IDS_DISABLE_PROT", resourceCulture);
            }
        }
        
        internal static string IDS_DISCONNECT_DEVICE {
            get {
                return ResourceManager.GetString("IDS_DISCONNECT_DEVICE", resourceCulture);
            }
        }
        
        internal static string IDS_DISCONNECT_OFFLINE {
            get {
                return ResourceManager.GetString("IDS_DISCONNECT_OFFLINE", resourceCulture);
            }
        }
        
        internal static string IDS_EMAIL_BODY {
            get {
                return ResourceManager.GetString("IDS_EMAIL_BODY", resourceCulture);
            }
        }
        
        internal static string IDS_EMAIL_HEADER {
            get {
                return ResourceManager.GetString("IDS_EMAIL_HEADER", resourceCulture);
            }
        }
        
        internal static string IDS_ENABLE_I2T {
            get {
                return ResourceManager.GetString("IDS_ENABLE_I2T", resourceCulture);
            }
        }
        
        internal static string IDS_ENABLE_MEMT {
            get {
                return ResourceManager.GetString("IDS_ENABLE_MEMT", resourceCulture);
            }
        }
        
        internal static string IDS_ERR_CUTOMER_PWD_NOHP {
            get {
                return ResourceManager.GetString("IDS_ERR_CUTOMER_PWD_NOHP", resourceCulture);
            }
        }
        
        internal static string IDS_ERROR_CHANGEPASSWORD {
            get {
                return ResourceManager.GetString("IDS_ERROR_CHANGEPASSWORD", resourceCulture);
            }
        }
        
        internal static string IDS_ERROR_CHANGEPWD_BLANK {
            get {
                return ResourceManager.GetString("IDS_ERROR_CHANGEPWD_BLANK", resourceCulture);
            }
        }
        
        internal static string IDS_ERROR_CHANGEPWD_WRONG {
            get {
                return ResourceManager.GetString("IDS_ERROR_CHANGEPWD_WRONG", resourceCulture);
            }
        }
        
        internal static string IDS_ERROR_CHANGEPWD_WRONG_99999 {
            get {
                return ResourceManager.GetString("IDS_ERROR_CHANGEPWD_WRONG_99999", resourceCulture);
            }
        }
        
        internal static string IDS_ERROR_CHANGEPWD_WRONG_LENGTH {
            get {
                return ResourceManager.GetString("IDS_ERROR_CHANGEPWD_WRONG_LENGTH", resourceCulture);
            }
        }
        
        internal static string IDS_ERROR_DURING_WRITE_FILE_REQ {
            get {
                return ResourceManager.GetString("IDS_ERROR_DURING_WRITE_FILE_REQ", resourceCulture);
            }
        }
        
        internal static string IDS_ERROR_DURING_WRITE_FILE_UNLOCK {
            get {
                return ResourceManager.GetString("IDS_ERROR_DURING_WRITE_FILE_UNLOCK", resourceCulture);
            }
        }
        
        internal static string IDS_ERROR_FILE_NOT_PRESENT {
            get {
                return ResourceManager.GetString("IDS_ERROR_FILE_NOT_PRESENT", resourceCulture);
            }
        }
        
        internal static string IDS_ERROR_FILE_SN_NOTVALID {
            get {
                return ResourceManager.GetString("IDS_ERROR_FILE_SN_NOTVALID", resourceCulture);
            }
        }
        
        internal static string IDS_ERROR_FILE_SN_UNLOCK_EXPIRED {
            get {
                return ResourceManager.GetString("IDS_ERROR_FILE_SN_UNLOCK_EXPIRED", resourceCulture);
            }
        }
        
        internal static string IDS_ERROR_FILE_SN_WRONG {
            get {
                return ResourceManager.GetString("IDS_ERROR_FILE_SN_WRONG", resourceCulture);
            }
        }
        
        internal static string IDS_ERROR_FILE_SN_WRONG_SN {
            get {
                return ResourceManager.GetString("IDS_ERROR_FILE_SN_WRONG_SN", resourceCulture);
            }
        }
        
        internal static string IDS_ERROR_GETHPDATA {
            get {
                return ResourceManager.GetString("IDS_ERROR_GETHPDATA", resourceCulture);
            }
        }
        
        internal static string IDS_ERROR_IMPORT_XML {
            get {
                return ResourceManager.GetString("IDS_ERROR_IMPORT_XML", resourceCulture);
            }
        }
        
        internal static string IDS_ERROR_LOAD_XML_HP_DST_DIFF {
            get {
                return ResourceManager.GetString("IDS_ERROR_LOAD_XML_HP_DST_DIFF", resourceCulture);
            }
        }
        
        internal static string IDS_ERROR_LOAD_XML_HP_FORMAT {
            get {
                return ResourceManager.GetString("IDS_ERROR_LOAD_XML_HP_FORMAT", resourceCulture);
            }
        }
        
        internal static string IDS_ERROR_LOAD_XML_HP_IN {
            get {
                return ResourceManager.GetString("IDS_ERROR_LOAD_XML_HP_IN", resourceCulture);
            }
        }
        
        internal static string IDS_ERROR_LOAD_XML_HP_SRC_DIFF {
            get {
                return ResourceManager.GetString("IDS_ERROR_LOAD_XML_HP_SRC_DIFF", resourceCulture);
            }
        }
        
        internal static string IDS_ERROR_NEUTRAL_ENABLED {
            get {
                return ResourceManager.GetString("IDS_ERROR_NEUTRAL_ENABLED", resourceCulture);
            }
        }
        
        internal static string IDS_ERROR_PARAM_OFFLINE {
            get {
                return ResourceManager.GetString("IDS_ERROR_PARAM_OFFLINE", resourceCulture);
            }
        }
        
        internal static string IDS_ERROR_RESETPASSWORD {
            get {
                return ResourceManager.GetString("IDS_ERROR_RESETPASSWORD", resourceCulture);
            }
        }
        
        internal static string IDS_ERROR_SAVE_XML_HP_FORMAT {
            get {
                return ResourceManager.GetString("IDS_ERROR_SAVE_XML_HP_FORMAT", resourceCulture);
            }
        }
        
        internal static string IDS_ERROR_SEND_COMMAND {
            get {
                return ResourceManager.GetString("IDS_ERROR_SEND_COMMAND", resourceCulture);
            }
        }
        
        internal static string IDS_ERROR_SETFACTORYRESET {
            get {
                return ResourceManager.GetString("IDS_ERROR_SETFACTORYRESET", resourceCulture);
            }
        }
        
        internal static string IDS_ERROR_SETHPDATA {
            get {
                return ResourceManager.GetString("IDS_ERROR_SETHPDATA", resourceCulture);
            }
        }
        
        internal static string IDS_ERROR_WRITE_PERMANENT_FILE {
            get {
                return ResourceManager.GetString("IDS_ERROR_WRITE_PERMANENT_FILE", resourceCulture);
            }
        }
        
        internal static string IDS_ERROR_WRITE_PIN_DEF {
            get {
                return ResourceManager.GetString("IDS_ERROR_WRITE_PIN_DEF", resourceCulture);
            }
        }
        
        internal static string IDS_ERRORCREATEFOLDER {
            get {
                return ResourceManager.GetString("IDS_ERRORCREATEFOLDER", resourceCulture);
            }
        }
        
        internal static string IDS_ERRORGETAPPFILE {
            get {
                return ResourceManager.GetString("IDS_ERRORGETAPPFILE", resourceCulture);
            }
        }
        
        internal static string IDS_ERRORGETDEVICESERVICE {
            get {
                return ResourceManager.GetString("IDS_ERRORGETDEVICESERVICE", resourceCulture);
            }
        }
        
        internal static string IDS_ERRORINITAPPCONFIGFILE {
            get {
                return ResourceManager.GetString("IDS_ERRORINITAPPCONFIGFILE", resourceCulture);
            }
        }
        
        internal static string IDS_ERRORINITAPPFOLDER {
            get {
                return ResourceManager.GetString("IDS_ERRORINITAPPFOLDER", resourceCulture);
            }
        }
        
        internal static string IDS_ERRORLOADINGDEVICEDESCRIPTION {
            get {
                return ResourceManager.GetString("IDS_ERRORLOADINGDEVICEDESCRIPTION", resourceCulture);
            }
        }
        
        internal static string IDS_ERRORLOADINGHIERARCHY {
            get {
                return ResourceManager.GetString("IDS_ERRORLOADINGHIERARCHY", resourceCulture);
            }
        }
        
        internal static string IDS_ERRORLOADINGMAPITEM {
            get {
                return ResourceManager.GetString("IDS_ERRORLOADINGMAPITEM", resourceCulture);
            }
        }
        
        internal static string IDS_ERRORMAKEDATATEMPLATE {
            get {
                return ResourceManager.GetString("IDS_ERRORMAKEDATATEMPLATE", resourceCulture);
            }
        }
        
        internal static string IDS_ERRORMODBUSLIB_GETDEVICEDATAFROMADDRESS {
            get {
                return ResourceManager.GetString("IDS_ERRORMODBUSLIB_GETDEVICEDATAFROMADDRESS", resourceCulture);
            }
        }
        
        internal static string IDS_ERRORMODBUSLIB_GETREADABLEMONITOREDITEMSVALUE {
            get {
                return ResourceManager.GetString("IDS_ERRORMODBUSLIB_GETREADABLEMONITOREDITEMSVALUE", resourceCulture);
            }
        }
        
        internal static string IDS_ERRORMODBUSLIB_INITIALIZE {
            get {
                return ResourceManager.GetString("IDS_ERRORMODBUSLIB_INITIALIZE", resourceCulture);
            }
        }
        
        internal static string IDS_ERRORMODBUSLIB_INITLIB {
            get {
                return ResourceManager.GetString("IDS_ERRORMODBUSLIB_INITLIB", resourceCulture);
            }
        }
        
        internal static string IDS_ERRORMODBUSLIB_NOINITCOM {
            get {
                return ResourceManager.GetString("IDS_ERRORMODBUSLIB_NOINITCOM", resourceCulture);
            }
        }
        
        internal static string IDS_ERRORMODBUSLIB_OPENWORKINGSESSION {
            get {
                return ResourceManager.GetString("IDS_ERRORMODBUSLIB_OPENWORKINGSESSION", resourceCulture);
            }
        }
        
        internal static string IDS_ERRORSENDTEST {
            get {
                return ResourceManager.GetString("IDS_ERRORSENDTEST", resourceCulture);
            }
        }
        
        internal static string IDS_ERRORTESTADDRESSDEVICENOTDEFINED {
            get {
                return ResourceManager.GetString("IDS_ERRORTESTADDRESSDEVICENOTDEFINED", resourceCulture);
            }
        }
        
        internal static string IDS_ERRORTESTCOMMANDNOTAVAILABLEFORUSER {
            get {
                return ResourceManager.GetString("IDS_ERRORTESTCOMMANDNOTAVAILABLEFORUSER", resourceCulture);
            }
        }
        
        internal static string IDS_ERRORTESTCOMMANDNOTFOUNDFORDEVICE {
            get {
                return ResourceManager.GetString("IDS_ERRORTESTCOMMANDNOTFOUNDFORDEVICE", resourceCulture);
            }
        }
        
        internal static string IDS_ERRORTESTCOMMANDNOTSENDCORRECTLY {
            get {
                return ResourceManager.GetString("IDS_ERRORTESTCOMMANDNOTSENDCORRECTLY", resourceCulture);
            }
        }
        
        internal static string IDS_ERRORTESTDEVICENOTIDENTIFIED {
            get {
                return ResourceManager.GetString("IDS_ERRORTESTDEVICENOTIDENTIFIED", resourceCulture);
            }
        }
        
        internal static string IDS_ERRORTESTGENERICERROR {
            get {
                return ResourceManager.GetString("IDS_ERRORTESTGENERICERROR", resourceCulture);
            }
        }
        
        internal static string IDS_ERRRODEVICENOTMANAGEDBYUSER {
            get {
                return ResourceManager.GetString("IDS_ERRRODEVICENOTMANAGEDBYUSER", resourceCulture);
            }
        }
        
        internal static string IDS_EXPORT_REPORT {
            get {
                return ResourceManager.GetString("IDS_EXPORT_REPORT", resourceCulture);
            }
        }
        
        internal static string IDS_FILE_REQ_2_SAVE {
            get {
                return ResourceManager.GetString("IDS_FILE_REQ_2_SAVE", resourceCulture);
            }
        }
        
        internal static string IDS_FILE_SN_DEVICE {
            get {
                return ResourceManager.GetString("IDS_FILE_SN_DEVICE", resourceCulture);
            }
        }
        
        internal static string IDS_FILE_SN_REQUEST {
            get {
                return ResourceManager.GetString("IDS_FILE_SN_REQUEST", resourceCulture);
            }
        }
        
        internal static string IDS_FILE_SN_UNLOCK {
            get {
                return ResourceManager.GetString("IDS_FILE_SN_UNLOCK", resourceCulture);
            }
        }
        
        internal static string IDS_FILE_SN_UNLOCK_DEVICE {
            get {
                return ResourceManager.GetString("IDS_FILE_SN_UNLOCK_DEVICE", resourceCulture);
            }
        }
        
        internal static string IDS_FILE_XML_2_SAVE {
            get {
                return ResourceManager.GetString("IDS_FILE_XML_2_SAVE", resourceCulture);
            }
        }
        
        internal static string IDS_FORCEALLREAD {
            get {
                return ResourceManager.GetString("IDS_FORCEALLREAD", resourceCulture);
            }
        }
        
        internal static string IDS_FRMCATALOGUE_CMDCANCEL {
            get {
                return ResourceManager.GetString("IDS_FRMCATALOGUE_CMDCANCEL", resourceCulture);
            }
        }
        
        internal static string IDS_FRMCATALOGUE_THIS {
            get {
                return ResourceManager.GetString("IDS_FRMCATALOGUE_THIS", resourceCulture);
            }
        }
        
        internal static string IDS_FRMCHANGEPWD_CMDCANCEL {
            get {
                return ResourceManager.GetString("IDS_FRMCHANGEPWD_CMDCANCEL", resourceCulture);
            }
        }
        
        internal static string IDS_FRMCHANGEPWD_CMDOK {
            get {
                return ResourceManager.GetString("IDS_FRMCHANGEPWD_CMDOK", resourceCulture);
            }
        }
        
        internal static string IDS_FRMCHANGEPWD_LABELCONTROL1 {
            get {
                return ResourceManager.GetString("IDS_FRMCHANGEPWD_LABELCONTROL1", resourceCulture);
            }
        }
        
        internal static string IDS_FRMCHANGEPWD_LABELCONTROL2 {
            get {
                return ResourceManager.GetString("IDS_FRMCHANGEPWD_LABELCONTROL2", resourceCulture);
            }
        }
        
        internal static string IDS_FRMCHANGEPWD_LBLHELPSTEP1 {
            get {
                return ResourceManager.GetString("IDS_FRMCHANGEPWD_LBLHELPSTEP1", resourceCulture);
            }
        }
        
        internal static string IDS_FRMCHANGEPWD_THIS {
            get {
                return ResourceManager.GetString("IDS_FRMCHANGEPWD_THIS", resourceCulture);
            }
        }
        
        internal static string IDS_FRMCHOISELOST_CMDCANCEL {
            get {
                return ResourceManager.GetString("IDS_FRMCHOISELOST_CMDCANCEL", resourceCulture);
            }
        }
        
        internal static string IDS_FRMCHOISELOST_CMDRESETPASSWORD {
            get {
                return ResourceManager.GetString("IDS_FRMCHOISELOST_CMDRESETPASSWORD", resourceCulture);
            }
        }
        
        internal static string IDS_FRMCHOISELOST_CMDRETRY {
            get {
                return ResourceManager.GetString("IDS_FRMCHOISELOST_CMDRETRY", resourceCulture);
            }
        }
        
        internal static string IDS_FRMCHOISELOST_LBLHELP {
            get {
                return ResourceManager.GetString("IDS_FRMCHOISELOST_LBLHELP", resourceCulture);
            }
        }
        
        internal static string IDS_FRMCHOISELOST_THIS {
            get {
                return ResourceManager.GetString("IDS_FRMCHOISELOST_THIS", resourceCulture);
            }
        }
        
        internal static string IDS_FRMCONFIG_ACCEDI_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMCONFIG_ACCEDI.TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMCONFIG_LBLLANG_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMCONFIG_LBLLANG_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMCONFIG_LBLTEMA_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMCONFIG_LBLTEMA_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMCONFIG_OPTDARK_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMCONFIG_OPTDARK_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMCONFIG_OPTWHITE_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMCONFIG_OPTWHITE_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMCONFIG_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMCONFIG_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMDATASENT_CANCEL {
            get {
                return ResourceManager.GetString("IDS_FRMDATASENT_CANCEL", resourceCulture);
            }
        }
        
        internal static string IDS_FRMDATASENT_HELP {
            get {
                return ResourceManager.GetString("IDS_FRMDATASENT_HELP", resourceCulture);
            }
        }
        
        internal static string IDS_FRMDATASENT_OK {
            get {
                return ResourceManager.GetString("IDS_FRMDATASENT_OK", resourceCulture);
            }
        }
        
        internal static string IDS_FRMDATASENT_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMDATASENT_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMIMPEXP_COL_CODOBJ {
            get {
                return ResourceManager.GetString("IDS_FRMIMPEXP_COL_CODOBJ", resourceCulture);
            }
        }
        
        internal static string IDS_FRMIMPEXP_COL_CUNCTION {
            get {
                return ResourceManager.GetString("IDS_FRMIMPEXP_COL_CUNCTION", resourceCulture);
            }
        }
        
        internal static string IDS_FRMIMPEXP_COL_DATE_EXPIRED {
            get {
                return ResourceManager.GetString("IDS_FRMIMPEXP_COL_DATE_EXPIRED", resourceCulture);
            }
        }
        
        internal static string IDS_FRMIMPEXP_COL_IPLANT {
            get {
                return ResourceManager.GetString("IDS_FRMIMPEXP_COL_IPLANT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMIMPEXP_COL_ITEMCODE {
            get {
                return ResourceManager.GetString("IDS_FRMIMPEXP_COL_ITEMCODE", resourceCulture);
            }
        }
        
        internal static string IDS_FRMIMPEXP_COL_NAMEDEVICE {
            get {
                return ResourceManager.GetString("IDS_FRMIMPEXP_COL_NAMEDEVICE", resourceCulture);
            }
        }
        
        internal static string IDS_FRMIMPEXP_COL_SN {
            get {
                return ResourceManager.GetString("IDS_FRMIMPEXP_COL_SN", resourceCulture);
            }
        }
        
        internal static string IDS_FRMIMPEXP_DESCRI_EXPORT {
            get {
                return ResourceManager.GetString("IDS_FRMIMPEXP_DESCRI_EXPORT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMIMPEXP_DESCRI_IMPORT {
            get {
                return ResourceManager.GetString("IDS_FRMIMPEXP_DESCRI_IMPORT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMIMPEXP_ERROR_EXPORT {
            get {
                return ResourceManager.GetString("IDS_FRMIMPEXP_ERROR_EXPORT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMIMPEXP_ERROR_IMPORT {
            get {
                return ResourceManager.GetString("IDS_FRMIMPEXP_ERROR_IMPORT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMIMPEXP_ERRORCHANGEROW {
            get {
                return ResourceManager.GetString("IDS_FRMIMPEXP_ERRORCHANGEROW", resourceCulture);
            }
        }
        
        internal static string IDS_FRMIMPEXP_EXIT {
            get {
                return ResourceManager.GetString("IDS_FRMIMPEXP_EXIT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMIMPEXP_EXPORTFILE {
            get {
                return ResourceManager.GetString("IDS_FRMIMPEXP_EXPORTFILE", resourceCulture);
            }
        }
        
        internal static string IDS_FRMIMPEXP_HELP {
            get {
                return ResourceManager.GetString("IDS_FRMIMPEXP_HELP", resourceCulture);
            }
        }
        
        internal static string IDS_FRMIMPEXP_IMPORTFILE {
            get {
                return ResourceManager.GetString("IDS_FRMIMPEXP_IMPORTFILE", resourceCulture);
            }
        }
        
        internal static string IDS_FRMIMPEXP_LBLHELP_CR00 {
            get {
                return ResourceManager.GetString("IDS_FRMIMPEXP_LBLHELP_CR00", resourceCulture);
            }
        }
        
        internal static string IDS_FRMIMPEXP_NOFILESELECTED {
            get {
                return ResourceManager.GetString("IDS_FRMIMPEXP_NOFILESELECTED", resourceCulture);
            }
        }
        
        internal static string IDS_FRMIMPEXP_QUESTION_OVERWRITE {
            get {
                return ResourceManager.GetString("IDS_FRMIMPEXP_QUESTION_OVERWRITE", resourceCulture);
            }
        }
        
        internal static string IDS_FRMIMPEXP_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMIMPEXP_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMIMPSELECT_CONFIRM {
            get {
                return ResourceManager.GetString("IDS_FRMIMPSELECT_CONFIRM", resourceCulture);
            }
        }
        
        internal static string IDS_FRMIMPSELECT_EXIT {
            get {
                return ResourceManager.GetString("IDS_FRMIMPSELECT_EXIT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMIMPSELECT_HELP {
            get {
                return ResourceManager.GetString("IDS_FRMIMPSELECT_HELP", resourceCulture);
            }
        }
        
        internal static string IDS_FRMIMPSELECT_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMIMPSELECT_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMINSPWD_CMDCANCEL {
            get {
                return ResourceManager.GetString("IDS_FRMINSPWD_CMDCANCEL", resourceCulture);
            }
        }
        
        internal static string IDS_FRMINSPWD_CMDOK {
            get {
                return ResourceManager.GetString("IDS_FRMINSPWD_CMDOK", resourceCulture);
            }
        }
        
        internal static string IDS_FRMINSPWD_LABEL_PIN {
            get {
                return ResourceManager.GetString("IDS_FRMINSPWD_LABEL_PIN", resourceCulture);
            }
        }
        
        internal static string IDS_FRMINSPWD_LABELCONTROL2 {
            get {
                return ResourceManager.GetString("IDS_FRMINSPWD_LABELCONTROL2", resourceCulture);
            }
        }
        
        internal static string IDS_FRMINSPWD_LBL_PIN {
            get {
                return ResourceManager.GetString("IDS_FRMINSPWD_LBL_PIN", resourceCulture);
            }
        }
        
        internal static string IDS_FRMINSPWD_LBLHELP {
            get {
                return ResourceManager.GetString("IDS_FRMINSPWD_LBLHELP", resourceCulture);
            }
        }
        
        internal static string IDS_FRMINSPWD_THIS {
            get {
                return ResourceManager.GetString("IDS_FRMINSPWD_THIS", resourceCulture);
            }
        }
        
        internal static string IDS_FRMLOSTPWD_CMDCANCEL {
            get {
                return ResourceManager.GetString("IDS_FRMLOSTPWD_CMDCANCEL", resourceCulture);
            }
        }
        
        internal static string IDS_FRMLOSTPWD_CMDOPENFILESN {
            get {
                return ResourceManager.GetString("IDS_FRMLOSTPWD_CMDOPENFILESN", resourceCulture);
            }
        }
        
        internal static string IDS_FRMLOSTPWD_CMDOPENFILEUNLOCK {
            get {
                return ResourceManager.GetString("IDS_FRMLOSTPWD_CMDOPENFILEUNLOCK", resourceCulture);
            }
        }
        
        internal static string IDS_FRMLOSTPWD_CMDRESETPWD {
            get {
                return ResourceManager.GetString("IDS_FRMLOSTPWD_CMDRESETPWD", resourceCulture);
            }
        }
        
        internal static string IDS_FRMLOSTPWD_CMDSAVEFILEREQ {
            get {
                return ResourceManager.GetString("IDS_FRMLOSTPWD_CMDSAVEFILEREQ", resourceCulture);
            }
        }
        
        internal static string IDS_FRMLOSTPWD_LABELCONTROL1 {
            get {
                return ResourceManager.GetString("IDS_FRMLOSTPWD_LABELCONTROL1", resourceCulture);
            }
        }
        
        internal static string IDS_FRMLOSTPWD_LABELCONTROL2 {
            get {
                return ResourceManager.GetString("IDS_FRMLOSTPWD_LABELCONTROL2", resourceCulture);
            }
        }
        
        internal static string IDS_FRMLOSTPWD_LBLHELP {
            get {
                return ResourceManager.GetString("IDS_FRMLOSTPWD_LBLHELP", resourceCulture);
            }
        }
        
        internal static string IDS_FRMLOSTPWD_THIS {
            get {
                return ResourceManager.GetString("IDS_FRMLOSTPWD_THIS", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_BRAND {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_BRAND", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_CMDCAMBIOPIN_CAPTION {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_CMDCAMBIOPIN_CAPTION", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_CMDFACTORYRESET_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_CMDFACTORYRESET_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_CMDIMPEXP_CAPTION {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_CMDIMPEXP_CAPTION", resourceCulture);
            }
        }
    }
}
