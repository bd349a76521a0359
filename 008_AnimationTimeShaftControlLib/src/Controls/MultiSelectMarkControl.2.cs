/*
 * Draws the rubber-band outline for a drag selection. The begin point is set once, then each
 * UpdateEndPosition rebuilds a normalised rectangle from the two points and repaints. ElementRect
 * exposes that rectangle for hit testing. ResetElementRect zeroes it but does not repaint.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using AnimationTimeShaftControlLib.Utils;

namespace AnimationTimeShaftControlLib.Controls
{
    class MultiSelectMarkControl : UserControl
    {
        #region 构造函数
        public MultiSelectMarkControl()
        {
            Init();
        }
        #endregion

        #region 初始化
        private void Init()
        {
            // Z-index 2 layers the mark below the frame-controller layer, which uses 3.
            Panel.SetZIndex(this, 2);
        }
        #endregion

        #region 实例化
        public void UpdateBeginPosition(Point p)
        {
            this.beginPosition = p;
        }

        public void UpdateEndPosition(Point p)
        {
            this.endPosition = p;

            UpdateElementRect();

            this.InvalidateVisual();
        }

        /// <summary>
        /// Only the stored rectangle is zeroed. The drawn outline stays until something triggers a
        /// repaint.
        /// </summary>
        public void ResetElementRect()
        {
            elementRect.X = 0;
            elementRect.Y = 0;
            elementRect.Width = 0;
            elementRect.Height = 0;
        }
        #endregion

        #region 属性
        public Rect ElementRect
        {
            get
            {
                return elementRect;
            }
        }

        #endregion

        #region 功能实现区
        private void UpdateElementRect()
        {
            // Orders the corners so dragging in any direction gives a positive size. Example:
            // begin (100,80) and end (40,120) give X 40, Y 80, width 60, height 40.
            double minX = Math.Min(beginPosition.X, endPosition.X);
            double maxX = Math.Max(beginPosition.X, endPosition.X);
            double minY = Math.Min(beginPosition.Y, endPosition.Y);
            double maxY = Math.Max(beginPosition.Y, endPosition.Y);

            elementRect.X = minX;
            elementRect.Y = minY;
            elementRect.Width = maxX - minX;
            elementRect.Height = maxY - minY;
        }
        #endregion

        #region 绘制区
        protected void RenderMarkBorder(DrawingContext drawingContext)
        {
            // The null brush leaves the inside unfilled, so only the border is drawn.
            drawingContext.DrawRectangle(null, GraphSetting.MultiSelectMarkBorderPen, elementRect);
        }

        #endregion

        #region 绘制
        protected override void OnRender(DrawingContext drawingContext)
        {
            RenderMarkBorder(drawingContext);
        }
        #endregion

        #region 字段
        private Point beginPosition;

        private Point endPosition;

        private Rect elementRect;
        #endregion
    }
}
