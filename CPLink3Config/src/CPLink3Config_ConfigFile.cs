/*
 * Saves and loads configuration archives, compares configurations, and handles the client grid and
 * the general-settings text boxes. Saving writes a zip that holds the serialized XML at the root
 * and each distinct lock symbol image under a "Locksymbols" folder; the import helpers read those
 * entries back into a destination directory. Comparison matches clients between two configurations
 * by IP address, then checks general, graphics, serial and USB settings in that order. A header
 * click in the grid stores the selected clients' IP addresses in aSelectedClientForSorting before
 * the sort, and the Sorted handler selects those clients again afterwards. The text-box handlers
 * write an edited value into every selected client and propagate the change only when some client
 * actually differed.
 */
using System;
using System.IO;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.Security.Permissions;
using System.Xml.Schema;
using CPLink3ConfigControls;
using CPLink3ConfigControls.ExtendedControls;
using CPLink3ControlLib;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Zip.Compression;


namespace CPLink3Config
{
    public partial class CPLink3Config : System.Windows.Forms.Form
    {
        /// <summary>
        /// Asks for a target file, warns if a lock symbol image sits outside strLocksymbolDir, then
        /// builds the archive; any failure leaves no file behind.
        /// </summary>
        private void bt_SaveConfig_Click(object sender, System.EventArgs e)
        {
            // The dialog is set up on every click; AddExtension appends DefaultExt when the user
            // types a name without one, and saveConfigFile_FileOk still rejects names with the
            // wrong ending.
            saveConfigFile.Filter = dialogFilterConfigFile;
            saveConfigFile.DefaultExt = strConfigFileExtension;
            saveConfigFile.AddExtension = true;

            /* show save file dialog and save if an existing file was selected */
            if (saveConfigFile.ShowDialog(this) == DialogResult.OK)
            {
                /* Is there a client whose lock symbol image is not from the lock
                 * symbol image store?
                 */
                bool bOutOfStoreLockSymbols = false;
                foreach (CplCfgClientInternal CplConfigInternal in CplConfigInternalAll)
                {
                    // A client without an image has no file outside the store.
                    if (string.IsNullOrEmpty(CplConfigInternal.Client.General.LockSymbol.ImageFile))
                        continue;
                    // FileInfo is used only for DirectoryName; an image in a subfolder of the
                    // store also counts as outside, because the directory must equal
                    // strLocksymbolDir exactly, ignoring case.
                    FileInfo fiLockSymbol = new FileInfo(
                            CplConfigInternal.Client
                        .General
                        .LockSymbol
                        .ImageFile);
                    
                    if (!fiLockSymbol.DirectoryName.Equals(
                            strLocksymbolDir, StringComparison.InvariantCultureIgnoreCase))
                    {
                        bOutOfStoreLockSymbols = true;
                        // One image outside the store is enough to show the warning, so the scan
                        // stops here.
                        break;
                    }
                }

                if (bOutOfStoreLockSymbols)
                {
                    // The warning is only informational; saving continues after it is dismissed.
                    MessageBox.Show(
                            "The current configuration uses lock symbol files which are not\n" +
                            "located in the lock symbol store!\n\n" +
                            "When you load the created configuration file, all lock symbol files\n" +
                            "will be imported into the lock symbol store.",
                            "CP-Link 3 Save Config",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                }


                // Create the file to which you serialize. 
                System.IO.Stream saveFile = null; 
                ZipOutputStream zosSaveFile;
                // Set once the archive is complete. Otherwise the file is closed and removed
                // below, so no locked or half-written configuration file is left.
                bool bSaved = false;
                try 
                { 
                    // File.Create truncates an existing file; saveConfigFile_FileOk has already
                    // checked that an existing target can be opened for writing.
                    saveFile = File.Create(saveConfigFile.FileName); 
                    zosSaveFile = new ZipOutputStream(saveFile);
                    zosSaveFile.SetLevel(Deflater.BEST_COMPRESSION);

                    // The XML is written first, then the lock symbols. Both import methods scan
                    // the whole archive, so the order only affects where entries sit in the file.
                    // Each part reports its own failure and then returns false.
                    if (AddXmlToExportConfigFile(zosSaveFile) && AddLocksymbolsToExportConfigFile(zosSaveFile))
                    {
                        // Finish writes the zip central directory; an archive closed without it
                        // cannot be read back by ZipInputStream-based import that relies on a
                        // complete file.
                        zosSaveFile.Finish();
                        zosSaveFile.Close();
                        saveFile.Close();
                        bSaved = true;
                    }
                }
                catch (Exception ex) 
                { 
                    // The return here still runs the finally block, and since bSaved is false the
                    // partly written file is closed and deleted.
                    MessageBox.Show(ex.Message, 
                            "CP-Link 3 Save Config", 
                            MessageBoxButtons.OK, 
                            MessageBoxIcon.Error); 
                    return; 
                } 
                finally
                {
                    // If File.Create itself threw, saveFile is still null and nothing is deleted,
                    // so an existing file is not removed in that case.
                    if (!bSaved && saveFile != null)
                    {
                        saveFile.Close();
                        File.Delete(saveConfigFile.FileName);
                    }
                }
            }
        }

        /// <summary>
        /// Runs before the save dialog closes; setting e.Cancel keeps the dialog open so the user
        /// can choose another name.
        /// </summary>
        private void saveConfigFile_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // EndsWith here is case-sensitive, so a name ending in an upper-case variant of the
            // extension is refused.
            if (!saveConfigFile.FileName.EndsWith(strConfigFileExtension))
            {
                e.Cancel = true;
                return;
            }
            else if (File.Exists(saveConfigFile.FileName))
            {
                try
                {
                    // Opening with FileMode.Open and write access tests permission without
                    // changing the file; only UnauthorizedAccessException is handled here.
                    System.IO.Stream stmFile = File.Open(saveConfigFile.FileName,
                                                         FileMode.Open,
                                                         FileAccess.Write);
                    stmFile.Close();
                    stmFile.Dispose();
                }
                catch (UnauthorizedAccessException ex)
                {
                    MessageBox.Show(ex.Message + 
                                    "\nMay be the file is write protected.",
                                    "CP-Link 3 Save Config",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                    e.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Collects the image paths of all clients, skipping empty paths and files that no longer
        /// exist, drops case-insensitive duplicates, and adds the remainder under the "Locksymbols"
        /// folder of the archive.
        /// </summary>
        private bool AddLocksymbolsToExportConfigFile(ZipOutputStream ConfigFile)
        {
            ArrayList lstLocksymbolFilePaths = new ArrayList();

            foreach (CplCfgClientInternal CplConfigInternal in CplConfigInternalAll)
            {
                string locksymbolFile = CplConfigInternal.Client.General.LockSymbol.ImageFile;

                if (!string.IsNullOrEmpty(locksymbolFile))
                {
                    if (File.Exists(locksymbolFile))
                    {
                        // Duplicates are found by a linear scan of the list; for example
                        // "C:\Store\a.png" and "c:\store\A.PNG" are treated as one file and added
                        // once.
                        bool bFileAlreadyInList = false;
                        foreach (string strFileInList in lstLocksymbolFilePaths)
                        {
                            if (strFileInList.Equals(locksymbolFile, StringComparison.InvariantCultureIgnoreCase))
                            {
                                bFileAlreadyInList = true;
                                break;
                            }
                        }

                        if (!bFileAlreadyInList)
                        {
                            lstLocksymbolFilePaths.Add(locksymbolFile);
                        }
                    }
                }
            }

            // The ArrayList is copied into a string array because AddFilesToExportConfigFile takes
            // string[].
            string[] locksymbolFilePaths = new string[lstLocksymbolFilePaths.Count];
            for (int i=0; i<lstLocksymbolFilePaths.Count;  i++)
            {
                locksymbolFilePaths[i] = (string)lstLocksymbolFilePaths[i];
            }
            // The result is true only when every collected file was written; an empty list also
            // returns true.
            return AddFilesToExportConfigFile(ConfigFile, locksymbolFilePaths, "Locksymbols");
        }

        /// <summary>
        /// Reads every entry of the archive and writes each file whose name begins with
        /// "Locksymbols" into destDir; errors are shown to the user and the method simply returns.
        /// </summary>
        private void GetLocksymbolsFromImportConfigFile(string configFilePath, string destDir)
        {
            Stream configFile = null;
            try
            {
                configFile = File.OpenRead(configFilePath);
                ZipInputStream zisConfigFile = new ZipInputStream(configFile);

                ZipEntry entry = null;
                while ((entry = zisConfigFile.GetNextEntry()) != null)
                {
                    if (!entry.IsDirectory)
                    {
                        string zipEntryName = entry.Name;
                        if (zipEntryName.StartsWith("Locksymbols"))
                        {
                            // The export writes lock symbol entries as "Locksymbols\" plus the
                            // file name, using a backslash. Stripping that prefix leaves the bare
                            // file name to place in destDir.
                            // SharpZipLib stores that backslash as a slash.
                            zipEntryName = zipEntryName.Replace("Locksymbols\\", "").Replace("Locksymbols/", "");
                            // Example: entry "Locksymbols/logo.png" with destDir "C:\tmp" gives
                            // "C:\tmp\logo.png"; a stripped name like "..\x.png" gives
                            // "C:\tmp\..\x.png", which resolves outside destDir and is skipped.
                            string destFilePath = destDir + "\\" + zipEntryName;
                            if (IsPathInsideDirectory(destFilePath, destDir))
                            {
                                // The copy reads from the zip stream until the current entry ends,
                                // so the loop then moves on to the next entry.
                                WriteToFileFromImportConfigFile(zisConfigFile, destFilePath);
                            }
                        }
                    }
                }
                zisConfigFile.Close();
                configFile.Close();
            }
            catch (Exception ex) 
            {
                // The configuration file is released, so it is not left locked.
                if (configFile != null)
                    configFile.Close();
                MessageBox.Show(ex.Message,
                        "CP-Link 3 Load Config",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                return;
            }
        }

        /// <summary>
        /// Decides whether filePath, after resolving "." and ".." segments, lies strictly below
        /// directory.
        /// </summary>
        private static bool IsPathInsideDirectory(string filePath, string directory)
        {
            // The trailing backslash makes the prefix test respect folder boundaries: "C:\tmp2\x"
            // does not start with "C:\tmp\", so it is not accepted for directory "C:\tmp".
            string fullDir = Path.GetFullPath(directory + "\\");
            string fullPath = Path.GetFullPath(filePath);
            // The length check rejects a path that resolves to the directory itself, such as an
            // entry whose stripped name is empty.
            return fullPath.StartsWith(fullDir, StringComparison.OrdinalIgnoreCase) &&
                   fullPath.Length > fullDir.Length;
        }

        /// <summary>
        /// Serializes the configuration into a file in strTempDir, adds that file to the archive
        /// root, then removes the whole temporary directory; returns whether the file was added.
        /// </summary>
        private bool AddXmlToExportConfigFile(ZipOutputStream zosConfigFile)
        {
            try
            {
                // A failure to create the directory is reported here and ends the save with false.
                if (!Directory.Exists(strTempDir))
                {
                    Directory.CreateDirectory(strTempDir);
                }
            }
            catch
            {
                MessageBox.Show("Failed to create temporary directory.",
                                "CP-Link 3 Save Config",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                return false;
            }
            string configFilePath = strTempDir + "\\" + strConfigXmlFileName;

            CplConfig cplCfgToApply = CreateCplConfigToApplyFromConfigInternal();

            // If serialization throws, the exception reaches the catch in bt_SaveConfig_Click,
            // which then deletes the partial archive.
            XmlSerializer.toXmlFile(cplCfgToApply, configFilePath);
            
            // An empty folder name puts the XML at the archive root, where
            // GetXmlFromImportConfigFile looks for it by its exact name.
            bool bAdded = AddFilesToExportConfigFile(zosConfigFile, new string[]{configFilePath}, String.Empty);
            
            try
            {
                if (Directory.Exists(strTempDir))
                {
                    // The whole directory is deleted recursively, including anything else in it; a
                    // failed cleanup is ignored so it cannot turn a successful save into a
                    // failure.
                    Directory.Delete(strTempDir, true);
                }
            }
            catch
            {
            }
            // The result depends only on adding the XML, not on removing the temporary directory.
            return bAdded;
        }

        /// <summary>
        /// Extracts the xml file of the configuration file into the destination directory.
        /// </summary>
        /// <param name="configFilePath"></param>
        /// <returns>
        /// True if the configuration file's xml file was found and extracted.
        /// </returns>
        private bool GetXmlFromImportConfigFile(string configFilePath, string destDir)
        {
            bool success = false;
            Stream configFile = null;
            try
            {
                configFile = File.OpenRead(configFilePath);
                ZipInputStream zisConfigFile = new ZipInputStream(configFile);

                ZipEntry entry = null;
                while ((entry = zisConfigFile.GetNextEntry()) != null)
                {
                    if (!entry.IsDirectory)
                    {
                        string zipEntryName = entry.Name;
                        // The whole entry name must match, ignoring case, so the XML is found only
                        // at the archive root; the first match is extracted and the scan stops.
                        if (zipEntryName.Equals(strConfigXmlFileName, StringComparison.InvariantCultureIgnoreCase))
                        {
                            success = WriteToFileFromImportConfigFile(zisConfigFile, destDir + "\\" + strConfigXmlFileName);
                            break;
                        }
                    }
                }
                // When no entry matched, the loop ends with no entry open and success stays false.
                zisConfigFile.CloseEntry();
                zisConfigFile.Close();
                configFile.Close();
            }
            catch (Exception ex) 
            {
                // The configuration file is released, so it is not left locked.
                if (configFile != null)
                    configFile.Close();
                MessageBox.Show(ex.Message,
                        "CP-Link 3 Load Config",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                // If an exception follows a successful extraction, success is already true and is
                // returned as such.
                return success;
            }
            return success;
        }

        /// <summary>
        /// Adds each file as one entry named by the folder prefix plus the bare file name; the
        /// source directory is not kept in the archive.
        /// </summary>
        private bool AddFilesToExportConfigFile(ZipOutputStream zosConfigFile, string[] filePaths, string subDirInConfigFile)
        {
            string strSubDirInConfigFile = string.Empty;

            if (!String.IsNullOrEmpty(subDirInConfigFile))
            {
                // The folder and file name are joined with a backslash; the import strips both the
                // backslash and the slash form of the prefix.
                strSubDirInConfigFile = subDirInConfigFile + "\\";
            }
            // One 2048-byte buffer is reused for every file.
            byte[] buffer = new byte[2048];

            for (int i=0; i<filePaths.Length; i++)
            {
                FileStream currentFile = null;
                try
                {
                    FileInfo currentFileInfo = new FileInfo(filePaths[i]);
                    currentFile = File.OpenRead(currentFileInfo.FullName);

                    ZipEntry entry = new ZipEntry(
                        strSubDirInConfigFile + currentFileInfo.Name);

                    // PutNextEntry must come before the data writes, because bytes written to the
                    // stream go into the entry opened last.
                    zosConfigFile.PutNextEntry(entry);

                    int bytesRead;
                    while ((bytesRead = currentFile.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        zosConfigFile.Write(buffer, 0, bytesRead);
                    }
                    currentFile.Close();
                }
                catch (Exception ex)
                {
                    // The source file is released before the failure is reported.
                    if (currentFile != null)
                        currentFile.Close();
                    MessageBox.Show(ex.Message,
                        "CP-Link 3 Save Config",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    // The first file that fails ends the export: the remaining files are not
                    // added, and the caller does not keep the incomplete archive.
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Copies the current entry of the zip stream into destFilePath and returns false after
        /// showing any error.
        /// </summary>
        private bool WriteToFileFromImportConfigFile(ZipInputStream zisConfigFile, string destFilePath)
        {
            FileStream file = null;
            try
            {
                // File.Create replaces a file that already exists under the same name, so a later
                // entry with the same name overwrites an earlier one.
                file = File.Create(destFilePath);
                BinaryWriter writer = new BinaryWriter(file);

                byte[] buffer = new byte[2048];
                int bytesRead;
                while ((bytesRead = zisConfigFile.Read(buffer, 0, buffer.Length)) > 0)
                {
                    writer.Write(buffer, 0, bytesRead);
                }
                writer.Close();
                file.Close();
                
            }
            catch (Exception ex)
            {
                // The destination file is released, so it is not left locked.
                if (file != null)
                    file.Close();
                MessageBox.Show(ex.Message,
                    "CP-Link 3 Load Config",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Restores the selection captured by dg_clients_CellMouseDown after the grid has been
        /// sorted, finding rows by client IP address because row indices change.
        /// </summary>
        private void dg_clients_Sorted(object sender, EventArgs e)
        {
            if (aSelectedClientForSorting.Count > 0)
            {
                // The flag stays true while rows are selected one by one and is cleared before the
                // single explicit call to dg_clients_SelectionChanged below.
                bSuppressSelectionChangedForSorting = true;

                // Slot 0 is kept for the first captured client, the others fill from slot 1; the
                // array size assumes each captured IP matches exactly one row.
                int[] lstRowIndizes = new int[aSelectedClientForSorting.Count];
                int nCountIndizes = 1;
                uint ip;
                

                foreach (DataGridViewRow dgvr in this.dg_clients.Rows)
                {
                    CplCfgClientInternal CplCfgClientInternalSorted = dgvr.DataBoundItem as CplCfgClientInternal;
                    ip = CplCfgClientInternalSorted.Client.General.IpAddress;

                    // Example: captured IPs [B, A] with A now in row 0 and B in row 3 give slots
                    // [3, 0], so row 3 becomes the current cell and both rows end up selected.
                    if (aSelectedClientForSorting.Contains(ip))
                    {
                        // Select something first, so focus gets to first selected client
                        if ((uint)aSelectedClientForSorting[0] == ip)
                        {
                            lstRowIndizes[0] = dgvr.Index;
                        }
                        else
                        {
                            lstRowIndizes[nCountIndizes] = dgvr.Index;
                            nCountIndizes++;
                        }
                    }
                }

                // Setting CurrentCell moves focus to the first captured client and changes the
                // selection, so the selection is cleared and built again afterwards.
                dg_clients.CurrentCell = dg_clients.Rows[lstRowIndizes[0]].Cells[1];
                dg_clients.ClearSelection();
                for (int i=1; i < lstRowIndizes.Length; i++)
                {
                    dg_clients.Rows[lstRowIndizes[i]].Selected = true;
                }
                // The first captured row is selected last, after the others.
                dg_clients.Rows[lstRowIndizes[0]].Selected = true;
                dgClientsSetRowsBackroundColor();
                dg_clients.FirstDisplayedScrollingRowIndex = dg_clients.SelectedRows[0].Index;

                bSuppressSelectionChangedForSorting = false;
                // Mono's grid showed the client now at the old row index in the tabs while it re-read the sorted list
                dg_clients_SelectionChanged(dg_clients, EventArgs.Empty);
            }
        }

        /// <summary>
        /// A mouse-down on a column header (row index -1) comes before the sort, so this is where
        /// the selected clients are recorded for dg_clients_Sorted.
        /// </summary>
        private void dg_clients_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                aSelectedClientForSorting.Clear();
                for (int i=0; i<dg_clients.SelectedRows.Count; i++)
                {
                    CplCfgClientInternal CplCfgClientInternalSorted = dg_clients.SelectedRows[i].DataBoundItem as CplCfgClientInternal;
                    // IP addresses are stored instead of row indices because they stay with the
                    // client when rows are reordered.
                    aSelectedClientForSorting.Add(CplCfgClientInternalSorted.Client.General.IpAddress);
                }
            }
        }

        /// <summary>
        /// Imports the first dropped path whose name ends in "cplink3", ignoring case; further
        /// dropped files are ignored.
        /// </summary>
        private void CPLink3Config_DragDrop(object sender, DragEventArgs e)
        {        
            string[] droppedFilePaths = (string[])e.Data.GetData(DataFormats.FileDrop, false);

            foreach (string droppedFilePath in droppedFilePaths)
            {
                if (droppedFilePath.EndsWith("cplink3", StringComparison.InvariantCultureIgnoreCase))
                {
                    this.importCplink3File(droppedFilePath, true);
                    break;
                }
            }
        }

        /// <summary>
        /// Any file drop is accepted with the copy effect here; the file name is checked only in
        /// the DragDrop handler.
        /// </summary>
        private void CPLink3Config_DragEnter(object sender, DragEventArgs e)
        {
            if(e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
                e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Redraws the property tabs after the splitter between the panes has moved.
        /// </summary>
        private void sc_root_SplitterMoved(object sender, SplitterEventArgs e)
        {
            this.tc_ClientProperties.Refresh();
        }

        /// <summary>
        /// Compares the general settings field by field; string fields use case-sensitive Equals,
        /// and a null string field on client1 throws NullReferenceException.
        /// </summary>
        public bool isClientGeneralSettingsEqual(CplCfgClient client1,
                                                 CplCfgClient client2)
        {
            bool bAreEqual = false;

            if ((client1.General.Comment.Equals(client2.General.Comment)) &&
                (client1.General.HidFocus.AutoFocusTimeout == client2.General.HidFocus.AutoFocusTimeout) &&
                (client1.General.HidFocus.Mode == client2.General.HidFocus.Mode) &&
                (client1.General.HidFocus.MouseClipping == client2.General.HidFocus.MouseClipping) &&
                (client1.General.Name.Equals(client2.General.Name)) &&
                (client1.General.IpAddress == client2.General.IpAddress) &&
                (client1.General.LockSymbol.ImageFile.Equals(client2.General.LockSymbol.ImageFile)) &&
                (client1.General.LockSymbol.ShowLockSymbol == client2.General.LockSymbol.ShowLockSymbol) &&
                (client1.General.Model.Equals(client2.General.Model)))
            {
                bAreEqual = true;
            }
            return bAreEqual;
        }

        /// <summary>
        /// Requires equal Active flags, then compares each list kind defined in
        /// EUsbDeviceMaskCollType with UsbDeviceMaskList_Compare and stops at the first difference.
        /// </summary>
        public bool isClientUSBSettingsEqual(CplCfgClient client1,
                                             CplCfgClient client2)
        {
            if (client1.RemoteUsbServer.Active == client2.RemoteUsbServer.Active)
            {
                foreach (EUsbDeviceMaskCollType eUsbDevMaskListType in
                            Enum.GetValues(typeof(EUsbDeviceMaskCollType)))
                {
                    CplUsbDeviceMaskColl usbDeviceList1 = null;
                    CplUsbDeviceMaskColl usbDeviceList2 = null;
                    switch (eUsbDevMaskListType)
                    {
                        case EUsbDeviceMaskCollType.BlackList:
                            usbDeviceList1 = client1.RemoteUsbServer.UsbDeviceBlackList;
                            usbDeviceList2 = client2.RemoteUsbServer.UsbDeviceBlackList;
                            break;
                        case EUsbDeviceMaskCollType.WhiteList:
                            usbDeviceList1 = client1.RemoteUsbServer.UsbDeviceWhiteList;
                            usbDeviceList2 = client2.RemoteUsbServer.UsbDeviceWhiteList;
                            break;
                        case EUsbDeviceMaskCollType.UseLocalList:
                            usbDeviceList1 = client1.RemoteUsbServer.UsbDeviceUseLocalList;
                            usbDeviceList2 = client2.RemoteUsbServer.UsbDeviceUseLocalList;
                            break;
                        case EUsbDeviceMaskCollType.ReservedPortList:
                            usbDeviceList1 = client1.RemoteUsbServer.UsbReservedPortList;
                            usbDeviceList2 = client2.RemoteUsbServer.UsbReservedPortList;
                            break;
                        // An enum value without a case here throws NotImplementedException, so a
                        // new list kind in EUsbDeviceMaskCollType needs its own case.
                        default:
                            throw (new NotImplementedException());
                    }
                    if (!(UsbDeviceMaskList_Compare(usbDeviceList1, usbDeviceList2)))
                    {
                        return false;
                    }
                }
                return true;
            } else
            {
                return false;
            }
        }

        /// <summary>
        /// Requires equal Active flags and port counts, then compares only RemotePortName, position
        /// by position; the same names in another order count as different.
        /// </summary>
        public bool isClientSerialSettingsEqual(CplCfgClient client1,
                                             CplCfgClient client2)
        {
            if (client1.RemoteSerialServer.Active == client2.RemoteSerialServer.Active)
            {
                if (client1.RemoteSerialServer.RemoteSerialPorts.Count == client2.RemoteSerialServer.RemoteSerialPorts.Count)
                {
                    for (int j = 0; j < client1.RemoteSerialServer.RemoteSerialPorts.Count; j++)
                    {
                        if (!client1.RemoteSerialServer.RemoteSerialPorts[j].RemotePortName.Equals(
                            client2.RemoteSerialServer.RemoteSerialPorts[j].RemotePortName))
                        {
                            return false;
                        }
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Compares four display fields: Active, HostDisplayDeviceId, FitToClientScreenSize and
        /// ForceTcpVideoConnection.
        /// </summary>
        public bool isClientGraphicsSettingsEqual(CplCfgClient client1,
                                                  CplCfgClient client2)
        {
            bool bAreEqual = true;
            if ((client1.RemoteDisplay.Active != client2.RemoteDisplay.Active)  ||
                (!client1.RemoteDisplay.HostDisplayDeviceId.Equals(
                        client2.RemoteDisplay.HostDisplayDeviceId)) ||
                (client1.RemoteDisplay.FitToClientScreenSize != client2.RemoteDisplay.FitToClientScreenSize)
                ||
                (client1.RemoteDisplay.ForceTcpVideoConnection != client2.RemoteDisplay.ForceTcpVideoConnection)
                )
            {
                bAreEqual = false;
            }

            return bAreEqual;
        }
        /// <summary>
        /// Checks general, graphics, serial and then USB settings, returning false at the first
        /// group that differs.
        /// </summary>
        public bool isClientEqual(CplCfgClient client1,
                                  CplCfgClient client2)
        {
            if (!isClientGeneralSettingsEqual(client1, client2))
            {
                return false;
            }
            else if (!isClientGraphicsSettingsEqual(client1, client2))
            {
                return false;
            }
            else if (!isClientSerialSettingsEqual(client1, client2))
            {
                return false;
            }
            else if (!isClientUSBSettingsEqual(client1, client2))
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Matches clients by IP address rather than by position, so two configurations listing the
        /// same clients in a different order compare equal.
        /// </summary>
        public bool isConfigEqual(CplConfig config1, CplConfig config2)
        {
            bool bAreEqual = true;
            if (config1.CfgClients.Count != config2.CfgClients.Count)
            {
                bAreEqual = false;
            }
            else
            {
                Hashtable ht1 = new Hashtable();
                for (int i = 0; i < config1.CfgClients.Count; i++)
                {
                    // Hashtable.Add throws ArgumentException if config1 holds two clients with the
                    // same IP address.
                    ht1.Add(config1.CfgClients[i].General.IpAddress,
                            config1.CfgClients[i]);
                }
                for (int i = 0; i < config2.CfgClients.Count; i++)
                {
                    uint ip = config2.CfgClients[i].General.IpAddress;
                    // Every client in config2 must have a client with the same IP in config1 and
                    // equal settings; the loop keeps running after a mismatch but the result stays
                    // false.
                    if (!ht1.ContainsKey(ip))
                    {
                        bAreEqual = false;
                    }
                    else if (!isClientEqual((CplCfgClient)ht1[ip], config2.CfgClients[i]))
                    {
                        bAreEqual = false;
                    }
                }
            }
            return bAreEqual;
        }

        /// <summary>
        /// Writes the Name text into every selected client whose name differs, then refreshes the
        /// grid and propagates the change only if at least one client changed.
        /// </summary>
        private void tb_Name_Leave(object sender, System.EventArgs e)
        {
            if (tb_Name.Text != null)
            {
                bool bValuesChanged = false;
                foreach (DataGridViewRow dgvr in this.dg_clients.SelectedRows)
                {
                    CplCfgClientInternal CplCfgClientInternalSelected = dgvr.DataBoundItem as CplCfgClientInternal;
                    if (!CplCfgClientInternalSelected.Client.General.Name.Equals(this.tb_Name.Text))
                    {
                        CplCfgClientInternalSelected.Client.General.Name = this.tb_Name.Text;
                        bValuesChanged = true;
                    }
                }
                if (bValuesChanged)
                {
                    this.dg_clients.Refresh();
                    this.propagateClientChangesGeneral();
                }
            }
        }

        /// <summary>
        /// Validates and normalizes the typed address, applies it to every selected client, and on
        /// failure keeps focus in the box with red text.
        /// </summary>
        private void tb_IPAddress_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string strIpAddress = this.tb_IPAddress.Text;
            if (ValidateIpAddress(ref strIpAddress))
            {
                // IPAddress.Address packs the four bytes into a number; ValidateIpAddress turns
                // the stored value back into text with new IPAddress(long), which reverses this
                // packing.
                uint nNewIpAddress = (uint)IPAddress.Parse(strIpAddress).Address;

                bool bValuesChanged = false;
                foreach (DataGridViewRow dgvr in this.dg_clients.SelectedRows)
                {
                    CplCfgClientInternal CplCfgClientInternalSelected = dgvr.DataBoundItem as CplCfgClientInternal;
                    if (CplCfgClientInternalSelected.Client.General.IpAddress != nNewIpAddress)
                    {
                        CplCfgClientInternalSelected.Client.General.IpAddress = nNewIpAddress;
                        bValuesChanged = true;
                    }
                }
                if (bValuesChanged)
                {
                    this.dg_clients.Refresh();
                    this.propagateClientChangesGeneral();
                }

                this.tb_IPAddress.Text = strIpAddress;
                // WriteValue pushes the normalized text to the bound data source at once, without
                // waiting for the binding's own update.
                this.tb_IPAddress.DataBindings["Text"].WriteValue();
                this.tb_IPAddress.ForeColor = Control.DefaultForeColor;
            }
            else
            {
                // ValidateIpAddress may have changed the text, for example replaced an empty entry
                // with a suggested address, and that text is shown in red.
                this.tb_IPAddress.Text = strIpAddress;
                this.tb_IPAddress.ForeColor = System.Drawing.Color.Red;
                // Cancelling the Validating event keeps focus in the box until a valid address is
                // entered.
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Returns true only for a usable client address and rewrites strIpAddress along the way,
        /// so the caller can show the normalized or suggested text.
        /// </summary>
        private bool ValidateIpAddress(ref string strIpAddress)
        {
            if (string.IsNullOrEmpty(strIpAddress))
            {
                // An empty entry is replaced with the next suggested address but still counts as
                // invalid, so the user sees the suggestion and must confirm it.
                strIpAddress = getNextValidIpAddress().ToString();

                return false;
            }

            string[] strArrIpAddressTmp = strIpAddress.Split(new char[] { '.' });

            if (strArrIpAddressTmp.Length != 4)
            {
                return false;
            }

            for (int i = 0; i < strArrIpAddressTmp.Length; i++)
            {
                while (strArrIpAddressTmp[i].StartsWith("0") && strArrIpAddressTmp[i].Length > 1)
                {
                    strArrIpAddressTmp[i] = strArrIpAddressTmp[i].Remove(0, 1);
                } 
                // A part that is empty, as in "1..2.3", or longer than three characters fails.
                if ((strArrIpAddressTmp[i].Length == 0) || (strArrIpAddressTmp[i].Length > 3))
                {
                    return false;
                }
            }
            strIpAddress = strArrIpAddressTmp[0] + "." +
                           strArrIpAddressTmp[1] + "." +
                           strArrIpAddressTmp[2] + "." +
                           strArrIpAddressTmp[3];

            // Is the current text parsable?
            IPAddress newIpAddress;
            if (!IPAddress.TryParse(strIpAddress, out newIpAddress))
            {
                return false;
            }

            // The parsed address's own text form becomes the canonical string used for every
            // comparison below.
            strIpAddress = newIpAddress.ToString();

            if (IPAddress.IsLoopback(newIpAddress))
            {
                MessageBox.Show("Invalid IP Address. Loopback address not allowed.",
                    "CP-Link 3 Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // Any IPv4 address that the host name resolves to, meaning an address of this machine,
            // is refused.
            foreach (IPAddress localIPAddress in Dns.GetHostAddresses(Dns.GetHostName()))
            {
                if (localIPAddress.AddressFamily == AddressFamily.InterNetwork &&
                    localIPAddress.ToString().Equals(strIpAddress))
                {
                    MessageBox.Show("Invalid IP Address. Local address not allowed.",
                        "CP-Link 3 Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            // Is the current ip address already in use (by another client)?
            if (strIpAddress != new IPAddress(ClientShownInTabControl.Client.General.IpAddress).ToString())
            {
                foreach (CplCfgClientInternal CplConfigInternal in this.CplConfigInternalAll)
                {
                    if (new IPAddress(CplConfigInternal.Client.General.IpAddress).ToString().Equals(strIpAddress))
                    {
                        MessageBox.Show("Invalid IP Address. Address already in use.",
                            "CP-Link 3 Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Same pattern as tb_Name_Leave, applied to the Comment field of every selected client.
        /// </summary>
        private void tb_Comment_Leave(object sender, System.EventArgs e)
        {
            if (tb_Comment.Text != null)
            {
                bool bValuesChanged = false;
                foreach (DataGridViewRow dgvr in this.dg_clients.SelectedRows)
                {
                    CplCfgClientInternal CplCfgClientInternalSelected = dgvr.DataBoundItem as CplCfgClientInternal;
                    if (!CplCfgClientInternalSelected.Client.General.Comment.Equals(this.tb_Comment.Text))
                    {
                        CplCfgClientInternalSelected.Client.General.Comment = this.tb_Comment.Text;
                        bValuesChanged = true;
                    }
                }
                if (bValuesChanged)
                {
                    this.dg_clients.Refresh();
                    this.propagateClientChangesGeneral();
                }
            }
        }

        /// <summary>
        /// Same pattern as tb_Name_Leave, applied to the Model field of every selected client.
        /// </summary>
        private void tb_Model_Leave(object sender, System.EventArgs e)
        {
            if (tb_Model.Text != null)
            {
                bool bValuesChanged = false;
                foreach (DataGridViewRow dgvr in this.dg_clients.SelectedRows)
                {
                    CplCfgClientInternal CplCfgClientInternalSelected = dgvr.DataBoundItem as CplCfgClientInternal;
                    if (!CplCfgClientInternalSelected.Client.General.Model.Equals(this.tb_Model.Text))
                    {
                        CplCfgClientInternalSelected.Client.General.Model = this.tb_Model.Text;
                        bValuesChanged = true;
                    }
                }
                if (bValuesChanged)
                {
                    this.dg_clients.Refresh();
                    this.propagateClientChangesGeneral();
                }
            }
        }
    }
}
