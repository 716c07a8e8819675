/*
 * Searches the network for UPnP root devices while the form is open and lets the user pass chosen
 * ones on as clients. Load starts an asynchronous find and FormClosed cancels it, both through the
 * handle kept in m_findData. The finder calls back on its own thread, and each callback hands its
 * work to the UI thread with BeginInvoke. The device list uses each device's UDN as its item key
 * and stores an EventArgsAddClient in the item's Tag, which the Add button raises through
 * AddClient.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using UPNPLib;

namespace CPLink3Config
{
    /// <summary>
    /// Searches the network for UPnP root devices and hands the selected ones to AddClient subscribers.
    /// </summary>
    public partial class BroadcastSearch : Form, IUPnPDeviceFinderCallback
    {
        /// <summary>
        /// A found client: its IPv4 address (the host of its description URL), friendly name, model
        /// description and model name.
        /// </summary>
        public class EventArgsAddClient
        {
            #region GET and SET
            public IPAddress IpAddress { get { return _ipAddress; } }
            public string Name { get { return _name; } }
            public string Comment { get { return _comment; } }
            public string Model { get { return _model; } }
            #endregion

            private IPAddress _ipAddress;
            private string _name;
            private string _comment;
            private string _model;

            public EventArgsAddClient(IPAddress ipAddress, string name, string comment, string model)
            {
                _ipAddress = ipAddress;
                _name = name;
                _comment = comment;
                _model = model;
            }
        }

        //define signature for user defined event
        public delegate void EventHandlerAddClient(object sender, EventArgsAddClient e);

        //event for adding a found client to the configuration
        public event EventHandlerAddClient AddClient;

        private UPnPDeviceFinder m_deviceFinder = new UPnPDeviceFinder();
        /// <summary>
        /// Handle returned by CreateAsyncFind; the start and cancel calls must both use this same
        /// value.
        /// </summary>
        private int m_findData;

        public BroadcastSearch()
        {
            InitializeComponent();
        }

        private void BroadcastSearch_Load(object sender, EventArgs e)
        {
            lb_Status.Text = "Searching...";
            // Passes this form as the callback object, so DeviceAdded, DeviceRemoved and
            // SearchComplete below receive the results.
            m_findData = m_deviceFinder.CreateAsyncFind("upnp:rootdevice", 0, this);
            m_deviceFinder.StartAsyncFind(m_findData);
        }

        private void BroadcastSearch_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_deviceFinder.CancelAsyncFind(m_findData);
        }

        private void bt_Add_Click(object sender, EventArgs e)
        {
            // Raises AddClient once per selected row. With no subscribers the loop still runs but
            // nothing is raised.
            foreach (ListViewItem item in lv_Devices.SelectedItems)
            {
                if (AddClient != null)
                    AddClient(this, (EventArgsAddClient)item.Tag);
            }
        }

        private void bt_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region IUPnPDeviceFinderCallback (called on the finder's thread)
        public void DeviceAdded(int FindData, IUPnPDevice UpnpDevice)
        {
            // Only devices whose description URL names an IPv4 address can become clients.
            IPAddress ip;
            if (!IPAddress.TryParse(new Uri(((IUPnPDeviceDocumentAccess)UpnpDevice).GetDocumentURL()).Host, out ip)
                || ip.AddressFamily != AddressFamily.InterNetwork)
                return;

            string udn = UpnpDevice.UniqueDeviceName;
            EventArgsAddClient client = new EventArgsAddClient(ip, UpnpDevice.FriendlyName, UpnpDevice.Description, UpnpDevice.ModelName);
            // Runs on the UI thread, because the ListView may only be touched there.
            this.BeginInvoke((MethodInvoker)delegate
            {
                // A device announced twice keeps its first row.
                if (lv_Devices.Items.ContainsKey(udn))
                    return;
                ListViewItem item = new ListViewItem(new string[] { client.Name, client.IpAddress.ToString(), client.Model, client.Comment });
                item.Name = udn;
                item.Tag = client;
                lv_Devices.Items.Add(item);
            });
        }

        public void DeviceRemoved(int FindData, string UDN)
        {
            // The UDN matches the item key set in DeviceAdded; an unknown UDN removes nothing.
            this.BeginInvoke((MethodInvoker)delegate { lv_Devices.Items.RemoveByKey(UDN); });
        }

        public void SearchComplete(int FindData)
        {
            this.BeginInvoke((MethodInvoker)delegate
            {
                // Counts the rows present when the search ends, after any removals.
                lb_Status.Text = "Search complete: " + lv_Devices.Items.Count.ToString() + " device(s) found.";
            });
        }
        #endregion
    }
}
