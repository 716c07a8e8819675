/*
 * Drives the main window's Serial and Graphics tabs through their controls. It checks both the
 * client objects the window holds and, after Apply, the configuration read back with StoredConfig.
 * Each test stores its clients first and then starts the window, so the clients fill its grid. An
 * edit adds an asterisk to the tab title, and the tests wait for the plain title to return before
 * reading the store. The Elo test runs a shell script and uses chmod, so it needs a system with
 * sh.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using CPLink3ControlLib;
using Xunit;

namespace CPLink3Config.Tests
{
    /// <summary>The Serial tab (ports, refresh from the host, Elo touch setup) and the Graphics tab.</summary>
    public class SerialGraphicsTest : ClientTabsTestBase
    {
        [Fact]
        public void SerialPortsComeFromTheHostAndAreAddedAndRemoved()
        {
            StoreClients("Panel 1", "192.0.2.10");
            Start();
            ShowTab("tp_Serial");
            // The first grid row is there before any port is added, and the port box leaves out
            // COM1, which that row already uses.
            Assert.Equal(new[] { "COM1", "COM5", "active" }, Cells("dgv_Serial", 0));
            // Checking the group box turns the serial server on; the stored client later shows
            // Active true.
            Get<ExtendedGroupbox.CheckableGroupbox>("l_gb_serial").Checked = true;
            Pump();

            ComboBox port = Get<ComboBox>("cb_SerialPort");
            Assert.DoesNotContain("COM1", port.Items.Cast<string>());
            port.Text = "COM3";
            ClickButton("bt_SerialAdd");
            // the same port written differently is not added twice
            port.Text = "com3:";
            ClickButton("bt_SerialAdd");
            // The added row has an empty middle cell and reads not active, and the second add made
            // no row, so the grid holds two.
            Assert.Equal(new[] { "COM3", "", "not active" }, Cells("dgv_Serial", 1));
            Assert.Equal(2, Get<DataGridView>("dgv_Serial").Rows.Count);
            // Removing row 0 leaves COM3 as the client's only port, and the tab title gains an
            // asterisk for the unsaved change.
            SelectRow("dgv_Serial", 0);
            ClickButton("bt_SerialRemove");
            Assert.Equal(new[] { "COM3" }, Ports(Clients[0].Client));
            Assert.Equal("Serial*", Get<TabPage>("tp_Serial").Text);

            ClickButton("bt_ApplyGlobal");
            // The title losing its asterisk marks the end of the apply, so the store is read only
            // after that.
            Until(() => Get<TabPage>("tp_Serial").Text == "Serial");
            CplCfgClient stored = StoredConfig().CfgClients[0];
            Assert.True(stored.RemoteSerialServer.Active);
            Assert.Equal(new[] { "COM3" }, Ports(stored));

            // Refreshing from the host brings back the COM1 row that was removed from the client.
            ClickButton("bt_RefreshSerialPorts");
            Assert.Equal(new[] { "COM1", "COM5", "active" }, Cells("dgv_Serial", 0));
        }

        [Fact]
        public void EloTouchSetupRunsWithTheClientsPortOnceTheClientAnswers()
        {
            // a second monitored client that answers a ping: this machine
            File.Copy(Path.Combine(Path.GetDirectoryName(typeof(CplConfigClass).Assembly.Location), "standin", "host.xml"), HostXml, true);
            XmlDocument host = new XmlDocument();
            host.Load(HostXml);
            XmlElement local = (XmlElement)host.SelectSingleNode("/Host/Client").CloneNode(true);
            local.SetAttribute("IpAddress", "127.0.0.1");
            host.DocumentElement.AppendChild(local);
            host.Save(HostXml);
            StoreClients("Panel 1", "192.0.2.10", "Local", "127.0.0.1");
            Start();
            ShowTab("tp_Serial");
            // While the first client is current, the install stops with a Client not available
            // message, answered with OK.
            Answering(() => ClickButton("bt_InstallEloTouch"), f => Click(f, "OK"));
            Assert.Contains(Dialogs, d => d.Contains("Client not available"));

            // a stand-in for EloSetup.exe that records its arguments
            string setup = Path.Combine(DataDir, "EloSetup.exe");
            string args = Path.Combine(DataDir, "args.txt");
            // The script records the arguments it gets in args.txt, so the test sees exactly what
            // the window passes.
            File.WriteAllText(setup, "#!/bin/sh\necho \"$@\" > '" + args + "'\n");
            System.Diagnostics.Process.Start("chmod", "+x '" + setup + "'").WaitForExit();
            // Making a cell of row 1 current selects the local client for the next install.
            Grid.CurrentCell = Grid.Rows[1].Cells[1];
            Pump();
            Install(setup);
            Until(() => File.Exists(args));
            // The arguments are /s and COM5, the LocalPortName of the copied host entry.
            Assert.Equal("/s /COM5", File.ReadAllText(args).Trim());
            Until(() => Get<StatusStrip>("statusStrip").Items["statusLabel"].Text.Contains("Install EloTouch Driver complete"));

            // the client's port moves: the next install in the same session takes the new one
            File.Delete(args);
            // The file is changed while the window runs, so getting COM6 shows the port is read
            // again for each install and not kept from the first.
            File.WriteAllText(HostXml, File.ReadAllText(HostXml).Replace("LocalPortName=\"COM5\"", "LocalPortName=\"COM6\""));
            Install(setup);
            Until(() => File.Exists(args));
            Assert.Equal("/s /COM6", File.ReadAllText(args).Trim());
        }

        /// <summary>
        /// Answers each window an install opens. The install dialog gets the script as its file
        /// name, and its two clicks go through BeginInvoke so they run after the timer tick
        /// returns. The file dialog is answered with Open, and the progress dialog only counts as
        /// answered.
        /// </summary>
        private void Install(string setup)
        {
            Answering(() => ClickButton("bt_InstallEloTouch"), f =>
            {
                if (f is EloTouchInstallDialog)
                {
                    Get<OpenFileDialog>(f, "openEloTouchSetupFile").FileName = setup;
                    f.BeginInvoke(new Action(() => { Click(f, "..."); Click(f, "Execute"); }));
                    return true;
                }
                // the file dialog; the progress dialog closes itself
                return Click(f, "Open") || f is PerformActionModally;
            });
        }

        [Fact]
        public void GraphicsSettingsAndTheChosenHostDisplayGoToTheClient()
        {
            StoreClients("Panel 1", "192.0.2.10");
            Start();
            ShowTab("tp_Graphics");
            // display is the client's live RemoteDisplay, so each control change shows on it after
            // Pump.
            CplCfgRemoteDisplay display = Clients[0].Client.RemoteDisplay;
            Get<ExtendedGroupbox.CheckableGroupbox>("l_gb_graphics").Checked = true;
            Get<CheckBox>("cb_FitToClientScreen").Checked = true;
            Get<RadioButton>("rb_gfxTcpTransport").Checked = true;
            Pump();
            Assert.True(display.Active && display.FitToClientScreenSize && display.ForceTcpVideoConnection);
            // Switching to UDP and back checks that the TCP flag follows the radio buttons both
            // ways.
            Get<RadioButton>("rb_gfxUdpTransport").Checked = true;
            Pump();
            Assert.False(display.ForceTcpVideoConnection);
            Get<RadioButton>("rb_gfxTcpTransport").Checked = true;
            Pump();

            // the inactive extended-desktop display shows its last mode
            ComboBox displays = Get<ComboBox>("cb_display");
            displays.SelectedIndex = 2;
            Pump();
            Assert.Equal(new[] { "1024x768", "32" }, new[] { Get<TextBox>("txt_resolution").Text, Get<TextBox>("txt_colorDepth").Text });
            ClickButton("bt_ClientDisplay");
            // The extended-desktop display is accepted, so its id becomes the client's host
            // display.
            Assert.Equal("DisplayDevice_CPL3ED_1", display.HostDisplayDeviceId);
            // a display not usable for clients is not taken
            displays.SelectedIndex = 1;
            Pump();
            Assert.Equal("1280x1024", Get<TextBox>("txt_resolution").Text);
            ClickButton("bt_ClientDisplay");
            // The id stays the one taken before, since display 1 was refused.
            Assert.Equal("DisplayDevice_CPL3ED_1", display.HostDisplayDeviceId);

            // a right click on the first display's icon picks it for the client
            ClickIcon("DisplayDevice_1", MouseButtons.Right);
            Assert.Equal(0, displays.SelectedIndex);
            Assert.Equal("1920x1080", Get<TextBox>("txt_resolution").Text);
            Assert.Equal("DisplayDevice_1", display.HostDisplayDeviceId);

            ClickButton("bt_ApplyGlobal");
            Until(() => Get<TabPage>("tp_Graphics").Text == "Graphics");
            CplCfgRemoteDisplay stored = StoredConfig().CfgClients[0].RemoteDisplay;
            Assert.True(stored.Active && stored.FitToClientScreenSize && stored.ForceTcpVideoConnection);
            Assert.Equal("DisplayDevice_1", stored.HostDisplayDeviceId);
        }

        /// <summary>
        /// Reads the remote port names by count and index, in collection order.
        /// </summary>
        private static string[] Ports(CplCfgClient client)
        {
            CplRemoteSerialPortColl ports = client.RemoteSerialServer.RemoteSerialPorts;
            return Enumerable.Range(0, ports.Count).Select(i => ports[i].RemotePortName).ToArray();
        }

        /// <summary>A mouse press on the display's icon in the drawing area.</summary>
        private void ClickIcon(string deviceId, MouseButtons button)
        {
            // Finds the icon whose DeviceId matches; Single throws if none or more than one match.
            object icons = Get<object>(Get<object>("m_dispIconList"), "m_aDisplaysAll");
            object icon = ((System.Collections.IEnumerable)icons).Cast<object>()
                .Single(i => (string)i.GetType().GetProperty("DeviceId").GetValue(i) == deviceId);
            Panel filling = Get<Panel>(icon, "m_panelFilling");
            // OnMouseDown is protected, so it is invoked by reflection on the icon's filling panel
            // as one click at (5,5).
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(filling, new object[] { new MouseEventArgs(button, 1, 5, 5, 0) });
            Pump();
        }
    }
}
