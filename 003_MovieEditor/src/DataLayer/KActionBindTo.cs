/*
 * Builds a bind-to action holding a source element ID of -1, a bind type read from CommandHelper
 * for this ID, and an empty socket name. Its AfterValueChange override has an empty body, so this
 * class reacts to no property change.
 */
using MovieEditor.TimeLine;
using MovieEditor.Controller;

namespace MovieEditor.DataLayer
{
    public class KActionBindTo : KActionKeyTrack
    {
        public KActionBindTo()
		{
		}		
		public override void Init()
        {
            base.Init();

            int nId = -1;
            this.AddKValue(EnumPropertyType.EPT_Action_Bind_SourceElementID, nId);

            int nType = (int)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Bind_Type, 0);
            this.AddKValue(EnumPropertyType.EPT_Action_Bind_Type, nType);

            string str = "";
            this.AddKValue(EnumPropertyType.EPT_Action_Bind_SocketName, str);
        }

        public override void AfterValueChange(EnumPropertyType eType)
        {
 
        }
	}
}
