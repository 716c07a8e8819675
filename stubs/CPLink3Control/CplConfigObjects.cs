// Stands in for the host service's COM server (CPLink3Control): configuration objects and collections.
namespace CPLink3ControlLib
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The element list behind a stand-in collection, for the copy and XML helpers.
    /// </summary>
    internal interface ICplStandInColl
    {
        Type ItemType { get; }
        IList Items { get; }
    }

    /// <summary>
    /// Base of the stand-in collection classes: indices are 0-based, order is kept and the
    /// elements are held by reference.
    /// </summary>
    public abstract class CplStandInColl<T> : ICplStandInColl
    {
        internal readonly List<T> Items = new List<T>();

        public int Count
        {
            get { return Items.Count; }
        }

        public T this[int Index]
        {
            get { return Items[Index]; }
        }

        Type ICplStandInColl.ItemType
        {
            get { return typeof(T); }
        }

        IList ICplStandInColl.Items
        {
            get { return Items; }
        }
    }

    /// <summary>
    /// Helpers shared by the stand-in classes. They work on the public properties of the classes,
    /// which are the members of the interfaces.
    /// </summary>
    internal static partial class CplStandIn
    {
        internal static IEnumerable<PropertyInfo> Properties(object obj)
        {
            return obj.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.GetIndexParameters().Length == 0);
        }

        internal static bool IsValue(Type type)
        {
            return type == typeof(string) || type.IsPrimitive || type.IsEnum;
        }

        // Creates the stand-in object behind an interface, i.e. its coclass.
        internal static object New(Type type)
        {
            CoClassAttribute coClass = (CoClassAttribute)Attribute.GetCustomAttribute(type, typeof(CoClassAttribute));
            return Activator.CreateInstance(coClass != null ? coClass.CoClass : type);
        }

        // Copies the value of from into to, deeply: properties by name, sub-objects and collection
        // elements as new objects.
        internal static void Copy(object from, object to)
        {
            foreach (PropertyInfo p in Properties(to))
            {
                PropertyInfo q = from.GetType().GetProperty(p.Name);
                if (q == null)
                    continue;
                object value = q.GetValue(from, null);
                object target = p.GetValue(to, null);
                if (IsValue(p.PropertyType) || value == null)
                {
                    if (p.CanWrite)
                        p.SetValue(to, value, null);
                }
                else if (target != null)
                {
                    Copy(value, target);
                }
                else if (p.CanWrite)
                {
                    target = Activator.CreateInstance(value.GetType());
                    Copy(value, target);
                    p.SetValue(to, target, null);
                }
            }
            ICplStandInColl coll = to as ICplStandInColl;
            if (coll != null)
            {
                coll.Items.Clear();
                foreach (object item in ((ICplStandInColl)from).Items)
                {
                    object copy = Activator.CreateInstance(item.GetType());
                    Copy(item, copy);
                    coll.Items.Add(copy);
                }
            }
        }
    }

    public partial class CplConfigClass
    {
        public CplCfgClientColl CfgClients { get; } = new CplCfgClientCollClass();

        public virtual partial void DeepCopy(CplConfig rhs)
        {
            CplStandIn.Copy(rhs, this);
        }
    }

    public partial class CplCfgClientCollClass : CplStandInColl<CplCfgClient>
    {
        public virtual partial void Add(CplCfgClient CfgClient)
        {
            Items.Add(CfgClient);
        }

        public virtual partial IEnumerator GetEnumerator()
        {
            return Items.GetEnumerator();
        }
    }

    public partial class CplCfgClientClass
    {
        public CplCfgGeneral General { get; } = new CplCfgGeneralClass();
        public CplCfgRemoteDisplay RemoteDisplay { get; } = new CplCfgRemoteDisplayClass();
        public CplCfgRemoteSerialServer RemoteSerialServer { get; } = new CplCfgRemoteSerialServerClass();
        public CplCfgRemoteUsbServer RemoteUsbServer { get; } = new CplCfgRemoteUsbServerClass();

        public virtual partial void DeepCopy(CplCfgClient rhs)
        {
            CplStandIn.Copy(rhs, this);
        }
    }

    public partial class CplCfgGeneralClass
    {
        public string Name { get; set; } = "";
        public uint IpAddress { get; set; }
        public string Comment { get; set; } = "";
        public string Model { get; set; } = "";
        public CplHidFocus HidFocus { get; } = new CplHidFocusClass();
        public CplLockSymbol LockSymbol { get; } = new CplLockSymbolClass();
    }

    public partial class CplHidFocusClass
    {
        public ECplHidFocusMode Mode { get; set; } = ECplHidFocusMode.CplHidFocusAuto;
        public uint AutoFocusTimeout { get; set; } = 2000;
        public bool MouseClipping { get; set; }
    }

    public partial class CplLockSymbolClass
    {
        public string ImageFile { get; set; } = "";
        public bool ShowLockSymbol { get; set; }
        public CplLockSymbolPosition Position { get; } = new CplLockSymbolPositionClass();
    }

    public partial class CplLockSymbolPositionClass
    {
        public bool Centered { get; set; } = true;
        public int x { get; set; }
        public int y { get; set; }
    }

    public partial class CplCfgRemoteDisplayClass
    {
        public bool Active { get; set; }
        public bool FitToClientScreenSize { get; set; }
        public bool ForceTcpVideoConnection { get; set; }
        public string HostDisplayDeviceId { get; set; } = "";
    }

    public partial class CplCfgRemoteSerialServerClass
    {
        public bool Active { get; set; }
        public CplRemoteSerialPortColl RemoteSerialPorts { get; } = new CplRemoteSerialPortCollClass();
    }

    public partial class CplCfgRemoteUsbServerClass
    {
        public bool Active { get; set; }
        public bool IgnoreClientSideConfiguredUsbDeviceUseLocalList { get; set; }
        public CplUsbDeviceMaskColl UsbDeviceBlackList { get; } = new CplUsbDeviceMaskCollClass();
        public CplUsbDeviceMaskColl UsbDeviceWhiteList { get; } = new CplUsbDeviceMaskCollClass();
        public CplUsbDeviceMaskColl UsbDeviceUseLocalList { get; } = new CplUsbDeviceMaskCollClass();
        public CplUsbDeviceMaskColl UsbReservedPortList { get; } = new CplUsbDeviceMaskCollClass();
    }

    public partial class CplRemoteSerialPortCollClass : CplStandInColl<CplRemoteSerialPort>
    {
        public virtual partial IEnumerator GetEnumerator()
        {
            return Items.GetEnumerator();
        }

        public virtual partial void Add(CplRemoteSerialPort CfgClient)
        {
            Items.Add(CfgClient);
        }

        public virtual partial void Remove(int Index)
        {
            Items.RemoveAt(Index);
        }

        public virtual partial void RemoveAll()
        {
            Items.Clear();
        }

        public virtual partial void DeepCopy(CplRemoteSerialPortColl rhs)
        {
            CplStandIn.Copy(rhs, this);
        }
    }

    public partial class CplRemoteSerialPortClass
    {
        public string RemotePortName { get; set; } = "";
        public string LocalPortName { get; set; } = "";
        public bool EloTouchMode { get; set; }
    }

    public partial class CplUsbDeviceMaskCollClass : CplStandInColl<CplUsbDeviceMask>
    {
        public virtual partial IEnumerator GetEnumerator()
        {
            return Items.GetEnumerator();
        }

        public virtual partial void Add(CplUsbDeviceMask UsbDeviceMask)
        {
            Items.Add(UsbDeviceMask);
        }

        public virtual partial void Remove(int Index)
        {
            Items.RemoveAt(Index);
        }

        public virtual partial void RemoveAll()
        {
            Items.Clear();
        }

        public virtual partial void DeepCopy(CplUsbDeviceMaskColl rhs)
        {
            CplStandIn.Copy(rhs, this);
        }
    }

    public partial class CplUsbDeviceMaskClass
    {
        public string Name { get; set; } = "";
        public ushort VendorId { get; set; }
        public ushort ProductId { get; set; }
        public byte InterfaceClass { get; set; }
        public byte InterfaceSubClass { get; set; }
        public byte InterfaceProtocol { get; set; }

        public virtual partial void DeepCopy(CplUsbDeviceMask rhs)
        {
            CplStandIn.Copy(rhs, this);
        }
    }

    /// <summary>
    /// Result of a read or apply; a new status is empty (Undef).
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class CplConfigStatusClass : CplConfigStatus
    {
        public ECplConfigStatus Status { get; set; } = ECplConfigStatus.CplConfigStatusUndef;
        public string Message { get; set; } = "";
        public string MessageDetails { get; set; } = "";

        // Fills a status that the caller passed in; null is allowed.
        internal static void Fill(CplConfigStatus status, ECplConfigStatus code, string message, string details)
        {
            CplConfigStatusClass s = status as CplConfigStatusClass;
            if (s != null)
            {
                s.Status = code;
                s.Message = message;
                s.MessageDetails = details;
            }
        }
    }
}
