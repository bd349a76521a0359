/*
 * Creates a material object whose Init, after the base setup, records one fixed sphere mesh path
 * as its EPT_Material_ModelName value.
 */
namespace MovieEditor.DataLayer
{
    public class KObjectMaterial : KObject
    {
        public KObjectMaterial()
            : base()
        {
        }

        //实例化这一类时赋ModelName属性
        public override void Init()
        {
            base.Init();
            string newModelName = @"\IXMERENEngineData\Model\MaterialModel_Sphere.Mesh";
            this.AddKValue(EnumPropertyType.EPT_Material_ModelName, newModelName);
        }
    }
}
