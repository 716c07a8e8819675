/*
 * Editable COM view of a display position. It comes from ICplDisplayPosition.GetWritableCopy or
 * from the Position getter of ICplDisplayModeWritable. x and y are plain ints with setters, and
 * DeepCopy copies from another writable position.
 */
namespace CPLink3ControlLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Editable display position.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [Guid("CDBBE4BA-FA27-40F4-BA2C-7EC4672C1DE6")]
    [ComImport()]
    public interface ICplDisplayPositionWritable
    {
        [DispId(1)]
        int x
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1)] get;
            // Any int can be passed, as the managed side does no range check. Negative or large
            // values are judged, if at all, by the native code.
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1)] [param: In] set;
        }

        [DispId(2)]
        int y
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2)] get;
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2)] [param: In] set;
        }

        /// <summary>
        /// Copies the position from rhs into this object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void DeepCopy([MarshalAs(UnmanagedType.Interface)] CplDisplayPositionWritable rhs);
    }
}
