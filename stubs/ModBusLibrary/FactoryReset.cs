// Stand-in for the maker's ModBus library (Calravia.ModBusLibrary): the factory-reset defaults of a hardware (PCS.DB).
using System.Collections.Generic;

namespace Calravia.ModBusLibrary
{
    /// <summary>One row of table FactoryResetParam in PCS.DB: currents Ir, Ii, Ig as factors of In, Isd as factor of Ir, times in s, N in %, Idn in A.</summary>
    public class CFactoryResetParam
    {
        public enum EnTypePresent { NotPresent = 0, Enabled = 1, Disabled = 2 }
        public EnTypePresent Thermal_Present { get; set; }
        public EnTypePresent Isd_Present { get; set; }
        public EnTypePresent Ii_Present { get; set; }
        public EnTypePresent Ig_Present { get; set; }
        public EnTypePresent Idn_Present { get; set; }
        public EnTypePresent N_Present { get; set; }
        internal Dictionary<string, double> Values { get; } = new Dictionary<string, double>();
    }

    public class CFactoryResetParambyID_HW
    {
        public int ID_HW { get; set; }
        public CFactoryResetParam FactoryResetParam { get; set; } = new CFactoryResetParam();
    }
}
