/*
 * Post-render shock blur action. Init adds an enable flag set to true and a keep-state flag set to
 * false. It also adds three scalar timelines for angle, strength and sample count, each bounded by
 * StartFrame and EndFrame as they are when Init runs. GetTimeLines returns those three under their
 * own property keys, with Tag set to the key and Name set to a display label, and clones them
 * first when bClone is true.
 */
using MovieEditor.TimeLine;

namespace MovieEditor.DataLayer
{
    public class KActionPostRender : KAction
    {
        public KActionPostRender()
        {

        }

        public override void Init()
        {
            base.Init();
            // Both flags are fixed defaults and are not read from CommandHelper, unlike the
            // properties in the track actions.
            AddKValue(EnumPropertyType.EPT_Action_PostRender_ShockBlurEnable, true);
            AddKValue(EnumPropertyType.EPT_Action_PostRender_KeepState, false);

            //角度
            KTimeLine RotationTimeLine = new KTimeLine();
            // The range is copied once, so a later change to StartFrame or EndFrame does not reach
            // this timeline through this code.
            RotationTimeLine.UsefulRangeMin = StartFrame;
            RotationTimeLine.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_PostRender_ShockBlurAngleTimeLine, RotationTimeLine);
            //模糊强度
            KTimeLine StrengthTimeLine = new KTimeLine();
            StrengthTimeLine.UsefulRangeMin = StartFrame;
            StrengthTimeLine.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_PostRender_ShockBlurStrengthTimeLine, StrengthTimeLine);
            //取样次数
            KTimeLine CountTimeLine = new KTimeLine();
            CountTimeLine.UsefulRangeMin = StartFrame;
            CountTimeLine.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_PostRender_ShockBlurSampleTimesTimeLine, CountTimeLine);
        }

        public override System.Collections.Generic.Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines(bool bClone = true)
        {
            System.Collections.Generic.Dictionary<EnumPropertyType, KTimeLineBase> tls = new System.Collections.Generic.Dictionary<EnumPropertyType, KTimeLineBase>();

            // When bClone is false the stored timeline is used as is, so the Tag and Name set
            // below are written onto the action's own timeline.
            KTimeLineBase RotatioTL = (KTimeLineBase)this[EnumPropertyType.EPT_Action_PostRender_ShockBlurAngleTimeLine];
            if (bClone)
            {
                RotatioTL = (KTimeLineBase)RotatioTL.Clone();
            }
            RotatioTL.Tag = EnumPropertyType.EPT_Action_PostRender_ShockBlurAngleTimeLine;
            RotatioTL.Name = "角度";
            tls.Add(EnumPropertyType.EPT_Action_PostRender_ShockBlurAngleTimeLine, RotatioTL);

            // The strength timeline follows the same clone rule; its display name reads as blur
            // strength.
            KTimeLineBase SttengthTL = (KTimeLineBase)this[EnumPropertyType.EPT_Action_PostRender_ShockBlurStrengthTimeLine];
            if (bClone)
            {
                SttengthTL = (KTimeLineBase)SttengthTL.Clone();
            }
            SttengthTL.Tag = EnumPropertyType.EPT_Action_PostRender_ShockBlurStrengthTimeLine;
            SttengthTL.Name = "模糊强度";
            tls.Add(EnumPropertyType.EPT_Action_PostRender_ShockBlurStrengthTimeLine, SttengthTL);

            // The sample-count timeline is handled the same way and labelled as sample times.
            KTimeLineBase CountTL = (KTimeLineBase)this[EnumPropertyType.EPT_Action_PostRender_ShockBlurSampleTimesTimeLine];
            if (bClone)
            {
                CountTL = (KTimeLineBase)CountTL.Clone();
            }
            CountTL.Tag = EnumPropertyType.EPT_Action_PostRender_ShockBlurSampleTimesTimeLine;
            CountTL.Name = "取样次数";
            tls.Add(EnumPropertyType.EPT_Action_PostRender_ShockBlurSampleTimesTimeLine, CountTL);
            // The result has three entries, keyed by the angle, strength and sample-count
            // properties. Dictionary enumeration order is not guaranteed, so callers should look
            // entries up by key.
            return tls;
        }
    }
}
