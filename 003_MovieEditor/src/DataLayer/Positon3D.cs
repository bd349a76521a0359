/*
 * Converts a three-float position to and from float3, and clones it into a new, independent
 * instance by copying through the X, Y and Z properties.
 */
using System;
using System.Windows.Forms;

namespace MovieEditor.DataLayer
{
    /// <summary>
    /// 包括position,light及direction
    /// </summary>
    public partial class Positon3D : ICloneable
    {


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
        /// Byte size of the three floats: 3 × 4 = 12.
        /// </summary>
        public static int Size()
        {
            return sizeof(float) * 3;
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
