/*
 * Keeps a color animation as four channel sub-lines, R, G, B and A at indexes 0 to 3, and turns it
 * into text and into a flat unmanaged buffer. Parse rebuilds the channels from four '#'-separated
 * parts, and Clone copies by running the object's own text form back through Parse. The channel
 * order set by the constructor and by Parse is the order WriteToBuffer reads by position. The
 * buffer holds a 4-byte frame count, then one int frame offset and one packed ARGB int per
 * discrete frame. GetBufferSize gives the byte count for that layout.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows;

namespace MovieEditor.TimeLine
{
    class KFrameTimeLineColor : KTimeLineBase
    {


        public KFrameTimeLineColor()
        {
            // The constructor sets up empty default channels. WriteToBuffer reads
            // m_TimeLines[0..3] as R, G, B, A, so the add order below decides which line feeds
            // which channel.
            KFrameTimeLine line1 = new KFrameTimeLine();
            KFrameTimeLine line2 = new KFrameTimeLine();
            KFrameTimeLine line3 = new KFrameTimeLine();
            KFrameTimeLine line4 = new KFrameTimeLine();

            line1.Name = "R";
            line2.Name = "G";
            line3.Name = "B";
            line4.Name = "A";
            line1.Index = 0;
            line2.Index = 1;
            line3.Index = 2;
            line4.Index = 3;
            m_eType = EM_TimeLineType.EM_Color;
            this.AddFrameTimeLine(line1);
            this.AddFrameTimeLine(line2);
            this.AddFrameTimeLine(line3);
            this.AddFrameTimeLine(line4);

        }
        public static KFrameTimeLineColor Parse(string content)
        {
            KFrameTimeLineColor timeline = new KFrameTimeLineColor();
            // Drops the constructor's default channels so the parsed ones replace them instead of
            // being added after them.
            timeline.TimeLines.Clear();
            string[] pos = content.Split('#');
            // Any other part count gives null. For example "a#b#c" splits into 3 parts and is
            // rejected.
            if (pos.Length != 4)
            {
                return null;
            }
            // Names and indexes come from the part's position, not from the text, so the first
            // part is always R.
            string[] poslable = new string[4] { "R", "G", "B", "A" };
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
            // Each frame takes two ints, the frame and the color, plus 4 bytes for the count. For
            // example 3 frames give 4 + 2*4*3 = 28 bytes.
            int nDiscreteFrameNum = GetDiscreteFrameNum();
            return (4 + 2 * sizeof(int) * nDiscreteFrameNum);
        }
        public override object Clone()
        {
            // Copies by serializing and parsing again. If the text does not split into exactly
            // four '#' parts, Parse returns null.
            string strValue = this.ToString();
            KFrameTimeLineColor timeline = KFrameTimeLineColor.Parse(strValue);
            timeline.m_nLineID = this.m_nLineID;
            timeline.m_strName = this.m_strName;
            timeline.m_eType = this.m_eType;
            timeline.m_Parent = this.m_Parent;
            timeline.m_Tag = this.m_Tag;
            timeline.UsefulRangeMin = this.UsefulRangeMin;
            timeline.UsefulRangeMax = this.UsefulRangeMax;
            return timeline;
        }
        public override int WriteToBuffer(IntPtr BufferPtr, int nBufferSize)
        {
            try
            {

                // The remaining-size counter is decremented but never checked, so the caller must
                // pass a buffer of at least GetBufferSize() bytes.
                int nBufferSizeOld = nBufferSize;
                IntPtr IntPtr_ = BufferPtr;
                int nBufferUseSize = 0;
                List<int> listFrameNumbers = null;
                /////////////////////////////////////
                listFrameNumbers = this.GetDiscreteFrame();

                //写 帧的数量 
                int[] nCount = new int[1] { listFrameNumbers.Count };
                // The frame count goes first so a reader knows how many 8-byte records follow.
                Marshal.Copy(nCount, 0, IntPtr_, 1);
                /////////////////////////////////////1
                int nValueLength = 1 * sizeof(int);
                nBufferSizeOld = nBufferSizeOld - nValueLength;
                IntPtr_ = Helper.MovePtr(IntPtr_, nValueLength);

                nBufferUseSize = nBufferUseSize + 4;//帧的数量4个byte


                //////////////////////////////////////////////
                int nFrameCount = nCount[0];
                // Both arrays have one slot per frame. Each slot is copied out on its own, right
                // after it is filled.
                int[] nFrameArray = new int[nFrameCount];
                int[] nColorArray = new int[nFrameCount];
                for (int i = 0; i < listFrameNumbers.Count; i++)
                {
                    int R = (int)m_TimeLines[0].GetFrameValue(listFrameNumbers[i]);
                    int G = (int)m_TimeLines[1].GetFrameValue(listFrameNumbers[i]);
                    int B = (int)m_TimeLines[2].GetFrameValue(listFrameNumbers[i]);
                    int A = (int)m_TimeLines[3].GetFrameValue(listFrameNumbers[i]);

                    // Color.FromArgb throws ArgumentException for any component outside 0..255, so
                    // each channel is clamped first. For example 300 becomes 255 and -4 becomes 0.
                    if (R < 0) R = 0;
                    if (R > 255) R = 255;
                    if (G < 0) G = 0;
                    if (G > 255) G = 255;
                    if (B < 0) B = 0;
                    if (B > 255) B = 255;
                    if (A < 0) A = 0;
                    if (A > 255) A = 255;


                    // ToArgb packs the channels as 0xAARRGGBB. For example A=255, R=255, G=0, B=0
                    // gives 0xFFFF0000, which is -65536 as an int.
                    nColorArray[i] = System.Drawing.Color.FromArgb(A, R, G, B).ToArgb();
                    // Frames are written relative to the useful range start. For example frame 30
                    // with m_nUsefulRangeMin 10 is written as 20.
                    nFrameArray[i] = listFrameNumbers[i] - this.m_nUsefulRangeMin;
                    //为帧写数据
                    Marshal.Copy(nFrameArray, i, IntPtr_, 1);
                    // The pointer moves past the frame int so the color lands right after it,
                    // giving interleaved frame and color pairs.
                    IntPtr_ = Helper.MovePtr(IntPtr_, 4);
                    nBufferSizeOld = nBufferSizeOld - sizeof(int);
                    nBufferUseSize = nBufferUseSize + 4;

                    //为帧的数据写颜色值
                    Marshal.Copy(nColorArray, i, IntPtr_, 1);
                    IntPtr_ = Helper.MovePtr(IntPtr_, 4);
                    nBufferSizeOld = nBufferSizeOld - sizeof(int) * 1;
                    nBufferUseSize = nBufferUseSize + sizeof(int) * 1;

                }

                // This is 4 + 8 per frame, the same as GetBufferSize when GetDiscreteFrameNum
                // matches the list count.
                return nBufferUseSize;
            }
            catch (Exception ex)
            {
                // On any exception a message box is shown and 0 is returned. Bytes already copied
                // stay in the buffer.
                string strError = "KFrameTimeLineColor::WriteToBuffer :" + ex.ToString();
                System.Windows.Forms.MessageBox.Show(strError);
                return 0;
            }

        }
      
    }
}
