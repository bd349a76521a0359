/*
 * Global-illumination post-process group action. Init builds a KTimeLineRCEffectGroup over the
 * action's frame range and sets it up from a "Common" config entry; GetTimeLines returns it named
 * RCGroup_GlobalIllumination, cloned by default.
 */
using System.Collections.Generic;
using MovieEditor.TimeLine;

namespace MovieEditor.DataLayer
{
    //--------------------------------GlobalIllumination-----------------------------------------//
    /// <summary>
    /// 后处理特效组中的GlobalIllumination效果组
    /// </summary>
    public class KActionRCEffectGroup_GlobalIllumination : KActionRCEffectGroup
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public override void Init()
        {
            base.Init();

            //值轨迹
            KTimeLineRCEffectGroup timeLine = new KTimeLineRCEffectGroup();
            timeLine.UsefulRangeMin = StartFrame;
            timeLine.UsefulRangeMax = EndFrame;
            // Adding the key depends on SetupWithConfig returning true; on failure the action has
            // no GI timeline.
            if (timeLine.SetupWithConfig("Common", "GolbalIllumination"))
            {
                AddKValue(EnumPropertyType.EPT_Action_PostRender_RCEffectGroup_GlobalIllumination_Timeline, timeLine);
            }
        }

        /// <summary>
        /// 获取相应的时间轴
        /// </summary>
        /// <returns></returns>
        public override Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines(bool bClone = true)
        {
            Dictionary<EnumPropertyType, KTimeLineBase> dicTimeLines = new Dictionary<EnumPropertyType, KTimeLineBase>();
            EnumPropertyType eType = EnumPropertyType.EPT_Action_PostRender_RCEffectGroup_GlobalIllumination_Timeline;
            KTimeLineBase timeLine = (KTimeLineBase)this[eType];
            // Expects that key to exist; when bClone is false, Tag and Name are set on the stored
            // timeline rather than on a copy.
            if (true == bClone)
            {
                timeLine = (KTimeLineBase)timeLine.Clone();
            }
            timeLine.Tag = eType;
            timeLine.Name = "RCGroup_GlobalIllumination";
            dicTimeLines.Add(eType, timeLine);
            return dicTimeLines;
        }
    }
}
