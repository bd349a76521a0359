/*
 * Draws one vertical line from GraphSetting.EmptyPoint to (0, h) with the shared time-line border
 * pen, where h is the SequenceCanvas height. The line's length follows that height on each
 * repaint. The element is kept only to reach the canvas through its graph manager.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using AnimationTimeShaftControlLib.Elements;
using AnimationTimeShaftControlLib.Utils;

namespace AnimationTimeShaftControlLib.Controls
{
    class AnimationTimeLineControl : UserControl
    {

        #region 构造函数
        public AnimationTimeLineControl(AnimationTimeLineElement aniamtionTimeLineElement)
        {
            currentAnimationTimeLineElement = aniamtionTimeLineElement;
            Init();
        }
        #endregion

        #region 初始化
        private void Init()
        {
            // Z-index 3 puts the line above siblings with lower indexes in the same panel.
            Panel.SetZIndex(this, 3);
        }
        #endregion

        #region 绘制区
        private void RenderTimeLine(DrawingContext drawingContext)
        {
            Point beginPosition = GraphSetting.EmptyPoint;
            // The height is read on every render, so the line stretches to the canvas height as it
            // stands when the control next repaints.
            double y = currentAnimationTimeLineElement.CurrentGraphManager.SequenceCanvas.Height;
            Point endPosition = new Point(0, y);
            drawingContext.DrawLine(GraphSetting.AnimationTimeLineBorderPen, beginPosition, endPosition);
        }
        #endregion

        #region 绘制
        protected override void OnRender(DrawingContext drawingContext)
        {
            RenderTimeLine(drawingContext);
        }
        #endregion

        #region 字段
        AnimationTimeLineElement currentAnimationTimeLineElement;
        #endregion

    }
}
