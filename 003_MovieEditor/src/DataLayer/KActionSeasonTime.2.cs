/*
 * Defines a season-time action that starts enabled and keeps one relative-year-time timeline
 * bounded by StartFrame and EndFrame at Init. GetTimeLines returns a clone of that timeline,
 * tagged with its property key and given a display name.
 */
using System.Collections.Generic;
using MovieEngine;
using MovieEditor.TimeLine;

namespace MovieEditor.DataLayer
{
    public class KActionSeasonTime : KAction
    {
        public override void Init()
        {
            base.Init();
            // The local holds true and is stored as EPT_Action_SeasonTime_Enable, so a new action
            // starts enabled.
            bool bDisableHeartRate = true;
            AddKValue(EnumPropertyType.EPT_Action_SeasonTime_Enable, (object)bDisableHeartRate);

            KTimeLine newYearTimeLine = new KTimeLine();
            newYearTimeLine.UsefulRangeMin = StartFrame;
            newYearTimeLine.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_SeasonTime_RelativeYearTime, newYearTimeLine);
        }
        public override Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines()
        {
            Dictionary<EnumPropertyType, KTimeLineBase> dicTimeLine = new Dictionary<EnumPropertyType, KTimeLineBase>();
            KTimeLineBase relativeYearTimeTimeline = (KTimeLineBase)((KTimeLineBase)this[EnumPropertyType.EPT_Action_SeasonTime_RelativeYearTime]).Clone();
            relativeYearTimeTimeline.Tag = EnumPropertyType.EPT_Action_SeasonTime_RelativeYearTime;
            relativeYearTimeTimeline.Name = "四季时间";
            dicTimeLine.Add(EnumPropertyType.EPT_Action_SeasonTime_RelativeYearTime, relativeYearTimeTimeline);
            return dicTimeLine;
        }
    }
}
