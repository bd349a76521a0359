/*
 * A frame marker on a NodeElement, kept as a frame offset from the node's BeginFrame so that its
 * absolute frame follows the node. Two rectangles are kept: renderRect in node-local coordinates,
 * used for hit testing and Render, and canvasRenderRect shifted by the node's canvas position,
 * used for canvas-wide hit tests, viewport checks and RenderByCanvas. Moves go through MoveTo,
 * which checks the node's frame range, takes the controller out of the node's cache, recomputes
 * the offset and X position, puts it back and asks the node to redraw. Changes to selection or
 * visibility also ask the node to redraw, and Uninit drops the node link.
 */
using AnimationTimeShaftControlLib.Managers;
using AnimationTimeShaftControlLib.Utils;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace AnimationTimeShaftControlLib.Elements
{
    /// <summary>
    /// 帧控制器类
    /// </summary>
    public class FrameControler : BaseElement
    {
        /// <summary>
        /// 相对节点左横坐标的帧位置
        /// </summary>
        private int relevateFrame;

        /// <summary>
        /// 当此元素进行拖拽操作时，记录拖拽发生前的帧位置
        /// </summary>
        private int frameBeforeMove;

        /// <summary>
        /// 渲染矩形
        /// </summary>
        private Rect renderRect;

        /// <summary>
        /// 在画布上的渲染矩形
        /// </summary>
        private Rect canvasRenderRect;

        /// <summary>
        /// 画布偏移量
        /// </summary>
        private Size canvasOffset;

        /// <summary>
        /// 所属的NodeElement
        /// </summary>
        private NodeElement currentNode;

        /// <summary>
        /// The node must not be null, because Init reads its CanvasX and CanvasY; relevateFrame
        /// starts at 0, so a new controller sits on the node's BeginFrame, while its X stays 0
        /// until AdjustPosition or MoveTo places it.
        /// </summary>
        public FrameControler(int id, NodeElement nodeElement) : base(id)
        {
            currentNode = nodeElement;

            Init();
        }

        /// <summary>
        /// 所属的节点
        /// </summary>
        public NodeElement CurrentNode
        {
            get { return currentNode; }
        }

        /// <summary>
        /// 获取FC当前所在于时间轴的帧位置
        /// </summary>
        public int CurrentFrame
        {
            // The absolute frame is the node start plus the stored offset; for example, with
            // BeginFrame 10 and relevateFrame 3 this gives 13.
            get { return relevateFrame + currentNode.BeginFrame; }
        }

        /// <summary>
        /// 移动发生前的帧位置
        /// </summary>
        public int FrameBeforeMove
        {
            get { return frameBeforeMove; }
        }

        /// <summary>
        /// 相对于SequenceCanvas的偏移量
        /// </summary>
        public Size CanvasOffset
        {
            get
            {
                return this.canvasOffset;
            }
            set
            {
                // The canvas rectangle is rebuilt from the node-local one; for example,
                // renderRect.X 40 with an offset width of 100 gives a canvas X of 140, while
                // UpdateRenderRect later takes X from currentNode.CanvasX instead.
                this.canvasOffset = value;
                canvasRenderRect.X = renderRect.X + this.canvasOffset.Width;
                canvasRenderRect.Y = renderRect.Y + this.canvasOffset.Height;
            }
        }

        internal Rect CanvasRenderRect
        {
            get { return canvasRenderRect; }
        }

        /// <summary>
        /// 当前管理器
        /// </summary>
        internal GraphManager CurrentGraphManager
        {
            get { return currentNode.CurrentGraphManager; }
        }

        private void Init()
        {
            // Centers the controller vertically in the default node height, one pixel higher; for
            // example, a height of 30 and a controller height of 10 give (30 - 10) / 2 - 1 = 9.
            centerPosition.Y = (GraphSetting.NodeCanvasDefaultHeight - GraphSetting.FrameControlerSize.Height) / 2 - 1;

            // The rectangle's top-left corner is centerPosition, so despite its name this point is
            // the corner of the drawn box.
            renderRect = new Rect(centerPosition, GraphSetting.FrameControlerSize);
            canvasRenderRect = new Rect(
                new Point(renderRect.X + currentNode.CanvasX, renderRect.Y + currentNode.CanvasY), 
                renderRect.Size);
        }

        protected override void HandleSelectedChanged()
        {
            // Redrawing goes through the owning node, which draws its controllers, so a lone
            // controller never repaints itself.
            if (currentNode != null)
            {
                currentNode.RefreshFrameControlerControl();
            }
        }

        protected override void HandleVisibleChanged()
        {
            if (currentNode != null)
            {
                currentNode.RefreshFrameControlerControl();
            }
        }

        internal override void Uninit()
        {
            // A second Uninit returns at once, so the node reference and the base flag are handled
            // only once.
            if (uninited)
            {
                return;
            }

            // After this, CurrentFrame, CanMoveTo, CurrentGraphManager and Copy dereference a null
            // node.
            currentNode = null;

            base.Uninit();
        }

        #region External Methods 外部调用方法

        /// <summary>
        /// 传入相对节点的坐标，判断该点是否位于FC所绘制的矩形内
        /// </summary>
        public bool PointInElement(Point nodePoint)
        {
            // The point must be in the node's own coordinates, matching renderRect rather than the
            // canvas rectangle.
            return renderRect.Contains(nodePoint);
        }

        /// <summary>
        /// 判断FC是否存在于当前显示范围内
        /// </summary>
        public bool IsInViewport(Rect viewportRect)
        {
            // Contains on a Rect requires full containment, so a controller that is only partly in
            // view reports false.
            return viewportRect.Contains(canvasRenderRect);
        }

        /// <summary>
        /// 传入绝对坐标，判断该点是否位于FC所绘制的矩形内
        /// </summary>
        public bool PointInCanvasRenderRect(Point canvasPoint)
        {
            return canvasRenderRect.Contains(canvasPoint);
        }

        #endregion

        #region Internal Methods 内部自用方法

        /// <summary>
        /// 更新移动发生前的数据
        /// </summary>
        internal void UpdateFrameBeforeMove()
        {
            // Call this before a drag starts, so FrameBeforeMove keeps the absolute frame to
            // compare with, or to restore, once the move ends.
            this.frameBeforeMove = CurrentFrame;
        }

        /// <summary>
        /// 调整位置
        /// </summary>
        internal void AdjustPosition()
        {
            // Recomputes X from the unchanged offset, for example after the frame-to-pixel scale
            // or the node's start has changed.
            UpdatePosition(this.relevateFrame);
        }

        #endregion

        #region Move Methods 移动FC

        /// <summary>
        /// 能否移动FC
        /// </summary>
        public bool CanMove(int frameOffset)
        {
            // Turns the relative offset into an absolute target and leaves the range check to
            // CanMoveTo.
            return CanMoveTo(CurrentFrame + frameOffset);
        }

        /// <summary>
        /// 能否正好移动到FC
        /// </summary>
        public bool CanMoveTo(int newFrame)
        {
            // Both bounds are inclusive; with BeginFrame 10 and EndFrame 20, frames 10 and 20 pass
            // and 21 fails.
            if (newFrame < currentNode.BeginFrame || newFrame > currentNode.EndFrame)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 移动FC
        /// </summary>
        public bool Move(int frameOffset)
        {
            // An offset of zero reports false as "no move", even though MoveTo to the current
            // frame would report true.
            if (frameOffset == 0)
            {
                return false;
            }

            int currentFrame = CurrentFrame;
            int newFrame = currentFrame + frameOffset;
            return MoveTo(newFrame);
        }

        /// <summary>
        /// 直接移动到FC
        /// </summary>
        public bool MoveTo(int newFrame)
        {
            if (!CanMoveTo(newFrame))
            {
                return false;
            }

            // Taking the controller out of the node's cache before the frame changes and adding it
            // back afterwards lets the cache see it only with its new frame.
            currentNode?.RemoveFromCache(this);

            // Stored relative to the node; for example, newFrame 15 on a node starting at 10 is
            // kept as 5.
            this.relevateFrame = newFrame - currentNode.BeginFrame;

            UpdatePosition(this.relevateFrame);

            currentNode?.AddToCache(this);

            return true;
        }

        private void UpdatePosition(int frame)
        {
            // Converts the relative frame to a render X and shifts it left by half the controller
            // width to center the box; for example, posX 50 and width 8 give X 46.
            double posX = Helper.Frame2RenderValue(CurrentGraphManager, frame);
            this.centerPosition.X = posX - GraphSetting.FrameControlerSize.Width / 2;

            // The rectangles are updated before the node is asked to redraw, so the redraw uses
            // the new position.
            UpdateRenderRect();

            currentNode?.RefreshFrameControlerControl();
        }

        private void UpdateRenderRect()
        {
            this.renderRect.X = this.centerPosition.X;
            // Only X changes on a move; Y is fixed since Init.
            this.canvasRenderRect.X = this.renderRect.X + currentNode.CanvasX;
        }

        #endregion

        #region Data Format

        /// <summary>
        /// After the base keys, relevateFrame must be present; the rectangles are not recomputed
        /// here, so AdjustPosition is what brings the drawing in line with loaded data.
        /// </summary>
        internal override void SetData(Dictionary<string, object> elementData)
        {
            base.SetData(elementData);
            this.relevateFrame = (int)elementData["relevateFrame"];
        }

        internal override Dictionary<string, object> GetData()
        {
            Dictionary<string, object> elementData = base.GetData();
            // Only the relative offset is saved, so a loaded controller's absolute frame depends
            // on its node's BeginFrame.
            elementData["relevateFrame"] = this.relevateFrame;
            return elementData;
        }

        #endregion

        #region Draw Methods 绘图方法

        private Brush GetBackgroundBrush()
        {
            // Only the selection state picks the brush; activation has no effect on how a
            // controller is drawn.
            if (!selected)
            {
                return GraphSetting.FrameControlerBackgroundNormalBrush;
            }
            else
            {
                return GraphSetting.FrameControlerBackgroundSelectedBrush;
            }
        }

        /// <summary>
        /// 绘制该FrameControler
        /// </summary>
        public void Render(DrawingContext drawingContext)
        {
            // A hidden controller draws nothing, but it can still be hit-tested through
            // PointInElement.
            if (!this.visible)
            {
                return;
            }

            Brush backgroundBrush = GetBackgroundBrush();
            // Draws in node-local coordinates; RenderByCanvas draws the same box at its canvas
            // position.
            drawingContext.DrawRectangle(backgroundBrush, GraphSetting.FrameControlerBorderPen, renderRect);
        }

        public void RenderByCanvas(DrawingContext drawingContext)
        {
            if (!this.visible)
            {
                return;
            }

            Brush backgroundBrush = GetBackgroundBrush();
            drawingContext.DrawRectangle(backgroundBrush, GraphSetting.FrameControlerBorderPen, this.canvasRenderRect);
        }

        #endregion

        /// <summary>
        /// 复制，执行后，相关FC会被添加到相关的序列中
        /// </summary>
        public FrameControler Copy()
        {
            // Copying is done by the owning node, which creates the new controller and adds it
            // there; it needs a live node.
            return this.currentNode.CopyFrameControler(this);
        }
    }
}
