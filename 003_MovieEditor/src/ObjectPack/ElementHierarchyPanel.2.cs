/*
 * Shows the plot's elements as a tree, keeps that tree in step with the shared PlotDataManager,
 * and turns tree actions back into data changes. The constructor builds the tree from the current
 * plot data and then registers the panel as a view, so UpdateView receives add, remove, pack and
 * unpack events until closing the form unregisters it. Each node carries a KTag saying whether it
 * is the plot root or an element, and the drop, select, move and export handlers read the element
 * from that tag. Hierarchy changes go through _UnPackObject and _PackObject inside a
 * KHistoryManager group, so one user action forms one history group. Nodes are found by the
 * object's Name, so every lookup depends on those names.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using Property;
using MovieEditor.DataLayer;
using MovieEditor.History;

namespace MovieEditor.ObjectPack
{
    public partial class ElementHierarchyPanel : Office2007Form, IView
    {
        #region Constructors

        /// <summary>
        /// The controls must exist before FillAdvTree fills advTree_Element, and the panel
        /// registers for data events only after that first fill.
        /// </summary>
        public ElementHierarchyPanel()
        {
            InitializeComponent();
            FillAdvTree();

            PlotDataManager.Instance.AddView(this);
        }

        #endregion

        #region Methods

        #region Private Methods

        #region Fill AdvTree

        /// <summary>
        /// Rebuilds the whole tree: one "Plot" root whose tag has EIT_Plot and a null Element, then
        /// each plot-level element of a listed display type, together with its descendants.
        /// </summary>
        private void FillAdvTree()
        {
            // Clearing first means a repeated call rebuilds the tree without duplicating nodes.
            advTree_Element.Nodes.Clear();

            // plot
            Node rootNode = new Node();
            // OnObjectAdded and OnUnPackObj find the root by this exact name with FindNodeByName,
            // so it must stay "Plot".
            rootNode.Name = "Plot";
            rootNode.Text = "Plot";
            KTag tag = new KTag();
            tag.InstanceType = EnumInstanceType.EIT_Plot;
            tag.Element = null;
            rootNode.Tag = tag;
            advTree_Element.Nodes.Add(rootNode);

            KElement[] elements = PlotDataManager.Instance.PlotData.Elements;
            foreach (KElement element in elements)
            {
                // A ParentID of uint.MaxValue marks an element attached straight to the plot;
                // child elements are added here only through their parent's recursion.
                if (element.ParentID == uint.MaxValue) // plot level
                {
                    KObject movieObject = element.MovieObject;
                    // Only these ten object types get a node; a plot-level element of any other
                    // type is left out, and so are its children.
                    if (movieObject.Type == EnumObjectType.MOT_DOODAD ||
                        movieObject.Type == EnumObjectType.MOT_PLAYER ||
                        movieObject.Type == EnumObjectType.MOT_GROUP ||
                        movieObject.Type == EnumObjectType.MOT_DATATRACK ||
                        movieObject.Type == EnumObjectType.MOT_POINTLIGHT ||
                        movieObject.Type == EnumObjectType.MOT_DIRECTIONALLIGHT ||
                        movieObject.Type == EnumObjectType.MOT_SPOTLIGHT ||
                        movieObject.Type == EnumObjectType.MOT_MATERIAL ||
                        movieObject.Type == EnumObjectType.MOT_CAMERA ||
                        movieObject.Type == EnumObjectType.MOT_GLOBAL) // display object
                    {
                        AddToAdvTree(rootNode, element);
                    }
                }
            }

            rootNode.Expand();
        }

        /// <summary>
        /// Adds a node for the element, then recurses depth first over its ChildIDs so a group's
        /// whole subtree appears under it. Example: a group with children 5 and 7, where 7 has
        /// child 9, gives group → 5 and 7, then 7 → 9.
        /// </summary>
        private void AddToAdvTree(Node ParentNode, KElement CurrentElement)
        {
            Node tempnode = new Node();
            // Name holds the object's Name, which later FindNodeByName lookups match; Text is what
            // the user sees.
            tempnode.Name = CurrentElement.MovieObject.Name;
            tempnode.Text = CurrentElement.MovieObject.Text;
            KTag tag = new KTag();
            tag.InstanceType = EnumInstanceType.EIT_Object;
            tag.Element = CurrentElement;
            tempnode.Tag = tag;
            ParentNode.Nodes.Add(tempnode);

            foreach (uint id in CurrentElement.ChildIDs)
            {
                KElement tempele = PlotDataManager.Instance.PlotData.GetElement(id);
                AddToAdvTree(tempnode, tempele);
            }
        }

        #endregion

        #region 消息响应

        /// <summary>
        /// Entry point for PlotDataManager notifications. Events this panel raised itself are
        /// skipped: the drag handler passes this as sender and lets the tree control finish the
        /// drop, so handling the echo would move the node twice.
        /// </summary>
        public void UpdateView(object pSender, PlotEventArg e)
        {
            try
            {
                if (pSender == this)
                    return;

                switch (e.EventId)
                {
                    // Event ids not listed here are ignored.
                    case ViewEventId.ObjectAdded: OnObjectAdded(e); break;
                    case ViewEventId.ObjectRemoved: OnObjectRemoved(e); break;
                    case ViewEventId.PackObj: OnPackObj(e); break;
                    case ViewEventId.UnPackObj: OnUnPackObj(e); break;
                }
            }
            catch (Exception er)
            {
                string error = "ElementHierarchyPanel::UpdateView :" + er.Message;
                // A failure in any handler is shown to the user here rather than passed back to
                // the data manager.
                MessageBox.Show(error);
            }
        }

        #region UpdateView Function

        /// <summary>
        /// Object被加入到PlotData后执行
        /// </summary>
        /// <param name="e"></param>
        private void OnObjectAdded(PlotEventArg e)
        {
            // A new element goes under the Plot root with the same type filter FillAdvTree uses; a
            // Param1 that is not a KElement is ignored.
            if (e.Param1 is KElement)
            {
                KObject pObject = (e.Param1 as KElement).MovieObject;
                Node node = advTree_Element.FindNodeByName("Plot");
                if (pObject.Type == EnumObjectType.MOT_DOODAD ||
                        pObject.Type == EnumObjectType.MOT_GROUP ||
                        pObject.Type == EnumObjectType.MOT_PLAYER ||
                        pObject.Type == EnumObjectType.MOT_DATATRACK ||
                        pObject.Type == EnumObjectType.MOT_POINTLIGHT ||
                        pObject.Type == EnumObjectType.MOT_DIRECTIONALLIGHT ||
                        pObject.Type == EnumObjectType.MOT_SPOTLIGHT ||
                        pObject.Type == EnumObjectType.MOT_MATERIAL ||
                        pObject.Type == EnumObjectType.MOT_CAMERA ||
                        pObject.Type == EnumObjectType.MOT_GLOBAL)
                {
                    AddToAdvTree(node, e.Param1 as KElement);
                }
            }
        }

        private void OnObjectRemoved(PlotEventArg e)
        {
            if (e.Param1 is KElement)
            {
                KElement element = e.Param1 as KElement;
                // Removing a node also removes its child nodes; if no node has that name, as for a
                // filtered type, nothing happens.
                Node node = advTree_Element.FindNodeByName(element.MovieObject.Name);
                if (node != null)
                    node.Remove();
            }
        }

        /// <summary>
        /// Moves the existing child node under the parent's node instead of rebuilding it, so the
        /// child's subtree moves along. Both IDs are resolved to objects through the plot data,
        /// then to nodes by name.
        /// </summary>
        private void OnPackObj(PlotEventArg e)
        {
            KObjecPackInfo objInfo = e.Param1 as KObjecPackInfo;

            KObject parentObj = PlotDataManager.Instance.PlotData.GetElement(objInfo.ParentElementID).MovieObject;
            KObject childObj = PlotDataManager.Instance.PlotData.GetElement(objInfo.ChildElementID).MovieObject;

            Node parentNode = advTree_Element.FindNodeByName(parentObj.Name);
            Node childNode = advTree_Element.FindNodeByName(childObj.Name);

            // The node is detached from its current collection before it is added to the new
            // parent's.
            childNode.Remove();
            parentNode.Nodes.Add(childNode);

            parentNode.Expand();
        }

        /// <summary>
        /// On unpack the child node always goes back to the Plot root, whatever its old parent was.
        /// </summary>
        private void OnUnPackObj(PlotEventArg e)
        {
            KObjecPackInfo objInfo = e.Param1 as KObjecPackInfo;

            KObject parentObj = PlotDataManager.Instance.PlotData.GetElement(objInfo.ParentElementID).MovieObject;
            KObject childObj = PlotDataManager.Instance.PlotData.GetElement(objInfo.ChildElementID).MovieObject;

            Node parentNode = advTree_Element.FindNodeByName(parentObj.Name);
            Node childNode = advTree_Element.FindNodeByName(childObj.Name);

            childNode.Remove();

            Node plotNode = advTree_Element.FindNodeByName("Plot");
            plotNode.Nodes.Add(childNode);
            plotNode.Expand();
        }

        #endregion

        #endregion

        #region 资源管理树拖放事件

        private void advTree_Element_DragDrop(object sender, DragEventArgs e)
        {
        }

        private void advTree_Element_AfterNodeDrop(object sender, TreeDragDropEventArgs e)
        {
        }

        #region 辅助小工具

        /// <summary>
        /// Returns null for a null node and for a node whose Tag is not a KTag.
        /// </summary>
        private KTag GetTag(Node _node)
        {
            KTag tag = null;
            if (_node != null)
                tag = _node.Tag as KTag;

            return tag;
        }

        /// <summary>
        /// Both a null tag and the Plot root's tag give null, so "no parent" and "the plot" look
        /// the same to callers.
        /// </summary>
        private KElement Tag2Element(KTag _tag)
        {
            KElement element = null;
            if (_tag != null)
                element = _tag.Element;

            return element;
        }
        #endregion
        
        /// <summary>
        /// 挂接物件
        /// </summary>
        /// <param name="node"></param>
        /// <param name="OldParentElement"></param>
        /// <param name="NewParentElement"></param>
        private void MoveNode2NewParent(Node node, KElement OldParentElement, KElement NewParentElement)
        {
        }

        /// <summary>
        /// Runs before the tree commits a drag; it either cancels the drop or applies the matching
        /// unpack and pack in the data layer, and the tree control then moves the node itself.
        /// </summary>
        private void advTree_Element_BeforeNodeDrop(object sender, TreeDragDropEventArgs e)
        {
            bool bBegin = false;
            try
            {
                Node oldParent = e.OldParentNode;
                Node newParent = e.NewParentNode;
                KTag oldParentTag = GetTag(oldParent);
                KTag newParentTag = GetTag(newParent);

                KElement oldParentElement = Tag2Element(oldParentTag);
                KElement newParentElement = Tag2Element(newParentTag);

                // Equal elements, including both null for two plot-level positions, mean the
                // hierarchy does not change.
                if (oldParentElement == newParentElement) // 父亲没有变化 cancel
                {
                    e.Cancel = true;
                    return;
                }

                KObject parentObject = null;

                if (newParentElement != null)
                {
                    parentObject = newParentElement.MovieObject;
                }

                // A null tag cancels, and so does an object node that is not a group. The Plot
                // root's EIT_Plot tag passes, so a drop onto the root only unpacks the element
                // from its old parent below.
                if (newParentTag == null || // plot
                    (newParentTag.InstanceType == EnumInstanceType.EIT_Object && // Object 且不是group
                     (parentObject == null || parentObject.Type != EnumObjectType.MOT_GROUP)))
                {
                    e.Cancel = true;
                    return;
                }

                // bBegin records that a group was opened, so EndGroup at the end runs only then,
                // including after an exception caught below.
                KHistoryManager.Instance.BeginGroup("改变层级");
                bBegin = true;
                // The element being moved is taken from the tree's SelectedNode, not from the
                // event args.
                Node curNode = advTree_Element.SelectedNode;
                KTag curTag = GetTag(curNode);
                KElement curElement = Tag2Element(curTag);

                //解除挂接
                if (oldParentTag.InstanceType == EnumInstanceType.EIT_Object &&
                    oldParentElement != null)
                {
                    // Detaching happens only when the old parent was an object; an element coming
                    // from the Plot root has nothing to detach.
                    PlotDataManager.Instance._UnPackObject(this, oldParentElement, curElement, true, true);
                }

                //挂接到新的父亲
                if (newParentElement != null && newParentTag.InstanceType == EnumInstanceType.EIT_Object)
                {
                    // Attaching happens only for an object parent, which the check above limits to
                    // groups; a drop onto the Plot root skips this and leaves the element at plot
                    // level.
                    PlotDataManager.Instance._PackObject(this, newParentElement, curElement, true, true);
                }
            }
            catch (Exception er)
            {
                MessageBox.Show("ObjectPack::advTree_Element_BeforeNodeDrop " + er.Message, "错误");
            }

            if (bBegin)
                KHistoryManager.Instance.EndGroup();
        }

        /// <summary>
        /// Unregistering stops PlotDataManager from calling UpdateView on a closed form.
        /// </summary>
        private void ElementHierarchyPanel_FormClosing(object sender, FormClosingEventArgs e)
        {
            PlotDataManager.Instance.RemoveView(this);
        }

        #region Nest

        /// <summary>
        /// Payload stored in each node's Tag: EIT_Plot with a null Element for the root, EIT_Object
        /// with its element for every other node.
        /// </summary>
        public class KTag
        {
            private EnumInstanceType m_InstanceType;

            /// <summary>
            /// 该元素是Plot上的实例物件,还是Plot自身
            /// </summary>
            public EnumInstanceType InstanceType
            {
                get { return m_InstanceType; }
                set { m_InstanceType = value; }
            }
            private KElement m_Element;

            /// <summary>
            /// 与该节点关联的element
            /// </summary>
            public KElement Element
            {
                get { return m_Element; }
                set { m_Element = value; }
            }
        } 

        #endregion

        #endregion

        #region 资源管理树的活动

        /// <summary>
        /// 创建组
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_AddGroup_Click(object sender, EventArgs e)
        {
            string szModelName = "data\\source\\doodad\\通用\\路标\\xwj_战旗001.mesh";
            // Starts placing a new group object through CommandHelper, using the fixed model path
            // above and the other arguments as literal values.
            CommandHelper.LoadObjInHand(
                szModelName,
                EnumInstanceType.EIT_Object,
                EnumObjectType.MOT_GROUP,
                uint.MaxValue,
                EnumResourceType.ERT_Error,
                -1);
        }

        #endregion

        #region Node事件

        /// <summary>
        /// Mirrors the tree selection into the editor: the first object node is selected with
        /// MSO_DEFAULT and later ones with MSO_ADD, so three selected object nodes give one default
        /// selection and two additions. The Plot root is skipped.
        /// </summary>
        private void advTree_Element_AfterNodeSelect(object sender, AdvTreeNodeEventArgs e)
        {
            EnumSelectionOption option = EnumSelectionOption.MSO_DEFAULT;
            foreach (Node node in advTree_Element.SelectedNodes)
            {
                KTag tag = node.Tag as KTag;
                if (tag.InstanceType == EnumInstanceType.EIT_Object)
                {
                    CommandHelper.SelectedObj(tag.Element.MovieObject.ID, option);
                    option = EnumSelectionOption.MSO_ADD;
                }
            }
        }

        #endregion

        #region 右键菜单事件

        /// <summary>
        /// 移动物件到另一个物件下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MoveToToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Collects the selected element IDs; if any selected node is not an object, such as
            // the Plot root, the command stops before the dialog opens.
            List<uint> elementIDList = new List<uint>();
            foreach (Node node in advTree_Element.SelectedNodes)
            {
                KTag tag = node.Tag as KTag;
                if (tag.InstanceType != EnumInstanceType.EIT_Object)
                {
                    MessageBox.Show("该物件不能移动");
                    return;
                }
                elementIDList.Add(tag.Element.ID);
            }

            // The target picker is given the IDs being moved and opens at the mouse cursor.
            ElementHierarchySelectPanel selectForm = new ElementHierarchySelectPanel();
            selectForm.Init(elementIDList);
            selectForm.StartPosition = FormStartPosition.Manual;
            selectForm.Location = Control.MousePosition;
            if (selectForm.ShowDialog(this) == DialogResult.OK)
            {
                uint newParentElementID = selectForm.m_SelectID;
                KElement newParentElement = PlotDataManager.Instance.PlotData.GetElement(newParentElementID);

                // All moves of one command form a single history group; EndGroup follows the
                // catch, so the group closes even when a move throws.
                KHistoryManager.Instance.BeginGroup("移动");
                try
                {
                    foreach (uint elementID in elementIDList)
                    {
                        KElement curElement = PlotDataManager.Instance.PlotData.GetElement(elementID);
                        // Detaching happens only if the element's ParentID resolves to an element,
                        // and attaching only if the chosen ID does; otherwise the element is just
                        // detached.
                        KElement oldParentElement = PlotDataManager.Instance.PlotData.GetElement(curElement.ParentID);

                        //解除挂接
                        if (oldParentElement != null)
                        {
                            // A null sender is not this panel, so UpdateView here handles the
                            // resulting events and OnUnPackObj and OnPackObj move the tree nodes.
                            PlotDataManager.Instance._UnPackObject(null, oldParentElement, curElement, true, true);
                        }

                        //挂接到新的父亲
                        if (newParentElement != null)
                        {
                            PlotDataManager.Instance._PackObject(null, newParentElement, curElement, true, true);
                        }
                    }
                }
                catch (Exception er)
                {
                    MessageBox.Show("ElementHierarchyPanel::MoveToToolStripMenuItem_Click " + er.Message, "错误");
                }
                KHistoryManager.Instance.EndGroup();
            }
        }

        #endregion

        #endregion
        #endregion


        /// <summary>
        /// Exports each selected object node to its own .ed file; with no object nodes selected it
        /// returns before any dialog.
        /// </summary>
        private void ExportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<KElement> elementLists = new List<KElement>();
            foreach (Node node in advTree_Element.SelectedNodes)
            {
                KTag tag = node.Tag as KTag;
                if (tag.InstanceType == EnumInstanceType.EIT_Object)
                {
                    elementLists.Add(tag.Element);
                }
            }
            if (elementLists.Count == 0)
            {
                return;
            }
            saveFileDialog1.Filter = "Element File (*.ed)|*.ed";
            saveFileDialog1.InitialDirectory = EditorLayer.SourcesDir;
            saveFileDialog1.FileName = "";
            // FileName was cleared before ShowDialog, so an empty name afterwards means no file
            // was chosen.
            saveFileDialog1.ShowDialog();
            if (saveFileDialog1.FileName == "")
                return;
            string strFile = saveFileDialog1.FileName;
            int eleCoutn = 0;
            string strFileName = Path.GetFileNameWithoutExtension(saveFileDialog1.FileName);
            string strDir = Path.GetDirectoryName(saveFileDialog1.FileName);
            // The first element uses the chosen path and later ones add a counter to the base name
            // in the same folder. Example: choosing scene.ed for three elements writes scene.ed,
            // scene1.ed and scene2.ed.
            foreach (KElement element in elementLists)
            {
                if (eleCoutn != 0)
                {
                    strFile = strDir + "\\" + strFileName + eleCoutn.ToString() + ".ed";
                }
                PlotDataManager.Instance.ExportElementToXml(strFile, element.ID);
                eleCoutn++;
            }
            // After the loop eleCoutn equals the number of elements written.
            if (eleCoutn > 0)
            {
                string strMsgBox = string.Format("导出{0}个Element，", eleCoutn);
                MessageBox.Show(strMsgBox, "导出结束", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Imports one .ed file through PlotDataManager; this handler makes no tree changes itself.
        /// </summary>
        private void buttonItem_Import_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "Element File (*.ed)|*.ed";
            openFileDialog1.Multiselect = false;
            openFileDialog1.InitialDirectory = EditorLayer.SourcesDir;
            openFileDialog1.FileName = "";
            openFileDialog1.ShowDialog();
            if (openFileDialog1.FileName == "")
            {
                return;
            }
            // 进入DataLayer
            PlotDataManager.Instance.ImportElementFormXml(openFileDialog1.FileName);
        }

        /// <summary>
        /// Controls created and wired in InitializeComponent; advTree_Element is the tree that
        /// every handler above reads and changes.
        /// </summary>
        private DevComponents.AdvTree.AdvTree advTree_Element;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem movetoMenuItem;
        private DevComponents.DotNetBar.ElementStyle elementStyle2;
        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.DotNetBar.ButtonItem buttonItem_Import;
        private System.Windows.Forms.ToolStripMenuItem ExportToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
