/*
 * Animates the parameters of a material: it wraps a KMaterial and keeps one sub-timeline per
 * parameter, keyed by parameter name. Init builds sub-lines for parameters of types 0 to 4. Parse
 * rebuilds them from text of the form material text, "||", then tab-separated "name,type,value"
 * entries, using TimeLineParse to pick each sub-line class. Range changes are pushed down to every
 * sub-line. WriteToBuffer looks up each sub-line's material parameter to group sub-lines by
 * parameter type, so sub-line names must match the material's parameter names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace MovieEditor.TimeLine
{
    public class KTimeLineMaterial : KTimeLineBase
    {
      
      
        public KMaterial Material { get { return m_Material;} }
        /// <summary>
        /// Starts as an empty material so ToString and the other members have a material to use
        /// even before Init or Parse.
        /// </summary>
        private KMaterial m_Material = new KMaterial();
        /// <summary>
        /// Keyed by sub-line Name. Dictionary enumeration order is not guaranteed, so SubLines and
        /// ToString order can differ from insertion order.
        /// </summary>
        private Dictionary<string,KTimeLineBase> m_mapLines=new Dictionary<string, KTimeLineBase>();
    
        public KTimeLineMaterial()
        {
        }
        public void Init(KMaterial mtl)
        {
            // A null material becomes an empty one and no sub-lines are created.
            m_Material = mtl ?? new KMaterial();
            if (mtl == null)
                return;
            // Existing sub-lines are not cleared. Calling Init twice with the same parameter names
            // makes AddSubLine throw on the duplicate key.
            foreach (KeyValuePair<string,MTL_PARAM> pair in m_Material.Params)
            {
              // Only parameter types 0 to 4 get a timeline. These are the same five buckets
              // WriteToBuffer counts.
              if( pair.Value.ParamType <5)
              {
                EM_TimeLineType em= TimeLineParse.Instance.uintToEnum(pair.Value.ParamType);
                KTimeLineBase pTimeLine = KTimeLineBase.Create(em);
                pTimeLine.Name = pair.Key;
                AddSubLine(pTimeLine);
              }
            }
            // Name is set only when mtl is non-null; a null mtl returns early, after m_Material
            // has been set to an empty material.
            Name = "Subset" + mtl.ID;
        }

      

        public List<KTimeLineBase> SubLines
        {
            get 
            {
               // Builds a new list on every call. Changing that list does not change the map.
               List<KTimeLineBase> subLineList=new List<KTimeLineBase>();
               foreach (KeyValuePair<string,KTimeLineBase> pair in m_mapLines)
                   {
                    subLineList.Add( pair.Value);
                    }
                return subLineList;
            }
        }
        public override List<KTimeLineBase> GetSubLines()
        {
            return this.SubLines;
        }
        public KTimeLineBase GetSubLine(string strName)
        {
            // Returns null for an unknown name instead of throwing.
            if (!m_mapLines.ContainsKey(strName))
                return null;
            return this.m_mapLines[strName];
        }
        public void AddSubLine(KTimeLineBase timeLine)
        {
            // Parent is set before the insert, so a duplicate name throws ArgumentException after
            // the line is already parented.
            timeLine.Parent = this;
            this.m_mapLines.Add(timeLine.Name,timeLine);
        }
        public void RemoveSubLine(KTimeLineBase timeLine)
        {
            timeLine.Parent = null;
            // Removes whatever entry is stored under that name, which need not be this exact
            // object.
            this.m_mapLines.Remove(timeLine.Name);
        }
        /// <summary>
        /// [name,type,value]
        /// </summary>
        public override string ToString()
        {
            // Worked example: material text "M" and one sub-line "Gloss" of type EM_X give
            // "M||Gloss,EM_X,<sub-line text>". The type is the enum name, which Parse reads back
            // with Enum.Parse.
            string strContent = string.Empty;
            string strValue = string.Empty;
            string strSubsetPartContent = string.Empty;
           
                KTimeLineBase subLine;
                foreach (KeyValuePair<string ,KTimeLineBase> pair in m_mapLines)
                {
                    subLine = pair.Value;
                    strSubsetPartContent +=  subLine.Name;
                    strSubsetPartContent += ",";
                    strSubsetPartContent += subLine.TimeLineType.ToString();
                    strSubsetPartContent += ",";
                    strSubsetPartContent += subLine.ToString();
                    strSubsetPartContent += "\t";
                }
                // Removes every trailing tab, so the last entry's text loses any tabs at its end.
                strSubsetPartContent = strSubsetPartContent.TrimEnd("\t".ToCharArray());


                strValue = m_Material.ToString();
                strContent = string.Format("{0}||{1}", strValue ,strSubsetPartContent);
               
              
              

            return strContent;
        }
        public static KTimeLineMaterial Parse(string content)
        {      
            try
            {
                KTimeLineMaterial mtlTimeline=new KTimeLineMaterial();
                ////分离前半部分和后半部分
                 int npos = content.IndexOf("||");
                // Splits at the first "||", so the material text must not contain "||". With no
                // "||" at all, Substring(0, -1) throws and the catch returns null.
                string strPartSubset = content.Substring(0, npos);
                string strPartContent = content.Substring(npos + 2);

                mtlTimeline.m_Material = KMaterial.Parse(strPartSubset);

                string[] strSubsetValue = strPartContent.Split('\t');
                foreach (string strline in strSubsetValue)
                {
                    if (strline == string.Empty) continue;
                    npos = strline.IndexOf(',');
                    int npos1 = strline.IndexOf(',', npos + 1);
                    string strName = strline.Substring(0, npos);
                    // Worked example: "Gloss,EM_X,v" gives npos 5 and npos1 10, so the name is
                    // "Gloss", the type is "EM_X" and the value text is "v".
                    string strType = strline.Substring(npos + 1, npos1 - (npos + 1));
                    string strValue = strline.Substring(npos1 + 1, strline.Length - (npos1 + 1));
                    //1解析每个timeline
                    EM_TimeLineType timeLineType = (EM_TimeLineType)Enum.Parse(typeof(EM_TimeLineType), strType);
                
                    
                    // The enum type picks which timeline class parses the value text.
                    KTimeLineBase timeLine =TimeLineParse.Instance.DoParse(timeLineType,strValue) ;
                    timeLine.Name = strName;
                    mtlTimeline.AddSubLine(timeLine);
                }
                return mtlTimeline;
            }
            catch (Exception e)
            {
                string strError = "KTimeLineMaterial::Parse :" + e.ToString();
                System.Windows.Forms.MessageBox.Show(strError);
                return null;
            }

        }
        public override object Clone()
        {
            // Only the useful range is copied after the round trip. Name, ID, parent and tag are
            // whatever Parse produced.
            string strValue = this.ToString();
            KTimeLineMaterial kMaterialtimeline = KTimeLineMaterial.Parse(strValue);
            kMaterialtimeline.UsefulRangeMin = this.UsefulRangeMin;
            kMaterialtimeline.UsefulRangeMax = this.UsefulRangeMax;
            return kMaterialtimeline;
        }
        public override int GetMaxFrame()
        {
            // Stays -1 when there are no sub-lines.
            int max = -1;
            KTimeLineBase timeLine;
            int curMax;
            foreach (KeyValuePair<string,KTimeLineBase> pTimeLine in this.m_mapLines)
            {
                 timeLine= pTimeLine.Value;
                curMax = timeLine.GetMaxFrame();
                if (curMax > max)
                {
                    max = curMax;
                }


            }
            return max;
        }
        ////////////////////
        /// <summary>
        /// 设置最小范围
        /// </summary>

        public override int UsefulRangeMin
        {
            get { return m_nUsefulRangeMin; }
            set
            {

                int rangemin = value;
                // Negative values are ignored. Accepted values are pushed to every sub-line.
                if (rangemin >= 0)
                {
                    m_nUsefulRangeMin = rangemin;

                    foreach (KeyValuePair<string,KTimeLineBase> pair in this.m_mapLines)
                    {
                        pair.Value.UsefulRangeMin = this.m_nUsefulRangeMin;
                    }
                }

            }
        }
        /// <summary>
        /// 设置最大范围
        /// </summary>
        public override int UsefulRangeMax
        {
            get { return m_nUsefulRangeMax; }
            set
            {
                // The maximum is not validated and is always propagated.
                this.m_nUsefulRangeMax = value;
                foreach (KeyValuePair<string,KTimeLineBase> pair in this.m_mapLines)
                {
                    pair.Value.UsefulRangeMax = this.m_nUsefulRangeMax;
                }

            }
        }


        ////////////////////////////动画引擎所需方法
        private List<KTimeLineBase> GetTimelineByValueType(uint uType)
        {
            // Matches each sub-line to the material parameter of the same name and keeps those
            // whose ParamType equals uType. The order follows the map.
            List<KTimeLineBase> pTimelineList = new List<KTimeLineBase>();

            foreach (KeyValuePair<string, KTimeLineBase> pair in this.m_mapLines)
            {
                if (this.m_Material[pair.Key].ParamType == uType )
                {
                    pTimelineList.Add(pair.Value);
                }
            }
           return pTimelineList;
            
        }
              /// <summary>
        /// TimeLineCount(20)+(5种trackbar的数量*(属性下标+Timeline数据))
        /// 5为材质trackbar的种类
        /// </summary>
        public override int GetBufferSize()
        { 
            //开始设置各种类型的track的数量
               //0 :MTL_PT_FLOAT1
               //1 :MTL_PT_FLOAT2
               //2 :MTL_PT_FLOAT3
               //3 :MTL_PT_FLOAT4
               //4 :MTL_PT_TEXTURE
                int nLength = 20;

                // The 20 bytes are five int counts, one per type. Worked example: two sub-lines
                // writing 36 bytes each give 20 + 2*(4 + 36) = 100.
                foreach (KTimeLineBase pair in SubLines)
                {
                    nLength += 4;//属性下标
                    nLength += pair.GetBufferSize();
                }
            return nLength;
        }
        public override int WriteToBuffer(IntPtr BufferPtr, int nBufferSize)
        {
            int nSizeOffset = 0;
            IntPtr pIntBuffer = BufferPtr;
            int nSize = nBufferSize;

            try
            {
                
                // Groups sub-lines by parameter type 0 to 4. The buffer is therefore ordered by
                // type, not by map order, so a reader can use the five counts to find each group.
                int[] nTimelineEachTypeCount=new int[5];
                Dictionary<uint, List<KTimeLineBase>> TimelineDictionary = new Dictionary<uint, List<KTimeLineBase>>();
                for (uint i = 0 ;i < (uint)5;i ++)
                {
                    List<KTimeLineBase> pTimelineList = this.GetTimelineByValueType(i);
                    TimelineDictionary.Add(i,pTimelineList);
                    nTimelineEachTypeCount[i]  = pTimelineList.Count;
                }
              
                ///拷贝每种类型的timeline数量
                Marshal.Copy(nTimelineEachTypeCount, 0, pIntBuffer, 5);

                //////////////////////////////////////////
                int nValueLength = 20;
                // Worked example: counts {1,0,2,0,0} take 20 bytes, followed by one type-0 record
                // and two type-2 records.
                pIntBuffer = Helper.MovePtr(pIntBuffer, nValueLength);
                nSize = nSize - nValueLength;
                nSizeOffset = nSizeOffset + nValueLength;
               
                
                for (uint j = 0; j < (uint)5 ;j++  )
                {
                    List<KTimeLineBase> pTimelineList = TimelineDictionary[j];
                    foreach (KTimeLineBase pTimeline in pTimelineList)
                    {
                       //属性下标

                        int[] nTimelinePropertyIndex = new int[] { (int)m_Material[pTimeline.Name].IndexOfDef }; //MTL_PARAM中的下标，不是m_TimeLines中的下标
                        // Each record starts with the parameter's definition index, so a reader
                        // can tell which parameter the following timeline data drives.
                        Marshal.Copy(nTimelinePropertyIndex, 0, pIntBuffer, 1);
                        nValueLength = 4;
                        pIntBuffer = Helper.MovePtr(pIntBuffer, nValueLength);
                        nSize = nSize - nValueLength;
                        nSizeOffset = nSizeOffset + nValueLength;

                        // TimelineBuffer
                        nValueLength = pTimeline.WriteToBuffer(pIntBuffer, nSize);
                        // Advances by the sub-line's returned size. A sub-line that fails returns
                        // 0 and leaves no data of its own.
                        pIntBuffer = Helper.MovePtr(pIntBuffer, nValueLength);
                        nSize = nSize - nValueLength;
                        nSizeOffset = nSizeOffset + nValueLength;
                        
                        
                    }

                }
         
            }
            catch (Exception e)
            {
                string strError = "KTimeLineMaterial::WriteToBuffer :" + e.ToString();
                System.Windows.Forms.MessageBox.Show(strError);
                return 0;
            }
            // Equals 20 plus, for each written sub-line, 4 plus its buffer size. It is 0 only when
            // an exception was caught.
            return nSizeOffset;
        }
        ////////////////////////////////////////////////////////
        public override List<int> GetAllKeyFrame()
        {
            // Merges every sub-line's key frames without duplicates, in first-seen order and
            // unsorted. A linear Contains check runs for each frame.
            List<int> max = new List<int>();


            List<int> curMax;
            foreach (KeyValuePair<string, KTimeLineBase> pTimeLine in this.m_mapLines)
            {
                curMax = pTimeLine.Value.GetAllKeyFrame();
                foreach (int framenNumber in curMax)
                {
                    if (!max.Contains(framenNumber))
                        max.Add(framenNumber);
                }
            }
            return max;
        }
         
    }
}
