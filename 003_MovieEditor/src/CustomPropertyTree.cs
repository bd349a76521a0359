/*
 * Shows a KBaseAttributeNode tree in a DotNetBar AdvPropertyGrid by attaching the node to one
 * reusable CustomClassAttribute and making that wrapper the grid's selected object. Refreshing
 * first updates the wrapper's values, then walks the node tree and redraws each leaf row by its
 * data name. The context menu expands or collapses all rows, or validates the selected row back to
 * its leaf node and raises OnCurrenValueSetIntoAllFrameKey. Reflection helpers reach non-public
 * members of the grid's internal view to read the label width or move the splitter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using DevComponents.Editors;

using Editors = DevComponents.Editors;

using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using System.Reflection;

using MovieEditor.DataLayer;
using MovieEditor.Property;


namespace MovieEditor
{
    public partial class CustomPropertyTree : UserControl
    {
        /// <summary>
        /// One wrapper reused for every attach; the grid shows this object, not the node itself.
        /// </summary>
        CustomClassAttribute m_customAttribute = new CustomClassAttribute();
        /// <summary>
        /// Node currently shown; null before the first attach and after CleanAttrubute.
        /// </summary>
        KBaseAttributeNode m_attachNode = null;

        public delegate void EventHandle_CurrentValueSetIntoAllFrameKey(KBaseAttributeNode attrNode);     //应用当前属性值到所有关键帧中
        /// <summary>
        /// Raised only from the context menu, for a selected leaf node that has Data; with no
        /// handler nothing happens.
        /// </summary>
        public event EventHandle_CurrentValueSetIntoAllFrameKey OnCurrenValueSetIntoAllFrameKey;

        #region 初始化属性树
        public CustomPropertyTree()
        {
            InitializeComponent();
            // Must run after InitializeComponent, which creates the propertyGrid that this styles.
            InitPropertyGrid();
        }

        void InitPropertyGrid()
        {
            Color backColor  = Color.FromArgb(60, 60, 60);

            ElementStyle styleDefault = new ElementStyle();
            styleDefault.BackColor = backColor;
            styleDefault.TextColor = Color.Silver;
            propertyGrid.Appearance.DefaultPropertyStyle = styleDefault;

            ElementStyle styleCategory = new ElementStyle();
            styleCategory.BackColor = Color.Black;
            styleCategory.TextColor = Color.Silver;
            propertyGrid.Appearance.CategoryStyle = styleCategory;

            propertyGrid.PropertyTree.BackColor = backColor;
            propertyGrid.Toolbar.BackColor = backColor;
            

            //移除不必要的属性按钮
            propertyGrid.Toolbar.Items.Remove("sys_Category");
        }

        #endregion

        #region 属性和方法

        public CustomClassAttribute CustomClass
        {
            get { return m_customAttribute; }
        }

        public AdvPropertyGrid PropertyGrid
        {
            get { return propertyGrid; }
        }


        public KBaseAttributeNode AttributeNode
        {
            get { return m_attachNode; }
        }

        public void AttachCustomAttributte(KBaseAttributeNode attrNode)
        {
            // Detaching first keeps the wrapper from holding the previous node's properties while
            // the new one is added.
            CleanAttrubute();
            m_customAttribute.Attach(attrNode);
            // Assigned after Attach so the grid reads the wrapper's properties once they are
            // filled.
            propertyGrid.SelectedObject = m_customAttribute;
            propertyGrid.Refresh();
            m_attachNode = attrNode;
        }

        public void CleanAttrubute()
        {
            m_customAttribute.Detach();
            propertyGrid.SelectedObject = null;
            m_attachNode = null;
        }

        public void PropertyRefresh()
        {
            // Wrapper values are pulled from the data before rows are redrawn, so the grid shows
            // current values; a node must be attached.
            m_customAttribute.UpdateAttributeValue();
            UpdatePropertyValue(m_attachNode);
        }

        public void UpdatePropertyValue(KBaseAttributeNode attrNode)
        {
            // Only leaves with Data are redrawn, by Data.Name, so grid property names must match
            // node data names; a group with two leaf children leads to two grid updates.
            if (attrNode.ChildList.Count == 0 && attrNode.Data != null)
            {
                propertyGrid.UpdatePropertyValue(attrNode.Data.Name);
                return;
            }

            foreach (KBaseAttributeNode childNode in attrNode.ChildList)
            {
                UpdatePropertyValue(childNode);
            }
        }


        public void ExpandAllItem()
        {
            propertyGrid.ExpandAllGridItems();
        }

        public void CollposAllItem()
        {
            propertyGrid.CollapseAllGridItems();
        }
        #endregion

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
        }


        void AutoSizePrpoertyGrid()
        {
            // Splitter at 30% of the width: a 293 px grid gives 293 * 0.3 = 87.9, truncated to 87.
            int xpos = (int)(propertyGrid.Width * 0.3f);
            MoveSplitterTo(propertyGrid, xpos);
        }
        #region 事件
        private void collposAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CollposAllItem();
        }       

        private void expandAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExpandAllItem();
        }


        private void currentValueSetIntoAllFrameKeyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            KBaseAttributeNode attriNode = GetValidSelectedAttributeNode();
            // The helper already showed a message when it returns null, so this just stops
            // quietly.
            if (attriNode == null || attriNode.Data == null) 
                return;

            if (OnCurrenValueSetIntoAllFrameKey != null)
            {
                OnCurrenValueSetIntoAllFrameKey(attriNode);
            }
        }
        #endregion

        #region 辅助函数
        bool StringContainsKeyWord(string strSource, string keyword)
        {
            // Every space-separated piece must appear somewhere in the source, case-insensitively
            // and in any order: "pos x" matches "PositionX".
            string[] chestKeywords = keyword.Split(' ');
            if (chestKeywords.Length == 0)  //空
                return true;

            foreach (string d in chestKeywords)
            {
                if (strSource.IndexOf(d, StringComparison.CurrentCultureIgnoreCase) < 0)
                    return false;
            }
            return true;
        }


        bool AttributeNodeNameSearchExpand(string strKey, KBaseAttributeNode parentNode)
        {
            // Children are searched first, so a parent stays visible when any descendant matched,
            // even if its own name does not.
            bool bFind = false;
            foreach (KBaseAttributeNode childNode in parentNode.ChildList)
            {
                bFind |= AttributeNodeNameSearchExpand(strKey, childNode);
            }

            // A node without Data counts as found and changes no visibility, which also keeps its
            // parent visible.
            if (parentNode.Data == null)
                return true;

            if (!bFind)
                bFind = StringContainsKeyWord(parentNode.Data.Name, strKey);

            parentNode.Data.Visible = bFind;
            return bFind;
        }


        object GetPropertyGridView(AdvPropertyGrid propertyGrid)
        {
            // Depends on the non-public GetPropertyGridView method existing on the loaded
            // AdvPropertyGrid.
            return typeof(AdvPropertyGrid).GetMethod("GetPropertyGridView", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(propertyGrid, new object[] { });
        }

        int GetInternalLabelWidth(AdvPropertyGrid propertyGrid)
        {
            object view = GetPropertyGridView(propertyGrid);
            PropertyInfo p = view.GetType().GetProperty("InternalLabelWidth", BindingFlags.Instance | BindingFlags.NonPublic);
            if (p != null)
            {
                return (int)p.GetValue(view);
            }
            // Returns 0 when the view has no InternalLabelWidth property.
            return 0;
        }


        void MoveSplitterTo(AdvPropertyGrid propertyGrid, int xpos)
        {
            object view = GetPropertyGridView(propertyGrid);
            // xpos is a pixel offset from the grid's left edge.
            view.GetType().GetMethod("MoveSplitterTo", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { xpos });
        }

        KBaseAttributeNode GetValidSelectedAttributeNode()
        {
            // Every failing check shows a message and returns null, so callers need only test for
            // null.
            DevComponents.AdvTree.Node root = propertyGrid.PropertyTree.SelectedNode;
            if (root == null)
            {
                MessageBox.Show("请选择参数");
                return null;
            }

            PropertyNode propertyNode = root as PropertyNode;
            if (propertyNode == null)
            {
                MessageBox.Show("错误的属性配置");
                return null;
            }

            CustomPropertyDescriptor propertyDescriptor = propertyNode.PropertyDescriptor as CustomPropertyDescriptor;
            if (propertyDescriptor == null)
            {
                MessageBox.Show("错误的属性配置");
                return null;
            }

            // The descriptor's Property.Tag links a grid row back to its node; rows for nodes with
            // children fall through to the "not found" message.
            KBaseAttributeNode Node = propertyDescriptor.Property.Tag as KBaseAttributeNode;
            if (Node != null && Node.ChildList.Count == 0)
            {
                if (Node.Data != null)
                {
                    return Node;
                }
                else
                {
                    MessageBox.Show("错误的节点属性");
                    return null;
                }
            }
            MessageBox.Show("没找到对应的属性项");
            return null;
        }

        #endregion

        /// <summary>
        /// Wired to Load in the designer; does nothing.
        /// </summary>
        private void CustomPropertyTree_Load(object sender, EventArgs e)
        {

        }

    }
}
