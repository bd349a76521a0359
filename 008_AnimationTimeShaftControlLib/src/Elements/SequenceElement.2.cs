/*
 * Represents one track row of the animation timeline. It owns its NodeElement clips in a
 * dictionary keyed by node ID and a SequenceControl that it creates, wires to mouse and drag
 * events, and places on the parent group's canvas. Node changes go through AddNodeElement and
 * RemoveNodeElement, which keep the dictionary, the control's node canvases and the group's region
 * width in step. Most user actions go to the GraphManager reached through the parent group, which
 * does selection, activation and event raising. Vertical hit tests and viewport culling use
 * centerPosition, which UpdateCenterPosition sets only once the control is loaded and visible.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AnimationTimeShaftControlLib.Utils;
using System.Windows;
using System.Windows.Controls;
using AnimationTimeShaftControlLib.Managers;
using AnimationTimeShaftControlLib.Controls;
using System.Windows.Input;

namespace AnimationTimeShaftControlLib.Elements
{
    public class SequenceElement : BaseElement
    {
        /// <summary>
        /// 轨道类型ID
        /// </summary>
        private int typeID;

        /// <summary>
        /// Node clips on this track, keyed by NodeElement.ID. Adding a node whose ID already exists
        /// replaces the stored entry.
        /// </summary>
        private Dictionary<int, NodeElement> nodeElementData = new Dictionary<int, NodeElement>();

        /// <summary>
        /// Backing flag for ParameterVisible. The public getter also requires the manager's
        /// CanExpandSequence, so this flag only takes effect when sequences can expand.
        /// </summary>
        private bool parameterVisible = true;

        /// <summary>
        /// The node being split. AddNodeCanvas reads its CanvasIndex in SplitNode mode so the new
        /// tail node lands on the same row. It is reset in ClearData.
        /// </summary>
        private NodeElement originSplitedNode;

        private SequenceGroupElement currentSequenceGroupElement;

        private SequenceControl currentSequenceControl;

        public SequenceElement(SequenceGroupElement sequenceGroupElement, int id)
          : base(id)
        {
            this.currentSequenceGroupElement = sequenceGroupElement;
            // Init runs after the group is stored because InitSequenceControl reads the group's
            // BackColor for the label background.
            this.Init();
        }

        #region 公开属性

        public int NodeCount
        {
            get
            {
                return this.nodeElementData.Count;
            }
        }

        public bool ParameterVisible
        {
            get
            {
                // Returns false whenever the manager disallows expansion, whatever was last
                // assigned to the setter.
                return this.CurrentGraphManager.CanExpandSequence && this.parameterVisible;
            }
            set
            {
                // The plus-node canvases are refreshed only when the stored flag actually changes.
                // Assigning the same value does nothing.
                if (value != this.parameterVisible)
                {
                    this.parameterVisible = value;
                    this.HandleParameterVisibleChanged();
                }
            }
        }

        public int TypeID
        {
            get
            {
                return this.typeID;
            }
            set
            {
                this.typeID = value;
            }
        }

        public SequenceGroupElement SequenceGroupElement
        {
            get
            {
                return this.currentSequenceGroupElement;
            }
        }

        public Dictionary<int, NodeElement> NodeElementData
        {
            get
            {
                return this.nodeElementData;
            }
        }

        #endregion

        #region 内部属性

        internal GraphManager CurrentGraphManager
        {
            get
            {
                return this.currentSequenceGroupElement.CurrentGraphManager;
            }
        }

        /// <summary>
        /// 结束位置
        /// </summary>
        public double End
        {
            get
            {
                // centerPosition is set from the control's (0,0) point, so it is the top edge in
                // SequenceCanvas coordinates. End adds the element height to get the bottom edge.
                // For example, a top of 100 and a height of 48 give 148.
                return this.centerPosition.Y + ElementManager.GetHeight(this);
            }
        }

        internal SequenceControl CurrentSequenceControl
        {
            get
            {
                return this.currentSequenceControl;
            }
        }

        #endregion

        /// <summary>
        /// 备份数据
        /// </summary>
        internal override void SetData(Dictionary<string, object> elementData)
        {
            base.SetData(elementData);
            // The keys "typeID", "name" and "nodeData" match those written by GetData, so the two
            // methods round-trip. The unboxing cast throws if "typeID" is missing or is not an
            // int.
            this.typeID = (int)elementData["typeID"];
            this.name = elementData["name"] as string;
            Dictionary<int, object> nodeData = elementData["nodeData"] as Dictionary<int, object>;
            // Rebuilds a node for each saved ID. Existing nodes are not cleared here, so a caller
            // restoring a state is expected to clear the track first.
            this.SetNodeData(nodeData);
        }

        /// <summary>
        /// 获取会退数据
        /// </summary>
        /// <returns></returns>
        internal override Dictionary<string, object> GetData()
        {
            Dictionary<string, object> elementData = base.GetData();
            elementData["typeID"] = this.typeID;
            elementData["name"] = this.name;
            elementData["nodeData"] = this.GetNodeData();
            return elementData;
        }

        /// <summary>
        /// 设置节点数据
        /// </summary>
        /// <param name="data"></param>
        private void SetNodeData(Dictionary<int, object> data)
        {
            foreach (int key in data.Keys)
            {
                // Each node is added, which creates its control and canvas placement, before its
                // saved state is applied with SetData.
                NodeElement nodeElement = new NodeElement(this, key);
                this.AddNodeElement(nodeElement);
                nodeElement.SetData(data[key] as Dictionary<string, object>);
            }
        }

        /// <summary>
        /// 获取节点数据
        /// </summary>
        /// <returns></returns>
        private Dictionary<int, object> GetNodeData()
        {
            Dictionary<int, object> data = new Dictionary<int, object>();
            foreach (NodeElement node in this.nodeElementData.Values)
            {
                // Each saved node is stored under its own ID, which SetNodeData later passes back
                // to the NodeElement constructor.
                data[node.ID] = node.GetData();
            }

            return data;
        }

        /// <summary>
        /// 更新控制器可见性
        /// </summary>
        private void UpdateControlVisible()
        {
            // The control can be null after Uninit, so visibility updates are skipped then.
            if (this.currentSequenceControl == null)
            {
                return;
            }
            this.currentSequenceControl.Visibility = this.visible ? Visibility.Visible : Visibility.Collapsed;
        }

        internal void UpdateControlWidth(double newWidth)
        {
            // Assumes the control exists. Calling this after Uninit would throw because the
            // control is set to null there.
            this.currentSequenceControl.Width = newWidth;
        }

        public double GetControlHeight()
        {
            return ElementManager.GetHeight(this);
        }

        /// <summary>
        /// 将控制器添加到画布
        /// </summary>
        internal void AddControlToCanvas()
        {
            // The control is hosted by the parent group's control, not directly by the graph
            // canvas.
            this.currentSequenceGroupElement.CurrentControl.AddSequenceControl(this.currentSequenceControl);
        }

        internal void RemoveControlFromCanvas()
        {
            this.currentSequenceGroupElement.CurrentControl.RemoveSequenceControl(this.currentSequenceControl);
        }

        internal void UpdateGroupLabelBackground()
        {
            this.currentSequenceControl.SequenceGroupLabel.Background = GraphSetting.GetBrush(this.currentSequenceGroupElement.BackColor);
        }

        private void UpdateControlBorderBrush()
        {
            if (this.currentSequenceControl == null)
            {
                return;
            }
            this.currentSequenceControl.UpdateBorderBrush();
        }

        private void Init()
        {
            // Default display name built from the ID, for example ID 3 gives "Sequence3".
            this.name = string.Format("Sequence{0}", id);
            this.InitSequenceControl();
        }

        private void InitSequenceControl()
        {
            // The control is created with a back reference to this element, then its events are
            // hooked before the label is coloured.
            this.currentSequenceControl = new SequenceControl(this);
            this.BindEvent();
            this.UpdateGroupLabelBackground();
        }

        internal override void ClearData()
        {
            // The split reference is dropped before the nodes are uninitialised so no stale node
            // stays reachable.
            this.originSplitedNode = null;
            this.ClearNodeElement();
            base.ClearData();
        }

        internal override void Uninit()
        {
            // Makes repeated Uninit calls harmless.
            if (this.uninited)
            {
                return;
            }
            // Nodes are cleared while the control still exists, because removing node controls
            // needs currentSequenceControl. Only after that are events unbound and the control
            // removed and released.
            this.ClearData();
            this.UnbindEvent();
            this.currentSequenceControl.Uninit();
            currentSequenceGroupElement.CurrentControl.RemoveSequenceControl(this.currentSequenceControl);
            this.currentSequenceControl = null;
            this.data = null;
            this.currentSequenceGroupElement = null;
            base.Uninit();
        }

        /// <summary>
        /// Activation and selection both change only the border colour, which the control derives
        /// itself.
        /// </summary>
        protected override void HandleActivatedChanged()
        {
            this.UpdateControlBorderBrush();
        }

        protected override void HandleSelectedChanged()
        {
            this.UpdateControlBorderBrush();
        }

        protected override void HandleNameChanged()
        {
            this.CurrentGraphManager.InvokeSequenceNameChanged(this);
        }

        protected override void HandleVisibleChanged()
        {
            // The control is hidden or shown first, then listeners are told, and then the frame
            // controllers are refreshed so they match the new layout.
            UpdateControlVisible();
            this.CurrentGraphManager.InvokeSequenceVisibleChanged(this);
            this.CurrentGraphManager.RefreshFrameControlerControl();
        }

        /// <summary>
        /// 处理参数可见性改变
        /// </summary>
        private void HandleParameterVisibleChanged()
        {
            this.currentSequenceControl.UpdatePlusNodeCanvasVisible();
        }

        private void BindEvent()
        {
            this.currentSequenceControl.IsVisibleChanged += this.sequenceControl_IsVisibleChanged;
            this.currentSequenceControl.MouseLeftButtonDown += this.currentSequenceControl_MouseLeftButtonDown;
            this.currentSequenceControl.MouseRightButtonDown += this.currentSequenceControl_MouseRightButtonDown;
            this.currentSequenceControl.MouseDown += this.currentSequenceControl_MouseDown;
            this.currentSequenceControl.MouseMove += this.currentSequenceControl_MouseMove;
            this.currentSequenceControl.DragEnter += this.sequenceControl_DragEnter;
            this.currentSequenceControl.Drop += this.sequenceControl_Drop;
            this.currentSequenceControl.Loaded += sequenceControl_Loaded;
        }

        private void UnbindEvent()
        {
            this.currentSequenceControl.IsVisibleChanged -= this.sequenceControl_IsVisibleChanged;
            this.currentSequenceControl.MouseLeftButtonDown -= this.currentSequenceControl_MouseLeftButtonDown;
            this.currentSequenceControl.MouseRightButtonDown -= this.currentSequenceControl_MouseRightButtonDown;
            this.currentSequenceControl.MouseDown -= this.currentSequenceControl_MouseDown;
            this.currentSequenceControl.MouseMove -= this.currentSequenceControl_MouseMove;
            this.currentSequenceControl.DragEnter -= this.sequenceControl_DragEnter;
            this.currentSequenceControl.Drop -= this.sequenceControl_Drop;
            this.currentSequenceControl.Loaded -= sequenceControl_Loaded;
        }

        /// <summary>
        /// Fires when WPF visibility of the control changes, including through hidden ancestors.
        /// Hiding also triggers a canvas-level refresh of frame controllers.
        /// </summary>
        private void sequenceControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            this.CurrentGraphManager.RefreshFrameControlerControl();
            if (!(bool)e.NewValue)
            {
                this.CurrentGraphManager.RefreshCanvasFrameControlerControl();
            }
        }

        private void sequenceControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Positions can only be computed once the control is in the visual tree, so the first
            // position update waits for Loaded.
            this.UpdateCenterPosition();
        }

        /// <summary>
        /// 控制器拖动进入事件，用于丢弃资源。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sequenceControl_DragEnter(object sender, DragEventArgs e)
        {
            if (this.uninited)
            {
                return;
            }
            // If a nested node control has already handled the drag, the track does not report it
            // a second time.
            if (e.Handled)
            {
                return;
            }
            this.CurrentGraphManager.InvokeOnElementDragEnter(this, e);
            // Marking it handled stops the bubbling drag event from reaching ancestor controls as
            // well.
            e.Handled = true;
        }

        /// <summary>
        /// 控制器放下事件，用于丢弃资源。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sequenceControl_Drop(object sender, DragEventArgs e)
        {
            if (this.uninited)
            {
                return;
            }
            if (e.Handled)
            {
                return;
            }
            this.CurrentGraphManager.InvokeOnElementDragDrop(this, e);
            e.Handled = true;
        }

        /// <summary>
        /// 鼠标按下事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void currentSequenceControl_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (this.uninited)
            {
                return;
            }
            // Middle-button presses are ignored here, so they do not change the selection.
            if (e.MiddleButton != MouseButtonState.Pressed)
            {
                // Ctrl-click with nodes already selected leaves the track selection alone, so the
                // current node multi-selection is kept.
                if (Helper.CheckControlKeyPressed() && this.CurrentGraphManager.NodeSelected)
                {
                    return;
                }
                this.CurrentGraphManager.SelectSequenceElement(this);
                this.CurrentGraphManager.UpdateCurrentContextOperateSequenceElement(this);
            }
        }

        /// <summary>
        /// 鼠标左键按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void currentSequenceControl_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (this.uninited)
            {
                return;
            }
            // The click is converted to SequenceCanvas coordinates, the same space as
            // centerPosition and node positions.
            Point p = e.GetPosition(this.CurrentGraphManager.SequenceCanvas);
            switch (this.CurrentGraphManager.CurrentOperateMode)
            {
                case OperateMode.None:
                    {
                        break;
                    }
                case OperateMode.SplitNode:
                    {
                        // In SplitNode mode a left click cuts the node under the cursor at the
                        // nearest grid line. In every other mode this handler does nothing.
                        this.CutNodeElement(p);
                        break;
                    }
                default:
                    {
                        return;
                    }
            }
        }

        /// <summary>
        /// 鼠标右键按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void currentSequenceControl_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (this.uninited)
            {
                return;
            }
            // The right button is forwarded only in None mode, where the left-button handler takes
            // no action, so splitting happens only with the left button.
            if (this.CurrentGraphManager.CurrentOperateMode == OperateMode.None)
            {
                this.currentSequenceControl_MouseLeftButtonDown(sender, e);
            }
        }

        /// <summary>
        /// 鼠标移动，嵌套的节点元素会阻止这个事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void currentSequenceControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.uninited)
            {
                return;
            }
            this.CurrentGraphManager.ActivateSequenceElement(this);
        }

        /// <summary>
        /// 更新序列中心位置
        /// </summary>
        internal void UpdateCenterPosition()
        {
            // PointToScreen needs the control to be connected to a presentation source, so the
            // update is skipped when the control is not loaded or not visible. The last known
            // position is kept in that case.
            if (!this.currentSequenceControl.IsLoaded || this.currentSequenceControl.Visibility != Visibility.Visible)
            {
                return;
            }
            Point p = new Point(0,0);
            // The control's origin is mapped through screen coordinates into SequenceCanvas
            // coordinates, because the two elements share no direct transform here.
            Point p2 = this.currentSequenceControl.PointToScreen(p);
            this.centerPosition = this.CurrentGraphManager.SequenceCanvas.PointFromScreen(p2);

            foreach (NodeElement node in this.nodeElementData.Values)
            {
                // Node frame controllers are positioned relative to this track, so they are
                // refreshed after the track moves.
                node.RefreshFrameControlerControl();
            }
        }

        /// <summary>
        /// 显示预览节点
        /// </summary>
        private void ShowPreviewNode()
        {
            foreach (NodeElement node in this.nodeElementData.Values)
            {
                // Only nodes on extra rows are affected. Each is drawn on row 0 with preview
                // opacity and its original row is remembered. Its CanvasIndex is not changed,
                // which leaves the layout logic still seeing the real row.
                if (node.CanvasIndex != 0)
                {
                    node.PreviewMode = true;
                    node.OriginCanvasIndex = node.CanvasIndex;
                    node.CurrentNodeControl.Opacity = GraphSetting.ControlPreviewOpactity;
                    this.currentSequenceControl.UpdateNodeCanvas(node.CurrentNodeControl, 0);
                }
            }
        }

        /// <summary>
        /// 隐藏预览节点
        /// </summary>
        private void HidePreviewNode()
        {
            foreach (NodeElement node in this.nodeElementData.Values)
            {
                if (node.PreviewMode)
                {
                    node.PreviewMode = false;
                    // Puts back the row saved by ShowPreviewNode and full opacity, then moves the
                    // control back to that canvas.
                    node.CanvasIndex = node.OriginCanvasIndex;
                    node.CurrentNodeControl.Opacity = 1;
                    this.currentSequenceControl.UpdateNodeCanvas(node.CurrentNodeControl, node.CanvasIndex);
                }
            }
        }

        internal int GetNodeCanvasIndex(double y)
        {
            // Converts a canvas Y into a row index counted from the track top, with each row 24
            // units high. For example, a top of 100 and y = 160 give 60 / 24 = 2.5, which
            // truncates to 2.
            double yOffset = y - this.centerPosition.Y;
            if (yOffset < 0)
            {
                // A point above the track returns -1.
                return -1;
            }
            int ret = (int)(yOffset / 24d);
            if (ret < 0)
            {
                ret = 0;
            }
            else if (ret > this.currentSequenceControl.PlusNodeCanvasCount)
            {
                if (this.currentSequenceControl.PlusNodeCanvasCount > 0)
                {
                    ret = this.currentSequenceControl.PlusNodeCanvasCount;
                }
                else
                {
                    ret = 0;
                }
            }
            return ret;
        }

        internal bool CheckXOffsetValid(NodeElement currentNodeElement, double xOffset)
        {
            foreach (NodeElement node in this.nodeElementData.Values)
            {
                if (node != currentNodeElement)
                {
                    // When both nodes are moving, for example during a group drag, they are not
                    // tested against each other, since they move together.
                    if (!node.Moving || !currentNodeElement.Moving)
                    {
                        // Rejects the offset if another node on the same row covers it, using a
                        // 0.01 tolerance.
                        if ((node.CanvasIndex == currentNodeElement.CanvasIndex) && node.Contains(xOffset, 0.01))
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        public bool CanAddNodeElement(int beginFrame, int endFrame)
        {
            foreach (NodeElement node in this.nodeElementData.Values)
            {
                // Checks the frame range against every node on every row, so a new clip must not
                // overlap any existing clip on this track.
                if (node.IntersectWith(beginFrame, endFrame))
                {
                    return false;
                }
            }
            return true;
        }

        public bool CanAddNodeElement(NodeElement currentNodeElement, int nodeCanvasIndex)
        {
            // Nodes that cannot move are always rejected. Otherwise only nodes on the target row
            // are tested for overlap.
            if (!currentNodeElement.CanMove)
            {
                return false;
            }
            foreach (NodeElement node in this.nodeElementData.Values)
            {
                if (node.CanvasIndex == nodeCanvasIndex)
                {
                    if (node.IntersectWith(currentNodeElement))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        internal NodeElement GetNodeElement(Point p)
        {
            // Returns the first hit in dictionary order. Overlapping nodes on different rows
            // therefore resolve by enumeration order, not by depth.
            foreach (NodeElement node in this.nodeElementData.Values)
            {
                if (node.PointInElement(p))
                {
                    return node;
                }
            }
            return null;
        }

        internal NodeElement GetNodeElement(int nodeID)
        {
            if (this.nodeElementData.ContainsKey(nodeID))
            {
                return this.nodeElementData[nodeID];
            }
            return null;
        }

        internal List<NodeElement> GetNodeElement(Rect rect)
        {
            List<NodeElement> list = new List<NodeElement>();
            // A hidden track contributes nothing to rectangle selection.
            if (!this.visible)
            {
                return list;
            }
            foreach (NodeElement node in this.nodeElementData.Values)
            {
                if (node.ElementInRect(rect))
                {
                    list.Add(node);
                }
            }

            return list;
        }

        internal void AdjustNodePosition()
        {
            foreach (NodeElement node in this.nodeElementData.Values)
            {
                node.AdjustPosition();
            }
        }

        internal void AddNodeElement(NodeElement nodeElement)
        {
            // The node is bound to this track and takes its type ID before its control is placed,
            // so placement sees the final owner.
            nodeElement.CurrentSequenceElement = this;
            nodeElement.TypeID = this.typeID;
            this.nodeElementData[nodeElement.ID] = nodeElement;
            this.AddNodeControl(nodeElement);
            // Runs only after the control is on a canvas, then the group recomputes its width to
            // include the new node.
            nodeElement.InitAfterControlAdded();
            this.currentSequenceGroupElement.UpdateRegionWidth();
        }

        internal bool UpdateNodeCanvas(NodeElement node, Point mousePosition)
        {
            // Picks the row under the mouse and moves the node there only if it fits. CanvasIndex
            // is updated only when the control reports a successful move.
            int nodeCanvasIndex = this.GetNodeCanvasIndex(mousePosition.Y);
            if (!this.CanAddNodeElement(node, nodeCanvasIndex))
            {
                return false;
            }
            bool added = this.currentSequenceControl.UpdateNodeCanvas(node.CurrentNodeControl, nodeCanvasIndex);
            if (added)
            {
                node.CanvasIndex = nodeCanvasIndex;
            }
            return added;
        }

        internal Canvas AddNodeCanvas()
        {
            // While splitting, the new node reuses the split node's row instead of getting a new
            // row, so the two halves stay side by side.
            if (this.CurrentGraphManager.CurrentOperateMode == OperateMode.SplitNode)
            {
                return this.currentSequenceControl.GetNodeCanvas(this.originSplitedNode.CanvasIndex);
            }
            else
            {
                return this.currentSequenceControl.AddNodeCanvas();
            }
        }

        internal void RemoveNodeCanvas()
        {
        }

        private void AddNodeControl(NodeElement nodeElement)
        {
            // In expandable mode each added node gets a canvas and takes its CanvasIndex from that
            // canvas's Tag, which must hold an int. Otherwise all nodes share the control's single
            // node area and CanvasIndex is not set here.
            if (this.CurrentGraphManager.CanExpandSequence)
            {
                Canvas canvas = this.AddNodeCanvas();
                nodeElement.CanvasIndex = (int)canvas.Tag;
                this.currentSequenceControl.AddNodeControl(canvas, nodeElement.CurrentNodeControl);
            }
            else
            {
                this.currentSequenceControl.AddNodeControl(nodeElement.CurrentNodeControl);
            }

        }

        internal void RemoveNodeControl(NodeElement nodeElement)
        {
            // The node's control is looked up on the row recorded in CanvasIndex, so that index
            // must be current.
            Canvas canvas = this.currentSequenceControl.GetNodeCanvas(nodeElement.CanvasIndex);
            this.currentSequenceControl.RemoveNodeControl(canvas, nodeElement.CurrentNodeControl);
            if (this.CurrentGraphManager.CanExpandSequence)
            {
                // After removal, plus rows left with no nodes are dropped so the track does not
                // keep empty rows.
                this.currentSequenceControl.RemoveEmptyPlusNodeCanvas();
            }
        }

        internal void RemoveNodeElement(int elementID, bool invokeEvent)
        {
            NodeElement nodeElement = this.GetNodeElement(elementID);
            if (nodeElement == null)
            {
                return;
            }
            // Unknown IDs and nodes that forbid removal are silently ignored.
            if (!nodeElement.CanRemove)
            {
                return;
            }
            // The selection is updated and listeners are notified only when invokeEvent is true.
            // Otherwise the removal is silent.
            if (invokeEvent && this.CurrentGraphManager.SelectedNodeElementGroup.Contains(nodeElement))
            {
                this.CurrentGraphManager.SelectedNodeElementGroup.Remove(nodeElement);
            }
            // Tear-down order: frame controllers on the canvas, then the node control, then the
            // dictionary entry, then the group width.
            this.CurrentGraphManager.RemoveFromCanvasFrameControlerControl(elementID);
            this.RemoveNodeControl(nodeElement);
            this.nodeElementData.Remove(elementID);
            this.currentSequenceGroupElement.UpdateRegionWidth();
            if (invokeEvent)
            {
                this.CurrentGraphManager.InvokeAfterNodeRemoved(nodeElement);
            }
        }

        private void ClearNodeElement()
        {
            // Iterates over a copy so that changes to nodeElementData during a node's Uninit
            // cannot break the enumeration.
            List<NodeElement> nodeElementGroup = new List<NodeElement>(this.nodeElementData.Values);
            foreach (NodeElement nodeDataElement in nodeElementGroup)
            {
                nodeDataElement.Uninit();
            }
            this.nodeElementData.Clear();
        }

        public List<NodeElement> GetSelectedNodeElementGroup()
        {
            List<NodeElement> list = new List<NodeElement>();
            foreach (NodeElement node in this.nodeElementData.Values)
            {
                if (node.Selected)
                {
                    list.Add(node);
                }
            }
            return list;
        }

        private void CutNodeElement(Point p)
        {
            NodeElement node = this.GetNodeElement(p);
            if (node == null || !node.CanSplit)
            {
                return;
            }
            // A node exactly one grid step wide cannot be divided, so it is left unsplit.
            double averageWidth = Helper.GetGridXOffset(this.CurrentGraphManager);
            if (node.Width == averageWidth)
            {
                return;
            }

            // Snaps the click to the nearest grid line after removing the label column. For
            // example, with a grid step of 10 and 123 units past the label, 12.3 rounds to 12,
            // giving cutX = 120.
            double cutX = Math.Round((p.X - GraphSetting.SequenceLabelWidth) / averageWidth) * averageWidth;
            // A snapped position outside the node, for example on its edge rounding outward,
            // cancels the split.
            if (!node.Contains(cutX, 0))
            {
                return;
            }

            this.SplitNodeElement(node, cutX);
        }

        /// <summary>
        /// 根据List位置分割节点元素
        /// </summary>
        /// <param name="nodeElement">节点元素</param>
        /// <param name="frameFromNode">帧位置(相对此节点)</param>
        internal bool SplitNodeElement(NodeElement nodeElement, int frameFromNode)
        {
            // The split frame must fall strictly inside the node. For example, a node of 10 frames
            // accepts values 1 through 9.
            if (nodeElement == null || !nodeElement.CanSplit || frameFromNode <= 0 || frameFromNode >= nodeElement.FrameCount)
            {
                return false;
            }
            double averageWidth = Helper.GetGridXOffset(CurrentGraphManager);
            if (nodeElement.Width == averageWidth)
            {
                return false;
            }
            // Converts the node-relative frame to an absolute frame. For example, BeginFrame 20
            // with frameFromNode 5 gives frame 25, which is then turned into a render X offset.
            int realFrame = nodeElement.BeginFrame + frameFromNode;
            double xOffset = Helper.Frame2RenderValue(this.CurrentGraphManager, realFrame);
            SplitNodeElement(nodeElement, xOffset);
            return true;
        }

        /// <summary>
        /// 根据位置分割节点元素
        /// </summary>
        /// <param name="nodeElement">原始节点元素</param>
        /// <param name="splitX">分割位置</param>
        private void SplitNodeElement(NodeElement nodeElement, double splitX)
        {
            // Must be set before AddNodeElement, because AddNodeCanvas reads it in SplitNode mode
            // to reuse the row.
            this.originSplitedNode = nodeElement;
            // Width of the part being cut off, measured before the original node is trimmed.
            double oldRepeatWidth = nodeElement.End - splitX;

            RemoveNodeElementTail(nodeElement, splitX);
            NodeElement newNode = this.CurrentGraphManager.CreateNodeElement(nodeElement.CurrentSequenceElement);
            this.AddNodeElement(newNode);
            // A new node starts at its default width, so it is grown by the difference. For
            // example, a node spanning 100 to 400 split at 250 leaves a 150 tail. A new node 50
            // wide is resized by 100 to become 150.
            double newRepeatWidth = oldRepeatWidth - newNode.Width;
            // Layout is suspended while the node is resized, filled with copied data and moved,
            // then resumed once it is in its final place.
            newNode.SuspendLayout = true;
            newNode.Resize(newRepeatWidth, false);
            newNode.CopyData(nodeElement);
            newNode.MoveTo(splitX);
            newNode.SuspendLayout = false;
            // The split is reported before the add, so listeners see the pairing first.
            this.CurrentGraphManager.InvokeAfterNodeSplited(nodeElement, newNode);
            this.CurrentGraphManager.InvokeAfterNodeAdded(newNode);
        }

        /// <summary>
        /// 移除节点头部
        /// </summary>
        /// <param name="nodeElement">指定节点</param>
        /// <param name="cutX">移除位置</param>
        private void RemoveNodeElementHead(NodeElement nodeElement, double cutX)
        {
            // The offset becomes cutX - X, the amount trimmed from the left edge, passed with the
            // flag that resizes from the head.
            double offset = nodeElement.X - cutX;
            offset = -offset;
            nodeElement.ClearCopy();
            nodeElement.Resize(offset, true);
        }

        /// <summary>
        /// 移除节点尾部
        /// </summary>
        /// <param name="nodeElement">指定节点</param>
        /// <param name="cutX">移除位置</param>
        private void RemoveNodeElementTail(NodeElement nodeElement, double cutX)
        {
            // Negative when cutX is inside the node. For example, End 400 and cutX 250 give -150,
            // shrinking the node from its tail.
            double offset = cutX - nodeElement.End;
            nodeElement.ClearCopy();
            nodeElement.Resize(offset, false);
        }

        internal void ResetNodeMoveState()
        {
            List<NodeElement> list = new List<NodeElement>(this.nodeElementData.Values);
            list.ForEach(t =>
            {
                // Clears the Moving flag that CheckXOffsetValid reads, so later checks test every
                // node again.
                t.Moving = false;
            });
        }

        public List<FrameControler> GetAllFrameControler()
        {
            List<FrameControler> frameControlerList = new List<FrameControler>();
            foreach (NodeElement item in this.nodeElementData.Values)
            {
                frameControlerList.AddRange(item.GetAllFrameControler());
            }
            return frameControlerList;
        }

        public List<FrameControler> GetAllVisibleFrameControler()
        {
            List<FrameControler> frameControlerList = new List<FrameControler>();
            foreach (NodeElement item in this.nodeElementData.Values)
            {
                // Hidden nodes are skipped entirely, and visible ones add only their own visible
                // controllers.
                if (!item.Visible)
                {
                    continue;
                }
                frameControlerList.AddRange(item.GetAllVisibleFrameControler());
            }
            return frameControlerList;
        }

        public void UpdateFrameControlerVisible(bool frameControlerVisible)
        {
            foreach (NodeElement item in this.nodeElementData.Values)
            {
                item.UpdateFrameControlerVisible(frameControlerVisible);
            }
        }

        /// <summary>
        /// 刷新帧控制画布
        /// </summary>
        /// <param name="viewportRect">视图范围</param>
        internal void RefreshFrameControlerControl(Rect viewportRect)
        {
            if (!this.visible)
            { return; }

            // Skips tracks entirely above or below the viewport. For example, a track spanning 100
            // to 148 is skipped for a viewport whose Top is 150.
            if (viewportRect.Top > this.End)
            { return; }
            if (viewportRect.Bottom < this.centerPosition.Y)
            { return; }
            foreach (NodeElement node in this.nodeElementData.Values)
            {
                node.RefreshFrameControlerControl(viewportRect);
            }
        }

        public bool Equals(SequenceElement sequenceElement)
        {
            // Equality and hashing use only the ID, so two instances with the same ID are treated
            // as the same track.
            return this.id == sequenceElement.ID;
        }

        public override bool Equals(object obj)
        {
            return (obj is SequenceElement) && this.Equals(obj as SequenceElement);
        }

        public override int GetHashCode()
        {
            return this.id;
        }

        public int CompareTo(SequenceElement sequenceElement)
        {
            // Orders by type ID first, then by ID. For example, typeID 2 with ID 5 sorts after
            // typeID 1 with ID 9.
            if (this.typeID != sequenceElement.TypeID)
            {
                return this.typeID - sequenceElement.TypeID;
            }
            return this.id - sequenceElement.ID;
        }

        internal bool PointInElement(Point p)
        {
            if (this.uninited || !this.visible)
            {
                return false;
            }
            // Only the vertical band is tested and both edges are included. The X coordinate is
            // ignored.
            if (p.Y >= this.centerPosition.Y
                && p.Y <= this.End)
            {
                return true;
            }
            return false;
        }
    }
}
