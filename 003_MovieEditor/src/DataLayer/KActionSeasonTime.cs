/*
 * Manages a season-time action with an enable flag set to true and two timelines, relative year
 * time and season intensity. Both are bounded by the start and end frames present when Init runs.
 * GetTimeLines returns both, keyed by property type, with Tag set to that type and a display name,
 * as clones unless bClone is false.
 */
using System.Collections.Generic;
using MovieEditor.TimeLine;

namespace MovieEditor.DataLayer
{
    public class KActionSeasonTime : KAction
    {
        public KActionSeasonTime()
        {
        }

        public override void Init()
        {
            base.Init();
            this.AddKValue(EnumPropertyType.EPT_Action_SeasonTime_Enable, true);
            KTimeLine timeline = new KTimeLine();
            timeline.UsefulRangeMin = this.StartFrame;
            timeline.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_SeasonTime_RelativeYearTime, timeline);
            // A second KTimeLine is built for the intensity property rather than reusing the
            // year-time instance.
            timeline = new KTimeLine();
            timeline.UsefulRangeMin = this.StartFrame;
            timeline.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_SeasonTime_SeasonIntensity, timeline);
        }

        public override Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines(bool bClone = true)
        {
            Dictionary<EnumPropertyType, KTimeLineBase> arrPlotDataActionTimeLine = new Dictionary<EnumPropertyType, KTimeLineBase>();
            KTimeLineBase kTimeLine = (KTimeLineBase)this[EnumPropertyType.EPT_Action_SeasonTime_RelativeYearTime];
            // With bClone false, the stored timelines themselves are returned and receive the Tag
            // and Name below; with true, only the copies do.
            if (bClone)
            {
                kTimeLine = (KTimeLineBase)kTimeLine.Clone();
            }
            kTimeLine.Tag = EnumPropertyType.EPT_Action_SeasonTime_RelativeYearTime;
            kTimeLine.Name = "时间";
            arrPlotDataActionTimeLine.Add(EnumPropertyType.EPT_Action_SeasonTime_RelativeYearTime, kTimeLine);

            kTimeLine = (KTimeLineBase)this[EnumPropertyType.EPT_Action_SeasonTime_SeasonIntensity];
            if (bClone)
            {
                kTimeLine = (KTimeLineBase)kTimeLine.Clone();
            }
            kTimeLine.Tag = EnumPropertyType.EPT_Action_SeasonTime_SeasonIntensity;
            kTimeLine.Name = "强度";
            arrPlotDataActionTimeLine.Add(EnumPropertyType.EPT_Action_SeasonTime_SeasonIntensity, kTimeLine);

            // Always holds exactly two entries, year time and intensity.
            return arrPlotDataActionTimeLine;
        }
    }
}
