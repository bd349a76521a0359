/*
 * Draws one line controller as a fixed-size rectangle whose fill and border follow its state.
 * Activated takes precedence over Selected, and the normal look is the fallback. When the
 * controller is selected and its LineType is Bezier, lines from its left and right adjustors to
 * its center are drawn over the box. Canvas positions become this control's coordinates by
 * subtracting the controller's Position and adding GraphSetting.EmptyPoint.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using CurveDataEditControlLib.Utils;
using CurveDataEditControlLib.Elements;

namespace CurveDataEditControlLib.Controls
{
    // Normalized : 普通
    // Activated : 被鼠標選中
    // Selected : 可操作
    internal class LineControlerControl : UserControl
    {
        private readonly LineControler lineControler;
        /// <summary>
        /// Created once and reused; its rectangle starts at the local origin with the size
        /// GraphSetting.LineControlerSize.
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
            Focusable = false;
        }

        private void InitRenderGeometry()
        {
            // Later calls reuse the existing geometry and only reset its rectangle.
            if (renderGeometry == null)
            {
                renderGeometry = new RectangleGeometry();
            }
            Rect renderRect = new Rect(GraphSetting.LineControlerSize);
            renderGeometry.Rect = renderRect;
        }

        private Brush GetBackgroundBrush()
        {
            // 被鼠標選中
            if (lineControler.Activated == true)
            {
                return GraphSetting.LineControlerBackgroundActivatedBrush;
            }
            // 已被選取
            if (lineControler.Selected == true)
            {
                return GraphSetting.LineControlerBackgroundSelectedBrush;
            }
            // 正常顯示
            return GraphSetting.LineControlerBackgroundNormalBrush;
        }

        private Pen GetBorderPen()
        {
            // 被鼠標選中
            if (lineControler.Activated == true)
            {
                return GraphSetting.LineControlerBorderActivatedPen;
            }
            // 已被選取
            if (lineControler.Selected == true)
            {
                return GraphSetting.LineControlerBorderSelectedPen;
            }
            // 正常顯示
            return GraphSetting.LineControlerBorderNormalPen;
        }

        private void RenderLineControler(DrawingContext drawingContext)
        {
            Brush backgroundBrush = GetBackgroundBrush();
            Pen renderPen = GetBorderPen();
            drawingContext.DrawGeometry(backgroundBrush, renderPen, renderGeometry);
        }

        private void RenderCurveAdjustorConnectLine(DrawingContext drawingContext)
        {
            // 如果線控制器未被選取/線不為貝茲曲線時，不進行渲染
            if (lineControler.Selected == false
                || lineControler.LineType != LineType.Bezier)
            {
                return;
            }

            // Each offset from Position turns a canvas point into a local one; e.g. a center 5
            // right of Position lands 5 right of EmptyPoint.
            Point point1
                = GraphSetting.EmptyPoint
                + (lineControler.LeftCurveAdjustor.CenterPosition
                    - lineControler.Position);
            Point point2 
                = GraphSetting.EmptyPoint
                + (lineControler.RightCurveAdjustor.CenterPosition
                    - lineControler.Position);
            Point point3
                = GraphSetting.EmptyPoint
                + (lineControler.CenterPosition
                    - lineControler.Position);
            // Each handle connects to the center, not to the other handle.
            drawingContext.DrawLine(
                GraphSetting.CurveAdjustorConnectLineBorderPen,
                point1,
                point3);
            drawingContext.DrawLine(
                GraphSetting.CurveAdjustorConnectLineBorderPen,
                point2,
                point3);
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            // The box is drawn first so the handle lines stay visible over it.
            RenderLineControler(drawingContext);
            RenderCurveAdjustorConnectLine(drawingContext);
        }
    }
}
