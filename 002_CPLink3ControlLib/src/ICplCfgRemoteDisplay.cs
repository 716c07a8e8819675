namespace CPLink3ControlLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Configuration of a remote display; members are bound by DispId, not by order of declaration.
    /// </summary>
    [Guid("E1B6B5DA-365A-4317-8E8B-2CFFBB6B730C")]
    [TypeLibType(((short)(4288)))]
    [ComImport()]
    public interface ICplCfgRemoteDisplay
    {
        /// <summary>
        /// Copies the remote display configuration from rhs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        void DeepCopy([In()] [MarshalAs(UnmanagedType.Interface)] CplCfgRemoteDisplay rhs);
    }
}
