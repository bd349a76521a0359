/*
 * Represents one group row on the timeline. It owns a PlayerGroupControl, which it places in the
 * GraphManager's SequenceStackPanel, and a set of SequenceGroupElement children keyed by ID. Mouse
 * and layout events on the control are passed back to the GraphManager for selection, activation
 * and height adjustment. Most lookups, hit tests and refreshes loop over the children and either
 * return the first match or gather results from all of them. Changes to Expanded and Visible go
 * through UpdateLayout, which sets the control's own visibility and the visibility of every child.
 * Uninit tears things down in a fixed order: first the children, then the event handlers, then the
 * control, then the references.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using AnimationTimeShaftControlLib.Managers;
using AnimationTimeShaftControlLib.Utils;
using AnimationTimeShaftControlLib.Controls;

namespace AnimationTimeShaftControlLib.Elements
{
    /// <summary>
    /// 演员组节点
    /// </summary>
    public class PlayerGroupElement : BaseElement
    {
        /// <summary>
        /// Static, so one counter is shared by every PlayerGroupElement, and neither ClearData nor
        /// Uninit resets it. For example, if group A adds two children they get OrderIndex 1 and 2,
        /// and the first child later added to group B gets 3.
        /// </summary>
        private static int sequenceGroupElementOrderIndex = 1; //排序索引

        /// <summary>
        /// Assigned only in the constructor and set to null in Uninit, so members that use it must
        /// not be called after teardown.
        /// </summary>
        GraphManager currentGraphManager;//当前GraphManager对象
        /// <summary>
        /// 当前GraphManager对象
        /// </summary>
        internal GraphManager CurrentGraphManager
        {
            get { return this.currentGraphManager; }
        }

        /// <summary>
        /// Created in InitControl and set to null in Uninit. The Handle...Changed methods check it
        /// for null, so property changes made after teardown are ignored.
        /// </summary>
        PlayerGroupControl currentPlayerGroupControl; //当前playerGroup控件对象
        internal PlayerGroupControl CurrentPlayerGroupControl //当前playerGroupUI控件对象
        {
            get { return this.currentPlayerGroupControl; }
        }

        /// <summary>
        /// Keyed by SequenceGroupElement.ID. Dictionary enumeration order is not defined, so
        /// lookups that return the first match depend on that order whenever several children
        /// match.
        /// </summary>
        Dictionary<int, SequenceGroupElement> sequenceGroupElementData = new Dictionary<int, SequenceGroupElement>();//SequenceGroup数据

        /// <summary>
        /// Starts true, so children are shown from the start. It is combined with visible in
        /// UpdateLayout, GetNodeElement(Rect) and RefreshFrameControlerControl.
        /// </summary>
        bool expanded = true; //是否展开
		/// <summary>
		/// 是否展开
		/// </summary>
		public bool Expanded
		{
			get { return this.expanded; }
			set 
            {
                // The equality check stops layout from being redone when the value is assigned
                // again unchanged.
                if (this.expanded != value)
                {
                    this.expanded = value;
                    this.HandleExpandedChanged();
                }
            }
		}
		/// <summary>
		/// 高度
		/// </summary>
		public double Height
		{
			get 
            {
                // WPF ActualHeight stays 0 until the control has been measured and arranged.
                // Reading this after Uninit dereferences a null control.
                return this.currentPlayerGroupControl.ActualHeight;
            }
		}

        /// <summary>
        /// 构造
        /// </summary>
        public PlayerGroupElement(GraphManager graphManager, int id)
            : base(id)
        {
            this.currentGraphManager = graphManager;

            // Runs after base(id), so the id field is already available when the default name is
            // built.
            this.Init();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            // The default name appends the ID to the group label. For example, id 3 gives "演员组3".
            this.name = String.Format("演员组{0}",id);

            this.InitControl();
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitControl()
        {
            //PlayerGroup
            this.currentPlayerGroupControl = new PlayerGroupControl(this);
            // The control is added to the end of the stack panel, so group rows appear in the
            // order the groups were created.
            this.currentGraphManager.SequenceStackPanel.Children.Add(this.currentPlayerGroupControl);
            this.currentPlayerGroupControl.UpdateHeader();

            // Handlers are attached once per instance. UnbindEvent can remove them with new
            // delegate objects because delegate equality compares the target and the method.
            this.BindEvent();
        }

        /// <summary>
        /// 绑定事件
        /// </summary>
        private void BindEvent()
        {
            this.currentPlayerGroupControl.MouseDown += new MouseButtonEventHandler(playerGroupControl_MouseDown);
            this.currentPlayerGroupControl.MouseMove += new MouseEventHandler(playerGroupControl_MouseMove);
            this.currentPlayerGroupControl.Loaded += new RoutedEventHandler(playerGroupControl_Loaded);
            this.currentPlayerGroupControl.SizeChanged += new SizeChangedEventHandler(playerGroupControl_SizeChanged);
        }

        /// <summary>
        /// 反向绑定事件
        /// </summary>
        private void UnbindEvent()
        {
            this.currentPlayerGroupControl.MouseDown -= new MouseButtonEventHandler(playerGroupControl_MouseDown);
            this.currentPlayerGroupControl.MouseMove -= new MouseEventHandler(playerGroupControl_MouseMove);
            this.currentPlayerGroupControl.Loaded -= new RoutedEventHandler(playerGroupControl_Loaded);
            this.currentPlayerGroupControl.SizeChanged -= new SizeChangedEventHandler(playerGroupControl_SizeChanged);
        }

        /// <summary>
        /// 播放器组节点 MouseDown
        /// </summary>
        void playerGroupControl_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Selection is applied before the context element is updated, so the manager already
            // holds this group as selected when the context changes.
            if (e.ChangedButton != MouseButton.Middle)	//中键用于按住拖动滚动条
            {
                //选择了当前PlayerGroup节点
                this.currentGraphManager.SelectPlayerGroupElement(this);

                //更新操作PlayerGroup节点
                this.currentGraphManager.UpdateCurrentContextOperatePlayerGroupElement(this);
            }
        }

        /// <summary>
        /// 播放器组节点 MouseMove
        /// </summary>
        void playerGroupControl_MouseMove(object sender, MouseEventArgs e)
        {
            // Activation is skipped while any operation mode is active, so moving the mouse over
            // this row during another operation does not change the activated group.
            OperateMode operateMode = this.currentGraphManager.CurrentOperateMode;

            //正在进行其他操作
            if (operateMode != OperateMode.None)
            {
                return;
            }

            //激活演员组节点
            this.currentGraphManager.ActivatePlayerGroupElement(this);                   
        }

	    /// <summary>
        /// 播放器组节点 Loaded
        /// </summary>
        void playerGroupControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs once the control is in the visual tree, so the manager can size things using
            // the measured control.
            this.currentGraphManager.AutoAdjustHeight();
        }

        /// <summary>
        /// 播放器组节点 SizeChanged
        /// </summary>
        void playerGroupControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            Size nowValue = e.NewSize;

            // Only growth triggers a readjustment. When the row shrinks, the manager is not asked
            // to adjust the height.
            if (nowValue.Height > e.PreviousSize.Height)
            {
                this.currentGraphManager.AutoAdjustHeight();
            }
        } 

		#region 公开的常用方法

        /// <summary>
        /// 清理数据
        /// </summary>
        internal override void ClearData()
        {
            //SequenceGroup数据
            foreach (SequenceGroupElement sequenceGroupElement in this.sequenceGroupElementData.Values)
            {
                // Each child is uninitialised before the dictionary is emptied. Unlike
                // RemoveSequenceGroupElement, this path fires no before- or after-removal
                // callbacks.
                sequenceGroupElement.Uninit();
            }
            this.sequenceGroupElementData.Clear();

            base.ClearData();
        }

        /// <summary>
        /// 反初始化
        /// </summary>
        internal override void Uninit()
        {
             // The guard makes a repeated Uninit a no-op.
             if (this.uninited)
            {
                return;
            }

            // The order matters. ClearData needs the children, UnbindEvent needs the control to be
            // non-null, and removing the control from the panel needs currentGraphManager, which
            // is only set to null afterwards.
            this.ClearData();
            this.UnbindEvent();
            this.currentPlayerGroupControl.Uninit();
            this.currentGraphManager.SequenceStackPanel.Children.Remove(this.currentPlayerGroupControl);
            this.currentPlayerGroupControl = null;
            this.data = null;
            this.currentGraphManager = null;			

            base.Uninit();
        }

        #endregion

        #region 属性更改

        /// <summary>
        /// 处理Expanded的变化
        /// </summary>
        private void HandleExpandedChanged()
        {
            // Before InitControl runs or after Uninit, the control is null and there is nothing to
            // lay out.
            if (this.currentPlayerGroupControl == null)
            {
                return;
            }

            this.UpdateLayout();
        }

        /// <summary>
        /// 处理Selected的变化
        /// </summary>
        protected override void HandleSelectedChanged()
        {
            if (this.currentPlayerGroupControl == null)
            {
                return;
            }

            // Only the header is redrawn, because selection does not change the visibility of the
            // children.
            this.currentPlayerGroupControl.UpdateHeader();
        }

        /// <summary>
        /// 处理Name的变化
        /// </summary>
        protected override void HandleNameChanged()
        {
            if (this.currentPlayerGroupControl == null)
            {
                return;
            }

            // The header is refreshed before the manager raises its name-changed notification, so
            // listeners see the updated header.
            this.currentPlayerGroupControl.UpdateHeader();

            //演员组名称变化之后
            this.currentGraphManager.InvokePlayerGroupNameChanged(this);
        }

        /// <summary>
        /// 处理Visible的变化
        /// </summary>
        protected override void HandleVisibleChanged()
        {
            if (this.currentPlayerGroupControl == null)
            {
                return;
            }

            // UpdateLayout also pushes the new visibility down to every child before listeners are
            // notified.
            this.UpdateLayout();

            //演员组可见性变化之后
            this.currentGraphManager.InvokePlayerGroupVisibleChanged(this);
        }

        #endregion        

        #region SequenceGroup操作

        /// <summary>
        /// 新增演员节点
        /// </summary>
        internal SequenceGroupElement AddSequenceGroupElement()
        {
            // New groups get a fresh ID from the element manager. SetSequenceGroupData instead
            // reuses the stored IDs.
            int sequenceGroupElementID = this.CurrentGraphManager.CurrentElementManager.GetSequenceGroupElementID();

            SequenceGroupElement sequenceGroupElement = new SequenceGroupElement(this, sequenceGroupElementID);
            this.AddSequenceGroupElement(sequenceGroupElement);

            // The new group is selected before the added callback is raised, so handlers already
            // see it as the selected group.
            this.CurrentGraphManager.SelectSequenceGroupElement(sequenceGroupElement);

            //演员节点新增完成后回调
            this.CurrentGraphManager.InvokeAfterSequenceGroupAdded(sequenceGroupElement);

            return sequenceGroupElement;
        }

        /// <summary>
        /// 增加SequenceGroupElement节点
        /// </summary>
        internal void AddSequenceGroupElement(SequenceGroupElement sequenceGroupElement)
        {
            // Each call takes the next value of the shared static counter, including calls made
            // while restoring data. A restored child therefore gets a new OrderIndex rather than
            // its earlier one.
            sequenceGroupElement.OrderIndex = sequenceGroupElementOrderIndex;
            sequenceGroupElementOrderIndex++; //当前数据集合中按照次顺序来设置数据

            // The indexer overwrites an existing entry with the same ID, and the replaced element
            // is not uninitialised.
            this.sequenceGroupElementData[sequenceGroupElement.ID] = sequenceGroupElement;
        }

        /// <summary>
        /// 删除指定的SequenceGroup节点
        /// </summary>
        internal void RemoveSequenceGroupElement(SequenceGroupElement sequenceGroupElement)
        {
            // Elements marked as not removable are skipped without notice.
            if (!sequenceGroupElement.CanRemove)
            {
                return;
            }           

            //演员节点删除之前的回调
            if (this.CurrentGraphManager.InvokeBeforeSequenceGroupRemoved(sequenceGroupElement))
            {
                return;
            }

            //删除片段的时候存在 选中未被删除的问题 需要在删除之前出发取消选中
            if (this.CurrentGraphManager.SelectedSequenceElement != null
                && sequenceGroupElement.Contains(this.CurrentGraphManager.SelectedSequenceElement))
            {
                this.CurrentGraphManager.DeselectSelectedSequenceElement();
            }

            //删除之前取消选中此演员节点
            this.CurrentGraphManager.DeselectSelectedSequenceGroupElement(sequenceGroupElement);           

            // The element leaves the dictionary before ClearData and the callbacks run, so lookups
            // made from the after-callback no longer find it.
            this.sequenceGroupElementData.Remove(sequenceGroupElement.ID);

            sequenceGroupElement.ClearData();

            //演员节点删除之后的回调
            this.CurrentGraphManager.InvokeAfterSequenceGroupRemoved(sequenceGroupElement);

            sequenceGroupElement.Uninit();
        }

        /// <summary>
        /// 获取指定ID的SequenceGroup节点
        /// </summary>
        public SequenceGroupElement GetSequenceGroupElement(int sequenceGroupID)
        {
            // Returns null for an unknown ID rather than throwing.
            if (!this.sequenceGroupElementData.ContainsKey(sequenceGroupID))
            {
                return null;
            }

            return this.sequenceGroupElementData[sequenceGroupID];
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        private Dictionary<int, object> GetSequenceGroupData()
        {
            Dictionary<int, object> data = new Dictionary<int, object>();
            foreach (SequenceGroupElement item in this.sequenceGroupElementData.Values)
            {
                // Each child's data is stored under its ID, which is the same shape
                // SetSequenceGroupData reads back.
                data[item.ID] = item.GetData();
            }           
            return data;
        }

        /// <summary>
        /// 设置数据
        /// </summary>
        private void SetSequenceGroupData(Dictionary<int, object> data)
        {
            // Existing children are not cleared here. A key that is already present replaces its
            // entry through AddSequenceGroupElement.
            foreach (int sequenceGroupID in data.Keys)
            {
                SequenceGroupElement sequenceGroupElement = new SequenceGroupElement(this, sequenceGroupID);
                this.AddSequenceGroupElement(sequenceGroupElement);

                // The "as" cast passes null to SetData when the stored value is not a
                // Dictionary<string, object>.
                sequenceGroupElement.SetData(data[sequenceGroupID] as Dictionary<string, object>);
            }
        }

        #endregion

        #region Find

        /// <summary>
        /// 查找SequenceGroupElement对象们
        /// </summary>
        public List<SequenceGroupElement> GetSequenceGroupElement(FindSequenceGroupElement findSequenceGroupElement)
        {
            List<SequenceGroupElement> list = new List<SequenceGroupElement>();
            foreach (SequenceGroupElement item in this.sequenceGroupElementData.Values)
            {
                // The predicate is called once per child, and every child for which it returns
                // true is collected. An empty list means nothing matched.
                if (findSequenceGroupElement(item))
                {
                    list.Add(item);
                }
            }
            return list;
        }

        #endregion

        #region 宽度改变

        /// <summary>
        /// 调整下属SequenceGroup节点的宽度
        /// </summary>
        internal void AdjustSequenceGroupWidth(double newWidth)
        {
            foreach (SequenceGroupElement item in this.sequenceGroupElementData.Values)
            {
                item.UpdateControlWidth(newWidth);
            }
        }

        #endregion

        #region 坐标

        /// <summary>
        /// 是否能够在指定坐标发现SequenceGroupElement节点
        /// </summary>
        internal SequenceGroupElement GetSequenceGroupElement(Point p)
        {
            // The first child whose PointInElement returns true wins. A point outside all children
            // gives null.
            foreach (SequenceGroupElement item in this.sequenceGroupElementData.Values)
            {
                if (item.PointInElement(p))
                {
                    return item;
                }
            }

            return null;
        }

        /// <summary>
        /// 更新下属SequenceGroup节点的可见性
        /// </summary>
        private void UpdateSequenceGroupVisible(bool sequenceGroupVisible)
        {
            foreach (SequenceGroupElement item in this.sequenceGroupElementData.Values)
            {
                // The same value is assigned to every child, whatever each child's previous
                // setting was.
                item.Visible = sequenceGroupVisible;
            }
        }

        /// <summary>
        /// 更新中点坐标
        /// </summary>
        internal void UpdateCenterPosition()
        {
            foreach (SequenceGroupElement item in this.sequenceGroupElementData.Values)
            {
                item.UpdateCenterPosition();
            }
        }

        #endregion

        #region 片段

        /// <summary>
		/// 获取片段对象
		/// </summary>
		public SequenceElement GetSequenceElement(int sequenceID)
		{
			// The search stops at the first child that owns the sequence ID.
			foreach (SequenceGroupElement item in this.sequenceGroupElementData.Values)
			{
				SequenceElement sequenceElement = item.GetSequenceElement(sequenceID);
				if (sequenceElement != null)
				{
					return sequenceElement;
				}
			}
			return null;

		}

		/// <summary>
		/// 移除空的片段
		/// </summary>
        internal bool RemoveEmptySequenceElement()
		{
			bool hasRemoved = false;

			//移除空的片段
            foreach (SequenceGroupElement item in this.sequenceGroupElementData.Values)
			{
				// The ternary still calls RemoveEmptySequenceElement on every child, and
				// hasRemoved stays true once any child reports a removal.
				hasRemoved = item.RemoveEmptySequenceElement() ? true : hasRemoved;
			}

			return hasRemoved;
		}

        /// <summary>
        /// 获取指定位置的下的片段对象
        /// </summary>
        internal SequenceElement GetSequenceElement(Point p)
        {
            foreach (SequenceGroupElement item in this.sequenceGroupElementData.Values)
            {
                // Hit testing is delegated to each child in turn, and the first non-null result is
                // returned.
                SequenceElement samSequenceElement = item.GetSequenceElement(p);
                if (samSequenceElement != null)
                {
                    return samSequenceElement;
                }
            }

            return null;
        }

        #endregion

        #region 节点

        /// <summary>
        /// ID获取节点
        /// </summary>
        public NodeElement GetNodeElement(int nodeID)
        {
            foreach (SequenceGroupElement sequenceGr in this.sequenceGroupElementData.Values)
            {
                // Node IDs are looked up child by child. The result is null when no child has the
                // node.
                NodeElement node = sequenceGr.GetNodeElement(nodeID);
                if (node != null)
                {
                    return node;
                }
            }

            return null;
        }

        /// <summary>
        /// 获取指定位置的节点
        /// </summary>
        internal NodeElement GetNodeElement(Point p)
        {
            foreach (SequenceGroupElement item in this.sequenceGroupElementData.Values)
            {
                // The first child that reports a node at the point decides the result.
                NodeElement node = item.GetNodeElement(p);
                if (node != null)
                {
                    return node;
                }
            }
            return null;
        }

        /// <summary>
        /// 从指定选区获取节点
        /// </summary>
        internal List<NodeElement> GetNodeElement(Rect rect)
        {
            List<NodeElement> nodeElements = new List<NodeElement>();

            //node wasn't visible
            if (!this.visible || !this.expanded)
            {
                return nodeElements;
            }

            foreach (var item in this.sequenceGroupElementData.Values)
            {
                // Results from all children are concatenated. A node appears more than once only
                // if a child returns it more than once.
                nodeElements.AddRange(item.GetNodeElement(rect));
            }

            return nodeElements;
        }

        /// <summary>
        /// 调整节点位置
        /// </summary>
        internal void AdjustNodePosition()
        {
            foreach (SequenceGroupElement item in this.sequenceGroupElementData.Values)
            {
                // Each child adjusts the positions of its own nodes. The group only fans the call
                // out.
                item.AdjustNodePosition();
            }
        }

        /// <summary>
        /// 重置节点移动状态
        /// </summary>
        internal void ResetNodeMoveState()
        {
            // ToList makes a copy of the values before ForEach runs over them.
            this.sequenceGroupElementData.Values.ToList().ForEach(a => { a.ResetNodeMoveState(); });
        }

        #endregion

        #region 控制点获取

        /// <summary>
        /// 获取所有控制点
        /// </summary>
        public List<FrameControler> GetAllFrameControler()
        {
            List<FrameControler> frameControlerCollection = new List<FrameControler>();
            foreach (SequenceGroupElement item in this.sequenceGroupElementData.Values)
            {
                // Gathers every child's controllers, including those of hidden children.
                frameControlerCollection.AddRange(item.GetAllFrameControler());
            }
            return frameControlerCollection;
        }

        /// <summary>
        /// 获取所有可见控制点
        /// </summary>
        public List<FrameControler> GetAllVisibleFrameControler()
        {
            List<FrameControler> frameControlerCollection = new List<FrameControler>();
            foreach (SequenceGroupElement item in this.sequenceGroupElementData.Values)
            {
                // Children whose Visible is false are skipped entirely, and visible children
                // filter their own controllers further.
                if (item.Visible)
                {
                    frameControlerCollection.AddRange(item.GetAllVisibleFrameControler());
                }
            }
            return frameControlerCollection;
        }

        /// <summary>
        /// 更新下属控制点可见性
        /// </summary>
        public void UpdateFrameControlerVisible(bool frameControlerVisible)
        {
            foreach (SequenceGroupElement item in this.sequenceGroupElementData.Values)
            {
                // The flag is passed unchanged to every child, regardless of whether this group is
                // visible or expanded.
                item.UpdateFrameControlerVisible(frameControlerVisible);
            }
        }

        #endregion

        #region 控制点显示

        /// <summary>
        /// 刷新控制点显示
        /// </summary>
        internal void RefreshFrameControlerControl(Rect viewportRect)
        {
            //node wasn't visible
            if (!this.visible || !this.expanded)
            {
                return; 	
            }
            foreach (SequenceGroupElement item in this.sequenceGroupElementData.Values)
            {
                // Each child refreshes its controllers against the same viewport rectangle.
                item.RefreshFrameControlerControl(viewportRect);
            }
        }

        #endregion

        #region UI

        /// <summary>
        /// 更新自己的可见性
        /// </summary>
        private void UpdateControlVisible()
        {
            #region 自己

            //自己的可见性
            this.currentPlayerGroupControl.Visibility = this.visible ? Visibility.Visible : Visibility.Hidden;

            #endregion
        }

        /// <summary>
        /// 更新布局
        /// </summary>
        internal void UpdateLayout()
        {
            #region 自己

            // The group's own control is updated first, then the children.
            this.UpdateControlVisible();

            #endregion

            #region 下属

            //下属SequenceGroup节点
            bool sequenceGroupVisible = this.visible && this.expanded;
            this.UpdateSequenceGroupVisible(sequenceGroupVisible);

            #endregion
        }

        #endregion
    }
}
