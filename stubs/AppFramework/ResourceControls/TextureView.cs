// Stand-in for the map editor host's resource browser controls (ResourceControls): what the plug-in 016 calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ResourcePack;

namespace ResourceControls
{
    /// <summary>
    /// Shows a texture sheet cut into StrideX by StrideY sub-images; with sub-image selection on, clicks
    /// pick and unpick sub-images (SelectedIndex, row by row).
    /// </summary>
    public class TextureView : Form
    {
        public PictureBox pictureBox1 = new PictureBox();
        public bool bAlphaFilter;
        private int m_nStrideX = 1;
        private int m_nStrideY = 1;
        private List<int> m_SelectedIndex = new List<int>();

        public TextureView()
        {
            pictureBox1.Dock = DockStyle.Fill;
            pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox1.Paint += new PaintEventHandler(pictureBox1_Paint);
            this.Controls.Add(pictureBox1);
        }

        public int StrideX { get { return m_nStrideX; } set { m_nStrideX = Math.Max(1, value); m_SelectedIndex.Clear(); pictureBox1.Invalidate(); } }
        public int StrideY { get { return m_nStrideY; } set { m_nStrideY = Math.Max(1, value); m_SelectedIndex.Clear(); pictureBox1.Invalidate(); } }
        public List<int> SelectedIndex { get { return m_SelectedIndex; } }

        /// <summary>Shows the image file; one GDI+ can't read leaves the view empty.</summary>
        public void LoadTex(string strPath)
        {
            m_SelectedIndex.Clear();
            Image img = null;
            try
            {
                using (Image file = Image.FromFile(strPath))
                {
                    img = new Bitmap(file.Width, file.Height);
                    using (Graphics g = Graphics.FromImage(img))
                    {
                        // The alpha filter shows the colour without its transparency.
                        if (bAlphaFilter)
                            g.Clear(Color.Black);
                        g.DrawImage(file, 0, 0, file.Width, file.Height);
                    }
                }
            }
            catch (Exception)
            {
                img = null;
            }
            pictureBox1.Image = img;
        }

        public void addSubImageSelection()
        {
            pictureBox1.MouseClick += new MouseEventHandler(pictureBox1_MouseClick);
        }

        private void pictureBox1_MouseClick(object sender, MouseEventArgs e)
        {
            int nX = e.X * m_nStrideX / Math.Max(1, pictureBox1.Width);
            int nY = e.Y * m_nStrideY / Math.Max(1, pictureBox1.Height);
            int nIndex = nY * m_nStrideX + nX;
            if (!m_SelectedIndex.Remove(nIndex))
                m_SelectedIndex.Add(nIndex);
            pictureBox1.Invalidate();
        }

        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            float fW = (float)pictureBox1.Width / m_nStrideX;
            float fH = (float)pictureBox1.Height / m_nStrideY;
            foreach (int nIndex in m_SelectedIndex)
            {
                e.Graphics.DrawRectangle(Pens.Orange, (nIndex % m_nStrideX) * fW, (nIndex / m_nStrideX) * fH, fW - 1, fH - 1);
            }
        }
    }

    /// <summary>A dialog that lists the textures of a pack, previews the chosen one and returns it on OK.</summary>
    public class TextureBrowser : Form
    {
        public bool bSubImageSelection = true;
        public TextureView m_TexView = new TextureView();
        private ListBox m_List = new ListBox();
        private string m_strWorkingDir;

        public TextureBrowser()
        {
            Button buttonOK = new Button();
            buttonOK.Text = "确定";
            buttonOK.Dock = DockStyle.Bottom;
            buttonOK.DialogResult = DialogResult.OK;
            m_List.Dock = DockStyle.Left;
            m_List.Width = 200;
            m_List.SelectedIndexChanged += new EventHandler(List_SelectedIndexChanged);
            m_TexView.TopLevel = false;
            m_TexView.FormBorderStyle = FormBorderStyle.None;
            m_TexView.Dock = DockStyle.Fill;
            m_TexView.Show();
            this.Controls.Add(m_TexView);
            this.Controls.Add(m_List);
            this.Controls.Add(buttonOK);
            this.AcceptButton = buttonOK;
            this.ClientSize = new Size(520, 360);
            this.Text = "纹理";
        }

        public KResourceInfo SelectResourceInfo { get { return m_List.SelectedItem as KResourceInfo; } }

        public void Init(KResourcePack pack, string strWorkingDir)
        {
            m_strWorkingDir = strWorkingDir;
            if (bSubImageSelection)
                m_TexView.addSubImageSelection();
            m_List.DisplayMember = "Name";
            m_List.Items.Clear();
            if (pack != null)
                AddTextures(pack);
        }

        private void AddTextures(KResourcePack pack)
        {
            KResourceInfo info = ResourceHelper.Instance.GetResource(pack.ResourceType, pack.ResourceID);
            if (info != null && pack.ResourceType == ResourceType.ERT_TEXTURE)
                m_List.Items.Add(info);
            foreach (KResourcePack sub in pack.Nodes.Values)
                AddTextures(sub);
        }

        private void List_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SelectResourceInfo != null)
                m_TexView.LoadTex(m_strWorkingDir + "\\" + SelectResourceInfo.Path);
        }
    }
}
