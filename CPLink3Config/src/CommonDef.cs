/*
 * Shared definitions for the configuration program: enums for USB device classes, USB device mask
 * list kinds and presets, HID protocols, HID focus mode and firewall status, plus a COM callback
 * interface for UPnP device discovery and delegate types for display icon mouse, move and
 * rearrange events.
 */
using System;
using System.Drawing;
using System.Data.SqlClient;
using System.Xml.Schema;
using System.Windows;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;
using System.Timers;
using System.Linq.Expressions;
using ICSharpCode.SharpZipLib.Zip;
using NetFwTypeLib;
using CPLink3ControlLib;
using UPNPLib;

namespace CPLink3Config
{
    /// <summary>
    /// Member values are the standard USB base class codes, so a class byte from a device
    /// descriptor maps onto this enum by a plain cast.
    /// </summary>
    public enum EUsbDeviceClass
    {
        Audio = 0x1,
        Communication = 0x2,
        HID = 0x3,
        Physical = 0x5,
        StillImaging = 0x6,
        Printer = 0x7,
        MassStorage = 0x8,
        Hub = 0x9,
        CDC_Data = 0xA,
        SmartCard = 0xB,
        ContentSecurity = 0xD,
        Video = 0xE,
        PersonalHealthcare = 0xF,
        Diagnostic = 0xDC,
        WirelessController = 0xE0,
        Miscellaneous = 0xEF,
        ApplicationSpecific = 0xFE,
        VendorSpecific = 0xFF,
    }

    internal enum EUsbDeviceMaskCollType
    {
        BlackList = 0,
        WhiteList = 1,
        UseLocalList = 2,
        ReservedPortList = 3,
    }

    public enum EUsbDeviceMaskPreset
    {
        Custom = 0,
        Hid = 1,
        MassStorage = 2,
        BK9500 = 3,
        CP2800 = 4,
        CP2801 = 5,
        CP7800 = 6,
        CP6800 = 7,
        RalinkWLAN = 8
    }

    public enum EUsbReservedPortsPreset
    {
        Custom = 0,
        eGalaxTouch = 1,
    }

    public enum EHidDeviceProtocol
    {
        None = 0,
        Keyboard = 1,
        Mouse = 2,
    }

    /// <summary>
    /// Numbering starts at 1, so a default-initialized value is 0 and matches neither member.
    /// </summary>
    public enum ECplHidFocusModeInternal
    {
        Auto = 1,
        Manual = 2,
    }

    public enum EFirewallStatus
    {
        /// <summary>
        /// Unknown uses -1 so it stays distinct from the 0 and 1 values of the two definite states.
        /// </summary>
        Unknown = -1,
        Blocked = 0,
        Unblocked = 1,
    }

    /// <summary>
    /// The runtime binds this declaration to the native interface by its IID, so the methods must
    /// stay in the native vtable order and must not be reordered.
    /// </summary>
    [ComImport, Guid("415A984A-88B3-49F3-92AF-0508BEDF0D6C"),
      InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IUPnPDeviceFinderCallback
    {
        void DeviceAdded(int FindData, IUPnPDevice UpnpDevice);
        void DeviceRemoved(int FindData, string UDN);
        void SearchComplete(int FindData);
    }

    #region Delegate Type Definitions
    internal delegate void EventHandlerDisplayIconMouseDown(String deviceId, MouseEventArgs MouseEvtArg);
    internal delegate void EventHandlerDisplayIconMove(CDisplayIcon dispIconMove, Point newLocationOnPanel);
    internal delegate void EventHandlerDisplayIconMoveDone(CDisplayIcon dispIconMoved);
    internal delegate void EventHandlerDisplayIconsRearranged();
    #endregion
}
