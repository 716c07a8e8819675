using System.Net.NetworkInformation;
using System.IO.Ports;

using CPLink3ControlLib;
using System.Windows.Forms;
using System.Xml.Serialization;
using CPLink3ConfigControls.ExtendedControls;
using ExtendedGroupbox;

namespace CPLink3Config
{
    public partial class CPLink3Config : Form
    {

        /// <summary>
        /// Parse copies the serial group's check state to every selected client. The grid is
        /// redrawn because its rows show the active state.
        /// </summary>
        private void gb_Serial_Parse(object sender, ConvertEventArgs e)
        {
            //for all selected clients, update configuration
            CplCfgClientInternal client;
            foreach (DataGridViewRow dgvRow in this.dg_clients.SelectedRows)
            {
                client = (CplCfgClientInternal)dgvRow.DataBoundItem;
                client.Client.RemoteSerialServer.Active = l_gb_serial.Checked;
            }

            //update text for the controlled client
            dg_clients.Refresh();

            //client needs update
            propagateClientChangesSerial();

        }

        /// <summary>
        /// For all selected clients: Set flag for client updateStatus etc. in order to save values
        /// </summary>
        private void propagateClientChangesSerial()
        {
            //propagate change information to data binding, only needed to update the propagation status (was something changed so the user needs to push to server)
            //first mark changed state for all selected, then propagate all.
            //this has to be done to avoid that propagateChanges kicks in directly on the very first client change, skipping only special handling for multiselect changes.
            CplCfgClientInternal client;
            foreach (DataGridViewRow dgvRow in this.dg_clients.SelectedRows)
            {
                client = (CplCfgClientInternal)dgvRow.DataBoundItem;
                client.bTabSerialChanged = true;
            }

            //update propagation status information
            dg_clients_updateStatusField();

            //update tab changedstates according to propagated state
            tc_ClientProperty_UpdateChangedMarks();
        }

    }
}
