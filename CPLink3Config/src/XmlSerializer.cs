/*
 * Converts a CplConfig to and from an XML file rooted at CPLink3Config, with one CfgClient element
 * per client holding General, RemoteDisplay, RemoteSerialServer and RemoteUsbServer sections.
 * toXmlFile writes each setting as an attribute, and fromXmlFile looks up the same element and
 * attribute names, so a name changed on only one side is silently lost on reload. Loading parses
 * each attribute in its own try block, so a missing or malformed value leaves the object's
 * default. After parsing, clients whose IP is 0 or repeats an earlier one are dropped with a
 * warning. The two methods share no state.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Xml;

using CPLink3ControlLib;

namespace CPLink3Config
{
    /// <summary>
    /// Holds only static methods; each call builds or reads its own XmlDocument, so nothing carries
    /// over from one call to the next.
    /// </summary>
    class XmlSerializer
    {
        /// <summary>
        /// Builds the whole XML tree in memory from config and then writes it to path. Exceptions
        /// are not caught here, so a bad path, denied access or a null member reach the caller,
        /// unlike fromXmlFile, which reports its own load failures. Clients are written as they
        /// are, with no IP checks; zero and duplicate addresses are only filtered when the file is
        /// read back.
        /// </summary>
        public static void toXmlFile(CplConfig config, string path)
        {
            // The Version attribute records the product version of the running application, not
            // anything taken from config.
            String version = Application.ProductVersion;
            XmlDocument document = new XmlDocument();
            // The declaration has no encoding or standalone value. It is appended before the root
            // element because an XML declaration must be the first node of the document; the root
            // is added later, just before saving.
            XmlDeclaration dec = document.CreateXmlDeclaration("1.0", null, null);
            document.AppendChild(dec);

            // All client data hangs below this root: root, then CfgClients, then one CfgClient per
            // client.
            XmlNode rootNode = document.CreateElement("CPLink3Config");
            XmlAttribute configVersionNode = document.CreateAttribute("Version");
            configVersionNode.Value = version;
            rootNode.Attributes.Append(configVersionNode);

            // The CfgClients element is written even when config has no clients, and the reader
            // turns an empty CfgClients into a config with no clients.
            XmlNode cfgClientsNode = document.CreateElement("CfgClients");
            foreach (CplCfgClient cfgClient in config.CfgClients)
            {
                // **********************
                // * CfgClient - General
                // **********************
                XmlNode cfgClientNode = document.CreateElement("CfgClient");
                // General carries four plain attributes plus the nested HidFocus and LockSymbol
                // elements. The reader finds each of these by name, not by position.
                XmlNode generalNode = document.CreateElement("General");
                XmlAttribute nameNode = document.CreateAttribute("Name");
                // Name, Comment and Model are written with ToString, and the reader assigns the
                // attribute text straight back to them.
                nameNode.Value = cfgClient.General.Name.ToString();
                generalNode.Attributes.Append(nameNode);
                XmlAttribute ipAddressNode = document.CreateAttribute("IpAddress");
                IPAddress tmpIp = new IPAddress(cfgClient.General.IpAddress);
                ipAddressNode.Value = tmpIp.ToString();
                generalNode.Attributes.Append(ipAddressNode);
                XmlAttribute commentNode = document.CreateAttribute("Comment");
                commentNode.Value = cfgClient.General.Comment.ToString();
                generalNode.Attributes.Append(commentNode);
                XmlAttribute modelNode = document.CreateAttribute("Model");
                modelNode.Value = cfgClient.General.Model.ToString();
                generalNode.Attributes.Append(modelNode);
                
                // CfgClient - General - HidFocus
                XmlNode hidFocusNode = document.CreateElement("HidFocus");
                XmlAttribute autoFocusTimeoutNode = document.CreateAttribute("AutoFocusTimeout");
                // The timeout is written as decimal text. The reader uses uint.Parse, so text such
                // as "-1", or a value above 4294967295 typed into the file, leaves the default in
                // place.
                autoFocusTimeoutNode.Value = cfgClient.General.HidFocus.AutoFocusTimeout.ToString();
                hidFocusNode.Attributes.Append(autoFocusTimeoutNode);
                XmlAttribute modeNode = document.CreateAttribute("Mode");
                // The mode is written as the enum member's name. On load, only an exact match with
                // the CplHidFocusManual name gives manual mode, and any other text selects auto.
                modeNode.Value = cfgClient.General.HidFocus.Mode.ToString();
                hidFocusNode.Attributes.Append(modeNode);
                XmlAttribute mouseClippingNode = document.CreateAttribute("MouseClipping");
                mouseClippingNode.Value = cfgClient.General.HidFocus.MouseClipping.ToString();
                hidFocusNode.Attributes.Append(mouseClippingNode);
                generalNode.AppendChild(hidFocusNode);

                // CfgClient - General - Lock Symbol
                XmlNode lockSymbolNode = document.CreateElement("LockSymbol");
                // The FileName attribute is created for every client, even when no image is set;
                // in that case its value stays empty.
                XmlAttribute lockSymbolFileNameNode = document.CreateAttribute("FileName");
                /*
                 * save just the file name ...
                 */
                string lockImageFile = cfgClient.General.LockSymbol.ImageFile;
                // Only the bare file name is kept, so "C:\images\lock.png" is stored as
                // "lock.png". fromXmlFile rebuilds the path as lockSymbolStoreDirectory +
                // "\lock.png", which means the image must be found in that store directory, not at
                // its old location.
                if (!string.IsNullOrEmpty(lockImageFile))
                {
                    FileInfo lockImageFI = new FileInfo(lockImageFile);
                    lockSymbolFileNameNode.Value = lockImageFI.Name;
                }
                lockSymbolNode.Attributes.Append(lockSymbolFileNameNode);
                XmlAttribute showLockSymbolNode = document.CreateAttribute("ShowLockSymbol");
                // Booleans are written by ToString as "True" or "False", which bool.Parse accepts
                // on load.
                showLockSymbolNode.Value = cfgClient.General.LockSymbol.ShowLockSymbol.ToString();
                lockSymbolNode.Attributes.Append(showLockSymbolNode);

                // CfgClient - General - Lock Symbol - Position
                XmlNode lockSymbolPositionNode = document.CreateElement("LockSymbolPosition");
                XmlAttribute cenetredNode = document.CreateAttribute("Centered");
                cenetredNode.Value = cfgClient.General.LockSymbol.Position.Centered.ToString();
                lockSymbolPositionNode.Attributes.Append(cenetredNode);
                XmlAttribute positionXNode = document.CreateAttribute("PositionX");
                // The x and y coordinates are written as integer text, and the reader reads them
                // back with int.Parse.
                positionXNode.Value = cfgClient.General.LockSymbol.Position.x.ToString();
                lockSymbolPositionNode.Attributes.Append(positionXNode);
                XmlAttribute positionYNode = document.CreateAttribute("PositionY");
                positionYNode.Value = cfgClient.General.LockSymbol.Position.y.ToString();
                lockSymbolPositionNode.Attributes.Append(positionYNode);
                lockSymbolNode.AppendChild(lockSymbolPositionNode);
                generalNode.AppendChild(lockSymbolNode);


                // Sections are appended in the order General, RemoteDisplay, RemoteSerialServer,
                // RemoteUsbServer. The reader finds each section by tag name, so this order is for
                // readability only.
                cfgClientNode.AppendChild(generalNode);

                // ********************************
                // * CfgClient - RemoteDisplay
                // ********************************

                XmlNode remoteDisplayNode = document.CreateElement("RemoteDisplay");
                XmlAttribute activeRDNode = document.CreateAttribute("Active");
                activeRDNode.Value = cfgClient.RemoteDisplay.Active.ToString();
                remoteDisplayNode.Attributes.Append(activeRDNode);
                XmlAttribute fitToClientScreenSizeNode = document.CreateAttribute("FitToClientScreenSize");
                fitToClientScreenSizeNode.Value = cfgClient.RemoteDisplay.FitToClientScreenSize.ToString();
                remoteDisplayNode.Attributes.Append(fitToClientScreenSizeNode);
                XmlAttribute forceTcpNode = document.CreateAttribute("ForceTcpVideoConnection");
                forceTcpNode.Value = cfgClient.RemoteDisplay.ForceTcpVideoConnection.ToString();
                remoteDisplayNode.Attributes.Append(forceTcpNode);
                XmlAttribute hostDisplayDeviceIdNode = document.CreateAttribute("HostDisplayDeviceId");
                // HostDisplayDeviceId is assigned without ToString, and the reader copies the
                // attribute text back unchanged.
                hostDisplayDeviceIdNode.Value = cfgClient.RemoteDisplay.HostDisplayDeviceId;
                remoteDisplayNode.Attributes.Append(hostDisplayDeviceIdNode);
                cfgClientNode.AppendChild(remoteDisplayNode);

                // ***********************************
                // * CfgClient - RemoteSerialServer
                // ***********************************
                XmlNode remoteSerialServerNode = document.CreateElement("RemoteSerialServer");
                XmlAttribute activeSSNode = document.CreateAttribute("Active");
                activeSSNode.Value = cfgClient.RemoteSerialServer.Active.ToString();
                remoteSerialServerNode.Attributes.Append(activeSSNode);

                // RemoteSerialPorts is always written, even when empty, with one RemoteSerialPort
                // child per port that carries only its name.
                XmlNode remoteSerialPortsNode = document.CreateElement("RemoteSerialPorts");

                // remote serial ports ...
                foreach (CplRemoteSerialPort remoteSerialPort in cfgClient.RemoteSerialServer.RemoteSerialPorts)
                {
                    XmlNode remoteSerialPortNode = document.CreateElement("RemoteSerialPort");
                    XmlAttribute remotePortNameNode = document.CreateAttribute("RemotePortName");
                    // On load, a port is recreated only when this RemotePortName attribute is
                    // present; a port element without it is skipped entirely.
                    remotePortNameNode.Value = remoteSerialPort.RemotePortName.ToString();
                    remoteSerialPortNode.Attributes.Append(remotePortNameNode);

                    remoteSerialPortsNode.AppendChild(remoteSerialPortNode);
                }

                remoteSerialServerNode.AppendChild(remoteSerialPortsNode);

                cfgClientNode.AppendChild(remoteSerialServerNode);

                // ***********************************
                // * CfgClient - RemoteUsbServer
                // ***********************************
                XmlNode remoteUsbServerNode = document.CreateElement("RemoteUsbServer");
                XmlAttribute activeUSNode = document.CreateAttribute("Active");
                activeUSNode.Value = cfgClient.RemoteUsbServer.Active.ToString();
                remoteUsbServerNode.Attributes.Append(activeUSNode);
                // The attribute name differs from the property it stores
                // (IgnoreClientSideConfiguredUsbDeviceUseLocalList). The reader uses this same
                // attribute name, so keep both sides in step when renaming.
                XmlAttribute ignoreUseLocalListClSideConfNode = document.CreateAttribute("IgnoreUseLocalListClientSideConfigured");
                ignoreUseLocalListClSideConfNode.Value = cfgClient.RemoteUsbServer.IgnoreClientSideConfiguredUsbDeviceUseLocalList.ToString();
                remoteUsbServerNode.Attributes.Append(ignoreUseLocalListClSideConfNode);

                // The four USB lists below use the same UsbDeviceMask layout with six attributes.
                // The reader tells them apart only by the enclosing list element, so a mask moved
                // to another list changes what it means.
                XmlNode usbDeviceBlackListNode = document.CreateElement("UsbDeviceBlackList");

                foreach (CplUsbDeviceMask usbDeviceMask in cfgClient.RemoteUsbServer.UsbDeviceBlackList)
                {
                    XmlNode usbDeviceMaskNode = document.CreateElement("UsbDeviceMask");
                    XmlAttribute nameNode2 = document.CreateAttribute("Name");
                    nameNode2.Value = usbDeviceMask.Name.ToString();
                    usbDeviceMaskNode.Attributes.Append(nameNode2);
                    XmlAttribute idVendorNode = document.CreateAttribute("VendorId");
                    // IDs are written as decimal text, and the reader parses them with
                    // ushort.Parse, which does not accept hex. A vendor ID of 0x046D is therefore
                    // written as "1133".
                    idVendorNode.Value = usbDeviceMask.VendorId.ToString();
                    usbDeviceMaskNode.Attributes.Append(idVendorNode);
                    XmlAttribute idProductNode = document.CreateAttribute("ProductId");
                    idProductNode.Value = usbDeviceMask.ProductId.ToString();
                    usbDeviceMaskNode.Attributes.Append(idProductNode);
                    XmlAttribute interfaceClassNode = document.CreateAttribute("InterfaceClass");
                    // The interface class, subclass and protocol are written as decimal text and
                    // read back with byte.Parse, so each must stay within 0 to 255.
                    interfaceClassNode.Value = usbDeviceMask.InterfaceClass.ToString();
                    usbDeviceMaskNode.Attributes.Append(interfaceClassNode);
                    XmlAttribute interfaceSubClassNode = document.CreateAttribute("InterfaceSubClass");
                    interfaceSubClassNode.Value = usbDeviceMask.InterfaceSubClass.ToString();
                    usbDeviceMaskNode.Attributes.Append(interfaceSubClassNode);
                    XmlAttribute interfaceProtocolNode = document.CreateAttribute("InterfaceProtocol");
                    interfaceProtocolNode.Value = usbDeviceMask.InterfaceProtocol.ToString();
                    usbDeviceMaskNode.Attributes.Append(interfaceProtocolNode);

                    usbDeviceBlackListNode.AppendChild(usbDeviceMaskNode);
                }

                remoteUsbServerNode.AppendChild(usbDeviceBlackListNode);

                // The UsbDeviceUseLocalList list is written exactly like the black list, with only
                // the source collection and the element name changed.
                XmlNode usbDeviceUseLocalListNode = document.CreateElement("UsbDeviceUseLocalList");

                foreach (CplUsbDeviceMask usbDeviceMask in cfgClient.RemoteUsbServer.UsbDeviceUseLocalList)
                {
                    XmlNode usbDeviceMaskNode = document.CreateElement("UsbDeviceMask");
                    XmlAttribute nameNode2 = document.CreateAttribute("Name");
                    nameNode2.Value = usbDeviceMask.Name.ToString();
                    usbDeviceMaskNode.Attributes.Append(nameNode2);
                    XmlAttribute idVendorNode = document.CreateAttribute("VendorId");
                    idVendorNode.Value = usbDeviceMask.VendorId.ToString();
                    usbDeviceMaskNode.Attributes.Append(idVendorNode);
                    XmlAttribute idProductNode = document.CreateAttribute("ProductId");
                    idProductNode.Value = usbDeviceMask.ProductId.ToString();
                    usbDeviceMaskNode.Attributes.Append(idProductNode);
                    XmlAttribute interfaceClassNode = document.CreateAttribute("InterfaceClass");
                    interfaceClassNode.Value = usbDeviceMask.InterfaceClass.ToString();
                    usbDeviceMaskNode.Attributes.Append(interfaceClassNode);
                    XmlAttribute interfaceSubClassNode = document.CreateAttribute("InterfaceSubClass");
                    interfaceSubClassNode.Value = usbDeviceMask.InterfaceSubClass.ToString();
                    usbDeviceMaskNode.Attributes.Append(interfaceSubClassNode);
                    XmlAttribute interfaceProtocolNode = document.CreateAttribute("InterfaceProtocol");
                    interfaceProtocolNode.Value = usbDeviceMask.InterfaceProtocol.ToString();
                    usbDeviceMaskNode.Attributes.Append(interfaceProtocolNode);

                    usbDeviceUseLocalListNode.AppendChild(usbDeviceMaskNode);
                }

                remoteUsbServerNode.AppendChild(usbDeviceUseLocalListNode);

                // The UsbDeviceWhiteList list follows the same pattern as the two lists above.
                XmlNode usbDeviceWhiteListNode = document.CreateElement("UsbDeviceWhiteList");

                foreach (CplUsbDeviceMask usbDeviceMask in cfgClient.RemoteUsbServer.UsbDeviceWhiteList)
                {
                    XmlNode usbDeviceMaskNode = document.CreateElement("UsbDeviceMask");
                    XmlAttribute nameNode2 = document.CreateAttribute("Name");
                    nameNode2.Value = usbDeviceMask.Name.ToString();
                    usbDeviceMaskNode.Attributes.Append(nameNode2);
                    XmlAttribute idVendorNode = document.CreateAttribute("VendorId");
                    idVendorNode.Value = usbDeviceMask.VendorId.ToString();
                    usbDeviceMaskNode.Attributes.Append(idVendorNode);
                    XmlAttribute idProductNode = document.CreateAttribute("ProductId");
                    idProductNode.Value = usbDeviceMask.ProductId.ToString();
                    usbDeviceMaskNode.Attributes.Append(idProductNode);
                    XmlAttribute interfaceClassNode = document.CreateAttribute("InterfaceClass");
                    interfaceClassNode.Value = usbDeviceMask.InterfaceClass.ToString();
                    usbDeviceMaskNode.Attributes.Append(interfaceClassNode);
                    XmlAttribute interfaceSubClassNode = document.CreateAttribute("InterfaceSubClass");
                    interfaceSubClassNode.Value = usbDeviceMask.InterfaceSubClass.ToString();
                    usbDeviceMaskNode.Attributes.Append(interfaceSubClassNode);
                    XmlAttribute interfaceProtocolNode = document.CreateAttribute("InterfaceProtocol");
                    interfaceProtocolNode.Value = usbDeviceMask.InterfaceProtocol.ToString();
                    usbDeviceMaskNode.Attributes.Append(interfaceProtocolNode);

                    usbDeviceWhiteListNode.AppendChild(usbDeviceMaskNode);
                }

                remoteUsbServerNode.AppendChild(usbDeviceWhiteListNode);

                // UsbReservedPortList also holds UsbDeviceMask entries, written with the same six
                // attributes.
                XmlNode usbReservedPortListNode = document.CreateElement("UsbReservedPortList");

                foreach (CplUsbDeviceMask usbDeviceMask in cfgClient.RemoteUsbServer.UsbReservedPortList)
                {
                    XmlNode usbDeviceMaskNode = document.CreateElement("UsbDeviceMask");
                    XmlAttribute nameNode2 = document.CreateAttribute("Name");
                    nameNode2.Value = usbDeviceMask.Name.ToString();
                    usbDeviceMaskNode.Attributes.Append(nameNode2);
                    XmlAttribute idVendorNode = document.CreateAttribute("VendorId");
                    idVendorNode.Value = usbDeviceMask.VendorId.ToString();
                    usbDeviceMaskNode.Attributes.Append(idVendorNode);
                    XmlAttribute idProductNode = document.CreateAttribute("ProductId");
                    idProductNode.Value = usbDeviceMask.ProductId.ToString();
                    usbDeviceMaskNode.Attributes.Append(idProductNode);
                    XmlAttribute interfaceClassNode = document.CreateAttribute("InterfaceClass");
                    interfaceClassNode.Value = usbDeviceMask.InterfaceClass.ToString();
                    usbDeviceMaskNode.Attributes.Append(interfaceClassNode);
                    XmlAttribute interfaceSubClassNode = document.CreateAttribute("InterfaceSubClass");
                    interfaceSubClassNode.Value = usbDeviceMask.InterfaceSubClass.ToString();
                    usbDeviceMaskNode.Attributes.Append(interfaceSubClassNode);
                    XmlAttribute interfaceProtocolNode = document.CreateAttribute("InterfaceProtocol");
                    interfaceProtocolNode.Value = usbDeviceMask.InterfaceProtocol.ToString();
                    usbDeviceMaskNode.Attributes.Append(interfaceProtocolNode);

                    usbReservedPortListNode.AppendChild(usbDeviceMaskNode);
                }

                remoteUsbServerNode.AppendChild(usbReservedPortListNode);

                cfgClientNode.AppendChild(remoteUsbServerNode);

                // The finished CfgClient is attached only after all four sections have been built
                // for this client.
                cfgClientsNode.AppendChild(cfgClientNode);
            }

            rootNode.AppendChild(cfgClientsNode);
            // The root is appended after the declaration, giving the document its single root
            // element.
            document.AppendChild(rootNode);

            // Save runs only once the whole tree has been built. If building throws first, the
            // existing file at path is left untouched. Save replaces any file already at path.
            document.Save(path);
        }

        /// <summary>
        /// Returns null only when the file cannot be loaded or parsed as XML. In every other case
        /// it returns a config, which may have no clients. Each lock symbol file name is joined
        /// onto lockSymbolStoreDirectory. Message boxes are shown for load failures and for every
        /// client that is dropped.
        /// </summary>
        public static CplConfig fromXmlFile(string xmlFilePath, string lockSymbolStoreDirectory)

        {
            XmlDocument doc = new XmlDocument();
            try
            {
                // A missing file, denied access and malformed XML all end here, with the same
                // message box and a null result.
                doc.Load(xmlFilePath);
            }
            catch
            {
                MessageBox.Show("Load XML file failed.", "CP-Link 3 Load Config", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }

            CplConfig config = new CplConfig();

            // GetElementsByTagName searches the whole document and takes the first CfgClients
            // found. Indexing an empty XmlNodeList gives null rather than throwing, which is why
            // null is checked here. Without CfgClients, an empty config is returned.
            XmlNode cfgClientsNode = doc.GetElementsByTagName("CfgClients")[0];
            if (cfgClientsNode != null)
            {
                // Every element child of CfgClients is treated as a client, whatever its tag name,
                // and each one is added to config even if all of its sections are missing.
                for (int i = 0; i < cfgClientsNode.ChildNodes.Count; i++)
                {
                    // declare the next CplCfgClient
                    CplCfgClient newCfgClient = new CplCfgClient();

                    // next element to work with; comments and other non-element nodes are skipped
                    XmlElement el1 = cfgClientsNode.ChildNodes[i] as XmlElement;
                    if (el1 == null)
                        continue;

                    // GetElementsByTagName searches all descendants of the client element and
                    // takes the first General. A missing General leaves all of its values at the
                    // defaults of the new CplCfgClient.
                    XmlNode generalNode = el1.GetElementsByTagName("General")[0];
                    if (generalNode != null)
                    {
                        // General ...
                        try
                        {
                            // For a missing attribute the Attributes indexer returns null, so
                            // InnerText throws NullReferenceException. The empty catch keeps the
                            // default value. Every try block below works the same way, so each
                            // value fails on its own without affecting the others.
                            newCfgClient.General.Name = generalNode.Attributes["Name"].InnerText;
                        }
                        catch
                        { }

                        try
                        {
                            string ipAddress = generalNode.Attributes["IpAddress"].InnerText;
                            newCfgClient.General.IpAddress = (uint)IPAddress.Parse(ipAddress).Address;
                        }
                        catch
                        { }

                        try
                        {
                            newCfgClient.General.Comment = generalNode.Attributes["Comment"].InnerText;
                        }
                        catch
                        { }

                        try
                        {
                            newCfgClient.General.Model = generalNode.Attributes["Model"].InnerText;
                        }
                        catch
                        { }

                        XmlNode hidFocusNode = ((XmlElement)generalNode).GetElementsByTagName("HidFocus")[0];
                        if (hidFocusNode != null)
                        {
                            try
                            {
                                // uint.Parse rejects "-1" and anything above 4294967295, so the
                                // timeout then keeps its default.
                                newCfgClient.General.HidFocus.AutoFocusTimeout = uint.Parse(hidFocusNode.Attributes["AutoFocusTimeout"].InnerText);
                            }
                            catch
                            { }

                            try
                            {
                                string val = hidFocusNode.Attributes["Mode"].InnerText;
                                // The comparison is ordinal and case-sensitive, so differently
                                // cased text, or any unknown value, selects auto. Only a missing
                                // Mode attribute leaves the default mode unchanged.
                                if (val.Equals(ECplHidFocusMode.CplHidFocusManual.ToString()))
                                {
                                    newCfgClient.General.HidFocus.Mode = ECplHidFocusMode.CplHidFocusManual;
                                }
                                else
                                {
                                    newCfgClient.General.HidFocus.Mode = ECplHidFocusMode.CplHidFocusAuto;
                                }
                            }
                            catch
                            { }

                            try
                            {
                                // bool.Parse accepts "True" or "False" in any case, with
                                // surrounding spaces allowed. Text such as "1" or "yes" throws and
                                // keeps the default.
                                newCfgClient.General.HidFocus.MouseClipping = bool.Parse(hidFocusNode.Attributes["MouseClipping"].InnerText);
                            }
                            catch
                            { }
                        }

                        XmlNode lockSymbolNode = ((XmlElement)generalNode).GetElementsByTagName("LockSymbol")[0];
                        if (lockSymbolNode != null)
                        {
                            // look up the filepath ...
                            try
                            {
                                string lockImageFile = lockSymbolNode.Attributes["FileName"].InnerText;
                                if (!string.IsNullOrEmpty(lockImageFile))
                                {
                                    // The stored name is joined onto the caller's directory with a
                                    // backslash. Whether the file exists is not checked here, and
                                    // an empty FileName leaves ImageFile at its default.
                                    newCfgClient.General.LockSymbol.ImageFile = lockSymbolStoreDirectory + "\\" + lockImageFile;
                                }
                            }
                            catch
                            { }

                            try
                            {
                                newCfgClient.General.LockSymbol.ShowLockSymbol = bool.Parse(lockSymbolNode.Attributes["ShowLockSymbol"].InnerText);
                            }
                            catch
                            { }

                            // The position is looked up only under LockSymbol, so a
                            // LockSymbolPosition placed elsewhere is ignored.
                            XmlNode lockPositionNode = ((XmlElement)lockSymbolNode).GetElementsByTagName("LockSymbolPosition")[0];
                            if (lockPositionNode != null)
                            {
                                try
                                {
                                    newCfgClient.General.LockSymbol.Position.Centered = bool.Parse(lockPositionNode.Attributes["Centered"].InnerText);
                                }
                                catch
                                { }

                                try
                                {
                                    // int.Parse accepts negative coordinates. Text outside the int
                                    // range, or text that is not a number, keeps the default.
                                    newCfgClient.General.LockSymbol.Position.x = int.Parse(lockPositionNode.Attributes["PositionX"].InnerText);
                                }
                                catch
                                { }

                                try
                                {
                                    newCfgClient.General.LockSymbol.Position.y = int.Parse(lockPositionNode.Attributes["PositionY"].InnerText);
                                }
                                catch
                                { }
                            }
                        }
                    }

                    // RemoteDisplay is searched among the client's descendants. When it is
                    // missing, all four display settings keep their defaults.
                    XmlNode remoteDisplayNode = el1.GetElementsByTagName("RemoteDisplay")[0];
                    if (remoteDisplayNode != null)
                    {
                        // RemoteDisplay ...
                        try
                        {
                            newCfgClient.RemoteDisplay.Active = bool.Parse(remoteDisplayNode.Attributes["Active"].InnerText);
                        }
                        catch
                        { }

                        try
                        {
                            newCfgClient.RemoteDisplay.FitToClientScreenSize = bool.Parse(remoteDisplayNode.Attributes["FitToClientScreenSize"].InnerText);
                        }
                        catch
                        { }

                        try
                        {
                            newCfgClient.RemoteDisplay.ForceTcpVideoConnection = bool.Parse(remoteDisplayNode.Attributes["ForceTcpVideoConnection"].InnerText);
                        }
                        catch
                        { }

                        try
                        {
                            // The device ID is copied as text with no parsing, so any string is
                            // accepted.
                            newCfgClient.RemoteDisplay.HostDisplayDeviceId = remoteDisplayNode.Attributes["HostDisplayDeviceId"].InnerText;
                        }
                        catch
                        { }
                    }

                    XmlNode remoteSerialServerNode = el1.GetElementsByTagName("RemoteSerialServer")[0];
                    if (remoteSerialServerNode != null)
                    {
                        // RemoteSerialServer ...
                        try
                        {
                            // The serial server's Active flag is parsed on its own, separately
                            // from its port list.
                            newCfgClient.RemoteSerialServer.Active = bool.Parse(remoteSerialServerNode.Attributes["Active"].InnerText);
                        }
                        catch
                        { }

                        XmlNode remoteSerialPortsNode = ((XmlElement)remoteSerialServerNode).GetElementsByTagName("RemoteSerialPorts")[0];
                        if (remoteSerialPortsNode != null)
                        {
                            // The loop runs over ChildNodes by index and skips every node that is
                            // not an element, such as comments or whitespace.
                            for (int n = 0; n < remoteSerialPortsNode.ChildNodes.Count; n++)
                            {
                                XmlElement el2 = remoteSerialPortsNode.ChildNodes[n] as XmlElement;
                                if (el2 == null)
                                    continue;

                                // The port is added only after its name has been read. So a
                                // RemoteSerialPort element without RemotePortName is dropped,
                                // unlike the USB masks below, which are always added.
                                try
                                {
                                    CplRemoteSerialPort remoteSerialPort = new CplRemoteSerialPort();
                                    remoteSerialPort.RemotePortName = el2.Attributes["RemotePortName"].InnerText;
                                    newCfgClient.RemoteSerialServer.RemoteSerialPorts.Add(remoteSerialPort);
                                }
                                catch
                                { }
                            }
                        }
                    }

                    XmlNode remoteUsbServerNode = el1.GetElementsByTagName("RemoteUsbServer")[0];
                    if (remoteUsbServerNode != null)
                    {
                        // RemoteUsbServer ...
                        try
                        {
                            newCfgClient.RemoteUsbServer.Active = bool.Parse(remoteUsbServerNode.Attributes["Active"].InnerText);
                        }
                        catch
                        { }

                        try
                        {
                            // The reader uses the same attribute name as toXmlFile, which differs
                            // from the property name.
                            newCfgClient.RemoteUsbServer.IgnoreClientSideConfiguredUsbDeviceUseLocalList = bool.Parse(remoteUsbServerNode.Attributes["IgnoreUseLocalListClientSideConfigured"].InnerText);
                        }
                        catch
                        { }

                        XmlNode usbDeviceBlackListNode = ((XmlElement)remoteUsbServerNode).GetElementsByTagName("UsbDeviceBlackList")[0];
                        if (usbDeviceBlackListNode != null)
                        {
                            // "*" selects the element children only, so comments are skipped here and below.
                            foreach (XmlElement el2 in usbDeviceBlackListNode.SelectNodes("*"))
                            {
                                // A new mask is created for each element child and each field is
                                // parsed separately. The mask is added even when every attribute
                                // fails, so a bare UsbDeviceMask element becomes an entry with all
                                // default values.
                                CplUsbDeviceMask usbDeviceMask = new CplUsbDeviceMask();

                                try
                                {
                                    usbDeviceMask.Name = el2.Attributes["Name"].InnerText;
                                }
                                catch
                                { }

                                try
                                {
                                    // ushort.Parse accepts only 0 to 65535. For example, "70000"
                                    // throws OverflowException and the VendorId keeps its default.
                                    usbDeviceMask.VendorId = ushort.Parse(el2.Attributes["VendorId"].InnerText);
                                }
                                catch
                                { }

                                try
                                {
                                    usbDeviceMask.ProductId = ushort.Parse(el2.Attributes["ProductId"].InnerText);
                                }
                                catch
                                { }

                                try
                                {
                                    // byte.Parse accepts only 0 to 255, so "256" or "-1" keeps the
                                    // default InterfaceClass.
                                    usbDeviceMask.InterfaceClass = byte.Parse(el2.Attributes["InterfaceClass"].InnerText);
                                }
                                catch
                                { }

                                try
                                {
                                    usbDeviceMask.InterfaceSubClass = byte.Parse(el2.Attributes["InterfaceSubClass"].InnerText);
                                }
                                catch
                                { }

                                try
                                {
                                    usbDeviceMask.InterfaceProtocol = byte.Parse(el2.Attributes["InterfaceProtocol"].InnerText);
                                }
                                catch
                                { }

                                newCfgClient.RemoteUsbServer.UsbDeviceBlackList.Add(usbDeviceMask);
                            }
                        }

                        // The UsbDeviceUseLocalList is read with the same per-attribute pattern as
                        // the black list.
                        XmlNode usbDeviceUseLocalListNode = ((XmlElement)remoteUsbServerNode).GetElementsByTagName("UsbDeviceUseLocalList")[0];
                        if (usbDeviceUseLocalListNode != null)
                        {
                            foreach (XmlElement el2 in usbDeviceUseLocalListNode.SelectNodes("*"))
                            {
                                CplUsbDeviceMask usbDeviceMask = new CplUsbDeviceMask();

                                try
                                {
                                    usbDeviceMask.Name = el2.Attributes["Name"].InnerText;
                                }
                                catch
                                { }

                                try
                                {
                                    usbDeviceMask.VendorId = ushort.Parse(el2.Attributes["VendorId"].InnerText);
                                }
                                catch
                                { }

                                try
                                {
                                    usbDeviceMask.ProductId = ushort.Parse(el2.Attributes["ProductId"].InnerText);
                                }
                                catch
                                { }

                                try
                                {
                                    usbDeviceMask.InterfaceClass = byte.Parse(el2.Attributes["InterfaceClass"].InnerText);
                                }
                                catch
                                { }

                                try
                                {
                                    usbDeviceMask.InterfaceSubClass = byte.Parse(el2.Attributes["InterfaceSubClass"].InnerText);
                                }
                                catch
                                { }

                                try
                                {
                                    usbDeviceMask.InterfaceProtocol = byte.Parse(el2.Attributes["InterfaceProtocol"].InnerText);
                                }
                                catch
                                { }

                                newCfgClient.RemoteUsbServer.UsbDeviceUseLocalList.Add(usbDeviceMask);
                            }
                        }

                        // The UsbDeviceWhiteList is read the same way and added to its own
                        // collection.
                        XmlNode usbDeviceWhiteListNode = ((XmlElement)remoteUsbServerNode).GetElementsByTagName("UsbDeviceWhiteList")[0];
                        if (usbDeviceWhiteListNode != null)
                        {
                            foreach (XmlElement el2 in usbDeviceWhiteListNode.SelectNodes("*"))
                            {
                                CplUsbDeviceMask usbDeviceMask = new CplUsbDeviceMask();

                                try
                                {
                                    usbDeviceMask.Name = el2.Attributes["Name"].InnerText;
                                }
                                catch
                                { }

                                try
                                {
                                    usbDeviceMask.VendorId = ushort.Parse(el2.Attributes["VendorId"].InnerText);
                                }
                                catch
                                { }

                                try
                                {
                                    usbDeviceMask.ProductId = ushort.Parse(el2.Attributes["ProductId"].InnerText);
                                }
                                catch
                                { }

                                try
                                {
                                    usbDeviceMask.InterfaceClass = byte.Parse(el2.Attributes["InterfaceClass"].InnerText);
                                }
                                catch
                                { }

                                try
                                {
                                    usbDeviceMask.InterfaceSubClass = byte.Parse(el2.Attributes["InterfaceSubClass"].InnerText);
                                }
                                catch
                                { }

                                try
                                {
                                    usbDeviceMask.InterfaceProtocol = byte.Parse(el2.Attributes["InterfaceProtocol"].InnerText);
                                }
                                catch
                                { }

                                newCfgClient.RemoteUsbServer.UsbDeviceWhiteList.Add(usbDeviceMask);
                            }
                        }

                        // The UsbReservedPortList entries are read as UsbDeviceMask values, like
                        // the other three lists.
                        XmlNode usbReservedPortListNode = ((XmlElement)remoteUsbServerNode).GetElementsByTagName("UsbReservedPortList")[0];
                        if (usbReservedPortListNode != null)
                        {
                            foreach (XmlElement el2 in usbReservedPortListNode.SelectNodes("*"))
                            {
                                CplUsbDeviceMask usbDeviceMask = new CplUsbDeviceMask();

                                try
                                {
                                    usbDeviceMask.Name = el2.Attributes["Name"].InnerText;
                                }
                                catch
                                { }

                                try
                                {
                                    usbDeviceMask.VendorId = ushort.Parse(el2.Attributes["VendorId"].InnerText);
                                }
                                catch
                                { }

                                try
                                {
                                    usbDeviceMask.ProductId = ushort.Parse(el2.Attributes["ProductId"].InnerText);
                                }
                                catch
                                { }

                                try
                                {
                                    usbDeviceMask.InterfaceClass = byte.Parse(el2.Attributes["InterfaceClass"].InnerText);
                                }
                                catch
                                { }

                                try
                                {
                                    usbDeviceMask.InterfaceSubClass = byte.Parse(el2.Attributes["InterfaceSubClass"].InnerText);
                                }
                                catch
                                { }

                                try
                                {
                                    usbDeviceMask.InterfaceProtocol = byte.Parse(el2.Attributes["InterfaceProtocol"].InnerText);
                                }
                                catch
                                { }

                                newCfgClient.RemoteUsbServer.UsbReservedPortList.Add(usbDeviceMask);
                            }
                        }
                    }


                    //******************************************
                    // register done, add entry to config store
                    //******************************************
                    config.CfgClients.Add(newCfgClient);
                }
            }

            // keep clients with a unique IP address only
            CplConfig retVal = new CplConfig();

            // The table is keyed by the uint address, which is boxed. Boxed uint equality compares
            // values, so two clients with the same address count as a duplicate.
            System.Collections.Hashtable foundIpAddress = new System.Collections.Hashtable();

            // Clients are checked in file order, so when two share an address the first one read
            // is kept.
            foreach (CplCfgClient cfgEntry in config.CfgClients)
            {
                if (cfgEntry.General.IpAddress == 0)
                {
                    MessageBox.Show("Invalid IpAddress specified: \"0\"" + "\n" + "Client will be ignored." , "CP-Link 3 Save Config", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    if (foundIpAddress.ContainsKey(cfgEntry.General.IpAddress))
                    {
                        MessageBox.Show("Multiple defined IpAddress:" + new IPAddress(cfgEntry.General.IpAddress).ToString() + "\n" + "Client will be ignored.", "CP-Link 3 Save Config", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        foundIpAddress.Add(cfgEntry.General.IpAddress, cfgEntry);

                        //*********************************************
                        // register done, return complete config store
                        //*********************************************
                        retVal.CfgClients.Add(cfgEntry);
                    }
                }
            }

            // The filtered retVal is returned, not config, so the caller never sees the dropped
            // clients.
            return retVal;
        }
    }
}
