/*
 * Builds a one-sheet Excel test report for a device with EPPlus, and also holds two controller
 * helpers: one builds the per-user map of enabled functions, the other decides through dialogs
 * whether a write to the device may go ahead. The report method writes a header block first:
 * device description, program version, item code, optional identity rows, subdevice firmware
 * versions and a logo picked by brand type. It then writes fixed sections for settings, trip time,
 * result and date, advancing one row counter so each block lands below the previous one.
 * CreateHeader and Pixel2MTU are styling helpers for that method. The permission helper reads
 * lcFunctionbyUser and lcDeviceData, while the write-access helper reads and updates password
 * state in cCommon.AppConfigData and temporarily swaps lcCurrentForm around a modal dialog. The
 * three public-facing methods catch exceptions, log them through LogWriteEntry and then return
 * false.
 */
using System;
using System.IO;
using System.Reflection;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net.NetworkInformation;
using System.Security.Principal;
using System.Windows.Forms;   

namespace PCS
{
    public partial class cAppController
    {

        /// <summary>
        /// Writes the report to FileExport and returns true once the package is saved, or false
        /// after logging any exception. TestName fills the test type row, MessageReport fills the
        /// free-text outcome row, and TestFail chooses between the fail and OK resource strings.
        /// DeviceData supplies the header fields and the subdevice list and is only read here. The
        /// trip time comes from the DurationTest member rather than a parameter, so that member
        /// must be set before this call.
        /// </summary>
        private bool ExportToExcelTest(ref Calravia.ModBusLibrary.cDeviceData DeviceData, string FileExport, string TestName, string EsitoTest, string MessageReport, bool TestFail)
        {
            try
            {

                int StartRow = 1;
                System.IO.FileInfo fexcel = new System.IO.FileInfo(FileExport);
                // An existing file is deleted first because EPPlus opens an existing file's
                // workbook into the package, and adding a second worksheet named "REPORT" would
                // then throw for a duplicate name; after deletion the package starts with an empty
                // workbook.
                bool fileexist = System.IO.File.Exists(FileExport);
                if (fileexist == true)
                {
                    System.IO.File.Delete(FileExport);
                    // A new FileInfo is taken after the delete because FileInfo caches the file
                    // state it read earlier.
                    fexcel = new System.IO.FileInfo(FileExport);
                }

                // The using declaration disposes the package when the try block ends, both after
                // Save and when an exception jumps to the catch.
                using var package = new OfficeOpenXml.ExcelPackage(fexcel);
                var worksheet = package.Workbook.Worksheets.Add("REPORT");
                // Widths are in Excel character units: column 1 holds labels, column 2 values and
                // column 3 units, matching MaxColumn = 3, which the fills below use as the right
                // edge.
                worksheet.Column(1).Width = 60;
                worksheet.Column(2).Width = 40;
                worksheet.Column(3).Width = 10;
                worksheet.Column(2).Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;

                int MaxColumn = 3;
                // row is the only cursor for the sheet; each block increments it before writing,
                // so the order of the blocks in code is the order of rows in the report, and
                // moving a block moves its rows.
                int row = 1;
                int index = 1;
                //Name - Ver and MaterialCode fixed
                #region HeaderPart


                worksheet.Cells[row, index].Value = cCommon.AppController.GetStringbyIDS(DeviceData.Description_IDS);
                // Row 1 holds the localized device description, taken through GetStringbyIDS, as
                // the report title.
                worksheet.Cells[row, index].Style.Font.Bold = true;
                worksheet.Cells[row, index].Style.Font.Size = 14;

                row++;
                index = 1;
                // The version shown is the four-part version of the running assembly, formatted
                // after the "PCS vers.:" prefix.
                worksheet.Cells[row, index].Value = string.Format("PCS vers.:{0}", System.Reflection.Assembly.GetExecutingAssembly().GetName().Version);
                worksheet.Cells[row, index].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
                worksheet.Cells[row, index].Style.Font.Size = 12;
                worksheet.Cells[row, index].Style.Font.Bold = true;

                row++;
                index = 1;
                worksheet.Cells[row, index].Value = PCS.Properties.Resources.IDS_FRMMAIN_ITEM_CODE;
                worksheet.Cells[row, index].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
                worksheet.Cells[row, index].Style.Font.Size = 12;
                worksheet.Cells[row, index].Style.Font.Bold = true;
                index = 2;
                // Brand and item code are joined with a hyphen, so Brand "X" with ItemCode "123"
                // gives "X-123".
                worksheet.Cells[row, index].Value = string.Format("{0}-{1}", DeviceData.GeneralData.Brand, DeviceData.GeneralData.ItemCode);
                worksheet.Cells[row, index].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;

                // The S/N row is written only when SerialNumber differs from the empty string.
                if (DeviceData.SerialNumber != "")
                {
                    row++;
                    index = 1;
                    worksheet.Cells[row, index].Value = "S/N";
                    worksheet.Cells[row, index].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
                    worksheet.Cells[row, index].Style.Font.Size = 12;
                    worksheet.Cells[row, index].Style.Font.Bold = true;
                    index = 2;
                    worksheet.Cells[row, index].Value = DeviceData.SerialNumber;
                    worksheet.Cells[row, index].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
                }
                // Name, plant and function rows appear for HP devices or whenever a serial is
                // present. Traced with a serial: item code on row 3, S/N on 4, name 5, plant 6,
                // function 7, then the final increment leaves row 8 blank, so subdevices start at
                // row 9. With no serial and a non-HP device, subdevices start at row 4.
                if (DeviceData.IsHPDevice || DeviceData.SerialNumber != "")
                {
                    row++;
                    index = 1;
                    worksheet.Cells[row, index].Value = PCS.Properties.Resources.IDS_FRMMAIN_NAME;
                    worksheet.Cells[row, index].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
                    worksheet.Cells[row, index].Style.Font.Size = 12;
                    worksheet.Cells[row, index].Style.Font.Bold = true;
                    index = 2;
                    worksheet.Cells[row, index].Value = DeviceData.GeneralData.Name;
                    worksheet.Cells[row, index].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;

                    row++;
                    index = 1;
                    worksheet.Cells[row, index].Value = PCS.Properties.Resources.IDS_FRMMAIN_PLANT;
                    worksheet.Cells[row, index].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
                    worksheet.Cells[row, index].Style.Font.Size = 12;
                    worksheet.Cells[row, index].Style.Font.Bold = true;
                    index = 2;
                    worksheet.Cells[row, index].Value = DeviceData.GeneralData.Plant;
                    worksheet.Cells[row, index].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;

                    row++;
                    index = 1;
                    worksheet.Cells[row, index].Value = PCS.Properties.Resources.IDS_FRMMAIN_FUNCTION;
                    worksheet.Cells[row, index].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
                    worksheet.Cells[row, index].Style.Font.Size = 12;
                    worksheet.Cells[row, index].Style.Font.Bold = true;
                    index = 2;
                    worksheet.Cells[row, index].Value = DeviceData.GeneralData.Function;
                    worksheet.Cells[row, index].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;
                    row++;

                }
                // Each subdevice adds one row holding its bold description and its version; major
                // 2, minor 0, revision 15 gives "Ver. 2.0.15". An empty list adds no rows.
                foreach ( Calravia.ModBusLibrary.cSubDeviceData subDevice in DeviceData.SubDevice)
                {
                    row++;
                    index = 1;
                    worksheet.Cells[row, index].Value = cCommon.AppController.GetStringbyIDS(subDevice.Description_IDS);
                    worksheet.Cells[row, index].Style.Font.Size = 12;
                    worksheet.Cells[row, index].Style.Font.Bold = true;
                    index = 2;
                    worksheet.Cells[row, index].Value = string.Format("Ver. {0}.{1}.{2}", subDevice.VersionMajor, subDevice.VersionMinor, subDevice.VersionRevision);
                    worksheet.Cells[row, index].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;

                }
                  
                //prevent no logo or malvagia
                string Filelogo = System.IO.Path.Combine(lcAppPaths[cCommon.enPathName.ProgramData], "images");
                // The logo file is taken from the images folder under the ProgramData path;
                // BrandLG gets one image and every other brand type gets the other.
                if (lcCurrentBrandType == cCommon.enBrandType.BrandLG)
                {
                    Filelogo = System.IO.Path.Combine(Filelogo, "calberixlogo.png");
                }
                else
                {
                    Filelogo = System.IO.Path.Combine(Filelogo, "bticino.png");
                }
                // A missing logo file just skips the picture, and the report is still produced.
                fileexist = System.IO.File.Exists(Filelogo);
                if (fileexist == true)
                {
                    System.Drawing.Bitmap image = null;
                    OfficeOpenXml.Drawing.ExcelPicture MainLogo = null;
                    image = new System.Drawing.Bitmap(Filelogo);
                    
                  
                    // Row and Column are constants, so the picture name is always "pic01"; only
                    // one picture is added per sheet, so that name does not collide.
                    const Int32 Row = 0;
                    const Int32 Column = 1;

                    if (image != null)
                    {
                        MainLogo = worksheet.Drawings.AddPicture("pic" + Row.ToString() + Column.ToString(), image);
                        // set the position of the company logo
                        MainLogo.From.Column = Column;
                        MainLogo.From.Row = Row;
                        // Pixel2MTU(2) gives 19050, a two-pixel inset from the anchor cell's left
                        // and top edges.
                        MainLogo.From.ColumnOff = Pixel2MTU(2);    // 2 pixels inside from left
                        MainLogo.From.RowOff = Pixel2MTU(2);       // 2 pixels inside from top

                        // resize the logo
                        MainLogo.SetSize(100);
                        // SetSize(100) keeps the image at 100 percent of its size, and SetPosition
                        // takes pixel top then pixel left, placing the picture 10 pixels down and
                        // 640 pixels from the sheet's left edge.
                        MainLogo.SetPosition(10,640);
                        // The bitmap is released once the picture has been added to the worksheet;
                        // it is not needed afterwards.
                        image.Dispose();
                    }
                }

                // The increment leaves one spare row after the header; the solid white fill then
                // covers every header row, from row 1 to this row, across all three columns, so
                // the header area shows no gridlines.
                row++;
                OfficeOpenXml.Style.ExcelFill xlFillColor = worksheet.Cells[1, 1, row, MaxColumn].Style.Fill;           // this returns ExcelFill object  
                xlFillColor.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;                          // select solid BG  
                xlFillColor.BackgroundColor.SetColor(System.Drawing.Color.FromArgb(255, 255, 255));

                // The next row is the yellow column-title bar, bold at size 12, with labels for
                // description, value and unit looked up by key through GetString.
                row++;
                xlFillColor = worksheet.Cells[row, 1, row, MaxColumn].Style.Fill;           // this returns ExcelFill object  
                xlFillColor.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;                          // select solid BG  
                xlFillColor.BackgroundColor.SetColor(System.Drawing.Color.FromArgb(255, 217, 102));
                worksheet.Cells[row, 1, row, MaxColumn].Style.Font.Size = 12;
                worksheet.Cells[row, 1, row, MaxColumn].Style.Font.Bold = true;

                index = 1;
                worksheet.Cells[row, index].Value = cCommon.AppController.GetString("REPORT_DESCRI");
                index = 2;
                worksheet.Cells[row, index].Value = cCommon.AppController.GetString("REPORT_VALUE");
                index = 3;
                worksheet.Cells[row, index].Value = cCommon.AppController.GetString("REPORT_UNIT");
                #endregion

                #region DeviceInfo

                    // The diagnostic section is a title row only, filled orange across the three
                    // columns by CreateHeader, with no data rows under it.
                    row++;
                index = 1;
                worksheet.Cells[row, index].Value = PCS.Properties.Resources.IDS_RPT_TEST_DIAGNOSTICO;
                CreateHeader(worksheet, row, row, index, MaxColumn, System.Drawing.Color.FromArgb(244, 176, 132));

                #endregion

                #region SettingTest

                row++;
                index = 1;
                worksheet.Cells[row, index].Value = PCS.Properties.Resources.IDS_RPT_TEST_IMPOSTAZIONI;
                // Section titles below share the same light blue fill, so only the diagnostic
                // title stands out in a different colour.
                CreateHeader(worksheet, row, row, index, MaxColumn, System.Drawing.Color.FromArgb(189, 215, 238));
                row++;
                index = 1;
                worksheet.Cells[row, index].Value = PCS.Properties.Resources.IDS_RPT_TEST_TIPO_TEST;
                index = 2;
                worksheet.Cells[row, index].Value = TestName;

                row++;
                index = 1;
                worksheet.Cells[row, index].Value = PCS.Properties.Resources.IDS_RPT_TEST_CORRENTI;
                index = 2;
                // The currents row always shows the not-available resource string, whatever test
                // was run.
                worksheet.Cells[row, index].Value = PCS.Properties.Resources.IDS_RPT_TEST_ND;

                row++;
                index = 1;
                worksheet.Cells[row, index].Value = PCS.Properties.Resources.IDS_RPT_TEST_TEMPO_SGANCIO;
                CreateHeader(worksheet, row, row, index, MaxColumn, System.Drawing.Color.FromArgb(189, 215, 238));
                row++;
                index = 1;
                worksheet.Cells[row, index].Value = PCS.Properties.Resources.IDS_RPT_TEST_TEMPO_SGANCIO1;
                index = 2;
                // Trip time in whole seconds: any duration under one second shows "<1", and longer
                // ones are truncated by the int cast, so 12.7 seconds shows "12". The seconds
                // label goes in the unit column.
                worksheet.Cells[row, index].Value =(DurationTest.TotalSeconds  <1 ? "<1"  :((int)DurationTest.TotalSeconds).ToString());
                index = 3;
                worksheet.Cells[row, index].Value = PCS.Properties.Resources.IDS_RPT_TEST_SEC;

                #endregion SettingTest

                #region EsitoTest
                row++;
                index = 1;
                worksheet.Cells[row, index].Value = PCS.Properties.Resources.IDS_RPT_TEST_ESITO;
                CreateHeader(worksheet, row, row, index, MaxColumn, System.Drawing.Color.FromArgb(189, 215, 238));

                row++;
                index = 1;
                worksheet.Cells[row, index].Value = PCS.Properties.Resources.IDS_RPT_TEST_ESITO;
                index = 2;
                // The result row shows only the fail or OK string chosen by TestFail, and the
                // detail text goes on the next row.
                if (TestFail==true)
                {
                    worksheet.Cells[row, index].Value = PCS.Properties.Resources.IDS_TEST_FAIL;
                }
                else
                {
                    worksheet.Cells[row, index].Value = PCS.Properties.Resources.IDS_PROMPT_OK;
                }



                row++;
                index = 1;
                worksheet.Cells[row, index].Value = PCS.Properties.Resources.IDS_RPT_TEST_ESITO_TEST;
                index = 2;
                // WrapText is set on the whole value column, so a long MessageReport wraps within
                // the 40-wide column instead of spilling across; this also applies to every other
                // value cell in column 2.
                worksheet.Column(index).Style.WrapText = true;
                worksheet.Cells[row, index].Value = MessageReport;

                row++;
                index = 1;
                worksheet.Cells[row, index].Value = PCS.Properties.Resources.IDS_RPT_TEST_DATA_ORA;
                CreateHeader(worksheet, row, row, index, MaxColumn, System.Drawing.Color.FromArgb(189, 215, 238));

                row++;
                index = 1;
                worksheet.Cells[row, index].Value = PCS.Properties.Resources.IDS_RPT_TEST_DATA;
                index = 2;
                // In a .NET custom format string, "/" is replaced by the current culture's date
                // separator, so the printed date follows culture settings. The date and the time
                // are read from two separate DateTime.Now calls.
                worksheet.Cells[row, index].Value = DateTime.Now.Date.ToString("dd/MM/yyyy");

                row++;
                index = 1;
                worksheet.Cells[row, index].Value = PCS.Properties.Resources.IDS_RPT_TEST_ORA;
                index = 2;
                worksheet.Cells[row, index].Value = DateTime.Now.ToString("HH:mm:ss");
                #endregion

                package.Workbook.Properties.Title = "Report";
                package.Workbook.Properties.Author = string.Format("PCS {0}", Assembly.GetExecutingAssembly().GetName().Version.ToString());
                package.Workbook.Properties.Comments = "";
                package.Workbook.Properties.Company = "CalberixGroup";
                package.Save();
                // True is returned only after Save completes; a failure while saving goes to the
                // catch and yields false.
                return true;
            }
            catch (Exception ex)
            {
                // The log entry carries the class name, method name, message and stack trace; the
                // caller only sees false.
                LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                return false;
            }
        }

        /// <summary>
        /// Converts screen pixels to the EMU unit used by Excel drawing offsets: 914400 units per
        /// inch over 96 pixels per inch gives 9525 per pixel, so 2 pixels become 19050.
        /// </summary>
        private int Pixel2MTU(int pixels)
        {
            return pixels * 9525;
        }
        /// <summary>
        /// Styles a section title: the label cell at (Rfrom, Cfrom) becomes bold, size 12, centred
        /// and unmerged, and the block from Rfrom to Rto and Cfrom to Cto gets a solid Color fill.
        /// The callers pass one row with columns 1 to MaxColumn, so the whole row is coloured. Any
        /// exception is discarded, so a styling failure leaves that row plain and the report
        /// carries on.
        /// </summary>
        private void CreateHeader(OfficeOpenXml.ExcelWorksheet worksheet, int Rfrom, int Rto, int Cfrom, int Cto, System.Drawing.Color Color)
        {
            try
            {
                worksheet.Cells[Rfrom, Cfrom, Rfrom, Cfrom].Merge = false;
                worksheet.Cells[Rfrom, Cfrom, Rfrom, Cfrom].Style.Font.Bold = true;
                worksheet.Cells[Rfrom, Cfrom, Rfrom, Cfrom].Style.Font.Size = 12;
                worksheet.Cells[Rfrom, Cfrom, Rfrom, Cfrom].Style.HorizontalAlignment = OfficeOpenXml.Style.ExcelHorizontalAlignment.Center;

                //Set Header fill color  
                OfficeOpenXml.Style.ExcelFill xlFillColor = worksheet.Cells[Rfrom, Cfrom, Rto, Cto].Style.Fill;           // this returns ExcelFill object  
                xlFillColor.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;                          // select solid BG  
                xlFillColor.BackgroundColor.SetColor(Color);
            }
                
            catch (Exception )
            {
         
            }



        }
        /// <summary>
        /// Replaces the caller's dictionary with a new one that holds every enFunctions value set
        /// to false, then enables the functions granted to the logged user. It returns false with
        /// the all-false map when the user has no entry. After a logged exception it also returns
        /// false, and the map may be only partly filled.
        /// </summary>
        private bool LoadDataFunctionbyUser(ref Dictionary<cCommon.enFunctions, bool> FunctionAvailable)
        {
            try
            {
                FunctionAvailable = new Dictionary<cCommon.enFunctions, bool>();
                FunctionAvailable.Clear();
                // Seeding every enum value first means later reads through the indexer find every
                // key, and functions not granted stay false.
                foreach (cCommon.enFunctions Function in (cCommon.enFunctions[])Enum.GetValues(typeof(cCommon.enFunctions)))
                {
                    FunctionAvailable.Add(Function, false);
                }
                // The first entry whose UserName equals UserLogged by exact string comparison is
                // used; any later entries for the same name are ignored.
                FunctionUserAvailable UserEntry = lcFunctionbyUser.FunctionsAvailable.Where(t => t. UserName == cCommon.AppConfigData.UserLogged).FirstOrDefault();
                if (UserEntry == null)
                    return false;
                foreach (PCS.FunctionAvailable GrantedFunction in UserEntry.Functions)
                {
                    // Each grant is mapped from its FunctionType to the matching enFunctions key
                    // and enabled by default, with Upgrade mapping to UpdateFirmware.
                    bool Enabled = true;
                    cCommon.enFunctions ehFunction = cCommon.enFunctions.Monitoring;

                    switch (GrantedFunction.FunctionType)
                    {
                        case PCS.FunctionAvailable.ENFunctionType.Monitoring:
                            ehFunction = cCommon.enFunctions.Monitoring;
                            break;
                        case PCS.FunctionAvailable.ENFunctionType.Report:
                            ehFunction = cCommon.enFunctions.Report;
                            break;
                        case PCS.FunctionAvailable.ENFunctionType.Test:
                            ehFunction = cCommon.enFunctions.Test;
                            break;
                        case PCS.FunctionAvailable.ENFunctionType.Upgrade:
                            ehFunction = cCommon.enFunctions.UpdateFirmware;
                            break;
                        case PCS.FunctionAvailable.ENFunctionType.WriteHPConfig:
                            ehFunction = cCommon.enFunctions.WriteHPConfig;
                            break;
                        case PCS.FunctionAvailable.ENFunctionType.WriteHPConfigWithPIN:
                            ehFunction = cCommon.enFunctions.WriteHPConfigWithPIN;
                            break;
                        case PCS.FunctionAvailable.ENFunctionType.UpdateDateTime:
                            ehFunction = cCommon.enFunctions.UpdateDateTime;
                            // UpdateDateTime stays disabled, even when granted, if the current
                            // device reports ManageDateTime as 0; this reads lcDeviceData, so
                            // device data must be loaded before this method runs.
                            if (lcDeviceData.ManageDateTime == 0)
                            {
                                Enabled = false;
                            }
                            break;
                    }
                    // Assignment through the indexer overwrites, so a function granted twice just
                    // sets the same key again.
                    FunctionAvailable[ehFunction] = Enabled;
                }

                return true;
            }
            catch (Exception er)
            {
                LogWriteEntry(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, er.Message, er.StackTrace, cCommon.enLogLevel.Error);
                return false;
            }
        }
        /// <summary>
        /// Returns true when the write or reset named by WriteType may proceed. The path depends on
        /// the session type in ModBusLib_User; any other session type leaves Continue false. A
        /// ResetDevice request skips the generic write question in every path, while other writes
        /// need at least one Yes. Exceptions are logged and give false.
        /// </summary>
        private bool ACTWriteAccessDevice(EnWriteAccessDevice WriteType)
        {
            bool Continue = false;
            try
            {
                LogWriteEntry(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);
                switch (cCommon.AppConfigData.ModBusLib_User)
                {
                    case Calravia.ModBusLibrary.Library.enWorkinSessionType.Modbus_PIN_level_User:
                        string  StrPin = cCommon.AppConfigData.ModBusLib_Pwd;
                        // When the stored password equals this fixed value, a non-reset write
                        // needs three steps: Yes to the write question, Yes to the follow-up
                        // question, then OK in frmChangePwd. The new password from that form
                        // replaces ModBusLib_Pwd. A reset proceeds at once.
                        if (StrPin == "99999")
                        {
                            DialogResult ResultPin;
                            if (WriteType == EnWriteAccessDevice.ResetDevice)
                            {
                                ResultPin = DialogResult.Yes;
                            }
                            else
                            {
                                ResultPin = MessageBox.Show(cCommon.AppController.GetString("IDS_QUESTION_WRITE"), cCommon.AppController.GetString("ATTENZIONE"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                if (ResultPin == DialogResult.Yes)
                                {
                                    ResultPin = MessageBox.Show(cCommon.AppController.GetString("IDS_DEVICE_HP_W_PIN_DEFAULT"), cCommon.AppController.GetString("ATTENZIONE"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                    if (ResultPin == DialogResult.Yes)
                                    {
                                        // lcCurrentForm is pointed at the password form while it
                                        // runs modally, owned by the previous form, and is
                                        // restored afterwards on both the OK and the cancel
                                        // outcome, so later code sees the previous form again.
                                        Form Lcfrm = lcCurrentForm;
                                        lcCurrentForm = new frmChangePwd();
                                        frmChangePwd LcfrmPwd = (frmChangePwd)lcCurrentForm;

                                        // A MANUALECONFIGURATION value of 0 loads the form in one
                                        // mode, and any other value loads it in the other.
                                        if (cCommon.AppController.MANUALECONFIGURATION == 0)
                                        {
                                            LcfrmPwd.LoadData(cCommon.enLoadDataFunction.ActionDefaultPasswordScatolato);
                                        }
                                        else
                                        {
                                            LcfrmPwd.LoadData(cCommon.enLoadDataFunction.ActionDefaultPasswordAperto);
                                        }
                                        lcCurrentForm.ShowDialog(Lcfrm);
                                        if (LcfrmPwd.DialogResult == DialogResult.OK)
                                        {
                                            cCommon.AppConfigData.ModBusLib_Pwd = LcfrmPwd.NewPwd;
                                            ResultPin = DialogResult.Yes;
                                        }
                                        else
                                        {
                                            ResultPin = DialogResult.No;
                                        }
                                        lcCurrentForm = Lcfrm;
                                    }
                                    else
                                    {
                                        ResultPin = DialogResult.No;
                                    }
                                }
                                else
                                {
                                    ResultPin = DialogResult.No;
                                }
                            }
                            if (ResultPin == DialogResult.Yes)
                            {
                                Continue = true;
                            }
                            else
                            {
                                Continue = false;
                            }
                        }
                        else
                        {
                            // Any other stored password needs only one confirmation for a write,
                            // and none for a reset.
                            if (WriteType == EnWriteAccessDevice.ResetDevice)
                            {
                                Continue = true;
                            }
                            else
                            {
                                DialogResult ResultPin = MessageBox.Show(cCommon.AppController.GetString("IDS_QUESTION_WRITE"), cCommon.AppController.GetString("ATTENZIONE"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                if (ResultPin == DialogResult.Yes)
                                {
                                    Continue = true;
                                }
                                else
                                {
                                    Continue = false;
                                }
                            }
                        }
                        break;
                    case Calravia.ModBusLibrary.Library.enWorkinSessionType.Modbus_PIN_level_CUSTOMER:
                        DialogResult RsPin;
                        // At customer level a reset skips the write question, while other writes
                        // stop here unless the user answers Yes.
                        if (WriteType == EnWriteAccessDevice.ResetDevice)
                        {
                            RsPin = DialogResult.Yes;
                        }
                        else
                        {
                            RsPin = MessageBox.Show(cCommon.AppController.GetString("IDS_QUESTION_WRITE"), cCommon.AppController.GetString("ATTENZIONE"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        }
                        if (RsPin == DialogResult.Yes)
                        {
                            string pin = "";
                            DialogResult result = DialogResult.Cancel;
                            //First time the customer must insert the Pin
                            if (cCommon.AppConfigData.PINWriteAsked == false)
                            {

                                // Until a PIN has been accepted once in this session state, the
                                // customer is asked for it through frmInsPwd; the entered value
                                // and the dialog result are read before the form is disposed.
                                frmInsPwd FM = new frmInsPwd();
                                FM.LoadData(cCommon.enLoadDataFunction.ActionAskPwdCustomerWrite);
                             
                                FM.ShowDialog();
                                pin = FM.NewPwd;
                                result = FM.DialogResult;
                                FM.Dispose();

                            }
                            else
                            {
                                // Once PINWriteAsked is set, the stored ModBusLib_Pwd is used and
                                // no prompt is shown.
                                pin = cCommon.AppConfigData.ModBusLib_Pwd;
                                result = DialogResult.OK;
                            }
                            // Cancelling the PIN prompt returns false at once, bypassing the
                            // shared return at the end.
                            if (result == DialogResult.Cancel)
                            {
                                return false;
                            }
                            // A PIN equal to the fixed value lets a reset through only after an
                            // explicit are-you-sure question, and refuses any other write with an
                            // information message. Any other PIN sets PINWriteAsked, so the next
                            // call reuses the stored password instead of prompting.
                            if (pin == "99999")
                            {
                                if (WriteType == EnWriteAccessDevice.ResetDevice)
                                {

                                    RsPin = MessageBox.Show(cCommon.AppController.GetString("IDS_ARE_YOU_SURE_RESET"), cCommon.AppController.GetString("ATTENZIONE"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                    if (RsPin == DialogResult.No)
                                    {
                                        Continue = false;
                                    }
                                    else
                                    {
                                        Continue = true;
                                    }
                                }
                                else
                                {
                                    RsPin = MessageBox.Show(cCommon.AppController.GetString("IDS_MUST_CHANGE_PIN"), cCommon.AppController.GetString("ATTENZIONE"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    Continue = false;
                                }
                                
                            }
                            else
                            {
                                
                                cCommon.AppConfigData.PINWriteAsked = true;
                                Continue = true;
                            }
                        }
                        break;
                    case Calravia.ModBusLibrary.Library.enWorkinSessionType.Modbus_PIN_level_ManifacturerProduction:
                        // A wait splash is shown over lcfrmMain while the PIN form is prepared.
                        // The form is preloaded with the fixed value, and ACTGetPwd runs before
                        // ShowDialog, so the value read back may differ from the preloaded one.
                        // The splash is closed before the result is checked, so the cancel return
                        // leaves no splash open.
                        DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(this.lcfrmMain, typeof(frmWaitFor), false, true, false);
                        string strPin1 = "99999";
                        DialogResult resultPin = DialogResult.Cancel;
                        frmInsPwd frmPin2 = new frmInsPwd();
                        frmPin2.NewPwd = strPin1;
                        frmPin2.LoadData(cCommon.enLoadDataFunction.ActionAskPwdCustomerWriteFactory);
                        frmPin2.ACTGetPwd();
                        frmPin2.ShowDialog();
                        strPin1 = frmPin2.NewPwd;
                        resultPin = frmPin2.DialogResult;
                        DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm(false);
                        if (resultPin == DialogResult.Cancel)
                        {
                            return false;
                        }
                        // When the returned PIN equals the fixed value, it is stored in
                        // ModBusLib_Pwd and the same confirm-and-change sequence as the user level
                        // follows. The one difference is that a completed change also sets
                        // PINWriteAsked.
                        if (strPin1 == "99999")
                        {
                            cCommon.AppConfigData.ModBusLib_Pwd = strPin1;
                            if (WriteType == EnWriteAccessDevice.ResetDevice)
                            {
                                // RsPin is declared in the customer case; all switch sections
                                // share one scope, and it is assigned here before any read.
                                RsPin = DialogResult.Yes;
                            }
                            else
                            {
                                RsPin = MessageBox.Show(cCommon.AppController.GetString("IDS_QUESTION_WRITE"), cCommon.AppController.GetString("ATTENZIONE"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                if (RsPin == DialogResult.Yes)
                                {
                                    RsPin = MessageBox.Show(cCommon.AppController.GetString("IDS_DEVICE_HP_W_PIN_DEFAULT"), cCommon.AppController.GetString("ATTENZIONE"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                    if (RsPin == DialogResult.Yes)
                                    {
                                        Form Lcfrm = lcCurrentForm;
                                        lcCurrentForm = new frmChangePwd();
                                        frmChangePwd LcfrmPwd = (frmChangePwd)lcCurrentForm;

                                        if (cCommon.AppController.MANUALECONFIGURATION == 0)
                                        {
                                            LcfrmPwd.LoadData(cCommon.enLoadDataFunction.ActionDefaultPasswordScatolato);
                                        }
                                        else
                                        {
                                            LcfrmPwd.LoadData(cCommon.enLoadDataFunction.ActionDefaultPasswordAperto);
                                        }
                                        lcCurrentForm.ShowDialog(Lcfrm);
                                        if (LcfrmPwd.DialogResult == DialogResult.OK)
                                        {
                                            cCommon.AppConfigData.ModBusLib_Pwd = LcfrmPwd.NewPwd;
                                            cCommon.AppConfigData.PINWriteAsked = true;
                                            RsPin = DialogResult.Yes;
                                        }
                                        else
                                        {
                                            RsPin = DialogResult.No;
                                        }
                                        lcCurrentForm = Lcfrm;
                                    }
                                    else
                                    {
                                        RsPin = DialogResult.No;
                                    }
                                }
                                else
                                {
                                    RsPin = DialogResult.No;
                                }
                            }
                            if (RsPin == DialogResult.Yes)
                            {
                                Continue = true;
                            }
                            else
                            {
                                Continue = false;
                            }

                        }
                        else
                        {
                            // Any other returned PIN follows the user-level rule: a reset
                            // proceeds, and any other write needs one Yes.
                            if (WriteType == EnWriteAccessDevice.ResetDevice)
                            {
                                Continue = true;
                            }
                            else
                            {
                                DialogResult result = MessageBox.Show(cCommon.AppController.GetString("IDS_QUESTION_WRITE"), cCommon.AppController.GetString("ATTENZIONE"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                if (result == DialogResult.Yes)
                                {
                                    Continue = true;
                                }
                                else
                                {
                                    Continue = false;
                                }
                            }
                        }
                        break;
                }
            }
            catch (Exception er)
            {
                LogWriteEntry(GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, er.Message, er.StackTrace, cCommon.enLogLevel.Error);
                Continue = false;
            }
            // Every path that does not return early ends here, so Continue carries the decision,
            // and false is kept when no case matched or an exception was logged.
            return Continue;
        }
    }
}
