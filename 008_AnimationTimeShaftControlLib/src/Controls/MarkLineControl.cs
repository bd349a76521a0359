/*
 * Draws a single vertical line with the pen it is given, running from local x = 0 down to the
 * sequence canvas height, on layer 3 above the nodes and controllers.
 */
using AnimationTimeShaftControlLib.Elements;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace AnimationTimeShaftControlLib.Controls
{
    internal class MarkLineControl:UserControl
    {
        private MarkLineElement _markLineElement = null;
        private Pen _borderPen = null;

        public MarkLineControl(MarkLineElement markLineElement,Pen borderPen)
        {
            _markLineElement = markLineElement;
            _borderPen = borderPen;
            Init();
        }

        private void Init()
        {
            Panel.SetZIndex(this, 3);
        }

        internal void Uninit()
        {
            _markLineElement = null;
            _borderPen = null;
        }

        private void RenderTimeLine(DrawingContext drawingContext)
        {
            // The line sits at local x = 0, so where the control is placed decides where the line
            // appears; its length follows SequenceCanvas.Height on every render.
            Point startPoint = new Point(0, 0);
            Point endPoint = new Point(0, _markLineElement.CurrentGraphManager.SequenceCanvas.Height);
            drawingContext.DrawLine(_borderPen, startPoint, endPoint);
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            RenderTimeLine(drawingContext);
        }
    }
}
