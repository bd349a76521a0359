/*
 * Wraps a WPF timeline control so it can sit on a Windows Forms surface. The constructor first
 * builds the designer layout, then creates the inner control, places it in the ElementHost and
 * subscribes to its events. Each subscribed event has a private handler that re-raises the
 * same-named public event of this class, with this control as sender and the original argument
 * object. The four mouse events are handled differently: they go to the WinForms OnMouseEnter,
 * OnMouseLeave, OnMouseDown and OnMouseUp methods. Public methods and properties forward calls and
 * values to the inner control and keep no state of their own.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows;
using AnimationTimeShaftControlLib.Events;
using AnimationTimeShaftControlLib.Utils;

namespace AnimationTimeShaftWinFormControl
{
    public partial class AnimationTimeShaftControl : UserControl
    {
        #region 属性
        
        /// <summary>
        /// 当前动画时间轴控件
        /// （为最大限度使用动画轴控件，直接暴露操作接口）
        /// </summary>
        public AnimationTimeShaftControlLib.AnimationTimeShaftControl CurrentAnimationTimeShaftControl
        {
            // Returns the instance built in Init, not a copy. Handlers subscribed to its events
            // directly bypass the wrappers below, so they receive the inner WPF control as sender
            // instead of this WinForms control.
            get { return currentAnimationTimeShaftControl; }
        }

        /// <summary>
        /// 是否禁止执行外部的一些事件（如果外部处理事件代价太大，可以禁止执行一个事件，这只会访问最近的一次添加的处理）
        /// </summary>
        public bool DisableInvokeEvent
        {
            // No flag is stored here. Both accessors read and write the inner control's own
            // DisableInvokeEvent, so setting it here and setting it through
            // CurrentAnimationTimeShaftControl change the same value. What the flag suppresses is
            // decided inside the inner control.
            get { return currentAnimationTimeShaftControl.DisableInvokeEvent; }
            set { currentAnimationTimeShaftControl.DisableInvokeEvent = value; }
        }

        #endregion

        #region 构造
        /// <summary>
        /// Runs the designer setup and then Init. Every forwarding member below dereferences the
        /// inner control created in Init, so none of them can be used until construction has
        /// finished.
        /// </summary>
        public AnimationTimeShaftControl()
        {
            // Must come first. It creates elementHost, and Init assigns elementHost.Child, which
            // would throw NullReferenceException on a null host.
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            // The single inner instance this wrapper creates. Every property, method and event
            // wrapper in this class works against this field.
            currentAnimationTimeShaftControl = new AnimationTimeShaftControlLib.AnimationTimeShaftControl();
            // Handing the WPF control to the ElementHost puts it into the WinForms control tree.
            // The designer docks the host with DockStyle.Fill, so the timeline covers the whole
            // user control and resizes with it.
            this.elementHost.Child = currentAnimationTimeShaftControl;
            //绑定事件
            BindEvent();
        }

        /// <summary>
        /// 绑定事件
        /// </summary>
        void BindEvent()
        {
            // Each inner event gets a private handler of this class rather than the public event
            // itself, which is what lets the handler replace the sender with this control. Calling
            // BindEvent a second time would add every handler again, so each outer event would
            // then be raised twice per inner raise.
            currentAnimationTimeShaftControl.AfterFrameControlerAdded += new EventHandler<FrameControlerEventArgs>(animationTimeShaftControl_AfterFrameControlerAdded);
            currentAnimationTimeShaftControl.BeforeFrameControlerRemoved += new EventHandler<FrameControlerEventArgs>(animationTimeShaftControl_BeforeFrameControlerRemoved);
            currentAnimationTimeShaftControl.AfterFrameControlerRemoved += new EventHandler<FrameControlerGroupEventArgs>(animationTimeShaftControl_AfterFrameControlerRemoved);
            currentAnimationTimeShaftControl.OnFrameControlerMove += new EventHandler<FrameControlerGroupEventArgs>(animationTimeShaftControl_OnFrameControlerMove);
            currentAnimationTimeShaftControl.AfterFrameControlerMoved += new EventHandler<FrameControlerGroupEventArgs>(animationTimeShaftControl_AfterFrameControlerMoved);
            currentAnimationTimeShaftControl.SelectedFrameControlerChanged += new EventHandler<FrameControlerGroupEventArgs>(animationTimeShaftControl_SelectedFrameControlerChanged);
            currentAnimationTimeShaftControl.FrameControlerVisibleChanged += new EventHandler<FrameControlerGroupEventArgs>(animationTimeShaftControl_FrameControlerVisibleChanged);
            currentAnimationTimeShaftControl.AfterNodeAdded += new EventHandler<NodeElementEventArgs>(animationTimeShaftControl_AfterNodeAdded);
            currentAnimationTimeShaftControl.BeforeNodeRemoved += new EventHandler<NodeElementEventArgs>(animationTimeShaftControl_BeforeNodeRemoved);
            currentAnimationTimeShaftControl.AfterNodeRemoved += new EventHandler<NodeElementEventArgs>(animationTimeShaftControl_AfterNodeRemoved);
            currentAnimationTimeShaftControl.OnNodeMove += new EventHandler<NodeElementEventArgs>(animationTimeShaftControl_OnNodeMove);
            currentAnimationTimeShaftControl.AfterNodeMoved += new EventHandler<NodeElementGroupEventArgs>(animationTimeShaftControl_AfterNodeMoved);
            currentAnimationTimeShaftControl.AfterNodeSelected += new EventHandler<NodeElementGroupEventArgs>(animationTimeShaftControl_AfterNodeSelected);
            currentAnimationTimeShaftControl.OnNodeResize += new EventHandler<NodeElementEventArgs>(animationTimeShaftControl_OnNodeResize);
            currentAnimationTimeShaftControl.AfterNodeResized += new EventHandler<NodeElementEventArgs>(animationTimeShaftControl_AfterNodeResized);
            currentAnimationTimeShaftControl.OnNodeDoubleClick += new EventHandler<NodeElementEventArgs>(animationTimeShaftControl_OnNodeDoubleClick);
            currentAnimationTimeShaftControl.NodeNameChanged += new EventHandler<NodeElementEventArgs>(animationTimeShaftControl_NodeNameChanged);
            currentAnimationTimeShaftControl.AfterNodeSplited += new EventHandler<NodeElementSplitEventArgs>(animationTimeShaftControl_AfterNodeSplited);
            currentAnimationTimeShaftControl.AfterNodeCopied += new EventHandler<NodeElementCopyEventArgs>(animationTimeShaftControl_AfterNodeCopied);
            currentAnimationTimeShaftControl.AfterSequenceAdded += new EventHandler<SequenceElementEventArgs>(animationTimeShaftControl_AfterSequenceAdded);
            currentAnimationTimeShaftControl.BeforeSequenceRemoved += new EventHandler<SequenceElementEventArgs>(animationTimeShaftControl_BeforeSequenceRemoved);
            currentAnimationTimeShaftControl.AfterSequenceRemoved += new EventHandler<SequenceElementEventArgs>(animationTimeShaftControl_AfterSequenceRemoved);
            currentAnimationTimeShaftControl.SelectedSequenceChanged += new EventHandler<SequenceElementEventArgs>(animationTimeShaftControl_SelectedSequenceChanged);
            currentAnimationTimeShaftControl.SequenceNameChanged += new EventHandler<SequenceElementEventArgs>(animationTimeShaftControl_SequenceNameChanged);
            currentAnimationTimeShaftControl.SequenceVisibleChanged += new EventHandler<SequenceElementEventArgs>(animationTimeShaftControl_SequenceVisibleChanged);
            currentAnimationTimeShaftControl.AfterSequenceGroupAdded += new EventHandler<SequenceGroupElementEventArgs>(animationTimeShaftControl_AfterSequenceGroupAdded);
            currentAnimationTimeShaftControl.BeforeSequenceGroupRemoved += new EventHandler<SequenceGroupElementEventArgs>(animationTimeShaftControl_BeforeSequenceGroupRemoved);
            currentAnimationTimeShaftControl.AfterSequenceGroupRemoved += new EventHandler<SequenceGroupElementEventArgs>(animationTimeShaftControl_AfterSequenceGroupRemoved);
            currentAnimationTimeShaftControl.SelectedSequenceGroupChanged += new EventHandler<SequenceGroupElementEventArgs>(animationTimeShaftControl_SelectedSequenceGroupChanged);
            currentAnimationTimeShaftControl.SequenceGroupNameChanged += new EventHandler<SequenceGroupElementEventArgs>(animationTimeShaftControl_SequenceGroupNameChanged);
            currentAnimationTimeShaftControl.SequenceGroupBackColorChanged += new EventHandler<SequenceGroupElementEventArgs>(animationTimeShaftControl_SequenceGroupBackColorChanged);
            currentAnimationTimeShaftControl.SequenceGroupVisibleChanged += new EventHandler<SequenceGroupElementEventArgs>(animationTimeShaftControl_SequenceGroupVisibleChanged);
            // Each handler's parameter type matches the inner event it is attached to, and the
            // handler passes its argument to a public event of that same type. The argument types
            // therefore stay identical from inner event to outer event.
            currentAnimationTimeShaftControl.SequenceGroupExchanged += new EventHandler<SequenceGroupElementCoupleEventArgs>(animationTimeShaftControl_SequenceGroupExchanged);
            currentAnimationTimeShaftControl.AfterPlayerGroupAdded += new EventHandler<PlayerGroupElementEventArgs>(animationTimeShaftControl_AfterPlayerGroupAdded);
            currentAnimationTimeShaftControl.BeforePlayerGroupRemoved += new EventHandler<PlayerGroupElementEventArgs>(animationTimeShaftControl_BeforePlayerGroupRemoved);
            currentAnimationTimeShaftControl.AfterPlayerGroupRemoved += new EventHandler<PlayerGroupElementEventArgs>(animationTimeShaftControl_AfterPlayerGroupRemoved);
            currentAnimationTimeShaftControl.SelectedPlayerGroupChanged += new EventHandler<PlayerGroupElementEventArgs>(animationTimeShaftControl_SelectedPlayerGroupChanged);
            currentAnimationTimeShaftControl.PlayerGroupNameChanged += new EventHandler<PlayerGroupElementEventArgs>(animationTimeShaftControl_PlayerGroupNameChanged);
            currentAnimationTimeShaftControl.PlayerGroupVisibleChanged += new EventHandler<PlayerGroupElementEventArgs>(animationTimeShaftControl_PlayerGroupVisibleChanged);
            currentAnimationTimeShaftControl.OnElementDragEnter += new EventHandler<ElementDragEventArgs>(animationTimeShaftControl_OnElementDragEnter);
            currentAnimationTimeShaftControl.OnElementDragDrop += new EventHandler<ElementDragEventArgs>(animationTimeShaftControl_OnElementDragDrop);
            // CanvasScaleChanged and TimeShaftFrameChanged use the non-generic EventHandler, so
            // their arguments carry no timeline data. Listeners read properties such as
            // TimeShaftFrame afterwards.
            currentAnimationTimeShaftControl.CanvasScaleChanged += new EventHandler(animationTimeShaftControl_CanvasScaleChanged);
            currentAnimationTimeShaftControl.TimeShaftFrameChanged += new EventHandler(animationTimeShaftControl_TimeShaftFrameChanged);            
            // Keyboard events carry WPF System.Windows.Input.KeyEventArgs and are re-raised as
            // custom events, not through OnKeyDown or OnKeyUp. The WinForms KeyDown and KeyUp
            // events of this control are therefore not raised by these handlers.
            currentAnimationTimeShaftControl.OnEditorKeyDown += new EventHandler<System.Windows.Input.KeyEventArgs>(animationTimeShaftControl_OnEditorKeyDown);
            currentAnimationTimeShaftControl.OnEditorKeyUp += new EventHandler<System.Windows.Input.KeyEventArgs>(animationTimeShaftControl_OnEditorKeyUp);
            currentAnimationTimeShaftControl.OnEditorLoaded += new EventHandler(animationTimeShaftControl_OnEditorLoaded);
            // ScrollChanged hands on WPF's ScrollChangedEventArgs unchanged, so listeners get WPF
            // offsets and extents rather than WinForms scroll values.
            currentAnimationTimeShaftControl.ScrollChanged += new EventHandler<System.Windows.Controls.ScrollChangedEventArgs>(animationTimeShaftControl_ScrollChanged);
            //mouse
            currentAnimationTimeShaftControl.MouseEnter += new System.Windows.Input.MouseEventHandler(animationTimeShaftControl_MouseEnter);
            // MouseEnter, MouseLeave, MouseDown and MouseUp here are the WPF UIElement events of
            // the inner control. Their handlers call the inherited WinForms On… methods so that
            // the ordinary Control mouse events of this user control fire.
            currentAnimationTimeShaftControl.MouseLeave += new System.Windows.Input.MouseEventHandler(animationTimeShaftControl_MouseLeave);
            // A WPF routed event subscribed with += only reaches handlers while it is not yet
            // marked Handled. A click that an element inside the inner control handles itself
            // therefore never reaches OnMouseDown or OnMouseUp here.
            currentAnimationTimeShaftControl.MouseDown += new System.Windows.Input.MouseButtonEventHandler(animationTimeShaftControl_MouseDown);
            currentAnimationTimeShaftControl.MouseUp += new System.Windows.Input.MouseButtonEventHandler(animationTimeShaftControl_MouseUp);
        }

        /// <summary>
        /// 解绑事件
        /// </summary>
        void UnbindEvent()
        {
            // Each -= builds a new delegate, which still removes the one added in BindEvent.
            // Delegates compare equal when they target the same method on the same instance.
            // Removing a handler that is not subscribed does nothing.
            currentAnimationTimeShaftControl.AfterFrameControlerAdded -= new EventHandler<FrameControlerEventArgs>(animationTimeShaftControl_AfterFrameControlerAdded);
            currentAnimationTimeShaftControl.BeforeFrameControlerRemoved -= new EventHandler<FrameControlerEventArgs>(animationTimeShaftControl_BeforeFrameControlerRemoved);
            currentAnimationTimeShaftControl.AfterFrameControlerRemoved -= new EventHandler<FrameControlerGroupEventArgs>(animationTimeShaftControl_AfterFrameControlerRemoved);
            currentAnimationTimeShaftControl.OnFrameControlerMove -= new EventHandler<FrameControlerGroupEventArgs>(animationTimeShaftControl_OnFrameControlerMove);
            currentAnimationTimeShaftControl.AfterFrameControlerMoved -= new EventHandler<FrameControlerGroupEventArgs>(animationTimeShaftControl_AfterFrameControlerMoved);
            currentAnimationTimeShaftControl.SelectedFrameControlerChanged -= new EventHandler<FrameControlerGroupEventArgs>(animationTimeShaftControl_SelectedFrameControlerChanged);
            currentAnimationTimeShaftControl.FrameControlerVisibleChanged -= new EventHandler<FrameControlerGroupEventArgs>(animationTimeShaftControl_FrameControlerVisibleChanged);
            currentAnimationTimeShaftControl.AfterNodeAdded -= new EventHandler<NodeElementEventArgs>(animationTimeShaftControl_AfterNodeAdded);
            currentAnimationTimeShaftControl.AfterNodeRemoved -= new EventHandler<NodeElementEventArgs>(animationTimeShaftControl_AfterNodeRemoved);
            currentAnimationTimeShaftControl.OnNodeMove -= new EventHandler<NodeElementEventArgs>(animationTimeShaftControl_OnNodeMove);
            // The order here differs from BindEvent without effect, because each removal is
            // matched against its own event, not by position.
            currentAnimationTimeShaftControl.BeforeNodeRemoved -= new EventHandler<NodeElementEventArgs>(animationTimeShaftControl_BeforeNodeRemoved);
            currentAnimationTimeShaftControl.AfterNodeMoved -= new EventHandler<NodeElementGroupEventArgs>(animationTimeShaftControl_AfterNodeMoved);
            currentAnimationTimeShaftControl.AfterNodeSelected -= new EventHandler<NodeElementGroupEventArgs>(animationTimeShaftControl_AfterNodeSelected);
            currentAnimationTimeShaftControl.OnNodeResize -= new EventHandler<NodeElementEventArgs>(animationTimeShaftControl_OnNodeResize);
            currentAnimationTimeShaftControl.AfterNodeResized -= new EventHandler<NodeElementEventArgs>(animationTimeShaftControl_AfterNodeResized);
            currentAnimationTimeShaftControl.OnNodeDoubleClick -= new EventHandler<NodeElementEventArgs>(animationTimeShaftControl_OnNodeDoubleClick);
            currentAnimationTimeShaftControl.NodeNameChanged -= new EventHandler<NodeElementEventArgs>(animationTimeShaftControl_NodeNameChanged);
            currentAnimationTimeShaftControl.AfterNodeSplited -= new EventHandler<NodeElementSplitEventArgs>(animationTimeShaftControl_AfterNodeSplited);
            currentAnimationTimeShaftControl.AfterNodeCopied -= new EventHandler<NodeElementCopyEventArgs>(animationTimeShaftControl_AfterNodeCopied);
            currentAnimationTimeShaftControl.AfterSequenceAdded -= new EventHandler<SequenceElementEventArgs>(animationTimeShaftControl_AfterSequenceAdded);
            currentAnimationTimeShaftControl.BeforeSequenceRemoved -= new EventHandler<SequenceElementEventArgs>(animationTimeShaftControl_BeforeSequenceRemoved);
            currentAnimationTimeShaftControl.AfterSequenceRemoved -= new EventHandler<SequenceElementEventArgs>(animationTimeShaftControl_AfterSequenceRemoved);
            currentAnimationTimeShaftControl.SelectedSequenceChanged -= new EventHandler<SequenceElementEventArgs>(animationTimeShaftControl_SelectedSequenceChanged);
            currentAnimationTimeShaftControl.SequenceNameChanged -= new EventHandler<SequenceElementEventArgs>(animationTimeShaftControl_SequenceNameChanged);
            currentAnimationTimeShaftControl.SequenceVisibleChanged -= new EventHandler<SequenceElementEventArgs>(animationTimeShaftControl_SequenceVisibleChanged);
            currentAnimationTimeShaftControl.AfterSequenceGroupAdded -= new EventHandler<SequenceGroupElementEventArgs>(animationTimeShaftControl_AfterSequenceGroupAdded);
            currentAnimationTimeShaftControl.BeforeSequenceGroupRemoved -= new EventHandler<SequenceGroupElementEventArgs>(animationTimeShaftControl_BeforeSequenceGroupRemoved);
            currentAnimationTimeShaftControl.AfterSequenceGroupRemoved -= new EventHandler<SequenceGroupElementEventArgs>(animationTimeShaftControl_AfterSequenceGroupRemoved);
            currentAnimationTimeShaftControl.SelectedSequenceGroupChanged -= new EventHandler<SequenceGroupElementEventArgs>(animationTimeShaftControl_SelectedSequenceGroupChanged);
            currentAnimationTimeShaftControl.SequenceGroupNameChanged -= new EventHandler<SequenceGroupElementEventArgs>(animationTimeShaftControl_SequenceGroupNameChanged);
            currentAnimationTimeShaftControl.SequenceGroupBackColorChanged -= new EventHandler<SequenceGroupElementEventArgs>(animationTimeShaftControl_SequenceGroupBackColorChanged);
            currentAnimationTimeShaftControl.SequenceGroupVisibleChanged -= new EventHandler<SequenceGroupElementEventArgs>(animationTimeShaftControl_SequenceGroupVisibleChanged);
            currentAnimationTimeShaftControl.SequenceGroupExchanged -= new EventHandler<SequenceGroupElementCoupleEventArgs>(animationTimeShaftControl_SequenceGroupExchanged);
            currentAnimationTimeShaftControl.AfterPlayerGroupAdded -= new EventHandler<PlayerGroupElementEventArgs>(animationTimeShaftControl_AfterPlayerGroupAdded);
            currentAnimationTimeShaftControl.BeforePlayerGroupRemoved -= new EventHandler<PlayerGroupElementEventArgs>(animationTimeShaftControl_BeforePlayerGroupRemoved);
            currentAnimationTimeShaftControl.AfterPlayerGroupRemoved -= new EventHandler<PlayerGroupElementEventArgs>(animationTimeShaftControl_AfterPlayerGroupRemoved);
            currentAnimationTimeShaftControl.SelectedPlayerGroupChanged -= new EventHandler<PlayerGroupElementEventArgs>(animationTimeShaftControl_SelectedPlayerGroupChanged);
            currentAnimationTimeShaftControl.PlayerGroupNameChanged -= new EventHandler<PlayerGroupElementEventArgs>(animationTimeShaftControl_PlayerGroupNameChanged);
            currentAnimationTimeShaftControl.PlayerGroupVisibleChanged -= new EventHandler<PlayerGroupElementEventArgs>(animationTimeShaftControl_PlayerGroupVisibleChanged);
            currentAnimationTimeShaftControl.OnElementDragEnter -= new EventHandler<ElementDragEventArgs>(animationTimeShaftControl_OnElementDragEnter);
            currentAnimationTimeShaftControl.OnElementDragDrop -= new EventHandler<ElementDragEventArgs>(animationTimeShaftControl_OnElementDragDrop);
            currentAnimationTimeShaftControl.CanvasScaleChanged -= new EventHandler(animationTimeShaftControl_CanvasScaleChanged);
            currentAnimationTimeShaftControl.TimeShaftFrameChanged -= new EventHandler(animationTimeShaftControl_TimeShaftFrameChanged);
            currentAnimationTimeShaftControl.OnEditorKeyDown -= new EventHandler<System.Windows.Input.KeyEventArgs>(animationTimeShaftControl_OnEditorKeyDown);
            currentAnimationTimeShaftControl.OnEditorKeyUp -= new EventHandler<System.Windows.Input.KeyEventArgs>(animationTimeShaftControl_OnEditorKeyUp);
            currentAnimationTimeShaftControl.OnEditorLoaded -= new EventHandler(animationTimeShaftControl_OnEditorLoaded);
            currentAnimationTimeShaftControl.ScrollChanged -= new EventHandler<System.Windows.Controls.ScrollChangedEventArgs>(animationTimeShaftControl_ScrollChanged);
            //mouse
            currentAnimationTimeShaftControl.MouseEnter -= new System.Windows.Input.MouseEventHandler(animationTimeShaftControl_MouseEnter);
            currentAnimationTimeShaftControl.MouseLeave -= new System.Windows.Input.MouseEventHandler(animationTimeShaftControl_MouseLeave);
            currentAnimationTimeShaftControl.MouseDown -= new System.Windows.Input.MouseButtonEventHandler(animationTimeShaftControl_MouseDown);
            currentAnimationTimeShaftControl.MouseUp -= new System.Windows.Input.MouseButtonEventHandler(animationTimeShaftControl_MouseUp);
        }


        #endregion

        #region event wrapper

        /**************************************************************/
        #region frame controler event

        void animationTimeShaftControl_AfterFrameControlerAdded(object sender, FrameControlerEventArgs e)
        {
            // Every wrapper below follows this pattern. A null field means no outer subscriber, so
            // the raise is skipped. Otherwise the outer handlers run synchronously, with this
            // control as sender and the same argument object the inner control raised, not a copy.
            if (AfterFrameControlerAdded != null)
            {
                AfterFrameControlerAdded(this, e);
            }
        }

        void animationTimeShaftControl_BeforeFrameControlerRemoved(object sender, FrameControlerEventArgs e)
        {
            // The call is synchronous, so every outer handler of this notice has returned before
            // the inner control's raising code continues.
            if (BeforeFrameControlerRemoved != null)
            {
                BeforeFrameControlerRemoved(this, e);
            }
        }

        void animationTimeShaftControl_AfterFrameControlerRemoved(object sender, FrameControlerGroupEventArgs e)
        {
            // Unlike BeforeFrameControlerRemoved, this event carries FrameControlerGroupEventArgs,
            // so one handler method cannot be attached to both.
            if (AfterFrameControlerRemoved != null)
            {
                AfterFrameControlerRemoved(this, e);
            }
        }

        void animationTimeShaftControl_OnFrameControlerMove(object sender, FrameControlerGroupEventArgs e)
        {
            // Each inner raise becomes exactly one outer raise. Nothing is buffered, merged or
            // throttled, so outer handlers run at whatever rate the inner control reports the
            // move.
            if (OnFrameControlerMove != null)
            {
                OnFrameControlerMove(this, e);
            }
        }

        void animationTimeShaftControl_AfterFrameControlerMoved(object sender, FrameControlerGroupEventArgs e)
        {
            // Whatever the inner control puts into e about the finished move reaches outer
            // handlers untouched; the wrapper reads none of it.
            if (AfterFrameControlerMoved != null)
            {
                AfterFrameControlerMoved(this, e);
            }
        }

        void animationTimeShaftControl_SelectedFrameControlerChanged(object sender, FrameControlerGroupEventArgs e)
        {
            // Selection changes use the same group argument type as the move and removal wrappers
            // above.
            if (SelectedFrameControlerChanged != null)
            {
                SelectedFrameControlerChanged(this, e);
            }
        }

        void animationTimeShaftControl_FrameControlerVisibleChanged(object sender, FrameControlerGroupEventArgs e)
        {
            // Outer handlers can read the current state through FrameControlerVisible, which
            // returns the inner control's value rather than a cached copy.
            if (FrameControlerVisibleChanged != null)
            {
                FrameControlerVisibleChanged(this, e);
            }
        }

        #endregion frame controler event

        /**************************************************************/
        #region node event

        void animationTimeShaftControl_AfterNodeAdded(object sender, NodeElementEventArgs e)
        {
            // Node wrappers follow the same check-and-raise pattern. An exception thrown by an
            // outer handler is not caught here and propagates back into the inner control's
            // raising code.
            if (AfterNodeAdded != null)
            {
                AfterNodeAdded(this, e);
            }
        }

        void animationTimeShaftControl_BeforeNodeRemoved(object sender, NodeElementEventArgs e)
        {
            if (BeforeNodeRemoved != null)
            {
                BeforeNodeRemoved(this, e);
            }
        }

        void animationTimeShaftControl_AfterNodeRemoved(object sender, NodeElementEventArgs e)
        {
            if (AfterNodeRemoved != null)
            {
                // AfterNodeRemoved and BeforeNodeRemoved share NodeElementEventArgs, so a single
                // method can serve both. It can tell them apart only by which event it was
                // attached to.
                AfterNodeRemoved(this, e);
            }
        }

        void animationTimeShaftControl_OnNodeMove(object sender, NodeElementEventArgs e)
        {
            if (OnNodeMove != null)
            {
                // OnNodeMove carries single-node arguments while AfterNodeMoved carries
                // NodeElementGroupEventArgs, so handlers for the two need different signatures.
                OnNodeMove(this, e);
            }
        }

        void animationTimeShaftControl_AfterNodeMoved(object sender, NodeElementGroupEventArgs e)
        {
            if (AfterNodeMoved != null)
            {
                AfterNodeMoved(this, e);
            }
        }

        void animationTimeShaftControl_AfterNodeSelected(object sender, NodeElementGroupEventArgs e)
        {
            if (AfterNodeSelected != null)
            {
                // The selection arrives as group arguments. GetSelectedNodeElementGroup reads the
                // same selection as a list from the inner control if a handler needs it.
                AfterNodeSelected(this, e);
            }
        }

        void animationTimeShaftControl_OnNodeResize(object sender, NodeElementEventArgs e)
        {
            if (OnNodeResize != null)
            {
                // OnNodeResize and AfterNodeResized share NodeElementEventArgs, unlike the move
                // pair, whose finishing event uses the group type.
                OnNodeResize(this, e);
            }
        }

        void animationTimeShaftControl_AfterNodeResized(object sender, NodeElementEventArgs e)
        {
            if (AfterNodeResized != null)
            {
                AfterNodeResized(this, e);
            }
        }

        void animationTimeShaftControl_OnNodeDoubleClick(object sender, NodeElementEventArgs e)
        {
            if (OnNodeDoubleClick != null)
            {
                // Outer double-click handlers see this WinForms control as sender, so a cast of
                // sender to the inner WPF type fails. Use CurrentAnimationTimeShaftControl
                // instead.
                OnNodeDoubleClick(this, e);
            }
        }

        void animationTimeShaftControl_NodeNameChanged(object sender, NodeElementEventArgs e)
        {
            if (NodeNameChanged != null)
            {
                NodeNameChanged(this, e);
            }
        }

        void animationTimeShaftControl_AfterNodeSplited(object sender, NodeElementSplitEventArgs e)
        {
            if (AfterNodeSplited != null)
            {
                // Notifications from the inner control's AfterNodeSplited reach outer code here.
                // SplitNodeElement and BeginSplitNode below only forward their requests to the
                // inner control.
                AfterNodeSplited(this, e);
            }
        }

        void animationTimeShaftControl_AfterNodeCopied(object sender, NodeElementCopyEventArgs e)
        {
            if (AfterNodeCopied != null)
            {
                // NodeElementCopyEventArgs is passed on as received; the wrapper neither reads nor
                // changes any of its members.
                AfterNodeCopied(this, e);
            }
        }

        void animationTimeShaftControl_OnElementDragEnter(object sender, ElementDragEventArgs e)
        {
            if (OnElementDragEnter != null)
            {
                // Drag events use ElementDragEventArgs, not the WinForms DragEventArgs, and are
                // not routed into OnDragEnter. This control's own DragEnter event is not raised by
                // them.
                OnElementDragEnter(this, e);
            }
        }

        void animationTimeShaftControl_OnElementDragDrop(object sender, ElementDragEventArgs e)
        {
            if (OnElementDragDrop != null)
            {
                // As with drag enter, only the custom OnElementDragDrop event is raised, and the
                // WinForms DragDrop event of this control is left alone.
                OnElementDragDrop(this, e);
            }
        }

        #endregion node event

        /**************************************************************/
        #region sequence event

        void animationTimeShaftControl_AfterSequenceAdded(object sender, SequenceElementEventArgs e)
        {
            // Sequence wrappers pass SequenceElementEventArgs through unchanged, with this control
            // as sender.
            if (AfterSequenceAdded != null)
            {
                AfterSequenceAdded(this, e);
            }
        }

        void animationTimeShaftControl_BeforeSequenceRemoved(object sender, SequenceElementEventArgs e)
        {
            if (BeforeSequenceRemoved != null)
            {
                // The before- and after-removal events and the selection, name and visibility
                // events all share SequenceElementEventArgs, so one handler signature fits every
                // sequence event.
                BeforeSequenceRemoved(this, e);
            }
        }

        void animationTimeShaftControl_AfterSequenceRemoved(object sender, SequenceElementEventArgs e)
        {
            if (AfterSequenceRemoved != null)
            {
                AfterSequenceRemoved(this, e);
            }
        }

        void animationTimeShaftControl_SelectedSequenceChanged(object sender, SequenceElementEventArgs e)
        {
            if (SelectedSequenceChanged != null)
            {
                // To act on the new selection, a handler can call GetSelectedSequenceElement,
                // which asks the inner control each time rather than reading a stored value.
                SelectedSequenceChanged(this, e);
            }
        }

        void animationTimeShaftControl_SequenceNameChanged(object sender, SequenceElementEventArgs e)
        {
            if (SequenceNameChanged != null)
            {
                SequenceNameChanged(this, e);
            }
        }

        void animationTimeShaftControl_SequenceVisibleChanged(object sender, SequenceElementEventArgs e)
        {
            if (SequenceVisibleChanged != null)
            {
                SequenceVisibleChanged(this, e);
            }
        }

        #endregion sequence event

        /**************************************************************/
        #region sequence group event

        void animationTimeShaftControl_AfterSequenceGroupAdded(object sender, SequenceGroupElementEventArgs e)
        {
            // Sequence group events use SequenceGroupElementEventArgs, except
            // SequenceGroupExchanged, which uses the couple argument type.
            if (AfterSequenceGroupAdded != null)
            {
                AfterSequenceGroupAdded(this, e);
            }
        }

        void animationTimeShaftControl_BeforeSequenceGroupRemoved(object sender, SequenceGroupElementEventArgs e)
        {
            if (BeforeSequenceGroupRemoved != null)
            {
                BeforeSequenceGroupRemoved(this, e);
            }
        }

        void animationTimeShaftControl_AfterSequenceGroupRemoved(object sender, SequenceGroupElementEventArgs e)
        {
            if (AfterSequenceGroupRemoved != null)
            {
                AfterSequenceGroupRemoved(this, e);
            }
        }

        void animationTimeShaftControl_SelectedSequenceGroupChanged(object sender, SequenceGroupElementEventArgs e)
        {
            if (SelectedSequenceGroupChanged != null)
            {
                // From here a handler can call GetSelectedSequenceGroupElement or
                // GetSelectedSequenceGroupElementGroup to read the selection from the inner
                // control.
                SelectedSequenceGroupChanged(this, e);
            }
        }
        
        void animationTimeShaftControl_CanvasScaleChanged(object sender, EventArgs e)
        {
            if (CanvasScaleChanged != null)
            {
                // The sender is swapped to this control, but e is the inner control's EventArgs
                // object exactly as received.
                CanvasScaleChanged(this, e);
            }
        }

        void animationTimeShaftControl_TimeShaftFrameChanged(object sender, EventArgs e)
        {
            if (TimeShaftFrameChanged != null)
            {
                // No frame number travels with this event. Handlers read TimeShaftFrame on this
                // control, which returns the inner control's value.
                TimeShaftFrameChanged(this, e);
            }
        }


        void animationTimeShaftControl_SequenceGroupNameChanged(object sender, SequenceGroupElementEventArgs e)
        {
            if (SequenceGroupNameChanged != null)
            {
                SequenceGroupNameChanged(this, e);
            }
        }

        void animationTimeShaftControl_SequenceGroupBackColorChanged(object sender, SequenceGroupElementEventArgs e)
        {
            if (SequenceGroupBackColorChanged != null)
            {
                // No WPF-to-WinForms conversion of any kind happens here; whatever the argument
                // holds is seen by outer handlers as the inner control supplied it.
                SequenceGroupBackColorChanged(this, e);
            }
        }

        void animationTimeShaftControl_SequenceGroupVisibleChanged(object sender, SequenceGroupElementEventArgs e)
        {
            if (SequenceGroupVisibleChanged != null)
            {
                SequenceGroupVisibleChanged(this, e);
            }
        }

        void animationTimeShaftControl_SequenceGroupExchanged(object sender, SequenceGroupElementCoupleEventArgs e)
        {
            if (SequenceGroupExchanged != null)
            {
                // The couple argument type is kept as received and handed on without being
                // inspected.
                SequenceGroupExchanged(this, e);
            }
        }

        #endregion sequence group event

        /**************************************************************/
        #region player group event

        void animationTimeShaftControl_AfterPlayerGroupAdded(object sender, PlayerGroupElementEventArgs e)
        {
            if (AfterPlayerGroupAdded != null)
            {
                // Player group wrappers repeat the same pattern with PlayerGroupElementEventArgs.
                AfterPlayerGroupAdded(this, e);
            }
        }

        void animationTimeShaftControl_BeforePlayerGroupRemoved(object sender, PlayerGroupElementEventArgs e)
        {
            if (BeforePlayerGroupRemoved != null)
            {
                BeforePlayerGroupRemoved(this, e);
            }
        }

        void animationTimeShaftControl_AfterPlayerGroupRemoved(object sender, PlayerGroupElementEventArgs e)
        {
            if (AfterPlayerGroupRemoved != null)
            {
                AfterPlayerGroupRemoved(this, e);
            }
        }

        void animationTimeShaftControl_SelectedPlayerGroupChanged(object sender, PlayerGroupElementEventArgs e)
        {
            if (SelectedPlayerGroupChanged != null)
            {
                // A call to SelectPlayerGroupElement below goes to the inner control. If that
                // control raises SelectedPlayerGroupChanged, the notice comes back through this
                // wrapper.
                SelectedPlayerGroupChanged(this, e);
            }
        }

        void animationTimeShaftControl_PlayerGroupNameChanged(object sender, PlayerGroupElementEventArgs e)
        {
            if (PlayerGroupNameChanged != null)
            {
                PlayerGroupNameChanged(this, e);
            }
        }

        void animationTimeShaftControl_PlayerGroupVisibleChanged(object sender, PlayerGroupElementEventArgs e)
        {
            if (PlayerGroupVisibleChanged != null)
            {
                PlayerGroupVisibleChanged(this, e);
            }
        }

        void animationTimeShaftControl_OnEditorKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (OnEditorKeyDown != null)
            {
                // e is the same WPF KeyEventArgs instance, so setting e.Handled in an outer
                // handler sets it on the object the inner control raised. This wrapper does not
                // read it afterwards.
                OnEditorKeyDown(this, e);
            }
        }

        void animationTimeShaftControl_OnEditorKeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (OnEditorKeyUp != null)
            {
                OnEditorKeyUp(this, e);
            }
        }

        void animationTimeShaftControl_OnEditorLoaded(object sender, EventArgs e)
        {
            if (OnEditorLoaded != null)
            {
                // Handlers receive this WinForms control as sender, even though the load happened
                // in the hosted WPF control.
                OnEditorLoaded(this, e);
            }
        }

        void animationTimeShaftControl_ScrollChanged(object sender, System.Windows.Controls.ScrollChangedEventArgs e)
        {
            if (ScrollChanged != null)
            {
                // Offsets in ScrollChangedEventArgs are WPF values. VerticalScrollOffset on this
                // control reads and writes the same inner control.
                ScrollChanged(this, e);
            }
        }

        #endregion player group event

        /**************************************************************/
        #region mouse
        
        void animationTimeShaftControl_MouseEnter(object sender, EventArgs e)
        {
            // The EventArgs parameter accepts the WPF MouseEventArgs through delegate
            // contravariance. OnMouseEnter raises this control's MouseEnter with that WPF object,
            // so a WinForms handler that needs the position must cast e to
            // System.Windows.Input.MouseEventArgs.
            this.OnMouseEnter(e);
        }

        void animationTimeShaftControl_MouseLeave(object sender, EventArgs e)
        {
            // As with MouseEnter, the WPF argument object becomes the EventArgs of this control's
            // MouseLeave without conversion.
            this.OnMouseLeave(e);
        }

        void animationTimeShaftControl_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Unlike enter and leave, button events need a WinForms MouseEventArgs, so the WPF
            // arguments are converted first. OnMouseDown then raises this control's MouseDown.
            MouseEventArgs mea = MouseButtonEventArgs2MouseEventArgs(e);
            this.OnMouseDown(mea);
        }

        void animationTimeShaftControl_MouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            MouseEventArgs mea = MouseButtonEventArgs2MouseEventArgs(e);
            // Only OnMouseUp is called, so this control's MouseUp fires but WinForms Click and
            // MouseClick are not raised by this path.
            this.OnMouseUp(mea);
        }
        
        #endregion mouse

        /**************************************************************/
        #endregion event wrapper

        #region function wrapper

        /**************************************************************/
        #region sequence group elements

        /// <summary>
        /// 添加一个序列组元素
        /// </summary>
        /// <param name="playerGroupID"></param>
        /// <returns></returns>
        public int AddSequenceGroupElement(int playerGroupID)
        {
            // Returns the inner control's result unchanged. The wrapper adds no validation of
            // playerGroupID.
            return currentAnimationTimeShaftControl.AddSequenceGroupElement(playerGroupID);
        }
        /// <summary>
        /// 移除一个序列组元素
        /// </summary>
        /// <param name="id"></param>
        public void RemoveSequenceGroupElement(int id)
        {
            currentAnimationTimeShaftControl.RemoveSequenceGroupElement(id);
        }
        /// <summary>
        /// 获取一个序列组元素
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public AnimationTimeShaftControlLib.Elements.SequenceGroupElement GetSequenceGroupElement(int id)
        {
            // GetSequenceGroupElement is overloaded. An int argument selects this single lookup,
            // and a FindSequenceGroupElement argument selects the list-returning version below.
            return currentAnimationTimeShaftControl.GetSequenceGroupElement(id);
        }
        /// <summary>
        /// 获取当前选择中的序列组元素
        /// </summary>
        /// <returns></returns>
        public AnimationTimeShaftControlLib.Elements.SequenceGroupElement GetSelectedSequenceGroupElement()
        {
            return currentAnimationTimeShaftControl.GetSelectedSequenceGroupElement();
        }
        /// <summary>
        /// 选择一个序列组元素
        /// </summary>
        /// <param name="id"></param>
        public void SelectSequenceGroupElement(int id)
        {
            // SelectSequenceGroupElement has an int overload and a List<int> overload. Both
            // forward without checks, and the list overload passes the caller's list object
            // itself.
            currentAnimationTimeShaftControl.SelectSequenceGroupElement(id);
        }
        /// <summary>
        /// 根据查找模式获取序列组元素
        ///（如果用户对动画轴的事件比较了解，可以直接利用FindSequenceGroupElement对序列组进行一个低耦合的管理）
        /// </summary>
        /// <param name="findSequenceGroupElement"></param>
        /// <returns></returns>
        public List<AnimationTimeShaftControlLib.Elements.SequenceGroupElement> GetSequenceGroupElement(AnimationTimeShaftControlLib.FindSequenceGroupElement findSequenceGroupElement)
        {
            // The returned list is the object the inner control returns; this wrapper makes no
            // copy.
            return currentAnimationTimeShaftControl.GetSequenceGroupElement(findSequenceGroupElement);
        }
        /// <summary>
        /// 获取当前选择中的序列组元素组
        /// </summary>
        /// <returns></returns>
        public List<AnimationTimeShaftControlLib.Elements.SequenceGroupElement> GetSelectedSequenceGroupElementGroup()
        {
            return currentAnimationTimeShaftControl.GetSelectedSequenceGroupElementGroup();
        }
        /// <summary>
        /// 选择多个序列组元素
        /// </summary>
        /// <param name="idGroup"></param>
        public void SelectSequenceGroupElement(List<int> idGroup)
        {
            currentAnimationTimeShaftControl.SelectSequenceGroupElement(idGroup);
        }

        #endregion sequence group elements

        /**************************************************************/
        #region sequence elements

        /// <summary>
        /// 添加一个序列元素
        /// </summary>
        /// <param name="sequenceGroupID"></param>
        /// <param name="typeID"></param>
        /// <returns></returns>
        public int AddSequenceElement(int sequenceGroupID, int typeID)
        {
            // Neither sequenceGroupID nor typeID is checked or mapped here; both reach the inner
            // control exactly as given.
            return currentAnimationTimeShaftControl.AddSequenceElement(sequenceGroupID, typeID);
        }
        /// <summary>
        /// 移除一个序列元素
        /// </summary>
        /// <param name="id"></param>
        public void RemoveSequenceElement(int id)
        {
            currentAnimationTimeShaftControl.RemoveSequenceElement(id);
        }
        /// <summary>
        /// 获取一个序列元素
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public AnimationTimeShaftControlLib.Elements.SequenceElement GetSequenceElement(int id)
        {
            return currentAnimationTimeShaftControl.GetSequenceElement(id);
        }
        /// <summary>
        /// 获取当前选择中的序列元素（一个序列组中最多同时选中一个序列）
        /// </summary>
        /// <returns></returns>
        public AnimationTimeShaftControlLib.Elements.SequenceElement GetSelectedSequenceElement()
        {
            // Returns one element, not a list, and reads the selection from the inner control on
            // every call.
            return currentAnimationTimeShaftControl.GetSelectedSequenceElement();
        }
        /// <summary>
        /// 选择一个序列元素
        /// </summary>
        /// <param name="id"></param>
        public void SelectSequenceElement(int id)
        {
            currentAnimationTimeShaftControl.SelectSequenceElement(id);
        }

        #endregion sequence elements

        /**************************************************************/
        #region node elements

        /// <summary>
        /// 添加节点元素（根据序列组添加，需要序列元素）
        /// </summary>
        /// <param name="sequenceGroupID"></param>
        /// <param name="typeID"></param>
        /// <returns></returns>
        public int AddNodeElement(int sequenceGroupID, int typeID)
        {
            // The two AddNodeElement overloads differ only in argument count. Two ints pass a
            // sequence group id and a type id; one int passes a sequence id. So AddNodeElement(5)
            // targets sequence 5, not sequence group 5.
            return currentAnimationTimeShaftControl.AddNodeElement(sequenceGroupID, typeID);
        }
        /// <summary>
        /// 添加节点元素（根据序列元素添加，不需要序列元素）
        /// </summary>
        /// <param name="sequenceID"></param>
        /// <returns></returns>
        public int AddNodeElement(int sequenceID)
        {
            return currentAnimationTimeShaftControl.AddNodeElement(sequenceID);
        }
        /// <summary>
        /// 移除一个节点
        /// </summary>
        /// <param name="id"></param>
        public void RemoveNodeElement(int id)
        {
            currentAnimationTimeShaftControl.RemoveNodeElement(id);
        }
        /// <summary>
        /// 获取一个节点元素
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public AnimationTimeShaftControlLib.Elements.NodeElement GetNodeElement(int id)
        {
            return currentAnimationTimeShaftControl.GetNodeElement(id);
        }
        /// <summary>
        /// 获取当前选择中的节点元素组
        /// （当用户点击某个节点时，就自动选择节点的一组，一般情况下，同一时刻只选择一个节点,但某些情况，一个节点会与其他多个结点联动）
        /// </summary>
        /// <returns></returns>
        public List<AnimationTimeShaftControlLib.Elements.NodeElement> GetSelectedNodeElementGroup()
        {
            // The list is read from the inner control on each call; nothing is cached in this
            // wrapper.
            return currentAnimationTimeShaftControl.GetSelectedNodeElementGroup();
        }
        /// <summary>
        /// 选择一个节点
        /// (这将清除原有其他所有已选择节点，同时选择参数指定的节点及其一组节点)
        /// </summary>
        /// <param name="id"></param>
        public void SelectNodeElement(int id)
        {
            currentAnimationTimeShaftControl.SelectNodeElement(id);
        }
        /// <summary>
        /// 清除选择的所有节点元素及一组节点
        /// </summary>
        public void ClearSelectedNodeElementGroup()
        {
            currentAnimationTimeShaftControl.ClearSelectedNodeElementGroup();
        }
        /// <summary>
        /// 分割节点元素，主要用于用户操作
        /// 告知动画轴关于分割的信息即可，动画轴自动对其进行分割（动作逻辑由用户指定，如逐节点拷贝或插值逻辑）
        /// </summary>
        /// <param name="id"></param>
        /// <param name="frameFromNode"></param>
        /// <param name="splitNodeType"></param>
        /// <returns></returns>
        public bool SplitNodeElement(int id, int frameFromNode, int splitNodeType)
        {
            // The bool result is returned as the inner control gives it, and all three ints go to
            // the inner control unchecked.
            return currentAnimationTimeShaftControl.SplitNodeElement(id, frameFromNode, splitNodeType);
        }

        #endregion node elements

        /**************************************************************/
        #region frameControler

        /// <summary>
        /// 移除当前选择中的帧线
        /// </summary>
        public void RemoveSelectedFrameControler()
        {
            currentAnimationTimeShaftControl.RemoveSelectedFrameControler();
        }
        /// <summary>
        /// 选择一个对应帧的帧线
        /// </summary>
        /// <param name="frame"></param>
        public void SelectFrameControlerByFrame(int frame)
        {
            // SelectFrameControlerByFrame is overloaded for one frame or a List<int> of frames,
            // and the list is passed on by reference.
            currentAnimationTimeShaftControl.SelectFrameControlerByFrame(frame);
        }
        /// <summary>
        /// 拖选一组对应帧的帧线
        /// </summary>
        /// <param name="frameGroup"></param>
        public void SelectFrameControlerByFrame(List<int> frameGroup)
        {
            currentAnimationTimeShaftControl.SelectFrameControlerByFrame(frameGroup);
        }
        
        /// <summary>
        /// 刷新帧线的显示
        /// (主要是兼容动作后的状态)
        /// </summary>
        public void RefreshFrameControler()
        {
            currentAnimationTimeShaftControl.RefreshFrameControler();
        }

        #endregion frameControler

        /**************************************************************/
        #region player group elements
        
        /// <summary>
        /// 添加一个播放器组元素
        /// </summary>
        /// <returns></returns>
        public int AddPlayerGroupElement()
        {
            // AddPlayerGroupElement takes no argument and returns the inner control's int
            // unchanged. AddSequenceGroupElement, by contrast, needs a playerGroupID.
            return currentAnimationTimeShaftControl.AddPlayerGroupElement();
        }
        /// <summary>
        /// 移除一个播放器组元素
        /// </summary>
        /// <param name="id"></param>
        public void RemovePlayerGroupElement(int id)
        {
            currentAnimationTimeShaftControl.RemovePlayerGroupElement(id);
        }
        /// <summary>
        /// 获取一个播放器组元素
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public AnimationTimeShaftControlLib.Elements.PlayerGroupElement GetPlayerGroupElement(int id)
        {
            return currentAnimationTimeShaftControl.GetPlayerGroupElement(id);
        }
        /// <summary>
        /// 清除所有播放器组元素
        /// </summary>
        public void ClearPlayerGroupElement()
        {
            currentAnimationTimeShaftControl.ClearPlayerGroupElement();
        }
        /// <summary>
        /// 选择一个播放器组元素
        /// </summary>
        /// <param name="playerGroupID"></param>
        public void SelectPlayerGroupElement(int playerGroupID)
        {
            currentAnimationTimeShaftControl.SelectPlayerGroupElement(playerGroupID);
        }

        #endregion player group elements

        /**************************************************************/
        #region view operation

        /// <summary>
        /// 使节点可见（根据情况自动滚动ScrollView的HorizontalOffset）
        /// </summary>
        public void ScrollToElement(AnimationTimeShaftControlLib.Elements.NodeElement nodeElement)
        {
            // ScrollToElement has three overloads, chosen by the static type of the argument:
            // NodeElement, SequenceElement or SequenceGroupElement.
            currentAnimationTimeShaftControl.ScrollToElement(nodeElement);
        }
        /// <summary>
        /// 使序列可见（根据情况自动滚动ScrollView的HorizontalOffset）
        /// </summary>
        public void ScrollToElement(AnimationTimeShaftControlLib.Elements.SequenceElement sequenceElement)
        {
            currentAnimationTimeShaftControl.ScrollToElement(sequenceElement);
        }
        /// <summary>
        /// 使序列组可见（根据情况自动滚动ScrollView的HorizontalOffset）
        /// </summary>
        /// <param name="sequenceGroupElement"></param>
        public void ScrollToElement(AnimationTimeShaftControlLib.Elements.SequenceGroupElement sequenceGroupElement)
        {
            currentAnimationTimeShaftControl.ScrollToElement(sequenceGroupElement);
        }
        /// <summary>
        /// 获取水平滚动参数
        /// </summary>
        /// <param name="zeroFrameLogicalOffset"></param>
        /// <param name="xScale"></param>
        /// <param name="xValueQuotiety"></param>
        public void GetHorizontalScrollInfo(out double zeroFrameLogicalOffset, out double xScale, out double xValueQuotiety)
        {
            // The out values are assigned by the inner call and passed back unchanged.
            // UpdateHorizontalScroll takes the same three doubles in the same order, so one call's
            // output can be given to the other.
            currentAnimationTimeShaftControl.GetHorizontalScrollInfo(out zeroFrameLogicalOffset, out xScale, out xValueQuotiety);
        }
        /// <summary>
        /// 更新时间轴水平滚动
        /// </summary>
        /// <param name="zeroFrameLogicalOffset"></param>
        /// <param name="xScale"></param>
        /// <param name="xValueQuotiety"></param>
        public void UpdateHorizontalScroll(double zeroFrameLogicalOffset, double xScale, double xValueQuotiety)
        {
            currentAnimationTimeShaftControl.UpdateHorizontalScroll(zeroFrameLogicalOffset, xScale, xValueQuotiety);
        }
        /// <summary>
        /// 放大视图
        /// </summary>
        public void ZoomIn()
        {
            // ZoomIn and ZoomOut take no factor; the step size is set inside the inner control.
            currentAnimationTimeShaftControl.ZoomIn();
        }
        /// <summary>
        /// 缩小视图
        /// </summary>
        public void ZoomOut()
        {
            currentAnimationTimeShaftControl.ZoomOut();
        }

        #endregion resetView

        /**************************************************************/
        #region animation timeshaft operation

        /// <summary>
        /// 开始动画
        /// </summary>
        public void BeginAnimation()
        {
            currentAnimationTimeShaftControl.BeginAnimation();
        }
        /// <summary>
        /// 停止动画
        /// </summary>
        public void StopAnimation()
        {
            currentAnimationTimeShaftControl.StopAnimation();
        }
        /// <summary>
        /// 重置动画轴光标
        /// </summary>
        public void ResetTimeShaftCursor()
        {
            currentAnimationTimeShaftControl.ResetTimeShaftCursor();
        }
        /// <summary>
        /// 更新当前帧（可能自动滚动ScrollView的HorizontalOffset）
        /// </summary>
        /// <param name="newFrame"></param>
        /// <param name="autoScroll"></param>
        public void UpdateCurrentFrame(int newFrame, bool autoScroll)
        {
            // autoScroll is forwarded as given, and newFrame is not clamped to MaxFrame in this
            // wrapper.
            currentAnimationTimeShaftControl.UpdateCurrentFrame(newFrame, autoScroll);
        }

        /// <summary>
        /// 根据一个指定的帧数将水平滚条定位到指定位置
        /// </summary>
        /// <param name="frame"></param>
        public void UpdateHorizontalScrollOffset(int frame)
        {
            // This goes through the CurrentAnimationTimeShaftControl property rather than the
            // field. The getter returns the field, so the call reaches the same object.
            CurrentAnimationTimeShaftControl.UpdateHorizontalScrollOffset(frame);
        }

        #endregion animation timeshaft operation

        /**************************************************************/
        #region menu item

        /// <summary>
        /// 添加节点菜单项
        /// </summary>
        /// <param name="itemName"></param>
        /// <param name="handleNodeMenuItemClicked"></param>
        public void AddNodeMenuItem(string itemName, HandleNodeMenuItemClicked handleNodeMenuItemClicked)
        {
            // itemName is the string that UpdateNodeMenuItemEnable and UpdateNodeMenuItemVisible
            // also take. The delegate is passed on without wrapping, so it runs with whatever
            // arguments the inner control supplies.
            currentAnimationTimeShaftControl.AddNodeMenuItem(itemName, handleNodeMenuItemClicked);
        }
        /// <summary>
        /// 添加序列菜单项
        /// </summary>
        /// <param name="itemName"></param>
        /// <param name="handleSequenceMenuItemClicked"></param>
        public void AddSequenceMenuItem(string itemName, HandleSequenceMenuItemClicked handleSequenceMenuItemClicked)
        {
            // Sequence menu items take their own delegate type, HandleSequenceMenuItemClicked,
            // separate from the node and sequence group delegate types.
            currentAnimationTimeShaftControl.AddSequenceMenuItem(itemName, handleSequenceMenuItemClicked);
        }
        /// <summary>
        /// 添加序列组菜单项
        /// </summary>
        /// <param name="itemName"></param>
        /// <param name="handleSequenceGroupMenuItemClicked"></param>
        public void AddSequenceGroupMenuItem(string itemName, HandleSequenceGroupMenuItemClicked handleSequenceGroupMenuItemClicked)
        {
            currentAnimationTimeShaftControl.AddSequenceGroupMenuItem(itemName, handleSequenceGroupMenuItemClicked);
        }
        /// <summary>
        /// 更新节点的菜单动态
        /// （可以根据当前上下文动态决定菜单项是否可用，一般情况可以在生成菜单前调用）
        /// </summary>
        /// <param name="itemName"></param>
        /// <param name="enable"></param>
        public void UpdateNodeMenuItemEnable(string itemName, bool enable)
        {
            // Only the name and flag are forwarded; nothing here checks whether an item with that
            // name was added.
            currentAnimationTimeShaftControl.UpdateNodeMenuItemEnable(itemName, enable);
        }
        /// <summary>
        /// 更新节点的菜单动态
        /// （可以根据当前上下文动态决定菜单项是否可见，一般情况可以在生成菜单前调用）
        /// </summary>
        /// <param name="itemName"></param>
        /// <param name="visible"></param>
        public void UpdateNodeMenuItemVisible(string itemName, bool visible)
        {
            currentAnimationTimeShaftControl.UpdateNodeMenuItemVisible(itemName, visible);
        }
        /// <summary>
        /// 更新序列的菜单动态
        /// （可以根据当前上下文动态决定菜单项是否可用，一般情况可以在生成菜单前调用）
        /// </summary>
        /// <param name="itemName"></param>
        /// <param name="enable"></param>
        public void UpdateSequenceMenuItemEnable(string itemName, bool enable)
        {
            currentAnimationTimeShaftControl.UpdateSequenceMenuItemEnable(itemName, enable);
        }
        /// <summary>
        /// 更新序列的菜单动态
        /// （可以根据当前上下文动态决定菜单项是否可以见，一般情况可以在生成菜单前调用）
        /// </summary>
        /// <param name="itemName"></param>
        /// <param name="visible"></param>
        public void UpdateSequenceMenuItemVisible(string itemName, bool visible)
        {
            currentAnimationTimeShaftControl.UpdateSequenceMenuItemVisible(itemName, visible);
        }
        /// <summary>
        /// 更新序列组的菜单动态
        /// （可以根据当前上下文动态决定菜单项是否可用，一般情况可以在生成菜单前调用）
        /// </summary>
        /// <param name="itemName"></param>
        /// <param name="enable"></param>
        public void UpdateSequenceGroupMenuItemEnable(string itemName, bool enable)
        {
            currentAnimationTimeShaftControl.UpdateSequenceGroupMenuItemEnable(itemName, enable);
        }
        /// <summary>
        /// 更新序列组的菜单动态
        /// （可以根据当前上下文动态决定菜单项是否可见，一般情况可以在生成菜单前调用）
        /// </summary>
        /// <param name="itemName"></param>
        /// <param name="visible"></param>
        public void UpdateSequenceGroupMenuItemVisible(string itemName, bool visible)
        {
            currentAnimationTimeShaftControl.UpdateSequenceGroupMenuItemVisible(itemName, visible);
        }

        #endregion menu item

        /**************************************************************/
        #region save or load

        /// <summary>
        /// 获取时间轴数据
        /// （可以保存时间轴数据）
        /// </summary>
        /// <returns></returns>
        public byte[] SaveData()
        {
            // Returns the byte array from the inner control unchanged. LoadData accepts a byte
            // array, so SaveData's output can be passed back to it to restore the timeline.
            return currentAnimationTimeShaftControl.SaveData();
        }

        /// <summary>
        /// 重载时间轴数据
        /// （可以自己提取数据并重载，约定数据宽度，客户端负责保存数据）
        /// </summary>
        /// <param name="data"></param>
        public void LoadData(byte[] data)
        {
            // The array is passed by reference, not copied, and no length or format check happens
            // in this wrapper.
            currentAnimationTimeShaftControl.LoadData(data);
        }

        #endregion save or load

        /**************************************************************/
        #region other

        /// <summary>
        /// 升起用户分割节点的事件
        /// （type的含义用户自己定，参考struct.idl文件APT_SplitNodeType枚举类型）
        /// </summary>
        /// <param name="splitNodeType"></param>
        public void BeginSplitNode(int splitNodeType)
        {
            // Only forwards the int; this class defines no split type values.
            currentAnimationTimeShaftControl.BeginSplitNode(splitNodeType);
        }
        /// <summary>
        /// 清除时间轴的日志信息
        /// </summary>
        public void ClearLog()
        {
            currentAnimationTimeShaftControl.ClearLog();
        }
        /// <summary>
        /// 保存时间轴的日志信息
        /// </summary>
        /// <param name="fileName"></param>
        public void SaveLog(string fileName)
        {
            // fileName is forwarded as given. With no try/catch here, any exception from writing
            // the log propagates to the caller.
            currentAnimationTimeShaftControl.SaveLog(fileName);
        }

        #endregion other

        /**************************************************************/
        #region tools

        MouseEventArgs MouseButtonEventArgs2MouseEventArgs(System.Windows.Input.MouseButtonEventArgs e)
        {
            // The button is taken from ChangedButton, so on a MouseUp it is the button that was
            // let go, and on a MouseDown the button that was pressed.
            MouseButtons mb = MouseButtons.None;
            // Only one button is ever reported: Left, Middle or Right.
            // XButton1 and XButton2 are never mapped, so a side button gives None.
            if (e.ChangedButton == System.Windows.Input.MouseButton.Left)
            {
                mb = MouseButtons.Left;
            }
            else if (e.ChangedButton == System.Windows.Input.MouseButton.Middle)
            {
                mb = MouseButtons.Middle;
            }
            else if (e.ChangedButton == System.Windows.Input.MouseButton.Right)
            {
                mb = MouseButtons.Right;
            }
            // The position is taken relative to the inner control. The host is docked with Fill,
            // so these coordinates match this user control's client area. WPF measures in
            // device-independent units of 1/96 inch, which equal pixels at 96 DPI.
            System.Windows.Point mousePoint = e.GetPosition(currentAnimationTimeShaftControl);
            // Math.Round by default rounds halves to the even neighbour: X = 10.5 gives 10, X =
            // 11.5 gives 12, and X = 10.6 gives 11.
            int mouseX = (int)Math.Round(mousePoint.X);
            int mouseY = (int)Math.Round(mousePoint.Y);
            // Clicks is fixed at 1 and Delta at 0 for every converted event, and e.ClickCount is
            // not read. A side-button event still arrives with valid coordinates but with
            // MouseButtons.None.
            MouseEventArgs mea = new MouseEventArgs(mb, 1, mouseX, mouseY, 0);
            return mea;
        }

        #endregion tools

        /**************************************************************/
        #endregion function wrapper
    }
}
