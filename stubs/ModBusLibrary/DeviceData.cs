// Stand-in for the maker's ModBus library (Calravia.ModBusLibrary): the device data it hands the program.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Calravia.ModBusLibrary
{
    public class cDeviceData
    {
        public enum enParamsCurve
        {
            In, Ir, Im, Ii, Tr, Tm, Ti, N, Ig, Tg, IDN, Idn = IDN, TDN, Tdn = TDN, I3, T3, MagneticEnabled,
            CntL, CntM, CntI, CntLg, CntSg, CntN, CntMt
        }
        public int ObjectCode { get; set; }
        public string SerialNumber { get; set; } = "";
        public int Description_IDS { get; set; }
        public cGeneralData GeneralData { get; set; } = new cGeneralData();
        public ArrayList SubDevice { get; set; } = new ArrayList();
        public bool IsHPDevice { get; set; }
        public bool IsOffLine { get; set; }
        public int POWER_SUPPLY { get; set; }
        public string CriticalNote { get; set; } = "";
        public int FamilyDevice { get; set; }
        public int IcuMin { get; set; }
        public int IcuMax { get; set; }
        public int MANUALECONFIGURATION { get; set; }
        public int ManageDateTime { get; set; }
        public HPData HPData_IN { get; set; } = new HPData();
        public HPData HPData_OUT { get; set; } = new HPData();
        public List<CParameter_HP> PARAMETERS_HP { get; set; } = new List<CParameter_HP>();
        public List<cConstantDiff> ConstantDiff { get; set; } = new List<cConstantDiff>();
        public bool CurveIT_Available { get; set; }
        public bool CurveIG_Available { get; set; }
        public bool CurveIDn_Available { get; set; }
        public ArrayList Functionality { get; set; } = new ArrayList();
        public ArrayList Hierarchies { get; set; } = new ArrayList();
        public ArrayList Tests { get; set; } = new ArrayList();
    }

    public class cGeneralData
    {
        public string Brand { get; set; } = "";
        public string ItemCode { get; set; } = "";
        public string Name { get; set; } = "";
        public string Function { get; set; } = "";
        public string Plant { get; set; } = "";
        public string ImageDevice { get; set; } = "";
    }

    public class cSubDeviceData
    {
        public int ID { get; set; }
        public int Description_IDS { get; set; }
        public int Mandatory { get; set; }
        public int VersionMajor { get; set; }
        public int VersionMinor { get; set; }
        public int VersionRevision { get; set; }
    }

    /// <summary>Protection settings: currents in A, times in s, N in % of In.</summary>
    public class HPData
    {
        public double In { get; set; }
        public double Ir { get; set; }
        public double Tr { get; set; }
        public double Im { get; set; }
        public double Tm { get; set; }
        public double Ii { get; set; }
        public double Ti { get; set; }
        public int N { get; set; }
        public double Ig { get; set; }
        public double Tg { get; set; }
        public double Idn { get; set; }
        public double Tdn { get; set; }
        public double I3 { get; set; }
        public double T3 { get; set; }
        public bool ThermalPresence { get; set; }
        public bool ThermalEnabled { get; set; }
        public bool MEM_T { get; set; }
        public bool MagneticPresence { get; set; }
        public bool MagneticEnabled { get; set; }
        public bool MagneticI2T { get; set; }
        public bool IstantPresence { get; set; }
        public bool IstantEnabled { get; set; }
        public bool EarthFaultPresence { get; set; }
        public bool EarthFaultEnabled { get; set; }
        public bool EarthFaultI2T { get; set; }
        public bool NeutralPresence { get; set; }
        public bool NeutralProtectionEnabled { get; set; }
        public bool DiffPresence { get; set; }
        public bool DiffEnabled { get; set; }
        public bool I3Presence { get; set; }

        public HPData Clone() { return (HPData)MemberwiseClone(); }
    }

    public class cFunctionality
    {
        public int Group { get; set; }
        public int FunctionInsideGroup { get; set; }
        public int Complexity { get; set; }
        public ArrayList Monitored_Item_Readable { get; set; } = new ArrayList();
        public ArrayList Monitored_Item_Writeable { get; set; } = new ArrayList();
    }

    public class cMonitored_Item_RW
    {
        public int ID { get; set; }
        public int Description_IDS { get; set; }
        public int Id_Hierarchy { get; set; }
        public int IsHidden { get; set; }
        public bool Visible { get; set; } = true;
        public bool IsFavorite { get; set; }
        public bool ForceRead { get; set; }
        public ArrayList Parameters { get; set; } = new ArrayList();
    }

    public class cParameter_RW
    {
        public enum enKind { Numeric, Binary, Choice, Composed, Enumerative }
        public enum enSpecialUseParam
        {
            None = 0,
            ObservedStatus, STATE = ObservedStatus,
            PreAlarm, PRE_ALM = PreAlarm,
            Alarm, ALM = Alarm,
            Temperature, TEMP = Temperature,
            EnergyFlow, EF = EnergyFlow, EnergyFlowConfig = EnergyFlow, MapConfigFlussoEnergia = EnergyFlow,
            Icu, RTC, Noise, HardAndSoftCodedMsg
        }
        public int ID { get; set; }
        public Guid GUID { get; set; }
        public int Description_IDS { get; set; }
        public enKind Kind { get; set; }
        public enSpecialUseParam SpecialUseParam { get; set; }
        public object Value { get; set; }
        public string ValueDescription { get; set; } = "";
        public int ValueDescription_IDS { get; set; }
        public string Unit { get; set; } = "";
        public int Unit_IDS { get; set; }
        public int IsHidden { get; set; }
        public bool Visible { get; set; } = true;
        public bool IsFavorite { get; set; }
        public bool ForceWrite { get; set; }
        public cGoodValue Good_Value { get; set; } = new cGoodValue();
        /// <summary>The protection setting this parameter shows (file attribute HP), for GetValueFromTypeParam*.</summary>
        internal string HP { get; set; } = "";
        /// <summary>The I2t flag of that setting (1/0), -1 when it has none.</summary>
        internal double I2T { get; set; } = -1;
    }

    public class cGoodValue
    {
        public int Min_Range { get; set; }
        public int Max_Range { get; set; }
        public ArrayList CollectionValue { get; set; } = new ArrayList();
    }

    public class cItemList
    {
        public cItemList(object Value, string Description, int Description_IDS)
        {
            this.Value = Value;
            this.Description = Description;
            this.Description_IDS = Description_IDS.ToString();
        }
        public object Value { get; set; }
        public string Description { get; set; }
        public string Description_IDS { get; set; }
    }

    public class cHierarchy
    {
        public int Id_Hierarchy { get; set; }
        public int Id_Parent { get; set; }
        public int Order { get; set; }
        public string Descri { get; set; } = "";
        public int Descri_IDS { get; set; }
        public string Description { get; set; } = "";
    }

    public class cTest
    {
        public enum enTestType
        {
            PALLINATURA = 1, TestButtons = 1,
            FC_SECONDARIO = 2, TestFromClick = 2,
            ASSE_MOTORE = 3, TestAccessory = 3,
            STOP = 4, TestRelays = 4
        }
        public enum enTypeTest { SEND_COMMAND, SEND_DATA, Forced }
        public int Id_Test { get; set; }
        public enTypeTest Type { get; set; }
        public string Name { get; set; } = "";
        public int Name_IDS { get; set; }
        public string Description { get; set; } = "";
        public int Description_IDS { get; set; }
        public cTestParam Dato2_MSB { get; set; } = new cTestParam();
        public cTestParam Dato2_LSB { get; set; } = new cTestParam();
    }

    public class cTestParam
    {
        public string Description { get; set; } = "";
        public string Unit { get; set; } = "";
        public int Unit_IDS { get; set; }
        /// <summary>3: a number in Good_Value's range; 7: one of Good_Value's list.</summary>
        public int TypeParam { get; set; }
        public int Fixed { get; set; }
        public cGoodValue Good_Value { get; set; } = new cGoodValue();
    }

    /// <summary>A protection limit of the breaker: Ir, Ii, Ig as factors of In, Im of Ir, times in ms, steps absolute, IDN/TDN single values in mA/ms, RangeMin..RangeMax the ratings it holds for.</summary>
    public class CParameter_HP
    {
        public enum ENTypeParameter
        {
            HP_CHECK_ICU, HP_CHECK_CPS, HP_CHECK_CPSPLUS_DIN,
            CURVE_DRAWING_Ir, CURVE_DRAWING_I2T_TC, CURVE_DRAWING_Tr, CURVE_DRAWING_Im, CURVE_DRAWING_Tm,
            CURVE_DRAWING_Ig, CURVE_DRAWING_I2T_TG, CURVE_DRAWING_Tg,
            CURVE_DRAWING_Ii, CURVE_DRAWING_N, CURVE_DRAWING_IDN, CURVE_DRAWING_TDN
        }
        public ENTypeParameter TypeParameter { get; set; }
        public int SingleValue { get; set; } = -1;
        public double ValueMin { get; set; } = -1;
        public double ValueMax { get; set; } = -1;
        public double Step { get; set; } = -1;
        public double RangeMin { get; set; } = -1;
        public double RangeMax { get; set; } = -1;
        public string ParamRif { get; set; } = "";
    }
}
