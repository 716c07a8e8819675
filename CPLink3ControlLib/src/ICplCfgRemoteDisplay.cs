/*
 * COM interop view of a client's remote display settings. It has three on/off flags and the device
 * id of the host display, all readable and writable, with DeepCopy to take them from another
 * instance. Late-bound callers must call DeepCopy with DispId 7, as declared, and not with the
 * next free number after 4.
 */
namespace CPLink3ControlLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Configuration of a remote display; members are bound by DispId, not by order of declaration.
    /// </summary>
    [Guid("E1B6B5DA-365A-4317-8E8B-2CFFBB6B730C")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [ComImport()]
    public interface ICplCfgRemoteDisplay
    {
        [DispId(1)]
        bool Active
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1)] get;
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1)] [param: In] set;
        }

        [DispId(2)]
        bool FitToClientScreenSize
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2)] get;
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2)] [param: In] set;
        }

        [DispId(3)]
        bool ForceTcpVideoConnection
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(3)] get;
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(3)] [param: In] set;
        }

        /// <summary>
        /// The id is read and written as a BSTR. A value read from ICplHostDisplay.DeviceId has the
        /// same string type and can be assigned here unchanged.
        /// </summary>
        [DispId(4)]
        string HostDisplayDeviceId
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(4)] [return: MarshalAs(UnmanagedType.BStr)] get;
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(4)] [param: In, MarshalAs(UnmanagedType.BStr)] set;
        }

        /// <summary>
        /// Copies the remote display configuration from rhs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        void DeepCopy([In()] [MarshalAs(UnmanagedType.Interface)] CplCfgRemoteDisplay rhs);
    }
}
