
/*
 * Gives a new decal fixed starting values: order number 0 and a default decal material path,
 * neither of them read from the object by ID.
 */
namespace MovieEditor.DataLayer
{
    public class KObjectDecal : KObject
    {
        public KObjectDecal()
        {

        }

        public override void Init()
        {
            base.Init();

            int nOrderNum = 0;
            AddKValue(EnumPropertyType.EPT_Decal_OrderNum, nOrderNum);

            string strMaterialName = "data/material/Material/Decal/Mtl_Decal_Default.JsonIns";
            AddKValue(EnumPropertyType.EPT_Decal_MaterialName, strMaterialName);
        }
    }
}
