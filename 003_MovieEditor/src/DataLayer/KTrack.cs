/*
 * Converts a track key's flat m_Value fields to and from KTRSValue and Positon3D objects, and lets
 * a track index its keys and print them as one '#'-separated string. The property getters build
 * new objects, so changes to a returned value only reach the key once it is assigned back through
 * the setter.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace MovieEditor.DataLayer
{
    public partial class KTrackKey
    {


        public KTRSValue KeyPoint
        {
            get
            {
                KTRSValue value = new KTRSValue();
                value.TranX = m_Value.m_TranX;
                value.TranY = m_Value.m_TranY;
                value.TranZ = m_Value.m_TranZ;
                value.ScaleX = m_Value.m_ScaleX;
                value.ScaleY = m_Value.m_ScaleY;
                value.ScaleZ = m_Value.m_ScaleZ;
                value.RotationX = m_Value.m_RotationX;
                value.RotationY = m_Value.m_RotationY;
                value.RotationZ = m_Value.m_RotationZ;
                return value;
            }
            set
            {
                KTRSValue trs = value;
                m_Value.m_TranX = trs.TranX;
                m_Value.m_TranY = trs.TranY;
                m_Value.m_TranZ = trs.TranZ;
                m_Value.m_ScaleX = trs.ScaleX;
                m_Value.m_ScaleY = trs.ScaleY;
                m_Value.m_ScaleZ = trs.ScaleZ;
                m_Value.m_RotationX = trs.RotationX;
                m_Value.m_RotationY = trs.RotationY;
                m_Value.m_RotationZ = trs.RotationZ;
            }
        }


        /// <summary>
        /// Only the second control point is mapped here, from the m_Control2_X/Y/Z fields.
        /// </summary>
        public Positon3D Control2
        {
            get
            {
                Positon3D value = new Positon3D();
                value.X = m_Value.m_Control2_X;
                value.Y = m_Value.m_Control2_Y;
                value.Z = m_Value.m_Control2_Z;
                return value;
            }
            set
            {
                Positon3D pos = value;
                m_Value.m_Control2_X = pos.X;
                m_Value.m_Control2_Y = pos.Y;
                m_Value.m_Control2_Z = pos.Z;
            }
        }

    }

    public partial class KTrack
    {
        /// <summary>
        /// 索引器
        /// </summary>
        /// <param name="nIndex"></param>
        /// <returns></returns>
        public KTrackKey this[int nIndex]
        {
            // The "as" cast gives null, instead of throwing, for an element that is not a
            // KTrackKey.
            get { return m_listKey[nIndex] as KTrackKey; }
            set { m_listKey[nIndex] = value; }
        }


        /// <summary>
        /// An empty track gives an empty string. Otherwise each key's text is followed by '#' and
        /// the last '#' is cut off, so keys that print "A" and "B" give "A#B".
        /// </summary>
        public override string ToString()
        {
            string strContent = string.Empty;
            if (m_listKey.Count <= 0)
                return strContent;

            for (int i = 0; i < m_listKey.Count; ++i)
            {
                strContent += (m_listKey[i] as KTrackKey).ToString();
                strContent += "#";
            }
            return strContent.Substring(0, strContent.Length - 1);
        }

    }
}
