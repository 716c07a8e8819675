/*
 * Declares the COM collection of display modes, which offers only enumeration and deep copy from
 * another collection. It has no indexer, no count and no methods to add or remove.
 */
namespace CPLink3ControlLib
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [Guid("B537D429-50D7-4857-AED9-D647D2CF71F5")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [ComImport()]
    public interface ICplDisplayModeColl : IEnumerable
    {
        /// <summary>
        /// The custom marshaler turns the COM enumerator returned for DispId -4 into a .NET
        /// IEnumerator, so foreach works over this collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cu" +
            "stomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
            "")]
        new IEnumerator GetEnumerator();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void DeepCopy([In()] [MarshalAs(UnmanagedType.Interface)] CplDisplayModeColl rhs);
    }
}
