/*
 * Draws the time shaft ruler that sits over the canvas, taking its scroll position and scale from
 * GraphManager. OnRender first paints the region selection held by the owning TimeShaftControl,
 * then draws labelled major ticks at every canvas grid step with minor ticks between them. The
 * ticks and labels therefore draw over the selection. XOffset, plus one unit, shifts between
 * canvas render x and this control's local x. The two GetFormattedX overloads use it to snap a
 * local x to the nearest frame and to map a logical value back to local x.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using CurveDataEditControlLib.Managers;
using CurveDataEditControlLib.Utils;

namespace CurveDataEditControlLib.Controls
{
    internal class TimeShaftBaseControl : UserControl
    {
        private GraphManager currentGraphManager;
        private TimeShaftControl currentTimeShaftControl;
        private double xOffset;
        public TimeShaftBaseControl(GraphManager graphManager,TimeShaftControl timeShaftControl)
        {
            currentGraphManager = graphManager;
            currentTimeShaftControl = timeShaftControl;

            Init();
        }

        /// <summary>
        /// Callers set this to keep local x in line with the canvas; rendering and both conversions
        /// subtract or add it.
        /// </summary>
        public double XOffset { get { return xOffset; } set { xOffset = value; } }

        #region Private Methods
        private void Init()
        {
            this.Focusable = false;
        }

        private int GetSectionCount()
        {
            ScrollViewer scrollViewer = currentGraphManager.CanvasScrollViewer;
            double delta = GraphSetting.CanvasGridSize.Width * currentGraphManager.CanvasXScale;
            // The count of whole grid sections between ZeroValuePosition.X and the scroll offset,
            // truncated toward zero. Example: offset 250, zero 50, delta 40 gives 5; 5 * 40 = 200
            // < 250, so it becomes 6. Counts of zero or less are never bumped.
            int sectionCount = (int)((scrollViewer.HorizontalOffset-currentGraphManager.ZeroValuePosition.X) / delta);
            if (sectionCount>0 && sectionCount*delta<scrollViewer.HorizontalOffset)
            {
                sectionCount++;
            }
            return sectionCount;
        }

        private double GetCanvasGridWidth()
        {
            double delta = GraphSetting.CanvasGridSize.Width * currentGraphManager.CanvasXScale;
            return delta;
        }

        #endregion


        #region Internal Methods
        internal double GetFormattedX(double x,out double logicalX)
        {
            // Moves from local x into canvas x by undoing the XOffset + 1 shift.
            x += xOffset + 1;
            double delta = GraphSetting.FrameWidth * currentGraphManager.CanvasXScale;
            // Snaps to the nearest whole frame from zero; Math.Round sends halves to the even
            // number. Example: x 100, XOffset 9, zero 10, FrameWidth 4, scale 2 gives delta 8; 100
            // / 8 = 12.5 rounds to 12, so logicalX is 96.
            logicalX =Math.Round( (x - currentGraphManager.ZeroValuePosition.X) / delta)*delta;
            // The returned x is the snapped frame relative to the scroll offset, not local x: with
            // offset 0 the example above gives 106.
            double renderX = logicalX - currentGraphManager.CanvasScrollViewer.HorizontalOffset + currentGraphManager.ZeroValuePosition.X;
            // Turns the scaled distance into a value. In the example, 96 / 2 = 48, which is then
            // times XValueQuotiety.
            logicalX = logicalX / currentGraphManager.CanvasXScale * currentGraphManager.XValueQuotiety;
            return renderX;
        }

        internal double GetFormattedX(double logicalX)
        {
            double renderX =Helper.LogicalX2RenderX(currentGraphManager, logicalX);
            // The reverse of the shift in the other overload: canvas render x back to this
            // control's local x.
            double x = renderX - xOffset - 1;
            return x;
        }
        #endregion

        #region Protected Methods

        private void RenderRegionSelectionBorder(DrawingContext drawingContext)
        {
            double x;
            // A Min of -1 is taken as unset, so the line is drawn at Max instead.
            if (currentTimeShaftControl.MinRegionSelectionX == -1)
            {
                x = currentTimeShaftControl.MaxRegionSelectionX;
            }
            else
            {
                x = currentTimeShaftControl.MinRegionSelectionX;
            }
            Point begin = new Point(x, 0);
            Point end = new Point(x, ActualHeight);
            drawingContext.DrawLine(GraphSetting.TimeShaftControlRegionSelectionBorderPen, begin, end);
        }

        private void RenderRegionSelection(DrawingContext drawingContext)
        {
            if (!currentTimeShaftControl.RegionSelectionVisible)
            {
                return;
            }
            // A zero-width selection is shown as a single vertical line rather than an empty
            // rectangle.
            if (currentTimeShaftControl.MinRegionSelectionX ==currentTimeShaftControl.MaxRegionSelectionX)
            {
                RenderRegionSelectionBorder(drawingContext);
                return;
            }
            // Min must not exceed Max here, since Rect rejects a negative width.
            Rect rect = new Rect(currentTimeShaftControl.MinRegionSelectionX, 0,
                currentTimeShaftControl.MaxRegionSelectionX - currentTimeShaftControl.MinRegionSelectionX, ActualHeight);
            drawingContext.DrawRectangle(GraphSetting.TimeShaftControlRegionSelectionBrush, null, rect);
        }

        private void RenderTimeShaftValueMark(DrawingContext drawingContext)
        {
            ScrollViewer scrollViewer = currentGraphManager.CanvasScrollViewer;
            double canvasGridWidth = GraphSetting.CanvasGridSize.Width * currentGraphManager.CanvasXScale;
            int sectionCount = GetSectionCount();
            // This is the canvas x of the first section boundary, moved into local x in the next
            // line.
            double beginX = currentGraphManager.ZeroValuePosition.X + sectionCount * canvasGridWidth;
            beginX = beginX - xOffset - 1;
            // The value step between two labelled sections; the first label shows sectionCount
            // steps.
            double beginValue = GraphSetting.GridXValueIncreasement * currentGraphManager.XValueQuotiety;
            double beginXValue = sectionCount * beginValue;
            // Each grid section is split into this many minor tick gaps.
            double miniSectionWidth = canvasGridWidth / GraphSetting.TimeShaftMiniSectionPerSection;
          
            // Fills in the ticks and labels left of the first boundary, down to local x 0.
            RenderBeginMiniSectionMark(drawingContext,beginX,beginXValue,miniSectionWidth);
            double realMaxRenderedWidth = this.ActualWidth;
            double x = beginX;
            // Draws one labelled major tick per grid step until past the control's width.
            while (x< realMaxRenderedWidth)
            {
                RenderSectionValue(drawingContext, beginXValue, x );
                RenderTimeShaftValueMark(drawingContext, x,miniSectionWidth);
                beginXValue += beginValue;
                x +=canvasGridWidth;
            }
        }

        private void RenderSectionValue(DrawingContext drawingContext, double value, double x)
        {
            // Labels whose anchor lies left of the control are skipped; partly clipped ones at the
            // right are still drawn.
            if (x < 0)
            {
                return;
            }
            FormattedText formattedText = Helper.GetMarkText(value, 2);
            // Centres the text horizontally on the tick.
            double renderX = x - formattedText.Width / 2;
            Point renderPoint = new Point(renderX, GraphSetting.TimeShaftTextSpan);

            drawingContext.DrawText(formattedText, renderPoint);
        }

        private void RenderBeginMiniSectionMark(DrawingContext drawingContext, double beginX, double beginValue, double miniSectionWidth)
        {
            double top = this.ActualHeight;
            int i = 1;
            // Walks left from beginX one minor tick at a time while x stays above 0.
            double x = beginX - miniSectionWidth;
            while (x >0)
            {
                Point begin = new Point(x, top - GraphSetting.TimeShaftValueMiniMarkHeight);
                Point end = new Point(x, top);
                // Every TimeShaftMiniSectionPerSection-th tick going left becomes a taller,
                // labelled major tick. Example: with 5 per section, ticks 1 to 4 are minor and
                // tick 5 is major.
                if (i % GraphSetting.TimeShaftMiniSectionPerSection == 0&& i>0)
                {
                    begin.Y = top - GraphSetting.TimeShaftValueMarkHeight;
                    // The label subtracts i times XValueQuotiety from the first section's value.
                    RenderSectionValue(drawingContext,beginValue - i* currentGraphManager.XValueQuotiety, x);
                }
                drawingContext.DrawLine(GraphSetting.ForegroundBorderPen, begin, end);
                x = x - miniSectionWidth;
                i++;
            }
        }

        private void RenderTimeShaftValueMark(DrawingContext drawingContext, double x,double miniSectionWidth)
        {
            var canvasScrollViewer = currentGraphManager.CanvasScrollViewer;
            double top = this.ActualHeight;
            // Ticks grow upward from the control's bottom edge; major ticks use
            // TimeShaftValueMarkHeight and minor ones the smaller mini height.
            Point begin = new Point(x, top - GraphSetting.TimeShaftValueMarkHeight);
            Point end = new Point(x, top);
            if (begin.X >= 0)
                drawingContext.DrawLine(GraphSetting.ForegroundBorderPen, begin, end);
            // The minor ticks follow the major one at steps of miniSectionWidth; the count comes
            // from GridXMarkMiniSectionCount.
            for (int i = 1; i < GraphSetting.GridXMarkMiniSectionCount; i++)
            {
                begin = new Point(x + i * miniSectionWidth, top - GraphSetting.TimeShaftValueMiniMarkHeight);
                end = new Point(x + i * miniSectionWidth, top);
                // Ticks left of local x 0 are not drawn.
                if (begin.X >= 0)
                    drawingContext.DrawLine(GraphSetting.ForegroundBorderPen, begin, end);
            }
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            RenderRegionSelection(drawingContext);
            RenderTimeShaftValueMark(drawingContext);
        }
        #endregion

    }
}
