/*
 * Provides float vectors of 2, 3 and 4 components and an int vector of 2. Each keeps its
 * components in one array that the subclass constructor sizes to m_nCount. Components can be read
 * by name (X, Y, Z, W), by index or as the raw array. The float vectors convert to and from the
 * float2/float3/float4 structs. Each vector clones into an independent copy. KVector3, KVector4
 * and KIntVector2 print as comma-separated text, and KIntVector2 can also be parsed back from it.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace MovieEditor.DataLayer
{
    public partial class KVectorBase
    {
        /// <summary>
        /// Backing array: each subclass constructor allocates it with m_nCount elements, and the
        /// named properties index into it directly.
        /// </summary>
        protected Single[] m_fValue;


        /// <summary>
        /// 索引器
        /// </summary>
        /// <param name="nIndex"></param>
        /// <returns></returns>
        public float this[int nIndex]
        {
            // Indices at or beyond m_nCount read as 0, and writes to them are dropped. A negative
            // index is not caught here; it reaches the array, which throws
            // IndexOutOfRangeException.
            get { return nIndex < m_nCount ? m_fValue[nIndex] : 0; }
            set { if (nIndex < m_nCount) m_fValue[nIndex] = value; }
        }

        /// <summary>
        /// Returns the backing array itself, so writing into it changes the vector.
        /// </summary>
        public Single[] ValueArray
        {
            get { return m_fValue; }
        }

    }

    public partial class KVector2 : KVectorBase, ICloneable
    {
        public KVector2()
        {
            m_nCount = 2;
            m_fValue = new Single[m_nCount];
        }

        public KVector2(float2 f2Value)
        {
            m_nCount = 2;
            m_fValue = new Single[m_nCount];
            m_fValue[0] = f2Value.x;
            m_fValue[1] = f2Value.y;
        }
        public Single X
        {
            get { return m_fValue[0]; }
            set { m_fValue[0] = value; }
        }
        public Single Y
        {
            get { return m_fValue[1]; }
            set { m_fValue[1] = value; }
        }


        /// <summary>
        /// Returns a newly created float2 holding the current X and Y.
        /// </summary>
        public float2 ToFloat2()
        {
            float2 ret = new float2();

            ret.x = this.X;
            ret.y = this.Y;

            return ret;
        }

        /// <summary>
        /// Builds a new vector with its own array, so the copy and the source change independently.
        /// </summary>
        public Object Clone()
        {
            return new KVector2() { X = this.X, Y = this.Y };
        }
    }

    public partial class KVector3 : KVectorBase, ICloneable
    {
        public KVector3()
        {
            m_nCount = 3;
            m_fValue = new Single[m_nCount];
        }

        public KVector3(float3 f3Value)
        {
            m_nCount = 3;
            m_fValue = new Single[m_nCount];

            m_fValue[0] = f3Value.x;
            m_fValue[1] = f3Value.y;
            m_fValue[2] = f3Value.z;
        }
        public Single X
        {
            get { return m_fValue[0]; }
            set { m_fValue[0] = value; }
        }
        public Single Y
        {
            get { return m_fValue[1]; }
            set { m_fValue[1] = value; }
        }
        public Single Z
        {
            get { return m_fValue[2]; }
            set { m_fValue[2] = value; }
        }

        public override string ToString()
        {
            // F6 with the invariant culture gives six decimals and a '.' point: (1, 2.5, -0.1)
            // prints as "1.000000,2.500000,-0.100000".
            return string.Format("{0},{1},{2}", X.ToString("F6", CultureInfo.InvariantCulture), Y.ToString("F6", CultureInfo.InvariantCulture), Z.ToString("F6", CultureInfo.InvariantCulture));
        }


        public float3 ToFloat3()
        {
            float3 ret = new float3();

            ret.x = this.X;
            ret.y = this.Y;
            ret.z = this.Z;

            return ret;
        }

        public Object Clone()
        {
            return new KVector3() { X = this.X, Y = this.Y, Z = this.Z };
        }
    }

    public partial class KVector4 : KVectorBase, ICloneable
    {
        public KVector4()
        {
            m_nCount = 4;
            m_fValue = new Single[m_nCount];
        }
        public KVector4(float4 f4Value)
        {
            m_nCount = 4;
            m_fValue = new Single[m_nCount];

            m_fValue[0] = f4Value.x;
            m_fValue[1] = f4Value.y;
            m_fValue[2] = f4Value.z;
            m_fValue[3] = f4Value.w;
        }

        public Single X
        {
            get { return m_fValue[0]; }
            set { m_fValue[0] = value; }
        }
        public Single Y
        {
            get { return m_fValue[1]; }
            set { m_fValue[1] = value; }
        }
        public Single Z
        {
            get { return m_fValue[2]; }
            set { m_fValue[2] = value; }
        }
        public Single W
        {
            get { return m_fValue[3]; }
            set { m_fValue[3] = value; }
        }


        /// <summary>
        /// Uses the same format as KVector3, with W added as a fourth field.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0},{1},{2},{3}",
                    X.ToString("F6", CultureInfo.InvariantCulture), Y.ToString("F6", CultureInfo.InvariantCulture), Z.ToString("F6", CultureInfo.InvariantCulture), W.ToString("F6", CultureInfo.InvariantCulture));
        }


        public float4 ToFloat4()
        {
            float4 ret = new float4();

            ret.x = this.X;
            ret.y = this.Y;
            ret.z = this.Z;
            ret.w = this.W;

            return ret;
        }

        public Object Clone()
        {
            return new KVector4() { X = this.X, Y = this.Y, Z = this.Z, W = this.W };
        }
    }

    /// <summary>
    /// Int version of KVectorBase, with the same array-plus-count layout and indexer rules;
    /// ValueCount gives the length.
    /// </summary>
    public class KIntVectorBase
    {
        protected Int32[] m_nValue;
        protected int m_nCount;

        /// <summary>
        /// 索引器
        /// </summary>
        /// <param name="nIndex"></param>
        /// <returns></returns>
        public int this[int nIndex]
        {
            // Follows the same bounds rule as the float indexer: high out-of-range indices read 0
            // and ignore writes.
            get { return nIndex < m_nCount ? m_nValue[nIndex] : 0; }
            set { if (nIndex < m_nCount) m_nValue[nIndex] = value; }
        }

        public Int32[] ValueArray
        {
            get { return m_nValue; }
        }

        public int ValueCount
        {
            get { return m_nCount; }
        }
    }

    public class KIntVector2 : KIntVectorBase, ICloneable
    {
        public KIntVector2()
        {
            m_nCount = 2;
            m_nValue = new Int32[m_nCount];
        }

        public Int32 X
        {
            get { return m_nValue[0]; }
            set { m_nValue[0] = value; }
        }
        public Int32 Y
        {
            get { return m_nValue[1]; }
            set { m_nValue[1] = value; }
        }

        /// <summary>
        /// Reads "x,y" text as written by ToString: "10,-2" gives X=10 and Y=-2, and anything after
        /// a second comma is ignored. Fewer than two parts, or a part that is not an integer,
        /// throws inside the try, which shows a message box and returns null.
        /// </summary>
        public static KIntVector2 Parse(string strContent)
        {
            try
            {
                KIntVector2 ret = new KIntVector2();
                var parts = strContent.Split(',');
                ret.X = int.Parse(parts[0]);
                ret.Y = int.Parse(parts[1]);
                return ret;
            }
            catch (Exception ex)
            {
                MessageBox.Show("KIntVector2::Parse: " + ex.Message);
                return null;
            }
        }

        public object Clone()
        {
            return new KIntVector2() { X = this.X, Y = this.Y };
        }
        public override string ToString()
        {
            return string.Format("{0},{1}", X.ToString(), Y.ToString());
        }
    }
}
