/*
 * Collects descriptive facts about the local machine once, in the static constructor, which runs
 * before any property or getter is first used. It queries WMI for the operating system caption,
 * service pack and architecture, the first processor's name and the summed capacity of physical
 * memory modules, and reads the domain and user name from the process environment. Each query sits
 * in its own try block, so a failing query only leaves its own values at a placeholder. The public
 * getters just return the cached strings, so the values never refresh during the process.
 */
using System;
using System.Linq;
using System.Management;


namespace CentralManagement.Common
{
    public static class EnvironmentHelper
    {
        static EnvironmentHelper()
        {
         
            long installedRam;
            try
            {
                // Only the first returned OS instance is used; with no rows the anonymous object
                // is null and all three values fall back to Unknown.
                var obj = new ManagementObjectSearcher("SELECT Caption, CSDVersion, OSArchitecture FROM Win32_OperatingSystem").Get().Cast<ManagementObject>().Select(x => new { Caption = x.GetPropertyValue("Caption"), CSDVersion = x.GetPropertyValue("CSDVersion"), OSArchitecture = x.GetPropertyValue("OSArchitecture") }).FirstOrDefault();
                if (obj == null)
                {
                    WindowsServicePack = "Unknown";
                    OSSystemType = "Unknown";
                    WindowsEdition = "Unknown";
                }
                else
                {
                    WindowsEdition = (obj.Caption != null ? obj.Caption.ToString() : "Unknown");
                    WindowsServicePack = (obj.CSDVersion != null ? obj.CSDVersion.ToString() : "Unknown");
                    OSSystemType = (obj.OSArchitecture != null ? obj.OSArchitecture.ToString() : "Unknown");
                }
            }
            catch (Exception)
            {
                WindowsServicePack = "Unknown";
                OSSystemType = "Unknown";
                WindowsEdition = "Unknown";
            }


            try
            {
                var obj = new ManagementObjectSearcher("SELECT Name FROM win32_processor").Get().Cast<ManagementObject>().Select(x => x.GetPropertyValue("Name")).FirstOrDefault();
                Processor = obj != null ? obj.ToString() : "Unknown";
            }
            catch (Exception)
            {
                Processor = "Unknown";
            }
            WindowsLoggedInUser = Environment.UserDomainName + @"\" + Environment.UserName;
            installedRam = 0;
            try
            {
                ManagementClass oManagementClass = new ManagementClass("Win32_PhysicalMemory");
                ManagementObjectCollection oCollection = oManagementClass.GetInstances();

                foreach (ManagementObject oManagementObject in oCollection)
                {
                    installedRam += Convert.ToInt64(oManagementObject["Capacity"]);
                }
                // Integer division truncates bytes to whole gibibytes, e.g. two 8589934592-byte
                // modules sum to 17179869184 and give 16GB, while a total under 1 GiB gives 0GB.
                installedRam = (((installedRam / 1024) / 1024) / 1024);
                InstalledMemoryRAM = installedRam.ToString() + "GB";
            }
            catch (Exception)
            {
                // Any failure, including a Capacity value Convert cannot turn into a number,
                // discards the partial sum.
                InstalledMemoryRAM = "NA";
            }
        }
        public static string WindowsEdition { get; private set; }
        public static string WindowsServicePack { get; private set; }
        public static string Processor { get; private set; }
        public static string OSSystemType { get; private set; }
        public static string WindowsLoggedInUser { get; private set; }
        public static string InstalledMemoryRAM { get; private set; }

        public static string getWindowsEdition()
        {
            return WindowsEdition;
        }

        public static string getWindowsServicePack()
        {
            return WindowsServicePack;
        }

        public static string getProcessor()
        {
            return Processor;
        }

        public static string getOSSystemType()
        {
            return OSSystemType;
        }

        public static string getWindowsLoggedInUser()
        {
            return WindowsLoggedInUser;
        }

        /// <summary>
        /// Returns the named property of the first instance of a WMI class as text, an empty string
        /// when the class has no instances, and NA when the query or conversion throws.
        /// </summary>
        private static string GetHardwareInfo(string key, string property)
        {
            string info = "";

            try
            {
                ManagementClass oManagementClass = new ManagementClass(key);
                ManagementObjectCollection oCollection = oManagementClass.GetInstances();

                foreach (ManagementObject oManagementObject in oCollection)
                {
                    info = oManagementObject.Properties[property].Value.ToString();

                    break;
                }

            }
            catch (Exception)
            {
                return "NA";
            }

            return info;
        }

        public static string GetInstalledMemoryRAM()
        {
            return InstalledMemoryRAM;
        }
    }
}
