/*
 * Sends the entered key, trimmed, to VerifyHardware on a new licence object. If that call returns,
 * a confirmation is shown and the dialog closes with OK. If it throws, the exception's message is
 * appended to the error box and the dialog can be used again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CPLink3Config
{
    /// <summary>
    /// Asks for a licence key and has the licence component verify the hardware with it. A refusal
    /// is shown and the dialog stays open; About re-reads the verified state afterwards.
    /// </summary>
    internal class VerifyHardware : Form
    {
        private Label label_Key;
        private TextBox tb_Key;
        private Button bt_Verify;
        private Button bt_Cancel;

        public VerifyHardware()
        {
            InitializeComponent();
        }

        private void tb_Key_TextChanged(object sender, EventArgs e)
        {
            // Verify stays disabled for blank or whitespace-only input, matching the trimmed key
            // that bt_Verify_Click sends.
            bt_Verify.Enabled = tb_Key.Text.Trim().Length > 0;
        }

        private void bt_Verify_Click(object sender, EventArgs e)
        {
            try
            {
                CPLink3ControlLib.CplLicenseInfo licenseInfo = new CPLink3ControlLib.CplLicenseInfoClass();
                licenseInfo.VerifyHardware(tb_Key.Text.Trim());
                MessageBox.Show("Hardware verified.", "CP-Link 3 License", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Hardware verification failed.\n\n" + ex.Message, "CP-Link 3 License", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void InitializeComponent()
        {
            this.label_Key = new Label();
            this.tb_Key = new TextBox();
            this.bt_Verify = new Button();
            this.bt_Cancel = new Button();
            this.SuspendLayout();
            // 
            // label_Key
            // 
            this.label_Key.Location = new Point(12, 12);
            this.label_Key.Name = "label_Key";
            this.label_Key.Size = new Size(296, 18);
            this.label_Key.TabIndex = 0;
            this.label_Key.Text = "License Key:";
            // 
            // tb_Key
            // 
            this.tb_Key.Location = new Point(12, 33);
            this.tb_Key.Name = "tb_Key";
            this.tb_Key.Size = new Size(296, 20);
            this.tb_Key.TabIndex = 1;
            this.tb_Key.TextChanged += new EventHandler(this.tb_Key_TextChanged);
            // 
            // bt_Verify
            // 
            this.bt_Verify.Enabled = false;
            this.bt_Verify.Location = new Point(152, 64);
            this.bt_Verify.Name = "bt_Verify";
            this.bt_Verify.Size = new Size(75, 23);
            this.bt_Verify.TabIndex = 2;
            this.bt_Verify.Text = "&Verify";
            this.bt_Verify.UseVisualStyleBackColor = true;
            this.bt_Verify.Click += new EventHandler(this.bt_Verify_Click);
            // 
            // bt_Cancel
            // 
            this.bt_Cancel.DialogResult = DialogResult.Cancel;
            this.bt_Cancel.Location = new Point(233, 64);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new Size(75, 23);
            this.bt_Cancel.TabIndex = 3;
            this.bt_Cancel.Text = "&Cancel";
            this.bt_Cancel.UseVisualStyleBackColor = true;
            // 
            // VerifyHardware
            // 
            this.AcceptButton = this.bt_Verify;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.bt_Cancel;
            this.ClientSize = new Size(320, 99);
            this.Controls.Add(this.bt_Cancel);
            this.Controls.Add(this.bt_Verify);
            this.Controls.Add(this.tb_Key);
            this.Controls.Add(this.label_Key);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VerifyHardware";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Verify Hardware";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
