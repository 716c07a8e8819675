namespace CPLink3ControlLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Licence queries; Retrieve fills this object from the component.
    /// </summary>
    [TypeLibType(((short)(4288)))]
    [Guid("17A22A7F-A9E2-4C2B-AD95-861EE40CFB40")]
    [ComImport()]
    public interface ICplLicenseInfo
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void Retrieve();
        
        /// <summary>
        /// The key crosses as a BSTR; checks it against the hardware, with failure reported by the
        /// native side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        void VerifyHardware([In()] [MarshalAs(UnmanagedType.BStr)] string LicenseKey);
    }
}
