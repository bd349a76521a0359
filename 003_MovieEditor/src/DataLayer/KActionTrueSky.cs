/*
 * Manages a sky action with a single day-time timeline bounded by StartFrame and EndFrame at Init
 * time. GetTimeLines returns it under its property type, with Tag and the name TrueSky-DayTime
 * set.
 */
using System.Collections.Generic;
using MovieEditor.TimeLine;

namespace MovieEditor.DataLayer
{
    public class KActionTrueSky : KAction
    {
        public override void Init()
        {
            base.Init();

            KTimeLine kTimeLine = new KTimeLine();
            kTimeLine.UsefulRangeMin = this.StartFrame;
            kTimeLine.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_TrueSky_DayTimeTimeline, kTimeLine);
        }

        public override Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines(bool bClone = true)
        {
            Dictionary<EnumPropertyType, KTimeLineBase> arrPlotDataActionTimeLine = new Dictionary<EnumPropertyType, KTimeLineBase>();

            EnumPropertyType type = EnumPropertyType.EPT_Action_TrueSky_DayTimeTimeline;
            KTimeLineBase kTimeLine = (KTimeLineBase)this[type];
            // Cloning by default keeps caller edits off the stored timeline. Passing false returns
            // the stored one, so the Tag and Name below are written onto it.
            if (bClone)
            {
                kTimeLine = (KTimeLineBase)kTimeLine.Clone();
            }

            kTimeLine.Tag = type;
            kTimeLine.Name = "TrueSky-DayTime";
            arrPlotDataActionTimeLine.Add(type, kTimeLine);

            return arrPlotDataActionTimeLine;
        }
    }
}
