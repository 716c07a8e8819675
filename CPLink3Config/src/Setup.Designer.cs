namespace CPLink3Config
{
    partial class Setup
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Setup));
            this.bt_InstallExtDesk = new System.Windows.Forms.Button();
            this.nd_ExtDesk = new System.Windows.Forms.NumericUpDown();
            this.bt_RegisterShlExt = new System.Windows.Forms.Button();
            this.bt_DeregisterShlExt = new System.Windows.Forms.Button();
            this.bg_ShellExtension = new System.Windows.Forms.GroupBox();
            this.bt_Close = new System.Windows.Forms.Button();
            this.bt_UninstallExtDesk = new System.Windows.Forms.Button();
            this.cb_HostDisplaysDevices = new System.Windows.Forms.ComboBox();
            this.lb_display = new System.Windows.Forms.Label();
            this.gb_InstallExtDesk = new System.Windows.Forms.GroupBox();
            this.tt_shellExtension = new System.Windows.Forms.ToolTip(this.components);
            this.tc_main = new System.Windows.Forms.TabControl();
            this.tc_pageDisplaySettings = new System.Windows.Forms.TabPage();
            this.lb_ArrangementAdvice = new System.Windows.Forms.Label();
            this.gb_settings = new System.Windows.Forms.GroupBox();
            this.cb_enabled = new System.Windows.Forms.CheckBox();
            this.bt_Apply = new System.Windows.Forms.Button();
            this.cb_Mode = new System.Windows.Forms.ComboBox();
            this.panel_DisplayArragementArea = new System.Windows.Forms.Panel();
            this.tc_pageMiscellaneous = new System.Windows.Forms.TabPage();
            this.sc_main = new System.Windows.Forms.SplitContainer();
            this.label_statusMsg = new System.Windows.Forms.Label();
            this.gb_CplService = new System.Windows.Forms.GroupBox();
            this.bt_UnregisterCplService = new System.Windows.Forms.Button();
            this.bt_RegisterCplService = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nd_ExtDesk)).BeginInit();
            this.bg_ShellExtension.SuspendLayout();
            this.gb_InstallExtDesk.SuspendLayout();
            this.tc_main.SuspendLayout();
            this.tc_pageDisplaySettings.SuspendLayout();
            this.gb_settings.SuspendLayout();
            this.tc_pageMiscellaneous.SuspendLayout();
            this.sc_main.Panel1.SuspendLayout();
            this.sc_main.Panel2.SuspendLayout();
            this.sc_main.SuspendLayout();
            this.gb_CplService.SuspendLayout();
            this.SuspendLayout();
            // 
            // bt_InstallExtDesk
            // 
            this.bt_InstallExtDesk.Location = new System.Drawing.Point(56, 21);
            this.bt_InstallExtDesk.Name = "bt_InstallExtDesk";
            this.bt_InstallExtDesk.Size = new System.Drawing.Size(156, 23);
            this.bt_InstallExtDesk.TabIndex = 2;
            this.bt_InstallExtDesk.Text = "Install additional device";
            this.bt_InstallExtDesk.UseVisualStyleBackColor = true;
            this.bt_InstallExtDesk.Click += new System.EventHandler(this.bt_InstallExtDesk_Click);
            // 
            // nd_ExtDesk
            // 
            this.nd_ExtDesk.Location = new System.Drawing.Point(8, 22);
            this.nd_ExtDesk.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.nd_ExtDesk.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nd_ExtDesk.Name = "nd_ExtDesk";
            this.nd_ExtDesk.Size = new System.Drawing.Size(42, 20);
            this.nd_ExtDesk.TabIndex = 1;
            this.nd_ExtDesk.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nd_ExtDesk.ValueChanged += new System.EventHandler(this.nd_ExtDesk_ValueChanged);
            // 
            // bt_RegisterShlExt
            // 
            this.bt_RegisterShlExt.Location = new System.Drawing.Point(42, 29);
            this.bt_RegisterShlExt.Name = "bt_RegisterShlExt";
            this.bt_RegisterShlExt.Size = new System.Drawing.Size(75, 23);
            this.bt_RegisterShlExt.TabIndex = 1;
            this.bt_RegisterShlExt.Text = "Activate";
            this.bt_RegisterShlExt.UseVisualStyleBackColor = true;
            this.bt_RegisterShlExt.Click += new System.EventHandler(this.bt_RegisterShlExt_Click);
            // 
            // bt_DeregisterShlExt
            // 
            this.bt_DeregisterShlExt.Location = new System.Drawing.Point(42, 58);
            this.bt_DeregisterShlExt.Name = "bt_DeregisterShlExt";
            this.bt_DeregisterShlExt.Size = new System.Drawing.Size(75, 23);
            this.bt_DeregisterShlExt.TabIndex = 2;
            this.bt_DeregisterShlExt.Text = "Deactivate";
            this.bt_DeregisterShlExt.UseVisualStyleBackColor = true;
            this.bt_DeregisterShlExt.Click += new System.EventHandler(this.bt_DeregisterShlExt_Click);
            // 
            // bg_ShellExtension
            // 
            this.bg_ShellExtension.Controls.Add(this.bt_DeregisterShlExt);
            this.bg_ShellExtension.Controls.Add(this.bt_RegisterShlExt);
            this.bg_ShellExtension.Location = new System.Drawing.Point(8, 6);
            this.bg_ShellExtension.Name = "bg_ShellExtension";
            this.bg_ShellExtension.Size = new System.Drawing.Size(159, 103);
            this.bg_ShellExtension.TabIndex = 2;
            this.bg_ShellExtension.TabStop = false;
            this.bg_ShellExtension.Text = "CP-Link 3 Shell Extension";
            this.bg_ShellExtension.MouseHover += new System.EventHandler(this.bg_ShellExtension_MouseHover);
            // 
            // bt_Close
            // 
            this.bt_Close.Dock = System.Windows.Forms.DockStyle.Right;
            this.bt_Close.Location = new System.Drawing.Point(539, 0);
            this.bt_Close.Name = "bt_Close";
            this.bt_Close.Size = new System.Drawing.Size(75, 25);
            this.bt_Close.TabIndex = 5;
            this.bt_Close.Text = "Close";
            this.bt_Close.UseVisualStyleBackColor = true;
            this.bt_Close.Click += new System.EventHandler(this.bt_Close_Click);
            // 
            // bt_UninstallExtDesk
            // 
            this.bt_UninstallExtDesk.Location = new System.Drawing.Point(8, 49);
            this.bt_UninstallExtDesk.Name = "bt_UninstallExtDesk";
            this.bt_UninstallExtDesk.Size = new System.Drawing.Size(204, 23);
            this.bt_UninstallExtDesk.TabIndex = 3;
            this.bt_UninstallExtDesk.Text = "Uninstall selected device";
            this.bt_UninstallExtDesk.UseVisualStyleBackColor = true;
            this.bt_UninstallExtDesk.Click += new System.EventHandler(this.bt_UninstallExtDesk_Click);
            // 
            // cb_HostDisplaysDevices
            // 
            this.cb_HostDisplaysDevices.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_HostDisplaysDevices.FormattingEnabled = true;
            this.cb_HostDisplaysDevices.Location = new System.Drawing.Point(56, 260);
            this.cb_HostDisplaysDevices.Name = "cb_HostDisplaysDevices";
            this.cb_HostDisplaysDevices.Size = new System.Drawing.Size(542, 21);
            this.cb_HostDisplaysDevices.TabIndex = 2;
            // 
            // lb_display
            // 
            this.lb_display.AutoSize = true;
            this.lb_display.Location = new System.Drawing.Point(6, 263);
            this.lb_display.Name = "lb_display";
            this.lb_display.Size = new System.Drawing.Size(44, 13);
            this.lb_display.TabIndex = 7;
            this.lb_display.Text = "Device:";
            // 
            // gb_InstallExtDesk
            // 
            this.gb_InstallExtDesk.Controls.Add(this.bt_UninstallExtDesk);
            this.gb_InstallExtDesk.Controls.Add(this.bt_InstallExtDesk);
            this.gb_InstallExtDesk.Controls.Add(this.nd_ExtDesk);
            this.gb_InstallExtDesk.Location = new System.Drawing.Point(9, 296);
            this.gb_InstallExtDesk.Name = "gb_InstallExtDesk";
            this.gb_InstallExtDesk.Size = new System.Drawing.Size(222, 78);
            this.gb_InstallExtDesk.TabIndex = 4;
            this.gb_InstallExtDesk.TabStop = false;
            this.gb_InstallExtDesk.Text = "CP-Link 3 - Extended Desktop Devices";
            // 
            // tt_shellExtension
            // 
            this.tt_shellExtension.AutoPopDelay = 1000000;
            this.tt_shellExtension.InitialDelay = 500;
            this.tt_shellExtension.ReshowDelay = 100;
            this.tt_shellExtension.ToolTipTitle = "CP-Link 3 Shell Extension";
            // 
            // tc_main
            // 
            this.tc_main.CausesValidation = false;
            this.tc_main.Controls.Add(this.tc_pageDisplaySettings);
            this.tc_main.Controls.Add(this.tc_pageMiscellaneous);
            this.tc_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc_main.Location = new System.Drawing.Point(0, 0);
            this.tc_main.Name = "tc_main";
            this.tc_main.SelectedIndex = 0;
            this.tc_main.Size = new System.Drawing.Size(614, 407);
            this.tc_main.TabIndex = 1;
            // 
            // tc_pageDisplaySettings
            // 
            this.tc_pageDisplaySettings.Controls.Add(this.lb_ArrangementAdvice);
            this.tc_pageDisplaySettings.Controls.Add(this.gb_settings);
            this.tc_pageDisplaySettings.Controls.Add(this.lb_display);
            this.tc_pageDisplaySettings.Controls.Add(this.cb_HostDisplaysDevices);
            this.tc_pageDisplaySettings.Controls.Add(this.panel_DisplayArragementArea);
            this.tc_pageDisplaySettings.Controls.Add(this.gb_InstallExtDesk);
            this.tc_pageDisplaySettings.Location = new System.Drawing.Point(4, 22);
            this.tc_pageDisplaySettings.Name = "tc_pageDisplaySettings";
            this.tc_pageDisplaySettings.Padding = new System.Windows.Forms.Padding(3);
            this.tc_pageDisplaySettings.Size = new System.Drawing.Size(606, 381);
            this.tc_pageDisplaySettings.TabIndex = 0;
            this.tc_pageDisplaySettings.Text = "Display Devices";
            this.tc_pageDisplaySettings.UseVisualStyleBackColor = true;
            // 
            // lb_ArrangementAdvice
            // 
            this.lb_ArrangementAdvice.AutoSize = true;
            this.lb_ArrangementAdvice.Location = new System.Drawing.Point(9, 5);
            this.lb_ArrangementAdvice.Name = "lb_ArrangementAdvice";
            this.lb_ArrangementAdvice.Size = new System.Drawing.Size(234, 13);
            this.lb_ArrangementAdvice.TabIndex = 10;
            this.lb_ArrangementAdvice.Text = "Drag the monitor icons to change their positions.";
            // 
            // gb_settings
            // 
            this.gb_settings.Controls.Add(this.cb_enabled);
            this.gb_settings.Controls.Add(this.bt_Apply);
            this.gb_settings.Controls.Add(this.cb_Mode);
            this.gb_settings.Location = new System.Drawing.Point(323, 296);
            this.gb_settings.Name = "gb_settings";
            this.gb_settings.Size = new System.Drawing.Size(274, 78);
            this.gb_settings.TabIndex = 3;
            this.gb_settings.TabStop = false;
            this.gb_settings.Text = "Settings";
            // 
            // cb_enabled
            // 
            this.cb_enabled.AutoSize = true;
            this.cb_enabled.Location = new System.Drawing.Point(12, 49);
            this.cb_enabled.Name = "cb_enabled";
            this.cb_enabled.Size = new System.Drawing.Size(65, 17);
            this.cb_enabled.TabIndex = 0;
            this.cb_enabled.Text = "Enabled";
            this.cb_enabled.UseVisualStyleBackColor = true;
            this.cb_enabled.Click += new System.EventHandler(this.cb_enabled_Click);
            // 
            // bt_Apply
            // 
            this.bt_Apply.Location = new System.Drawing.Point(187, 49);
            this.bt_Apply.Name = "bt_Apply";
            this.bt_Apply.Size = new System.Drawing.Size(75, 23);
            this.bt_Apply.TabIndex = 2;
            this.bt_Apply.Text = "Apply";
            this.bt_Apply.UseVisualStyleBackColor = true;
            this.bt_Apply.Click += new System.EventHandler(this.bt_Apply_Click);
            // 
            // cb_Mode
            // 
            this.cb_Mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Mode.FormattingEnabled = true;
            this.cb_Mode.Location = new System.Drawing.Point(12, 21);
            this.cb_Mode.Name = "cb_Mode";
            this.cb_Mode.Size = new System.Drawing.Size(250, 21);
            this.cb_Mode.TabIndex = 1;
            this.cb_Mode.SelectedIndexChanged += new System.EventHandler(this.cb_Mode_SelectedIndexChanged);
            // 
            // panel_DisplayArragementArea
            // 
            this.panel_DisplayArragementArea.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel_DisplayArragementArea.Location = new System.Drawing.Point(9, 23);
            this.panel_DisplayArragementArea.Name = "panel_DisplayArragementArea";
            this.panel_DisplayArragementArea.Size = new System.Drawing.Size(589, 233);
            this.panel_DisplayArragementArea.TabIndex = 9;
            // 
            // tc_pageMiscellaneous
            // 
            this.tc_pageMiscellaneous.Controls.Add(this.gb_CplService);
            this.tc_pageMiscellaneous.Controls.Add(this.bg_ShellExtension);
            this.tc_pageMiscellaneous.Location = new System.Drawing.Point(4, 22);
            this.tc_pageMiscellaneous.Name = "tc_pageMiscellaneous";
            this.tc_pageMiscellaneous.Padding = new System.Windows.Forms.Padding(3);
            this.tc_pageMiscellaneous.Size = new System.Drawing.Size(606, 381);
            this.tc_pageMiscellaneous.TabIndex = 1;
            this.tc_pageMiscellaneous.Text = "Miscellaneous";
            this.tc_pageMiscellaneous.UseVisualStyleBackColor = true;
            // 
            // sc_main
            // 
            this.sc_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sc_main.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.sc_main.IsSplitterFixed = true;
            this.sc_main.Location = new System.Drawing.Point(0, 0);
            this.sc_main.Name = "sc_main";
            this.sc_main.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // sc_main.Panel1
            // 
            this.sc_main.Panel1.Controls.Add(this.tc_main);
            // 
            // sc_main.Panel2
            // 
            this.sc_main.Panel2.Controls.Add(this.label_statusMsg);
            this.sc_main.Panel2.Controls.Add(this.bt_Close);
            this.sc_main.Size = new System.Drawing.Size(614, 436);
            this.sc_main.SplitterDistance = 407;
            this.sc_main.TabIndex = 6;
            // 
            // label_statusMsg
            // 
            this.label_statusMsg.AutoSize = true;
            this.label_statusMsg.Location = new System.Drawing.Point(4, 5);
            this.label_statusMsg.Name = "label_statusMsg";
            this.label_statusMsg.Size = new System.Drawing.Size(83, 13);
            this.label_statusMsg.TabIndex = 4;
            this.label_statusMsg.Text = "Status Message";
            this.label_statusMsg.Visible = false;
            // 
            // gb_CplService
            // 
            this.gb_CplService.Controls.Add(this.bt_UnregisterCplService);
            this.gb_CplService.Controls.Add(this.bt_RegisterCplService);
            this.gb_CplService.Location = new System.Drawing.Point(173, 6);
            this.gb_CplService.Name = "gb_CplService";
            this.gb_CplService.Size = new System.Drawing.Size(200, 103);
            this.gb_CplService.TabIndex = 3;
            this.gb_CplService.TabStop = false;
            this.gb_CplService.Text = "CP-Link 3 Service (TwinCAT Server)";
            // 
            // bt_UnregisterCplService
            // 
            this.bt_UnregisterCplService.Location = new System.Drawing.Point(63, 58);
            this.bt_UnregisterCplService.Name = "bt_UnregisterCplService";
            this.bt_UnregisterCplService.Size = new System.Drawing.Size(75, 23);
            this.bt_UnregisterCplService.TabIndex = 2;
            this.bt_UnregisterCplService.Text = "Unregister";
            this.bt_UnregisterCplService.UseVisualStyleBackColor = true;
            this.bt_UnregisterCplService.Click += new System.EventHandler(this.bt_UnregisterCplService_Click);
            // 
            // bt_RegisterCplService
            // 
            this.bt_RegisterCplService.Location = new System.Drawing.Point(63, 29);
            this.bt_RegisterCplService.Name = "bt_RegisterCplService";
            this.bt_RegisterCplService.Size = new System.Drawing.Size(75, 23);
            this.bt_RegisterCplService.TabIndex = 1;
            this.bt_RegisterCplService.Text = "Register";
            this.bt_RegisterCplService.UseVisualStyleBackColor = true;
            this.bt_RegisterCplService.Click += new System.EventHandler(this.bt_RegisterCplService_Click);
            // 
            // Setup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(614, 436);
            this.Controls.Add(this.sc_main);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Setup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Setup";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Setup_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Setup_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.nd_ExtDesk)).EndInit();
            this.bg_ShellExtension.ResumeLayout(false);
            this.gb_InstallExtDesk.ResumeLayout(false);
            this.tc_main.ResumeLayout(false);
            this.tc_pageDisplaySettings.ResumeLayout(false);
            this.tc_pageDisplaySettings.PerformLayout();
            this.gb_settings.ResumeLayout(false);
            this.gb_settings.PerformLayout();
            this.tc_pageMiscellaneous.ResumeLayout(false);
            this.sc_main.Panel1.ResumeLayout(false);
            this.sc_main.Panel2.ResumeLayout(false);
            this.sc_main.Panel2.PerformLayout();
            this.sc_main.ResumeLayout(false);
            this.gb_CplService.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button bt_InstallExtDesk;
        private System.Windows.Forms.NumericUpDown nd_ExtDesk;
        private System.Windows.Forms.Button bt_RegisterShlExt;
        private System.Windows.Forms.Button bt_DeregisterShlExt;
        private System.Windows.Forms.GroupBox bg_ShellExtension;
        private System.Windows.Forms.Button bt_Close;
        private System.Windows.Forms.ToolTip tt_shellExtension;
        private System.Windows.Forms.ComboBox cb_HostDisplaysDevices;
        private System.Windows.Forms.Button bt_UninstallExtDesk;
        private System.Windows.Forms.GroupBox gb_InstallExtDesk;
        private System.Windows.Forms.Label lb_display;
        private System.Windows.Forms.TabControl tc_main;
        private System.Windows.Forms.TabPage tc_pageDisplaySettings;
        private System.Windows.Forms.TabPage tc_pageMiscellaneous;
        private System.Windows.Forms.SplitContainer sc_main;
        private System.Windows.Forms.Panel panel_DisplayArragementArea;
        private System.Windows.Forms.GroupBox gb_settings;
        private System.Windows.Forms.ComboBox cb_Mode;
        private System.Windows.Forms.Button bt_Apply;
        private System.Windows.Forms.CheckBox cb_enabled;
        private System.Windows.Forms.Label label_statusMsg;
        private System.Windows.Forms.Label lb_ArrangementAdvice;
        private System.Windows.Forms.GroupBox gb_CplService;
        private System.Windows.Forms.Button bt_UnregisterCplService;
        private System.Windows.Forms.Button bt_RegisterCplService;
    }
}
