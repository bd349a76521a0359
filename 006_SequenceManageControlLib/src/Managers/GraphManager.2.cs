/*
 * Keeps a side panel of player-group, sequence-group, sequence and parameter rows in step with an
 * AnimationTimeShaftControl. Each time-shaft add, remove, select, rename and visibility event is
 * forwarded to the matching manage element, which is found by ID by walking the player-group
 * dictionary. The manager also holds one "activated" slot per element kind and a selection chain:
 * selecting a parameter selects its sequence, then that sequence's group and player group, and
 * each step drops selections outside the new parent. Vertical scrolling, the frame box and the
 * scale box are mirrored in both directions. Nothing is wired until
 * CurrentAnimationTimeShaftControl is assigned, and Uninit undoes that wiring.
 */
using System;
using SequenceManageControlLib.Controls;
using System.Windows;
using AnimationTimeShaftControlLib.Events;
using System.Collections.Generic;
using AnimationTimeShaftControlLib.Elements;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace SequenceManageControlLib.Managers
{
    /// <summary>
    /// Owned by one AnimationSequenceManageControl. It is the single place where panel elements ask
    /// for selection, activation, removal or a tooltip, and where time-shaft events come back in.
    /// The panel and the time shaft can therefore stay consistent without referring to each other
    /// directly.
    /// </summary>
    internal class GraphManager
    {
        /// <summary>
        /// Host control, set once in the constructor. Its StackPanel, ScrollViewer, frame box and
        /// scale box are read through it every time they are used.
        /// </summary>
        private AnimationSequenceManageControl currentAnimationSequenceManageControl;
        /// <summary>
        /// Null until the property setter runs. Every time-shaft handler and every push-back call
        /// dereferences it, so no event may reach this manager before the assignment.
        /// </summary>
        private AnimationTimeShaftControlLib.AnimationTimeShaftControl currentAnimationTimeShaftControl;
        /// <summary>
        /// True only while AdjustVerticalScrollOffset writes the viewer's offset into the time
        /// shaft. While it is set, the time shaft's offset-changed handler returns early, so the
        /// two scroll positions do not keep re-applying each other.
        /// </summary>
        private bool lockAutoScroll = false;

        /// <summary>
        /// Press point relative to the stack panel, recorded on every MouseDown whatever the
        /// button.
        /// </summary>
        private Point lastMousePosition;
        /// <summary>
        /// Position relative to the window root. It is the baseline for middle-button drag
        /// scrolling and is moved forward on each drag step, so each step uses only the movement
        /// since the previous one.
        /// </summary>
        private Point lastCursorPosition;

        /// <summary>
        /// One tooltip shared by every panel element. InitControlTip creates it, and ShowTooltip
        /// opens it directly instead of attaching it to a control.
        /// </summary>
        private ToolTip controlToolTip;
        /// <summary>
        /// Refreshed by each ShowTooltip call. The timer measures from this moment to decide when
        /// to close the tooltip.
        /// </summary>
        private DateTime lastOpenToolTipTime;
        /// <summary>
        /// Started in InitControlTimer and stopped in UninitControlTimer. Its tick handler reads
        /// controlToolTip.
        /// </summary>
        private DispatcherTimer controlerTimer;

        /// <summary>
        /// At most one parameter row is activated. The Activate and Deactivate pair keeps the
        /// element's Activated flag and this field in agreement.
        /// </summary>
        private SequenceManageControlLib.Elements.SequenceParameterManageElement activatedSequenceParameterManageElement;
        /// <summary>
        /// When not null, this is a child of selectedSequenceManageElement. Both the
        /// sequence-selection and sequence-deselection paths drop it when it no longer fits.
        /// </summary>
        private SequenceManageControlLib.Elements.SequenceParameterManageElement selectedSequenceParameterManageElement;
        /// <summary>
        /// Cleared by sequenceStackPanel_MouseLeave together with the activated sequence group.
        /// </summary>
        private SequenceManageControlLib.Elements.SequenceManageElement activatedSequenceManageElement;
        /// <summary>
        /// When not null, it lies in one of the selected sequence groups. Deselecting its group, or
        /// selecting a group that does not contain it, clears it.
        /// </summary>
        private SequenceManageControlLib.Elements.SequenceManageElement selectedSequenceManageElement;
        private SequenceManageControlLib.Elements.SequenceGroupManageElement activatedSequenceGroupManageElement;
        /// <summary>
        /// The primary group: the most recently added entry of
        /// selectedSequenceGroupManageElementGroup. When an entry is removed it falls back to the
        /// last remaining one, or to null once the list empties.
        /// </summary>
        private SequenceManageControlLib.Elements.SequenceGroupManageElement selectedSequenceGroupManageElement;
        private SequenceManageControlLib.Elements.PlayerGroupManageElement activatedPlayerGroupManageElement;
        /// <summary>
        /// Selected sequence groups are limited to this player group's children.
        /// SelectPlayerGroupManageElement removes any that are not.
        /// </summary>
        private SequenceManageControlLib.Elements.PlayerGroupManageElement selectedPlayerGroupManageElement;


        /// <summary>
        /// Multi-selection of sequence groups, in the order they were added; the last entry serves
        /// as the primary group. AddToSelectedSequenceGroupManageElementGroup does not check
        /// membership itself, but the Ctrl-click path does before adding.
        /// </summary>
        private List<SequenceManageControlLib.Elements.SequenceGroupManageElement> selectedSequenceGroupManageElementGroup = new
                                           List<SequenceManageControlLib.Elements.SequenceGroupManageElement>();


        /// <summary>
        /// Root of every lookup, keyed by player-group ID. Sequence-group and sequence lookups scan
        /// its values in enumeration order and return the first element that claims the ID.
        /// </summary>
        private Dictionary<int, SequenceManageControlLib.Elements.PlayerGroupManageElement>
            playerGroupManageElementData = new Dictionary<int, SequenceManageControlLib.Elements.PlayerGroupManageElement>();


        /// <summary>
        /// Stores the host and styles its scroll viewer. Event subscription waits until the time
        /// shaft is assigned through CurrentAnimationTimeShaftControl.
        /// </summary>
        public GraphManager(AnimationSequenceManageControl animationSequenceManageControl)
        {
            this.currentAnimationSequenceManageControl = animationSequenceManageControl;

            Init();
        }
        /// <summary>
        /// Primary selected sequence group for other classes; null when no group is selected.
        /// </summary>
        internal SequenceManageControlLib.Elements.SequenceGroupManageElement SelectedSequenceGroupManageElement
        {
            get
            {
                return this.selectedSequenceGroupManageElement;
            }
        }
        /// <summary>
        /// Currently selected sequence, or null. Its selection is changed only through the Select
        /// and Deselect methods below.
        /// </summary>
        internal SequenceManageControlLib.Elements.SequenceManageElement SelectedSequenceManageElement
        {
            get
            {
                return this.selectedSequenceManageElement;
            }
        }
        /// <summary>
        /// Assigning the property runs InitControl, which creates the tooltip and timer and
        /// subscribes to the new control's events. Before the assignment the manager reacts to
        /// nothing.
        /// </summary>
        internal AnimationTimeShaftControlLib.AnimationTimeShaftControl CurrentAnimationTimeShaftControl
        {
            get
            {
                return this.currentAnimationTimeShaftControl;
            }
            set
            {
                this.currentAnimationTimeShaftControl = value;
                this.InitControl();
            }
        }
        internal AnimationSequenceManageControl CurrentAnimationSequenceManageControl
        {
            get
            {
                return this.currentAnimationSequenceManageControl;
            }
        }
        /// <summary>
        /// Read from the host on every access, so it always reflects the host's current panel.
        /// </summary>
        internal System.Windows.Controls.StackPanel SequenceStackPanel
        {
            get
            {
                return this.currentAnimationSequenceManageControl.SequenceStackPanel;
            }
        }
        /// <summary>
        /// Shared by the event binding, the drag-scroll code and the scroll-offset sync.
        /// </summary>
        internal System.Windows.Controls.ScrollViewer SequenceScrollViewer
        {
            get
            {
                return this.currentAnimationSequenceManageControl.SequenceScrollViewer;
            }
        }
        /// <summary>
        /// Replaces the viewer's whole Resources dictionary with the shared one from
        /// GenericSetting, so any resources set on the viewer earlier are no longer reachable
        /// through it.
        /// </summary>
        private void Init()
        {
            this.SequenceScrollViewer.Resources = AnimationTimeShaftControlLib.Utils.GenericSetting.ScrollViewerResourceDictionary;
        }

        /// <summary>
        /// The tooltip is created before the timer because the first tick already reads
        /// controlToolTip. Handlers are bound last, once both exist.
        /// </summary>
        private void InitControl()
        {
            this.InitControlTip();
            this.InitControlTimer();
            this.BindEvent();
        }
        /// <summary>
        /// Needs a time shaft to have been assigned, because both the timer teardown and the
        /// unbinding dereference state that InitControl created.
        /// </summary>
        internal void Uninit()
        {
            this.UninitControlTip();
            this.UninitControlTimer();
            this.UnbindEvent();
        }
        /// <summary>
        /// Subscriptions fall into three groups. Time-shaft model events are routed to manage
        /// elements. Scroll and mouse input on the panel drive scrolling and activation. Host keys
        /// are forwarded, and Return in the two text boxes commits their values.
        /// </summary>
        private void BindEvent()
        {
            this.currentAnimationTimeShaftControl.AfterNodeAdded += new EventHandler<NodeElementEventArgs>(animationTimeShaftControl_AfterNodeAdded);
            this.currentAnimationTimeShaftControl.AfterNodeRemoved += new EventHandler<NodeElementEventArgs>(animationTimeShaftControl_AfterNodeRemoved);
            this.currentAnimationTimeShaftControl.AfterNodeSelected += new EventHandler<NodeElementGroupEventArgs>(animationTimeShaftControl_AfterNodeSelected);
            this.currentAnimationTimeShaftControl.NodeNameChanged += new EventHandler<NodeElementEventArgs>(animationTimeShaftControl_NodeNameChanged);

            this.currentAnimationTimeShaftControl.AfterSequenceAdded += new EventHandler<SequenceElementEventArgs>(animationTimeShaftControl_AfterSequenceAdded);
            this.currentAnimationTimeShaftControl.AfterSequenceRemoved += new EventHandler<SequenceElementEventArgs>(animationTimeShaftControl_AfterSequenceRemoved);
            this.currentAnimationTimeShaftControl.SelectedSequenceChanged += new EventHandler<SequenceElementEventArgs>(animationTimeShaftControl_SelectedSequenceChanged);
            this.currentAnimationTimeShaftControl.SequenceNameChanged += new EventHandler<SequenceElementEventArgs>(animationTimeShaftControl_SequenceNameChanged);
            this.currentAnimationTimeShaftControl.SequenceVisibleChanged += new EventHandler<SequenceElementEventArgs>(animationTimeShaftControl_SequenceVisibleChanged);

            this.currentAnimationTimeShaftControl.AfterSequenceGroupAdded += new EventHandler<SequenceGroupElementEventArgs>(animationTimeShaftControl_AfterSequenceGroupAdded);
            this.currentAnimationTimeShaftControl.AfterSequenceGroupRemoved += new EventHandler<SequenceGroupElementEventArgs>(animationTimeShaftControl_AfterSequenceGroupRemoved);
            this.currentAnimationTimeShaftControl.SelectedSequenceGroupChanged += new EventHandler<SequenceGroupElementEventArgs>(animationTimeShaftControl_SelectedSequenceGroupChanged);
            this.currentAnimationTimeShaftControl.SequenceGroupNameChanged += new EventHandler<SequenceGroupElementEventArgs>(animationTimeShaftControl_SequenceGroupNameChanged);
            this.currentAnimationTimeShaftControl.SequenceGroupBackColorChanged += new EventHandler<SequenceGroupElementEventArgs>(aniamtionTimeShaftControl_SequenceGroupBackColorChanged);
            this.currentAnimationTimeShaftControl.SequenceGroupVisibleChanged += new EventHandler<SequenceGroupElementEventArgs>(animationTimeShaftControl_SequenceGroupVisibleChanged);

            this.currentAnimationTimeShaftControl.AfterPlayerGroupAdded += new EventHandler<PlayerGroupElementEventArgs>(animationTimeShaftControl_AfterPlayerGroupAdded);
            this.currentAnimationTimeShaftControl.AfterPlayerGroupRemoved += new EventHandler<PlayerGroupElementEventArgs>(animationTimeShaftControl_AfterPlayerGroupRemoved);
            this.currentAnimationTimeShaftControl.SelectedPlayerGroupChanged += new EventHandler<PlayerGroupElementEventArgs>(animationTimeShaftControl_SelectedPlayerGroupChanged);
            this.currentAnimationTimeShaftControl.PlayerGroupNameChanged += new EventHandler<PlayerGroupElementEventArgs>(animationTimeShaftControl_PlayerGroupNameChanged);
            this.currentAnimationTimeShaftControl.PlayerGroupVisibleChanged += new EventHandler<PlayerGroupElementEventArgs>(animationTimeShaftControl_PlayerGroupVisibleChanged);

            this.currentAnimationTimeShaftControl.VerticalScrollOffsetChanged += new EventHandler(animationTimeShaftControl_VerticalScrollOffsetChanged);
            this.currentAnimationTimeShaftControl.TimeShaftFrameChanged += new EventHandler(animationTimeShaftControl_TimeShaftFrameChanged);
            this.currentAnimationTimeShaftControl.CanvasScaleChanged += new EventHandler(animationTimeShaftControl_CanvasScaleChanged);


            // Panel scrolling is pushed to the time shaft from here; the reverse direction comes
            // from VerticalScrollOffsetChanged.
            this.SequenceScrollViewer.ScrollChanged += new ScrollChangedEventHandler(sequenceScollViewer_ScrollChanged);

            // Leaving the panel clears activation. The down, move and up handlers together
            // implement middle-button drag scrolling.
            this.SequenceStackPanel.MouseLeave += new MouseEventHandler(sequenceStackPanel_MouseLeave);
            this.SequenceStackPanel.MouseDown += new MouseButtonEventHandler(sequenceStackPanel_MouseDown);
            this.SequenceStackPanel.MouseUp += new MouseButtonEventHandler(sequenceStackPanel_MouseUp);
            this.SequenceStackPanel.MouseMove += new MouseEventHandler(sequenceStackPanel_MouseMove);

            // Preview events tunnel from the root, so the host sees a key before any focused child
            // handles it, and then re-raises it through InvokeOnEditorKeyDown or
            // InvokeOnEditorKeyUp.
            this.currentAnimationSequenceManageControl.PreviewKeyDown += new KeyEventHandler(animationSequenceManageControl_KeyDown);
            this.currentAnimationSequenceManageControl.PreviewKeyUp += new KeyEventHandler(animationSequenceManagePanel_KeyUp);

            // Only Return in these boxes has an effect; every other key is left to the text box.
            this.currentAnimationSequenceManageControl.TimeShaftFrameBox.KeyDown += new KeyEventHandler(timeShaftBox_KeyDown);
            this.currentAnimationSequenceManageControl.ScaleBox.KeyDown += new KeyEventHandler(scaleBox_KeyDown);
        }

        /// <summary>
        /// Removing a freshly created delegate still detaches the earlier subscription, because
        /// delegate equality compares the target object and the method.
        /// </summary>
        private void UnbindEvent()
        {
            this.currentAnimationTimeShaftControl.AfterNodeAdded -= new EventHandler<NodeElementEventArgs>(animationTimeShaftControl_AfterNodeAdded);
            this.currentAnimationTimeShaftControl.AfterNodeRemoved -= new EventHandler<NodeElementEventArgs>(animationTimeShaftControl_AfterNodeRemoved);
            this.currentAnimationTimeShaftControl.AfterNodeSelected -= new EventHandler<NodeElementGroupEventArgs>(animationTimeShaftControl_AfterNodeSelected);
            this.currentAnimationTimeShaftControl.NodeNameChanged -= new EventHandler<NodeElementEventArgs>(animationTimeShaftControl_NodeNameChanged);

            this.currentAnimationTimeShaftControl.AfterSequenceAdded -= new EventHandler<SequenceElementEventArgs>(animationTimeShaftControl_AfterSequenceAdded);
            this.currentAnimationTimeShaftControl.AfterSequenceRemoved -= new EventHandler<SequenceElementEventArgs>(animationTimeShaftControl_AfterSequenceRemoved);
            this.currentAnimationTimeShaftControl.SelectedSequenceChanged -= new EventHandler<SequenceElementEventArgs>(animationTimeShaftControl_SelectedSequenceChanged);
            this.currentAnimationTimeShaftControl.SequenceNameChanged -= new EventHandler<SequenceElementEventArgs>(animationTimeShaftControl_SequenceNameChanged);
            this.currentAnimationTimeShaftControl.SequenceVisibleChanged -= new EventHandler<SequenceElementEventArgs>(animationTimeShaftControl_SequenceVisibleChanged);

            this.currentAnimationTimeShaftControl.AfterSequenceGroupAdded -= new EventHandler<SequenceGroupElementEventArgs>(animationTimeShaftControl_AfterSequenceGroupAdded);
            this.currentAnimationTimeShaftControl.AfterSequenceGroupRemoved -= new EventHandler<SequenceGroupElementEventArgs>(animationTimeShaftControl_AfterSequenceGroupRemoved);
            this.currentAnimationTimeShaftControl.SelectedSequenceGroupChanged -= new EventHandler<SequenceGroupElementEventArgs>(animationTimeShaftControl_SelectedSequenceGroupChanged);
            this.currentAnimationTimeShaftControl.SequenceGroupNameChanged -= new EventHandler<SequenceGroupElementEventArgs>(animationTimeShaftControl_SequenceGroupNameChanged);
            this.currentAnimationTimeShaftControl.SequenceGroupBackColorChanged -= new EventHandler<SequenceGroupElementEventArgs>(aniamtionTimeShaftControl_SequenceGroupBackColorChanged);
            this.currentAnimationTimeShaftControl.SequenceGroupVisibleChanged -= new EventHandler<SequenceGroupElementEventArgs>(animationTimeShaftControl_SequenceGroupVisibleChanged);

            this.currentAnimationTimeShaftControl.AfterPlayerGroupAdded -= new EventHandler<PlayerGroupElementEventArgs>(animationTimeShaftControl_AfterPlayerGroupAdded);
            this.currentAnimationTimeShaftControl.AfterPlayerGroupRemoved -= new EventHandler<PlayerGroupElementEventArgs>(animationTimeShaftControl_AfterPlayerGroupRemoved);
            this.currentAnimationTimeShaftControl.SelectedPlayerGroupChanged -= new EventHandler<PlayerGroupElementEventArgs>(animationTimeShaftControl_SelectedPlayerGroupChanged);
            this.currentAnimationTimeShaftControl.PlayerGroupNameChanged -= new EventHandler<PlayerGroupElementEventArgs>(animationTimeShaftControl_PlayerGroupNameChanged);
            this.currentAnimationTimeShaftControl.PlayerGroupVisibleChanged -= new EventHandler<PlayerGroupElementEventArgs>(animationTimeShaftControl_PlayerGroupVisibleChanged);

            this.currentAnimationTimeShaftControl.VerticalScrollOffsetChanged -= new EventHandler(animationTimeShaftControl_VerticalScrollOffsetChanged);
            this.currentAnimationTimeShaftControl.TimeShaftFrameChanged -= new EventHandler(animationTimeShaftControl_TimeShaftFrameChanged);
            this.currentAnimationTimeShaftControl.CanvasScaleChanged -= new EventHandler(animationTimeShaftControl_CanvasScaleChanged);

            this.SequenceScrollViewer.ScrollChanged -= new ScrollChangedEventHandler(sequenceScollViewer_ScrollChanged);

            this.SequenceStackPanel.MouseLeave -= new MouseEventHandler(sequenceStackPanel_MouseLeave);

            this.currentAnimationSequenceManageControl.PreviewKeyDown -= new KeyEventHandler(animationSequenceManageControl_KeyDown);
            this.currentAnimationSequenceManageControl.PreviewKeyUp -= new KeyEventHandler(animationSequenceManagePanel_KeyUp);

            this.currentAnimationSequenceManageControl.TimeShaftFrameBox.KeyDown -= new KeyEventHandler(timeShaftBox_KeyDown);
            this.currentAnimationSequenceManageControl.ScaleBox.KeyDown -= new KeyEventHandler(scaleBox_KeyDown);
        }

        /// <summary>
        /// Keeps the percentage text in the scale box equal to the time shaft's current horizontal
        /// scale.
        /// </summary>
        private void animationTimeShaftControl_CanvasScaleChanged(object sender, EventArgs e)
        {
            this.UpdateScaleBox();
        }

        /// <summary>
        /// Keeps the frame box text equal to the time shaft's frame after any change, including one
        /// committed from the box itself.
        /// </summary>
        private void animationTimeShaftControl_TimeShaftFrameChanged(object sender, EventArgs e)
        {
            this.UpdateTimeShaftFrameBox();
        }

        /// <summary>
        /// Passes false so the selection is only reflected in the panel, not sent back to the time
        /// shaft. Sequences without a panel row are ignored.
        /// </summary>
        private void animationTimeShaftControl_SelectedSequenceChanged(object sender, SequenceElementEventArgs e)
        {
            SequenceManageControlLib.Elements.SequenceManageElement sequenceManageElement = this.GetSequenceManageElement(e.SequenceElement.ID);
            if (sequenceManageElement == null)
            {
                return;
            }
            this.SelectSequenceManageElement(sequenceManageElement, false);
        }

        /// <summary>
        /// Ignores the event argument and rebuilds the whole group selection from the time shaft's
        /// selected list. Clearing first can also drop the selected sequence if it sits in a
        /// cleared group. IDs without a panel element are skipped, and nothing is sent back to the
        /// time shaft.
        /// </summary>
        private void animationTimeShaftControl_SelectedSequenceGroupChanged(object sender, SequenceGroupElementEventArgs e)
        {
            List<AnimationTimeShaftControlLib.Elements.SequenceGroupElement> sequenceGroupElementGroup =
                this.CurrentAnimationTimeShaftControl.GetSelectedSequenceGroupElementGroup();

            this.DeselectSelectedSequenceGroupManageElement();

            foreach (AnimationTimeShaftControlLib.Elements.SequenceGroupElement sequenceGroupElement in sequenceGroupElementGroup)
            {
                SequenceManageControlLib.Elements.SequenceGroupManageElement sequenceGroupManageElement =
                    this.GetSequenceGroupManageElement(sequenceGroupElement.ID);
                if (sequenceGroupManageElement != null)
                {
                    this.AddToSelectedSequenceGroupManageElementGroup(sequenceGroupManageElement);
                }
            }
        }

        /// <summary>
        /// Creates the panel element under the owning player group; a group whose player group has
        /// no panel element is ignored.
        /// </summary>
        private void animationTimeShaftControl_AfterSequenceGroupAdded(object sender, SequenceGroupElementEventArgs e)
        {
            this.AddSequenceGroupManageElement(e.SequenceGroupElement);
        }
        private void animationTimeShaftControl_AfterSequenceGroupRemoved(object sender, SequenceGroupElementEventArgs e)
        {
            this.RemoveSequenceGroupManageElement(e.SequenceGroupElement);
        }

        /// <summary>
        /// Wraps the new time-shaft player group in a panel element and stores it by ID. An
        /// existing entry with the same ID is overwritten.
        /// </summary>
        private void animationTimeShaftControl_AfterPlayerGroupAdded(object sender, PlayerGroupElementEventArgs e)
        {
            SequenceManageControlLib.Elements.PlayerGroupManageElement playerGroupManageElement =
                new SequenceManageControlLib.Elements.PlayerGroupManageElement(this, e.PlayerGroupElement);
            this.AddPlayerGroupManageElement(playerGroupManageElement);
        }
        /// <summary>
        /// Unknown IDs are ignored. Otherwise the entry is removed from the dictionary and then
        /// uninitialised.
        /// </summary>
        private void animationTimeShaftControl_AfterPlayerGroupRemoved(object sender, PlayerGroupElementEventArgs e)
        {
            this.RemovePlayerGroupManageElement(e.PlayerGroupElement.ID);
        }

        /// <summary>
        /// false keeps this a panel-only update, so the time shaft's own selection change is not
        /// echoed back.
        /// </summary>
        private void animationTimeShaftControl_SelectedPlayerGroupChanged(object sender, PlayerGroupElementEventArgs e)
        {
            SequenceManageControlLib.Elements.PlayerGroupManageElement playerGroupManageElement
                = this.GetPlayerGroupManageElement(e.PlayerGroupElement.ID);
            if (playerGroupManageElement == null)
            {
                return;
            }
            this.SelectPlayerGroupManageElement(playerGroupManageElement, false);
        }

        /// <summary>
        /// Only the header text is refreshed; the element and its children are left as they are.
        /// </summary>
        private void animationTimeShaftControl_PlayerGroupNameChanged(object sender, PlayerGroupElementEventArgs e)
        {
            SequenceManageControlLib.Elements.PlayerGroupManageElement playerGroupManageElement
                = this.GetPlayerGroupManageElement(e.PlayerGroupElement.ID);
            if (playerGroupManageElement == null)
            {
                return;
            }
            playerGroupManageElement.CurrentPlayerGroupManageControl.UpdateHeaderName();
        }


        /// <summary>
        /// The panel element re-reads the visibility itself; a player group without an element is
        /// skipped.
        /// </summary>
        private void animationTimeShaftControl_PlayerGroupVisibleChanged(object sender, PlayerGroupElementEventArgs e)
        {
            AnimationTimeShaftControlLib.Elements.PlayerGroupElement playerGroupElement = e.PlayerGroupElement;
            SequenceManageControlLib.Elements.PlayerGroupManageElement playerGroupManageElement
                = this.GetPlayerGroupManageElement(playerGroupElement.ID);

            if (playerGroupManageElement == null)
            {
                return;
            }
            playerGroupManageElement.UpdateControlVisible();
        }


        private void animationTimeShaftControl_SequenceOrderChanged(object sender, SequenceGroupElementEventArgs e)
        {           
            SequenceManageControlLib.Elements.SequenceGroupManageElement sequenceGroupManageElement =
                this.GetSequenceGroupManageElement(e.SequenceGroupElement.ID);           
        }

        /// <summary>
        /// The owning sequence group must already have a panel element, because the lookup result
        /// is used without a null check. Group-added events therefore have to arrive before
        /// sequence-added events for that group.
        /// </summary>
        private void animationTimeShaftControl_AfterSequenceAdded(object sender, SequenceElementEventArgs e)
        {
            AnimationTimeShaftControlLib.Elements.SequenceElement sequenceElement = e.SequenceElement;
            SequenceManageControlLib.Elements.SequenceGroupManageElement sequenceGroupManageElement =
                this.GetSequenceGroupManageElement(sequenceElement.SequenceGroupElement.ID);
            sequenceGroupManageElement.AddSequenceManageElement(sequenceElement);
        }

        /// <summary>
        /// The lookup result is again used directly, so the sequence's group element must still
        /// exist when this event arrives.
        /// </summary>
        private void animationTimeShaftControl_AfterSequenceRemoved(object sender, SequenceElementEventArgs e)
        {
            AnimationTimeShaftControlLib.Elements.SequenceElement sequenceElement = e.SequenceElement;
            SequenceManageControlLib.Elements.SequenceGroupManageElement sequenceGroupManageElement =
                this.GetSequenceGroupManageElement(sequenceElement.SequenceGroupElement.ID);
            sequenceGroupManageElement.RemoveSequenceManageElement(sequenceElement);
        }

        /// <summary>
        /// Rows are found by sequence ID anywhere under any player group; missing rows are skipped.
        /// </summary>
        private void animationTimeShaftControl_SequenceNameChanged(object sender, SequenceElementEventArgs e)
        {
            SequenceManageControlLib.Elements.SequenceManageElement sequenceManageElement = this.GetSequenceManageElement(e.SequenceElement.ID);
            if (sequenceManageElement == null)
            {
                return;
            }
            sequenceManageElement.UpdateSequenceName();
        }

        /// <summary>
        /// The row updates its own visibility from its sequence element.
        /// </summary>
        private void animationTimeShaftControl_SequenceVisibleChanged(object sender, SequenceElementEventArgs e)
        {
            SequenceManageControlLib.Elements.SequenceManageElement sequenceManageElement = this.GetSequenceManageElement(e.SequenceElement.ID);
            if (sequenceManageElement == null)
            {
                return;
            }
            sequenceManageElement.UpdateControlVisible();
        }

        /// <summary>
        /// Parameter rows exist only when the time shaft allows sequences to expand, so node events
        /// are dropped entirely otherwise. The node is added to the row of the sequence it belongs
        /// to.
        /// </summary>
        private void animationTimeShaftControl_AfterNodeAdded(object sender, NodeElementEventArgs e)
        {
            if (!this.currentAnimationTimeShaftControl.CanExpandSequence)
            {
                return;
            }
            AnimationTimeShaftControlLib.Elements.NodeElement nodeElement = e.NodeElement;
            SequenceManageControlLib.Elements.SequenceManageElement sequenceManageElement =
                this.GetSequenceManageElement(nodeElement.CurrentSequenceElement.ID);
            if (sequenceManageElement == null)
            {
                return;
            }
            sequenceManageElement.AddParameter(nodeElement);
        }

        /// <summary>
        /// Mirrors the add handler, with the same expand gate and the same silent skip for unknown
        /// sequences.
        /// </summary>
        private void animationTimeShaftControl_AfterNodeRemoved(object sender, NodeElementEventArgs e)
        {
            if (!this.currentAnimationTimeShaftControl.CanExpandSequence)
            {
                return;
            }
            AnimationTimeShaftControlLib.Elements.NodeElement nodeElement = e.NodeElement;
            SequenceManageControlLib.Elements.SequenceManageElement sequenceManageElement =
                this.GetSequenceManageElement(nodeElement.CurrentSequenceElement.ID);
            if (sequenceManageElement == null)
            {
                return;
            }
            sequenceManageElement.RemoveParameter(nodeElement);
        }

        /// <summary>
        /// Only the last node in the event's group drives the panel. Selecting nodes A, B and C
        /// selects C's parameter row, while an empty group leaves the panel selection unchanged.
        /// false prevents the node selection from being sent back.
        /// </summary>
        private void animationTimeShaftControl_AfterNodeSelected(object sender, NodeElementGroupEventArgs e)
        {
            List<NodeElement> nodeElementGroup = e.NodeElementGroup;
            if (nodeElementGroup.Count == 0)
            {
                return;
            }

            NodeElement nodeElement = nodeElementGroup[nodeElementGroup.Count - 1];
            SequenceManageControlLib.Elements.SequenceManageElement sequenceManageElement =
                this.GetSequenceManageElement(nodeElement.CurrentSequenceElement.ID);
            if (sequenceManageElement == null)
            {
                return;
            }

            SequenceManageControlLib.Elements.SequenceParameterManageElement sequenceParameterManageElement =
                sequenceManageElement.GetSequenceParameterManageElement(nodeElement.ID);
            if (sequenceParameterManageElement == null)
            {
                return;
            }
            this.SelectSequenceParameterManageElement(sequenceParameterManageElement, false);
        }
     

        /// <summary>
        /// Collects the distinct sequence-group IDs of the given nodes in first-seen order,
        /// skipping nodes without a sequence or group, and makes them the group selection. For
        /// nodes in groups 5, 5 and 7 the IDs are [5, 7] and group 7 ends as primary. A list of
        /// fewer than two nodes leaves the selection unchanged.
        /// </summary>
        private void SelectSequenceGroupManageElement(List<NodeElement> nodeElementGroup)
        {
            if (nodeElementGroup.Count <= 1)
            {
                return;
            }
            List<int> sequenceGroupIDs = new List<int>();
            int sequenceGroupID;
            foreach (NodeElement nodeElement in nodeElementGroup)
            {
                if (nodeElement.CurrentSequenceElement != null &&
                    nodeElement.CurrentSequenceElement.SequenceGroupElement != null)
                {
                    sequenceGroupID = nodeElement.CurrentSequenceElement.SequenceGroupElement.ID;
                    if (!sequenceGroupIDs.Contains(sequenceGroupID))
                    {
                        sequenceGroupIDs.Add(sequenceGroupID);
                    }
                }
            }

            this.DeselectSelectedSequenceGroupManageElement();

            SequenceManageControlLib.Elements.SequenceGroupManageElement sequenceGroupManageElement;
            foreach (int curSequenceGroupID in sequenceGroupIDs)
            {
                sequenceGroupManageElement = this.GetSequenceGroupManageElement(curSequenceGroupID);
                if (sequenceGroupManageElement != null)
                {
                    this.AddToSelectedSequenceGroupManageElementGroup(sequenceGroupManageElement);
                }
            }
        }

        /// <summary>
        /// Both the sequence row and its parameter row must exist; either lookup failing ends the
        /// handler quietly.
        /// </summary>
        private void animationTimeShaftControl_NodeNameChanged(object sender, NodeElementEventArgs e)
        {
            NodeElement nodeElement = e.NodeElement;
            SequenceManageControlLib.Elements.SequenceManageElement sequenceManageElement =
                this.GetSequenceManageElement(nodeElement.CurrentSequenceElement.ID);
            if (sequenceManageElement == null)
            {
                return;
            }
            SequenceManageControlLib.Elements.SequenceParameterManageElement sequenceParameterManageElement =
                sequenceManageElement.GetSequenceParameterManageElement(nodeElement.ID);
            if (sequenceParameterManageElement == null)
            {
                return;
            }
            sequenceParameterManageElement.UpdateHeaderName();
        }

        /// <summary>
        /// Delegates the visibility refresh to the group element, which reads the state from its
        /// time-shaft element.
        /// </summary>
        private void animationTimeShaftControl_SequenceGroupVisibleChanged(object sender, SequenceGroupElementEventArgs e)
        {
            AnimationTimeShaftControlLib.Elements.SequenceGroupElement sequenceGroupElement = e.SequenceGroupElement;
            SequenceManageControlLib.Elements.SequenceGroupManageElement sequenceGroupManageElement
                = this.GetSequenceGroupManageElement(sequenceGroupElement.ID);
            if (sequenceGroupManageElement == null)
            {
                return;
            }
            sequenceGroupManageElement.UpdateControlVisible();
        }

        /// <summary>
        /// Copies the time shaft's offset into the viewer unless the change started in this viewer,
        /// in which case the lock is set and the copy would only repeat the same position.
        /// </summary>
        private void animationTimeShaftControl_VerticalScrollOffsetChanged(object sender, EventArgs e)
        {
            if (this.lockAutoScroll)
            {
                return;
            }
            this.SequenceScrollViewer.ScrollToVerticalOffset(this.currentAnimationTimeShaftControl.VerticalScrollOffset);
        }

        /// <summary>
        /// Refreshes the header through the group's control; a group without a panel element is
        /// skipped.
        /// </summary>
        private void animationTimeShaftControl_SequenceGroupNameChanged(object sender, SequenceGroupElementEventArgs e)
        {
            AnimationTimeShaftControlLib.Elements.SequenceGroupElement sequenceGroupElement = e.SequenceGroupElement;
            SequenceManageControlLib.Elements.SequenceGroupManageElement sequenceGroupManageElement
                = this.GetSequenceGroupManageElement(sequenceGroupElement.ID);
            if (sequenceGroupManageElement == null)
            {
                return;
            }
            sequenceGroupManageElement.CurrentSequenceGroupManageControl.UpdateHeaderName();
        }

        /// <summary>
        /// The color is read again by the control's own update; this handler only finds the right
        /// group.
        /// </summary>
        private void aniamtionTimeShaftControl_SequenceGroupBackColorChanged(object sender, SequenceGroupElementEventArgs e)
        {
            AnimationTimeShaftControlLib.Elements.SequenceGroupElement sequenceGroupElement = e.SequenceGroupElement;
            SequenceManageControlLib.Elements.SequenceGroupManageElement sequenceGroupManageElement =
                this.GetSequenceGroupManageElement(sequenceGroupElement.ID);
            if (sequenceGroupManageElement == null)
            {
                return;
            }
            sequenceGroupManageElement.CurrentSequenceGroupManageControl.UpdateDisplayBackColor();
        }

        /// <summary>
        /// Middle press switches to the scroll cursor. Both positions are stored for every button,
        /// so a drag starting now measures its first step from the press point.
        /// </summary>
        private void sequenceStackPanel_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Point mousePosition = e.GetPosition(this.SequenceStackPanel);
            Point cursorPosition = e.GetPosition(null);

            switch (e.ChangedButton)
            {
                case MouseButton.Middle:
                    this.UpdateCursor(AnimationTimeShaftControlLib.Utils.GenericSetting.ScrollCanvasCursor);
                    break;
                case MouseButton.Left:
                    break;
                case MouseButton.Right:
                    break;
            }
            this.lastMousePosition = mousePosition;
            this.lastCursorPosition = cursorPosition;
        }

        /// <summary>
        /// Only middle release has an effect: it returns the arrow cursor that the middle press
        /// replaced.
        /// </summary>
        private void sequenceStackPanel_MouseUp(object sender, MouseButtonEventArgs e)
        {
            Point mousePosition = e.GetPosition(this.SequenceStackPanel);
            Point cursorPosition = e.GetPosition(null);

            switch (e.ChangedButton)
            {
                case MouseButton.Left:
                    break;
                case MouseButton.Middle:
                    this.ResetCursor();
                    break;
                case MouseButton.Right:
                    break;
            }
        }

        /// <summary>
        /// Left is tested first, so no scrolling happens while left and middle are both held. The
        /// drag position is taken relative to the root, not the stack panel, because the panel
        /// itself moves as the viewer scrolls and a panel-relative delta would move with it.
        /// </summary>
        private void sequenceStackPanel_MouseMove(object sender, MouseEventArgs e)
        {
            Point mousePosition = e.GetPosition(this.SequenceStackPanel);
            Point cursorPosition = e.GetPosition(null);

            if (e.LeftButton == MouseButtonState.Pressed)
            {

            }
            else if (e.MiddleButton == MouseButtonState.Pressed)
            {
                this.CheckAndUpdateSequenceScrollViewer(cursorPosition);
            }
            else if (e.RightButton == MouseButtonState.Pressed)
            {
            }
        }

        /// <summary>
        /// Clears only the activated sequence and sequence group; activated parameter and
        /// player-group rows stay as they are.
        /// </summary>
        private void sequenceStackPanel_MouseLeave(object sender, MouseEventArgs e)
        {
            this.DeactivateActivatedSequenceManageElement();
            this.DeactivateActivatedSequenceGroupManageElement();
        }

        /// <summary>
        /// Re-raises every previewed key on the host so the editor can handle shortcuts regardless
        /// of focus.
        /// </summary>
        private void animationSequenceManageControl_KeyDown(object sender, KeyEventArgs e)
        {
            this.currentAnimationSequenceManageControl.InvokeOnEditorKeyDown(e);
        }

        private void animationSequenceManagePanel_KeyUp(object sender, KeyEventArgs e)
        {
            this.currentAnimationSequenceManageControl.InvokeOnEditorKeyUp(e);
        }

        /// <summary>
        /// ScrollChanged also fires for horizontal, extent and viewport changes. Only a real
        /// vertical offset change is passed to the time shaft.
        /// </summary>
        private void sequenceScollViewer_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            if (e.VerticalChange != 0)
            {
                this.AdjustVerticalScrollOffset();
            }
        }

        /// <summary>
        /// Return commits the typed frame; other keys only edit the text.
        /// </summary>
        private void timeShaftBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                this.GotoTimeShaftFrame();
            }
        }

        /// <summary>
        /// Return commits the typed percentage as the new horizontal scale.
        /// </summary>
        private void scaleBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                this.UpdateAnimationTimeShaftControlScale();
            }
        }


        /// <summary>
        /// Pass-throughs that let panel elements holding only this manager raise the host's public
        /// events.
        /// </summary>
        internal void InvokeOnAddNode(AnimationTimeShaftControlLib.Elements.SequenceGroupElement sequenceGroupElement)
        {
            this.currentAnimationSequenceManageControl.InvokeOnAddNode(sequenceGroupElement);
        }
        internal void InvokeOnAddPlayerGroup()
        {
            this.currentAnimationSequenceManageControl.InvokeOnAddPlayerGroup();
        }
        internal void InvokeOnAddSequenceGroup(AnimationTimeShaftControlLib.Elements.PlayerGroupElement playerGroupElement)
        {
            this.currentAnimationSequenceManageControl.InvokeOnAddSequenceGroup(playerGroupElement);
        }
        internal void InvokeOnAddKeyFrame(AnimationTimeShaftControlLib.Elements.BaseElement baseElement)
        {
            this.currentAnimationSequenceManageControl.InvokeOnAddKeyFrame(baseElement);
        }

        /// <summary>
        /// Only the stack panel's cursor changes, so the cursor outside the panel is unaffected.
        /// </summary>
        private void UpdateCursor(System.Windows.Input.Cursor newCursor)
        {
            this.SequenceStackPanel.Cursor = newCursor;
        }

        private void ResetCursor()
        {
            this.UpdateCursor(Cursors.Arrow);
        }

        /// <summary>
        /// Non-integer text is ignored and left in the box as typed. For "120", frame 120 is
        /// requested, and the resulting frame-changed event rewrites the box with the value the
        /// time shaft accepted.
        /// </summary>
        private void GotoTimeShaftFrame()
        {
            string tipContent = this.currentAnimationSequenceManageControl.TimeShaftFrameBox.Text;
            int timeShaftFrame;
            if (!int.TryParse(tipContent, out timeShaftFrame))
            {
                return;
            }
            this.currentAnimationTimeShaftControl.TimeShaftFrame = timeShaftFrame;
        }

        /// <summary>
        /// Called from the frame-changed handler, so the box shows the committed frame after every
        /// change.
        /// </summary>
        private void UpdateTimeShaftFrameBox()
        {
            this.currentAnimationSequenceManageControl.TimeShaftFrameBox.Text =
                this.currentAnimationTimeShaftControl.TimeShaftFrame.ToString();
        }

        /// <summary>
        /// Strips '%' and spaces at both ends, parses a whole percent and divides by 100. " 150 %"
        /// becomes "150" and a scale of 1.5. Text such as "12.5%" or "1 50" fails to parse and is
        /// ignored. The current horizontal offset and extent are passed back unchanged, so only the
        /// scale changes.
        /// </summary>
        private void UpdateAnimationTimeShaftControlScale()
        {
            string tipContent = this.currentAnimationSequenceManageControl.ScaleBox.Text;
            if (string.IsNullOrEmpty(tipContent))
            {
                return;
            }
            tipContent = tipContent.Trim(new char[] { '%', ' ' });
            int scalePercent;
            if (!int.TryParse(tipContent, out scalePercent))
            {
                return;
            }
            double xScale = scalePercent / 100.0;
            double offset;
            double viewportWidth;
            double extentWidth;

            this.currentAnimationTimeShaftControl.GetHorizontalScrollInfo(out offset, out viewportWidth, out extentWidth);
            this.currentAnimationTimeShaftControl.UpdateHorizontalScroll(offset, xScale, extentWidth);
        }

        /// <summary>
        /// Converts the scale to a rounded percent: 1.234 shows as "123%". Math.Round rounds halves
        /// to even by default, so a scale of 0.125 shows as "12%".
        /// </summary>
        private void UpdateScaleBox()
        {
            int scalePercent = (int)Math.Round(this.currentAnimationTimeShaftControl.CanvasXScale * 100);
            this.currentAnimationSequenceManageControl.ScaleBox.Text = string.Format("{0}%", scalePercent);
        }

        /// <summary>
        /// Clears both the element's flag and the field so that no stale reference remains.
        /// </summary>
        private void DeactivateActivatedSequenceParameterManageElement()
        {
            if (this.activatedSequenceParameterManageElement != null)
            {
                this.activatedSequenceParameterManageElement.Activated = false;
                this.activatedSequenceParameterManageElement = null;
            }
        }

        /// <summary>
        /// Re-activating the current row does nothing. Otherwise the previous row is cleared first,
        /// keeping at most one parameter row activated. A null argument throws when its flag is
        /// set.
        /// </summary>
        public void ActivateSequenceParameterManageElement(SequenceManageControlLib.Elements.SequenceParameterManageElement sequenceParameterManageElement)
        {
            if (sequenceParameterManageElement != this.activatedSequenceParameterManageElement)
            {
                this.DeactivateActivatedSequenceParameterManageElement();
                sequenceParameterManageElement.Activated = true;
                this.activatedSequenceParameterManageElement = sequenceParameterManageElement;
            }
        }

        /// <summary>
        /// Safe to call when nothing is selected; it only clears a parameter selection that exists.
        /// </summary>
        internal void DeselectSelectedSequenceParameterManageElement()
        {
            if (this.selectedSequenceParameterManageElement == null)
            {
                return;
            }
            this.selectedSequenceParameterManageElement.Selected = false;
            this.selectedSequenceParameterManageElement = null;
        }
        /// <summary>
        /// Selecting the current row does nothing, even if selectNodeElement is true. The parent
        /// sequence is always selected with push-back, so the time shaft's sequence selection
        /// follows even when the call came from a time-shaft node event. The node itself is pushed
        /// only when selectNodeElement is true.
        /// </summary>
        public void SelectSequenceParameterManageElement(SequenceManageControlLib.Elements.SequenceParameterManageElement sequenceParameterManageElement, bool selectNodeElement)
        {
            if (sequenceParameterManageElement != this.selectedSequenceParameterManageElement)
            {
                this.DeselectSelectedSequenceParameterManageElement();
                sequenceParameterManageElement.Selected = true;
                this.selectedSequenceParameterManageElement = sequenceParameterManageElement;

                this.SelectSequenceManageElement(sequenceParameterManageElement.CurrentSequenceManageElement, true);
                if (selectNodeElement)
                {
                    this.SelectNodeElement(sequenceParameterManageElement.CurrentNodeElement);
                }
            }
        }

        /// <summary>
        /// Selection in the time shaft is made by node ID.
        /// </summary>
        private void SelectNodeElement(AnimationTimeShaftControlLib.Elements.NodeElement nodeElement)
        {
            this.currentAnimationTimeShaftControl.SelectNodeElement(nodeElement.ID);
        }

        /// <summary>
        /// Called when the pointer leaves the panel and before another sequence row is activated.
        /// </summary>
        private void DeactivateActivatedSequenceManageElement()
        {
            if (this.activatedSequenceManageElement != null)
            {
                this.activatedSequenceManageElement.Activated = false;
                this.activatedSequenceManageElement = null;
            }
        }

        /// <summary>
        /// Same single-slot rule as parameter activation; a null argument throws.
        /// </summary>
        public void ActivateSequenceManageElement(SequenceManageControlLib.Elements.SequenceManageElement sequenceManageElement)
        {
            if (sequenceManageElement != this.activatedSequenceManageElement)
            {
                this.DeactivateActivatedSequenceManageElement();
                sequenceManageElement.Activated = true;
                this.activatedSequenceManageElement = sequenceManageElement;
            }
        }

        /// <summary>
        /// A parameter row that belongs to this sequence is deselected first, so no parameter stays
        /// selected without its sequence. A parameter from another sequence is left as it is.
        /// </summary>
        private void DeselectSelectedSequenceManageElement()
        {
            if (this.selectedSequenceManageElement == null)
            {
                return;
            }
            if (this.selectedSequenceParameterManageElement != null &&
                this.selectedSequenceManageElement.ContainsSequenceParameterManageElement(this.selectedSequenceParameterManageElement.ID))
            {
                this.DeselectSelectedSequenceParameterManageElement();
            }
            this.selectedSequenceManageElement.Selected = false;
            this.selectedSequenceManageElement = null;
        }

        /// <summary>
        /// Re-selecting the current sequence does nothing. The sequence field is set before its
        /// group is selected, so the group step's containment check finds the sequence inside its
        /// own group and keeps it. A selected parameter outside the new sequence is dropped
        /// afterwards. selectSequenceElement also decides whether the group selection is pushed.
        /// </summary>
        public void SelectSequenceManageElement(SequenceManageControlLib.Elements.SequenceManageElement sequenceManageElement, bool selectSequenceElement)
        {
            if (sequenceManageElement != this.selectedSequenceManageElement)
            {
                this.DeselectSelectedSequenceManageElement();
                sequenceManageElement.Selected = true;
                this.selectedSequenceManageElement = sequenceManageElement;

                this.SelectSequenceGroupManageElement(sequenceManageElement.SequenceGroupManageElement, selectSequenceElement);
                if (this.selectedSequenceParameterManageElement != null &&
                    !sequenceManageElement.ContainsSequenceParameterManageElement(this.selectedSequenceParameterManageElement.ID))
                {
                    this.DeselectSelectedSequenceParameterManageElement();
                }
                if (selectSequenceElement)
                {
                    this.SelectSequenceElement(sequenceManageElement.CurrentSequenceElement);
                }
            }
        }

        /// <summary>
        /// The time shaft is addressed by sequence ID.
        /// </summary>
        private void SelectSequenceElement(AnimationTimeShaftControlLib.Elements.SequenceElement sequenceElement)
        {
            this.currentAnimationTimeShaftControl.SelectSequenceElement(sequenceElement.ID);
        }

        /// <summary>
        /// Linear search through every player group, returning the first match or null. Lookup cost
        /// grows with the number of player groups.
        /// </summary>
        internal SequenceManageControlLib.Elements.SequenceManageElement GetSequenceManageElement(int id)
        {
            foreach (SequenceManageControlLib.Elements.PlayerGroupManageElement playerGroupManageElement in this.playerGroupManageElementData.Values)
            {
                SequenceManageControlLib.Elements.SequenceManageElement sequenceManageElement =
                    playerGroupManageElement.GetSequenceManageElement(id);
                if (sequenceManageElement != null)
                {
                    return sequenceManageElement;
                }
            }
            return null;
        }

        /// <summary>
        /// Only asks the time shaft to remove the sequence. The panel row is not touched here; the
        /// AfterSequenceRemoved handler removes it when that event arrives. Unknown IDs do nothing.
        /// </summary>
        internal void RemoveSequenceManageElement(int id)
        {
            SequenceManageControlLib.Elements.SequenceManageElement sequenceManageElement =
                this.GetSequenceManageElement(id);
            if (sequenceManageElement == null)
            {
                return;
            }
            this.currentAnimationTimeShaftControl.RemoveSequenceElement(sequenceManageElement.ID);
        }


        /// <summary>
        /// Called from MouseLeave and before another group is activated.
        /// </summary>
        private void DeactivateActivatedSequenceGroupManageElement()
        {
            if (this.activatedSequenceGroupManageElement != null)
            {
                this.activatedSequenceGroupManageElement.Activated = false;
                this.activatedSequenceGroupManageElement = null;
            }
        }
        /// <summary>
        /// Same single-slot rule; the previous group loses its flag before the new one gains it.
        /// </summary>
        public void ActivateSequenceGroupManageElement(SequenceManageControlLib.Elements.SequenceGroupManageElement sequenceGroupManageElement)
        {
            if (sequenceGroupManageElement != this.activatedSequenceGroupManageElement)
            {
                this.DeactivateActivatedSequenceGroupManageElement();
                sequenceGroupManageElement.Activated = true;
                this.activatedSequenceGroupManageElement = sequenceGroupManageElement;
            }
        }
        /// <summary>
        /// Single-group selection in the time shaft. The Ctrl path uses the list overload instead.
        /// </summary>
        private void SelectSequenceGroupElement(int sequenceGroupID)
        {
            this.currentAnimationTimeShaftControl.SelectSequenceGroupElement(sequenceGroupID);
        }
        /// <summary>
        /// Clears every selected group and the primary group. A selected sequence inside any of
        /// them is dropped as well. Dropping it never changes the group list, so the foreach can
        /// continue safely.
        /// </summary>
        private void DeselectSelectedSequenceGroupManageElement()
        {
            if (this.selectedSequenceGroupManageElementGroup.Count == 0)
            {
                return;
            }
            foreach (SequenceManageControlLib.Elements.SequenceGroupManageElement sequenceGroupManageElement in this.selectedSequenceGroupManageElementGroup)
            {
                sequenceGroupManageElement.Selected = false;
                if (this.selectedSequenceManageElement != null &&
                    sequenceGroupManageElement.ContainsSequenceManageElement(this.selectedSequenceManageElement.ID))
                {
                    this.DeselectSelectedSequenceManageElement();
                }
            }

            this.selectedSequenceGroupManageElementGroup.Clear();
            this.selectedSequenceGroupManageElement = null;
        }
        /// <summary>
        /// Replaces the whole multi-selection with this single group, then selects its player group
        /// and always pushes that choice to the time shaft. A group equal to the primary does
        /// nothing, even when other groups are also selected.
        /// </summary>
        internal void SelectSequenceGroupManageElement(SequenceManageControlLib.Elements.SequenceGroupManageElement sequenceGroupManageElement, bool selectSequenceGroupElement)
        {
            if (sequenceGroupManageElement != this.selectedSequenceGroupManageElement)
            {
                this.DeselectSelectedSequenceGroupManageElement();
                this.AddToSelectedSequenceGroupManageElementGroup(sequenceGroupManageElement);
                this.SelectPlayerGroupManageElement(sequenceGroupManageElement.CurrentPlayerGroupManageElement, true);
                if (this.selectedSequenceManageElement != null &&
                    !sequenceGroupManageElement.ContainsSequenceManageElement(this.selectedSequenceManageElement.ID))
                {
                    this.DeselectSelectedSequenceManageElement();
                }
                if (selectSequenceGroupElement)
                {
                    this.SelectSequenceGroupElement(sequenceGroupManageElement.ID);
                }

            }
        }

        /// <summary>
        /// Removes one group from the multi-selection. If it was primary, the last remaining entry
        /// takes over: from [A, B, C] with C primary, removing C makes B primary, while removing A
        /// leaves C primary. A selected sequence inside the removed group goes with it.
        /// </summary>
        private void DeselectSequenceGroupManageElement(SequenceManageControlLib.Elements.SequenceGroupManageElement sequenceGroupManageElement)
        {
            sequenceGroupManageElement.Selected = false;
            this.selectedSequenceGroupManageElementGroup.Remove(sequenceGroupManageElement);
            if (sequenceGroupManageElement == this.selectedSequenceGroupManageElement)
            {
                this.selectedSequenceGroupManageElement =
                    (this.selectedSequenceGroupManageElementGroup.Count > 0) ?
                        this.selectedSequenceGroupManageElementGroup[this.selectedSequenceGroupManageElementGroup.Count - 1] : null;
            }

            // A selected sequence inside the group being removed is deselected with it.
            if (this.selectedSequenceManageElement != null &&
                sequenceGroupManageElement.ContainsSequenceManageElement(this.selectedSequenceManageElement.ID))
            {
                this.DeselectSelectedSequenceManageElement();
            }
        }
        /// <summary>
        /// The added group always becomes primary.
        /// </summary>
        private void AddToSelectedSequenceGroupManageElementGroup(SequenceManageControlLib.Elements.SequenceGroupManageElement sequenceGroupManageElement)
        {
            sequenceGroupManageElement.Selected = true;
            this.selectedSequenceGroupManageElementGroup.Add(sequenceGroupManageElement);
            this.selectedSequenceGroupManageElement = sequenceGroupManageElement;
        }
        /// <summary>
        /// With Ctrl held, the click toggles the group's membership and sends the full ID list to
        /// the time shaft. From [3, 8], Ctrl-clicking 8 gives [3] with 3 primary; Ctrl-clicking 5
        /// then gives [3, 5]. Without Ctrl, a multi-selection collapses to the clicked group. The
        /// Ctrl path leaves the player-group selection unchanged.
        /// </summary>
        internal void UpdateSelectedSequenceGroupManageElementGroup(SequenceManageControlLib.Elements.SequenceGroupManageElement sequenceGroupManageElement)
        {
            if (SequenceManageControlLib.Utils.Helper.CheckControlKeyPressed())
            {
                if (this.selectedSequenceGroupManageElementGroup.Contains(sequenceGroupManageElement))
                {
                    this.DeselectSequenceGroupManageElement(sequenceGroupManageElement);
                }
                else
                {
                    this.AddToSelectedSequenceGroupManageElementGroup(sequenceGroupManageElement);
                }

                // Converted to IDs because the time shaft's multi-select call takes group IDs, in
                // selection order.
                List<int> sequenceGroupIDGroup = this.selectedSequenceGroupManageElementGroup.ConvertAll<int>((element) => { return element.ID; });
                this.CurrentAnimationTimeShaftControl.SelectSequenceGroupElement(sequenceGroupIDGroup);
            }
            else
            {
                // Clearing first is needed because the single-select call does nothing when the
                // clicked group is already primary. Without it, the other groups would stay
                // selected.
                if (this.selectedSequenceGroupManageElementGroup.Count > 1)
                {
                    this.DeselectSelectedSequenceGroupManageElement();
                }
                this.SelectSequenceGroupManageElement(sequenceGroupManageElement, true);
            }
        }

        /// <summary>
        /// A group is attached only if its player group has a panel element; the new element
        /// receives its player group as its parent.
        /// </summary>
        private void AddSequenceGroupManageElement(AnimationTimeShaftControlLib.Elements.SequenceGroupElement sequenceGroupElement)
        {
            SequenceManageControlLib.Elements.PlayerGroupManageElement playerGroupManageElement =
                this.GetPlayerGroupManageElement(sequenceGroupElement.CurrentPlayerGroupElement.ID);
            if (playerGroupManageElement == null)
            {
                return;
            }
            SequenceManageControlLib.Elements.SequenceGroupManageElement sequenceGroupManageElement =
                new SequenceManageControlLib.Elements.SequenceGroupManageElement(playerGroupManageElement, sequenceGroupElement);
            playerGroupManageElement.AddSequenceGroupManageElement(sequenceGroupManageElement);
        }

        /// <summary>
        /// Removal goes through the owning player group by ID; an unknown player group ends the
        /// call.
        /// </summary>
        private void RemoveSequenceGroupManageElement(AnimationTimeShaftControlLib.Elements.SequenceGroupElement sequenceGroupElement)
        {
            SequenceManageControlLib.Elements.PlayerGroupManageElement playerGroupManageElement =
                this.GetPlayerGroupManageElement(sequenceGroupElement.CurrentPlayerGroupElement.ID);
            if (playerGroupManageElement == null)
            {
                return;
            }
            playerGroupManageElement.RemoveSequenceGroupManageElement(sequenceGroupElement.ID);
        }

        /// <summary>
        /// Same first-match scan as the sequence lookup, across all player groups.
        /// </summary>
        internal SequenceManageControlLib.Elements.SequenceGroupManageElement GetSequenceGroupManageElement(int id)
        {
            foreach (SequenceManageControlLib.Elements.PlayerGroupManageElement playerGroupManageElement in this.playerGroupManageElementData.Values)
            {
                SequenceManageControlLib.Elements.SequenceGroupManageElement sequenceGroupManageElement =
                    playerGroupManageElement.GetSequenceGroupManageElement(id);
                if (sequenceGroupManageElement != null)
                {
                    return sequenceGroupManageElement;
                }
            }
            return null;
        }

        /// <summary>
        /// Requests removal from the time shaft only; the panel element is dropped by the
        /// AfterSequenceGroupRemoved handler.
        /// </summary>
        internal void RemoveSequenceGroupManageElement(int id)
        {
            SequenceManageControlLib.Elements.SequenceGroupManageElement sequenceGroupManageElement =
                this.GetSequenceGroupManageElement(id);
            if (sequenceGroupManageElement == null)
            {
                return;
            }
            this.currentAnimationTimeShaftControl.RemoveSequenceGroupElement(sequenceGroupManageElement.ID);
        }

        /// <summary>
        /// Indexer assignment adds a new ID or replaces the element stored under an existing one.
        /// </summary>
        private void AddPlayerGroupManageElement(SequenceManageControlLib.Elements.PlayerGroupManageElement playerGroupManageElement)
        {
            this.playerGroupManageElementData[playerGroupManageElement.ID] = playerGroupManageElement;
        }
        /// <summary>
        /// Unknown IDs return without any effect.
        /// </summary>
        private void RemovePlayerGroupManageElement(int playerGroupID)
        {
            SequenceManageControlLib.Elements.PlayerGroupManageElement playerGroupManageElement =
                this.GetPlayerGroupManageElement(playerGroupID);
            if (playerGroupManageElement == null)
            {
                return;
            }
            this.RemovePlayerGroupManageElement(playerGroupManageElement);
        }
        /// <summary>
        /// The dictionary entry is removed before Uninit, so lookups stop finding the element
        /// before it tears itself down.
        /// </summary>
        private void RemovePlayerGroupManageElement(SequenceManageControlLib.Elements.PlayerGroupManageElement playerGroupManageElement)
        {
            this.playerGroupManageElementData.Remove(playerGroupManageElement.ID);
            playerGroupManageElement.Uninit();
        }
        /// <summary>
        /// Returns null for unknown IDs instead of throwing as the bare indexer would.
        /// </summary>
        internal SequenceManageControlLib.Elements.PlayerGroupManageElement GetPlayerGroupManageElement(int id)
        {
            if (this.playerGroupManageElementData.ContainsKey(id))
            {
                return this.playerGroupManageElementData[id];
            }
            return null;
        }

        /// <summary>
        /// Clears the flag and the field together, as the other deactivate methods do.
        /// </summary>
        private void DeactivateActivatedPlayerGroupManageElement()
        {
            if (this.activatedPlayerGroupManageElement != null)
            {
                this.activatedPlayerGroupManageElement.Activated = false;
                this.activatedPlayerGroupManageElement = null;
            }
        }

        /// <summary>
        /// Keeps at most one activated player group; a null argument throws.
        /// </summary>
        public void ActivatePlayerGroupManageElement(SequenceManageControlLib.Elements.PlayerGroupManageElement playerGroupManageElement)
        {
            if (playerGroupManageElement != this.activatedPlayerGroupManageElement)
            {
                this.DeactivateActivatedPlayerGroupManageElement();
                playerGroupManageElement.Activated = true;
                this.activatedPlayerGroupManageElement = playerGroupManageElement;
            }
        }

        /// <summary>
        /// The time shaft is addressed by player-group ID.
        /// </summary>
        private void SelectPlayerGroupElement(int playerGroupID)
        {
            this.currentAnimationTimeShaftControl.SelectPlayerGroupElement(playerGroupID);
        }

        /// <summary>
        /// Deselects only the selected groups under this player group. It iterates a snapshot
        /// because DeselectSequenceGroupManageElement removes from the list, and changing a List
        /// during foreach throws.
        /// </summary>
        private void DeselectSelectedPlayerGroupManageElement()
        {
            if (this.selectedPlayerGroupManageElement == null)
            {
                return;
            }

            foreach (SequenceManageControlLib.Elements.SequenceGroupManageElement sequenceGroupManageElement in
                this.selectedSequenceGroupManageElementGroup.ToArray())
            {
                if (this.selectedPlayerGroupManageElement.ContainsSequenceGroupManageElement(sequenceGroupManageElement.ID))
                {
                    this.DeselectSequenceGroupManageElement(sequenceGroupManageElement);
                }
            }

            this.selectedPlayerGroupManageElement.Selected = false;
            this.selectedPlayerGroupManageElement = null;
        }
        /// <summary>
        /// After dropping the old player group's children, any remaining selected group outside the
        /// new player group is also removed. The group selection therefore never spans two player
        /// groups. The snapshot again allows removal while iterating.
        /// </summary>
        internal void SelectPlayerGroupManageElement(SequenceManageControlLib.Elements.PlayerGroupManageElement playerGroupManageElement, bool selectPlayerGroupElement)
        {
            if (playerGroupManageElement != this.selectedPlayerGroupManageElement)
            {
                this.DeselectSelectedPlayerGroupManageElement();
                playerGroupManageElement.Selected = true;
                this.selectedPlayerGroupManageElement = playerGroupManageElement;
                foreach (SequenceManageControlLib.Elements.SequenceGroupManageElement sequenceGroupManageElement in
                    this.selectedSequenceGroupManageElementGroup.ToArray())
                {
                    if (!this.selectedPlayerGroupManageElement.ContainsSequenceGroupManageElement(sequenceGroupManageElement.ID))
                    {
                        this.DeselectSequenceGroupManageElement(sequenceGroupManageElement);
                    }
                }

                if (selectPlayerGroupElement)
                {
                    this.SelectPlayerGroupElement(playerGroupManageElement.ID);
                }
            }
        }

        /// <summary>
        /// Swaps two sequence-group controls inside one player group's control. It returns false
        /// for equal IDs, for unknown groups, for groups under different player groups, or when a
        /// control is not found. Only the control order changes here; the time shaft is not called.
        /// </summary>
        internal bool ExchangeSequenceGroupManageControl(int id1, int id2)
        {
            if (id1 == id2)
            {
                return false;
            }

            SequenceManageControlLib.Elements.SequenceGroupManageElement sequenceGroupManageElem1 = this.GetSequenceGroupManageElement(id1);
            SequenceManageControlLib.Elements.SequenceGroupManageElement sequenceGroupManageElem2 = this.GetSequenceGroupManageElement(id2);
            if (sequenceGroupManageElem1 == null || sequenceGroupManageElem2 == null ||
                sequenceGroupManageElem1.CurrentPlayerGroupManageElement != sequenceGroupManageElem2.CurrentPlayerGroupManageElement)
            {
                return false;
            }

            SequenceManageControlLib.Controls.PlayerGroupManageControl playerGroupManageControl =
                sequenceGroupManageElem1.CurrentPlayerGroupManageElement.CurrentPlayerGroupManageControl;
            int index1;
            SequenceManageControlLib.Controls.SequenceGroupManageControl sequenceGroupManageControl1 =
                playerGroupManageControl.GetSequenceGroupManageControl(id1, out index1);
            int index2;
            SequenceManageControlLib.Controls.SequenceGroupManageControl sequenceGroupManageControl2 =
                playerGroupManageControl.GetSequenceGroupManageControl(id2, out index2);
            if (sequenceGroupManageControl1 == null || sequenceGroupManageControl2 == null)
            {
                return false;
            }

            // The pair is ordered by index so that the lower slot is refilled first, which keeps
            // the higher index valid after both removals.
            int firstIndex = index1;
            SequenceManageControlLib.Controls.SequenceGroupManageControl firstSequenceGroupManageControl = sequenceGroupManageControl1;
            int secondIndex = index2;
            SequenceManageControlLib.Controls.SequenceGroupManageControl secondSequenceGroupManageControl = sequenceGroupManageControl2;

            if (index1 > index2) //switch
            {
                firstIndex = index2;
                firstSequenceGroupManageControl = sequenceGroupManageControl2;
                secondIndex = index1;
                secondSequenceGroupManageControl = sequenceGroupManageControl1;
            }

            // With controls X at 1 and Y at 4 in [a, X, b, c, Y, d], removing both gives [a, b, c,
            // d]. Inserting Y at 1 and then X at 4 gives [a, Y, b, c, X, d].
            playerGroupManageControl.RemoveSequenceGroupManageControl(sequenceGroupManageControl1);
            playerGroupManageControl.RemoveSequenceGroupManageControl(sequenceGroupManageControl2);
            playerGroupManageControl.InsertSequenceGroupManageControl(firstIndex, secondSequenceGroupManageControl);
            playerGroupManageControl.InsertSequenceGroupManageControl(secondIndex, firstSequenceGroupManageControl);
            return true;
        }

        /// <summary>
        /// With showMessage set, a yes/no question is asked first and declining cancels the
        /// removal. The parameter row goes later through the AfterNodeRemoved handler, and only
        /// when sequences can expand.
        /// </summary>
        internal void RemoveNodeElement(int id, bool showMessage)
        {
            if (showMessage &&
                !SequenceManageControlLib.Utils.Helper.ShowQuestionBox("确定要删除当前轨迹中选中的动作吗？", "删除动作"))
            {
                return;
            }
            this.currentAnimationTimeShaftControl.RemoveNodeElement(id);
        }

        /// <summary>
        /// Clears the node selection in the time shaft only; panel selections are left as they are.
        /// </summary>
        internal void ClearSelectedNodeElement()
        {
            this.currentAnimationTimeShaftControl.ClearSelectedNodeElementGroup();
        }

        /// <summary>
        /// If setting the time-shaft offset raises VerticalScrollOffsetChanged synchronously, that
        /// handler sees the lock and does not scroll this viewer back.
        /// </summary>
        private void AdjustVerticalScrollOffset()
        {
            this.lockAutoScroll = true;
            this.currentAnimationTimeShaftControl.VerticalScrollOffset = this.SequenceScrollViewer.VerticalOffset;
            this.lockAutoScroll = false;
        }

        /// <summary>
        /// Moves the content with the cursor. Dragging down 30 px from offset 200 gives a delta of
        /// 30 and offset 170. A result below 0 is clamped to 0. The ScrollChanged that follows then
        /// pushes the new offset to the time shaft.
        /// </summary>
        private void CheckAndUpdateSequenceScrollViewer(Point p)
        {
            Vector vector = p - this.lastCursorPosition;
            double sequenceScrollOffset = this.SequenceScrollViewer.VerticalOffset - (double)vector.Y;
            if (sequenceScrollOffset < 0.0)
            {
                sequenceScrollOffset = 0.0;
            }
            this.SequenceScrollViewer.ScrollToVerticalOffset(sequenceScrollOffset);

            this.lastCursorPosition = p;
        }
        /// <summary>
        /// 通过控制Tooltip一定时间内显示或隐藏来实现Hover效果
        /// </summary>
        private void InitControlTip()
        {
            // The guard keeps one tooltip across repeated InitControl calls.
            if (this.controlToolTip != null)
            {
                return;
            }
            // The tooltip belongs to no element; ShowTooltip opens and closes it through IsOpen.
            this.controlToolTip = new ToolTip();
            // tooltip在鼠标位置显示
            this.controlToolTip.Placement = System.Windows.Controls.Primitives.PlacementMode.MousePoint;
        }

        private void UninitControlTip()
        {

        }

        /// <summary>
        /// 初始化一个定时器，每秒检查一次，如果上次打开Tooltip已超过2秒，则隐藏Tooltip
        /// </summary>
        private void InitControlTimer()
        {
            // The guard prevents a second timer and a second Tick subscription.
            if (this.controlerTimer != null)
            {
                return;
            }
            this.controlerTimer = new DispatcherTimer();
            // With a one-second tick and a two-second threshold, a tooltip closes between two and
            // three seconds after the last ShowTooltip call.
            this.controlerTimer.Interval = TimeSpan.FromSeconds(1.0);
            this.controlerTimer.Tick += new EventHandler(controlTimer_Tick);
            this.controlerTimer.Start();
        }

        /// <summary>
        /// A closed tooltip needs no check. Otherwise the age is measured from the last ShowTooltip
        /// call, not from when the tooltip first opened.
        /// </summary>
        private void controlTimer_Tick(object sender, EventArgs e)
        {
            if (!this.controlToolTip.IsOpen)
            {
                return;
            }
            TimeSpan timeSpan = DateTime.Now - this.lastOpenToolTipTime;
            if (timeSpan.TotalSeconds < 2)
            {
                return;
            }
            this.controlToolTip.IsOpen = false;
        }

        /// <summary>
        /// Stops further ticks and detaches the handler; requires InitControlTimer to have created
        /// the timer.
        /// </summary>
        private void UninitControlTimer()
        {
            this.controlerTimer.Stop();
            this.controlerTimer.Tick -= new EventHandler(controlTimer_Tick);
        }

        /// <summary>
        /// New text closes and reopens the tooltip, so it appears again at the current mouse point.
        /// Repeating the same text only refreshes the timestamp, which keeps the tooltip open, for
        /// example when called every 500 ms. Requires InitControl to have run, since controlToolTip
        /// is dereferenced.
        /// </summary>
        public void ShowTooltip(string tipContent)
        {
            string currentTip = this.controlToolTip.Content as string;
            if (currentTip != tipContent)
            {
                this.controlToolTip.IsOpen = false;
                this.controlToolTip.Content = tipContent;
                this.controlToolTip.IsOpen = true;
            }
            this.lastOpenToolTipTime = DateTime.Now;
        }
    }
}
