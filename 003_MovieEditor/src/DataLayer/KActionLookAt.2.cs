/*
 * Defines a look-at action whose Init stores fixed defaults (bind type 0, target object -1, empty
 * bind name) without reading anything from the engine.
 */
using MovieEngine;

namespace MovieEditor.DataLayer
{
    public class KActionLookAt : KAction
    {
        public override void Init()
        {
            base.Init();
            AddKValue(EnumPropertyType.EPT_Action_LookAt_BindType, (int)0);
            AddKValue(EnumPropertyType.EPT_Action_LookAt_Object, (int)-1);
            AddKValue(EnumPropertyType.EPT_Action_LookAt_BindName, "");
        }
    }
}
