/*
 * Environment action whose Init adds an environment type of 0 and an index of -1.
 */
namespace MovieEditor.DataLayer
{
    public class KActionEnvBase : KAction
    {
        public override void Init()
        {
            base.Init();
            AddKValue(EnumPropertyType.EPT_Action_EnvBase_EnvType, 0);
            AddKValue(EnumPropertyType.EPT_Action_EnvBase_EnvIndex, -1);
        }
    }
}
