/*
 * Declares the COM interface that checks a configuration. ValidateConfig takes the configuration
 * in and reports back through the status object, which is marshaled both in and out by reference.
 */
namespace CPLink3ControlLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [Guid("FFA2E016-ABE1-4EB8-965A-4579F9D6F89E")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [ComImport()]
    public interface ICplConfigValidator
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void ValidateConfig([In()] [MarshalAs(UnmanagedType.Interface)] CplConfig CplConfig, [In(), Out()] [MarshalAs(UnmanagedType.Interface)] ref CplConfigStatus ConfigStatus);
    }
}
