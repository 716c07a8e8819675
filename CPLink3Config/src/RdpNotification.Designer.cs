namespace CPLink3Config
{
    partial class RdpNotification
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public static string szNotificationMessage = "CP-Link 3 Configuration cannot be used in a Remote Desktop Session.";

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
            this.pb_rdpNotification = new System.Windows.Forms.PictureBox();
            this.l_WarningText = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pb_rdpNotification)).BeginInit();
            this.SuspendLayout();
            // 
            // pb_rdpNotification
            // 
            this.pb_rdpNotification.Location = new System.Drawing.Point(12, 12);
            this.pb_rdpNotification.Name = "pb_rdpNotification";
            this.pb_rdpNotification.Size = new System.Drawing.Size(38, 38);
            this.pb_rdpNotification.TabIndex = 0;
            this.pb_rdpNotification.TabStop = false;
            // 
            // l_WarningText
            // 
            this.l_WarningText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_WarningText.Location = new System.Drawing.Point(50, 16);
            this.l_WarningText.Name = "l_WarningText";
            this.l_WarningText.Size = new System.Drawing.Size(205, 32);
            this.l_WarningText.TabIndex = 1;
            // 
            // RdpNotification
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(274, 61);
            this.ControlBox = false;
            this.Controls.Add(this.l_WarningText);
            this.Controls.Add(this.pb_rdpNotification);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RdpNotification";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CP-Link 3 Warning";
            this.Load += new System.EventHandler(this.RdpNotification_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pb_rdpNotification)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pb_rdpNotification;
        private System.Windows.Forms.Label l_WarningText;
    }
}
