/*
 * Declares the COM interface that looks up runtime state for each remote endpoint. Each of its
 * three methods takes an IP address as an unsigned 32-bit value. They return a state object for a
 * USB server, a graphics client or a serial port server respectively.
 */
namespace CPLink3ControlLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [Guid("36352353-68F1-40A8-ABB5-9EF2ABFCFEE6")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [ComImport()]
    public interface ICplStateReader
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CplStateRemoteUsbServer RetrieveStateRemoteUsbServer([In()] uint IpAddress);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CplStateGraphicsClient RetrieveStateGraphicsClient([In()] uint IpAddress);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CplStateRemoteSerialPortServer RetrieveStateRemoteSerialPortServer([In()] uint IpAddress);
    }
}
