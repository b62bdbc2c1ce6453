// Stand-in for the Windows host's WMI (System.Management), which Mono lacks (its copy throws
// NotImplementedException). Only the members that the program calls (Dispose frees nothing here): a query "SELECT * FROM <class>"
// answered from this machine's own devices under /sys, for the two classes that the program asks for:
//   Win32_PnPEntity        Name        one per device that has a driver: "<driver> (<device>)"
//   Win32_PnPSignedDriver  DeviceName  one per USB device: its product name
namespace System.Management
{
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    public class ManagementObject : IDisposable
    {
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        /// <summary>
        /// Each object holds only the one property given here, so asking for any other
        /// Win32_PnPEntity property, such as DeviceID, throws "Not found" in this stub, where WMI
        /// would return its value.
        /// </summary>
        internal ManagementObject(string name, object value)
        {
            properties[name] = value;
        }

        public object this[string propertyName]
        {
            get { return GetPropertyValue(propertyName); }
        }

        public object GetPropertyValue(string propertyName)
        {
            object value;
            if (!properties.TryGetValue(propertyName, out value))
            {
                throw new ManagementException("Not found");
            }
            return value;
        }

        public void Dispose()
        {
        }
    }

    public class ManagementException : SystemException
    {
        public ManagementException(string message) : base(message)
        {
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            this.objects = objects;
        }

        public int Count
        {
            get { return objects.Count; }
        }

        public IEnumerator GetEnumerator()
        {
            return objects.GetEnumerator();
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObjectSearcher : IDisposable
    {
        private readonly string className;

        /// <summary>
        /// The query is parsed here, so a query with no class after FROM throws at construction in
        /// this stub, whereas the WMI searcher reports an invalid query only when Get is called.
        /// </summary>
        public ManagementObjectSearcher(string queryString)
        {
            string[] words = queryString.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            int from = Array.FindIndex(words, w => string.Equals(w, "FROM", StringComparison.OrdinalIgnoreCase));
            if (from < 0 || from + 1 >= words.Length)
            {
                throw new ManagementException("Invalid query");
            }
            className = words[from + 1];
        }

        public ManagementObjectCollection Get()
        {
            var found = new List<ManagementObject>();
            if (string.Equals(className, "Win32_PnPEntity", StringComparison.OrdinalIgnoreCase))
            {
                foreach (string device in subfolders("/sys/class/tty").Concat(subfolders("/sys/bus/usb/devices")))
                {
                    string driver = linkName(Path.Combine(device, "device", "driver")) ?? linkName(Path.Combine(device, "driver"));
                    if (driver != null)
                    {
                        found.Add(new ManagementObject("Name", driver + " (" + Path.GetFileName(device) + ")"));
                    }
                }
            }
            else if (string.Equals(className, "Win32_PnPSignedDriver", StringComparison.OrdinalIgnoreCase))
            {
                foreach (string device in subfolders("/sys/bus/usb/devices"))
                {
                    string product = Path.Combine(device, "product");
                    if (File.Exists(product))
                    {
                        found.Add(new ManagementObject("DeviceName", File.ReadAllText(product).Trim()));
                    }
                }
            }
            else
            {
                throw new ManagementException("Invalid class");
            }
            return new ManagementObjectCollection(found);
        }

        public void Dispose()
        {
        }

        private static IEnumerable<string> subfolders(string folder)
        {
            return Directory.Exists(folder) ? Directory.GetDirectories(folder) : new string[0];
        }

        private static string linkName(string link)
        {
            return Directory.Exists(link) ? Path.GetFileName(new DirectoryInfo(link).FullName.TrimEnd('/')) : null;
        }
    }
}
