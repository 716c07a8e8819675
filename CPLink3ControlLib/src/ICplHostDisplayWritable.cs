/*
 * Editable COM view of one host display, taken from a writable host display collection. Only
 * Active has a setter, and the identifying values stay read-only. The display mode is changed
 * through the object returned by Mode. DispIds are not shared with the read-only form: DeviceId is
 * 2 here but 1 on ICplHostDisplay.
 */
namespace CPLink3ControlLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Editable description of one host display.
    /// </summary>
    [Guid("AA9828B4-1C2C-4A64-B5CF-7468B93DE35F")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [ComImport()]
    public interface ICplHostDisplayWritable
    {
        /// <summary>
        /// DeepCopy is the first member here, so its vtable slot comes before the properties. Keep
        /// it in that place.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void DeepCopy([In()] [MarshalAs(UnmanagedType.Interface)] CplHostDisplayWritable rhs);

        [DispId(2)]
        string DeviceId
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

        [DispId(5)]
        bool Active
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(5)] get;
            // This is the one setter on a writable host display. The new value is applied by
            // passing the containing collection to ICplHostDisplaySettings.Change.
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(5)] [param: In] set;
        }

        [DispId(6)]
        bool UsableForClients
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(6)] get;
        }

        /// <summary>
        /// There is no setter, so size, position and colour resolution are edited on the returned
        /// writable mode itself.
        /// </summary>
        [DispId(7)]
        CplDisplayModeWritable Mode
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(7)] [return: MarshalAs(UnmanagedType.Interface)] get;
        }
    }
}
