/*
 * A modal dialog for choosing a new map's size from a fixed list; callers read MapSize once
 * ShowDialog has returned OK. OK and Cancel both set DialogResult and close the dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SceneControler
{
    public partial class BulidTerrain : Form
    {
        public BulidTerrain()
        {
            InitializeComponent();
            // This call must come after InitializeComponent, because comboBoxEx1 is created there.
            InitComboList();
        }

        //尺寸列表
        private List<int> m_nSizeList = new List<int> { 128, 256, 512, 1024, 2048 };
        //地图尺寸
        private int m_nMapSize = 128;
        public int MapSize { get { return m_nMapSize; } }

        private void InitComboList()
        {
            foreach (int nSize in m_nSizeList)
            {
                comboBoxEx1.Items.Add(nSize);
            }
            // Selecting index 0 raises SelectedIndexChanged, which is already wired, so m_nMapSize
            // is synced to 128.
            comboBoxEx1.SelectedIndex = 0;
        }

        private void comboBoxEx1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The bounds check ignores -1 (no selection), so the last valid size is kept.
            if (comboBoxEx1.SelectedIndex >= 0 && comboBoxEx1.SelectedIndex < m_nSizeList.Count)
            {
                m_nMapSize = m_nSizeList[comboBoxEx1.SelectedIndex];
            }
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonXCanle_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
