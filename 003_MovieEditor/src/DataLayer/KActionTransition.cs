/*
 * Init reads the transition type and the blend color for this action's ID through CommandHelper,
 * passing 0 as the third argument, and stores both as ints.
 */
namespace MovieEditor.DataLayer
{
    public class KActionTransition : KAction
    {
        public override void Init()
        {
            base.Init();

            int typeVal = (int)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_TransitionType, 0);

            AddKValue(EnumPropertyType.EPT_Action_TransitionType, typeVal);


            int iBlendColor = (int)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Transition_BlendColor, 0);

            AddKValue(EnumPropertyType.EPT_Action_Transition_BlendColor, iBlendColor);

        }


    }
}
