/*
 * Camera track action holding position and look-at XYZ timelines plus a non-animated offset. Init
 * registers both timelines over the action's frame span, an edit-offset switch that starts false,
 * and a KTRSValue offset. GetTimeLines returns only the two timelines, tagged and named for
 * display, so the switch and the offset are reached as plain values rather than as timelines.
 */
using System.Collections.Generic;
using MovieEditor.TimeLine;
using System;

namespace MovieEditor.DataLayer
{
    class KActionCameraTrack : KAction
    {
        public override void Init()
        {
            base.Init();
            KTimeLineXYZ posLine = new KTimeLineXYZ();
            posLine.UsefulRangeMin = StartFrame;
            posLine.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_CameraTrack_PosTimeline, posLine);

            KTimeLineXYZ lookatLine = new KTimeLineXYZ();
            lookatLine.UsefulRangeMin = StartFrame;
            lookatLine.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_CameraTrack_LookatPosTimeLine, lookatLine);

            Boolean bEnableEditOffset = false;
            this.AddKValue(EnumPropertyType.EPT_Action_CameraTrack_EnableEditOffset, bEnableEditOffset);

            // Only scale is set, to 1 on each axis; translation and rotation keep the KTRSValue
            // defaults.
            KTRSValue ktrsValue = new KTRSValue();
            ktrsValue.ScaleX = 1.0f;
            ktrsValue.ScaleY = 1.0f;
            ktrsValue.ScaleZ = 1.0f;
            AddKValue(EnumPropertyType.EPT_Action_CameraTrack_Offset, ktrsValue);
        }

        /// <summary>
        /// Assumes Init has registered both timeline keys; the result holds exactly two entries.
        /// </summary>
        public override Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines(bool bClone = true)
        {
            Dictionary<EnumPropertyType, KTimeLineBase> result = new Dictionary<EnumPropertyType, KTimeLineBase>();

            KTimeLineBase posLine = (KTimeLineBase)this[EnumPropertyType.EPT_Action_CameraTrack_PosTimeline];
            // Cloning keeps the stored timeline's Tag and Name unchanged; without it the stored
            // instance is tagged and returned directly.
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
            return result;
        }
    }
}
