namespace CPLink3Config
{
    partial class BroadcastSearch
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
            this.lv_Devices = new System.Windows.Forms.ListView();
            this.ch_Name = new System.Windows.Forms.ColumnHeader();
            this.ch_IpAddress = new System.Windows.Forms.ColumnHeader();
            this.ch_Model = new System.Windows.Forms.ColumnHeader();
            this.ch_Comment = new System.Windows.Forms.ColumnHeader();
            this.lb_Status = new System.Windows.Forms.Label();
            this.bt_Add = new System.Windows.Forms.Button();
            this.bt_Close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lv_Devices
            // 
            this.lv_Devices.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lv_Devices.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ch_Name,
            this.ch_IpAddress,
            this.ch_Model,
            this.ch_Comment});
            this.lv_Devices.FullRowSelect = true;
            this.lv_Devices.HideSelection = false;
            this.lv_Devices.Location = new System.Drawing.Point(12, 12);
            this.lv_Devices.Name = "lv_Devices";
            this.lv_Devices.Size = new System.Drawing.Size(560, 250);
            this.lv_Devices.TabIndex = 0;
            this.lv_Devices.UseCompatibleStateImageBehavior = false;
            this.lv_Devices.View = System.Windows.Forms.View.Details;
            // 
            // ch_Name
            // 
            this.ch_Name.Text = "Name";
            this.ch_Name.Width = 150;
            // 
            // ch_IpAddress
            // 
            this.ch_IpAddress.Text = "IP Address";
            this.ch_IpAddress.Width = 100;
            // 
            // ch_Model
            // 
            this.ch_Model.Text = "Model";
            this.ch_Model.Width = 100;
            // 
            // ch_Comment
            // 
            this.ch_Comment.Text = "Comment";
            this.ch_Comment.Width = 200;
            // 
            // lb_Status
            // 
            this.lb_Status.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_Status.Location = new System.Drawing.Point(12, 275);
            this.lb_Status.Name = "lb_Status";
            this.lb_Status.Size = new System.Drawing.Size(398, 13);
            this.lb_Status.TabIndex = 3;
            // 
            // bt_Add
            // 
            this.bt_Add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_Add.Location = new System.Drawing.Point(416, 270);
            this.bt_Add.Name = "bt_Add";
            this.bt_Add.Size = new System.Drawing.Size(75, 23);
            this.bt_Add.TabIndex = 1;
            this.bt_Add.Text = "Add";
            this.bt_Add.UseVisualStyleBackColor = true;
            this.bt_Add.Click += new System.EventHandler(this.bt_Add_Click);
            // 
            // bt_Close
            // 
            this.bt_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_Close.Location = new System.Drawing.Point(497, 270);
            this.bt_Close.Name = "bt_Close";
            this.bt_Close.Size = new System.Drawing.Size(75, 23);
            this.bt_Close.TabIndex = 2;
            this.bt_Close.Text = "Close";
            this.bt_Close.UseVisualStyleBackColor = true;
            this.bt_Close.Click += new System.EventHandler(this.bt_Close_Click);
            // 
            // BroadcastSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bt_Close;
            this.ClientSize = new System.Drawing.Size(584, 305);
            this.Controls.Add(this.bt_Close);
            this.Controls.Add(this.bt_Add);
            this.Controls.Add(this.lb_Status);
            this.Controls.Add(this.lv_Devices);
            this.MinimumSize = new System.Drawing.Size(400, 200);
            this.Name = "BroadcastSearch";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CP-Link 3 Broadcast Search";
            this.Load += new System.EventHandler(this.BroadcastSearch_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.BroadcastSearch_FormClosed);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView lv_Devices;
        private System.Windows.Forms.ColumnHeader ch_Name;
        private System.Windows.Forms.ColumnHeader ch_IpAddress;
        private System.Windows.Forms.ColumnHeader ch_Model;
        private System.Windows.Forms.ColumnHeader ch_Comment;
        private System.Windows.Forms.Label lb_Status;
        private System.Windows.Forms.Button bt_Add;
        private System.Windows.Forms.Button bt_Close;
    }
}
