/*
 * Texture-swap material action with two static dialog handlers that push a texture path into the
 * engine material of the element that owns the action. AfterTextureChangeEvent applies each newly
 * picked resource at once, without storing it in the action. CloseTextureDialog reapplies the path
 * the action already holds; only if the dialog closed with OK does it then save the selected path
 * to the action and the engine. Both read the part, subset and definition indexes from the action,
 * so Init must have added those keys first.
 */
using MovieEditor;
using MovieEditor.ResourceExplorer;
using System.Drawing.Design;
using System.Windows.Forms;

namespace MovieEditor.DataLayer
{
    /// <summary>
    /// 材质贴图活动
    /// </summary>
    public class KActionMaterialTexture : KAction
    {
        /// <summary>
        /// 选择贴图Action
        /// </summary>
        /// <param name="sender">发送者 </param>
        /// <param name="e">参数</param>
        public static void AfterTextureChangeEvent(object sender, ResourceSelectChangeEventArgs e)
        {
            // Events with no action in Tag or no new resource are ignored.
            if (null == e.Tag || null == e.NewValue)
            {
                return;
            }
            ResourcePack.KResourceInfo resourceInfo = e.NewValue as ResourcePack.KResourceInfo;
            KAction kaction = e.Tag as KAction;
            // IndexOfDef becomes the first MTL_PARAM argument, while SubsetId is passed to the
            // engine call as the parameter index.
            int nMtl = (int)kaction[EnumPropertyType.EPT_Action_Material_IndexOfDef];
            int nMtlParamIndex = (int)kaction[EnumPropertyType.EPT_Action_Material_SubsetId];
            int nSocket = (int)kaction[EnumPropertyType.EPT_Action_Material_PartID];
            MTL_PARAM param = new MTL_PARAM((uint)nMtl, 5u, resourceInfo.Path);
            KElement element = PlotDataManager.Instance.PlotData.GetElementByObjectId(kaction.ObjectID);
            // Part -1 takes the call with no part id. Any other part takes the four-argument call,
            // which passes that part id converted to uint.
            if (nSocket == -1)
            {
                CommandHelper.SetMaterailParamValue(element.MovieObject.ID, (uint)nMtlParamIndex, param);
            }
            else
            {
                CommandHelper.SetMaterialParamValue(element.MovieObject.ID, (uint)nSocket, (uint)nMtlParamIndex, param);
            }
        }

        /// <summary>
        /// 关闭贴图选择框时响应
        /// </summary>
        /// <param name="sender"> </param>
        /// <param name="e"> </param>
        public static void CloseTextureDialog(object sender, FormClosingEventArgs e)
        {
            TextureBrowser textureBrowser = sender as TextureBrowser;
            // The browser's Tag is expected to hold the action being edited; with no Tag nothing
            // is applied.
            if (null == textureBrowser.Tag)
            {
                return;
            }
            KAction kaction = textureBrowser.Tag as KAction;
            int nMtl = (int)kaction[EnumPropertyType.EPT_Action_Material_IndexOfDef];
            int nMtlParamIndex = (int)kaction[EnumPropertyType.EPT_Action_Material_SubsetId];
            // This uses the path stored on the action, not the browser's selection, so any preview
            // applied while browsing is overwritten.
            string sPath = kaction[EnumPropertyType.EPT_Action_Material_Texture] as string;
            int nSocket = (int)kaction[EnumPropertyType.EPT_Action_Material_PartID];
            MTL_PARAM param = new MTL_PARAM((uint)nMtl, 5u, sPath);
            KElement element = PlotDataManager.Instance.PlotData.GetElementByObjectId(kaction.ObjectID);
            if (nSocket == -1)
            {
                CommandHelper.SetMaterailParamValue(element.MovieObject.ID, (uint)nMtlParamIndex, param);
            }
            else
            {
                CommandHelper.SetMaterialParamValue(element.MovieObject.ID, (uint)nSocket, (uint)nMtlParamIndex, param);
            }
            // Only an OK result replaces the stored path; any other result leaves the reapplied
            // old texture in place.
            if (DialogResult.OK != textureBrowser.DialogResult)
            {
                return;
            }
            kaction[EnumPropertyType.EPT_Action_Material_Texture] = textureBrowser.SelectResourceInfo.Path;
            // The new path is written both to the editor value and to the engine action property,
            // so the two agree.
            CommandHelper.SetActionProperty(kaction.ID, EnumPropertyType.EPT_Action_Material_Texture, 0U, textureBrowser.SelectResourceInfo.Path);
        }

        /// <summary>
        /// 初始化相应的属性
        /// </summary>
        public override void Init()
        {
            base.Init();
            int nDefIndex = -1;
            AddKValue(EnumPropertyType.EPT_Action_Material_PartID, nDefIndex);
            // Here subset and definition index start at 0, while the part starts at -1, which
            // selects the call without a part id.
            int nMtl = 0;
            AddKValue(EnumPropertyType.EPT_Action_Material_SubsetId, nMtl);
            int nMtlParamIndex = 0;
            AddKValue(EnumPropertyType.EPT_Action_Material_IndexOfDef, nMtlParamIndex);
            string sPath = (string)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Material_Texture, 0U);
            AddKValue(EnumPropertyType.EPT_Action_Material_Texture, sPath);
            bool bStopWhenActionFinished = (bool)CommandHelper.GetActionProperty(ID, EnumPropertyType.EPT_Action_Animation_StopWhenActionFinish, 0U);
            AddKValue(EnumPropertyType.EPT_Action_Animation_StopWhenActionFinish, bStopWhenActionFinished);
        }
    }
}
