


/*
 * Adds the node text to the base properties. It is read by ID and cast to string, so a null result
 * is stored as null rather than throwing.
 */
namespace MovieEditor.DataLayer
{
    public class KNodeObject : KObject
    {
        public KNodeObject()
        {
        }


        public override void Init()
        {
            base.Init();
            string strName = (string)CommandHelper.GetObjectProperty( ID, EnumPropertyType.EPT_Object_Node_Text, 0);
            AddKValue(EnumPropertyType.EPT_Object_Node_Text, strName);
        }
    }
}
