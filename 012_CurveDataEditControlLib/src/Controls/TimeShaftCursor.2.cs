/*
 * Draws the time cursor as a filled, outlined rectangle of GraphSetting.TimeShaftCursorSize on the
 * time shaft canvas. MoveTo stores a render X and a logical X, and the control is placed so its
 * centre sits on that X. Its top is fixed in Init so its bottom rests 2 units above the time shaft
 * control height.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;

using CurveDataEditControlLib.Utils;

namespace CurveDataEditControlLib.Controls
{
    /// <summary>
    /// 时间指针控件
    /// </summary>
    internal class TimeShaftCursor : UserControl
    {
        #region 构造

        public TimeShaftCursor()
        {
            Init();
        }
        #endregion


        #region 属性

        public double LogicalX
        {
            get { return logicalX; }
        }

        #endregion


        #region 初始化及控件外观处理

        /// <summary>
        /// Not focusable and at Z index 1; the top offset is set only here, so the cursor only ever
        /// moves horizontally.
        /// </summary>
        private void Init()
        {
            Width = GraphSetting.TimeShaftCursorSize.Width;
            Height = GraphSetting.TimeShaftCursorSize.Height;
            Focusable = false;
            Panel.SetZIndex(this, 1);

            Canvas.SetTop(this, 
                GraphSetting.TimeShaftControlHeight - GraphSetting.TimeShaftCursorSize.Height - 2);

            InitRenderRect();
        }

        private void InitRenderRect()
        {
            renderRect = new Rect(GraphSetting.EmptyPoint, GraphSetting.TimeShaftCursorSize);
        }

        #endregion


        #region 位置相关

        private double logicalX;
        private double x;

        private Rect renderRect;

        private void UpdatePosition()
        {
            // Example: with a cursor width of 10, X 50 gives a left edge of 45.
            Canvas.SetLeft(this, x - GraphSetting.TimeShaftCursorSize.Width / 2);
        }

        internal void MoveTo(double newX, double newLogicalX)
        {
            x = newX;
            logicalX = newLogicalX;
            UpdatePosition();
        }

        #endregion

        #region 控件显示

        #region 绘制相关

        private void RenderCursor(DrawingContext drawingContext)
        {
            // The rectangle starts at the control's own origin, so its place on screen comes only
            // from the Canvas offsets.
            drawingContext.DrawRectangle(GraphSetting.TimeShaftCursorBackgroundBrush, GraphSetting.TimeShaftCursorBorderPen, renderRect);
        }

        #endregion


        protected override void OnRender(DrawingContext drawingContext)
        {
            RenderCursor(drawingContext);
        }

        #endregion

    }
}
