/*
 * Models one sequence row of a frame timeline: it owns a dictionary of NodeElement objects keyed
 * by ID and a SequenceControl that shows them, and it passes mouse and drag input on to the
 * GraphManager, which it reaches through its parent SequenceGroupElement. The constructor creates
 * the control and binds its events. SetData and GetData round-trip typeID, name and a per-node
 * data dictionary, and Uninit tears down the nodes, then the events, then the control. When
 * sequences are expanded, nodes sit on numbered node canvases (rows) inside the control, with
 * overlap checks made per row. Splitting trims a node at a grid-snapped x and creates a second
 * node for the cut-off part; originSplitedNode lets that new node reuse the original's row.
 * Vertical hit-testing and viewport culling use centerPosition in SequenceCanvas coordinates,
 * which is refreshed only while the control is loaded and visible.
 */
#define DEBUG

using AnimationTimeShaftControlLib.Controls;
using AnimationTimeShaftControlLib.Managers;
using AnimationTimeShaftControlLib.Utils;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace AnimationTimeShaftControlLib.Elements
{
    /// <summary>
    /// 序列元素。
    /// </summary>
    public class SequenceElement : BaseElement
    {
        #region 属性
        /// <summary>
        /// 类型 ID 。
        /// </summary>
        private int typeID;
        /// <summary>
        /// 被分割的节点。
        /// </summary>
        private NodeElement originSplitedNode;
        /// <summary>
        /// 类型 ID 。
        /// </summary>
        public int TypeID
        {
            // The stored typeID is copied onto each node as it is added, so changing it later
            // leaves existing nodes with the old value.
            get { return typeID; }
            set { typeID = value; }
        }

        /// <summary>
        /// 所属序列组元素。
        /// </summary>
        private SequenceGroupElement currentSequenceGroupElement;
        /// <summary>
        /// 所属序列组元素。
        /// </summary>
        public SequenceGroupElement SequenceGroupElement
        {
            get { return currentSequenceGroupElement; }
        }

        /// <summary>
        /// 当前节点元素集合。
        /// </summary>
        private Dictionary<int, NodeElement> nodeElementData = new Dictionary<int, NodeElement>();
        /// <summary>
        /// 当前节点元素集合。
        /// </summary>
        public Dictionary<int, NodeElement> NodeElementData
        {
            get { return nodeElementData; }
        }

        /// <summary>
        /// 当前所有节点集合核心。
        /// </summary>
        internal IEnumerable<NodeElement> NodeElements
        {
            get
            {
                return nodeElementData.Values;
            }
        }

        /// <summary>
        /// 当前 GraphManager 。
        /// </summary>
        internal GraphManager CurrentGraphManager
        {
            get
            {
                // Delegates through the parent group, so it cannot be used once Uninit has set
                // currentSequenceGroupElement to null.
                return currentSequenceGroupElement.CurrentGraphManager;
            }
        }

        /// <summary>
        /// 包含的节点数量。
        /// </summary>
        public int NodeCount
        {
            get { return nodeElementData.Count; }
        }

        /// <summary>
        /// 参数是否可见。
        /// </summary>
        private bool parameterVisible = true;

        /// <summary>
        /// 参数是否可见。
        /// </summary>
        public bool ParameterVisible
        {
            get
            {
                // The getter combines the stored flag with the manager's EnableExpandSequence, so
                // it reads false whenever expansion is off, even if the stored flag is true.
                return CurrentGraphManager.EnableExpandSequence && parameterVisible;
            }
            set
            {
                // Only a real change of the stored flag triggers the control update; setting the
                // same value again does nothing.
                if (value != parameterVisible)
                {
                    parameterVisible = value;
                    HandleParameterVisibleChanged();
                }
            }
        }

        /// <summary>
        /// 终点。
        /// </summary>
        public double End
        {
            get
            {
                // Bottom edge in SequenceCanvas coordinates: the row's top (centerPosition.Y) plus
                // the height from ElementManager. For example, a top of 100 and a height of 60
                // give 160.
                return centerPosition.Y + ElementManager.GetHeight(this);
            }
        }

        /// <summary>
        /// 当前序列列表控制器。
        /// </summary>
        private SequenceControl currentSequenceControl;

        /// <summary>
        /// 当前序列列表控制器。
        /// </summary>
        internal SequenceControl CurrentSequenceControl
        {
            get { return currentSequenceControl; }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 初始化序列元素。
        /// </summary>
        /// <param name="sequenceGroupElement">序列组元素。</param>
        /// <param name="id">ID 。</param>
        public SequenceElement(SequenceGroupElement sequenceGroupElement, int id)
            : base(id)
        {
            // The parent must be assigned before Init, because InitSequenceControl colours the
            // group label from the parent's BackColor.
            this.currentSequenceGroupElement = sequenceGroupElement;
            Init();
        }

        /// <summary>
        /// 应用数据。
        /// </summary>
        /// <param name="elementData">序列组元素数据。</param>
        internal override void SetData(Dictionary<string, object> elementData)
        {
            base.SetData(elementData);
            // typeID is read before the nodes are built, because AddNodeElement stamps the
            // sequence's typeID onto every node it adds. The cast throws if the entry is missing
            // or is not a boxed int.
            typeID = (int)elementData["typeID"];
            name = elementData["name"] as string;
            Dictionary<int, object> nodeData = elementData["nodeData"] as Dictionary<int, object>;
            // Each key of nodeData becomes a node ID, and each value must be that node's own data
            // dictionary.
            SetNodeData(nodeData);
        }

        /// <summary>
        /// 获取数据。
        /// </summary>
        /// <returns>数据。</returns>
        internal override Dictionary<string, object> GetData()
        {
            Dictionary<string, object> data = base.GetData();
            data["typeID"] = typeID;
            data["name"] = name;
            // Nested as node ID to node data, the same shape that SetNodeData reads back.
            data["nodeData"] = GetNodeData();
            return data;
        }

        /// <summary>
        /// 设置节点数据。
        /// </summary>
        /// <param name="data">数据。</param>
        private void SetNodeData(Dictionary<int, object> data)
        {
            foreach (int id in data.Keys)
            {
                // The node is registered and its control placed through AddNodeElement before its
                // own data is applied, so SetData runs on a node that is already attached to this
                // sequence.
                NodeElement nodeElement = new NodeElement(this, id);
                AddNodeElement(nodeElement);
                nodeElement.SetData(data[id] as Dictionary<string, object>);
            }
        }

        /// <summary>
        /// 获取节点数据。
        /// </summary>
        /// <returns>数据。</returns>
        private Dictionary<int, object> GetNodeData()
        {
            Dictionary<int, object> data = new Dictionary<int, object>();
            foreach(NodeElement nodeElement in nodeElementData.Values)
            {
                // Keyed by node ID, so two nodes can never produce two entries for the same ID.
                data[nodeElement.ID] = nodeElement.GetData();
            }
            return data;
        }

        /// <summary>
        /// 更新图标可见。
        /// </summary>
        private void UpdateControlVisible()
        {
            // Guards the window after Uninit has cleared the control, when visibility changes must
            // not touch it.
            if (currentSequenceControl == null)
            {
                return;
            }
            currentSequenceControl.Visibility = visible ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// 更新控件宽度。
        /// </summary>
        internal void UpdateControlWidth(double newWidth)
        {
            // Skips the assignment when the width is already equal, which avoids a redundant
            // layout pass.
            if(currentSequenceControl.Width == newWidth)
            {
                return;
            }
            currentSequenceControl.Width = newWidth;
        }

        /// <summary>
        /// 根据当前节点数量获取图标高度。
        /// </summary>
        public double GetControlHeight()
        {
            // Same height that End uses, so the control height and the hit-test range stay
            // consistent.
            return ElementManager.GetHeight(this);
        }

        /// <summary>
        /// 将当前序列元素加入到控件。
        /// </summary>
        internal void AddControlToCanvas()
        {
            currentSequenceGroupElement.CurrentControl.AddSequenceControl(currentSequenceControl);
        }

        /// <summary>
        /// 将当前序列元素从控件中移除。
        /// </summary>
        internal void RemoveControlFromCanvas()
        {
            currentSequenceGroupElement.CurrentControl.RemoveSequenceControl(currentSequenceControl);
        }

        /// <summary>
        /// 更新组名称标签背光。
        /// </summary>
        internal void UpdateGroupLabelBackground()
        {
            // Maps the parent group's BackColor through GraphSetting so the label matches its
            // group.
            currentSequenceControl.SequenceGroupLabel.Background = GraphSetting.GetBrush(currentSequenceGroupElement.BackColor);
        }

        /// <summary>
        /// 更新控件位置框颜色。
        /// </summary>
        private void UpdateControlBorderBrush()
        {
            if(currentSequenceControl == null)
            {
                return;
            }
            currentSequenceControl.UpdateBorderBrush();
        }

        /// <summary>
        /// 初始化。
        /// </summary>
        private void Init()
        {
            // Default name built from the ID, for example "Sequence7" for ID 7; SetData overwrites
            // it when data is loaded.
            name = string.Format("Sequence{0}", id);
            InitSequenceControl();
        }

        /// <summary>
        /// 初始化序列列表元素。
        /// </summary>
        private void InitSequenceControl()
        {
            currentSequenceControl = new SequenceControl(this);
            // Events are bound before anything else touches the control, so input handling is in
            // place as soon as it exists.
            BindEvent();
            UpdateGroupLabelBackground();
        }

        /// <summary>
        /// 删除数据。
        /// </summary>
        internal override void ClearData()
        {
            // Cleared first so a later AddNodeCanvas does not reuse a row from a node that is
            // being discarded.
            originSplitedNode = null;
            // Nodes are uninitialised before base.ClearData runs.
            ClearNodeElement();
            base.ClearData();
        }

        /// <summary>
        /// 结束处理。
        /// </summary>
        internal override void Uninit()
        {
            // Returns at once when uninited is already set, so repeated teardown does not reach
            // the nulled fields.
            if (uninited)
            {
                return;
            }
            // Nodes are cleared while the control still exists, then the events are unbound, and
            // only then is the control uninitialised, removed from the group's control and
            // released.
            ClearData();
            UnbindEvent();
            currentSequenceControl.Uninit();
            currentSequenceGroupElement.CurrentControl.RemoveSequenceControl(currentSequenceControl);
            currentSequenceControl = null;
            data = null;
            currentSequenceGroupElement = null;
            // Base teardown runs last, after every reference this class owns has been dropped.
            base.Uninit();
        }

        /// <summary>
        /// 处理是否激活更改。
        /// </summary>
        protected override void HandleActivatedChanged()
        {
            // Activation and selection share one visual cue: both only redraw the control border.
            UpdateControlBorderBrush();
        }

        /// <summary>
        /// 处理是否被选中更改。
        /// </summary>
        protected override void HandleSelectedChanged()
        {
            UpdateControlBorderBrush();
        }

        /// <summary>
        /// 处理名称更改。
        /// </summary>
        protected override void HandleNameChanged()
        {
            // Name changes are only reported to the manager; the control is not updated here.
            CurrentGraphManager.InvokeSequenceNameChanged(this);
        }

        /// <summary>
        /// 处理可见更改。
        /// </summary>
        protected override void HandleVisibleChanged()
        {
            // Hides or shows the control first, then notifies listeners, then lets the manager
            // refresh its frame controllers for the new layout.
            UpdateControlVisible();
            CurrentGraphManager.InvokeSequenceVisibleChanged(this);
            CurrentGraphManager.RefreshFrameControlerControl();
        }

        /// <summary>
        /// 参数是否可见更改。
        /// </summary>
        private void HandleParameterVisibleChanged()
        {
            // The control decides how the plus-row canvases respond; the ParameterVisible getter
            // also folds in the manager flag.
            currentSequenceControl.UpdatePlusNodeCanvasVisible();
        }

        /// <summary>
        /// 绑定事件。
        /// </summary>
        private void BindEvent()
        {
            currentSequenceControl.IsVisibleChanged += sequenceControl_IsVisibleChanged;
            // Removal in UnbindEvent works with fresh delegate instances because delegate equality
            // compares target and method.
            currentSequenceControl.MouseLeftButtonDown += new MouseButtonEventHandler(sequenceControl_MouseLeftButtonDown);
            currentSequenceControl.MouseRightButtonDown += new MouseButtonEventHandler(sequenceControl_MouseRightButtonDown);
            currentSequenceControl.MouseDown += new MouseButtonEventHandler(sequenceControl_MouseDown);
            currentSequenceControl.MouseMove += new MouseEventHandler(sequenceControl_MouseMove);
            currentSequenceControl.DragEnter += new DragEventHandler(sequenceControl_DragEnter);
            currentSequenceControl.Drop += new DragEventHandler(sequenceControl_Drop);
            currentSequenceControl.Loaded += new RoutedEventHandler(sequenceControl_Loaded);
        }

        /// <summary>
        /// 解绑事件。
        /// </summary>
        private void UnbindEvent()
        {
            currentSequenceControl.IsVisibleChanged -= sequenceControl_IsVisibleChanged;
            currentSequenceControl.MouseLeftButtonDown -= new MouseButtonEventHandler(sequenceControl_MouseLeftButtonDown);
            currentSequenceControl.MouseRightButtonDown -= new MouseButtonEventHandler(sequenceControl_MouseRightButtonDown);
            currentSequenceControl.MouseDown -= new MouseButtonEventHandler(sequenceControl_MouseDown);
            currentSequenceControl.MouseMove -= new MouseEventHandler(sequenceControl_MouseMove);
            currentSequenceControl.DragEnter -= new DragEventHandler(sequenceControl_DragEnter);
            currentSequenceControl.Drop -= new DragEventHandler(sequenceControl_Drop);
            currentSequenceControl.Loaded -= new RoutedEventHandler(sequenceControl_Loaded);
        }

        /// <summary>
        /// 是否可见属性变化事件处理。
        /// </summary>
        private void sequenceControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Any visibility flip refreshes the frame controllers; hiding also triggers the
            // canvas-level refresh.
            CurrentGraphManager.RefreshFrameControlerControl();
            if (!(bool)e.NewValue)
            {
                CurrentGraphManager.RefreshCanvasFrameControlerControl();
            }
        }

        /// <summary>
        /// 控件加载事件处理。
        /// </summary>
        private void sequenceControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Positions can be mapped only after loading, so the first real centerPosition is
            // computed here.
            UpdateCenterPosition();
        }

        /// <summary>
        /// 拖放进入事件处理。
        /// </summary>
        private void sequenceControl_DragEnter(object sender, DragEventArgs e)
        {
            // Handlers return early once the element is uninited, because the control may still
            // raise events during teardown.
            if (uninited)
            {
                return;
            }
            // Skips events that another element already handled, and marks this one as handled
            // after forwarding, so each routed drag event reaches the manager once.
            if (e.Handled)
            {
                return;
            }
            CurrentGraphManager.InvokeOnElementDragEnter(this, e);
            e.Handled = true;
        }

        /// <summary>
        /// 拖放拖拽事件处理。
        /// </summary>
        private void sequenceControl_Drop(object sender, DragEventArgs e)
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

        /// <summary>
        /// 点击事件处理。
        /// </summary>
        private void sequenceControl_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (uninited)
            {
                return;
            }
            // Middle-button presses are ignored here entirely.
            if (e.MiddleButton == MouseButtonState.Pressed)
            {
                return;
            }
            //鼠标点击事件，如果没有按下Ctrl按钮，或者按了Ctrl按钮但是没有Node被选中，就选定对象
            if (!Helper.CheckControlKeyPressed() || !CurrentGraphManager.NodeSelected)
            {
                // Selects this sequence unless Ctrl is held while nodes are selected, which keeps
                // a Ctrl-based node multi-selection intact.
                CurrentGraphManager.SelectSequenceElement(this);
                CurrentGraphManager.UpdateCurrentContextOperateSequenceElement(this);
            }
        }

        /// <summary>
        /// 点击事件处理。
        /// </summary>
        private void sequenceControl_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (uninited)
            {
                return;
            }
            //分割结点功能
            Point p = e.GetPosition(CurrentGraphManager.SequenceCanvas);
            OperateMode operateMode = CurrentGraphManager.CurrentOperateMode;
            switch (operateMode)
            {
                case OperateMode.None:
                    break;
                case OperateMode.SplitNode:
                    // Only SplitNode mode acts on a left press; in None mode the press does
                    // nothing further here.
                    CutNodeElement(p);
                    break;
            }
        }

        /// <summary>
        /// 点击事件处理。
        /// </summary>
        private void sequenceControl_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (uninited)
            {
                return;
            }
            // Right presses are routed to the left-press path only when no operate mode is active.
            if(CurrentGraphManager.CurrentOperateMode == OperateMode.None)
            {
                //设为左键事件。
                sequenceControl_MouseLeftButtonDown(sender, e);
            }
        }

        /// <summary>
        /// 移动事件处理。
        /// </summary>
        private void sequenceControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (uninited)
            {
                return;
            }
            //经过节点
            CurrentGraphManager.ActivateSequenceElement(this);
        }
        #endregion

        #region 节点
        /// <summary>
        /// 更新序列坐标。
        /// </summary>
        internal void UpdateCenterPosition()
        {
            // PointToScreen throws when the visual is not connected to a PresentationSource, so
            // the mapping is skipped until the control is loaded, visible and attached.
            if (currentSequenceControl.IsLoaded == false || currentSequenceControl.Visibility != Visibility.Visible 
                || PresentationSource.FromVisual(currentSequenceControl) == null)
            {
                return;
            }
            
            // Control-local (0,0) is its top-left corner, so centerPosition ends up as the row's
            // top-left in SequenceCanvas coordinates, not its centre.
            Point p = new Point(0, 0);
            Point screenPoint = currentSequenceControl.PointToScreen(p);
            centerPosition = CurrentGraphManager.SequenceCanvas.PointFromScreen(screenPoint);

            // Nodes refresh their frame controllers after the row has moved, so they pick up the
            // new position.
            foreach(NodeElement nodeElement in nodeElementData.Values)
            {
                nodeElement.RefreshFrameControlerControl();
            }
        }

        /// <summary>
        /// 获取可见元素集合。
        /// </summary>
        /// <returns>元素集合。</returns>
        internal List<NodeElement> GetVisibleNodeElements()
        {
            List<NodeElement> result = new List<NodeElement>();
            foreach (NodeElement nodeElement in nodeElementData.Values)
            {
                if (nodeElement.Visible)
                {
                    result.Add(nodeElement);
                }
            }
            return result;
        }

        /// <summary>
        /// 获取画布索引。
        /// </summary>
        /// <param name="y">y 坐标。</param>
        /// <returns>画布索引。</returns>
        internal int GetNodeCanvasIndex(double y)
        {
            // Converts a canvas y into a row offset within this sequence. Points above the top
            // return -1, which CanAddNodeElement then compares against node CanvasIndex values.
            double yInSequence = y - centerPosition.Y;
            if (yInSequence < 0)
            {
                return -1;
            }

            // Truncating division picks the row. For example, with the top at 100, y at 175 and a
            // row height of 30, the offset is 75 and the index is 2.
            int index = (int)(yInSequence / GraphSetting.NodeCanvasDefaultHeight);
            if (index < 0)
            {
                index = 0;
            }
            else if (index > currentSequenceControl.PlusNodeCanvasCount)
            {
                //如果没有加号画布可用，返回第一个索引，否则返回最后一行索引更方便添加元素。
                index = currentSequenceControl.PlusNodeCanvasCount > 0 ? currentSequenceControl.PlusNodeCanvasCount : 0;
            }
            return index;
        }

        /// <summary>
        /// 检查横坐标是否有效。
        /// </summary>
        /// <param name="currentNodeElement">当前拖动的节点元素。</param>
        /// <param name="xOffset">横坐标。</param>
        /// <returns>是否有效。</returns>
        internal bool CheckXOffsetValid(NodeElement currentNodeElement, double xOffset)
        {
            // Returns false as soon as another node in the same row covers xOffset within a 0.01
            // tolerance.
            foreach (NodeElement nodeElement in nodeElementData.Values)
            {
                if (nodeElement == currentNodeElement)
                {
                    continue;
                }
                else
                {
                    //判断是否在同一画布，或者两个都是拖动的，可能拖动时加上偏移量在同一画布
                    if(nodeElement.Moving && currentNodeElement.Moving)
                    {
                        continue;
                    }
                    else if (nodeElement.CanvasIndex == currentNodeElement.CanvasIndex)
                    {
                        if (nodeElement.Contains(xOffset, 0.01))
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 判断区间是否合法。
        /// </summary>
        /// <param name="beginFrame">开始帧。</param>
        /// <param name="endFrame">结束帧。</param>
        /// <returns></returns>
        public bool CanAddNodeElement(int beginFrame, int endFrame)
        {
            // Checks the frame range against every node regardless of row, so any overlap anywhere
            // in the sequence rejects it.
            foreach (NodeElement nodeElement in nodeElementData.Values)
            {
                if (nodeElement.IntersectWith(beginFrame, endFrame))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 判断当前节点是否能添加到目标画布。
        /// </summary>
        /// <param name="currentNodeElement">当前节点。</param>
        /// <param name="nodeCanvasIndex">目标画布索引。</param>
        /// <returns>是否能添加。</returns>
        public bool CanAddNodeElement(NodeElement currentNodeElement, int nodeCanvasIndex)
        {
            // Non-movable nodes are rejected before any intersection checks.
            if (!currentNodeElement.CanMove)
            {
                return false;
            }

            foreach (NodeElement nodeElement in nodeElementData.Values)
            {
                // Unlike the frame-range overload, only nodes already in the target row are
                // compared.
                if (nodeElement.CanvasIndex == nodeCanvasIndex)
                {
                    //判断是否相交。
                    if (nodeElement.IntersectWith(currentNodeElement))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 根据坐标获取对应节点元素。
        /// </summary>
        /// <param name="p">坐标。</param>
        /// <returns>节点元素。</returns>
        internal NodeElement GetNodeElement(Point p)
        {
            // Returns the first node whose own hit test accepts p, in dictionary enumeration
            // order.
            foreach (NodeElement nodeElement in nodeElementData.Values)
            {
                if (nodeElement.PointInElement(p))
                {
                    return nodeElement;
                }
            }
            return null;
        }

        /// <summary>
        /// 根据节点 id 获取对应节点元素。
        /// </summary>
        /// <param name="nodeID">节点 id 。</param>
        /// <returns>节点元素。</returns>
        internal NodeElement GetNodeElement(int nodeID)
        {
            // Unknown IDs yield null rather than throwing, which RemoveNodeElement relies on to
            // ignore missing nodes.
            if (nodeElementData.ContainsKey(nodeID))
            {
                return nodeElementData[nodeID];
            }
            return null;
        }

        /// <summary>
        /// 获取在框选范围内的节点元素。
        /// </summary>
        /// <param name="rect">框选区域。</param>
        /// <returns>节点元素集合。</returns>
        internal List<NodeElement> GetNodeElement(Rect rect)
        {
            List<NodeElement> result = new List<NodeElement>();
            // A hidden sequence contributes nothing to a rubber-band selection.
            if (!visible)
            {
                return result;
            }
            foreach (NodeElement nodeElement in nodeElementData.Values)
            {
                if (nodeElement.ElementInRect(rect))
                {
                    result.Add(nodeElement);
                }
            }
            return result;
        }

        /// <summary>
        /// 调整所有节点位姿。
        /// </summary>
        internal void AdjustNodePosition()
        {
            foreach (NodeElement nodeElement in nodeElementData.Values)
            {
                nodeElement.AdjustPosition();
            }
        }

        /// <summary>
        /// 添加关键帧节点。
        /// </summary>
        /// <param name="nodeElement">节点。</param>
        internal void AddNodeElement(NodeElement nodeElement)
        {
            // The back-reference and typeID are set before the control is placed, so the node
            // belongs to this sequence when its control is added.
            nodeElement.CurrentSequenceElement = this;
            nodeElement.TypeID = typeID;
            // Indexer assignment replaces any existing entry with the same ID instead of throwing.
            nodeElementData[nodeElement.ID] = nodeElement;
            AddNodeControl(nodeElement);
            // Runs after AddNodeControl, once the node's control is on a canvas.
            nodeElement.InitAfterControlAdded();
            // Each addition makes the parent group recompute its region width.
            currentSequenceGroupElement.UpdateRegionWidth();
        }

        /// <summary>
        /// 更新节点画布，如果可以添加。
        /// </summary>
        /// <param name="node">当前节点</param>
        /// <param name="mousePosition">鼠标坐标</param>
        internal bool UpdateNodeCanvas(NodeElement node, Point mousePosition)
        {
            // The target row comes from the mouse y, clamped by GetNodeCanvasIndex.
            int nodeCanvasIndex = GetNodeCanvasIndex(mousePosition.Y);
            if (!CanAddNodeElement(node, nodeCanvasIndex))
            {
                return false;
            }
            bool addResult = currentSequenceControl.UpdateNodeCanvas(node.CurrentNodeControl, nodeCanvasIndex);
            if (addResult)
            {
                // CanvasIndex changes only when the control accepted the move, so a failed move
                // keeps the node's old row.
                node.CanvasIndex = nodeCanvasIndex;
            }
            return addResult;
        }

        /// <summary>
        /// 添加节点画布。
        /// </summary>
        /// <returns>节点画布。</returns>
        internal Canvas AddNodeCanvas()
        {
            // While splitting, the new node reuses the row of the node being split, so
            // originSplitedNode must be set before AddNodeElement runs.
            if(CurrentGraphManager.CurrentOperateMode == OperateMode.SplitNode)
            {
                return currentSequenceControl.GetNodeCanvas(originSplitedNode.CanvasIndex);
            }
            return currentSequenceControl.AddNodeCanvas();
        }

        /// <summary>
        /// 移除节点画布。
        /// </summary>
        internal void RemoveNodeCanvas()
        {
        }

        /// <summary>
        /// 将节点控件加入到画布。
        /// </summary>
        /// <param name="nodeElement">节点元素。</param>
        private void AddNodeControl(NodeElement nodeElement)
        {
            if (CurrentGraphManager.EnableExpandSequence)
            {
                Canvas nodeCanvas = AddNodeCanvas();
                // The row index is read from the canvas Tag; the cast requires Tag to hold a boxed
                // int.
                nodeElement.CanvasIndex = (int)nodeCanvas.Tag;
                currentSequenceControl.AddNodeControl(nodeCanvas, nodeElement.CurrentNodeControl);
            }
            else
            {
                // With expansion off, the control places the node without a row canvas.
                currentSequenceControl.AddNodeControl(nodeElement.CurrentNodeControl);
            }
        }

        /// <summary>
        /// 将节点控件从画布移除。
        /// </summary>
        /// <param name="nodeElement">节点元素。</param>
        internal void RemoveNodeControl(NodeElement nodeElement)
        {
            // The canvas is found through the node's stored CanvasIndex, so that value must match
            // where the control actually sits.
            Canvas nodeCanvas = currentSequenceControl.GetNodeCanvas(nodeElement.CanvasIndex);
            currentSequenceControl.RemoveNodeControl(nodeCanvas, nodeElement.CurrentNodeControl);
            //移除空加号画布
            if (CurrentGraphManager.EnableExpandSequence)
            {
                // In expanded mode, plus rows left empty by the removal are dropped.
                currentSequenceControl.RemoveEmptyPlusNodeCanvas();
            }
        }

        /// <summary>
        /// 移除关键帧节点。
        /// </summary>
        /// <param name="elementID">id。</param>
        /// <param name="invokeEvent">是否触发事件。</param>
        internal void RemoveNodeElement(int elementID, bool invokeEvent)
        {
            NodeElement nodeElement = GetNodeElement(elementID);
            if (nodeElement == null)
            {
                return;
            }
            // Unknown IDs and nodes that refuse removal are silently ignored.
            if(!nodeElement.CanRemove)
            {
                return;
            }
            // Selection cleanup and the after-removed event happen only when invokeEvent is true.
            if (invokeEvent && CurrentGraphManager.SelectedNodeElementGroup.Contains(nodeElement))
            {
                CurrentGraphManager.SelectedNodeElementGroup.Remove(nodeElement);
            }
            // Frame controllers go first, then the control, then the dictionary entry, and the
            // region width is updated last.
            CurrentGraphManager.RemoveFromCanvasFrameControlerControl(elementID);
            RemoveNodeControl(nodeElement);
            nodeElementData.Remove(elementID);
            currentSequenceGroupElement.UpdateRegionWidth();
            if (invokeEvent)
            {
                CurrentGraphManager.InvokeAfterNodeRemoved(nodeElement);
            }
        }

        /// <summary>
        /// 清除关键帧节点。
        /// </summary>
        private void ClearNodeElement()
        {
            // Iterates over a snapshot so the loop stays valid if a node's Uninit changes
            // nodeElementData; the dictionary is emptied afterwards either way.
            List<NodeElement> nodeElementList = new List<NodeElement>(nodeElementData.Values);
            foreach (NodeElement nodeElement in nodeElementList)
            {
                nodeElement.Uninit();
            }
            nodeElementData.Clear();
        }

        /// <summary>
        /// 获取选中节点集合。
        /// </summary>
        /// <returns>选中节点元素集合。</returns>
        public List<NodeElement> GetSelectedNodeElementGroup()
        {
            List<NodeElement> result = new List<NodeElement>();
            foreach (NodeElement nodeElement in nodeElementData.Values)
            {
                if (nodeElement.Selected)
                {
                    result.Add(nodeElement);
                }
            }
            return result;
        }

        /// <summary>
        /// 分割节点。
        /// </summary>
        /// <param name="p">位置。</param>
        private void CutNodeElement(Point p)
        {
            // Only a node under the click, with CanSplit set, that is wider than one grid cell can
            // be split.
            NodeElement nodeElement = GetNodeElement(p);
            if(nodeElement == null)
            {
                return;
            }

            if (!nodeElement.CanSplit)
            {
                return;
            }
            double gridWidth = Helper.GetGridXOffset(CurrentGraphManager);
            //宽度和格子一样的节点不支持分割
            if (nodeElement.Width == gridWidth)
            {
                return;
            }
            // Subtracts 10 from the click x, then snaps to the nearest grid line. For example, x
            // 57 with a grid of 10 gives 4.7, rounded to 5, so the cut is at 50. Math.Round uses
            // banker's rounding on exact halves.
            double xOffset = Math.Round((p.X - 10d) / gridWidth) * gridWidth;
            // A zero tolerance is used here, so a snapped x outside the node aborts the split.
            if (!nodeElement.Contains(xOffset, 0d))
            {
                return;
            }
            SplitNodeElement(nodeElement, xOffset);
        }

        /// <summary>
        /// 分割节点。
        /// </summary>
        /// <param name="nodeElement">节点。</param>
        /// <param name="frameFromNode">节点第几帧。</param>
        internal bool SplitNodeElement(NodeElement nodeElement, int frameFromNode)
        {
            if (nodeElement == null)
            {
                return false;
            }
            if (!nodeElement.CanSplit)
            {
                return false;
            }
            // The offset must fall strictly inside the node. For example, with a FrameCount of 10,
            // only 1 to 9 are accepted.
            if (frameFromNode <= 0 || frameFromNode >= nodeElement.FrameCount)
            {
                return false;
            }
            double gridWidth = Helper.GetGridXOffset(CurrentGraphManager);
            //宽度和格子一样的节点不支持分割
            if (nodeElement.Width == gridWidth)
            {
                return false;
            }
            // Offsets are relative to the node's start. For example, a BeginFrame of 30 and an
            // offset of 4 cut at frame 34, which is then converted to render x.
            int splitFrame = nodeElement.BeginFrame + frameFromNode;
            double splitX = Helper.Frame2RenderValue(CurrentGraphManager, splitFrame);
            SplitNodeElement(nodeElement, splitX);
            return true;
        }

        /// <summary>
        /// 分割节点。
        /// </summary>
        /// <param name="nodeElement">节点。</param>
        /// <param name="splitX">分割时的横坐标。</param>
        private void SplitNodeElement(NodeElement nodeElement, double splitX)
        {
            // Stored so that AddNodeCanvas, when in SplitNode mode, places the new node in the
            // same row.
            originSplitedNode = nodeElement;
            double nodeEnd = nodeElement.End;
            // Length of the part being cut off, taken before trimming. For example, End 100 and
            // split 60 give 40.
            double nodeWidth = nodeEnd - splitX;
            RemoveNodeElementTail(nodeElement, splitX);
            NodeElement splitNode = CurrentGraphManager.CreateNodeElement(nodeElement.CurrentSequenceElement);
            AddNodeElement(splitNode);
            // The new node starts at its default width, so it is resized by the difference. For
            // example, 40 minus a default of 10 gives a resize of 30.
            double splitNodeWidth = nodeWidth - splitNode.Width;
            // Layout is suspended while the new node is resized, filled and moved, and re-enabled
            // once it is at splitX.
            splitNode.SuspendLayout = true;
            splitNode.Resize(splitNodeWidth, false);
            //应该使用左边的数据，防止右边数据是空的导致数据损坏。
            splitNode.CopyData(nodeElement);
            splitNode.MoveTo(splitX);
            splitNode.SuspendLayout = false;
            // The split event is raised before the added event, and both come after the new node
            // is fully positioned.
            CurrentGraphManager.InvokeAfterNodeSplited(nodeElement, splitNode);
            CurrentGraphManager.InvokeAfterNodeAdded(splitNode);
        }

        /// <summary>
        /// 移除节点头部多余部分。
        /// </summary>
        /// <param name="nodeElement">节点元素。</param>
        /// <param name="cutX">分割线 x 坐标。</param>
        private void RemoveNodeElementHead(NodeElement nodeElement, double cutX)
        {
            // Amount of head to remove. For example, X 20 and a cut at 50 give 30, which is passed
            // to Resize with the flag set to true.
            double headWidth = nodeElement.X - cutX;
            headWidth = -headWidth;
            nodeElement.ClearCopy();
            nodeElement.Resize(headWidth, true);
        }

        /// <summary>
        /// 移除节点尾部多余部分。
        /// </summary>
        /// <param name="nodeElement">节点元素。</param>
        /// <param name="cutX">分割线 x 坐标。</param>
        private void RemoveNodeElementTail(NodeElement nodeElement, double cutX)
        {
            // Negative when the cut lies inside the node. For example, a cut at 60 with End 100
            // gives -40, which shrinks the node so that it ends at the cut.
            double tailWidth = cutX - nodeElement.End;
            nodeElement.ClearCopy();
            nodeElement.Resize(tailWidth, false);
        }
        #endregion

        #region 选择
        /// <summary>
        /// 重置节点状态。
        /// </summary>
        internal void ResetNodeMoveState()
        {
            // Clears the Moving flag on every node, which CheckXOffsetValid consults when
            // comparing dragged nodes.
            new List<NodeElement>(nodeElementData.Values).ForEach(a =>
            {
                a.Moving = false;
            });
        }
        #endregion

        #region 画布
        /// <summary>
        /// 当前画布的帧控件。
        /// </summary>
        public List<FrameControler> GetAllFrameControler()
        {
            List<FrameControler> result = new List<FrameControler>();
            foreach (NodeElement nodeElement in nodeElementData.Values)
            {
                // Collects the frame controllers of every node, hidden or not.
                result.AddRange(nodeElement.FrameControlers);
            }
            return result;
        }
        #endregion

        #region 帧控件
        /// <summary>
        /// 当前画布的帧控件。
        /// </summary>
        public List<FrameControler> GetAllVisibleFrameControler()
        {
            List<FrameControler> result = new List<FrameControler>();
            foreach (NodeElement nodeElement in nodeElementData.Values)
            {
                // Hidden nodes are skipped, and visible nodes contribute only their own visible
                // controllers.
                if (nodeElement.Visible)
                {
                    result.AddRange(nodeElement.GetAllVisibleFrameControler());
                }
            }
            return result;
        }

        /// <summary>
        /// 更新帧控件是否可见。
        /// </summary>
        public void UpdateFrameControlerVisible(bool frameControlerVisible)
        {
            foreach (NodeElement nodeElement in nodeElementData.Values)
            {
                // Applies the flag to every node, including hidden ones.
                nodeElement.UpdateFrameControlerVisible(frameControlerVisible);
            }
        }

        /// <summary>
        /// 刷新帧控制器控件。
        /// </summary>
        /// <param name="viewportRect">视口区域。</param>
        internal void RefreshFrameControlerControl(Rect viewportRect)
        {
            if (!visible)
            {
                return;
            }

            //判断是否不在视口范围内
            if (viewportRect.Top > End || viewportRect.Bottom < centerPosition.Y)
            {
                return;
            }

            foreach (NodeElement nodeElement in nodeElementData.Values)
            {
                nodeElement.RefreshFrameControlerControl(viewportRect);
            }
        }
        #endregion

        #region 其他
        /// <summary>
        /// 判等实现。
        /// </summary>
        public bool Equals(SequenceElement sequenceElement)
        {
            // Identity is by ID alone, consistent with GetHashCode returning the ID.
            return id == sequenceElement.ID;
        }

        /// <summary>
        /// 判等实现。
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is SequenceElement && Equals(obj as SequenceElement);
        }

        /// <summary>
        /// 获取哈希码。
        /// </summary>
        public override int GetHashCode()
        {
            return id;
        }

        /// <summary>
        /// 比较实现。
        /// </summary>
        public int CompareTo(SequenceElement sequenceElement)
        {
            // Orders by typeID first, then by ID. For example, types 2 and 1 compare as 1, so the
            // type-2 sequence sorts after.
            if(typeID != sequenceElement.TypeID)
            {
                return typeID - sequenceElement.TypeID;
            }
            return id - sequenceElement.ID;
        }
        #endregion
        #region 选中
        /// <summary>
        /// 判断点击坐标是否在元素内。
        /// </summary>
        /// <param name="p">坐标。</param>
        /// <returns>是否在元素内。</returns>
        internal bool PointInElement(Point p)
        {
            if (uninited)
            {
                return false;
            }
            // Uninited or hidden sequences never report a hit.
            if (!visible)
            {
                return false;
            }
            // Only the vertical range is tested, inclusive at both the top and End, so any x
            // inside that band counts.
            if (p.Y >= centerPosition.Y && p.Y <= End)
            {
                return true;
            }
            return false;
        }
        #endregion
    }
}
