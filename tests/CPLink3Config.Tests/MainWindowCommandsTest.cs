/*
 * Tests the main window's own commands against a client list stored before Start or built in the
 * test: adding and removing clients, editing General tab fields, the lock symbol, apply, undo,
 * saving and loading a file, importing a file from the command line, a drop or WM_COPYDATA, and
 * sorting by a header click. Edits go through the same controls the user uses and are then checked
 * on the CplCfgClientInternal objects in Clients, on the grid, and in the stored configuration or
 * saved file. Private helpers drive a NumericUpDown or ComboBox through Edit, save through the
 * save dialog, and click a column header through the grid's own mouse handlers. Internal types and
 * Program.Main are reached by reflection.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CPLink3ControlLib;
using Xunit;

namespace CPLink3Config.Tests
{
    /// <summary>The main window's commands: add, remove, the General tab, apply, undo, save, load, sort.</summary>
    public class MainWindowCommandsTest : MainWindowTest
    {
        [Fact]
        public void AddClientAppendsAClientWithAFreeNameAndAddress()
        {
            StoreClients("Client 1", "192.168.1.1");
            Start();
            ClickButton("bt_addClient");
            ClickButton("bt_addClient");
            Assert.Equal(new[] { "Client 1", "Client 2", "Client 3" }, Clients.Select(c => c.Name));
            Assert.Equal(new[] { "192.168.1.1", "192.168.1.2", "192.168.1.3" }, Clients.Select(c => c.IPAddress));
            CplCfgClientInternal added = Clients[2];
            // A new client is marked Added until it is applied.
            Assert.Equal(CplCfgClientInternal.StateEnum.Added, added.ClientState);
            // New clients show the default lock symbol, which saving needs.
            Assert.True(added.Client.General.LockSymbol.ShowLockSymbol);
            Assert.Equal("DefaultLocksymbol.png", Path.GetFileName(added.Client.General.LockSymbol.ImageFile));
            // The new client becomes the selected row, and the General tab shows its name.
            Assert.Same(added, Grid.SelectedRows.Cast<DataGridViewRow>().Single().DataBoundItem);
            Assert.Equal("Client 3", Get<TextBox>("tb_Name").Text);
            Assert.Equal("Client Count: 3", Get<StatusStrip>("statusStrip").Items["statusLabelClientCount"].Text);
        }

        [Fact]
        public void RemoveMarksAStoredClientAndUndoRemovalRestoresIt()
        {
            StoreClients("Panel 1", "192.0.2.10", "Panel 2", "192.0.2.11");
            Start();
            Button remove = Get<Button>("bt_remove");
            // Removing a stored client only marks it Deleted, and the button turns into its undo.
            ClickButton("bt_remove");
            Assert.Equal(CplCfgClientInternal.StateEnum.Deleted, Clients[0].ClientState);
            Assert.Equal("Undo &Removal", remove.Text);
            // A second click clears the mark, returning the client to Unchanged and the button to
            // its normal text.
            ClickButton("bt_remove");
            Assert.Equal(CplCfgClientInternal.StateEnum.Unchanged, Clients[0].ClientState);
            Assert.Equal("&Remove Client", remove.Text);

            // a client added since the last apply goes at once
            ClickButton("bt_addClient");
            // The newly added client is now selected, and it is removed from the list outright.
            ClickButton("bt_remove");
            Assert.Equal(new[] { "Panel 1", "Panel 2" }, Clients.Select(c => c.Name));
        }

        [Fact]
        public void NameCommentAndModelGoToTheSelectedClient()
        {
            StoreClients("Panel 1", "192.0.2.10", "Panel 2", "192.0.2.11");
            Start();
            Type(Get<TextBox>("tb_Name"), "Line 4");
            Type(Get<TextBox>("tb_Comment"), "at the press");
            Type(Get<TextBox>("tb_Model"), "CP 77");
            CplCfgGeneral general = Clients[0].Client.General;
            Assert.Equal(new[] { "Line 4", "at the press", "CP 77" }, new[] { general.Name, general.Comment, general.Model });
            // Column 1 holds the name and column 0 holds the "*" change marker.
            Assert.Equal("Line 4", Grid.Rows[0].Cells[1].Value);
            Assert.Equal("*", Grid.Rows[0].Cells[0].Value);
            Assert.Equal("General*", Get<TabPage>("tp_General").Text);
            // The second client is unaffected.
            Assert.Equal("Panel 2", Clients[1].Name);
        }

        [Fact]
        public void AnInvalidIpAddressIsRefused()
        {
            StoreClients("Panel 1", "192.0.2.10", "Panel 2", "192.0.2.11");
            Start();
            TextBox ip = Get<TextBox>("tb_IPAddress");
            Type(ip, "300.1.2.3");
            Assert.Equal(Color.Red, ip.ForeColor);
            // An address used by another client is refused with a message box answered OK, and the
            // old address stays.
            Answering(() => Type(ip, "192.0.2.11"), f => Click(f, "OK"));
            Assert.Contains(Dialogs, d => d.Contains("Address already in use"));
            Assert.Equal("192.0.2.10", Clients[0].IPAddress);

            Type(ip, "192.0.2.050");
            Assert.Equal("192.0.2.50", ip.Text);
            Assert.Equal("192.0.2.50", Clients[0].IPAddress);
            Assert.Equal(Control.DefaultForeColor, ip.ForeColor);
        }

        [Fact]
        public void HidFocusModeTimeoutAndMouseClippingGoToTheSelectedClient()
        {
            StoreClients("Panel 1", "192.0.2.10");
            Start();
            CplHidFocus focus = Clients[0].Client.General.HidFocus;
            ComboBox mode = Get<ComboBox>("cb_HidFocusMode");
            NumericUpDown timeout = Get<NumericUpDown>("nd_HIDTimeout");
            Select(mode, ECplHidFocusModeInternal.Manual);
            Assert.Equal(ECplHidFocusMode.CplHidFocusManual, focus.Mode);
            // Manual mode sets the timeout to 0; switching to Auto sets 2000, which the box can
            // then change, here to 500.
            Assert.Equal(0u, focus.AutoFocusTimeout);
            Select(mode, ECplHidFocusModeInternal.Auto);
            Assert.Equal(ECplHidFocusMode.CplHidFocusAuto, focus.Mode);
            Assert.Equal(2000u, focus.AutoFocusTimeout);
            Type(timeout, 500);
            Assert.Equal(500u, focus.AutoFocusTimeout);

            // The checkbox is set directly and Pump then lets its change reach the client.
            Get<CheckBox>("cb_MouseClipping").Checked = true;
            Pump();
            Assert.True(focus.MouseClipping);
            Assert.Equal("General*", Get<TabPage>("tp_General").Text);
        }

        [Fact]
        public void LockSymbolCanBeShownAndPlacedAtXY()
        {
            StoreClients("Panel 1", "192.0.2.10");
            Start();
            CplLockSymbol symbol = Clients[0].Client.General.LockSymbol;
            ExtendedGroupbox.CheckableGroupbox show = Get<ExtendedGroupbox.CheckableGroupbox>("gb_LockSymbol");
            // The custom image button stays disabled until the lock symbol is shown.
            Assert.False(Get<Button>("bt_CustomLockSymbol").Enabled);
            show.Checked = true;
            Pump();
            Assert.True(symbol.ShowLockSymbol);
            Assert.True(Get<Button>("bt_CustomLockSymbol").Enabled);

            CheckBox centered = Get<CheckBox>("cb_CenteredLocksymbol");
            NumericUpDown x = Get<NumericUpDown>("nud_locksymbolPosX");
            // The X position is disabled while the symbol is centered.
            Assert.False(x.Enabled);
            centered.Checked = false;
            Pump();
            Assert.False(symbol.Position.Centered);
            Assert.True(x.Enabled);
            Type(x, 10);
            Type(Get<NumericUpDown>("nud_locksymbolPosY"), 20);
            Assert.Equal(new[] { 10, 20 }, new[] { symbol.Position.x, symbol.Position.y });
        }

        [Fact]
        public void LockSymbolImageIsTheDefaultOrACustomFileCopiedToTheStore()
        {
            // No stored clients, so the added client is Clients[0].
            Start();
            ClickButton("bt_addClient");
            string picture = Path.Combine(DataDir, "Padlock.png");
            // Writes a 40x30 PNG to pick in the open dialog.
            using (Bitmap bmp = new Bitmap(40, 30))
                bmp.Save(picture, ImageFormat.Png);
            // The store directory is read from the window's strLocksymbolDir member.
            string stored = Path.Combine(Get<string>("strLocksymbolDir"), "Padlock.png");
            try
            {
                Get<OpenFileDialog>("openLocksymbolFile").FileName = picture;
                Answering(() => ClickButton("bt_CustomLockSymbol"), f => Click(f, "Open"));
                CplLockSymbol symbol = Clients[0].Client.General.LockSymbol;
                // Picking the file copies it into the store, and the client points at the copy
                // rather than the picked file.
                Assert.True(File.Exists(stored));
                // Both paths are made full before comparing, so different spellings of the same
                // path still match.
                Assert.Equal(Path.GetFullPath(stored), Path.GetFullPath(symbol.ImageFile));
                Assert.Equal(new Size(40, 30), Get<PictureBox>("pb_Locksymbol").Image.Size);

                ClickButton("bt_DefaultLockSymbol");
                // The default button resets the path to the window's strDefaultLocksymbolPath.
                Assert.Equal(Get<string>("strDefaultLocksymbolPath"), symbol.ImageFile);
            }
            finally
            {
                // Deleted in finally, so a failed assertion does not leave the copy in the store
                // directory.
                File.Delete(stored);
            }
        }

        [Fact]
        public void ApplyStoresTheEditedList()
        {
            StoreClients("Panel 1", "192.0.2.10", "Panel 2", "192.0.2.11");
            Start();
            Type(Get<TextBox>("tb_Name"), "Line 4");
            ClickButton("bt_addClient");
            // Selects row 1, Panel 2, so the remove marks it Deleted.
            Grid.CurrentCell = Grid.Rows[1].Cells[1];
            ClickButton("bt_remove");
            Answering(() => ClickButton("bt_ApplyGlobal"), f => Click(f, "OK"));
            Assert.Empty(Dialogs);
            // After the apply, all clients return to Unchanged.
            Until(() => Clients.All(c => c.ClientState == CplCfgClientInternal.StateEnum.Unchanged));
            CplConfig stored = StoredConfig();
            // Stored result: the renamed Panel 1 and the added client; the Deleted Panel 2 is
            // gone.
            Assert.Equal(new[] { "Line 4", "Client 1" },
                Enumerable.Range(0, stored.CfgClients.Count).Select(i => stored.CfgClients[i].General.Name));
            Assert.Equal(new[] { "Line 4", "Client 1" }, Clients.Select(c => c.Name));
            // Applying clears the change marker in every row.
            Assert.All(Grid.Rows.Cast<DataGridViewRow>(), r => Assert.Equal("", r.Cells[0].Value));
            Assert.StartsWith("Ready", Get<StatusStrip>("statusStrip").Items["statusLabel"].Text);
            CplCfgClientInternal shown = (CplCfgClientInternal)Grid.SelectedRows[0].DataBoundItem;
            // After the list is reloaded, the General tab still matches the selected row.
            Assert.Equal(shown.Name, Get<TextBox>("tb_Name").Text);
        }

        [Fact]
        public void UndoReturnsToTheLastAppliedList()
        {
            StoreClients("Panel 1", "192.0.2.10");
            Start();
            ClickButton("bt_addClient");
            Grid.CurrentCell = Grid.Rows[0].Cells[1];
            Type(Get<TextBox>("tb_Name"), "Line 4");
            // Undo drops the added client and reverts the rename, leaving Panel 1 Unchanged.
            ClickButton("bt_UndoGlobal");
            Assert.Equal(new[] { "Panel 1" }, Clients.Select(c => c.Name));
            Assert.Equal(CplCfgClientInternal.StateEnum.Unchanged, Clients[0].ClientState);
            Assert.Equal("Panel 1", Get<TextBox>("tb_Name").Text);
        }

        [Fact]
        public void SavedFileLoadsTheClientsBack()
        {
            Start();
            ClickButton("bt_addClient");
            Type(Get<TextBox>("tb_Comment"), "at the press");
            ClickButton("bt_addClient");
            string file = Path.Combine(DataDir, "plant.cplink3");
            Save(file);
            Assert.True(File.Exists(file));

            // This third client is not in the file; loading replaces the whole list.
            ClickButton("bt_addClient");
            Get<OpenFileDialog>("openConfigFile").FileName = file;
            Answering(() => ClickButton("bt_LoadConfig"), f => Click(f, "Open"));
            Assert.Equal(new[] { "Client 1", "Client 2" }, Clients.Select(c => c.Name));
            Assert.Equal("at the press", Clients[0].Comment);
            Assert.Equal("192.168.1.2", Clients[1].IPAddress);
            // Loaded clients are Added because they have not been applied yet.
            Assert.All(Clients, c => Assert.Equal(CplCfgClientInternal.StateEnum.Added, c.ClientState));
            Assert.Equal("Client 1", Get<TextBox>("tb_Name").Text);
        }

        [Fact]
        public void AClientWithoutALockSymbolImageIsSaved()
        {
            StoreClients("Panel 1", "192.0.2.10");
            Start();
            // The stored client has no image path, and the save must still write the file.
            Assert.Equal("", Clients[0].Client.General.LockSymbol.ImageFile);
            string file = Path.Combine(DataDir, "plant.cplink3");
            Save(file);
            Assert.True(File.Exists(file));
        }

        [Fact]
        public void AFileOnTheCommandLineIsImported()
        {
            Start();
            ClickButton("bt_addClient");
            Type(Get<TextBox>("tb_Name"), "Line 4");
            string file = Path.Combine(DataDir, "plant.cplink3");
            Save(file);
            // The prompt on closing gets No before the window is disposed, so Main can start a
            // fresh window.
            Answering(() => Window.Close(), f => Click(f, "No"));
            Window.Dispose();
            Window = null;

            // Program.Main as the system starts it; the window it runs is checked and closed from the timer
            string[] names = null;
            // Main is non-public and static, so it is reached by reflection and given the file as
            // its only argument.
            MethodInfo main = typeof(global::CPLink3Config.CPLink3Config).Assembly.GetType("CPLink3Config.Program")
                .GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            Answering(() => main.Invoke(null, new object[] { new[] { file } }), f =>
            {
                global::CPLink3Config.CPLink3Config window = f as global::CPLink3Config.CPLink3Config;
                if (window == null)
                    return Click(f, "Yes");
                names = Get<System.ComponentModel.BindingList<CplCfgClientInternal>>(window, "CplConfigInternalAll").Select(c => c.Name).ToArray();
                if (!names.Contains("Line 4"))
                    return false;
                window.Close();
                return true;
            });
            // A dialog names the file being loaded.
            Assert.Contains(Dialogs, d => d.Contains("Load config file: " + file));
            Assert.Equal(new[] { "Line 4" }, names);
        }

        [Fact]
        public void AFileDroppedOrHandedOverByASecondStartIsImported()
        {
            Start();
            ClickButton("bt_addClient");
            Type(Get<TextBox>("tb_Name"), "Line 5");
            string file = Path.Combine(DataDir, "plant.cplink3");
            Save(file);
            ClickButton("bt_addClient");

            // dropped on the window
            DataObject drop = new DataObject(DataFormats.FileDrop, new[] { file });
            MethodInfo onDragDrop = typeof(Control).GetMethod("OnDragDrop", BindingFlags.Instance | BindingFlags.NonPublic);
            // The replace prompt gets Yes, and the list is then only the file's clients, without
            // the one added after saving.
            Answering(() => onDragDrop.Invoke(Window, new object[] { new DragEventArgs(drop, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy) }),
                f => Click(f, "Yes"));
            Assert.Equal(new[] { "Line 5" }, Clients.Select(c => c.Name));

            // WM_COPYDATA from a second start
            ClickButton("bt_addClient");
            Type cds = typeof(global::CPLink3Config.CPLink3Config).Assembly.GetType("CPLink3Config.Program+COPYDATASTRUCT");
            object data = Activator.CreateInstance(cds);
            // The nested struct's stringBuffer field carries the file path, as a second start
            // would send it.
            cds.GetField("stringBuffer").SetValue(data, file);
            // The struct is copied to unmanaged memory because the message passes it as a pointer
            // in lParam.
            IntPtr lParam = Marshal.AllocHGlobal(Marshal.SizeOf(cds));
            Marshal.StructureToPtr(data, lParam, false);
            Message message = Message.Create(Window.Handle, 0x004A, IntPtr.Zero, lParam);
            // WndProc takes its Message by reference; reflection writes the changed Message back
            // into this array, which lets its Result be read.
            object[] args = { message };
            MethodInfo wndProc = Window.GetType().GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
            Answering(() => wndProc.Invoke(Window, args), f => Click(f, "Yes"));
            // The buffer is freed only after WndProc has read it.
            Marshal.FreeHGlobal(lParam);
            // A Result of 1 tells the sender that the message was handled.
            Assert.Equal((IntPtr)1, ((Message)args[0]).Result);
            Assert.Equal(new[] { "Line 5" }, Clients.Select(c => c.Name));
        }

        [Fact]
        public void HeaderClickSortsTheListAndKeepsTheSelection()
        {
            StoreClients("Panel B", "192.0.2.10", "Panel C", "192.0.2.11", "Panel A", "192.0.2.12");
            Start();
            // Selects row 1, Panel C, before sorting.
            Grid.CurrentCell = Grid.Rows[1].Cells[1];
            Pump();
            ClickHeader(1);
            // The first click sorts ascending by name, and the selection stays on Panel C, now in
            // the last row.
            Assert.Equal(new[] { "Panel A", "Panel B", "Panel C" }, RowNames());
            Assert.Equal("Panel C", ((CplCfgClientInternal)Grid.SelectedRows[0].DataBoundItem).Name);
            ClickHeader(1);
            // A second click reverses the order, and the General tab still shows Panel C.
            Assert.Equal(new[] { "Panel C", "Panel B", "Panel A" }, RowNames());
            Assert.Equal("Panel C", Get<TextBox>("tb_Name").Text);
        }

        private string[] RowNames()
        {
            // Column 1 holds the client names.
            return Grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value).ToArray();
        }

        private void Type(NumericUpDown box, decimal value)
        {
            Edit(box, () => box.Value = value);
        }

        private void Select(ComboBox box, object item)
        {
            Edit(box, () => box.SelectedItem = item);
        }

        private void Save(string file)
        {
            Get<SaveFileDialog>("saveConfigFile").FileName = file;
            Answering(() => ClickButton("bt_SaveConfig"), f => Click(f, "Save"));
        }

        /// <summary>A left click on the column header, through the grid's own mouse handling.</summary>
        private void ClickHeader(int column)
        {
            // Row index -1 gives the header cell's rectangle.
            Rectangle r = Grid.GetCellDisplayRectangle(column, -1, false);
            // The click point is 5 pixels inside the header cell.
            MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, r.X + 5, r.Y + 5, 0);
            // Down, up and click are sent in the order a real click produces, with Pump after each
            // so that every handler finishes before the next.
            foreach (string handler in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
            {
                typeof(DataGridView).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Grid, new object[] { click });
                Pump();
            }
        }
    }
}
