// Stand-in for the maker's firmware updater (Calravia.AFDIM): updates the simulated breaker's firmware.
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Calravia.ModBusLibrary;

namespace Calravia.AFDIM
{
    public class UPDFRW
    {
        public bool NoCheck { get; set; }
        public string UICulture { get; set; } = "en";
        public int CommPort { get; set; }
        public bool Logging { get; set; }
        public int ID_HWFromLauncher { get; set; }
        public int BaudRate { get; set; }
        public Library.enProtocolMode ProtocolMode { get; set; }
        public string PathCommonApplicationData { get; set; } = "";
        public string PathLogging { get; set; } = "";
        /// <summary>True once the updater has worked on a breaker (the caller reconnects it).</summary>
        public bool DeviceInteracting { get; private set; }

        private string lcDeviceDescription = "";

        /// <summary>Needs the catalogue of the devices it may update.</summary>
        public bool Init(string DeviceDescriptionFile, ref string Message, string SkinName)
        {
            if (!File.Exists(DeviceDescriptionFile))
            {
                Message = "Device description not found: " + DeviceDescriptionFile;
                return false;
            }
            lcDeviceDescription = DeviceDescriptionFile;
            return true;
        }

        /// <summary>Installs the next firmware revision in every sub-device of the breaker on CommPort, which leaves boot and
        /// critical-firmware state. Unless NoCheck, only a breaker of the object code given by the launcher is updated.</summary>
        public void RunAction(bool FromLauncher)
        {
            DeviceInteracting = false;
            SimulatedBreaker vlB = SimulatedBreaker.Load();
            if (vlB == null || SimulatedBreaker.Int(vlB.Root, "Port") != CommPort)
                return;
            if (!NoCheck && SimulatedBreaker.Int(vlB.Root, "ObjectCode") != ID_HWFromLauncher)
                return;
            foreach (XElement vlS in vlB.Root.Elements("SubDevice"))
                vlS.SetAttributeValue("VersionRevision", SimulatedBreaker.Int(vlS, "VersionRevision") + 1);
            vlB.State.SetAttributeValue("Boot", "0");
            vlB.State.SetAttributeValue("CriticalFirmware", "0");
            vlB.Save();
            DeviceInteracting = true;
        }
    }
}
