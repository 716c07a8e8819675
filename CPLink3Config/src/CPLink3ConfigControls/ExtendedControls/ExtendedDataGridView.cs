#region Using directives

using System;
using System.ComponentModel;
using System.Windows.Forms;

#endregion

namespace CPLink3ConfigControls.ExtendedControls
{
    public class ExtendedDataGridView : DataGridView
    {
        private IContainer components;

        public ExtendedDataGridView()
        {
            // This is set before InitializeComponent so the grid starts out double buffered.
            this.DoubleBuffered = true;
            this.InitializeComponent();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // Headers get menus only in the running tool, not in the designer, and only for
            // columns that exist when the handle is created. Columns added later get none. The
            // menus belong to the grid's components, which are released with the grid.
            if (!this.DesignMode)
            {
                foreach (DataGridViewColumn col in this.Columns)
                {
                    if (col.HeaderCell != null)
                    {
                        col.HeaderCell.ContextMenuStrip = new ContextMenuStrip(this.components);
                    }
                }
            }
        }

        /// <summary>
        /// The default of true matches the constructor, so the designer does not write out the
        /// value unless it is turned off.
        /// </summary>
        [DefaultValue(true)]
        [Category("Behavior")]
        public bool IsDoubleBuffered
        {
            get
            {
                return this.DoubleBuffered;
            }
            set
            {
                // The event is raised only when the value actually changes, so setting the same
                // value twice notifies nothing.
                if (this.DoubleBuffered != value)
                {
                    this.DoubleBuffered = value;
                    this.OnIsDoubleBufferedChanged();
                }
            }
        }

        public event EventHandler IsDoubleBufferedChanged;

        protected internal virtual void OnIsDoubleBufferedChanged()
        {
            if (this.IsDoubleBufferedChanged != null)
            {
                this.IsDoubleBufferedChanged(this, EventArgs.Empty);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
        }
    }
}
