/*
 * Sets up a Wwise event action with empty event and bank names, a 0.2f fade-out time and
 * play-on-animation-jump off. It also adds a stop-when-action-finishes flag read from
 * CommandHelper for this action's ID, which must be stored as a boxed bool for the cast to
 * succeed.
 */
using MovieEditor.TimeLine;

namespace MovieEditor.DataLayer
{
    public class KActionWwiseEvent : KAction
    {
        public KActionWwiseEvent()
        {
        }
        public override void Init()
        {
            base.Init();

            this.AddKValue(EnumPropertyType.EPT_Action_Wwise_Event, string.Empty);
            this.AddKValue(EnumPropertyType.EPT_Action_Wwise_Bank, string.Empty);
            this.AddKValue(EnumPropertyType.EPT_Action_Wwise_FadeOutTime, 0.2f);
            this.AddKValue(EnumPropertyType.EPT_Action_Wwise_PlayWhenAnimationJump, false);
            bool stopWhenActionFinish = (bool)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Animation_StopWhenActionFinish, 0);
            this.AddKValue(EnumPropertyType.EPT_Action_Animation_StopWhenActionFinish, stopWhenActionFinish);
        }
    }
}
