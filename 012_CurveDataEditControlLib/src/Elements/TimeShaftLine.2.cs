/*
 * Models an edit line on the time shaft and owns the TimeShaftLineControl that draws it. Creating
 * one adds its control to the graph manager's canvas right away; the control stays hidden until
 * Visible is set. Move and MoveTo shift only the centre render X and the control's left edge,
 * leaving the logical position unchanged.
 */
using System;
using System.Windows;
using System.Windows.Controls;



using CurveDataEditControlLib.Managers;
using CurveDataEditControlLib.Utils;
using CurveDataEditControlLib.Controls;

namespace CurveDataEditControlLib.Elements
{
    /// <summary>
    /// TimeShaft上的编辑线
    /// </summary>
    internal class TimeShaftLine : BaseElement
    {
        #region 构造

        public TimeShaftLine(int id, GraphManager graphManager) : base(id)
        {
            currentGraphManager = graphManager;

            Init();
        }
        #endregion


        #region 属性

        /// <summary>
        /// 编辑线中心的Canvas位置
        /// </summary>
        public Point CenterPosition
        {
            get { return centerPosition; }
        }

        public GraphManager CurrentGraphManager
        {
            get { return currentGraphManager; }
        }

        public TimeShaftLineControl TimeShaftLineControl
        {
            get { return currentTimeShaftLineControl; }
        }

        public bool Visible
        {
            get { return visible; }
            // Only a change updates the control; becoming visible also invalidates it, so the line
            // is drawn again for the current scroll position.
            set
            {
                if (visible != value)
                {
                    visible = value;

                    UpdateControlVisible();
                }
            }
        }

        #endregion


        #region 初始化及控件外观

        private void Init()
        {
            InitControl();
        }

        private void InitControl()
        {
            currentTimeShaftLineControl = new TimeShaftLineControl(this);
            // The graph manager must already be able to take controls when a line is constructed,
            // because its control is added here.
            currentGraphManager.AddControlToCanvas(currentTimeShaftLineControl);
        }

        #endregion


        internal bool PointInElement(Point p)
        {
            // Hit test on X only, with half the cursor width as tolerance; Y is ignored. Example:
            // with width 10 and centre X 100, 104.9 hits and 105 does not.
            if (Math.Abs(p.X - centerPosition.X) < GraphSetting.TimeShaftCursorSize.Width / 2)
            {
                return true;
            }
            return false;
        }
        #region 位置与显示更新


        #region 显示更新

        private void UpdateControlPosition()
        {
            // The left edge is the centre X itself, because the control draws its line at its own
            // x = 0.
            Canvas.SetLeft(currentTimeShaftLineControl, centerPosition.X);
        }

        private void UpdateControlVisible()
        {
            currentTimeShaftLineControl.Visibility = visible ? Visibility.Visible : Visibility.Hidden;

            if (visible)
            {
                RefreshControl();
            }
        }
        #endregion


        #region 更新Render图形
        internal override void RefreshControl()
        {
            currentTimeShaftLineControl.InvalidateVisual();
        }

        #endregion

        /// <summary>
        /// 检查有效性
        /// </summary>
        /// <param name="newX"></param>
        private bool CheckXValid(double newX)
        {
            if (newX < 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// No range check is made here; any result, negative included, is stored and applied as is.
        /// </summary>
        internal void Move(double moveOffset)
        {
            double newX = centerPosition.X + moveOffset;
            centerPosition.X = newX;
            UpdateControlPosition();
        }

        /// <summary>
        /// Turns an absolute X into an offset so both movement paths share Move.
        /// </summary>
        internal void MoveTo(double newX)
        {
            double moveOffset = newX - centerPosition.X;
            Move(moveOffset);
        }
        #endregion


        #region Private 字段

        private GraphManager currentGraphManager;
        private TimeShaftLineControl currentTimeShaftLineControl;

        private bool visible;

        #endregion
    }
}
