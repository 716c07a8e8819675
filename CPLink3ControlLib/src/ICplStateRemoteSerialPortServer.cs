/*
 * Declares the COM interface for a remote serial port server's state. GetCurrentState returns both
 * the operating state and the server's serial port collection in one call, through two out
 * parameters.
 */
namespace CPLink3ControlLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [Guid("42489C55-9105-4F26-A31A-8AB75833A9E9")]
    [ComImport()]
    public interface ICplStateRemoteSerialPortServer
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void GetCurrentState([Out()] [MarshalAs(UnmanagedType.Interface)] out CplStateOpState OpState, [Out()] [MarshalAs(UnmanagedType.Interface)] out CplRemoteSerialPortColl RemoteSerialPorts);
    }
}
