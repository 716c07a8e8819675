/*
 * Passes the Error and UsbHubChange callbacks of _ICplStateRemoteUsbServerEvents on to two
 * delegate fields, one for each event.
 */
namespace CPLink3ControlLib
{
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _ICplStateRemoteUsbServerEvents_SinkHelper : CPLink3ControlLib._ICplStateRemoteUsbServerEvents
    {
        public int m_dwCookie;
        
        /// <summary>
        /// The Error callback has the same signature as in the other state sinks, but this field is
        /// separate, so a handler set here receives only the errors delivered to this sink.
        /// </summary>
        public _ICplStateRemoteUsbServerEvents_ErrorEventHandler m_ErrorDelegate;
        
        public _ICplStateRemoteUsbServerEvents_UsbHubChangeEventHandler m_UsbHubChangeDelegate;
        
        internal _ICplStateRemoteUsbServerEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_ErrorDelegate = null;
            this.m_UsbHubChangeDelegate = null;
        }
        
        public void Error(object Sender, CplStateErrorEventArgs e)
        {
			if (m_ErrorDelegate != null)
			{
                this.m_ErrorDelegate(Sender, e);
                return;
            }
        }
        
        public void UsbHubChange(object Sender, CplStateRemoteUsbServerHubChangeEventArgs e)
        {
			if (m_UsbHubChangeDelegate != null)
			{
                // Sender and e reach the handler exactly as they were received, and this class
                // does not inspect them.
                this.m_UsbHubChangeDelegate(Sender, e);
                return;
            }
        }
    }
}
