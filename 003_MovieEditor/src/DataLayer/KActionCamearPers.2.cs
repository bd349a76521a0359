/*
 * Defines a camera-perspective action that keeps two keyframe timelines, one for field of view and
 * one for roll. Init creates both with their useful range set to the action's StartFrame and
 * EndFrame. GetTimeLines returns clones of the two timelines, each tagged with its property key
 * and given a display name.
 */
using System.Collections.Generic;
using MovieEditor.TimeLine;


namespace MovieEditor.DataLayer
{
    /// <summary>
    /// 摄像机视野
    /// </summary>
    public class KActionCamearPers:KAction
    {
        public override void Init()
        {
            base.Init();

            // The range copies StartFrame and EndFrame as they are when Init runs; nothing in this
            // class updates it later.
            KTimeLine newFovTimeLine = new KTimeLine();
            newFovTimeLine.UsefulRangeMin = StartFrame;
            newFovTimeLine.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_CameraPerspective_FovTimeLine, newFovTimeLine);

            KTimeLine newRollTimeLine = new KTimeLine();
            newRollTimeLine.UsefulRangeMin = StartFrame;
            newRollTimeLine.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_CameraPerspective_RollTimeLine, newRollTimeLine);
        }

        public override Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines()
        {
            Dictionary<EnumPropertyType, KTimeLineBase> dicTimeLine = new Dictionary<EnumPropertyType, KTimeLineBase>();
            // The dictionary receives the result of Clone, not the stored timeline, and Tag
            // records which property each entry came from.
            KTimeLineBase fovTimeline = (KTimeLineBase)((KTimeLineBase)this[EnumPropertyType.EPT_Action_CameraPerspective_FovTimeLine]).Clone();
            fovTimeline.Tag = EnumPropertyType.EPT_Action_CameraPerspective_FovTimeLine;
            fovTimeline.Name = "Fov";
            dicTimeLine.Add(EnumPropertyType.EPT_Action_CameraPerspective_FovTimeLine, fovTimeline);
            KTimeLineBase rollTimeline = (KTimeLineBase)((KTimeLineBase)this[EnumPropertyType.EPT_Action_CameraPerspective_RollTimeLine]).Clone();
            rollTimeline.Tag = EnumPropertyType.EPT_Action_CameraPerspective_RollTimeLine;
            rollTimeline.Name = "Roll";
            dicTimeLine.Add(EnumPropertyType.EPT_Action_CameraPerspective_RollTimeLine, rollTimeline);           
            return dicTimeLine;
        }
    }
}
