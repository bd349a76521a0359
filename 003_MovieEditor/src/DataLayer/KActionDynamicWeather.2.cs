/*
 * Defines a dynamic-weather action. Init copies the enable and keep-state flags from the engine,
 * then creates seven keyframe timelines for density, speed, length, width, alpha, wind and
 * brightness. Each timeline is limited to the action's StartFrame to EndFrame span as it stands at
 * Init. GetTimeLines returns clones of those seven, each tagged with its property key, given a
 * display name and stored in the result under that same key.
 */
using System.Collections.Generic;
using MovieEngine;
using MovieEditor.TimeLine;

namespace MovieEditor.DataLayer
{
    /// <summary>
    /// 动态天气
    /// </summary>
    public class KActionDynamicWeather : KAction
    {
        public override void Init()
        {
            base.Init();

            // The (bool) casts unbox the engine values, so a stored value of any other type throws
            // before the property is added.
            bool bEnableOrg = (bool)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Weather_Enable, 0);
            AddKValue(EnumPropertyType.EPT_Action_Weather_Enable, (object)bEnableOrg);

            bool bKeepState = (bool)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Weather_KeepState, 0);
            AddKValue(EnumPropertyType.EPT_Action_Weather_KeepState, (object)bKeepState);

            // Each timeline starts with only its useful range set; with StartFrame 10 and EndFrame
            // 70, all seven weather curves get the range 10 to 70.
            KTimeLine newDensityTimeLine = new KTimeLine();
            newDensityTimeLine.UsefulRangeMin = StartFrame;
            newDensityTimeLine.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_Weather_DensityTimeLine, newDensityTimeLine);

            KTimeLine newSpeedTimeLine = new KTimeLine();
            newSpeedTimeLine.UsefulRangeMin = StartFrame;
            newSpeedTimeLine.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_Weather_SpeedTimeLine, newSpeedTimeLine);

            KTimeLine newLengthTimeLine = new KTimeLine();
            newLengthTimeLine.UsefulRangeMin = StartFrame;
            newLengthTimeLine.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_Weather_LengthTimeLine, newLengthTimeLine);

            KTimeLine newWidthTimeLine = new KTimeLine();
            newWidthTimeLine.UsefulRangeMin = StartFrame;
            newWidthTimeLine.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_Weather_WidthTimeLine, newWidthTimeLine);

            KTimeLine newAlphaTimeLine = new KTimeLine();
            newAlphaTimeLine.UsefulRangeMin = StartFrame;
            newAlphaTimeLine.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_Weather_AlphaTimeLine, newAlphaTimeLine);

            KTimeLine newWindTimeLine = new KTimeLine();
            newWindTimeLine.UsefulRangeMin = StartFrame;
            newWindTimeLine.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_Weather_WindTimeLine, newWindTimeLine);

            // GetTimeLines reads back exactly the keys added here, including
            // EPT_ACtion_Weather_BrightNessTimeLine as spelled; renaming a key in one method
            // without the other breaks the indexer lookup there.
            KTimeLine newWeatherBrightNessTimeLine = new KTimeLine();
            newWeatherBrightNessTimeLine.UsefulRangeMin = StartFrame;
            newWeatherBrightNessTimeLine.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_ACtion_Weather_BrightNessTimeLine, newWeatherBrightNessTimeLine);
        }

        public override Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines()
        {
            // Builds a new dictionary on every call, in the same order that Init adds the
            // timelines.
            Dictionary<EnumPropertyType, KTimeLineBase> dicTimeLine = new Dictionary<EnumPropertyType, KTimeLineBase>();

            // The inner cast turns the stored object into KTimeLineBase, Clone is called on it,
            // and the outer cast converts Clone's result back; a stored value of another type
            // makes the inner cast throw.
            KTimeLineBase densityTimeline = (KTimeLineBase)((KTimeLineBase)this[EnumPropertyType.EPT_Action_Weather_DensityTimeLine]).Clone();
            densityTimeline.Tag = EnumPropertyType.EPT_Action_Weather_DensityTimeLine;
            densityTimeline.Name = "密度";
            dicTimeLine.Add(EnumPropertyType.EPT_Action_Weather_DensityTimeLine, densityTimeline);

            KTimeLineBase speedTimeline = (KTimeLineBase)((KTimeLineBase)this[EnumPropertyType.EPT_Action_Weather_SpeedTimeLine]).Clone();
            speedTimeline.Tag = EnumPropertyType.EPT_Action_Weather_SpeedTimeLine;
            speedTimeline.Name = "速度";
            dicTimeLine.Add(EnumPropertyType.EPT_Action_Weather_SpeedTimeLine, speedTimeline);

            KTimeLineBase lengthTimeline = (KTimeLineBase)((KTimeLineBase)this[EnumPropertyType.EPT_Action_Weather_LengthTimeLine]).Clone();
            lengthTimeline.Tag = EnumPropertyType.EPT_Action_Weather_LengthTimeLine;
            lengthTimeline.Name = "长";
            dicTimeLine.Add(EnumPropertyType.EPT_Action_Weather_LengthTimeLine, lengthTimeline);

            KTimeLineBase widthTimeline = (KTimeLineBase)((KTimeLineBase)this[EnumPropertyType.EPT_Action_Weather_WidthTimeLine]).Clone();
            widthTimeline.Tag = EnumPropertyType.EPT_Action_Weather_WidthTimeLine;
            widthTimeline.Name = "宽";
            dicTimeLine.Add(EnumPropertyType.EPT_Action_Weather_WidthTimeLine, widthTimeline);

            KTimeLineBase alphaTimeline = (KTimeLineBase)((KTimeLineBase)this[EnumPropertyType.EPT_Action_Weather_AlphaTimeLine]).Clone();
            alphaTimeline.Tag = EnumPropertyType.EPT_Action_Weather_AlphaTimeLine;
            alphaTimeline.Name = "透明";
            dicTimeLine.Add(EnumPropertyType.EPT_Action_Weather_AlphaTimeLine, alphaTimeline);

            KTimeLineBase windTimeline = (KTimeLineBase)((KTimeLineBase)this[EnumPropertyType.EPT_Action_Weather_WindTimeLine]).Clone();
            windTimeline.Tag = EnumPropertyType.EPT_Action_Weather_WindTimeLine;
            windTimeline.Name = "风速";
            dicTimeLine.Add(EnumPropertyType.EPT_Action_Weather_WindTimeLine, windTimeline);

            KTimeLineBase brightNesstimeline = (KTimeLineBase)((KTimeLineBase)this[EnumPropertyType.EPT_ACtion_Weather_BrightNessTimeLine]).Clone();
            brightNesstimeline.Tag = EnumPropertyType.EPT_ACtion_Weather_BrightNessTimeLine;
            brightNesstimeline.Name = "明度";
            dicTimeLine.Add(EnumPropertyType.EPT_ACtion_Weather_BrightNessTimeLine, brightNesstimeline);

            return dicTimeLine;
        }
    }
}
