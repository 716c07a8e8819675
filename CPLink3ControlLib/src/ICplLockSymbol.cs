/*
 * COM interop view of the lock symbol settings in the general section. It has an image file path,
 * a show flag and a position sub-object, with DeepCopy to copy from another instance. It is
 * reached through ICplCfgGeneral.LockSymbol, and neither that getter nor Position has a setter, so
 * edits are made in place.
 */
namespace CPLink3ControlLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Configuration of the lock symbol.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [Guid("D87E5884-B33D-411E-B416-4C975160A956")]
    [ComImport()]
    public interface ICplLockSymbol
    {
        [DispId(1)]
        string ImageFile
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1)] [return: MarshalAs(UnmanagedType.BStr)] get;
            // The path crosses as a BSTR. This declaration does not check that the file exists.
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1)] [param: In, MarshalAs(UnmanagedType.BStr)] set;
        }

        /// <summary>
        /// Copies the lock symbol settings from rhs into this object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void DeepCopy([In()] [MarshalAs(UnmanagedType.Interface)] CplLockSymbol rhs);

        [DispId(3)]
        bool ShowLockSymbol
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(3)] get;
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(3)] [param: In] set;
        }

        /// <summary>
        /// Getter only, so Centered, x and y are changed on the returned position object.
        /// </summary>
        [DispId(4)]
        CplLockSymbolPosition Position
        {
            [MethodImpl(MethodImplOptions.InternalCall)] [DispId(4)] [return: MarshalAs(UnmanagedType.Interface)] get;
        }
    }
}
