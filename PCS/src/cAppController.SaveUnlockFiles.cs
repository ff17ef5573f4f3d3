/*
 * Serial-number files are written into the temporary folder held in lcAppPaths, using
 * CManagerFileSN.WriteFileSN. Each method first empties that folder of files, or creates it if it
 * is missing. SaveFilesPCS writes one file per list element, while SaveFilesSingleSblocco writes a
 * single CFileSN taken from a dictionary and then copies it into the SN folder. Any exception is
 * logged at Error level and the method returns false, and this includes a failed write that is
 * turned into an exception.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using System.Windows.Forms;

using System.Diagnostics;


namespace PCS
{
    /// <summary>
    /// Gestore dell'applicazione
    /// </summary>
    public partial class cAppController
    {
        /// <summary>
        /// Salva i file del PCS lato PC
        /// </summary>
        /// <param name="ListFile"></param>
        /// <returns></returns>
        public bool SaveFilesPCS(List<CFileSN> ListFile)
        {
            try
            {
                //Salvataggio del file
                LogWriteEntry(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name,
                                    "Start method", cCommon.enLogLevel.Information);



                // GetFiles lists only the folder's own files, so any subfolders and their contents
                // survive this clearing.
                if (Directory.Exists(lcAppPaths[cCommon.enPathName.FolderTemp]))
                {
                    // If Directory exists, delete all files
                    DirectoryInfo di = new DirectoryInfo(lcAppPaths[cCommon.enPathName.FolderTemp]);
                    foreach (System.IO.FileInfo file in di.GetFiles())
                    {
                         file.Delete();
                    }
                }
                else
                {
                    // If Directory does not exists, create it
                    Directory.CreateDirectory(lcAppPaths[cCommon.enPathName.FolderTemp]);
                }

                // With an empty list, the folder is only cleared and the method returns true
                // without writing anything.
                foreach (CFileSN oFileSN in ListFile)
                {
                    //Prendo il nome di ogni file
                    String strFilePath = Path.Combine(lcAppPaths[cCommon.enPathName.FolderTemp], oFileSN.FileName);

                    // WriteFileSN takes a list, so each CFileSN is wrapped on its own and every
                    // element gets a separate file named after its FileName.
                    List<CFileSN> lstFileSN = new List<CFileSN>();
                    lstFileSN.Add(oFileSN);

                    bool bResult = CManagerFileSN.WriteFileSN(lstFileSN, strFilePath, true);
                    // A false result is raised as an exception so it reaches the shared catch.
                    // Elements after it are not written, while files written earlier stay in the
                    // temporary folder.
                    if (!bResult)
                    {
                        throw new Exception(String.Format("Impossibile to write SN file:{0}", strFilePath));
                    }
                }

                return(true);

            }
            catch (Exception ex)
            {
                LogWriteEntry(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name,
                                    ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);

                return(false);
            }
        }

        /// <summary>
        /// Salva il singolo file di Sblocco lato PC
        /// </summary>
        /// <param name="ObjectSend"></param>
        /// <returns></returns>
        public bool SaveFilesSingleSblocco(Dictionary<cCommon.enTypeObject, Object> ObjectSend)
        {
            try
            {
                //Salvataggio del file
                LogWriteEntry(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name,
                                    "Start method", cCommon.enLogLevel.Information);

                // The value under SNClass must be a CFileSN; any other type makes the cast throw,
                // which ends in the catch and a false result.
                CFileSN oFileSN = null;

                // verifico c'è la classe per l'invio
                if (ObjectSend.ContainsKey(cCommon.enTypeObject.SNClass))
                {
                    oFileSN = (CFileSN)ObjectSend[cCommon.enTypeObject.SNClass];
                }


                // The temporary folder is cleared first, so after a successful write it holds only
                // this one file.
                if (Directory.Exists(lcAppPaths[cCommon.enPathName.FolderTemp]))
                {
                    // If Directory exists, delete all files
                    DirectoryInfo di = new DirectoryInfo(lcAppPaths[cCommon.enPathName.FolderTemp]);
                    foreach (System.IO.FileInfo file in di.GetFiles())
                    {
                        file.Delete();
                    }
                }
                else
                {
                    // If Directory does not exists, create it
                    Directory.CreateDirectory(lcAppPaths[cCommon.enPathName.FolderTemp]);
                }

                //Prendo il nome di ogni file
                String strFilePath = Path.Combine(lcAppPaths[cCommon.enPathName.FolderTemp], oFileSN.FileName);

                List<CFileSN> lstFileSN = new List<CFileSN>();
                lstFileSN.Add(oFileSN);

                bool bResult = CManagerFileSN.WriteFileSN(lstFileSN, strFilePath, true);
                if (!bResult)
                {
                    throw new Exception(String.Format("Impossibile to write SN file:{0}", strFilePath));
                }

                // The target in the SN folder keeps the same file name as the temporary copy.
                String sFilePathToSave = Path.Combine(lcAppPaths[cCommon.enPathName.FolderSN], oFileSN.FileName);
                     
                // The copy runs only after WriteFileSN has succeeded, and passing true lets it
                // replace an existing file of that name in the SN folder.
                File.Copy(strFilePath, sFilePathToSave, true);

                return (true);
            }
            catch (Exception ex)
            {
                LogWriteEntry(this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name,
                                    ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);

                return (false);
            }
        }

    }
}
