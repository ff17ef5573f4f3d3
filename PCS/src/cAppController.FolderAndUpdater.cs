using System;
using System.IO;
using System.Windows.Forms;
using Calravia.AFDIM;
using Calravia.ModBusLibrary;
using System.Collections.Generic;
using System.Reflection;
using DevExpress.LookAndFeel;

namespace PCS
{
    public partial class cAppController
    {
        /// <summary>
        /// Creation function of the Folders that will be used during the procedure
        /// </summary>
        /// <remarks>
        /// C:\ProgramData\CalberixGroup\PowerControlStation_XXYY: In this folder it is possible to find the follow sub folders:
        ///     Maps - Where are located the Images for the User Interface
        ///     Images - Where the images are saved
        ///     SerialNumber - Where the Serial Number is saved
        ///     Temp - Where the temporary Firmware data are saved
        /// C:\Users\UserName\Documents\CalberixGroup\PowerControlStation_XXYY: In this folder it is possible to find the follow sub folders: 
        ///     Logs - All the log file are saved
        /// </remarks>
        /// <returns>True In caso di esito positivo, altrimenti false</returns>
        private bool CreateFolder()
        {
            try
            {                                                 
                LogWriteEntry(/*Class*/GetType().Name, /*Method*/ MethodInfo.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);
                bool lcExists = false;
                string lcPath = "";
                string lcNameFolder ="";

                // Clearing first is needed because every entry is added with Add, which throws on
                // a duplicate key; calling this method a second time without the clear would fail
                // at the first Add.
                lcAppPaths.Clear();

                // Verifico se esiste la cartella all'interno di ProgramData, e in caso contrario la creo
                string lcProgData = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "CalberixGroup");
                lcExists = System.IO.Directory.Exists(lcProgData);
                if (!lcExists)
                {                    
                    System.IO.Directory.CreateDirectory(lcProgData);
                }

                // Verifico se esiste la cartella di contenimento relativa alla Release, e in caso contrario la creo
                lcNameFolder = string.Format("{0}_{1:00}{2:00}", "PowerControlStation", System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Major, System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Minor);
                lcPath = System.IO.Path.Combine(lcProgData, lcNameFolder);
                lcExists = System.IO.Directory.Exists(lcPath);
                if (!lcExists)
                {
                    System.IO.Directory.CreateDirectory(lcPath);
                }
                // Salvo l'esito della procedura
                lcAppPaths.Add(cCommon.enPathName.ProgramData, lcPath);

                // cartella mappe
                lcPath = System.IO.Path.Combine(lcAppPaths[cCommon.enPathName.ProgramData], "Maps");
                lcExists = System.IO.Directory.Exists(lcPath);
                if (!lcExists)
                {
                    System.IO.Directory.CreateDirectory(lcPath);
                }
                lcAppPaths.Add(cCommon.enPathName.FolderMaps, lcPath);

                // cartella immagini
                lcPath = System.IO.Path.Combine(lcAppPaths[cCommon.enPathName.ProgramData], "Images");
                lcExists = System.IO.Directory.Exists(lcPath);
                if (!lcExists)
                {
                    System.IO.Directory.CreateDirectory(lcPath);
                }
                lcAppPaths.Add(cCommon.enPathName.FolderImages, lcPath);
                // cartella dove mettere i file temporanei
                lcPath = System.IO.Path.Combine(lcAppPaths[cCommon.enPathName.ProgramData], "Temp");
                lcExists = System.IO.Directory.Exists(lcPath);
                if (!lcExists)
                {
                    System.IO.Directory.CreateDirectory(lcPath);
                }
                lcAppPaths.Add(cCommon.enPathName.FolderTemp, lcPath);


                ///////////////////////////////////////////////////////////////
                // Verifico se esiste la cartella all'interno di MyDocuments, e in caso contrario la creo      
                string lcMyDocs = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "CalberixGroup");
                lcExists = System.IO.Directory.Exists(lcMyDocs);
                if (!lcExists)
                {
                    System.IO.Directory.CreateDirectory(lcMyDocs);
                }

                // Verifico se esiste la cartella di contenimento relativa alla Release, e in caso contrario la creo
                lcNameFolder = string.Format("{0}_{1:00}{2:00}", "PowerControlStation", System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Major, System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Minor);
                lcPath = System.IO.Path.Combine(lcMyDocs, lcNameFolder);
                lcExists = System.IO.Directory.Exists(lcPath);
                if (!lcExists)
                {
                    System.IO.Directory.CreateDirectory(lcPath);
                }
                // Salvo l'esito della procedura
                lcAppPaths.Add(cCommon.enPathName.MyDocuments, lcPath);

                // cartella Log
                lcPath = System.IO.Path.Combine(lcAppPaths[cCommon.enPathName.MyDocuments], "Logs");
                lcExists = System.IO.Directory.Exists(lcPath);
                if (!lcExists)
                {
                    System.IO.Directory.CreateDirectory(lcPath);
                }
                lcAppPaths.Add(cCommon.enPathName.FolderLog, lcPath);

                // cartella SerialNumber
                lcPath = System.IO.Path.Combine(lcAppPaths[cCommon.enPathName.ProgramData], "SerialNumber");
                lcExists = System.IO.Directory.Exists(lcPath);
                if (!lcExists)
                {
                    System.IO.Directory.CreateDirectory(lcPath);
                }
                lcAppPaths.Add(cCommon.enPathName.FolderSN, lcPath);

                return true;
            }
            catch (Exception ex)
            {
                LogWriteEntry(/*Class*/GetType().Name, /*Method*/ MethodInfo.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                return false;
            }
        }

        /// <summary>
        /// Crea l'argomento del template da trasmettere alla view
        /// </summary>
        /// <returns>True In caso di esito positivo, altrimenti false</returns>
        private bool LoadDataTemplate()
        {
            try
            {
                LogWriteEntry(/*Class*/GetType().Name, /*Method*/ MethodInfo.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);
                // The main form becomes the current form before the data is sent to it.
                lcCurrentForm = lcfrmMain;
                Dictionary<cCommon.enTypeObject, dynamic> lcDictelement = new Dictionary<cCommon.enTypeObject, dynamic>();
                // The form receives these objects under the enTypeObject keys, and the values are
                // dynamic, so any type mismatch shows up only at run time on the form side.
                lcDictelement.Add(cCommon.enTypeObject.DeviceData, lcDataItemView);
                lcDictelement.Add(cCommon.enTypeObject.Hierarchy, lcListHierarchies);
                lcDictelement.Add(cCommon.enTypeObject.Item4GUI, lcDataItemViewGUI);
                lcDictelement.Add(cCommon.enTypeObject.DeviceName, lcDeviceName);
                lcDictelement.Add(cCommon.enTypeObject.Firmware, lcFirmwares);
                lcfrmMain.ActionCompleted(cCommon.enRunAction.LoadDataTemplate, cCommon.enActionResult.Success, lcDictelement);
                // The global action is reset only after the form has handled LoadDataTemplate; if
                // ActionCompleted throws, it stays at its previous value.
                cCommon.glCurrentAction = cCommon.enRunAction.Unknown;               
                return true;
            }
            catch (Exception ex)
            {
                LogWriteEntry(/*Class*/GetType().Name, /*Method*/ MethodInfo.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                return false;
            }
        }       
                
        /// <summary>
        /// Aggiorna il Firmware del device
        /// </summary>
        /// <returns>True In caso di esito positivo, altrimenti false</returns>
        private bool RunAFDIM(Dictionary<cCommon.enTypeObject, dynamic> ObjectSend)
        {
            try
            {
                LogWriteEntry(/*Class*/GetType().Name, /*Method*/ MethodInfo.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);
                bool lcForcedUpgradeFRW = false;
                // The flag is optional: when the key is missing the upgrade counts as not forced.
                if (ObjectSend.ContainsKey(cCommon.enTypeObject.ForcedUpgradeFRW))
                {
                    lcForcedUpgradeFRW = (bool)ObjectSend[cCommon.enTypeObject.ForcedUpgradeFRW];
                }

                bool lcDone;
                string lcMsg = "";
             UPDFRW lcAFDimLib = new UPDFRW();             
                // NoCheck is set only for the Factory working session; every other session type
                // runs with checks.
                if (cCommon.AppConfigData.ModBusLib_User == Calravia.ModBusLibrary.Library.enWorkinSessionType.Factory)
                {                 
                    lcAFDimLib.NoCheck = true;
                }
                else
                {
                    lcAFDimLib.NoCheck = false;
                } 
                // The description path comes from lcAppPaths under FileDeviceDescriptionCurrent,
                // which this method never adds; it must be set before the call or the lookup
                // throws and the method returns false.
                lcDone = lcAFDimLib.Init(lcAppPaths[cCommon.enPathName.FileDeviceDescriptionCurrent], ref lcMsg, UserLookAndFeel.Default.SkinName);   
                if (lcDone)
                {            
                    // Properties are set only after Init has succeeded, and all of them, logging
                    // paths included, must be in place before RunAction.
                    lcAFDimLib.UICulture = cCommon.AppController.Language;
                    lcAFDimLib.CommPort = cCommon.AppConfigData.ModBusLib_ComPort;
                    if (glLoggingLevel == cCommon.enLogLevel.NoLogging)
                    {
                        lcAFDimLib.Logging = false;
                    }
                    else
                    {
                        lcAFDimLib.Logging = true;
                    }
                    //Passo la modalità operativa e la velocità di comunicazione
                    lcAFDimLib.ID_HWFromLauncher = lcDeviceData.ObjectCode;
                    lcAFDimLib.BaudRate = cCommon.AppConfigData.ModBusLib_BaudRate;
                    lcAFDimLib.ProtocolMode = cCommon.AppConfigData.ModBusLib_ProtocolMode;
                    lcAFDimLib.PathCommonApplicationData = lcAppPaths[cCommon.enPathName.ProgramData];
                    lcAFDimLib.PathLogging = lcAppPaths[cCommon.enPathName.FolderLog];
                    lcAFDimLib.RunAction(true);

                    // With a forced upgrade the form gets no notification in either branch, so the
                    // caller is left to carry on on its own.
                    if (lcAFDimLib.DeviceInteracting)
                    {
                        if (!lcForcedUpgradeFRW)
                        {
                            // The dialog is modal, so ReconnectDevice is sent only after the user
                            // has closed it.
                            MessageBox.Show(cCommon.AppController.GetString("RECONNECT_DEVICE"), cCommon.AppController.GetString("ATTENZIONE"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            lcfrmMain.ActionCompleted(cCommon.enRunAction.ReconnectDevice, cCommon.enActionResult.Success, null);
                        }
                    }
                    else
                    {
                        if (!lcForcedUpgradeFRW)
                        {                            
                            lcfrmMain.ActionCompleted(cCommon.enRunAction.RestartMonitoring, cCommon.enActionResult.Success, null);
                        }
                    }
                }
                else
                {
                    // A failed Init is logged and shown with its message; the main form carries on
                    // as after an update that left the device alone.
                    LogWriteEntry(/*Class*/GetType().Name, /*Method*/ MethodInfo.GetCurrentMethod().Name, lcMsg, cCommon.enLogLevel.Error);
                    MessageBox.Show(lcMsg, cCommon.AppController.GetString("ATTENZIONE"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    if (!lcForcedUpgradeFRW)
                    {
                        lcfrmMain.ActionCompleted(cCommon.enRunAction.RestartMonitoring, cCommon.enActionResult.GeneralError, null);
                    }
                }
                return lcDone;
            }
            catch (Exception ex)
            {
                LogWriteEntry(/*Class*/GetType().Name, /*Method*/ MethodInfo.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                return false;
            }
        }
    }
}
