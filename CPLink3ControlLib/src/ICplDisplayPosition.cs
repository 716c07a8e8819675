/*
 * Read-only COM view of a display position as two int values, x and y. GetWritableCopy returns a
 * CplDisplayPositionWritable whose x and y use the same DispIds 1 and 2. DeepCopy overwrites this
 * position from another read-only one.
 */
namespace CPLink3ControlLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Read-only display position; edit through a writable copy.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [Guid("5BF10BEF-FFFA-449C-9238-8BBBFED3F5B1")]
    [ComImport()]
    public interface ICplDisplayPosition
    {
        [DispId(1)]
        int x
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1)] get;
        }

        [DispId(2)]
        int y
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(2)] get;
        }

        /// <summary>
        /// The source must be another read-only position. The writable position is a different
        /// interface type, so it is not accepted here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void DeepCopy([In()] [MarshalAs(UnmanagedType.Interface)] CplDisplayPosition rhs);
        
        /// <summary>
        /// Returns a separate writable copy of the position.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void GetWritableCopy([Out()] [MarshalAs(UnmanagedType.Interface)] out CplDisplayPositionWritable PositionWritable);
    }
}
