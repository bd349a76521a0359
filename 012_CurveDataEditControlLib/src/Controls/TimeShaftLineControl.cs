/*
 * Draws a vertical line for a timeline line element, limited to the part of the curve canvas
 * currently visible in the graph manager's scroll viewer. It starts hidden, with a ZIndex of 1
 * that puts it above siblings with the default ZIndex. Its horizontal place comes from where the
 * control is positioned, because the line is drawn at the control's own X of 0.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;

using CurveDataEditControlLib.Elements;
using CurveDataEditControlLib.Utils;
using CurveDataEditControlLib.Controls;

namespace CurveDataEditControlLib.Controls
{
    /// <summary>
    /// 时间轴线控件
    /// </summary>
    class TimeShaftLineControl : UserControl
    {
        private TimeShaftLine currentTimeShaftLine;

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="timeShaftLine"></param>
        public TimeShaftLineControl(TimeShaftLine timeShaftLine)
        {
            currentTimeShaftLine = timeShaftLine;

            Init();
        }

        #region Init
        private void Init()
        {
            Visibility = Visibility.Hidden;

            Panel.SetZIndex(this, 1);
        }
        #endregion

        #region OverRides
        protected override void OnRender(DrawingContext drawingContext)
        {
            // The line spans only the visible vertical range. With a vertical offset of 100 and a
            // viewport height of 400 it runs from 100 to 500, so it has to be redrawn after
            // vertical scrolling to stay in view.
            ScrollViewer sv = currentTimeShaftLine.CurrentGraphManager.CanvasScrollViewer;

            Point startP = new Point(0, sv.VerticalOffset);
            Point endP = new Point(0, sv.VerticalOffset + sv.ViewportHeight);
            drawingContext.DrawLine(GraphSetting.TimeShaftLineBorderPen, startP, endP);
        }
        #endregion
    }
}
