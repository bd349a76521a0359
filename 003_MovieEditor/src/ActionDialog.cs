/*
 * Static helpers open modal pickers for a plot element and turn the user's choices into action
 * parameters. The parameters are KValue entries keyed by property type, plus a label built from
 * Helper.GetActionPrefix and bracketed names. Most methods first fetch the element from
 * PlotDataManager.Instance and return false without showing anything if it is absent. On OK they
 * append to the caller's list without clearing it, set the label and return true. Animation
 * pickers resolve their resource pack through _GetResourcePack, while the player and face pickers
 * read EditorConfig tables by body type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MovieEngineCLR;
using System.IO;
using System.Windows.Forms;
using MovieEditor.ResourceExplorer;
using MovieEditor.DataLayer;
using ResourcePack;
using MovieEditor.TimeLine;

namespace MovieEditor
{
    class ActionDialog
    {
        /// <summary>
        /// Shows CreateActionBind for the element and, on OK, appends four entries in this order:
        /// source element id, mesh name, socket name and bind type. On a missing element or a
        /// cancel it returns false and leaves both ref arguments untouched.
        /// </summary>
        public static bool ShowBindDialog(uint elementId, ref List<KValue> listValues, ref string strText)
        {
            var element = PlotDataManager.Instance.GetElement(elementId);
            if (element == null)
                return false;

            CreateActionBind dlg = new CreateActionBind();
            dlg.SetMode(true, elementId, element.MovieObject.Name);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The uint id is cast to int for KValue, so uint.MaxValue, which marks the
                // mesh-only case below, is stored as -1.
                KValue value = new KValue(EnumPropertyType.EPT_Action_Bind_SourceElementID, (int)dlg.BindElementID);
                listValues.Add(value);

                value = new KValue(EnumPropertyType.EPT_Action_Bind_BindMeshName, dlg.BindMeshName);
                listValues.Add(value);

                value = new KValue(EnumPropertyType.EPT_Action_Bind_SocketName, dlg.SocketName);
                listValues.Add(value);

                value = new KValue(EnumPropertyType.EPT_Action_Bind_Type, (int)dlg.BindType);
                listValues.Add(value);

                // "NoMesh" survives only when a chosen element cannot be found or has no
                // MovieObject.
                string actorName = "NoMesh";
                // With no element chosen, the label uses the mesh file name without folder or
                // extension; for example "a\b\sword.mdl" gives "sword".
                if (dlg.BindElementID == uint.MaxValue)
                {
                    actorName = Path.GetFileNameWithoutExtension(dlg.BindMeshName);
                }
                else
                {
                    var e = PlotDataManager.Instance.GetElement(dlg.BindElementID);
                    if (e != null && e.MovieObject != null)
                    {
                        actorName = e.MovieObject.Name;
                    }
                }

                // The label reads prefix_[socket]_[actor]; for example, socket "hand" and actor
                // "sword" give prefix + "_[hand]_[sword]".
                strText = Helper.GetActionPrefix(EnumActionType.EAT_Bind) + "_[" + dlg.SocketName + "]_[" + actorName + "]";
                return true;
            }

            return false;
        }

        /// <summary>
        /// Binds between two sockets and writes six SFXChannel entries on OK, with the source id,
        /// socket and bind type first and then the same three for the destination. The dialog is
        /// disposed by the using block on every path.
        /// </summary>
        public static bool ShowBindToTwoDialog(uint elementId, ref List<KValue> listValues, ref string strText)
        {
            var element = PlotDataManager.Instance.GetElement(elementId);
            if (element == null)
                return false;

            using (CreateActionBindToTwo dlg = new CreateActionBindToTwo())
            {
                dlg.Init(true, elementId, element.MovieObject.Name, false);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    KValue value = new KValue(EnumPropertyType.EPT_Action_SFXChannel_SourceElementIDSource, (int)dlg.ParentElementID);
                    listValues.Add(value);

                    value = new KValue(EnumPropertyType.EPT_Action_SFXChannel_SocketNameSource, dlg.SocketName);
                    listValues.Add(value);

                    value = new KValue(EnumPropertyType.EPT_Action_SFXChannel_BindTypeSource, (int)dlg.BindType);
                    listValues.Add(value);

                    value = new KValue(EnumPropertyType.EPT_Action_SFXChannel_SourceElementIDDest, (int)dlg.ParentElementIDDest);
                    listValues.Add(value);

                    value = new KValue(EnumPropertyType.EPT_Action_SFXChannel_SocketNameDest, dlg.SocketNameDest);
                    listValues.Add(value);

                    value = new KValue(EnumPropertyType.EPT_Action_SFXChannel_BindTypeDest, (int)dlg.BindTypeDest);
                    listValues.Add(value);

                    // The label names the two sockets rather than any actor, as prefix_[source
                    // socket]_[dest socket].
                    strText = Helper.GetActionPrefix(EnumActionType.EAT_SFXChannel) + "_[" + dlg.SocketName + "]_[" + dlg.SocketNameDest + "]";
                    return true;
                }
            }

            return false;
        }


        /// <summary>
        /// Works like ShowBindDialog but writes no mesh name, so it appends only three Bind
        /// entries: parent id, socket and bind type.
        /// </summary>
        public static bool ShowBindToDialog(uint elementId, ref List<KValue> listValues, ref string strText)
        {
            var element = PlotDataManager.Instance.GetElement(elementId);
            if (element == null)
                return false;
            
            CreateActionBindTo dlg = new CreateActionBindTo();
            dlg.Init(true, elementId, element.MovieObject.Name);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                KValue value = new KValue(EnumPropertyType.EPT_Action_Bind_SourceElementID, (int)dlg.ParentElementID);
                listValues.Add(value);
                
                value = new KValue(EnumPropertyType.EPT_Action_Bind_SocketName, dlg.SocketName);
                listValues.Add(value);

                value = new KValue(EnumPropertyType.EPT_Action_Bind_Type, (int)dlg.BindType);
                listValues.Add(value);

                // The label falls back to "NoMesh" when ParentElementID is uint.MaxValue or the
                // parent lookup fails.
                string actorName = "NoMesh";
                if (dlg.ParentElementID != uint.MaxValue)
                {
                    var e = PlotDataManager.Instance.GetElement(dlg.ParentElementID);
                    if (e != null && e.MovieObject != null)
                    {
                        actorName = e.MovieObject.Name;
                    }
                }

                strText = Helper.GetActionPrefix(EnumActionType.EAT_BindTo) + "_[" + dlg.SocketName + "]_[" + actorName + "]";
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Lets the user pick an object in a panel with data-track selection enabled. nTrackId is
        /// preset to UInt32.MaxValue, so a cancel returns false with that value.
        /// </summary>
        public static bool ShowTrackDialog(out uint nTrackId)
        {
            KObjSelectPanel dlg = new KObjSelectPanel(UInt32.MaxValue);
            dlg.EnableSelected(EnumObjectType.MOT_DATATRACK, true);
            dlg.InitList(null);
            nTrackId = UInt32.MaxValue;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                nTrackId = dlg.SelectElementID;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Finds the resource pack that holds animations for an element, or null. Actors are
        /// resolved through their template MDL property and other objects through ResourceName. The
        /// resource type then picks a folder: a body-type root's subfolder or the model's own
        /// folder for MDL, the parent folder for ANI, and the resource's directory for Alembic. Any
        /// other type yields null.
        /// </summary>
        public static ResourcePack.KResourcePack _GetResourcePack(KElement element,bool bFace)
        {
            // 获取相应的ResourcePack 
            if (element == null)
                return null;

            KObject obj = element.MovieObject;
            if (obj == null)
                return null;

            ResourcePack.KResourceInfo resInfo = null;
            if (obj.ResourceType == EnumResourceType.ERT_Actor)
            {
                // GetObjectProperty returns an object; a null template name skips the lookup, so
                // resInfo stays null and the error box below is shown.
                string templateName = (string)CommandHelper.GetObjectProperty(obj.ID, EnumPropertyType.EPT_Object_Actor_TemplateMDL, 0);
                if (templateName != null)
                {
                    resInfo = ResourcePack.ResourceHelper.Instance.GetResource(templateName);
                }
            }
            else
            {
                resInfo = ResourcePack.ResourceHelper.Instance.GetResource(obj.ResourceName);
            }

            if (resInfo == null)
            {
                // A message box reports the element id, resource type and resource name before
                // null is returned.
                MessageBox.Show(string.Format("角色资源包获取失败！无法添加动作。\nelementId:{0},ResourceType:{1},ResourceName:{2}", element.ID, obj.ResourceType, obj.ResourceName));                
                return null;
            }

            ResourcePack.KResourcePack packforAni = null;
            
            switch (resInfo.ResourceType)
            {
                case ResourcePack.ResourceType.ERT_MDL:
                    {
                        ResourcePack.KResourcePack pack = ResourcePack.ResourceHelper.Instance.GetResourcePackbyShellPath(resInfo.ShellPath);
                        // This early null return, and the one after the root lookup, show no
                        // message box.
                        if (pack == null)
                            return null;
                        
                        // When the model sits under a body-type root, its animations are taken
                        // from a fixed subfolder of that root's shell path.
                        ResourcePack.KResourcePack roottypePack = ResourcePack.ResourceHelper.Instance.GetBodyTypeRootpack(pack);
                        if (roottypePack != null)
                        {
                            ResourcePack.KResourceInfo tempresInfo = ResourcePack.ResourceHelper.Instance.GetResource(roottypePack.ResourceType, roottypePack.ResourceID);
                            if (tempresInfo == null)
                                return null;

                            string path = tempresInfo.ShellPath;
                            // bFace picks which of the two fixed subfolder names is appended.
                            if (!bFace)
                                path += "\\动作";
                            else
                                path += "\\脸部动作";
                            packforAni = ResourcePack.ResourceHelper.Instance.GetResourcePackbyShellPath(path);
                            // Face animations stop here and get none of the extra player packs
                            // below.
                            if (bFace)
                                break;

                            // 额外添加player的动作
                            ResourcePack.KResourcePack extAniPack = null;
                            // Only these four exact pack names, compared case-sensitively, pull in
                            // an extra custom folder; any other name leaves extAniPack null.
                            switch (pack.PackName)
                            {                                
                                case "F1.mdl":
                                    extAniPack = ResourcePack.ResourceHelper.Instance.GetResourcePackbyShellPath(@"Root\自定义资源\player\f1\动作");
                                    break;
                                case "F2.mdl":
                                    extAniPack = ResourcePack.ResourceHelper.Instance.GetResourcePackbyShellPath(@"Root\自定义资源\player\f2\动作");
                                    break;
                                case "M1_player.mdl":
                                    extAniPack = ResourcePack.ResourceHelper.Instance.GetResourcePackbyShellPath(@"Root\自定义资源\player\m1\动作");
                                    break;
                                case "M2.mdl":
                                    extAniPack = ResourcePack.ResourceHelper.Instance.GetResourcePackbyShellPath(@"Root\自定义资源\player\m2\动作");
                                    break;
                            }

                            // Child packs are merged only when both the extra folder and the
                            // animation pack exist.
                            if(extAniPack == null || packforAni == null)
                                break;
                            foreach (ResourcePack.KResourcePack childPack in extAniPack.Nodes.Values)
                            {
                                packforAni.AddResourcePack(childPack);
                            }
                        }
                        else
                        {
                            // Rebuilds the parent folder by splitting on backslashes and rejoining
                            // every segment but the last; for example "Root\A\B\x.mdl" gives
                            // "Root\A\B". A path with no backslash gives "".
                            string[] parentPaths = resInfo.ShellPath.Split('\\');
                            string parentPath = "";
                            for (int index = 0; index < parentPaths.Length - 1; index++)
                            {
                                if (index != 0)
                                    parentPath += @"\";
                                parentPath += parentPaths[index];
                            }
                            packforAni = ResourcePack.ResourceHelper.Instance.GetResourcePackbyShellPath(parentPath);
                        }

                        break;
                    }
                case ResourcePack.ResourceType.ERT_ANI:
                    {
                        // This is the same parent-folder derivation as in the MDL case, applied to
                        // the animation's own shell path.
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
                case ResourcePack.ResourceType.ERT_Alembic:
                    {
                        // Uses the pack for the resource's directory and merges in every child of
                        // the fixed custom Alembic folder when both packs exist.
                        string alambicPath = @"Root\自定义资源\Alembic";
                        ResourcePack.KResourcePack tmpPack = ResourcePack.ResourceHelper.Instance.GetResourcePackbyShellPath(alambicPath);
                        packforAni = ResourcePack.ResourceHelper.Instance.GetResourcePackbyShellPath(Path.GetDirectoryName(resInfo.ShellPath));
                        if(tmpPack == null || packforAni == null)
                            break;

                        // 添加自定义的Alembic动画文件
                        foreach (ResourcePack.KResourcePack childPack in tmpPack.Nodes.Values)
                        {
                            packforAni.AddResourcePack(childPack);
                        }

                        break;
                    }
                default:                    
                    break;
            }

            // This also fires for unhandled resource types and for a failed subfolder lookup, but
            // null is still returned.
            if (packforAni == null)
            {
                MessageBox.Show(string.Format("角色动作资源包获取失败！无法添加动作。\nResourceInfo.ResourceType:{0}\nResourceInfo.ShellPath:{1}", resInfo.ResourceType, resInfo.ShellPath));
            }

            return packforAni;
        }

        /// <summary>
        /// 显示动画资源选择窗口，若选择返回名字，反之返回空串，isface：是否是脸部动画
        /// </summary>
        /// <returns></returns>
        public static bool ShowAnimationDialog(uint elementId,out string aniName,bool bFace)
        {
            // aniName is emptied first, so every false return leaves it as an empty string.
            aniName = string.Empty;
            var element = PlotDataManager.Instance.GetElement(elementId);
            if (element == null)
                return false;

            KObject obj = element.MovieObject;
            if (obj == null)
                return false;

            ResourcePack.KResourcePack packforAni = null;
            KModelAniInfo info = new KModelAniInfo();
			// 获取相应的ResourcePack 
			if (obj.Type == EnumObjectType.MOT_PLAYER)
			{
				// Players use the configured model path for their body type and other objects use
				// their resource name; the face branch loads this path.
				int nBodyType = (int)((obj as KPlayerObject)[EnumPropertyType.EPT_MoviePlayer_BodyType]);
                info.ModelPath = EditorConfig.Instance.GetPlayerPath(nBodyType);
			}
			else
			{
                info.ModelPath = obj.ResourceName;
			}
           
            // A null pack means no browser is shown and the method returns false.
            packforAni = _GetResourcePack(element, bFace);

            if (packforAni != null)
            {
                using (ResourceExplorer.AniBrower aniBrower = new ResourceExplorer.AniBrower(EngineLayer.atlEngine))
                {
                    if (!bFace)
                    {
                        info.AniPack = packforAni;
                        aniBrower.OnlyAni();
                    }
                    else
                    {
                        info.FaceAniPack = packforAni;
                        aniBrower.OnlyFaceAni();
                        // The host model is loaded only to read its face model name and is
                        // released right after.
                        KGModelCLR hostModel = new KGModelCLR();
                        hostModel.LoadModel(info.ModelPath);
                        string faceModelname = string.Empty;
                        hostModel.GetFaceModelName(ref faceModelname);
                        string faceModel = System.IO.Path.GetFileNameWithoutExtension(faceModelname);
                        hostModel.ReleaseModel();
                        // With no face model, the face pack is dropped so the browser gets no face
                        // animations.
                        if (faceModel == "")
                            info.FaceAniPack = null;
                        else
                        {
                            if (faceModel.Contains("_hd"))
                            {
                                // Cuts from the last "_hd" to the end; for example "face01_hd"
                                // gives "face01", and "face_hd_x" gives "face".
                                int nIndexOfStr = faceModel.LastIndexOf("_hd");
                                faceModel = faceModel.Remove(nIndexOfStr);
                            }
                            info.AddFaceAniFliter(faceModel);
                        }
                    }

                    aniBrower.DisableSelectModel();
                    aniBrower.Init(info);
                    if (aniBrower.ShowDialog() != DialogResult.OK)
                    {
                        return false;
                    }
                    // An OK with no selected resource still counts as a cancel.
                    if (aniBrower.SelectResourceInfo == null)
                    {
                        return false;
                    }

                    aniName = aniBrower.SelectResourceInfo.Path;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// 显示动画选择窗口，若选择返回Index与名字，反之返回0，string.empty
        /// </summary>
        /// <returns></returns>
        public static bool ShowPlayerAniDialog(uint elementId, out int aniId,out string aniName,bool bFace = false)
        {
            // Works only for player objects. The body type selects the model path and the
            // animation path table, and for face animations the face tables. aniId stays 0 and
            // aniName stays empty on every false return.
            aniName = string.Empty;
            aniId = 0;
            var element = PlotDataManager.Instance.GetElement(elementId);
            if (element == null)
                return false;

            KObject obj = element.MovieObject;
            if (obj == null)
                return false;

            if (obj.Type != EnumObjectType.MOT_PLAYER)
                return false;

            KPlayerObject playerObj = obj as KPlayerObject;
            using (PlayerAniBrower aniBrower = new PlayerAniBrower(EngineLayer.atlEngine))
            {
                int nBodyType = (int)playerObj[EnumPropertyType.EPT_MoviePlayer_BodyType];
                string modelName = EditorConfig.Instance.GetPlayerPath(nBodyType);
                
                if(bFace == true)
                {
                    aniBrower.Init(modelName, EditorConfig.Instance.PlayerFaceAnimationTable, EditorConfig.Instance.GetPlayerFaceAnimationPathTable(nBodyType));
                    aniBrower.IsFace = true;
                }
                else
                    aniBrower.Init(modelName, EditorConfig.Instance.AnimationTable, EditorConfig.Instance.GetAnimationPathTable(nBodyType));

                if (aniBrower.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                
                aniId = aniBrower.SelectedAniID;
                if(bFace == true)
                    aniName = EditorConfig.Instance.GetPlayerFaceAnimationPath(aniId, nBodyType);
                else
                    aniName = EditorConfig.Instance.GetAnimationPath(aniId, nBodyType);
			}

            return true;
        }

        /// <summary>
        /// 显示动画选择窗口，若选择返回Index与名字，反之返回0，string.empty
        /// </summary>
        /// <returns></returns>
        public static bool ShowFaceAniDialog(uint elementId, out int aniId,out string FaceAniType,out string aniName)
        {
            // Accepts players and models; players are resolved to their body-type model path, and
            // other models keep their resource name.
            aniName = string.Empty;
            FaceAniType = string.Empty;
            aniId = 0;
            var element = PlotDataManager.Instance.GetElement(elementId);
            if (element == null)
                return false;

            KObject obj = element.MovieObject;
            if (obj == null)
                return false;

            if(obj.Type != EnumObjectType.MOT_PLAYER && obj.Type != EnumObjectType.MOT_MODEL)
                return false;


            using (FaceAniBrower aniBrower = new FaceAniBrower(EngineLayer.atlEngine))
            {
                string modelName = obj.ResourceName;
                if (obj.Type == EnumObjectType.MOT_PLAYER)
                {
                    int nBodyType = (int)((obj as KPlayerObject)[EnumPropertyType.EPT_MoviePlayer_BodyType]);
                    modelName = EditorConfig.Instance.GetPlayerPath(nBodyType);
                }

                aniBrower.Init(modelName, EditorConfig.Instance.FaceAnimationTable);
                if (aniBrower.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }

                // aniId is set before validation, so a false return after this line keeps the id
                // while aniName and FaceAniType stay empty.
                aniId = aniBrower.SelectedAniID;

                var faceAniTable = EditorConfig.Instance.FaceAnimationTable;
                if (faceAniTable == null)
                    return false;

                if (!faceAniTable.ContainsKey(aniId))
                    return false;

                KFaceMotionInfo info = faceAniTable[aniId];
                if (info == null)
                    return false;

                // The selected entry's Suffix is resolved against the loaded model to get the
                // concrete face animation name.
                KGModelCLR hostModel = new KGModelCLR();
                hostModel.LoadModel(modelName);
                hostModel.GetFaceAnimation(info.Suffix, ref aniName);
                hostModel.ReleaseModel();
                FaceAniType = info.Name;
            }

            return true;
        }

        /// <summary>
        /// 切分动作是否有效
        /// </summary>
        /// <returns></returns>
        public static bool IsCanSplitAni(uint elementId)
        {
            // Returns false for a missing element or object; otherwise it returns the object's
            // split-animation property, unboxed to bool.
            bool bResult = false;
            var element = PlotDataManager.Instance.GetElement(elementId);
            if (element == null)
                return bResult;

            KObject obj = element.MovieObject;
            if (obj == null)
                return bResult;

            bResult = (bool)CommandHelper.GetObjectProperty(obj.ID, EnumPropertyType.EPT_MovieActor_CanSplitAni, 0);                       
            return bResult;
        }

        #region 材质显示动作相关


        /// <summary>
        /// 显示显示设置动作参数框
        /// </summary>
        /// <returns></returns>
        public static bool ShowMaterialDialog(uint elementId, bool bNeedTimeLine, ref List<KValue> listValues, ref string strText)
        {
            // The material source depends on the object type. A model opens MaterialListForm owned
            // by the main frame, a material object reads the material at index 0, and a decal
            // reads its decal material. Any other type returns false.
            var element = PlotDataManager.Instance.GetElement(elementId);
            if (element == null)
                return false;

            KObject obj = element.MovieObject;
            if (obj == null)
                return false;

            KMaterial mat = null;
			if (obj.Type == EnumObjectType.MOT_MODEL)
			{
				using (MaterialListForm dlg = new MaterialListForm(null))
				{
					dlg.InitData(element);
					if (dlg.ShowDialog(EditorLayer.MainFrm) != DialogResult.OK)
						return false;

					mat = dlg.Material;
					if (mat == null)
						return false;
				}
			}
			else if (obj.Type == EnumObjectType.MOT_MATERIAL)
			{
				mat = CommandHelper.GetMaterailParam(element.MovieObject.ID, 0);
			}
            else if (obj.Type == EnumObjectType.MOT_DECAL)
            {
                mat = CommandHelper.GetDecalMaterialPram(element.MovieObject.ID);
            }
            else
			{
				return false;
			}
                        
            // Part id and subset id are appended first, in that order, for every accepted type.
            KValue value = new KValue(EnumPropertyType.EPT_Action_Material_PartID,(int) mat.PartID);
            listValues.Add(value);
            value = new KValue(EnumPropertyType.EPT_Action_Material_SubsetId, (int)mat.ID);
            listValues.Add(value);

			// The timeline material is always built, because its Name feeds the label even when
			// bNeedTimeLine is false.
			KTimeLineMaterial timeLineMat = new KTimeLineMaterial();
			timeLineMat.Init(mat);
            
            if (bNeedTimeLine)
            {
                value = new KValue(EnumPropertyType.EPT_Action_Material_TimeLine, timeLineMat);
                listValues.Add(value);
            }
            
            strText = Helper.GetActionPrefix(EnumActionType.EAT_Material) + "_" + timeLineMat.Name;
            return true;
        }

        /// <summary>
        /// 显示设置贴图动作参数框
        /// </summary>
        /// <returns></returns>
        public static bool ShowMaterialTextureDialog(uint elementId, ref List<KValue> listValues, ref string strText)
        {
            // Accepts players, models, materials and decals. The user picks a parameter in a form
            // built with the texture parameter type in its filter. The chosen material is cloned,
            // and four entries are appended: part id, subset id, the parameter's IndexOfDef and
            // its value as a string.
            var element = PlotDataManager.Instance.GetElement(elementId);
            if (element == null)
                return false;

            KObject obj = element.MovieObject;
            if (obj == null)
                return false;

            if (obj.Type != EnumObjectType.MOT_PLAYER && obj.Type != EnumObjectType.MOT_MODEL && obj.Type != EnumObjectType.MOT_MATERIAL && obj.Type != EnumObjectType.MOT_DECAL)
                return false;

            using (MaterialListForm dlg = new MaterialListForm(new KMatFormFilter() | (int)EnumMtlInsParamType.MPT_Texture))
            {
                dlg.InitData(element);

                if (dlg.ShowDialog(EditorLayer.MainFrm) != DialogResult.OK)
                    return false;

                // A clone that is not a KMaterial returns false.
                KMaterial mat = dlg.Material.Clone() as KMaterial;
                if (mat == null)
                    return false;

                KValue value;
                value = new KValue(EnumPropertyType.EPT_Action_Material_PartID, (int)mat.PartID);
                listValues.Add(value);
                value = new KValue(EnumPropertyType.EPT_Action_Material_SubsetId, (int)mat.ID);
                listValues.Add(value);

                value = new KValue(EnumPropertyType.EPT_Action_Material_IndexOfDef, (int)mat[dlg.Param].IndexOfDef);
                listValues.Add(value);
                // The value is read with as string, so a non-string parameter value is stored as
                // null.
                value = new KValue(EnumPropertyType.EPT_Action_Material_Texture, mat[dlg.Param].ParamValue as string);
                listValues.Add(value);

                // Part id uint.MaxValue means no part, so the label omits it. For example, subset
                // 3 with parameter P gives prefix + "_Subset3_P"; otherwise the part id's
                // EnumPartType name is inserted before "_Subset".
                if (mat.PartID == uint.MaxValue)
                {
                    strText = Helper.GetActionPrefix(EnumActionType.EAT_MatTexture) + "_Subset" + mat.ID.ToString() + "_" + dlg.Param;
                }
                else
                {
                    strText = Helper.GetActionPrefix(EnumActionType.EAT_MatTexture) + "_" + ((EnumPartType)((int)mat.PartID)).ToString() + "_Subset" + mat.ID.ToString() + "_" + dlg.Param;
                }                
            }

            return true;
        }

        #endregion


        #region 相机绑定

        /// <summary>
        /// 显示相机绑定对话框
        /// </summary>
        /// <param name="elementId"></param>
        /// <returns></returns>
        public static bool ShowCameraBindDialog(uint elementId, ref List<KValue> listValues, ref string strText)
        {
            // The element is only checked for existence; the dialog never receives it. On OK four
            // Bind entries are appended, ending with the camera bind type.
            var element = PlotDataManager.Instance.GetElement(elementId);
            if (element == null)
                return false;

            CameraBindForm dlg = new CameraBindForm();

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                KValue value = new KValue(EnumPropertyType.EPT_Action_Bind_SourceElementID,(int) dlg.BindElementID);
                listValues.Add(value);

                value = new KValue(EnumPropertyType.EPT_Action_Bind_SocketName, dlg.SocketName);
                listValues.Add(value);

                value = new KValue(EnumPropertyType.EPT_Action_Bind_Type, (int)dlg.BindType);
                listValues.Add(value);

                value = new KValue(EnumPropertyType.EPT_Action_Bind_CameraType, (int)dlg.BindCameraType);
                listValues.Add(value);

                // The actor name is resolved the same way as in ShowBindToDialog, with "NoMesh"
                // for uint.MaxValue or a failed lookup.
                string actorName = "NoMesh";
                if (dlg.BindElementID != uint.MaxValue)
                {
                    var e = PlotDataManager.Instance.GetElement(dlg.BindElementID);
                    if (e != null && e.MovieObject != null)
                    {
                        actorName = e.MovieObject.Name;
                    }
                }

                strText = Helper.GetActionPrefix(EnumActionType.EAT_CameraBind) + "_[" + dlg.SocketName + "]_[" + actorName + "]";
                return true;
            }

            return false;
        }

        #endregion

        /// <summary>
        /// Shows CreateActionAnimation modelessly, owned by parentForm when one is given. It
        /// returns false at once, whatever the user later does in the form.
        /// </summary>
        public static bool ShowActionAnimationForm(uint elementId, bool bFace, EnumActionType actionTYpe, Guid actionGroupGuid, Form parentForm = null)
        {
            CreateActionAnimation dlg = new CreateActionAnimation();
            dlg.Init(elementId, actionTYpe, actionGroupGuid);
            dlg.Show(parentForm);
            return false;
        }
    }
}
