/*
 * Sets up an SFX channel action that keeps paired source and destination values. Both element IDs
 * start at -1, the two bind types are read separately from CommandHelper for this ID, and both
 * socket names start empty. An empty AfterValueChange means this class reacts to no property
 * change.
 */
using MovieEditor.TimeLine;
using MovieEditor.Controller;

namespace MovieEditor.DataLayer
{
    public class KActionSFXChannel : KActionKeyTrack
    {
        public KActionSFXChannel()
        {
        }
        public override void Init()
        {
            base.Init();

            int nId = -1;
            this.AddKValue(EnumPropertyType.EPT_Action_SFXChannel_SourceElementIDSource, nId);
            this.AddKValue(EnumPropertyType.EPT_Action_SFXChannel_SourceElementIDDest, nId);

            int nType = (int)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_SFXChannel_BindTypeSource, 0);
            this.AddKValue(EnumPropertyType.EPT_Action_SFXChannel_BindTypeSource, nType);
            // nType is reused for the destination read; the source value was already passed to
            // AddKValue before it is overwritten here.
            nType = (int)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_SFXChannel_BindTypeDest, 0);
            this.AddKValue(EnumPropertyType.EPT_Action_SFXChannel_BindTypeDest, nType);

            string str = "";
            this.AddKValue(EnumPropertyType.EPT_Action_SFXChannel_SocketNameSource, str);
            this.AddKValue(EnumPropertyType.EPT_Action_SFXChannel_SocketNameDest, str);
        }

        public override void AfterValueChange(EnumPropertyType eType)
        {

        }
    }
}
