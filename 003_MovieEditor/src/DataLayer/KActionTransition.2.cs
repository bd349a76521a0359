/*
 * Transition action whose Init, after the base setup, copies the transition type and blend colour
 * from CommandHelper into its property store, each unboxed to an exact int.
 */
namespace MovieEditor.DataLayer
{
    public class KActionTransition : KAction
    {
        public override void Init()
        {
            base.Init();
            int transitionType = (int)CommandHelper.GetActionProperty(this.ID, EnumPropertyType.EPT_Action_TransitionType, 0);
            this.AddKValue(EnumPropertyType.EPT_Action_TransitionType, transitionType);

            int color = (int)CommandHelper.GetActionProperty(this.ID, EnumPropertyType.EPT_Action_Transition_BlendColor, 0);
            this.AddKValue(EnumPropertyType.EPT_Action_Transition_BlendColor, color);
        }
    }
}
