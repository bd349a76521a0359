/*
 * Keyframe track action. Init reads the auto-drop-ground flag, the constant-speed flag and the
 * update state for this action's ID through CommandHelper. It then creates translation, rotation
 * and scaling XYZ timelines limited to the action's frame span, an edit-offset switch and an
 * offset transform. GetTimeLines reads the three timelines back by their keys, tags and names
 * them, and returns them in a dictionary, so Init must have stored them first.
 */
using MovieEditor.TimeLine;

namespace MovieEditor.DataLayer
{
    public class KActionKeyTrack : KAction
    {
        public KActionKeyTrack()
        {

        }

        public override void Init()
        {
            base.Init();
            //是否自动落地
            bool bAutoDropGround = (bool)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Track_IsAutoDropGround, 0u);
            AddKValue(EnumPropertyType.EPT_Action_Track_IsAutoDropGround, bAutoDropGround);
            // 关键帧类型  
            bool bConstantSpeed = (bool)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Track_IsConstantSpeed, 0u);
            AddKValue(EnumPropertyType.EPT_Action_Track_IsConstantSpeed, bConstantSpeed);
            //轨道数据更新方式
            int iUpdateState = (int)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_ActionTrackUpdateState, 0u);
            AddKValue(EnumPropertyType.EPT_ActionTrackUpdateState, iUpdateState);
            KTimeLineXYZ TransTL = new KTimeLineXYZ();
            // UsefulRangeMin and UsefulRangeMax take StartFrame and EndFrame as they are at Init.
            // The rotation and scaling timelines below get the same bounds.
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

            // Offset editing starts disabled and is not read from CommandHelper.
            bool isShowOffset = false;
            AddKValue(EnumPropertyType.EPT_Action_Track_EnableEditOffset, isShowOffset);

            // Only the scale components are set, each to 1.0. The other components keep whatever
            // KTRSValue starts them with.
            KTRSValue offsetTRS = new KTRSValue();
            offsetTRS.ScaleX = 1.0f;
            offsetTRS.ScaleY = 1.0f;
            offsetTRS.ScaleZ = 1.0f;

            AddKValue(EnumPropertyType.EPT_Action_Track_Offset, offsetTRS);
        }

        public override System.Collections.Generic.Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines(bool bClone = true)
        {
            System.Collections.Generic.Dictionary<EnumPropertyType, KTimeLineBase> tls = new System.Collections.Generic.Dictionary<EnumPropertyType, KTimeLineBase>();

            KTimeLineBase TransTL = (KTimeLineBase)this[EnumPropertyType.EPT_Action_Track_TransTimeLine];
            // With bClone true the dictionary gets the objects Clone returns. With false it holds
            // the stored timelines themselves, so the Tag and Name writes below change the
            // action's own data.
            if (bClone)
            {
                TransTL = (KTimeLineBase)TransTL.Clone();
            }
            TransTL.Tag = EnumPropertyType.EPT_Action_Track_TransTimeLine;
            // Name is a display label: position here, then rotation and scale. Tag carries the
            // property key, so each returned timeline records the key it was stored under.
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

            return tls;
        }
    }
}
