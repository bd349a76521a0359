/*
 * A square WPF control with a draggable ellipse that edits a two-axis value held in the
 * CurPosition dependency property. Outside a drag, a bound value is treated as logical, scaled to
 * a pixel offset from the centre, clamped and applied as the ellipse's TranslateTransform. During
 * a drag, m_isMouseDown reverses this: the mouse handlers move the transform directly, and the
 * CurPosition setter turns the pixel offset back into a logical value. The shared flag decides
 * which way both conversion methods work. OnEllipseMove is raised after each drag step.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.ComponentModel;
using System.Windows.Markup;
using System.Windows.Forms.Integration;

namespace MovieEditor
{
    public partial class BoxSlider : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Side length in pixels; layout is applied only when Size_Rectangle is set, not in the
        /// constructor.
        /// </summary>
        private int m_Size=100;
        public int Size_Rectangle
        {
            get { return m_Size; }
            set 
            { 
                m_Size = value;
                AfterChangeSize();
            }
        }
        /// <summary>
        /// Origin offset used by both conversions; with a size of 100 and an X of 10, the X scale
        /// is 50 - 10 = 40.
        /// </summary>
        private System.Windows.Point _O=new System.Windows.Point(0,0);
        /// <summary>
        /// 设置原点位置
        /// </summary>
        public System.Windows.Point OriginPosition 
        {
            set 
            {
                _O = value;
                AfterSetOriginRenderPosition(ref _O);
            }
        }

        /// <summary>
        /// Set for the length of a drag; both conversions and AfterSetRenderPosition change their
        /// behaviour on it.
        /// </summary>
        private bool m_isMouseDown = false;
        private Point m_MousePosition;
        private Point m_EllipsePosition;

        /// <summary>
        /// Registered under the name CurPosition and two-way by default; a change runs
        /// OnEllipsePosChanged, which moves the ellipse.
        /// </summary>
        public static DependencyProperty EllipisePos =
            DependencyProperty.Register("CurPosition", typeof(System.Windows.Point), typeof(BoxSlider),
                new FrameworkPropertyMetadata(new System.Windows.Point(0,0), OnEllipsePosChanged, ConstrainToRange) { BindsTwoWayByDefault = true });

        [Bindable(true), Category("Appearance")]
        public Point CurPosition
        {
            get { return (Point)GetValue(EllipisePos); }
            set 
            {
                // Outside a drag RenderPos_to_LogicalPos returns its input, so values set here are
                // then taken as logical.
                Point logicalPos = RenderPos_to_LogicalPos(value);
                SetValue(EllipisePos, logicalPos);
            }
        }

        /// <summary>
        /// Coercion hook that passes the value through; clamping is done later, in render pixels.
        /// </summary>
        static object ConstrainToRange(DependencyObject d, object baseValue)
        {
            
            return baseValue;
        }
        /// <summary>
        /// A drag gets no double move here: the conversion returns its input and
        /// AfterSetRenderPosition exits early.
        /// </summary>
        static void OnEllipsePosChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            BoxSlider A = d as BoxSlider;
            if (e.OldValue != e.NewValue)
            {
                System.Windows.Point p = A.LogicalPos_to_RenderPos((Point)e.NewValue);
                A.AfterSetRenderPosition(p);
            }
        }

        public event EventHandler OnEllipseMove;
        public BoxSlider()
        {
            InitializeComponent();
        }

        private void AfterChangeSize() 
        {
            this.Height = m_Size; this.Width = m_Size;
            // Integer division: a size of 120 gives a 20 pixel ellipse and 12 pixel borders, while
            // 100 gives 16 and 10.
            this._Ellipse.Width = this._Ellipse.Height = this.m_Size / 6;
            this._Border_Left.Width = this._Border_Right.Width = this._Border_Top.Height = this._Border_Bottom.Height = m_Size / 10;
        }

        /// <summary>
        /// 根据OriginPoint设置椭圆位置
        /// </summary>
        /// <param name="point">根据OriginPoint计算的新位置（严格来说是它的补正值可以直接放入xml，不需要经行任何变换）</param>
        private void AfterSetOriginRenderPosition(ref Point point)
        {
            //1.检测是否超出范围
            if (Math.Abs(point.X) > m_Size / 2) point.X = (point.X > 0) ? m_Size / 2 : -1 * m_Size / 2;
            // Like X above, Y is clamped to plus or minus m_Size / 2, and the ref parameter writes
            // the clamped value back into _O.
            if (Math.Abs(point.Y) > m_Size / 2) point.Y = (point.Y > 0) ? m_Size / 2 : -1 * m_Size / 2;
            //2.更改椭圆位置
            _Ellipse.RenderTransformOrigin=point;
            _Ellipse.RenderTransform = new TranslateTransform(point.X, point.Y);
        }

        /// <summary>
        /// Public, but it does nothing during a drag, so a drag cannot be moved from outside.
        /// </summary>
        public void AfterSetRenderPosition(Point _point)
        {
            //鼠标按下时用户直接控制椭圆位置
            if (m_isMouseDown == true) 
            {
                return;
            }

            // Clamping is done on a copy, so the caller's point is unchanged; with a size of 100,
            // (80, -70) becomes (50, -50).
            Point actualPos = _point;
            //1.检测是否超出范围(最大最小值都需要检测)
            if (Math.Abs(actualPos.X) > m_Size / 2) actualPos.X = (actualPos.X > 0) ? m_Size / 2 : -1 * m_Size / 2;
            if (Math.Abs(actualPos.Y) > m_Size / 2) actualPos.Y = (actualPos.Y > 0) ? m_Size / 2 : -1 * m_Size / 2;
            //2.更改椭圆位置
            _Ellipse.RenderTransform = new TranslateTransform(actualPos.X, actualPos.Y);
        }

        /// <summary>
        /// 将用户输入的逻辑参数映射到渲染控件上
        /// </summary>
        /// <param name="_point">用户输入的逻辑参数(例如CurvDataEditor里面选择的值-0.3,0.5)</param>
        public Point LogicalPos_to_RenderPos(Point _point)
        {
            //用户手动设置椭圆位置不需要进行变换
            if (m_isMouseDown == true) return _point;
            // With a size of 100, _O at (10, 0) and a logical (-0.3, 0.5), the result is (40 *
            // -0.3, 50 * 0.5) = (-12, 25).
            return new Point(0, 0) { X = ((m_Size / 2d) - _O.X) * _point.X, Y = ((m_Size / 2d) - _O.Y) * _point.Y };
        }

        /// <summary>
        /// 将渲染控件上的点位置映射到用户逻辑坐标系上
        /// </summary>
        /// <param name="_point">渲染控件上的点位置（0,40）</param>
        public Point RenderPos_to_LogicalPos(Point _point)
        {
            //用户手动设置椭圆位置不需要进行变换
            if (m_isMouseDown == false) return _point;
            Point p = new Point(0, 0);
            // This is the inverse of LogicalPos_to_RenderPos, done one axis at a time; a zero
            // scale, where _O equals half the size, gives 0 rather than dividing by zero. (-12,
            // 25) maps back to (-0.3, 0.5).
            double FenMu = m_Size / 2d - _O.Y;
            double val = (FenMu == 0) ? 0 : 1 / FenMu;
            p.Y = ((val) * _point.Y);
            FenMu = m_Size / 2d - _O.X;
            val = (FenMu == 0) ? 0 : 1 / FenMu;
            p.X = ((val) * _point.X);
            return p;
        }

        #region 椭圆的拖动事件
        private void _Ellipse_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            Ellipse _ellipes = sender as Ellipse;
            if (_ellipes == null) return;
            // The flag is raised before CurPosition is set below, so the setter treats the
            // transform as pixels.
            m_isMouseDown = true;

            // The drag start point is measured against _Border, the same element that the move
            // handler measures against.
            m_MousePosition = e.GetPosition(this._Border);
            TranslateTransform _TransformParam = _ellipes.RenderTransform as TranslateTransform;
            // The move handler casts RenderTransform to TranslateTransform, so one is created here
            // if it is missing.
            if (_TransformParam == null)
            {
                _TransformParam = new TranslateTransform();
                _ellipes.RenderTransform = _TransformParam;
            }
            m_EllipsePosition = new Point(_TransformParam.X, _TransformParam.Y);
            this.CurPosition = m_EllipsePosition;
            StyleChangeAfterMouseDown();
            // Capturing the mouse keeps move and up events coming when the pointer leaves the
            // ellipse.
            _ellipes.CaptureMouse();
        }

        private void _Ellipse_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            if (m_isMouseDown == true)
            {
                Ellipse _ellipes = sender as Ellipse;
                if (_ellipes == null) return;

                //1.获得鼠标当前位置
                Point pos = e.GetPosition(this._Border);
                // The pointer is clamped to 0..m_Size: with a size of 100, a press at (50, 50)
                // with the ellipse at (0, 0), then a move to (130, 20), gives (100, 20), an offset
                // of (50, -30) and a translation of (50, -30).
                pos.X = (pos.X > m_Size) ? m_Size : pos.X;
                pos.X = (pos.X < 0) ? 0 : pos.X;
                pos.Y = (pos.Y > m_Size) ? m_Size : pos.Y;
                pos.Y = (pos.Y < 0) ? 0 : pos.Y;

                //2.根据偏移量更改椭圆中心位置
                Vector offset = pos - m_MousePosition;
                TranslateTransform translateValue = _ellipes.RenderTransform as TranslateTransform;
                translateValue.X = m_EllipsePosition.X + offset.X;
                translateValue.Y = m_EllipsePosition.Y + offset.Y;
                //3.当用户拖拽椭圆的时候更改CurPosition
                this.CurPosition = new Point(translateValue.X, translateValue.Y);

                // Raised after CurPosition is updated, so handlers read the new logical value; the
                // local copy keeps a handler removed in between from turning this into a null
                // call.
                EventHandler temp = this.OnEllipseMove;
                if (temp != null)
                {
                    temp(this, e);
                }
            }
        }

        private void _Ellipse_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            Ellipse _ellipes = sender as Ellipse;
            if (_ellipes == null) return;
            // Clearing the flag returns the conversions to logical-value mode for later bound
            // updates.
            m_isMouseDown = false;
            _ellipes.ReleaseMouseCapture();
            StyleChangeAfterMouseUp();
        }
        #endregion

        #region 视觉样式更改
        /// <summary>
        /// During a drag the ellipse is filled orange (255, 97, 0), and StyleChangeAfterMouseUp
        /// restores yellow (255, 255, 0).
        /// </summary>
        private void StyleChangeAfterMouseDown()
        {
            SolidColorBrush brush = new SolidColorBrush();
            brush.Color = Color.FromRgb(255, 97, 0);
            _Ellipse.Fill = brush;
        }

        private void StyleChangeAfterMouseUp()
        {
            SolidColorBrush brush = new SolidColorBrush();
            brush.Color = Color.FromRgb(255, 255, 0);
            _Ellipse.Fill = brush;
        }
        #endregion
    }
}
