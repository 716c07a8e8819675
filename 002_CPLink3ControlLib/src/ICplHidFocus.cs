namespace CPLink3ControlLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Configuration object for input device focus.
    /// </summary>
    [TypeLibType(((short)(4288)))]
    [Guid("CD8B1C84-554B-4496-BE3B-C6514E772DD0")]
    [ComImport()]
    public interface ICplHidFocus
    {
        /// <summary>
        /// Copies the focus settings from rhs into this object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void DeepCopy([In()] [MarshalAs(UnmanagedType.Interface)] CplHidFocus rhs);
    }
}
