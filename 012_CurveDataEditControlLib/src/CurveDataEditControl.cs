/*
 * A WPF user control for editing curves that hands almost all of its work to one GraphManager and
 * republishes that manager's activity as public events. The constructor builds the XAML tree first
 * and then creates the manager, passing it this control. Public properties and interface methods
 * mostly forward straight to the manager; GridXMarkVisible also triggers a refresh,
 * AddLineControler turns a null result into -1, and AnimationInterval goes to ApplicationSetting
 * instead. In the other direction, code in the assembly calls the Invoke* methods, which raise the
 * matching event with this control as sender. Loaded and SizeChanged from WPF are passed on to the
 * manager to set up scrolling and resize the canvas.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Controls.Primitives;
using System.Windows.Automation.Peers;
using System.Windows.Automation;

using CurveDataEditControlLib.Managers;
using CurveDataEditControlLib.Elements;
using CurveDataEditControlLib.Utils;
using CurveDataEditControlLib.Events;

namespace CurveDataEditControlLib
{
    /// <summary>
    /// CurveDataEditControl.xaml 的交互逻辑
    /// </summary>
    public partial class CurveDataEditControl : UserControl
    {
        /// <summary>
        /// The single manager behind the control. It is assigned once in InitGraphManager during
        /// construction, and every property accessor and interface method dereferences it.
        /// </summary>
        GraphManager currentGraphManager;

        /// <summary>
        /// Controler events carry LineControlerEventArgs that wrap one controler. The Removed and
        /// Copied events carry LineControlerGroupEventArgs, which wrap a list of controlers.
        /// </summary>
        public event EventHandler<LineControlerEventArgs> OnLineControlerMove;
        public event EventHandler<LineControlerEventArgs> AfterLineControlerMoved;
        public event EventHandler<LineControlerEventArgs> AfterLineControlerAdded;
        public event EventHandler<LineControlerGroupEventArgs> AfterLineControlerRemoved;
        public event EventHandler<LineControlerEventArgs> AfterLineControlerLineTypeChanged;
        public event EventHandler<LineControlerEventArgs> AfterLineControlerSelected;  
        public event EventHandler<LineControlerGroupEventArgs> AfterLineControlerCopied;
        public event EventHandler<LineControlerEventArgs> AfterLineControlerChanged;

        /// <summary>
        /// Line events wrap the affected Line in a LineEventArgs.
        /// </summary>
        public event EventHandler<LineEventArgs> AfterLineAdded;
        public event EventHandler<LineEventArgs> AfterLineRemoved;
        public event EventHandler<LineEventArgs> AfterCurrentLineChanged;
        public event EventHandler<LineEventArgs> AfterLineNameChanged;
        public event EventHandler<LineEventArgs> AfterLineIndexChanged;

        public event EventHandler<CurveAdjustorEventArgs> AfterCurveAdjustorMoved;

        /// <summary>
        /// These carry empty EventArgs. Handlers read the new state from this control's properties,
        /// such as TimeShaftCursorFrame or TimeShaftCursorVisible.
        /// </summary>
        public event EventHandler AfterTimeShaftCursorMoved;
        public event EventHandler AfterTimeShaftCursorVisibleChanged;
        public event EventHandler AfterClearSelection;

        /// <summary>
        /// Handlers receive the same KeyEventArgs object that was passed to the Invoke method, so
        /// any change a handler makes to it (for example Handled) is visible to the caller.
        /// </summary>
        public event EventHandler<KeyEventArgs> OnEditorKeyDown;
        public event EventHandler<KeyEventArgs> OnEditorKeyUp;

        /// <summary>
        /// Payload-free notifications, most in Before/After pairs, that bracket an action on
        /// controlers or line types.
        /// </summary>
        public event EventHandler AfterUserAddLineControler;
        public event EventHandler BeforeUserRemoveLineControler;
        public event EventHandler AfterUserRemoveLineControler;
        public event EventHandler BeforeUserMoveLineControler;
        public event EventHandler AfterUserMoveLineControler;
        public event EventHandler BeforeUserUpdateLineType;
        public event EventHandler AfterUserUpdateLineType;
        public event EventHandler DefaultLineTypeChanged;

        public event EventHandler AfterLoaded;

        /// <summary>
        /// Passes the ScrollChangedEventArgs through unchanged, but the sender is this control
        /// rather than the inner scroll viewer.
        /// </summary>
        public event ScrollChangedEventHandler ScrollChanged;

        public CurveDataEditControl()
        {
            // Must run before Init. InitControl reads controlBorder, and XAML-named fields stay
            // null until InitializeComponent has built the tree.
            InitializeComponent();

            Init();
        }

        #region property
        /// <summary>
        /// Of the render bounds, only MinRenderX can be set. The other bounds below are read-only
        /// views of the manager.
        /// </summary>
        public double MinRenderX
        {
            get { return currentGraphManager.MinRenderX; }
            set { currentGraphManager.MinRenderX = value; }
        }

        public double MaxRenderY { get { return currentGraphManager.MaxRenderY; } }

        public double MinRenderY { get { return currentGraphManager.MinRenderY; } }

        public int MaxRenderFrame { get { return currentGraphManager.MaxRenderFrame; } }

        public int MinRenderFrame { get { return currentGraphManager.MinRenderFrame; } }

        public bool AutoResize
        {
            get { return currentGraphManager.AutoResize; }
            set { currentGraphManager.AutoResize = value; }
        }

        /// <summary>
        /// The setter stores the flag first and then asks the manager to recompute time shaft
        /// visibility, so the refresh sees the new value.
        /// </summary>
        public bool GridXMarkVisible
        {
            get { return currentGraphManager.GridXMarkVisible; }
            set
            {
                currentGraphManager.GridXMarkVisible = value;
                currentGraphManager.UpdateTimeShaftControlVisible();
            }
        }

        public Color TimeShaftControlBackColor
        {
            get { return currentGraphManager.TimeShaftControlBackColor; }
            set { currentGraphManager.TimeShaftControlBackColor = value; }
        }

        public bool TimeShaftControlKeyFrameVisible
        {
            get { return currentGraphManager.KeyFrameElementVisible; }
            set { currentGraphManager.KeyFrameElementVisible = value; }
        }

        public bool EnableLineControler
        {
            get { return currentGraphManager.EnableLineControler; }
            set { currentGraphManager.EnableLineControler = value; }
        }

        /// <summary>
        /// Unlike its neighbours, this value is read from and written to ApplicationSetting, not to
        /// the graph manager.
        /// </summary>
        public int AnimationInterval
        {
            get { return ApplicationSetting.AnimationInterval; }
            set { ApplicationSetting.AnimationInterval = value; }
        }

        public int MaxFrame
        {
            get { return currentGraphManager.MaxFrame; }
            set { currentGraphManager.MaxFrame = value; }
        }

        public int TimeShaftCursorFrame
        {
            get { return currentGraphManager.TimeShaftCursorFrame; }
            set { currentGraphManager.TimeShaftCursorFrame = value; }
        }

        public bool TimeShaftCursorVisible
        {
            get { return currentGraphManager.TimeShaftCursorVisible; }
            set { currentGraphManager.TimeShaftCursorVisible = value; }
        }


        /// <summary>
        /// Internal accessors that expose XAML-named parts to other code in this assembly without
        /// making them public.
        /// </summary>
        internal Canvas CurveEditCanvas { get { return curveEditCanvas; } }
        internal ScrollViewer CurveEditScrollViewer { get { return curveEditScrollViewer; } }
        internal Controls.TimeShaftControl TimeShaftControl { get { return timeShaftControl; } }

        public Line CurrentLine { get { return currentGraphManager.CurrentLine; } }

        /// <summary>
        /// The base frame width from GraphSetting scaled by the manager's current horizontal scale.
        /// For example, a base of 10 with a CanvasXScale of 1.5 gives 15.
        /// </summary>
        public double FrameWidth { get { return GraphSetting.FrameWidth * currentGraphManager.CanvasXScale; } }

        public OperateMode CurrentOperateMode
        {
            get { return currentGraphManager.OperateMode; }
            set { currentGraphManager.OperateMode = value; }
        }

        public LineType CurrentLineType
        {
            get { return currentGraphManager.CurrentLineType; }
            set { currentGraphManager.CurrentLineType = value; }
        }
        #endregion property   

        #region event for internal
        /// <summary>
        /// Every Invoke method follows the same pattern. If nobody is subscribed it does nothing
        /// and allocates no args. Otherwise it builds the args and calls the handlers
        /// synchronously, with this control as sender.
        /// </summary>
        internal void InvokeOnLineControlerMove(LineControler lineControler)
        {
            if (OnLineControlerMove != null)
            {
                LineControlerEventArgs e = new LineControlerEventArgs(lineControler);
                this.OnLineControlerMove(this, e);
            }
        }

        internal void InvokeAfterLineControlerMoved(LineControler lineControler)
        {
            if (AfterLineControlerMoved != null)
            {
                LineControlerEventArgs e = new LineControlerEventArgs(lineControler);
                this.AfterLineControlerMoved(this, e);
            }
        }

        internal void InvokeAfterLineControlerAdded(LineControler lineControler)
        {
            if (AfterLineControlerAdded != null)
            {
                LineControlerEventArgs e = new LineControlerEventArgs(lineControler);
                this.AfterLineControlerAdded(this, e);
            }
        }

        /// <summary>
        /// Removal reports a whole list of controlers in one event, not one event per controler.
        /// </summary>
        internal void InvokeAfterLineControlerRemoved(List<LineControler> lineControlerGroup)
        {
            if (AfterLineControlerRemoved != null)
            {
                LineControlerGroupEventArgs e = new LineControlerGroupEventArgs(lineControlerGroup);
                this.AfterLineControlerRemoved(this, e);
            }
        }

        internal void InvokeAfterLineControlerSelected(LineControler lineControler)
        {
            if (AfterLineControlerSelected != null)
            {
                LineControlerEventArgs e = new LineControlerEventArgs(lineControler);
                this.AfterLineControlerSelected(this, e);
            }
        }

        internal void InvokeAfterLineControlerLineTypeChanged(LineControler lineControler)
        {
            if (AfterLineControlerLineTypeChanged != null)
            {
                LineControlerEventArgs e = new LineControlerEventArgs(lineControler);
                this.AfterLineControlerLineTypeChanged(this, e);
            }
        }

        /// <summary>
        /// Same pattern as the others, but the group args are built inline.
        /// </summary>
        internal void InvokeAfterLineControlerCopied(List<LineControler> lineControlerGroup)
        {
            if (AfterLineControlerCopied != null)
            {
                AfterLineControlerCopied(this, new LineControlerGroupEventArgs(lineControlerGroup));
            }
        }

        internal void InvokeAfterLineControlerChanged(LineControler lineControler)
        {
            if (AfterLineControlerChanged != null)
            {
                LineControlerEventArgs e = new LineControlerEventArgs(lineControler);
                this.AfterLineControlerChanged(this, e);
            }
        }

        internal void InvokeAfterLineAdded(Line line)
        {
            if (AfterLineAdded != null)
            {
                LineEventArgs e = new LineEventArgs(line);
                this.AfterLineAdded(this, e);
            }
        }

        internal void InvokeAfterLineRemoved(Line line)
        {
            if (AfterLineRemoved != null)
            {
                LineEventArgs e = new LineEventArgs(line);
                this.AfterLineRemoved(this, e);
            }
        }

        internal void InvokeAfterCurrentLineChanged(Line line)
        {
            if (AfterCurrentLineChanged != null)
            {
                LineEventArgs e = new LineEventArgs(line);
                this.AfterCurrentLineChanged(this, e);
            }
        }

        internal void InvokeAfterLineNameChanged(Line line)
        {
            if (AfterLineNameChanged != null)
            {
                LineEventArgs e = new LineEventArgs(line);
                this.AfterLineNameChanged(this, e);
            }
        }

        internal void InvokeAfterLineIndexChanged(Line line)
        {
            if (AfterLineIndexChanged != null)
            {
                LineEventArgs e = new LineEventArgs(line);
                this.AfterLineIndexChanged(this, e);
            }
        }

        internal void InvokeAfterCurveAdjustorMoved(CurveAdjustor curveAdjustor)
        {
            if (AfterCurveAdjustorMoved != null)
            {
                CurveAdjustorEventArgs e = new CurveAdjustorEventArgs(curveAdjustor);
                this.AfterCurveAdjustorMoved(this, e);
            }
        }

        internal void InvokeAfterTimeShaftCursorMoved()
        {
            if (AfterTimeShaftCursorMoved != null)
            {
                EventArgs e = new EventArgs();
                this.AfterTimeShaftCursorMoved(this, e);
            }
        }

        internal void InvokeAfterTimeShaftCursorVisibleChanged()
        {
            if (AfterTimeShaftCursorVisibleChanged != null)
            {
                EventArgs e = new EventArgs();
                this.AfterTimeShaftCursorVisibleChanged(this, e);
            }
        }

        internal void InvokeAfterClearSelection()
        {
            if (AfterClearSelection != null)
            {
                EventArgs e = new EventArgs();
                this.AfterClearSelection(this, e);
            }
        }

        /// <summary>
        /// Forwards the caller's KeyEventArgs instance instead of building a new one.
        /// </summary>
        internal void InvokeOnEditorKeyDown(KeyEventArgs e)
        {
            if (OnEditorKeyDown != null)
            {
                OnEditorKeyDown(this, e);
            }
        }

        internal void InvokeOnEditorKeyUp(KeyEventArgs e)
        {
            if (OnEditorKeyUp != null)
            {
                OnEditorKeyUp(this, e);
            }
        }

        internal void InvokeAfterUserAddLineControler()
        {
            if (AfterUserAddLineControler != null)
            {
                EventArgs e = new EventArgs();
                this.AfterUserAddLineControler(this, e);
            }
        }

        /// <summary>
        /// Paired with InvokeAfterUserRemoveLineControler, so subscribers are told both before and
        /// after a user removal.
        /// </summary>
        internal void InvokeBeforeUserRemoveLineControler()
        {
            if (this.BeforeUserRemoveLineControler != null)
            {
                EventArgs e = new EventArgs();
                this.BeforeUserRemoveLineControler(this, e);
            }
        }

        internal void InvokeAfterUserRemoveLineControler()
        {
            if (AfterUserRemoveLineControler != null)
            {
                EventArgs e = new EventArgs();
                this.AfterUserRemoveLineControler(this, e);
            }
        }

        internal void InvokeBeforeUserMoveLineControler()
        {
            if (BeforeUserMoveLineControler != null)
            {
                EventArgs e = new EventArgs();
                this.BeforeUserMoveLineControler(this, e);
            }
        }

        /// <summary>
        /// This one is public, unlike the other Invoke methods, so code outside the assembly can
        /// also raise AfterUserMoveLineControler.
        /// </summary>
        public void InvokeAfterUserMoveLineControler()
        {
            if (AfterUserMoveLineControler != null)
            {
                EventArgs e = new EventArgs();
                this.AfterUserMoveLineControler(this, e);
            }
        }

        internal void InvokeBeforeUserUpdateLineType()
        {
            if (BeforeUserUpdateLineType != null)
            {
                EventArgs e = new EventArgs();
                this.BeforeUserUpdateLineType(this, e);
            }
        }

        internal void InvokeAfterUserUpdateLineType()
        {
            if (AfterUserUpdateLineType != null)
            {
                EventArgs e = new EventArgs();
                this.AfterUserUpdateLineType(this, e);
            }
        }

        internal void InvokeDefaultLineTypeChanged()
        {
            if (DefaultLineTypeChanged != null)
            {
                EventArgs e = new EventArgs();
                this.DefaultLineTypeChanged(this, e);
            }
        }


        /// <summary>
        /// Called from UserControl_Loaded only after the horizontal scroll has been set up.
        /// </summary>
        internal void InvokeAfterLoaded()
        {
            if (AfterLoaded != null)
            {
                EventArgs e = new EventArgs();
                this.AfterLoaded(this, e);
            }
        }

        /// <summary>
        /// Raises ScrollChanged with the args the caller supplies, unchanged.
        /// </summary>
        internal void InvokeScrollChanged(ScrollChangedEventArgs e)
        {
            if (ScrollChanged != null)
            {
                this.ScrollChanged(this, e);
            }
        }
        #endregion event for internal

        #region event handler
        /// <summary>
        /// Passes the control's new size to the manager so the canvas follows the control's
        /// dimensions.
        /// </summary>
        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            currentGraphManager.UpdateCanvasSize(e.NewSize);
        }

        /// <summary>
        /// WPF raises Loaded each time the control joins a loaded visual tree. Each time, the
        /// horizontal scroll is set up again before AfterLoaded fires, so subscribers see the
        /// set-up state.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            this.currentGraphManager.InitHorizontalScroll();

            InvokeAfterLoaded();
        }
        #endregion event handler

        #region init
        /// <summary>
        /// 预处理
        /// </summary>
        private void Init()
        {
            // The manager is created before the control styling is applied, so by the end of
            // construction currentGraphManager is no longer null for any later property access.
            InitGraphManager();
            InitControl();
        }

        private void InitGraphManager()
        {
            // The manager gets a reference back to this control.
            currentGraphManager = new GraphManager(this);
        }

        private void InitControl()
        {
            // Gives the outer border its normal brush from GraphSetting.
            controlBorder.BorderBrush = GraphSetting.BorderNormalBrush;
        }
        #endregion init

        #region interface
        /// <summary>
        /// Returns the int that the manager's AddLine produces for the new line.
        /// </summary>
        public int AddLine(bool editable)
        {
            return currentGraphManager.AddLine(editable);
        }

        /// <summary>
        /// Same as above, but also passes a parent line to the manager.
        /// </summary>
        public int AddLine(Line parent, bool editable)
        {
            return currentGraphManager.AddLine(parent, editable);
        }

        public void RemoveLine(int lineID)
        {
            currentGraphManager.RemoveLine(lineID);
        }

        public void ClearLine()
        {
            currentGraphManager.ClearLine();
        }

        public void SetCurrentLine(int id)
        {
            currentGraphManager.SetCurrentLine(id);
        }

        public Line GetCurrentLine()
        {
            return currentGraphManager.GetCurrentLine();
        }

        /// <summary>
        /// Applies the visibility to each id one at a time. An empty list changes nothing, and a
        /// null list throws NullReferenceException in the foreach.
        /// </summary>
        public void SetLineVisible(List<int> idGroup, bool lineVisible)
        {
            foreach (int id in idGroup)
            {
                currentGraphManager.SetLineVisible(id, lineVisible);
            }
        }


        public Line GetLine(int id)
        {
            return currentGraphManager.GetLine(id);
        }

        /// <summary>
        /// Returns the manager's LineGroup property as it is, without building a new list here.
        /// </summary>
        public List<Line> GetAllLine()
        {
            return currentGraphManager.LineGroup;
        }

        /// <summary>
        /// Takes a list of Line objects instead of ids and leaves the visibility decision to the
        /// manager.
        /// </summary>
        public void UpdateLineVisible(List<Line> visibleLineGroup)
        {
            currentGraphManager.UpdateLineVisible(visibleLineGroup);
        }


        /// <summary>
        /// Applies the line type to the currently selected controlers. The overload below targets a
        /// line by its id.
        /// </summary>
        public void SetSelectedLineControlerLineType(LineType lineType)
        {
            currentGraphManager.UpdateSelectedLineControlerLineType(lineType);
        }

        public void SetLineControlerLineType(int lineID, LineType lineType)
        {
            currentGraphManager.UpdateLineControlerLineType(lineID, lineType);
        }


        /// <summary>
        /// Turns the manager's null result into -1, so callers get either the new controler's ID or
        /// -1, never null.
        /// </summary>
        public int AddLineControler(int lineID, int frame, double y)
        {
            LineControler lineControler = currentGraphManager.AddLineControler(lineID, frame, y);
            if (lineControler == null) return -1;

            return lineControler.ID;
        }

        /// <summary>
        /// The list overload does not map a null result; it returns whatever the manager returns.
        /// </summary>
        public List<LineControler> AddLineControler(int lineID, List<int> frameGroup, List<double> yGroup)
        {
            return currentGraphManager.AddLineControler(lineID, frameGroup, yGroup);
        }


        public void RemoveLineControler(int controlerID)
        {
            currentGraphManager.RemoveLineControler(controlerID);
        }

        public LineControler GetLineControler(int id)
        {
            return currentGraphManager.GetLineControler(id);
        }

        /// <summary>
        /// Returns the manager's SelectedLineControlerGroup property directly.
        /// </summary>
        public List<LineControler> GetSelectedLineControler()
        {
            return currentGraphManager.SelectedLineControlerGroup;
        }


        public List<LineControler> GetAllLineControler()
        {
            return currentGraphManager.GetAllLineControler();
        }


        /// <summary>
        /// Takes a logical Y value, not a frame, and hands it to the manager.
        /// </summary>
        public void AddAndMoveLineControler(double logicalY)
        {
            currentGraphManager.AddAndMoveLineControler(logicalY);
        }


        /// <summary>
        /// Three move forms: one controler from a frame to a new frame, a list of controlers
        /// shifted by an offset, or every frame in a list shifted by an offset.
        /// </summary>
        public void MoveLineControler(int frame, int newFrame)
        {
            currentGraphManager.MoveLineControler(frame, newFrame);
        }

        public void MoveLineControler(List<LineControler> lineControlerGroup, int frameOffset)
        {
            currentGraphManager.MoveLineControler(lineControlerGroup, frameOffset);
        }

        public void MoveLineControler(List<int> frameGroup, int frameOffset)
        {
            currentGraphManager.MoveLineControler(frameGroup, frameOffset);
        }

        /// <summary>
        /// Removal keyed by frame rather than by controler ID, unlike RemoveLineControler above.
        /// </summary>
        public void RemoveLineControlerByFrame(int frame)
        {
            currentGraphManager.RemoveLineControlerByFrame(frame);
        }

        /// <summary>
        /// Keyframe navigation is handled entirely by the manager.
        /// </summary>
        public void GotoPreviousKeyFrame()
        {
            currentGraphManager.GotoPreviousKeyFrame();
        }

        public void GotoNextKeyFrame()
        {
            currentGraphManager.GotoNextKeyFrame();
        }

        /// <summary>
        /// autoScroll is passed to the manager along with the frame.
        /// </summary>
        public void UpdateCurrentFrame(int frame, bool autoScroll)
        {
            currentGraphManager.UpdateCurrentFrame(frame, autoScroll);
        }


        public void AutoResizeAndScroll()
        {
            currentGraphManager.AutoResizeAndScroll();
        }

        public void AutoScrollToZeroValuePosition()
        {
            currentGraphManager.AutoScrollToZeroValuePosition();
        }

        /// <summary>
        /// Passes the frame value as the argument to the manager's ScrollToRenderX.
        /// </summary>
        public void  ScrollToX(int frame)
        {
            currentGraphManager.ScrollToRenderX(frame);
        }

        /// <summary>
        /// Passes y to the manager's ScrollToRenderY.
        /// </summary>
        public void ScrollToY(double y)
        {
            currentGraphManager.ScrollToRenderY(y);
        }

        public void ScrollToCenter()
        {
            currentGraphManager.ScrollToCenter();
        }

        public void ScrollToCurrentLine()
        {
            currentGraphManager.ScrollToCurrentLine();
        }


        /// <summary>
        /// Passes a maximum frame and a maximum Y to the manager in one call.
        /// </summary>
        public void Adjust(int maxFrame, double maxY)
        {
            currentGraphManager.Adjust(maxFrame, maxY);
        }


        /// <summary>
        /// Uses the same three values, in the same order, as UpdateHorizontalScroll below. A state
        /// read here can be applied to this control or another one through that method.
        /// </summary>
        public void GetHorizontalScrollInfo(out double zeroFrameLogicalOffset, out double xScale, out int xValueQuotiety)
        {
            currentGraphManager.GetHorizontalScrollInfo(out zeroFrameLogicalOffset, out xScale, out xValueQuotiety);
        }

        public void UpdateHorizontalScroll(double zeroFrameLogicalOffset, double xScale, int xValueQuotiety)
        {
            currentGraphManager.UpdateHorizontalScroll(zeroFrameLogicalOffset, xScale, xValueQuotiety);
        }


        /// <summary>
        /// Data and canvas data are two separate byte-array pairs. Each Load takes the format its
        /// own Save produces.
        /// </summary>
        public void LoadData( byte[] data)
        {
            currentGraphManager.LoadData(data);
        }

        public byte[] SaveData()
        {
           return currentGraphManager.SaveData();
        }

        /// <summary>
        /// Separate from LoadData above.
        /// </summary>
        public void LoadCanvasData(byte[] data)
        {
            currentGraphManager.LoadCanvasData(data);
        }

        public byte[] SaveCanvasData()
        {
            return currentGraphManager.SaveCanvasData();
        }

        /// <summary>
        /// Both bounds are nullable and are passed to the manager without checks here.
        /// </summary>
        public void MarkRegion(int? beginFrame, int? endFrame)
        {
            currentGraphManager.MarkRegion(beginFrame, endFrame);
        }

        /// <summary>
        /// Takes no arguments.
        /// </summary>
        public void UnmarkRegion()
        {
            currentGraphManager.UnmarkRegion();
        }

        /// <summary>
        /// Frame and logical X conversions both go through Helper using this control's manager. The
        /// two methods form an inverse pair.
        /// </summary>
        public double Frame2LogicalX(int frame)
        {
            return Helper.Frame2LogicalX(currentGraphManager, frame);
        }

        public int LogicalX2Frame(double logicalX)
        {
            return Helper.LogicalX2Frame(currentGraphManager, logicalX);
        }


        /// <summary>
        /// Context menu items are addressed by their header text, so the string must match the
        /// header exactly.
        /// </summary>
        public void UpdateContextMenuVisible(string menuHeaderText, bool visible)
        {
            currentGraphManager.UpdateContextMenuVisible(menuHeaderText, visible);
        }

        /// <summary>
        /// Same lookup by header text as UpdateContextMenuVisible, but toggles whether the item is
        /// enabled instead of visible.
        /// </summary>
        public void UpdateContextMenuEnable(string menuHeaderText, bool enable)
        {
            currentGraphManager.UpdateContextMenuEnable(menuHeaderText, enable);
        }
        #endregion interface
    }
}
