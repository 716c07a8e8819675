using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using CPLink3ControlLib;


namespace CPLink3Config {

    public partial class CDisplayIconList : IDisposable {
        private CplHostDisplaySettings m_hostDisplaySettings = null;
        private CplHostDisplayCollWritable m_hostDisplaysWritable;
        private CplHostDisplayCollWritable m_hostDisplaysWritableUndo;

        private CDisplayIconListBase m_aDisplaysAll;
        private CDisplayIconListActive m_aDisplaysActive;
        private CDisplayIconListInactive m_aDisplaysInactive;

        // flag indicates that the display icons are editable for rearranging the local displays easily
        private bool m_bIconsEditable;

        // Distance in px, which is used to snap display icons, which are by trend nearly together
        // in physical trend
        private int m_snappingThreshold;

        // Reference to the drawing area in which the display icons shall be drawn
        private Control m_DrawingArea;

        // Reference to the combo box, which lists the host displays
        private ComboBox m_ComboBoxHostDisplays;

        // Id of the display that shall be marked selected, when icons are redrawn out of user interaction
        private string m_DeviceIdSelected;

        // Id of the display that shall be marked selected for clients, when icons are redrawn out of user interaction
        private string m_DeviceIdSelectedForClient;

        internal event EventHandlerDisplayIconMouseDown EvtDisplayIconMouseDown;
        internal event EventHandlerDisplayIconsRearranged EvtDisplayIconsRearranged;

        // Snap lines are used to snap icons together, if they are by trend meant to be together (scaling)
        private CSnapLines m_snapLinesHor = new CSnapLines();

        private CSnapLines m_snapLinesVer = new CSnapLines();

        private Point m_virtualZeroPoint;

        // On the drawing area logical px to display pixel might be in relation of 1:3, or an other
        // factor that might need some scaling down in the icons
        private int m_scaleFactor;

        public CDisplayIconList(Control DrawingArea, ComboBox ComboBoxHostDisplays, bool bIconsEditable) {
            m_DrawingArea = DrawingArea;
            m_ComboBoxHostDisplays = ComboBoxHostDisplays;
            m_bIconsEditable = bIconsEditable;
            m_snappingThreshold = 10;

            m_hostDisplaySettings = new CplHostDisplaySettingsClass();
            m_aDisplaysAll = new CDisplayIconListBase();
            m_aDisplaysActive = new CDisplayIconListActive();
            m_aDisplaysInactive = new CDisplayIconListInactive(m_aDisplaysActive);

            m_hostDisplaySettings.Changed += m_hostDisplaySettings_Changed;
            m_DrawingArea.Resize += Panel_DrawingtArea_Resize;

            Init();
        }

        public void Dispose() {
            m_hostDisplaySettings.Changed -= m_hostDisplaySettings_Changed;
            m_DrawingArea.Resize -= Panel_DrawingtArea_Resize;
            Deinit();
        }

        // Initializes the icon list out of the data provided by the host display settings instance
        private void Init() {
            // copy the writable collection from the host display settings
            m_hostDisplaySettings.HostDisplays.GetWritableCopy(out m_hostDisplaysWritable);

            // create display icons out of those collection via their writable interfaces
            CDisplayIcon dispIconNew;
            foreach (CplHostDisplayWritable hostDisplay in m_hostDisplaysWritable) {
                dispIconNew = new CDisplayIcon(hostDisplay, m_DrawingArea, m_bIconsEditable);

                // Assign susbcriber for mouse click on display icon for informing owners of this
                // List of icons, that have to react to display icon selection
                dispIconNew.EvtIconMouseDown += new EventHandlerDisplayIconMouseDown(
                     EvtHandlerDisplayIconMouseDown);

                // Assign subscribers for moving display icons
                dispIconNew.EvtIconMove += EvtHandlerDisplayIconMove;
                dispIconNew.EvtIconMoveDone += EvtHandlerDisplayIconMoveDone;

                // Mark display icon selected?
                dispIconNew.Selected = dispIconNew.DeviceId.Equals(m_DeviceIdSelected);
                dispIconNew.SelectedForClient = dispIconNew.DeviceId.Equals(m_DeviceIdSelectedForClient);

                Add(dispIconNew);
            }

            // Iterate over all host displays and put them to the combo boxes
            int i, iSelectedIndex = 0;
            i = 0;

            // The combo list is filled from the host settings, not from the icons. Its order and
            // numbering follow the host list.
            m_ComboBoxHostDisplays.Items.Clear();
            foreach (CplHostDisplay hostDisplay in m_hostDisplaySettings.HostDisplays) {
                // add host display to the current combo box
                m_ComboBoxHostDisplays.Items.Add((i + 1).ToString() + ". " + hostDisplay.DeviceString);

                // Use this index for selecting the device control if wanted
                if (hostDisplay.DeviceId.Equals(m_DeviceIdSelected))
                    iSelectedIndex = i;

                i++;
            }

            // Mark combo entry selected, if wished
            if (!String.IsNullOrEmpty(m_DeviceIdSelected))
                m_ComboBoxHostDisplays.SelectedIndex = iSelectedIndex;

            // Place the display icons at their places
            RearrangeIconsOnDrawingArea(true);
        }

        private void Deinit() {
            // Icons are hidden and their neighbor links cleared before the lists are emptied, so
            // icons from the previous Init do not stay drawn or keep references to each other.
            foreach (CDisplayIcon icon in m_aDisplaysAll) {
                icon.SetVisible(false);
                icon.Neighbors.ClearAll();
            }
            m_aDisplaysAll.Clear();
            m_aDisplaysActive.Clear();
            m_aDisplaysInactive.Clear();
        }

        private void Panel_DrawingtArea_Resize(Object sender, EventArgs e) {
            Control panel = (Control)sender;

            // Just rearrange, if the panel width is not zero (caused by minimization)
            if (panel.Width != 0)
                RearrangeIconsOnDrawingArea(true);
        }

        public void ChangeEnabled(string deviceId, bool bEnabled) {
            CDisplayIcon dispIcon = GetDispIconById(deviceId);

            // Change state just, if it is not already in the requested state
            if (dispIcon.Active != bEnabled) {

                // GetDispIconById returns null for an unknown id, so callers must pass an id that
                // is currently listed.
                if (dispIcon.Active) {
                    m_aDisplaysActive.Remove(dispIcon);
                    // The icon is removed from the active list first, so the inactive row is
                    // realigned to the reduced active bounds before the icon joins that row at its
                    // end.
                    m_aDisplaysInactive.MoveDisplaysToValidLocation();

                    dispIcon.Active = false;
                    m_aDisplaysInactive.Add(dispIcon);
                }
                else {
                    m_aDisplaysInactive.Remove(dispIcon);
                    // A re-enabled icon starts at the left of the inactive row, that is, right
                    // next to the active layout. With no inactive icons left it keeps its previous
                    // location. Adding it to the active list then resolves any overlap.
                    if (m_aDisplaysInactive.Count != 0)
                        dispIcon.LocationPhysicalDisplay = m_aDisplaysInactive.BoundsPhysical.Location;

                    dispIcon.Active = true;
                    m_aDisplaysActive.Add(dispIcon);
                    m_aDisplaysInactive.MoveDisplaysToValidLocation();
                }

                RearrangeIconsOnDrawingArea(true);
                NotifyDispIconsRearragned();
            }
        }

        public bool GetEnabledFor(string deviceId) {
            return GetDispIconById(deviceId).Active;
        }

        public CDisplayMode GetModeFor(string deviceId) {
            CDisplayIcon dispIcon = GetDispIconById(deviceId);

            return new CDisplayMode(dispIcon.BoundPhysicalDisplay.Size, dispIcon.ColorResolution);
        }

        private CDisplayIcon GetDispIconById(string deviceId) {
            foreach (CDisplayIcon dispIcon in m_aDisplaysAll) {
                if (dispIcon.DeviceId.Equals(deviceId))
                    return dispIcon;
            }
            return null;
        }

        public void ChangeMode(string deviceId, CDisplayMode NewMode) {
            // Mode changes are ignored while the icons are not editable, and they only affect
            // active icons.
            if (m_bIconsEditable) {
                if (m_aDisplaysActive.ChangeMode(deviceId, NewMode)) {
                    // A new size can change the active bounds, so the inactive row is realigned to
                    // them.
                    m_aDisplaysInactive.MoveDisplaysToValidLocation();

                    RearrangeIconsOnDrawingArea(true);
                    NotifyDispIconsRearragned();
                }
            }
        }

        public void ApplyChanges() {
            // The current host state is captured as the undo copy immediately before the change is
            // applied. UndoChanges therefore restores the state that existed before the last
            // apply, and only after at least one apply.
            m_hostDisplaySettings.HostDisplays.GetWritableCopy(out m_hostDisplaysWritableUndo);
            m_hostDisplaySettings.Change(m_hostDisplaysWritable);
        }

        public void UndoChanges() {
            if (m_hostDisplaysWritableUndo != null)
                m_hostDisplaySettings.Change(m_hostDisplaysWritableUndo);
        }

        private void m_hostDisplaySettings_Changed() {
            // The icons are rebuilt only when the host settings differ from them, so changes this
            // list itself applied do not reset the current selection and layout.
            if (HasHostDisplaySettingsChanged()) {
                Deinit();
                Init();
            }
        }

        private bool HasHostDisplaySettingsChanged() {
            // The host displays are read once. A display connected or disconnected changes the
            // set of displays itself.
            CplHostDisplayColl hostDisplays = m_hostDisplaySettings.HostDisplays;
            bool bChangesDetected = hostDisplays.Count != m_aDisplaysAll.Count;
            foreach (CplHostDisplay hostDisplay in hostDisplays) {
                if (GetDispIconById(hostDisplay.DeviceId) == null)
                    bChangesDetected = true;
                foreach (CDisplayIcon dispIcon in m_aDisplaysAll) {
                    if (hostDisplay.DeviceId.Equals(dispIcon.DeviceId)) {
                        if ( (hostDisplay.UsableForClients != dispIcon.UsableForClients) ||
                             (hostDisplay.Active != dispIcon.Active))
                        {
                            bChangesDetected = true;
                            // This break leaves only the inner loop. The outer loop stops through
                            // the flag checked below.
                            break;
                        }

                        // The geometry and colour depth are compared only for active displays. For
                        // an inactive display, matching state flags count as unchanged, because
                        // inactive icons are placed in a row locally.
                        if (hostDisplay.Active) {
                            if ((hostDisplay.CurrentMode.Position.x == dispIcon.BoundPhysicalDisplay.X) &&
                                (hostDisplay.CurrentMode.Position.y == dispIcon.BoundPhysicalDisplay.Y) &&
                                (hostDisplay.CurrentMode.Size.cx == dispIcon.BoundPhysicalDisplay.Width) &&
                                (hostDisplay.CurrentMode.Size.cy == dispIcon.BoundPhysicalDisplay.Height) &&
                                (hostDisplay.CurrentMode.ColorResolution == (ECplDisplayColorResolution)dispIcon.ColorResolution))
                            {
                                break;
                            }
                            else {
                                bChangesDetected = true;
                                break;
                            }
                        }
                        else
                            break;
                    }
                }
                if (bChangesDetected)
                    break;
            }

            return bChangesDetected;
        }

        public void MarkIconSelected(string dispDeviceId) {
            foreach (CDisplayIcon dispIcon in m_aDisplaysAll) {
                dispIcon.Selected = dispIcon.DeviceId.Equals(dispDeviceId);
            }
            m_DeviceIdSelected = dispDeviceId;
        }

        public void MarkIconSelectedForClient(string dispDeviceId) {
            // A highlight for clients is applied only to a display usable for clients, or cleared
            // by an empty id. The id is stored in either case and is applied on the next Init.
            if (String.IsNullOrEmpty(dispDeviceId) || GetDispIconById(dispDeviceId).UsableForClients) {
                foreach (CDisplayIcon dispIcon in m_aDisplaysAll) {
                    dispIcon.SelectedForClient = dispIcon.DeviceId.Equals(dispDeviceId);
                }
            }
            m_DeviceIdSelectedForClient = dispDeviceId;
        }

        internal void Add(CDisplayIcon dispNew) {
            // Duplicate adds are ignored, so an icon exists in at most one of the active and
            // inactive lists.
            if (m_aDisplaysAll.Contains(dispNew))
                return;

            if (dispNew.Active) {
                m_aDisplaysActive.Add(dispNew);
                m_aDisplaysInactive.MoveDisplaysToValidLocation();
            }
            else
                m_aDisplaysInactive.Add(dispNew);

            m_aDisplaysAll.Add(dispNew);
        }

        private void NotifyDispIconsRearragned() {
            if (EvtDisplayIconsRearranged != null)
                EvtDisplayIconsRearranged();
        }

        private void EvtHandlerDisplayIconMouseDown(string deviceId, MouseEventArgs MouseEvtArg) {
            if (EvtDisplayIconMouseDown != null)
                EvtDisplayIconMouseDown(deviceId, MouseEvtArg);
        }

        private void EvtHandlerDisplayIconMove(CDisplayIcon dispIconMove, Point newLocationIcon) {
            // The icon is taken out of every list first, so the snap lines built in RemoveForMove
            // come only from the other active displays and the icon cannot snap to itself.
            RemoveForMove(dispIconMove);
            bool bDetectedSnapHor = false;
            bool bDetectedSnapVer = false;

            // Valuate current display icon for snapping into snap lines
            Point newLocationPhysicalDisplay = dispIconMove.LocationPhysicalDisplay;

            // Only the first vertical line within the threshold wins, and the loop checks the
            // icon's left edge before its right edge. The snapped value is exact in both icon and
            // physical coordinates.
            foreach (CSnapLine snapLine in m_snapLinesVer) {
                // To the left of the display icon?
                if (Math.Abs(snapLine.value - newLocationIcon.X) < m_snappingThreshold) {
                    newLocationIcon.X = snapLine.value;
                    newLocationPhysicalDisplay.X = snapLine.valuePhy;
                    bDetectedSnapVer = true;
                    break;
                }
                // to the right
                if (Math.Abs(snapLine.value - (newLocationIcon.X + dispIconMove.BoundsIcon.Width))
                    < m_snappingThreshold) 
                {
                        newLocationIcon.X = snapLine.value - dispIconMove.BoundsIcon.Width;
                    newLocationPhysicalDisplay.X = snapLine.valuePhy -
                        dispIconMove.BoundPhysicalDisplay.Width;
                    bDetectedSnapVer = true;
                    break;
                }
            }

            foreach (CSnapLine snapLine in m_snapLinesHor) {
                // Above the display icon
                if (Math.Abs(snapLine.value - newLocationIcon.Y) < m_snappingThreshold) {
                    newLocationIcon.Y = snapLine.value;
                    newLocationPhysicalDisplay.Y = snapLine.valuePhy;
                    bDetectedSnapHor = true;
                    break;
                }
                // Below the display icon
                if (Math.Abs(snapLine.value - (newLocationIcon.Y + dispIconMove.BoundsIcon.Height))
                    < m_snappingThreshold) 
                {
                        newLocationIcon.Y = snapLine.value - dispIconMove.BoundsIcon.Height;
                    newLocationPhysicalDisplay.Y = snapLine.valuePhy -
                        dispIconMove.BoundPhysicalDisplay.Height;
                    bDetectedSnapHor = true;
                    break;
                }
            }

            // calculate the physical display locations if they were not set by snap
            if (!bDetectedSnapVer)
                newLocationPhysicalDisplay.X = (newLocationIcon.X - m_virtualZeroPoint.X) *
                    m_scaleFactor;
            if (!bDetectedSnapHor)
                newLocationPhysicalDisplay.Y = (newLocationIcon.Y - m_virtualZeroPoint.Y) * 
                    m_scaleFactor;

            // Move the icon where it should be
            dispIconMove.LocationIcon = newLocationIcon;
            dispIconMove.LocationPhysicalDisplay = newLocationPhysicalDisplay;
        }

        private void EvtHandlerDisplayIconMoveDone(CDisplayIcon dispIconMoved) {
            AddMoved(dispIconMoved);
        }

        private void RemoveForMove(CDisplayIcon dispToRemove) {
            if (!m_aDisplaysAll.Contains(dispToRemove))
                return;

            if (dispToRemove.Active) {
                m_aDisplaysActive.Remove(dispToRemove);
                m_aDisplaysInactive.MoveDisplaysToValidLocation();
            }
            else
                m_aDisplaysInactive.Remove(dispToRemove);

            m_aDisplaysAll.Remove(dispToRemove);

            // The layout is redrawn without recomputing the scale and origin, so the icon mapping
            // stays stable while the drag is in progress. The snap lines are rebuilt afterwards
            // from the icon bounds that this redraw has just set.
            RearrangeIconsOnDrawingArea(false);
            RecalculateSnapLines();
        }

        /// <summary>
        /// A dropped icon always goes into the active list, whichever list it came from.
        /// </summary>
        private void AddMoved(CDisplayIcon dispIconMoved) {
            // *Not* add it to the inactive list, because the moved having belonged to this lest
            // may now get a neighbor in the active lest and thus gets invalid

            m_aDisplaysAll.Add(dispIconMoved);
            // An icon in the active list is active, so a later drag takes it from that list.
            dispIconMoved.Active = true;
            // When added to the active list while IsBeingMoved is set, the icon triggers
            // intersection removal and reconnection. The inactive row then has to be placed again
            // to the right of the new bounds.
            m_aDisplaysActive.Add(dispIconMoved);
            m_aDisplaysInactive.MoveDisplaysToValidLocation();

            RearrangeIconsOnDrawingArea(true);
            NotifyDispIconsRearragned();
        }

        // <summary>
        // Generates new snap lines out of the rectangles, which are not currently
        // no drag operation (e.g. removed from list)
        // </summary>
        private void RecalculateSnapLines() {
            m_snapLinesHor.Clear();
            m_snapLinesVer.Clear();

            Rectangle rIcon, rDisplay;
            // Lines come only from active icons, so a dragged icon can snap to the active layout
            // and never to the inactive row. Each icon contributes its top, bottom, left and right
            // edges.
            foreach (CDisplayIcon dispIcon in m_aDisplaysActive) {

                rIcon = dispIcon.BoundsIcon;
                rDisplay = dispIcon.BoundPhysicalDisplay;

                m_snapLinesHor.Add(new CSnapLine(rIcon.Top, rDisplay.Top));
                m_snapLinesHor.Add(new CSnapLine(rIcon.Bottom, rDisplay.Bottom));

                m_snapLinesVer.Add(new CSnapLine(rIcon.Left, rDisplay.Left));
                m_snapLinesVer.Add(new CSnapLine(rIcon.Right, rDisplay.Right));
            }
        }

        // <summary>
        // Rearranges the display icon placements within corresponding group boxes
        //  by issuing to each of them the virtual zero points and the scale factor,
        //  which are the parameters for displaying them in the group boxes
        // </summary>
        // <param name="bRecalcArrangementParameters">Indicator, whether the scale factor and the
        //  virtual zero point should be recalculated</param>
        private void RearrangeIconsOnDrawingArea(bool bRecalcArrangementParameters) {
            if (bRecalcArrangementParameters == true) {
                Rectangle rBoundingBoxAll = m_aDisplaysAll.BoundsPhysical;

                // The factor of 0.9 leaves a margin of about 10% of the drawing area around the
                // icons.
                float factorW = (float)rBoundingBoxAll.Width / (float)(m_DrawingArea.Width * 0.9);
                float factorH = (float)rBoundingBoxAll.Height / (float)(m_DrawingArea.Height * 0.9);
                // Round to the next round number.
                m_scaleFactor = (int)Math.Round(Math.Max(factorW, factorH) + 0.5);

                // center the displays within the grah area regarding the scale factor
                // (if odd make even, for improving graphical alignment)
                if (m_scaleFactor % 2 != 0)
                    m_scaleFactor++;

                // Determine virtual origin
                m_virtualZeroPoint = new Point((m_DrawingArea.Width - rBoundingBoxAll.Width / m_scaleFactor) / 2,
                    (m_DrawingArea.Height - rBoundingBoxAll.Height / m_scaleFactor) / 2);

                // Moving to the lower right quarter respecting top left virtual displays (with
                // negative coordinates)
                if (rBoundingBoxAll.Left < 0)
                    m_virtualZeroPoint.X += Math.Abs(rBoundingBoxAll.Left / m_scaleFactor);
                if (rBoundingBoxAll.Top < 0)
                    m_virtualZeroPoint.Y += Math.Abs(rBoundingBoxAll.Top / m_scaleFactor);
            }

            // Send parameters for display icon to each individually
            foreach (CDisplayIcon dispIcon in m_aDisplaysAll) {
                dispIcon.RearrangeOnDrawingArea(m_virtualZeroPoint, m_scaleFactor);
            }
        }

        private class CDisplayIconListActive : CDisplayIconListBase {
            // special reference to primary display
            private CDisplayIcon m_dispPrimary;

            /// <summary>
            /// The primary reference is captured on Add. ConnectAbandonedDisplays and the
            /// left/right/above/below decisions dereference m_dispPrimary, so a primary icon must
            /// be added before other icons can be placed relative to it.
            /// </summary>
            public override void Add(CDisplayIcon dispIconToAdd) {
                if (!Contains(dispIconToAdd)) {

                    // Store primary display
                    if (dispIconToAdd.IsPrimary)
                        m_dispPrimary = dispIconToAdd;

                    // add displays icon to the collection
                    base.Add(dispIconToAdd);

                    RefreshNeighborships();
                    // Only an icon that is being dragged is pushed out of overlaps and reconnected
                    // here. Icons added during Init keep their host positions as they are.
                    if (dispIconToAdd.IsBeingMoved) {
                        RemoveIntersections(dispIconToAdd, true);
                        ConnectAbandonedDisplays();
                    }
                }
            }

            public override bool Remove(CDisplayIcon dispToRemove) {
                // The removed icon's own neighbor links are cleared first. RefreshNeighborships
                // then drops it from the other icons, because it is no longer contained in this
                // list.
                dispToRemove.Neighbors.ClearAll();
                bool bDispRemoved = base.Remove(dispToRemove);

                RefreshNeighborships();
                // Removing an icon can split the layout, so any cluster that no longer reaches the
                // primary is pulled back into contact.
                ConnectAbandonedDisplays();

                return bDispRemoved;
            }

            // <summary>
            // Change the physical size of the desired display and re-calculate the display
            //  arrangement
            // </summary>
            // <param name="deviceId">identifier of the display</param>
            // <param name="NewMode">new physical size and color resolution</param>
            // <returns>true = mode change was successful, false = something wenrt wrong or there was no need to change</returns>
            internal bool ChangeMode(string deviceId, CDisplayMode NewMode) {
                bool bModeChanged = false;
                foreach (CDisplayIcon dispIcon in this) {
                    if (dispIcon.DeviceId.Equals(deviceId)) {

                        // Check if the size have to be changed
                        if (!dispIcon.BoundPhysicalDisplay.Size.Equals(NewMode.Size)) {
                            dispIcon.BoundPhysicalDisplay = new Rectangle(dispIcon.LocationPhysicalDisplay,
                                NewMode.Size);

                            // A changed size may overlap neighbors. Only a non-primary icon may
                            // itself be repositioned first; the primary keeps its location and the
                            // others move away from it.
                            RemoveIntersections(dispIcon, !dispIcon.IsPrimary);
                            ConnectAbandonedDisplays();

                            bModeChanged = true;
                        }

                        // Check if the color resolution have to be changed
                        if (dispIcon.ColorResolution != NewMode.Resolution) {
                            dispIcon.ColorResolution = NewMode.Resolution;
                            bModeChanged = true;
                        }

                        break;
                    }
                }
                return bModeChanged;
            }

            // <summary>
            // Determines the display icon, that intersects with it own icon most in terms of size.
            // There may be no icon at all, if the desired icon is positioned alone.
            // </summary>
            // <param name="dispToTest">icon that shall be tested for intersections with other icons</param>
            // <param name="dispBiggestIntersection">icon, that intersects most with the desired icon</param>
            // <returns>true = biggest intersection found, false = no intersecttion with other icon</returns>
            private bool DetermineIntersections(CDisplayIcon dispToTest, out CDisplayIcon dispBiggestIntersection,
                out CDisplayIconListBase aIntersectDisps){
                aIntersectDisps = new CDisplayIconListBase();
                dispBiggestIntersection = null;
                int iBiggestIntersection = -1;
                float fIntersectBiggest = 0;
                Rectangle rIntersect;
                float fIntersectHeight;
                float fIntersectWidth;
                float fIntersectProduct;

                foreach (CDisplayIcon dispCurrent in this) {
                    if (dispToTest != dispCurrent) {
                        if (dispToTest.BoundPhysicalDisplay.IntersectsWith(dispCurrent.BoundPhysicalDisplay)) {
                            aIntersectDisps.Add(dispCurrent);

                            // Determine intersection percentage
                            rIntersect = Rectangle.Intersect(dispToTest.BoundPhysicalDisplay, 
                                dispCurrent.BoundPhysicalDisplay);
                            // The overlap is measured as percent of width times percent of height
                            // of the tested icon, so the result ranges from 0 to 10000. For
                            // example, 50% by 20% gives 1000.
                            fIntersectHeight = (float)(rIntersect.Height * 100) /
                                (float)dispToTest.BoundPhysicalDisplay.Height;
                            fIntersectWidth = (float)(rIntersect.Width * 100) /
                                (float)dispToTest.BoundPhysicalDisplay.Width;
                            fIntersectProduct = fIntersectWidth * fIntersectHeight;

                            // Valuate if biggest intersection was found
                            if (fIntersectProduct > fIntersectBiggest) {
                                fIntersectBiggest = fIntersectProduct;
                                iBiggestIntersection = aIntersectDisps.IndexOf(dispCurrent);
                            }
                        }
                    }
                }
                // If every overlap had a product of zero, the index would stay -1 and the indexer
                // would fail. Rectangle.IntersectsWith returns false for rectangles that only
                // touch, so each reported overlap has a positive area and the index is always set.
                if (aIntersectDisps.Count > 0) {
                    dispBiggestIntersection = aIntersectDisps[iBiggestIntersection];
                    return true;
                }
                else
                    return false;
            }

            // </summary>
            // Removes the intersections of a display icon with other icons
            // </summary>
            // <param name="dispIcon">icon that shall be removed intersection for</param>
            // <param name="bAllowedToModifyIntialPosition">allow icon that intersects to be moved
            //  to a apparently correct location</param>
            private void RemoveIntersections(CDisplayIcon dispIconToRemoveIntersectionFor,
                bool bAllowedToModifyIntialPosition){

                bool bMovedHor = false;

                // Move the display to a valid position at first (For example if this display has
                // only one neighbor, but this one is the primary display). This prevents a display
                // from being attached in the GUI between two other displays, which will later on be
                // moved apart and thus the display in the middle would be hanging
                if (bAllowedToModifyIntialPosition)
                    RemoveIntersectionMoveToValidInitialPosition(dispIconToRemoveIntersectionFor, 
                        out bMovedHor);

                // Use a list of entouraged displays for recursively removing intersections with, because
                // of the neighborship list of the desired display icon
                CDisplayIconListBase aDisps2RemoveIntersectionsWith = new CDisplayIconListBase();
                aDisps2RemoveIntersectionsWith.Add(dispIconToRemoveIntersectionFor);

                // A breadth-first queue is used. Each icon that gets pushed away is queued again
                // so its own new overlaps are resolved in turn, which can cascade across the whole
                // row.
                while(aDisps2RemoveIntersectionsWith.Count != 0) {
                    CDisplayIcon dispIcon = aDisps2RemoveIntersectionsWith[0];
                    aDisps2RemoveIntersectionsWith.RemoveAt(0);

                    CDisplayIcon dispIntersect;
                    CDisplayIconListBase aIntersectDisps;
                    if (DetermineIntersections(dispIcon, out dispIntersect, out aIntersectDisps)) {
                        Point locationIntersect;
                        bool bMoveRight, bMoveLeft, bMoveDown, bMoveUp;
                        foreach (CDisplayIcon intersectDisp in aIntersectDisps) {
                            locationIntersect = intersectDisp.LocationPhysicalDisplay;

                            // The push direction follows the axis that the initial placement
                            // chose. If no initial placement ran, bMovedHor is false and all
                            // pushes are vertical.
                            if (bMovedHor) {
                                bMoveLeft = false;
                                bMoveRight = false;

                                // Determine left or right to primary
                                if (intersectDisp.IsLeftTo(m_dispPrimary))
                                    bMoveLeft = true;
                                else if (intersectDisp.IsRightTo(m_dispPrimary))
                                    bMoveRight = true;
                                else {
                                    // If the current display is the primary: If the other is not to the left of the current
                                    // primary say yes to right
                                    Point locationPhysicalPrimary = intersectDisp.LocationPhysicalDisplay;
                                    // This branch is reached for an icon that is neither left nor
                                    // right of the primary, which includes the primary itself. The
                                    // side is then chosen by the sign of its physical X, where 0
                                    // counts as left.
                                    if (locationPhysicalPrimary.X > 0)
                                        bMoveRight = true;
                                    else
                                        bMoveLeft = true;
                                }
                                if (bMoveLeft)
                                    locationIntersect.X = dispIcon.BoundPhysicalDisplay.Left - intersectDisp.BoundPhysicalDisplay.Width;
                                if (bMoveRight) {
                                    locationIntersect.X = dispIcon.BoundPhysicalDisplay.Right;
                                }
                            }
                            else {
                                bMoveDown = false;
                                bMoveUp = false;

                                // Determine up or down to primary
                                if (intersectDisp.IsAbove(m_dispPrimary))
                                    bMoveUp = true;
                                else if (intersectDisp.IsBelow(m_dispPrimary))
                                    bMoveDown = true;
                                else if (intersectDisp.LocationPhysicalDisplay.Y > 0)
                                    bMoveDown = true;
                                else
                                    bMoveUp = true;

                                if (bMoveUp)
                                    locationIntersect.Y = dispIcon.BoundPhysicalDisplay.Top - intersectDisp.BoundPhysicalDisplay.Height;
                                if (bMoveDown)
                                    locationIntersect.Y = dispIcon.BoundPhysicalDisplay.Bottom;
                            }

                            intersectDisp.LocationPhysicalDisplay = locationIntersect;

                            // Add icon to recursive intersection test
                            aDisps2RemoveIntersectionsWith.Add(intersectDisp);
                        }
                    }
                }
                // Neighbor links are rebuilt once, after all pushes are done, so contacts that
                // appear during the cascade are recorded.
                RefreshNeighborships();
            }

            // <summary>
            // Moves a display icon, that is intersecting with another display to a desired side of
            // the intersecting icon. This is helpfull, if a display has only one neighbor, which is 
            // the primary display. This intially scenario must be corrected, because if this display
            // is moved further apart from the primary, it will coincidently then run between two 
            // displays, which then are surprisingly moved apart on its entry, which abandones the 
            // former display.
            // </summary>
            // <param name="dispIcon">Display icon, that is currently beeing moved</param>
            // <param name="bMovedHor">indication, whether display icon has been moved in horizontal direction</param>
            private void RemoveIntersectionMoveToValidInitialPosition(CDisplayIcon dispIcon, out bool bMovedHor){
                bMovedHor = false;
                // The primary is never relocated by this step.
                if (dispIcon.IsPrimary) return;

                CDisplayIcon dispIntersect;
                CDisplayIconListBase aIntersectDisps;
                if (DetermineIntersections(dispIcon, out dispIntersect, out aIntersectDisps)) {

                    // If the primary display is among the intersecting displays, the primary display
                    // is used as the intersecting one, so that the display is placed relative to it.
                    if (aIntersectDisps.Contains(m_dispPrimary)) {
                        // When the primary is among the overlapping icons, the icon is always
                        // placed against the primary, even if another icon overlaps it more.
                        if (dispIntersect != m_dispPrimary) dispIntersect = m_dispPrimary;
                    }

                    Rectangle rIntersect = Rectangle.Intersect(dispIntersect.BoundPhysicalDisplay, dispIcon.BoundPhysicalDisplay);
                    float fIntersectHeight = (float)(rIntersect.Height * 100) / (float)dispIcon.BoundPhysicalDisplay.Height;
                    float fIntersectWidth = (float)(rIntersect.Width * 100) / (float)dispIcon.BoundPhysicalDisplay.Width;
                    Point intersectCenter = new Point((rIntersect.Left + rIntersect.Right) / 2,
                                              (rIntersect.Top + rIntersect.Bottom) / 2);
                    Point locationIntersectCenter = new Point((dispIntersect.BoundPhysicalDisplay.Left + dispIntersect.BoundPhysicalDisplay.Right) / 2,
                                                      (dispIntersect.BoundPhysicalDisplay.Top + dispIntersect.BoundPhysicalDisplay.Bottom) / 2);
                    // The icon moves along the axis with the smaller relative overlap. A strip
                    // that overlaps 100% in width and 10% in height therefore moves vertically,
                    // which is the cheaper direction to resolve.
                    if (fIntersectHeight < fIntersectWidth) {
                        // Display shall be moved vertically
                        Point locationNew = dispIcon.LocationPhysicalDisplay;

                        // Strategy is to move the intersecting display to the side, where it is closer
                        if (intersectCenter.Y > locationIntersectCenter.Y) {
                            // Move display to the bottom, if there is not the primary
                            if (dispIntersect.IsAbove(m_dispPrimary))
                                locationNew.Y = dispIntersect.BoundPhysicalDisplay.Bottom -
                                    dispIcon.BoundPhysicalDisplay.Height;
                            else
                                locationNew.Y = dispIntersect.BoundPhysicalDisplay.Bottom;
                        }
                        else {
                            // Move display to top
                            if (dispIntersect.IsAbove(m_dispPrimary))
                                locationNew.Y = dispIntersect.LocationPhysicalDisplay.Y -
                                    dispIcon.BoundPhysicalDisplay.Height;
                            else if (dispIntersect.IsBelow(m_dispPrimary))
                                locationNew.Y = dispIntersect.LocationPhysicalDisplay.Y;
                            else
                                locationNew.Y = dispIntersect.LocationPhysicalDisplay.Y -
                                    dispIcon.BoundPhysicalDisplay.Height;

                        }
                        dispIcon.LocationPhysicalDisplay = locationNew;
                    }
                    else {
                        // Display shall be moved horizontally
                        bMovedHor = true;

                        Point locationNew = dispIcon.LocationPhysicalDisplay;
                        // Strategy is to move the intersecting display to the side, where it is closer
                        if (intersectCenter.X > locationIntersectCenter.X) {
                            // Move display to the side that is, not the primary display side
                            if (dispIntersect.IsLeftTo(m_dispPrimary))
                                locationNew.X = dispIntersect.BoundPhysicalDisplay.Right -
                                    dispIcon.BoundPhysicalDisplay.Width;
                            else
                                locationNew.X = dispIntersect.BoundPhysicalDisplay.Right;
                        }
                        else {
                            // Move display
                            if (dispIntersect.IsLeftTo(m_dispPrimary))
                                locationNew.X = dispIntersect.LocationPhysicalDisplay.X -
                                    dispIcon.BoundPhysicalDisplay.Width;
                            else if (dispIntersect.IsRightTo(m_dispPrimary)) {
                                locationNew.X = dispIntersect.LocationPhysicalDisplay.X;
                            }
                            else
                                locationNew.X = dispIntersect.LocationPhysicalDisplay.X -
                                    dispIcon.BoundPhysicalDisplay.Width;
                        }
                        dispIcon.LocationPhysicalDisplay = locationNew;
                    }
                }
            }

            // <summary>
            // Determines, whether there are displays, having no connection to primary display.
            // If so, the nearest display icon on each cluster will be allocated.
            // The entire cluster will be shifted that way, that the closest displays will touch together.
            // This method will be called recursively, until ther is no disonnected cluster anymore.
            // </summary>
            private void ConnectAbandonedDisplays() {
                // Quasi esential displays are active but not related to primary display
                CDisplayIconListBase quasiEssentialDisps = new CDisplayIconListBase();

                // Without the primary in this list there is nothing to connect to; no cluster
                // could ever reach it, so the recursion below would never end.
                if (!Contains(m_dispPrimary))
                    return;

                // Find quasi-essential displays, which are separated in their own cluster
                foreach (CDisplayIcon dispIcon in this) {
                    // Every icon whose cluster lacks the primary is collected. The primary's own
                    // cluster includes the primary, so each pass ends with one more icon joined.
                    if (!dispIcon.Cluster.Contains(m_dispPrimary))
                        quasiEssentialDisps.Add(dispIcon);
                }

                // Check if there are quasi-essential displays
                if (quasiEssentialDisps.Count != 0) {
                    // determine the closest displays inside the quasi-essential clusters
                    CDisplayIcon dispIconMoveCandidate = null;
                    CDisplayIcon dispIconTargetCandidate = null;
                    int iDistanceMin = int.MaxValue;
                    foreach (CDisplayIcon quasiEssentialDisp in quasiEssentialDisps) {
                        // Only the pair with the smallest DistanceTo between a disconnected icon
                        // and any icon in the primary's cluster is joined per pass. The method
                        // then recurses, so each pass connects at least one more display until
                        // none remain apart.
                        foreach (CDisplayIcon neighborOfEssentialDisp in m_dispPrimary.Cluster) {
                            int iDistance = quasiEssentialDisp.DistanceTo(neighborOfEssentialDisp);
                            if (iDistance < iDistanceMin) {
                                iDistanceMin = iDistance;
                                dispIconTargetCandidate = neighborOfEssentialDisp;
                                dispIconMoveCandidate = quasiEssentialDisp;
                            }
                        }
                    }

                    // Move closest display and re-establish neighborships
                    dispIconMoveCandidate.MoveTo(dispIconTargetCandidate);
                    // Joining may create a new overlap. The joined icon keeps the position MoveTo
                    // gave it, and only the icons it overlaps are pushed aside.
                    RemoveIntersections(dispIconMoveCandidate, false);

                    // Recursive call until all quasi-erssential displays are connected
                    ConnectAbandonedDisplays();
                }
            }

            // <summary>
            // Refreshes the neighborships of all display icons in this active icon list
            // </summary>
            private void RefreshNeighborships() {
                // If the lest consists of only one element, this have no neighbors, because of alone
                if (Count == 1) {
                    CDisplayIcon dispIconAlone = this[0];
                    dispIconAlone.Neighbors.ClearAll();
                    return;
                }

                // clear helper list to store neighbors which are to be removed
                CDisplayIconListBase aNeighborsToRemove;

                // base calculations on refreshed neighborship of the passed icon
                foreach (CDisplayIcon dispIcon in this) {

                    // Stale entries are first collected and then removed, because a List cannot be
                    // modified while it is enumerated.
                    aNeighborsToRemove = new CDisplayIconListBase();

                    // First: Remove null and not existing references
                    foreach (CDisplayIcon dispIconNeighborLeft in dispIcon.Neighbors.OnTheLeft) {
                        // Remove intruders
                        if (!Contains(dispIconNeighborLeft) || !dispIcon.HasContactToTheLeftWith(dispIconNeighborLeft))
                            aNeighborsToRemove.Add(dispIconNeighborLeft);
                    }
                    // And remove them from list
                    foreach (CDisplayIcon dispNeighborToRemove in aNeighborsToRemove)
                        dispIcon.Neighbors.OnTheLeft.Remove(dispNeighborToRemove);
                    aNeighborsToRemove.Clear();

                    foreach (CDisplayIcon dispIconNeighborRight in dispIcon.Neighbors.OnTheRight) {
                        // Remove intruders
                        if (!Contains(dispIconNeighborRight) ||
                            !dispIcon.HasContactToTheRightWith(dispIconNeighborRight))
                        {
                            aNeighborsToRemove.Add(dispIconNeighborRight);
                        }
                    }
                    // And remove them from list
                    foreach (CDisplayIcon dispNeighborToRemove in aNeighborsToRemove)
                        dispIcon.Neighbors.OnTheRight.Remove(dispNeighborToRemove);
                    aNeighborsToRemove.Clear();

                    foreach (CDisplayIcon dispIconNeighborTop in dispIcon.Neighbors.OnTheTop) {
                        // Remove intruders
                        if (!Contains(dispIconNeighborTop) ||
                            !dispIcon.HasContactToTheTopWith(dispIconNeighborTop))
                        {
                            aNeighborsToRemove.Add(dispIconNeighborTop);
                        }
                    }
                    // And remove them from list
                    foreach (CDisplayIcon dispNeighborToRemove in aNeighborsToRemove)
                        dispIcon.Neighbors.OnTheTop.Remove(dispNeighborToRemove);
                    aNeighborsToRemove.Clear();

                    foreach (CDisplayIcon dispIconNeighborBottom in dispIcon.Neighbors.OnTheBottom) {
                        // Remove intruders
                        if (!Contains(dispIconNeighborBottom) ||
                            !dispIcon.HasContactToTheBottomWith(dispIconNeighborBottom))
                        {
                            aNeighborsToRemove.Add(dispIconNeighborBottom);
                        }
                    }
                    // And remove them from list
                    foreach (CDisplayIcon dispNeighborToRemove in aNeighborsToRemove) {
                        dispIcon.Neighbors.OnTheBottom.Remove(dispNeighborToRemove);
                    }
                    aNeighborsToRemove.Clear();

                    // Second: Remove corner neighbor
                    // upper left
                    if (dispIcon.Neighbors.OnUpperLeftCorner != null) {
                        if (!Contains(dispIcon.Neighbors.OnUpperLeftCorner))
                            dispIcon.Neighbors.OnUpperLeftCorner = null;
                        // Not on corner contact
                        else if (!dispIcon.UpperLeftTouchesLowerRightOf(dispIcon.Neighbors.OnUpperLeftCorner))
                            dispIcon.Neighbors.OnUpperLeftCorner = null;
                    }
                    // upper right
                    if (dispIcon.Neighbors.OnUpperRightCorner != null) {
                        if (!Contains(dispIcon.Neighbors.OnUpperRightCorner))
                            dispIcon.Neighbors.OnUpperRightCorner = null;
                        // Not on corner contact
                        else if (!dispIcon.UpperRightTouchesLowerLeftOf(dispIcon.Neighbors.OnUpperRightCorner))
                            dispIcon.Neighbors.OnUpperRightCorner = null;
                    }
                    // lower left
                    if (dispIcon.Neighbors.OnLowerLeftCorner != null) {
                        if (!Contains(dispIcon.Neighbors.OnLowerLeftCorner))
                            dispIcon.Neighbors.OnLowerLeftCorner = null;
                        // Not on corner contact
                        else if (!dispIcon.LowerLeftTouchesUpperRightOf(dispIcon.Neighbors.OnLowerLeftCorner))
                            dispIcon.Neighbors.OnLowerLeftCorner = null;
                    }
                    // lower right
                    if (dispIcon.Neighbors.OnLowerRightCorner != null) {
                        if (!Contains(dispIcon.Neighbors.OnLowerRightCorner))
                            dispIcon.Neighbors.OnLowerRightCorner = null;
                        // Not on corner contact
                        else if (!dispIcon.LowerRightTouchesUpperLeftOf(dispIcon.Neighbors.OnLowerRightCorner))
                            dispIcon.Neighbors.OnLowerRightCorner = null;
                    }
                }

                // Third - Find the new available neighbors
                foreach (CDisplayIcon dispIconCurrent in this) {

                    // Searching for neighbors of the current icon that are not yet in contact
                    foreach (CDisplayIcon dispIcon in this) {

                        // Don't check icon for neighborship with it own
                        if (dispIconCurrent != dispIcon) {

                            // search for left and right neighbors
                            if (dispIconCurrent.IntersectsVerticallyWith(dispIcon)) {
                                if (dispIconCurrent.HasContactToTheLeftWith(dispIcon))
                                    dispIconCurrent.Neighbors.OnTheLeft.Add(dispIcon);
                                else if (dispIconCurrent.HasContactToTheRightWith(dispIcon))
                                    dispIconCurrent.Neighbors.OnTheRight.Add(dispIcon);
                            }

                            // search for top and bottom neighbors
                            if (dispIconCurrent.IntersectsHorizontallyWith(dispIcon)) {
                                if (dispIconCurrent.HasContactToTheTopWith(dispIcon))
                                    dispIconCurrent.Neighbors.OnTheTop.Add(dispIcon);
                                else if (dispIconCurrent.HasContactToTheBottomWith(dispIcon))
                                    dispIconCurrent.Neighbors.OnTheBottom.Add(dispIcon);
                            }

                            // Corner neighbors
                            if (dispIconCurrent.UpperLeftTouchesLowerRightOf(dispIcon))
                                dispIconCurrent.Neighbors.OnUpperLeftCorner = dispIcon;
                            else if (dispIconCurrent.UpperRightTouchesLowerLeftOf(dispIcon))
                                dispIconCurrent.Neighbors.OnUpperRightCorner = dispIcon;
                            else if (dispIconCurrent.LowerLeftTouchesUpperRightOf(dispIcon))
                                dispIconCurrent.Neighbors.OnLowerLeftCorner = dispIcon;
                            else if (dispIconCurrent.LowerRightTouchesUpperLeftOf(dispIcon))
                                dispIconCurrent.Neighbors.OnLowerRightCorner = dispIcon;
                        }
                    }
                }
            }

            public CDisplayIconListActive() {
            }
        }

        private class CDisplayIconListInactive : CDisplayIconListBase {
            private CDisplayIconListActive m_ListOfActiveDispIcons;

            public CDisplayIconListInactive(CDisplayIconListActive ListOfActiveDispIcons) {
                m_ListOfActiveDispIcons = ListOfActiveDispIcons;
            }

            public override void Add(CDisplayIcon dispToAdd) {
                // Calculate new location. Because nobody is neighbor at the moment, the new
                // display icon appears to be the first one, first put it to (0, 0);
                Point newLocation = new Point(0, 0);

                // Initial adding to inactive displat icon list
                dispToAdd.LocationPhysicalDisplay = newLocation;

                // The first inactive icon is placed at the right edge of the active bounding box,
                // level with the top of the active display whose right edge is there. If none
                // matches, Y stays 0.
                if (Count == 0) {

                    // Get right edge of the entire arrangement
                    Rectangle rectBounds = m_ListOfActiveDispIcons.BoundsPhysical;
                    newLocation.X = rectBounds.Right;

                    // Get Y coord from top right display
                    foreach (CDisplayIcon display in m_ListOfActiveDispIcons) {
                        if (newLocation.X == display.BoundPhysicalDisplay.Right) {
                            newLocation.Y = display.BoundPhysicalDisplay.Top;
                            break;
                        }
                    }
                }
                else {
                    // Y coord = y of upper inactive display
                    newLocation.Y = this[0].BoundPhysicalDisplay.Y;

                    // X coord = right edge of the right inactive display
                    foreach (CDisplayIcon display in this) {
                        newLocation.X = Math.Max(newLocation.X, display.BoundPhysicalDisplay.Right);
                    }
                }
                dispToAdd.LocationPhysicalDisplay = newLocation;

                // Add
                base.Add(dispToAdd);
            }

            /// <summary>
            /// The gap left by a removed icon is closed by shifting only the icons after it in list
            /// order. This relies on the list order matching their left-to-right order.
            /// </summary>
            public override bool Remove(CDisplayIcon dispToRemove) {

                // Move the displays to the right of the removed one to the left as far the size of the removed one
                int iIndexDisplayRemoved = IndexOf(dispToRemove);
                // A missing icon gives IndexOf -1, so the loop starts at 0 and wrongly shifts
                // every icon by that icon's width.
                for (int i = iIndexDisplayRemoved + 1; i < Count; i++) {
                    CDisplayIcon dispToMoveLeft = this[i];
                    Point dispToMoveLeftLocation = dispToMoveLeft.LocationPhysicalDisplay;

                    dispToMoveLeftLocation.X = dispToMoveLeftLocation.X - dispToRemove.BoundPhysicalDisplay.Width;

                    dispToMoveLeft.LocationPhysicalDisplay = dispToMoveLeftLocation;
                }

                // Remove the displays
                return base.Remove(dispToRemove);
            }

            /// <summary>
            /// The whole inactive row is translated as one block, so its leftmost icon sits at the
            /// right edge of the active bounds, level with the top of the active display that forms
            /// that edge. The spacing inside the row is kept.
            /// </summary>
            internal void MoveDisplaysToValidLocation() {
                if (this.Count > 0) {
                    // Find left display among the inactive icons
                    CDisplayIcon dispIconLeftmost = null;

                    foreach (CDisplayIcon dispIcon in this) {
                        if (dispIcon.BoundPhysicalDisplay.Left == this.BoundsPhysical.Left) {
                            dispIconLeftmost = dispIcon;
                            break;
                        }
                    }
                    if (dispIconLeftmost != null) {

                        // Calculate new location of the leftmost display
                        Point newLocation = new Point(0, 0);
                        Rectangle rectBounds = m_ListOfActiveDispIcons.BoundsPhysical;
                        newLocation.X = rectBounds.Right;

                        foreach (CDisplayIcon display in m_ListOfActiveDispIcons) {
                            if (newLocation.X == display.BoundPhysicalDisplay.Right) {
                                newLocation.Y = display.BoundPhysicalDisplay.Top;
                                break;
                            }
                        }

                        int iHorOffset = newLocation.X - dispIconLeftmost.LocationPhysicalDisplay.X;
                        int iVerOffset = newLocation.Y - dispIconLeftmost.LocationPhysicalDisplay.Y;

                        // When the row is already in place, no icon locations are rewritten.
                        if ((iHorOffset != 0) || (iVerOffset != 0)) {
                            // Update location of each inactive display
                            foreach (CDisplayIcon dispIcon in this) {
                                newLocation = dispIcon.LocationPhysicalDisplay;
                                newLocation.X += iHorOffset;
                                newLocation.Y += iVerOffset;
                                dispIcon.LocationPhysicalDisplay = newLocation;
                            }
                        }
                    }
                }
            }
        }

        public class CSnapLine : IComparer {

            private int m_line;
            private int m_linePhysical;
            public CSnapLine(int line, int linePhysical) {
                m_line = line;
                m_linePhysical = linePhysical;
            }
            /// <summary>
            /// Two lines count as equal when either the icon coordinate or the physical coordinate
            /// matches, so a line that shares only its physical value with an existing one is
            /// treated as a duplicate and dropped. The result is never negative, so this works only
            /// as an equality test and cannot be used for sorting.
            /// </summary>
            public int Compare(Object o1, Object o2) {
                int iResult = 1;
                CSnapLine dimLine = (CSnapLine)o1;
                CSnapLine dimLine2 = (CSnapLine)o2;
                if ((dimLine.m_line == dimLine2.m_line) || (dimLine.m_linePhysical == dimLine2.m_linePhysical))
                    iResult = 0;

                return iResult;
            }
            public int value {
                get {
                    return m_line;
                }
            }
            public int valuePhy {
                get {
                    return m_linePhysical;
                }
            }
        }

        public class CSnapLines : IList<CSnapLine> {
            private ArrayList m_lines = new ArrayList();
            #region IList<CSnapLine> Members
            public int IndexOf(CSnapLine item) {
                return m_lines.IndexOf(item);
            }

            public void Insert(int index, CSnapLine item) {
                m_lines.Insert(index, item);
            }

            public void RemoveAt(int index) {
                m_lines.RemoveAt(index);
            }

            public CSnapLine this[int index] {
                get {
                    return (CSnapLine)m_lines[index];
                }
                set {
                    m_lines[index] = value;
                }
            }

            #endregion

            #region ICollection<CSnapLine> Members

            public void Add(CSnapLine item) {
                if (!Contains(item))
                    m_lines.Add(item);
            }

            public void Clear() {
                m_lines.Clear();
            }

            public bool Contains(CSnapLine item) {
                foreach (CSnapLine curLine in m_lines) {
                    // Duplicates are found through CSnapLine.Compare and not through reference
                    // equality. Each snap line list therefore keeps at most one line per icon
                    // coordinate and per physical coordinate.
                    if (curLine.Compare(curLine, item) == 0)
                        return true;
                }
                return false;
            }

            public void CopyTo(CSnapLine[] array, int arrayIndex) {
                m_lines.CopyTo(array, arrayIndex);
            }

            public int Count {
                get { return m_lines.Count; }
            }

            public bool IsReadOnly {
                get { return m_lines.IsReadOnly; }
            }

            /// <summary>
            /// The membership test uses Compare-equality, but ArrayList.Remove uses Equals, which
            /// here means reference equality. A line that matches only by value can return true
            /// even though nothing is removed.
            /// </summary>
            public bool Remove(CSnapLine item) {
                if (Contains(item)) {
                    m_lines.Remove(item);
                    return true;
                }
                return false;
            }

            #endregion
            #region IEnumerable<CSnapLine> Members

            public IEnumerator<CSnapLine> GetEnumerator() {
                foreach (CSnapLine value in m_lines) {
                    yield return value;
                }
            }
            #endregion
            #region IEnumerable Members
            IEnumerator System.Collections.IEnumerable.GetEnumerator() {
                return m_lines.GetEnumerator();
            }
            #endregion
        }
    }
}
