using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace ExtendedGroupbox {
    /// <summary>
    /// Represents a simple checkable groupbox
    /// </summary>
    public class CheckableGroupbox : GroupBox {

        private CheckBox cbBox = new CheckBox();

        /// <summary>
        /// Constructor
        /// </summary>
        public CheckableGroupbox() {
            // prevents flickering...
            this.DoubleBuffered = true;
            
            // set up our checkbox
            cbBox.AutoSize = true;
            cbBox.Location = new Point(12, 0); // puts checkbox in upper-left corner of groupbox
            cbBox.Checked = false;
            cbBox.Text = "";
            cbBox.Parent = this;
            cbBox.CheckedChanged += new EventHandler(cbBox_CheckedChanged);
            cbBox.SizeChanged += new EventHandler(cbBox_SizeChanged);
            
            this.Controls.Add(cbBox);
        }

        /// <summary>
        /// With AutoSize on, this runs whenever the label or font changes the checkbox's width.
        /// </summary>
        private void cbBox_SizeChanged(object sender, EventArgs e) {
            using (Graphics g = this.CreateGraphics()) {
                SizeF size;
                SizeF whitesize;
                float diff;
                float spaceamt;
                int spaceamt_i;
                string spaces = "";

                // A lone space is not measured reliably, so the space's width is taken as the
                // difference between " ." and ".".
                whitesize = g.MeasureString(" .", cbBox.Font);
                size = g.MeasureString(".", cbBox.Font);
                diff = whitesize.Width - size.Width;

                // The count rounds up so the padding is never narrower than the checkbox. For
                // example, a 61 px checkbox with 4 px spaces gives 15.25, so 16 spaces.
                spaceamt = cbBox.Width / diff;
                spaceamt_i = (int)Math.Ceiling(spaceamt);
                while (spaceamt_i-- != 0)
                    spaces += " ";

                // Any caption set on the group box is overwritten by this padding whenever the
                // checkbox resizes.
                this.Text = spaces;
            }
        }

        /// <summary>
        /// Gets or sets the check state of the checkbox
        /// </summary>
        public CheckState CheckState {
            get { return cbBox.CheckState; }
            set { cbBox.CheckState = value; }
        }

        /// <summary>
        /// Gets or sets whether the checkbox is checked
        /// </summary>
        public bool Checked {
            get { return cbBox.Checked; }
            set { cbBox.Checked = value; }
        }

        /// <summary>
        /// Gets or sets the text of the control label.
        /// </summary>
        public string CheckableText {
            get { return cbBox.Text; }
            set { cbBox.Text = value.Trim(); }
        }

        /// <summary>
        /// Occurs whenever the Checked property of the CheckBox is changed.
        /// </summary>
        [Description("Occurs whenever the Checked property of the CheckBox is changed.")]
        public event EventHandler CheckedChanged;
        
        /// <summary>
        /// Subscribers receive the inner CheckBox as sender, not this group box.
        /// </summary>
        private void cbBox_CheckedChanged(object sender, EventArgs e) {
            if (CheckedChanged != null)
                CheckedChanged(sender, e);
        }
    }
}
