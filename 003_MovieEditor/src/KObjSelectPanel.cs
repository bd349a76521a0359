/*
 * Shows the plot's elements as a tree so the user can pick one or several of them, either in a
 * modal dialog or through SelectEvent. Callers first enable object types with EnableSelected or
 * EnableSelectedAll, then call InitList, which rebuilds the tree from PlotDataManager. Only
 * enabled, non-ignored elements under the parent ID form the top level, and their whole child
 * subtrees follow. A single click stores the element ID and raises SelectEvent. A double click
 * stores the ID and ends the dialog. Multi-selection keeps every chosen ID except the sentinel
 * uint.MaxValue in ListSelectedElementID.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.AdvTree;
using MovieEditor.DataLayer;

namespace MovieEditor
{
    public partial class KObjSelectPanel : Office2007Form
    {
        bool m_bAddNullElement = true;
        bool m_bDoubleClickColse = true;

        /// <summary>
        /// uint.MaxValue means no element, and it is also the Tag of the optional empty node.
        /// </summary>
        uint m_uSelectElementID = uint.MaxValue; //选中的ElementID
        List<uint> m_listSelectedElementID = new List<uint>();
        /// <summary>
        /// Only elements whose ParentID equals this value appear at the top level. The default
        /// uint.MaxValue lists the elements that carry that ParentID.
        /// </summary>
        uint m_uParentID = uint.MaxValue;
        /// <summary>
        /// Indexed by EnumObjectType and false by default, so nothing is listed until a type is
        /// enabled before InitList.
        /// </summary>
        bool[] m_bEnableObj = new bool[22];

        // 不需要出现在列表中的物体，因为当前物体已经被其他物体
        // 指向了， 放进黑名单
        List<uint> m_listIgnoreElements = new List<uint>();

        public delegate void ObjSelectEvent(object sender, uint selectedID);
        public event ObjSelectEvent SelectEvent;

        public KObjSelectPanel(uint uParentID = uint.MaxValue)
        {
            InitializeComponent();
            m_uParentID = uParentID;
        }

        public uint SelectElementID { get { return m_uSelectElementID; } }
        public List<uint> ListSelectedElementID { get { return m_listSelectedElementID; } }
        public bool DoubleClickColse { get { return m_bDoubleClickColse; } set { m_bDoubleClickColse = value; } }
        public bool AddNullElement { get { return m_bAddNullElement; } set { m_bAddNullElement = value; } }

        public void EnableSelected(EnumObjectType eObjType, bool bEnable)
        {
            int nObjType = (int)eObjType;

            // Types whose value is 22 or more are silently ignored, and _CanSelect never lists
            // them.
            if (nObjType < m_bEnableObj.Length)
                m_bEnableObj[nObjType] = bEnable;
        }

        public void EnableSelectedAll()
        {
            for (int i = 0; i < m_bEnableObj.Length; i++)
            {
                m_bEnableObj[i] = true;
            }
        }

        bool _CanSelect(KElement _Element)
        {
            if (null != _Element.MovieObject)
            {
                int nObjType = (int)_Element.MovieObject.Type;
                // An element needs a MovieObject, an enabled type and no entry in the ignore list.
                // A null ignore list blocks nothing.
                if (nObjType < m_bEnableObj.Length && m_bEnableObj[nObjType])
                {
                    if (null == m_listIgnoreElements ||
                        !m_listIgnoreElements.Contains(_Element.ID))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Only the top level passes _CanSelect; children are added by AddSubNode whatever their
        /// type, but an ignored child is left out with its own children.
        /// </summary>
        void AddBaseNode()
        {
            foreach (KElement _Element in PlotDataManager.Instance.PlotData.Elements)
            {
                if (_CanSelect(_Element) && _Element.ParentID == m_uParentID)
                {
                    Node i_Node = new Node();
                    i_Node.Name = _Element.MovieObject.Name;
                    i_Node.Text = _Element.MovieObject.Text;
                    i_Node.Tag = _Element.ID;
                    i_Node.FullRowBackground = true;

                    this.advTree1.Nodes.Add(i_Node);

                    foreach (uint uChildElementID in _Element.ChildIDs)
                    {
                        KElement childElement = PlotDataManager.Instance.GetElement(uChildElementID);
                        AddSubNode(i_Node, childElement);
                    }

                }
            }
        }

        void AddSubNode(Node parentNode, KElement element)
        {
            if (m_listIgnoreElements != null && m_listIgnoreElements.Contains(element.ID))
                return;
            Node i_Node = new Node();
            i_Node.Name = element.MovieObject.Name;
            i_Node.Text = element.MovieObject.Text;
            i_Node.Tag = element.ID;
            i_Node.FullRowBackground = true;

            parentNode.Nodes.Add(i_Node);

            foreach (uint uChildElementID in element.ChildIDs)
            {
                KElement childElement = PlotDataManager.Instance.GetElement(uChildElementID);

                AddSubNode(i_Node, childElement);
            }
        }

        //对话界面调用的函数
        public void InitList(List<uint> listIgnoreElements = null)
        {
            // The list is kept by reference, and null means nothing is hidden.
            m_listIgnoreElements = listIgnoreElements;

            // Clearing also removes the placeholder node added by the designer, so only nodes
            // built here remain.
            this.advTree1.Nodes.Clear();
            AddBaseNode();

            // The empty entry always goes last, after the real elements.
            if (this.m_bAddNullElement)
            {
                Node i_Node = new Node();
                i_Node.Name = "空";
                i_Node.Text = (EditorLayer.m_bIsCurrentUICultureChinese ? "空" : "Empty");
                i_Node.Tag = uint.MaxValue;
                this.advTree1.Nodes.Add(i_Node);
            }
        }

        private void advTree1_NodeDoubleClick(object sender, TreeNodeMouseEventArgs e)
        {
            if ((null != this.advTree1.SelectedNode) &&
                (null != this.advTree1.SelectedNode.Tag)) //序号为 -1 的代表未指定任何物体
            {
                // Every node built here has a uint Tag. Picking the empty entry therefore yields
                // uint.MaxValue.
                m_uSelectElementID = (uint)this.advTree1.SelectedNode.Tag;

                // Under ShowDialog, setting DialogResult already ends the dialog, so the close
                // flag mainly matters when the form is shown modeless.
                this.DialogResult = DialogResult.OK;
                if (m_bDoubleClickColse)
                    this.Close();
            }
        }

        private void advTree1_NodeClick(object sender, TreeNodeMouseEventArgs e)
        {
            if ((null != this.advTree1.SelectedNode) &&
                (null != this.advTree1.SelectedNode.Tag)) //序号为 -1 的代表未指定任何物体
            {
                m_uSelectElementID = (uint)this.advTree1.SelectedNode.Tag;

                // Unlike AfterNodeSelect, this passes uint.MaxValue on to listeners when the empty
                // entry is clicked.
                if (null != SelectEvent) //用于场景物体选择
                    SelectEvent(this, m_uSelectElementID);
            }
        }

        private void textBoxX1_TextChanged(object sender, EventArgs e)
        {
            string strText = this.textBoxX1.Text;

            // Only top-level nodes are filtered, so a child that matches the text cannot appear
            // while its parent is hidden. The match is case-sensitive. For example, typing "Cam"
            // keeps "Camera1" and hides "camera2".
            foreach (Node node in this.advTree1.Nodes)
            {
                if (node.Text.Contains(strText) || string.IsNullOrEmpty(strText))
                {
                    node.Visible = true;
                }
                else
                {
                    node.Visible = false;
                }
            }

        }

        private void advTree1_AfterNodeSelect(object sender, AdvTreeNodeEventArgs e)
        {
            if (this.advTree1.SelectedNodes.Count < 1)
                return;

            // The list is cleared only when something is selected, so a deselection that leaves
            // nothing selected keeps the previous IDs.
            m_listSelectedElementID.Clear();
            foreach (Node selectedNode in this.advTree1.SelectedNodes)
            {
                uint nSelectElementID = (uint)selectedNode.Tag;
                if (nSelectElementID != uint.MaxValue)
                    m_listSelectedElementID.Add(nSelectElementID);
            }
        }

        private void buttonX_OK_Click(object sender, EventArgs e)
        {
            // The OK button returns whatever ListSelectedElementID and SelectElementID currently
            // hold.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }


    }
}
