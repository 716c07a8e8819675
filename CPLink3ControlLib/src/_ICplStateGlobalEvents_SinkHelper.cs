/*
 * Routes the two _ICplStateGlobalEvents callbacks, Error and HidFocusChange, to separate delegate
 * fields that follow the sender-and-args shape of .NET events. Sender and e are passed on as
 * received, including null values, because this class never inspects them.
 */
namespace CPLink3ControlLib
{
    /// <summary>
    /// ClassInterfaceType.None exposes only the implemented event interface to COM, and FHidden
    /// marks the type as hidden in type-library browsers.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _ICplStateGlobalEvents_SinkHelper : CPLink3ControlLib._ICplStateGlobalEvents
    {
        public int m_dwCookie;
        
        public _ICplStateGlobalEvents_ErrorEventHandler m_ErrorDelegate;
        
        public _ICplStateGlobalEvents_HidFocusChangeEventHandler m_HidFocusChangeDelegate;
        
        internal _ICplStateGlobalEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_ErrorDelegate = null;
            this.m_HidFocusChangeDelegate = null;
        }
        
        public void Error(object Sender, CplStateErrorEventArgs e)
        {
			if (m_ErrorDelegate != null)
			{
                this.m_ErrorDelegate(Sender, e);
                return;
            }
        }
        
        public void HidFocusChange(object Sender, CplStateGlobalHidFocusChangeEventArgs e)
        {
			if (m_HidFocusChangeDelegate != null)
			{
                this.m_HidFocusChangeDelegate(Sender, e);
                return;
            }
        }
    }
}
