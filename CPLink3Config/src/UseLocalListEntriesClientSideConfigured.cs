/*
 * Fills a checkbox list with one row per Use Local List entry that the given client reports as
 * configured on its side, with all rows checked. On Import it copies the checked rows' entries
 * into a fresh mask collection, raises the event with it and closes with OK. Rows are added in
 * list order and never reordered, so a row's Index is the entry's index in _useLocalList, and
 * Import finds the values that way.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CPLink3ControlLib;

namespace CPLink3Config
{
    /// <summary>
    /// Lists the Use Local List entries configured on the client side of the given client. The
    /// checked entries are handed to ImportUseLocalListClientSideConfigured as new masks.
    /// </summary>
    public class UseLocalListEntriesClientSideConfigured : Form
    {
        public delegate void EventHandlerImportUseLocalListClientSideConfigured(object sender, CplUsbDeviceMaskColl UseLocalListColl);

        public event EventHandlerImportUseLocalListClientSideConfigured ImportUseLocalListClientSideConfigured;

        /// <summary>
        /// Kept because Import reads the values back from it by row index instead of parsing the
        /// hex text shown in the rows.
        /// </summary>
        private CplUsbDeviceMaskCollReadOnly _useLocalList;
        private Label label_Info;
        private ListView lv_Entries;
        private ColumnHeader ch_Name;
        private ColumnHeader ch_VID;
        private ColumnHeader ch_PID;
        private ColumnHeader ch_Class;
        private ColumnHeader ch_SubClass;
        private ColumnHeader ch_Protocol;
        private Button bt_Import;
        private Button bt_Cancel;

        public UseLocalListEntriesClientSideConfigured(CplCfgClientInternal client)
        {
            InitializeComponent();

            _useLocalList = client.UsbUseLocalListClientSideConfigured;
            for (int i = 0; i < _useLocalList.Count; i++)
            {
                ListViewItem item = new ListViewItem(_useLocalList[i].Name);
                // VID and PID show four hex digits and the interface bytes show two; a vendor ID
                // of 4660 shows as 0x1234.
                item.SubItems.Add(string.Format("0x{0:x4}", _useLocalList[i].VendorId));
                item.SubItems.Add(string.Format("0x{0:x4}", _useLocalList[i].ProductId));
                item.SubItems.Add(string.Format("0x{0:x2}", _useLocalList[i].InterfaceClass));
                item.SubItems.Add(string.Format("0x{0:x2}", _useLocalList[i].InterfaceSubClass));
                item.SubItems.Add(string.Format("0x{0:x2}", _useLocalList[i].InterfaceProtocol));
                // Every row starts checked, so Import without changes takes the whole list.
                item.Checked = true;
                lv_Entries.Items.Add(item);
            }
        }

        private void bt_Import_Click(object sender, EventArgs e)
        {
            // The entries are copied into new masks, so the client's list does not share them with
            // the client-side list.
            CplUsbDeviceMaskColl importList = new CplUsbDeviceMaskCollClass();
            foreach (ListViewItem item in lv_Entries.CheckedItems)
            {
                CplUsbDeviceMask deviceMask = new CplUsbDeviceMaskClass();
                deviceMask.Name = _useLocalList[item.Index].Name;
                deviceMask.VendorId = _useLocalList[item.Index].VendorId;
                deviceMask.ProductId = _useLocalList[item.Index].ProductId;
                deviceMask.InterfaceClass = _useLocalList[item.Index].InterfaceClass;
                deviceMask.InterfaceSubClass = _useLocalList[item.Index].InterfaceSubClass;
                deviceMask.InterfaceProtocol = _useLocalList[item.Index].InterfaceProtocol;
                importList.Add(deviceMask);
            }

            // An empty collection is still raised when no row is checked; with no subscriber, only
            // the dialog closes.
            if (ImportUseLocalListClientSideConfigured != null)
                ImportUseLocalListClientSideConfigured(this, importList);

            // Setting DialogResult closes the modal dialog; Cancel closes it through bt_Cancel's
            // DialogResult without raising the event.
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.label_Info = new Label();
            this.lv_Entries = new ListView();
            this.ch_Name = new ColumnHeader();
            this.ch_VID = new ColumnHeader();
            this.ch_PID = new ColumnHeader();
            this.ch_Class = new ColumnHeader();
            this.ch_SubClass = new ColumnHeader();
            this.ch_Protocol = new ColumnHeader();
            this.bt_Import = new Button();
            this.bt_Cancel = new Button();
            this.SuspendLayout();
            // 
            // label_Info
            // 
            this.label_Info.Location = new Point(12, 9);
            this.label_Info.Name = "label_Info";
            this.label_Info.Size = new Size(496, 30);
            this.label_Info.TabIndex = 0;
            this.label_Info.Text = "These Use Local List entries have been configured from client side.\nCheck the entries to import into the client's Use Local List.";
            // 
            // lv_Entries
            // 
            this.lv_Entries.CheckBoxes = true;
            this.lv_Entries.Columns.AddRange(new ColumnHeader[] {
            this.ch_Name,
            this.ch_VID,
            this.ch_PID,
            this.ch_Class,
            this.ch_SubClass,
            this.ch_Protocol});
            this.lv_Entries.FullRowSelect = true;
            this.lv_Entries.Location = new Point(12, 42);
            this.lv_Entries.Name = "lv_Entries";
            this.lv_Entries.Size = new Size(496, 180);
            this.lv_Entries.TabIndex = 1;
            this.lv_Entries.View = View.Details;
            // 
            // column headers
            // 
            this.ch_Name.Text = "Name";
            this.ch_Name.Width = 176;
            this.ch_VID.Text = "VID";
            this.ch_VID.Width = 60;
            this.ch_PID.Text = "PID";
            this.ch_PID.Width = 60;
            this.ch_Class.Text = "Class";
            this.ch_Class.Width = 60;
            this.ch_SubClass.Text = "Subclass";
            this.ch_SubClass.Width = 60;
            this.ch_Protocol.Text = "Protocol";
            this.ch_Protocol.Width = 60;
            // 
            // bt_Import
            // 
            this.bt_Import.Location = new Point(352, 230);
            this.bt_Import.Name = "bt_Import";
            this.bt_Import.Size = new Size(75, 23);
            this.bt_Import.TabIndex = 2;
            this.bt_Import.Text = "&Import";
            this.bt_Import.UseVisualStyleBackColor = true;
            this.bt_Import.Click += new EventHandler(this.bt_Import_Click);
            // 
            // bt_Cancel
            // 
            this.bt_Cancel.DialogResult = DialogResult.Cancel;
            this.bt_Cancel.Location = new Point(433, 230);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new Size(75, 23);
            this.bt_Cancel.TabIndex = 3;
            this.bt_Cancel.Text = "&Cancel";
            this.bt_Cancel.UseVisualStyleBackColor = true;
            // 
            // UseLocalListEntriesClientSideConfigured
            // 
            this.AcceptButton = this.bt_Import;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.bt_Cancel;
            this.ClientSize = new Size(520, 265);
            this.Controls.Add(this.bt_Cancel);
            this.Controls.Add(this.bt_Import);
            this.Controls.Add(this.lv_Entries);
            this.Controls.Add(this.label_Info);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UseLocalListEntriesClientSideConfigured";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Use Local List Entries Configured From Client Side";
            this.ResumeLayout(false);
        }
    }
}
