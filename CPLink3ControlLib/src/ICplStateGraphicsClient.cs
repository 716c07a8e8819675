/*
 * Declares the COM interface for a graphics client's state. GetCurrentState returns the current
 * operating state object through an out parameter.
 */
namespace CPLink3ControlLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [Guid("7177A311-0EAA-43A9-9A08-0D7AE78768AE")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [ComImport()]
    public interface ICplStateGraphicsClient
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void GetCurrentState([Out()] [MarshalAs(UnmanagedType.Interface)] out CplStateOpState OpState);
    }
}
