
/*
 * Starts a sound object with an empty bank name, an empty event name and event ID 0, all fixed in
 * code.
 */
namespace MovieEditor.DataLayer
{
    public class KObjectWwise : KObject
    {
        public override void Init()
        {
            base.Init();

            AddKValue(EnumPropertyType.EPT_WWISE_BANK_NAME, "");
            AddKValue(EnumPropertyType.EPT_WWISE_EVENT_NAME, "");
            AddKValue(EnumPropertyType.EPT_WWISE_EVENT_ID, 0);
        }
    }
}
