/*
 * Shows the rectangle of a drag selection and tells whether a line controller lies wholly inside
 * it. Adjust takes any two opposite corners, stores the normalized rectangle and requests a
 * redraw, which OnRender fills and outlines.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using CurveDataEditControlLib.Utils;
using CurveDataEditControlLib.Elements;

namespace CurveDataEditControlLib.Controls
{
    internal class MultiSelectMarkControl : UserControl
    {
        private Rect regionRect;

        public MultiSelectMarkControl()
        {
            Init();
        }

        private void Init()
        {
            // Z-index 1 places the mark above sibling children left at the default of 0.
            Panel.SetZIndex(this, 1);
            Focusable = false;
        }

        public Rect RegionRect
        {
            get
            {
                return regionRect;
            }
        }

        public bool Contains(LineControler lineControler)
        {
            // Only Hidden is checked; a Collapsed mark still tests its rectangle.
            if (Visibility == Visibility.Hidden)
            {
                return false;
            }
            // The controller's whole RegionRect must fit inside; partial overlap returns false.
            if (regionRect.Contains(lineControler.RegionRect))
            {
                return true;
            }
            return false;
        }

        public void Adjust(Point diagonalPoint1, Point diagonalPoint2)
        {
            // Taking the min and max per axis makes the corner order irrelevant; e.g. (50,80) and
            // (10,20) give a rect at (10,20) sized 40 by 60, and equal coordinates give zero width
            // or height.
            double xMin = diagonalPoint1.X;
            if (diagonalPoint2.X < xMin)
            {
                xMin = diagonalPoint2.X;
            }
            double xMax = diagonalPoint1.X;
            if (diagonalPoint2.X > xMax)
            {
                xMax = diagonalPoint2.X;
            }
            double yMin = diagonalPoint1.Y;
            if (diagonalPoint2.Y < yMin)
            {
                yMin = diagonalPoint2.Y;
            }
            double yMax = diagonalPoint1.Y;
            if (diagonalPoint2.Y > yMax)
            {
                yMax = diagonalPoint2.Y;
            }
            regionRect = new Rect(xMin, yMin, xMax - xMin, yMax - yMin);
            Refresh();
        }

        public void Refresh()
        {
            InvalidateVisual();
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            drawingContext.DrawRectangle(
                GraphSetting.MultiSelectMarkBackgroundBrush,
                GraphSetting.MultiSelectMarkBorderPen,
                regionRect);
        }
    }
}
