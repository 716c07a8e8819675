namespace CPLink3ControlLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Editable description of one host display.
    /// </summary>
    [Guid("AA9828B4-1C2C-4A64-B5CF-7468B93DE35F")]
    [TypeLibType(((short)(4288)))]
    [ComImport()]
    public interface ICplHostDisplayWritable
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void DeepCopy([In()] [MarshalAs(UnmanagedType.Interface)] CplHostDisplayWritable rhs);
    }
}
