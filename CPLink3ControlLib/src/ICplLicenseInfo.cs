/*
 * Declares the COM interface for license data. Retrieve and VerifyHardware act on the COM object,
 * and the read-only Key, Level, Owner, Company and VerifiedHardware properties expose what it
 * holds.
 */
namespace CPLink3ControlLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// 4288 is 0x1000 plus 0x80 plus 0x40, which are the same dispatchable, non-extensible and dual
    /// flags that the other interfaces name explicitly.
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
        /// VerifyHardware is declared second even though its DispId is 7. Vtable slots follow
        /// declaration order, so it must stay in this position for early-bound calls to work.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        void VerifyHardware([In()] [MarshalAs(UnmanagedType.BStr)] string LicenseKey);

        [DispId(2)]
        string Key
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2)] [return: MarshalAs(UnmanagedType.BStr)] get;
        }

        [DispId(3)]
        ECplLicenseLevel Level
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(3)] get;
        }

        [DispId(4)]
        string Owner
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(4)] [return: MarshalAs(UnmanagedType.BStr)] get;
        }

        [DispId(5)]
        string Company
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(5)] [return: MarshalAs(UnmanagedType.BStr)] get;
        }

        [DispId(6)]
        bool VerifiedHardware
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(6)] get;
        }
    }
}
