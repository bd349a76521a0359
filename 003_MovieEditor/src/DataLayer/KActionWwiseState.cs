/*
 * Action that adds Wwise state and state-group strings, both empty by default, and a
 * play-when-animation-jump flag set to true, on top of the base action properties.
 */
namespace MovieEditor.DataLayer
{
    public class KActionWwiseState : KAction
    {
        public KActionWwiseState()
        {

        }

        public override void Init()
        {
            base.Init();
            AddKValue(EnumPropertyType.EPT_Action_Wwise_State, string.Empty);
            AddKValue(EnumPropertyType.EPT_Action_Wwise_StateGroup, string.Empty);
            AddKValue(EnumPropertyType.EPT_Action_Wwise_PlayWhenAnimationJump, true);
        }
    }
}
