/*
 * Builds a closed polygon shaped like half an ellipse inscribed in the given rectangle, with its
 * curved side facing m_Direction, and stores it in the inherited m_edgePath. The flat side lies on
 * one rectangle edge and the curve reaches the opposite edge. Points are spaced at equal angles
 * along the arc, and their count grows with the rectangle's larger side.
 */
using System;
using System.Drawing;

namespace OwerDrawItems
{
    class ButtonEdge_HalfEllipse : ButtonEdgeWithDirection
    {
        public ButtonEdge_HalfEllipse():base()
        {
            m_fOffectX = -0.4f;
            m_fOffectY= -0.4f;
        }
        
        public override void SetRect(Rectangle rect)
        {
            m_edgePath.Reset();
            m_Rect = rect;
            // The point count is a third of the larger side, bumped up to an odd number. A 100x40
            // rect gives 33 points, and 30x6 gives 10, which becomes 11. When the larger side is
            // under 6 the count is 1, the method returns early, and the path stays empty from the
            // earlier Reset.
            int max = rect.Height > rect.Width ? rect.Height : rect.Width;
            int step = max / 3;
            step = step % 2 == 0 ? step + 1 : step;
            if(step < 3)
            {
                return;
            }
            float xRadius, yRadius, xOriginal, yOriginal, startAngle, endAngle;
            float[] data = new float[step];
            switch(m_Direction)
            {
                // For Up, the arc sweeps 0 to 180 degrees around the middle of the bottom edge.
                // Its horizontal radius is half the width and its vertical radius is the full
                // height. With rect (0,0,100,40), 0 degrees gives (100,40) and 90 degrees gives
                // (50,0), the top of the dome.
                case GraphicDirection.Direction_Up:
                    startAngle = 0f;
                    endAngle = 180f;
                    xOriginal = rect.X + rect.Width / 2.0f;
                    // Work is done with y pointing up and negated when points are built, so the
                    // centre sits at -(-Y - Height) = Y + Height.
                    yOriginal = -rect.Y - rect.Height;
                    xRadius = rect.Width/2.0f;
                    yRadius = rect.Height;
                    break;
                case GraphicDirection.Direction_Down:
                    startAngle = 180f;
                    endAngle = 360f;
                    xOriginal = rect.X + rect.Width / 2.0f;
                    yOriginal = -rect.Y;
                    xRadius = rect.Width/2.0f;
                    yRadius = rect.Height;
                    break;
                case GraphicDirection.Direction_Left:
                    startAngle = 90f;
                    endAngle = 270f;
                    xOriginal = rect.X + rect.Width ;
                    yOriginal = -rect.Y- rect.Height / 2.0f;
                    xRadius = rect.Width;
                    yRadius = rect.Height / 2.0f;
                    break;
                case GraphicDirection.Direction_Right:
                    startAngle = 270f;
                    endAngle = 270f + 180f;
                    xOriginal = rect.X;
                    yOriginal = -rect.Y-rect.Height / 2.0f;
                    xRadius = rect.Width;
                    yRadius = rect.Height / 2.0f;
                    break;
                // Direction_None and any other value fall back to the same geometry as Up.
                default:
                    startAngle = 0f;
                    endAngle = 180f;
                    xOriginal = rect.X + rect.Width / 2.0f;
                    yOriginal = -rect.Y - rect.Height;
                    xRadius = rect.Width / 2.0f;
                    yRadius = rect.Height;
                    break;
            }
            startAngle *= (float)(Math.PI / 180.0f);
            endAngle *= (float)(Math.PI / 180.0f);

            // Dividing by step-1 rather than step puts the first point at startAngle and the last
            // one exactly at endAngle, so the two ends of the flat side are included.
            float stepAngle = (endAngle - startAngle) / (step-1);
            int k;
            for (k = 0; k < step; k++)
            {
                data[k] = startAngle + stepAngle * k;
            }
            Point[] arrPoint = new Point[step];
            for (int i = 0; i < step; i++)
            {
                // Each point is computed with y pointing up, rounded, and then negated back into
                // screen coordinates.
                arrPoint[i] = new Point((int)(xOriginal + xRadius * Math.Cos(data[i]) + 0.5), -(int)(yOriginal + yRadius * Math.Sin(data[i]) + 0.5));
            }
            m_edgePath.Reset();
            m_edgePath.AddPolygon(arrPoint);
        }    
    }
}
