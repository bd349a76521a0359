/*
 * Exposes the editor camera's position and look-at target as float3 values, although each is
 * stored as three separate float fields. The getters build a new float3 from the fields and the
 * setters split one back into them, so a returned float3 is a separate value from the fields.
 */
using System;
using System.Windows.Forms;

namespace MovieEditor.DataLayer
{
    public partial struct EditorData
    {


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
        /// The vector runs from the look-at point to the camera and is not normalized: camera
        /// (0,0,10) and target (0,2,0) give (0,-2,10).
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

    }
}
