/*
 * Declares a COM interface with a single call that registers or unregisters the CPLink3 service.
 * The call takes flags for silent operation and for whether setup is the caller.
 */
namespace CPLink3ControlLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [Guid("94A30082-C3E6-4059-B6D0-36272253C03F")]
    [ComImport()]
    public interface ICplCommon
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void RegisterCPLink3Service([In()] bool Register, [In()] bool Silent, [In()] bool CalledFromSetup);
    }
}
