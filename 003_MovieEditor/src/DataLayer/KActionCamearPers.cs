/*
 * Manages a camera perspective action that keeps four timelines, for FOV, near plane, far plane
 * and roll, each limited to the action's start and end frames as they stand when Init runs.
 * GetTimeLines returns them keyed by property type, with Tag and a display name set on each, and
 * clones every one unless bClone is false.
 */
using System.Collections.Generic;
using MovieEditor.TimeLine;

namespace MovieEditor.DataLayer
{
    public class KActionCamearPers : KAction
    {
        public KActionCamearPers()
        {
        }

        public override void Init()
        {
            base.Init();
            // A new KTimeLine is built for each of the four properties instead of reusing the
            // previous instance, and each takes its own range from the current frames.
            KTimeLine kTimeLine = new KTimeLine();
            kTimeLine.UsefulRangeMin = this.StartFrame;
            kTimeLine.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_CameraPerspective_FovTimeLine, kTimeLine);

            kTimeLine = new KTimeLine();
            kTimeLine.UsefulRangeMin = this.StartFrame;
            kTimeLine.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_CameraPerspective_NearTimeLine, kTimeLine);

            kTimeLine = new KTimeLine();
            kTimeLine.UsefulRangeMin = this.StartFrame;
            kTimeLine.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_CameraPerspective_FarTimeLine, kTimeLine);

            kTimeLine = new KTimeLine();
            kTimeLine.UsefulRangeMin = this.StartFrame;
            kTimeLine.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_CameraPerspective_RollTimeLine, kTimeLine);
        }

        public override Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines(bool bClone = true)
        {
            // Dictionary.Add throws on a repeated key, so each of the four property types may
            // appear only once below.
            Dictionary<EnumPropertyType, KTimeLineBase> arrPlotDataActionTimeLine = new Dictionary<EnumPropertyType, KTimeLineBase>();

            KTimeLineBase kTimeLine = (KTimeLineBase)this[EnumPropertyType.EPT_Action_CameraPerspective_FovTimeLine];
            // Cloning lets callers change the returned timelines without touching the ones stored
            // in the action. With bClone false the stored objects come back, and the Tag and Name
            // below are set on them directly.
            if (bClone)
            {
                kTimeLine = (KTimeLineBase)kTimeLine.Clone();
            }
            // Tag records the property type that the timeline was read from, which matches its
            // dictionary key.
            kTimeLine.Tag = EnumPropertyType.EPT_Action_CameraPerspective_FovTimeLine;
            kTimeLine.Name = "Fov";
            arrPlotDataActionTimeLine.Add(EnumPropertyType.EPT_Action_CameraPerspective_FovTimeLine, kTimeLine);

            // The same read, optional clone, Tag and Name steps repeat here for the near, far and
            // roll timelines.
            kTimeLine = (KTimeLineBase)this[EnumPropertyType.EPT_Action_CameraPerspective_NearTimeLine];
            if (bClone)
            {
                kTimeLine = (KTimeLineBase)kTimeLine.Clone();
            }
            kTimeLine.Tag = EnumPropertyType.EPT_Action_CameraPerspective_NearTimeLine;
            kTimeLine.Name = "Near";
            arrPlotDataActionTimeLine.Add(EnumPropertyType.EPT_Action_CameraPerspective_NearTimeLine, kTimeLine);

            kTimeLine = (KTimeLineBase)this[EnumPropertyType.EPT_Action_CameraPerspective_FarTimeLine];
            if (bClone)
            {
                kTimeLine = (KTimeLineBase)kTimeLine.Clone();
            }
            kTimeLine.Tag = EnumPropertyType.EPT_Action_CameraPerspective_FarTimeLine;
            kTimeLine.Name = "Far";
            arrPlotDataActionTimeLine.Add(EnumPropertyType.EPT_Action_CameraPerspective_FarTimeLine, kTimeLine);

            kTimeLine = (KTimeLineBase)this[EnumPropertyType.EPT_Action_CameraPerspective_RollTimeLine];
            if (bClone)
            {
                kTimeLine = (KTimeLineBase)kTimeLine.Clone();
            }
            kTimeLine.Tag = EnumPropertyType.EPT_Action_CameraPerspective_RollTimeLine;
            kTimeLine.Name = "Roll";
            arrPlotDataActionTimeLine.Add(EnumPropertyType.EPT_Action_CameraPerspective_RollTimeLine, kTimeLine);

            // The result always holds exactly four entries, one for each timeline that Init
            // created.
            return arrPlotDataActionTimeLine;
        }
    }
}
