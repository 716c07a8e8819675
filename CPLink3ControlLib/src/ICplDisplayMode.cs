/*
 * Read-only COM view of a display mode, made of a size, a position and a colour resolution. Size
 * and Position return objects that are read-only themselves, each with its own GetWritableCopy.
 * GetWritableCopy here gives an editable copy of the whole mode in one step. DeepCopy overwrites
 * this mode from another read-only mode.
 */
namespace CPLink3ControlLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Read-only display mode; changes go through a writable copy.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [Guid("7CC620F0-FFB9-4E4A-A1BA-DCF0D293CB99")]
    [ComImport()]
    public interface ICplDisplayMode
    {
        [DispId(1)]
        CplDisplaySize Size
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1)] [return: MarshalAs(UnmanagedType.Interface)] get;
        }

        [DispId(2)]
        CplDisplayPosition Position
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2)] [return: MarshalAs(UnmanagedType.Interface)] get;
        }

        /// <summary>
        /// Getter only here. The writable copy has a setter for the same property under the same
        /// DispId 3.
        /// </summary>
        [DispId(3)]
        ECplDisplayColorResolution ColorResolution
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(3)] get;
        }

        /// <summary>
        /// The source must be another read-only mode. A CplDisplayModeWritable is a different type
        /// and has its own DeepCopy.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void DeepCopy([In()] [MarshalAs(UnmanagedType.Interface)] CplDisplayMode rhs);
        
        /// <summary>
        /// Returns a separate writable object; edits to it do not alter this mode.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void GetWritableCopy([Out()] [MarshalAs(UnmanagedType.Interface)] out CplDisplayModeWritable DisplayModeWritable);
    }
}
