/*
 * Draws one curve as a WPF element. On each render it first reduces the curve's ordered control
 * points to the ones that will be drawn. It then draws dashed horizontal extensions from the
 * viewport's left edge to the first point and from the last point to the viewport's right edge.
 * Finally it draws every consecutive pair as a segment whose shape comes from the head point's
 * LineType: Linear is a straight line, Poly a horizontal-then-vertical step, Bezier a cubic curve
 * through the stored adjustor AdjustPositions, and Smooth a cubic curve whose handles are
 * recomputed from neighbouring points and written back into the adjustors' CenterPosition. Apart
 * from the Line it is given, the control keeps no state of its own.
 */
using System.Collections.Generic;

using System.Windows.Controls;
using System.Windows.Media;
using System.Windows;

namespace CurveDataEditControlLib.Controls
{
	/// <summary>显示曲线的控件</summary>
	class LineControl : UserControl
	{
		#region 成员变量...
		/// <summary>
		/// The curve whose control points, pens and scroll viewer every render reads; it is set
		/// once in the constructor.
		/// </summary>
		private readonly Elements.Line line;
		#endregion

		#region 构造函数...
		public LineControl(Elements.Line line)
		{
			this.line = line;

			Init();
		}
		#endregion

		#region 私有函数...

		/// <summary>初始化界面元素</summary>
		private void Init()
		{
			// 不需要焦点
			Focusable = false;
		}

		/// <summary>渲染直线</summary>
		private void RenderLinearLine(DrawingContext drawingContext
			, Elements.LineControler headControler, Elements.LineControler tailControler)
		{			
			// A straight segment between the two control-point centres, drawn with the solid
			// border pen.
			drawingContext.DrawLine(line.BorderPen, headControler.CenterPosition, tailControler.CenterPosition);
		}

		private void RenderPolyLine(DrawingContext drawingContext
			, Elements.LineControler headControler, Elements.LineControler tailControler)
		{			
			// Corner of the step is the tail's X at the head's Y, so the line runs horizontally
			// first and then vertically; head (10,50) and tail (40,20) give corner (40,50).
			Point adjustPosition = new Point(tailControler.CenterPosition.X, headControler.CenterPosition.Y);
			drawingContext.DrawLine(line.BorderPen, headControler.CenterPosition, adjustPosition);
			// When both points share a Y the corner equals the tail, so the vertical stroke is
			// skipped instead of being drawn with zero length.
			if (adjustPosition.Y != tailControler.CenterPosition.Y)
			{
				drawingContext.DrawLine(line.BorderPen, adjustPosition, tailControler.CenterPosition);
			}
		}

		#region 渲染平滑...
		private Point[] GetSmoothLinePolyHeadAdjustPosition(Elements.LineControler headLineControler
			, Elements.LineControler tailLineControler, Elements.LineControler previousLineControler)
		{
			// A Poly segment before the head reaches it horizontally, so the incoming neighbour is
			// taken as the previous point's X at the head's Y, not the previous point itself.
			Point previousTailPosition = new Point(previousLineControler.CenterPosition.X, headLineControler.CenterPosition.Y);
			return Utils.Helper.GetSmoothLineAdjustPosition(previousTailPosition, headLineControler.CenterPosition, tailLineControler.CenterPosition);
		}

		private Point[] GetSmoothLineHeadLinearAdjustPosition(Elements.LineControler headLineControler
			, Elements.LineControler tailLineControler, Elements.LineControler previousLineControler)
		{
			// A Linear segment before the head uses the previous control point itself as the
			// incoming neighbour.
			return Utils.Helper.GetSmoothLineAdjustPosition(previousLineControler.CenterPosition, headLineControler.CenterPosition, tailLineControler.CenterPosition);
		}

		private Point[] GetSmoothLineHeadBezierAdjustPosition(Elements.LineControler headLineControler
			, Elements.LineControler tailLineControler, Elements.LineControler previousLineControler)
		{
			// A Bezier segment before the head uses the previous point's right adjustor centre as
			// the incoming neighbour.
			Point previousTailPosition = previousLineControler.RightCurveAdjustor.CenterPosition;
			return Utils.Helper.GetSmoothLineAdjustPosition(previousTailPosition, headLineControler.CenterPosition, tailLineControler.CenterPosition);
		}

		private Point[] GetSmoothLineHeadSmoothAdjustPosition(Elements.LineControler headLineControler
			, Elements.LineControler tailLineControler, Elements.LineControler previousLineControler)
		{
			return Utils.Helper.GetSmoothLineAdjustPosition(previousLineControler.CenterPosition, headLineControler.CenterPosition, tailLineControler.CenterPosition);
		}

		/// <summary>
		/// Recomputes both adjustors of the head point from an incoming neighbour, the head and the
		/// tail; the first returned point becomes the left adjustor and the second the right.
		/// </summary>
		private void UpdateSmoothLineHeadAdjustPosition(Elements.LineControler headLineControler
			, Elements.LineControler tailLineControler, Elements.LineControler previousLineControler)
		{
			// One third of this segment's horizontal span, used only to place a ghost neighbour
			// when there is no previous point.
			double xd = (tailLineControler.CenterPosition.X - headLineControler.CenterPosition.X) / 3;

			Point[] adjustPositions = null;
			if (previousLineControler == null)
			{
				// The first point of the curve has no previous point, so a ghost is placed xd to
				// its left at the same Y; head (30,10) and tail (60,40) give xd = 10 and ghost
				// (20,10).
				Point ghostHeadPosition = new Point(headLineControler.CenterPosition.X - xd, headLineControler.CenterPosition.Y);
				adjustPositions = Utils.Helper.GetSmoothLineAdjustPosition(ghostHeadPosition, headLineControler.CenterPosition, tailLineControler.CenterPosition);
			}
			else
			{
				// The incoming neighbour depends on the type of the segment that ends at the head,
				// which is the previous point's LineType.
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

			// adjustPositions stays null when the previous LineType matches none of the four
			// cases, and then both adjustors collapse onto the head point.
			if (adjustPositions != null)
			{
				headLineControler.LeftCurveAdjustor.CenterPosition = adjustPositions[0];
				headLineControler.RightCurveAdjustor.CenterPosition = adjustPositions[1];
			}
			else
			{
				headLineControler.LeftCurveAdjustor.CenterPosition = headLineControler.CenterPosition;
				headLineControler.RightCurveAdjustor.CenterPosition = headLineControler.CenterPosition;
			}
		}

		private Point[] GetSmoothLineTailBezierAdjustPosition(Elements.LineControler headLineControler
			, Elements.LineControler tailLineControler, Elements.LineControler nextLineControler)
		{
			// When the tail starts a Bezier segment, the tail's current right adjustor centre
			// stands in for the next neighbour.
			Point nextHeadPosition = tailLineControler.RightCurveAdjustor.CenterPosition;
			return Utils.Helper.GetSmoothLineAdjustPosition(headLineControler.CenterPosition, tailLineControler.CenterPosition, nextHeadPosition);
		}

		private Point[] GetSmoothLineTailLinearAdjustPosition(Elements.LineControler headLineControler
			, Elements.LineControler tailLineControler, Elements.LineControler nextLineControler)
		{
			return Utils.Helper.GetSmoothLineAdjustPosition(headLineControler.CenterPosition, tailLineControler.CenterPosition, nextLineControler.CenterPosition);
		}

		private Point[] GetSmoothLineTailPolyAdjustPosition(Elements.LineControler headLineControler
			, Elements.LineControler tailLineControler, Elements.LineControler nextLineControler)
		{
			// A Poly segment leaves the tail horizontally, so the next neighbour is the next
			// point's X at the tail's Y.
			Point nextHeadPosition = new Point(nextLineControler.CenterPosition.X, tailLineControler.CenterPosition.Y);
			return Utils.Helper.GetSmoothLineAdjustPosition(headLineControler.CenterPosition, tailLineControler.CenterPosition, nextHeadPosition);
		}

		private Point[] GetSmoothLineTailSmoothAdjustPosition(Elements.LineControler headLineControler
			, Elements.LineControler tailLineControler, Elements.LineControler nextLineControler)
		{
			return Utils.Helper.GetSmoothLineAdjustPosition(headLineControler.CenterPosition, tailLineControler.CenterPosition, nextLineControler.CenterPosition);
		}

		/// <summary>
		/// Recomputes only the tail's left adjustor; the tail's right adjustor is not written here.
		/// </summary>
		private void UpdateSmoothLineTailAdjustPosition(Elements.LineControler headLineControler
			, Elements.LineControler tailLineControler, Elements.LineControler nextLineControler)
		{
			// As on the head side, this is one third of the segment's horizontal span, used for
			// the ghost neighbour after the last point.
			double xd = (tailLineControler.CenterPosition.X - headLineControler.CenterPosition.X) / 3;

			Point[] adjustPositions = null;
			if (nextLineControler == null)
			{
				// The last point has no next point, so a ghost is placed xd to its right at the
				// same Y.
				Point ghostPosition = new Point(tailLineControler.CenterPosition.X + xd, tailLineControler.CenterPosition.Y);
				adjustPositions = Utils.Helper.GetSmoothLineAdjustPosition(headLineControler.CenterPosition, tailLineControler.CenterPosition, ghostPosition);
			}
			else
			{
				// The branch follows the tail's own LineType, which is the type of the segment
				// leaving the tail toward the next point.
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
				// Only the first returned point, the left handle, is used for the tail.
				tailLineControler.LeftCurveAdjustor.CenterPosition = adjustPositions[0];
			}
			else
			{
				tailLineControler.LeftCurveAdjustor.CenterPosition = tailLineControler.CenterPosition;
			}
		}

		private void RenderSmoothLine(DrawingContext drawingContext
			,Elements.LineControler headLineControler
			, Elements.LineControler tailLineControler
			, Elements.LineControler previousLineControler
			, Elements.LineControler nextLineControler)
		{
			// The head's right adjustor and the tail's left adjustor must be updated before they
			// are read below as the two Bezier control points.
			UpdateSmoothLineHeadAdjustPosition(headLineControler, tailLineControler, previousLineControler);
			UpdateSmoothLineTailAdjustPosition(headLineControler, tailLineControler, nextLineControler);

			Point headAdjustPosition = headLineControler.RightCurveAdjustor.CenterPosition;
			Point tailAdjustPosition = tailLineControler.LeftCurveAdjustor.CenterPosition;

			// Builds a one-segment path that starts at the head centre and curves to the tail
			// centre; the null brush means it is only stroked, never filled.
			PathGeometry controlGeometry = new PathGeometry();
			PathFigure pointFigure = new PathFigure();

			pointFigure.StartPoint = headLineControler.CenterPosition;
			controlGeometry.Figures.Add(pointFigure);

			BezierSegment bezierSegment = new BezierSegment(headAdjustPosition, tailAdjustPosition, tailLineControler.CenterPosition, true);
			pointFigure.Segments.Add(bezierSegment);
			drawingContext.DrawGeometry(null, line.BorderPen, controlGeometry);
		}

		/// <summary>
		/// Flat handles placed one third of the horizontal span in from each end at that end's Y;
		/// head (0,0) and tail (90,30) give xd = 30 and handles (30,0) and (60,30).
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

		private void RenderBezierLine(DrawingContext drawingContext
			, Elements.LineControler headControler, Elements.LineControler tailControler)
		{
			PathGeometry controlGeometry = new PathGeometry();
			PathFigure pointFigure = new PathFigure();

			pointFigure.StartPoint = headControler.CenterPosition;
			controlGeometry.Figures.Add(pointFigure);

			// Bezier handles are read from the adjustors' AdjustPosition as stored and are not
			// recomputed here.
			BezierSegment bezierSegment = new BezierSegment
			(
				headControler.RightCurveAdjustor.AdjustPosition
				, tailControler.LeftCurveAdjustor.AdjustPosition
				, tailControler.CenterPosition
				, true
			);
			pointFigure.Segments.Add(bezierSegment);
			drawingContext.DrawGeometry(null, line.BorderPen, controlGeometry);
		}

		private void RenderLine(DrawingContext drawingContext, Elements.LineControler headLineControler, Elements.LineControler tailLineControler)
		{
			// 起始点和结束点的X坐标一样则不绘制
			if (headLineControler.CenterPosition.X == tailLineControler.CenterPosition.X)
			{
				return;
			}

			// A second guard: a segment whose GetPositionDistance result is below
			// MinRenderLineDistance is skipped.
			double disX = Utils.Helper.GetPositionDistance(headLineControler.CenterPosition, tailLineControler.CenterPosition);
			if (disX < Utils.GraphSetting.MinRenderLineDistance)
			{
				return;
			}

			// The segment shape follows the head's LineType, and a LineType outside the four cases
			// draws nothing.
			switch (headLineControler.LineType)
			{
				case Utils.LineType.Linear:
					{
						RenderLinearLine(drawingContext, headLineControler, tailLineControler);
					} break;

				case Utils.LineType.Poly:
					{
						RenderPolyLine(drawingContext, headLineControler, tailLineControler);
					}break;

				case Utils.LineType.Bezier:
					{
						RenderBezierLine(drawingContext, headLineControler, tailLineControler);
					} break;

				case Utils.LineType.Smooth:
					{
						// Smooth handles need both neighbours; a null neighbour at either end of
						// the curve is replaced by a ghost point in the update methods.
						Elements.LineControler previousLineControler = line.GetPreviousLineControler(headLineControler);
						Elements.LineControler nextLineControler = line.GetNextLineControler(tailLineControler);
						RenderSmoothLine(drawingContext, headLineControler, tailLineControler, previousLineControler, nextLineControler);
					} break;
			}
		}

		/// <summary>渲染头部的直线</summary>
		private void RenderHeadLine(Elements.LineControler headLineControler, DrawingContext drawingContext)
		{
			// 当前位于视口的面板
			ScrollViewer scrollViewer = line.CurrentGraphManager.CanvasScrollViewer;

			#region // 如果在垂直的方向上没有占领面板则不能进行渲染...
			// Nothing is drawn when the head's Y lies outside the visible band from VerticalOffset
			// to VerticalOffset plus ViewportHeight.
			if (headLineControler.CenterPosition.Y < scrollViewer.VerticalOffset || headLineControler.CenterPosition.Y > scrollViewer.VerticalOffset + scrollViewer.ViewportHeight)
			{
				return;
			}
			#endregion

			#region // 如果，头部控制点位于左方向的面板以外，则不渲染...
			// Only the left edge is checked here, so a head beyond the right edge still gets a
			// dash across the whole viewport width.
			if (headLineControler.CenterPosition.X < scrollViewer.HorizontalOffset)
			{
				return;
			}
			#endregion

			// 直线头部位于左边界的扩展后的坐标
			Point startRenderPosition = new Point(scrollViewer.HorizontalOffset, headLineControler.CenterPosition.Y);

			Point tailPosition = headLineControler.CenterPosition;
			// The extension uses the dashed pen, which sets it apart from the solid segments.
			drawingContext.DrawLine(line.BorderDashPen, startRenderPosition, tailPosition);
		}

		/// <summary>渲染尾部的直线</summary>
		private void RenderTailLine(Elements.LineControler tailLineControler, DrawingContext drawingContext)
		{
			// 当前位于视口的面板
			ScrollViewer scrollViewer = line.CurrentGraphManager.CanvasScrollViewer;

			// 尾部控制点的位置
			Point tailPosition = tailLineControler.CenterPosition;

			#region // 如果在垂直的方向上没有占领面板则不能进行渲染...
			if (tailPosition.Y < scrollViewer.VerticalOffset || tailPosition.Y > scrollViewer.VerticalOffset + scrollViewer.ViewportHeight)
			{
				return;
			}
			#endregion

			#region // 如果尾部控制点位于水平方向的面板以外，则不渲染...
			// Unlike the head, the tail must lie within the viewport horizontally on both sides.
			if (tailPosition.X < scrollViewer.HorizontalOffset || tailPosition.X > scrollViewer.HorizontalOffset + scrollViewer.ViewportWidth)
			{
				return;
			}
			#endregion

			// 直线开始渲染的坐标
			Point startRenderPosition = tailPosition;

			// 直线最后渲染的阶段的坐标
			Point endRenderPosition = new Point(scrollViewer.HorizontalOffset + scrollViewer.ViewportWidth, tailLineControler.CenterPosition.Y);

			// The dash runs at the tail's Y from the tail to the viewport's right edge.
			drawingContext.DrawLine(line.BorderDashPen, startRenderPosition, endRenderPosition);
		}

		/// <summary>
		/// Keeps the last point, and keeps every point whose next point has a different Frame. When
		/// two neighbours share a Frame, the first is kept only if Selected, and the second is then
		/// skipped. For frames [1,2,2,3] with index 1 unselected this yields indices 0, 2 and 3;
		/// with index 1 selected it yields 0, 1 and 3.
		/// </summary>
		private List<Elements.LineControler> GetRenderLineControlerGroup()
		{
			// 要渲染的线条控制点集合
			List<Elements.LineControler> renderLineControlerGroup = new List<Elements.LineControler>();

			for (int i = 0; i < line.LineControlerGroup.Count; ++i)
			{
				// 如果是最后一个控制点则直接将其加到集合中
				if (i == line.LineControlerGroup.Count - 1)
				{
					renderLineControlerGroup.Add(line.LineControlerGroup[i]);
					break;
				}

				// 其他控制点
				Elements.LineControler currentLineControler = line.LineControlerGroup[i];
				Elements.LineControler nextLineControler = line.LineControlerGroup[i + 1];
				if (currentLineControler.Frame != nextLineControler.Frame)
				{
					renderLineControlerGroup.Add(currentLineControler);
				}
				else if(currentLineControler.Selected)
				{
					renderLineControlerGroup.Add(currentLineControler);
					// This increment together with the loop's own increment skips the same-frame
					// partner, even when that partner is the last point.
					++i;
				}
			}

			return renderLineControlerGroup;
		}

		/// <summary>渲染曲线</summary>
		private void RenderLine(DrawingContext drawingContext)
		{
			// An empty curve draws nothing and returns before the list is indexed at [0].
			if(line.LineControlerGroup.Count == 0)
			{
				return;
			}

			List<Elements.LineControler> renderLineControlerGroup = GetRenderLineControlerGroup();

			// 渲染头部的线条
			RenderHeadLine(renderLineControlerGroup[0], drawingContext);

			// 渲染尾部的线条
			RenderTailLine(renderLineControlerGroup[renderLineControlerGroup.Count - 1], drawingContext);

			// 渲染中间的曲线
			for (int i = 0; i < renderLineControlerGroup.Count - 1; ++i)
			{
				// Each consecutive pair of kept points forms one segment, from head to tail.
				Elements.LineControler headLineControler = renderLineControlerGroup[i];
				Elements.LineControler tailLineControler = renderLineControlerGroup[i + 1];
				RenderLine(drawingContext, headLineControler, tailLineControler);
			}
		}
		#endregion

		#region 重写函数...
		/// <summary>OnRender事件，主要用于渲染曲线</summary>
		protected override void OnRender(DrawingContext drawingContext)
		{
			// Each render redraws the whole curve from the current control points.
			RenderLine(drawingContext);
		}
		#endregion
	}
}
