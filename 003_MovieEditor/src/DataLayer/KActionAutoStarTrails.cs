/*
 * Adds a key-state flag (off) and a single day-time timeline to the action. GetTimeLines then
 * returns that timeline under its property type, cloned by default so callers do not edit the
 * stored one.
 */
using System.Collections.Generic;
using MovieEditor.TimeLine;

namespace MovieEditor.DataLayer
{
    public class KActionAutoStarTrails : KAction
    {
        public override void Init()
        {
            base.Init();
            this.AddKValue(EnumPropertyType.EPT_Action_RealSys_AutoStarTrails_KeyState, false);
            // The timeline's usable range is copied from StartFrame and EndFrame as they are when
            // Init runs; this code does not update it if the frames move later.
            KTimeLine kTimeLine = new KTimeLine();
            kTimeLine.UsefulRangeMin = this.StartFrame;
            kTimeLine.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_RealSys_AutoStarTrailsDayTime_TimeLine, kTimeLine);

        }
        public override Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines(bool bClone = true)
        {
            Dictionary<EnumPropertyType, KTimeLineBase> arrPlotDataActionTimeLine = new Dictionary<EnumPropertyType, KTimeLineBase>();

            EnumPropertyType type = EnumPropertyType.EPT_Action_RealSys_AutoStarTrailsDayTime_TimeLine;
            KTimeLineBase kTimeLine = (KTimeLineBase)this[type];
            if (bClone)
            {
                kTimeLine = (KTimeLineBase)kTimeLine.Clone();
            }

            // When bClone is false, Tag and Name are written onto the stored timeline itself
            // rather than onto a copy.
            kTimeLine.Tag = type;
            kTimeLine.Name = "AutoStatTrails";
            arrPlotDataActionTimeLine.Add(type, kTimeLine);

            return arrPlotDataActionTimeLine;
        }
    }
}
