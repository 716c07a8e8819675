/*
 * Read-only COM view of one host display. It gives the id and description strings, monitor number,
 * device type, and the primary, active and usable-for-clients flags. It also gives the current,
 * last active and available display modes. Items of this type come from the CplHostDisplayColl
 * returned by ICplHostDisplaySettings.HostDisplays. To change a display, GetWritableCopy yields a
 * CplHostDisplayWritable.
 */
namespace CPLink3ControlLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Read-only description of one host display.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [Guid("55663FBF-4494-4EF3-A66C-C59BDDC6A56D")]
    [ComImport()]
    public interface ICplHostDisplay
    {
        [DispId(1)]
        string DeviceId
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1)] [return: MarshalAs(UnmanagedType.BStr)] get;
        }

        [DispId(2)]
        string DeviceString
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2)] [return: MarshalAs(UnmanagedType.BStr)] get;
        }

        [DispId(3)]
        int MonitorNumber
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(3)] get;
        }

        [DispId(4)]
        bool Primary
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(4)] get;
        }

        /// <summary>
        /// Active is the only flag the writable copy lets callers set. Primary and UsableForClients
        /// stay getter-only there as well.
        /// </summary>
        [DispId(5)]
        bool Active
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(5)] get;
        }

        [DispId(6)]
        bool UsableForClients
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(6)] get;
        }

        [DispId(7)]
        ECplHostDisplayDeviceType DeviceType
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(7)] get;
        }

        /// <summary>
        /// The source must be another read-only host display. The writable form has its own
        /// DeepCopy, with a different DispId.
        /// </summary>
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

        /// <summary>
        /// Members are declared out of DispId order, with GetWritableCopy (13) before this getter
        /// (9). Calls from .NET go through vtable slots taken from declaration order, not DispId,
        /// so this order must be kept.
        /// </summary>
        [DispId(9)]
        CplDisplayMode CurrentMode
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(9)] [return: MarshalAs(UnmanagedType.Interface)] get;
        }

        /// <summary>
        /// This returns the same CplDisplayMode type as CurrentMode, so code that reads one can
        /// read the other.
        /// </summary>
        [DispId(10)]
        CplDisplayMode LastActiveMode
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(10)] [return: MarshalAs(UnmanagedType.Interface)] get;
        }

        /// <summary>
        /// The returned collection has only enumeration and DeepCopy, with no add or remove
        /// members. Each mode taken from it offers GetWritableCopy for an editable version.
        /// </summary>
        [DispId(11)]
        CplDisplayModeColl AvailableModes
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(11)] [return: MarshalAs(UnmanagedType.Interface)] get;
        }
    }
}
