/*
 * Routes the USB device mask list controls to three shared helpers that add an entry, edit the
 * selected entry or remove the selected entry, each given an EUsbDeviceMaskCollType that names the
 * list to act on. Buttons pass a fixed list type (black list, use-local list, white list or
 * reserved port list), the grid double-click handlers pass the type of their own grid, and the
 * context menu reads the type from the tab currently selected. No handler keeps state of its own;
 * the list type argument is the only thing that differs between them.
 */
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.IO.Ports;

using CPLink3ControlLib;
using System.Windows.Forms;
using System.Xml.Serialization;
using CPLink3ConfigControls.ExtendedControls;
using ExtendedGroupbox;

namespace CPLink3Config
{
    public partial class CPLink3Config : Form
    {
        #region Entry Button: Device Blacklist

        /// <summary>
        /// The list type is fixed per button, so wiring a button to the wrong region's handler
        /// would silently change a different list than the one shown next to it.
        /// </summary>
        private void bt_DeviceBlacklistAdd_Click(object sender, EventArgs e)
        {
            UsbDeviceMaskList_AddEntry(EUsbDeviceMaskCollType.BlackList);
        }

        private void bt_DeviceBlacklistEdit_Click(object sender, EventArgs e)
        {
            UsbDeviceMaskList_EditSelectedEntry(EUsbDeviceMaskCollType.BlackList);
        }

        private void bt_DeviceBlacklistRemove_Click(object sender, EventArgs e)
        {
            UsbDeviceMaskList_RemoveSelectedEntry(EUsbDeviceMaskCollType.BlackList);
        }
        #endregion

        #region Entry Button: Device Use local List

        /// <summary>
        /// Same pattern as the black list buttons, but aimed at the use-local list.
        /// </summary>
        private void bt_DeviceUseLocalListAdd_Click(object sender, EventArgs e)
        {
            UsbDeviceMaskList_AddEntry(EUsbDeviceMaskCollType.UseLocalList);
        }

        private void bt_DeviceUseLocalListEdit_Click(object sender, EventArgs e)
        {
            UsbDeviceMaskList_EditSelectedEntry(EUsbDeviceMaskCollType.UseLocalList);
        }

        private void bt_DeviceUseLocalListRemove_Click(object sender, EventArgs e)
        {
            UsbDeviceMaskList_RemoveSelectedEntry(EUsbDeviceMaskCollType.UseLocalList);
        }
        #endregion

        #region Entry Button: Device Whitelist
        /// <summary>
        /// Same pattern again, aimed at the white list.
        /// </summary>
        private void bt_DeviceWhiteListAdd_Click(object sender, EventArgs e)
        {
            UsbDeviceMaskList_AddEntry(EUsbDeviceMaskCollType.WhiteList);
        }

        private void bt_DeviceWhiteListEdit_Click(object sender, EventArgs e)
        {
            UsbDeviceMaskList_EditSelectedEntry(EUsbDeviceMaskCollType.WhiteList);
        }

        private void bt_DeviceWhiteListRemove_Click(object sender, EventArgs e)
        {
            UsbDeviceMaskList_RemoveSelectedEntry(EUsbDeviceMaskCollType.WhiteList);
        }
        #endregion

        #region Entry Button: Device ReservedPortList
        /// <summary>
        /// The reserved port list goes through the same helpers as the device lists, so it is held
        /// as the same kind of mask collection.
        /// </summary>
        private void bt_ReservedPortListAdd_Click(object sender, EventArgs e)
        {
            UsbDeviceMaskList_AddEntry(EUsbDeviceMaskCollType.ReservedPortList);
        }

        private void bt_ReservedPortListEdit_Click(object sender, EventArgs e)
        {
            UsbDeviceMaskList_EditSelectedEntry(EUsbDeviceMaskCollType.ReservedPortList);
        }

        private void bt_ReservedPortListRemove_Click(object sender, EventArgs e)
        {
            UsbDeviceMaskList_RemoveSelectedEntry(EUsbDeviceMaskCollType.ReservedPortList);
        }
        #endregion

        #region Entry Double Click: Device Blacklist

        /// <summary>
        /// RowIndex is -1 for the column header row, so a double click on the header, or one made
        /// with any button other than the left, opens no editor. For example, a left double click
        /// on the first data row gives RowIndex 0 and edits the selected entry.
        /// </summary>
        private void dgv_DeviceBlacklist_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && e.RowIndex >= 0)
            {
                UsbDeviceMaskList_EditSelectedEntry(EUsbDeviceMaskCollType.BlackList);
            }
        }
        #endregion

        #region Entry Double Click: Device Whitelist

        private void dgv_DeviceWhiteList_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && e.RowIndex >= 0)
            {
                UsbDeviceMaskList_EditSelectedEntry(EUsbDeviceMaskCollType.WhiteList);
            }
        }
        #endregion

        #region Entry Double Click: Device Use LocalList
        private void dgv_DeviceUseLocallist_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && e.RowIndex >= 0)
            {
                UsbDeviceMaskList_EditSelectedEntry(EUsbDeviceMaskCollType.UseLocalList);
            }
        }
        #endregion


        #region Context Menu Strip
        /// <summary>
        /// The list type is unboxed from the Tag of the selected tab, so every tab in
        /// tabControl_UsbDeviceMasks must carry an EUsbDeviceMaskCollType in its Tag. A null Tag or
        /// a Tag of another type makes the cast throw.
        /// </summary>
        private void contextMenuStrip_DeviceMaskEntry_Add_Click(object sender, EventArgs e)
        {
            UsbDeviceMaskList_AddEntry((EUsbDeviceMaskCollType)(this.tabControl_UsbDeviceMasks.SelectedTab.Tag));
        }

        private void contextMenuStrip_DeviceMaskEntry_Edit_Click(object sender, EventArgs e)
        {
            UsbDeviceMaskList_EditSelectedEntry((EUsbDeviceMaskCollType)(this.tabControl_UsbDeviceMasks.SelectedTab.Tag));
        }

        /// <summary>
        /// Uses the same tab lookup as Add, so the entry removed belongs to the list whose tab is
        /// in front.
        /// </summary>
        private void contextMenuStrip_DeviceMaskEntry_Remove_Click(object sender, EventArgs e)
        {
            UsbDeviceMaskList_RemoveSelectedEntry((EUsbDeviceMaskCollType)(this.tabControl_UsbDeviceMasks.SelectedTab.Tag));
        }
        #endregion

    }
}
