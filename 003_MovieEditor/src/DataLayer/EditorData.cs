using System;
using System.Windows.Forms;

namespace MovieEditor.DataLayer
{
    /// <summary>
    /// Camera settings: position, look-at point and roll, kept as flat floats.
    /// </summary>
    public struct EditorData
    {
        //摄像机位置
        public float m_CameraPosX;
        public float m_CameraPosY;
        public float m_CameraPosZ;

        //摄像机朝向
        public float m_CameraLookAtX;
        public float m_CameraLookAtY;
        public float m_CameraLookAtZ;

        //摄像机roll
        public float m_CameraRoll;


        /// <summary>
        /// Seven floats in the order position xyz, look-at xyz, roll; the setter needs at least
        /// seven items or it throws.
        /// </summary>
        public float[] CameraPosAnLookAtRoll
        {
            get
            {
                return new[] { m_CameraPosX, m_CameraPosY, m_CameraPosZ,
                    m_CameraLookAtX, m_CameraLookAtY, m_CameraLookAtZ, m_CameraRoll };
            }
            set
            {
                var data = value;
                m_CameraPosX = data[0];
                m_CameraPosY = data[1];
                m_CameraPosZ = data[2];
                m_CameraLookAtX = data[3];
                m_CameraLookAtY = data[4];
                m_CameraLookAtZ = data[5];
                m_CameraRoll = data[6];
            }
        }

        public float3 CameraPos
        {
            get
            {
                float3 value = new float3();
                value.x = m_CameraPosX;
                value.y = m_CameraPosY;
                value.z = m_CameraPosZ;
                return value;
            }
            set
            {
                var data = value;
                m_CameraPosX = data.x;
                m_CameraPosY = data.y;
                m_CameraPosZ = data.z;
            }
        }
        public float3 CameraLookAt
        {
            get
            {
                float3 value = new float3();
                value.x = m_CameraLookAtX;
                value.y = m_CameraLookAtY;
                value.z = m_CameraLookAtZ;
                return value;
            }
            set
            {
                var data = value;
                m_CameraLookAtX = data.x;
                m_CameraLookAtY = data.y;
                m_CameraLookAtZ = data.z;
            }
        }

        /// <summary>
        /// Points from the look-at point back to the camera, not from the camera forward; it is not
        /// normalized.
        /// </summary>
        public float3 CameraPosToLookAtDir
        {
            get
            {
                float3 value = new float3();
                value.x = m_CameraPosX - m_CameraLookAtX;
                value.y = m_CameraPosY - m_CameraLookAtY;
                value.z = m_CameraPosZ - m_CameraLookAtZ;
                return value;
            }
        }

        public string CameraPosToString()
        {
            return m_CameraPosX.ToString("f3") + ","
                + m_CameraPosY.ToString("f3") + ","
                + m_CameraPosZ.ToString("f3");
        }

        public string CameraLookAtToString()
        {
            return m_CameraLookAtX.ToString("f3") + ","
                + m_CameraLookAtY.ToString("f3") + ","
                + m_CameraLookAtZ.ToString("f3");
        }

        public string CameraRollToString()
        {
            return m_CameraRoll.ToString("f3");
        }

        /// <summary>
        /// On failure this still returns a float3 with whatever parts were parsed so far, the rest
        /// left at zero, rather than null.
        /// </summary>
        public static float3 Parsefloat3(string content)
        {
            float3 ret;
            ret = new float3();
            try
            {               
                var parts = content.Split(',');
                ret.x = float.Parse(parts[0]);
                ret.y = float.Parse(parts[1]);
                ret.z = float.Parse(parts[2]);
                return ret;
            }
            catch (Exception ex)
            {
                MessageBox.Show("EditorData::Parsefloat3 :" + ex.Message);
                return ret;
            }
        }    
    }
}
