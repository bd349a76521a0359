/*
 * Defines a bind-to action on a key track. Its Init stores a source element ID of -1, the bind
 * type read from the engine and an empty socket name, and AfterValueChange does nothing.
 */
using MovieEngine;

namespace MovieEditor.DataLayer
{
    public class KActionBindTo : KActionKeyTrack
    {
        public override void Init()
        {
            base.Init();
            int nOrgID = -1;
            AddKValue(EnumPropertyType.EPT_Action_Bind_SourceElementID, nOrgID);

            int nBindType = (int)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Bind_Type, 0);
            AddKValue(EnumPropertyType.EPT_Action_Bind_Type, (object)nBindType);

            string strSocket = "";
            AddKValue(EnumPropertyType.EPT_Action_Bind_SocketName, strSocket);
        }

        public override void AfterValueChange(EnumPropertyType eType)
        {
        }
    }
}
