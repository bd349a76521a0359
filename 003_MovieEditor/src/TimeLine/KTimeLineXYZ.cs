/*
 * Holds a three-axis animation as sub-lines X, Y and Z at indexes 0 to 2, and converts it to text
 * and to an unmanaged buffer. KTimeLineIKBone.Parse rebuilds each of its bone entries with this
 * class's Parse, which needs exactly three '#'-separated parts. Clone copies by parsing the
 * object's own text, then copies the identity and range values. WriteToBuffer writes a 4-byte
 * frame count, then for each discrete frame an int offset from m_nUsefulRangeMin and X, Y, Z as
 * 32-bit floats, 16 bytes per frame, as GetBufferSize counts.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows;

 
namespace MovieEditor.TimeLine
{
    /// <summary>
    /// X,Y,Z三个轴的数据
    /// </summary>
    public class KTimeLineXYZ : KTimeLineBase
    {


        public KTimeLineXYZ()
        {
            // Default empty axes. WriteToBuffer reads m_TimeLines[0..2] as X, Y, Z by position.
            KFrameTimeLine line1 = new KFrameTimeLine();
            KFrameTimeLine line2 = new KFrameTimeLine();
            KFrameTimeLine line3 = new KFrameTimeLine();

            line1.Name = "X";
            line2.Name = "Y";
            line3.Name = "Z";
            line1.Index = 0;
            line2.Index = 1;
            line3.Index = 2;
            m_eType = EM_TimeLineType.EM_XYZ;
            this.AddFrameTimeLine(line1);
            this.AddFrameTimeLine(line2);
            this.AddFrameTimeLine(line3);

        }
        public static KTimeLineXYZ Parse(string content)
        {
            KTimeLineXYZ timeline = new KTimeLineXYZ();
            // Removes the default axes so only the parsed ones remain.
            timeline.TimeLines.Clear();
            string[] pos = content.Split('#');
            // Any other part count gives null. Callers such as KTimeLineIKBone.Parse then fail
            // when they use the result.
            if (pos.Length != 3)
            {
                return null;
            }
            // Names and indexes are set by position, whatever the part text contains.
            string[] poslable = new string[3] { "X", "Y","Z" };
            for (int i = 0; i < 3; i++)
            {
                KFrameTimeLine line = KFrameTimeLine.Parse(pos[i]);
                line.Name = poslable[i];
                line.Index = i;
                timeline.AddFrameTimeLine(line);
            }
            return timeline;
        }
        public override int GetBufferSize()
        {
            int nDiscreteFrameNum = GetDiscreteFrameNum();
            // For example 2 discrete frames need 4 + 2*16 = 36 bytes.
            return (4 + nDiscreteFrameNum * 16);
        }
        /// <summary>
        ///           分配路点 4  +(路点数量*16   路点(4字节)+X(4字节)+Y(4字节)+Z(4字节)
        /// </summary>

        public override int WriteToBuffer(IntPtr BufferPtr, int nBufferSize)
        {
            try
            {

                // The remaining-size counter is never checked, so the caller must pass at least
                // GetBufferSize() bytes.
                int nBufferSizeOld = nBufferSize;
                IntPtr IntPtr_ = BufferPtr;
                int nBufferUseSize = 0;
                List<int> listFrameNumbers = null;
                /////////////////////////////////////
                listFrameNumbers = this.GetDiscreteFrame();

                //写 帧的数量 
                int[] nCount = new int[1] { listFrameNumbers.Count };
                // The count comes first so a reader knows how many 16-byte records follow.
                Marshal.Copy(nCount, 0, IntPtr_, 1);
                /////////////////////////////////////1
                int nValueLength =1*sizeof(int);
                nBufferSizeOld = nBufferSizeOld - nValueLength;
                IntPtr_ = Helper.MovePtr(IntPtr_, nValueLength);
                 
                nBufferUseSize = nBufferUseSize + 4;//帧的数量4个byte


                //////////////////////////////////////////////
                int nFrameCount = nCount[0];
                int[] nFrameArray = new int[nFrameCount];
                float[] fValueArray = new float[nFrameCount * 3];
                for (int i = 0; i < listFrameNumbers.Count; i++)
                {

                     
                    float fX = (float)m_TimeLines[0].GetFrameValue(listFrameNumbers[i]);
                    float fY = (float)m_TimeLines[1].GetFrameValue(listFrameNumbers[i]);
                    float fZ = (float)m_TimeLines[2].GetFrameValue(listFrameNumbers[i]);
                    // Frames are relative to the useful range start. For example frame 40 with a
                    // minimum of 10 is written as 30.
                    nFrameArray[i] = listFrameNumbers[i]-this.m_nUsefulRangeMin;

                    // The three values for frame i sit at i*3 to i*3+2, the slice copied below.
                    fValueArray[i * 3] = (float)fX;
                    fValueArray[i * 3 + 1] = (float)fY;
                    fValueArray[i * 3 + 2] = (float)fZ;
                    //为帧写数据
                    Marshal.Copy(nFrameArray, i, IntPtr_, 1);
                    // The pointer moves past the frame int so the three floats follow it.
                    IntPtr_ = Helper.MovePtr(IntPtr_, 4);
                    nBufferSizeOld = nBufferSizeOld - sizeof(int);
                    nBufferUseSize = nBufferUseSize + sizeof(int);
                    
                     //为帧的数据写x,y,z
                    Marshal.Copy(fValueArray, i * 3, IntPtr_, 3);
                    // Skips the three 4-byte floats just written.
                    IntPtr_ = Helper.MovePtr(IntPtr_, 12);
                    nBufferSizeOld = nBufferSizeOld - sizeof(float) * 3;
                    nBufferUseSize = nBufferUseSize + sizeof(float) * 3;

                }

                // Equals 4 + 16 per frame, matching GetBufferSize for the same frame count.
                return nBufferUseSize;
            }
            catch (Exception ex)
            {
                // Reports the exception and returns 0. Bytes already written remain.
                string strError = "KLineXYZ::WriteToBuffer :" + ex.ToString();
                System.Windows.Forms.MessageBox.Show(strError);
                return 0;
            }

        }
        public override object Clone()
        {
            string strValue = this.ToString();
            // Returns null from Parse if the text does not split into three '#' parts.
            KTimeLineXYZ timeline = KTimeLineXYZ.Parse(strValue);
            timeline.m_nLineID = this.m_nLineID;
            timeline.m_strName = this.m_strName;
            timeline.m_eType = this.m_eType;
            timeline.m_Parent = this.m_Parent;
            timeline.m_Tag = this.m_Tag;
            // The range is set through the properties rather than the fields.
            timeline.UsefulRangeMin = this.UsefulRangeMin;
            timeline.UsefulRangeMax = this.UsefulRangeMax;
            return timeline;
        }
    }
}
