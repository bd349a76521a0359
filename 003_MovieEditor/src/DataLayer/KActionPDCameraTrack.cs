/*
 * Extends a track action with one extra timeline stored under
 * EPT_Action_PDCameraTrack_DisTimeLine. Init builds it over StartFrame to EndFrame after the base
 * setup, and GetTimeLines adds it to the base track's timelines.
 */
using MovieEditor.TimeLine;
using System.Collections.Generic;

namespace MovieEditor.DataLayer
{


    public class KActionPDCameraTrack : KActionTrack
    {

        public KActionPDCameraTrack()
        {

        }


        public override void Init()
        {
            base.Init();


            KTimeLine vKTimeLine = new KTimeLine();

            vKTimeLine.UsefulRangeMin = StartFrame;
            vKTimeLine.UsefulRangeMax = EndFrame;

            AddKValue(EnumPropertyType.EPT_Action_PDCameraTrack_DisTimeLine, vKTimeLine);


        }

        public override Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines(bool bClone = true)
        {
            // bClone is forwarded, so base tracks are cloned or live in the same way as the
            // distance track.
            Dictionary<EnumPropertyType, KTimeLineBase> dic = base.GetTimeLines(bClone);

            // Reads the value Init stored. Tag and Name are set after the optional clone, so with
            // bClone false the stored timeline itself is relabeled.
            var vKTimeLine = (KTimeLineBase)this[EnumPropertyType.EPT_Action_PDCameraTrack_DisTimeLine];

            if (bClone)
                vKTimeLine = (KTimeLineBase)vKTimeLine.Clone();
            vKTimeLine.Tag = EnumPropertyType.EPT_Action_PDCameraTrack_DisTimeLine;
            vKTimeLine.Name = "视距";
            // Dictionary.Add throws if the base result already holds this key, so
            // base.GetTimeLines must not return it.
            dic.Add(EnumPropertyType.EPT_Action_PDCameraTrack_DisTimeLine, vKTimeLine);
            return dic;
        }

    }


}
