/*
 * Shades the visible parts of the canvas that lie outside the marked frame region. OnRender draws
 * only when GraphManager.EnableMarkRegion is set. It then fills the strip from the viewport's left
 * edge up to MarkRegionBeginFrame, and the strip from MarkRegionEndFrame to the viewport's right
 * edge. Frames are turned into x positions through Helper.Frame2RenderX. Rectangles are built from
 * the canvas scroll viewer's offsets, so they are in the scrolled content's coordinates. The
 * grid-line helpers draw lines spaced by grid size times scale on either side of given mark x
 * positions, skipping a side whose x is NaN.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using CurveDataEditControlLib.Elements;
using CurveDataEditControlLib.Managers;
using CurveDataEditControlLib.Utils;
using System.Windows.Media.Effects;


namespace CurveDataEditControlLib.Controls
{
    class MarkRegionControl : UserControl

    {
        private GraphManager graphManager;

        public MarkRegionControl(GraphManager graphManager)
        {
            this.graphManager = graphManager;
            
            Init();
        }

        private void Init()
        {
            // The opacity applies to the whole control, so the mark brush is drawn partly
            // transparent.
            this.Opacity=GraphSetting.CanvasMarkRegionOpacity;
            Panel.SetZIndex(this, 2);
        }

        private Effect GetRenderEffect()
        {
            return new BlurEffect();
        }

        private void RenderLeftMarkRegion(DrawingContext drawingContext,ScrollViewer scrollViewer)
        {
            if (!graphManager.MarkRegionBeginFrame.HasValue)
            {
                return;
            }
            // Example: a begin frame at render x 300 with HorizontalOffset 100 fills from 100 with
            // width 200. If the begin frame is at or left of the viewport's left edge, nothing is
            // drawn.
            double right = Helper.Frame2RenderX(graphManager, graphManager.MarkRegionBeginFrame.Value);
            double left=scrollViewer.HorizontalOffset;
            if(right>left)
            {
                // The strip spans the full visible height, starting at VerticalOffset.
                Rect rect = new Rect(left, scrollViewer.VerticalOffset, right - left, scrollViewer.ViewportHeight);
                drawingContext.DrawRectangle(GraphSetting.MarkRegionBackgroundBrush, null, rect);
            }
        }
        
        private void RenderRightMarkRegion(DrawingContext drawingContext,ScrollViewer scrollViewer)
        {
            if (!graphManager.MarkRegionEndFrame.HasValue)
            {
                return;
            }
            double right = Helper.Frame2RenderX(graphManager, graphManager.MarkRegionEndFrame.Value);
            // This is the viewport's right edge in content coordinates. Example: offset 100 and
            // width 600 give 700, so an end frame at x 500 fills from 500 with width 200.
            double left = scrollViewer.HorizontalOffset+scrollViewer.ViewportWidth;
            if(right<left)
            {
                Rect rect = new Rect(right, scrollViewer.VerticalOffset, left - right, scrollViewer.ViewportHeight);
                drawingContext.DrawRectangle(GraphSetting.MarkRegionBackgroundBrush, null, rect);
            }
        }
        
        private void RenderBackground(DrawingContext drawingContext)
        {
            ScrollViewer canvasScrollViewer = graphManager.CanvasScrollViewer;
            RenderLeftMarkRegion(drawingContext, canvasScrollViewer);
            RenderRightMarkRegion(drawingContext, canvasScrollViewer);
        }

        private void RenderXGridLine(DrawingContext drawingContext, double markLeftX, double markRightX)
        {
            ScrollViewer canvasScrollViewer = graphManager.CanvasScrollViewer;
            // The grid spacing must be positive: a zero scale or grid width would stop x from ever
            // advancing in the loops below.
            double delta = GraphSetting.CanvasGridSize.Width * graphManager.CanvasXScale;
            double firstXMarkX = graphManager.ZeroValuePosition.X;
            // This finds the first grid line at or right of the viewport's left edge, aligned to
            // ZeroValuePosition.X. Example: zero 50, offset 145, delta 40 gives floor(-95/40) =
            // -3, so the first line is at 50 + 120 = 170.
            firstXMarkX = graphManager.ZeroValuePosition.X - Math.Floor((graphManager.ZeroValuePosition.X - canvasScrollViewer.HorizontalOffset) / delta) * delta;
            double rightX = canvasScrollViewer.HorizontalOffset + canvasScrollViewer.ViewportWidth;
            double top = canvasScrollViewer.VerticalOffset;
            double bottom = canvasScrollViewer.VerticalOffset + canvasScrollViewer.ViewportHeight;
            if (!double.IsNaN(markLeftX))
            {
                double x = firstXMarkX;
                // Lines run from the first grid line up to, but not including, markLeftX.
                while (x < markLeftX)
                {
                    var beginRenderPoint = new Point(x, top);
                    var endRenderPoint = new Point(x, bottom);
                    drawingContext.DrawLine(GraphSetting.ForegroundBorderPen, beginRenderPoint, endRenderPoint);
                    x += delta;
                }
            }

            if (!double.IsNaN(markRightX))
            {
                // The right-hand lines start at markRightX itself, not at a grid-aligned x, and
                // step by delta to the viewport's right edge.
                var x = markRightX;

                while (x < rightX)
                {
                    var beginRenderPoint = (Point)new Vector(x, top);
                    var endRenderPoint =  (Point)new Vector(x, bottom);
                    drawingContext.DrawLine(GraphSetting.ForegroundBorderPen, beginRenderPoint, endRenderPoint);
                    x += delta;
                }
            }
        }

        private void RenderYGridLine(DrawingContext drawingContext, double markLeftX, double markRightX)
        {
            ScrollViewer canvasScrollViewer = graphManager.CanvasScrollViewer;
            double delta = GraphSetting.CanvasGridSize.Height * graphManager.CanvasYScale;
            double firstYMarkY = graphManager.ZeroValuePosition.Y;
            // This works the same way as the x case: it finds the first row at or below
            // VerticalOffset, aligned to ZeroValuePosition.Y.
            firstYMarkY = graphManager.ZeroValuePosition.Y - Math.Floor((graphManager.ZeroValuePosition.Y - canvasScrollViewer.VerticalOffset) / delta) * delta;
            double bottomY = canvasScrollViewer.VerticalOffset + canvasScrollViewer.ViewportHeight;
            double left = canvasScrollViewer.HorizontalOffset;
            double right = canvasScrollViewer.HorizontalOffset + canvasScrollViewer.ViewportWidth;

            if (!double.IsNaN(markLeftX))
            {
                var y = firstYMarkY;
                // Each row is split. One segment runs from the viewport's left edge to markLeftX,
                // and another runs from markRightX to the right edge, so the marked region between
                // them stays free of lines.
                while (y < bottomY)
                {
                    var beginRenderPoint = new Point(left, y);
                    var endRenderPoint =  new Point(markLeftX, y);
                    drawingContext.DrawLine(GraphSetting.ForegroundBorderPen, beginRenderPoint, endRenderPoint);
                    y += delta;
                }
            }

            if (!double.IsNaN(markRightX))
            {
                var y = firstYMarkY;

                while (y < bottomY)
                {
                    var beginRenderPoint = new Point(markRightX, y);
                    var endRenderPoint = new Point(right, y);

                    drawingContext.DrawLine(GraphSetting.ForegroundBorderPen, beginRenderPoint, endRenderPoint);
                    y += delta;
                }
            }
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            if (!graphManager.EnableMarkRegion)
            {
                return;
            }
            RenderBackground(drawingContext);
        }
    }
}
