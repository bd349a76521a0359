/*
 * Draws the canvas's background grid for the area the scroll viewer shows, and records which
 * frames and Y values that area spans. Vertical lines are spaced by the grid width times the X
 * scale, and horizontal lines by the grid height times the Y scale. Both sets are aligned to the
 * graph manager's zero position, not to the viewport edge. OnRender draws the grid and then
 * refreshes the range properties, so they reflect the scroll state of the latest render.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using CurveDataEditControlLib.Managers;
using CurveDataEditControlLib.Utils;

namespace CurveDataEditControlLib.Controls
{
    internal class GridLineControl : UserControl
    {
        /// <summary>
        /// Supplies the scroll viewer, scales, zero position and mark visibility that every
        /// calculation here reads.
        /// </summary>
        private GraphManager currentGraphManager;

        /// <summary>
        /// Visible range set by UpdateRenderBorderValue: the whole frames whose grid line falls
        /// inside the viewport, and the logical Y values at its bottom and top edges.
        /// </summary>
        public int MaxRenderFrame { get; private set; }
        public int MinRenderFrame { get; private set; }
        public double MaxRenderY { get; private set; }
        public double MinRenderY { get; private set; }

        public GridLineControl(GraphManager graphManager)
        {
            currentGraphManager = graphManager;
            Init();
        }

        private void Init()
        {
            Focusable = false;
        }

        private void RenderXGridLine(DrawingContext drawingContext)
        {
            ScrollViewer scrollViewer = currentGraphManager.CanvasScrollViewer;
            double xOffset = GraphSetting.CanvasGridSize.Width
                * currentGraphManager.CanvasXScale;
            double startX = currentGraphManager.ZeroValuePosition.X;
            double currentX = scrollViewer.HorizontalOffset;
            // Steps back from the zero position by whole grid cells to the first line at or right
            // of the left edge; e.g. zero at 100, offset 250 and spacing 40 give floor(-3.75) = -4
            // and a first line at 260. The spacing must be positive or the loop never advances.
            currentX = startX - Math.Floor((startX - currentX) / xOffset) * xOffset;
            double endX = scrollViewer.HorizontalOffset + scrollViewer.ViewportWidth;
            double startY = scrollViewer.VerticalOffset;
            double endY = scrollViewer.VerticalOffset + scrollViewer.ViewportHeight;
            for (double x = currentX; x < endX; x += xOffset)
            {
                Point linePoint1 = new Point(x, startY);
                Point linePoint2 = new Point(x, endY);
                drawingContext.DrawLine(
                    GraphSetting.CanvasGridPen,
                    linePoint1,
                    linePoint2);
            }
        }

        private void RenderYGridLine(DrawingContext drawingContext)
        {
            ScrollViewer scrollViewer = currentGraphManager.CanvasScrollViewer;
            double yOffset = GraphSetting.CanvasGridSize.Height
                * currentGraphManager.CanvasYScale;
            double startY = currentGraphManager.ZeroValuePosition.Y;
            double currentY = scrollViewer.VerticalOffset;
            // Counts whole cells from the top edge down to the zero line so the labels start at
            // the right value; e.g. zero at 300, offset 0 and spacing 100 give 3 and a first line
            // at 0.
            int offsetCount = (int)Math.Floor((startY - currentY) / yOffset);
            currentY = startY - offsetCount * yOffset;
            double endY = scrollViewer.VerticalOffset + scrollViewer.ViewportHeight;
            double startX = scrollViewer.HorizontalOffset;
            double endX = scrollViewer.HorizontalOffset + scrollViewer.ViewportWidth;
            // Each step down the screen lowers the label by the increment times YValueQuotiety;
            // with the numbers above and a step of 0.5, lines at 0, 100, 200 and 300 read 1.5, 1,
            // 0.5 and 0.
            double yValue = -GraphSetting.GridYValueIncreasement
                * currentGraphManager.YValueQuotiety;
            double currentYValue = -offsetCount * yValue;
            for (double y = currentY; y < endY; y += yOffset)
            {
                Point linePoint1 = new Point(startX, y);
                Point linePoint2 = new Point(endX, y);
                drawingContext.DrawLine(
                    GraphSetting.CanvasGridPen,
                    linePoint1,
                    linePoint2);
                if (currentGraphManager.GridYMarkVisible == true)
                {
                    FormattedText yMarkText = Helper.GetMarkText(currentYValue, 2);
                    // The label sits just above its line, shifted by GridYTextOffset. It is drawn
                    // after the vertical lines, so its background covers them.
                    Point renderPoint = new Point(startX, y - yMarkText.Height);
                    renderPoint += GraphSetting.GridYTextOffset;
                    Rect rect = new Rect(renderPoint.X, renderPoint.Y, yMarkText.Width, yMarkText.Height);
                    // 自動除去有字元的區塊
                    drawingContext.DrawRectangle(GraphSetting.ControlBackgroundBrush, null, rect);
                    // 畫上標記字
                    drawingContext.DrawText(yMarkText, renderPoint);
                    // 提高或降低Y值
                    currentYValue += yValue;
                }
            }
        }

        private void RenderGridLine(DrawingContext drawingContext)
        {
            RenderXGridLine(drawingContext);
            RenderYGridLine(drawingContext);
        }

        public void UpdateRenderBorderValue()
        {
            ScrollViewer scrollViewer = currentGraphManager.CanvasScrollViewer;
            // 計算A點
            double renderY = scrollViewer.VerticalOffset + scrollViewer.ViewportHeight;
            // The viewport's bottom edge maps to the lowest visible value and its top edge to the
            // highest.
            MinRenderY = Helper.RenderY2LogicalY(currentGraphManager, renderY);
            // 計算B點
            renderY = scrollViewer.VerticalOffset;
            MaxRenderY = Helper.RenderY2LogicalY(currentGraphManager, renderY);
            // 計算C、D點
            double xOffset = Helper.GetGridXOffset(currentGraphManager);
            double relativeX = scrollViewer.HorizontalOffset
                - currentGraphManager.ZeroValuePosition.X;
            // Ceiling and floor keep only frames whose grid line lies inside the viewport; e.g.
            // offset 250, zero at 100, spacing 40 and width 200 give frames 4 through 8.
            MinRenderFrame = (int)Math.Ceiling(relativeX / xOffset);
            relativeX = scrollViewer.HorizontalOffset
                + scrollViewer.ViewportWidth
                - currentGraphManager.ZeroValuePosition.X;
            MaxRenderFrame = (int)Math.Floor(relativeX / xOffset);
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            // Until the canvas has a real size, nothing is drawn and the range properties keep
            // their old values.
            if (currentGraphManager.CurveEditCanvas.ActualWidth == 0
                || currentGraphManager.CurveEditCanvas.ActualHeight == 0)
            {
                return;
            }
            RenderGridLine(drawingContext);
            UpdateRenderBorderValue();
        }
    }
}
