/*
 * Shows a KBaseAttributeNode tree in a PropertyGrid through a single CustomClassAttribute wrapper,
 * and filters it by name from the search box. AttachCustomAttributte hands the node to the wrapper
 * and makes the wrapper the grid's selected object, while CleanAttrubute detaches it and clears
 * the grid. Typing in the search box walks the attached tree, sets each node's Data.Visible, asks
 * the wrapper to update visibility, and then redraws the grid. Searching does nothing until a node
 * is attached.
 */
using System;
using System.Windows.Forms;
using MovieEditor.DataLayer;

namespace MovieEditor
{
    public partial class CustomPropertyView : UserControl
    {
        private CustomClassAttribute m_customAttribute = new CustomClassAttribute();
        KBaseAttributeNode m_attachNode = null;

        public CustomPropertyView()
        {
            InitializeComponent();
        }

        public CustomClassAttribute CustomClass
        {
            get { return m_customAttribute; }
        }

        public PropertyGrid PropertyGrid
        {
            get { return propertyGrid; }
        }
        public void AttachCustomAttributte(KBaseAttributeNode attrNode)
        {
            m_customAttribute.Attach(attrNode);
            propertyGrid.SelectedObject = m_customAttribute;
            propertyGrid.Refresh();

            // Kept so the search handler can walk the same tree that the wrapper is showing.
            m_attachNode = attrNode;
        }

        public void CleanAttrubute()
        {
            m_customAttribute.Detach();
            propertyGrid.SelectedObject = null;
            propertyGrid.Refresh();

            m_attachNode = null;
        }

        public void PropertyRefresh()
        {
            propertyGrid.Refresh();
        }

        private void collposAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Collapse all of the PropertyGrid items.
            propertyGrid.CollapseAllGridItems();
        }

        private void expandAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Expand all of the PropertyGrid items.
            propertyGrid.ExpandAllGridItems();
        }

        /// <summary>
        /// Children are visited first and all of them are visited, so every descendant gets its
        /// Visible flag set. A node then stays visible if any descendant matched, if the key is
        /// empty, or if its Name contains the key ignoring case. For example, with key "pos", a
        /// child named "Position" keeps its parent visible too.
        /// </summary>
        private bool AttributeNodeNameSearchExpand(String strKey, KBaseAttributeNode parentNode)
        {
            bool bfind = false;

            foreach (var node in parentNode.ChildList)
            {
                bfind = AttributeNodeNameSearchExpand(strKey, node) ? true : bfind;
            }

            // A node without Data gets no flag but reports true, so its parent counts it as a
            // match.
            if (parentNode.Data == null) return true;


            bfind = bfind ? true : strKey.Length == 0;

            if (!bfind)
            {
                bfind = parentNode.Data.Name.IndexOf(strKey, StringComparison.OrdinalIgnoreCase) >= 0 ? true : false;
            }

            parentNode.Data.Visible = bfind;

            return bfind;
        }

        private void textBox_Search_TextChanged(object sender, EventArgs e)
        {  
            if (m_attachNode == null)
            {
                return;
            }
            // Flags must be set before the wrapper rereads visibility, and the refresh and expand
            // follow so the matches show up opened.
            AttributeNodeNameSearchExpand(textBox_Search.Text, m_attachNode);
            m_customAttribute.UpdateAttreibuteVisible();
            propertyGrid.Refresh();
            propertyGrid.ExpandAllGridItems();
        }
    }
}
