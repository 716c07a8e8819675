/*
 * Declares the COM interface for a whole configuration. It holds the client-configuration
 * collection as a read-only property and can deep copy another configuration into itself through
 * the COM object.
 */
namespace CPLink3ControlLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [Guid("7C46FBC9-6ADE-4132-8EDF-DCD78D3734DA")]
    [ComImport()]
    public interface ICplConfig
    {
        [DispId(1)]
        CplCfgClientColl CfgClients
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1)] [return: MarshalAs(UnmanagedType.Interface)] get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void DeepCopy([In()] [MarshalAs(UnmanagedType.Interface)] CplConfig rhs);
    }
}
