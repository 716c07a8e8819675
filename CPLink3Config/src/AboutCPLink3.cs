/*
 * Shows an about dialog with the assembly file version, license details, hardware verification
 * state and a version report for installed components. The constructor fills the product and
 * license labels from one shared license object. UpdateVerifiedHardware re-reads that object and
 * toggles a button that opens a verification dialog; after that dialog closes, the state is read
 * again. On Load, two lists of file records are built, each is probed for existence and version,
 * and the results are formatted into fixed-width columns in a monospaced text box.
 */
using System.Reflection;
using System.Windows.Forms;

namespace CPLink3Config
{
    internal class AboutCPLink3 : Form
    {
        /// <summary>
        /// Install directory passed in by the caller; the Load handler builds the component paths
        /// beneath it.
        /// </summary>
        private string strExeDir;
        private System.ComponentModel.IContainer components;
        private Button okButton;
        private TextBox textBoxDescription;
        private Label labelProduct;
        private Label labelCopyright;
        private PictureBox pictureBox1;
        private Label labelLicenseKeyLevel;
        private Label labelLicenseOwner;
        private Label labelLicenseCompany;
        private Label labelVerifiedHardware;
        private Button bt_verifyNotPrivalixHardware;
        /// <summary>
        /// Shared by the constructor and UpdateVerifiedHardware; each of them calls Retrieve before
        /// reading properties, so every read sees the current license state.
        /// </summary>
        private CPLink3ControlLib.CplLicenseInfo LicenseInfo = new CPLink3ControlLib.CplLicenseInfoClass();

        public AboutCPLink3(string strExecutableDir)
        {
            InitializeComponent();
            strExeDir = strExecutableDir;

            // Append the file version to the product label.
            foreach (object attribute in Assembly.GetExecutingAssembly().GetCustomAttributes(false))
            {
                // Matches on the type name rather than the type itself, and stops at the first
                // hit, so at most one version suffix is appended.
                if (attribute.GetType().Name.Equals("AssemblyFileVersionAttribute"))
                {
                    labelProduct.Text += " (Version " + ((AssemblyFileVersionAttribute)attribute).Version + ")";
                    break;
                }
            }
            labelCopyright.Text = "Copyright © Privalix Automation GmbH 2012";

            // Any failure from Retrieve or a property read jumps to the catch, which overwrites
            // all four license labels. The verify button keeps its designer default of hidden on
            // that path.
            try
            {
                LicenseInfo.Retrieve();
                labelLicenseKeyLevel.Text = LicenseInfo.Key;

                CPLink3ControlLib.ECplLicenseLevel m_PackageLicenseLevel = LicenseInfo.Level;

                // Enum values other than the three listed fall to the default branch and still get
                // a suffix after the key.
                switch (m_PackageLicenseLevel)
                {
                    case CPLink3ControlLib.ECplLicenseLevel.CplLicenseLevelExtendedDesktop:
                        labelLicenseKeyLevel.Text += " (Extended-Desktop)";
                        break;

                    case CPLink3ControlLib.ECplLicenseLevel.CplLicenseLevelMultipleDesktop:
                        labelLicenseKeyLevel.Text += " (Multi-Desktop)";
                        break;

                    case CPLink3ControlLib.ECplLicenseLevel.CplLicenseLevelSingleDesktop:
                        labelLicenseKeyLevel.Text += " (Single-Desktop)";
                        break;

                    default:
                        labelLicenseKeyLevel.Text += " (Undefined Level)";
                        break;
                }
                labelLicenseOwner.Text = LicenseInfo.Owner;
                labelLicenseCompany.Text = LicenseInfo.Company;
                UpdateVerifiedHardware();
            }
            catch
            {
                labelLicenseKeyLevel.Text = "License key/level not available";
                labelLicenseOwner.Text = "Owner not available";
                labelLicenseCompany.Text = "Company not available";
                labelVerifiedHardware.Text = "Hardware verification not possible";
            }
        }

        /// <summary>
        /// Any exception from Retrieve or VerifiedHardware is swallowed, leaving the flag false, so
        /// an unreadable license shows as not verified and exposes the verify button.
        /// </summary>
        private void UpdateVerifiedHardware()
        {
            bool verifiedHardware = false;
            try
            {
                LicenseInfo.Retrieve();
                verifiedHardware = LicenseInfo.VerifiedHardware;
            }
            catch
            {               
            }

            if (verifiedHardware)
            {
                labelVerifiedHardware.Text = "Hardware verified";
                bt_verifyNotPrivalixHardware.Visible = false;
            }
            else
            {
                labelVerifiedHardware.Text = "Hardware NOT verified";
                bt_verifyNotPrivalixHardware.Visible = true;
            }
        }

        private void okButton_Click(object sender, System.EventArgs e)
        {
            Close();
        }

		/// <summary>
		/// Returns the file's ProductVersion, or "N/A" if reading the version info throws.
		/// </summary>
		private string getVersion(string pStrFilePath)
		{
			try
			{
				System.Diagnostics.FileVersionInfo myFileVersionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(pStrFilePath);
				return (myFileVersionInfo.ProductVersion);
			}
			catch
			{
				return "N/A";
			}
		}
        /// <summary>
        /// One report row: the caption, an optional path under the system directory, a path under
        /// the install directory, and the versions found at each.
        /// </summary>
        private struct FileData
        {
            public string Caption;
            public string WinPath;
            public string ExePath;
            public string WinVersion;
            public string ExeVersion;
        }
		/// <summary>
		/// Executables are checked only under the install directory. Windows-location files are
		/// compared between the system directory and the install directory. Because the ArrayList
		/// holds boxed structs, each update unboxes a copy, edits it, and stores it back; editing
		/// the unboxed copy alone would leave the list unchanged.
		/// </summary>
		private void AboutCPLink3_Load(object sender, System.EventArgs e)
		{
			System.Collections.ArrayList listWindows = new System.Collections.ArrayList();
			System.Collections.ArrayList listExecutables = new System.Collections.ArrayList();
			FileData fileData;
			fileData = default(FileData);

			//Initialisierung
			// Pfad von System32
			string strWindowsSystemPath = System.Environment.SystemDirectory;

			// Files for com interop and driver installation
			fileData.Caption = "CPLink3Control.dll:";
			// An empty WinPath marks an entry that is only looked up under the install directory.
			fileData.WinPath = "";
			fileData.ExePath = strExeDir + "\\Services\\CPLink3Control.dll";
			listExecutables.Add(fileData);

			fileData.Caption = "CPLink3HookDll.dll:";
			fileData.WinPath = "";
			fileData.ExePath = strExeDir + "\\Services\\CPLink3HookDll.dll";
			listExecutables.Add(fileData);

			fileData.Caption = "CPLink3ShellExtension.dll:";
			fileData.WinPath = "";
			fileData.ExePath = strExeDir + "\\Services\\CPLink3ShellExtension.dll";
			listExecutables.Add(fileData);

			fileData.Caption = "CPLink3Interception.exe:";
			fileData.WinPath = "";
			fileData.ExePath = strExeDir + "\\Services\\CPLink3Interception.exe";
			listExecutables.Add(fileData);

			fileData.Caption = "CPLink3Service.exe:";
			fileData.WinPath = "";
			fileData.ExePath = strExeDir + "\\Services\\CPLink3Service.exe";
			listExecutables.Add(fileData);

			fileData.Caption = "CPLink3Inst.exe:";
			fileData.WinPath = "";
			fileData.ExePath = strExeDir + "\\Drivers\\CPLink3Inst.exe";
			listExecutables.Add(fileData);

			fileData.Caption = "poebus.sys:";
			fileData.WinPath = strWindowsSystemPath + "\\drivers\\poebus.sys";
			fileData.ExePath = strExeDir + "\\Drivers\\poebus.sys";
			listWindows.Add(fileData);

			fileData.Caption = "poebususbhub.sys:";
			fileData.WinPath = strWindowsSystemPath + "\\drivers\\poebususbhub.sys";
			fileData.ExePath = strExeDir + "\\Drivers\\poebususbhub.sys";
			listWindows.Add(fileData);

			fileData.Caption = "poebusserialport.sys:";
			fileData.WinPath = strWindowsSystemPath + "\\drivers\\poebusserialport.sys";
			fileData.ExePath = strExeDir + "\\Drivers\\poebusserialport.sys";
			listWindows.Add(fileData);

			fileData.Caption = "poeserial.sys:";
			fileData.WinPath = strWindowsSystemPath + "\\drivers\\poeserial.sys";
			fileData.ExePath = strExeDir + "\\Drivers\\poeserial.sys";
			listWindows.Add(fileData);

			fileData.Caption = "CPLink3_MirrorMiniDrv.sys:";
			fileData.WinPath = strWindowsSystemPath + "\\drivers\\CPLink3_MirrorMiniDrv.sys";
			fileData.ExePath = strExeDir + "\\Drivers\\CPLink3_MirrorMiniDrv.sys";
			listWindows.Add(fileData);

			fileData.Caption = "CPLink3_MirrorDispDrv.dll:";
			fileData.WinPath = strWindowsSystemPath + "\\CPLink3_MirrorDispDrv.dll";
			fileData.ExePath = strExeDir + "\\Drivers\\CPLink3_MirrorDispDrv.dll";
			listWindows.Add(fileData);

			fileData.Caption = "CPLink3_ExtDeskMiniDrv.sys:";
			fileData.WinPath = strWindowsSystemPath + "\\drivers\\CPLink3_ExtDeskMiniDrv.sys";
			fileData.ExePath = strExeDir + "\\Drivers\\CPLink3_ExtDeskMiniDrv.sys";
			listWindows.Add(fileData);

			fileData.Caption = "CPLink3_ExtDeskDispDrv.dll:";
			fileData.WinPath = strWindowsSystemPath + "\\CPLink3_ExtDeskDispDrv.dll";
			fileData.ExePath = strExeDir + "\\Drivers\\CPLink3_ExtDeskDispDrv.dll";
			listWindows.Add(fileData);

			// WOW64-Redirector disable
			System.IntPtr pOldThreadState = System.IntPtr.Zero;
			// Turns off WOW64 file system redirection for this thread, so a 32-bit process probing
			// the system directory reaches the native drivers folder. The returned flag controls
			// whether it is reverted later.
			bool bres = CplWow64Interop.DisableWow64FsRedirection(ref pOldThreadState);
			
			string text = "";
			for (int i = 0; i < listExecutables.Count; i++)
			{
				if (System.IO.File.Exists(((FileData)listExecutables[i]).ExePath))
				{
					fileData = (FileData)listExecutables[i];
					fileData.ExeVersion = getVersion(((FileData)listExecutables[i]).ExePath);
					listExecutables[i] = fileData;
				}
				else
				{
					fileData = (FileData)listExecutables[i];
					fileData.ExeVersion = "not installed";
					listExecutables[i] = fileData;
				}
				// Format 1 prints only ExeVersion, which is either a real version, "N/A" or "not
				// installed".
				text += getVersionString(fileData, 1);
			}
			for (int i = 0; i < listWindows.Count; i++)
			{
				bool fileExistsWinPath = false;
				bool fileExistsExePath = false;
				string outputText = "";

				if (System.IO.File.Exists(((FileData)listWindows[i]).WinPath))
				{
					fileExistsWinPath = true;
				}
				if (System.IO.File.Exists(((FileData)listWindows[i]).ExePath))
				{
					fileExistsExePath = true;
				}
				if (fileExistsWinPath)
				{
					fileData = (FileData)listWindows[i];
					fileData.WinVersion = getVersion(((FileData)listWindows[i]).WinPath);
					listWindows[i] = fileData;
				}
				else
				{
					fileData = (FileData)listWindows[i];
					fileData.WinVersion = "not installed";
					listWindows[i] = fileData;
				}
				if (fileExistsExePath)
				{
					fileData = (FileData)listWindows[i];
					fileData.ExeVersion = getVersion(((FileData)listWindows[i]).ExePath);
					listWindows[i] = fileData;
				}
				else
				{
					fileData = (FileData)listWindows[i];
					fileData.ExeVersion = "not installed";
					listWindows[i] = fileData;
				}

				// Depending on the availability of executables and the windows directory, decide which output is produced
				fileData = (FileData)listWindows[i];
				// Matching versions print once. A mismatch, or a file present in only one
				// location, prints as WinVersion(ExeVersion), for example "3.1.0(3.2.0)" or "not
				// installed(3.2.0)".
				if (fileExistsWinPath && fileExistsExePath != false)
				{
					if (fileData.ExeVersion.Equals(fileData.WinVersion))
					{
						outputText = getVersionString(fileData, 1);
					}
					else
					{
						outputText = getVersionString(fileData, 2);
					}
				}
				else if (!fileExistsWinPath && fileExistsExePath != false)
				{
					outputText = getVersionString(fileData, 2);
				}
				else if (!fileExistsExePath && fileExistsWinPath != false)
				{
					outputText = getVersionString(fileData, 2);
				}
				else if (!fileExistsWinPath && !fileExistsExePath)
				{
					// When the file is missing from both locations, only one "not installed" is
					// printed rather than both.
					outputText = getVersionString(fileData, 1);
				}
				text += outputText;
			}
			// Redirection is reverted only if disabling it succeeded, using the state it returned.
			if (bres)
			{
				CplWow64Interop.RevertWow64FsRedirection(pOldThreadState);
			}
			textBoxDescription.Text = text;
		}
		private string getVersionString(FileData pFileData, int pNumber)
		{
			if (pNumber == 1)
			{
				return string.Format("{0,-30:G}{1,10:G}", pFileData.Caption, pFileData.ExeVersion + "\r\n");
			}
			if (pNumber == 2)
			{
				return string.Format("{0,-30:G}{1,10:G}", pFileData.Caption, pFileData.WinVersion + "(" + pFileData.ExeVersion + ")" + "\r\n");
			}
			return null;
		}

        /// <summary>
        /// The hardware state is read again after the modal dialog closes, so the label and button
        /// reflect any verification it performed.
        /// </summary>
        private void bt_verifyNotPrivalixHardware_Click(object sender, System.EventArgs e)
        {
            VerifyHardware verifyHardware = new VerifyHardware();
            verifyHardware.ShowDialog(this);
            verifyHardware.Dispose();
            UpdateVerifiedHardware();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The OK button's Cancel dialog result, together with its role as AcceptButton, lets both
        /// Enter and a click close the form. The verify button starts hidden until
        /// UpdateVerifiedHardware decides otherwise.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutCPLink3));
            this.okButton = new Button();
            this.textBoxDescription = new TextBox();
            this.labelProduct = new Label();
            this.labelCopyright = new Label();
            this.pictureBox1 = new PictureBox();
            this.labelLicenseKeyLevel = new Label();
            this.labelLicenseOwner = new Label();
            this.labelLicenseCompany = new Label();
            this.labelVerifiedHardware = new Label();
            this.bt_verifyNotPrivalixHardware = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.DialogResult = DialogResult.Cancel;
            this.okButton.Location = new System.Drawing.Point(198, 356);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 24;
            this.okButton.Text = "&OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // textBoxDescription
            // 
            this.textBoxDescription.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxDescription.Location = new System.Drawing.Point(10, 126);
            this.textBoxDescription.Margin = new Padding(6, 3, 3, 3);
            this.textBoxDescription.Multiline = true;
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.ReadOnly = true;
            this.textBoxDescription.ScrollBars = ScrollBars.Both;
            this.textBoxDescription.Size = new System.Drawing.Size(450, 224);
            this.textBoxDescription.TabIndex = 25;
            this.textBoxDescription.TabStop = false;
            this.textBoxDescription.Text = "Description";
            // 
            // labelProduct
            // 
            this.labelProduct.Location = new System.Drawing.Point(9, 9);
            this.labelProduct.Margin = new Padding(6, 0, 3, 0);
            this.labelProduct.Name = "labelProductName";
            this.labelProduct.Size = new System.Drawing.Size(376, 20);
            this.labelProduct.TabIndex = 26;
            this.labelProduct.Text = "CP-Link 3";
            this.labelProduct.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCopyright
            // 
            this.labelCopyright.Location = new System.Drawing.Point(9, 29);
            this.labelCopyright.Margin = new Padding(6, 0, 3, 0);
            this.labelCopyright.Name = "labelCopyright";
            this.labelCopyright.Size = new System.Drawing.Size(376, 20);
            this.labelCopyright.TabIndex = 28;
            this.labelCopyright.Text = "Copyright";
            this.labelCopyright.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(414, 9);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(48, 48);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 30;
            this.pictureBox1.TabStop = false;
            // 
            // labelLicenseKeyLevel
            // 
            this.labelLicenseKeyLevel.Location = new System.Drawing.Point(9, 63);
            this.labelLicenseKeyLevel.Margin = new Padding(6, 0, 3, 0);
            this.labelLicenseKeyLevel.Name = "labelLicenseKeyLevel";
            this.labelLicenseKeyLevel.Size = new System.Drawing.Size(302, 20);
            this.labelLicenseKeyLevel.TabIndex = 31;
            this.labelLicenseKeyLevel.Text = "License Key";
            this.labelLicenseKeyLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelLicenseOwner
            // 
            this.labelLicenseOwner.Location = new System.Drawing.Point(9, 83);
            this.labelLicenseOwner.Margin = new Padding(6, 0, 3, 0);
            this.labelLicenseOwner.Name = "labelLicenseOwner";
            this.labelLicenseOwner.Size = new System.Drawing.Size(355, 20);
            this.labelLicenseOwner.TabIndex = 32;
            this.labelLicenseOwner.Text = "License Owner";
            this.labelLicenseOwner.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelLicenseCompany
            // 
            this.labelLicenseCompany.Location = new System.Drawing.Point(9, 103);
            this.labelLicenseCompany.Margin = new Padding(6, 0, 3, 0);
            this.labelLicenseCompany.Name = "labelLicenseCompany";
            this.labelLicenseCompany.Size = new System.Drawing.Size(450, 20);
            this.labelLicenseCompany.TabIndex = 33;
            this.labelLicenseCompany.Text = "License Company";
            this.labelLicenseCompany.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelVerifiedHardware
            // 
            this.labelVerifiedHardware.Location = new System.Drawing.Point(320, 63);
            this.labelVerifiedHardware.Margin = new Padding(6, 0, 3, 0);
            this.labelVerifiedHardware.Name = "labelVerifiedHardware";
            this.labelVerifiedHardware.Size = new System.Drawing.Size(145, 20);
            this.labelVerifiedHardware.TabIndex = 35;
            this.labelVerifiedHardware.Text = "Verified Hardware";
            this.labelVerifiedHardware.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bt_verifyNotPrivalixHardware
            // 
            this.bt_verifyNotPrivalixHardware.AutoSize = true;
            this.bt_verifyNotPrivalixHardware.Location = new System.Drawing.Point(370, 83);
            this.bt_verifyNotPrivalixHardware.Name = "bt_verifyNotPrivalixHardware";
            this.bt_verifyNotPrivalixHardware.Size = new System.Drawing.Size(92, 23);
            this.bt_verifyNotPrivalixHardware.TabIndex = 36;
            this.bt_verifyNotPrivalixHardware.Text = "Verify Hardware";
            this.bt_verifyNotPrivalixHardware.UseVisualStyleBackColor = true;
            this.bt_verifyNotPrivalixHardware.Visible = false;
            this.bt_verifyNotPrivalixHardware.Click += new System.EventHandler(this.bt_verifyNotPrivalixHardware_Click);
            // 
            // AboutCPLink3
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(471, 391);
            this.Controls.Add(this.bt_verifyNotPrivalixHardware);
            this.Controls.Add(this.labelVerifiedHardware);
            this.Controls.Add(this.labelLicenseCompany);
            this.Controls.Add(this.labelLicenseOwner);
            this.Controls.Add(this.labelLicenseKeyLevel);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.labelCopyright);
            this.Controls.Add(this.labelProduct);
            this.Controls.Add(this.textBoxDescription);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutCPLink3";
            this.Padding = new Padding(9);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About";
            this.Load += new System.EventHandler(this.AboutCPLink3_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
