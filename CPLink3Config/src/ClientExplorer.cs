using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CPLink3ControlLib;

namespace CPLink3Config
{    
    public partial class ClientExplorer : Form
    {
        /// <summary>
        /// Carries the client's IP string (the client node Name), the target mask list and the new
        /// mask to AddDeviceMaskEvt subscribers.
        /// </summary>
        internal class EventArgsAddDeviceMask
        {
            #region GET and SET
            internal string ClientsIpAddress { get { return _clientsIpAddress; } }
            internal CplUsbDeviceMask DeviceMask { get { return _deviceMask; } }
            internal EUsbDeviceMaskCollType DeviceMaskType { get { return _deviceMaskType; } }
            #endregion

            private string _clientsIpAddress;
            private EUsbDeviceMaskCollType _deviceMaskType;
            private CplUsbDeviceMask _deviceMask;

            internal EventArgsAddDeviceMask(string clientsIpAddress, EUsbDeviceMaskCollType deviceMaskType, CplUsbDeviceMask deviceMask)
            {
                _clientsIpAddress = clientsIpAddress;
                _deviceMaskType = deviceMaskType;          
                _deviceMask = deviceMask;
            }
        }

        //define signature for user defined event
        internal delegate void EventHandlerAddDeviceMask(object sender, EventArgsAddDeviceMask e);

        //event for adding devicemask to configuration
        internal event EventHandlerAddDeviceMask AddDeviceMaskEvt;

        //define steamstring names for the different components
        private enum ECplComponent
        {
            Usb = 0,
            Serial,
            Gfx,
            HidFocus
        };

        /// <summary>
        /// Indexed by (int)ECplComponent, so the order must match the enum. These strings are also
        /// the keys of component child nodes, the Component column text of log rows, and the order
        /// of the component filter dropdown items.
        /// </summary>
        private string[] CplComponentStrings =
            {
                "USB Server",
                "Serial Port Server",
                "Remote Graphics Client",
                "Remote HID Focus"
            };

        //outputfilter for clients
        private enum EOutputFilterClient
        {
            AllClients = 0,
            OnlySelectedClient,
        };
        /// <summary>
        /// Order must match EOutputFilterClient, because the filter reads
        /// DropDownItems[(int)EOutputFilterClient.OnlySelectedClient].
        /// </summary>
        private string[] OutputFilterClientStrings =
            {
                "All Clients",
                "Only Selected Client",
            };

        //define headerstring names for the different onscreen messages
        private enum EOutputFilterMessage
        {
            AllMessages = 0,
            OnlyErrorMessages
        };

        /// <summary>
        /// Order must match EOutputFilterMessage, because the filter reads
        /// DropDownItems[(int)EOutputFilterMessage.OnlyErrorMessages].
        /// </summary>
        private string[] OutputFilterMessageStrings =
            {
                "All Messages",
                "Only Error Messages"
            };

        //defines the image names in the image strip and hence everywhere we treat icons ...
        private enum ESerialPortIconCodes
        {
            Standard = 0,
        };

        private enum EGeneralIconCodes
        {
            Client = 0,
        };

        //timestampformat
        private string szTimestampPattern = "G";

        //the following define the positions of the icons in the image strip
        //as matters stand at the moment, all icons are in just one image strip
        private static int imageStripOffsetOpStateCodes = 0;
        /// <summary>
        /// These values are used as image indices as they stand, without adding
        /// imageStripOffsetOpStateCodes. They match the strip only while that offset is 0. Op state
        /// icons take 0 to 4, the client icon is at 6, USB status icons at 7 to 10 and the serial
        /// port icon at 11.
        /// </summary>
        private static int imageStripOffsetGeneralIcons = 6; //realtive offset from current position of imageStripOffsetOpStateCodes
        private static int imageStripOffsetUsbStatusIcons = 7; //realtive offset from current position of imageStripOffsetOpStateCodes
        private static int imageStripOffsetSerialportIcons = 11; //realtive offset from current position of imageStripOffsetOpStateCodes

        // ClientExplorer local properties
        // if autoscroll is set, the Output section is kept on the last visible row
        private bool bOutputAutoScroll = true;

        // ImageList with all needed icons which should be shown in controls
        private ImageList imageStrip;

        // helper class for reading out the 3x00's CplConfig structue
        private CplConfigReader ConfigReader;

        // helper class for reading out the 3x00's CplState structure
        private CplStateReader StateReader;

        // helper which helps to populate the treeview initially
        private bool bFillTvInitial = false;

        // holds the last selected client node (which is a root node)
        private TreeNode lastSelectedClientNode = null;

        public ClientExplorer()
        {
            InitializeComponent();

            //state image strip: op states 0..4, client 6, usb device states 7..10, serial port 11 (blank placeholders)
            imageStrip = new ImageList(this.components);
            for (int i = 0; i <= imageStripOffsetSerialportIcons; i++)
                imageStrip.Images.Add(new Bitmap(16, 16));
            tv_clients.StateImageList = imageStrip;

            ConfigReader = new CplConfigReader();
            StateReader = new CplStateReader();
            ConfigReader.ConfigChanged += ConfigReader_ConfigChanged;

            OutputPanelInit();
        }

        /////////////////////////////////////////////////////////////////////////////////////////////
        // shown event of clientexplorer form
        /////////////////////////////////////////////////////////////////////////////////////////////
        private void ClientExplorer_Shown(object sender, EventArgs e)
        {
            //if the form is being shown fill the view with data from connected cplinkserver
           
            //* popolate the treeview
            tvClientsFillFromConfig();
        }

        private void ClientExplorer_FormClosing(object sender, FormClosingEventArgs e)
        {
            //no more config and state events for this form
            ConfigReader.ConfigChanged -= ConfigReader_ConfigChanged;
            tvClientsCleanup();
        }

        //the config reader's thread reports an applied configuration
        private void ConfigReader_ConfigChanged(ECplConfigChangeCause ChangeCause)
        {
            this.BeginInvoke((MethodInvoker)delegate
            {
                OnConfigReader_ConfigChanged(ChangeCause);
            });
        }

        private void OnConfigReader_ConfigChanged(ECplConfigChangeCause ChangeCause)
        {
            if (ChangeCause != ECplConfigChangeCause.CplConfigChangeCauseApplyComplete)
                return;

            CplConfig config = null;
            CplConfigStatus configStatus = null;
            ConfigReader.RetrieveConfig(out config, ref configStatus);

            lock (tv_clients)
            {
                //remove the nodes of clients that are no longer configured
                List<TreeNode> removedClientNodes = new List<TreeNode>();
                foreach (TreeNode clientNode in tv_clients.Nodes)
                {
                    bool bConfigured = false;
                    foreach (CplCfgClient cfgClient in config.CfgClients)
                    {
                        if (new System.Net.IPAddress(cfgClient.General.IpAddress).ToString().Equals(clientNode.Name))
                        {
                            bConfigured = true;
                            break;
                        }
                    }
                    if (!bConfigured)
                        removedClientNodes.Add(clientNode);
                }
                foreach (TreeNode clientNode in removedClientNodes)
                    tvClientsCleanupAndRemoveClientNode(clientNode);

                //update the existing client nodes, add the new ones
                foreach (CplCfgClient cfgClient in config.CfgClients)
                {
                    if (tv_clients.Nodes.ContainsKey(new System.Net.IPAddress(cfgClient.General.IpAddress).ToString()))
                        tvClientsUpdateClientNodeAfterConfigChange(cfgClient);
                    else
                        tvClientsAddClientNode(cfgClient);
                }
            }
        }

        #region Statereader callback events

            /// <summary>
            /// BeginInvoke posts the handler to the UI thread and returns without waiting, so the
            /// state reader thread is never blocked by the form. Sender is cast to the state object
            /// that tags the matching component node.
            /// </summary>
            private void StateGraphicsClient_Changed(Object Sender, CplStateGraphicsClientChangedEventArgs e)
            {
                //.... we get this event every second
                this.BeginInvoke((MethodInvoker)delegate
                            {
                                //have to check if invoke is required, because this callback is running in the  
                                //CplStateReader class' thread, updateVnc invokes some winform controls  which is      
                                //not alowed that way. control access must be done in the applications UI thread.              
                                OnStateGraphicsClient_Changed((CplStateGraphicsClient)Sender, e);
                            });
            }

            private void StateGraphicsClient_Error(Object Sender, CplStateErrorEventArgs e)
            {

                this.BeginInvoke((MethodInvoker)delegate
                {
                    //have to check if invoke is required, because this callback is running in the  
                    //CplStateReader class' thread, graphicsclienterror invokes some winform controls  which is                                                            
                    //not alowed that way. control access must be done in the applications UI thread.
                    OnStateGraphicsClient_Error((CplStateGraphicsClient)Sender, e);
                });

            }

            private void StateRemoteUsbServer_UsbHubChange(Object Sender, CplStateRemoteUsbServerHubChangeEventArgs e)
            {
                this.BeginInvoke((MethodInvoker)delegate
                {
                    //have to check if invoke is required, because this callback is running in the  
                    //CplStateReader class' thread, updateVnc invokes some winform controls  which is                                        
                    //not alowed that way. control access must be done in the applications UI thread.                  
                    OnStateRemoteUsbServer_UsbHubChange((CplStateRemoteUsbServer)Sender, e);
                });
            }            

            private void StateRemoteUsbServer_Error(Object Sender, CplStateErrorEventArgs e)
            {
                this.BeginInvoke((MethodInvoker)delegate
                {
                    //have to check if invoke is required, because this callback is running in the  
                    //CplStateReader class' thread, updateVnc invokes some winform controls  which is                                    
                    //not alowed that way. control access must be done in the applications UI thread.                  
                    OnStateUsbRemoteServer_Error((CplStateRemoteUsbServer)Sender, e);
                });
            }

            private void StateRemoteSerialPortServer_Error(Object Sender, CplStateErrorEventArgs e)
            {
                this.BeginInvoke((MethodInvoker)delegate
                {
                    //have to check if invoke is required, because this callback is running in the  
                    //CplStateReader class' thread, updateVnc invokes some winform controls  which is                                                            
                    //not alowed that way. control access must be done in the applications UI thread.
                    OnStateSerialPortServer_Error((CplStateRemoteSerialPortServer)Sender, e);
                });
            }

            private void StateRemoteSerialPortServer_Change(Object Sender, CplStateRemoteSerialPortServerChangeEventArgs e)
            {
                //.... we get this event every second
                this.BeginInvoke((MethodInvoker)delegate
                {
                    //have to check if invoke is required, because this callback is running in the  
                    //CplStateReader class' thread, updateVnc invokes some winform controls  which is                                                            
                    //not alowed that way. control access must be done in the applications UI thread.
                    OnStateRemoteSerialPortServer_Change((CplStateRemoteSerialPortServer)Sender, e);
                });
            }

        #endregion

        #region Onscreen Tree functions

        //translates an operation state code into a state image index
        private static int CplOpStateCodeToStateImageIndex(ECplOpStateCode code)
        {
            // Starting gives 1, Running 2, Warning 3 and Error 4; any other code gives the base
            // index 0.
            switch (code)
            {
                case ECplOpStateCode.CplStateCodeInitializing:
                    return imageStripOffsetOpStateCodes + 1;
                case ECplOpStateCode.CplStateCodeOperating:
                    return imageStripOffsetOpStateCodes + 2;
                case ECplOpStateCode.CplStateCodeWaitingForConnection:
                    return imageStripOffsetOpStateCodes + 3;
                case ECplOpStateCode.CplStateCodeError:
                    return imageStripOffsetOpStateCodes + 4;
                default:
                    return imageStripOffsetOpStateCodes;
            }
        }

        //translates a general icon code into a state image index
        private static int CplGeneralIconCodeToStateImageIndes(EGeneralIconCodes code)
        {
            switch (code)
            {
                case EGeneralIconCodes.Client:
                    return imageStripOffsetGeneralIcons;
                default:
                    // -1 means no state image is shown.
                    return -1;
            }
        }

        private void tvClientsFillFromConfig()
        {
            CplConfig config = null;
            CplConfigStatus configStatus = null;

            //populate the treeview with data extracted from the cplink3 confguration  
            ConfigReader.RetrieveConfig(out config, ref configStatus);

            //disables masking events (changed, error)
            //is needed during treeview creation, so no mask events occur if the treeview fills masks with the first change event
            bFillTvInitial = true;

            foreach (CplCfgClient cfgClient in config.CfgClients)
            {
                tvClientsAddClientNode(cfgClient);
            }

            bFillTvInitial = false;
        }

        private void tvClientsAddClientNode(CplCfgClient cfgClient)
        {
            //Convert Client IP address to (string) 
            System.Net.IPAddress ipAddr = new System.Net.IPAddress(cfgClient.General.IpAddress);

            //add client's IP address to treeview
            TreeNode clientNode;
            lock (tv_clients)
            {
                clientNode = new TreeNode();
                //! node name contains clients ip address
                clientNode.Name = ipAddr.ToString();
                clientNode.Text = tvClientsMakeClientNodeText(cfgClient);
                clientNode.Tag = cfgClient;
                clientNode.StateImageIndex = CplGeneralIconCodeToStateImageIndes(EGeneralIconCodes.Client);

                //if clients remote usb server is active ...
                if (cfgClient.RemoteUsbServer.Active)
                {
                    tvClientsAddComponentNodeToClientNode(clientNode, ECplComponent.Usb, cfgClient);
                }

                //if clients remote serial port server is active ...
                if (cfgClient.RemoteSerialServer.Active)
                {
                    tvClientsAddComponentNodeToClientNode(clientNode, ECplComponent.Serial, cfgClient);
                }

                //if clients remote graphics client is active ...
                if (cfgClient.RemoteDisplay.Active)
                {
                    tvClientsAddComponentNodeToClientNode(clientNode, ECplComponent.Gfx, cfgClient);
                }

                // Child component nodes are built first, and the client node is attached inside
                // BeginUpdate/EndUpdate, so the tree repaints once.
                tv_clients.BeginUpdate();
                //addnode
                tv_clients.Nodes.Add(clientNode);
                //autoexpand
                clientNode.Expand();
                tv_clients.EndUpdate();
            }
        }

        //creates the node string based on client name and IP address
        private string tvClientsMakeClientNodeText(CplCfgClient cfgClient)
        {
            System.Net.IPAddress ipAddr = new System.Net.IPAddress(cfgClient.General.IpAddress);

            if (!string.IsNullOrEmpty(cfgClient.General.Name))   //not empty or null
            {
                return cfgClient.General.Name + " - " + ipAddr.ToString();
            }
            else
            {
                /* if there is no name given in config file, the node text contains just the clients ip address */
                return ipAddr.ToString();
            }

        }

        /// <summary>
        /// Adds the component node (Name and Text are the component string) tagged with the
        /// component's state object and subscribes its events; the state arrives with them.
        /// </summary>
        private void tvClientsAddComponentNodeToClientNode(TreeNode clientNode, ECplComponent cplComponent, CplCfgClient cfgClient)
        {
            TreeNode componentNode = new TreeNode();
            componentNode.Name = CplComponentStrings[(int)cplComponent];
            componentNode.Text = CplComponentStrings[(int)cplComponent];
            componentNode.StateImageIndex = imageStripOffsetOpStateCodes;

            try
            {
                switch (cplComponent)
                {
                    case ECplComponent.Usb:
                        CplStateRemoteUsbServer stateRemoteUsbServer = StateReader.RetrieveStateRemoteUsbServer(cfgClient.General.IpAddress);
                        componentNode.Tag = stateRemoteUsbServer;
                        stateRemoteUsbServer.UsbHubChange += StateRemoteUsbServer_UsbHubChange;
                        stateRemoteUsbServer.Error += StateRemoteUsbServer_Error;
                        break;

                    case ECplComponent.Serial:
                        CplStateRemoteSerialPortServer stateRemoteSerialPortServer = StateReader.RetrieveStateRemoteSerialPortServer(cfgClient.General.IpAddress);
                        componentNode.Tag = stateRemoteSerialPortServer;
                        stateRemoteSerialPortServer.RemoteSerialPortServerChange += StateRemoteSerialPortServer_Change;
                        stateRemoteSerialPortServer.Error += StateRemoteSerialPortServer_Error;
                        break;

                    case ECplComponent.Gfx:
                        CplStateGraphicsClient stateGraphicsClient = StateReader.RetrieveStateGraphicsClient(cfgClient.General.IpAddress);
                        componentNode.Tag = stateGraphicsClient;
                        stateGraphicsClient.Changed += StateGraphicsClient_Changed;
                        stateGraphicsClient.Error += StateGraphicsClient_Error;
                        break;
                }
            }
            catch (Exception ex)
            {
                //e.g. the host does not monitor this client: the node stays without state
                OutputPanelAddMessage(DateTime.Now, clientNode.Text, cplComponent, ex.Message, true);
            }

            clientNode.Nodes.Add(componentNode);
        }

        //unsubscribes the component's state events and removes its node, if there is one
        private void tvClientsCleanupAndRemoveComponentNodeFromClientNode(TreeNode clientNode, ECplComponent cplComponent)
        {
            TreeNode componentNode = clientNode.Nodes[CplComponentStrings[(int)cplComponent]];
            if (componentNode == null)
                return;

            if (componentNode.Tag is CplStateRemoteUsbServer)
            {
                ((CplStateRemoteUsbServer)componentNode.Tag).UsbHubChange -= StateRemoteUsbServer_UsbHubChange;
                ((CplStateRemoteUsbServer)componentNode.Tag).Error -= StateRemoteUsbServer_Error;
            }
            else if (componentNode.Tag is CplStateRemoteSerialPortServer)
            {
                ((CplStateRemoteSerialPortServer)componentNode.Tag).RemoteSerialPortServerChange -= StateRemoteSerialPortServer_Change;
                ((CplStateRemoteSerialPortServer)componentNode.Tag).Error -= StateRemoteSerialPortServer_Error;
            }
            else if (componentNode.Tag is CplStateGraphicsClient)
            {
                ((CplStateGraphicsClient)componentNode.Tag).Changed -= StateGraphicsClient_Changed;
                ((CplStateGraphicsClient)componentNode.Tag).Error -= StateGraphicsClient_Error;
            }
            componentNode.Tag = null;

            clientNode.Nodes.Remove(componentNode);
        }

        private void tvClientsCleanupAndRemoveClientNode(TreeNode clientNode)
        {
            lock (tv_clients)
            {
                tvClientsCleanupClientNode(clientNode);
                tv_clients.Nodes.Remove(clientNode);
            }
        }

        private void tvClientsUpdateClientNodeAfterConfigChange(CplCfgClient cfgClient)
        {
            //the client's ip address is given in 32-bit integer representation
            //convert to string representation
            System.Net.IPAddress ipAddr = new System.Net.IPAddress(cfgClient.General.IpAddress);

            //* find clientNode by name, which is the client's ip address(string).
            TreeNode clientNode;
            string szNodeText;

            lock (tv_clients)
            {
                //node key is the clients ip address (string)
                clientNode = tv_clients.Nodes[ipAddr.ToString()];
                if (clientNode != null)
                {
                    //      update node text if needed
                    szNodeText = tvClientsMakeClientNodeText(cfgClient);
                    if (!szNodeText.Equals(clientNode.Text))
                    {
                        // Log rows store the client node text, so existing rows are renamed as
                        // well. Otherwise the client filter would no longer match them to this
                        // node.
                        OutputPanelChangeClientName(clientNode.Text, szNodeText);
                        clientNode.Text = szNodeText;
                    }

                    //      if clients remote usb server is active: add one
                    if (cfgClient.RemoteUsbServer.Active)
                    {
                        //! enters if usb node does not exist 
                        if (!clientNode.Nodes.ContainsKey(CplComponentStrings[(int)ECplComponent.Usb]))
                        {
                            // The message is logged before the node is added, and in the disable
                            // branches after the node is removed. Both use the already updated
                            // client text.
                            OutputPanelAddMessage(DateTime.Now, clientNode.Text, ECplComponent.Usb, "Enabled", false);
                            tvClientsAddComponentNodeToClientNode(clientNode, ECplComponent.Usb, cfgClient);
                        }
                    }
                    else
                    {
                        //!  if client's remote usb got dsiabled during reload of config, remove node
                        //! enters if usbnode does exist ...
                        if (clientNode.Nodes.ContainsKey(CplComponentStrings[(int)ECplComponent.Usb]))
                        {
                            tvClientsCleanupAndRemoveComponentNodeFromClientNode(clientNode, ECplComponent.Usb);
                            OutputPanelAddMessage(DateTime.Now, clientNode.Text, ECplComponent.Usb, "Disabled", false);
                        }
                    }

                    //      if clients remote serial port server is active ...
                    if (cfgClient.RemoteSerialServer.Active)
                    {
                        //! enters if serial node does not exist ...
                        if (!clientNode.Nodes.ContainsKey(CplComponentStrings[(int)ECplComponent.Serial]))
                        {
                            OutputPanelAddMessage(DateTime.Now, clientNode.Text, ECplComponent.Serial, "Enabled", false);
                            tvClientsAddComponentNodeToClientNode(clientNode, ECplComponent.Serial, cfgClient);
                        }
                    }
                    else
                    {
                        //!  if client's remote serial got dsiabled during reload of config, remove node
                        //! enters if serial node does exist ...
                        if (clientNode.Nodes.ContainsKey(CplComponentStrings[(int)ECplComponent.Serial]))
                        {
                            tvClientsCleanupAndRemoveComponentNodeFromClientNode(clientNode, ECplComponent.Serial);
                            OutputPanelAddMessage(DateTime.Now, clientNode.Text, ECplComponent.Serial, "Disabled", false);
                        }
                    }

                    //      if clients remote graphics client is active ...
                    if (cfgClient.RemoteDisplay.Active)
                    {
                        //! enters if graphics node does not exist ..
                        if (!clientNode.Nodes.ContainsKey(CplComponentStrings[(int)ECplComponent.Gfx]))
                        {
                            OutputPanelAddMessage(DateTime.Now, clientNode.Text, ECplComponent.Gfx, "Enabled", false);
                            tvClientsAddComponentNodeToClientNode(clientNode, ECplComponent.Gfx, cfgClient);
                        }
                    }
                    else
                    {
                        //!  if client's remote graphics client got dsiabled during reload of config, remove node
                        //! enters if graphics node does exist ...
                        if (clientNode.Nodes.ContainsKey(CplComponentStrings[(int)ECplComponent.Gfx]))
                        {
                            tvClientsCleanupAndRemoveComponentNodeFromClientNode(clientNode, ECplComponent.Gfx);
                            OutputPanelAddMessage(DateTime.Now, clientNode.Text, ECplComponent.Gfx, "Disabled", false);
                        }
                    }

                    if (!clientNode.IsExpanded)
                        clientNode.Expand();

                }     //  if (clientNode != null)
            }     //  lock (tv_clients)
        }

        private string UsbClassStringFromCode(byte InterfaceClass)
        {
            // Interface class bytes not listed here give "Unknown Usb Device".
            switch ((EUsbDeviceClass)InterfaceClass)
            {
                case EUsbDeviceClass.Audio:
                    return "Audio Device";

                case EUsbDeviceClass.Communication:
                    return "Communication Device";

                case EUsbDeviceClass.HID:
                    return "HID Device";

                case EUsbDeviceClass.Physical:
                    return "Physical Device";

                case EUsbDeviceClass.StillImaging:
                    return "Still Imaging Device";

                case EUsbDeviceClass.Printer:
                    return "Printer Device";

                case EUsbDeviceClass.MassStorage:
                    return "Mass Storage Device";

                case EUsbDeviceClass.Hub:
                    return "Hub Deivce";

                case EUsbDeviceClass.CDC_Data:
                    return "CDC-Data Device";

                case EUsbDeviceClass.SmartCard:
                    return "SmartCard Device";

                case EUsbDeviceClass.ContentSecurity:
                    return "Content Security Device";

                case EUsbDeviceClass.Video:
                    return "Video Device";

                case EUsbDeviceClass.PersonalHealthcare:
                    return "Personal Healthcare Device";

                case EUsbDeviceClass.Diagnostic:
                    return "Diagnostic Device";

                case EUsbDeviceClass.WirelessController:
                    return "Wireless Controller";

                case EUsbDeviceClass.Miscellaneous:
                    return "Miscellaneous Device";

                case EUsbDeviceClass.ApplicationSpecific:
                    return "Application Specific Device";

                case EUsbDeviceClass.VendorSpecific:
                    return "Vendor Specific Device";

                default:
                    return "Unknown Usb Device";
            }
        }

        /// <summary>
        /// Builds the device node text. A product name gives "Product (class)", for example
        /// "Optical Mouse (HID Device)". Without a product, a HID keyboard or mouse gives "Keyboard
        /// (...)" or "Mouse (...)", and any other device gives just the class string. It expects a
        /// non-null Product and at least one interface entry, since [0] is read unconditionally.
        /// </summary>
        private string CreateUsbDeviceNodeString(CplUsbDeviceInfo UsbDeviceInfo)
        {
            //generate a node string based on the device product name or deviceclass

            string node_str = "Unknown Usb Device";

            //class specified in device descriptor
            bool UseInterfaceClassNotProduct = false;

            //check whether or not we have got a product name, e.g. let the protocol tell us (for HIDs)
            if (!string.IsNullOrEmpty(UsbDeviceInfo.Product.Trim()))
            {
                node_str = UsbDeviceInfo.Product;
            }
            else
            {
                // The class-only text is the default. Only a recognised HID keyboard or mouse
                // protocol switches back to the "name (class)" form.
                UseInterfaceClassNotProduct = true;      //default

                //just examine first entry (interface info) in released uscbdeviceinfos entry
                if (UsbDeviceInfo.UsbInterfaceInfos[0].InterfaceClass == (byte)EUsbDeviceClass.HID)
                {
                    //interfaceclass 0x03 = HID class
                    switch ((EHidDeviceProtocol)UsbDeviceInfo.UsbInterfaceInfos[0].InterfaceProtocol)
                    {
                        //protocol
                        case EHidDeviceProtocol.Keyboard:
                            node_str = "Keyboard";
                            UseInterfaceClassNotProduct = false;
                            break;
                        case EHidDeviceProtocol.Mouse:
                            node_str = "Mouse";
                            UseInterfaceClassNotProduct = false;
                            break;
                    }
                }
            }

            if (UseInterfaceClassNotProduct)
            {
                node_str = UsbClassStringFromCode(UsbDeviceInfo.UsbInterfaceInfos[0].InterfaceClass);
            }
            else
            {
                node_str += string.Format(" ({0})", UsbClassStringFromCode(UsbDeviceInfo.UsbInterfaceInfos[0].InterfaceClass));
            }

            return node_str;
        }

        /// <summary>
        /// Maps to 7 if the device is used on UDS, 8 if it is not blacklisted, 9 if it is
        /// blacklisted only, and 10 if it is blacklisted and also whitelisted. The whitelist is
        /// looked at only for blacklisted devices.
        /// </summary>
        private static int CplUsbDeviceStatusToImageIndex(CplUsbDeviceInfo UsbDeviceInfo)
        {
            if (UsbDeviceInfo.IsUsedOnUDS)
            {
                return imageStripOffsetUsbStatusIcons;
            }
            else
            {
                if (UsbDeviceInfo.IsInBlackList)
                {
                    if (UsbDeviceInfo.IsInWhiteList)
                    {
                        return imageStripOffsetUsbStatusIcons + 3;
                    }
                    else
                    {
                        return imageStripOffsetUsbStatusIcons + 2;
                    }
                }
                else   //not in black list
                {
                    return imageStripOffsetUsbStatusIcons + 1;
                }
            }
        }

        /// <summary>
        /// All device nodes are rebuilt on every hub change, so the expanded state of device
        /// subnodes is not kept between updates.
        /// </summary>
        private void tvClientsUpdateUsbRemoteHubNode(TreeNode UsbRemoteHubNode, CplUsbDeviceInfoColl UsbDeviceInfos)
        {
            //(usbdeviceinfos containes infos on the usb remote servers hub)

            //clear up (we'll redisplay all the hub's downstream ports)
            UsbRemoteHubNode.Nodes.Clear();

            foreach (CplUsbDeviceInfo UsbDeviceInfo in UsbDeviceInfos)
            {
                TreeNode UsbDeviceNode = new TreeNode(CreateUsbDeviceNodeString(UsbDeviceInfo));
                UsbDeviceNode.Tag = UsbDeviceInfo;
                UsbDeviceNode.StateImageIndex = CplUsbDeviceStatusToImageIndex(UsbDeviceInfo);

                UsbDeviceNode.ContextMenuStrip = contextMenuStrip_UsbDevice;

                //add busdeivce info nodes
                if (string.IsNullOrEmpty(UsbDeviceInfo.Manufacturer.Trim()))
                {
                    UsbDeviceNode.Nodes.Add("Manufacturer: N/A");
                }
                else
                {
                    UsbDeviceNode.Nodes.Add("Manufacturer: " + UsbDeviceInfo.Manufacturer);

                }

                if (string.IsNullOrEmpty(UsbDeviceInfo.SerialNumber.Trim()))
                {
                    UsbDeviceNode.Nodes.Add("Serialnumber: N/A");
                }
                else
                {
                    UsbDeviceNode.Nodes.Add("Serialnumber: " + UsbDeviceInfo.SerialNumber);
                }

                // X4 pads to four hex digits, so VendorId 255 shows as "VID 0x00FF".
                UsbDeviceNode.Nodes.Add(string.Format("VID 0x{0}, PID 0x{1}",
                                                        UsbDeviceInfo.VendorId.ToString("X4"),
                                                        UsbDeviceInfo.ProductId.ToString("X4")));

                foreach (CplUsbInterfaceInfo UsbInterfaceInfo in UsbDeviceInfo.UsbInterfaceInfos)
                {
                    TreeNode UsbInterfaceNode = new TreeNode(string.Format("Usb Interface (Class 0x{0}, Subclass 0x{1}, Protocol 0x{2})",
                                                                            UsbInterfaceInfo.InterfaceClass.ToString("X2"),
                                                                            UsbInterfaceInfo.InterfaceSubClass.ToString("X2"),
                                                                            UsbInterfaceInfo.InterfaceProtocol.ToString("X2")));

                    UsbDeviceNode.Nodes.Add(UsbInterfaceNode);

                }

                //check whether or not we have got a bookmarked deivce
                if (UsbDeviceInfo.IsBkDevice)
                {
                    // IsBkDevice implies the info object is a CplUsbBkDeviceInfo; otherwise this
                    // cast throws.
                    CplUsbBkDeviceInfo UsbBkDeviceInfo = (CplUsbBkDeviceInfo)UsbDeviceInfo;

                
                    TreeNode UsbBkDeviceNumberNode = new TreeNode("Device Number: " + UsbBkDeviceInfo.DeviceNumber);

                    // The change-number handlers read SelectedNode.Parent.Tag, which is the device
                    // node's CplUsbBkDeviceInfo, so this menu must only sit on a direct child of a
                    // bookmarked device node.
                    UsbBkDeviceNumberNode.ContextMenuStrip = contextMenuStrip_UsbBkDeviceNumber;

                    //attach the node
                    UsbDeviceNode.Nodes.Add(UsbBkDeviceNumberNode);

                }

                //attach node

                UsbRemoteHubNode.Nodes.Add(UsbDeviceNode);
            }
        }

        //translates a serialportserver state code into a image index
        private static int CplSerialPortIconCodeToImageIndex(ESerialPortIconCodes code)
        {
            switch (code)
            {
                case ESerialPortIconCodes.Standard:
                    return imageStripOffsetSerialportIcons;
                default:
                    return -1;
            }
        }

        private void tvClientsUpdateSerialPortServerNode(TreeNode SerialPortServerNode, CplRemoteSerialPortColl SerialPorts)
        {
            //clear up (we'll redisplay all serial ports )
            SerialPortServerNode.Nodes.Clear();

            foreach (CplRemoteSerialPort SerialPort in SerialPorts)
            {
                // With ELO touch off, the text ends in "of Client " with an empty tail. For
                // example: "COM5 on Host is COM1 of Client ".
                TreeNode SerialPortNode = new TreeNode(string.Format("{0} on Host is {1} of Client {2}",
                                                                        SerialPort.LocalPortName,
                                                                        SerialPort.RemotePortName,
                                                                        SerialPort.EloTouchMode ? "ELO Touch installed" : ""));

                SerialPortNode.Tag = SerialPort;
                // Only the standard serial icon exists; any other code would give -1, which means
                // no image.
                SerialPortNode.StateImageIndex = CplSerialPortIconCodeToImageIndex(ESerialPortIconCodes.Standard);

                //attach node

                SerialPortServerNode.Nodes.Add(SerialPortNode);
            }
        }

        //searchs thorugh treeveiw doe a node with specified Tag. Returns true if a such a node was found and sets the node parameter   
        private bool tvClientsFindComponentNodeByTag(object tagToFind, ref TreeNode Node)
        {

            // Callbacks queued with BeginInvoke can still run after the tree has been disposed. In
            // that case nothing is found and the caller does nothing.
            if (tv_clients.IsDisposed)
                return false;

            //our basic search thorugh tree here, we enumerated all client nodes (roots) , then all the clients node entries
            //here we have usb server node , serial port serve rnode and graphics client node ...
            foreach (TreeNode clientNode in tv_clients.Nodes)
            {
                // Only the second level, the component nodes under each client, is searched. == on
                // object compares references, so the tag must be the very state instance the
                // reader raises events with.
                foreach (TreeNode ComponentNode in clientNode.Nodes)
                {
                    if (ComponentNode.Tag == tagToFind)
                    {
                        Node = ComponentNode;
                        return true;
                    }
                }
            }
            return false;
        }       

        private void tv_clients_AfterSelect(object sender, TreeViewEventArgs e)
        {

            //find root node of selection
            TreeNode rootNode = tv_clients.SelectedNode;
            // AfterSelect always has a selected node, so climbing to level 0 finds the client
            // root.
            while (rootNode.Level > 0)
                rootNode = rootNode.Parent;

            //a different client was selected
            if (!(object.ReferenceEquals(lastSelectedClientNode, rootNode)))
            {
                //replace last selected root node by current
                lastSelectedClientNode = rootNode;
                //apply new filter
                OutputPanelApplyFiltersOnAllRows();
            }

        }

        #region cleanup functions

            //! cleanup whole treeview
            private void tvClientsCleanup()
            {
                lock (tv_clients)
                {
                    tv_clients.BeginUpdate();

                    // Component nodes are cleaned up for each client before all client nodes are
                    // cleared.
                    foreach (TreeNode clientNode in tv_clients.Nodes)
                    {
                        /* client node handling has to go away, because we may change the capability of a
                           cpl link 3 client during runtime ...!! */

                        tvClientsCleanupClientNode(clientNode);
                    }

                    tv_clients.Nodes.Clear();
                    tv_clients.EndUpdate();
                }
            }

            /// <summary>
            /// Only USB, serial and graphics component nodes are removed; no HID focus node is
            /// built by this form.
            /// </summary>
            private void tvClientsCleanupClientNode(TreeNode clientNode)
            {
                tvClientsCleanupAndRemoveComponentNodeFromClientNode(clientNode, ECplComponent.Usb);
                tvClientsCleanupAndRemoveComponentNodeFromClientNode(clientNode, ECplComponent.Serial);
                tvClientsCleanupAndRemoveComponentNodeFromClientNode(clientNode, ECplComponent.Gfx);
            }

        #endregion

        #region Tree contextmenu functions

            private void contextMenuStrip_UsbDevice_Opening(object sender, System.ComponentModel.CancelEventArgs e)
            {
                bool ExistProgram = false;
                //check whether or not cpl link 3 config mode (which owns the feature to add devicemasks) is going on
                foreach (Form openForm in Application.OpenForms)
                {
                    // Type.Equals compares the exact type, so only an open CPLink3Config form
                    // counts; a derived form type would not. The "Add to client's" submenu is
                    // shown only then.
                    if (openForm.GetType().Equals(typeof(CPLink3Config)))
                    {
                        ExistProgram = true;
                        break;
                    }
                }

                //only display add to client item
                //if another cpl link 3 config mode is going on ...
                addToClientToolStripMenuItem.Visible = ExistProgram;
            }

            private void copyToClipboardToolStripMenuItem_Click(object sender, EventArgs e)
            {
                // Acts only on a device node directly under a node whose text is exactly the USB
                // server string; other nodes are ignored.
                if ((tv_clients.SelectedNode.Parent != null) && (tv_clients.SelectedNode.Parent.Text == CplComponentStrings[(int)ECplComponent.Usb]))
                {
                    CplUsbDeviceInfo selectedUsbDevice = (CplUsbDeviceInfo)tv_clients.SelectedNode.Tag;
                
                    //serialzeable container for usb device masks
                    CplUsbDeviceMaskSerializable UsbDeviceMaskContainer = new CplUsbDeviceMaskSerializable();
                    UsbDeviceMaskContainer.Name = tv_clients.SelectedNode.Text;
                    UsbDeviceMaskContainer.VendorId = selectedUsbDevice.VendorId;
                    UsbDeviceMaskContainer.ProductId = selectedUsbDevice.ProductId;
                    //usb device masks do not allows a umber of multi interface masks, so get only first if any ...
                    UsbDeviceMaskContainer.InterfaceClass = selectedUsbDevice.UsbInterfaceInfos[0].InterfaceClass;
                    UsbDeviceMaskContainer.InterfaceSubClass = selectedUsbDevice.UsbInterfaceInfos[0].InterfaceSubClass;
                    UsbDeviceMaskContainer.InterfaceProtocol = selectedUsbDevice.UsbInterfaceInfos[0].InterfaceProtocol;

                    //clipboard as cplusbdevicemask serialized object

                    DataFormats.Format format = DataFormats.GetFormat(typeof(CplUsbDeviceMaskSerializable).FullName);

                    DataObject MyDataObject = new DataObject();
                    MyDataObject.SetData(format.Name, false, UsbDeviceMaskContainer);
                    // With copy false, the data is not kept on the clipboard after the application
                    // exits.
                    Clipboard.SetDataObject(MyDataObject, false);
                }
            }

            private void blacklistToolStripMenuItem_Click(object sender, EventArgs e)
            {
                AddDeviceMaskToConfiguration(EUsbDeviceMaskCollType.BlackList);
            }

            private void whitelistToolStripMenuItem_Click(object sender, EventArgs e)
            {
                AddDeviceMaskToConfiguration(EUsbDeviceMaskCollType.WhiteList);
            }

            private void useLocalListToolStripMenuItem_Click(object sender, EventArgs e)
            {
                AddDeviceMaskToConfiguration(EUsbDeviceMaskCollType.UseLocalList);
            }

            private void reservedPortListToolStripMenuItem_Click(object sender, EventArgs e)
            {
                AddDeviceMaskToConfiguration(EUsbDeviceMaskCollType.ReservedPortList);
            }

            private void AddDeviceMaskToConfiguration(EUsbDeviceMaskCollType deviceMaskType)
            {
                //check whether or not anyone is listening to this event
                if ((AddDeviceMaskEvt != null) && (tv_clients.SelectedNode.Parent != null) &&
                    (tv_clients.SelectedNode.Parent.Text == CplComponentStrings[(int)ECplComponent.Usb]))
                {

                    CplUsbDeviceInfo selectedUsbDevice = (CplUsbDeviceInfo)tv_clients.SelectedNode.Tag;

                    #region create new usbdevicemask

                        //create new usb device mask
                        CplUsbDeviceMask usbDeviceMask = new CplUsbDeviceMaskClass();
                        // The mask name is the device node text, for example "Optical Mouse (HID
                        // Device)".
                        usbDeviceMask.Name = tv_clients.SelectedNode.Text;
                        usbDeviceMask.VendorId = selectedUsbDevice.VendorId;
                        usbDeviceMask.ProductId = selectedUsbDevice.ProductId;
                        //usb device masks do not allows a umber of multi interface masks, so get only first if any ...
                        usbDeviceMask.InterfaceClass = selectedUsbDevice.UsbInterfaceInfos[0].InterfaceClass;
                        usbDeviceMask.InterfaceSubClass = selectedUsbDevice.UsbInterfaceInfos[0].InterfaceSubClass;
                        usbDeviceMask.InterfaceProtocol = selectedUsbDevice.UsbInterfaceInfos[0].InterfaceProtocol;
 
                    #endregion
                    

                        // Climbs from the USB component node to the client root, whose Name is the
                        // client's IP string.
                        TreeNode clientNode = tv_clients.SelectedNode.Parent;
                        while (clientNode.Level > 0)
                            clientNode = clientNode.Parent;

                        //fire event
                        EventArgsAddDeviceMask TheEvent = new EventArgsAddDeviceMask(clientNode.Name, deviceMaskType, usbDeviceMask);
                        // Subscribers are called synchronously on the UI thread before this menu
                        // handler returns.
                        AddDeviceMaskEvt(this, TheEvent);
                }
            }

            //call modal form to change usb bookmark device number (-> will be stored to cplink3.ini)
            private void changeUsbBkDeviceNumberToolStripMenuItem_Click(object sender, EventArgs e)
            {
                // The selected node is the "Device Number" child, so its parent carries the
                // bookmarked device info.
                TreeNode selectedUsbDeviceNode = tv_clients.SelectedNode.Parent;

                if (selectedUsbDeviceNode != null )
                {
                    CplUsbBkDeviceInfo usbBkDeviceInfo = (CplUsbBkDeviceInfo)selectedUsbDeviceNode.Tag;
                    ChangeUsbBkDeviceNumber formChgUsbBkDevNumber = new ChangeUsbBkDeviceNumber(usbBkDeviceInfo);
                    //show modal
                    formChgUsbBkDevNumber.ShowDialog(this);
                }
            }

            private void contextMenuStrip_UsbBkDeviceNumber_Opening(object sender, System.ComponentModel.CancelEventArgs e)
            {
                TreeNode selectedUsbDeviceNode = tv_clients.SelectedNode.Parent;
                //just enable item if device number is rw
                if (selectedUsbDeviceNode != null)
                {
                    CplUsbBkDeviceInfo usbBkDeviceInfo = (CplUsbBkDeviceInfo)selectedUsbDeviceNode.Tag;
                    // The item is enabled only when the device reports its number as writable.
                    changeUsbBkDeviceNumberToolStripMenuItem.Enabled = usbBkDeviceInfo.DeviceNumberWritable;
                }
            }

        #endregion

        #region Mask Event callbacks

            /// <summary>
            /// A right click also selects the clicked node. Every context menu handler here reads
            /// tv_clients.SelectedNode, so without this they would act on the previously selected
            /// node instead of the one under the mouse.
            /// </summary>
            private void tv_clients_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
            {
                if (e.Button == MouseButtons.Right)
                {
                    // Select the clicked node
                    if (e.Node != tv_clients.SelectedNode)
                    {
                        tv_clients.SelectedNode = e.Node;
                    }
                }
            }  

            // Mono opens a node's menu before it raises NodeMouseClick, so the right button
            // selects the node under the mouse as it goes down.
            private void tv_clients_MouseDown(object sender, MouseEventArgs e)
            {
                TreeNode node = tv_clients.GetNodeAt(e.X, e.Y);
                if ((e.Button == MouseButtons.Right) && (node != null))
                {
                    tv_clients.SelectedNode = node;
                }
            }

            //  graphics client state changed
            private void OnStateGraphicsClient_Changed(CplStateGraphicsClient stateGraphicsClient, CplStateGraphicsClientChangedEventArgs e)
            {
                // A placeholder node; the search replaces it through ref when a match is found.
                TreeNode component_node = new TreeNode();
                //enters if componentnode found by tag "stategraphicsclient" (is the cpl statereader's statestructure.cplstategraphics permanent structure member...), node parameter
                if (tvClientsFindComponentNodeByTag(stateGraphicsClient /* permanent object */, ref component_node))
                {
                    int actImgIdxOpState = CplOpStateCodeToStateImageIndex(e.OpState.Code);

                    //check, whether or not something changed ?!
                    if (actImgIdxOpState != component_node.StateImageIndex)
                    {
                        //update the imageindex
                        component_node.StateImageIndex = actImgIdxOpState;

                        // TimeStamp is a Windows file time. FromFileTime converts it to local
                        // time.
                        DateTime timestamp = DateTime.FromFileTime(e.TimeStamp);

                        // The parent's text is the client node text, the same value that renaming
                        // and the client filter compare against.
                        OutputPanelAddMessage(timestamp, component_node.Parent.Text, ECplComponent.Gfx, e.OpState.Message, false);
                    }
                }
            }

            private void OnStateGraphicsClient_Error(CplStateGraphicsClient stateGraphicsClient, CplStateErrorEventArgs e)
            {
                TreeNode component_node = new TreeNode();
                //enters if component node found by tagname "state gfx client"
                if (tvClientsFindComponentNodeByTag(stateGraphicsClient, ref component_node))
                {
                    DateTime timestamp = DateTime.FromFileTime(e.TimeStamp);

                    //! is error msg
                    OutputPanelAddMessage(timestamp, component_node.Parent.Text, ECplComponent.Gfx, e.ErrState.Message, true);
                }
            }

            private void OnStateRemoteUsbServer_UsbHubChange(CplStateRemoteUsbServer StateRemoteUsbServer, CplStateRemoteUsbServerHubChangeEventArgs e)
            {
                TreeNode component_node = new TreeNode();
                // Unlike the graphics handler, every hub change is logged and the icon is always
                // reset, whether or not it changed.
                if (tvClientsFindComponentNodeByTag(StateRemoteUsbServer, ref component_node))
                {
                    //update the imageindex
                    component_node.StateImageIndex = CplOpStateCodeToStateImageIndex(e.OpState.Code);                    

                    string szMessage = e.OpState.Message;

                    if (!string.IsNullOrEmpty(e.OpState.Details))
                    {
                        // When details are present, a trailing " ..." is dropped before they are
                        // appended. For example, "Scanning ..." with details "2 devices" becomes
                        // "Scanning - 2 devices".
                        szMessage = szMessage.Replace(" ...", "");
                        szMessage += " - " + e.OpState.Details;
                    }

                    DateTime timestamp = DateTime.FromFileTime(e.TimeStamp);
                    OutputPanelAddMessage(timestamp, component_node.Parent.Text, ECplComponent.Usb, szMessage, false);

                    //changed usb remoteserver hub state ...
                    tvClientsUpdateUsbRemoteHubNode(component_node, e.DeviceInfos);
                }
            }            

            //same implementation for remoteserver usb and serialportserver
            private void OnStateUsbRemoteServer_Error(CplStateRemoteUsbServer StateRemoteUsbServer, CplStateErrorEventArgs e)
            {
                TreeNode component_node = new TreeNode();
                if (tvClientsFindComponentNodeByTag(StateRemoteUsbServer, ref component_node))
                {
                    DateTime timestamp = DateTime.FromFileTime(e.TimeStamp);
                    OutputPanelAddMessage(timestamp, component_node.Parent.Text, ECplComponent.Usb, e.ErrState.Message, true);
                }
            }

            //! same implementation for remoteserver usb and serialportserver
            private void OnStateSerialPortServer_Error(CplStateRemoteSerialPortServer StateRemoteSerialPortServer, CplStateErrorEventArgs e)
            {
                TreeNode component_node = new TreeNode();
                if (tvClientsFindComponentNodeByTag(StateRemoteSerialPortServer, ref component_node))
                {
                    DateTime timestamp = DateTime.FromFileTime(e.TimeStamp);
                    OutputPanelAddMessage(timestamp, component_node.Parent.Text, ECplComponent.Serial, e.ErrState.Message, true);
                }
            }

            private void OnStateRemoteSerialPortServer_Change(CplStateRemoteSerialPortServer StateRemoteSerialPortServer, CplStateRemoteSerialPortServerChangeEventArgs e)
            {
                TreeNode component_node = new TreeNode();
                if (tvClientsFindComponentNodeByTag(StateRemoteSerialPortServer, ref component_node))
                {
                    //update the imageindex
                    component_node.StateImageIndex = CplOpStateCodeToStateImageIndex(e.OpState.Code);

                    DateTime timestamp = DateTime.FromFileTime(e.TimeStamp);
                    // Message and details are always joined by a space and logged on each event.
                    // The port list is then rebuilt from e.SerialPorts.
                    OutputPanelAddMessage(timestamp, component_node.Parent.Text, ECplComponent.Serial, e.OpState.Message + " " + e.OpState.Details, false);

                    //changed serial ports state
                    tvClientsUpdateSerialPortServerNode(component_node, e.SerialPorts);
                }
            }        
        #endregion

        #endregion

        #region Output Panel
        private void OutputPanelInit()
        {

            OutputPanelFiltersInit();

            OutputPanelContextMenuInit();

            //! Initialize autoscroll button
            tsb_Autoscroll.Text = "Autoscroll On";
        }

        private void OutputPanelContextMenuInit()
        {
            ToolStripMenuItem itemsMenu = null;

            //round up for all output panel columns (which may choose to hide (set Visible = false in the DataGridView class))

            foreach (DataGridViewColumn column in this.dgv_OutputPanel.Columns)
            {
                //attach context menu to the column header
                column.HeaderCell.ContextMenuStrip = cms_OutputPanel;

                //create context menu item for visible columns having a header text
                //(because the hidden column is not visible (has got not a header text) the user cannot choose
                //to display it back!, contextmenu item will deselected right from the beginning...
                if ((column.Visible) && (!string.IsNullOrEmpty(column.HeaderText)))
                {
                    itemsMenu = (ToolStripMenuItem)cms_OutputPanel.Items.Add(column.HeaderText);

                    if (column.Name.Equals("OutputColumnMsg"))
                    {
                        // The Message column cannot be hidden, so its item stays checked and
                        // disabled.
                        itemsMenu.Enabled = false; // no hide item as cannot hidden
                    }

                    //set checked/onclick
                    itemsMenu.Checked = true;
                    itemsMenu.Click += new EventHandler(OutputPanelContextMenuItem_Click);

                }
            }
        }

        // Mono never shows a header cell's ContextMenuStrip: a right click on a column header opens it here.
        private void dgv_OutputPanel_MouseDown(object sender, MouseEventArgs e)
        {
            if ((e.Button == MouseButtons.Right) && (dgv_OutputPanel.HitTest(e.X, e.Y).Type == DataGridViewHitTestType.ColumnHeader))
            {
                cms_OutputPanel.Show(dgv_OutputPanel, e.Location);
            }
        }

        private void OutputPanelAddMessage(DateTime timeStamp, string szClient, ECplComponent cplComponent, string szMsg, bool bIsErrorMsg)
        {
            lock (dgv_OutputPanel)
            {
                //1) add row
                int rowIdx = dgv_OutputPanel.Rows.Add(timeStamp.ToString(szTimestampPattern), szClient,  CplComponentStrings[(int)cplComponent], szMsg, bIsErrorMsg );               

                if (bIsErrorMsg == true)
                {
                    dgv_OutputPanel.Rows[rowIdx].DefaultCellStyle.ForeColor = Color.Red;
                }

                // The filters are applied before scrolling, so a row that the filters hide is
                // never made the scroll target.
                OutputPanelApplyFiltersOnRow(dgv_OutputPanel.Rows[rowIdx]);

                //4) update visible area (autoscroll), only necessary if autoscroll is active
                OutputScrollToLastVisibleRow();
            }
        }

        private void OutputPanelChangeClientName(string clientNameOld, string clientNameNew)
        {
            lock (dgv_OutputPanel)
            {
                DataGridViewCell cell;

                foreach (DataGridViewRow row in dgv_OutputPanel.Rows)
                {
                    cell = row.Cells["OutputColumnClient"];
                    //if cell contains old client name
                    if (cell.Value.Equals(clientNameOld))
                        cell.Value = clientNameNew;
                }
            }
        }

        // Callback function for the clear button
        private void OutputPanelClearAllButton_Click(object sender, EventArgs e)
        {
            lock (dgv_OutputPanel)
            {
                //clear all rows
                dgv_OutputPanel.Rows.Clear();
            }
        }


        // context item callback function for dataout panel (gfx message) columns
        private void OutputPanelContextMenuItem_Click(object sender, EventArgs e)
        {
            //toggle showing of selected item
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            item.Checked = !item.Checked;

            //now search through our collection of DgvGFX columns and toggles according
            //to data grid view item's checked state
            foreach (DataGridViewColumn column in dgv_OutputPanel.Columns)
            {
                // The column is found by header text, so header texts must be unique.
                if (column.HeaderText.Equals(item.Text))
                {
                    column.Visible = item.Checked;
                    break;  //! found!
                }
            }
        }

        private void tsb_Copy_Click(object sender, EventArgs e)
        {
            lock (dgv_OutputPanel)
            {
                //clear current clipboard content
                Clipboard.Clear();

                //check for any rows with just the empty line ...
                if (dgv_OutputPanel.Rows.GetRowCount(DataGridViewElementStates.Visible) > 0)
                {
                    //get current rows with manual row selction by user ...
                    DataGridViewSelectedRowCollection RowCollection = dgv_OutputPanel.SelectedRows;

                    //ok select all rows so that we get (abvove empty line) the current stuff placed on clipboard next
                    dgv_OutputPanel.SelectAll();

                    //put selection onto the clipboard now
                    DataObject d = dgv_OutputPanel.GetClipboardContent();

                    if (d != null)
                        Clipboard.SetDataObject(dgv_OutputPanel.GetClipboardContent(), true);

                    //now restore previous row selection
                    dgv_OutputPanel.ClearSelection();

                    // The user's previous row selection is restored after the select-all used for
                    // copying.
                    foreach (DataGridViewRow row in RowCollection)
                        row.Selected = true;
                }
            }
        }

        //toggles state of autoscroll and changes the autoscroll buttons text
        private void tsb_Autoscroll_Click(object sender, EventArgs e)
        {
            bOutputAutoScroll = !bOutputAutoScroll;
            if (bOutputAutoScroll)
                tsb_Autoscroll.Text = "Autoscroll On";
            else
                tsb_Autoscroll.Text = "Autoscroll Off";

            // Switching autoscroll on jumps to the last visible row at once.
            OutputScrollToLastVisibleRow();
        }

        // Mono's DataGridView handler of its vertical scroll bar; null on .NET, which has no such handler
        private static readonly System.Reflection.MethodInfo monoVScrollBarScroll = typeof(DataGridView).GetMethod("OnVScrollBarScroll", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

        // ensures visibility of the last visible row, called when auoscroll is set
        private void OutputScrollToLastVisibleRow()
        {
            //get index of last row with visiblestate
            int lastVisibleRowIdx = dgv_OutputPanel.Rows.GetLastRow(DataGridViewElementStates.Visible);

            // GetLastRow returns -1 when no row is visible, so scrolling is skipped then.
            if (bOutputAutoScroll && (lastVisibleRowIdx >= 0))
            {
                //enforce scrolling towards the bottom position
                dgv_OutputPanel.FirstDisplayedScrollingRowIndex = lastVisibleRowIdx;
                // Mono's setter only stores the index; its grid scrolls in the Scroll handler of its
                // own scroll bar, which gets the bar moved to the bottom here.
                foreach (Control bar in dgv_OutputPanel.Controls)
                {
                    VScrollBar vBar = bar as VScrollBar;
                    if ((monoVScrollBarScroll != null) && (vBar != null) && vBar.Visible)
                    {
                        vBar.Value = Math.Max(vBar.Minimum, vBar.Maximum - vBar.LargeChange + 1);
                        monoVScrollBarScroll.Invoke(dgv_OutputPanel, new object[] { vBar, new ScrollEventArgs(ScrollEventType.Last, vBar.Value) });
                    }
                }
            }
        }

        // Init filtering
        private void OutputPanelFiltersInit()
        {
            // Clients
            ToolStripMenuItem item = null;

            // Items are added in enum order, so dropdown indices equal the enum values. The first
            // item starts checked.
            foreach (string itemStr in OutputFilterClientStrings)
            {
                item = (ToolStripMenuItem)tsddb_OutputFilterClients.DropDownItems.Add(itemStr);
                item.Name = itemStr;
            }

            ((ToolStripMenuItem)tsddb_OutputFilterClients.DropDownItems[(int)EOutputFilterClient.AllClients]).Checked = true;
            tsddb_OutputFilterClients.Text = tsddb_OutputFilterClients.DropDownItems[(int)EOutputFilterClient.AllClients].Text;

            //ECplComponents
            item = null;
            // All component items start checked, including Remote HID Focus. Their index equals
            // the ECplComponent value.
            foreach (string itemStr in CplComponentStrings)
            {
                item = (ToolStripMenuItem)tsddb_OutputFilterComponent.DropDownItems.Add(itemStr);
                item.Name = itemStr;
                item.Checked = true;

            }
            OutputFilterComponentUpdateButtonText();

            // Messages
            item = null;
            foreach (string itemStr in OutputFilterMessageStrings)
            {
                item = (ToolStripMenuItem)tsddb_OutputFilterMsg.DropDownItems.Add(itemStr);
                item.Name = itemStr;

            }

            ((ToolStripMenuItem)tsddb_OutputFilterMsg.DropDownItems[(int)EOutputFilterMessage.AllMessages]).Checked = true;
            tsddb_OutputFilterMsg.Text = tsddb_OutputFilterMsg.DropDownItems[(int)EOutputFilterMessage.AllMessages].Text;
        }

        /// <summary>
        /// Reapplies all three filters to every log row, then keeps autoscroll on the last visible
        /// row.
        /// </summary>
        private void OutputPanelApplyFiltersOnAllRows()
        {
            lock(dgv_OutputPanel)
            {

                foreach (DataGridViewRow row in dgv_OutputPanel.Rows)
                    OutputPanelApplyFiltersOnRow(row);

                OutputScrollToLastVisibleRow();

            }
        }

        private void  OutputPanelApplyFiltersOnRow(DataGridViewRow row)
        {
            //ok as are going to be displayed only for a single client at once
            //therefore we hide lines which do not belong to the selected client
            if ((((ToolStripMenuItem)tsddb_OutputFilterClients.DropDownItems[(int)EOutputFilterClient.OnlySelectedClient]).Checked)
                && (tv_clients.SelectedNode != null) &&
                (!(tv_clients.SelectedNode.FullPath + tv_clients.PathSeparator).StartsWith(row.Cells["OutputColumnClient"].Value.ToString() + tv_clients.PathSeparator, StringComparison.Ordinal)))
            {
                row.Visible = false;
                return;
            }
            else
            {
                //round up for all cpl link 3 components
                foreach (ECplComponent cplComponent in Enum.GetValues(typeof(ECplComponent)))
                {
                    if (row.Cells["OutputColumnComponent"].Value.Equals(CplComponentStrings[(int)cplComponent]))
                    {
                        ToolStripMenuItem item = (ToolStripMenuItem)tsddb_OutputFilterComponent.DropDownItems[(int)cplComponent];

                        if (!item.Checked)
                        {
                            row.Visible = false;
                            return; //!
                        }
                    }
                }

                if ((((ToolStripMenuItem)tsddb_OutputFilterMsg.DropDownItems[(int)EOutputFilterMessage.OnlyErrorMessages]).Checked) && (!Convert.ToBoolean(row.Cells["OutputColumnError"].Value)))
                {
                    row.Visible = false;
                    return; //!
                }

                row.Visible = true;
            }
        }

        private void OutputFilterClients_DropDownItemClicked(Object sender, ToolStripItemClickedEventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)e.ClickedItem;
            // Radio behaviour: clicking the checked item does nothing. Otherwise the single
            // checked item is swapped and the filter is reapplied.
            if (!item.Checked)
            {
                foreach (ToolStripMenuItem otherItem in tsddb_OutputFilterClients.DropDownItems)
                {
                    if (otherItem.Checked)
                    {
                        otherItem.Checked = false;
                        item.Checked = true;
                        tsddb_OutputFilterClients.Text = item.Text;
                        OutputPanelApplyFiltersOnAllRows();
                        break;
                    }
                }
            }
        }

        private void OutputFilterClients_ButtonClick(Object sender, EventArgs e)
        {
            tsddb_OutputFilterClients.ShowDropDown();
        }

        /*
         * controls the component filter dropdown
         *
         * several components may be checked, but at least one item stays checked
         */
        private void OutputFilterComponent_DropDownItemClicked(Object sender, ToolStripItemClickedEventArgs e)
        {
            // checkedItemsCounter is counted before the click is applied. Unchecking at a count of
            // 2 leaves one item checked, so that remaining item is disabled and cannot be
            // unchecked. A count of 1 on a checked item returns at once, so at least one component
            // always stays checked.
            ToolStripMenuItem item = (ToolStripMenuItem)e.ClickedItem;

            //get number of checked items
            int checkedItemsCounter = 0;
            foreach (ToolStripMenuItem otherItem in tsddb_OutputFilterComponent.DropDownItems)
            {
                if (otherItem.Checked)
                    checkedItemsCounter++;
            }

            if (item.Checked == true)
            {
                if (checkedItemsCounter == 1)
                    return; //! keep this checked (so allow only checked item)
                else if (checkedItemsCounter == 2)
                {
                    //disable the other checked item so that the last checked 
                    //item cannot be unchecked
                    foreach (ToolStripMenuItem checkedItem in tsddb_OutputFilterComponent.DropDownItems)
                    {
                        if (checkedItem.Checked && (!checkedItem.Equals(item)))
                        {
                            checkedItem.Enabled = false;
                            break;
                        }
                    }
                }

            }
            else if (checkedItemsCounter == 1)
            {
                //a second item gets checked, enable all items again
                foreach (ToolStripMenuItem disabledItem in tsddb_OutputFilterComponent.DropDownItems)
                {
                    disabledItem.Enabled = true;
                }
            }

            item.Checked = !item.Checked;
            OutputFilterComponentUpdateButtonText();
            OutputPanelApplyFiltersOnAllRows();
        }

        private void OutputFilterComponentUpdateButtonText()
        {
            //containes all items or those slected,  "All components" or e.g. "USB Server/Remote Graphics Client"
            bool allItemsChecked = true;
            bool atLeastOneItemChecked = false;

            string filterButtonText = "";

            //iterate over all items
            foreach (ECplComponent component in Enum.GetValues(typeof(ECplComponent)))
            {
                bool thisItemChecked = ((ToolStripMenuItem)tsddb_OutputFilterComponent.DropDownItems[(int)component]).Checked;

                allItemsChecked &= thisItemChecked;
                atLeastOneItemChecked |= thisItemChecked;

                if (thisItemChecked)
                {
                    if (filterButtonText.Length > 0)
                        filterButtonText += "/";

                    filterButtonText += CplComponentStrings[(int)component];
                }
            }

            if (allItemsChecked)
                tsddb_OutputFilterComponent.Text = "All Components";
            else if (!atLeastOneItemChecked)
                tsddb_OutputFilterComponent.Text = "No Component";
            else
                tsddb_OutputFilterComponent.Text = filterButtonText;            
        }

        private void OutputFilterMsg_DropDownItemClicked(Object sender, ToolStripItemClickedEventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)e.ClickedItem;
            // Same radio behaviour as the client filter: exactly one message filter stays checked.
            if (!item.Checked)
            {
                foreach (ToolStripMenuItem otherItem in tsddb_OutputFilterMsg.DropDownItems)
                {
                    if (otherItem.Checked)
                    {
                        otherItem.Checked = false;
                        item.Checked = true;
                        tsddb_OutputFilterMsg.Text = item.Text;
                        OutputPanelApplyFiltersOnAllRows();
                        break;
                    }
                }
            }
        }
        #endregion
    }
}
