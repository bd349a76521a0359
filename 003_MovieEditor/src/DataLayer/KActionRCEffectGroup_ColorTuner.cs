/*
 * ColorTuner post-process group action. Init builds a KTimeLineRCEffectGroup over the action's
 * frame range and configures it from the "Common"/"ColorTuner" config entry. GetTimeLines returns
 * that timeline under its property key, named RCGroup_ColorTuner and cloned unless bClone is
 * false.
 */
using System.Collections.Generic;
using MovieEditor.TimeLine;

namespace MovieEditor.DataLayer
{
    //--------------------------------ColorTuner抓屏后处理特效组-----------------------------------------//
    /// <summary>
    /// 后处理特效组中的ColorTuner效果组
    /// </summary>
    public class KActionRCEffectGroup_ColorTuner : KActionRCEffectGroup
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
            // The timeline is stored only when SetupWithConfig returns true; otherwise the action
            // gets no ColorTuner timeline key.
            if (timeLine.SetupWithConfig("Common", "ColorTuner"))
            {
                AddKValue(EnumPropertyType.EPT_Action_PostRender_RCEffectGroup_ColorTuner_Timeline, timeLine);
            }
        }

        /// <summary>
        /// 获取相应的时间轴
        /// </summary>
        /// <returns></returns>
        public override Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines(bool bClone = true)
        {
            Dictionary<EnumPropertyType, KTimeLineBase> dicTimeLines = new Dictionary<EnumPropertyType, KTimeLineBase>();
            EnumPropertyType eType = EnumPropertyType.EPT_Action_PostRender_RCEffectGroup_ColorTuner_Timeline;
            // This reads the key that Init adds only after a successful setup; without cloning,
            // Tag and Name are written onto the stored timeline.
            KTimeLineBase timeLine = (KTimeLineBase)this[eType];
            if (true == bClone)
            {
                timeLine = (KTimeLineBase)timeLine.Clone();
            }
            timeLine.Tag = eType;
            timeLine.Name = "RCGroup_ColorTuner";
            dicTimeLines.Add(eType, timeLine);
            return dicTimeLines;
        }
    }
}
