/*
 * Connects one sequence group of the timeline to its row control and to the sequence elements
 * created under it, reaching the graph manager through the owning player-group element. Events on
 * the control drive several actions: selection, forwarding drags and drops to the timeline
 * control, editing the color and name, add requests, and expanding or collapsing. Each added
 * sequence element is stored by ID and its control is added to this row. The displayed order is
 * then compared with the order given by the elements' CompareTo, and the rows are re-sorted only
 * when the two orders differ.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using SequenceManageControlLib.Controls;
using SequenceManageControlLib.Managers;
using SequenceManageControlLib.Utils;

using AnimationTimeShaftControlLib.Elements;
using AnimationTimeShaftControlLib.Utils;

using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Input;

namespace SequenceManageControlLib.Elements
{
    public class SequenceGroupManageElement : BaseManageElement
    {
        #region 内部方法

        internal void Uninit()
        {
            // A repeat call returns here, because the control it would unbind is already null.
            if (_uninited)
            {
                return;
            }

            // Handlers are removed while the control is still referenced; UnbindEvent dereferences
            // the control, so it must run before the null assignment below.
            UnbindEvent();

            CurrentSequenceGroupManageControl.Uninit();

            CurrentSequenceGroupManageControl = null;

            CurrentPlayerGroupManageElement = null;

            _uninited = true;
        }

        #endregion

        #region 内部属性

        /// <summary>
        /// A write-only flag that the parent sets when it expands or collapses; only a real change
        /// triggers a refresh.
        /// </summary>
        internal Boolean Visible
        {
            set
            {
                if (_visible != value)
                {
                    _visible = value;

                    HandleVisibleChanged();
                }
            }
        }

        /// <summary>
        /// Read through the parent element, so it depends on the parent reference that Uninit
        /// clears.
        /// </summary>
        internal GraphManager CurrentGraphManager
        {
            get
            {
                return CurrentPlayerGroupManageElement.CurrentGraphManager;
            }
        }

        internal SequenceGroupManageControl CurrentSequenceGroupManageControl { get; private set; }

        #endregion

        #region 属性

        public override String Name { get { return CurrentSequenceGroupElement.Name; } }
        
        internal Color BackColor { get { return CurrentSequenceGroupElement.BackColor; } }

        public override Int32 ID { get { return CurrentSequenceGroupElement.ID; } }

        public SequenceGroupElement CurrentSequenceGroupElement { get; private set; }

        public PlayerGroupManageElement CurrentPlayerGroupManageElement { get; private set; }

        public IEnumerable<SequenceManageElement> SequenceManageElements { get { return this._sequenceManageElementDic.Values; } }

        #endregion

        #region 私有成员变量

        private Boolean _visible = true;

        /// <summary>
        /// Time of the last left press on the name. It starts at construction time, and the rename
        /// handler compares each new press against it.
        /// </summary>
        private DateTime _lastMouseClickNameTextBlockTime = DateTime.Now;

        /// <summary>
        /// Sequence elements keyed by sequence ID; adding an element with an ID already present
        /// overwrites the stored element.
        /// </summary>
        private Dictionary<Int32, SequenceManageElement> _sequenceManageElementDic = new Dictionary<Int32, SequenceManageElement>();

        #endregion

        #region 构造函数

        internal SequenceGroupManageElement(PlayerGroupManageElement playerGroupManageElement, SequenceGroupElement sequenceGroupElement)
        {
            CurrentPlayerGroupManageElement = playerGroupManageElement;

            CurrentSequenceGroupElement = sequenceGroupElement;

            Init();
        }

        #endregion

        #region 初始化方法

        private void Init()
        {
            InitControl();
        }

        #endregion

        #region 受保护的虚拟方法

        private void HandleVisibleChanged()
        {
            // The refresh reads the wrapped group's own Visible flag, not the _visible value just
            // stored.
            UpdateControlVisible();
        }

        protected override void HandleSelectedChanged()
        {
            // After Uninit the control is null, so selection changes no longer redraw anything.
            if (CurrentSequenceGroupManageControl == null) return;

            CurrentSequenceGroupManageControl.UpdateHeader();

            CurrentSequenceGroupManageControl.UpdateBorder();
        }

        #endregion

        #region 绑定和解绑定事件

        private void BindEvent()
        {
            CurrentSequenceGroupManageControl.MouseDown += sequenceGroupManageControl_MouseDown;

            CurrentSequenceGroupManageControl.DragEnter += sequenceGroupManageControl_DragEnter;

            CurrentSequenceGroupManageControl.Drop += sequenceGroupManageControl_Drop;

            CurrentSequenceGroupManageControl.SequenceGroupColorLabel.MouseDoubleClick += sequenceGroupColorLabel_MouseDoubleClick;

            CurrentSequenceGroupManageControl.SequenceGroupNameTextBlock.MouseLeftButtonDown += sequenceGroupNameTextBlcok_MouseLeftButtonDown;

            CurrentSequenceGroupManageControl.AddNodeButton.Click += addNodeButton_Click;

            CurrentSequenceGroupManageControl.AddKeyFrameButton.Click += addKeyFrameButton_Click;

            CurrentSequenceGroupManageControl.DisplaySequenceButton.Click += displaySequenceButton_Click;
        }

        private void UnbindEvent()
        {
            CurrentSequenceGroupManageControl.MouseDown -= sequenceGroupManageControl_MouseDown;

            CurrentSequenceGroupManageControl.DragEnter -= sequenceGroupManageControl_DragEnter;

            CurrentSequenceGroupManageControl.Drop -= sequenceGroupManageControl_Drop;

            CurrentSequenceGroupManageControl.SequenceGroupColorLabel.MouseDoubleClick -= sequenceGroupColorLabel_MouseDoubleClick;

            CurrentSequenceGroupManageControl.SequenceGroupNameTextBlock.MouseLeftButtonDown -= sequenceGroupNameTextBlcok_MouseLeftButtonDown;

            CurrentSequenceGroupManageControl.AddNodeButton.Click -= addNodeButton_Click;

            CurrentSequenceGroupManageControl.AddKeyFrameButton.Click -= addKeyFrameButton_Click;

            CurrentSequenceGroupManageControl.DisplaySequenceButton.Click -= displaySequenceButton_Click;
        }

        #endregion

        #region 事件处理方法

        private void sequenceGroupManageControl_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.LeftButton != MouseButtonState.Pressed)
            {
                return;
            }

            var pointOnControl = e.GetPosition(CurrentSequenceGroupManageControl);

            // Only presses within the header band, from 0 to the default group height, are
            // handled; presses lower in the row are ignored.
            if (pointOnControl.Y < 0 || pointOnControl.Y > AnimationTimeShaftControlLib.Utils.GraphSetting.SequenceGroupDefaultHeight)
            {
                return;
            }

            // Parameter and node selections are cleared first; then the manager receives this
            // element to update its group selection.
            CurrentGraphManager.DeselectSelectedSequenceParameterManageElement();

            CurrentGraphManager.ClearSelectedNodeElement();

            CurrentGraphManager.UpdateSelectedSequenceGroupManageElementGroup(this);
        }

        private void sequenceGroupManageControl_DragEnter(object sender, DragEventArgs e)
        {
            //检查源和目标是否有效
            if (Helper.CheckSequenceGroupManageControlDragInfoValid(e))
            {
                // A drag that passes the helper check is marked handled and ends here without
                // being forwarded.
                e.Handled = true;
            }

            // Also returns when another handler already marked the event handled before it reached
            // this row.
            if (e.Handled) return;

            // Any other drag goes to the timeline control with this group as the target and the
            // fixed second argument -1.
            CurrentGraphManager.CurrentAnimationTimeShaftControl.InvokeOnElementDragEnter(this.CurrentSequenceGroupElement, -1, e);

            // Marking the event handled stops the routed event from bubbling further to enclosing
            // elements.
            e.Handled = true;
        }

        private void sequenceGroupManageControl_Drop(object sender, DragEventArgs e)
        {
            //检查源和目标是否有效
            if (Helper.CheckSequenceGroupManageControlDragInfoValid(e))
            {
                e.Handled = true;
            }

            if (e.Handled) return;

            // Follows the same flow as DragEnter, but forwards the event as a drop.
            CurrentGraphManager.CurrentAnimationTimeShaftControl.InvokeOnElementDragDrop(this.CurrentSequenceGroupElement, -1, e);

            e.Handled = true;
        }

        private void sequenceGroupColorLabel_MouseDoubleClick(Object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // The picker starts from the current color; a null result leaves the color unchanged.
            var newColor = Helper.SelectColor(CurrentSequenceGroupElement.BackColor);

            if (newColor == null) return;

            CurrentSequenceGroupElement.BackColor = (Color)newColor;
        }

        private void sequenceGroupNameTextBlcok_MouseLeftButtonDown(Object sender, MouseButtonEventArgs e)
        {
            // Builds a double click out of two single presses: each press records its time, and
            // the rename dialog opens only when a press follows the previous one within
            // MouseDoubleClickWaitMiniseconds. For example, with a 500 ms setting, presses 300 ms
            // apart open the dialog, while presses 700 ms apart only reset the timer.
            var dateTime = DateTime.Now;

            var span = dateTime - _lastMouseClickNameTextBlockTime;

            // Stored before the check, so every press, slow or fast, becomes the reference for the
            // next one.
            _lastMouseClickNameTextBlockTime = dateTime;

            if (span.TotalMilliseconds > ApplicationSetting.MouseDoubleClickWaitMiniseconds) return;

            var strName = WindowManager.ShowInputTextWindow(CurrentSequenceGroupElement.Name, "重命名");

            // The dialog helper returns an empty string when it is not confirmed, and an empty
            // entry is rejected here too, so this handler never sets an empty name.
            if (!String.IsNullOrEmpty(strName))
            {
                CurrentSequenceGroupElement.Name = strName;
            }
        }

        private void addKeyFrameButton_Click(Object sender, EventArgs e)
        {
            CurrentGraphManager.InvokeOnAddKeyFrame(CurrentSequenceGroupElement);
        }

        private void addNodeButton_Click(Object sender, EventArgs e)
        {
            // Here the add-node button raises InvokeOnAddNode, whereas the player row's add-node
            // button raises InvokeOnAddSequenceGroup.
            CurrentGraphManager.InvokeOnAddNode(CurrentSequenceGroupElement);
        }

        private void displaySequenceButton_Click(Object sender, EventArgs e)
        {
            // Same order as in the player row: flip the flag, push it to the children, then redraw
            // the button image.
            CurrentSequenceGroupElement.Expanded = !CurrentSequenceGroupElement.Expanded;

            UpdateSequenceManageElementVisible();

            CurrentSequenceGroupManageControl.UpdateDisplaySequenceImage();
        }

        #endregion

        #region 更新方法

        internal void UpdateControlVisible()
        {
            // Follows the wrapped group's Visible flag. Collapsed removes the row from the layout.
            CurrentSequenceGroupManageControl.Visibility = CurrentSequenceGroupElement.Visible ? Visibility.Visible : Visibility.Collapsed;
        }

        private void UpdateSequenceManageElementVisible()
        {
            foreach (var sequenceManageElement in _sequenceManageElementDic.Values)
            {
                // Sequence rows are visible only while the group is expanded.
                sequenceManageElement.Visible = CurrentSequenceGroupElement.Expanded;
            }
        }

        #endregion

        #region 初始化控件

        private void InitControl()
        {
            // The header name and back color are drawn before the events are bound, so the row is
            // filled in before any input reaches it.
            CurrentSequenceGroupManageControl = new SequenceGroupManageControl(this);

            CurrentSequenceGroupManageControl.UpdateHeaderName();

            CurrentSequenceGroupManageControl.UpdateDisplayBackColor();

            BindEvent();
        }

        #endregion

        #region 公开方法

        internal Boolean ContainsSequenceManageElement(Int32 sequenceID)
        {
            return _sequenceManageElementDic.ContainsKey(sequenceID);
        }

        internal SequenceManageElement GetSequenceManageElement(Int32 sequenceID)
        {
            if (_sequenceManageElementDic.ContainsKey(sequenceID))
            {
                return _sequenceManageElementDic[sequenceID];
            }
            else
            {
                return null;
            }
        }

        internal void AddSequenceManageElement(SequenceElement sequenceElement)
        {
            // Unlike the player group, which receives ready-made children, this group builds each
            // child element itself from the timeline sequence.
            var sequenceManageElement = new SequenceManageElement(this, sequenceElement);

            _sequenceManageElementDic[sequenceManageElement.ID] = sequenceManageElement;

            CurrentSequenceGroupManageControl.AddSequenceManageControl(sequenceManageElement.CurrentSequenceManageControl);

            // Re-sorts after each add so that the new row moves to the position CompareTo gives
            // it.
            CheckAndOrderSequenceManageElement();
        }

        private List<SequenceManageElement> GetSequenceManageElementGroup()
        {
            var retList = new List<SequenceManageElement>();

            // The order comes from the control's current rows, not from the dictionary.
            foreach (var sequenceManageControl in CurrentSequenceGroupManageControl.GetSequenceManageControlGroup())
            {
                retList.Add(sequenceManageControl.CurrentSequenceManageElement);
            }

            return retList;
        }

        private List<SequenceManageElement> GetSortedSequenceManageElementGroup()
        {
            // Sorts a copy of the dictionary values, so the stored collection is untouched; the
            // order is defined by SequenceManageElement.CompareTo.
            var retList = new List<SequenceManageElement>(this._sequenceManageElementDic.Values);

            retList.Sort((SequenceManageElement a, SequenceManageElement b) =>
            {
                  return a.CompareTo(b);
            });

            return retList;
        }

        private Boolean CheckRequireSort(List<SequenceManageElement> currentSequenceManageElementGroup, List<SequenceManageElement> sortedSequenceManageElementGroup)
        {
            //两种情况无需排序：
            //①两者数量不一样（当前元素数量比排序数量多一个，应该是删除);
            //②对应位置的元素ID相同(两者一致，执行排序也不会有影响);

            if (currentSequenceManageElementGroup.Count != sortedSequenceManageElementGroup.Count)
            {
                return false;
            }

            // Compares the lists position by position. For example, a current list of [3, 1]
            // against a sorted list of [1, 3] differs at index 0, so sorting is required; [1, 3]
            // against [1, 3] runs to the end and returns false.
            for (var i = 0; i < currentSequenceManageElementGroup.Count; i++)
            {
                if (currentSequenceManageElementGroup[i].ID != sortedSequenceManageElementGroup[i].ID)
                {
                    return true;
                }
            }

            return false;
        }

        private void CheckAndOrderSequenceManageElement()
        {
            //获取当前的序列管理器列表
            var currentSequenceManageElementGroup = GetSequenceManageElementGroup();

            //获取排序后的序列管理器列表
            var sortedSequenceManageElementGroup = GetSortedSequenceManageElementGroup();

            //检测是否需要排序
            if (!CheckRequireSort(currentSequenceManageElementGroup, sortedSequenceManageElementGroup))
            {
                return;
            }

            //排序
            CurrentSequenceGroupManageControl.SortSequenceManageControl(sortedSequenceManageElementGroup);
        }

        internal void RemoveSequenceManageElement(SequenceElement sequenceElement)
        {
            var sequenceManageElement = GetSequenceManageElement(sequenceElement.ID);

            // An element that is not in this group is ignored.
            if (sequenceManageElement == null) return;

            _sequenceManageElementDic.Remove(sequenceElement.ID);

            CurrentSequenceGroupManageControl.RemoveSequenceManageControl(sequenceManageElement.CurrentSequenceManageControl);
        }

        #endregion
    }
}
