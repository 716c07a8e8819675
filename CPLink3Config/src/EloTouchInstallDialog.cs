using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

namespace CPLink3Config
{
    public partial class EloTouchInstallDialog : Form
    {
        // The command-line argument to pass to the setup executable.
        private string m_szCommandLineArg = string.Empty;

        // Reference to the CP-Link 3 config form
        private CPLink3Config m_cplink3Form;

        // Constructor
        public EloTouchInstallDialog(string szSetupPath, string szCommandLineArg, CPLink3Config CPlink3Form)
        {
            InitializeComponent();

            m_szCommandLineArg = szCommandLineArg;
            m_cplink3Form = CPlink3Form;

            // The box is only prefilled when the file exists, so a stale path never reaches
            // Execute.
            if (File.Exists(szSetupPath))
            {
                tb_SetupPath.Text = szSetupPath;
            }

            // By default, silent mode is on.
            cb_EloTouchSilentMode.Checked = true;
        }

        /// <summary>
        /// Opens up a window to select a path to the EloTouch setup file
        /// in the file system.
        /// </summary>
        private void bt_SetupPath_Click(object sender, EventArgs e)
        {
            bool bUseDefaultDir = true;

            if (!string.IsNullOrEmpty(tb_SetupPath.Text))
            {
                FileInfo fi = new FileInfo(tb_SetupPath.Text);

                if (fi.Exists)
                {
                    openEloTouchSetupFile.InitialDirectory = fi.DirectoryName;
                    bUseDefaultDir = false;
                }
            }

            // Falls back to Program Files when the box is empty or its file no longer exists.
            if (bUseDefaultDir)
            {
                openEloTouchSetupFile.InitialDirectory = Environment.ExpandEnvironmentVariables(@"%ProgramFiles%");
            }

            openEloTouchSetupFile.Filter = @"EloSetup file (*.exe) |*.exe";

            //Open up the dialog.
            if (openEloTouchSetupFile.ShowDialog(this) == DialogResult.OK)
            {
                tb_SetupPath.Text = openEloTouchSetupFile.FileName;
            }
        }

        /// <summary>
        /// Executes the EloTouch setup file, given that an executable is in the file system.
        /// </summary>
        private void bt_SetupExecute_Click(object sender, EventArgs e)
        {
            // File path of the setup executable.
            string szSetupFilePath = this.tb_SetupPath.Text;

            if (File.Exists(szSetupFilePath))
            {
                string szProcessArgs = m_szCommandLineArg;

                // If the silent mode checkbox is not checked, remove the /s command-line argument from
                // the setup executable.
                if (!(cb_EloTouchSilentMode.Checked))
                {
                    // Contains is case-sensitive, so an uppercase "/S" is left in the arguments.
                    if (szProcessArgs.Contains("/s"))
                    {
                        // Every occurrence of "/s" is removed and the leftover spaces trimmed, so
                        // "/s /v" becomes "/v".
                        szProcessArgs = szProcessArgs.Replace("/s", "").Trim();
                    }
                }

                // setupWorker reads this array by position: index 0 is the setup path, index 1 its
                // arguments.
                string[] eloTouchInfo = new string[2];
                eloTouchInfo[0] = szSetupFilePath;
                eloTouchInfo[1] = szProcessArgs;

                PerformActionModally.WorkDelegate workDelegate = setupWorker;

                PerformActionModally.Show(this, @"CP-Link 3 Install Driver", @"Installing EloTouch Driver. This may take a while...", workDelegate, eloTouchInfo);

                this.Close();
            }
            else
            {
                // Nothing is launched and the dialog stays open so the path can be corrected.
                MessageBox.Show("Select the path where the setup file is located!", "CP-Link 3 EloTouch Setup", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        // This is our "worker" function. This function is the function that spawns the EloTouch install process
        // and waits on it.
        private bool setupWorker(BackgroundWorker worker, DoWorkEventArgs e)
        {
            // The argument is the two-element array built in bt_SetupExecute_Click.
            string[] eloTouchInfo = (string[])e.Argument;

            // Launch the setup file
            Process p = new Process();
            p.StartInfo.FileName = eloTouchInfo[0];
            p.StartInfo.Arguments = eloTouchInfo[1];
            p.Start();

            // Block on the process to complete.
            p.WaitForExit();
            p.Dispose();

            // The status is set as complete once the setup exits, whatever its exit code.
            m_cplink3Form.setStatusLabel(true, "Install EloTouch Driver complete");

            return true;
        }

        /// <summary>
        /// Closes the window if the cancel button has been clicked.
        /// </summary>
        private void bt_SetupCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
