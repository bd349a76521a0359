using CurveDataEditControlLib.Controls;
using CurveDataEditControlLib.Managers;
using CurveDataEditControlLib.Utils;
using System.Windows;
using System.Windows.Controls;

namespace CurveDataEditControlLib.Elements
{
    /// <summary>
    /// Key frame on the time shaft; only X is used, and any redraw goes through the owning time
    /// shaft control.
    /// </summary>
    internal class KeyFrameElement : BaseElement
    {
        private TimeShaftControl _timeShaftControl;

        public KeyFrameElement(int id, TimeShaftControl timeShaftControl) : base(id)
        {
            this._timeShaftControl = timeShaftControl;

            Init();
        }
        public double X { get => centerPosition.X; }
        public double LogicalX { get => logicalPosition.X; }

        private void Init()
        {
        }

        protected override void HandleSelectedChanged()
        {
            RefreshControl();
        }

        internal override void RefreshControl()
        {
            _timeShaftControl.RefreshControl();
        }

        /// <summary>
        /// Rejects only a negative render X; there is no upper bound.
        /// </summary>
        private bool CheckNewPositionValid(double newX)
        {
            if (newX < 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// An invalid move is dropped as a whole, so the render and logical X never drift apart.
        /// </summary>
        public void MoveTo(double newX, double newLogicalX)
        {
            if (!CheckNewPositionValid(newX))
            {
                return;
            }

            centerPosition.X = newX;
            logicalPosition.X = newLogicalX;
        }

        /// <summary>
        /// Both offsets must describe the same shift, for example +10 px and +0.5 logical units.
        /// </summary>
        public void Move(double moveOffset, double logicalOffset)
        {
            double newX = centerPosition.X + moveOffset;
            double newLogicalX = logicalPosition.X + logicalOffset;
            MoveTo(newX, newLogicalX);
        }
    }
}
