/*
 * Draws a horizontal frame ruler and a draggable cursor that marks one frame. Rendering paints the
 * background, then tick marks and labels shifted by XOffset and scaled by the graph manager, then
 * the cursor. Mouse presses and drags convert the pointer X to a frame, which flows through
 * UpdateTimeShaftCursorPosition into RefreshControl. RefreshControl recomputes the cursor's pixel
 * X from the frame and raises AfterTimeShaftCursorFrameChanged whenever that X changes. The cursor
 * becomes visible on the first click or frame set and hides on Escape, raising
 * AfterTimeShaftCursorVisibleChanged on each change. XOffset has no setter logic, so a change in
 * it shows only after RefreshControl.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Controls;
using AnimationTimeShaftControlLib.Utils;
using AnimationTimeShaftControlLib.Managers;

namespace AnimationTimeShaftControlLib.Controls
{
    /// <summary>
    /// 时间轴控件
    /// </summary>
    public class TimeShaftControl : UserControl
    {
        /// <summary>
        /// The current frame. UpdateTimeShaftCursorPosition keeps it at 0 or above, and
        /// ResetTimeShaftCursor writes 0 directly.
        /// </summary>
        private int timeShaftCursorFrame;
        private bool timeShaftCursorVisible;

        /// <summary>
        /// 时间轴光标帧发生更改后发生。
        /// </summary>
        public event EventHandler AfterTimeShaftCursorFrameChanged;

        /// <summary>
        /// 时间轴光标可见性发生更改后发生。
        /// </summary>
        public event EventHandler AfterTimeShaftCursorVisibleChanged;

        /// <summary>
        /// 时间轴光标X坐标
        /// </summary>
        private double timeShaftCursorX = double.NaN;

        /// <summary>
        /// 时间标示文本字典
        /// </summary>
        private Dictionary<int, FormattedText> markTextDic = new Dictionary<int, FormattedText>();

        /// <summary>
        /// 时间轴控件构造函数
        /// </summary>
        public TimeShaftControl()
        {
            // 初始化
            Init();
        }

        /// <summary>
        /// 序列图管理器
        /// </summary>
        public GraphManager CurrentGraphManager { private get; set; }

        /// <summary>
        /// 时间轴光标帧
        /// </summary>
        public int TimeShaftCursorFrame
        {
            get
            {
                return timeShaftCursorFrame;
            }
            set
            {
                // Goes through UpdateTimeShaftCursorPosition, so negative or unchanged values are
                // ignored. A valid new value also makes the cursor visible.
                UpdateTimeShaftCursorPosition(value);
            }
        }

        /// <summary>
        /// 时间轴光标可见性
        /// </summary>
        public bool TimeShaftCursorVisible
        {
            get
            {
                return timeShaftCursorVisible;
            }
        }

        /// <summary>
        /// 序列组图X轴位置偏移值
        /// </summary>
        public double XOffset { get; set; }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            // Focusable so the control can take keyboard focus on click and receive Escape in
            // OnKeyDown.
            this.Focusable = true;
        }

        /// <summary>
        /// 调用时间轴光标帧事件
        /// </summary>
        private void InvokeAfterTimeShaftCursorFrameChanged()
        {
            if (AfterTimeShaftCursorFrameChanged != null)
            {
                EventArgs e = new EventArgs();
                AfterTimeShaftCursorFrameChanged(this, e);
            }
        }

        /// <summary>
        /// 调用时间轴光标可见性事件
        /// </summary>
        private void InvokeAfterTimeShaftCursorVisibleChanged()
        {
            if (AfterTimeShaftCursorVisibleChanged != null)
            {
                EventArgs e = new EventArgs();
                AfterTimeShaftCursorVisibleChanged(this, e);
            }
        }

        /// <summary>
        /// 渲染基础分度值
        /// </summary>
        /// <param name="drawingContext">绘图区</param>
        /// <param name="x">标示值的X坐标</param>
        private void RenderTimeBaseMark(DrawingContext drawingContext, double x)
        {
            Point point1 = new Point(x, this.ActualHeight - 5);
            Point point2 = new Point(x, this.ActualHeight);
            drawingContext.DrawLine(GraphSetting.TimeMarkBorderPen, point1, point2);
        }

        /// <summary>
        /// 渲染区间分度值
        /// </summary>
        /// <param name="drawingContext">绘图区</param>
        /// <param name="x">标示值的X坐标</param>
        private void RenderTimeSectionMark(DrawingContext drawingContext, double x)
        {
            Point point1 = new Point(x, this.ActualHeight - 10);
            Point point2 = new Point(x, this.ActualHeight);
            drawingContext.DrawLine(GraphSetting.TimeMarkBorderPen, point1, point2);
        }

        /// <summary>
        /// 渲染时间分度值
        /// </summary>
        /// <param name="drawingContext">绘图区</param>
        private void RenderTimeMark(DrawingContext drawingContext)
        {
            double xValueQuotiety = 1;
            if (this.CurrentGraphManager != null)
            {
                xValueQuotiety = this.CurrentGraphManager.XValueQuotiety;
            }

            // Mark spacing is the grid step scaled by XValueQuotiety, which stays 1 without a
            // manager. Example: grid step 4 and quotiety 5 put a mark every 20 units.
            double xOffset = Helper.GetGridXOffset(this.CurrentGraphManager);
            xOffset *= xValueQuotiety;

            int markValue;
            // markValue is the index of the first visible mark, and x is its position on screen.
            double x = GetTimeMarkBeginX(xOffset, out markValue);
            // markCount is the index of the last mark that fits. It is converted to its label
            // value only to measure the widest label text.
            int markCount = (int)Math.Round((this.ActualWidth - x) / xOffset) + markValue;
            markCount = GetRenderValue(markCount);

            // offsetCount is how many section marks (every fifth mark) one label needs so labels
            // do not overlap. Example: a 20-unit-wide label with marks 3 apart gives a section
            // step of 15 and offsetCount 2, so every other section mark is labelled.
            int offsetCount = (int)Math.Ceiling(GetMarkText(markCount).Width / (xOffset * 5));

            int timeMarkCount = 0;
            while (x < this.ActualWidth)
            {
                // Every fifth mark index gets a taller section tick; the rest get short base
                // ticks.
                if (markValue % 5 == 0)
                {
                    RenderTimeSectionMark(drawingContext, x);

                    // timeMarkCount counts section marks from the first visible one. Which
                    // sections get a label therefore depends on the scroll position, not only on
                    // the mark value.
                    if (timeMarkCount % offsetCount == 0)
                    {
                        int renderValue = GetRenderValue(markValue);
                        RenderMarkText(drawingContext, x, renderValue);
                    }

                    timeMarkCount++;
                }
                else
                {
                    RenderTimeBaseMark(drawingContext, x);
                }

                x += xOffset;
                markValue++;
            }
        }

        /// <summary>
        /// 获得实际显示值
        /// </summary>
        /// <param name="timeMarkValue">时间分度值</param>
        /// <returns>实际显示值</returns>
        private int GetRenderValue(double timeMarkValue)
        {
            if (this.CurrentGraphManager == null)
            {
                return (int)Math.Round(timeMarkValue);
            }

            // The mark index times XValueQuotiety, rounded: index 10 with quotiety 5 shows 50.
            // Without a manager, the value is shown unscaled.
            return (int)Math.Round(timeMarkValue * CurrentGraphManager.XValueQuotiety);
        }

        /// <summary>
        /// 渲染标示文本
        /// </summary>
        /// <param name="drawingContext">绘图区</param>
        /// <param name="x">标示值的X坐标</param>
        /// <param name="markValue">标示带位置上的值</param>
        private void RenderMarkText(DrawingContext drawingContext, double x, int markValue)
        {
            FormattedText markText = GetMarkText(markValue);

            // Centred on the tick, but clamped so a label at the left edge is not cut off.
            double textX = x - markText.Width / 2;
            if (textX < 0)
            {
                textX = 0;
            }

            // Uses ActualHeight so the labels follow the laid-out size;
            // they sit 1 unit above the 10-unit section marks.
            double textY = this.ActualHeight - 10 - 1 - markText.Height;
            Point textPoint = new Point(textX, textY);

            drawingContext.DrawText(markText, textPoint);
        }

        /// <summary>
        /// 渲染背景图像
        /// </summary>
        /// <param name="drawingContext">绘图区</param>
        private void RenderBackground(DrawingContext drawingContext)
        {
            var rectangle = new Rect(0, 0, this.ActualWidth, this.ActualHeight);
            // Drawn first, so the marks and cursor paint over it.
            drawingContext.DrawRectangle(GraphSetting.TimeShaftControlBackgroundBrush, GraphSetting.ControlBorderNormalPen, rectangle);
        }

        /// <summary>
        /// 渲染时间轴尺标
        /// </summary>
        /// <param name="drawingContext">绘图区</param>
        private void RenderTimeShaftCursor(DrawingContext drawingContext)
        {
            if (!timeShaftCursorVisible) return;

            // The cursor rectangle is centred horizontally on timeShaftCursorX and sits on the
            // bottom edge.
            double left = timeShaftCursorX - GraphSetting.TimeShaftCursorSize.Width / 2;
            // A cursor whose centre would fall left of the control, for example when scrolled
            // out of view, is not drawn.
            if (timeShaftCursorX < 0) return;

            double top = this.ActualHeight - GraphSetting.TimeShaftCursorSize.Height;

            Rect rect = new Rect(left, top, GraphSetting.TimeShaftCursorSize.Width, GraphSetting.TimeShaftCursorSize.Height);

            drawingContext.DrawRectangle(GraphSetting.TimeShaftCursorBackgroundBrush, GraphSetting.TimeShaftCursorBorderPen, rect);
        }

        /// <summary>
        /// 获取时间分度值起始位置
        /// </summary>
        /// <param name="gridXOffset">网格X轴偏移值</param>
        /// <param name="beginValue">起始值</param>
        /// <returns>X坐标</returns>
        private double GetTimeMarkBeginX(double gridXOffset, out int beginValue)
        {
            // Ceiling picks the first mark at or to the right of the scrolled left edge. Example:
            // XOffset 25 and spacing 10 give index 3 at x 5; XOffset 30 gives index 3 at x 0.
            beginValue = (int)Math.Ceiling(this.XOffset / gridXOffset);

            return beginValue * gridXOffset - this.XOffset;
        }

        /// <summary>
        /// 获得时间分度值文本
        /// </summary>
        /// <param name="markValue">时间分度值</param>
        /// <returns>时间分度值文本</returns>
        private FormattedText GetMarkText(int markValue)
        {
            // Labels are cached per value for the control's lifetime. Each uses a fixed size of 10
            // and the current culture captured when it is first created.
            if (this.markTextDic.ContainsKey(markValue))
            {
                return this.markTextDic[markValue];
            }

            FormattedText formattedText = new FormattedText(markValue.ToString(),
                                                System.Globalization.CultureInfo.CurrentCulture,
                                                FlowDirection.LeftToRight,
                                                GraphSetting.TextTypeFace,
                                                10.0,
                                                GraphSetting.ForegroundBrush);

            this.markTextDic[markValue] = formattedText;
            return formattedText;
        }

        /// <summary>
        /// 更新时间轴光标帧值
        /// </summary>
        /// <param name="x">X坐标值</param>
        private void UpdateTimeShaftCursorFrame(double x)
        {
            // Positions outside the control, which mouse capture can report while dragging, are
            // ignored.
            if (x < 0 || x > this.ActualWidth) return;

            x += this.XOffset;
            double xOffset = Helper.GetGridXOffset(this.CurrentGraphManager);
            // Converts content X to the nearest frame using the unscaled grid step. Example: x 12
            // with XOffset 25 and step 10 gives 37 / 10, rounded to frame 4.
            int frame = (int)Math.Round(x / xOffset);
            UpdateTimeShaftCursorPosition(frame);
        }

        /// <summary>
        /// 重置时间轴光标
        /// </summary>
        internal void ResetTimeShaftCursor()
        {
            // Writes the field directly, bypassing the visibility change and the equality check.
            // RefreshControl then raises the frame event if the cursor's X moves.
            timeShaftCursorFrame = 0;
            RefreshControl();
        }

        /// <summary>
        /// 更新时间轴光标
        /// </summary>
        /// <param name="mousePosition">鼠标位置</param>
        private void UpdateTimeShaftCursor(Point mousePosition)
        {
            UpdateTimeShaftCursorFrame(mousePosition.X);
        }

        /// <summary>
        /// 更新时间轴光标X坐标值
        /// </summary>
        private void UpdateTimeShaftCursorX()
        {
            // Frame to pixel conversion. Example: step 10, frame 4 and XOffset 25 give x 15.
            double currentCursorX = Helper.GetGridXOffset(CurrentGraphManager) * timeShaftCursorFrame - this.XOffset;
            // The event fires on any change in pixel X, including scrolling with the frame
            // unchanged. The field starts as NaN, which never compares equal, so the first refresh
            // always raises it.
            if (timeShaftCursorX != currentCursorX)
            {
                timeShaftCursorX = currentCursorX;

                InvokeAfterTimeShaftCursorFrameChanged();
            }
        }

        /// <summary>
        /// 更新时间轴光标可见性
        /// </summary>
        private void UpdateTimeShaftCursorVisible(bool cursorVisible)
        {
            if (this.timeShaftCursorVisible != cursorVisible)
            {
                this.timeShaftCursorVisible = cursorVisible;
                InvokeAfterTimeShaftCursorVisibleChanged();
            }
        }

        /// <summary>
        /// 更新时间轴光标位置
        /// </summary>
        private void UpdateTimeShaftCursorPosition(int newFrame)
        {
            // A repeat of the current frame returns here without redrawing. This is why
            // OnMouseLeftButtonDown calls RefreshControl itself.
            if (this.timeShaftCursorFrame == newFrame || newFrame < 0) return;

            this.timeShaftCursorFrame = newFrame;

            // 如果时间轴光标默认不可见，则使其可见
            if (!this.timeShaftCursorVisible)
            {
                UpdateTimeShaftCursorVisible(true);
            }

            RefreshControl();
        }

        /// <summary>
        /// 刷新控件
        /// </summary>
        public void RefreshControl()
        {
            // 更新尺标Frame值与X坐标
            UpdateTimeShaftCursorX();

            // 重绘控件
            this.InvalidateVisual();
        }

        /// <summary>
        /// 重绘时执行操作
        /// </summary>
        /// <param name="drawingContext">绘图区</param>
        protected override void OnRender(DrawingContext drawingContext)
        {
            RenderBackground(drawingContext);

            RenderTimeMark(drawingContext);

            RenderTimeShaftCursor(drawingContext);
        }

        #region 事件处理

        /// <summary>
        /// 鼠标在控件上按下左键时
        /// </summary>
        /// <param name="e">事件参数</param>
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);

            // 获取鼠标坐标
            Point mousePoint = e.GetPosition(this);

            // Visibility is set before the frame update, so a click on the current frame still
            // shows the cursor. The extra RefreshControl redraws even when the frame did not
            // change.
            UpdateTimeShaftCursorVisible(true);
            UpdateTimeShaftCursor(mousePoint);
            RefreshControl();

            // Focus lets Escape reach OnKeyDown. Capture keeps move events coming while dragging
            // past the edges, until the button is released.
            this.Focus();
            Mouse.Capture(this);
        }

        /// <summary>
        /// 鼠标在控件上放开左键时
        /// </summary>
        /// <param name="e">事件参数</param>
        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);

            Mouse.Capture(null);
        }

        /// <summary>
        /// 鼠标在控件上移动时
        /// </summary>
        /// <param name="e">事件参数</param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // Only drags update the cursor; hovering without the left button pressed does not.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                // 更新时间轴光标
                Point mousePoint = e.GetPosition(this);
                UpdateTimeShaftCursor(mousePoint);
            }
        }

        /// <summary>
        /// 按下键时
        /// </summary>
        /// <param name="e">事件参数</param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            // 按下Esc时，隐藏时间轴光标
            if (e.Key == Key.Escape)
            {
                // Only visibility changes; the frame and X are kept, so the next click or frame
                // set shows the cursor again. Because the position is unchanged, a redraw is
                // enough without RefreshControl.
                UpdateTimeShaftCursorVisible(false);
                this.InvalidateVisual();
            }
        }

        #endregion
    }
}
