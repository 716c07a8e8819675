/*
 * COM interop view of a client's remote serial server section. It holds an on/off flag and the
 * collection of remote serial ports, with DeepCopy to take both from another instance.
 */
namespace CPLink3ControlLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Configuration of a remote serial server endpoint.
    /// </summary>
    [Guid("4C461165-6741-419F-BB4A-ED1F1DD367C0")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [ComImport()]
    public interface ICplCfgRemoteSerialServer
    {
        [DispId(1)]
        bool Active
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1)] get;
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1)] [param: In] set;
        }

        /// <summary>
        /// There is no setter, so the port list cannot be swapped for another object. It is changed
        /// by editing the returned collection in place.
        /// </summary>
        [DispId(2)]
        CplRemoteSerialPortColl RemoteSerialPorts
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2)] [return: MarshalAs(UnmanagedType.Interface)] get;
        }

        /// <summary>
        /// Copies the serial server configuration from rhs into this object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void DeepCopy([In()] [MarshalAs(UnmanagedType.Interface)] CplCfgRemoteSerialServer rhs);
    }
}
