using System;
using System.IO;
using System.Net.NetworkInformation;
using System.Threading;
using System.IO.Ports;
using System.Diagnostics;

using CPLink3ControlLib;
using System.Windows.Forms;
using System.Xml.Serialization;
using CPLink3ConfigControls.ExtendedControls;
using System.Drawing;
using ExtendedGroupbox;
using ICSharpCode.SharpZipLib.Zip;

namespace CPLink3Config
{
    public partial class CPLink3Config : Form
    {
        /// <summary>
        /// When the focus-mode box loses focus, this writes the chosen mode to every client
        /// selected in the grid. It only runs if the list is filled and something is selected;
        /// otherwise the leave is ignored.
        /// </summary>
        private void cb_HidFocusMode_Leave(object sender, EventArgs e)
        {
            if(cb_HidFocusMode.Items.Count > 0 && cb_HidFocusMode.SelectedItem != null)
            {
                //control client/focusing mode value
                CPLink3ControlLib.ECplHidFocusMode eCplHidFocusMode;

                // The internal combo value maps onto the library enum: Auto becomes CplHidFocusAuto,
                // and any other value becomes CplHidFocusManual.
                if ((ECplHidFocusModeInternal)cb_HidFocusMode.SelectedItem == ECplHidFocusModeInternal.Auto)
                {
                    eCplHidFocusMode = CPLink3ControlLib.ECplHidFocusMode.CplHidFocusAuto;

                    //also update Timeout textbox manually, as it does not do it automatically, despite the bound data is changed...
                    nd_HIDTimeout_Leave(null, null);
                }
                else
                {
                    eCplHidFocusMode = CPLink3ControlLib.ECplHidFocusMode.CplHidFocusManual;

                    //also update Timeout textbox manually, as it does not do it automatically, despite the bound data is changed...
                    nd_HIDTimeout_Leave(null, null);
                }

                //for all selected clients in the GUI, update configuration
                bool bHidFocusModeChanged = false;
                // Clients whose mode already matches are left alone. Changed marks are then only
                // set when at least one selected client really differs.
                CplCfgClientInternal client;
                foreach (DataGridViewRow dgvRow in this.dg_clients.SelectedRows)
                {
                    client = (CplCfgClientInternal)dgvRow.DataBoundItem;

                    // With several rows selected, clients can hold different modes. Only the ones
                    // that differ count as a change.
                    if (client.Client.General.HidFocus.Mode != eCplHidFocusMode)
                    {
                        client.Client.General.HidFocus.Mode = eCplHidFocusMode;
                        bHidFocusModeChanged = true;
                    }
                }

                //only propagate if at least one client was affected (in case multiple items are selected in GUI list)
                if (bHidFocusModeChanged)
                {
                    // This marks every selected client as changed, not just the ones that
                    // differed, because the propagate helper flags the whole selection.
                    propagateClientChangesGeneral();
                }
            }
        }

        /// <summary>
        /// Picking a mode resets the timeout to that mode's default, dropping any custom value:
        /// Auto gets 2000 and Manual gets 0. The value only reaches the clients when
        /// nd_HIDTimeout_Leave runs.
        /// </summary>
        private void cb_HidFocusMode_SelectedValueChanged(object sender, EventArgs e)
        {
            //if something valid was selected, reset the timeout from a possible previously used custom value to the default value
            if (cb_HidFocusMode.SelectedItem != null)
            {
                if ((ECplHidFocusModeInternal)cb_HidFocusMode.SelectedItem == ECplHidFocusModeInternal.Auto)
                {
                    // Auto's default timeout is 2000. The spin box range must allow this value, or
                    // setting Value throws.
                    nd_HIDTimeout.Value = 2000;
                }
                else
                {
                    nd_HIDTimeout.Value = 0;
                }
            }
        }

        /// <summary>
        /// This writes the timeout spin box value to all selected clients. It is also called
        /// directly, with null arguments, from the focus-mode leave handler, so it must not use
        /// sender or e.
        /// </summary>
        private void nd_HIDTimeout_Leave(object sender, EventArgs e)
        {
            //for all selected clients
            bool bTimeoutChanged = false;
            CplCfgClientInternal client;
            foreach (DataGridViewRow dgvRow in this.dg_clients.SelectedRows)
            {
                client = (CplCfgClientInternal)dgvRow.DataBoundItem;
                // The timeout is compared as decimal and stored as uint. The spin box must not
                // allow negative or fractional values, or the cast changes the stored number.
                if (client.Client.General.HidFocus.AutoFocusTimeout != nd_HIDTimeout.Value)
                {
                    client.Client.General.HidFocus.AutoFocusTimeout = (uint)nd_HIDTimeout.Value;
                    bTimeoutChanged = true;
                }
            }

            //only propagate if at least one client was affected (in case multiple items are selected in GUI list)
            if (bTimeoutChanged)
            {
                propagateClientChangesGeneral();
            }
        }

        /// <summary>
        /// This copies the image path of the client shown in the tab to all selected clients.
        /// Callers must set that path on ClientShownInTabControl first.
        /// </summary>
        private void OnLocksymbolPathChanged()
        {
            //does the setting for lock symbol image file select an image?
            string strLocksymbolImageFile = ClientShownInTabControl.Client.General.LockSymbol.ImageFile;
            // An empty path leaves the selection untouched and does not refresh the preview.
            if (!string.IsNullOrEmpty(strLocksymbolImageFile))
            {
                //for all selected clients, update configuration
                CplCfgClientInternal client;
                foreach (DataGridViewRow dgvRow in this.dg_clients.SelectedRows)
                {
                    client = (CplCfgClientInternal)dgvRow.DataBoundItem;
                    client.Client.General.LockSymbol.ImageFile = strLocksymbolImageFile;
                }

                // The change marks are raised before the preview redraw, so the marks update even
                // if the image turns out to be unreadable.
                propagateClientChangesGeneral();

                //display image at preview box
                updateLocksymbolPreview();

            }
        }

        /// <summary>
        /// For all selected clients: Any control on General category changed. Set .bTabGeneralChanged to true and re-create status text
        /// </summary>
        private void propagateClientChangesGeneral()
        {
            //propagate change information to data binding, only needed to update the propagation status (was something changed so the user needs to push to server)
            //first mark changed state for all selected, then propagate all.
            //this has to be done to avoid that propagateChanges kicks in directly on the very first client change, skipping only special handling for multiselect changes.
            CplCfgClientInternal client;
            foreach (DataGridViewRow dgvRow in this.dg_clients.SelectedRows)
            {
                client = (CplCfgClientInternal)dgvRow.DataBoundItem;
                client.bTabGeneralChanged = true;
            }

            //update propagation status information
            dg_clients_updateStatusField();

            //update tab changedstates according to propagated state
            tc_ClientProperty_UpdateChangedMarks();
        }

        /// <summary>
        /// This enables or disables the lock-symbol buttons, link and position group together.
        /// Disabling also clears the preview, so no image from a previous state stays visible.
        /// </summary>
        private void enableLockSymbolControls(bool bEnable)
        {
            bt_CustomLockSymbol.Enabled = bEnable;
            bt_DefaultLockSymbol.Enabled = bEnable;
            ll_LockSymbol.Enabled = bEnable;
            gb_LockSymbolPosition.Enabled = bEnable;

            if (bEnable)
            {
                updateLocksymbolPreview();
            }
            else
            {
                setLocksymbolPreviewImage(null);
            }
        }

        /// <summary>
        /// The X/Y fields and their labels are only enabled when the symbol is not centered. See
        /// cb_CenteredLocksymbol_Parse.
        /// </summary>
        private void enableLockSymbolPositioningControls(bool bEnable)
        {

            nud_locksymbolPosX.Enabled = bEnable;
            nud_locksymbolPosY.Enabled = bEnable;

            l_locksymbolPosX.Enabled = bEnable;
            l_locksymbolPosY.Enabled = bEnable;
        }

        /// <summary>
        /// Parse runs when the bound check state is pushed back to its data source. The checkbox
        /// state is then copied to every selected client, not only the bound one.
        /// </summary>
        private void gb_Locksymbol_Parse(object sender, ConvertEventArgs e)
        {
            enableLockSymbolControls(this.gb_LockSymbol.Checked);

            //for all selected clients, update configuration
            CplCfgClientInternal client;
            foreach (DataGridViewRow dgvRow in this.dg_clients.SelectedRows)
            {
                client = (CplCfgClientInternal)dgvRow.DataBoundItem;
                client.Client.General.LockSymbol.ShowLockSymbol = gb_LockSymbol.Checked;
            }

            propagateClientChangesGeneral();
        }

        /// <summary>
        /// The controls are enabled from the negated Centered state: a centered symbol has no use
        /// for X/Y offsets.
        /// </summary>
        private void cb_CenteredLocksymbol_Parse(object sender, ConvertEventArgs e)
        {
            //enable or disable X/Y values, depending on chekbox "centered" state
            enableLockSymbolPositioningControls(!this.cb_CenteredLocksymbol.Checked);

            //for all selected clients, update configuration
            CplCfgClientInternal client;
            foreach (DataGridViewRow dgvRow in this.dg_clients.SelectedRows)
            {
                client = (CplCfgClientInternal)dgvRow.DataBoundItem;
                client.Client.General.LockSymbol.Position.Centered = cb_CenteredLocksymbol.Checked;
            }

            propagateClientChangesGeneral();
        }

        /// <summary>
        /// in focus box: lock symbol position x field value update
        /// </summary>
        private void nud_locksymbolPosX_Leave(object sender, EventArgs e)
        {
            //for all selected clients, update configuration only if value has changed (if a single value for multiple clients is excactly the same as before, there will be no change at all)
            bool bChanged = false;
            CplCfgClientInternal client;
            foreach (DataGridViewRow dgvRow in this.dg_clients.SelectedRows)
            {
                client = (CplCfgClientInternal)dgvRow.DataBoundItem;
                // The client value is widened to decimal to match the spin box. The spin box value
                // is then truncated to int when stored.
                if((decimal)client.Client.General.LockSymbol.Position.x != nud_locksymbolPosX.Value)
                {
                    client.Client.General.LockSymbol.Position.x = (int)nud_locksymbolPosX.Value;
                    bChanged = true;
                }
            }

            //if focus box data fields where changed, propagate changes to client tab mark, propagate status and potentially prepare client for saving
            if (bChanged)
            {
                propagateClientChangesGeneral();
            }
        }

        /// <summary>
        /// in focus box: lock symbol position y field value update
        /// </summary>
        private void nud_locksymbolPosY_Leave(object sender, EventArgs e)
        {
            //for all selected clients, update configuration only if value has changed (if a single value for multiple clients is excactly the same as before, there will be no change at all)
            bool bChanged = false;
            CplCfgClientInternal client;
            foreach (DataGridViewRow dgvRow in this.dg_clients.SelectedRows)
            {
                client = (CplCfgClientInternal)dgvRow.DataBoundItem;
                if ((decimal)client.Client.General.LockSymbol.Position.y != nud_locksymbolPosY.Value)
                {
                    client.Client.General.LockSymbol.Position.y = (int)nud_locksymbolPosY.Value;
                    bChanged = true;
                }
            }

            //if focus box data fields where changed, propagate changes to client tab mark, propagate status and potentially prepare client for saving
            if (bChanged)
            {
                propagateClientChangesGeneral();
            }
        }

        private void cb_MouseClipping_Parse(object sender, ConvertEventArgs e)
        {
            //for all selected clients, update configuration
            CplCfgClientInternal client;
            foreach (DataGridViewRow dgvRow in this.dg_clients.SelectedRows)
            {
                client = (CplCfgClientInternal)dgvRow.DataBoundItem;
                client.Client.General.HidFocus.MouseClipping = cb_MouseClipping.Checked;
            }

            propagateClientChangesGeneral();
        }

        /// <summary>
        /// The default path is set on the shown client first, because OnLocksymbolPathChanged reads
        /// it from there.
        /// </summary>
        private void bt_DefaultLockSymbol_Click(object sender, EventArgs e)
        {
            ClientShownInTabControl.Client.General.LockSymbol.ImageFile = strDefaultLocksymbolPath;

            OnLocksymbolPathChanged();
        }

        /// <summary>
        /// The file dialog's FileOk handler has already asked about overwriting. This method then
        /// decides, case-insensitively by folder and name, whether the file is reused, copied over
        /// the default, or copied into the lock-symbol store.
        /// </summary>
        private void bt_CustomLockSymbol_Click(object sender, EventArgs e)
        {
            openLocksymbolFile.Filter = "All Picture Files (*.bmp; *.tif; *.gif; *.jpeg; *.jpg; *.png)|*.bmp;*.tif;*.gif;*.jpeg;*.jpg;*.png";

            DialogResult openFileDialogResult = openLocksymbolFile.ShowDialog(this);
            if (openFileDialogResult == DialogResult.OK)
            {
                FileInfo selectedFile = new FileInfo(openLocksymbolFile.FileName);
                // A file already in the store is used from where it is, without copying.
                if (selectedFile.DirectoryName.Equals(strLocksymbolDir, StringComparison.InvariantCultureIgnoreCase))
                {
                    //input exsits in lock symbols folder already.
                    ClientShownInTabControl.Client.General.LockSymbol.ImageFile = selectedFile.FullName;

                    OnLocksymbolPathChanged();
                }
                else
                {
                    // A file named like the default symbol replaces the default file. The user
                    // confirmed this in openLocksymbolFile_FileOk.
                    if (selectedFile.Name.Equals(strDefaultLocksymbolFileName, StringComparison.InvariantCultureIgnoreCase))
                    {
                        //overwrite default locksymbol by new file
                        replaceDefaultLocksymbol(selectedFile.FullName);
                        ClientShownInTabControl.Client.General.LockSymbol.ImageFile = strDefaultLocksymbolPath;

                        OnLocksymbolPathChanged();
                    }
                    else
                    {
                        // Any other file is copied into the store under its own name. If the user
                        // chose "No" on the name clash, FileName already points at the stored
                        // copy, which is then handled by the first branch.
                        string strTargetPath = strLocksymbolDir + "\\" + selectedFile.Name;
                        overwriteLocksymbolFile(selectedFile.FullName, strTargetPath);
                        ClientShownInTabControl.Client.General.LockSymbol.ImageFile = strTargetPath;

                        OnLocksymbolPathChanged();
                    }
                }
            }
        }


        /// <summary>
        /// Setting e.Cancel keeps the dialog open, so the user can pick again. This handler can
        /// also retarget FileName to a file already in the store.
        /// </summary>
        private void openLocksymbolFile_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //this function gets only called if an allowed file was selected

            //check additionally the file type of the selected file:
            if (!openLocksymbolFile.FileName.EndsWith("bmp", StringComparison.InvariantCultureIgnoreCase) &&
                !openLocksymbolFile.FileName.EndsWith("tif", StringComparison.InvariantCultureIgnoreCase) &&
                !openLocksymbolFile.FileName.EndsWith("gif", StringComparison.InvariantCultureIgnoreCase) &&
                !openLocksymbolFile.FileName.EndsWith("jpeg", StringComparison.InvariantCultureIgnoreCase) &&
                !openLocksymbolFile.FileName.EndsWith("jpg", StringComparison.InvariantCultureIgnoreCase) &&
                !openLocksymbolFile.FileName.EndsWith("png", StringComparison.InvariantCultureIgnoreCase))
            {
                //wrong file type
                e.Cancel = true;
                return;
            }

            FileInfo fiSelectedFilename = new FileInfo(openLocksymbolFile.FileName);

            //the path of the file selected by the user
            if (fiSelectedFilename.DirectoryName.Equals(strLocksymbolDir, StringComparison.InvariantCultureIgnoreCase))
            {
                //input exists in lock symbols folder already, nothing to do--file path set at calling procedure
                return;
            }
            
            // The default-name check comes before the duplicate-name scan. A default file is
            // therefore handled by the confirmation here and never reaches the generic clash
            // prompt.
            if (fiSelectedFilename.Name.Equals(strDefaultLocksymbolFileName, StringComparison.InvariantCultureIgnoreCase))
            {
                //ask the user if it is OK to overwrite the default locksymbol file
                DialogResult DRUserOverwriteDefaultLocksymbol = MessageBox.Show("The selected file will replace the existing default lock symbol.\nDo you really want to overwrite the default lock symbol file?", "CP-Link 3 Default-Locksymbol", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (DRUserOverwriteDefaultLocksymbol != DialogResult.Yes)
                {
                    //cancel save operation
                    e.Cancel = true;                    
                }
                
                //overwrite file will be done at calling procedure
                return;
            }
            
            //is it possible that there is a file with the same name already stored in locksymbol folder?
            if (!fiSelectedFilename.DirectoryName.Equals(strLocksymbolDir, StringComparison.InvariantCultureIgnoreCase))
            {
                // The store folder must exist, or GetFiles throws inside the dialog callback.
                string[] existingLocksymbolFiles = Directory.GetFiles(strLocksymbolDir);
                FileInfo checkLocksymbolFile;
                DialogResult DRUserOverwrite;
                foreach (string existingLocksymbolFilename in existingLocksymbolFiles)
                {
                    checkLocksymbolFile = new FileInfo(existingLocksymbolFilename);
                    if (checkLocksymbolFile.Name.Equals(fiSelectedFilename.Name, StringComparison.InvariantCultureIgnoreCase))
                    {
                        DRUserOverwrite = MessageBox.Show("A file named \"" + fiSelectedFilename.Name + "\" already exists in lock symbol store.\n\nYes: Overwrite existing file.\nNo: Use existing file.", "CP-Link 3 Locksymbol", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        if (DRUserOverwrite == DialogResult.Cancel)
                        {
                            e.Cancel = true;
                        }
                        else if (DRUserOverwrite == DialogResult.No)
                        {
                            // "No" reuses the stored file: FileName is redirected to it, so the
                            // caller sees a path inside the store.
                            openLocksymbolFile.FileName = checkLocksymbolFile.FullName;
                        }

                        //name was found, do not continue check
                        break;
                    }
                }

            }
        }

        /// <summary>
        /// This shows the shown client's lock-symbol image in the preview. If the path is empty,
        /// missing or fails to load, a 100x100 image with a red X is shown instead.
        /// </summary>
        private void updateLocksymbolPreview()
        {
            bool bBmpCreationFailed = true;

            string strLocksymbolImageFile = ClientShownInTabControl.Client.General.LockSymbol.ImageFile;
            if (!string.IsNullOrEmpty(strLocksymbolImageFile))
            {
                //copy image temporarily, to avoid locking up the file for further overwrite purposes

                if (File.Exists(strLocksymbolImageFile))
                {
                    try
                    {
                        // Image.FromFile keeps the file locked until the image is disposed. The
                        // image is drawn into a separate Bitmap and then disposed, so the file can
                        // still be overwritten later.
                        // Read through a managed stream: the native loader under Mono does not map backslash paths.
                        Image loadedLockSymbol = Image.FromStream(new MemoryStream(File.ReadAllBytes(strLocksymbolImageFile)));
                        Bitmap bmpCopy = new Bitmap(loadedLockSymbol);
                        Graphics g = Graphics.FromImage(bmpCopy);
                        g.DrawImage(loadedLockSymbol, 0, 0, loadedLockSymbol.Width, loadedLockSymbol.Height);
                        g.Dispose();
                        loadedLockSymbol.Dispose();

                        //success
                        setLocksymbolPreviewImage(bmpCopy);
                        pb_Locksymbol.SizeMode = PictureBoxSizeMode.Zoom;

                        bBmpCreationFailed = false;

                    }
                    catch
                    {
                        ;//any problem with lock symbol? Default path/selection or invalid file? could not find a valid file to show (see bBmpCreationFailed)
                    }
                }
            }


            // Any failure, including an exception while loading, ends here and shows the
            // placeholder.
            if (bBmpCreationFailed)
            {
                //could not find a valid file to show. Display a blank picture (just two red lines)
                Bitmap bmpBlank = new Bitmap(100, 100);
                Graphics g = Graphics.FromImage(bmpBlank);
                SolidBrush brRed = new SolidBrush(Color.FromArgb(255,Color.Red));
                Pen penRed = new Pen(brRed);
                g.DrawLine(penRed, 100,100,0,0);
                g.DrawLine(penRed, 100,0 ,0,100);
                penRed.Dispose();
                brRed.Dispose();
                g.Dispose();
                setLocksymbolPreviewImage(bmpBlank);
                pb_Locksymbol.SizeMode = PictureBoxSizeMode.Zoom;
                return;
            }
        }

        /// <summary>
        /// The preview owns the image it shows, so the image it replaces is released.
        /// </summary>
        private void setLocksymbolPreviewImage(Image image)
        {
            Image imagePrevious = pb_Locksymbol.Image;
            pb_Locksymbol.Image = image;
            if (imagePrevious != null)
                imagePrevious.Dispose();
        }

        /// <summary>
        /// Enter moves focus through the fields: name, address, comment, model, then focus mode.
        /// Escape restores the field's previous text.
        /// </summary>
        private void tb_Name_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                tb_IPAddress.Focus();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                //client name changed. undo change, restore original name
                tb_Name.Undo();
            }
        }

        private void tb_IPAddress_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                tb_Comment.Focus();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                //client address changed. undo change, restore original address
                tb_IPAddress.Text = ClientShownInTabControl.IpAddressDataBindingWrapper;
            }
        }

        private void tb_Comment_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                tb_Model.Focus();
                // This suppresses the key press so the Enter is not handled any further.
                e.SuppressKeyPress = true;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                //client comment changed. undo change, restore original comment
                tb_Comment.Undo();
            }
        }

        private void tb_Model_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                cb_HidFocusMode.Focus();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                //client model changed. undo change, restore original model
                tb_Model.Undo();
            }
        }

        private void ll_LockSymbol_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            //open default explorer to show selected file
            string strLocksymbolImageFile = ClientShownInTabControl.Client.General.LockSymbol.ImageFile;
            // The Explorer "/select," argument opens the folder with the image file highlighted.
            Process.Start("Explorer", "/select," + strLocksymbolImageFile);
        }

    }
}
