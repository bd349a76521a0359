/*
 * DOF post-process group action. Init builds a KTimeLineRCEffectGroup over the action's frame
 * range and sets it up from the "Common"/"DOF" config entry, and GetTimeLines returns it named
 * RCGroup_DOF, cloned unless bClone is false.
 */
using System.Collections.Generic;
using MovieEditor.TimeLine;

namespace MovieEditor.DataLayer
{
    //--------------------------------RC抓屏后处理特效组-----------------------------------------//
    /// <summary>
    /// 后处理特效组中的DOF效果组
    /// </summary>
    public class KActionRCEffectGroup_DOF : KActionRCEffectGroup
    {
        /// <summary>
        /// Stores the timeline only if SetupWithConfig succeeds; a failed setup leaves the DOF
        /// timeline key unset.
        /// </summary>
        public override void Init()
        {
            base.Init();
            //Value
            KTimeLineRCEffectGroup timeLine = new KTimeLineRCEffectGroup();
            timeLine.UsefulRangeMin = StartFrame;
            timeLine.UsefulRangeMax = EndFrame;
            if (timeLine.SetupWithConfig("Common", "DOF"))
            {
                AddKValue(EnumPropertyType.EPT_Action_PostRender_RCEffectGroup_DOF_Timeline, timeLine);
            }
            return;

        }

        /// <summary>
        /// 获取相应的时间轴
        /// </summary>
        /// <returns></returns>
        public override Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines(bool bClone = true)
        {
            Dictionary<EnumPropertyType, KTimeLineBase> dicTimeLines = new Dictionary<EnumPropertyType, KTimeLineBase>();
            EnumPropertyType eType = EnumPropertyType.EPT_Action_PostRender_RCEffectGroup_DOF_Timeline;
            // Expects the key set by a successful Init; with bClone false the stored timeline is
            // renamed and tagged in place.
            KTimeLineBase timeLine = (KTimeLineBase)this[eType];
            if (true == bClone)
            {
                timeLine = (KTimeLineBase)timeLine.Clone();
            }
            timeLine.Tag = eType;
            timeLine.Name = "RCGroup_DOF";
            dicTimeLines.Add(eType, timeLine);
            return dicTimeLines;
        }
    }
}
