/*
 * Track action with keyed transforms and a ratio curve. Init reads only the auto-drop-ground flag
 * from CommandHelper for this action's ID. It then creates translation, rotation and scaling XYZ
 * timelines and one scalar ratio timeline, all limited to StartFrame and EndFrame as they are when
 * Init runs. GetTimeLines reads the four back by key, clones them when asked, stamps each with its
 * key as Tag and a display Name, and returns them. It uses the same transform keys as the keyframe
 * track action but has no constant-speed, update-state or offset properties.
 */
using MovieEditor.TimeLine;

namespace MovieEditor.DataLayer
{
    public class KActionRaidoKayTrack : KAction
    {
        public KActionRaidoKayTrack()
        {

        }

        public override void Init()
        {
            base.Init();
            //是否自动落地
            bool bAutoDropGround =(bool) CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Track_IsAutoDropGround, 0u);
            AddKValue(EnumPropertyType.EPT_Action_Track_IsAutoDropGround, bAutoDropGround);

            KTimeLineXYZ TransTL = new KTimeLineXYZ();
            TransTL.UsefulRangeMin = StartFrame;
            TransTL.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_Track_TransTimeLine, TransTL);

            KTimeLineXYZ RotationTL = new KTimeLineXYZ();
            RotationTL.UsefulRangeMin = StartFrame;
            RotationTL.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_Track_RotationTimeLine, RotationTL);

            KTimeLineXYZ ScalingTL = new KTimeLineXYZ();
            ScalingTL.UsefulRangeMin = StartFrame;
            ScalingTL.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_Track_ScalingTimeLine, ScalingTL);
            // The ratio timeline is a plain KTimeLine rather than KTimeLineXYZ. It is stored under
            // the same ratio key that KActionTrack uses.
            KTimeLine RateTL = new KTimeLine();
            RateTL.UsefulRangeMin = StartFrame;
            RateTL.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_Track_RadioTimeLine, RateTL);
        }

        public override System.Collections.Generic.Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines(bool bClone = true)
        {
            System.Collections.Generic.Dictionary<EnumPropertyType, KTimeLineBase> tls = new System.Collections.Generic.Dictionary<EnumPropertyType, KTimeLineBase>();
            // Without cloning, the entries are the action's stored timelines, so setting Tag and
            // Name changes them in place.
            KTimeLineBase TransTL = (KTimeLineBase)this[EnumPropertyType.EPT_Action_Track_TransTimeLine];
            if (bClone)
            {
                TransTL = (KTimeLineBase)TransTL.Clone();
            }
            TransTL.Tag = EnumPropertyType.EPT_Action_Track_TransTimeLine;
            TransTL.Name = "位置";
            tls.Add(EnumPropertyType.EPT_Action_Track_TransTimeLine, TransTL);

            KTimeLineBase RotationTL = (KTimeLineBase)this[EnumPropertyType.EPT_Action_Track_RotationTimeLine];
            if (bClone)
            {
                RotationTL = (KTimeLineBase)RotationTL.Clone();
            }
            RotationTL.Tag = EnumPropertyType.EPT_Action_Track_RotationTimeLine;
            RotationTL.Name = "旋转";
            tls.Add(EnumPropertyType.EPT_Action_Track_RotationTimeLine, RotationTL);

            KTimeLineBase ScalingTL = (KTimeLineBase)this[EnumPropertyType.EPT_Action_Track_ScalingTimeLine];
            if (bClone)
            {
                ScalingTL = (KTimeLineBase)ScalingTL.Clone();
            }
            ScalingTL.Tag = EnumPropertyType.EPT_Action_Track_ScalingTimeLine;
            ScalingTL.Name = "缩放";
            tls.Add(EnumPropertyType.EPT_Action_Track_ScalingTimeLine, ScalingTL);


            // The ratio timeline is added last, with Tag set to its key and a display name that
            // reads as ratio.
            KTimeLineBase RaidoTL = (KTimeLineBase)this[EnumPropertyType.EPT_Action_Track_RadioTimeLine];
            if (bClone)
            {
                RaidoTL = (KTimeLineBase)RaidoTL.Clone();
            }
            RaidoTL.Tag = EnumPropertyType.EPT_Action_Track_RadioTimeLine;
            RaidoTL.Name = "比率";
            tls.Add(EnumPropertyType.EPT_Action_Track_RadioTimeLine, RaidoTL);

            return tls;
        }
    }
}
