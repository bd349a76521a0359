/*
 * Holds a single-axis animation as one sub-line named X, and converts it to text and to an
 * unmanaged buffer. Parse treats the whole string as that one line with no '#' split. Clone
 * rebuilds the copy by parsing the object's own text, then copies the identity and range fields.
 * WriteToBuffer writes a 4-byte frame count, then for each discrete frame an int offset from
 * m_nUsefulRangeMin and a 32-bit float value, 8 bytes per frame, as GetBufferSize counts.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows;

namespace MovieEditor.TimeLine
{
    /// <summary>
    /// X轴的数据
    /// </summary>
     public class KTimeLine:KTimeLineBase
    {
        public KTimeLine()
        {

            // Unlike the multi-axis timelines, the single line is appended straight to m_TimeLines
            // and gets no Index.
            KFrameTimeLine line = new KFrameTimeLine();
            line.Name = "X";
            m_eType = EM_TimeLineType.EM_X;

            m_TimeLines.Add(line);


        }
        public static KTimeLine Parse(string content)
        {
            KTimeLine timeline = new KTimeLine();
            // Clears the constructor's default X line so only the parsed one remains.
            timeline.TimeLines.Clear();
            
            KFrameTimeLine line = KFrameTimeLine.Parse(content);
            line.Name = "X";
            timeline.AddFrameTimeLine(line);
           
            return timeline;
        }
        public override object Clone()
        {
            string strValue = this.ToString();
            KTimeLine timeline = KTimeLine.Parse(strValue);
            timeline.m_nLineID = this.m_nLineID;
            timeline.m_strName = this.m_strName;
            timeline.m_eType = this.m_eType;
            timeline.m_Parent = this.m_Parent;
            timeline.m_Tag = this.m_Tag;
            // Assigns the range fields directly rather than through the UsefulRangeMin/Max
            // properties that the other timelines use.
            timeline.m_nUsefulRangeMin = this.m_nUsefulRangeMin;
            timeline.m_nUsefulRangeMax = this.m_nUsefulRangeMax;
            return timeline;
        }
        public override int GetBufferSize()
        {
            int nDiscreteFrameNum = GetDiscreteFrameNum();

            // For example 5 discrete frames need 4 + 8*5 = 44 bytes.
            return (4 + 4 * 2* nDiscreteFrameNum);
        }
        /// <summary>
        ///                       4帧数  ( 帧数量 * 8  nFrame(4字节)*X(4字节) 
        /// </summary>
        
        public override int WriteToBuffer(IntPtr BufferPtr, int nBufferSize)
        {

            // The caller must supply at least GetBufferSize() bytes, because the remaining-size
            // counter is never used to stop writing. The return value is the number of bytes
            // written, or 0 after an exception.
            try
            {
               IntPtr IntPtr_ = BufferPtr;
               List<int> listFrameNumbers = null;
                int nBufferSizeOld = nBufferSize;
                int nBufferUseSize = 0;
                listFrameNumbers= this.GetDiscreteFrame();
               //　4   帧的数量
               int[] nCount = new int[1] { listFrameNumbers.Count };
               Marshal.Copy(nCount, 0, IntPtr_, 1);
                ///// /////////////////////////////////////
                int nValueLength = 4;
              
                IntPtr_ = Helper.MovePtr(IntPtr_, nValueLength);
                nBufferSizeOld = nBufferSizeOld - nValueLength;
                nBufferUseSize = nBufferUseSize + nValueLength;

                ////////////////////////////////////////////
                int nFrameCount = nCount[0];
                // With no frames only the count is written and 4 is returned.
                if (nFrameCount == 0)
                {
                    return nBufferUseSize;
                }
                nValueLength = nFrameCount * sizeof(int);//每帧的数据字段长度
                
                int[] nFrameArray = new int[nFrameCount];
                float[] fXPositonArray=new float[nFrameCount];
                //帧数据
                for (int k = 0; k < listFrameNumbers.Count; k++)
                {
                    // Frames are stored relative to the useful range start. For example frame 12
                    // with a minimum of 2 is written as 10.
                    nFrameArray[k] = listFrameNumbers[k] - this.m_nUsefulRangeMin;
                    Marshal.Copy(nFrameArray, k, IntPtr_, 1);
                    IntPtr_ = Helper.MovePtr(IntPtr_, 4);
                    nBufferSizeOld = nBufferSizeOld - sizeof(int);
                    nBufferUseSize = nBufferUseSize + sizeof(int);

                    /////////////////////////////////////////////////////
                    //帧值
                    fXPositonArray[k] = (float)m_TimeLines[0].GetFrameValue(listFrameNumbers[k]);
                    // The value is written as a 4-byte float right after its frame int, so each
                    // record is int followed by float.
                    Marshal.Copy(fXPositonArray, k, IntPtr_, 1);
                    IntPtr_ = Helper.MovePtr(IntPtr_, 4);
                    nBufferSizeOld = nBufferSizeOld - sizeof(float);
                    nBufferUseSize = nBufferUseSize + sizeof(float);
                }
                return nBufferUseSize;
            }
            catch (Exception ex)
            {
                // Reports the exception in a message box and returns 0. Anything written before
                // the failure stays in the buffer.
                string strError = "KLineBase::WriteToBuffer :" + ex.ToString();
                System.Windows.Forms.MessageBox.Show(strError);
                return 0;
            }
        }
    }
}
