/*
 * Draws one Line as dashed horizontal extensions from its first point to the viewport's left edge
 * and from its last point to the right edge, plus one segment between each pair of consecutive
 * controllers. Controllers that share a frame are thinned first, so only one of each adjacent pair
 * is drawn. The head controller's LineType picks the segment shape: straight, a
 * horizontal-then-vertical step, a cubic Bezier through the adjustors, or a smooth curve whose
 * adjustors are recomputed from neighbors. Further helpers derive smooth adjustor positions from
 * each neighbor's type, and a simpler smooth overload draws horizontal tangents.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using CurveDataEditControlLib.Elements;
using CurveDataEditControlLib.Utils;
using System.Collections.Generic;

namespace CurveDataEditControlLib.Controls
{
    internal partial class LineControl :UserControl
    {
        /// <summary>
        /// The curve model whose controllers, pens and graph manager every render method reads.
        /// </summary>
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
            // The corner sits at the tail's X and the head's Y, so the step runs horizontally
            // first; e.g. head (0,10) and tail (50,30) draw (0,10) to (50,10) to (50,30).
            Point cornerPoint = new Point(
                tailControler.CenterPosition.X,
                headControler.CenterPosition.Y);

            drawingContext.DrawLine(
                line.BorderPen,
                headControler.CenterPosition,
                cornerPoint);
            // When both points share a Y, the horizontal piece already reaches the tail, so the
            // zero-length vertical piece is skipped.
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
            // Runs before the adjustor positions are read, so any change it makes to them shapes
            // this segment; previous and next are passed through as the line returned them.
            Helper.UpdateSmoothLineAdjustPosition(
                headLineControler,
                tailLineControler,
                previousLineControler,
                nextLineControler);

            // The head's right adjustor and the tail's left adjustor are the two control points,
            // read by CenterPosition rather than the AdjustPosition that RenderBezierLine uses.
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
            // A null brush strokes the path without filling the area under it.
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
            // Control points are the adjustors' AdjustPosition values, the head's right and the
            // tail's left, used without recomputation.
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
            // No segment is drawn for two controllers on the same X, such as the same frame, or
            // for points closer than MinRenderLineDistance.
            if (headLineControler.CenterPosition.X == tailLineControler.CenterPosition.X)
            {
                return;
            }
            if (Helper.GetPositionDistance(headLineControler.CenterPosition, tailLineControler.CenterPosition)
                < GraphSetting.MinRenderLineDistance)
            {
                return;
            }
            // The head controller decides the shape of the segment that leaves it; None or any
            // other value draws nothing.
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
                    // Smooth segments also need the controllers just before the head and just
                    // after the tail.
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
        /// Walks the controllers in order. Where one shares its frame with the next, only one of
        /// the pair is kept: the current one if selected, skipping the next, otherwise the current
        /// is dropped and the next is judged in turn. E.g. frames [A1 selected, B1, C2] give A, C,
        /// and [A1, B1, C2] give B, C. Equal frames must be adjacent for this to work. The walk
        /// only ends after keeping something, so the result is never empty when the line has
        /// controllers.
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
                    // Together with the loop's own increment, this skips the partner on the same
                    // frame.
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
            // Non-empty here, because the walk always keeps at least one controller, so the first
            // and last indices below are valid.
            System.Collections.Generic.List<LineControler> renderLineControlerGroup = GetRenderLineControlerGroup();

            // 首部水平線繪製
            RenderHeadLine(renderLineControlerGroup[0], drawingContext);
            // 尾部水平線繪製
            RenderTailLine(renderLineControlerGroup[renderLineControlerGroup.Count - 1], drawingContext);
            // Each segment pairs a kept controller with the next kept one; a single controller
            // draws only the extensions.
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

// Members of LineControl.2.cs that this file did not hold; LineControl.2.cs itself repeats this class and stays out of the build.
namespace CurveDataEditControlLib.Controls
{
	/// <summary>显示曲线的控件</summary>
	partial class LineControl : UserControl
	{

		#region 私有函数...

		#region 渲染平滑...
		/// <summary>
		/// For a Poly previous segment, a point at the previous controller's X but the head's Y
		/// stands in, so the incoming direction is horizontal.
		/// </summary>
		private Point[] GetSmoothLinePolyHeadAdjustPosition(Elements.LineControler headLineControler
			, Elements.LineControler tailLineControler, Elements.LineControler previousLineControler)
		{
			Point previousTailPosition = new Point(previousLineControler.CenterPosition.X, headLineControler.CenterPosition.Y);
			return Utils.Helper.GetSmoothLineAdjustPosition(previousTailPosition, headLineControler.CenterPosition, tailLineControler.CenterPosition);
		}

		/// <summary>
		/// For a Linear previous segment, the previous controller's center is the point before the
		/// head.
		/// </summary>
		private Point[] GetSmoothLineHeadLinearAdjustPosition(Elements.LineControler headLineControler
			, Elements.LineControler tailLineControler, Elements.LineControler previousLineControler)
		{
			return Utils.Helper.GetSmoothLineAdjustPosition(previousLineControler.CenterPosition, headLineControler.CenterPosition, tailLineControler.CenterPosition);
		}

		private Point[] GetSmoothLineHeadBezierAdjustPosition(Elements.LineControler headLineControler
			, Elements.LineControler tailLineControler, Elements.LineControler previousLineControler)
		{
			// For a Bezier previous segment, the previous controller's right adjustor takes the
			// place of the point before the head.
			Point previousTailPosition = previousLineControler.RightCurveAdjustor.CenterPosition;
			return Utils.Helper.GetSmoothLineAdjustPosition(previousTailPosition, headLineControler.CenterPosition, tailLineControler.CenterPosition);
		}

		/// <summary>
		/// Uses the same inputs as the Linear case.
		/// </summary>
		private Point[] GetSmoothLineHeadSmoothAdjustPosition(Elements.LineControler headLineControler
			, Elements.LineControler tailLineControler, Elements.LineControler previousLineControler)
		{
			return Utils.Helper.GetSmoothLineAdjustPosition(previousLineControler.CenterPosition, headLineControler.CenterPosition, tailLineControler.CenterPosition);
		}

		/// <summary>
		/// Sets the head's two adjustors from a point before the head, the head itself and the
		/// tail, taking result [0] for the left adjustor and [1] for the right.
		/// </summary>
		private void UpdateSmoothLineHeadAdjustPosition(Elements.LineControler headLineControler
			, Elements.LineControler tailLineControler, Elements.LineControler previousLineControler)
		{
			// One third of the horizontal span; e.g. head (0,0) and tail (90,30) give 30.
			double xd = (tailLineControler.CenterPosition.X - headLineControler.CenterPosition.X) / 3;

			Point[] adjustPositions = null;
			if (previousLineControler == null)
			{
				// With no previous controller, a ghost point one third of the span to the left, at
				// the head's Y, stands in; with the numbers above it is (-30,0).
				Point ghostHeadPosition = new Point(headLineControler.CenterPosition.X - xd, headLineControler.CenterPosition.Y);
				adjustPositions = Utils.Helper.GetSmoothLineAdjustPosition(ghostHeadPosition, headLineControler.CenterPosition, tailLineControler.CenterPosition);
			}
			else
			{
				// The previous controller's type picks how its position is projected; None matches
				// no case and leaves the result null.
				switch (previousLineControler.LineType)
				{
					case Utils.LineType.Poly:
						adjustPositions = GetSmoothLinePolyHeadAdjustPosition(headLineControler, tailLineControler, previousLineControler);
						break;
					case Utils.LineType.Linear:
						adjustPositions = GetSmoothLineHeadLinearAdjustPosition(headLineControler, tailLineControler, previousLineControler);
						break;
					case Utils.LineType.Bezier:
						adjustPositions = GetSmoothLineHeadBezierAdjustPosition(headLineControler, tailLineControler, previousLineControler);
						break;
					case Utils.LineType.Smooth:
						adjustPositions = GetSmoothLineHeadSmoothAdjustPosition(headLineControler, tailLineControler, previousLineControler);
						break;
				}
			}

			if (adjustPositions != null)
			{
				headLineControler.LeftCurveAdjustor.CenterPosition = adjustPositions[0];
				headLineControler.RightCurveAdjustor.CenterPosition = adjustPositions[1];
			}
			else
			{
				// A null result collapses both adjustors onto the head's center.
				headLineControler.LeftCurveAdjustor.CenterPosition = headLineControler.CenterPosition;
				headLineControler.RightCurveAdjustor.CenterPosition = headLineControler.CenterPosition;
			}
		}

		private Point[] GetSmoothLineTailBezierAdjustPosition(Elements.LineControler headLineControler
			, Elements.LineControler tailLineControler, Elements.LineControler nextLineControler)
		{
			// In the Bezier case, the tail's own right adjustor takes the place of the point after
			// the tail.
			Point nextHeadPosition = tailLineControler.RightCurveAdjustor.CenterPosition;
			return Utils.Helper.GetSmoothLineAdjustPosition(headLineControler.CenterPosition, tailLineControler.CenterPosition, nextHeadPosition);
		}

		private Point[] GetSmoothLineTailLinearAdjustPosition(Elements.LineControler headLineControler
			, Elements.LineControler tailLineControler, Elements.LineControler nextLineControler)
		{
			// The Linear and Smooth cases both use the next controller's center as the point after
			// the tail.
			return Utils.Helper.GetSmoothLineAdjustPosition(headLineControler.CenterPosition, tailLineControler.CenterPosition, nextLineControler.CenterPosition);
		}

		private Point[] GetSmoothLineTailPolyAdjustPosition(Elements.LineControler headLineControler
			, Elements.LineControler tailLineControler, Elements.LineControler nextLineControler)
		{
			// In the Poly case, a point at the next controller's X but the tail's Y is used,
			// giving a horizontal outgoing direction.
			Point nextHeadPosition = new Point(nextLineControler.CenterPosition.X, tailLineControler.CenterPosition.Y);
			return Utils.Helper.GetSmoothLineAdjustPosition(headLineControler.CenterPosition, tailLineControler.CenterPosition, nextHeadPosition);
		}

		private Point[] GetSmoothLineTailSmoothAdjustPosition(Elements.LineControler headLineControler
			, Elements.LineControler tailLineControler, Elements.LineControler nextLineControler)
		{
			return Utils.Helper.GetSmoothLineAdjustPosition(headLineControler.CenterPosition, tailLineControler.CenterPosition, nextLineControler.CenterPosition);
		}

		/// <summary>
		/// Tail counterpart of UpdateSmoothLineHeadAdjustPosition, but it writes only the tail's
		/// left adjustor from result [0] and leaves the right one unchanged.
		/// </summary>
		private void UpdateSmoothLineTailAdjustPosition(Elements.LineControler headLineControler
			, Elements.LineControler tailLineControler, Elements.LineControler nextLineControler)
		{
			double xd = (tailLineControler.CenterPosition.X - headLineControler.CenterPosition.X) / 3;

			Point[] adjustPositions = null;
			if (nextLineControler == null)
			{
				// Without a next controller, a ghost point one third of the span to the right, at
				// the tail's Y, stands in; head (0,0) and tail (90,30) give (120,30).
				Point ghostPosition = new Point(tailLineControler.CenterPosition.X + xd, tailLineControler.CenterPosition.Y);
				adjustPositions = Utils.Helper.GetSmoothLineAdjustPosition(headLineControler.CenterPosition, tailLineControler.CenterPosition, ghostPosition);
			}
			else
			{
				// Here the case is picked by the tail controller's own LineType, not by the next
				// controller's.
				switch (tailLineControler.LineType)
				{
					case Utils.LineType.Poly:
						adjustPositions = GetSmoothLineTailPolyAdjustPosition(headLineControler, tailLineControler, nextLineControler);
						break;
					case Utils.LineType.Linear:
						adjustPositions = GetSmoothLineTailLinearAdjustPosition(headLineControler, tailLineControler, nextLineControler);
						break;
					case Utils.LineType.Bezier:
						adjustPositions = GetSmoothLineTailBezierAdjustPosition(headLineControler, tailLineControler, nextLineControler);
						break;
					case Utils.LineType.Smooth:
						adjustPositions = GetSmoothLineTailSmoothAdjustPosition(headLineControler, tailLineControler, nextLineControler);
						break;
				}
			}

			if (adjustPositions != null)
			{
				tailLineControler.LeftCurveAdjustor.CenterPosition = adjustPositions[0];
			}
			else
			{
				// A null result, as for None, puts the left adjustor on the tail's center.
				tailLineControler.LeftCurveAdjustor.CenterPosition = tailLineControler.CenterPosition;
			}
		}

		/// <summary>
		/// Draws a cubic Bezier whose control points sit one third of the span in from each end, at
		/// that end's own Y, so the curve leaves and enters horizontally; e.g. head (0,0) and tail
		/// (90,30) give controls (30,0) and (60,30). Adjustors are neither read nor changed.
		/// </summary>
		private void RenderSmoothLine(DrawingContext drawingContext
			, Elements.LineControler headControler, Elements.LineControler tailControler)
		{
			double xd = (tailControler.CenterPosition.X - headControler.CenterPosition.X) / 3;
			Point headAdjustPosition = new Point(headControler.CenterPosition.X + xd, headControler.CenterPosition.Y);
			Point tailAdjustPosition = new Point(tailControler.CenterPosition.X - xd, tailControler.CenterPosition.Y);

			PathGeometry controlGeometry = new PathGeometry();
			PathFigure pointFigure = new PathFigure();

			pointFigure.StartPoint = headControler.CenterPosition;
			controlGeometry.Figures.Add(pointFigure);

			BezierSegment bezierSegment = new BezierSegment(headAdjustPosition, tailAdjustPosition, tailControler.CenterPosition, true);
			pointFigure.Segments.Add(bezierSegment);
			drawingContext.DrawGeometry(null, line.BorderPen, controlGeometry);
		}
		#endregion

		#endregion

	}
}
