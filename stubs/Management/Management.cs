// Stand-in for System.Management (WMI; mono throws NotImplementedException): the two WMI classes the
// code reads, from System.Net.NetworkInformation and PrinterSettings; SetDefaultPrinter runs lpoptions -d.
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing.Printing;
using System.Linq;
using System.Net.NetworkInformation;

namespace System.Management
{
    public class ManagementObject
    {
        readonly string className;
        readonly Dictionary<string, object> properties;
        internal ManagementObject(string className, Dictionary<string, object> properties)
        {
            this.className = className;
            this.properties = properties;
        }

        /// <summary>
        /// Only the properties filled in by Instances exist in this stub, so any other name throws
        /// KeyNotFoundException, while the real Win32 classes carry many more properties.
        /// </summary>
        public object this[string propertyName] { get { return properties[propertyName]; } }

        // Win32_Printer.SetDefaultPrinter: makes this CUPS queue the default; returns 0 on success, as WMI does.
        public object InvokeMethod(string methodName, object[] args)
        {
            // Other WMI methods, which Windows would run, throw NotSupportedException in this
            // stub.
            if (className != "Win32_Printer" || methodName != "SetDefaultPrinter")
                throw new NotSupportedException(className + "." + methodName);
            var start = new ProcessStartInfo("lpoptions", "-d \"" + properties["Name"] + "\"")
            { UseShellExecute = false, RedirectStandardOutput = true };
            using (var process = Process.Start(start))
            {
                process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return (uint)process.ExitCode;
            }
        }

        internal static IEnumerable<ManagementObject> Instances(string className)
        {
            switch (className)
            {
                case "Win32_NetworkAdapterConfiguration":
                    return NetworkInterface.GetAllNetworkInterfaces().Select(nic =>
                    {
                        byte[] mac = nic.GetPhysicalAddress().GetAddressBytes();
                        return new ManagementObject(className, new Dictionary<string, object> {
                            { "IPEnabled", nic.NetworkInterfaceType != NetworkInterfaceType.Loopback
                                && nic.OperationalStatus == OperationalStatus.Up && nic.GetIPProperties().UnicastAddresses.Count > 0 },
                            { "MacAddress", mac.Length == 0 ? null : string.Join(":", mac.Select(b => b.ToString("X2"))) } });
                    }).ToList();
                case "Win32_Printer":
                    return PrinterSettings.InstalledPrinters.Cast<string>().Select(name =>
                        new ManagementObject(className, new Dictionary<string, object> { { "Name", name } })).ToList();
                default:
                    throw new NotSupportedException(className);
            }
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        readonly IEnumerable<ManagementObject> objects;
        internal ManagementObjectCollection(IEnumerable<ManagementObject> objects) { this.objects = objects; }
        public IEnumerator GetEnumerator() { return objects.GetEnumerator(); }
    }

    public class ManagementClass
    {
        readonly string path;
        public ManagementClass(string path) { this.path = path; }
        public ManagementObjectCollection GetInstances() { return new ManagementObjectCollection(ManagementObject.Instances(path)); }
    }

    // Only "SELECT * FROM <class>" queries.
    public class ManagementObjectSearcher
    {
        readonly string className;
        public ManagementObjectSearcher(string queryString)
        {
            className = queryString.Substring(queryString.IndexOf(" FROM ", StringComparison.OrdinalIgnoreCase) + 6).Trim();
        }
        public ManagementObjectCollection Get() { return new ManagementObjectCollection(ManagementObject.Instances(className)); }
    }
}
