/*
 * Holds a two-axis animation as sub-lines X and Y at indexes 0 and 1, and converts it to text and
 * to an unmanaged buffer. Parse needs exactly two '#'-separated parts, and Clone rebuilds the copy
 * by running the object's own text through Parse before copying the identity and range values.
 * WriteToBuffer reads the axes by position and writes a 4-byte frame count. Then, for each
 * discrete frame, it writes an int offset from m_nUsefulRangeMin followed by X and Y as 32-bit
 * floats, 12 bytes per frame, as GetBufferSize counts.
 */
using System;
using System.Collections.Generic;

using System.Runtime.InteropServices;
using System.Windows;

namespace MovieEditor.TimeLine
{
    /// <summary>
    /// X,Y两个轴的数据
    /// </summary>
    public class KTimeLineXY : KTimeLineBase
    {


        public KTimeLineXY()
        {
            // Default empty axes. WriteToBuffer reads m_TimeLines[0] as X and [1] as Y, so the add
            // order matters.
            KFrameTimeLine line1 = new KFrameTimeLine();
            KFrameTimeLine line2 = new KFrameTimeLine();

            line1.Name = "X";
            line2.Name = "Y";
            line1.Index = 0;
            line2.Index = 1;
            m_eType = EM_TimeLineType.EM_XY;
            this.AddFrameTimeLine(line1);
            this.AddFrameTimeLine(line2);

        }
        public static KTimeLineXY Parse(string content)
        {
            KTimeLineXY timeline = new KTimeLineXY();
            // Removes the constructor's default axes so the parsed ones replace them.
            timeline.TimeLines.Clear();
            string[] pos = content.Split('#');
            // Any other part count, such as "a" or "a#b#c", gives null.
            if( pos.Length!=2)
            {
                return null;
            }
             // Names and indexes are set by position, so the first part is always X.
             string[] poslable = new string[2] { "X", "Y" };
            for (int i = 0; i < 2; i++)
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
            
           // For example 3 discrete frames need 4 + 3*12 = 40 bytes.
           return (4+nDiscreteFrameNum * 12);
        }
        /// <summary>
        ///                                  每帧是帧号加两个浮点数
        /// </summary>
        public override int WriteToBuffer(IntPtr BufferPtr, int nBufferSize)
        {
            try
            {

                // The remaining-size counter is never checked, so the caller must pass at least
                // GetBufferSize() bytes. The method returns the number of bytes written, or 0
                // after an exception.
                int nBufferSizeOld = nBufferSize;
                IntPtr IntPtr_ = BufferPtr;
                int nBufferUseSize = 0;
                List<int> listFrameNumbers = null;
               

               
                listFrameNumbers = this.GetDiscreteFrame();

                //写 帧的数量 
                int[] nCount = new int[1] { listFrameNumbers.Count };
                // The frame count comes first so a reader knows how many 12-byte records follow.
                Marshal.Copy(nCount, 0, IntPtr_, 1);
                ///////////////////////////////////// 帧的数量
                int nValueLength = 1 * sizeof(int);
                nBufferSizeOld = nBufferSizeOld - nValueLength;
                IntPtr_ = Helper.MovePtr(IntPtr_, nValueLength);

                nBufferUseSize = nBufferUseSize + 4;//帧的数量4个byte
                //////////////////////////////////////////////
                int nFrameCount = nCount[0];
                int[] nFrameArray = new int[nFrameCount];
                float[] fValueArray = new float[nFrameCount * 2];
                for (int i = 0; i < listFrameNumbers.Count; i++)
                {

                   

                    float fX = (float)m_TimeLines[0].GetFrameValue(listFrameNumbers[i]);
                    float fY = (float)m_TimeLines[1].GetFrameValue(listFrameNumbers[i]);

                    // Frames are relative to the useful range start. For example frame 25 with a
                    // minimum of 5 is written as 20.
                    nFrameArray[i] = listFrameNumbers[i] - this.m_nUsefulRangeMin;
                    // X and Y for frame i sit at i*2 and i*2+1, so they are copied as one pair
                    // starting at i*2.
                    fValueArray[i * 2] = (float)fX;
                    fValueArray[i * 2 + 1] = (float)fY;
                    //为帧写数据
                    Marshal.Copy(nFrameArray, i, IntPtr_, 1);
                    // The pointer moves past the frame int so the pair follows it, giving
                    // interleaved records.
                    IntPtr_ = Helper.MovePtr(IntPtr_, 4);
                    nBufferSizeOld = nBufferSizeOld - sizeof(int);
                    nBufferUseSize = nBufferUseSize + sizeof(int);

                    //为帧的数据写x,y
                    Marshal.Copy(fValueArray, i * 2, IntPtr_, 2);
                    // Skips the two 4-byte floats just written.
                    IntPtr_ = Helper.MovePtr(IntPtr_, 8);
                    nBufferSizeOld = nBufferSizeOld - sizeof(float) * 2;
                    nBufferUseSize = nBufferUseSize + sizeof(float) * 2;

                }

                // Equals 4 + 12 per frame, matching GetBufferSize when both see the same frame
                // count.
                return nBufferUseSize;
            }
            catch (Exception ex)
            {
                // Reports the exception and returns 0. Bytes already written remain.
                string strError = "KLineXY::WriteToBuffer :" + ex.ToString();
                System.Windows.Forms.MessageBox.Show(strError);
                return 0;
            }

        }
        public override object Clone()
        {
            string strValue = this.ToString();
            // Returns null from Parse if the text does not split into two '#' parts.
            KTimeLineXY timeline = KTimeLineXY.Parse(strValue);
            timeline.m_nLineID = this.m_nLineID;
            timeline.m_strName = this.m_strName;
            timeline.m_eType = this.m_eType;
            timeline.m_Parent = this.m_Parent;
            timeline.m_Tag = this.m_Tag;
             // Goes through the range properties rather than the fields.
             timeline.UsefulRangeMin = this.UsefulRangeMin;
            timeline.UsefulRangeMax= this.UsefulRangeMax;
            return timeline;
        }
    }
}
