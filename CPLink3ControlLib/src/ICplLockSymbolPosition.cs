/*
 * COM interop view of where the lock symbol goes. It has a Centered flag and two int values, x and
 * y, all settable, plus DeepCopy from another position. It is reached through
 * ICplLockSymbol.Position, which has no setter, so changes are made on this object.
 */
namespace CPLink3ControlLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Where the lock symbol is placed.
    /// </summary>
    [Guid("CD605420-650A-4302-90D9-251197AA2C5C")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [ComImport()]
    public interface ICplLockSymbolPosition
    {
        [DispId(1)]
        bool Centered
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1)] get;
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1)] [param: In] set;
        }

        /// <summary>
        /// How x and y relate to Centered is decided by the native side. The declaration places no
        /// range on either value.
        /// </summary>
        [DispId(2)]
        int x
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2)] get;
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2)] [param: In] set;
        }

        [DispId(3)]
        int y
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(3)] get;
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(3)] [param: In] set;
        }

        /// <summary>
        /// Copies the lock symbol position from rhs into this object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void DeepCopy([In()] [MarshalAs(UnmanagedType.Interface)] CplLockSymbolPosition rhs);
    }
}
