/*
 * COM interop view of a client's remote USB server section. It has an on/off flag and a flag for
 * ignoring the client-side configured use-local list. It also has four device mask collections:
 * black, white, use-local and reserved-port lists. The lists have getters only and are edited in
 * place on the returned objects, and DeepCopy copies from another instance.
 */
namespace CPLink3ControlLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Configuration of a remote USB server endpoint.
    /// </summary>
    [Guid("293D88D4-3185-40EE-A2D8-4E2C668A4075")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [ComImport()]
    public interface ICplCfgRemoteUsbServer
    {
        [DispId(1)]
        bool Active
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1)] get;
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1)] [param: In] set;
        }

        [DispId(2)]
        bool IgnoreClientSideConfiguredUsbDeviceUseLocalList
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2)] get;
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2)] [param: In] set;
        }

        /// <summary>
        /// Copies the USB server configuration from rhs into this object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void DeepCopy([In()] [MarshalAs(UnmanagedType.Interface)] CplCfgRemoteUsbServer rhs);

        /// <summary>
        /// The four list getters share one return type, so only the DispId (4 to 7) and the name
        /// tell them apart. Reading or editing the wrong list would still compile.
        /// </summary>
        [DispId(4)]
        CplUsbDeviceMaskColl UsbDeviceBlackList
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(4)] [return: MarshalAs(UnmanagedType.Interface)] get;
        }

        [DispId(5)]
        CplUsbDeviceMaskColl UsbDeviceWhiteList
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(5)] [return: MarshalAs(UnmanagedType.Interface)] get;
        }

        [DispId(6)]
        CplUsbDeviceMaskColl UsbDeviceUseLocalList
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(6)] [return: MarshalAs(UnmanagedType.Interface)] get;
        }

        [DispId(7)]
        CplUsbDeviceMaskColl UsbReservedPortList
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(7)] [return: MarshalAs(UnmanagedType.Interface)] get;
        }
    }
}
