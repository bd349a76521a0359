/*
 * Draws one line control point as a WPF element: a fixed-size rectangle filled and outlined
 * according to the point's activated or selected state, and, for a selected Bezier point, two
 * connector lines from the point's center to its left and right curve adjustors. The owning
 * LineControler places the control on the canvas at its top-left Position, so every coordinate is
 * turned into local space by subtracting that Position. Nothing is cached except the rectangle
 * geometry; each render reads the element's current state, and redraws happen when the element
 * calls InvalidateVisual.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using CurveDataEditControlLib.Utils;
using CurveDataEditControlLib.Elements;

namespace CurveDataEditControlLib.Controls
{
    /// <summary>
    /// LineControler：用于显示Line上的控制点
    /// </summary>
    internal class LineControlerControl : UserControl
    {
        /// <summary>
        /// Source of all state and positions read during rendering; this control keeps nothing else
        /// of its own.
        /// </summary>
        private readonly LineControler lineControler;

        /// <summary>
        /// Created once and reused on every render; it covers the control's local area starting at
        /// its top-left corner.
        /// </summary>
        private RectangleGeometry renderGeometry;

        public LineControlerControl(LineControler lineControler)
        {
            this.lineControler = lineControler;

            Init();
        }

        private void Init()
        {
            InitRenderGeometry();

            // Keeps keyboard focus from landing on the point's control.
            Focusable = false;
        }

        /// <summary>
        /// 初始化renderGeometry
        /// </summary>
        private void InitRenderGeometry()
        {
            // The null check lets this run again to resize the existing geometry rather than
            // replace it.
            if (renderGeometry == null)
            {
                renderGeometry = new RectangleGeometry();
            }
            // The Rect(Size) constructor puts the top-left at (0,0), matching the control's local
            // origin.
            Rect renderRect = new Rect(GraphSetting.LineControlerSize);
            renderGeometry.Rect = renderRect;
        }

        /// <summary>
        /// 获取背景画刷
        /// </summary>
        /// <returns>返回背景画刷</returns>
        private Brush GetBackgroundBrush()
        {
            // Activated wins over Selected, so a point that is both activated and selected gets
            // the activated brush.
            if (lineControler.Activated)
            {
                return GraphSetting.LineControlerBackgroundActivatedBrush;
            }
            else if (lineControler.Selected)
            {
                return GraphSetting.LineControlerBackgroundSelectedBrush;
            }
            return GraphSetting.LineControlerBackgroundNormalBrush;
        }

        /// <summary>
        /// 获取边框画笔
        /// </summary>
        /// <returns>返回边框画笔</returns>
        private Pen GetBorderPen()
        {
            if (lineControler.Activated)
            {
                return GraphSetting.LineControlerBorderActivatedPen;
            }
            else if (lineControler.Selected)
            {
                return GraphSetting.LineControlerBorderSelectedPen;
            }
            return GraphSetting.LineControlerBorderNormalPen;
        }

        /// <summary>
        /// 绘制LineControler
        /// </summary>
        /// <param name="drawingContext">绘图用具</param>
        private void RenderLineControler(DrawingContext drawingContext)
        {
            Brush backgroundBrush = GetBackgroundBrush();
            Pen borderPen = GetBorderPen();
            drawingContext.DrawGeometry(backgroundBrush, borderPen, renderGeometry);
        }

        /// <summary>
        /// 绘制连接左右控制器与线条控制器的线条
        /// </summary>
        /// <param name="drawingContext"></param>
        private void RenderCurveAdjustorConnectLine(DrawingContext drawingContext)
        {
            // Same condition the element uses to show its adjustors (apart from visibility), so
            // connectors appear only when the adjustors can.
            if (!lineControler.Selected || lineControler.LineType != LineType.Bezier)
            {
                return;
            }

            // Each center becomes a local point by adding its offset from Position to
            // GraphSetting.EmptyPoint; e.g. center (100,50) with Position (95,45) gives an offset
            // of (5,5).
            Point leftCurveAdjustorCenter = GraphSetting.EmptyPoint + (lineControler.LeftCurveAdjustor.CenterPosition - lineControler.Position);
            Point rightCurveAdjustorCenter = GraphSetting.EmptyPoint + (lineControler.RightCurveAdjustor.CenterPosition - lineControler.Position);
            Point CurveAdjustorCenter = GraphSetting.EmptyPoint + (lineControler.CenterPosition - lineControler.Position);

            drawingContext.DrawLine(GraphSetting.CurveAdjustorConnectLineBorderPen, leftCurveAdjustorCenter, CurveAdjustorCenter);
            drawingContext.DrawLine(GraphSetting.CurveAdjustorConnectLineBorderPen, rightCurveAdjustorCenter, CurveAdjustorCenter);
        }

        /// <summary>
        /// OnRender
        /// </summary>
        /// <param name="drawingContext">绘图用具</param>
        protected override void OnRender(DrawingContext drawingContext)
        {
            // The rectangle is drawn first so the connector lines paint over it.
            RenderLineControler(drawingContext);
            RenderCurveAdjustorConnectLine(drawingContext);
        }
    }
}
