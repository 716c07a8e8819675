/*
 * Declares the COM interface that reads the current configuration. RetrieveConfig hands back a
 * configuration object as an out parameter and may update or replace the status object passed by
 * reference.
 */
namespace CPLink3ControlLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [Guid("8CD34ADB-FBA3-456E-B3E7-B095D3305D16")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [ComImport()]
    public interface ICplConfigReader
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void RetrieveConfig([Out()] [MarshalAs(UnmanagedType.Interface)] out CplConfig CplConfig, [In(), Out()] [MarshalAs(UnmanagedType.Interface)] ref CplConfigStatus ConfigStatus);
    }
}
