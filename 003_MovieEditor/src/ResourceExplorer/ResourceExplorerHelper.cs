/*
 * Lets the user pick a model or animation in a resource browser and reports that model's body and
 * face animation packs to a callback. The selection is first read for its face model name. An
 * animation is then replaced by the model it depends on, and the packs are resolved from that
 * model's body-type root or, for animations, the parent folder. The resulting KModelAniInfo goes
 * to the callback.
 */
using System;
using MovieEditor.ResourceExplorer;
using ResourcePack;
using MovieEngineCLR;
using System.IO;

namespace MovieEditor.ResourceExplorer
{
    public class ResourceExplorerHelper
    {
        private static ResourceExplorerHelper m_Instance = new ResourceExplorerHelper();

        public static ResourceExplorerHelper Instance
        {
            get
            {
                return m_Instance;
            }
        }

        /// <summary>
        /// Callback runs only at the end. Any early return, such as no selection or a missing pack,
        /// root or resource, skips it, and the callback always receives a null sender and null as
        /// the second argument.
        /// </summary>
        public void OnSelectModel(Object sender, ResouceSelectEvent Callback)
        {
            ResourcePack.KResourceInfo resInfo = null;

            using (ResourceBrower dlg = new ResourceBrower(EngineLayer.atlEngine, EditorLayer.StartupPath, EditorLayer.RootDir))
            {
                
                dlg.EnableResource[(int)ResourceType.RES_MODEL] = true;
                dlg.EnableResource[(int)ResourceType.RES_ANIMATION] = true;
                dlg.EnableResource[(int)ResourceType.RES_ALEMBIC] = true;
                dlg.EnableResource[(int)ResourceType.RES_MDZ] = true;
                dlg.EnableResource[(int)ResourceType.RES_OTHER_RESOURCE] = true;
                dlg.EnableResource[(int)ResourceType.RES_STATIC_MODEL] = true;
                dlg.AddPack(ResourceHelper.Instance.RootResourcePack);
                dlg.InitResourceBrower();
                
                dlg.ShowDialog();
                // The selected resource, not the dialog result, decides whether to continue.
                resInfo = dlg.SelectedResource;
            }

            if (resInfo == null)
                return;
                        
            KModelAniInfo info = new KModelAniInfo();
            // ModelPath and the face model name come from the resource as first selected, before
            // any animation is swapped for its model below.
            info.ModelPath = resInfo.Path;
            KGModelCLR hostModel = new KGModelCLR();
            hostModel.LoadModel(resInfo.Path);
            string faceModelname = string.Empty;
            hostModel.GetFaceModelName(ref faceModelname);
            string faceModel = System.IO.Path.GetFileNameWithoutExtension(faceModelname);
            hostModel.ReleaseModel();
            if (resInfo.ResourceType == ResourceType.RES_ANIMATION)
            {
                // A dependent model that cannot be found ends the method without calling the
                // callback.
                String modelName= CommandHelper.GetDependModelName(resInfo.Path);
                resInfo = ResourceHelper.Instance.GetResource(modelName);
                if (resInfo == null)
                    return;
            }
            ResourcePack.KResourcePack packforAni = null;
            ResourcePack.KResourcePack facePackForAni = null; 
            switch (resInfo.ResourceType)
            {

				case ResourcePack.ResourceType.RES_MODEL:
                    {
                        // The body and face packs are the two fixed subfolders under the body-type
                        // root; a missing face folder leaves only the face pack null.
                        ResourcePack.KResourcePack pack = ResourcePack.ResourceHelper.Instance.GetResourcePackbyShellPath(resInfo.ShellPath);
                        if (pack == null)
                            return;

                        ResourcePack.KResourcePack roottypePack = ResourcePack.ResourceHelper.Instance.GetBodyTypeRootpack(pack);
                        if (roottypePack == null)
                            return;
                        ResourcePack.KResourceInfo tempresInfo = ResourcePack.ResourceHelper.Instance.GetResource(roottypePack.ResourceType, roottypePack.ResourceID);
                        if (tempresInfo == null)
                            return;

                        string path = tempresInfo.ShellPath;
                        path += "\\动作";
                        packforAni = ResourcePack.ResourceHelper.Instance.GetResourcePackbyShellPath(path);

                        string facePath = tempresInfo.ShellPath;
                        facePath += "\\脸部动作";
                        facePackForAni = ResourcePack.ResourceHelper.Instance.GetResourcePackbyShellPath(facePath);
                        break;
                    }
                case ResourcePack.ResourceType.RES_ANIMATION:
                    {
                        // Parent folder of the shell path; for example "Root\A\B\x.ani" gives
                        // "Root\A\B".
                        string[] parentPaths = resInfo.ShellPath.Split('\\');
                        string parentPath = "";
                        for (int index = 0; index < parentPaths.Length - 1; index++)
                        {
                            if (index != 0)
                                parentPath += @"\";
                            parentPath += parentPaths[index];
                        }
                        packforAni = ResourcePack.ResourceHelper.Instance.GetResourcePackbyShellPath(parentPath);
                        break;
                    }
                // Other types still reach the callback, with both packs null.
                default:
                    break;             
            }
            
            info.AniPack = packforAni;
            info.FaceAniPack = facePackForAni;
            // The face filter is added only when the selected resource yielded a face model name.
            if (faceModel != "")
                info.AddFaceAniFliter(faceModel);

            ResourceSelectEventArgs args = new ResourceSelectEventArgs(info, null);

            Callback(null, args);
            
        }


    }
}
