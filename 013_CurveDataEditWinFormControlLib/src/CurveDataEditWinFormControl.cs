/*
 * Hosts a WPF curve-editing control inside a Windows Forms user control, so a WinForms form can
 * place and drive it. The constructor runs InitializeComponent, which creates the ElementHost. It
 * then runs Init, which builds the WPF CurveDataEditControl, sets it as the host's child and
 * subscribes to its events. After that, every public property and method here reads or calls that
 * one inner control, with no extra logic of its own. Every event the inner control raises goes to
 * one private handler, which raises the same-named event on this wrapper. The handler passes along
 * the same argument object but gives the wrapper as sender.
 */
using CurveDataEditControlLib;
using CurveDataEditControlLib.Elements;
using CurveDataEditControlLib.Events;
using CurveDataEditControlLib.Utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Media;
using WinColor = System.Windows.Media.Color;

namespace CurveDataEditWinFormControlLib {
    public partial class CurveDataEditWinFormControl : System.Windows.Forms.UserControl {
        /// <summary>
        /// The one WPF editor this wrapper owns. Init assigns it during construction and never
        /// replaces it, so every member below can use it without a null check once the constructor
        /// has returned.
        /// </summary>
        private CurveDataEditControl curveDataEditControl;

        /// <summary>
        /// Each event in this block has the same name as an event on the inner control and fires
        /// when that one fires, through the handler that BindEvent attaches. Handlers get this
        /// wrapper as sender and the inner control's own argument object, not a copy, so anything a
        /// handler changes on it is changed on that shared object.
        /// </summary>
        public event EventHandler<LineControlerEventArgs> OnLineControlerMove;
        public event EventHandler<LineControlerEventArgs> AfterLineControlerMoved;
        public event EventHandler<LineControlerEventArgs> AfterLineControlerAdded;
        /// <summary>
        /// Removal reports a group of line controllers, not one. Add and select use the
        /// single-controller args type.
        /// </summary>
        public event EventHandler<LineControlerGroupEventArgs> AfterLineControlerRemoved;
        public event EventHandler<LineControlerEventArgs> AfterLineControlerSelected;
        public event EventHandler<LineControlerEventArgs> AfterLineControlerLineTypeChanged;
        /// <summary>
        /// Copy, like removal, carries a group of line controllers in its arguments.
        /// </summary>
        public event EventHandler<LineControlerGroupEventArgs> AfterLineControlerCopied;
        public event EventHandler<LineControlerEventArgs> AfterLineControlerChanged;
        public event EventHandler<LineEventArgs> AfterLineAdded;
        public event EventHandler<LineEventArgs> AfterLineRemoved;
        public event EventHandler<LineEventArgs> AfterCurrentLineChanged;
        public event EventHandler<LineEventArgs> AfterLineNameChanged;
        public event EventHandler<CurveAdjustorEventArgs> AfterCurveAdjustorMoved;
        /// <summary>
        /// The time-shaft and selection events pass through the inner control's plain EventArgs and
        /// carry no data, so a subscriber has to read state such as TimeShaftCursorFrame or
        /// TimeShaftCursorVisible itself.
        /// </summary>
        public event EventHandler AfterTimeShaftCursorMoved;
        public event EventHandler AfterTimeShaftCursorVisibleChanged;
        public event EventHandler AfterClearSelection;
        /// <summary>
        /// Written out in full because both System.Windows.Forms and System.Windows.Input are
        /// imported and each defines a KeyEventArgs. These are the WPF key arguments, with WPF Key
        /// values, not WinForms Keys.
        /// </summary>
        public event EventHandler<System.Windows.Input.KeyEventArgs> OnEditorKeyDown;
        public event EventHandler<System.Windows.Input.KeyEventArgs> OnEditorKeyUp;
        public event EventHandler AfterUserAddLineControler;
        /// <summary>
        /// The Before/After user-action events below carry no data. They bracket an edit done in
        /// the inner control, so a subscriber can, for example, take a snapshot in the Before event
        /// and compare it in the After event.
        /// </summary>
        public event EventHandler BeforeUserRemoveLineControler;
        public event EventHandler AfterUserRemoveLineControler;
        public event EventHandler BeforeUserMoveLineControler;
        public event EventHandler AfterUserMoveLineControler;
        public event EventHandler BeforeUserUpdateLineType;
        public event EventHandler AfterUserUpdateLineType;
        public event EventHandler AfterLoaded;
        /// <summary>
        /// This ScrollChangedEventArgs comes from the imported WPF System.Windows.Controls
        /// namespace.
        /// </summary>
        public event EventHandler<ScrollChangedEventArgs> ScrollChanged;
        public event EventHandler DefaultLineTypeChanged;

        /// <summary>
        /// The order matters: Init sets elementHost.Child, so the designer code must have created
        /// elementHost first.
        /// </summary>
        public CurveDataEditWinFormControl() {
            InitializeComponent();

            // Once this returns, the inner control exists and is wired up, so the property and
            // method wrappers can be used right away.
            Init();
        }

        /// <summary>
        /// 最小渲染横坐标值
        /// </summary>
        public double MinRenderX {
            // Both getter and setter go straight to the inner control. This wrapper stores no
            // value, so reading right after writing returns whatever the inner control kept.
            get { return curveDataEditControl.MinRenderX; }
            set { curveDataEditControl.MinRenderX = value; }
        }

        /// <summary>
        /// 最大渲染高度
        /// </summary>
        public double MaxRenderY {
            // Read-only, like the other render-range bounds below. The inner control works these
            // values out, and this wrapper has no setter for them.
            get { return curveDataEditControl.MaxRenderY; }
        }

        /// <summary>
        /// 最小渲染高度
        /// </summary>
        public double MinRenderY {
            get { return curveDataEditControl.MinRenderY; }
        }

        /// <summary>
        /// 最大渲染帧号
        /// </summary>
        public int MaxRenderFrame {
            // A frame number, so an int, unlike the double render bounds on the Y axis.
            get { return curveDataEditControl.MaxRenderFrame; }
        }

        /// <summary>
        /// 最小渲染帧号
        /// </summary>
        public int MinRenderFrame {
            get { return curveDataEditControl.MinRenderFrame; }
        }

        /// <summary>
        /// 修改渲染宽度和高度后视图是否自动根据曲线数据调整
        /// </summary>
        public bool AutoResize {
            // Passed through unchanged. The inner control decides when an automatic adjustment
            // happens.
            get { return curveDataEditControl.AutoResize; }
            set { curveDataEditControl.AutoResize = value; }
        }

        /// <summary>
        /// X轴标识是否可见
        /// </summary>
        public bool GridXMarkVisible {
            get { return curveDataEditControl.GridXMarkVisible; }
            set { curveDataEditControl.GridXMarkVisible = value; }
        }

        /// <summary>
        /// 时间轴背景颜色
        /// </summary>
        public WinColor TimeShaftControlBackColor {
            // WinColor is the alias for System.Windows.Media.Color. It is needed because
            // System.Drawing is also imported and its Color would clash, so callers must pass a
            // WPF color here, not a System.Drawing one.
            get { return curveDataEditControl.TimeShaftControlBackColor; }
            set { curveDataEditControl.TimeShaftControlBackColor = value; }
        }

        /// <summary>
        /// 时间轴关键帧标记是否可见
        /// </summary>
        public bool TimeShaftControlKeyFrameVisible {
            get { return curveDataEditControl.TimeShaftControlKeyFrameVisible; }
            set { curveDataEditControl.TimeShaftControlKeyFrameVisible = value; }
        }

        /// <summary>
        /// 当前图线编辑控件对象
        /// </summary>
        public CurveDataEditControl CurrentCurveDataEditControl {
            // Gives callers the inner control itself, for anything this wrapper does not expose.
            // Handlers attached straight to its events get the inner control as sender, not this
            // wrapper.
            get { return curveDataEditControl; }
        }

        /// <summary>
        /// 动画间隔(单位是毫秒)
        /// </summary>
        public int AnimationInterval {
            get { return curveDataEditControl.AnimationInterval; }
            set { curveDataEditControl.AnimationInterval = value; }
        }

        /// <summary>
        /// 设置最大帧数
        /// </summary>
        public int MaxFrame {
            get { return curveDataEditControl.MaxFrame; }
            // The setter only forwards. Any checking of the value, such as against
            // TimeShaftCursorFrame, is up to the inner control.
            set { curveDataEditControl.MaxFrame = value; }
        }

        /// <summary>
        /// 设置时间轴游标帧号
        /// </summary>
        public int TimeShaftCursorFrame {
            get { return curveDataEditControl.TimeShaftCursorFrame; }
            // Writing this goes through the inner control's setter. Whether that also raises
            // AfterTimeShaftCursorMoved, and so this wrapper's event of that name, depends on the
            // inner control.
            set { curveDataEditControl.TimeShaftCursorFrame = value; }
        }

        /// <summary>
        /// 设置时间轴游标是否可见
        /// </summary>
        public bool TimeShaftCursorVisible {
            get { return curveDataEditControl.TimeShaftCursorVisible; }
            set { curveDataEditControl.TimeShaftCursorVisible = value; }
        }

        /// <summary>
        /// 当前线条
        /// </summary>
        public Line CurrentLine {
            // Returns the same thing as GetCurrentLine below. Both read from the inner control,
            // and neither caches the value here.
            get { return curveDataEditControl.CurrentLine; }
        }

        /// <summary>
        /// 用户控件宽度对应的帧数
        /// </summary>
        public double FrameWidth {
            // Read-only and a double, because it is a frame count worked out by the inner control.
            get { return curveDataEditControl.FrameWidth; }
        }

        /// <summary>
        /// 当前操作模式
        /// </summary>
        public OperateMode CurrentOperateMode {
            get { return curveDataEditControl.CurrentOperateMode; }
            // Read and write both go to the inner control, so the mode set here is the one the
            // hosted editor uses for mouse and keyboard input.
            set { curveDataEditControl.CurrentOperateMode = value; }
        }

        /// <summary>
        /// 当前曲线类型
        /// </summary>
        public LineType CurrentLineType {
            get { return curveDataEditControl.CurrentLineType; }
            // The type that, going by DefaultLineTypeChanged, the inner control may change by
            // itself. Reading this after that event gives the inner control's current value.
            set { curveDataEditControl.CurrentLineType = value; }
        }

        /// <summary>
        /// 是否启用线条控件点功能
        /// </summary>
        public bool EnableLineControler {
            get { return curveDataEditControl.EnableLineControler; }
            // Forwarded with no local state, so turning this off has whatever effect the inner
            // control gives it.
            set { curveDataEditControl.EnableLineControler = value; }
        }

        /// <summary>
        /// Called once, from the constructor. Calling it again would make a second editor, replace
        /// the host's child and leave the first editor's handlers attached.
        /// </summary>
        private void Init() {
            curveDataEditControl = new CurveDataEditControl();
            // Putting the WPF control into the ElementHost is what shows it inside this WinForms
            // control. The host was docked to fill in InitializeComponent, so the editor resizes
            // with the user control.
            elementHost.Child = curveDataEditControl;

            // Subscribing comes after the control exists and is hosted. Events the inner control
            // raises before this line would not reach the wrapper's subscribers.
            BindEvent();
        }

        /// <summary>
        /// Attaches one forwarding handler to each inner event. Because this runs once per
        /// construction, each inner event raises its wrapper event once.
        /// </summary>
        private void BindEvent() {
            curveDataEditControl.OnLineControlerMove += curveDataEditControl_OnLineControlerMove;
            curveDataEditControl.AfterLineControlerMoved += curveDataEditControl_AfterLineControlerMoved;
            curveDataEditControl.AfterLineControlerAdded += curveDataEditControl_AfterLineControlerAdded;
            curveDataEditControl.AfterLineControlerRemoved += curveDataEditControl_AfterLineControlerRemoved;
            curveDataEditControl.AfterLineControlerSelected += curveDataEditControl_AfterLineControlerSelected;
            curveDataEditControl.AfterLineControlerLineTypeChanged += curveDataEditControl_AfterLineControlerLineTypeChanged;
            curveDataEditControl.AfterLineControlerCopied += curveDataEditControl_AfterLineControlerCopied;
            curveDataEditControl.AfterLineControlerChanged += curveDataEditControl_AfterLineControlerChanged;
            curveDataEditControl.AfterLineAdded += curveDataEditControl_AfterLineAdded;
            curveDataEditControl.AfterLineRemoved += curveDataEditControl_AfterLineRemoved;
            curveDataEditControl.AfterCurrentLineChanged += curveDataEditControl_AfterCurrentLineChanged;
            curveDataEditControl.AfterLineNameChanged += curveDataEditControl_AfterLineNameChanged;
            curveDataEditControl.AfterCurveAdjustorMoved += curveDataEditControl_AfterCurveAdjustorMoved;
            curveDataEditControl.AfterTimeShaftCursorMoved += curveDataEditControl_AfterTimeShaftCursorMoved;
            curveDataEditControl.AfterTimeShaftCursorVisibleChanged += curveDataEditControl_AfterTimeShaftCursorVisibleChanged;
            curveDataEditControl.AfterClearSelection += curveDataEditControl_AfterClearSelection;
            curveDataEditControl.OnEditorKeyDown += curveDataEditControl_OnEditorKeyDown;
            curveDataEditControl.OnEditorKeyUp += curveDataEditControl_OnEditorKeyUp;
            curveDataEditControl.AfterUserAddLineControler += curveDataEditControl_AfterUserAddLineControler;
            curveDataEditControl.BeforeUserRemoveLineControler += curveDataEditControl_BeforeUserRemoveLineControler;
            curveDataEditControl.AfterUserRemoveLineControler += curveDataEditControl_AfterUserRemoveLineControler;
            curveDataEditControl.BeforeUserMoveLineControler += curveDataEditControl_BeforeUserMoveLineControler;
            curveDataEditControl.AfterUserMoveLineControler += curveDataEditControl_AfterUserMoveLineControler;
            curveDataEditControl.BeforeUserUpdateLineType += curveDataEditControl_BeforeUserUpdateLineType;
            curveDataEditControl.AfterUserUpdateLineType += curveDataEditControl_AfterUserUpdateLineType;
            curveDataEditControl.AfterLoaded += curveDataEditControl_AfterLoaded;
            curveDataEditControl.ScrollChanged += curveDataEditControl_ScrollChanged;
            curveDataEditControl.DefaultLineTypeChanged += curveDataEditControl_DefaultLineTypeChanged;
        }

        /// <summary>
        /// Undoes BindEvent handler by handler. It is the mirror of that list, so an event added to
        /// BindEvent should also be added here, or its handler will stay attached after this runs.
        /// </summary>
        private void UnbindEvent() {
            curveDataEditControl.OnLineControlerMove -= curveDataEditControl_OnLineControlerMove;
            curveDataEditControl.AfterLineControlerMoved -= curveDataEditControl_AfterLineControlerMoved;
            curveDataEditControl.AfterLineControlerAdded -= curveDataEditControl_AfterLineControlerAdded;
            curveDataEditControl.AfterLineControlerRemoved -= curveDataEditControl_AfterLineControlerRemoved;
            curveDataEditControl.AfterLineControlerSelected -= curveDataEditControl_AfterLineControlerSelected;
            curveDataEditControl.AfterLineControlerLineTypeChanged -= curveDataEditControl_AfterLineControlerLineTypeChanged;
            curveDataEditControl.AfterLineControlerCopied -= curveDataEditControl_AfterLineControlerCopied;
            curveDataEditControl.AfterLineControlerChanged -= curveDataEditControl_AfterLineControlerChanged;
            curveDataEditControl.AfterLineAdded -= curveDataEditControl_AfterLineAdded;
            curveDataEditControl.AfterLineRemoved -= curveDataEditControl_AfterLineRemoved;
            curveDataEditControl.AfterCurrentLineChanged -= curveDataEditControl_AfterCurrentLineChanged;
            curveDataEditControl.AfterLineNameChanged -= curveDataEditControl_AfterLineNameChanged;
            curveDataEditControl.AfterCurveAdjustorMoved -= curveDataEditControl_AfterCurveAdjustorMoved;
            curveDataEditControl.AfterTimeShaftCursorMoved -= curveDataEditControl_AfterTimeShaftCursorMoved;
            curveDataEditControl.AfterTimeShaftCursorVisibleChanged -= curveDataEditControl_AfterTimeShaftCursorVisibleChanged;
            curveDataEditControl.AfterClearSelection -= curveDataEditControl_AfterClearSelection;
            curveDataEditControl.OnEditorKeyDown -= curveDataEditControl_OnEditorKeyDown;
            curveDataEditControl.OnEditorKeyUp -= curveDataEditControl_OnEditorKeyUp;
            curveDataEditControl.AfterUserAddLineControler -= curveDataEditControl_AfterUserAddLineControler;
            curveDataEditControl.BeforeUserRemoveLineControler -= curveDataEditControl_BeforeUserRemoveLineControler;
            curveDataEditControl.AfterUserRemoveLineControler -= curveDataEditControl_AfterUserRemoveLineControler;
            curveDataEditControl.BeforeUserMoveLineControler -= curveDataEditControl_BeforeUserMoveLineControler;
            curveDataEditControl.AfterUserMoveLineControler -= curveDataEditControl_AfterUserMoveLineControler;
            curveDataEditControl.BeforeUserUpdateLineType -= curveDataEditControl_BeforeUserUpdateLineType;
            curveDataEditControl.AfterUserUpdateLineType -= curveDataEditControl_AfterUserUpdateLineType;
            curveDataEditControl.AfterLoaded -= curveDataEditControl_AfterLoaded;
            curveDataEditControl.ScrollChanged -= curveDataEditControl_ScrollChanged;
            curveDataEditControl.DefaultLineTypeChanged -= curveDataEditControl_DefaultLineTypeChanged;
        }

        /// <summary>
        /// All forwarding handlers follow this pattern. If nobody subscribes to the wrapper event,
        /// the inner event is simply dropped. Otherwise subscribers run one after another, inside
        /// the inner control's raise of its own event, with this wrapper as sender.
        /// </summary>
        private void curveDataEditControl_OnLineControlerMove(object sender, LineControlerEventArgs e) {
            if (OnLineControlerMove != null) { OnLineControlerMove(this, e); }
        }

        private void curveDataEditControl_AfterLineControlerMoved(object sender, LineControlerEventArgs e) {
            if (AfterLineControlerMoved != null) { AfterLineControlerMoved(this, e); }
        }

        private void curveDataEditControl_AfterLineControlerAdded(object sender, LineControlerEventArgs e) {
            if (AfterLineControlerAdded != null) { AfterLineControlerAdded(this, e); }
        }

        /// <summary>
        /// Forwards the group arguments of a removal unchanged, so subscribers see every controller
        /// removed in one action.
        /// </summary>
        private void curveDataEditControl_AfterLineControlerRemoved(object sender, LineControlerGroupEventArgs e) {
            if (AfterLineControlerRemoved != null) { AfterLineControlerRemoved(this, e); }
        }

        private void curveDataEditControl_AfterLineControlerSelected(object sender, LineControlerEventArgs e) {
            if (AfterLineControlerSelected != null) { AfterLineControlerSelected(this, e); }
        }

        private void curveDataEditControl_AfterLineControlerLineTypeChanged(object sender, LineControlerEventArgs e) {
            if (AfterLineControlerLineTypeChanged != null) { AfterLineControlerLineTypeChanged(this, e); }
        }

        /// <summary>
        /// Copy forwards its group arguments just like removal does.
        /// </summary>
        private void curveDataEditControl_AfterLineControlerCopied(object sender, LineControlerGroupEventArgs e) {
            if (AfterLineControlerCopied != null) { AfterLineControlerCopied(this, e); }
        }

        private void curveDataEditControl_AfterLineControlerChanged(object sender, LineControlerEventArgs e) {
            if (AfterLineControlerChanged != null) { AfterLineControlerChanged(this, e); }
        }

        private void curveDataEditControl_AfterLineAdded(object sender, LineEventArgs e) {
            if (AfterLineAdded != null) { AfterLineAdded(this, e); }
        }

        private void curveDataEditControl_AfterLineRemoved(object sender, LineEventArgs e) {
            if (AfterLineRemoved != null) { AfterLineRemoved(this, e); }
        }

        private void curveDataEditControl_AfterCurrentLineChanged(object sender, LineEventArgs e) {
            if (AfterCurrentLineChanged != null) { AfterCurrentLineChanged(this, e); }
        }

        private void curveDataEditControl_AfterLineNameChanged(object sender, LineEventArgs e) {
            if (AfterLineNameChanged != null) { AfterLineNameChanged(this, e); }
        }

        private void curveDataEditControl_AfterCurveAdjustorMoved(object sender, CurveAdjustorEventArgs e) {
            if (AfterCurveAdjustorMoved != null) { AfterCurveAdjustorMoved(this, e); }
        }

        private void curveDataEditControl_AfterTimeShaftCursorMoved(object sender, EventArgs e) {
            if (AfterTimeShaftCursorMoved != null) { AfterTimeShaftCursorMoved(this, e); }
        }

        private void curveDataEditControl_AfterTimeShaftCursorVisibleChanged(object sender, EventArgs e) {
            if (AfterTimeShaftCursorVisibleChanged != null) { AfterTimeShaftCursorVisibleChanged(this, e); }
        }

        private void curveDataEditControl_AfterClearSelection(object sender, EventArgs e) {
            if (AfterClearSelection != null) { AfterClearSelection(this, e); }
        }

        /// <summary>
        /// The WPF key arguments go through as the same object. A subscriber that sets Handled sets
        /// it on the very object the inner control raised.
        /// </summary>
        private void curveDataEditControl_OnEditorKeyDown(object sender, System.Windows.Input.KeyEventArgs e) {
            if (OnEditorKeyDown != null) { OnEditorKeyDown(this, e); }
        }

        private void curveDataEditControl_OnEditorKeyUp(object sender, System.Windows.Input.KeyEventArgs e) {
            if (OnEditorKeyUp != null) { OnEditorKeyUp(this, e); }
        }

        private void curveDataEditControl_AfterUserAddLineControler(object sender, EventArgs e) {
            if (AfterUserAddLineControler != null) { AfterUserAddLineControler(this, e); }
        }

        /// <summary>
        /// Forwarded while the inner control is raising its Before event, so a subscriber runs
        /// before the removal that event announces.
        /// </summary>
        private void curveDataEditControl_BeforeUserRemoveLineControler(object sender, EventArgs e) {
            if (BeforeUserRemoveLineControler != null) { BeforeUserRemoveLineControler(this, e); }
        }

        private void curveDataEditControl_AfterUserRemoveLineControler(object sender, EventArgs e) {
            if (AfterUserRemoveLineControler != null) { AfterUserRemoveLineControler(this, e); }
        }

        private void curveDataEditControl_BeforeUserMoveLineControler(object sender, EventArgs e) {
            if (BeforeUserMoveLineControler != null) { BeforeUserMoveLineControler(this, e); }
        }

        private void curveDataEditControl_AfterUserMoveLineControler(object sender, EventArgs e) {
            if (AfterUserMoveLineControler != null) { AfterUserMoveLineControler(this, e); }
        }

        private void curveDataEditControl_BeforeUserUpdateLineType(object sender, EventArgs e) {
            if (BeforeUserUpdateLineType != null) { BeforeUserUpdateLineType(this, e); }
        }

        private void curveDataEditControl_AfterUserUpdateLineType(object sender, EventArgs e) {
            if (AfterUserUpdateLineType != null) { AfterUserUpdateLineType(this, e); }
        }

        /// <summary>
        /// Passes on the inner control's loaded notice. Members that depend on its layout or data
        /// are likely best called after this, as the inner control drives when it fires.
        /// </summary>
        private void curveDataEditControl_AfterLoaded(object sender, EventArgs e) {
            if (AfterLoaded != null) { AfterLoaded(this, e); }
        }

        /// <summary>
        /// Passes on the WPF scroll arguments, from which a subscriber can read the new offsets and
        /// extents.
        /// </summary>
        private void curveDataEditControl_ScrollChanged(object sender, ScrollChangedEventArgs e) {
            if (ScrollChanged != null) { ScrollChanged(this, e); }
        }

        private void curveDataEditControl_DefaultLineTypeChanged(object sender, EventArgs e) {
            if (DefaultLineTypeChanged != null) { DefaultLineTypeChanged(this, e); }
        }

        /// <summary>
        /// 增加线条
        /// </summary>
        /// <param name="editable">是否可编辑</param>
        /// <returns>线条编号</returns>
        public int AddLine(bool editable) {
            // Returns the number the inner control gives the new line. That number is the id that
            // RemoveLine, SetCurrentLine, GetLine and AddLineControler take.
            return curveDataEditControl.AddLine(editable);
        }

        /// <summary>
        /// 增加线条
        /// </summary>
        /// <param name="parent">父线条</param>
        /// <param name="editable">是否可编辑</param>
        /// <returns>线条编号</returns>
        public int AddLine(Line parent, bool editable) {
            // The same as the overload above, but the new line is tied to a parent Line object
            // taken from GetLine or GetAllLine.
            return curveDataEditControl.AddLine(parent, editable);
        }

        /// <summary>
        /// 移除线条
        /// </summary>
        /// <param name="id">线条编号</param>
        public void RemoveLine(int id) {
            curveDataEditControl.RemoveLine(id);
        }

        /// <summary>
        /// 移除所有线条
        /// </summary>
        public void ClearLine() {
            // Forwards removal of all lines. Any line ids held by the caller point to lines that
            // no longer exist afterwards.
            curveDataEditControl.ClearLine();
        }

        /// <summary>
        /// 设置当前线条
        /// </summary>
        /// <param name="id">线条编号</param>
        public void SetCurrentLine(int id) {
            // Takes a line id from AddLine. The inner control decides whether this raises
            // AfterCurrentLineChanged and what an unknown id does.
            curveDataEditControl.SetCurrentLine(id);
        }

        /// <summary>
        /// 获取当前线条
        /// </summary>
        /// <returns>当前线条</returns>
        public Line GetCurrentLine() {
            return curveDataEditControl.GetCurrentLine();
        }

        /// <summary>
        /// 设置线条是否可见
        /// </summary>
        /// <param name="idGroup">线条编号列表</param>
        /// <param name="lineVisible">线条是否可见</param>
        public void SetLineVisible(List<int> idGroup, bool lineVisible) {
            // Applies one visibility value to every id in the list in a single call. To show some
            // lines and hide others, call it twice.
            curveDataEditControl.SetLineVisible(idGroup, lineVisible);
        }

        /// <summary>
        /// 获取指定的线条
        /// </summary>
        /// <param name="id">线条编号</param>
        /// <returns>线条</returns>
        public Line GetLine(int id) {
            return curveDataEditControl.GetLine(id);
        }

        /// <summary>
        /// 获取所有线条
        /// </summary>
        /// <returns>线条列表</returns>
        public List<Line> GetAllLine() {
            // Returns the list the inner control hands back. Whether changing that list affects
            // the editor depends on the inner control.
            return curveDataEditControl.GetAllLine();
        }

        /// <summary>
        /// 增加线条控件点
        /// </summary>
        /// <param name="lineID">线条编号</param>
        /// <param name="frame">帧号</param>
        /// <param name="y">高度</param>
        /// <returns>线条控件点编号</returns>
        public int AddLineControler(int lineID, int frame, double y) {
            // Adds one controller point at a whole-number frame and a double height on the given
            // line. It returns the controller id used by RemoveLineControler and GetLineControler.
            return curveDataEditControl.AddLineControler(lineID, frame, y);
        }

        /// <summary>
        /// 增加线条控件点
        /// </summary>
        /// <param name="lineID">线条编号</param>
        /// <param name="frameGroup">帧号列表</param>
        /// <param name="yGroup">高度列表</param>
        /// <returns>线条控件点列表</returns>
        public List<LineControler> AddLineControler(int lineID, List<int> frameGroup, List<double> yGroup) {
            // The batch form: frameGroup and yGroup are paired by index, so the first frame goes
            // with the first height. It returns the created controllers as objects, not ids.
            return curveDataEditControl.AddLineControler(lineID, frameGroup, yGroup);
        }

        /// <summary>
        /// 移除线条控件点
        /// </summary>
        /// <param name="id">线条控件点编号</param>
        public void RemoveLineControler(int id) {
            curveDataEditControl.RemoveLineControler(id);
        }

        /// <summary>
        /// 获得线条控件点
        /// </summary>
        /// <param name="id">线条控件点编号</param>
        /// <returns>线条控件点</returns>
        public LineControler GetLineControler(int id) {
            return curveDataEditControl.GetLineControler(id);
        }

        /// <summary>
        /// 设置曲线类型
        /// </summary>
        /// <param name="lineID">线条编号</param>
        /// <param name="lineType">曲线类型</param>
        public void SetLineControlerLineType(int lineID, LineType lineType) {
            // Although the parameter is named lineID, it passes a line id straight to the inner
            // control, which applies the curve type there.
            curveDataEditControl.SetLineControlerLineType(lineID, lineType);
        }

        /// <summary>
        /// 设置所有已选中的线条控件点的曲线类型
        /// </summary>
        /// <param name="lineType">曲线类型</param>
        public void SetSelectedLineControlerLineType(LineType lineType) {
            // Works on the inner control's current selection rather than on ids, so it changes
            // nothing unless the user or code has selected controllers.
            curveDataEditControl.SetSelectedLineControlerLineType(lineType);
        }

        /// <summary>
        /// 移动线条控件点
        /// </summary>
        /// <param name="frame">帧号</param>
        /// <param name="newFrame">新帧号</param>
        public void MoveLineControler(int frame, int newFrame) {
            // Finds the controller by its frame, not its id, and moves it from frame to newFrame.
            // For example, (10, 15) moves the point at frame 10 to frame 15.
            curveDataEditControl.MoveLineControler(frame, newFrame);
        }

        /// <summary>
        /// 移动线条控件点
        /// </summary>
        /// <param name="lineControlerGroup">线条控件点列表</param>
        /// <param name="frameOffset">帧号偏移</param>
        public void MoveLineControler(List<LineControler> lineControlerGroup, int frameOffset) {
            // Moves each given controller by the same signed offset. For example, an offset of -3
            // moves points at frames 10 and 20 to 7 and 17.
            curveDataEditControl.MoveLineControler(lineControlerGroup, frameOffset);
        }

        /// <summary>
        /// 移动线条控件点
        /// </summary>
        /// <param name="frameGroup">帧号列表</param>
        /// <param name="frameOffset">帧号偏移</param>
        public void MoveLineControler(List<int> frameGroup, int frameOffset) {
            // The same shift as above, but the points are picked by frame number instead of by
            // controller object.
            curveDataEditControl.MoveLineControler(frameGroup, frameOffset);
        }

        /// <summary>
        /// 移除线条控件点
        /// </summary>
        /// <param name="frame">线条控件点的帧号</param>
        public void RemoveLineControlerByFrame(int frame) {
            // Removes by frame rather than by controller id, to match the frame-based
            // MoveLineControler overloads.
            curveDataEditControl.RemoveLineControlerByFrame(frame);
        }

        /// <summary>
        /// 跳到上一个关键帧
        /// </summary>
        public void GotoPreviousKeyFrame() {
            curveDataEditControl.GotoPreviousKeyFrame();
        }

        /// <summary>
        /// 跳到下一个关键帧
        /// </summary>
        public void GotoNextKeyFrame() {
            curveDataEditControl.GotoNextKeyFrame();
        }

        /// <summary>
        /// 跳到指定帧
        /// </summary>
        /// <param name="newFrame">新帧号</param>
        /// <param name="autoScroll">是否自动滚动到可见位置</param>
        public void UpdateCurrentFrame(int newFrame, bool autoScroll) {
            // Moves to the given frame. If autoScroll is true, the inner control is also asked to
            // scroll so that frame comes into view.
            curveDataEditControl.UpdateCurrentFrame(newFrame, autoScroll);
        }

        /// <summary>
        /// 自动滚动到帧轴零刻度位置
        /// </summary>
        public void AutoScrollToZeroValuePosition() {
            curveDataEditControl.AutoScrollToZeroValuePosition();
        }

        /// <summary>
        /// 自动调整渲染范围和修改滚动条滚动范围
        /// </summary>
        public void AutoResizeAndScroll() {
            curveDataEditControl.AutoResizeAndScroll();
        }

        /// <summary>
        /// 滚动水平滚动条
        /// </summary>
        /// <param name="frame">帧号</param>
        public void ScrollToX(int frame) {
            curveDataEditControl.ScrollToX(frame);
        }

        /// <summary>
        /// 滚动垂直滚动条
        /// </summary>
        /// <param name="y">高度</param>
        public void ScrollToY(double y) {
            curveDataEditControl.ScrollToY(y);
        }

        /// <summary>
        /// 滚动到视图显示范围的中心
        /// </summary>
        public void ScrollToCenter() {
            curveDataEditControl.ScrollToCenter();
        }

        /// <summary>
        /// 滚动到当前线条位置
        /// </summary>
        public void ScrollToCurrentLine() {
            curveDataEditControl.ScrollToCurrentLine();
        }

        /// <summary>
        /// 调整
        /// </summary>
        /// <param name="maxFrame">最大帧号</param>
        /// <param name="maxY">最大高度值</param>
        public void Adjust(int maxFrame, double maxY) {
            curveDataEditControl.Adjust(maxFrame, maxY);
        }

        /// <summary>
        /// 获取横向滚动条信息
        /// </summary>
        /// <param name="zeroFrameLogicalOffset">零帧轴偏移</param>
        /// <param name="xScale">帧刻度</param>
        /// <param name="xValueQuotiety">帧刻度系数</param>
        public void GetHorizontalScrollInfo(out double zeroFrameLogicalOffset, out double xScale, out int xValueQuotiety) {
            // The three out values match UpdateHorizontalScroll's parameters in name and type. A
            // caller can read the horizontal scroll state here, change it, and write it back
            // there, or copy it to another editor.
            curveDataEditControl.GetHorizontalScrollInfo(
                out zeroFrameLogicalOffset,
                out xScale,
                out xValueQuotiety);
        }

        /// <summary>
        /// 更新横向滚动条
        /// </summary>
        /// <param name="zeroFrameLogicalOffset">零帧轴偏移</param>
        /// <param name="xScale">帧刻度</param>
        /// <param name="xValueQuotiety">帧刻度系数</param>
        public void UpdateHorizontalScroll(double zeroFrameLogicalOffset, double xScale, int xValueQuotiety) {
            // Sets the horizontal state from the three values GetHorizontalScrollInfo produces.
            // The inner control decides how they are applied.
            curveDataEditControl.UpdateHorizontalScroll(
                zeroFrameLogicalOffset,
                xScale,
                xValueQuotiety);
        }

        /// <summary>
        /// 从指定的数组加载数据
        /// </summary>
        /// <param name="data">数据数组</param>
        public void LoadData(byte[] data) {
            // Pairs with SaveData. The byte format is the inner control's, and this wrapper passes
            // the array on untouched.
            curveDataEditControl.LoadData(data);
        }

        /// <summary>
        /// 保存数据到指定的数组
        /// </summary>
        /// <returns>数据数组</returns>
        public byte[] SaveData() {
            return curveDataEditControl.SaveData();
        }

        /// <summary>
        /// 从指定的数组加载画布数据
        /// </summary>
        /// <param name="data">数据数组</param>
        public void LoadCanvasData(byte[] data) {
            // Canvas data is a separate array from the line data above. Use LoadCanvasData only
            // with bytes that SaveCanvasData produced.
            curveDataEditControl.LoadCanvasData(data);
        }

        /// <summary>
        /// 保存画布数据到指定的数组
        /// </summary>
        /// <returns>数据数组</returns>
        public byte[] SaveCanvasData() {
            return curveDataEditControl.SaveCanvasData();
        }

        /// <summary>
        /// 标记区间
        /// </summary>
        /// <param name="beginFrame">起始帧</param>
        /// <param name="endFrame">结束帧</param>
        public void MarkRegion(int? beginFrame, int? endFrame) {
            // Both ends are nullable and are passed on as they are. The inner control decides what
            // a null begin or end frame means.
            curveDataEditControl.MarkRegion(beginFrame, endFrame);
        }

        /// <summary>
        /// 反标记区间
        /// </summary>
        public void UnmarkRegion() {
            curveDataEditControl.UnmarkRegion();
        }

        /// <summary>
        /// 由帧号换算横坐标
        /// </summary>
        /// <param name="frame">帧号</param>
        /// <returns>横坐标</returns>
        public double Frame2LogicalX(int frame) {
            // Turns a frame number into the editor's logical x coordinate. LogicalX2Frame goes the
            // other way, from x back to an int frame.
            return curveDataEditControl.Frame2LogicalX(frame);
        }

        /// <summary>
        /// 由横坐标换算帧号
        /// </summary>
        /// <param name="logicalX">横坐标</param>
        /// <returns>帧号</returns>
        public int LogicalX2Frame(double logicalX) {
            // The result is an int, so an x that falls between two frames comes back as a whole
            // frame number, as the inner control works it out.
            return curveDataEditControl.LogicalX2Frame(logicalX);
        }

        /// <summary>
        /// 更新右键菜单可见性
        /// </summary>
        /// <param name="menuHeaderText">菜单标头文本</param>
        /// <param name="visible">菜单是否可见</param>
        public void UpdateContextMenuVisible(string menuHeaderText, bool visible) {
            // Picks the context-menu item by its header text, so the string must match the text
            // the inner control gives that menu item.
            curveDataEditControl.UpdateContextMenuVisible(menuHeaderText, visible);
        }

        /// <summary>
        /// 更新右键菜单可用性
        /// </summary>
        /// <param name="menuHeaderText">菜单标头文本</param>
        /// <param name="enable">菜单是否可用</param>
        public void UpdateContextMenuEnable(string menuHeaderText, bool enable) {
            // Picks the item by header text, as UpdateContextMenuVisible does, but changes whether
            // it is enabled rather than whether it is shown.
            curveDataEditControl.UpdateContextMenuEnable(menuHeaderText, enable);
        }
    }
}
