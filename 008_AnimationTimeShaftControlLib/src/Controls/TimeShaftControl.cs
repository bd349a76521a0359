/*
 * Draws a horizontal time ruler and a draggable frame cursor for an animation sequence, scrolled
 * horizontally by XOffset. OnRender paints the background, then tick marks and labels worked out
 * from the graph manager's grid spacing, then the cursor. A left click or drag turns the pointer x
 * into a frame through UpdateTimeShaftCursorFrame and UpdateTimeShaftCursorPosition.
 * RefreshControl then turns that frame back into a pixel x before asking for a redraw. Escape
 * hides the cursor, and the two events tell listeners when the cursor's pixel position or its
 * visibility changes.
 */
using AnimationTimeShaftControlLib.Managers;
using AnimationTimeShaftControlLib.Utils;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace AnimationTimeShaftControlLib.Controls
{
    public class TimeShaftControl : UserControl
    {
        /// <summary>
        /// Frame the cursor points at. UpdateTimeShaftCursorPosition never sets it below 0;
        /// ResetTimeShaftCursor writes 0 directly.
        /// </summary>
        private int timeShaftCursorFrame;
        private bool timeShaftCursorVisible;
        /// <summary>
        /// Cursor x in control pixels, derived from timeShaftCursorFrame by UpdateTimeShaftCursorX.
        /// Because it starts as NaN, the first refresh always sees a difference, stores a value and
        /// raises AfterTimeShaftCursorFrameChanged.
        /// </summary>
        private double timeShaftCursorX = double.NaN;
        /// <summary>
        /// Label text cache keyed by the printed value. GetMarkText fills it and nothing clears it,
        /// so each distinct label is formatted once.
        /// </summary>
        private Dictionary<int, FormattedText> markTextData = new Dictionary<int, FormattedText>();

        /// <summary>
        /// Raised from UpdateTimeShaftCursorX whenever the cursor's pixel x changes. This also
        /// happens when only XOffset changes and RefreshControl is then called.
        /// </summary>
        public event EventHandler AfterTimeShaftCursorFrameChanged;
        public event EventHandler AfterTimeShaftCursorVisibleChanged;

        public TimeShaftControl()
        {
            Init();
        }

        /// <summary>
        /// Can only be set from outside. It may be null: RenderTimeMark and GetRenderValue then use
        /// a factor of 1.
        /// </summary>
        public GraphManager CurrentGraphManager { private get; set; }
        public int TimeShaftCursorFrame
        {
            get { return timeShaftCursorFrame; }
            // Goes through UpdateTimeShaftCursorPosition, so negative or unchanged frames are
            // ignored, and setting a new frame also makes the cursor visible.
            set { UpdateTimeShaftCursorPosition(value); }
        }

        public bool TimeShaftCursorVisible
        {
            get { return timeShaftCursorVisible; }
        }

        /// <summary>
        /// Scroll offset in pixels. It is subtracted when drawing and added back when turning a
        /// pointer x into a frame. Setting it does not redraw; RefreshControl must follow.
        /// </summary>
        public double XOffset { get; set; }

        private void Init()
        {
            // Needed so that Focus() in OnMouseLeftButtonDown succeeds and OnKeyDown receives
            // Escape.
            Focusable = true;
        }

        private void InvokeAfterTimeShaftCursorFrameChanged()
        {
            if (AfterTimeShaftCursorFrameChanged != null)
            {
                EventArgs eventArgs = new EventArgs();
                AfterTimeShaftCursorFrameChanged(this, eventArgs);
            }
        }

        private void InvokeAfterTimeShaftCursorVisibleChanged()
        {
            if(AfterTimeShaftCursorVisibleChanged != null)
            {
                EventArgs eventArgs = new EventArgs();
                AfterTimeShaftCursorVisibleChanged(this, eventArgs);
            }
        }

        private void RenderTimeBaseMark(DrawingContext drawingContext, double x)
        {
            var startPoint = new Point(x, ActualHeight - GraphSetting.TimeBaseMarkHeight);
            var endPoint = new Point(x, ActualHeight);
            drawingContext.DrawLine(GraphSetting.TimeMarkBorderPen, startPoint, endPoint);
        }

        private void RenderTimeSectionMark(DrawingContext drawingContext, double x)
        {
            var startPoint = new Point(x, ActualHeight - GraphSetting.TimeSectionMarkHeight);
            var endPoint = new Point(x, ActualHeight);
            drawingContext.DrawLine(GraphSetting.TimeMarkBorderPen, startPoint, endPoint);
        }

        private void RenderTimeMark(DrawingContext drawingContext)
        {
            // Tick spacing and label values are both scaled by the manager's XValueQuotiety;
            // without a manager the factor stays 1.
            double quotiety = 1;
            if (CurrentGraphManager != null)
            {
                quotiety = CurrentGraphManager.XValueQuotiety;
            }
            double gridXOffset = Helper.GetGridXOffset(CurrentGraphManager);
            gridXOffset *= quotiety;
            int beginValue;
            // Example: XOffset 25 and spacing 10 give beginValue 3 and beginX 5, the first tick at
            // or right of the left edge.
            double beginX = GetTimeMarkBeginX(gridXOffset, out beginValue);
            // Estimates the last visible tick index: width 200 in the example above gives
            // Math.Round(19.5) = 20, plus 3, so 23. That label's width then sets how far apart
            // labels must be.
            int endValue = (int)Math.Round((ActualWidth - beginX) / gridXOffset) + beginValue;
            endValue = GetRenderValue(endValue);
            var endMarkText = GetMarkText(endValue);
            // Number of sections one label spans, rounded up. Labels go only on every
            // gridTextTimes-th section mark so they do not overlap. Example: label width 30,
            // spacing 2 and TimeSectionFrameCount 5 give ceil(30 / 10) = 3.
            int gridTextTimes = (int)Math.Ceiling(endMarkText.Width / (gridXOffset * GraphSetting.TimeSectionFrameCount));
            int renderTimes = 0;
            // beginValue advances together with x, so it is the tick index of each x. Indexes
            // divisible by TimeSectionFrameCount get the taller section mark.
            for (double x = beginX; x < ActualWidth; x += gridXOffset, beginValue++)
            {
                if (beginValue % GraphSetting.TimeSectionFrameCount == 0)
                {
                    RenderTimeSectionMark(drawingContext, x);
                    // renderTimes counts only section marks and starts at 0, so the first visible
                    // section mark always gets a label.
                    if (renderTimes % gridTextTimes == 0)
                    {
                        int renderMarkValue = GetRenderValue(beginValue);
                        RenderMarkText(drawingContext, x, renderMarkValue);
                    }
                    renderTimes++;
                }
                else
                {
                    RenderTimeBaseMark(drawingContext, x);
                }
            }
        }

        /// <summary>
        /// Turns a tick index into the number printed on its label by multiplying by XValueQuotiety
        /// and rounding.
        /// </summary>
        private int GetRenderValue(double timeMarkValue)
        {
            if (CurrentGraphManager == null)
            {
                return (int)Math.Round(timeMarkValue);
            }
            int renderValue = (int)Math.Round(timeMarkValue * CurrentGraphManager.XValueQuotiety);
            return renderValue;
        }

        private void RenderMarkText(DrawingContext drawingContext, double x, int markValue)
        {
            var markText = GetMarkText(markValue);
            // Centres the label on its mark, but clamps it to the left edge so the leftmost label
            // is not cut off.
            double textX = x - markText.Width / 2;
            if (textX < 0)
            {
                textX = 0;
            }
            // Uses ActualHeight like the marks, so the label lines up with the marks.
            double textY = ActualHeight - GraphSetting.TimeSectionMarkHeight - GraphSetting.TimeMarkTextSpan - markText.Height;
            var point = new Point(textX, textY);
            drawingContext.DrawText(markText, point);
        }

        private void RenderBackground(DrawingContext drawingContext)
        {
            var rect = new Rect(0, 0, ActualWidth, ActualHeight);
            drawingContext.DrawRectangle(GraphSetting.TimeShaftControlBackgroundBrush, GraphSetting.ControlBorderNormalPen, rect);
        }

        private void RenderTimeShaftCursor(DrawingContext drawingContext)
        {
            if (timeShaftCursorVisible == false)
            {
                return;
            }
            // A cursor whose centre would be off the left side is not drawn at all.
            double cursorX = timeShaftCursorX - GraphSetting.TimeShaftCursorSize.Width / 2;
            if (timeShaftCursorX < 0)
            {
                return;
            }
            // The cursor box sits flush with the bottom edge, centred horizontally on
            // timeShaftCursorX.
            double cursorY = ActualHeight - GraphSetting.TimeShaftCursorSize.Height;
            var cursorRect = new Rect(cursorX, cursorY, GraphSetting.TimeShaftCursorSize.Width, GraphSetting.TimeShaftCursorSize.Height);
            drawingContext.DrawRectangle(GraphSetting.TimeShaftCursorBackgroundBrush, GraphSetting.TimeShaftCursorBorderPen, cursorRect);
        }

        /// <summary>
        /// Rounds the first tick index up so no tick falls left of the visible area; beginX is that
        /// tick's pixel x after scrolling.
        /// </summary>
        private double GetTimeMarkBeginX(double gridXOffset, out int beginValue)
        {
            beginValue = (int)Math.Ceiling(XOffset / gridXOffset);
            double beginX = beginValue * gridXOffset - XOffset;
            return beginX;
        }

        /// <summary>
        /// Formats with the current culture at the time of first use. Later calls for the same
        /// value return the cached object.
        /// </summary>
        private FormattedText GetMarkText(int markValue)
        {
            if (markTextData.ContainsKey(markValue))
            {
                return markTextData[markValue];
            }
            else
            {
                var text = new FormattedText(markValue.ToString(), System.Globalization.CultureInfo.CurrentCulture, FlowDirection.LeftToRight,
                    GraphSetting.TextTypeFace, GraphSetting.TimeMarkTextSize, GraphSetting.ForegroundBrush);
                markTextData[markValue] = text;
                return text;
            }
        }

        private void UpdateTimeShaftCursorFrame(double x)
        {
            // Pointer x values outside the control are ignored. This matters while the mouse is
            // captured and dragged past the edges.
            if (x < 0 || x > ActualWidth)
            {
                return;
            }
            // Example: x 37 with XOffset 25 and spacing 10 gives 62 / 10 = 6.2, rounded to frame
            // 6. It uses the same unscaled spacing as UpdateTimeShaftCursorX, so the cursor lands
            // back under the pointer.
            x += XOffset;
            double gridXOffset = Helper.GetGridXOffset(CurrentGraphManager);
            double frameDb = Math.Round(x / gridXOffset);
            int frame = (int)frameDb;
            UpdateTimeShaftCursorPosition(frame);
        }

        /// <summary>
        /// Writes the frame directly, skipping the unchanged-frame and visibility handling of
        /// UpdateTimeShaftCursorPosition, then recomputes x.
        /// </summary>
        internal void ResetTimeShaftCursor()
        {
            timeShaftCursorFrame = 0;
            RefreshControl();
        }

        private void UpdateTimeShaftCursor(Point mousePosition)
        {
            UpdateTimeShaftCursorFrame(mousePosition.X);
        }

        private void UpdateTimeShaftCursorX()
        {
            double gridXOffset = Helper.GetGridXOffset(CurrentGraphManager);
            // Inverse of UpdateTimeShaftCursorFrame: frame 6 with spacing 10 and XOffset 25 gives
            // x 35.
            double timeShaftCursorX = gridXOffset * timeShaftCursorFrame - XOffset;
            if (this.timeShaftCursorX != timeShaftCursorX)
            {
                this.timeShaftCursorX = timeShaftCursorX;
                InvokeAfterTimeShaftCursorFrameChanged();
            }
        }

        private void UpdateTimeShaftCursorVisible(bool cursorVisible)
        {
            if(timeShaftCursorVisible != cursorVisible)
            {
                timeShaftCursorVisible = cursorVisible;
                InvokeAfterTimeShaftCursorVisibleChanged();
            }
        }

        private void UpdateTimeShaftCursorPosition(int newFrame)
        {
            // An equal frame returns without a refresh, which is why OnMouseLeftButtonDown calls
            // RefreshControl itself.
            if (timeShaftCursorFrame == newFrame || newFrame < 0)
            {
                return;
            }
            timeShaftCursorFrame = newFrame;
            if (timeShaftCursorVisible == false)
            {
                UpdateTimeShaftCursorVisible(true);
            }
            RefreshControl();
        }

        /// <summary>
        /// Must run after the frame or XOffset changes. OnRender only reads the stored pixel x, so
        /// that x has to be recomputed before the redraw.
        /// </summary>
        public void RefreshControl()
        {
            UpdateTimeShaftCursorX();
            InvalidateVisual();
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            // The order sets the layering: background first and cursor last, so the cursor covers
            // the marks.
            RenderBackground(drawingContext);
            RenderTimeMark(drawingContext);
            RenderTimeShaftCursor(drawingContext);
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            var mousePosition = e.GetPosition(this);
            // Showing the cursor first means a click on the current frame still reveals and
            // redraws it, even though UpdateTimeShaftCursorPosition returns early.
            UpdateTimeShaftCursorVisible(true);
            UpdateTimeShaftCursor(mousePosition);
            RefreshControl();
            Focus();
            // Capture keeps move and button-up events arriving while the pointer is dragged
            // outside the control; OnMouseLeftButtonUp releases it.
            Mouse.Capture(this);
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            Mouse.Capture(null);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Only drags change the frame; hovering does nothing.
            if(e.LeftButton == MouseButtonState.Pressed)
            {
                var mousePosition = e.GetPosition(this);
                UpdateTimeShaftCursor(mousePosition);
            }
            
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Key == Key.Escape)
            {
                UpdateTimeShaftCursorVisible(false);
                // Redraws without RefreshControl because the pixel x has not changed. The frame is
                // kept.
                this.InvalidateVisual();
            }
        }

    }
}
