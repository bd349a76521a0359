/*
 * A vertical guide line on the sequence canvas, drawn by a MarkLineControl that the constructor
 * creates and adds to the GraphManager's canvas. It starts hidden; Visible and SetControlVisible
 * both switch the control's Visibility, using Hidden rather than Collapsed. Move shifts X by a
 * render offset, repositions the control with Canvas.SetLeft and advances the frame by the offset
 * converted to frames, while MoveTo overwrites the frame with the given value. Uninit removes the
 * control from the canvas and drops both references.
 */
using AnimationTimeShaftControlLib.Controls;
using AnimationTimeShaftControlLib.Managers;
using AnimationTimeShaftControlLib.Utils;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace AnimationTimeShaftControlLib.Elements
{
    /// <summary>
    /// 一条辅助线
    /// </summary>
    class MarkLineElement : BaseElement
    {
        /// <summary>
        /// 此辅助线所绑定到的控件
        /// </summary>
        private MarkLineControl _markLineControl;

        /// <summary>
        /// 此辅助线的颜色
        /// </summary>
        private Color _lineColor;

        /// <summary>
        /// 此辅助线所在的帧
        /// </summary>
        internal int CurrentFrame { get; private set; }

        /// <summary>
        /// 此辅助线在舞台上的横坐标
        /// </summary>
        internal double X
        {
            get { return centerPosition.X; }
        }

        /// <summary>
        /// 当前管理器，此处用于为此对象绘制时提供使用
        /// </summary>
        internal GraphManager CurrentGraphManager { get; private set; }

        /// <summary>
        /// Every mark line is given the id 0.
        /// </summary>
        public MarkLineElement(GraphManager graphManager, Color lineColor) : base(0)
        {
            CurrentGraphManager = graphManager;
            _lineColor = lineColor;
            Init();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            InitControl();
        }

        private void InitControl()
        {
            // Freezing the brush and the pen makes them read-only, so WPF can share them without
            // tracking changes.
            SolidColorBrush brush = new SolidColorBrush(_lineColor);
            brush.Freeze();
            Pen pen = new Pen(brush, 1d);
            pen.Freeze();

            _markLineControl = new MarkLineControl(this, pen);
            // Changing Visible from its default true fires HandleVisibleChanged, which uses
            // _markLineControl, so the control must be assigned on the line before.
            Visible = false;

            CurrentGraphManager.AddToSequenceCanvas(_markLineControl);
        }

        /// <summary>
        /// 反初始化
        /// </summary>
        internal override void Uninit()
        {
            if (uninited)
            {
                return;
            }

            // The control is removed from the canvas before the references are cleared, since the
            // GraphManager is needed to do it.
            CurrentGraphManager.RemoveFromSequenceCanvas(_markLineControl);
            _markLineControl = null;
            CurrentGraphManager = null;

            base.Uninit();
        }

        protected override void HandleVisibleChanged()
        {
            _markLineControl.Visibility = visible ? Visibility.Visible : Visibility.Hidden;
        }

        private void UpdateControlPosition()
        {
            Canvas.SetLeft(_markLineControl, centerPosition.X);
        }

        /// <summary>
        /// This changes only the control and leaves the visible field as it was, so Visible can
        /// differ from what is on screen.
        /// </summary>
        public void SetControlVisible(bool visible)
        {
            _markLineControl.Visibility = visible ? Visibility.Visible : Visibility.Hidden;
        }

        public override void RefreshControl()
        {
            _markLineControl.InvalidateVisual();
        }

        public void Move(double moveOffset)
        {
            double newX = centerPosition.X + moveOffset;
            centerPosition.X = newX;
            UpdateControlPosition();
            // The frame is advanced by the converted offset instead of being derived again from
            // the new X.
            CurrentFrame += Helper.RenderValue2Frame(CurrentGraphManager, moveOffset);
        }

        public void MoveTo(double newX, int newFrame)
        {
            double offset = newX - centerPosition.X;
            Move(offset);
            // Move has already added a converted frame offset; that value is then replaced, so the
            // caller's newFrame is the one kept.
            CurrentFrame = newFrame;
        }
    }
}
