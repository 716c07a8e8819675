/*
 * Declares the COM collection of remote serial ports, shaped like the client-configuration
 * collection. It offers indexed access by DispId 0, a count, enumeration by DispId -4, add, remove
 * by index, clear and deep copy.
 */
namespace CPLink3ControlLib
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [Guid("833B0670-5997-4B21-9590-31CADAE930EA")]
    [ComImport()]
    public interface ICplRemoteSerialPortColl : IEnumerable
    {
        [DispId(0)]
        CplRemoteSerialPort this[[In] int Index]
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get;
        }

        [DispId(1)]
        int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1)] get;
        }

        /// <summary>
        /// The custom marshaler adapts the COM enumerator to IEnumerator, and the new modifier
        /// hides the inherited GetEnumerator so that enumeration goes through DispId -4.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cu" +
            "stomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
            "")]
        new IEnumerator GetEnumerator();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void Add([In()] [MarshalAs(UnmanagedType.Interface)] CplRemoteSerialPort CfgClient);
        
        /// <summary>
        /// The attribute order on Remove differs from its siblings but has no effect, because only
        /// the order in which members are declared fixes the vtable slots.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Remove([In()] int Index);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void RemoveAll();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void DeepCopy([In()] [MarshalAs(UnmanagedType.Interface)] CplRemoteSerialPortColl rhs);
    }
}
