

/*
 * Sets up a player object and rebuilds its body when the body type changes. Init adds body type 0
 * before base.Init(), then fixed visible, selectable and hide-socket flags. AfterValueChange acts
 * only on body type changes, passing this ID and the new int value to
 * CommandHelper.ChangePlayerBodyByObjectID.
 */
namespace MovieEditor.DataLayer
{
    public class KPlayerObject : KObject
    {
        public KPlayerObject()
        { 
        }

        public override void Init()
        {
            int nBodyType = 0;          
            AddKValue( EnumPropertyType.EPT_MoviePlayer_BodyType, nBodyType );

            base.Init(); 

            bool bVisable = true;
            AddKValue( EnumPropertyType.EPT_Object_Visable, bVisable);

            bool bSelectable = true;
            AddKValue( EnumPropertyType.EPT_Object_Selectable, bSelectable);

            bool bHideSocket = true;
            AddKValue(EnumPropertyType.EPT_MoviePlayer_HideSocket, bHideSocket);
        }
       
        public override void AfterValueChange(EnumPropertyType eType)
        {
            if (eType == EnumPropertyType.EPT_MoviePlayer_BodyType)
            {
                // The indexer value is unboxed to int, so the stored body type must stay a boxed
                // int or this cast throws.
                int nAlphaLuaScriptType = (int)this[EnumPropertyType.EPT_MoviePlayer_BodyType];
                CommandHelper.ChangePlayerBodyByObjectID(this.ID, nAlphaLuaScriptType);
            }

        }
    }   
}
