/*
 * Previews textures and lets the user pick one. TextureView stretches an image over its client
 * area, splits it into a StrideX by StrideY grid, toggles cell indices on click and outlines the
 * chosen cells in orange. TextureBrowser hosts a TextureView as a child form and fills its list by
 * walking a resource pack for texture leaves. A pick from the list, or a texture file dropped on
 * the form, sets SelectResourceInfo, loads the preview and raises AfterSelectChangeEvent. Init
 * must run first so the working folder is known when preview paths are built.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MovieEngineCLR;
using ResourcePack;

namespace MovieEditor.ResourceExplorer
{
    /// <summary>
    /// Plain EventArgs: the browser passes itself as sender and no data.
    /// </summary>
    public delegate void ResouceRestoreEvent(object sender, EventArgs e);
    public delegate void ResourceLocateFileInRMB(object sender, EventArgs e);
    public delegate void ResourceGetRMBSelectedFile(object sender, EventArgs e);

    /// <summary>
    /// Shows a texture sheet cut into StrideX by StrideY sub-images. With sub-image selection on,
    /// a click picks a sub-image (SelectedIndex, row by row); AllowMultiSelect keeps earlier picks.
    /// </summary>
    public class TextureView : Form
    {
        public PictureBox pictureBox1 = new PictureBox();
        public bool AllowMultiSelect = true;
        private int m_nStrideX = 1;
        private int m_nStrideY = 1;
        /// <summary>
        /// Cell indices, row-major (y * StrideX + x), so they are only meaningful for the current
        /// grid.
        /// </summary>
        private List<int> m_SelectedIndex = new List<int>();

        public TextureView()
        {
            pictureBox1.Dock = DockStyle.Fill;
            pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox1.Paint += new PaintEventHandler(pictureBox1_Paint);
            pictureBox1.Click += delegate (object sender, EventArgs e) { this.OnClick(e); };
            pictureBox1.DoubleClick += delegate (object sender, EventArgs e) { this.OnDoubleClick(e); };
            this.Controls.Add(pictureBox1);
        }

        /// <summary>
        /// Clamped to at least 1 so the divisions and modulo in click and paint never divide by
        /// zero. The selection is cleared because old indices would name other cells: index 5 is
        /// column 1, row 1 at StrideX 4, but column 1, row 2 at StrideX 2.
        /// </summary>
        public int StrideX { get { return m_nStrideX; } set { m_nStrideX = Math.Max(1, value); m_SelectedIndex.Clear(); pictureBox1.Invalidate(); } }
        public int StrideY { get { return m_nStrideY; } set { m_nStrideY = Math.Max(1, value); m_SelectedIndex.Clear(); pictureBox1.Invalidate(); } }
        /// <summary>
        /// Returns the list field itself, so callers see and change the live selection.
        /// </summary>
        public List<int> SelectedIndex { get { return m_SelectedIndex; } }

        /// <summary>Shows the image file; a file that can't be read leaves the view empty.</summary>
        public void LoadTex(string strPath)
        {
            m_SelectedIndex.Clear();
            Image img = null;
            try
            {
                using (Image file = Image.FromFile(strPath))
                {
                    // Copying into a new Bitmap lets the using block dispose the file image,
                    // releasing the file that Image.FromFile keeps open.
                    img = new Bitmap(file);
                }
            }
            catch (Exception)
            {
                // Any failure, such as a missing or non-image file, replaces the shown image with
                // nothing.
                img = null;
            }
            pictureBox1.Image = img;
        }

        public void addSubImageSelection()
        {
            // Call once: a second call adds a second handler, and two toggles per click cancel
            // out.
            pictureBox1.MouseClick += new MouseEventHandler(pictureBox1_MouseClick);
        }

        public void SelectSubImage(int nIndexX, int nIndexY)
        {
            m_SelectedIndex.Clear();
            // Indices are not range-checked; an nIndexX of StrideX or more lands in a later row.
            m_SelectedIndex.Add(nIndexY * m_nStrideX + nIndexX);
            pictureBox1.Invalidate();
        }

        private void pictureBox1_MouseClick(object sender, MouseEventArgs e)
        {
            // Pixel to cell: width 256, StrideX 4, e.X 200 gives 200*4/256 = 3. Min keeps a click
            // on the last pixel inside the last cell, and Max guards a zero-sized box.
            int nX = Math.Min(m_nStrideX - 1, e.X * m_nStrideX / Math.Max(1, pictureBox1.Width));
            int nY = Math.Min(m_nStrideY - 1, e.Y * m_nStrideY / Math.Max(1, pictureBox1.Height));
            int nIndex = nY * m_nStrideX + nX;
            if (!AllowMultiSelect)
                m_SelectedIndex.Clear();
            // Toggle: Remove returns false when absent, so the index is added. With
            // AllowMultiSelect off, the list was just cleared, so clicking the selected cell
            // selects it again.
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
                // Index 5 with StrideX 4 is column 5 % 4 = 1, row 5 / 4 = 1. Width and height
                // shrink by one so the outline stays inside its cell.
                e.Graphics.DrawRectangle(Pens.Orange, (nIndex % m_nStrideX) * fW, (nIndex / m_nStrideX) * fH, fW - 1, fH - 1);
            }
        }
    }

    /// <summary>
    /// Lists the textures of a pack and previews the chosen one. Each pick raises
    /// AfterSelectChangeEvent (with this browser's Tag); OK closes with DialogResult.OK, so the
    /// FormClosing handlers of the callers keep SelectResourceInfo or go back to OldResourceInfo.
    /// </summary>
    public class TextureBrowser : Form
    {
        public TextureView m_TexView = new TextureView();
        public event ResouceSelectChangeEvent AfterSelectChangeEvent;
        public event ResouceRestoreEvent AfterRestoreEvent;
        public event ResourceLocateFileInRMB LocateFileInRMBEvent;
        public event ResourceGetRMBSelectedFile GetRMBSelectedFileEvent;

        private ListBox m_List = new ListBox();
        private Button m_ButtonRestore = new Button();
        private Button m_ButtonLocate = new Button();
        private Button m_ButtonGetRMB = new Button();
        private string m_strWorkingDir;
        private KGBaseCLR m_Baselib;
        private KResourceInfo m_OldResourceInfo;
        private KResourceInfo m_SelectResourceInfo;
        private bool m_bDragValidTexFile;

        public TextureBrowser()
        {
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Bottom;
            buttons.Height = 32;
            Button buttonOK = new Button();
            buttonOK.Text = "确定";
            // DialogResult is set before Close so ShowDialog and FormClosing handlers see OK.
            buttonOK.Click += delegate (object sender, EventArgs e) { this.DialogResult = DialogResult.OK; this.Close(); };
            Button buttonCancel = new Button();
            buttonCancel.Text = "取消";
            buttonCancel.Click += delegate (object sender, EventArgs e) { this.DialogResult = DialogResult.Cancel; this.Close(); };
            m_ButtonRestore.Text = "默认值";
            // These three buttons stay hidden until EnableDefaultValue or EnableCommunicateWithRMB
            // turns them on.
            m_ButtonRestore.Visible = false;
            m_ButtonRestore.Click += delegate (object sender, EventArgs e) { if (AfterRestoreEvent != null) AfterRestoreEvent(this, EventArgs.Empty); };
            m_ButtonLocate.Text = "RMB定位";
            m_ButtonLocate.Visible = false;
            m_ButtonLocate.Click += delegate (object sender, EventArgs e) { if (LocateFileInRMBEvent != null) LocateFileInRMBEvent(this, EventArgs.Empty); };
            m_ButtonGetRMB.Text = "RMB选中";
            m_ButtonGetRMB.Visible = false;
            m_ButtonGetRMB.Click += delegate (object sender, EventArgs e) { if (GetRMBSelectedFileEvent != null) GetRMBSelectedFileEvent(this, EventArgs.Empty); };
            buttons.Controls.AddRange(new Control[] { buttonOK, buttonCancel, m_ButtonRestore, m_ButtonLocate, m_ButtonGetRMB });

            m_List.Dock = DockStyle.Left;
            m_List.Width = 200;
            m_List.DisplayMember = "Name";
            m_List.SelectedIndexChanged += new EventHandler(List_SelectedIndexChanged);
            // A Form can only be added as a child control when TopLevel is false; Show makes it
            // visible inside the browser.
            m_TexView.TopLevel = false;
            m_TexView.FormBorderStyle = FormBorderStyle.None;
            m_TexView.Dock = DockStyle.Fill;
            m_TexView.Show();
            // The fill view is added first so it takes the space left after the bottom bar and the
            // left list have docked.
            this.Controls.Add(m_TexView);
            this.Controls.Add(m_List);
            this.Controls.Add(buttons);
            this.ClientSize = new Size(560, 380);
            this.Text = "纹理";
            this.AllowDrop = true;
            this.DragEnter += new DragEventHandler(TextureBrowser_DragEnter);
            this.DragDrop += new DragEventHandler(TextureBrowser_DragDrop);
        }

        /// <summary>True once a texture file dropped on the browser has been picked.</summary>
        public bool DragValidTexFile
        {
            get { return m_bDragValidTexFile; }
        }

        private static string DroppedTexFile(DragEventArgs e)
        {
            string[] files = e.Data.GetData(DataFormats.FileDrop) as string[];
            // Only a single dropped file is accepted; several files or non-file data give null.
            if (files == null || files.Length != 1)
                return null;
            string strExt = System.IO.Path.GetExtension(files[0]).ToLower();
            // The type is judged by lower-cased extension alone.
            return ResourceHelper.Instance.GetResourceType(strExt) == ResourceType.ERT_TEXTURE ? files[0] : null;
        }

        private void TextureBrowser_DragEnter(object sender, DragEventArgs e)
        {
            // Copy is allowed only for an accepted file; DragDrop checks the data again itself.
            e.Effect = DroppedTexFile(e) != null ? DragDropEffects.Copy : DragDropEffects.None;
        }

        /// <summary>A dropped texture is picked like a listed one, by its path under the working folder.</summary>
        private void TextureBrowser_DragDrop(object sender, DragEventArgs e)
        {
            string strFile = DroppedTexFile(e);
            if (strFile == null)
                return;
            KResourceInfo info = new KResourceInfo();
            // A file under the working folder is stored relative to it, compared
            // case-insensitively: folder "C:\game\" and file "C:\game\data\a.tga" give
            // "data\a.tga". Other files keep their full path.
            info.Path = (!string.IsNullOrEmpty(m_strWorkingDir) && strFile.StartsWith(m_strWorkingDir, StringComparison.OrdinalIgnoreCase))
                ? strFile.Substring(m_strWorkingDir.Length) : strFile;
            m_SelectResourceInfo = info;
            // Nothing here resets this flag, not even Init.
            m_bDragValidTexFile = true;
            // The preview loads the dropped path as given, not the stored relative one.
            m_TexView.LoadTex(strFile);
            if (AfterSelectChangeEvent != null)
                AfterSelectChangeEvent(this, new ResourceSelectChangeEventArgs(info, this.Tag));
        }

        public KResourceInfo OldResourceInfo
        {
            get { return m_OldResourceInfo; }
            set { m_OldResourceInfo = value; }
        }

        public KResourceInfo SelectResourceInfo
        {
            get { return m_SelectResourceInfo; }
            set { m_SelectResourceInfo = value; }
        }

        public bool EnableDefaultValue
        {
            get { return m_ButtonRestore.Visible; }
            set { m_ButtonRestore.Visible = value; }
        }

        public bool EnableCommunicateWithRMB
        {
            get { return m_ButtonLocate.Visible; }
            set { m_ButtonLocate.Visible = value; m_ButtonGetRMB.Visible = value; }
        }

        public void Init(KResourcePack pack, string strWorkingDir)
        {
            Init(pack, strWorkingDir, null);
        }

        public void Init(KResourcePack pack, string strWorkingDir, KGBaseCLR baselib)
        {
            m_strWorkingDir = strWorkingDir;
            m_Baselib = baselib;
            // Clearing first lets Init be called again without repeating entries.
            m_List.Items.Clear();
            if (pack != null)
                AddTextures(pack);
        }

        private void AddTextures(KResourcePack pack)
        {
            // Only leaf packs are looked up; the walk still recurses into every child, so textures
            // are listed depth-first.
            if (!pack.IsHaveSub())
            {
                KResourceInfo info = ResourceHelper.Instance.GetResource(pack.ResourceType, pack.ResourceID);
                if (info != null && info.ResourceType == ResourceType.ERT_TEXTURE)
                    m_List.Items.Add(info);
            }
            foreach (KResourcePack sub in pack.Nodes.Values)
                AddTextures(sub);
        }

        private void List_SelectedIndexChanged(object sender, EventArgs e)
        {
            KResourceInfo info = m_List.SelectedItem as KResourceInfo;
            // SelectedItem is null when the list is cleared or nothing is chosen.
            if (info == null)
                return;
            // Stored before the event so handlers reading SelectResourceInfo see the new pick.
            m_SelectResourceInfo = info;
            // Leading separators are trimmed because Path.Combine treats "\data\a.tga" as rooted
            // and drops the working folder. A null folder leaves the path relative to the current
            // directory.
            m_TexView.LoadTex(System.IO.Path.Combine(m_strWorkingDir ?? "", info.Path.TrimStart('\\', '/')));
            if (AfterSelectChangeEvent != null)
                AfterSelectChangeEvent(this, new ResourceSelectChangeEventArgs(info, this.Tag));
        }
    }
}
