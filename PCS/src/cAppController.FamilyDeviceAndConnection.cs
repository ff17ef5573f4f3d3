/*
 * Sets up the controller's factory data files, its reaction to a detected device, the offline mode
 * and the switches between the main form and modal wait forms. CreateFamilyDevice and
 * CreateUserFunction build fixed object graphs and write them as XML through Class2XML into the
 * ProgramData folder from lcAppPaths. DeviceFound merges the loaded per-user function flags with
 * the boot state, the firmware state and the session type, then sends the result to the main form.
 * GoOffLine fills a new lcDeviceData from cCommon.CParamOffLine before the offline wait dialog
 * runs. The Prepare methods expect lcCurrentForm to hold the main form and leave it pointing at a
 * new wait form.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Reflection;
using Calravia.ModBusLibrary;
using static Calravia.ModBusLibrary.Library;
using System.Windows.Forms;
using System.Xml.Serialization;
using DevExpress.XtraSplashScreen;

namespace PCS
{
    public partial class cAppController
    {
        #region Create object used in the Facotry code point

        /// <summary>
        /// Builds five device families with ids 1 to 5, each holding a list of protections, and
        /// each protection holding an ordered list of read-to-real value rules. The whole tree is
        /// written to FamilyDevice.xml. There is no try/catch, so an exception from the path lookup
        /// or from Class2XML reaches the caller, and Class2XML's result is not checked.
        /// </summary>
        private void CreateFamilyDevice()
        {
            // The families are appended in id order, and the XML keeps that order.
            CFamilyDeviceList lcFamilyDevice = new CFamilyDeviceList();
            PCSMakeCurve.CFamilyDevice lcItem = null;

            // One variable is reused for every protection, but each block assigns a new instance
            // before filling it, so protections already added to a family are not changed by the
            // next block.
            PCSMakeCurve.CFamilyDeviceProtection lcProtection = null;

            // VECCHI SCATOLATI
            lcItem = new PCSMakeCurve.CFamilyDevice();
            // Family 1 has one rule for each of three protection types (Thermic, Magnetic,
            // EarthFault) and no Istant protection.
            lcItem.IdFamily = 1;
            lcItem.FamilyDescription = "Vecchi scatolati S1";
            lcItem.ProtectionRules = new List<PCSMakeCurve.CFamilyDeviceProtection>();

            lcProtection = new PCSMakeCurve.CFamilyDeviceProtection();
            lcProtection.ProtectonType = PCSMakeCurve.CFamilyDeviceProtection.ENProtectonType.Thermic;
            lcProtection.Rules = new List<PCSMakeCurve.CFamilyDeviceProtectionValue>();
            // Every rule in this method uses CompareType Equal and pairs a ReadValue with a
            // RealValue. Here a reading of 0.1 pairs with 0.11.
            lcProtection.Rules.Add(new PCSMakeCurve.CFamilyDeviceProtectionValue()
            {
                CompareType = PCSMakeCurve.CFamilyDeviceProtectionValue.ENCompareType.Equal,
                ReadValue = 0.1,
                RealValue = 0.11,
            });
            lcItem.ProtectionRules.Add(lcProtection);

            lcProtection = new PCSMakeCurve.CFamilyDeviceProtection();
            lcProtection.ProtectonType = PCSMakeCurve.CFamilyDeviceProtection.ENProtectonType.Magnetic;
            lcProtection.Rules = new List<PCSMakeCurve.CFamilyDeviceProtectionValue>();
            lcProtection.Rules.Add(new PCSMakeCurve.CFamilyDeviceProtectionValue()
            {
                CompareType = PCSMakeCurve.CFamilyDeviceProtectionValue.ENCompareType.Equal,
                ReadValue = 0.1,
                RealValue = 0.11,
            });
            lcItem.ProtectionRules.Add(lcProtection);

            lcProtection = new PCSMakeCurve.CFamilyDeviceProtection();
            lcProtection.ProtectonType = PCSMakeCurve.CFamilyDeviceProtection.ENProtectonType.EarthFault;
            lcProtection.Rules = new List<PCSMakeCurve.CFamilyDeviceProtectionValue>();
            lcProtection.Rules.Add(new PCSMakeCurve.CFamilyDeviceProtectionValue()
            {
                CompareType = PCSMakeCurve.CFamilyDeviceProtectionValue.ENCompareType.Equal,
                ReadValue = 0.1,
                RealValue = 0.11,
            });
            lcItem.ProtectionRules.Add(lcProtection);

            lcFamilyDevice.FamiliesDevice.Add(lcItem);


            // VECCHI SCATOLATI 2
            lcItem = new PCSMakeCurve.CFamilyDevice();
            // Family 2 gives each of its three protection types the same three rules: read 0 gives
            // 0.07, read 0.1 gives 0.11, and a second read 0.1 gives RealValue -1.
            lcItem.IdFamily = 2;
            lcItem.FamilyDescription = "Vecchi scatolati S2/Sg";
            lcItem.ProtectionRules = new List<PCSMakeCurve.CFamilyDeviceProtection>();

            lcProtection = new PCSMakeCurve.CFamilyDeviceProtection();
            lcProtection.ProtectonType = PCSMakeCurve.CFamilyDeviceProtection.ENProtectonType.Thermic;
            lcProtection.Rules = new List<PCSMakeCurve.CFamilyDeviceProtectionValue>();
            lcProtection.Rules.Add(new PCSMakeCurve.CFamilyDeviceProtectionValue()
            {
                CompareType = PCSMakeCurve.CFamilyDeviceProtectionValue.ENCompareType.Equal,
                ReadValue = 0,
                RealValue = 0.07,
            });
            lcProtection.Rules.Add(new PCSMakeCurve.CFamilyDeviceProtectionValue()
            {
                CompareType = PCSMakeCurve.CFamilyDeviceProtectionValue.ENCompareType.Equal,
                ReadValue = 0.1,
                RealValue = 0.11,
            });
            // The summary written with the file says a RealValue of -1 means the value read from
            // the device is used. This rule shares ReadValue 0.1 with the previous one, and list
            // order is kept in the XML, so moving rules changes the file's order.
            lcProtection.Rules.Add(new PCSMakeCurve.CFamilyDeviceProtectionValue()
            {
                CompareType = PCSMakeCurve.CFamilyDeviceProtectionValue.ENCompareType.Equal,
                ReadValue = 0.1,
                RealValue = -1,
            });
            lcItem.ProtectionRules.Add(lcProtection);

            lcProtection = new PCSMakeCurve.CFamilyDeviceProtection();
            lcProtection.ProtectonType = PCSMakeCurve.CFamilyDeviceProtection.ENProtectonType.Magnetic;
            lcProtection.Rules = new List<PCSMakeCurve.CFamilyDeviceProtectionValue>();
            lcProtection.Rules.Add(new PCSMakeCurve.CFamilyDeviceProtectionValue()
            {
                CompareType = PCSMakeCurve.CFamilyDeviceProtectionValue.ENCompareType.Equal,
                ReadValue = 0,
                RealValue = 0.07,
            });
            lcProtection.Rules.Add(new PCSMakeCurve.CFamilyDeviceProtectionValue()
            {
                CompareType = PCSMakeCurve.CFamilyDeviceProtectionValue.ENCompareType.Equal,
                ReadValue = 0.1,
                RealValue = 0.11,
            });
            lcProtection.Rules.Add(new PCSMakeCurve.CFamilyDeviceProtectionValue()
            {
                CompareType = PCSMakeCurve.CFamilyDeviceProtectionValue.ENCompareType.Equal,
                ReadValue = 0.1,
                RealValue = -1,
            });
            lcItem.ProtectionRules.Add(lcProtection);

            lcProtection = new PCSMakeCurve.CFamilyDeviceProtection();
            lcProtection.ProtectonType = PCSMakeCurve.CFamilyDeviceProtection.ENProtectonType.EarthFault;
            lcProtection.Rules = new List<PCSMakeCurve.CFamilyDeviceProtectionValue>();
            lcProtection.Rules.Add(new PCSMakeCurve.CFamilyDeviceProtectionValue()
            {
                CompareType = PCSMakeCurve.CFamilyDeviceProtectionValue.ENCompareType.Equal,
                ReadValue = 0,
                RealValue = 0.07,
            });
            lcProtection.Rules.Add(new PCSMakeCurve.CFamilyDeviceProtectionValue()
            {
                CompareType = PCSMakeCurve.CFamilyDeviceProtectionValue.ENCompareType.Equal,
                ReadValue = 0.1,
                RealValue = 0.11,
            });
            lcProtection.Rules.Add(new PCSMakeCurve.CFamilyDeviceProtectionValue()
            {
                CompareType = PCSMakeCurve.CFamilyDeviceProtectionValue.ENCompareType.Equal,
                ReadValue = 0.1,
                RealValue = -1,
            });
            lcItem.ProtectionRules.Add(lcProtection);

            lcFamilyDevice.FamiliesDevice.Add(lcItem);


            //NUOVI SCATOLATI
            lcItem = new PCSMakeCurve.CFamilyDevice();
            // Family 3 uses the same three-rule pattern on reads 0.04 and 0.08 (0.04 to 0.07, 0.08
            // to 0.11, 0.08 to -1) and adds a fourth protection, Istant.
            lcItem.IdFamily = 3;
            lcItem.FamilyDescription = "Nuovi scatolati S10";
            lcItem.ProtectionRules = new List<PCSMakeCurve.CFamilyDeviceProtection>();

            lcProtection = new PCSMakeCurve.CFamilyDeviceProtection();
            lcProtection.ProtectonType = PCSMakeCurve.CFamilyDeviceProtection.ENProtectonType.Thermic;
            lcProtection.Rules = new List<PCSMakeCurve.CFamilyDeviceProtectionValue>();
            lcProtection.Rules.Add(new PCSMakeCurve.CFamilyDeviceProtectionValue()
            {
                CompareType = PCSMakeCurve.CFamilyDeviceProtectionValue.ENCompareType.Equal,
                ReadValue = 0.04,
                RealValue = 0.07,
            });
            lcProtection.Rules.Add(new PCSMakeCurve.CFamilyDeviceProtectionValue()
            {
                CompareType = PCSMakeCurve.CFamilyDeviceProtectionValue.ENCompareType.Equal,
                ReadValue = 0.08,
                RealValue = 0.11,
            });
            lcProtection.Rules.Add(new PCSMakeCurve.CFamilyDeviceProtectionValue()
            {
                CompareType = PCSMakeCurve.CFamilyDeviceProtectionValue.ENCompareType.Equal,
                ReadValue = 0.08,
                RealValue = -1,
            });
            lcItem.ProtectionRules.Add(lcProtection);

            lcProtection = new PCSMakeCurve.CFamilyDeviceProtection();
            lcProtection.ProtectonType = PCSMakeCurve.CFamilyDeviceProtection.ENProtectonType.Magnetic;
            lcProtection.Rules = new List<PCSMakeCurve.CFamilyDeviceProtectionValue>();
            lcProtection.Rules.Add(new PCSMakeCurve.CFamilyDeviceProtectionValue()
            {
                CompareType = PCSMakeCurve.CFamilyDeviceProtectionValue.ENCompareType.Equal,
                ReadValue = 0.04,
                RealValue = 0.07,
            });
            lcProtection.Rules.Add(new PCSMakeCurve.CFamilyDeviceProtectionValue()
            {
                CompareType = PCSMakeCurve.CFamilyDeviceProtectionValue.ENCompareType.Equal,
                ReadValue = 0.08,
                RealValue = 0.11,
            });
            lcProtection.Rules.Add(new PCSMakeCurve.CFamilyDeviceProtectionValue()
            {
                CompareType = PCSMakeCurve.CFamilyDeviceProtectionValue.ENCompareType.Equal,
                ReadValue = 0.08,
                RealValue = -1,
            });
            lcItem.ProtectionRules.Add(lcProtection);

            lcProtection = new PCSMakeCurve.CFamilyDeviceProtection();
            lcProtection.ProtectonType = PCSMakeCurve.CFamilyDeviceProtection.ENProtectonType.EarthFault;
            lcProtection.Rules = new List<PCSMakeCurve.CFamilyDeviceProtectionValue>();
            lcProtection.Rules.Add(new PCSMakeCurve.CFamilyDeviceProtectionValue()
            {
                CompareType = PCSMakeCurve.CFamilyDeviceProtectionValue.ENCompareType.Equal,
                ReadValue = 0.04,
                RealValue = 0.07,
            });
            lcProtection.Rules.Add(new PCSMakeCurve.CFamilyDeviceProtectionValue()
            {
                CompareType = PCSMakeCurve.CFamilyDeviceProtectionValue.ENCompareType.Equal,
                ReadValue = 0.08,
                RealValue = 0.11,
            });
            lcProtection.Rules.Add(new PCSMakeCurve.CFamilyDeviceProtectionValue()
            {
                CompareType = PCSMakeCurve.CFamilyDeviceProtectionValue.ENCompareType.Equal,
                ReadValue = 0.08,
                RealValue = -1,
            });
            lcItem.ProtectionRules.Add(lcProtection);

            lcProtection = new PCSMakeCurve.CFamilyDeviceProtection();
            // Istant protections appear only in families 3, 4 and 5, each with a single rule
            // mapping 0.04 to 0.055.
            lcProtection.ProtectonType = PCSMakeCurve.CFamilyDeviceProtection.ENProtectonType.Istant;
            lcProtection.Rules = new List<PCSMakeCurve.CFamilyDeviceProtectionValue>();
            lcProtection.Rules.Add(new PCSMakeCurve.CFamilyDeviceProtectionValue()
            {
                CompareType = PCSMakeCurve.CFamilyDeviceProtectionValue.ENCompareType.Equal,
                ReadValue = 0.04,
                RealValue = 0.055,
            });
            lcItem.ProtectionRules.Add(lcProtection);

            lcFamilyDevice.FamiliesDevice.Add(lcItem);

            // VECCHI APERTI
            lcItem = new PCSMakeCurve.CFamilyDevice();
            // Family 4 copies family 2's read values for Thermic, Magnetic and EarthFault and adds
            // the same Istant rule as family 3.
            lcItem.IdFamily = 4;
            lcItem.FamilyDescription = "Vecchi aperti MP4/MP6";
            lcItem.ProtectionRules = new List<PCSMakeCurve.CFamilyDeviceProtection>();

            lcProtection = new PCSMakeCurve.CFamilyDeviceProtection();
            lcProtection.ProtectonType = PCSMakeCurve.CFamilyDeviceProtection.ENProtectonType.Thermic;
            lcProtection.Rules = new List<PCSMakeCurve.CFamilyDeviceProtectionValue>();
            lcProtection.Rules.Add(new PCSMakeCurve.CFamilyDeviceProtectionValue()
            {
                CompareType = PCSMakeCurve.CFamilyDeviceProtectionValue.ENCompareType.Equal,
                ReadValue = 0,
                RealValue = 0.07,
            });
            lcProtection.Rules.Add(new PCSMakeCurve.CFamilyDeviceProtectionValue()
            {
                CompareType = PCSMakeCurve.CFamilyDeviceProtectionValue.ENCompareType.Equal,
                ReadValue = 0.1,
                RealValue = 0.11,
            });
            lcProtection.Rules.Add(new PCSMakeCurve.CFamilyDeviceProtectionValue()
            {
                CompareType = PCSMakeCurve.CFamilyDeviceProtectionValue.ENCompareType.Equal,
                ReadValue = 0.1,
                RealValue = -1,
            });
            lcItem.ProtectionRules.Add(lcProtection);

            lcProtection = new PCSMakeCurve.CFamilyDeviceProtection();
            lcProtection.ProtectonType = PCSMakeCurve.CFamilyDeviceProtection.ENProtectonType.Magnetic;
            lcProtection.Rules = new List<PCSMakeCurve.CFamilyDeviceProtectionValue>();
            lcProtection.Rules.Add(new PCSMakeCurve.CFamilyDeviceProtectionValue()
            {
                CompareType = PCSMakeCurve.CFamilyDeviceProtectionValue.ENCompareType.Equal,
                ReadValue = 0,
                RealValue = 0.07,
            });
            lcProtection.Rules.Add(new PCSMakeCurve.CFamilyDeviceProtectionValue()
            {
                CompareType = PCSMakeCurve.CFamilyDeviceProtectionValue.ENCompareType.Equal,
                ReadValue = 0.1,
                RealValue = 0.11,
            });
            lcProtection.Rules.Add(new PCSMakeCurve.CFamilyDeviceProtectionValue()
            {
                CompareType = PCSMakeCurve.CFamilyDeviceProtectionValue.ENCompareType.Equal,
                ReadValue = 0.1,
                RealValue = -1,
            });
            lcItem.ProtectionRules.Add(lcProtection);

            lcProtection = new PCSMakeCurve.CFamilyDeviceProtection();
            lcProtection.ProtectonType = PCSMakeCurve.CFamilyDeviceProtection.ENProtectonType.EarthFault;
            lcProtection.Rules = new List<PCSMakeCurve.CFamilyDeviceProtectionValue>();
            lcProtection.Rules.Add(new PCSMakeCurve.CFamilyDeviceProtectionValue()
            {
                CompareType = PCSMakeCurve.CFamilyDeviceProtectionValue.ENCompareType.Equal,
                ReadValue = 0,
                RealValue = 0.07,
            });
            lcProtection.Rules.Add(new PCSMakeCurve.CFamilyDeviceProtectionValue()
            {
                CompareType = PCSMakeCurve.CFamilyDeviceProtectionValue.ENCompareType.Equal,
                ReadValue = 0.1,
                RealValue = 0.11,
            });
            lcProtection.Rules.Add(new PCSMakeCurve.CFamilyDeviceProtectionValue()
            {
                CompareType = PCSMakeCurve.CFamilyDeviceProtectionValue.ENCompareType.Equal,
                ReadValue = 0.1,
                RealValue = -1,
            });
            lcItem.ProtectionRules.Add(lcProtection);

            lcProtection = new PCSMakeCurve.CFamilyDeviceProtection();
            lcProtection.ProtectonType = PCSMakeCurve.CFamilyDeviceProtection.ENProtectonType.Istant;
            lcProtection.Rules = new List<PCSMakeCurve.CFamilyDeviceProtectionValue>();
            lcProtection.Rules.Add(new PCSMakeCurve.CFamilyDeviceProtectionValue()
            {
                CompareType = PCSMakeCurve.CFamilyDeviceProtectionValue.ENCompareType.Equal,
                ReadValue = 0.04,
                RealValue = 0.055,
            });
            lcItem.ProtectionRules.Add(lcProtection);

            lcFamilyDevice.FamiliesDevice.Add(lcItem);


            // NUOVI APERTI
            lcItem = new PCSMakeCurve.CFamilyDevice();
            // Family 5 repeats family 3's rule values exactly. Only the id and the description
            // differ.
            lcItem.IdFamily = 5;
            lcItem.FamilyDescription = "Nuovi aperti MP2.10/MP4.10";
            lcItem.ProtectionRules = new List<PCSMakeCurve.CFamilyDeviceProtection>();

            lcProtection = new PCSMakeCurve.CFamilyDeviceProtection();
            lcProtection.ProtectonType = PCSMakeCurve.CFamilyDeviceProtection.ENProtectonType.Thermic;
            lcProtection.Rules = new List<PCSMakeCurve.CFamilyDeviceProtectionValue>();
            lcProtection.Rules.Add(new PCSMakeCurve.CFamilyDeviceProtectionValue()
            {
                CompareType = PCSMakeCurve.CFamilyDeviceProtectionValue.ENCompareType.Equal,
                ReadValue = 0.04,
                RealValue = 0.07,
            });
            lcProtection.Rules.Add(new PCSMakeCurve.CFamilyDeviceProtectionValue()
            {
                CompareType = PCSMakeCurve.CFamilyDeviceProtectionValue.ENCompareType.Equal,
                ReadValue = 0.08,
                RealValue = 0.11,
            });
            lcProtection.Rules.Add(new PCSMakeCurve.CFamilyDeviceProtectionValue()
            {
                CompareType = PCSMakeCurve.CFamilyDeviceProtectionValue.ENCompareType.Equal,
                ReadValue = 0.08,
                RealValue = -1,
            });
            lcItem.ProtectionRules.Add(lcProtection);

            lcProtection = new PCSMakeCurve.CFamilyDeviceProtection();
            lcProtection.ProtectonType = PCSMakeCurve.CFamilyDeviceProtection.ENProtectonType.Magnetic;
            lcProtection.Rules = new List<PCSMakeCurve.CFamilyDeviceProtectionValue>();
            lcProtection.Rules.Add(new PCSMakeCurve.CFamilyDeviceProtectionValue()
            {
                CompareType = PCSMakeCurve.CFamilyDeviceProtectionValue.ENCompareType.Equal,
                ReadValue = 0.04,
                RealValue = 0.07,
            });
            lcProtection.Rules.Add(new PCSMakeCurve.CFamilyDeviceProtectionValue()
            {
                CompareType = PCSMakeCurve.CFamilyDeviceProtectionValue.ENCompareType.Equal,
                ReadValue = 0.08,
                RealValue = 0.11,
            });
            lcProtection.Rules.Add(new PCSMakeCurve.CFamilyDeviceProtectionValue()
            {
                CompareType = PCSMakeCurve.CFamilyDeviceProtectionValue.ENCompareType.Equal,
                ReadValue = 0.08,
                RealValue = -1,
            });
            lcItem.ProtectionRules.Add(lcProtection);

            lcProtection = new PCSMakeCurve.CFamilyDeviceProtection();
            lcProtection.ProtectonType = PCSMakeCurve.CFamilyDeviceProtection.ENProtectonType.EarthFault;
            lcProtection.Rules = new List<PCSMakeCurve.CFamilyDeviceProtectionValue>();
            lcProtection.Rules.Add(new PCSMakeCurve.CFamilyDeviceProtectionValue()
            {
                CompareType = PCSMakeCurve.CFamilyDeviceProtectionValue.ENCompareType.Equal,
                ReadValue = 0.04,
                RealValue = 0.07,
            });
            lcProtection.Rules.Add(new PCSMakeCurve.CFamilyDeviceProtectionValue()
            {
                CompareType = PCSMakeCurve.CFamilyDeviceProtectionValue.ENCompareType.Equal,
                ReadValue = 0.08,
                RealValue = 0.11,
            });
            lcProtection.Rules.Add(new PCSMakeCurve.CFamilyDeviceProtectionValue()
            {
                CompareType = PCSMakeCurve.CFamilyDeviceProtectionValue.ENCompareType.Equal,
                ReadValue = 0.08,
                RealValue = -1,
            });
            lcItem.ProtectionRules.Add(lcProtection);

            lcProtection = new PCSMakeCurve.CFamilyDeviceProtection();
            lcProtection.ProtectonType = PCSMakeCurve.CFamilyDeviceProtection.ENProtectonType.Istant;
            lcProtection.Rules = new List<PCSMakeCurve.CFamilyDeviceProtectionValue>();
            lcProtection.Rules.Add(new PCSMakeCurve.CFamilyDeviceProtectionValue()
            {
                CompareType = PCSMakeCurve.CFamilyDeviceProtectionValue.ENCompareType.Equal,
                ReadValue = 0.04,
                RealValue = 0.055,
            });
            lcItem.ProtectionRules.Add(lcProtection);

            lcFamilyDevice.FamiliesDevice.Add(lcItem);

            // lcAppPaths is indexed by enum, so a missing ProgramData entry throws before anything
            // is written.
            string lcFilename = System.IO.Path.Combine(lcAppPaths[cCommon.enPathName.ProgramData],
                                "FamilyDevice.xml");

            // The summary lists, as plain text, the enum names a person editing the XML may use,
            // including FixIstant, which none of the families above use. It is literal text and
            // does not follow later changes to the enums.
            string lcSummary = "Summary\nProtectonType values:\n\tThermic\n\tMagnetic\n\tEarthFault\n\tIstant\n\tFixIstant\n\nCompareType values:\n\tEqual\n\tMajor\n\tMinor\n\nIf RealValue is equal -1, the value used is the one read from device\n"; 

            // The summary is passed with the object so that Class2XML can place it in the output
            // file next to the serialized data.
            Class2XML(lcFamilyDevice, lcSummary, lcFilename);
        }

        /// <summary>
        /// Writes the per-user function table to PCS_FunctionAvailable.xml and returns whether
        /// Class2XML succeeded. Any exception is logged and turned into false.
        /// </summary>
        private Boolean CreateUserFunction()
        {
            try
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);

                // Path file
                String lcFilename = Path.Combine(lcAppPaths[cCommon.enPathName.ProgramData],
                    "PCS_FunctionAvailable.xml");
                String lcSummary = "";
                // PopulateClass fills the instance before serialization, so the file holds
                // populated data rather than a freshly constructed object.
                FunctionbyUser lcClass = new FunctionbyUser();
                lcClass.PopulateClass();
                // Summary
                lcSummary = " \r\n" +
                            "                            PCS_FunctionAvailable.xml\r\n" +
                            "                            -----------------------------------------------------------\r\n" +
                            "                            TAG UserType USE ENUser\r\n" +
                            "                            TAG FunctionType USE ENFunctionType\r\n" +
                            "                            -----------------------------------------------------------\r\n" +
                            "\r\n\r\n" +

                            "                            public enum ENUser\r\n" +
                            "                            {\r\n" +
                            "                                General,\r\n" +
                            "                                Customer,\r\n" +
                            "                                Private,\r\n" +
                            "                                Factory,\r\n" +
                            "                            }\r\n" +

                            "                            public enum ENFunctionType\r\n" +
                            "                            {\r\n" +
                            "                                Monitoring,\r\n" +
                            "                                Report,\r\n" +
                            "                                Test,\r\n" +
                            "                                WriteHPConfig,\r\n" +
                            "                                WriteHPConfigWithPIN,\r\n" +
                            "                                Upgrade,\r\n" +
                            "                            }\r\n" +
                            "                            ";

                // A false result from the serializer reaches the caller the same way as a caught
                // exception.
                return Class2XML(lcClass, lcSummary, lcFilename);
            }
            catch (Exception ex)
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Handles a newly detected device. It reads the optional boot and firmware flags from
        /// ObjectSend and decides whether the device counts as HP. It builds the enabled-functions
        /// map from the loaded user settings, the device state, the previous map and the session
        /// type. It then reports DeviceFound to the main form. It returns false, without notifying
        /// the form, if anything throws.
        /// </summary>
        private Boolean DeviceFound(Dictionary<cCommon.enTypeObject, object> ObjectSend)
        {
            try
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);

                // When a key is missing from ObjectSend, the defaults are "not in boot" and
                // NoError.
                Boolean lcDeviceInBoot = false;
                cCommon.ENWrongFirmware lcWrongFirmware = cCommon.ENWrongFirmware.NoError;

                if (ObjectSend.ContainsKey(cCommon.enTypeObject.DeviceInBoot))
                {
                    // This is a direct unboxing cast, so a value of another type throws
                    // InvalidCastException. The catch below logs it and returns false.
                    lcDeviceInBoot = (Boolean)ObjectSend[cCommon.enTypeObject.DeviceInBoot];
                }

                if (ObjectSend.ContainsKey(cCommon.enTypeObject.WrongFirmware))
                {
                    lcWrongFirmware = (cCommon.ENWrongFirmware)ObjectSend[cCommon.enTypeObject.WrongFirmware];
                }

                // Only a Mandatary firmware error clears IsHPDevice. Any other firmware state
                // leaves it unchanged and restricts no functions in this method.
                if (lcWrongFirmware == cCommon.ENWrongFirmware.Mandatary)
                {
                    lcDeviceData.IsHPDevice = false;
                }

                // The main form becomes the current form before it is notified, so later Prepare
                // calls can cast lcCurrentForm to frmMain.
                lcCurrentForm = lcfrmMain;

                Dictionary<cCommon.enTypeObject, Object> lcObject = new Dictionary<cCommon.enTypeObject, object>();

                // The payload carries the HP flag as it stands after the firmware check above.
                if (lcDeviceData.IsHPDevice)
                {
                    lcObject.Add(cCommon.enTypeObject.IsHPDevice, true);
                }
                else
                { 
                    lcObject.Add(cCommon.enTypeObject.IsHPDevice, false);
                }

                // Load enable functio 
                Dictionary<cCommon.enFunctions, Boolean> lcFunctionAvailable = new Dictionary<cCommon.enFunctions, bool>();
                // The local map is filled from the user settings. It is separate from the field
                // this.lcFunctionAvailable, which still holds the previous call's result at this
                // point.
                this.LoadDataFunctionbyUser(ref lcFunctionAvailable);

                // A device in boot or with Mandatary firmware gets six device functions turned
                // off. UpdateFirmware is not touched here, so it keeps its loaded value. Assigning
                // through the indexer adds any key the loader did not supply.
                if (lcWrongFirmware == cCommon.ENWrongFirmware.Mandatary || lcDeviceInBoot)
                {
                    lcFunctionAvailable[cCommon.enFunctions.Monitoring] = false;
                    lcFunctionAvailable[cCommon.enFunctions.Report] = false;
                    lcFunctionAvailable[cCommon.enFunctions.Test] = false;
                    lcFunctionAvailable[cCommon.enFunctions.WriteHPConfig] = false;
                    lcFunctionAvailable[cCommon.enFunctions.WriteHPConfigWithPIN] = false;
                    lcFunctionAvailable[cCommon.enFunctions.UpdateDateTime] = false;
                }
                else
                {
                    // This reads the previous result, not the freshly loaded one. The field is
                    // overwritten with this call's map at the end, so if one call turns Monitoring
                    // off (for example, a device in boot), the next call reads it as off and turns
                    // the same six functions off again, even if the settings enable them. A null
                    // field or a missing key throws and ends in the catch.
                    if (!this.lcFunctionAvailable[cCommon.enFunctions.Monitoring])
                    {
                        lcFunctionAvailable[cCommon.enFunctions.Monitoring] = false;
                        lcFunctionAvailable[cCommon.enFunctions.Report] = false;
                        lcFunctionAvailable[cCommon.enFunctions.Test] = false;
                        lcFunctionAvailable[cCommon.enFunctions.WriteHPConfig] = false;
                        lcFunctionAvailable[cCommon.enFunctions.WriteHPConfigWithPIN] = false;
                        lcFunctionAvailable[cCommon.enFunctions.UpdateDateTime] = false;
                    }

                    // UpdateFirmware is carried over on its own. If it was off in the previous
                    // result it stays off, whatever the settings say.
                    if (!this.lcFunctionAvailable[cCommon.enFunctions.UpdateFirmware])
                    {
                        lcFunctionAvailable[cCommon.enFunctions.UpdateFirmware] = false;
                    }
                }

                // This guarantees the ChangePIN entry exists even when the settings file does not
                // list it.
                if (!lcFunctionAvailable.ContainsKey(cCommon.enFunctions.ChangePIN))
                {
                    lcFunctionAvailable.Add(cCommon.enFunctions.ChangePIN, false);
                }

                // ChangePIN is enabled only for the two PIN session types, ReadWriteWithPin and
                // WriteWithPin. Every other session type forces it off, overriding the loaded
                // value.
                switch (cCommon.AppConfigData.ModBusLib_User)
                {
                    case enWorkinSessionType.ReadWriteWithPin:
                    case enWorkinSessionType.WriteWithPin:
                        lcFunctionAvailable[cCommon.enFunctions.ChangePIN] = true;
                        break;
                    default:
                        lcFunctionAvailable[cCommon.enFunctions.ChangePIN] = false;
                        break;
                }
                // The field is saved here, and the next call reads it at the carry-over checks
                // above.
                this.lcFunctionAvailable = lcFunctionAvailable;
                lcObject.Add(cCommon.enTypeObject.Functions, lcFunctionAvailable);

                // The main form receives a payload with two entries: IsHPDevice and the final
                // Functions map.
                lcfrmMain.ActionCompleted(cCommon.enRunAction.DeviceFound, cCommon.enActionResult.Success, lcObject);

                // The current action is reset only on success. If an exception occurs,
                // glCurrentAction keeps its value.
                cCommon.glCurrentAction = cCommon.enRunAction.Unknown;
                return true;
            }
            catch (Exception ex)
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                return false;
            }
        }

        /// <summary>
        /// Switches to offline mode. It builds a synthetic device from the offline parameters and
        /// the catalogue item, runs the offline-data wait dialog and closes the ModBus working
        /// session. It returns false only if an exception escapes before the end.
        /// </summary>
        public Boolean GoOffLine()
        {
            try
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);

                lcCAnCrossDevS10Current = null;

                // This must come before PrepareOffLineData, which casts lcCurrentForm to frmMain.
                // Any other form there would throw InvalidCastException inside that method.
                lcCurrentForm = lcfrmMain;

                // A new cDeviceData keeps nothing from the previously connected device.
                lcDeviceData = new cDeviceData();

                // Only the first hardware id is used. An empty ID_HWs list throws, and the catch
                // returns false.
                lcDeviceData.ObjectCode = cCommon.CParamOffLine.ItemCatalogue.ID_HWs[0];

                // Correnti di corto se esiste ICU utilizzo la ICU
                if (cCommon.CParamOffLine.ICU > 0)
                {
                    // A positive ICU is multiplied by 1000 and truncated to int, and the same
                    // value becomes both the minimum and the maximum. For example, 2.5 gives 2500
                    // for both.
                    lcDeviceData.IcuMin = (int)(cCommon.CParamOffLine.ICU * 1000);
                    lcDeviceData.IcuMax = (int)(cCommon.CParamOffLine.ICU * 1000);
                }
                else
                {
                    // When ICU is zero or negative, the catalogue's own minimum and maximum are
                    // used as they are.
                    lcDeviceData.IcuMin = cCommon.CParamOffLine.ItemCatalogue.IcuMin;
                    lcDeviceData.IcuMax = cCommon.CParamOffLine.ItemCatalogue.IcuMax;
                }

                lcDeviceData.FamilyDevice = cCommon.CParamOffLine.ItemCatalogue.FamilyDevice;

                lcDeviceData.ConstantDiff = cCommon.CParamOffLine.ItemCatalogue.CONSTANT_DIFF;

                lcDeviceData.IsHPDevice = true;
                lcDeviceData.IsOffLine = true;

                // The thermal, magnetic, instantaneous and ground thresholds below all derive from
                // this rated value.
                lcDeviceData.HPData_IN.In = cCommon.CParamOffLine.IN;

                lcDeviceData.HPData_IN.ThermalPresence = true;
                lcDeviceData.HPData_IN.ThermalEnabled = true;
                // Worked example: with In = 250, Ir = 250, Im = 250 * 10 = 2500, Ii = 250 * 12 =
                // 3000 and Ig = 250. The times are fixed at Tr 4, Tm 0.08, Ti 0.04 and Tg 0.08.
                lcDeviceData.HPData_IN.Ir = lcDeviceData.HPData_IN.In;
                lcDeviceData.HPData_IN.Tr = 4;

                lcDeviceData.HPData_IN.MagneticPresence = true;
                lcDeviceData.HPData_IN.MagneticEnabled = true;
                lcDeviceData.HPData_IN.Im = lcDeviceData.HPData_IN.Ir * 10;
                lcDeviceData.HPData_IN.Tm = 0.08;

                lcDeviceData.HPData_IN.IstantPresence = true;
                lcDeviceData.HPData_IN.IstantEnabled = true;
                lcDeviceData.HPData_IN.Ii = lcDeviceData.HPData_IN.Ir * 12;
                lcDeviceData.HPData_IN.Ti = 0.04;

                lcDeviceData.HPData_IN.I3Presence = true;
                // I3 does not derive from Ir. It comes from the offline parameters scaled by 1000,
                // the same scaling as ICU.
                lcDeviceData.HPData_IN.I3 = cCommon.CParamOffLine.I3 * 1000.0;
                lcDeviceData.HPData_IN.T3 = 0.03;

                lcDeviceData.HPData_IN.NeutralPresence = true;
                lcDeviceData.HPData_IN.NeutralProtectionEnabled = true;
                lcDeviceData.HPData_IN.N = 100;

                lcDeviceData.HPData_IN.Ig = lcDeviceData.HPData_IN.In;
                lcDeviceData.HPData_IN.Tg = 0.08;

                // IsDiff selects exactly one of earth fault or differential protection. Idn and
                // Tdn are set only in the differential branch, so the earth-fault case keeps
                // whatever cDeviceData starts with.
                if (!cCommon.CParamOffLine.IsDiff)
                {
                    lcDeviceData.HPData_IN.EarthFaultPresence = true;
                    lcDeviceData.HPData_IN.EarthFaultEnabled = true;
                    lcDeviceData.HPData_IN.DiffEnabled = false;
                    lcDeviceData.HPData_IN.DiffPresence = false;
                }
                else
                {
                    lcDeviceData.HPData_IN.EarthFaultPresence = false;
                    lcDeviceData.HPData_IN.EarthFaultEnabled = false;
                    lcDeviceData.HPData_IN.DiffEnabled = true;
                    lcDeviceData.HPData_IN.DiffPresence = true;
                    lcDeviceData.HPData_IN.Idn = 1;
                    lcDeviceData.HPData_IN.Tdn = 0.0;
                }

                // I2T behaviour is off for both earth fault and magnetic in the offline model.
                lcDeviceData.HPData_IN.EarthFaultI2T = false;
                lcDeviceData.HPData_IN.MagneticI2T = false;

                lcDeviceData.IsOffLine = true;

                cCommon.glCurrentAction = cCommon.enRunAction.Unknown;

                // This shows a modal wait dialog and blocks until it closes. Its Boolean result is
                // ignored, so GoOffLine still returns true when this step logs an error.
                this.PrepareOffLineData();

                // The working session is closed only after the offline data has been prepared.
                this.ModBusLib_CloseWorkingSession();

                return true;
            }
            catch (Exception ex)
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                return false;
            }
        }

        /// <summary>
        /// Hides the main form's content and shows a modal wait dialog that loads the data for
        /// monitoring retrieval. lcCurrentForm must hold a frmMain on entry; otherwise the cast
        /// throws and the method returns false.
        /// </summary>
        private Boolean PrepareMonitoringRetriveData()
        {
            try
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);

                // This local shadows the lcfrmMain field and is taken from lcCurrentForm, not from
                // the field.
                frmMain lcfrmMain = (frmMain)lcCurrentForm;
                lcfrmMain.VisibleContest(false);

                // After return, lcCurrentForm still refers to the wait form. Unlike
                // PrepareOffLineData, this method does not make the main content visible again.
                lcCurrentForm = new frmWait();
                frmWait lcfrmWait = (frmWait)lcCurrentForm;
                lcfrmWait.LoadData(cCommon.enLoadDataFunction.ActionPrepareMonitoringRetriveData);
                // ShowDialog blocks this method until the wait form closes.
                lcfrmWait.ShowDialog();

                return true;
            }
            catch (Exception ex)
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                return false;
            }
        }

        /// <summary>
        /// Does the same as PrepareMonitoringRetriveData with the offline-data action, but shows
        /// the main content again once the dialog closes. If ShowDialog throws, the content stays
        /// hidden and lcCurrentForm still refers to the wait form.
        /// </summary>
        private Boolean PrepareOffLineData()
        {
            try
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);

                frmMain lcfrmMain = (frmMain)lcCurrentForm;
                lcfrmMain.VisibleContest(false);

                lcCurrentForm = new frmWait();
                frmWait lcfrmWait = (frmWait)lcCurrentForm;
                lcfrmWait.LoadData(cCommon.enLoadDataFunction.ActionPrepareOffLineData);
                lcfrmWait.ShowDialog();

                lcfrmMain.VisibleContest(true);

                return true;
            }
            catch (Exception ex)
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                return false;
            }
        }

        /// <summary>
        /// Tells the main form that monitoring is starting, with an empty payload, before the
        /// blocking wait dialog loads the monitoring data. It uses the lcfrmMain field directly, so
        /// it needs no cast of lcCurrentForm and does not hide the main content.
        /// </summary>
        private Boolean PrepareMonitoring()
        {
            try
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);

                Dictionary<cCommon.enTypeObject, Object> lcObject = new Dictionary<cCommon.enTypeObject, object>();

                lcfrmMain.ActionCompleted(cCommon.enRunAction.StartMonitorItems, cCommon.enActionResult.Success, lcObject);

                lcCurrentForm = new frmWait();
                frmWait lcfrmWait = (frmWait)lcCurrentForm;
                lcfrmWait.LoadData(cCommon.enLoadDataFunction.ActionPrepareMonitoring);
                lcfrmWait.ShowDialog();

                return true;
            }
            catch (Exception ex)
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                return false;
            }
        }

        /// <summary>
        /// Shows a DevExpress splash form over the main form, asks the ModBus layer to stop the
        /// monitored items and clears the monitoring flag. The splash is not closed in this method.
        /// The flag is cleared whatever code the stop call returns, but it stays set if the call
        /// throws.
        /// </summary>
        private Boolean StopMonitorItems()
        {
            try
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);

                SplashScreenManager.ShowForm(lcfrmMain, typeof(frmWaitFor), false, true, false);
                enErrorGetReadableMonitoredItemsValue lcErrorMonitoring = this.ModBusLib_StopMonitoredItemsValue();

                lcMonitoringInAction = false;

                return true;
            }
            catch (Exception ex)
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                return false;
            }
        }

        /// <summary>
        /// Applies the global brand to the device descriptions, logging any exception and returning
        /// false.
        /// </summary>
        private Boolean SetBrand() 
        {
            try
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, "Start method", cCommon.enLogLevel.Information);

                SetDeviceDescriptionbyBrand(cCommon.glBrandType);

                return true;
            }
            catch (Exception ex)
            {
                LogWriteEntry(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message, ex.StackTrace, cCommon.enLogLevel.Error);
                return false;
            }
        }
    }
}
