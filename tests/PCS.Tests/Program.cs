using System;
using System.IO;
using System.Reflection;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PCS.Tests
{
    /// <summary>The program as its users start it, with its own breaker file for each test.</summary>
    static class Pcs
    {
        /// <summary>The folder that CreateFolder makes and the build fills with the data files.</summary>
        public static string DataFolder
        {
            get
            {
                Version v = typeof(cAppController).Assembly.GetName().Version;
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "CalberixGroup", string.Format("PowerControlStation_{0:00}{1:00}", v.Major, v.Minor));
            }
        }

        /// <summary>Points the simulated breaker at a fresh copy of the shipped Device.xml.</summary>
        public static string NewBreaker()
        {
            string file = Path.Combine(Path.GetTempPath(), "PCS_Device_" + Guid.NewGuid().ToString("N") + ".xml");
            File.Copy(Path.Combine(Path.GetDirectoryName(typeof(Calravia.ModBusLibrary.Library).Assembly.Location), "Device.xml"), file);
            Environment.SetEnvironmentVariable("PCS_DEVICE", file);
            return file;
        }

        /// <summary>A text of the program's resources.</summary>
        public static string Text(string key)
        {
            return new System.Resources.ResourceManager("PCS.Properties.Resources", typeof(cAppController).Assembly).GetString(key);
        }

        /// <summary>Starts the program through its Main.</summary>
        public static void Start()
        {
            Ui.Messages.Clear();
            typeof(cAppController).Assembly.GetType("PCS.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
        }
    }
}
