/*
 * Draws the vertical edit line for one TimeShaftLine element on the graph canvas; the control
 * starts hidden, and the element shows it and triggers redraws.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using CurveDataEditControlLib.Utils;
using CurveDataEditControlLib.Managers;
using CurveDataEditControlLib.Elements;

namespace CurveDataEditControlLib.Controls
{
    /// <summary>
    /// 编辑线控件
    /// 只能被对应的element初始化,不要从App直接操作
    /// </summary>
    internal class TimeShaftLineControl : UserControl
    {
        #region 构造

        //对应的element
        public TimeShaftLineControl(TimeShaftLine timeShaftLine)
        {
            currentTimeShaftLine = timeShaftLine;

            Init();
        }
        #endregion


        #region 初始化及控件外观

        private void Init()
        {
            Visibility = Visibility.Hidden;
            Panel.SetZIndex(this, 1);
        }

        #endregion


        #region 控件显示
        protected override void OnRender(DrawingContext drawingContext)
        {
            GraphManager graphManager = currentTimeShaftLine.CurrentGraphManager;
            ScrollViewer canvasScrollViewer = graphManager.CanvasScrollViewer;

            //根据所在canvasScrollViewer的实际位置绘制
            //注意, 这里是相对控件的位置
            Point point1 = new Point(0, canvasScrollViewer.VerticalOffset);
            // The line sits at the control's left edge and spans only the visible part of the
            // scroll viewer, from its vertical offset down one viewport height. For example, an
            // offset of 120 and a viewport of 300 draw from 120 to 420.
            Point point2 = new Point(0, canvasScrollViewer.VerticalOffset + canvasScrollViewer.ViewportHeight);
            drawingContext.DrawLine(GraphSetting.TimeShaftLineBorderPen, point1, point2);
        }

        #endregion


        #region Private 字段

        private TimeShaftLine currentTimeShaftLine;

        #endregion
    }
}
