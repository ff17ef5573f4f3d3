// Stand-in for the breaker on the serial port: its state is an XML file (PCS_DEVICE, else Device.xml beside this DLL).
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;

namespace Calravia.ModBusLibrary
{
    internal class SimulatedBreaker
    {
        public static string FilePath
        {
            get
            {
                string vlEnv = Environment.GetEnvironmentVariable("PCS_DEVICE");
                if (!string.IsNullOrEmpty(vlEnv))
                    return vlEnv;
                return Path.Combine(Path.GetDirectoryName(typeof(SimulatedBreaker).Assembly.Location), "Device.xml");
            }
        }

        private readonly XDocument lcDoc;
        public XElement Root { get { return lcDoc.Root; } }

        private SimulatedBreaker(XDocument Doc) { lcDoc = Doc; }

        /// <summary>Reads the breaker's file anew (a file being written is retried briefly); null when it cannot be read.</summary>
        public static SimulatedBreaker Load()
        {
            for (int vlTry = 0; vlTry < 3; vlTry++)
            {
                try
                {
                    return new SimulatedBreaker(XDocument.Load(FilePath));
                }
                catch (Exception)
                {
                    Thread.Sleep(100);
                }
            }
            return null;
        }

        public void Save() { lcDoc.Save(FilePath); }

        public bool Answers(int ComPort, byte Address)
        {
            return Int(Root, "Port") == ComPort && Int(Root, "Address") == Address;
        }

        #region attributes
        public static string Str(XElement E, string Name, string Default = "")
        {
            XAttribute vlA = E == null ? null : E.Attribute(Name);
            return vlA == null ? Default : vlA.Value;
        }
        public static double Dbl(XElement E, string Name, double Default = 0)
        {
            double vlV;
            return double.TryParse(Str(E, Name), NumberStyles.Float, CultureInfo.InvariantCulture, out vlV) ? vlV : Default;
        }
        public static int Int(XElement E, string Name, int Default = 0) { return (int)Dbl(E, Name, Default); }
        public static bool Bool(XElement E, string Name) { return Dbl(E, Name) != 0; }
        public static string Txt(double Value) { return Value.ToString("R", CultureInfo.InvariantCulture); }
        #endregion

        public XElement State { get { return Root.Element("State"); } }
        public XElement HP { get { return Root.Element("HP"); } }
        public XElement Password { get { return Root.Element("CustomerPassword"); } }
        public bool PasswordIsDefault { get { return Password.Value == Str(Password, "Default"); } }

        /// <summary>Identity, sub-devices, flags and protection settings, as the breaker reports them.</summary>
        public void FillDeviceData(cDeviceData DeviceData)
        {
            DeviceData.ObjectCode = Int(Root, "ObjectCode");
            DeviceData.SerialNumber = Str(Root, "SerialNumber");
            DeviceData.Description_IDS = Int(Root, "Description_IDS");
            DeviceData.GeneralData.Brand = Str(Root, "Brand");
            DeviceData.GeneralData.ItemCode = Str(Root, "ItemCode");
            DeviceData.IsHPDevice = Bool(Root, "IsHP");
            DeviceData.FamilyDevice = Int(Root, "FamilyDevice");
            DeviceData.IcuMin = Int(Root, "IcuMin");
            DeviceData.IcuMax = Int(Root, "IcuMax");
            DeviceData.MANUALECONFIGURATION = Int(Root, "ManualConfiguration");
            DeviceData.ManageDateTime = Root.Element("Clock") == null ? 0 : 1;
            DeviceData.POWER_SUPPLY = Int(State, "PowerSupply");
            DeviceData.CriticalNote = Bool(State, "CriticalFirmware") ? Str(State, "CriticalNote") : "";
            DeviceData.SubDevice = new ArrayList();
            foreach (XElement vlS in Root.Elements("SubDevice"))
            {
                DeviceData.SubDevice.Add(new cSubDeviceData()
                {
                    ID = Int(vlS, "ID"),
                    Description_IDS = Int(vlS, "Description_IDS"),
                    Mandatory = Int(vlS, "Mandatory"),
                    VersionMajor = Int(vlS, "VersionMajor"),
                    VersionMinor = Int(vlS, "VersionMinor"),
                    VersionRevision = Int(vlS, "VersionRevision")
                });
            }
            if (DeviceData.IsHPDevice)
            {
                DeviceData.HPData_IN = ReadHP();
                DeviceData.HPData_OUT = DeviceData.HPData_IN.Clone();
                DeviceData.CurveIT_Available = DeviceData.HPData_IN.ThermalPresence || DeviceData.HPData_IN.MagneticPresence;
                DeviceData.CurveIG_Available = DeviceData.HPData_IN.EarthFaultPresence;
                DeviceData.CurveIDn_Available = DeviceData.HPData_IN.DiffPresence;
                DeviceData.PARAMETERS_HP = Root.Elements("Limit").Select(myL => new CParameter_HP()
                {
                    TypeParameter = (CParameter_HP.ENTypeParameter)Enum.Parse(typeof(CParameter_HP.ENTypeParameter), Str(myL, "Type")),
                    SingleValue = Int(myL, "SingleValue", -1),
                    ValueMin = Dbl(myL, "ValueMin", -1),
                    ValueMax = Dbl(myL, "ValueMax", -1),
                    Step = Dbl(myL, "Step", -1),
                    RangeMin = Dbl(myL, "RangeMin", -1),
                    RangeMax = Dbl(myL, "RangeMax", -1),
                    ParamRif = Str(myL, "ParamRif")
                }).ToList();
            }
        }

        #region protection settings
        private static readonly string[] lcHPValues = { "In", "Ir", "Tr", "Im", "Tm", "Ii", "Ti", "N", "Ig", "Tg", "Idn", "Tdn", "I3", "T3" };
        private static readonly string[] lcHPFlags = { "ThermalPresence", "ThermalEnabled", "MEM_T", "MagneticPresence", "MagneticEnabled", "MagneticI2T",
            "IstantPresence", "IstantEnabled", "EarthFaultPresence", "EarthFaultEnabled", "EarthFaultI2T", "NeutralPresence", "NeutralProtectionEnabled",
            "DiffPresence", "DiffEnabled", "I3Presence" };
        /// <summary>What a write may change: the hardware's rating and presence flags stay.</summary>
        private static readonly string[] lcHPWritable = { "Ir", "Tr", "Im", "Tm", "Ii", "Ti", "N", "Ig", "Tg", "Idn", "Tdn", "I3", "T3",
            "ThermalEnabled", "MEM_T", "MagneticEnabled", "MagneticI2T", "IstantEnabled", "EarthFaultEnabled", "EarthFaultI2T", "NeutralProtectionEnabled", "DiffEnabled" };

        public HPData ReadHP()
        {
            HPData vlHP = new HPData();
            foreach (string vlName in lcHPValues)
            {
                var vlProp = typeof(HPData).GetProperty(vlName);
                vlProp.SetValue(vlHP, Convert.ChangeType(Dbl(HP, vlName), vlProp.PropertyType, CultureInfo.InvariantCulture));
            }
            foreach (string vlName in lcHPFlags)
                typeof(HPData).GetProperty(vlName).SetValue(vlHP, Bool(HP, vlName));
            return vlHP;
        }

        public void WriteHP(HPData Data)
        {
            foreach (string vlName in lcHPWritable)
            {
                object vlV = typeof(HPData).GetProperty(vlName).GetValue(Data);
                HP.SetAttributeValue(vlName, vlV is bool ? ((bool)vlV ? "1" : "0") : Txt(Convert.ToDouble(vlV, CultureInfo.InvariantCulture)));
            }
        }
        #endregion

        #region functionality tree
        public XElement Parameter(Guid GUID)
        {
            return Root.Descendants("Parameter").FirstOrDefault(myP => Str(myP, "GUID") == GUID.ToString());
        }

        /// <summary>A parameter's value: a protection setting (HP, with Scale), the breaker's status (State: 1 when it is that status), else its own Value.</summary>
        public double ParameterValue(XElement P)
        {
            if (Str(P, "HP") != "")
                return Dbl(HP, Str(P, "HP")) * Dbl(P, "Scale", 1);
            if (Str(P, "State") != "")
                return Str(State, "Status") == Str(P, "State") ? 1 : 0;
            return Dbl(P, "Value");
        }

        public void SetParameterValue(XElement P, double Value)
        {
            if (Str(P, "HP") != "")
                HP.SetAttributeValue(Str(P, "HP"), Txt(Value / Dbl(P, "Scale", 1)));
            else
                P.SetAttributeValue("Value", Txt(Value));
        }

        public void FillService(cDeviceData DeviceData)
        {
            DeviceData.Hierarchies = new ArrayList();
            foreach (XElement vlH in Root.Elements("Hierarchy"))
            {
                DeviceData.Hierarchies.Add(new cHierarchy()
                {
                    Id_Hierarchy = Int(vlH, "Id"),
                    Id_Parent = Int(vlH, "Parent"),
                    Order = Int(vlH, "Order"),
                    Descri = Str(vlH, "Descri"),
                    Descri_IDS = Int(vlH, "Descri_IDS")
                });
            }
            DeviceData.Functionality = new ArrayList();
            foreach (XElement vlF in Root.Elements("Functionality"))
            {
                cFunctionality vlFunc = new cFunctionality() { Group = Int(vlF, "Group"), FunctionInsideGroup = Int(vlF, "FunctionInsideGroup"), Complexity = Int(vlF, "Complexity") };
                foreach (XElement vlI in vlF.Elements("Item"))
                {
                    cMonitored_Item_RW vlItem = new cMonitored_Item_RW()
                    {
                        ID = Int(vlI, "ID"),
                        Description_IDS = Int(vlI, "Description_IDS"),
                        Id_Hierarchy = Int(vlI, "Hierarchy"),
                        IsHidden = Int(vlI, "Hidden"),
                        Visible = Int(vlI, "Visible", 1) != 0,
                        IsFavorite = Bool(vlI, "Favorite")
                    };
                    foreach (XElement vlP in vlI.Elements("Parameter"))
                        vlItem.Parameters.Add(NewParameter(vlP));
                    (Str(vlI, "Access") == "W" ? vlFunc.Monitored_Item_Writeable : vlFunc.Monitored_Item_Readable).Add(vlItem);
                }
                DeviceData.Functionality.Add(vlFunc);
            }
            DeviceData.Tests = new ArrayList();
            foreach (XElement vlT in Root.Elements("Test"))
            {
                DeviceData.Tests.Add(new cTest()
                {
                    Id_Test = Int(vlT, "Id"),
                    Type = (cTest.enTypeTest)Enum.Parse(typeof(cTest.enTypeTest), Str(vlT, "Type")),
                    Name = Str(vlT, "Name"),
                    Name_IDS = Int(vlT, "Name_IDS"),
                    Description = Str(vlT, "Description"),
                    Description_IDS = Int(vlT, "Description_IDS"),
                    Dato2_MSB = NewTestParam(vlT.Element("MSB")),
                    Dato2_LSB = NewTestParam(vlT.Element("LSB"))
                });
            }
        }

        private cParameter_RW NewParameter(XElement P)
        {
            cParameter_RW vlPar = new cParameter_RW()
            {
                ID = Int(P, "ID"),
                GUID = new Guid(Str(P, "GUID")),
                Description_IDS = Int(P, "Description_IDS"),
                Kind = (cParameter_RW.enKind)Enum.Parse(typeof(cParameter_RW.enKind), Str(P, "Kind", "Numeric")),
                SpecialUseParam = (cParameter_RW.enSpecialUseParam)Enum.Parse(typeof(cParameter_RW.enSpecialUseParam), Str(P, "SpecialUse", "None")),
                Unit = Str(P, "Unit"),
                Unit_IDS = Int(P, "Unit_IDS"),
                IsHidden = Int(P, "Hidden"),
                Visible = Int(P, "Visible", 1) != 0,
                IsFavorite = Bool(P, "Favorite"),
                Good_Value = NewGoodValue(P),
                HP = Str(P, "HP")
            };
            ReadValue(vlPar, P);
            return vlPar;
        }

        private static cGoodValue NewGoodValue(XElement E)
        {
            cGoodValue vlGV = new cGoodValue() { Min_Range = Int(E, "Min"), Max_Range = Int(E, "Max") };
            if (E != null)
                foreach (XElement vlO in E.Elements("Option"))
                    vlGV.CollectionValue.Add(new cItemList(Int(vlO, "Value"), Str(vlO, "Description"), Int(vlO, "Description_IDS")));
            return vlGV;
        }

        private static cTestParam NewTestParam(XElement E)
        {
            return new cTestParam()
            {
                Description = Str(E, "Description"),
                Unit = Str(E, "Unit"),
                Unit_IDS = Int(E, "Unit_IDS"),
                TypeParam = Int(E, "TypeParam"),
                Fixed = Int(E, "Fixed"),
                Good_Value = NewGoodValue(E)
            };
        }

        /// <summary>Refreshes a parameter's value, its description (the matching option) and the I2t flag of its setting.</summary>
        public void ReadValue(cParameter_RW Par, XElement P)
        {
            Par.Value = ParameterValue(P);
            cItemList vlOpt = Par.Good_Value.CollectionValue.Cast<cItemList>().FirstOrDefault(myO => Convert.ToDouble(myO.Value) == (double)Par.Value);
            Par.ValueDescription = vlOpt == null ? "" : vlOpt.Description;
            Par.ValueDescription_IDS = vlOpt == null ? 0 : Convert.ToInt32(vlOpt.Description_IDS);
            Par.I2T = Str(P, "I2T") == "" ? -1 : Dbl(HP, Str(P, "I2T"));
        }

        /// <summary>New values of the readable items (all of them, or those flagged ForceRead).</summary>
        public void ReadValues(cDeviceData DeviceData, bool OnlyForced)
        {
            foreach (cFunctionality vlF in DeviceData.Functionality)
                foreach (cMonitored_Item_RW vlI in vlF.Monitored_Item_Readable)
                {
                    if (OnlyForced && !vlI.ForceRead)
                        continue;
                    foreach (cParameter_RW vlP in vlI.Parameters)
                    {
                        XElement vlE = Parameter(vlP.GUID);
                        if (vlE != null)
                            ReadValue(vlP, vlE);
                    }
                    vlI.ForceRead = false;
                }
        }
        #endregion
    }
}
