/*
 * Gives .NET code typed views of the control library's components: coclass interfaces that client
 * code declares and creates, interfaces that turn COM source interfaces into .NET events, and
 * read-only status, state and event-argument interfaces. A coclass interface takes its members
 * from its inherited dual ICpl interface. Where the component raises events, it also inherits an
 * _...Events_Event interface. For those marked ComEventInterface, adding and removing handlers
 * goes through the named event provider class. The read-only interfaces expose getters only,
 * numbered with DispId, with strings marshalled as BSTR and objects as interface pointers.
 */
namespace CPLink3ControlLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interfaces: each has the Guid of its dual interface and names the class that
    /// "new" creates.
    /// </summary>
    [ComImport, Guid("4F3A5B89-CBC1-43A6-BD01-755CCA4B545D"), CoClass(typeof(CplCfgClientClass))]
    public interface CplCfgClient : ICplCfgClient
    {
    }

    /// <summary>
    /// Through CoClass, 'new CplCfgClientColl()' compiles to creating CplCfgClientCollClass and
    /// casting it to this interface; for a COM object that cast asks for this Guid as IID, so a
    /// wrong Guid makes it throw InvalidCastException.
    /// </summary>
    [ComImport, Guid("8C19C43D-8656-4429-B337-3CE0B4C9236E"), CoClass(typeof(CplCfgClientCollClass))]
    public interface CplCfgClientColl : ICplCfgClientColl
    {
    }

    /// <summary>
    /// Members are declared only on the inherited dual interface; this one adds nothing but the
    /// Guid and the class to create.
    /// </summary>
    [ComImport, Guid("169CE1BF-F508-4972-BD4A-C1929C201336"), CoClass(typeof(CplCfgGeneralClass))]
    public interface CplCfgGeneral : ICplCfgGeneral
    {
    }

    [ComImport, Guid("E1B6B5DA-365A-4317-8E8B-2CFFBB6B730C"), CoClass(typeof(CplCfgRemoteDisplayClass))]
    public interface CplCfgRemoteDisplay : ICplCfgRemoteDisplay
    {
    }

    [ComImport, Guid("4C461165-6741-419F-BB4A-ED1F1DD367C0"), CoClass(typeof(CplCfgRemoteSerialServerClass))]
    public interface CplCfgRemoteSerialServer : ICplCfgRemoteSerialServer
    {
    }

    [ComImport, Guid("293D88D4-3185-40EE-A2D8-4E2C668A4075"), CoClass(typeof(CplCfgRemoteUsbServerClass))]
    public interface CplCfgRemoteUsbServer : ICplCfgRemoteUsbServer
    {
    }

    [ComImport, Guid("94A30082-C3E6-4059-B6D0-36272253C03F"), CoClass(typeof(CplCommonClass))]
    public interface CplCommon : ICplCommon
    {
    }

    /// <summary>
    /// CplConfig also inherits _ICplConfigEvents_Event, which declares no events, so this interface
    /// offers no .NET events despite that link.
    /// </summary>
    [ComImport, Guid("7C46FBC9-6ADE-4132-8EDF-DCD78D3734DA"), CoClass(typeof(CplConfigClass))]
    public interface CplConfig : ICplConfig, _ICplConfigEvents_Event
    {
    }

    /// <summary>
    /// ConfigChanged is inherited from _ICplConfigReaderEvents_Event, so a handler can be added on
    /// a CplConfigReader reference without a cast.
    /// </summary>
    [ComImport, Guid("8CD34ADB-FBA3-456E-B3E7-B095D3305D16"), CoClass(typeof(CplConfigReaderClass))]
    public interface CplConfigReader : ICplConfigReader, _ICplConfigReaderEvents_Event
    {
    }

    [ComImport, Guid("FFA2E016-ABE1-4EB8-965A-4579F9D6F89E"), CoClass(typeof(CplConfigValidatorClass))]
    public interface CplConfigValidator : ICplConfigValidator
    {
    }

    /// <summary>
    /// ApplyConfigProgress and ApplyConfigComplete come in through _ICplConfigWriterEvents_Event
    /// and can be handled on a CplConfigWriter reference.
    /// </summary>
    [ComImport, Guid("BDFDE3EF-ECD7-416D-93DD-008A95FFAEC3"), CoClass(typeof(CplConfigWriterClass))]
    public interface CplConfigWriter : ICplConfigWriter, _ICplConfigWriterEvents_Event
    {
    }

    [ComImport, Guid("7CC620F0-FFB9-4E4A-A1BA-DCF0D293CB99"), CoClass(typeof(CplDisplayModeClass))]
    public interface CplDisplayMode : ICplDisplayMode
    {
    }

    [ComImport, Guid("B537D429-50D7-4857-AED9-D647D2CF71F5"), CoClass(typeof(CplDisplayModeCollClass))]
    public interface CplDisplayModeColl : ICplDisplayModeColl
    {
    }

    /// <summary>
    /// The Writable coclasses each have their own Guid and class, so CplDisplayMode and
    /// CplDisplayModeWritable are distinct interfaces, each reached by its own IID.
    /// </summary>
    [ComImport, Guid("39819498-D40C-44D9-A6F1-AB3B9081DA59"), CoClass(typeof(CplDisplayModeWritableClass))]
    public interface CplDisplayModeWritable : ICplDisplayModeWritable
    {
    }

    [ComImport, Guid("5BF10BEF-FFFA-449C-9238-8BBBFED3F5B1"), CoClass(typeof(CplDisplayPositionClass))]
    public interface CplDisplayPosition : ICplDisplayPosition
    {
    }

    [ComImport, Guid("CDBBE4BA-FA27-40F4-BA2C-7EC4672C1DE6"), CoClass(typeof(CplDisplayPositionWritableClass))]
    public interface CplDisplayPositionWritable : ICplDisplayPositionWritable
    {
    }

    [ComImport, Guid("EF8ECB09-8DD6-4393-A103-CC40E2B41D7F"), CoClass(typeof(CplDisplaySizeClass))]
    public interface CplDisplaySize : ICplDisplaySize
    {
    }

    [ComImport, Guid("22B13AC5-0CD7-479A-A4A3-948D71CAA10A"), CoClass(typeof(CplDisplaySizeWritableClass))]
    public interface CplDisplaySizeWritable : ICplDisplaySizeWritable
    {
    }

    [ComImport, Guid("CD8B1C84-554B-4496-BE3B-C6514E772DD0"), CoClass(typeof(CplHidFocusClass))]
    public interface CplHidFocus : ICplHidFocus
    {
    }

    [ComImport, Guid("55663FBF-4494-4EF3-A66C-C59BDDC6A56D"), CoClass(typeof(CplHostDisplayClass))]
    public interface CplHostDisplay : ICplHostDisplay
    {
    }

    [ComImport, Guid("82E4BE45-DBA7-423F-A971-73B476AF373C"), CoClass(typeof(CplHostDisplayCollClass))]
    public interface CplHostDisplayColl : ICplHostDisplayColl
    {
    }

    [ComImport, Guid("E939559E-EABB-4384-8DFF-27222DAE9F5A"), CoClass(typeof(CplHostDisplayCollWritableClass))]
    public interface CplHostDisplayCollWritable : ICplHostDisplayCollWritable
    {
    }

    /// <summary>
    /// Changed is routed by ComEventInterface to _ICplHostDisplaySettingsEvents_EventProvider,
    /// which the runtime uses to add and remove handlers on the COM source interface.
    /// </summary>
    [ComImport, Guid("2C5A6599-75BF-402E-9247-E600733D4417"), CoClass(typeof(CplHostDisplaySettingsClass))]
    public interface CplHostDisplaySettings : ICplHostDisplaySettings, _ICplHostDisplaySettingsEvents_Event
    {
    }

    [ComImport, Guid("AA9828B4-1C2C-4A64-B5CF-7468B93DE35F"), CoClass(typeof(CplHostDisplayWritableClass))]
    public interface CplHostDisplayWritable : ICplHostDisplayWritable
    {
    }

    /// <summary>
    /// VerifyHardware creates CplLicenseInfoClass directly and holds it as this interface; 'new
    /// CplLicenseInfo()' would create the same class.
    /// </summary>
    [ComImport, Guid("17A22A7F-A9E2-4C2B-AD95-861EE40CFB40"), CoClass(typeof(CplLicenseInfoClass))]
    public interface CplLicenseInfo : ICplLicenseInfo
    {
    }

    [ComImport, Guid("D87E5884-B33D-411E-B416-4C975160A956"), CoClass(typeof(CplLockSymbolClass))]
    public interface CplLockSymbol : ICplLockSymbol
    {
    }

    [ComImport, Guid("CD605420-650A-4302-90D9-251197AA2C5C"), CoClass(typeof(CplLockSymbolPositionClass))]
    public interface CplLockSymbolPosition : ICplLockSymbolPosition
    {
    }

    [ComImport, Guid("4AA18877-E4C7-42B4-90C0-4669ADB2B9A0"), CoClass(typeof(CplRemoteSerialPortClass))]
    public interface CplRemoteSerialPort : ICplRemoteSerialPort
    {
    }

    [ComImport, Guid("833B0670-5997-4B21-9590-31CADAE930EA"), CoClass(typeof(CplRemoteSerialPortCollClass))]
    public interface CplRemoteSerialPortColl : ICplRemoteSerialPortColl
    {
    }

    [ComImport, Guid("BD1E7308-4299-43F4-ABB0-988F1B2EB1C1"), CoClass(typeof(CplSplitScreenSettingsClass))]
    public interface CplSplitScreenSettings : ICplSplitScreenSettings
    {
    }

    /// <summary>
    /// Changed and Error come from _ICplStateGraphicsClientEvents_Event, whose provider is named by
    /// ComEventInterface.
    /// </summary>
    [ComImport, Guid("7177A311-0EAA-43A9-9A08-0D7AE78768AE"), CoClass(typeof(CplStateGraphicsClientClass))]
    public interface CplStateGraphicsClient : ICplStateGraphicsClient, _ICplStateGraphicsClientEvents_Event
    {
    }

    /// <summary>
    /// The reader's events, Error and HidFocusChange, come from _ICplStateGlobalEvents_Event, not
    /// from an interface named after the reader.
    /// </summary>
    [ComImport, Guid("36352353-68F1-40A8-ABB5-9EF2ABFCFEE6"), CoClass(typeof(CplStateReaderClass))]
    public interface CplStateReader : ICplStateReader, _ICplStateGlobalEvents_Event
    {
    }

    [ComImport, Guid("42489C55-9105-4F26-A31A-8AB75833A9E9"), CoClass(typeof(CplStateRemoteSerialPortServerClass))]
    public interface CplStateRemoteSerialPortServer : ICplStateRemoteSerialPortServer, _ICplStateRemoteSerialPortServerEvents_Event
    {
    }

    [ComImport, Guid("35C7C28C-C552-4A00-9DF2-62F50AD2BB3D"), CoClass(typeof(CplStateRemoteUsbServerClass))]
    public interface CplStateRemoteUsbServer : ICplStateRemoteUsbServer, _ICplStateRemoteUsbServerEvents_Event
    {
    }

    [ComImport, Guid("BE64063C-BAB2-48D4-83A7-87A85C04C9D7"), CoClass(typeof(CplUsbBkDeviceHelperClass))]
    public interface CplUsbBkDeviceHelper : ICplUsbBkDeviceHelper
    {
    }

    [ComImport, Guid("82911EED-C933-4130-B33A-EE9ECB8EDD1A"), CoClass(typeof(CplUsbDeviceInfoClass))]
    public interface CplUsbDeviceInfo : ICplUsbDeviceInfo
    {
    }

    [ComImport, Guid("3B1935FB-C968-47AB-A810-D3315D9CC831"), CoClass(typeof(CplUsbDeviceInfoCollClass))]
    public interface CplUsbDeviceInfoColl : ICplUsbDeviceInfoColl
    {
    }

    /// <summary>
    /// The import dialog creates masks with 'new CplUsbDeviceMaskClass()' and sets Name, VendorId,
    /// ProductId and the three interface bytes through this interface.
    /// </summary>
    [ComImport, Guid("44A34E8F-2350-4C55-86FC-746084577668"), CoClass(typeof(CplUsbDeviceMaskClass))]
    public interface CplUsbDeviceMask : ICplUsbDeviceMask
    {
    }

    /// <summary>
    /// The import dialog builds one of these with Add, one mask per checked row, and passes it to
    /// its event.
    /// </summary>
    [ComImport, Guid("669DD1E5-A197-47DC-A5FF-0B0606A22DB4"), CoClass(typeof(CplUsbDeviceMaskCollClass))]
    public interface CplUsbDeviceMaskColl : ICplUsbDeviceMaskColl
    {
    }

    /// <summary>
    /// The import dialog reads this through Count and an indexer from 0 to Count - 1. It copies the
    /// entries rather than adding them to a writable list.
    /// </summary>
    [ComImport, Guid("3FC2CB4D-645C-40C3-87D7-94EF0E311752"), CoClass(typeof(CplUsbDeviceMaskCollReadOnlyClass))]
    public interface CplUsbDeviceMaskCollReadOnly : ICplUsbDeviceMaskCollReadOnly
    {
    }

    [ComImport, Guid("98175C18-F3C1-448C-987B-20021BB6ADDC"), CoClass(typeof(CplUsbDeviceMaskReadOnlyClass))]
    public interface CplUsbDeviceMaskReadOnly : ICplUsbDeviceMaskReadOnly
    {
    }

    [ComImport, Guid("E8494844-25EF-4D43-9983-A62E6E776392"), CoClass(typeof(CplUsbInterfaceInfoClass))]
    public interface CplUsbInterfaceInfo : ICplUsbInterfaceInfo
    {
    }

    [ComImport, Guid("B0CF4B24-3841-40A6-BAAD-EA06238B2E6A"), CoClass(typeof(CplUsbInterfaceInfoCollClass))]
    public interface CplUsbInterfaceInfoColl : ICplUsbInterfaceInfoColl
    {
    }

    /// <summary>
    /// Source interface of CplConfig; its IID is the one _ICplConfigEvents_EventProvider looks up.
    /// It has no methods.
    /// </summary>
    [ComImport, Guid("929D88D2-34AB-4D57-95CE-504DF2331270"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _ICplConfigEvents
    {
    }

    /// <summary>
    /// ComEventInterface names the source interface and the provider class that back this
    /// interface's events; since none are declared, there is nothing to subscribe.
    /// </summary>
    [ComEventInterface(typeof(_ICplConfigEvents), typeof(_ICplConfigEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _ICplConfigEvents_Event
    {
    }

    /// <summary>
    /// ComVisible(false) keeps this .NET event view out of COM type export, and FHidden marks it
    /// hidden in a type library; unlike some of its siblings it names no ComEventInterface
    /// provider.
    /// </summary>
    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _ICplConfigReaderEvents_Event
    {
        event _ICplConfigReaderEvents_ConfigChangedEventHandler ConfigChanged;
    }

    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _ICplConfigWriterEvents_Event
    {
        event _ICplConfigWriterEvents_ApplyConfigCompleteEventHandler ApplyConfigComplete;
        event _ICplConfigWriterEvents_ApplyConfigProgressEventHandler ApplyConfigProgress;
    }

    [ComEventInterface(typeof(_ICplHostDisplaySettingsEvents), typeof(_ICplHostDisplaySettingsEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _ICplHostDisplaySettingsEvents_Event
    {
        event _ICplHostDisplaySettingsEvents_ChangedEventHandler Changed;
    }

    /// <summary>
    /// Declares the reader's two events; CplStateReader is the only interface in this file that
    /// inherits it.
    /// </summary>
    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _ICplStateGlobalEvents_Event
    {
        event _ICplStateGlobalEvents_ErrorEventHandler Error;
        event _ICplStateGlobalEvents_HidFocusChangeEventHandler HidFocusChange;
    }

    [ComEventInterface(typeof(_ICplStateGraphicsClientEvents), typeof(_ICplStateGraphicsClientEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _ICplStateGraphicsClientEvents_Event
    {
        event _ICplStateGraphicsClientEvents_ChangedEventHandler Changed;
        event _ICplStateGraphicsClientEvents_ErrorEventHandler Error;
    }

    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _ICplStateRemoteSerialPortServerEvents_Event
    {
        event _ICplStateRemoteSerialPortServerEvents_ErrorEventHandler Error;
        event _ICplStateRemoteSerialPortServerEvents_RemoteSerialPortServerChangeEventHandler RemoteSerialPortServerChange;
    }

    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _ICplStateRemoteUsbServerEvents_Event
    {
        event _ICplStateRemoteUsbServerEvents_ErrorEventHandler Error;
        event _ICplStateRemoteUsbServerEvents_UsbHubChangeEventHandler UsbHubChange;
    }

    /// <summary>
    /// Result of reading, validating or applying a configuration; created with
    /// CplConfigStatusClass.
    /// </summary>
    public interface CplConfigStatus
    {
        /// <summary>
        /// DispIds 1 to 3 are the dispatch IDs that late-bound IDispatch callers use; a renamed or
        /// reordered member must keep its number.
        /// </summary>
        [DispId(1)]
        ECplConfigStatus Status
        {
            // InternalCall marks the getter as implemented outside managed code, as imported COM
            // interfaces declare their members.
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1)] get;
        }

        [DispId(2)]
        string Message
        {
            // Message comes back as a BSTR, which the marshaller turns into a .NET string; a null
            // BSTR gives null.
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2)] [return: MarshalAs(UnmanagedType.BStr)] get;
        }

        [DispId(3)]
        string MessageDetails
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(3)] [return: MarshalAs(UnmanagedType.BStr)] get;
        }
    }

    /// <summary>
    /// Operating state of a client component. The type library's Guid is not known; this one
    /// belongs to the managed stand-in, so that "new CplStateOpState()" works.
    /// </summary>
    [ComImport, Guid("E5ED0B73-585C-4869-94F0-9865977F48BC"), CoClass(typeof(CplStateOpStateClass))]
    public interface CplStateOpState
    {
        [DispId(1)]
        ECplOpStateCode Code
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1)] get;
        }

        [DispId(2)]
        string Message
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2)] [return: MarshalAs(UnmanagedType.BStr)] get;
        }

        [DispId(3)]
        string Details
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(3)] [return: MarshalAs(UnmanagedType.BStr)] get;
        }
    }

    /// <summary>
    /// A USB bus coupler ("BK") device; a CplUsbDeviceInfo whose IsBkDevice is true can be cast to
    /// it.
    /// </summary>
    public interface CplUsbBkDeviceInfo
    {
        /// <summary>
        /// Both members are getters only. DeviceNumber is a byte, so it ranges from 0 to 255, and
        /// DeviceNumberWritable is a separate flag read the same way.
        /// </summary>
        [DispId(1)]
        byte DeviceNumber
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1)] get;
        }

        [DispId(2)]
        bool DeviceNumberWritable
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2)] get;
        }
    }

    /// <summary>
    /// Event arguments of the state objects. TimeStamp is a Windows file time.
    /// </summary>
    public interface CplStateErrorEventArgs
    {
        /// <summary>
        /// A file time counts 100-nanosecond intervals, so DateTime.FromFileTimeUtc(TimeStamp)
        /// converts it; a difference of 10,000,000 between two stamps is one second.
        /// </summary>
        [DispId(1)]
        long TimeStamp
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1)] get;
        }

        /// <summary>
        /// ErrState is marshalled as an interface pointer and read through CplStateOpState's Code,
        /// Message and Details.
        /// </summary>
        [DispId(2)]
        CplStateOpState ErrState
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2)] [return: MarshalAs(UnmanagedType.Interface)] get;
        }
    }

    /// <summary>
    /// Declares no members, so nothing can be read through this type alone.
    /// </summary>
    public interface CplStateGlobalHidFocusChangeEventArgs
    {
    }

    public interface CplStateGraphicsClientChangedEventArgs
    {
        /// <summary>
        /// Same file-time TimeStamp and OpState pair as in the other state event arguments, under
        /// DispIds 1 and 2.
        /// </summary>
        [DispId(1)]
        long TimeStamp
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1)] get;
        }

        [DispId(2)]
        CplStateOpState OpState
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2)] [return: MarshalAs(UnmanagedType.Interface)] get;
        }
    }

    public interface CplStateRemoteSerialPortServerChangeEventArgs
    {
        [DispId(1)]
        long TimeStamp
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1)] get;
        }

        [DispId(2)]
        CplStateOpState OpState
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2)] [return: MarshalAs(UnmanagedType.Interface)] get;
        }

        /// <summary>
        /// SerialPorts comes third, as a CplRemoteSerialPortColl, after the TimeStamp and OpState
        /// that all three change arguments share.
        /// </summary>
        [DispId(3)]
        CplRemoteSerialPortColl SerialPorts
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(3)] [return: MarshalAs(UnmanagedType.Interface)] get;
        }
    }

    public interface CplStateRemoteUsbServerHubChangeEventArgs
    {
        [DispId(1)]
        long TimeStamp
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1)] get;
        }

        [DispId(2)]
        CplStateOpState OpState
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2)] [return: MarshalAs(UnmanagedType.Interface)] get;
        }

        [DispId(3)]
        CplUsbDeviceInfoColl DeviceInfos
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(3)] [return: MarshalAs(UnmanagedType.Interface)] get;
        }

        /// <summary>
        /// Has the same read-only mask list type as the client list that the import dialog shows
        /// and copies.
        /// </summary>
        [DispId(4)]
        CplUsbDeviceMaskCollReadOnly UseLocalListClientSideConfigured
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(4)] [return: MarshalAs(UnmanagedType.Interface)] get;
        }
    }
}
