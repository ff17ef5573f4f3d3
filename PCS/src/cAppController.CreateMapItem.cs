/*
 * Builds a fixed description of map items in memory and writes it to PCS_MapItem.xml under the
 * ProgramData folder held in lcAppPaths. CreateMapItem fills one cMapItems object with two lists:
 * 28 image entries, each pairing an ID_HW number with an image file name, and 21 item entries.
 * Each item entry is tagged with a cMapItem.enItemType value and holds one or more cMapData blocks
 * of cMapDataItem number sets. A literal text naming the tag enumerations is then passed to
 * Class2XML together with the object and the target path, and that call's Boolean result becomes
 * the method's result. Any exception raised along the way is logged at Error level and turned into
 * false, so callers only ever see true or false.
 */
using System;
using System.Collections.Concurrent;
using System.IO;

using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Text.RegularExpressions;
using System.Reflection;
using System.Windows.Forms;


namespace PCS
{
    public partial class cAppController
    {
        #region Private methods
        #region Create File
        //-------------------------------------------------
        private Boolean CreateMapItem()
        //-------------------------------------------------
        {
            // Everything runs inside this try, from the path lookup to the final write. A failure
            // at any step therefore ends in the catch below and yields false instead of an
            // exception reaching the caller.
            try
            {
                // Start-of-method trace. The class name comes from GetType() and the method name
                // from reflection at run time, so renaming the method changes the logged name
                // without any edit here.
                LogWriteEntry(this.GetType().Name,
                    System.Reflection.MethodBase.GetCurrentMethod().Name,
                    "Start method",
                    cCommon.enLogLevel.Information);
                // The file name is fixed and is joined to the ProgramData folder taken from
                // lcAppPaths. For a folder value D, the result is D, a directory separator and
                // PCS_MapItem.xml. Path.Combine throws ArgumentNullException if the looked-up
                // folder is null, and the catch turns that into a false result.
                string MapItemPath = Path.Combine(lcAppPaths[cCommon.enPathName.ProgramData], "PCS_MapItem.xml");

                #region XML Content
                // commentMapItem is filled only after every image and item has been built. It is
                // then passed unchanged to Class2XML as the second argument.
                string commentMapItem;
                // The lc variables below are reused for the whole method. Each block assigns a
                // fresh instance with new, fills it and adds it to a list before the variable is
                // pointed at the next instance. Setting properties without a new instance first
                // would change an object that is already stored in a list.
                cMapImage lcMapImage;
                // lcMapItem is the item currently being built. Its MapData list collects the
                // cMapData blocks made while it is current, so every block must be added to it
                // before the next new cMapItem replaces the reference.
                cMapItem lcMapItem;
                // lcMapData is one block of an item. Its MapDataItem list must receive all of its
                // entries before the block is added to lcMapItem.MapData and the variable is
                // reassigned.
                cMapData lcMapData;
                // lcMapDataItem is always set through an object initializer, so all six of its
                // numbers are written on a single line. Any property left out of an initializer
                // keeps the default that cMapDataItem gives it.
                cMapDataItem lcMapDataItem;

                //Create XML for Map Item
                cMapItems myMapItem = new cMapItems();

                #region Adding Image
                //ID = 1
                lcMapImage = new cMapImage();
                // Image entries pair an ID_HW number with an image file name and are appended in
                // the order written. In this first group, IDs 1 and 4 map to MP4.PNG and IDs 2 and
                // 3 map to MP6.PNG. The names are stored as plain strings with their letter case
                // as written and are not checked against any file here.
                lcMapImage.ID_HW = 1;
                lcMapImage.Image = "MP4.PNG";
                myMapItem.MapItemImage.Add(lcMapImage);

                // A new cMapImage is needed for every entry. Reusing the previous instance would
                // add the same object to MapItemImage again and overwrite the ID_HW and Image it
                // already holds.
                lcMapImage = new cMapImage();
                lcMapImage.ID_HW = 2;
                lcMapImage.Image = "MP6.PNG";
                myMapItem.MapItemImage.Add(lcMapImage);
                lcMapImage = new cMapImage();
                lcMapImage.ID_HW = 3;
                lcMapImage.Image = "MP6.PNG";
                myMapItem.MapItemImage.Add(lcMapImage);
                lcMapImage = new cMapImage();
                lcMapImage.ID_HW = 4;
                lcMapImage.Image = "MP4.PNG";
                myMapItem.MapItemImage.Add(lcMapImage);

                //TG
                lcMapImage = new cMapImage();
                // The TG group uses two image names. IDs 4355 and 4356 map to TG5.png, and IDs
                // 4611 and 4612 map to TG4.png.
                lcMapImage.ID_HW = 4355;
                lcMapImage.Image = "TG5.png";
                myMapItem.MapItemImage.Add(lcMapImage);
                lcMapImage = new cMapImage();
                lcMapImage.ID_HW = 4356;
                lcMapImage.Image = "TG5.png";
                myMapItem.MapItemImage.Add(lcMapImage);
                lcMapImage = new cMapImage();
                lcMapImage.ID_HW = 4611;
                lcMapImage.Image = "TG4.png";
                myMapItem.MapItemImage.Add(lcMapImage);
                lcMapImage = new cMapImage();
                lcMapImage.ID_HW = 4612;
                lcMapImage.Image = "TG4.png";
                myMapItem.MapItemImage.Add(lcMapImage);

                //europa
                lcMapImage = new cMapImage();
                // The europa group has twenty entries in two runs, 5121 to 5133 and 5377 to 5385,
                // with some numbers in each run left out, for example 5124. Every entry in the
                // group maps to either europa.png or europadiff.png.
                lcMapImage.ID_HW = 5121;
                lcMapImage.Image = "europadiff.png";
                myMapItem.MapItemImage.Add(lcMapImage);
                lcMapImage = new cMapImage();
                lcMapImage.ID_HW = 5122;
                lcMapImage.Image = "europa.png";
                myMapItem.MapItemImage.Add(lcMapImage);
                // The image is chosen per ID rather than by a rule over the range. For example,
                // 5122 gets europa.png while its neighbours 5121 and 5123 get europadiff.png.
                lcMapImage = new cMapImage();
                lcMapImage.ID_HW = 5123;
                lcMapImage.Image = "europadiff.png";
                myMapItem.MapItemImage.Add(lcMapImage);
                lcMapImage = new cMapImage();
                lcMapImage.ID_HW = 5125;
                lcMapImage.Image = "europa.png";
                myMapItem.MapItemImage.Add(lcMapImage);
                lcMapImage = new cMapImage();
                lcMapImage.ID_HW = 5126;
                lcMapImage.Image = "europadiff.png";
                myMapItem.MapItemImage.Add(lcMapImage);
                lcMapImage = new cMapImage();
                lcMapImage.ID_HW = 5127;
                lcMapImage.Image = "europadiff.png";
                myMapItem.MapItemImage.Add(lcMapImage);
                lcMapImage = new cMapImage();
                lcMapImage.ID_HW = 5128;
                lcMapImage.Image = "europadiff.png";
                myMapItem.MapItemImage.Add(lcMapImage);
                lcMapImage = new cMapImage();
                lcMapImage.ID_HW = 5129;
                lcMapImage.Image = "europadiff.png";
                myMapItem.MapItemImage.Add(lcMapImage);
                lcMapImage = new cMapImage();
                lcMapImage.ID_HW = 5130;
                lcMapImage.Image = "europa.png";
                myMapItem.MapItemImage.Add(lcMapImage);
                lcMapImage = new cMapImage();
                lcMapImage.ID_HW = 5131;
                lcMapImage.Image = "europadiff.png";
                myMapItem.MapItemImage.Add(lcMapImage);
                lcMapImage = new cMapImage();
                lcMapImage.ID_HW = 5132;
                lcMapImage.Image = "europa.png";
                myMapItem.MapItemImage.Add(lcMapImage);
                lcMapImage = new cMapImage();
                lcMapImage.ID_HW = 5133;
                lcMapImage.Image = "europadiff.png";
                myMapItem.MapItemImage.Add(lcMapImage);
                lcMapImage = new cMapImage();
                // The second europa run starts here. As in the first run, each ID names its image
                // explicitly, for example 5378 gets europa.png and 5379 gets europadiff.png.
                lcMapImage.ID_HW = 5377;
                lcMapImage.Image = "europadiff.png";
                myMapItem.MapItemImage.Add(lcMapImage);
                lcMapImage = new cMapImage();
                lcMapImage.ID_HW = 5378;
                lcMapImage.Image = "europa.png";
                myMapItem.MapItemImage.Add(lcMapImage);
                lcMapImage = new cMapImage();
                lcMapImage.ID_HW = 5379;
                lcMapImage.Image = "europadiff.png";
                myMapItem.MapItemImage.Add(lcMapImage);
                lcMapImage = new cMapImage();
                lcMapImage.ID_HW = 5381;
                lcMapImage.Image = "europa.png";
                myMapItem.MapItemImage.Add(lcMapImage);
                lcMapImage = new cMapImage();
                lcMapImage.ID_HW = 5382;
                lcMapImage.Image = "europa.png";
                myMapItem.MapItemImage.Add(lcMapImage);
                lcMapImage = new cMapImage();
                lcMapImage.ID_HW = 5382;
                lcMapImage.Image = "europadiff.png";
                myMapItem.MapItemImage.Add(lcMapImage);
                lcMapImage = new cMapImage();
                lcMapImage.ID_HW = 5383;
                lcMapImage.Image = "europadiff.png";
                myMapItem.MapItemImage.Add(lcMapImage);
                lcMapImage = new cMapImage();
                lcMapImage.ID_HW = 5385;
                lcMapImage.Image = "europadiff.png";
                myMapItem.MapItemImage.Add(lcMapImage);


                #endregion
                #region Adding Item
                //Adding Item
                //CurrentValue INeutral
                lcMapItem = new cMapItem();
                // The five current-value items, INeutral, I1, I2, I3 and Ig, are built the same
                // way: a Value block with three entries, then a MinValue block, then a MaxValue
                // block. Between them, only Monitored_Item and Parameter change in the Value
                // block. Both are 4 for INeutral, 1, 2 and 3 for I1 to I3, and 5 for Ig.
                lcMapItem.ItemType = cMapItem.enItemType.CurrentValueINeutral;
                //Adding MapData for NOMINAL VALUE
                lcMapData = new cMapData();
                // MapDataItemType selects which of the three block kinds this is, and
                // MapDataItemTypeValue is set to ListValue. The three entries that follow share
                // Group 113, FunctionInsideGroup 3 and Hierarchy 38, and differ only in
                // Complexity: 16, 32 and 48.
                lcMapData.MapDataItemType = cMapData.enMapDataItemType.Value;
                lcMapData.MapDataItemTypeValue = cMapData.enMapDataItemTypeValue.ListValue;
                // The entries are appended in Complexity order 16, 32, 48. The block is attached
                // to the item only after all three adds, at the MapData.Add further down.
                lcMapDataItem = new cMapDataItem() { Group = 113, FunctionInsideGroup = 3, Complexity = 16, Monitored_Item = 4, Parameter = 4, Hierarchy = 38 };
                lcMapData.MapDataItem.Add(lcMapDataItem);
                lcMapDataItem = new cMapDataItem() { Group = 113, FunctionInsideGroup = 3, Complexity = 32, Monitored_Item = 4, Parameter = 4, Hierarchy = 38 };
                lcMapData.MapDataItem.Add(lcMapDataItem);
                lcMapDataItem = new cMapDataItem() { Group = 113, FunctionInsideGroup = 3, Complexity = 48, Monitored_Item = 4, Parameter = 4, Hierarchy = 38 };
                lcMapData.MapDataItem.Add(lcMapDataItem);
                lcMapItem.MapData.Add(lcMapData);
                //Adding MapData for MIN VALUE
                lcMapData = new cMapData();
                lcMapData.MapDataItemType = cMapData.enMapDataItemType.MinValue;
                lcMapData.MapDataItemTypeValue = cMapData.enMapDataItemTypeValue.FixedValue;
                lcMapData.MapDataItemTypeValue = cMapData.enMapDataItemTypeValue.ListValue;
                lcMapItem.MapData.Add(lcMapData);
                //Adding MapData for MAX VALUE
                lcMapData = new cMapData();
                // The MaxValue block holds one entry: Group 81, FunctionInsideGroup 2, Complexity
                // 16, Monitored_Item 9, Parameter 9, Hierarchy 1. The same six numbers appear in
                // the MaxValue block of every current-value item and in the Value block of the In
                // item, so a change to one copy is not carried to the others.
                lcMapData.MapDataItemType = cMapData.enMapDataItemType.MaxValue;
                lcMapData.MapDataItemTypeValue = cMapData.enMapDataItemTypeValue.ListValue;
                lcMapDataItem = new cMapDataItem() { Group = 81, FunctionInsideGroup = 2, Complexity = 16, Monitored_Item = 9, Parameter = 9, Hierarchy = 1 };
                lcMapData.MapDataItem.Add(lcMapDataItem);
                lcMapItem.MapData.Add(lcMapData);
                // The item goes into myMapItem.Item only after its three blocks are attached.
                // Inside MapData this gives the order Value, MinValue, MaxValue.
                myMapItem.Item.Add(lcMapItem);

                //CurrentValue I1
                lcMapItem = new cMapItem();
                // Same layout as CurrentValueINeutral, with Monitored_Item and Parameter both set
                // to 1 in the three Value entries.
                lcMapItem.ItemType = cMapItem.enItemType.CurrentValueI1;
                //Adding MapData for NOMINAL VALUE
                lcMapData = new cMapData();
                lcMapData.MapDataItemType = cMapData.enMapDataItemType.Value;
                lcMapData.MapDataItemTypeValue = cMapData.enMapDataItemTypeValue.ListValue;
                lcMapDataItem = new cMapDataItem() { Group = 113, FunctionInsideGroup = 3, Complexity = 16, Monitored_Item = 1, Parameter = 1, Hierarchy = 38 };
                lcMapData.MapDataItem.Add(lcMapDataItem);
                lcMapDataItem = new cMapDataItem() { Group = 113, FunctionInsideGroup = 3, Complexity = 32, Monitored_Item = 1, Parameter = 1, Hierarchy = 38 };
                lcMapData.MapDataItem.Add(lcMapDataItem);
                lcMapDataItem = new cMapDataItem() { Group = 113, FunctionInsideGroup = 3, Complexity = 48, Monitored_Item = 1, Parameter = 1, Hierarchy = 38 };
                lcMapData.MapDataItem.Add(lcMapDataItem);
                lcMapItem.MapData.Add(lcMapData);
                //Adding MapData for MIN VALUE
                lcMapData = new cMapData();
                lcMapData.MapDataItemType = cMapData.enMapDataItemType.MinValue;
                lcMapData.MapDataItemTypeValue = cMapData.enMapDataItemTypeValue.FixedValue;
                lcMapData.MapDataItemTypeValue = cMapData.enMapDataItemTypeValue.ListValue;
                lcMapItem.MapData.Add(lcMapData);
                //Adding MapData for MAX VALUE
                lcMapData = new cMapData();
                lcMapData.MapDataItemType = cMapData.enMapDataItemType.MaxValue;
                lcMapData.MapDataItemTypeValue = cMapData.enMapDataItemTypeValue.ListValue;
                lcMapDataItem = new cMapDataItem() { Group = 81, FunctionInsideGroup = 2, Complexity = 16, Monitored_Item = 9, Parameter = 9, Hierarchy = 1 };
                lcMapData.MapDataItem.Add(lcMapDataItem);
                lcMapItem.MapData.Add(lcMapData);
                myMapItem.Item.Add(lcMapItem);

                //CurrentValue I2
                lcMapItem = new cMapItem();
                // Same layout as CurrentValueINeutral, with Monitored_Item and Parameter both set
                // to 2 in the three Value entries.
                lcMapItem.ItemType = cMapItem.enItemType.CurrentValueI2;
                //Adding MapData for NOMINAL VALUE
                lcMapData = new cMapData();
                lcMapData.MapDataItemType = cMapData.enMapDataItemType.Value;
                lcMapData.MapDataItemTypeValue = cMapData.enMapDataItemTypeValue.ListValue;
                lcMapDataItem = new cMapDataItem() { Group = 113, FunctionInsideGroup = 3, Complexity = 16, Monitored_Item = 2, Parameter = 2, Hierarchy = 38 };
                lcMapData.MapDataItem.Add(lcMapDataItem);
                lcMapDataItem = new cMapDataItem() { Group = 113, FunctionInsideGroup = 3, Complexity = 32, Monitored_Item = 2, Parameter = 2, Hierarchy = 38 };
                lcMapData.MapDataItem.Add(lcMapDataItem);
                lcMapDataItem = new cMapDataItem() { Group = 113, FunctionInsideGroup = 3, Complexity = 48, Monitored_Item = 2, Parameter = 2, Hierarchy = 38 };
                lcMapData.MapDataItem.Add(lcMapDataItem);
                lcMapItem.MapData.Add(lcMapData);
                //Adding MapData for MIN VALUE
                lcMapData = new cMapData();
                lcMapData.MapDataItemType = cMapData.enMapDataItemType.MinValue;
                lcMapData.MapDataItemTypeValue = cMapData.enMapDataItemTypeValue.FixedValue;
                lcMapData.MapDataItemTypeValue = cMapData.enMapDataItemTypeValue.ListValue;
                lcMapItem.MapData.Add(lcMapData);
                //Adding MapData for MAX VALUE
                lcMapData = new cMapData();
                lcMapData.MapDataItemType = cMapData.enMapDataItemType.MaxValue;
                lcMapData.MapDataItemTypeValue = cMapData.enMapDataItemTypeValue.ListValue;
                lcMapDataItem = new cMapDataItem() { Group = 81, FunctionInsideGroup = 2, Complexity = 16, Monitored_Item = 9, Parameter = 9, Hierarchy = 1 };
                lcMapData.MapDataItem.Add(lcMapDataItem);
                lcMapItem.MapData.Add(lcMapData);
                myMapItem.Item.Add(lcMapItem);

                //CurrentValue I3
                lcMapItem = new cMapItem();
                // Same layout as CurrentValueINeutral, with Monitored_Item and Parameter both set
                // to 3 in the three Value entries.
                lcMapItem.ItemType = cMapItem.enItemType.CurrentValueI3;
                //Adding MapData for NOMINAL VALUE
                lcMapData = new cMapData();
                lcMapData.MapDataItemType = cMapData.enMapDataItemType.Value;
                lcMapData.MapDataItemTypeValue = cMapData.enMapDataItemTypeValue.ListValue;
                lcMapDataItem = new cMapDataItem() { Group = 113, FunctionInsideGroup = 3, Complexity = 16, Monitored_Item = 3, Parameter = 3, Hierarchy = 38 };
                lcMapData.MapDataItem.Add(lcMapDataItem);
                lcMapDataItem = new cMapDataItem() { Group = 113, FunctionInsideGroup = 3, Complexity = 32, Monitored_Item = 3, Parameter = 3, Hierarchy = 38 };
                lcMapData.MapDataItem.Add(lcMapDataItem);
                lcMapDataItem = new cMapDataItem() { Group = 113, FunctionInsideGroup = 3, Complexity = 48, Monitored_Item = 3, Parameter = 3, Hierarchy = 38 };
                lcMapData.MapDataItem.Add(lcMapDataItem);
                lcMapItem.MapData.Add(lcMapData);
                //Adding MapData for MIN VALUE
                lcMapData = new cMapData();
                lcMapData.MapDataItemType = cMapData.enMapDataItemType.MinValue;
                lcMapData.MapDataItemTypeValue = cMapData.enMapDataItemTypeValue.FixedValue;
                lcMapData.MapDataItemTypeValue = cMapData.enMapDataItemTypeValue.ListValue;
                lcMapItem.MapData.Add(lcMapData);
                //Adding MapData for MAX VALUE
                lcMapData = new cMapData();
                lcMapData.MapDataItemType = cMapData.enMapDataItemType.MaxValue;
                lcMapData.MapDataItemTypeValue = cMapData.enMapDataItemTypeValue.ListValue;
                lcMapDataItem = new cMapDataItem() { Group = 81, FunctionInsideGroup = 2, Complexity = 16, Monitored_Item = 9, Parameter = 9, Hierarchy = 1 };
                lcMapData.MapDataItem.Add(lcMapDataItem);
                lcMapItem.MapData.Add(lcMapData);
                myMapItem.Item.Add(lcMapItem);

                //CurrentValue Ig
                lcMapItem = new cMapItem();
                // Same layout as CurrentValueINeutral, with Monitored_Item and Parameter both set
                // to 5 in the three Value entries. The MaxValue entry is again the shared Group 81
                // set.
                lcMapItem.ItemType = cMapItem.enItemType.CurrentValueIg;
                //Adding MapData for NOMINAL VALUE
                lcMapData = new cMapData();
                lcMapData.MapDataItemType = cMapData.enMapDataItemType.Value;
                lcMapData.MapDataItemTypeValue = cMapData.enMapDataItemTypeValue.ListValue;
                lcMapDataItem = new cMapDataItem() { Group = 113, FunctionInsideGroup = 3, Complexity = 16, Monitored_Item = 5, Parameter = 5, Hierarchy = 38 };
                lcMapData.MapDataItem.Add(lcMapDataItem);
                lcMapDataItem = new cMapDataItem() { Group = 113, FunctionInsideGroup = 3, Complexity = 32, Monitored_Item = 5, Parameter = 5, Hierarchy = 38 };
                lcMapData.MapDataItem.Add(lcMapDataItem);
                lcMapDataItem = new cMapDataItem() { Group = 113, FunctionInsideGroup = 3, Complexity = 48, Monitored_Item = 5, Parameter = 5, Hierarchy = 38 };
                lcMapData.MapDataItem.Add(lcMapDataItem);
                lcMapItem.MapData.Add(lcMapData);
                //Adding MapData for MIN VALUE
                lcMapData = new cMapData();
                lcMapData.MapDataItemType = cMapData.enMapDataItemType.MinValue;
                lcMapData.MapDataItemTypeValue = cMapData.enMapDataItemTypeValue.FixedValue;
                lcMapData.MapDataItemTypeValue = cMapData.enMapDataItemTypeValue.ListValue;
                lcMapItem.MapData.Add(lcMapData);
                //Adding MapData for MAX VALUE
                lcMapData = new cMapData();
                lcMapData.MapDataItemType = cMapData.enMapDataItemType.MaxValue;
                lcMapData.MapDataItemTypeValue = cMapData.enMapDataItemTypeValue.ListValue;
                lcMapDataItem = new cMapDataItem() { Group = 81, FunctionInsideGroup = 2, Complexity = 16, Monitored_Item = 9, Parameter = 9, Hierarchy = 1 };
                lcMapData.MapDataItem.Add(lcMapDataItem);
                lcMapItem.MapData.Add(lcMapData);
                myMapItem.Item.Add(lcMapItem);

                //Poles
                //Standard for all Hw
                lcMapItem = new cMapItem();
                // NumberPoles, NeutralPosition and ElectricalBreak each carry one Value block with
                // one entry under Group 81, FunctionInsideGroup 2, Complexity 16 and Hierarchy 1.
                // They differ only in Monitored_Item and Parameter: 10 and 12 here, 10 and 13 for
                // NeutralPosition, and 11 and 14 for ElectricalBreak.
                lcMapItem.ItemType = cMapItem.enItemType.NumberPoles;
                //Adding MapData
                lcMapData = new cMapData();
                lcMapData.MapDataItemType = cMapData.enMapDataItemType.Value;
                lcMapData.MapDataItemTypeValue = cMapData.enMapDataItemTypeValue.ListValue;
                lcMapDataItem = new cMapDataItem() { Group = 81, FunctionInsideGroup = 2, Complexity = 16, Monitored_Item = 10, Parameter = 12, Hierarchy = 1 };
                lcMapData.MapDataItem.Add(lcMapDataItem);
                lcMapItem.MapData.Add(lcMapData);
                myMapItem.Item.Add(lcMapItem);

                //NeutralPosition
                //Standard for all Hw
                lcMapItem = new cMapItem();
                // Shares Monitored_Item 10 with NumberPoles and is told apart from it only by
                // Parameter 13.
                lcMapItem.ItemType = cMapItem.enItemType.NeutralPosition;
                //Adding MapData
                lcMapData = new cMapData();
                lcMapData.MapDataItemType = cMapData.enMapDataItemType.Value;
                lcMapData.MapDataItemTypeValue = cMapData.enMapDataItemTypeValue.ListValue;
                lcMapDataItem = new cMapDataItem() { Group = 81, FunctionInsideGroup = 2, Complexity = 16, Monitored_Item = 10, Parameter = 13, Hierarchy = 1 };
                lcMapData.MapDataItem.Add(lcMapDataItem);
                lcMapItem.MapData.Add(lcMapData);
                myMapItem.Item.Add(lcMapItem);

                //Electrical Break
                //Standard for all Hw
                lcMapItem = new cMapItem();
                // Uses Monitored_Item 11 and Parameter 14. Its other four numbers match the two
                // items above.
                lcMapItem.ItemType = cMapItem.enItemType.ElectricalBreak;
                //Adding MapData
                lcMapData = new cMapData();
                lcMapData.MapDataItemType = cMapData.enMapDataItemType.Value;
                lcMapData.MapDataItemTypeValue = cMapData.enMapDataItemTypeValue.ListValue;
                lcMapDataItem = new cMapDataItem() { Group = 81, FunctionInsideGroup = 2, Complexity = 16, Monitored_Item = 11, Parameter = 14, Hierarchy = 1 };
                lcMapData.MapDataItem.Add(lcMapDataItem);
                lcMapItem.MapData.Add(lcMapData);
                myMapItem.Item.Add(lcMapItem);

                //In
                //Standard for all Hw
                lcMapItem = new cMapItem();
                // In has only a Value block. Its single entry is the same number set used by the
                // MaxValue block of each current-value item.
                lcMapItem.ItemType = cMapItem.enItemType.In;
                //Adding MapData for NOMINAL VALUE
                lcMapData = new cMapData();
                lcMapData.MapDataItemType = cMapData.enMapDataItemType.Value;
                lcMapData.MapDataItemTypeValue = cMapData.enMapDataItemTypeValue.ListValue;
                lcMapDataItem = new cMapDataItem() { Group = 81, FunctionInsideGroup = 2, Complexity = 16, Monitored_Item = 9, Parameter = 9, Hierarchy = 1 };
                lcMapData.MapDataItem.Add(lcMapDataItem);
                lcMapItem.MapData.Add(lcMapData);
                myMapItem.Item.Add(lcMapItem);


                //Ir
                //Specific per hw
                lcMapItem = new cMapItem();
                // Ir, Im, Ig, Tr, Tm and Tg each have one Value block with two Group 115 entries,
                // one at Complexity 16 and one at Complexity 32. The two entries of an item share
                // FunctionInsideGroup 3 and one Hierarchy, but their Monitored_Item and Parameter
                // numbers differ. For Ir these are 26 and 44 in the first entry against 110 and
                // 888 in the second.
                lcMapItem.ItemType = cMapItem.enItemType.Ir;
                //Adding MapData for NOMINAL VALUE
                lcMapData = new cMapData();
                lcMapData.MapDataItemType = cMapData.enMapDataItemType.Value;
                lcMapData.MapDataItemTypeValue = cMapData.enMapDataItemTypeValue.ListValue;
                lcMapDataItem = new cMapDataItem() { Group = 115, FunctionInsideGroup = 3, Complexity = 16, Monitored_Item = 26, Parameter = 44, Hierarchy = 32 };
                lcMapData.MapDataItem.Add(lcMapDataItem);
                lcMapDataItem = new cMapDataItem() { Group = 115, FunctionInsideGroup = 3, Complexity = 32, Monitored_Item = 110, Parameter = 888, Hierarchy = 32 };
                lcMapData.MapDataItem.Add(lcMapDataItem);
                lcMapItem.MapData.Add(lcMapData);
                myMapItem.Item.Add(lcMapItem);

                //Im
                //Specific per hw
                lcMapItem = new cMapItem();
                // Im uses Hierarchy 33, the same as Tm below. Its two entries are Monitored_Item
                // 27 with Parameter 45, and Monitored_Item 111 with Parameter 889.
                lcMapItem.ItemType = cMapItem.enItemType.Im;
                //Adding MapData for NOMINAL VALUE
                lcMapData = new cMapData();
                lcMapData.MapDataItemType = cMapData.enMapDataItemType.Value;
                lcMapData.MapDataItemTypeValue = cMapData.enMapDataItemTypeValue.ListValue;
                lcMapDataItem = new cMapDataItem() { Group = 115, FunctionInsideGroup = 3, Complexity = 16, Monitored_Item = 27, Parameter = 45, Hierarchy = 33 };
                lcMapData.MapDataItem.Add(lcMapDataItem);
                lcMapDataItem = new cMapDataItem() { Group = 115, FunctionInsideGroup = 3, Complexity = 32, Monitored_Item = 111, Parameter = 889, Hierarchy = 33 };
                lcMapData.MapDataItem.Add(lcMapDataItem);
                lcMapItem.MapData.Add(lcMapData);
                myMapItem.Item.Add(lcMapItem);

                //Ig
                //Specific per hw
                lcMapItem = new cMapItem();
                // Ig here is a different item type from CurrentValueIg above and reads under Group
                // 115, not Group 113. It shares Hierarchy 36 with Tg; its entries are 30 with 48
                // and 114 with 892.
                lcMapItem.ItemType = cMapItem.enItemType.Ig;
                //Adding MapData for NOMINAL VALUE
                lcMapData = new cMapData();
                lcMapData.MapDataItemType = cMapData.enMapDataItemType.Value;
                lcMapData.MapDataItemTypeValue = cMapData.enMapDataItemTypeValue.ListValue;
                lcMapDataItem = new cMapDataItem() { Group = 115, FunctionInsideGroup = 3, Complexity = 16, Monitored_Item = 30, Parameter = 48, Hierarchy = 36 };
                lcMapData.MapDataItem.Add(lcMapDataItem);
                lcMapDataItem = new cMapDataItem() { Group = 115, FunctionInsideGroup = 3, Complexity = 32, Monitored_Item = 114, Parameter = 892, Hierarchy = 36 };
                lcMapData.MapDataItem.Add(lcMapDataItem);
                lcMapItem.MapData.Add(lcMapData);
                myMapItem.Item.Add(lcMapItem);

                //Tr
                //Specific per hw
                lcMapItem = new cMapItem();
                // Tr shares Hierarchy 32 with Ir. Its entries are Monitored_Item 33 with Parameter
                // 51, and Monitored_Item 117 with Parameter 895.
                lcMapItem.ItemType = cMapItem.enItemType.Tr;
                //Adding MapData for NOMINAL VALUE
                lcMapData = new cMapData();
                lcMapData.MapDataItemType = cMapData.enMapDataItemType.Value;
                lcMapData.MapDataItemTypeValue = cMapData.enMapDataItemTypeValue.ListValue;
                lcMapDataItem = new cMapDataItem() { Group = 115, FunctionInsideGroup = 3, Complexity = 16, Monitored_Item = 33, Parameter = 51, Hierarchy = 32 };
                lcMapData.MapDataItem.Add(lcMapDataItem);
                lcMapDataItem = new cMapDataItem() { Group = 115, FunctionInsideGroup = 3, Complexity = 32, Monitored_Item = 117, Parameter = 895, Hierarchy = 32 };
                lcMapData.MapDataItem.Add(lcMapDataItem);
                lcMapItem.MapData.Add(lcMapData);
                myMapItem.Item.Add(lcMapItem);

                //Tm
                //Specific per hw
                lcMapItem = new cMapItem();
                // Tm shares Hierarchy 33 with Im. Its entries are Monitored_Item 34 with Parameter
                // 52, and Monitored_Item 118 with Parameter 896.
                lcMapItem.ItemType = cMapItem.enItemType.Tm;
                //Adding MapData for NOMINAL VALUE
                lcMapData = new cMapData();
                lcMapData.MapDataItemType = cMapData.enMapDataItemType.Value;
                lcMapData.MapDataItemTypeValue = cMapData.enMapDataItemTypeValue.ListValue;
                lcMapDataItem = new cMapDataItem() { Group = 115, FunctionInsideGroup = 3, Complexity = 16, Monitored_Item = 34, Parameter = 52, Hierarchy = 33 };
                lcMapData.MapDataItem.Add(lcMapDataItem);
                lcMapDataItem = new cMapDataItem() { Group = 115, FunctionInsideGroup = 3, Complexity = 32, Monitored_Item = 118, Parameter = 896, Hierarchy = 33 };
                lcMapData.MapDataItem.Add(lcMapDataItem);
                lcMapItem.MapData.Add(lcMapData);
                myMapItem.Item.Add(lcMapItem);

                //Tg
                //Specific per hw
                lcMapItem = new cMapItem();
                // Tg shares Hierarchy 36 with Ig. Its entries are Monitored_Item 37 with Parameter
                // 55, and Monitored_Item 121 with Parameter 899.
                lcMapItem.ItemType = cMapItem.enItemType.Tg;
                //Adding MapData for NOMINAL VALUE
                lcMapData = new cMapData();
                lcMapData.MapDataItemType = cMapData.enMapDataItemType.Value;
                lcMapData.MapDataItemTypeValue = cMapData.enMapDataItemTypeValue.ListValue;
                lcMapDataItem = new cMapDataItem() { Group = 115, FunctionInsideGroup = 3, Complexity = 16, Monitored_Item = 37, Parameter = 55, Hierarchy = 36 };
                lcMapData.MapDataItem.Add(lcMapDataItem);
                lcMapDataItem = new cMapDataItem() { Group = 115, FunctionInsideGroup = 3, Complexity = 32, Monitored_Item = 121, Parameter = 899, Hierarchy = 36 };
                lcMapData.MapDataItem.Add(lcMapDataItem);
                lcMapItem.MapData.Add(lcMapData);
                myMapItem.Item.Add(lcMapItem);

                //Temperature
                lcMapItem = new cMapItem();
                // Temperature has a single entry with its own Group 129, FunctionInsideGroup 0 and
                // Hierarchy 50. Unlike the Group 115 items, it has no Complexity 32 entry.
                lcMapItem.ItemType = cMapItem.enItemType.Temperature;
                //Adding MapData for NOMINAL VALUE
                lcMapData = new cMapData();
                lcMapData.MapDataItemType = cMapData.enMapDataItemType.Value;
                lcMapData.MapDataItemTypeValue = cMapData.enMapDataItemTypeValue.ListValue;
                lcMapDataItem = new cMapDataItem() { Group = 129, FunctionInsideGroup = 0, Complexity = 16, Monitored_Item = 1, Parameter = 1, Hierarchy = 50 };
                lcMapData.MapDataItem.Add(lcMapDataItem);
                lcMapItem.MapData.Add(lcMapData);
                myMapItem.Item.Add(lcMapItem);

                //Stato Open
                //Standard for all Hw
                lcMapItem = new cMapItem();
                // The three status items share Group 81, FunctionInsideGroup 2, Complexity 16 and
                // Hierarchy 1. Each sets Monitored_Item and Parameter to the same number: 1 for
                // StatusOpen, 2 for StatusClose and 3 for StatusTripped.
                lcMapItem.ItemType = cMapItem.enItemType.StatusOpen;
                //Adding MapData for VALUE
                lcMapData = new cMapData();
                lcMapData.MapDataItemType = cMapData.enMapDataItemType.Value;
                lcMapData.MapDataItemTypeValue = cMapData.enMapDataItemTypeValue.ListValue;
                lcMapDataItem = new cMapDataItem() { Group = 81, FunctionInsideGroup = 2, Complexity = 16, Monitored_Item = 1, Parameter = 1, Hierarchy = 1 };
                lcMapData.MapDataItem.Add(lcMapDataItem);
                lcMapItem.MapData.Add(lcMapData);
                myMapItem.Item.Add(lcMapItem);

                //Stato Close
                //Standard for all Hw
                lcMapItem = new cMapItem();
                // Same single-entry layout as StatusOpen, with Monitored_Item and Parameter both
                // set to 2.
                lcMapItem.ItemType = cMapItem.enItemType.StatusClose;
                //Adding MapData
                lcMapData = new cMapData();
                lcMapData.MapDataItemType = cMapData.enMapDataItemType.Value;
                lcMapData.MapDataItemTypeValue = cMapData.enMapDataItemTypeValue.ListValue;
                lcMapDataItem = new cMapDataItem() { Group = 81, FunctionInsideGroup = 2, Complexity = 16, Monitored_Item = 2, Parameter = 2, Hierarchy = 1 };
                lcMapData.MapDataItem.Add(lcMapDataItem);
                lcMapItem.MapData.Add(lcMapData);
                myMapItem.Item.Add(lcMapItem);

                //Stato Tripped
                //Standard for all Hw
                lcMapItem = new cMapItem();
                // Same single-entry layout as StatusOpen, with Monitored_Item and Parameter both
                // set to 3.
                lcMapItem.ItemType = cMapItem.enItemType.StatusTripped;
                //Adding MapData
                lcMapData = new cMapData();
                lcMapData.MapDataItemType = cMapData.enMapDataItemType.Value;
                lcMapData.MapDataItemTypeValue = cMapData.enMapDataItemTypeValue.ListValue;
                lcMapDataItem = new cMapDataItem() { Group = 81, FunctionInsideGroup = 2, Complexity = 16, Monitored_Item = 3, Parameter = 3, Hierarchy = 1 };
                lcMapData.MapDataItem.Add(lcMapDataItem);
                lcMapItem.MapData.Add(lcMapData);
                myMapItem.Item.Add(lcMapItem);

                //PreAlarm
                //Specific per hw
                lcMapItem = new cMapItem();
                // PreAlarmIr and AlarmIr use Group 73 with three entries each, all at Hierarchy 2.
                // The first entry is FunctionInsideGroup 5 at Complexity 16, followed by
                // FunctionInsideGroup 3 at Complexity 16 and then at Complexity 32. PreAlarmIr
                // sets Monitored_Item and Parameter to 1 in all three entries.
                lcMapItem.ItemType = cMapItem.enItemType.PreAlarmIr;
                //Adding MapData for values
                lcMapData = new cMapData();
                lcMapData.MapDataItemType = cMapData.enMapDataItemType.Value;
                lcMapData.MapDataItemTypeValue = cMapData.enMapDataItemTypeValue.ListValue;
                lcMapDataItem = new cMapDataItem() { Group = 73, FunctionInsideGroup = 5, Complexity = 16, Monitored_Item = 1, Parameter = 1, Hierarchy = 2 };
                lcMapData.MapDataItem.Add(lcMapDataItem);
                lcMapDataItem = new cMapDataItem() { Group = 73, FunctionInsideGroup = 3, Complexity = 16, Monitored_Item = 1, Parameter = 1, Hierarchy = 2 };
                lcMapData.MapDataItem.Add(lcMapDataItem);
                lcMapDataItem = new cMapDataItem() { Group = 73, FunctionInsideGroup = 3, Complexity = 32, Monitored_Item = 1, Parameter = 1, Hierarchy = 2 };
                lcMapData.MapDataItem.Add(lcMapDataItem);
                lcMapItem.MapData.Add(lcMapData);
                myMapItem.Item.Add(lcMapItem);

                //Alarm
                //Specific per hw
                lcMapItem = new cMapItem();
                // Same three-entry Group 73 layout as PreAlarmIr, with Monitored_Item and
                // Parameter both set to 2. This is the last item added, so it ends the Item list.
                lcMapItem.ItemType = cMapItem.enItemType.AlarmIr;
                //Adding MapData for values
                lcMapData = new cMapData();
                lcMapData.MapDataItemType = cMapData.enMapDataItemType.Value;
                lcMapData.MapDataItemTypeValue = cMapData.enMapDataItemTypeValue.ListValue;
                lcMapDataItem = new cMapDataItem() { Group = 73, FunctionInsideGroup = 5, Complexity = 16, Monitored_Item = 2, Parameter = 2, Hierarchy = 2 };
                lcMapData.MapDataItem.Add(lcMapDataItem);
                lcMapDataItem = new cMapDataItem() { Group = 73, FunctionInsideGroup = 3, Complexity = 16, Monitored_Item = 2, Parameter = 2, Hierarchy = 2 };
                lcMapData.MapDataItem.Add(lcMapDataItem);
                lcMapDataItem = new cMapDataItem() { Group = 73, FunctionInsideGroup = 3, Complexity = 32, Monitored_Item = 2, Parameter = 2, Hierarchy = 2 };
                lcMapData.MapDataItem.Add(lcMapDataItem);
                lcMapItem.MapData.Add(lcMapData);
                myMapItem.Item.Add(lcMapItem);
                #endregion

                // The text is a literal that lists the ItemType, MapDataItemType and
                // MapDataItemTypeValue tags and the names each one takes, joined from constant
                // strings with CR LF breaks. Its 21 enItemType names follow the same order in
                // which the items are added above. Because it is not generated from the enums,
                // adding or renaming an enum member requires editing this text by hand.
                commentMapItem = " \r\n" +
                "                            ENUM TYPE FOR TAG\r\n" +
                "                            -----------------------------------------------------------\r\n" +
                "                            TAG ItemType USE enItemType\r\n" +
                "                            TAG MapDataItemType USE enMapDataItemType\r\n" +
                "                            TAG MapDataItemTypeValue USE enMapDataItemTypeValue\r\n" +
                "                            -----------------------------------------------------------\r\n" +
                "\r\n" +
                "\r\n" +
                "                            public enum enItemType\r\n" +
                "                            {\r\n" +
                "                                CurrentValueINeutral,\r\n" +
                "                                CurrentValueI1,\r\n" +
                "                                CurrentValueI2,\r\n" +
                "                                CurrentValueI3,\r\n" +
                "                                CurrentValueIg,\r\n" +
                "                                NumberPoles,\r\n" +
                "                                NeutralPosition,\r\n" +
                "                                ElectricalBreak,\r\n" +
                "                                In,\r\n" +
                "                                Ir,\r\n" +
                "                                Im,\r\n" +
                "                                Ig,\r\n" +
                "                                Tr,\r\n" +
                "                                Tm,\r\n" +
                "                                Tg,\r\n" +
                "                                Temperature,\r\n" +
                "                                StatusOpen,\r\n" +
                "                                StatusClose,\r\n" +
                "                                StatusTripped,\r\n" +
                "                                PreAlarmIr,\r\n" +
                "                                AlarmIr\r\n" +
                "                            }\r\n" +
                "                            public enum enMapDataItemType\r\n" +
                "                            {\r\n" +
                "                                MinValue,\r\n" +
                "                                MaxValue,\r\n" +
                "                                Value,\r\n" +
                "                            }\r\n" +
                "                            public enum enMapDataItemTypeValue\r\n" +
                "                            {\r\n" +
                "                                ListValue,\r\n" +
                "                                FixedValue,\r\n" +
                "                            }\r\n" +
                "                            ";

                // Class2XML receives the filled object, the enum listing and the target path, and
                // its Boolean result is returned as is. A false from Class2XML and a false from
                // the catch below therefore look the same to the caller.
                return Class2XML(myMapItem, commentMapItem, MapItemPath);
                #endregion

            #region Catch
                }
            catch (System.Exception myEx)
            {
                // Failures are logged through the LogWriteEntry overload that also takes the stack
                // trace, at Error level. The method name is read again by reflection, as in the
                // start trace.
                LogWriteEntry(this.GetType().Name,
                    System.Reflection.MethodBase.GetCurrentMethod().Name,
                    myEx.Message,
                    myEx.StackTrace,
                    cCommon.enLogLevel.Error);
                // The exception is not rethrown, so this false is the only sign of failure that a
                // caller receives, and the return value must be checked.
                return false;
            }
            #endregion
        }

            #endregion
        #endregion
    }
}
