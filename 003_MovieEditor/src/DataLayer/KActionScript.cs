/*
 * Script action that keeps a KScript in a field created with the instance, and stores that field
 * under the script-parameter key in Init.
 */
namespace MovieEditor.DataLayer
{
    public class KActionScript : KAction
    {
        protected KScript m_Script = new KScript();

        public KActionScript()
        {

        }

        public override void Init()
        {
            base.Init();
            AddKValue(EnumPropertyType.EPT_Action_Script_Param, m_Script);
        }

        public override void AfterValueChange(EnumPropertyType eType)
        {
        }
    }
}
