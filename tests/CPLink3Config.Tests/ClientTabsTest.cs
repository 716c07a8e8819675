/*
 * Tests the USB and Serial tabs with several clients selected at once, and a round trip of mask
 * lists and serial ports through a saved configuration file. ClientTabsTestBase holds the shared
 * steps: showing a tab or a mask sub-tab, opening the mask editor from a button or a context menu
 * item, selecting grid rows and reading mask names. AddMask and EditMask go through Press and
 * answer the UsbDeviceMaskEditor that it opens. Results are checked either in the stored
 * configuration after an apply or in the clients loaded back from the file.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CPLink3ControlLib;
using Xunit;

namespace CPLink3Config.Tests
{
    /// <summary>The client tabs with several clients selected, and their lists in a saved file.</summary>
    public class ClientTabsTest : ClientTabsTestBase
    {
        [Fact]
        public void AChangeGoesToAllSelectedClientsAndDifferingListsAreLocked()
        {
            StoreClients("Panel 1", "192.0.2.10", "Panel 2", "192.0.2.11");
            Start();
            ShowTab("tp_USB");
            // Only the first client gets HID, so the two blacklists differ once both clients are
            // selected.
            AddMask("bt_DeviceBlacklistAdd", "HID");
            // With differing blacklists selected together, the blacklist is locked: the warning
            // label shows and Add is disabled.
            Grid.SelectAll();
            Pump();
            Assert.True(Get<Label>("l_DiffBlackListsOnClientMultiselect").Visible);
            Assert.False(Get<Button>("bt_DeviceBlacklistAdd").Enabled);
            Assert.Contains("select only one client", Get<Label>("lb_UseLocalListClientSideConfigured").Text);

            ShowList("tabPage_WhiteList");
            // Both white lists are empty and therefore equal, so a mask added now goes to both
            // clients.
            Assert.False(Get<Label>("l_DiffWhiteListsOnClientMultiselect").Visible);
            AddMask("bt_DeviceWhiteListAdd", "CP2801");
            // Checking the group box turns the USB server on for every selected client.
            Get<ExtendedGroupbox.CheckableGroupbox>("l_gb_usb").Checked = true;
            Pump();

            // the host does not monitor Panel 2: its ports cannot be read
            Answering(() => ShowTab("tp_Serial"), f => Click(f, "OK"));
            // Serial ports of several clients cannot be edited together, so Add is disabled while
            // the component can still be activated.
            Assert.True(Get<Label>("l_SerialPortsOnClientMultiselect").Visible);
            Assert.False(Get<Button>("bt_SerialAdd").Enabled);
            Get<ExtendedGroupbox.CheckableGroupbox>("l_gb_serial").Checked = true;
            Pump();

            ClickButton("bt_ApplyGlobal");
            // The tab text loses its change marker once the apply has been stored.
            Until(() => Get<TabPage>("tp_USB").Text == "USB");
            CplConfig stored = StoredConfig();
            // Panel 1 keeps HID and Panel 2 keeps an empty blacklist, so the lock left both
            // blacklists untouched.
            Assert.Equal(new[] { "HID" }, Names(stored.CfgClients[0].RemoteUsbServer.UsbDeviceBlackList));
            Assert.Empty(Names(stored.CfgClients[1].RemoteUsbServer.UsbDeviceBlackList));
            for (int i = 0; i < 2; i++)
            {
                CplCfgClient client = stored.CfgClients[i];
                Assert.True(client.RemoteUsbServer.Active && client.RemoteSerialServer.Active);
                Assert.Equal(new[] { "CP2801" }, Names(client.RemoteUsbServer.UsbDeviceWhiteList));
            }
        }

        [Fact]
        public void MaskListsAndSerialPortsSurviveSaveAndLoad()
        {
            // a client added here (with the default lock symbol that saving needs); the host does not monitor it
            Start();
            // Starts with no stored clients, so this added client is Clients[0].
            ClickButton("bt_addClient");
            ShowTab("tp_USB");
            AddMask("bt_DeviceBlacklistAdd", "BK9500");
            ShowList("tabPage_ReservedPortList");
            AddMask("bt_ReservedPortListAdd", "eGalaxTouch EXC3000");
            // The message box that appears when the serial tab opens gets OK.
            Answering(() => ShowTab("tp_Serial"), f => Click(f, "OK"));
            Get<ComboBox>("cb_SerialPort").Text = "COM3";
            ClickButton("bt_SerialAdd");
            ShowTab("tp_General");
            string file = Path.Combine(DataDir, "lists.cplink3");
            Get<SaveFileDialog>("saveConfigFile").FileName = file;
            Answering(() => ClickButton("bt_SaveConfig"), f => Click(f, "Save"));

            // Undo drops the client because it was never applied, which leaves the list empty
            // before the load.
            ClickButton("bt_UndoGlobal");
            Assert.Empty(Clients);
            Get<OpenFileDialog>("openConfigFile").FileName = file;
            Answering(() => ClickButton("bt_LoadConfig"), f => Click(f, "Open"));
            Assert.Equal(new[] { "BK9500" }, Names(FirstUsb.UsbDeviceBlackList));
            // The BK9500 preset fills in vendor 0x0978 and product 0x9500, and both are kept in
            // the file.
            Assert.Equal((ushort)0x0978, FirstUsb.UsbDeviceBlackList[0].VendorId);
            Assert.Equal((ushort)0x9500, FirstUsb.UsbDeviceBlackList[0].ProductId);
            Assert.Equal(new[] { "eGalaxTouch EXC3000" }, Names(FirstUsb.UsbReservedPortList));
            CplRemoteSerialPortColl ports = Clients[0].Client.RemoteSerialServer.RemoteSerialPorts;
            // Reads the ports by index up to Count.
            Assert.Equal(new[] { "COM3" }, Enumerable.Range(0, ports.Count).Select(i => ports[i].RemotePortName));
        }
    }

    /// <summary>Steps shared by the tests of the USB, Serial and Graphics tabs.</summary>
    public abstract class ClientTabsTestBase : MainWindowTest
    {
        /// <summary>The USB settings of the first client in the list.</summary>
        protected CplCfgRemoteUsbServer FirstUsb
        {
            // Throws when no client is listed.
            get { return Clients[0].Client.RemoteUsbServer; }
        }

        protected void ShowTab(string page)
        {
            Get<TabControl>("tc_ClientProperties").SelectedTab = Get<TabPage>(page);
            Pump();
        }

        protected void ShowList(string page)
        {
            Get<TabControl>("tabControl_UsbDeviceMasks").SelectedTab = Get<TabPage>(page);
            Pump();
        }

        /// <summary>Clicks a button of the window, or opens the list's context menu and clicks its item.</summary>
        protected void Press(string name)
        {
            // Anything that is not a ToolStripMenuItem is treated as a button of the window.
            object control = Get<object>(name);
            ToolStripMenuItem item = control as ToolStripMenuItem;
            if (item == null)
            {
                ClickButton(name);
                return;
            }
            // The menu is shown over the grid of the mask sub-tab that is currently selected;
            // Single requires exactly one grid on that page.
            TabPage page = Get<TabControl>("tabControl_UsbDeviceMasks").SelectedTab;
            DataGridView grid = page.Controls.OfType<DataGridView>().Single();
            // The item's owner must be a ContextMenuStrip, or the cast throws.
            ContextMenuStrip menu = (ContextMenuStrip)item.Owner;
            // Shows the menu at (10, 40) inside the grid before clicking the item, so the menu's
            // opening is handled first.
            menu.Show(grid, 10, 40);
            Pump();
            item.PerformClick();
            menu.Close();
            Pump();
        }

        /// <summary>Adds a mask through the editor: picks the preset, lets fill change the fields, clicks OK.</summary>
        protected void AddMask(string buttonOrItem, string preset, Action<UsbDeviceMaskEditor> fill = null)
        {
            // Forms other than the mask editor get false and are left to Answering.
            Answering(() => Press(buttonOrItem), f =>
            {
                UsbDeviceMaskEditor editor = f as UsbDeviceMaskEditor;
                if (editor == null)
                    return false;
                // The preset is chosen by its item value; fill runs afterwards, so it can override
                // what the preset filled in.
                Get<ComboBox>(editor, "cb_DeviceMaskPresets").SelectedItem = preset;
                if (fill != null)
                    fill(editor);
                return Click(f, "OK");
            });
        }

        /// <summary>
        /// Unlike AddMask, no preset is chosen; fill alone sets the fields before OK.
        /// </summary>
        protected void EditMask(string buttonOrItem, Action<UsbDeviceMaskEditor> fill)
        {
            Answering(() => Press(buttonOrItem), f =>
            {
                UsbDeviceMaskEditor editor = f as UsbDeviceMaskEditor;
                if (editor == null)
                    return false;
                fill(editor);
                return Click(f, "OK");
            });
        }

        protected void SelectRow(string grid, int row)
        {
            DataGridView g = Get<DataGridView>(grid);
            // Setting CurrentCell to the row's first cell makes that row current.
            g.CurrentCell = g.Rows[row].Cells[0];
            Pump();
        }

        protected string[] Cells(string grid, int row)
        {
            // A cell whose value is not a string gives null.
            return Get<DataGridView>(grid).Rows[row].Cells.Cast<DataGridViewCell>().Select(c => c.Value as string).ToArray();
        }

        protected static string[] Names(CplUsbDeviceMaskColl list)
        {
            // Reads the names by index up to Count, keeping the list order.
            return Enumerable.Range(0, list.Count).Select(i => list[i].Name).ToArray();
        }
    }
}
