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
        /// Parse copies the graphics group's check state to every selected client. The grid is
        /// redrawn because its rows show the active state.
        /// </summary>
        private void gb_Graphics_Parse(object sender, ConvertEventArgs e)
        {
            //for all selected clients, update configuration
            CplCfgClientInternal client;
            foreach (DataGridViewRow dgvRow in this.dg_clients.SelectedRows)
            {
                client = (CplCfgClientInternal)dgvRow.DataBoundItem;
                client.Client.RemoteDisplay.Active = l_gb_graphics.Checked;
            }

            //update text for the controlled client
            dg_clients.Refresh();

            //client needs update
            propagateClientChangesGraphics();
        }

        private void cb_FitToClientScreen_Parse(object sender, ConvertEventArgs e)
        {
            //for all selected clients, update configuration
            CplCfgClientInternal client;
            foreach (DataGridViewRow dgvRow in this.dg_clients.SelectedRows)
            {
                client = (CplCfgClientInternal)dgvRow.DataBoundItem;
                client.Client.RemoteDisplay.FitToClientScreenSize = cb_FitToClientScreen.Checked;
            }

            propagateClientChangesGraphics();
        }

        /// <summary>
        /// TCP is forced exactly when this radio button is checked. Unchecking it stores false on
        /// all selected clients.
        /// </summary>
        private void rb_gfxTcpTransport_Parse(object sender, ConvertEventArgs e)
        {
            //for all selected clients, update configuration
            CplCfgClientInternal client;
            foreach (DataGridViewRow dgvRow in this.dg_clients.SelectedRows)
            {
                client = (CplCfgClientInternal)dgvRow.DataBoundItem;
                client.Client.RemoteDisplay.ForceTcpVideoConnection = rb_gfxTcpTransport.Checked;
            }

            propagateClientChangesGraphics();
        }

        /// <summary>
        /// For all selected clients: Any control on Graphics category changed. Set .bTabGraphicsChanged to true and re-create status text
        /// </summary>
        private void propagateClientChangesGraphics()
        {
            //propagate change information to data binding, only needed to update the propagation status (was something changed so the user needs to push to server)
            //first mark changed state for all selected, then propagate all.
            //this has to be done to avoid that propagateChanges kicks in directly on the very first client change, skipping only special handling for multiselect changes.
            CplCfgClientInternal client;
            foreach (DataGridViewRow dgvRow in this.dg_clients.SelectedRows)
            {
                client = (CplCfgClientInternal)dgvRow.DataBoundItem;
                client.bTabGraphicsChanged = true;
            }

            //update propagation status information
            dg_clients_updateStatusField();

            //update tab changedstates according to propagated state
            tc_ClientProperty_UpdateChangedMarks();
        }

    }
}
