/*
 * Lets a user redress a movie actor: pick a body-type template, swap mesh and material resources
 * part by part, choose a material detail color, attach custom face and body definition files, and
 * export face data. Choosing a body type loads an MDL through ActorEditorCommandHelper, then
 * rebuilds the mesh, material and detail trees from the pack hierarchy that ResourceHelper
 * resolves. While the form re-syncs its own controls from the actor, m_bActorChanging is raised so
 * the SelectedIndexChanged handlers ignore those changes. When the model is replaced, the owning
 * KPlayerCheckTool gets the new handle with this form as sender, and the form then refreshes its
 * labels when PlotDataManager reports that a model load finished.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ResourcePack;
using System.IO;
using MovieEditor.ResourceExplorer;
using MovieEditor.DataLayer;
using AnimationTimeShaftControlLib;
using MovieEngineCLR;
using MovieEditor.BodyCustom;
namespace MovieEditor.ActorEditor
{
    public class KPlayerRedressForm : Form,IView
    {
        /// <summary>
        /// Material detail form that _RefreshMtlDetailForm re-initialises when it exists and is not
        /// disposed; this class only reads the field and never assigns it.
        /// </summary>
        private MaterialDetailForm m_mtlDetailForm = null;
        /// <summary>
        /// Lower-cased search text; empty means no name filter. The HD checkbox handler also reads
        /// it, so toggling HD only affects nodes that match the current search.
        /// </summary>
        private string m_strSearchName = "";
        /// <summary>
        /// Actor being edited; null until OnChangeMovieActor supplies one, and most handlers return
        /// early while it is null.
        /// </summary>
        private MovieEngineCLR.KGMovieActorCLR m_MovieActor;
        private KPlayerCheckTool m_PlayerCheckToolPanel;
        /// <summary>
        /// Mirrors checkBox_HDResourceOnly; read when trees are filled and when search filters run,
        /// to hide node names lacking "_hd".
        /// </summary>
        private bool m_bHDResourceOnly;
        /// <summary>
        /// Read by tree filling and the search filters to hide node names containing "_lod".
        /// </summary>
        private bool m_bHideLODResource;
        /// <summary>
        /// Raised around programmatic combo and tree updates so the selection handlers do not
        /// reload the actor or push changes back into it.
        /// </summary>
        private bool m_bActorChanging;
        /// <summary>
        /// True when the actor's template MDL lies under a body-type root pack; selects per-part
        /// tree filling over whole-pack filling and drives _EnableControl.
        /// </summary>
        private bool m_bIsMdl;
        /// <summary>
        /// Full mesh path of the selected part as last read by UpdateLabel; button_MtlDetail opens
        /// it in the model editor.
        /// </summary>
        private string m_strMeshFile;

        /// <summary>
        /// InitializeComponent must run first because InitCtl binds data sources to the combo boxes
        /// it creates. Binding can fire comboBox_BodyType_SelectedIndexChanged, but m_MovieActor is
        /// still null then, so that handler returns.
        /// </summary>
        public KPlayerRedressForm(KPlayerCheckTool PlayerCheckToolPanel)
        {
            InitializeComponent();
            m_PlayerCheckToolPanel = PlayerCheckToolPanel;
            InitCtl();

        }

        /// <summary>
        /// Entry point when another view switches the edited actor: stores it, syncs the body type
        /// combo and trees to it, then shows the custom face and body file paths read from the
        /// actor's properties, or empty paths when the actor is null.
        /// </summary>
        public void OnChangeMovieActor(MovieEngineCLR.KGMovieActorCLR MovieActor)
        {
            this.m_MovieActor = MovieActor;
            // Set before the combo is synced so comboBox_BodyType_SelectedIndexChanged does not
            // reload an MDL over the actor that was just supplied.
            m_bActorChanging = true;
            SetBodyTypeComBoxIndexByMovieActor();
            _RefreshMeshAndMtl();
            string _FaceIniPath = "";
            string _BodyIniPath = "";
            if (m_MovieActor != null)
            {
                _FaceIniPath = ActorEditorCommandHelper.GetObjectProperty(m_MovieActor, EnumPropertyType.EPT_Object_Actor_FaceDefIni, 0).ToString();
                _BodyIniPath = ActorEditorCommandHelper.GetObjectProperty(m_MovieActor, EnumPropertyType.EPT_Object_Actor_BodyDefIni, 0).ToString();
            }

            this.labelX_FaceDef.Text = "自定义脸:" + _FaceIniPath;
            this.labelX_BodyCustom.Text = "自定义体型:" + _BodyIniPath;
            m_bActorChanging = false;
        }

        /// <summary>
        /// Called by KPlayerCheckTool when the displayed model changes. A call whose sender is this
        /// form is the echo of this form's own notification and is ignored. Otherwise the form
        /// re-reads the current actor rather than the handle argument.
        /// </summary>
        public void OnChangeShowModelHandle(long nModelHandle, object Sender)
        {
            if (Sender == this)
                return;
            m_bActorChanging = true;
            SetBodyTypeComBoxIndexByMovieActor();
            _RefreshMeshAndMtl();
            m_bActorChanging = false;
        }

        /// <summary>
        /// Binds both combo boxes to the shared ReDressPanelData lists; body types first, parts
        /// second.
        /// </summary>
        private void InitCtl()
        {

            InitBodyType();
            InitPartType();
        }

        /// <summary>
        /// Items are KBodyTypeItem objects displayed by BodyTypeName; handlers cast SelectedItem
        /// back to that type.
        /// </summary>
        private void InitBodyType()
        {
            comboBox_BodyType.DataSource = ReDressPanelData.Instance.GetBodyTypeItemList();
            comboBox_BodyType.DisplayMember = "BodyTypeName";

        }

        /// <summary>
        /// Items are PartTypeItem objects displayed by PartName; their PartType is cast to uint to
        /// address a part in actor property calls.
        /// </summary>
        private void InitPartType()
        {
            comboBox_Part.DataSource = ReDressPanelData.Instance.GetPartTypeItemList();
            comboBox_Part.DisplayMember = "PartName";
        }

        /// <summary>
        /// Fixed mapping from six body-type names to MDL paths. The first four names are compared
        /// exactly and the two NPC ones ignore case, so "P080" and "p080" both map to P080.mdl. Any
        /// other name returns "", which makes the caller fall back to the path of the body type's
        /// inspack resource.
        /// </summary>
        private string _GetMDLFileNameByBodyType(string strBodyTypeName)
        {
            string mdlFileName = "";
            if (strBodyTypeName == "小女孩")
                mdlFileName = "data\\source\\player\\f1\\部件\\mdl\\f1.mdl";
            else if (strBodyTypeName == "标准女")
                mdlFileName = "data\\source\\player\\f2\\部件\\mdl\\f2.mdl";
            else if (strBodyTypeName == "小男孩")
                mdlFileName = "data\\source\\player\\m1\\部件\\mdl\\m1_player.mdl";
            else if (strBodyTypeName == "标准男")
                mdlFileName = "data\\source\\player\\m2\\部件\\mdl\\m2.mdl";
            else if (strBodyTypeName.Equals("p080", StringComparison.OrdinalIgnoreCase))
                mdlFileName = "data\\source\\NPC_source\\P080\\模型\\P080.mdl";
            else if (strBodyTypeName.Equals("p081", StringComparison.OrdinalIgnoreCase))
                mdlFileName = "data\\source\\NPC_source\\P081\\模型\\P081.mdl";
            return mdlFileName;
        }

        /// <summary>
        /// Returns string.Empty when the combo has no selection, so callers need not check for
        /// null.
        /// </summary>
        public string GetBodyTypeName()
        {
            KBodyTypeItem bodyTypeItem = (KBodyTypeItem)comboBox_BodyType.SelectedItem;
            if (bodyTypeItem == null) return string.Empty;
            return bodyTypeItem.BodyTypeName;
        }

        /// <summary>
        /// Loads a whole-body template when the user picks a body type: resolves the item's pack,
        /// finds its "MDL" child pack and the first inspack inside it, loads that file into the
        /// actor, then notifies the check tool and refreshes the trees. Every failed lookup returns
        /// early and leaves the trees empty.
        /// </summary>
        private void comboBox_BodyType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bActorChanging)
                return;
            if (m_MovieActor == null)
                return;
            KBodyTypeItem bodyTypeItem = (KBodyTypeItem)comboBox_BodyType.SelectedItem;
            if (bodyTypeItem == null)
                return;

            // Trees are cleared before any lookup, so an early return below leaves them empty
            // rather than showing parts of the previous body type.
            advTree_Mesh.Nodes.Clear();
            advTree_Mtl.Nodes.Clear();

            // An item without a pack makes the actor load from an empty path with flags 0; the
            // notification and refresh below still run for it.
            if (bodyTypeItem.Pack == null)
            {
                ActorEditorCommandHelper.LoadFromFile(m_MovieActor, "", 0);
            }
            else
            {
                KResourceInfo resInfo = ResourceHelper.Instance.GetResource(bodyTypeItem.Pack.ResourceType, bodyTypeItem.Pack.ResourceID);
                if (resInfo == null)
                    return;
                // The MDL pack is found by appending "\\MDL" to the body type's shell path; the
                // first inspack child in the Nodes dictionary's enumeration order is used.
                string strShellPath = resInfo.ShellPath;
                strShellPath += "\\MDL";
                KResourcePack mdlPack = ResourceHelper.Instance.GetResourcePackbyShellPath(strShellPath);
                if (mdlPack == null)
                    return;
                if (mdlPack.Nodes.Count < 1)
                    return;
                KResourcePack inspack = null;
                foreach (KResourcePack pack in mdlPack.Nodes.Values)
                {
                    if (pack.ResourceType == ResourcePack.ResourceType.ERT_Inspack)
                    {
                        inspack = pack;
                        break;
                    }
                }

                if (inspack == null)
                    return;
                KResourceInfo inspackInfo=ResourceHelper.Instance.GetResource(inspack.ResourceType,inspack.ResourceID);
                if (inspackInfo == null)
                    return;

                // A fixed path from _GetMDLFileNameByBodyType takes priority, and the inspack's
                // own path is used only when the name has no mapping.
                string strMdlFileName= _GetMDLFileNameByBodyType(bodyTypeItem.BodyTypeName);
                if (strMdlFileName == "")
                {
                    strMdlFileName = inspackInfo.Path;
                }
                // When ShowMdlSubModel is unchecked, load flag 2048 is passed instead of 0.
                int nLoadMDLFlags = 0;
                if (!checkBox_ShowMdlSubModel.Checked)
                {
                    nLoadMDLFlags = 2048;
                }
                ActorEditorCommandHelper.LoadFromFile(m_MovieActor,strMdlFileName, nLoadMDLFlags);
                // Called after the load so the actor's per-part info reflects the MDL before the
                // trees and labels read it.
                m_MovieActor.ForceSetPartInfoForMdl();
                // Controls are re-enabled only when leaving non-MDL mode; otherwise they already
                // match.
                if (m_bIsMdl == false)
                {
                    m_bIsMdl = true;
                    _EnableControl(m_bIsMdl);
                }
                
            }
            // This form is passed as sender so OnChangeShowModelHandle ignores the echo when the
            // check tool forwards the change back.
            long nModelHandle = m_MovieActor.GetModelHandle();
            m_PlayerCheckToolPanel.OnChangeShowModelHandle(nModelHandle, this);
            _RefreshMeshAndMtl();

        }

        /// <summary>
        /// Only the part combo, the face-load button and the load-same-part button follow MDL mode;
        /// all other controls stay enabled.
        /// </summary>
        private void _EnableControl(bool bEnable)
        {
            comboBox_Part.Enabled = bEnable;
            button_LoadFaceDef.Enabled = bEnable;
            buttonX_loadSamePart.Enabled = bEnable;
        }

        /// <summary>
        /// Selects the body type that matches the actor's template MDL and sets m_bIsMdl. Callers
        /// raise m_bActorChanging first, because setting SelectedIndex or SelectedItem here would
        /// otherwise trigger a reload in comboBox_BodyType_SelectedIndexChanged.
        /// </summary>
        private void SetBodyTypeComBoxIndexByMovieActor()
        {
            if (m_MovieActor == null)
                return;
            string strModelPath = (string)ActorEditorCommandHelper.GetObjectProperty(m_MovieActor, EnumPropertyType.EPT_Object_Actor_TemplateMDL, 0);
            KResourceInfo resInfo = ResourceHelper.Instance.GetResource(strModelPath);
            m_bIsMdl = false;
            // With no template path or an unknown resource, the first body type is selected and
            // MDL mode stays off.
            if (strModelPath == "" || resInfo==null)
            {
                comboBox_BodyType.SelectedIndex = 0;
            }
            else
            {
                
                KResourcePack resPack = ResourceHelper.Instance.GetResourcePackbyShellPath(resInfo.ShellPath);
                // The body-type root is found by walking up from the model's pack; a model outside
                // any body-type tree yields null.
                KResourcePack bodyTypRootPack = ResourceHelper.Instance.GetBodyTypeRootpack(resPack);
                if (bodyTypRootPack != null)
                {
                    m_bIsMdl = true;
                    // The combo item is looked up by the root pack's PackName, so the pack names
                    // and BodyTypeName values in ReDressPanelData must agree.
                    comboBox_BodyType.SelectedItem = ReDressPanelData.Instance.GetBodyTypeItem(bodyTypRootPack.PackName);
                }
                else
                {
                    // A model that is not under a body type clears both selections, so part-based
                    // actions find no PartTypeItem and return.
                    comboBox_BodyType.SelectedItem = null;
                    comboBox_Part.SelectedItem = null;
                    m_bIsMdl = false;
                }

            }
            _EnableControl(m_bIsMdl);
        }

        /// <summary>
        /// Shows the mesh and material file names of the selected part. With no part selected,
        /// UInt32.MaxValue is passed as the part index. The property returns a string array with
        /// the mesh path at index 0 and the material path at index 1; the labels show only file
        /// names, and m_strMeshFile keeps the full mesh path.
        /// </summary>
        private void UpdateLabel()
        {
            if(m_MovieActor==null)
                return;
            PartTypeItem partTypeItem = (PartTypeItem)comboBox_Part.SelectedItem;
            uint nPart = UInt32.MaxValue;
            if (partTypeItem != null)
            {
                nPart = (uint)partTypeItem.PartType;
            }
            string [] partInfo=(string[])ActorEditorCommandHelper.GetObjectProperty(m_MovieActor, EnumPropertyType.EPT_MovieActor_Part, nPart);
            labelX_MeshName.Text = Path.GetFileName(partInfo[0]);
            label_MtlName.Text = Path.GetFileName(partInfo[1]);
            m_strMeshFile = partInfo[0];
        }
        /// <summary>
        /// Rebuilds the trees from the actor's current state. In MDL mode it lists the selected
        /// part's resources; otherwise it lists the whole pack that holds the template MDL. Labels
        /// are blanked first, and the early returns skip UpdateLabel, so the labels stay blank when
        /// there is nothing to list.
        /// </summary>
        private void _RefreshMeshAndMtl()
        {
            labelX_MeshName.Text = "";
            label_MtlName.Text = "";
            if (m_bIsMdl)
            {
                PartTypeItem partTypeItem = (PartTypeItem)comboBox_Part.SelectedItem;
                if (partTypeItem == null)
                    return;
                FillMeshMtlTree(partTypeItem);
            }
            else
            {
                KResourcePack pack = GetModelPack();
                if (pack == null)
                    return;
     
                _FillMeshMtlTree(pack,false);
                
            }
            UpdateLabel();
            UpdateDetailTree();
        }

        /// <summary>
        /// Rebuilds the detail tree from the actor's material details for the selected part, or for
        /// part UInt32.MaxValue when none is selected. Entries with color index -1 add no node.
        /// Each node's Tag holds its color index, which advTree_Detail_AfterNodeSelect and
        /// _RefreshMtlDetailForm cast back to int. Any exception is shown in a message box instead
        /// of being propagated.
        /// </summary>
        private void UpdateDetailTree()
        {

            try
            {
                PartTypeItem partTypeItem = (PartTypeItem)comboBox_Part.SelectedItem;
                uint nPart = UInt32.MaxValue;
                if (partTypeItem != null)
                {
                    nPart = (uint)partTypeItem.PartType;
                }
                KMaterialDetailList mtlDetailList=(KMaterialDetailList)ActorEditorCommandHelper.GetObjectProperty(m_MovieActor, EnumPropertyType.EPT_MovieActor_MaterialDetails, nPart);
                // Cleared before the null check, so a null detail list leaves the tree empty
                // rather than stale.
                advTree_Detail.Nodes.Clear();
                if(mtlDetailList==null)
                    return;
                for (int i = 0; i < mtlDetailList.nMtlDetailNum; ++i)
                {
                    int nColorIndex = mtlDetailList.ColorIndexs[i];
                    string strDetailName=mtlDetailList.DetailNames[i];
                    if (nColorIndex == -1)
                    {
                        strDetailName = "未定义";
                    }
                    else
                    {
                        DevComponents.AdvTree.Node colorNode = new DevComponents.AdvTree.Node();
                        colorNode.Name = strDetailName;
                        colorNode.Text = strDetailName;
                        colorNode.Tag = nColorIndex;
                        // Only the display text gets the index-based placeholder, so an unnamed
                        // entry at i = 2 shows "未命名2" while its Name stays empty; the search
                        // filters match on Name.
                        if (strDetailName == "")
                            colorNode.Text = "未命名" + i.ToString();
                        advTree_Detail.Nodes.Add(colorNode);
                    }
 
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("KPlayerRedressForm::UpdateDetailTree " + ex.Message);
            }
        }

        /// <summary>
        /// Resolves the actor's template MDL path to a resource and then to the pack at its shell
        /// path; returns null at the first missing step, including an empty path.
        /// </summary>
        private KResourcePack GetModelPack()
        {
            if (m_MovieActor == null)
                return null;
            string strModelPath = (string)ActorEditorCommandHelper.GetObjectProperty(m_MovieActor, EnumPropertyType.EPT_Object_Actor_TemplateMDL, 0);
            if (strModelPath == "")
                return null;
            KResourceInfo resInfo = ResourceHelper.Instance.GetResource(strModelPath);
            if (resInfo == null)
                return null;
            KResourcePack resPack = ResourceHelper.Instance.GetResourcePackbyShellPath(resInfo.ShellPath);
            return resPack;
            
        }

        /// <summary>
        /// Climbs from the model's pack to its body-type root pack; null when there is no model
        /// pack or the model is not under a body-type tree.
        /// </summary>
        private KResourcePack GetBodyTypePacke()
        {
            KResourcePack resPack = GetModelPack();
             if (resPack == null)
                return null;
             KResourcePack bodyTypRootPack = ResourceHelper.Instance.GetBodyTypeRootpack(resPack);
            return bodyTypRootPack;
        }
        /// <summary>
        /// Lists a pack's direct children: mesh packs go into the mesh tree, material packs into
        /// the material tree, and other nodes are disposed. Passing bClear false appends, which
        /// FillMeshMtlTree uses to add extra packs. A "Null" node with a null Tag is added first on
        /// every call, so selecting it sends an empty mesh path for the part.
        /// </summary>
        private void _FillMeshMtlTree(KResourcePack resourcePack,bool bFillFacePart, bool bClear=true)
        {
            if (bClear)
            {
                advTree_Mesh.Nodes.Clear();
                advTree_Mtl.Nodes.Clear();
            }
            if (resourcePack == null)
                return;
            DevComponents.AdvTree.Node nullMeshNode= new DevComponents.AdvTree.Node();
            nullMeshNode.Name = "Null";
            nullMeshNode.Text = nullMeshNode.Name;
            nullMeshNode.Tag = null;
            advTree_Mesh.Nodes.Add(nullMeshNode);
            foreach (KResourcePack pack in resourcePack.Nodes.Values)
            {
                DevComponents.AdvTree.Node node = new DevComponents.AdvTree.Node();
                node.Name = pack.PackName;
                node.Text = pack.PackName;
                node.Tag = pack;
                // HD filtering hides names whose lower-cased form lacks "_hd": "m2_coat_hd.mesh"
                // stays visible and "m2_coat.mesh" is hidden.
                if (m_bHDResourceOnly)
                {
                    if (node.Name.ToLower().Contains("_hd") == false)
                        node.Visible = m_bHDResourceOnly ? false : true;
                }
                if (m_bHideLODResource)
                {
                    if (node.Name.ToLower().Contains("_lod") == true)
                        node.Visible = m_bHideLODResource ? false : true;
                }

                // The node's Tag keeps the KResourcePack so the selection handlers can look up its
                // resource path.
                if (pack.ResourceType == ResourcePack.ResourceType.ERT_MESH || pack.ResourceType == ResourcePack.ResourceType.ERT_MESH)
                    advTree_Mesh.Nodes.Add(node);
                else if (pack.ResourceType == ResourcePack.ResourceType.ERT_MTL)
                    advTree_Mtl.Nodes.Add(node);
                else
                    node.Dispose();
            }
            // The face-lift entries come after the pack's own meshes in the mesh tree.
            if (bFillFacePart == true)
            {
                _AddFaceLiftFaceToModelTree();
            }
        }

        /*********************
         *捏脸脸型对应部件
         **********************/
        private void _AddFaceLiftFaceToModelTree()
        {
            // Two parallel lists matched by index: display names and twelve file paths. The last
            // four paths are .mdl files and the rest .mesh files. Node tags hold these path
            // strings rather than packs, which advTree_Mesh_SelectedIndexChanged handles in its
            // string branch. Under the HD filter the four "旧" entries are hidden, because their
            // names lack "_hd".
            List<string> names = new List<string>();
            names.Add("旧标准男可捏脸(m2_new_face)");
            names.Add("旧标准女可捏脸(f2_new_face)");
            names.Add("旧小男孩可捏脸(m1_new_face)");
            names.Add("旧小女孩可捏脸(f1_new_face)");
            names.Add("HD标准男可捏脸(m2_new_face_hd)");
            names.Add("HD标准女可捏脸(f2_new_face_hd)");
            names.Add("HD小男孩可捏脸(m1_new_face_hd)");
            names.Add("HD小女孩可捏脸(f1_new_face_hd)");
            names.Add("Meta标准男可捏脸(M2_meta_face_hd)");
            names.Add("Meta标准女可捏脸(f2_meta_face_hd)");
            names.Add("Meta小男孩可捏脸(m1_meta_face_hd)");
            names.Add("Meta小女孩可捏脸(f1_meta_face_hd)");

            List<string> pathes = new List<string>();
            pathes.Add("data\\source\\player\\M2\\部件\\m2_new_face.mesh");
            pathes.Add("data\\source\\player\\F2\\部件\\f2_new_face.mesh");
            pathes.Add("data\\source\\player\\M1\\部件\\m1_new_face.mesh");
            pathes.Add("data\\source\\player\\F1\\部件\\f1_new_face.mesh");
            pathes.Add("data\\source\\player\\M2\\部件\\m2_new_face_hd.mesh");
            pathes.Add("data\\source\\player\\F2\\部件\\f2_new_face_hd.mesh");
            pathes.Add("data\\source\\player\\M1\\部件\\m1_new_face_hd.mesh");
            pathes.Add("data\\source\\player\\F1\\部件\\f1_new_face_hd.mesh");
            pathes.Add("data\\source\\player\\M2\\部件\\M2_meta_face_hd.mdl");
            pathes.Add("data\\source\\player\\F2\\部件\\f2_meta_face_hd.mdl");
            pathes.Add("data\\source\\player\\M1\\部件\\m1_meta_face_hd.mdl");
            pathes.Add("data\\source\\player\\F1\\部件\\f1_meta_face_hd.mdl");
            for (int i = 0; i < names.Count;i++ )
            {
                DevComponents.AdvTree.Node node = new DevComponents.AdvTree.Node();
                node.Name = names[i];
                node.Text = names[i];
                node.Tag = pathes[i];
                if (m_bHDResourceOnly)
                {
                    if (node.Name.ToLower().Contains("_hd") == false)
                        node.Visible = m_bHDResourceOnly ? false : true;
                }
                if (m_bHideLODResource)
                {
                    if (node.Name.ToLower().Contains("_lod") == true)
                        node.Visible = m_bHideLODResource ? false : true;
                }

                advTree_Mesh.Nodes.Add(node);

            }
        }

        /// <summary>
        /// MDL-mode filling for one part. It lists the sub-pack
        /// "&lt;root&gt;\\部件\\&lt;PartName&gt;" under the body-type root, adds the face-lift
        /// entries for the face part, then appends children of two extra packs named
        /// "&lt;PartName&gt;-&lt;root PackName&gt;" under the 护甲 and 外装 roots; for example, part
        /// "Hat" with root "m2" looks up "Hat-m2". Returns without touching the trees when there is
        /// no body-type root.
        /// </summary>
        private void FillMeshMtlTree(PartTypeItem partTypeItem)
        {

            KResourcePack resourcePack = GetBodyTypePacke();
            if (resourcePack == null)
                return;


            KResourcePack subResourcePack = resourcePack.GetResourcePackByShellPath(resourcePack.PackName + "\\部件\\" + partTypeItem.PartName);
            bool bFacePart = (partTypeItem.PartType == EnumPartType.EPT_Face);
            // This call clears both trees; the two extra packs below are appended with bClear
            // false. A missing sub-pack still clears the trees and then adds nothing.
            _FillMeshMtlTree(subResourcePack,bFacePart);
            string helmetTexturePath = partTypeItem.PartName + "-" + resourcePack.PackName;
            KResourcePack ResourcePackEx = ResourceHelper.Instance.GetResourcePackbyShellPath("Root\\表现资源\\护甲\\" + helmetTexturePath);
            if (ResourcePackEx != null)
            {
                _FillMeshMtlTree(ResourcePackEx,false, false);
            }
            KResourcePack ResourcePackEx1 = ResourceHelper.Instance.GetResourcePackbyShellPath("Root\\表现资源\\外装\\" + helmetTexturePath);
            if (ResourcePackEx1 != null)
            {
                _FillMeshMtlTree(ResourcePackEx1, false, false);
            }

            

        }

        /// <summary>
        /// Re-lists resources for the newly selected part unless the form is syncing itself.
        /// </summary>
        private void comboBox_Part_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bActorChanging)
                return;
            _RefreshMeshAndMtl();
        }

        /// <summary>
        /// Handler for ResourceBrower selections. With a non-null Tag, Value is a KResourceInfo
        /// whose path is loaded; otherwise Value is converted to an int item id and loaded by id.
        /// Either way the form then re-syncs the body type and trees and notifies the check tool.
        /// m_MovieActor must be set before the browser is used.
        /// </summary>
        public void OnResouceSelectEvent(object sender, ResourceSelectEventArgs e)
        {
            if (e.Tag != null)
            {
                KResourceInfo resourceInfo = (KResourceInfo)e.Value;
                if (resourceInfo == null)
                    return;
                ActorEditorCommandHelper.LoadFromFile(m_MovieActor, resourceInfo.Path, 0);
            }
            else  //捏脸，无资源树
            {
                int nItemId = Convert.ToInt32(e.Value);
                ActorEditorCommandHelper.LoadFromFile(m_MovieActor, nItemId);
               
            }
            
           
            // The flag is raised only after loading, because the sync below sets combo selections
            // whose handlers would otherwise reload the body type.
            m_bActorChanging = true;
            SetBodyTypeComBoxIndexByMovieActor();
            _RefreshMeshAndMtl();                  
            m_PlayerCheckToolPanel.OnChangeShowModelHandle(m_MovieActor.GetModelHandle(), this);
            m_bActorChanging = false;
            
        }

        /// <summary>
        /// Applies the selected mesh node to the selected part. A pack tag supplies the resource
        /// path and its ColorID, a string tag from the face-lift list supplies a path with color 0,
        /// and the "Null" node's null tag leaves an empty path. Labels are not refreshed here;
        /// UpdateView does that when the engine reports the model load finished.
        /// </summary>
        private void advTree_Mesh_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bActorChanging)
                return;
            if (m_MovieActor == null)
                return;
            if (advTree_Mesh.SelectedNode == null)
                return;
            PartTypeItem partTypeItem = (PartTypeItem)comboBox_Part.SelectedItem;
            if (partTypeItem == null)
                return;
            string meshFile="";
            int nTextureColorId = 0;
            object obj = advTree_Mesh.SelectedNode.Tag;
            if (obj is KResourcePack)
            {
                KResourcePack resMTLPack = (KResourcePack)advTree_Mesh.SelectedNode.Tag;
                KResourceInfo resInfo = ResourceHelper.Instance.GetResource(resMTLPack.ResourceType, resMTLPack.ResourceID);
                if (resInfo != null)
                {
                    meshFile = resInfo.Path;
                    nTextureColorId = resInfo.ColorID;
                }
            }
            else if (obj is string)
            {
                meshFile = obj as string;
            }
            ActorEditorCommandHelper.ChangePartMeshAndMtl(m_MovieActor, meshFile, EnumResourceType.ERT_MESH, partTypeItem.PartType, nTextureColorId);
        }

        /// <summary>
        /// Applies the selected material pack to the selected part as an inspack resource with
        /// color 0, then refreshes the labels and the detail list right away.
        /// </summary>
        private void advTree_Mtl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bActorChanging)
                return;
            if (m_MovieActor == null)
                return;
            if (advTree_Mtl.SelectedNode == null)
                return;
            KResourcePack resMTLPack=(KResourcePack)advTree_Mtl.SelectedNode.Tag;
            if(resMTLPack==null)
                return;
            KResourceInfo resInfo=ResourceHelper.Instance.GetResource(resMTLPack.ResourceType,resMTLPack.ResourceID);
            if(resInfo==null)
                return;
            PartTypeItem partTypeItem = (PartTypeItem)comboBox_Part.SelectedItem;
            if (partTypeItem == null)
                return;

            ActorEditorCommandHelper.ChangePartMeshAndMtl(m_MovieActor, resInfo.Path, EnumResourceType.ERT_Inspack, partTypeItem.PartType, 0);
            UpdateLabel();
            UpdateDetailTree();
        }

        /*点击 “使用相应部件 按钮***/
        private void buttonX_loadSamePart_Click(object sender, EventArgs e)
        {
            // Copies the current part's mesh family to every other part. The base name comes from
            // the mesh label: "m2_coat_01_hd.mesh" is lower-cased, loses "_hd.mesh" (setting bHd),
            // then loses everything from its last "_", leaving "m2_coat". Each other part then
            // takes the first mesh in its pack whose name starts with "m2_coat" and, when bHd is
            // set, contains "_hd.mesh".
            bool bHd = false;
            PartTypeItem partTypeItem = (PartTypeItem)comboBox_Part.SelectedItem;
            if (partTypeItem == null)
                return;
            KResourcePack bodyTypeResPack = GetBodyTypePacke();
            if (bodyTypeResPack == null)
                return;
            string meshName = Path.GetFileName(labelX_MeshName.Text);
            meshName = meshName.Trim();
            // With no mesh on the current part, every other part is set to an empty mesh path
            // instead.
            if (meshName == "")
            {
                foreach (var item in KActorEditorConfig.Instance.PartDictionary.Values)
                {
                    if (item.m_PartType != partTypeItem.PartType)
                    {
                        ActorEditorCommandHelper.ChangePartMeshAndMtl(m_MovieActor, "", EnumResourceType.ERT_MESH, item.m_PartType, 0);
                    }
                }
                return;
            }
            meshName = meshName.ToLower();
            int len = meshName.Length;
            // The length check keeps Substring from going out of range on names shorter than eight
            // characters.
            if (len >= 8 && meshName.Substring(len - 8, 8) == "_hd.mesh")
            {
                meshName = meshName.Substring(0, len - 8);
                bHd = true;
            }
            // A name without "_" is used whole as the prefix.
            int nPos=meshName.LastIndexOf("_");
            if (nPos!=-1)
            {
                meshName=meshName.Remove(nPos);
            }
            foreach (var item in KActorEditorConfig.Instance.PartDictionary.Values)
            {
                if (item.m_PartType != partTypeItem.PartType)
                {
                    KResourcePack subResourcePack = bodyTypeResPack.GetResourcePackByShellPath(bodyTypeResPack.PackName + "\\部件\\" + item.m_Name);
                    if (subResourcePack != null)
                    {
                        foreach (KResourcePack pack in subResourcePack.Nodes.Values)
                        {
                            if (pack.ResourceType == ResourcePack.ResourceType.ERT_MESH && pack.PackName.ToLower().IndexOf(meshName.ToLower()) == 0)
                            {
                                if ((!bHd) || pack.PackName.ToLower().IndexOf("_hd.mesh") != -1)
                                {
                                    KResourceInfo resInfo = ResourceHelper.Instance.GetResource(pack.ResourceType, pack.ResourceID);
                                    if (resInfo != null)
                                    {
                                        ActorEditorCommandHelper.ChangePartMeshAndMtl(m_MovieActor, resInfo.Path, EnumResourceType.ERT_MESH, item.m_PartType, 0);
                                        // Only the first match per part is applied, so the order
                                        // of the part pack's Nodes dictionary decides between
                                        // several candidates.
                                        break;
                                    }
                                }
                            }

                        }
                    }

                }

            }
            // Labels and details are refreshed only on the matching path; the empty-mesh branch
            // returns before reaching them.
            UpdateLabel();
            UpdateDetailTree();
        }

        /// <summary>
        /// Opens a modeless resource browser owned by this form, limited to the enabled resource
        /// types (including index 11) and six root packs. Picks arrive through
        /// OnResouceSelectEvent. Each click builds a new browser with its own subscription.
        /// </summary>
        private void buttonX_SelectFromNPC_Click(object sender, EventArgs e)
        {
            ResourceBrower rsBrower = new ResourceBrower(EngineLayer.atlEngine,EditorLayer.StartupPath,EditorLayer.RootDir);
            rsBrower.EnableResource[(int)ResourcePack.ResourceType.ERT_ANI] = true;
            rsBrower.EnableResource[(int)ResourcePack.ResourceType.ERT_MDL] = true;
            rsBrower.EnableResource[11] = true;
            rsBrower.EnableResource[(int)ResourcePack.ResourceType.ERT_MESH] = true;
            rsBrower.EnableResource[(int)ResourcePack.ResourceType.ERT_Inspack] = true;
            rsBrower.EnableResourceTable = true;
            KResourcePack mainRolePack = ResourceHelper.Instance.GetResourcePackbyShellPath("Root\\官方资源\\主角模型");
            KResourcePack numPack = ResourceHelper.Instance.GetResourcePackbyShellPath("Root\\自定义资源\\场景NPC");
            KResourcePack propPack = ResourceHelper.Instance.GetResourcePackbyShellPath("Root\\官方资源\\道具");
            KResourcePack weaponPack = ResourceHelper.Instance.GetResourcePackbyShellPath("Root\\官方资源\\武器");
            KResourcePack effectPack = ResourceHelper.Instance.GetResourcePackbyShellPath("Root\\官方资源\\特效挂件");
            KResourcePack biaoxianPack = ResourceHelper.Instance.GetResourcePackbyShellPath("Root\\表现资源");
            rsBrower.AddPack(mainRolePack, true);
            rsBrower.AddPack(numPack, true);
            rsBrower.AddPack(propPack, true);
            rsBrower.AddPack(weaponPack, true);
            rsBrower.AddPack(effectPack, true);
            rsBrower.AddPack(biaoxianPack, true);
            rsBrower.InitResourceBrower();
            rsBrower.SelectEvent+=new ResourceExplorer.ResouceSelectEvent(OnResouceSelectEvent);
            rsBrower.Show(this);
        }

        /// <summary>
        /// Writes the chosen color index into the selected part's material detail, with color
        /// channel -1, then pushes the selection to the detail form. The node Tag must be the int
        /// set by UpdateDetailTree.
        /// </summary>
        private void advTree_Detail_AfterNodeSelect(object sender, DevComponents.AdvTree.AdvTreeNodeEventArgs e)
        {
            if (m_bActorChanging)
                return;
            if (e.Node == null)
                return;
            if (m_MovieActor == null)
                return;
            uint nPart = UInt32.MaxValue;
            PartTypeItem partTypeItem = (PartTypeItem)comboBox_Part.SelectedItem;
            if (partTypeItem != null)
            {
                nPart = (uint)partTypeItem.PartType;
            }
            int nIndex = (int)e.Node.Tag;
            KMaterialDetail materialDetail = new KMaterialDetail();
            materialDetail.m_nColorChannel = -1;
            materialDetail.m_nColorIndex= nIndex;
            ActorEditorCommandHelper.SetObjectProperty(m_MovieActor, EnumPropertyType.EPT_MovieActor_MaterialDetail, nPart, materialDetail);
            _RefreshMtlDetailForm();
            
        }
        /// <summary>
        /// Reads the whole file as ASCII and returns it unchanged when characters 16 to 19 read
        /// "data". Otherwise it inserts "data=" at offset 16 and writes the result beside the input
        /// as "&lt;name&gt;_correct.&lt;ext&gt;" with the extension lower-cased; for example,
        /// "C:\\f\\a.DAT" becomes "C:\\f\\a_correct.dat". An existing corrected file is returned as
        /// is, without being rewritten.
        /// </summary>
        private string CorrectDAT(string strDatFileName)
        {
            string strCorrectFile = strDatFileName;
            string strSourceContent = string.Empty;
            using (StreamReader sr = new StreamReader(strDatFileName, Encoding.ASCII)) //从文件读取
            {
                strSourceContent = sr.ReadToEnd();
            }
            string sCompareContent = strSourceContent.Substring(16, 4);

            if (sCompareContent == "data")
            {
                return strCorrectFile;
            }
            else
            {
                strSourceContent = strSourceContent.Insert(16, "data=");

                string sExtFileName = FileHelper.GetFileExt(strDatFileName).ToLower();
                string sFilePath = FileHelper.GetDirectory(strDatFileName);
                string sFileName = FileHelper.GetFileNameNoExt(strDatFileName);
                strCorrectFile = sFilePath + "\\" + sFileName + "_correct." + sExtFileName;
                if (File.Exists(strCorrectFile) == true)
                {
                    return strCorrectFile;
                }

                using (FileStream fs = new FileStream(strCorrectFile, FileMode.Create))
                {
                    using (StreamWriter sw = new StreamWriter(fs))
                    {
                        //开始写入
                        sw.Write(strSourceContent);
                        //清空缓冲区
                        sw.Flush();
                    }
                }
            }
            return strCorrectFile;

        }

        /// <summary>
        /// Converts face-lift .dat data to .ini by running the external converter with the quoted
        /// arguments: input, output, and "KFACE". Output goes to SourcesDir + "FaceData\\" + the
        /// input name + ".ini", and the folder is created when missing. The call blocks until the
        /// process exits. Any other extension, a nonzero exit code or an exception returns "",
        /// which callers treat as failure.
        /// </summary>
        private string ConvertDATToINI(string strDatFileName)
        {
            try
            {
                string sExtFileName = FileHelper.GetFileExt(strDatFileName).ToLower();
                if (sExtFileName != "dat")
                {
                    return "";
                }
                string strConvertFile = "";
                string sFilePath = FileHelper.GetDirectory(strDatFileName);
                string sFileName = FileHelper.GetFileNameNoExt(strDatFileName);
                string sConvertPath = EditorLayer.SourcesDir + "FaceData\\";
                if (!Directory.Exists(sConvertPath))
                {
                    Directory.CreateDirectory(sConvertPath);
                }
                strConvertFile = EditorLayer.SourcesDir + "FaceData\\"  + sFileName + ".ini";

                string strConvertExePath = null;
                // The 64-bit process runs the converter from bin64 and the 32-bit process runs the
                // one beside the startup path.
                if (System.Environment.Is64BitProcess)
                {
                    strConvertExePath = EditorLayer.StartupPath + "\\bin64\\FaceLiftDataConverterX64.exe";
                }
                else
                {
                    strConvertExePath = EditorLayer.StartupPath + "\\FaceLiftDataConverter.exe";
                }
                string sArgumentsContent = "\"" + strDatFileName + "\" " + "\"" + strConvertFile + "\" " + "\"KFACE\"";

                Process ExportProcess = new Process
                {
                    StartInfo = { UseShellExecute = false, CreateNoWindow = true, Arguments = sArgumentsContent, FileName = strConvertExePath }
                };
                ExportProcess.Start();
                ExportProcess.WaitForExit();

                int nErrorCode = ExportProcess.ExitCode;
                if (nErrorCode != 0)
                {
                    MessageBox.Show(string.Format("dat文件不正确，请重新选择。错误码:{0}", nErrorCode));
                    return "";
                }

                return strConvertFile;
            }
            catch (System.Exception e)
            {
                MessageBox.Show(e.ToString());
                return "";
            }

        }

        /// <summary>
        /// Same pipeline as ConvertDATToINI for meta faces: accepts only .ini, writes SourcesDir +
        /// "MetaFaceData\\" + name + ".json", and passes "KMETAFACE" as the mode argument. An empty
        /// string again signals failure.
        /// </summary>
        private string ConvertINIToJson(string strDatFileName)
        {
            try
            {
                string sExtFileName = FileHelper.GetFileExt(strDatFileName).ToLower();
                if (sExtFileName != "ini")
                {
                    return "";
                }
                string strConvertFile = "";
                string sFilePath = FileHelper.GetDirectory(strDatFileName);
                string sFileName = FileHelper.GetFileNameNoExt(strDatFileName);
                string sConvertPath = EditorLayer.SourcesDir + "MetaFaceData\\";
                if (!Directory.Exists(sConvertPath))
                {
                    Directory.CreateDirectory(sConvertPath);
                }
                strConvertFile = EditorLayer.SourcesDir + "MetaFaceData\\"  + sFileName + ".json";

                string strConvertExePath = null;
                if (System.Environment.Is64BitProcess)
                {
                    strConvertExePath = EditorLayer.StartupPath + "\\bin64\\FaceLiftDataConverterX64.exe";
                }
                else
                {
                    strConvertExePath = EditorLayer.StartupPath + "\\FaceLiftDataConverter.exe";
                }
                string sArgumentsContent = "\"" + strDatFileName + "\" " + "\"" + strConvertFile + "\" " + "\"KMETAFACE\"";

                Process ExportProcess = new Process
                {
                    StartInfo = { UseShellExecute = false, CreateNoWindow = true, Arguments = sArgumentsContent, FileName = strConvertExePath }
                };
                ExportProcess.Start();
                ExportProcess.WaitForExit();

                int nErrorCode = ExportProcess.ExitCode;
                if (nErrorCode != 0)
                {
                    MessageBox.Show(string.Format("ini文件不正确，请重新选择。错误码:{0}", nErrorCode));
                    return "";
                }

                return strConvertFile;
            }
            catch (System.Exception e)
            {
                MessageBox.Show(e.ToString());
                return "";
            }

        }

        //检查是否可以加载
        private int IsVailLoadFaceIni()
        {
            // Classifies the face part's current mesh name: 0 when it contains "_new_face", 1 when
            // it contains "_meta_face" (this check runs last and overrides), and -1 otherwise or
            // on an exception. For example, "f2_meta_face_hd.mdl" gives 1 and
            // "m2_new_face_hd.mesh" gives 0.
            int isVail = -1; 
            try
            {
                uint nPart = 8;//脸部
                string[] partInfo = (string[])ActorEditorCommandHelper.GetObjectProperty(m_MovieActor, EnumPropertyType.EPT_MovieActor_Part, nPart);
                string meshName = Path.GetFileName(partInfo[0]);

                isVail = Helper.IsSubString("_new_face", meshName.ToLower()) ? 0 : -1;
                isVail = Helper.IsSubString("_meta_face", meshName.ToLower()) ? 1 : isVail;

                return isVail;
            }
            catch (System.Exception e)
            {
                MessageBox.Show("KPlayerRedressForm::IsVailLoadFaceIni" + e.ToString());
                return isVail;

            }
        }
        /// <summary>
        /// True when the lower-cased path contains "data\\movie\\facedata"; exceptions are shown
        /// and yield false.
        /// </summary>
        private bool IsValidFaceINIPath(string strPath)
        {
            try
            {
                return Helper.IsSubString("data\\movie\\facedata", strPath.ToLower());
            }
            catch (System.Exception e)
            {
                MessageBox.Show("KPlayerRedressForm::IsValidFaceINIPath" + e.ToString());
                return false;
            }
        }
        /*载入自定义脸 事件*/
        private void button1_Click(object sender, EventArgs e)
        {
            // Wired to button_LoadFaceDef. Mode 0 accepts .dat or .ini, converts .dat to .ini, and
            // stores the result in FaceDefIni. Mode 1 accepts .ini or .json, converts .ini to
            // .json, and stores the result in MetaFaceDefJson. Stored paths are made relative to
            // WorkingDir. Cancelling the dialog or a failed conversion changes nothing.
            int isVail = IsVailLoadFaceIni();
            if (isVail < 0)
            {
                // The toast is attached to the check tool panel rather than this form.
                DevComponents.DotNetBar.ToastNotification.Show(this.m_PlayerCheckToolPanel, "当前脸模型不能导入自定义脸数据， 脸部 请选择 *_new_face.mesh ！", DevComponents.DotNetBar.eToastPosition.MiddleCenter);
                return;
            }
            string iniFilePath = string.Empty;
            string filterString = "捏脸数据(*.dat)|*.dat|自定义脸 (*.ini)|*.ini";
            // The first filter entry becomes the dialog's default, so each mode opens on the
            // format it needs to convert.
            if (isVail == 1) //meta资源
            {
                filterString = "Meta捏脸数据(*.ini)|*.ini|自定义脸 (*.json)|*.json";
            }

            #region 选择文件
            using (OpenFileDialog diaOpen = new OpenFileDialog())
            {
                diaOpen.Filter = filterString;
                diaOpen.Multiselect = false;
                diaOpen.FileName = "";
                if (diaOpen.ShowDialog() != DialogResult.OK)
                    return;
                iniFilePath = diaOpen.FileName;
            }
            string retIniPath = string.Empty;
            #endregion
            if (isVail == 0)
            {
                if (FileHelper.GetFileExt(iniFilePath).ToLower() == "dat")
                {
                    retIniPath = ConvertDATToINI(iniFilePath);
                    if (retIniPath == "")
                        return;
                    retIniPath = FileHelper.GetRelativePath(EditorLayer.WorkingDir, retIniPath);
                }
                else
                {
                    string relativePath = FileHelper.GetRelativePath(EditorLayer.WorkingDir, iniFilePath);
                    retIniPath = relativePath;
                }
                ActorEditorCommandHelper.SetObjectProperty(m_MovieActor, EnumPropertyType.EPT_Object_Actor_FaceDefIni, 0, retIniPath);

            }
            if (isVail == 1)
            {
                if (FileHelper.GetFileExt(iniFilePath).ToLower() == "ini")
                {
                    retIniPath = ConvertINIToJson(iniFilePath);
                    if (retIniPath == "")
                        return;
                    retIniPath = FileHelper.GetRelativePath(EditorLayer.WorkingDir, retIniPath);
                }
                else
                {
                    string relativePath = FileHelper.GetRelativePath(EditorLayer.WorkingDir, iniFilePath);
                    retIniPath = relativePath;
                }
                ActorEditorCommandHelper.SetObjectProperty(m_MovieActor, EnumPropertyType.EPT_Object_Actor_MetaFaceDefJson, 0, retIniPath);

            }
            // The same label shows the stored path in both modes, even though meta faces are
            // stored in a different property.
            this.labelX_FaceDef.Text = "自定义脸:" + retIniPath;
        }

        /// <summary>
        /// Uses the full mesh path from the last UpdateLabel call; it is empty until a part has
        /// been read.
        /// </summary>
        private void button_MtlDetail_Click(object sender, EventArgs e)
        {
            EditorHelper.OpenModelInModelEditor(m_strMeshFile);
        }
        /// <summary>
        /// Passes the selected detail node's color index and text, the part index (-1 when no part
        /// is selected, held as an int here) and the material label text to the detail form, but
        /// only when that form exists and has not been disposed. It reads
        /// advTree_Detail.SelectedNode directly.
        /// </summary>
        private void _RefreshMtlDetailForm()
        {
            int nDetailIndex = (int)advTree_Detail.SelectedNode.Tag;
            int nPart = -1;
            PartTypeItem partTypeItem = (PartTypeItem)comboBox_Part.SelectedItem;
            if (partTypeItem != null)
            {
                nPart = (int)partTypeItem.PartType;
            }
            string strDetailName = advTree_Detail.SelectedNode.Text;
            string strMeshName = label_MtlName.Text;
            if (m_mtlDetailForm != null && !m_mtlDetailForm.IsDisposed)
            {
                m_mtlDetailForm.InitData(m_MovieActor, nPart, nDetailIndex, strMeshName, strDetailName);
            }


        }

        /// <summary>
        /// Exports the current model's face-lift texture to a chosen .dds file. A handle of 0 means
        /// no model is loaded. The handle is wrapped in a KGModelCLR, and an export result of 0
        /// means success. ReleaseModel runs in both result branches.
        /// </summary>
        private void button_ExportFaceLiftTexture_Click(object sender, EventArgs e)
        {
            long nModelHandle = m_MovieActor.GetModelHandle();
            if (nModelHandle == 0)
            {
                MessageBox.Show("未载入任何模型！");
                return;
            }

            KGModelCLR pModel = new KGModelCLR();
            pModel.AttachModel(nModelHandle);
            string strFileName = string.Empty;
            #region 选择文件
            using (SaveFileDialog diaOpen = new SaveFileDialog())
            {
                diaOpen.Filter = "dds文件(*.dds)|*.dds";
                diaOpen.FileName = "";
                if (diaOpen.ShowDialog() != DialogResult.OK)
                    return;
                strFileName = diaOpen.FileName;
            }
            #endregion
            if (pModel.ExportFaceLiftTexture(strFileName) == 0)
            {
                MessageBox.Show("导出成功！已导出到" + strFileName);
                pModel.ReleaseModel();
            }
            else
            {
                MessageBox.Show("导出失败，请检查路径或者模型不包含自定义脸型！");
                pModel.ReleaseModel();
            }
        }

        /// <summary>
        /// Same flow as the texture export, writing the face mesh to a chosen .mesh file.
        /// </summary>
        private void button_ExportFaceMesh_Click(object sender, EventArgs e)
        {
            long nModelHandle = m_MovieActor.GetModelHandle();
            if (nModelHandle == 0)
            {
                MessageBox.Show("未载入任何模型！");
                return;
            }
            KGModelCLR pModel = new KGModelCLR();
            pModel.AttachModel(nModelHandle);
            string strFileName = string.Empty;
            #region 选择文件
            using (SaveFileDialog diaOpen = new SaveFileDialog())
            {
                diaOpen.Filter = "mesh文件(*.mesh)|*.mesh";
                diaOpen.FileName = "";
                if (diaOpen.ShowDialog() != DialogResult.OK)
                    return;
                strFileName = diaOpen.FileName;
            }
            #endregion
            if (pModel.ExportFaceMesh(strFileName) == 0)
            {
                MessageBox.Show("导出成功！已导出到" + strFileName);
                pModel.ReleaseModel();
            }
            else
            {
                MessageBox.Show("导出失败，请检查路径或者模型不包含自定义脸型！");
                pModel.ReleaseModel();
            }
        }

        /// <summary>
        /// Stores the HD flag and updates visibility only for nodes that are not "null", lack "_hd"
        /// and match the current search; "_hd" nodes keep their state. With search "coat", checking
        /// the box hides "m2_coat" but leaves a hidden "m2_head" hidden.
        /// </summary>
        private void checkBox_HDResourceOnly_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = sender as CheckBox;
            this.m_bHDResourceOnly = cb.Checked;
            foreach (DevComponents.AdvTree.Node node in advTree_Mesh.Nodes)
            {
                string nodeName = node.Name.ToLower();
                if (nodeName != "null" && nodeName.Contains("_hd") == false)
                {
                    if (m_strSearchName == "" || nodeName.Contains(m_strSearchName))
                        node.Visible = m_bHDResourceOnly ? false : true;
                }
            }
            foreach (DevComponents.AdvTree.Node node in advTree_Mtl.Nodes)
            {
                string nodeName = node.Name.ToLower();
                if (nodeName != "null" && nodeName.Contains("_hd") == false)
                {
                    if (m_strSearchName == "" || nodeName.Contains(m_strSearchName))
                        node.Visible = m_bHDResourceOnly ? false : true;
                }
            }
        }

        /// <summary>
        /// Re-filters all three trees as the search text changes. Empty text shows every node,
        /// ignoring the HD and LOD flags. Otherwise mesh and material nodes that match, plus the
        /// "Null" node, are shown unless a non-"_hd" name is hidden by the HD flag or a "_lod" name
        /// by the LOD flag; non-matching nodes are hidden. Detail nodes are filtered by name alone.
        /// </summary>
        private void textBoxX_Search_TextChanged(object sender, EventArgs e)
        {
            m_strSearchName = textBoxX_Search.Text.ToLower();
            if (m_strSearchName == "")
            {
                foreach (DevComponents.AdvTree.Node node in advTree_Mesh.Nodes)
                {
                    node.Visible = true;
                }
                foreach (DevComponents.AdvTree.Node node in advTree_Mtl.Nodes)
                {
                    node.Visible = true;
                }
                foreach (DevComponents.AdvTree.Node node in advTree_Detail.Nodes)
                {
                    node.Visible = true;
                }
                return;
            }
            foreach (DevComponents.AdvTree.Node node in advTree_Mesh.Nodes)
            {
                string nodeName = node.Name.ToLower();
                // A match is a substring test on the lower-cased Name: search "coat" keeps
                // "M2_Coat_HD" and hides "m2_hat".
                if (nodeName == "null" || nodeName.Contains(m_strSearchName))
                {
                    if (nodeName != "null" && nodeName.Contains("_hd") == false)
                    {
                        node.Visible = m_bHDResourceOnly ? false : true;
                    }
                    else if (nodeName != "null" && nodeName.Contains("_lod") == true)
                    {
                        node.Visible = m_bHideLODResource ? false : true;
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

            foreach (DevComponents.AdvTree.Node node in advTree_Mtl.Nodes)
            {
                string nodeName = node.Name.ToLower();
                if (nodeName == "null" || nodeName.Contains(m_strSearchName))
                {
                    if (nodeName != "null" && nodeName.Contains("_hd") == false)
                    {
                        node.Visible = m_bHDResourceOnly ? false : true;
                    }
                    else if (nodeName != "null" && nodeName.Contains("_lod") == true)
                    {
                        node.Visible = m_bHideLODResource ? false : true;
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
            // Detail nodes with empty names never contain a non-empty search string, so any search
            // hides them.
            foreach (DevComponents.AdvTree.Node node in advTree_Detail.Nodes)
            {
                string nodeName = node.Name.ToLower();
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
        /// Re-applies the same filtering from the stored m_strSearchName, which also restores it
        /// after the trees have been refilled.
        /// </summary>
        private void button_Search_Click(object sender, EventArgs e)
        {
            if (m_strSearchName == "")
            {
                foreach (DevComponents.AdvTree.Node node in advTree_Mesh.Nodes)
                {
                    node.Visible = true;
                }
                foreach (DevComponents.AdvTree.Node node in advTree_Mtl.Nodes)
                {
                    node.Visible = true;
                }
                foreach (DevComponents.AdvTree.Node node in advTree_Detail.Nodes)
                {
                    node.Visible = true;
                }
                return;
            }
            foreach (DevComponents.AdvTree.Node node in advTree_Mesh.Nodes)
            {
                string nodeName = node.Name.ToLower();
                if (nodeName == "null" || nodeName.Contains(m_strSearchName))
                {
                    if (nodeName != "null" && nodeName.Contains("_hd") == false)
                    {
                        node.Visible = m_bHDResourceOnly ? false : true;
                    }
                    else if (nodeName != "null" && nodeName.Contains("_lod") == true)
                    {
                        node.Visible = m_bHideLODResource ? false : true;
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

            foreach (DevComponents.AdvTree.Node node in advTree_Mtl.Nodes)
            {
                string nodeName = node.Name.ToLower();
                if (nodeName == "null" || nodeName.Contains(m_strSearchName))
                {
                    if (nodeName != "null" && nodeName.Contains("_hd") == false)
                    {
                        node.Visible = m_bHDResourceOnly ? false : true;
                    }
                    else if (nodeName != "null" && nodeName.Contains("_lod") == true)
                    {
                        node.Visible = m_bHideLODResource ? false : true;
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
            foreach (DevComponents.AdvTree.Node node in advTree_Detail.Nodes)
            {
                string nodeName = node.Name.ToLower();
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
        /// Confirming the modal picker sets SelectedIndex, which fires
        /// comboBox_BodyType_SelectedIndexChanged and loads that body type's MDL just like a manual
        /// pick.
        /// </summary>
        private void button_SearchBodyType_Click(object sender, EventArgs e)
        {
            KPlayerBodyTypeSelectPanel playerBodyTypeSelectPanel = new KPlayerBodyTypeSelectPanel();
            playerBodyTypeSelectPanel.ShowDialog();
            if (playerBodyTypeSelectPanel.DialogResult == DialogResult.OK)
            {
                comboBox_BodyType.SelectedIndex = playerBodyTypeSelectPanel.m_bodyTypeIndex;
            }

        }

        /// <summary>
        /// Clears only the FaceDefIni property and label; a meta face json set through
        /// MetaFaceDefJson is not touched.
        /// </summary>
        private void button_ClearFaceDef_Click(object sender, EventArgs e)
        {
            ActorEditorCommandHelper.SetObjectProperty(m_MovieActor, EnumPropertyType.EPT_Object_Actor_FaceDefIni, 0, "");
            this.labelX_FaceDef.Text = "自定义脸:";
        }

        /// <summary>
        /// IView callback from PlotDataManager. After ObjectLoadModelFinished, the labels and
        /// detail tree are refreshed so mesh changes from the tree handlers show up.
        /// </summary>
        public void UpdateView(object pSender, PlotEventArg e)
        {
              // 模型完全加载完毕
                if (e.EventId == ViewEventId.ObjectLoadModelFinished)
                {
                    UpdateLabel();  // 名称
                    UpdateDetailTree(); // 细节混合
                }
        }

        /// <summary>
        /// Paired with the removal in FormClosing so the manager stops calling UpdateView on a
        /// closed form.
        /// </summary>
        private void KPlayerRedressForm_Load(object sender, EventArgs e)
        {
            PlotDataManager.Instance.AddView(this);
        }

        private void KPlayerRedressForm_FormClosing(object sender, FormClosingEventArgs e)
        {

            PlotDataManager.Instance.RemoveView(this);
        }


        /// <summary>
        /// True when the body part's mesh file name contains "f1", "f2", "m1" or "m2" anywhere, so
        /// "m2_body.mesh" passes and "p080_body.mesh" does not; exceptions are shown and yield
        /// false.
        /// </summary>
        private bool IsVailLoadBodyIni()
        {
            bool isVail = false;
            try
            {
                uint nPart = 2;//体型
                string[] partInfo = (string[])ActorEditorCommandHelper.GetObjectProperty(m_MovieActor, EnumPropertyType.EPT_MovieActor_Part, nPart);

                string meshName = Path.GetFileName(partInfo[0]);

                isVail = Helper.IsSubString("f1", meshName.ToLower()) ? true : isVail;
                isVail = Helper.IsSubString("f2", meshName.ToLower()) ? true : isVail;
                isVail = Helper.IsSubString("m1", meshName.ToLower()) ? true : isVail;
                isVail = Helper.IsSubString("m2", meshName.ToLower()) ? true : isVail;
                
                return isVail;
            }
            catch (System.Exception e)
            {
                MessageBox.Show("KPlayerRedressForm::IsVailLoadBodyIni" + e.ToString());
                return isVail;

            }
        }

        /// <summary>
        /// Picks a custom body file (.ini or .dat) and stores it in BodyDefIni, relative to
        /// WorkingDir. The start folder comes from the stored path: WorkingDir when empty,
        /// WorkingDir plus the stored folder when the path has no root (so "data\\body\\a.ini"
        /// opens WorkingDir\data\body), or the path's own folder when absolute.
        /// </summary>
        private void button_LoadBodyCustom_Click(object sender, EventArgs e)
        {
            if (!IsVailLoadBodyIni())
            {
                MessageBox.Show("该体型不能加载自定义体型文件，请选择f1,f2,m1,m2体型");
            }
            string iniFilterString = "(*.ini)|*.ini";
            string datFilterString = "(*.dat)|*.dat";
            string sFilterString = iniFilterString + "|" + datFilterString;
            string iniFilePath = string.Empty;
            iniFilePath =(string) ActorEditorCommandHelper.GetObjectProperty(m_MovieActor, EnumPropertyType.EPT_Object_Actor_BodyDefIni, 0);
            // The comparison with ".dat" is case-sensitive; when it matches, the .dat filter comes
            // first and becomes the default.
            if (Path.GetExtension(iniFilePath) == ".dat")
            {
                sFilterString = datFilterString + "|" + iniFilterString;
            }
            string sStarDic;
            if (string.IsNullOrEmpty(iniFilePath))
            {
                sStarDic = EditorLayer.WorkingDir;
            }
            else
            {
                if (string.IsNullOrEmpty(Path.GetPathRoot(iniFilePath)) == true)
                {
                    sStarDic = EditorLayer.WorkingDir + "\\" + Path.GetDirectoryName(iniFilePath);
                }
                else
                {
                    sStarDic = Path.GetDirectoryName(iniFilePath);
                }
            }

            FileSelectEditor fse = new FileSelectEditor(sFilterString, sStarDic);
            if (fse.ShowDialog())
            {
                string strFileName = fse.FileName;
                // CheckFileValidity takes the name by ref, so the path stored below is the one it
                // leaves behind.
                if (!BodyCustomFileHelper.CheckFileValidity(ref strFileName))
                {
                    MessageBox.Show("加载错误！请检查是否是自定义体型文件。");
                    return;
                }
                // Stored relative to WorkingDir, as the start folder above reads it back.
                string relativePath = FileHelper.GetRelativePath(EditorLayer.WorkingDir, strFileName);
                ActorEditorCommandHelper.SetObjectProperty(m_MovieActor, EnumPropertyType.EPT_Object_Actor_BodyDefIni, 0, relativePath);
                this.labelX_BodyCustom.Text = "自定义体型:" + relativePath;
            }
        }

        /// <summary>
        /// Clears the stored body definition and resets the label to its bare prefix.
        /// </summary>
        private void button_ClearBodyCustom_Click(object sender, EventArgs e)
        {
            ActorEditorCommandHelper.SetObjectProperty(m_MovieActor, EnumPropertyType.EPT_Object_Actor_BodyDefIni, 0, "");
            this.labelX_BodyCustom.Text = "自定义体型:";
        }

        /// <summary>
        /// Container for the designer components created with it (the tab items); disposed by
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes designer components only when called from Dispose(), then lets Form release the
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and applies positions and texts from the form's resources. It also
        /// wires every handler, including button_LoadFaceDef to button1_Click and AfterNodeSelect
        /// on the detail tree. checkBox_ShowMdlSubModel starts checked and has no handler; it is
        /// read only when a body type loads.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KPlayerRedressForm));
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.comboBox_BodyType = new System.Windows.Forms.ComboBox();
            this.comboBox_Part = new System.Windows.Forms.ComboBox();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX_MeshName = new DevComponents.DotNetBar.LabelX();
            this.label_MtlName = new DevComponents.DotNetBar.LabelX();
            this.advTree_Mesh = new DevComponents.AdvTree.AdvTree();
            this.nodeConnector2 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle2 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle4 = new DevComponents.DotNetBar.ElementStyle();
            this.advTree_Mtl = new DevComponents.AdvTree.AdvTree();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle3 = new DevComponents.DotNetBar.ElementStyle();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.button_ClearBodyCustom = new System.Windows.Forms.Button();
            this.labelX_BodyCustom = new DevComponents.DotNetBar.LabelX();
            this.button_LoadBodyCustom = new System.Windows.Forms.Button();
            this.checkBox_ShowMdlSubModel = new System.Windows.Forms.CheckBox();
            this.button_ClearFaceDef = new System.Windows.Forms.Button();
            this.button_SearchBodyType = new System.Windows.Forms.Button();
            this.button_Search = new System.Windows.Forms.Button();
            this.textBoxX_Search = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.checkBox_HDResourceOnly = new System.Windows.Forms.CheckBox();
            this.button_MtlDetail = new System.Windows.Forms.Button();
            this.labelX_FaceDef = new DevComponents.DotNetBar.LabelX();
            this.button_LoadFaceDef = new System.Windows.Forms.Button();
            this.buttonX_SelectFromNPC = new DevComponents.DotNetBar.ButtonX();
            this.buttonX_loadSamePart = new DevComponents.DotNetBar.ButtonX();
            this.tabControl1 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem2 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
            this.advTree_Detail = new DevComponents.AdvTree.AdvTree();
            this.nodeConnector3 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle5 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle6 = new DevComponents.DotNetBar.ElementStyle();
            this.tabItem3 = new DevComponents.DotNetBar.TabItem(this.components);
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            ((System.ComponentModel.ISupportInitialize)(this.advTree_Mesh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.advTree_Mtl)).BeginInit();
            this.groupPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            this.tabControlPanel2.SuspendLayout();
            this.tabControlPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advTree_Detail)).BeginInit();
            this.SuspendLayout();
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.Name = "labelX1";
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX2, "labelX2");
            this.labelX2.Name = "labelX2";
            // 
            // comboBox_BodyType
            // 
            this.comboBox_BodyType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BodyType.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_BodyType, "comboBox_BodyType");
            this.comboBox_BodyType.Name = "comboBox_BodyType";
            this.comboBox_BodyType.SelectedIndexChanged += new System.EventHandler(this.comboBox_BodyType_SelectedIndexChanged);
            // 
            // comboBox_Part
            // 
            this.comboBox_Part.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_Part, "comboBox_Part");
            this.comboBox_Part.FormattingEnabled = true;
            this.comboBox_Part.Name = "comboBox_Part";
            this.comboBox_Part.SelectedIndexChanged += new System.EventHandler(this.comboBox_Part_SelectedIndexChanged);
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX3, "labelX3");
            this.labelX3.Name = "labelX3";
            // 
            // labelX4
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX4, "labelX4");
            this.labelX4.Name = "labelX4";
            // 
            // labelX_MeshName
            // 
            this.labelX_MeshName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_MeshName.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX_MeshName, "labelX_MeshName");
            this.labelX_MeshName.Name = "labelX_MeshName";
            // 
            // label_MtlName
            // 
            this.label_MtlName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label_MtlName.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.label_MtlName, "label_MtlName");
            this.label_MtlName.Name = "label_MtlName";
            // 
            // advTree_Mesh
            // 
            this.advTree_Mesh.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advTree_Mesh.BackColor = System.Drawing.Color.FromArgb(42, 42, 42);
            this.advTree_Mesh.BackgroundStyle.Class = "TreeBorderKey";
            this.advTree_Mesh.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.advTree_Mesh, "advTree_Mesh");
            this.advTree_Mesh.ForeColor = System.Drawing.Color.Silver;
            this.advTree_Mesh.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.advTree_Mesh.Name = "advTree_Mesh";
            this.advTree_Mesh.NodesConnector = this.nodeConnector2;
            this.advTree_Mesh.NodeStyle = this.elementStyle2;
            this.advTree_Mesh.NodeStyleSelected = this.elementStyle4;
            this.advTree_Mesh.PathSeparator = ";";
            this.advTree_Mesh.SelectionBox = false;
            this.advTree_Mesh.Styles.Add(this.elementStyle2);
            this.advTree_Mesh.Styles.Add(this.elementStyle4);
            this.advTree_Mesh.SelectedIndexChanged += new System.EventHandler(this.advTree_Mesh_SelectedIndexChanged);
            // 
            // nodeConnector2
            // 
            this.nodeConnector2.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle2
            // 
            this.elementStyle2.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle2.Name = "elementStyle2";
            this.elementStyle2.TextColor = System.Drawing.Color.Silver;
            // 
            // elementStyle4
            // 
            this.elementStyle4.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.elementStyle4.BackColor2 = System.Drawing.Color.FromArgb(120, 120, 120);
            this.elementStyle4.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle4.Name = "elementStyle4";
            this.elementStyle4.TextColor = System.Drawing.Color.White;
            // 
            // advTree_Mtl
            // 
            this.advTree_Mtl.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advTree_Mtl.BackColor = System.Drawing.Color.FromArgb(42, 42, 42);
            this.advTree_Mtl.BackgroundStyle.Class = "TreeBorderKey";
            this.advTree_Mtl.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.advTree_Mtl, "advTree_Mtl");
            this.advTree_Mtl.ForeColor = System.Drawing.Color.Silver;
            this.advTree_Mtl.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.advTree_Mtl.Name = "advTree_Mtl";
            this.advTree_Mtl.NodesConnector = this.nodeConnector1;
            this.advTree_Mtl.NodeStyle = this.elementStyle1;
            this.advTree_Mtl.NodeStyleSelected = this.elementStyle3;
            this.advTree_Mtl.PathSeparator = ";";
            this.advTree_Mtl.SelectionBox = false;
            this.advTree_Mtl.Styles.Add(this.elementStyle1);
            this.advTree_Mtl.Styles.Add(this.elementStyle3);
            this.advTree_Mtl.SelectedIndexChanged += new System.EventHandler(this.advTree_Mtl_SelectedIndexChanged);
            // 
            // nodeConnector1
            // 
            this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle1
            // 
            this.elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.TextColor = System.Drawing.Color.Silver;
            // 
            // elementStyle3
            // 
            this.elementStyle3.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.elementStyle3.BackColor2 = System.Drawing.Color.FromArgb(120, 120, 120);
            this.elementStyle3.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle3.Name = "elementStyle3";
            this.elementStyle3.TextColor = System.Drawing.Color.White;
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.button_ClearBodyCustom);
            this.groupPanel1.Controls.Add(this.labelX_BodyCustom);
            this.groupPanel1.Controls.Add(this.button_LoadBodyCustom);
            this.groupPanel1.Controls.Add(this.checkBox_ShowMdlSubModel);
            this.groupPanel1.Controls.Add(this.button_ClearFaceDef);
            this.groupPanel1.Controls.Add(this.button_SearchBodyType);
            this.groupPanel1.Controls.Add(this.button_Search);
            this.groupPanel1.Controls.Add(this.textBoxX_Search);
            this.groupPanel1.Controls.Add(this.labelX6);
            this.groupPanel1.Controls.Add(this.checkBox_HDResourceOnly);
            this.groupPanel1.Controls.Add(this.button_MtlDetail);
            this.groupPanel1.Controls.Add(this.labelX_FaceDef);
            this.groupPanel1.Controls.Add(this.button_LoadFaceDef);
            this.groupPanel1.Controls.Add(this.buttonX_SelectFromNPC);
            this.groupPanel1.Controls.Add(this.buttonX_loadSamePart);
            this.groupPanel1.Controls.Add(this.labelX1);
            this.groupPanel1.Controls.Add(this.labelX2);
            this.groupPanel1.Controls.Add(this.comboBox_BodyType);
            this.groupPanel1.Controls.Add(this.comboBox_Part);
            this.groupPanel1.Controls.Add(this.label_MtlName);
            this.groupPanel1.Controls.Add(this.labelX3);
            this.groupPanel1.Controls.Add(this.labelX_MeshName);
            this.groupPanel1.Controls.Add(this.labelX4);
            this.groupPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.groupPanel1, "groupPanel1");
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Style.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.groupPanel1.Style.BackColor2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // button_ClearBodyCustom
            // 
            resources.ApplyResources(this.button_ClearBodyCustom, "button_ClearBodyCustom");
            this.button_ClearBodyCustom.Name = "button_ClearBodyCustom";
            this.button_ClearBodyCustom.UseVisualStyleBackColor = true;
            this.button_ClearBodyCustom.Click += new System.EventHandler(this.button_ClearBodyCustom_Click);
            // 
            // labelX_BodyCustom
            // 
            this.labelX_BodyCustom.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_BodyCustom.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX_BodyCustom, "labelX_BodyCustom");
            this.labelX_BodyCustom.Name = "labelX_BodyCustom";
            // 
            // button_LoadBodyCustom
            // 
            resources.ApplyResources(this.button_LoadBodyCustom, "button_LoadBodyCustom");
            this.button_LoadBodyCustom.Name = "button_LoadBodyCustom";
            this.button_LoadBodyCustom.UseVisualStyleBackColor = true;
            this.button_LoadBodyCustom.Click += new System.EventHandler(this.button_LoadBodyCustom_Click);
            // 
            // checkBox_ShowMdlSubModel
            // 
            resources.ApplyResources(this.checkBox_ShowMdlSubModel, "checkBox_ShowMdlSubModel");
            this.checkBox_ShowMdlSubModel.Checked = true;
            this.checkBox_ShowMdlSubModel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_ShowMdlSubModel.ForeColor = System.Drawing.Color.Silver;
            this.checkBox_ShowMdlSubModel.Name = "checkBox_ShowMdlSubModel";
            this.checkBox_ShowMdlSubModel.UseVisualStyleBackColor = true;
            // 
            // button_ClearFaceDef
            // 
            resources.ApplyResources(this.button_ClearFaceDef, "button_ClearFaceDef");
            this.button_ClearFaceDef.Name = "button_ClearFaceDef";
            this.button_ClearFaceDef.UseVisualStyleBackColor = true;
            this.button_ClearFaceDef.Click += new System.EventHandler(this.button_ClearFaceDef_Click);
            // 
            // button_SearchBodyType
            // 
            resources.ApplyResources(this.button_SearchBodyType, "button_SearchBodyType");
            this.button_SearchBodyType.Name = "button_SearchBodyType";
            this.button_SearchBodyType.UseVisualStyleBackColor = true;
            this.button_SearchBodyType.Click += new System.EventHandler(this.button_SearchBodyType_Click);
            // 
            // button_Search
            // 
            this.button_Search.FlatAppearance.BorderSize = 0;
            resources.ApplyResources(this.button_Search, "button_Search");
            this.button_Search.Name = "button_Search";
            this.button_Search.UseVisualStyleBackColor = true;
            this.button_Search.Click += new System.EventHandler(this.button_Search_Click);
            // 
            // textBoxX_Search
            // 
            this.textBoxX_Search.Border.Class = "TextBoxBorder";
            this.textBoxX_Search.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.textBoxX_Search, "textBoxX_Search");
            this.textBoxX_Search.Name = "textBoxX_Search";
            this.textBoxX_Search.TextChanged += new System.EventHandler(this.textBoxX_Search_TextChanged);
            // 
            // labelX6
            // 
            this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX6.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX6, "labelX6");
            this.labelX6.Name = "labelX6";
            // 
            // checkBox_HDResourceOnly
            // 
            resources.ApplyResources(this.checkBox_HDResourceOnly, "checkBox_HDResourceOnly");
            this.checkBox_HDResourceOnly.ForeColor = System.Drawing.Color.Silver;
            this.checkBox_HDResourceOnly.Name = "checkBox_HDResourceOnly";
            this.checkBox_HDResourceOnly.UseVisualStyleBackColor = true;
            this.checkBox_HDResourceOnly.CheckedChanged += new System.EventHandler(this.checkBox_HDResourceOnly_CheckedChanged);
            // 
            // button_MtlDetail
            // 
            resources.ApplyResources(this.button_MtlDetail, "button_MtlDetail");
            this.button_MtlDetail.Name = "button_MtlDetail";
            this.superTooltip1.SetSuperTooltip(this.button_MtlDetail, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("button_MtlDetail.SuperTooltip"), resources.GetString("button_MtlDetail.SuperTooltip1"), resources.GetString("button_MtlDetail.SuperTooltip2"), ((System.Drawing.Image)(resources.GetObject("button_MtlDetail.SuperTooltip3"))), ((System.Drawing.Image)(resources.GetObject("button_MtlDetail.SuperTooltip4"))), ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("button_MtlDetail.SuperTooltip5")))));
            this.button_MtlDetail.UseVisualStyleBackColor = true;
            this.button_MtlDetail.Click += new System.EventHandler(this.button_MtlDetail_Click);
            // 
            // labelX_FaceDef
            // 
            this.labelX_FaceDef.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_FaceDef.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX_FaceDef, "labelX_FaceDef");
            this.labelX_FaceDef.Name = "labelX_FaceDef";
            // 
            // button_LoadFaceDef
            // 
            resources.ApplyResources(this.button_LoadFaceDef, "button_LoadFaceDef");
            this.button_LoadFaceDef.Name = "button_LoadFaceDef";
            this.button_LoadFaceDef.UseVisualStyleBackColor = true;
            this.button_LoadFaceDef.Click += new System.EventHandler(this.button1_Click);
            // 
            // buttonX_SelectFromNPC
            // 
            this.buttonX_SelectFromNPC.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_SelectFromNPC.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.buttonX_SelectFromNPC, "buttonX_SelectFromNPC");
            this.buttonX_SelectFromNPC.Name = "buttonX_SelectFromNPC";
            this.buttonX_SelectFromNPC.Click += new System.EventHandler(this.buttonX_SelectFromNPC_Click);
            // 
            // buttonX_loadSamePart
            // 
            this.buttonX_loadSamePart.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_loadSamePart.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.buttonX_loadSamePart, "buttonX_loadSamePart");
            this.buttonX_loadSamePart.Name = "buttonX_loadSamePart";
            this.buttonX_loadSamePart.Click += new System.EventHandler(this.buttonX_loadSamePart_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tabControl1.CanReorderTabs = true;
            this.tabControl1.ColorScheme.TabBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tabControl1.ColorScheme.TabBackground2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tabControl1.ColorScheme.TabBorder = System.Drawing.Color.FromArgb(22, 22, 22);
            this.tabControl1.ColorScheme.TabItemBackground = System.Drawing.Color.FromArgb(71, 71, 71);
            this.tabControl1.ColorScheme.TabItemBackground2 = System.Drawing.Color.FromArgb(43, 43, 43);
            this.tabControl1.ColorScheme.TabItemBorder = System.Drawing.Color.FromArgb(27, 27, 27);
            this.tabControl1.ColorScheme.TabItemBorderDark = System.Drawing.Color.FromArgb(34, 34, 34);
            this.tabControl1.ColorScheme.TabItemBorderLight = System.Drawing.Color.FromArgb(70, 70, 70);
            this.tabControl1.ColorScheme.TabItemHotBackground = System.Drawing.Color.FromArgb(107, 107, 107);
            this.tabControl1.ColorScheme.TabItemHotBackground2 = System.Drawing.Color.FromArgb(64, 64, 64);
            this.tabControl1.ColorScheme.TabItemHotBorder = System.Drawing.Color.FromArgb(27, 27, 27);
            this.tabControl1.ColorScheme.TabItemHotBorderDark = System.Drawing.Color.FromArgb(34, 34, 34);
            this.tabControl1.ColorScheme.TabItemHotBorderLight = System.Drawing.Color.FromArgb(70, 70, 70);
            this.tabControl1.ColorScheme.TabItemHotText = System.Drawing.Color.White;
            this.tabControl1.ColorScheme.TabItemSelectedBackground = System.Drawing.Color.FromArgb(90, 90, 90);
            this.tabControl1.ColorScheme.TabItemSelectedBackground2 = System.Drawing.Color.FromArgb(54, 54, 54);
            this.tabControl1.ColorScheme.TabItemSelectedBorder = System.Drawing.Color.FromArgb(27, 27, 27);
            this.tabControl1.ColorScheme.TabItemSelectedBorderDark = System.Drawing.Color.FromArgb(34, 34, 34);
            this.tabControl1.ColorScheme.TabItemSelectedBorderLight = System.Drawing.Color.FromArgb(70, 70, 70);
            this.tabControl1.ColorScheme.TabItemSelectedText = System.Drawing.Color.White;
            this.tabControl1.ColorScheme.TabItemSeparator = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControl1.ColorScheme.TabItemSeparatorShade = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControl1.ColorScheme.TabItemText = System.Drawing.Color.Silver;
            this.tabControl1.ColorScheme.TabPanelBackground = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControl1.ColorScheme.TabPanelBackground2 = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControl1.ColorScheme.TabPanelBorder = System.Drawing.Color.FromArgb(22, 22, 22);
            this.tabControl1.Controls.Add(this.tabControlPanel1);
            this.tabControl1.Controls.Add(this.tabControlPanel2);
            this.tabControl1.Controls.Add(this.tabControlPanel3);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.tabControl1.SelectedTabIndex = 0;
            this.tabControl1.Style = DevComponents.DotNetBar.eTabStripStyle.VS2005Document;
            this.tabControl1.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControl1.Tabs.Add(this.tabItem1);
            this.tabControl1.Tabs.Add(this.tabItem2);
            this.tabControl1.Tabs.Add(this.tabItem3);
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Controls.Add(this.advTree_Mesh);
            this.tabControlPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.tabControlPanel1, "tabControlPanel1");
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(22, 22, 22);
            this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabItem = this.tabItem1;
            // 
            // tabItem1
            // 
            this.tabItem1.AttachedControl = this.tabControlPanel1;
            this.tabItem1.Name = "tabItem1";
            resources.ApplyResources(this.tabItem1, "tabItem1");
            // 
            // tabControlPanel2
            // 
            this.tabControlPanel2.Controls.Add(this.advTree_Mtl);
            this.tabControlPanel2.DisabledBackColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.tabControlPanel2, "tabControlPanel2");
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControlPanel2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(22, 22, 22);
            this.tabControlPanel2.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel2.Style.GradientAngle = 90;
            this.tabControlPanel2.TabItem = this.tabItem2;
            // 
            // tabItem2
            // 
            this.tabItem2.AttachedControl = this.tabControlPanel2;
            this.tabItem2.Name = "tabItem2";
            resources.ApplyResources(this.tabItem2, "tabItem2");
            // 
            // tabControlPanel3
            // 
            this.tabControlPanel3.Controls.Add(this.advTree_Detail);
            this.tabControlPanel3.DisabledBackColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.tabControlPanel3, "tabControlPanel3");
            this.tabControlPanel3.Name = "tabControlPanel3";
            this.tabControlPanel3.Style.BackColor1.Color = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControlPanel3.Style.BackColor2.Color = System.Drawing.Color.FromArgb(83, 83, 83);
            this.tabControlPanel3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel3.Style.BorderColor.Color = System.Drawing.Color.FromArgb(22, 22, 22);
            this.tabControlPanel3.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel3.Style.GradientAngle = 90;
            this.tabControlPanel3.TabItem = this.tabItem3;
            // 
            // advTree_Detail
            // 
            this.advTree_Detail.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advTree_Detail.BackColor = System.Drawing.Color.FromArgb(42, 42, 42);
            this.advTree_Detail.BackgroundStyle.Class = "TreeBorderKey";
            this.advTree_Detail.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.advTree_Detail, "advTree_Detail");
            this.advTree_Detail.ForeColor = System.Drawing.Color.Silver;
            this.advTree_Detail.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.advTree_Detail.Name = "advTree_Detail";
            this.advTree_Detail.NodesConnector = this.nodeConnector3;
            this.advTree_Detail.NodeStyle = this.elementStyle5;
            this.advTree_Detail.NodeStyleSelected = this.elementStyle6;
            this.advTree_Detail.PathSeparator = ";";
            this.advTree_Detail.SelectionBox = false;
            this.advTree_Detail.Styles.Add(this.elementStyle5);
            this.advTree_Detail.Styles.Add(this.elementStyle6);
            this.advTree_Detail.AfterNodeSelect += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.advTree_Detail_AfterNodeSelect);
            // 
            // nodeConnector3
            // 
            this.nodeConnector3.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle5
            // 
            this.elementStyle5.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle5.Name = "elementStyle5";
            this.elementStyle5.TextColor = System.Drawing.Color.Silver;
            // 
            // elementStyle6
            // 
            this.elementStyle6.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.elementStyle6.BackColor2 = System.Drawing.Color.FromArgb(120, 120, 120);
            this.elementStyle6.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle6.Name = "elementStyle6";
            this.elementStyle6.TextColor = System.Drawing.Color.White;
            // 
            // tabItem3
            // 
            this.tabItem3.AttachedControl = this.tabControlPanel3;
            this.tabItem3.Name = "tabItem3";
            resources.ApplyResources(this.tabItem3, "tabItem3");
            // 
            // superTooltip1
            // 
            resources.ApplyResources(this.superTooltip1, "superTooltip1");
            this.superTooltip1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            // 
            // KPlayerRedressForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.groupPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "KPlayerRedressForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.KPlayerRedressForm_FormClosing);
            this.Load += new System.EventHandler(this.KPlayerRedressForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.advTree_Mesh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.advTree_Mtl)).EndInit();
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabControlPanel1.ResumeLayout(false);
            this.tabControlPanel2.ResumeLayout(false);
            this.tabControlPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.advTree_Detail)).EndInit();
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        /// <summary>
        /// Holds KBodyTypeItem entries bound in InitBodyType.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_BodyType;
        /// <summary>
        /// Holds PartTypeItem entries; its selection decides the part index used by nearly every
        /// actor property call.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_Part;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX4;
        /// <summary>
        /// Its text is the current part's mesh file name, which buttonX_loadSamePart_Click parses
        /// for the mesh family prefix.
        /// </summary>
        private DevComponents.DotNetBar.LabelX labelX_MeshName;
        private DevComponents.DotNetBar.LabelX label_MtlName;
        private DevComponents.AdvTree.AdvTree advTree_Mtl;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        /// <summary>
        /// Node tags are a KResourcePack, a face-lift path string, or null for the "Null" node.
        /// </summary>
        private DevComponents.AdvTree.AdvTree advTree_Mesh;
        private DevComponents.AdvTree.NodeConnector nodeConnector2;
        private DevComponents.DotNetBar.ElementStyle elementStyle2;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.TabControl tabControl1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private DevComponents.DotNetBar.TabItem tabItem2;
        private DevComponents.DotNetBar.ElementStyle elementStyle3;
        private DevComponents.DotNetBar.ElementStyle elementStyle4;
        private DevComponents.DotNetBar.ButtonX buttonX_loadSamePart;
        private DevComponents.DotNetBar.ButtonX buttonX_SelectFromNPC;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        private DevComponents.DotNetBar.TabItem tabItem3;
        /// <summary>
        /// Node tags are int color indexes from UpdateDetailTree.
        /// </summary>
        private DevComponents.AdvTree.AdvTree advTree_Detail;
        private DevComponents.AdvTree.NodeConnector nodeConnector3;
        private DevComponents.DotNetBar.ElementStyle elementStyle5;
        private DevComponents.DotNetBar.ElementStyle elementStyle6;
        private DevComponents.DotNetBar.LabelX labelX_FaceDef;
        private System.Windows.Forms.Button button_LoadFaceDef;
        private System.Windows.Forms.Button button_MtlDetail;
        private System.Windows.Forms.CheckBox checkBox_HDResourceOnly;
        private System.Windows.Forms.Button button_Search;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_Search;
        private DevComponents.DotNetBar.LabelX labelX6;
        private System.Windows.Forms.Button button_SearchBodyType;
        private System.Windows.Forms.Button button_ClearFaceDef;
        private System.Windows.Forms.CheckBox checkBox_ShowMdlSubModel;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;
        private System.Windows.Forms.Button button_ClearBodyCustom;
        private DevComponents.DotNetBar.LabelX labelX_BodyCustom;
        private System.Windows.Forms.Button button_LoadBodyCustom;

    }
}
