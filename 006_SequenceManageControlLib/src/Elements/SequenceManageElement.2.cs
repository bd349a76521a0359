/*
 * Pairs one time-shaft SequenceElement with the SequenceManageControl that shows it inside a
 * sequence group's panel. The constructor builds that control and wires its mouse, header
 * double-click and drag events. Selection, parameter toggling and drops on the control are then
 * routed back through the group's GraphManager and the time-shaft control. Parameter elements are
 * kept in a dictionary keyed by node ID, and every add or remove also updates the control and
 * recomputes its header height. Visibility combines this element's own flag with the sequence
 * element's flag, and selection changes redraw the control's header and border.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using SequenceManageControlLib.Controls;
using SequenceManageControlLib.Events;
using SequenceManageControlLib.Managers;
using AnimationTimeShaftControlLib.Elements;

namespace SequenceManageControlLib.Elements
{
    public class SequenceManageElement : BaseManageElement
    {
        //成员变量
        private SequenceManageControlLib.Controls.SequenceManageControl currentSequenceManageControl;//序列管理控件
        /// <summary>
        /// ID, TypeID and Name are all read from this element rather than stored separately.
        /// </summary>
        private AnimationTimeShaftControlLib.Elements.SequenceElement currentSequenceElement;//序列元素
        private SequenceGroupManageElement currentSequenceGroupManageElement;//序列组控件管理元素
        /// <summary>
        /// Keyed by node ID. Lookups return null for unknown IDs, and adding a node whose ID is
        /// already present replaces the stored entry.
        /// </summary>
        private Dictionary<int, SequenceParameterManageElement> sequenceParameterElementData = new Dictionary<int, SequenceParameterManageElement>();//序列语法控件管理元素数据
        /// <summary>
        /// Starts true. The control is shown only when this flag and the sequence element's Visible
        /// are both true.
        /// </summary>
        private bool visible = true;//可视状态

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="sequenceGroupManageElement">序列组控件管理元素</param>
        /// <param name="sequenceElement">序列元素</param>
        public SequenceManageElement(SequenceGroupManageElement sequenceGroupManageElement, SequenceElement sequenceElement)
        {
            // Both references are assigned before Init, because the getters for Name, ID and
            // CurrentGraphManager read them and the control built in InitControl receives this
            // element.
            this.currentSequenceGroupManageElement = sequenceGroupManageElement;
            this.currentSequenceElement = sequenceElement;

            Init();
        }

        /// <summary>
        /// 可视属性
        /// </summary>
        internal bool Visible
        {
            get { return visible; }
            set
            {
                // Assigning the current value again does nothing; only a real change triggers
                // HandleVisibleChanged.
                if (value != visible)
                {
                    visible = value;
                    HandleVisibleChanged();
                }
            }
        }

        /// <summary>
        /// 当前图表管理器
        /// </summary>
        internal SequenceManageControlLib.Managers.GraphManager CurrentGraphManager
        {
            // No own reference to the manager is kept; each access resolves it through the owning
            // group element.
            get { return currentSequenceGroupManageElement.CurrentGraphManager; }
        }

        /// <summary>
        /// 名称
        /// </summary>
        public override string Name
        {
            get { return currentSequenceElement.Name; }
        }

        /// <summary>
        /// 序列语法控件管理元素数据（只读）
        /// </summary>
        internal Dictionary<int, SequenceParameterManageElement> SequenceParameterElementData
        {
            get { return sequenceParameterElementData; }
        }

        /// <summary>
        /// 序列组控件管理元素
        /// </summary>
        public SequenceGroupManageElement SequenceGroupManageElement
        {
            get { return currentSequenceGroupManageElement; }
        }

        /// <summary>
        /// 序列元素
        /// </summary>
        public SequenceElement CurrentSequenceElement
        {
            get {return currentSequenceElement; }
        }

        /// <summary>
        /// 编号属性
        /// </summary>
        public override int ID
        {
            get { return currentSequenceElement.ID; }
        }

        /// <summary>
        /// 类型编号属性
        /// </summary>
        public int TypeID
        {
            get { return currentSequenceElement.TypeID; }
        }

        /// <summary>
        /// 序列流程控件
        /// </summary>
        public SequenceManageControl CurrentSequenceManageControl
        {
            get { return currentSequenceManageControl; }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            // InitControl must come first, since BindEvent subscribes to the control that
            // InitControl creates; in the reverse order the subscriptions would dereference null.
            InitControl();
            BindEvent();
        }

        /// <summary>
        /// 处理选中属性改变（重载）
        /// </summary>
        protected override void HandleSelectedChanged()
        {
            // Guards against selection changes raised before InitControl has created the control.
            if (this.currentSequenceManageControl == null) return;

            currentSequenceManageControl.UpdateHeader();
            currentSequenceManageControl.UpdateBorder();
        }

        /// <summary>
        /// 处理隐藏属性状态改变
        /// </summary>
        private void HandleVisibleChanged()
        {
            if (this.currentSequenceManageControl == null) return;

            UpdateControlVisible();
        }

        /// <summary>
        /// 绑定事件
        /// </summary>
        private void BindEvent()
        {
            this.currentSequenceManageControl.MouseDown += new MouseButtonEventHandler(sequenceManageControl_MouseDown);
            this.currentSequenceManageControl.HeaderMouseDoubleClick += new EventHandler(sequenceManageControl_HeaderDoubleClick);
            this.currentSequenceManageControl.ParameterHeaderMouseLeftButtonDown += new EventHandler<SequenceParameterManageElementEventArgs>(sequenceManageControl_ParameterHeaderMouseLeftButtonDown);
            this.currentSequenceManageControl.DragEnter += new DragEventHandler(sequenceManageControl_DragEnter);
            this.currentSequenceManageControl.Drop += new DragEventHandler(sequenceManageControl_Drop);
        }

        /// <summary>
        /// When the Helper check recognises sequence-group drag data, or a child has already
        /// handled the event, the method returns without forwarding. Otherwise the drag is passed
        /// to the time-shaft control for this sequence and marked handled.
        /// </summary>
        private void sequenceManageControl_DragEnter(object sender, DragEventArgs e)
        {
            //是否属于同类组内DragEnter
            if (SequenceManageControlLib.Utils.Helper.CheckSequenceGroupManageControlDragInfoValid(e)) e.Handled = true;

            //事件没有消费
            if (e.Handled) return;

            CurrentGraphManager.CurrentAnimationTimeShaftControl.InvokeOnElementDragEnter(this.currentSequenceElement, -1, e);
            e.Handled = true;
        }

        /// <summary>
        /// Uses the same filtering as DragEnter, but forwards the drop to the time-shaft control's
        /// drag-drop hook instead.
        /// </summary>
        private void sequenceManageControl_Drop(object sender, DragEventArgs e)
        {
            //是否属于同类组内Drop
            if (SequenceManageControlLib.Utils.Helper.CheckSequenceGroupManageControlDragInfoValid(e)) e.Handled = true;

            //事件没有消费
            if (e.Handled) return;

            CurrentGraphManager.CurrentAnimationTimeShaftControl.InvokeOnElementDragDrop(this.currentSequenceElement, -1, e);
            e.Handled = true;
        }

        /// <summary>
        /// 序列语法控件管理控件参数头部鼠标左键按下事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sequenceManageControl_ParameterHeaderMouseLeftButtonDown(object sender, SequenceParameterManageElementEventArgs e)
        {
            // Clicking a parameter header selects that parameter element through the manager,
            // passing true as given.
            CurrentGraphManager.SelectSequenceParameterManageElement(e.CurrentSequenceParameterManageElement, true);
        }

        /// <summary>
        /// 序列流程控件鼠标按下事件
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">事件参数</param>
        private void sequenceManageControl_MouseDown(object sender, MouseEventArgs e)
        {
            // Only presses made with the left button select anything.
            if (e.LeftButton != MouseButtonState.Pressed) return;

            Point p = e.GetPosition(this.currentSequenceManageControl);
            // Only clicks inside the header band count. For example, with a HeaderHeight of 30, a
            // click at Y=10 selects the sequence, while a click at Y=45 in the parameter area is
            // ignored.
            if (p.Y < 0 || p.Y > currentSequenceManageControl.HeaderHeight) return;

            // Parameter and node selections are cleared before the sequence is selected, so the
            // sequence ends up as the active selection.
            CurrentGraphManager.DeselectSelectedSequenceParameterManageElement();
            CurrentGraphManager.ClearSelectedNodeElement();
            CurrentGraphManager.SelectSequenceManageElement(this, true);
        }

        /// <summary>
        /// 序列流程控件头部双击事件
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">事件参数</param>
        private void sequenceManageControl_HeaderDoubleClick(object sender, EventArgs e)
        {
            // The flag is flipped on the model first; the control then rereads it to show or hide
            // its parameter rows.
            this.currentSequenceElement.ParameterVisible = !this.currentSequenceElement.ParameterVisible;
            currentSequenceManageControl.UpdateParameterVisible();
        }

        /// <summary>
        /// 比较方法
        /// </summary>
        /// <param name="sequenceManageElement">样本</param>
        /// <returns>比较结果</returns>
        internal int CompareTo(SequenceManageElement sequenceManageElement)
        {
            // Ordering is decided entirely by SequenceElement.CompareTo on the two wrapped
            // elements, so the argument must not be null.
            return this.currentSequenceElement.CompareTo(sequenceManageElement.CurrentSequenceElement);
        }

        /// <summary>
        /// 添加序列语法
        /// </summary>
        /// <param name="node">序列语法</param>
        internal void AddParameter(AnimationTimeShaftControlLib.Elements.NodeElement node)
        {
            // Each node gets its own parameter element, whose control is added to this sequence's
            // control.
            SequenceParameterManageElement currentSequenceParameterManageElement = new SequenceParameterManageElement(this, node);
            this.sequenceParameterElementData[node.ID] = currentSequenceParameterManageElement;

            this.currentSequenceManageControl.AddParameter(currentSequenceParameterManageElement.CurrentControl);
            // Header height is recomputed after each add, and after each remove below, so the
            // control's size follows the current parameter count.
            this.currentSequenceManageControl.UpdateHeaderHeight();
        }

        /// <summary>
        /// 移除序列语法
        /// </summary>
        /// <param name="node">序列语法</param>
        internal void RemoveParameter(AnimationTimeShaftControlLib.Elements.NodeElement node)
        {
            SequenceParameterManageElement currentSequenceParameterManageElement = GetSequenceParameterManageElement(node.ID);
            // An unknown node ID leaves the dictionary and the control unchanged.
            if (currentSequenceParameterManageElement == null) return;

            this.sequenceParameterElementData.Remove(node.ID);
            this.currentSequenceManageControl.RemoveParameter(currentSequenceParameterManageElement.CurrentControl);
            this.currentSequenceManageControl.UpdateHeaderHeight();
        }

        /// <summary>
        /// 获得指定序列语法ID的序列语法管理元素
        /// </summary>
        /// <param name="parameterID">语法ID</param>
        /// <returns>序列语法管理元素</returns>
        internal SequenceParameterManageElement GetSequenceParameterManageElement(int parameterID)
        {
            // Returns null rather than throwing when the ID is missing; RemoveParameter relies on
            // this.
            if (sequenceParameterElementData.ContainsKey(parameterID)) return sequenceParameterElementData[parameterID];
            else return null;
        }

        /// <summary>
        /// 是否包含指定序列语法ID的序列语法管理元素
        /// </summary>
        /// <param name="parameterID">语法ID</param>
        /// <returns>是否包含</returns>
        internal bool ContainsSequenceParameterManageElement(int parameterID)
        {
            return sequenceParameterElementData.ContainsKey(parameterID);
        }

        /// <summary>
        /// 移出被选择的语法元素集合
        /// </summary>
        private void RemoveSelectedNodeElement()
        {
            List<NodeElement> nodeElementGroup = currentSequenceElement.GetSelectedNodeElementGroup();
            foreach (NodeElement nodeElement in nodeElementGroup)
            {
                //移除动画序列组控件管理元素在视图里的子控件
                currentSequenceGroupManageElement.CurrentGraphManager.RemoveNodeElement(nodeElement.ID, true);
            }
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitControl()
        {
            // The control receives this element so it can read its state. The border is drawn
            // after the height is set.
            this.currentSequenceManageControl = new Controls.SequenceManageControl(this);
            UpdateControlHeight();

            this.currentSequenceManageControl.UpdateBorder();
        }

        /// <summary>
        /// 更新控件高度
        /// </summary>
        internal void UpdateControlHeight()
        {
            // The height is derived by the control from its header, so this call and the parameter
            // add and remove paths all share the same recalculation.
            currentSequenceManageControl.UpdateHeaderHeight();
        }

        internal void UpdateSequenceName()
        {
            // The control rereads the name, which comes from the sequence element.
            currentSequenceManageControl.UpdateHeaderName();
        }

        /// <summary>
        /// 更新控件可视状态
        /// </summary>
        internal void UpdateControlVisible()
        {
            // The control is shown only when both the sequence element's Visible and this
            // object's visible field are set. Collapsed takes the control out of layout, so later
            // sequences move up.
            this.currentSequenceManageControl.Visibility = this.currentSequenceElement.Visible && this.visible ? Visibility.Visible : Visibility.Collapsed;
        }
    }
}
