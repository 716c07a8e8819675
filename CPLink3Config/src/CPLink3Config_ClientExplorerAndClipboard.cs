/*
 * Handles client-related actions of the main configuration form: assigning a host display to the
 * selected clients, accepting a config file path sent by another process, opening the client
 * explorer, and adding USB device masks that come from the explorer, from an import dialog or from
 * the clipboard. Every USB mask change follows the same order: pick the matching collection of
 * ClientShownInTabControl, add the mask, call UsbDeviceMaskList_OnListChanged with that
 * collection's type, then propagateClientChangesUsb. Display changes instead end with
 * propagateClientChangesGraphics and marking the icon in m_dispIconList.
 */
using CPLink3ControlLib;
using CPLink3ConfigControls.ExtendedControls;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;
using System.Drawing.Imaging;
using NetFwTypeLib;
using UPNPLib;
using ICSharpCode.SharpZipLib.Zip;

namespace CPLink3Config
{
    public partial class CPLink3Config : Form
    {
        /// <summary>
        /// Applies the display picked in cb_display to the clients. The combo index is used
        /// directly as the index into cplDisplaySettings.HostDisplays, so both lists must be in the
        /// same order. An index of -1 or a display that is not UsableForClients changes nothing.
        /// </summary>
        private void SelectDisplayForClient()
        {
            if (cb_display.SelectedIndex >= 0)
            {
                ICplHostDisplay choosenDisplay = cplDisplaySettings.HostDisplays[cb_display.SelectedIndex];
                if (choosenDisplay.UsableForClients)
                {
                    if (!ClientShownInTabControl.Client.RemoteDisplay.HostDisplayDeviceId.Equals(choosenDisplay.DeviceId))       // to break endless event recursion
                    {
                        CplCfgClientInternal clientToConfigure;
                        //change settings of all clients, if multiple clients are selected at the moment
                        foreach (DataGridViewRow row in dg_clients.SelectedRows)
                        {
                            // Each selected row must be bound to a CplCfgClientInternal, since the
                            // result of the cast is used without a check.
                            clientToConfigure = row.DataBoundItem as CplCfgClientInternal;
                            clientToConfigure.Client.RemoteDisplay.HostDisplayDeviceId = choosenDisplay.DeviceId;
                        }
                        // Set outside the loop so the shown client gets the new device id even
                        // when it is not among the selected rows.
                        ClientShownInTabControl.Client.RemoteDisplay.HostDisplayDeviceId = choosenDisplay.DeviceId;
                        propagateClientChangesGraphics();

                        m_dispIconList.MarkIconSelectedForClient(choosenDisplay.DeviceId);
                    }
                }
            }
        }

        /// <summary>
        /// to make sure only one instance of the configutaion tool is running at the same time
        /// </summary>
        /// <param name="message"></param>
        protected override void WndProc(ref Message message)
        {
            // Only WM_COPYDATA with a zero WParam and a non-zero LParam is examined here; any
            // other message, or a string without the config file extension, falls through to
            // base.WndProc.
            if (message.Msg == Program.WM_COPYDATA && message.WParam == IntPtr.Zero && message.LParam != IntPtr.Zero)
            {
                // Marshals the COPYDATASTRUCT that LParam points to into a managed copy.
                Program.COPYDATASTRUCT cds = (Program.COPYDATASTRUCT)message.GetLParam(typeof(Program.COPYDATASTRUCT));
                if (cds.stringBuffer.EndsWith(strConfigFileExtension, StringComparison.InvariantCultureIgnoreCase))
                {
                    importCplink3File(cds.stringBuffer, true);
                    // A result of 1 goes back to the sending process as the return value of its
                    // SendMessage call, showing the file was taken.
                    message.Result = (IntPtr)0x01;
                    return;
                }
            }
            base.WndProc(ref message);
        }


        private void bt_ClientExplorer_Click(object sender, EventArgs e)
        {
            // findFormAndBringToFront returns false when no ClientExplorer is open, so at most one
            // explorer is created from here.
            if (!findFormAndBringToFront(typeof(ClientExplorer)))
            {
                ClientExplorer clientMonitor = new ClientExplorer();
                clientMonitor.AddDeviceMaskEvt +=
                    new ClientExplorer.EventHandlerAddDeviceMask(clientMonitor_AddDeviceMaskEvt);
                // Shown without an owner, so the explorer does not stay above the main form or
                // minimize with it (under Mono, clearing the owner after Show(this) took the
                // window off the screen).
                clientMonitor.Show();
            }
        }

        /// <summary>
        /// Adds a mask sent from the client explorer. The client is matched by IP address: a single
        /// selected row with that address is kept, otherwise every row is searched and only the
        /// first match is selected. If no row matches, the mask is dropped without notice. The mask
        /// is then added to ClientShownInTabControl, not to the matched row's object directly.
        /// </summary>
        void clientMonitor_AddDeviceMaskEvt(object sender, ClientExplorer.EventArgsAddDeviceMask e)
        {
            bool CorrectClientSelected = false;
            if ((dg_clients.SelectedRows != null) && (dg_clients.SelectedRows.Count == 1))
            {
                CplCfgClientInternal clientSelected = dg_clients.SelectedRows[0].DataBoundItem as CplCfgClientInternal;
                CorrectClientSelected = e.ClientsIpAddress.Equals(clientSelected.IPAddress);
            }

            if (!CorrectClientSelected)
            {
                CplCfgClientInternal client;
                foreach (DataGridViewRow row in dg_clients.Rows)
                {
                    client = row.DataBoundItem as CplCfgClientInternal;
                    if (client.IPAddress.Equals(e.ClientsIpAddress))
                    {
                        dg_clients.ClearSelection();
                        row.Selected = true;
                        CorrectClientSelected = true;
                        break;
                    }
                }                
            }

            if (!CorrectClientSelected)
                return;

            // Switches to the USB tab and the sub-tab of the target list, so the added entry is in
            // view.
            tc_ClientProperties.SelectedTab = tp_USB;

            CplUsbDeviceMaskColl deviceMaskList = null;
            switch (e.DeviceMaskType)
            {
                case EUsbDeviceMaskCollType.BlackList:
                    tabControl_UsbDeviceMasks.SelectedTab = tabPage_Blacklist;
                    deviceMaskList = ClientShownInTabControl.Client.RemoteUsbServer.UsbDeviceBlackList;
                    break;
                case EUsbDeviceMaskCollType.WhiteList:
                    tabControl_UsbDeviceMasks.SelectedTab = tabPage_WhiteList;
                    deviceMaskList = ClientShownInTabControl.Client.RemoteUsbServer.UsbDeviceWhiteList;
                    break;
                case EUsbDeviceMaskCollType.UseLocalList:
                    tabControl_UsbDeviceMasks.SelectedTab = tabPage_UseLocalList;
                    deviceMaskList = ClientShownInTabControl.Client.RemoteUsbServer.UsbDeviceUseLocalList;
                    break;
                case EUsbDeviceMaskCollType.ReservedPortList:
                    tabControl_UsbDeviceMasks.SelectedTab = tabPage_ReservedPortList;
                    deviceMaskList = ClientShownInTabControl.Client.RemoteUsbServer.UsbReservedPortList;
                    break;
                default:
                    // An unknown mask type throws here, so deviceMaskList is never null when the
                    // mask is added below.
                    throw new NotSupportedException();
            }

            deviceMaskList.Add(e.DeviceMask);
            // The list view is refreshed for the changed collection type before the change is
            // propagated to the other clients.
            UsbDeviceMaskList_OnListChanged(e.DeviceMaskType);
            propagateClientChangesUsb();
        }

        private void tc_ClientProperties_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the serial tab triggers work; the port list is refreshed first so the grid
            // refill sees the current ports.
            if (tc_ClientProperties.SelectedTab == tp_Serial)
            {
                // serial for selected client shall be displayed -> refresh serial port list
                RefreshSerialPorts();
                dgv_SerialRefill();
            }
        }

        /// <summary>
        /// Called by the import dialog. An empty collection changes nothing, and no refresh or
        /// propagation happens. Masks are appended in collection order; duplicates are not checked
        /// here.
        /// </summary>
        void UseLocalListEntriesClientSideConfiguredDialog_ImportUseLocalListClientSideConfigured(object sender, CplUsbDeviceMaskColl UseLocalListColl)
        {
            if (UseLocalListColl.Count > 0)
            {
                foreach (CplUsbDeviceMask deviceMask in UseLocalListColl)
                {
                    ClientShownInTabControl.Client.RemoteUsbServer.UsbDeviceUseLocalList.Add(deviceMask);
                }
                UsbDeviceMaskList_OnListChanged(EUsbDeviceMaskCollType.UseLocalList);
                propagateClientChangesUsb();
            }
        }

        private void bt_UseLocalListEntriesClientSideConfigImport_Click(object sender, EventArgs e)
        {
            UseLocalListEntriesClientSideConfigured UseLocalListEntriesClientSideConfiguredDialog =
                    new UseLocalListEntriesClientSideConfigured(ClientShownInTabControl);
            // The handler is attached before the modal ShowDialog, so imports made while the
            // dialog is open reach the shown client.
            UseLocalListEntriesClientSideConfiguredDialog.ImportUseLocalListClientSideConfigured +=
                new UseLocalListEntriesClientSideConfigured.EventHandlerImportUseLocalListClientSideConfigured(
                    UseLocalListEntriesClientSideConfiguredDialog_ImportUseLocalListClientSideConfigured);
            UseLocalListEntriesClientSideConfiguredDialog.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            UseLocalListEntriesClientSideConfiguredDialog.Dispose();
        }

        /// <summary>
        /// Both paste menu items lead to the same routine.
        /// </summary>
        private void pasteFromClipboardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pasteDeviceMaskFromClipboard();
        }
        private void contextMenuStrip_DeviceMaskEntry_Paste_Click(object sender, EventArgs e)
        {
            pasteDeviceMaskFromClipboard();
        }

        private void pasteDeviceMaskFromClipboard()
        {
            /* before using the clipboard, it needs to be copied to the local system */
            /* see http://support.microsoft.com/kb/323390/de "How to Cut, Copy, and Paste Text using Visual */
            /* C# .NET and the Clipboard Class" - When you reference "System.Windows.Forms.Clipboard" you */
            /* receive distorted results. Therefore we will at first get the dataobject "System.Windows.Forms.Clipboard.GetDataObject()" */
            IDataObject data = System.Windows.Forms.Clipboard.GetDataObject();
            // The clipboard format name is the full type name; the menu opening handlers below
            // check the same string.
            String strClipboardFormat = typeof(CplUsbDeviceMaskSerializable).FullName;
            if (data.GetDataPresent(strClipboardFormat))
            {
                // The target list is chosen by the currently selected USB sub-tab, unlike the
                // explorer handler, which chooses it by mask type.
                CplUsbDeviceMaskSerializable cbUsbDevMask = data.GetData(strClipboardFormat) as CplUsbDeviceMaskSerializable;
                CplUsbDeviceMaskColl deviceMaskList = null;
                // This initial value is replaced in every branch that does not throw.
                EUsbDeviceMaskCollType devMaskCollType = EUsbDeviceMaskCollType.BlackList;
                if (tabControl_UsbDeviceMasks.SelectedTab == tabPage_Blacklist)
                {
                    deviceMaskList = ClientShownInTabControl.Client.RemoteUsbServer.UsbDeviceBlackList;
                    devMaskCollType = EUsbDeviceMaskCollType.BlackList;
                }
                else if (tabControl_UsbDeviceMasks.SelectedTab == tabPage_WhiteList)
                {
                    deviceMaskList = ClientShownInTabControl.Client.RemoteUsbServer.UsbDeviceWhiteList;
                    devMaskCollType = EUsbDeviceMaskCollType.WhiteList;
                }
                else if (tabControl_UsbDeviceMasks.SelectedTab == tabPage_UseLocalList)
                {
                    deviceMaskList = ClientShownInTabControl.Client.RemoteUsbServer.UsbDeviceUseLocalList;
                    devMaskCollType = EUsbDeviceMaskCollType.UseLocalList;
                }
                else if (tabControl_UsbDeviceMasks.SelectedTab == tabPage_ReservedPortList)
                {
                    deviceMaskList = ClientShownInTabControl.Client.RemoteUsbServer.UsbReservedPortList;
                    devMaskCollType = EUsbDeviceMaskCollType.ReservedPortList;
                }
                else
                {
                    throw new NotSupportedException();
                }

                // DeviceMask() turns the serialized clipboard object back into a mask before it is
                // added.
                deviceMaskList.Add(cbUsbDevMask.DeviceMask());
                
                UsbDeviceMaskList_OnListChanged(devMaskCollType);
                propagateClientChangesUsb();
            }
        }

        private void contextMenuStrip_DeviceMaskList_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            IDataObject data = System.Windows.Forms.Clipboard.GetDataObject();
            // The paste item is shown only while the clipboard holds a mask in that format.
            // Mono's GetDataObject returns null while the clipboard is empty.
            pasteFromClipboardToolStripMenuItem.Visible = data != null && data.GetDataPresent(typeof(CplUsbDeviceMaskSerializable).FullName);
        }

        /// <summary>
        /// Same check as for the list menu, applied to the entry menu's own paste item.
        /// </summary>
        private void contextMenuStrip_DeviceMaskListEntry_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            IDataObject data = System.Windows.Forms.Clipboard.GetDataObject();
            // null on Mono while the clipboard is empty
            contextMenuStrip_DeviceMaskEntry_Paste.Visible = data != null && data.GetDataPresent(typeof(CplUsbDeviceMaskSerializable).FullName);
        }

        #region standard implementations

        /// <summary>
        /// The components container is released only when disposing is true; base.Dispose runs in
        /// both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion


    }
}
