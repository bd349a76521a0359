/*
 * Track blur action. Init adds two scalar timelines, sample distance and sample strength, each
 * bounded by StartFrame and EndFrame as they are when Init runs. GetTimeLines returns them under
 * their property keys. With bClone true the returned entries are the objects Clone returns;
 * otherwise they are the stored timelines, and their Tag and Name are set in place.
 */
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

            //采样范围
            KTimeLine SampleDistTL = new KTimeLine();
            // The range bounds are copied from the action's frames once, at Init.
            SampleDistTL.UsefulRangeMin = StartFrame;
            SampleDistTL.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_TrackBlur_SampleDistTimeLine, SampleDistTL);

            //采样强度
            KTimeLine SampleStrengthTL = new KTimeLine();
            SampleStrengthTL.UsefulRangeMin = StartFrame;
            SampleStrengthTL.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_TrackBlur_SampleStrengthTimeLine, SampleStrengthTL);
        }

        public override System.Collections.Generic.Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines(bool bClone = true)
        {
            System.Collections.Generic.Dictionary<EnumPropertyType, KTimeLineBase> tls = new System.Collections.Generic.Dictionary<EnumPropertyType, KTimeLineBase>();

            KTimeLineBase SampleDistTL = (KTimeLineBase)this[EnumPropertyType.EPT_Action_TrackBlur_SampleDistTimeLine];
            if (bClone)
            {
                SampleDistTL = (KTimeLineBase)SampleDistTL.Clone();
            }
            SampleDistTL.Tag = EnumPropertyType.EPT_Action_TrackBlur_SampleDistTimeLine;
            // The display names read as blur range and blur strength. Tag keeps the property key,
            // so each entry records which property it came from.
            SampleDistTL.Name = "模糊范围";
            tls.Add(EnumPropertyType.EPT_Action_TrackBlur_SampleDistTimeLine, SampleDistTL);

            KTimeLineBase SampleStrengthTL = (KTimeLineBase)this[EnumPropertyType.EPT_Action_TrackBlur_SampleStrengthTimeLine];
            if (bClone)
            {
                SampleStrengthTL = (KTimeLineBase)SampleStrengthTL.Clone();
            }
            SampleStrengthTL.Tag = EnumPropertyType.EPT_Action_TrackBlur_SampleStrengthTimeLine;
            SampleStrengthTL.Name = "模糊强度";
            tls.Add(EnumPropertyType.EPT_Action_TrackBlur_SampleStrengthTimeLine, SampleStrengthTL);

            return tls;
        }
    }
}
