/*
 * Shows the plot's elements as a tree under a single "Plot" root, where each row carries two
 * checkbox cells: column 1 drives an object's visibility and column 2 its selectability. The
 * constructor builds the tree from PlotDataManager and registers the panel as a view, UpdateView
 * applies changes raised by other senders, and FormClosing unregisters it. User actions such as
 * checks, drops onto groups, the move dialog, batch buttons, renames, deletes and export/import
 * are sent to PlotDataManager, often inside one KHistoryManager group. The shared flag
 * m_bNoNeedToUpdate mutes the check and selection handlers while the panel changes the tree
 * itself. Nodes are looked up by Name, which is set from the object's Name, so that name is the
 * node key.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using System.IO;

using MovieEditor.DataLayer;
using MovieEditor.History;
using SequenceManageControlLib.Windows;

namespace MovieEditor.ObjectPack
{
    public partial class ElementHierarchyPanel : Office2007Form, IView
    {
        #region Private Memeber

        private bool m_bNoNeedToUpdate; // when select items in hierachy panel, do not need update select, otherwise will make a dead circle

        #endregion

        #region Public  Method
        /// <summary>
        /// 构造函数
        /// </summary>
        public ElementHierarchyPanel()
        {
            // The controls must exist before FillAdvTree fills them, and registering last means
            // later UpdateView calls work on a tree that is already filled.
            InitializeComponent();
            FillAdvTree();
            PlotDataManager.Instance.AddView(this);
        }

        /// <summary>
        /// Stored in every Node.Tag. The root gets EIT_Plot with a null Element, and object nodes
        /// get EIT_Object with their KElement. The handlers use this to tell the root apart from
        /// objects.
        /// </summary>
        public class KTag
        {
            private EnumInstanceType        m_InstanceType;
            private KElement              m_Element;

            public EnumInstanceType InstanceType
            {
                get
                {
                    return m_InstanceType;
                }

                set
                {
                    m_InstanceType = value;
                }
            }

            public KElement Element
            {
                get
                {
                    return m_Element;
                }

                set
                {
                    m_Element = value;
                }
            }
        }

        public void UpdateView(object pSender, PlotEventArg e)
        {
            try
            {
                // Events raised with this panel as sender are skipped, because the panel has
                // already changed its own tree. Handlers that pass null as sender, such as the
                // move menu, are still applied here.
                if (pSender != this)
                {
                    switch (e.EventId)
                    {
                        case ViewEventId.ObjectAdded:
                            {
                                OnObjectAdded(e);
                            }
                            break;

                        case ViewEventId.ObjectRemoved:
                            {
                                OnObjectRemoved(e);
                            }
                            break;

                        case ViewEventId.PackObj:
                            {
                                OnPackObj(e);
                            }
                            break;

                        case ViewEventId.UnPackObj:
                            {
                                OnUnPackObj(e);
                            }
                            break;

                        case ViewEventId.ElementsSelected:
                            {
                                OnElementSelect(e);
                            }
                            break;

                        case ViewEventId.ValueChanged:
                            {
                                OnValueChanged(e);
                            }
                            break;

                        // Event ids not listed above leave the tree unchanged.
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in a handler is reported in a message box and not rethrown, so a bad
                // event cannot break the caller's notification loop.
                System.Windows.Forms.MessageBox.Show("ElementHierarchyPanel::UpdateView :" + ex.Message);
            }
        }

        #endregion

        #region Private Method

        /// <summary>
        /// Rebuilds the whole tree from PlotData. The flag is raised first so that setting Checked
        /// on cells during the build is not treated as a user check and written back to the data.
        /// </summary>
        private void FillAdvTree()
        {
            m_bNoNeedToUpdate = true;
            advTree_Element.Nodes.Clear();

            // root
            Node root = new Node();
            root.Name = "Plot";
            root.Text = "Plot";

            Cell cell1 = new Cell();
            cell1.Text = "隐藏";
            // Cell tags 1 and 2 are the column indexes that advTree_Element_AfterCheck reads and
            // then uses as indexes into node.Cells.
            cell1.Tag = 1;
            root.Cells.Add(cell1);
            cell1.StyleNormal = new ElementStyle();
            // Pushes the root's checkbox column to the right by a rough text width. With a font
            // size of 9, the four letters of "Plot" give 250 - 9*4 = 214.
            cell1.StyleNormal.MarginLeft = (int)(250 - advTree_Element.Font.Size * root.Text.Length);
            cell1.StyleNormal.PaddingRight = 20;
            cell1.CheckBoxVisible = true;

            Cell cell2 = new Cell();
            cell2.Text = "冻结";
            cell2.Tag = 2;
            root.Cells.Add(cell2);
            cell2.StyleNormal = new ElementStyle();
            cell2.StyleNormal.PaddingLeft = 20;
            cell2.StyleNormal.PaddingRight = 20;
            cell2.CheckBoxVisible = true;

            KTag tag = new KTag();
            tag.InstanceType = EnumInstanceType.EIT_Plot;
            tag.Element = null;
            root.Tag = tag;

            advTree_Element.BeginUpdate();

            advTree_Element.Nodes.Add(root);

            // children
            KElement[] pElementList = PlotDataManager.Instance.PlotData.Elements;
            // Starts with both bits set (3) and ANDs in each top-level result, so a bit stays 1
            // only while every top-level object is checked in that column. If there are no
            // top-level objects, 3 remains.
            int nResult = 3;
            for (int i = 0; i < pElementList.Length; ++i)
            {
                KElement pElement = pElementList[i];
                // Only elements whose ParentID is UInt32.MaxValue are top-level. Their descendants
                // are added by AddToAdvTree through ChildIDs.
                if (pElement.ParentID == UInt32.MaxValue)
                {
                    KObject obj = pElement.MovieObject;
                    // Elements of other types get no node, and they do not affect nResult.
                    if (Helper.IsValidObjectType(obj.Type) || obj.Type == EnumObjectType.MOT_DATATRACK)
                    {
                        nResult &= AddToAdvTree(root, pElement);
                    }
                }
            }

            // Bit 0 set means every top-level object is frozen, and in that case the root's freeze
            // box is checked. Example: nResult 2 gives hide checked and freeze unchecked.
            cell2.Checked = (nResult & 0x01) > 0;
            cell1.Checked = ((nResult >> 1) & 0x01) > 0;

            // The flag is cleared before EndUpdate, and the root is expanded afterwards so its
            // first level shows.
            m_bNoNeedToUpdate = false;
            advTree_Element.EndUpdate();

            root.Expand();
        }

        /// <summary>
        /// Builds one node and its two checkbox cells, attaches it to the parent, then recurses
        /// into each child ID. Child elements are added without the type filter used for top-level
        /// elements.
        /// </summary>
        private int AddToAdvTree(Node ParentNode, KElement CurrentElement)
        {
            Node node = new Node();
            node.Name = CurrentElement.MovieObject.Name;
            node.Text = CurrentElement.MovieObject.Text;

            KTag tag = new KTag();
            tag.InstanceType = EnumInstanceType.EIT_Object;
            tag.Element = CurrentElement;
            node.Tag = tag;

            // note node text column
            Cell cell1 = new Cell();
            cell1.Text = "隐藏";
            cell1.Tag = 1;
            node.Cells.Add(cell1);
            cell1.StyleNormal = new ElementStyle();
            Font aFont = new Font("宋体", 9, FontStyle.Regular);
            using (Graphics Graph = CreateGraphics())
            {
                Graph.PageUnit = GraphicsUnit.Pixel;
                SizeF sizeT = Graph.MeasureString(node.Text, aFont);
                // Pads the hide cell so the checkbox columns line up about 250 px from the start
                // of the text. Text measured at 100 px gives padding 150, and text at 260 px gives
                // -10, which is clamped to 5.
                int margin = (int)(250 - sizeT.Width);
                if (margin < 5)
                    margin = 5;
                cell1.StyleNormal.PaddingLeft = margin;
                cell1.StyleNormal.PaddingRight = 20;
                cell1.CheckBoxVisible = true;
            }

            Cell cell2 = new Cell();
            cell2.Text = "冻结";
            cell2.Tag = 2;
            node.Cells.Add(cell2);
            cell2.StyleNormal = new ElementStyle();
            cell2.StyleNormal.PaddingLeft = 20;
            cell2.StyleNormal.PaddingRight = 20;
            cell2.CheckBoxVisible = true;

            // The node is attached before recursing, so children are added under a node that is
            // already in the tree.
            ParentNode.Nodes.Add(node);

            // 属性
            object objVisable = PlotDataManager.Instance.GetObjectValue(CurrentElement.MovieObject, EnumPropertyType.EPT_Object_Visable);
            object objSelectable = PlotDataManager.Instance.GetObjectValue(CurrentElement.MovieObject, EnumPropertyType.EPT_Object_Selectable);

            // A checked hide cell means the Visable value is false, and a checked freeze cell
            // means the Selectable value is false. A null value leaves the box unchecked.
            cell1.Checked = objVisable != null && (!(bool)objVisable);
            cell2.Checked = objSelectable != null && (!(bool)objSelectable);

            // children
            foreach (UInt32 childID in CurrentElement.ChildIDs)
            {
                KElement child = PlotDataManager.Instance.GetElement(childID);
                AddToAdvTree(node, child);
            }

            // Packs this node's "hidden" and "frozen" flags into bits 1 and 0. Children's
            // results are ignored, so only the node's own cells count. Example: hidden and not
            // frozen gives (1 << 1) | 0 = 2.
            return ((cell1.Checked ? 1 : 0) << 1) | (cell2.Checked ? 1 : 0);
        }

        /// <summary>
        /// Appends the new element under the Plot root whatever its ParentID is, using the same
        /// type filter as FillAdvTree. The flag stops the initial checkbox states from firing
        /// AfterCheck.
        /// </summary>
        private void OnObjectAdded(PlotEventArg e)
        {
            m_bNoNeedToUpdate = true;

            if (e.Param1 is KElement)
            {
                KElement element = e.Param1 as KElement;

                KObject obj = element.MovieObject;

                Node node = advTree_Element.FindNodeByName("Plot");
                advTree_Element.BeginUpdate();
                if (Helper.IsValidObjectType(obj.Type) || obj.Type == EnumObjectType.MOT_DATATRACK)
                {
                    AddToAdvTree(node, e.Param1 as KElement);
                }
                advTree_Element.EndUpdate();
            }

            m_bNoNeedToUpdate = false;
        }

        private void OnObjectRemoved(PlotEventArg e)
        {
            if (e.Param1 is KElement)
            {
                KElement element = e.Param1 as KElement;
                // Removing a node takes its child nodes with it. If no node has the object's Name,
                // nothing happens.
                Node node = advTree_Element.FindNodeByName(element.MovieObject.Name);
                if (node != null)
                {
                    node.Remove();
                }
            }
        }

        /// <summary>
        /// Moves the child's node, together with its subtree, under the group's node. The node is
        /// detached first and then added to the new parent.
        /// </summary>
        private void OnPackObj(PlotEventArg e)
        {
            KObjecPackInfo param = e.Param1 as KObjecPackInfo;

            KObject parent = PlotDataManager.Instance.GetElement(param.ParentElementID).MovieObject;
            KObject child = PlotDataManager.Instance.GetElement(param.ChildElementID).MovieObject;

            Node parentNode = advTree_Element.FindNodeByName(parent.Name);
            Node childNode = advTree_Element.FindNodeByName(child.Name);

            childNode.Remove();
            parentNode.Nodes.Add(childNode);
        }

        /// <summary>
        /// An unpacked child always goes back under the Plot root, which is then expanded so the
        /// node stays in view.
        /// </summary>
        private void OnUnPackObj(PlotEventArg e)
        {
            KObjecPackInfo param = e.Param1 as KObjecPackInfo;

            KObject parent = PlotDataManager.Instance.GetElement(param.ParentElementID).MovieObject;
            KObject child = PlotDataManager.Instance.GetElement(param.ChildElementID).MovieObject;

            Node parentNode = advTree_Element.FindNodeByName(parent.Name);
            Node childNode = advTree_Element.FindNodeByName(child.Name);

            childNode.Remove();
            Node plotNode = advTree_Element.FindNodeByName("Plot");
            plotNode.Nodes.Add(childNode);
            plotNode.Expand();
        }

        /// <summary>
        /// An empty selection list returns early and leaves the tree selection as it was. Otherwise
        /// the tree selection is replaced, with the flag raised so SelectionChanged does not send
        /// it back to CommandHelper. IDs whose name has no node are skipped.
        /// </summary>
        private void OnElementSelect(PlotEventArg e)
        {
            if (!(e.Param1 is ElementsSelectedParam))
            {
                return;
            }

            ElementsSelectedParam param = e.Param1 as ElementsSelectedParam;
            if (param == null)
            {
                return;
            }
            if (param.listSelectElements.Count == 0)
            {
                return;
            }

            m_bNoNeedToUpdate = true;
            advTree_Element.SelectedNodes.Clear();
            foreach (UInt32 key in param.listSelectElements)
            {
                KObject obj = PlotDataManager.Instance.GetElement(key).MovieObject;

                Node node = advTree_Element.FindNodeByName(obj.Name);
                if (node != null)
                {
                    advTree_Element.SelectedNodes.Add(node);
                }
            }
            m_bNoNeedToUpdate = false;
        }

        private void OnValueChanged(PlotEventArg e)
        {
            if (e.Param2 is ValueChangedParam)
            {
                ValueChangedParam param = e.Param2 as ValueChangedParam;

                // change text
                if (param.instanceType == EnumInstanceType.EIT_Object && param.propertyType == EnumPropertyType.EPT_TEXT)
                {
                    KElement element = PlotDataManager.Instance.GetElementByObjectID(param.id);
                    if (element != null)
                    {
                        Node node = advTree_Element.FindNodeByName(element.Name);
                        node.Text = (string)param.newValue;
                    }
                }
            }
        }

        #endregion

        private void advTree_Element_DragDrop(object sender, DragEventArgs e)
        {
        }

        private void advTree_Element_AfterNodeDrop(object sender, TreeDragDropEventArgs e)
        {
        }
        //取得Node的Tag
        private KTag GetTag(Node _node)
        {
            KTag tag = null;
            if (_node != null)
            {
                // A Tag that is not a KTag gives null through the "as" cast, just as a null node
                // does.
                tag = _node.Tag as KTag;
            }
            return tag;
        }
        //将Tag转换成KElement
        private KElement Tag2Element(KTag _tag)
        {
            KElement objectElement = null;
            if (_tag != null)
            {
                objectElement = _tag.Element;
            }
            return objectElement;
        }

        private void MoveNode2NewParent(Node node,KElement OldParentElement,KElement NewParentElement)
        {            
              
        }

        /// <summary>
        /// Decides whether a drop is allowed and applies the data change itself. The drop is
        /// cancelled when the old and new parents map to the same element, or when the target is
        /// neither the root nor a group object. Otherwise every selected node is unpacked from its
        /// old group and packed into the new one. These calls pass this as sender, so UpdateView
        /// ignores the resulting pack events, and the node is moved only by the tree's own drop
        /// when the drop is not cancelled.
        /// </summary>
        private void advTree_Element_BeforeNodeDrop(object sender, TreeDragDropEventArgs e)
        {
            bool bInGroup = false;

            try
            {
                Node OldParentNode = e.OldParentNode;
                Node NewParentNode = e.NewParentNode;
                //试图获取节点数据存储Tag的值
                KTag OldParentTag, NewParentTag;

                OldParentTag = GetTag(OldParentNode);
                NewParentTag = GetTag(NewParentNode);


                //将节点存储的Tag值转换成KElement
                KElement OldParentElement, NewParentElement;
                OldParentElement = Tag2Element(OldParentTag);
                NewParentElement = Tag2Element(NewParentTag);

                //如果这两个节点存储的值是一样的，表示拖动只是在自己所属的类别中拖动
                if (OldParentElement == NewParentElement)
                {
                    e.Cancel = true;
                    return;
                }

                KObject newObject = null;
                if (NewParentElement != null)
                {
                    newObject = NewParentElement.MovieObject;
                }
                // A drop with no target node has a null tag and is cancelled. An object target
                // must be a MOT_GROUP.
                if (NewParentTag == null
                    || (NewParentTag.InstanceType == EnumInstanceType.EIT_Object && (newObject == null || newObject.Type != EnumObjectType.MOT_GROUP)))
                {
                    e.Cancel = true;
                    return;
                }

                // All re-parenting for one drop becomes a single undo step. bInGroup makes sure
                // EndGroup runs only after BeginGroup, and EndGroup sits outside the try so it
                // also runs after an exception.
                KHistoryManager.Instance.BeginGroup("改变层级");
                bInGroup = true;
                foreach (Node node in advTree_Element.SelectedNodes)
                {
                    KTag aTag = GetTag(node);
                    KElement objEle = Tag2Element(aTag);
                    // When the old parent is the root, the node is only packed. When the target is
                    // the root, it is only unpacked.
                    if (OldParentTag.InstanceType == EnumInstanceType.EIT_Object && OldParentElement != null)
                    {
                        PlotDataManager.Instance._UnPackObject(this, OldParentElement, objEle, true, true);
                    }
                    if (NewParentElement != null && NewParentTag.InstanceType == EnumInstanceType.EIT_Object)
                    {
                        PlotDataManager.Instance._PackObject(this, NewParentElement, objEle, true, true);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("ObjectPack::advTree_Element_BeforeNodeDrop " + ex.Message, "错误");
            }

            if (bInGroup)
            {
                KHistoryManager.Instance.EndGroup();
            }
        }

        private void ElementHierarchyPanel_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Without this, PlotDataManager would keep calling UpdateView on a closed form.
            PlotDataManager.Instance.RemoveView(this);
        }

        private void button_AddGroup_Click(object sender, EventArgs e)
        {
            String strPath = "data\\source\\doodad\\通用\\路标\\xwj_战旗001.mesh";

            CommandHelper.LoadObjInHand(strPath, EnumInstanceType.EIT_Object, EnumObjectType.MOT_GROUP, UInt32.MaxValue, EnumResourceType.ERT_Error, -1);                        
        }

        private void advTree_Element_AfterNodeSelect(object sender, AdvTreeNodeEventArgs e)
        {
        }

        /// <summary>
        /// Moves the selected objects under a parent chosen in a dialog. If any selected node is
        /// not an object, such as the root, the whole move is refused before the dialog opens. When
        /// GetElement finds no element for the chosen ID, the items are only unpacked from their
        /// current parents. The calls pass null as sender, so this panel's own UpdateView
        /// rearranges the tree through OnPackObj and OnUnPackObj.
        /// </summary>
        private void MoveToToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<uint> ListMove = new List<uint>();
            foreach (Node node in advTree_Element.SelectedNodes)
            {
                KTag tag = node.Tag as KTag;
                if (tag.InstanceType != EnumInstanceType.EIT_Object)
                {
                    MessageBox.Show("该物件不能移动");
                    return;
                }
                ListMove.Add(tag.Element.ID);
            }

            using (ElementHierarchySelectPanel panel = new ElementHierarchySelectPanel())
            {
                panel.Init(ListMove);
                panel.StartPosition = FormStartPosition.Manual;
                // The dialog opens at the mouse cursor instead of a default position.
                panel.Location = MousePosition;
                if (panel.ShowDialog(this) == DialogResult.OK)
                {
                    UInt32 idParent = panel.m_SelectID;
                    KElement newParent = PlotDataManager.Instance.GetElement(idParent);
                    KHistoryManager.Instance.BeginGroup("移动");
                    try
                    {
                        foreach (UInt32 idEle in ListMove)
                        {
                            KElement ObjEle = PlotDataManager.Instance.GetElement(idEle);
                            KElement OldParent = PlotDataManager.Instance.GetElement(ObjEle.ParentID);

                            if (OldParent != null)
                            {
                                PlotDataManager.Instance._UnPackObject(null, OldParent, ObjEle, true, true);
                            }
                            if (newParent != null)
                            {
                                PlotDataManager.Instance._PackObject(null, newParent, ObjEle, true, true);
                            }
                        }
                    }
                    catch (Exception ex1)
                    {
                        MessageBox.Show("ElementHierarchyPanel::MoveToToolStripMenuItem_Click " + ex1.Message, "错误");
                    }
                    
                    // Closes the history group even if a move failed, keeping the moves that were
                    // done before the failure.
                    KHistoryManager.Instance.EndGroup();
                }
            }
        }

        /// <summary>
        /// Exports each selected object to its own .ed file, skipping the root. Picking C:\x\a.ed
        /// for three objects writes a.ed, a1.ed and a2.ed in C:\x.
        /// </summary>
        private void ExportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<KElement> listExport = new List<KElement>();
            foreach (Node node in advTree_Element.SelectedNodes)
            {
                KTag tag = node.Tag as KTag;
                if (tag.InstanceType == EnumInstanceType.EIT_Object)
                {
                    listExport.Add(tag.Element);
                }
            }
            if (listExport.Count == 0)
            {
                return;
            }
            saveFileDialog1.Filter = "Element File (*.ed)|*.ed";
            saveFileDialog1.InitialDirectory = EditorLayer.CurrentKmsDir;
            // FileName is cleared first, so an empty name after ShowDialog means the dialog was
            // cancelled.
            saveFileDialog1.FileName = "";
            saveFileDialog1.ShowDialog();
            if (saveFileDialog1.FileName == "")
            {
                return;
            }
            String saveFile = saveFileDialog1.FileName;
            int count = 0;

            //添加多选功能
            string header = Path.GetFileNameWithoutExtension(saveFileDialog1.FileName);
            string dir = Path.GetDirectoryName(saveFileDialog1.FileName);

            foreach (KElement ele in listExport)
            {
                if (count != 0)
                {
                    saveFile = dir + "\\" + header + count.ToString() + ".ed";
                }
                PlotDataManager.Instance.ExportElementToXml(saveFile, ele.ID);
                count++;
            }

            if (count > 0)
            {
                MessageBox.Show(string.Format("导出{0}个Element，", count), "导出结束", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void buttonItem_Import_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "Element File (*.ed)|*.ed";
            openFileDialog1.Multiselect = false;
            openFileDialog1.InitialDirectory = EditorLayer.SourcesDir;
            openFileDialog1.FileName = "";
            // Cancel is detected by the cleared FileName, as in the export handler.
            openFileDialog1.ShowDialog();
            if (openFileDialog1.FileName == "")
            {
                return;
            }
            PlotDataManager.Instance.ImportElementFormXml(openFileDialog1.FileName);
        }

        /// <summary>
        /// 递归地取消所有父级节点的勾选
        /// </summary>
        /// <param name="currentNode"></param>
        private void UncheckParent(Node currentNode, int nIndex)
        {
            // Clears the same column on each ancestor up to the root, because an ancestor's box
            // may no longer hold for all its children. Only the cells change here, not the
            // ancestors' data.
            if (currentNode != null)
            {
                currentNode.Cells[nIndex].Checked = false;
                if (currentNode.Parent != null)
                {
                    UncheckParent(currentNode.Parent, nIndex);
                }
            }
        }

        /// <summary>
        /// Applies a check state to the node and all its descendants. Column 1 writes Visable =
        /// !checked and column 2 writes Selectable = !checked. The root has no element, so it
        /// changes no data, but it still recurses, so checking the root applies to every object.
        /// Passing this as sender keeps UpdateView from applying the change a second time.
        /// </summary>
        private void ChangeNodeState(Node currentNode, int nIndex, bool bIsEnabled)
        {
            KTag curTag = (KTag)currentNode.Tag;
            //第二列 object可见状态
            if (curTag != null)
            {
                KElement curEle = Tag2Element(curTag);

                if (curEle != null)
                {
                    if (nIndex == 1)
                    {
                        KObject obj = curEle.MovieObject;
                        PlotDataManager.Instance.ChangeObjectValue(this, obj.ID, EnumPropertyType.EPT_Object_Visable, !bIsEnabled, true, true);
                        currentNode.Cells[nIndex].Checked = bIsEnabled;
                    }
                    if (nIndex == 2)
                    {
                        KObject obj = curEle.MovieObject;
                        PlotDataManager.Instance.ChangeObjectValue(this, obj.ID, EnumPropertyType.EPT_Object_Selectable, !bIsEnabled, true, true);
                        currentNode.Cells[nIndex].Checked = bIsEnabled;
                    }
                }
            }
            foreach (Node node in currentNode.Nodes)
            {
                ChangeNodeState(node, nIndex, bIsEnabled);
            }
        }

        private void advTree_Element_AfterCheck(object sender, AdvTreeCellEventArgs e)
        {
            // The flag stops this handler from running for programmatic check changes, including
            // those made below while it is set.
            if (m_bNoNeedToUpdate)
            {
                return;
            }
            //获取选择的非checkbox， 0为节点名字列，1和2为可见和可选择列
            int nIndex = (int)e.Cell.Tag;
            m_bNoNeedToUpdate = true;
            // Hiding or freezing first clears the current selection, so an object cannot stay
            // selected after it becomes unselectable.
            if (e.Cell.Checked)
            {
                CommandHelper.UnselectedObj();//如果将某个物体设为不可见，使其不可点选，需要先取消它的点选状态
            }
            //向上递归 取消所有父节点的勾选
            UncheckParent(e.Cell.Parent.Parent, nIndex);
            //然后向下递归变换它们以及它们子节点checkbox的状态(将对应checkbox的状态，和它变化成一致)
            ChangeNodeState(e.Cell.Parent, nIndex, e.Cell.Checked);
            m_bNoNeedToUpdate = false;
        }

        /// <summary>
        /// Checks the hide cell of each selected node. The selection is copied to an array first,
        /// so the loop does not run over the live SelectedNodes collection. The same pattern is
        /// used by the other three batch buttons.
        /// </summary>
        private void buttonItem_BatchHide_Click(object sender, EventArgs e)
        {
            Node[] nodes = new Node[advTree_Element.SelectedNodes.Count];
            advTree_Element.SelectedNodes.CopyTo(nodes);
            foreach (Node node in nodes)
            {
                node.Cells[1].Checked = true;
            }
        }

        private void buttonItem_BatchFreeze_Click(object sender, EventArgs e)
        {
            Node[] nodes = new Node[advTree_Element.SelectedNodes.Count];
            advTree_Element.SelectedNodes.CopyTo(nodes);
            foreach (Node node in nodes)
            {
                node.Cells[2].Checked = true;
            }            
        }

        private void buttonItem_BatchShow_Click(object sender, EventArgs e)
        {
            Node[] nodes = new Node[advTree_Element.SelectedNodes.Count];
            advTree_Element.SelectedNodes.CopyTo(nodes);
            foreach (Node node in nodes)
            {
                node.Cells[1].Checked = false;
            }
        }

        private void buttonItem_BatchMelt_Click(object sender, EventArgs e)
        {
            Node[] nodes = new Node[advTree_Element.SelectedNodes.Count];
            advTree_Element.SelectedNodes.CopyTo(nodes);
            foreach (Node node in nodes)
            {
                node.Cells[2].Checked = false;
            }
        }

        /// <summary>
        /// Removes the data for each selected node in one history group. Nodes are removed from the
        /// tree after the loop, because removing them while iterating SelectedNodes would change
        /// the collection. A failure ends the loop with a message, earlier removals stay, and
        /// their nodes are still removed from the tree.
        /// </summary>
        private void buttonItem_BatchDelete_Click(object sender, EventArgs e)
        {
            KHistoryManager.Instance.BeginGroup("批量删除");
            List<Node> beDeletedNode = new List<Node>();
            try
            {
                //删除之前 找出已经被删除的节点 放入list中
                foreach (Node item in advTree_Element.SelectedNodes)
                {
                    KElement deleteElement = Tag2Element((KTag)(item.Tag));
                    // Passing this as sender makes UpdateView ignore the ObjectRemoved event,
                    // which is why the nodes are removed by hand below.
                    PlotDataManager.Instance.RemoveElement(deleteElement.ID, this, true);
                    beDeletedNode.Add(item);//将被删除的节点放入list
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("ElementHierarchyPanel::buttonItem_BatchDelete_Click " + ex.Message, "错误");
            }

            foreach (Node pdeleteNode in beDeletedNode)
            {
                pdeleteNode.Remove();
            }
            KHistoryManager.Instance.EndGroup();
        }

        /// <summary>
        /// Works in post-order. A child node stays visible if its text contains the key, if the key
        /// is empty, or if any of its descendants matched. The method returns whether any child
        /// stayed visible. With the key "tree", a group "G" that holds "tree1" stays visible
        /// because its child matched.
        /// </summary>
        private bool SearchNodeVisible(Node parentNode, string strKey)
        {
            bool bChildVisible = false;
            foreach (Node node in parentNode.Nodes)
            {
                bool b = SearchNodeVisible(node, strKey);
                // string.Contains is an ordinal, case-sensitive match, so "Tree" does not match
                // "tree".
                if ((node.Text.Contains(strKey) || string.IsNullOrEmpty(strKey))
                    || b)
                {
                    node.Visible = true;
                    bChildVisible = true;
                }
                else
                {
                    node.Visible = false;
                }
            }
            return bChildVisible;
        }
        private void textBoxItem_Serach_TextChanged(object sender, EventArgs e)
        {
            string strKey = textBoxItem_Serach.Text;
            foreach (Node node in advTree_Element.Nodes)
            {
                // The top-level nodes follow the same rule as their descendants, so an empty
                // search shows everything again.
                bool b = SearchNodeVisible(node, strKey);
                if ((node.Text.Contains(strKey) || string.IsNullOrEmpty(strKey))
                    || b)
                {
                    node.Visible = true;
                }
                else
                {
                    node.Visible = false;
                }
            }
        }

        private void advTree_Element_SelectionChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate)
            {
                return;
            }

            // Sends the MovieObject IDs of the selected object nodes, not their element IDs, and
            // skips the root. The flag check stops a loop when OnElementSelect changes the
            // selection.
            EnumSelectionOption m_SelectionOption = EnumSelectionOption.MSO_DEFAULT;
            List<UInt32> listSelected = new List<uint>();
            foreach (Node node in advTree_Element.SelectedNodes)
            {
                KTag tag = node.Tag as KTag;
                if (tag.InstanceType == EnumInstanceType.EIT_Object)
                {
                    listSelected.Add(tag.Element.MovieObject.ID);
                }
            }
            CommandHelper.SelectedObjs(listSelected, m_SelectionOption);
        }

        private void advTree_Element_DoubleClick(object sender, TreeNodeMouseEventArgs e)
        {
            Node RenameNode = e.Node;
            string NewName = string.Empty;
            InputTextWindow window = new InputTextWindow(RenameNode.Text, "重命名");
            // ShowDialog here returns a nullable bool, so both a cancel and a null result leave
            // the name unchanged.
            if (window.ShowDialog() != true)
            {
                return;
            }
            NewName = window.InputText;
            ChangeNodeText(RenameNode, NewName);
        }

        /// <summary>
        /// An empty name is ignored. The hide cell's padding is recomputed as in AddToAdvTree. The
        /// element is fetched again by ID, so one that is no longer found gets no data change. The
        /// text change is sent with this as sender, so OnValueChanged does not apply it a second
        /// time.
        /// </summary>
        private void ChangeNodeText(Node node, string newText)
        {
            if (node == null || String.IsNullOrEmpty(newText))
            {
                return;
            }

            node.Text = newText;

            //修改列的偏移
            Font aFont = new Font("宋体", 9, FontStyle.Regular);
            using (Graphics Graph = CreateGraphics())
            {
                Graph.PageUnit = GraphicsUnit.Pixel;
                SizeF sizeT = Graph.MeasureString(node.Text, aFont);
                int margin = (int)(250 - sizeT.Width);
                if (margin < 5)
                    margin = 5;
                foreach (Cell cell in node.Cells)
                {
                    if (cell.Tag is int && (int)cell.Tag == 1)
                    {
                        cell.StyleNormal.PaddingLeft = margin;
                    }
                }
            }

            // 修改引擎
            if (node.Tag is KTag)
            {
                KElement ele = ((KTag)(node.Tag)).Element;
                KElement newEle = ele != null ? PlotDataManager.Instance.GetElement(ele.ID) : null;
                if (newEle != null && newEle.MovieObject != null)
                {
                    PlotDataManager.Instance.ChangeObjectValue(this, newEle.MovieObject.ID, EnumPropertyType.EPT_TEXT, newText, true, true);
                }
            }
        }

        private void ToolStripMenuItem_Rename_Click(object sender, EventArgs e)
        {
            string NewName = string.Empty;
            // Every selected node gets the same new text. The root's Element is null, so only its
            // displayed text changes.
            InputTextWindow window = new InputTextWindow("", "重命名");
            if (window.ShowDialog() != true)
            {
                return;
            }
            NewName = window.InputText;
            foreach (Node node in advTree_Element.SelectedNodes)
            {
                ChangeNodeText(node, NewName);
            }
        }
    }
}
