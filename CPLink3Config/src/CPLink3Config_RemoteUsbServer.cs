using System;
using System.Net.NetworkInformation;
using System.IO.Ports;

using CPLink3ControlLib;
using System.Windows.Forms;
using System.Xml.Serialization;
using CPLink3ConfigControls.ExtendedControls;
using ExtendedGroupbox;

namespace CPLink3Config
{
    public partial class CPLink3Config : Form
    {

        /// <summary>
        /// Parse copies the USB group's check state to every selected client. The grid is redrawn
        /// afterwards because its rows show the active state.
        /// </summary>
        private void gb_USB_Parse(object sender, ConvertEventArgs e)
        {
            //for all selected clients, update configuration
            CplCfgClientInternal client;
            foreach (DataGridViewRow dgvRow in this.dg_clients.SelectedRows)
            {
                client = (CplCfgClientInternal)dgvRow.DataBoundItem;
                client.Client.RemoteUsbServer.Active = l_gb_usb.Checked;
            }

            //update text for the controlled client
            dg_clients.Refresh();

            //client needs update
            propagateClientChangesUsb();

        }

        private void cb_UsbUseLocalListClientSideConfiguredIgnore_Parse(object sender, ConvertEventArgs e)
        {
            //for all selected clients, update configuration
            CplCfgClientInternal client;
            foreach (DataGridViewRow dgvRow in this.dg_clients.SelectedRows)
            {
                client = (CplCfgClientInternal)dgvRow.DataBoundItem;
                client.Client.RemoteUsbServer.IgnoreClientSideConfiguredUsbDeviceUseLocalList = cb_UsbUseLocalListClientSideConfiguredIgnore.Checked;
            }

            propagateClientChangesUsb();
        }

        /// <summary>
        /// This replaces the chosen USB list on every selected client with deep copies of the shown
        /// client's list. The copies keep the clients from sharing mask objects. Unknown list types
        /// throw before any client is changed.
        /// </summary>
        private void UsbDeviceMaskList_UpdateSelectedClients(EUsbDeviceMaskCollType ListType)
        {
            //get the ClientSelection mask list from the host
            CplUsbDeviceMaskColl ccsList = null;
            switch (ListType)
            {
                case EUsbDeviceMaskCollType.BlackList:
                    ccsList = ClientShownInTabControl.Client.RemoteUsbServer.UsbDeviceBlackList;
                    break;
                case EUsbDeviceMaskCollType.UseLocalList:
                    ccsList = ClientShownInTabControl.Client.RemoteUsbServer.UsbDeviceUseLocalList;
                    break;
                case EUsbDeviceMaskCollType.WhiteList:
                    ccsList = ClientShownInTabControl.Client.RemoteUsbServer.UsbDeviceWhiteList;
                    break;
                case EUsbDeviceMaskCollType.ReservedPortList:
                    ccsList = ClientShownInTabControl.Client.RemoteUsbServer.UsbReservedPortList;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("ListType");
            }

            CplCfgClientInternal client;
            CplUsbDeviceMaskColl ccsListCl;
            foreach (DataGridViewRow dgvRow in this.dg_clients.SelectedRows)
            {
                client = (CplCfgClientInternal)dgvRow.DataBoundItem;

                //get the ClientSelection mask list from its client
                ccsListCl = null;
                switch (ListType)
                {
                    case EUsbDeviceMaskCollType.BlackList:
                        ccsListCl = client.Client.RemoteUsbServer.UsbDeviceBlackList;
                        break;
                    case EUsbDeviceMaskCollType.UseLocalList:
                        ccsListCl = client.Client.RemoteUsbServer.UsbDeviceUseLocalList;
                        break;
                    case EUsbDeviceMaskCollType.WhiteList:
                        ccsListCl = client.Client.RemoteUsbServer.UsbDeviceWhiteList;
                        break;
                    case EUsbDeviceMaskCollType.ReservedPortList:
                        ccsListCl = client.Client.RemoteUsbServer.UsbReservedPortList;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException("ListType");
                }

                // Each list is cleared and then filled again, so entries that exist only on a
                // client are dropped. The shown client is a copy of the first selected client, so
                // the list copied from is not among those cleared.
                ccsListCl.RemoveAll();
                foreach (CplUsbDeviceMask cpm in ccsList)
                {
                    CplUsbDeviceMask cpmCl = new CplUsbDeviceMaskClass();
                    cpmCl.DeepCopy(cpm);
                    ccsListCl.Add(cpmCl);
                }
            }

            propagateClientChangesUsb();
        }

        /// <summary>
        /// For all selected clients: Set flag for client updateStatus etc. in order to save values
        /// </summary>
        private void propagateClientChangesUsb()
        {
            //propagate change information to data binding, only needed to update the propagation status (was something changed so the user needs to push to server)
            //first mark changed state for all selected, then propagate all.
            //this has to be done to avoid that propagateChanges kicks in directly on the very first client change, skipping only special handling for multiselect changes.
            CplCfgClientInternal client;
            foreach (DataGridViewRow dgvRow in this.dg_clients.SelectedRows)
            {
                client = (CplCfgClientInternal)dgvRow.DataBoundItem;
                client.bTabUsbChanged = true;
            }

            //update propagation status information
            dg_clients_updateStatusField();

            //update tab changedstates according to propagated state
            tc_ClientProperty_UpdateChangedMarks();
        }

    }
}
