/*
 * Editable COM collection of host displays, produced by ICplHostDisplayColl.GetWritableCopy and
 * taken by ICplHostDisplaySettings.Change. It has no indexer or Count, so items are reached only
 * through foreach. Edits are made on each item, and the collection is then passed to Change.
 */
namespace CPLink3ControlLib
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Editable set of host displays, to be passed to Change.
    /// </summary>
    [Guid("E939559E-EABB-4384-8DFF-27222DAE9F5A")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [ComImport()]
    public interface ICplHostDisplayCollWritable : IEnumerable
    {
        /// <summary>
        /// The enumerator yields items as object, so each one needs a cast before its setters can
        /// be used.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cu" +
            "stomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
            "")]
        new IEnumerator GetEnumerator();
        
        /// <summary>
        /// The source must be another writable collection, not the read-only one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void DeepCopy([In()] [MarshalAs(UnmanagedType.Interface)] CplHostDisplayCollWritable rhs);
    }
}
