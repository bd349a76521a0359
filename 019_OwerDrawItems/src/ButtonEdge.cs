/*
 * Describes the outline a button is drawn in and clipped to. Each shape class rebuilds one shared
 * GraphicsPath from a bounding rectangle in SetRect, and exposes a small X/Y offset that the
 * painter applies before filling and stroking. Because the path object is created once per
 * instance and only reset, callers may keep the reference from EdgePath across resizes. Directed
 * shapes also store a direction and rebuild their path when it changes.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
namespace OwerDrawItems
{
    //默认按钮图形
    public class ButtonEdge
    {
        /// <summary>
        /// One path is reused for the whole life of the instance. SetRect overrides clear it with
        /// Reset before adding a figure, so repeated resizes never stack shapes.
        /// </summary>
        protected GraphicsPath m_edgePath = new GraphicsPath();
        protected float m_fOffectX;
        protected float m_fOffectY;
        public GraphicsPath EdgePath
        {
            get
            {
                return m_edgePath;
            }
        }

        public float OffsetX
        {
            get
            {
                return (m_fOffectX);
            }
        }
        public float OffsetY
        {
            get
            {
                return (m_fOffectY);
            }
        }
        /// <summary>
        /// Base offsets are zero. Each concrete shape overrides them in its constructor, for
        /// example −0.5 for the rectangle and −0.3 for the ellipse and rhomb.
        /// </summary>
        protected ButtonEdge()
        {
            m_fOffectX = -0.0F;
            m_fOffectY = -0.0F;
        }
        /// <summary>
        /// No-op in the base class, so an edge that does not override it keeps an empty path.
        /// </summary>
        public virtual void SetRect(Rectangle rect) { }

    }
    class ButtonEdgeWithDirection : ButtonEdge
    {
        protected Rectangle m_Rect;
        protected GraphicDirection m_Direction = GraphicDirection.Direction_Up;
        protected ButtonEdgeWithDirection() { }
        /// <summary>
        /// Direction_null is ignored and the current direction stays. Any other value is stored,
        /// and the path is rebuilt from the rectangle held in m_Rect.
        /// </summary>
        public void SetDirection(GraphicDirection direct)
        {
            if (direct == GraphicDirection.Direction_null)
            {
                return;
            }
            m_Direction = direct;
            SetRect(m_Rect);
        }

    }
    //椭圆
    class ButtonEdge_Ellipse : ButtonEdge
    {
        public ButtonEdge_Ellipse()
        {
            m_fOffectX = -0.3F;
            m_fOffectY = -0.3F;
        }
        public override void SetRect(Rectangle rect)
        {
            m_edgePath.Reset();
            m_edgePath.AddEllipse(rect);
        }
    }
    //菱形
    class ButtonEdge_Rhomb : ButtonEdge
    {
        public ButtonEdge_Rhomb()
        {
            m_fOffectX = -0.3f;
            m_fOffectY = -0.3f;
        }
        public override void SetRect(Rectangle rect)
        {
            m_edgePath.Reset();
            Point[] points = new Point[4];
            // The vertices are the midpoints of the four sides, clockwise from the top. Integer
            // division floors odd sizes, so rect (0,0,101,60) gives (50,0), (101,30), (50,60),
            // (0,30).
            points[0] = new Point(rect.X+rect.Width/2, rect.Y);
            points[1] = new Point(rect.X + rect.Width, rect.Y + rect.Height / 2);
            points[2] = new Point(rect.X + rect.Width / 2, rect.Y + rect.Height);
            points[3] = new Point(rect.X, rect.Y + rect.Height / 2);
            m_edgePath.AddPolygon(points);
        }
    }
    //矩形
    class ButtonEdge_Rectangle : ButtonEdge
    {
        public ButtonEdge_Rectangle()
        {
            m_fOffectX = -0.5f;
            m_fOffectY = -0.5f;
        }
        public override void SetRect(Rectangle rect)
        {
            m_edgePath.Reset();
            m_edgePath.AddRectangle(rect);
        }
    }
}
