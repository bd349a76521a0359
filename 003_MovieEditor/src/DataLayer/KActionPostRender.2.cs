/*
 * Defines a full-screen shock-blur action. Init turns the effect on and keep-state off, then
 * creates three keyframe timelines for angle, strength and sample count. Each timeline is bounded
 * by the action's StartFrame and EndFrame at Init. GetTimeLines returns clones of the three, each
 * tagged with its property key and given a display name.
 */
using System.Collections.Generic;
using MovieEngine;
using MovieEditor.TimeLine;

namespace MovieEditor.DataLayer
{
    /// <summary>
    /// 全屏特效
    /// </summary>
    public class KActionPostRender : KAction
    {
        public override void Init()
        {
            base.Init();
            AddKValue(EnumPropertyType.EPT_Action_PostRender_ShockBlurEnable, (bool)true);  // 带有动作条，就默认有效。 
            // Both flags are fixed here rather than read through CommandHelper, as the near-plane
            // and weather actions do.
            AddKValue(EnumPropertyType.EPT_Action_PostRender_KeepState, (bool)false);  

            KTimeLine newAngleTimeLine = new KTimeLine();
            newAngleTimeLine.UsefulRangeMin = StartFrame;
            newAngleTimeLine.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_PostRender_ShockBlurAngleTimeLine, newAngleTimeLine);

            KTimeLine newShockBlurStrengthTimeLine = new KTimeLine();
            newShockBlurStrengthTimeLine.UsefulRangeMin = StartFrame;
            newShockBlurStrengthTimeLine.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_PostRender_ShockBlurStrengthTimeLine, newShockBlurStrengthTimeLine);

            // GetTimeLines needs all three keys to have been added here, because it reads each one
            // back through the indexer and casts it to KTimeLineBase.
            KTimeLine newShockBlurSampleTimesTimeLine = new KTimeLine();
            newShockBlurSampleTimesTimeLine.UsefulRangeMin = StartFrame;
            newShockBlurSampleTimesTimeLine.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_PostRender_ShockBlurSampleTimesTimeLine, newShockBlurSampleTimesTimeLine);
        }

        public override Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines()
        {
            // Builds a new dictionary per call; each entry is the result of Clone on the stored
            // timeline, with its Tag set to the key it is stored under.
            Dictionary<EnumPropertyType, KTimeLineBase> dicTimeLine = new Dictionary<EnumPropertyType, KTimeLineBase>();
            KTimeLineBase angleTimeline = (KTimeLineBase)((KTimeLineBase)this[EnumPropertyType.EPT_Action_PostRender_ShockBlurAngleTimeLine]).Clone();
            angleTimeline.Tag = EnumPropertyType.EPT_Action_PostRender_ShockBlurAngleTimeLine;
            angleTimeline.Name = "角度";
            dicTimeLine.Add(EnumPropertyType.EPT_Action_PostRender_ShockBlurAngleTimeLine, angleTimeline);

            KTimeLineBase shockBlurStrengthTimeline = (KTimeLineBase)((KTimeLineBase)this[EnumPropertyType.EPT_Action_PostRender_ShockBlurStrengthTimeLine]).Clone();
            shockBlurStrengthTimeline.Tag = EnumPropertyType.EPT_Action_PostRender_ShockBlurStrengthTimeLine;
            shockBlurStrengthTimeline.Name = "模糊强度";
            dicTimeLine.Add(EnumPropertyType.EPT_Action_PostRender_ShockBlurStrengthTimeLine, shockBlurStrengthTimeline);

            KTimeLineBase shockBlurSampleTimesTimeline = (KTimeLineBase)((KTimeLineBase)this[EnumPropertyType.EPT_Action_PostRender_ShockBlurSampleTimesTimeLine]).Clone();
            shockBlurSampleTimesTimeline.Tag = EnumPropertyType.EPT_Action_PostRender_ShockBlurSampleTimesTimeLine;
            shockBlurSampleTimesTimeline.Name = "取样次数";
            dicTimeLine.Add(EnumPropertyType.EPT_Action_PostRender_ShockBlurSampleTimesTimeLine, shockBlurSampleTimesTimeline);
            return dicTimeLine;
        }
    }
}
