/*
 * Forwards the parameterless Changed notification of _ICplHostDisplaySettingsEvents to one stored
 * delegate, without saying what changed.
 */
namespace CPLink3ControlLib
{
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _ICplHostDisplaySettingsEvents_SinkHelper : CPLink3ControlLib._ICplHostDisplaySettingsEvents
    {
        public int m_dwCookie;
        
        public _ICplHostDisplaySettingsEvents_ChangedEventHandler m_ChangedDelegate;
        
        internal _ICplHostDisplaySettingsEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_ChangedDelegate = null;
        }
        
        public void Changed()
        {
			// If no handler is assigned, the notification is discarded and the method returns
			// normally, so the caller sees no error.
			if (m_ChangedDelegate != null)
			{
                this.m_ChangedDelegate();
                return;
            }
        }
    }
}
