/*
 * Paints one node in layers: the base rectangle, then the copy area with its section dividers,
 * then the resize or copy adjust region, then text. The text is cached as FormattedText objects
 * with precomputed positions. UpdateFormattedText (or the single Update methods) must run before
 * the first render, because the render path reads those widths and positions. Hiding rules compare
 * text widths against BaseWidth, and the name falls back to a tooltip when it does not fit.
 * UpdateTextPosition shifts the frame labels while a node is dragged. Uninit drops the element and
 * the cached text, after which nothing renders.
 */
using System.Windows;
using System.Windows.Controls;
using AnimationTimeShaftControlLib.Elements;
using AnimationTimeShaftControlLib.Utils;
using AnimationTimeShaftControlLib.Managers;
using System.Windows.Media;

namespace AnimationTimeShaftControlLib.Controls
{
    class NodeBaseControl : UserControl
    {
        #region 构造函数
        public NodeBaseControl(NodeElement nodeElement)
        {
            currentNodeElement = nodeElement;
            Init();
        }
        #endregion

        #region 初始化
        private void Init()
        {

        }

        /// <summary>
        /// 实例化处理.
        /// </summary>
        public void Uninit()
        {
            // With the element null, CheckCanRender returns false, so OnRender draws nothing after
            // this.
            currentNodeElement = null;

            elementNameFormattedText = null;
            elementCopyCountFormattedText = null;
            beginFrameFormattedText = null;
            endFrameFormattedText = null;
            copyEndFrameFormattedText = null;
            frameCountFormattedText = null;
        }
        #endregion

        #region 文本处理
        public void UpdateElementNameFormattedText()
        {
            elementNameFormattedText = ElementManager.GetElementFormattedText(currentNodeElement.Name);
            UpdateElementNameTextPosition();
        }

        public void UpdateElementCopyCountFormattedText()
        {
            // When the count is 0, the previous text and position are kept. RenderNodeCopyText
            // only draws the count when it is above 0.
            if (currentNodeElement.CopyCount == 0)
            {
                //拷贝次数为0，不更新了
                return;
            }
            elementCopyCountFormattedText = ElementManager.GetNodeValueFormattedText(currentNodeElement.CopyCount);
            UpdateElementCopyCountTextPosition();
        }

        public void UpdateBeginFrameFormattedText()
        {
            beginFrameFormattedText = ElementManager.GetNodeValueFormattedText(currentNodeElement.BeginFrame);
            UpdateBeginFrameTextPosition();
        }

        public void UpdateEndFrameFormattedText()
        {
            endFrameFormattedText = ElementManager.GetNodeValueFormattedText(currentNodeElement.EndFrame);
            UpdateEndFrameTextPosition();
        }

        public void UpdateCopyEndFrameFormattedText()
        {
            // RenderNodeCopyText returns early when CopyWidth is 0, so the copy end label is not
            // needed then.
            if (currentNodeElement.CopyWidth == 0)
            {
                //拷贝宽度为0.所有不需要更新
                return;
            }
            copyEndFrameFormattedText = ElementManager.GetNodeValueFormattedText(currentNodeElement.CopyEndFrame);
            UpdateCopyEndFrameTextPosition();
        }

        public void UpdateFrameCountFormattedText()
        {
            frameCountFormattedText = ElementManager.GetNodeValueFormattedText(currentNodeElement.FrameCount);
            UpdateFrameCountTextPosition();
        }

        /// <summary>
        /// The name must be built first: the copy count position is computed from
        /// elementNameFormattedText.Height.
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

        private void UpdateElementNameTextPosition()
        {
            // Centred horizontally in the base rectangle and placed at the bottom, less the
            // margin. Example: base width 200 and text width 60 give x 70.
            double x = (ElementManager.GetNodeBaseControlBaseRectWidth(currentNodeElement) - elementNameFormattedText.Width) / 2;
            double y = ElementManager.GetNodeBaseControlHeight(currentNodeElement) - elementNameFormattedText.Height - GraphSetting.NodeTextMargin.Height;
            elementNameTextPosition = new Point(x, y);
        }

        private void UpdateElementCopyCountTextPosition()
        {
            // Centres the count in the first copy section, which starts at BaseWidth -
            // BorderWidth. Example: BaseWidth 100, BorderWidth 2, text width 20 give 39 + 98 =
            // 137. The vertical centring uses the name text's height.
            double x = (currentNodeElement.BaseWidth - GraphSetting.BorderWidth - elementCopyCountFormattedText.Width) / 2;
            x += (currentNodeElement.BaseWidth - GraphSetting.BorderWidth);
            double y = (ElementManager.GetNodeBaseControlHeight(currentNodeElement) - elementNameFormattedText.Height) / 2;
            elementCopyCountTextPosition = new Point(x, y);
        }

        private void UpdateBeginFrameTextPosition()
        {
            double x, y;
            x = GraphSetting.NodeTextMargin.Width;
            y = GraphSetting.NodeTextMargin.Height;
            beginFrameTextPosition = new Point(x, y);
        }

        private void UpdateEndFrameTextPosition()
        {
            // Right-aligned inside the base rectangle, less the margin.
            double x = ElementManager.GetNodeBaseControlBaseRectWidth(currentNodeElement) - endFrameFormattedText.Width;
            x -= GraphSetting.NodeTextMargin.Width;
            double y = GraphSetting.NodeTextMargin.Height;
            endFrameTextPosition = new Point(x, y);
        }


        private void UpdateCopyEndFrameTextPosition()
        {
            if (currentNodeElement.CopyWidth == 0)
            {
                //拷贝宽度为0.不处理
                return;
            }
            // Right-aligned against the full control width, so it sits at the far end of the copy
            // area.
            double x = ElementManager.GetNodeBaseControlWidth(currentNodeElement) - copyEndFrameFormattedText.Width;
            x -= GraphSetting.NodeTextMargin.Width;
            double y = GraphSetting.NodeTextMargin.Height;
            copyEndFrameTextPosition = new Point(x, y);
        }

        private void UpdateFrameCountTextPosition()
        {
            // Centred horizontally at the top, between the begin and end labels.
            double x = (ElementManager.GetNodeBaseControlBaseRectWidth(currentNodeElement) - frameCountFormattedText.Width) / 2;
            double y = GraphSetting.NodeTextMargin.Height;
            frameCountTextPosition = new Point(x, y);
        }
        #endregion

        #region 实例化
        /// <summary>
        /// 用于拖拽节点过程中，以此更新控件的左右显示信息.
        /// </summary>
        public void UpdateTextPosition(double moveOffset)
        {
            // The offset adds to the current positions, so it builds up across calls. The name,
            // copy count and copy end positions do not move. Calling the Update*FormattedText
            // methods recomputes positions from scratch.
            beginFrameTextPosition.X += moveOffset;
            endFrameTextPosition.X += moveOffset;
            frameCountTextPosition.X += moveOffset;
        }
        #endregion

        #region 实现区

        private void RenderResizeRegion(DrawingContext drawingContext)
        {
            Rect region = currentNodeElement.GetResizeRegion();
            // GraphSetting.EmptyRect marks that there is no region to draw.
            if (region == GraphSetting.EmptyRect)
            {
                return;
            }
            drawingContext.DrawRectangle(GraphSetting.AdjustRegionBackgroundBrush, null, region);
        }

        private void RenderCopyRegion(DrawingContext drawinContext)
        {
            Rect region = currentNodeElement.GetCopyRegion();
            if (region == GraphSetting.EmptyRect)
            {
                return;
            }
            drawinContext.DrawRectangle(GraphSetting.AdjustRegionBackgroundBrush, null, region);
        }

        /// <summary>
        /// 绘制调节区.
        /// </summary>
        /// <param name="drawingContext"></param>
        private void RenderAdjustRegion(DrawingContext drawingContext)
        {
            // Any adjust mode other than Resize or Copy draws no region.
            if (currentNodeElement.AdjustMode == AdjustMode.Resize)
            {
                RenderResizeRegion(drawingContext);
            }
            else if (currentNodeElement.AdjustMode == AdjustMode.Copy)
            {
                RenderCopyRegion(drawingContext);
            }

        }

        /// <summary>
        /// 绘制节点的基本文本显示.
        /// </summary>
        /// <param name="drawingContext"></param>
        private void RenderNodeBaseText(DrawingContext drawingContext)
        {
            // The three frame labels are drawn together or not at all.
            if (CanRenderNodeValue())
            {
                //绘制起止、持续帧数信息
                drawingContext.DrawText(beginFrameFormattedText, beginFrameTextPosition);
                drawingContext.DrawText(endFrameFormattedText, endFrameTextPosition);
                drawingContext.DrawText(frameCountFormattedText, frameCountTextPosition);
            }

            if (CanRenderNodeName())
            {
                drawingContext.DrawText(elementNameFormattedText, elementNameTextPosition);
                // Setting the tooltip during render keeps it in step with whether the name fits at
                // the current width.
                this.ToolTip = null;
            }
            else
            {
                //在绘制节点名称时，当文本绘制不下时，则显示tooltip
                this.ToolTip = string.Format("{0} [{1} - {2}]",currentNodeElement.Name,currentNodeElement.BeginFrame,currentNodeElement.EndFrame);

            }

        }


        /// <summary>
        /// 绘制节点的拷贝相关的文本显示.
        /// </summary>
        /// <param name="drawingContext"></param>
        private void RenderNodeCopyText(DrawingContext drawingContext)
        {
            if (currentNodeElement.CopyWidth == 0)
            {
                //不存在拷贝范围则不需要显示拷贝次数.
                return;
            }
            // The copy end label is drawn whenever a copy area exists. The count appears only once
            // there is at least one copy.
            if(currentNodeElement.CopyCount > 0)
            {
                drawingContext.DrawText(elementCopyCountFormattedText, elementCopyCountTextPosition);
            }

            drawingContext.DrawText(copyEndFrameFormattedText, copyEndFrameTextPosition);
        }

        /// <summary>
        /// 是否绘制节点上的帧数信息，这里有一个原则，当节点的规定范围不足以绘制它们时，则不绘制，而不是跟随拷贝范围.
        /// </summary>
        /// <returns></returns>
        private bool CanRenderNodeValue()
        {
            // Only the base width is checked, never the copy area. Example: widths 20 + 30 + 20
            // plus a margin of 5 × 4 give 90. BaseWidth 90 still fits; 89 hides all three.
            double allValueFormattedTextWidth = beginFrameFormattedText.Width + frameCountFormattedText.Width + endFrameFormattedText.Width;
            allValueFormattedTextWidth += GraphSetting.NodeTextMargin.Width * 4;    //四个边距
            if (allValueFormattedTextWidth > currentNodeElement.BaseWidth)
            {
                return false;
            }
            return true;
        }

        private bool CanRenderNodeName()
        {
            double elementNameFormattedTextWidth = elementNameFormattedText.Width;
            elementNameFormattedTextWidth += GraphSetting.NodeTextMargin.Width * 2; //两侧边距
            //当节点区域大小和标签加上边距相同时，不进行显示了
            if (elementNameFormattedTextWidth >= currentNodeElement.BaseWidth)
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


        /// <summary>
        /// 绘制节点的基本矩形背景.
        /// </summary>
        /// <param name="drawingContext"></param>
        private void RenderBaseRect(DrawingContext drawingContext)
        {
            //获取基本矩形,绘制基本背景
            Rect baseRect = ElementManager.GetNodeBaseControlBaseRect(currentNodeElement);
            Brush baesRectBrush = GraphSetting.GetBrush(currentNodeElement.BackColor);
            drawingContext.DrawRectangle(baesRectBrush, null, baseRect);
        }

        private void RenderCopySectionBorder(DrawingContext drawingContext)
        {
            // Divider i sits at BaseWidth - BorderWidth + i × BaseWidth and spans the full height.
            // Example: BaseWidth 100, BorderWidth 2, CopyCount 3 give x 98, 198, 298.
            double beginBorderX = currentNodeElement.BaseWidth - GraphSetting.BorderWidth;
            for (int index = 0; index < currentNodeElement.CopyCount; index++)
            {
                double borderX = beginBorderX + index * currentNodeElement.BaseWidth;
                Point beginPosition = new Point(borderX, 0);
                Point endPosition = new Point(borderX, ActualHeight);
                drawingContext.DrawLine(GraphSetting.BorderNoramlPen, beginPosition, endPosition);
            }
        }

        /// <summary>
        /// 绘制节点的拷贝矩形背景.
        /// </summary>
        /// <param name="drawingContext"></param>
        private void RenderCopyRect(DrawingContext drawingContext)
        {
            if(currentNodeElement.CopyWidth == 0)
            {
                return; //不存在拷贝区域
            }
            Rect copyRect = ElementManager.GetNodeBaseControlCopyRect(currentNodeElement);
            if(copyRect.Width== 0 || copyRect.Height == 0)          //拷贝矩形宽和高为0.说明拷贝区域还是隐藏的
            {
                return;
            }
            drawingContext.DrawRectangle(GraphSetting.NodeCopyBackgroundBrush, null, copyRect);
            RenderCopySectionBorder(drawingContext);        //绘制预备扩展区分割条
        }

        /// <summary>
        /// 绘制基本背景.
        /// </summary>
        /// <param name="drawingContext"></param>
        private void RenderBackground(DrawingContext drawingContext)
        {
            RenderBaseRect(drawingContext);
            RenderCopyRect(drawingContext);
        }


        private bool CheckCanRender()
        {
            // The null test comes first, so an uninitialised control never reads the element's
            // properties.
            if (currentNodeElement == null || !currentNodeElement.Visible || !currentNodeElement.CheckCanRender())
            {
                return false;
            }
            // Before layout gives it a size, the control has nothing to paint into.
            if (ActualWidth <= 0 || ActualHeight <= 0)
            {
                return false;
            }
            return true;
        }
        #endregion

        #region 重载处理区
        /// <summary>
        /// 绘制处理.
        /// </summary>
        /// <param name="drawingContext"></param>
        protected override void OnRender(DrawingContext drawingContext)
        {
            // Later layers paint over earlier ones, so text stays on top of the backgrounds.
            if (!CheckCanRender())
            {
                return;
            }
            //绘制基本背景
            RenderBackground(drawingContext);
            //绘制调节区
            RenderAdjustRegion(drawingContext);
            //绘制文字
            RenderNodeText(drawingContext);
        }
        #endregion

        #region 字段
        private NodeElement currentNodeElement;
        #endregion

        private FormattedText elementNameFormattedText;

        private FormattedText elementCopyCountFormattedText;

        private FormattedText beginFrameFormattedText;

        private FormattedText endFrameFormattedText;

        private FormattedText copyEndFrameFormattedText;

        private FormattedText frameCountFormattedText;

        private Point elementNameTextPosition;
        private Point elementCopyCountTextPosition;
        private Point beginFrameTextPosition;
        private Point endFrameTextPosition;
        private Point copyEndFrameTextPosition;
        private Point frameCountTextPosition;
        

    }
}
