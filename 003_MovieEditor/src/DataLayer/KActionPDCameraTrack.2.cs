/*
 * Extends the track action with a distance timeline. Init runs the track setup and then stores one
 * more KTimeLine over the action's frame range. GetTimeLines adds a labelled clone of it to the
 * track's result.
 */
using System.Collections.Generic;
using MovieEditor.TimeLine;

namespace MovieEditor.DataLayer
{
    public class KActionPDCameraTrack : KActionTrack
    {
        public override void Init()
        {
            base.Init();

            //add timeline
            KTimeLine lineDis = new KTimeLine();
            lineDis.UsefulRangeMin = this.StartFrame;
            lineDis.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_PDCameraTrack_DisTimeLine, lineDis);

        }

        public override Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines()
        {
            // The base result is a new dictionary already holding the ratio clone, so the returned
            // dictionary has two entries and adding to it changes no stored state.
            Dictionary<EnumPropertyType, KTimeLineBase> allTimeLines = base.GetTimeLines();
            KTimeLineBase clonedLineDis = (KTimeLineBase)((KTimeLineBase)this[EnumPropertyType.EPT_Action_PDCameraTrack_DisTimeLine]).Clone();
            clonedLineDis.Tag = EnumPropertyType.EPT_Action_PDCameraTrack_DisTimeLine;
            clonedLineDis.Name = "视距";
            allTimeLines.Add(EnumPropertyType.EPT_Action_PDCameraTrack_DisTimeLine, clonedLineDis);

            return allTimeLines;
        }
    }
}
