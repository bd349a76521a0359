/*
 * Draws the outline shown while a node is dragged. At creation it copies the node's canvas
 * position and its NodeControl's actual size, then places itself with Canvas.SetLeft/SetTop. Move
 * shifts that position and refuses any move that would land left of the sequence label column or
 * above the top. End gives the outline's right edge in canvas coordinates.
 */
using System.Windows;
using System.Windows.Controls;
using AnimationTimeShaftControlLib.Elements;
using AnimationTimeShaftControlLib.Utils;
using System.Windows.Media;

namespace AnimationTimeShaftControlLib.Controls
{
    /// <summary>
    /// 节点预览控件
    /// </summary>
    class NodePreviewControl : UserControl
    {
        #region 构造函数
        public NodePreviewControl(NodeElement nodeElement)
        {
            currentNodeElement = nodeElement;
            Init();
        }
        #endregion

        #region 属性
        public Point CenterPosition
        {
            get
            {
                return centerPosition;
            }
        }

        public double X
        {
            get
            {
                return centerPosition.X;
            }

        }

        /// <summary>
        /// The right edge equals the left X plus the width captured at creation.
        /// </summary>
        public double End
        {
            get
            {
                return centerPosition.X + renderRect.Width;
            }
        }
        #endregion

        #region 初始化
        private void Init()
        {
            Panel.SetZIndex(this, 2);
            InitRenderRect();
        }

        public void Uninit()
        {
            currentNodeElement = null;
        }

        private void InitRenderRect()
        {
            // This point is the top-left corner given to Canvas.SetLeft/SetTop, not a centre.
            centerPosition = new Point(currentNodeElement.CanvasX, currentNodeElement.CanvasY);
            // The size is a snapshot of the node's laid-out size and is not refreshed afterwards.
            renderRect.Size = new Size(currentNodeElement.CurrentNodeControl.ActualWidth, currentNodeElement.CurrentNodeControl.ActualHeight);
            UpdatePosition();
        }

        /// <summary>
        /// 更新位置.
        /// </summary>
        private void UpdatePosition()
        {
            Canvas.SetLeft(this, centerPosition.X);
            Canvas.SetTop(this, centerPosition.Y);
        }
        #endregion

        #region 实现区

        /// <summary>
        /// 检测是否能够移动节点.
        /// </summary>
        /// <returns></returns>
        private bool CheckCanMove(Point newPosition)
        {
            // Example: label width 120, X 130 and offset -20 give 110. The move is rejected, the
            // position stays and Move returns false.
            if(newPosition.X < GraphSetting.SequenceLabelWidth)
            {
                return false;
            }
            if(newPosition.Y < 0)
            {
                return false;
            }
            return true;
        }
        #endregion

        #region 实例化
        public bool Move(double newY, double xOffset)
        {
            // newY is absolute and xOffset is relative, so the vector carries the Y difference and
            // the X shift.
            Vector vector = new Vector(xOffset, newY - centerPosition.Y);
            Point newPosition = centerPosition + vector;
            if (!CheckCanMove(newPosition))
            {
                return false;
            }
            centerPosition = newPosition;
            UpdatePosition();
            return true;
        }

        public bool Move(double xOffset)
        {
            // Passing the current Y makes this a horizontal-only move.
            return Move(centerPosition.Y, xOffset);
        }
        #endregion

        #region 绘制处理
        /// <summary>
        /// 绘制处理.
        /// </summary>
        /// <param name="drawingContext"></param>
        protected override void OnRender(DrawingContext drawingContext)
        {
            // Only the rect's size was set, so it draws at the control's own origin. Canvas
            // placement supplies the on-screen position.
            drawingContext.DrawRectangle(null, GraphSetting.NodePreviewBorderPen, renderRect);
        }
        #endregion

        #region 字段
        Point centerPosition;


        Rect renderRect;

        NodeElement currentNodeElement;
        #endregion
    }
}
