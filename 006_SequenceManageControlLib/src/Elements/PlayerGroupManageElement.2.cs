/*
 * Ties a player group element from the timeline to its header row in GraphManager's
 * SequenceStackPanel and to the sequence group manage elements under it, kept by ID. Construction
 * builds the control, names it, wires its mouse and button events and adds it to the panel; Uninit
 * reverses the control part once. A header click clears parameter and node selection and then
 * selects this group through GraphManager. The add buttons pass the player group element to
 * GraphManager's callbacks, and the expand button flips Expanded and shows or hides the child
 * groups. Sequence lookups search each child group in turn.
 */
using System.Collections.Generic;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

using AnimationTimeShaftControlLib.Elements;
using AnimationTimeShaftControlLib.Utils;

using SequenceManageControlLib.Controls;
using SequenceManageControlLib.Managers;
using SequenceManageControlLib.Utils;
using SequenceManageControlLib.Events;

namespace SequenceManageControlLib.Elements
{
    /// <summary>
    /// 播放组管理元素
    /// </summary>
    public class PlayerGroupManageElement : BaseManageElement
    {
        #region PlayerGroupManageElement的数据段

        /// <summary>
        /// Created in InitControl and set to null by Uninit; HandleSelectedChanged checks it for
        /// null for that reason.
        /// </summary>
        private PlayerGroupManageControl currentPlayerGroupManageControl;
        private PlayerGroupElement currentPlayerGroupElement;
        
        private GraphManager currentGraphManager;

        /// <summary>
        /// Keyed by sequence group ID, so at most one child element is stored per ID.
        /// </summary>
        private Dictionary<int, SequenceGroupManageElement> sequenceGroupManageElementData = new Dictionary<int, SequenceGroupManageElement>();
        #endregion

        #region PlayerGroupManageElement的构造函数


        /// <summary>
        /// 构造播放组管理元素
        /// </summary>
        internal PlayerGroupManageElement(GraphManager graphManager, PlayerGroupElement playerGroupElement)
        {
            this.currentGraphManager = graphManager;
            this.currentPlayerGroupElement = playerGroupElement;
            
            // Runs last, so the manager and player group element are already set when the control
            // is built, named and added to the manager's panel.
            Init();
        }
        #endregion

        #region PlayerGroupManageElement的属性和方法

        internal GraphManager CurrentGraphManager
        {
            get
            {
                return this.currentGraphManager;
            }
        }
        
        internal PlayerGroupManageControl CurrentPlayerGroupManageControl
        {
            get
            {
                return this.currentPlayerGroupManageControl;
            }
        }

        public override string Name
        {
            get
            {
                return this.currentPlayerGroupElement.Name;
            }
        }

        public override int ID
        {
            get
            {
                return this.currentPlayerGroupElement.ID;
            }
        }

        internal PlayerGroupElement CurrentPlayerGroupElement
        {
            get
            {
                return this.currentPlayerGroupElement;
            }
        }

        private void Init()
        {
            InitControl();
        }

        internal void Uninit()
        {
            // A second call returns here; without this guard it would dereference the control that
            // was nulled the first time.
            if (this.uninited)
            {
                return;
            }

            this.currentPlayerGroupManageControl.Uninit();

            // Removal comes before the references are cleared, while both the manager and the
            // control are still reachable.
            this.currentGraphManager.SequenceStackPanel.Children.Remove(this.currentPlayerGroupManageControl);

            this.currentPlayerGroupManageControl = null;
            this.currentGraphManager = null;

            this.uninited = true;
        }

        private void InitControl()
        {
            // The control must exist before BindEvent, which subscribes to its buttons. Its header
            // name reads Name, which comes from the player group element.
            this.currentPlayerGroupManageControl = new PlayerGroupManageControl(this);
            this.currentPlayerGroupManageControl.UpdateHeaderName();

            BindEvent();

            // The panel starts empty (its span label sits beside it), so every new group row goes
            // at its end, in the order of the timeline's rows.
            this.currentGraphManager.SequenceStackPanel.Children.Add(this.currentPlayerGroupManageControl);
        }

        internal void UpdateControlVisible()
        {
            // Collapsed rather than Hidden, so a hidden group takes no space in the stack panel.
            this.currentPlayerGroupManageControl.Visibility = this.currentPlayerGroupElement.Visible ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Every child's Visible is set from the parent's Expanded flag, whatever it was before;
        /// collapsing sets all of them to false.
        /// </summary>
        private void UpdateSequenceGroupManageElementVisible()
        {

            foreach (SequenceGroupManageElement sequenceGroupManageElement in this.sequenceGroupManageElementData.Values)
            {
                sequenceGroupManageElement.Visible = this.currentPlayerGroupElement.Expanded;
            }
        }

        #region selected

        protected override void HandleSelectedChanged()
        {
            // Selected may change after Uninit has nulled the control, and this makes that case a
            // no-op.
            if (this.currentPlayerGroupManageControl == null)
            {
                return;
            }

            this.currentPlayerGroupManageControl.UpdateHeader();
            this.currentPlayerGroupManageControl.UpdateBorder();
        }

        #endregion

        private void BindEvent()
        {
            this.currentPlayerGroupManageControl.MouseDown += new MouseButtonEventHandler(playerGroupManageControl_MouseDown);
            this.currentPlayerGroupManageControl.MouseMove += new MouseEventHandler(playerGroupManageControl_MouseMove);
            this.currentPlayerGroupManageControl.AddNodeButton.Click += new RoutedEventHandler(addNodeButton_Click);
            this.currentPlayerGroupManageControl.AddKeyFrameButton.Click += new RoutedEventHandler(addKeyFrameButton_Click);
            this.currentPlayerGroupManageControl.DisplaySequenceGroupButton.Click += new RoutedEventHandler(displaySequenceGroupButton_Click);
        }

        private void UnbindEvent()
        {
            this.currentPlayerGroupManageControl.MouseDown -= new MouseButtonEventHandler(playerGroupManageControl_MouseDown);
            this.currentPlayerGroupManageControl.MouseMove -= new MouseEventHandler(playerGroupManageControl_MouseMove);
            this.currentPlayerGroupManageControl.AddNodeButton.Click -= new RoutedEventHandler(addNodeButton_Click);
            this.currentPlayerGroupManageControl.AddKeyFrameButton.Click -= new RoutedEventHandler(addKeyFrameButton_Click);
            this.currentPlayerGroupManageControl.DisplaySequenceGroupButton.Click -= new RoutedEventHandler(displaySequenceGroupButton_Click);
        }

        private void playerGroupManageControl_MouseDown(object sender, MouseEventArgs e)
        {
            // Only left-button presses select the group.
            if (e.LeftButton != MouseButtonState.Pressed)
            {
                return;
            }
            
            Point p = e.GetPosition(this.currentPlayerGroupManageControl);

            // 如果不在Header之中则返回
            if (p.Y < 0 || p.Y > GenericSetting.SequenceGroupDefaultHeight)
            {
                return;
            }

            // The parameter selection and node selection are cleared before this group is
            // selected.
            this.currentGraphManager.DeselectSelectedSequenceParameterManageElement();
            this.currentGraphManager.ClearSelectedNodeElement();
            this.currentGraphManager.SelectPlayerGroupManageElement(this, true);
        }

        private void playerGroupManageControl_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void addNodeButton_Click(object sender, RoutedEventArgs e)
        {
            // Nothing is added here; the player group element is passed to GraphManager's
            // callback.
            this.currentGraphManager.InvokeOnAddSequenceGroup(this.currentPlayerGroupElement);
        }

        private void addKeyFrameButton_Click(object sender, RoutedEventArgs e)
        {
            this.currentGraphManager.InvokeOnAddKeyFrame(this.currentPlayerGroupElement);
        }

        private void displaySequenceGroupButton_Click(object sender, RoutedEventArgs e)
        {
            // Toggle first, then update the children and the button image, so both reflect the new
            // state.
            this.currentPlayerGroupElement.Expanded = !this.currentPlayerGroupElement.Expanded;

            UpdateSequenceGroupManageElementVisible();

            this.currentPlayerGroupManageControl.UpdateDisplaySequenceImage();
        }

        internal bool ContainsSequenceGroupManageElement(int sequenceGroupID)
        {
            return this.sequenceGroupManageElementData.ContainsKey(sequenceGroupID);
        }

        internal SequenceGroupManageElement GetSequenceGroupManageElement(int sequenceGroupID)
        {
            // Unknown IDs return null instead of throwing KeyNotFoundException.
            if (this.sequenceGroupManageElementData.ContainsKey(sequenceGroupID))
            {
                return this.sequenceGroupManageElementData[sequenceGroupID];
            }

            return null;
        }

        /// <summary>
        /// 获取序列管理元素
        /// </summary>
        /// <param name="sequenceID"></param>
        /// <returns></returns>
        internal SequenceManageElement GetSequenceManageElement(int sequenceID)
        {
            SequenceManageElement sequenceManageElement;

            // Returns the first child group's match in dictionary order, or null if no child group
            // knows the ID.
            foreach (SequenceGroupManageElement sequenceGroupManageElement in this.sequenceGroupManageElementData.Values)
            {
                sequenceManageElement = sequenceGroupManageElement.GetSequenceManageElement(sequenceID);

                if (sequenceManageElement != null)
                {
                    return sequenceManageElement;
                }
            }

            return null;
        }

        internal void AddSequenceGroupManageElement(SequenceGroupManageElement sequenceGroupManageElement)
        {
            // Indexer assignment replaces an entry with the same ID instead of throwing, as Add
            // would. The child's control is then placed in the group control.
            this.sequenceGroupManageElementData[sequenceGroupManageElement.ID] = sequenceGroupManageElement;

            this.currentPlayerGroupManageControl.AddSequenceGroupManageControl(sequenceGroupManageElement.CurrentSequenceGroupManageControl);
        }

        internal void RemoveSequenceGroupManageElement(int sequenceGroupID)
        {
            // An unknown ID leaves both the dictionary and the control unchanged.
            SequenceGroupManageElement sequenceGroupManageElement = GetSequenceGroupManageElement(sequenceGroupID);

            if (sequenceGroupManageElement == null)
            {
                return;
            }

            this.sequenceGroupManageElementData.Remove(sequenceGroupID);

            // The stored element is used here, so this lookup must happen before the dictionary
            // removal above.
            this.currentPlayerGroupManageControl.RemoveSequenceGroupManageControl(sequenceGroupManageElement.CurrentSequenceGroupManageControl);
        }
        #endregion
    }
}
