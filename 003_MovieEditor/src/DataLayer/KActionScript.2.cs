/*
 * Defines a script action that stores its own KScript, created together with the object, as the
 * script-parameter property; value changes trigger nothing.
 */
using MovieEngine;
using MovieEditor.TimeLine;

namespace MovieEditor.DataLayer
{
    /// <summary>
    /// 脚本Action
    /// </summary>
    public class KActionScript : KAction
    {
        protected KScript m_Script = new KScript();

        public override void Init()
        {
            base.Init();
            AddKValue(EnumPropertyType.EPT_Action_Script_Param, (object)m_Script);
        }

        public override void AfterValueChange(EnumPropertyType eType)
        {
        }
    }
}
