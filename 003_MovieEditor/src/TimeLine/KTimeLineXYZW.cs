/*
 * Holds a four-axis animation as sub-lines X, Y, Z and W at indexes 0 to 3, and converts it to
 * text and to an unmanaged buffer. Parse needs exactly four '#'-separated parts, and Clone
 * rebuilds the copy by parsing the object's own text before copying the identity and range values.
 * WriteToBuffer reads the axes by position and writes a 4-byte frame count. Then, for each
 * discrete frame, it writes an int offset from m_nUsefulRangeMin and four 32-bit floats, 20 bytes
 * per frame, which GetBufferSize counts as 4*5 per frame.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows;

namespace MovieEditor.TimeLine
{
    /// <summary>
    /// X,Y,Z,W四个轴的数据
    /// </summary>
    public class KTimeLineXYZW : KTimeLineBase
    {


        public KTimeLineXYZW()
        {
            // Default empty axes. WriteToBuffer reads m_TimeLines[0..3] as X, Y, Z, W, so the add
            // order matters.
            KFrameTimeLine line1 = new KFrameTimeLine();
            KFrameTimeLine line2 = new KFrameTimeLine();
            KFrameTimeLine line3 = new KFrameTimeLine();
            KFrameTimeLine line4 = new KFrameTimeLine();

            line1.Name = "X";
            line2.Name = "Y";
            line3.Name = "Z";
            line4.Name = "W";
            line1.Index = 0;
            line2.Index = 1;
            line3.Index = 2;
            line4.Index = 3;
            m_eType = EM_TimeLineType.EM_XYZW;
            this.AddFrameTimeLine(line1);
            this.AddFrameTimeLine(line2);
            this.AddFrameTimeLine(line3);
            this.AddFrameTimeLine(line4);

        }
        public static KTimeLineXYZW Parse(string content)
        {
            KTimeLineXYZW timeline = new KTimeLineXYZW();
            // Removes the default axes so the parsed ones replace them.
            timeline.TimeLines.Clear();
            string[] pos = content.Split('#');
            // Any other part count gives null. For example "a#b#c" has only 3 parts.
            if (pos.Length != 4)
            {
                return null;
            }
            // Names and indexes are set by position.
            string[] poslable = new string[4] { "X", "Y", "Z", "W" };
            for (int i = 0; i < 4; i++)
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

            // Each frame takes five 4-byte values, the frame plus four floats. For example 3
            // frames need 4 + 20*3 = 64 bytes.
            return (4 + 4 * 5 * nDiscreteFrameNum);
        }
        /// <summary>
        ///                   4 + （路点数量*（4+4+4+4＋4））
        /// </summary>
        public override int WriteToBuffer(IntPtr BufferPtr ,int nBufferSize)
        {
            try
            {

                // The remaining-size counter is never checked, so the caller must pass at least
                // GetBufferSize() bytes. The method returns the bytes written, or 0 after an
                // exception.
                int nBufferSizeOld = nBufferSize;
                IntPtr IntPtr_ = BufferPtr;
                int nBufferUseSize = 0;
                List<int> listFrameNumbers = null;
                /////////////////////////////////////
                listFrameNumbers = this.GetDiscreteFrame();

                //写 帧的数量 
                int[] nCount = new int[1] { listFrameNumbers.Count };
                // The count comes first so a reader knows how many 20-byte records follow.
                Marshal.Copy(nCount, 0, IntPtr_, 1);
                //////////////////////////////////////
                int nValueLength = 1 * sizeof(int);
                nBufferSizeOld = nBufferSizeOld - nValueLength;
                IntPtr_ = Helper.MovePtr(IntPtr_, nValueLength);

                nBufferUseSize = nBufferUseSize + 4;//帧的数量4个byte


                //////////////////////////////////////////////
                int nFrameCount = nCount[0];
                int[] nFrameArray = new int[nFrameCount];
                float[] fValueArray = new float[nFrameCount * 4];
                for (int i = 0; i < listFrameNumbers.Count; i++)
                {


                    float fX = (float)m_TimeLines[0].GetFrameValue(listFrameNumbers[i]);
                    float fY = (float)m_TimeLines[1].GetFrameValue(listFrameNumbers[i]);
                    float fZ = (float)m_TimeLines[2].GetFrameValue(listFrameNumbers[i]);
                    float fW = (float)m_TimeLines[3].GetFrameValue(listFrameNumbers[i]);
                    // Frames are relative to the useful range start. For example frame 8 with a
                    // minimum of 8 is written as 0.
                    nFrameArray[i] = listFrameNumbers[i]-this.m_nUsefulRangeMin ;
                    // The four values for frame i sit at i*4 to i*4+3, copied below as one slice.
                    fValueArray[i * 4] = (float)fX;
                    fValueArray[i * 4 + 1] = (float)fY;
                    fValueArray[i * 4 + 2] = (float)fZ;
                    fValueArray[i * 4 + 3] = (float)fW;
                    //为帧写数据
                    Marshal.Copy(nFrameArray, i, IntPtr_, 1);
                    // The pointer moves past the frame int so the four floats follow it.
                    IntPtr_ = Helper.MovePtr(IntPtr_, 4);
                    nBufferSizeOld = nBufferSizeOld - sizeof(int);
                    nBufferUseSize = nBufferUseSize + 4;
                   
                    //为帧的数据写x,y,z,w
                    Marshal.Copy(fValueArray, i * 4, IntPtr_, 4);
                    // Skips the four 4-byte floats just written.
                    IntPtr_ = Helper.MovePtr(IntPtr_, 16);
                    nBufferSizeOld = nBufferSizeOld - sizeof(float) * 4;
                    nBufferUseSize = nBufferUseSize + sizeof(float) * 4;

                }

                // Equals 4 + 20 per frame, matching GetBufferSize for the same frame count.
                return nBufferUseSize;
            }
            catch (Exception ex)
            {
                // Reports the exception in a message box and returns 0. Bytes already written
                // remain.
                string strError = "KLineXYZ::WriteToBuffer :" + ex.ToString();
                System.Windows.Forms.MessageBox.Show(strError);
                return 0;
            }

        }
        public override object Clone()
        {
            string strValue = this.ToString();
            // Returns null from Parse if the text does not split into four '#' parts.
            KTimeLineXYZW timeline= KTimeLineXYZW.Parse(strValue);
            timeline.m_nLineID = this.m_nLineID;
            timeline.m_strName = this.m_strName;
            timeline.m_eType = this.m_eType;
            timeline.m_Parent = this.m_Parent;
            timeline.m_Tag = this.m_Tag;
            // Goes through the range properties rather than assigning the fields.
            timeline.UsefulRangeMin = this.UsefulRangeMin;
            timeline.UsefulRangeMax = this.UsefulRangeMax;
            return timeline;
        }
    }
}
