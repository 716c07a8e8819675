/*
 * Declares the COM collection of client configurations, offering indexed and counted access,
 * enumeration, adding, removing and deep copying. Every call is forwarded to the COM object
 * through InternalCall stubs.
 */
namespace CPLink3ControlLib
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [Guid("8C19C43D-8656-4429-B337-3CE0B4C9236E")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [ComImport()]
    public interface ICplCfgClientColl : IEnumerable
    {
        /// <summary>
        /// DispId 0 is the COM default member, so late-bound callers can index the collection
        /// without naming the property.
        /// </summary>
        [DispId(0)]
        CplCfgClient this[[In] int Index]
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get;
        }

        [DispId(1)]
        int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1)] get;
        }

        /// <summary>
        /// DispId -4 is the standard new-enumerator slot, and the custom marshaler wraps the
        /// returned COM enumerator as a .NET IEnumerator. The new modifier redeclares the inherited
        /// GetEnumerator so that foreach reaches that slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cu" +
            "stomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
            "")]
        new IEnumerator GetEnumerator();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void Add([In()] [MarshalAs(UnmanagedType.Interface)] CplCfgClient CfgClient);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void Remove([In()] int Index);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void RemoveAll();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void DeepCopy([In()] [MarshalAs(UnmanagedType.Interface)] CplCfgClientColl rhs);
    }
}
