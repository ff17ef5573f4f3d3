/*
 * Writes a device report to an .xlsx workbook with one worksheet, using the OfficeOpenXml package.
 * The sheet starts with a header block for the device and its subdevices and an optional logo
 * picture. Below that is a three-column table of description, value and unit, grouped under
 * hierarchy headings. The data goes through three passes: the first picks which hierarchies of
 * DeviceData qualify, the second copies their Order from lcAn_Hierarchies and flattens them up to
 * three levels deep, and the third writes headings, item sub-headers and parameter rows.
 * Controller state read along the way is lcCurrentBrandType, lcAppPaths, lcAn_Hierarchies and
 * lcDataItemView, and the helpers used are CreateHeader, Pixel2MTU, GetStringbyIDS, GetString and
 * LogWriteEntry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

using Calravia.ModBusLibrary;


namespace PCS
{
    public partial class cAppController
    {
        #region PRIVATE

        /// <summary>
        /// Builds the report at FileExport, replacing any file already there. Returns true once the
        /// package is saved. Returns false when any step throws; the exception is logged and not
        /// rethrown. DeviceData is only read, except that the ordering pass overwrites the Order of
        /// its hierarchy objects.
        /// </summary>
        private bool ExportToExcel(ref cDeviceData DeviceData, string FileExport)
        {
            try
            {
                // fileName keeps the report path because FileExport is reused further down to hold
                // the logo image path.
                string fileName = FileExport;
                System.IO.FileInfo excelFileInfo = new System.IO.FileInfo(fileName);
                // Deleting first makes the package start from an empty workbook instead of loading
                // the old file. FileInfo caches file state when it is created, so a fresh one is
                // built after the delete.
                if (System.IO.File.Exists(fileName)) { System.IO.File.Delete(fileName); excelFileInfo = new System.IO.FileInfo(fileName); };

                using OfficeOpenXml.ExcelPackage excelPackage = new OfficeOpenXml.ExcelPackage(excelFileInfo);
                // The package from the using declaration above is disposed when the method exits,
                // including the path through the catch block.
                OfficeOpenXml.ExcelWorksheet workSheet = excelPackage.Workbook.Worksheets.Add("REPORT");
                // Column 1 holds descriptions, column 2 values and column 3 units. Column 2 is
                // centred by default, but most header cells below override this with left
                // alignment.
                workSheet.Column(1).Width = 60;
                workSheet.Column(2).Width = 40;
                workSheet.Column(3).Width = 10;
                workSheet.Column(2).Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;

                // lastColumn is the last report column (description, value, unit). Fills and headers
                // span columns 1 to lastColumn.
                int lastColumn = 3;
                // Both indexes are 1-based, as the worksheet cell indexer expects. The header
                // block writes a row and then advances, while the subdevice and table parts
                // advance before writing.
                int rowIndex = 1, ColIdx = 1;

                // Row 1 holds the device description, resolved from its string id.
                workSheet.Cells[rowIndex, ColIdx].Value = cCommon.AppController.GetStringbyIDS(DeviceData.Description_IDS);
                workSheet.Cells[rowIndex, ColIdx].Style.Font.Bold = true;
                workSheet.Cells[rowIndex, ColIdx].Style.Font.Size = 14;
                rowIndex++;
                ColIdx = 1;
                // Row 2 holds the running assembly version, with the current local date and time
                // in the default format of the current culture beside it.
                workSheet.Cells[rowIndex, ColIdx].Value = $"PCS vers.:{System.Reflection.Assembly.GetExecutingAssembly().GetName().Version}";
                workSheet.Cells[rowIndex, ColIdx].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Left;
                workSheet.Cells[rowIndex, ColIdx].Style.Font.Size = 12;
                workSheet.Cells[rowIndex, ColIdx].Style.Font.Bold = true;
                ColIdx = 2;
                workSheet.Cells[rowIndex, ColIdx].Value = System.DateTime.Now.ToString();
                workSheet.Cells[rowIndex, ColIdx].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Left;
                rowIndex++;
                ColIdx = 1;
                workSheet.Cells[rowIndex, ColIdx].Value = PCS.Properties.Resources.IDS_FRMMAIN_ITEM_CODE;
                workSheet.Cells[rowIndex, ColIdx].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Left;
                workSheet.Cells[rowIndex, ColIdx].Style.Font.Size = 12;
                workSheet.Cells[rowIndex, ColIdx].Style.Font.Bold = true;
                ColIdx = 2;
                // Brand and ItemCode are joined with a hyphen. For example, Brand "A" and ItemCode
                // "100" give "A-100".
                workSheet.Cells[rowIndex, ColIdx].Value = $"{DeviceData.GeneralData.Brand}-{DeviceData.GeneralData.ItemCode}";
                workSheet.Cells[rowIndex, ColIdx].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Left;
                // The serial number row is added only when the serial string is not empty.
                if (DeviceData.SerialNumber != "")
                {
                    rowIndex++;
                    ColIdx = 1;
                    workSheet.Cells[rowIndex, ColIdx].Value = "S/N";
                    workSheet.Cells[rowIndex, ColIdx].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Left;
                    workSheet.Cells[rowIndex, ColIdx].Style.Font.Size = 12;
                    workSheet.Cells[rowIndex, ColIdx].Style.Font.Bold = true;
                    ColIdx = 2;
                    workSheet.Cells[rowIndex, ColIdx].Value = $"{DeviceData.SerialNumber}";
                    workSheet.Cells[rowIndex, ColIdx].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Left;
                }
                // The name, plant and function rows appear when IsHPDevice is set or a serial
                // number is present. The increment at the end of the block leaves one blank row
                // before the subdevice lines.
                if (DeviceData.IsHPDevice || DeviceData.SerialNumber != "")
                {
                    rowIndex++;
                    ColIdx = 1;
                    workSheet.Cells[rowIndex, ColIdx].Value = PCS.Properties.Resources.IDS_FRMMAIN_NAME;
                    workSheet.Cells[rowIndex, ColIdx].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Left;
                    workSheet.Cells[rowIndex, ColIdx].Style.Font.Size = 12;
                    workSheet.Cells[rowIndex, ColIdx].Style.Font.Bold = true;
                    ColIdx = 2;
                    workSheet.Cells[rowIndex, ColIdx].Value = $"{DeviceData.GeneralData.Name}";
                    workSheet.Cells[rowIndex, ColIdx].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Left;
                    rowIndex++;
                    ColIdx = 1;
                    workSheet.Cells[rowIndex, ColIdx].Value = PCS.Properties.Resources.IDS_FRMMAIN_PLANT;
                    workSheet.Cells[rowIndex, ColIdx].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Left;
                    workSheet.Cells[rowIndex, ColIdx].Style.Font.Size = 12;
                    workSheet.Cells[rowIndex, ColIdx].Style.Font.Bold = true;
                    ColIdx = 2;
                    workSheet.Cells[rowIndex, ColIdx].Value = $"{DeviceData.GeneralData.Plant}";
                    workSheet.Cells[rowIndex, ColIdx].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Left;
                    rowIndex++;
                    ColIdx = 1;
                    workSheet.Cells[rowIndex, ColIdx].Value = PCS.Properties.Resources.IDS_FRMMAIN_FUNCTION;
                    workSheet.Cells[rowIndex, ColIdx].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Left;
                    workSheet.Cells[rowIndex, ColIdx].Style.Font.Size = 12;
                    workSheet.Cells[rowIndex, ColIdx].Style.Font.Bold = true;
                    ColIdx = 2;
                    workSheet.Cells[rowIndex, ColIdx].Value = $"{DeviceData.GeneralData.Function}";
                    workSheet.Cells[rowIndex, ColIdx].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Left;
                    rowIndex++;
                }
                // Each subdevice adds one row with its description and version. For example, major
                // 2, minor 1 and revision 0 give "Ver. 2.1.0".
                foreach (cSubDeviceData mysubD in DeviceData.SubDevice)
                {
                    rowIndex++;
                    ColIdx = 1;
                    workSheet.Cells[rowIndex, ColIdx].Value = $"{cCommon.AppController.GetStringbyIDS(mysubD.Description_IDS)}";
                    workSheet.Cells[rowIndex, ColIdx].Style.Font.Size = 12;
                    workSheet.Cells[rowIndex, ColIdx].Style.Font.Bold = true;
                    ColIdx = 2;
                    workSheet.Cells[rowIndex, ColIdx].Value = $"Ver. {mysubD.VersionMajor}.{mysubD.VersionMinor}.{mysubD.VersionRevision}";
                    workSheet.Cells[rowIndex, ColIdx].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Left;
                }
                // The logo file is picked by lcCurrentBrandType from the images folder under the
                // ProgramData path. Any brand type other than BrandLG gets the second file.
                if (lcCurrentBrandType == cCommon.enBrandType.BrandLG)
                {
                    FileExport = System.IO.Path.Combine(lcAppPaths[cCommon.enPathName.ProgramData], $"images");
                    FileExport = System.IO.Path.Combine(FileExport, "calberixlogo.png");
                }
                else
                {
                    FileExport = System.IO.Path.Combine(lcAppPaths[cCommon.enPathName.ProgramData], $"images");
                    FileExport = System.IO.Path.Combine(FileExport, "bticino.png");
                }
                // When the chosen file is missing, no picture is added and the report is still
                // produced.
                if (System.IO.File.Exists(FileExport))
                {
                    System.Drawing.Bitmap logoBitmap = null;
                    OfficeOpenXml.Drawing.ExcelPicture logoPicture = null;
                    int row = 0;
                    int col = 1;
                    logoBitmap = new System.Drawing.Bitmap(FileExport);
                    if (logoBitmap != null)
                    {
                        // The drawing name is built from row and col, which gives "pic" + "0" +
                        // "1" = "pic01".
                        logoPicture = workSheet.Drawings.AddPicture("pic" + row.ToString() + col.ToString(), logoBitmap);
                        logoPicture.From.Column = col;  // column = 1, so picture column start is 1 (from excel file)
                        logoPicture.From.Row = row;     // row = 0, so picture row start is 0 (from excel file)
                        // Offsets of 2 pixels are converted by Pixel2MTU before they are stored in
                        // the anchor.
                        logoPicture.From.ColumnOff = Pixel2MTU(2);
                        logoPicture.From.RowOff = Pixel2MTU(2);
                        logoPicture.SetSize(100);
                        logoPicture.SetPosition(10, 640);
                        // Disposing the Bitmap after AddPicture releases the handle it keeps on
                        // the image file.
                        logoBitmap.Dispose();
                    }
                }

                // Trace with no serial number, IsHPDevice false and two subdevices: rows 1 to 3
                // are the header, rows 4 and 5 are the subdevices, and this increment moves to row
                // 6.
                rowIndex++;

                // Every cell from row 1 down to the current row, across all report columns, gets a
                // solid background fill.
                var fill = workSheet.Cells[1, 1, rowIndex, lastColumn].Style.Fill;
                fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                fill.BackgroundColor.SetColor(System.Drawing.Color.FromArgb(255, 255, 255));

                // The column header row is written one row below the filled block, at row 7 in the
                // trace above, and gets its own fill and a bold font.
                rowIndex++;
                fill = workSheet.Cells[rowIndex, 1, rowIndex, lastColumn].Style.Fill;
                fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                fill.BackgroundColor.SetColor(System.Drawing.Color.FromArgb(255, 217, 102));
                workSheet.Cells[rowIndex, 1, rowIndex, lastColumn].Style.Font.Size = 12;
                workSheet.Cells[rowIndex, 1, rowIndex, lastColumn].Style.Font.Bold = true;

                ColIdx = 1;
                // The three column labels are looked up by key, so their text follows the loaded
                // strings.
                workSheet.Cells[rowIndex, ColIdx].Value = cCommon.AppController.GetString("REPORT_DESCRI");
                ColIdx = 2;
                workSheet.Cells[rowIndex, ColIdx].Value = cCommon.AppController.GetString("REPORT_VALUE");
                ColIdx = 3;
                workSheet.Cells[rowIndex, ColIdx].Value = cCommon.AppController.GetString("REPORT_UNIT");

                // First pass: fullHierarchy collects the hierarchies to report, and each hierarchy
                // goes in at most once because Contains is checked before every Add.
                List<cHierarchy> fullHierarchy = new List<cHierarchy>();
                foreach (cHierarchy myHierarchy in DeviceData.Hierarchies)
                {
                    // The query gathers the readable monitored items of every functionality that
                    // are favourite, visible and not hidden, and that belong to this hierarchy.
                    // The query is deferred, so Count() and foreach each run it again.
                    var idItems = (from f in DeviceData.Functionality.Cast<cFunctionality>().SelectMany(myF => myF.Monitored_Item_Readable.Cast<cMonitored_Item_RW>(), (myF, myM) => new { myF, myM })
                                   where f.myM.IsFavorite && f.myM.Visible
                                  && f.myM.Id_Hierarchy == myHierarchy.Id_Hierarchy
                                  && f.myM.IsHidden == 0
                                   select f.myM);
                    if (idItems.Count() > 0)
                    {
                        // A root with its own items is added only if the parameter check below
                        // passes. A non-root with its own items is not added here; it can enter
                        // only through the else branch, when its parent has no qualifying items.
                        if (!fullHierarchy.Contains(myHierarchy)
                       & myHierarchy.Id_Parent == 0)
                        {
                            // The check passes if any item has a favourite parameter whose
                            // ValueDescription_IDS is not 5099, or if the first item has no
                            // parameters. Trace: item 1 has only a 5099 parameter, giving false;
                            // item 2 has no parameters, so it stays false; item 3 has a favourite
                            // non-5099 parameter, giving true and ending both loops.
                            bool IsCheckAll = true;
                            foreach (cMonitored_Item_RW itemIM in idItems)
                            {
                                foreach (cParameter_RW itemP in itemIM.Parameters)
                                {
                                    if (itemP.ValueDescription_IDS == 5099) IsCheckAll = false;
                                    else
                                        if (!itemP.IsFavorite) IsCheckAll = false;
                                    else { IsCheckAll = true; break; }
                                }
                                if (IsCheckAll) break;
                            }
                            if (IsCheckAll) fullHierarchy.Add(myHierarchy);
                        }
                    }
                    else
                    {
                        // A hierarchy with no qualifying items of its own is reported only through
                        // its direct children.
                        var childHierarchies = from myHr in DeviceData.Hierarchies.Cast<cHierarchy>()
                                        where (myHr.Id_Parent == myHierarchy.Id_Hierarchy)
                                        select myHr;
                        if (childHierarchies.Count() > 0)
                        {
                            bool parentAdded = false;
                            foreach (cHierarchy childHierarchy in childHierarchies)
                            {
                                // Each child not yet listed is put through the same item query and
                                // parameter check as a root.
                                if (!fullHierarchy.Contains(childHierarchy))
                                {
                                    var idItems_M = from f in DeviceData.Functionality.Cast<cFunctionality>().SelectMany(myF => myF.Monitored_Item_Readable.Cast<cMonitored_Item_RW>(), (myF, myM) => new { myF, myM })
                                                    where f.myM.IsFavorite && f.myM.Visible
                                                   && f.myM.Id_Hierarchy == childHierarchy.Id_Hierarchy
                                                   && f.myM.IsHidden == 0
                                                    select f.myM;
                                    if (idItems_M.Count() > 0)
                                    {
                                        bool IsCheckAll = true;
                                        foreach (cMonitored_Item_RW itemIM in idItems_M)
                                        {
                                            foreach (cParameter_RW itemP in itemIM.Parameters)
                                            {
                                                if (itemP.ValueDescription_IDS == 5099) IsCheckAll = false;
                                                else
                                                    if (!itemP.IsFavorite) IsCheckAll = false;
                                                else { IsCheckAll = true; break; }
                                            }
                                            if (IsCheckAll) break;
                                        }
                                        if (IsCheckAll)
                                        {
                                            if (!parentAdded)
                                            {
                                                // parentAdded ensures the parent goes into the list once,
                                                // ahead of its children, so the ordering pass below
                                                // finds it as a root.
                                                if (!fullHierarchy.Contains(myHierarchy)) fullHierarchy.Add(myHierarchy); parentAdded = true;
                                            }
                                            if (!fullHierarchy.Contains(childHierarchy)) fullHierarchy.Add(childHierarchy);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Second pass: orderedHierarchy receives the selected hierarchies flattened in
                // display order.
                List<cHierarchy> orderedHierarchy = new List<cHierarchy>();
                // Order is copied from the matching lcAn_Hierarchies entry, and the last match
                // wins when there are several. Without a match, the hierarchy keeps its existing
                // Order.
                foreach (cHierarchy itemH in fullHierarchy)
                {
                    var rsQUERY_H = from myHr in lcAn_Hierarchies
                                    where (myHr.Id_Hierarchy == itemH.Id_Hierarchy)
                                    select myHr;
                    if (rsQUERY_H.Count() > 0)
                    {
                        foreach (cAN_HIERARCHIES item in rsQUERY_H)
                        {
                            itemH.Order = item.Order;
                        }
                    }
                }
                // Roots are sorted by Order. OrderBy is stable, so roots with equal Order keep
                // their order from fullHierarchy.
                var myH = from myHo in fullHierarchy
                          where myHo.Id_Parent == 0
                          orderby myHo.Order
                          select myHo;
                if (myH.Count() > 0)
                {
                    // Flattens depth first, down to two levels below a root. An entry whose parent
                    // is not in the list, or that sits deeper, is never written. Example: root A
                    // with Order 2, root B with Order 1 and child C of B give the sequence B, C,
                    // A.
                    foreach (cHierarchy itemL0 in myH)
                    {
                        orderedHierarchy.Add(itemL0);
                        var myH1 = from myHo in fullHierarchy
                                   where myHo.Id_Parent == itemL0.Id_Hierarchy
                                   orderby myHo.Order
                                   select myHo;
                        if (myH1.Count() > 0)
                        {
                            foreach (cHierarchy itemL1 in myH1)
                            {
                                orderedHierarchy.Add(itemL1);
                                var myH2 = from myHo in fullHierarchy
                                           where myHo.Id_Parent == itemL1.Id_Hierarchy
                                           orderby myHo.Order
                                           select myHo;
                                if (myH2.Count() > 0)
                                {
                                    foreach (cHierarchy itemL2 in myH2)
                                    {
                                        orderedHierarchy.Add(itemL2);
                                    }
                                }
                            }
                        }
                    }
                }
                // The first view entry marked HardCoded, or null when there is none; the null
                // check further down then skips the extra row.
                cItemView hardCodedItem = lcDataItemView.Where(x => x.Param1 == cItemView.ENParam1.HardCoded).FirstOrDefault();

                // Third pass: the table rows are written for each hierarchy in flattened order.
                foreach (cHierarchy myHierarchy in orderedHierarchy)
                {
                    var idItems = from f in DeviceData.Functionality.Cast<cFunctionality>().SelectMany(myF => myF.Monitored_Item_Readable.Cast<cMonitored_Item_RW>(), (myF, myM) => new { myF, myM })
                                  where f.myM.Id_Hierarchy == myHierarchy.Id_Hierarchy
                                    && f.myM.Visible && f.myM.IsFavorite
                                    && f.myM.IsHidden == 0
                                  select f.myM;
                    // A hierarchy with no qualifying items, such as a parent taken in for its
                    // children, gets only a heading row. That heading uses the Descri text as it
                    // stands rather than a string id lookup. Roots and non-roots get different
                    // fills.
                    if (idItems.Count() == 0)
                    {
                        rowIndex++;
                        ColIdx = 1;
                        workSheet.Cells[rowIndex, ColIdx].Value = myHierarchy.Descri;
                        if (myHierarchy.Id_Parent == 0) CreateHeader(workSheet, rowIndex, rowIndex, ColIdx, lastColumn, System.Drawing.Color.FromArgb(244, 176, 132));
                        else CreateHeader(workSheet, rowIndex, rowIndex, ColIdx, lastColumn, System.Drawing.Color.FromArgb(217, 217, 217));
                    }
                    else
                    {
                        // paramRowCount counts parameter rows written for this heading across all its items.
                        // lastDescriptionIds holds the previous item's Description_IDS so that consecutive items
                        // with the same description share one group header. IsHeadingWritten records that the
                        // heading row has been written.
                        int paramRowCount = 0;
                        string descri = "";
                        bool IsHeadingWritten = false;
                        int lastDescriptionIds = 0;
                        foreach (cMonitored_Item_RW itemD in idItems)
                        {
                            // Same rule as the first-pass check, but it restarts at true for each
                            // item. An item with no parameters therefore counts as visible, and an
                            // item with parameters is visible only if one of them is favourite and
                            // not 5099.
                            bool IsVisible = true;
                            foreach (cParameter_RW itemP in itemD.Parameters)
                            {
                                if (itemP.ValueDescription_IDS == 5099) IsVisible = false;
                                else
                                    if (!itemP.IsFavorite) IsVisible = false;
                                else { IsVisible = true; break; }
                            }
                            if (IsVisible)
                            {
                                // The heading is written when the first visible item appears. A
                                // hierarchy whose items all fail the visibility check gets no
                                // heading row at all.
                                if (!IsHeadingWritten)
                                {
                                    rowIndex++;
                                    ColIdx = 1;
                                    workSheet.Cells[rowIndex, ColIdx].Value = cCommon.AppController.GetStringbyIDS(myHierarchy.Descri_IDS);
                                    if (myHierarchy.Id_Parent == 0)
                                    { CreateHeader(workSheet, rowIndex, rowIndex, ColIdx, lastColumn, System.Drawing.Color.FromArgb(244, 176, 132)); }
                                    else
                                    {
                                        CreateHeader(workSheet, rowIndex, rowIndex, ColIdx, lastColumn, System.Drawing.Color.FromArgb(217, 217, 217));
                                        // descri holds the heading text only for non-root
                                        // headings; for a root it stays an empty string.
                                        descri = workSheet.Cells[rowIndex, ColIdx].Value.ToString();
                                    }
                                    IsHeadingWritten = true;
                                }
                                // A sub-header row is written when Description_IDS differs from
                                // that of the previous visible item. Because the start value is 0,
                                // the first item gets one unless its id is 0.
                                if (lastDescriptionIds != itemD.Description_IDS)
                                {
                                    // The sub-header is skipped when the item's description text
                                    // equals the heading text, so a child heading is not repeated
                                    // on the next row.
                                    if (descri == cCommon.AppController.GetStringbyIDS(itemD.Description_IDS)) { }
                                    else
                                    {
                                        rowIndex++;
                                        ColIdx = 1;
                                        workSheet.Cells[rowIndex, ColIdx].Value = cCommon.AppController.GetStringbyIDS(itemD.Description_IDS);
                                        CreateHeader(workSheet, rowIndex, rowIndex, ColIdx, lastColumn, System.Drawing.Color.FromArgb(189, 215, 238));
                                    }
                                }
                                // This value is updated only for visible items, so an item skipped
                                // in between does not split a group.
                                lastDescriptionIds = itemD.Description_IDS;
                                foreach (cParameter_RW item in itemD.Parameters)
                                {
                                    // Parameter rows are filtered on 5099, Visible and IsHidden,
                                    // not on IsFavorite. A visible item can therefore write
                                    // parameters that are not favourite.
                                    if (item.ValueDescription_IDS != 5099 && item.Visible && item.IsHidden == 0)
                                    {
                                        rowIndex++;
                                        ColIdx = 1;
                                        workSheet.Cells[rowIndex, ColIdx].Value = cCommon.AppController.GetStringbyIDS(item.Description_IDS);
                                        ColIdx = 2;
                                        // An empty ValueDescription means the raw Value goes into
                                        // the cell; otherwise the cell gets the string looked up
                                        // by ValueDescription_IDS.
                                        if (item.ValueDescription.ToString() == "") workSheet.Cells[rowIndex, ColIdx].Value = item.Value;
                                        else
                                            workSheet.Cells[rowIndex, ColIdx].Value = cCommon.AppController.GetStringbyIDS(item.ValueDescription_IDS);
                                        ColIdx = 3;
                                        // A unit string is looked up only when Unit is not empty;
                                        // otherwise the unit cell is set to an empty string.
                                        if (item.Unit != "")
                                            workSheet.Cells[rowIndex, ColIdx].Value = cCommon.AppController.GetStringbyIDS(item.Unit_IDS);
                                        else
                                            workSheet.Cells[rowIndex, ColIdx].Value = "";
                                        paramRowCount++;
                                    }
                                }
                                if (hardCodedItem != null)
                                {
                                    // The HardCoded row is appended only in its hierarchy, after
                                    // an item with Description_IDS 5081, and only when the rows
                                    // written so far equal the number of items. For example, 3
                                    // items writing one row each gives paramRowCount 3, which matches Count()
                                    // 3.
                                    if (myHierarchy.Id_Hierarchy == hardCodedItem.Id_Hierarchy && itemD.Description_IDS == 5081)
                                        if (idItems.Count() == paramRowCount)
                                        {
                                            // The HardCoded row takes its text and value from the
                                            // view entry and leaves the unit cell empty.
                                            rowIndex++;
                                            ColIdx = 1;
                                            workSheet.Cells[rowIndex, ColIdx].Value = hardCodedItem.Text;
                                            ColIdx = 2;
                                            workSheet.Cells[rowIndex, ColIdx].Value = hardCodedItem.Value;
                                            ColIdx = 3;
                                            workSheet.Cells[rowIndex, ColIdx].Value = "";
                                        }
                                }
                            }
                        }
                    }
                }
                // The workbook properties are set before Save so that they are stored in the
                // written file.
                excelPackage.Workbook.Properties.Title = "Report";
                excelPackage.Workbook.Properties.Author = $"PCS {System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString()}";
                excelPackage.Workbook.Properties.Comments = "";
                excelPackage.Workbook.Properties.Company = "CalberixGroup";
                // Save writes to the path captured in excelFileInfo, which is fileName, not the
                // current value of FileExport.
                excelPackage.Save();
                return true;
            }
            catch (Exception ex)
            {
                // The log entry names this class and method. The old report was deleted at the
                // start, so a failure after that point does not bring it back.
                LogWriteEntry(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                return false;
            }
        }
        #endregion
    }
}
