/*
 * Screen-effect QTE action that runs the full screen-effect setup first, then adds an empty hotkey
 * name and a hotkey state of 0.
 */
namespace MovieEditor.DataLayer
{
    /// <summary>
    /// 屏幕特效QTE的Action
    /// </summary>
    public class KActionScreenSFXQTE : KActionScreenSFX
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public override void Init()
        {
            base.Init();

            AddKValue(EnumPropertyType.EPT_Action_ScreenSFXQTE_HotKey_Name, string.Empty);
            AddKValue(EnumPropertyType.EPT_Action_ScreenSFXQTE_HotKey_State, 0);
        }
    }
}
