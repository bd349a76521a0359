/*
 * Draws an outline used as a movable preview of a node. It copies the node's canvas position and
 * its NodeControl's laid-out size when it is created. Move shifts the preview by an x offset and
 * sets an absolute Y, and it rejects any position with left below 10 or top below 0, leaving the
 * preview where it was and returning false. X and End expose the preview's current horizontal
 * extent.
 */
using AnimationTimeShaftControlLib.Elements;
using AnimationTimeShaftControlLib.Utils;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace AnimationTimeShaftControlLib.Controls
{
    internal class NodePreviewControl:UserControl
    {
        private Point centerPosition;
        public Point CenterPosition { get { return centerPosition; } }
        public double X { get { return centerPosition.X; } }

        /// <summary>
        /// Right edge: left position plus the outline width.
        /// </summary>
        public double End { get { return centerPosition.X + renderRect.Width; } }

        /// <summary>
        /// Local rectangle at (0,0) with the node's size; the control's placement on the canvas
        /// does the positioning.
        /// </summary>
        private Rect renderRect;

        private NodeElement currentNodeElement = null;
        public NodePreviewControl(NodeElement nodeElement)
        {
            currentNodeElement = nodeElement;
            Init();
        }

        private void Init()
        {
            Panel.SetZIndex(this, 2);
            InitRenderRect();
        }

        public void Uninit()
        {
            currentNodeElement = null;
        }

        private void InitRenderRect()
        {
            centerPosition = new Point(currentNodeElement.CanvasX, currentNodeElement.CanvasY);
            // Uses the node control's laid-out size, so the outline is empty if that control has
            // not been measured yet.
            renderRect.Size = new Size(currentNodeElement.CurrentNodeControl.ActualWidth, currentNodeElement.CurrentNodeControl.ActualHeight);
            UpdatePosition();
        }

        private void UpdatePosition()
        {
            Canvas.SetLeft(this, centerPosition.X);
            Canvas.SetTop(this, centerPosition.Y);
        }

        private bool CheckCanMove(Point newPosition)
        {
            // Limits for the position: left must be at least 10 and top must be non-negative.
            if (newPosition.X < 10) { return false; }
            if (newPosition.Y < 0) { return false; }
            return true;
        }

        public bool Move(double newY, double xOffset)
        {
            // The x offset is relative but newY is absolute, e.g. position (50,20) with Move(40,
            // 15) gives vector (15,20) and new position (65,40).
            Vector moveVector = new Vector(xOffset, newY - centerPosition.Y);
            Point newPosition = centerPosition + moveVector;
            if (!CheckCanMove(newPosition))
            {
                return false;
            }
            centerPosition = newPosition;
            UpdatePosition();
            return true;
        }

        public bool Move(double xOffset)
        {
            // Keeps the current Y, so only the horizontal position changes.
            return Move(centerPosition.Y, xOffset);
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            drawingContext.DrawRectangle(null, GraphSetting.NodePreviewBorderPen, renderRect);
        }
    }
}
