/*
 * Declares the managed faces of COM configuration classes and two sink helpers that take event
 * calls and pass them to delegates. Each coclass is bound to a COM class by its Guid, is marked
 * creatable, and has no automatic class interface, so callers reach it only through the interfaces
 * it lists. Every coclass method carries a DispId, the number a late-bound IDispatch caller uses
 * to reach it, so those numbers must stay as they are. RetrieveConfig, ValidateConfig and
 * ApplyConfigStart each pair a CplConfig with a CplConfigStatus passed by reference. The display
 * mode, position and size classes hand back a matching writable object through an out parameter.
 */
namespace CPLink3ControlLib
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Hidden from type-library browsers and given no class interface; it implements the config
    /// event interface but holds only the cookie field.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _ICplConfigEvents_SinkHelper : _ICplConfigEvents
    {
        /// <summary>
        /// Public, and nothing in this class reads it; it starts at 0 from the constructor.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Internal, so only code in this assembly can create the sink.
        /// </summary>
        internal _ICplConfigEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
        }
    }

    /// <summary>
    /// Relays the two state-graphics client events: each interface method checks its own delegate
    /// field and calls it with the same sender and arguments.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _ICplStateGraphicsClientEvents_SinkHelper : _ICplStateGraphicsClientEvents
    {
        /// <summary>
        /// Target for Changed; while it is null, Changed calls are dropped.
        /// </summary>
        public _ICplStateGraphicsClientEvents_ChangedEventHandler m_ChangedDelegate;
        public _ICplStateGraphicsClientEvents_ErrorEventHandler m_ErrorDelegate;
        /// <summary>
        /// Public and never read inside this class; the constructor starts it at 0.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Passes Sender and e through unchanged; with no handler set, the call returns without
        /// doing anything, so an event raised before a handler is assigned is lost.
        /// </summary>
        public void Changed(object Sender, CplStateGraphicsClientChangedEventArgs e)
        {
            if (this.m_ChangedDelegate != null)
            {
                this.m_ChangedDelegate(Sender, e);
            }
        }

        /// <summary>
        /// Same pattern as Changed but for CplStateErrorEventArgs; an error raised with no handler
        /// set is silently dropped.
        /// </summary>
        public void Error(object Sender, CplStateErrorEventArgs e)
        {
            if (this.m_ErrorDelegate != null)
            {
                this.m_ErrorDelegate(Sender, e);
            }
        }

        /// <summary>
        /// Starts with no handlers and a zero cookie, so both event methods do nothing until the
        /// delegate fields are assigned.
        /// </summary>
        internal _ICplStateGraphicsClientEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_ChangedDelegate = null;
            this.m_ErrorDelegate = null;
        }
    }

    /// <summary>
    /// Coclass wrapper for this CLSID; without COM, the bodies of the members the program calls
    /// are in the host service's stand-in (stubs/CPLink3Control).
    /// </summary>
    [Guid("7B6617D3-8E48-485A-8FEE-0FADABAA245C"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public partial class CplCfgClientClass : ICplCfgClient, CplCfgClient
    {
        /// <summary>
        /// Late-bound callers reach DeepCopy through dispatch number 5; rhs goes in as an
        /// input-only interface pointer and nothing is returned.
        /// </summary>
        [DispId(5)]
        public virtual partial void DeepCopy([In, MarshalAs(UnmanagedType.Interface)] CplCfgClient rhs);
    }

    [TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("B92A09EC-7360-4092-BB90-1B9A95066FD5")]
    public partial class CplCfgClientCollClass : ICplCfgClientColl, CplCfgClientColl, IEnumerable
    {
        /// <summary>
        /// Takes the client as an input-only interface pointer and returns nothing, so the call
        /// gives back no position for the added item.
        /// </summary>
        [DispId(2)]
        public virtual partial void Add([In, MarshalAs(UnmanagedType.Interface)] CplCfgClient CfgClient);
        /// <summary>
        /// extern with InternalCall means this class gives no managed body; the runtime supplies
        /// the implementation.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DeepCopy([In, MarshalAs(UnmanagedType.Interface)] CplCfgClientColl rhs);
        /// <summary>
        /// DispId -4 is the standard COM number for the new-enumerator member; the custom marshaler
        /// converts between the returned IEnumerator and COM IEnumVARIANT, which lets both COM
        /// clients and a C# foreach walk the collection.
        /// </summary>
        [DispId(-4)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual partial IEnumerator GetEnumerator();
        /// <summary>
        /// Removal is by position only: an int passed in by value, not the client object itself.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Remove([In] int Index);
        /// <summary>
        /// Clears the collection in one call with no index, unlike Remove.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        public virtual extern void RemoveAll();
    }

    [Guid("9721FB0F-71E4-4CC3-997A-D9E00E09A591"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public partial class CplCfgGeneralClass : ICplCfgGeneral, CplCfgGeneral
    {
        /// <summary>
        /// DispId 6 here against 5 on the client class; dispatch numbers belong to each interface,
        /// so each DeepCopy keeps its own.
        /// </summary>
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DeepCopy([In, MarshalAs(UnmanagedType.Interface)] CplCfgGeneral rhs);
    }

    [Guid("568D31E2-B250-4B99-96A1-4FE3E9DFEED3"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public partial class CplCfgRemoteDisplayClass : ICplCfgRemoteDisplay, CplCfgRemoteDisplay
    {
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DeepCopy([In, MarshalAs(UnmanagedType.Interface)] CplCfgRemoteDisplay rhs);
    }

    [Guid("9976E6D6-9BE1-42DC-8BDB-4E3EA0230FD1"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public partial class CplCfgRemoteSerialServerClass : ICplCfgRemoteSerialServer, CplCfgRemoteSerialServer
    {
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DeepCopy([In, MarshalAs(UnmanagedType.Interface)] CplCfgRemoteSerialServer rhs);
    }

    [TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("F4F95123-8392-43A7-B51B-B556BF9225ED")]
    public partial class CplCfgRemoteUsbServerClass : ICplCfgRemoteUsbServer, CplCfgRemoteUsbServer
    {
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DeepCopy([In, MarshalAs(UnmanagedType.Interface)] CplCfgRemoteUsbServer rhs);
    }

    [TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("A48F5922-8991-4E82-9CD1-FF7867F1CA32"), ClassInterface(ClassInterfaceType.None)]
    public partial class CplCommonClass : ICplCommon, CplCommon
    {
        /// <summary>
        /// All three flags are input-only values, and the declaration returns nothing and has no
        /// out parameters.
        /// </summary>
        [DispId(2)]
        public virtual partial void RegisterCPLink3Service([In] bool Register, [In] bool Silent, [In] bool CalledFromSetup);
    }

    [Guid("15ECBEAE-5797-42EC-BD97-735F155E75D5"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("CPLink3ControlLib._ICplConfigEvents\x0\0"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public partial class CplConfigClass : ICplConfig, CplConfig, _ICplConfigEvents_Event
    {
        /// <summary>
        /// Besides DeepCopy, the class implements _ICplConfigEvents_Event and names
        /// _ICplConfigEvents in its null-separated ComSourceInterfaces list as the interface whose
        /// events it raises.
        /// </summary>
        [DispId(2)]
        public virtual partial void DeepCopy([In, MarshalAs(UnmanagedType.Interface)] CplConfig rhs);
    }

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), ComSourceInterfaces("CPLink3ControlLib._ICplConfigReaderEvents\x0\0"), Guid("3AA83A91-13F7-4DF1-B07D-56F26DDF113C")]
    public partial class CplConfigReaderClass : ICplConfigReader, CplConfigReader, _ICplConfigReaderEvents_Event
    {
        /// <summary>
        /// CplConfig is out only, so any value the caller held in that variable is replaced;
        /// ConfigStatus is both in and out by ref, so the caller passes a status object in and may
        /// get a different reference back.
        /// </summary>
        [DispId(1)]
        public virtual partial void RetrieveConfig([Out, MarshalAs(UnmanagedType.Interface)] out CplConfig CplConfig, [In, MarshalAs(UnmanagedType.Interface), Out] ref CplConfigStatus ConfigStatus);
    }

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("537845AA-73F5-43D0-84ED-748AEAB22F7E")]
    public partial class CplConfigValidatorClass : ICplConfigValidator, CplConfigValidator
    {
        /// <summary>
        /// CplConfig goes in only; since the method returns nothing, any result comes back through
        /// the by-ref ConfigStatus.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ValidateConfig([In, MarshalAs(UnmanagedType.Interface)] CplConfig CplConfig, [In, Out, MarshalAs(UnmanagedType.Interface)] ref CplConfigStatus ConfigStatus);
    }

    [ClassInterface(ClassInterfaceType.None), Guid("AD55083E-6002-473A-92D5-DE5F1771E981"), ComSourceInterfaces("CPLink3ControlLib._ICplConfigWriterEvents\x0\0"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public partial class CplConfigWriterClass : ICplConfigWriter, CplConfigWriter, _ICplConfigWriterEvents_Event
    {
        /// <summary>
        /// Pairs an input-only CplConfig with an in/out status in the same way as ValidateConfig;
        /// the class also raises the events of _ICplConfigWriterEvents.
        /// </summary>
        [DispId(1)]
        public virtual partial void ApplyConfigStart([In, MarshalAs(UnmanagedType.Interface)] CplConfig CplConfig, [In, MarshalAs(UnmanagedType.Interface), Out] ref CplConfigStatus ConfigStatus);
    }

    [TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("E6404C84-5A24-4E68-B0B3-0A7E5F5C7BB6")]
    public partial class CplDisplayModeClass : ICplDisplayMode, CplDisplayMode
    {
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DeepCopy([In, MarshalAs(UnmanagedType.Interface)] CplDisplayMode rhs);
        /// <summary>
        /// The result comes back only through the out parameter as a CplDisplayModeWritable;
        /// nothing is sent in by that argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        public virtual extern void GetWritableCopy([MarshalAs(UnmanagedType.Interface)] out CplDisplayModeWritable DisplayModeWritable);
    }

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("B5B92D09-2D96-4457-88F8-85B1A0CC1993")]
    public partial class CplDisplayModeCollClass : ICplDisplayModeColl, CplDisplayModeColl, IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        public virtual extern void DeepCopy([In, MarshalAs(UnmanagedType.Interface)] CplDisplayModeColl rhs);
        /// <summary>
        /// Same enumerator pattern as on the client collection: DispId -4 with the IEnumerator
        /// marshaled to IEnumVARIANT.
        /// </summary>
        [DispId(-4)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual partial IEnumerator GetEnumerator();
    }

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("517CA628-AADB-4DB7-8030-44E6C80CC3E2")]
    public partial class CplDisplayModeWritableClass : ICplDisplayModeWritable, CplDisplayModeWritable
    {
        /// <summary>
        /// Unlike most DeepCopy declarations here, rhs has no [In] attribute, so interop applies
        /// its default direction, which for an interface pointer is in.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        public virtual extern void DeepCopy([MarshalAs(UnmanagedType.Interface)] CplDisplayModeWritable rhs);
    }

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("D39B66AF-B71C-425F-9E40-3B596B619A7B")]
    public partial class CplDisplayPositionClass : ICplDisplayPosition, CplDisplayPosition
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        public virtual extern void DeepCopy([In, MarshalAs(UnmanagedType.Interface)] CplDisplayPosition rhs);
        /// <summary>
        /// Same writable-copy pattern as on the display mode class, returning a
        /// CplDisplayPositionWritable through the out parameter.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetWritableCopy([MarshalAs(UnmanagedType.Interface)] out CplDisplayPositionWritable PositionWritable);
    }

    [TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("01E003DC-873B-416C-A057-6275E3AE07B4")]
    public partial class CplDisplayPositionWritableClass : ICplDisplayPositionWritable, CplDisplayPositionWritable
    {
        /// <summary>
        /// rhs is again declared without [In], as on the display mode writable class.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DeepCopy([MarshalAs(UnmanagedType.Interface)] CplDisplayPositionWritable rhs);
    }

    [TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("393393BB-FCA1-4CAB-907F-519D2606AF7F")]
    public partial class CplDisplaySizeClass : ICplDisplaySize, CplDisplaySize
    {
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DeepCopy([In, MarshalAs(UnmanagedType.Interface)] CplDisplaySize rhs);
        /// <summary>
        /// Completes the writable-copy pattern for size, returning a CplDisplaySizeWritable through
        /// the out parameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        public virtual extern void GetWritableCopy([MarshalAs(UnmanagedType.Interface)] out CplDisplaySizeWritable SizeWritable);
    }

    [TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("2764789F-5933-4590-90F3-56CAB52C7D2D"), ClassInterface(ClassInterfaceType.None)]
    public partial class CplDisplaySizeWritableClass : ICplDisplaySizeWritable, CplDisplaySizeWritable
    {
        /// <summary>
        /// Unlike the other two writable classes, this DeepCopy marks rhs as [In] explicitly.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DeepCopy([In, MarshalAs(UnmanagedType.Interface)] CplDisplaySizeWritable rhs);
    }

    [Guid("D85A4755-2785-426B-95C8-FA8C4906F374"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public partial class CplHidFocusClass : ICplHidFocus, CplHidFocus
    {
        /// <summary>
        /// DispId 3 repeats numbers used on other classes, which is allowed because a dispatch
        /// number only has to be unique within one interface.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DeepCopy([In, MarshalAs(UnmanagedType.Interface)] CplHidFocus rhs);
    }
}
