// Stand-in for Windows Management Instrumentation (System.Management) on machines without it.
// It holds only the members CentralManagement.Common calls and answers the WMI classes that
// EnvironmentHelper asks for from this machine's /etc/os-release, /proc/cpuinfo and /proc/meminfo.
// On Windows the real System.Management package is used instead.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;

namespace System.Management
{
    public class ManagementObjectSearcher
    {
        private readonly ManagementClass managementClass;

        /// <summary>
        /// The class is the word after FROM; the selected property names are not used to filter.
        /// </summary>
        public ManagementObjectSearcher(string query)
        {
            string[] words = query.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            int from = Array.FindIndex(words, w => w.Equals("FROM", StringComparison.OrdinalIgnoreCase));
            managementClass = new ManagementClass(words[from + 1]);
        }

        public ManagementObjectCollection Get()
        {
            return managementClass.GetInstances();
        }
    }

    public class ManagementClass
    {
        private readonly string className;

        public ManagementClass(string className)
        {
            this.className = className;
        }

        /// <summary>
        /// Class names match without regard to case; any class not answered here is invalid.
        /// </summary>
        public ManagementObjectCollection GetInstances()
        {
            var properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            switch (className.ToLowerInvariant())
            {
                case "win32_operatingsystem":
                    properties["Caption"] = FirstValue("/etc/os-release", "PRETTY_NAME", '=')?.Trim('"');
                    properties["CSDVersion"] = null;
                    properties["OSArchitecture"] = Environment.Is64BitOperatingSystem ? "64-bit" : "32-bit";
                    break;
                case "win32_processor":
                    properties["Name"] = FirstValue("/proc/cpuinfo", "model name", ':');
                    break;
                case "win32_physicalmemory":
                    // MemTotal is given in kB.
                    properties["Capacity"] = long.Parse(FirstValue("/proc/meminfo", "MemTotal", ':').Split(' ')[0]) * 1024;
                    break;
                default:
                    throw new ArgumentException("Invalid class " + className);
            }
            return new ManagementObjectCollection(new[] { new ManagementObject(properties) });
        }

        /// <summary>
        /// The trimmed text after the separator on the first line whose key is the given one, or
        /// null when no line has it.
        /// </summary>
        private static string FirstValue(string path, string key, char separator)
        {
            return File.ReadLines(path)
                .Select(line => line.Split(separator, 2))
                .Where(parts => parts.Length == 2 && parts[0].Trim() == key)
                .Select(parts => parts[1].Trim())
                .FirstOrDefault();
        }
    }

    public class ManagementObjectCollection : ReadOnlyCollection<ManagementObject>
    {
        internal ManagementObjectCollection(IList<ManagementObject> objects) : base(objects)
        {
        }
    }

    public class ManagementObject
    {
        internal ManagementObject(Dictionary<string, object> properties)
        {
            Properties = new PropertyDataCollection(properties);
        }

        public PropertyDataCollection Properties { get; }

        public object this[string propertyName]
        {
            get { return GetPropertyValue(propertyName); }
        }

        public object GetPropertyValue(string propertyName)
        {
            return Properties[propertyName].Value;
        }
    }

    public class PropertyDataCollection
    {
        private readonly Dictionary<string, object> properties;

        internal PropertyDataCollection(Dictionary<string, object> properties)
        {
            this.properties = properties;
        }

        /// <summary>
        /// A property the class does not have throws, as WMI does.
        /// </summary>
        public PropertyData this[string propertyName]
        {
            get { return new PropertyData(properties[propertyName]); }
        }
    }

    public class PropertyData
    {
        internal PropertyData(object value)
        {
            Value = value;
        }

        public object Value { get; }
    }
}
