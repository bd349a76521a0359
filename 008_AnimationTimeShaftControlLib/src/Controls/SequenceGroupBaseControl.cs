/*
 * Draws a sequence group's header row directly in OnRender rather than through child elements.
 * Layers are painted in this order: background for the part right of the element region, a 10-unit
 * color strip at the left edge, the element region, the name text, and, only in resize mode, the
 * adjust region on top. Nothing is drawn until CurrentElement is set. Assigning CurrentElement
 * also installs the context menu from the element's graph manager.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using AnimationTimeShaftControlLib.Utils;
using AnimationTimeShaftControlLib.Elements;
using AnimationTimeShaftControlLib.Managers;

namespace AnimationTimeShaftControlLib.Controls
{
    /// <summary>
    /// 序列组基础控件
    /// </summary>
    public class SequenceGroupBaseControl : UserControl
    {
        /// <summary>
        /// 文本格式
        /// </summary>
        private FormattedText elementText;

        /// <summary>
        /// 序列基础组控件
        /// </summary>
        public SequenceGroupBaseControl()
        {
            Init();
        }

        /// <summary>
        /// 序列元素
        /// </summary>
        private SequenceGroupElement currentSequenceGroupElement;
        public SequenceGroupElement CurrentElement
        {
            get
            {
                return currentSequenceGroupElement;
            }
            set
            {
                // The value must be non-null because InitContextMenu dereferences it. The setter
                // does not trigger a redraw.
                currentSequenceGroupElement = value;
                InitContextMenu();
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            this.Height = GraphSetting.SequenceGroupDefaultHeight - 1;
            this.Focusable = false;
            this.AllowDrop = true;
        }

        /// <summary>
        /// 初始化右键菜单
        /// </summary>
        private void InitContextMenu()
        {
            this.ContextMenu = currentSequenceGroupElement.CurrentGraphManager.SequenceGroupContextMenu;
        }

        /// <summary>
        /// 渲染背景图像
        /// </summary>
        /// <param name="drawingContext">绘图区</param>
        private void RenderBackground(DrawingContext drawingContext)
        {
            double narrowWidth = 0;
            // When the group has sequences, the left Width + 10 units (color strip plus element
            // region) are left to RenderElementRegion. With none, the background spans the whole
            // width and the color strip is drawn over its left edge.
            if (currentSequenceGroupElement.SequenceElementData.Count > 0)
            {
                narrowWidth = this.currentSequenceGroupElement.Width + 10;
            }

            double width = this.ActualWidth - narrowWidth;

            double height = 0;
            double xOffset = this.ActualWidth - narrowWidth;
            // Nothing is drawn when the reserved region is wider than the control. Example:
            // ActualWidth 300 with Width 120 gives a background rectangle starting at x 130 and
            // 170 wide; ActualWidth 100 draws nothing.
            if (narrowWidth > this.ActualWidth || xOffset < 0) return;

            var rectangle = new Rect(narrowWidth, height, width, this.ActualHeight);
            drawingContext.DrawRectangle(GraphSetting.BackgroundBrush, null, rectangle);
        }

        /// <summary>
        /// 颜色标签
        /// </summary>
        /// <param name="drawingContext"></param>
        private void RenderColorLabel(DrawingContext drawingContext)
        {
            Rect rectangle = new Rect(0, 0, 10, this.ActualHeight);

            // The brush is taken from the element's BackColor on each render, so a color change
            // shows on the next redraw.
            Brush colorBrush = GraphSetting.GetBrush(this.CurrentElement.BackColor);
            drawingContext.DrawRectangle(colorBrush, null, rectangle);
        }

        /// <summary>
        /// 渲染序列组
        /// </summary>
        /// <param name="drawingContext">绘图区</param>
        private void RenderElementRegion(DrawingContext drawingContext)
        {
            if (this.currentSequenceGroupElement.SequenceElementData.Count == 0)
            {
                return;
            }
            // Adding 10 and then subtracting it leaves the element's Width. The region is drawn
            // from x 10, so it ends at Width + 10, exactly where the background starts.
            double width = this.currentSequenceGroupElement.Width + 10;

            width -= 10;

            var rectangle = new Rect(10, 0, width, this.ActualHeight);
            drawingContext.DrawRectangle(GraphSetting.SequenceGroupControlRegionBrush, null, rectangle);
        }

        private void RenderAdjustRegion(DrawingContext drawingContext)
        {
            // Drawn last among the layers, so it sits over the text and the other regions.
            if (currentSequenceGroupElement.AdjustMode != AdjustMode.Resize) return;

            drawingContext.DrawRectangle(GraphSetting.AdjustRegionBackgroundBrush, null, currentSequenceGroupElement.AdjustRegion);
        }

        /// <summary>
        /// 渲染动作组文本
        /// </summary>
        /// <param name="drawingContext"></param>
        private void RenderElementText(DrawingContext drawingContext)
        {
            if (String.IsNullOrEmpty(currentSequenceGroupElement.Name))
            {
                return;
            }

            // The FormattedText is rebuilt only when the name changes. Otherwise the cached object
            // is reused and just restyled below.
            if (this.elementText == null || this.elementText.Text != currentSequenceGroupElement.Name)
            {
                this.elementText = ElementManager.GetElementFormattedText(currentSequenceGroupElement.Name);
            }

            if (currentSequenceGroupElement.Selected)
            {
                // Weight and brush are set on every render, so toggling Selected takes effect
                // without rebuilding the text.
                this.elementText.SetFontWeight(FontWeights.Bold);
                this.elementText.SetForegroundBrush(GraphSetting.ForegroundHighlightBrush);
            }
            else
            {
                this.elementText.SetFontWeight(FontWeights.Normal);
                this.elementText.SetForegroundBrush(GraphSetting.ForegroundBrush);
            }

            double x = GraphSetting.SequenceGroupTextSpan;
            // Centers the text vertically. Example: ActualHeight 24 and text height 14 put the top
            // of the text at y 5.
            double y = (this.ActualHeight - elementText.Height) / 2;
            Point point = new Point(x, y);

            drawingContext.DrawText(this.elementText, point);
        }

        /// <summary>
        /// 重绘时执行操作
        /// </summary>
        /// <param name="drawingContext">绘图区</param>
        protected override void OnRender(DrawingContext drawingContext)
        {
            // Guards every helper below, all of which dereference the element.
            if (this.currentSequenceGroupElement == null)
            {
                return;
            }

            this.RenderBackground(drawingContext);
            this.RenderColorLabel(drawingContext);
            this.RenderElementRegion(drawingContext);
            this.RenderElementText(drawingContext);
            this.RenderAdjustRegion(drawingContext);
        }
    }
}
