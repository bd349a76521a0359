/*
 * Subset-visibility action whose Init registers fixed defaults only: part -1, subset -1,
 * visibility false and an empty serializable list of material IDs; nothing is read from the
 * engine.
 */
using System.ComponentModel.DataAnnotations;
using System.Drawing.Design;

namespace MovieEditor.DataLayer
{
    /// <summary>
    /// 材质Subset可见性活动
    /// </summary>
    public class KActionMaterialSubsetVisible : KAction
    {
        /// <summary>
        /// 初始化相应的属性
        /// </summary>
        public override void Init()
        {
            base.Init();

            int nSocket = -1;
            AddKValue(EnumPropertyType.EPT_Action_Material_PartID, nSocket);
            //材质Subset索引
            int nMtlIndex = -1;
            AddKValue(EnumPropertyType.EPT_Action_Material_SubsetId, nMtlIndex);

            //可见性
            bool bVisibile = false;
            AddKValue(EnumPropertyType.EPT_Action_Material_Visible, bVisibile);

            //ID表
            SerializableList<int> lstID = new SerializableList<int>();
            AddKValue(EnumPropertyType.EPT_Action_Material_VisibleMtlID, lstID);
        }
    }
}
