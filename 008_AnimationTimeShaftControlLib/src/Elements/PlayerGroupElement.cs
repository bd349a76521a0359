/*
 * Keeps the sequence groups that belong to one player group, stored by ID, and a
 * PlayerGroupControl that the constructor creates and places in the graph manager's
 * SequenceStackPanel. Mouse, load and resize events on that control are passed to the
 * GraphManager, which handles selection, activation and automatic height. Most lookups by ID,
 * point or rectangle loop over the child groups and return the first match or join all results.
 * Changes to Expanded or Visible go through UpdateLayout, which hides the control and gives each
 * child the combined visible-and-expanded flag. Uninit frees the children, then the event handlers
 * and the control, and then clears the references that the change handlers check for null.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using AnimationTimeShaftControlLib.Controls;
using AnimationTimeShaftControlLib.Managers;
using AnimationTimeShaftControlLib.Utils;

namespace AnimationTimeShaftControlLib.Elements
{
    /// <summary>
    /// 演员组
    /// </summary>
    public class PlayerGroupElement : BaseElement
    {
        #region Member
        /// <summary>
        /// 演员组OrderNumber
        /// </summary>
        private static int _sequenceGroupElementOrderNumber = 1;

        /// <summary>
        /// 演员组数据集合
        /// </summary>
        internal IEnumerable<SequenceGroupElement> SequenceGroupElements
        {
            // Returns the dictionary's own value collection, not a copy, so a caller that is
            // enumerating it while a child is added or removed will have that enumeration
            // invalidated.
            get { return sequenceGroupElementData.Values; }
        }

        /// <summary>
        /// 演员组数据字典
        /// </summary>
        private Dictionary<int, SequenceGroupElement> sequenceGroupElementData = new Dictionary<int, SequenceGroupElement>();

        /// <summary>
        /// 绑定的当前图形管理器
        /// </summary>
        private GraphManager currentGraphManager;

        /// <summary>
        /// 绑定的当前图形管理器
        /// </summary>
        internal GraphManager CurrentGraphManager
        {
            get { return currentGraphManager; }
        }

        /// <summary>
        /// 绑定的当前演员组控件
        /// </summary>
        private PlayerGroupControl currentPlayerGroupControl;

        /// <summary>
        /// 绑定的当前演员组控件
        /// </summary>
        internal PlayerGroupControl CurrentPlayerGroupControl
        {
            get { return currentPlayerGroupControl; }
        }

        /// <summary>
        /// 展开
        /// </summary>
        private bool expanded = true;
        #endregion

        #region Property
        /// <summary>
        /// 展开
        /// </summary>
        public bool Expanded
        {
            get { return expanded; }
            set
            {
                // Only a real change causes a relayout; assigning the current value again does
                // nothing.
                if (expanded != value)
                {
                    // The field is assigned before HandleExpandedChanged runs, because
                    // UpdateLayout reads expanded to work out the children's visibility.
                    expanded = value;
                    // 处理Expanded改变
                    HandleExpandedChanged();
                }
            }
        }

        /// <summary>
        /// 高度
        /// </summary>
        public double Height
        {
            // Reads the control's ActualHeight, which WPF leaves at 0 until the control has been
            // through layout; after Uninit the control reference is null.
            get { return currentPlayerGroupControl.ActualHeight; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="graphManager">图形管理器</param>
        /// <param name="id">演员组ID</param>
        public PlayerGroupElement(GraphManager graphManager, int id)
            : base(id)
        {
            // Must be set before Init, because InitControl adds the new control to this manager's
            // SequenceStackPanel.
            this.currentGraphManager = graphManager;
            // 初始化
            Init();
        }
        #endregion

        #region Method
        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            // 设置Name
            this.name = String.Format("演员组{0}", this.id);

            // 初始控件
            InitControl();
        }

        /// <summary>
        /// 初始控件
        /// </summary>
        private void InitControl()
        {
            // 创建新的演员组控件
            this.currentPlayerGroupControl = new PlayerGroupControl(this);
            // 添加到舞台区
            this.currentGraphManager.SequenceStackPanel.Children.Add(this.currentPlayerGroupControl);

            // 更新标题栏
            this.currentPlayerGroupControl.UpdateHeader();

            // 绑定事件
            BindEvent();
        }

        /// <summary>
        /// 绑定事件
        /// </summary>
        private void BindEvent()
        {
            // Each handler added here is removed again in UnbindEvent; the two lists must stay
            // matched, or the control's delegates will keep this element referenced after Uninit.
            this.currentPlayerGroupControl.MouseDown += playerGroupControl_MouseDown;
            this.currentPlayerGroupControl.MouseMove += playerGroupControl_MouseMove;
            this.currentPlayerGroupControl.Loaded += playerGroupControl_Loaded;
            this.currentPlayerGroupControl.SizeChanged += playerGroupControl_SizeChanged;
        }

        /// <summary>
        /// 解绑事件
        /// </summary>
        private void UnbindEvent()
        {
            this.currentPlayerGroupControl.MouseDown -= playerGroupControl_MouseDown;
            this.currentPlayerGroupControl.MouseMove -= playerGroupControl_MouseMove;
            this.currentPlayerGroupControl.Loaded -= playerGroupControl_Loaded;
            this.currentPlayerGroupControl.SizeChanged -= playerGroupControl_SizeChanged;
        }

        /// <summary>
        /// 演员组控件鼠标按下
        /// 选中演员组元素
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void playerGroupControl_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // 如果没有点击鼠标中键
            if (e.ChangedButton != MouseButton.Middle)
            {
                // 选中演员组元素
                this.currentGraphManager.SelectPlayerGroupElement(this);
                // After selecting, the group is also recorded as the manager's current
                // context-operation target; middle-button presses skip both steps.
                this.currentGraphManager.UpdateCurrentContextOperatePlayerGroupElement(this);
            }
        }

        /// <summary>
        /// 鼠标移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void playerGroupControl_MouseMove(object sender, MouseEventArgs e)
        {
            // 操作模式 为鼠标指针 时 激活演员组元素
            if (currentGraphManager.CurrentOperateMode == OperateMode.None)
            {
                // Activation happens only while the manager's operate mode is OperateMode.None; in
                // any other mode, moving over the control does nothing here.
                currentGraphManager.ActivatePlayerGroupElement(this);
            }
        }

        /// <summary>
        /// 加载完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void playerGroupControl_Loaded(object sender, RoutedEventArgs e)
        {
            // 自动调整高度
            currentGraphManager.AutoAdjustHeight();
        }

        /// <summary>
        /// 大小改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void playerGroupControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Only growth triggers the adjustment: a change from 120 to 150 calls
            // AutoAdjustHeight, while a change from 150 to 120 does not.
            if (e.NewSize.Height > e.PreviousSize.Height)
            {
                // 自动调整高度
                currentGraphManager.AutoAdjustHeight();
            }
        }

        /// <summary>
        /// 清空数据
        /// </summary>
        internal override void ClearData()
        {
            // Each child is uninitialized first and the dictionary is emptied afterwards, so no
            // child stays referenced; the base class clears its own data last.
            foreach (SequenceGroupElement item in sequenceGroupElementData.Values)
            {
                item.Uninit();
            }
            sequenceGroupElementData.Clear();

            base.ClearData();
        }

        /// <summary>
        /// 不再使用
        /// </summary>
        internal override void Uninit()
        {
            // 如果已被反初始化 则直接返回
            if (uninited)
            {
                // The uninited flag makes any repeated Uninit call a no-op.
                return;
            }

            // 清空数据
            ClearData();

            // 解绑事件
            UnbindEvent();

            // 不再使用控件
            this.currentPlayerGroupControl.Uninit();

            // 从舞台区移除
            this.currentGraphManager.SequenceStackPanel.Children.Remove(this.currentPlayerGroupControl);

            // Once the control is null, the guards in the Handle*Changed methods return early for
            // any later property change on this element.
            this.currentPlayerGroupControl = null;
            this.data = null;
            this.currentGraphManager = null;

            // Base cleanup runs only after this class has released its control, data and manager.
            base.Uninit();
        }

        /// <summary>
        /// 处理Expanded改变
        /// </summary>
        private void HandleExpandedChanged()
        {
            // Returns when there is no control, for example after Uninit, so the layout code never
            // dereferences a null control.
            if (currentPlayerGroupControl == null)
            {
                return;
            }

            // 更新布局
            UpdateLayout();
        }

        /// <summary>
        /// 处理Selected改变
        /// </summary>
        protected override void HandleSelectedChanged()
        {
            if (currentPlayerGroupControl == null)
            {
                return;
            }

            // 更新标题栏
            this.currentPlayerGroupControl.UpdateHeader();
        }

        /// <summary>
        /// 处理Name改变
        /// </summary>
        protected override void HandleNameChanged()
        {
            // The header is refreshed before the manager raises the name-changed notification, so
            // listeners see a header that already shows the new name.
            if (currentPlayerGroupControl == null)
            {
                return;
            }

            // 更新标题栏
            this.currentPlayerGroupControl.UpdateHeader();

            // 调用演员组名称改变
            this.currentGraphManager.InvokePlayerGroupNameChanged(this);
        }

        /// <summary>
        /// 处理Visible改变
        /// </summary>
        protected override void HandleVisibleChanged()
        {
            // The layout is updated before InvokePlayerGroupVisibleChanged, so listeners see the
            // control and children with their new visibility already applied.
            if (currentPlayerGroupControl == null)
            {
                return;
            }

            // 更新布局
            UpdateLayout();

            // 调用演员组可见性改变
            this.currentGraphManager.InvokePlayerGroupVisibleChanged(this);
        }

        /// <summary>
        /// 添加演员组元素
        /// </summary>
        /// <returns></returns>
        internal SequenceGroupElement AddSequenceGroupElement()
        {
            // 获取演员组ID
            int sequenceGroupElementID = CurrentGraphManager.CurrentElementManager.GetSequenceGroupElementID();

            // The ID comes from the manager's element manager. The overload below stamps
            // OrderNumber from a static counter that every PlayerGroupElement shares and that is
            // not reset here, so numbers keep rising across groups until
            // UpdateSequenceGroupElementOrderNumber renumbers them.
            SequenceGroupElement newSequenceGroupElement = new SequenceGroupElement(this, sequenceGroupElementID);

            // 添加演员组元素
            AddSequenceGroupElement(newSequenceGroupElement);

            // 选中演员组
            CurrentGraphManager.SelectSequenceGroupElement(newSequenceGroupElement);

            // 添加演员组后
            CurrentGraphManager.InvokeAfterSequenceGroupAdded(newSequenceGroupElement);

            // The returned element has already been registered, selected and announced through the
            // after-added notification.
            return newSequenceGroupElement;
        }

        /// <summary>
        /// 添加演员组元素
        /// </summary>
        /// <param name="sequenceGroupElement"></param>
        internal void AddSequenceGroupElement(SequenceGroupElement sequenceGroupElement)
        {
            // 设置OrderNumber
            sequenceGroupElement.OrderNumber = _sequenceGroupElementOrderNumber;

            // ++
            _sequenceGroupElementOrderNumber++;

            // 添加演员组元素
            sequenceGroupElementData[sequenceGroupElement.ID] = sequenceGroupElement;
        }

        /// <summary>
        /// 更新演员组元素OrderNum
        /// </summary>
        internal void UpdateSequenceGroupElementOrderNumber()
        {
            // Renumbers from 1 in the order of the control's SequenceGroupControls: three controls
            // in that order get 1, 2 and 3, whatever numbers they had before.
            int orderNum = 1;
            foreach (SequenceGroupControl sequenceGroupControl in currentPlayerGroupControl.SequenceGroupControls)
            {
                sequenceGroupControl.CurrentElement.OrderNumber = orderNum;
                orderNum++;
            }
        }

        /// <summary>
        /// 移除演员组元素
        /// </summary>
        /// <param name="sequenceGroupElement"></param>
        internal void RemoveSequenceGroupElement(SequenceGroupElement sequenceGroupElement)
        {
            // 如果可以移除 并且 移除未被取消
            if (sequenceGroupElement.CanRemove && !CurrentGraphManager.InvokeBeforeSequenceGroupRemoved(sequenceGroupElement))
            {
                // 如果当前选中了分镜
                if (CurrentGraphManager.SelectedSequenceElement != null)
                {
                    // This point is reached only when the child is removable and the
                    // before-removed hook returned false; a true return cancels the removal and
                    // nothing changes. A selected sequence inside the group is deselected before
                    // the group is removed, then the group is deselected, removed from the
                    // dictionary and cleared. The after-removed notification fires before Uninit,
                    // so listeners still get an element that has not been torn down.
                    bool removeSelectedSequence = sequenceGroupElement.Contains(CurrentGraphManager.SelectedSequenceElement);
                    // 如果要移除的演员组包含了选中的分镜
                    if (removeSelectedSequence)
                    {
                        // 取消选中选中的分镜
                        CurrentGraphManager.DeselectSelectedSequenceElement();
                    }
                }

                // 取消选中演员组元素
                CurrentGraphManager.DeselectSelectedSequenceGroupElement(sequenceGroupElement);

                // 移除演员组元素
                this.sequenceGroupElementData.Remove(sequenceGroupElement.ID);

                // 清空数据
                sequenceGroupElement.ClearData();

                // 移除演员组后
                CurrentGraphManager.InvokeAfterSequenceGroupRemoved(sequenceGroupElement);

                // 反初始化
                sequenceGroupElement.Uninit();
            }
        }

        /// <summary>
        /// 获取演员组元素
        /// </summary>
        /// <param name="sequenceGroupID"></param>
        /// <returns></returns>
        public SequenceGroupElement GetSequenceGroupElement(int sequenceGroupID)
        {
            // Returns null for an unknown ID instead of letting the dictionary indexer throw
            // KeyNotFoundException.
            if (this.sequenceGroupElementData.ContainsKey(sequenceGroupID))
            {
                return this.sequenceGroupElementData[sequenceGroupID];
            }
            return null;
        }

        /// <summary>
        /// 获取演员组元素
        /// </summary>
        /// <param name="findSequenceGroupElement"></param>
        /// <returns></returns>
        public List<SequenceGroupElement> GetSequenceGroupElement(FindSequenceGroupElement findSequenceGroupElement)
        {
            // Every child is tested with the predicate; when none matches, the result is an empty
            // list, never null.
            List<SequenceGroupElement> result = new List<SequenceGroupElement>();
            foreach (SequenceGroupElement item in this.sequenceGroupElementData.Values)
            {
                if (findSequenceGroupElement(item))
                {
                    result.Add(item);
                }
            }
            return result;
        }

        /// <summary>
        /// 调整演员组宽度
        /// </summary>
        /// <param name="newWidth"></param>
        internal void AdjustSequenceGroupWidth(double newWidth)
        {
            // Passes the same width to every child group.
            foreach (SequenceGroupElement item in this.sequenceGroupElementData.Values)
            {
                item.UpdateControlWidth(newWidth);
            }
        }

        /// <summary>
        /// 获取在指定点上的演员组
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        internal SequenceGroupElement GetSequenceGroupElement(Point p)
        {
            // The first child whose PointInElement returns true wins; if children overlap, the
            // result depends on the dictionary's enumeration order.
            foreach (SequenceGroupElement item in sequenceGroupElementData.Values)
            {
                if (item.PointInElement(p))
                {
                    return item;
                }
            }
            // Null means no child group contains the point.
            return null;
        }

        #region 层级关系
        /// <summary>
        /// 更新演员组可见性
        /// </summary>
        /// <param name="sequenceGroupVisible"></param>
        private void UpdateSequenceGroupVisible(bool sequenceGroupVisible)
        {
            // Called only from UpdateLayout, with the group's visible && expanded value, so
            // collapsing or hiding the group hides every child.
            foreach (SequenceGroupElement item in this.sequenceGroupElementData.Values)
            {
                item.Visible = sequenceGroupVisible;
            }
        }

        /// <summary>
        /// 更新中心点
        /// </summary>
        internal void UpdateCenterPosition()
        {
            // Asks each child to recompute its own center position; this group keeps no position
            // of its own here.
            foreach (SequenceGroupElement item in this.sequenceGroupElementData.Values)
            {
                item.UpdateCenterPosition();
            }
        }
        #endregion

        #region 分镜
        /// <summary>
        /// 根据ID获取分镜页
        /// </summary>
        /// <param name="sequenceID"></param>
        /// <returns></returns>
        public SequenceElement GetSequenceElement(int sequenceID)
        {
            foreach (SequenceGroupElement sequenceGroupElement in this.sequenceGroupElementData.Values)
            {
                // Children are searched in turn and the first non-null result is returned; the
                // result is null when no child holds the ID.
                SequenceElement sequenceElement = sequenceGroupElement.GetSequenceElement(sequenceID);
                if (sequenceElement != null)
                {
                    return sequenceElement;
                }
            }
            return null;
        }

        /// <summary>
        /// 移除空的分镜
        /// </summary>
        /// <returns></returns>
        internal bool RemoveEmptySequenceElement()
        {
            bool result = false;
            foreach (SequenceGroupElement sequenceGroupElement in this.sequenceGroupElementData.Values)
            {
                // The child call is placed before || so that short-circuiting never skips it: if
                // children return false, true, false, all three are called and the result is true.
                result = sequenceGroupElement.RemoveEmptySequenceElement() || result;
            }
            return result;
        }

        /// <summary>
        /// 获取在指定点上的分镜页
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        internal SequenceElement GetSequenceElement(Point p)
        {
            foreach (SequenceGroupElement sequenceGroupElement in this.sequenceGroupElementData.Values)
            {
                // Same first-hit rule as the ID lookup, but each child is tested against a point.
                SequenceElement item = sequenceGroupElement.GetSequenceElement(p);
                if (item != null)
                {
                    return item;
                }
            }
            return null;
        }
        #endregion

        #region NodeElement
        /// <summary>
        /// 获取正在展示的关键帧
        /// </summary>
        /// <returns></returns>
        internal List<NodeElement> GetVisibleNodeElements()
        {
            List<NodeElement> result = new List<NodeElement>();
            foreach (SequenceGroupElement sequenceGroupElement in this.sequenceGroupElementData.Values)
            {
                // Only children that are both visible and expanded contribute. This group's own
                // visible and expanded flags are not checked here, unlike GetNodeElement(Rect).
                if (sequenceGroupElement.Visible && sequenceGroupElement.Expanded)
                {
                    result.AddRange(sequenceGroupElement.GetVisibleNodeElements());
                }
            }
            return result;
        }

        /// <summary>
        /// 根据ID获取结点
        /// </summary>
        /// <param name="nodeID"></param>
        /// <returns></returns>
        public NodeElement GetNodeElement(int nodeID)
        {
            foreach (SequenceGroupElement sequenceGroupElement in this.sequenceGroupElementData.Values)
            {
                // Returns the first node with a matching ID from any child, or null once all
                // children have been searched.
                NodeElement node = sequenceGroupElement.GetNodeElement(nodeID);
                if (node != null)
                {
                    return node;
                }
            }
            return null;
        }

        /// <summary>
        /// 获取在指定点上的结点
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        internal NodeElement GetNodeElement(Point p)
        {
            foreach (SequenceGroupElement sequenceGroupElement in this.sequenceGroupElementData.Values)
            {
                // The first child that reports a node under the point decides the result.
                NodeElement item = sequenceGroupElement.GetNodeElement(p);
                if (item != null)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// 获取在矩形区域内的结点
        /// </summary>
        /// <param name="rect"></param>
        /// <returns></returns>
        internal List<NodeElement> GetNodeElement(Rect rect)
        {
            List<NodeElement> result = new List<NodeElement>();
            // A hidden or collapsed group returns an empty list without visiting its children.
            if (!visible || !expanded)
            {
                return result;
            }
            foreach (SequenceGroupElement sequenceGroupElement in this.sequenceGroupElementData.Values)
            {
                // Joins each child's hits, so the result holds the nodes from all children whose
                // areas fall in the rectangle.
                result.AddRange(sequenceGroupElement.GetNodeElement(rect));
            }
            return result;
        }

        /// <summary>
        /// 调整结点位置
        /// </summary>
        internal void AdjustNodePosition()
        {
            foreach (SequenceGroupElement sequenceGroupElement in this.sequenceGroupElementData.Values)
            {
                // Each child group adjusts the positions of its own nodes.
                sequenceGroupElement.AdjustNodePosition();
            }
        }

        /// <summary>
        /// 重置结点移动状态
        /// </summary>
        internal void ResetNodeMoveState()
        {
            // Copies the values into a list first, so the reset calls do not run while the
            // dictionary itself is being enumerated.
            List<SequenceGroupElement> seqList = new List<SequenceGroupElement>(this.sequenceGroupElementData.Values);
            seqList.ForEach(a => a.ResetNodeMoveState());
        }
        #endregion

        #region FrameControler
        /// <summary>
        /// 获取全部帧控制器
        /// </summary>
        /// <returns></returns>
        public List<FrameControler> GetAllFrameControler()
        {
            List<FrameControler> result = new List<FrameControler>();
            foreach (SequenceGroupElement sequenceGroupElement in this.sequenceGroupElementData.Values)
            {
                // Collects controllers from every child, visible or not;
                // GetAllVisibleFrameControler is the filtered version.
                result.AddRange(sequenceGroupElement.GetAllFrameControler());
            }
            return result;
        }

        /// <summary>
        /// 获取全部可见帧控制器
        /// </summary>
        /// <returns></returns>
        public List<FrameControler> GetAllVisibleFrameControler()
        {
            List<FrameControler> result = new List<FrameControler>();
            foreach (SequenceGroupElement sequenceGroupElement in this.sequenceGroupElementData.Values)
            {
                // Hidden children are skipped, and each visible child applies its own filter in
                // GetAllVisibleFrameControler.
                if (sequenceGroupElement.Visible)
                {
                    result.AddRange(sequenceGroupElement.GetAllVisibleFrameControler());
                }
            }
            return result;
        }

        /// <summary>
        /// 更新FrameControler可见性
        /// </summary>
        /// <param name="frameControlerVisible"></param>
        public void UpdateFrameControlerVisible(bool frameControlerVisible)
        {
            foreach (SequenceGroupElement sequenceGroupElement in this.sequenceGroupElementData.Values)
            {
                // Every child gets the same flag, whatever this group's own visibility is.
                sequenceGroupElement.UpdateFrameControlerVisible(frameControlerVisible);
            }
        }

        /// <summary>
        /// 刷新时间轴帧控制器
        /// </summary>
        internal void RefreshFrameControlerControl(Rect viewportRect)
        {
            // A hidden or collapsed group does not refresh its children; otherwise the viewport
            // rectangle is passed to each child unchanged.
            if (!visible || !expanded)
            {
                return;
            }

            foreach (SequenceGroupElement sequenceGroupElement in this.sequenceGroupElementData.Values)
            {
                sequenceGroupElement.RefreshFrameControlerControl(viewportRect);
            }
        }
        #endregion

        #region 更新布局
        /// <summary>
        /// 更新控件可见性
        /// </summary>
        private void UpdateControlVisible()
        {
            // Uses Hidden rather than Collapsed, so the control keeps its space in the stack panel
            // while it is invisible.
            currentPlayerGroupControl.Visibility = (visible ? Visibility.Visible : Visibility.Hidden);
        }

        /// <summary>
        /// 更新布局
        /// </summary>
        internal void UpdateLayout()
        {
            // 更新控件可见性
            UpdateControlVisible();

            // 设置演员组元素可见性
            bool sequenceGroupVisible = visible && expanded;
            // 更新演员组可见性
            UpdateSequenceGroupVisible(sequenceGroupVisible);
        }
        #endregion
        #endregion
    }
}
