/*
 * Draws the small rectangular marker that shows the current position on the timeline and stores
 * both its render X and its logical X. MoveTo stores the two values and re-places the control so
 * that its centre sits on the render X. The logical X is only stored for callers to read back. The
 * control's size and vertical place are fixed from GraphSetting at construction, near the bottom
 * of the timeline.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;

using CurveDataEditControlLib.Utils;
using CurveDataEditControlLib.Controls;

namespace CurveDataEditControlLib.Controls
{
    /// <summary>
    /// 时间轴游标
    /// </summary>
    class TimeShaftCursor : UserControl
    {
        /// <summary>
        /// X
        /// </summary>
        public double RenderX
        {
            get
            {
                return x;
            }
        }

        /// <summary>
        /// 逻辑X
        /// </summary>
        public double LogicalX
        {
            get
            {
                return logicalX;
            }
        }

        private double logicalX;
        /// <summary>
        /// Render X of the cursor's centre, not its left edge; see UpdatePosition.
        /// </summary>
        private double x;

        private Rect renderRect;

        /// <summary>
        /// 构造
        /// </summary>
        public TimeShaftCursor()
        {
            Init();
        }

        #region Init
        private void Init()
        {
            this.Width = GraphSetting.TimeShaftCursorSize.Width;
            this.Height = GraphSetting.TimeShaftCursorSize.Height;
            this.Focusable = false;
            // ZIndex 1 keeps the cursor above siblings that have the default ZIndex on the
            // timeline canvas.
            Panel.SetZIndex(this, 1);
            // Places the cursor at the bottom of the timeline with a 2-pixel gap. Example: a
            // timeline height of 30 and a cursor height of 10 give a top of 18.
            Canvas.SetTop(this, GraphSetting.TimeShaftControlHeight - GraphSetting.TimeShaftCursorSize.Height - 2);
            InitRenderRect();
        }

        private void InitRenderRect()
        {
            // The rectangle is in the control's own coordinates, so moving the cursor changes only
            // Canvas.Left and never this rectangle.
            renderRect = new Rect(GraphSetting.EmptyPoint, GraphSetting.TimeShaftCursorSize);
        }
        #endregion

        #region Update
        private void UpdatePosition()
        {
            // Centres the cursor on x. Example: a width of 10 and an x of 119 give a left of 114.
            Canvas.SetLeft(this, x - GraphSetting.TimeShaftCursorSize.Width / 2);
        }

        /// <summary>
        /// 移动
        /// </summary>
        /// <param name="newX"></param>
        /// <param name="newLogicalX"></param>
        internal void MoveTo(double newX, double newLogicalX)
        {
            this.x = newX;
            this.logicalX = newLogicalX;

            UpdatePosition();
        }

        private void RenderCursor(DrawingContext drawingContext)
        {
            drawingContext.DrawRectangle(GraphSetting.TimeShaftCursorBackgroundBrush, GraphSetting.TimeShaftCursorBorderPen, renderRect);
        }
        #endregion

        #region Overrides
        protected override void OnRender(DrawingContext drawingContext)
        {
            RenderCursor(drawingContext);
        }
        #endregion
    }
}
