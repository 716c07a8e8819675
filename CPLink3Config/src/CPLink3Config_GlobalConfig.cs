/*
 * Handles the settings panel and the apply, undo, import and broadcast-search actions for the
 * clients listed in the dg_clients grid. When several rows are selected, it compares their USB
 * lists and changed flags and merges them into ClientShownInTabControl, then enables, disables or
 * marks the tab controls to match. Apply builds a config from CplConfigInternalAll, excluding
 * deleted clients, on a background worker. The worker waits on two events that the writer's
 * progress and completion callbacks set, then marshals back to the UI thread to compare the
 * returned config with CplConfigInternalAll and refresh the undo copy. Importing unpacks a config
 * file into temporary directories, merges its lock symbol files into the local lock symbol
 * directory and adds its clients as Added.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using CPLink3ControlLib;
using UPNPLib;



namespace CPLink3Config
{
    public partial class CPLink3Config : System.Windows.Forms.Form
    {
        #region event handlers for the configuration options of the shown tab in the client property control

        /// <summary>
        /// Leaving the USB operating state control re-evaluates the use-local-list controls, as
        /// entering it and toggling the use-local-list setting do.
        /// </summary>
        private void ClientShownInTabControl_UsbOperatingStateLeave(object sender, EventArgs e)
        {
            UseLocalListClientSideConfiguredSetControls();
        }

        private void ClientShownInTabControl_UsbOperatingStateEnter(object sender, EventArgs e)
        {
            UseLocalListClientSideConfiguredSetControls();
        }

        /// <summary>
        /// Fires when the use-local-list setting of the displayed client changes, so the dependent
        /// controls follow the new value at once.
        /// </summary>
        private void ClientShownInTabControl_UsbUseLocalListClientSideConfiguredChanged(object sender, EventArgs e)
        {
            UseLocalListClientSideConfiguredSetControls();
        }

        //sets whether the buttons, the dgv, and the label are enabled/shown
        //depending on whether the lists are the same on all selected clients
        private void notifyUserDifferentDeviceMaskLists(EUsbDeviceMaskCollType ListType, bool bListDifferent)
        {
            // All controls of one list move together: a list that differs across the selected
            // clients is read-only (its buttons and grid disabled) and its warning label is shown,
            // and a list that is the same everywhere is editable and the label hidden.
            switch (ListType)
            {
                case EUsbDeviceMaskCollType.BlackList:
                    bt_DeviceBlacklistAdd.Enabled = !bListDifferent;
                    bt_DeviceBlacklistEdit.Enabled = !bListDifferent;
                    dgv_DeviceBlacklist.Enabled = !bListDifferent;
                    l_DiffBlackListsOnClientMultiselect.Visible = bListDifferent;
                    break;
                case EUsbDeviceMaskCollType.UseLocalList:
                    bt_DeviceUseLocalListAdd.Enabled = !bListDifferent;
                    bt_DeviceUseLocalListEdit.Enabled = !bListDifferent;
                    dgv_DeviceUseLocallist.Enabled = !bListDifferent;
                    l_DiffUseLocalListsOnClientMultiselect.Visible = bListDifferent;
                    break;
                case EUsbDeviceMaskCollType.WhiteList:
                    bt_DeviceWhiteListAdd.Enabled = !bListDifferent;
                    bt_DeviceWhiteListEdit.Enabled = !bListDifferent;
                    dgv_DeviceWhiteList.Enabled = !bListDifferent;
                    l_DiffWhiteListsOnClientMultiselect.Visible = bListDifferent;
                    break;
                // The reserved port list is ordered, so it has up and down buttons, which are
                // locked along with the add and edit buttons.
                case EUsbDeviceMaskCollType.ReservedPortList:
                    bt_ReservedPortListAdd.Enabled = !bListDifferent;
                    bt_ReservedPortListEdit.Enabled = !bListDifferent;
                    bt_ReservedPortListDown.Enabled = !bListDifferent;
                    bt_ReservedPortListUp.Enabled = !bListDifferent;
                    dgv_ReservedPortList.Enabled = !bListDifferent;
                    l_DiffReservedPortListOnClientMultiselect.Visible = bListDifferent;
                    break;
                // Any list type without its own set of controls here throws, so a new enum value
                // needs a case in this switch.
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// With bShow true, every serial control is disabled and the multiselect label is shown;
        /// with false, the reverse.
        /// </summary>
        private void notifyUserSerialSettingsImpossibleOnMultiselect(bool bShow)
        {
            if (bShow)
            {
                bt_SerialAdd.Enabled = false;
                bt_SerialRemove.Enabled = false;
                bt_InstallEloTouch.Enabled = false;
                bt_RefreshSerialPorts.Enabled = false;
                cb_SerialPort.Enabled = false;
                l_SerialPortsOnClientMultiselect.Visible = true;
            }
            else
            {
                bt_SerialAdd.Enabled = true;
                bt_SerialRemove.Enabled = true;
                bt_InstallEloTouch.Enabled = true;
                bt_RefreshSerialPorts.Enabled = true;
                cb_SerialPort.Enabled = true;
                l_SerialPortsOnClientMultiselect.Visible = false;
            }
        }

        //determines whether a certain device list is equal on all selected clients
        private bool haveSelectedClientsEqualDeviceMaskLists(EUsbDeviceMaskCollType ListType)
        {
            //take all the selected clients into a container
            BindingList<CplCfgClientInternal> selectedClients = new BindingList<CplCfgClientInternal>();
            // Rows are taken in the grid's SelectedRows order; each bound item is cast with as, so
            // a row bound to another type would give null here.
            foreach (DataGridViewRow entry in dg_clients.SelectedRows)
            {
                selectedClients.Add(entry.DataBoundItem as CplCfgClientInternal);
            }


            // Every unordered pair is compared once: with three selected clients the pairs are
            // (0,1), (0,2) and (1,2). With zero or one client neither loop runs and the result is
            // true.
            for (int outerClient = 0; outerClient < selectedClients.Count - 1; outerClient++)
            {
                for (int innerClient = outerClient + 1; innerClient < selectedClients.Count; innerClient++)
                {
                    CplUsbDeviceMaskColl outer = null;
                    CplUsbDeviceMaskColl inner = null;
                    switch (ListType)
                    {
                        case EUsbDeviceMaskCollType.BlackList:
                            outer = selectedClients[outerClient].Client.RemoteUsbServer.UsbDeviceBlackList;
                            inner = selectedClients[innerClient].Client.RemoteUsbServer.UsbDeviceBlackList;
                            break;
                        case EUsbDeviceMaskCollType.UseLocalList:
                            outer = selectedClients[outerClient].Client.RemoteUsbServer.UsbDeviceUseLocalList;
                            inner = selectedClients[innerClient].Client.RemoteUsbServer.UsbDeviceUseLocalList;
                            break;
                        case EUsbDeviceMaskCollType.WhiteList:
                            outer = selectedClients[outerClient].Client.RemoteUsbServer.UsbDeviceWhiteList;
                            inner = selectedClients[innerClient].Client.RemoteUsbServer.UsbDeviceWhiteList;
                            break;
                        case EUsbDeviceMaskCollType.ReservedPortList:
                            outer = selectedClients[outerClient].Client.RemoteUsbServer.UsbReservedPortList;
                            inner = selectedClients[innerClient].Client.RemoteUsbServer.UsbReservedPortList;
                            break;
                        default:
                            throw new NotImplementedException();
                    }
                    // The first pair that differs ends the search, so the result is false as soon
                    // as any two selected clients disagree on this list.
                    if (!UsbDeviceMaskList_Compare(outer, inner))
                    {
                        return false;
                    }
                }
            }
            // Reached only when every pair matched.
            return true;
        }

        #endregion event handlers for the configuration options of the shown tab in the client property control

        #region client property tab control methods

        /// <summary>
        /// The tab flags of ClientShownInTabControl are cleared and then OR-ed over all selected
        /// clients, so a tab shows as changed if at least one selected client changed it. With no
        /// selection, all four flags stay false.
        /// </summary>
        private void tc_ClientProperty_UpdateChangedMarks()
        {          
            ClientShownInTabControl.bTabGeneralChanged = false;
            ClientShownInTabControl.bTabUsbChanged = false;
            ClientShownInTabControl.bTabSerialChanged = false;
            ClientShownInTabControl.bTabGraphicsChanged = false;

            foreach (DataGridViewRow rowInDataGrid in dg_clients.SelectedRows)
            {
                CplCfgClientInternal client = rowInDataGrid.DataBoundItem as CplCfgClientInternal;

                ClientShownInTabControl.bTabGeneralChanged |= client.bTabGeneralChanged;
                ClientShownInTabControl.bTabUsbChanged |= client.bTabUsbChanged;
                ClientShownInTabControl.bTabSerialChanged |= client.bTabSerialChanged;
                ClientShownInTabControl.bTabGraphicsChanged |= client.bTabGraphicsChanged;

            }

            //show changes indicator
            if (ClientShownInTabControl.bTabGeneralChanged)
            {
                // A trailing asterisk in the tab caption marks unapplied changes on that tab.
                tp_General.Text = "General*";
            }
            else
            {
                tp_General.Text = "General";
            }
            if (ClientShownInTabControl.bTabUsbChanged)
            {
                tp_USB.Text = "USB*";
            }
            else
            {
                tp_USB.Text = "USB";
            }
            if (ClientShownInTabControl.bTabSerialChanged)
            {
                tp_Serial.Text = "Serial*";
            }
            else
            {
                tp_Serial.Text = "Serial";
            }
            if (ClientShownInTabControl.bTabGraphicsChanged)
            {
                tp_Graphics.Text = "Graphics*";
            }
            else
            {
                tp_Graphics.Text = "Graphics";
            }

        }




        /// <summary>
        /// A checkbox cell stays dirty until it loses focus; committing here makes CellValueChanged
        /// fire on the click itself.
        /// </summary>
        void dg_clients_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dg_clients.IsCurrentCellDirty)
            {
                // This fires the CellValueChanged event when the User selects an item by means of the checkbox.
                dg_clients.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }



        /// <summary>
        /// The bInClientsCellValueChanged flag makes this handler ignore the CellValueChanged
        /// raised again by its own EndEdit calls, which would otherwise repeat the update and
        /// propagation.
        /// </summary>
        void dg_clients_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Mono raises CellValueChanged again from inside the EndEdit calls below
            if (bInClientsCellValueChanged)
                return;
            // The flag is set before EndEdit so that the nested event is dropped.
            bInClientsCellValueChanged = true;
            // Columns 5, 6 and 7 toggle the USB server, serial server and display Active flags;
            // other columns are ignored.
            switch (e.ColumnIndex)
            {
                case 5:
                    // EndEdit finishes the edit so that CurrentCell.Value holds the new checkbox
                    // state before it is cast to bool.
                    dg_clients.EndEdit();
                    ClientShownInTabControl.Client.RemoteUsbServer.Active = (bool)dg_clients.CurrentCell.Value;
                    // The value is written to ClientShownInTabControl in code, not through the
                    // binding, so the group box's Checked binding is told to re-read it.
                    l_gb_usb.DataBindings["Checked"].ReadValue();
                    // After the displayed client is updated, propagateClientChangesUsb is called;
                    // the serial and display cases below follow the same order.
                    propagateClientChangesUsb();
                    break;

                case 6:
                    dg_clients.EndEdit();
                    ClientShownInTabControl.Client.RemoteSerialServer.Active = (bool)dg_clients.CurrentCell.Value;
                    l_gb_serial.DataBindings["Checked"].ReadValue();
                    propagateClientChangesSerial();
                    break;

                case 7:
                    dg_clients.EndEdit();
                    ClientShownInTabControl.Client.RemoteDisplay.Active = (bool)dg_clients.CurrentCell.Value;
                    l_gb_graphics.DataBindings["Checked"].ReadValue();
                    propagateClientChangesGraphics();
                    break;
            }
            // Cleared only after the switch, so any event raised during the updates above is still
            // ignored.
            bInClientsCellValueChanged = false;
        }

        //update the caption of the button based on the selected clients
        private void updateRemoveButtonText()
        {
            //examine selected clients
            Boolean bDeleted = false;
            Boolean bNotDeleted = false;

            // Two flags are enough to sort the selection into all deleted, mixed, or none deleted.
            foreach (DataGridViewRow entry in dg_clients.SelectedRows)
            {
                CplCfgClientInternal client = entry.DataBoundItem as CplCfgClientInternal;
                if (client.ClientState == CplCfgClientInternal.StateEnum.Deleted)
                {
                    bDeleted = true;
                }
                else
                {
                    bNotDeleted = true;
                }
            }


            // Example: two selected clients, one of them marked Deleted, sets both flags and gives
            // the mixed caption "Toggle Removal Marks".
            if ((bDeleted) && (!bNotDeleted))
            {
                //all clients marked for deletion
                bt_remove.Text = "Undo &Removal";
            }
            else if ((bDeleted) && (bNotDeleted))
            {
                //some client marked for deletion
                bt_remove.Text = "Toggle &Removal Marks";
            }
            else
            {
                //no client selected at all
                //or no client selected marked for deletion
                if (dg_clients.SelectedRows.Count > 1)
                {
                    // Plural caption when more than one row is selected; with zero or one row the
                    // singular caption below is used.
                    bt_remove.Text = "&Remove Clients";
                }
                else
                {
                    bt_remove.Text = "&Remove Client";
                }
            }
        }

        #endregion client property tab control methods

        /// <summary>
        /// Reloads the grid from cplConfigForUndo with every client Unchanged, discarding all local
        /// edits. cplConfigForUndo is refreshed only after a successful apply.
        /// </summary>
        private void bt_UndoGlobal_Click(object sender, EventArgs e)
        {
            fillConfigInternalFromCplConfig(cplConfigForUndo, CplCfgClientInternal.StateEnum.Unchanged);
        }

        #region global config methods

        /// <summary>
        /// Reads the stored configuration through the config reader. A failure is shown in a
        /// message box together with the status message and its details, and is not rethrown.
        /// </summary>
        private CplConfig RetrieveCurrentConfig()
        {
            // read configuration
            CplConfig cplConfig = new CplConfigClass();
            CplConfigStatus cplConfigStatus = new CplConfigStatusClass();
            CplConfigReader cplConfigReader = new CplConfigReaderClass();
            try
            {
                // The status object is passed by ref so that its Message and MessageDetails can be
                // shown if the call throws.
                cplConfigReader.RetrieveConfig(out cplConfig, ref cplConfigStatus);
            }
            catch (Exception ex)
            {
                // The returned config is not checked after a failure, so callers get whatever
                // cplConfig holds at that point.
                MessageBox.Show("Read configuration failed!\n\n" +
                    "ExceptionMsg: " + ex.Message.ToString() + "\n" +
                    "ConfigStatusMsg: " + cplConfigStatus.Message + "\n" +
                    "ConfigStatusMsgDetails: " + cplConfigStatus.MessageDetails,
                    "CP-Link 3 Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return cplConfig;
        }

        /// <summary>
        /// Asks the state reader for the serial port server of the client at IpAddress and returns
        /// the port collection it reports.
        /// </summary>
        private CplRemoteSerialPortColl RetrieveSerialPorts(uint IpAddress)
        {
            // read configuration
            CplStateReader cplStateReader = new CplStateReaderClass();
            CplRemoteSerialPortColl SerialPortColl = null;
            try
            {
                // If this call throws, SerialPortColl is still null when it is returned.
                CplStateRemoteSerialPortServer serialPortServerState = cplStateReader.RetrieveStateRemoteSerialPortServer(IpAddress);
                CplStateOpState opstate = null;
                // Only the port collection is used; the operating state is read and discarded.
                serialPortServerState.GetCurrentState(out opstate, out SerialPortColl);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Read configuration failed!\n\n" +
                    "ExceptionMsg: " + ex.Message.ToString(),
                    "CP-Link 3 Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return SerialPortColl;
        }

        //takes care of updating the UI with the changes between cplConfigComp and the configInternal
        //if the clients are in sync, all changes are removed recursively,
        //if they are out of sync, the changed are highlighted recursively
        //iterates through both config's: all available clients, and the General+USB+Serial+Graphics
        private Boolean HighlightDiffsOfCplConfigAndConfigInternal(ref CplConfig cplConfigComp)
        {
            // Returns true if any client is out of sync. The comparison also sets each client's
            // per-tab changed flags and state, removes the deleted clients that are no longer
            // stored, and refreshes the tab captions and status column.
            bool bDiffsFound = false;
            //we put all clients contained in cplConfigComp into a hashtable, for easy lookup
            //identification key is the ipaddress
            Hashtable htCplConComp = new Hashtable();
            for (int i = 0; i < cplConfigComp.CfgClients.Count; i++)
            {
                // Clients are keyed by IP address; Hashtable.Add throws if two clients in
                // cplConfigComp share an address.
                htCplConComp.Add(cplConfigComp.CfgClients[i].General.IpAddress, cplConfigComp.CfgClients[i]);
            }


            //highlight the diffs

            //container for clients to destroy
            ArrayList RemoveList = new ArrayList();


            // Deleted clients are only collected inside the loop and removed afterwards, so the
            // indices used by CplConfigInternalAll[i] stay valid.
            for (int i = 0; i < CplConfigInternalAll.Count; i++)
            {
                //we retrieve the client inside CplConfigInternalAll
                CplCfgClient clientLeft = CplConfigInternalAll[i].Client;
                // The IP address is the identity used to find a client's stored counterpart.
                UInt32 clientLeftIpAddress = clientLeft.General.IpAddress;
                //and we look for its counterpart in the configComp
                if (!htCplConComp.ContainsKey(clientLeftIpAddress))
                {
                    //the following if should be obsolete, but it's kept as an additional cross check
                    if (CplConfigInternalAll[i].ClientState == CplCfgClientInternal.StateEnum.Deleted)
                    {
                        //it is ok if there is no counterpart, since we marked it for deletion
                        RemoveList.Add(CplConfigInternalAll[i]);
                    }
                    else
                    {
                        //error: no counterpart, even though this client was not marked for deletion
                        bDiffsFound = true;
                    }
                }
                else
                {
                    //ok, there is a counterpart inside the configComp for this client

                    //check whether we are in sync on this client's status
                    if (CplConfigInternalAll[i].ClientState == CplCfgClientInternal.StateEnum.Added)
                    {
                        //as we arrive here the client has been added to the Gui client list
                        //but not to the CplConfigInternalAll->therefore we notice it here
                        //we change its state to Unchanged since this happened only now inside
                        //the parameter cplConfigComp
                        CplConfigInternalAll[i].ClientState = CplCfgClientInternal.StateEnum.Unchanged;

                        //if the currently displayed client has been added,
                        //we should update the ClientShownInTabControl.ClientState as well
                        if (clientLeftIpAddress.Equals(ClientShownInTabControl.Client.General.IpAddress))
                        {
                            //this also triggers the highlighting of the newly added client in tc_clientproperty
                            ClientShownInTabControl.ClientState = CplCfgClientInternal.StateEnum.Unchanged;
                        }
                    }


                    // Each tab is compared on its own, and a tab flag is both set and cleared
                    // here, so an earlier changed mark disappears once the stored config matches.
                    CplCfgClient clientRight = (CplCfgClient)htCplConComp[clientLeftIpAddress];

                    //we compare the left and right clients for equality,
                    //and update the GUI if there are differing settings


                    //general settings:
                    if (!isClientGeneralSettingsEqual(clientLeft, clientRight))
                    {
                        //there are changes
                        //set the changes indicator in this client
                        CplConfigInternalAll[i].bTabGeneralChanged = true;
                        //set differences found flag
                        bDiffsFound = true;
                    }
                    else
                    {
                        //clear the changes indicator
                        CplConfigInternalAll[i].bTabGeneralChanged = false;
                    }

                    //USB:
                    if (!isClientUSBSettingsEqual(clientLeft, clientRight))
                    {
                        //there are changes
                        CplConfigInternalAll[i].bTabUsbChanged = true;
                        bDiffsFound = true;
                    }
                    else
                    {
                        CplConfigInternalAll[i].bTabUsbChanged = false;
                    }

                    //Serial
                    if (!isClientSerialSettingsEqual(clientLeft, clientRight))
                    {
                        //there are changes
                        CplConfigInternalAll[i].bTabSerialChanged = true;
                        bDiffsFound = true;
                    }
                    else
                    {
                        CplConfigInternalAll[i].bTabSerialChanged = false;
                    }

                    //Graphics
                    if (!isClientGraphicsSettingsEqual(clientLeft, clientRight))
                    {
                        //there are changes
                        CplConfigInternalAll[i].bTabGraphicsChanged = true;
                        bDiffsFound = true;
                    }
                    else
                    {
                        CplConfigInternalAll[i].bTabGraphicsChanged = false;
                    }





                }

            }

            //remove all the scheduled clients
            foreach (CplCfgClientInternal client in RemoveList)
            {
                // A client that was deleted locally and is absent from the stored config is gone
                // in both places and is dropped for good.
                CplConfigInternalAll.Remove(client);
            }


            //update changed marks
            tc_ClientProperty_UpdateChangedMarks();
            // With the flags updated, the tab captions and grid status are redrawn in the same
            // step.
            dg_clients_updateStatusField();

            return bDiffsFound;
        }

        //removes all clients marked for deletion from the CplConfigInternalAll
        private void RemoveClientsMarkedForDeletionFromConfigInternal()
        {
            // The clients are gathered first and removed in a second pass, so the collection is
            // not changed while it is being enumerated.
            ArrayList RemoveList = new ArrayList();
            foreach (CplCfgClientInternal client in CplConfigInternalAll)
            {
                if (client.ClientState == CplCfgClientInternal.StateEnum.Deleted)
                {
                    RemoveList.Add(client);
                }
            }

            foreach (CplCfgClientInternal client in RemoveList)
            {
                CplConfigInternalAll.Remove(client);
            }
        }

        /// <summary>
        /// May be called from the apply worker thread; Invoke runs the update on the thread that
        /// owns the form.
        /// </summary>
        private void setUndoButtonEnabled(Boolean bEnabled)
        {
            if (this.InvokeRequired)
            {
                setUndoButtonEnabledDelegate del = new setUndoButtonEnabledDelegate(setUndoButtonEnabled);
                this.Invoke(del, bEnabled);
            }
            else
            {
                bt_UndoGlobal.Enabled = bEnabled;
            }
        }

        /// <summary>
        /// Maps a config status to success or failure: only CplConfigStatusOk counts as success.
        /// </summary>
        private void setStatusLabel(ECplConfigStatus ConfigStatus, string ConfigStatusMsg)
        {
            if (ConfigStatus == ECplConfigStatus.CplConfigStatusOk)
            {
                setStatusLabel(true, ConfigStatusMsg);
            }
            else
            {
                setStatusLabel(false, ConfigStatusMsg);
            }
        }

        private delegate void setStatusLabelDelegate(bool bSuccess, string msg);
        /// <summary>
        /// On success the label gets "Ready: " followed by the message in normal text colour. On
        /// failure it gets "Error: " followed by the message in red, and the same message is also
        /// shown in a modal box.
        /// </summary>
        internal void setStatusLabel(bool bSuccess, string msg)
        {
            // Called from the worker thread, the call is re-run on the UI thread through Invoke,
            // which blocks until it finishes.
            if (this.InvokeRequired)
            {
                setStatusLabelDelegate del = new setStatusLabelDelegate(setStatusLabel);
                this.Invoke(del, bSuccess, msg);
            }
            else
            {
                if (bSuccess)
                {
                    statusLabel.ForeColor = SystemColors.ControlText;
                    statusLabel.Text = "Ready: ";
                }
                else
                {
                    statusLabel.ForeColor = System.Drawing.Color.Red;
                    statusLabel.Text = "Error: ";
                }
                statusLabel.Text += msg;
                if (!bSuccess)
                {
                    MessageBox.Show(msg, "CP-Link 3 Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
        }

        private delegate CplConfig CreateCplConfigToApplyFromConfigInternalDelegate();
        /// <summary>
        /// Runs on the UI thread, through Invoke when called from the worker, because
        /// CplConfigInternalAll is bound to the grid. Every client not marked Deleted is added to a
        /// new config.
        /// </summary>
        private CplConfig CreateCplConfigToApplyFromConfigInternal()
        {

            CplConfig cplConfigToApply = null;
            if (this.InvokeRequired)
            {
                CreateCplConfigToApplyFromConfigInternalDelegate del = new CreateCplConfigToApplyFromConfigInternalDelegate(CreateCplConfigToApplyFromConfigInternal);
                cplConfigToApply = (CplConfig)this.Invoke(del);
            }
            else
            {

                cplConfigToApply = new CplConfigClass();

                foreach (CplCfgClientInternal client in CplConfigInternalAll)
                {
                    // Deleted clients are left out of the applied config; the later comparison
                    // then finds them missing from the stored config and removes them locally.
                    if (client.ClientState != CplCfgClientInternal.StateEnum.Deleted)
                    {
                        //add to config that will be sent to CP-Link3
                        cplConfigToApply.CfgClients.Add(client.Client);
                    }
                }
            }
            return cplConfigToApply;
        }

        /// <summary>
        /// The apply runs in ApplyConfigWorker under a modal wait dialog, so the form cannot be
        /// edited while the apply is in progress.
        /// </summary>
        private void bt_ApplyGlobal_Click(object sender, EventArgs e)
        {
            PerformActionModally.WorkDelegate d = new PerformActionModally.WorkDelegate(ApplyConfigWorker);
            PerformActionModally.Show(this, "CP-Link 3 Apply Config", "Please wait until the apply process is complete...", d);
            // Focus returns to the client grid once the modal wait dialog has closed.
            dg_clients.Focus();
        }

        /// <summary>
        /// Runs on the background worker. Any exception from the apply is shown here, and the run
        /// is marked cancelled and reported as failed.
        /// </summary>
        bool ApplyConfigWorker(System.ComponentModel.BackgroundWorker worker, DoWorkEventArgs e)
        {
            try
            {
                ApplyConfigWorkerImpl(worker);
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unexpected error in apply process!\n\nExceptionMsg: " + ex.Message,
                    "CP-Link 3 Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
                return false;
            }
        }

        /// <summary>
        /// Starts an asynchronous apply, then blocks this worker thread until the completion event
        /// is signalled, passing each progress signal on to the worker along the way.
        /// </summary>
        void ApplyConfigWorkerImpl(System.ComponentModel.BackgroundWorker worker)
        {
            // Building the config marshals to the UI thread, so this blocks until the UI thread is
            // free.
            CplConfig cplConfigToApply = CreateCplConfigToApplyFromConfigInternal(); // Create new config to apply from internal representation.
            CplConfigStatus ConfigStatus = new CplConfigStatusClass();
            try
            {
                // If starting the apply throws, the error is shown and the method returns before
                // waiting, so no completion is processed.
                cplConfigWriter.ApplyConfigStart(cplConfigToApply, ref ConfigStatus); // Apply this config.
            }
            catch (Exception ex)
            {
                MessageBox.Show("Apply configuration failed!\n\n" +
                    "ExceptionMsg: " + ex.Message + "\n" +
                    "ConfigStatusMsg: " + ConfigStatus.Message + "\n" +
                    "ConfigStatusMsgDetails: " + ConfigStatus.MessageDetails,
                    "CP-Link 3 Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The array order fixes the index that WaitAny returns: 0 means progress and 1 means
            // complete.
            WaitHandle[] waitHandles = new WaitHandle[] { evtApplyProgress, evtApplyComplete };

            // Example: signals for progress, progress and then complete give 0, 0 and 1, so two
            // progress reports are made before the loop ends.
            int signaledObj = WaitHandle.WaitAny(waitHandles);
            while (signaledObj != 1) // 1 = CompleteEvent
            {
                if (signaledObj == 0) // 0 = ProgressEvent
                {
                    int progressInPercent;
                    string progressInfo;
                    evtApplyProgress.GetProgressInfo(out progressInPercent, out progressInfo);
                    // The percentage and text reach the modal dialog through
                    // BackgroundWorker.ReportProgress.
                    worker.ReportProgress(progressInPercent, progressInfo);
                }
                signaledObj = WaitHandle.WaitAny(waitHandles);
            }
            CplConfig cplConfig; CplConfigStatus completionStatus;
            // The stored config and final status come from the completion event, where the
            // writer's completion callback placed them.
            evtApplyComplete.GetCompletionInfo(out cplConfig, out completionStatus);

            // Post-processing marshals itself to the UI thread.
            applyConfigPostProcessing(cplConfig, completionStatus);

        }

        /// <summary>
        /// Writer callback; storing the values in evtApplyProgress and signalling it wakes the
        /// waiting worker loop.
        /// </summary>
        private void cplConfigWriter_ApplyConfigProgress(byte ProgressInPercent, string ProgressInfo)
        {
            evtApplyProgress.Set(ProgressInPercent, ProgressInfo);
        }

        /// <summary>
        /// Writer callback; it hands the resulting config and status to the worker through
        /// evtApplyComplete, which ends the wait loop.
        /// </summary>
        private void cplConfigWriter_ApplyConfigComplete(CplConfig CplConfig, CplConfigStatus ConfigStatus)
        {
            evtApplyComplete.Set(CplConfig, ConfigStatus);
        }

        /// <summary>
        /// Compares the stored config from the apply with the local state. A successful apply
        /// refreshes the undo copy only if nothing differs; any other outcome disables undo. The
        /// closure re-runs this method with the same arguments on the UI thread.
        /// </summary>
        private void applyConfigPostProcessing(CplConfig cplConfig, CplConfigStatus ConfigStatus)
        {
            // Invoked when apply has completed.

            if (this.InvokeRequired)
            {
                MethodInvoker mi = delegate { applyConfigPostProcessing(cplConfig, ConfigStatus); };
                this.Invoke(mi);
                return;
            }


            // The status and message are copied into locals so that a reported success can be
            // downgraded when the configs disagree.
            ECplConfigStatus ecplConfigStatus = ConfigStatus.Status;
            string strConfigStatusMsg = ConfigStatus.Message;

            if (ecplConfigStatus == ECplConfigStatus.CplConfigStatusOk)
            {
                //if everything went
                //compare the last applied config from cfgstor with the one inside CplConfigInternalAll
                //that compare function also includes the necessary GUI updates

                if (HighlightDiffsOfCplConfigAndConfigInternal(ref cplConfig)) // Pass in config from cfgstor.
                {
                    //some errors found, although the cfgstor reported good
                    ecplConfigStatus = ECplConfigStatus.CplConfigStatusFailed;
                    // A success status with remaining differences is reported as a failure, and
                    // this message replaces the writer's message.
                    strConfigStatusMsg = "Unexpected error occurred. Inconsistent configuration.";
                    MessageBox.Show(strConfigStatusMsg, "CP-Link 3 Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Undo is disabled because the stored config does not match the one shown.
                    setUndoButtonEnabled(false);
                }
                else
                {
                    //we are in sync after the Apply
                    //we write now the applied config into the undo bin

                    cplConfigForUndo.DeepCopy(cplConfig);
                    // The undo copy now equals the config just confirmed as applied, so Undo
                    // returns to this state.
                    setUndoButtonEnabled(true);
                }


                // If no row is left selected, for example after selected clients were removed, the
                // last row is selected so that the property tabs have a client to show.
                if ((dg_clients.SelectedRows.Count == 0) && (dg_clients.Rows.Count != 0))
                {
                    dg_clients.Rows[dg_clients.Rows.Count - 1].Selected = true;
                }
            }
            else
            {
                //something went wrong
                //but maybe the config is still consistent with CplConfigInternalAll
                //this needs to be updated anyhow to highlight everything changed
                HighlightDiffsOfCplConfigAndConfigInternal(ref cplConfig);
                //but the undo bin is useless in that case
                setUndoButtonEnabled(false);
            }
            // Called on both paths, so the label always ends up showing the final, possibly
            // downgraded, status.
            setStatusLabel(ecplConfigStatus, strConfigStatusMsg);
        }

        #endregion global config methods
        /// <summary>
        /// Returns true and raises the form if a form of that exact type is already open, and false
        /// otherwise.
        /// </summary>
        private Boolean findFormAndBringToFront(Type typeOfForm)
        {
            Boolean bReturnCode = false;
            Form frm = null;
            if (findForm(typeOfForm, out frm))
            {
                frm.BringToFront();
                bReturnCode = true;
            }
            return bReturnCode;
        }

        /// <summary>
        /// Searches Application.OpenForms and returns the first form whose runtime type equals
        /// typeOfForm exactly; a subclass does not match.
        /// </summary>
        private Boolean findForm(Type typeOfForm, out Form frm)
        {
            Boolean bReturnCode = false;
            frm = null;
            foreach (Form openForm in Application.OpenForms)
            {
                if (openForm.GetType().Equals(typeOfForm))
                {
                    frm = openForm;
                    bReturnCode = true;
                    break;
                }
            }
            return bReturnCode;
        }

        /// <summary>
        /// Only one search window is allowed: if one is open it is raised and no new one is
        /// created.
        /// </summary>
        private void bt_broadcastSearch_Click(object sender, EventArgs e)
        {
            if (!findFormAndBringToFront(typeof(BroadcastSearch)))
            {
                //check whether the user is able to accept broadcast search feedback
                bool userReady = true;

                // An Unknown firewall status only warns and the search still opens; only Blocked,
                // meaning the user declined the firewall change, stops it.
                switch (getFirewallStatusUPnP())
                {
                    case EFirewallStatus.Unknown:
                        MessageBox.Show("Unable to check Windows Firewall settings.\nBroadcast Search may not work properly.",
                            "CP-Link3 Broadcast Search", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    case EFirewallStatus.Blocked:
                        //the user declined to allow the UPnP service to broadcast responses
                        //upon his Broadcast Search request
                        userReady = false;
                        break;
                    case EFirewallStatus.Unblocked:
                        //this is what we should get even if the firewall service is deactivated altogether                      
                    default:
                        break;
                }

                if (userReady)
                {
                    // Clients found by the search come back through the AddClient event to
                    // bSearch_AddClient.
                    BroadcastSearch frmBSearch = new BroadcastSearch();
                    // Shown without an owner, so the search window does not stay on top of or
                    // minimise with this form (under Mono, clearing the owner after Show(this)
                    // took the window off the screen).
                    frmBSearch.Show();

                    frmBSearch.AddClient += new BroadcastSearch.EventHandlerAddClient(bSearch_AddClient);
                }
            }
        }

        /// <summary>
        /// Returns Unblocked if the firewall is off or its UPnP service exception is enabled, and
        /// Blocked if the user refuses to enable it. It returns Unknown if any firewall COM call
        /// throws.
        /// </summary>
        private EFirewallStatus getFirewallStatusUPnP()
        {
            EFirewallStatus result = EFirewallStatus.Unknown;

            try
            {
                // Create a type definition from the firewall settings ProgID
                Type typeDef = Type.GetTypeFromProgID("HNetCfg.FwMgr");

                // Create an instance of the firewall settings manager
                NetFwTypeLib.INetFwMgr fwMgr = (NetFwTypeLib.INetFwMgr)Activator.CreateInstance(typeDef);
                // With the current profile's firewall turned off, nothing is blocked, so the
                // service check is skipped.
                if (fwMgr.LocalPolicy.CurrentProfile.FirewallEnabled == false)
                {
                    result = EFirewallStatus.Unblocked;
                }
                else
                {
                    try
                    {
                        //find out whether UPnP (network discovery) is allowed to broadcast through the firewall

                        // Get the Services collection from the profile
                        NetFwTypeLib.INetFwServices fwServices = fwMgr.LocalPolicy.CurrentProfile.Services;

                        // Reads the firewall's UPnP service entry, whose Enabled flag decides
                        // whether the search is allowed.
                        NetFwTypeLib.INetFwService upnpService = fwServices.Item(NetFwTypeLib.NET_FW_SERVICE_TYPE_.NET_FW_SERVICE_UPNP);

                        if (upnpService.Enabled == true)
                        {
                            result = EFirewallStatus.Unblocked;
                        }
                        else
                        {
                            DialogResult response = MessageBox.Show("You need to authorize the UPnP Service in the Windows Firewall.\nDo you want this application to adjust the Windows Firewall for you?",
                                "CP-Link3 Broadcast Search", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                            if (response == DialogResult.Yes)
                            {
                                //try to activate the service
                                upnpService.Enabled = true;

                                // Unblocked is returned once the setter returns; if setting
                                // Enabled throws, the inner catch returns Unknown.
                                result = EFirewallStatus.Unblocked;
                            }
                            else
                            {
                                result = EFirewallStatus.Blocked;
                            }
                        }

                    }
                    catch
                    {
                        result = EFirewallStatus.Unknown;
                    }
                }
            }
            catch
            {
                // Any failure, including a missing or inaccessible firewall manager, gives
                // Unknown.
                result = EFirewallStatus.Unknown;
            }

            return result;
        }

        /// <summary>
        /// Imports a config file: unpacks its XML and lock symbols into temporary directories and
        /// loads the config. The lock symbols are merged into the local directory, and the clients
        /// are added to the grid as Added, so they show as changed until applied.
        /// </summary>
        private void importCplink3File(string configFilePath, bool bAskUser)
        {
            // Only an explicit No cancels; the file dialog path passes false because the user has
            // already chosen the file.
            if (bAskUser)
            {
                DialogResult response = MessageBox.Show("Load config file: " + configFilePath + " ?",
                                "CP-Link 3 Load Config", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (response == DialogResult.No)
                {
                    return;
                }
            }

            // Both temporary directories must exist before extraction; if either cannot be
            // created, the import stops before anything is read.
            try
            {
                //create temporary directories
                if (!System.IO.Directory.Exists(strTempDir))
                {
                    System.IO.Directory.CreateDirectory(strTempDir);
                }
                if (!System.IO.Directory.Exists(strTempDirLocksymbols))
                {
                    System.IO.Directory.CreateDirectory(strTempDirLocksymbols);
                }
            }
            catch
            {
                MessageBox.Show("Failed to create temporary directories.",
                                "CP-Link 3 Load Config", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }


            // Lock symbols are extracted only after the XML extraction succeeds, and the config is
            // read only after both.
            if (GetXmlFromImportConfigFile(configFilePath, strTempDir))
            {
                //get locksymbols and show all messages

                GetLocksymbolsFromImportConfigFile(configFilePath, strTempDirLocksymbols);

                CplConfig cplConfig = XmlSerializer.fromXmlFile(strTempDir + "\\" + strConfigXmlFileName, strLocksymbolDir);
                // A null result means the reading methods have already shown their errors, so no
                // clients are added.
                if (cplConfig != null)
                {
                    // Every extracted file is handled, whatever its extension.
                    foreach (string locksymbol in Directory.GetFiles(strTempDirLocksymbols, "*.*", SearchOption.TopDirectoryOnly))
                    {
                        System.IO.FileInfo currFileInfo = new System.IO.FileInfo(locksymbol);
                        // The default lock symbol is matched by name, ignoring case, and is never
                        // overwritten silently; every other symbol is copied into strLocksymbolDir
                        // under the same name.
                        if (currFileInfo.Name.Equals(strDefaultLocksymbolFileName, StringComparison.InvariantCultureIgnoreCase))
                        {
                            // With no local default yet, the imported one is installed without
                            // asking.
                            if (!File.Exists(strDefaultLocksymbolPath))
                            {
                                overwriteLocksymbolFile(currFileInfo.FullName, strDefaultLocksymbolPath);
                            }
                            else
                            {
                                bool bIdentical = true;
                                //file exists
                                //check if exactly identical (if not -> inconsistency!)
                                System.IO.FileInfo localInfo = new System.IO.FileInfo(strDefaultLocksymbolPath);
                                System.IO.FileInfo importInfo = currFileInfo;

                                // Files of different lengths cannot be equal, so the hashes are
                                // computed only when the lengths match.
                                if (importInfo.Length != localInfo.Length)
                                {
                                    bIdentical = false;
                                }
                                else
                                {
                                    // The hash and both files are released also when reading fails.
                                    using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
                                    using (System.IO.FileStream fsin1 = importInfo.Open(FileMode.Open, FileAccess.Read, FileShare.Read))
                                    using (System.IO.FileStream fsin2 = localInfo.Open(FileMode.Open, FileAccess.Read, FileShare.Read))
                                    {
                                        // Both hashes come from the same MD5 instance; each
                                        // ComputeHash call reads its whole stream, so the
                                        // equal-length arrays are compared byte by byte.
                                        byte[] imprhash = md5.ComputeHash(fsin1);
                                        byte[] localhash = md5.ComputeHash(fsin2);
                                        for (int i = 0; i < imprhash.Length; i++)
                                        {
                                            if (imprhash[i] != localhash[i])
                                            {
                                                bIdentical = false;
                                                break;
                                            }
                                        }
                                    }


                                }

                                // Only a differing default file asks the user, and the existing
                                // file stays if the answer is No.
                                if (!bIdentical)
                                {
                                    //file not identical
                                    //-> warn user + ask to overwrite/replace
                                    DialogResult response = MessageBox.Show("The configuration contains a different default lock symbol file.\n\n Overwrite the existing default lock symbol file?",
                                "CP-Link 3 Load Config", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                    if (response == DialogResult.Yes)
                                    {
                                        replaceDefaultLocksymbol(currFileInfo.FullName);
                                    }
                                }
                            }
                        }
                        else
                        {
                            overwriteLocksymbolFile(currFileInfo.FullName, strLocksymbolDir + "\\" + currFileInfo.Name);
                        }
                    }
                    // Clients are added only after the lock symbols are in place, so the loaded
                    // config's symbols exist locally.
                    fillConfigInternalFromCplConfig(cplConfig, CplCfgClientInternal.StateEnum.Added);
                }
                //else error messages already displayed in import methods
            }
            else
            {
                MessageBox.Show("Failed to read config file.",
                    "CP-Link 3 Load Config", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            //try to delete temporary directories
            try
            {
                // strTempDir is deleted recursively whether or not the import succeeded; a failure
                // to delete is ignored.
                if (System.IO.Directory.Exists(strTempDir))
                {
                    System.IO.Directory.Delete(strTempDir, true);
                }
            }
            catch
            {
                //irrelevant
            }

        }

        /// <summary>
        /// The dialog is set to the config file filter and extension each time before it is shown.
        /// </summary>
        private void bt_LoadConfig_Click(object sender, EventArgs e)
        {
            openConfigFile.Filter = dialogFilterConfigFile;
            openConfigFile.DefaultExt = strConfigFileExtension;

            if (openConfigFile.ShowDialog(this) == DialogResult.OK)
            {
                importCplink3File(openConfigFile.FileName, false);
            }
        }

        private void openConfigFile_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling FileOk keeps the dialog open, so a file is accepted only if its name ends
            // with the config extension; EndsWith here is case-sensitive.
            if (!openConfigFile.FileName.EndsWith(strConfigFileExtension))
            {
                e.Cancel = true;
            }
        }
    }
}
