/*
 * Links one SequenceElement to its row in the sequence manager. The constructor creates a
 * SequenceManageControl for it, sizes and borders it, then subscribes to the control's mouse,
 * double-click, parameter-header and drag events. Selection and visibility changes are pushed back
 * into the control. Header clicks become selection calls on the GraphManager reached through the
 * owning SequenceGroupManageElement. Drags that are not sequence-group drags go on to the
 * animation time shaft control. Parameter rows live in SequenceParameterElementDic, keyed by node
 * ID, and each add or remove also updates the control's children and header height.
 */
using System.Collections.Generic;
using System.Windows;
using AnimationTimeShaftControlLib.Elements;
using SequenceManageControlLib.Controls;
using SequenceManageControlLib.Events;
using SequenceManageControlLib.Managers;
using SequenceManageControlLib.Utils;

namespace SequenceManageControlLib.Elements
{
    public class SequenceManageElement : BaseManageElement
    {
        /// <summary>
        /// This is the row-level visibility flag. The row shows only when this flag and the
        /// sequence element's own Visible are both true. The setter reacts only to a real change.
        /// </summary>
        private bool _visible = true;
        internal bool Visible
        {
            get { return _visible; }
            set
            {
                if (value != _visible)
                {
                    _visible = value;
                    HandleVisibleChanged();
                }
            }
        }
        /// <summary>
        /// Maps a node ID to the parameter row that AddParameter created for that node.
        /// </summary>
        internal Dictionary<int, SequenceParameterManageElement> SequenceParameterElementDic { get; } = new Dictionary<int, SequenceParameterManageElement>();
        /// <summary>
        /// The graph manager is reached through the owning group rather than held here, so it
        /// follows that group's manager.
        /// </summary>
        internal GraphManager CurrentGraphManager => CurrentSequenceGroupManageElement.CurrentGraphManager;
        public override string Name => CurrentSequenceElement.Name;

        public SequenceGroupManageElement CurrentSequenceGroupManageElement { get; private set; }
        public SequenceElement CurrentSequenceElement { get; private set; }
        public override int ID => CurrentSequenceElement.ID;
        public int TypeID => CurrentSequenceElement.TypeID;
        public SequenceManageControl CurrentSequenceManageControl { get; private set; }

        public SequenceManageElement(SequenceGroupManageElement sequenceGroupManageElement, SequenceElement sequenceElement)
        {
            CurrentSequenceGroupManageElement = sequenceGroupManageElement;
            CurrentSequenceElement = sequenceElement;
            Init();
        }

        /// <summary>
        /// BindEvent subscribes to CurrentSequenceManageControl, so InitControl has to create it
        /// first.
        /// </summary>
        private void Init()
        {
            InitControl();
            BindEvent();
        }

        /// <summary>
        /// Selection affects both the header colour and the border, so both are refreshed.
        /// </summary>
        protected override void HandleSelectedChanged()
        {
            if (CurrentSequenceManageControl == null)
            {
                return;
            }
            CurrentSequenceManageControl.UpdateHeader();
            CurrentSequenceManageControl.UpdateBorder();
        }

        /// <summary>
        /// A Visible change before the control exists is stored but not applied.
        /// UpdateControlVisible picks it up later.
        /// </summary>
        private void HandleVisibleChanged()
        {
            if (CurrentSequenceManageControl == null)
            {
                return;
            }
            UpdateControlVisible();
        }

        private void BindEvent()
        {
            CurrentSequenceManageControl.MouseDown += sequenceManageControl_MouseDown;
            CurrentSequenceManageControl.HeaderMouseDoubleClick += sequenceManageControl_HeaderDoubleClick;
            CurrentSequenceManageControl.ParameterHeaderMouseLeftButtonDown += sequenceManageControl_ParameterHeaderMouseLeftButtonDown;
            CurrentSequenceManageControl.DragEnter += SequenceManageControl_DragEnter;
            CurrentSequenceManageControl.Drop += SequenceManageControl_Drop;
        }

        /// <summary>
        /// A drag carrying a valid sequence-group payload is claimed here and not passed on, so
        /// only other drags reach the time shaft. An event already marked Handled, for example by
        /// an inner parameter row, also stops here. Otherwise it is forwarded with -1 as the index
        /// argument and then marked handled so outer rows do not forward it again.
        /// </summary>
        private void SequenceManageControl_DragEnter(object sender, DragEventArgs e)
        {
            if (Helper.CheckSequenceGroupManageControlDragInfoValid(e))
            {
                e.Handled = true;
            }
            if (e.Handled)
            {
                return;
            }
            CurrentGraphManager.CurrentAnimationTimeShaftControl.InvokeOnElementDragEnter(CurrentSequenceElement, -1, e);
            e.Handled = true;
        }

        /// <summary>
        /// Filters the same way as DragEnter, but ends in the drop notification.
        /// </summary>
        private void SequenceManageControl_Drop(object sender, DragEventArgs e)
        {
            if (Helper.CheckSequenceGroupManageControlDragInfoValid(e))
            {
                e.Handled = true;
            }
            if (e.Handled)
            {
                return;
            }
            CurrentGraphManager.CurrentAnimationTimeShaftControl.InvokeOnElementDragDrop(CurrentSequenceElement, -1, e);
            e.Handled = true;
        }

        private void sequenceManageControl_ParameterHeaderMouseLeftButtonDown(object sender, SequenceParameterManageElementEventArgs e)
        {
            CurrentGraphManager.SelectSequenceParameterManageElement(e.CurrentSequenceParameterManageElement, true);
        }

        /// <summary>
        /// Only a left-button press inside the header band, from 0 to HeaderHeight in control
        /// coordinates, selects the sequence. With a header of 24, a click at Y 40 lies on a
        /// parameter row and is ignored. Parameter and node selection are cleared before this
        /// element becomes the selected sequence.
        /// </summary>
        private void sequenceManageControl_MouseDown(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (e.LeftButton != System.Windows.Input.MouseButtonState.Pressed)
            {
                return;
            }
            var position = e.GetPosition(CurrentSequenceManageControl);
            if (position.Y < 0 || position.Y > CurrentSequenceManageControl.HeaderHeight)
            {
                return;
            }
            CurrentGraphManager.DeselectSelectedSequenceParameterManageElement();
            CurrentGraphManager.ClearSelectedNodeElement();
            CurrentGraphManager.UpdateSelectedSequenceManageElementGroup(this);
        }

        /// <summary>
        /// The flag is flipped on the sequence element first, and then the control reads it to show
        /// or hide its parameter rows.
        /// </summary>
        private void sequenceManageControl_HeaderDoubleClick(object sender, System.EventArgs e)
        {
            CurrentSequenceElement.ParameterVisible = !CurrentSequenceElement.ParameterVisible;
            CurrentSequenceManageControl.UpdateParameterVisible();
        }

        /// <summary>
        /// Ordering is taken from the wrapped SequenceElements.
        /// </summary>
        internal int CompareTo(SequenceManageElement sequenceManageElement)
        {
            return CurrentSequenceElement.CompareTo(sequenceManageElement.CurrentSequenceElement);
        }

        /// <summary>
        /// The indexer is used, so a repeated node ID replaces the dictionary entry instead of
        /// throwing as Add would.
        /// </summary>
        internal void AddParameter(NodeElement node)
        {
            var sequenceParameterManageElement = new SequenceParameterManageElement(this, node);
            SequenceParameterElementDic[node.ID] = sequenceParameterManageElement;
            CurrentSequenceManageControl.AddParameter(sequenceParameterManageElement.CurrentSequenceParameterManageControl);
            // The header height is recalculated here and in RemoveParameter.
            CurrentSequenceManageControl.UpdateHeaderHeight();
        }

        /// <summary>
        /// A node with no parameter row is ignored. Otherwise the entry, its control and the header
        /// height are updated together.
        /// </summary>
        internal void RemoveParameter(NodeElement node)
        {
            var sequenceParameterManageElement = GetSequenceParameterManageElement(node.ID);
            if (sequenceParameterManageElement == null)
            {
                return;
            }
            SequenceParameterElementDic.Remove(node.ID);
            CurrentSequenceManageControl.RemoveParameter(sequenceParameterManageElement.CurrentSequenceParameterManageControl);
            CurrentSequenceManageControl.UpdateHeaderHeight();
        }

        /// <summary>
        /// Returns null instead of throwing for an unknown parameter ID.
        /// </summary>
        internal SequenceParameterManageElement GetSequenceParameterManageElement(int parameterID)
        {
            if (SequenceParameterElementDic.ContainsKey(parameterID))
            {
                return SequenceParameterElementDic[parameterID];
            }
            return null;
        }

        internal bool ContainsSequenceParameterManageElement(int parameterID)
        {
            return SequenceParameterElementDic.ContainsKey(parameterID);
        }

        /// <summary>
        /// Each selected node of the sequence is removed through the graph manager, by ID.
        /// </summary>
        private void RemoveSelectedNodeElement()
        {
            var nodeElementGroup = CurrentSequenceElement.GetSelectedNodeElementGroup();
            foreach (var nodeElement in nodeElementGroup)
            {
                CurrentGraphManager.RemoveNodeElement(nodeElement.ID, true);
            }
        }

        /// <summary>
        /// The border is set once here so a new row shows it before any selection change.
        /// </summary>
        private void InitControl()
        {
            CurrentSequenceManageControl = new SequenceManageControl(this);
            UpdateControlHeight();
            CurrentSequenceManageControl.UpdateBorder();
        }

        internal void UpdateControlHeight()
        {
            CurrentSequenceManageControl.UpdateHeaderHeight();
        }
        internal void UpdateSequenceName()
        {
            CurrentSequenceManageControl.UpdateHeaderName();
        }

        internal void UpdateControlVisible()
        {
            // The row is shown only when both CurrentSequenceElement.Visible and this element's own
            // _visible flag are set. Collapsed removes the row from the layout.
            CurrentSequenceManageControl.Visibility = CurrentSequenceElement.Visible && _visible ? Visibility.Visible : Visibility.Collapsed;
        }
    }
}
