/*
 * Builds the display model of a device from its cDeviceData: a flat list of visible parameter
 * rows, a two-level hierarchy tree, GUI rows for mapped items, harmonic tags on existing rows, the
 * device name, firmware labels for sub-devices and, last, an unlock-file step. The steps run in a
 * fixed order: the item views come first, because the tree step reads the hierarchy ids they
 * collect and both map-item passes find rows by parameter GUID. Results go into the controller's
 * lc* fields, which are replaced at the start, so callers should read them only after a true
 * return. Any exception is logged and turns into false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using Calravia.ModBusLibrary;
using PCS.Properties;

namespace PCS
{
    public partial class cAppController
    {
        #region Private Methods

        /// <summary>
        /// Returns true when every step ran and false when any exception was thrown; after a
        /// failure the lc* fields keep whatever had been built up to that point. It reads
        /// lcMapItems and lcAn_Hierarchies, which it does not fill itself, and it writes back into
        /// DeviceData: test names and descriptions, and SpecialUseParam on matched parameters.
        /// </summary>
        private Boolean MakeDataTemplate(cDeviceData DeviceData)
        {
            try
            {
                // Only the start is logged on success; the matching error entry is written in the
                // catch block.
                LogWriteEntry(GetType().Name,   MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);

                // The culture change stays on the calling thread after the method returns.
                // CurrentUICulture also decides which language Resources.IDS_COUNTER_OTHER_TYPE
                // comes back in further down.
                Thread.CurrentThread.CurrentCulture = new CultureInfo(cCommon.AppController.Language);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(cCommon.AppController.Language);

                // Gathers each distinct Id_Hierarchy of a visible monitored item that gave at
                // least one visible parameter. The tree step uses it to keep only the hierarchies
                // the device actually shows.
                List<Int32> lcmyDeviceHierarchies = new List<Int32>();
                //Controllo Nome Device
                this.lcDeviceName = "";
                // The output fields are recreated on each call, so rows from an earlier device
                // never mix with this one.
                this.lcFirmwares = new BindingList<cFirmwareData>();

                cItemView myItemView;
                this.lcDataItemView = new BindingList<cItemView>(); ;

                this.lcListHierarchies = new BindingList<cHierarchies>();

                // Holds the category of the last visible item described by id 5081. It stays empty
                // when there is none, and the hard-coded counter row then gets an empty category.
                String myNumberCounterCategory = "";

                //Popolamento itemView Iniziale
                foreach (cFunctionality myF in DeviceData.Functionality)
                {
                    // Only Monitored_Item_Readable is walked. Both the monitored item and the
                    // parameter need IsHidden equal to 0; any other value drops the row.
                    foreach (cMonitored_Item_RW myM in myF.Monitored_Item_Readable)
                    {
                        if (myM.IsHidden == 0)
                        {
                            foreach (cParameter_RW myP in myM.Parameters)
                            {
                                if (myP.IsHidden == 0)
                                {
                                    myItemView = new cItemView();
                                    // The parameter GUID is the key that both map-item passes use
                                    // to find this row again.
                                    myItemView.Guid = myP.GUID;
                                    myItemView.Id_Hierarchy = myM.Id_Hierarchy;

                                    // The Contains check keeps the list free of duplicates, since
                                    // many parameters share one hierarchy.
                                    if (!lcmyDeviceHierarchies.Contains(myM.Id_Hierarchy))
                                    {
                                        lcmyDeviceHierarchies.Add(myM.Id_Hierarchy);
                                    }

                                    // Category takes the monitored item's text and Text takes the
                                    // parameter's, both resolved through GetStringbyIDS in the
                                    // culture set above.
                                    myItemView.Category = GetStringbyIDS(myM.Description_IDS);
                                    myItemView.Text = GetStringbyIDS(myP.Description_IDS);

                                    // Description id 5081 tags the row Counter and records its
                                    // category, and id 5016 tags it CounterTot; other rows keep
                                    // the default Param1.
                                    if (myM.Description_IDS == 5081)
                                    {
                                        myNumberCounterCategory = myItemView.Category;
                                        myItemView.Param1 = cItemView.ENParam1.Counter;

                                    }
                                    else if (myM.Description_IDS == 5016)
                                        myItemView.Param1 = cItemView.ENParam1.CounterTot;

                                    // Parameters described by id 0 or 5582 show "-" whatever their
                                    // Value.
                                    if (myP.Description_IDS == 0 || myP.Description_IDS == 5582)
                                        myItemView.Value = "-";
                                    else
                                    {
                                        
                                        // For Choice and Composed kinds, a non-zero
                                        // ValueDescription_IDS replaces the raw value with its
                                        // localized text. With id 0 the raw Value is used, and a
                                        // null becomes "". Every other kind copies Value as it is,
                                        // null included.
                                        switch (myP.Kind)
                                        {
                                            case cParameter_RW.enKind.Choice:
                                            case cParameter_RW.enKind.Composed:
                                                if (myP.ValueDescription_IDS == 0)
                                                {
                                                    if (myP.Value == null)
                                                        myItemView.Value = "";
                                                    else
                                                        myItemView.Value = myP.Value;
                                                }
                                                else
                                                    myItemView.Value = GetStringbyIDS(myP.ValueDescription_IDS);
                                                break;
                                            default:
                                                myItemView.Value = myP.Value;
                                                break;
                                        }

                                    }

                                    // Rows are added in walk order: functionality, then monitored
                                    // item, then parameter.
                                    lcDataItemView.Add(myItemView);
                                }
                            }
                        }
                    }
                }

                //Aggiunta contatori per i prodotti che non hanno altri contatori - Ex S3, SpacyLogic PLUS 
                myItemView = new cItemView();
                // This row is added on every run, not only when no other counter exists. Its fresh
                // GUID means no map-item lookup ever finds it. Value is the integer 0 rather than
                // a string, and Param1 HardCoded sets it apart from the rows read from the device.
                myItemView.Guid = System.Guid.NewGuid();
                myItemView.Id_Hierarchy = 3;
                myItemView.Category = myNumberCounterCategory;
                myItemView.Text = Resources.IDS_COUNTER_OTHER_TYPE;
                myItemView.Value = 0;
                myItemView.Param1 = cItemView.ENParam1.HardCoded;
                lcDataItemView.Add(myItemView);


                // Fills the localized Name and Description on the test objects in place, so
                // DeviceData itself carries these texts afterwards.
                foreach (cTest myTest in DeviceData.Tests)
                {
                    myTest.Name = GetStringbyIDS(myTest.Name_IDS);

                    myTest.Description = GetStringbyIDS(myTest.Description_IDS);
                }

                ///Gestione struttura gerarchica
                //Creazione gerarchia del device e relativi sottonodi
                //Inserisco prima i Main Node
                foreach (cHierarchy myHierarchy in DeviceData.Hierarchies)
                {
                    // Entries with Id_Parent 0 become main nodes with an empty child list, but
                    // only when their id was collected from the visible items.
                    if (myHierarchy.Id_Parent == 0  )
                    {
                        if (lcmyDeviceHierarchies.Contains(myHierarchy.Id_Hierarchy))
                        {
                            cHierarchies myMainNode = new cHierarchies();
                            myMainNode.Description = GetStringbyIDS(myHierarchy.Descri_IDS);
                            myMainNode.Id_Hierarchy = myHierarchy.Id_Hierarchy;
                            myMainNode.Hierarchy = new BindingList<cHierarchy>();
                            this.lcListHierarchies.Add(myMainNode);
                        }
                    }
                    else
                    {
                        // A child entry counts only when its own id was collected from the visible
                        // items; its parent need not have been.
                        if (lcmyDeviceHierarchies.Contains(myHierarchy.Id_Hierarchy))
                        {
                            // The parents of a child are looked up in lcAn_Hierarchies, not in
                            // DeviceData.Hierarchies. A child whose parent id is missing there is
                            // dropped from the tree.
                            var myFFH = lcAn_Hierarchies.Where(myH => myH.Id_Hierarchy == myHierarchy.Id_Parent);
                            if (myFFH.Count() > 0)
                            {
                                foreach (var myHP in myFFH)
                                {
                                    var myToadd = lcListHierarchies.Where(myHParent => myHParent.Id_Hierarchy == myHP.Id_Hierarchy);
                                    // When no node with the parent's id exists yet, one is
                                    // created, labelled with the parent id and description (id 4
                                    // and "Power" give "4 Power"), with this child as its first
                                    // row. Otherwise the child is added to each node with that id.
                                    // The result therefore depends on the order of
                                    // DeviceData.Hierarchies.
                                    if (myToadd.Count() == 0)
                                    {
                                        cHierarchies newElement = new cHierarchies();
                                        newElement.Description = myHP.Id_Hierarchy.ToString() + " " + myHP.Description;
                                        newElement.Id_Hierarchy = myHP.Id_Hierarchy;
                                        newElement.Hierarchy = new BindingList<cHierarchy>();

                                        cHierarchy rowElement = new cHierarchy();
                                        rowElement.Description = GetStringbyIDS(myHierarchy.Descri_IDS);
                                        rowElement.Id_Hierarchy = myHierarchy.Id_Hierarchy;
                                        newElement.Hierarchy.Add(rowElement);
                                        this.lcListHierarchies.Add(newElement);
                                    }
                                    else
                                    {
                                        foreach (var myParentNode in myToadd)
                                        {
                                            cHierarchy cHR = new cHierarchy();
                                            cHR.Description = GetStringbyIDS(myHierarchy.Descri_IDS);
                                            cHR.Id_Hierarchy = myHierarchy.Id_Hierarchy;
                                            myParentNode.Hierarchy.Add(cHR);
                                        }
                                    }
                                }
                            }
                        }
                    }


                }


                //Controllo e aggiunta di quei nodi non presenti nel file AN_Hierachies
                var myToCheck = lcListHierarchies.Where(myH => myH.Hierarchy.Count() ==0);
                // A node with no children, such as a main node none of whose children qualified,
                // gets one row copying its own description and id. This way each node in
                // lcListHierarchies ends with at least one row.
                if (myToCheck.Count() > 0)
                {
                    foreach (var myDC in myToCheck)
                    {
                        cHierarchy myHR = new cHierarchy();
                        myHR.Description = myDC.Description;
                        myHR.Id_Hierarchy = myDC.Id_Hierarchy;
                        myDC.Hierarchy.Add(myHR);
                    }
                }

                // GUI rows are rebuilt from lcMapItems, with at most one row per cMapData.
                this.lcDataItemViewGUI = new BindingList<cItemViewGUI>(); ;


                foreach (cMapItem myI in lcMapItems.Item)
                {
                    foreach (cMapData myMD in myI.MapData)
                    {
                        cItemViewGUI myItemViewGUI = new cItemViewGUI();
                        myItemViewGUI.ItemType = myI.ItemType;
                        // Only a Value entry of the ListValue kind produces a GUI row. For the
                        // other combinations the object is created and then discarded.
                        switch (myMD.MapDataItemType)
                        {
                            case cMapData.enMapDataItemType.MinValue:
                                switch (myMD.MapDataItemTypeValue)
                                {
                                    case cMapData.enMapDataItemTypeValue.FixedValue:

                                        break;
                                    case cMapData.enMapDataItemTypeValue.ListValue:

                                        break;
                                }
                                break;
                            case cMapData.enMapDataItemType.MaxValue:

                                break;

                            case cMapData.enMapDataItemType.Value:
                                switch (myMD.MapDataItemTypeValue)
                                {
                                    case cMapData.enMapDataItemTypeValue.FixedValue:

                                        break;
                                    case cMapData.enMapDataItemTypeValue.ListValue:
                                        foreach (cMapDataItem myMapDataItem in myMD.MapDataItem)
                                        {

                                            // Finds parameters that match the map entry on group,
                                            // function inside group, complexity, monitored item
                                            // id, hierarchy and parameter id. Hidden parameters
                                            // can match here but have no item view, so the GUID
                                            // lookup below skips them.
                                            var myPTH = (from cFunctionality myF in DeviceData.Functionality
                                                         from cMonitored_Item_RW myM in myF.Monitored_Item_Readable
                                                         from cParameter_RW myP in myM.Parameters
                                                         where myF.Group == myMapDataItem.Group
                                                             &&
                                                             myF.FunctionInsideGroup == myMapDataItem.FunctionInsideGroup
                                                             &&
                                                             myF.Complexity == myMapDataItem.Complexity
                                                             &&
                                                             myM.ID == myMapDataItem.Monitored_Item
                                                             &&
                                                             myM.Id_Hierarchy == myMapDataItem.Hierarchy
                                                             &&
                                                             myP.ID == myMapDataItem.Parameter
                                                         select myP);

                                            // Count runs the query and the foreach runs it again.
                                            // An empty result leaves this map entry without a
                                            // binding.
                                            if (myPTH.Count() > 0)
                                            {
                                                foreach (cParameter_RW myPrc in myPTH)
                                                {
                                                    var myItemViewT = lcDataItemView.Where(myIV => myIV.Guid == myPrc.GUID);
                                                    if (myItemViewT.Count() > 0)
                                                    {
                                                        foreach (cItemView myIV in myItemViewT)
                                                        {
                                                            // For status, alarm, pre-alarm, temperature, energy
                                                            // flow and Icu item types, the matched parameter in
                                                            // DeviceData gets the matching SpecialUseParam.
                                                            // Other item types leave it unchanged.
                                                            switch (myItemViewGUI.ItemType)
                                                            {
                                                                case cMapItem.enItemType.StatusOpen:
                                                                case cMapItem.enItemType.StatusClose:
                                                                case cMapItem.enItemType.StatusTripped:
                                                                    myPrc.SpecialUseParam = cParameter_RW.enSpecialUseParam.ObservedStatus;
                                                                    break;
                                                                case cMapItem.enItemType.PreAlarmIr:
                                                                    myPrc.SpecialUseParam = cParameter_RW.enSpecialUseParam.PreAlarm;
                                                                    break;
                                                                case cMapItem.enItemType.AlarmIr:
                                                                    myPrc.SpecialUseParam = cParameter_RW.enSpecialUseParam.Alarm;
                                                                    break;
                                                                case cMapItem.enItemType.Temperature:
                                                                    myPrc.SpecialUseParam = cParameter_RW.enSpecialUseParam.Temperature;
                                                                    break;
                                                                case cMapItem.enItemType.EnergyFlow:
                                                                    myPrc.SpecialUseParam = cParameter_RW.enSpecialUseParam.EnergyFlow;
                                                                    break;
                                                                case cMapItem.enItemType.Icu:
                                                                    myPrc.SpecialUseParam = cParameter_RW.enSpecialUseParam.Icu;
                                                                    break;

                                                            }
                                                            // When several map entries or parameters match, each
                                                            // one overwrites these two fields, so the row keeps
                                                            // the last match.
                                                            myItemViewGUI.GuidItemRef = myIV.Guid;
                                                            myItemViewGUI.ItemView = myIV;
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        // Added once per cMapData after all its map entries, even
                                        // when nothing matched; GuidItemRef and ItemView then keep
                                        // their default values.
                                        lcDataItemViewGUI.Add(myItemViewGUI);
                                        break;
                                }
                                break;
                        }
                    }
                }





                // Second pass over the same map items, for the ten harmonic item types only. It
                // tags existing item-view rows instead of building GUI rows.
                foreach (cMapItem myI in lcMapItems.Item)
                {
                    switch (myI.ItemType)
                    {
                        case cMapItem.enItemType.HarmonicI1:
                        case cMapItem.enItemType.HarmonicI2:
                        case cMapItem.enItemType.HarmonicI3:
                        case cMapItem.enItemType.HarmonicIN:
                        case cMapItem.enItemType.HarmonicV1:
                        case cMapItem.enItemType.HarmonicV2:
                        case cMapItem.enItemType.HarmonicV3:
                        case cMapItem.enItemType.HarmonicU1:
                        case cMapItem.enItemType.HarmonicU2:
                        case cMapItem.enItemType.HarmonicU3:

                            //Funziona per struttura file Mapitem - deve avere solo iun item per ogni processigDevice
                            foreach (cMapData myMD2 in myI.MapData)
                            {
                                // Only ListParam entries are read here; harmonic map items with
                                // other entry types add nothing.
                                if (myMD2.MapDataItemType == cMapData.enMapDataItemType.ListParam)
                                {
                                    foreach (cMapDataItem myMapDataItem in myMD2.MapDataItem)
                                    {
                                        // myix restarts at 1 for each map entry and rises by 2
                                        // before each parameter lookup. The first listed parameter
                                        // gets 3, the second 5 and the third 7, and that number,
                                        // cast to ENParam2, becomes Param2 of the matched rows.
                                        Int32 myix = 1;
                                        foreach (cMapParameter myMapDataItemParameter in myMapDataItem.ListParams)
                                        {
                                            myix++;
                                            myix++;
                                            // Same match as the value lookup above, except that
                                            // hierarchy is not compared and the parameter id comes
                                            // from the ListParams entry.
                                            var myPTH = (from cFunctionality myF in DeviceData.Functionality
                                                         from cMonitored_Item_RW myM in myF.Monitored_Item_Readable
                                                         from cParameter_RW myP in myM.Parameters
                                                         where myF.Group == myMapDataItem.Group
                                                             &&
                                                             myF.FunctionInsideGroup == myMapDataItem.FunctionInsideGroup
                                                             &&
                                                             myF.Complexity == myMapDataItem.Complexity
                                                             &&
                                                             myM.ID == myMapDataItem.Monitored_Item
                                                             &&
                                                             myP.ID == myMapDataItemParameter.Parameter
                                                         select myP);
                                            if (myPTH.Count() > 0)
                                            {
                                                foreach (cParameter_RW myPrc in myPTH)
                                                {
                                                    var myItemViewT = lcDataItemView.Where(myIV => myIV.Guid == myPrc.GUID);
                                                    if (myItemViewT.Count() > 0)
                                                    {
                                                        foreach (cItemView myIV in myItemViewT)
                                                        {
                                                            // Param1 carries the harmonic series taken from the
                                                            // map item's type and Param2 the position held in
                                                            // myix. A row matched by more than one entry keeps
                                                            // the last values written.
                                                            switch (myI.ItemType)
                                                            {
                                                                case cMapItem.enItemType.HarmonicI1:
                                                                    myIV.Param1 = cItemView.ENParam1.HarmonicI1;
                                                                    myIV.Param2 = (cItemView.ENParam2)myix;
                                                                    break;
                                                                case cMapItem.enItemType.HarmonicI2:
                                                                    myIV.Param1 = cItemView.ENParam1.HarmonicI2;
                                                                    myIV.Param2 = (cItemView.ENParam2)myix;
                                                                    break;
                                                                case cMapItem.enItemType.HarmonicI3:
                                                                    myIV.Param1 = cItemView.ENParam1.HarmonicI3;
                                                                    myIV.Param2 = (cItemView.ENParam2)myix;
                                                                    break;
                                                                case cMapItem.enItemType.HarmonicIN:
                                                                    myIV.Param1 = cItemView.ENParam1.HarmonicIN;
                                                                    myIV.Param2 = (cItemView.ENParam2)myix;
                                                                    break;
                                                                case cMapItem.enItemType.HarmonicV1:
                                                                    myIV.Param1 = cItemView.ENParam1.HarmonicV1;
                                                                    myIV.Param2 = (cItemView.ENParam2)myix;
                                                                    break;
                                                                case cMapItem.enItemType.HarmonicV2:
                                                                    myIV.Param1 = cItemView.ENParam1.HarmonicV2;
                                                                    myIV.Param2 = (cItemView.ENParam2)myix;
                                                                    break;
                                                                case cMapItem.enItemType.HarmonicV3:
                                                                    myIV.Param1 = cItemView.ENParam1.HarmonicV3;
                                                                    myIV.Param2 = (cItemView.ENParam2)myix;
                                                                    break;
                                                                case cMapItem.enItemType.HarmonicU1:
                                                                    myIV.Param1 = cItemView.ENParam1.HarmonicU1;
                                                                    myIV.Param2 = (cItemView.ENParam2)myix;
                                                                    break;
                                                                case cMapItem.enItemType.HarmonicU2:
                                                                    myIV.Param1 = cItemView.ENParam1.HarmonicU2;
                                                                    myIV.Param2 = (cItemView.ENParam2)myix;
                                                                    break;
                                                                case cMapItem.enItemType.HarmonicU3:
                                                                    myIV.Param1 = cItemView.ENParam1.HarmonicU3;
                                                                    myIV.Param2 = (cItemView.ENParam2)myix;
                                                                    break;

                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            break;
                    }
                }

                // The device name comes from the device's own description id, resolved in the
                // current culture.
                this.lcDeviceName = cCommon.AppController.GetStringbyIDS(DeviceData.Description_IDS);
                // Each sub-device adds one firmware label. With no sub-devices, lcFirmwares stays
                // empty.
                if (DeviceData.SubDevice.Count > 0)
                {
                    foreach (cSubDeviceData mySD in DeviceData.SubDevice)
                    {

                        cFirmwareData cSDS = new cFirmwareData();
                        // For example, a sub-device text "Main" with versions 2, 1 and 0 gives
                        // "Main (v. 2.1.0)" followed by a carriage return and line feed.
                        cSDS.Name = String.Format("{0} (v. {1}.{2}.{3})\r\n", cCommon.AppController.GetStringbyIDS(mySD.Description_IDS), mySD.VersionMajor, mySD.VersionMinor, mySD.VersionRevision);
                        this.lcFirmwares.Add(cSDS);
                    }

                }

                // With Basic or BasicService sessions, the unlock-file step runs only for HP
                // devices, with false. Any other session type runs it with true for HP devices or
                // whenever SerialNumber differs from String.Empty, which a null serial number also
                // does.
                switch (cCommon.AppConfigData.ModBusLib_User)
                {
                    case Calravia.ModBusLibrary.Library.enWorkinSessionType.Basic:
                    case Calravia.ModBusLibrary.Library.enWorkinSessionType.BasicService:
                        if (DeviceData.IsHPDevice)
                            FindorCreateUnlockFile(false);
                        break;
                    default:
                        if (DeviceData.IsHPDevice || DeviceData.SerialNumber != String.Empty)
                            FindorCreateUnlockFile(true);
                        break;
                }





                // true is reached only once the unlock-file step has returned without throwing.
                return true;
            }
            catch (Exception ex)
            {
                // Logs the message and stack trace at Error level. Because the exception is
                // swallowed here, callers learn of the failure only from the false result.
                LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                return false;
            }
        }

        #endregion
    }
}
