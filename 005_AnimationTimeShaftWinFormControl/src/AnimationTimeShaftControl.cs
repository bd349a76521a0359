/*
 * Wraps a WPF timeline editor from AnimationTimeShaftControlLib so that it can be placed on a
 * Windows Forms form. The editor sits inside a docked ElementHost, and its properties, events and
 * API calls are re-exposed here as pass-through members. The constructor runs the designer setup
 * first and then Init, which creates the hosted control, makes it the host's child and hooks its
 * mouse events. Every member reads or writes that one hosted instance, and this class keeps no
 * copy of its state. WPF mouse press and release events are turned into Windows Forms
 * MouseEventArgs and re-raised as this UserControl's own MouseDown and MouseUp, while enter and
 * leave pass through unchanged.
 */
using AnimationTimeShaftControlLib;
using AnimationTimeShaftControlLib.Elements;
using AnimationTimeShaftControlLib.Events;
using AnimationTimeShaftControlLib.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Input;

namespace AnimationTimeShaftWinFormControl
{
    public partial class AnimationTimeShaftControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// The order in the constructor matters: InitializeComponent creates elementHost, and Init
        /// then assigns elementHost.Child. Swapping the two calls would dereference a null host.
        /// Once the constructor returns, every property, event and API member can be used, because
        /// each one forwards to the instance that Init created.
        /// </summary>
        public AnimationTimeShaftControl()
        {
            InitializeComponent();
            Init();
        }

        #region property

        /// <summary>
        /// The hosted WPF timeline that every wrapper member forwards to. It is the only state this
        /// class shares across its members. Callers can read it and call it directly, with the same
        /// effect as going through the wrapper, but they cannot replace it.
        /// </summary>
        public AnimationTimeShaftControlLib.AnimationTimeShaftControl CurrentAnimationTimeShaftControl
        {
            get;
            // Only Init assigns this, so the instance stays the same for the life of the control
            // and event handlers attached through it are never lost to a swap.
            private set;
        }

        /// <summary>
        /// This is the library's own AutoScaleMode, not the Windows Forms AutoScaleMode that
        /// InitializeComponent sets on the UserControl itself. The name is fully qualified because
        /// both namespaces are imported and the bare name would be ambiguous. Setting it affects
        /// only the hosted canvas.
        /// </summary>
        public AnimationTimeShaftControlLib.Utils.AutoScaleMode CanvasAutoScaleMode
        {
            get
            {
                return CurrentAnimationTimeShaftControl.CanvasAutoScaleMode;
            }
            set
            {
                CurrentAnimationTimeShaftControl.CanvasAutoScaleMode = value;
            }
        }

        /// <summary>
        /// Read-only because selection state lives in the hosted control. Selection is changed
        /// through the Select methods in the API region, not through properties.
        /// </summary>
        public bool FrameControlerSelected
        {
            get
            {
                return CurrentAnimationTimeShaftControl.FrameControlerSelected;
            }
        }

        public bool NodeSelected
        {
            get
            {
                return CurrentAnimationTimeShaftControl.NodeSelected;
            }
        }

        public bool SequenceSelected
        {
            get
            {
                return CurrentAnimationTimeShaftControl.SequenceSelected;
            }
        }

        /// <summary>
        /// The value comes from the hosted control's SequenceGroupSelecetd member. The public name
        /// here is spelled differently, so the two names have to be kept paired by hand.
        /// </summary>
        public bool SequenceGroupSelected
        {
            get
            {
                return CurrentAnimationTimeShaftControl.SequenceGroupSelecetd;
            }
        }

        /// <summary>
        /// Both get and set go straight to the hosted control, so a value set here is read back
        /// from there. There is no local field that could fall out of step with it.
        /// </summary>
        public bool FrameControlerVisible
        {
            get
            {
                return CurrentAnimationTimeShaftControl.FrameControlerVisible;
            }
            set
            {
                CurrentAnimationTimeShaftControl.FrameControlerVisible = value;
            }
        }

        /// <summary>
        /// Any int is passed on unchanged, zero and negatives included. Whatever range checks apply
        /// are made by the hosted control, not here.
        /// </summary>
        public int MaxFrame
        {
            get
            {
                return CurrentAnimationTimeShaftControl.MaxFrame;
            }
            set
            {
                CurrentAnimationTimeShaftControl.MaxFrame = value;
            }
        }

        /// <summary>
        /// Read-only. The value is whatever the hosted control last recorded as the selected frame.
        /// </summary>
        public int LastSelectedFrame
        {
            get
            {
                return CurrentAnimationTimeShaftControl.LastSelectedFrame;
            }
        }

        /// <summary>
        /// A double, because it maps directly onto the hosted WPF control's scroll offset.
        /// Subscribers to ScrollChanged see changes made through this setter only if the hosted
        /// control raises that event for them.
        /// </summary>
        public double VerticalScrollOffset
        {
            get
            {
                return CurrentAnimationTimeShaftControl.VerticalScrollOffset;
            }
            set
            {
                CurrentAnimationTimeShaftControl.VerticalScrollOffset = value;
            }
        }

        public int AnimationInterval
        {
            get
            {
                return CurrentAnimationTimeShaftControl.AnimationInterval;
            }
            set
            {
                CurrentAnimationTimeShaftControl.AnimationInterval = value;
            }
        }

        /// <summary>
        /// The timeline cursor frame of the hosted control. It pairs with the TimeShaftFrameChanged
        /// event and with UpdateCurrentFrame, which sets the frame while also taking an autoScroll
        /// flag.
        /// </summary>
        public int TimeShaftFrame
        {
            get
            {
                return CurrentAnimationTimeShaftControl.TimeShaftFrame;
            }
            set
            {
                CurrentAnimationTimeShaftControl.TimeShaftFrame = value;
            }
        }

        public bool CanExpandSequence
        {
            get
            {
                return CurrentAnimationTimeShaftControl.CanExpandSequence;
            }
            set
            {
                CurrentAnimationTimeShaftControl.CanExpandSequence = value;
            }
        }

        public bool CanAutoAdjustSequence
        {
            get
            {
                return CurrentAnimationTimeShaftControl.CanAutoAdjustSequence;
            }
            set
            {
                CurrentAnimationTimeShaftControl.CanAutoAdjustSequence = value;
            }
        }

        /// <summary>
        /// Allow to copy node
        /// </summary>
        public bool CanCopyNode
        {
            get
            {
                return CurrentAnimationTimeShaftControl.CanCopyNode;
            }
            set
            {
                CurrentAnimationTimeShaftControl.CanCopyNode = value;
            }
        }

        public bool LockFrameControlerOnResize
        {
            get
            {
                return CurrentAnimationTimeShaftControl.LockFrameControlerOnResize;
            }
            set
            {
                CurrentAnimationTimeShaftControl.LockFrameControlerOnResize = value;
            }
        }

        /// <summary>
        /// Reads and writes the hosted control's AutoAddSequenceWhenAdjustNode. The public name
        /// differs from the one it maps to, so renaming either side must keep this pairing intact.
        /// </summary>
        public bool AutoAdjustSequenceWhenAdjustNode
        {
            get
            {
                return CurrentAnimationTimeShaftControl.AutoAddSequenceWhenAdjustNode;
            }
            set
            {
                CurrentAnimationTimeShaftControl.AutoAddSequenceWhenAdjustNode = value;
            }
        }

        /// <summary>
        /// The events below attach directly to the hosted control's own events. Whatever this flag
        /// suppresses there therefore also applies to handlers added through this wrapper.
        /// </summary>
        public bool DisableInvokeEvent
        {
            get
            {
                return CurrentAnimationTimeShaftControl.DisableInvokeEvent;
            }
            set
            {
                CurrentAnimationTimeShaftControl.DisableInvokeEvent = value;
            }
        }

        public double AutoDockNodeOffset
        {
            get
            {
                return CurrentAnimationTimeShaftControl.AutoDockNodeOffset;
            }
            set
            {
                CurrentAnimationTimeShaftControl.AutoDockNodeOffset = value;
            }
        }
        #endregion

        #region Events

        // FrameControler Event
        public event EventHandler<FrameControlerEventArgs> AfterFrameControlerAdded
        {
            // These custom accessors keep no delegate field here. The handler is stored in the
            // hosted control's event, which is the one that invokes it. To remove a handler, the
            // same delegate instance must be passed to -=, exactly as it would be when subscribing
            // on the hosted control directly.
            add
            {
                CurrentAnimationTimeShaftControl.AfterFrameControlerAdded += value;
            }
            remove
            {
                CurrentAnimationTimeShaftControl.AfterFrameControlerAdded -= value;
            }
        }

        /// <summary>
        /// The before-removal event carries FrameControlerEventArgs, while the after-removal, move,
        /// selection, visibility and copy events carry FrameControlerGroupEventArgs. A single
        /// handler method therefore cannot serve both kinds without separate signatures.
        /// </summary>
        public event EventHandler<FrameControlerEventArgs> BeforeFrameControlerRemoved
        {
            add
            {
                CurrentAnimationTimeShaftControl.BeforeFrameControlerRemoved += value;
            }
            remove
            {
                CurrentAnimationTimeShaftControl.BeforeFrameControlerRemoved -= value;
            }
        }

        /// <summary>
        /// The group argument type here differs from the single-item type used by
        /// BeforeFrameControlerRemoved, so handler signatures must follow the type declared for
        /// each event.
        /// </summary>
        public event EventHandler<FrameControlerGroupEventArgs> AfterFrameControlerRemoved
        {
            add
            {
                CurrentAnimationTimeShaftControl.AfterFrameControlerRemoved += value;
            }
            remove
            {
                CurrentAnimationTimeShaftControl.AfterFrameControlerRemoved -= value;
            }
        }

        public event EventHandler<FrameControlerGroupEventArgs> OnFrameControlerMove
        {
            add
            {
                CurrentAnimationTimeShaftControl.OnFrameControlerMove += value;
            }
            remove
            {
                CurrentAnimationTimeShaftControl.OnFrameControlerMove -= value;
            }
        }

        public event EventHandler<FrameControlerGroupEventArgs> AfterFrameControlerMoved
        {
            add
            {
                CurrentAnimationTimeShaftControl.AfterFrameControlerMoved += value;
            }
            remove
            {
                CurrentAnimationTimeShaftControl.AfterFrameControlerMoved -= value;
            }
        }

        public event EventHandler<FrameControlerGroupEventArgs> SelectedFrameControlerChanged
        {
            add
            {
                CurrentAnimationTimeShaftControl.SelectedFrameControlerChanged += value;
            }
            remove
            {
                CurrentAnimationTimeShaftControl.SelectedFrameControlerChanged -= value;
            }
        }

        public event EventHandler<FrameControlerGroupEventArgs> FrameControlerVisibleChanged
        {
            add
            {
                CurrentAnimationTimeShaftControl.FrameControlerVisibleChanged += value;
            }
            remove
            {
                CurrentAnimationTimeShaftControl.FrameControlerVisibleChanged -= value;
            }
        }

        public event EventHandler<FrameControlerGroupEventArgs> AfterFrameControlerCopied
        {
            add
            {
                CurrentAnimationTimeShaftControl.AfterFrameControlerCopied += value;
            }
            remove
            {
                CurrentAnimationTimeShaftControl.AfterFrameControlerCopied -= value;
            }
        }

        // NodeElement Event
        public event EventHandler<NodeElementEventArgs> AfterNodeAdded
        {
            // Node events use three argument types: NodeElementEventArgs for single-node notices,
            // NodeElementGroupEventArgs for moved and selected, and dedicated split and copy args
            // further down.
            add
            {
                CurrentAnimationTimeShaftControl.AfterNodeAdded += value;
            }
            remove
            {
                CurrentAnimationTimeShaftControl.AfterNodeAdded -= value;
            }
        }

        public event EventHandler<NodeElementEventArgs> BeforeNodeRemoved
        {
            add
            {
                CurrentAnimationTimeShaftControl.BeforeNodeRemoved += value;
            }
            remove
            {
                CurrentAnimationTimeShaftControl.BeforeNodeRemoved -= value;
            }
        }

        public event EventHandler<NodeElementEventArgs> AfterNodeRemoved
        {
            add
            {
                CurrentAnimationTimeShaftControl.AfterNodeRemoved += value;
            }
            remove
            {
                CurrentAnimationTimeShaftControl.AfterNodeRemoved -= value;
            }
        }

        /// <summary>
        /// OnNodeMove uses single-node args, while AfterNodeMoved uses group args, so a handler for
        /// one cannot be attached to the other.
        /// </summary>
        public event EventHandler<NodeElementEventArgs> OnNodeMove
        {
            add
            {
                CurrentAnimationTimeShaftControl.OnNodeMove += value;
            }
            remove
            {
                CurrentAnimationTimeShaftControl.OnNodeMove -= value;
            }
        }

        public event EventHandler<NodeElementGroupEventArgs> AfterNodeMoved
        {
            add
            {
                CurrentAnimationTimeShaftControl.AfterNodeMoved += value;
            }
            remove
            {
                CurrentAnimationTimeShaftControl.AfterNodeMoved -= value;
            }
        }

        public event EventHandler<NodeElementGroupEventArgs> AfterNodeSelected
        {
            add
            {
                CurrentAnimationTimeShaftControl.AfterNodeSelected += value;
            }
            remove
            {
                CurrentAnimationTimeShaftControl.AfterNodeSelected -= value;
            }
        }

        public event EventHandler<NodeElementEventArgs> OnNodeResize
        {
            add
            {
                CurrentAnimationTimeShaftControl.OnNodeResize += value;
            }
            remove
            {
                CurrentAnimationTimeShaftControl.OnNodeResize -= value;
            }
        }

        public event EventHandler<NodeElementEventArgs> AfterNodeResized
        {
            add
            {
                CurrentAnimationTimeShaftControl.AfterNodeResized += value;
            }
            remove
            {
                CurrentAnimationTimeShaftControl.AfterNodeResized -= value;
            }
        }

        public event EventHandler<NodeElementEventArgs> OnNodeDoubleClick
        {
            add
            {
                CurrentAnimationTimeShaftControl.OnNodeDoubleClick += value;
            }
            remove
            {
                CurrentAnimationTimeShaftControl.OnNodeDoubleClick -= value;
            }
        }

        public event EventHandler<NodeElementEventArgs> NodeNameChanged
        {
            add
            {
                CurrentAnimationTimeShaftControl.NodeNameChanged += value;
            }
            remove
            {
                CurrentAnimationTimeShaftControl.NodeNameChanged -= value;
            }
        }

        /// <summary>
        /// Raised by the hosted control. SplitNodeElement and BeginSplitNode in the API region are
        /// the wrapper's routes into splitting.
        /// </summary>
        public event EventHandler<NodeElementSplitEventArgs> AfterNodeSplited
        {
            add
            {
                CurrentAnimationTimeShaftControl.AfterNodeSplited += value;
            }
            remove
            {
                CurrentAnimationTimeShaftControl.AfterNodeSplited -= value;
            }
        }

        public event EventHandler<NodeElementCopyEventArgs> AfterNodeCopied
        {
            add
            {
                CurrentAnimationTimeShaftControl.AfterNodeCopied += value;
            }
            remove
            {
                CurrentAnimationTimeShaftControl.AfterNodeCopied -= value;
            }
        }

        // SequenceElement Event
        public event EventHandler<SequenceElementEventArgs> AfterSequenceAdded
        {
            // Sequence events all share SequenceElementEventArgs, so one handler method can be
            // attached to several of them.
            add
            {
                CurrentAnimationTimeShaftControl.AfterSequenceAdded += value;
            }
            remove
            {
                CurrentAnimationTimeShaftControl.AfterSequenceAdded -= value;
            }
        }

        public event EventHandler<SequenceElementEventArgs> BeforeSequenceRemoved
        {
            add
            {
                CurrentAnimationTimeShaftControl.BeforeSequenceRemoved += value;
            }
            remove
            {
                CurrentAnimationTimeShaftControl.BeforeSequenceRemoved -= value;
            }
        }

        public event EventHandler<SequenceElementEventArgs> AfterSequenceRemoved
        {
            add
            {
                CurrentAnimationTimeShaftControl.AfterSequenceRemoved += value;
            }
            remove
            {
                CurrentAnimationTimeShaftControl.AfterSequenceRemoved -= value;
            }
        }

        public event EventHandler<SequenceElementEventArgs> SelectedSequenceChanged
        {
            add
            {
                CurrentAnimationTimeShaftControl.SelectedSequenceChanged += value;
            }
            remove
            {
                CurrentAnimationTimeShaftControl.SelectedSequenceChanged -= value;
            }
        }

        public event EventHandler<SequenceElementEventArgs> SequenceNameChanged
        {
            add
            {
                CurrentAnimationTimeShaftControl.SequenceNameChanged += value;
            }
            remove
            {
                CurrentAnimationTimeShaftControl.SequenceNameChanged -= value;
            }
        }

        public event EventHandler<SequenceElementEventArgs> SequenceVisibleChanged
        {
            add
            {
                CurrentAnimationTimeShaftControl.SequenceVisibleChanged += value;
            }
            remove
            {
                CurrentAnimationTimeShaftControl.SequenceVisibleChanged -= value;
            }
        }

        // SequenceGroupElement Event
        public event EventHandler<SequenceGroupElementEventArgs> AfterSequenceGroupAdded
        {
            // Sequence group events share SequenceGroupElementEventArgs, except
            // SequenceGroupExchanged, which carries the couple args type.
            add
            {
                CurrentAnimationTimeShaftControl.AfterSequenceGroupAdded += value;
            }
            remove
            {
                CurrentAnimationTimeShaftControl.AfterSequenceGroupAdded -= value;
            }
        }

        public event EventHandler<SequenceGroupElementEventArgs> BeforeSequenceGroupRemoved
        {
            add
            {
                CurrentAnimationTimeShaftControl.BeforeSequenceGroupRemoved += value;
            }
            remove
            {
                CurrentAnimationTimeShaftControl.BeforeSequenceGroupRemoved -= value;
            }
        }

        public event EventHandler<SequenceGroupElementEventArgs> AfterSequenceGroupRemoved
        {
            add
            {
                CurrentAnimationTimeShaftControl.AfterSequenceGroupRemoved += value;
            }
            remove
            {
                CurrentAnimationTimeShaftControl.AfterSequenceGroupRemoved -= value;
            }
        }

        public event EventHandler<SequenceGroupElementEventArgs> SelectedSequenceGroupChanged
        {
            add
            {
                CurrentAnimationTimeShaftControl.SelectedSequenceGroupChanged += value;
            }
            remove
            {
                CurrentAnimationTimeShaftControl.SelectedSequenceGroupChanged -= value;
            }
        }

        public event EventHandler<SequenceGroupElementEventArgs> SequenceGroupNameChanged
        {
            add
            {
                CurrentAnimationTimeShaftControl.SequenceGroupNameChanged += value;
            }
            remove
            {
                CurrentAnimationTimeShaftControl.SequenceGroupNameChanged -= value;
            }
        }

        public event EventHandler<SequenceGroupElementEventArgs> SequenceGroupBackColorChanged
        {
            add
            {
                CurrentAnimationTimeShaftControl.SequenceGroupBackColorChanged += value;
            }
            remove
            {
                CurrentAnimationTimeShaftControl.SequenceGroupBackColorChanged -= value;
            }
        }

        public event EventHandler<SequenceGroupElementEventArgs> SequenceGroupVisibleChanged
        {
            add
            {
                CurrentAnimationTimeShaftControl.SequenceGroupVisibleChanged += value;
            }
            remove
            {
                CurrentAnimationTimeShaftControl.SequenceGroupVisibleChanged -= value;
            }
        }

        public event EventHandler<SequenceGroupElementEventArgs> SequenceGroupMoved
        {
            add
            {
                CurrentAnimationTimeShaftControl.SequenceGroupMoved += value;
            }
            remove
            {
                CurrentAnimationTimeShaftControl.SequenceGroupMoved -= value;
            }
        }

        /// <summary>
        /// The argument type differs from the other sequence group events, so a handler written for
        /// them does not fit here.
        /// </summary>
        public event EventHandler<SequenceGroupElementCoupleEventArgs> SequenceGroupExchanged
        {
            add
            {
                CurrentAnimationTimeShaftControl.SequenceGroupExchanged += value;
            }
            remove
            {
                CurrentAnimationTimeShaftControl.SequenceGroupExchanged -= value;
            }
        }

        // PlayerGroupElement Event
        public event EventHandler<PlayerGroupElementEventArgs> AfterPlayerGroupAdded
        {
            // Player group events all share PlayerGroupElementEventArgs.
            add
            {
                CurrentAnimationTimeShaftControl.AfterPlayerGroupAdded += value;
            }
            remove
            {
                CurrentAnimationTimeShaftControl.AfterPlayerGroupAdded -= value;
            }
        }

        public event EventHandler<PlayerGroupElementEventArgs> BeforePlayerGroupRemoved
        {
            add
            {
                CurrentAnimationTimeShaftControl.BeforePlayerGroupRemoved += value;
            }
            remove
            {
                CurrentAnimationTimeShaftControl.BeforePlayerGroupRemoved -= value;
            }
        }

        public event EventHandler<PlayerGroupElementEventArgs> AfterPlayerGroupRemoved
        {
            add
            {
                CurrentAnimationTimeShaftControl.AfterPlayerGroupRemoved += value;
            }
            remove
            {
                CurrentAnimationTimeShaftControl.AfterPlayerGroupRemoved -= value;
            }
        }

        public event EventHandler<PlayerGroupElementEventArgs> SelectedPlayerGroupChanged
        {
            add
            {
                CurrentAnimationTimeShaftControl.SelectedPlayerGroupChanged += value;
            }
            remove
            {
                CurrentAnimationTimeShaftControl.SelectedPlayerGroupChanged -= value;
            }
        }

        public event EventHandler<PlayerGroupElementEventArgs> PlayerGroupNameChanged
        {
            add
            {
                CurrentAnimationTimeShaftControl.PlayerGroupNameChanged += value;
            }
            remove
            {
                CurrentAnimationTimeShaftControl.PlayerGroupNameChanged -= value;
            }
        }

        public event EventHandler<PlayerGroupElementEventArgs> PlayerGroupVisibleChanged
        {
            add
            {
                CurrentAnimationTimeShaftControl.PlayerGroupVisibleChanged += value;
            }
            remove
            {
                CurrentAnimationTimeShaftControl.PlayerGroupVisibleChanged -= value;
            }
        }

        // External Event
        public event EventHandler<ElementDragEventArgs> OnElementDragEnter
        {
            // These drag events come from the hosted WPF control and carry the library's
            // ElementDragEventArgs. They are separate from the UserControl's own Windows Forms
            // DragEnter and DragDrop events.
            add
            {
                CurrentAnimationTimeShaftControl.OnElementDragEnter += value;
            }
            remove
            {
                CurrentAnimationTimeShaftControl.OnElementDragEnter -= value;
            }
        }

        public event EventHandler<ElementDragEventArgs> OnElementDragDrop
        {
            add
            {
                CurrentAnimationTimeShaftControl.OnElementDragDrop += value;
            }
            remove
            {
                CurrentAnimationTimeShaftControl.OnElementDragDrop -= value;
            }
        }

        /// <summary>
        /// Plain EventHandler, so handlers get no details of the new scale and must read any state
        /// they need back from the control.
        /// </summary>
        public event EventHandler CanvasScaleChanged
        {
            add
            {
                CurrentAnimationTimeShaftControl.CanvasScaleChanged += value;
            }
            remove
            {
                CurrentAnimationTimeShaftControl.CanvasScaleChanged -= value;
            }
        }

        public event EventHandler TimeShaftFrameChanged
        {
            add
            {
                CurrentAnimationTimeShaftControl.TimeShaftFrameChanged += value;
            }
            remove
            {
                CurrentAnimationTimeShaftControl.TimeShaftFrameChanged -= value;
            }
        }

        /// <summary>
        /// System.Windows.Input.KeyEventArgs is named in full because System.Windows.Forms, which
        /// is also imported, has its own KeyEventArgs. Handlers receive the WPF key args, and this
        /// event is independent of the UserControl's own KeyDown.
        /// </summary>
        public event EventHandler<System.Windows.Input.KeyEventArgs> OnEditorKeyDown
        {
            add
            {
                CurrentAnimationTimeShaftControl.OnEditorKeyDown += value;
            }
            remove
            {
                CurrentAnimationTimeShaftControl.OnEditorKeyDown -= value;
            }
        }

        /// <summary>
        /// Like OnEditorKeyDown, this delivers WPF key args and is separate from the UserControl's
        /// KeyUp event.
        /// </summary>
        public event EventHandler<System.Windows.Input.KeyEventArgs> OnEditorKeyUp
        {
            add
            {
                CurrentAnimationTimeShaftControl.OnEditorKeyUp += value;
            }
            remove
            {
                CurrentAnimationTimeShaftControl.OnEditorKeyUp -= value;
            }
        }

        public event EventHandler OnEditorLoaded
        {
            add
            {
                CurrentAnimationTimeShaftControl.OnEditorLoaded += value;
            }
            remove
            {
                CurrentAnimationTimeShaftControl.OnEditorLoaded -= value;
            }
        }

        /// <summary>
        /// ScrollChangedEventArgs is the WPF type from System.Windows.Controls, so handlers get WPF
        /// scroll data rather than Windows Forms ScrollEventArgs.
        /// </summary>
        public event EventHandler<ScrollChangedEventArgs> ScrollChanged
        {
            add
            {
                CurrentAnimationTimeShaftControl.ScrollChanged += value;
            }
            remove
            {
                CurrentAnimationTimeShaftControl.ScrollChanged -= value;
            }
        }

        #endregion

        #region events

        /// <summary>
        /// Creates the hosted control, places it in the host and hooks its mouse events. It must
        /// run after InitializeComponent, since it needs elementHost to exist.
        /// </summary>
        private void Init()
        {
            // The only place the hosted instance is created. Every forwarding member depends on
            // this line having run.
            CurrentAnimationTimeShaftControl = new AnimationTimeShaftControlLib.AnimationTimeShaftControl();

            // Child accepts a WPF UIElement, so the hosted control is one. The host is docked Fill
            // at position 0,0, so the timeline covers the whole UserControl.
            elementHost.Child = CurrentAnimationTimeShaftControl;

            // Binding comes after the instance exists, because the handlers are attached to its
            // events.
            BindEvent();
        }

        /// <summary>
        /// Adds exactly four handlers. A second call would add them again, and each mouse event
        /// would then be re-raised twice, because event subscriptions accumulate.
        /// </summary>
        private void BindEvent()
        {
            CurrentAnimationTimeShaftControl.MouseEnter += animationTimeShaftControl_MouseEnter;
            CurrentAnimationTimeShaftControl.MouseLeave += animationTimeShaftControl_MouseLeave;
            CurrentAnimationTimeShaftControl.MouseDown += animationTimeShaftControl_MouseDown;
            CurrentAnimationTimeShaftControl.MouseUp += animationTimeShaftControl_MouseUp;
        }

        /// <summary>
        /// Mirrors BindEvent handler for handler. Any handler added to one of the two methods must
        /// be added to the other, or it would stay attached after unbinding.
        /// </summary>
        private void UnbindEvent()
        {
            CurrentAnimationTimeShaftControl.MouseEnter -= animationTimeShaftControl_MouseEnter;
            CurrentAnimationTimeShaftControl.MouseLeave -= animationTimeShaftControl_MouseLeave;
            CurrentAnimationTimeShaftControl.MouseDown -= animationTimeShaftControl_MouseDown;
            CurrentAnimationTimeShaftControl.MouseUp -= animationTimeShaftControl_MouseUp;
        }

        /// <summary>
        /// WPF delivers its own MouseEventArgs here, which derives from EventArgs. That same object
        /// is handed on unchanged to the UserControl's MouseEnter subscribers, with no coordinate
        /// conversion.
        /// </summary>
        void animationTimeShaftControl_MouseEnter(object sender, EventArgs e)
        {
            // Raises this UserControl's MouseEnter, so Windows Forms code that listens on the
            // wrapper hears about the pointer entering the hosted timeline.
            OnMouseEnter(e);
        }

        /// <summary>
        /// Like the enter handler, the WPF args object is passed through as the plain EventArgs
        /// that OnMouseLeave expects.
        /// </summary>
        void animationTimeShaftControl_MouseLeave(object sender, EventArgs e)
        {
            OnMouseLeave(e);
        }

        /// <summary>
        /// A conversion is needed because Windows Forms OnMouseDown only accepts
        /// System.Windows.Forms.MouseEventArgs, while WPF supplies MouseButtonEventArgs.
        /// </summary>
        void animationTimeShaftControl_MouseDown(object sender, MouseButtonEventArgs e)
        {
            System.Windows.Forms.MouseEventArgs args = MouseButtonEventArgs2MouseEventArgs(e);

            // Raises the UserControl's MouseDown with the converted button and position.
            OnMouseDown(args);
        }

        /// <summary>
        /// Uses the same conversion as MouseDown. The released button is reported in these args.
        /// </summary>
        void animationTimeShaftControl_MouseUp(object sender, MouseButtonEventArgs e)
        {
            System.Windows.Forms.MouseEventArgs args = MouseButtonEventArgs2MouseEventArgs(e);

            // Only MouseUp is raised here. Nothing in this class raises Click or MouseClick from
            // the hosted control's input.
            OnMouseUp(args);
        }

        #endregion

        #region API

        # region Common

        /// <summary>
        /// 添加精灵组
        /// </summary>
        /// <param name="playerGroupID"></param>
        /// <returns></returns>
        public int AddSequenceGroupElement(int playerGroupID)
        {
            // The int returned is whatever id the hosted control assigns. That id is what
            // GetSequenceGroupElement, RemoveSequenceGroupElement and SelectSequenceGroupElement
            // take.
            return CurrentAnimationTimeShaftControl.AddSequenceGroupElement(playerGroupID);
        }

        /// <summary>
        /// 移除精灵组
        /// </summary>
        /// <param name="id"></param>
        public void RemoveSequenceGroupElement(int id)
        {
            CurrentAnimationTimeShaftControl.RemoveSequenceGroupElement(id);
        }

        /// <summary>
        /// 获取精灵组信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns>返回SequenceGroupElement对象</returns>
        public SequenceGroupElement GetSequenceGroupElement(int id)
        {
            return CurrentAnimationTimeShaftControl.GetSequenceGroupElement(id);
        }

        /// <summary>
        /// 获取当前选中的精灵组
        /// </summary>
        /// <returns>返回SequenceGroupElement对象</returns>
        public SequenceGroupElement GetSelectedSequenceGroupElement()
        {
            return CurrentAnimationTimeShaftControl.GetSelectedSequenceGroupElement();
        }

        /// <summary>
        /// 选中某个精灵组
        /// </summary>
        /// <param name="id"></param>
        public void SelectSequenceGroupElement(int id)
        {
            CurrentAnimationTimeShaftControl.SelectSequenceGroupElement(id);
        }

        /// <summary>
        /// 获取所有精灵组 (可按 playerGroupID 筛选)
        /// </summary>
        /// <param name="findSequenceGroupElement"></param>
        /// <returns></returns>
        public List<SequenceGroupElement> GetSequenceGroupElement(FindSequenceGroupElement findSequenceGroupElement)
        {
            // This overload passes the filter object through unchanged, and which groups come back
            // is decided by the hosted control. GetAllSequenceGroupElement is the call that takes
            // no filter.
            return CurrentAnimationTimeShaftControl.GetSequenceGroupElement(findSequenceGroupElement);
        }

        /// <summary>
        /// 获取所有被选中的精灵组
        /// </summary>
        /// <returns></returns>
        public List<SequenceGroupElement> GetSelectedSequenceGroupElementGroup()
        {
            return CurrentAnimationTimeShaftControl.GetSelectedSequenceGroupElementGroup();
        }

        /// <summary>
        /// 选中指定精灵组（可多选）
        /// </summary>
        /// <param name="idGroup"></param>
        public void SelectSequenceGroupElement(List<int> idGroup)
        {
            // The list overload goes to the hosted control's list overload. Nothing here removes
            // duplicate ids or checks for an empty list.
            CurrentAnimationTimeShaftControl.SelectSequenceGroupElement(idGroup);
        }

        /// <summary>
        /// 获取所有精灵组对象包括其他玩家组中的精灵组 (忽略 playerGroupID)
        /// </summary>
        /// <returns></returns>
        public List<SequenceGroupElement> GetAllSequenceGroupElement()
        {
            return CurrentAnimationTimeShaftControl.GetAllSequenceGroupElement();
        }

        /// <summary>
        /// 往一个精灵组添加一个精灵
        /// </summary>
        /// <param name="sequenceGroupID"></param>
        /// <param name="typeID"></param>
        /// <returns></returns>
        public int AddSequenceElement(int sequenceGroupID, int typeID)
        {
            // The id parameters form a chain: AddPlayerGroupElement returns an id of the kind
            // AddSequenceGroupElement takes, and the sequence group id it returns is what this
            // method and AddNodeElement(int, int) take.
            return CurrentAnimationTimeShaftControl.AddSequenceElement(sequenceGroupID, typeID);
        }

        /// <summary>
        /// 移除一个精灵
        /// </summary>
        /// <param name="id"></param>
        public void RemoveSequenceElement(int id)
        {
            CurrentAnimationTimeShaftControl.RemoveSequenceElement(id);
        }

        /// <summary>
        /// 获取精灵信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public SequenceElement GetSequenceElement(int id)
        {
            return CurrentAnimationTimeShaftControl.GetSequenceElement(id);
        }

        /// <summary>
        /// 获取被选中的精灵
        /// </summary>
        /// <returns></returns>
        public SequenceElement GetSelectedSequenceElement()
        {
            return CurrentAnimationTimeShaftControl.GetSelectedSequenceElement();
        }

        /// <summary>
        /// 返回被选中的所有精灵
        /// </summary>
        /// <returns></returns>
        public List<SequenceElement> GetSelectedSequenceElementGroup()
        {
            return CurrentAnimationTimeShaftControl.GetSelectedSequenceElementGroup();
        }

        /// <summary>
        /// 选中一个精灵
        /// </summary>
        /// <param name="id"></param>
        public void SelectSequenceElement(int id)
        {
            CurrentAnimationTimeShaftControl.SelectSequenceElement(id);
        }

        /// <summary>
        /// 往一个精灵组添加一个节点
        /// </summary>
        /// <param name="sequenceGroupID"></param>
        /// <param name="typeID"></param>
        /// <returns></returns>
        public int AddNodeElement(int sequenceGroupID, int typeID)
        {
            // Watch the overloads: two int arguments target a sequence group with a type, while
            // one int argument targets a sequence. Because both use ints, a dropped argument
            // silently selects the other overload.
            return CurrentAnimationTimeShaftControl.AddNodeElement(sequenceGroupID, typeID);
        }

        /// <summary>
        /// 往一个精灵添加一个节点
        /// </summary>
        /// <param name="sequenceID"></param>
        /// <returns></returns>
        public int AddNodeElement(int sequenceID)
        {
            // The single-int overload, whose argument is a sequence id rather than a sequence
            // group id.
            return CurrentAnimationTimeShaftControl.AddNodeElement(sequenceID);
        }

        /// <summary>
        /// 删除一个节点
        /// </summary>
        /// <param name="id"></param>
        public void RemoveNodeElement(int id)
        {
            CurrentAnimationTimeShaftControl.RemoveNodeElement(id);
        }

        /// <summary>
        /// 获取NodeElement对象
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public NodeElement GetNodeElement(int id)
        {
            return CurrentAnimationTimeShaftControl.GetNodeElement(id);
        }

        /// <summary>
        /// 返回被选中的所有节点
        /// </summary>
        /// <returns></returns>
        public List<NodeElement> GetSelectedNodeElementGroup()
        {
            return CurrentAnimationTimeShaftControl.GetSelectedNodeElementGroup();
        }

        /// <summary>
        /// 选中指定节点
        /// </summary>
        /// <param name="id"></param>
        public void SelectNodeElement(int id)
        {
            CurrentAnimationTimeShaftControl.SelectNodeElement(id);
        }

        /// <summary>
        /// 选中指定节点
        /// </summary>
        /// <param name="idGroup"></param>
        public void SelectNodeElement(List<int> idGroup)
        {
            CurrentAnimationTimeShaftControl.SelectNodeElement(idGroup);
        }

        /// <summary>
        /// 取消选中所有节点
        /// </summary>
        public void ClearSelectedNodeElementGroup()
        {
            CurrentAnimationTimeShaftControl.ClearSelectedNodeElementGroup();
        }

        /// <summary>
        /// 分割节点
        /// </summary>
        /// <param name="id"></param>
        /// <param name="frameFromNode">相对于分割的节点偏移的帧</param>
        /// <param name="splitNodeType">分割出来的左边的节点类型</param>
        /// <returns></returns>
        public bool SplitNodeElement(int id, int frameFromNode, int splitNodeType)
        {
            // The bool result from the hosted control is returned as is. frameFromNode is counted
            // from the node being split, not from frame zero.
            return CurrentAnimationTimeShaftControl.SplitNodeElement(id, frameFromNode, splitNodeType);
        }

        /// <summary>
        /// 移除选中的FrameControler
        /// </summary>
        public void RemoveSelectedFrameControler()
        {
            CurrentAnimationTimeShaftControl.RemoveSelectedFrameControler();
        }

        /// <summary>
        /// 选中指定帧的FrameControler
        /// </summary>
        /// <param name="frame"></param>
        public void SelectFrameControlerByFrame(int frame)
        {
            CurrentAnimationTimeShaftControl.SelectFrameControlerByFrame(frame);
        }

        /// <summary>
        /// 选中指定帧的FrameControler
        /// </summary>
        /// <param name="frameGroup"></param>
        public void SelectFrameControlerByFrame(List<int> frameGroup)
        {
            // The list overload selects frame controllers at several frames in a single call on
            // the hosted control.
            CurrentAnimationTimeShaftControl.SelectFrameControlerByFrame(frameGroup);
        }

        /// <summary>
        /// 刷新关键帧面板
        /// </summary>
        public void RefreshFrameControler()
        {
            CurrentAnimationTimeShaftControl.RefreshFrameControler();
        }

        /// <summary>
        /// 添加玩家组
        /// </summary>
        /// <returns></returns>
        public int AddPlayerGroupElement()
        {
            // Returns the id the hosted control assigns. It is the playerGroupID that
            // AddSequenceGroupElement expects.
            return CurrentAnimationTimeShaftControl.AddPlayerGroupElement();
        }

        /// <summary>
        /// 删除一个玩家组
        /// </summary>
        /// <param name="id"></param>
        public void RemovePlayerGroupElement(int id)
        {
            CurrentAnimationTimeShaftControl.RemovePlayerGroupElement(id);
        }

        /// <summary>
        /// 获取一个玩家组
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public PlayerGroupElement GetPlayerGroupElement(int id)
        {
            return CurrentAnimationTimeShaftControl.GetPlayerGroupElement(id);
        }

        /// <summary>
        /// 清空所有播放组
        /// </summary>
        public void ClearPlayerGroupElement()
        {
            CurrentAnimationTimeShaftControl.ClearPlayerGroupElement();
        }

        /// <summary>
        /// 选中玩家组
        /// </summary>
        /// <param name="playerGroupID"></param>
        public void SelectPlayerGroupElement(int playerGroupID)
        {
            CurrentAnimationTimeShaftControl.SelectPlayerGroupElement(playerGroupID);
        }

        /// <summary>
        /// 滚动到节点
        /// </summary>
        /// <param name="nodeElement"></param>
        public void ScrollToElement(NodeElement nodeElement)
        {
            // Three ScrollToElement overloads are picked by the static type of the argument, so a
            // null must be cast to choose one.
            CurrentAnimationTimeShaftControl.ScrollToElement(nodeElement);
        }

        /// <summary>
        /// 滚动到精灵
        /// </summary>
        /// <param name="sequenceElement"></param>
        public void ScrollToElement(SequenceElement sequenceElement)
        {
            CurrentAnimationTimeShaftControl.ScrollToElement(sequenceElement);
        }

        /// <summary>
        /// 滚动到精灵组
        /// </summary>
        /// <param name="sequenceGroupElement"></param>
        public void ScrollToElement(SequenceGroupElement sequenceGroupElement)
        {
            CurrentAnimationTimeShaftControl.ScrollToElement(sequenceGroupElement);
        }

        /// <summary>
        /// 获取时间轴的横向滚动信息
        /// </summary>
        /// <param name="zeroFrameLogicalOffset"></param>
        /// <param name="xScale"></param>
        /// <param name="xValueQuotiety"></param>
        public void GetHorizontalScrollInfo(out double zeroFrameLogicalOffset, out double xScale, out int xValueQuotiety)
        {
            // The three out values are filled by the hosted control. The double overload below
            // builds on this int version.
            CurrentAnimationTimeShaftControl.GetHorizontalScrollInfo(out zeroFrameLogicalOffset, out xScale, out xValueQuotiety);
        }

        /// <summary>
        /// 更新时间轴的横向滚动信息
        /// </summary>
        /// <param name="zeroFrameLogicalOffset">0帧逻辑偏移</param>
        /// <param name="xScale">横向放大倍数</param>
        /// <param name="xValueQuotiety">每个刻度所表示的实际物理值（实际值=帧*实际值商数）</param>
        public void UpdateHorizontalScroll(double zeroFrameLogicalOffset, double xScale, int xValueQuotiety)
        {
            CurrentAnimationTimeShaftControl.UpdateHorizontalScroll(zeroFrameLogicalOffset, xScale, xValueQuotiety);
        }

        /// <summary>
        /// The same three values with the quotiety as a double, the form the .2 copy of this class
        /// gave them in.
        /// </summary>
        public void GetHorizontalScrollInfo(out double zeroFrameLogicalOffset, out double xScale, out double xValueQuotiety)
        {
            // A separate int local is needed because an out double argument cannot bind to an out
            // int parameter.
            int quotiety;
            GetHorizontalScrollInfo(out zeroFrameLogicalOffset, out xScale, out quotiety);
            // Widening int to double is exact for every int, so a quotiety of 25 comes back as
            // 25.0.
            xValueQuotiety = quotiety;
        }

        /// <summary>
        /// The cast truncates toward zero: 2.9 becomes 2, and -2.9 becomes -2. Values read through
        /// the double GetHorizontalScrollInfo are always whole numbers, so passing them straight
        /// back here loses nothing.
        /// </summary>
        public void UpdateHorizontalScroll(double zeroFrameLogicalOffset, double xScale, double xValueQuotiety)
        {
            UpdateHorizontalScroll(zeroFrameLogicalOffset, xScale, (int)xValueQuotiety);
        }

        /// <summary>
        /// 放大
        /// </summary>
        public void ZoomIn()
        {
            // The zoom level is kept by the hosted control. Callers who need the resulting scale
            // can read it through GetHorizontalScrollInfo.
            CurrentAnimationTimeShaftControl.ZoomIn();
        }

        /// <summary>
        /// 缩小
        /// </summary>
        public void ZoomOut()
        {
            CurrentAnimationTimeShaftControl.ZoomOut();
        }

        /// <summary>
        /// 开始播放
        /// </summary>
        public void BeginAnimation()
        {
            // This parameterless call resolves to the library's own method.
            // UIElement.BeginAnimation, which the hosted control also has, takes arguments.
            CurrentAnimationTimeShaftControl.BeginAnimation();
        }

        /// <summary>
        /// 停止播放
        /// </summary>
        public void StopAnimation()
        {
            CurrentAnimationTimeShaftControl.StopAnimation();
        }

        /// <summary>
        /// 复位光标位置
        /// </summary>
        public void ResetTimeShaftCursor()
        {
            CurrentAnimationTimeShaftControl.ResetTimeShaftCursor();
        }

        /// <summary>
        /// 更新当前帧
        /// </summary>
        /// <param name="newFrame"></param>
        /// <param name="autoScroll"></param>
        public void UpdateCurrentFrame(int newFrame, bool autoScroll)
        {
            // Unlike the TimeShaftFrame setter, this also passes an autoScroll flag, so the hosted
            // control can move the view to the new frame.
            CurrentAnimationTimeShaftControl.UpdateCurrentFrame(newFrame, autoScroll);
        }
        /// <summary>
        /// 更新横向滚动偏移
        /// </summary>
        /// <param name="frame"></param>
        public void UpdateHorizontalScrollOffset(int frame)
        {
            CurrentAnimationTimeShaftControl.UpdateHorizontalScrollOffset(frame);
        }

        /// <summary>
        /// 跳转到下一个关键帧
        /// </summary>
        public void GotoNextKeyFrame()
        {
            CurrentAnimationTimeShaftControl.GotoNextKeyFrame();
        }

        /// <summary>
        /// 跳转到上一个关键帧
        /// </summary>
        public void GotoPreviousKeyFrame()
        {
            CurrentAnimationTimeShaftControl.GotoPreviousKeyFrame();
        }

        /// <summary>
        /// 添加节点菜单项
        /// </summary>
        /// <param name="itemName"></param>
        /// <param name="handleNodeMenuItemClicked"></param>
        public void AddNodeMenuItem(string itemName, HandleNodeMenuItemClicked handleNodeMenuItemClicked)
        {
            // The Update methods for node menu items find an item by this same itemName string, so
            // the name has to match exactly.
            CurrentAnimationTimeShaftControl.AddNodeMenuItem(itemName, handleNodeMenuItemClicked);
        }

        /// <summary>
        /// 添加精灵菜单项
        /// </summary>
        /// <param name="itemName"></param>
        /// <param name="handleSequenceMenuItemClicked"></param>
        public void AddSequenceMenuItem(string itemName, HandleSequenceMenuItemClicked handleSequenceMenuItemClicked)
        {
            // Sequence menu items are matched by this name in UpdateSequenceMenuItemEnable and
            // UpdateSequenceMenuItemVisible.
            CurrentAnimationTimeShaftControl.AddSequenceMenuItem(itemName, handleSequenceMenuItemClicked);
        }

        /// <summary>
        /// 添加精灵组菜单项
        /// </summary>
        /// <param name="itemName"></param>
        /// <param name="handleSequenceGroupMenuItemClicked"></param>
        public void AddSequenceGroupMenuItem(string itemName, HandleSequenceGroupMenuItemClicked handleSequenceGroupMenuItemClicked)
        {
            // Sequence group menu items are matched by this name in the two Update methods for
            // sequence group menu items.
            CurrentAnimationTimeShaftControl.AddSequenceGroupMenuItem(itemName, handleSequenceGroupMenuItemClicked);
        }

        /// <summary>
        /// 更新节点菜单项可用性
        /// </summary>
        /// <param name="itemName">菜单项名称</param>
        /// <param name="enable">是否可用</param>
        public void UpdateNodeMenuItemEnable(string itemName, bool enable)
        {
            CurrentAnimationTimeShaftControl.UpdateNodeMenuItemEnable(itemName, enable);
        }

        /// <summary>
        /// 更新节点菜单项可见性
        /// </summary>
        /// <param name="itemName">菜单项名称</param>
        /// <param name="visible">是否可见</param>
        public void UpdateNodeMenuItemVisible(string itemName, bool visible)
        {
            CurrentAnimationTimeShaftControl.UpdateNodeMenuItemVisible(itemName, visible);
        }

        /// <summary>
        /// 更新精灵菜单项可用性
        /// </summary>
        /// <param name="itemName">菜单项名称</param>
        /// <param name="enable">是否可用</param>
        public void UpdateSequenceMenuItemEnable(string itemName, bool enable)
        {
            CurrentAnimationTimeShaftControl.UpdateSequenceMenuItemEnable(itemName, enable);
        }

        /// <summary>
        /// 更新精灵菜单项可见性
        /// </summary>
        /// <param name="itemName">菜单项名称</param>
        /// <param name="visible">是否可见</param>
        public void UpdateSequenceMenuItemVisible(string itemName, bool visible)
        {
            CurrentAnimationTimeShaftControl.UpdateSequenceMenuItemVisible(itemName, visible);
        }

        /// <summary>
        /// 更新精灵组菜单项可用性
        /// </summary>
        /// <param name="itemName">菜单项名称</param>
        /// <param name="enable">是否可用</param>
        public void UpdateSequenceGroupMenuItemEnable(string itemName, bool enable)
        {
            CurrentAnimationTimeShaftControl.UpdateSequenceGroupMenuItemEnable(itemName, enable);
        }

        /// <summary>
        /// 更新精灵组菜单项可见性
        /// </summary>
        /// <param name="itemName">菜单项名称</param>
        /// <param name="visible">是否可见</param>
        public void UpdateSequenceGroupMenuItemVisible(string itemName, bool visible)
        {
            CurrentAnimationTimeShaftControl.UpdateSequenceGroupMenuItemVisible(itemName, visible);
        }

        /// <summary>
        /// 保存当前整个时间轴控件数据
        /// </summary>
        /// <returns></returns>
        public byte[] SaveData()
        {
            // The byte array is produced by the hosted control and handed back untouched. LoadData
            // is the counterpart that reads it back.
            return CurrentAnimationTimeShaftControl.SaveData();
        }

        /// <summary>
        /// 载入一个时间轴数据
        /// </summary>
        /// <param name="data"></param>
        public void LoadData(byte[] data)
        {
            // The array goes straight to the hosted control. This wrapper does no validation and
            // no null check of its own.
            CurrentAnimationTimeShaftControl.LoadData(data);
        }

        /// <summary>
        /// 开始节点分割
        /// </summary>
        /// <param name="splitNodeType">左边的节点类型</param>
        public void BeginSplitNode(int splitNodeType)
        {
            // splitNodeType has the same role as in SplitNodeElement, giving the type of the
            // left-hand piece.
            CurrentAnimationTimeShaftControl.BeginSplitNode(splitNodeType);
        }

        /// <summary>
        /// 清除日志
        /// </summary>
        public void ClearLog()
        {
            CurrentAnimationTimeShaftControl.ClearLog();
        }

        /// <summary>
        /// 保存日志
        /// </summary>
        /// <param name="fileName"></param>
        public void SaveLog(string fileName)
        {
            // The file name is passed on unchanged, and any file access or failure happens inside
            // the hosted control.
            CurrentAnimationTimeShaftControl.SaveLog(fileName);
        }

        /// <summary>
        /// 标记区域
        /// </summary>
        /// <param name="beginFrame"></param>
        /// <param name="endFrame"></param>
        public void MarkRegion(int? beginFrame, int? endFrame)
        {
            // Both ints are nullable and reach the hosted control as they are, so what a null
            // bound means is decided there.
            CurrentAnimationTimeShaftControl.MarkRegion(beginFrame, endFrame);
        }

        /// <summary>
        /// 取消标记区域
        /// </summary>
        public void UnmarkRegion()
        {
            CurrentAnimationTimeShaftControl.UnmarkRegion();
        }

        #endregion

        #endregion

        #region internal method

        /// <summary>
        /// Builds the Windows Forms mouse args that OnMouseDown and OnMouseUp need from a WPF
        /// button event. Only the button and the position carry information from the event. Click
        /// count and wheel delta are fixed values.
        /// </summary>
        System.Windows.Forms.MouseEventArgs MouseButtonEventArgs2MouseEventArgs(MouseButtonEventArgs e)
        {
            // The button is taken from the button that caused the event, so on MouseUp the
            // released button is reported.
            MouseButtons mouseButtons = MouseButtons.None;
            // Only Left, Middle and Right are mapped. XButton1 and XButton2 leave the value at
            // None.
            if (e.ChangedButton == MouseButton.Left)
            {
                mouseButtons = MouseButtons.Left;
            }
            else if (e.ChangedButton == MouseButton.Middle)
            {
                mouseButtons = MouseButtons.Middle;
            }
            else if (e.ChangedButton == MouseButton.Right)
            {
                mouseButtons = MouseButtons.Right;
            }

            // The position is taken relative to the hosted control. Because the host is docked
            // Fill at 0,0, that origin is also the UserControl's top-left corner.
            System.Windows.Point elementPos = e.GetPosition(CurrentAnimationTimeShaftControl);
            // e.ClickCount is not read, so a double click still arrives as two single clicks.
            // OnNodeDoubleClick is the event that reports double clicks on nodes.
            int clickCount = 1;
            int delta = 0;// 滚轮值。+120，为向上滚动一格，-120为向下滚动一格  
            // Math.Round rounds halves to the even neighbour by default: 10.5 gives 10, 11.5 gives
            // 12, and 10.6 gives 11.
            int x = (int)System.Math.Round(elementPos.X);
            int y = (int)System.Math.Round(elementPos.Y);

            // The arguments go in constructor order: button, clicks, x, y, delta.
            return new System.Windows.Forms.MouseEventArgs(mouseButtons, clickCount, x, y, delta);
        }

        #endregion

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// base.Dispose runs whether or not disposing is true. Windows Forms disposes the controls
        /// in Controls, which include elementHost, as part of that call.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The components container is released only on an explicit dispose, never from a
            // finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.elementHost = new System.Windows.Forms.Integration.ElementHost();
            this.SuspendLayout();
            // elementHost
            // 
            this.elementHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementHost.Location = new System.Drawing.Point(0, 0);
            this.elementHost.Name = "elementHost";
            this.elementHost.Size = new System.Drawing.Size(413, 243);
            this.elementHost.TabIndex = 0;
            this.elementHost.Text = "elementHost1";
            this.elementHost.Child = null;
            // 
            // AnimationTimeShaftControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.elementHost);
            this.Name = "AnimationTimeShaftControl";
            this.Size = new System.Drawing.Size(413, 243);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Created in InitializeComponent with Child set to null, then given the hosted timeline in
        /// Init. It is the only child control added to Controls.
        /// </summary>
        private System.Windows.Forms.Integration.ElementHost elementHost;

    }
}
