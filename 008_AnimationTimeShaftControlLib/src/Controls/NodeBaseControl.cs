/*
 * Paints the inside of one node: a base rectangle in the node's colour, an optional copy area
 * split by separator lines, the adjust region for the current AdjustMode, and the frame and name
 * texts. Each Update*FormattedText method builds its text through ElementManager and then
 * recomputes that text's position; UpdateTextPosition only recomputes positions after a size
 * change. Texts must be built with UpdateFormattedText before the first render, because the fit
 * checks read their widths. When the texts do not fit BaseWidth they are hidden, and a hidden name
 * moves into the tooltip.
 */
using AnimationTimeShaftControlLib.Elements;
using AnimationTimeShaftControlLib.Managers;
using AnimationTimeShaftControlLib.Utils;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace AnimationTimeShaftControlLib.Controls
{  
    /// <summary>
    /// 节点层
    /// </summary>
    internal class NodeBaseControl : UserControl
    {
        /// <summary>
        /// 当前节点元素
        /// </summary>
        private NodeElement currentNodeElement = null;
        /// <summary>
        /// 元素名称文本
        /// </summary>
        private FormattedText elementNameFormattedText = null;
        /// <summary>
        /// Text for the copy count, built only when CopyCount is not 0.
        /// </summary>
        private FormattedText elementCopyCountFormattedText = null;
        /// <summary>
        /// 开始帧文本
        /// </summary>
        private FormattedText beginFrameFormattedText = null;
        /// <summary>
        /// 结束帧文本
        /// </summary>
        private FormattedText endFrameFormattedText = null;
        /// <summary>
        /// 复制结束帧文本
        /// </summary>
        private FormattedText copyEndFrameFormattedText = null;
        /// <summary>
        /// 帧数文本
        /// </summary>
        private FormattedText frameCountFormattedText = null;
        /// <summary>
        /// 元素名称文本绘制位置
        /// </summary>
        private Point elementNameTextPosition = new Point();
        /// <summary>
        /// Drawing position of the copy count text, placed in the section just after the base rect.
        /// </summary>
        private Point elementCopyCountTextPosition = new Point();
        /// <summary>
        /// 开始帧文本绘制位置
        /// </summary>
        private Point beginFrameTextPosition = new Point();
        /// <summary>
        /// 结束帧文本绘制位置
        /// </summary>
        private Point endFrameTextPosition = new Point();
        /// <summary>
        /// Drawing position of the copy end frame text, right-aligned inside the full control
        /// width.
        /// </summary>
        private Point copyEndFrameTextPosition = new Point();
        /// <summary>
        /// 帧数文本绘制位置
        /// </summary>
        private Point frameCountTextPosition = new Point();

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="nodeElement"></param>
        public NodeBaseControl(NodeElement nodeElement)
        {
            currentNodeElement = nodeElement;
            Init();
        }
        private void Init()
        {
            
        }

        public void Uninit()
        {
            // Once the element is null, CheckCanRender returns false, so later renders draw
            // nothing.
            currentNodeElement = null;
            elementNameFormattedText = null;
            elementCopyCountFormattedText = null;
            beginFrameFormattedText = null;
            endFrameFormattedText = null;
            copyEndFrameFormattedText = null;
            frameCountFormattedText = null;
        }

        /// <summary>
        /// 更新元素名称文本
        /// </summary>
        public void UpdateElementNameFormattedText()
        {
            elementNameFormattedText = ElementManager.GetElementFormattedText(currentNodeElement.Name);
            UpdateElementNameTextPosition();
        }

        public void UpdateElementCopyCountFormattedText()
        {
            // With no copies, no text is built; RenderNodeCopyText also draws the count only when
            // CopyCount is above 0.
            if (currentNodeElement.CopyCount == 0) { return; }
            elementCopyCountFormattedText = ElementManager.GetNodeValueFormattedText(currentNodeElement.CopyCount);
            UpdateElementCopyCountTextPosition();
        }

        /// <summary>
        /// 更新开始帧文本
        /// </summary>
        public void UpdateBeginFrameFormattedText()
        {
            beginFrameFormattedText = ElementManager.GetNodeValueFormattedText(currentNodeElement.BeginFrame);
            UpdateBeginFrameTextPosition();
        }

        /// <summary>
        /// 更新结束帧文本
        /// </summary>
        public void UpdateEndFrameFormattedText()
        {
            endFrameFormattedText = ElementManager.GetNodeValueFormattedText(currentNodeElement.EndFrame);
            UpdateEndFrameTextPosition();
        }

        public void UpdateCopyEndFrameFormattedText()
        {
            // The copy end frame text exists only while the node has a copy area.
            if (currentNodeElement.CopyWidth == 0) { return; }
            copyEndFrameFormattedText = ElementManager.GetNodeValueFormattedText(currentNodeElement.CopyEndFrame);
            UpdateCopyEndFrameTextPosition();
        }

        /// <summary>
        /// 更新帧数文本
        /// </summary>
        public void UpdateFrameCountFormattedText()
        {
            frameCountFormattedText = ElementManager.GetNodeValueFormattedText(currentNodeElement.FrameCount);
            UpdateFrameCountTextPosition();
        }

        /// <summary>
        /// 更新文本
        /// </summary>
        public void UpdateFormattedText()
        {
            UpdateElementNameFormattedText();
            UpdateElementCopyCountFormattedText();
            UpdateBeginFrameFormattedText();
            UpdateEndFrameFormattedText();
            UpdateCopyEndFrameFormattedText();
            UpdateFrameCountFormattedText();
        }

        /// <summary>
        /// 更新文本位置
        /// </summary>
        public void UpdateTextPosition()
        {
            UpdateElementNameTextPosition();
            UpdateElementCopyCountTextPosition();
            UpdateBeginFrameTextPosition();
            UpdateEndFrameTextPosition();
            UpdateCopyEndFrameTextPosition();
            UpdateFrameCountTextPosition();
        }

        private void UpdateElementNameTextPosition()
        {
            if (elementNameFormattedText == null){return;}
            // Centred in the base rect and placed near the bottom, e.g. base width 200 with text
            // width 60 gives x = 70.
            double x = (ElementManager.GetNodeBaseControlBaseRectWidth(currentNodeElement) - elementNameFormattedText.Width) / 2;
            double y = ElementManager.GetNodeBaseControlHeight(currentNodeElement) - elementNameFormattedText.Height - GraphSetting.NodeTextMargin.Height;
            elementNameTextPosition = new Point(x, y);
        }

        private void UpdateElementCopyCountTextPosition()
        {
            if (elementCopyCountFormattedText == null || elementNameFormattedText == null) { return; }
            // Centred in a span of BaseWidth - 1 and then shifted one span to the right, e.g.
            // BaseWidth 101 and text width 20 give 40 + 100 = 140; y is centred using the name
            // text's height.
            double x = (currentNodeElement.BaseWidth - 1 - elementCopyCountFormattedText.Width) / 2;
            x += (currentNodeElement.BaseWidth - 1);
            double y = (ElementManager.GetNodeBaseControlHeight(currentNodeElement) - elementNameFormattedText.Height) / 2;
            elementCopyCountTextPosition = new Point(x,y);
        }

        private void UpdateBeginFrameTextPosition()
        {
            // Top-left at the margins; this position does not depend on the text, so it is set
            // even before any text exists.
            double x = GraphSetting.NodeTextMargin.Width;
            double y = GraphSetting.NodeTextMargin.Height;
            beginFrameTextPosition = new Point(x, y);
        }

        private void UpdateEndFrameTextPosition()
        {
            if (endFrameFormattedText == null) { return; }
            // Right-aligned inside the base rect, inset by the margin.
            double x = ElementManager.GetNodeBaseControlBaseRectWidth(currentNodeElement) - endFrameFormattedText.Width;
            x -= GraphSetting.NodeTextMargin.Width; 
            double y = GraphSetting.NodeTextMargin.Height;
            endFrameTextPosition = new Point(x, y);
        }

        private void UpdateCopyEndFrameTextPosition()
        {
            if (currentNodeElement.CopyWidth == 0 || copyEndFrameFormattedText == null) { return; }
            // Right-aligned against the whole control width (base plus copy area), not against the
            // base rect.
            double x = ElementManager.GetNodeBaseControlWidth(currentNodeElement) - copyEndFrameFormattedText.Width;
            x -= GraphSetting.NodeTextMargin.Width;
            double y = GraphSetting.NodeTextMargin.Height;
            copyEndFrameTextPosition = new Point(x, y);
        }

        private void UpdateFrameCountTextPosition()
        {
            if (frameCountFormattedText == null) { return; }
            // Centred horizontally in the base rect, on the same top line as the begin and end
            // frame texts.
            double x = (ElementManager.GetNodeBaseControlBaseRectWidth(currentNodeElement) - frameCountFormattedText.Width) / 2;
            double y = GraphSetting.NodeTextMargin.Height;
            frameCountTextPosition = new Point(x, y);
        }

        /// <summary>
        /// 渲染调整区域
        /// </summary>
        /// <param name="drawingContext"></param>
        private void RenderResizeRegion(DrawingContext drawingContext)
        {
            Rect resizeRegion = currentNodeElement.GetResizeRegion();
            // GetResizeRegion returns GraphSetting.EmptyRect when there is nothing to show.
            if (resizeRegion == GraphSetting.EmptyRect) { return; }
            drawingContext.DrawRectangle(GraphSetting.AdjustRegionBackgroundBrush, null, resizeRegion);
        }

        private void RenderCopyRegion(DrawingContext drawinContext)
        {
            Rect copyRegion = currentNodeElement.GetCopyRegion();
            if(copyRegion == GraphSetting.EmptyRect) { return; }
            drawinContext.DrawRectangle(GraphSetting.AdjustRegionBackgroundBrush, null, copyRegion);
        }

        private void RenderAdjustRegion(DrawingContext drawingContext)
        {
            // Only the Resize and Copy modes draw a region; any other mode draws nothing here.
            switch (currentNodeElement.AdjustMode)
            {
                case AdjustMode.Resize:
                    RenderResizeRegion(drawingContext);
                    break;
                case AdjustMode.Copy:
                    RenderCopyRegion(drawingContext);
                    break;
            }
        }
        /// <summary>
        /// 渲染节点基础文本
        /// </summary>
        /// <param name="drawingContext"></param>
        private void RenderNodeBaseText(DrawingContext drawingContext)
        {
            // The three value texts are shown together or not at all.
            if (CanRenderNodeValue())
            {
                drawingContext.DrawText(beginFrameFormattedText, beginFrameTextPosition);
                drawingContext.DrawText(endFrameFormattedText, endFrameTextPosition);
                drawingContext.DrawText(frameCountFormattedText, frameCountTextPosition);
            }
            if (CanRenderNodeName())
            {
                drawingContext.DrawText(elementNameFormattedText, elementNameTextPosition);
                // The name is readable, so no tooltip is needed.
                ToolTip = null;
            }
            else
            {
                // The name is hidden, so it is shown as a tooltip instead, e.g. "Walk [10 - 50]".
                ToolTip = string.Format("{0} [{1} - {2}]",currentNodeElement.Name,currentNodeElement.BeginFrame,currentNodeElement.EndFrame);
            }
        }

        private void RenderNodeCopyText(DrawingContext drawingContext)
        {
            if (currentNodeElement.CopyWidth == 0) { return; }
            // The end frame of the copy is drawn whenever a copy area exists, but the count only
            // when it is positive.
            if (currentNodeElement.CopyCount > 0)
            {
                //渲染当前复制数
                drawingContext.DrawText(elementCopyCountFormattedText, elementCopyCountTextPosition);
            }
            //渲染复制节点帧
            drawingContext.DrawText(copyEndFrameFormattedText, copyEndFrameTextPosition);
        }

        private bool CanRenderNodeValue()
        {
            // Four margins cover the two outer edges and the two gaps between texts, e.g. 30 + 20
            // + 30 + 4 × 5 = 100 > BaseWidth 90, so the values are hidden.
            if(beginFrameFormattedText.Width + frameCountFormattedText.Width + endFrameFormattedText.Width + GraphSetting.NodeTextMargin.Width * 4 > currentNodeElement.BaseWidth)
            {
                return false;
            }
            return true;
        }

        private bool CanRenderNodeName()
        {
            // Uses >= where the value check uses >, so a name that exactly fills the width is
            // hidden.
            if (elementNameFormattedText.Width + GraphSetting.NodeTextMargin.Width * 2 >= currentNodeElement.BaseWidth)
            {
                return false;
            }
            return true;
        }

        private void RenderNodeText(DrawingContext drawingContext)
        {
            RenderNodeBaseText(drawingContext);
            RenderNodeCopyText(drawingContext);
        }

        private void RenderBaseRect(DrawingContext drawingContext)
        {
            Rect rect = ElementManager.GetNodeBaseControlBaseRect(currentNodeElement);
            Brush brush = GraphSetting.GetBrush(currentNodeElement.BackColor);          
            drawingContext.DrawRectangle(brush, null, rect);
        }

        private void RenderCopySectionBorder(DrawingContext drawingContext)
        {
            // Separators fall at BaseWidth - 1 + i × BaseWidth, e.g. BaseWidth 100 and CopyCount 3
            // give x 99, 199 and 299, each drawn over the full height.
            double leftX = currentNodeElement.BaseWidth - 1;
            for(int i = 0; i < currentNodeElement.CopyCount; i++)
            {
                double x = leftX + i * currentNodeElement.BaseWidth;
                Point startPoint = new Point(x, 0);
                Point endPoint = new Point(x, ActualHeight);
                drawingContext.DrawLine(GraphSetting.BorderNoramlPen, startPoint, endPoint);
            }            
        }

        private void RenderCopyRect(DrawingContext drawingContext)
        {
            if (currentNodeElement.CopyWidth == 0) { return; }
            Rect rect = ElementManager.GetNodeBaseControlCopyRect(currentNodeElement);
            // A copy rect with zero area is skipped, and its separator lines are skipped with it.
            if (rect.Width == 0 || rect.Height == 0) { return; }
            drawingContext.DrawRectangle(GraphSetting.NodeCopyBackgroundBrush, null, rect);
            RenderCopySectionBorder(drawingContext);
        }

        private void RenderBackground(DrawingContext drawingContext)
        {
            RenderBaseRect(drawingContext);
            RenderCopyRect(drawingContext);
        }

        /// <summary>
        /// Skips drawing for a released, hidden or unready element, or before layout has given the
        /// control a size.
        /// </summary>
        private bool CheckCanRender()
        {
            if (currentNodeElement == null) { return false; }
            if (!currentNodeElement.Visible) { return false; }
            if (!currentNodeElement.CheckCanRender()) { return false; }
            if (ActualWidth <= 0 || ActualHeight <= 0) { return false; }
            return true;
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            if (!CheckCanRender()) return;
            // Order decides layering: background first, then the adjust region over it, then the
            // text on top.
            RenderBackground(drawingContext);
            //绘制调整区域
            RenderAdjustRegion(drawingContext);
            RenderNodeText(drawingContext);
        }
    }
}
