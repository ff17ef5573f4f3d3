namespace PCS.Properties {
    internal partial class Resources {
        
        internal static string IDS_FRMMAIN_CMDLANG_CAPTION {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_CMDLANG_CAPTION", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_CMDMAKECURVELOAD_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_CMDMAKECURVELOAD_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_CMDMAKECURVEREAD_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_CMDMAKECURVEREAD_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_CMDMAKECURVESAVE_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_CMDMAKECURVESAVE_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_CMDMAKECURVEWRITE_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_CMDMAKECURVEWRITE_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_CMDREPORT_CAPTION {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_CMDREPORT_CAPTION", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_CMDSELECTDEVICE_CAPTION {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_CMDSELECTDEVICE_CAPTION", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_CMDSERVICE_CAPTION {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_CMDSERVICE_CAPTION", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_CMDSTART_CAPTION {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_CMDSTART_CAPTION", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_CMDSTOP_CAPTION {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_CMDSTOP_CAPTION", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_CMDTEST_CAPTION {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_CMDTEST_CAPTION", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_CMDUPGRADE_CAPTION {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_CMDUPGRADE_CAPTION", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_COLDESCRIPTION_CAPTION {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_COLDESCRIPTION_CAPTION", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_FILERIBBONPAGE1_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_FILERIBBONPAGE1_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_FUNCTION {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_FUNCTION", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_GALLERYLANG_CAPTION {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_GALLERYLANG_CAPTION", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_HELPRIBBONPAGE_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_HELPRIBBONPAGE_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_HELPRIBBONPAGEGROUP_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_HELPRIBBONPAGEGROUP_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_IABOUT_CAPTION {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_IABOUT_CAPTION", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_IABOUT_DESCRIPTION {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_IABOUT_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_IABOUT_HINT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_IABOUT_HINT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_IEXIT_CAPTION {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_IEXIT_CAPTION", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_IEXIT_DESCRIPTION {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_IEXIT_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_IEXIT_HINT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_IEXIT_HINT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_IGFLUSSO_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_IGFLUSSO_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_IHELP_CAPTION {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_IHELP_CAPTION", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_IHELP_DESCRIPTION {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_IHELP_DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_IHELP_HINT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_IHELP_HINT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_INBOXITEM_CAPTION {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_INBOXITEM_CAPTION", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_ITEM_CODE {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_ITEM_CODE", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_LABELCONTROL1_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_LABELCONTROL1_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_LABELCONTROL12_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_LABELCONTROL12_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_LABELCONTROL15_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_LABELCONTROL15_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_LABELCONTROL18_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_LABELCONTROL18_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_LABELCONTROL19_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_LABELCONTROL19_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_LABELCONTROL19MEM_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_LABELCONTROL19MEM_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_LABELCONTROL2_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_LABELCONTROL2_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_LABELCONTROL23_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_LABELCONTROL23_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_LABELCONTROL24_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_LABELCONTROL24_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_LABELCONTROL26_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_LABELCONTROL26_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_LABELCONTROL27_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_LABELCONTROL27_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_LABELCONTROL28_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_LABELCONTROL28_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_LABELCONTROL29_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_LABELCONTROL29_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_LABELCONTROL3_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_LABELCONTROL3_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_LABELCONTROL4_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_LABELCONTROL4_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_LABELCONTROL40_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_LABELCONTROL40_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_LABELCONTROL41_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_LABELCONTROL41_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_LABELCONTROL42_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_LABELCONTROL42_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_LABELCONTROL43_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_LABELCONTROL43_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_LABELCONTROL44_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_LABELCONTROL44_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_LABELCONTROL45_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_LABELCONTROL45_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_LABELCONTROL46_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_LABELCONTROL46_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_LABELCONTROL47_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_LABELCONTROL47_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_LABELCONTROL5_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_LABELCONTROL5_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_LABELCONTROL6_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_LABELCONTROL6_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_LABELCONTROL61_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_LABELCONTROL61_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_LABELCONTROL65_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_LABELCONTROL65_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_LABELCONTROL7_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_LABELCONTROL7_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_LABELCONTROL70_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_LABELCONTROL70_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_LABELCONTROL71_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_LABELCONTROL71_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_LABELCONTROL72_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_LABELCONTROL72_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_LABELCONTROL73_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_LABELCONTROL73_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_LABELCONTROL74_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_LABELCONTROL74_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_LABELCONTROL75_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_LABELCONTROL75_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_LABELCONTROL76_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_LABELCONTROL76_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_LABELCONTROL77_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_LABELCONTROL77_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_LABELCONTROL78_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_LABELCONTROL78_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_LABELCONTROL79_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_LABELCONTROL79_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_LABELCONTROL8_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_LABELCONTROL8_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_LABELCONTROL80_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_LABELCONTROL80_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_LABELCONTROL81_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_LABELCONTROL81_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_LABELCONTROL82_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_LABELCONTROL82_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_LABELCONTROL83_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_LABELCONTROL83_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_LABELCONTROL85_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_LABELCONTROL85_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_LABELCONTROL87_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_LABELCONTROL87_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_LABELCONTROL9_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_LABELCONTROL9_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_LBLARMI_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_LBLARMI_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_LBLARMU_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_LBLARMU_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_LBLARMV_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_LBLARMV_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_LBLCOMM_CAPTION {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_LBLCOMM_CAPTION", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_LBLCURVEIDN_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_LBLCURVEIDN_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_LBLCURVEIG_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_LBLCURVEIG_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_LBLCURVETC_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_LBLCURVETC_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_LBLINEUTRO_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_LBLINEUTRO_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_LBLNEWDATA_CAPTION {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_LBLNEWDATA_CAPTION", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_LBLTEMPERATURA_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_LBLTEMPERATURA_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_NAME {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_NAME", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_OBJECTCODE {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_OBJECTCODE", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_PAGEDEBUG_CAPTION {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_PAGEDEBUG_CAPTION", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_PAGEGENERALE_CAPTION {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_PAGEGENERALE_CAPTION", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_PAGEHP_CAPTION {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_PAGEHP_CAPTION", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_PAGEIMPOSTAZIONI_CAPTION {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_PAGEIMPOSTAZIONI_CAPTION", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_PAGEMISURE_CAPTION {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_PAGEMISURE_CAPTION", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_PAGEPROTEZIONE_CAPTION {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_PAGEPROTEZIONE_CAPTION", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_PAGESTORICOALLARMI_CAPTION {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_PAGESTORICOALLARMI_CAPTION", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_PLANT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_PLANT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_RIBBONBRAND_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_RIBBONBRAND_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_RIBBONDEVICE_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_RIBBONDEVICE_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_RIBBONFUNCTION_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_RIBBONFUNCTION_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_RIBBONINOUT_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_RIBBONINOUT_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_RIBBONMONITORING_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_RIBBONMONITORING_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_RIBBONPAGEGROUP1_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_RIBBONPAGEGROUP1_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_RIBBONPAGELANG_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_RIBBONPAGELANG_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_RIBBONPAGESKINS_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_RIBBONPAGESKINS_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_RIBBONSERVICE_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_RIBBONSERVICE_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_RIBBONUPDFRW_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_RIBBONUPDFRW_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_SKINSRIBBONPAGEGROUP_TEXT {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_SKINSRIBBONPAGEGROUP_TEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_SN {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_SN", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_TASKSITEM_CAPTION {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_TASKSITEM_CAPTION", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_TREELISTCOLUMN1_CAPTION {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_TREELISTCOLUMN1_CAPTION", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_TREELISTCOLUMN11_CAPTION {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_TREELISTCOLUMN11_CAPTION", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_TREELISTCOLUMN13_CAPTION {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_TREELISTCOLUMN13_CAPTION", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_TREELISTCOLUMN3_CAPTION {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_TREELISTCOLUMN3_CAPTION", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_TREELISTCOLUMN5_CAPTION {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_TREELISTCOLUMN5_CAPTION", resourceCulture);
            }
        }
        
        internal static string IDS_FRMMAIN_TREELISTCOLUMN7_CAPTION {
            get {
                return ResourceManager.GetString("IDS_FRMMAIN_TREELISTCOLUMN7_CAPTION", resourceCulture);
            }
        }
        
        internal static string IDS_FRMOFFLINE_CMDCANCEL {
            get {
                return ResourceManager.GetString("IDS_FRMOFFLINE_CMDCANCEL", resourceCulture);
            }
        }
        
        internal static string IDS_FRMOFFLINE_CMDNEXT {
            get {
                return ResourceManager.GetString("IDS_FRMOFFLINE_CMDNEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMOFFLINE_LABELCONTROL1 {
            get {
                return ResourceManager.GetString("IDS_FRMOFFLINE_LABELCONTROL1", resourceCulture);
            }
        }
        
        internal static string IDS_FRMOFFLINE_LABELCONTROL2 {
            get {
                return ResourceManager.GetString("IDS_FRMOFFLINE_LABELCONTROL2", resourceCulture);
            }
        }
        
        internal static string IDS_FRMOFFLINE_LABELCONTROL3 {
            get {
                return ResourceManager.GetString("IDS_FRMOFFLINE_LABELCONTROL3", resourceCulture);
            }
        }
        
        internal static string IDS_FRMOFFLINE_LBLHELP {
            get {
                return ResourceManager.GetString("IDS_FRMOFFLINE_LBLHELP", resourceCulture);
            }
        }
        
        internal static string IDS_FRMOFFLINE_OPTDIFF {
            get {
                return ResourceManager.GetString("IDS_FRMOFFLINE_OPTDIFF", resourceCulture);
            }
        }
        
        internal static string IDS_FRMOFFLINE_OPTGUASTOTERRA {
            get {
                return ResourceManager.GetString("IDS_FRMOFFLINE_OPTGUASTOTERRA", resourceCulture);
            }
        }
        
        internal static string IDS_FRMOFFLINE_THIS {
            get {
                return ResourceManager.GetString("IDS_FRMOFFLINE_THIS", resourceCulture);
            }
        }
        
        internal static string IDS_FRMSELECTBRAND_LBLHELP {
            get {
                return ResourceManager.GetString("IDS_FRMSELECTBRAND_LBLHELP", resourceCulture);
            }
        }
        
        internal static string IDS_FRMSELECTBRAND_THIS {
            get {
                return ResourceManager.GetString("IDS_FRMSELECTBRAND_THIS", resourceCulture);
            }
        }
        
        internal static string IDS_FRMSELECTDEVICE_CMDCATALOGUE {
            get {
                return ResourceManager.GetString("IDS_FRMSELECTDEVICE_CMDCATALOGUE", resourceCulture);
            }
        }
        
        internal static string IDS_FRMSELECTDEVICE_CMDCHANGEPWD {
            get {
                return ResourceManager.GetString("IDS_FRMSELECTDEVICE_CMDCHANGEPWD", resourceCulture);
            }
        }
        
        internal static string IDS_FRMSELECTDEVICE_CMDNEXT {
            get {
                return ResourceManager.GetString("IDS_FRMSELECTDEVICE_CMDNEXT", resourceCulture);
            }
        }
        
        internal static string IDS_FRMSELECTDEVICE_CMDOFFLINE {
            get {
                return ResourceManager.GetString("IDS_FRMSELECTDEVICE_CMDOFFLINE", resourceCulture);
            }
        }
        
        internal static string IDS_FRMSELECTDEVICE_CMDPREV {
            get {
                return ResourceManager.GetString("IDS_FRMSELECTDEVICE_CMDPREV", resourceCulture);
            }
        }
        
        internal static string IDS_FRMSELECTDEVICE_CMDREFRESHCOM {
            get {
                return ResourceManager.GetString("IDS_FRMSELECTDEVICE_CMDREFRESHCOM", resourceCulture);
            }
        }
        
        internal static string IDS_FRMSELECTDEVICE_LABELCONTROL1 {
            get {
                return ResourceManager.GetString("IDS_FRMSELECTDEVICE_LABELCONTROL1", resourceCulture);
            }
        }
        
        internal static string IDS_FRMSELECTDEVICE_LABELCONTROL2 {
            get {
                return ResourceManager.GetString("IDS_FRMSELECTDEVICE_LABELCONTROL2", resourceCulture);
            }
        }
        
        internal static string IDS_FRMSELECTDEVICE_LABELCONTROL3 {
            get {
                return ResourceManager.GetString("IDS_FRMSELECTDEVICE_LABELCONTROL3", resourceCulture);
            }
        }
        
        internal static string IDS_FRMSELECTDEVICE_LABELCONTROL4 {
            get {
                return ResourceManager.GetString("IDS_FRMSELECTDEVICE_LABELCONTROL4", resourceCulture);
            }
        }
        
        internal static string IDS_FRMSELECTDEVICE_LBLDEVICE {
            get {
                return ResourceManager.GetString("IDS_FRMSELECTDEVICE_LBLDEVICE", resourceCulture);
            }
        }
        
        internal static string IDS_FRMSELECTDEVICE_LBLHELPSTEP1 {
            get {
                return ResourceManager.GetString("IDS_FRMSELECTDEVICE_LBLHELPSTEP1", resourceCulture);
            }
        }
        
        internal static string IDS_FRMSELECTDEVICE_LBLHELPSTEP2 {
            get {
                return ResourceManager.GetString("IDS_FRMSELECTDEVICE_LBLHELPSTEP2", resourceCulture);
            }
        }
        
        internal static string IDS_FRMSELECTDEVICE_LBLOPESTEP2 {
            get {
                return ResourceManager.GetString("IDS_FRMSELECTDEVICE_LBLOPESTEP2", resourceCulture);
            }
        }
        
        internal static string IDS_FRMSELECTDEVICE_THIS {
            get {
                return ResourceManager.GetString("IDS_FRMSELECTDEVICE_THIS", resourceCulture);
            }
        }
        
        internal static string IDS_FRMSELECTDEVICE_WARNING_PS {
            get {
                return ResourceManager.GetString("IDS_FRMSELECTDEVICE_WARNING_PS", resourceCulture);
            }
        }
        
        internal static string IDS_FRMTEST_CMDCANCEL {
            get {
                return ResourceManager.GetString("IDS_FRMTEST_CMDCANCEL", resourceCulture);
            }
        }
        
        internal static string IDS_FRMTEST_CMDSENDCOMMAND {
            get {
                return ResourceManager.GetString("IDS_FRMTEST_CMDSENDCOMMAND", resourceCulture);
            }
        }
        
        internal static string IDS_FRMTEST_COLDESCRIPTION {
            get {
                return ResourceManager.GetString("IDS_FRMTEST_COLDESCRIPTION", resourceCulture);
            }
        }
        
        internal static string IDS_FRMTEST_COLNAME {
            get {
                return ResourceManager.GetString("IDS_FRMTEST_COLNAME", resourceCulture);
            }
        }
    }
}
