/*
 * Underwater post-process group action. Init creates a KTimeLineRCEffectGroup covering the
 * action's frames and configures it from the "Common"/"UnderWater" entry; GetTimeLines returns it
 * under its property key, named RCGroup_UnderWater and cloned by default.
 */
using System.Collections.Generic;
using MovieEditor.TimeLine;

namespace MovieEditor.DataLayer
{
    //--------------------------------UnderWater抓屏后处理特效组-----------------------------------------//
    /// <summary>
    /// 后处理特效组中的UnderWater效果组
    /// </summary>
    public class KActionRCEffectGroup_UnderWater : KActionRCEffectGroup
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public override void Init()
        {
            base.Init();

            //值轨迹
            KTimeLineRCEffectGroup timeLine = new KTimeLineRCEffectGroup();
            // Frame limits are taken from StartFrame and EndFrame when Init runs.
            timeLine.UsefulRangeMin = StartFrame;
            timeLine.UsefulRangeMax = EndFrame;
            // The timeline is stored only after a successful config setup.
            if (timeLine.SetupWithConfig("Common", "UnderWater"))
            {
                AddKValue(EnumPropertyType.EPT_Action_PostRender_RCEffectGroup_UnderWater_Timeline, timeLine);
            }
        }

        /// <summary>
        /// 获取相应的时间轴
        /// </summary>
        /// <returns></returns>
        public override Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines(bool bClone = true)
        {
            Dictionary<EnumPropertyType, KTimeLineBase> dicTimeLines = new Dictionary<EnumPropertyType, KTimeLineBase>();
            EnumPropertyType eType = EnumPropertyType.EPT_Action_PostRender_RCEffectGroup_UnderWater_Timeline;
            KTimeLineBase timeLine = (KTimeLineBase)this[eType];
            // Assumes Init stored the timeline; cloning leaves the stored object's Tag and Name
            // untouched.
            if (true == bClone)
            {
                timeLine = (KTimeLineBase)timeLine.Clone();
            }
            timeLine.Tag = eType;
            timeLine.Name = "RCGroup_UnderWater";
            dicTimeLines.Add(eType, timeLine);
            return dicTimeLines;
        }
    }
}
