/*
 * Connects one player group of the timeline to its row control in the graph manager's sequence
 * panel, and to the sequence-group elements nested under it. Construction builds the control,
 * names its header, hooks its mouse and button events, and appends it to the panel; Uninit tears
 * the control down, removes it from the panel and drops the references. A press on the header
 * selects the group through the graph manager, and the add buttons forward requests to the
 * manager. The expand button flips the group's Expanded flag and pushes the new state to every
 * child element. Children are stored by ID, and their controls are handed to this row's control.
 */
using System;
using System.Collections.Generic;

using SequenceManageControlLib.Controls;
using SequenceManageControlLib.Managers;

using AnimationTimeShaftControlLib.Elements;

using System.Windows;
using System.Windows.Controls;

namespace SequenceManageControlLib.Elements
{
    public class PlayerGroupManageElement : BaseManageElement
    {
        #region 内部属性

        /// <summary>
        /// Set only in the constructor and cleared by Uninit, so the members that use it expect a
        /// live element.
        /// </summary>
        internal GraphManager CurrentGraphManager { get; private set; }

        internal PlayerGroupManageControl CurrentPlayerGroupManageControl { get; private set; }

        internal PlayerGroupElement CurrentPlayerGroupElement { get; private set; }

        #endregion

        #region 属性

        public override String Name { get { return CurrentPlayerGroupElement.Name; } }

        public override Int32 ID { get { return CurrentPlayerGroupElement.ID; } }

        public IEnumerable<SequenceGroupManageElement> SequenceGroupManageElements { get { return this._sequenceGroupManageElementDic.Values; } }

        #endregion

        #region 私有成员变量

        /// <summary>
        /// Keyed by the child's ID, so at most one child element is held per ID.
        /// </summary>
        private Dictionary<Int32, SequenceGroupManageElement> _sequenceGroupManageElementDic = new Dictionary<Int32, SequenceGroupManageElement>();

        #endregion

        #region 构造函数

        internal PlayerGroupManageElement(GraphManager graphManager, PlayerGroupElement playerGroupElement)
        {
            CurrentGraphManager = graphManager;

            CurrentPlayerGroupElement = playerGroupElement;

            Init();
        }

        #endregion

        #region 初始化方法

        private void Init()
        {
            InitControl();
        }

        #endregion

        #region 反初始化方法

        internal void Uninit()
        {
            // Makes repeated calls harmless: after the first call the control and the manager are
            // already null.
            if (_uninited) return;

            // The control is torn down before it is taken out of the panel and before the
            // references are dropped, because both of those steps still need it.
            CurrentPlayerGroupManageControl.Uninit();

            CurrentGraphManager.SequenceStackPanel.Children.Remove(CurrentPlayerGroupManageControl);

            CurrentPlayerGroupManageControl = null;

            CurrentGraphManager = null;

            _uninited = true;
        }

        #endregion

        #region 初始化控件

        private void InitControl()
        {
            CurrentPlayerGroupManageControl = new PlayerGroupManageControl(this);

            // Runs right after the control is built, so the header shows the wrapped group's name
            // from the start.
            CurrentPlayerGroupManageControl.UpdateHeaderName();

            BindEvent();

            // The panel starts empty (its span label sits beside it), so every new group row goes
            // at its end, in the order of the timeline's rows.
            CurrentGraphManager.SequenceStackPanel.Children.Add(CurrentPlayerGroupManageControl);
        }

        #endregion

        #region 更新控件方法

        internal void UpdateControlVisible()
        {
            // Follows the wrapped group's own Visible flag. Collapsed also frees the row's layout
            // space.
            CurrentPlayerGroupManageControl.Visibility = CurrentPlayerGroupElement.Visible ? Visibility.Visible : Visibility.Collapsed;
        }

        #endregion

        #region 更新序列组管理器数据

        private void UpdateSequenceGroupManageElementVisible()
        {
            // Children are visible only while the group is expanded. With no children the loop
            // does nothing.
            foreach (var sequenceGroupManageElement in _sequenceGroupManageElementDic.Values)
            {
                sequenceGroupManageElement.Visible = CurrentPlayerGroupElement.Expanded;
            }
        }

        #endregion

        #region 受保护的虚拟方法

        protected override void HandleSelectedChanged()
        {
            // After Uninit the control is null, so later selection changes skip the redraw.
            if (CurrentPlayerGroupManageControl == null) return;

            CurrentPlayerGroupManageControl.UpdateHeader();

            CurrentPlayerGroupManageControl.UpdateBorder();
        }

        #endregion

        #region 绑定和解除绑定事件

        private void BindEvent()
        {
            CurrentPlayerGroupManageControl.MouseDown += playerGroupManageControl_MouseDown;
            CurrentPlayerGroupManageControl.MouseMove += playerGroupManageControl_MouseMove;

            CurrentPlayerGroupManageControl.AddNodeButton.Click += addNodeButton_Click;
            CurrentPlayerGroupManageControl.AddKeyFrameButton.Click += addKeyFrameButton_Click;

            CurrentPlayerGroupManageControl.DisplaySequenceGroupButton.Click += displaySequenceGroupButton_Click;
        }

        private void UnbindEvent()
        {
            CurrentPlayerGroupManageControl.MouseDown -= playerGroupManageControl_MouseDown;
            CurrentPlayerGroupManageControl.MouseMove -= playerGroupManageControl_MouseMove;

            CurrentPlayerGroupManageControl.AddNodeButton.Click -= addNodeButton_Click;
            CurrentPlayerGroupManageControl.AddKeyFrameButton.Click -= addKeyFrameButton_Click;

            CurrentPlayerGroupManageControl.DisplaySequenceGroupButton.Click -= displaySequenceGroupButton_Click;
        }

        #endregion

        #region 事件处理函数

        private void playerGroupManageControl_MouseDown(Object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Only a press made with the left button selects the group.
            if (e.LeftButton != System.Windows.Input.MouseButtonState.Pressed)
            {
                return;
            }

            var pointOnControl = e.GetPosition(CurrentPlayerGroupManageControl);
            
            // Only presses inside the top band, from 0 to the default group height, are handled.
            // Presses lower in the control return here without changing the selection.
            if (pointOnControl.Y < 0 || pointOnControl.Y > AnimationTimeShaftControlLib.Utils.GraphSetting.SequenceGroupDefaultHeight)
            {
                return;
            }

            // Parameter and node selections are cleared before the player group is selected, so
            // those earlier selections do not remain alongside it.
            CurrentGraphManager.DeselectSelectedSequenceParameterManageElement();

            CurrentGraphManager.ClearSelectedNodeElement();

            CurrentGraphManager.SelectPlayerGroupManageElement(this, true);
        }

        private void playerGroupManageControl_MouseMove(Object sender, System.Windows.Input.MouseEventArgs e)
        {
            
        }

        private void addNodeButton_Click(Object sender, RoutedEventArgs e)
        {
            // The manager is handed the wrapped timeline group, so the request carries the group
            // it is meant for.
            CurrentGraphManager.InvokeOnAddSequenceGroup(CurrentPlayerGroupElement);
        }

        private void addKeyFrameButton_Click(Object sender, RoutedEventArgs e)
        {
            CurrentGraphManager.InvokeOnAddKeyFrame(CurrentPlayerGroupElement);
        }

        private void displaySequenceGroupButton_Click(Object sender, RoutedEventArgs e)
        {
            // The flag is flipped first, then pushed to the children, and then the button image is
            // redrawn, so the image reflects the flag that is already set.
            CurrentPlayerGroupElement.Expanded = !CurrentPlayerGroupElement.Expanded;

            UpdateSequenceGroupManageElementVisible();

            CurrentPlayerGroupManageControl.UpdateDisplaySequenceImage();
        }

        #endregion

        #region 添加和删除序列组管理器

        internal Boolean ContainsSequenceGroupManageElement(Int32 sequenceGroupID)
        {
            return _sequenceGroupManageElementDic.ContainsKey(sequenceGroupID);
        }

        internal SequenceGroupManageElement GetSequenceGroupManageElement(Int32 sequenceGroupID)
        {
            // An unknown ID returns null instead of throwing.
            if (_sequenceGroupManageElementDic.ContainsKey(sequenceGroupID))
            {
                return _sequenceGroupManageElementDic[sequenceGroupID];
            }
            else
            {
                return null;
            }
        }

        internal SequenceManageElement GetSequenceManageElement(Int32 sequenceID)
        {
            // Searches each child group in turn and returns the first match, or null when no group
            // holds the ID.
            foreach (var sequenceGroupManageElement in _sequenceGroupManageElementDic.Values)
            {
                var sequenceManageElement = sequenceGroupManageElement.GetSequenceManageElement(sequenceID);

                if (sequenceManageElement != null)
                {
                    return sequenceManageElement;
                }
            }

            return null;
        }

        internal void AddSequenceGroupManageElement(SequenceGroupManageElement sequenceGroupManageElement)
        {
            // Indexer assignment replaces any entry already stored under the same ID instead of
            // throwing.
            _sequenceGroupManageElementDic[sequenceGroupManageElement.ID] = sequenceGroupManageElement;

            // The child's control is handed to this row's control, keeping the nested controls in
            // step with the dictionary.
            CurrentPlayerGroupManageControl.AddSequenceGroupManageControl(sequenceGroupManageElement.CurrentSequenceGroupManageControl);
        }

        internal void RemoveSequenceGroupManageElement(Int32 sequenceGroupID)
        {
            var sequenceGroupManageElement = GetSequenceGroupManageElement(sequenceGroupID);

            // An unknown ID is ignored.
            if (sequenceGroupManageElement == null) return;

            _sequenceGroupManageElementDic.Remove(sequenceGroupID);

            CurrentPlayerGroupManageControl.RemoveSequenceGroupManageControl(sequenceGroupManageElement.CurrentSequenceGroupManageControl);
        }

        #endregion
    }
}
