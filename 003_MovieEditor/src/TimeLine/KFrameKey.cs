/*
 * Reads and writes one curve key as a single line of comma-separated fields. Every number uses the
 * invariant culture, so a comma only ever separates fields. ToString always writes eight fields,
 * while Parse also accepts seven, the form without an ID.
 */
using System;
using System.Globalization;
using System.Text;
using System.Windows;
using CurveDataEditControlLib.Utils;

namespace MovieEditor.TimeLine
{
    public partial class KFrameKey
    {


        private float m_fFrame = 0;


        private double m_Y = 0;


        
        /// <summary>
        /// 解析成FrameKey
        /// content: frame,y,cp1x,cp1y,cp2x,cp2y,lineType[,id]
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        public static KFrameKey Parse(String content)
        {
            KFrameKey key = new KFrameKey();

            // Parse and ToString use the invariant culture, so a comma never appears inside a
            // number.
            String[] fields = content.Split(new char[] { ',' });

            // Seven fields means the key has no ID. Any other count returns null instead of
            // throwing, but a malformed number within a valid count still throws from the Parse
            // calls below.
            if (fields.Length != 8 && fields.Length != 7)
            {
                return null;
            }

            key.Frame = float.Parse(fields[0], CultureInfo.InvariantCulture);
            key.Y = Double.Parse(fields[1], CultureInfo.InvariantCulture);
            key.m_ControlPoint1 = new Point(float.Parse(fields[2], CultureInfo.InvariantCulture), float.Parse(fields[3], CultureInfo.InvariantCulture));
            key.m_ControlPoint2 = new Point(float.Parse(fields[4], CultureInfo.InvariantCulture), float.Parse(fields[5], CultureInfo.InvariantCulture));
            key.lineType = (LineType)Enum.Parse(typeof(LineType), fields[6]);

            if (fields.Length == 8)
            {
                key.ID = int.Parse(fields[7]);
            }
            else
            {
                // -1 marks a key with no ID. KFrameTimeLine.AddFrameKeyUnique refuses such keys,
                // and AdjustFrameKey prefers keys with non-negative IDs.
                key.ID = -1;
            }

            return key;
        }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder(64);

            // Frame keeps five decimals and every other number keeps three. For example, frame 12
            // is written "12.00000" and a value of 0.5 is written "0.500", so parsing the text
            // back gives values rounded to these precisions.
            builder.Append(m_fFrame.ToString("f5", CultureInfo.InvariantCulture));
            builder.Append(",");
            builder.Append(m_Y.ToString("f3", CultureInfo.InvariantCulture));
            builder.Append(",");
            builder.Append(m_ControlPoint1.X.ToString("f3", CultureInfo.InvariantCulture));
            builder.Append(",");
            builder.Append(m_ControlPoint1.Y.ToString("f3", CultureInfo.InvariantCulture));
            builder.Append(",");
            builder.Append(m_ControlPoint2.X.ToString("f3", CultureInfo.InvariantCulture));
            builder.Append(",");
            builder.Append(m_ControlPoint2.Y.ToString("f3", CultureInfo.InvariantCulture));
            builder.Append(",");
            builder.Append(m_LineType.ToString());
            builder.Append(",");
            // The ID is always written, so a key parsed from seven fields comes back out with an
            // explicit -1 as its eighth field.
            builder.Append(m_nID.ToString());

            return builder.ToString();
        }
    }
}
