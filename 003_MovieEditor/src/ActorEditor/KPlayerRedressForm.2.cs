/*
 * Runs the redress panel for a movie actor. The body-type combo picks a template model, the part
 * combo picks a body part, and the mesh, material and material-detail trees list resources for
 * that part, so picking one swaps the actor's part mesh or material through
 * ActorEditorCommandHelper. Every path that reloads the actor ends in _RefreshMeshAndMtl, which
 * refills the trees and then the labels and detail list from the actor's properties.
 * m_bActorChanging is raised around selections the form makes itself so the selection handlers do
 * not reload the actor, and new model handles go to the check-tool panel with this form as sender.
 * Other handlers filter the trees by name and HD suffix, convert face-lift .dat files to .ini with
 * an external converter, and export face textures and meshes from the attached model.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

using DevComponents.AdvTree;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar;
using SortOrder = DevComponents.AdvTree.eSortOrder;
using Column= DevComponents.AdvTree.ColumnHeader;
using ResourcePack;
using MovieEngineCLR;
using System.Runtime.InteropServices;
using MovieEditor.ResourceExplorer;

namespace MovieEditor.ActorEditor
{
    public partial class KPlayerRedressForm : Form
    {
        /// <summary>
        /// Material detail window refreshed by _RefreshMtlDetailForm; it is only used while it is
        /// non-null and not disposed.
        /// </summary>
        private MaterialDetailForm m_mtlDetailForm;
        /// <summary>
        /// Actor being edited, set by OnChangeMovieActor; most handlers return early while it is
        /// null.
        /// </summary>
        private KGMovieActorCLR m_MovieActor;
        /// <summary>
        /// Peer panel told about each model-handle change made here, always with this form passed
        /// as sender.
        /// </summary>
        private KPlayerCheckTool m_PlayerCheckToolPanel;
        /// <summary>
        /// When true, mesh and material nodes whose lowercased name lacks "_hd" are hidden; set by
        /// the HD-only check box and applied again whenever the trees are refilled.
        /// </summary>
        private bool m_bHDResourceOnly;
        /// <summary>
        /// Raised while the form sets combo or tree selections itself, so the selection handlers
        /// skip their work instead of loading the model or pushing the change a second time.
        /// </summary>
        private bool m_bActorChanging;
        /// <summary>
        /// True when the actor's template model sits under a body-type pack. It chooses between
        /// filling the trees by part and filling them from the model's own pack, and it enables the
        /// part controls.
        /// </summary>
        private bool m_bIsMdl;
        /// <summary>
        /// Full mesh path of the current part, stored by UpdateLabel and opened in the external
        /// model editor by button_MtlDetail_Click.
        /// </summary>
        private String m_strMeshFile;
        public KPlayerRedressForm(KPlayerCheckTool PlayerCheckToolPanel)
        {
            InitializeComponent();
            m_PlayerCheckToolPanel = PlayerCheckToolPanel;
            // InitCtl binds data sources to combos created by InitializeComponent, so it has to
            // run after it.
            InitCtl();
        }
        /// <summary>
        /// Switches the form to a new actor: syncs the body-type combo to the actor's template
        /// model and refills the trees without letting the combo handler load a model over the
        /// actor's current one.
        /// </summary>
        public void OnChangeMovieActor(KGMovieActorCLR MovieActor)
        {
            this.m_MovieActor = MovieActor;
            // Setting the combo below fires comboBox_BodyType_SelectedIndexChanged, which would
            // otherwise call LoadFromFile on this actor.
            this.m_bActorChanging = true;
            this.SetBodyTypeComBoxIndexByMovieActor();
            this._RefreshMeshAndMtl();

            m_bActorChanging = false;
        }
        /// <summary>
        /// Called when another panel changes the shown model; the handle itself is not used, and
        /// the actor's current state is read again instead.
        /// </summary>
        public void OnChangeShowModelHandle(Int64 nModelHandle, Object Sender)
        {
            // This form's own changes are already applied here, so a notice it sent itself is
            // ignored.
            if (Sender == this)
            {
                return;
            }
            this.m_bActorChanging = true;
            this.SetBodyTypeComBoxIndexByMovieActor();
            this._RefreshMeshAndMtl();
            this.m_bActorChanging = false;
        }
        private void InitCtl()
        {
            this.InitBodyType();
            this.InitPartType();
        }
        private void InitBodyType()
        {
            // Items come from the shared ReDressPanelData instance and are shown by their
            // BodyTypeName property.
            this.comboBox_BodyType.DataSource = ReDressPanelData.Instance.GetBodyTypeItemList();
            this.comboBox_BodyType.DisplayMember = "BodyTypeName";

        }
        private void InitPartType()
        {
            this.comboBox_Part.DataSource = ReDressPanelData.Instance.GetPartTypeItemList();
            this.comboBox_Part.DisplayMember = "PartName";
        }

        /// <summary>
        /// Maps a body-type name to a fixed mdl path. The four named player body types are compared
        /// exactly, while p080 and p081 ignore case. Any other name returns an empty string, which
        /// makes the caller fall back to the mdl found in the pack.
        /// </summary>
        private string _GetMDLFileNameByBodyType(string strBodyTypeName)
        {
            string strMDLFileName = "";

            if (strBodyTypeName == "小女孩")
            {
                strMDLFileName = "data\\source\\player\\f1\\部件\\mdl\\f1.mdl";

            }
            else if (strBodyTypeName == "标准女")
            {
                strMDLFileName = "data\\source\\player\\f2\\部件\\mdl\\f2.mdl";
            }
            else if (strBodyTypeName == "小男孩")
            {
                strMDLFileName = "data\\source\\player\\m1\\部件\\mdl\\m1_player.mdl";
            }
            else if (strBodyTypeName == "标准男")
            {
                strMDLFileName = "data\\source\\player\\m2\\部件\\mdl\\m2.mdl";
            }
            else if (strBodyTypeName.Equals("p080", StringComparison.OrdinalIgnoreCase) == true)
            {
                strMDLFileName = "data\\source\\NPC_source\\P080\\模型\\P080.mdl";
            }
            else if (strBodyTypeName.Equals("p081", StringComparison.OrdinalIgnoreCase) == true)
            {
                strMDLFileName = "data\\source\\NPC_source\\P081\\模型\\P081.mdl";
            }
            return strMDLFileName;
        }
        /// <summary>
        /// Loads a new template model when the user picks a body type. A body type without a pack
        /// loads an empty file name. Otherwise the pack's resource is looked up, "\MDL" is appended
        /// to its shell path, and the first child of that pack gives the model resource. If any
        /// step finds nothing the handler returns without loading. After a load, the new handle
        /// goes to the check tool and the trees are refilled.
        /// </summary>
        private void comboBox_BodyType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.m_bActorChanging == true)
            {
                return;
            }
            if (this.m_MovieActor == null)
            {
                return;
            }
            KBodyTypeItem BodyType = this.comboBox_BodyType.SelectedItem as KBodyTypeItem;
            if (BodyType == null)
            {
                return;
            }

            // The trees are cleared before loading so nodes of the previous model cannot be
            // picked; an early return below leaves them empty.
            this.advTree_Mesh.Nodes.Clear();
            this.advTree_Mtl.Nodes.Clear();
            if (BodyType.Pack == null)
            {
                // A body type with no pack passes an empty path to LoadFromFile.
                ActorEditorCommandHelper.LoadFromFile(this.m_MovieActor, "");
            }
            else
            {
                KResourceInfo resource = ResourceHelper.Instance.GetResource(BodyType.Pack.ResourceType, BodyType.Pack.ResourceID);
                if(resource == null)
                {
                    return ;
                }

                string strRootShellPath = resource.ShellPath;
                // For example, a resource shell path Root\Pack becomes Root\Pack\MDL, the pack
                // that is expected to hold the model files.
                strRootShellPath += "\\" + "MDL";
                KResourcePack resourcePack = ResourceHelper.Instance.GetResourcePackbyShellPath(strRootShellPath);
                if(resourcePack == null)
                {
                    return ;
                }
                if(resourcePack.Nodes.Count<1)
                {
                    return ;
                }
                // Only the first child in the Nodes dictionary's enumeration order is used; the
                // loop breaks after one item.
                KResourcePack firstNode = null;
                foreach (KResourcePack childpack in resourcePack.Nodes.Values)
                {
                    firstNode = childpack;
                    break;
                }
                if (firstNode == null)
                {
                    return;
                }
                       //先取得model pack中确认好的mdl文件
                       KResourceInfo mdlResource = ResourceHelper.Instance.GetResource(firstNode.ResourceType, firstNode.ResourceID);
                        if (mdlResource == null)
                        {
                            return;
                        }

                        //如果该bodytype目录下没有mdl文件，则直接拿model目录下的mdl文件
                        string strMDLFileName = _GetMDLFileNameByBodyType(BodyType.BodyTypeName);
                       if (strMDLFileName == "")
                       {
                           strMDLFileName = mdlResource.Path;                       
                       }
                        ActorEditorCommandHelper.LoadFromFile(this.m_MovieActor, strMDLFileName);
                        // A loaded mdl switches the part controls on; this handler never switches
                        // them off.
                        if (this.m_bIsMdl == false)
                        {
                            this.m_bIsMdl = true;
                            this._EnableControl(this.m_bIsMdl);
                        }

            }
            // The handle is read after LoadFromFile so the check tool receives the newly loaded
            // model.
            long nModelHandle = m_MovieActor.GetModelHandle();
            m_PlayerCheckToolPanel.OnChangeShowModelHandle(nModelHandle, this);
            this._RefreshMeshAndMtl();
        }
        /// <summary>
        /// The part combo, the face-definition button and the load-same-part button apply only to
        /// models under a body-type pack.
        /// </summary>
        private void _EnableControl(bool bEnable)
        {
            this.comboBox_Part.Enabled = bEnable;
            this.button_LoadFaceDef.Enabled = bEnable;
            this.buttonX_loadSamePart.Enabled = bEnable;
        }
        /// <summary>
        /// Reads the actor's template mdl path and selects the matching body type. An empty path or
        /// unknown resource selects index 0. A model whose pack has a body-type root selects the
        /// item named after that root and sets m_bIsMdl. Any other model clears both combos.
        /// Callers raise m_bActorChanging first so these selections do not trigger loads.
        /// </summary>
        private void SetBodyTypeComBoxIndexByMovieActor()
        {
            if (this.m_MovieActor == null)
            {
                return;
            }
            string strMDLFile = (string)ActorEditorCommandHelper.GetObjectProperty(this.m_MovieActor, EnumPropertyType.EPT_Object_Actor_TemplateMDL, 0);
            KResourceInfo mdlResourceinfo = ResourceHelper.Instance.GetResource(strMDLFile);
            // Reset before the checks so every branch below leaves it matching the current actor.
            this.m_bIsMdl = false;                
                if (strMDLFile == "" || mdlResourceinfo == null)
                {
                    this.comboBox_BodyType.SelectedIndex = 0;
                }
                else
                {
                    KResourcePack mdlPack = ResourceHelper.Instance.GetResourcePackbyShellPath(mdlResourceinfo.ShellPath);
                    KResourcePack bodyTypePack = ResourceHelper.Instance.GetBodyTypeRootpack(mdlPack);
                    if (bodyTypePack != null)
                    {
                        this.m_bIsMdl = true;
                        this.comboBox_BodyType.SelectedItem = ReDressPanelData.Instance.GetBodyTypeItem(bodyTypePack.PackName);
                    }
                    else
                    {
                        this.comboBox_BodyType.SelectedItem = null;
                        this.comboBox_Part.SelectedItem = null;
                        this.m_bIsMdl = false;
                    }
                }
                this._EnableControl(this.m_bIsMdl);
        }

        /// <summary>
        /// Reads the actor's part files for the selected part, or for part uint.MaxValue when none
        /// is selected. Element 0 is the mesh path and element 1 the material path. Only the file
        /// names are shown, and the full mesh path is kept for the external editor.
        /// </summary>
        private void UpdateLabel()
        {
            if (this.m_MovieActor == null)
            {
                return;
            }
            PartTypeItem partTypeItem = this.comboBox_Part.SelectedItem as PartTypeItem;
            uint nPartType = uint.MaxValue;
            if (partTypeItem != null)
            {
                nPartType = (uint)partTypeItem.PartType;
            }
            string[] strPartFileArray = (string[])ActorEditorCommandHelper.GetObjectProperty(this.m_MovieActor, EnumPropertyType.EPT_MovieActor_Part, nPartType);
            // Path.GetFileName keeps only the last segment, so data\a\b\body.mesh shows as
            // body.mesh.
            this.labelX_MeshName.Text = System.IO.Path.GetFileName(strPartFileArray[0]);
            this.label_MtlName.Text = System.IO.Path.GetFileName(strPartFileArray[1]);
            this.m_strMeshFile = strPartFileArray[0];
        }
        /// <summary>
        /// Refills the trees for the current state, then the labels and the detail list. Models
        /// under a body-type pack need a selected part and list that part's folder. Other models
        /// list the children of the model's own pack. The early returns also skip UpdateLabel and
        /// UpdateDetailTree.
        /// </summary>
        private void _RefreshMeshAndMtl()
        {
            // Labels are blanked first so a refresh that returns early leaves no names from the
            // previous part.
            labelX_MeshName.Text = "";
            label_MtlName.Text = "";
            if (this.m_bIsMdl)
            {

                PartTypeItem partTypeItem = this.comboBox_Part.SelectedItem as PartTypeItem;
                if (partTypeItem == null)
                {
                    return;
                }
                this.FillMeshMtlTree(partTypeItem);
            }
            else
            {
                //Animation
                KResourcePack animationPack = this.GetModelPack();
                if( animationPack == null)
                {
                    return ;
                }
                this._FillMeshMtlTree(animationPack, false);
            }
            this.UpdateLabel();
            this.UpdateDetailTree();
        }

        /// <summary>
        /// Lists the material details of the selected part. Each node's Tag holds its color index
        /// as an int, which advTree_Detail_AfterNodeSelect and _RefreshMtlDetailForm read back. A
        /// null detail list leaves the tree empty.
        /// </summary>
        private void UpdateDetailTree()
        {
            PartTypeItem partTypeItem = this.comboBox_Part.SelectedItem as PartTypeItem;
            uint nPartType = uint.MaxValue;
            if (partTypeItem != null)
            {
                nPartType = (uint)partTypeItem.PartType;
            }
            KMaterialDetailList materialDetailList = (KMaterialDetailList)ActorEditorCommandHelper.GetObjectProperty(this.m_MovieActor, EnumPropertyType.EPT_MovieActor_MaterialDetails, nPartType);
               
               this.advTree_Detail.Nodes.Clear();
               if (materialDetailList == null)
               {
                   return;
               }
               // nMtlDetailNum bounds both parallel arrays, ColorIndexs and DetailNames.
               for (int i = 0; i < materialDetailList.nMtlDetailNum; i++)
               {
                   int nColorIndex = materialDetailList.ColorIndexs[i];
                   String strName = materialDetailList.DetailNames[i];

                   // Entries with color index -1 get no node, so the tree can hold fewer nodes
                   // than nMtlDetailNum.
                   if (nColorIndex == -1)
                   {
                       strName = "未定义";
                   }
                   else
                   {
                       Node node = new Node();

                       node.Name = strName;
                       node.Text = strName;
                       node.Tag = nColorIndex;
                       // An empty name keeps Name empty but shows a fixed prefix plus the entry
                       // index; entry 2 shows the prefix followed by 2.
                       if (strName == "")
                       {
                           node.Text = "未命名" + i.ToString();
                       }
                       this.advTree_Detail.Nodes.Add(node);
          
                   }
                   
                 
               }
        }
        /// <summary>
        /// Resolves the actor's template mdl path to its resource and returns the pack at that
        /// resource's shell path. Returns null when there is no actor, no path or no matching
        /// resource.
        /// </summary>
        private KResourcePack GetModelPack()
        {
            if (this.m_MovieActor == null)
            {
                return null;
            }
            string strMDLFile = (string)ActorEditorCommandHelper.GetObjectProperty(this.m_MovieActor, EnumPropertyType.EPT_Object_Actor_TemplateMDL, 0);
            if (strMDLFile == "")
            {
                return null;
            }
            KResourceInfo mdlResourceinfo = ResourceHelper.Instance.GetResource(strMDLFile);
            if (mdlResourceinfo == null)
            {
                return null;
            }
            KResourcePack mdlPack = ResourceHelper.Instance.GetResourcePackbyShellPath(mdlResourceinfo.ShellPath);
            return mdlPack;

        }
        /// <summary>
        /// Goes from the model pack to its body-type root through ResourceHelper; returns null if
        /// either step finds nothing.
        /// </summary>
        private KResourcePack GetBodyTypePacke()
        {
                       KResourcePack mdlPack = this.GetModelPack();
                       if (mdlPack == null)
                       {
                           return null;
                       }
                       KResourcePack bodyTypePack = ResourceHelper.Instance.GetBodyTypeRootpack(mdlPack);
                       return bodyTypePack;
        }
        /// <summary>
        /// Rebuilds the mesh and material trees from the children of resourcePack. Mesh packs go to
        /// the mesh tree and inspack packs go to the material tree; other types are skipped. For a
        /// non-null pack, a "Null" node is added first to the mesh tree, and with bFillFacePart the
        /// fixed face-lift meshes are added last.
        /// </summary>
        private void _FillMeshMtlTree(KResourcePack resourcePack,bool bFillFacePart)
        {
            this.advTree_Mesh.Nodes.Clear();
            this.advTree_Mtl.Nodes.Clear();
            if (resourcePack == null)
            {
                return;
            }

            // Its Tag is null, so picking it passes an empty path to ChangePartMeshAndMtl; the
            // search and HD filters treat the name "null" as always visible.
            Node node = new Node();
            node.Name = "Null";
            node.Text = node.Name;
            node.Tag = null;
            this.advTree_Mesh.Nodes.Add(node);

            //填mesh
            foreach (KResourcePack childpack in resourcePack.Nodes.Values)
            {
                Node childNode = new Node();

                childNode.Name = childpack.PackName;
                childNode.Text = childpack.PackName;
                childNode.Tag = childpack;
                // Nodes are added hidden when HD-only is on and the name has no "_hd", which is
                // the same rule the check box handler applies.
                if (this.m_bHDResourceOnly == true && childNode.Name.ToLower().Contains("_hd") == false)
                {
                    childNode.Visible = !this.m_bHDResourceOnly;
                }
                if (childpack.ResourceType == ResourceType.RES_MESH)
                {
                    this.advTree_Mesh.Nodes.Add(childNode);
                }
                else if (childpack.ResourceType == ResourceType.RES_INSPACK)
                {
                    this.advTree_Mtl.Nodes.Add(childNode);
                }
            }

            if (bFillFacePart == true)
            {
                _AddFaceLiftFaceToModelTree();
            }
        }

       /// <summary>
       /// Adds eight fixed face meshes to the mesh tree. names[i] is shown and newPaths[i] becomes
       /// the Tag, so the two lists must keep the same length and order. The Tag is a string, which
       /// advTree_Mesh_SelectedIndexChanged uses directly as the part path.
       /// </summary>
       private void _AddFaceLiftFaceToModelTree()
       {
           //脸是捏脸数据,可以捏脸的资源.

           List<string> names = new List<string>();
           names.Add("旧标准男可捏脸(m2_new_face)");
           names.Add("旧标准女可捏脸(f2_new_face)");
           names.Add("旧小男孩可捏脸(m1_new_face)");
           names.Add("旧小女孩可捏脸(f1_new_face)");
           names.Add("HD标准男可捏脸(m2_new_face_hd)");
           names.Add("HD标准女可捏脸(f2_new_face_hd)");
           names.Add("HD小男孩可捏脸(m1_new_face_hd)");
           names.Add("HD小女孩可捏脸(f1_new_face_hd)");
    
           List<string> newPaths = new List<string>();
           newPaths.Add("data\\source\\player\\M2\\部件\\m2_new_face.mesh");
           newPaths.Add("data\\source\\player\\F2\\部件\\f2_new_face.mesh");
           newPaths.Add("data\\source\\player\\M1\\部件\\m1_new_face.mesh");
           newPaths.Add("data\\source\\player\\F1\\部件\\f1_new_face.mesh");
           newPaths.Add("data\\source\\player\\M2\\部件\\m2_new_face_hd.mesh");
           newPaths.Add("data\\source\\player\\F2\\部件\\f2_new_face_hd.mesh");
           newPaths.Add("data\\source\\player\\M1\\部件\\m1_new_face_hd.mesh");
           newPaths.Add("data\\source\\player\\F1\\部件\\f1_new_face_hd.mesh");

           // The HD rule from _FillMeshMtlTree also applies here: only the last four names contain
           // "_hd", so the first four are hidden when HD-only is on.
           for (int i = 0; i < names.Count; ++i)
           {
               Node childNode = new Node();
               childNode.Name = names[i];
               childNode.Text = names[i];
               childNode.Tag = newPaths[i];

               if (this.m_bHDResourceOnly == true && childNode.Name.ToLower().Contains("_hd") == false)
               {
                   childNode.Visible = !this.m_bHDResourceOnly;
               }

               this.advTree_Mesh.Nodes.Add(childNode);
           }

       }

        /// <summary>
        /// Looks up the selected part's folder under the fixed part subfolder of the body-type
        /// pack, named after PartName. If no folder is found, the trees are still cleared by
        /// _FillMeshMtlTree.
        /// </summary>
        private void FillMeshMtlTree(PartTypeItem partTypeItem)
        {
            //加载当前目录下的mesh和材质
            KResourcePack bodyTypePack = this.GetBodyTypePacke();
            if (bodyTypePack == null)
            {
                return;
            }
                    //加载对应的mesh和材质，比如body只能加body
                    KResourcePack resourcePack = bodyTypePack.GetResourcePackByShellPath(bodyTypePack.PackName + "\\部件\\" + partTypeItem.PartName);
            // Face-lift nodes are added only for the face part.
            bool bFillFacePart = (partTypeItem.PartType == EnumPartType.EPT_Face ? true : false);
            _FillMeshMtlTree(resourcePack, bFillFacePart);
        }
        /// <summary>
        /// Part changes made by the form itself are ignored; a part picked by the user refills the
        /// trees for that part.
        /// </summary>
        private void comboBox_Part_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.m_bActorChanging == true)
            {
                return;
            }

            this._RefreshMeshAndMtl();
        }



        /// <summary>
        /// Handles a pick from the resource browser opened by buttonX_SelectFromNPC_Click. When Tag
        /// is non-null, Value is a KResourceInfo whose path is loaded; otherwise Value is converted
        /// to an int and loaded by index. The combos are then synced under m_bActorChanging, the
        /// trees are refilled and the new handle goes to the check tool.
        /// </summary>
        public void OnResouceSelectEvent(Object sender,ResourceSelectEventArgs e)
        {
            if (e.Tag != null)
            {
                //自定义资源
                KResourceInfo info = (KResourceInfo)e.Value;
                if (info == null)
                {
                    return;
                }
                ActorEditorCommandHelper.LoadFromFile(this.m_MovieActor, info.Path); 
            }
            else
            {
                int nIndex = Convert.ToInt32(e.Value);
                ActorEditorCommandHelper.LoadFromFile(this.m_MovieActor, nIndex);
            }
            // Set after loading and before syncing the combos, so the body-type and part handlers
            // do not load a second time.
            m_bActorChanging = true;
            this.SetBodyTypeComBoxIndexByMovieActor();
            this._RefreshMeshAndMtl();
            this.m_PlayerCheckToolPanel.OnChangeShowModelHandle(this.m_MovieActor.GetModelHandle(), this);
            m_bActorChanging = false;
        }

        /// <summary>
        /// Applies the picked mesh node to the selected part and then reads the labels and details
        /// back from the actor.
        /// </summary>
        private void advTree_Mesh_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.m_bActorChanging == true)
            {
                return;
            }

            if (this.m_MovieActor == null)
            {
                return;
            }
            if (this.advTree_Mesh.SelectedNode == null)
            {
                return;
            }
            PartTypeItem partTypeItem = this.comboBox_Part.SelectedItem as PartTypeItem;
            if (partTypeItem == null)
            {
                return;
            }

            string strPartFilePath = "";
            // A KResourcePack Tag is resolved to its resource path, and a string Tag from a
            // face-lift node is used as it is. Any other Tag, such as the null of the "Null" node,
            // leaves the path empty.
            Object oValue = this.advTree_Mesh.SelectedNode.Tag;
            if (oValue is KResourcePack)
            {
                KResourcePack ChildPack = (KResourcePack)this.advTree_Mesh.SelectedNode.Tag;
                
                KResourceInfo info = ResourceHelper.Instance.GetResource(ChildPack.ResourceType, ChildPack.ResourceID);
                if (info != null)
                {
                    strPartFilePath = info.Path;
                }

            }
            else if (oValue is String)
            {
                strPartFilePath = oValue as String;
            }

            ActorEditorCommandHelper.ChangePartMeshAndMtl(this.m_MovieActor, strPartFilePath, EnumResourceType.ERT_MESH, partTypeItem.PartType);
            this.UpdateLabel();
            this.UpdateDetailTree();
        }

        /// <summary>
        /// Applies the picked material pack to the selected part in the same way as the mesh
        /// handler.
        /// </summary>
        private void advTree_Mtl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.m_bActorChanging == true)
            {
                return;
            }
            if (this.m_MovieActor == null)
            {
                return;
            }
            if (this.advTree_Mtl.SelectedNode == null)
            {
                return;
            }
            // The Tag is cast directly, so every node in this tree must carry a KResourcePack;
            // only _FillMeshMtlTree adds nodes here.
            KResourcePack resourcePack = (KResourcePack)this.advTree_Mtl.SelectedNode.Tag;
            if (resourcePack == null)
            {
                return;
            }
            KResourceInfo info = ResourceHelper.Instance.GetResource(resourcePack.ResourceType, resourcePack.ResourceID);
            if (info == null)
            {
                return;
            }
            PartTypeItem partTypeItem = this.comboBox_Part.SelectedItem as PartTypeItem;
            if (partTypeItem == null)
            {
                return;
            }
            ActorEditorCommandHelper.ChangePartMeshAndMtl(this.m_MovieActor, info.Path, EnumResourceType.ERT_Inspack, partTypeItem.PartType);
            this.UpdateLabel();
            this.UpdateDetailTree();
        }

        /// <summary>
        /// Gives every other part a mesh that matches the current mesh name. An empty name clears
        /// the mesh of every other part. Otherwise a trailing "_hd.mesh" is stripped and
        /// remembered, and the text after the last underscore is cut off to get a prefix. Each
        /// other part's folder is then searched for the first mesh pack that starts with that
        /// prefix, and an HD source also needs "_hd.mesh" in the name.
        /// </summary>
        private void buttonX_loadSamePart_Click(object sender, EventArgs e)
        {
            bool isHDResource = false;
            PartTypeItem partTypeItem = this.comboBox_Part.SelectedItem as PartTypeItem;
            if (partTypeItem == null) return;

            KResourcePack bodyTypePack = this.GetBodyTypePacke();
            if (bodyTypePack == null) return;

            string meshName = Path.GetFileName(labelX_MeshName.Text);
            meshName = meshName.Trim();
            // The selected part keeps its own empty mesh; only the other parts are cleared.
            if (meshName == "")
            {
                foreach (KPartConfig partConfig in KActorEditorConfig.Instance.PartDictionary.Values)
                {
                    if (partConfig.m_PartType != partTypeItem.PartType)
                    {
                        ActorEditorCommandHelper.ChangePartMeshAndMtl(m_MovieActor, "", EnumResourceType.ERT_MESH, partConfig.m_PartType);
                    }
                }
                return;
            }


            //end with "_hd.mesh"
            meshName = meshName.ToLower();
            int len = meshName.Length;
            // For example, "abc_f2_body_hd.mesh" has length 19, so its last 8 characters are
            // "_hd.mesh" and the name becomes "abc_f2_body". Names shorter than 8 characters skip
            // this check.
            string tempString = len >= 8 ? meshName.Substring(len-8, 8) : "";
            if (tempString == "_hd.mesh")
            {
                //this mesh is a special one which only used for hd model.A resource naming rule issue.
                meshName = meshName.Substring(0, len - 8);
                isHDResource = true;
            }

            //choos the text before last token '_'
            int pos = meshName.LastIndexOf("_");
            if (pos != -1)
            {
                //nbHead_dasha001_f2_body => nbHead_dasha001_f2
                meshName = meshName.Remove(pos);
            }

            foreach (KPartConfig partConfig in KActorEditorConfig.Instance.PartDictionary.Values)
            {
                if (partConfig.m_PartType != partTypeItem.PartType)
                {
                    KResourcePack partPack = bodyTypePack.GetResourcePackByShellPath(bodyTypePack.PackName + "\\部件\\" + partConfig.m_Name);
                    if (partPack != null)
                    {
                        foreach (KResourcePack childpack in partPack.Nodes.Values)
                        {
                            //nbHead_dasha001_f2
                            if (childpack.ResourceType == ResourceType.RES_MESH && childpack.PackName.ToLower().IndexOf(meshName.ToLower()) == 0)
                            {
                                // A non-HD source accepts HD and non-HD matches, while an HD
                                // source accepts only names containing "_hd.mesh".
                                if (isHDResource == false || childpack.PackName.ToLower().IndexOf("_hd.mesh") != -1)
                                {
                                    KResourceInfo info = ResourceHelper.Instance.GetResource(childpack.ResourceType, childpack.ResourceID);
                                    if (info != null)
                                    {
                                        ActorEditorCommandHelper.ChangePartMeshAndMtl(this.m_MovieActor, info.Path, EnumResourceType.ERT_MESH, partConfig.m_PartType);
                                        // Only the first match per part is applied; if a match's
                                        // resource lookup fails, the search goes on to the next
                                        // child.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            this.UpdateLabel();
            this.UpdateDetailTree();

        }

        /// <summary>
        /// Opens a modeless resource browser for animation, ini and mesh resources over four fixed
        /// packs; the pick arrives in OnResouceSelectEvent. Each click creates a new browser and
        /// subscribes the handler again.
        /// </summary>
        private void buttonX_SelectFromNPC_Click(object sender, EventArgs e)
        {
            ResourceBrower resourceBrowerForm = new ResourceBrower(EngineLayer.atlEngine, EditorLayer.StartupPath, EditorLayer.RootDir);
            // EnableResource is indexed by the ResourceType value, so each cast picks the flag for
            // one type.
            resourceBrowerForm.EnableResource[(int)ResourceType.RES_ANIMATION] = true;
            resourceBrowerForm.EnableResource[(int)ResourceType.RES_ANIMATION_EX] = true;
            resourceBrowerForm.EnableResource[(int)ResourceType.RES_INI] = true;
            resourceBrowerForm.EnableResource[(int)ResourceType.RES_MESH] = true;
            resourceBrowerForm.EnableResourceTable = true;
            KResourcePack playerPack = ResourceHelper.Instance.GetResourcePackbyShellPath(@"Root\官方资源\主角模型");
            KResourcePack npcPack = ResourceHelper.Instance.GetResourcePackbyShellPath(@"Root\自定义资源\场景NPC");
            KResourcePack propPack = ResourceHelper.Instance.GetResourcePackbyShellPath(@"Root\官方资源\道具");
            KResourcePack weaponPack = ResourceHelper.Instance.GetResourcePackbyShellPath(@"Root\官方资源\武器");
            resourceBrowerForm.AddPack(playerPack, true);
            resourceBrowerForm.AddPack(propPack, true);
            resourceBrowerForm.AddPack(weaponPack, true);
            resourceBrowerForm.AddPack(npcPack, true);
            resourceBrowerForm.InitResourceBrower();
            resourceBrowerForm.SelectEvent += new ResouceSelectEvent(OnResouceSelectEvent);
            resourceBrowerForm.Show(this);
        }
        /// <summary>
        /// Writes the picked detail's color index into the material detail of the selected part
        /// (uint.MaxValue without a part) and then refreshes the detail window.
        /// </summary>
        private void advTree_Detail_AfterNodeSelect(object sender, AdvTreeNodeEventArgs e)
        {
            if (this.m_bActorChanging == true)
            {
                return;
            }
            if (e.Node == null)
            {
                return;
            }
            if (this.m_MovieActor == null)
            {
                return;
            }
            uint nPartType = uint.MaxValue;
            PartTypeItem partTypeItem = this.comboBox_Part.SelectedItem as PartTypeItem;
            if (partTypeItem != null)
            {
                nPartType = (uint)partTypeItem.PartType;
            }
            // Unboxing as int works because UpdateDetailTree stores an int in every detail node's
            // Tag.
            int nDetailColorIndex = (int)e.Node.Tag;
            KMaterialDetail materialDetail = new KMaterialDetail();
            // Channel -1 goes with the color index in the KMaterialDetail passed to
            // SetObjectProperty.
            materialDetail.m_nColorChannel = -1;
            materialDetail.m_nColorIndex = nDetailColorIndex;
            ActorEditorCommandHelper.SetObjectProperty(this.m_MovieActor, EnumPropertyType.EPT_MovieActor_MaterialDetail, nPartType, materialDetail);
  
            this._RefreshMtlDetailForm();
        }


        /// <summary>
        /// Returns the path of a .dat whose text has "data" at offset 16. If the file already has
        /// it, the input path comes back unchanged. Otherwise "data=" is inserted at offset 16 and
        /// the text is written to a sibling file with a "_correct" suffix, so face.dat becomes
        /// face_correct.dat.
        /// </summary>
        private string CorrectDAT(string strDatFileName)
        {
            string strDatFilePath = strDatFileName;

            // Read as ASCII, so each character index equals a byte offset in the file.
            StreamReader sw = new StreamReader(strDatFileName, Encoding.ASCII);
            String strDATString = sw.ReadToEnd();
            sw.Close();

            // The file needs at least 20 characters for this four-character check at offset 16.
            if (strDATString.Substring(16, 4) == "data")
            {
                return strDatFilePath;
            }
            strDATString = strDATString.Insert(16, "data=");

            string strDataExt = FileHelper.GetFileExt(strDatFileName).ToLower();
            string strDataDir = FileHelper.GetDirectory(strDatFileName);
            string strDataFilename = FileHelper.GetFileNameNoExt(strDatFileName);


            // The extension is lowercased, so FACE.DAT gives face_correct.dat in the same
            // directory, with the base name's case kept.
            strDatFilePath = strDataDir + "\\" + strDataFilename + "_correct." + strDataExt;

            // An existing corrected file is reused without rewriting, even if the source .dat has
            // changed since.
            if (System.IO.File.Exists(strDatFilePath))
            {
                return strDatFilePath;
            }

            //修正PV组提供的DAT内容格式
            FileStream fs = new FileStream(strDatFilePath, FileMode.Create);
            StreamWriter w = new StreamWriter(fs);
            w.Write(strDATString);
            w.Flush();
            w.Close();
            fs.Close();
            return strDatFilePath;
        }

        /// <summary>
        /// Turns a face-lift .dat into an .ini in the FaceData folder under SourcesDir by running
        /// the converter that matches the process bitness and waiting for it to exit. Returns the
        /// ini path when the exit code is 0. Returns an empty string for a non-.dat file, for a
        /// nonzero exit code (shown with the code) or for any exception (shown in full).
        /// </summary>
        private string ConvertDATToINI(string strDatFileName)
        {
            try
            {
                string strExt = FileHelper.GetFileExt(strDatFileName).ToLower();
                if (strExt != "dat")
                {
                    return "";
                }

                // Conversion uses the corrected copy, so the ini is named after it, for example
                // face_correct.ini when a fix was needed.
                strDatFileName = CorrectDAT(strDatFileName);

                string strINIFilePath = "";
                string strDatDir = FileHelper.GetDirectory(strDatFileName);
                string strDatFileNameNoExt = FileHelper.GetFileNameNoExt(strDatFileName);

                string strFaceLiftDataDir = EditorLayer.SourcesDir + "FaceData\\";
                if (Directory.Exists(strFaceLiftDataDir) == false)
                {
                    Directory.CreateDirectory(strFaceLiftDataDir);
                }

                // For example, face_correct.dat maps to SourcesDir + FaceData\face_correct.ini; a
                // later conversion with the same name writes to the same path.
                strINIFilePath = EditorLayer.SourcesDir + "FaceData\\"
                    + strDatFileNameNoExt + ".ini";

                string strApp = null;
                // A 64-bit process runs the X64 converter from the bin64 folder, and a 32-bit
                // process runs the one next to the startup path.
                if (Environment.Is64BitProcess)
                {
                    strApp = EditorLayer.StartupPath + "\\bin64\\FaceLiftDataConverterX64.exe";
                }
                else
                {
                    strApp = EditorLayer.StartupPath + "\\FaceLiftDataConverter.exe";
                }
                // Both paths are quoted so paths with spaces reach the converter as single
                // arguments.
                string args = "\"" + strDatFileName + "\" \"" + strINIFilePath + "\"";

                System.Diagnostics.Process pv = new System.Diagnostics.Process();
                pv.StartInfo.UseShellExecute = false;
                pv.StartInfo.CreateNoWindow = true;
                pv.StartInfo.Arguments = args;
                pv.StartInfo.FileName = strApp;
                pv.Start();
                // Blocks the UI thread until the converter finishes, so the exit code below is
                // final.
                pv.WaitForExit();

                int nExitCode = pv.ExitCode;
                if (nExitCode != 0)
                {
                    MessageBox.Show(String.Format("dat文件不正确，请重新选择。错误码:{0}", nExitCode));
                    return "";
                }

                return strINIFilePath;
            }
            catch (System.Exception e)
            {
                MessageBox.Show(e.ToString());
                return "";
            }
        }

        /// <summary>
        /// Returns true only when the file name of the actor's current face mesh contains
        /// "_new_face", ignoring case. button1_Click needs this before loading face data. Errors
        /// are shown and return false.
        /// </summary>
        private bool IsVailLoadFaceIni()
        {
            try
            {
                uint nPartType = (uint)EnumPartType.EPT_Face;
                string[] strPartFileArray = (String[])ActorEditorCommandHelper.GetObjectProperty(this.m_MovieActor, EnumPropertyType.EPT_MovieActor_Part, nPartType);
                string meshName = Path.GetFileName(strPartFileArray[0]);
                bool bIsContains = Helper.IsSubString("_new_face", meshName.ToLower());

                return bIsContains;
            }
            catch (System.Exception exc)
            {
                string strMsg = "KPlayerRedressForm::IsVailLoadFaceIni" + exc.ToString();
                MessageBox.Show(strMsg);
                return false;
            }
            
        }

        /// <summary>
        /// Checks, ignoring case, whether a path contains data\movie\facedata; errors are shown and
        /// return false.
        /// </summary>
        private bool IsValidFaceINIPath(string strPath)
        {
            try
            {
                bool bValid = false;
                string strPathKey = "data\\movie\\facedata";
                bValid = Helper.IsSubString(strPathKey, strPath.ToLower());
                return bValid;
            }
            catch (System.Exception exc)
            {
                string strMsg = "KPlayerRedressForm::IsValidFaceINIPath" + exc.ToString();
                MessageBox.Show(strMsg);
                return false;
            }
        }

        /// <summary>
        /// Loads a face definition for the actor. The current face mesh must be a _new_face mesh. A
        /// chosen .dat is converted to an ini first. Either way the path is made relative to the
        /// working directory, set as the actor's face-definition ini and shown in labelX5.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (this.IsVailLoadFaceIni() == false)
            {
                MessageBox.Show("当前脸模型不能导入自定义脸数据， 脸部 请选择 *_new_face.mesh ！", "提示");
                return;
            }

            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "捏脸数据(*.dat)|*.dat|自定义脸 (*.ini)|*.ini";
            openFileDialog.Multiselect = false;
            openFileDialog.FileName = "";
            DialogResult result = openFileDialog.ShowDialog();
            if (result != DialogResult.OK)
            {
                return;
            }

            string strLoadFilePath = openFileDialog.FileName;

            // Only a .dat extension, in any case, goes through the converter; an .ini is used as
            // it is.
            if (FileHelper.GetFileExt(strLoadFilePath).ToLower() == "dat")
            {
                string strINIFilePath = this.ConvertDATToINI(strLoadFilePath);
                if (strINIFilePath == "")
                {
                    return;
                }
                // The converter's ini path replaces the .dat, so only an ini path reaches the
                // actor.
                strLoadFilePath = FileHelper.GetRelativePath(EditorLayer.WorkingDir, strINIFilePath);                
            }
            else
            {
                strLoadFilePath = FileHelper.GetRelativePath(EditorLayer.WorkingDir, strLoadFilePath);
            }

            ActorEditorCommandHelper.SetObjectProperty(this.m_MovieActor, EnumPropertyType.EPT_Object_Actor_FaceDefIni, 0, strLoadFilePath);
            this.labelX5.Text = strLoadFilePath;
        }

        /// <summary>
        /// Joins m_strMeshFile onto RootDir and opens it in QModelEditorX64.exe, which is looked
        /// for one folder above the startup path, with "/o" before the file; launch errors are
        /// shown as a message.
        /// </summary>
        private void button_MtlDetail_Click(object sender, EventArgs e)
        {      
            try
            {
                string meshFilePath = this.labelX_MeshName.Text;
                string app =  EditorLayer.StartupPath;
                string file = Path.Combine(EditorLayer.RootDir, m_strMeshFile);
                string openEditorApp = Path.Combine(app, @"..\QModelEditor\QModelEditorX64.exe");
                string args = @"/o " +file;
                System.Diagnostics.Process.Start(openEditorApp, args);
            }
            catch (System.Exception exc)
            {
                MessageBox.Show(exc.Message);
            }
        }
        /// <summary>
        /// Sends the selected detail's color index, the part type (-1 without a part), the material
        /// label and the detail name to the material detail window, but only if that window exists
        /// and is not disposed. It reads advTree_Detail.SelectedNode, so it runs only after a
        /// detail node is selected.
        /// </summary>
        private void _RefreshMtlDetailForm()
        {
            int nColorIndex = (int)this.advTree_Detail.SelectedNode.Tag;
            
            int nPartType = -1;
            
            PartTypeItem partTypeItem = this.comboBox_Part.SelectedItem as PartTypeItem;
            if (partTypeItem != null)
            {
                nPartType = (int)partTypeItem.PartType;
            }
            
            string strDetailName = this.advTree_Detail.SelectedNode.Text;
            string strMtlName = this.label_MtlName.Text;
 

            if (this.m_mtlDetailForm != null)
            {
                if (this.m_mtlDetailForm.IsDisposed == false)
                {

                    this.m_mtlDetailForm.InitData(this.m_MovieActor, nPartType, nColorIndex, String.Copy(strMtlName), String.Copy(strDetailName));
                }
            }

        }


        //导出捏脸材质贴图
        private void button_ExportFaceLiftTexture_Click(object sender, EventArgs e)
        {
            // Attaches a temporary KGModelCLR to the actor's model handle, asks for a dds path and
            // exports the face-lift texture; a nonzero return is reported as failure.
            Int64 nModelHandle = m_MovieActor.GetModelHandle();
            // A handle of 0 means no model is loaded, and the export stops before any wrapper is
            // made.
            if (nModelHandle == 0)
            {
                MessageBox.Show("未载入任何模型！");
                return;
            }

            KGModelCLR model = new KGModelCLR();
            model.AttachModel(nModelHandle);

            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "dds文件(*.dds)|*.dds";
            saveFileDialog.FileName = "";
            DialogResult result = saveFileDialog.ShowDialog();
            if (result != DialogResult.OK)
            {
                return;
            }
            string strFileName = saveFileDialog.FileName;

            // The return code is the only success signal: 0 reports the saved path, and any other
            // value reports failure.
            int nRet = model.ExportFaceLiftTexture(strFileName);
            if (nRet != 0)
            {
                MessageBox.Show("导出失败，请检查路径或者模型不包含自定义脸型！");
            }
            else
            {
                MessageBox.Show("导出成功！已导出到" + strFileName);
            }

            // Releases the wrapper attached to the model handle above.
            model.ReleaseModel();

        }

        //导出捏脸材质模型
        private void button_ExportFaceMesh_Click(object sender, EventArgs e)
        {
            // Follows the same steps as the texture export, but saves the face mesh to a .mesh
            // file.
            Int64 nModelHandle = m_MovieActor.GetModelHandle();
            if (nModelHandle == 0)
            {
                MessageBox.Show("未载入任何模型！");
                return;
            }

            KGModelCLR model = new KGModelCLR();
            model.AttachModel(nModelHandle);

            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "mesh文件(*.mesh)|*.mesh";
            saveFileDialog.FileName = "";
            DialogResult result = saveFileDialog.ShowDialog();
            if (result != DialogResult.OK)
            {
                return;
            }
            string strFileName = saveFileDialog.FileName;

            int nRet = model.ExportFaceMesh(strFileName);
            if (nRet != 0)
            {
                MessageBox.Show("导出失败，请检查路径或者模型不包含自定义脸型！");
            }
            else
            {
                MessageBox.Show("导出成功！已导出到" + strFileName);
            }

            model.ReleaseModel();

        }

        /// <summary>
        /// Applies the HD-only setting to the existing mesh and material nodes without rebuilding
        /// them. Nodes named "null" or containing "_hd" are not touched. Other nodes are shown or
        /// hidden only if they also match the current search text, so nodes hidden by the search
        /// stay hidden.
        /// </summary>
        private void checkBox_HDResourceOnly_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkbox = sender as CheckBox;
            bool isChecked = checkbox.Checked;
            m_bHDResourceOnly = isChecked;
            string nodeName;
            foreach (Node node in this.advTree_Mesh.Nodes)
            {
                nodeName = node.Name.ToLower();
                // For example, with search "bo", turning HD-only off shows "body" again but leaves
                // "head" hidden.
                if (nodeName != "null" && nodeName.Contains("_hd") == false)
                {
                    if ((m_strSearchName == "") ||
                        (nodeName.Contains(m_strSearchName)))
                    {
                        node.Visible = !this.m_bHDResourceOnly;
                    }
                }
            }
            foreach (Node node in this.advTree_Mtl.Nodes)
            {
                nodeName = node.Name.ToLower();
                if (nodeName != "null" && nodeName.Contains("_hd") == false)
                {
                    if ((m_strSearchName == "") ||
                        (nodeName.Contains(m_strSearchName)))
                    {
                        node.Visible = !this.m_bHDResourceOnly;
                    }
                }
            }
        }

        /// <summary>
        /// Lowercased search text shared by the search handlers and the HD filter; empty means no
        /// name filter.
        /// </summary>
        private string m_strSearchName = "";
        /// <summary>
        /// Filters all three trees as the text changes; both sides are lowercased, so matching
        /// ignores case. Mesh and material nodes follow the HD-only rule in addition to the text,
        /// while detail nodes are checked only against the text.
        /// </summary>
        private void textBoxX_Search_TextChanged(object sender, EventArgs e)
        {
            m_strSearchName = this.textBoxX_Search.Text.ToLower();

            // Empty text shows every node in all three trees, including non-HD nodes while HD-only
            // is on.
            if (m_strSearchName == "")
            {
                foreach (Node node in this.advTree_Mesh.Nodes)
                {
                    node.Visible = true;
                }
                foreach (Node node in this.advTree_Mtl.Nodes)
                {
                    node.Visible = true;
                }
                foreach (Node node in this.advTree_Detail.Nodes)
                {
                    node.Visible = true;
                }
                return;
            }
            string nodeName;
            foreach (Node node in this.advTree_Mesh.Nodes)
            {
                nodeName = node.Name.ToLower();

                // For example, search "bo" shows "body_hd" and, with HD-only off, "body", hides
                // "head", and always keeps "null".
                if (nodeName == "null" || nodeName.Contains(m_strSearchName))
                {
                    if (nodeName != "null" && nodeName.Contains("_hd") == false)
                    {
                        node.Visible = !this.m_bHDResourceOnly;
                    }
                    else
                    {
                        node.Visible = true;
                    }
                }
                else
                {
                    node.Visible = false;
                }
            }
            foreach (Node node in this.advTree_Mtl.Nodes)
            {
                nodeName = node.Name.ToLower();

                if (nodeName == "null" || nodeName.Contains(m_strSearchName))
                {
                    if (nodeName != "null" && nodeName.Contains("_hd") == false)
                    {
                        node.Visible = !this.m_bHDResourceOnly;
                    }
                    else
                    {
                        node.Visible = true;
                    }
                }
                else
                {
                    node.Visible = false;
                }
            }
            foreach (Node node in this.advTree_Detail.Nodes)
            {
                nodeName = node.Name.ToLower();

                if (nodeName == "null" || nodeName.Contains(m_strSearchName))
                {
                    node.Visible = true;
                }
                else
                {
                    node.Visible = false;
                }
            }
        }

        /// <summary>
        /// Runs the same filtering as textBoxX_Search_TextChanged with the stored text instead of
        /// reading the text box, so nodes added by a later refill are filtered again.
        /// </summary>
        private void button_Search_Click(object sender, EventArgs e)
        {
            if (m_strSearchName == "")
            {
                foreach (Node node in this.advTree_Mesh.Nodes)
                {
                    node.Visible = true;
                }
                foreach (Node node in this.advTree_Mtl.Nodes)
                {
                    node.Visible = true;
                }
                foreach (Node node in this.advTree_Detail.Nodes)
                {
                    node.Visible = true;
                }
                return;
            }
            string nodeName;
            foreach (Node node in this.advTree_Mesh.Nodes)
            {
                nodeName = node.Name.ToLower();

                if (nodeName == "null" || nodeName.Contains(m_strSearchName))
                {

                    if (nodeName != "null" && nodeName.Contains("_hd") == false)
                    {
                        node.Visible = !this.m_bHDResourceOnly;
                    }
                    else
                    {
                        node.Visible = true;
                    }
                }
                else
                {
                    node.Visible = false;
                }
            }
            foreach (Node node in this.advTree_Mtl.Nodes)
            {
                nodeName = node.Name.ToLower();

                if (nodeName == "null" || nodeName.Contains(m_strSearchName))
                {
                    if (nodeName != "null" && nodeName.Contains("_hd") == false)
                    {
                        node.Visible = !this.m_bHDResourceOnly;
                    }
                    else
                    {
                        node.Visible = true;
                    }
                }
                else
                {
                    node.Visible = false;
                }
            }
            foreach (Node node in this.advTree_Detail.Nodes)
            {
                nodeName = node.Name.ToLower();

                if (nodeName == "null" || nodeName.Contains(m_strSearchName))
                {
                    node.Visible = true;
                }
                else
                {
                    node.Visible = false;
                }
            }
        }

        /// <summary>
        /// Opens the body-type picker modally. On OK its index goes to the combo, and if the index
        /// changes, comboBox_BodyType_SelectedIndexChanged loads that body type.
        /// </summary>
        private void button_SearchBodyType_Click(object sender, EventArgs e)
        {
            KPlayerBodyTypeSelectPanel bodyTypeSelectPanel = new KPlayerBodyTypeSelectPanel();
            bodyTypeSelectPanel.ShowDialog();
            if (bodyTypeSelectPanel.DialogResult == DialogResult.OK)
            {
                this.comboBox_BodyType.SelectedIndex = bodyTypeSelectPanel.m_bodyTypeIndex;
            }
        }
    }
}
