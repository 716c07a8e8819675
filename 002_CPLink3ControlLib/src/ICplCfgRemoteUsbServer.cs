namespace CPLink3ControlLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Configuration of a remote USB server endpoint.
    /// </summary>
    [Guid("293D88D4-3185-40EE-A2D8-4E2C668A4075")]
    [TypeLibType(((short)(4288)))]
    [ComImport()]
    public interface ICplCfgRemoteUsbServer
    {
        /// <summary>
        /// Copies the USB server configuration from rhs into this object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void DeepCopy([In()] [MarshalAs(UnmanagedType.Interface)] CplCfgRemoteUsbServer rhs);
    }
}
