/*
 * Draws the rubber-band rectangle for drag selection. The caller sets the start point once and
 * then feeds end points as the drag moves. Each end point rebuilds a rectangle normalised to
 * non-negative size and repaints it. ElementRect exposes that rectangle so the caller can test
 * which items it covers.
 */
using AnimationTimeShaftControlLib.Utils;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace AnimationTimeShaftControlLib.Controls
{
    internal class MultiSelectMarkControl : UserControl
    {
        private Point beginPosition = new Point();
        private Point endPosition = new Point();
        private Rect elementRect = new Rect();
        public MultiSelectMarkControl()
        {
            Init();
        }

        /// <summary>
        /// Rect is a struct, so callers receive a copy and cannot change the stored rectangle.
        /// </summary>
        public Rect ElementRect { get { return elementRect; } }

        private void Init()
        {
            Panel.SetZIndex(this, 2);
        }

        public void UpdateBeginPosition(Point p)
        {
            beginPosition = p;
        }

        public void UpdateEndPosition(Point p)
        {
            endPosition = p;
            UpdateElementRect();
            InvalidateVisual();
        }

        /// <summary>
        /// Zeroes the rectangle without calling InvalidateVisual, so the drawn border stays on
        /// screen until the next render.
        /// </summary>
        public void ResetElementRect()
        {
            elementRect.X = 0;
            elementRect.Y = 0;
            elementRect.Width = 0;
            elementRect.Height = 0;
        }

        /// <summary>
        /// Normalises a drag in any direction, e.g. begin (50,80) and end (20,30) give X 20, Y 30,
        /// Width 30, Height 50.
        /// </summary>
        private void UpdateElementRect()
        {
            double left = Math.Min(beginPosition.X, endPosition.X);
            double right = Math.Max(beginPosition.X, endPosition.X);
            double top = Math.Min(beginPosition.Y,endPosition.Y);
            double bottom = Math.Max(beginPosition.Y,endPosition.Y);
            elementRect.X = left;
            elementRect.Y = top;
            elementRect.Width = right - left;
            elementRect.Height = bottom - top;
        }

        protected void RenderMarkBorder(DrawingContext drawingContext)
        {
            drawingContext.DrawRectangle(null, GraphSetting.MultiSelectMarkBorderPen, elementRect);
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            RenderMarkBorder(drawingContext);
        }
    }
}
