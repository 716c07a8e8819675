namespace CPLink3ControlLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Where the lock symbol is placed.
    /// </summary>
    [Guid("CD605420-650A-4302-90D9-251197AA2C5C")]
    [TypeLibType(((short)(4288)))]
    [ComImport()]
    public interface ICplLockSymbolPosition
    {
        /// <summary>
        /// Copies the lock symbol position from rhs into this object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void DeepCopy([In()] [MarshalAs(UnmanagedType.Interface)] CplLockSymbolPosition rhs);
    }
}
