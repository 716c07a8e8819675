namespace CPLink3ControlLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Configuration of one remote serial port.
    /// </summary>
    [Guid("4AA18877-E4C7-42B4-90C0-4669ADB2B9A0")]
    [TypeLibType(((short)(4288)))]
    [ComImport()]
    public interface ICplRemoteSerialPort
    {
        /// <summary>
        /// Copies the serial port settings from rhs into this object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void DeepCopy([In()] [MarshalAs(UnmanagedType.Interface)] CplRemoteSerialPort rhs);
    }
}
