using System;

namespace MovieEditor.DataLayer
{
    /// <summary>
    /// Fixed-length float vector; the derived class sets m_nCount and allocates m_fValue to match.
    /// </summary>
    public class KVectorBase
    {
        protected float[] m_fValue;
        protected int m_nCount;

        /// <summary>
        /// An index at or above the count reads as 0 and a write to it is ignored. A negative index
        /// still reaches the array and throws.
        /// </summary>
        public float this[int nIndex]
        {
            get
            {
                if (nIndex < m_nCount)
                {
                    return m_fValue[nIndex];
                }
                return 0;
            }
            set
            {
                if (nIndex < m_nCount)
                {
                    m_fValue[nIndex] = value;
                }
            }
        }

        /// <summary>
        /// Returns the inner array itself, not a copy, so changes made through it change the
        /// vector.
        /// </summary>
        public float[] ValueArray
        {
            get { return m_fValue; }
        }

        public int ValueCount
        {
            get { return m_nCount; }
        }
    }

    public class KVector2 : KVectorBase
    {
        public KVector2()
        {
            m_nCount = 2;
            m_fValue = new float[m_nCount];
        }

        public float X
        {
            get { return m_fValue[0]; }
            set { m_fValue[0] = value; }
        }

        public float Y
        {
            get { return m_fValue[1]; }
            set { m_fValue[1] = value; }
        }

        /// <summary>
        /// Expects "x,y". The trailing comma that ToString adds is tolerated because only the first
        /// two fields are read. Returns null after a message box on failure.
        /// </summary>
        public static KVector2 Parse(string content)
        {
            try
            {
                KVector2 vect = new KVector2();
                string[] xyString = content.Split(',');
                vect.X = float.Parse(xyString[0]);
                vect.Y = float.Parse(xyString[1]);

                return vect;
            }
            catch (Exception exp)
            {
                string str = "KVector2::Parse :" + exp.Message;
                System.Windows.Forms.MessageBox.Show(str);
                return null;
            }
        }

        /// <summary>
        /// Rounds to 3 decimals and ends with a trailing comma, for example "1.000,2.500,".
        /// </summary>
        public override string ToString()
        {
            string str;
            str = X.ToString("f3") + "," + Y.ToString("f3") + ",";

            return str;
        }

        public static int Size()
        {
            return sizeof(float) * 3;
        }
        #region override System.Object
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        /// <summary>
        /// Compares the rounded text forms, so values that differ only beyond 3 decimals compare
        /// equal, and the other object only needs to produce the same text.
        /// </summary>
        public override bool Equals(object obj)
        {
            string thisObj = ToString();
            string otherObj = obj.ToString();

            bool result = thisObj == otherObj;

            return result;
        }

        #endregion
    }

    public class KVector3 : KVectorBase
    {
        public KVector3()
        {
            m_nCount = 3;
            m_fValue = new float[m_nCount];
        }

        public float X
        {
            get { return m_fValue[0]; }
            set { m_fValue[0] = value; }
        }

        public float Y
        {
            get { return m_fValue[1]; }
            set { m_fValue[1] = value; }
        }

        public float Z
        {
            get { return m_fValue[2]; }
            set { m_fValue[2] = value; }
        }

        /// <summary>
        /// Expects "x,y,z"; any fields after the third are ignored. Returns null after a message
        /// box on failure.
        /// </summary>
        public static KVector3 Parse(string content)
        {
            try
            {
                KVector3 vect = new KVector3();
                string[] xyzString = content.Split(',');
                vect.X = float.Parse(xyzString[0]);
                vect.Y = float.Parse(xyzString[1]);
                vect.Z = float.Parse(xyzString[2]);

                return vect;
            }
            catch (Exception exp)
            {
                string str = "KVector3::Parse :" + exp.Message;
                System.Windows.Forms.MessageBox.Show(str);
                return null;
            }
        }

        public override string ToString()
        {
            string str = X.ToString("f3") + "," + Y.ToString("f3") + "," + Z.ToString("f3");

            return str;
        }

        public static int Size()
        {
            return sizeof(float) * 3;
        }

        #region override System.Object
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        /// <summary>
        /// Equality is by 3-decimal text, as in KVector2; for example (1.0001,0,0) equals
        /// (1.0004,0,0).
        /// </summary>
        public override bool Equals(object obj)
        {
            string thisObj = ToString();
            string otherObj = obj.ToString();

            bool result = thisObj == otherObj;

            return result;
        }

        #endregion
    }

    public class KVector4 : KVectorBase
    {
        public KVector4()
        {
            m_nCount = 4;
            m_fValue = new float[m_nCount];
        }

        public float X
        {
            get { return m_fValue[0]; }
            set { m_fValue[0] = value; }
        }

        public float Y
        {
            get { return m_fValue[1]; }
            set { m_fValue[1] = value; }
        }

        public float Z
        {
            get { return m_fValue[2]; }
            set { m_fValue[2] = value; }
        }

        public float W
        {
            get { return m_fValue[3]; }
            set { m_fValue[3] = value; }
        }

        /// <summary>
        /// Expects "x,y,z,w". Fewer than four fields throws, so the method shows a message box and
        /// returns null.
        /// </summary>
        public static KVector4 Parse(string content)
        {
            try
            {
                KVector4 vect = new KVector4();
                string[] xyzString = content.Split(',');
                vect.X = float.Parse(xyzString[0]);
                vect.Y = float.Parse(xyzString[1]);
                vect.Z = float.Parse(xyzString[2]);
                vect.W = float.Parse(xyzString[3]);

                return vect;
            }
            catch (Exception exp)
            {
                string str = "KVector4::Parse :" + exp.Message;
                System.Windows.Forms.MessageBox.Show(str);
                return null;
            }
        }

        public override string ToString()
        {
            string str = X.ToString("f3") + "," + Y.ToString("f3") + "," + Z.ToString("f3") + "," + W.ToString("f3");

            return str;
        }

        public static int Size()
        {
            return sizeof(float) * 3;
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
