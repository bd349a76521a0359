/*
 * Base track action. Init reads the auto-drop-ground flag, follow mode, follow type, follow flip,
 * data track ID and update state from CommandHelper for this action's ID. It adds a usage value
 * fixed at 0 and creates a ratio timeline over the action's frames. GetTimeLines lists only that
 * ratio timeline. KActionTrackCLK derives from this class without adding anything, and the global
 * effect action also builds on it.
 */
using MovieEditor.TimeLine;

namespace MovieEditor.DataLayer
{
    public class KActionTrack : KAction
    {
        public KActionTrack()
        {

        }

        public override void Init()
        {
            base.Init();
            //是否自动落地
            bool bAutoDropGround = (bool)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Track_IsAutoDropGround, 0u);
            AddKValue(EnumPropertyType.EPT_Action_Track_IsAutoDropGround, bAutoDropGround);
            //对齐位置
            bool bAlign = (bool)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_FollowMode, 0u);
            AddKValue(EnumPropertyType.EPT_Action_FollowMode, bAlign);

            //对齐轴向
            int iAxis = 0;
            // The usage value always starts at 0 and, unlike the values around it, is not read
            // from CommandHelper.
            AddKValue(EnumPropertyType.EPT_Action_Track_Usage, iAxis);

            //对齐类型
            int iType = (int)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_FollowType, 0u);
            AddKValue(EnumPropertyType.EPT_Action_FollowType, iType);

            //对齐是否翻转
            bool bFlip = (bool)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_FollowFlip, 0u);
            AddKValue(EnumPropertyType.EPT_Action_FollowFlip, bFlip);

            //数据轨道ID
            int dataTrackID = (int)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Track_DataTrackID, 0u);
            AddKValue(EnumPropertyType.EPT_Action_Track_DataTrackID, dataTrackID);
            //轨道数据更新方式
            int iUpdateState = (int)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_ActionTrackUpdateState, 0u);
            AddKValue(EnumPropertyType.EPT_ActionTrackUpdateState, iUpdateState);
            KTimeLine RateTL = new KTimeLine();
            // The ratio timeline's range copies StartFrame and EndFrame once, when Init runs.
            RateTL.UsefulRangeMin = StartFrame;
            RateTL.UsefulRangeMax = EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_Track_RadioTimeLine, RateTL);
        }

        public override System.Collections.Generic.Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines(bool bClone = true)
        {
            System.Collections.Generic.Dictionary<EnumPropertyType, KTimeLineBase> tls = new System.Collections.Generic.Dictionary<EnumPropertyType, KTimeLineBase>();

            KTimeLineBase TL = (KTimeLineBase)this[EnumPropertyType.EPT_Action_Track_RadioTimeLine];
            // When bClone is false the returned entry is the stored timeline, so Tag and Name are
            // set on the action's own data.
            if (bClone)
            {
                TL = (KTimeLineBase)TL.Clone();
            }
            TL.Tag = EnumPropertyType.EPT_Action_Track_RadioTimeLine;
            TL.Name = "比率";
            tls.Add(EnumPropertyType.EPT_Action_Track_RadioTimeLine, TL);
            return tls;
        }
    }

    /// <summary>
    /// Subclass with only a constructor; it keeps every property and timeline of KActionTrack
    /// unchanged.
    /// </summary>
    public class KActionTrackCLK : KActionTrack
    {
        public KActionTrackCLK()
        { }
    }
}
