/*
 * Read-only COM view of a display size as two int values, cx and cy. GetWritableCopy returns a
 * CplDisplaySizeWritable whose cx and cy keep DispIds 1 and 2. DeepCopy overwrites this size from
 * another read-only size.
 */
namespace CPLink3ControlLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Read-only display size; edit through a writable copy.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [Guid("EF8ECB09-8DD6-4393-A103-CC40E2B41D7F")]
    [ComImport()]
    public interface ICplDisplaySize
    {
        [DispId(1)]
        int cx
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1)] get;
        }

        [DispId(2)]
        int cy
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2)] get;
        }

        /// <summary>
        /// The source must be another read-only size. To copy between writable sizes, use
        /// ICplDisplaySizeWritable.DeepCopy.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void DeepCopy([In()] [MarshalAs(UnmanagedType.Interface)] CplDisplaySize rhs);
        
        /// <summary>
        /// Returns a separate writable copy of the size.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void GetWritableCopy([Out()] [MarshalAs(UnmanagedType.Interface)] out CplDisplaySizeWritable SizeWritable);
    }
}
