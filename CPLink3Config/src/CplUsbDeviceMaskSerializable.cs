using System;
using CPLink3ControlLib;

namespace CPLink3Config
{
    /// <summary>
    /// A USB device mask as it goes on the clipboard, under the format name of this type's
    /// FullName; DeviceMask() turns it back into a CplUsbDeviceMask.
    /// </summary>
    [Serializable]
    public class CplUsbDeviceMaskSerializable
    {
        public string Name { get; set; }
        public ushort VendorId { get; set; }
        public ushort ProductId { get; set; }
        public byte InterfaceClass { get; set; }
        public byte InterfaceSubClass { get; set; }
        public byte InterfaceProtocol { get; set; }

        public CplUsbDeviceMask DeviceMask()
        {
            CplUsbDeviceMask deviceMask = new CplUsbDeviceMaskClass();
            deviceMask.Name = Name;
            deviceMask.VendorId = VendorId;
            deviceMask.ProductId = ProductId;
            deviceMask.InterfaceClass = InterfaceClass;
            deviceMask.InterfaceSubClass = InterfaceSubClass;
            deviceMask.InterfaceProtocol = InterfaceProtocol;
            return deviceMask;
        }
    }
}
