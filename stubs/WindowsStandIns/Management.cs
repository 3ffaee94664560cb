// Stand-in for System.Management (WMI), whose Mono version only throws NotImplementedException.
// It answers the three classes the program reads from what Linux shows of this machine:
// Win32_Processor.ProcessorId, Win32_BaseBoard.SerialNumber and Win32_PhysicalMedia.SerialNumber,
// empty where Linux shows nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace System.Management
{
    public class ManagementClass
    {
        private readonly string path;

        public ManagementClass(string path)
        {
            this.path = path;
        }

        public ManagementObjectCollection GetInstances()
        {
            // Only these exact class names are answered; a path with a namespace such as
            // root\cimv2:Win32_Processor falls to the default here, which WMI would accept.
            switch (path)
            {
                case "Win32_Processor":
                    return new ManagementObjectCollection("ProcessorId", ProcessorId());
                case "Win32_BaseBoard":
                    return new ManagementObjectCollection("SerialNumber", ReadText("/sys/class/dmi/id/board_serial"));
                case "Win32_PhysicalMedia":
                    return new ManagementObjectCollection("SerialNumber", FirstDiskSerial());
                default:
                    // An unknown class gives an empty collection in this stub, where WMI throws a
                    // ManagementException for an invalid class when the instances are read.
                    return new ManagementObjectCollection(null, null);
            }
        }

        // The processor's vendor, family, model and stepping, as /proc/cpuinfo gives them.
        private static string ProcessorId()
        {
            string[] lines = ReadText("/proc/cpuinfo").Split('\n');
            string[] keys = { "vendor_id", "cpu family", "model", "stepping", "CPU implementer", "CPU part", "CPU variant" };
            string id = "";
            foreach (string key in keys)
            {
                string line = lines.FirstOrDefault(l => l.Split(':')[0].Trim() == key);
                if (line != null)
                {
                    id += line.Substring(line.IndexOf(':') + 1).Trim();
                }
            }
            return id;
        }

        private static string FirstDiskSerial()
        {
            if (!Directory.Exists("/sys/block"))
            {
                return "";
            }
            string disk = Directory.GetDirectories("/sys/block").Select(Path.GetFileName)
                .Where(name => !name.StartsWith("loop") && !name.StartsWith("ram") && !name.StartsWith("zram") && !name.StartsWith("sr"))
                .OrderBy(name => name).FirstOrDefault();
            if (disk == null)
            {
                return "";
            }
            string serial = ReadText("/sys/block/" + disk + "/device/serial");
            return serial != "" ? serial : ReadText("/sys/block/" + disk + "/serial");
        }

        private static string ReadText(string file)
        {
            try
            {
                return File.Exists(file) ? File.ReadAllText(file).Trim() : "";
            }
            catch (IOException)
            {
                return "";
            }
            catch (UnauthorizedAccessException)
            {
                return "";
            }
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> objects = new List<ManagementObject>();

        internal ManagementObjectCollection(string property, string value)
        {
            if (property != null)
            {
                objects.Add(new ManagementObject(property, value));
            }
        }

        public IEnumerator GetEnumerator()
        {
            return objects.GetEnumerator();
        }
    }

    public class ManagementObject
    {
        private readonly PropertyDataCollection properties = new PropertyDataCollection();

        internal ManagementObject(string property, string value)
        {
            properties.Add(property, value);
        }

        public PropertyDataCollection Properties
        {
            get { return properties; }
        }
    }

    public class PropertyDataCollection
    {
        private readonly Dictionary<string, PropertyData> items = new Dictionary<string, PropertyData>();

        internal void Add(string name, object value)
        {
            items[name] = new PropertyData(value);
        }

        public PropertyData this[string propertyName]
        {
            // A missing property throws KeyNotFoundException here, where System.Management throws
            // a ManagementException.
            get { return items[propertyName]; }
        }
    }

    public class PropertyData
    {
        internal PropertyData(object value)
        {
            Value = value;
        }

        public object Value { get; private set; }
    }
}
