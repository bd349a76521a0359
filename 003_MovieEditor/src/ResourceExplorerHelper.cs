/*
 * Singleton whose OnSelectModel lets the user browse model, SPT, scene and multi-animation
 * resources. It gathers the animation and face-animation packs for the choice into a KModelAniInfo
 * and hands that to the callback with a null sender. The callback is skipped when nothing is
 * selected, when an SPT's dependent model cannot be found, or when a body-type model's packs
 * cannot be resolved.
 */
using System;
using ResourcePack;
using MovieEditor.ResourceExplorer;
using System.IO;
using MovieEngineCLR;

namespace MovieEditor
{
    public class ResourceExplorerHelper
    {
        static ResourceExplorerHelper m_Instance = new ResourceExplorerHelper();
        public static ResourceExplorerHelper Instance
        {
            get
            {
                return m_Instance;
            }
        }

        public void OnSelectModel(object sender, ResouceSelectEvent Callback)
        {
            ResourceBrower brower = new ResourceBrower(EngineLayer.atlEngine,EditorLayer.StartupPath, EditorLayer.RootDir);
            brower.EnableResource[(int)ResourceType.ERT_BACKLOGMODEL] = true;
            brower.EnableResource[(int)ResourceType.ERT_BACKLOGGAO_MODEL] = true;
            brower.EnableResource[(int)ResourceType.ERT_SPT] = true;
            brower.EnableResource[(int)ResourceType.ERT_SCENE] = true;
            brower.EnableResource[(int)ResourceType.ERT_BACKLOG_MULTI_ANI] = true;
            brower.AddPack(ResourceHelper.Instance.RootResourcePack,false);
            brower.InitResourceBrower();
            brower.ShowDialog();
            // Cancellation is recognised only through a null SelectedResource.
            KResourceInfo resourceInfo = brower.SelectedResource;
            if(resourceInfo==null)
                return;
            KModelAniInfo aniInfo = new KModelAniInfo();
            aniInfo.ModelPath = resourceInfo.Path;
            // The face model name is read from the path the user picked, before an SPT is swapped
            // for its dependent model below. The model is released right after.
            KGModelCLR model = new KGModelCLR();
            model.LoadModel(resourceInfo.Path);
            string FaceModelName=string.Empty;
            model.GetFaceModelName(ref FaceModelName);
            string FaceModelNamewithoutEx=Path.GetFileNameWithoutExtension(FaceModelName);
            model.ReleaseModel();
            // An SPT selection is replaced by the model it depends on, so the switch below sees
            // that model's type.
            if (resourceInfo.ResourceType == ResourceType.ERT_SPT)
            {
                string SDependModelName = CommandHelper.GetDependModelName(resourceInfo.Path);
                resourceInfo = ResourceHelper.Instance.GetResource(SDependModelName);
                if (resourceInfo == null)
                    return;
            }

            KResourcePack aniPack = null;
            KResourcePack FaceAniPack = null;

            switch (resourceInfo.ResourceType)
            {
                // Body-type models take animations from the body-type root's \动作 folder and face
                // animations from its \脸部动作 folder. There is no parent-folder fallback here, so a
                // missing body-type root ends without calling back.
                case ResourceType.ERT_BACKLOGMODEL:
                    {
                        KResourcePack modelPack = ResourceHelper.Instance.GetResourcePackbyShellPath(resourceInfo.ShellPath);
                        if (modelPack == null)
                            return ;
                        KResourcePack SharePack = ResourceHelper.Instance.GetBodyTypeRootpack(modelPack);
                        if (SharePack == null)
                            return;
                        KResourceInfo resourceBodyType = ResourceHelper.Instance.GetResource(SharePack.ResourceType, SharePack.ResourceID);
                        if (resourceBodyType == null)
                            return;
                        string ShellPath = resourceBodyType.ShellPath;
                        ShellPath += @"\动作";
                        aniPack = ResourceHelper.Instance.GetResourcePackbyShellPath(ShellPath);

                        string FaceShellPath = resourceBodyType.ShellPath;
                        FaceShellPath += @"\脸部动作";
                        FaceAniPack = ResourceHelper.Instance.GetResourcePackbyShellPath(FaceShellPath);

                        break;
                    }
                case ResourceType.ERT_BACKLOGGAO_MODEL:
                    {
                        // Uses the model's parent folder, so A\B\C gives A\B; face animations stay
                        // null for this type.
                        string[] split = resourceInfo.ShellPath.Split('\\');
                        string parentDir = "";
                        for (int i = 0; i < split.Length - 1; i++)
                        {
                            if (i != 0)
                                parentDir += @"\";
                            parentDir += split[i];
                        }
                        aniPack = ResourceHelper.Instance.GetResourcePackbyShellPath(parentDir);
                        break;
                    }
                case ResourceType.ERT_SPT:
                    {
                        break;
                    }
            }
            // Scene and multi-animation selections reach here with both packs null. The face
            // filter is added only when the model reported a face model name.
            aniInfo.AniPack = aniPack;
            aniInfo.FaceAniPack = FaceAniPack;
            if(FaceModelNamewithoutEx!="")
                aniInfo.AddFaceAniFliter(FaceModelNamewithoutEx);
          
            ResourceSelectEventArgs eventArg = new ResourceSelectEventArgs(aniInfo,null);
            Callback(null, eventArg);

         

        }

    }
}
