/*
 * Face pose animation action holding 146 scalar keyframe timelines, one per pose channel, with a
 * matching array of activation flags. Init builds all timelines over the action's frame span and,
 * unlike the face-parameter action, marks every one active, so GetTimeLines returns all of them
 * until flags are cleared. Flags can be set one by one or rebuilt from whether each timeline has
 * keyframes. Returned timelines are named from the English pose name table.
 */
using System;
using System.Collections.Generic;
using MovieEditor.TimeLine;
using MovieEditor.DataLayer;

namespace MovieEditor.DataLayer
{
    class KActionMetaFacePoseAnimation : KAction
    {
        /// <summary>
        /// Slot i pairs with key EPT_Action_MetaFacePose_L_brow_raiseInTimeline + i in GetTimeLines
        /// and the accessors.
        /// </summary>
        bool[] m_vActivatedTimeLine = new bool[146];

        public bool[] ActivatedTimeLine
        {
            get { return m_vActivatedTimeLine; }
        }

        public override void Init()
        {
            base.Init();
            for (int i = 0; i < m_vActivatedTimeLine.Length; i++)
            {
                // Every pose channel starts active, so a fresh action lists all 146 timelines.
                m_vActivatedTimeLine[i] = true;
            }

            for (int i = 0; i < 146; ++i)
            {
                EnumPropertyType valType = EnumPropertyType.EPT_IllEgalType;
                valType = valType + (System.Int32)i + (System.Int32)EnumPropertyType.EPT_Action_MetaFacePose_L_brow_raiseInTimeline + 1;
                
                KTimeLine time_line = new KTimeLine();
                time_line.UsefulRangeMin = StartFrame;
                time_line.UsefulRangeMax = EndFrame;
   
                AddKValue(valType, time_line);

            }    
        }

        public override Dictionary<EnumPropertyType, TimeLine.KTimeLineBase> GetTimeLines(bool bClone = true)
        {
            Dictionary<EnumPropertyType, KTimeLineBase> retultMap = new Dictionary<EnumPropertyType, KTimeLineBase>();
            // Walks pose enum values from EMPA_L_brow_raiseIn while the int value stays below 146;
            // with bClone false the stored timelines get their Tag and Name set in place.
            for (EnumMetaPoseAniType i = EnumMetaPoseAniType.EMPA_L_brow_raiseIn; (int)i < 146; i = i + 1)
            {
                EnumPropertyType valType = EnumPropertyType.EPT_Action_MetaFacePose_L_brow_raiseInTimeline + (System.Int32)i;
                if (m_vActivatedTimeLine[(int)i] == true)
                {
                    KTimeLine timeLine = (KTimeLine)this[valType];
                    if (bClone == true)
                    {
                        timeLine = (KTimeLine)timeLine.Clone();
                    }
                    timeLine.Tag = valType;
                    timeLine.Name = MovieEditor.MetaBoneParamClassify.m_MetaFacePoseNameArray_EN[(int)i];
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
                // Any exception, such as an index outside the 146 slots, is reported in a message
                // box and the flag array is left unchanged.
                m_vActivatedTimeLine[nID] = bActive;
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show("KActionMetaFacePoseAnimation::SetTimeLineActivation :" + e.Message);
            }                        
        }

        public bool GetTimeLineActivation(int nID)
        {
            bool bActive = false;  
            try
            {
                 // Reports false when the read fails.
                 bActive = m_vActivatedTimeLine[nID];
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show("KActionMetaFacePoseAnimation::GetTimeLineActivation :" + e.Message);
            }
            return bActive;
        }

        public int GetTimeLineID(int nID)
        {
            // Stays -1 if building the key, fetching or casting the value, or reading LineID
            // throws.
            int nValue = -1;
            try
            {
                EnumPropertyType valType = EnumPropertyType.EPT_Action_MetaFacePose_L_brow_raiseInTimeline + nID;
                KTimeLine lineValue = (KTimeLine)this[valType];
                nValue = lineValue.LineID;
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show("KActionMetaFacePoseAnimation::GetTimeLineID :" + e.Message);
            }
            return nValue;
        }

        //更新时间轴被激活状态
        public void UpdataActivatedTimeLine()
        {
            int nNum = 146;
            for (int i = 0; i < nNum; ++i)
            {
                EnumPropertyType ept = EnumPropertyType.EPT_Action_MetaFacePose_L_brow_raiseInTimeline + i;
                List<int> nKeyFrameList = ((KTimeLine)this[ept]).GetAllKeyFrame();
                // Recomputing overwrites manual activation: for example, a channel switched on but
                // with zero keyframes ends up false.
                m_vActivatedTimeLine[i] = (nKeyFrameList.Count>0) ? true:false;
            }            
        }
 
    }
}
