/*
 * Models one sequence group in the timeline: it owns a dictionary of sequence elements keyed by
 * ID, builds a SequenceGroupControl for itself and places that control inside its player group's
 * control. Property changes and mouse or drag events on the control are turned into state updates
 * here and into notifications on the graph manager, which is reached through the player group.
 * Most queries and bulk operations, such as hit tests, selection, frame controllers and node
 * moves, are passed to each sequence element and their results merged. The group's width follows
 * the furthest node end and places a resize strip; a left-button drag in that strip moves nodes.
 * GetData and SetData turn the group and its sequences into a string-keyed dictionary and back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Resources;
using System.Windows.Media.Animation;

using AnimationTimeShaftControlLib.Managers;
using AnimationTimeShaftControlLib.Controls;
using AnimationTimeShaftControlLib.Utils;

namespace AnimationTimeShaftControlLib.Elements {
    public class SequenceGroupElement : BaseElement{
        /// <summary>
        /// Starts from the GraphSetting default; the BackColor setter pushes later changes to the
        /// sequence labels.
        /// </summary>
        private Color backColor = GraphSetting.SequenceGroupControlDefaultBackgroundColor;
        /// <summary>
        /// Hit-test strip for resize drags, in the control's own coordinates; UpdateAdjustRegion
        /// rebuilds it whenever the width changes.
        /// </summary>
        private Rect adjustRegion;
        private bool expanded = true;
        /// <summary>
        /// Sequences owned by this group, keyed by sequence ID; ClearData uninitialises each one
        /// before emptying the dictionary.
        /// </summary>
        private Dictionary<int, SequenceElement> sequenceElementData = new Dictionary<int, SequenceElement>();
        /// <summary>
        /// Drag anchor: set on a left press, then moved forward only by the snapped offset that
        /// Resize actually applies.
        /// </summary>
        private Point lastMousePosition;
        /// <summary>
        /// Either None or Resize; changing it refreshes the header.
        /// </summary>
        private AdjustMode currentAdjustMode;
        private PlayerGroupElement currentPlayerGroupElement;
        private SequenceGroupControl currentSequenceGroupControl;

        public SequenceGroupElement(PlayerGroupElement playerGroupElement, int id) : base(id) {
            // Must be stored before Init runs, because CurrentGraphManager reads through it while
            // the control is created and sized.
            currentPlayerGroupElement = playerGroupElement;
            Init();
        }

        #region property
        /// <summary>
        /// Collapsing hides the sequences but leaves the group control visible; see UpdateLayout.
        /// </summary>
        public bool Expanded {
            get { return expanded; }
            set {
                if (expanded != value) {
                    expanded = value;
                    HandleExpandedChanged();
                }
            }
        }

        public Color BackColor {
            get { return backColor; }
            set {
                if (value != backColor) {
                    backColor = value;
                    HandleBackColorChanged();
                }
            }
        }

        public Dictionary<int, SequenceElement> SequenceElementData { get { return sequenceElementData; } }
        internal AdjustMode AdjustMode{get{return currentAdjustMode;}}
        internal Rect AdjustRegion { get { return adjustRegion; } }
        internal SequenceGroupControl CurrentControl { get { return currentSequenceGroupControl; } }
        /// <summary>
        /// Resolved through the player group on every call, so it is usable only while that
        /// reference is set; Uninit clears it.
        /// </summary>
        internal GraphManager CurrentGraphManager {get{return currentPlayerGroupElement.CurrentGraphManager;}}
        public PlayerGroupElement CurrentPlayerGroupElement { get { return currentPlayerGroupElement; } }
        public int OrderIndex { get; internal set; }
        #endregion

        #region HandlePropertiesChanged
        protected override void HandleActivatedChanged() {
            RefreshControl();
        }

        protected override void HandleSelectedChanged() {
            RefreshControl();
        }

        protected override void HandleNameChanged() {
            RefreshControl();
            CurrentGraphManager.InvokeSequenceGroupNameChanged(this);
        }

        /// <summary>
        /// Visibility affects both the group control and its sequences, so the layout is updated
        /// before listeners and frame controllers are told.
        /// </summary>
        protected override void HandleVisibleChanged() {
            UpdateLayout();
            CurrentGraphManager.InvokeSequenceGroupVisibleChanged(this);
            CurrentGraphManager.RefreshFrameControlerControl();
        }

        private void HandleExpandedChanged() {
            UpdateLayout();
        }

        private void HandleBackColorChanged() {
            UpdateSequenceLabelBackground();
            CurrentGraphManager.InvokeSequenceGroupBackColorChanged(this);
        }
        #endregion


        #region method
        #region override method
        /// <summary>
        /// Equality is by ID alone, and GetHashCode returns that ID, so both agree when groups are
        /// used in dictionaries or sets.
        /// </summary>
        public override bool Equals(object o) {
            return (o is SequenceGroupElement) && Equals(o as SequenceGroupElement);
        }

        public override int GetHashCode() {
            return id;
        }
        #endregion

        #region new method
        public bool Equals(SequenceGroupElement sequenceGroupElement) {
            return id == sequenceGroupElement.ID;
        }

        #region init
        private void Init() {
            // Writes the field directly instead of the property; for example, ID 3 gives the
            // default name SequenceGroup3.
            name = String.Format("SequenceGroup{0}", id);
            InitControl();
        }

        private void InitControl() {
            currentSequenceGroupControl = new SequenceGroupControl(this);
            // Starts at the sequence canvas width; UpdateControlWidth keeps it in step afterwards.
            currentSequenceGroupControl.Width = CurrentGraphManager.SequenceCanvas.Width;
            // Events are hooked before the control joins the canvas.
            BindEvent();
            AddControlToCanvas();
        }
        #endregion

        internal override void ClearData() {
            foreach(SequenceElement sequenceElement in sequenceElementData.Values) {
                sequenceElement.Uninit();
            }
            sequenceElementData.Clear();
            base.ClearData();
        }

        internal override void Uninit() {
            // Repeat calls return at once.
            if (uninited) {
                return;
            }
            ClearData();
            UnbindEvent();
            currentSequenceGroupControl.Uninit();
            // Must run before the references below are nulled, since removal goes through both the
            // player group and the control.
            RemoveControlFromCanvas();
            currentSequenceGroupControl = null;
            data = null;
            currentPlayerGroupElement = null;
            base.Uninit();
        }

        #region BindEvent UnbindEvent
        private void BindEvent() {
            currentSequenceGroupControl.LayoutUpdated += new EventHandler(sequenceGroupControl_LayoutUpdated);
            currentSequenceGroupControl.IsVisibleChanged += new DependencyPropertyChangedEventHandler(sequenceGroupControl_IsVisibleChanged);
            currentSequenceGroupControl.MouseDown += new MouseButtonEventHandler(sequenceGroupControl_MouseDown);
            currentSequenceGroupControl.MouseMove += new MouseEventHandler(sequenceGroupControl_MouseMove);
            currentSequenceGroupControl.MouseLeave += new MouseEventHandler(sequenceGroupControl_MouseLeave);
            currentSequenceGroupControl.DragEnter += new DragEventHandler(sequenceGroupControl_DragEnter);
            currentSequenceGroupControl.Drop += new DragEventHandler(sequenceGroupControl_Drop);
        }

        private void UnbindEvent() {
            // Removing a freshly built delegate works because delegates compare equal by target
            // and method.
            currentSequenceGroupControl.LayoutUpdated -= new EventHandler(sequenceGroupControl_LayoutUpdated);
            currentSequenceGroupControl.IsVisibleChanged -= new DependencyPropertyChangedEventHandler(sequenceGroupControl_IsVisibleChanged);
            currentSequenceGroupControl.MouseDown -= new MouseButtonEventHandler(sequenceGroupControl_MouseDown);
            currentSequenceGroupControl.MouseMove -= new MouseEventHandler(sequenceGroupControl_MouseMove);
            currentSequenceGroupControl.MouseLeave -= new MouseEventHandler(sequenceGroupControl_MouseLeave);
            currentSequenceGroupControl.DragEnter -= new DragEventHandler(sequenceGroupControl_DragEnter);
            currentSequenceGroupControl.Drop -= new DragEventHandler(sequenceGroupControl_Drop);
        }
        #endregion
        #endregion


        private void sequenceGroupControl_LayoutUpdated(object sender, EventArgs e) {
            // LayoutUpdated fires on every layout pass; the manager's flag makes this one-shot, so
            // the first group to see it recentres and then clears the flag.
            if (!CurrentGraphManager.HandleSequenceGroupControlLayoutUpdated) {
                return;
            }
            CurrentGraphManager.UpdateCenterPosition();
            CurrentGraphManager.HandleSequenceGroupControlLayoutUpdated = false;
        }

        private void sequenceGroupControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e) {
            CurrentGraphManager.RefreshFrameControlerControl();
            // The canvas-level frame controller refresh is added only when the control becomes
            // hidden.
            if ((bool)e.NewValue == false) {
                CurrentGraphManager.RefreshCanvasFrameControlerControl();
            }
        }

        private void sequenceGroupControl_DragEnter(object sender, DragEventArgs e) {
            if (uninited) {
                return;
            }
            // Skip if a deeper element already handled this routed event; marking it handled below
            // keeps enclosing elements from raising it again.
            if (e.Handled) {
                return;
            }
            CurrentGraphManager.InvokeOnElementDragEnter(this, e);
            e.Handled = true;
        }

        private void sequenceGroupControl_Drop(object sender, DragEventArgs e) {
            if (uninited) {
                return;
            }
            // Same handled-check and marking as DragEnter.
            if (e.Handled) {
                return;
            }
            CurrentGraphManager.InvokeOnElementDragDrop(this, e);
            e.Handled = true;
        }

        private void sequenceGroupControl_MouseDown(object sender, MouseButtonEventArgs e) {
            if (uninited) {
                return;
            }
            // Any button except middle selects this group and makes it the context target, unless
            // Helper.CheckControlKeyPressed is true while a node is selected, which leaves the
            // selection as it is.
            if (e.ChangedButton != MouseButton.Middle) {
                if (!Helper.CheckControlKeyPressed() || !CurrentGraphManager.NodeSelected) {
                    CurrentGraphManager.UpdateSelectedSequenceGroupElementGroup(this);
                    CurrentGraphManager.UpdateCurrentContextOperateSequenceGroupElement(this);
                }
            }
            // Only a left press can start a resize: it sets the mode from the press point and
            // records the drag anchor.
            if (e.ChangedButton != MouseButton.Left) {
                return;
            }
            Point p = e.GetPosition(currentSequenceGroupControl);
            UpdateAdjustMode(p);
            lastMousePosition = p;
        }

        private void sequenceGroupControl_MouseUp(object sender, MouseEventArgs e) {
            if (uninited) {
                return;
            }
            ResetAdjustMode();
        }

        private void sequenceGroupControl_MouseMove(object sender, MouseEventArgs e) {
            if (uninited) {
                return;
            }
            Point p = e.GetPosition(currentSequenceGroupControl);
            // While the left button is held the mode is not re-evaluated, so a drag begun in the
            // resize strip keeps resizing after the pointer leaves the strip, until MouseLeave
            // resets it.
            if (e.LeftButton == MouseButtonState.Pressed) {
                HandleLeftMouseMove(p);
            }
            else {
                HandleMosueMove(p);
            }
            // Every move, with or without a button held, makes this the activated group.
            CurrentGraphManager.ActivateSequenceGroupElement(this);
        }

        private void sequenceGroupControl_MouseLeave(object sender, MouseEventArgs e) {
            if (uninited) {
                return;
            }
            // Leaving the control ends any resize drag.
            ResetAdjustMode();
        }

        private void HandleMosueMove(Point p) {
            UpdateAdjustMode(p);
        }

        private void HandleLeftMouseMove(Point p) {
            if (currentAdjustMode != AdjustMode.Resize) {
                return;
            }
            Resize(p);
        }

        /// <summary>
        /// Takes a point in sequence canvas coordinates, maps it through screen space into this
        /// control's coordinates and tests it against the actual size; points exactly on an edge
        /// count as outside.
        /// </summary>
        internal bool PointInElement(Point p) {
            if (uninited) {
                return false;
            }
            Point p1 = CurrentGraphManager.SequenceCanvas.PointToScreen(p);
            Point p2 = currentSequenceGroupControl.PointFromScreen(p1);
            return p2.X > 0 && p2.X < currentSequenceGroupControl.ActualWidth && 
                p2.Y > 0 && p2.Y < currentSequenceGroupControl.ActualHeight;
        }

        private void Resize(Point p) {
            double xOffset = p.X - lastMousePosition.X;
            // The raw offset from the anchor is snapped by Helper.GetFormattedMoveOffset; a zero
            // result leaves the anchor unchanged, so small moves add up across events.
            double formattedXOffset = Helper.GetFormattedMoveOffset(CurrentGraphManager, xOffset);
            if (formattedXOffset == 0) {
                return;
            }
            ResizeNodeElement(formattedXOffset);
            // The anchor moves by the applied offset, not the raw one, so any unsnapped remainder
            // carries over: with a raw 7 and an applied 5, the leftover 2 is part of the next
            // difference.
            lastMousePosition.X = lastMousePosition.X + formattedXOffset;
        }


        internal void UpdateCenterPosition() {
            foreach(SequenceElement sequenceElement in sequenceElementData.Values) {
                sequenceElement.UpdateCenterPosition();
            }
        }

        /// <summary>
        /// Width becomes the largest node End across all sequences, or 0 when there are none; for
        /// example, nodes ending at 120 and 300 give 300. The strip and header are rebuilt only
        /// when this value changes.
        /// </summary>
        internal void UpdateRegionWidth() {
            double newRegionWidth = 0;
            foreach(SequenceElement sequenceElement in sequenceElementData.Values) {
                foreach(NodeElement nodeElement in sequenceElement.NodeElementData.Values) {
                   if (nodeElement.End > newRegionWidth) {
                        newRegionWidth = nodeElement.End;
                   }
                }
            }
            if (this.width != newRegionWidth) {
                this.width = newRegionWidth;
                UpdateAdjustRegion();
                RefreshControl();
            }
        }

        private void ResetAdjustMode() {
            UpdateAdjustMode(AdjustMode.None);
        }

        private void UpdateAdjustRegion() {
            // The strip's right edge is at width plus the label column: with width 300 it runs
            // from 300 + SequenceLabelWidth - SequenceGroupAdjustRegionWidth to 300 +
            // SequenceLabelWidth, and its height is the default group height less the border.
            double startX = width - GraphSetting.SequenceGroupAdjustRegionWidth + GraphSetting.SequenceLabelWidth;
            adjustRegion = new Rect(startX, 0, GraphSetting.SequenceGroupAdjustRegionWidth, GraphSetting.SequenceGroupDefaultHeight - GraphSetting.BorderWidth);
        }

        private void UpdateAdjustMode(Point p) {
            if (adjustRegion.Contains(p)) {
                UpdateAdjustMode(AdjustMode.Resize);
            }
            else {
                UpdateAdjustMode(AdjustMode.None);
            }
        }

        private void UpdateAdjustMode(AdjustMode newAdjustMode) {
            // Refreshes only on a real change, so plain mouse moves do not redraw the header each
            // time.
            if (currentAdjustMode != newAdjustMode) {
                currentAdjustMode = newAdjustMode;
                RefreshControl();
            }
        }


        /// <summary>
        /// Returns the first match in dictionary enumeration order, or null when no sequence has
        /// the node.
        /// </summary>
        internal NodeElement GetNodeElement(int nodeID) {
            foreach(SequenceElement sequenceElement in sequenceElementData.Values) {
                NodeElement nodeElement = sequenceElement.GetNodeElement(nodeID);
                if (nodeElement != null) {
                    return nodeElement;
                }
            }
            return null;
        }

        internal NodeElement GetNodeElement(Point p) {
            foreach (SequenceElement sequenceElement in sequenceElementData.Values) {
                NodeElement nodeElement = sequenceElement.GetNodeElement(p);
                if (nodeElement != null) {
                    return nodeElement;
                }
            }
            return null;
        }

        /// <summary>
        /// Unlike the ID and point lookups, this rectangle query returns an empty list when the
        /// group is hidden or collapsed.
        /// </summary>
        internal List<NodeElement> GetNodeElement(Rect rect) {
            List<NodeElement> nodeElementGroup = new List<NodeElement>();
            if (visible == false || expanded == false) {
                return nodeElementGroup;
            }
            foreach (SequenceElement sequenceElement in sequenceElementData.Values) {
                nodeElementGroup.AddRange(sequenceElement.GetNodeElement(rect));
            }
            return nodeElementGroup;
        }

        public List<NodeElement> GetSelectedNodeElementGroup() {
            List<NodeElement> selectedNodeElementGroup = new List<NodeElement>();
            foreach (SequenceElement sequenceElement in sequenceElementData.Values) {
                selectedNodeElementGroup.AddRange(sequenceElement.GetSelectedNodeElementGroup());
            }
            return selectedNodeElementGroup;
        }

        /// <summary>
        /// Shifts every node in every sequence by the same offset; this is what a drag on the
        /// resize strip does.
        /// </summary>
        private void ResizeNodeElement(double moveOffset) {
            foreach(SequenceElement sequenceElement in sequenceElementData.Values) {
                foreach(NodeElement nodeElement in sequenceElement.NodeElementData.Values) {
                    nodeElement.Move(moveOffset);
                }
            }
        }

        internal void AdjustNodePosition() {
            foreach(SequenceElement sequenceElement in sequenceElementData.Values) {
                sequenceElement.AdjustNodePosition();
            }
        }

        internal void ResetNodeMoveState() {
            // Iterates over a copy of the values, so the dictionary can change during the calls
            // without breaking the loop.
            new List<SequenceElement>(sequenceElementData.Values).ForEach((a) => { a.ResetNodeMoveState(); });
        }

        private void SortSequenceElement() {
            //排序不会改变SequenceElementData的数据 使用原数据排序
            List<SequenceElement> sortedSequenceGroupElementGroup = GetSortedSequenceElementGroup();
            currentSequenceGroupControl.SortSequenceControl(sortedSequenceGroupElementGroup);
        }


        private SequenceElement CreateSequenceElement(int typeID) {
            // The new ID comes from the element manager, not from this group.
            int id = CurrentGraphManager.CurrentElementManager.GetSequenceElementID();
            SequenceElement sequenceElement = new SequenceElement(this, id) { TypeID = typeID };
            return sequenceElement;
        }

        internal int AddSequenceElement(int typeID) {
            SequenceElement sequenceElement = CreateSequenceElement(typeID);
            AddSequenceElement(sequenceElement);
            return sequenceElement.ID;
        }

        internal void AddSequenceElement(SequenceElement sequenceElement) {
            // Indexer assignment replaces any entry that has the same ID.
            sequenceElementData[sequenceElement.ID] = sequenceElement;
            // The control is placed and sized before the element is selected and the controls are
            // re-sorted; listeners are told last.
            sequenceElement.AddControlToCanvas();
            sequenceElement.UpdateControlWidth(CurrentGraphManager.SequenceCanvas.Width);
            CurrentGraphManager.SelectSequenceElement(sequenceElement);
            SortSequenceElement();
            CurrentGraphManager.InvokeAfterSequenceAdded(sequenceElement);
        }

        internal void RemoveSequenceElement(SequenceElement sequenceElement) {
            // Stops when CanRemove is false or when InvokeBeforeSequenceRemoved returns true.
            if (sequenceElement.CanRemove == false || CurrentGraphManager.InvokeBeforeSequenceRemoved(sequenceElement)) {
                return;
            }
            // Deselect first so the manager's selection does not point at a sequence that is being
            // removed.
            if (ReferenceEquals(CurrentGraphManager.SelectedSequenceElement, sequenceElement)) {
                CurrentGraphManager.DeselectSelectedSequenceElement();
            }
            sequenceElementData.Remove(sequenceElement.ID);
            // Recomputed after the removal, so the removed sequence's nodes no longer count toward
            // the width.
            UpdateRegionWidth();
            sequenceElement.ClearData();
            // Listeners receive the element after its data is cleared but before Uninit runs.
            CurrentGraphManager.InvokeAfterSequenceRemoved(sequenceElement);
            sequenceElement.Uninit();
        }

        private void UpdateSequenceVisible(bool sequenceVisible) {
            foreach (SequenceElement sequenceElement in sequenceElementData.Values) {
                sequenceElement.Visible = sequenceVisible;
            }
        }

        public bool Contains(SequenceElement sequenceElement) {
            // Matches by ID only, so a different instance with the same ID also counts.
            if(sequenceElementData.ContainsKey(sequenceElement.ID)){
                return true;
            }
            return false;
        }

        private List<int> GetSequenceIDGroup() {
            List<int> sequenceIDGroup = new List<int>(sequenceElementData.Keys);
            sequenceIDGroup.Sort();
            return sequenceIDGroup;
        }

        public List<SequenceElement> GetSortedSequenceElementGroup() {
            List<SequenceElement> sequenceElementGroup = new List<SequenceElement>(sequenceElementData.Values);
            // The order comes from SequenceElement.CompareTo; only the returned copy is sorted.
            sequenceElementGroup.Sort((SequenceElement a, SequenceElement b) => { return a.CompareTo(b); });
            return sequenceElementGroup;
        }

        public SequenceElement GetFirstSequenceElement() {
            // Picks the lowest ID, not the CompareTo order; on an empty group the [0] index throws
            // ArgumentOutOfRangeException.
            List<int> sequenceIDGroup = GetSequenceIDGroup();
            int id = sequenceIDGroup[0];
            SequenceElement sequenceElement = sequenceElementData[id];
            return sequenceElement;
        }

        internal SequenceElement GetSequenceElement(int sequenceID) {
            if(sequenceElementData.ContainsKey(sequenceID)){
                return sequenceElementData[sequenceID];
            }
            return null;
        }

        internal SequenceElement GetSequenceElement(Point p) {
            // Hidden or collapsed groups match no point.
            if (visible == false || expanded == false) {
                return null;
            }
            foreach (SequenceElement sequenceElement in sequenceElementData.Values) {
                if (sequenceElement.PointInElement(p)) {
                    return sequenceElement;
                }
            }
            return null;
        }

        internal bool RemoveEmptySequenceElement() {
            // Empty sequences are gathered first, since removing entries while enumerating the
            // dictionary would throw.
            List<SequenceElement> emptySequenceElementGroup = new List<SequenceElement>();
            foreach (SequenceElement sequenceElement in sequenceElementData.Values) {
                if (sequenceElement.NodeElementData.Count == 0) {
                    emptySequenceElementGroup.Add(sequenceElement);
                }
            }
            foreach (SequenceElement sequenceElement in emptySequenceElementGroup) {
                RemoveSequenceElement(sequenceElement);
            }
            // True whenever an empty sequence was found, even if RemoveSequenceElement declined to
            // remove it.
            return emptySequenceElementGroup.Count > 0;
        }

        private void UpdateSequenceLabelBackground() {
            foreach (SequenceElement sequenceElement in sequenceElementData.Values) {
                sequenceElement.UpdateGroupLabelBackground();
            }
            RefreshControl();
        }
        #region frame controler right menu operate
        public List<FrameControler> GetAllFrameControler() {
            List<FrameControler> frameControlerGroup = new List<FrameControler>();
            foreach (SequenceElement sequenceElement in sequenceElementData.Values) {
                frameControlerGroup.AddRange(sequenceElement.GetAllFrameControler());
            }
            return frameControlerGroup;
        }

        public List<FrameControler> GetAllVisibleFrameControler() {
            List<FrameControler> frameControlerGroup = new List<FrameControler>();
            foreach (SequenceElement sequenceElement in sequenceElementData.Values) {
                // Hidden sequences add nothing; visible ones filter their own controllers.
                if (sequenceElement.Visible == false) {
                    continue;
                }
                frameControlerGroup.AddRange(sequenceElement.GetAllVisibleFrameControler());
            }
            return frameControlerGroup;
        }

        public void UpdateFrameControlerVisible(bool frameControlerVisible) {
            foreach (SequenceElement sequenceElement in sequenceElementData.Values) {
                sequenceElement.UpdateFrameControlerVisible(frameControlerVisible);
            }
        }
        #endregion

        #region frame controler show
        internal void RefreshFrameControlerControl(Rect viewportRect) {
            // Skipped when hidden or collapsed, since the sequences are not shown then.
            if (visible == false || expanded == false) {
                return;
            }
            foreach(SequenceElement sequenceElement in sequenceElementData.Values){
                sequenceElement.RefreshFrameControlerControl(viewportRect);
            }
        }
        #endregion

        /// <summary>
        /// The group control and every sequence control get the same width.
        /// </summary>
        internal void UpdateControlWidth(double newWidth) {
            currentSequenceGroupControl.Width = newWidth;
            foreach(SequenceElement sequenceElement in sequenceElementData.Values){
                sequenceElement.UpdateControlWidth(newWidth);
            }
        }

        private void UpdateControlVisible() {
            currentSequenceGroupControl.Visibility = visible ? Visibility.Visible : Visibility.Collapsed;
        }

        internal void AddControlToCanvas() {
            currentPlayerGroupElement.CurrentPlayerGroupControl.AddSequenceGroupControl(currentSequenceGroupControl);
        }

        internal void RemoveControlFromCanvas() {
            currentPlayerGroupElement.CurrentPlayerGroupControl.RemoveSequenceGroupControl(currentSequenceGroupControl);
        }

        internal void UpdateLayout() {
            UpdateControlVisible();
            // Sequences are shown only when the group is both visible and expanded; the group
            // control itself follows visible alone.
            bool sequenceVisible = (visible && expanded);
            UpdateSequenceVisible(sequenceVisible);
        }

        public override void RefreshControl() {
            // Null after Uninit, so late refresh calls do nothing.
            if (currentSequenceGroupControl == null) {
                return;
            }
            currentSequenceGroupControl.RefreshHeader();
        }

        internal override void SetData(Dictionary<string, object> elementData) {
            base.SetData(elementData);

            // Reads the keys GetData writes, and a missing key makes the indexer throw
            // KeyNotFoundException; BackColor goes through its setter, so a changed colour updates
            // the labels and notifies the manager.
            Name = elementData["name"] as string;
            BackColor = Helper.String2Color(elementData["backColor"] as string);
            Dictionary<int, object> sequenceData = elementData["sequenceData"] as Dictionary<int, object>;
            SetSequenceData(sequenceData);
        }

        internal override Dictionary<string, object> GetData() {
            Dictionary<string, object> elementData = base.GetData();
            elementData["name"] = name;
            elementData["backColor"] = Helper.Color2String(backColor);
            elementData["sequenceData"] = GetSequenceData();
            return elementData;
        }

        private void SetSequenceData(Dictionary<int, object> data) {
            // Each sequence keeps the ID stored in the data and is added, selected and sorted
            // before its own data is applied.
            foreach (int id in data.Keys) {
                SequenceElement sequenceElement = new SequenceElement(this, id);
                AddSequenceElement(sequenceElement);
                sequenceElement.SetData(data[id] as Dictionary<string, object>);
            }
        }

        /// <summary>
        /// Mirror of SetSequenceData: each sequence's data is stored under its ID.
        /// </summary>
        private Dictionary<int, object> GetSequenceData() {
            Dictionary<int, object> data = new Dictionary<int, object>();
            foreach (SequenceElement sequenceElement in sequenceElementData.Values) {
                data[sequenceElement.ID] = sequenceElement.GetData();
            }
            return data;
        }
        #endregion
    }
}
