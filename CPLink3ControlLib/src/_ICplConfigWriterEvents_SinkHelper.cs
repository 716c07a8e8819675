/*
 * Relays apply-configuration events from _ICplConfigWriterEvents to two delegates, one for the
 * final result and one for progress updates. The two callbacks are independent: a null delegate
 * drops only its own event, so a caller can listen to progress alone or to completion alone.
 */
namespace CPLink3ControlLib
{
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _ICplConfigWriterEvents_SinkHelper : CPLink3ControlLib._ICplConfigWriterEvents
    {
        public int m_dwCookie;
        
        public _ICplConfigWriterEvents_ApplyConfigCompleteEventHandler m_ApplyConfigCompleteDelegate;
        
        public _ICplConfigWriterEvents_ApplyConfigProgressEventHandler m_ApplyConfigProgressDelegate;
        
        internal _ICplConfigWriterEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_ApplyConfigCompleteDelegate = null;
            this.m_ApplyConfigProgressDelegate = null;
        }
        
        public void ApplyConfigComplete(CPLink3ControlLib.CplConfig CplConfig, CPLink3ControlLib.CplConfigStatus ConfigStatus)
        {
			if (m_ApplyConfigCompleteDelegate != null)
			{
                this.m_ApplyConfigCompleteDelegate(CplConfig, ConfigStatus);
                return;
            }
        }
        
        /// <summary>
        /// ProgressInPercent is a byte, so it can hold 0 to 255; this method passes it on as
        /// received and does not limit it to 100.
        /// </summary>
        public void ApplyConfigProgress(byte ProgressInPercent, string ProgressInfo)
        {
			if (m_ApplyConfigProgressDelegate != null)
			{
                this.m_ApplyConfigProgressDelegate(ProgressInPercent, ProgressInfo);
                return;
            }
        }
    }
}
