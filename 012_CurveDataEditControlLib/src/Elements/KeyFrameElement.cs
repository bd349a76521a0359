/*
 * Represents a keyframe marker on a time shaft that tracks only a horizontal render center and a
 * logical X. MoveTo ignores any new render X below zero and otherwise sets both values without
 * moving any control; a selection change refreshes the owning TimeShaftControl as a whole. A
 * second constructor takes no TimeShaftControl, and helpers position a KeyFrameControl by its
 * center and hide it while X is negative.
 */
using CurveDataEditControlLib.Controls;
using CurveDataEditControlLib.Managers;
using CurveDataEditControlLib.Utils;
using System.Windows;
using System.Windows.Controls;

namespace CurveDataEditControlLib.Elements
{
    internal partial class KeyFrameElement : BaseElement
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

        /// <summary>
        /// Refresh goes to the whole time shaft rather than to this marker's own control.
        /// </summary>
        internal override void RefreshControl()
        {
            _timeShaftControl.RefreshControl();
        }

        /// <summary>
        /// Zero counts as valid; only negative render X values are rejected.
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
        /// Only the render X is checked, and the logical X is taken as given; a rejected move
        /// leaves both values unchanged.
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
        /// Both offsets are applied together or not at all: with X 20 and offset -30 the new X of
        /// -10 is rejected, so the logical X does not move either.
        /// </summary>
        public void Move(double moveOffset, double logicalOffset)
        {
            double newX = centerPosition.X + moveOffset;
            double newLogicalX = logicalPosition.X + logicalOffset;
            MoveTo(newX, newLogicalX);
        }
    }
}

// Members of KeyFrameElement.2.cs that this file did not hold; KeyFrameElement.2.cs itself repeats this class and stays out of the build.
namespace CurveDataEditControlLib.Elements
{
    /// <summary>
    /// TimeShaft上的控件(类似于flash里的关键帧)
    /// </summary>
    internal partial class KeyFrameElement : BaseElement
    {
        #region 构造

        public KeyFrameElement(int id) : base(id)
        {
            Init();
        }
        #endregion

        #region 属性

        public KeyFrameControl KeyFrameControl
        {
            get { return currentKeyFrameControl; }
        }

        #endregion

        #region 初始化及控件外观

        private void InitControl()
        {
            currentKeyFrameControl = new KeyFrameControl(this);
        }

        #endregion

        #region 位置与显示更新

        #region 显示更新

        private void UpdateControlPosition()
        {
            // The control's left edge sits half a keyframe width left of the center; with width 10
            // and center X 100 it is at 95.
            Canvas.SetLeft(currentKeyFrameControl, centerPosition.X - GraphSetting.KeyFrameSize.Width / 2);
        }

        private void UpdateControlVisible()
        {
            // Markers at negative X are hidden, while X equal to zero stays visible.
            if (centerPosition.X < 0)
            {
                currentKeyFrameControl.Visibility = Visibility.Hidden;
            }
            else
            {
                currentKeyFrameControl.Visibility = Visibility.Visible;
            }
        }

        #endregion

        #endregion

        #region Private 字段

        private KeyFrameControl currentKeyFrameControl;

        #endregion
    }
}
