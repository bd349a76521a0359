using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace MovieEditor.DataLayer
{
    /// <summary>
    /// Editable view over one native KeyValue record; KeyPoint, Control1 and Control2 build fresh
    /// objects on each get, so changing the returned object does not change the key.
    /// </summary>
    public class KTrackKey
    {
        private KeyValue m_Value;

        public KeyValue Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }
        public int InterType
        {
            get { return m_Value.m_nInterType; }
            set { m_Value.m_nInterType =value; }
        }

        public int SegmentCount
        {
            get { return m_Value.m_nSegmentCount; }
            set { m_Value.m_nSegmentCount = value; }
        }

        public float Speed
        {
            get { return m_Value.m_fSpeed; }
            set { m_Value.m_fSpeed = value; }
        }

        public int SegmentFunctionType
        {
            get { return m_Value.m_SegmentFunctionType; }
            set { m_Value.m_SegmentFunctionType = value; }
        }

        /// <summary>
        /// Copies the nine transform fields out of KeyValue into a new KTRSValue.
        /// </summary>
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
            // A null value throws here, which happens when the part parser fails inside Parse.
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
        /// Control1 and Control2 are the key's two extra points, each three floats stored flat in
        /// KeyValue.
        /// </summary>
        public Positon3D Control1
        {
            get
            {
                Positon3D value = new Positon3D();
                value.X = m_Value.m_Control1_X;
                value.Y = m_Value.m_Control1_Y;
                value.Z = m_Value.m_Control1_Z;
                return value;
            }
            set
            {
                Positon3D pos = value;
                m_Value.m_Control1_X = pos.X;
                m_Value.m_Control1_Y = pos.Y;
                m_Value.m_Control1_Z = pos.Z;
            }
        }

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

        /// <summary>
        /// Expects seven ';'-separated parts: key point, control 1, control 2, interpolation type,
        /// speed, segment count, and the segment function type by enum name.
        /// </summary>
        public static KTrackKey Parse(string content)
        {
            try
            {
                KTrackKey ret = new KTrackKey();
                var parts = content.Split(';');
                ret.KeyPoint = KTRSValue.Parse(parts[0]) as KTRSValue;
                ret.Control1 = Positon3D.Parse(parts[1]) as Positon3D;
                ret.Control2 = Positon3D.Parse(parts[2]) as Positon3D;
                ret.InterType = int.Parse(parts[3]);
                ret.Speed = float.Parse(parts[4]);
                ret.SegmentCount = int.Parse(parts[5]);
                // The segment function type is stored as an enum name, not a number, so renaming
                // enum members breaks saved text.
                ret.SegmentFunctionType = (int)(EnumSegmentFunctionType)Enum.Parse(typeof(EnumSegmentFunctionType), parts[6]);
                return ret;
            }
            catch (Exception ex)
            {
                MessageBox.Show("KTrackKey::Parse :" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Mirrors Parse: the sub-values use ',' inside and ';' between fields, so the separators
        /// must stay distinct.
        /// </summary>
        public override string ToString()
        {
            return KeyPoint.ToString() + ";"
                + Control1.ToString() + ";"
                + Control2.ToString() + ";"
                + InterType.ToString() + ";"
                + Speed.ToString("f3") + ";"
                + SegmentCount.ToString() + ";"
                +((EnumSegmentFunctionType) SegmentFunctionType).ToString();
        }

        public static int Size()
        {
            return Marshal.SizeOf(typeof(KeyValue));
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            string thisStr = this.ToString();
            string objstr = obj.ToString();
            return thisStr == objstr;
        }
    }

    /// <summary>
    /// Ordered list of track keys, with '#'-joined text form and a native buffer form made of a
    /// count followed by the KeyValue records.
    /// </summary>
    public class KTrack
    {
        /// <summary>
        /// 索引器
        /// </summary>
        /// <param name="nIndex"></param>
        /// <returns></returns>
        public KTrackKey this[int nIndex]
        {
            get { return m_listKey[nIndex] as KTrackKey; }
            set { m_listKey[nIndex] = value; }
        }

        public int Size()
        {
            // A 4-byte count followed by each key record; e.g. with a 100-byte KeyValue and 3 keys
            // this is 4 + 300 = 304.
            return sizeof(int) + KTrackKey.Size() * m_listKey.Count;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            string thisStr = this.ToString();
            string objstr = obj.ToString();
            return thisStr == objstr;
        }

        /// <summary>
        /// An empty track gives "", and Parse turns that back into an empty track.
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
            // Drops the trailing '#' added after the last key.
            return strContent.Substring(0, strContent.Length - 1);
        }

        public static KTrack Parse(string content)
        {
            try
            {
                KTrack track = new KTrack();
                var parts = content.Split('#');

                foreach (var part in parts)
                {
                    // Skips empty pieces, so a stray or trailing '#' is tolerated.
                    if (part == "")
                    {
                        continue;
                    }
                    KTrackKey key = KTrackKey.Parse(part) as KTrackKey;
                    track.m_listKey.Add(key);
                }
                return track;
            }
            catch (Exception ex)
            {
                MessageBox.Show("KTrack::Parse :" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// nSize must be exactly 4 plus a whole number of KeyValue records, and the leading int
        /// must equal that count, or null is returned.
        /// </summary>
        public static KTrack ParseFromBuffer(IntPtr BufferPtr, int nSize)
        {
            try
            {
                KTrack track = new KTrack();
                IntPtr addr = BufferPtr;
                //数组个数
                var nCount = (nSize - 4) / KTrackKey.Size();
                Int32[] nArray = new Int32[1];
                Marshal.Copy(addr, nArray, 0, 1);
                addr = IntPtr.Add(addr, 4);

                if (nCount != nArray[0])
                {
                    MessageBox.Show("ParseFromBuffer : (nCount != nArray[0]) 数组个数不正确！");
                    return null;
                }

                // Records are read back to back with no padding between them.
                for (int i = 0; i < nCount; ++i)
                {
                    KTrackKey key = new KTrackKey();
                    key.Value = (KeyValue)Marshal.PtrToStructure(addr, typeof(KeyValue));
                    track.m_listKey.Add(key);
                    addr = IntPtr.Add(addr, KTrackKey.Size());
                }
                return track;
            }
            catch (Exception ex)
            {
                MessageBox.Show("KTrack::ParseFromBuffer :" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// nBufferSize must equal Size() exactly; on a mismatch a message box shows and nothing is
        /// written.
        /// </summary>
        public static void WriteToBuffer(KTrack track, IntPtr BufferPtr, int nBufferSize)
        {
            try
            {
                //数组个数
                int nCount = track.m_listKey.Count;
                IntPtr addr = BufferPtr;
                int nSize = KTrackKey.Size();

                if (nSize * nCount + 4 != nBufferSize)
                {
                    MessageBox.Show("WriteToBuffer : (nSize != nBufferSize) Buffer大小不匹配！");
                    return;
                }
                int[] countArray = { nCount };
                Marshal.Copy(countArray, 0, addr, 1);
                addr = IntPtr.Add(addr, 4);

                foreach (var item in track.m_listKey)
                {
                    // fDeleteOld is false, so nothing already in the target memory is freed before
                    // it is overwritten.
                    Marshal.StructureToPtr(item.Value, addr, false);
                    addr = IntPtr.Add(addr, nSize);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("KTrack::WriteToBuffer :" + ex.Message);
            }
        }       

        private List<KTrackKey> m_listKey = new List<KTrackKey>();
    }
}
