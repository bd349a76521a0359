/*
 * Gives QTE response actions a hot key name, starting empty, and a hot key state, starting at 0.
 * The play-speed variant adds a speed value of 1.0 after those.
 */
namespace MovieEditor.DataLayer
{
    class KActionQTEResponseBase:KAction
    {
        public KActionQTEResponseBase()
        {

        }

        public override void Init()
        {
            base.Init();

            AddKValue(EnumPropertyType.EPT_Action_QTEResponse_HotKey_Name, string.Empty);

            AddKValue(EnumPropertyType.EPT_Action_QTEResponse_HotKey_State, 0);
        }
    }

    class KActionQTEResponsePlaySpeed : KActionQTEResponseBase
    {
        public KActionQTEResponsePlaySpeed()
        {

        }

        public override void Init()
        {
            base.Init();

            AddKValue(EnumPropertyType.EPT_Action_QTEResponse_PlaySpeed, 1.0f);
        }
    }
}
