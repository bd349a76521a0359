/*
 * Sets up an environment action with a single animated scalar, stored under
 * EPT_Action_EnvLensFlare_Visibility. Init creates it for the action's frame range, and
 * GetTimeLines returns it tagged and named.
 */
using System.Collections.Generic;
using MovieEditor.TimeLine;

namespace MovieEditor.DataLayer
{
	public class KActionEnvLeanFlare : KActionEnvBase 
	{
		public KActionEnvLeanFlare()
			: base()
		{
		}
        

		#region implement KNodeBase
		public override void Init()
		{
			// Only one timeline is registered. Its frame range is copied from StartFrame and
			// EndFrame at this point.
			base.Init();
            KTimeLine visibility = new KTimeLine();
            visibility.UsefulRangeMin = this.StartFrame;
            visibility.UsefulRangeMax = this.EndFrame;
            AddKValue(EnumPropertyType.EPT_Action_EnvLensFlare_Visibility, visibility);
        }

        //override and return correct timelines
        public override Dictionary<EnumPropertyType, KTimeLineBase> GetTimeLines(bool bClone)
        {
            // The result always holds exactly one entry. With bClone false, that entry is the
            // stored object itself.
            Dictionary<EnumPropertyType, KTimeLineBase> ret = new Dictionary<EnumPropertyType, KTimeLineBase>();
            KTimeLine oTimeLine = (KTimeLine)this[EnumPropertyType.EPT_Action_EnvLensFlare_Visibility];
            if (bClone)
            {
                oTimeLine = (KTimeLine)oTimeLine.Clone();
            }
            oTimeLine.Tag = EnumPropertyType.EPT_Action_EnvLensFlare_Visibility;
            oTimeLine.Name = "透明 %";
            ret.Add(EnumPropertyType.EPT_Action_EnvLensFlare_Visibility, oTimeLine);

            return ret;
        }

		#endregion
	}
}
