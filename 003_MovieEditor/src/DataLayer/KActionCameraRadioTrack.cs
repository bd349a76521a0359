/*
 * Camera track action that stores three keyframe timelines: an XYZ camera position, an XYZ look-at
 * position and a scalar ratio. Init registers them as values of the action, each limited to the
 * action's frame span. GetTimeLines later reads the same three keys back, tags each with its key
 * and a display name, and hands them to the caller. Init must run before GetTimeLines, since the
 * lookups assume the keys exist.
 */
using System.Collections.Generic;
using MovieEditor.TimeLine;


namespace MovieEditor.DataLayer
{
    class KActionCameraRadioTrack : KAction
    {
        public override void Init()
        {
            base.Init();
            KTimeLineXYZ posLine = new KTimeLineXYZ();
            // The useful range is taken from StartFrame and EndFrame as they stand at this moment.
            posLine.UsefulRangeMin = StartFrame;
            posLine.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_CameraTrack_PosTimeline, posLine);

            KTimeLineXYZ lookatLine = new KTimeLineXYZ();
            lookatLine.UsefulRangeMin = StartFrame;
            lookatLine.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_CameraTrack_LookatPosTimeLine, lookatLine);


            // The ratio is a single-channel KTimeLine, unlike the two three-channel position
            // lines.
            KTimeLine radioLine = new KTimeLine();
            radioLine.UsefulRangeMin = StartFrame;
            radioLine.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_Track_RadioTimeLine, radioLine);
            
        }

        public override Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines(bool bClone = true)
        {
            Dictionary<EnumPropertyType, KTimeLineBase> result = new Dictionary<EnumPropertyType, KTimeLineBase>();

            KTimeLineBase posLine = (KTimeLineBase)this[EnumPropertyType.EPT_Action_CameraTrack_PosTimeline];
            // With bClone true the caller gets copies, so setting Tag and Name below leaves the
            // stored timelines untouched; with false the stored timelines themselves are returned
            // and renamed.
            if (bClone == true)
            {
                posLine = (KTimeLineBase)posLine.Clone();
            }
            posLine.Tag = EnumPropertyType.EPT_Action_CameraTrack_PosTimeline;
            posLine.Name = "摄像机位置";
            result.Add(EnumPropertyType.EPT_Action_CameraTrack_PosTimeline, posLine);

            KTimeLineBase lookatLine = (KTimeLineBase)this[EnumPropertyType.EPT_Action_CameraTrack_LookatPosTimeLine];
            if (bClone == true)
            {
                lookatLine = (KTimeLineBase)lookatLine.Clone();
            }
            lookatLine.Tag = EnumPropertyType.EPT_Action_CameraTrack_LookatPosTimeLine;
            lookatLine.Name = "摄像机视点位置";
            result.Add(EnumPropertyType.EPT_Action_CameraTrack_LookatPosTimeLine, lookatLine);

            KTimeLineBase radioLine = (KTimeLineBase)this[EnumPropertyType.EPT_Action_Track_RadioTimeLine];
            if (bClone == true)
            {
                radioLine = (KTimeLineBase)radioLine.Clone();
            }
            radioLine.Tag = EnumPropertyType.EPT_Action_Track_RadioTimeLine;
            radioLine.Name = "比率";
            result.Add(EnumPropertyType.EPT_Action_Track_RadioTimeLine, radioLine);
            return result;

        }
       
    }
}
