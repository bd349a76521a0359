/*
 * Shades the visible parts of the sequence that lie outside the mark region, using
 * semi-transparent rectangles that ignore hit tests. Each side is drawn only when its frame is set
 * and the edge falls inside the viewport. The rectangles use the scroll viewer's offsets, so they
 * are placed in scrolled content coordinates. Nothing is drawn while EnableMarkRegion is false.
 */
using AnimationTimeShaftControlLib.Managers;
using AnimationTimeShaftControlLib.Utils;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
namespace AnimationTimeShaftControlLib.Controls
{
    internal class MarkRegionControl:UserControl
    {
        private GraphManager _graphManager = null;
        public MarkRegionControl(GraphManager graphManager)
        {
            _graphManager = graphManager;
            Init();
        }

        private void Init()
        {
            Opacity = GraphSetting.CanvasMarkRegionOpacity;
            // Mouse input passes through to the layers below, so the shading never blocks clicks.
            IsHitTestVisible = false;
            Panel.SetZIndex(this, 3);
        }

        private void RenderLeftMarkRegion(DrawingContext drawingContext,ScrollViewer scrollViewer)
        {
            //左侧标记背景
            if (!_graphManager.MarkRegionBeginFrame.HasValue) { return; }
            // Converts the begin frame into a horizontal render position.
            double leftMarkX = Helper.Frame2RenderValue(_graphManager, _graphManager.MarkRegionBeginFrame.Value);
            double scrollViewerOffsetX = scrollViewer.HorizontalOffset;
            // Shades from the viewport's left edge up to the mark, e.g. offset 100 and mark at 250
            // give x 100 and width 150; a mark at or before the offset is off-screen, so nothing
            // is drawn.
            if (leftMarkX > scrollViewerOffsetX)
            {
                Rect leftMarkArea = new Rect(scrollViewerOffsetX, scrollViewer.VerticalOffset, leftMarkX - scrollViewerOffsetX, scrollViewer.ViewportHeight);
                drawingContext.DrawRectangle(GraphSetting.MarkRegionBackgroundBrush, null, leftMarkArea);
            }
        }

        private void RenderRightMarkRegion(DrawingContext drawingContext, ScrollViewer scrollViewer)
        {
            //右侧标记背景
            if (!_graphManager.MarkRegionEndFrame.HasValue) { return; }
            double rightMarkX = Helper.Frame2RenderValue(_graphManager, _graphManager.MarkRegionEndFrame.Value);
            // The right edge of the visible area in content coordinates.
            double scrollViewerOffsetMaxX = scrollViewer.HorizontalOffset + scrollViewer.ViewportWidth;
            if (rightMarkX < scrollViewerOffsetMaxX)
            {
                // For example, offset 100 with viewport width 500 gives 600; an end mark at 450
                // shades from x 450 with width 150.
                Rect rightMarkArea = new Rect(rightMarkX, scrollViewer.VerticalOffset, scrollViewerOffsetMaxX - rightMarkX, scrollViewer.ViewportHeight);
                drawingContext.DrawRectangle(GraphSetting.MarkRegionBackgroundBrush, null, rightMarkArea);
            }
        }

        private void RenderBackground(DrawingContext drawingContext)
        {
            //绘制标记区位置
            ScrollViewer scrollViewer = _graphManager.SequenceScrollViewer;
            RenderLeftMarkRegion(drawingContext, scrollViewer);
            RenderRightMarkRegion(drawingContext, scrollViewer);
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            if (!_graphManager.EnableMarkRegion) { return; }
            RenderBackground(drawingContext);
        }
    }
}
