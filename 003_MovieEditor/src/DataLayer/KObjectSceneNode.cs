
/*
 * Adds an empty slot name before calling base.Init(), the reverse of the order most objects here
 * use, so the key already exists while the base setup runs.
 */
namespace MovieEditor.DataLayer
{
    public class KObjectSceneNode : KObject
    {
        public KObjectSceneNode()
        { 
        }

        public override void Init()
        {
            string strSlotName = string.Empty;
            AddKValue( EnumPropertyType.EPT_SceneNode_SlotName, strSlotName );
            base.Init();
        }       
    }   
}
