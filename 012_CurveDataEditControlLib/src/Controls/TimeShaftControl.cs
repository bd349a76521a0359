/*
 * Hosts the time axis strip of the curve editor: a base control that draws the axis, a movable
 * time cursor and one clickable key frame control per key frame logical X value, all placed on one
 * canvas. Init must run after CurrentGraphManager is set, because it builds the base control and
 * the cursor that most members dereference. Presses and drags on the strip either move the cursor
 * or drag the selected key frames together with the graph manager's selected line controllers.
 * With Alt held, they widen a region that selects the key frames inside it. Callers push new key
 * frame positions through UpdateKeyFrameLogicalXData, and cursor moves and visibility changes are
 * reported through the two public events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using CurveDataEditControlLib.Managers;
using CurveDataEditControlLib.Elements;
using CurveDataEditControlLib.Utils;

namespace CurveDataEditControlLib.Controls
{
    /// <summary>
    /// Interaction logic for TimeShaftControl.xaml
    /// </summary>
    public partial class TimeShaftControl : UserControl
    {
        #region 构造

        public TimeShaftControl()
        {
            InitializeComponent();
        }

        #endregion


        #region 属性

        /// <summary>
        /// Setting a different value shows or collapses every existing key frame control;
        /// UpdateKeyFrameElementData also reads the flag, so rebuilt elements keep the same state.
        /// </summary>
        internal bool KeyFrameElementVisible
        {
            get { return keyFrameElementVisible; }
            set
            {
                if (keyFrameElementVisible != value)
                {
                    keyFrameElementVisible = value;
                    HandleKeyFrameElementVisibleChanged();
                }
            }
        }

        /// <summary>
        /// Render X bounds of the Alt region selection; -1 in either bound means it has not been
        /// set yet.
        /// </summary>
        internal double MinRegionSelectionX { get { return minRegionSelectionX; } }
        internal double MaxRegionSelectionX { get { return maxRegionSelectionX; } }

        internal bool RegionSelectionVisible { get { return regionSelectionVisible; } }

        internal TimeShaftBaseControl CurrentTimeShaftBaseControl { get { return currentTimeShaftBaseControl; } }

        internal List<double> KeyFrameLogicalXData { get { return keyFrameLogicalXData; } }

        /// <summary>
        /// Reading or writing this before Init throws, since the cursor is created there; the
        /// setter also raises AfterTimeShaftCursorVisibleChanged.
        /// </summary>
        internal bool TimeShaftCursorVisible
        {
            get { return currentTimeShaftCursor.Visibility == Visibility.Visible; }
            set { UpdateTimeShaftCursorVisible(value); }
        }

        internal double TimeShaftCursorLogicalX { get { return currentTimeShaftCursor.LogicalX; } }

        /// <summary>
        /// Forwards to the base control, so like the other base control members it needs Init to
        /// have run first.
        /// </summary>
        internal double XOffset
        {
            get { return currentTimeShaftBaseControl.XOffset; }
            set { currentTimeShaftBaseControl.XOffset = value; }
        }

        internal Canvas TimeShaftCanvas { get { return timeShaftCanvas; } }
        internal Border TimeShaftBorer { get { return timeShaftBorder; } }

        public GraphManager CurrentGraphManager
        {
            get { return currentGraphManager; }
            set { currentGraphManager = value; }
        }

        #endregion

        
        #region 控件外观相关

        #region 初始化及控件外观

        internal void Init()
        {
            InitControl();
        }

        /// <summary>
        /// Events are bound last, once both the base control and the cursor exist. ActualWidth and
        /// ActualHeight may still be zero here if layout has not run yet; OnRenderSizeChanged
        /// resizes the base control later.
        /// </summary>
        private void InitControl()
        {
            UpdateBackgroundBrush();
            timeShaftBorder.BorderBrush = GraphSetting.BorderNormalBrush;

            //TimeShaft控件
            currentTimeShaftBaseControl = new TimeShaftBaseControl(currentGraphManager, this);
            timeShaftCanvas.Children.Add(currentTimeShaftBaseControl);

            AdjustTimeShaftBaseControlSize();

            //TimeShaft指针控件
            currentTimeShaftCursor = new TimeShaftCursor();
            timeShaftCanvas.Children.Add(currentTimeShaftCursor);


            BindEvent();
        }

        #endregion


        #region 事件绑定与响应事件

        /// <summary>
        /// Only the base control's press and move are hooked here; release, leave and the bubbled
        /// press are handled by the overrides on this control.
        /// </summary>
        private void BindEvent()
        {
            currentTimeShaftBaseControl.MouseLeftButtonDown += 
                                 new MouseButtonEventHandler(timeShaftBaseControl_MouseLeftButtonDown);
            currentTimeShaftBaseControl.MouseMove += new MouseEventHandler(timeShaftBaseControl_MouseMove);
        }

        #endregion


        #region Region选择相关

        private double minRegionSelectionX = -1;
        private double maxRegionSelectionX = -1;

        private void ResetRegionSelectRange()
        {
            minRegionSelectionX = -1;
            maxRegionSelectionX = -1;
        }

        /// <summary>
        /// Does nothing when no region is showing; otherwise it resets both bounds to -1 and asks
        /// for a repaint before marking the region hidden.
        /// </summary>
        private void ClearRegionSelection()
        {
            if (!regionSelectionVisible)
            {
                return;
            }

            ResetRegionSelectRange();
            RefreshControl();
            regionSelectionVisible = false;
        }

        /// <summary>
        /// Widens the range to include x, treating -1 as unset. Example: an Alt press at 40 sets
        /// both bounds to 40, so nothing is selected yet because min is not below max; a drag to
        /// 100 raises max to 100 and selects every key frame whose render X lies in [40, 100]. A
        /// later move back to 70 changes nothing, because the range only grows until it is cleared.
        /// </summary>
        private void UpdateRegionSelection(double x)
        {
            if (x < minRegionSelectionX || minRegionSelectionX == -1)
            {
                minRegionSelectionX = x;
            }
            if (x > maxRegionSelectionX || maxRegionSelectionX == -1)
            {
                maxRegionSelectionX = x;
            }

            if (minRegionSelectionX < maxRegionSelectionX &&
                minRegionSelectionX != -1 && maxRegionSelectionX != -1)
            {
                SelectKeyFrameElementInRegion();
            }

            regionSelectionVisible = true;

            RefreshControl();
        }

        /// <summary>
        /// Replaces both selections. Key frames are tested by render X against the region, and each
        /// one inside it also selects the graph manager's line controller at the frame computed
        /// from its logical X.
        /// </summary>
        private void SelectKeyFrameElementInRegion()
        {
            ClearSelectedKeyFrameElementGroup();
            currentGraphManager.ClearSelectedLineControlerGroup();

            foreach (KeyFrameElement keyFrameElement in keyFrameElementData)
            {
                if (keyFrameElement.X < minRegionSelectionX || 
                    keyFrameElement.X > maxRegionSelectionX)
                {
                    continue;
                }

                keyFrameElement.Selected = true;
                selectedKeyFrameElementGroup.Add(keyFrameElement);

                int frame = Helper.LogicalX2Frame(currentGraphManager, keyFrameElement.LogicalX);
                currentGraphManager.SelectLineControler(frame);                
            }
        }

        #endregion


        #region TimeShaft整体重绘

        /// <summary>
        /// Only invalidates the base control, which redraws on the next render pass.
        /// </summary>
        internal void RefreshControl()
        {
            currentTimeShaftBaseControl.InvalidateVisual();
        }

        #endregion


        #region 背景色

        public void UpdateBackgroundBrush()
        {
            Background = GraphSetting.TimeShaftControlBackgroundBrush;
        }

        #endregion


        #region 控件大小自动适应

        /// <summary>
        /// Keeps the base control the same size as this control; called from Init and on every
        /// render size change.
        /// </summary>
        private void AdjustTimeShaftBaseControlSize()
        {
            currentTimeShaftBaseControl.Width = ActualWidth;
            currentTimeShaftBaseControl.Height = ActualHeight;
        }

        #endregion


        #region 光标

        private void UpdateCursor(Cursor cursor)
        {
            Cursor = cursor;
        }

        private void ResetCursor()
        {
            UpdateCursor(Cursors.Arrow);
        }

        #endregion

        #endregion


        #region 鼠标事件处理

        private void UpdateLastSelectedPosition(Point p)
        {
            lastSelectedPosition = p;
        }

        private void UpdateLastSelectedPosition(Vector moveOffset)
        {
            lastSelectedPosition += moveOffset;
        }

        #region KeyFrame Element

        #region 序列选择管理

        /// <summary>
        /// Unmarks each selected key frame, which makes it repaint, then empties the group; the
        /// graph manager's line controller selection is left alone.
        /// </summary>
        internal void ClearSelectedKeyFrameElementGroup()
        {
            foreach (KeyFrameElement keyFrameElement in selectedKeyFrameElementGroup)
            {
                keyFrameElement.Selected = false;
            }

            selectedKeyFrameElementGroup.Clear();
        }

        /// <summary>
        /// Clicking an already selected key frame keeps the whole current group, so a
        /// multi-selection made with a region can be dragged together; any other key frame replaces
        /// the selection with just itself.
        /// </summary>
        private void SelectKeyFrameElement(KeyFrameElement keyFrameElement)
        {
            if (selectedKeyFrameElementGroup.Contains(keyFrameElement))
            {
                return;
            }

            ClearSelectedKeyFrameElementGroup();

            currentGraphManager.ClearSelectedLineControlerGroup();

            keyFrameElement.Selected = true;
            selectedKeyFrameElementGroup.Add(keyFrameElement);
        }

        #endregion


        #region KeyFrame Element移动处理

        /// <summary>
        /// The render offset is turned into a logical offset once, using the graph manager's X
        /// scale and X value factor. Both offsets are then applied to every selected key frame, so
        /// render and logical positions shift together.
        /// </summary>
        private void MoveSelectedKeyFrameElement(double moveOffset)
        {
            double logicalOffset = Helper.RenderValue2LogicalValue(moveOffset, 
                                                                   currentGraphManager.CanvasXScale, 
                                                                   currentGraphManager.XValueQuotiety);
            foreach (KeyFrameElement keyFrameElement in selectedKeyFrameElementGroup)
            {
                keyFrameElement.Move(moveOffset, logicalOffset);
            }
        }

        /// <summary>
        /// Dragging is measured from lastSelectedPosition, not from the previous mouse event. The
        /// raw offset goes through Helper.FormatMoveOffset; while the formatted X is zero nothing
        /// moves and the origin stays put, so small moves add up until they yield a nonzero step. Y
        /// is zeroed so line controllers only shift in time, and the origin advances by the
        /// formatted offset rather than to the mouse point, so any remainder carries into the next
        /// move.
        /// </summary>
        private void MoveSelectedKeyFrameElement(Point p)
        {
            // Cleared when the mouse leaves this control and set again only by a press on a key
            // frame control.
            if (!canMoveKeyFrameElement)
            {
                return;
            }

            //计算偏移量
            Vector totalMoveOffset = p - lastSelectedPosition;
            totalMoveOffset = Helper.FormatMoveOffset(currentGraphManager, totalMoveOffset);
            if (totalMoveOffset.X == 0)
            {
                return;
            }
            totalMoveOffset.Y = 0;

            MoveSelectedKeyFrameElement(totalMoveOffset.X);

            currentGraphManager.MoveSelectedLineControler(totalMoveOffset);

            UpdateLastSelectedPosition(totalMoveOffset);
        }

        #endregion

        #region KeyFrame Element管理

        #region 单个KeyFrame Element增加与删除

        /// <summary>
        /// New elements start with ID 0 and get their position later from
        /// UpdateKeyFrameElementData; their press handler is what lets key frames be selected and
        /// dragged.
        /// </summary>
        private void AddKeyFrameElement()
        {
            KeyFrameElement keyFrameElement = new KeyFrameElement(0);
            keyFrameElement.KeyFrameControl.MouseLeftButtonDown +=
                 new MouseButtonEventHandler(keyFrameControl_MouseLeftButtonDown);

            AddKeyFrameElement(keyFrameElement);
        }

        private void AddKeyFrameElement(KeyFrameElement keyFrameElement)
        {
            keyFrameElementData.Add(keyFrameElement);
            timeShaftCanvas.Children.Add(keyFrameElement.KeyFrameControl);
        }

        private void RemoveKeyFrameElement(KeyFrameElement keyFrameElement)
        {
            keyFrameElementData.Remove(keyFrameElement);
            timeShaftCanvas.Children.Remove(keyFrameElement.KeyFrameControl);
        }

        #endregion


        #region KeyFrame Element列表管理(K帧列表的个数与Element可能个数不匹配)

        /// <summary>
        /// Makes the element list exactly as long as the logical X list, reusing existing elements.
        /// Example: 5 logical values and 3 elements adds 2; 2 values and 6 elements removes 4, each
        /// time taking the first element. Positions are not set here.
        /// </summary>
        private void AdjustKeyFrameElementCount()
        {
            int keyFrameLogicalXDataCount = keyFrameLogicalXData.Count;
            int keyFrameElementDataCount = keyFrameElementData.Count;

            if (keyFrameLogicalXDataCount - keyFrameElementDataCount > 0)
            {
                //增加
                for (int i = 0; i < keyFrameLogicalXDataCount - keyFrameElementDataCount; i++)
                {
                    AddKeyFrameElement();
                }
            }
            else if (keyFrameElementDataCount - keyFrameLogicalXDataCount > 0)
            {
                //减少
                for (int i = 0; i < keyFrameElementDataCount - keyFrameLogicalXDataCount; i++)
                {
                    KeyFrameElement keyFrameElement = keyFrameElementData[0];
                    keyFrameElementData.Remove(keyFrameElement);
                    timeShaftCanvas.Children.Remove(keyFrameElement.KeyFrameControl);
                }
            }
        }

        #endregion

        #region KeyFrame Element数据

        /// <summary>
        /// Each logical X value is kept once, since the selection is later restored by value.
        /// </summary>
        private List<double> GetSelectedLogicalXGroup()
        {
            List<double> logicalXGroup = new List<double>();

            foreach (KeyFrameElement keyFrameElement in selectedKeyFrameElementGroup)
            {
                if (!logicalXGroup.Contains(keyFrameElement.LogicalX))
                {
                    logicalXGroup.Add(keyFrameElement.LogicalX);
                }
            }

            return logicalXGroup;
        }

        /// <summary>
        /// Elements are reassigned by index, so the selection is saved as logical X values before
        /// the group is cleared. Afterwards it is restored to any element that lands on one of
        /// those values. Element i ends at keyFrameLogicalXData[i], converted to render X by the
        /// base control.
        /// </summary>
        private void UpdateKeyFrameElementData()
        {
            //记录当前被选中的序列
            List<double> logicalXGroup = GetSelectedLogicalXGroup();

            ClearSelectedKeyFrameElementGroup();

            //调整Element个数
            AdjustKeyFrameElementCount();

            //更新每个Element的数据
            for (int i = 0; i < keyFrameLogicalXData.Count; i++)
            {
                double keyFrameLogicalX = keyFrameLogicalXData[i];
                double x = currentTimeShaftBaseControl.GetFormattedX(keyFrameLogicalX);

                KeyFrameElement keyFrameElement = keyFrameElementData[i];
                keyFrameElement.MoveTo(x, keyFrameLogicalX);
                // MoveTo shows the element again; hidden keyframes stay hidden.
                if (!keyFrameElementVisible)
                {
                    keyFrameElement.KeyFrameControl.Visibility = Visibility.Collapsed;
                }

                //恢复选中状态
                if (logicalXGroup.Contains(keyFrameElement.LogicalX))
                {
                    keyFrameElement.Selected = true;
                    selectedKeyFrameElementGroup.Add(keyFrameElement);
                }
            }
        }

        /// <summary>
        /// Stores the caller's list itself, not a copy, then rebuilds the elements; needs Init
        /// first because render positions come from the base control.
        /// </summary>
        internal void UpdateKeyFrameLogicalXData(List<double> newData)
        {
            keyFrameLogicalXData = newData;
            UpdateKeyFrameElementData();
        }

        #endregion

        #endregion

        #endregion

        #endregion

        #region TimeShaft指针

        /// <summary>
        /// Scans from the end and returns the first value below logicalX, which is the nearest
        /// earlier key frame when the list is ascending; NaN means there is none. Example: with
        /// [10, 20, 30], 25 gives 20 and 10 gives NaN.
        /// </summary>
        private double GetPreviousKeyFrameLogicalX(double logicalX)
        {
            for (int i = keyFrameLogicalXData.Count-1; i >= 0; i--)
            {
                double logicalXElement = keyFrameLogicalXData[i];
                if (logicalXElement < logicalX)
                {
                    return logicalXElement;
                }
            }

            return double.NaN;
        }

        /// <summary>
        /// Moves the cursor through the graph manager rather than directly; does nothing when no
        /// earlier key frame exists.
        /// </summary>
        internal void GotoPreviousKeyFrame()
        {
            double previousKeyFrameLogicalX = GetPreviousKeyFrameLogicalX(currentTimeShaftCursor.LogicalX);
            if (double.IsNaN(previousKeyFrameLogicalX))
            {
                return;
            }

            currentGraphManager.UpdateTimeShaftCursorPosition(previousKeyFrameLogicalX, true);
        }

        /// <summary>
        /// Mirror of the backward scan: with [10, 20, 30], 25 gives 30 and 30 gives NaN.
        /// </summary>
        private double GetNextKeyFrameLogicalX(double logicalX)
        {
            for (int i = 0; i < keyFrameLogicalXData.Count; i++)
            {
                double logicalXElement = keyFrameLogicalXData[i];
                if (logicalXElement > logicalX)
                {
                    return logicalXElement;
                }
            }

            return double.NaN;
        }

        public void GotoNextKeyFrame()
        {
            double nextKeyFrameLogicalX = GetNextKeyFrameLogicalX(currentTimeShaftCursor.LogicalX);
            if (double.IsNaN(nextKeyFrameLogicalX))
            {
                return;
            }

            currentGraphManager.UpdateTimeShaftCursorPosition(nextKeyFrameLogicalX, true);
        }


        /// <summary>
        /// Uses Hidden rather than Collapsed; the visibility event is raised on every call, whether
        /// or not the value changed.
        /// </summary>
        private void UpdateTimeShaftCursorVisible(bool visible)
        {
            currentTimeShaftCursor.Visibility = visible ? Visibility.Visible : Visibility.Hidden;
            InvokeAfterTimeShaftCursorVisibleChanged();
        }

        /// <summary>
        /// Used for presses and drags on the strip. The base control turns the mouse X into a
        /// formatted render X and its logical X, and the cursor is drawn one unit left of that
        /// render X. The drag origin is then reset to the raw mouse point.
        /// </summary>
        private void UpdateTimeShaftCursorPosition(Point p)
        {
            double logicalX;
            double x = currentTimeShaftBaseControl.GetFormattedX(p.X, out logicalX);
            x -= 1;
            UpdateTimeShaftCursorPosition(x, logicalX);

            UpdateLastSelectedPosition(p);

            InvokeAfterTimeShaftCursorMoved();
        }

        /// <summary>
        /// The position is stored even when a negative render X hides the cursor, so a later call
        /// can show it again at the right place.
        /// </summary>
        private void UpdateTimeShaftCursorPosition(double x, double logicalX)
        {
            currentTimeShaftCursor.MoveTo(x, logicalX);

            if (x < 0)
            {
                UpdateTimeShaftCursorVisible(false);
            }
            else
            {
                UpdateTimeShaftCursorVisible(true);
            }
        }

        /// <summary>
        /// Re-places the cursor at its current logical X through the base control's conversion.
        /// </summary>
        internal void UpdateCursorPosition()
        {
            UpdateCursorPosition(currentTimeShaftCursor.LogicalX);
        }

        /// <summary>
        /// Unlike the mouse path, no one-unit shift is applied and lastSelectedPosition is not
        /// touched.
        /// </summary>
        internal void UpdateCursorPosition(double logicalX)
        {
            double x = currentTimeShaftBaseControl.GetFormattedX(logicalX);
            UpdateTimeShaftCursorPosition(x, logicalX);
            InvokeAfterTimeShaftCursorMoved();
        }

        #endregion


        #region 界面响应

        #region 控件事件处理

        private void HandleKeyFrameElementVisibleChanged()
        {
            foreach (KeyFrameElement keyFrameElement in keyFrameElementData)
            {
                keyFrameElement.KeyFrameControl.Visibility = keyFrameElementVisible ? 
                                                             Visibility.Visible : 
                                                             Visibility.Collapsed;
            }
        }

        #endregion

        #region 鼠标事件处理

        /// <summary>
        /// Runs before the press bubbles up to OnMouseLeftButtonDown, so the flag set at the end
        /// tells HandleMouseLeftButtonDown to stop after its Shift check. The graph manager's line
        /// controller and drag origin are set to the clicked key frame's frame at render Y 0. This
        /// control's own drag origin is the mouse point in base control coordinates.
        /// </summary>
        private void keyFrameControl_MouseLeftButtonDown(Object sender, MouseButtonEventArgs e)
        {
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
            UpdateLastSelectedPosition(logicalSelectedPoint);

            canMoveKeyFrameElement = true;

            //标记已经选择完KeyFrame控件,防止TimeShaft上的鼠标事件再被触发
            keyFrameElementSelected = true;
        }


        #region TimeShaftBaseControl鼠标操作事件

        /// <summary>
        /// 为了避免响应冒泡的鼠标事件,在timeShaftBaseControl的同名鼠标事件里保存人为触发的鼠标事件
        /// </summary>
        private void timeShaftBaseControl_MouseLeftButtonDown(Object sender, MouseButtonEventArgs e)
        {
            // Converts to base control coordinates, the same frame the overrides use, so both
            // press paths hand HandleMouseLeftButtonDown comparable points.
            Point logicalPoint = e.GetPosition(currentTimeShaftBaseControl);

            HandleMouseLeftButtonDown(logicalPoint);
        }

        private void timeShaftBaseControl_MouseMove(Object sender, MouseEventArgs e)
        {
            HandleMouseMove(e);
        }

        #endregion


        #region TimeShaftControl鼠标操作事件

        /// <summary>
        /// 为了避免响应冒泡的鼠标事件,在timeShaftBaseControl的同名鼠标事件里触发人为的鼠标事件
        /// </summary>
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);

            Point logicalPoint = e.GetPosition(currentTimeShaftBaseControl);

            HandleMouseLeftButtonDown(logicalPoint);

            // Capture keeps move and release events coming to this control during a drag even
            // outside its bounds; HandleMouseLeftButtonMove then ignores X positions past its
            // width.
            Mouse.Capture(this);
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);

            // An Alt release ends a region selection without touching line controllers. Otherwise,
            // if any key frame is selected, the graph manager is asked to check the moved line
            // controllers and hide its adjust line.
            if (!Helper.CheckAltKeyPressed() && selectedKeyFrameElementGroup.Count > 0)
            {
                //检查Region是否存在数据
                currentGraphManager.CheckAndValidateLineControlerMove();

                //隐藏当前光标线控件
                currentGraphManager.UpdateCanvasAdjustLineVisible(false);
            }

            // Capture is released and the pointer shape reset on every release.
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

            // Leaving stops any key frame drag until the next key frame press; with key frames
            // selected, it also runs the same check and hide as a release.
            canMoveKeyFrameElement = false;

            if (selectedKeyFrameElementGroup.Count > 0)
            {
                //检查Region是否存在数据
                currentGraphManager.CheckAndValidateLineControlerMove();

                //隐藏当前光标线控件
                currentGraphManager.UpdateCanvasAdjustLineVisible(false);
            }
        }

        #endregion


        /// <summary>
        /// Shared by both press paths. An Alt press only feeds the region and returns before the
        /// pointer shape changes; any other press clears the region first. A press flagged by a key
        /// frame control stops here, copying line controllers if Shift is held, and clears the
        /// flag. A plain press on the strip drops both selections and moves the cursor to the
        /// point.
        /// </summary>
        private void HandleMouseLeftButtonDown(Point p)
        {
            if (Helper.CheckAltKeyPressed())
            {
                //选择Region
                UpdateRegionSelection(p.X);
                return;
            }
            else
            {
                ClearRegionSelection();
            }

            UpdateCursor(GraphSetting.SelectLineControlerCursor);

            if (keyFrameElementSelected)
            {
                //已经选择KeyFrame控件,不不用再继续
                if (Helper.CheckShiftKeyPressed())
                {
                    //handle shift + left down -> copy lineControlers
                    currentGraphManager.CopyLineControler();
                }
                
                keyFrameElementSelected = false;
                return;
            }

            ClearSelectedKeyFrameElementGroup();
            currentGraphManager.ClearSelectedLineControlerGroup();

            UpdateTimeShaftCursorPosition(p);
        }

        /// <summary>
        /// Ignores a repeat of the drag origin and points past either side of the control. With Alt
        /// held it widens the region; otherwise it drags the selected key frames, or moves the
        /// cursor when none are selected.
        /// </summary>
        private void HandleMouseLeftButtonMove(Point mousePosition)
        {
            if (mousePosition == lastSelectedPosition)
            {
                return;
            }

            if (mousePosition.X < 0 || mousePosition.X > this.ActualWidth)
            {
                //左右边界在控件外部
                return;
            }

            if (Helper.CheckAltKeyPressed())
            {
                //region 选择
                UpdateRegionSelection(mousePosition.X);
                return;
            }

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

        /// <summary>
        /// Only left-button drags do anything; middle and right button moves and plain hover reach
        /// empty branches or an empty handler.
        /// </summary>
        private void HandleMouseMove(MouseEventArgs e)
        {
            Point logicalPoint = e.GetPosition(currentTimeShaftBaseControl);

            if (e.LeftButton == MouseButtonState.Pressed)
            {
                HandleMouseLeftButtonMove(logicalPoint);
            }
            else if (e.MiddleButton == MouseButtonState.Pressed)
            {
            }
            else if (e.RightButton == MouseButtonState.Pressed)
            {
            }
            else
            {
                HandleMouseNoButtonMove(logicalPoint);
            }
        }

        #endregion


        /// <summary>
        /// 响应控件大小变化
        /// </summary>
        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {
            base.OnRenderSizeChanged(sizeInfo);

            // Render size can change before Init creates the base control, hence the null check.
            if (currentTimeShaftBaseControl != null)
            {
                AdjustTimeShaftBaseControlSize();
            }
        }

        #endregion

        #region 事件触发
        /// <summary>
        /// Raised after every cursor move from the mouse or from UpdateCursorPosition, with empty
        /// arguments; the new position is available through TimeShaftCursorLogicalX.
        /// </summary>
        internal void InvokeAfterTimeShaftCursorMoved()
        {
            if (AfterTimeShaftCursorMoved != null)
            {
                EventArgs e = new EventArgs();
                AfterTimeShaftCursorMoved(this, e);
            }
        }

        public event EventHandler AfterTimeShaftCursorMoved;

        private void InvokeAfterTimeShaftCursorVisibleChanged()
        {
            if (AfterTimeShaftCursorVisibleChanged != null)
            {
                EventArgs e = new EventArgs();
                AfterTimeShaftCursorVisibleChanged(this, e);
            }
        }

        public event EventHandler AfterTimeShaftCursorVisibleChanged;
        #endregion


        #region Private 字段

        private GraphManager currentGraphManager;
        private TimeShaftBaseControl currentTimeShaftBaseControl;
        private TimeShaftCursor currentTimeShaftCursor;

        /// <summary>
        /// Drag origin in base control coordinates, shared by cursor moves and key frame drags.
        /// </summary>
        private Point lastSelectedPosition;
        /// <summary>
        /// Set by a key frame press and cleared by the next HandleMouseLeftButtonDown, so that
        /// press skips the strip logic once.
        /// </summary>
        private bool keyFrameElementSelected;
        private bool regionSelectionVisible;

        /// <summary>
        /// After UpdateKeyFrameElementData runs, index i of keyFrameElementData shows the value at
        /// index i of this list.
        /// </summary>
        private List<double> keyFrameLogicalXData = new List<double>();
        private List<KeyFrameElement> keyFrameElementData = new List<KeyFrameElement>();
        private List<KeyFrameElement> selectedKeyFrameElementGroup = new List<KeyFrameElement>();

        private bool canMoveKeyFrameElement = true;
        private bool keyFrameElementVisible = true;

        #endregion
    }
}
