namespace CPLink3ControlLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// General configuration section; the DispIds must match the native type library.
    /// </summary>
    [Guid("169CE1BF-F508-4972-BD4A-C1929C201336")]
    [TypeLibType(((short)(4288)))]
    [ComImport()]
    public interface ICplCfgGeneral
    {
        /// <summary>
        /// Copies the general settings from rhs into this object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void DeepCopy([In()] [MarshalAs(UnmanagedType.Interface)] CplCfgGeneral rhs);
    }
}
