using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.AdvTree;
using EngineInterop;
using KCommonData;
using ResourceControls;
using ResourcePack;

namespace TerrainTool
{
    /// <summary>
    /// A texture of the scene's terrain, kept as the Tag of its node.
    /// </summary>
    public class CTexData
    {
        /// <summary>
        /// Position in the scene's detail texture list; SetPaintTexture and the plant tool take
        /// this index.
        /// </summary>
        public int nIndex;
    }

    /// <summary>
    /// Terrain tool panel: the terrain's textures (choosing one makes it the brush's paint texture) and the
    /// plant tool.
    /// </summary>
    public class TerrainForm : Form
    {
        private KGTerrainToolCLR m_TerrainTool = new KGTerrainToolCLR();
        private TerrainObject m_TerrainObject = null;

        public TerrainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists the scene's terrain textures; an open plant tool gets the new list for its texture binding.
        /// </summary>
        public void FillTextureTree()
        {
            // The tree is cleared before the scene check, so with no scene the tree is left empty
            // rather than showing stale textures.
            advTreeTexture.Nodes.Clear();
            KGSceneCLR scene = KDataLayer.Instance.Scene;
            if (scene == null)
                return;
            // Nodes are added in texture-index order, and each node's Tag holds its own index.
            for (int i = 0; i < scene.GetDetailTextureCount(); i++)
            {
                Node node = new Node();
                node.Text = scene.GetDetailTexture(i);
                CTexData texData = new CTexData();
                texData.nIndex = i;
                node.Tag = texData;
                advTreeTexture.Nodes.Add(node);
            }
            // A closed plant form is disposed, so only a live one is rebound to the new list.
            if (m_TerrainObject != null && !m_TerrainObject.IsDisposed)
                m_TerrainObject.InitTextureBind(advTreeTexture.Nodes);
        }

        private void advTreeTexture_AfterNodeSelect(object sender, AdvTreeNodeEventArgs e)
        {
            if (advTreeTexture.SelectedNode == null)
                return;
            // Every node in this tree is built by FillTextureTree, so its Tag is always a
            // CTexData.
            m_TerrainTool.SetPaintTexture(((CTexData)advTreeTexture.SelectedNode.Tag).nIndex);
        }

        private void buttonAddTexture_Click(object sender, EventArgs e)
        {
            TextureBrowser tb = new TextureBrowser();
            tb.bSubImageSelection = false;
            tb.Init(ResourceHelper.Instance.GetResourcePackbyShellPath(@"Root\官方资源\纹理"), EditorLayer.WorkingDir);
            // Cancelling the dialog, or pressing OK with no texture chosen, adds nothing.
            if (tb.ShowDialog(this) != DialogResult.OK || tb.SelectResourceInfo == null)
                return;
            KDataLayer.Instance.Scene.AddDetailTexture(tb.SelectResourceInfo.Path);
            // The tree is rebuilt so that the new texture gets a node and an open plant tool gets
            // the new list.
            FillTextureTree();
        }

        private void buttonPlant_Click(object sender, EventArgs e)
        {
            // Only one plant form is kept. Closing a modeless form disposes it, so a new one is
            // made on the next click.
            if (m_TerrainObject == null || m_TerrainObject.IsDisposed)
            {
                m_TerrainObject = new TerrainObject(m_TerrainTool);
                // The texture binding is set only when the form is created; after that,
                // FillTextureTree keeps it current.
                m_TerrainObject.InitTextureBind(advTreeTexture.Nodes);
            }
            m_TerrainObject.Show();
            m_TerrainObject.Activate();
        }

        private void InitializeComponent()
        {
            this.advTreeTexture = new DevComponents.AdvTree.AdvTree();
            this.buttonAddTexture = new System.Windows.Forms.Button();
            this.buttonPlant = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // advTreeTexture
            // 
            this.advTreeTexture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advTreeTexture.Name = "advTreeTexture";
            this.advTreeTexture.AfterNodeSelect += new DevComponents.AdvTree.AdvTreeNodeEventHandler(this.advTreeTexture_AfterNodeSelect);
            // 
            // buttonAddTexture
            // 
            this.buttonAddTexture.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonAddTexture.Name = "buttonAddTexture";
            this.buttonAddTexture.Text = "添加贴图";
            this.buttonAddTexture.Click += new System.EventHandler(this.buttonAddTexture_Click);
            // 
            // buttonPlant
            // 
            this.buttonPlant.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonPlant.Name = "buttonPlant";
            this.buttonPlant.Text = "地形物件";
            this.buttonPlant.Click += new System.EventHandler(this.buttonPlant_Click);
            // 
            // TerrainForm
            // 
            this.ClientSize = new System.Drawing.Size(260, 400);
            this.Controls.Add(this.advTreeTexture);
            this.Controls.Add(this.buttonAddTexture);
            this.Controls.Add(this.buttonPlant);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "TerrainForm";
            this.Text = "地形";
            this.ResumeLayout(false);
        }

        private DevComponents.AdvTree.AdvTree advTreeTexture;
        private System.Windows.Forms.Button buttonAddTexture;
        private System.Windows.Forms.Button buttonPlant;
    }
}
