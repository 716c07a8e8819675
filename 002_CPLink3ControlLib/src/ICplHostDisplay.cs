namespace CPLink3ControlLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Read-only description of one host display.
    /// </summary>
    [TypeLibType(((short)(4288)))]
    [Guid("55663FBF-4494-4EF3-A66C-C59BDDC6A56D")]
    [ComImport()]
    public interface ICplHostDisplay
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        void DeepCopy([In()] [MarshalAs(UnmanagedType.Interface)] CplHostDisplay rhs);
        
        /// <summary>
        /// Returns an editable copy; changes take effect only when passed through the host display
        /// settings.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        void GetWritableCopy([Out()] [MarshalAs(UnmanagedType.Interface)] out CplHostDisplayWritable HostDisplayWritable);
    }
}
