/*
 * Subtitle action that also carries Wwise sound settings. After the subtitle defaults, it adds
 * empty event and bank names, a 0.2 fade-out time, a play-when-animation-jump flag set to false,
 * and a stop-when-finished flag read from CommandHelper for this action's ID.
 */
using MovieEditor.TimeLine;

namespace MovieEditor.DataLayer
{
    public class KActionWwiseSubtitle : KActionSubTitles
    {
        public override void Init()
        {
            base.Init();
            AddKValue(EnumPropertyType.EPT_Action_Wwise_Event, string.Empty);
            AddKValue(EnumPropertyType.EPT_Action_Wwise_Bank, string.Empty);
            AddKValue(EnumPropertyType.EPT_Action_Wwise_FadeOutTime, 0.2f);
            AddKValue(EnumPropertyType.EPT_Action_Wwise_PlayWhenAnimationJump, false);
            bool bStop = (bool)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Animation_StopWhenActionFinish, 0u);
            AddKValue(EnumPropertyType.EPT_Action_Animation_StopWhenActionFinish, bStop);
        }

        public KActionWwiseSubtitle() { }
    }
}
