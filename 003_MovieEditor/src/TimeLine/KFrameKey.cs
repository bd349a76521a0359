using System;
using System.Text;
using System.Windows;
using CurveDataEditControlLib.Utils;

namespace MovieEditor.TimeLine
{
    public class KFrameKey
    {
        private int m_nID = -1;
        public int ID
        {
            get { return m_nID; }
            set { m_nID = value; }
        }

        private float m_fFrame = 0;
        /// <summary>
        /// Frame rounded to the nearest whole frame, e.g. 2.5 gives 3 and 2.4 gives 2.
        /// </summary>
        public int nFrame { get { return (int)(m_fFrame + 0.5f); } }
        public float Frame
        {
            get { return m_fFrame; }
            set { m_fFrame = value; }
        }

        private double m_Y = 0;
        public double Y
        {
            get { return m_Y; }
            set { m_Y = value; }
        }

        private Point m_ControlPoint1;
        public Point ControlPoint1
        {
            get { return m_ControlPoint1; }
            set { m_ControlPoint1 = value; }
        }

        private Point m_ControlPoint2;
        public Point ControlPoint2
        {
            get { return m_ControlPoint2; }
            set { m_ControlPoint2 = value; }
        }

        private LineType m_LineType;
        public LineType lineType
        {
            get { return m_LineType; }
            set { m_LineType = value; }
        }

        
        /// <summary>
        /// 解析成FrameKey
        /// content: frame,y,cp1x,cp1y,cp2x,cp2y,lineType[,id]
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        public static KFrameKey Parse(String content)
        {
            KFrameKey key = new KFrameKey();

            // Parse and ToString use the current culture; a culture with a comma decimal separator
            // changes the number of fields.
            String[] fields = content.Split(new char[] { ',' });

            // Returns null for a wrong field count, but a bad number or line type throws instead.
            if (fields.Length != 8 && fields.Length != 7)
            {
                return null;
            }

            key.Frame = float.Parse(fields[0]);
            key.Y = Double.Parse(fields[1]);
            key.m_ControlPoint1 = new Point(float.Parse(fields[2]), float.Parse(fields[3]));
            key.m_ControlPoint2 = new Point(float.Parse(fields[4]), float.Parse(fields[5]));
            key.lineType = (LineType)Enum.Parse(typeof(LineType), fields[6]);

            if (fields.Length == 8)
            {
                key.ID = int.Parse(fields[7]);
            }
            else
            {
                // Seven fields mean the key has no ID; -1 marks that.
                key.ID = -1;
            }

            return key;
        }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder(64);

            // Frame keeps 5 decimals and the other numbers 3, so a round trip rounds Y and the
            // control points.
            builder.Append(m_fFrame.ToString("f5"));
            builder.Append(",");
            builder.Append(m_Y.ToString("f3"));
            builder.Append(",");
            builder.Append(m_ControlPoint1.X.ToString("f3"));
            builder.Append(",");
            builder.Append(m_ControlPoint1.Y.ToString("f3"));
            builder.Append(",");
            builder.Append(m_ControlPoint2.X.ToString("f3"));
            builder.Append(",");
            builder.Append(m_ControlPoint2.Y.ToString("f3"));
            builder.Append(",");
            builder.Append(m_LineType.ToString());
            builder.Append(",");
            // Always writes the ID, so output has 8 fields even when it is -1.
            builder.Append(m_nID.ToString());

            return builder.ToString();
        }
    }
}
