/*
 * Wraps a deep-copied CplCfgClient for editing, with an edit state, per-tab change flags and
 * data-binding properties, and watches whether that client's remote USB server is in the operating
 * state. SubscribeForUsbStateEvents stores three handlers and registers for the server's hub
 * change events, reading the current state once first. If the host is not monitored, it instead
 * listens to the config reader and retries after the next completed apply whose configuration
 * contains this client's IP address. Hub change events update the cached state and local list, and
 * raise the enter, leave and list-changed handlers only on a change. Changing the IP address of an
 * unchanged, registered client drops and redoes that registration.
 */
using System;
using System.IO;
using System.Resources;
using System.Windows.Forms;

using CPLink3ControlLib;

namespace CPLink3Config
{
	public partial class CplCfgClientInternal
	{

		/// <summary>
		/// Edit state of the client, set by a constructor or ClientState; the IP address setter
		/// re-registers only for Unchanged.
		/// </summary>
		public enum StateEnum
		{
			Unchanged,
			Added,
			Deleted
		}

		/// <summary>
		/// Owned copy of the client configuration; the constructors that take a source fill it
		/// through DeepCopy, so edits here don't change the source object.
		/// </summary>
		private CplCfgClient cplClient = new CplCfgClient();
		/// <summary>
		/// Cached operating state, read once by StateRemoteUsbServer_RefreshCurrentState and then
		/// replaced by each hub change event.
		/// </summary>
		private CplStateOpState opState = new CplStateOpState();
		private string strModel;

		/// <summary>
		/// Per-tab change flags; only the copy constructor touches them here, copying them over.
		/// </summary>
		public bool bTabGeneralChanged;
		public bool bTabUsbChanged;
		public bool bTabSerialChanged;
		public bool bTabGraphicsChanged;

		private CplConfigReader _configReader;
		/// <summary>
		/// True while waiting on _configReader.ConfigChanged because the host was not monitored
		/// when registration was tried.
		/// </summary>
		private bool _bUseConfigReaderToRegisterForHubChangeEvents;
		
		/// <summary>
		/// Retrieved on first use by StateRemoteUsbServer_Init for the client's IP address; stays
		/// null while the host is not monitored.
		/// </summary>
		private CplStateRemoteUsbServer StateRemoteUsbServer;
		/// <summary>
		/// Last known client-side configured local list, compared against each hub change to decide
		/// whether the changed handler runs.
		/// </summary>
		CplUsbDeviceMaskCollReadOnly UseLocalListClientSideConfigured = new CplUsbDeviceMaskCollReadOnly();
		
		CplCfgClientInternal.StateEnum seClientState;
		
		/// <summary>
		/// True only while StateRemoteUsbServer_UsbHubChange is attached; while true, refreshes
		/// read nothing because events keep the cache current.
		/// </summary>
		private Boolean bRegisteredForHubChangeEvents = false;
		
		public CplCfgClientInternal()
		{
			strModel = "";
		}
		
		/// <summary>
		/// Deep-copies the given client and records its edit state; the model string starts empty.
		/// </summary>
		public CplCfgClientInternal(CplCfgClient pClient, CplCfgClientInternal.StateEnum pState)
		{
			this.cplClient.DeepCopy(pClient);
			strModel = "";
			seClientState = pState;
		}

		/// <summary>
		/// Copies edit state, model and tab flags and deep-copies the client; handlers, cached USB
		/// state and registrations are not copied, so the copy starts unregistered.
		/// </summary>
		public CplCfgClientInternal(CplCfgClientInternal cfgInternal)
		{
			strModel = cfgInternal.strModel;
			seClientState = cfgInternal.seClientState;
			bTabGeneralChanged = cfgInternal.bTabGeneralChanged;
			bTabUsbChanged = cfgInternal.bTabUsbChanged;
			bTabSerialChanged = cfgInternal.bTabSerialChanged;
			bTabGraphicsChanged = cfgInternal.bTabGraphicsChanged;
			this.Client.DeepCopy(cfgInternal.Client);
		}

		/// <summary>
		/// Retrieves the state object on first use and reports whether it is available. A
		/// FileNotFoundException leaves it null without a message, so a later call tries again; any
		/// other exception is shown in a message box and also leaves it null.
		/// </summary>
		private bool StateRemoteUsbServer_Init()
		{
			if (StateRemoteUsbServer == null)
			{
				try
				{
					CplStateReader cplStateReader = new CplStateReader();
					StateRemoteUsbServer = cplStateReader.RetrieveStateRemoteUsbServer(Client.General.IpAddress);
				}
				catch (FileNotFoundException)
				{
					// Host is not monitored, so don't check operating state!
				}
				catch (Exception ex)
				{
					MessageBox.Show("Unexpected error occurred in \"CplCfgClientInternal\" \n" + ex.Message, "CP-Link 3 Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

			return (StateRemoteUsbServer != null);
		}

		/// <summary>
		/// Stores the three handlers and starts hub change registration. Throws if any handler is
		/// null or if handlers are already stored, so UnsubscribeForUsbStateEvents must run before
		/// subscribing again.
		/// </summary>
		internal void SubscribeForUsbStateEvents(EventHandler OperatingStateEnter, EventHandler OperatingStateLeave, EventHandler UseLocalListClientSideConfiguredChanged)
		{
			if (OperatingStateEnter == null || OperatingStateLeave == null || UseLocalListClientSideConfiguredChanged == null)
				throw new Exception("Invalid parameter");

			if (this._operatingStateEnter != null || this._operatingStateLeave != null || this._useLocalListClientSideConfiguredChanged != null)
				throw new Exception("Already subscribed");

			this._operatingStateEnter = OperatingStateEnter;	
			this._operatingStateLeave = OperatingStateLeave;			
			this._useLocalListClientSideConfiguredChanged = UseLocalListClientSideConfiguredChanged;
			
			StateRemoteUsbServer_RegisterForHubChangeEvents(true);
		}

		/// <summary>
		/// Clears the handlers and drops whichever registration, hub change or config reader wait,
		/// is active; when neither is active only the handlers are cleared.
		/// </summary>
		internal void UnsubscribeForUsbStateEvents()
		{
			this._operatingStateEnter = null;			
			this._operatingStateLeave = null;			
			this._useLocalListClientSideConfiguredChanged = null;
			
			StateRemoteUsbServer_RegisterForHubChangeEvents(false);
		}

		/// <summary>
		/// Registers for (or drops) the USB server's hub change events. While the host does not
		/// monitor this client yet, the config reader's ConfigChanged retries once a configuration
		/// has been applied.
		/// </summary>
		private void StateRemoteUsbServer_RegisterForHubChangeEvents(bool bRegister)
		{
			if (bRegister)
			{
				// Returning here keeps StateRemoteUsbServer_UsbHubChange from being attached to
				// UsbHubChange twice.
				if (bRegisteredForHubChangeEvents)
					return;

				if (StateRemoteUsbServer_Init())
				{
					// Read the current state once; from now on the hub change events keep it current
					StateRemoteUsbServer_RefreshCurrentState();
					// The refresh above has to run before bRegisteredForHubChangeEvents becomes
					// true, because StateRemoteUsbServer_RefreshCurrentState reads nothing once
					// registered.
					StateRemoteUsbServer.UsbHubChange += StateRemoteUsbServer_UsbHubChange;
					bRegisteredForHubChangeEvents = true;

					// A successful retry started from the config reader path ends that wait here.
					if (_bUseConfigReaderToRegisterForHubChangeEvents)
					{
						_configReader.ConfigChanged -= _configReader_ConfigChanged;
						_bUseConfigReaderToRegisterForHubChangeEvents = false;
					}
				}
				else if (! _bUseConfigReaderToRegisterForHubChangeEvents)
				{ // Host is not monitored (yet), wait for the next applied configuration
					// The reader is created once and kept for later waits.
					if (_configReader == null)
						_configReader = new CplConfigReader();
					_configReader.ConfigChanged += _configReader_ConfigChanged;
					_bUseConfigReaderToRegisterForHubChangeEvents = true;
				}
			}
			else
			{
				if (bRegisteredForHubChangeEvents)
				{
					StateRemoteUsbServer.UsbHubChange -= StateRemoteUsbServer_UsbHubChange;
					bRegisteredForHubChangeEvents = false;
				}

				if (_bUseConfigReaderToRegisterForHubChangeEvents)
				{
					_configReader.ConfigChanged -= _configReader_ConfigChanged;
					_bUseConfigReaderToRegisterForHubChangeEvents = false;
				}
			}
		}

		private event EventHandler _operatingStateEnter;
		private event EventHandler _operatingStateLeave;
		private event EventHandler _useLocalListClientSideConfiguredChanged;

		/// <summary>
		/// Acts only on a completed apply while waiting and not yet registered. It reads the
		/// applied configuration and, if a client with this client's IP address is present, retries
		/// registration; if that succeeds and the freshly read state is Operating, enter is raised
		/// here, since a later hub change reporting Operating is no transition.
		/// </summary>
		private void _configReader_ConfigChanged(ECplConfigChangeCause ChangeCause)
		{
			if ((ChangeCause == ECplConfigChangeCause.CplConfigChangeCauseApplyComplete) && _bUseConfigReaderToRegisterForHubChangeEvents && ! bRegisteredForHubChangeEvents)
			{ // Indicates that the IniBlaster has done its job and the file is closed
				
				// Determine our clients IP-Address (since this might have changed)
				CplConfig cfgXml = null;
				CplConfigStatus cfcXmlStatus = null;
				_configReader.RetrieveConfig(out cfgXml, ref cfcXmlStatus);

				// Matching is by the raw numeric IP address; other clients in the configuration
				// are skipped.
				foreach (CplCfgClient cfgCurClient in cfgXml.CfgClients)
				{
					if (cfgCurClient.General.IpAddress == Client.General.IpAddress)
					{ // Matching IP-Adress found
						StateRemoteUsbServer_RegisterForHubChangeEvents(true);
						// Registering read the state; a client that operates now has entered the Operating State
						if (bRegisteredForHubChangeEvents && (opState.Code == ECplOpStateCode.CplStateCodeOperating) && (this._operatingStateEnter != null))
						{
							this._operatingStateEnter(this, EventArgs.Empty);
						}
						// Stops after the first match whether or not registration succeeded.
						break;
					}
				}	
			}
		}

		/// <summary>
		/// Reads opState and the local list from the server only while not registered and the state
		/// object is available; otherwise the cached values stand. The used-device list it also
		/// returns is discarded.
		/// </summary>
		private void StateRemoteUsbServer_RefreshCurrentState()
		{
			if ((! bRegisteredForHubChangeEvents) && (StateRemoteUsbServer_Init()))
			{
				CplUsbDeviceInfoColl UsedUsbDevices = null;
				StateRemoteUsbServer.GetCurrentState(out opState, out UsedUsbDevices, out UseLocalListClientSideConfigured);
			}
		}

		private void StateRemoteUsbServer_UsbHubChange(object Sender, CplStateRemoteUsbServerHubChangeEventArgs e)
		{
			// Keep the previous state before overwriting it, so enter and leave are raised only on
			// a transition into or out of CplStateCodeOperating, not on every hub change.
			CplStateOpState previousOpState = this.opState;
			this.opState = e.OpState;

			// Example: Operating then Operating raises nothing; Operating then another code raises
			// leave; another code then Operating raises enter.
			if (previousOpState.Code == ECplOpStateCode.CplStateCodeOperating)
			{
				if (e.OpState.Code != ECplOpStateCode.CplStateCodeOperating)
				{ // We've left the Operating State!
					if (this._operatingStateLeave != null)
					{
						this._operatingStateLeave(this, EventArgs.Empty);
					}
				}
			}
			else
			{
				if (e.OpState.Code == ECplOpStateCode.CplStateCodeOperating)
				{ // We've entered the Operating State!
					if (this._operatingStateEnter != null)
					{
						this._operatingStateEnter(this, EventArgs.Empty);
					}
				}
			}

			Boolean bUseLocalListChanged = false;

			// The list counts as changed if the counts differ or any position differs in one of
			// six fields; comparison is by index, so the same masks in another order also count as
			// changed, and the loop stops at the first difference.
			if (e.UseLocalListClientSideConfigured.Count != this.UseLocalListClientSideConfigured.Count)
			{
				bUseLocalListChanged = true;
			}
			else
			{
				for (Int32 nIndex = 0; (bUseLocalListChanged == false) && (nIndex < this.UseLocalListClientSideConfigured.Count); nIndex++)
				{
					bUseLocalListChanged = ((e.UseLocalListClientSideConfigured[nIndex].Name.Equals(this.UseLocalListClientSideConfigured[nIndex].Name) == false)
					                   	||	(e.UseLocalListClientSideConfigured[nIndex].VendorId.Equals(this.UseLocalListClientSideConfigured[nIndex].VendorId) == false)
					                   	||	(e.UseLocalListClientSideConfigured[nIndex].ProductId.Equals(this.UseLocalListClientSideConfigured[nIndex].ProductId) == false)
					                   	||	(e.UseLocalListClientSideConfigured[nIndex].InterfaceClass.Equals(this.UseLocalListClientSideConfigured[nIndex].InterfaceClass) == false)
					                   	||	(e.UseLocalListClientSideConfigured[nIndex].InterfaceSubClass.Equals(this.UseLocalListClientSideConfigured[nIndex].InterfaceSubClass) == false)
					                   	||	(e.UseLocalListClientSideConfigured[nIndex].InterfaceProtocol.Equals(this.UseLocalListClientSideConfigured[nIndex].InterfaceProtocol) == false));
				}
			}
			
			if (bUseLocalListChanged)
			{
				// The cache is updated before the handler runs, so
				// UsbUseLocalListClientSideConfigured already returns the new masks inside the
				// handler.
				this.UseLocalListClientSideConfigured.DeepCopy(e.UseLocalListClientSideConfigured);
				
				if (this._useLocalListClientSideConfiguredChanged != null)
				{
					this._useLocalListClientSideConfiguredChanged(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Returns the cached masks, reading them from the server first only when not registered
		/// for hub changes.
		/// </summary>
		internal CplUsbDeviceMaskCollReadOnly UsbUseLocalListClientSideConfigured
		{
			get
			{
				StateRemoteUsbServer_RefreshCurrentState();
				return UseLocalListClientSideConfigured;
			}
		}
		
		/// <summary>
		/// True when the latest known operating state code is CplStateCodeOperating; it reads fresh
		/// state only while unregistered.
		/// </summary>
		internal Boolean IsInOperatingState
		{
			get
			{
				StateRemoteUsbServer_RefreshCurrentState();
				return ((opState.Code == ECplOpStateCode.CplStateCodeOperating));
			}
		}

		public CplCfgClient Client
		{
			get {return cplClient;}
		}

		public string Name
		{
			get {return cplClient.General.Name;}
		}
		

		public string IPAddress
		{
			get 
			{
				System.Net.IPAddress addr = new System.Net.IPAddress(cplClient.General.IpAddress);
				return addr.ToString();
			}
		}

		public string Comment
		{
			get {return cplClient.General.Comment;}
		}

		public string Model
		{
			get {return cplClient.General.Model;}
		}

		/// <summary>
		/// USB, Graphics and Serial read and write the Active flags straight on the owned client
		/// copy.
		/// </summary>
		public bool USB
		{
			get {return cplClient.RemoteUsbServer.Active; }
			set {cplClient.RemoteUsbServer.Active = value; }
		}

		public bool Graphics
		{
			get {return cplClient.RemoteDisplay.Active; }
			set {cplClient.RemoteDisplay.Active = value; }
		}

		public bool Serial
		{
			get {return cplClient.RemoteSerialServer.Active; }
			set {cplClient.RemoteSerialServer.Active = value; }
		}

		public CplCfgClientInternal.StateEnum ClientState
		{
			get {return seClientState; }
			set {seClientState = value;}
		}
		
		public string IpAddressDataBindingWrapper
		{
			get
			{
				return new System.Net.IPAddress(Client.General.IpAddress).ToString();
			}
			set
			{
				Client.General.IpAddress = (uint)System.Net.IPAddress.Parse(value).Address;

				// if this client was previously  in the operating state, we need to deregister and re-register 
				// for state changes since we're changing the IP address
				if ((ClientState == CplCfgClientInternal.StateEnum.Unchanged) && (bRegisteredForHubChangeEvents))
				{
					// Unregistering and clearing the cached state object makes the following
					// registration retrieve it for the new address.
					StateRemoteUsbServer_RegisterForHubChangeEvents(false);
					this.StateRemoteUsbServer = null;
					StateRemoteUsbServer_RegisterForHubChangeEvents(true);
				}
			}
		}

		public ECplHidFocusModeInternal HIDFocusModeDataBindingWrapper
		{
			get
			{
				// Only CplHidFocusAuto maps to Auto and any other mode shows as Manual; setting
				// anything but Auto writes CplHidFocusManual.
				if (Client.General.HidFocus.Mode == ECplHidFocusMode.CplHidFocusAuto)
					return ECplHidFocusModeInternal.Auto;
				else
					return ECplHidFocusModeInternal.Manual;
			}
			set
			{
				if (value == ECplHidFocusModeInternal.Auto)
					Client.General.HidFocus.Mode = ECplHidFocusMode.CplHidFocusAuto;
				else
					Client.General.HidFocus.Mode = ECplHidFocusMode.CplHidFocusManual;
			}
		}
	}
}
