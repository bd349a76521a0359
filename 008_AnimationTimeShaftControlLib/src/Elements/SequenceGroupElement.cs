/*
 * Manages one group of sequence rows on the animation timeline. It owns child sequence elements
 * keyed by their ID. It keeps a SequenceGroupControl inside the parent player group's control in
 * step with its own state, and passes that control's mouse and drag input to the shared
 * GraphManager. The constructor builds the control, hooks its events and adds it to the host.
 * Uninit clears the children first and then undoes those steps, returning early once uninited is
 * set. Most queries (nodes by ID, point or rectangle, selected nodes, frame controllers) ask each
 * child sequence and join the results. The group's width follows the right-most node end, and a
 * strip at that edge lets a left-button drag shift every node by a snapped offset.
 */
using AnimationTimeShaftControlLib.Controls;
using AnimationTimeShaftControlLib.Managers;
using AnimationTimeShaftControlLib.Utils;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using Media = System.Windows.Media;

namespace AnimationTimeShaftControlLib.Elements
{
    public class SequenceGroupElement : BaseElement
    {
        /// <summary>
        /// Area in control coordinates where the pointer switches to Resize mode. It is rebuilt by
        /// UpdateAdjustRegion only when UpdateRegionWidth sees the width change.
        /// </summary>
        private Rect adjustRegion;
        private Media.Color backColor = GraphSetting.SequenceGroupControlDefaultBackgroundColor;
        /// <summary>
        /// Either None or Resize. Every real change calls RefreshControl so the header can redraw.
        /// </summary>
        private AdjustMode currentAdjustMode;
        /// <summary>
        /// Parent group, and the only path to the GraphManager and the host control. It is set to
        /// null in Uninit, so CurrentGraphManager and the canvas methods must not run after that.
        /// </summary>
        private PlayerGroupElement currentPlayerGroupElement;
        private SequenceGroupControl currentSequenceGroupControl;
        /// <summary>
        /// Anchor for a resize drag. It is set on left mouse down and then moved forward only by
        /// the snapped amount that was actually applied.
        /// </summary>
        private Point lastMousePosition;
        /// <summary>
        /// Child sequences keyed by ID. Adding an element whose ID is already present replaces the
        /// old entry.
        /// </summary>
        private Dictionary<int, SequenceElement> sequenceElementData = new Dictionary<int, SequenceElement>();
        /// <summary>
        /// Children are shown only while the group is both visible and expanded; see UpdateLayout.
        /// </summary>
        private bool expanded = true;

        public SequenceGroupElement(PlayerGroupElement playerGroupElement, int id)
            : base(id)
        {
            // Must be set before Init, because InitControl reads CurrentGraphManager and the
            // parent's control through this field.
            this.currentPlayerGroupElement = playerGroupElement;

            Init();
        }

        public bool Expanded
        {
            get
            {
                return expanded;
            }
            set
            {
                // Setting the same value does nothing, so no extra layout pass runs.
                if (expanded != value)
                {
                    expanded = value;

                    HandleExpandedChanged();
                }
            }
        }

        public Media.Color BackColor
        {
            get
            {
                return backColor;
            }
            set
            {
                if (value != backColor)
                {
                    backColor = value;

                    HandleBackColorChanged();
                }
            }
        }

        /// <summary>
        /// Returns the live dictionary, not a copy. Adding to it directly skips the control,
        /// sorting, selection and notification steps in AddSequenceElement.
        /// </summary>
        public Dictionary<int, SequenceElement> SequenceElementData
        {
            get
            {
                return sequenceElementData;
            }
        }

        internal AdjustMode AdjustMode
        {
            get
            {
                return currentAdjustMode;
            }
        }

        internal Rect AdjustRegion
        {
            get
            {
                return adjustRegion;
            }
        }

        internal SequenceGroupControl CurrentControl
        {
            get
            {
                return currentSequenceGroupControl;
            }
        }

        /// <summary>
        /// Forwards to the parent, so it fails once currentPlayerGroupElement has been cleared by
        /// Uninit.
        /// </summary>
        internal GraphManager CurrentGraphManager
        {
            get
            {
                return currentPlayerGroupElement.CurrentGraphManager;
            }
        }

        internal IEnumerable<SequenceElement> SequenceElements
        {
            get
            {
                return sequenceElementData.Values;
            }
        }

        public PlayerGroupElement CurrentPlayerGroupElement
        {
            get
            {
                return currentPlayerGroupElement;
            }
        }

        public int OrderNumber
        {
            get;
            internal set;
        }

        /// <summary>
        /// The name the editor reads OrderNumber by (1-based).
        /// </summary>
        public int OrderIndex
        {
            get { return OrderNumber; }
        }

        /// <summary>
        /// Passes the flag to each child sequence; the group itself draws no frame controllers.
        /// </summary>
        public void UpdateFrameControlerVisible(bool frameControlerVisible)
        {
            foreach (var sequenceElement in sequenceElementData.Values)
            {
                sequenceElement.UpdateFrameControlerVisible(frameControlerVisible);
            }
        }

        protected override void HandleActivatedChanged()
        {
            RefreshControl();
        }

        protected override void HandleSelectedChanged()
        {
            RefreshControl();
        }

        protected override void HandleNameChanged()
        {
            // The header is redrawn before listeners are told, so they see the new name on screen.
            RefreshControl();
            CurrentGraphManager.InvokeSequenceGroupNameChanged(this);
        }

        /// <summary>
        /// Hides or shows the control and the children, tells listeners, then asks the manager to
        /// redraw frame controllers for the new set of visible rows.
        /// </summary>
        protected override void HandleVisibleChanged()
        {
            UpdateLayout();
            CurrentGraphManager.InvokeSequenceGroupVisibleChanged(this);
            CurrentGraphManager.RefreshFrameControlerControl();
        }

        /// <summary>
        /// Expanding only changes the children's visibility (visible &amp;&amp; expanded); the
        /// group header stays as it is.
        /// </summary>
        private void HandleExpandedChanged()
        {
            UpdateLayout();
        }

        private void HandleBackColorChanged()
        {
            UpdateSequenceLabelBackground();
            CurrentGraphManager.InvokeSequenceGroupBackColorChanged(this);
        }

        /// <summary>
        /// Equality uses the ID alone. The object overload below returns false for null and for
        /// other types before calling this.
        /// </summary>
        public bool Equals(SequenceGroupElement sequenceGroupElement)
        {
            return this.id == sequenceGroupElement.ID;
        }

        public override bool Equals(object o)
        {
            return o is SequenceGroupElement && Equals(o as SequenceGroupElement);
        }

        /// <summary>
        /// Uses the ID, the same key as Equals, so equal groups hash the same.
        /// </summary>
        public override int GetHashCode()
        {
            return id;
        }

        private void Init()
        {
            // Default name built from the ID; for example, ID 3 gives "SequenceGroup3". It writes
            // the field directly, not the Name property that SetData uses.
            name = string.Format("SequenceGroup{0}", id);

            InitControl();
        }

        private void InitControl()
        {
            currentSequenceGroupControl = new SequenceGroupControl(this);
            // Starts at the sequence canvas width; later changes arrive through
            // UpdateControlWidth.
            currentSequenceGroupControl.Width = CurrentGraphManager.SequenceCanvas.Width;

            BindEvent();

            AddControlToCanvas();
        }

        /// <summary>
        /// Tears down every child and empties the dictionary without the veto checks and remove
        /// notifications that RemoveSequenceElement performs.
        /// </summary>
        internal override void ClearData()
        {
            foreach (SequenceElement sequenceElement in sequenceElementData.Values)
            {
                sequenceElement.Uninit();
            }
            sequenceElementData.Clear();

            base.ClearData();
        }

        /// <summary>
        /// The order matters. Children are cleared while the control and parent still exist. Events
        /// are unhooked before the control is removed. The parent reference is dropped only after
        /// RemoveControlFromCanvas, which reaches the host control through it.
        /// </summary>
        internal override void Uninit()
        {
            if (uninited)
            {
                return;
            }

            ClearData();

            UnbindEvent();

            currentSequenceGroupControl.Uninit();
            RemoveControlFromCanvas();
            currentSequenceGroupControl = null;

            data = null;
            currentPlayerGroupElement = null;

            base.Uninit();
        }

        private void BindEvent()
        {
            currentSequenceGroupControl.Loaded += new RoutedEventHandler(sequenceGroupControl_Loaded);
            currentSequenceGroupControl.LayoutUpdated += new System.EventHandler(sequenceGroupControl_LayoutUpdated);
            currentSequenceGroupControl.IsVisibleChanged += new DependencyPropertyChangedEventHandler(sequenceGroupControl_IsVisibleChanged);
            currentSequenceGroupControl.MouseDown += new MouseButtonEventHandler(sequenceGroupControl_MouseDown);
            currentSequenceGroupControl.MouseMove += new MouseEventHandler(sequenceGroupControl_MouseMove);
            currentSequenceGroupControl.MouseLeave += new MouseEventHandler(sequenceGroupControl_MouseLeave);
            currentSequenceGroupControl.DragEnter += new DragEventHandler(sequenceGroupControl_DragEnter);
            currentSequenceGroupControl.Drop += new DragEventHandler(sequenceGroupControl_Drop);
        }

        /// <summary>
        /// Removing handlers with new delegate instances works because delegates compare equal when
        /// their target and method match.
        /// </summary>
        private void UnbindEvent()
        {
            currentSequenceGroupControl.Loaded -= new RoutedEventHandler(sequenceGroupControl_Loaded);
            currentSequenceGroupControl.LayoutUpdated -= new System.EventHandler(sequenceGroupControl_LayoutUpdated);
            currentSequenceGroupControl.IsVisibleChanged -= new DependencyPropertyChangedEventHandler(sequenceGroupControl_IsVisibleChanged);
            currentSequenceGroupControl.MouseDown -= new MouseButtonEventHandler(sequenceGroupControl_MouseDown);
            currentSequenceGroupControl.MouseMove -= new MouseEventHandler(sequenceGroupControl_MouseMove);
            currentSequenceGroupControl.MouseLeave -= new MouseEventHandler(sequenceGroupControl_MouseLeave);
            currentSequenceGroupControl.DragEnter -= new DragEventHandler(sequenceGroupControl_DragEnter);
            currentSequenceGroupControl.Drop -= new DragEventHandler(sequenceGroupControl_Drop);
        }

        /// <summary>
        /// Positions can only be measured once the control is in the visual tree, so the first
        /// measurement happens here.
        /// </summary>
        private void sequenceGroupControl_Loaded(object sender, System.EventArgs e)
        {
            UpdateCenterPosition();
        }

        /// <summary>
        /// LayoutUpdated fires very often. The manager's flag lets one pass recompute every center
        /// position and then turns itself off, so later passes do nothing until the flag is set
        /// again.
        /// </summary>
        private void sequenceGroupControl_LayoutUpdated(object sender, System.EventArgs e)
        {
            if (!CurrentGraphManager.HandleSequenceGroupControlLayoutUpdated)
            {
                return;
            }
            CurrentGraphManager.UpdateCenterPosition();
            CurrentGraphManager.HandleSequenceGroupControlLayoutUpdated = false;
        }

        /// <summary>
        /// Any visibility change redraws the frame controllers. When the control becomes hidden,
        /// the canvas-level frame controllers are redrawn as well.
        /// </summary>
        private void sequenceGroupControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            CurrentGraphManager.RefreshFrameControlerControl();
            if (!(bool)e.NewValue)
            {
                CurrentGraphManager.RefreshCanvasFrameControlerControl();
            }
        }

        private void sequenceGroupControl_DragEnter(object sender, DragEventArgs e)
        {
            if (uninited)
            {
                return;
            }

            // A handler earlier in the route has already dealt with this drag, so it is not
            // forwarded a second time.
            if (e.Handled)
            {
                return;
            }

            CurrentGraphManager.InvokeOnElementDragEnter(this, e);

            // Marked handled so that handlers later in the route which check Handled, like this
            // one, skip it.
            e.Handled = true;
        }

        private void sequenceGroupControl_Drop(object sender, DragEventArgs e)
        {
            if (uninited)
            {
                return;
            }

            if (e.Handled)
            {
                return;
            }

            CurrentGraphManager.InvokeOnElementDragDrop(this, e);

            e.Handled = true;
        }

        private void sequenceGroupControl_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (uninited)
            {
                return;
            }

            // Any button except the middle one makes this group the selected and context group.
            // The exception is when Control is held and the manager reports a node selected: then
            // the current selection is left as it is.
            if (e.ChangedButton != MouseButton.Middle)
            {
                if (!Helper.CheckControlKeyPressed() || !CurrentGraphManager.NodeSelected)
                {
                    CurrentGraphManager.UpdateSelectedSequenceGroupElementGroup(this);
                    CurrentGraphManager.UpdateCurrentContextOperateSequenceGroupElement(this);
                }
            }

            // Only the left button can start a resize, so only a left press sets the mode and the
            // anchor.
            if (e.ChangedButton != MouseButton.Left)
            {
                return;
            }

            Point p = e.GetPosition(currentSequenceGroupControl);
            UpdateAdjustMode(p);
            lastMousePosition = p;
        }

        private void sequenceGroupControl_MouseUp(object sender, MouseEventArgs e)
        {
            if (uninited)
            {
                return;
            }

            ResetAdjustMode();
        }

        private void sequenceGroupControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (uninited)
            {
                return;
            }

            Point p = e.GetPosition(currentSequenceGroupControl);
            // With the left button down, movement drives a resize. Without it, movement only
            // decides whether the pointer is over the resize strip.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                HandleLeftMouseMove(p);
            }
            else
            {
                HandleMosueMove(p);
            }

            // Runs on every move, so the group under the pointer becomes the active one even
            // during a drag.
            CurrentGraphManager.ActivateSequenceGroupElement(this);
        }

        private void sequenceGroupControl_MouseLeave(object sender, MouseEventArgs e)
        {
            if (uninited)
            {
                return;
            }

            // Leaving the control ends any resize, so a later move without a fresh press cannot
            // resize.
            ResetAdjustMode();
        }

        private void HandleMosueMove(Point p)
        {
            UpdateAdjustMode(p);
        }

        private void HandleLeftMouseMove(Point p)
        {
            if (currentAdjustMode != AdjustMode.Resize)
            {
                return;
            }

            Resize(p);
        }

        /// <summary>
        /// p is in SequenceCanvas coordinates and is mapped through screen space into the control's
        /// own coordinates. The strict comparisons leave out points exactly on the border. Returns
        /// false after Uninit.
        /// </summary>
        internal bool PointInElement(Point p)
        {
            if (uninited)
            {
                return false;
            }

            Point screenPoint = CurrentGraphManager.SequenceCanvas.PointToScreen(p);
            Point point = currentSequenceGroupControl.PointFromScreen(screenPoint);

            return point.X > 0 && point.X < currentSequenceGroupControl.ActualWidth && point.Y > 0 && point.Y < currentSequenceGroupControl.ActualHeight;
        }

        private void Resize(Point p)
        {
            // The raw horizontal delta is snapped by the helper. A result of 0 means the step is
            // not yet reached: nothing moves and the anchor stays, so small movements build up.
            // For example, with the anchor at 100 and the pointer at 103, a result of 0 changes
            // nothing. If the pointer reaches 110 and the helper returns 10, every node moves 10
            // and the anchor becomes 110.
            double offset = p.X - lastMousePosition.X;
            double moveOffset = Helper.GetFormattedMoveOffset(CurrentGraphManager, offset);
            if (moveOffset == 0)
            {
                return;
            }

            ResizeNodeElement(moveOffset);

            lastMousePosition.X = lastMousePosition.X + moveOffset;
        }

        internal void UpdateCenterPosition()
        {
            // PointToScreen throws when the visual is not connected to a PresentationSource, so
            // measuring waits until the control is loaded, visible and attached.
            if (!(currentSequenceGroupControl.IsLoaded && currentSequenceGroupControl.Visibility == Visibility.Visible && PresentationSource.FromVisual(currentSequenceGroupControl) != null))
            {
                return;
            }

            Point p = new Point(0, 0);
            Point screenPoint = currentSequenceGroupControl.PointToScreen(p);
            // centerPosition becomes the control's top-left corner expressed in SequenceCanvas
            // coordinates.
            centerPosition = CurrentGraphManager.SequenceCanvas.PointFromScreen(screenPoint);

            foreach (var sequenceElement in sequenceElementData.Values)
            {
                sequenceElement.UpdateCenterPosition();
            }
        }

        /// <summary>
        /// Width is the largest node End across all sequences, or 0 if there are none. For example,
        /// nodes ending at 40 and 120 give a width of 120. The resize strip and the header are
        /// updated only when the width actually changes.
        /// </summary>
        internal void UpdateRegionWidth()
        {
            double rightLimit = 0;
            foreach (var sequenceElement in sequenceElementData.Values)
            {
                foreach (var nodeElement in sequenceElement.NodeElementData.Values)
                {
                    if (nodeElement.End > rightLimit)
                    {
                        rightLimit = nodeElement.End;
                    }
                }
            }

            if (width != rightLimit)
            {
                width = rightLimit;

                UpdateAdjustRegion();
                RefreshControl();
            }
        }

        private void ResetAdjustMode()
        {
            UpdateAdjustMode(AdjustMode.None);
        }

        private void UpdateAdjustRegion()
        {
            // The strip is SequenceGroupAdjustRegionWidth wide and ends 10 units past the width,
            // so part of the grab area lies just beyond the last node. It covers the default
            // height less one unit.
            double left = width - GraphSetting.SequenceGroupAdjustRegionWidth + 10;

            adjustRegion = new Rect(left, 0, GraphSetting.SequenceGroupAdjustRegionWidth, GraphSetting.SequenceGroupDefaultHeight - 1);
        }

        private void UpdateAdjustMode(Point p)
        {
            if (adjustRegion.Contains(p))
            {
                UpdateAdjustMode(AdjustMode.Resize);
            }
            else
            {
                UpdateAdjustMode(AdjustMode.None);
            }
        }

        /// <summary>
        /// RefreshControl runs only on a real mode change, so hovering inside the same area does
        /// not redraw on every move.
        /// </summary>
        private void UpdateAdjustMode(AdjustMode newAdjustMode)
        {
            if (currentAdjustMode != newAdjustMode)
            {
                currentAdjustMode = newAdjustMode;

                RefreshControl();
            }
        }

        /// <summary>
        /// Skips hidden sequences but does not check the group's own flags. It relies on
        /// UpdateLayout having already set each child's Visible to visible &amp;&amp; expanded.
        /// </summary>
        internal List<NodeElement> GetVisibleNodeElements()
        {
            List<NodeElement> nodeElementGroup = new List<NodeElement>();
            foreach (SequenceElement sequenceElement in sequenceElementData.Values)
            {
                if (!sequenceElement.Visible)
                {
                    continue;
                }

                nodeElementGroup.AddRange(sequenceElement.GetVisibleNodeElements());
            }

            return nodeElementGroup;
        }

        /// <summary>
        /// Returns the first match in dictionary enumeration order, or null if no sequence holds
        /// the ID.
        /// </summary>
        internal NodeElement GetNodeElement(int nodeID)
        {
            foreach (SequenceElement sequenceElement in sequenceElementData.Values)
            {
                NodeElement nodeElement = sequenceElement.GetNodeElement(nodeID);
                if (nodeElement != null)
                {
                    return nodeElement;
                }
            }

            return null;
        }

        internal NodeElement GetNodeElement(Point p)
        {
            foreach (SequenceElement sequenceElement in sequenceElementData.Values)
            {
                NodeElement nodeElement = sequenceElement.GetNodeElement(p);
                if (nodeElement != null)
                {
                    return nodeElement;
                }
            }

            return null;
        }

        /// <summary>
        /// A hidden or collapsed group contributes nothing to a rectangle selection.
        /// </summary>
        internal List<NodeElement> GetNodeElement(Rect rect)
        {
            List<NodeElement> noedElements = new List<NodeElement>();
            if (!visible || !expanded)
            {
                return noedElements;
            }

            foreach (SequenceElement sequenceElemnt in sequenceElementData.Values)
            {
                noedElements.AddRange(sequenceElemnt.GetNodeElement(rect));
            }

            return noedElements;
        }

        public List<NodeElement> GetSelectedNodeElementGroup()
        {
            List<NodeElement> selectedNoedElements = new List<NodeElement>();
            foreach (SequenceElement sequenceElemnt in sequenceElementData.Values)
            {
                selectedNoedElements.AddRange(sequenceElemnt.GetSelectedNodeElementGroup());
            }

            return selectedNoedElements;
        }

        /// <summary>
        /// Every node in every sequence, hidden ones included, moves by the same offset, so the
        /// whole group shifts as one block.
        /// </summary>
        private void ResizeNodeElement(double moveOffset)
        {
            foreach (SequenceElement sequenceElement in sequenceElementData.Values)
            {
                foreach (var nodeElement in sequenceElement.NodeElementData.Values)
                {
                    nodeElement.Move(moveOffset);
                }
            }
        }

        /// <summary>
        /// Children adjust their nodes first, and the width is then measured again from the new
        /// node ends.
        /// </summary>
        internal void AdjustNodePosition()
        {
            foreach (var sequenceElement in sequenceElementData.Values)
            {
                sequenceElement.AdjustNodePosition();
            }

            UpdateRegionWidth();
        }

        internal void ResetNodeMoveState()
        {
            // Iterates over a copy of the values rather than the dictionary itself.
            new List<SequenceElement>(sequenceElementData.Values).ForEach(a => a.ResetNodeMoveState());
        }

        private void SortSequenceElement()
        {
            List<SequenceElement> sortedSequenceElementGroup = GetSortedSequenceElementGroup();

            currentSequenceGroupControl.SortSequenceControl(sortedSequenceElementGroup);
        }

        private SequenceElement CreateSequenceElement(int typeID)
        {
            // The ID comes from the shared element manager. TypeID is set through the initializer
            // after the constructor has run.
            int newSequenceElementID = CurrentGraphManager.CurrentElementManager.GetSequenceElementID();
            SequenceElement sequenceElement = new SequenceElement(this, newSequenceElementID)
            {
                TypeID = typeID
            };

            return sequenceElement;
        }

        internal int AddSequenceElement(int typeID)
        {
            SequenceElement sequenceElement = CreateSequenceElement(typeID);
            AddSequenceElement(sequenceElement);

            return sequenceElement.ID;
        }

        /// <summary>
        /// Steps in order: store (replacing any entry with the same ID), place the control, match
        /// the canvas width, select the new sequence, reorder the controls, then notify.
        /// SetSequenceData calls this before loading the child's data, so listeners at that point
        /// see an element that is not yet filled in.
        /// </summary>
        internal void AddSequenceElement(SequenceElement sequenceElement)
        {
            sequenceElementData[sequenceElement.ID] = sequenceElement;

            sequenceElement.AddControlToCanvas();
            sequenceElement.UpdateControlWidth(CurrentGraphManager.SequenceCanvas.Width);

            CurrentGraphManager.SelectSequenceElement(sequenceElement);

            SortSequenceElement();

            CurrentGraphManager.InvokeAfterSequenceAdded(sequenceElement);
        }

        internal void RemoveSequenceElement(SequenceElement sequenceElement)
        {
            // Returning true from the before-removed notification cancels the removal.
            if (!sequenceElement.CanRemove)
            {
                return;
            }

            if (CurrentGraphManager.InvokeBeforeSequenceRemoved(sequenceElement))
            {
                return;
            }

            // The selection is cleared before the element leaves the dictionary, so the manager
            // never holds a selected sequence that has already been removed.
            if (CurrentGraphManager.SelectedSequenceElement == sequenceElement)
            {
                CurrentGraphManager.DeselectSelectedSequenceElement();
            }
            sequenceElementData.Remove(sequenceElement.ID);

            // Width is recomputed without the removed sequence's nodes.
            UpdateRegionWidth();

            sequenceElement.ClearData();

            CurrentGraphManager.InvokeAfterSequenceRemoved(sequenceElement);
            // Uninit comes after the after-removed notification, so listeners still receive an
            // intact element.
            sequenceElement.Uninit();
        }

        internal void ClearSequenceElement()
        {
            // Works on a copy because RemoveSequenceElement changes the dictionary. Elements that
            // cannot be removed, or whose removal is cancelled, stay in place.
            var sequenceElementGroup = new List<SequenceElement>(sequenceElementData.Values);
            sequenceElementGroup.ForEach(a => RemoveSequenceElement(a));
        }

        private void UpdateSequenceVisible(bool sequenceVisible)
        {
            foreach (SequenceElement sequenceElement in sequenceElementData.Values)
            {
                sequenceElement.Visible = sequenceVisible;
            }
        }

        public bool Contains(SequenceElement sequenceElement)
        {
            if (sequenceElementData.ContainsKey(sequenceElement.ID))
            {
                return true;
            }

            return false;
        }

        private List<int> GetSequenceIDGroup()
        {
            var idGroup = new List<int>(sequenceElementData.Keys);
            idGroup.Sort();

            return idGroup;
        }

        public List<SequenceElement> GetSortedSequenceElementGroup()
        {
            List<SequenceElement> sequenceElementGroup = new List<SequenceElement>(sequenceElementData.Values);
            // Returns a new list ordered by SequenceElement.CompareTo; the dictionary itself is
            // not reordered.
            sequenceElementGroup.Sort((a, b) => a.CompareTo(b));

            return sequenceElementGroup;
        }

        internal SequenceElement GetSequenceElement(int sequenceID)
        {
            if (sequenceElementData.ContainsKey(sequenceID))
            {
                return sequenceElementData[sequenceID];
            }

            return null;
        }

        internal SequenceElement GetSequenceElement(Point p)
        {
            // A hidden or collapsed group reports no hit. Otherwise the first sequence that
            // contains the point is returned.
            if (!visible || !expanded)
            {
                return null;
            }

            foreach (SequenceElement sequenceElement in sequenceElementData.Values)
            {
                if (sequenceElement.PointInElement(p))
                {
                    return sequenceElement;
                }
            }

            return null;
        }

        internal bool RemoveEmptySequenceElement()
        {
            // Candidates are collected first and removed afterwards, because removing entries
            // while enumerating a Dictionary throws.
            List<SequenceElement> removeSequenceElementGroup = new List<SequenceElement>();
            foreach (SequenceElement sequenceElement in sequenceElementData.Values)
            {
                if (sequenceElement.NodeElementData.Count == 0)
                {
                    removeSequenceElementGroup.Add(sequenceElement);
                }
            }

            foreach (SequenceElement sequenceElement in removeSequenceElementGroup)
            {
                RemoveSequenceElement(sequenceElement);
            }

            // Returns true when any empty sequence was found, even if its removal was cancelled.
            return removeSequenceElementGroup.Count > 0;
        }

        /// <summary>
        /// Recolors every child label first, then redraws the group header.
        /// </summary>
        private void UpdateSequenceLabelBackground()
        {
            foreach (SequenceElement sequenceElement in sequenceElementData.Values)
            {
                sequenceElement.UpdateGroupLabelBackground();
            }

            RefreshControl();
        }

        public List<FrameControler> GetAllFrameControler()
        {
            List<FrameControler> frameControlerGroup = new List<FrameControler>();
            foreach (var sequenceElement in sequenceElementData.Values)
            {
                frameControlerGroup.AddRange(sequenceElement.GetAllFrameControler());
            }

            return frameControlerGroup;
        }

        /// <summary>
        /// Hidden sequences are skipped entirely. Visible sequences are asked only for their own
        /// visible frame controllers.
        /// </summary>
        public List<FrameControler> GetAllVisibleFrameControler()
        {
            List<FrameControler> visibleFrameControlerGroup = new List<FrameControler>();
            foreach (var sequenceElement in sequenceElementData.Values)
            {
                if (!sequenceElement.Visible)
                {
                    continue;
                }

                visibleFrameControlerGroup.AddRange(sequenceElement.GetAllVisibleFrameControler());
            }

            return visibleFrameControlerGroup;
        }

        internal void RefreshFrameControlerControl(Rect viewportRect)
        {
            // A hidden or collapsed group draws no frame controllers for the viewport.
            if (!visible || !expanded)
            {
                return;
            }

            foreach (var sequenceElement in sequenceElementData.Values)
            {
                sequenceElement.RefreshFrameControlerControl(viewportRect);
            }
        }

        /// <summary>
        /// Returns early when the width is unchanged, so children are not touched on repeated calls
        /// with the same width.
        /// </summary>
        internal void UpdateControlWidth(double newWidth)
        {
            if (currentSequenceGroupControl.Width == newWidth)
            {
                return;
            }

            currentSequenceGroupControl.Width = newWidth;
            foreach (var sequenceElement in sequenceElementData.Values)
            {
                sequenceElement.UpdateControlWidth(newWidth);
            }
        }

        private void UpdateControlVisible()
        {
            // Collapsed rather than Hidden, so a hidden group takes up no layout space and the
            // rows below move up.
            currentSequenceGroupControl.Visibility = visible ? Visibility.Visible : Visibility.Collapsed;
        }

        internal void AddControlToCanvas()
        {
            currentPlayerGroupElement.CurrentPlayerGroupControl.AddSequenceGroupControl(currentSequenceGroupControl);
        }

        internal void RemoveControlFromCanvas()
        {
            currentPlayerGroupElement.CurrentPlayerGroupControl.RemoveSequenceGroupControl(currentSequenceGroupControl);
        }

        /// <summary>
        /// The group control follows visible, while the children follow visible &amp;&amp;
        /// expanded. For example, visible true and expanded false shows the header and hides every
        /// sequence.
        /// </summary>
        internal void UpdateLayout()
        {
            UpdateControlVisible();

            bool sequenceVisible = visible && expanded;
            UpdateSequenceVisible(sequenceVisible);
        }

        public override void RefreshControl()
        {
            // After Uninit the control is null, so a late refresh does nothing.
            if (currentSequenceGroupControl == null)
            {
                return;
            }

            currentSequenceGroupControl.RefreshHeader();
        }

        #region 数据交互
        /// <summary>
        /// The keys "name", "backColor" and "sequenceData" are read with the indexer, so each must
        /// be present. Name and BackColor are set through their properties, so their change
        /// handlers run. Child sequences are loaded last.
        /// </summary>
        internal override void SetData(Dictionary<string, object> elementData)
        {
            base.SetData(elementData);

            Name = elementData["name"] as string;
            BackColor = Helper.String2Color(elementData["backColor"] as string);

            var sequenceData = elementData["sequenceData"] as Dictionary<int, object>;
            SetSequenceData(sequenceData);
        }

        internal override Dictionary<string, object> GetData()
        {
            // Writes the same three keys that SetData reads, on top of the base class's entries.
            var result = base.GetData();
            result["name"] = name;
            result["backColor"] = Helper.Color2String(backColor);
            result["sequenceData"] = GetSequenceData();

            return result;
        }

        /// <summary>
        /// Children keep their stored IDs instead of taking new ones from the element manager. Each
        /// child is added, and so notified and sorted, before its data is set.
        /// </summary>
        private void SetSequenceData(Dictionary<int, object> data)
        {
            foreach (int id in data.Keys)
            {
                SequenceElement sequenceElement = new SequenceElement(this, id);
                AddSequenceElement(sequenceElement);

                sequenceElement.SetData(data[id] as Dictionary<string, object>);
            }
        }

        /// <summary>
        /// One data dictionary per sequence, keyed by that sequence's ID, matching what
        /// SetSequenceData expects.
        /// </summary>
        private Dictionary<int, object> GetSequenceData()
        {
            var result = new Dictionary<int, object>();
            foreach (SequenceElement sequenceElement in sequenceElementData.Values)
            {
                result[sequenceElement.ID] = sequenceElement.GetData();
            }

            return result;
        }
        #endregion
    }
}
