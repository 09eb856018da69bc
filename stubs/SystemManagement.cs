// Stand-in for System.Management's WMI classes, which throw NotImplementedException under Mono.
// Only Win32_BIOS is known: one instance whose SerialNumber is this machine's serial from
// /sys/class/dmi/id/product_serial, or /etc/machine-id on a machine without a DMI table (such as
// a container), and no instance when neither can be read.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    public class ManagementObject
    {
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>();
        public object this[string propertyName] { get { return properties[propertyName]; } internal set { properties[propertyName] = value; } }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        internal readonly List<ManagementObject> items = new List<ManagementObject>();
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class ManagementClass
    {
        private readonly string path;
        public ManagementClass(string path) { this.path = path; }

        public ManagementObjectCollection GetInstances()
        {
            ManagementObjectCollection collection = new ManagementObjectCollection();
            if (path != "Win32_BIOS") return collection;
            try
            {
                ManagementObject bios = new ManagementObject();
                string serial = File.Exists("/sys/class/dmi/id/product_serial") ? "/sys/class/dmi/id/product_serial" : "/etc/machine-id";
                bios["SerialNumber"] = File.ReadAllText(serial).Trim();
                collection.items.Add(bios);
            }
            catch (Exception) { }
            return collection;
        }
    }
}
