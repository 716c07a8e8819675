/*
 * Declares the COM interface that applies a configuration. ApplyConfigStart sends the
 * configuration in and returns results through the status object, which is passed by reference in
 * both directions.
 */
namespace CPLink3ControlLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [Guid("BDFDE3EF-ECD7-416D-93DD-008A95FFAEC3")]
    [ComImport()]
    public interface ICplConfigWriter
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void ApplyConfigStart([In()] [MarshalAs(UnmanagedType.Interface)] CplConfig CplConfig, [In(), Out()] [MarshalAs(UnmanagedType.Interface)] ref CplConfigStatus ConfigStatus);
    }
}
