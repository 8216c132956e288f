// Stand-in (not Windows): Mono's System.Management throws for every query. These are only the members
// PowerSwitch calls, answered from the device folder (Devices): Win32_Battery gives one object per battery
// and WmiMonitorBrightnessMethods one per backlight, whose WmiSetBrightness writes the brightness.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using PowerSwitch.Stubs;

namespace System.Management
{
    public class ManagementScope
    {
        /// <summary>
        /// The path is ignored in this stub; the real ManagementScope uses it as the WMI namespace
        /// to connect to.
        /// </summary>
        public ManagementScope(string path)
        {
        }
    }

    public class SelectQuery
    {
        internal readonly string ClassName;

        public SelectQuery(string className)
        {
            ClassName = className;
        }
    }

    public class ManagementObjectSearcher : IDisposable
    {
        private readonly string className;

        public ManagementObjectSearcher(string queryString)
        {
            // Only the class name after from is kept, so a where clause or property list has no
            // effect here, unlike WMI, which filters by them.
            className = Regex.Match(queryString, @"\bfrom\s+(\w+)", RegexOptions.IgnoreCase).Groups[1].Value;
        }

        /// <summary>
        /// The scope is ignored and only the query's class name is used.
        /// </summary>
        public ManagementObjectSearcher(ManagementScope scope, SelectQuery query)
        {
            className = query.ClassName;
        }

        public ManagementObjectCollection Get()
        {
            List<ManagementObject> objects = new List<ManagementObject>();
            if (className.Equals("Win32_Battery", StringComparison.OrdinalIgnoreCase))
            {
                foreach (string battery in Devices.Supplies("Battery"))
                {
                    objects.Add(ManagementObject.ForBattery(battery));
                }
            }
            else if (className.Equals("WmiMonitorBrightnessMethods", StringComparison.OrdinalIgnoreCase))
            {
                foreach (string backlight in Devices.Backlights())
                {
                    objects.Add(new ManagementObject(backlight));
                }
            }
            // Any class other than these two yields an empty collection here, where WMI would
            // query it.
            return new ManagementObjectCollection(objects);
        }

        public void Dispose()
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

        public ManagementObjectEnumerator GetEnumerator()
        {
            return new ManagementObjectEnumerator(objects.GetEnumerator());
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void Dispose()
        {
        }

        public class ManagementObjectEnumerator : IEnumerator, IDisposable
        {
            private List<ManagementObject>.Enumerator inner;

            internal ManagementObjectEnumerator(List<ManagementObject>.Enumerator inner)
            {
                this.inner = inner;
            }

            public ManagementObject Current
            {
                get { return inner.Current; }
            }

            object IEnumerator.Current
            {
                get { return inner.Current; }
            }

            public bool MoveNext()
            {
                return inner.MoveNext();
            }

            public void Reset()
            {
                throw new NotSupportedException();
            }

            public void Dispose()
            {
            }
        }
    }

    public class ManagementObject
    {
        private readonly string folder;

        private readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        internal ManagementObject(string folder)
        {
            this.folder = folder;
        }

        /// <summary>Win32_Battery's properties; Chemistry holds its codes, DesignVoltage is in mV.</summary>
        internal static ManagementObject ForBattery(string folder)
        {
            ManagementObject battery = new ManagementObject(folder);
            battery.properties["Name"] = Devices.Read(folder, "model_name") ?? Path.GetFileName(folder);
            battery.properties["Status"] = Devices.Read(folder, "health") ?? "Unknown";
            ushort chemistry;
            switch (Devices.Read(folder, "technology"))
            {
                case "NiCd": chemistry = 4; break;
                case "NiMH": chemistry = 5; break;
                case "Li-ion": chemistry = 6; break;
                case "Li-poly": chemistry = 8; break;
                case null:
                case "Unknown": chemistry = 2; break;
                default: chemistry = 1; break;
            }
            battery.properties["Chemistry"] = chemistry;
            // voltage_min_design is in microvolts
            battery.properties["DesignVoltage"] = (ulong)Math.Max(0, Devices.ReadNumber(folder, "voltage_min_design", 0) / 1000);
            return battery;
        }

        public object this[string propertyName]
        {
            get { return properties[propertyName]; }
        }

        /// <summary>WmiSetBrightness(timeout, percent) writes that share of max_brightness.</summary>
        public object InvokeMethod(string methodName, object[] args)
        {
            // Only WmiSetBrightness is handled, and its timeout argument args[0] is ignored; WMI
            // would run any method of the class.
            if (methodName != "WmiSetBrightness")
            {
                throw new NotSupportedException(methodName);
            }
            long max = Devices.ReadNumber(folder, "max_brightness", 100);
            File.WriteAllText(Path.Combine(folder, "brightness"), (max * Convert.ToInt32(args[1]) / 100).ToString());
            return null;
        }
    }
}
