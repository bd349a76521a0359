/*
 * Track action whose Init copies six settings from CommandHelper into its own property store, then
 * adds one ratio timeline spanning the action's frame range. GetTimeLines hands that timeline out
 * as a labelled clone.
 */
using System.Collections.Generic;
using MovieEditor.TimeLine;

namespace MovieEditor.DataLayer
{
    public class KActionTrack : KAction
    {
        public override void Init()
        {
            base.Init();
            // Each value arrives as an object and is unboxed to bool or int, which succeeds only
            // if the object is exactly that type. Otherwise an InvalidCastException stops Init
            // part-way, with the earlier values already added.
            bool isAutoDropGround = (bool)CommandHelper.GetActionProperty(this.ID, EnumPropertyType.EPT_Action_Track_IsAutoDropGround, 0);
            this.AddKValue(EnumPropertyType.EPT_Action_Track_IsAutoDropGround, isAutoDropGround);

            bool follow = (bool)CommandHelper.GetActionProperty(this.ID, EnumPropertyType.EPT_Action_FollowMode, 0);
            this.AddKValue(EnumPropertyType.EPT_Action_FollowMode, follow);

            int usage = (int)CommandHelper.GetActionProperty(this.ID, EnumPropertyType.EPT_Action_Track_Usage, 0);
            this.AddKValue(EnumPropertyType.EPT_Action_Track_Usage, usage);

            int followType = (int)CommandHelper.GetActionProperty(this.ID, EnumPropertyType.EPT_Action_FollowType, 0);
            this.AddKValue(EnumPropertyType.EPT_Action_FollowType, followType);

            bool followflip = (bool)CommandHelper.GetActionProperty(this.ID, EnumPropertyType.EPT_Action_FollowFlip, 0);
            this.AddKValue(EnumPropertyType.EPT_Action_FollowFlip, followflip);

            int dataTrackID = (int)CommandHelper.GetActionProperty(this.ID, EnumPropertyType.EPT_Action_Track_DataTrackID, 0);
            this.AddKValue(EnumPropertyType.EPT_Action_Track_DataTrackID, dataTrackID);
            
            KTimeLine lineRatio = new KTimeLine();
            lineRatio.UsefulRangeMin = this.StartFrame;
            lineRatio.UsefulRangeMax = this.EndFrame;
            this.AddKValue(EnumPropertyType.EPT_Action_Track_RadioTimeLine, lineRatio);

        }

        /// <summary>
        /// Returns a new dictionary on every call, always with exactly one entry: the clone tagged
        /// with its property key and given a fixed display label. No activation flag is consulted.
        /// </summary>
        public override Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines()
        {
            Dictionary<EnumPropertyType, KTimeLineBase> allTimeLines = new Dictionary<EnumPropertyType, KTimeLineBase>();

            KTimeLineBase clonedLineRatio = (KTimeLineBase)((KTimeLineBase)this[EnumPropertyType.EPT_Action_Track_RadioTimeLine]).Clone();
            clonedLineRatio.Tag = EnumPropertyType.EPT_Action_Track_RadioTimeLine;
            clonedLineRatio.Name = "比率";
            allTimeLines.Add(EnumPropertyType.EPT_Action_Track_RadioTimeLine, clonedLineRatio);

            return allTimeLines;
        }
    }
}
