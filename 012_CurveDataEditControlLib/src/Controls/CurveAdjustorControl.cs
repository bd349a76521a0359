/*
 * Draws the square handle of one curve adjustor as a fixed-size rectangle whose fill and border
 * reflect the adjustor's state. The geometry is built from GraphSetting.CurveAdjustorSize at
 * construction. On each render the control reads Activated and Selected from the adjustor and
 * picks the matching GraphSetting brush and pen, with Activated taking precedence over Selected.
 * The control starts hidden and non-focusable, and nothing in this class shows or positions it.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Controls;

using CurveDataEditControlLib.Elements;
using CurveDataEditControlLib.Managers;
using CurveDataEditControlLib.Utils;
using CurveDataEditControlLib.Controls;

namespace CurveDataEditControlLib.Controls
{
    /// <summary>
    /// 曲线调整器控件
    /// </summary>
    class CurveAdjustorControl : UserControl
    {
        private readonly CurveAdjustor curveAdjustor;

        /// <summary>
        /// Rectangle at the control's origin, sized to GraphSetting.CurveAdjustorSize. OnRender
        /// draws this geometry, so where the handle appears depends on where the control sits, not
        /// on the geometry.
        /// </summary>
        private RectangleGeometry renderGeometry;

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="curveAdjustor"></param>
        public CurveAdjustorControl(CurveAdjustor curveAdjustor)
        {
            this.curveAdjustor = curveAdjustor;

            Init();
        }

        #region Init
        private void Init()
        {
            InitRenderGeometry();
            Focusable = false;
            Visibility = Visibility.Hidden;
        }

        private void InitRenderGeometry()
        {
            // Reuses an existing geometry, so repeated calls only resize it to the current
            // setting.
            if (renderGeometry == null)
            {
                renderGeometry = new RectangleGeometry();
            }

            Rect r = new Rect(GraphSetting.CurveAdjustorSize);
            renderGeometry.Rect = r;
        }
        #endregion

        #region Render
        private Brush GetBackgroundBrush()
        {
            // Activated is checked first, so an adjustor that is both activated and selected gets
            // the activated brush; GetBorderPen uses the same order.
            if (curveAdjustor.Activated)
            {
                return GraphSetting.CurveAdjustorBackgroundActivatedBrush;
            }
            else if (curveAdjustor.Selected)
            {
                return GraphSetting.CurveAdjustorBackgroundSelectedBrush;
            }
            else
            {
                return GraphSetting.CurveAdjustorBackgroundNormalBrush;
            }
        }

        private Pen GetBorderPen()
        {
            if (curveAdjustor.Activated)
            {
                return GraphSetting.CurveAdjustorBorderActivatedPen;
            }
            else if (curveAdjustor.Selected)
            {
                return GraphSetting.CurveAdjustorBorderSelectedPen;
            }
            else
            {
                return GraphSetting.CurveAdjustorBorderNormalPen;
            }
        }

        /// <summary>
        /// 绘制调整控件矩形
        /// </summary>
        /// <param name="drawingContext"></param>
        private void RenderAdjustRect(DrawingContext drawingContext)
        {
            // Only selected adjustors get this rectangle. Unlike OnRender, it uses a plain white
            // fill and places the rectangle at the adjustor's own Position rather than at the
            // control origin.
            if (!curveAdjustor.Selected)
            {
                return;
            }

            Brush backgroundBrush = Brushes.White;
            Pen borderPen = GetBorderPen();

            Point p = curveAdjustor.Position;
            Rect rect = new Rect(p, GraphSetting.CurveAdjustorSize);
            drawingContext.DrawRectangle(backgroundBrush, borderPen, rect);
        }
        #endregion

        #region Overrides
        /// <summary>
        /// Brush and pen are read again on every render, so a state change appears once the control
        /// is invalidated.
        /// </summary>
        protected override void OnRender(DrawingContext drawingContext)
        {
            Brush backgroundBrush = GetBackgroundBrush();
            Pen borderPen = GetBorderPen();
            drawingContext.DrawGeometry(backgroundBrush, borderPen, renderGeometry);
        }
        #endregion
    }
}
