/*
 * Declares a COM-imported dual interface for one client's configuration. It exposes four read-only
 * sub-configuration objects and a deep copy from another client configuration. Every member is an
 * InternalCall stub, so the runtime forwards each call to the underlying COM object rather than
 * running managed code.
 */
namespace CPLink3ControlLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// The flags mark the interface as dual and dispatchable; calls can go through the vtable or
    /// by DispId.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [Guid("4F3A5B89-CBC1-43A6-BD01-755CCA4B545D")]
    [ComImport()]
    public interface ICplCfgClient
    {
        [DispId(1)]
        CplCfgGeneral General
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1)] [return: MarshalAs(UnmanagedType.Interface)] get;
        }

        [DispId(2)]
        CplCfgRemoteDisplay RemoteDisplay
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2)] [return: MarshalAs(UnmanagedType.Interface)] get;
        }

        [DispId(3)]
        CplCfgRemoteSerialServer RemoteSerialServer
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(3)] [return: MarshalAs(UnmanagedType.Interface)] get;
        }

        [DispId(4)]
        CplCfgRemoteUsbServer RemoteUsbServer
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(4)] [return: MarshalAs(UnmanagedType.Interface)] get;
        }

        /// <summary>
        /// The order in which members are declared fixes the vtable slots used for early-bound
        /// calls. Inserting or reordering members here breaks calls through the vtable, even though
        /// the DispIds stay valid.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void DeepCopy([In()] [MarshalAs(UnmanagedType.Interface)] CplCfgClient rhs);
    }
}
