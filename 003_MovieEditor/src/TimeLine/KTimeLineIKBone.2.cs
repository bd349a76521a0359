/*
 * Groups inverse-kinematics bone animations as named sub-timelines, each tied to a root bone name
 * held in a side map keyed by the sub-line's name. Range changes set on the group are pushed down
 * to every sub-line. The text form is one "name,root,value" entry per sub-line joined by tabs, and
 * Parse rebuilds every entry as a KTimeLineXYZ. WriteToBuffer writes the sub-line count, then for
 * each sub-line two fixed 520-byte name slots followed by that sub-line's own buffer. Clone goes
 * through the text form and so relies on ToString and Parse agreeing.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows;

namespace MovieEditor.TimeLine
{
    class KTimeLineIKBone : KTimeLineBase
    {
        /// <summary>
        /// Maps each sub-line's Name to its root bone. ToString and WriteToBuffer look up entries
        /// by the current Name, so renaming a sub-line after adding it makes that lookup throw
        /// KeyNotFoundException.
        /// </summary>
        private Dictionary<string, string> m_mapRootBone = new Dictionary<string, string>();
        /// <summary>
        /// List order is the order used by ToString, WriteToBuffer and GetMaxFrame.
        /// </summary>
        private List<KTimeLineBase> m_SubLines = new List<KTimeLineBase>();

        public KTimeLineIKBone()
        {
            // No frame lines are created here. All animation data lives in m_SubLines.
            this.m_strName = "IKBone";
            m_eType = EM_TimeLineType.EM_IKBone;
        }


        public List<KTimeLineBase> SubLines
        {
            // Returns the live list. Adding to it directly skips the Parent and root-bone
            // bookkeeping that AddSubLine does.
            get { return m_SubLines; }
        }
        public override List<KTimeLineBase> GetSubLines()
        {
            return this.m_SubLines;
        }
        public KTimeLineBase GetSubLine(string strBoneName)
        {
                // Linear, case-sensitive search. It returns the first match, or null when no
                // sub-line has that name.
                foreach (KTimeLineBase timline in this.m_SubLines)
                {
                    if (timline.Name == strBoneName)
                        return timline;

                }
                return null;
        }

        public override int UsefulRangeMin
        {
            get { return this.m_nUsefulRangeMin; }
            set
            {
                 
               int rangemin= value;
               // Negative values are ignored. For example setting -5 leaves both this minimum and
               // the sub-lines' minimums unchanged.
               if (rangemin >= 0)
               {
                   this.m_nUsefulRangeMin = rangemin;

                   foreach (KTimeLineBase timeline in this.m_SubLines)
                   {
                       timeline.UsefulRangeMin = this.m_nUsefulRangeMin;
                   }
               }
            
            }
        }
        public override int UsefulRangeMax
        {
            get { return this.m_nUsefulRangeMax; }
            set
            {
                // Unlike the minimum, the maximum is not validated and is always pushed to every
                // sub-line.
                this.m_nUsefulRangeMax = value;
                foreach (KTimeLineBase timeline in this.m_SubLines)
                {
                    timeline.UsefulRangeMax = this.m_nUsefulRangeMax;
                }

            }
        }
        public void AddSubLine(KTimeLineBase timeLine ,string strRootBone)
        {
            // The line is parented and appended before the map insert. A duplicate name makes
            // Dictionary.Add throw after the list already holds the line.
            timeLine.Parent = this;
            this.m_SubLines.Add(timeLine);
            this.m_mapRootBone.Add(timeLine.Name, strRootBone);


        }
        public void RemoveSubLine(KTimeLineBase timeLine)
        {
            timeLine.Parent = null;
            // The map removal and the list search below are both case-sensitive, so they drop the
            // same entry.
            m_mapRootBone.Remove(timeLine.Name);
            // Finds the position of the first sub-line with a matching name. If none matches,
            // index ends equal to Count.
            int index = 0;
            foreach (KTimeLineBase tIkTimeline in this.m_SubLines)
            {
                if (tIkTimeline.Name == timeLine.Name)
                {
                    break;
                    
                }
                index++;
            }
            // Skips removal when no sub-line matched, so removing an unknown line only clears its
            // Parent and map entry.
            if (index < this.m_SubLines.Count)
            {
                this.m_SubLines.RemoveAt(index);
            }

       }
        public void SetRootBone(string strEndBone ,string strRootBone)
        {
            // Only existing end-bone keys are updated. An unknown key shows a message box and adds
            // nothing.
            if (this.m_mapRootBone.ContainsKey(strEndBone))
            {
                this.m_mapRootBone[strEndBone] = strRootBone;
            }
            else
            {
                string strValue = "没找到关键字：" + strEndBone;
                System.Windows.Forms.MessageBox.Show(strValue);
            }

            
            
        }
        public string GetRootBone(string strEndBone)
        {
            // A missing key shows a message box and returns an empty string instead of throwing.
            if(this.m_mapRootBone.ContainsKey(strEndBone))
            {
                return m_mapRootBone[strEndBone];

            }
            else
            {
                 string strErro= "没找到关键字：" + strEndBone;
                 System.Windows.Forms.MessageBox.Show(strErro);
                 return string.Empty;
            }

        }
        public override string ToString()
        {
            string strValue = string.Empty;
            // Produces entries like "Hand,Shoulder,<sub-line text>" separated by tabs. Names and
            // roots must not contain commas and sub-line text must not contain tabs, because Parse
            // splits on exactly those.
            foreach (KTimeLineBase ikTimeline in this.m_SubLines)
            {
                
                strValue += ikTimeline.Name;
                strValue += ",";
                strValue += m_mapRootBone[ikTimeline.Name];
                strValue += ",";
                strValue +=ikTimeline.ToString();
                strValue += "\t";
            }
            //去掉最后一个
            strValue = strValue.TrimEnd("\t".ToCharArray());
            return strValue;
        }
        public static KTimeLineIKBone Parse(string content)
        {
            try
            {
                KTimeLineIKBone ikTimeline = new KTimeLineIKBone();

                // Empty content or stray tabs give empty segments, which are skipped. An empty
                // string yields an IK timeline with no sub-lines.
                string[] strIkLineValue = content.Split('\t');
                foreach (string ikline in strIkLineValue)
                {
                    if (ikline == string.Empty)
                        continue;
                    // A segment with fewer than two commas makes IndexOf return -1, and Substring
                    // then throws. The catch turns that into null.
                    int npos = ikline.IndexOf(',');
                    string strName = ikline.Substring(0, npos);
                    int npos1 = ikline.IndexOf(',', npos + 1);
                    // Worked example: "Hand,Shoulder,abc" gives npos 4 and npos1 13, so the name
                    // is "Hand", the root is "Shoulder" and the value text is "abc".
                    string strRoot = ikline.Substring(npos + 1, npos1 - (npos + 1));

                    string strTimelineValue = ikline.Substring(npos1 + 1, ikline.Length - (npos1 + 1));
                    // Every entry is rebuilt as an XYZ timeline whatever its original type. If
                    // that text does not split into three '#' parts, Parse returns null, the Name
                    // assignment throws, and the whole parse returns null.
                    KTimeLineXYZ timeline = KTimeLineXYZ.Parse(strTimelineValue);
                    timeline.Name = strName;
                    ikTimeline.AddSubLine(timeline, strRoot);

                }
                return ikTimeline;
            }
            catch (System.Exception e)
            {
                string strError = "KTimeLineIKBone::Parse :" + e.ToString();
                System.Windows.Forms.MessageBox.Show(strError);
                return null;
            }

        }
        /// <summary>
        /// 长度+(IKLINE数量*(两个520个byte的名字+timelinebufferlen))
        /// </summary>
        public override int GetBufferSize()
        {
           // Worked example: two sub-lines, each an XYZ timeline with 2 frames (4 + 16*2 = 36
           // bytes), give 4 + 2*(520 + 520 + 36) = 2156 bytes.
           int nLength = 4;
           foreach (KTimeLineBase timeline in this.m_SubLines)
           {
               nLength += timeline.GetBufferSize();
               nLength += 520;
               nLength += 520;
           }
            return nLength;
        }
        /// <summary>
        /// 长度+(IKLINE数量*(两个520个byte的名字+timelinebufferlen))
        /// </summary>
        public override int WriteToBuffer(IntPtr BufferPtr, int nBufferSize)
        {
            // The caller must pass at least GetBufferSize() bytes, since nBufferLeftSize is passed
            // on but never checked here.
            try
            {

              int nBufferUseSize = 0;
              IntPtr BufferPtr_ = BufferPtr;
              int nBufferLeftSize = nBufferSize;
              //线的数量
              int[] tIKLineCount = new int[] { this.m_SubLines.Count };
              Marshal.Copy(tIKLineCount, 0, BufferPtr_, 1);
              ////
              int nValueLength = 4;
              BufferPtr_ = Helper.MovePtr(BufferPtr_, nValueLength);
              nBufferLeftSize = nBufferLeftSize - nValueLength;
              nBufferUseSize = nBufferUseSize + nValueLength;
                foreach (KTimeLineBase timeline in this.m_SubLines)
                {
                   
                    string strName = timeline.Name;
                    string rootName = this.m_mapRootBone[strName];
             
                     // A 520-byte slot holds 260 UTF-16 chars, because Marshal.Copy writes 2 bytes
                     // per char. A name of 260 or more characters fills the slot with its
                     // terminating zero cut off.
                     nValueLength = 520;
                    //复制名字
                    strName = strName + "\0";
                    char[] chName = strName.ToCharArray();
                    Marshal.Copy(chName, 0, BufferPtr_, chName.Length > 260? 260 : chName.Length);
                    // The pointer always advances the full 520 bytes. Bytes after the copied
                    // characters keep whatever the buffer already held.
                    BufferPtr_ = Helper.MovePtr(BufferPtr_, nValueLength);
                    nBufferLeftSize = nBufferLeftSize - nValueLength;
                    nBufferUseSize = nBufferUseSize + nValueLength;
                     nValueLength = 520;
                    //复制名字
                    rootName = rootName + "\0";
                    char[]chrootName = rootName.ToCharArray();
                    Marshal.Copy(chrootName, 0, BufferPtr_, chrootName.Length > 260? 260: chrootName.Length);

                     BufferPtr_ = Helper.MovePtr(BufferPtr_, nValueLength);
                    nBufferLeftSize = nBufferLeftSize - nValueLength;
                    nBufferUseSize = nBufferUseSize + nValueLength;



                     
                    //timeline buffer
                        nValueLength = timeline.WriteToBuffer(BufferPtr_, nBufferLeftSize);
                        // The pointer advances by the sub-line's own returned byte count. A
                        // sub-line that fails and returns 0 leaves the next record right after
                        // these names.
                        BufferPtr_ = Helper.MovePtr(BufferPtr_, nValueLength);
                        nBufferLeftSize = nBufferLeftSize - nValueLength;
                        nBufferUseSize = nBufferUseSize + nValueLength;
                    
                }
                // The total is 4 plus, for each sub-line, 1040 plus its written bytes.
                return nBufferUseSize;

            }
            catch (System.Exception e)
            {
                string strError = "KTimeLineIKBone::WriteToBuffer :" + e.ToString();
                System.Windows.Forms.MessageBox.Show(strError);
                return 0;
            }

        }
        public override object Clone()
        {
            string strValue = this.ToString();
            // After the round trip every sub-line is a KTimeLineXYZ, as rebuilt by Parse.
            KTimeLineIKBone timeline = KTimeLineIKBone.Parse(strValue);
            timeline.m_nLineID = this.m_nLineID;
            timeline.m_strName = this.m_strName;
            timeline.m_eType = this.m_eType;
            timeline.m_Parent = this.m_Parent;
            timeline.m_Tag = this.m_Tag;

            // Goes through the properties, so the copied range is also pushed down to the new
            // sub-lines.
            timeline.UsefulRangeMin = this.UsefulRangeMin;
            timeline.UsefulRangeMax = this.UsefulRangeMax;
            return timeline;
        }
        public override int GetMaxFrame()
        {
            // Stays -1 when there are no sub-lines. Otherwise it is the largest GetMaxFrame among
            // them.
            int max = -1 ;
            int curMax ;
            foreach(KTimeLineBase pTimeLine in this.m_SubLines)
            {
               curMax=   pTimeLine.GetMaxFrame();
               if (curMax > max)
               {
                   max = curMax  ; 
               }
                
                
            }
            return max;
        }
    }
}
