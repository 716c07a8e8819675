/*
 * Dispatches the Error and RemoteSerialPortServerChange callbacks of
 * _ICplStateRemoteSerialPortServerEvents to two delegate fields, and calls each delegate only when
 * it has been assigned.
 */
namespace CPLink3ControlLib
{
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _ICplStateRemoteSerialPortServerEvents_SinkHelper : CPLink3ControlLib._ICplStateRemoteSerialPortServerEvents
    {
        /// <summary>
        /// Starts at 0 and is not used anywhere else in this class; because the field is public,
        /// outside code can store a value here next to the delegates.
        /// </summary>
        public int m_dwCookie;
        
        public _ICplStateRemoteSerialPortServerEvents_ErrorEventHandler m_ErrorDelegate;
        
        public _ICplStateRemoteSerialPortServerEvents_RemoteSerialPortServerChangeEventHandler m_RemoteSerialPortServerChangeDelegate;
        
        /// <summary>
        /// The constructor is internal, so only code in this assembly can create the sink. All
        /// three fields start empty, so events that arrive before a delegate is assigned are
        /// ignored.
        /// </summary>
        internal _ICplStateRemoteSerialPortServerEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_ErrorDelegate = null;
            this.m_RemoteSerialPortServerChangeDelegate = null;
        }
        
        public void Error(object Sender, CplStateErrorEventArgs e)
        {
			if (m_ErrorDelegate != null)
			{
                this.m_ErrorDelegate(Sender, e);
                return;
            }
        }
        
        public void RemoteSerialPortServerChange(object Sender, CplStateRemoteSerialPortServerChangeEventArgs e)
        {
			if (m_RemoteSerialPortServerChangeDelegate != null)
			{
                // If a handler throws, the exception leaves this method and reaches whoever raised
                // the event, and a multicast delegate does not run the handlers after the one that
                // failed.
                this.m_RemoteSerialPortServerChangeDelegate(Sender, e);
                return;
            }
        }
    }
}
