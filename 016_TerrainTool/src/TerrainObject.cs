/*
 * Drives a tool window for placing grass, stone and shrub objects on terrain. Each of the three
 * tabs edits one plant type. Switching tabs moves the shared texture and model previews into that
 * tab's panels, reloads the global texture the scene stores for that type, and pushes the tab's
 * size and density values to the engine tool. Sub-image picks and model picks are turned into
 * index arrays and sent to the engine as they change, and the add, remove and brush buttons then
 * call the scene with those arrays. The window remembers the last grass brush so that changing the
 * texture binding re-runs a manual brush with the new setting.
 */
using System;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using EngineInterop;
using ResourcePack;
using ResourceForm;
using DevComponents.AdvTree;
using ResourceControls;
using KCommonData;

namespace TerrainTool
{
    public partial class TerrainObject : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Buffer size for each INI value read in InitGrassTextureSelector, equal to the Windows
        /// MAX_PATH limit.
        /// </summary>
        const int MAX_PATH = 260;

        /// <summary>
        /// Path of the global texture for the current plant type. It is set from the scene on tab
        /// change or from the texture browser, and InitGrassTextureSelector turns it into image and
        /// INI paths.
        /// </summary>
        private string m_selectedTexturePath;

        /// <summary>
        /// One texture view and one model view are created once and moved between the three tabs'
        /// panels, so their selection state is shared by all plant types.
        /// </summary>
        TextureView m_TexView = null;
        ModelView m_ModelView = null;

        /// <summary>
        /// The active plant type. Its int value (GRASS 0, STONE 1, FRUTEX 2) is passed as the type
        /// argument to every scene call that takes one.
        /// </summary>
        PlantType m_CurrentType;

        KGTerrainToolCLR m_TerrainTool;
        /// <summary>
        /// Detail texture nodes supplied by InitTextureBind. The combo box items are built from
        /// this collection in the same order, so the combo's SelectedIndex indexes straight into
        /// it.
        /// </summary>
        DevComponents.AdvTree.NodeCollection DetailTextureNodes;
        /// <summary>
        /// Last sub-image indices sent to the engine. It stays null until the mouse leaves the
        /// texture picture with at least one sub-image selected, and the grass buttons pass it to
        /// BuildAutoGrass.
        /// </summary>
        int[] m_nSubTexIndexList;
        /// <summary>
        /// Pattern handles of the selected models in the current list. It is rebuilt on each node
        /// selection and also passed to BuildAutoGrass.
        /// </summary>
        int[] m_nModelIndexList;

        /// <summary>
        /// Kinds of grass brush; only the two manual kinds are replayed when the binding checkbox
        /// or the bound texture changes.
        /// </summary>
        enum OperationType
        {
            AutoAddGrass,
            ManualAddGrass,
            AutoDeleteGrass,
            ManualDeleteGrass,
            Other,
        }
        /// <summary>
        /// Last brush button pressed. The stone and shrub buttons reset it to Other, so later
        /// binding changes do not re-run a grass brush.
        /// </summary>
        OperationType m_CurrentOperation = OperationType.Other;

        public enum PlantType
        {
            GRASS,
            STONE,
            FRUTEX
        }
        /// <summary>
        /// Takes the engine-side tool that receives size, density, index and paint settings from
        /// this window.
        /// </summary>
        public TerrainObject(KGTerrainToolCLR terrainTool)
        {
            m_TerrainTool = terrainTool;
            // The controls must exist before the views and model lists are set up, since
            // InitModelList fills the tree controls created here.
            InitializeComponent();
            InitTextureView();
            InitModelView();
            InitModelList();
            this.FormClosing += TerrainObject_FormClosing;
            this.comboBoxExTextureBind.DropDownStyle = ComboBoxStyle.DropDownList;
            tabControl1.SelectedTabChanged += tabControl1_SelectedTabChanged;
            // One handler serves all three lists; it works out which list fired from the sender.
            advTreeGrassModelList.AfterNodeSelect += advTreeModelList_AfterNodeSelect;
            advTreeStoneModelList.AfterNodeSelect += advTreeModelList_AfterNodeSelect;
            advTreeFrutexModelList.AfterNodeSelect += advTreeModelList_AfterNodeSelect;

            // These handlers are hooked after InitializeComponent, so the designer's initial Value
            // assignments do not reach the engine.
            numericUpDownWidthMin.ValueChanged += numericUpDownWidthMin_ValueChanged;
            numericUpDownWidthMax.ValueChanged += numericUpDownWidthMax_ValueChanged;
            numericUpDownHeightMin.ValueChanged += numericUpDownHeightMin_ValueChanged;
            numericUpDownHeightMax.ValueChanged += numericUpDownHeightMax_ValueChanged;
            numericUpDownDensity.ValueChanged+=numericUpDownDensity_ValueChanged;

            // The stone and shrub spinners share the grass handlers. Each handler reads its
            // sender, so whichever tab's spinner changes writes the one shared engine setting.
            numericUpDownStoneWidthMin.ValueChanged += numericUpDownWidthMin_ValueChanged;
            numericUpDownStoneWidthMax.ValueChanged += numericUpDownWidthMax_ValueChanged;
            numericUpDownStoneHeightMin.ValueChanged += numericUpDownHeightMin_ValueChanged;
            numericUpDownStoneHeightMax.ValueChanged += numericUpDownHeightMax_ValueChanged;
            numericUpDownStoneDensity.ValueChanged += numericUpDownDensity_ValueChanged;

            numericUpDownFrutexWidthMin.ValueChanged += numericUpDownWidthMin_ValueChanged;
            numericUpDownFrutexWidthMax.ValueChanged += numericUpDownWidthMax_ValueChanged;
            numericUpDownFrutexHeightMin.ValueChanged += numericUpDownHeightMin_ValueChanged;
            numericUpDownFrutexHeightMax.ValueChanged += numericUpDownHeightMax_ValueChanged;
            numericUpDownFrutexDensity.ValueChanged += numericUpDownDensity_ValueChanged;


            // Turned off again in TerrainObject_FormClosing.
            m_TerrainTool.EnableAutoGrass(true);
            // The designer leaves the stone tab selected, so this assignment fires
            // SelectedTabChanged, which is already hooked above. That runs the full grass-tab
            // setup: panel placement, texture reload and pushing the grass values.
            tabControl1.SelectedTab = tabItem1;
        }

        void TerrainObject_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The model view is a child form created by this window, so it is closed together with
            // the window.
            if (m_ModelView != null)
                m_ModelView.Close();
            // Restores the engine state this window changed: auto grass off and the texture filter
            // on.
            m_TerrainTool.EnableAutoGrass(false);
            m_TerrainTool.EnableTexFilter(true);
        }

        void tabControl1_SelectedTabChanged(object sender, TabStripTabChangedEventArgs e)
        {
            // Clears any edit mode left over from the previous tab before the new type's settings
            // are applied.
            KDataLayer.Instance.Scene.ResetEditState();

            // The cases match the captions of tabItem1, tabItem2 and tabItem3. Renaming a tab
            // means updating both switches in this method.
            string sMenu = tabControl1.SelectedTab.Text;
            switch (sMenu)
            {
                case "草地":
                    m_CurrentType = PlantType.GRASS;
                    // Adding a control to another panel's Controls removes it from its old parent,
                    // which is how the single preview views follow the active tab.
                    panelGrassModel.Controls.Add(m_ModelView);
                    panelGrassTex.Controls.Add(m_TexView);
                    // Replays the list's current selection with null event args, so the engine's
                    // pattern list matches this type's selected models. The handler never reads
                    // the args.
                    advTreeModelList_AfterNodeSelect(advTreeGrassModelList, null);
                    break;
                case "石头":
                    m_CurrentType = PlantType.STONE;
                    panelStoneModel.Controls.Add(m_ModelView);
                    panelStoneTex.Controls.Add(m_TexView);
                    advTreeModelList_AfterNodeSelect(advTreeStoneModelList, null);
                    break;
                case "灌木":
                    m_CurrentType = PlantType.FRUTEX;
                    panelFrutexModel.Controls.Add(m_ModelView);
                    panelFrutexTex.Controls.Add(m_TexView);
                    advTreeModelList_AfterNodeSelect(advTreeFrutexModelList, null);
                    break;
                default:
                    break;
            }
            
            // Reads back the texture that TexBrowse stored for this type. An empty result means
            // none was chosen; the texture view is then not reloaded and keeps the previous image.
            m_selectedTexturePath = GetSelectedGlobalTexture();
            textBoxXGrassTexture.Text = System.IO.Path.GetFileNameWithoutExtension(m_selectedTexturePath);
            if (m_selectedTexturePath != "")
            {
                InitGrassTextureSelector();
                // The strides must be read from the INI before this call, so it follows
                // InitGrassTextureSelector.
                KDataLayer.Instance.Scene.SetTextureStride(m_TexView.StrideX, m_TexView.StrideY, (int)m_CurrentType);
            }


            // Pushes the active tab's five spinner values, because the value handlers fire only on
            // edits and the engine may still hold another tab's values.
            switch (sMenu)
            {
                case "草地":
                    textBoxXGrassTexture.Text = System.IO.Path.GetFileNameWithoutExtension(m_selectedTexturePath);
                    m_TerrainTool.SetNumPerM2((float)numericUpDownDensity.Value);
                    m_TerrainTool.SetWidthMax((float)numericUpDownWidthMax.Value);
                    m_TerrainTool.SetWidthMin((float)numericUpDownWidthMin.Value);
                    m_TerrainTool.SetHeightMax((float)numericUpDownHeightMax.Value);
                    m_TerrainTool.SetHeightMin((float)numericUpDownHeightMin.Value);
                    break;
                case "石头":
                    textBoxXStoneTexture.Text = System.IO.Path.GetFileNameWithoutExtension(m_selectedTexturePath);
                    m_TerrainTool.SetNumPerM2((float)numericUpDownStoneDensity.Value);
                    m_TerrainTool.SetWidthMax((float)numericUpDownStoneWidthMax.Value);
                    m_TerrainTool.SetWidthMin((float)numericUpDownStoneWidthMin.Value);
                    m_TerrainTool.SetHeightMax((float)numericUpDownStoneHeightMax.Value);
                    m_TerrainTool.SetHeightMin((float)numericUpDownStoneHeightMin.Value);
                    break;
                case "灌木":
                    textBoxXFrutexTexture.Text = System.IO.Path.GetFileNameWithoutExtension(m_selectedTexturePath);
                    m_TerrainTool.SetNumPerM2((float)numericUpDownFrutexDensity.Value);
                    m_TerrainTool.SetWidthMax((float)numericUpDownFrutexWidthMax.Value);
                    m_TerrainTool.SetWidthMin((float)numericUpDownFrutexWidthMin.Value);
                    m_TerrainTool.SetHeightMax((float)numericUpDownFrutexHeightMax.Value);
                    m_TerrainTool.SetHeightMin((float)numericUpDownFrutexHeightMin.Value);
                    break;
                default:

                    break;
            }
            // Runs after the selection replay above, so a model that replay loaded is cleared, and
            // the preview stays empty until a node is selected again.
            m_ModelView.ClearModel();
        }

        /// <summary>
        /// The engine fills textureName through ref. It stays "" when no texture is set for this plant
        /// type.
        /// </summary>
        string GetSelectedGlobalTexture()
        {
            string textureName = "";
            KDataLayer.Instance.Scene.GetGrassSetTexture(ref textureName, (int)m_CurrentType);
            return textureName;
        }

        /// <summary>
        /// Loads the texture image into the texture view and reads its sub-image grid size
        /// (StrideX, StrideY) from an INI file with the same base name. In pack mode both files are
        /// extracted to the startup folder, used and then deleted. For example, a selected path
        /// tex\g.tga gives the INI path tex\g.ini, and in pack mode the temporary file
        /// StartupPath\g.dds.
        /// </summary>
        void InitGrassTextureSelector()
        {
            string imgPath, iniPath;
            bool pakMode = KCommonData.EngineLayer.Baselib.IsPakV3Used();
            if (pakMode)
            {
                imgPath = System.IO.Path.ChangeExtension(m_selectedTexturePath, "tga");
                iniPath = System.IO.Path.ChangeExtension(m_selectedTexturePath, "ini");
            }
            else
            {
                // Outside pack mode the stored path is relative and is joined to the editor's
                // working directory.
                imgPath = EditorLayer.WorkingDir + "\\" + m_selectedTexturePath;
                iniPath = System.IO.Path.ChangeExtension(imgPath, "ini");
            }
            if (!KCommonData.EngineLayer.Baselib.IsPakV3Used())
            {
                m_TexView.LoadTex(imgPath);
            }
            else
            {
                //注意：引擎底层在加载过程中要把扩展名为tga改成dds才能进行操作，所以此处给的是dds扩展名
                string fileName = System.Windows.Forms.Application.StartupPath + "\\" + System.IO.Path.GetFileNameWithoutExtension(imgPath) + ".dds";
                KCommonData.EngineLayer.Baselib.LoadPakFileToLocal(imgPath, fileName);
                // If extraction produced no file, the method returns before reading strides,
                // leaving the view's previous strides in place.
                if (!System.IO.File.Exists(fileName))
                {
                    MessageBox.Show("文件 " + imgPath + " 不存在。");
                    return;
                }
                m_TexView.LoadTex(fileName);
                // The temporary copy is deleted right after loading, so LoadTex must be done
                // reading it by this point.
                System.IO.File.Delete(fileName);
            }
            
            if (pakMode)
            {
                string tmp = System.Windows.Forms.Application.StartupPath + "\\" + System.IO.Path.GetFileName(iniPath);
                KCommonData.EngineLayer.Baselib.LoadPakFileToLocal(iniPath, tmp);
                iniPath = tmp;
            }
            
            // The same check covers both modes, because in pack mode iniPath now names the
            // extracted copy.
            if (!System.IO.File.Exists(iniPath))
            {
                MessageBox.Show("文件 " + iniPath + " 不存在。");
                return;
            }
            // ReadIniFile fills this builder, which is reused for both keys. Convert.ToInt32
            // throws FormatException if a key is absent and the empty default comes back.
            StringBuilder str = new StringBuilder(MAX_PATH);
            ResourcePack.FileHelper.ReadIniFile("Texture", "StrideX", "", str, MAX_PATH, iniPath);
            m_TexView.StrideX = Convert.ToInt32(str.ToString());

            ResourcePack.FileHelper.ReadIniFile("Texture", "StrideY", "", str, MAX_PATH, iniPath);
            m_TexView.StrideY = Convert.ToInt32(str.ToString());
            if (pakMode)
            {
                // Removes the extracted INI copy; outside pack mode the file is left where it is.
                System.IO.File.Delete(iniPath);
            }
        }

        /// <summary>
        /// Shared by the three Browse buttons; texPack selects which resource folder the dialog
        /// lists. Cancelling leaves the stored texture and the view unchanged.
        /// </summary>
        void TexBrowse(KResourcePack texPack)
        {
            TextureBrowser tb = new TextureBrowser();
            tb.bSubImageSelection = false;
            tb.Init(texPack, EditorLayer.WorkingDir);
            tb.m_TexView.bAlphaFilter = true;
            if (tb.ShowDialog(this) != DialogResult.OK)
                return;

            // The order matters. The image is loaded and the strides read, then the strides are
            // sent, and finally the path is stored for the current type so
            // GetSelectedGlobalTexture returns it on the next tab change.
            m_selectedTexturePath = tb.SelectResourceInfo.Path;
            InitGrassTextureSelector();
            KDataLayer.Instance.Scene.SetTextureStride(m_TexView.StrideX, m_TexView.StrideY, (int)m_CurrentType);

            KDataLayer.Instance.Scene.SetGrassSetTexture(m_selectedTexturePath, (int)m_CurrentType);
            KDataLayer.Instance.Scene.ResetEditState();
        }


        private void buttonTextureBrowse_Click(object sender, EventArgs e)
        {
            // Opens the browser at the grass texture folder and then shows the chosen file name
            // without its extension. After a cancel it shows the previous path's name.
            KResourcePack texPack = ResourceHelper.Instance.GetResourcePackbyShellPath(@"Root\官方资源\纹理\GrassTexture");
            TexBrowse(texPack);
            textBoxXGrassTexture.Text = System.IO.Path.GetFileNameWithoutExtension(m_selectedTexturePath);
        }

        private void buttonStoneTexture_Click(object sender, EventArgs e)
        {
            KResourcePack texPack = ResourceHelper.Instance.GetResourcePackbyShellPath(@"Root\官方资源\纹理\StoneTexture");
            // Stone counterpart of the grass Browse button, opened at the stone texture folder.
            TexBrowse(texPack);
            textBoxXStoneTexture.Text = System.IO.Path.GetFileNameWithoutExtension(m_selectedTexturePath);
        }

        private void buttonXFrutexTextureBrowse_Click(object sender, EventArgs e)
        {
            KResourcePack texPack = ResourceHelper.Instance.GetResourcePackbyShellPath(@"Root\官方资源\纹理\FrutexTexture");
            // Shrub counterpart, opened at the shrub texture folder.
            TexBrowse(texPack);
            textBoxXFrutexTexture.Text = System.IO.Path.GetFileNameWithoutExtension(m_selectedTexturePath);
        }

        /// <summary>
        /// Takes the map's detail texture nodes, whose Tag must be a CTexData that the grass
        /// buttons cast to get the paint index. It rebuilds the combo box and unchecks binding; if
        /// binding was on, CheckedChanged then disables the bound-texture controls.
        /// </summary>
        public void InitTextureBind(DevComponents.AdvTree.NodeCollection nodes)
        {
            DetailTextureNodes = nodes;
            this.comboBoxExTextureBind.Text = "";
            this.comboBoxExTextureBind.Items.Clear();
            foreach (Node node in nodes)
            {
                this.comboBoxExTextureBind.Items.Add(node.Text);
            }
            checkBoxXBindTexture.Checked = false;
        }

        /// <summary>
        /// Embeds the texture view as a borderless child form that fills whichever panel holds it.
        /// </summary>
        void InitTextureView()
        {
            m_TexView = new TextureView();
            m_TexView.FormBorderStyle = FormBorderStyle.None;
            m_TexView.TopLevel = false;
            m_TexView.Dock = DockStyle.Fill;
            m_TexView.Show();
            // Lets the user pick several sub-images of the grid; the picks are read back from
            // SelectedIndex.
            m_TexView.addSubImageSelection();
            m_TexView.bAlphaFilter = true;
            // The selection is sent to the engine when the mouse leaves the picture, not on each
            // click.
            m_TexView.pictureBox1.MouseLeave += new EventHandler(pictureBox1_MouseLeave);
        }

        /// <summary>
        /// Copies the view's selected sub-image indices into a new array and passes it with its
        /// length to the engine. For example, picks 2 and 5 give [2, 5] with a count of 2. With
        /// nothing selected it returns early and the list sent earlier stays in effect.
        /// </summary>
        void pictureBox1_MouseLeave(object sender, EventArgs e)
        {
            int nSize = m_TexView.SelectedIndex.Count;
            if (nSize == 0)
            {
                return;
            }

            m_nSubTexIndexList = new int[nSize];

            for (int i = 0; i < nSize; i++)
            {
                m_nSubTexIndexList[i] = m_TexView.SelectedIndex[i];
            }

            m_TerrainTool.SetTextureIndexInfo(m_nSubTexIndexList, nSize);
        }

        /// <summary>
        /// The model preview starts with no parent; the tab-change handler places it in the active
        /// tab's model panel.
        /// </summary>
        void InitModelView()
        {
            m_ModelView = new ModelView();
            m_ModelView.TopLevel = false;
            m_ModelView.Visible = true;
            m_ModelView.Dock = DockStyle.Fill;
            m_ModelView.FormBorderStyle = FormBorderStyle.None;
        }

        /// <summary>
        /// Fills each model list with one node per child pack of its resource folder, storing the
        /// pack in Tag for later lookup. This replaces the designer's placeholder nodes; an empty
        /// folder leaves the list empty and shows a message.
        /// </summary>
        void InitModelList()
        {
            KResourcePack grassModels = ResourceHelper.Instance.GetResourcePackbyShellPath(@"Root\官方资源\地形物件模型\草模型");
            advTreeGrassModelList.Nodes.Clear();
            if (grassModels.Nodes.Count != 0)
            {
                foreach (ResourcePack.KResourcePack rp in grassModels.Nodes.Values)
                {
                    DevComponents.AdvTree.Node node = new DevComponents.AdvTree.Node();
                    node.FullRowBackground = true;
                    node.Text = rp.PackName;
                    node.Name = rp.PackName;
                    node.Tag = rp;
                    advTreeGrassModelList.Nodes.Add(node);
                }
            }
            else
            {
                MessageBox.Show("未找到草模型资源");
            }
            KResourcePack stoneModels = ResourceHelper.Instance.GetResourcePackbyShellPath(@"Root\官方资源\地形物件模型\石头模型");
            advTreeStoneModelList.Nodes.Clear();
            if (stoneModels.Nodes.Count != 0)
            {
                foreach (ResourcePack.KResourcePack rp in stoneModels.Nodes.Values)
                {
                    DevComponents.AdvTree.Node node = new DevComponents.AdvTree.Node();
                    node.FullRowBackground = true;
                    node.Text = rp.PackName;
                    node.Name = rp.PackName;
                    node.Tag = rp;
                    advTreeStoneModelList.Nodes.Add(node);
                }
            }
            else
            {
                MessageBox.Show("未找到石头模型资源");
            }
            KResourcePack frutexModels = ResourceHelper.Instance.GetResourcePackbyShellPath(@"Root\官方资源\地形物件模型\灌木模型");
            advTreeFrutexModelList.Nodes.Clear();
            if (frutexModels.Nodes.Count != 0)
            {
                foreach (ResourcePack.KResourcePack rp in frutexModels.Nodes.Values)
                {
                    DevComponents.AdvTree.Node node = new DevComponents.AdvTree.Node();
                    node.FullRowBackground = true;
                    node.Text = rp.PackName;
                    node.Name = rp.PackName;
                    node.Tag = rp;
                    advTreeFrutexModelList.Nodes.Add(node);
                }
            }
            else
            {
                MessageBox.Show("未找到灌木模型资源");
            }
        }


        /// <summary>
        /// For the list that raised the event, maps each selected node to the scene's pattern
        /// handle for its model and sends the handles to the engine. When exactly one node is
        /// selected it also previews that model. An empty selection changes nothing.
        /// </summary>
        void advTreeModelList_AfterNodeSelect(object sender, AdvTreeNodeEventArgs e)
        {
            DevComponents.AdvTree.AdvTree advTreeFunctionList = sender as DevComponents.AdvTree.AdvTree;
            if(advTreeFunctionList.SelectedNodes.Count == 0)
            {
                return;
            }

            int nSize = advTreeFunctionList.SelectedNodes.Count;
            // Entries whose node has no pack, or whose resource is not found, stay 0 (the array
            // default) rather than -1.
            m_nModelIndexList = new int[nSize];
            for(int i = 0;i<advTreeFunctionList.SelectedNodes.Count;i++)
            {
                KResourcePack rp = (KResourcePack)(advTreeFunctionList.SelectedNodes[i].Tag);
                if(rp != null)
                {
                    KResourceInfo ri = ResourceHelper.Instance.GetResource(rp.ResourceType, rp.ResourceID);
                    if (ri != null)
                    {
                        int nPatternHandle = -1;
                        // FindPattern writes the handle through ref for the current plant type; if
                        // it writes nothing, the -1 start value is stored.
                        KDataLayer.Instance.Scene.FindPattern(ri.Path, ref nPatternHandle, (int)m_CurrentType);
                        m_nModelIndexList[i] = nPatternHandle;
                    }
                }
            }
            m_TerrainTool.UpdatePatternList(m_nModelIndexList, nSize);

            //单选时显示模型
            if (advTreeFunctionList.SelectedNodes.Count > 1)
                return;
            // With one node selected, SelectedNode is that node. A node without a pack or resource
            // leaves the current preview as it is.
            if (advTreeFunctionList.SelectedNode.Tag == null)
                return;

            KResourcePack root = (KResourcePack)advTreeFunctionList.SelectedNode.Tag;
            if (root == null)
                return;

            KResourceInfo info = ResourceHelper.Instance.GetResource(root.ResourceType, root.ResourceID);
            //该节点需有对应资源
            if (info == null)
                return;
            if (m_ModelView == null)
                return;

            
            m_ModelView.LoadModel(info.Path,1000.0f);
        }

        /// <summary>
        /// Enables the bound-texture picker and both auto buttons only while binding is on. Turning
        /// binding on with no texture chosen selects the first entry; if the map has none, it
        /// unchecks the box again, which re-enters this handler with binding off.
        /// </summary>
        private void checkBoxXBindTexture_CheckedChanged(object sender, EventArgs e)
        {
            Boolean bChecked = checkBoxXBindTexture.Checked;
            this.labelXBindTexture.Enabled = bChecked;
            this.comboBoxExTextureBind.Enabled = bChecked;
            this.buttonXAutoGenerateGrass.Enabled = bChecked;
            this.buttonXAutoRemoveGrass.Enabled = bChecked;
            if (bChecked == true && this.comboBoxExTextureBind.SelectedItem == null)
            {
                if (comboBoxExTextureBind.Items.Count == 0)
                {
                    MessageBox.Show("该地图没有绑定贴图");
                    checkBoxXBindTexture.Checked = false;
                }
                else
                {
                    this.comboBoxExTextureBind.SelectedItem = comboBoxExTextureBind.Items[0];
                }
            }

            // Re-runs the last manual grass brush so it picks up the new binding state; auto
            // operations are not replayed.
            switch (m_CurrentOperation)
            {
                case OperationType.AutoAddGrass:
                    break;
                case OperationType.ManualAddGrass:
                    buttonXManualGenerateGrass_Click(this,null);
                    break;
                case OperationType.AutoDeleteGrass:
                    break;
                case OperationType.ManualDeleteGrass:
                    buttonXManualRemoveGrass_Click(this, null);
                    break;

                default:
                    break;
            }

        }

        /// <summary>
        /// Each value handler converts the decimal spinner value to float and sends it at once. Min
        /// and max are compared only by the Validate methods at button time. The designer range for
        /// width and height is 1 to 10000 with two decimals.
        /// </summary>
        private void numericUpDownWidthMin_ValueChanged(object sender, EventArgs e)
        { 
            m_TerrainTool.SetWidthMin((float)(sender as NumericUpDown).Value);
        }
        private void numericUpDownWidthMax_ValueChanged(object sender, EventArgs e)
        {
            m_TerrainTool.SetWidthMax((float)(sender as NumericUpDown).Value);
        }
        private void numericUpDownHeightMin_ValueChanged(object sender, EventArgs e)
        {
            m_TerrainTool.SetHeightMin((float)(sender as NumericUpDown).Value);
        }
        private void numericUpDownHeightMax_ValueChanged(object sender, EventArgs e)
        {
            m_TerrainTool.SetHeightMax((float)(sender as NumericUpDown).Value);
        }

        /// <summary>
        /// Density spinners range from 0 to 1000. Their designer default, decimal {10,0,0,65536},
        /// is 10 with scale 1, which is 1.0.
        /// </summary>
        private void numericUpDownDensity_ValueChanged(object sender, EventArgs e)
        {
            m_TerrainTool.SetNumPerM2((float)(sender as NumericUpDown).Value);
        }
        /// <summary>
        /// Checks run in order and stop at the first failure, showing its message; equal min and
        /// max pass. Unlike the stone and shrub checks, this one also requires a global texture
        /// name and, when binding is on, a bound texture.
        /// </summary>
        bool ValidateGrassInformation()
        {
            if(numericUpDownHeightMax.Value < numericUpDownHeightMin.Value)
            {
                MessageBox.Show(" 高度最大值 不能小于 高度最小值");
                return false;
            }
            if(numericUpDownWidthMax.Value < numericUpDownWidthMin.Value)
            {
                MessageBox.Show(" 宽度最大值 不能小于 宽度最小值");
                return false;
            }
            if (textBoxXGrassTexture.Text == null || textBoxXGrassTexture.Text == "")
            {
                MessageBox.Show("请指定全局草贴图");
                return false;
            }
            // The sub-image selection belongs to the shared texture view, so it reflects whatever
            // was picked on the currently shown texture.
            int nSubImagSize = m_TexView.SelectedIndex.Count;
            if (nSubImagSize <= 0)
            {
                MessageBox.Show("请选择草贴图子图");
                return false;
            }
            int nModelSize = advTreeGrassModelList.SelectedNodes.Count;
            if (nModelSize <= 0)
            {
                MessageBox.Show("请选择草模型");
                return false;
            }
            if(checkBoxXBindTexture.Checked)
            {
                if (comboBoxExTextureBind.Text == null || comboBoxExTextureBind.Text == "")
                {
                    MessageBox.Show("请选择需要绑定的贴图");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Same size and selection checks as for grass, run against the stone spinners and list,
        /// without the texture-name or binding checks.
        /// </summary>
        bool ValidateStoneInformation()
        {
            if (numericUpDownStoneHeightMax.Value < numericUpDownStoneHeightMin.Value)
            {
                MessageBox.Show(" 高度最大值 不能小于 高度最小值");
                return false;
            }
            if (numericUpDownStoneWidthMax.Value < numericUpDownStoneWidthMin.Value)
            {
                MessageBox.Show(" 宽度最大值 不能小于 宽度最小值");
                return false;
            }
            int nSubImagSize = m_TexView.SelectedIndex.Count;
            if (nSubImagSize <= 0)
            {
                MessageBox.Show("请选择石头贴图子图");
                return false;
            }
            int nModelSize = advTreeStoneModelList.SelectedNodes.Count;
            if (nModelSize <= 0)
            {
                MessageBox.Show("请选择石头模型");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Shrub counterpart of ValidateStoneInformation.
        /// </summary>
        bool ValidateFrutexInformation()
        {
            if (numericUpDownFrutexHeightMax.Value < numericUpDownFrutexHeightMin.Value)
            {
                MessageBox.Show(" 高度最大值 不能小于 高度最小值");
                return false;
            }
            if (numericUpDownFrutexWidthMax.Value < numericUpDownFrutexWidthMin.Value)
            {
                MessageBox.Show(" 宽度最大值 不能小于 宽度最小值");
                return false;
            }
            int nSubImagSize = m_TexView.SelectedIndex.Count;
            if (nSubImagSize <= 0)
            {
                MessageBox.Show("请选择灌木贴图子图");
                return false;
            }
            int nModelSize = advTreeFrutexModelList.SelectedNodes.Count;
            if (nModelSize <= 0)
            {
                MessageBox.Show("请选择灌木模型");
                return false;
            }
            return true;
        }
        /// <summary>
        /// Does engine work only when binding is on, which the button's enabled state also depends
        /// on. It sets the bound texture as the paint target and asks the scene to build grass with
        /// the first flag true. Once validation passes it always records AutoAddGrass.
        /// </summary>
        private void buttonXAutoGenerateGrass_Click(object sender, EventArgs e)
        {
            if(!ValidateGrassInformation())
            {
                return;
            }
            if (checkBoxXBindTexture.Checked)
            {
                // The combo was built from DetailTextureNodes in order, so the selected index
                // picks the matching node. Its CTexData.nIndex is the texture index given to the
                // engine.
                int nPaintTarget = comboBoxExTextureBind.SelectedIndex;
                Node sel = DetailTextureNodes[nPaintTarget];
                CTexData cPaintData = (CTexData)sel.Tag;
                m_TerrainTool.SetPaintTexture(cPaintData.nIndex);
                // The index arrays are the ones last sent from pictureBox1_MouseLeave and
                // advTreeModelList_AfterNodeSelect.
                KDataLayer.Instance.Scene.BuildAutoGrass(m_nSubTexIndexList, m_nModelIndexList, true, true, cPaintData.nIndex);
            }

            m_CurrentOperation = OperationType.AutoAddGrass;
        }

        /// <summary>
        /// Runs no validation. With binding on it needs a selected bound texture, then asks the
        /// scene to delete grass limited to that texture with the first flag true.
        /// </summary>
        private void buttonXAutoRemoveGrass_Click(object sender, EventArgs e)
        {
            if(checkBoxXBindTexture.Checked)
            {
                if (comboBoxExTextureBind.SelectedItem == null)
                {
                    MessageBox.Show("请选择除草工具需绑定的贴图");
                    return;
                }

                int nPaintTarget = comboBoxExTextureBind.SelectedIndex;
                Node sel = DetailTextureNodes[nPaintTarget];
                CTexData cPaintData = (CTexData)sel.Tag;
                KDataLayer.Instance.Scene.DeleteAutoGrass(true, true, cPaintData.nIndex);
            }
            m_CurrentOperation = OperationType.AutoDeleteGrass;
        }

        /// <summary>
        /// With binding on the brush is limited to the chosen texture. Without binding the scene
        /// gets false for the second flag and -1 as the texture index. The binding handlers also
        /// call this to re-apply the brush.
        /// </summary>
        private void buttonXManualGenerateGrass_Click(object sender, EventArgs e)
        {
            if(!ValidateGrassInformation())
            {
                return;
            }
            if(checkBoxXBindTexture.Checked)
            {
                int nPaintTarget = comboBoxExTextureBind.SelectedIndex;
                Node sel = DetailTextureNodes[nPaintTarget];
                CTexData cPaintData = (CTexData)sel.Tag;
                m_TerrainTool.SetPaintTexture(cPaintData.nIndex);
                KDataLayer.Instance.Scene.BuildAutoGrass(m_nSubTexIndexList, m_nModelIndexList, false, true, cPaintData.nIndex);
            }
            else
            {
                KDataLayer.Instance.Scene.BuildAutoGrass(m_nSubTexIndexList, m_nModelIndexList, false, false, -1);
            }
            m_CurrentOperation = OperationType.ManualAddGrass;
        }

        /// <summary>
        /// Manual counterpart of auto removal, with the same binding branches and DeleteAutoGrass's
        /// first flag false. The binding handlers re-run it after a bound-texture change.
        /// </summary>
        private void buttonXManualRemoveGrass_Click(object sender, EventArgs e)
        {
            if(checkBoxXBindTexture.Checked)
            {
                if (comboBoxExTextureBind.SelectedItem == null)
                {
                    MessageBox.Show("请选择除草工具需绑定的贴图");
                    return;
                }

                int nPaintTarget = comboBoxExTextureBind.SelectedIndex;
                Node sel = DetailTextureNodes[nPaintTarget];
                CTexData cPaintData = (CTexData)sel.Tag;
                m_TerrainTool.SetPaintTexture(cPaintData.nIndex);
                KDataLayer.Instance.Scene.DeleteAutoGrass(false, true, cPaintData.nIndex);
            }
            else
            {
                KDataLayer.Instance.Scene.DeleteAutoGrass(false, false, -1);
            }
            m_CurrentOperation = OperationType.ManualDeleteGrass;
        }

        /// <summary>
        /// Validates, sets the paint type to stone and starts the scene's add operation. It resets
        /// the operation so binding changes do not replay a grass brush.
        /// </summary>
        private void buttonXAddStone_Click(object sender, EventArgs e)
        {
            if (!ValidateStoneInformation())
            {
                return;
            }
            m_TerrainTool.SetPaintPlantType((int)PlantType.STONE);
            KDataLayer.Instance.Scene.AddTerrainObject();
            m_CurrentOperation = OperationType.Other;
        }

        /// <summary>
        /// Removal needs no validation; only the paint type is set before the scene's remove call.
        /// </summary>
        private void buttonXDeleteStone_Click(object sender, EventArgs e)
        {
            m_TerrainTool.SetPaintPlantType((int)PlantType.STONE);
            KDataLayer.Instance.Scene.RemoveTerrainObject();
            m_CurrentOperation = OperationType.Other;
        }

        /// <summary>
        /// Shrub counterpart of buttonXAddStone_Click, using the shrub checks and paint type.
        /// </summary>
        private void buttonXAddFrutex_Click(object sender, EventArgs e)
        {
            if (!ValidateFrutexInformation())
            {
                return;
            }
            m_TerrainTool.SetPaintPlantType((int)PlantType.FRUTEX);
            KDataLayer.Instance.Scene.AddTerrainObject();
            m_CurrentOperation = OperationType.Other;

        }

        /// <summary>
        /// Shrub counterpart of buttonXDeleteStone_Click.
        /// </summary>
        private void buttonXDeleteFrutex_Click(object sender, EventArgs e)
        {
            m_TerrainTool.SetPaintPlantType((int)PlantType.FRUTEX);
            KDataLayer.Instance.Scene.RemoveTerrainObject();
            m_CurrentOperation = OperationType.Other;
        }
        /// <summary>
        /// Re-runs the last manual grass brush with the newly chosen bound texture. It also fires
        /// when the binding checkbox handler selects the first entry.
        /// </summary>
        private void comboBoxExTextureBind_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (m_CurrentOperation)
            {
                case OperationType.AutoAddGrass:
                    break;
                case OperationType.ManualAddGrass:
                    buttonXManualGenerateGrass_Click(this, null);
                    break;
                case OperationType.AutoDeleteGrass:
                    break;
                case OperationType.ManualDeleteGrass:
                    buttonXManualRemoveGrass_Click(this, null);
                    break;

                default:
                    break;
            }
        }
    }

}
