/*
 * Manages a far-plane action that holds one timeline bounded by the start and end frames present
 * at Init time. GetTimeLines returns that timeline under its property type with the display name
 * Far.
 */
using System.Collections.Generic;
using MovieEditor.TimeLine;

namespace MovieEditor.DataLayer
{
    public class KActionCameraFarPlane : KAction
    {
        public override void Init()
        {
            base.Init();
            KTimeLine kTimeLine = new KTimeLine();
            kTimeLine.UsefulRangeMin = this.StartFrame;
            kTimeLine.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_CameraFarPlane_FarPlane, kTimeLine);
        }
        public override Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines(bool bClone = true)
        {
            Dictionary<EnumPropertyType, KTimeLineBase> arrPlotDataActionTimeLine = new Dictionary<EnumPropertyType, KTimeLineBase>();

            KTimeLineBase kTimeLine = (KTimeLineBase)this[EnumPropertyType.EPT_Action_CameraFarPlane_FarPlane];
            // With bClone false the stored timeline is returned, and the Tag and Name assignments
            // land on it; otherwise they land on a copy.
            if (bClone)
            {
                kTimeLine = (KTimeLineBase)kTimeLine.Clone();
            }
            kTimeLine.Tag = EnumPropertyType.EPT_Action_CameraFarPlane_FarPlane;
            kTimeLine.Name = "Far";
            arrPlotDataActionTimeLine.Add(EnumPropertyType.EPT_Action_CameraFarPlane_FarPlane, kTimeLine);

            return arrPlotDataActionTimeLine;
        }
    }
}
