/*
 * Draws a vertical guide line across the full height of the curve edit canvas at a given
 * horizontal render position. It stays hidden until UpdatePosition places it with Canvas.Left and
 * shows it. After that, CheckAndRefreshControl redraws it only while it is visible and its
 * position lies inside the horizontal viewport of the graph manager's scroll viewer. The graph
 * manager passed to the constructor supplies both the scroll viewer and the canvas height.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;

using CurveDataEditControlLib.Utils;
using CurveDataEditControlLib.Controls;
using CurveDataEditControlLib.Managers;

namespace CurveDataEditControlLib.Controls
{
    /// <summary>
    /// 矩形画布调整线
    /// </summary>
    class CanvasAdjustLineControl : UserControl
    {
        /// <summary>
        /// Render-space X last given to UpdatePosition; it is also the control's Canvas.Left and is
        /// used for the viewport test.
        /// </summary>
        private double renderX;

        private GraphManager currentGraphManager;

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="graphManager"></param>
        public CanvasAdjustLineControl(GraphManager graphManager)
        {
            currentGraphManager = graphManager;
            Init();
        }

        #region Init
        private void Init()
        {
            Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// 清空引用
        /// </summary>
        public void Uninit()
        {
            currentGraphManager = null;
        }
        #endregion

        #region Refresh
        /// <summary>
        /// 检查并刷新控件
        /// </summary>
        public void CheckAndRefreshControl()
        {
            if (Visibility != System.Windows.Visibility.Visible)
            {
                return;
            }

            ScrollViewer sv = currentGraphManager.CanvasScrollViewer;
            // Skips the redraw when the line is scrolled out of view, counting both edges as
            // inside. Example: with an offset of 200 and a viewport width of 500, a renderX from
            // 200 to 700 is redrawn.
            if (renderX < sv.HorizontalOffset || renderX > sv.HorizontalOffset + sv.ViewportWidth)
            {
                return;
            }

            InvalidateVisual();
        }
        #endregion

        #region Update
        /// <summary>
        /// 更新位置
        /// </summary>
        /// <param name="newRenderX"></param>
        public void UpdatePosition(double newRenderX)
        {
            this.renderX = newRenderX;
            Canvas.SetLeft(this, renderX);
            // Showing the line here is what lets later CheckAndRefreshControl calls redraw, since
            // they return early while it is hidden.
            Visibility = System.Windows.Visibility.Visible;

            InvalidateVisual();
        }
        #endregion

        #region Overrides
        protected override void OnRender(DrawingContext drawingContext)
        {
            // The line starts at the control's own origin, so its horizontal place comes only from
            // Canvas.Left, and its length follows the canvas's current ActualHeight.
            Point startPoint = new Point(0, 0);
            Point endPoint = new Point(0, currentGraphManager.CurveEditCanvas.ActualHeight);
            drawingContext.DrawLine(GraphSetting.LineControlerAdjustLinePen, startPoint, endPoint);
        }
        #endregion
    }
}
