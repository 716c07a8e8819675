/*
 * Shows one host display as a clickable, draggable icon on a drawing area, backed by a
 * CplHostDisplayWritable whose mode position and size hold the display's physical coordinates. The
 * icon is a stack of nested panels plus a label, and the label is custom-painted with the monitor
 * number scaled to fit, a hatch when inactive and a cross when not usable for clients. The mouse
 * sequence runs in order: down records the grab point and raises EvtIconMouseDown, move raises
 * EvtIconMove once the drag passes a threshold, and up raises EvtIconMoveDone if a move happened.
 * The geometry methods compare physical bounds of two icons to decide relative side, edge or
 * corner contact, distance and a snapped location. The class never fills Neighbors itself, and
 * Cluster walks whatever callers put there to collect every connected icon.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CPLink3Config
{
	using CPLink3ControlLib;

    /// <summary>
    /// Summary description for CDisplayIcon.
    /// </summary>
    internal class CDisplayIcon
    {
        /// <summary>
        /// Backing object for all physical state; the physical-coordinate and state properties
        /// below read from and write straight into it.
        /// </summary>
        CplHostDisplayWritable m_hostDispWritable;
	    /// <summary>
	    /// Raised with the DeviceId on every mouse down, including on icons created as not
	    /// editable.
	    /// </summary>
	    public event EventHandlerDisplayIconMouseDown EvtIconMouseDown;
	    /// <summary>
	    /// Receives the proposed new frame location in drawing-area client coordinates; this class
	    /// does not move the frame itself in response.
	    /// </summary>
	    public event EventHandlerDisplayIconMove EvtIconMove;
	    /// <summary>
	    /// Raised on mouse up only when a drag actually passed the move threshold.
	    /// </summary>
	    public event EventHandlerDisplayIconMoveDone EvtIconMoveDone;

        /// <summary>
        /// Outermost panel; its 3-pixel padding leaves a ring whose BackColor serves as the
        /// selection border.
        /// </summary>
        private System.Windows.Forms.Panel m_panelFrame = new System.Windows.Forms.Panel();
        private System.Windows.Forms.Panel m_panelOutline = new System.Windows.Forms.Panel();
        /// <summary>
        /// Its color shows client selection: blue normally, light green when selected for a client
        /// and usable.
        /// </summary>
        private System.Windows.Forms.Panel m_panelFilling = new System.Windows.Forms.Panel();
        private System.Windows.Forms.Label m_labelMonitorNumber = new System.Windows.Forms.Label();
        /// <summary>
        /// Child of the drawing area rather than of the frame, so it can extend past the icon;
        /// hidden until a drag or click-and-move.
        /// </summary>
        private System.Windows.Forms.Label m_labelPositionInfo = new System.Windows.Forms.Label();
        private bool m_bSelectedForClient = false;
        private bool m_bSelected = false;

        /// <summary>
        /// Gates move handling to the span between mouse down and mouse up.
        /// </summary>
        private bool m_bMouseDown = false;
        /// <summary>
        /// Set once an EvtIconMove has been raised; exposed as IsBeingMoved and decides whether
        /// mouse up raises EvtIconMoveDone.
        /// </summary>
        private bool m_bDisplayMoved = false;
        /// <summary>
        /// Once true it stays true until mouse up, so later small moves still propagate.
        /// </summary>
        private bool m_bMoveThresholdReached = false;
        /// <summary>
        /// Distance in drawing-area pixels that must be exceeded in X or Y; a 6-pixel move starts a
        /// drag, a 5-pixel move does not.
        /// </summary>
        private int m_moveThreshold = 5;
        
        private CNeighbors m_neighbors = new CNeighbors();
        /// <summary>
        /// Grab point in the coordinates of the control that received the mouse down; subtracted on
        /// move so the icon keeps its offset under the cursor.
        /// </summary>
        private System.Drawing.Point m_mousePosOnMouseDown = new Point();
        /// <summary>
        /// Last handled move position, used to drop move events that report no change.
        /// </summary>
        private System.Drawing.Point m_mousePosOnMouseMove = new Point();

        public CDisplayIcon(CPLink3ControlLib.CplHostDisplayWritable hostDisplayWritable,System.Windows.Forms.Control DrawingArea, bool bEditable)
        {
            this.m_hostDispWritable = hostDisplayWritable;
            this.InitIcon(DrawingArea, bEditable);
        }

        /// <summary>
        /// Starts the frame as a 10x10 placeholder at (10,10); RearrangeOnDrawingArea later gives
        /// it the real place and size.
        /// </summary>
        public void InitIcon(System.Windows.Forms.Control DrawingArea, bool bEditable)
        {
            this.m_panelFrame.Left = 10;
            this.m_panelFrame.Top = 10;
            this.m_panelFrame.Width = 10;
            this.m_panelFrame.Height = 10;
            this.m_panelFrame.Parent = DrawingArea;
            this.m_panelFrame.BackColor = DrawingArea.BackColor;
            this.m_panelFrame.Padding = new System.Windows.Forms.Padding(3);

            this.m_panelOutline.BackColor = System.Drawing.Color.White;
            this.m_panelOutline.Parent = this.m_panelFrame;
            // Docking to fill inside a padded parent is what produces the rings: 3 pixels of
            // frame, then 1 white pixel of outline, then the filling.
            this.m_panelOutline.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panelOutline.Padding = new System.Windows.Forms.Padding(1);

            this.m_panelFilling.Parent = this.m_panelOutline;
            this.m_panelFilling.BackColor = System.Drawing.Color.FromArgb(255,System.Drawing.Color.Blue);
            this.m_panelFilling.Dock = System.Windows.Forms.DockStyle.Fill;

            // The label covers the whole filling, so it is the surface that gets painted and
            // receives most mouse events.
            this.m_labelMonitorNumber.Parent = this.m_panelFilling;
            this.m_labelMonitorNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_labelMonitorNumber.Paint += new System.Windows.Forms.PaintEventHandler(this.m_labelMonitorNumber_Paint);
            
            this.m_labelPositionInfo.BackColor = System.Drawing.Color.LightYellow;
            this.m_labelPositionInfo.Parent = DrawingArea;
            this.m_labelPositionInfo.AutoSize = true;
            this.m_labelPositionInfo.Visible = false;
            this.m_labelPositionInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

            // Move handlers are attached only when editable, while down and up are always
            // attached, so read-only icons can still be clicked but never dragged.
            if (bEditable == true)
            {
                this.m_panelOutline.MouseMove += new System.Windows.Forms.MouseEventHandler(this.evt_MouseMove);
                this.m_panelFilling.MouseMove += new System.Windows.Forms.MouseEventHandler(this.evt_MouseMove);
                this.m_labelMonitorNumber.MouseMove += new System.Windows.Forms.MouseEventHandler(this.evt_MouseMove);
            }
			this.m_panelOutline.MouseDown += new System.Windows.Forms.MouseEventHandler(this.evt_MouseDown);
			this.m_panelFilling.MouseDown += new System.Windows.Forms.MouseEventHandler(this.evt_MouseDown);
			this.m_labelMonitorNumber.MouseDown += new System.Windows.Forms.MouseEventHandler(this.evt_MouseDown);
			this.m_panelOutline.MouseUp += new System.Windows.Forms.MouseEventHandler(this.evt_MouseUp);
			this.m_panelFilling.MouseUp += new System.Windows.Forms.MouseEventHandler(this.evt_MouseUp);
			this.m_labelMonitorNumber.MouseUp += new System.Windows.Forms.MouseEventHandler(this.evt_MouseUp);
        }

        /// <summary>
        /// Paints into an offscreen buffer, then renders it in one step to the label's surface.
        /// </summary>
        private void m_labelMonitorNumber_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Always Draw with on an offscreen copy of an image of the item.
			System.Drawing.BufferedGraphics GBuffer = System.Drawing.BufferedGraphicsManager.Current.Allocate(e.Graphics, this.m_labelMonitorNumber.DisplayRectangle);

			// Gain access to the drawing surface.
			Graphics G = GBuffer.Graphics;

			// Clear the background.
			G.Clear(this.m_panelFilling.BackColor);

            // Label font 
            Font aFont = new Font(new FontFamily(System.Drawing.Text.GenericFontFamilies.SansSerif),8,FontStyle.Bold);
			// Measure the string :  rectF is measured with Font aFont;
            SizeF rectF = e.Graphics.MeasureString (this.MonitorNumberString, aFont);

			// Ratios
            float ratioH = this.m_labelMonitorNumber.ClientRectangle.Height/rectF.Height;
            // The smaller ratio keeps the text inside both dimensions; e.g. a 60x40 label with
            // text measured 10x14 at 8 points gives ratioH 2.86 and ratioW 6, so the font becomes
            // about 22.9 points.
            float ratioW = this.m_labelMonitorNumber.ClientRectangle.Width/rectF.Width;

			// Scalefactor
            float scaleFactor = ratioH < ratioW ? ratioH : ratioW;

			// Scaled font size
            float fSize = aFont.Size * scaleFactor;
			// Keeps the size at least 1 point, since a label of zero height or width would give a
			// scale of 0 and a Font needs a positive size.
			fSize = fSize < 1 ? 1 : fSize;

			// Create a font with such a size that text is as large as it can be in rectangle
			Font aFontMeasured = aFont;
			// The base font is replaced by the scaled one, and the base is disposed right after.
			aFont = new Font(aFont.FontFamily , fSize, aFont.Style);
			aFontMeasured.Dispose();

			// Draw scaled Font
            System.Windows.Forms.TextRenderer.DrawText (G,
                this.MonitorNumberString,
                aFont,
                this.m_labelMonitorNumber.ClientRectangle,
                System.Drawing.Color.White,
                System.Windows.Forms.TextFormatFlags.HorizontalCenter | System.Windows.Forms.TextFormatFlags.VerticalCenter);
            aFont.Dispose();
            
            // Inactive displays get a cross-hatch: a 4x4 tile with both diagonals, tiled over the
            // whole label.
            if (this.Active == false)
            {
                // Diagonal lines on grey displays
                Bitmap diagonal = new Bitmap(4, 4);
                Graphics bg = Graphics.FromImage(diagonal);
                // Lines use the drawing area's background color so the hatch looks cut out of the
                // filling.
                Pen penHatch = new Pen(this.m_panelFrame.Parent.BackColor);
                bg.DrawLine(penHatch, 0, 0, diagonal.Width, diagonal.Height);
                bg.DrawLine(penHatch, 0, diagonal.Height,diagonal.Width,0);
                TextureBrush brHatch = new TextureBrush(diagonal, System.Drawing.Drawing2D.WrapMode.Tile);
                G.FillRectangle(brHatch, this.m_labelMonitorNumber.DisplayRectangle);
                // The tile and its drawing objects are released at each paint.
                brHatch.Dispose();
                penHatch.Dispose();
                bg.Dispose();
                diagonal.Dispose();
            }
            // Displays not usable for clients get a black X from corner to corner, drawn over any
            // hatch.
            if (this.UsableForClients == false)
            {
                // Cross on hyper display
                Rectangle r = this.m_labelMonitorNumber.DisplayRectangle;
                System.Drawing.Pen p = new System.Drawing.Pen(System.Drawing.Color.Black, 1);
                G.DrawLine(p, r.Left, r.Top, r.Right, r.Bottom);
                G.DrawLine(p, r.Right, r.Top, r.Left, r.Bottom);
                p.Dispose();
            }
            // Draw the offscreen image on the passed in graphics surface.
			GBuffer.Render(e.Graphics);
            GBuffer.Dispose();
            G.Dispose();
		}

        /// <summary>
        /// Read live from the backing object on every call, so the cross follows its current value
        /// at the next paint.
        /// </summary>
        public bool UsableForClients
        {
            get
            {
                return m_hostDispWritable.UsableForClients;
            }
        }
        /// <summary>
        /// Color is recomputed only when the flag changes; green requires both the flag and
        /// UsableForClients at that moment.
        /// </summary>
        public bool SelectedForClient
        {
            get
            {
                return this.m_bSelectedForClient;
            }
            set
            {
                if (value != this.m_bSelectedForClient)
                {
                    this.m_bSelectedForClient = value;
                    if (this.m_bSelectedForClient &&
                        this.m_hostDispWritable.UsableForClients)
                    {
                        this.m_panelFilling.BackColor = System.Drawing.Color.FromArgb(255,System.Drawing.Color.LightGreen);
                    }
                    else
                    {
                        this.m_panelFilling.BackColor = System.Drawing.Color.FromArgb(255,System.Drawing.Color.Blue);
                    }
                    // Refreshing the frame repaints its children too, which redraws the label with
                    // its overlays.
                    this.m_panelFrame.Refresh();
                }
            }
        }
        /// <summary>
        /// Selection colors the frame's padding ring light blue and brings the frame to the top of
        /// its siblings so it draws over overlapping icons.
        /// </summary>
        public bool Selected
        {
            get
            {
                return this.m_bSelected;
            }
            set
            {
                if (value != this.m_bSelected)
                {
                    this.m_bSelected = value;
                    if (this.m_bSelected)
                    {
                        this.m_panelFrame.BackColor = System.Drawing.Color.LightBlue;
                        this.m_panelFrame.BringToFront();
                    }
                    else
                    {
                        // Matching the parent's color makes the border ring disappear.
                        this.m_panelFrame.BackColor = this.m_panelFrame.Parent.BackColor;
                    }
                    this.m_panelFrame.Refresh();
                }
            }
        }
        /// <summary>
        /// Maps physical coordinates to the drawing area with integer division; e.g. a 1920x1080
        /// display at (1920,0), scale 20 and offset (10,10) gives left 106, top 10, width 96,
        /// height 54. A scale factor of 0 throws DivideByZeroException.
        /// </summary>
        public void RearrangeOnDrawingArea(Point offset, int scaleFactor)
        {
            this.m_panelFrame.Left = offset.X + this.LocationPhysicalDisplay.X / scaleFactor;
            this.m_panelFrame.Top = offset.Y + this.LocationPhysicalDisplay.Y / scaleFactor;

            this.m_panelFrame.Width = this.SizePhysicalDisplay.Width / scaleFactor;
            this.m_panelFrame.Height = this.SizePhysicalDisplay.Height / scaleFactor;
        }
        /// <summary>
        /// Identifies the icon in the EvtIconMouseDown event.
        /// </summary>
        public string DeviceId
        {
            get
            {
                return this.m_hostDispWritable.DeviceId;
            }
        }
    public int MonitorNumber
    {
      get
      {
        return this.m_hostDispWritable.MonitorNumber;
      }
    }
    /// <summary>
    /// The text painted in the label and scaled to fit.
    /// </summary>
    public string MonitorNumberString
		{
			get 
			{
				return this.MonitorNumber.ToString();
			}
		}
		public bool IsPrimary
		{
			get
			{
                return this.m_hostDispWritable.Primary;
            }
		}
        /// <summary>
        /// The setter writes through and repaints so the inactive hatch appears or disappears at
        /// once.
        /// </summary>
        public bool Active
        {
            get
            {
                return this.m_hostDispWritable.Active;
            }
            set
            {
                this.m_hostDispWritable.Active = value;
                this.m_panelFrame.Refresh();
            }
        }
		/// <summary>
		/// The int is cast directly to and from ECplDisplayColorResolution.
		/// </summary>
		public int ColorResolution
		{
			get
			{
                return (int)this.m_hostDispWritable.Mode.ColorResolution;
            }
            set
            {
                this.m_hostDispWritable.Mode.ColorResolution =
                    (CPLink3ControlLib.ECplDisplayColorResolution)value;
            }
        }
		/// <summary>
		/// Physical bounds combining location and size; the setter writes size first, then
		/// location, which also refreshes a visible position label.
		/// </summary>
		public Rectangle BoundPhysicalDisplay
		{
			get
			{
				return new Rectangle(this.LocationPhysicalDisplay,this.SizePhysicalDisplay);
			}
			set
			{
				this.SizePhysicalDisplay = value.Size;
				this.LocationPhysicalDisplay = value.Location;
			}
		}
		/// <summary>
		/// Physical location held in the backing mode; setting it does not move the icon panel
		/// until RearrangeOnDrawingArea is called.
		/// </summary>
		internal Point LocationPhysicalDisplay
		{
			get
			{
				return new Point(this.m_hostDispWritable.Mode.Position.x,this.m_hostDispWritable.Mode.Position.y);
			}
			set
			{
				this.m_hostDispWritable.Mode.Position.x = value.X;
				this.m_hostDispWritable.Mode.Position.y = value.Y;
				this.UpdateLabelPosition(value);
			}
		}
		private Size SizePhysicalDisplay
		{
			get
			{
                return new Size(this.m_hostDispWritable.Mode.Size.cx, this.m_hostDispWritable.Mode.Size.cy);
			}
            set
			{
                this.m_hostDispWritable.Mode.Size.cx = value.Width;
                this.m_hostDispWritable.Mode.Size.cy = value.Height;
            }
        }

		//These Methods are used for drawing
        public Rectangle BoundsIcon
        {
            get
            {
                return this.m_panelFrame.Bounds;
            }
        }
        /// <summary>
        /// Moves only the panel; the physical position is unchanged.
        /// </summary>
        internal Point LocationIcon
        {
            get
            {
                return this.m_panelFrame.Location;
            }
            set
            {
                this.m_panelFrame.Location = value;
            }
        }
        /// <summary>
        /// The class itself never adds entries here; callers fill it, and FindNeighborsRecursive
        /// reads it.
        /// </summary>
        public CNeighbors Neighbors
        {
            get
            {
                return this.m_neighbors;
            }
        }
        /// <summary>
        /// True from the first move past the threshold until mouse up.
        /// </summary>
        public bool IsBeingMoved
        {
            get
            {
                return this.m_bDisplayMoved;
            }
        }

        /// <summary>
        /// The last-move position is reset to the grab point, so a move event reporting the same
        /// point is ignored.
        /// </summary>
        private void evt_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.m_bMouseDown = true;
            this.m_mousePosOnMouseDown = e.Location;
            this.m_mousePosOnMouseMove = this.m_mousePosOnMouseDown;
			if (this.EvtIconMouseDown != null)
			    this.EvtIconMouseDown(this.DeviceId, e);
            this.m_bMoveThresholdReached = false;
		}
        /// <summary>
        /// Drags only while the button is held and only when the position really changed.
        /// </summary>
        private void evt_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (this.m_bMouseDown)
			{
                System.Drawing.Point newPos;
                if (e.Location.Equals(this.m_mousePosOnMouseMove))
                    return;
                this.m_mousePosOnMouseMove = e.Location;
				// Primary and inactive displays cannot be dragged; they only show their current
				// physical coordinates.
				if (this.IsPrimary || this.Active == false)
				{
					this.ShowLabelPosition(this.LocationPhysicalDisplay);
					return;
				}

                // Without an EvtIconMove subscriber nothing moves and IsBeingMoved stays false.
                if (this.EvtIconMove != null)
                {
                    // Cursor minus grab offset gives the frame's new top-left in frame
                    // coordinates, converted to the parent's client space; e.g. frame at (100,50),
                    // grab (12,8), cursor (20,15) gives (8,7), then (108,57) in the drawing area.
                    newPos = this.m_panelFrame.Parent.PointToClient(this.m_panelFrame.PointToScreen(new Point(e.X-this.m_mousePosOnMouseDown.X,e.Y-this.m_mousePosOnMouseDown.Y)));
                    if (this.m_bMoveThresholdReached == false)
                    {
                        // The threshold is measured against the icon's current location, not the
                        // mouse-down point.
                        if (Math.Abs(newPos.X-this.LocationIcon.X) > this.m_moveThreshold)
                            this.m_bMoveThresholdReached = true;    // The icon has to move more than threshold value
                        else if (Math.Abs(newPos.Y-this.LocationIcon.Y) > this.m_moveThreshold)
                            this.m_bMoveThresholdReached = true;
                    }

                    if (this.m_bMoveThresholdReached == true)
                    {
                        // The label then shows LocationPhysicalDisplay, so it changes only if the
                        // handler updated the physical position.
                        this.EvtIconMove(this,newPos);
                        this.ShowLabelPosition(this.LocationPhysicalDisplay);
						this.m_bDisplayMoved = true;
					}
                }
            }
        }
		/// <summary>
		/// Ends a drag only if one really happened; the label is hidden and the mouse flag cleared
		/// in every case.
		/// </summary>
		private void evt_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (this.m_bDisplayMoved)
			{
				if (this.EvtIconMoveDone != null)
					this.EvtIconMoveDone(this);
				this.m_bDisplayMoved = false;
				this.m_bMoveThresholdReached = false;
			}
			this.HideLabelPosition();

			this.m_bMouseDown = false;
		}

		/// <summary>
		/// Places the label 5 pixels inside the frame's top-left corner with text "x, y"; it is
		/// brought to front only when first shown.
		/// </summary>
		private void ShowLabelPosition(Point position)
		{
			this.m_labelPositionInfo.Location = new Point(this.m_panelFrame.Left+5,this.m_panelFrame.Top+5);
			this.m_labelPositionInfo.Text  = position.X.ToString() + ", " + position.Y.ToString();
			if (this.m_labelPositionInfo.Visible == false)
			{
				this.m_labelPositionInfo.Visible = true;
				this.m_labelPositionInfo.BringToFront();
			}
		}
		private void HideLabelPosition()
		{
			this.m_labelPositionInfo.Visible = false;
		}
		/// <summary>
		/// Acts only while the label is visible, keeping it in step when the physical location is
		/// set during a drag.
		/// </summary>
		public void UpdateLabelPosition(Point posPhysical)
		{
			if (this.m_labelPositionInfo.Visible)
			{
				this.ShowLabelPosition(this.LocationPhysicalDisplay);
			}
		}
        public void SetVisible(bool bVisible)
        {
            this.m_panelFrame.Visible = bVisible;
        }

		#region Public Methods regarding relative position to other icon

		/// <summary>
		/// True only when the X spans overlap by a positive length; e.g. [0,1920) and [1920,3840)
		/// give 1920 &lt; 1920, false, so edges that only touch do not count.
		/// </summary>
		public bool IntersectsHorizontallyWith(CDisplayIcon dispIcon)
		{
			int x,y;

			x = Math.Max(dispIcon.BoundPhysicalDisplay.Left,this.BoundPhysicalDisplay.Left);
			y = Math.Min(dispIcon.BoundPhysicalDisplay.Right,this.BoundPhysicalDisplay.Right);

			if (x<y)
				return true;
			else //x>=y
				return false;
		}
		
		/// <summary>
		/// Same test on the Y spans, in physical coordinates.
		/// </summary>
		public bool IntersectsVerticallyWith(CDisplayIcon dispIcon)
		{
			int x,y;

			x = Math.Max(dispIcon.BoundPhysicalDisplay.Top,this.BoundPhysicalDisplay.Top);
			y = Math.Min(dispIcon.BoundPhysicalDisplay.Bottom,this.BoundPhysicalDisplay.Bottom);

			if (x<y)
				return true;
			else //x>=y
				return false;
		}

		/// <summary>
		/// True when this bottom edge is at or above the other's top; touching edges count as
		/// above.
		/// </summary>
		public bool IsAbove(CDisplayIcon dispIcon)
		{
			if (this.BoundPhysicalDisplay.Y+this.BoundPhysicalDisplay.Height <= dispIcon.BoundPhysicalDisplay.Y)
				return true;
			else 
				return false;
		}
		
		/// <summary>
		/// True when this top edge is at or below the other's bottom; touching counts.
		/// </summary>
		public bool IsBelow(CDisplayIcon dispIcon)
		{
			if (this.BoundPhysicalDisplay.Y >= dispIcon.BoundPhysicalDisplay.Y+dispIcon.BoundPhysicalDisplay.Height)
				return true;
			else 
				return false;
		}

		/// <summary>
		/// True when this right edge is at or left of the other's left edge; touching counts.
		/// </summary>
		public bool IsLeftTo(CDisplayIcon dispIcon)
		{
			if (this.BoundPhysicalDisplay.X+this.BoundPhysicalDisplay.Width <= dispIcon.BoundPhysicalDisplay.X)
				return true;
			else
				return false;
		}

		/// <summary>
		/// True when this left edge is at or right of the other's right edge; touching counts.
		/// </summary>
		public bool IsRightTo(CDisplayIcon dispIcon)
		{
			if (this.BoundPhysicalDisplay.X >= dispIcon.BoundPhysicalDisplay.X+dispIcon.BoundPhysicalDisplay.Width)
				return true;
			else 
				return false;
		}

		/// <summary>
		/// Edge contact needs equal edges plus a vertical overlap of positive length, so icons
		/// touching only at a corner are left to the corner methods.
		/// </summary>
		public bool HasContactToTheLeftWith(CDisplayIcon dispIcon)
		{
			if (this.BoundPhysicalDisplay.Left == dispIcon.BoundPhysicalDisplay.Right 
				&& this.IntersectsVerticallyWith(dispIcon))
				return true;
			
			return false;
		}

		/// <summary>
		/// Top edge on the other's bottom edge with a shared horizontal span.
		/// </summary>
		public bool HasContactToTheTopWith(CDisplayIcon dispIcon)
		{
			if (this.BoundPhysicalDisplay.Top == dispIcon.BoundPhysicalDisplay.Bottom
				&& this.IntersectsHorizontallyWith(dispIcon))
				return true;

			return false;
		}

		/// <summary>
		/// Right edge on the other's left edge with a shared vertical span.
		/// </summary>
		public bool HasContactToTheRightWith(CDisplayIcon dispIcon)
		{
			if (this.BoundPhysicalDisplay.Right == dispIcon.BoundPhysicalDisplay.Left
				&& this.IntersectsVerticallyWith(dispIcon))
				return true;

			return false;
		}

		/// <summary>
		/// Bottom edge on the other's top edge with a shared horizontal span.
		/// </summary>
		public bool HasContactToTheBottomWith(CDisplayIcon dispIcon)
		{
			if (this.BoundPhysicalDisplay.Bottom == dispIcon.BoundPhysicalDisplay.Top
				&& this.IntersectsHorizontallyWith(dispIcon))
				return true;

			return false;
		}

		/// <summary>
		/// Only the corner points meet; e.g. the other at (0,0) sized 1920x1080 and this at
		/// (1920,1080) gives true.
		/// </summary>
		public bool UpperLeftTouchesLowerRightOf(CDisplayIcon dispIcon)
		{
			if (this.BoundPhysicalDisplay.X == dispIcon.BoundPhysicalDisplay.X + dispIcon.BoundPhysicalDisplay.Width)
			if (this.BoundPhysicalDisplay.Y == dispIcon.BoundPhysicalDisplay.Y + dispIcon.BoundPhysicalDisplay.Height)
				return true;

			return false;
		}

		/// <summary>
		/// This top-right corner sits on the other's bottom-left corner.
		/// </summary>
		public bool UpperRightTouchesLowerLeftOf(CDisplayIcon dispIcon)
		{
			if (this.BoundPhysicalDisplay.X + this.BoundPhysicalDisplay.Width == dispIcon.BoundPhysicalDisplay.X)
			if (this.BoundPhysicalDisplay.Y == dispIcon.BoundPhysicalDisplay.Y + dispIcon.BoundPhysicalDisplay.Height)
				return true;

			return false;
		}
		/// <summary>
		/// This bottom-left corner sits on the other's top-right corner.
		/// </summary>
		public bool LowerLeftTouchesUpperRightOf(CDisplayIcon dispIcon)
		{
			if (this.BoundPhysicalDisplay.X == dispIcon.BoundPhysicalDisplay.X + dispIcon.BoundPhysicalDisplay.Width)
			if (this.BoundPhysicalDisplay.Y + this.BoundPhysicalDisplay.Height == dispIcon.BoundPhysicalDisplay.Y)
				return true;

			return false;
		}
		/// <summary>
		/// This bottom-right corner sits on the other's top-left corner.
		/// </summary>
		public bool LowerRightTouchesUpperLeftOf(CDisplayIcon dispIcon)
		{
			if (this.BoundPhysicalDisplay.X + this.BoundPhysicalDisplay.Width == dispIcon.BoundPhysicalDisplay.X)
			if (this.BoundPhysicalDisplay.Y + this.BoundPhysicalDisplay.Height == dispIcon.BoundPhysicalDisplay.Y)
				return true;

			return false;
		}

		/// <summary>
		/// Builds a fresh list starting with this icon and flood-fills it with every icon reachable
		/// through any neighbor relation.
		/// </summary>
		public CDisplayIconListBase Cluster
		{
			get
			{
				CDisplayIconListBase aNeighbors = new CDisplayIconListBase();
				aNeighbors.Add(this);
				this.FindNeighborsRecursive(aNeighbors);
				return aNeighbors;
			}
		}

		/// <summary>
		/// Depth-first; each icon is added before recursing, so mutual neighbors stop the walk
		/// instead of looping, and each icon appears once. Recursion depth grows with the length of
		/// a neighbor chain.
		/// </summary>
		private void FindNeighborsRecursive(CDisplayIconListBase aNeighbors)
		{
			foreach (CDisplayIcon icon in this.Neighbors.OnTheLeft)
			{
				if (aNeighbors.Contains(icon) == false)
				{
					aNeighbors.Add(icon);
					icon.FindNeighborsRecursive(aNeighbors);
				}
			}
			foreach (CDisplayIcon icon in this.Neighbors.OnTheTop)
			{
				if (aNeighbors.Contains(icon) == false)
				{
					aNeighbors.Add(icon);
					icon.FindNeighborsRecursive(aNeighbors);
				}
			}
			foreach (CDisplayIcon icon in this.Neighbors.OnTheRight)
			{
				if (aNeighbors.Contains(icon) == false)
				{
					aNeighbors.Add(icon);
					icon.FindNeighborsRecursive(aNeighbors);
				}
			}
			foreach (CDisplayIcon icon in this.Neighbors.OnTheBottom)
			{
				if (aNeighbors.Contains(icon) == false)
				{
					aNeighbors.Add(icon);
					icon.FindNeighborsRecursive(aNeighbors);
				}
			}
			if (this.Neighbors.OnUpperLeftCorner != null)
			if (aNeighbors.Contains(this.Neighbors.OnUpperLeftCorner) == false)
			{
				aNeighbors.Add(this.Neighbors.OnUpperLeftCorner);
				this.Neighbors.OnUpperLeftCorner.FindNeighborsRecursive(aNeighbors);
			}
			if (this.Neighbors.OnUpperRightCorner != null)
			if (aNeighbors.Contains(this.Neighbors.OnUpperRightCorner) == false)
			{
				aNeighbors.Add(this.Neighbors.OnUpperRightCorner);
				this.Neighbors.OnUpperRightCorner.FindNeighborsRecursive(aNeighbors);
			}
			if (this.Neighbors.OnLowerLeftCorner != null)
			if (aNeighbors.Contains(this.Neighbors.OnLowerLeftCorner) == false)
			{
				aNeighbors.Add(this.Neighbors.OnLowerLeftCorner);
				this.Neighbors.OnLowerLeftCorner.FindNeighborsRecursive(aNeighbors);
			}
			if (this.Neighbors.OnLowerRightCorner != null)
			if (aNeighbors.Contains(this.Neighbors.OnLowerRightCorner) == false)
			{
				aNeighbors.Add(this.Neighbors.OnLowerRightCorner);
				this.Neighbors.OnLowerRightCorner.FindNeighborsRecursive(aNeighbors);
			}
		}
		
		/// <summary>
		/// Sums the horizontal and vertical gaps between nearest edges; side cases use one gap.
		/// E.g. this at (2000,0) sized 100x100 and the other at (0,200) sized 1920x1080: right and
		/// above, so 80 + 100 = 180. Overlapping rectangles fall to the last branch.
		/// </summary>
		public int DistanceTo(CDisplayIcon dispIcon)
		{
			int dist;

			if (this.IsRightTo(dispIcon))
			{
				if (this.IsAbove(dispIcon))
					dist = Math.Abs(this.BoundPhysicalDisplay.X - (dispIcon.BoundPhysicalDisplay.X + dispIcon.BoundPhysicalDisplay.Width))
						+ Math.Abs((this.BoundPhysicalDisplay.Y + this.BoundPhysicalDisplay.Height) - dispIcon.BoundPhysicalDisplay.Y );
				else if (this.IsBelow(dispIcon))
					dist = Math.Abs(this.BoundPhysicalDisplay.X - (dispIcon.BoundPhysicalDisplay.X + dispIcon.BoundPhysicalDisplay.Width))
						+ Math.Abs(this.BoundPhysicalDisplay.Y - (dispIcon.BoundPhysicalDisplay.Y + dispIcon.BoundPhysicalDisplay.Height));

				else
					dist = Math.Abs(this.BoundPhysicalDisplay.X - (dispIcon.BoundPhysicalDisplay.X + dispIcon.BoundPhysicalDisplay.Width));
			}
			else if (this.IsLeftTo(dispIcon))
				if (this.IsAbove(dispIcon))
					dist = Math.Abs(this.BoundPhysicalDisplay.X + this.BoundPhysicalDisplay.Width - dispIcon.BoundPhysicalDisplay.X)
						+ Math.Abs((this.BoundPhysicalDisplay.Y+this.BoundPhysicalDisplay.Height) - dispIcon.BoundPhysicalDisplay.Y );
				else if (this.IsBelow(dispIcon))
					dist = Math.Abs(this.BoundPhysicalDisplay.X + this.BoundPhysicalDisplay.Width - dispIcon.BoundPhysicalDisplay.X) 
						+ Math.Abs(this.BoundPhysicalDisplay.Y - (dispIcon.BoundPhysicalDisplay.Y + dispIcon.BoundPhysicalDisplay.Height));
				else
					dist = Math.Abs(this.BoundPhysicalDisplay.X + this.BoundPhysicalDisplay.Width - dispIcon.BoundPhysicalDisplay.X);
			else if (this.IsAbove(dispIcon))
				dist = Math.Abs((this.BoundPhysicalDisplay.Y+this.BoundPhysicalDisplay.Height) - dispIcon.BoundPhysicalDisplay.Y );
			else
				dist = Math.Abs(this.BoundPhysicalDisplay.Y - (dispIcon.BoundPhysicalDisplay.Y + dispIcon.BoundPhysicalDisplay.Height));

			return dist;
		}
		
		/// <summary>
		/// Snaps this icon so it touches dispIcon on the side or corner where it lies now; side
		/// cases change only one coordinate. E.g. this at X 2000 right of an edge at 1920 moves to
		/// X 1920.
		/// </summary>
		public void MoveTo(CDisplayIcon dispIcon)
		{
			Point LocationPhysical = this.LocationPhysicalDisplay;
			if (this.IsRightTo(dispIcon))
			{
				if (this.IsAbove(dispIcon))
				{
					LocationPhysical.X = dispIcon.BoundPhysicalDisplay.X + dispIcon.BoundPhysicalDisplay.Width;
					LocationPhysical.Y = dispIcon.BoundPhysicalDisplay.Y - this.BoundPhysicalDisplay.Height;
				}
				else if (this.IsBelow(dispIcon))
				{
					LocationPhysical.X = dispIcon.BoundPhysicalDisplay.X + dispIcon.BoundPhysicalDisplay.Width;
					LocationPhysical.Y = dispIcon.BoundPhysicalDisplay.Y + dispIcon.BoundPhysicalDisplay.Height;
				}
				else
				{
					LocationPhysical.X = dispIcon.BoundPhysicalDisplay.X + dispIcon.BoundPhysicalDisplay.Width;
				}
			}
			else if (this.IsLeftTo(dispIcon))
			{
				if (this.IsAbove(dispIcon))
				{
					LocationPhysical.X = dispIcon.BoundPhysicalDisplay.X - this.BoundPhysicalDisplay.Width;
					LocationPhysical.Y = dispIcon.BoundPhysicalDisplay.Y - this.BoundPhysicalDisplay.Height;
				}
				else if (this.IsBelow(dispIcon))
				{
					LocationPhysical.X = dispIcon.BoundPhysicalDisplay.X - this.BoundPhysicalDisplay.Width;
					LocationPhysical.Y = dispIcon.BoundPhysicalDisplay.Y + dispIcon.BoundPhysicalDisplay.Height;
				}
				else
				{
					LocationPhysical.X = dispIcon.BoundPhysicalDisplay.X - this.BoundPhysicalDisplay.Width;
				}
			}
			else if (this.IsAbove(dispIcon))
				LocationPhysical.Y = dispIcon.BoundPhysicalDisplay.Y - this.BoundPhysicalDisplay.Height;
			else
				LocationPhysical.Y = dispIcon.BoundPhysicalDisplay.Y + dispIcon.BoundPhysicalDisplay.Height;
			// Writes through to the backing mode and updates a visible position label; the icon
			// panel moves only on RearrangeOnDrawingArea.
			this.LocationPhysicalDisplay = LocationPhysical;
		}
		#endregion

		#region class declaration of items such as Lists and Neighbors.
		/// <summary>
		/// Add skips a value already present and returns -1 instead of an index.
		/// </summary>
		public class CNeighborList : System.Collections.ArrayList
		{
			public override int Add(object value)
			{
				if (this.Contains(value))
					return -1;
				else
					return base.Add (value);
			}
		}
		/// <summary>
		/// Side lists can hold several icons each; each corner holds at most one.
		/// </summary>
		public class CNeighbors 
		{
			/// <summary>
			/// Empties all four side lists and nulls all four corners.
			/// </summary>
			public void ClearAll()
			{
				this.OnTheLeft.Clear();
				this.OnTheRight.Clear();
				this.OnTheTop.Clear();
				this.OnTheBottom.Clear();
				this.OnUpperLeftCorner = null;
				this.OnUpperRightCorner = null;
				this.OnLowerLeftCorner = null;
				this.OnLowerRightCorner = null;
			}
			public CNeighborList OnTheLeft = new CNeighborList();
			public CNeighborList OnTheRight = new CNeighborList();
			public CNeighborList OnTheTop = new CNeighborList();
			public CNeighborList OnTheBottom = new CNeighborList();
			public CDisplayIcon OnUpperLeftCorner = null;
			public CDisplayIcon OnUpperRightCorner = null;
			public CDisplayIcon OnLowerLeftCorner = null;
			public CDisplayIcon OnLowerRightCorner = null;
		}
	#endregion
	
	}
}
