/*
 * Acts as the public face of a WPF timeline editor. Nearly every public property and method
 * forwards straight to one GraphManager created in the constructor, while the vertical scroll
 * offset, the canvas size and the log calls go to the named XAML parts or to static helpers
 * directly. Data flows inward through calls such as AddNodeElement, SplitNodeElement or LoadData.
 * Notifications flow outward through the internal Invoke methods, which wrap their arguments in
 * event-args objects and raise the matching public events, all gated by the shared
 * DisableInvokeEvent flag. The Before...Removed variants hand back the handlers' Cancel flag so
 * the caller can abort a removal.
 */
using AnimationTimeShaftControlLib.Elements;
using AnimationTimeShaftControlLib.Events;
using AnimationTimeShaftControlLib.Managers;
using AnimationTimeShaftControlLib.Utils;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace AnimationTimeShaftControlLib
{
    /// <summary>
    /// AnimationTimeShaftControl.xaml 的交互逻辑
    /// </summary>
    public partial class AnimationTimeShaftControl : UserControl
    {
        #region 事件
        /// <summary>
        /// 在关键帧绘制控制对象被添加后触发。
        /// </summary>
        public event EventHandler<FrameControlerEventArgs> AfterFrameControlerAdded;
        /// <summary>
        /// 在关键帧绘制控制对象被删除前触发。
        /// </summary>
        public event EventHandler<FrameControlerEventArgs> BeforeFrameControlerRemoved;
        /// <summary>
        /// 在关键帧绘制控制对象被删除后触发。
        /// </summary>
        public event EventHandler<FrameControlerGroupEventArgs> AfterFrameControlerRemoved;
        /// <summary>
        /// 在关键帧绘制控制对象移动时触发。
        /// </summary>
        public event EventHandler<FrameControlerGroupEventArgs> OnFrameControlerMove;
        /// <summary>
        /// 在关键帧绘制控制对象被移动后触发。
        /// </summary>
        public event EventHandler<FrameControlerGroupEventArgs> AfterFrameControlerMoved;
        /// <summary>
        /// 在关键帧绘制控制对象被选择改变后触发。
        /// </summary>
        public event EventHandler<FrameControlerGroupEventArgs> SelectedFrameControlerChanged;
        /// <summary>
        /// 在关键帧绘制控制对象可视状态改变后触发。
        /// </summary>
        public event EventHandler<FrameControlerGroupEventArgs> FrameControlerVisibleChanged;

        /// <summary>
        /// 在关键帧节点对象被添加后触发。
        /// </summary>
        public event EventHandler<NodeElementEventArgs> AfterNodeAdded;
        /// <summary>
        /// 在关键帧节点对象被删除前触发。
        /// </summary>
        public event EventHandler<NodeElementEventArgs> BeforeNodeRemoved;
        /// <summary>
        /// 在关键帧节点对象被删除后触发。
        /// </summary>
        public event EventHandler<NodeElementEventArgs> AfterNodeRemoved;
        /// <summary>
        /// 在关键帧节点对象移动时触发。
        /// </summary>
        public event EventHandler<NodeElementEventArgs> OnNodeMove;
        /// <summary>
        /// 在关键帧节点对象移动后触发。
        /// </summary>
        public event EventHandler<NodeElementGroupEventArgs> AfterNodeMoved;
        /// <summary>
        /// 在节点被选中后触发。
        /// </summary>
        public event EventHandler<NodeElementGroupEventArgs> AfterNodeSelected;
        /// <summary>
        /// 在关键帧节点对象调整大小时触发。
        /// </summary>
        public event EventHandler<NodeElementEventArgs> OnNodeResize;
        /// <summary>
        /// 在关键帧节点对象调整大小完成后触发。
        /// </summary>
        public event EventHandler<NodeElementEventArgs> AfterNodeResized;
        /// <summary>
        /// 在节点被双击后触发。
        /// </summary>
        public event EventHandler<NodeElementEventArgs> OnNodeDoubleClick;
        /// <summary>
        /// 在节点名称被改变后触发。
        /// </summary>
        public event EventHandler<NodeElementEventArgs> NodeNameChanged;
        /// <summary>
        /// 在节点被分割后触发。
        /// </summary>
        public event EventHandler<NodeElementSplitEventArgs> AfterNodeSplited;
        /// <summary>
        /// 在节点被拷贝后触发。
        /// </summary>
        public event EventHandler<NodeElementCopyEventArgs> AfterNodeCopied;

        /// <summary>
        /// 在序列对象被添加后触发。
        /// </summary>
        public event EventHandler<SequenceElementEventArgs> AfterSequenceAdded;
        /// <summary>
        /// 在序列对象被删除前触发。
        /// </summary>
        public event EventHandler<SequenceElementEventArgs> BeforeSequenceRemoved;
        /// <summary>
        /// 在序列对象被删除后触发。
        /// </summary>
        public event EventHandler<SequenceElementEventArgs> AfterSequenceRemoved;
        /// <summary>
        /// 在序列对象被选择后触发。
        /// </summary>
        public event EventHandler<SequenceElementEventArgs> SelectedSequenceChanged;
        /// <summary>
        /// 在序列对象名称改变后触发。
        /// </summary>
        public event EventHandler<SequenceElementEventArgs> SequenceNameChanged;
        /// <summary>
        /// 在序列对象可视状态改变后触发。
        /// </summary>
        public event EventHandler<SequenceElementEventArgs> SequenceVisibleChanged;

        /// <summary>
        /// 在序列组对象添加后触发。
        /// </summary>
        public event EventHandler<SequenceGroupElementEventArgs> AfterSequenceGroupAdded;
        /// <summary>
        /// 在序列组对象删除前触发。
        /// </summary>
        public event EventHandler<SequenceGroupElementEventArgs> BeforeSequenceGroupRemoved;
        /// <summary>
        /// 在序列组对象删除后触发。
        /// </summary>
        public event EventHandler<SequenceGroupElementEventArgs> AfterSequenceGroupRemoved;
        /// <summary>
        /// 在序列组对象被选择后触发。
        /// </summary>
        public event EventHandler<SequenceGroupElementEventArgs> SelectedSequenceGroupChanged;
        /// <summary>
        /// 在序列组对象名称改变后触发。
        /// </summary>
        public event EventHandler<SequenceGroupElementEventArgs> SequenceGroupNameChanged;
        /// <summary>
        /// 在序列组对象背景颜色改变后触发。
        /// </summary>
        public event EventHandler<SequenceGroupElementEventArgs> SequenceGroupBackColorChanged;
        /// <summary>
        /// 在序列组对象可视状态改变后触发。
        /// </summary>
        public event EventHandler<SequenceGroupElementEventArgs> SequenceGroupVisibleChanged;
        /// <summary>
        /// 在序列组对象交换后触发。
        /// </summary>
        public event EventHandler<SequenceGroupElementCoupleEventArgs> SequenceGroupExchanged;

        /// <summary>
        /// 在回放器组对象添加后触发。
        /// </summary>
        public event EventHandler<PlayerGroupElementEventArgs> AfterPlayerGroupAdded;
        /// <summary>
        /// 在回放器组对象删除前触发。
        /// </summary>
        public event EventHandler<PlayerGroupElementEventArgs> BeforePlayerGroupRemoved;
        /// <summary>
        /// 在回放器组对象删除后触发。
        /// </summary>
        public event EventHandler<PlayerGroupElementEventArgs> AfterPlayerGroupRemoved;
        /// <summary>
        /// 在回放器组对象被选择后触发。
        /// </summary>
        public event EventHandler<PlayerGroupElementEventArgs> SelectedPlayerGroupChanged;
        /// <summary>
        /// 在回放器组对象名称改变后触发。
        /// </summary>
        public event EventHandler<PlayerGroupElementEventArgs> PlayerGroupNameChanged;
        /// <summary>
        /// 在回放器组对象可视状态改变后触发。
        /// </summary>
        public event EventHandler<PlayerGroupElementEventArgs> PlayerGroupVisibleChanged;

        /// <summary>
        /// 拖动元素进入边界时触发。
        /// </summary>
        public event EventHandler<ElementDragEventArgs> OnElementDragEnter;
        /// <summary>
        /// 拖动元素结束时触发。
        /// </summary>
        public event EventHandler<ElementDragEventArgs> OnElementDragDrop;

        /// <summary>
        /// 在画布的缩放大小改变后触发。
        /// </summary>
        public event EventHandler CanvasScaleChanged;
        /// <summary>
        /// 在时间轴关键帧改变后触发。
        /// </summary>
        public event EventHandler TimeShaftFrameChanged;
        /// <summary>
        /// 在垂直方向的滚动偏移量改变后触发。
        /// </summary>
        public event EventHandler VerticalScrollOffsetChanged;
        /// <summary>
        /// 在编辑器控件加载完成后触发。
        /// </summary>
        public event EventHandler OnEditorLoaded;
        /// <summary>
        /// 在编辑器控件有按键按下后触发。
        /// </summary>
        public event EventHandler<KeyEventArgs> OnEditorKeyDown;
        /// <summary>
        /// 在编辑器控件有按键弹起后触发。
        /// </summary>
        public event EventHandler<KeyEventArgs> OnEditorKeyUp;
        /// <summary>
        /// 在ScrollViewer滚动视图改变后触发。
        /// </summary>
        public event EventHandler<ScrollChangedEventArgs> ScrollChanged;
        #endregion

        #region 成员
        /// <summary>
        /// 当前图形管理器对象。
        /// </summary>
        GraphManager currentGraphManager;
        #endregion

        #region 属性
        /// <summary>
        /// 获取或设置时间轴画布的自动缩放类型。
        /// </summary>
        public AutoScaleMode CanvasAutoScaleMode
        {
            get
            {
                // The getter and setter forward to the manager with no checks of their own, so
                // which modes are accepted and what a change triggers are decided inside
                // GraphManager.
                return currentGraphManager.CanvasAutoScaleMode;
            }
            set
            {
                currentGraphManager.CanvasAutoScaleMode = value;
            }
        }
        /// <summary>
        /// 获取关键帧绘制控制对象自身是否被选择。
        /// </summary>
        public bool FrameControlerSelected
        {
            // Read-only here; selection is changed through the Select... methods further down or
            // through user input, and this only reports the manager's current flag at the moment
            // of the call.
            get { return currentGraphManager.FrameControlerSelected; }
        }
        /// <summary>
        /// 获取节点自身是否被选择。
        /// </summary>
        public bool NodeSelected
        {
            // Like the other selection flags, this is read on each access rather than cached, so
            // it reflects any selection change made since the last read.
            get { return currentGraphManager.NodeSelected; }
        }
        /// <summary>
        /// 获取序列自身是否被选择。
        /// </summary>
        public bool SequenceSelected
        {
            // Reports the manager's flag as it stands now; combine it with
            // GetSelectedSequenceElement to learn which sequence is selected.
            get { return currentGraphManager.SequenceSelected; }
        }
        /// <summary>
        /// 获取序列组自身是否被选择。
        /// </summary>
        public bool SequenceGroupSelecetd
        {
            get { return currentGraphManager.SequenceGroupSelected; }
        }
        /// <summary>
        /// 获取回放器组自身是否被选择。
        /// </summary>
        public bool PlayerGroupSelected
        {
            // Read-only here; SelectPlayerGroupElement is the public way to change which player
            // group is selected.
            get { return currentGraphManager.PlayerGroupSelected; }
        }
        /// <summary>
        /// 获取或设置关键帧绘制控制对象的可视状态。
        /// </summary>
        public bool FrameControlerVisible
        {
            get { return currentGraphManager.FrameControlerVisible; }
            set 
            {
                // The setter adds no equality check, so whether assigning the current value again
                // raises FrameControlerVisibleChanged depends entirely on the manager.
                currentGraphManager.FrameControlerVisible = value;
            }
        }
        /// <summary>
        /// 获取或设置序列虚拟展开和收缩的能力。
        /// </summary>
        public bool CanExpandSequence
        {
            get
            {
                // Forwarded unchanged; the control keeps no copy of this flag, so the manager's
                // value is always the one in effect.
                return currentGraphManager.CanExpandSequence;
            }
            set
            {
                currentGraphManager.CanExpandSequence = value;
            }
        }
        /// <summary>
        /// 获取当前画布X比例。
        /// </summary>
        public double CanvasXScale
        {
            get
            {
                // Read-only here; the scale is changed through Zoom, ZoomIn or ZoomOut, and
                // subscribers learn of a change through CanvasScaleChanged.
                return currentGraphManager.XScale;
            }
        }
        /// <summary>
        /// 获取当前画布X比例值。
        /// </summary>
        public int CanvasXValueQuotiety
        {
            get
            {
                // Exposed as an int, whereas GetHorizontalScrollInfo and UpdateHorizontalScroll
                // carry their x value quotiety as a double, so callers mixing the two must
                // convert.
                return currentGraphManager.XValueQuotiety;
            }
        }
        /// <summary>
        /// 获取或设置最大帧。
        /// </summary>
        public int MaxFrame
        {
            get { return currentGraphManager.MaxFrame; }
            set 
            {
                // No range check is done here; the manager decides what happens to nodes or the
                // cursor when the new maximum is smaller than existing content.
                currentGraphManager.MaxFrame = value;
            }
        }
        /// <summary>
        /// 获取上次选中的关键帧。
        /// </summary>
        public int LastSelectedFrame
        {
            // Read-only; the value is whatever frame the manager recorded on its last selection,
            // and no setter exists on this control.
            get { return currentGraphManager.LastSelectedFrame; }
        }
        /// <summary>
        /// 获取或设置当前垂直方向的滚动偏移量。
        /// </summary>
        public double VerticalScrollOffset
        {
            get
            {
                // Unlike most members, the offset is read from the scroll viewer itself rather
                // than from the manager, so it reports the viewer's own current position.
                return scrollViewer.VerticalOffset;
            }
            set 
            {
                // Scrolling is requested on the viewer directly; this setter does not call
                // InvokeVerticalScrollOffsetChanged itself.
                scrollViewer.ScrollToVerticalOffset(value);
            }
        }
        /// <summary>
        /// 获取或设置动画定时器间隔。
        /// </summary>
        public int AnimationInterval
        {
            get
            {
                // ApplicationSetting is used as a type, so the interval is a static value shared
                // by every instance of this control in the process, not a per-control setting.
                return ApplicationSetting.AnimaitonTimerInterval;
            }
            set
            {
                // The shared value is stored before the timer update so that, when the manager
                // refreshes its timer, the stored interval is already the new one.
                ApplicationSetting.AnimaitonTimerInterval = value;
                // Only this control's manager is told to refresh here, even though the setting
                // written on the previous line is shared.
                currentGraphManager.UpdateAnimationTimer();
            }
        }
        /// <summary>
        /// 获取或设置时间轴关键帧。
        /// </summary>
        public int TimeShaftFrame
        {
            get
            {
                return currentGraphManager.TimeShaftFrame;
            }
            set
            {
                // Forwarded without a range check; clamping to MaxFrame, moving the cursor and
                // raising TimeShaftFrameChanged are left to the manager.
                currentGraphManager.TimeShaftFrame = value;
            }
        }
        /// <summary>
        /// 获取或设置是否自动调节序列。
        /// </summary>
        public bool CanAutoAdjustSequence
        {
            get
            {
                return currentGraphManager.CanAutoAdjustSequence;
            }
            set
            {
                // Forwarded unchanged; the control stores none of these behaviour flags itself.
                currentGraphManager.CanAutoAdjustSequence = value;
            }
        }
        /// <summary>
        /// 获取或设置是否可拷贝节点。
        /// </summary>
        public bool CanCopyNode
        {
            get
            {
                return currentGraphManager.CanCopyNode;
            }
            set
            {
                // Forwarded unchanged; the manager decides whether an existing copy operation is
                // affected when this is turned off midway.
                currentGraphManager.CanCopyNode = value;
            }
        }
        /// <summary>
        /// 获取或设置是否在调整节点时强制锁定关键帧绘制控制对象。
        /// </summary>
        public bool LockFrameControlerOnResize
        {
            get
            {
                return currentGraphManager.LockFrameControlerOnResize;
            }
            set
            {
                // Forwarded unchanged; the manager reads this flag while a node is being resized.
                currentGraphManager.LockFrameControlerOnResize = value;
            }
        }
        /// <summary>
        /// 获取或设置是否在调整节点时自动增加新的序列。
        /// </summary>
        public bool AutoAddSequenceWhenAdjustNode
        {
            get
            {
                return currentGraphManager.AutoAddSequenceWhenAdjustNode;
            }
            set
            {
                // Forwarded unchanged; the manager reads this flag while a node is being adjusted.
                currentGraphManager.AutoAddSequenceWhenAdjustNode = value;
            }
        }
        /// <summary>
        /// 获取或设置是否禁止触发事件。
        /// </summary>
        public bool DisableInvokeEvent { get; set; }
        #endregion

        /// <summary>
        /// Gives other types in this assembly access to the named XAML scroll viewer under a
        /// property name; it is internal, so callers outside the assembly cannot reach it.
        /// </summary>
        internal ScrollViewer ScrollViewer
        {
            get
            {
                return this.scrollViewer;
            }
        }
        /// <summary>
        /// Returns the same canvas object that UpdateSequenceCanvasWidth and
        /// UpdateSequenceCanvasHeight resize.
        /// </summary>
        internal Canvas SequenceCanvas
        {
            get
            {
                return this.sequenceCanvas;
            }
        }
        /// <summary>
        /// Returns the named XAML stack panel as it is; no new object is created here.
        /// </summary>
        internal StackPanel SequenceStackPanel
        {
            get
            {
                return this.sequenceStackPanel;
            }
        }
        /// <summary>
        /// 构造函数。
        /// </summary>
        public AnimationTimeShaftControl()
        {
            // InitializeComponent loads the XAML and fills the named fields; it must run before
            // Init, which reads timeShaftControl and scrollViewer and would otherwise see them as
            // null.
            this.InitializeComponent();

            // Until Init has run, currentGraphManager is null and every forwarding member would
            // throw a NullReferenceException, so nothing may be called on the control before this
            // line.
            Init();
        }
        /// <summary>
        /// 初始化。
        /// </summary>
        void Init()
        {
            // The manager receives both this control and the named timeShaftControl element; in
            // this file the field is assigned only here, so one manager serves the control for its
            // whole lifetime.
            currentGraphManager = new GraphManager(this, this.timeShaftControl);
            // Assigning Resources replaces the scroll viewer's whole resource dictionary, so any
            // resources declared directly on it in XAML are dropped in favour of the dictionary
            // from GraphSetting.
            scrollViewer.Resources = GraphSetting.ScrollViewerResourceDictionary;
        }

        #region 触发事件
        /// <summary>
        /// 在关键帧绘制控制对象被添加后触发。
        /// </summary>
        /// <param name="frameControler">关键帧绘制控制对象。</param>
        internal void InvokeAfterFrameControlerAdded(FrameControler frameControler)
        {
            // The guard comes before the subscriber check, so while DisableInvokeEvent is true no
            // args object is built and no handler runs; the notification is not queued for later
            // but lost.
            if (DisableInvokeEvent) return;

            // The null check skips raising when nobody has subscribed, which avoids a
            // NullReferenceException on an empty delegate.
            if (AfterFrameControlerAdded != null)
            {
                // A new args object is built per raise, so each notification hands handlers a
                // fresh instance.
                FrameControlerEventArgs fcde = new FrameControlerEventArgs(frameControler);
                AfterFrameControlerAdded(this, fcde);
            }
        }
        /// <summary>
        /// 在关键帧绘制控制对象被删除前触发。返回是否取消删除。
        /// </summary>
        /// <param name="frameControler">关键帧绘制控制对象。</param>
        internal bool InvokeBeforeFrameControlerRemoved(FrameControler frameControler)
        {
            // false means "do not cancel", so when events are disabled or nobody has subscribed
            // the removal always goes ahead.
            bool result = false;
            if (DisableInvokeEvent) return result;

            if (BeforeFrameControlerRemoved != null)
            {
                FrameControlerEventArgs fcde = new FrameControlerEventArgs(frameControler);
                // With several subscribers, all handlers share the one args object, so each can
                // see and overwrite Cancel left by an earlier handler.
                BeforeFrameControlerRemoved(this, fcde);
                // Cancel is read only after every handler has run, so the last writer decides: if
                // handler A sets it to true and handler B then sets it to false, this method
                // returns false and the removal proceeds.
                result = fcde.Cancel;
            }
            return result;
        }
        /// <summary>
        /// 在关键帧绘制控制对象被删除后触发。
        /// </summary>
        /// <param name="frameControlerGroup">关键帧绘制控制对象组。</param>
        internal void InvokeAfterFrameControlerRemoved(List<FrameControler> frameControlerGroup)
        {
            // The removal notice is raised after the fact, so handlers can no longer stop it; only
            // InvokeBeforeFrameControlerRemoved offers a cancel flag.
            if (DisableInvokeEvent) return;

            if (AfterFrameControlerRemoved != null)
            {
                // The list is handed to the args constructor as given; there is no count check, so
                // an empty list still raises the event.
                FrameControlerGroupEventArgs fcde = new FrameControlerGroupEventArgs(frameControlerGroup);
                AfterFrameControlerRemoved(this, fcde);
            }
        }
        /// <summary>
        /// 在关键帧绘制控制对象移动时触发。
        /// </summary>
        /// <param name="frameControlerGroup">关键帧绘制控制对象组。</param>
        internal void InvokeOnFrameControlerMove(List<FrameControler> frameControlerGroup)
        {
            // Raised while a move is in progress, unlike InvokeAfterFrameControlerMoved, which
            // marks the end of the move.
            if (DisableInvokeEvent) return;

            if (OnFrameControlerMove != null)
            {
                FrameControlerGroupEventArgs fcde = new FrameControlerGroupEventArgs(frameControlerGroup);
                OnFrameControlerMove(this, fcde);
            }
        }
        /// <summary>
        /// 在关键帧绘制控制对象被移动后触发。
        /// </summary>
        /// <param name="frameControlerGroup">关键帧绘制控制对象组。</param>
        internal void InvokeAfterFrameControlerMoved(List<FrameControler> frameControlerGroup)
        {
            if (DisableInvokeEvent) return;

            if (AfterFrameControlerMoved != null)
            {
                // Receives the group as a whole, so a multi-selection move produces one
                // notification, not one per frame controler.
                FrameControlerGroupEventArgs fcde = new FrameControlerGroupEventArgs(frameControlerGroup);
                AfterFrameControlerMoved(this, fcde);
            }
        }
        /// <summary>
        /// 在关键帧绘制控制对象被选择改变后触发。
        /// </summary>
        /// <param name="frameControlerGroup">关键帧绘制控制对象组。</param>
        internal void InvokeSelectedFrameControlerChanged(List<FrameControler> frameControlerGroup)
        {
            // Subject to the same DisableInvokeEvent guard as every other Invoke method, so a
            // selection change made while events are disabled goes unreported.
            if (DisableInvokeEvent) return;

            if (SelectedFrameControlerChanged != null)
            {
                FrameControlerGroupEventArgs fcde = new FrameControlerGroupEventArgs(frameControlerGroup);
                SelectedFrameControlerChanged(this, fcde);
            }
        }
        /// <summary>
        /// 在关键帧绘制控制对象可视状态改变后触发。
        /// </summary>
        /// <param name="frameControlerGroup">关键帧绘制控制对象组。</param>
        internal void InvokeFrameControlerVisibleChanged(List<FrameControler> frameControlerGroup)
        {
            if (DisableInvokeEvent) return;

             if (FrameControlerVisibleChanged != null)
            {
                // The whole group is passed along, so one visibility change that touches several
                // frame controlers produces one notification.
                FrameControlerGroupEventArgs fcde = new FrameControlerGroupEventArgs(frameControlerGroup);
                FrameControlerVisibleChanged(this, fcde);
            }
        }

        /// <summary>
        /// 在关键帧节点对象被添加后触发。
        /// </summary>
        /// <param name="nodeElement">关键帧节点对象。</param>
        internal void InvokeAfterNodeAdded(NodeElement nodeElement)
        {
            // Subject to the DisableInvokeEvent guard, so nodes added while events are disabled,
            // for example during bulk work, produce no AfterNodeAdded.
            if (DisableInvokeEvent) return;

            if (AfterNodeAdded != null)
            {
                NodeElementEventArgs fcde = new NodeElementEventArgs(nodeElement);
                AfterNodeAdded(this, fcde);
            }
        }
        /// <summary>
        /// 在关键帧节点对象被删除前触发。返回是否取消删除。
        /// </summary>
        /// <param name="nodeElement">关键帧节点对象。</param>
        internal bool InvokeBeforeNodeRemoved(NodeElement nodeElement)
        {
            // Same cancel contract as the frame controler version: disabled events or no
            // subscriber mean the node removal proceeds.
            bool result = false;
            if (DisableInvokeEvent) return result;

            if (BeforeNodeRemoved != null)
            {
                NodeElementEventArgs fcde = new NodeElementEventArgs(nodeElement);
               BeforeNodeRemoved(this, fcde);
                // Cancel is read after all handlers have run, so the last handler to write it
                // decides whether the node stays.
                result = fcde.Cancel;
            }
            return result;
        }
        /// <summary>
        /// 在关键帧节点对象被删除后触发。
        /// </summary>
        /// <param name="nodeElement">关键帧节点对象。</param>
        internal void InvokeAfterNodeRemoved(NodeElement nodeElement)
        {
            // Raised after removal with the removed node, so handlers can still read its
            // properties but it is no longer part of the timeline.
            if (DisableInvokeEvent) return;

            if (AfterNodeRemoved != null)
            {
                NodeElementEventArgs fcde = new NodeElementEventArgs(nodeElement);
                AfterNodeRemoved(this, fcde);
            }
        }
        /// <summary>
        /// 在关键帧节点对象移动时触发。
        /// </summary>
        /// <param name="nodeElement">关键帧节点对象。</param>
        internal void InvokeOnNodeMove(NodeElement nodeElement)
        {
            // OnNodeMove carries a single node, while AfterNodeMoved below carries a list, so
            // subscribers to both receive different argument shapes.
            if (DisableInvokeEvent) return;

            if (OnNodeMove != null)
            {
                NodeElementEventArgs fcde = new NodeElementEventArgs(nodeElement);
                OnNodeMove(this, fcde);
            }
        }
        /// <summary>
        /// 在关键帧节点对象移动后触发。
        /// </summary>
        /// <param name="nodeElementGroup">关键帧节点对象组。</param>
        internal void InvokeAfterNodeMoved(List<NodeElement> nodeElementGroup)
        {
            // Takes the whole moved group, so handlers learn about a multi-node move through one
            // event.
            if (DisableInvokeEvent) return;

            if (AfterNodeMoved != null)
            {
                NodeElementGroupEventArgs fcde = new NodeElementGroupEventArgs(nodeElementGroup);
                AfterNodeMoved(this, fcde);
            }
        }
        /// <summary>
        /// 在节点被选中后触发。
        /// </summary>
        /// <param name="nodeElementGroup">关键帧节点对象组。</param>
        internal void InvokeAfterNodeSelected(List<NodeElement> nodeElementGroup)
        {
            // The list passed in is forwarded as given, so handlers see exactly the group the
            // caller supplies.
            if (DisableInvokeEvent) return;

            if (AfterNodeSelected != null)
            {
                NodeElementGroupEventArgs fcde = new NodeElementGroupEventArgs(nodeElementGroup);
                AfterNodeSelected(this, fcde);
            }
        }
        /// <summary>
        /// 在关键帧节点对象调整宽度时触发。
        /// </summary>
        /// <param name="nodeElement">关键帧节点对象。</param>
        internal void InvokeOnNodeResize(NodeElement nodeElement)
        {
            // Raised during the resize, before InvokeAfterNodeResized reports the end of the
            // operation.
            if (DisableInvokeEvent) return;

            if (OnNodeResize != null)
            {
                NodeElementEventArgs fcde = new NodeElementEventArgs(nodeElement);
                OnNodeResize(this, fcde);
            }
        }
        /// <summary>
        /// 在关键帧节点对象调整宽度完成后触发。
        /// </summary>
        /// <param name="nodeElement">关键帧节点对象。</param>
        internal void InvokeAfterNodeResized(NodeElement nodeElement)
        {
            if (DisableInvokeEvent) return;

            if (AfterNodeResized != null)
            {
                // Carries only the node, so handlers read its final size from the node itself.
                NodeElementEventArgs fcde = new NodeElementEventArgs(nodeElement);
                AfterNodeResized(this, fcde);
            }
        }
        /// <summary>
        /// 在节点被双击后触发。
        /// </summary>
        /// <param name="nodeElement">关键帧节点对象。</param>
        internal void InvokeOnNodeDoubleClick(NodeElement nodeElement)
        {
            // Only builds the args and raises; this method itself changes nothing on the node.
            if (DisableInvokeEvent) return;

            if (OnNodeDoubleClick != null)
            {
                NodeElementEventArgs fcde = new NodeElementEventArgs(nodeElement);
                OnNodeDoubleClick(this, fcde);
            }
        }
        /// <summary>
        /// 在节点名称被改变后触发。
        /// </summary>
        /// <param name="nodeElement">关键帧节点对象。</param>
        internal void InvokeNodeNameChanged(NodeElement nodeElement)
        {
            // The args carry the node rather than the old and new names, so handlers read the
            // current name from the node.
            if (DisableInvokeEvent) return;

            if (NodeNameChanged != null)
            {
                NodeElementEventArgs fcde = new NodeElementEventArgs(nodeElement);
                NodeNameChanged(this, fcde);
            }
        }
        /// <summary>
        /// 在节点被分割后触发。
        /// </summary>
        /// <param name="originNode">原始的节点。</param>
        /// <param name="newNode">新的节点。</param>
        /// <param name="cutNodeType">分割节点类型。</param>
        internal void InvokeAfterNodeSplited(NodeElement originNode, NodeElement newNode, int cutNodeType)
        {
            // cutNodeType is passed through as an int with no range check here; its meaning is
            // shared with the split type taken by SplitNodeElement and BeginSplitNode.
            if (DisableInvokeEvent) return;

            if (AfterNodeSplited != null)
            {
                // The args hold both the original node and the new node, so handlers can update
                // data for both halves from one notification.
                NodeElementSplitEventArgs ncee = new NodeElementSplitEventArgs(originNode, newNode, cutNodeType);
                AfterNodeSplited(this, ncee);
            }
        }
        /// <summary>
        /// 在节点被拷贝后触发。
        /// </summary>
        /// <param name="sequenceGroupElement">节点拷贝后所在的序列组。</param>
        /// <param name="frameOffset">节点拷贝时的关键帧偏移。</param>
        internal void InvokeAfterNodeCopied(SequenceGroupElement sequenceGroupElement, int frameOffset)
        {
            // The args carry the target sequence group and the frame offset, not the copied nodes
            // themselves.
            if (DisableInvokeEvent) return;

            if (AfterNodeCopied != null)
            {
                NodeElementCopyEventArgs ncee = new NodeElementCopyEventArgs(sequenceGroupElement, frameOffset);
                AfterNodeCopied(this, ncee);
            }
        }

        /// <summary>
        /// 在拖动元素进入边界时触发。
        /// </summary>
        /// <param name="element">元素对象。</param>
        /// <param name="frame">当前关键帧。</param>
        /// <param name="dragEventArgs">拖拽事件参数。</param>
        public void InvokeOnElementDragEnter(object element, int frame, DragEventArgs dragEventArgs)
        {
            // Public, unlike most Invoke methods, so code outside the assembly can raise this
            // event; it is still silenced by DisableInvokeEvent.
            if (DisableInvokeEvent) return;

            if (OnElementDragEnter != null)
            {
                // element is typed as object, so handlers must cast it to whatever element type
                // they expect; the frame and the original DragEventArgs are passed through
                // unchanged.
                ElementDragEventArgs edea = new ElementDragEventArgs(element, frame, dragEventArgs);
                OnElementDragEnter(this, edea);
            }
        }
        /// <summary>
        /// 拖动元素结束时触发。
        /// </summary>
        /// <param name="element">元素对象。</param>
        /// <param name="frame">当前关键帧。</param>
        /// <param name="dragEventArgs">拖拽事件参数。</param>
        public void InvokeOnElementDragDrop(object element, int frame, DragEventArgs dragEventArgs)
        {
            // Same as the enter variant: public, gated by DisableInvokeEvent and passing the drag
            // args through unchanged, so a handler can read the dropped data from them.
            if (DisableInvokeEvent) return;

            if (OnElementDragDrop != null)
            {
                ElementDragEventArgs edea = new ElementDragEventArgs(element, frame, dragEventArgs);
                OnElementDragDrop(this, edea);
            }
        }
        /// <summary>
        /// 在序列对象被添加后触发。
        /// </summary>
        /// <param name="sequenceElement">序列对象。</param>
        internal void InvokeAfterSequenceAdded(SequenceElement sequenceElement)
        {
            // Raised with the new sequence; AddSequenceElement returns its index to the caller
            // directly.
            if (DisableInvokeEvent) return;

            if (AfterSequenceAdded != null)
            {
                SequenceElementEventArgs msea = new SequenceElementEventArgs(sequenceElement);
                AfterSequenceAdded(this, msea);
            }
        }
        /// <summary>
        /// 在序列对象被删除前触发。返回是否取消删除。
        /// </summary>
        /// <param name="sequenceElement">序列对象。</param>
        internal bool InvokeBeforeSequenceRemoved(SequenceElement sequenceElement)
        {
            // Same cancel contract as the other Before methods: disabled events or no subscriber
            // mean the sequence is removed.
            bool result = false;
            if (DisableInvokeEvent) return result;

            if (BeforeSequenceRemoved != null)
            {
                SequenceElementEventArgs msea = new SequenceElementEventArgs(sequenceElement);
                BeforeSequenceRemoved(this, msea);
                // The shared args object lets handlers see each other's Cancel value; the one left
                // after the last handler is returned.
                result = msea.Cancel;
            }
            return result;
        }
        /// <summary>
        /// 在序列对象被删除后触发。
        /// </summary>
        /// <param name="sequenceElement">序列对象。</param>
        internal void InvokeAfterSequenceRemoved(SequenceElement sequenceElement)
        {
            if (DisableInvokeEvent) return;

            if (AfterSequenceRemoved != null)
            {
                SequenceElementEventArgs msea = new SequenceElementEventArgs(sequenceElement);
                AfterSequenceRemoved(this, msea);
            }
        }
        /// <summary>
        /// 在序列对象被选择后触发。
        /// </summary>
        /// <param name="sequenceElement">序列对象。</param>
        internal void InvokeSelectedSequenceChanged(SequenceElement sequenceElement)
        {
            // The args carry the newly selected sequence; GetSelectedSequenceElement returns the
            // same selection on demand.
            if (DisableInvokeEvent) return;

            if (SelectedSequenceChanged != null)
            {
                SequenceElementEventArgs msea = new SequenceElementEventArgs(sequenceElement);
                SelectedSequenceChanged(this, msea);
            }
        }
        /// <summary>
        /// 在序列对象名称改变后触发。
        /// </summary>
        /// <param name="sequenceElement">序列对象。</param>
        internal void InvokeSequenceNameChanged(SequenceElement sequenceElement)
        {
            // Carries only the sequence, so handlers read the new name from it.
            if (DisableInvokeEvent) return;

            if (SequenceNameChanged != null)
            {
                SequenceElementEventArgs msea = new SequenceElementEventArgs(sequenceElement);
                SequenceNameChanged(this, msea);
            }
        }
        /// <summary>
        /// 在序列对象可视状态改变后触发。
        /// </summary>
        /// <param name="sequenceElement">序列对象。</param>
        internal void InvokeSequenceVisibleChanged(SequenceElement sequenceElement)
        {
            // Raised per sequence, unlike the frame controler visibility event, which carries a
            // group.
            if (DisableInvokeEvent) return;

            if (SequenceVisibleChanged != null)
            {
                SequenceElementEventArgs msea = new SequenceElementEventArgs(sequenceElement);
                SequenceVisibleChanged(this, msea);
            }
        }

        /// <summary>
        /// 在序列组对象添加后触发。
        /// </summary>
        /// <param name="sequenceGroupElement">序列组对象。</param>
        internal void InvokeAfterSequenceGroupAdded(SequenceGroupElement sequenceGroupElement)
        {
            // Raised with the new group; AddSequenceGroupElement returns its index to the caller
            // directly.
            if (DisableInvokeEvent) return;

            if (AfterSequenceGroupAdded != null)
            {
                SequenceGroupElementEventArgs msea = new SequenceGroupElementEventArgs(sequenceGroupElement);
                AfterSequenceGroupAdded(this, msea);
            }
        }
        /// <summary>
        /// 在序列组对象删除前触发。返回是否取消删除。
        /// </summary>
        /// <param name="sequenceGroupElement">序列组对象。</param>
        internal bool InvokeBeforeSequenceGroupRemoved(SequenceGroupElement sequenceGroupElement)
        {
            // Same cancel contract as the other Before methods; returning true tells the caller to
            // keep the sequence group.
            bool result = false;
            if (DisableInvokeEvent) return result;

            if (BeforeSequenceGroupRemoved != null)
            {
                SequenceGroupElementEventArgs msea = new SequenceGroupElementEventArgs(sequenceGroupElement);
                BeforeSequenceGroupRemoved(this, msea);
                // The value left in Cancel after the last handler runs is the one returned.
                result = msea.Cancel;
            }
            return result;
        }
        /// <summary>
        /// 在序列组对象删除后触发。
        /// </summary>
        /// <param name="sequenceGroupElement">序列组对象。</param>
        internal void InvokeAfterSequenceGroupRemoved(SequenceGroupElement sequenceGroupElement)
        {
            if (DisableInvokeEvent) return;

            if (AfterSequenceGroupRemoved != null)
            {
                SequenceGroupElementEventArgs msea = new SequenceGroupElementEventArgs(sequenceGroupElement);
                AfterSequenceGroupRemoved(this, msea);
            }
        }
        /// <summary>
        /// 在序列组对象被选择后触发。
        /// </summary>
        /// <param name="sequenceGroupElement">序列组对象。</param>
        internal void InvokeSelectedSequenceGroupChanged(SequenceGroupElement sequenceGroupElement)
        {
            // Carries a single group even though several groups can be selected;
            // GetSelectedSequenceGroupElementGroup returns the full selection.
            if (DisableInvokeEvent) return;

            if (SelectedSequenceGroupChanged != null)
            {
                SequenceGroupElementEventArgs msea = new SequenceGroupElementEventArgs(sequenceGroupElement);
                SelectedSequenceGroupChanged(this, msea);
            }
        }
        /// <summary>
        /// 在序列组对象名称改变后触发。
        /// </summary>
        /// <param name="sequenceGroupElement">序列组对象。</param>
        internal void InvokeSequenceGroupNameChanged(SequenceGroupElement sequenceGroupElement)
        {
            if (DisableInvokeEvent) return;

            if (SequenceGroupNameChanged != null)
            {
                SequenceGroupElementEventArgs msea = new SequenceGroupElementEventArgs(sequenceGroupElement);
                SequenceGroupNameChanged(this, msea);
            }
        }
        /// <summary>
        /// 在序列组对象背景颜色改变后触发。
        /// </summary>
        /// <param name="sequenceGroupElement">序列组对象。</param>
        internal void InvokeSequenceGroupBackColorChanged(SequenceGroupElement sequenceGroupElement)
        {
            // The args do not carry the colour, so handlers read the new background from the group
            // itself.
            if (DisableInvokeEvent) return;

            if (SequenceGroupBackColorChanged != null)
            {
                SequenceGroupElementEventArgs msea = new SequenceGroupElementEventArgs(sequenceGroupElement);
                SequenceGroupBackColorChanged(this, msea);
            }
        }
        /// <summary>
        /// 在序列组对象可视状态改变后触发。
        /// </summary>
        /// <param name="sequenceGroupElement">序列组对象。</param>
        internal void InvokeSequenceGroupVisibleChanged(SequenceGroupElement sequenceGroupElement)
        {
            // Raised per sequence group, with the group whose visibility changed.
            if (DisableInvokeEvent) return;

            if (SequenceGroupVisibleChanged != null)
            {
                SequenceGroupElementEventArgs msea = new SequenceGroupElementEventArgs(sequenceGroupElement);
                SequenceGroupVisibleChanged(this, msea);
            }
        }
        /// <summary>
        /// 在序列组对象交换后触发。
        /// </summary>
        /// <param name="sequenceGroupElement1">待交换的一个序列组对象。</param>
        /// <param name="sequenceGroupElement2">待交换的另一个序列组对象。</param>
        internal void InvokeSequenceGroupExchanged(SequenceGroupElement sequenceGroupElement1, SequenceGroupElement sequenceGroupElement2)
        {
            // Raised after ExchangeSequenceGroupElement has done its work, unless events are
            // disabled.
            if (DisableInvokeEvent) return;

            if (SequenceGroupExchanged != null)
            {
                // The two groups are placed into the args in the order received, so handlers see
                // them as first and second.
                SequenceGroupElementCoupleEventArgs msea = new SequenceGroupElementCoupleEventArgs(sequenceGroupElement1, sequenceGroupElement2);
                SequenceGroupExchanged(this, msea);
            }
        }

        /// <summary>
        /// 在回放器组对象添加后触发。
        /// </summary>
        /// <param name="playerGroupElement">回放器组对象。</param>
        internal void InvokeAfterPlayerGroupAdded(PlayerGroupElement playerGroupElement)
        {
            // Raised with the new player group; AddPlayerGroupElement returns its index directly.
            if (DisableInvokeEvent) return;

            if (AfterPlayerGroupAdded != null)
            {
                PlayerGroupElementEventArgs msea = new PlayerGroupElementEventArgs(playerGroupElement);
                AfterPlayerGroupAdded(this, msea);
            }
        }
        /// <summary>
        /// 在回放器组对象删除前触发。返回是否取消删除。
        /// </summary>
        /// <param name="playerGroupElement">回放器组对象。</param>
        internal bool InvokeBeforePlayerGroupRemoved(PlayerGroupElement playerGroupElement)
        {
            // Same cancel contract as the other Before methods: disabled events or no subscriber
            // mean the player group is removed.
            bool result = false;
            if (DisableInvokeEvent) return result;

            if (BeforePlayerGroupRemoved != null)
            {
                PlayerGroupElementEventArgs msea = new PlayerGroupElementEventArgs(playerGroupElement);
                BeforePlayerGroupRemoved(this, msea);
                // The Cancel value after the last handler has run is returned to the caller.
                result = msea.Cancel;
            }
            return result;
        }
        /// <summary>
        /// 在回放器组对象删除后触发。
        /// </summary>
        /// <param name="playerGroupElement">回放器组对象。</param>
        internal void InvokeAfterPlayerGroupRemoved(PlayerGroupElement playerGroupElement)
        {
            if (DisableInvokeEvent) return;

            if (AfterPlayerGroupRemoved != null)
            {
                // Raised after removal, so the player group passed in is no longer part of the
                // timeline.
                PlayerGroupElementEventArgs msea = new PlayerGroupElementEventArgs(playerGroupElement);
                AfterPlayerGroupRemoved(this, msea);
            }
        }
        /// <summary>
        /// 在回放器组对象被选择后触发。
        /// </summary>
        /// <param name="playerGroupElement">回放器组对象。</param>
        internal void InvokeSelectedPlayerGroupChanged(PlayerGroupElement playerGroupElement)
        {
            if (DisableInvokeEvent) return;

            if (SelectedPlayerGroupChanged != null)
            {
                // Carries the newly selected player group; SelectPlayerGroupElement is the public
                // way to trigger this.
                PlayerGroupElementEventArgs msea = new PlayerGroupElementEventArgs(playerGroupElement);
                SelectedPlayerGroupChanged(this, msea);
            }
        }
        /// <summary>
        /// 在回放器组对象名称改变后触发。
        /// </summary>
        /// <param name="playerGroupElement">回放器组对象。</param>
        internal void InvokePlayerGroupNameChanged(PlayerGroupElement playerGroupElement)
        {
            if (DisableInvokeEvent) return;

            if (PlayerGroupNameChanged != null)
            {
                // Carries only the group, so handlers read the new name from it.
                PlayerGroupElementEventArgs msea = new PlayerGroupElementEventArgs(playerGroupElement);
                PlayerGroupNameChanged(this, msea);
            }
        }
        /// <summary>
        /// 在回放器组对象可视状态改变后触发。
        /// </summary>
        /// <param name="playerGroupElement">回放器组对象。</param>
        internal void InvokePlayerGroupVisibleChanged(PlayerGroupElement playerGroupElement)
        {
            if (DisableInvokeEvent) return;

            if (PlayerGroupVisibleChanged != null)
            {
                // Raised with the group whose visibility changed.
                PlayerGroupElementEventArgs msea = new PlayerGroupElementEventArgs(playerGroupElement);
                PlayerGroupVisibleChanged(this, msea);
            }
        }
        /// <summary>
        /// 在时间轴关键帧改变后触发。
        /// </summary>
        internal void InvokeTimeShaftFrameChanged()
        {
            if (DisableInvokeEvent) return;

            if (TimeShaftFrameChanged != null)
            {
                // These plain events carry no data, so subscribers read the new state back through
                // properties such as TimeShaftFrame.
                EventArgs tsfcea = new EventArgs();
                TimeShaftFrameChanged(this, tsfcea);
            }
        }
        /// <summary>
        /// 在垂直方向的滚动偏移量改变后触发。
        /// </summary>
        internal void InvokeVerticalScrollOffsetChanged()
        {
            if (DisableInvokeEvent) return;

            if (VerticalScrollOffsetChanged != null)
            {
                // Handlers read the new position from VerticalScrollOffset, because the args carry
                // nothing.
                EventArgs sea = new EventArgs();
                VerticalScrollOffsetChanged(this, sea);
            }
        }
        /// <summary>
        /// 在编辑器控件加载完成后触发。
        /// </summary>
        internal void InvokeOnEditorLoaded()
        {
            if (DisableInvokeEvent) return;

            // In this file it is called from UserControl_Loaded, so it also depends on
            // DisableInvokeEvent being false at load time.
            if (OnEditorLoaded != null)
            {
                EventArgs sea = new EventArgs();
                OnEditorLoaded(this, sea);
            }
        }
        /// <summary>
        /// 在画布的缩放大小改变后触发。
        /// </summary>
        internal void InvokeCanvasScaleChanged()
        {
            if (DisableInvokeEvent) return;

            if (CanvasScaleChanged != null)
            {
                // Handlers read the new scale from CanvasXScale and CanvasXValueQuotiety.
                EventArgs sea = new EventArgs();
                CanvasScaleChanged(this, sea);
            }
        }
        /// <summary>
        /// 在编辑器控件有按键按下后触发。
        /// </summary>
        /// <param name="e">键盘事件参数。</param>
        internal void InvokeOnEditorKeyDown(KeyEventArgs e)
        {
            if (DisableInvokeEvent) return;

            if (OnEditorKeyDown != null)
            {
                // The incoming KeyEventArgs instance is passed on as is, so a handler that sets
                // e.Handled marks the original routed key event as handled.
                OnEditorKeyDown(this, e);
            }
        }
        /// <summary>
        /// 在编辑器控件有按键弹起后触发。
        /// </summary>
        /// <param name="e">键盘事件参数。</param>
        internal void InvokeOnEditorKeyUp(KeyEventArgs e)
        {
            if (DisableInvokeEvent) return;

            if (OnEditorKeyUp != null)
            {
                // As with key down, handlers receive the same KeyEventArgs object, so their
                // changes to it are visible to whoever raised it.
                OnEditorKeyUp(this, e);
            }
        }
        /// <summary>
        /// 在ScrollViewer滚动视图改变后触发。
        /// </summary>
        internal void InvokeScrollChanged(ScrollChangedEventArgs e)
        {
            if (DisableInvokeEvent) return;

            if (ScrollChanged != null)
            {
                // The ScrollChangedEventArgs are forwarded unchanged, but the sender handlers see
                // is this control rather than the scroll viewer.
                ScrollChanged(this, e);
            }
        }
        #endregion



        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // The signature matches a SizeChanged handler; e.NewSize is the sender's new size, and
            // the manager sizes the sequence canvas from it.
            currentGraphManager.AdjustSequenceCanvasSize(e.NewSize);
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // WPF can raise Loaded more than once, for example when the control is removed from
            // and re-added to the visual tree, so OnEditorLoaded may fire repeatedly.
            InvokeOnEditorLoaded();
        }

        #region 序列组接口
        /// <summary>
        /// 获取当前选中的序列组对象。
        /// </summary>
        /// <returns>序列组对象。</returns>
        public SequenceGroupElement GetSelectedSequenceGroupElement()
        {
            // The manager's current value is returned as is; no new object is created here.
            SequenceGroupElement result = currentGraphManager.SelectedSequenceGroupElement;
            return result;
        }
        /// <summary>
        /// 选中指定索引的序列组。
        /// </summary>
        /// <param name="id">序列组索引。</param>
        public void SelectSequenceGroupElement(int id)
        {
            // Selects by a single index; the list overload below accepts several indexes at once.
            currentGraphManager.SelectSequenceGroupElement(id);
        }
        /// <summary>
        /// 选中指定索引的序列组。
        /// </summary>
        /// <param name="idGroup">序列组索引组。</param>
        public void SelectSequenceGroupElement(List<int> idGroup)
        {
            // The index list is handed to the manager unchanged; how it treats an empty list or
            // unknown indexes is decided there.
            currentGraphManager.SelectSequenceGroupElement(idGroup);
        }
        /// <summary>
        /// 增加一个序列组对象。
        /// </summary>
        /// <param name="playerGroupID">每个回放器都有一个小组，使用-1作为默认值。</param>
        /// <returns>最终的序列组对象id。</returns>
        public int AddSequenceGroupElement(int playerGroupID)
        {
            // The manager assigns the index; callers should keep the returned value to refer to
            // the group later.
            int result = currentGraphManager.AddSequenceGroupElement(playerGroupID);
            return result;
        }
        /// <summary>
        /// 删除一个序列组对象。
        /// </summary>
        /// <param name="id">序列组对象索引。</param>
        public void RemoveSequenceGroupElement(int id)
        {
             // Removal goes through the manager, which can use InvokeBeforeSequenceGroupRemoved to
             // let handlers cancel it.
             currentGraphManager.RemoveSequenceGroupElement(id);
        }
        /// <summary>
        /// 通过索引获取指定的序列组对象。
        /// </summary>
        /// <param name="id">序列组对象索引。</param>
        /// <returns>序列组对象。</returns>
        public SequenceGroupElement GetSequenceGroupElement(int id)
        {
            // Lookup is by index through the manager; this method adds no handling of its own for
            // an unknown index.
            SequenceGroupElement result = currentGraphManager.GetSequenceGroupElement(id);
            return result;
        }
        /// <summary>
        /// 通过特定属性来寻找符合的所有序列组对象。
        /// </summary>
        /// <returns>符合的所有序列组对象。</returns>
        public List<SequenceGroupElement> GetSequenceGroupElement(FindSequenceGroupElement findSequenceGroupElement)
        {
            // A fresh list is built on every call, so the result is never null and is empty when
            // no player group holds a match.
            List<SequenceGroupElement> result = new List<SequenceGroupElement>();
            // Walks every player group in the manager's data, so matches from all groups are
            // collected in that collection's enumeration order.
            foreach (PlayerGroupElement playerGroupElement in currentGraphManager.PlayerGroupElementData.Values)
            {
                List<SequenceGroupElement> temp = playerGroupElement.GetSequenceGroupElement(findSequenceGroupElement);
                // Each group's result must be non-null, because List.AddRange throws an
                // ArgumentNullException when given null.
                result.AddRange(temp);
            }
            return result;
        }
        /// <summary>
        /// 获取当前选择的序列组控制对象组。
        /// </summary>
        /// <returns>序列组控制对象组。</returns>
        public List<SequenceGroupElement> GetSelectedSequenceGroupElementGroup()
        {
            // Whatever list the manager's property returns is handed back unchanged; this method
            // creates no new list.
            List<SequenceGroupElement> result = currentGraphManager.SelectedSequenceGroupElementGroup;
            return result;
        }
        #endregion

        #region 序列接口
        /// <summary>
        /// 增加一个序列对象。
        /// </summary>
        /// <param name="sequenceGroupID">序列所属的序列组索引。</param>
        /// <param name="typeID">序列类型。</param>
        /// <returns>最终可使用的序列对象索引。</returns>
        public int AddSequenceElement(int sequenceGroupID, int typeID)
        {
            // The sequence is created inside the group identified by sequenceGroupID; the returned
            // index is the handle for later calls such as GetSequenceElement.
            int result = currentGraphManager.AddSequenceElement(sequenceGroupID, typeID);
            return result;
        }
        /// <summary>
        /// 删除当前选择的序列对象。
        /// </summary>
        public void RemoveSelectedSequenceElement()
        {
            // Acts on the current selection, so nothing is removed by this call alone when no
            // sequence is selected.
            currentGraphManager.RemoveSelectedSequenceElement();
        }
        /// <summary>
        /// 删除一个序列对象。
        /// </summary>
        /// <param name="id">序列索引。</param>
        public void RemoveSequenceElement(int id)
        {
            // Removes by index; the manager can consult InvokeBeforeSequenceRemoved so that
            // handlers get a chance to cancel.
            currentGraphManager.RemoveSequenceElement(id);
        }
        /// <summary>
        /// 获取当前选择的序列对象。
        /// </summary>
        /// <returns>序列对象。</returns>
        public SequenceElement GetSelectedSequenceElement()
        {
            // The manager's selected sequence is returned as is, with no copy made here.
            SequenceElement result = currentGraphManager.SelectedSequenceElement;
            return result;
        }
        /// <summary>
        /// 通过序列索引获取对应的序列对象。
        /// </summary>
        /// <param name="id">序列索引。</param>
        /// <returns>序列对象。</returns>
        public SequenceElement GetSequenceElement(int id)
        {
            // Lookup by index is done entirely by the manager.
            SequenceElement result = currentGraphManager.GetSequenceElement(id);
            return result;
        }
        /// <summary>
        /// 选中指定索引的序列。
        /// </summary>
        /// <param name="id">序列索引。</param>
        public void SelectSequenceElement(int id)
        {
            // Selecting programmatically goes through the same manager path as other selection
            // changes.
            currentGraphManager.SelectSequenceElement(id);
        }
        #endregion

        #region 节点接口
        /// <summary>
        /// 增加一个节点对象。
        /// </summary>
        /// <param name="sequenceGroupID">序列组索引。</param>
        /// <param name="typeID">类型索引。</param>
        /// <returns>最终生成的节点对象索引。</returns>
        public int AddNodeElement(int sequenceGroupID, int typeID)
        {
            // This overload works from a sequence group and a type, while the next one takes the
            // target sequence directly.
            int result = currentGraphManager.AddNodeElement(sequenceGroupID, typeID);
            return result;
        }
        /// <summary>
        /// 增加一个指定序列索引的节点对象。
        /// </summary>
        /// <param name="sequenceID">序列索引。</param>
        /// <returns>最终生成的节点对象索引。</returns>
        public int AddNodeElement(int sequenceID)
        {
            // Targets an existing sequence by index; the returned node index is the handle for
            // GetNodeElement, SelectNodeElement and SplitNodeElement.
            int result = currentGraphManager.AddNodeElement(sequenceID);
            return result;
        }
        /// <summary>
        /// 删除当前选择的节点对象。
        /// </summary>
        public void RemoveSelectedNodeElement()
        {
            // Acts on the current selection, which can contain several nodes.
            currentGraphManager.RemoveSelectedNodeElement();
        }
        /// <summary>
        /// 删除一个节点对象。
        /// </summary>
        /// <param name="id">节点索引。</param>
        public void RemoveNodeElement(int id)
        {
            // Removes by index; the manager can consult InvokeBeforeNodeRemoved so that handlers
            // get a chance to cancel.
            currentGraphManager.RemoveNodeElement(id);
        }
        /// <summary>
        /// 获取当前选择的节点对象。
        /// </summary>
        public List<NodeElement> GetSelectedNodeElementGroup()
        {
            // The manager's list is returned directly; this method creates no new list.
            List<NodeElement> result = currentGraphManager.SelectedNodeElementGroup;
            return result;
        }
        /// <summary>
        /// 通过节点索引获取对应的节点对象。
        /// </summary>
        /// <param name="id">节点索引。</param>
        /// <returns>节点对象。</returns>
        public NodeElement GetNodeElement(int id)
        {
            // Lookup by index is done entirely by the manager.
            NodeElement result = currentGraphManager.GetNodeElement(id);
            return result;
        }
        /// <summary>
        /// 选中指定索引的节点。
        /// </summary>
        /// <param name="id">节点索引。</param>
        public void SelectNodeElement(int id)
        {
            // Selects a single node; ClearSelectedNodeElementGroup below empties the selection
            // again.
            currentGraphManager.SelectNodeElement(id);
        }
        /// <summary>
        /// 清除选择的节点对象组。
        /// </summary>
        public void ClearSelectedNodeElementGroup()
        {
            // Clears the manager's selection group.
            currentGraphManager.ClearSelectedNodeElementGroup();
        }
        /// <summary>
        /// 分割指定节点。
        /// </summary>
        /// <param name="id">节点索引。</param>
        /// <param name="frameFromNode">相对于节点起始位置的帧偏移。</param>
        /// <param name="splitNodeType">分割的类型。</param>
        /// <returns>分割操作是否成功。</returns>
        public bool SplitNodeElement(int id, int frameFromNode, int splitNodeType)
        {
            // The split position is relative to the node start: for a node starting at frame 20, a
            // frameFromNode of 5 splits at frame 25; the result reports whether the manager
            // carried out the split.
            bool result = currentGraphManager.SplitNodeElement(id, frameFromNode, splitNodeType);
            return result;
        }
        #endregion

        #region 关键帧接口
        /// <summary>
        /// 删除当前选择的关键帧绘制控制对象。
        /// </summary>
        public void RemoveSelectedFrameControler()
        {
            // Acts on the current frame controler selection.
            currentGraphManager.RemoveSelectedFrameControler();
        }
        /// <summary>
        /// 选择指定的关键帧绘制控制对象。
        /// </summary>
        /// <param name="frame">关键帧。</param>
        public void SelectFrameControlerByFrame(int frame)
        {
            // Selects by frame value rather than by an index.
            currentGraphManager.SelectFrameControlerByFrame(frame);
        }
        /// <summary>
        /// 选择指定的关键帧绘制控制对象。
        /// </summary>
        /// <param name="frameGroup">关键帧组。</param>
        public void SelectFrameControlerByFrame(List<int> frameGroup)
        {
            // The list overload hands the whole frame list to the manager in one call.
            currentGraphManager.SelectFrameControlerByFrame(frameGroup);
        }
        /// <summary>
        /// 跳转至下一个可见的关键帧。
        /// </summary>
        public void GotoNextKeyFrame()
        {
            // The manager decides which frames count as visible key frames and moves there.
            currentGraphManager.GotoNextKeyFrame();
        }
        /// <summary>
        /// 跳转至前一个可见的关键帧。
        /// </summary>
        public void GotoPreviousKeyFrame()
        {
            // Mirrors GotoNextKeyFrame in the other direction.
            currentGraphManager.GotoPreviousKeyFrame();
        }
        /// <summary>
        /// 刷新关键帧绘制控制对象。
        /// </summary>
        public void RefreshFrameControler()
        {
            // The control refresh comes first, followed by the canvas counterpart; the public
            // method always pairs the two.
            currentGraphManager.RefreshFrameControlerControl();
            // Skipping this second call would leave the canvas part not refreshed by this method.
            currentGraphManager.RefreshCanvasFrameControlerControl();
        }
        #endregion

        #region 回放器组接口
        /// <summary>
        /// 增加一个回放器组对象。
        /// </summary>
        /// <returns>最终生成的回放器组对象索引。</returns>
        public int AddPlayerGroupElement()
        {
            // The returned index is the playerGroupID that AddSequenceGroupElement expects.
            int result = currentGraphManager.AddPlayerGroupElement();
            return result;
        }
        /// <summary>
        /// 删除一个回放器组对象。
        /// </summary>
        /// <param name="id">回放器组索引。</param>
        public void RemovePlayerGroupElement(int id)
        {
            // Removal goes through the manager, which can consult InvokeBeforePlayerGroupRemoved
            // so handlers get a chance to cancel.
            currentGraphManager.RemovePlayerGroupElement(id);
        }
        /// <summary>
        /// 通过回放器组索引获取对应的回放器组对象。
        /// </summary>
        /// <param name="id">回放器组索引。</param>
        /// <returns>回放器组对象。</returns>
        public PlayerGroupElement GetPlayerGroupElement(int id)
        {
            // Lookup by index is done entirely by the manager.
            PlayerGroupElement result = currentGraphManager.GetPlayerGroupElement(id);
            return result;
        }
        /// <summary>
        /// 清空回放器组数据。
        /// </summary>
        public void ClearPlayerGroupElement()
        {
            // Clears all player group data in one call through the manager.
            currentGraphManager.ClearPlayerGroupElement();
        }
        /// <summary>
        /// 选中指定回放器组对象。
        /// </summary>
        /// <param name="playerGroupID">回放器组对象索引。</param>
        public void SelectPlayerGroupElement(int playerGroupID)
        {
            // Selection goes through the manager, which can report it through
            // SelectedPlayerGroupChanged.
            currentGraphManager.SelectPlayerGroupElement(playerGroupID);
        }
        /// <summary>
        /// 交换序列组的位置。
        /// </summary>
        /// <param name="id1">序列组索引1。</param>
        /// <param name="id2">序列组索引2。</param>
        public void ExchangeSequenceGroupElement(int id1, int id2)
        {
            // The public name talks of elements while the manager call is
            // ExchangeSequenceGroupControl; both indexes refer to sequence groups.
            currentGraphManager.ExchangeSequenceGroupControl(id1, id2);
        }
        #endregion

        #region 公共
        /// <summary>
        /// 放大时间轴画布。
        /// </summary>
        public void ZoomIn()
        {
            // The manager applies the zoom step; the new scale can be read back through
            // CanvasXScale.
            currentGraphManager.ZoomInCanvas();
        }
        /// <summary>
        /// 缩小时间轴画布。
        /// </summary>
        public void ZoomOut()
        {
            // Counterpart of ZoomIn.
            currentGraphManager.ZoomOutCanvas();
        }
        /// <summary>
        /// 设置缩放系数。
        /// </summary>
        /// <param name="xScale">缩放系数。</param>
        public void Zoom(double xScale)
        {
            // Sets the scale to xScale directly instead of stepping it; the value is passed on
            // without a range check here.
            currentGraphManager.ZoomCanvas(xScale);
        }
        /// <summary>
        /// 更新时间轴画布宽度。
        /// </summary>
        /// <param name="newWidth">新的宽度。</param>
        internal void UpdateSequenceCanvasWidth(double newWidth)
        {
            // A Canvas width starts as NaN, and NaN compares unequal to any number, so the first
            // call always assigns; unchanged widths skip both the assignment and the element
            // adjustment.
            if (sequenceCanvas.Width != newWidth)
            {
                sequenceCanvas.Width = newWidth;
                // Runs after the width is assigned, so the manager sees the new canvas width while
                // it adjusts the elements.
                currentGraphManager.AdjustElementWidth(newWidth);
            }
        }
        /// <summary>
        /// 更新时间轴画布高度。
        /// </summary>
        /// <param name="newHeight">新的高度。</param>
        internal void UpdateSequenceCanvasHeight(double newHeight)
        {
            // Only the canvas height changes here; unlike the width update, no element adjustment
            // follows.
            if (sequenceCanvas.Height != newHeight)
            {
                sequenceCanvas.Height = newHeight;
            }
        }
        /// <summary>
        /// 开始动画。
        /// </summary>
        public void BeginAnimation()
        {
            // This parameterless method is an overload alongside
            // UIElement.BeginAnimation(DependencyProperty, AnimationTimeline), so callers with no
            // arguments reach the timeline animation, not a WPF property animation.
            currentGraphManager.BeginAnimation();
        }
        /// <summary>
        /// 暂停动画。
        /// </summary>
        public void StopAnimation()
        {
            // Counterpart of BeginAnimation; the timer interval it uses comes from
            // AnimationInterval.
            currentGraphManager.StopAnimation();
        }
        /// <summary>
        /// 重置时间轴关键帧指示器。
        /// </summary>
        public void ResetTimeShaftCursor()
        {
            // The cursor reset is done by the manager.
            currentGraphManager.ResetTimeShaftCursor();
        }
        /// <summary>
        /// 强制设置当前关键帧。
        /// </summary>
        /// <param name="newFrame">新的帧。</param>
        /// <param name="autoScroll">当超出范围时是否自动滚动。</param>
        public void UpdateCurrentFrame(int newFrame, bool autoScroll)
        {
            // Sets the frame through the manager; autoScroll decides whether the view follows when
            // the frame falls outside the visible range.
            currentGraphManager.UpdateCurrentFrame(newFrame, autoScroll);
        }
        /// <summary>
        /// 更新水平方向滚动
        /// </summary>
        /// <param name="frame">时间帧</param>
        public void UpdateHorizontalScrollOffset(int frame)
        {
            // Scrolls horizontally by frame number, leaving the pixel arithmetic to the manager.
            currentGraphManager.UpdateHorizontalScrollOffset(frame);
        }
        /// <summary>
        /// 滚动到指定的元素。
        /// </summary>
        /// <param name="nodeElement">节点元素</param>
        public void ScrollToElement(NodeElement nodeElement)
        {
            // Each ScrollToElement overload takes a different element type and forwards it to the
            // matching manager overload.
            currentGraphManager.ScrollToElement(nodeElement);
        }
        /// <summary>
        /// 滚动到指定的元素。
        /// </summary>
        /// <param name="sequenceElement">序列元素</param>
        public void ScrollToElement(SequenceElement sequenceElement)
        {
            // Sequence overload of the same scroll request.
            currentGraphManager.ScrollToElement(sequenceElement);
        }
        /// <summary>
        /// 滚动到指定的元素。
        /// </summary>
        /// <param name="sequenceGroupElement">序列组元素</param>
        public void ScrollToElement(SequenceGroupElement sequenceGroupElement)
        {
            // Sequence group overload of the same scroll request.
            currentGraphManager.ScrollToElement(sequenceGroupElement);
        }
        /// <summary>
        /// 获取滚动偏移
        /// </summary>
        /// <param name="zeroFrameLogicalOffset">零帧起始的逻辑偏移</param>
        /// <param name="xScale">横轴缩放比例</param>
        /// <param name="xValueQuotiety">横轴缩放比例值</param>
        public void GetHorizontalScrollInfo(out double zeroFrameLogicalOffset, out double xScale, out double xValueQuotiety)
        {
            // The three out values match the parameters of UpdateHorizontalScroll, so the
            // horizontal view of one control can be read here and applied to another.
            currentGraphManager.GetHorizontalScrollInfo(out zeroFrameLogicalOffset, out xScale, out xValueQuotiety);
        }
        /// <summary>
        /// 更新水平方向滚动
        /// </summary>
        /// <param name="zeroFrameLogicalOffset">零帧起始的逻辑偏移</param>
        /// <param name="xScale">横轴缩放比例</param>
        /// <param name="xValueQuotiety">横轴缩放比例值</param>
        public void UpdateHorizontalScroll(double zeroFrameLogicalOffset, double xScale, double xValueQuotiety)
        {
            // Takes the same three values that GetHorizontalScrollInfo returns; they are passed to
            // the manager without checks.
            currentGraphManager.UpdateHorizontalScroll(zeroFrameLogicalOffset, xScale, xValueQuotiety);
        }
        #endregion

        #region MenuItem
        /// <summary>
        /// 增加一个属于节点的菜单项。
        /// </summary>
        /// <param name="itemName">菜单项名称</param>
        /// <param name="handleNodeMenuItemClicked">菜单项更新和单击回调</param>
        public void AddNodeMenuItem(string itemName, HandleNodeMenuItemClicked handleNodeMenuItemClicked)
        {
            // The same itemName string is what UpdateNodeMenuItemEnable and
            // UpdateNodeMenuItemVisible take to find this item.
            currentGraphManager.AddNodeMenuItem(itemName, handleNodeMenuItemClicked);
        }
        /// <summary>
        /// 增加一个属于序列的菜单项。
        /// </summary>
        /// <param name="itemName">菜单项名称</param>
        /// <param name="handleSequenceMenuItemClicked">菜单项更新和单击回调</param>
        public void AddSequenceMenuItem(string itemName, HandleSequenceMenuItemClicked handleSequenceMenuItemClicked)
        {
            // Sequence menu items are named the same way and addressed by name in the sequence
            // Update methods.
            currentGraphManager.AddSequenceMenuItem(itemName, handleSequenceMenuItemClicked);
        }
        /// <summary>
        /// 增加一个属于序列组的菜单项。
        /// </summary>
        /// <param name="itemName">菜单项名称</param>
        /// <param name="handleSequenceGroupMenuItemClicked">菜单项更新和单击回调</param>
        public void AddSequenceGroupMenuItem(string itemName, HandleSequenceGroupMenuItemClicked handleSequenceGroupMenuItemClicked)
        {
            // Sequence group menu items are addressed later by the same name.
            currentGraphManager.AddSequenceGroupMenuItem(itemName, handleSequenceGroupMenuItemClicked);
        }
        /// <summary>
        /// 强制设置节点菜单项的可用性。
        /// </summary>
        /// <param name="itemName">菜单项名称</param>
        /// <param name="enable">可用性</param>
        public void UpdateNodeMenuItemEnable(string itemName, bool enable)
        {
            // Overrides the item's enabled state by name.
            currentGraphManager.UpdateNodeMenuItemEnable(itemName, enable);
        }
        /// <summary>
        /// 强制设置节点菜单项的显隐性。
        /// </summary>
        /// <param name="itemName">菜单项名称</param>
        /// <param name="visible">显隐性</param>
        public void UpdateNodeMenuItemVisible(string itemName, bool visible)
        {
            // Overrides the item's visibility by name.
            currentGraphManager.UpdateNodeMenuItemVisible(itemName, visible);
        }
        /// <summary>
        /// 强制设置序列菜单项的可用性。
        /// </summary>
        /// <param name="itemName">菜单项名称</param>
        /// <param name="enable">可用性</param>
        public void UpdateSequenceMenuItemEnable(string itemName, bool enable)
        {
            // Sequence counterpart of UpdateNodeMenuItemEnable.
            currentGraphManager.UpdateSequenceMenuItemEnable(itemName, enable);
        }
        /// <summary>
        /// 强制设置序列菜单项的显隐性。
        /// </summary>
        /// <param name="itemName">菜单项名称</param>
        /// <param name="visible">显隐性</param>
        public void UpdateSequenceMenuItemVisible(string itemName, bool visible)
        {
            // Sequence counterpart of UpdateNodeMenuItemVisible.
            currentGraphManager.UpdateSequenceMenuItemVisible(itemName, visible);
        }
        /// <summary>
        /// 强制设置序列组菜单项的可用性。
        /// </summary>
        /// <param name="itemName">菜单项名称</param>
        /// <param name="enable">可用性</param>
        public void UpdateSequenceGroupMenuItemEnable(string itemName, bool enable)
        {
            // Sequence group counterpart of the enable override.
            currentGraphManager.UpdateSequenceGroupMenuItemEnable(itemName, enable);
        }
        /// <summary>
        /// 强制设置序列组菜单项的显隐性。
        /// </summary>
        /// <param name="itemName">菜单项名称</param>
        /// <param name="visible">显隐性</param>
        public void UpdateSequenceGroupMenuItemVisible(string itemName, bool visible)
        {
            // Sequence group counterpart of the visibility override.
            currentGraphManager.UpdateSequenceGroupMenuItemVisible(itemName, visible);
        }
        #endregion



        /// <summary>
        /// 拷贝数据。
        /// 不包含回放器组对象。
        /// </summary>
        /// <returns>数据。</returns>
        public byte[] SaveData()
        {
            // The byte format is built by the manager; this control passes the bytes through
            // unchanged, so LoadData receives exactly what SaveData produced.
            byte[] result = currentGraphManager.SaveData();
            return result;
        }
        /// <summary>
        /// 加载数据。
        /// 不包含回放器组对象。
        /// 参数data是从SaveData获得，或经过外部进一步修改的数据。
        /// </summary>
        /// <param name="data">数据。</param>
        public void LoadData(byte[] data)
        {
            // The bytes are handed to the manager as they are; nothing here checks them before
            // parsing.
            currentGraphManager.LoadData(data);
        }
        /// <summary>
        /// 准备分割节点。
        /// </summary>
        /// <param name="splitNodeType">分割的类型。</param>
        public void BeginSplitNode(int splitNodeType)
        {
            // Unlike SplitNodeElement, which splits a given node at once, this only passes the
            // split type to the manager.
            currentGraphManager.BeginSplitNode(splitNodeType);
        }


        #region 调试
        /// <summary>
        /// 添加一条日志
        /// </summary>
        /// <param name="content">日志的内容</param>
        public void AddLog(string content)
        {
            // Helper is called statically, so the log is shared by all instances rather than kept
            // per control.
            Helper.AddLog(content);
        }
        /// <summary>
        /// 清除所有的日志
        /// </summary>
        public void ClearLog()
        {
            // Clears the shared log, which affects entries written by any instance.
            Helper.ClearLog();
        }
        /// <summary>
        /// 保存日志
        /// </summary>
        /// <param name="fileName">文件路径全名</param>
        public void SaveLog(string fileName)
        {
            // fileName is passed through unchanged to Helper.SaveLog, which writes the shared log
            // to that path.
            Helper.SaveLog(fileName);
        }
        #endregion
    }
}
