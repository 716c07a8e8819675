/*
 * Backs the configuration form's editors for four USB device-mask lists, the remote serial-port
 * table, an Elo touchscreen setup launcher and host display selection. USB list handlers change
 * the collections of the client shown in the tab control and then call
 * UsbDeviceMaskList_OnListChanged, which rebuilds the grid and then updates the selected clients.
 * Every grid row keeps its list index in column 0, and the move, edit and remove handlers parse
 * that index back. So the grid must be refilled after each change, or those indexes go stale.
 * Serial port changes are applied to each client selected in dg_clients and to the shown client,
 * and then the grid and port combobox are rebuilt from the shown client.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Security.Cryptography;
using ICSharpCode.SharpZipLib.Zip;
using CPLink3ControlLib;
using CPLink3ConfigControls.ExtendedControls;
using NetFwTypeLib;

namespace CPLink3Config
{
    public partial class CPLink3Config : System.Windows.Forms.Form
    {
        /// <summary>
        /// Swaps the selected reserved-port entry with the one above it, using only Remove-by-index
        /// and Add. If Add appends, the list [a,b,c,d,e] with c selected (RowHandle 2, last 4)
        /// becomes [a,c,d,e,b] once b is removed and appended. The loop then runs 4-2=2 times,
        /// moving d and then e to the end, which gives [a,c,b,d,e].
        /// </summary>
        private void bt_ReservedPortListUp_Click(object sender, EventArgs e)
        {
            if ((dg_clients.SelectedRows.Count == 1) &&
                (dgv_ReservedPortList.RowCount > 0) &&
                (dgv_ReservedPortList.SelectedRows.Count > 0))
            {
                int index = dgv_ReservedPortList.SelectedCells[0].OwningRow.Index;
                // Row 0 cannot move up, so the button does nothing for it.
                if (index > 0)
                {
                    CplUsbDeviceMaskColl List = ClientShownInTabControl.Client.RemoteUsbServer.UsbReservedPortList;

                    // The last row's column 0 gives the highest list position to rotate through.
                    int rowCount = dgv_ReservedPortList.Rows.Count;

                    // Column 0 holds the list index written by UsbDeviceMaskList_RefillDgv, not
                    // the grid position.
                    int RowHandle = int.Parse(dgv_ReservedPortList.SelectedRows[0].Cells[0].Value.ToString());
                    int RowHandle_last = int.Parse(dgv_ReservedPortList.Rows[rowCount - 1].Cells[0].Value.ToString());


                    CplUsbDeviceMask entry_temp = List[RowHandle - 1];
                    List.Remove(RowHandle - 1);
                    List.Add(entry_temp);

                    // Each pass moves the entry at RowHandle, which is the next one after the
                    // selected entry, to the end. This restores the original order behind the
                    // swapped pair.
                    for (int k = 0; k < RowHandle_last - RowHandle; k++)
                    {
                        CplUsbDeviceMask entry_temp2 = List[RowHandle];
                        List.Remove(RowHandle);
                        List.Add(entry_temp2);
                    }

                    // Rebuilding renumbers column 0, so the index values stay equal to the list
                    // positions.
                    UsbDeviceMaskList_OnListChanged(EUsbDeviceMaskCollType.ReservedPortList);
                    // Mono keeps the refilled grid's row 0 selected beside the new one.
                    dgv_ReservedPortList.ClearSelection();
                    // The moved entry now sits one grid row higher.
                    dgv_ReservedPortList.Rows[index - 1].Selected = true;
                }

            }
        }

        /// <summary>
        /// Swaps the selected reserved-port entry with the one below it, in the same rotation style
        /// as the up handler. If Add appends, [a,b,c,d,e] with b selected (RowHandle 1, last 4)
        /// becomes [a,c,d,e,b]. The loop then runs 4-1-1=2 times, moving d and then e, which gives
        /// [a,c,b,d,e].
        /// </summary>
        private void bt_ReservedPortListDown_Click(object sender, EventArgs e)
        {
            if (dg_clients.SelectedRows.Count == 1)
            {

                int rowCount = dgv_ReservedPortList.Rows.Count;
                // -1 stands for "no selected cell", so the bounds check below still passes and the
                // SelectedRows check blocks the move.
                int index = dgv_ReservedPortList.SelectedCells.Count > 0 ? dgv_ReservedPortList.SelectedCells[0].OwningRow.Index : -1;

                // The last row cannot move down.
                if ((dgv_ReservedPortList.RowCount > 0) && (dgv_ReservedPortList.SelectedRows.Count > 0) && (index < rowCount - 1))
                {
                    CplUsbDeviceMaskColl List = ClientShownInTabControl.Client.RemoteUsbServer.UsbReservedPortList;

                    int RowHandle = int.Parse(dgv_ReservedPortList.SelectedRows[0].Cells[0].Value.ToString());
                    int RowHandle_last = int.Parse(dgv_ReservedPortList.Rows[rowCount - 1].Cells[0].Value.ToString());

                    if (dgv_ReservedPortList.SelectedRows.Count != 0)
                    {

                        CplUsbDeviceMask entry_temp = List[RowHandle];
                        List.Remove(RowHandle);
                        List.Add(entry_temp);

                        // One pass fewer than the up handler, because the selected entry itself
                        // was already moved to the end.
                        for (int k = 0; k < RowHandle_last - RowHandle - 1; k++)
                        {
                            CplUsbDeviceMask entry_temp2 = List[RowHandle + 1];
                            List.Remove(RowHandle + 1);
                            List.Add(entry_temp2);
                        }

                        UsbDeviceMaskList_OnListChanged(EUsbDeviceMaskCollType.ReservedPortList);
                        dgv_ReservedPortList.ClearSelection();
                        // The moved entry now sits one grid row lower.
                        dgv_ReservedPortList.Rows[index + 1].Selected = true;
                    }
                }

            }
        }

        
        /// <summary>
        /// Opens the mask editor on the live collection of the shown client for the chosen list
        /// type. The grid and the selected clients are refreshed only when the dialog returns OK,
        /// so a cancelled edit leaves the display as it was. An enum value outside the four list
        /// types throws.
        /// </summary>
        private void UsbDeviceMaskList_AddEntry(EUsbDeviceMaskCollType ListType)
        {
            CplUsbDeviceMaskColl List = null;

            switch (ListType)
            {
                case EUsbDeviceMaskCollType.BlackList:
                    List = ClientShownInTabControl.Client.RemoteUsbServer.UsbDeviceBlackList;
                    break;
                case EUsbDeviceMaskCollType.UseLocalList:
                    List = ClientShownInTabControl.Client.RemoteUsbServer.UsbDeviceUseLocalList;
                    break;
                case EUsbDeviceMaskCollType.WhiteList:
                    List = ClientShownInTabControl.Client.RemoteUsbServer.UsbDeviceWhiteList;
                    break;
                case EUsbDeviceMaskCollType.ReservedPortList:
                    List = ClientShownInTabControl.Client.RemoteUsbServer.UsbReservedPortList;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("ListType");
            }

            UsbDeviceMaskEditor F_DevMaskEdit = new UsbDeviceMaskEditor(List, ListType);

            // The form is passed as owner, so the editor stays modal over it.
            if (F_DevMaskEdit.ShowDialog(this) == DialogResult.OK)
            {
                UsbDeviceMaskList_OnListChanged(ListType);
            }
        }

        /// <summary>
        /// Opens the mask editor for the selected grid row and passes the row's column-0 list
        /// index, so it can address that entry in the collection. Nothing happens when no row is
        /// selected.
        /// </summary>
        private void UsbDeviceMaskList_EditSelectedEntry(EUsbDeviceMaskCollType ListType)
        {
            CplUsbDeviceMaskColl List = null;
            CPLink3ConfigControls.ExtendedControls.ExtendedDataGridView Grid = null;

            switch (ListType)
            {
                case EUsbDeviceMaskCollType.BlackList:
                    List = ClientShownInTabControl.Client.RemoteUsbServer.UsbDeviceBlackList;
                    Grid = dgv_DeviceBlacklist;
                    break;
                case EUsbDeviceMaskCollType.UseLocalList:
                    List = ClientShownInTabControl.Client.RemoteUsbServer.UsbDeviceUseLocalList;
                    Grid = dgv_DeviceUseLocallist;
                    break;
                case EUsbDeviceMaskCollType.WhiteList:
                    List = ClientShownInTabControl.Client.RemoteUsbServer.UsbDeviceWhiteList;
                    Grid = dgv_DeviceWhiteList;
                    break;
                case EUsbDeviceMaskCollType.ReservedPortList:
                    List = ClientShownInTabControl.Client.RemoteUsbServer.UsbReservedPortList;
                    Grid = dgv_ReservedPortList;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("ListType");
            }

            if (Grid.SelectedRows.Count != 0)
            {
                
                // The third argument is the list index that UsbDeviceMaskList_RefillDgv put in
                // column 0, not the grid row number.
                UsbDeviceMaskEditor F_DevMaskEdit = new UsbDeviceMaskEditor(List, ListType, int.Parse(Grid.SelectedRows[0].Cells[0].Value.ToString()));

                if (F_DevMaskEdit.ShowDialog(this) == DialogResult.OK)
                {
                    UsbDeviceMaskList_OnListChanged(ListType);
                }
            }
        }

        /// <summary>
        /// Removes the selected entry, by its column-0 list index, from the shown client's
        /// collection. With exactly one client selected, it removes and refreshes only when a row
        /// is selected. With several clients selected, it always refreshes and then warns that
        /// their lists differ. With no client selected, it changes nothing.
        /// </summary>
        private void UsbDeviceMaskList_RemoveSelectedEntry(EUsbDeviceMaskCollType ListType)
        {
            CplUsbDeviceMaskColl List = null;
            CPLink3ConfigControls.ExtendedControls.ExtendedDataGridView Grid = null;

            switch (ListType)
            {
                case EUsbDeviceMaskCollType.BlackList:
                    List = ClientShownInTabControl.Client.RemoteUsbServer.UsbDeviceBlackList;
                    Grid = dgv_DeviceBlacklist;
                    break;
                case EUsbDeviceMaskCollType.UseLocalList:
                    List = ClientShownInTabControl.Client.RemoteUsbServer.UsbDeviceUseLocalList;
                    Grid = dgv_DeviceUseLocallist;
                    break;
                case EUsbDeviceMaskCollType.WhiteList:
                    List = ClientShownInTabControl.Client.RemoteUsbServer.UsbDeviceWhiteList;
                    Grid = dgv_DeviceWhiteList;
                    break;
                case EUsbDeviceMaskCollType.ReservedPortList: 
                    List = ClientShownInTabControl.Client.RemoteUsbServer.UsbReservedPortList;
                    Grid = dgv_ReservedPortList;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("ListType");
            }
            //is only one client selected, remove entry from list
            if (dg_clients.SelectedRows.Count == 1)
            {
                if (Grid.SelectedRows.Count != 0)
                {
                    // The refresh that follows rebuilds column 0, so the remaining entries get
                    // consecutive indexes again.
                    List.Remove(int.Parse(Grid.SelectedRows[0].Cells[0].Value.ToString()));
                    UsbDeviceMaskList_OnListChanged(ListType);
                }
            }
            //if more than one client selected, remove entry and notify the user about differing lists
            else if (dg_clients.SelectedRows.Count > 1)
            { 
                if (Grid.SelectedRows.Count != 0)
                {
                    List.Remove(int.Parse(Grid.SelectedRows[0].Cells[0].Value.ToString()));
                    UsbDeviceMaskList_OnListChanged(ListType);
                }
                else
                {
                // Refreshes even without a selected row, so the selected clients are updated
                // before the warning.
                UsbDeviceMaskList_OnListChanged(ListType);
                }
                notifyUserDifferentDeviceMaskLists(ListType, false);
            }
        }

        /// <summary>
        /// The grid is rebuilt from the shown client first, and only then are the selected clients
        /// updated for that list type.
        /// </summary>
        private void UsbDeviceMaskList_OnListChanged(EUsbDeviceMaskCollType ListType)
        {
            UsbDeviceMaskList_RefillDgv(ListType);
            UsbDeviceMaskList_UpdateSelectedClients(ListType);
        }

        /// <summary>
        /// Clears the grid of the chosen list and adds one row per entry in list order: the index,
        /// the name, then the vendor, product, class, subclass and protocol values in hex. Vendor
        /// and product use four digits, for example 1234 becomes "0x04d2". The interface fields use
        /// two digits.
        /// </summary>
        private void UsbDeviceMaskList_RefillDgv(EUsbDeviceMaskCollType ListType)
        {
            CPLink3ConfigControls.ExtendedControls.ExtendedDataGridView Grid = null;
            CplUsbDeviceMaskColl List = null;

            switch (ListType)
            {
                case EUsbDeviceMaskCollType.BlackList:
                    Grid = dgv_DeviceBlacklist;
                    List = ClientShownInTabControl.Client.RemoteUsbServer.UsbDeviceBlackList;
                    break;
                case EUsbDeviceMaskCollType.UseLocalList:
                    Grid = dgv_DeviceUseLocallist;
                    List = ClientShownInTabControl.Client.RemoteUsbServer.UsbDeviceUseLocalList;
                    break;
                case EUsbDeviceMaskCollType.WhiteList:
                    Grid = dgv_DeviceWhiteList;
                    List = ClientShownInTabControl.Client.RemoteUsbServer.UsbDeviceWhiteList;
                    break;
                case EUsbDeviceMaskCollType.ReservedPortList:
                    Grid = dgv_ReservedPortList;
                    List = ClientShownInTabControl.Client.RemoteUsbServer.UsbReservedPortList;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("ListType");
            }

            Grid.Rows.Clear();
            for (int i = 0; i < List.Count; ++i)
            {
                // Column 0 is the list index i, which the move, edit and remove handlers parse
                // back with int.Parse.
                string[] row = new string[] { i.ToString(),
                                              List[i].Name,
                                              string.Format("0x{0:x4}", List[i].VendorId),
                                              string.Format("0x{0:x4}", List[i].ProductId),
                                              string.Format("0x{0:x2}", List[i].InterfaceClass),
                                              string.Format("0x{0:x2}", List[i].InterfaceSubClass),
                                              string.Format("0x{0:x2}", List[i].InterfaceProtocol) };
                // Starts at column 2, so the index and name columns are never blanked.
                for (int k=2 ; k<row.Length ; k++)
                {
                    string instr = row[k];
                    // A zero value formats as exactly "0x0000" or "0x00" and is shown as "-".
                    // Non-zero values never end in those strings: 0x10000 formats as "0x10000".
                    if (instr.ToLower().EndsWith("0x0000") || instr.ToLower().EndsWith("0x00"))
                    {
                        // Replacing the whole string with "-" leaves just "-".
                        row[k] = instr.Replace(instr, "-");
                    }
                }
                Grid.Rows.Add(row);
                
            }
            // Rows added to the grid get the per-entry context menu only here, so a grid rebuilt
            // another way would lose it.
            foreach (DataGridViewRow row in Grid.Rows)
                row.ContextMenuStrip = this.contextMenuStrip_DeviceMaskListEntry;
        }

        /// <summary>
        /// Reports whether two mask lists hold the same entries, matched on all six fields and
        /// ignoring order. Both inputs are deep-copied, so removing matches never changes the
        /// caller's collections. Lists of different lengths fail at once.
        /// </summary>
        private bool UsbDeviceMaskList_Compare(CplUsbDeviceMaskColl DevMaskList1, CplUsbDeviceMaskColl DevMaskList2)
        {
            if (DevMaskList1.Count != DevMaskList2.Count)
            {
                return false;
            }

            CplUsbDeviceMaskColl TempList1 = new CplUsbDeviceMaskCollClass();
            CplUsbDeviceMaskColl TempList2 = new CplUsbDeviceMaskCollClass();

            TempList1.DeepCopy(DevMaskList1);
            TempList2.DeepCopy(DevMaskList2);

            // For each first-list entry, the first match found from the end of the second copy is
            // removed. Equal lists leave the second copy empty. Example: [A,A,B] against [A,B,B]
            // leaves one B, so the result is false.
            foreach (CplUsbDeviceMask mask1 in TempList1)
            {
                // Counting down keeps the remaining indexes valid after Remove(i), and the break
                // stops the loop right after it.
                for (int i = TempList2.Count - 1; i >= 0; --i)
                {
                    CplUsbDeviceMask mask2 = TempList2[i];
                    if (mask1.InterfaceClass == mask2.InterfaceClass && 
                        mask1.InterfaceProtocol == mask2.InterfaceProtocol && 
                        mask1.InterfaceSubClass == mask2.InterfaceSubClass && 
                        mask1.Name.Equals(mask2.Name) &&
                        mask1.ProductId == mask2.ProductId &&
                        mask1.VendorId == mask2.VendorId)
                    {
                        // Each entry of the first list takes one match only, so duplicates must pair up too.
                        TempList2.Remove(i);
                        break;
                    }
                }
            }
            if (TempList2.Count > 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Adds the port typed or picked in cb_SerialPort to every selected client and to the shown
        /// client, unless the grid already lists a port with the same number. The grid is rebuilt
        /// afterwards, which also drops the new port from the combobox.
        /// </summary>
        private void bt_SerialAdd_Click(object sender, EventArgs e)
        {
            string selectedSerialPort = this.cb_SerialPort.Text;
            //check if active port is in table already
            foreach (DataGridViewRow row in dgv_Serial.Rows)
            {
                // Names are compared by number only, so "COM3" and "com3:" both become "3" and
                // count as duplicates.
                string currentEntryNumberNormalized = getSerialPortNumberFromPortString(row.Cells[0].Value.ToString());
                if (currentEntryNumberNormalized.Equals(getSerialPortNumberFromPortString(selectedSerialPort)))
                {
                    selectedSerialPort = null;
                    break;
                }
            }

            // An empty combobox leaves Text empty, so nothing is added.
            if (!string.IsNullOrEmpty(selectedSerialPort))
            {
                // One port object is passed to each selected client's collection and to the shown
                // client's collection.
                CplRemoteSerialPort rsp = new CplRemoteSerialPortClass();
                rsp.RemotePortName = selectedSerialPort;

                foreach (DataGridViewRow row in dg_clients.SelectedRows)
                {
                    CplCfgClientInternal iClient = row.DataBoundItem as CplCfgClientInternal;
                    iClient.Client.RemoteSerialServer.RemoteSerialPorts.Add(rsp);

                }
                ClientShownInTabControl.Client.RemoteSerialServer.RemoteSerialPorts.Add(rsp);
                dgv_SerialRefill();
                // Runs after the refill, so the grid and the combobox already show the new port.
                propagateClientChangesSerial();
            }
        }

        private void bt_SerialRemove_Click(object sender, EventArgs e)
        {
            SerialPortList_RemoveSelectedEntry();
        }

        /// <summary>
        /// Rebuilds the combobox from serialPortsInCombobox, leaving out every name already in
        /// column 0 of the serial grid. Unlike the add handler, this test uses exact string
        /// equality. It must run after the grid is filled, because it reads the grid's rows.
        /// </summary>
        private void updateSerialPortComboboxItems()
        {
            ArrayList occupiedPorts = new ArrayList();
            foreach (DataGridViewRow row in dgv_Serial.Rows)
            {
                occupiedPorts.Add(row.Cells[0].Value.ToString());
            }

            this.cb_SerialPort.Items.Clear();
            foreach (string currentPort in serialPortsInCombobox)
            {
                if (!occupiedPorts.Contains(currentPort))
                {
                    this.cb_SerialPort.Items.Add(currentPort);
                }
            }
            if (this.cb_SerialPort.Items.Count > 0)
            {
                // Preselecting the first free port means Add works without picking one first.
                this.cb_SerialPort.SelectedIndex = 0;
            }
            else
            {
                // With no free ports the text is cleared, which makes the add handler do nothing.
                this.cb_SerialPort.Text = string.Empty;
            }

        }
        /// <summary>
        /// Rebuilds the serial grid from the shown client's port list: remote name, local name, and
        /// a status.
        /// </summary>
        private void dgv_SerialRefill()
        {
            this.dgv_Serial.Rows.Clear();
            for (int i = 0; i < ClientShownInTabControl.Client.RemoteSerialServer.RemoteSerialPorts.Count; ++i)
            {
                DataGridViewRowCollection rows = dgv_Serial.Rows;

                string status = string.Empty;
                string remoteSerialPort = ClientShownInTabControl.Client.RemoteSerialServer.RemoteSerialPorts[i].RemotePortName;
                string localSerialPort =  ClientShownInTabControl.Client.RemoteSerialServer.RemoteSerialPorts[i].LocalPortName;
                bool eloTouchMode = ClientShownInTabControl.Client.RemoteSerialServer.RemoteSerialPorts[i].EloTouchMode;

                // An empty local name means the port is not mapped locally, which is shown as "not
                // active". Otherwise the Elo touch mode flag picks between the two active texts.
                if (localSerialPort.Equals(string.Empty))
                {
                    status = "not active";

                }
                else
                    if (eloTouchMode)
                {
                    status = "active (Elo Touchscreen)";
                }
                else
                {
                    status = "active";
                }
                rows.Add(new string[] { remoteSerialPort, localSerialPort, status });
            }
            foreach (DataGridViewRow row in dgv_Serial.Rows)
                row.ContextMenuStrip = this.contextMenuStrip_serialPortList;

            // Must follow the row rebuild, because the combobox filter reads the grid's current
            // rows.
            updateSerialPortComboboxItems();

        }

        /// <summary>
        /// Trim removes the characters C, O, M and ':' only at the two ends, case-insensitively
        /// because of ToUpper. So "com12:" gives "12". Characters in the middle stay.
        /// </summary>
        private string getSerialPortNumberFromPortString(string serialPortName)
        {
            char[] charsToTrim = { 'C', 'O', 'M', ':' };
            return serialPortName.ToUpper().Trim(charsToTrim);
        }

        /// <summary>
        /// Re-reads the shown client's serial ports, and then, for a selected row whose local port
        /// name parses as a number, pings the client and opens the Elo setup dialog. A local name
        /// that does not parse as a number ends the handler with no message.
        /// </summary>
        private void bt_InstallEloTouch_Click(object sender, EventArgs e)
        {
            // The refresh runs first so the local port names are current before the selected row
            // is read.
            bt_RefreshSerialPorts_Click(null, null);
            if (dgv_Serial.Rows.Count > 0)
            {
            	// Column 1 is the local port name, empty when the port is not active.
            	string comPortPath = dgv_Serial.SelectedRows[0].Cells[1].Value.ToString();
            	//if the selected row corresponds to a present serial port then start the install setup
                if(!string.IsNullOrEmpty(comPortPath))
            	{
                    string comPortNumberString = getSerialPortNumberFromPortString(dgv_Serial.SelectedRows[0].Cells[1].Value.ToString());
	            	int comPortNumber;
	            	if(int.TryParse(comPortNumberString, out comPortNumber))
	            	{
                        //ping client to check connectivity
                        Ping pingSender = new Ping();
                        string strDeviceIp = ClientShownInTabControl.IPAddress;  
                        // The ping waits 1000 ms and sends a 32-byte zero-filled payload.
                        int timeout = 1000;           
                        byte[] buffer = new byte[32];
                        PingOptions options = new PingOptions();
                        PingReply reply;
                        // The ping is released as soon as it has answered or failed.
                        using (pingSender)
                            reply = pingSender.Send(strDeviceIp, timeout, buffer, options);
                        if (reply.Status == IPStatus.Success)
                        {
                            //valid string format
                            string eloSetupCommandLineArgs = strEloSetupCommandLineArgs;
                            // Setup arguments without a "{0}" placeholder are passed on unchanged.
                            // Otherwise the port number string replaces it, for example "5" for
                            // COM5.
                            if (strEloSetupCommandLineArgs.Contains("{0}"))
                            {
                                eloSetupCommandLineArgs = String.Format(strEloSetupCommandLineArgs, comPortNumberString); 
                            }


                            EloTouchInstallDialog diag = new EloTouchInstallDialog(strEloSetupPath,
                                eloSetupCommandLineArgs,
                                this);
                            diag.ShowDialog(this);
                        }
                        else
                        {
                            MessageBox.Show("Client not available. Please check connectivity.", "CP-Link 3 EloTouch Setup", MessageBoxButtons.OK, MessageBoxIcon.Hand); 
                        }
	            	}
            	}
               // else no com port due to sharing or due missing client activation of serial port
                else
                {
                    // Shown when the selected port has no local name.
                    MessageBox.Show("Remote port currently not available. Please try again later.", "CP-Link 3 EloTouch Setup", MessageBoxButtons.OK, MessageBoxIcon.Warning); 
                }
            }
        }
        	
        private void bt_RefreshSerialPorts_Click(object sender, EventArgs e)
        {
            RefreshSerialPorts();
            dgv_SerialRefill();
        }
        /// <summary>
        /// Fetches the port list from the shown client's IP address. A null result leaves every
        /// client's data untouched. Otherwise the result is deep-copied into the shown client and
        /// into each client selected in dg_clients.
        /// </summary>
        private void RefreshSerialPorts()
        {
            CplRemoteSerialPortColl newSerialPorts =  RetrieveSerialPorts(ClientShownInTabControl.Client.General.IpAddress);
            if (newSerialPorts != null)
            {
                //always upadate the data of the displayed client 
                ClientShownInTabControl.Client.RemoteSerialServer.RemoteSerialPorts.DeepCopy(newSerialPorts);


                //only update the data of all client that are currently selected in the main gui
                foreach (DataGridViewRow row in dg_clients.SelectedRows)
                {
                    CplCfgClientInternal iClient = row.DataBoundItem as CplCfgClientInternal;
                    iClient.Client.RemoteSerialServer.RemoteSerialPorts.DeepCopy(newSerialPorts);
                }


            }
        }

        private void contextMenuItem_serialPortList_Remove_Click(object sender, EventArgs e)
        {
            SerialPortList_RemoveSelectedEntry();
        }

        /// <summary>
        /// Removes the port named in the selected row from each selected client, searching each
        /// list from the end and removing only the first match. The shown client's entry is then
        /// removed by the index found in the last selected client that held the port, so this
        /// relies on those lists sharing the shown client's order. If no selected client had the
        /// port, the shown client stays unchanged, but the grid is still rebuilt and the change
        /// propagated.
        /// </summary>
        private void SerialPortList_RemoveSelectedEntry()
        {
            if (dgv_Serial.Rows.Count > 0)
            {
                //get the name of the selected serial port
                string serialPortName = dgv_Serial.SelectedRows[0].Cells[0].Value.ToString();                
                int handleOfTempPortForDeletion = -1;
                //find and remove the port with the selected name for all clients that are selected
                foreach (DataGridViewRow row in dg_clients.SelectedRows)
                {
                    CplCfgClientInternal iClient = row.DataBoundItem as CplCfgClientInternal;
                    for (int i = iClient.Client.RemoteSerialServer.RemoteSerialPorts.Count-1 ; i >= 0; i--)
                    {
                        if (iClient.Client.RemoteSerialServer.RemoteSerialPorts[i].RemotePortName.Equals(serialPortName))
                        {
                            iClient.Client.RemoteSerialServer.RemoteSerialPorts.Remove(i);
                            handleOfTempPortForDeletion = i;
                            break;
                        }
                    }
                }
                if (handleOfTempPortForDeletion >= 0)
                {
                //remove the corresponding port form the instance that is currently shown (identified by index)
                ClientShownInTabControl.Client.RemoteSerialServer.RemoteSerialPorts.Remove(handleOfTempPortForDeletion);

                }

                dgv_SerialRefill();
                propagateClientChangesSerial();

            }
        }

        /// <summary>
        /// Marks the chosen display's icon and shows its resolution as width x height, for example
        /// "1920x1080", with the colour depth as the numeric enum value. An active display uses its
        /// current mode. An inactive one uses its last active mode, showing "N/A" when a dimension
        /// is 0 or the colour resolution is undefined.
        /// </summary>
        private void cb_display_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The combobox index is used directly as the position in HostDisplays, so the two must
            // keep the same order.
            ICplHostDisplay selectedDisplay = cplDisplaySettings.HostDisplays[cb_display.SelectedIndex];
            m_dispIconList.MarkIconSelected(selectedDisplay.DeviceId);
            if (selectedDisplay.Active == true)
            {
                txt_resolution.Text = selectedDisplay.CurrentMode.Size.cx.ToString() + "x" + selectedDisplay.CurrentMode.Size.cy.ToString();
                txt_colorDepth.Text = ((int)(selectedDisplay.CurrentMode.ColorResolution)).ToString("d");
            }
            else
            {
                if (selectedDisplay.LastActiveMode.Size.cx == 0 || selectedDisplay.LastActiveMode.Size.cy == 0)
                {
                    txt_resolution.Text = "N/A";
                }
                else
                {
                    txt_resolution.Text = selectedDisplay.LastActiveMode.Size.cx.ToString() + "x" + selectedDisplay.LastActiveMode.Size.cy.ToString();
                }
                if (selectedDisplay.LastActiveMode.ColorResolution == ECplDisplayColorResolution.CplDisplayColorResUndef)
                {
                    txt_colorDepth.Text = "N/A";
                }
                else
                {
                    txt_colorDepth.Text = ((int)(selectedDisplay.LastActiveMode.ColorResolution)).ToString("d");
                }
            }
        }


        private void bt_ClientDisplay_Click(object sender, EventArgs e)
        {
            SelectDisplayForClient();
        }

        /// <summary>
        /// Finds the display with the clicked device id and selects it in the combobox. Changing
        /// SelectedIndex raises cb_display_SelectedIndexChanged, which updates the icon mark and
        /// the text fields.
        /// </summary>
        private void m_dispIconList_EvtDisplayIconMouseDown(string deviceId, System.Windows.Forms.MouseEventArgs MouseEvtArg)
        {
            foreach (CplHostDisplay hd in this.cplDisplaySettings.HostDisplays)
            {
                if (hd.DeviceId.Equals(deviceId))
                {
                    // Monitor numbers start at 1 and combobox indexes at 0, so monitor 2 maps to
                    // index 1.
                    this.cb_display.SelectedIndex = hd.MonitorNumber - 1;
                    break;
                }
            }
            // A right click also opens the client display selection, and a left click only changes
            // the selection.
            if (MouseEvtArg.Button == MouseButtons.Right)
            {
                SelectDisplayForClient();
            }
        }

    }
}
