/*
 * Day-night cycle post-process group action. Init creates a KTimeLineRCEffectGroup spanning the
 * action's frames and configures it from the "Common"/"DayNightCircle" config entry; GetTimeLines
 * returns it named RCGroup_DayNightCircle, cloned by default.
 */
using System.Collections.Generic;
using MovieEditor.TimeLine;

namespace MovieEditor.DataLayer
{
    //--------------------------------DayNightCircle抓屏后处理特效组-----------------------------------------//
    /// <summary>
    /// 后处理特效组中的DayNightCircle效果组
    /// </summary>
    public class KActionRCEffectGroup_DayNightCircle : KActionRCEffectGroup
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public override void Init()
        {
            base.Init();

            //值轨迹
            KTimeLineRCEffectGroup timeLine = new KTimeLineRCEffectGroup();
            // The range reflects StartFrame and EndFrame at the moment Init runs.
            timeLine.UsefulRangeMin = StartFrame;
            timeLine.UsefulRangeMax = EndFrame;
            // If the config setup fails, no timeline is added under this key.
            if (timeLine.SetupWithConfig("Common", "DayNightCircle"))
            {
                AddKValue(EnumPropertyType.EPT_Action_PostRender_RCEffectGroup_DayNightCircle_Timeline, timeLine);
            }
        }

        /// <summary>
        /// 获取相应的时间轴
        /// </summary>
        /// <returns></returns>
        public override Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines(bool bClone = true)
        {
            Dictionary<EnumPropertyType, KTimeLineBase> dicTimeLines = new Dictionary<EnumPropertyType, KTimeLineBase>();
            EnumPropertyType eType = EnumPropertyType.EPT_Action_PostRender_RCEffectGroup_DayNightCircle_Timeline;
            KTimeLineBase timeLine = (KTimeLineBase)this[eType];
            // Relies on Init having added the key; a call without cloning tags and renames the
            // stored timeline itself.
            if (true == bClone)
            {
                timeLine = (KTimeLineBase)timeLine.Clone();
            }
            timeLine.Tag = eType;
            timeLine.Name = "RCGroup_DayNightCircle";
            dicTimeLines.Add(eType, timeLine);

            return dicTimeLines;
        }
    }
}
