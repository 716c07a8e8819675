/*
 * Drives a settings dialog for rearranging and reconfiguring host displays, adding or removing
 * extended-desktop display devices through an external driver tool, and registering or
 * unregistering a shell extension and a TwinCAT server service. The constructor ties a
 * CDisplayIconList to the arrangement panel and device combo box, then reads the license to decide
 * whether the install group is usable. The combo box index is used throughout as an index into
 * m_HostDisplaySettings.HostDisplays, so the two must stay in the same order. Install, uninstall
 * and service registration run on a background worker through PerformActionModally, and the
 * install and uninstall completion handlers marshal back to the UI thread before updating status
 * text and the install limit. The Apply button's enabled state doubles as the unsaved-changes flag
 * checked when the form closes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using System.Drawing;
using CPLink3Config.DisplaySettings;

namespace CPLink3Config
{
    public partial class Setup : Form
    {
        /// <summary>
        /// Program directory passed in by the owner; the shell extension and driver tool paths are
        /// built by appending subpaths that already start with a backslash.
        /// </summary>
        private string strExeDir;
        private const string strShellExtSubPath = "\\Services\\CPLink3ShellExtension.dll";
        /// <summary>
        /// Exit codes of CPLink3GfxDevCtrl.exe that the install and uninstall completion handlers
        /// single out; every other code is reported as a plain failure.
        /// </summary>
        private const int ERROR_SUCCESS_REBOOT_REQUIRED = 3010;
        private const int ERROR_FAIL_REBOOT_REQUIRED = 3017;
        private const int ERROR_SUCCESS = 0;

        /// <summary>
        /// Owner window: receives status text after install or uninstall and supplies the client
        /// configurations checked before a device is uninstalled.
        /// </summary>
        private CPLink3Config cplink3MainForm;
        /// <summary>
        /// Draws the monitor icons in the arrangement panel, takes per-device mode and enable
        /// changes keyed by device id, and applies or reverts them on request.
        /// </summary>
        private CDisplayIconList m_DisplayIconList;
        /// <summary>
        /// Retrieved once in the constructor; the install click checks its Level again before doing
        /// anything.
        /// </summary>
        CPLink3ControlLib.CplLicenseInfo LicenseInfo = new CPLink3ControlLib.CplLicenseInfoClass();
        /// <summary>
        /// Host display collection whose order must match the device combo box, and whose count
        /// drives the ten-device limit.
        /// </summary>
        private CPLink3ControlLib.CplHostDisplaySettings m_HostDisplaySettings = new CPLink3ControlLib.CplHostDisplaySettingsClass();
        
        public Setup(string strExecutableDir, CPLink3Config pForm)
        {
            InitializeComponent();
            this.strExeDir = strExecutableDir;
            this.cplink3MainForm = pForm;

            // Apply is enabled only by an icon rearrangement; FormClosing treats an enabled Apply
            // as changes not yet applied.
            this.bt_Apply.Enabled = false;

            if (CPLink3Config.RebootRequired)
            {
                ShowStatusMessage("System reboot required. You need to restart your computer.");
            }

            // The icon list is built first so the selection handler attached below can query it.
            this.m_DisplayIconList = new CDisplayIconList(this.panel_DisplayArragementArea, this.cb_HostDisplaysDevices, true);
            this.m_DisplayIconList.EvtDisplayIconsRearranged += new EventHandlerDisplayIconsRearranged(m_DisplayIconList_EvtDisplayIconsRearranged);
            this.m_DisplayIconList.EvtDisplayIconMouseDown += new EventHandlerDisplayIconMouseDown(m_DisplayIconList_EvtDisplayIconMouseDown);

            this.cb_HostDisplaysDevices.SelectedIndexChanged +=new EventHandler(cb_HostDisplaysDevices_SelectedIndexChanged);
            // The handler is attached before this assignment so the change fires it and fills the
            // mode list and checkbox for the first device.
            this.cb_HostDisplaysDevices.SelectedIndex = 0;

            try
            {
                // If Retrieve or Level throws, the catch disables the whole install group, so only
                // a readable extended-desktop license enables it.
                LicenseInfo.Retrieve();
                if (LicenseInfo.Level != CPLink3ControlLib.ECplLicenseLevel.CplLicenseLevelExtendedDesktop)
                {
                    this.gb_InstallExtDesk.Enabled = false;
                }
                else
                {
                    this.gb_InstallExtDesk.Enabled = true;
                    // With a reboot pending the group stays enabled, so uninstalling remains
                    // possible, but new installs are blocked.
                    if (CPLink3Config.RebootRequired)
                    {
                        DisableInstallControls();
                    }
                
                    // Caps the count spinner against the current number of host displays.
                    UpdateNumericUpDown_ExtDesk();
                }
            }
            catch
            {
                this.gb_InstallExtDesk.Enabled = false;
            }

        }

        /// <summary>
        /// The status label is hidden at design time and only becomes visible here; nothing in this
        /// class hides it again.
        /// </summary>
        private void ShowStatusMessage(string msg)
        {
            this.label_statusMsg.Text = msg;
            this.label_statusMsg.Visible = true;
        }

        /// <summary>
        /// Lets Invoke rerun onInstallExtDesktopComplete on the UI thread.
        /// </summary>
        private delegate void onInstallExtDesktopCompleteDelegate(int iErrorCode);

        /// <summary>
        /// Any icon drag marks the settings as changed by enabling Apply.
        /// </summary>
        void m_DisplayIconList_EvtDisplayIconsRearranged()
        {
            this.bt_Apply.Enabled = true;
        }

        /// <summary>
        /// Maps the clicked icon's device id to a combo index as MonitorNumber - 1, so monitor 3
        /// selects entry 2; this relies on monitor numbers starting at 1 in combo order. With no
        /// matching display the selection is unchanged.
        /// </summary>
        void m_DisplayIconList_EvtDisplayIconMouseDown(string deviceId, MouseEventArgs MouseEvtArg)
        {
            foreach (CPLink3ControlLib.CplHostDisplay display in m_HostDisplaySettings.HostDisplays)
            {
                if (display.DeviceId.Equals(deviceId))
                {
                    this.cb_HostDisplaysDevices.SelectedIndex = display.MonitorNumber - 1;
                    break;
                }
            }
        }

        private void cb_HostDisplaysDevices_SelectedIndexChanged(object sender, EventArgs e)
        {

            // The combo index is used directly as the HostDisplays index.
            CPLink3ControlLib.CplHostDisplay sel = m_HostDisplaySettings.HostDisplays[this.cb_HostDisplaysDevices.SelectedIndex];

            this.m_DisplayIconList.MarkIconSelected(sel.DeviceId);

            // Only CP-Link extended devices can be uninstalled; physical displays keep the button
            // disabled.
            if (sel.DeviceType == CPLink3ControlLib.ECplHostDisplayDeviceType.CplHostDisplayDeviceTypeCplExtended)
            {
                this.bt_UninstallExtDesk.Enabled = true;
            }
            else
                this.bt_UninstallExtDesk.Enabled = false;

            // The primary display cannot be disabled, so its checkbox is locked; the checked state
            // comes from the icon list's value for the device.
            this.cb_enabled.Enabled = !sel.Primary;
            this.cb_enabled.Checked = m_DisplayIconList.GetEnabledFor(sel.DeviceId);

            // fill Mode-Combobox
            this.cb_Mode.Items.Clear();
            Size size;
            int colorRes;
            CDisplayMode cDisplayMode;
            // Each mode is reduced to size and color resolution; Items.Contains compares with
            // Equals, so whether equal pairs collapse into one entry depends on CDisplayMode's
            // equality.
            foreach (CPLink3ControlLib.CplDisplayMode mode in sel.AvailableModes)
            {
                size = new Size(mode.Size.cx, mode.Size.cy);
                colorRes = (int)mode.ColorResolution;

                cDisplayMode = new CDisplayMode(size, colorRes);
                
                if (!this.cb_Mode.Items.Contains(cDisplayMode))
                    this.cb_Mode.Items.Add(cDisplayMode);
            }

            // IndexOf yields -1 when the icon list's current mode is not in the list, which leaves
            // no mode selected.
            this.cb_Mode.SelectedIndex = this.cb_Mode.Items.IndexOf(this.m_DisplayIconList.GetModeFor(sel.DeviceId));

            // Modes can be chosen only for enabled devices, matching cb_enabled_Click.
            this.cb_Mode.Enabled = this.m_DisplayIconList.GetEnabledFor(sel.DeviceId);
        }




        /// <summary>
        /// Used when a reboot is pending and after an install that failed or needs a reboot; no
        /// code in this class re-enables these controls.
        /// </summary>
        private void DisableInstallControls()
        {
            this.bt_InstallExtDesk.Enabled = false;
            this.nd_ExtDesk.Enabled = false;
        }

        /// <summary>
        /// Keeps the total at ten devices: with 3 host displays the Maximum becomes 7; with 10 or
        /// more it is clamped to 0.
        /// </summary>
        private void UpdateNumericUpDown_ExtDesk()
        {
            int nMaxPossibleExtDesk = 10 - m_HostDisplaySettings.HostDisplays.Count;
            this.nd_ExtDesk.Maximum = nMaxPossibleExtDesk > 0 ? (decimal)nMaxPossibleExtDesk : 0;
        }

        /// <summary>
        /// Only pluralizes the install button text to match the chosen count.
        /// </summary>
        private void nd_ExtDesk_ValueChanged(object sender, EventArgs e)
        {
            if (this.nd_ExtDesk.Value == 1)
            {
                this.bt_InstallExtDesk.Text = "Install additional device";
            }
            else
                this.bt_InstallExtDesk.Text = "Install additional devices";
        }

        /// <summary>
        /// regsvr32 /s registers silently; the DLL path is quoted so spaces in the program
        /// directory survive.
        /// </summary>
        private void bt_RegisterShlExt_Click(object sender, EventArgs e)
        {
            string args = "/s \"" + strExeDir + strShellExtSubPath + "\"";
            Regsvr32Proc(args);
        }

        /// <summary>
        /// /u unregisters instead of registering, still silently.
        /// </summary>
        private void bt_DeregisterShlExt_Click(object sender, EventArgs e)
        {
            string args = "/u /s \"" + strExeDir + strShellExtSubPath + "\"";
            Regsvr32Proc(args);
        }

        /// <summary>
        /// Runs regsvr32 without a window and blocks the UI thread until it exits.
        /// </summary>
        private void Regsvr32Proc(string Argument)
        {
            Process proc = new Process();
            proc.StartInfo.FileName = "regsvr32.exe";
            proc.StartInfo.Arguments = Argument;
            proc.StartInfo.CreateNoWindow = true;
            proc.Start();
            proc.WaitForExit();
            proc.Dispose();
        }

        private void bt_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs in order: license check, ten-device limit, confirmation, driver tool check, then
        /// the background install; each failing step shows a message and returns.
        /// </summary>
        private void bt_InstallExtDesk_Click(object sender, EventArgs e)
        {
            CPLink3ControlLib.ECplLicenseLevel licLevel = LicenseInfo.Level;
            // The license is checked again here even though the group was disabled for other
            // levels in the constructor.
            if (licLevel != CPLink3ControlLib.ECplLicenseLevel.CplLicenseLevelExtendedDesktop)
            {
                string errorMsg = string.Empty;

                if (licLevel == CPLink3ControlLib.ECplLicenseLevel.CplLicenseLevelSingleDesktop)
                {
                    errorMsg = "Single-Desktop license doesn't allow installing Extended Desktop Devices";
                }
                else if (licLevel == CPLink3ControlLib.ECplLicenseLevel.CplLicenseLevelMultipleDesktop)
                {
                    errorMsg = "Multi-Desktop license doesn't allow installing Extended Desktop Devices";
                }

                MessageBox.Show(errorMsg, "CP-Link 3 License", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The count covers all host displays, physical ones included. Example: 8 existing and
            // 3 requested gives 11 > 10, and the warning adds "Maximum allowed number: 2"; with 10
            // existing the maximum is 0 and that line is left out.
            int iExistingExtDesksCount = m_HostDisplaySettings.HostDisplays.Count;

            // check whether number of installed extenden desktops exceeds limit
            if( iExistingExtDesksCount >= 10
                || (iExistingExtDesksCount + nd_ExtDesk.Value) > 10)
            {
                int maxPossibleExtDesks = (10 - iExistingExtDesksCount);
                string errorMsg = "Maximum number of Extended Desktop Devices exceeded.";
                if( maxPossibleExtDesks>0)
                    errorMsg += "\nMaximum allowed number: " + maxPossibleExtDesks.ToString();

                MessageBox.Show(errorMsg, "CP-Link 3 Install", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            int cnt = (int)this.nd_ExtDesk.Value;
            string question=string.Empty;
            if (cnt == 1)
            {
                question = "Install 1 Extended Desktop Device?";
            }
            else
                question = string.Format("Install {0} Extended Desktop Devices?", cnt.ToString());

            DialogResult res = MessageBox.Show(question, "CP-Link 3 Install", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (res == DialogResult.No)
                return;

            // The tool is checked before the progress dialog opens, so a missing file is reported
            // without starting a worker.
            if (!System.IO.File.Exists(strExeDir + "\\Drivers\\CPLink3GfxDevCtrl.exe"))
            {
                MessageBox.Show("Cannot install Extended Desktop Device.\nCPLink3GfxDevCtrl.exe not found.", "CP-Link 3 Install", MessageBoxButtons.OK, MessageBoxIcon.Error );
                return;
            }

            string labelText = string.Empty;
            if (cnt == 1)
            {
                labelText = "Installing 1 Extended Desktop Device...";
            }
            else
                labelText = string.Format("Installing {0} Extended Desktop Devices...", cnt.ToString());

            // PerformActionModally shows a modal progress window while InstallExtDeskWorker runs
            // on its BackgroundWorker.
            PerformActionModally.WorkDelegate InstallExtDeskWorkerDelegate = new PerformActionModally.WorkDelegate(InstallExtDeskWorker);
            PerformActionModally.Show(this, "CP-Link 3 Install Driver", labelText, InstallExtDeskWorkerDelegate);
        }

        /// <summary>
        /// Runs on the background worker: starts the driver tool in the Drivers folder, waits for
        /// it, hands its exit code to the completion handler, and always returns true.
        /// </summary>
        private bool InstallExtDeskWorker(System.ComponentModel.BackgroundWorker worker, System.ComponentModel.DoWorkEventArgs e)
        {
            System.Diagnostics.Process proc = new Process();
            proc.StartInfo.WorkingDirectory = strExeDir + "\\Drivers";
            proc.StartInfo.FileName = strExeDir + "\\Drivers\\CPLink3GfxDevCtrl.exe";
            // The spinner value becomes the count argument, e.g. "/i extdesk 2".
            proc.StartInfo.Arguments = "/i extdesk "+this.nd_ExtDesk.Value;
            proc.StartInfo.CreateNoWindow = true;
            proc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            proc.Start();
            proc.WaitForExit();

            onInstallExtDesktopComplete(proc.ExitCode);
            proc.Dispose();
            return true;
        }

        /// <summary>
        /// Called from the worker thread; InvokeRequired reroutes it through Invoke, which blocks
        /// the worker until this handler, message boxes included, finishes on the UI thread.
        /// </summary>
        public void onInstallExtDesktopComplete(int iErrorCode)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new onInstallExtDesktopCompleteDelegate(onInstallExtDesktopComplete), iErrorCode);
                return;
            }


            bool bDisplayMessageBox = false;
            bool bSucceeded = true;
            string errorMsg = string.Empty;

            // Example: exit code 5 falls to default and becomes "Failed to install Extended
            // Desktop Device (Win32Err=5)" with no message box; only the two reboot codes pop one
            // up.
            switch (iErrorCode)
            {
                case ERROR_SUCCESS:
                    errorMsg = "Install Extended Desktop Device(s) succeeded.";
                    break;
                case ERROR_SUCCESS_REBOOT_REQUIRED:
                    bDisplayMessageBox = true;
                    errorMsg = String.Format("Install Extended Desktop Device(s) succeeded. System reboot required.");
                    MessageBox.Show(errorMsg, "CP-Link 3 Install", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;

                case ERROR_FAIL_REBOOT_REQUIRED:
                    bDisplayMessageBox = true;
                    bSucceeded = false;
                    errorMsg = String.Format("Failed to install Extended Desktop Device (Win32Err={0}). System reboot required", iErrorCode);
                    MessageBox.Show(errorMsg, "CP-Link 3 Install", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;

                default:
                    bSucceeded = false;
                    errorMsg = String.Format("Failed to install Extended Desktop Device (Win32Err={0})", iErrorCode);
                    break;
            }

            cplink3MainForm.setStatusLabel(bSucceeded, errorMsg);
            // Any reboot or failure outcome pins the message in this dialog and blocks further
            // installs; plain success leaves the controls usable.
            if (bDisplayMessageBox || !bSucceeded)
            {
                ShowStatusMessage(errorMsg);
                DisableInstallControls();
            }
            UpdateNumericUpDown_ExtDesk();
        }

        /// <summary>
        /// Runs in order: confirmation, client-usage warning, driver tool check, then the
        /// background uninstall of the selected device.
        /// </summary>
        private void bt_UninstallExtDesk_Click(object sender, EventArgs e)
        {
            CPLink3ControlLib.CplHostDisplay selDisplay = m_HostDisplaySettings.HostDisplays[this.cb_HostDisplaysDevices.SelectedIndex];


            DialogResult res = MessageBox.Show("Uninstall \""+selDisplay.DeviceString+"\"?",
                "CP-Link 3 Uninstall", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (res == DialogResult.No)
                return;

            // A device counts as in use if any client's remote display names its device id by
            // exact string equality.
            bool bDriverConfigured = false;
            foreach (CplCfgClientInternal cplCfgClient_intern in cplink3MainForm.CplConfigInternalAll)
            {
                if (selDisplay.DeviceId.Equals(cplCfgClient_intern.Client.RemoteDisplay.HostDisplayDeviceId))
                {
                    bDriverConfigured = true;
                    break;
                }
            }

            if (bDriverConfigured)
            {
                res = MessageBox.Show("The display device you want to uninstall is configured for one ore more client(s).\n\nNote: If you uninstall the selected display device, the affected clients will be reconfigured to use the standard display device. You will have to apply these changes later.\n\nDo you really want to uninstall the selected display device?",
                    "CP-Link 3 Uninstall", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            }

            // When no client uses the device, res still holds Yes from the first prompt, so only a
            // No to the second prompt stops here.
            if (res == DialogResult.No)
                return;

            if (!File.Exists(strExeDir + "\\Drivers\\CPLink3GfxDevCtrl.exe"))
            {
                MessageBox.Show("Cannot uninstall Extended Desktop Device.\nCPLink3GfxDevCtrl.exe not found.", "CP-Link 3 Uninstall", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The tool receives the device id with the prefix stripped, e.g.
            // "DisplayDevice_CPL3ED_2" becomes "2"; Replace removes every occurrence of the
            // prefix.
            string Id = selDisplay.DeviceId.Replace("DisplayDevice_CPL3ED_", "");
            string labelText = "Uninstalling "+selDisplay.DeviceString;

            PerformActionModally.WorkDelegate UninstallExtDeskWorkerDelegate = new PerformActionModally.WorkDelegate(UninstallExtDeskWorker);
            // The stripped id travels as the worker argument and is read back from e.Argument.
            PerformActionModally.Show(this, "CP-Link 3 Uninstall Driver", labelText, UninstallExtDeskWorkerDelegate, Id);
        }

        /// <summary>
        /// Background worker for uninstall: same pattern as install, with "/r extdesk" and the
        /// stripped id, always returning true.
        /// </summary>
        private bool UninstallExtDeskWorker(System.ComponentModel.BackgroundWorker worker, System.ComponentModel.DoWorkEventArgs e)
        {
            string devId = (string)e.Argument;

            System.Diagnostics.Process proc = new Process();
            proc.StartInfo.WorkingDirectory = strExeDir + "\\Drivers";
            proc.StartInfo.FileName = strExeDir + "\\Drivers\\CPLink3GfxDevCtrl.exe";
            proc.StartInfo.Arguments = string.Format("/r extdesk {0}",devId);
            proc.StartInfo.CreateNoWindow = true;
            proc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            proc.Start();
            proc.WaitForExit();

            onUninstallExtDesktopComplete(proc.ExitCode);
            proc.Dispose();
            return true;
        }
        

        private delegate void onUninstallExtDesktopCompleteDelegate(int iErrorCode);
        /// <summary>
        /// Marshals to the UI thread like the install handler; unlike it, a failure here does not
        /// disable the install controls.
        /// </summary>
        public void onUninstallExtDesktopComplete(int iErrorCode)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new onUninstallExtDesktopCompleteDelegate(onUninstallExtDesktopComplete), iErrorCode);
                return;
            }


            bool bDisplayMessageBox = false;
            bool bSucceeded = true;
            string errorMsg = string.Empty;

            switch (iErrorCode)
            {
                case ERROR_SUCCESS:
                    errorMsg = "Uninstall Extended Desktop Device succeeded.";
                    break;
                case ERROR_SUCCESS_REBOOT_REQUIRED:
                    bDisplayMessageBox = true;
                    errorMsg = String.Format("Uninstall Extended Desktop Device succeeded. System reboot required.");
                    MessageBox.Show(errorMsg, "CP-Link 3 Uninstall", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;

                case ERROR_FAIL_REBOOT_REQUIRED:
                    bDisplayMessageBox = true;
                    bSucceeded = false;
                    errorMsg = String.Format("Failed to uninstall Extended Desktop Device (Win32Err={0}). System reboot required", iErrorCode);
                    MessageBox.Show(errorMsg, "CP-Link 3 Uninstall", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;

                default:
                    bSucceeded = false;
                    errorMsg = String.Format("Failed to uninstall Extended Desktop Device (Win32Err={0})", iErrorCode);
                    break;
            }

            cplink3MainForm.setStatusLabel(bSucceeded, errorMsg);
            if (bDisplayMessageBox || !bSucceeded)
                ShowStatusMessage(errorMsg);

            UpdateNumericUpDown_ExtDesk();
        }

        /// <summary>
        /// The group box has no tooltip assignment, so hovering shows the explanation explicitly,
        /// anchored to the group box.
        /// </summary>
        private void bg_ShellExtension_MouseHover(object sender, EventArgs e)
        {
			this.tt_shellExtension.Show("The CP-Link 3 Shell Extension extends the desktop context menu.\nThe additional context menu entry makes it possible to move windows\nthat are displayed on another monitor, and which are therefore not\nvisible, onto the monitor from which the desktop context menu was called.", bg_ShellExtension);
        }

        /// <summary>
        /// Starts control.exe with the desk.cpl applet and returns without waiting for it.
        /// </summary>
        private void bt_WindowsDisplayProperties_Click(object sender, EventArgs e)
        {
            Process WDPprocess = new Process();
            WDPprocess.EnableRaisingEvents = false;
            WDPprocess.StartInfo.FileName = "control";
            WDPprocess.StartInfo.Arguments = "desk.cpl,@0,3";
            WDPprocess.Start();
        }


        /// <summary>
        /// SelectedItem is cast to CDisplayMode and sent to the icon list for the device selected
        /// in the combo box.
        /// </summary>
        private void cb_Mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.m_DisplayIconList.ChangeMode(m_HostDisplaySettings.HostDisplays[this.cb_HostDisplaysDevices.SelectedIndex].DeviceId, (CDisplayMode)this.cb_Mode.SelectedItem);
        }



        /// <summary>
        /// Applies icon list changes, then asks via KeepDisplaySettings whether to keep them; a
        /// Cancel result reverts. If ApplyChanges throws, Apply stays enabled and no revert is
        /// attempted.
        /// </summary>
        private void bt_Apply_Click(object sender, EventArgs e)
        {
            bool bShowUndoDialog = false;
            try
            {
                this.m_DisplayIconList.ApplyChanges();
                this.bt_Apply.Enabled = false;

                KeepDisplaySettings dlg = new KeepDisplaySettings();
                dlg.ShowDialog(this);
                // Only a Cancel result from the confirmation dialog triggers the revert below.
                bShowUndoDialog = (dlg.DialogResult == DialogResult.Cancel);
            }
            catch (System.ArgumentException)
            {
                MessageBox.Show("Failed to apply new display settings due to invalid parameter specification!\n\nDisplay settings have been reset to previous configuration.",
                                "CP-Link 3 DisplaySettings", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception exc)
            {
                MessageBox.Show("Failed to apply new display settings!\n\n" + exc.Message,
                                "CP-Link 3 DisplaySettings", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            if (bShowUndoDialog)
            {

                // A failed revert is reported but leaves Apply disabled.
                try
                {
                    this.m_DisplayIconList.UndoChanges();
                }
                catch (Exception exc2)
                {
                    MessageBox.Show("Failed to revert display settings!\n\n" + exc2.Message,
                                    "CP-Link 3 DisplaySettings", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
        }

        /// <summary>
        /// Click rather than CheckedChanged, so setting Checked in the selection handler sends
        /// nothing; Checked already holds the toggled value when Click is raised.
        /// </summary>
        private void cb_enabled_Click(object sender, EventArgs e)
        {
            this.cb_Mode.Enabled = this.cb_enabled.Checked;
            m_DisplayIconList.ChangeEnabled(m_HostDisplaySettings.HostDisplays[this.cb_HostDisplaysDevices.SelectedIndex].DeviceId, this.cb_enabled.Checked);
        }

        /// <summary>
        /// Disposed here rather than in FormClosing, which may still cancel the close.
        /// </summary>
        private void Setup_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.m_DisplayIconList.Dispose();
        }

        /// <summary>
        /// An enabled Apply means icons were rearranged since the last apply; No is the default
        /// button, so Enter keeps the dialog open.
        /// </summary>
        private void Setup_FormClosing(object sender, FormClosingEventArgs e)
        {
            bool bCanClose = true;
            if (this.bt_Apply.Enabled)
            {
                DialogResult r = MessageBox.Show("The changes made to the display settings are not yet applied. \nDiscard changes and exit?",
                     "CP-Link 3 DisplaySettings", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (r == DialogResult.No)
                {
                    bCanClose = false;
                }
            }

            if(!bCanClose)
                e.Cancel = true;
        }

        private void bt_RegisterCplService_Click(object sender, EventArgs e)
        {
            RegisterCplService(true);
        }

        private void bt_UnregisterCplService_Click(object sender, EventArgs e)
        {
            RegisterCplService(false);
        }

        /// <summary>
        /// The flag picks the label text and is passed as the worker argument for
        /// RegisterCplServiceWorker.
        /// </summary>
        private void RegisterCplService(bool bRegister)
        {
            string text = bRegister ? "Registering" : "Unregistering";
            text += " CP-Link 3 Service as TwinCAT Server ...";
            PerformActionModally.WorkDelegate worker = new PerformActionModally.WorkDelegate(RegisterCplServiceWorker);
            PerformActionModally.Show(this, "CP-Link 3 register TwinCAT Server", text, worker, bRegister);
        }

        /// <summary>
        /// Runs on the background worker: waits two seconds, calls RegisterCPLink3Service, and
        /// shows any failure from the finally block; it always returns true.
        /// </summary>
        private bool RegisterCplServiceWorker(System.ComponentModel.BackgroundWorker worker, System.ComponentModel.DoWorkEventArgs e)
        {
            bool bRegister = (bool)e.Argument;

            bool bShowAsError = false;
            string errMsg = "";
            try
            {
                Thread.Sleep(2000);
                CPLink3ControlLib.CplCommon cplCommon = new CPLink3ControlLib.CplCommonClass();
                cplCommon.RegisterCPLink3Service(bRegister, false, false);
            }
            catch (System.Runtime.InteropServices.COMException exc)
            {
                // This single HRESULT is shown as a warning that the service was not registered or
                // unregistered, without the exception text; every other failure is shown as an
                // error with its message.
                if (exc.ErrorCode == unchecked((int)0x80004004))
                {
                    errMsg = bRegister ? "CP-Link 3 Service not registered as TwinCAT Server!" : "CP-Link 3 Service not unregistered as TwinCAT Server!";
                }
                else
                {
                    errMsg = bRegister ? "Register CP-Link 3 Service failed with exception:\n" + exc.Message : "Unregister CP-Link 3 Service failed with exception:\n" + exc.Message;
                    bShowAsError = true;
                }
            }
            catch (Exception exc)
            {
                errMsg = bRegister ? "Register CP-Link 3 Service failed with exception:\n" + exc.Message: "Unregister CP-Link 3 Service failed with exception:\n" + exc.Message; 
                bShowAsError = true;
            }
            finally
            {
                if (!string.IsNullOrEmpty(errMsg))
                {
                    MessageBox.Show(errMsg, "CP-Link 3 Service", MessageBoxButtons.OK, bShowAsError ? MessageBoxIcon.Error : MessageBoxIcon.Warning);
                }
            }

            return true;
        }
    }
}
