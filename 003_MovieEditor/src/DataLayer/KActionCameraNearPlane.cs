/*
 * Near-plane action whose Init copies three engine-side properties for this action's ID into its
 * editor values: the enable flag, the keep-state flag and the near-plane value.
 */
using MovieEditor.TimeLine;

namespace MovieEditor.DataLayer
{
    /// <summary>
    /// 动态改变摄影机近裁剪面
    /// </summary>
    public class KActionCameraNearPlane : KAction
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public override void Init()
        {
            base.Init();

            // Each cast unboxes the engine's result and requires it to hold exactly that type.
            bool bEnable = (bool)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_CameraNearPlane_Enable, 0U);
            AddKValue(EnumPropertyType.EPT_Action_CameraNearPlane_Enable, bEnable);

            bool bKeepState = (bool)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_CameraNearPlane_KeepState, 0U);
            AddKValue(EnumPropertyType.EPT_Action_CameraNearPlane_KeepState, bKeepState);

            float fNearPlaneValue = (float)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_CameraNearPlane_Value, 0U);
            AddKValue(EnumPropertyType.EPT_Action_CameraNearPlane_Value, fNearPlaneValue);
        }
    }
}
