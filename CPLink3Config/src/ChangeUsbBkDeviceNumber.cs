 /*
  * Shows a small dialog for writing a new device number to the given device. The Change button is
  * enabled only while the chosen value differs from the current number. Clicking it runs the write
  * through PerformActionModally and uses the helper's result as this form's DialogResult.
  */
 using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Runtime.CompilerServices;
using System.Threading;

namespace CPLink3Config
{
    public class ChangeUsbBkDeviceNumber : Form
    {
	    private CPLink3ControlLib.CplUsbBkDeviceInfo _UsbBkDeviceInfo;
        private IContainer components;
        private Button bt_Change;
        private NumericUpDown numericUpDown_DeviceNumber;
        private Label label_DeviceNumber;
        private Button bt_cancel;

		public ChangeUsbBkDeviceNumber(CPLink3ControlLib.CplUsbBkDeviceInfo UsbBkDeviceInfo)
		{
			InitializeComponent();

			// Stored before Value is set, because setting Value can raise ValueChanged, whose
			// handler reads this field.
			_UsbBkDeviceInfo = UsbBkDeviceInfo;
            // The control accepts 1 to 255, so a current number outside that range makes this
            // assignment throw.
            numericUpDown_DeviceNumber.Value = UsbBkDeviceInfo.DeviceNumber;
			bt_Change.Enabled = numericUpDown_DeviceNumber.Value != _UsbBkDeviceInfo.DeviceNumber;
		}

		private void bt_Change_Click(object sender, EventArgs e)
		{
			PerformActionModally.WorkDelegate delWriteCouplerNumberWorker = new PerformActionModally.WorkDelegate(WriteCouplerNumberWorker);
			// Assigning DialogResult closes the form when it is shown modally.
			this.DialogResult = PerformActionModally.Show(this, "CP-Link 3 Change Coupler Number", "Please wait until the process is complete...", delWriteCouplerNumberWorker);
		}

		private bool WriteCouplerNumberWorker(BackgroundWorker worker, DoWorkEventArgs e)
		{
			try
			{
                CPLink3ControlLib.ICplUsbBkDeviceHelper usbBkDeviceHelper;
                usbBkDeviceHelper = new CPLink3ControlLib.CplUsbBkDeviceHelperClass();

                try
                {
                    // sleep one second before writing operations
                    System.Threading.Thread.Sleep(1000);
                    // write the new device number to the usb-bk
                    usbBkDeviceHelper.WriteDeviceNumber(_UsbBkDeviceInfo, (byte)numericUpDown_DeviceNumber.Value);
                }
                catch (Exception tmpEx)
                {
                    MessageBox.Show("Change Device Number failed.\n" + tmpEx.Message, "Change Device Number", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

				// Returns true even when the write failed, because that failure is reported by the
				// inner catch.
				return true;
			}
			catch (Exception ex)
			{
				MessageBox.Show("Unexpected error in change device number process!\n\nExceptionMsg: " + ex.Message, "CP-Link 3 Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				// Only unexpected errors outside the write itself mark the work as cancelled and
				// return false.
				e.Cancel = true;
				return false;
			}
		}

		private void numericUpDown_DeviceNumber_ValueChanged(object sender, EventArgs e)
		{
			bt_Change.Enabled = numericUpDown_DeviceNumber.Value != _UsbBkDeviceInfo.DeviceNumber;
		}

		private void bt_Cancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.bt_Change = new Button();
            this.numericUpDown_DeviceNumber = new NumericUpDown();
            this.label_DeviceNumber = new Label();
            this.bt_cancel = new Button();
            ((ISupportInitialize)(this.numericUpDown_DeviceNumber)).BeginInit();
            this.SuspendLayout();
            // 
            // bt_Change
            // 
            this.bt_Change.Location = new Point(99, 33);
            this.bt_Change.Name = "bt_Change";
            this.bt_Change.Size = new Size(64, 23);
            this.bt_Change.TabIndex = 2;
            this.bt_Change.Text = "Change";
            this.bt_Change.UseVisualStyleBackColor = true;
            this.bt_Change.Click += new EventHandler(this.bt_Change_Click);
            // 
            // numericUpDown_DeviceNumber
            // 
            this.numericUpDown_DeviceNumber.Location = new Point(99, 7);
            this.numericUpDown_DeviceNumber.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_DeviceNumber.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_DeviceNumber.Name = "numericUpDown_DeviceNumber";
            this.numericUpDown_DeviceNumber.Size = new Size(64, 20);
            this.numericUpDown_DeviceNumber.TabIndex = 1;
            this.numericUpDown_DeviceNumber.TextAlign = HorizontalAlignment.Right;
            this.numericUpDown_DeviceNumber.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_DeviceNumber.ValueChanged += new EventHandler(this.numericUpDown_DeviceNumber_ValueChanged);
            // 
            // label_DeviceNumber
            // 
            this.label_DeviceNumber.AutoSize = true;
            this.label_DeviceNumber.Location = new Point(12, 9);
            this.label_DeviceNumber.Name = "label_DeviceNumber";
            this.label_DeviceNumber.Size = new Size(81, 13);
            this.label_DeviceNumber.TabIndex = 2;
            this.label_DeviceNumber.Text = "Device Number";
            // 
            // bt_cancel
            // 
            this.bt_cancel.DialogResult = DialogResult.Cancel;
            this.bt_cancel.Location = new Point(15, 33);
            this.bt_cancel.Name = "bt_cancel";
            this.bt_cancel.Size = new Size(64, 23);
            this.bt_cancel.TabIndex = 3;
            this.bt_cancel.Text = "Cancel";
            this.bt_cancel.UseVisualStyleBackColor = true;
            this.bt_cancel.Click += new EventHandler(this.bt_Cancel_Click);
            // 
            // ChangeUsbBkDeviceNumber
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.bt_cancel;
            this.ClientSize = new Size(175, 74);
            this.Controls.Add(this.bt_cancel);
            this.Controls.Add(this.label_DeviceNumber);
            this.Controls.Add(this.numericUpDown_DeviceNumber);
            this.Controls.Add(this.bt_Change);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangeUsbBkDeviceNumber";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Change Device Number";
            ((ISupportInitialize)(this.numericUpDown_DeviceNumber)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
	}
}
