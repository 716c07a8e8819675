namespace CPLink3Config
{
    partial class CPLink3Config
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusLabelClientCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel_GlobalButtons = new System.Windows.Forms.Panel();
            this.bt_LoadConfig = new System.Windows.Forms.Button();
            this.bt_SaveConfig = new System.Windows.Forms.Button();
            this.bt_setup = new System.Windows.Forms.Button();
            this.bt_about = new System.Windows.Forms.Button();
            this.bt_ApplyGlobal = new System.Windows.Forms.Button();
            this.bt_UndoGlobal = new System.Windows.Forms.Button();
            this.sc_root = new System.Windows.Forms.SplitContainer();
            this.dg_clients = new System.Windows.Forms.DataGridView();
            this.col_Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_IPAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Comment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_Model = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_USB = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col_Serial = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.col_Graphics = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.panel_ClientButtons = new System.Windows.Forms.Panel();
            this.bt_addClient = new System.Windows.Forms.Button();
            this.bt_remove = new System.Windows.Forms.Button();
            this.bt_broadcastSearch = new System.Windows.Forms.Button();
            this.bt_ClientExplorer = new System.Windows.Forms.Button();
            this.tc_ClientProperties = new System.Windows.Forms.TabControl();
            this.tp_General = new System.Windows.Forms.TabPage();
            this.l_Name = new System.Windows.Forms.Label();
            this.tb_Name = new System.Windows.Forms.TextBox();
            this.l_IPAddress = new System.Windows.Forms.Label();
            this.tb_IPAddress = new System.Windows.Forms.TextBox();
            this.l_Comment = new System.Windows.Forms.Label();
            this.tb_Comment = new System.Windows.Forms.TextBox();
            this.l_Model = new System.Windows.Forms.Label();
            this.tb_Model = new System.Windows.Forms.TextBox();
            this.l_HidFocusMode = new System.Windows.Forms.Label();
            this.cb_HidFocusMode = new System.Windows.Forms.ComboBox();
            this.l_HIDTimeout = new System.Windows.Forms.Label();
            this.nd_HIDTimeout = new System.Windows.Forms.NumericUpDown();
            this.cb_MouseClipping = new System.Windows.Forms.CheckBox();
            this.gb_LockSymbol = new ExtendedGroupbox.CheckableGroupbox();
            this.bt_DefaultLockSymbol = new System.Windows.Forms.Button();
            this.bt_CustomLockSymbol = new System.Windows.Forms.Button();
            this.ll_LockSymbol = new System.Windows.Forms.LinkLabel();
            this.pb_Locksymbol = new System.Windows.Forms.PictureBox();
            this.gb_LockSymbolPosition = new System.Windows.Forms.GroupBox();
            this.cb_CenteredLocksymbol = new System.Windows.Forms.CheckBox();
            this.l_locksymbolPosX = new System.Windows.Forms.Label();
            this.nud_locksymbolPosX = new System.Windows.Forms.NumericUpDown();
            this.l_locksymbolPosY = new System.Windows.Forms.Label();
            this.nud_locksymbolPosY = new System.Windows.Forms.NumericUpDown();
            this.tp_USB = new System.Windows.Forms.TabPage();
            this.l_gb_usb = new ExtendedGroupbox.CheckableGroupbox();
            this.tabControl_UsbDeviceMasks = new System.Windows.Forms.TabControl();
            this.tabPage_Blacklist = new System.Windows.Forms.TabPage();
            this.dgv_DeviceBlacklist = new CPLink3ConfigControls.ExtendedControls.ExtendedDataGridView();
            this.bt_DeviceBlacklistAdd = new System.Windows.Forms.Button();
            this.bt_DeviceBlacklistEdit = new System.Windows.Forms.Button();
            this.bt_DeviceBlacklistRemove = new System.Windows.Forms.Button();
            this.l_DiffBlackListsOnClientMultiselect = new System.Windows.Forms.Label();
            this.tabPage_WhiteList = new System.Windows.Forms.TabPage();
            this.dgv_DeviceWhiteList = new CPLink3ConfigControls.ExtendedControls.ExtendedDataGridView();
            this.bt_DeviceWhiteListAdd = new System.Windows.Forms.Button();
            this.bt_DeviceWhiteListEdit = new System.Windows.Forms.Button();
            this.bt_DeviceWhiteListRemove = new System.Windows.Forms.Button();
            this.l_DiffWhiteListsOnClientMultiselect = new System.Windows.Forms.Label();
            this.tabPage_UseLocalList = new System.Windows.Forms.TabPage();
            this.dgv_DeviceUseLocallist = new CPLink3ConfigControls.ExtendedControls.ExtendedDataGridView();
            this.bt_DeviceUseLocalListAdd = new System.Windows.Forms.Button();
            this.bt_DeviceUseLocalListEdit = new System.Windows.Forms.Button();
            this.bt_DeviceUseLocalListRemove = new System.Windows.Forms.Button();
            this.l_DiffUseLocalListsOnClientMultiselect = new System.Windows.Forms.Label();
            this.cb_UsbUseLocalListClientSideConfiguredIgnore = new System.Windows.Forms.CheckBox();
            this.lb_UseLocalListClientSideConfigured = new System.Windows.Forms.Label();
            this.bt_UseLocalListEntriesClientSideConfigImport = new System.Windows.Forms.Button();
            this.tabPage_ReservedPortList = new System.Windows.Forms.TabPage();
            this.dgv_ReservedPortList = new CPLink3ConfigControls.ExtendedControls.ExtendedDataGridView();
            this.bt_ReservedPortListAdd = new System.Windows.Forms.Button();
            this.bt_ReservedPortListEdit = new System.Windows.Forms.Button();
            this.bt_ReservedPortListRemove = new System.Windows.Forms.Button();
            this.bt_ReservedPortListUp = new System.Windows.Forms.Button();
            this.bt_ReservedPortListDown = new System.Windows.Forms.Button();
            this.l_DiffReservedPortListOnClientMultiselect = new System.Windows.Forms.Label();
            this.tp_Serial = new System.Windows.Forms.TabPage();
            this.l_gb_serial = new ExtendedGroupbox.CheckableGroupbox();
            this.dgv_Serial = new System.Windows.Forms.DataGridView();
            this.col_SerialRemotePort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_SerialLocalPort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_SerialStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cb_SerialPort = new System.Windows.Forms.ComboBox();
            this.bt_SerialAdd = new System.Windows.Forms.Button();
            this.bt_SerialRemove = new System.Windows.Forms.Button();
            this.bt_RefreshSerialPorts = new System.Windows.Forms.Button();
            this.bt_InstallEloTouch = new System.Windows.Forms.Button();
            this.l_SerialPortsOnClientMultiselect = new System.Windows.Forms.Label();
            this.tp_Graphics = new System.Windows.Forms.TabPage();
            this.l_gb_graphics = new ExtendedGroupbox.CheckableGroupbox();
            this.l_display = new System.Windows.Forms.Label();
            this.cb_display = new System.Windows.Forms.ComboBox();
            this.bt_ClientDisplay = new System.Windows.Forms.Button();
            this.panel_DisplayIcons = new System.Windows.Forms.Panel();
            this.l_resolution = new System.Windows.Forms.Label();
            this.txt_resolution = new System.Windows.Forms.TextBox();
            this.l_colorDepth = new System.Windows.Forms.Label();
            this.txt_colorDepth = new System.Windows.Forms.TextBox();
            this.gb_gfxTransport = new System.Windows.Forms.GroupBox();
            this.rb_gfxUdpTransport = new System.Windows.Forms.RadioButton();
            this.rb_gfxTcpTransport = new System.Windows.Forms.RadioButton();
            this.cb_FitToClientScreen = new System.Windows.Forms.CheckBox();
            this.openConfigFile = new System.Windows.Forms.OpenFileDialog();
            this.saveConfigFile = new System.Windows.Forms.SaveFileDialog();
            this.openLocksymbolFile = new System.Windows.Forms.OpenFileDialog();
            this.contextMenuStrip_DeviceMaskListEntry = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStrip_DeviceMaskEntry_Add = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_DeviceMaskEntry_Edit = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_DeviceMaskEntry_Remove = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_DeviceMaskEntry_Paste = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_DeviceMaskList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteFromClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_serialPortList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuItem_serialPortList_Remove = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip.SuspendLayout();
            this.panel_GlobalButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sc_root)).BeginInit();
            this.sc_root.Panel1.SuspendLayout();
            this.sc_root.Panel2.SuspendLayout();
            this.sc_root.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg_clients)).BeginInit();
            this.panel_ClientButtons.SuspendLayout();
            this.tc_ClientProperties.SuspendLayout();
            this.tp_General.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nd_HIDTimeout)).BeginInit();
            this.gb_LockSymbol.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Locksymbol)).BeginInit();
            this.gb_LockSymbolPosition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_locksymbolPosX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_locksymbolPosY)).BeginInit();
            this.tp_USB.SuspendLayout();
            this.l_gb_usb.SuspendLayout();
            this.tabControl_UsbDeviceMasks.SuspendLayout();
            this.tabPage_Blacklist.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_DeviceBlacklist)).BeginInit();
            this.tabPage_WhiteList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_DeviceWhiteList)).BeginInit();
            this.tabPage_UseLocalList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_DeviceUseLocallist)).BeginInit();
            this.tabPage_ReservedPortList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_ReservedPortList)).BeginInit();
            this.tp_Serial.SuspendLayout();
            this.l_gb_serial.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Serial)).BeginInit();
            this.tp_Graphics.SuspendLayout();
            this.l_gb_graphics.SuspendLayout();
            this.gb_gfxTransport.SuspendLayout();
            this.contextMenuStrip_DeviceMaskListEntry.SuspendLayout();
            this.contextMenuStrip_DeviceMaskList.SuspendLayout();
            this.contextMenuStrip_serialPortList.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel,
            this.statusLabelClientCount});
            this.statusStrip.Location = new System.Drawing.Point(0, 678);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(1024, 22);
            this.statusStrip.TabIndex = 2;
            // 
            // statusLabel
            // 
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(900, 17);
            this.statusLabel.Spring = true;
            this.statusLabel.Text = "Ready: ";
            this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // statusLabelClientCount
            // 
            this.statusLabelClientCount.Name = "statusLabelClientCount";
            this.statusLabelClientCount.Size = new System.Drawing.Size(85, 17);
            this.statusLabelClientCount.Text = "Client Count: 0";
            // 
            // panel_GlobalButtons
            // 
            this.panel_GlobalButtons.Controls.Add(this.bt_LoadConfig);
            this.panel_GlobalButtons.Controls.Add(this.bt_SaveConfig);
            this.panel_GlobalButtons.Controls.Add(this.bt_setup);
            this.panel_GlobalButtons.Controls.Add(this.bt_about);
            this.panel_GlobalButtons.Controls.Add(this.bt_ApplyGlobal);
            this.panel_GlobalButtons.Controls.Add(this.bt_UndoGlobal);
            this.panel_GlobalButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_GlobalButtons.Location = new System.Drawing.Point(0, 638);
            this.panel_GlobalButtons.Name = "panel_GlobalButtons";
            this.panel_GlobalButtons.Size = new System.Drawing.Size(1024, 40);
            this.panel_GlobalButtons.TabIndex = 1;
            // 
            // bt_LoadConfig
            // 
            this.bt_LoadConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bt_LoadConfig.Location = new System.Drawing.Point(8, 8);
            this.bt_LoadConfig.Name = "bt_LoadConfig";
            this.bt_LoadConfig.Size = new System.Drawing.Size(90, 25);
            this.bt_LoadConfig.TabIndex = 0;
            this.bt_LoadConfig.Text = "&Load...";
            this.bt_LoadConfig.UseVisualStyleBackColor = true;
            this.bt_LoadConfig.Click += new System.EventHandler(this.bt_LoadConfig_Click);
            // 
            // bt_SaveConfig
            // 
            this.bt_SaveConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bt_SaveConfig.Location = new System.Drawing.Point(104, 8);
            this.bt_SaveConfig.Name = "bt_SaveConfig";
            this.bt_SaveConfig.Size = new System.Drawing.Size(90, 25);
            this.bt_SaveConfig.TabIndex = 1;
            this.bt_SaveConfig.Text = "Sa&ve...";
            this.bt_SaveConfig.UseVisualStyleBackColor = true;
            this.bt_SaveConfig.Click += new System.EventHandler(this.bt_SaveConfig_Click);
            // 
            // bt_setup
            // 
            this.bt_setup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bt_setup.Location = new System.Drawing.Point(200, 8);
            this.bt_setup.Name = "bt_setup";
            this.bt_setup.Size = new System.Drawing.Size(90, 25);
            this.bt_setup.TabIndex = 2;
            this.bt_setup.Text = "Se&tup...";
            this.bt_setup.UseVisualStyleBackColor = true;
            this.bt_setup.Click += new System.EventHandler(this.bt_setup_Click);
            // 
            // bt_about
            // 
            this.bt_about.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bt_about.Location = new System.Drawing.Point(296, 8);
            this.bt_about.Name = "bt_about";
            this.bt_about.Size = new System.Drawing.Size(90, 25);
            this.bt_about.TabIndex = 3;
            this.bt_about.Text = "A&bout...";
            this.bt_about.UseVisualStyleBackColor = true;
            this.bt_about.Click += new System.EventHandler(this.bt_about_Click_1);
            // 
            // bt_ApplyGlobal
            // 
            this.bt_ApplyGlobal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_ApplyGlobal.Location = new System.Drawing.Point(830, 8);
            this.bt_ApplyGlobal.Name = "bt_ApplyGlobal";
            this.bt_ApplyGlobal.Size = new System.Drawing.Size(90, 25);
            this.bt_ApplyGlobal.TabIndex = 4;
            this.bt_ApplyGlobal.Text = "&Apply";
            this.bt_ApplyGlobal.UseVisualStyleBackColor = true;
            this.bt_ApplyGlobal.Click += new System.EventHandler(this.bt_ApplyGlobal_Click);
            // 
            // bt_UndoGlobal
            // 
            this.bt_UndoGlobal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_UndoGlobal.Location = new System.Drawing.Point(926, 8);
            this.bt_UndoGlobal.Name = "bt_UndoGlobal";
            this.bt_UndoGlobal.Size = new System.Drawing.Size(90, 25);
            this.bt_UndoGlobal.TabIndex = 5;
            this.bt_UndoGlobal.Text = "&Undo";
            this.bt_UndoGlobal.UseVisualStyleBackColor = true;
            this.bt_UndoGlobal.Click += new System.EventHandler(this.bt_UndoGlobal_Click);
            // 
            // sc_root
            // 
            this.sc_root.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sc_root.Location = new System.Drawing.Point(0, 0);
            this.sc_root.Name = "sc_root";
            // 
            // sc_root.Panel1
            // 
            this.sc_root.Panel1.Controls.Add(this.dg_clients);
            this.sc_root.Panel1.Controls.Add(this.panel_ClientButtons);
            // 
            // sc_root.Panel2
            // 
            this.sc_root.Panel2.Controls.Add(this.tc_ClientProperties);
            this.sc_root.Size = new System.Drawing.Size(1024, 638);
            this.sc_root.SplitterDistance = 420;
            this.sc_root.TabIndex = 0;
            this.sc_root.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.sc_root_SplitterMoved);
            // 
            // dg_clients
            // 
            this.dg_clients.AllowUserToAddRows = false;
            this.dg_clients.AllowUserToDeleteRows = false;
            this.dg_clients.AllowUserToResizeRows = false;
            this.dg_clients.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dg_clients.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dg_clients.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_Status,
            this.col_Name,
            this.col_IPAddress,
            this.col_Comment,
            this.col_Model,
            this.col_USB,
            this.col_Serial,
            this.col_Graphics});
            this.dg_clients.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dg_clients.Location = new System.Drawing.Point(0, 0);
            this.dg_clients.Name = "dg_clients";
            this.dg_clients.RowHeadersVisible = false;
            this.dg_clients.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dg_clients.Size = new System.Drawing.Size(420, 602);
            this.dg_clients.TabIndex = 0;
            this.dg_clients.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dg_clients_CellMouseDown);
            this.dg_clients.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dg_clients_CellValueChanged);
            this.dg_clients.CurrentCellDirtyStateChanged += new System.EventHandler(this.dg_clients_CurrentCellDirtyStateChanged);
            this.dg_clients.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dg_clients_RowsAdded);
            this.dg_clients.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dg_clients_RowsRemoved);
            this.dg_clients.SelectionChanged += new System.EventHandler(this.dg_clients_SelectionChanged);
            this.dg_clients.Sorted += new System.EventHandler(this.dg_clients_Sorted);
            // 
            // col_Status
            // 
            this.col_Status.HeaderText = "";
            this.col_Status.Name = "col_Status";
            this.col_Status.ReadOnly = true;
            this.col_Status.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col_Status.Width = 20;
            // 
            // col_Name
            // 
            this.col_Name.DataPropertyName = "Name";
            this.col_Name.HeaderText = "Name";
            this.col_Name.Name = "col_Name";
            this.col_Name.ReadOnly = true;
            this.col_Name.Width = 90;
            // 
            // col_IPAddress
            // 
            this.col_IPAddress.DataPropertyName = "IPAddress";
            this.col_IPAddress.HeaderText = "IP Address";
            this.col_IPAddress.Name = "col_IPAddress";
            this.col_IPAddress.ReadOnly = true;
            this.col_IPAddress.Width = 95;
            // 
            // col_Comment
            // 
            this.col_Comment.DataPropertyName = "Comment";
            this.col_Comment.HeaderText = "Comment";
            this.col_Comment.Name = "col_Comment";
            this.col_Comment.ReadOnly = true;
            this.col_Comment.Width = 80;
            // 
            // col_Model
            // 
            this.col_Model.DataPropertyName = "Model";
            this.col_Model.HeaderText = "Model";
            this.col_Model.Name = "col_Model";
            this.col_Model.ReadOnly = true;
            this.col_Model.Width = 60;
            // 
            // col_USB
            // 
            this.col_USB.DataPropertyName = "USB";
            this.col_USB.HeaderText = "USB";
            this.col_USB.Name = "col_USB";
            this.col_USB.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.col_USB.Width = 35;
            // 
            // col_Serial
            // 
            this.col_Serial.DataPropertyName = "Serial";
            this.col_Serial.HeaderText = "Serial";
            this.col_Serial.Name = "col_Serial";
            this.col_Serial.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.col_Serial.Width = 40;
            // 
            // col_Graphics
            // 
            this.col_Graphics.DataPropertyName = "Graphics";
            this.col_Graphics.HeaderText = "Graphics";
            this.col_Graphics.Name = "col_Graphics";
            this.col_Graphics.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.col_Graphics.Width = 55;
            // 
            // panel_ClientButtons
            // 
            this.panel_ClientButtons.Controls.Add(this.bt_addClient);
            this.panel_ClientButtons.Controls.Add(this.bt_remove);
            this.panel_ClientButtons.Controls.Add(this.bt_broadcastSearch);
            this.panel_ClientButtons.Controls.Add(this.bt_ClientExplorer);
            this.panel_ClientButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_ClientButtons.Location = new System.Drawing.Point(0, 602);
            this.panel_ClientButtons.Name = "panel_ClientButtons";
            this.panel_ClientButtons.Size = new System.Drawing.Size(420, 36);
            this.panel_ClientButtons.TabIndex = 1;
            // 
            // bt_addClient
            // 
            this.bt_addClient.Location = new System.Drawing.Point(4, 6);
            this.bt_addClient.Name = "bt_addClient";
            this.bt_addClient.Size = new System.Drawing.Size(90, 25);
            this.bt_addClient.TabIndex = 0;
            this.bt_addClient.Text = "A&dd Client";
            this.bt_addClient.UseVisualStyleBackColor = true;
            this.bt_addClient.Click += new System.EventHandler(this.bt_addClient_Click);
            // 
            // bt_remove
            // 
            this.bt_remove.Location = new System.Drawing.Point(98, 6);
            this.bt_remove.Name = "bt_remove";
            this.bt_remove.Size = new System.Drawing.Size(130, 25);
            this.bt_remove.TabIndex = 1;
            this.bt_remove.Text = "&Remove Client";
            this.bt_remove.UseVisualStyleBackColor = true;
            this.bt_remove.Click += new System.EventHandler(this.bt_remove_Click);
            // 
            // bt_broadcastSearch
            // 
            this.bt_broadcastSearch.Location = new System.Drawing.Point(232, 6);
            this.bt_broadcastSearch.Name = "bt_broadcastSearch";
            this.bt_broadcastSearch.Size = new System.Drawing.Size(90, 25);
            this.bt_broadcastSearch.TabIndex = 2;
            this.bt_broadcastSearch.Text = "&Search...";
            this.bt_broadcastSearch.UseVisualStyleBackColor = true;
            this.bt_broadcastSearch.Click += new System.EventHandler(this.bt_broadcastSearch_Click);
            // 
            // bt_ClientExplorer
            // 
            this.bt_ClientExplorer.Location = new System.Drawing.Point(326, 6);
            this.bt_ClientExplorer.Name = "bt_ClientExplorer";
            this.bt_ClientExplorer.Size = new System.Drawing.Size(90, 25);
            this.bt_ClientExplorer.TabIndex = 3;
            this.bt_ClientExplorer.Text = "E&xplorer...";
            this.bt_ClientExplorer.UseVisualStyleBackColor = true;
            this.bt_ClientExplorer.Click += new System.EventHandler(this.bt_ClientExplorer_Click);
            // 
            // tc_ClientProperties
            // 
            this.tc_ClientProperties.Controls.Add(this.tp_General);
            this.tc_ClientProperties.Controls.Add(this.tp_USB);
            this.tc_ClientProperties.Controls.Add(this.tp_Serial);
            this.tc_ClientProperties.Controls.Add(this.tp_Graphics);
            this.tc_ClientProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc_ClientProperties.Enabled = false;
            this.tc_ClientProperties.Location = new System.Drawing.Point(0, 0);
            this.tc_ClientProperties.Name = "tc_ClientProperties";
            this.tc_ClientProperties.SelectedIndex = 0;
            this.tc_ClientProperties.Size = new System.Drawing.Size(600, 638);
            this.tc_ClientProperties.TabIndex = 0;
            this.tc_ClientProperties.SelectedIndexChanged += new System.EventHandler(this.tc_ClientProperties_SelectedIndexChanged);
            // 
            // tp_General
            // 
            this.tp_General.Controls.Add(this.l_Name);
            this.tp_General.Controls.Add(this.tb_Name);
            this.tp_General.Controls.Add(this.l_IPAddress);
            this.tp_General.Controls.Add(this.tb_IPAddress);
            this.tp_General.Controls.Add(this.l_Comment);
            this.tp_General.Controls.Add(this.tb_Comment);
            this.tp_General.Controls.Add(this.l_Model);
            this.tp_General.Controls.Add(this.tb_Model);
            this.tp_General.Controls.Add(this.l_HidFocusMode);
            this.tp_General.Controls.Add(this.cb_HidFocusMode);
            this.tp_General.Controls.Add(this.l_HIDTimeout);
            this.tp_General.Controls.Add(this.nd_HIDTimeout);
            this.tp_General.Controls.Add(this.cb_MouseClipping);
            this.tp_General.Controls.Add(this.gb_LockSymbol);
            this.tp_General.Location = new System.Drawing.Point(4, 22);
            this.tp_General.Name = "tp_General";
            this.tp_General.Padding = new System.Windows.Forms.Padding(3);
            this.tp_General.Size = new System.Drawing.Size(592, 612);
            this.tp_General.TabIndex = 0;
            this.tp_General.Text = "General";
            this.tp_General.UseVisualStyleBackColor = true;
            // 
            // l_Name
            // 
            this.l_Name.AutoSize = true;
            this.l_Name.Location = new System.Drawing.Point(12, 15);
            this.l_Name.Name = "l_Name";
            this.l_Name.Size = new System.Drawing.Size(38, 13);
            this.l_Name.TabIndex = 0;
            this.l_Name.Text = "Name:";
            // 
            // tb_Name
            // 
            this.tb_Name.Location = new System.Drawing.Point(150, 12);
            this.tb_Name.Name = "tb_Name";
            this.tb_Name.Size = new System.Drawing.Size(260, 20);
            this.tb_Name.TabIndex = 1;
            this.tb_Name.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_Name_KeyDown);
            this.tb_Name.Leave += new System.EventHandler(this.tb_Name_Leave);
            // 
            // l_IPAddress
            // 
            this.l_IPAddress.AutoSize = true;
            this.l_IPAddress.Location = new System.Drawing.Point(12, 41);
            this.l_IPAddress.Name = "l_IPAddress";
            this.l_IPAddress.Size = new System.Drawing.Size(61, 13);
            this.l_IPAddress.TabIndex = 2;
            this.l_IPAddress.Text = "IP Address:";
            // 
            // tb_IPAddress
            // 
            this.tb_IPAddress.Location = new System.Drawing.Point(150, 38);
            this.tb_IPAddress.Name = "tb_IPAddress";
            this.tb_IPAddress.Size = new System.Drawing.Size(130, 20);
            this.tb_IPAddress.TabIndex = 3;
            this.tb_IPAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_IPAddress_KeyDown);
            this.tb_IPAddress.Validating += new System.ComponentModel.CancelEventHandler(this.tb_IPAddress_Validating);
            // 
            // l_Comment
            // 
            this.l_Comment.AutoSize = true;
            this.l_Comment.Location = new System.Drawing.Point(12, 67);
            this.l_Comment.Name = "l_Comment";
            this.l_Comment.Size = new System.Drawing.Size(54, 13);
            this.l_Comment.TabIndex = 4;
            this.l_Comment.Text = "Comment:";
            // 
            // tb_Comment
            // 
            this.tb_Comment.Location = new System.Drawing.Point(150, 64);
            this.tb_Comment.Name = "tb_Comment";
            this.tb_Comment.Size = new System.Drawing.Size(260, 20);
            this.tb_Comment.TabIndex = 5;
            this.tb_Comment.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_Comment_KeyDown);
            this.tb_Comment.Leave += new System.EventHandler(this.tb_Comment_Leave);
            // 
            // l_Model
            // 
            this.l_Model.AutoSize = true;
            this.l_Model.Location = new System.Drawing.Point(12, 93);
            this.l_Model.Name = "l_Model";
            this.l_Model.Size = new System.Drawing.Size(39, 13);
            this.l_Model.TabIndex = 6;
            this.l_Model.Text = "Model:";
            // 
            // tb_Model
            // 
            this.tb_Model.Location = new System.Drawing.Point(150, 90);
            this.tb_Model.Name = "tb_Model";
            this.tb_Model.Size = new System.Drawing.Size(260, 20);
            this.tb_Model.TabIndex = 7;
            this.tb_Model.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_Model_KeyDown);
            this.tb_Model.Leave += new System.EventHandler(this.tb_Model_Leave);
            // 
            // l_HidFocusMode
            // 
            this.l_HidFocusMode.AutoSize = true;
            this.l_HidFocusMode.Location = new System.Drawing.Point(12, 122);
            this.l_HidFocusMode.Name = "l_HidFocusMode";
            this.l_HidFocusMode.Size = new System.Drawing.Size(88, 13);
            this.l_HidFocusMode.TabIndex = 8;
            this.l_HidFocusMode.Text = "HID Focus Mode:";
            // 
            // cb_HidFocusMode
            // 
            this.cb_HidFocusMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_HidFocusMode.FormattingEnabled = true;
            this.cb_HidFocusMode.Location = new System.Drawing.Point(150, 119);
            this.cb_HidFocusMode.Name = "cb_HidFocusMode";
            this.cb_HidFocusMode.Size = new System.Drawing.Size(130, 21);
            this.cb_HidFocusMode.TabIndex = 9;
            this.cb_HidFocusMode.SelectedValueChanged += new System.EventHandler(this.cb_HidFocusMode_SelectedValueChanged);
            this.cb_HidFocusMode.Leave += new System.EventHandler(this.cb_HidFocusMode_Leave);
            // 
            // l_HIDTimeout
            // 
            this.l_HIDTimeout.AutoSize = true;
            this.l_HIDTimeout.Location = new System.Drawing.Point(12, 149);
            this.l_HIDTimeout.Name = "l_HIDTimeout";
            this.l_HIDTimeout.Size = new System.Drawing.Size(126, 13);
            this.l_HIDTimeout.TabIndex = 10;
            this.l_HIDTimeout.Text = "Auto Focus Timeout (ms):";
            // 
            // nd_HIDTimeout
            // 
            this.nd_HIDTimeout.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nd_HIDTimeout.Location = new System.Drawing.Point(150, 146);
            this.nd_HIDTimeout.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.nd_HIDTimeout.Name = "nd_HIDTimeout";
            this.nd_HIDTimeout.Size = new System.Drawing.Size(90, 20);
            this.nd_HIDTimeout.TabIndex = 11;
            this.nd_HIDTimeout.Leave += new System.EventHandler(this.nd_HIDTimeout_Leave);
            // 
            // cb_MouseClipping
            // 
            this.cb_MouseClipping.AutoSize = true;
            this.cb_MouseClipping.Location = new System.Drawing.Point(150, 174);
            this.cb_MouseClipping.Name = "cb_MouseClipping";
            this.cb_MouseClipping.Size = new System.Drawing.Size(96, 17);
            this.cb_MouseClipping.TabIndex = 12;
            this.cb_MouseClipping.Text = "Mouse Clipping";
            this.cb_MouseClipping.UseVisualStyleBackColor = true;
            // 
            // gb_LockSymbol
            // 
            this.gb_LockSymbol.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gb_LockSymbol.CheckableText = "Lock Symbol";
            this.gb_LockSymbol.Controls.Add(this.bt_DefaultLockSymbol);
            this.gb_LockSymbol.Controls.Add(this.bt_CustomLockSymbol);
            this.gb_LockSymbol.Controls.Add(this.ll_LockSymbol);
            this.gb_LockSymbol.Controls.Add(this.pb_Locksymbol);
            this.gb_LockSymbol.Controls.Add(this.gb_LockSymbolPosition);
            this.gb_LockSymbol.Location = new System.Drawing.Point(12, 205);
            this.gb_LockSymbol.Name = "gb_LockSymbol";
            this.gb_LockSymbol.Size = new System.Drawing.Size(568, 175);
            this.gb_LockSymbol.TabIndex = 13;
            this.gb_LockSymbol.TabStop = false;
            // 
            // bt_DefaultLockSymbol
            // 
            this.bt_DefaultLockSymbol.Location = new System.Drawing.Point(12, 28);
            this.bt_DefaultLockSymbol.Name = "bt_DefaultLockSymbol";
            this.bt_DefaultLockSymbol.Size = new System.Drawing.Size(100, 25);
            this.bt_DefaultLockSymbol.TabIndex = 0;
            this.bt_DefaultLockSymbol.Text = "De&fault";
            this.bt_DefaultLockSymbol.UseVisualStyleBackColor = true;
            this.bt_DefaultLockSymbol.Click += new System.EventHandler(this.bt_DefaultLockSymbol_Click);
            // 
            // bt_CustomLockSymbol
            // 
            this.bt_CustomLockSymbol.Location = new System.Drawing.Point(12, 59);
            this.bt_CustomLockSymbol.Name = "bt_CustomLockSymbol";
            this.bt_CustomLockSymbol.Size = new System.Drawing.Size(100, 25);
            this.bt_CustomLockSymbol.TabIndex = 1;
            this.bt_CustomLockSymbol.Text = "C&ustom...";
            this.bt_CustomLockSymbol.UseVisualStyleBackColor = true;
            this.bt_CustomLockSymbol.Click += new System.EventHandler(this.bt_CustomLockSymbol_Click);
            // 
            // ll_LockSymbol
            // 
            this.ll_LockSymbol.AutoSize = true;
            this.ll_LockSymbol.Location = new System.Drawing.Point(12, 95);
            this.ll_LockSymbol.Name = "ll_LockSymbol";
            this.ll_LockSymbol.Size = new System.Drawing.Size(74, 13);
            this.ll_LockSymbol.TabIndex = 2;
            this.ll_LockSymbol.TabStop = true;
            this.ll_LockSymbol.Text = "Show image file";
            this.ll_LockSymbol.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ll_LockSymbol_LinkClicked);
            // 
            // pb_Locksymbol
            // 
            this.pb_Locksymbol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_Locksymbol.Location = new System.Drawing.Point(130, 28);
            this.pb_Locksymbol.Name = "pb_Locksymbol";
            this.pb_Locksymbol.Size = new System.Drawing.Size(130, 130);
            this.pb_Locksymbol.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pb_Locksymbol.TabIndex = 3;
            this.pb_Locksymbol.TabStop = false;
            // 
            // gb_LockSymbolPosition
            // 
            this.gb_LockSymbolPosition.Controls.Add(this.cb_CenteredLocksymbol);
            this.gb_LockSymbolPosition.Controls.Add(this.l_locksymbolPosX);
            this.gb_LockSymbolPosition.Controls.Add(this.nud_locksymbolPosX);
            this.gb_LockSymbolPosition.Controls.Add(this.l_locksymbolPosY);
            this.gb_LockSymbolPosition.Controls.Add(this.nud_locksymbolPosY);
            this.gb_LockSymbolPosition.Location = new System.Drawing.Point(280, 22);
            this.gb_LockSymbolPosition.Name = "gb_LockSymbolPosition";
            this.gb_LockSymbolPosition.Size = new System.Drawing.Size(200, 115);
            this.gb_LockSymbolPosition.TabIndex = 4;
            this.gb_LockSymbolPosition.TabStop = false;
            this.gb_LockSymbolPosition.Text = "Position";
            // 
            // cb_CenteredLocksymbol
            // 
            this.cb_CenteredLocksymbol.AutoSize = true;
            this.cb_CenteredLocksymbol.Location = new System.Drawing.Point(12, 22);
            this.cb_CenteredLocksymbol.Name = "cb_CenteredLocksymbol";
            this.cb_CenteredLocksymbol.Size = new System.Drawing.Size(69, 17);
            this.cb_CenteredLocksymbol.TabIndex = 0;
            this.cb_CenteredLocksymbol.Text = "Centered";
            this.cb_CenteredLocksymbol.UseVisualStyleBackColor = true;
            // 
            // l_locksymbolPosX
            // 
            this.l_locksymbolPosX.AutoSize = true;
            this.l_locksymbolPosX.Location = new System.Drawing.Point(12, 53);
            this.l_locksymbolPosX.Name = "l_locksymbolPosX";
            this.l_locksymbolPosX.Size = new System.Drawing.Size(17, 13);
            this.l_locksymbolPosX.TabIndex = 1;
            this.l_locksymbolPosX.Text = "X:";
            // 
            // nud_locksymbolPosX
            // 
            this.nud_locksymbolPosX.Location = new System.Drawing.Point(40, 50);
            this.nud_locksymbolPosX.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nud_locksymbolPosX.Name = "nud_locksymbolPosX";
            this.nud_locksymbolPosX.Size = new System.Drawing.Size(80, 20);
            this.nud_locksymbolPosX.TabIndex = 2;
            this.nud_locksymbolPosX.Leave += new System.EventHandler(this.nud_locksymbolPosX_Leave);
            // 
            // l_locksymbolPosY
            // 
            this.l_locksymbolPosY.AutoSize = true;
            this.l_locksymbolPosY.Location = new System.Drawing.Point(12, 81);
            this.l_locksymbolPosY.Name = "l_locksymbolPosY";
            this.l_locksymbolPosY.Size = new System.Drawing.Size(17, 13);
            this.l_locksymbolPosY.TabIndex = 3;
            this.l_locksymbolPosY.Text = "Y:";
            // 
            // nud_locksymbolPosY
            // 
            this.nud_locksymbolPosY.Location = new System.Drawing.Point(40, 78);
            this.nud_locksymbolPosY.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nud_locksymbolPosY.Name = "nud_locksymbolPosY";
            this.nud_locksymbolPosY.Size = new System.Drawing.Size(80, 20);
            this.nud_locksymbolPosY.TabIndex = 4;
            this.nud_locksymbolPosY.Leave += new System.EventHandler(this.nud_locksymbolPosY_Leave);
            // 
            // tp_USB
            // 
            this.tp_USB.Controls.Add(this.l_gb_usb);
            this.tp_USB.Location = new System.Drawing.Point(4, 22);
            this.tp_USB.Name = "tp_USB";
            this.tp_USB.Padding = new System.Windows.Forms.Padding(3);
            this.tp_USB.Size = new System.Drawing.Size(592, 612);
            this.tp_USB.TabIndex = 1;
            this.tp_USB.Text = "USB";
            this.tp_USB.UseVisualStyleBackColor = true;
            // 
            // l_gb_usb
            // 
            this.l_gb_usb.CheckableText = "Remote USB Server";
            this.l_gb_usb.Controls.Add(this.tabControl_UsbDeviceMasks);
            this.l_gb_usb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.l_gb_usb.Location = new System.Drawing.Point(3, 3);
            this.l_gb_usb.Name = "l_gb_usb";
            this.l_gb_usb.Padding = new System.Windows.Forms.Padding(6);
            this.l_gb_usb.Size = new System.Drawing.Size(586, 606);
            this.l_gb_usb.TabIndex = 0;
            this.l_gb_usb.TabStop = false;
            // 
            // tabControl_UsbDeviceMasks
            // 
            this.tabControl_UsbDeviceMasks.Controls.Add(this.tabPage_Blacklist);
            this.tabControl_UsbDeviceMasks.Controls.Add(this.tabPage_WhiteList);
            this.tabControl_UsbDeviceMasks.Controls.Add(this.tabPage_UseLocalList);
            this.tabControl_UsbDeviceMasks.Controls.Add(this.tabPage_ReservedPortList);
            this.tabControl_UsbDeviceMasks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_UsbDeviceMasks.Location = new System.Drawing.Point(6, 19);
            this.tabControl_UsbDeviceMasks.Name = "tabControl_UsbDeviceMasks";
            this.tabControl_UsbDeviceMasks.SelectedIndex = 0;
            this.tabControl_UsbDeviceMasks.Size = new System.Drawing.Size(574, 581);
            this.tabControl_UsbDeviceMasks.TabIndex = 0;
            // 
            // tabPage_Blacklist
            // 
            this.tabPage_Blacklist.Controls.Add(this.dgv_DeviceBlacklist);
            this.tabPage_Blacklist.Controls.Add(this.bt_DeviceBlacklistAdd);
            this.tabPage_Blacklist.Controls.Add(this.bt_DeviceBlacklistEdit);
            this.tabPage_Blacklist.Controls.Add(this.bt_DeviceBlacklistRemove);
            this.tabPage_Blacklist.Controls.Add(this.l_DiffBlackListsOnClientMultiselect);
            this.tabPage_Blacklist.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Blacklist.Name = "tabPage_Blacklist";
            this.tabPage_Blacklist.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Blacklist.Size = new System.Drawing.Size(566, 555);
            this.tabPage_Blacklist.TabIndex = 0;
            this.tabPage_Blacklist.Text = "Black List";
            this.tabPage_Blacklist.UseVisualStyleBackColor = true;
            // 
            // dgv_DeviceBlacklist
            // 
            this.InitializeDeviceMaskGrid(this.dgv_DeviceBlacklist, "dgv_DeviceBlacklist");
            this.dgv_DeviceBlacklist.Size = new System.Drawing.Size(456, 515);
            this.dgv_DeviceBlacklist.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv_DeviceBlacklist_CellMouseDoubleClick);
            // 
            // bt_DeviceBlacklistAdd
            // 
            this.bt_DeviceBlacklistAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_DeviceBlacklistAdd.Location = new System.Drawing.Point(470, 6);
            this.bt_DeviceBlacklistAdd.Name = "bt_DeviceBlacklistAdd";
            this.bt_DeviceBlacklistAdd.Size = new System.Drawing.Size(90, 25);
            this.bt_DeviceBlacklistAdd.TabIndex = 1;
            this.bt_DeviceBlacklistAdd.Text = "&Add...";
            this.bt_DeviceBlacklistAdd.UseVisualStyleBackColor = true;
            this.bt_DeviceBlacklistAdd.Click += new System.EventHandler(this.bt_DeviceBlacklistAdd_Click);
            // 
            // bt_DeviceBlacklistEdit
            // 
            this.bt_DeviceBlacklistEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_DeviceBlacklistEdit.Location = new System.Drawing.Point(470, 37);
            this.bt_DeviceBlacklistEdit.Name = "bt_DeviceBlacklistEdit";
            this.bt_DeviceBlacklistEdit.Size = new System.Drawing.Size(90, 25);
            this.bt_DeviceBlacklistEdit.TabIndex = 2;
            this.bt_DeviceBlacklistEdit.Text = "&Edit...";
            this.bt_DeviceBlacklistEdit.UseVisualStyleBackColor = true;
            this.bt_DeviceBlacklistEdit.Click += new System.EventHandler(this.bt_DeviceBlacklistEdit_Click);
            // 
            // bt_DeviceBlacklistRemove
            // 
            this.bt_DeviceBlacklistRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_DeviceBlacklistRemove.Location = new System.Drawing.Point(470, 68);
            this.bt_DeviceBlacklistRemove.Name = "bt_DeviceBlacklistRemove";
            this.bt_DeviceBlacklistRemove.Size = new System.Drawing.Size(90, 25);
            this.bt_DeviceBlacklistRemove.TabIndex = 3;
            this.bt_DeviceBlacklistRemove.Text = "&Remove";
            this.bt_DeviceBlacklistRemove.UseVisualStyleBackColor = true;
            this.bt_DeviceBlacklistRemove.Click += new System.EventHandler(this.bt_DeviceBlacklistRemove_Click);
            // 
            // l_DiffBlackListsOnClientMultiselect
            // 
            this.l_DiffBlackListsOnClientMultiselect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.l_DiffBlackListsOnClientMultiselect.AutoSize = true;
            this.l_DiffBlackListsOnClientMultiselect.ForeColor = System.Drawing.Color.Red;
            this.l_DiffBlackListsOnClientMultiselect.Location = new System.Drawing.Point(6, 530);
            this.l_DiffBlackListsOnClientMultiselect.Name = "l_DiffBlackListsOnClientMultiselect";
            this.l_DiffBlackListsOnClientMultiselect.Size = new System.Drawing.Size(250, 13);
            this.l_DiffBlackListsOnClientMultiselect.TabIndex = 4;
            this.l_DiffBlackListsOnClientMultiselect.Text = "The selected clients have different Black Lists.";
            this.l_DiffBlackListsOnClientMultiselect.Visible = false;
            // 
            // tabPage_WhiteList
            // 
            this.tabPage_WhiteList.Controls.Add(this.dgv_DeviceWhiteList);
            this.tabPage_WhiteList.Controls.Add(this.bt_DeviceWhiteListAdd);
            this.tabPage_WhiteList.Controls.Add(this.bt_DeviceWhiteListEdit);
            this.tabPage_WhiteList.Controls.Add(this.bt_DeviceWhiteListRemove);
            this.tabPage_WhiteList.Controls.Add(this.l_DiffWhiteListsOnClientMultiselect);
            this.tabPage_WhiteList.Location = new System.Drawing.Point(4, 22);
            this.tabPage_WhiteList.Name = "tabPage_WhiteList";
            this.tabPage_WhiteList.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_WhiteList.Size = new System.Drawing.Size(566, 555);
            this.tabPage_WhiteList.TabIndex = 1;
            this.tabPage_WhiteList.Text = "White List";
            this.tabPage_WhiteList.UseVisualStyleBackColor = true;
            // 
            // dgv_DeviceWhiteList
            // 
            this.InitializeDeviceMaskGrid(this.dgv_DeviceWhiteList, "dgv_DeviceWhiteList");
            this.dgv_DeviceWhiteList.Size = new System.Drawing.Size(456, 515);
            this.dgv_DeviceWhiteList.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv_DeviceWhiteList_CellMouseDoubleClick);
            // 
            // bt_DeviceWhiteListAdd
            // 
            this.bt_DeviceWhiteListAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_DeviceWhiteListAdd.Location = new System.Drawing.Point(470, 6);
            this.bt_DeviceWhiteListAdd.Name = "bt_DeviceWhiteListAdd";
            this.bt_DeviceWhiteListAdd.Size = new System.Drawing.Size(90, 25);
            this.bt_DeviceWhiteListAdd.TabIndex = 1;
            this.bt_DeviceWhiteListAdd.Text = "&Add...";
            this.bt_DeviceWhiteListAdd.UseVisualStyleBackColor = true;
            this.bt_DeviceWhiteListAdd.Click += new System.EventHandler(this.bt_DeviceWhiteListAdd_Click);
            // 
            // bt_DeviceWhiteListEdit
            // 
            this.bt_DeviceWhiteListEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_DeviceWhiteListEdit.Location = new System.Drawing.Point(470, 37);
            this.bt_DeviceWhiteListEdit.Name = "bt_DeviceWhiteListEdit";
            this.bt_DeviceWhiteListEdit.Size = new System.Drawing.Size(90, 25);
            this.bt_DeviceWhiteListEdit.TabIndex = 2;
            this.bt_DeviceWhiteListEdit.Text = "&Edit...";
            this.bt_DeviceWhiteListEdit.UseVisualStyleBackColor = true;
            this.bt_DeviceWhiteListEdit.Click += new System.EventHandler(this.bt_DeviceWhiteListEdit_Click);
            // 
            // bt_DeviceWhiteListRemove
            // 
            this.bt_DeviceWhiteListRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_DeviceWhiteListRemove.Location = new System.Drawing.Point(470, 68);
            this.bt_DeviceWhiteListRemove.Name = "bt_DeviceWhiteListRemove";
            this.bt_DeviceWhiteListRemove.Size = new System.Drawing.Size(90, 25);
            this.bt_DeviceWhiteListRemove.TabIndex = 3;
            this.bt_DeviceWhiteListRemove.Text = "&Remove";
            this.bt_DeviceWhiteListRemove.UseVisualStyleBackColor = true;
            this.bt_DeviceWhiteListRemove.Click += new System.EventHandler(this.bt_DeviceWhiteListRemove_Click);
            // 
            // l_DiffWhiteListsOnClientMultiselect
            // 
            this.l_DiffWhiteListsOnClientMultiselect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.l_DiffWhiteListsOnClientMultiselect.AutoSize = true;
            this.l_DiffWhiteListsOnClientMultiselect.ForeColor = System.Drawing.Color.Red;
            this.l_DiffWhiteListsOnClientMultiselect.Location = new System.Drawing.Point(6, 530);
            this.l_DiffWhiteListsOnClientMultiselect.Name = "l_DiffWhiteListsOnClientMultiselect";
            this.l_DiffWhiteListsOnClientMultiselect.Size = new System.Drawing.Size(250, 13);
            this.l_DiffWhiteListsOnClientMultiselect.TabIndex = 4;
            this.l_DiffWhiteListsOnClientMultiselect.Text = "The selected clients have different White Lists.";
            this.l_DiffWhiteListsOnClientMultiselect.Visible = false;
            // 
            // tabPage_UseLocalList
            // 
            this.tabPage_UseLocalList.Controls.Add(this.dgv_DeviceUseLocallist);
            this.tabPage_UseLocalList.Controls.Add(this.bt_DeviceUseLocalListAdd);
            this.tabPage_UseLocalList.Controls.Add(this.bt_DeviceUseLocalListEdit);
            this.tabPage_UseLocalList.Controls.Add(this.bt_DeviceUseLocalListRemove);
            this.tabPage_UseLocalList.Controls.Add(this.l_DiffUseLocalListsOnClientMultiselect);
            this.tabPage_UseLocalList.Controls.Add(this.cb_UsbUseLocalListClientSideConfiguredIgnore);
            this.tabPage_UseLocalList.Controls.Add(this.lb_UseLocalListClientSideConfigured);
            this.tabPage_UseLocalList.Controls.Add(this.bt_UseLocalListEntriesClientSideConfigImport);
            this.tabPage_UseLocalList.Location = new System.Drawing.Point(4, 22);
            this.tabPage_UseLocalList.Name = "tabPage_UseLocalList";
            this.tabPage_UseLocalList.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_UseLocalList.Size = new System.Drawing.Size(566, 555);
            this.tabPage_UseLocalList.TabIndex = 2;
            this.tabPage_UseLocalList.Text = "Use Local List";
            this.tabPage_UseLocalList.UseVisualStyleBackColor = true;
            // 
            // dgv_DeviceUseLocallist
            // 
            this.InitializeDeviceMaskGrid(this.dgv_DeviceUseLocallist, "dgv_DeviceUseLocallist");
            this.dgv_DeviceUseLocallist.Size = new System.Drawing.Size(456, 435);
            this.dgv_DeviceUseLocallist.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv_DeviceUseLocallist_CellMouseDoubleClick);
            // 
            // bt_DeviceUseLocalListAdd
            // 
            this.bt_DeviceUseLocalListAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_DeviceUseLocalListAdd.Location = new System.Drawing.Point(470, 6);
            this.bt_DeviceUseLocalListAdd.Name = "bt_DeviceUseLocalListAdd";
            this.bt_DeviceUseLocalListAdd.Size = new System.Drawing.Size(90, 25);
            this.bt_DeviceUseLocalListAdd.TabIndex = 1;
            this.bt_DeviceUseLocalListAdd.Text = "&Add...";
            this.bt_DeviceUseLocalListAdd.UseVisualStyleBackColor = true;
            this.bt_DeviceUseLocalListAdd.Click += new System.EventHandler(this.bt_DeviceUseLocalListAdd_Click);
            // 
            // bt_DeviceUseLocalListEdit
            // 
            this.bt_DeviceUseLocalListEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_DeviceUseLocalListEdit.Location = new System.Drawing.Point(470, 37);
            this.bt_DeviceUseLocalListEdit.Name = "bt_DeviceUseLocalListEdit";
            this.bt_DeviceUseLocalListEdit.Size = new System.Drawing.Size(90, 25);
            this.bt_DeviceUseLocalListEdit.TabIndex = 2;
            this.bt_DeviceUseLocalListEdit.Text = "&Edit...";
            this.bt_DeviceUseLocalListEdit.UseVisualStyleBackColor = true;
            this.bt_DeviceUseLocalListEdit.Click += new System.EventHandler(this.bt_DeviceUseLocalListEdit_Click);
            // 
            // bt_DeviceUseLocalListRemove
            // 
            this.bt_DeviceUseLocalListRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_DeviceUseLocalListRemove.Location = new System.Drawing.Point(470, 68);
            this.bt_DeviceUseLocalListRemove.Name = "bt_DeviceUseLocalListRemove";
            this.bt_DeviceUseLocalListRemove.Size = new System.Drawing.Size(90, 25);
            this.bt_DeviceUseLocalListRemove.TabIndex = 3;
            this.bt_DeviceUseLocalListRemove.Text = "&Remove";
            this.bt_DeviceUseLocalListRemove.UseVisualStyleBackColor = true;
            this.bt_DeviceUseLocalListRemove.Click += new System.EventHandler(this.bt_DeviceUseLocalListRemove_Click);
            // 
            // l_DiffUseLocalListsOnClientMultiselect
            // 
            this.l_DiffUseLocalListsOnClientMultiselect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.l_DiffUseLocalListsOnClientMultiselect.AutoSize = true;
            this.l_DiffUseLocalListsOnClientMultiselect.ForeColor = System.Drawing.Color.Red;
            this.l_DiffUseLocalListsOnClientMultiselect.Location = new System.Drawing.Point(6, 448);
            this.l_DiffUseLocalListsOnClientMultiselect.Name = "l_DiffUseLocalListsOnClientMultiselect";
            this.l_DiffUseLocalListsOnClientMultiselect.Size = new System.Drawing.Size(270, 13);
            this.l_DiffUseLocalListsOnClientMultiselect.TabIndex = 4;
            this.l_DiffUseLocalListsOnClientMultiselect.Text = "The selected clients have different Use Local Lists.";
            this.l_DiffUseLocalListsOnClientMultiselect.Visible = false;
            // 
            // cb_UsbUseLocalListClientSideConfiguredIgnore
            // 
            this.cb_UsbUseLocalListClientSideConfiguredIgnore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cb_UsbUseLocalListClientSideConfiguredIgnore.AutoSize = true;
            this.cb_UsbUseLocalListClientSideConfiguredIgnore.Location = new System.Drawing.Point(6, 470);
            this.cb_UsbUseLocalListClientSideConfiguredIgnore.Name = "cb_UsbUseLocalListClientSideConfiguredIgnore";
            this.cb_UsbUseLocalListClientSideConfiguredIgnore.Size = new System.Drawing.Size(330, 17);
            this.cb_UsbUseLocalListClientSideConfiguredIgnore.TabIndex = 5;
            this.cb_UsbUseLocalListClientSideConfiguredIgnore.Text = "Ignore Use Local List entries configured on client side";
            this.cb_UsbUseLocalListClientSideConfiguredIgnore.UseVisualStyleBackColor = true;
            // 
            // lb_UseLocalListClientSideConfigured
            // 
            this.lb_UseLocalListClientSideConfigured.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_UseLocalListClientSideConfigured.Location = new System.Drawing.Point(6, 495);
            this.lb_UseLocalListClientSideConfigured.Name = "lb_UseLocalListClientSideConfigured";
            this.lb_UseLocalListClientSideConfigured.Size = new System.Drawing.Size(456, 50);
            this.lb_UseLocalListClientSideConfigured.TabIndex = 6;
            // 
            // bt_UseLocalListEntriesClientSideConfigImport
            // 
            this.bt_UseLocalListEntriesClientSideConfigImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_UseLocalListEntriesClientSideConfigImport.Enabled = false;
            this.bt_UseLocalListEntriesClientSideConfigImport.Location = new System.Drawing.Point(470, 495);
            this.bt_UseLocalListEntriesClientSideConfigImport.Name = "bt_UseLocalListEntriesClientSideConfigImport";
            this.bt_UseLocalListEntriesClientSideConfigImport.Size = new System.Drawing.Size(90, 25);
            this.bt_UseLocalListEntriesClientSideConfigImport.TabIndex = 7;
            this.bt_UseLocalListEntriesClientSideConfigImport.Text = "&Import...";
            this.bt_UseLocalListEntriesClientSideConfigImport.UseVisualStyleBackColor = true;
            this.bt_UseLocalListEntriesClientSideConfigImport.Click += new System.EventHandler(this.bt_UseLocalListEntriesClientSideConfigImport_Click);
            // 
            // tabPage_ReservedPortList
            // 
            this.tabPage_ReservedPortList.Controls.Add(this.dgv_ReservedPortList);
            this.tabPage_ReservedPortList.Controls.Add(this.bt_ReservedPortListAdd);
            this.tabPage_ReservedPortList.Controls.Add(this.bt_ReservedPortListEdit);
            this.tabPage_ReservedPortList.Controls.Add(this.bt_ReservedPortListRemove);
            this.tabPage_ReservedPortList.Controls.Add(this.bt_ReservedPortListUp);
            this.tabPage_ReservedPortList.Controls.Add(this.bt_ReservedPortListDown);
            this.tabPage_ReservedPortList.Controls.Add(this.l_DiffReservedPortListOnClientMultiselect);
            this.tabPage_ReservedPortList.Location = new System.Drawing.Point(4, 22);
            this.tabPage_ReservedPortList.Name = "tabPage_ReservedPortList";
            this.tabPage_ReservedPortList.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_ReservedPortList.Size = new System.Drawing.Size(566, 555);
            this.tabPage_ReservedPortList.TabIndex = 3;
            this.tabPage_ReservedPortList.Text = "Reserved Port List";
            this.tabPage_ReservedPortList.UseVisualStyleBackColor = true;
            // 
            // dgv_ReservedPortList
            // 
            this.InitializeDeviceMaskGrid(this.dgv_ReservedPortList, "dgv_ReservedPortList");
            this.dgv_ReservedPortList.Size = new System.Drawing.Size(456, 515);
            // 
            // bt_ReservedPortListAdd
            // 
            this.bt_ReservedPortListAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_ReservedPortListAdd.Location = new System.Drawing.Point(470, 6);
            this.bt_ReservedPortListAdd.Name = "bt_ReservedPortListAdd";
            this.bt_ReservedPortListAdd.Size = new System.Drawing.Size(90, 25);
            this.bt_ReservedPortListAdd.TabIndex = 1;
            this.bt_ReservedPortListAdd.Text = "&Add...";
            this.bt_ReservedPortListAdd.UseVisualStyleBackColor = true;
            this.bt_ReservedPortListAdd.Click += new System.EventHandler(this.bt_ReservedPortListAdd_Click);
            // 
            // bt_ReservedPortListEdit
            // 
            this.bt_ReservedPortListEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_ReservedPortListEdit.Location = new System.Drawing.Point(470, 37);
            this.bt_ReservedPortListEdit.Name = "bt_ReservedPortListEdit";
            this.bt_ReservedPortListEdit.Size = new System.Drawing.Size(90, 25);
            this.bt_ReservedPortListEdit.TabIndex = 2;
            this.bt_ReservedPortListEdit.Text = "&Edit...";
            this.bt_ReservedPortListEdit.UseVisualStyleBackColor = true;
            this.bt_ReservedPortListEdit.Click += new System.EventHandler(this.bt_ReservedPortListEdit_Click);
            // 
            // bt_ReservedPortListRemove
            // 
            this.bt_ReservedPortListRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_ReservedPortListRemove.Location = new System.Drawing.Point(470, 68);
            this.bt_ReservedPortListRemove.Name = "bt_ReservedPortListRemove";
            this.bt_ReservedPortListRemove.Size = new System.Drawing.Size(90, 25);
            this.bt_ReservedPortListRemove.TabIndex = 3;
            this.bt_ReservedPortListRemove.Text = "&Remove";
            this.bt_ReservedPortListRemove.UseVisualStyleBackColor = true;
            this.bt_ReservedPortListRemove.Click += new System.EventHandler(this.bt_ReservedPortListRemove_Click);
            // 
            // bt_ReservedPortListUp
            // 
            this.bt_ReservedPortListUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_ReservedPortListUp.Location = new System.Drawing.Point(470, 110);
            this.bt_ReservedPortListUp.Name = "bt_ReservedPortListUp";
            this.bt_ReservedPortListUp.Size = new System.Drawing.Size(90, 25);
            this.bt_ReservedPortListUp.TabIndex = 4;
            this.bt_ReservedPortListUp.Text = "&Up";
            this.bt_ReservedPortListUp.UseVisualStyleBackColor = true;
            this.bt_ReservedPortListUp.Click += new System.EventHandler(this.bt_ReservedPortListUp_Click);
            // 
            // bt_ReservedPortListDown
            // 
            this.bt_ReservedPortListDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_ReservedPortListDown.Location = new System.Drawing.Point(470, 141);
            this.bt_ReservedPortListDown.Name = "bt_ReservedPortListDown";
            this.bt_ReservedPortListDown.Size = new System.Drawing.Size(90, 25);
            this.bt_ReservedPortListDown.TabIndex = 5;
            this.bt_ReservedPortListDown.Text = "Do&wn";
            this.bt_ReservedPortListDown.UseVisualStyleBackColor = true;
            this.bt_ReservedPortListDown.Click += new System.EventHandler(this.bt_ReservedPortListDown_Click);
            // 
            // l_DiffReservedPortListOnClientMultiselect
            // 
            this.l_DiffReservedPortListOnClientMultiselect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.l_DiffReservedPortListOnClientMultiselect.AutoSize = true;
            this.l_DiffReservedPortListOnClientMultiselect.ForeColor = System.Drawing.Color.Red;
            this.l_DiffReservedPortListOnClientMultiselect.Location = new System.Drawing.Point(6, 530);
            this.l_DiffReservedPortListOnClientMultiselect.Name = "l_DiffReservedPortListOnClientMultiselect";
            this.l_DiffReservedPortListOnClientMultiselect.Size = new System.Drawing.Size(290, 13);
            this.l_DiffReservedPortListOnClientMultiselect.TabIndex = 6;
            this.l_DiffReservedPortListOnClientMultiselect.Text = "The selected clients have different Reserved Port Lists.";
            this.l_DiffReservedPortListOnClientMultiselect.Visible = false;
            // 
            // tp_Serial
            // 
            this.tp_Serial.Controls.Add(this.l_gb_serial);
            this.tp_Serial.Location = new System.Drawing.Point(4, 22);
            this.tp_Serial.Name = "tp_Serial";
            this.tp_Serial.Padding = new System.Windows.Forms.Padding(3);
            this.tp_Serial.Size = new System.Drawing.Size(592, 612);
            this.tp_Serial.TabIndex = 2;
            this.tp_Serial.Text = "Serial";
            this.tp_Serial.UseVisualStyleBackColor = true;
            // 
            // l_gb_serial
            // 
            this.l_gb_serial.CheckableText = "Remote Serial Port Server";
            this.l_gb_serial.Controls.Add(this.dgv_Serial);
            this.l_gb_serial.Controls.Add(this.cb_SerialPort);
            this.l_gb_serial.Controls.Add(this.bt_SerialAdd);
            this.l_gb_serial.Controls.Add(this.bt_SerialRemove);
            this.l_gb_serial.Controls.Add(this.bt_RefreshSerialPorts);
            this.l_gb_serial.Controls.Add(this.bt_InstallEloTouch);
            this.l_gb_serial.Controls.Add(this.l_SerialPortsOnClientMultiselect);
            this.l_gb_serial.Dock = System.Windows.Forms.DockStyle.Fill;
            this.l_gb_serial.Location = new System.Drawing.Point(3, 3);
            this.l_gb_serial.Name = "l_gb_serial";
            this.l_gb_serial.Size = new System.Drawing.Size(586, 606);
            this.l_gb_serial.TabIndex = 0;
            this.l_gb_serial.TabStop = false;
            // 
            // dgv_Serial
            // 
            this.dgv_Serial.AllowUserToAddRows = false;
            this.dgv_Serial.AllowUserToDeleteRows = false;
            this.dgv_Serial.AllowUserToResizeRows = false;
            this.dgv_Serial.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv_Serial.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgv_Serial.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Serial.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_SerialRemotePort,
            this.col_SerialLocalPort,
            this.col_SerialStatus});
            this.dgv_Serial.Location = new System.Drawing.Point(12, 25);
            this.dgv_Serial.MultiSelect = false;
            this.dgv_Serial.Name = "dgv_Serial";
            this.dgv_Serial.ReadOnly = true;
            this.dgv_Serial.RowHeadersVisible = false;
            this.dgv_Serial.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Serial.Size = new System.Drawing.Size(450, 545);
            this.dgv_Serial.TabIndex = 0;
            // 
            // col_SerialRemotePort
            // 
            this.col_SerialRemotePort.HeaderText = "Remote Port";
            this.col_SerialRemotePort.Name = "col_SerialRemotePort";
            this.col_SerialRemotePort.ReadOnly = true;
            this.col_SerialRemotePort.Width = 110;
            // 
            // col_SerialLocalPort
            // 
            this.col_SerialLocalPort.HeaderText = "Local Port";
            this.col_SerialLocalPort.Name = "col_SerialLocalPort";
            this.col_SerialLocalPort.ReadOnly = true;
            this.col_SerialLocalPort.Width = 110;
            // 
            // col_SerialStatus
            // 
            this.col_SerialStatus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col_SerialStatus.HeaderText = "Status";
            this.col_SerialStatus.Name = "col_SerialStatus";
            this.col_SerialStatus.ReadOnly = true;
            // 
            // cb_SerialPort
            // 
            this.cb_SerialPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_SerialPort.FormattingEnabled = true;
            this.cb_SerialPort.Location = new System.Drawing.Point(476, 25);
            this.cb_SerialPort.Name = "cb_SerialPort";
            this.cb_SerialPort.Size = new System.Drawing.Size(100, 21);
            this.cb_SerialPort.TabIndex = 1;
            // 
            // bt_SerialAdd
            // 
            this.bt_SerialAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_SerialAdd.Location = new System.Drawing.Point(476, 52);
            this.bt_SerialAdd.Name = "bt_SerialAdd";
            this.bt_SerialAdd.Size = new System.Drawing.Size(100, 25);
            this.bt_SerialAdd.TabIndex = 2;
            this.bt_SerialAdd.Text = "&Add";
            this.bt_SerialAdd.UseVisualStyleBackColor = true;
            this.bt_SerialAdd.Click += new System.EventHandler(this.bt_SerialAdd_Click);
            // 
            // bt_SerialRemove
            // 
            this.bt_SerialRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_SerialRemove.Location = new System.Drawing.Point(476, 83);
            this.bt_SerialRemove.Name = "bt_SerialRemove";
            this.bt_SerialRemove.Size = new System.Drawing.Size(100, 25);
            this.bt_SerialRemove.TabIndex = 3;
            this.bt_SerialRemove.Text = "&Remove";
            this.bt_SerialRemove.UseVisualStyleBackColor = true;
            this.bt_SerialRemove.Click += new System.EventHandler(this.bt_SerialRemove_Click);
            // 
            // bt_RefreshSerialPorts
            // 
            this.bt_RefreshSerialPorts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_RefreshSerialPorts.Location = new System.Drawing.Point(476, 125);
            this.bt_RefreshSerialPorts.Name = "bt_RefreshSerialPorts";
            this.bt_RefreshSerialPorts.Size = new System.Drawing.Size(100, 25);
            this.bt_RefreshSerialPorts.TabIndex = 4;
            this.bt_RefreshSerialPorts.Text = "Re&fresh";
            this.bt_RefreshSerialPorts.UseVisualStyleBackColor = true;
            this.bt_RefreshSerialPorts.Click += new System.EventHandler(this.bt_RefreshSerialPorts_Click);
            // 
            // bt_InstallEloTouch
            // 
            this.bt_InstallEloTouch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_InstallEloTouch.Location = new System.Drawing.Point(476, 156);
            this.bt_InstallEloTouch.Name = "bt_InstallEloTouch";
            this.bt_InstallEloTouch.Size = new System.Drawing.Size(100, 25);
            this.bt_InstallEloTouch.TabIndex = 5;
            this.bt_InstallEloTouch.Text = "Elo &Touch...";
            this.bt_InstallEloTouch.UseVisualStyleBackColor = true;
            this.bt_InstallEloTouch.Click += new System.EventHandler(this.bt_InstallEloTouch_Click);
            // 
            // l_SerialPortsOnClientMultiselect
            // 
            this.l_SerialPortsOnClientMultiselect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.l_SerialPortsOnClientMultiselect.AutoSize = true;
            this.l_SerialPortsOnClientMultiselect.ForeColor = System.Drawing.Color.Red;
            this.l_SerialPortsOnClientMultiselect.Location = new System.Drawing.Point(12, 580);
            this.l_SerialPortsOnClientMultiselect.Name = "l_SerialPortsOnClientMultiselect";
            this.l_SerialPortsOnClientMultiselect.Size = new System.Drawing.Size(330, 13);
            this.l_SerialPortsOnClientMultiselect.TabIndex = 6;
            this.l_SerialPortsOnClientMultiselect.Text = "Serial ports cannot be edited for several clients at once.";
            this.l_SerialPortsOnClientMultiselect.Visible = false;
            // 
            // tp_Graphics
            // 
            this.tp_Graphics.Controls.Add(this.l_gb_graphics);
            this.tp_Graphics.Location = new System.Drawing.Point(4, 22);
            this.tp_Graphics.Name = "tp_Graphics";
            this.tp_Graphics.Padding = new System.Windows.Forms.Padding(3);
            this.tp_Graphics.Size = new System.Drawing.Size(592, 612);
            this.tp_Graphics.TabIndex = 3;
            this.tp_Graphics.Text = "Graphics";
            this.tp_Graphics.UseVisualStyleBackColor = true;
            // 
            // l_gb_graphics
            // 
            this.l_gb_graphics.CheckableText = "Remote Display";
            this.l_gb_graphics.Controls.Add(this.l_display);
            this.l_gb_graphics.Controls.Add(this.cb_display);
            this.l_gb_graphics.Controls.Add(this.bt_ClientDisplay);
            this.l_gb_graphics.Controls.Add(this.panel_DisplayIcons);
            this.l_gb_graphics.Controls.Add(this.l_resolution);
            this.l_gb_graphics.Controls.Add(this.txt_resolution);
            this.l_gb_graphics.Controls.Add(this.l_colorDepth);
            this.l_gb_graphics.Controls.Add(this.txt_colorDepth);
            this.l_gb_graphics.Controls.Add(this.gb_gfxTransport);
            this.l_gb_graphics.Controls.Add(this.cb_FitToClientScreen);
            this.l_gb_graphics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.l_gb_graphics.Location = new System.Drawing.Point(3, 3);
            this.l_gb_graphics.Name = "l_gb_graphics";
            this.l_gb_graphics.Size = new System.Drawing.Size(586, 606);
            this.l_gb_graphics.TabIndex = 0;
            this.l_gb_graphics.TabStop = false;
            // 
            // l_display
            // 
            this.l_display.AutoSize = true;
            this.l_display.Location = new System.Drawing.Point(12, 30);
            this.l_display.Name = "l_display";
            this.l_display.Size = new System.Drawing.Size(70, 13);
            this.l_display.TabIndex = 0;
            this.l_display.Text = "Host Display:";
            // 
            // cb_display
            // 
            this.cb_display.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_display.FormattingEnabled = true;
            this.cb_display.Location = new System.Drawing.Point(100, 27);
            this.cb_display.Name = "cb_display";
            this.cb_display.Size = new System.Drawing.Size(300, 21);
            this.cb_display.TabIndex = 1;
            this.cb_display.SelectedIndexChanged += new System.EventHandler(this.cb_display_SelectedIndexChanged);
            // 
            // bt_ClientDisplay
            // 
            this.bt_ClientDisplay.Location = new System.Drawing.Point(410, 25);
            this.bt_ClientDisplay.Name = "bt_ClientDisplay";
            this.bt_ClientDisplay.Size = new System.Drawing.Size(150, 25);
            this.bt_ClientDisplay.TabIndex = 2;
            this.bt_ClientDisplay.Text = "Use for &Client";
            this.bt_ClientDisplay.UseVisualStyleBackColor = true;
            this.bt_ClientDisplay.Click += new System.EventHandler(this.bt_ClientDisplay_Click);
            // 
            // panel_DisplayIcons
            // 
            this.panel_DisplayIcons.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_DisplayIcons.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel_DisplayIcons.Location = new System.Drawing.Point(12, 60);
            this.panel_DisplayIcons.Name = "panel_DisplayIcons";
            this.panel_DisplayIcons.Size = new System.Drawing.Size(562, 400);
            this.panel_DisplayIcons.TabIndex = 3;
            // 
            // l_resolution
            // 
            this.l_resolution.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.l_resolution.AutoSize = true;
            this.l_resolution.Location = new System.Drawing.Point(12, 475);
            this.l_resolution.Name = "l_resolution";
            this.l_resolution.Size = new System.Drawing.Size(60, 13);
            this.l_resolution.TabIndex = 4;
            this.l_resolution.Text = "Resolution:";
            // 
            // txt_resolution
            // 
            this.txt_resolution.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txt_resolution.Location = new System.Drawing.Point(100, 472);
            this.txt_resolution.Name = "txt_resolution";
            this.txt_resolution.ReadOnly = true;
            this.txt_resolution.Size = new System.Drawing.Size(100, 20);
            this.txt_resolution.TabIndex = 5;
            // 
            // l_colorDepth
            // 
            this.l_colorDepth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.l_colorDepth.AutoSize = true;
            this.l_colorDepth.Location = new System.Drawing.Point(12, 501);
            this.l_colorDepth.Name = "l_colorDepth";
            this.l_colorDepth.Size = new System.Drawing.Size(66, 13);
            this.l_colorDepth.TabIndex = 6;
            this.l_colorDepth.Text = "Color Depth:";
            // 
            // txt_colorDepth
            // 
            this.txt_colorDepth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txt_colorDepth.Location = new System.Drawing.Point(100, 498);
            this.txt_colorDepth.Name = "txt_colorDepth";
            this.txt_colorDepth.ReadOnly = true;
            this.txt_colorDepth.Size = new System.Drawing.Size(100, 20);
            this.txt_colorDepth.TabIndex = 7;
            // 
            // gb_gfxTransport
            // 
            this.gb_gfxTransport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.gb_gfxTransport.Controls.Add(this.rb_gfxUdpTransport);
            this.gb_gfxTransport.Controls.Add(this.rb_gfxTcpTransport);
            this.gb_gfxTransport.Location = new System.Drawing.Point(230, 468);
            this.gb_gfxTransport.Name = "gb_gfxTransport";
            this.gb_gfxTransport.Size = new System.Drawing.Size(170, 55);
            this.gb_gfxTransport.TabIndex = 8;
            this.gb_gfxTransport.TabStop = false;
            this.gb_gfxTransport.Text = "Video Transport";
            // 
            // rb_gfxUdpTransport
            // 
            this.rb_gfxUdpTransport.AutoSize = true;
            this.rb_gfxUdpTransport.Location = new System.Drawing.Point(12, 24);
            this.rb_gfxUdpTransport.Name = "rb_gfxUdpTransport";
            this.rb_gfxUdpTransport.Size = new System.Drawing.Size(48, 17);
            this.rb_gfxUdpTransport.TabIndex = 0;
            this.rb_gfxUdpTransport.TabStop = true;
            this.rb_gfxUdpTransport.Text = "UDP";
            this.rb_gfxUdpTransport.UseVisualStyleBackColor = true;
            // 
            // rb_gfxTcpTransport
            // 
            this.rb_gfxTcpTransport.AutoSize = true;
            this.rb_gfxTcpTransport.Location = new System.Drawing.Point(90, 24);
            this.rb_gfxTcpTransport.Name = "rb_gfxTcpTransport";
            this.rb_gfxTcpTransport.Size = new System.Drawing.Size(46, 17);
            this.rb_gfxTcpTransport.TabIndex = 1;
            this.rb_gfxTcpTransport.TabStop = true;
            this.rb_gfxTcpTransport.Text = "TCP";
            this.rb_gfxTcpTransport.UseVisualStyleBackColor = true;
            // 
            // cb_FitToClientScreen
            // 
            this.cb_FitToClientScreen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cb_FitToClientScreen.AutoSize = true;
            this.cb_FitToClientScreen.Location = new System.Drawing.Point(12, 535);
            this.cb_FitToClientScreen.Name = "cb_FitToClientScreen";
            this.cb_FitToClientScreen.Size = new System.Drawing.Size(150, 17);
            this.cb_FitToClientScreen.TabIndex = 9;
            this.cb_FitToClientScreen.Text = "Fit to Client Screen Size";
            this.cb_FitToClientScreen.UseVisualStyleBackColor = true;
            // 
            // openConfigFile
            // 
            this.openConfigFile.FileOk += new System.ComponentModel.CancelEventHandler(this.openConfigFile_FileOk);
            // 
            // saveConfigFile
            // 
            this.saveConfigFile.FileOk += new System.ComponentModel.CancelEventHandler(this.saveConfigFile_FileOk);
            // 
            // openLocksymbolFile
            // 
            this.openLocksymbolFile.FileOk += new System.ComponentModel.CancelEventHandler(this.openLocksymbolFile_FileOk);
            // 
            // contextMenuStrip_DeviceMaskListEntry
            // 
            this.contextMenuStrip_DeviceMaskListEntry.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuStrip_DeviceMaskEntry_Add,
            this.contextMenuStrip_DeviceMaskEntry_Edit,
            this.contextMenuStrip_DeviceMaskEntry_Remove,
            this.contextMenuStrip_DeviceMaskEntry_Paste});
            this.contextMenuStrip_DeviceMaskListEntry.Name = "contextMenuStrip_DeviceMaskListEntry";
            this.contextMenuStrip_DeviceMaskListEntry.Size = new System.Drawing.Size(120, 92);
            this.contextMenuStrip_DeviceMaskListEntry.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_DeviceMaskListEntry_Opening);
            // 
            // contextMenuStrip_DeviceMaskEntry_Add
            // 
            this.contextMenuStrip_DeviceMaskEntry_Add.Name = "contextMenuStrip_DeviceMaskEntry_Add";
            this.contextMenuStrip_DeviceMaskEntry_Add.Size = new System.Drawing.Size(119, 22);
            this.contextMenuStrip_DeviceMaskEntry_Add.Text = "Add...";
            this.contextMenuStrip_DeviceMaskEntry_Add.Click += new System.EventHandler(this.contextMenuStrip_DeviceMaskEntry_Add_Click);
            // 
            // contextMenuStrip_DeviceMaskEntry_Edit
            // 
            this.contextMenuStrip_DeviceMaskEntry_Edit.Name = "contextMenuStrip_DeviceMaskEntry_Edit";
            this.contextMenuStrip_DeviceMaskEntry_Edit.Size = new System.Drawing.Size(119, 22);
            this.contextMenuStrip_DeviceMaskEntry_Edit.Text = "Edit...";
            this.contextMenuStrip_DeviceMaskEntry_Edit.Click += new System.EventHandler(this.contextMenuStrip_DeviceMaskEntry_Edit_Click);
            // 
            // contextMenuStrip_DeviceMaskEntry_Remove
            // 
            this.contextMenuStrip_DeviceMaskEntry_Remove.Name = "contextMenuStrip_DeviceMaskEntry_Remove";
            this.contextMenuStrip_DeviceMaskEntry_Remove.Size = new System.Drawing.Size(119, 22);
            this.contextMenuStrip_DeviceMaskEntry_Remove.Text = "Remove";
            this.contextMenuStrip_DeviceMaskEntry_Remove.Click += new System.EventHandler(this.contextMenuStrip_DeviceMaskEntry_Remove_Click);
            // 
            // contextMenuStrip_DeviceMaskEntry_Paste
            // 
            this.contextMenuStrip_DeviceMaskEntry_Paste.Name = "contextMenuStrip_DeviceMaskEntry_Paste";
            this.contextMenuStrip_DeviceMaskEntry_Paste.Size = new System.Drawing.Size(119, 22);
            this.contextMenuStrip_DeviceMaskEntry_Paste.Text = "Paste";
            this.contextMenuStrip_DeviceMaskEntry_Paste.Click += new System.EventHandler(this.contextMenuStrip_DeviceMaskEntry_Paste_Click);
            // 
            // contextMenuStrip_DeviceMaskList
            // 
            this.contextMenuStrip_DeviceMaskList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToolStripMenuItem,
            this.pasteFromClipboardToolStripMenuItem});
            this.contextMenuStrip_DeviceMaskList.Name = "contextMenuStrip_DeviceMaskList";
            this.contextMenuStrip_DeviceMaskList.Size = new System.Drawing.Size(120, 48);
            this.contextMenuStrip_DeviceMaskList.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_DeviceMaskList_Opening);
            // 
            // addToolStripMenuItem
            // 
            this.addToolStripMenuItem.Name = "addToolStripMenuItem";
            this.addToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.addToolStripMenuItem.Text = "Add...";
            this.addToolStripMenuItem.Click += new System.EventHandler(this.contextMenuStrip_DeviceMaskEntry_Add_Click);
            // 
            // pasteFromClipboardToolStripMenuItem
            // 
            this.pasteFromClipboardToolStripMenuItem.Name = "pasteFromClipboardToolStripMenuItem";
            this.pasteFromClipboardToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.pasteFromClipboardToolStripMenuItem.Text = "Paste";
            this.pasteFromClipboardToolStripMenuItem.Click += new System.EventHandler(this.pasteFromClipboardToolStripMenuItem_Click);
            // 
            // contextMenuStrip_serialPortList
            // 
            this.contextMenuStrip_serialPortList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextMenuItem_serialPortList_Remove});
            this.contextMenuStrip_serialPortList.Name = "contextMenuStrip_serialPortList";
            this.contextMenuStrip_serialPortList.Size = new System.Drawing.Size(120, 26);
            // 
            // contextMenuItem_serialPortList_Remove
            // 
            this.contextMenuItem_serialPortList_Remove.Name = "contextMenuItem_serialPortList_Remove";
            this.contextMenuItem_serialPortList_Remove.Size = new System.Drawing.Size(119, 22);
            this.contextMenuItem_serialPortList_Remove.Text = "Remove";
            this.contextMenuItem_serialPortList_Remove.Click += new System.EventHandler(this.contextMenuItem_serialPortList_Remove_Click);
            // 
            // CPLink3Config
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Controls.Add(this.sc_root);
            this.Controls.Add(this.panel_GlobalButtons);
            this.Controls.Add(this.statusStrip);
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "CPLink3Config";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CP-Link 3 Configuration";
            this.Load += new System.EventHandler(this.CPLink3Config_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.CPLink3Config_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.CPLink3Config_DragEnter);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.panel_GlobalButtons.ResumeLayout(false);
            this.sc_root.Panel1.ResumeLayout(false);
            this.sc_root.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sc_root)).EndInit();
            this.sc_root.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dg_clients)).EndInit();
            this.panel_ClientButtons.ResumeLayout(false);
            this.tc_ClientProperties.ResumeLayout(false);
            this.tp_General.ResumeLayout(false);
            this.tp_General.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nd_HIDTimeout)).EndInit();
            this.gb_LockSymbol.ResumeLayout(false);
            this.gb_LockSymbol.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Locksymbol)).EndInit();
            this.gb_LockSymbolPosition.ResumeLayout(false);
            this.gb_LockSymbolPosition.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_locksymbolPosX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_locksymbolPosY)).EndInit();
            this.tp_USB.ResumeLayout(false);
            this.l_gb_usb.ResumeLayout(false);
            this.tabControl_UsbDeviceMasks.ResumeLayout(false);
            this.tabPage_Blacklist.ResumeLayout(false);
            this.tabPage_Blacklist.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_DeviceBlacklist)).EndInit();
            this.tabPage_WhiteList.ResumeLayout(false);
            this.tabPage_WhiteList.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_DeviceWhiteList)).EndInit();
            this.tabPage_UseLocalList.ResumeLayout(false);
            this.tabPage_UseLocalList.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_DeviceUseLocallist)).EndInit();
            this.tabPage_ReservedPortList.ResumeLayout(false);
            this.tabPage_ReservedPortList.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_ReservedPortList)).EndInit();
            this.tp_Serial.ResumeLayout(false);
            this.l_gb_serial.ResumeLayout(false);
            this.l_gb_serial.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Serial)).EndInit();
            this.tp_Graphics.ResumeLayout(false);
            this.l_gb_graphics.ResumeLayout(false);
            this.l_gb_graphics.PerformLayout();
            this.gb_gfxTransport.ResumeLayout(false);
            this.gb_gfxTransport.PerformLayout();
            this.contextMenuStrip_DeviceMaskListEntry.ResumeLayout(false);
            this.contextMenuStrip_DeviceMaskList.ResumeLayout(false);
            this.contextMenuStrip_serialPortList.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Common set-up of the four USB device mask grids: read-only, one row selected at a time,
        /// and the seven text columns that UsbDeviceMaskList_RefillDgv fills (column 0 holds the
        /// list index).
        /// </summary>
        private void InitializeDeviceMaskGrid(CPLink3ConfigControls.ExtendedControls.ExtendedDataGridView grid, string name)
        {
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AllowUserToResizeRows = false;
            grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            grid.BackgroundColor = System.Drawing.SystemColors.Window;
            grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grid.ColumnCount = 7;
            string[] headers = new string[] { "No.", "Name", "Vendor ID", "Product ID", "Class", "Subclass", "Protocol" };
            int[] widths = new int[] { 35, 110, 65, 65, 50, 55, 55 };
            for (int i = 0; i < headers.Length; i++)
            {
                grid.Columns[i].HeaderText = headers[i];
                grid.Columns[i].Width = widths[i];
                grid.Columns[i].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            }
            grid.ContextMenuStrip = this.contextMenuStrip_DeviceMaskList;
            grid.Location = new System.Drawing.Point(6, 6);
            grid.MultiSelect = false;
            grid.Name = name;
            grid.ReadOnly = true;
            grid.RowHeadersVisible = false;
            grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            grid.TabIndex = 0;
        }

        #endregion

        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel;
        private System.Windows.Forms.ToolStripStatusLabel statusLabelClientCount;
        private System.Windows.Forms.Panel panel_GlobalButtons;
        private System.Windows.Forms.Button bt_LoadConfig;
        private System.Windows.Forms.Button bt_SaveConfig;
        private System.Windows.Forms.Button bt_setup;
        private System.Windows.Forms.Button bt_about;
        private System.Windows.Forms.Button bt_ApplyGlobal;
        private System.Windows.Forms.Button bt_UndoGlobal;
        private System.Windows.Forms.SplitContainer sc_root;
        private System.Windows.Forms.DataGridView dg_clients;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Status;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_IPAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Comment;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_Model;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col_USB;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col_Serial;
        private System.Windows.Forms.DataGridViewCheckBoxColumn col_Graphics;
        private System.Windows.Forms.Panel panel_ClientButtons;
        private System.Windows.Forms.Button bt_addClient;
        private System.Windows.Forms.Button bt_remove;
        private System.Windows.Forms.Button bt_broadcastSearch;
        private System.Windows.Forms.Button bt_ClientExplorer;
        private System.Windows.Forms.TabControl tc_ClientProperties;
        private System.Windows.Forms.TabPage tp_General;
        private System.Windows.Forms.Label l_Name;
        private System.Windows.Forms.TextBox tb_Name;
        private System.Windows.Forms.Label l_IPAddress;
        private System.Windows.Forms.TextBox tb_IPAddress;
        private System.Windows.Forms.Label l_Comment;
        private System.Windows.Forms.TextBox tb_Comment;
        private System.Windows.Forms.Label l_Model;
        private System.Windows.Forms.TextBox tb_Model;
        private System.Windows.Forms.Label l_HidFocusMode;
        private System.Windows.Forms.ComboBox cb_HidFocusMode;
        private System.Windows.Forms.Label l_HIDTimeout;
        private System.Windows.Forms.NumericUpDown nd_HIDTimeout;
        private System.Windows.Forms.CheckBox cb_MouseClipping;
        private ExtendedGroupbox.CheckableGroupbox gb_LockSymbol;
        private System.Windows.Forms.Button bt_DefaultLockSymbol;
        private System.Windows.Forms.Button bt_CustomLockSymbol;
        private System.Windows.Forms.LinkLabel ll_LockSymbol;
        private System.Windows.Forms.PictureBox pb_Locksymbol;
        private System.Windows.Forms.GroupBox gb_LockSymbolPosition;
        private System.Windows.Forms.CheckBox cb_CenteredLocksymbol;
        private System.Windows.Forms.Label l_locksymbolPosX;
        private System.Windows.Forms.NumericUpDown nud_locksymbolPosX;
        private System.Windows.Forms.Label l_locksymbolPosY;
        private System.Windows.Forms.NumericUpDown nud_locksymbolPosY;
        private System.Windows.Forms.TabPage tp_USB;
        private ExtendedGroupbox.CheckableGroupbox l_gb_usb;
        private System.Windows.Forms.TabControl tabControl_UsbDeviceMasks;
        private System.Windows.Forms.TabPage tabPage_Blacklist;
        private CPLink3ConfigControls.ExtendedControls.ExtendedDataGridView dgv_DeviceBlacklist;
        private System.Windows.Forms.Button bt_DeviceBlacklistAdd;
        private System.Windows.Forms.Button bt_DeviceBlacklistEdit;
        private System.Windows.Forms.Button bt_DeviceBlacklistRemove;
        private System.Windows.Forms.Label l_DiffBlackListsOnClientMultiselect;
        private System.Windows.Forms.TabPage tabPage_WhiteList;
        private CPLink3ConfigControls.ExtendedControls.ExtendedDataGridView dgv_DeviceWhiteList;
        private System.Windows.Forms.Button bt_DeviceWhiteListAdd;
        private System.Windows.Forms.Button bt_DeviceWhiteListEdit;
        private System.Windows.Forms.Button bt_DeviceWhiteListRemove;
        private System.Windows.Forms.Label l_DiffWhiteListsOnClientMultiselect;
        private System.Windows.Forms.TabPage tabPage_UseLocalList;
        private CPLink3ConfigControls.ExtendedControls.ExtendedDataGridView dgv_DeviceUseLocallist;
        private System.Windows.Forms.Button bt_DeviceUseLocalListAdd;
        private System.Windows.Forms.Button bt_DeviceUseLocalListEdit;
        private System.Windows.Forms.Button bt_DeviceUseLocalListRemove;
        private System.Windows.Forms.Label l_DiffUseLocalListsOnClientMultiselect;
        private System.Windows.Forms.CheckBox cb_UsbUseLocalListClientSideConfiguredIgnore;
        private System.Windows.Forms.Label lb_UseLocalListClientSideConfigured;
        private System.Windows.Forms.Button bt_UseLocalListEntriesClientSideConfigImport;
        private System.Windows.Forms.TabPage tabPage_ReservedPortList;
        private CPLink3ConfigControls.ExtendedControls.ExtendedDataGridView dgv_ReservedPortList;
        private System.Windows.Forms.Button bt_ReservedPortListAdd;
        private System.Windows.Forms.Button bt_ReservedPortListEdit;
        private System.Windows.Forms.Button bt_ReservedPortListRemove;
        private System.Windows.Forms.Button bt_ReservedPortListUp;
        private System.Windows.Forms.Button bt_ReservedPortListDown;
        private System.Windows.Forms.Label l_DiffReservedPortListOnClientMultiselect;
        private System.Windows.Forms.TabPage tp_Serial;
        private ExtendedGroupbox.CheckableGroupbox l_gb_serial;
        private System.Windows.Forms.DataGridView dgv_Serial;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_SerialRemotePort;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_SerialLocalPort;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_SerialStatus;
        private System.Windows.Forms.ComboBox cb_SerialPort;
        private System.Windows.Forms.Button bt_SerialAdd;
        private System.Windows.Forms.Button bt_SerialRemove;
        private System.Windows.Forms.Button bt_RefreshSerialPorts;
        private System.Windows.Forms.Button bt_InstallEloTouch;
        private System.Windows.Forms.Label l_SerialPortsOnClientMultiselect;
        private System.Windows.Forms.TabPage tp_Graphics;
        private ExtendedGroupbox.CheckableGroupbox l_gb_graphics;
        private System.Windows.Forms.Label l_display;
        private System.Windows.Forms.ComboBox cb_display;
        private System.Windows.Forms.Button bt_ClientDisplay;
        private System.Windows.Forms.Panel panel_DisplayIcons;
        private System.Windows.Forms.Label l_resolution;
        private System.Windows.Forms.TextBox txt_resolution;
        private System.Windows.Forms.Label l_colorDepth;
        private System.Windows.Forms.TextBox txt_colorDepth;
        private System.Windows.Forms.GroupBox gb_gfxTransport;
        private System.Windows.Forms.RadioButton rb_gfxUdpTransport;
        private System.Windows.Forms.RadioButton rb_gfxTcpTransport;
        private System.Windows.Forms.CheckBox cb_FitToClientScreen;
        private System.Windows.Forms.OpenFileDialog openConfigFile;
        private System.Windows.Forms.SaveFileDialog saveConfigFile;
        private System.Windows.Forms.OpenFileDialog openLocksymbolFile;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_DeviceMaskListEntry;
        private System.Windows.Forms.ToolStripMenuItem contextMenuStrip_DeviceMaskEntry_Add;
        private System.Windows.Forms.ToolStripMenuItem contextMenuStrip_DeviceMaskEntry_Edit;
        private System.Windows.Forms.ToolStripMenuItem contextMenuStrip_DeviceMaskEntry_Remove;
        private System.Windows.Forms.ToolStripMenuItem contextMenuStrip_DeviceMaskEntry_Paste;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_DeviceMaskList;
        private System.Windows.Forms.ToolStripMenuItem addToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteFromClipboardToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_serialPortList;
        private System.Windows.Forms.ToolStripMenuItem contextMenuItem_serialPortList_Remove;
    }
}
