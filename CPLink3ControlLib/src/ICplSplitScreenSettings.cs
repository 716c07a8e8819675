/*
 * Declares the COM interface for split screen settings, which exposes only a deep copy from
 * another settings object. That member's DispId is 5, even though it is the sole member.
 */
namespace CPLink3ControlLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [Guid("BD1E7308-4299-43F4-ABB0-988F1B2EB1C1")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [ComImport()]
    public interface ICplSplitScreenSettings
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void DeepCopy([In()] [MarshalAs(UnmanagedType.Interface)] CplSplitScreenSettings rhs);
    }
}
