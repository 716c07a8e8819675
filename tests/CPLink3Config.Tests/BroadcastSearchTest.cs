using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace CPLink3Config.Tests
{
    public class BroadcastSearchTest : DialogTest
    {
        /// <summary>
        /// Answers M-SEARCH on 127.0.0.1 with one LOCATION per device, each served over HTTP from
        /// its own loopback address; it stops itself after a minute at the latest.
        /// </summary>
        private class SsdpResponder : IDisposable
        {
            /// <summary>
            /// Port 0 lets the system choose a free port; Address reports it as host:port, the form
            /// the finder splits at its last colon.
            /// </summary>
            private readonly UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
            private readonly List<TcpListener> http = new List<TcpListener>();
            private readonly List<string> locations = new List<string>();
            private readonly DateTime end = DateTime.Now.AddMinutes(1);

            internal string Address { get { return udp.Client.LocalEndPoint.ToString(); } }

            /// <summary>
            /// Arguments come in groups of four (IP, friendly name, model, comment), so two devices
            /// take eight strings, with groups starting at indexes 0 and 4.
            /// </summary>
            internal SsdpResponder(params string[] ipNameModelComment)
            {
                for (int i = 0; i < ipNameModelComment.Length; i += 4)
                {
                    // Each device gets its own loopback address and port, so every LOCATION names
                    // a distinct host.
                    TcpListener listener = new TcpListener(IPAddress.Parse(ipNameModelComment[i]), 0);
                    listener.Start();
                    http.Add(listener);
                    locations.Add("http://" + listener.LocalEndpoint + "/d.xml");
                    // The UDN uses the group's start index, e.g. uuid:test-0 and uuid:test-4, so
                    // the two devices differ.
                    string description = "<?xml version=\"1.0\"?><root xmlns=\"urn:schemas-upnp-org:device-1-0\"><device>"
                        + "<friendlyName>" + ipNameModelComment[i + 1] + "</friendlyName><modelName>" + ipNameModelComment[i + 2] + "</modelName>"
                        + "<modelDescription>" + ipNameModelComment[i + 3] + "</modelDescription><UDN>uuid:test-" + i + "</UDN></device></root>";
                    new Thread(() => Serve(listener, description)) { IsBackground = true }.Start();
                }
                new Thread(Answer) { IsBackground = true }.Start();
            }

            private void Answer()
            {
                // The 500 ms timeout makes the loop recheck end at least that often; a timeout
                // raises SocketException and the loop goes on, while ObjectDisposedException after
                // Dispose ends the thread.
                udp.Client.ReceiveTimeout = 500;
                while (DateTime.Now < end)
                {
                    IPEndPoint from = null;
                    byte[] request;
                    try { request = udp.Receive(ref from); }
                    catch (SocketException) { continue; }
                    catch (ObjectDisposedException) { return; }
                    if (!Encoding.ASCII.GetString(request).StartsWith("M-SEARCH"))
                        continue;
                    // All locations go out for every request; the finder sends M-SEARCH twice and
                    // skips locations it has already seen, so each device is still reported once.
                    foreach (string location in locations)
                    {
                        byte[] response = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nCACHE-CONTROL: max-age=100\r\nLOCATION: " + location
                            + "\r\nST: upnp:rootdevice\r\nUSN: uuid:test::upnp:rootdevice\r\n\r\n");
                        udp.Send(response, response.Length, from);
                    }
                }
            }

            private void Serve(TcpListener listener, string description)
            {
                while (DateTime.Now < end)
                {
                    try
                    {
                        using (TcpClient client = listener.AcceptTcpClient())
                        using (NetworkStream stream = client.GetStream())
                        {
                            byte[] buffer = new byte[4096];
                            string request = "";
                            // Reads until the blank line that ends the HTTP headers; the request's
                            // content is ignored, and every request gets the same description.
                            while (!request.Contains("\r\n\r\n"))
                                request += Encoding.ASCII.GetString(buffer, 0, stream.Read(buffer, 0, buffer.Length));
                            byte[] body = Encoding.UTF8.GetBytes(description);
                            // Content-Length counts the UTF-8 bytes of the body, not its
                            // characters; the using blocks close the connection after this one
                            // response.
                            byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: text/xml\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
                            stream.Write(head, 0, head.Length);
                            stream.Write(body, 0, body.Length);
                        }
                    }
                    catch (Exception)
                    {
                        // AcceptTcpClient throws once Dispose has stopped the listener, which ends
                        // this server thread.
                        return;
                    }
                }
            }

            public void Dispose()
            {
                udp.Close();
                foreach (TcpListener listener in http)
                    listener.Stop();
            }
        }

        [Fact]
        public void SearchFindsClientsAndAddsThemOnce()
        {
            // Stored before the search, so the second device found already exists as a client.
            StoreClients("Listed", "127.0.0.3");
            using (SsdpResponder responder = new SsdpResponder(
                "127.0.0.2", "Panel 7", "CP3915", "Control cabinet",
                "127.0.0.3", "Panel 8", "CP3915", "Already there"))
            {
                // Makes UPnPDeviceFinder search the responder instead of the default multicast
                // group.
                Environment.SetEnvironmentVariable("CPLINK3_SSDP_ADDRESS", responder.Address);
                try
                {
                    Start();
                    // Mono has no firewall COM object: the check warns and the search opens anyway.
                    Answering(() => ClickButton("bt_broadcastSearch"), f => Click(f, "OK"));
                    Assert.Contains(Dialogs, d => d.Contains("Unable to check Windows Firewall settings"));
                    BroadcastSearch search = OpenForm<BroadcastSearch>();
                    Until(() => OnScreen("CP-Link 3 Broadcast Search"));
                    ListView devices = Get<ListView>(search, "lv_Devices");
                    // Waits until the status reports completion, so every device has been listed
                    // before the list is checked.
                    Until(() => Get<Label>(search, "lb_Status").Text.StartsWith("Search complete"));
                    Assert.Equal(new[] { "127.0.0.2", "127.0.0.3" }, devices.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).OrderBy(s => s));

                    foreach (ListViewItem item in devices.Items)
                        item.Selected = true;
                    Answering(() => Get<Button>(search, "bt_Add").PerformClick(), f => Click(f, "No"));
                    Assert.Contains(Dialogs, d => d.Contains("Client with IP Address 127.0.0.3 already exists"));

                    Assert.Equal(new[] { "127.0.0.2", "127.0.0.3" }, Clients.Select(c => c.IPAddress).OrderBy(s => s));
                    CplCfgClientInternal added = Clients.Single(c => c.IPAddress == "127.0.0.2");
                    Assert.Equal(new[] { "Panel 7", "CP3915", "Control cabinet" }, new[] { added.Name, added.Model, added.Comment });
                    Assert.Equal("Listed", Clients.Single(c => c.IPAddress == "127.0.0.3").Name);
                }
                finally
                {
                    // Cleared in finally so later tests search the default address even if this
                    // one fails.
                    Environment.SetEnvironmentVariable("CPLINK3_SSDP_ADDRESS", null);
                }
            }
        }
    }
}
