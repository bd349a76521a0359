/*
 * A dialog that asks for a map name and closes with OK once the name is accepted. If a folder for
 * that name already exists under source\Map beside the executable, the user must confirm
 * overwriting it first.
 */
using System;
using System.Windows.Forms;

namespace SceneControler
{
    /// <summary>
    /// 存储场景
    /// </summary>
    public partial class SaveForm : Form
    {
        public SaveForm()
        {
            InitializeComponent();
        }
        private string m_strMapName;
        public string MapName
        {
            get { return m_strMapName; }
        }


        /// <summary>
        /// 点击确定按钮
        /// </summary>
        private void buttonX_OK_Click(object sender, EventArgs e)
        {
            m_strMapName = this.textBoxX_Name.Text;
            string strPath = Application.StartupPath + "\\source\\Map\\" + MapName + "\\";
            if (System.IO.Directory.Exists(strPath))
            {
                DialogResult result = MessageBox.Show("已存在同名地图，是否要覆盖？", "保存", MessageBoxButtons.YesNo);
                // Declining the overwrite keeps the dialog open, but MapName already holds the
                // typed text.
                if (result != DialogResult.Yes)
                {
                    return;
                }
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
