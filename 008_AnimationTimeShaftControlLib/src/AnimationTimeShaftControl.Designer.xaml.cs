/*
 * Implements the code-behind of a WPF user control for a timeline editor built from player groups,
 * sequence groups, sequences, nodes and frame controllers. The constructor runs
 * InitializeComponent and then Init, which builds one GraphManager from this control and the XAML
 * part timeShaftControl. Almost every public property and method passes straight through to that
 * manager, so the control is mainly a public entry point over it. The internal Invoke methods are
 * the single place where the public events are raised. Each one first checks DisableInvokeEvent,
 * and the Before…Removed variants return the subscribers' Cancel flag to their caller.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using AnimationTimeShaftControlLib.Controls;
using AnimationTimeShaftControlLib.Events;
using AnimationTimeShaftControlLib.Utils;
using MenuItem = System.Windows.Controls.MenuItem;
using AnimationTimeShaftControlLib.Elements;
using AnimationTimeShaftControlLib.Managers;

namespace AnimationTimeShaftControlLib
{
    public partial class AnimationTimeShaftControl
    {
        /// <summary>
        /// Assigned once in Init and never replaced in this file; every forwarding member
        /// dereferences it, so none of them may run before the constructor has finished Init.
        /// </summary>
        private GraphManager currentGraphManager;

        /// <summary>
        /// Frame-controller events: additions and the pre-removal check carry one FrameControler,
        /// while removal, moves, selection, visibility and copy carry the whole affected list.
        /// </summary>
        public event EventHandler<FrameControlerEventArgs> AfterFrameControlerAdded;
        /// <summary>
        /// The only frame-controller event that reports back: a handler can set Cancel on the
        /// shared args, and InvokeBeforeFrameControlerRemoved returns that flag.
        /// </summary>
        public event EventHandler<FrameControlerEventArgs> BeforeFrameControlerRemoved;
        public event EventHandler<FrameControlerGroupEventArgs> AfterFrameControlerRemoved;
        public event EventHandler<FrameControlerGroupEventArgs> OnFrameControlerMove;
        public event EventHandler<FrameControlerGroupEventArgs> AfterFrameControlerMoved;
        public event EventHandler<FrameControlerGroupEventArgs> SelectedFrameControlerChanged;
        public event EventHandler<FrameControlerGroupEventArgs> FrameControlerVisibleChanged;
        public event EventHandler<FrameControlerGroupEventArgs> AfterFrameControlerCopied;

        /// <summary>
        /// Node events: single-node args for add, remove, live move, resize, double click and
        /// rename; list args for finished moves and selection.
        /// </summary>
        public event EventHandler<NodeElementEventArgs> AfterNodeAdded;
        /// <summary>
        /// Cancelable like the other Before…Removed events; the result is read back through
        /// e.Cancel in InvokeBeforeNodeRemoved.
        /// </summary>
        public event EventHandler<NodeElementEventArgs> BeforeNodeRemoved;
        public event EventHandler<NodeElementEventArgs> AfterNodeRemoved;
        public event EventHandler<NodeElementEventArgs> OnNodeMove;
        public event EventHandler<NodeElementGroupEventArgs> AfterNodeMoved;
        public event EventHandler<NodeElementGroupEventArgs> AfterNodeSelected;
        public event EventHandler<NodeElementEventArgs> OnNodeResize;
        public event EventHandler<NodeElementEventArgs> AfterNodeResized;
        public event EventHandler<NodeElementEventArgs> OnNodeDoubleClick;
        public event EventHandler<NodeElementEventArgs> NodeNameChanged;
        /// <summary>
        /// Carries the original node, the node created by the split and the split type number
        /// exactly as passed to InvokeAfterNodeSplited.
        /// </summary>
        public event EventHandler<NodeElementSplitEventArgs> AfterNodeSplited;
        /// <summary>
        /// Unlike the other node events, this one carries a sequence group and a frame offset
        /// rather than node objects.
        /// </summary>
        public event EventHandler<NodeElementCopyEventArgs> AfterNodeCopied;

        /// <summary>
        /// Sequence events, all using single-element SequenceElementEventArgs; only
        /// BeforeSequenceRemoved is read back for Cancel.
        /// </summary>
        public event EventHandler<SequenceElementEventArgs> AfterSequenceAdded;
        public event EventHandler<SequenceElementEventArgs> BeforeSequenceRemoved;
        public event EventHandler<SequenceElementEventArgs> AfterSequenceRemoved;
        public event EventHandler<SequenceElementEventArgs> SelectedSequenceChanged;
        public event EventHandler<SequenceElementEventArgs> SequenceNameChanged;
        public event EventHandler<SequenceElementEventArgs> SequenceVisibleChanged;

        /// <summary>
        /// Sequence-group events. Exchange uses a two-element args type, and Moved is raised with
        /// the null-conditional form.
        /// </summary>
        public event EventHandler<SequenceGroupElementEventArgs> AfterSequenceGroupAdded;
        public event EventHandler<SequenceGroupElementEventArgs> BeforeSequenceGroupRemoved;
        public event EventHandler<SequenceGroupElementEventArgs> AfterSequenceGroupRemoved;
        public event EventHandler<SequenceGroupElementEventArgs> SelectedSequenceGroupChanged;
        public event EventHandler<SequenceGroupElementEventArgs> SequenceGroupNameChanged;
        public event EventHandler<SequenceGroupElementEventArgs> SequenceGroupBackColorChanged;
        public event EventHandler<SequenceGroupElementEventArgs> SequenceGroupVisibleChanged;
        public event EventHandler<SequenceGroupElementEventArgs> SequenceGroupMoved;
        /// <summary>
        /// Receives both groups involved, in the order given to InvokeSequenceGroupExchanged.
        /// </summary>
        public event EventHandler<SequenceGroupElementCoupleEventArgs> SequenceGroupExchanged;

        /// <summary>
        /// Player-group events, mirroring the sequence set; BeforePlayerGroupRemoved is the
        /// cancelable one.
        /// </summary>
        public event EventHandler<PlayerGroupElementEventArgs> AfterPlayerGroupAdded;
        public event EventHandler<PlayerGroupElementEventArgs> BeforePlayerGroupRemoved;
        public event EventHandler<PlayerGroupElementEventArgs> AfterPlayerGroupRemoved;
        public event EventHandler<PlayerGroupElementEventArgs> SelectedPlayerGroupChanged;
        public event EventHandler<PlayerGroupElementEventArgs> PlayerGroupNameChanged;
        public event EventHandler<PlayerGroupElementEventArgs> PlayerGroupVisibleChanged;

        /// <summary>
        /// Drag events carry the element under the pointer as a plain object, the frame computed
        /// for the drop point and the original WPF DragEventArgs.
        /// </summary>
        public event EventHandler<ElementDragEventArgs> OnElementDragEnter;
        public event EventHandler<ElementDragEventArgs> OnElementDragDrop;

        /// <summary>
        /// These four events pass a fresh empty EventArgs; subscribers have to query the control's
        /// properties to learn the new state.
        /// </summary>
        public event EventHandler CanvasScaleChanged;
        public event EventHandler TimeShaftFrameChanged;
        public event EventHandler VerticalScrollOffsetChanged;
        public event EventHandler OnEditorLoaded;
        /// <summary>
        /// Key events forward the caller's KeyEventArgs instance itself rather than wrapping it.
        /// </summary>
        public event EventHandler<KeyEventArgs> OnEditorKeyDown;
        public event EventHandler<KeyEventArgs> OnEditorKeyUp;

        /// <summary>
        /// Forwards the ScrollChangedEventArgs unchanged, so subscribers see the same offsets and
        /// deltas WPF reported.
        /// </summary>
        public event EventHandler<ScrollChangedEventArgs> ScrollChanged;

        /// <summary>
        /// The order matters: InitializeComponent creates the named XAML parts scrollViewer and
        /// timeShaftControl, and Init reads both, so swapping the calls would hand null parts to
        /// GraphManager.
        /// </summary>
        public AnimationTimeShaftControl()
        {
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// Read and written directly on the manager; the control keeps no copy of its own.
        /// </summary>
        public AutoScaleMode CanvasAutoScaleMode
        {
            get { return currentGraphManager.CanvasAutoScaleMode; }
            set { currentGraphManager.CanvasAutoScaleMode = value; }
        }

        /// <summary>
        /// 取得是否有选中的FrameControler
        /// </summary>
        public bool FrameControlerSelected
        {
            // Each of these selection flags is computed by the manager at read time, so it
            // reflects the state at the moment of reading and is not cached here.
            get { return currentGraphManager.FrameControlerSelected; }
        }

        /// <summary>
        /// 取得是否有选中的Node
        /// </summary>
        public bool NodeSelected
        {
            get { return currentGraphManager.NodeSelected; }
        }

        /// <summary>
        /// 取得是否有选中的Sequence
        /// </summary>
        public bool SequenceSelected
        {
            get { return currentGraphManager.SequenceSelected; }
        }

        /// <summary>
        /// 取得是否有选中的SequenceGroup
        /// </summary>
        public bool SequenceGroupSelecetd
        {
            get { return currentGraphManager.SequenceGroupSelected; }
        }

        /// <summary>
        /// 取得是否有选中的PlayerGroup
        /// </summary>
        public bool PlayerGroupSelected
        {
            get { return currentGraphManager.PlayerGroupSelected; }
        }

        /// <summary>
        /// 取得或设置FrameControler是否可见
        /// </summary>
        public bool FrameControlerVisible
        {
            // The setter only assigns the manager property; any redraw or
            // FrameControlerVisibleChanged notification is up to the manager.
            get { return currentGraphManager.FrameControlerVisible; }
            set { currentGraphManager.FrameControlerVisible = value; }
        }

        /// <summary>
        /// 取得或设置序列能否被展开
        /// </summary>
        public bool CanExpandSequence
        {
            get
            {
                // Maps onto the manager's EnableExpandSequence; the public name and the manager
                // name differ only in wording.
                return currentGraphManager.EnableExpandSequence;
            }
            set
            {
                currentGraphManager.EnableExpandSequence = value;
            }
        }

        /// <summary>
        /// 取得Canvas的缩放X因子
        /// </summary>
        public double CanvasXScale
        {
            // Read-only here; the scale changes through Zoom, ZoomIn, ZoomOut or
            // UpdateHorizontalScroll, which all go through the manager.
            get { return currentGraphManager.XScale; }
        }

        /// <summary>
        /// 取得X轴的表示比例
        /// </summary>
        public int CanvasXValueQuotiety
        {
            // Read-only; it is one of the three values GetHorizontalScrollInfo returns and
            // UpdateHorizontalScroll accepts.
            get { return currentGraphManager.XValueQuotiety; }
        }

        /// <summary>
        /// 取得或设置最小帧数
        /// </summary>
        public int MinFrame
        {
            // No range check here: any int, including one above MaxFrame, is handed to the manager
            // as-is.
            get { return currentGraphManager.MinFrame; }
            set { currentGraphManager.MinFrame = value; }
        }

        /// <summary>
        /// 取得或设置最大帧数
        /// </summary>
        public int MaxFrame
        {
            // Likewise unchecked here; whether MinFrame must stay below MaxFrame is decided by the
            // manager.
            get { return currentGraphManager.MaxFrame; }
            set { currentGraphManager.MaxFrame = value; }
        }

        /// <summary>
        /// 上一次选中的位置
        /// </summary>
        public int LastSelectedFrame
        {
            // Read-only view of the manager's last selected frame; there is no setter on this
            // control.
            get { return currentGraphManager.LastSelectedFrame; }
        }

        /// <summary>
        /// 取得或设置纵向滚动量
        /// </summary>
        public double VerticalScrollOffset
        {
            // Reads scrollViewer directly instead of going through the manager. WPF applies
            // ScrollToVerticalOffset during the next layout pass, so reading VerticalScrollOffset
            // right after setting it can still return the old offset.
            get { return scrollViewer.VerticalOffset; }
            set { scrollViewer.ScrollToVerticalOffset(value); }
        }

        /// <summary>
        /// 取得或设置动画的间隔（毫秒）
        /// </summary>
        public int AnimationInterval
        {
            // The interval is held in ApplicationSetting rather than in the manager, so the getter
            // does not ask the manager at all.
            get { return ApplicationSetting.AnimaitonTimerInterval; }
            set
            {
                // The setting has to be written before UpdateAnimationTimer runs, because the
                // timer update can only pick up a value that is already stored.
                ApplicationSetting.AnimaitonTimerInterval = value;
                // Without this call a running animation would keep its old interval until
                // something else refreshed the timer.
                currentGraphManager.UpdateAnimationTimer();
            }
        }

        public int TimeShaftFrame
        {
            // Passes through to the manager; TimeShaftFrameChanged is raised only through
            // InvokeTimeShaftFrameChanged, not by this setter.
            get { return currentGraphManager.TimeShaftFrame; }
            set { currentGraphManager.TimeShaftFrame = value; }
        }

        public bool CanAutoAdjustSequence
        {
            // Public name and manager name differ (Can… versus Enable…); both refer to the same
            // manager flag.
            get { return currentGraphManager.EnableAutoAdjustSequence; }
            set { currentGraphManager.EnableAutoAdjustSequence = value; }
        }

        public bool CanCopyNode
        {
            // Maps onto the manager's EnableCopyNode flag with no extra logic here.
            get { return currentGraphManager.EnableCopyNode; }
            set { currentGraphManager.EnableCopyNode = value; }
        }

        public bool LockFrameControlerOnResize
        {
            // Stored only on the manager; this file never reads it.
            get { return currentGraphManager.LockFrameControlerOnResize; }
            set { currentGraphManager.LockFrameControlerOnResize = value; }
        }

        /// <summary>
        /// 调节节点大小至超出序列范围时自动添加
        /// </summary>
        public bool AutoAddSequenceWhenAdjustNode
        {
            // Direct pass-through; the sequence-adding behavior lives entirely in the manager.
            get { return currentGraphManager.AutoAddSequenceWhenAdjustNode; }
            set { currentGraphManager.AutoAddSequenceWhenAdjustNode = value; }
        }

        /// <summary>
        /// 临时禁用与EditorControl相关事件的触发
        /// </summary>
        public bool DisableInvokeEvent { get; set; }

        public double AutoDockNodeOffset
        {
            // Direct pass-through of a double offset; no validation is done here.
            get { return currentGraphManager.AutoDockNodeOffset; }
            set { currentGraphManager.AutoDockNodeOffset = value; }
        }

        /// <summary>
        /// 当前使用的ScrollViewer
        /// </summary>
        internal ScrollViewer ScrollViewer
        {
            // Internal accessors expose the XAML parts to other library code without making them
            // public.
            get { return scrollViewer; }
        }

        /// <summary>
        /// 当前使用的Canvas
        /// </summary>
        internal Canvas SequenceCanvas
        {
            // Returns the named XAML canvas; its Width and Height are changed only through
            // UpdateSequenceCanvasWidth and UpdateSequenceCanvasHeight in this file.
            get { return sequenceCanvas; }
        }

        /// <summary>
        /// 当前用于放序列组的StackPanel
        /// </summary>
        internal StackPanel SequenceStackPanel
        {
            // Exposes the panel that holds the sequence groups, as named in XAML.
            get { return sequenceStackPanel; }
        }

        /// <summary>
        /// Called once from the constructor, after the XAML parts exist.
        /// </summary>
        private void Init()
        {
            // The manager receives this control and the time-shaft part, so it can read the
            // control's internal members listed above.
            currentGraphManager = new GraphManager(this, timeShaftControl);
            // Replaces the scroll viewer's whole Resources dictionary with the one from
            // GraphSetting, so any resources set in XAML on that element are dropped.
            scrollViewer.Resources = GraphSetting.ScrollViewerResourceDictionary;
        }

        /// <summary>
        /// Template shared by the event raisers below: return if events are disabled, and allocate
        /// args only when at least one handler is attached.
        /// </summary>
        internal void InvokeAfterFrameControlerAdded(FrameControler frameControler)
        {
            if (DisableInvokeEvent)
                return;

            if (AfterFrameControlerAdded != null)
            {
                FrameControlerEventArgs e = new FrameControlerEventArgs(frameControler);
                AfterFrameControlerAdded(this, e);
            }
        }

        /// <summary>
        /// Returns true only when a subscriber set Cancel. With no subscribers, or with
        /// DisableInvokeEvent on, the result is false.
        /// </summary>
        internal bool InvokeBeforeFrameControlerRemoved(FrameControler frameControler)
        {
            if (DisableInvokeEvent)
                return false;

            if (BeforeFrameControlerRemoved != null)
            {
                // All handlers in the invocation list share this one args object, so a later
                // handler can overwrite Cancel set by an earlier one, and the last value written
                // wins.
                FrameControlerEventArgs e = new FrameControlerEventArgs(frameControler);
                BeforeFrameControlerRemoved(this, e);
                // Read after every handler has run.
                return e.Cancel;
            }
            return false;
        }

        /// <summary>
        /// Takes the whole list of removed controllers, unlike the single-item pre-removal check
        /// above.
        /// </summary>
        internal void InvokeAfterFrameControlerRemoved(List<FrameControler> frameControlerGroup)
        {
            if (DisableInvokeEvent)
                return;

            if (AfterFrameControlerRemoved != null)
            {
                FrameControlerGroupEventArgs e = new FrameControlerGroupEventArgs(frameControlerGroup);
                AfterFrameControlerRemoved(this, e);
            }
		}

        /// <summary>
        /// Same guard-and-raise shape; it wraps the list in FrameControlerGroupEventArgs for the
        /// in-progress move.
        /// </summary>
        internal void InvokeOnFrameControlerMove(List<FrameControler> frameControlerGroup)
        {
            if (DisableInvokeEvent)
                return;

            if (OnFrameControlerMove != null)
            {
                FrameControlerGroupEventArgs e = new FrameControlerGroupEventArgs(frameControlerGroup);
                OnFrameControlerMove(this, e);
            }
        }

        /// <summary>
        /// Identical in shape to the move raiser, but it fires the After…Moved event, so
        /// subscribers can tell an ongoing drag from a finished one.
        /// </summary>
        internal void InvokeAfterFrameControlerMoved(List<FrameControler> frameControlerGroup)
        {
            if (DisableInvokeEvent)
                return;

            if (AfterFrameControlerMoved != null)
            {
                FrameControlerGroupEventArgs e = new FrameControlerGroupEventArgs(frameControlerGroup);
                AfterFrameControlerMoved(this, e);
            }
        }

        /// <summary>
        /// Selection changes are reported as the list of controllers passed in by the caller.
        /// </summary>
        internal void InvokeSelectedFrameControlerChanged(List<FrameControler> frameControlerGroup)
        {
            if (DisableInvokeEvent)
                return;

            if (SelectedFrameControlerChanged != null)
            {
                FrameControlerGroupEventArgs e = new FrameControlerGroupEventArgs(frameControlerGroup);
                SelectedFrameControlerChanged(this, e);
            }
        }

        /// <summary>
        /// Raised with whatever list the caller supplies; the visibility value itself is not part
        /// of the args.
        /// </summary>
        internal void InvokeFrameControlerVisibleChanged(List<FrameControler> frameControlerGroup)
        {
            if (DisableInvokeEvent)
                return;

            if (FrameControlerVisibleChanged != null)
            {
                FrameControlerGroupEventArgs e = new FrameControlerGroupEventArgs(frameControlerGroup);
                FrameControlerVisibleChanged(this, e);
            }
        }

        /// <summary>
        /// Same pattern for copies; the args hold the list given by the caller.
        /// </summary>
        internal void InvokeAfterFrameControlerCopied(List<FrameControler> frameControlerGroup)
        {
            if (DisableInvokeEvent)
                return;

            if (AfterFrameControlerCopied != null)
            {
                FrameControlerGroupEventArgs e = new FrameControlerGroupEventArgs(frameControlerGroup);
                AfterFrameControlerCopied(this, e);
            }
        }

        /// <summary>
        /// Node raisers repeat the same pattern with NodeElementEventArgs.
        /// </summary>
        internal void InvokeAfterNodeAdded(NodeElement nodeElement)
        {
            if (DisableInvokeEvent)
                return;

            if (AfterNodeAdded != null)
            {
                NodeElementEventArgs e = new NodeElementEventArgs(nodeElement);
                AfterNodeAdded(this, e);
            }
        }

        /// <summary>
        /// Cancelable check for a single node: false when events are disabled or nobody listens,
        /// otherwise the Cancel flag left by the handlers.
        /// </summary>
        internal bool InvokeBeforeNodeRemoved(NodeElement nodeElement)
        {
            if (DisableInvokeEvent)
                return false;

            if (BeforeNodeRemoved != null)
            {
                NodeElementEventArgs e = new NodeElementEventArgs(nodeElement);
                BeforeNodeRemoved(this, e);
                return e.Cancel;
            }
            return false;
        }

        /// <summary>
        /// Takes the node that was removed, the same kind of argument as the pre-removal check.
        /// </summary>
        internal void InvokeAfterNodeRemoved(NodeElement nodeElement)
        {
            if (DisableInvokeEvent)
                return;

            if (AfterNodeRemoved != null)
            {
                NodeElementEventArgs e = new NodeElementEventArgs(nodeElement);
                AfterNodeRemoved(this, e);
            }
        }

        /// <summary>
        /// Single-node event raised during a move; the finished move is reported as a list by
        /// InvokeAfterNodeMoved.
        /// </summary>
        internal void InvokeOnNodeMove(NodeElement nodeElement)
        {
            if (DisableInvokeEvent)
                return;

            if (OnNodeMove != null)
            {
                NodeElementEventArgs e = new NodeElementEventArgs(nodeElement);
                OnNodeMove(this, e);
            }
        }

        /// <summary>
        /// Reports a group of nodes, so one event covers a multi-node drag.
        /// </summary>
        internal void InvokeAfterNodeMoved(List<NodeElement> nodeElementGroup)
        {
            if (DisableInvokeEvent)
                return;

            if (AfterNodeMoved != null)
            {
                NodeElementGroupEventArgs e = new NodeElementGroupEventArgs(nodeElementGroup);
                AfterNodeMoved(this, e);
            }
        }

        /// <summary>
        /// The selection is passed as a list; an empty list is passed through like any other.
        /// </summary>
        internal void InvokeAfterNodeSelected(List<NodeElement> nodeElementGroup)
        {
            if (DisableInvokeEvent)
                return;

            if (AfterNodeSelected != null)
            {
                NodeElementGroupEventArgs e = new NodeElementGroupEventArgs(nodeElementGroup);
                AfterNodeSelected(this, e);
            }
        }

        /// <summary>
        /// In-progress resize notification for one node; AfterNodeResized follows the same shape.
        /// </summary>
        internal void InvokeOnNodeResize(NodeElement nodeElement)
        {
            if (DisableInvokeEvent)
                return;

            if (OnNodeResize != null)
            {
                NodeElementEventArgs e = new NodeElementEventArgs(nodeElement);
                OnNodeResize(this, e);
            }
        }

        /// <summary>
        /// Same guard-and-raise pattern as the resize notification above.
        /// </summary>
        internal void InvokeAfterNodeResized(NodeElement nodeElement)
        {
            if (DisableInvokeEvent)
                return;

            if (AfterNodeResized != null)
            {
                NodeElementEventArgs e = new NodeElementEventArgs(nodeElement);
                AfterNodeResized(this, e);
            }
        }

        /// <summary>
        /// Raised for one node, wrapped in NodeElementEventArgs like the other single-node events.
        /// </summary>
        internal void InvokeOnNodeDoubleClick(NodeElement nodeElement)
        {
            if (DisableInvokeEvent)
                return;

            if (OnNodeDoubleClick != null)
            {
                NodeElementEventArgs e = new NodeElementEventArgs(nodeElement);
                OnNodeDoubleClick(this, e);
            }
        }

        /// <summary>
        /// Same guard as the others; the new name is not in the args and has to be read from the
        /// node.
        /// </summary>
        internal void InvokeNodeNameChanged(NodeElement nodeElement)
        {
            if(DisableInvokeEvent)
                return;

            if (NodeNameChanged != null)
            {
                NodeElementEventArgs e = new NodeElementEventArgs(nodeElement);
                NodeNameChanged(this, e);
            }
        }

        /// <summary>
        /// The split type is forwarded as a plain int; this method gives it no meaning.
        /// </summary>
        internal void InvokeAfterNodeSplited(NodeElement originNode, NodeElement newNode, int cutNodeType)
        {
            if (DisableInvokeEvent)
                return;

            if (AfterNodeSplited != null)
            {
                NodeElementSplitEventArgs e = new NodeElementSplitEventArgs(originNode, newNode, cutNodeType);
                AfterNodeSplited(this, e);
            }
        }

        /// <summary>
        /// Builds the args from the target sequence group and the frame offset instead of from node
        /// objects.
        /// </summary>
        internal void InvokeAfterNodeCopied(SequenceGroupElement sequenceGroupElement, int frameOffset)
        {
            if (DisableInvokeEvent)
                return;

            if (AfterNodeCopied != null)
            {
                NodeElementCopyEventArgs e = new NodeElementCopyEventArgs(sequenceGroupElement, frameOffset);
                AfterNodeCopied(this, e);
            }
        }

        /// <summary>
        /// Public, unlike the other raisers, so code outside the library can raise drag events too.
        /// With the null-conditional call the args are never constructed when no handler is
        /// attached.
        /// </summary>
        public void InvokeOnElementDragEnter(object element, int frame, DragEventArgs dragEventArgs)
        {
            if (DisableInvokeEvent)
                return;
            OnElementDragEnter?.Invoke(this, new ElementDragEventArgs(element, frame, dragEventArgs));
        }

        /// <summary>
        /// Same as the drag-enter raiser, with the same public visibility and the same
        /// DisableInvokeEvent guard.
        /// </summary>
        public void InvokeOnElementDragDrop(object element, int frame, DragEventArgs dragEventArgs)
        {
            if (DisableInvokeEvent)
                return;
            OnElementDragDrop?.Invoke(this, new ElementDragEventArgs(element, frame, dragEventArgs));
        }

        /// <summary>
        /// Sequence raisers follow the single-element pattern with SequenceElementEventArgs.
        /// </summary>
        internal void InvokeAfterSequenceAdded(SequenceElement sequenceElement)
        {
            if (DisableInvokeEvent)
                return;

            if (AfterSequenceAdded != null)
            {
                SequenceElementEventArgs e = new SequenceElementEventArgs(sequenceElement);
                AfterSequenceAdded(this, e);
            }
        }

        /// <summary>
        /// Cancelable check for a sequence: the return value is the Cancel flag, or false when
        /// nothing listens or events are disabled.
        /// </summary>
        internal bool InvokeBeforeSequenceRemoved(SequenceElement sequenceElement)
        {
            if (DisableInvokeEvent)
                return false;

            if (BeforeSequenceRemoved != null)
            {
                SequenceElementEventArgs e = new SequenceElementEventArgs(sequenceElement);
                BeforeSequenceRemoved(this, e);
                return e.Cancel;
            }
            return false;
        }

        /// <summary>
        /// Raised for one sequence, after the pre-removal check has returned.
        /// </summary>
        internal void InvokeAfterSequenceRemoved(SequenceElement sequenceElement)
        {
            if (DisableInvokeEvent)
                return;

            if (AfterSequenceRemoved != null)
            {
                SequenceElementEventArgs e = new SequenceElementEventArgs(sequenceElement);
                AfterSequenceRemoved(this, e);
            }
        }

        /// <summary>
        /// Selection is reported as a single sequence here, unlike nodes and frame controllers,
        /// which report lists.
        /// </summary>
        internal void InvokeSelectedSequenceChanged(SequenceElement sequenceElement)
        {
            if (DisableInvokeEvent)
                return;

            if (SelectedSequenceChanged != null)
            {
                SequenceElementEventArgs e = new SequenceElementEventArgs(sequenceElement);
                SelectedSequenceChanged(this, e);
            }
        }

        /// <summary>
        /// Name and visibility changes pass only the sequence, with no old or new value.
        /// </summary>
        internal void InvokeSequenceNameChanged(SequenceElement sequenceElement)
        {
            if (DisableInvokeEvent)
                return;

            if (SequenceNameChanged != null)
            {
                SequenceElementEventArgs e = new SequenceElementEventArgs(sequenceElement);
                SequenceNameChanged(this, e);
            }
        }

        /// <summary>
        /// Same shape as the name-change raiser; subscribers read the new visibility from the
        /// element itself.
        /// </summary>
        internal void InvokeSequenceVisibleChanged(SequenceElement sequenceElement)
        {
            if (DisableInvokeEvent)
                return;

            if (SequenceVisibleChanged != null)
            {
                SequenceElementEventArgs e = new SequenceElementEventArgs(sequenceElement);
                SequenceVisibleChanged(this, e);
            }
        }

        /// <summary>
        /// Sequence-group raisers use SequenceGroupElementEventArgs.
        /// </summary>
        internal void InvokeAfterSequenceGroupAdded(SequenceGroupElement sequenceGroupElement)
        {
            if (DisableInvokeEvent)
                return;

            if (AfterSequenceGroupAdded != null)
            {
                SequenceGroupElementEventArgs e = new SequenceGroupElementEventArgs(sequenceGroupElement);
                AfterSequenceGroupAdded(this, e);
            }
        }

        /// <summary>
        /// Cancelable check for a sequence group, built the same way as the node and sequence
        /// versions.
        /// </summary>
        internal bool InvokeBeforeSequenceGroupRemoved(SequenceGroupElement sequenceGroupElement)
        {
            if (DisableInvokeEvent)
                return false;

            if (BeforeSequenceGroupRemoved != null)
            {
                SequenceGroupElementEventArgs e = new SequenceGroupElementEventArgs(sequenceGroupElement);
                BeforeSequenceGroupRemoved(this, e);
                return e.Cancel;
            }
            return false;
        }

        /// <summary>
        /// Single-group args; like the other After…Removed raisers, it is suppressed while
        /// DisableInvokeEvent is set.
        /// </summary>
        internal void InvokeAfterSequenceGroupRemoved(SequenceGroupElement sequenceGroupElement)
        {
            if (DisableInvokeEvent)
                return;

            if (AfterSequenceGroupRemoved != null)
            {
                SequenceGroupElementEventArgs e = new SequenceGroupElementEventArgs(sequenceGroupElement);
                AfterSequenceGroupRemoved(this, e);
            }
        }

        /// <summary>
        /// Selection is reported as one group, even though GetSelectedSequenceGroupElementGroup can
        /// return several.
        /// </summary>
        internal void InvokeSelectedSequenceGroupChanged(SequenceGroupElement sequenceGroupElement)
        {
            if (DisableInvokeEvent)
                return;

            if (SelectedSequenceGroupChanged != null)
            {
                SequenceGroupElementEventArgs e = new SequenceGroupElementEventArgs(sequenceGroupElement);
                SelectedSequenceGroupChanged(this, e);
            }
        }

        /// <summary>
        /// Passes only the group; the new name has to be read from it.
        /// </summary>
        internal void InvokeSequenceGroupNameChanged(SequenceGroupElement sequenceGroupElement)
        {
            if (DisableInvokeEvent)
                return;

            if (SequenceGroupNameChanged != null)
            {
                SequenceGroupElementEventArgs e = new SequenceGroupElementEventArgs(sequenceGroupElement);
                SequenceGroupNameChanged(this, e);
            }
        }

        /// <summary>
        /// The new color is not in the args; subscribers read it from the group.
        /// </summary>
        internal void InvokeSequenceGroupBackColorChanged(SequenceGroupElement sequenceGroupElement)
        {
            if (DisableInvokeEvent)
                return;

            if (SequenceGroupBackColorChanged != null)
            {
                SequenceGroupElementEventArgs e = new SequenceGroupElementEventArgs(sequenceGroupElement);
                SequenceGroupBackColorChanged(this, e);
            }
        }

        /// <summary>
        /// Same single-group pattern as the name and color raisers.
        /// </summary>
        internal void InvokeSequenceGroupVisibleChanged(SequenceGroupElement sequenceGroupElement)
        {
            if (DisableInvokeEvent)
                return;

            if (SequenceGroupVisibleChanged != null)
            {
                SequenceGroupElementEventArgs e = new SequenceGroupElementEventArgs(sequenceGroupElement);
                SequenceGroupVisibleChanged(this, e);
            }
        }

        /// <summary>
        /// The only raiser that takes two elements; both are placed in one
        /// SequenceGroupElementCoupleEventArgs in the order received.
        /// </summary>
        internal void InvokeSequenceGroupExchanged(SequenceGroupElement sequenceGroupElement1, SequenceGroupElement sequenceGroupElement2)
        {
            if (DisableInvokeEvent)
                return;

            SequenceGroupExchanged?.Invoke(this, new SequenceGroupElementCoupleEventArgs(sequenceGroupElement1, sequenceGroupElement2));
        }

        /// <summary>
        /// Uses the null-conditional form, so the args are created only when at least one handler
        /// is attached.
        /// </summary>
        internal void InvokeSequenceGroupMoved(SequenceGroupElement sequenceGroupElement)
        {
            if (DisableInvokeEvent)
                return;

            SequenceGroupMoved?.Invoke(this, new SequenceGroupElementEventArgs(sequenceGroupElement));
        }

        /// <summary>
        /// Player-group raisers repeat the same pattern with PlayerGroupElementEventArgs.
        /// </summary>
        internal void InvokeAfterPlayerGroupAdded(PlayerGroupElement playerGroupElement)
        {
            if (DisableInvokeEvent)
                return;

            if (AfterPlayerGroupAdded != null)
            {
                PlayerGroupElementEventArgs e = new PlayerGroupElementEventArgs(playerGroupElement);
                AfterPlayerGroupAdded(this, e);
            }
        }

        /// <summary>
        /// Cancelable check for a player group: false unless a subscriber left Cancel set.
        /// </summary>
        internal bool InvokeBeforePlayerGroupRemoved(PlayerGroupElement playerGroupElement)
        {
            if (DisableInvokeEvent)
                return false;

            if (BeforePlayerGroupRemoved != null)
            {
                PlayerGroupElementEventArgs e = new PlayerGroupElementEventArgs(playerGroupElement);
                BeforePlayerGroupRemoved(this, e);
                return e.Cancel;
            }
            return false;
        }

        /// <summary>
        /// Single-element args; suppressed like the rest while DisableInvokeEvent is true.
        /// </summary>
        internal void InvokeAfterPlayerGroupRemoved(PlayerGroupElement playerGroupElement)
        {
            if (DisableInvokeEvent)
                return;

            if (AfterPlayerGroupRemoved != null)
            {
                PlayerGroupElementEventArgs e = new PlayerGroupElementEventArgs(playerGroupElement);
                AfterPlayerGroupRemoved(this, e);
            }
        }

        /// <summary>
        /// Reports one player group as the new selection.
        /// </summary>
        internal void InvokeSelectedPlayerGroupChanged(PlayerGroupElement playerGroupElement)
        {
            if (DisableInvokeEvent)
                return;

            if (SelectedPlayerGroupChanged != null)
            {
                PlayerGroupElementEventArgs e = new PlayerGroupElementEventArgs(playerGroupElement);
                SelectedPlayerGroupChanged(this, e);
            }
        }

        /// <summary>
        /// Only the element is passed; the name is read from it.
        /// </summary>
        internal void InvokePlayerGroupNameChanged(PlayerGroupElement playerGroupElement)
        {
            if (DisableInvokeEvent)
                return;

            if (PlayerGroupNameChanged != null)
            {
                PlayerGroupElementEventArgs e = new PlayerGroupElementEventArgs(playerGroupElement);
                PlayerGroupNameChanged(this, e);
            }
        }

        /// <summary>
        /// Same as the name raiser; the visibility value is not part of the args.
        /// </summary>
        internal void InvokePlayerGroupVisibleChanged(PlayerGroupElement playerGroupElement)
        {
            if (DisableInvokeEvent)
                return;

            if (PlayerGroupVisibleChanged != null)
            {
                PlayerGroupElementEventArgs e = new PlayerGroupElementEventArgs(playerGroupElement);
                PlayerGroupVisibleChanged(this, e);
            }
        }

        /// <summary>
        /// Allocates a new empty EventArgs on every raise rather than reusing EventArgs.Empty.
        /// </summary>
        internal void InvokeTimeShaftFrameChanged()
        {
            if (DisableInvokeEvent)
                return;

            if (TimeShaftFrameChanged != null)
            {
                EventArgs e = new EventArgs();
                TimeShaftFrameChanged(this, e);
            }
        }

        /// <summary>
        /// Same shape; the new offset is available through VerticalScrollOffset.
        /// </summary>
        internal void InvokeVerticalScrollOffsetChanged()
        {
            if (DisableInvokeEvent)
                return;

            if (VerticalScrollOffsetChanged != null)
            {
                EventArgs e = new EventArgs();
                VerticalScrollOffsetChanged(this, e);
            }
        }

        /// <summary>
        /// Called only from UserControl_Loaded in this file.
        /// </summary>
        internal void InvokeOnEditorLoaded()
        {
            if (DisableInvokeEvent)
                return;

            if (OnEditorLoaded != null)
            {
                EventArgs e = new EventArgs();
                OnEditorLoaded(this, e);
            }
        }

        /// <summary>
        /// Plain notification; subscribers read CanvasXScale or GetHorizontalScrollInfo for the new
        /// values.
        /// </summary>
        internal void InvokeCanvasScaleChanged()
        {
            if (DisableInvokeEvent)
                return;

            if (CanvasScaleChanged != null)
            {
                EventArgs e = new EventArgs();
                CanvasScaleChanged(this, e);
            }
        }

        /// <summary>
        /// Any change a handler makes to e, such as setting Handled, is visible to the code that
        /// called this method.
        /// </summary>
        internal void InvokeOnEditorKeyDown(KeyEventArgs e)
        {
            if (DisableInvokeEvent)
                return;

            if (OnEditorKeyDown != null)
            {
                OnEditorKeyDown(this, e);
            }
        }

        /// <summary>
        /// Same as key-down: the original args object is passed on unchanged.
        /// </summary>
        internal void InvokeOnEditorKeyUp(KeyEventArgs e)
        {
            if (DisableInvokeEvent)
                return;

            if (OnEditorKeyUp != null)
            {
                OnEditorKeyUp(this, e);
            }
        }

        /// <summary>
        /// Same guard as the others; the ScrollChangedEventArgs is forwarded without copying its
        /// values.
        /// </summary>
        internal void InvokeScrollChanged(ScrollChangedEventArgs e)
        {
            if (DisableInvokeEvent)
                return;

            if (ScrollChanged != null)
            {
                ScrollChanged(this, e);
            }
        }

        /// <summary>
        /// On every resize the manager gets the new control size so it can size the sequence
        /// canvas; the previous size is ignored.
        /// </summary>
        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            currentGraphManager.AdjustSequenceCanvasSize(e.NewSize);
		}

        /// <summary>
        /// If DisableInvokeEvent is true when the control loads, OnEditorLoaded is skipped and is
        /// not raised again later by this file.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            InvokeOnEditorLoaded();
        }

        #region 序列组相关

        /// <summary>
        /// 取得选中的SequenceGroupElement（通常只在左键中键选中）
        /// </summary>
        public SequenceGroupElement GetSelectedSequenceGroupElement()
        {
            // Returns the manager's single selected group; this control adds nothing to it.
            return currentGraphManager.SelectedSequenceGroupElement;
        }

        /// <summary>
        /// 根据ID选中SequenceGroupElement
        /// </summary>
        public void SelectSequenceGroupElement(int id)
        {
            // Selects by id through the manager; what happens for an unknown id is decided there.
            currentGraphManager.SelectSequenceGroupElement(id);
        }

        /// <summary>
        /// 根据ID选中SequenceGroupElementGroup（通常只在左键中键选中）
        /// </summary>
        /// <param name="idGroup"></param>
        public void SelectSequenceGroupElement(List<int> idGroup)
        {
            // List overload for selecting several groups at once; the list is handed over as-is.
            currentGraphManager.SelectSequenceGroupElement(idGroup);
        }

        /// <summary>
        /// 添加一个SequenceGroupElement
        /// </summary>
        /// <param name="playerGroupID">所在PlayerGroup的ID</param>
        /// <returns>返回添加的SequenceGroupElement的ID</returns>
        public int AddSequenceGroupElement(int playerGroupID)
        {
            // Returns the id produced by the manager; use it with the other id-based methods.
            return currentGraphManager.AddSequenceGroupElement(playerGroupID);
        }

        /// <summary>
        /// 根据ID移除SequenceGroupElement
        /// </summary>
        public void RemoveSequenceGroupElement(int id)
        {
            // Removal by id; any cancelable pre-removal event is the manager's concern, not this
            // method's.
            currentGraphManager.RemoveSequenceGroupElement(id);
        }

        /// <summary>
        /// 根据ID取得指定的SequenceGroupElement
        /// </summary>
        public SequenceGroupElement GetSequenceGroupElement(int id)
        {
            // Id lookup; the name is shared with the predicate overload below, which returns a
            // list.
            return currentGraphManager.GetSequenceGroupElement(id);
        }

        /// <summary>
        /// 通过指定的方法所有查找含有符合条件的AnimationElememt的SequenceGroupElement
        /// </summary>
        /// <param name="findSequenceGroupElement">查找方法</param>
        public List<SequenceGroupElement> GetSequenceGroupElement(FindSequenceGroupElement findSequenceGroupElement)
        {
            // A new list is built on every call, so changing it does not touch the manager's
            // collections, although the elements in it are shared.
            List<SequenceGroupElement> sequenceGroupElements = new List<SequenceGroupElement>();
            // Walks PlayerGroupElementData.Values, so the result follows that collection's
            // enumeration order. For example, player groups yielding 1 and 2 matches give a
            // 3-element list. With no player groups or no matches, the result is empty, not null.
            foreach (var playerGroupElement in currentGraphManager.PlayerGroupElementData.Values)
            {
                sequenceGroupElements.AddRange(playerGroupElement.GetSequenceGroupElement(findSequenceGroupElement));
            }
            return sequenceGroupElements;
        }
        
        /// <summary>
        /// 返回选中的所有SequenceGroupElement
        /// </summary>
        public List<SequenceGroupElement> GetSelectedSequenceGroupElementGroup()
        {
            // Returns whatever list the manager's SelectedSequenceGroupElementGroup property
            // provides.
            return currentGraphManager.SelectedSequenceGroupElementGroup;
        }

        /// <summary>
        /// 返回所有SequenceGroupElement
        /// </summary>
        /// <returns></returns>
        public List<SequenceGroupElement> GetAllSequenceGroupElement()
        {
            // Like the predicate search, this builds a new list, but it walks PlayerGroupElements
            // rather than PlayerGroupElementData.Values, so the two methods can order their
            // results differently.
            List<SequenceGroupElement> sequenceGroupElements = new List<SequenceGroupElement>();
            foreach (var playerGroupElement in currentGraphManager.PlayerGroupElements)
            {
                // Adds every group of each player group in turn, so groups from the same player
                // group stay contiguous.
                sequenceGroupElements.AddRange(playerGroupElement.SequenceGroupElements);
            }
            return sequenceGroupElements;
        }

        #endregion

        #region 序列相关

        /// <summary>
        /// 添加一个SequenceElement
        /// </summary>
        /// <param name="sequenceGroupID">所在SequenceGroupElement的ID（通常在选重之后加入）</param>
        /// <param name="typeID">用户自定义的ID（如特效ID，Mesh骨骼ID）</param>
        /// <returns>返回添加的SequenceElement的ID</returns>
        public int AddSequenceElement(int sequenceGroupID, int typeID)
        {
            // Returns the new sequence id from the manager; typeID is stored for the caller and is
            // not interpreted here.
            return currentGraphManager.AddSequenceElement(sequenceGroupID, typeID);
        }

        /// <summary>
        /// 移除选中的SequenceElement
        /// </summary>
        public void RemoveSelectedSequenceElement()
        {
            // Acts on the manager's current selection, so it depends on a prior
            // SelectSequenceElement or on user selection.
            currentGraphManager.RemoveSelectedSequenceElement();
        }

        /// <summary>
        /// 根据ID移除SequenceElement
        /// </summary>
        /// <param name="id"></param>
        public void RemoveSequenceElement(int id)
        {
            // Removal by id, passed straight to the manager.
            currentGraphManager.RemoveSequenceElement(id);
        }
        
        /// <summary>
        /// 清除指定的SequenceGroupElement中的所有SequenceElement
        /// </summary>
        /// <param name="sequenceGroupID">SequenceGroupElement的ID</param>
        public void ClearSequenceElement(int sequenceGroupID)
        {
            // Clears by group id; the group itself is not removed.
            currentGraphManager.ClearSequenceElement(sequenceGroupID);
        }

        /// <summary>
        /// 返回选中的SequenceElement
        /// </summary>
        public SequenceElement GetSelectedSequenceElement()
        {
            // The single selected sequence; the plural method below returns the whole selection.
            return currentGraphManager.SelectedSequenceElement;
        }

        /// <summary>
        /// 返回选中的SequenceElements组
        /// </summary>
        /// <returns></returns>
        public List<SequenceElement> GetSelectedSequenceElementGroup()
        {
            // Returns the manager's list as provided by its property.
            return currentGraphManager.SelectedSequenceElementGroup;
        }

        /// <summary>
        /// 根据ID返回SequenceElement
        /// </summary>
        public SequenceElement GetSequenceElement(int id)
        {
            // Lookup by id through the manager.
            return currentGraphManager.GetSequenceElement(id);
        }

        /// <summary>
        /// 根据ID选中SequenceElemet
        /// </summary>
        public void SelectSequenceElement(int id)
        {
            // Single-id selection, passed through to the manager.
            currentGraphManager.SelectSequenceElement(id);
        }

        /// <summary>
        /// 根据IDGroup选中SequenceElementGrouop
        /// </summary>
        public void SelectSequenceElement(List<int> idGroup)
        {
            // Overload for selecting several sequences at once.
            currentGraphManager.SelectSequenceElement(idGroup);
        }

        #endregion

        #region 节点相关

        /// <summary>
        /// 添加一个NodeElement
        /// </summary>
        /// <param name="sequenceGroupID">所在SequenceGroupElement的ID（通常在选中之后加入）</param>
        /// <param name="typeID">用户自定义的ID（如特效ID，Mesh骨骼ID）</param>
        /// <returns>返回添加的NodeElement的ID</returns>
        public int AddNodeElement(int sequenceGroupID, int typeID)
        {
            // This overload locates the target by sequence group and type id; the next one targets
            // an existing sequence directly.
            return currentGraphManager.AddNodeElement(sequenceGroupID, typeID);
        }

        /// <summary>
        /// 添加一个 NodeElement
        /// </summary>
        /// <param name="sequenceID">指定添加的SequenceElemet的ID</param>
        /// <returns></returns>
        public int AddNodeElement(int sequenceID)
        {
            // Returns the new node id from the manager.
            return currentGraphManager.AddNodeElement(sequenceID);
        }

        /// <summary>
        /// 移除选中的NodeElement
        /// </summary>
        public void RemoveSelectedNodeElement()
        {
            // Acts on the current node selection kept by the manager.
            currentGraphManager.RemoveSelectedNodeElement();
        }

        /// <summary>
        /// 根据ID移除NodeElement
        /// </summary>
        /// <param name="id"></param>
        public void RemoveNodeElement(int id)
        {
            // Removal by id; the manager decides how to treat an id it does not know.
            currentGraphManager.RemoveNodeElement(id);
        }

        /// <summary>
        /// 返回选中的NodeElemet组
        /// </summary>
        /// <returns></returns>
        public List<NodeElement> GetSelectedNodeElementGroup()
        {
            // The current node selection as a list from the manager.
            return currentGraphManager.SelectedNodeElementGroup;
        }

        /// <summary>
        /// 根据ID返回NodeElement
        /// </summary>
        public NodeElement GetNodeElement(int id)
        {
            // Lookup by id through the manager.
            return currentGraphManager.GetNodeElement(id);
        }

        /// <summary>
        /// 根据ID选中NodeElemet
        /// </summary>
        public void SelectNodeElement(int id)
        {
            // Single-id selection, passed through.
            currentGraphManager.SelectNodeElement(id);
        }

        /// <summary>
        /// 根据IDGroup选中NodeElementGrouop
        /// </summary>
        public void SelectNodeElement(List<int> idGroup)
        {
            // Overload for selecting several nodes at once.
            currentGraphManager.SelectNodeElement(idGroup);
        }
        #endregion
        
        /// <summary>
        /// 清除选中的节点组
        /// </summary>
        public void ClearSelectedNodeElementGroup()
        {
            // Clears only the node selection; sequence and group selections are left as they are.
            currentGraphManager.ClearSelectedNodeElementGroup();
        }

        /// <summary>
        /// 切割指定节点为两个
        /// </summary>
        /// <param name="id">指定的元素id</param>
        /// <param name="frameFromNode">在节点中的帧-坐标偏移</param>
        /// <param name="splitNodeType">切分类型</param>
        public bool SplitNodeElement(int id, int frameFromNode, int splitNodeType)
        {
            // Performs the split in one call and returns the manager's success flag;
            // BeginSplitNode instead starts an interactive split.
            return currentGraphManager.SplitNodeElement(id, frameFromNode, splitNodeType);
        }

        /// <summary>
        /// 移除选中的FrameControler
        /// </summary>
        public void RemoveSelectedFrameControler()
        {
            // Acts on whatever frame controllers the manager currently has selected.
            currentGraphManager.RemoveSelectedFrameControler();
        }

        /// <summary>
        /// 根据帧选中一个或多个相应的FrameControler（会加上容许的上下误差）
        /// </summary>
        public void SelectFrameControlerByFrame(int frame)
        {
            // Single-frame overload; the list overload below selects for several frames in one
            // call.
            currentGraphManager.SelectFrameControlerByFrame(frame);
        }

        /// <summary>
        /// 根据帧选中一个或多个相应FrameControler（会加上容许的上下误差）
        /// </summary>
        public void SelectFrameControlerByFrame(List<int> frameGroup)
        {
            // Passes the frame list unchanged to the manager.
            currentGraphManager.SelectFrameControlerByFrame(frameGroup);
        }

        /// <summary>
        /// 转到下一个有效的关键帧
        /// </summary>
        public void GotoNextKeyFrame()
        {
            // Key-frame navigation is done entirely by the manager; nothing here updates
            // TimeShaftFrame directly.
            currentGraphManager.GotoNextKeyFrame();
        }

        /// <summary>
        /// 转到上一个有效的关键帧
        /// </summary>
        public void GotoPreviousKeyFrame()
        {
            // Counterpart of GotoNextKeyFrame, also handled entirely by the manager.
            currentGraphManager.GotoPreviousKeyFrame();
        }

        /// <summary>
        /// 刷新所有FrameControlerControl的位置（通常在Data里相关属性变化后，在更新视图前调用）
        /// </summary>
        public void RefreshFrameControler()
        {
            // Two steps in a fixed order: first the frame-controller controls, then their
            // counterparts on the canvas.
            currentGraphManager.RefreshFrameControlerControl();
            currentGraphManager.RefreshCanvasFrameControlerControl();
        }

        /// <summary>
        /// 添加一个PlayerGroupElement
        /// </summary>
        /// <returns>返回添加的PlayerGroupElement的ID</returns>
        public int AddPlayerGroupElement()
        {
            // Returns the new player group's id; sequence groups are then added under it with
            // AddSequenceGroupElement.
            return currentGraphManager.AddPlayerGroupElement();
        }

        /// <summary>
        /// 根据ID移除PlayerGroupElement
        /// </summary>
        public void RemovePlayerGroupElement(int id)
        {
            // Removal by id, passed through to the manager.
            currentGraphManager.RemovePlayerGroupElement(id);
        }

        /// <summary>
        /// 根据ID返回PlayerGroupElement
        /// </summary>
        public PlayerGroupElement GetPlayerGroupElement(int id)
        {
            // Lookup by id through the manager.
            return currentGraphManager.GetPlayerGroupElement(id);
        }

        /// <summary>
        /// 清除所有PlayerGroupElement
        /// </summary>
        public void ClearPlayerGroupElement()
        {
            // Removes every player group through the manager in one call.
            currentGraphManager.ClearPlayerGroupElement();
        }

        /// <summary>
        /// 根据ID选择PlayerGroupElement
        /// </summary>
        public void SelectPlayerGroupElement(int playerGroupID)
        {
            // Selection by id, passed through.
            currentGraphManager.SelectPlayerGroupElement(playerGroupID);
        }

        /// <summary>
        /// 以指定的索引更新SequenceGroupElement的视图位置（使用此方法可以使移动时的视图变化有动画）
        /// </summary>
        public void UpdateSequenceGroupControlIndex(int id, int index)
        {
            // Changes only the view position of the group's control; the data-side order is
            // handled elsewhere.
            currentGraphManager.UpdateSequenceGroupControlIndex(id, index);
        }

        /// <summary>
        /// The public name says Element but it calls the manager's ExchangeSequenceGroupControl,
        /// which works on the group controls.
        /// </summary>
        public void ExchangeSequenceGroupElement(int id1, int id2)
        {
            currentGraphManager.ExchangeSequenceGroupControl(id1, id2);
        }

        /// <summary>
        /// 带入到最大缩放
        /// </summary>
        public void ZoomIn()
        {
            // ZoomIn and ZoomOut take no argument; Zoom below sets an explicit X scale.
            currentGraphManager.ZoomInCanvas();
        }

        /// <summary>
        /// 带出到最小缩放
        /// </summary>
        public void ZoomOut()
        {
            currentGraphManager.ZoomOutCanvas();
        }

        /// <summary>
        /// 设置缩放因子
        /// </summary>
        public void Zoom(double xScale)
        {
            // Passes the X scale unchanged; no limits are applied here.
            currentGraphManager.ZoomCanvas(xScale);
        }

        /// <summary>
        /// Called from inside the library. Element widths are adjusted only when the width actually
        /// changes. For example, setting 800 when the canvas is already 800 does nothing, while
        /// setting 900 resizes the canvas and then calls AdjustElementWidth(900).
        /// </summary>
        internal void UpdateSequenceCanvasWidth(double newWidth)
        {
            // Exact double comparison: values that differ only by rounding still count as a
            // change.
            if (sequenceCanvas.Width != newWidth)
            {
                sequenceCanvas.Width = newWidth;

                // Runs after the canvas width is assigned, so the manager sees the canvas already
                // at the new width.
                currentGraphManager.AdjustElementWidth(newWidth);
            }
        }

        /// <summary>
        /// Unlike the width update, a height change resizes only the canvas and calls nothing on
        /// the manager.
        /// </summary>
        internal void UpdateSequenceCanvasHeight(double newHeight)
        {
            if (sequenceCanvas.Height != newHeight)
            {
                sequenceCanvas.Height = newHeight;
            }
        }

        /// <summary>
        /// 启动动画
        /// </summary>
        public void BeginAnimation()
        {
            // Start and stop are handled by the manager, which uses the interval from
            // AnimationInterval.
            currentGraphManager.BeginAnimation();
        }

        /// <summary>
        /// 关闭动画
        /// </summary>
        public void StopAnimation()
        {
            // Counterpart of BeginAnimation, handled by the manager.
            currentGraphManager.StopAnimation();
        }

        /// <summary>
        /// 重置时间轴的光标
        /// </summary>
        public void ResetTimeShaftCursor()
        {
            // Handled entirely by the manager.
            currentGraphManager.ResetTimeShaftCursor();
        }

        /// <summary>
        /// 设置时间轴的帧数
        /// </summary>
        public void UpdateCurrentFrame(int newFrame, bool autoScroll)
        {
            // autoScroll is passed to the manager unchanged.
            currentGraphManager.UpdateCurrentFrame(newFrame, autoScroll);
        }

        public void UpdateHorizontalScrollOffset(int frame)
        {
            // The one-argument form always asks for centering on the frame.
            UpdateHorizontalScrollOffset(frame, true);
        }

        /// <summary>
        /// 设置横向的滚动量（确保指定的帧显示在可视区域）
        /// </summary>
        public void UpdateHorizontalScrollOffset(int frame, bool scrollToCenter)
        {
            // scrollToCenter is forwarded as given.
            currentGraphManager.UpdateHorizontalScrollOffset(frame, scrollToCenter);
        }

        /// <summary>
        /// 挂起绘制逻辑（暂时不进行更新视图）
        /// </summary>
        public void SuspendLayout()
        {
            // Hidden keeps the control's layout space but stops it from being drawn; manager calls
            // still run while it is hidden. There is no counter, so one ResumeLayout undoes any
            // number of SuspendLayout calls.
            this.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// 重新开始绘制逻辑
        /// </summary>
        public void ResumeLayout()
        {
            // Restores visibility unconditionally, even if the control was hidden by something
            // other than SuspendLayout.
            this.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// 滚动到指定的节点
        /// </summary>
        public void ScrollToElement(NodeElement nodeElement)
        {
            // Three overloads, one for each element kind; all delegate scrolling to the manager.
            currentGraphManager.ScrollToElement(nodeElement);
        }

        /// <summary>
        /// 滚动到指定的序列
        /// </summary>
        /// <param name="sequenceElement"></param>
        public void ScrollToElement(SequenceElement sequenceElement)
        {
            // Sequence overload, passed through.
            currentGraphManager.ScrollToElement(sequenceElement);
        }

        /// <summary>
        /// 滚动到指定的序列组
        /// </summary>
        /// <param name="sequenceGroupElement"></param>
        public void ScrollToElement(SequenceGroupElement sequenceGroupElement)
        {
            // Sequence-group overload, passed through.
            currentGraphManager.ScrollToElement(sequenceGroupElement);
        }

        /// <summary>
        /// 取得横向滚动的数据
        /// </summary>
        public void GetHorizontalScrollInfo(out double zeroFrameLogicalOffset, out double xScale, out int xValueQuotiety)
        {
            // Returns the three values UpdateHorizontalScroll accepts, so one control's horizontal
            // view can be copied to another with this pair.
            currentGraphManager.GetHorizontalScrollInfo(out zeroFrameLogicalOffset, out xScale, out xValueQuotiety);
        }

        /// <summary>
        /// 更新横向滚动数据
        /// </summary>
        public void UpdateHorizontalScroll(double zeroFrameLogicalOffset, double xScale, int xValueQuotiety)
        {
            // Applies offset, scale and quotient together in one manager call.
            currentGraphManager.UpdateHorizontalScroll(zeroFrameLogicalOffset, xScale, xValueQuotiety);
        }

        /// <summary>
        /// 标记选中的区间
        /// </summary>
        public void MarkRegion(int? beginFrame, int? endFrame)
        {
            // Either bound may be null; what a null bound means is decided by the manager.
            currentGraphManager.MarkRegion(beginFrame, endFrame);
        }

        /// <summary>
        /// 取消标记
        /// </summary>
        public void UnmarkRegion()
        {
            // Clears whatever region MarkRegion set.
            currentGraphManager.UnmarkRegion();
        }

        /// <summary>
        /// 添加一个节点事件菜单项
        /// </summary>
        public void AddNodeMenuItem(string itemName, HandleNodeMenuItemClicked handleNodeMenuItemClicked)
        {
            // The menu item is identified by itemName; the same string is what
            // UpdateNodeMenuItemEnable and UpdateNodeMenuItemVisible take later.
            currentGraphManager.AddNodeMenuItem(itemName, handleNodeMenuItemClicked);
        }

        /// <summary>
        /// 添加一个序列事件菜单项
        /// </summary>
        public void AddSequenceMenuItem(string itemName, HandleSequenceMenuItemClicked handleSequenceMenuItemClicked)
        {
            // Same keying by name for sequence menu items.
            currentGraphManager.AddSequenceMenuItem(itemName, handleSequenceMenuItemClicked);
        }

        /// <summary>
        /// 添加一个序列组事件菜单项
        /// </summary>
        public void AddSequenceGroupMenuItem(string itemName, HandleSequenceGroupMenuItemClicked handleSequenceGroupMenuItemClicked)
        {
            // Same keying by name for sequence-group menu items.
            currentGraphManager.AddSequenceGroupMenuItem(itemName, handleSequenceGroupMenuItemClicked);
        }

        /// <summary>
        /// 更新节点菜单项的可用状态
        /// </summary>
        public void UpdateNodeMenuItemEnable(string itemName, bool enable)
        {
            // itemName must match the name used in AddNodeMenuItem.
            currentGraphManager.UpdateNodeMenuItemEnable(itemName, enable);
        }

        /// <summary>
        /// 更新节点菜单项的可见状态
        /// </summary>
        public void UpdateNodeMenuItemVisible(string itemName, bool visible)
        {
            // Same name lookup as the enable variant.
            currentGraphManager.UpdateNodeMenuItemVisible(itemName, visible);
        }

        /// <summary>
        /// 更新序列菜单项的可用状态
        /// </summary>
        public void UpdateSequenceMenuItemEnable(string itemName, bool enable)
        {
            // Name must match the one given to AddSequenceMenuItem.
            currentGraphManager.UpdateSequenceMenuItemEnable(itemName, enable);
        }

        /// <summary>
        /// 更新序列菜单项的可见状态
        /// </summary>
        public void UpdateSequenceMenuItemVisible(string itemName, bool visible)
        {
            // Visibility variant of the sequence menu update.
            currentGraphManager.UpdateSequenceMenuItemVisible(itemName, visible);
        }

        /// <summary>
        /// 更新序列组菜单项的可用状态
        /// </summary>
        public void UpdateSequenceGroupMenuItemEnable(string itemName, bool enable)
        {
            // Name must match the one given to AddSequenceGroupMenuItem.
            currentGraphManager.UpdateSequenceGroupMenuItemEnable(itemName, enable);
        }

        /// <summary>
        /// 更新序列组菜单项的可见状态
        /// </summary>
        public void UpdateSequenceGroupMenuItemVisible(string itemName, bool visible)
        {
            // Visibility variant of the sequence-group menu update.
            currentGraphManager.UpdateSequenceGroupMenuItemVisible(itemName, visible);
        }

        /// <summary>
        /// 保存当前所有节点与序列元素数据
        /// </summary>
        /// <returns></returns>
        public byte[] SaveData()
        {
            // The byte format belongs entirely to the manager; the array is meant to be passed
            // back to LoadData.
            return currentGraphManager.SaveData();
        }

        /// <summary>
        /// 加载控件保存的数据
        /// </summary>
        /// <param name="data"></param>
        public void LoadData(byte[] data)
        {
            // Passes the bytes straight to the manager without checking them here.
            currentGraphManager.LoadData(data);
        }

        /// <summary>
        /// 开始切割节点
        /// </summary>
        /// <param name="splitNodeType">切分类型</param>
        public void BeginSplitNode(int splitNodeType)
        {
            // Starts a split that the manager completes later; SplitNodeElement does a split
            // immediately.
            currentGraphManager.BeginSplitNode(splitNodeType);
        }

        /// <summary>
        /// 添加日志
        /// </summary>
        /// <param name="content">包含信息的字符串内容</param>
        public void AddLog(string content)
        {
            // The log methods go through Helper and do not use the manager or this instance's
            // state.
            Helper.AddLog(content);
        }

        /// <summary>
        /// 清空日志
        /// </summary>
        public void ClearLog()
        {
            // Clears the Helper log.
            Helper.ClearLog();
        }

        /// <summary>
        /// 保存日志到指定文件
        /// </summary>
        /// <param name="fileName">保存路径</param>
        public void SaveLog(string fileName)
        {
            // The file name is passed to Helper.SaveLog as given.
            Helper.SaveLog(fileName);
        }
    }
}
