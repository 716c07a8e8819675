/*
 * Declares the managed side of a set of COM types so that .NET code can read USB device and mask
 * data, change mask lists and receive callbacks from the COM objects. Every interface is ComImport
 * and every interface member is InternalCall, so no member has a managed body; each call goes
 * through the runtime callable wrapper to the COM object. The dual interfaces are bound by vtable
 * slot, so their member order and signatures must match the COM side exactly. The IDispatch-only
 * event interfaces are bound by DispId alone, and each of their methods has a ComVisible(false)
 * delegate with the same parameters. The enums hold integer codes, and five of them use -1 as an
 * undefined value.
 */
namespace CPLink3ControlLib {
    using System.Runtime.InteropServices;

    /// <summary>
    /// Dual interface: with no InterfaceType attribute the runtime treats it as dual, which matches
    /// FDual. Calls go through the vtable, so adding, removing or reordering members here shifts
    /// every later slot and sends calls to the wrong native method. FNonExtensible means late-bound
    /// callers see only the members listed.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [System.Runtime.InteropServices.GuidAttribute("35C7C28C-C552-4A00-9DF2-62F50AD2BB3D")]
    public interface ICplStateRemoteUsbServer {
        /// <summary>
        /// Returns three objects from one call through out parameters. Each is marshaled as an
        /// interface pointer and wrapped for the caller. Out means nothing is passed in, so
        /// whatever the variables held before the call is ignored. Because PreserveSig is not set,
        /// a failing HRESULT from the COM object is raised as a managed exception instead of being
        /// returned.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetCurrentState(
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out CplStateOpState OpState, 
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out CplUsbDeviceInfoColl UsbDeviceInfos, 
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out CplUsbDeviceMaskCollReadOnly UseLocalListClientSideConfigured);
    }
    
    /// <summary>
    /// Dual interface with a single method. The same vtable-order rule applies, and its DispId 1
    /// matters only to late-bound callers.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [System.Runtime.InteropServices.GuidAttribute("BE64063C-BAB2-48D4-83A7-87A85C04C9D7")]
    public interface ICplUsbBkDeviceHelper {
        /// <summary>
        /// The new number is a single byte, so it is limited to 0 through 255 before it reaches
        /// COM. A caller holding an int must narrow it, and an unchecked cast wraps: (byte)300
        /// becomes 44. Neither In parameter is marshaled back to the caller.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void WriteDeviceNumber(
            [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CplUsbBkDeviceInfo pCplUsbBkDeviceInfo, 
            [System.Runtime.InteropServices.InAttribute()] byte NewDeviceNumber);
    }
    
    /// <summary>
    /// Read-only view of one device: every property has only a getter, so a managed caller cannot
    /// assign any of them. After the IUnknown and IDispatch slots, DeepCopy takes the first vtable
    /// slot, followed by the getters in the order written.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [System.Runtime.InteropServices.GuidAttribute("82911EED-C933-4130-B33A-EE9ECB8EDD1A")]
    public interface ICplUsbDeviceInfo {
        /// <summary>
        /// Takes another device info object as rhs and returns nothing, so any effect shows only in
        /// object state; a failing HRESULT surfaces as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DeepCopy([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CplUsbDeviceInfo rhs);

        /// <summary>
        /// The value comes back as a BSTR. The marshaler converts it to a managed string and frees
        /// the native copy, so callers get an ordinary string with no cleanup.
        /// </summary>
        [DispId(2)]
        string Product
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [DispId(2)] [return: MarshalAs(UnmanagedType.BStr)] get;
        }

        /// <summary>
        /// A null BSTR returned by COM becomes a null string, not an empty one, so check for null
        /// before using the value.
        /// </summary>
        [DispId(3)]
        string Manufacturer
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [DispId(3)] [return: MarshalAs(UnmanagedType.BStr)] get;
        }

        /// <summary>
        /// Also marshaled from a BSTR, so a null result needs the same check as Manufacturer.
        /// </summary>
        [DispId(4)]
        string SerialNumber
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [DispId(4)] [return: MarshalAs(UnmanagedType.BStr)] get;
        }

        /// <summary>
        /// A ushort holds the full 16-bit range 0 to 65535, the width of a USB vendor ID. To show
        /// it as hex, format with "X4": for example, 1234 decimal prints as 04D2.
        /// </summary>
        [DispId(5)]
        ushort VendorId
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [DispId(5)] get;
        }

        /// <summary>
        /// Same 16-bit width as VendorId. The mask interfaces below carry VendorId and ProductId
        /// properties of the same ushort type, so values move between them without a cast.
        /// </summary>
        [DispId(6)]
        ushort ProductId
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [DispId(6)] get;
        }

        /// <summary>
        /// Returns the device's interface list as a collection marshaled as an interface pointer.
        /// Each read is a separate COM call that hands back a wrapper, so keep the result in a
        /// local rather than reading the property on every loop pass.
        /// </summary>
        [DispId(7)]
        CplUsbInterfaceInfoColl UsbInterfaceInfos
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [DispId(7)] [return: MarshalAs(UnmanagedType.Interface)] get;
        }

        /// <summary>
        /// In a COM interop signature, bool marshals as VARIANT_BOOL by default, where true is -1
        /// and false is 0, and it arrives here as a plain bool.
        /// </summary>
        [DispId(8)]
        bool IsUsedOnUDS
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [DispId(8)] get;
        }

        /// <summary>
        /// Read separately from IsInWhiteList. Nothing in these declarations makes the two flags
        /// exclusive, so code that branches on them should handle both being true and both being
        /// false.
        /// </summary>
        [DispId(9)]
        bool IsInBlackList
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [DispId(9)] get;
        }

        /// <summary>
        /// A separate vtable slot that follows IsInBlackList; keep the two getters in the order
        /// written.
        /// </summary>
        [DispId(10)]
        bool IsInWhiteList
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [DispId(10)] get;
        }

        /// <summary>
        /// Last slot of this interface. A member added later has to go after this getter so that
        /// existing slots keep their positions.
        /// </summary>
        [DispId(11)]
        bool IsBkDevice
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [DispId(11)] get;
        }
    }
    
    /// <summary>
    /// Device collection with only enumeration and DeepCopy. Unlike the mask collections it has no
    /// Count or indexer, so the number of devices is found by iterating.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [System.Runtime.InteropServices.GuidAttribute("3B1935FB-C968-47AB-A810-D3315D9CC831")]
    public interface ICplUsbDeviceInfoColl : System.Collections.IEnumerable {
        
        /// <summary>
        /// DispId -4 is the standard DISPID_NEWENUM. The custom marshaler turns the returned
        /// IEnumVARIANT into an IEnumerator so that foreach works, and the new modifier hides
        /// IEnumerable.GetEnumerator so the call binds to this COM method. Items arrive as object
        /// and need a cast to the device info type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers" +
            ", Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Takes another device collection as rhs. DispIds are scoped to each interface, so DispId
        /// 2 here names a different member from DispId 2 on the other interfaces.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DeepCopy([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CplUsbDeviceInfoColl rhs);
    }
    
    /// <summary>
    /// Writable mask. Each property has a getter and a setter, and every accessor takes its own
    /// vtable slot, getter first, so one property uses two slots.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [System.Runtime.InteropServices.GuidAttribute("44A34E8F-2350-4C55-86FC-746084577668")]
    public interface ICplUsbDeviceMask {
        [DispId(1)]
        string Name
        {
            // The getter slot comes before the setter slot; swapping these two lines would send
            // reads to the native setter.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [DispId(1)] [return: MarshalAs(UnmanagedType.BStr)] get;
            // The setter hands the string to COM as a BSTR that the marshaler allocates and frees
            // after the call; assigning null passes a null BSTR.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [DispId(1)] [param: In, MarshalAs(UnmanagedType.BStr)] set;
        }

        /// <summary>
        /// Any ushort from 0 to 65535 can be assigned. A caller holding an int must cast it, and an
        /// unchecked cast wraps: 70000 becomes 4464.
        /// </summary>
        [DispId(2)]
        ushort VendorId
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [DispId(2)] get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [DispId(2)] [param: In] set;
        }

        /// <summary>
        /// Same ushort range and casting rule as VendorId.
        /// </summary>
        [DispId(3)]
        ushort ProductId
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [DispId(3)] get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [DispId(3)] [param: In] set;
        }

        /// <summary>
        /// One byte, the width of the class field in a USB interface descriptor; InterfaceSubClass
        /// and InterfaceProtocol below have the same width. The same three fields appear on
        /// ICplUsbInterfaceInfo and ICplUsbDeviceMaskReadOnly.
        /// </summary>
        [DispId(4)]
        byte InterfaceClass
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [DispId(4)] get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [DispId(4)] [param: In] set;
        }

        [DispId(5)]
        byte InterfaceSubClass
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [DispId(5)] get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [DispId(5)] [param: In] set;
        }

        [DispId(6)]
        byte InterfaceProtocol
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [DispId(6)] get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [DispId(6)] [param: In] set;
        }

        /// <summary>
        /// DeepCopy is last here with DispId 7, while on ICplUsbDeviceMaskReadOnly it is first with
        /// DispId 1. Vtable position and DispId follow the declaration order, not the method name.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DeepCopy([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CplUsbDeviceMask rhs);
    }
    
    /// <summary>
    /// Mask list that can be changed in place. Its indexer and Count allow index-based loops in
    /// addition to foreach.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [System.Runtime.InteropServices.GuidAttribute("669DD1E5-A197-47DC-A5FF-0B0606A22DB4")]
    public interface ICplUsbDeviceMaskColl : System.Collections.IEnumerable {
        /// <summary>
        /// DispId 0 is DISPID_VALUE, the default member, so late-bound callers can reach an item
        /// without naming the property. Each element comes back as an interface pointer wrapped for
        /// .NET.
        /// </summary>
        [DispId(0)]
        CplUsbDeviceMask this[[In] int Index]
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get;
        }

        /// <summary>
        /// Each read of Count is a COM call, so a for loop that does not change the collection can
        /// read it once before the loop.
        /// </summary>
        [DispId(1)]
        int Count
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [DispId(1)] get;
        }

        
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers" +
            ", Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// The mask is passed In as an interface pointer and nothing is returned, so the call gives
        /// no position for the new entry; read Count afterwards to see the new size.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Add([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CplUsbDeviceMask UsbDeviceMask);
        
        /// <summary>
        /// Removes by int position rather than by mask object, so the caller must first locate the
        /// entry, for example by reading VendorId and ProductId through the indexer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Remove([System.Runtime.InteropServices.InAttribute()] int Index);
        
        /// <summary>
        /// One call with no arguments, compared with Remove, which needs a position for each entry.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RemoveAll();
        
        /// <summary>
        /// Accepts only the mutable collection type; the read-only collection is a separate
        /// interface and cannot be passed here as it is.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DeepCopy([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CplUsbDeviceMaskColl rhs);
    }
    
    /// <summary>
    /// Read-only counterpart. It has the same indexer, Count and enumeration, but no Add, Remove or
    /// RemoveAll, so a managed caller cannot change the list through this interface. Its DeepCopy
    /// uses DispId 2, the number Add has on the mutable collection.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [System.Runtime.InteropServices.GuidAttribute("3FC2CB4D-645C-40C3-87D7-94EF0E311752")]
    public interface ICplUsbDeviceMaskCollReadOnly : System.Collections.IEnumerable {
        /// <summary>
        /// Default member by DispId 0; it returns CplUsbDeviceMaskReadOnly rather than the writable
        /// mask type.
        /// </summary>
        [DispId(0)]
        CplUsbDeviceMaskReadOnly this[[In] int Index]
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get;
        }

        [DispId(1)]
        int Count
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [DispId(1)] get;
        }

        
        /// <summary>
        /// Same DISPID_NEWENUM and marshaler pattern as the other collections; each item from
        /// foreach is typed as object and needs a cast.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers" +
            ", Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new System.Collections.IEnumerator GetEnumerator();
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DeepCopy([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CplUsbDeviceMaskCollReadOnly rhs);
    }
    
    /// <summary>
    /// Getter-only mask. Because DeepCopy comes first here, its DispIds are shifted by one against
    /// ICplUsbDeviceMask: Name is DispId 2 here but 1 there, and InterfaceProtocol is 7 here but 6
    /// there. Late-bound code must not reuse DispIds across the two interfaces.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [System.Runtime.InteropServices.GuidAttribute("98175C18-F3C1-448C-987B-20021BB6ADDC")]
    public interface ICplUsbDeviceMaskReadOnly {
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DeepCopy([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CplUsbDeviceMaskReadOnly rhs);

        [DispId(2)]
        string Name
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [DispId(2)] [return: MarshalAs(UnmanagedType.BStr)] get;
        }

        [DispId(3)]
        ushort VendorId
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [DispId(3)] get;
        }

        [DispId(4)]
        ushort ProductId
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [DispId(4)] get;
        }

        [DispId(5)]
        byte InterfaceClass
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [DispId(5)] get;
        }

        [DispId(6)]
        byte InterfaceSubClass
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [DispId(6)] get;
        }

        [DispId(7)]
        byte InterfaceProtocol
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [DispId(7)] get;
        }
    }
    
    /// <summary>
    /// Three byte fields and DeepCopy. The fields have the same width as those on the mask types,
    /// so a value read here can be assigned to ICplUsbDeviceMask.InterfaceClass and its siblings
    /// without a cast.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [System.Runtime.InteropServices.GuidAttribute("E8494844-25EF-4D43-9983-A62E6E776392")]
    public interface ICplUsbInterfaceInfo {
        [DispId(1)]
        byte InterfaceClass
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [DispId(1)] get;
        }

        [DispId(2)]
        byte InterfaceSubClass
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [DispId(2)] get;
        }

        [DispId(3)]
        byte InterfaceProtocol
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [DispId(3)] get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DeepCopy([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CplUsbInterfaceInfo rhs);
    }
    
    /// <summary>
    /// Has an indexer and enumeration but no Count, so through this interface foreach is the only
    /// way to learn how many items there are.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [System.Runtime.InteropServices.GuidAttribute("B0CF4B24-3841-40A6-BAAD-EA06238B2E6A")]
    public interface ICplUsbInterfaceInfoColl : System.Collections.IEnumerable {
        [DispId(0)]
        CplUsbInterfaceInfo this[[In] int Index]
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get;
        }

        
        /// <summary>
        /// Same DISPID_NEWENUM pattern; the new modifier is needed so that foreach binds to this
        /// COM enumerator.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers" +
            ", Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new System.Collections.IEnumerator GetEnumerator();
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DeepCopy([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CplUsbInterfaceInfoColl rhs);
    }
    
    /// <summary>
    /// No member has the value 0, so a zero-initialized variable of this type matches no name:
    /// Enum.IsDefined returns false and ToString prints "0".
    /// </summary>
    public enum __MIDL___MIDL_itf_CPLink3Control_0000_0000_0001 {
        
        CplHidFocusManual = 1,
        
        CplHidFocusAuto = 2,
    }
    
    /// <summary>
    /// Each named value equals the number in its name, for example CplDisplayColorRes16 is 16, so
    /// casting to int gives that number directly. Undef is -1 and never equals one of those
    /// numbers.
    /// </summary>
    public enum __MIDL___MIDL_itf_CPLink3Control_0000_0000_0002 {
        
        CplDisplayColorResUndef = -1,
        
        CplDisplayColorRes4 = 4,
        
        CplDisplayColorRes8 = 8,
        
        CplDisplayColorRes16 = 16,
        
        CplDisplayColorRes24 = 24,
        
        CplDisplayColorRes32 = 32,
    }
    
    /// <summary>
    /// Values equal the degrees in the names, and Default is 0, so a zero-initialized variable
    /// reads as Default, not as Undef (-1). Adding 90 to CplDisplayOrientation270 as an int gives
    /// 360, which matches no member; taking the result modulo 360 gives 0.
    /// </summary>
    public enum __MIDL___MIDL_itf_CPLink3Control_0000_0000_0003 {
        
        CplDisplayOrientationUndef = -1,
        
        CplDisplayOrientationDefault = 0,
        
        CplDisplayOrientation90 = 90,
        
        CplDisplayOrientation180 = 180,
        
        CplDisplayOrientation270 = 270,
    }
    
    /// <summary>
    /// Levels run 1 to 3 with Undef at -1. No member is 0, so a zero-initialized variable matches
    /// no name.
    /// </summary>
    public enum __MIDL___MIDL_itf_CPLink3Control_0000_0000_0004 {
        
        CplLicenseLevelUndef = -1,
        
        CplLicenseLevelSingleDesktop = 1,
        
        CplLicenseLevelMultipleDesktop = 2,
        
        CplLicenseLevelExtendedDesktop = 3,
    }
    
    /// <summary>
    /// Same layout as the license enum: Undef is -1, the members are 1 to 3, and nothing is 0.
    /// </summary>
    public enum __MIDL___MIDL_itf_CPLink3Control_0000_0000_0005 {
        
        CplHostDisplayDeviceTypeUndef = -1,
        
        CplHostDisplayDeviceTypeStandard = 1,
        
        CplHostDisplayDeviceTypeCplExtended = 2,
        
        CplHostDisplayDeviceTypeCplMirror = 3,
    }
    
    /// <summary>
    /// Ok is 0 and Undef is -1, and the other members run 1 to 5, so the test value &gt; 0 selects
    /// exactly the five members that are neither Ok nor Undef.
    /// </summary>
    public enum __MIDL___MIDL_itf_CPLink3Control_0000_0000_0006 {
        
        CplConfigStatusUndef = -1,
        
        CplConfigStatusOk = 0,
        
        CplConfigStatusFailed = 1,
        
        CplConfigStatusUnsupportedHardware = 2,
        
        CplConfigStatusTooManyClients = 3,
        
        CplConfigStatusExtDeskDevNotAllowed = 4,
        
        CplConfigStatusUserIsNotAdmin = 5,
    }
    
    /// <summary>
    /// Unlike the other Undef members, this one is 0, so a zero-initialized variable of this type
    /// reads as Undef rather than as an unnamed value.
    /// </summary>
    public enum __MIDL___MIDL_itf_CPLink3Control_0000_0000_0007 {
        
        CplConfigChangeCauseUndef = 0,
        
        CplConfigChangeCauseApplyComplete = 1,
        
        CplConfigChangeCauseOther = 2,
    }
    
    /// <summary>
    /// IDispatch-only interface: calls arrive through IDispatch::Invoke keyed by DispId. Member
    /// order does not affect dispatch, but DispId 1 must match the number the COM object fires.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.GuidAttribute("F7D4CFF7-BA89-4E05-BACF-ACC91E24301B")]
    public interface _ICplConfigReaderEvents {
        
        /// <summary>
        /// ComAliasName records the parameter's type-library alias, and at run time the value
        /// travels as its integer. PreserveSig tells the runtime not to turn an HRESULT into an
        /// exception for this member.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ConfigChanged([System.Runtime.InteropServices.ComAliasNameAttribute("CPLink3ControlLib.ECplConfigChangeCause")]  [System.Runtime.InteropServices.InAttribute()] ECplConfigChangeCause ChangeCause);
    }
    
    /// <summary>
    /// Managed handler type with the same parameter list as ConfigChanged. ComVisible(false) keeps
    /// it out of COM export, so it serves only .NET subscribers.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _ICplConfigReaderEvents_ConfigChangedEventHandler([System.Runtime.InteropServices.ComAliasNameAttribute("CPLink3ControlLib.ECplConfigChangeCause")]  [System.Runtime.InteropServices.InAttribute()] ECplConfigChangeCause ChangeCause);
    
    /// <summary>
    /// Two callbacks with DispIds 1 and 2, each with its own delegate below.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.GuidAttribute("9B6CF5F7-747B-4EC7-BAAC-381E24A572F9")]
    public interface _ICplConfigWriterEvents {
        
        /// <summary>
        /// Both arguments arrive as interface pointers marshaled In. The handler gets wrappers, and
        /// nothing it does with the parameters is passed back to the sender.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ApplyConfigComplete(
                [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CplConfig CplConfig, 
                [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CplConfigStatus ConfigStatus);
        
        /// <summary>
        /// The byte type bounds ProgressInPercent at 0 to 255, and nothing in the signature limits
        /// it further. ProgressInfo arrives as a BSTR converted to a string, which may be null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ApplyConfigProgress(
                [System.Runtime.InteropServices.InAttribute()] byte ProgressInPercent, 
                [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ProgressInfo);
    }
    
    /// <summary>
    /// Matches ApplyConfigComplete parameter for parameter, including the MarshalAs and In
    /// attributes.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _ICplConfigWriterEvents_ApplyConfigCompleteEventHandler(
                [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CplConfig CplConfig, 
                [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CplConfigStatus ConfigStatus);
    
    /// <summary>
    /// Matches ApplyConfigProgress, so any method taking a byte and a string can be bound to it.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _ICplConfigWriterEvents_ApplyConfigProgressEventHandler(
                [System.Runtime.InteropServices.InAttribute()] byte ProgressInPercent, 
                [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ProgressInfo);

    /// <summary>
    /// Single callback with no arguments.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.GuidAttribute("09C9FECE-5B72-4BBE-A61D-1C23466D116A")]
    public interface _ICplHostDisplaySettingsEvents {
        
        /// <summary>
        /// Carries no data, so a handler learns only that the event fired and must read whatever it
        /// needs from the objects itself.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Changed();
    }
    
    /// <summary>
    /// Parameterless delegate matching Changed.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _ICplHostDisplaySettingsEvents_ChangedEventHandler();

    /// <summary>
    /// Both callbacks take a Sender marshaled as IDispatch and an event-args object marshaled as an
    /// interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.GuidAttribute("658B05FB-27FF-4797-B70E-D790B3EF627C")]
    public interface _ICplStateGlobalEvents {
        
        /// <summary>
        /// Sender arrives as a plain object wrapping an IDispatch pointer, so cast it to the
        /// expected interface or use late binding. CplStateErrorEventArgs is also the Error
        /// argument type on three other event interfaces.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Error(
                [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Sender, 
                [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CplStateErrorEventArgs e);
        
        /// <summary>
        /// DispId 2 on this interface; its args type is used only here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void HidFocusChange(
                [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Sender, 
                [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CplStateGlobalHidFocusChangeEventArgs e);
    }
    
    /// <summary>
    /// The four Error delegates share one parameter list, so a single handler method can be bound
    /// to each of them through method-group conversion.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _ICplStateGlobalEvents_ErrorEventHandler(
                [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Sender, 
                [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CplStateErrorEventArgs e);
    
    /// <summary>
    /// Matches HidFocusChange parameter for parameter.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _ICplStateGlobalEvents_HidFocusChangeEventHandler(
                [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Sender, 
                [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CplStateGlobalHidFocusChangeEventArgs e);

    /// <summary>
    /// Here Changed is DispId 1 and Error is DispId 2. That is the reverse of the global,
    /// serial-port and USB event interfaces, where Error is DispId 1.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.GuidAttribute("A68B4DB7-40AA-416D-8801-F95407F9CB27")]
    public interface _ICplStateGraphicsClientEvents {
        
        /// <summary>
        /// Sender is wrapped as an object, and the args type is used only by this callback and its
        /// delegate.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Changed(
                [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Sender, 
                [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CplStateGraphicsClientChangedEventArgs e);
        
        /// <summary>
        /// Error is DispId 2 here. Since dispatch goes by DispId, a sink must keep each number
        /// exactly as written even though method names repeat across interfaces.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Error(
                [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Sender, 
                [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CplStateErrorEventArgs e);
    }
    
    /// <summary>
    /// Matches Changed on the graphics client events.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _ICplStateGraphicsClientEvents_ChangedEventHandler(
                [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Sender, 
                [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CplStateGraphicsClientChangedEventArgs e);
    
    /// <summary>
    /// Same parameter list as the other Error delegates, so one handler method fits all four.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _ICplStateGraphicsClientEvents_ErrorEventHandler(
                [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Sender, 
                [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CplStateErrorEventArgs e);

    /// <summary>
    /// Two callbacks: Error at DispId 1 and a change notification at DispId 2.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.GuidAttribute("F19BA482-C661-49CD-8C48-543D01EBED3D")]
    public interface _ICplStateRemoteSerialPortServerEvents {
        
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Error(
                [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Sender, 
                [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CplStateErrorEventArgs e);
        
        /// <summary>
        /// Change callback with its own args type, separate from the USB hub change args.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RemoteSerialPortServerChange(
                [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Sender, 
                [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CplStateRemoteSerialPortServerChangeEventArgs e);
    }
    
    /// <summary>
    /// Same shared Error signature as the other event interfaces.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _ICplStateRemoteSerialPortServerEvents_ErrorEventHandler(
                [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Sender, 
                [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CplStateErrorEventArgs e);
    
    /// <summary>
    /// Matches RemoteSerialPortServerChange parameter for parameter.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _ICplStateRemoteSerialPortServerEvents_RemoteSerialPortServerChangeEventHandler(
                [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Sender, 
                [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CplStateRemoteSerialPortServerChangeEventArgs e);

    /// <summary>
    /// Two callbacks: Error at DispId 1 and UsbHubChange at DispId 2.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.GuidAttribute("F8B89E54-BC26-4055-9A92-DA5277F23AB5")]
    public interface _ICplStateRemoteUsbServerEvents {
        
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Error(
                [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Sender, 
                [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CplStateErrorEventArgs e);
        
        /// <summary>
        /// Hub-change callback; Sender arrives as an IDispatch-backed object and the args as an
        /// interface wrapper.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void UsbHubChange(
                [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Sender, 
                [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CplStateRemoteUsbServerHubChangeEventArgs e);
    }
    
    /// <summary>
    /// Shared Error signature; a handler written for any other Error delegate can be bound here.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _ICplStateRemoteUsbServerEvents_ErrorEventHandler(
                [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Sender, 
                [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CplStateErrorEventArgs e);
    
    /// <summary>
    /// Matches UsbHubChange parameter for parameter.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _ICplStateRemoteUsbServerEvents_UsbHubChangeEventHandler(
                [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Sender, 
                [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CplStateRemoteUsbServerHubChangeEventArgs e);

    /// <summary>
    /// Values run 0 through 6 with no gaps. Invalid is 0, so a zero-initialized field reads as
    /// Invalid, and Error has the highest value, 6.
    /// </summary>
    public enum __MIDL___MIDL_itf_CPLink3Control_0001_0064_0001 {
        
        CplStateCodeInvalid = 0,
        
        CplStateCodeWaitingForConnection = 1,
        
        CplStateCodeInitializing = 2,
        
        CplStateCodeOperating = 3,
        
        CplStateCodeDeinitializing = 4,
        
        CplStateCodeDisconnecting = 5,
        
        CplStateCodeError = 6,
    }
}
