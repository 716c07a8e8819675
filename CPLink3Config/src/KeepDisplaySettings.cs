/*
 * A fixed-size dialog built only in InitializeComponent. Each button closes it through its own
 * DialogResult, so there are no click handlers, and it centres on its owner.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CPLink3Config.DisplaySettings
{
    /// <summary>
    /// Asks whether the display settings just applied are kept: OK keeps them, Cancel (also the
    /// close box and Escape) makes Setup revert them.
    /// </summary>
    public class KeepDisplaySettings : Form
    {
        private Label label_Question;
        private Button bt_Keep;
        private Button bt_Revert;

        public KeepDisplaySettings()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label_Question = new Label();
            this.bt_Keep = new Button();
            this.bt_Revert = new Button();
            this.SuspendLayout();
            // 
            // label_Question
            // 
            this.label_Question.Location = new Point(12, 12);
            this.label_Question.Name = "label_Question";
            this.label_Question.Size = new Size(296, 32);
            this.label_Question.TabIndex = 0;
            this.label_Question.Text = "The new display settings have been applied.\nDo you want to keep these display settings?";
            // 
            // bt_Keep
            // 
            this.bt_Keep.DialogResult = DialogResult.OK;
            this.bt_Keep.Location = new Point(116, 54);
            this.bt_Keep.Name = "bt_Keep";
            this.bt_Keep.Size = new Size(93, 23);
            this.bt_Keep.TabIndex = 1;
            this.bt_Keep.Text = "&Keep changes";
            this.bt_Keep.UseVisualStyleBackColor = true;
            // 
            // bt_Revert
            // 
            this.bt_Revert.DialogResult = DialogResult.Cancel;
            this.bt_Revert.Location = new Point(215, 54);
            this.bt_Revert.Name = "bt_Revert";
            this.bt_Revert.Size = new Size(93, 23);
            this.bt_Revert.TabIndex = 2;
            this.bt_Revert.Text = "&Revert";
            this.bt_Revert.UseVisualStyleBackColor = true;
            // 
            // KeepDisplaySettings
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.bt_Revert;
            this.ClientSize = new Size(320, 89);
            this.Controls.Add(this.bt_Revert);
            this.Controls.Add(this.bt_Keep);
            this.Controls.Add(this.label_Question);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KeepDisplaySettings";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "CP-Link 3 DisplaySettings";
            this.ResumeLayout(false);
        }
    }
}
