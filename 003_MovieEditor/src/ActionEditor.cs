/*
 * Opens a resource-picking dialog chosen by the property type being edited, and keeps the resource
 * the user confirms. All the work happens in the constructor, which dispatches to one of three
 * private dialog methods. Each method builds a browser, fills it with resource packs, shows it
 * modally and writes the selection to m_ResourceInfo only when the result is OK. Callers construct
 * the editor and then read ResultResourceInfo. That value stays null if the property type is not
 * handled, a lookup fails, or the dialog is cancelled.
 */
using MovieEditor.DataLayer;
using MovieEditor.ResourceExplorer;
using MovieEngineCLR;
using ResourcePack;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace MovieEditor
{
    public class ActionEditor
    {
        KResourceInfo m_ResourceInfo;

        public KResourceInfo ResultResourceInfo 
        {
            get
            {
                return m_ResourceInfo;
            }
        }

        /// <summary>
        /// Property types not listed in this switch open no dialog, so the result stays null.
        /// </summary>
        public ActionEditor(KBaseClass baseClass, EnumPropertyType eType)
        {
            switch (eType)
            {
                case EnumPropertyType.EPT_Action_Animation_AniResource:
                    {
                        ShowAniResourceDialog(baseClass);
                        break;
                    }
                // These three property types share the mesh browser, and eType is passed on so the
                // dialog can preload the value currently stored under that property.
                case EnumPropertyType.EPT_Action_Bind_BindMeshName:
                case EnumPropertyType.EPT_RESOURCE_NAME:
                case EnumPropertyType.EPT_Material_ModelName:
                    {
                        ShowMeshDialog(baseClass, eType);
                        break;
                    }
                case EnumPropertyType.EPT_Action_GlobalSFX_SFXResourceID:
                case EnumPropertyType.EPT_Action_ScreenSFX_SFXResourceName:
                    {
                        ShowSfxResourceDialog(baseClass);
                        break;
                    }
            }
        }

        void ShowAniResourceDialog(KBaseClass baseClass)
        {
            // Only actions carry the ObjectID needed to find the animated object; any other base
            // class returns without showing a dialog.
            if (!(baseClass is KAction))
                return;

            KAction action = baseClass as KAction;
            KObject obj = PlotDataManager.Instance.PlotData.GetObject(action.ObjectID);
            if (obj == null)
                return;

            KResourceInfo root_npc_int = null;

            // ModelPath is always the object's own resource name, even for actors whose animation
            // pack is found through the template model below.
            KModelAniInfo info = new KModelAniInfo();
            info.ModelPath = obj.ResourceName;

            if (obj.ResourceType == EnumResourceType.ERT_Actor) 
            {
                // An actor with no template model property cannot be mapped to an animation pack,
                // so the dialog is skipped.
                string template_res = (string)CommandHelper.GetObjectProperty(obj.ID, EnumPropertyType.EPT_Object_Actor_TemplateMDL);
                if (template_res == null)
                {
                    return;
                }
                root_npc_int = ResourceHelper.Instance.GetResource(template_res);
            }
            else 
            {
                root_npc_int = ResourceHelper.Instance.GetResource(obj.ResourceName);
            }
            
            if (root_npc_int == null) 
            {
                return;
            }

            #region LOADRESTOOL
            KResourcePack ani_pack = null;
            // Each resource type locates its animation pack differently. Path nodes, and any type
            // not listed here, leave ani_pack null, which skips the dialog.
            switch (root_npc_int.ResourceType)
            {
                case ResourceType.ERT_RootNPCInt:
                    {
                        // Walks from the resource's own pack to its body-type root pack, then to a
                        // subfolder under that root. A null at any step breaks out with ani_pack
                        // still null.
                        KResourcePack keyPack = ResourceHelper.Instance.GetResourcePackbyShellPath(root_npc_int.ShellPath);    //获取动作资源包
                        if (null == keyPack)
                            break;
                        KResourcePack root = ResourceHelper.Instance.GetBodyTypeRootpack(keyPack);
                        if (null == root)
                            break;
                        KResourceInfo rootInfo = ResourceHelper.Instance.GetResource(root.ResourceType, root.ResourceID);
                        if (null == rootInfo)
                            break;
                        string shellPath = rootInfo.ShellPath;
                        // Face-motion actions look in a different subfolder of the root than all
                        // other action types.
                        if (action.Type == EnumActionType.EAT_FaceMotion || action.Type == EnumActionType.EAT_NewFaceAnimation) {
                            shellPath += "\\脸部动作";
                        }
                        else {
                            shellPath += "\\动作";
                        }
                        ani_pack = ResourceHelper.Instance.GetResourcePackbyShellPath(shellPath);

                        break;
                    }

                case ResourceType.ERT_NPC:
                    {
                        // Drops the last shell-path segment so the parent folder becomes the
                        // animation pack; for example "A\B\C" gives "A\B". A path with no
                        // backslash yields an empty string.
                        string[] nameSpilt = root_npc_int.ShellPath.Split('\\');
                        string parentShell = "";
                        for (int count = 0; count < (nameSpilt.Length - 1); count++)
                        {
                            if (count != 0)
                                parentShell += "\\";
                            parentShell += nameSpilt[count];
                        }
                        ani_pack = ResourceHelper.Instance.GetResourcePackbyShellPath(parentShell);   //获取动作资源包
                        break;
                    }

                case ResourceType.ERT_PATH_NODE:
                    {
                        break;
                    }
            }

            
            if (ani_pack != null)
            {
                // The browser is disposed when the block ends, after the selection has been copied
                // into m_ResourceInfo.
                using (AniBrower provider = new AniBrower(EngineLayer.atlEngine))
                {
                    provider.DisableSelectModel();
                    if (action.Type == EnumActionType.EAT_FaceMotion || action.Type == EnumActionType.EAT_NewFaceAnimation)
                    {
                        provider.OnlyFaceAni();
                        info.FaceAniPack = ani_pack;

                        // Face animations are filtered by the face model's file name, so the model
                        // is loaded only long enough to read that name and is then released.
                        KGModelCLR model = new KGModelCLR();
                        model.LoadModel(info.ModelPath);
                        string faceName = string.Empty;
                        model.GetFaceModelName(ref faceName);
                        string fliter = System.IO.Path.GetFileNameWithoutExtension(faceName);
                        model.ReleaseModel();

                        // With no face model name there is nothing to filter by, so the face pack
                        // set above is cleared again.
                        if(fliter == "")
                        {
                            info.FaceAniPack = null;
                        }
                        else
                        {
                            // Cuts from the last "_hd" onward; for example, "head_hd" and
                            // "head_hd2" both become "head" before being added as the filter.
                            if(fliter.Contains("_hd"))
                            {
                                int index = fliter.LastIndexOf("_hd");
                                fliter = fliter.Remove(index);

                            }
                            info.AddFaceAniFliter(fliter);
                        }
                    }
                    else
                    {
                        provider.OnlyAni();
                        info.AniPack = ani_pack;
                    }
                    // Init receives info only after its pack and any face filter have been set for
                    // the chosen mode.
                    provider.Init(info);
                    if (provider.ShowDialog() == DialogResult.OK)
                    {
                        m_ResourceInfo = provider.SelectResourceInfo;
                    }
                }
            }
            #endregion
        }

        void ShowSfxResourceDialog(KBaseClass baseClass)
        {
            // Only actions are given the effect browser; other base classes return without showing
            // a dialog.
            if (!(baseClass is KAction))
                return;

            using (ResourceBrower provider = new ResourceBrower(EngineLayer.atlEngine, EditorLayer.StartupPath, EditorLayer.RootDir))
            {
                // Only effect and sound resources are selectable in this browser.
                provider.EnableResource[(int)EnumResourceType.ERT_SFX] = true;
                provider.EnableResource[(int)EnumResourceType.ERT_SOUND] = true;

                // Three fixed effect folders under the official resources root are looked up by
                // shell path, and each result is passed to AddPack unchanged.
                KResourcePack sfxPack1 = ResourceHelper.Instance.GetResourcePackbyShellPath("Root\\官方资源\\HD特效");
                KResourcePack sfxPack2 = ResourceHelper.Instance.GetResourcePackbyShellPath("Root\\官方资源\\特效");
                KResourcePack sfxPack3 = ResourceHelper.Instance.GetResourcePackbyShellPath("Root\\官方资源\\新特效");
                provider.AddPack(sfxPack1, true);
                provider.AddPack(sfxPack2, true);
                provider.AddPack(sfxPack3, true);
                // The packs and the enabled resource types are all set before this call.
                provider.InitResourceBrower();

                if (provider.ShowDialog() == DialogResult.OK)
                {
                    m_ResourceInfo = provider.SelectedResource;
                }
            }
        }

        /// <summary>
        /// Unlike the other two dialogs, this one accepts any base class, because the current value
        /// is read through the indexer by property type.
        /// </summary>
        void ShowMeshDialog(KBaseClass baseClass, EnumPropertyType eType)
        {
            using (ResourceBrower provider = new ResourceBrower(EngineLayer.atlEngine, EditorLayer.StartupPath, EditorLayer.RootDir))
            {
                provider.EnableResource[(int)EnumResourceType.ERT_Actor] = true;
                provider.EnableResource[(int)EnumResourceType.ERT_RootNPCInt] = true;
                provider.EnableResource[(int)EnumResourceType.ERT_PATH_NODE] = true;
                provider.EnableResource[(int)EnumResourceType.ERT_SFX] = true;
                provider.EnableResource[(int)EnumResourceType.ERT_PATH_NODE] = true;
                provider.EnableResource[(int)EnumResourceType.ERT_SOUND] = true;
                provider.EnableResource[(int)EnumResourceType.ERT_WEATHER] = true;

                // The whole root pack is offered, rather than a fixed set of folders.
                provider.AddPack(ResourceHelper.Instance.RootResourcePack, false);

                provider.InitResourceBrower();

                // If the stored value is not a string, "as" yields null, and that null is what
                // LoadModel receives.
                provider.LoadModel(baseClass[eType] as string);

                if (provider.ShowDialog() == DialogResult.OK)
                {
                    m_ResourceInfo = provider.SelectedResource;
                }
            }
        }
    }
}
