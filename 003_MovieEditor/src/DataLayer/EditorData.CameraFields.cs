/*
 * Holds seven camera floats (position, look-at point and roll) as public fields of the struct and
 * moves them in and out either as a seven-element array or as comma-separated text. The ToString
 * methods write three-decimal invariant numbers, and Parsefloat3 reads that "x,y,z" form back, so
 * the text round-trips with rounding to three places.
 */
using System;
using System.Globalization;

namespace MovieEditor.DataLayer
{
    public partial struct EditorData
    {
        #region 摄影机参数
        public float m_CameraPosX;
        public float m_CameraPosY;
        public float m_CameraPosZ;
        public float m_CameraLookAtX;
        public float m_CameraLookAtY;
        public float m_CameraLookAtZ;
        public float m_CameraRoll;

        //返回数组
        public float[] CameraPosAnLookAtRoll
        {
            get
            {
                // Builds a new array on every get, in the order posX, posY, posZ, lookAtX,
                // lookAtY, lookAtZ, roll; writing into the returned array does not change the
                // fields.
                return new float[] { m_CameraPosX, m_CameraPosY, m_CameraPosZ, m_CameraLookAtX, m_CameraLookAtY, m_CameraLookAtZ, m_CameraRoll };
            }
            set
            {
                // The setter uses that same order and needs at least seven elements; a shorter
                // array throws IndexOutOfRangeException after the earlier fields have already been
                // set, and elements past index 6 are ignored.
                m_CameraPosX = value[0];
                m_CameraPosY = value[1];
                m_CameraPosZ = value[2];

                m_CameraLookAtX = value[3];
                m_CameraLookAtY = value[4];
                m_CameraLookAtZ = value[5];

                m_CameraRoll = value[6];
            }
        }

        #region Convert
        public string CameraPosToString()
        {
            // Invariant culture keeps '.' as the decimal mark; for example a position of 1.23456,
            // -2, 0 becomes "1.235,-2.000,0.000".
            return m_CameraPosX.ToString("f3", CultureInfo.InvariantCulture) + "," + m_CameraPosY.ToString("f3", CultureInfo.InvariantCulture) + "," + m_CameraPosZ.ToString("f3", CultureInfo.InvariantCulture);
        }

        public string CameraLookAtToString()
        {
            return m_CameraLookAtX.ToString("f3", CultureInfo.InvariantCulture) + "," + m_CameraLookAtY.ToString("f3", CultureInfo.InvariantCulture) + "," + m_CameraLookAtZ.ToString("f3", CultureInfo.InvariantCulture);
        }

        public string CameraRollToString()
        {
            return m_CameraRoll.ToString("f3", CultureInfo.InvariantCulture);
        }

        #endregion

        /// <summary>
        /// Expects "x,y,z". On any failure it shows a message box and returns the value built so
        /// far, so fields not yet parsed stay 0. The numbers are read with '.' decimals, as the
        /// ToString methods above write them.
        /// </summary>
        public static float3 Parsefloat3(string content)
        {
            float3 value = new float3();
            try
            {
                // Pieces past the third are ignored, so "1,2,3,4" still parses.
                string[] xyzString = content.Split(',');
                value.x = float.Parse(xyzString[0], CultureInfo.InvariantCulture);
                value.y = float.Parse(xyzString[1], CultureInfo.InvariantCulture);
                value.z = float.Parse(xyzString[2], CultureInfo.InvariantCulture);

                return value;
            }
            catch (Exception exp)
            {
                string str = "EditorData::Parsefloat3 :" + exp.Message;
                System.Windows.Forms.MessageBox.Show(str);
                return value;
            }
        }
        #endregion
    }
}
