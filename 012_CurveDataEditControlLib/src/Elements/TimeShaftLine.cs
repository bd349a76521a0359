/*
 * Models a vertical time-cursor line that owns a TimeShaftLineControl, created and added to the
 * GraphManager's canvas during construction. It tracks only a horizontal render center: Move and
 * MoveTo shift that X and place the control's left edge there, with no bound or logical-position
 * update. Visible toggles the control and redraws it when shown, and PointInElement hit-tests on X
 * alone.
 */
using CurveDataEditControlLib.Controls;
using CurveDataEditControlLib.Managers;
using CurveDataEditControlLib.Utils;
using System.Windows;
using System.Windows.Controls;

namespace CurveDataEditControlLib.Elements
{
    internal class TimeShaftLine : BaseElement
    {
        private readonly GraphManager currentGraphManager;
        private TimeShaftLineControl currentTimeShaftLineControl;
        private bool visible;

        public TimeShaftLine(int id, GraphManager graphManager) : base(id)
        {
            currentGraphManager = graphManager;

            Init();
        }

        public Point CenterPosition => centerPosition;
        public GraphManager CurrentGraphManager => currentGraphManager;
        public TimeShaftLineControl TimeShaftLineControl => currentTimeShaftLineControl;
        public bool Visible
        {
            get => visible;
            set
            {
                if (visible != value)
                {
                    visible = value;
                    UpdateControlVisible();
                }
            }
        }

        private void Init()
        {
            InitControl();
        }
        private void InitControl()
        {
            currentTimeShaftLineControl = new TimeShaftLineControl(this);
            currentGraphManager.AddControlToCanvas(currentTimeShaftLineControl);
        }
        internal bool PointInElement(Point p)
        {
            // The test is strict and ignores Y; with a cursor width of 6 and center X 100, a point
            // at X 97.5 hits while one at exactly 97 misses.
            if (System.Math.Abs(p.X - centerPosition.X) < GraphSetting.TimeShaftCursorSize.Width / 2)
            {
                return true;
            }
            return false;
        }
        private void UpdateControlPosition()
        {
            // Unlike the keyframe marker, the control's left edge is set to the center X itself,
            // not offset by half a width.
            Canvas.SetLeft(currentTimeShaftLineControl, centerPosition.X);
        }

        private void UpdateControlVisible()
        {
            // Redraws only when becoming visible; hiding just changes Visibility.
            currentTimeShaftLineControl.Visibility = visible == true ? Visibility.Visible : Visibility.Hidden;
            if (visible == true)
            {
                RefreshControl();
            }
        }
        internal override void RefreshControl()
        {
            currentTimeShaftLineControl.InvalidateVisual();
        }

        private bool CheckXValid(double newX)
        {
            if (newX < 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Any offset is accepted, negative results included, and logicalPosition is left as it
        /// was.
        /// </summary>
        internal void Move(double moveOffset)
        {
            double newX = centerPosition.X + moveOffset;

            centerPosition.X = newX;
            UpdateControlPosition();
        }
        internal void MoveTo(double newX)
        {
            double moveOffset = newX - centerPosition.X;
            Move(moveOffset);
        }
    }
}
