/*
 * Face animation action with one scalar keyframe timeline per face parameter, 187 in all, plus a
 * parallel flag array saying which of them are active. Init creates every timeline over the
 * action's frame span and clears all flags, and GetTimeLines returns only the flagged ones, named
 * from the Chinese parameter name table. SetTimeLineActivation changes the flags one at a time,
 * and UpdataActivatedTimeLine recomputes them from keyframe content. The UI-side accessors trap
 * exceptions and show them in a message box instead of throwing.
 */
using System;
using System.Collections.Generic;
using MovieEditor.TimeLine;
using MovieEditor.DataLayer;

namespace MovieEditor.DataLayer
{
    class KActionMetaFaceAnimation : KAction
    {
        /// <summary>
        /// The accessors pair slot i with the key EPT_Action_MetaFace_ForeHeadTYTimeline + i.
        /// </summary>
        bool[] m_vActivatedTimeLine = new bool[187];

        public bool[] ActivatedTimeLine
        {
            get { return m_vActivatedTimeLine; }
        }

        public override void Init()
        {
            base.Init();
            for (int i = 0; i < m_vActivatedTimeLine.Length; i++)
            {
                m_vActivatedTimeLine[i] = false;
            }

            for (int i = 0; i < 187; ++i)
            {
                EnumPropertyType valType = EnumPropertyType.EPT_IllEgalType;
                valType = valType + (System.Int32)i + (System.Int32)EnumPropertyType.EPT_Action_MetaFace_ForeHeadTYTimeline + 1;
                
                KTimeLine time_line = new KTimeLine();
                time_line.UsefulRangeMin = StartFrame;
                time_line.UsefulRangeMax = EndFrame;
                AddKValue(valType, time_line);

            }    
        }

        public override Dictionary<EnumPropertyType, TimeLine.KTimeLineBase> GetTimeLines(bool bClone = true)
        {
            Dictionary<EnumPropertyType, KTimeLineBase> retultMap = new Dictionary<EnumPropertyType, KTimeLineBase>();
            // The loop counter is the parameter enum, cast to int both for the bound and for the
            // flag index; inactive timelines are left out of the result.
            for (EnumMetaBoneParamType i = EnumMetaBoneParamType.MBP_ForeHeadTY; (int)i < 187; i = i + 1)
            {
                EnumPropertyType valType = EnumPropertyType.EPT_Action_MetaFace_ForeHeadTYTimeline + (System.Int32)i;
                if (m_vActivatedTimeLine[(int)i] == true)
                {
                    KTimeLine timeLine = (KTimeLine)this[valType];
                    if (bClone == true)
                    {
                        timeLine =(KTimeLine)timeLine.Clone();
                    }
                    timeLine.Tag = valType;
                    timeLine.Name = MovieEditor.MetaBoneParamClassify.m_MetaBoneNameArray_CN[(int)i];
                    retultMap.Add(valType, timeLine);
                }
            }
            return retultMap;
        }

        //------下面是和界面相关的一些东东
        public void SetTimeLineActivation(int nID, bool bActive)
        {
            try
            {            
                // An index outside 0 to 186 throws IndexOutOfRangeException, which is caught and
                // shown rather than propagated.
                m_vActivatedTimeLine[nID] = bActive;
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show("KActionMetaFaceAnimation::SetTimeLineActivation :" + e.Message);
            }                        
        }

        public bool GetTimeLineActivation(int nID)
        {
            bool bActive = false; 
            try
            {                
                 // On an out-of-range index the message is shown and false is returned.
                 bActive = m_vActivatedTimeLine[nID];
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show("KActionMetaFaceAnimation::GetTimeLineActivation :" + e.Message);
            }
            return bActive;
        }

        public int GetTimeLineID(int nID)
        {
            // Returns -1 when the lookup, the cast or the LineID read throws.
            int nValue = -1;
            try
            {
                EnumPropertyType valType = EnumPropertyType.EPT_Action_MetaFace_ForeHeadTYTimeline + nID;
                KTimeLine lineValue = (KTimeLine)this[valType];
                nValue = lineValue.LineID;
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show("KActionMetaFaceAnimation::GetTimeLineID :" + e.Message);
            }
            return nValue;
        }

        public void UpdataActivatedTimeLine()
        {
            int nNum = 187;
            for (int i = 0; i < nNum; ++i)
            {
                EnumPropertyType ept = EnumPropertyType.EPT_Action_MetaFace_ForeHeadTYTimeline + i;
                List<int> nKeyFrameList = ((KTimeLine)this[ept]).GetAllKeyFrame();
                // A timeline counts as active exactly when it has at least one keyframe; unlike
                // the accessors above, exceptions here are not caught.
                m_vActivatedTimeLine[i] = (nKeyFrameList.Count > 0) ? true: false;
            }  
        }


    }
}
