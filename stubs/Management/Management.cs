// Stand-in for System.Management (WMI), which Mono does not implement. Klasa.BrojDiska asks
// Win32_LogicalDisk for the disk's VolumeSerialNumber: this machine has one disk here, whose
// serial is the first eight hex digits of /etc/machine-id, upper-case.
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    public class ManagementObject
    {
        readonly Dictionary<string, object> svojstva = new Dictionary<string, object>();

        public object this[string svojstvo]
        {
            get { return svojstva[svojstvo]; }
            internal set { svojstva[svojstvo] = value; }
        }
    }

    public class ManagementObjectCollection : List<ManagementObject> { }

    public class ManagementClass
    {
        readonly string klasa;

        public ManagementClass(string klasa) { this.klasa = klasa; }

        public ManagementObjectCollection GetInstances()
        {
            if (klasa != "Win32_LogicalDisk") throw new NotSupportedException(klasa);
            string id = File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim() : "";
            var disk = new ManagementObject();
            disk["VolumeSerialNumber"] = id.Length >= 8 ? id.Substring(0, 8).ToUpper() : "";
            return new ManagementObjectCollection { disk };
        }
    }
}
