// Stands in for the Windows UPnP COM library (upnp.dll, UPNPLib): its device finder does a real SSDP search.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;

namespace UPNPLib
{
    public interface IUPnPDevice
    {
        string FriendlyName { get; }
        string ModelName { get; }
        string Description { get; }
        string UniqueDeviceName { get; }
    }

    public interface IUPnPDeviceDocumentAccess
    {
        string GetDocumentURL();
    }

    /// <summary>
    /// A root device read from its description document (the LOCATION of an SSDP response).
    /// </summary>
    internal class UPnPDeviceClass : IUPnPDevice, IUPnPDeviceDocumentAccess
    {
        private string _location;
        private Dictionary<string, string> _fields = new Dictionary<string, string>();

        public string FriendlyName { get { return Field("friendlyName"); } }
        public string ModelName { get { return Field("modelName"); } }
        public string Description { get { return Field("modelDescription"); } }
        public string UniqueDeviceName { get { return Field("UDN"); } }

        public string GetDocumentURL()
        {
            return _location;
        }

        private string Field(string name)
        {
            string value;
            return _fields.TryGetValue(name, out value) ? value : string.Empty;
        }

        /// <summary>
        /// Fetches the description over HTTP; throws if it cannot be read or has no device element.
        /// </summary>
        internal UPnPDeviceClass(string location)
        {
            _location = location;
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(location);
            // Descriptions are on the local network, never behind a proxy.
            request.Proxy = null;
            request.Timeout = 3000;
            XmlDocument doc = new XmlDocument();
            using (WebResponse response = request.GetResponse())
            {
                doc.Load(response.GetResponseStream());
            }
            foreach (XmlNode node in doc.DocumentElement["device", doc.DocumentElement.NamespaceURI].ChildNodes)
            {
                if (node is XmlElement)
                    _fields[node.LocalName] = node.InnerText.Trim();
            }
        }
    }

    /// <summary>
    /// Asynchronous finds as in the COM library: the callback (IUPnPDeviceFinderCallback) gets DeviceAdded per
    /// device found, on the finder's own thread, then SearchComplete.
    /// </summary>
    public class UPnPDeviceFinder
    {
        /// <summary>
        /// The address searched is host:port from this environment variable, by default the SSDP multicast
        /// group; runs and tests point it at their own responder, e.g. 127.0.0.1:1900.
        /// </summary>
        public const string SsdpAddressVariable = "CPLINK3_SSDP_ADDRESS";
        private const string SsdpAddressDefault = "239.255.255.250:1900";
        // Responses are collected for this long after the search request.
        private const int SearchTimeMs = 3000;

        private class Find
        {
            internal string TypeURI;
            internal global::CPLink3Config.IUPnPDeviceFinderCallback Callback;
            internal volatile bool Cancelled;
            internal UdpClient Udp;
        }

        private static int s_lastFindData;
        private Dictionary<int, Find> m_finds = new Dictionary<int, Find>();

        public int CreateAsyncFind(string bstrTypeURI, int dwFlags, object punkDeviceFinderCallback)
        {
            Find find = new Find();
            find.TypeURI = bstrTypeURI;
            find.Callback = (global::CPLink3Config.IUPnPDeviceFinderCallback)punkDeviceFinderCallback;
            int findData = Interlocked.Increment(ref s_lastFindData);
            lock (m_finds)
            {
                m_finds.Add(findData, find);
            }
            return findData;
        }

        public void StartAsyncFind(int lFindData)
        {
            Find find;
            lock (m_finds)
            {
                find = m_finds[lFindData];
            }
            Thread thread = new Thread(delegate() { Search(lFindData, find); });
            thread.IsBackground = true;
            thread.Start();
        }

        public void CancelAsyncFind(int lFindData)
        {
            Find find;
            lock (m_finds)
            {
                if (!m_finds.TryGetValue(lFindData, out find))
                    return;
                m_finds.Remove(lFindData);
            }
            find.Cancelled = true;
            lock (find)
            {
                if (find.Udp != null)
                    find.Udp.Close();
            }
        }

        private static void Search(int findData, Find find)
        {
            // Errors (a bad address, no network, a cancelled find, a callback that throws) end the search
            // quietly, as a failed COM call would.
            try
            {
                string address = Environment.GetEnvironmentVariable(SsdpAddressVariable);
                if (string.IsNullOrEmpty(address))
                    address = SsdpAddressDefault;
                int colon = address.LastIndexOf(':');
                IPEndPoint target = new IPEndPoint(IPAddress.Parse(address.Substring(0, colon)), int.Parse(address.Substring(colon + 1)));
                lock (find)
                {
                    if (find.Cancelled)
                        return;
                    find.Udp = new UdpClient(0);
                }
                using (find.Udp)
                {
                    byte[] request = Encoding.ASCII.GetBytes("M-SEARCH * HTTP/1.1\r\nHOST: " + target + "\r\nMAN: \"ssdp:discover\"\r\nMX: 2\r\nST: " + find.TypeURI + "\r\n\r\n");
                    // Sent twice, since UDP may drop one.
                    find.Udp.Send(request, request.Length, target);
                    find.Udp.Send(request, request.Length, target);

                    List<string> locations = new List<string>();
                    DateTime end = DateTime.Now.AddMilliseconds(SearchTimeMs);
                    while (!find.Cancelled && DateTime.Now < end)
                    {
                        // Waits with Poll, not ReceiveTimeout: Mono restarts a blocking receive, and its whole
                        // timeout, each time one of the runtime's signals interrupts it.
                        if (!find.Udp.Client.Poll(Math.Max(1, (int)(end - DateTime.Now).TotalMilliseconds) * 1000, SelectMode.SelectRead))
                            continue;
                        IPEndPoint from = null;
                        byte[] response;
                        try
                        {
                            response = find.Udp.Receive(ref from);
                        }
                        catch (SocketException)
                        {
                            // timed out
                            continue;
                        }
                        string location = null;
                        foreach (string line in Encoding.ASCII.GetString(response).Split('\n'))
                        {
                            if (line.StartsWith("LOCATION:", StringComparison.OrdinalIgnoreCase))
                                location = line.Substring(9).Trim();
                        }
                        if (location == null || locations.Contains(location))
                            continue;
                        locations.Add(location);

                        UPnPDeviceClass device;
                        try
                        {
                            device = new UPnPDeviceClass(location);
                        }
                        catch (Exception)
                        {
                            // no readable description: not reported
                            continue;
                        }
                        if (!find.Cancelled)
                            find.Callback.DeviceAdded(findData, device);
                    }
                }
            }
            catch (Exception)
            {
            }
            try
            {
                if (!find.Cancelled)
                    find.Callback.SearchComplete(findData);
            }
            catch (Exception)
            {
            }
        }
    }
}
