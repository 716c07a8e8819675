/*
 * COM interop view of the set of host displays, as returned by
 * ICplHostDisplaySettings.HostDisplays. Items are read by index up to Count or with foreach, and
 * nothing here adds or removes items. To change displays, callers take GetWritableCopy, edit the
 * items of that writable collection and pass it to ICplHostDisplaySettings.Change.
 */
namespace CPLink3ControlLib
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Read-only set of host displays.
    /// </summary>
    [Guid("82E4BE45-DBA7-423F-A971-73B476AF373C")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [ComImport()]
    public interface ICplHostDisplayColl : IEnumerable
    {
        /// <summary>
        /// The native side decides the index base and what happens on an out-of-range index.
        /// Looping with foreach avoids relying on either.
        /// </summary>
        [DispId(0)]
        CplHostDisplay this[[In] int Index]
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get;
        }

        [DispId(1)]
        int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1)] get;
        }

        /// <summary>
        /// DispId -4 marks the COM enumerator. The custom marshaler wraps it as an IEnumerator so
        /// foreach works, with items typed as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cu" +
            "stomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
            "")]
        new IEnumerator GetEnumerator();
        
        /// <summary>
        /// The source must be another read-only host display collection. The writable collection
        /// has its own DeepCopy.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void DeepCopy([In()] [MarshalAs(UnmanagedType.Interface)] CplHostDisplayColl rhs);
        
        /// <summary>
        /// Yields the writable collection that ICplHostDisplaySettings.Change accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void GetWritableCopy([Out()] [MarshalAs(UnmanagedType.Interface)] out CplHostDisplayCollWritable HostDisplaysWritable);
    }
}
