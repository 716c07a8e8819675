namespace CPLink3Config
{
    partial class EloTouchInstallDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EloTouchInstallDialog));
            this.tb_SetupPath = new System.Windows.Forms.TextBox();
            this.bt_SetupPath = new System.Windows.Forms.Button();
            this.bt_SetupExecute = new System.Windows.Forms.Button();
            this.bt_SetupCancel = new System.Windows.Forms.Button();
            this.lb_SetupPathLabel = new System.Windows.Forms.Label();
            this.openEloTouchSetupFile = new System.Windows.Forms.OpenFileDialog();
            this.cb_EloTouchSilentMode = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // tb_SetupPath
            // 
            this.tb_SetupPath.Location = new System.Drawing.Point(12, 25);
            this.tb_SetupPath.Name = "tb_SetupPath";
            this.tb_SetupPath.Size = new System.Drawing.Size(233, 20);
            this.tb_SetupPath.TabIndex = 0;
            // 
            // bt_SetupPath
            // 
            this.bt_SetupPath.Location = new System.Drawing.Point(251, 23);
            this.bt_SetupPath.Name = "bt_SetupPath";
            this.bt_SetupPath.Size = new System.Drawing.Size(24, 23);
            this.bt_SetupPath.TabIndex = 1;
            this.bt_SetupPath.Text = "...";
            this.bt_SetupPath.UseVisualStyleBackColor = true;
            this.bt_SetupPath.Click += new System.EventHandler(this.bt_SetupPath_Click);
            // 
            // bt_SetupExecute
            // 
            this.bt_SetupExecute.Location = new System.Drawing.Point(64, 74);
            this.bt_SetupExecute.Name = "bt_SetupExecute";
            this.bt_SetupExecute.Size = new System.Drawing.Size(75, 23);
            this.bt_SetupExecute.TabIndex = 3;
            this.bt_SetupExecute.Text = "Execute";
            this.bt_SetupExecute.UseVisualStyleBackColor = true;
            this.bt_SetupExecute.Click += new System.EventHandler(this.bt_SetupExecute_Click);
            // 
            // bt_SetupCancel
            // 
            this.bt_SetupCancel.Location = new System.Drawing.Point(145, 74);
            this.bt_SetupCancel.Name = "bt_SetupCancel";
            this.bt_SetupCancel.Size = new System.Drawing.Size(75, 23);
            this.bt_SetupCancel.TabIndex = 4;
            this.bt_SetupCancel.Text = "Cancel";
            this.bt_SetupCancel.UseVisualStyleBackColor = true;
            this.bt_SetupCancel.Click += new System.EventHandler(this.bt_SetupCancel_Click);
            // 
            // lb_SetupPathLabel
            // 
            this.lb_SetupPathLabel.AutoSize = true;
            this.lb_SetupPathLabel.Location = new System.Drawing.Point(12, 9);
            this.lb_SetupPathLabel.Name = "lb_SetupPathLabel";
            this.lb_SetupPathLabel.Size = new System.Drawing.Size(63, 13);
            this.lb_SetupPathLabel.TabIndex = 5;
            this.lb_SetupPathLabel.Text = "Setup Path:";
            // 
            // openEloTouchSetupFile
            // 
            this.openEloTouchSetupFile.FileName = "EloSetup.exe";
            // 
            // cb_EloTouchSilentMode
            // 
            this.cb_EloTouchSilentMode.AutoSize = true;
            this.cb_EloTouchSilentMode.Location = new System.Drawing.Point(12, 51);
            this.cb_EloTouchSilentMode.Name = "cb_EloTouchSilentMode";
            this.cb_EloTouchSilentMode.Size = new System.Drawing.Size(82, 17);
            this.cb_EloTouchSilentMode.TabIndex = 7;
            this.cb_EloTouchSilentMode.Text = "Silent Mode";
            this.cb_EloTouchSilentMode.UseVisualStyleBackColor = true;
            // 
            // EloTouchInstallDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 105);
            this.Controls.Add(this.cb_EloTouchSilentMode);
            this.Controls.Add(this.lb_SetupPathLabel);
            this.Controls.Add(this.bt_SetupCancel);
            this.Controls.Add(this.bt_SetupExecute);
            this.Controls.Add(this.bt_SetupPath);
            this.Controls.Add(this.tb_SetupPath);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EloTouchInstallDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Elo Touch Installation";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox tb_SetupPath;
        private System.Windows.Forms.Button bt_SetupPath;
        private System.Windows.Forms.Button bt_SetupExecute;
        private System.Windows.Forms.Button bt_SetupCancel;
        private System.Windows.Forms.Label lb_SetupPathLabel;
        private System.Windows.Forms.OpenFileDialog openEloTouchSetupFile;
        private System.Windows.Forms.CheckBox cb_EloTouchSilentMode;
    }
}
