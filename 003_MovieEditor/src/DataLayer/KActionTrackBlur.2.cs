/*
 * Sets up and exposes the two scalar timelines of a track-blur action, one for sample distance and
 * one for sample strength. Init adds both under their property keys with a range taken from the
 * action's start and end frames, and GetTimeLines reads them back by the same keys. Init therefore
 * has to run first.
 */
using System.Collections.Generic;
using MovieEditor.TimeLine;

namespace MovieEditor.DataLayer
{
    class KActionTrackBlur : KAction
    {
        public KActionTrackBlur()
        {
        }

        public override void Init()
        {
            base.Init();

            // Both timelines take their range from StartFrame and EndFrame as they stand after
            // base.Init, e.g. frames 0 to 120.
            KTimeLine sampleDistTimeLine = new KTimeLine();
            sampleDistTimeLine.UsefulRangeMin = this.StartFrame;
            sampleDistTimeLine.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_TrackBlur_SampleDistTimeLine, sampleDistTimeLine);

            KTimeLine sampleStrengthTimeLine = new KTimeLine();
            sampleStrengthTimeLine.UsefulRangeMin = this.StartFrame;
            sampleStrengthTimeLine.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_TrackBlur_SampleStrengthTimeLine, sampleStrengthTimeLine);
        }

        /// <summary>
        /// Each entry is a cast Clone of the stored timeline, with Tag set to its own map key and a
        /// fixed display Name. The indexer lookups assume Init has already added both keys.
        /// </summary>
        public override Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines()
        {
            Dictionary<EnumPropertyType, KTimeLineBase> map = new Dictionary<EnumPropertyType, KTimeLineBase>();
            KTimeLineBase sampleDistTimeLine = (KTimeLineBase)((KTimeLineBase)this[EnumPropertyType.EPT_Action_TrackBlur_SampleDistTimeLine]).Clone();
            sampleDistTimeLine.Tag = EnumPropertyType.EPT_Action_TrackBlur_SampleDistTimeLine;
            sampleDistTimeLine.Name = "模糊范围";
            map.Add(EnumPropertyType.EPT_Action_TrackBlur_SampleDistTimeLine, sampleDistTimeLine);


            KTimeLineBase sampleStrengthTimeLine = (KTimeLineBase)((KTimeLineBase)this[EnumPropertyType.EPT_Action_TrackBlur_SampleStrengthTimeLine]).Clone();
            sampleStrengthTimeLine.Tag = EnumPropertyType.EPT_Action_TrackBlur_SampleStrengthTimeLine;
            sampleStrengthTimeLine.Name = "模糊强度";
            map.Add(EnumPropertyType.EPT_Action_TrackBlur_SampleStrengthTimeLine, sampleStrengthTimeLine);
            return map;
        }
    }


}
