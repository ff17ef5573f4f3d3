/*
 * Manages the per-device serial-number files kept in the SN folder, plus import and export of
 * those files as a zip archive. For the current device, ACTFindorCreateUnlockFile reads
 * "{ObjectCode}_{SerialNumber}.txt" and checks it, FindorCreateUnlockFile copies its general data
 * into lcDeviceData, and CreateUnlockFile rewrites it from lcDeviceData. Other methods check a
 * user-chosen file by the FileType of its first record (1, 2 or 3) and by serial number, or build
 * a request file of FileType 2 with one record per SN. LoadImpExp lists every .txt file in the SN
 * folder for frmImpExp, and UnZipFIlePCS and DeleteSNFile reload that list into the sender form
 * after changing the folder. All reading and writing goes through CManagerFileSN, and each method
 * logs exceptions and turns them into false, or GenericError for ACTFindorCreateUnlockFile.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using PCS.Properties;
using System.Reflection;
using static PCS.cCommon;
using System.IO;
using System.Windows.Forms;
using Ionic.Zip;
using Calravia.ModBusLibrary;

namespace PCS
{
    public partial class cAppController
    {
        #region Public

        #region Public Function

        /// <summary>
        /// Fills ListValues from every collection entry of every readable parameter whose
        /// SpecialUseParam is MapConfigFlussoEnergia, across all functionalities and monitored
        /// items. Each entry keeps its Value and gets Description_IDS twice: resolved through
        /// GetString as text, and converted to int as a code. Returns true when at least one such
        /// parameter exists, even if its collections are empty, and false when none exists or an
        /// exception is caught.
        /// </summary>
        public bool MapConfigFlussoEnergia(ref List<cItemList> ListValues)
        {
            try
            {
                // The list is replaced before the query runs, so the caller's previous contents
                // are never extended or returned.
                ListValues = new List<cItemList>();
                // The anonymous type carries the functionality and monitored item only so the
                // where clause can run over the flattened triples; only the parameter is selected.
                // The query is lazy and is enumerated again by Count and by the foreach.
                IEnumerable<cParameter_RW> lcPF = from f in lcDeviceData.Functionality.Cast<cFunctionality>()
                                                  from i in f.Monitored_Item_Readable.Cast<cMonitored_Item_RW>()
                                                  from p in i.Parameters.Cast<cParameter_RW>()
                                                  select new { myF = f, myI = i, myP = p } into c
                                                  where c.myP.SpecialUseParam == cParameter_RW.enSpecialUseParam.MapConfigFlussoEnergia
                                                  select c.myP;
                if (lcPF.Count() > 0)
                {
                    foreach (cParameter_RW Par in lcPF)
                    {
                        foreach (cItemList lcItem in Par.Good_Value.CollectionValue)
                        {
                            // Convert.ToInt32 throws a FormatException when Description_IDS is not
                            // numeric; the catch below then returns false with ListValues partly
                            // filled.
                            ListValues.Add(new cItemList(lcItem.Value, AppController.GetString(lcItem.Description_IDS), Convert.ToInt32(lcItem.Description_IDS)));
                        }
                    }
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception err)
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, err.Message, err.StackTrace, enLogLevel.Error);
                return false;
            }
        }
        /// <summary>
        /// Looks up the device's file through ACTFindorCreateUnlockFile. On Success it copies
        /// Function, Name and Plant into GeneralData, and ItemCode only when GeneralData has none.
        /// When NoCreate is false, any failure result, or a found file whose FileType is not 1,
        /// leads to CreateUnlockFile, and its result is returned. When NoCreate is true nothing is
        /// written and the method returns true whatever the lookup found. It returns false only
        /// when creation fails or an exception is caught.
        /// </summary>
        public bool FindorCreateUnlockFile(bool NoCreate)
        {
            try
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", enLogLevel.Information);

                string SN = lcDeviceData.SerialNumber;
                int objectCode = lcDeviceData.ObjectCode;
                // A fresh object is passed by ref; ACTFindorCreateUnlockFile replaces it only on
                // Success.
                CFileSN lcCFileSNOut = new CFileSN();
                EnACTFindorCreateUnlockFile lcEnACTFindorCreateUnlockFile = ACTFindorCreateUnlockFile(SN, objectCode, ref lcCFileSNOut);
                switch (lcEnACTFindorCreateUnlockFile)
                {
                    case EnACTFindorCreateUnlockFile.GenericError:
                    case EnACTFindorCreateUnlockFile.FileNotFound:
                    case EnACTFindorCreateUnlockFile.FileFoundNotValid:
                    case EnACTFindorCreateUnlockFile.FileExpired:
                        // Every failure result is handled the same way: with NoCreate false a new
                        // file is written at once, and with NoCreate true the break falls through
                        // to the final return true.
                        if (!NoCreate)
                        {
                            return CreateUnlockFile();
                        }
                        break;
                    case EnACTFindorCreateUnlockFile.Success:
                        lcDeviceData.GeneralData.Function = lcCFileSNOut.Function;
                        lcDeviceData.GeneralData.Name = lcCFileSNOut.Name;
                        lcDeviceData.GeneralData.Plant = lcCFileSNOut.Plant;
                        // A non-empty ItemCode already in device data wins over the file's value.
                        // The comparison is with string.Empty, so a null ItemCode is not replaced.
                        if (lcDeviceData.GeneralData.ItemCode == string.Empty)
                        {
                            lcDeviceData.GeneralData.ItemCode = lcCFileSNOut.ItemCode;
                        }
                        break;
                }

                if (!NoCreate)
                {
                    // Reached with NoCreate false only after Success, because every failure case
                    // has already returned above. A valid, unexpired file of another FileType is
                    // therefore overwritten with a FileType 1 record.
                    if (lcCFileSNOut.FileType != 1)
                    {
                        return CreateUnlockFile();
                    }
                }

                return true;
            }
            catch (Exception err)
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, err.Message, err.StackTrace, enLogLevel.Error);
                return false;
            }
        }
        /// <summary>
        /// Only reads and never creates, despite its name. The path is "{objectCode}_{SN}.txt" in
        /// the SN folder, for example objectCode 12 and SN "AB1" give "12_AB1.txt". A missing or
        /// unreadable file gives FileNotFound. If the first record's SN (compared
        /// case-insensitively) or ObjectCode differs, the result is FileFoundNotValid. A past
        /// expiry gives FileExpired, otherwise the result is Success. CFileSNOut is assigned only
        /// on Success.
        /// </summary>
        public EnACTFindorCreateUnlockFile ACTFindorCreateUnlockFile(string SN, int objectCode, ref CFileSN CFileSNOut)
        {
            try
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", enLogLevel.Information);
                string NomeFile = Path.Combine(lcAppPaths[enPathName.FolderSN], string.Format("{0}_{1}.txt", objectCode, SN));
                bool ret = File.Exists(NomeFile);
                if (ret)
                {
                    List<CFileSN> CFleSN = new List<CFileSN>();
                    // Read with the third argument true, matching how CreateUnlockFile writes the
                    // same path; only the first record is checked.
                    ret = CManagerFileSN.ReadFileSN(ref CFleSN, NomeFile, true);
                    if (ret)
                    {
                        CFileSN myCFileSN = CFleSN[0];
                        //Check Sn e ObjectCode
                        if (SN.ToUpperInvariant() != myCFileSN.SN.ToUpperInvariant() || objectCode != myCFileSN.ObjectCode)
                        {
                            return EnACTFindorCreateUnlockFile.FileFoundNotValid;
                        }
                        //Check Expire
                        if (myCFileSN.ExpireDate != null)
                        {
                            // TimeSpan.Days truncates toward zero, so an expiry 23 hours ago gives
                            // Days 0 and still passes, while 25 hours ago gives Days -1 and
                            // returns FileExpired. A null ExpireDate never expires.
                            TimeSpan myTS = myCFileSN.ExpireDate.Value.Subtract(DateTime.Now);
                            if (myTS.Days < 0)
                            {
                                return EnACTFindorCreateUnlockFile.FileExpired;
                            }
                        }
                        CFileSNOut = myCFileSN;
                        return EnACTFindorCreateUnlockFile.Success;
                    }
                    else
                    {
                        return EnACTFindorCreateUnlockFile.FileNotFound;
                    }
                }
                else
                {
                    return EnACTFindorCreateUnlockFile.FileNotFound;
                }
            }
            catch (Exception err)
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, err.Message, err.StackTrace, enLogLevel.Error);
                return EnACTFindorCreateUnlockFile.GenericError;
            }
        }
        /// <summary>
        /// Replaces the device's file with a single record built from current device data: FileType
        /// 1, created now, no expiry, SN and ObjectCode from lcDeviceData, and Name, ItemCode,
        /// Function and Plant from GeneralData. It uses the same path pattern as
        /// ACTFindorCreateUnlockFile, so a later lookup finds this file, and with ExpireDate null
        /// that lookup never reports FileExpired. Returns the result of WriteFileSN.
        /// </summary>
        public bool CreateUnlockFile()
        {
            try
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", enLogLevel.Information);
                string NomeFile = Path.Combine(lcAppPaths[enPathName.FolderSN], string.Format("{0}_{1}.txt", lcDeviceData.ObjectCode, lcDeviceData.SerialNumber));
                bool ret = File.Exists(NomeFile);
                if (ret)
                {
                    // The old file is removed before writing; if WriteFileSN then fails, the
                    // device has no file until the next successful call.
                    File.Delete(NomeFile);
                }

                List<CFileSN> CFleSN = new List<CFileSN>();
                //Add Unlock file with CFileSN
                CFleSN.Add(new CFileSN()
                {
                    CreateDate = DateTime.Now,
                    ExpireDate = null,
                    FileType = 1,
                    SN = lcDeviceData.SerialNumber,
                    ObjectCode = lcDeviceData.ObjectCode,
                    ItemCode = lcDeviceData.GeneralData.ItemCode,
                    Name = lcDeviceData.GeneralData.Name,
                    Function = lcDeviceData.GeneralData.Function,
                    Plant = lcDeviceData.GeneralData.Plant
                });

                // Third argument true, the same flag ACTFindorCreateUnlockFile passes when reading
                // this path back.
                ret = CManagerFileSN.WriteFileSN(CFleSN, NomeFile, true);

                return ret;
            }
            catch (Exception err)
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, err.Message, err.StackTrace, enLogLevel.Error);
                return false;
            }
        }
        /// <summary>
        /// Writes "{SN}.txt" into the SN folder with no object-code prefix, so
        /// ACTFindorCreateUnlockFile never finds it. The file holds one FileType 1 record with only
        /// SN, CreateDate and a null expiry. The outcome is reported in a message box, and the
        /// success text is formatted with the file path. An exception is logged without any box.
        /// </summary>
        public bool CreateSN(string SN)
        {
            try
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", enLogLevel.Information);
                string NomeFile = Path.Combine(lcAppPaths[enPathName.FolderSN], string.Format("{0}.txt", SN));
                bool ret = File.Exists(NomeFile);
                if (ret)
                {
                    File.Delete(NomeFile);
                }

                List<CFileSN> CFleSN = new List<CFileSN>();
                //Add Unlock file with CFileSN
                CFleSN.Add(new CFileSN()
                {
                    CreateDate = DateTime.Now,
                    ExpireDate = null,
                    FileType = 1,
                    SN = SN
                });

                ret = CManagerFileSN.WriteFileSN(CFleSN, NomeFile, true);

                if (ret)
                {
                    MessageBox.Show(string.Format(AppController.GetString("OK_CHANGEPWD_DEFAULT"), NomeFile), AppController.GetString("ATTENZIONE"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return true;
                }
                else
                {
                    MessageBox.Show(AppController.GetString("ERROR_WRITE_PERMANENT_FILE"), AppController.GetString("ATTENZIONE"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            catch (Exception err)
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, err.Message, err.StackTrace, enLogLevel.Error);
                return false;
            }
        }
        /// <summary>
        /// Adds or replaces the record for SN in the file at FileName, which is read and written
        /// with the third argument false. Existing records are kept only when the file exists,
        /// reads correctly and its first record has FileType 2. Otherwise the list starts empty, so
        /// a file of another type is overwritten with just the new record. A message box appears
        /// only when the write fails.
        /// </summary>
        public bool CreateSNReq(string SN, int ObjectCode, string FileName, string Name, string ItemCode, string Function, string Plant)
        {
            {
                try
                {
                    LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", enLogLevel.Information);
                    List<CFileSN> CFleSN = new List<CFileSN>();

                    bool ret = File.Exists(FileName);
                    if (ret)
                    {
                        List<CFileSN> lcCFileSN = new List<CFileSN>();
                        ret = CManagerFileSN.ReadFileSN(ref lcCFileSN, FileName, false);
                        if (ret)
                        {
                            // Only the first record's FileType decides whether the whole existing
                            // list is kept.
                            if (lcCFileSN[0].FileType == 2)
                            {
                                CFleSN = lcCFileSN;
                            }
                        }
                    }
                    // Any record with the same SN, ignoring case, is dropped before appending, so
                    // each SN appears once and moves to the end: records [A, B] plus SN "a" become
                    // [B, a].
                    CFleSN.RemoveAll(x => x.SN.ToUpperInvariant() == SN.ToUpperInvariant());
                    CFleSN.Add(new CFileSN() { FileType = 2, SN = SN, CreateDate = DateTime.Now, ObjectCode = ObjectCode, Name = Name, ItemCode = ItemCode, Function = Function, Plant = Plant });

                    ret = CManagerFileSN.WriteFileSN(CFleSN, FileName, false);

                    if (ret)
                    {
                        return true;
                    }
                    else
                    {
                        MessageBox.Show(AppController.GetString("ERROR_DURING_WRITE_FILE_REQ"), AppController.GetString("ATTENZIONE"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }
                catch (Exception err)
                {
                    LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, err.Message, err.StackTrace, enLogLevel.Error);
                    return false;
                }
            }
        }
        /// <summary>
        /// Checks a user-chosen file in four steps: the file must exist, read correctly, have
        /// FileType 1 in its first record, and have a first-record SN that matches ignoring case.
        /// Each failed step shows its own message box and returns false. IsSingleItem is passed
        /// through as ReadFileSN's third argument, and records after the first are ignored.
        /// </summary>
        public bool ValidateSN(string SN, string FilePath, bool IsSingleItem)
        {
            try
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", enLogLevel.Information);
                string NomeFile = FilePath;
                bool ret = File.Exists(NomeFile);
                if (!ret)
                {
                    MessageBox.Show(string.Format(AppController.GetString("ERROR_FILE_NOT_PRESENT"), NomeFile), AppController.GetString("ATTENZIONE"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }

                List<CFileSN> CFleSN = new List<CFileSN>();
                ret = CManagerFileSN.ReadFileSN(ref CFleSN, NomeFile, IsSingleItem);
                if (ret)
                {
                    CFileSN myCFileSN = CFleSN[0];
                    if (myCFileSN.FileType != 1)
                    {
                        MessageBox.Show(string.Format(AppController.GetString("ERROR_FILE_SN_WRONG"), NomeFile), AppController.GetString("ATTENZIONE"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                    if (SN.ToUpperInvariant() != myCFileSN.SN.ToUpperInvariant())
                    {
                        MessageBox.Show(string.Format(AppController.GetString("ERROR_FILE_SN_WRONG_SN"), NomeFile), AppController.GetString("ATTENZIONE"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                    return true;
                }
                else
                {
                    MessageBox.Show(AppController.GetString("ERROR_FILE_SN_NOTVALID"), AppController.GetString("ATTENZIONE"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            catch (Exception err)
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, err.Message, err.StackTrace, enLogLevel.Error);
                return false;
            }
        }
        /// <summary>
        /// Accepts a file whose first record has FileType 3 and which contains a record matching
        /// SN, ignoring case, that has not expired. The first matching record decides the result:
        /// later records with the same SN are never examined. If no record matches, the wrong-SN
        /// message is shown.
        /// </summary>
        public bool ValidateSNUnlock(string SN, string FilePath)
        {
            try
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", enLogLevel.Information);
                string NomeFile = FilePath;
                bool ret = File.Exists(NomeFile);
                if (!ret)
                {
                    MessageBox.Show(string.Format(AppController.GetString("ERROR_FILE_NOT_PRESENT"), NomeFile), AppController.GetString("ATTENZIONE"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                List<CFileSN> CFleSN = new List<CFileSN>();
                ret = CManagerFileSN.ReadFileSN(ref CFleSN, NomeFile, false);
                if (ret)
                {
                    if (CFleSN[0].FileType != 3)
                    {
                        MessageBox.Show(string.Format(AppController.GetString("ERROR_FILE_SN_WRONG"), NomeFile), AppController.GetString("ATTENZIONE"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                    foreach (CFileSN SnFl in CFleSN)
                    {
                        if (SN.ToUpperInvariant() == SnFl.SN.ToUpperInvariant())
                        {
                            // Same truncation as in ACTFindorCreateUnlockFile: an expiry less than
                            // one day in the past still gives Days 0 and is accepted.
                            if ((SnFl.ExpireDate - DateTime.Now).Value.Days < 0)
                            {
                                MessageBox.Show(string.Format(AppController.GetString("ERROR_FILE_SN_UNLOCK_EXPIRED"), NomeFile), AppController.GetString("ATTENZIONE"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return false;
                            }
                            return true;
                        }
                    }
                    MessageBox.Show(string.Format(AppController.GetString("ERROR_FILE_SN_WRONG_SN"), NomeFile), AppController.GetString("ATTENZIONE"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                else
                {
                    MessageBox.Show(AppController.GetString("ERROR_FILE_SN_NOTVALID"), AppController.GetString("ATTENZIONE"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            catch (Exception err)
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, err.Message, err.StackTrace, enLogLevel.Error);
                return false;
            }
        }
        /// <summary>
        /// On success hands the whole record list back through SN, replacing the caller's list.
        /// Only the first record must have FileType 2; the types of the other records are not
        /// checked. On any failure SN is left as it was passed in.
        /// </summary>
        public bool ValidateSNReq(ref List<CFileSN> SN, string FilePath)
        {
            try
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", enLogLevel.Information);
                string NomeFile = FilePath;
                bool ret = File.Exists(NomeFile);
                if (!ret)
                {
                    MessageBox.Show(string.Format(AppController.GetString("ERROR_FILE_NOT_PRESENT"), NomeFile), AppController.GetString("ATTENZIONE"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                List<CFileSN> CFleSN = new List<CFileSN>();
                ret = CManagerFileSN.ReadFileSN(ref CFleSN, NomeFile, false);
                if (ret)
                {
                    if (CFleSN[0].FileType != 2)
                    {
                        MessageBox.Show(string.Format(AppController.GetString("ERROR_FILE_SN_WRONG"), NomeFile), AppController.GetString("ATTENZIONE"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                    // The caller receives the list exactly as ReadFileSN produced it, with no
                    // filtering by SN.
                    SN = CFleSN;
                    return true;
                }
                else
                {
                    MessageBox.Show(AppController.GetString("ERROR_FILE_SN_NOTVALID"), AppController.GetString("ATTENZIONE"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            catch (Exception err)
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, err.Message, err.StackTrace, enLogLevel.Error);
                return false;
            }
        }
        /// <summary>
        /// Loads every record in the SN folder and shows them in a modal frmImpExp owned by the
        /// main form. Returns true even when loading fails, in which case no form is shown; it
        /// returns false only when an exception escapes here.
        /// </summary>
        public bool CreateLoadImpExp()
        {
            try
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", enLogLevel.Information);
                List<CFileSN> ListSnTot = new List<CFileSN>();

                bool ret = LoadImpExp(ref ListSnTot);

                if (ret)
                {
                    frmImpExp FrmSet = new frmImpExp();
                    FrmSet.LoadDataSN(ListSnTot);
                    // ShowDialog blocks until the form closes; that form's later import and delete
                    // actions come back through UnZipFIlePCS and DeleteSNFile.
                    FrmSet.ShowDialog(lcfrmMain);
                }

                return true;
            }
            catch (Exception err)
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, err.Message, err.StackTrace, enLogLevel.Error);
                return false;
            }
        }

        #endregion 

        #endregion

        #region Private

        #region Private Function

        /// <summary>
        /// Reads every file in the SN folder whose extension is .txt in any letter case, using
        /// ReadFileSN with the third argument true. Each record is tagged with its file name
        /// without the directory, which DeleteSNFile and UnZipFIlePCS later join to their folders.
        /// Files that fail to read or hold no records are skipped silently. ListSNTotOUT is
        /// replaced only on success; an exception, such as a missing folder, returns false and
        /// leaves it untouched.
        /// </summary>
        bool LoadImpExp(ref List<CFileSN> ListSNTotOUT)
        {
            try
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", enLogLevel.Information);

                string lcPathSN = lcAppPaths[enPathName.FolderSN];
                // GetFiles lists only the top level of the folder, so files in subfolders are
                // never loaded.
                string[] file = Directory.GetFiles(lcPathSN);
                bool ret;
                List<CFileSN> ListSNTot = new List<CFileSN>();

                foreach (string NomeFile in file)
                {
                    string mytype = Path.GetExtension(NomeFile);
                    if (mytype.ToUpperInvariant() == ".TXT")
                    {
                        List<CFileSN> ListSubSN = new List<CFileSN>();
                        ret = CManagerFileSN.ReadFileSN(ref ListSubSN, NomeFile, true);
                        if (ret)
                        {
                            if (ListSubSN.Count > 0)
                            {
                                foreach (CFileSN SubSN in ListSubSN)
                                {
                                    // Records from one file share the same FileName, so a file
                                    // with several records appears several times in the list.
                                    SubSN.FileName = Path.GetFileName(NomeFile);
                                    ListSNTot.Add(SubSN);
                                }
                            }
                        }
                    }
                }
                ListSNTotOUT = ListSNTot;

                return true;
            }
            catch (Exception err)
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, err.Message, err.StackTrace, enLogLevel.Error);
                return false;
            }
        }
        /// <summary>
        /// Takes the target archive path (FullPathFilePCS) and the records (ListOfFilePCS) from
        /// ObjectSend; a missing key leaves "" or an empty list. An empty list returns false
        /// without touching any file. Otherwise SaveFilesPCS must return true before an existing
        /// archive at the target is deleted and a new one is built.
        /// </summary>
        public bool ZipFIlePCS(Dictionary<enTypeObject, object> ObjectSend)
        {
            try
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", enLogLevel.Information);
                bool retCall;
                //Recupero oggetti da apssare
                string fileout = "";
                List<CFileSN> List2Zip = new List<CFileSN>();

                if (ObjectSend.ContainsKey(enTypeObject.FullPathFilePCS))
                {
                    fileout = (string)ObjectSend[enTypeObject.FullPathFilePCS];
                }
                if (ObjectSend.ContainsKey(enTypeObject.ListOfFilePCS))
                {
                    List2Zip = (List<CFileSN>)ObjectSend[enTypeObject.ListOfFilePCS];
                }

                // This check comes first, so an empty selection never calls SaveFilesPCS and never
                // deletes the old archive.
                if (List2Zip.Count > 0)
                {
                    retCall = SaveFilesPCS(List2Zip);
                    if (retCall)
                    {
                        // The old archive is deleted, so the new ZipFile starts empty instead of
                        // merging with earlier entries.
                        if (File.Exists(fileout))
                        {
                            File.Delete(fileout);
                        }

                        ZipFile zip = new ZipFile(fileout);
                        foreach (CFileSN FileItem in List2Zip)
                        {
                            // Entries are read from the temp folder under each record's FileName,
                            // not from the SN folder.
                            string FullPath = Path.Combine(lcAppPaths[enPathName.FolderTemp], FileItem.FileName);
                            // An empty directory path in the archive puts each file at the archive
                            // root, so UnZipFIlePCS extracts them straight into the temp folder.
                            zip.AddFile(FullPath, "");
                        }
                        zip.Save();
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }

            }
            catch (Exception err)
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, err.Message, err.StackTrace, enLogLevel.Error);
                return false;
            }
        }
        /// <summary>
        /// Empties or creates the temp folder, extracts the archive at FullPathFilePCS into it, and
        /// reads each extracted .txt file into records. A record is flagged OverWrite when a file
        /// with the same name already exists in the SN folder. The user picks records in a modal
        /// frmImpSelect owned by the Sender form. On OK, the file of each selected record is copied
        /// into the SN folder, replacing any existing copy, and the SN folder is reloaded into the
        /// sender form. Cancel leaves the SN folder unchanged and still returns true.
        /// </summary>
        public bool UnZipFIlePCS(Dictionary<enTypeObject, object> ObjectSend)
        {
            try
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", enLogLevel.Information);
                //Recupero oggetti da apssare
                string fileinput = "";
                frmImpExp FrmDet = null;
                if (ObjectSend.ContainsKey(enTypeObject.FullPathFilePCS))
                {
                    fileinput = (string)ObjectSend[enTypeObject.FullPathFilePCS];
                }
                if (ObjectSend.ContainsKey(enTypeObject.Sender))
                {
                    FrmDet = (frmImpExp)ObjectSend[enTypeObject.Sender];
                }

                //delete dei file dentro la folderTemp
                if (Directory.Exists(lcAppPaths[enPathName.FolderTemp]))
                {
                    DirectoryInfo TempDir = new DirectoryInfo(lcAppPaths[enPathName.FolderTemp]);
                    // Only top-level files are deleted; subfolders left by an earlier extraction
                    // stay in place.
                    foreach (System.IO.FileInfo file in TempDir.GetFiles())
                    {
                        file.Delete();
                    }
                }
                else
                {
                    Directory.CreateDirectory(lcAppPaths[enPathName.FolderTemp]);
                }

                string lcTempFull = Path.GetFullPath(lcAppPaths[enPathName.FolderTemp]);
                // The root ends in exactly one separator, so the prefix test cannot accept a
                // sibling folder that shares the name's start; for example, a temp folder "Tmp"
                // would otherwise match paths inside "Tmp2".
                string lcTempRoot = lcTempFull.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                // The archive is let go once its entries are extracted, or an extraction fails.
                using (ZipFile zip = new ZipFile(fileinput))
                foreach (ZipEntry entry in zip.Entries)
                {
                    // GetFullPath resolves ".." segments, so an entry such as "../x.txt" resolves
                    // outside the root and is skipped with a warning instead of being extracted.
                    string lcEntryPath = Path.GetFullPath(Path.Combine(lcTempFull, entry.FileName));
                    if (!lcEntryPath.StartsWith(lcTempRoot, StringComparison.OrdinalIgnoreCase))
                    {
                        LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, string.Format("Skipped zip entry outside temp folder: {0}", entry.FileName), enLogLevel.Warning);
                        continue;
                    }
                    // Extracting to the base folder keeps each entry's relative path, but the scan
                    // below lists only top-level files.
                    entry.Extract(lcAppPaths[enPathName.FolderTemp]);
                }

                List<CFileSN> lcListTot = new List<CFileSN>();
                bool OverWrite = false;
                foreach (string NomeFile in Directory.GetFiles(lcAppPaths[enPathName.FolderTemp]))
                {
                    // Reset for each file, so one existing destination does not flag the files
                    // after it.
                    OverWrite = false;
                    string mytype = Path.GetExtension(NomeFile);
                    if (mytype.ToUpperInvariant() == ".TXT")
                    {
                        string srcPath = NomeFile;
                        string destPath = Path.Combine(lcAppPaths[enPathName.FolderSN], Path.GetFileName(NomeFile));
                        if (File.Exists(destPath))
                        {
                            OverWrite = true;
                        }

                        List<CFileSN> ListSubSN = new List<CFileSN>();
                        // Read with the third argument true, the same flag LoadImpExp uses for
                        // files in the SN folder.
                        bool ret = CManagerFileSN.ReadFileSN(ref ListSubSN, NomeFile, true);
                        if (ret)
                        {
                            if (ListSubSN.Count > 0)
                            {
                                foreach (CFileSN SubSN in ListSubSN)
                                {
                                    SubSN.FileName = Path.GetFileName(NomeFile);
                                    SubSN.OverWrite = OverWrite;
                                    lcListTot.Add(SubSN);
                                }
                            }
                        }
                    }
                }

                frmImpSelect FrmSel = new frmImpSelect();
                FrmSel.LoadDataSN(lcListTot);
                FrmSel.ShowDialog(FrmDet);
                if (FrmSel.DialogResult == DialogResult.OK)
                {
                    // Only records whose IsSelected equals 1 on the form's ListSN are imported.
                    // Several selected records from one file copy that file more than once, which
                    // gives the same result because each copy overwrites.
                    List<CFileSN> lcListTotOk = FrmSel.ListSN.Where(x => x.IsSelected == 1).ToList();
                    foreach (CFileSN FileTOK in lcListTotOk)
                    {
                        // GetFileName strips any directory from the recorded name, so the source
                        // stays in the temp folder and the destination in the SN folder.
                        string srcPath = Path.Combine(lcAppPaths[enPathName.FolderTemp], Path.GetFileName(FileTOK.FileName));
                        string destPath = Path.Combine(lcAppPaths[enPathName.FolderSN], Path.GetFileName(FileTOK.FileName));
                        File.Copy(srcPath, destPath, true);
                    }
                    lcListTot = new List<CFileSN>();
                    // Reloading from the SN folder gives the sender form both the earlier files
                    // and the newly copied ones.
                    bool ret = LoadImpExp(ref lcListTot);
                    if (ret)
                    {
                        FrmDet.LoadDataSN(lcListTot);
                    }
                    else
                    {
                        MessageBox.Show(Resources.IDS_FRMIMPEXP_ERROR_IMPORT, Resources.IDS_ATTENZIONE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                return true;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, Resources.IDS_ATTENZIONE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, err.Message, err.StackTrace, enLogLevel.Error);
                return false;
            }
        }
        /// <summary>
        /// For each record under File2Delete, deletes its FileName from the SN folder and skips
        /// files already gone, so several records from one file cause no error. It then reloads the
        /// SN folder into the Sender form. A missing File2Delete key deletes nothing but still
        /// refreshes the form. Exceptions are shown to the user and logged, and the method returns
        /// false.
        /// </summary>
        public bool DeleteSNFile(Dictionary<enTypeObject, object> ObjectSend)
        {
            try
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", enLogLevel.Information);
                //Recupero oggetti da apssare
                List<CFileSN> lcFileDelete = null;
                frmImpExp FrmDet = null;
                if (ObjectSend.ContainsKey(enTypeObject.File2Delete))
                {
                    lcFileDelete = (List<CFileSN>)ObjectSend[enTypeObject.File2Delete];
                }
                if (ObjectSend.ContainsKey(enTypeObject.Sender))
                {
                    FrmDet = (frmImpExp)ObjectSend[enTypeObject.Sender];
                }

                if (lcFileDelete != null)
                {
                    foreach (CFileSN Filedel in lcFileDelete)
                    {
                        // FileName is the bare name that LoadImpExp set, so the path is rebuilt
                        // under the SN folder.
                        string SrcPath = Path.Combine(lcAppPaths[enPathName.FolderSN], Filedel.FileName);
                        if (File.Exists(SrcPath))
                        {
                            File.Delete(SrcPath);
                        }
                    }
                }

                List<CFileSN> lcListSNTot = new List<CFileSN>();
                // Reloading after deletion keeps the form's list in step with the files left on
                // disk.
                bool ret = LoadImpExp(ref lcListSNTot);

                if (ret)
                {
                    FrmDet.LoadDataSN(lcListSNTot);
                }

                return true;
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, Resources.IDS_ATTENZIONE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, err.Message, err.StackTrace, enLogLevel.Error);
                return false;
            }
        }

        #endregion

        #endregion
    }
}
