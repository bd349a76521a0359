/*
 * Defines a near-clip-plane action whose Init copies three engine settings into its properties:
 * the enable flag, the keep-state flag and the near-plane distance.
 */
using MovieEngine;

namespace MovieEditor.DataLayer
{
    /// <summary>
    /// 近裁剪面Action
    /// </summary>
    public class KActionCameraNearPlane : KAction
    {
        public override void Init()
        {
            base.Init();
            bool bEnableOrg = (bool)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_CameraNearPlane_Enable, 0);
            AddKValue(EnumPropertyType.EPT_Action_CameraNearPlane_Enable, (object)bEnableOrg);

            bool bKeepState = (bool)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_CameraNearPlane_KeepState, 0);
            AddKValue(EnumPropertyType.EPT_Action_CameraNearPlane_KeepState, (object)bKeepState);

            // The (float) cast unboxes, so the engine must hand back a boxed float here; a boxed
            // double or a null would throw.
            float fNearPlaneValue = (float)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_CameraNearPlane_Value, 0);
            AddKValue(EnumPropertyType.EPT_Action_CameraNearPlane_Value, (object)fNearPlaneValue);
        }
    }
}
