using System;
using System.Linq;
using System.Windows.Forms;
using CPLink3ControlLib;
using Xunit;

namespace CPLink3Config.Tests
{
    /// <summary>The USB tab: the server switch, the four mask lists and the client-side use-local list.</summary>
    public class UsbTabTest : ClientTabsTestBase
    {
        [Fact]
        public void MaskListsTakeAddedEditedAndRemovedEntries()
        {
            // the list menus open with an empty clipboard too
            Clipboard.Clear();
            StoreClients("Panel 1", "192.0.2.10");
            Start();
            ShowTab("tp_USB");
            // Checking the group box switches the USB server on, which the stored Active flag
            // confirms after apply.
            Get<ExtendedGroupbox.CheckableGroupbox>("l_gb_usb").Checked = true;
            Pump();

            // black list through the buttons: two HID presets get unique names
            AddMask("bt_DeviceBlacklistAdd", "HID");
            // The second HID preset becomes "HID 1", so removing row 0 later leaves only that
            // entry.
            AddMask("bt_DeviceBlacklistAdd", "HID");
            SelectRow("dgv_DeviceBlacklist", 1);
            // Row 1 gets vendor ID 0x1234, which is what survives once row 0 is removed.
            EditMask("bt_DeviceBlacklistEdit", e => e.txt_devMaskVID.Text = "0x1234");
            // a vendor id that is not hex is refused: the editor stays open with the field red
            SelectRow("dgv_DeviceBlacklist", 0);
            bool stayedOpen = false;
            System.Drawing.Color vidColor = System.Drawing.Color.Empty;
            // The callback returns false for any form other than the mask editor.
            Answering(() => ClickButton("bt_DeviceBlacklistEdit"), f =>
            {
                UsbDeviceMaskEditor editor = f as UsbDeviceMaskEditor;
                if (editor == null)
                    return false;
                // "12G4" contains G, which is not a hex digit.
                editor.txt_devMaskVID.Text = "12G4";
                Click(f, "OK");
                // Visible is read right after OK, so true means the editor refused to close.
                stayedOpen = f.Visible;
                vidColor = editor.txt_devMaskVID.ForeColor;
                // Cancel closes the editor without saving, so row 0 keeps its old values until it
                // is removed.
                return Click(f, "Cancel");
            });
            Assert.True(stayedOpen);
            Assert.Equal(System.Drawing.Color.Red, vidColor);
            // Removes row 0, the HID entry whose edit was cancelled.
            ClickButton("bt_DeviceBlacklistRemove");
            Assert.Equal(new[] { "HID 1" }, Names(FirstUsb.UsbDeviceBlackList));
            // The cells show the HID preset's interface class as "0x03" and "-" for the fields the
            // mask leaves unset.
            Assert.Equal(new[] { "0", "HID 1", "0x1234", "-", "0x03", "-", "-" }, Cells("dgv_DeviceBlacklist", 0));

            // white list through the context menus of the list tab
            ShowList("tabPage_WhiteList");
            AddMask("addToolStripMenuItem", "BK9500");
            // The same add is reached through two different menus, the list's own menu and the
            // entry menu.
            AddMask("contextMenuStrip_DeviceMaskEntry_Add", "CP2800");
            SelectRow("dgv_DeviceWhiteList", 1);
            EditMask("contextMenuStrip_DeviceMaskEntry_Edit", e => e.txt_devMaskName.Text = "Panel coupler");
            SelectRow("dgv_DeviceWhiteList", 0);
            Press("contextMenuStrip_DeviceMaskEntry_Remove");
            // BK9500 was removed, so the renamed CP2800 preset is the only row left, still
            // carrying its preset IDs.
            Assert.Equal(new[] { "0", "Panel coupler", "0x0978", "0x2800", "-", "-", "-" }, Cells("dgv_DeviceWhiteList", 0));

            ShowList("tabPage_UseLocalList");
            AddMask("bt_DeviceUseLocalListAdd", "Mass Storage");
            // The asterisk marks changes that have not been applied yet.
            Assert.Equal("USB*", Get<TabPage>("tp_USB").Text);

            ClickButton("bt_ApplyGlobal");
            // Waiting for the plain title means the apply has finished before the stored
            // configuration is read.
            Until(() => Get<TabPage>("tp_USB").Text == "USB");
            CplCfgRemoteUsbServer stored = StoredConfig().CfgClients[0].RemoteUsbServer;
            Assert.True(stored.Active);
            Assert.Equal(new[] { "HID 1" }, Names(stored.UsbDeviceBlackList));
            Assert.Equal((ushort)0x1234, stored.UsbDeviceBlackList[0].VendorId);
            // Class 3 is the same value the grid shows as "0x03".
            Assert.Equal((byte)3, stored.UsbDeviceBlackList[0].InterfaceClass);
            Assert.Equal(new[] { "Panel coupler" }, Names(stored.UsbDeviceWhiteList));
            Assert.Equal((ushort)0x2800, stored.UsbDeviceWhiteList[0].ProductId);
            Assert.Equal(new[] { "Mass Storage" }, Names(stored.UsbDeviceUseLocalList));
            // The Mass Storage preset stores interface class 8.
            Assert.Equal((byte)8, stored.UsbDeviceUseLocalList[0].InterfaceClass);
        }

        [Fact]
        public void ReservedPortsAreAddedAndMovedUpAndDown()
        {
            StoreClients("Panel 1", "192.0.2.10");
            Start();
            ShowTab("tp_USB");
            ShowList("tabPage_ReservedPortList");
            AddMask("bt_ReservedPortListAdd", "eGalaxTouch EXC3000");
            // the reserved-port editor has no interface fields
            bool classShown = true;
            AddMask("bt_ReservedPortListAdd", "Custom ...", e =>
            {
                // Read inside the editor callback, while the reserved-port editor is still open.
                classShown = e.txt_devMaskClass.Visible;
                e.txt_devMaskName.Text = "Port A";
                // Only Port A gets a vendor ID; Ports B and C keep only their names.
                e.txt_devMaskVID.Text = "0x0001";
            });
            Assert.False(classShown);
            AddMask("bt_ReservedPortListAdd", "Custom ...", e => e.txt_devMaskName.Text = "Port B");
            AddMask("bt_ReservedPortListAdd", "Custom ...", e => e.txt_devMaskName.Text = "Port C");
            Assert.Equal(new[] { "eGalaxTouch EXC3000", "Port A", "Port B", "Port C" }, Names(FirstUsb.UsbReservedPortList));

            // each press moves the entry just moved one more place, and only its row stays selected
            DataGridView grid = Get<DataGridView>("dgv_ReservedPortList");
            SelectRow("dgv_ReservedPortList", 3);
            ClickButton("bt_ReservedPortListUp");
            // Tracing the moves: [eGalax, A, B, C] becomes [eGalax, A, C, B] after the first Up
            // and [eGalax, C, A, B] after the second, leaving row 1 selected.
            ClickButton("bt_ReservedPortListUp");
            Assert.Equal(new[] { "eGalaxTouch EXC3000", "Port C", "Port A", "Port B" }, Names(FirstUsb.UsbReservedPortList));
            Assert.Equal(new[] { 1 }, grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index));
            SelectRow("dgv_ReservedPortList", 0);
            ClickButton("bt_ReservedPortListDown");
            // Tracing the moves: [eGalax, C, A, B] becomes [C, eGalax, A, B] after the first Down
            // and [C, A, eGalax, B] after the second, leaving row 2 selected.
            ClickButton("bt_ReservedPortListDown");
            Assert.Equal(new[] { "Port C", "Port A", "eGalaxTouch EXC3000", "Port B" }, Names(FirstUsb.UsbReservedPortList));
            Assert.Equal(new[] { 2 }, grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index));
            SelectRow("dgv_ReservedPortList", 3);
            // Removes Port B, the last row.
            ClickButton("bt_ReservedPortListRemove");

            ClickButton("bt_ApplyGlobal");
            Until(() => Get<TabPage>("tp_USB").Text == "USB");
            CplUsbDeviceMaskColl stored = StoredConfig().CfgClients[0].RemoteUsbServer.UsbReservedPortList;
            Assert.Equal(new[] { "Port C", "Port A", "eGalaxTouch EXC3000" }, Names(stored));
            // After the moves the eGalax preset sits at index 2 and keeps its preset vendor and
            // product IDs.
            Assert.Equal((ushort)0x0EEF, stored[2].VendorId);
            Assert.Equal((ushort)0xC000, stored[2].ProductId);
        }

        [Fact]
        public void AMaskOnTheClipboardIsPastedIntoTheShownList()
        {
            StoreClients("Panel 1", "192.0.2.10");
            Start();
            ShowTab("tp_USB");
            ShowList("tabPage_UseLocalList");
            CplUsbDeviceMaskSerializable mask = new CplUsbDeviceMaskSerializable { Name = "Scanner", VendorId = 0x05E0, ProductId = 0x1200, InterfaceClass = 3 };
            // The data format name is the mask type's full name.
            Clipboard.SetDataObject(new DataObject(typeof(CplUsbDeviceMaskSerializable).FullName, mask));

            ContextMenuStrip menu = Get<ContextMenuStrip>("contextMenuStrip_DeviceMaskList");
            // Opens the list menu over the use-local grid, and the pump lets it lay out its items.
            menu.Show(Get<DataGridView>("dgv_DeviceUseLocallist"), 10, 40);
            Pump();
            ToolStripMenuItem paste = Get<ToolStripMenuItem>("pasteFromClipboardToolStripMenuItem");
            // The paste item is offered only because the clipboard now holds a mask.
            Assert.True(paste.Available);
            paste.PerformClick();
            menu.Close();
            Pump();
            // The pasted vendor ID is shown as lower-case hex, "0x05e0".
            Assert.Equal(new[] { "0", "Scanner", "0x05e0", "0x1200", "0x03", "-", "-" }, Cells("dgv_DeviceUseLocallist", 0));

            ClickButton("bt_ApplyGlobal");
            Until(() => Get<TabPage>("tp_USB").Text == "USB");
            Assert.Equal(new[] { "Scanner" }, Names(StoredConfig().CfgClients[0].RemoteUsbServer.UsbDeviceUseLocalList));
        }

        [Fact]
        public void TheClientSideUseLocalListIsShownImportedOrIgnored()
        {
            // a new client at a monitored address: the host reports its state from the first apply on
            Start();
            ClickButton("bt_addClient");
            // The typed address matches the client entry that SetUsbOpState edits in the host XML.
            Type(Get<TextBox>("tb_IPAddress"), "192.0.2.10");
            ShowTab("tp_USB");
            ShowList("tabPage_UseLocalList");
            Label notice = Get<Label>("lb_UseLocalListClientSideConfigured");
            // Before the first apply the client reports no operating state, so there is nothing to
            // import.
            Assert.Contains("not in operating state", notice.Text);
            Get<ExtendedGroupbox.CheckableGroupbox>("l_gb_usb").Checked = true;
            Pump();
            ClickButton("bt_ApplyGlobal");
            // After the apply, the notice reports the one entry that the client configured on its
            // own side.
            Until(() => notice.Text.Contains("has 1 Use Local List entry"));
            Button import = Get<Button>("bt_UseLocalListEntriesClientSideConfigImport");
            Assert.True(import.Enabled);

            // Confirms the import dialog through its Import button.
            Answering(() => ClickButton("bt_UseLocalListEntriesClientSideConfigImport"), f => Click(f, "Import"));
            Assert.Equal(new[] { "0", "Client keyboard", "0x1234", "0x5678", "0x03", "-", "-" }, Cells("dgv_DeviceUseLocallist", 0));
            // The ignore flag is stored as IgnoreClientSideConfiguredUsbDeviceUseLocalList on
            // apply.
            Get<CheckBox>("cb_UsbUseLocalListClientSideConfiguredIgnore").Checked = true;
            Pump();

            ClickButton("bt_ApplyGlobal");
            Until(() => Get<TabPage>("tp_USB").Text == "USB");
            CplCfgRemoteUsbServer stored = StoredConfig().CfgClients[0].RemoteUsbServer;
            Assert.True(stored.IgnoreClientSideConfiguredUsbDeviceUseLocalList);
            Assert.Equal(new[] { "Client keyboard" }, Names(stored.UsbDeviceUseLocalList));

            // the client's USB server stops operating, then starts again
            SetUsbOpState("CplStateCodeWaitingForConnection");
            Until(() => notice.Text.Contains("not in operating state"));
            Assert.False(import.Enabled);
            SetUsbOpState("CplStateCodeOperating");
            Until(() => notice.Text.Contains("has 1 Use Local List entry"));
            Assert.True(import.Enabled);
        }

        private void SetUsbOpState(string code)
        {
            System.Xml.XmlDocument host = new System.Xml.XmlDocument();
            host.Load(HostXml);
            ((System.Xml.XmlElement)host.SelectSingleNode("/Host/Client[@IpAddress='192.0.2.10']/RemoteUsbServer/OpState")).SetAttribute("Code", code);
            host.Save(HostXml);
        }
    }
}
