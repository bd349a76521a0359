
/*
 * Sets a material object's preview model to a fixed mesh path after base setup; nothing is read
 * from the object by ID.
 */
namespace MovieEditor.DataLayer
{  
    public class KObjectMaterial : KObject
    {
        public KObjectMaterial()
        {

        }

        public override void Init()
        {
            base.Init();

            string strModelName = "\\IXMERENEngineData\\Model\\MaterialModel_Sphere.Mesh";
            AddKValue(EnumPropertyType.EPT_Material_ModelName, strModelName);
        }
    }
}
