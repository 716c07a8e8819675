/*
 * Declares a writable display mode in COM. Size and position come back as their own writable
 * objects, while color resolution is read and set directly as an enum value. DeepCopy copies
 * another mode into this one.
 */
namespace CPLink3ControlLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [Guid("39819498-D40C-44D9-A6F1-AB3B9081DA59")]
    [ComImport()]
    public interface ICplDisplayModeWritable
    {
        [DispId(1)]
        CplDisplaySizeWritable Size
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1)] [return: MarshalAs(UnmanagedType.Interface)] get;
        }

        [DispId(2)]
        CplDisplayPositionWritable Position
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2)] [return: MarshalAs(UnmanagedType.Interface)] get;
        }

        [DispId(3)]
        ECplDisplayColorResolution ColorResolution
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(3)] get;
            // Only the color resolution has a setter here. Size and position have no setter, so
            // they can only be reached through the objects their getters return.
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(3)] [param: In] set;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void DeepCopy([MarshalAs(UnmanagedType.Interface)] CplDisplayModeWritable rhs);
    }
}
