/*
 * Sets up a material rain action that starts with the weather keep-state flag off and a rain value
 * of 0; both are fixed values rather than read from CommandHelper.
 */
using MovieEditor.TimeLine;

namespace MovieEditor.DataLayer
{
    public class KActionMaterialRain : KAction
    {
        public override void Init()
        {
            base.Init();
            this.AddKValue(EnumPropertyType.EPT_Action_Weather_KeepState, false);
            this.AddKValue(EnumPropertyType.EPT_Action_MaterialRain_Rain, 0);
        }
    }
}
