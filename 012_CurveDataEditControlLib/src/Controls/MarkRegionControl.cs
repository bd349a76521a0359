/*
 * Shades the parts of the visible canvas that lie outside a marked frame range. One rectangle runs
 * from the viewport's left edge up to the begin frame, and another runs from the end frame to the
 * viewport's right edge. At render time both sides read the begin and end frames, the enable flag
 * and the scroll viewer from the shared GraphManager. Each side is skipped on its own when its
 * frame is unset.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using CurveDataEditControlLib.Managers;
using CurveDataEditControlLib.Utils;

namespace CurveDataEditControlLib.Controls
{
    /// <summary>
    /// 标记区域控件
    /// </summary>
    internal class MarkRegionControl : UserControl
    {
        /// <summary>
        /// 绘图管理器
        /// </summary>
        private GraphManager _graphManager;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="graphManager">绘图管理器</param>
        public MarkRegionControl(GraphManager graphManager)
        {
            _graphManager = graphManager;

            Init();
        }

        #region init
        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            // The control-level opacity dims everything the control draws. Z-index 2 places it
            // above panel siblings with a lower z-index, so the shading lies over whatever is
            // beneath it.
            this.Opacity = GraphSetting.CanvasMarkRegionOpacity;
            Panel.SetZIndex(this, 2);
        }
        #endregion

        #region render
        /// <summary>
        /// 渲染左边的标记区域
        /// </summary>
        /// <param name="drawingContext"></param>
        /// <param name="scrollViewer"></param>
        private void RenderLeftMarkRegion(DrawingContext drawingContext, ScrollViewer scrollViewer)
        {
            if (!_graphManager.MarkRegionBeginFrame.HasValue)
            {
                return;
            }

            // The strip runs from the left edge of the visible area to the begin frame's X. For
            // example, HorizontalOffset 200 and markRegionX 350 give a rectangle at x 200 with
            // width 150. If the begin frame is at or left of the visible edge, nothing is drawn.
            double markRegionX = Helper.Frame2RenderX(_graphManager, _graphManager.MarkRegionBeginFrame.Value);
            double beginX = scrollViewer.HorizontalOffset;
            if(markRegionX > beginX)
            {
                Rect rect = new Rect(beginX, scrollViewer.VerticalOffset, markRegionX - beginX, scrollViewer.ViewportHeight);
                drawingContext.DrawRectangle(GraphSetting.MarkRegionBackgroundBrush, null, rect);
            }
        }

        /// <summary>
        /// 渲染右边的标记区域
        /// </summary>
        /// <param name="drawingContext"></param>
        /// <param name="scrollViewer"></param>
        private void RenderRightMarkRegion(DrawingContext drawingContext, ScrollViewer scrollViewer)
        {
            if (!_graphManager.MarkRegionEndFrame.HasValue)
            {
                return;
            }

            double markRegionX = Helper.Frame2RenderX(_graphManager, _graphManager.MarkRegionEndFrame.Value);
            // This is the right edge of the visible area. With HorizontalOffset 200 and
            // ViewportWidth 500 it is 700, so an end frame at X 600 gives a strip 100 wide, and
            // one at or beyond 700 gives none.
            double endX = scrollViewer.HorizontalOffset + scrollViewer.ViewportWidth;
            if (markRegionX < endX)
            {
                Rect rect = new Rect(markRegionX, scrollViewer.VerticalOffset, endX - markRegionX, scrollViewer.ViewportHeight);
                drawingContext.DrawRectangle(GraphSetting.MarkRegionBackgroundBrush, null, rect);
            }
        }

        /// <summary>
        /// 渲染背景
        /// </summary>
        /// <param name="drawingContext"></param>
        private void RenderBackground(DrawingContext drawingContext)
        {
            ScrollViewer scrollViewer = _graphManager.CanvasScrollViewer;
            RenderLeftMarkRegion(drawingContext, scrollViewer);
            RenderRightMarkRegion(drawingContext, scrollViewer);
        }

        /// <summary>
        /// 渲染
        /// </summary>
        /// <param name="drawingContext"></param>
        protected override void OnRender(DrawingContext drawingContext)
        {
            // When marking is disabled nothing is drawn, even if the begin or end frame is set.
            if (!_graphManager.EnableMarkRegion)
            {
                return;
            }

            RenderBackground(drawingContext);
        }
        #endregion
    }
}
