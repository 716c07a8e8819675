/*
 * Shows a small warning form, without a control box, that fills in its icon and message text when
 * it loads.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CPLink3Config
{
    public partial class RdpNotification : Form
    {
        // Reference to the main CP-Link window.
        private CPLink3Config m_mainForm;

        public RdpNotification(CPLink3Config mainForm)
        {
            m_mainForm = mainForm;
            
            InitializeComponent();
        }

        // On form load
        private void RdpNotification_Load(object sender, EventArgs e)
        {
            pb_rdpNotification.Image = SystemIcons.Warning.ToBitmap();
            // The message is a public static field, so whatever it holds when the form loads is
            // what the label shows.
            l_WarningText.Text = szNotificationMessage;
        }
    }
}
