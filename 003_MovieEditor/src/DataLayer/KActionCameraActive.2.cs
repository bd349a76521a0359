/*
 * Defines a camera-switch action whose Init reads the active camera's element ID from the engine
 * and stores it as an int; the unboxing cast throws if the engine returns another type.
 */
using MovieEngine;

namespace MovieEditor.DataLayer
{
    /// <summary>
    /// 摄像机视野变化
    /// </summary>
    public class KActionCameraActive : KAction
    {
        public override void Init()
        {
            base.Init();
            int nActiveCameraElementID = (int)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_ActiveCameraElementID, 0);
            AddKValue(EnumPropertyType.EPT_Action_ActiveCameraElementID, (object)nActiveCameraElementID);
        }
    }
}
