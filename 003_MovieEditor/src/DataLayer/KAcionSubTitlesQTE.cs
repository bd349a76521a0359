/*
 * Subtitle action extended with hotkey data: Init keeps every subtitle property from the base,
 * then adds an empty hotkey name and a hotkey state of 0.
 */
using MovieEditor.TimeLine;

namespace MovieEditor.DataLayer
{
    public class KAcionSubTitlesQTE : KActionSubTitles
    {
        public override void Init()
        {
            base.Init();

            //热键名
            AddKValue(EnumPropertyType.EPT_Action_SubtitlesQTE_HotKey_Name, string.Empty);

            //热键状态
            AddKValue(EnumPropertyType.EPT_Action_SubtitlesQTE_HotKey_State, (int)0);
        }

        public KAcionSubTitlesQTE() { }
    }
}
