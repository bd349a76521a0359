/*
 * Parses comma-separated text into two-, three- and four-component float vectors, reports each
 * one's packed byte size, and compares vectors by their text form. Parse reads each component with
 * the invariant culture and, on any failure, shows a message box and returns null instead of
 * throwing.
 */
using System;
using System.Globalization;

namespace MovieEditor.DataLayer
{
    public partial class KVectorBase
    {

        protected int m_nCount;


        public int ValueCount
        {
            get { return m_nCount; }
        }
    }

    public partial class KVector2 : KVectorBase
    {


        public static KVector2 Parse(string content)
        {
            try
            {
                KVector2 vect = new KVector2();
                // Only the first two pieces are read, so the trailing comma that ToString writes
                // leaves an empty third piece that is ignored.
                string[] xyString = content.Split(',');
                vect.X = float.Parse(xyString[0], CultureInfo.InvariantCulture);
                vect.Y = float.Parse(xyString[1], CultureInfo.InvariantCulture);

                return vect;
            }
            catch (Exception exp)
            {
                string str = "KVector2::Parse :" + exp.Message;
                System.Windows.Forms.MessageBox.Show(str);
                return null;
            }
        }

        public override string ToString()
        {
            string str;
            // Writes three decimals and a trailing comma, e.g. X=1.5, Y=-2 gives "1.500,-2.000,".
            str = X.ToString("f3", CultureInfo.InvariantCulture) + "," + Y.ToString("f3", CultureInfo.InvariantCulture) + ",";

            return str;
        }

        public static int Size()
        {
            // Eight bytes: two 4-byte floats with no padding.
            return sizeof(float) * 2;
        }
        #region override System.Object
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        public override bool Equals(object obj)
        {
            // Equality is by text, so values that round to the same three decimals match, e.g.
            // 1.0001 and 1.0 both write "1.000"; a null obj throws NullReferenceException.
            string thisObj = ToString();
            string otherObj = obj.ToString();

            bool result = thisObj == otherObj;

            return result;
        }

        #endregion
    }

    public partial class KVector3 : KVectorBase
    {


        public static KVector3 Parse(string content)
        {
            try
            {
                KVector3 vect = new KVector3();
                // Pieces past the third are ignored; fewer than three raise
                // IndexOutOfRangeException inside the try and yield null.
                string[] xyzString = content.Split(',');
                vect.X = float.Parse(xyzString[0], CultureInfo.InvariantCulture);
                vect.Y = float.Parse(xyzString[1], CultureInfo.InvariantCulture);
                vect.Z = float.Parse(xyzString[2], CultureInfo.InvariantCulture);

                return vect;
            }
            catch (Exception exp)
            {
                string str = "KVector3::Parse :" + exp.Message;
                System.Windows.Forms.MessageBox.Show(str);
                return null;
            }
        }


        public static int Size()
        {
            // Twelve bytes: three 4-byte floats.
            return sizeof(float) * 3;
        }

        #region override System.Object
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        public override bool Equals(object obj)
        {
            // Equality compares the ToString output of both objects, so obj can be of any type
            // that produces the same text; null throws.
            string thisObj = ToString();
            string otherObj = obj.ToString();

            bool result = thisObj == otherObj;

            return result;
        }

        #endregion
    }

    public partial class KVector4 : KVectorBase
    {


        public static KVector4 Parse(string content)
        {
            try
            {
                KVector4 vect = new KVector4();
                // Needs at least four pieces, read in X, Y, Z, W order.
                string[] xyzString = content.Split(',');
                vect.X = float.Parse(xyzString[0], CultureInfo.InvariantCulture);
                vect.Y = float.Parse(xyzString[1], CultureInfo.InvariantCulture);
                vect.Z = float.Parse(xyzString[2], CultureInfo.InvariantCulture);
                vect.W = float.Parse(xyzString[3], CultureInfo.InvariantCulture);

                return vect;
            }
            catch (Exception exp)
            {
                string str = "KVector4::Parse :" + exp.Message;
                System.Windows.Forms.MessageBox.Show(str);
                return null;
            }
        }


        public static int Size()
        {
            return sizeof(float) * 4;
        }
        #region override System.Object
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        public override bool Equals(object obj)
        {
            string thisObj = ToString();
            string otherObj = obj.ToString();

            bool result = thisObj == otherObj;

            return result;
        }

        #endregion
    }
}
