using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using CurveDataEditControlLib.Elements;
using CurveDataEditControlLib.Utils;

namespace CurveDataEditControlLib.Controls
{
    /// <summary>
    /// Draws one curve: the dashed lead-in and lead-out lines, then a segment between each pair of
    /// neighbouring control points, shaped by the head point's LineType.
    /// </summary>
    internal class LineControl :UserControl
    {
        private readonly Line line;

        public LineControl(Line line)
        {
            this.line = line;
            Init();
        }

        private void Init()
        {
            Focusable = false;
        }

        private void RenderLinearLine(
            DrawingContext drawingContext,
            LineControler headControler,
            LineControler tailControler)
        {
            drawingContext.DrawLine(
                line.BorderPen,
                headControler.CenterPosition,
                tailControler.CenterPosition);
        }

        private void RenderPolyLine(
            DrawingContext drawingContext,
            LineControler headControler,
            LineControler tailControler)
        {
            // Stepped segment: the head value is held until the tail's frame, then it jumps
            // vertically to the tail value.
            Point cornerPoint = new Point(
                tailControler.CenterPosition.X,
                headControler.CenterPosition.Y);

            drawingContext.DrawLine(
                line.BorderPen,
                headControler.CenterPosition,
                cornerPoint);
            // The vertical part is skipped when both points share a Y value, which would make it
            // zero length.
            if (cornerPoint.Y != tailControler.CenterPosition.Y)
            {
                drawingContext.DrawLine(
                    line.BorderPen,
                    cornerPoint,
                    tailControler.CenterPosition);
            }
        }

        private void RenderSmoothLine(
            DrawingContext drawingContext,
            LineControler headLineControler,
            LineControler tailLineControler,
            LineControler previousLineControler,
            LineControler nextLineControler)
        {
            // The adjustor positions are recomputed from the neighbouring points before they are
            // read, so a smooth segment always follows the current neighbours and not stale handle
            // positions.
            Helper.UpdateSmoothLineAdjustPosition(
                headLineControler,
                tailLineControler,
                previousLineControler,
                nextLineControler);

            Point bezierPoint1 = headLineControler.RightCurveAdjustor.CenterPosition;
            Point bezierPoint2 = tailLineControler.LeftCurveAdjustor.CenterPosition;
            PathGeometry pathGeometry = new PathGeometry();
            PathFigure pathFigure = new PathFigure();
            pathFigure.StartPoint = headLineControler.CenterPosition;
            pathGeometry.Figures.Add(pathFigure);
            BezierSegment bezierSegment = new BezierSegment(
                bezierPoint1,
                bezierPoint2,
                tailLineControler.CenterPosition,
                true);
            pathFigure.Segments.Add(bezierSegment);
            drawingContext.DrawGeometry(null, line.BorderPen, pathGeometry);
        }

        private void RenderBezierLine(
            DrawingContext drawingContext,
            LineControler headControler,
            LineControler tailControler)
        {
            PathGeometry pathGeometry = new PathGeometry();
            PathFigure pathFigure = new PathFigure();
            pathFigure.StartPoint = headControler.CenterPosition;
            pathGeometry.Figures.Add(pathFigure);
            BezierSegment bezierSegment = new BezierSegment(
                headControler.RightCurveAdjustor.AdjustPosition,
                tailControler.LeftCurveAdjustor.AdjustPosition,
                tailControler.CenterPosition,
                true);
            pathFigure.Segments.Add(bezierSegment);
            drawingContext.DrawGeometry(null, line.BorderPen, pathGeometry);
        }

        private void RenderLine(
            DrawingContext drawingContext,
            LineControler headLineControler,
            LineControler tailLineControler)
        {
            // Two points on the same frame have no horizontal span, so nothing is drawn between
            // them.
            if (headLineControler.CenterPosition.X == tailLineControler.CenterPosition.X)
            {
                return;
            }
            if (Helper.GetPositionDistance(headLineControler.CenterPosition, tailLineControler.CenterPosition)
                < GraphSetting.MinRenderLineDistance)
            {
                return;
            }
            // The segment type always comes from the head point. The tail's LineType only shapes
            // the segment that follows it.
            switch (headLineControler.LineType)
            {
                case LineType.Linear:
                    RenderLinearLine(drawingContext, headLineControler, tailLineControler);
                    break;
                case LineType.Poly:
                    RenderPolyLine(drawingContext, headLineControler, tailLineControler);
                    break;
                case LineType.Bezier:
                    RenderBezierLine(drawingContext, headLineControler, tailLineControler);
                    break;
                case LineType.Smooth:
                    // The neighbours outside the segment feed the smooth tangent calculation. At
                    // either end of the curve they may not exist.
                    LineControler previousLineControler = line.GetPreviousLineControler(headLineControler);
                    LineControler nextLineControler = line.GetNextLineControler(tailLineControler);
                    RenderSmoothLine(drawingContext,
                        headLineControler,
                        tailLineControler,
                        previousLineControler,
                        nextLineControler);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Dashed horizontal line from the viewport's left edge to the first point, for a curve
        /// that starts inside the view. It is skipped when the point is off-screen vertically or
        /// left of the view.
        /// </summary>
        private void RenderHeadLine(
            LineControler headLineControler,
            DrawingContext drawingContext)
        {
            ScrollViewer scrollViewer = line.CurrentGraphManager.CanvasScrollViewer;
            // 頭點不在可視範圍內
            if (headLineControler.CenterPosition.Y < scrollViewer.VerticalOffset
                || headLineControler.CenterPosition.Y > scrollViewer.VerticalOffset + scrollViewer.ViewportHeight)
            {
                return;
            }
            // 頭點在可視範圍左方
            if (headLineControler.CenterPosition.X < scrollViewer.HorizontalOffset)
            {
                return;
            }

            Point startPosition = new Point(scrollViewer.HorizontalOffset, headLineControler.CenterPosition.Y);
            Point endPosition = headLineControler.CenterPosition;
            drawingContext.DrawLine(
                line.BorderDashPen,
                startPosition,
                endPosition);
        }

        /// <summary>
        /// Dashed horizontal line from the last point out to the viewport's right edge. It is only
        /// drawn while that point is visible.
        /// </summary>
        private void RenderTailLine(
            LineControler tailLineControler,
            DrawingContext drawingContext)
        {
            ScrollViewer scrollViewer = line.CurrentGraphManager.CanvasScrollViewer;
            // 尾點不在可視範圍內
            if (tailLineControler.CenterPosition.Y < scrollViewer.VerticalOffset
                || tailLineControler.CenterPosition.Y > scrollViewer.VerticalOffset + scrollViewer.ViewportHeight)
            {
                return;
            }
            // 尾點在可視範圍外
            if (tailLineControler.CenterPosition.X < scrollViewer.HorizontalOffset
                || tailLineControler.CenterPosition.X > scrollViewer.HorizontalOffset + scrollViewer.ViewportWidth)
            {
                return;
            }

            Point startPosition = tailLineControler.CenterPosition;
            Point endPosition = new Point(
                scrollViewer.HorizontalOffset + scrollViewer.ViewportWidth,
                tailLineControler.CenterPosition.Y);
            drawingContext.DrawLine(
                line.BorderDashPen,
                startPosition,
                endPosition);
        }

        /// <summary>
        /// Where two adjacent points share a frame, only one is kept. The pair is dropped when the
        /// first is unselected, and the second is skipped when the first is selected. The last
        /// point is always kept.
        /// </summary>
        private System.Collections.Generic.List<LineControler> GetRenderLineControlerGroup()
        {
            // 剔除同一幀內沒被選取的線性控制器
            System.Collections.Generic.List<LineControler> renderLineControlerGroup
                = new System.Collections.Generic.List<LineControler>();
            for (int i = 0; i < line.LineControlerGroup.Count; ++i)
            {
                if (i == line.LineControlerGroup.Count - 1)
                {
                    renderLineControlerGroup.Add(line.LineControlerGroup[i]);
                    break;
                }

                LineControler thisLineControler = line.LineControlerGroup[i];
                LineControler nextLineControler = line.LineControlerGroup[i + 1];
                if (thisLineControler.Frame != nextLineControler.Frame)
                {
                    renderLineControlerGroup.Add(thisLineControler);
                }
                else if (thisLineControler.Selected == true)
                {
                    renderLineControlerGroup.Add(thisLineControler);
                    ++i;
                }
            }
            return renderLineControlerGroup;
        }

        private void RenderLine(DrawingContext drawingContext)
        {
            // 如果沒有線性控制器，表示為空
            if (line.LineControlerGroup.Count == 0)
            {
                return;
            }
            System.Collections.Generic.List<LineControler> renderLineControlerGroup = GetRenderLineControlerGroup();

            // 首部水平線繪製
            RenderHeadLine(renderLineControlerGroup[0], drawingContext);
            // 尾部水平線繪製
            RenderTailLine(renderLineControlerGroup[renderLineControlerGroup.Count - 1], drawingContext);
            for (int i = 0; i < renderLineControlerGroup.Count - 1; ++i)
            {
                LineControler headControler = renderLineControlerGroup[i];
                LineControler tailControler = renderLineControlerGroup[i + 1];
                RenderLine(drawingContext, headControler, tailControler);
            }
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            RenderLine(drawingContext);
        }
    }
}
