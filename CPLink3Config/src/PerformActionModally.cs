/*
 * Show builds the dialog, shows it modally and disposes it, then returns the result that the
 * completion handler set. The Shown event starts the worker, so the work begins only once the
 * dialog is visible. The work runs on a pool thread, while the ProgressChanged and
 * RunWorkerCompleted handlers run back on the UI thread. Setting DialogResult in the completion
 * handler is what closes the dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CPLink3Config
{
    /// <summary>
    /// Modal "please wait" dialog: runs the work delegate on a BackgroundWorker and closes when it
    /// returns. OK if the work returned true, Cancel if it returned false or set e.Cancel, Abort if
    /// it threw (the exception is shown).
    /// </summary>
    public class PerformActionModally : Form
    {
        /// <summary>
        /// The work receives the worker so it can call ReportProgress, and the event args whose
        /// Argument holds the value passed to Show; the bool it returns becomes e.Result.
        /// </summary>
        public delegate bool WorkDelegate(BackgroundWorker worker, DoWorkEventArgs e);

        private WorkDelegate _work;
        private object _argument;
        private BackgroundWorker backgroundWorker;
        private Label label_Text;
        private ProgressBar progressBar;
        private Label label_Progress;

        private PerformActionModally(string caption, string text, WorkDelegate work, object argument)
        {
            InitializeComponent();
            this.Text = caption;
            label_Text.Text = text;
            _work = work;
            _argument = argument;
        }

        public static DialogResult Show(IWin32Window owner, string caption, string text, WorkDelegate work)
        {
            return Show(owner, caption, text, work, null);
        }

        public static DialogResult Show(IWin32Window owner, string caption, string text, WorkDelegate work, object argument)
        {
            using (PerformActionModally dlg = new PerformActionModally(caption, text, work, argument))
            {
                return dlg.ShowDialog(owner);
            }
        }

        private void PerformActionModally_Shown(object sender, EventArgs e)
        {
            backgroundWorker.RunWorkerAsync(_argument);
        }

        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            e.Result = _work((BackgroundWorker)sender, e);
        }

        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The first progress report switches the bar from marquee to a percentage, which must
            // be 0 to 100 or setting Value throws.
            progressBar.Style = ProgressBarStyle.Continuous;
            progressBar.Value = e.ProgressPercentage;
            // A UserState that is not a string clears the label.
            label_Progress.Text = e.UserState as string;
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // e.Result throws when the work failed or was cancelled, so those are checked first.
            if (e.Error != null)
            {
                MessageBox.Show(this, "Unexpected error!\n\nExceptionMsg: " + e.Error.Message, "CP-Link 3 Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.Abort;
            }
            else if (e.Cancelled || !(bool)e.Result)
                this.DialogResult = DialogResult.Cancel;
            else
                this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The control box is removed, so the user cannot close the dialog while the work runs;
        /// only the completion handler ends it.
        /// </summary>
        private void InitializeComponent()
        {
            this.backgroundWorker = new BackgroundWorker();
            this.label_Text = new Label();
            this.progressBar = new ProgressBar();
            this.label_Progress = new Label();
            this.SuspendLayout();
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.WorkerReportsProgress = true;
            this.backgroundWorker.DoWork += new DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
            this.backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            // 
            // label_Text
            // 
            this.label_Text.Location = new Point(12, 12);
            this.label_Text.Name = "label_Text";
            this.label_Text.Size = new Size(336, 32);
            this.label_Text.TabIndex = 0;
            // 
            // progressBar
            // 
            this.progressBar.Location = new Point(12, 50);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new Size(336, 18);
            this.progressBar.Style = ProgressBarStyle.Marquee;
            this.progressBar.TabIndex = 1;
            // 
            // label_Progress
            // 
            this.label_Progress.Location = new Point(12, 74);
            this.label_Progress.Name = "label_Progress";
            this.label_Progress.Size = new Size(336, 18);
            this.label_Progress.TabIndex = 2;
            // 
            // PerformActionModally
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(360, 102);
            this.ControlBox = false;
            this.Controls.Add(this.label_Progress);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.label_Text);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PerformActionModally";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Shown += new EventHandler(this.PerformActionModally_Shown);
            this.ResumeLayout(false);
        }
    }
}
