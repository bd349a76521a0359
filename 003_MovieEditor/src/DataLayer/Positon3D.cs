using System;
using System.Windows.Forms;

namespace MovieEditor.DataLayer
{
    /// <summary>
    /// 包括position,light及direction
    /// </summary>
    public class Positon3D : ICloneable
    {
        private float x;
        private float y;
        private float z;
        /// <summary>
        /// Plain position or direction vector with a comma-separated text form.
        /// </summary>
        public float X
        {
            get { return x; }
            set { x = value; }
        }

        public float Y
        {
            get { return y; }
            set { y = value; }
        }

        public float Z
        {
            get { return z; }
            set { z = value; }
        }

        public Positon3D()
        {
        }

        public Positon3D(float3 f3Vlaue)
        {
            x = f3Vlaue.x;
            y = f3Vlaue.y;
            z = f3Vlaue.z;
        }

        /// <summary>
        /// Needs at least three comma-separated floats; extra parts are ignored, and on failure a
        /// message box shows and null is returned.
        /// </summary>
        public static Positon3D Parse(string content)
        {
            try
            {
                Positon3D pt = new Positon3D();
                var parts = content.Split(',');
                pt.X = float.Parse(parts[0]);
                pt.Y = float.Parse(parts[1]);
                pt.Z = float.Parse(parts[2]);
                return pt;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Positon3D::Parse :" + ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Three decimals per part, e.g. "1.000,2.500,-3.000".
        /// </summary>
        public override string ToString()
        {
            return X.ToString("f3") + "," + Y.ToString("f3") + "," + Z.ToString("f3");
        }

        /// <summary>
        /// Three floats, 12 bytes.
        /// </summary>
        public static int Size()
        {
            return sizeof(float) * 3;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Equality uses the three-decimal text form, so nearby values compare equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            string thisStr = this.ToString();
            string objstr = obj.ToString();
            return thisStr == objstr;
        }

        public Object Clone()
        {
            return new Positon3D() { X = this.X, Y = this.Y, Z = this.Z };
        }

        public float3 ToFloat3()
        {
            float3 ret = new float3();

            ret.x = this.x;
            ret.y = this.y;
            ret.z = this.z;

            return ret;
        }
    }
}
