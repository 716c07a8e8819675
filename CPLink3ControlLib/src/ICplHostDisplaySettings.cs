/*
 * Declares the COM interface for host display settings. HostDisplays reads the current displays as
 * a collection, and Change takes a separate writable collection type instead of the one
 * HostDisplays returns.
 */
namespace CPLink3ControlLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [Guid("2C5A6599-75BF-402E-9247-E600733D4417")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [ComImport()]
    public interface ICplHostDisplaySettings
    {
        [DispId(1)]
        CplHostDisplayColl HostDisplays
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1)] [return: MarshalAs(UnmanagedType.Interface)] get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void Change([In()] [MarshalAs(UnmanagedType.Interface)] CplHostDisplayCollWritable HostDisplaysWritable);
    }
}
