/*
 * A marker inside a NodeElement, placed at a frame counted from the node's BeginFrame and drawn as
 * a small rectangle. It keeps two rectangles: renderRect in node-local coordinates for
 * PointInElement and Render, and canvasRenderRect shifted by the node's canvas position for canvas
 * hit tests, viewport checks and RenderByCanvas. MoveTo and Move change the relative frame and
 * recompute x through UpdatePosition, which asks the node to redraw its markers. Only the relative
 * frame is stored, so moving the node changes CurrentFrame; AdjustPosition rebuilds the rectangles
 * after such a move.
 */
using AnimationTimeShaftControlLib.Managers;
using AnimationTimeShaftControlLib.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace AnimationTimeShaftControlLib.Elements
{
    public class FrameControler : BaseElement
    {
        /// <summary>
        /// Frame offset from currentNode.BeginFrame. This, not the absolute frame, is what gets
        /// saved.
        /// </summary>
        private int relevateFrame;
        /// <summary>
        /// Snapshot of CurrentFrame taken by UpdateFrameBeforeMove, for callers to compare against
        /// after a move.
        /// </summary>
        private int frameBeforeMove;
        private Rect renderRect; //for the node
        private Rect canvasRenderRect; //for the sequence canvas

        private Size canvasOffset;
        private NodeElement currentNode;

        public FrameControler(int id, NodeElement nodeElement) : base(id)
        {
            currentNode = nodeElement;
            Init();
        }

        public NodeElement CurrentNode
        {
            get { return currentNode; }
        }

        public int CurrentFrame
        {
            // Example: BeginFrame 10 and relative frame 4 give frame 14. If the node later begins
            // at 12, the marker reports 16 without being touched.
            get { return relevateFrame + currentNode.BeginFrame; }
        }

        public int FrameBeforeMove
        {
            get { return frameBeforeMove; }
        }

        public Size CanvasOffset
        {
            get { return canvasOffset; }
            set
            {
                // Uses the given offset, whereas UpdateRenderRect later recomputes only X, and
                // from the node's CanvasX.
                canvasOffset = value;
                canvasRenderRect.X = renderRect.X + canvasOffset.Width; //update canvasRenderRect.X as well
                canvasRenderRect.Y = renderRect.Y + canvasOffset.Height;
            }
        }

        internal Rect CanvasRenderRect
        {
            get { return canvasRenderRect; }
        }

        internal GraphManager CurrentGraphManager
        {
            get { return currentNode.CurrentGraphManager; }
        }

        private void Init()
        {
            // Centres the marker vertically in a band 24 high, less BorderWidth. X stays 0 until
            // the first UpdatePosition.
            centerPosition.Y = (24 - GraphSetting.FrameControlerSize.Height) / 2 - GraphSetting.BorderWidth;
            renderRect = new Rect(centerPosition, GraphSetting.FrameControlerSize);
            canvasRenderRect = new Rect(new Point(renderRect.X + currentNode.CanvasX,
                renderRect.Y + currentNode.CanvasY), renderRect.Size);
        }

        protected override void HandleSelectedChanged()
        {
            if (currentNode != null)
            {
                currentNode.RefreshFrameControlerControl();
            }
        }

        protected override void HandleVisibleChanged()
        {
            if(currentNode != null)
            {
                currentNode.RefreshFrameControlerControl();
            }
        }

        internal override void Uninit()
        {
            if (uninited)
            {
                return;
            }
            currentNode = null;
            base.Uninit();
        }

        public bool PointInElement(Point nodePoint)
        {
            return renderRect.Contains(nodePoint);
        }

        public bool IsInViewport(Rect viewportRect)
        {
            // The whole marker must lie inside the viewport; a partly visible marker gives false.
            return viewportRect.Contains(canvasRenderRect);
        }

        public bool PointInCanvasRenderRect(Point canvasPoint)
        {
            return canvasRenderRect.Contains(canvasPoint);
        }

        //before adjust position
        internal void UpdateFrameBeforeMove()
        {
            frameBeforeMove = CurrentFrame;
        }

        //when the node move to another position, we need to update x by keep the way of its relevant positon in FrameControler
        internal void AdjustPosition()
        {
            // Keeps the relative frame and derives x again, so the marker stays at the same offset
            // within the node.
            UpdatePosition(relevateFrame);
        }

        //return true if moveTo can be executed in the current node
        public bool CanMove(int frameOffset)
        {
            int newFrame = CurrentFrame + frameOffset;
            // Both bounds are inclusive. Example: BeginFrame 10, EndFrame 20, current frame 18 and
            // offset 3 give 21, so the result is false.
            if(newFrame < currentNode.BeginFrame || newFrame > currentNode.EndFrame)
            {
                return false;
            }
            return true;
        }

        public bool Move(int frameOffset)
        {
            // A zero offset returns false, the same as a move outside the node.
            if (frameOffset == 0 || !CanMove(frameOffset))
            {
                return false;
            }
            int newFrame = CurrentFrame + frameOffset;
            MoveTo(newFrame);
            return true;
        }

        //this function will move & update current frame
        public void MoveTo(int newFrame)
        {
            // No range check here; callers that need one go through CanMove or Move.
            relevateFrame = newFrame - currentNode.BeginFrame;
            UpdatePosition(relevateFrame);
        }

        private void UpdatePosition(int frame)
        {
            // The relative frame is converted, giving an x inside the node. Subtracting half the
            // marker width centres the rectangle on that frame, so centerPosition.X holds the
            // rectangle's left edge.
            double frameX = Helper.Frame2RenderValue(CurrentGraphManager, frame);
            centerPosition.X = frameX - GraphSetting.FrameControlerSize.Width / 2;
            UpdateRenderRect();
            if(currentNode != null)
            {
                currentNode.RefreshFrameControlerControl();
            }           
        }

        private void UpdateRenderRect()
        {
            renderRect.X = centerPosition.X;
            // Only X is updated; Y stays as Init or the CanvasOffset setter left it.
            canvasRenderRect.X = renderRect.X + currentNode.CanvasX;
        }

        internal override void SetData(Dictionary<string, object> elementData)
        {
            base.SetData(elementData);
            // Restores only the relative frame and leaves both rectangles as they were;
            // AdjustPosition rebuilds them from it.
            relevateFrame = (int)elementData["relevateFrame"];
        }

        internal override Dictionary<string, object> GetData()
        {
            var dict = base.GetData();
            dict["relevateFrame"] = relevateFrame;
            return dict;
        }

        private Brush GetBackgroundBrush()
        {
            if (selected == false)
            {
                return GraphSetting.FrameControlerBackgroundNormalBrush;
            }
            else
            {
                return GraphSetting.FrameControlerBackgroundSelectedBrush;
            }
        }

        /// <summary>
        /// Render and RenderByCanvas draw the same rectangle with the same brush in different
        /// coordinate spaces. A hidden marker draws nothing.
        /// </summary>
        public void Render(DrawingContext drawingContext)
        {
            if(visible == false)
            {
                return;
            }         
            var backgroundBrush = GetBackgroundBrush();
            drawingContext.DrawRectangle(backgroundBrush, GraphSetting.FrameControlerBorderPen, renderRect);
        }

        public void RenderByCanvas(DrawingContext drawingContext)
        {
            if (visible == false)
            {
                return;
            }
            var backgroundBrush = GetBackgroundBrush();
            drawingContext.DrawRectangle(backgroundBrush, GraphSetting.FrameControlerBorderPen, canvasRenderRect);
        }
    }
}
