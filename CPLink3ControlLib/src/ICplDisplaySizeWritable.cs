/*
 * Editable COM view of a display size. It comes from ICplDisplaySize.GetWritableCopy or from the
 * Size getter of ICplDisplayModeWritable. cx and cy are ints with setters on the same DispIds as
 * the read-only form, and DeepCopy copies from another writable size.
 */
namespace CPLink3ControlLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Editable display size.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [Guid("22B13AC5-0CD7-479A-A4A3-948D71CAA10A")]
    [ComImport()]
    public interface ICplDisplaySizeWritable
    {
        [DispId(1)]
        int cx
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1)] get;
            // The declaration puts no limit on the int. Zero, negative or unsupported values go to
            // the native code as given.
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1)] [param: In] set;
        }

        [DispId(2)]
        int cy
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2)] get;
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2)] [param: In] set;
        }

        /// <summary>
        /// Copies the size from rhs into this object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void DeepCopy([In()] [MarshalAs(UnmanagedType.Interface)] CplDisplaySizeWritable rhs);
    }
}
