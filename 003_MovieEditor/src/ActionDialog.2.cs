/*
 * Static helpers that open the editor's action-creation dialogs for a plot element and turn the
 * user's choice into action data. Each Show*Dialog method looks the element up in
 * PlotDataManager's plot data and shows a form. On OK it appends typed KValue entries to the
 * caller's list and builds a display label from Helper.GetActionPrefix plus bracketed or
 * underscored parts. On cancel or missing data it returns false and appends nothing. The animation
 * pickers share _GetResourcePack, which finds the pack holding body or face animations for the
 * element's model resource. KGModelCLR is loaded and released around each face-name query.
 */
using CurveDataEditWinFormControlLib;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ResourcePack;
using MovieEditor.DataLayer;
using System.IO;
using MovieEditor.ResourceExplorer;
using MovieEngineCLR;
using Newtonsoft.Json;
using MovieEditor.TimeLine;

namespace MovieEditor
{
    class ActionDialog
    {
        /// <summary>
        /// Opens CreateActionBind in its first mode for the element and, on OK, appends four values
        /// in this order: source element ID, bind mesh name, socket name, bind type. The ID is cast
        /// from uint to int, so in the default unchecked context the uint.MaxValue sentinel is
        /// stored as -1. Returns false if the element is unknown or the dialog is not confirmed.
        /// </summary>
        public static bool ShowBindDialog(uint elementId,ref List<KValue> listValues ,ref string strText)
        {
            KElement element = PlotDataManager.Instance.PlotData.GetElement(elementId);
            if(element == null)
                return false;
            CreateActionBind form = new CreateActionBind();
            form.SetMode(true, elementId, element.MovieObject.Name);
            if (form.ShowDialog() == DialogResult.OK)
            {
                KValue value_source = new KValue(EnumPropertyType.EPT_Action_Bind_SourceElementID,(int)form.BindElementID);
                listValues.Add(value_source);

                KValue value_mesh = new KValue(EnumPropertyType.EPT_Action_Bind_BindMeshName, form.BindMeshName);
                listValues.Add(value_mesh);

                KValue value_socket = new KValue(EnumPropertyType.EPT_Action_Bind_SocketName, form.SocketName);
                listValues.Add(value_socket);

                KValue value_type = new KValue(EnumPropertyType.EPT_Action_Bind_Type, (int)form.BindType);
                listValues.Add(value_type);

                // Label part: when no element was picked (uint.MaxValue), the mesh file's base
                // name is used, so a mesh path ending in sword.mdl gives sword. Otherwise it is
                // the bound element's object name, and NoMesh remains only when that element or
                // its object cannot be found.
                string strBindName = "NoMesh";
                if (form.BindElementID == uint.MaxValue)
                {
                    strBindName = Path.GetFileNameWithoutExtension(form.BindMeshName);
                }
                else
                {
                    KElement element_bind = PlotDataManager.Instance.PlotData.GetElement(form.BindElementID);
                    if (element_bind != null&&element_bind.MovieObject!=null)
                        strBindName = element_bind.MovieObject.Name;
                }
                // Example: socket S01 bound to an element named Hero gives the Bind prefix
                // followed by _[S01]_[Hero].
                strText =Helper.GetActionPrefix(EnumActionType.EAT_Bind) + "_[" + form.SocketName + "]_[" + strBindName + "]";
                return true;
            }
            return false;
        }


        /// <summary>
        /// Same flow as ShowBindDialog but with CreateActionBindTo. The chosen parent element goes
        /// under the same source-element property and no mesh name is recorded, so three values are
        /// appended. When no parent is chosen (uint.MaxValue) the label keeps NoMesh.
        /// </summary>
        public static bool ShowBindToDialog(uint elementId, ref List<KValue> listValues, ref string strText)
        {
            KElement element = PlotDataManager.Instance.PlotData.GetElement(elementId);
            if (element == null)
                return false;
            CreateActionBindTo form = new CreateActionBindTo();
            form.Init(true, elementId, element.MovieObject.Name);
            if (form.ShowDialog() == DialogResult.OK)
            {
                KValue value_source = new KValue(EnumPropertyType.EPT_Action_Bind_SourceElementID, (int)form.ParentElementID);
                listValues.Add(value_source);


                KValue value_socket = new KValue(EnumPropertyType.EPT_Action_Bind_SocketName, form.SocketName);
                listValues.Add(value_socket);

                KValue value_type = new KValue(EnumPropertyType.EPT_Action_Bind_Type, (int)form.BindType);
                listValues.Add(value_type);

                string strBindName = "NoMesh";
                if (form.ParentElementID != uint.MaxValue)
                {
                    KElement element_bind = PlotDataManager.Instance.PlotData.GetElement(form.ParentElementID);
                    if (element_bind != null && element_bind.MovieObject != null)
                        strBindName = element_bind.MovieObject.Name;
                }
                strText =Helper.GetActionPrefix(EnumActionType.EAT_BindTo) + "_[" + form.SocketName + "]_[" + strBindName + "]";
                return true;
            }
            return false;
        }


        /// <summary>
        /// Lets the user pick a data-track object. nTrackId stays uint.MaxValue unless the dialog
        /// returns OK, in which case it is the selected element ID.
        /// </summary>
        public static bool ShowTrackDialog(out uint nTrackId)
        {
            KObjSelectPanel form = new KObjSelectPanel();
            form.EnableSelected(EnumObjectType.MOT_DATATRACK, true);
            form.InitList(null);
            nTrackId = uint.MaxValue;
            if (form.ShowDialog() == DialogResult.OK)
            {
                nTrackId = form.SelectElementID;
                return true;
            }
            return false;
        }

        // used by animation actions
        public static KResourcePack _GetResourcePack(KElement element,bool bFace)
        {
            // Finds the pack holding the element's body animations (bFace false) or face
            // animations (bFace true). Returns null silently when the element or its object is
            // missing. Shows a message and returns null when the root resource cannot be found,
            // and shows another when the type switch ends without a pack.
            if (element == null)
                return null;
            KObject obj = element.MovieObject;
            if (obj == null)
                return null;
            KResourceInfo resourceRoot = null;
            if (obj.ResourceType == EnumResourceType.ERT_Actor)
            {
                // Actor resources are found through their template MDL property; a null template
                // leaves resourceRoot null, which is reported just below.
                string actorMdlTemplate = (string)CommandHelper.GetObjectProperty(obj.ID, EnumPropertyType.EPT_Object_Actor_TemplateMDL, 0);
                if (actorMdlTemplate != null)
                    resourceRoot = ResourcePack.ResourceHelper.Instance.GetResource(actorMdlTemplate);
            }
            else
            {
                resourceRoot = ResourcePack.ResourceHelper.Instance.GetResource(obj.ResourceName);
            }
            if (resourceRoot == null)
            {
                MessageBox.Show(
                    string.Format("角色资源包获取失败！无法添加动作。\nelementId:{0},ResourceType:{1},ResourceName:{2}"
                    , element.ID, obj.ResourceType, obj.ResourceName));
                return null;
            }

            KResourcePack aniPack = null;

            switch (resourceRoot.ResourceType)
            {
                // If the model pack has a body-type root pack, animations come from that root's
                // \动作 subfolder and face animations from its \脸部动作 subfolder. Otherwise the
                // model's parent folder is used for either kind.
                case ResourceType.ERT_BACKLOGMODEL:
                    {
                        KResourcePack modelPack = ResourcePack.ResourceHelper.Instance.GetResourcePackbyShellPath(resourceRoot.ShellPath);
                        if (modelPack == null)
                            return null;
                        KResourcePack SharePack = ResourcePack.ResourceHelper.Instance.GetBodyTypeRootpack(modelPack);
                        if (SharePack != null)
                        {
                            KResourceInfo resourceBodyType = ResourcePack.ResourceHelper.Instance.GetResource(SharePack.ResourceType, SharePack.ResourceID);
                            if (resourceBodyType == null)
                                return null;
                            string ShellPath = resourceBodyType.ShellPath;
                            if (!bFace)
                                ShellPath += @"\动作";
                            else
                                ShellPath += @"\脸部动作";
                            aniPack = ResourcePack.ResourceHelper.Instance.GetResourcePackbyShellPath(ShellPath);
                        }
                        else
                        {
                            // Drops the last path segment: A\B\C becomes A\B, and a path with no
                            // backslash yields an empty string.
                            string[] split = resourceRoot.ShellPath.Split('\\');
                            string parentDir = "";
                            for (int i = 0; i < split.Length - 1; i++)
                            {
                                if (i != 0)
                                    parentDir += @"\";
                                parentDir += split[i];
                            }
                            aniPack = ResourcePack.ResourceHelper.Instance.GetResourcePackbyShellPath(parentDir);
                        }
                        break;
                    }
                // For this model type, animations are looked up in the model's parent folder
                // whatever bFace is.
                case ResourceType.ERT_BACKLOGGAO_MODEL:
                    {
                        string[] split = resourceRoot.ShellPath.Split('\\');
                        string parentDir = "";
                        for (int i = 0; i < split.Length - 1; i++)
                        {
                            if (i != 0)
                                parentDir += @"\";
                            parentDir += split[i];
                        }
                        aniPack = ResourcePack.ResourceHelper.Instance.GetResourcePackbyShellPath(parentDir);
                        break;
                    }
                // No pack is searched for this type, so aniPack stays null and the failure message
                // below is shown.
                case ResourceType.ERT_SPT:
                    {
                        
                        break;
                    }
            }
            if (aniPack== null)
            {
                MessageBox.Show(
                    string.Format("角色动作资源包获取失败！无法添加动作。\nResourceInfo.ResourceType:{0}\nResourceInfo.ShellPath:{1}"
                    , resourceRoot.ResourceType, resourceRoot.ShellPath));
            }
            return aniPack;
        }

        /// <summary>
        /// Opens AniBrower limited to body or face animations from the pack _GetResourcePack finds,
        /// with model selection disabled. On success aniName is the chosen resource's Path. Returns
        /// false with an empty aniName when the element, object or pack is missing, the browser is
        /// cancelled, or nothing is selected.
        /// </summary>
        public static bool ShowAnimationDialog(uint elementId, out string aniName,bool bFace)
        {
            aniName = string.Empty;
            KElement element = PlotDataManager.Instance.PlotData.GetElement(elementId);
            if (element == null)
                return false;
            KObject obj = element.MovieObject;
            if (obj == null)
                return false;

            KModelAniInfo aniInfo = new KModelAniInfo();

            aniInfo.ModelPath = obj.ResourceName;
            KResourcePack AniPack = _GetResourcePack(element, bFace);
            if (AniPack != null)
            {
                AniBrower brower = new AniBrower(EngineLayer.atlEngine);
                if (!bFace)
                {
                    aniInfo.AniPack = AniPack;
                    brower.OnlyAni();
                }
                else
                {
                    aniInfo.FaceAniPack = AniPack;
                    brower.OnlyFaceAni();
                    // The model is loaded only to read its face model name and is released before
                    // the browser opens. An empty name clears FaceAniPack; otherwise the name
                    // without its extension becomes the face animation filter.
                    KGModelCLR modelCLR = new KGModelCLR();
                    modelCLR.LoadModel(aniInfo.ModelPath);
                    string modelName=string.Empty;
                    modelCLR.GetFaceModelName(ref modelName);
                    string modelNamewithoutEx = Path.GetFileNameWithoutExtension(modelName);
                    modelCLR.ReleaseModel();
                    if (modelNamewithoutEx == "")
                        aniInfo.FaceAniPack = null;
                    else
                    {
                        // Cuts from the last _hd to the end: head_hd gives head, and a_hd_b gives
                        // a.
                        if(modelNamewithoutEx.Contains("_hd"))
                        {
                            int nPos = modelNamewithoutEx.LastIndexOf("_hd");
                            modelNamewithoutEx = modelNamewithoutEx.Remove(nPos);
                        }
                        aniInfo.AddFaceAniFliter(modelNamewithoutEx);
                    }
                }               
                brower.DisableSelectModel();              
                brower.Init(aniInfo);
                if(brower.ShowDialog()!= System.Windows.Forms.DialogResult.OK)
                    return false;
                if (brower.SelectResourceInfo == null)
                    return false;
                aniName = brower.SelectResourceInfo.Path;
                return true;
            }
            return false;            


        }

        /// <summary>
        /// Player-only picker. The body type read from the player object selects the player model
        /// path and the animation path table from EditorConfig. The selected animation ID is
        /// returned together with the path EditorConfig maps it to for that body type. Returns
        /// false for non-player objects or on cancel, with aniId 0 and an empty aniName.
        /// </summary>
        public static bool ShowPlayerAniDialog(uint elementId, out int aniId, out string aniName)
        {
            aniName = string.Empty;
            aniId = 0;            
            KElement element = PlotDataManager.Instance.PlotData.GetElement(elementId);
            if (element == null)
                return false;
            KObject obj = element.MovieObject;
            if (obj == null)
                return false;
            if (obj.Type != EnumObjectType.MOT_PLAYER)
                return false;

            KPlayerObject playerObj = obj as KPlayerObject;

            PlayerAniBrower brower = new PlayerAniBrower(EngineLayer.atlEngine);
            int nBodyType = (int)playerObj[EnumPropertyType.EPT_MoviePlayer_BodyType];
            string playerPath = EditorConfig.Instance.GetPlayerPath(nBodyType);
            brower.Init(playerPath, EditorConfig.Instance.AnimationTable, EditorConfig.Instance.GetAnimationPathTable(nBodyType));
            if (brower.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return false;
            aniId = brower.SelectedAniID;
            aniName = EditorConfig.Instance.GetAnimationPath(aniId, nBodyType);
            return true;


        }

        /// <summary>
        /// Works for players and models. Players use the EditorConfig model for their body type,
        /// and models use their own ResourceName. After OK, the selected ID is looked up in
        /// FaceAnimationTable. The model is loaded to resolve that entry's Suffix into a concrete
        /// animation name, and the entry's Name becomes FaceAniType.
        /// </summary>
        public static bool ShowFaceAniDialog(uint elementId, out int aniId, out string FaceAniType,out string aniName)
        {
            aniName = string.Empty;
            FaceAniType = string.Empty;
            aniId = 0;
            KElement element = PlotDataManager.Instance.PlotData.GetElement(elementId);
            if (element == null)
                return false;
            KObject obj = element.MovieObject;
            if (obj == null)
                return false;
            if (obj.Type != EnumObjectType.MOT_PLAYER && obj.Type != EnumObjectType.MOT_MODEL)
                return false;

            FaceAniBrower brower = new FaceAniBrower(EngineLayer.atlEngine);
            string strModePath=obj.ResourceName;
            if (obj.Type == EnumObjectType.MOT_PLAYER)
            {
                KPlayerObject playerObj = obj as KPlayerObject;
                int nBodyType = (int)playerObj[EnumPropertyType.EPT_MoviePlayer_BodyType];
                strModePath = EditorConfig.Instance.GetPlayerPath(nBodyType);
            }                
            brower.Init(strModePath, EditorConfig.Instance.FaceAnimationTable);
            if (brower.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return false;
            // aniId is set before the table checks, so if one of the checks below returns false,
            // aniId still holds the selected ID.
            aniId= brower.SelectedAniID;
            Dictionary<int, KFaceMotionInfo> FaceAniTable=EditorConfig.Instance.FaceAnimationTable;
            if(FaceAniTable==null)
                return false;
            if (!FaceAniTable.ContainsKey(aniId))
                return false;
            KFaceMotionInfo faceAniInfo = FaceAniTable[aniId];
            if (faceAniInfo == null)
                return false;
            KGModelCLR model = new KGModelCLR();
            model.LoadModel(strModePath);
            model.GetFaceAnimation(faceAniInfo.Suffix,ref aniName);
            model.ReleaseModel();
            FaceAniType = faceAniInfo.Name;             
            return true;
        }

        /// <summary>
        /// Returns the object's CanSplitAni property at index 0, or false when the element or its
        /// object is missing.
        /// </summary>
        public static bool IsCanSplitAni(uint elementId)
        {
            bool res = false;
            KElement element = PlotDataManager.Instance.PlotData.GetElement(elementId);
            if (element == null)
                return res;
            KObject obj = element.MovieObject;
            if (obj == null)
                return res;
            res=(bool)CommandHelper.GetObjectProperty(obj.ID, EnumPropertyType.EPT_MovieActor_CanSplitAni, 0);
            return res;
        }

        /// <summary>
        /// Model objects pick a material through MaterialListForm; material objects use their own
        /// material parameter at index 0 without a dialog. Two values are appended: the subset ID
        /// and a KTimeLineMaterial built from the material. The label is the prefix plus _ and the
        /// timeline's Name.
        /// </summary>
        public static bool ShowMaterialDialog(uint elementId, ref List<KValue> listValues, ref string strText)
        {
            KElement element = PlotDataManager.Instance.PlotData.GetElement(elementId);
            if (element == null)
                return false;
            KObject obj = element.MovieObject;
            if (obj == null)
                return false;
            if (obj.Type != EnumObjectType.MOT_MODEL && obj.Type != EnumObjectType.MOT_MATERIAL)
                return false;
            KMaterial material=null;
            if (obj.Type == EnumObjectType.MOT_MODEL)
            {
                MaterialListForm form = new MaterialListForm(null);
                form.InitData(element);
                if (form.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    return false;
                material = form.Material;
                if(material==null)
                    return false;
            }
            else
            {
                material=CommandHelper.GetMaterailParam(element.MovieObject.ID, 0);       
            }
            KTimeLineMaterial timeline=new KTimeLineMaterial();
            timeline.Init(material);
            KValue value_subsetid = new KValue(EnumPropertyType.EPT_Action_Material_SubsetId,(int)material.ID);
            listValues.Add(value_subsetid);

            KValue value_timeline = new KValue(EnumPropertyType.EPT_Action_Material_TimeLine, timeline);
            listValues.Add(value_timeline);
            strText = Helper.GetActionPrefix(EnumActionType.EAT_Material) + "_" + timeline.Name;
            return true;
        }

        /// <summary>
        /// Records a texture value for one material parameter. The user picks a material and a
        /// parameter (form.Param) from a filtered MaterialListForm. A clone of that material
        /// supplies the subset ID, the parameter's IndexOfDef, and its ParamValue as the texture
        /// path; the path is null if the value is not a string. Label example: subset 3 and
        /// parameter P give the prefix followed by _Subset3_P.
        /// </summary>
        public static bool ShowMaterialTextureDialog(uint elementId, ref List<KValue> listValues, ref string strText)
        {
            KElement element = PlotDataManager.Instance.PlotData.GetElement(elementId);
            if (element == null)
                return false;
            KObject obj = element.MovieObject;
            if (obj == null)
                return false;
            if (obj.Type != EnumObjectType.MOT_PLAYER && obj.Type != EnumObjectType.MOT_MODEL && obj.Type != EnumObjectType.MOT_MATERIAL)
                return false;

            MaterialListForm form = new MaterialListForm(new KMatFormFilter() | 5);
            form.InitData(element);
            if (form.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return false;
            KMaterial material = (form.Material.Clone()) as KMaterial;                           
            KValue value_subsetid = new KValue(EnumPropertyType.EPT_Action_Material_SubsetId, (int)material.ID);
            listValues.Add(value_subsetid);

            KValue value_indexOfDef = new KValue(EnumPropertyType.EPT_Action_Material_IndexOfDef, (int)material[form.Param].IndexOfDef);
            listValues.Add(value_indexOfDef);

            KValue value_texturepath = new KValue(EnumPropertyType.EPT_Action_Material_Texture, material[form.Param].ParamValue as string);
            listValues.Add(value_texturepath);
            strText =Helper.GetActionPrefix(EnumActionType.EAT_MatTexture) + "_Subset" + material.ID + "_"+form.Param;
            return true;
        }



        /// <summary>
        /// Camera bind: the element must exist but is not passed to CameraBindForm. Appends source
        /// element ID, socket name, bind type and camera type. The label uses the bind format, with
        /// NoMesh when no element is chosen (uint.MaxValue) or it cannot be resolved.
        /// </summary>
        public static bool ShowCameraBindDialog(uint elementId, ref List<KValue> listValues, ref string strText)
        {
            KElement element = PlotDataManager.Instance.PlotData.GetElement(elementId);
            if (element == null)
                return false;
            CameraBindForm form = new CameraBindForm();            
            if (form.ShowDialog() == DialogResult.OK)
            {
                KValue value_source = new KValue(EnumPropertyType.EPT_Action_Bind_SourceElementID, (int)form.BindElementID);
                listValues.Add(value_source);

                KValue value_socket = new KValue(EnumPropertyType.EPT_Action_Bind_SocketName, form.SocketName);
                listValues.Add(value_socket);

                KValue value_type = new KValue(EnumPropertyType.EPT_Action_Bind_Type, (int)form.BindType);
                listValues.Add(value_type);

                KValue value_camera_type = new KValue(EnumPropertyType.EPT_Action_Bind_CameraType, (int)form.BindCameraType);
                listValues.Add(value_camera_type);

                string strBindName = "NoMesh";
                if (form.BindElementID != uint.MaxValue)
                {
                    KElement element_bind = PlotDataManager.Instance.PlotData.GetElement(form.BindElementID);
                    if (element_bind != null && element_bind.MovieObject != null)
                        strBindName = element_bind.MovieObject.Name;
                }
                strText = Helper.GetActionPrefix(EnumActionType.EAT_CameraBind) + "_[" + form.SocketName + "]_[" + strBindName + "]";
                return true;
            }
            return false;
        }

        /// <summary>
        /// Opens CreateActionAnimation modeless, owned by parentForm when one is given, and returns
        /// false at once without waiting for the user. bFace is not used here.
        /// </summary>
        public static bool ShowActionAnimationForm(uint elementId, bool bFace, EnumActionType actionTYpe, Form parentForm = null)
        {
            CreateActionAnimation form = new CreateActionAnimation();
            form.Init(elementId, actionTYpe);
            form.Show(parentForm);
            return false;
        }

    }

}
