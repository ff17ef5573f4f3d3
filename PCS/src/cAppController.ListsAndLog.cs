/*
 * Supplies the controller's choice lists (session types, serial ports, catalogue items, devices
 * from the cross-reference data), XML file helpers, a level-filtered daily log writer,
 * resource-string lookup and the setup of the trip-curve models. Most list getters log a "Start
 * method" entry, build a fresh local list, hand it to the ref parameter even after an exception,
 * and report success through their bool result. Shared controller state carries the data between
 * methods: lcAppPaths for file locations, glBrandType and glLoggingLevel for brand and log
 * filtering, and lcDeviceData for the breaker settings. CMakeCurve_InitData creates lcCMakeCurve,
 * which CMakeCurve_InsertNewData then fills from lcDeviceData.HPData_IN.
 */
using PCS.Properties;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.Serialization;
using Calravia.AFDIM;
using Calravia.ModBusLibrary;
using static Calravia.ModBusLibrary.Library;
using PCSMakeCurve;
using CParameter_HP = PCSMakeCurve.CParameter_HP;
using static PCS.cCommon;

namespace PCS
{
	public partial class cAppController
	{
        #region Method

        /// <summary>
        /// Maps a session type to its localized label through GetString; any value outside the four
        /// known types gives an empty string instead of an exception.
        /// </summary>
        public string GetUserName(enWorkinSessionType User)
        {
            LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", enLogLevel.Information);
            switch (User)
            {
                case enWorkinSessionType.General:
                    return GetString("ChangeUser_General");
                case enWorkinSessionType.Customer:
                    return GetString("ChangeUser_CustomerSession");
                case enWorkinSessionType.Private:
                    return GetString("ChangeUser_PrivateSession");
                case enWorkinSessionType.Factory:
                    return GetString("ChangeUser_FactorySession");
                default:
                    return "";

            }
        }

        
        /// <summary>
        /// Fills ListUser with the four session types in the fixed order General, Customer,
        /// Private, Factory, each carrying its label from GetUserName and the enum value itself.
        /// </summary>
        public bool GetUserList(ref List<cValueDescription> ListUser)
		{
			bool bResult = false;
			LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", enLogLevel.Information);
			List<cValueDescription> Temp = new List<cValueDescription>();
			try
			{				
				Temp.Add(new cValueDescription() { Description = GetUserName(enWorkinSessionType.General), Value = enWorkinSessionType.General });
				Temp.Add(new cValueDescription() {  Description = GetUserName(enWorkinSessionType.Customer), Value = enWorkinSessionType.Customer });
				Temp.Add(new cValueDescription() { Description = GetUserName(enWorkinSessionType.Private), Value = enWorkinSessionType.Private });
				Temp.Add(new cValueDescription() { Description = GetUserName(enWorkinSessionType.Factory), Value = enWorkinSessionType.Factory });
				bResult = true;

			}
			catch (Exception ex)
			{
				LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, enLogLevel.Error);

			}
			// Assigned after the try/catch, so the caller always gets a list, even when an
			// exception has left it partly filled and the result false.
			ListUser = Temp; 
			return bResult;
		}

		/// <summary>
		/// Lists the serial ports by name, with the number that ends the name ("COM3",
		/// "/dev/ttyS0") as the value. When no ports exist, the result is an empty list and
		/// false.
		/// </summary>
		public bool GetComPort(ref List<cValueDescription> ListCOM )
		{
			bool bResult = false;
			LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", enLogLevel.Information);
			List<cValueDescription> Temp = new List<cValueDescription>();
			try
			{
				// A serial port whose name has no trailing digits yields an empty match, and
				// Int32.Parse then throws; the catch logs it, and the entries added before that
				// port stay in the returned list, with false as the result.
				string[] ArrayComNames = SerialPort.GetPortNames();
				if (ArrayComNames.Length>0)
				{
					foreach (var item in ArrayComNames)
					{
						// The pattern takes the digits at the end of the name, so "COM3" gives 3
						// and "/dev/ttyUSB10" gives 10.
						int i = Int32.Parse(System.Text.RegularExpressions.Regex.Match(item, @"\d+$").Value);
						Temp.Add(new cValueDescription() { Description = item, Value = i });
					}
					
					bResult = true;
				}
							
			}
			catch (Exception ex)
			{
				LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, enLogLevel.Error);

			}
			ListCOM = Temp;
			return bResult;
		}

		/// <summary>
		/// Loads the catalogue file of the given brand; BrandBT picks the BT file, and every other
		/// brand value picks the LG file. LoadResetParam is passed through to LoadDeviceDescription
		/// unchanged.
		/// </summary>
		public bool GetCatalogue(cCommon.enBrandType BrandIn, ref List<cItemCatalogue> ListItemCatalogue, bool LoadResetParam=false)
		{
			bool bResult = false;
			LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", enLogLevel.Information);
			List<cItemCatalogue> Temp = new List<cItemCatalogue>();
			try
			{
				if (BrandIn==enBrandType.BrandBT)
				{
					bResult = LoadDeviceDescription(lcAppPaths[enPathName.FileDeviceDescriptionBT], ref Temp, LoadResetParam);	
				}
				else
				{
					bResult = LoadDeviceDescription(lcAppPaths[enPathName.FileDeviceDescriptionLG], ref Temp,LoadResetParam);
				}
				// The labels are decorated only after a successful load. Because Temp is rebuilt
				// on each call, each item gets the hardware-id suffix exactly once per load.
				if (bResult)
				{
					foreach (var item in Temp)
					{
						// Appends the hardware ids to both brand labels, for example a label "X"
						// with ID_HWs 12 and 13 becomes "X (12 - 13)". An empty ID_HWs gives "X
						// ()".
						item.strRESX_BT = string.Format("{0} ({1})", item.strRESX_BT, string.Join(" - ", item.ID_HWs.ToArray()));
						item.strRESX_LG = string.Format("{0} ({1})", item.strRESX_LG, string.Join(" - ", item.ID_HWs.ToArray()));						
					}
				}
			}
			catch (Exception ex)
			{
				LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, enLogLevel.Error);

			}
			ListItemCatalogue = Temp;
			return bResult;
		}

		/// <summary>
		/// Reads whichever description file SetDeviceDescriptionbyBrand last made current, always
		/// asking LoadDeviceDescription to load the reset parameters too.
		/// </summary>
		public bool GetCatalogueOffLine(ref List<cItemCatalogue> ListDevice)
		{
			bool bResult = false;
			LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", enLogLevel.Information);
			List<cItemCatalogue> Temp = new List<cItemCatalogue>();
			try
			{
				bResult = LoadDeviceDescription(lcAppPaths[enPathName.FileDeviceDescriptionCurrent], ref Temp, true);
			}
			catch (Exception ex)
			{
				LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, enLogLevel.Error);

			}
			ListDevice = Temp;
			return bResult;
		}
		
		/// <summary>
		/// Makes the brand's description file the current one by copying it over
		/// ProgramData\DeviceDescription.xml, then stores the brand in the user settings. An
		/// unknown brand is treated as BT.
		/// </summary>
		private bool SetDeviceDescriptionbyBrand(enBrandType Brand)
		{
			try
			{
				switch (Brand)
				{
					case enBrandType.BrandBT:
						// The current path is set before the copy, so if the copy throws, the path
						// already points to the ProgramData file while the brand setting stays as
						// it was, and the method returns false.
						lcAppPaths[enPathName.FileDeviceDescriptionCurrent] = Path.Combine(lcAppPaths[enPathName.ProgramData], "DeviceDescription.xml");
						File.Copy(lcAppPaths[enPathName.FileDeviceDescriptionBT], lcAppPaths[enPathName.FileDeviceDescriptionCurrent], true);
						break;
					case enBrandType.BrandLG:
						lcAppPaths[enPathName.FileDeviceDescriptionCurrent] = Path.Combine(lcAppPaths[enPathName.ProgramData], "DeviceDescription.xml");
						File.Copy(lcAppPaths[enPathName.FileDeviceDescriptionLG], lcAppPaths[enPathName.FileDeviceDescriptionCurrent], true);
						break;
					default:
						lcAppPaths[enPathName.FileDeviceDescriptionCurrent] = Path.Combine(lcAppPaths[enPathName.ProgramData], "DeviceDescription.xml");
						File.Copy(lcAppPaths[enPathName.FileDeviceDescriptionBT], lcAppPaths[enPathName.FileDeviceDescriptionCurrent], true);
						break;
				}
				// The brand is saved to settings only after the copy has succeeded.
				PCS.Properties.Settings.Default.BrandType = (int)Brand;
				PCS.Properties.Settings.Default.Save();	
				return true;
			}
			catch (Exception ex)
			{
				LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, enLogLevel.Error);
				return false;
			}
		}

        /// <summary>
        /// Lists the S10 devices whose DeviceNotS10 collection holds an entry with the given object
        /// code. Each is shown by its BT or LG description, following glBrandType, with its own
        /// CodObj as the value.
        /// </summary>
        public bool GetDeviceS10FromNotS10(int ObjCode, ref List<cValueDescription> ListDevice)
        {
            bool bResult = false;
            LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", enLogLevel.Information);
            List<cValueDescription> Temp = new List<cValueDescription>();
            try
            {

                // The double from clause yields one row for each matching pair, so an S10 device
                // that lists the same code twice appears twice in the result.
                var query = from Ds10 in lcCAnCrossDev.DeviceS10
                            from Dnots10 in Ds10.DeviceNotS10
                            where Dnots10.CodObj == ObjCode
                            select Ds10;


                if (query.Count() > 0)
                {
                    foreach (var ds10 in query)
                    {
						if (glBrandType == enBrandType.BrandBT)
							Temp.Add(new cValueDescription() { Description = ds10.DescriBT, Value = ds10.CodObj });						
						else
							Temp.Add(new cValueDescription() { Description = ds10.DescriLG, Value = ds10.CodObj });
					}
                    bResult = true;
                }
                // The result is true whenever the query completes, so true with an empty list
                // means that no S10 device refers to this code.
                bResult = true;
            }
            catch (Exception ex)
            {
                LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, enLogLevel.Error);

            }
            ListDevice = Temp;
            return bResult;
        }

        /// <summary>
        /// Looks up the S10 device whose own CodObj equals ObjCode and lists its IN values, each
        /// shown by its string form and carried as its own value. The In argument is not read here.
        /// </summary>
        public bool GetDeviceInS10FromNotS10(int ObjCode, int In, ref List<cValueDescription> ListDevice)
        {
            bool bResult = false;
            LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", enLogLevel.Information);
            List<cValueDescription> Temp = new List<cValueDescription>();
            try
            {

                var query = from Ds10 in lcCAnCrossDev.DeviceS10                            
                            where Ds10.CodObj == ObjCode                            
                            select Ds10;


                if (query.Count() > 0)
                {
                    foreach (var ds10 in query)
                    {
                        foreach (var item in ds10.INs)
                        {
                            Temp.Add(new cValueDescription() { Description =item.ToString() , Value = item });
                        }
                        // Only the first matching device contributes its INs; any further matches
                        // are ignored.
                        break;
                    }
                    bResult = true;
                }
                // As in GetDeviceS10FromNotS10, true is returned even when no device matches, so
                // the caller has to check for an empty list.
                bResult = true;
            }
            catch (Exception ex)
            {
                LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, enLogLevel.Error);

            }
            ListDevice = Temp;
            return bResult;
        }

        #region Rw XML Files

        /// <summary>
        /// Serializes ClassIn with XmlSerializer into a new XDocument that starts with the given
        /// comment, then saves it to FileOut, replacing any existing file.
        /// </summary>
        private bool Class2XML(object ClassIn, string Comment, string FileOut)
        {
            bool bResult = true;
            LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", enLogLevel.Information);
            try
            {
                if (File.Exists(FileOut))
                {
                    
                    // The old file is removed first, so an exception after this point leaves no
                    // file at FileOut.
                    File.Delete(FileOut);
                    
                }
                XmlSerializer serializer = new XmlSerializer(ClassIn.GetType());
                var document = new XDocument();
                document.Add(new XComment(Comment));
                using (var writer = document.CreateWriter())
                {
                    try
                    {
                        // A serialization error is logged and turns the result false; saving still
                        // follows.
                        serializer.Serialize(writer, ClassIn);
                    }
                    catch (Exception ex)
                    {
                        LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, enLogLevel.Error);
                        bResult = false;
                    }
                }
                document.Save(FileOut);

            }
            catch (Exception ex)
            {
                LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, enLogLevel.Error);
                bResult = false;
            }
            return bResult;
        }
        /// <summary>
        /// Deserializes FileIn into an instance of ClassType and returns it through ClassIn. A
        /// missing file returns false and leaves ClassIn as it was.
        /// </summary>
        private bool XML2Class(string FileIn, Type ClassType, ref object ClassIn)
        {
            bool bResult = true;
            LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", enLogLevel.Information);
            try
            {
                // The file's existence is the first check and sets the starting result.
                bResult = File.Exists(FileIn);
                if (bResult)
                {
                    StreamReader TextFile = null;
                    try
                    {
                        using (TextFile = new StreamReader(FileIn))
                        {
                            String strTextData = TextFile.ReadToEnd();

                        }
                        TextFile.Close();
                    }
                    catch (Exception ex)
                    {
                        LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, enLogLevel.Error);
                        TextFile?.Close();
                        bResult = false;
                    }
                    object result = null;
                    var serializer = new XmlSerializer(ClassType);
                    // FileMode.Open throws if the file vanished after the existence check; the
                    // outer catch then logs it and returns the result still true, with ClassIn
                    // unchanged.
                    using (var stream = new FileStream(FileIn, FileMode.Open))
                    {
                        try
                        {
                            
                            result = serializer.Deserialize(stream);
                            stream.Close();
                        }
                        catch (Exception ex)
                        {
                            LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, enLogLevel.Error);
                            stream.Close();
                            bResult = false;
                        }
                    }
					// On a failed deserialization, result is still null, so ClassIn is set to null
					// and false is returned.
					ClassIn = result;
                }

            }
            catch (Exception ex)
            {
                LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, enLogLevel.Error);
            }
            return bResult;
        }

        #endregion


        #endregion

        #region Log
        /// <summary>
        /// The short form writes an empty stack-trace field.
        /// </summary>
        public void LogWriteEntry(string Class, string Function, string Message, enLogLevel EntryType)
        {
            LogWriteEntry(Class, Function, Message, "", EntryType);
        }

        public void LogWriteEntry(string Class, string Function, string Message, string StackTrace, enLogLevel EntryType)
        {
            LogWriteEntryAction(Class, Function, Message, StackTrace, EntryType);
        }

        /// <summary>
        /// Appends one line to the day's log file when the entry's level passes glLoggingLevel.
        /// Nothing is written until lcAppPaths holds a FolderLog entry.
        /// </summary>
        private void LogWriteEntryAction(string Class, string Function, string Message, string StackTrace, enLogLevel EntryType)
        {
            try
            {
               
                
                if (lcAppPaths.ContainsKey(enPathName.FolderLog))
                {
                    bool lcbLoggingAllowed = false;
                    // The setting is a minimum: Information lets Information, Warning and Error
                    // through; Warning lets Warning and Error through; Error lets only Error
                    // through. Any other setting, and any other entry type, writes nothing.
                    switch (glLoggingLevel)
                    {
                        case enLogLevel.Information:
                            switch (EntryType)
                            {
                                case enLogLevel.Information:
                                case enLogLevel.Warning:
                                case enLogLevel.Error:
                                    lcbLoggingAllowed = true;
                                    break;
                                default:
                                    break;
                            }
                            break;
                        case enLogLevel.Warning:
                            switch (EntryType)
                            {
                                case enLogLevel.Warning:
                                case enLogLevel.Error:
                                    lcbLoggingAllowed = true;
                                    break;
                                default:

                                    break;
                            }
                            break;
                        case enLogLevel.Error:
                            switch (EntryType)
                            {

                                case enLogLevel.Error:
                                    lcbLoggingAllowed = true;
                                    break;
                                default:

                                    break;
                            }
                            break;
                        
                    }
                    string lcStrMessage = "";
                    
                    if (lcbLoggingAllowed)
                    {
                        // The file is per calendar day, named PowerControlStation_ followed by the
                        // date as ddMMyyyy and .log, so entries roll over to a new file at
                        // midnight.
                        string logFile = string.Format(Path.Combine(lcAppPaths[enPathName.FolderLog], string.Format("{0}_{1:ddMMyyyy}.log", "PowerControlStation", DateTime.Now)));
                        // Tab-separated fields: a time with milliseconds, then class, method,
                        // message and stack trace, which stays empty for the short overload.
                        lcStrMessage = string.Format("{0:HH:mm:ss:fff} \t{1} \t{2} \t{3} \t{4}", DateTime.Now, Class, Function, Message, StackTrace);
                        // The writer is opened in append mode and closed for each entry.
                        StreamWriter file = new StreamWriter(logFile,true);
                        file.WriteLine(lcStrMessage);
                        file.Close();
                    }
                   
                }

            }
            catch (Exception)
            {
                // Any failure while logging is swallowed, so a logging call never throws into its
                // caller.
                return;
            }
        }
        #endregion

        #region Manage Appo Strings. 

        /// <summary>
        /// Looks up a resource string by key. "ChangeUser_General" becomes "IDS_CHANGEUSER_GENERAL"
        /// before the lookup, and the resource manager's current UI culture applies.
        /// </summary>
        public string GetString(string Key)
        {
            // The check is case-sensitive, so a key such as "ids_x" gets a second prefix and
            // becomes "IDS_IDS_X".
            if (!Key.StartsWith("IDS_", StringComparison.Ordinal))
            {
                Key = "IDS_" + Key;
            }
            Key = Key.ToUpperInvariant();
            string str = Resources.ResourceManager.GetString(Key);
            // A missing key returns a visible "NOSTRING: IDS_..." marker instead of null, so
            // callers can always show the result.
            if (str == null)
            { 
                return string.Format("NOSTRING: {0}", Key); 
            } 
            
            else if (glTextId == true)
            {
                // When glTextId is on, the key is shown before the text, for example
                // "IDS_CHANGEUSER_GENERAL - text".
                return string.Format("{0} - {1}", Key, str);
            }
            return str;
        }

        /// <summary>
        /// Numeric form of GetString. 0 gives an empty string, and 42 looks up "IDS_42" in the
        /// culture named by cCommon.AppController.Language, with the same NOSTRING marker and
        /// glTextId prefix rules as GetString.
        /// </summary>
        public string GetStringbyIDS(int Key)
        {
            string str;
            if (Key ==0)
            {
                str = "";
            }
            else
            {
                string strIDKey = "IDS_" + Key.ToString();

                str = Resources.ResourceManager.GetString(strIDKey,System.Globalization.CultureInfo.GetCultureInfo(cCommon.AppController.Language));
                if (str == null)
                {
                    return string.Format("NOSTRING: {0}", strIDKey);
                }

                else if (glTextId == true)
                {
                    str = string.Format("{0} - {1}", strIDKey, str);
                }
            }
            return str;
        }

        #endregion

        #region Make Curva 

        /// <summary>
        /// Builds the reference curve lcCMakeCurve and the working curve lcCMakeCurveWork from the
        /// chart ranges, the device family and ConstantDiff, gives them the protection limits, and
        /// loads the device settings. It then tells the main form and redraws both curves. Returns
        /// false if the limits cannot be loaded or an exception occurs.
        /// </summary>
        public bool CMakeCurve_InitData()
        {
            try
            {
                List<CParameter_HP> ListLimit = null; 
                LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", enLogLevel.Information);
                // If no family matches lcDeviceData.FamilyDevice, fm is null and is passed to the
                // constructors as it is.
                CFamilyDevice fm = lcFamilyDeviceList.FamiliesDevice.Where(x => x.IdFamily == lcDeviceData.FamilyDevice).FirstOrDefault();
                lcCMakeCurve = new CMakeCurve(lcYRangeChart, lcXRangeChart, fm, lcDeviceData.ConstantDiff);
                lcCMakeCurveWork= new CMakeCurve(lcYRangeChart, lcXRangeChart, fm, lcDeviceData.ConstantDiff);
                // Limits are loaded even when off-line, because CMakeCurve_LoadLimit failing
                // aborts the method before the off-line replacement below.
                bool bResult = CMakeCurve_LoadLimit(ref ListLimit);
                if (!bResult)
                {
                    return false ;
                }
                // Off-line no breaker gives the limits: those of the chosen catalogue item are used.
                if (lcDeviceData.IsOffLine)
                {
                    ListLimit = cCommon.CParamOffLine.ItemCatalogue.PARAMETERS_HP;
                }
                lcCMakeCurve.ListLimit = ListLimit;
                lcCMakeCurveWork.ListLimit = ListLimit;
                // Both curves receive the same list instance and the rated current In from the
                // device data.
                lcCMakeCurve.LoadLimit(ListLimit, lcDeviceData.HPData_IN.In);
                lcCMakeCurveWork.LoadLimit(ListLimit, lcDeviceData.HPData_IN.In);
                // The settings are copied only into lcCMakeCurve; the clone on the next line then
                // replaces the working curve built above, so both start from identical data.
                CMakeCurve_InsertNewData();
                lcCMakeCurveWork = (CMakeCurve)lcCMakeCurve.Clone();
                lcCurrentForm = lcfrmMain;
                // The cast assumes lcfrmMain is a frmMain; the notification carries an empty
                // parameter dictionary.
                frmMain fr = (frmMain)lcCurrentForm;
                Dictionary<enTypeObject, object> Param = new Dictionary<enTypeObject, object>();
                fr.ActionCompleted(enRunAction.CMakeCurve_InitData, enActionResult.Success, Param);
                // The refreshes run after the form is told that initialization succeeded.
                CMakeCurve_Refresh();
                CMakeCurveWorking_Refresh(); 

                return true ;
            }
            catch (Exception ex)
            {
                LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, enLogLevel.Error);
                return false;
            }
        }

      
        /// <summary>
        /// Outcome of CMakeCurve_InsertNewData; only an exception produces Error.
        /// </summary>
        public enum EnCMakeCurve_InsertNewData
        {
            Success = 0,
            Error = 1

        }

        /// <summary>
        /// Copies every protection setting from lcDeviceData.HPData_IN into the matching _IN
        /// property of lcCMakeCurve. DataModify records whether any of them differed, and a change
        /// triggers a recalculation through ReverseCorrect(false).
        /// </summary>
        public EnCMakeCurve_InsertNewData CMakeCurve_InsertNewData()
        {
            try
            {
                // Reset first, so DataModify reflects only the differences found in this call.
                lcCMakeCurve.DataModify = false;
                if (lcCMakeCurve.In_IN != lcDeviceData.HPData_IN.In)
                {
                    lcCMakeCurve.DataModify = true;
                }
                lcCMakeCurve.In_IN = lcDeviceData.HPData_IN.In;
                if (lcCMakeCurve.Ir_IN != lcDeviceData.HPData_IN.Ir)
                {
                    lcCMakeCurve.DataModify = true;
                }
                lcCMakeCurve.Ir_IN = lcDeviceData.HPData_IN.Ir;
                if (lcCMakeCurve.I2T_TC_IN != lcDeviceData.HPData_IN.MagneticI2T)
                {
                    lcCMakeCurve.DataModify = true;
                }
                lcCMakeCurve.I2T_TC_IN = lcDeviceData.HPData_IN.MagneticI2T;
                if (lcCMakeCurve.Tr_IN != lcDeviceData.HPData_IN.Tr)
                {
                    lcCMakeCurve.DataModify = true;
                }
                lcCMakeCurve.Tr_IN = lcDeviceData.HPData_IN.Tr;


                if (lcCMakeCurve.Im_IN != lcDeviceData.HPData_IN.Im)
                {
                    lcCMakeCurve.DataModify = true;
                }
                lcCMakeCurve.Im_IN = lcDeviceData.HPData_IN.Im;
                if (lcCMakeCurve.Tm_IN != lcDeviceData.HPData_IN.Tm)
                {
                    lcCMakeCurve.DataModify = true;
                }
                lcCMakeCurve.Tm_IN = lcDeviceData.HPData_IN.Tm;
                // Uses the I2T flag just copied above, so the new flag decides whether Tm is
                // stored as the I2T or the non-I2T magnetic time; the other slot keeps its earlier
                // value.
                if (lcCMakeCurve.I2T_TC_IN)
                {
                    lcCMakeCurve.TmxI2T_IN = lcCMakeCurve.Tm_IN;
                }
                else
                {
                    lcCMakeCurve.TmxNoI2T_IN = lcCMakeCurve.Tm_IN;
                }

                if (lcCMakeCurve.Ii_IN != lcDeviceData.HPData_IN.Ii)
                {
                    lcCMakeCurve.DataModify = true;
                }
                lcCMakeCurve.Ii_IN = lcDeviceData.HPData_IN.Ii;
                if (lcCMakeCurve.N_IN != lcDeviceData.HPData_IN.N)
                {
                    lcCMakeCurve.DataModify = true;
                }
                lcCMakeCurve.N_IN = lcDeviceData.HPData_IN.N;

                if (lcCMakeCurve.Ig_IN != lcDeviceData.HPData_IN.Ig)
                {
                    lcCMakeCurve.DataModify = true;
                }
                lcCMakeCurve.Ig_IN = lcDeviceData.HPData_IN.Ig;
                if (lcCMakeCurve.I2T_TG_IN != lcDeviceData.HPData_IN.EarthFaultI2T)
                {
                    lcCMakeCurve.DataModify = true;
                }
                lcCMakeCurve.I2T_TG_IN = lcDeviceData.HPData_IN.EarthFaultI2T;
                if (lcCMakeCurve.Tg_IN != lcDeviceData.HPData_IN.Tg)
                {
                    lcCMakeCurve.DataModify = true;
                }
                lcCMakeCurve.Tg_IN = lcDeviceData.HPData_IN.Tg;
                // Same rule for the earth-fault time: the freshly copied I2T_TG_IN selects which
                // Tg slot receives Tg_IN.
                if (lcCMakeCurve.I2T_TG_IN)
                {
                    lcCMakeCurve.TgxI2T_IN = lcCMakeCurve.Tg_IN;
                }
                else
                {
                    lcCMakeCurve.TgxNoI2T_IN = lcCMakeCurve.Tg_IN;
                }
                if (lcCMakeCurve.ThermicEnabled_IN != lcDeviceData.HPData_IN.ThermalEnabled)
                {
                    lcCMakeCurve.DataModify = true;
                }
                lcCMakeCurve.ThermicEnabled_IN = lcDeviceData.HPData_IN.ThermalEnabled;
                if (lcCMakeCurve.MEM_T_IN != lcDeviceData.HPData_IN.MEM_T)
                {
                    lcCMakeCurve.DataModify = true;
                }
                lcCMakeCurve.MEM_T_IN = lcDeviceData.HPData_IN.MEM_T;
                if (lcCMakeCurve.MagneticEnabled_IN != lcDeviceData.HPData_IN.MagneticEnabled)
                {
                    lcCMakeCurve.DataModify = true;
                }
                lcCMakeCurve.MagneticEnabled_IN = lcDeviceData.HPData_IN.MagneticEnabled;
                if (lcCMakeCurve.InstantEnabled_IN != lcDeviceData.HPData_IN.IstantEnabled)
                {
                    lcCMakeCurve.DataModify = true;
                }
                lcCMakeCurve.InstantEnabled_IN = lcDeviceData.HPData_IN.IstantEnabled;
                if (lcCMakeCurve.EarthFaultEnabled_IN != lcDeviceData.HPData_IN.EarthFaultEnabled)
                {
                    lcCMakeCurve.DataModify = true;
                }
                lcCMakeCurve.EarthFaultEnabled_IN = lcDeviceData.HPData_IN.EarthFaultEnabled;
                if (lcCMakeCurve.NProtection_IN != lcDeviceData.HPData_IN.NeutralProtectionEnabled)
                {
                    lcCMakeCurve.DataModify = true;
                }
                lcCMakeCurve.NProtection_IN = lcDeviceData.HPData_IN.NeutralProtectionEnabled;
                if (lcCMakeCurve.IDNProtection_IN != lcDeviceData.HPData_IN.DiffEnabled)
                {
                    lcCMakeCurve.DataModify = true;
                }
                lcCMakeCurve.IDNProtection_IN = lcDeviceData.HPData_IN.DiffEnabled;
                //Presence
                if (lcCMakeCurve.ThermalPresence_IN != lcDeviceData.HPData_IN.ThermalPresence)
                {
                    lcCMakeCurve.DataModify = true;
                }
                lcCMakeCurve.ThermalPresence_IN = lcDeviceData.HPData_IN.ThermalPresence;
                if (lcCMakeCurve.MagneticPresence_IN != lcDeviceData.HPData_IN.MagneticPresence)
                {
                    lcCMakeCurve.DataModify = true;
                }
                lcCMakeCurve.MagneticPresence_IN = lcDeviceData.HPData_IN.MagneticPresence;
                if (lcCMakeCurve.IstantPresence_IN != lcDeviceData.HPData_IN.IstantPresence)
                {
                    lcCMakeCurve.DataModify = true;
                }
                lcCMakeCurve.IstantPresence_IN = lcDeviceData.HPData_IN.IstantPresence;
                if (lcCMakeCurve.EarthFaultPresence_IN != lcDeviceData.HPData_IN.EarthFaultPresence)
                {
                    lcCMakeCurve.DataModify = true;
                }
                lcCMakeCurve.EarthFaultPresence_IN = lcDeviceData.HPData_IN.EarthFaultPresence;
                if (lcCMakeCurve.NeutralPresence_IN != lcDeviceData.HPData_IN.NeutralPresence)
                {
                    lcCMakeCurve.DataModify = true;
                }
                lcCMakeCurve.NeutralPresence_IN = lcDeviceData.HPData_IN.NeutralPresence;
                if (lcCMakeCurve.DiffPresence_IN != lcDeviceData.HPData_IN.DiffPresence)
                {
                    lcCMakeCurve.DataModify = true;
                }
                lcCMakeCurve.DiffPresence_IN = lcDeviceData.HPData_IN.DiffPresence;


                if (lcCMakeCurve.IDN_IN != lcDeviceData.HPData_IN.Idn)
                {
                    lcCMakeCurve.DataModify = true;
                }
                lcCMakeCurve.IDN_IN = lcDeviceData.HPData_IN.Idn;
                if (lcCMakeCurve.TDN_IN != lcDeviceData.HPData_IN.Tdn)
                {
                    lcCMakeCurve.DataModify = true;
                }
                lcCMakeCurve.TDN_IN = lcDeviceData.HPData_IN.Tdn;

                if (lcCMakeCurve.I3_IN != lcDeviceData.HPData_IN.I3)
                {
                    lcCMakeCurve.DataModify = true;
                }
                lcCMakeCurve.I3_IN = lcDeviceData.HPData_IN.I3;
                if (lcCMakeCurve.T3_IN != lcDeviceData.HPData_IN.T3)
                {
                    lcCMakeCurve.DataModify = true;
                }
                lcCMakeCurve.T3_IN = lcDeviceData.HPData_IN.T3;
                // ReverseCorrect runs only when at least one setting differed; unchanged data
                // leaves the curve as it was.
                if (lcCMakeCurve.DataModify)
                {
                    lcCMakeCurve.ReverseCorrect(false);
                }

                // With thermal protection disabled, Trx_IN takes Tr straight from the device data;
                // this assignment comes after the ReverseCorrect call.
                if (!lcDeviceData.HPData_IN.ThermalEnabled)
                {
                    lcCMakeCurve.Trx_IN = lcDeviceData.HPData_IN.Tr;

                }
                // Both branches return Success, so a caller cannot tell from the result whether
                // anything changed and must read DataModify instead.
                if (lcCMakeCurve.DataModify)
                {
                    return EnCMakeCurve_InsertNewData.Success;
                }
                return EnCMakeCurve_InsertNewData.Success;
            }
            catch (Exception ex)
            {
                LogWriteEntry(GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, enLogLevel.Error);
                return EnCMakeCurve_InsertNewData.Error;
            }
        }

        #endregion


    }
}
