/*
 * Sets up an auto-move action with fixed defaults after the base setup: axis 2, speed -5.0f, and
 * both the auto-drop-ground and local-axis flags on; none of them are read from CommandHelper.
 */
using MovieEditor.TimeLine;

namespace MovieEditor.DataLayer
{
    public class KActionAutoMove : KAction
    {
        public override void Init()
        {
            base.Init();
            this.AddKValue(EnumPropertyType.EPT_Action_AutoMove_Axis, 2);
            this.AddKValue(EnumPropertyType.EPT_Action_AutoMove_Speed, -5.0f);
            this.AddKValue(EnumPropertyType.EPT_Action_AutoMove_AutoDropGround, true);
            this.AddKValue(EnumPropertyType.EPT_Action_AutoMove_LocalAxis, true);
        }
    }
}
