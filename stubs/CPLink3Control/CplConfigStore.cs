// Stands in for the host service's COM server (CPLink3Control): configuration store, reader and writer.
namespace CPLink3ControlLib
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Reflection;
    using System.Threading;
    using System.Xml;

    internal static partial class CplStandIn
    {
        internal static readonly object FileLock = new object();

        /// <summary>
        /// The data folder: CPLINK3_STANDIN_DIR, else "standin" beside the program.
        /// </summary>
        internal static string DataFolder
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("CPLINK3_STANDIN_DIR");
                if (string.IsNullOrEmpty(dir))
                {
                    Assembly program = Assembly.GetEntryAssembly() ?? typeof(CplStandIn).Assembly;
                    dir = Path.Combine(Path.GetDirectoryName(program.Location), "standin");
                }
                Directory.CreateDirectory(dir);
                return dir;
            }
        }

        // Loads an XML file of the data folder; an absent file gives an empty root element.
        internal static XmlDocument Load(string file, string root)
        {
            XmlDocument doc = new XmlDocument();
            lock (FileLock)
            {
                if (File.Exists(file))
                    doc.Load(file);
                else
                    doc.AppendChild(doc.CreateElement(root));
            }
            return doc;
        }

        internal static void Save(XmlDocument doc, string file)
        {
            lock (FileLock)
            {
                doc.Save(file);
            }
        }

        // Writes the properties of obj: values as attributes, sub-objects as child elements named
        // after the property, collection elements as "Item" child elements.
        internal static void ToXml(XmlElement element, object obj)
        {
            foreach (PropertyInfo p in Properties(obj))
            {
                object value = p.GetValue(obj, null);
                if (IsValue(p.PropertyType))
                {
                    if (p.CanWrite)
                        element.SetAttribute(p.Name, Convert.ToString(value, CultureInfo.InvariantCulture));
                }
                else if (value != null)
                {
                    ToXml((XmlElement)element.AppendChild(element.OwnerDocument.CreateElement(p.Name)), value);
                }
            }
            ICplStandInColl coll = obj as ICplStandInColl;
            if (coll != null)
            {
                foreach (object item in coll.Items)
                    ToXml((XmlElement)element.AppendChild(element.OwnerDocument.CreateElement("Item")), item);
            }
        }

        // Reads what ToXml writes into obj; unknown names are ignored.
        internal static void FromXml(XmlElement element, object obj)
        {
            foreach (XmlAttribute a in element.Attributes)
            {
                PropertyInfo p = obj.GetType().GetProperty(a.Name);
                if (p != null && p.CanWrite && IsValue(p.PropertyType))
                    p.SetValue(obj, p.PropertyType.IsEnum ? Enum.Parse(p.PropertyType, a.Value) : Convert.ChangeType(a.Value, p.PropertyType, CultureInfo.InvariantCulture), null);
            }
            ICplStandInColl coll = obj as ICplStandInColl;
            foreach (XmlNode node in element.ChildNodes)
            {
                XmlElement child = node as XmlElement;
                if (child == null)
                    continue;
                if (coll != null && child.Name == "Item")
                {
                    object item = New(coll.ItemType);
                    FromXml(child, item);
                    coll.Items.Add(item);
                    continue;
                }
                PropertyInfo p = obj.GetType().GetProperty(child.Name);
                if (p == null || IsValue(p.PropertyType) || p.GetIndexParameters().Length > 0)
                    continue;
                object value = p.GetValue(obj, null);
                if (value == null && p.CanWrite)
                {
                    value = New(p.PropertyType);
                    p.SetValue(obj, value, null);
                }
                if (value != null)
                    FromXml(child, value);
            }
        }

        // Raises an event on the subscriber's thread when it has a synchronization context (as COM
        // delivers events to an STA thread), else on the calling thread.
        internal static void Raise(SynchronizationContext context, Action raise)
        {
            if (context != null)
                context.Post(delegate { raise(); }, null);
            else
                raise();
        }
    }

    public partial class CplConfigReaderClass
    {
        private static readonly List<WeakReference> readers = new List<WeakReference>();
        private SynchronizationContext context;
        private _ICplConfigReaderEvents_ConfigChangedEventHandler configChanged;

        public CplConfigReaderClass()
        {
            lock (readers)
            {
                readers.RemoveAll(r => !r.IsAlive);
                readers.Add(new WeakReference(this));
            }
        }

        public event _ICplConfigReaderEvents_ConfigChangedEventHandler ConfigChanged
        {
            add
            {
                context = SynchronizationContext.Current ?? context;
                configChanged += value;
            }
            remove
            {
                configChanged -= value;
            }
        }

        private static string StoreFile
        {
            get { return Path.Combine(CplStandIn.DataFolder, "stored.xml"); }
        }

        internal static CplConfig ReadStore()
        {
            CplConfigClass config = new CplConfigClass();
            CplStandIn.FromXml(CplStandIn.Load(StoreFile, "CplConfig").DocumentElement, config);
            return config;
        }

        internal static void WriteStore(CplConfig config)
        {
            XmlDocument doc = new XmlDocument();
            CplStandIn.ToXml((XmlElement)doc.AppendChild(doc.CreateElement("CplConfig")), config);
            CplStandIn.Save(doc, StoreFile);
        }

        // Tells every live reader that the stored configuration has changed.
        internal static void RaiseConfigChanged(ECplConfigChangeCause cause)
        {
            List<WeakReference> live;
            lock (readers)
            {
                live = new List<WeakReference>(readers);
            }
            foreach (WeakReference r in live)
            {
                CplConfigReaderClass reader = r.Target as CplConfigReaderClass;
                _ICplConfigReaderEvents_ConfigChangedEventHandler handler = reader == null ? null : reader.configChanged;
                if (handler != null)
                    CplStandIn.Raise(reader.context, () => handler(cause));
            }
        }

        public virtual partial void RetrieveConfig(out CplConfig CplConfig, ref CplConfigStatus ConfigStatus)
        {
            try
            {
                CplConfig = ReadStore();
            }
            catch (Exception ex)
            {
                CplConfigStatusClass.Fill(ConfigStatus, ECplConfigStatus.CplConfigStatusFailed, "Reading the configuration failed.", ex.Message);
                throw;
            }
            CplConfigStatusClass.Fill(ConfigStatus, ECplConfigStatus.CplConfigStatusOk, "Configuration read.", "");
        }
    }

    public partial class CplConfigWriterClass
    {
        public event _ICplConfigWriterEvents_ApplyConfigCompleteEventHandler ApplyConfigComplete;
        public event _ICplConfigWriterEvents_ApplyConfigProgressEventHandler ApplyConfigProgress;

        /// <summary>
        /// Copies the configuration and returns; a background thread stores it and reports
        /// progress and completion.
        /// </summary>
        public virtual partial void ApplyConfigStart(CplConfig CplConfig, ref CplConfigStatus ConfigStatus)
        {
            CplConfigClass config = new CplConfigClass();
            config.DeepCopy(CplConfig);
            CplConfigStatusClass.Fill(ConfigStatus, ECplConfigStatus.CplConfigStatusOk, "Apply started.", "");
            Thread thread = new Thread(() => Apply(config));
            thread.IsBackground = true;
            thread.Start();
        }

        private void Apply(CplConfig config)
        {
            CplConfigStatusClass status = new CplConfigStatusClass();
            CplConfig stored;
            Progress(0, "Writing configuration ...");
            try
            {
                CplConfigReaderClass.WriteStore(config);
                Progress(50, "Reading back configuration ...");
                stored = CplConfigReaderClass.ReadStore();
                CplConfigStatusClass.Fill(status, ECplConfigStatus.CplConfigStatusOk, "Configuration applied.", "");
            }
            catch (Exception ex)
            {
                stored = new CplConfigClass();
                CplConfigStatusClass.Fill(status, ECplConfigStatus.CplConfigStatusFailed, "Applying the configuration failed.", ex.Message);
            }
            Progress(100, status.Message);
            _ICplConfigWriterEvents_ApplyConfigCompleteEventHandler complete = ApplyConfigComplete;
            if (complete != null)
                complete(stored, status);
            if (status.Status == ECplConfigStatus.CplConfigStatusOk)
                CplConfigReaderClass.RaiseConfigChanged(ECplConfigChangeCause.CplConfigChangeCauseApplyComplete);
        }

        private void Progress(byte percent, string info)
        {
            _ICplConfigWriterEvents_ApplyConfigProgressEventHandler progress = ApplyConfigProgress;
            if (progress != null)
                progress(percent, info);
        }
    }
}
