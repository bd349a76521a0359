/*
 * Look-at action whose Init adds a bind type of 0, a target object of -1 and an empty bone name as
 * fixed defaults.
 */
namespace MovieEditor.DataLayer
{
    public class KActionLookAt : KAction
    {
        public override void Init()
        {
            base.Init();

            //目标方式
            AddKValue(EnumPropertyType.EPT_Action_LookAt_BindType, 0);
       
            //绑定的Element
            AddKValue(EnumPropertyType.EPT_Action_LookAt_Object, -1);
            //绑定的骨架名称
            string sName = "";
            AddKValue(EnumPropertyType.EPT_Action_LookAt_BindName, sName);
        }
    }
}
