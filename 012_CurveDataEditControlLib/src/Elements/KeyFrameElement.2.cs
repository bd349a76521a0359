/*
 * Ties one key frame on the time shaft to its KeyFrameControl. X is the render X of the centre and
 * LogicalX the logical X; MoveTo and Move update both and place the control centred on X. A
 * negative render X is refused: the control is hidden and the stored positions keep their old
 * values. Selection changes repaint the control.
 */
using System.Windows;
using System.Windows.Controls;

using CurveDataEditControlLib.Controls;
using CurveDataEditControlLib.Managers;
using CurveDataEditControlLib.Utils;

namespace CurveDataEditControlLib.Elements
{
    /// <summary>
    /// TimeShaft上的控件(类似于flash里的关键帧)
    /// </summary>
    internal class KeyFrameElement : BaseElement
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

        /// <summary>
        /// 渲染到Canvas上的位置
        /// </summary>
        public double X
        {
            get { return centerPosition.X; }
        }

        /// <summary>
        /// 实际位置(随着每片段时间间隔改变)
        /// </summary>
        public double LogicalX
        {
            get { return logicalPosition.X; }
        }

        #endregion


        #region 初始化及控件外观

        private void Init()
        {
            InitControl();
        }

        private void InitControl()
        {
            currentKeyFrameControl = new KeyFrameControl(this);
        }

        #endregion


        #region 各种事件的处理
        protected override void HandleSelectedChanged()
        {
            //变色,重绘
            RefreshControl();
        }

        #endregion


        #region 更新Render图形
        internal override void RefreshControl()
        {
            currentKeyFrameControl.InvalidateVisual();
        }

        #endregion


        #region 位置与显示更新


        #region 显示更新

        private void UpdateControlPosition()
        {
            // Example: a key frame width of 8 and a centre X of 100 put the left edge at 96.
            Canvas.SetLeft(currentKeyFrameControl, centerPosition.X - GraphSetting.KeyFrameSize.Width / 2);
        }

        private void UpdateControlVisible()
        {
            if (centerPosition.X < 0)
            {
                currentKeyFrameControl.Visibility = Visibility.Hidden;
            }
            else
            {
                currentKeyFrameControl.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// 检查有效性
        /// </summary>
        /// <param name="newX"></param>
        private bool CheckNewPositionValid(double newX)
        {
            if (newX < 0)
            {
                return false;
            }

            return true;
        }

        #endregion

        public void MoveTo(double newX, double newLogicalX)
        {
            // Both values are written only when newX is not negative; after that the control is
            // placed and shown.
            if (!CheckNewPositionValid(newX))
            {
                currentKeyFrameControl.Visibility = Visibility.Hidden;
                return;
            }

            centerPosition.X = newX;
            logicalPosition.X = newLogicalX;

            UpdateControlPosition();
            UpdateControlVisible();
        }

        /// <summary>
        /// Offsets are added to the stored values, so a refused move leaves no trace. Example: from
        /// X 5, an offset of -8 asks for -3, which is refused, so the control hides and X stays 5;
        /// a later offset of 10 then lands on 15, not 7.
        /// </summary>
        public void Move(double moveOffset, double logicalOffset)
        {
            double newX = centerPosition.X + moveOffset;
            double newLogicalX = logicalPosition.X + logicalOffset;

            MoveTo(newX, newLogicalX);
        }

        #endregion


        #region Private 字段

        private KeyFrameControl currentKeyFrameControl;

        #endregion
    }
}
