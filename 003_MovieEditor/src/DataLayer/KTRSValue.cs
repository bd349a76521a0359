using Newtonsoft.Json;
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace MovieEditor.DataLayer
{ 
    /// <summary>
    /// Wraps an RTS_Movie struct holding translation, scaling and rotation, each with x, y, z
    /// parts.
    /// </summary>
    public class KTRSValue
    {
        private RTS_Movie m_Value;

        /// <summary>
        /// The nine float properties are left out of JSON; only TRS carries the value when
        /// serialized.
        /// </summary>
        [JsonIgnore]
        public float TranX
        {
            get { return m_Value.Trans.x; }
            set { m_Value.Trans.x = value; }
        }
        [JsonIgnore]
        public float TranY
        {
            get { return m_Value.Trans.y; }
            set { m_Value.Trans.y = value; }
        }
        [JsonIgnore]
        public float TranZ
        {
            get { return m_Value.Trans.z; }
            set { m_Value.Trans.z = value; }
        }
        [JsonIgnore]
        public float ScaleX
        {
            get { return m_Value.Scaling.x; }
            set { m_Value.Scaling.x = value; }
        }
        [JsonIgnore]
        public float ScaleY
        {
            get { return m_Value.Scaling.y; }
            set { m_Value.Scaling.y = value; }
        }
        [JsonIgnore]
        public float ScaleZ
        {
            get { return m_Value.Scaling.z; }
            set { m_Value.Scaling.z = value; }
        }
        [JsonIgnore]
        public float RotationX
        {
            get { return m_Value.Rotation.x; }
            set { m_Value.Rotation.x = value; }
        }
        [JsonIgnore]
        public float RotationY
        {
            get { return m_Value.Rotation.y; }
            set { m_Value.Rotation.y = value; }
        }
        [JsonIgnore]
        public float RotationZ
        {
            get { return m_Value.Rotation.z; }
            set { m_Value.Rotation.z = value; }
        }

        /// <summary>
        /// Expects nine comma-separated floats in the order written by ToString: translation,
        /// scaling, rotation. Any bad or missing part shows a message box and returns null.
        /// </summary>
        public static KTRSValue Parse(string content)
        {
            try
            {
                KTRSValue value = new KTRSValue();
                var parts = content.Split(',');
                value.TranX = float.Parse(parts[0]);
                value.TranY = float.Parse(parts[1]);
                value.TranZ = float.Parse(parts[2]);
                value.ScaleX = float.Parse(parts[3]);
                value.ScaleY = float.Parse(parts[4]);
                value.ScaleZ = float.Parse(parts[5]);
                value.RotationX = float.Parse(parts[6]);
                value.RotationY = float.Parse(parts[7]);
                value.RotationZ = float.Parse(parts[8]);
                return value;
            }
            catch (Exception ex)
            {
                MessageBox.Show("KTRSValue::Parse :" + ex.Message);
               return null;
            }
        }
        /// <summary>
        /// Each part is written with three decimals, so 1.23456 becomes "1.235" and a parse-back
        /// loses precision past that.
        /// </summary>
        public override string ToString()
        {

            StringBuilder stb = new StringBuilder(64);

            stb.Append(TranX.ToString("f3"));
            stb.Append(",");
            stb.Append(TranY.ToString("f3"));
            stb.Append(",");
            stb.Append(TranZ.ToString("f3"));
            stb.Append(",");
            stb.Append(ScaleX.ToString("f3"));
            stb.Append(",");
            stb.Append(ScaleY.ToString("f3"));
            stb.Append(",");
            stb.Append(ScaleZ.ToString("f3"));
            stb.Append(",");
            stb.Append(RotationX.ToString("f3"));
            stb.Append(",");
            stb.Append(RotationY.ToString("f3"));
            stb.Append(",");
            stb.Append(RotationZ.ToString("f3"));
            return stb.ToString();
        }

        /// <summary>
        /// Marshalled byte size of RTS_Movie, used when copying to native memory.
        /// </summary>
        public static int Size()
        {
            return Marshal.SizeOf(typeof(RTS_Movie));
        }

        public RTS_Movie TRS
        {
            get { return m_Value; }
            set { m_Value =  value; }
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Compares by text form, so values equal to three decimals count as equal; a null argument
        /// throws.
        /// </summary>
        public override bool Equals(object obj)
        {
            string thisStr = this.ToString();
            string objstr = obj.ToString();
            return thisStr == objstr;
        }

        /// <summary>
        /// TRS is a struct, so assigning it copies the whole value.
        /// </summary>
        public Object Clone()
        {
            return new KTRSValue() { TRS = this.TRS };
        }
    }
}
