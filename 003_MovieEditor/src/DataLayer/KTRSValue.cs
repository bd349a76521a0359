/*
 * Gives the transform value flat per-axis float properties for translation, scaling and rotation.
 * Each property reads and writes straight into the Trans, Scaling and Rotation members of m_Value.
 * ToString prints all nine values as one fixed, comma-separated line.
 */
using Newtonsoft.Json;
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace MovieEditor.DataLayer
{ 
    public partial class KTRSValue
    {


        /// <summary>
        /// [JsonIgnore] keeps Json.NET from writing or reading these nine flat properties, so they
        /// never appear in the JSON.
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
        /// The order is translation x,y,z, then scale, then rotation. "f3" with the invariant
        /// culture always gives a '.' decimal point and three decimals. So translation (1,2,3),
        /// unit scale and no rotation print as
        /// "1.000,2.000,3.000,1.000,1.000,1.000,0.000,0.000,0.000", and 0.12345 prints as "0.123".
        /// </summary>
        public override string ToString()
        {

            // 64 characters is only the starting capacity; the builder grows as needed.
            StringBuilder stb = new StringBuilder(64);

            stb.Append(TranX.ToString("f3", CultureInfo.InvariantCulture));
            stb.Append(",");
            stb.Append(TranY.ToString("f3", CultureInfo.InvariantCulture));
            stb.Append(",");
            stb.Append(TranZ.ToString("f3", CultureInfo.InvariantCulture));
            stb.Append(",");
            stb.Append(ScaleX.ToString("f3", CultureInfo.InvariantCulture));
            stb.Append(",");
            stb.Append(ScaleY.ToString("f3", CultureInfo.InvariantCulture));
            stb.Append(",");
            stb.Append(ScaleZ.ToString("f3", CultureInfo.InvariantCulture));
            stb.Append(",");
            stb.Append(RotationX.ToString("f3", CultureInfo.InvariantCulture));
            stb.Append(",");
            stb.Append(RotationY.ToString("f3", CultureInfo.InvariantCulture));
            stb.Append(",");
            stb.Append(RotationZ.ToString("f3", CultureInfo.InvariantCulture));
            return stb.ToString();
        }

    }
}
