namespace CPLink3ControlLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Editable display position.
    /// </summary>
    [TypeLibType(((short)(4288)))]
    [Guid("CDBBE4BA-FA27-40F4-BA2C-7EC4672C1DE6")]
    [ComImport()]
    public interface ICplDisplayPositionWritable
    {
        /// <summary>
        /// Copies the position from rhs into this object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void DeepCopy([MarshalAs(UnmanagedType.Interface)] CplDisplayPositionWritable rhs);
    }
}
