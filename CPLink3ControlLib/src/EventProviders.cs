/*
 * Bridges COM connection-point events to .NET event handlers for three event sources. Each
 * provider wraps an object cast to IConnectionPointContainer. When the first handler is added, the
 * provider looks up one connection point by a fixed interface ID. Every added handler then gets
 * its own sink helper, advised on that point, and the returned cookie is kept so that removing the
 * handler can unadvise it. When the last sink goes, the connection point is released and the
 * fields are reset, so a later add looks it up again; add, remove and Cleanup all lock on the
 * provider instance.
 */
namespace CPLink3ControlLib
{


    internal sealed partial class _ICplHostDisplaySettingsEvents_EventProvider : _ICplHostDisplaySettingsEvents_Event, global::System.IDisposable
    {
        /// <summary>
        /// Set only by the constructor and kept for the provider's lifetime, so Init can look the
        /// connection point up again after a full release.
        /// </summary>
        private global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One sink helper per added handler, in the order added; null before the first add and
        /// again after the last sink is removed.
        /// </summary>
        private global::System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means no sink is advised; add checks this to decide whether Init must run before
        /// advising.
        /// </summary>
        private global::System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Asks the container for the connection point matching the fixed interface ID and starts
        /// an empty sink list; add calls it only while no connection point is held.
        /// </summary>
        private void Init()
        {
            global::System.Runtime.InteropServices.ComTypes.IConnectionPoint tmpConnectionPoint = null;
            global::System.Guid tmpIID;
            tmpIID = new global::System.Guid(new byte[] { 206, 254, 201, 9, 114, 91, 190, 75, 166, 29, 28, 35, 70, 109, 17, 106 });
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
            m_ConnectionPoint = tmpConnectionPoint;
            m_aEventSinkHelpers = new global::System.Collections.ArrayList();
        }

        /// <summary>
        /// Each handler is wrapped in its own sink helper and advised separately, so adding the
        /// same delegate twice creates two sinks and two COM connections.
        /// </summary>
        public event _ICplHostDisplaySettingsEvents_ChangedEventHandler Changed
        {
        add
        {
            //lock
            global::System.Threading.Monitor.Enter(this);
            try
            {
                // Runs Init for the first handler, or for the first handler after all were removed
                // and the fields were reset to null.
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _ICplHostDisplaySettingsEvents_SinkHelper sinkHelper = new _ICplHostDisplaySettingsEvents_SinkHelper();
                int cookie = 0;
                // Advise hands the sink to the COM source and returns a cookie identifying this
                // one connection, which remove and Cleanup later pass to Unadvise.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_ChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                // Exit sits in finally so the monitor is released even when Init or Advise throws.
                global::System.Threading.Monitor.Exit(this);
            }
        }
        // Detaches only the first sink whose delegate equals the given one; a handler added twice
        // needs two removes, and a delegate never added leaves everything unchanged.
        remove
        {
            //lock
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    // This is the count before removal, so a value of 1 means the list becomes
                    // empty with this removal.
                    int eventSinkCount = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < eventSinkCount); index = (index + 1))
                    {
                        _ICplHostDisplaySettingsEvents_SinkHelper sinkHelper = ((_ICplHostDisplaySettingsEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // Delegate Equals compares target and method, so a separately created
                        // delegate for the same method and target still matches.
                        if (((sinkHelper.m_ChangedDelegate != null)
                                    && sinkHelper.m_ChangedDelegate.Equals(value)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // With handlers A and B added, removing A sees a count of 2 and keeps
                            // the connection point; removing B then sees 1, releases the point and
                            // nulls both fields.
                            if ((eventSinkCount == 1))
                            {
                                // The COM reference is released before the field is cleared, so
                                // the next add goes through Init to obtain a fresh one.
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        }

        /// <summary>
        /// The cast throws InvalidCastException if pContainer does not support
        /// IConnectionPointContainer; nothing is looked up until a handler is added.
        /// </summary>
        public _ICplHostDisplaySettingsEvents_EventProvider(object pContainer)
        {
            this.m_ConnectionPointContainer = ((global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(pContainer));
        }

        public void Dispose()
        {
            this.Cleanup();
            // Keeps the finalizer from running Cleanup a second time after an explicit Dispose.
            global::System.GC.SuppressFinalize(this);
        }

        ~_ICplHostDisplaySettingsEvents_EventProvider()
        {
            // Covers the case where Dispose was never called, unadvising any sinks still
            // registered when the provider is finalized.
            this.Cleanup();
        }

        /// <summary>
        /// Unadvises every sink and releases the connection point; errors are ignored.
        /// </summary>
        private void Cleanup()
        {
            // Takes the same monitor as the add and remove accessors, so cleanup cannot interleave
            // with a handler change.
            lock (this)
            {
                try
                {
                    // Null when no handler was ever added or the last one was removed, in which
                    // case the remove accessor has already released the point.
                    if (this.m_ConnectionPoint != null)
                    {
                        foreach (_ICplHostDisplaySettingsEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
                        {
                            // Each cookie still held is unadvised before the reference is
                            // released, so the COM source stops calling into these sinks.
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        }
                        global::System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    }
                }
                catch (global::System.Exception)
                {
                }
            }
        }
    }


    internal sealed partial class _ICplConfigEvents_EventProvider : _ICplConfigEvents_Event, global::System.IDisposable
    {
        /// <summary>
        /// Has the same role as in the display-settings provider and is assigned only by the
        /// constructor.
        /// </summary>
        private global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Created by Init together with the connection point and holds one sink helper per advised
        /// handler.
        /// </summary>
        private global::System.Collections.ArrayList m_aEventSinkHelpers;
        private global::System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Performs the same lookup as the display-settings provider, but with this provider's own
        /// interface ID.
        /// </summary>
        private void Init()
        {
            global::System.Runtime.InteropServices.ComTypes.IConnectionPoint tmpConnectionPoint = null;
            global::System.Guid tmpIID;
            tmpIID = new global::System.Guid(new byte[] { 210, 136, 157, 146, 171, 52, 87, 77, 149, 206, 80, 77, 242, 51, 18, 112 });
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
            m_ConnectionPoint = tmpConnectionPoint;
            m_aEventSinkHelpers = new global::System.Collections.ArrayList();
        }

        public _ICplConfigEvents_EventProvider(object pContainer)
        {
            // The cast throws InvalidCastException for an object without
            // IConnectionPointContainer; the connection point stays null until Init runs.
            this.m_ConnectionPointContainer = ((global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(pContainer));
        }

        public void Dispose()
        {
            this.Cleanup();
            // Stops the finalizer from repeating the Cleanup that Dispose has just done.
            global::System.GC.SuppressFinalize(this);
        }

        ~_ICplConfigEvents_EventProvider()
        {
            this.Cleanup();
        }

        /// <summary>
        /// Unadvises every sink and releases the connection point; errors are ignored.
        /// </summary>
        private void Cleanup()
        {
            lock (this)
            {
                try
                {
                    // While Init has never run, the connection point is null and Cleanup leaves
                    // everything untouched.
                    if (this.m_ConnectionPoint != null)
                    {
                        foreach (_ICplConfigEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
                        {
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        }
                        global::System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    }
                }
                catch (global::System.Exception)
                {
                }
            }
        }
    }


    internal sealed partial class _ICplStateGraphicsClientEvents_EventProvider : _ICplStateGraphicsClientEvents_Event, global::System.IDisposable
    {
        /// <summary>
        /// Assigned once by the constructor and queried by Init whenever a connection point is
        /// needed.
        /// </summary>
        private global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Changed and Error share this one list and one connection point, and each helper in it
        /// carries only the delegate of the event it was added through.
        /// </summary>
        private global::System.Collections.ArrayList m_aEventSinkHelpers;
        private global::System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Looks up this provider's own interface ID and is shared by the add accessors of both
        /// events.
        /// </summary>
        private void Init()
        {
            global::System.Runtime.InteropServices.ComTypes.IConnectionPoint tmpConnectionPoint = null;
            global::System.Guid tmpIID;
            tmpIID = new global::System.Guid(new byte[] { 183, 77, 139, 166, 170, 64, 109, 65, 136, 1, 249, 84, 7, 249, 203, 39 });
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
            m_ConnectionPoint = tmpConnectionPoint;
            m_aEventSinkHelpers = new global::System.Collections.ArrayList();
        }

        public event _ICplStateGraphicsClientEvents_ChangedEventHandler Changed
        {
        add
        {
            //lock
            global::System.Threading.Monitor.Enter(this);
            try
            {
                // A handler for either event triggers Init when none is held, so the first Changed
                // or Error handler sets up the point for both.
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _ICplStateGraphicsClientEvents_SinkHelper sinkHelper = new _ICplStateGraphicsClientEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only m_ChangedDelegate is set here, so this helper is matched solely by the
                // Changed remove accessor.
                sinkHelper.m_ChangedDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        remove
        {
            //lock
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int eventSinkCount = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < eventSinkCount); index = (index + 1))
                    {
                        _ICplStateGraphicsClientEvents_SinkHelper sinkHelper = ((_ICplStateGraphicsClientEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // Helpers added through Error have no Changed delegate and are skipped
                        // here.
                        if (((sinkHelper.m_ChangedDelegate != null)
                                    && sinkHelper.m_ChangedDelegate.Equals(value)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // The count includes sinks of both events, so the point is released
                            // only when the last sink of either kind is removed.
                            if ((eventSinkCount == 1))
                            {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        }

        /// <summary>
        /// Works like Changed but stores the handler in the helper's error delegate, giving each
        /// Error handler its own advised sink.
        /// </summary>
        public event _ICplStateGraphicsClientEvents_ErrorEventHandler Error
        {
        add
        {
            //lock
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                _ICplStateGraphicsClientEvents_SinkHelper sinkHelper = new _ICplStateGraphicsClientEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Stores only the error delegate, so the Changed remove accessor will not match
                // this helper.
                sinkHelper.m_ErrorDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        remove
        {
            //lock
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int eventSinkCount = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < eventSinkCount); index = (index + 1))
                    {
                        _ICplStateGraphicsClientEvents_SinkHelper sinkHelper = ((_ICplStateGraphicsClientEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // Only helpers holding an Error delegate can match, so removing an Error
                        // handler never detaches a Changed handler.
                        if (((sinkHelper.m_ErrorDelegate != null)
                                    && sinkHelper.m_ErrorDelegate.Equals(value)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // For example, one Changed and one Error handler give a count of 2
                            // here, so the point stays held for the remaining Changed sink.
                            if ((eventSinkCount == 1))
                            {
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
        }

        public _ICplStateGraphicsClientEvents_EventProvider(object pContainer)
        {
            // The cast throws InvalidCastException if pContainer lacks IConnectionPointContainer;
            // neither event is connected until its first handler is added.
            this.m_ConnectionPointContainer = ((global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(pContainer));
        }

        public void Dispose()
        {
            this.Cleanup();
            // Prevents the finalizer from running Cleanup again on an already cleaned provider.
            global::System.GC.SuppressFinalize(this);
        }

        ~_ICplStateGraphicsClientEvents_EventProvider()
        {
            this.Cleanup();
        }

        /// <summary>
        /// Unadvises every sink and releases the connection point; errors are ignored.
        /// </summary>
        private void Cleanup()
        {
            lock (this)
            {
                try
                {
                    if (this.m_ConnectionPoint != null)
                    {
                        // Unadvises sinks of both events from the shared list, since each one
                        // holds its own cookie.
                        foreach (_ICplStateGraphicsClientEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
                        {
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        }
                        global::System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    }
                }
                catch (global::System.Exception)
                {
                }
            }
        }
    }
}
