// Stands in for the extended-desktop display tool Drivers\CPLink3GfxDevCtrl.exe: adds or removes extended-desktop displays of the simulated host (host.xml in the stand-in's data folder).
using System;
using System.IO;
using System.Xml;

namespace CPLink3GfxDevCtrl
{
    static class Program
    {
        private const int ERROR_SUCCESS = 0;
        private const int ERROR_FILE_NOT_FOUND = 2;
        private const int ERROR_INVALID_PARAMETER = 87;
        private const string IdPrefix = "DisplayDevice_CPL3ED_";

        /// <summary>
        /// "/i extdesk N" adds N displays, "/r extdesk id" removes DisplayDevice_CPL3ED_id. host.xml is in the
        /// folder named by CPLINK3_STANDIN_DIR, by default the folder standin beside the program that ships this
        /// tool (one folder up). The exit code is a Win32 error code.
        /// </summary>
        static int Main(string[] args)
        {
            int count;
            if (args.Length != 3 || !args[1].Equals("extdesk", StringComparison.OrdinalIgnoreCase)
                || !(args[0] == "/r" || args[0] == "/i" && int.TryParse(args[2], out count) && count > 0))
            {
                Console.Error.WriteLine("Usage: CPLink3GfxDevCtrl /i extdesk count | /r extdesk id");
                return ERROR_INVALID_PARAMETER;
            }

            string dir = Environment.GetEnvironmentVariable("CPLINK3_STANDIN_DIR");
            if (string.IsNullOrEmpty(dir))
                dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "standin");
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "host.xml");
            XmlDocument host = new XmlDocument();
            if (File.Exists(file))
                host.Load(file);
            else
                host.AppendChild(host.CreateElement("Host"));
            XmlElement displays = host.DocumentElement["HostDisplays"] ?? (XmlElement)host.DocumentElement.AppendChild(host.CreateElement("HostDisplays"));

            if (args[0] == "/r")
            {
                XmlNode display = displays.SelectSingleNode("Item[@DeviceId='" + IdPrefix + args[2] + "']");
                if (display == null)
                {
                    Console.Error.WriteLine("No device " + IdPrefix + args[2]);
                    return ERROR_FILE_NOT_FOUND;
                }
                displays.RemoveChild(display);
            }
            else
            {
                // New displays are inactive; when activated they sit right of all present displays.
                int right = 0;
                foreach (XmlElement mode in displays.SelectNodes("Item[@Active='True']/CurrentMode|Item[@Active!='True']/LastActiveMode"))
                    right = Math.Max(right, int.Parse(mode["Position"].GetAttribute("x")) + int.Parse(mode["Size"].GetAttribute("cx")));
                for (int i = 0; i < int.Parse(args[2]); i++)
                {
                    int n = 1;
                    while (displays.SelectSingleNode("Item[@DeviceId='" + IdPrefix + n + "']") != null)
                        n++;
                    XmlElement display = (XmlElement)displays.AppendChild(host.CreateElement("Item"));
                    display.InnerXml =
                        "<CurrentMode ColorResolution=\"CplDisplayColorResUndef\"><Size cx=\"0\" cy=\"0\" /><Position x=\"0\" y=\"0\" /></CurrentMode>" +
                        "<LastActiveMode ColorResolution=\"CplDisplayColorRes32\"><Size cx=\"1024\" cy=\"768\" /><Position x=\"" + right + "\" y=\"0\" /></LastActiveMode>" +
                        "<AvailableModes><Item ColorResolution=\"CplDisplayColorRes32\"><Size cx=\"1024\" cy=\"768\" /></Item>" +
                        "<Item ColorResolution=\"CplDisplayColorRes32\"><Size cx=\"800\" cy=\"600\" /></Item></AvailableModes>";
                    display.SetAttribute("DeviceId", IdPrefix + n);
                    display.SetAttribute("DeviceString", "CP-Link 3 Extended Desktop Device");
                    display.SetAttribute("Primary", "False");
                    display.SetAttribute("Active", "False");
                    display.SetAttribute("UsableForClients", "True");
                    display.SetAttribute("DeviceType", "CplHostDisplayDeviceTypeCplExtended");
                    right += 1024;
                }
            }

            // Monitor numbers follow the order of the displays.
            int monitorNumber = 1;
            foreach (XmlElement display in displays.SelectNodes("Item"))
                display.SetAttribute("MonitorNumber", (monitorNumber++).ToString());

            // Replaced in one step, so the program never reads a half-written file.
            string temp = file + ".tmp";
            host.Save(temp);
            if (File.Exists(file))
                File.Replace(temp, file, null);
            else
                File.Move(temp, file);
            return ERROR_SUCCESS;
        }
    }
}
