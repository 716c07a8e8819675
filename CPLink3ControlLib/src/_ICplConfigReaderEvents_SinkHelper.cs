/*
 * Receives config-changed notifications through the _ICplConfigReaderEvents interface and forwards
 * each change cause to one stored delegate, dropping the call when no delegate is set.
 */
namespace CPLink3ControlLib
{
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _ICplConfigReaderEvents_SinkHelper : CPLink3ControlLib._ICplConfigReaderEvents
    {
        /// <summary>
        /// Set to 0 in the constructor and never read or changed by this class, so any meaning it
        /// has comes from the code that sets this public field.
        /// </summary>
        public int m_dwCookie;
        
        public _ICplConfigReaderEvents_ConfigChangedEventHandler m_ConfigChangedDelegate;
        
        internal _ICplConfigReaderEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_ConfigChangedDelegate = null;
        }
        
        public void ConfigChanged(CPLink3ControlLib.ECplConfigChangeCause ChangeCause)
        {
			if (m_ConfigChangedDelegate != null)
			{
                this.m_ConfigChangedDelegate(ChangeCause);
                return;
            }
        }
    }
}
