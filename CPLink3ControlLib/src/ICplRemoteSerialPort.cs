/*
 * COM interop view of one remote serial port entry. It has a settable remote port name, a
 * read-only local port name, a read-only EloTouchMode flag and DeepCopy. Entries sit in the port
 * collection of a serial server section. They are also returned with a serial port server's state.
 */
namespace CPLink3ControlLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Configuration of one remote serial port.
    /// </summary>
    [Guid("4AA18877-E4C7-42B4-90C0-4669ADB2B9A0")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [ComImport()]
    public interface ICplRemoteSerialPort
    {
        [DispId(1)]
        string RemotePortName
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1)] [return: MarshalAs(UnmanagedType.BStr)] get;
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1)] [param: In, MarshalAs(UnmanagedType.BStr)] set;
        }

        /// <summary>
        /// There is no setter, so only RemotePortName can be changed from .NET. The local name
        /// always comes from the native side.
        /// </summary>
        [DispId(2)]
        string LocalPortName
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2)] [return: MarshalAs(UnmanagedType.BStr)] get;
        }

        /// <summary>
        /// Copies the serial port settings from rhs into this object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void DeepCopy([In()] [MarshalAs(UnmanagedType.Interface)] CplRemoteSerialPort rhs);

        /// <summary>
        /// This is also getter only. It is declared after DeepCopy, and that order must be kept for
        /// vtable calls.
        /// </summary>
        [DispId(4)]
        bool EloTouchMode
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(4)] get;
        }
    }
}
