/*
 * Builds and exposes the keyed values of a track action that moves something over its frame range.
 * Init first runs the base setup, then copies the auto-drop-ground flag from CommandHelper for
 * this action's ID. It then creates four empty timelines (translation, rotation and scaling as
 * KTimeLineXYZ, plus one scalar KTimeLine), each clipped to StartFrame..EndFrame and stored with
 * AddKValue. GetTimeLines later reads those same four entries back by key, so Init must have run
 * before it is called.
 */
using System.Collections.Generic;
using MovieEditor.TimeLine;

namespace MovieEditor.DataLayer
{
    public class KActionRaidoKayTrack : KAction
    {
        public KActionRaidoKayTrack()
        {
        }

        /// <summary>
        /// base.Init runs before anything here, so StartFrame, EndFrame and ID are read after the
        /// base setup and can be used by the lines below.
        /// </summary>
        public override void Init()
        {
            base.Init();

            // The property comes back as object and is unboxed to bool, so a null or non-bool
            // result throws here rather than being stored.
            bool bIsAutoDropGround = (bool)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Track_IsAutoDropGround, 0);
            AddKValue(EnumPropertyType.EPT_Action_Track_IsAutoDropGround, bIsAutoDropGround);

            KTimeLineXYZ transTimeLine = new KTimeLineXYZ();
            // The frame numbers are copied once at Init, so StartFrame 10 and EndFrame 50 give a
            // usable range of 10 to 50 on this and the three other timelines.
            transTimeLine.UsefulRangeMin = this.StartFrame;
            transTimeLine.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_Track_TransTimeLine, transTimeLine);

            KTimeLineXYZ rotationTimeLine = new KTimeLineXYZ();
            rotationTimeLine.UsefulRangeMin = this.StartFrame;
            rotationTimeLine.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_Track_RotationTimeLine, rotationTimeLine);

            KTimeLineXYZ scalingTimeLine = new KTimeLineXYZ();
            scalingTimeLine.UsefulRangeMin = this.StartFrame;
            scalingTimeLine.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_Track_ScalingTimeLine, scalingTimeLine);

            KTimeLine radioTimeLine = new KTimeLine();
            radioTimeLine.UsefulRangeMin = this.StartFrame;
            radioTimeLine.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_Track_RadioTimeLine, radioTimeLine);
        }

        /// <summary>
        /// For each of the four timeline keys, it looks the stored value up through the indexer and
        /// sets Tag and Name on the object that Clone returns, not on the stored reference. Tag is
        /// the same key the entry is filed under in the returned map, so a caller holding only the
        /// timeline can tell which property it belongs to. The Name strings are fixed display
        /// labels.
        /// </summary>
        public override Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines()
        {
            Dictionary<EnumPropertyType, KTimeLineBase> map = new Dictionary<EnumPropertyType, KTimeLineBase>();

            KTimeLineBase transTimeLine = (KTimeLineBase)((KTimeLineBase)this[EnumPropertyType.EPT_Action_Track_TransTimeLine]).Clone();
            transTimeLine.Tag = EnumPropertyType.EPT_Action_Track_TransTimeLine;
            transTimeLine.Name = "位置";
            map.Add(EnumPropertyType.EPT_Action_Track_TransTimeLine, transTimeLine);

            KTimeLineBase rotationTimeLine = (KTimeLineBase)((KTimeLineBase)this[EnumPropertyType.EPT_Action_Track_RotationTimeLine]).Clone();
            rotationTimeLine.Tag = EnumPropertyType.EPT_Action_Track_RotationTimeLine;
            rotationTimeLine.Name = "旋转";
            map.Add(EnumPropertyType.EPT_Action_Track_RotationTimeLine, rotationTimeLine);

            KTimeLineBase scalingTimeLine = (KTimeLineBase)((KTimeLineBase)this[EnumPropertyType.EPT_Action_Track_ScalingTimeLine]).Clone();
            scalingTimeLine.Tag = EnumPropertyType.EPT_Action_Track_ScalingTimeLine;
            scalingTimeLine.Name = "缩放";
            map.Add(EnumPropertyType.EPT_Action_Track_ScalingTimeLine, scalingTimeLine);

            KTimeLineBase radioTimeLine = (KTimeLineBase)((KTimeLineBase)this[EnumPropertyType.EPT_Action_Track_RadioTimeLine]).Clone();
            radioTimeLine.Tag = EnumPropertyType.EPT_Action_Track_RadioTimeLine;
            radioTimeLine.Name = "比率";
            map.Add(EnumPropertyType.EPT_Action_Track_RadioTimeLine, radioTimeLine);

            return map;
        }
    }

}
