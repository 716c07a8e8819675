/*
 * Tests the Client Explorer window that the main window opens for clients listed in host.xml. Each
 * test first calls OpenExplorer, which fills the explorer, tree and log fields and waits until the
 * monitored client shows its two USB devices. The helpers below read the tree and the output log
 * through those fields, so they only work after OpenExplorer. Changes to host state are written
 * into host.xml with EditHost, and each test waits with Until for the tree and log to show them.
 * The tests also check the log filters and toolbar, and the context menu commands on USB device
 * nodes that write into the main window's client list.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using CPLink3ControlLib;
using Xunit;

namespace CPLink3Config.Tests
{
    /// <summary>
    /// The DialogTest base closes every form except the main window after each test, which includes
    /// this modeless explorer.
    /// </summary>
    public class ClientExplorerTest : DialogTest
    {
        /// <summary>
        /// Set by OpenExplorer and null until then; every helper below dereferences these fields.
        /// </summary>
        private ClientExplorer explorer;
        private TreeView tree;
        private DataGridView log;

        // The main window with two configured clients, 192.0.2.10 monitored by the host, 192.0.2.20 not,
        // and its Client Explorer open once the host's USB devices are shown.
        private void OpenExplorer()
        {
            // Both clients are stored with their USB, serial and graphics components active, so
            // each client gets three component nodes.
            StoreActiveClients("Panel", "192.0.2.10", "Other", "192.0.2.20");
            Start();
            ClickButton("bt_ClientExplorer");
            // OpenForm waits for a visible ClientExplorer among the open forms, and OnScreen then
            // also waits until the X server reports the window as viewable.
            explorer = OpenForm<ClientExplorer>();
            Until(() => OnScreen("Client Explorer"));
            tree = Get<TreeView>(explorer, "tv_clients");
            log = Get<DataGridView>(explorer, "dgv_OutputPanel");
            // Waits until there are two device nodes, because the tests take Nodes[0] as the
            // keyboard and Nodes[1] as the bus coupler.
            Until(() => tree.Nodes["192.0.2.10"] != null && UsbNode.Nodes.Count == 2);
        }

        /// <summary>
        /// Looks nodes up by key; if the client node is missing, the string indexer yields null and
        /// reading Nodes throws.
        /// </summary>
        private TreeNode UsbNode { get { return tree.Nodes["192.0.2.10"].Nodes["USB Server"]; } }

        private string[] LogRow(DataGridViewRow row)
        {
            // Gives each row as [client, component, message], which is the shape the
            // Assert.Contains arrays use; a null cell value would throw in ToString.
            return new[] { "OutputColumnClient", "OutputColumnComponent", "OutputColumnMsg" }.Select(c => row.Cells[c].Value.ToString()).ToArray();
        }

        private string[][] VisibleLog
        {
            // Rebuilt on every read and limited to rows with Visible set, so it reflects the
            // active filters and can be polled inside Until.
            get { return log.Rows.Cast<DataGridViewRow>().Where(r => r.Visible).Select(LogRow).ToArray(); }
        }

        // Selects the node (as a right click does) and shows its context menu, then clicks the item.
        private void ClickMenu(TreeNode node, ToolStripMenuItem item)
        {
            // The menu handlers act on the selected node, so the node is selected before the menu
            // opens.
            tree.SelectedNode = node;
            node.ContextMenuStrip.Show(tree, 0, 0);
            // Lets the menu's opening be handled before the item is clicked.
            Pump();
            item.PerformClick();
            // Closing the menu leaves none open for the next ClickMenu or for the dialog cleanup.
            node.ContextMenuStrip.Close();
            Pump();
        }

        [Fact]
        public void TreeShowsClientsComponentsDevicesAndPortsWithLiveState()
        {
            OpenExplorer();
            TreeNode panel = tree.Nodes["192.0.2.10"];
            // Client nodes read "Name - IP" and keep the stored order.
            Assert.Equal(new[] { "Panel - 192.0.2.10", "Other - 192.0.2.20" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal(new[] { "USB Server", "Serial Port Server", "Remote Graphics Client" }, panel.Nodes.Cast<TreeNode>().Select(n => n.Text));
            // Operating (image 2) as the host's state objects report it.
            Until(() => panel.Nodes.Cast<TreeNode>().All(n => n.StateImageIndex == 2));

            TreeNode keyboard = UsbNode.Nodes[0];
            Assert.Equal("USB Keyboard (HID Device)", keyboard.Text);
            Assert.Equal(7, keyboard.StateImageIndex);
            // A device's child nodes are manufacturer, serial number, VID/PID in hex, and
            // interface class, subclass and protocol, in that order.
            Assert.Equal(new[] { "Manufacturer: Example Devices", "Serialnumber: KB-0001", "VID 0x1234, PID 0x5678", "Usb Interface (Class 0x03, Subclass 0x01, Protocol 0x01)" },
                keyboard.Nodes.Cast<TreeNode>().Select(n => n.Text));
            // The bus coupler's last child holds its device number; BkDeviceNumberIsChanged
            // changes that number.
            Assert.Equal("Device Number: 1", UsbNode.Nodes[1].LastNode.Text);
            // The expected text ends with a space after "Client".
            Assert.Equal("COM5 on Host is COM1 of Client ", panel.Nodes["Serial Port Server"].Nodes.Cast<TreeNode>().Single().Text);
            Assert.Contains(new[] { "Panel - 192.0.2.10", "USB Server", "USB server running" }, VisibleLog);
            // The host does not monitor the other client: its component is logged as an error.
            Assert.Contains(new[] { "Other - 192.0.2.20", "USB Server", "Host is not monitored." }, VisibleLog);

            // The host reports a graphics error: the state image and the log follow.
            EditHost(h =>
            {
                // XPath picks the graphics component of the monitored client only; the other
                // client is left as it was.
                XmlElement gfx = (XmlElement)h.SelectSingleNode("/Host/Client[@IpAddress='192.0.2.10']/GraphicsClient");
                gfx["OpState"].SetAttribute("Code", "CplStateCodeError");
                gfx["OpState"].SetAttribute("Message", "Graphics client lost");
                // ErrState is appended as a new element, which produces a second log row in
                // addition to the OpState message.
                XmlElement error = (XmlElement)gfx.AppendChild(h.CreateElement("ErrState"));
                error.SetAttribute("Message", "Connection refused");
            });
            // StateImageIndex 4 follows the error code, where 2 stood for operating.
            Until(() => panel.Nodes["Remote Graphics Client"].StateImageIndex == 4);
            Until(() => VisibleLog.Any(r => r[2] == "Connection refused"));
            Assert.Contains(new[] { "Panel - 192.0.2.10", "Remote Graphics Client", "Graphics client lost" }, VisibleLog);
            DataGridViewRow errorRow = log.Rows.Cast<DataGridViewRow>().First(r => LogRow(r)[2] == "Connection refused");
            // Only the ErrState row is expected to have the error column set; the boxed cell value
            // is compared with true.
            Assert.Equal(true, errorRow.Cells["OutputColumnError"].Value);
        }

        [Fact]
        public void LogIsFilteredByClientComponentAndErrors()
        {
            OpenExplorer();
            ToolStripDropDownItem clients = Get<ToolStripDropDownItem>(explorer, "tsddb_OutputFilterClients");
            ToolStripDropDownItem components = Get<ToolStripDropDownItem>(explorer, "tsddb_OutputFilterComponent");
            ToolStripDropDownItem messages = Get<ToolStripDropDownItem>(explorer, "tsddb_OutputFilterMsg");

            // With only errors shown, the three "not monitored" rows of the unmonitored client
            // remain, one for each component and in component order.
            messages.DropDownItems["Only Error Messages"].PerformClick();
            Assert.Equal(new[] { "USB Server", "Serial Port Server", "Remote Graphics Client" }.Select(c => new[] { "Other - 192.0.2.20", c, "Host is not monitored." }), VisibleLog);
            messages.DropDownItems["All Messages"].PerformClick();

            // Clicking a component item toggles it off; the button then lists the remaining
            // components joined by "/", and this includes "Remote HID Focus", which has no tree
            // node.
            components.DropDownItems["USB Server"].PerformClick();
            Assert.Equal("Serial Port Server/Remote Graphics Client/Remote HID Focus", components.Text);
            Assert.NotEmpty(VisibleLog);
            Assert.DoesNotContain(VisibleLog, r => r[1] == "USB Server");
            // A second click turns the component back on, and with all four on the text returns to
            // "All Components".
            components.DropDownItems["USB Server"].PerformClick();
            Assert.Equal("All Components", components.Text);

            // With "Only Selected Client" chosen, rows are filtered by the client of the selected
            // node, not by its component: the USB row stays visible while the serial node is
            // selected.
            clients.DropDownItems["Only Selected Client"].PerformClick();
            tree.SelectedNode = tree.Nodes["192.0.2.10"].Nodes["Serial Port Server"];
            Assert.NotEmpty(VisibleLog);
            Assert.All(VisibleLog, r => Assert.Equal("Panel - 192.0.2.10", r[0]));
            Assert.Contains(VisibleLog, r => r[2] == "USB server running");
        }

        [Fact]
        public void LogIsCopiedClearedAutoscrolledAndItsColumnsHidden()
        {
            OpenExplorer();
            ToolStripItem autoscroll = Get<ToolStripItem>(explorer, "tsb_Autoscroll");
            Assert.Equal("Autoscroll On", autoscroll.Text);
            // Serial state events are logged every second, more rows than the log shows.
            Until(() => log.Rows.Count > log.DisplayedRowCount(false) + 1);
            // With autoscroll on, the newest row is kept in view, so its display rectangle is not
            // empty.
            Assert.False(log.GetRowDisplayRectangle(log.Rows.Count - 1, false).IsEmpty);
            autoscroll.PerformClick();
            Assert.Equal("Autoscroll Off", autoscroll.Text);
            // Records the scroll position and row count; once new rows arrive, an unchanged first
            // displayed row shows that autoscroll is off.
            int first = log.FirstDisplayedScrollingRowIndex, rows = log.Rows.Count;
            Until(() => log.Rows.Count > rows);
            Assert.Equal(first, log.FirstDisplayedScrollingRowIndex);

            Get<ToolStripItem>(explorer, "tsb_Copy").PerformClick();
            Assert.Contains("USB server running", Clipboard.GetText());

            ContextMenuStrip columns = Get<ContextMenuStrip>(explorer, "cms_OutputPanel");
            // Items[1] toggles the Client column and Items[3] the Message column.
            Assert.Equal(new[] { "Timestamp", "Client", "Component", "Message" }, columns.Items.Cast<ToolStripItem>().Select(i => i.Text));
            // a right click on a column header opens the menu
            RightClick(log, new System.Drawing.Point(5, 5));
            Until(() => columns.Visible);
            columns.Items[1].PerformClick();
            Assert.False(log.Columns["OutputColumnClient"].Visible);
            RightClick(log, new System.Drawing.Point(5, 5));
            Until(() => columns.Visible);
            columns.Items[1].PerformClick();
            Assert.True(log.Columns["OutputColumnClient"].Visible);
            // The message column cannot be hidden.
            columns.Items[3].PerformClick();
            Assert.True(log.Columns["OutputColumnMsg"].Visible);

            Get<ToolStripItem>(explorer, "tsb_clear").PerformClick();
            // Clear removes the rows themselves rather than hiding them, so Rows.Count drops to 0.
            Assert.Equal(0, log.Rows.Count);
        }

        [Fact]
        public void UsbDeviceIsAddedToTheClientsListsInTheMainWindow()
        {
            OpenExplorer();
            // Blacklists the keyboard and reserves the bus coupler's port, each through the device
            // node's own context menu.
            ClickMenu(UsbNode.Nodes[0], Get<ToolStripMenuItem>(explorer, "blacklistToolStripMenuItem"));
            ClickMenu(UsbNode.Nodes[1], Get<ToolStripMenuItem>(explorer, "reservedPortListToolStripMenuItem"));

            CplCfgClientInternal panel = Clients.Single(c => c.IPAddress == "192.0.2.10");
            // The command also selects the device's client in the main grid.
            Assert.Same(panel, Grid.SelectedRows.Cast<DataGridViewRow>().Single().DataBoundItem);
            CplUsbDeviceMask black = panel.Client.RemoteUsbServer.UsbDeviceBlackList.Cast<CplUsbDeviceMask>().Single();
            Assert.Equal("USB Keyboard (HID Device)", black.Name);
            // The blacklist mask copies the device's VID 0x1234 and PID 0x5678 and its interface
            // triple 3, 1, 1 shown in the tree.
            Assert.Equal(new[] { 0x1234, 0x5678, 3, 1, 1 }, new int[] { black.VendorId, black.ProductId, black.InterfaceClass, black.InterfaceSubClass, black.InterfaceProtocol });
            CplUsbDeviceMask reserved = panel.Client.RemoteUsbServer.UsbReservedPortList.Cast<CplUsbDeviceMask>().Single();
            Assert.Equal("BK Bus Coupler (Vendor Specific Device)", reserved.Name);
            // For the reserved port list only the vendor and product IDs are compared.
            Assert.Equal(new[] { 4661, 256 }, new int[] { reserved.VendorId, reserved.ProductId });
            // The other client's blacklist stays empty.
            Assert.Empty(Clients.Single(c => c.IPAddress == "192.0.2.20").Client.RemoteUsbServer.UsbDeviceBlackList.Cast<CplUsbDeviceMask>());
        }

        [Fact]
        public void UsbDeviceIsCopiedAsMaskAndPastedInTheMainWindow()
        {
            OpenExplorer();
            // Copies the bus coupler to the clipboard as a mask.
            ClickMenu(UsbNode.Nodes[1], Get<ToolStripMenuItem>(explorer, "copyToClipboardToolStripMenuItem"));

            Grid.ClearSelection();
            // Row 0 is Panel, the first stored client, so the paste goes to 192.0.2.10.
            Grid.Rows[0].Selected = true;
            Pump();
            Get<TabControl>("tc_ClientProperties").SelectedTab = Get<TabPage>("tp_USB");
            // The white list sub-tab is shown so that the paste lands in the white list.
            Get<TabControl>("tabControl_UsbDeviceMasks").SelectedTab = Get<TabPage>("tabPage_WhiteList");
            Get<ToolStripMenuItem>("pasteFromClipboardToolStripMenuItem").PerformClick();
            Pump();

            CplUsbDeviceMask white = Clients.Single(c => c.IPAddress == "192.0.2.10").Client.RemoteUsbServer.UsbDeviceWhiteList.Cast<CplUsbDeviceMask>().Single();
            Assert.Equal("BK Bus Coupler (Vendor Specific Device)", white.Name);
            // The pasted mask has the coupler's IDs and interface class 255, subclass 0 and
            // protocol 0.
            Assert.Equal(new[] { 4661, 256, 255, 0, 0 }, new int[] { white.VendorId, white.ProductId, white.InterfaceClass, white.InterfaceSubClass, white.InterfaceProtocol });
        }

        [Fact]
        public void BkDeviceNumberIsChanged()
        {
            OpenExplorer();
            TreeNode number = UsbNode.Nodes[1].LastNode;
            ToolStripMenuItem change = Get<ToolStripMenuItem>(explorer, "changeUsbBkDeviceNumberToolStripMenuItem");
            // right clicks on another device first, then on the number: each selects its node before its menu opens
            number.EnsureVisible();
            Pump();
            // Clicks 5 pixels inside the keyboard node's top-left corner.
            RightClick(tree, UsbNode.Nodes[0].Bounds.Location + new System.Drawing.Size(5, 5));
            Until(() => UsbNode.Nodes[0].ContextMenuStrip.Visible);
            UsbNode.Nodes[0].ContextMenuStrip.Close();
            RightClick(tree, number.Bounds.Location + new System.Drawing.Size(5, 5));
            Until(() => number.ContextMenuStrip.Visible);
            // The real right click moved the selection from the keyboard to the number node.
            Assert.Same(number, tree.SelectedNode);
            // Any other form gets false here and is not answered by this callback; the change
            // dialog gets 7 and its Change button is clicked.
            Answering(() => { change.PerformClick(); number.ContextMenuStrip.Close(); }, f =>
            {
                if (!(f is ChangeUsbBkDeviceNumber))
                    return false;
                Get<NumericUpDown>(f, "numericUpDown_DeviceNumber").Value = 7;
                return Click(f, "Change");
            });
            // The menu item stays enabled after the change.
            Assert.True(change.Enabled);
            // The new number is written into host.xml as the DeviceNumber of the second
            // DeviceInfos item under the client.
            Assert.Equal("7", Host().SelectSingleNode("//Client[@IpAddress='192.0.2.10']//DeviceInfos/Item[2]/@DeviceNumber").Value);
            // The tree shows the new number after the next state event.
            Until(() => UsbNode.Nodes.Count == 2 && UsbNode.Nodes[1].LastNode.Text == "Device Number: 7");
        }
    }
}
