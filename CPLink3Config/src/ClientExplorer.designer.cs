using System.Drawing;
using System.Windows.Forms;

namespace CPLink3Config
{
    partial class ClientExplorer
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClientExplorer));
            this.tv_clients = new System.Windows.Forms.TreeView();
            this.sc_Main = new System.Windows.Forms.SplitContainer();
            this.sc_Output = new System.Windows.Forms.SplitContainer();
            this.ts_Output = new System.Windows.Forms.ToolStrip();
            this.tsl_Filter = new System.Windows.Forms.ToolStripLabel();
            this.tsddb_OutputFilterClients = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsddb_OutputFilterComponent = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsddb_OutputFilterMsg = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsb_Autoscroll = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsb_Copy = new System.Windows.Forms.ToolStripButton();
            this.tsb_clear = new System.Windows.Forms.ToolStripButton();
            this.dgv_OutputPanel = new System.Windows.Forms.DataGridView();
            this.OutputColumnTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OutputColumnClient = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OutputColumnComponent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OutputColumnMsg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OutputColumnError = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FillColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cms_OutputPanel = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStrip_UsbDevice = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addToClientToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.blacklistToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.whitelistToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.useLocalListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_UsbBkDeviceNumber = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.changeUsbBkDeviceNumberToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reservedPortListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sc_Main.Panel1.SuspendLayout();
            this.sc_Main.Panel2.SuspendLayout();
            this.sc_Main.SuspendLayout();
            this.sc_Output.Panel1.SuspendLayout();
            this.sc_Output.Panel2.SuspendLayout();
            this.sc_Output.SuspendLayout();
            this.ts_Output.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_OutputPanel)).BeginInit();
            this.contextMenuStrip_UsbDevice.SuspendLayout();
            this.contextMenuStrip_UsbBkDeviceNumber.SuspendLayout();
            this.SuspendLayout();
            // 
            // tv_clients
            // 
            this.tv_clients.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tv_clients.HideSelection = false;
            this.tv_clients.Indent = 15;
            this.tv_clients.Location = new System.Drawing.Point(0, 0);
            this.tv_clients.Name = "tv_clients";
            this.tv_clients.Size = new System.Drawing.Size(563, 266);
            this.tv_clients.TabIndex = 0;
            this.tv_clients.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tv_clients_AfterSelect);
            this.tv_clients.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tv_clients_NodeMouseClick);
            this.tv_clients.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tv_clients_MouseDown);
            // 
            // sc_Main
            // 
            this.sc_Main.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.sc_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sc_Main.Location = new System.Drawing.Point(0, 0);
            this.sc_Main.Name = "sc_Main";
            this.sc_Main.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // sc_Main.Panel1
            // 
            this.sc_Main.Panel1.Controls.Add(this.tv_clients);
            // 
            // sc_Main.Panel2
            // 
            this.sc_Main.Panel2.Controls.Add(this.sc_Output);
            this.sc_Main.Size = new System.Drawing.Size(567, 449);
            this.sc_Main.SplitterDistance = 270;
            this.sc_Main.SplitterWidth = 3;
            this.sc_Main.TabIndex = 0;
            // 
            // sc_Output
            // 
            this.sc_Output.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sc_Output.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.sc_Output.IsSplitterFixed = true;
            this.sc_Output.Location = new System.Drawing.Point(0, 0);
            this.sc_Output.Name = "sc_Output";
            this.sc_Output.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // sc_Output.Panel1
            // 
            this.sc_Output.Panel1.Controls.Add(this.ts_Output);
            // 
            // sc_Output.Panel2
            // 
            this.sc_Output.Panel2.Controls.Add(this.dgv_OutputPanel);
            this.sc_Output.Size = new System.Drawing.Size(563, 172);
            this.sc_Output.SplitterDistance = 25;
            this.sc_Output.SplitterWidth = 1;
            this.sc_Output.TabIndex = 2;
            // 
            // ts_Output
            // 
            this.ts_Output.BackColor = System.Drawing.SystemColors.Control;
            this.ts_Output.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ts_Output.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.ts_Output.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsl_Filter,
            this.tsddb_OutputFilterClients,
            this.tsddb_OutputFilterComponent,
            this.tsddb_OutputFilterMsg,
            this.toolStripSeparator1,
            this.tsb_Autoscroll,
            this.toolStripSeparator2,
            this.tsb_Copy,
            this.tsb_clear});
            this.ts_Output.Location = new System.Drawing.Point(0, 0);
            this.ts_Output.Name = "ts_Output";
            this.ts_Output.Size = new System.Drawing.Size(563, 25);
            this.ts_Output.TabIndex = 1;
            // 
            // tsl_Filter
            // 
            this.tsl_Filter.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tsl_Filter.Name = "tsl_Filter";
            this.tsl_Filter.Size = new System.Drawing.Size(35, 22);
            this.tsl_Filter.Text = "Filter:";
            // 
            // tsddb_OutputFilterClients
            // 
            this.tsddb_OutputFilterClients.AutoSize = false;
            this.tsddb_OutputFilterClients.BackColor = System.Drawing.Color.White;
            this.tsddb_OutputFilterClients.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsddb_OutputFilterClients.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tsddb_OutputFilterClients.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tsddb_OutputFilterClients.Image = ((System.Drawing.Image)(resources.GetObject("tsddb_OutputFilterClients.Image")));
            this.tsddb_OutputFilterClients.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsddb_OutputFilterClients.Margin = new System.Windows.Forms.Padding(1, 1, 1, 2);
            this.tsddb_OutputFilterClients.Name = "tsddb_OutputFilterClients";
            this.tsddb_OutputFilterClients.Size = new System.Drawing.Size(116, 22);
            this.tsddb_OutputFilterClients.Text = "All Clients";
            this.tsddb_OutputFilterClients.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsddb_OutputFilterClients.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.tsddb_OutputFilterClients.ToolTipText = "Client Filter";
            this.tsddb_OutputFilterClients.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.OutputFilterClients_DropDownItemClicked);
            // 
            // tsddb_OutputFilterComponent
            // 
            this.tsddb_OutputFilterComponent.AutoSize = false;
            this.tsddb_OutputFilterComponent.BackColor = System.Drawing.Color.White;
            this.tsddb_OutputFilterComponent.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsddb_OutputFilterComponent.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tsddb_OutputFilterComponent.Image = ((System.Drawing.Image)(resources.GetObject("tsddb_OutputFilterComponent.Image")));
            this.tsddb_OutputFilterComponent.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsddb_OutputFilterComponent.Margin = new System.Windows.Forms.Padding(1, 1, 1, 2);
            this.tsddb_OutputFilterComponent.Name = "tsddb_OutputFilterComponent";
            this.tsddb_OutputFilterComponent.Size = new System.Drawing.Size(94, 22);
            this.tsddb_OutputFilterComponent.Text = "All Components";
            this.tsddb_OutputFilterComponent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsddb_OutputFilterComponent.ToolTipText = "Component Filter";
            this.tsddb_OutputFilterComponent.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.OutputFilterComponent_DropDownItemClicked);
            // 
            // tsddb_OutputFilterMsg
            // 
            this.tsddb_OutputFilterMsg.AutoSize = false;
            this.tsddb_OutputFilterMsg.BackColor = System.Drawing.Color.White;
            this.tsddb_OutputFilterMsg.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsddb_OutputFilterMsg.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tsddb_OutputFilterMsg.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsddb_OutputFilterMsg.Margin = new System.Windows.Forms.Padding(1, 1, 1, 2);
            this.tsddb_OutputFilterMsg.Name = "tsddb_OutputFilterMsg";
            this.tsddb_OutputFilterMsg.Size = new System.Drawing.Size(120, 22);
            this.tsddb_OutputFilterMsg.Text = "All Messages";
            this.tsddb_OutputFilterMsg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsddb_OutputFilterMsg.ToolTipText = "Message Filter";
            this.tsddb_OutputFilterMsg.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.OutputFilterMsg_DropDownItemClicked);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsb_Autoscroll
            // 
            this.tsb_Autoscroll.AutoSize = false;
            this.tsb_Autoscroll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tsb_Autoscroll.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tsb_Autoscroll.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tsb_Autoscroll.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsb_Autoscroll.ImageTransparentColor = System.Drawing.Color.White;
            this.tsb_Autoscroll.Name = "tsb_Autoscroll";
            this.tsb_Autoscroll.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tsb_Autoscroll.Size = new System.Drawing.Size(74, 22);
            this.tsb_Autoscroll.Text = "Autoscroll";
            this.tsb_Autoscroll.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsb_Autoscroll.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.tsb_Autoscroll.ToolTipText = "Autoscroll On/Off";
            this.tsb_Autoscroll.Click += new System.EventHandler(this.tsb_Autoscroll_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsb_Copy
            // 
            this.tsb_Copy.BackColor = System.Drawing.SystemColors.Control;
            this.tsb_Copy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsb_Copy.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tsb_Copy.Image = ((System.Drawing.Image)(resources.GetObject("tsb_Copy.Image")));
            this.tsb_Copy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_Copy.Name = "tsb_Copy";
            this.tsb_Copy.Size = new System.Drawing.Size(36, 22);
            this.tsb_Copy.Text = "Copy";
            this.tsb_Copy.ToolTipText = "Copy To Clipboard";
            this.tsb_Copy.Click += new System.EventHandler(this.tsb_Copy_Click);
            // 
            // tsb_clear
            // 
            this.tsb_clear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsb_clear.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tsb_clear.Image = ((System.Drawing.Image)(resources.GetObject("tsb_clear.Image")));
            this.tsb_clear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_clear.Name = "tsb_clear";
            this.tsb_clear.Size = new System.Drawing.Size(50, 22);
            this.tsb_clear.Text = "Clear All";
            this.tsb_clear.Click += new System.EventHandler(this.OutputPanelClearAllButton_Click);
            // 
            // dgv_OutputPanel
            // 
            this.dgv_OutputPanel.AllowUserToAddRows = false;
            this.dgv_OutputPanel.AllowUserToDeleteRows = false;
            this.dgv_OutputPanel.AllowUserToResizeRows = false;
            this.dgv_OutputPanel.BackgroundColor = System.Drawing.Color.White;
            this.dgv_OutputPanel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgv_OutputPanel.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgv_OutputPanel.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dgv_OutputPanel.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.OutputColumnTime,
            this.OutputColumnClient,
            this.OutputColumnComponent,
            this.OutputColumnMsg,
            this.OutputColumnError,
            this.FillColumn});
            this.dgv_OutputPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_OutputPanel.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgv_OutputPanel.Location = new System.Drawing.Point(0, 0);
            this.dgv_OutputPanel.Name = "dgv_OutputPanel";
            this.dgv_OutputPanel.ReadOnly = true;
            this.dgv_OutputPanel.RowHeadersVisible = false;
            this.dgv_OutputPanel.RowTemplate.Height = 18;
            this.dgv_OutputPanel.RowTemplate.ReadOnly = true;
            this.dgv_OutputPanel.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_OutputPanel.ShowEditingIcon = false;
            this.dgv_OutputPanel.Size = new System.Drawing.Size(563, 146);
            this.dgv_OutputPanel.TabIndex = 1;
            this.dgv_OutputPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgv_OutputPanel_MouseDown);
            // 
            // OutputColumnTime
            // 
            this.OutputColumnTime.HeaderText = "Timestamp";
            this.OutputColumnTime.Name = "OutputColumnTime";
            this.OutputColumnTime.ReadOnly = true;
            this.OutputColumnTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.OutputColumnTime.Width = 70;
            // 
            // OutputColumnClient
            // 
            this.OutputColumnClient.HeaderText = "Client";
            this.OutputColumnClient.MinimumWidth = 50;
            this.OutputColumnClient.Name = "OutputColumnClient";
            this.OutputColumnClient.ReadOnly = true;
            this.OutputColumnClient.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // OutputColumnComponent
            // 
            this.OutputColumnComponent.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.OutputColumnComponent.FillWeight = 65F;
            this.OutputColumnComponent.HeaderText = "Component";
            this.OutputColumnComponent.Name = "OutputColumnComponent";
            this.OutputColumnComponent.ReadOnly = true;
            this.OutputColumnComponent.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.OutputColumnComponent.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.OutputColumnComponent.Width = 67;
            // 
            // OutputColumnMsg
            // 
            this.OutputColumnMsg.FillWeight = 111.387F; 
            this.OutputColumnMsg.HeaderText = "Message";
            this.OutputColumnMsg.Name = "OutputColumnMsg";
            this.OutputColumnMsg.ReadOnly = true;
            this.OutputColumnMsg.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.OutputColumnMsg.Width = 406;
            // 
            // OutputColumnError
            // 
            this.OutputColumnError.FillWeight = 10.5412F;
            this.OutputColumnError.HeaderText = "IsError";
            this.OutputColumnError.Name = "OutputColumnError";
            this.OutputColumnError.ReadOnly = true;
            this.OutputColumnError.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.OutputColumnError.Visible = false;
            this.OutputColumnError.Width = 38;
            // 
            // FillColumn
            // 
            this.FillColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.FillColumn.HeaderText = "";
            this.FillColumn.Name = "FillColumn";
            this.FillColumn.ReadOnly = true;
            this.FillColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.FillColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cms_OutputPanel
            // 
            this.cms_OutputPanel.BackColor = System.Drawing.SystemColors.Control;
            this.cms_OutputPanel.DropShadowEnabled = false;
            this.cms_OutputPanel.Name = "cms_Output";
            this.cms_OutputPanel.ShowCheckMargin = true;
            this.cms_OutputPanel.ShowImageMargin = false;
            this.cms_OutputPanel.ShowItemToolTips = false;
            this.cms_OutputPanel.Size = new System.Drawing.Size(61, 4);
            // 
            // contextMenuStrip_UsbDevice
            // 
            this.contextMenuStrip_UsbDevice.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToClipboardToolStripMenuItem,
            this.addToClientToolStripMenuItem});
            this.contextMenuStrip_UsbDevice.Name = "contextMenuStrip_UsbDevice";
            this.contextMenuStrip_UsbDevice.ShowImageMargin = false;
            this.contextMenuStrip_UsbDevice.Size = new System.Drawing.Size(145, 70);
            this.contextMenuStrip_UsbDevice.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_UsbDevice_Opening);
            // 
            // copyToClipboardToolStripMenuItem
            // 
            this.copyToClipboardToolStripMenuItem.Name = "copyToClipboardToolStripMenuItem";
            this.copyToClipboardToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.copyToClipboardToolStripMenuItem.Text = "Copy to clipboard";
            this.copyToClipboardToolStripMenuItem.Click += new System.EventHandler(this.copyToClipboardToolStripMenuItem_Click);
            // 
            // addToClientToolStripMenuItem
            // 
            this.addToClientToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.blacklistToolStripMenuItem,
            this.whitelistToolStripMenuItem,
            this.useLocalListToolStripMenuItem,
            this.reservedPortListToolStripMenuItem});
            this.addToClientToolStripMenuItem.Name = "addToClientToolStripMenuItem";
            this.addToClientToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.addToClientToolStripMenuItem.Text = "Add to client\'s ...";
            // 
            // blacklistToolStripMenuItem
            // 
            this.blacklistToolStripMenuItem.Name = "blacklistToolStripMenuItem";
            this.blacklistToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.blacklistToolStripMenuItem.Text = "Device Blacklist";
            this.blacklistToolStripMenuItem.Click += new System.EventHandler(this.blacklistToolStripMenuItem_Click);
            // 
            // whitelistToolStripMenuItem
            // 
            this.whitelistToolStripMenuItem.Name = "whitelistToolStripMenuItem";
            this.whitelistToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.whitelistToolStripMenuItem.Text = "Device Whitelist";
            this.whitelistToolStripMenuItem.Click += new System.EventHandler(this.whitelistToolStripMenuItem_Click);
            // 
            // useLocalListToolStripMenuItem
            // 
            this.useLocalListToolStripMenuItem.Name = "useLocalListToolStripMenuItem";
            this.useLocalListToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.useLocalListToolStripMenuItem.Text = "Device Use Local List";
            this.useLocalListToolStripMenuItem.Click += new System.EventHandler(this.useLocalListToolStripMenuItem_Click);
            // 
            // contextMenuStrip_UsbBkDeviceNumber
            // 
            this.contextMenuStrip_UsbBkDeviceNumber.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.changeUsbBkDeviceNumberToolStripMenuItem});
            this.contextMenuStrip_UsbBkDeviceNumber.Name = "contextMenuStrip_UsbBkDeviceNumber";
            this.contextMenuStrip_UsbBkDeviceNumber.ShowImageMargin = false;
            this.contextMenuStrip_UsbBkDeviceNumber.Size = new System.Drawing.Size(176, 26);
            this.contextMenuStrip_UsbBkDeviceNumber.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_UsbBkDeviceNumber_Opening);
            // 
            // changeUsbBkDeviceNumberToolStripMenuItem
            // 
            this.changeUsbBkDeviceNumberToolStripMenuItem.Name = "changeUsbBkDeviceNumberToolStripMenuItem";
            this.changeUsbBkDeviceNumberToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.changeUsbBkDeviceNumberToolStripMenuItem.Text = "Change Device Number";
            this.changeUsbBkDeviceNumberToolStripMenuItem.Click += new System.EventHandler(this.changeUsbBkDeviceNumberToolStripMenuItem_Click);
            // 
            // reservedPortListToolStripMenuItem
            // 
            this.reservedPortListToolStripMenuItem.Name = "reservedPortListToolStripMenuItem";
            this.reservedPortListToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.reservedPortListToolStripMenuItem.Text = "Reserved Port List";
            this.reservedPortListToolStripMenuItem.Click += new System.EventHandler(this.reservedPortListToolStripMenuItem_Click);
            // 
            // ClientExplorer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(567, 449);
            this.Controls.Add(this.sc_Main);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ClientExplorer";
            this.Text = "Client Explorer";
            this.Shown += new System.EventHandler(this.ClientExplorer_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ClientExplorer_FormClosing);
            this.sc_Main.Panel1.ResumeLayout(false);
            this.sc_Main.Panel2.ResumeLayout(false);
            this.sc_Main.ResumeLayout(false);
            this.sc_Output.Panel1.ResumeLayout(false);
            this.sc_Output.Panel1.PerformLayout();
            this.sc_Output.Panel2.ResumeLayout(false);
            this.sc_Output.ResumeLayout(false);
            this.ts_Output.ResumeLayout(false);
            this.ts_Output.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_OutputPanel)).EndInit();
            this.contextMenuStrip_UsbDevice.ResumeLayout(false);
            this.contextMenuStrip_UsbBkDeviceNumber.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        
        #endregion

        private System.Windows.Forms.TreeView tv_clients;
        private System.Windows.Forms.SplitContainer sc_Main;
        private System.Windows.Forms.ToolStrip ts_Output;
        private System.Windows.Forms.ToolStripButton tsb_clear;
        private System.Windows.Forms.SplitContainer sc_Output;
        private System.Windows.Forms.ToolStripLabel tsl_Filter;
        private System.Windows.Forms.DataGridView dgv_OutputPanel;
        private System.Windows.Forms.ToolStripButton tsb_Autoscroll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ContextMenuStrip cms_OutputPanel;
        private System.Windows.Forms.ToolStripDropDownButton tsddb_OutputFilterComponent;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripDropDownButton tsddb_OutputFilterClients;
        private System.Windows.Forms.ToolStripDropDownButton tsddb_OutputFilterMsg;
        private System.Windows.Forms.DataGridViewTextBoxColumn OutputColumnTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn OutputColumnClient;
        private System.Windows.Forms.DataGridViewTextBoxColumn OutputColumnComponent;
        private System.Windows.Forms.DataGridViewTextBoxColumn OutputColumnMsg;
        private System.Windows.Forms.DataGridViewTextBoxColumn OutputColumnError;
        private System.Windows.Forms.DataGridViewTextBoxColumn FillColumn;
        private System.Windows.Forms.ToolStripButton tsb_Copy;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_UsbDevice;
        private System.Windows.Forms.ToolStripMenuItem addToClientToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem blacklistToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem whitelistToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem useLocalListToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToClipboardToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_UsbBkDeviceNumber;
        private System.Windows.Forms.ToolStripMenuItem changeUsbBkDeviceNumberToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reservedPortListToolStripMenuItem;
    }
}
