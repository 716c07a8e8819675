/*
 * Wraps COM classes so .NET code can create them by GUID and reach their members by dispatch id,
 * and every DeepCopy shown takes an rhs of its own class's type. Collection wrappers expose
 * _NewEnum (dispatch id -4) as an IEnumerator through EnumeratorToEnumVariantMarshaler, so a
 * foreach over them walks the COM enumerator. The signatures link the read and write types:
 * CplHostDisplayColl.GetWritableCopy produces the CplHostDisplayCollWritable that
 * CplHostDisplaySettings.Change takes. CplStateReader returns a state object for a uint address,
 * and each of these fills several out parameters in a single GetCurrentState call. The enums give
 * named integer codes, several of them with an Undef member.
 */
namespace CPLink3ControlLib {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// タイプ CPLink3ControlLib.CplHostDisplay のクラス インタフェイス ラッパー
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("956CF420-7DF5-41DB-BA04-733B7DA879FC")]
    [ClassInterface(ClassInterfaceType.None)]
    public partial class CplHostDisplayClass : ICplHostDisplay, CplHostDisplay {

        /// <summary>
        /// CPLink3ControlLib.CplHostDisplay.DeepCopy メソッドのラッパー。
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DeepCopy([In] [MarshalAs(UnmanagedType.Interface)] CplHostDisplay rhs);

        /// <summary>
        /// CPLink3ControlLib.CplHostDisplay.GetWritableCopy メソッドのラッパー。
        /// </summary>
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetWritableCopy([MarshalAs(UnmanagedType.Interface)] out global::CPLink3ControlLib.CplHostDisplayWritable HostDisplayWritable);
    }

    /// <summary>
    /// タイプ CPLink3ControlLib.CplHostDisplayColl のクラス インタフェイス ラッパー
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("EA59FF4D-C3E5-4431-BC94-E257C64443EE")]
    [ClassInterface(ClassInterfaceType.None)]
    public partial class CplHostDisplayCollClass : ICplHostDisplayColl, CplHostDisplayColl, global::System.Collections.IEnumerable {

        /// <summary>
        /// CPLink3ControlLib.CplHostDisplayColl._NewEnum プロパティのラッパー。
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual partial global::System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// CPLink3ControlLib.CplHostDisplayColl.DeepCopy メソッドのラッパー。
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DeepCopy([In] [MarshalAs(UnmanagedType.Interface)] CplHostDisplayColl rhs);

        /// <summary>
        /// CPLink3ControlLib.CplHostDisplayColl.GetWritableCopy メソッドのラッパー。
        /// </summary>
        [DispId(3)]
        public virtual partial void GetWritableCopy([MarshalAs(UnmanagedType.Interface)] out global::CPLink3ControlLib.CplHostDisplayCollWritable HostDisplaysWritable);
    }

    /// <summary>
    /// タイプ CPLink3ControlLib.CplHostDisplayCollWritable のクラス インタフェイス ラッパー
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("0508F856-A612-4C45-AD97-CC9C245AA161")]
    [ClassInterface(ClassInterfaceType.None)]
    public partial class CplHostDisplayCollWritableClass : ICplHostDisplayCollWritable, CplHostDisplayCollWritable, global::System.Collections.IEnumerable {

        /// <summary>
        /// CPLink3ControlLib.CplHostDisplayCollWritable._NewEnum プロパティのラッパー。
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual partial global::System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// CPLink3ControlLib.CplHostDisplayCollWritable.DeepCopy メソッドのラッパー。
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DeepCopy([In] [MarshalAs(UnmanagedType.Interface)] CplHostDisplayCollWritable rhs);
    }

    /// <summary>
    /// タイプ CPLink3ControlLib.CplHostDisplaySettings のクラス インタフェイス ラッパー
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("4375D6FB-2FFF-4728-8980-DAC553ED5BE2")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("CPLink3ControlLib._ICplHostDisplaySettingsEvents\0\0")]
    public partial class CplHostDisplaySettingsClass : ICplHostDisplaySettings, CplHostDisplaySettings, _ICplHostDisplaySettingsEvents_Event {

        /// <summary>
        /// CPLink3ControlLib.CplHostDisplaySettings.Change メソッドのラッパー。
        /// </summary>
        [DispId(2)]
        public virtual partial void Change([In] [MarshalAs(UnmanagedType.Interface)] CplHostDisplayCollWritable HostDisplaysWritable);
    }

    /// <summary>
    /// タイプ CPLink3ControlLib.CplHostDisplayWritable のクラス インタフェイス ラッパー
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("15A5E5C6-C937-4A39-B128-73ACD448E129")]
    [ClassInterface(ClassInterfaceType.None)]
    public partial class CplHostDisplayWritableClass : ICplHostDisplayWritable, CplHostDisplayWritable {

        /// <summary>
        /// CPLink3ControlLib.CplHostDisplayWritable.DeepCopy メソッドのラッパー。
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DeepCopy([In] [MarshalAs(UnmanagedType.Interface)] CplHostDisplayWritable rhs);
    }

    /// <summary>
    /// タイプ CPLink3ControlLib.CplLicenseInfo のクラス インタフェイス ラッパー
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("2E554F09-27FC-4B43-A79C-C73207C78DCB")]
    [ClassInterface(ClassInterfaceType.None)]
    public partial class CplLicenseInfoClass : ICplLicenseInfo, CplLicenseInfo {

        /// <summary>
        /// CPLink3ControlLib.CplLicenseInfo.Retrieve メソッドのラッパー。
        /// </summary>
        [DispId(1)]
        public virtual partial void Retrieve();

        /// <summary>
        /// CPLink3ControlLib.CplLicenseInfo.VerifyHardware メソッドのラッパー。
        /// </summary>
        [DispId(7)]
        public virtual partial void VerifyHardware([In] [MarshalAs(UnmanagedType.BStr)] string LicenseKey);
    }

    /// <summary>
    /// タイプ CPLink3ControlLib.CplLockSymbol のクラス インタフェイス ラッパー
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("F6A982ED-2FA1-48B9-A88A-9B9B6AF874BE")]
    [ClassInterface(ClassInterfaceType.None)]
    public partial class CplLockSymbolClass : ICplLockSymbol, CplLockSymbol {

        /// <summary>
        /// CPLink3ControlLib.CplLockSymbol.DeepCopy メソッドのラッパー。
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DeepCopy([In] [MarshalAs(UnmanagedType.Interface)] CplLockSymbol rhs);
    }

    /// <summary>
    /// タイプ CPLink3ControlLib.CplLockSymbolPosition のクラス インタフェイス ラッパー
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("F1EFCAC1-4618-4658-84F9-75582C94134A")]
    [ClassInterface(ClassInterfaceType.None)]
    public partial class CplLockSymbolPositionClass : ICplLockSymbolPosition, CplLockSymbolPosition {

        /// <summary>
        /// CPLink3ControlLib.CplLockSymbolPosition.DeepCopy メソッドのラッパー。
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DeepCopy([In] [MarshalAs(UnmanagedType.Interface)] CplLockSymbolPosition rhs);
    }

    /// <summary>
    /// タイプ CPLink3ControlLib.CplRemoteSerialPort のクラス インタフェイス ラッパー
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("EEB8D499-23E5-435C-B758-C796D4025653")]
    [ClassInterface(ClassInterfaceType.None)]
    public partial class CplRemoteSerialPortClass : ICplRemoteSerialPort, CplRemoteSerialPort {

        /// <summary>
        /// CPLink3ControlLib.CplRemoteSerialPort.DeepCopy メソッドのラッパー。
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DeepCopy([In] [MarshalAs(UnmanagedType.Interface)] CplRemoteSerialPort rhs);
    }

    /// <summary>
    /// タイプ CPLink3ControlLib.CplRemoteSerialPortColl のクラス インタフェイス ラッパー
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("E3265E5D-5556-40A1-BE32-186894E7FE85")]
    [ClassInterface(ClassInterfaceType.None)]
    public partial class CplRemoteSerialPortCollClass : ICplRemoteSerialPortColl, CplRemoteSerialPortColl, global::System.Collections.IEnumerable {

        /// <summary>
        /// CPLink3ControlLib.CplRemoteSerialPortColl._NewEnum プロパティのラッパー。
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual partial global::System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// CPLink3ControlLib.CplRemoteSerialPortColl.Add メソッドのラッパー。
        /// </summary>
        [DispId(2)]
        public virtual partial void Add([In] [MarshalAs(UnmanagedType.Interface)] CplRemoteSerialPort CfgClient);

        /// <summary>
        /// CPLink3ControlLib.CplRemoteSerialPortColl.Remove メソッドのラッパー。
        /// </summary>
        [DispId(3)]
        public virtual partial void Remove([In] int Index);

        /// <summary>
        /// CPLink3ControlLib.CplRemoteSerialPortColl.RemoveAll メソッドのラッパー。
        /// </summary>
        [DispId(4)]
        public virtual partial void RemoveAll();

        /// <summary>
        /// CPLink3ControlLib.CplRemoteSerialPortColl.DeepCopy メソッドのラッパー。
        /// </summary>
        [DispId(5)]
        public virtual partial void DeepCopy([In] [MarshalAs(UnmanagedType.Interface)] CplRemoteSerialPortColl rhs);
    }

    /// <summary>
    /// タイプ CPLink3ControlLib.CplSplitScreenSettings のクラス インタフェイス ラッパー
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("D3263808-1439-4BAD-8FDF-6D36FA157F1E")]
    [ClassInterface(ClassInterfaceType.None)]
    public partial class CplSplitScreenSettingsClass : ICplSplitScreenSettings, CplSplitScreenSettings {

        /// <summary>
        /// CPLink3ControlLib.CplSplitScreenSettings.DeepCopy メソッドのラッパー。
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DeepCopy([In] [MarshalAs(UnmanagedType.Interface)] CplSplitScreenSettings rhs);
    }

    /// <summary>
    /// タイプ CPLink3ControlLib.CplStateGraphicsClient のクラス インタフェイス ラッパー
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("DDFB115D-9EF5-4D58-BF4D-60C7704D232F")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("CPLink3ControlLib._ICplStateGraphicsClientEvents\0\0")]
    public partial class CplStateGraphicsClientClass : ICplStateGraphicsClient, CplStateGraphicsClient, _ICplStateGraphicsClientEvents_Event {

        /// <summary>
        /// CPLink3ControlLib.CplStateGraphicsClient.GetCurrentState メソッドのラッパー。
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetCurrentState([MarshalAs(UnmanagedType.Interface)] out global::CPLink3ControlLib.CplStateOpState OpState);
    }

    /// <summary>
    /// タイプ CPLink3ControlLib.CplStateReader のクラス インタフェイス ラッパー
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("504DB3C4-5303-4F68-9E6F-3D871E7CB85A")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("CPLink3ControlLib._ICplStateGlobalEvents\0\0")]
    public partial class CplStateReaderClass : ICplStateReader, CplStateReader, _ICplStateGlobalEvents_Event {

        /// <summary>
        /// CPLink3ControlLib.CplStateReader.RetrieveStateRemoteUsbServer メソッドのラッパー。
        /// </summary>
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual partial global::CPLink3ControlLib.CplStateRemoteUsbServer RetrieveStateRemoteUsbServer([In] uint IpAddress);

        /// <summary>
        /// CPLink3ControlLib.CplStateReader.RetrieveStateGraphicsClient メソッドのラッパー。
        /// </summary>
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual partial global::CPLink3ControlLib.CplStateGraphicsClient RetrieveStateGraphicsClient([In] uint IpAddress);

        /// <summary>
        /// CPLink3ControlLib.CplStateReader.RetrieveStateRemoteSerialPortServer メソッドのラッパー。
        /// </summary>
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual partial global::CPLink3ControlLib.CplStateRemoteSerialPortServer RetrieveStateRemoteSerialPortServer([In] uint IpAddress);
    }

    /// <summary>
    /// タイプ CPLink3ControlLib.CplStateRemoteSerialPortServer のクラス インタフェイス ラッパー
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("AEC2075C-4DBF-4DEA-A7C3-16F6D4FEE88E")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("CPLink3ControlLib._ICplStateRemoteSerialPortServerEvents\0\0")]
    public partial class CplStateRemoteSerialPortServerClass : ICplStateRemoteSerialPortServer, CplStateRemoteSerialPortServer, _ICplStateRemoteSerialPortServerEvents_Event {

        /// <summary>
        /// CPLink3ControlLib.CplStateRemoteSerialPortServer.GetCurrentState メソッドのラッパー。
        /// </summary>
        [DispId(1)]
        public virtual partial void GetCurrentState([MarshalAs(UnmanagedType.Interface)] out global::CPLink3ControlLib.CplStateOpState OpState, [MarshalAs(UnmanagedType.Interface)] out global::CPLink3ControlLib.CplRemoteSerialPortColl RemoteSerialPorts);
    }

    /// <summary>
    /// タイプ CPLink3ControlLib.CplStateRemoteUsbServer のクラス インタフェイス ラッパー
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("4D9FD064-2846-4C2B-A30E-6AC345CC6937")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("CPLink3ControlLib._ICplStateRemoteUsbServerEvents\0\0")]
    public partial class CplStateRemoteUsbServerClass : ICplStateRemoteUsbServer, CplStateRemoteUsbServer, _ICplStateRemoteUsbServerEvents_Event {

        /// <summary>
        /// CPLink3ControlLib.CplStateRemoteUsbServer.GetCurrentState メソッドのラッパー。
        /// </summary>
        [DispId(1)]
        public virtual partial void GetCurrentState([MarshalAs(UnmanagedType.Interface)] out global::CPLink3ControlLib.CplStateOpState OpState, [MarshalAs(UnmanagedType.Interface)] out global::CPLink3ControlLib.CplUsbDeviceInfoColl UsbDeviceInfos, [MarshalAs(UnmanagedType.Interface)] out global::CPLink3ControlLib.CplUsbDeviceMaskCollReadOnly UseLocalListClientSideConfigured);
    }

    /// <summary>
    /// タイプ CPLink3ControlLib.CplUsbBkDeviceHelper のクラス インタフェイス ラッパー
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("8DCACF28-E693-47E6-9DCD-525F04EF763E")]
    [ClassInterface(ClassInterfaceType.None)]
    public partial class CplUsbBkDeviceHelperClass : ICplUsbBkDeviceHelper, CplUsbBkDeviceHelper {

        /// <summary>
        /// CPLink3ControlLib.CplUsbBkDeviceHelper.WriteDeviceNumber メソッドのラッパー。
        /// </summary>
        [DispId(1)]
        public virtual partial void WriteDeviceNumber([In] [MarshalAs(UnmanagedType.Interface)] CplUsbBkDeviceInfo pCplUsbBkDeviceInfo, [In] byte NewDeviceNumber);
    }

    /// <summary>
    /// タイプ CPLink3ControlLib.CplUsbDeviceInfo のクラス インタフェイス ラッパー
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("7CB17206-44AD-4122-9F80-42F0077A8738")]
    [ClassInterface(ClassInterfaceType.None)]
    public partial class CplUsbDeviceInfoClass : ICplUsbDeviceInfo, CplUsbDeviceInfo {

        /// <summary>
        /// CPLink3ControlLib.CplUsbDeviceInfo.DeepCopy メソッドのラッパー。
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DeepCopy([In] [MarshalAs(UnmanagedType.Interface)] CplUsbDeviceInfo rhs);
    }

    /// <summary>
    /// タイプ CPLink3ControlLib.CplUsbDeviceInfoColl のクラス インタフェイス ラッパー
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("2A695C5A-EEAF-430F-8B62-B5F304AE2FFD")]
    [ClassInterface(ClassInterfaceType.None)]
    public partial class CplUsbDeviceInfoCollClass : ICplUsbDeviceInfoColl, CplUsbDeviceInfoColl, global::System.Collections.IEnumerable {

        /// <summary>
        /// CPLink3ControlLib.CplUsbDeviceInfoColl._NewEnum プロパティのラッパー。
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual partial global::System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// CPLink3ControlLib.CplUsbDeviceInfoColl.DeepCopy メソッドのラッパー。
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DeepCopy([In] [MarshalAs(UnmanagedType.Interface)] CplUsbDeviceInfoColl rhs);
    }

    /// <summary>
    /// タイプ CPLink3ControlLib.CplUsbDeviceMask のクラス インタフェイス ラッパー
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("67E34EBC-407F-496A-9B7B-E6CB8581F082")]
    [ClassInterface(ClassInterfaceType.None)]
    public partial class CplUsbDeviceMaskClass : ICplUsbDeviceMask, CplUsbDeviceMask {

        /// <summary>
        /// CPLink3ControlLib.CplUsbDeviceMask.DeepCopy メソッドのラッパー。
        /// </summary>
        [DispId(7)]
        public virtual partial void DeepCopy([In] [MarshalAs(UnmanagedType.Interface)] CplUsbDeviceMask rhs);
    }

    /// <summary>
    /// タイプ CPLink3ControlLib.CplUsbDeviceMaskColl のクラス インタフェイス ラッパー
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("D49DE1FC-BE04-4331-A2DF-201430AAF188")]
    [ClassInterface(ClassInterfaceType.None)]
    public partial class CplUsbDeviceMaskCollClass : ICplUsbDeviceMaskColl, CplUsbDeviceMaskColl, global::System.Collections.IEnumerable {

        /// <summary>
        /// CPLink3ControlLib.CplUsbDeviceMaskColl._NewEnum プロパティのラッパー。
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual partial global::System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// CPLink3ControlLib.CplUsbDeviceMaskColl.Add メソッドのラッパー。
        /// </summary>
        [DispId(2)]
        public virtual partial void Add([In] [MarshalAs(UnmanagedType.Interface)] CplUsbDeviceMask UsbDeviceMask);

        /// <summary>
        /// CPLink3ControlLib.CplUsbDeviceMaskColl.Remove メソッドのラッパー。
        /// </summary>
        [DispId(3)]
        public virtual partial void Remove([In] int Index);

        /// <summary>
        /// CPLink3ControlLib.CplUsbDeviceMaskColl.RemoveAll メソッドのラッパー。
        /// </summary>
        [DispId(4)]
        public virtual partial void RemoveAll();

        /// <summary>
        /// CPLink3ControlLib.CplUsbDeviceMaskColl.DeepCopy メソッドのラッパー。
        /// </summary>
        [DispId(5)]
        public virtual partial void DeepCopy([In] [MarshalAs(UnmanagedType.Interface)] CplUsbDeviceMaskColl rhs);
    }

    /// <summary>
    /// タイプ CPLink3ControlLib.CplUsbDeviceMaskCollReadOnly のクラス インタフェイス ラッパー
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("86BBB1C5-049F-41A3-9AAC-946C0238445C")]
    [ClassInterface(ClassInterfaceType.None)]
    public partial class CplUsbDeviceMaskCollReadOnlyClass : ICplUsbDeviceMaskCollReadOnly, CplUsbDeviceMaskCollReadOnly, global::System.Collections.IEnumerable {

        /// <summary>
        /// CPLink3ControlLib.CplUsbDeviceMaskCollReadOnly._NewEnum プロパティのラッパー。
        /// </summary>
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern global::System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// CPLink3ControlLib.CplUsbDeviceMaskCollReadOnly.DeepCopy メソッドのラッパー。
        /// </summary>
        [DispId(2)]
        public virtual partial void DeepCopy([In] [MarshalAs(UnmanagedType.Interface)] CplUsbDeviceMaskCollReadOnly rhs);
    }

    /// <summary>
    /// タイプ CPLink3ControlLib.CplUsbDeviceMaskReadOnly のクラス インタフェイス ラッパー
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("F72D6607-42A8-4976-BBB1-CCF6F24C9DD3")]
    [ClassInterface(ClassInterfaceType.None)]
    public partial class CplUsbDeviceMaskReadOnlyClass : ICplUsbDeviceMaskReadOnly, CplUsbDeviceMaskReadOnly {

        /// <summary>
        /// CPLink3ControlLib.CplUsbDeviceMaskReadOnly.DeepCopy メソッドのラッパー。
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DeepCopy([In] [MarshalAs(UnmanagedType.Interface)] CplUsbDeviceMaskReadOnly rhs);
    }

    /// <summary>
    /// タイプ CPLink3ControlLib.CplUsbInterfaceInfo のクラス インタフェイス ラッパー
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("1F64ABFA-00DA-40DB-A6A5-4DEBE30D97DF")]
    [ClassInterface(ClassInterfaceType.None)]
    public partial class CplUsbInterfaceInfoClass : ICplUsbInterfaceInfo, CplUsbInterfaceInfo {

        /// <summary>
        /// CPLink3ControlLib.CplUsbInterfaceInfo.DeepCopy メソッドのラッパー。
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DeepCopy([In] [MarshalAs(UnmanagedType.Interface)] CplUsbInterfaceInfo rhs);
    }

    /// <summary>
    /// タイプ CPLink3ControlLib.CplUsbInterfaceInfoColl のクラス インタフェイス ラッパー
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("7EE89758-5ECE-4143-A022-6E5E468584FA")]
    [ClassInterface(ClassInterfaceType.None)]
    public partial class CplUsbInterfaceInfoCollClass : ICplUsbInterfaceInfoColl, CplUsbInterfaceInfoColl, global::System.Collections.IEnumerable {

        /// <summary>
        /// CPLink3ControlLib.CplUsbInterfaceInfoColl._NewEnum プロパティのラッパー。
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual partial global::System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// CPLink3ControlLib.CplUsbInterfaceInfoColl.DeepCopy メソッドのラッパー。
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DeepCopy([In] [MarshalAs(UnmanagedType.Interface)] CplUsbInterfaceInfoColl rhs);
    }
}
namespace CPLink3ControlLib {
    using System.Runtime.InteropServices;

    /// <summary>
    /// Has only the members 1 and 2 and no zero member. So default(ECplHidFocusMode), a new array
    /// element or an unset field holds 0, which matches neither name. Enum.IsDefined returns false
    /// for it, and ToString prints "0".
    /// </summary>
    public enum ECplHidFocusMode {

        /// <summary>
        /// Value 1 is the lowest named value but not the zero default, so code that expects a fresh
        /// variable to be manual must assign this member explicitly.
        /// </summary>
        CplHidFocusManual = 1,

        /// <summary>
        /// Value 2 is the last named value. Casting any other int, such as 3, to this enum succeeds
        /// without error but yields an unnamed value, so converted input needs a range or IsDefined
        /// check.
        /// </summary>
        CplHidFocusAuto = 2,
    }

    /// <summary>
    /// タイプ CPLink3ControlLib.ECplConfigChangeCause の列挙
    /// </summary>
    public enum ECplConfigChangeCause {

        /// <summary>
        /// This Undef is zero, unlike the -1 Undef of every other enum in this file. So this enum's
        /// default value is its Undef member, and an uninitialised variable reads as
        /// CplConfigChangeCauseUndef.
        /// </summary>
        CplConfigChangeCauseUndef = 0,

        /// <summary>
        /// Value 1. This enum and the focus mode enum are the only two in the file with no negative
        /// member.
        /// </summary>
        CplConfigChangeCauseApplyComplete = 1,

        /// <summary>
        /// Value 2 is the highest value. Together with 0 and 1 the values are contiguous, so an int
        /// v names a member exactly when 0 &lt;= v &lt;= 2.
        /// </summary>
        CplConfigChangeCauseOther = 2,
    }

    /// <summary>
    /// タイプ CPLink3ControlLib.ECplConfigStatus の列挙
    /// </summary>
    public enum ECplConfigStatus {

        /// <summary>
        /// -1 sits just below Ok, so the named values run from -1 to 5 without gaps, and a range
        /// check of -1 &lt;= v &lt;= 5 matches exactly the named members.
        /// </summary>
        CplConfigStatusUndef = -1,

        /// <summary>
        /// Zero, so default(ECplConfigStatus) is Ok rather than Undef. A variable that is never
        /// assigned therefore reads as success, and code that must mark a status as not yet known
        /// has to set Undef explicitly.
        /// </summary>
        CplConfigStatusOk = 0,

        /// <summary>
        /// This is the first of the positive codes 1 to 5. Among the named values, every status
        /// above 0 is a non-Ok outcome, so v &gt; 0 separates them from both Ok and Undef.
        /// </summary>
        CplConfigStatusFailed = 1,

        CplConfigStatusUnsupportedHardware = 2,

        /// <summary>
        /// Value 3 equals 1 | 2, and the enum has no Flags attribute. These are plain sequential
        /// codes, so compare statuses with == rather than testing bits; otherwise 3 would seem to
        /// contain both Failed and UnsupportedHardware.
        /// </summary>
        CplConfigStatusTooManyClients = 3,

        CplConfigStatusExtDeskDevNotAllowed = 4,

        /// <summary>
        /// Value 5 is the largest code. A status of 6 or more cast from an int is not named, and
        /// ToString prints it as a bare number.
        /// </summary>
        CplConfigStatusUserIsNotAdmin = 5,
    }

    /// <summary>
    /// タイプ CPLink3ControlLib.ECplDisplayColorResolution の列挙
    /// </summary>
    public enum ECplDisplayColorResolution {

        /// <summary>
        /// -1 marks an unknown depth and is the only negative value here. The named depths start at
        /// 4, so 0 is unnamed, and 0 is what default(ECplDisplayColorResolution) holds.
        /// </summary>
        CplDisplayColorResUndef = -1,

        /// <summary>
        /// Each depth member's value equals the number in its name, so (int)CplDisplayColorRes16 is
        /// 16, and a matching plain integer maps to its member by a direct cast.
        /// </summary>
        CplDisplayColorRes4 = 4,

        CplDisplayColorRes8 = 8,

        /// <summary>
        /// The values are not contiguous: 4, 8, 16, 24, 32. An int such as 12 casts without error
        /// yet names no member, so check with Enum.IsDefined when converting.
        /// </summary>
        CplDisplayColorRes16 = 16,

        /// <summary>
        /// Value 24 is the only depth here that is not a power of two. A depth built with shifts
        /// such as 1 &lt;&lt; n reaches 4, 8, 16 and 32 for n = 2, 3, 4, 5 but never 24.
        /// </summary>
        CplDisplayColorRes24 = 24,

        /// <summary>
        /// Value 32 is the largest. The named depths ascend in declaration order, so a numeric
        /// comparison such as v &gt;= CplDisplayColorRes24 follows the same order.
        /// </summary>
        CplDisplayColorRes32 = 32,
    }

    /// <summary>
    /// タイプ CPLink3ControlLib.ECplDisplayOrientation の列挙
    /// </summary>
    public enum ECplDisplayOrientation {

        /// <summary>
        /// -1, while 0 belongs to Default. Unlike the color resolution enum, this enum's zero
        /// default is a named member.
        /// </summary>
        CplDisplayOrientationUndef = -1,

        /// <summary>
        /// Zero, so a new or unset orientation reads as Default rather than Undef.
        /// </summary>
        CplDisplayOrientationDefault = 0,

        /// <summary>
        /// The rotation members carry the numbers in their names: 90, 180 and 270. Arithmetic on
        /// them can leave the named set; for example 270 + 90 gives 360, which no member names,
        /// while (270 + 90) % 360 gives 0, which is Default.
        /// </summary>
        CplDisplayOrientation90 = 90,

        CplDisplayOrientation180 = 180,

        /// <summary>
        /// Value 270 is the last named angle. Apart from -1, only the multiples of 90 from 0 to 270
        /// are named.
        /// </summary>
        CplDisplayOrientation270 = 270,
    }

    /// <summary>
    /// タイプ CPLink3ControlLib.ECplHostDisplayDeviceType の列挙
    /// </summary>
    public enum ECplHostDisplayDeviceType {

        /// <summary>
        /// -1. The named types are 1 to 3 with no zero member, so
        /// default(ECplHostDisplayDeviceType) is 0 and matches neither Undef nor any device type.
        /// </summary>
        CplHostDisplayDeviceTypeUndef = -1,

        /// <summary>
        /// Standard, CplExtended and CplMirror are the distinct codes 1, 2 and 3, compared with ==
        /// rather than as bits. There is no Flags attribute, and 3 equals 1 | 2.
        /// </summary>
        CplHostDisplayDeviceTypeStandard = 1,

        /// <summary>
        /// Value 2. Because the members sit at -1, 1, 2 and 3, a switch over this enum needs a
        /// default branch to catch 0 and other cast values.
        /// </summary>
        CplHostDisplayDeviceTypeCplExtended = 2,

        /// <summary>
        /// Value 3 is the highest, so a range check of 1 &lt;= v &lt;= 3 accepts exactly the three
        /// named device types.
        /// </summary>
        CplHostDisplayDeviceTypeCplMirror = 3,
    }

    /// <summary>
    /// タイプ CPLink3ControlLib.ECplLicenseLevel の列挙
    /// </summary>
    public enum ECplLicenseLevel {

        /// <summary>
        /// -1, with no zero member. As with the device type enum, an unset field holds 0, which
        /// this enum does not name.
        /// </summary>
        CplLicenseLevelUndef = -1,

        /// <summary>
        /// The levels are numbered 1, 2 and 3 in declaration order, so a comparison such as level
        /// &gt;= CplLicenseLevelMultipleDesktop ranks them by that numeric order.
        /// </summary>
        CplLicenseLevelSingleDesktop = 1,

        /// <summary>
        /// Value 2 lies between SingleDesktop and ExtendedDesktop. Any int outside -1 to 3, or 0,
        /// casts without error but names no level.
        /// </summary>
        CplLicenseLevelMultipleDesktop = 2,

        /// <summary>
        /// Value 3 is the highest. Undef at -1 sorts below every named level, so a &gt;= comparison
        /// against any named level rejects it.
        /// </summary>
        CplLicenseLevelExtendedDesktop = 3,
    }
}
