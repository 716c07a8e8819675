/*
 * COM interop view of the input focus settings inside the general section. It has a mode from
 * ECplHidFocusMode, an unsigned timeout, a mouse clipping flag and DeepCopy. It is reached through
 * ICplCfgGeneral.HidFocus, which has no setter, so these properties are changed on the returned
 * object directly.
 */
namespace CPLink3ControlLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Configuration object for input device focus.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [Guid("CD8B1C84-554B-4496-BE3B-C6514E772DD0")]
    [ComImport()]
    public interface ICplHidFocus
    {
        [DispId(1)]
        ECplHidFocusMode Mode
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1)] get;
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1)] [param: In] set;
        }

        /// <summary>
        /// This is an unsigned 32-bit value, so a negative number cannot be set. The unit is not
        /// stated by this declaration.
        /// </summary>
        [DispId(2)]
        uint AutoFocusTimeout
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2)] get;
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2)] [param: In] set;
        }

        /// <summary>
        /// Copies the focus settings from rhs into this object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void DeepCopy([In()] [MarshalAs(UnmanagedType.Interface)] CplHidFocus rhs);

        /// <summary>
        /// This is declared after DeepCopy with DispId 4. Calls from .NET go through vtable slots
        /// taken from declaration order, so this order must be kept.
        /// </summary>
        [DispId(4)]
        bool MouseClipping
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(4)] get;
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(4)] [param: In] set;
        }
    }
}
