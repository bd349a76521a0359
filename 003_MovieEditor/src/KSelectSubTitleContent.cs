/*
 * Shows a picker dialog listing either subtitle contents or NPC names from the shared content
 * pool, filtered by a search string, and returns the chosen entry's ID and text. The constructor
 * stores the type, builds the controls, then calls Init to fill the list. Each search-box edit
 * refilters by rerunning Init. A double-click stores the selection, sets DialogResult to Yes and
 * closes the dialog.
 */
using System;
using System.Windows.Forms;
using System.IO;
using MovieEngineCLR;
namespace MovieEditor {
    public partial class KSelectSubTitleContent : DevComponents.DotNetBar.Office2007Form {
        /// <summary>
        /// Picks which pool lists Init reads; a type other than the two handled leaves the list
        /// empty.
        /// </summary>
        private ME_SUBTITLE_TYPE type;
        /// <summary>
        /// These defaults stay unchanged when the dialog closes without a double-click.
        /// </summary>
        public string m_SelectString = "";
        public int m_SelectID = -1;
        /// <summary>
        /// Kept lowercase so the match against lowercased item text ignores case.
        /// </summary>
        private string m_strSearchName = "";
        public KSelectSubTitleContent(ME_SUBTITLE_TYPE type) {
            this.type = type;
            InitializeComponent();
            Init();
        }
        private void Init() {
            listView_Content.Items.Clear();
            ME_SUBTITLE_TYPE subTitleType = type;
            switch (subTitleType) {
            case ME_SUBTITLE_TYPE.ME_ST_Content:
                for (int i = 0; i < KSubTitleContentPool.Instance.listContent.Count; i++) {
                    System.Windows.Forms.ListViewItem contentItem = new System.Windows.Forms.ListViewItem();
                    contentItem.Text = KSubTitleContentPool.Instance.listContent[i].ToString();
                    // The ID comes from the parallel list at the same index and is read back as
                    // the selection ID.
                    contentItem.Tag = (object)KSubTitleContentPool.Instance.listContentID[i];
                    // Entries with empty text are never listed, even when no filter is set.
                    if (contentItem.Text != "") {
                        if (m_strSearchName == "" || contentItem.Text.ToLower().Contains(m_strSearchName)) {
                            listView_Content.Items.Add(contentItem);
                        }
                    }
                }
                return;
            case ME_SUBTITLE_TYPE.ME_ST_NPCName:
                for (int j = 0; j < KSubTitleContentPool.Instance.listNameContent.Count; j++) {
                    System.Windows.Forms.ListViewItem nameItem = new System.Windows.Forms.ListViewItem();
                    // Only the file name without its folder or extension is shown, e.g.
                    // "dir/name.txt" shows as "name".
                    nameItem.Text = System.IO.Path.GetFileNameWithoutExtension(KSubTitleContentPool.Instance.listNameContent[j].ToString());
                    nameItem.Tag = (object)KSubTitleContentPool.Instance.listNameContentID[j];
                    if (nameItem.Text != "") {
                        if (m_strSearchName == "" || nameItem.Text.ToLower().Contains(m_strSearchName)) {
                            listView_Content.Items.Add(nameItem);
                        }
                    }
                }
                return;
            }
        }
        private void listView_Content_DoubleClick(object sender, System.EventArgs e) {
            if (listView_Content.SelectedItems.Count > 0) {
                m_SelectID = (int)listView_Content.SelectedItems[0].Tag;
                m_SelectString = listView_Content.SelectedItems[0].Text;
                this.DialogResult = System.Windows.Forms.DialogResult.Yes;
                this.Close();
            }
        }
        private void textBox_Search_TextChanged(object sender, System.EventArgs e) {
            m_strSearchName = textBox_Search.Text;
            m_strSearchName = m_strSearchName.ToLower();
            Init();
        }
    }
}
