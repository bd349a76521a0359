/*
 * Opens a modal resource picker chosen by the edited property type and keeps the picked resource
 * for the caller. The constructor does all the work: it sends the property type to one of three
 * dialog routines, each of which writes m_ResourceInfo only when the user confirms with OK. The
 * animation route resolves the action's object to a resource, derives from that resource's shell
 * path the pack holding its animations, and sets up an animation browser for face or body motion.
 * The effect and mesh routes set up a general resource browser with chosen resource types and
 * packs.
 */
using System;
using System.ComponentModel.Design;

using MovieEditor.Property;
using MovieEditor.DataLayer;

namespace MovieEditor
{
    /// <summary>
    /// 动作资源名称的编辑器
    /// </summary>
    public class ActionEditor
    {
        /// <summary>
        /// Stays null unless a dialog returns OK, so ResultResourceInfo is null after a cancel,
        /// after any early return, or for a property type with no branch.
        /// </summary>
        private ResourcePack.KResourceInfo m_ResourceInfo;
        /// <summary>
        /// 编辑的资源结果
        /// </summary>
        public ResourcePack.KResourceInfo ResultResourceInfo
        {
            get { return m_ResourceInfo; }
        }

        //构造函数
        public ActionEditor(MovieEditor.DataLayer.KBaseClass baseClass, MovieEditor.Property.EnumPropertyType eType)
        {
            // Each branch shows its dialog modally inside the constructor, so the result is ready
            // as soon as construction returns. Property types matching none of the branches show
            // nothing.
            if (eType == EnumPropertyType.EPT_Action_Animation_AniResource)
            {
                ShowAniResourceDialog(baseClass);
            }
            else if (eType == EnumPropertyType.EPT_Action_GlobalSFX_SFXResourceID || 
                     eType == EnumPropertyType.EPT_Action_ScreenSFX_SFXResourceName)
            {
                ShowSfxResourceDialog(baseClass);
            }
            else if (eType == EnumPropertyType.EPT_Action_Bind_BindMeshName ||
                     eType==EnumPropertyType.EPT_RESOURCE_NAME ||
                     eType==EnumPropertyType.EPT_Material_ModelName)
            {
                ShowMeshDialog(baseClass);
            }
        }

        /// <summary>
        /// 显示动作资源面板
        /// </summary>
        private void ShowAniResourceDialog(MovieEditor.DataLayer.KBaseClass baseClass)
        {
            //判断类型
            System.Diagnostics.Debug.Assert(baseClass is MovieEditor.DataLayer.KAction);
            // Debug.Assert only fires in debug builds; this check keeps release builds from going
            // on with a non-action and returns without a dialog.
            if (!(baseClass is MovieEditor.DataLayer.KAction))
                return;

            //动作类
            MovieEditor.DataLayer.KAction action = baseClass as MovieEditor.DataLayer.KAction;
            //获取Object
            MovieEditor.DataLayer.KObject obj = PlotDataManager.Instance.PlotData.GetObject(action.ObjectID);
            // The action's ObjectID is resolved through the current plot data; an unknown object
            // ends here with no dialog.
            if (obj == null)
                return;

            //创建设置文件
            ResourcePack.KResourceInfo modelinfo=null;
            MovieEditor.ResourceExplorer.KModelAniInfo info = new ResourceExplorer.KModelAniInfo();
            info.ModelPath = obj.ResourceName;
            // Actors are resolved through their template model property rather than their own
            // resource name, and a null template name returns early. Any other object type looks
            // up its ResourceName directly.
            if (obj.ResourceType==EnumResourceType.ERT_Actor)
            {
                //角色
                string strTempleMDL = (string)CommandHelper.GetObjectProperty(obj.ID, EnumPropertyType.EPT_Object_Actor_TemplateMDL, 0);
                if (strTempleMDL == null)
                    return;

                modelinfo = ResourcePack.ResourceHelper.Instance.GetResource(strTempleMDL);
            }
            else
            { 
                //模型
                modelinfo = ResourcePack.ResourceHelper.Instance.GetResource(obj.ResourceName);            
            }

            // From here on every failed lookup returns early, leaving the result null.
            if (modelinfo == null)
                return;

            //判断模型类型，得到除套装产品包的资源包
            ResourcePack.KResourcePack babypack = null;

            //判断资源包类型
            switch (modelinfo.ResourceType)
            {
                // Chain for models: the model's shell path gives its pack, that pack gives its
                // body-type root pack, and the root pack's own resource info gives the shell path
                // that the face or body motion subfolder is appended to. EAT_FaceMotion and
                // EAT_NewFaceAnimation choose the face subfolder.
                case ResourcePack.ResourceType.Model:
                {
                    //得到模型的外壳路径
                    ResourcePack.KResourcePack modelpack = ResourcePack.ResourceHelper.Instance.GetResourcePackbyShellPath(modelinfo.ShellPath);
                    if (modelpack == null)
                        return;

                    //得到体型根包
                    ResourcePack.KResourcePack bodytyperootpack = ResourcePack.ResourceHelper.Instance.GetBodyTypeRootpack(modelpack);
                    if (bodytyperootpack == null)
                        return;

                    //得到成员资源
                    ResourcePack.KResourceInfo info2 = ResourcePack.ResourceHelper.Instance.GetResource(bodytyperootpack.ResourceType, bodytyperootpack.ResourceID);
                    if (info2 == null)
                        return;

                    //得到路径
                    string strpath = info2.ShellPath;

                    //到下级目录
                    if (action.Type==EnumActionType.EAT_FaceMotion || action.Type==EnumActionType.EAT_NewFaceAnimation)
                    {
                        //脸部动作
                        strpath += "\\脸部动作";
                    }
                    else
                    {
                        //身体动作
                        strpath += "\\动作";
                    }   

                    //得到baby包
                    babypack = ResourcePack.ResourceHelper.Instance.GetResourcePackbyShellPath(strpath);                 
                }
                break;
                case ResourcePack.ResourceType.Actor:
                {
                    // Takes the parent of the actor's shell path by dropping its last segment. For
                    // example "Root\A\B" splits into three words; the loop joins the first two
                    // into "Root\A". A path with no backslash yields an empty string.
                    string[] words = modelinfo.ShellPath.Split('\\');
                    string pathstr = "";
                    for (int i = 0; i < words.Length - 1; i++)
                    {
                        if (i != 0)
                            pathstr += "\\";
                        pathstr += words[i];
                    }
                    babypack = ResourcePack.ResourceHelper.Instance.GetResourcePackbyShellPath(pathstr);                 
                }
                break;
                // Movie projects, materials and any other resource type leave babypack null, so no
                // browser is shown.
                case ResourcePack.ResourceType.MovieProj:
                    break;
                case ResourcePack.ResourceType.Material:
                    break;
                default:
                    break;
            }

            if (babypack!=null)
            { 
                //参数赋值，包，模型路径
                //打开资源性质设置
                MovieEditor.ResourceExplorer.AniBrower brower = new ResourceExplorer.AniBrower(EngineLayer.atlEngine);

                brower.DisableSelectModel();
                // Same face test as when the subfolder was chosen, so a pack from the face
                // subfolder is assigned to FaceAniPack and a body pack to AniPack.
                if (action.Type==EnumActionType.EAT_FaceMotion || action.Type==EnumActionType.EAT_NewFaceAnimation)
                {
                    brower.OnlyFaceAni();
                    info.FaceAniPack = babypack;

                    // The native model is loaded only to read its face model file name and is
                    // released straight after. The file name without folder or extension becomes
                    // the filter; for example a face path ending in face01.mesh gives face01. An
                    // empty name clears FaceAniPack instead of adding a filter.
                    MovieEngineCLR.KGModelCLR model = new MovieEngineCLR.KGModelCLR();
                    model.LoadModel(info.ModelPath);
                    string disfacename = string.Empty;
                    model.GetFaceModelName(ref disfacename);
                    string correctface = System.IO.Path.GetFileNameWithoutExtension(disfacename);
                    model.ReleaseModel();
                    if (correctface == "" )
                        info.FaceAniPack = null;
                    else
                        info.AddFaceAniFliter(correctface);
                }
                else
                {
                    brower.OnlyAni();
                    info.AniPack = babypack;
                }
                // Init gets the settings object only after the pack and the filter have been
                // written into it above.
                brower.Init(info);
  

                // Only OK stores the selection; any other dialog result keeps the previous value.
                if (brower.ShowDialog()==System.Windows.Forms.DialogResult.OK)
                {
                    m_ResourceInfo = brower.SelectResourceInfo;
                }
            }
        }

        /// <summary>
        /// 显示特效资源面板
        /// </summary>
        private void ShowSfxResourceDialog(MovieEditor.DataLayer.KBaseClass baseClass)
        {
            //判断类型
            System.Diagnostics.Debug.Assert(baseClass is MovieEditor.DataLayer.KAction);
            // Same release-build guard as for the animation dialog, although the action itself is
            // not used further.
            if (!(baseClass is MovieEditor.DataLayer.KAction))
                return;

            //打开特效资源面板
            MovieEditor.ResourceExplorer.ResourceBrower brower = new ResourceExplorer.ResourceBrower(EngineLayer.atlEngine, EditorLayer.StartupPath, EditorLayer.RootDir);

            // Only the SFX and Element2D switches are turned on here. EnableResource is indexed by
            // the ResourceType value cast to int.
            brower.EnableResource[(int)ResourcePack.ResourceType.SFX] = true;
            brower.EnableResource[(int)ResourcePack.ResourceType.Element2D] = true;

            //添加包
            ResourcePack.KResourcePack pack1 = ResourcePack.ResourceHelper.Instance.GetResourcePackbyShellPath("Root\\官方资源\\HD特效");
            ResourcePack.KResourcePack pack2 = ResourcePack.ResourceHelper.Instance.GetResourcePackbyShellPath("Root\\官方资源\\特效");
            ResourcePack.KResourcePack pack3 = ResourcePack.ResourceHelper.Instance.GetResourcePackbyShellPath("Root\\官方资源\\新特效");

            // The three effect packs are found by fixed shell paths under Root and added in order
            // with the flag true, whereas the mesh browser adds the root pack with false.
            brower.AddPack(pack1,true);
            brower.AddPack(pack2, true);
            brower.AddPack(pack3, true);
            // Called after the resource types are enabled and the packs are added.
            brower.InitResourceBrower();

            if (brower.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                m_ResourceInfo = brower.SelectedResource;
            }
        }

        /// <summary>
        /// 显示模型资源面板
        /// </summary>
        private void ShowMeshDialog(MovieEditor.DataLayer.KBaseClass baseClass)
        {
            //打开模型资源面板
            MovieEditor.ResourceExplorer.ResourceBrower brower = new ResourceExplorer.ResourceBrower(
                EngineLayer.atlEngine, EditorLayer.StartupPath, EditorLayer.RootDir);

            // Model, actor, material, SFX, 2D element and sound resources are enabled, and
            // browsing starts from the root resource pack.
            brower.EnableResource[(int)ResourcePack.ResourceType.Model] = true;
            brower.EnableResource[(int)ResourcePack.ResourceType.Actor] = true;
            brower.EnableResource[(int)ResourcePack.ResourceType.Material] = true;
            brower.EnableResource[(int)ResourcePack.ResourceType.SFX] = true;
            brower.EnableResource[(int)ResourcePack.ResourceType.Material] = true;
            brower.EnableResource[(int)ResourcePack.ResourceType.Element2D] = true;
            brower.EnableResource[(int)ResourcePack.ResourceType.Sound] = true;

            //添加根包
            brower.AddPack(ResourcePack.ResourceHelper.Instance.RootResourcePack,false);

            // As in the effect dialog, initialisation comes after the type switches and the pack.
            brower.InitResourceBrower();

            if (brower.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                m_ResourceInfo = brower.SelectedResource;
            }
        }
    }
}
