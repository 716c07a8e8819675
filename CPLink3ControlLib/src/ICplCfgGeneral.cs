/*
 * COM interop view of the general section of a client configuration. It holds a name, an IPv4
 * address stored as a uint, a comment and a model string, all readable and writable. The HID focus
 * and lock symbol sub-objects are reached through getters only, so callers change them by setting
 * properties on the returned objects. DeepCopy copies another general section into this one.
 */
namespace CPLink3ControlLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// General configuration section; the DispIds must match the native type library.
    /// </summary>
    [Guid("169CE1BF-F508-4972-BD4A-C1929C201336")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [ComImport()]
    public interface ICplCfgGeneral
    {
        [DispId(1)]
        string Name
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1)] [return: MarshalAs(UnmanagedType.BStr)] get;
            // Setting passes the .NET string as a BSTR, and a null string goes over as a null
            // BSTR. Whether that value is accepted is decided by the native side.
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1)] [param: In, MarshalAs(UnmanagedType.BStr)] set;
        }

        /// <summary>
        /// This is a 32-bit unsigned number, the same form ICplStateReader takes to look up a
        /// device. This declaration does not fix the byte order.
        /// </summary>
        [DispId(2)]
        uint IpAddress
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2)] get;
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2)] [param: In] set;
        }

        [DispId(3)]
        string Comment
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(3)] [return: MarshalAs(UnmanagedType.BStr)] get;
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(3)] [param: In, MarshalAs(UnmanagedType.BStr)] set;
        }

        [DispId(4)]
        string Model
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(4)] [return: MarshalAs(UnmanagedType.BStr)] get;
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(4)] [param: In, MarshalAs(UnmanagedType.BStr)] set;
        }

        [DispId(5)]
        CplHidFocus HidFocus
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(5)] [return: MarshalAs(UnmanagedType.Interface)] get;
        }

        /// <summary>
        /// Copies the general settings from rhs into this object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void DeepCopy([In()] [MarshalAs(UnmanagedType.Interface)] CplCfgGeneral rhs);

        [DispId(7)]
        CplLockSymbol LockSymbol
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(7)] [return: MarshalAs(UnmanagedType.Interface)] get;
        }
    }
}
