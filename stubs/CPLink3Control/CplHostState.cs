// Stands in for the host service's COM server (CPLink3Control): live state, host displays, licence and the rest, read from host.xml.
namespace CPLink3ControlLib
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Net;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Xml;

    internal static partial class CplStandIn
    {
        /// <summary>
        /// host.xml in the data folder, the simulated host; when absent, the sample shipped beside
        /// the assembly is copied there first.
        /// </summary>
        internal static string HostFile
        {
            get
            {
                string file = Path.Combine(DataFolder, "host.xml");
                string sample = Path.Combine(Path.GetDirectoryName(typeof(CplStandIn).Assembly.Location), "standin", "host.xml");
                lock (FileLock)
                {
                    if (!File.Exists(file) && File.Exists(sample))
                        File.Copy(sample, file);
                }
                return file;
            }
        }

        internal static XmlDocument LoadHost()
        {
            return Load(HostFile, "Host");
        }

        // The element of one component of a monitored client, or null when the host does not
        // monitor it. The address is in IPAddress.Address layout.
        internal static XmlElement HostComponent(XmlDocument host, uint ip, string component)
        {
            return (XmlElement)host.SelectSingleNode("/Host/Client[@IpAddress='" + new IPAddress(ip) + "']/" + component);
        }
    }

    /// <summary>
    /// Base of the stand-in objects that raise events: a timer re-reads host.xml every second while
    /// someone is subscribed.
    /// </summary>
    public abstract class CplStandInPoller
    {
        private SynchronizationContext context;
        private Timer timer;

        internal void StartPolling()
        {
            lock (this)
            {
                context = SynchronizationContext.Current ?? context;
                if (timer == null)
                    timer = new Timer(Tick, null, 1000, 1000);
            }
        }

        internal void StopIfIdle(params Delegate[] handlers)
        {
            lock (this)
            {
                if (timer != null && Array.TrueForAll(handlers, h => h == null))
                {
                    timer.Dispose();
                    timer = null;
                }
            }
        }

        private void Tick(object state)
        {
            try
            {
                Poll();
            }
            catch (Exception)
            {
                // host.xml may be in the middle of an edit; the next tick reads it again.
            }
        }

        internal abstract void Poll();

        internal void Raise(Action raise)
        {
            CplStandIn.Raise(context, raise);
        }
    }

    /// <summary>
    /// Base of the three state objects: one component (GraphicsClient, RemoteSerialPortServer,
    /// RemoteUsbServer) of one client in host.xml. An ErrState element there raises Error once.
    /// </summary>
    public abstract class CplStandInState : CplStandInPoller
    {
        internal uint Ip;
        internal string Component;
        private string lastState;
        private string lastError;

        internal CplStateEventArgsClass ReadState()
        {
            XmlElement element = CplStandIn.HostComponent(CplStandIn.LoadHost(), Ip, Component);
            return element == null ? new CplStateEventArgsClass() : ToArgs(element);
        }

        private CplStateEventArgsClass ToArgs(XmlElement element)
        {
            CplStateEventArgsClass e = new CplStateEventArgsClass();
            CplStandIn.FromXml(element, e);
            e.TimeStamp = DateTime.Now.ToFileTime();
            List<CplUsbDeviceInfo> devices = ((CplUsbDeviceInfoCollClass)e.DeviceInfos).Items;
            for (int i = 0; i < devices.Count; i++)
            {
                ((CplUsbDeviceInfoClass)devices[i]).Ip = Ip;
                ((CplUsbDeviceInfoClass)devices[i]).Index = i;
            }
            return e;
        }

        // A new subscriber gets the current state (and a pending error) with the next tick.
        internal void Subscribe()
        {
            lastState = null;
            lastError = null;
            StartPolling();
        }

        internal override void Poll()
        {
            XmlElement element = CplStandIn.HostComponent(CplStandIn.LoadHost(), Ip, Component);
            if (element == null)
                return;
            CplStateEventArgsClass e = ToArgs(element);
            bool changed = element.OuterXml != lastState;
            lastState = element.OuterXml;
            OnState(e, changed);
            string error = e.ErrState == null ? null : e.ErrState.Message;
            if (error != null && error != lastError)
                OnError(e);
            lastError = error;
        }

        internal abstract void OnState(CplStateEventArgsClass e, bool changed);
        internal abstract void OnError(CplStateEventArgsClass e);
    }

    public partial class CplStateReaderClass
    {
        private readonly Dictionary<string, CplStandInState> states = new Dictionary<string, CplStandInState>();

        // Nothing in the simulated host raises the global events.
        public event _ICplStateGlobalEvents_ErrorEventHandler Error { add { } remove { } }
        public event _ICplStateGlobalEvents_HidFocusChangeEventHandler HidFocusChange { add { } remove { } }

        public virtual partial CplStateRemoteUsbServer RetrieveStateRemoteUsbServer(uint IpAddress)
        {
            return Retrieve<CplStateRemoteUsbServerClass>(IpAddress, "RemoteUsbServer");
        }

        public virtual partial CplStateGraphicsClient RetrieveStateGraphicsClient(uint IpAddress)
        {
            return Retrieve<CplStateGraphicsClientClass>(IpAddress, "GraphicsClient");
        }

        public virtual partial CplStateRemoteSerialPortServer RetrieveStateRemoteSerialPortServer(uint IpAddress)
        {
            return Retrieve<CplStateRemoteSerialPortServerClass>(IpAddress, "RemoteSerialPortServer");
        }

        // One long-lived state object per client and component.
        private T Retrieve<T>(uint ip, string component) where T : CplStandInState, new()
        {
            if (CplStandIn.HostComponent(CplStandIn.LoadHost(), ip, component) == null)
                throw new FileNotFoundException("Host is not monitored.", new IPAddress(ip).ToString());
            lock (states)
            {
                CplStandInState state;
                if (!states.TryGetValue(component + ip, out state))
                {
                    state = new T { Ip = ip, Component = component };
                    states.Add(component + ip, state);
                }
                return (T)state;
            }
        }
    }

    /// <summary>
    /// Changed comes every second.
    /// </summary>
    public partial class CplStateGraphicsClientClass : CplStandInState
    {
        private _ICplStateGraphicsClientEvents_ChangedEventHandler changed;
        private _ICplStateGraphicsClientEvents_ErrorEventHandler error;

        public event _ICplStateGraphicsClientEvents_ChangedEventHandler Changed
        {
            add { changed += value; Subscribe(); }
            remove { changed -= value; StopIfIdle(changed, error); }
        }

        public event _ICplStateGraphicsClientEvents_ErrorEventHandler Error
        {
            add { error += value; Subscribe(); }
            remove { error -= value; StopIfIdle(changed, error); }
        }

        internal override void OnState(CplStateEventArgsClass e, bool stateChanged)
        {
            _ICplStateGraphicsClientEvents_ChangedEventHandler handler = changed;
            if (handler != null)
                Raise(() => handler(this, e));
        }

        internal override void OnError(CplStateEventArgsClass e)
        {
            _ICplStateGraphicsClientEvents_ErrorEventHandler handler = error;
            if (handler != null)
                Raise(() => handler(this, e));
        }
    }

    /// <summary>
    /// RemoteSerialPortServerChange comes every second.
    /// </summary>
    public partial class CplStateRemoteSerialPortServerClass : CplStandInState
    {
        private _ICplStateRemoteSerialPortServerEvents_RemoteSerialPortServerChangeEventHandler change;
        private _ICplStateRemoteSerialPortServerEvents_ErrorEventHandler error;

        public event _ICplStateRemoteSerialPortServerEvents_RemoteSerialPortServerChangeEventHandler RemoteSerialPortServerChange
        {
            add { change += value; Subscribe(); }
            remove { change -= value; StopIfIdle(change, error); }
        }

        public event _ICplStateRemoteSerialPortServerEvents_ErrorEventHandler Error
        {
            add { error += value; Subscribe(); }
            remove { error -= value; StopIfIdle(change, error); }
        }

        public virtual partial void GetCurrentState(out CplStateOpState OpState, out CplRemoteSerialPortColl RemoteSerialPorts)
        {
            CplStateEventArgsClass e = ReadState();
            OpState = e.OpState;
            RemoteSerialPorts = e.SerialPorts;
        }

        internal override void OnState(CplStateEventArgsClass e, bool stateChanged)
        {
            _ICplStateRemoteSerialPortServerEvents_RemoteSerialPortServerChangeEventHandler handler = change;
            if (handler != null)
                Raise(() => handler(this, e));
        }

        internal override void OnError(CplStateEventArgsClass e)
        {
            _ICplStateRemoteSerialPortServerEvents_ErrorEventHandler handler = error;
            if (handler != null)
                Raise(() => handler(this, e));
        }
    }

    /// <summary>
    /// UsbHubChange comes when the client's USB state in host.xml changes (and once after
    /// subscribing).
    /// </summary>
    public partial class CplStateRemoteUsbServerClass : CplStandInState
    {
        private _ICplStateRemoteUsbServerEvents_UsbHubChangeEventHandler usbHubChange;
        private _ICplStateRemoteUsbServerEvents_ErrorEventHandler error;

        public event _ICplStateRemoteUsbServerEvents_UsbHubChangeEventHandler UsbHubChange
        {
            add { usbHubChange += value; Subscribe(); }
            remove { usbHubChange -= value; StopIfIdle(usbHubChange, error); }
        }

        public event _ICplStateRemoteUsbServerEvents_ErrorEventHandler Error
        {
            add { error += value; Subscribe(); }
            remove { error -= value; StopIfIdle(usbHubChange, error); }
        }

        public virtual partial void GetCurrentState(out CplStateOpState OpState, out CplUsbDeviceInfoColl UsbDeviceInfos, out CplUsbDeviceMaskCollReadOnly UseLocalListClientSideConfigured)
        {
            CplStateEventArgsClass e = ReadState();
            OpState = e.OpState;
            UsbDeviceInfos = e.DeviceInfos;
            UseLocalListClientSideConfigured = e.UseLocalListClientSideConfigured;
        }

        internal override void OnState(CplStateEventArgsClass e, bool stateChanged)
        {
            _ICplStateRemoteUsbServerEvents_UsbHubChangeEventHandler handler = usbHubChange;
            if (stateChanged && handler != null)
                Raise(() => handler(this, e));
        }

        internal override void OnError(CplStateEventArgsClass e)
        {
            _ICplStateRemoteUsbServerEvents_ErrorEventHandler handler = error;
            if (handler != null)
                Raise(() => handler(this, e));
        }
    }

    /// <summary>
    /// A new state is Invalid, i.e. not operating.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class CplStateOpStateClass : CplStateOpState
    {
        public ECplOpStateCode Code { get; set; }
        public string Message { get; set; } = "";
        public string Details { get; set; } = "";
    }

    /// <summary>
    /// One class for the arguments of all state events; in host.xml a component element has this
    /// shape (OpState, SerialPorts, DeviceInfos, UseLocalListClientSideConfigured, ErrState).
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class CplStateEventArgsClass : CplStateErrorEventArgs, CplStateGlobalHidFocusChangeEventArgs, CplStateGraphicsClientChangedEventArgs,
        CplStateRemoteSerialPortServerChangeEventArgs, CplStateRemoteUsbServerHubChangeEventArgs
    {
        public long TimeStamp { get; set; }
        public CplStateOpState OpState { get; set; } = new CplStateOpStateClass();
        public CplStateOpState ErrState { get; set; }
        public CplRemoteSerialPortColl SerialPorts { get; set; } = new CplRemoteSerialPortCollClass();
        public CplUsbDeviceInfoColl DeviceInfos { get; set; } = new CplUsbDeviceInfoCollClass();
        public CplUsbDeviceMaskCollReadOnly UseLocalListClientSideConfigured { get; set; } = new CplUsbDeviceMaskCollReadOnlyClass();
    }

    public partial class CplUsbDeviceInfoCollClass : CplStandInColl<CplUsbDeviceInfo>
    {
        public virtual partial IEnumerator GetEnumerator()
        {
            return Items.GetEnumerator();
        }
    }

    /// <summary>
    /// Every device is also a CplUsbBkDeviceInfo; IsBkDevice tells whether it is one.
    /// </summary>
    public partial class CplUsbDeviceInfoClass : CplUsbBkDeviceInfo
    {
        internal uint Ip;
        internal int Index;

        public string Product { get; set; } = "";
        public string Manufacturer { get; set; } = "";
        public string SerialNumber { get; set; } = "";
        public ushort VendorId { get; set; }
        public ushort ProductId { get; set; }
        public CplUsbInterfaceInfoColl UsbInterfaceInfos { get; } = new CplUsbInterfaceInfoCollClass();
        public bool IsUsedOnUDS { get; set; }
        public bool IsInBlackList { get; set; }
        public bool IsInWhiteList { get; set; }
        public bool IsBkDevice { get; set; }
        public byte DeviceNumber { get; set; }
        public bool DeviceNumberWritable { get; set; }
    }

    public partial class CplUsbInterfaceInfoCollClass : CplStandInColl<CplUsbInterfaceInfo>
    {
        public virtual partial IEnumerator GetEnumerator()
        {
            return Items.GetEnumerator();
        }
    }

    public partial class CplUsbInterfaceInfoClass
    {
        public byte InterfaceClass { get; set; }
        public byte InterfaceSubClass { get; set; }
        public byte InterfaceProtocol { get; set; }
    }

    public partial class CplUsbDeviceMaskCollReadOnlyClass : CplStandInColl<CplUsbDeviceMaskReadOnly>
    {
        public virtual partial void DeepCopy(CplUsbDeviceMaskCollReadOnly rhs)
        {
            CplStandIn.Copy(rhs, this);
        }
    }

    public partial class CplUsbDeviceMaskReadOnlyClass
    {
        public string Name { get; set; } = "";
        public ushort VendorId { get; set; }
        public ushort ProductId { get; set; }
        public byte InterfaceClass { get; set; }
        public byte InterfaceSubClass { get; set; }
        public byte InterfaceProtocol { get; set; }
    }

    public partial class CplUsbBkDeviceHelperClass
    {
        // Stores the new number of the device in host.xml.
        public virtual partial void WriteDeviceNumber(CplUsbBkDeviceInfo pCplUsbBkDeviceInfo, byte NewDeviceNumber)
        {
            CplUsbDeviceInfoClass device = (CplUsbDeviceInfoClass)pCplUsbBkDeviceInfo;
            lock (CplStandIn.FileLock)
            {
                XmlDocument host = CplStandIn.LoadHost();
                XmlElement usb = CplStandIn.HostComponent(host, device.Ip, "RemoteUsbServer");
                XmlElement item = usb == null ? null : (XmlElement)usb.SelectNodes("DeviceInfos/Item")[device.Index];
                if (item == null)
                    throw new FileNotFoundException("The device is no longer connected.");
                item.SetAttribute("DeviceNumber", NewDeviceNumber.ToString());
                CplStandIn.Save(host, CplStandIn.HostFile);
            }
            device.DeviceNumber = NewDeviceNumber;
        }
    }

    /// <summary>
    /// The host's displays are the HostDisplays element of host.xml; Changed comes when it changes.
    /// </summary>
    public partial class CplHostDisplaySettingsClass : CplStandInPoller
    {
        private _ICplHostDisplaySettingsEvents_ChangedEventHandler changed;
        private string lastDisplays;

        public event _ICplHostDisplaySettingsEvents_ChangedEventHandler Changed
        {
            add { changed += value; lastDisplays = DisplaysXml(); StartPolling(); }
            remove { changed -= value; StopIfIdle(changed); }
        }

        public CplHostDisplayColl HostDisplays
        {
            get
            {
                CplHostDisplayCollClass displays = new CplHostDisplayCollClass();
                XmlElement element = CplStandIn.LoadHost().DocumentElement["HostDisplays"];
                if (element != null)
                    CplStandIn.FromXml(element, displays);
                return displays;
            }
        }

        private static string DisplaysXml()
        {
            XmlElement element = CplStandIn.LoadHost().DocumentElement["HostDisplays"];
            return element == null ? "" : element.OuterXml;
        }

        /// <summary>
        /// Stores Active and the mode of each display (as CurrentMode, or LastActiveMode when it
        /// is inactive).
        /// </summary>
        public virtual partial void Change(CplHostDisplayCollWritable HostDisplaysWritable)
        {
            lock (CplStandIn.FileLock)
            {
                XmlDocument host = CplStandIn.LoadHost();
                foreach (CplHostDisplayWritable display in ((ICplStandInColl)HostDisplaysWritable).Items)
                {
                    XmlElement element = (XmlElement)host.SelectSingleNode("/Host/HostDisplays/Item[@DeviceId='" + display.DeviceId + "']");
                    if (element == null)
                        throw new ArgumentException("Unknown display device " + display.DeviceId);
                    element.SetAttribute("Active", display.Active.ToString());
                    string name = display.Active ? "CurrentMode" : "LastActiveMode";
                    XmlElement mode = element[name] ?? (XmlElement)element.AppendChild(host.CreateElement(name));
                    mode.RemoveAll();
                    CplStandIn.ToXml(mode, display.Mode);
                }
                CplStandIn.Save(host, CplStandIn.HostFile);
            }
            Poll();
        }

        internal override void Poll()
        {
            string displays = DisplaysXml();
            if (displays == lastDisplays)
                return;
            lastDisplays = displays;
            _ICplHostDisplaySettingsEvents_ChangedEventHandler handler = changed;
            if (handler != null)
                Raise(() => handler());
        }
    }

    public partial class CplHostDisplayCollClass : CplStandInColl<CplHostDisplay>
    {
        public virtual partial IEnumerator GetEnumerator()
        {
            return Items.GetEnumerator();
        }

        public virtual partial void GetWritableCopy(out CplHostDisplayCollWritable HostDisplaysWritable)
        {
            CplHostDisplayCollWritableClass copy = new CplHostDisplayCollWritableClass();
            foreach (CplHostDisplay display in Items)
            {
                CplHostDisplayWritableClass writable = new CplHostDisplayWritableClass();
                CplStandIn.Copy(display, writable);
                CplStandIn.Copy(display.Active ? display.CurrentMode : display.LastActiveMode, writable.Mode);
                copy.Items.Add(writable);
            }
            HostDisplaysWritable = copy;
        }
    }

    public partial class CplHostDisplayClass
    {
        public string DeviceId { get; set; } = "";
        public string DeviceString { get; set; } = "";
        public int MonitorNumber { get; set; }
        public bool Primary { get; set; }
        public bool Active { get; set; }
        public bool UsableForClients { get; set; }
        public ECplHostDisplayDeviceType DeviceType { get; set; } = ECplHostDisplayDeviceType.CplHostDisplayDeviceTypeStandard;
        public CplDisplayMode CurrentMode { get; } = new CplDisplayModeClass();
        public CplDisplayMode LastActiveMode { get; } = new CplDisplayModeClass();
        public CplDisplayModeColl AvailableModes { get; } = new CplDisplayModeCollClass();
    }

    public partial class CplHostDisplayCollWritableClass : CplStandInColl<CplHostDisplayWritable>
    {
        public virtual partial IEnumerator GetEnumerator()
        {
            return Items.GetEnumerator();
        }
    }

    public partial class CplHostDisplayWritableClass
    {
        public string DeviceId { get; set; } = "";
        public int MonitorNumber { get; set; }
        public bool Primary { get; set; }
        public bool Active { get; set; }
        public bool UsableForClients { get; set; }
        public CplDisplayModeWritable Mode { get; } = new CplDisplayModeWritableClass();
    }

    public partial class CplDisplayModeCollClass : CplStandInColl<CplDisplayMode>
    {
        public virtual partial IEnumerator GetEnumerator()
        {
            return Items.GetEnumerator();
        }
    }

    /// <summary>
    /// Size 0 x 0 and colour resolution Undef mean "unknown".
    /// </summary>
    public partial class CplDisplayModeClass
    {
        public CplDisplaySize Size { get; } = new CplDisplaySizeClass();
        public CplDisplayPosition Position { get; } = new CplDisplayPositionClass();
        public ECplDisplayColorResolution ColorResolution { get; set; } = ECplDisplayColorResolution.CplDisplayColorResUndef;
    }

    public partial class CplDisplayModeWritableClass
    {
        public CplDisplaySizeWritable Size { get; } = new CplDisplaySizeWritableClass();
        public CplDisplayPositionWritable Position { get; } = new CplDisplayPositionWritableClass();
        public ECplDisplayColorResolution ColorResolution { get; set; } = ECplDisplayColorResolution.CplDisplayColorResUndef;
    }

    public partial class CplDisplaySizeClass
    {
        public int cx { get; set; }
        public int cy { get; set; }
    }

    public partial class CplDisplaySizeWritableClass
    {
        public int cx { get; set; }
        public int cy { get; set; }
    }

    public partial class CplDisplayPositionClass
    {
        public int x { get; set; }
        public int y { get; set; }
    }

    public partial class CplDisplayPositionWritableClass
    {
        public int x { get; set; }
        public int y { get; set; }
    }

    public partial class CplCommonClass
    {
        // Records the registration as ServiceRegistered on the Host element of host.xml.
        public virtual partial void RegisterCPLink3Service(bool Register, bool Silent, bool CalledFromSetup)
        {
            lock (CplStandIn.FileLock)
            {
                XmlDocument host = CplStandIn.LoadHost();
                host.DocumentElement.SetAttribute("ServiceRegistered", Register.ToString());
                CplStandIn.Save(host, CplStandIn.HostFile);
            }
        }
    }

    /// <summary>
    /// Stands in for the licence check: no licence is ever available. Nothing makes Retrieve or
    /// VerifyHardware succeed, and the properties report no licence.
    /// </summary>
    public partial class CplLicenseInfoClass
    {
        public string Key
        {
            get { return ""; }
        }

        public ECplLicenseLevel Level
        {
            get { return ECplLicenseLevel.CplLicenseLevelUndef; }
        }

        public string Owner
        {
            get { return ""; }
        }

        public string Company
        {
            get { return ""; }
        }

        public bool VerifiedHardware
        {
            get { return false; }
        }

        public virtual partial void Retrieve()
        {
            throw new COMException("Licence not available.", unchecked((int)0x80004005));
        }

        public virtual partial void VerifyHardware(string LicenseKey)
        {
            throw new COMException("Licence not available.", unchecked((int)0x80004005));
        }
    }
}
