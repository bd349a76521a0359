/*
 * Hosts the timeline strip, which has three parts: a base control, a movable cursor marking the
 * current logical X, and key frame elements built from a list of logical X values. Mouse input
 * from both the base control and this control flows into HandleMouseLeftButtonDown and
 * HandleMouseMove. Depending on the keys held, these extend an Alt-driven region selection, select
 * and drag key frames together with the graph manager's line controllers at the same frames, or
 * move the cursor. Cursor moves and cursor visibility changes are announced through the two public
 * events. CurrentGraphManager must be set before Init, because Init builds the base control from
 * it. Most other members use the base control or cursor that Init creates.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using CurveDataEditControlLib.Events;
using CurveDataEditControlLib.Utils;
using CurveDataEditControlLib.Elements;
using CurveDataEditControlLib.Managers;
using System.Linq;

namespace CurveDataEditControlLib.Controls
{
    /// <summary>
    /// 时间轴控件
    /// </summary>
    public partial class TimeShaftControl : UserControl
    {
        /// <summary>
        /// 时间轴游标移动后事件
        /// </summary>
        public event EventHandler<TimeShaftCursorEventArgs> AfterTimeShaftCursorMoved;

        /// <summary>
        /// 时间轴游标可见改变后事件
        /// </summary>
        public event EventHandler AfterTimeShaftCursorVisibleChanged;

        /// <summary>
        /// 当前图表管理器
        /// </summary>
        private GraphManager currentGraphManager;

        /// <summary>
        /// 当前时间轴基础控件
        /// </summary>
        private TimeShaftBaseControl currentTimeShaftBaseControl;

        /// <summary>
        /// 当前时间轴游标
        /// </summary>
        private TimeShaftCursor currentTimeShaftCursor;

        /// <summary>
        /// 最后选择位置
        /// </summary>
        private Point lastSelectedPosition;

        /// <summary>
        /// 最后的框选位置
        /// </summary>
        private double minRegionSelectionX = -1;

        /// <summary>
        /// 最后的框选位置
        /// </summary>
        private double maxRegionSelectionX = -1;

        /// <summary>
        /// 框选区域可见
        /// </summary>
        private bool regionSelectionVisible;

        /// <summary>
        /// 关键帧的逻辑X值集合
        /// </summary>
        private List<double> keyFrameLogicalXData = new List<double>();

        /// <summary>
        /// 关键帧元素集合
        /// </summary>
        private List<KeyFrameElement> keyFrameElementData = new List<KeyFrameElement>();

        /// <summary>
        /// 选择的关键帧元素的集合
        /// </summary>
        private List<KeyFrameElement> selectedKeyFrameElementGroup = new List<KeyFrameElement>();

        /// <summary>
        /// 可以移动关键帧元素
        /// </summary>
        private bool canMoveKeyFrameElement = true;

        /// <summary>
        /// 关键帧可见
        /// </summary>
        private bool keyFrameElementVisible = true;

        /// <summary>
        /// 构造
        /// </summary>
        public TimeShaftControl()
        {
            InitializeComponent();
        }

        #region Property
        /// <summary>
        /// 关键帧可见
        /// </summary>
        internal bool KeyFrameElementVisible
        {
            get
            {
                return keyFrameElementVisible;
            }
            set
            {
                // Refreshes only on a real change, so assigning the same value causes no redraw.
                if (keyFrameElementVisible != value)
                {
                    keyFrameElementVisible = value;

                    HandleKeyFrameElementVisibleChanged();
                }
            }
        }

        /// <summary>
        /// 最小框选区域 X
        /// </summary>
        internal double MinRegionSelectionX
        {
            get
            {
                // Holds -1 while no region selection has been started; see UpdateRegionSelection.
                return minRegionSelectionX;
            }
        }

        /// <summary>
        /// 最大框选区域 X
        /// </summary>
        internal double MaxRegionSelectionX
        {
            get
            {
                return maxRegionSelectionX;
            }
        }

        /// <summary>
        /// 框选区域可见
        /// </summary>
        internal bool RegionSelectionVisible
        {
            get
            {
                return regionSelectionVisible;
            }
        }

        /// <summary>
        /// 时间轴基础控件
        /// </summary>
        internal TimeShaftBaseControl CurrentTimeShaftBaseControl
        {
            get
            {
                return currentTimeShaftBaseControl;
            }
        }

        /// <summary>
        /// 返回关键帧集合
        /// </summary>
        internal List<KeyFrameElement> KeyFrameElementGroup
        {
            get
            {
                return keyFrameElementData;
            }
        }

        /// <summary>
        /// 时间轴游标可见
        /// </summary>
        internal bool TimeShaftCursorVisible
        {
            get
            {
                // Reports true only for Visible; the cursor is switched off with Hidden, which
                // reads as false.
                return currentTimeShaftCursor.Visibility == System.Windows.Visibility.Visible;
            }
            set
            {
                // Always raises AfterTimeShaftCursorVisibleChanged, even when the value does not
                // change.
                UpdateTimeShaftCursorVisible(value);
            }
        }

        /// <summary>
        /// 时间轴逻辑X
        /// </summary>
        internal double TimeShaftCursorLogicalX
        {
            get
            {
                return currentTimeShaftCursor.LogicalX;
            }
        }

        /// <summary>
        /// X偏移
        /// </summary>
        internal double XOffset
        {
            get
            {
                return currentTimeShaftBaseControl.XOffset;
            }
            set
            {
                currentTimeShaftBaseControl.XOffset = value;
            }
        }

        /// <summary>
        /// 时间轴矩形画布
        /// </summary>
        internal Canvas TimeShaftCanvas
        {
            get
            {
                return timeShaftCanvas;
            }
        }

        /// <summary>
        /// 时间轴窗口边框
        /// </summary>
        internal Border TimeShaftBorer
        {
            get
            {
                return timeShaftBorder;
            }
        }

        /// <summary>
        /// 当前图表管理器
        /// </summary>
        public GraphManager CurrentGraphManager
        {
            get
            {
                return currentGraphManager;
            }
            set
            {
                currentGraphManager = value;
            }
        }
        #endregion

        #region Init
        /// <summary>
        /// Must run once, after CurrentGraphManager is assigned; the base control and cursor used
        /// by nearly every other member exist only after it.
        /// </summary>
        internal void Init()
        {
            InitControl();
        }

        private void InitControl()
        {
            // Background and border come from GraphSetting, so a later UpdateBackgroundBrush call
            // can reapply changed settings.
            UpdateBackgroundBrush();
            this.timeShaftBorder.BorderBrush = GraphSetting.BorderNormalBrush;

            // Built from currentGraphManager, which is why CurrentGraphManager has to be assigned
            // before Init.
            currentTimeShaftBaseControl = new TimeShaftBaseControl(currentGraphManager, this);
            this.timeShaftCanvas.Children.Add(currentTimeShaftBaseControl);
            // ActualWidth and ActualHeight can still be zero before the first layout pass;
            // OnRenderSizeChanged resizes the base control again once a real size is known.
            AdjustTimeShaftBaseControlSize();

            // Added after the base control; its ZIndex of 1 keeps it drawn above the base control.
            currentTimeShaftCursor = new TimeShaftCursor();
            this.timeShaftCanvas.Children.Add(currentTimeShaftCursor);

            BindEvent();
        }

        private void BindEvent()
        {
            // Clicks and moves on the base control go to the same handlers as this control's own
            // overrides.
            currentTimeShaftBaseControl.MouseLeftButtonDown += new MouseButtonEventHandler(timeShaftBaseControl_MouseLeftButtonDown);
            currentTimeShaftBaseControl.MouseMove += new MouseEventHandler(timeShaftBaseControl_MouseMove);
        }
        #endregion

        #region RegionSelect
        private void ResetRegionSelectRange()
        {
            // -1 marks a bound as unset; UpdateRegionSelection checks for it before comparing.
            minRegionSelectionX = -1;
            maxRegionSelectionX = -1;
        }

        private void ClearRegionSelection()
        {
            // Nothing is cleared unless a region was shown, so ordinary clicks cause no extra
            // redraw.
            if (!regionSelectionVisible)
            {
                return;
            }

            ResetRegionSelectRange();
            
            RefreshControl();

            regionSelectionVisible = false;
        }

        /// <summary>
        /// Grows the range to include x. Example: with both bounds at -1, a click at 50 sets min
        /// and max to 50. A later Alt move to 30 lowers min to 30, and since 30 &lt; 50 the key
        /// frames from 30 to 50 are selected.
        /// </summary>
        private void UpdateRegionSelection(double x)
        {
            if (x < minRegionSelectionX || minRegionSelectionX == -1)
            {
                //region min x
                minRegionSelectionX = x;
            }

            if (x > maxRegionSelectionX || maxRegionSelectionX == -1)
            {
                //region max x;
                maxRegionSelectionX = x;
            }

            // A range of zero width (min equal to max) selects nothing, and any earlier selection
            // stays as it was.
            if (minRegionSelectionX < maxRegionSelectionX && minRegionSelectionX != -1 && maxRegionSelectionX != -1)
            {
                SelectKeyFrameElementInRegion();
            }

            // Set even for a range of zero width, so the next click without Alt goes through
            // ClearRegionSelection.
            regionSelectionVisible = true;
            RefreshControl();
        }

        private void SelectKeyFrameElementInRegion()
        {
            // The selection is rebuilt on every call: all earlier key frame and line controller
            // selections are dropped, and everything inside the current range is selected again.
            ClearSelectedKeyFrameElementGroup();
            currentGraphManager.ClearSelectedLineControlerGroup();

            foreach (KeyFrameElement ele in keyFrameElementData)
            {
                // Both bounds are inclusive, so an element exactly at min or max is selected. The
                // test uses the element's render X, while the bounds are mouse X positions on the
                // base control.
                if (ele.X < minRegionSelectionX)
                {
                    continue;
                }

                if (ele.X > maxRegionSelectionX)
                {
                    continue;
                }

                ele.Selected = true;
                selectedKeyFrameElementGroup.Add(ele);

                //select corresponding line controlers
                int frame = Helper.LogicalX2Frame(ele.LogicalX);
                // Each key frame in the range also selects the graph manager's line controllers at
                // its frame, so a later drag moves both together.
                currentGraphManager.SelectLineControler(frame);
            }
        }
        #endregion

        #region Refresh
        /// <summary>
        /// 刷新控件
        /// </summary>
        internal void RefreshControl()
        {
            // Only the base control is invalidated; the cursor is a separate canvas child and is
            // not redrawn here.
            currentTimeShaftBaseControl.InvalidateVisual();
        }
        #endregion

        #region UpdateBackground
        /// <summary>
        /// 更新背景色刷
        /// </summary>
        public void UpdateBackgroundBrush()
        {
            this.Background = GraphSetting.TimeShaftControlBackgroundBrush;
        }
        #endregion

        #region Common
        private void AdjustTimeShaftBaseControlSize()
        {
            // Sizes the base control to this control. This is also the width that
            // HandleMouseLeftButtonMove uses as its right bound.
            currentTimeShaftBaseControl.Width = this.ActualWidth;
            currentTimeShaftBaseControl.Height = this.ActualHeight;
        }

        private void UpdateCursor(Cursor cursor)
        {
            Cursor = cursor;
        }

        /// <summary>
        /// Restores the arrow on button-up after a press has set the select cursor.
        /// </summary>
        private void ResetCursor()
        {
            UpdateCursor(Cursors.Arrow);
        }
        #endregion

        #region Mouse
        private void UpdateLastSelectedPosition(Point p)
        {
            lastSelectedPosition = p;
        }

        /// <summary>
        /// Advances by the offset actually applied rather than jumping to the mouse point; see
        /// MoveSelectedKeyFrameElement(Point).
        /// </summary>
        private void UpdateLastSelectedPosition(Vector moveOffset)
        {
            lastSelectedPosition += moveOffset;
        }
        #endregion

        #region KeyFrameElement
        /// <summary>
        /// 清除关键帧元素的选中状态
        /// </summary>
        internal void ClearSelectedKeyFrameElementGroup()
        {
            // Clears each element's Selected flag before emptying the list, so no element keeps
            // its highlight.
            foreach (KeyFrameElement ele in selectedKeyFrameElementGroup)
            {
                ele.Selected = false;
            }
            selectedKeyFrameElementGroup.Clear();
        }

        private void SelectKeyFrameElement(KeyFrameElement keyFrameElement)
        {
            if (selectedKeyFrameElementGroup.Contains(keyFrameElement))
            {
                //already in selected group, won't change status(probably for export frame data or key frame or move multiple key frames)
                return;
            }

            // A click on an unselected key frame replaces both selections, so a single click never
            // adds to a multi-selection.
            ClearSelectedKeyFrameElementGroup();
            currentGraphManager.ClearSelectedLineControlerGroup();

            keyFrameElement.Selected = true;
            selectedKeyFrameElementGroup.Add(keyFrameElement);
        }

        private void MoveSelectedKeyFrameElement(double moveOffset)
        {
            // Converts the render offset to logical units once, using the graph manager's X scale
            // and X quotiety, and passes both values to every selected key frame.
            double logicalMoveOffset = Helper.RenderValue2LogicalValue(moveOffset, currentGraphManager.CanvasXScale, currentGraphManager.XValueQuotiety);

            foreach (KeyFrameElement keyFrame in selectedKeyFrameElementGroup)
            {
                keyFrame.Move(moveOffset, logicalMoveOffset);
            }
        }

        private void MoveSelectedKeyFrameElement(Point p)
        {
            if (!canMoveKeyFrameElement)
            {
                return;
            }

            // The raw drag distance since the last applied position goes through FormatMoveOffset;
            // a zero X result means nothing moves on this event.
            Vector moveOffset = p - lastSelectedPosition;
            moveOffset = Helper.FormatMoveOffset(currentGraphManager, moveOffset);
            if (moveOffset.X == 0)
            {
                return;
            }
            // Vertical movement is dropped: key frames only slide along the time axis, and the
            // line controllers get the same horizontal-only vector.
            moveOffset.Y = 0;

            MoveSelectedKeyFrameElement(moveOffset.X);

            currentGraphManager.MoveSelectedLineControler(moveOffset);

            // Because lastSelectedPosition advances only by the applied offset, any part of the
            // drag that formatting did not apply stays in the next difference. Example: last X is
            // 100 and the mouse is at 107; a formatted offset of 5 moves last X to 105, so a mouse
            // at 110 next gives a raw 5.
            UpdateLastSelectedPosition(moveOffset);
        }

        private void AddKeyFrameElement()
        {
            // New elements start at logical X 0; UpdateKeyFrameElementData moves each one to its
            // real place right afterwards.
            KeyFrameElement ele = new KeyFrameElement(0, this);
            AddKeyFrameElement(ele);
        }

        private void AddKeyFrameElement(KeyFrameElement keyFrameElement)
        {
            keyFrameElementData.Add(keyFrameElement);
        }

        private void AdjustKeyFrameElementCount()
        {
            //add key frame element
            int xDataCount = keyFrameLogicalXData.Count;
            int eleCount = keyFrameElementData.Count;
            // At most one of addCount and removeCount is positive, and the other loop runs zero
            // times. Example: 5 values and 3 elements add 2; 2 values and 3 elements remove 1.
            int addCount = xDataCount - eleCount;
            for (int i = 0; i < addCount; i++)
            {
                AddKeyFrameElement();
            }

            //delete key frame element
            int removeCount = eleCount - xDataCount;
            for (int i = 0; i < removeCount; i++)
            {
                // Surplus elements are taken from the front of the list. The remaining elements
                // are then repositioned by index, so which ones are removed does not affect
                // positions.
                KeyFrameElement firstEle = keyFrameElementData[0];
                keyFrameElementData.Remove(firstEle);
            }
        }

        private List<double> GetSelectedLogicalXGroup()
        {
            List<double> logicalXGroup = new List<double>();
            foreach (KeyFrameElement ele in selectedKeyFrameElementGroup)
            {
                // Skips duplicates, so each logical X appears once.
                if (logicalXGroup.Contains(ele.LogicalX))
                {
                    continue;
                }
                logicalXGroup.Add(ele.LogicalX);
            }
            return logicalXGroup;
        }

        private void UpdateKeyFrameElementData()
        {
            // Captured before the selection is cleared, so the selection can be restored by
            // logical X once the elements have been reassigned.
            List<double> selectedLogicalXGroup = GetSelectedLogicalXGroup();

            ClearSelectedKeyFrameElementGroup();
            AdjustKeyFrameElementCount();

            for (int i = 0; i < keyFrameLogicalXData.Count; i++)
            {
                double newKeyFrameLogicalX = keyFrameLogicalXData[i];
                double newKeyFrameX = currentTimeShaftBaseControl.GetFormattedX(newKeyFrameLogicalX);
                KeyFrameElement ele = keyFrameElementData[i];
                ele.MoveTo(newKeyFrameX, newKeyFrameLogicalX);

                // Selection follows the value, not the element: an element is selected again when
                // its logical X after MoveTo equals a previously selected one. Example: 20 was
                // selected and the new data is [10, 20, 40], so the element at index 1 is selected
                // again.
                if (selectedLogicalXGroup.Contains(ele.LogicalX))
                {
                    ele.Selected = true;
                    selectedKeyFrameElementGroup.Add(ele);
                }
            }
        }

        /// <summary>
        /// 更新关键帧逻辑X数据
        /// </summary>
        /// <param name="newData"></param>
        internal void UpdateKeyFrameLogicalXData(List<double> newData)
        {
            // Keeps the caller's list by reference without copying it, and the cursor navigation
            // methods read it directly.
            keyFrameLogicalXData = newData;
            UpdateKeyFrameElementData();
        }
        #endregion

        #region TimeShaftCursor
        private double GetPreviousKeyFrameLogicalX(double logicalX)
        {
            // Scans from the end and returns the last entry below logicalX, or NaN if there is
            // none. With ascending data [10, 20, 30], a cursor at 25 gives 20, and a cursor at 10
            // gives NaN because equal values are skipped.
            for (int i = keyFrameLogicalXData.Count - 1; i >= 0; i--)
            {
                double x = keyFrameLogicalXData[i];
                if (x >= logicalX)
                {
                    continue;
                }
                return x;
            }
            return double.NaN;
        }

        /// <summary>
        /// 上一帧
        /// </summary>
        internal void GotoPreviousKeyFrame()
        {
            double newLogicalX = GetPreviousKeyFrameLogicalX(currentTimeShaftCursor.LogicalX);
            // NaN means there is no earlier key frame, so the cursor stays where it is.
            if (double.IsNaN(newLogicalX))
            {
                return;
            }
            currentGraphManager.UpdateTimeShaftCursorPosition(newLogicalX, true);
        }

        private double GetNextKeyFrameLogicalX(double logicalX)
        {
            // Returns the first entry above logicalX, or NaN if there is none. With [10, 20, 30],
            // a cursor at 20 gives 30, and a cursor at 30 gives NaN.
            for (int i = 0; i < keyFrameLogicalXData.Count; i++)
            {
                double x = keyFrameLogicalXData[i];
                if (x <= logicalX)
                {
                    continue;
                }
                return x;
            }
            return double.NaN;
        }

        /// <summary>
        /// 下一帧
        /// </summary>
        public void GotoNextKeyFrame()
        {
            double newLogicalX = GetNextKeyFrameLogicalX(currentTimeShaftCursor.LogicalX);
            if (double.IsNaN(newLogicalX))
            {
                return;
            }
            currentGraphManager.UpdateTimeShaftCursorPosition(newLogicalX, true);
        }

        private void UpdateTimeShaftCursorVisible(bool visible)
        {
            // Hidden keeps the cursor's layout slot. The event is raised on every call, whether or
            // not the visibility changed.
            currentTimeShaftCursor.Visibility = visible ? System.Windows.Visibility.Visible : System.Windows.Visibility.Hidden;

            InvokeAfterTimeShaftCursorVisibleChanged();
        }

        private void UpdateTimeShaftCursorPosition(Point p)
        {
            double logicalX;
            // GetFormattedX turns the mouse X into a formatted render X and returns the matching
            // logical X through the out parameter.
            double x = currentTimeShaftBaseControl.GetFormattedX(p.X, out logicalX);
            // Shifts the render X one pixel left. Example: a formatted X of 120 is stored as 119,
            // and a formatted X of 0 becomes -1, which hides the cursor in the overload below.
            x--;

            // Old values are read before the move, so the event can report both old and new.
            double oldLogicX = currentTimeShaftCursor.LogicalX;
            double oldRenderX = currentTimeShaftCursor.RenderX;

            UpdateTimeShaftCursorPosition(x, logicalX);
            // Records the mouse point so the next drag step in HandleMouseLeftButtonMove compares
            // against it.
            UpdateLastSelectedPosition(p);

            InvokeAfterTimeShaftCursorMoved(oldLogicX, oldRenderX, logicalX, x);
        }

        private void UpdateTimeShaftCursorPosition(double x,double logicalX)
        {
            currentTimeShaftCursor.MoveTo(x, logicalX);
            // The position is stored even when negative, so the cursor keeps its logical X while
            // hidden and a later UpdateCursorPosition can show it again.
            if (x < 0)
            {
                UpdateTimeShaftCursorVisible(false);
                return;
            }

            UpdateTimeShaftCursorVisible(true);
        }

        /// <summary>
        /// Re-places the cursor at its stored logical X, with the render X recomputed through the
        /// base control.
        /// </summary>
        internal void UpdateCursorPosition()
        {
            UpdateCursorPosition(currentTimeShaftCursor.LogicalX);
        }

        internal void UpdateCursorPosition(double logicalX)
        {
            // Unlike the mouse path, this uses the formatted X without the one-pixel shift.
            double x = currentTimeShaftBaseControl.GetFormattedX(logicalX);            

            double oldLogicX = currentTimeShaftCursor.LogicalX;
            double oldRenderX = currentTimeShaftCursor.RenderX;

            UpdateTimeShaftCursorPosition(x, logicalX);
            InvokeAfterTimeShaftCursorMoved(oldLogicX, oldRenderX, logicalX, x);
        }
        #endregion

        private void HandleKeyFrameElementVisibleChanged()
        {
            this.RefreshControl();
        }

        private bool CheckAndSelectKeyFrameElement(Point p)
        {
            // Hit test through the base control; null means the click missed every key frame.
            KeyFrameElement keyFrameElement = currentTimeShaftBaseControl.GetKeyFrameElement(p);
            if (keyFrameElement == null)
            {
                return false;
            }

            SelectKeyFrameElement(keyFrameElement);

            int frame = Helper.LogicalX2Frame(keyFrameElement.LogicalX);
            // Selects the line controllers at the key frame's frame and gives the graph manager
            // that frame's render X, with Y at 0, as its last selected position.
            currentGraphManager.SelectLineControler(frame);

            double renderX = Helper.Frame2RenderX(currentGraphManager, frame);
            currentGraphManager.UpdateLastSelectedPosition(new Point(renderX, 0));

            UpdateLastSelectedPosition(p);

            // Turns dragging back on after OnMouseLeave has turned it off.
            canMoveKeyFrameElement = true;
            return true;
        }

        private void timeShaftBaseControl_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Point p = e.GetPosition(currentTimeShaftBaseControl);
            HandleMouseLeftButtonDown(p);
        }

        private void timeShaftBaseControl_MouseMove(object sender, MouseEventArgs e)
        {
            HandleMouseMove(e);
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);

            Point p = e.GetPosition(currentTimeShaftBaseControl);
            HandleMouseLeftButtonDown(p);

            // Capturing the mouse keeps move and button-up messages coming to this control while a
            // drag goes outside its bounds.
            Mouse.Capture(this);
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);

            // With Alt held, the press was a region selection, so no move is checked.
            if (!Helper.CheckAltKeyPressed())
            {
                if (selectedKeyFrameElementGroup.Count > 0)
                {
                    // Ends a key frame drag: the graph manager checks the line controller move and
                    // hides the canvas adjust line.
                    currentGraphManager.CheckAndValidateLineControlerMove();

                    currentGraphManager.UpdateCanvasAdjustLineVisible(false);
                }
            }

            Mouse.Capture(null);
            ResetCursor();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            HandleMouseMove(e);
        }

        protected override void OnMouseLeave(MouseEventArgs e)
        {
            base.OnMouseLeave(e);

            // Leaving the control stops key frame dragging until a key frame is hit again, and the
            // pending move is checked right away, as on button-up.
            canMoveKeyFrameElement = false;

            if (selectedKeyFrameElementGroup.Count > 0)
            {
                currentGraphManager.CheckAndValidateLineControlerMove();

                currentGraphManager.UpdateCanvasAdjustLineVisible(false);
            }
        }

        private void HandleMouseLeftButtonDown(Point p)
        {
            // Alt turns a press into a region selection and skips every other action, including
            // the cursor move.
            if (Helper.CheckAltKeyPressed())
            {
                UpdateRegionSelection(p.X);
                return;
            }
            ClearRegionSelection();

            UpdateCursor(GraphSetting.SelectLineControlerCursor);

            if (CheckAndSelectKeyFrameElement(p))
            {
                // With Shift held on a key frame hit, the graph manager is asked to copy line
                // controllers after the selection made just above.
                if (Helper.CheckShiftKeyPressed())
                {
                    //copy
                    currentGraphManager.CopyLineControler();                    
                }

                return;
            }

            // A press on empty timeline drops both selections and moves the cursor to the press
            // point.
            ClearSelectedKeyFrameElementGroup();
            currentGraphManager.ClearSelectedLineControlerGroup();

            UpdateTimeShaftCursorPosition(p);
        }

        private void HandleMouseLeftButtonMove(Point mousePosition)
        {
            // An event at the last recorded point does nothing, so repeated events for the same
            // point are filtered out.
            if (mousePosition == lastSelectedPosition)
            {
                return;
            }
            // Positions outside this control's width are ignored, so dragging past either edge
            // leaves the cursor or key frames at their last place.
            if (mousePosition.X < 0 || mousePosition.X > this.ActualWidth)
            {
                return;
            }

            if (Helper.CheckAltKeyPressed())
            {
                UpdateRegionSelection(mousePosition.X);
                return;
            }

            // With key frames selected, a drag moves them; otherwise it moves the cursor.
            if (selectedKeyFrameElementGroup.Count > 0)
            {
                MoveSelectedKeyFrameElement(mousePosition);
            }
            else
            {
                UpdateTimeShaftCursorPosition(mousePosition);
            }
        }

        private void HandleMouseNoButtonMove(Point mousePosition)
        {
        }

        private void HandleMouseMove(MouseEventArgs e)
        {
            // Positions from both event sources are taken relative to the base control, so every
            // path works in one coordinate space.
            Point p = e.GetPosition(currentTimeShaftBaseControl);
            // Moves with only the middle or right button held are ignored.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                HandleMouseLeftButtonMove(p);
            }
            else if (e.MiddleButton != MouseButtonState.Pressed && e.RightButton != MouseButtonState.Pressed)
            {
                HandleMouseNoButtonMove(p);
            }
        }

        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {
            base.OnRenderSizeChanged(sizeInfo);
            // The first size change can arrive before Init has created the base control.
            if (currentTimeShaftBaseControl != null)
            {
                AdjustTimeShaftBaseControlSize();
            }
        }        

        #region Event
        internal void InvokeAfterTimeShaftCursorMoved()
        {
            // Old and new values are the same, so listeners get the current cursor state without
            // the cursor having moved.
            InvokeAfterTimeShaftCursorMoved(currentTimeShaftCursor.LogicalX, currentTimeShaftCursor.RenderX, currentTimeShaftCursor.LogicalX, currentTimeShaftCursor.RenderX);
        }

        internal void InvokeAfterTimeShaftCursorMoved(double oldLogicX, double oldRenderX, double newLogicX, double newRenderX)
        {
            if (AfterTimeShaftCursorMoved != null)
            {
                AfterTimeShaftCursorMoved(this, new TimeShaftCursorEventArgs(oldLogicX,oldRenderX,newLogicX,newRenderX));
            }
        }

        private void InvokeAfterTimeShaftCursorVisibleChanged()
        {
            if (AfterTimeShaftCursorVisibleChanged != null)
            {
                AfterTimeShaftCursorVisibleChanged(this, EventArgs.Empty);
            }
        }
        #endregion
    }
}

// Members of TimeShaftControl.cs that this file did not hold; TimeShaftControl.cs itself repeats this class and stays out of the build.
namespace CurveDataEditControlLib.Controls
{
    /// <summary>
    /// Interaction logic for TimeShaftControl.xaml
    /// </summary>
    public partial class TimeShaftControl : UserControl
    {

        #region 属性

        /// <summary>
        /// Exposes the list last given to UpdateKeyFrameLogicalXData, by reference.
        /// </summary>
        internal List<double> KeyFrameLogicalXData { get { return keyFrameLogicalXData; } }

        #endregion

        #region 鼠标事件处理

        #region KeyFrame Element

        #region KeyFrame Element管理

        #region 单个KeyFrame Element增加与删除

        /// <summary>
        /// Removes the element from the list and its control from the timeline canvas.
        /// </summary>
        private void RemoveKeyFrameElement(KeyFrameElement keyFrameElement)
        {
            keyFrameElementData.Remove(keyFrameElement);
            timeShaftCanvas.Children.Remove(keyFrameElement.KeyFrameControl);
        }

        #endregion

        #endregion

        #endregion

        #endregion

        #region 界面响应

        #region 鼠标事件处理

        private void keyFrameControl_MouseLeftButtonDown(Object sender, MouseButtonEventArgs e)
        {
            // Selects the clicked key frame and its line controllers as
            // CheckAndSelectKeyFrameElement does, but uses the LogicalX2Frame overload that also
            // takes the graph manager.
            KeyFrameControl keyFrameControl = sender as KeyFrameControl;
            KeyFrameElement keyFrameElement = keyFrameControl.KeyFrameElement;
            SelectKeyFrameElement(keyFrameElement);

            //设置canvas当前位置为所点击的subLine
            int frame = Helper.LogicalX2Frame(currentGraphManager, keyFrameElement.LogicalX);
            currentGraphManager.SelectLineControler(frame);
            double x = Helper.Frame2RenderX(currentGraphManager, frame);
            Point p = new Point(x, 0);
            currentGraphManager.UpdateLastSelectedPosition(p);

            Point logicalSelectedPoint = e.GetPosition(currentTimeShaftBaseControl);
            // The press point relative to the base control becomes this control's drag origin.
            UpdateLastSelectedPosition(logicalSelectedPoint);

            canMoveKeyFrameElement = true;

            //标记已经选择完KeyFrame控件,防止TimeShaft上的鼠标事件再被触发
            keyFrameElementSelected = true;
        }

        #endregion

        #endregion

        #region Private 字段

        private bool keyFrameElementSelected;

        #endregion
    }
}
