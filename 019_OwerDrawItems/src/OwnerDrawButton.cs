/*
 * Implements a button that draws itself as a filled and outlined shape instead of the standard
 * look, with its clickable area clipped to that shape. A ButtonEdge subclass builds the
 * GraphicsPath for the control's size, and a ButtonStyle supplies the pen and brush for each of
 * three states: waiting, mouse over and selected. The button swaps its current pen and brush as
 * the mouse enters or leaves and as clicks toggle selection, and it calls the OnSelected delegate
 * when it becomes selected. ButtonStyles holds one shared default style used by every new button.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace OwerDrawItems
{
    public class OwnerDrawButton : Button
    {
        /// <summary>
        /// Callback type for OnSelected; it receives the button that has just become selected.
        /// </summary>
        public delegate void Selected( OwnerDrawButton selectButton );

        private ButtonEdge m_Edge;
        public Selected OnSelected;

        /// <summary>
        /// Starts as the single shared default style, so every button created without a Style
        /// assignment draws with the same Pen and Brush objects.
        /// </summary>
        private ButtonStyle m_ButtonStyle = ButtonStyles.DefaultStyle;
        /// <summary>
        /// Pen and brush used by OnPaint; they are always taken from m_ButtonStyle according to
        /// state and never created here.
        /// </summary>
        private Pen m_drawPen_Current;
        private Brush m_drawBrush_Current;

        /// <summary>
        /// Selection state; clicks toggle it, and the Style setter and mouse handlers read it to
        /// choose colours.
        /// </summary>
        private bool m_bSelected;

        /// <summary>
        /// Assigning an edge sizes its path to the current Width and Height and clips the control's
        /// Region to it, so clicks and drawing outside the shape are ignored.
        /// </summary>
        public ButtonEdge Edge
        {
            set
            {
                m_Edge = value;
                m_Edge.SetRect( new Rectangle( 0, 0, Width, Height ) );
                Region = new Region( m_Edge.EdgePath );
            }
            get
            {
                return m_Edge;
            }
        }

        /// <summary>
        /// Setting this runs the same state switch as a click, including the OnSelected call when
        /// the value is true.
        /// </summary>
        public bool ifSelected
        {
            set
            {
                m_bSelected = value;
                SelectChanged();
            }
            get
            {
                return m_bSelected;
            }
        }

        /// <summary>
        /// Picks the waiting or selected pen and brush right away. It does not check whether the
        /// mouse is over the button, and it does not repaint.
        /// </summary>
        public ButtonStyle Style
        {
            set
            {
                m_ButtonStyle = value;
                if( !m_bSelected )
                {
                    m_drawPen_Current = m_ButtonStyle.Pen_Waiting;
                    m_drawBrush_Current = m_ButtonStyle.Brush_Waiting;
                }
                else
                {
                    m_drawPen_Current = m_ButtonStyle.Pen_Selected;
                    m_drawBrush_Current = m_ButtonStyle.Brush_Selected;
                }
            }
            get
            {
                return m_ButtonStyle;
            }
        }

        public BindData m_bindData = new BindData();

        public OwnerDrawButton()
            : base()
        {
            m_drawPen_Current = m_ButtonStyle.Pen_Waiting;
            m_drawBrush_Current = m_ButtonStyle.Brush_Waiting;

            m_bSelected = false;
        }

        /// <summary>
        /// With an edge, paints only the shape, shifted by the edge's small negative offsets; the
        /// fill comes first so the outline drawn afterwards sits on top. Without an edge the normal
        /// Button painting runs.
        /// </summary>
        protected override void OnPaint( PaintEventArgs pevent )
        {
            if( m_Edge != null )
            {
                // An offset such as the rectangle's -0.5 moves the drawing half a pixel up and to
                // the left.
                pevent.Graphics.TranslateTransform( m_Edge.OffsetX, m_Edge.OffsetY );
                pevent.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                pevent.Graphics.FillPath( m_drawBrush_Current, m_Edge.EdgePath );
                pevent.Graphics.DrawPath( m_drawPen_Current, m_Edge.EdgePath );
            }
            else
            {
                base.OnPaint( pevent );
            }
        }

        /// <summary>
        /// Hover colours apply only while the button is not selected; a selected button keeps its
        /// selected look.
        /// </summary>
        protected override void OnMouseEnter( EventArgs e )
        {
            base.OnMouseEnter( e );
            if( !m_bSelected )
            {
                m_drawPen_Current = m_ButtonStyle.Pen_MoveOn;
                m_drawBrush_Current = m_ButtonStyle.Brush_MoveOn;
            }
        }
        /// <summary>
        /// Returns to the waiting colours, again only when the button is not selected.
        /// </summary>
        protected override void OnMouseLeave( EventArgs e )
        {
            base.OnMouseLeave( e );
            if( !m_bSelected )
            {
                m_drawPen_Current = m_ButtonStyle.Pen_Waiting;
                m_drawBrush_Current = m_ButtonStyle.Brush_Waiting;
            }
        }
        protected override void OnMouseDown( MouseEventArgs mevent )
        {
            base.OnMouseDown( mevent );
        }

        /// <summary>
        /// Each click flips the selection, so a second click deselects.
        /// </summary>
        protected override void OnMouseClick( MouseEventArgs e )
        {
            base.OnMouseClick( e );
            m_bSelected = !m_bSelected;
            SelectChanged();
        }

        /// <summary>
        /// Rebuilds the path and Region at the new size. Sizes of 5 or less in either dimension are
        /// skipped; for example, a resize to 4 by 50 keeps the previous shape.
        /// </summary>
        protected override void OnResize( EventArgs e )
        {
            base.OnResize( e );
            if( null != m_Edge )
            {
                if( Width > 5 && Height > 5 )
                {
                    m_Edge.SetRect( new Rectangle( 0, 0, Width, Height ) );
                    Region = new Region( m_Edge.EdgePath );
                }
            }
        }

        /// <summary>
        /// Moves the current pen and brush to the state held in m_bSelected and schedules a
        /// repaint. OnSelected is called only on a change to selected, not on deselection.
        /// </summary>
        private void SelectChanged()
        {
            if( !m_bSelected )
            {
                m_drawPen_Current = m_ButtonStyle.Pen_Waiting;
                m_drawBrush_Current = m_ButtonStyle.Brush_Waiting;
                Invalidate();
            }
            else
            {
                if( null != OnSelected )
                {
                    OnSelected( this );
                }
                m_drawPen_Current = m_ButtonStyle.Pen_Selected;
                m_drawBrush_Current = m_ButtonStyle.Brush_Selected;
                Invalidate();
            }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ResumeLayout( false );
        }
    }

    /// <summary>
    /// Holds one pen and one brush per state. The base creates the three pens, but the brushes stay
    /// null until a subclass sets them, and the protected constructor means only subclasses can be
    /// created. The colour and dash properties are write-only and change the shared Pen objects in
    /// place.
    /// </summary>
    public class ButtonStyle
    {
        protected Pen m_drawPen_Waiting = new Pen( Color.DarkGoldenrod, 2.0f );
        protected Brush m_drawBrush_Waiting;

        protected Pen m_drawPen_MoveOn = new Pen( Color.Green, 2.0f );
        protected Brush m_drawBrush_MoveOn;

        protected Pen m_drawPen_Selected = new Pen( Color.Red, 2.0f );
        protected Brush m_drawBrush_Selected;

        public Pen Pen_Waiting
        {
            get { return m_drawPen_Waiting; }
        }
        public Pen Pen_MoveOn
        {
            get { return m_drawPen_MoveOn; }
        }
        public Pen Pen_Selected
        {
            get { return m_drawPen_Selected; }
        }
        public Brush Brush_Waiting
        {
            get { return m_drawBrush_Waiting; }
        }
        public Brush Brush_MoveOn
        {
            get { return m_drawBrush_MoveOn; }
        }
        public Brush Brush_Selected
        {
            get { return m_drawBrush_Selected; }
        }

        public Color PenColor_Waiting
        {
            set { m_drawPen_Waiting.Color = value; }
        }
        public Color PenColor_MoveOn
        {
            set { m_drawPen_MoveOn.Color = value; }
        }
        public Color PenColor_Selected
        {
            set { m_drawPen_Selected.Color = value; }
        }

        public DashStyle PenDashStyle_Waiting
        {
            set { m_drawPen_Waiting.DashStyle = value; }
        }
        public DashStyle PenDashStyle_MoveOn
        {
            set { m_drawPen_MoveOn.DashStyle = value; }
        }
        public DashStyle PenDashStyle_Selected
        {
            set { m_drawPen_Selected.DashStyle = value; }
        }

        protected ButtonStyle()
        {
        }

        /// <summary>
        /// Sets all three pens to twice the given width, so 1.0 gives 2.0. The Region clips the
        /// outer half of a stroke centred on the path, so about the requested width stays visible.
        /// </summary>
        public void SetPenWidth( float width )
        {
            m_drawPen_Waiting.Width = width * 2.0f;
            m_drawPen_MoveOn.Width = width * 2.0f;
            m_drawPen_Selected.Width = width * 2.0f;
        }
    }

    /// <summary>
    /// Creates solid brushes for the three states. The colour setters cast to SolidBrush, which
    /// holds because this constructor made those brushes.
    /// </summary>
    class ButtonStyle_SolidBrush : ButtonStyle
    {
        public Color BrushColor_Waiting
        {
            set { ( ( SolidBrush )m_drawBrush_Waiting ).Color = value; }
        }
        public Color BrushColor_MoveOn
        {
            set { ( ( SolidBrush )m_drawBrush_MoveOn ).Color = value; }
        }
        public Color BrushColor_Selected
        {
            set { ( ( SolidBrush )m_drawBrush_Selected ).Color = value; }
        }

        public ButtonStyle_SolidBrush()
            : base()
        {
            m_drawBrush_Waiting = new SolidBrush( Color.DarkSalmon );
            m_drawBrush_MoveOn = new SolidBrush( Color.Peru );
            m_drawBrush_Selected = new SolidBrush( Color.DarkSalmon );
        }
    }

    /// <summary>
    /// Builds the shared default style once, in the static constructor. Only the waiting and
    /// move-on colours are overridden; the selected state keeps the base red pen and the DarkSalmon
    /// brush.
    /// </summary>
    static class ButtonStyles
    {
        static private ButtonStyle_SolidBrush m_DefaultStyle;
        static public ButtonStyle DefaultStyle
        {
            get
            {
                return m_DefaultStyle;
            }
        }

        static ButtonStyles()
        {
            m_DefaultStyle = new ButtonStyle_SolidBrush();
            m_DefaultStyle.PenColor_Waiting = Color.FromArgb( 255, 60, 130, 60 );
            m_DefaultStyle.PenColor_MoveOn = Color.FromArgb( 255, 150, 250, 150 );
            m_DefaultStyle.BrushColor_Waiting = Color.FromArgb( 255, 128, 211, 129 );
            m_DefaultStyle.BrushColor_MoveOn = Color.FromArgb( 255, 128, 211, 129 );
            m_DefaultStyle.SetPenWidth( 1.0f );
        }
    }

    /// <summary>
    /// Base for all shapes: holds the path that OnPaint fills and outlines, plus the drawing
    /// offset. The base SetRect does nothing, so its path stays empty.
    /// </summary>
    public class ButtonEdge
    {
        protected GraphicsPath m_edgePath = new GraphicsPath();
        protected float m_fOffectX;
        protected float m_fOffectY;

        public GraphicsPath EdgePath
        {
            get { return m_edgePath; }
        }
        public float OffsetX
        {
            get { return m_fOffectX; }
        }
        public float OffsetY
        {
            get { return m_fOffectY; }
        }

        protected ButtonEdge()
        {
            m_fOffectX = -0.0f;
            m_fOffectY = -0.0f;
        }

        public virtual void SetRect( Rectangle rect )
        {
        }
    }

    /// <summary>
    /// Adds a direction and remembers the last rectangle, so SetDirection can rebuild the path
    /// without being given a new size. The direction starts as up.
    /// </summary>
    class ButtonEdgeWithDirection : ButtonEdge
    {
        protected Rectangle m_Rect;
        protected GraphicDirection m_Direction = GraphicDirection.Direction_Up;
        protected ButtonEdgeWithDirection()
        {
        }
        /// <summary>
        /// Direction_None is ignored and the previous direction stays. Otherwise the path is
        /// rebuilt from the last stored rectangle, which is empty until SetRect has been called
        /// with a real size.
        /// </summary>
        public void SetDirection( GraphicDirection direct )
        {
            if( GraphicDirection.Direction_None != direct )
            {
                m_Direction = direct;
                SetRect( m_Rect );
            }
        }
    }

    class ButtonEdge_Ellipse : ButtonEdge
    {
        public ButtonEdge_Ellipse()
        {
            m_fOffectX = -0.3f;
            m_fOffectY = -0.3f;
        }
        /// <summary>
        /// Ellipse inscribed in the rectangle.
        /// </summary>
        public override void SetRect( Rectangle rect )
        {
            m_edgePath.Reset();
            m_edgePath.AddEllipse( rect );
        }
    }

    class ButtonEdge_Rhomb : ButtonEdge
    {
        public ButtonEdge_Rhomb()
        {
            m_fOffectX = -0.3f;
            m_fOffectY = -0.3f;
        }
        /// <summary>
        /// Diamond through the midpoints of the four sides, with integer halves rounding down; for
        /// example, 0,0,40,21 gives (20,0), (40,10), (20,21) and (0,10).
        /// </summary>
        public override void SetRect( Rectangle rect )
        {
            m_edgePath.Reset();
            Point point0 = new Point( rect.X + rect.Width / 2, rect.Y );
            Point point1 = new Point( rect.X + rect.Width, rect.Y + rect.Height / 2 );
            Point point2 = new Point( rect.X + rect.Width / 2, rect.Y + rect.Height );
            Point point3 = new Point( rect.X, rect.Y + rect.Height / 2 );
            Point[] dst = {point0, point1, point2, point3 };
            m_edgePath.AddPolygon( dst );
        }
    }

    class ButtonEdge_Rectangle : ButtonEdge
    {
        public ButtonEdge_Rectangle()
        {
            m_fOffectX = -0.5f;
            m_fOffectY = -0.5f;
        }
        /// <summary>
        /// The path follows the rectangle's border; the -0.5 offset shifts the outline half a pixel
        /// up and to the left.
        /// </summary>
        public override void SetRect( Rectangle rect )
        {
            m_edgePath.Reset();
            m_edgePath.AddRectangle( rect );
        }
    }

    class ButtonEdge_Triangle : ButtonEdgeWithDirection
    {
        public ButtonEdge_Triangle()
        {
            m_fOffectX = -0.4f;
            m_fOffectY = -0.4f;
        }
        /// <summary>
        /// Stores rect for later SetDirection calls, then builds a triangle pointing in
        /// m_Direction: the apex sits at the middle of the side it points to, and the base spans
        /// the opposite side. For Up and 0,0,30,20 the points are (0,20), (30,20) and (15,0). A
        /// direction not listed in the switch leaves the path empty.
        /// </summary>
        public override void SetRect( Rectangle rect )
        {
            m_edgePath.Reset();
            m_Rect = rect;
            switch( m_Direction )
            {
                case GraphicDirection.Direction_Up:
                    {
                        Point point0 = new Point( rect.X, rect.Y + rect.Height );
                        Point point1 = new Point( rect.X + rect.Width, rect.Y + rect.Height );
                        Point point2 = new Point( rect.X + rect.Width / 2, rect.Y );
                        Point[] dst = {point0, point1, point2 };
                        m_edgePath.AddPolygon( dst );
                    }
                    break;
                case GraphicDirection.Direction_Down:
                    {
                        Point point0 = new Point( rect.X, rect.Y );
                        Point point1 = new Point( rect.X + rect.Width, rect.Y );
                        Point point2 = new Point( rect.X + rect.Width / 2, rect.Y + rect.Height );
                        Point[] dst = {point0, point1, point2 };
                        m_edgePath.AddPolygon( dst );
                    }
                    break;
                case GraphicDirection.Direction_Left:
                    {
                        Point point0 = new Point( rect.X, rect.Y + rect.Height / 2 );
                        Point point1 = new Point( rect.X + rect.Width, rect.Y );
                        Point point2 = new Point( rect.X + rect.Width, rect.Y + rect.Height );
                        Point[] dst = {point0, point1, point2 };
                        m_edgePath.AddPolygon( dst );
                    }
                    break;
                case GraphicDirection.Direction_Right:
                    {
                        Point point0 = new Point( rect.X, rect.Y );
                        Point point1 = new Point( rect.X, rect.Y + rect.Height );
                        Point point2 = new Point( rect.X + rect.Width, rect.Y + rect.Height / 2 );
                        Point[] dst = {point0, point1, point2 };
                        m_edgePath.AddPolygon( dst );
                    }
                    break;
            }
        }
    }
}
