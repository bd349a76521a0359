/*
 * Sets up a camera activation action whose only added value is the active camera element ID. That
 * ID is read from CommandHelper for this action's ID and must be stored as a boxed int.
 */
namespace MovieEditor.DataLayer
{
    public class KActionCameraActive : KAction
    {
        public KActionCameraActive()
        {
        }
        public override void Init()
        {
            base.Init();
            int nId = (int)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_ActiveCameraElementID, 0);
            this.AddKValue(EnumPropertyType.EPT_Action_ActiveCameraElementID, nId);
        }
    }
}
