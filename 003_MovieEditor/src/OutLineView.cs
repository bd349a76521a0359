/*
 * Keeps a tree outline of the plot in step with PlotDataManager, with a property grid beside it.
 * The tree has one root, one category node per EnumOutlineNodeType, element nodes under their
 * category and action nodes under their element. The constructor builds the category nodes, fills
 * them from the plot data, adds the grid, and only then registers the form as a view. After that,
 * UpdateView applies change events from other views to the tree. Selections made in the tree go
 * out to the scene and to the other views. The m_bEnableSelectionChange flag stops the form's own
 * reselection from feeding back into the selection handler.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.AdvTree;
using MovieEditor.DataLayer;

namespace MovieEditor
{
	/// <summary>
	/// 剧情大纲视图
	/// Outline View
	/// </summary>
	public class OutLineView : DevComponents.DotNetBar.Office2007Form, IView
	{
        /// <summary>
        /// Created in InitPropertyGrid and registered with PlotDataManager as a view of its own, so
        /// it must also be removed from the manager when the form closes.
        /// </summary>
        private CustomPropertyGrid m_PropertyGrid;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SplitContainer splitContainer1;
        /// <summary>
        /// Node Tag holds a boxed uint: the element ID on element nodes and the action ID on action
        /// nodes. Node Name holds the movie object's or the action's Name, and FindNodeByName
        /// relies on it. Category and root nodes have a null Tag.
        /// </summary>
        private DevComponents.AdvTree.AdvTree advTreeItem;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.DotNetBar.ContextMenuBar contextMenuBar1;
        private System.Windows.Forms.ImageList imageList1;
        private DevComponents.DotNetBar.ContextMenuBar contextMenuBar2;
        private DevComponents.DotNetBar.ButtonItem ObjectPopup;
        private DevComponents.DotNetBar.ButtonItem buttonItem_AddToAniGoup;
        private DevComponents.DotNetBar.ContextMenuBar contextMenuBar3;
        private DevComponents.DotNetBar.ButtonItem DirectNodeItem;
        private DevComponents.DotNetBar.ButtonItem AddNewDirectorItem;
        private DevComponents.DotNetBar.ButtonItem buttonItem_DelElement;
        private DevComponents.DotNetBar.ElementStyle elementStyle2;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_Action;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel5;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel6;

        // 大纲的根节点和分类节点
        private Node[] m_OutlineNode = new Node[(int)EnumOutlineNodeType.NodeCount];
        /// <summary>
        /// Cleared while advTreeItem_SelectedChagned runs, so SelectionChanged events raised by
        /// that handler's own clearing or reselecting return at once instead of running the handler
        /// again.
        /// </summary>
        private bool m_bEnableSelectionChange = true;

        /// <summary>
        /// The order matters. FillAdvTree puts element nodes into the category nodes, so
        /// InitAdvTree must create those nodes first. Registering with the manager last means no
        /// event reaches the tree before it is built.
        /// </summary>
        public OutLineView()
		{
			InitializeComponent();
			InitAdvTree();
			FillAdvTree();
			InitPropertyGrid();

            // 注册到数据管理类
            PlotDataManager.Instance.AddView(this);
		}

        /// <summary>
        /// Events this form sent itself are dropped, since the handlers that sent them have already
        /// changed the tree. The one exception is ActionSelected, which is also applied when this
        /// form is the sender.
        /// </summary>
        public void UpdateView(object pSender, PlotEventArg e)
        {
            // A tree selection of actions is broadcast with this form as sender. Running
            // OnActionSelected here selects the matching nodes again and expands their parents.
            if (pSender == this && e.EventId == ViewEventId.ActionSelected)
            {
                OnActionSelected(e);
            }

            // Only events from other views change the tree, so adding or removing a node here
            // never happens twice for the same change.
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
                    case ViewEventId.ActionAdded:
                        {
                            OnActionAdded(e);
                        }
                        break;
                    case ViewEventId.ActionRemoved:
                        {
                            OnActionRemoved(e);
                        }
                        break;
                    case ViewEventId.ActionSelected:
                        {
                            OnActionSelected(e);
                        }
                        break;
                    case ViewEventId.ValueChanged:
                        {
                            OnValueChanged(e);
                        }
                        break;
                    case ViewEventId.ElementsSelected:
                        {
                            OnElementsSelected(e);
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Adds the new element's node and its existing action nodes under the matching category,
        /// then refreshes the object and action counts. Any exception is shown in a message box
        /// instead of being passed up.
        /// </summary>
        void OnObjectAdded(PlotEventArg e)
        {
            try
            {
                if (e.Param1 is KElement)
                {
                    KElement element = e.Param1 as KElement;
                    AddElementToAdvTree(element);

                    UpdateStateBarLable();
                }

            }
            catch (Exception err)
            {
                MessageBox.Show("OutLineView::OnObjectAdded :" + err.Message);
            }
        }

        /// <summary>
        /// Removes the node found by the element's object Name; RemoveElementFromAdvTree also
        /// refreshes the status bar.
        /// </summary>
        void OnObjectRemoved(PlotEventArg e)
        {
            try
            {
                if (e.Param1 is KElement)
                {
                    KElement element = e.Param1 as KElement;
                    RemoveElementFromAdvTree(element);
                }

            }
            catch (Exception err)
            {
                MessageBox.Show("OutLineView::OnObjectRemoved :" + err.Message);
            }
        }

        /// <summary>
        /// The action only carries its owner's object ID. The element is looked up from that ID,
        /// and the element node is then found by the movie object's Name. Nothing is added if no
        /// node has that name.
        /// </summary>
        void OnActionAdded(PlotEventArg e)
        {
            try
            {
                if (e.Param1 is KAction)
                {
                    KAction action = e.Param1 as KAction;
                    KElement element = PlotDataManager.Instance.PlotData.GetElementByObjectId(action.ObjectID);
                    Node elementNode = advTreeItem.FindNodeByName(element.MovieObject.Name);

                    if (elementNode != null)
                    {
                        AddActionNode(elementNode, action);

                        UpdateStateBarLable();
                    }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show("OutLineView::OnActionAdded :" + err.Message);
            }
        }

        /// <summary>
        /// Action nodes are named after action.Name, so the node is found by name. The counts are
        /// refreshed even when no node matched.
        /// </summary>
        void OnActionRemoved(PlotEventArg e)
        {
            try
            {
               if(e.Param1 is KAction)
               {
                   KAction action = e.Param1 as KAction;
                   Node removeNode = advTreeItem.FindNodeByName(action.Name);
                   if (removeNode != null)
                   {
                       removeNode.Remove();
                   }

                   UpdateStateBarLable();

               }
            }
            catch(Exception err)
            {
                MessageBox.Show("OutLineView::OnActionRemoved :" + err.Message);
            }
        }

        /// <summary>
        /// Param1 is either a single KAction or a generic List&lt;KAction&gt;. Any other
        /// non-generic value leaves the list empty and the method returns without changing the
        /// selection.
        /// </summary>
        void OnActionSelected(PlotEventArg e)
        {
            if (e.Param1 == null)
                return;

            List<KAction> listActions = new List<KAction>();
            {
                if(e.Param1 is KAction)
                {
                    KAction act = e.Param1 as KAction;
                    listActions.Add(act);
                }
            }

            // A generic collection replaces the list outright; it is cast to List<KAction>.
            if (e.Param1.GetType().IsGenericType)
            {
                if (e.Param1 is IEnumerable)
                {
                    listActions = (List<KAction>)e.Param1;
                }
            }
            try
            {
                if (listActions.Count == 0)
                    return;

                // Clears the old selection first, so the result holds only the requested actions.
                // Then every top-level node is searched recursively.
                advTreeItem.SelectedNodes.Clear();
                foreach (Node parentNode in advTreeItem.Nodes)
                {
                    SelectedNodeByActionIndex(parentNode, listActions);
                }

                // Only the first selected node has its parents expanded, so other matches may stay
                // inside collapsed branches.
                if (advTreeItem.SelectedNodes.Count > 0)
                {
                    ForceShowNode(advTreeItem.SelectedNodes[0]);
                }
            }
            catch (Exception err)
            {
                MessageBox.Show("OutLineView::OnActionSelected :" + err.Message);
            }

        }

        /// <summary>
        /// Only text changes reach the tree. The node is found by the object's Name and its label
        /// is replaced with the new Text, so renaming an object keeps its node.
        /// </summary>
        void OnValueChanged(PlotEventArg e)
        {
            try
            {
               if(e.Param1 is KObject && e.Param2 is ValueChangedParam)
               {
                   KObject movieObj = e.Param1 as KObject;
                   EnumPropertyType eType = (e.Param2 as ValueChangedParam).propertyType;
                   if(eType == EnumPropertyType.EPT_TEXT)
                   {
                       Node node = advTreeItem.FindNodeByName(movieObj.Name);
                       node.Text = movieObj.Text;
                   }
               }
            }
            catch (Exception err)
            {
                MessageBox.Show("OutLineView::OnValueChanged :" + err.Message);
            }
        }

        /// <summary>
        /// Param1 must be an ElementsSelectedParam. Its listSelectElements holds element IDs, which
        /// are matched against node Tags across the whole tree.
        /// </summary>
        void OnElementsSelected(PlotEventArg e)
        {
            try
            {
                if (!(e.Param1 is ElementsSelectedParam))
                    return;
                advTreeItem.SelectedNodes.Clear();

                ElementsSelectedParam param = e.Param1 as ElementsSelectedParam;
                foreach (Node parentNode in advTreeItem.Nodes)
                {
                    SelectedNodeByElementIndex(parentNode, param.listSelectElements);
                }

                if (advTreeItem.SelectedNodes.Count > 0)
                {
                    ForceShowNode(advTreeItem.SelectedNodes[0]);
                }
            }
            catch (Exception err)
            {
                MessageBox.Show("OutLineView::OnElementsSelected :" + err.Message);
            }
        }

        /// <summary>
        /// Walks every descendant of parentNode depth-first. A node is selected when its Tag equals
        /// one of the listed element IDs and its Text equals that element's object Text. The inner
        /// break stops after the first match, so a node is added once.
        /// </summary>
        void SelectedNodeByElementIndex(Node parentNode, List<uint> listElementId)
        {
            foreach (Node childNode in parentNode.Nodes)
            {
                foreach (uint uiId in listElementId)
                {
                    KElement element = PlotDataManager.Instance.GetElement(uiId);
                    KObject movObj = element.MovieObject;
                    // Element and action nodes both keep uint IDs in Tag, so an ID alone could
                    // match an action node. The added Text check tells the two apart. The null
                    // check skips the root and category nodes.
                    if (childNode.Tag != null && (uint)childNode.Tag == element.ID &&
                       childNode.Text.CompareTo(movObj.Text) == 0)
                    {
                        advTreeItem.SelectedNodes.Add(childNode);
                        break;
                    }
                }

                SelectedNodeByElementIndex(childNode, listElementId);
            }
        }

        /// <summary>
        /// Same depth-first walk as SelectedNodeByElementIndex. Here the Tag is compared with the
        /// action ID and the Text with the action Text.
        /// </summary>
        void SelectedNodeByActionIndex(Node parentNode, List<KAction> listAction)
        {
            foreach (Node childNode in parentNode.Nodes)
            {
                foreach (KAction act in listAction)
                {
                    if (childNode.Tag != null && (uint)childNode.Tag == act.ID &&
                        childNode.Text.CompareTo(act.Text) == 0)
                    {
                        advTreeItem.SelectedNodes.Add(childNode);
                        break;
                    }
                }

                SelectedNodeByActionIndex(childNode, listAction);
            }
        }

        /// <summary>
        /// Expands every ancestor up to the root, so the node becomes reachable in the tree. The
        /// node itself is not expanded.
        /// </summary>
        void ForceShowNode(Node node)
        {
            if (node == null)
                return;
            Node parent = node.Parent;
            while(parent != null)
            {
                parent.Expand();
                parent = parent.Parent;
            }
        }

        #region 根据MovieObject Type 把相应的元素添加到OutlineView
        /// <summary>
        /// Builds the node for one element. The switch picks the icon and the category from the
        /// object type. A null element or movie object adds nothing.
        /// </summary>
        void AddElementToAdvTree(KElement element)
        {
            if (element == null)
                return;

            if (element.MovieObject != null)
            {
                Node objNode = new Node();
                objNode.Name = element.MovieObject.Name;
                objNode.Text = element.MovieObject.Text;
                // The element ID, boxed as uint, is what selection matching, deleting and
                // double-click zoom read back.
                objNode.Tag = element.ID;
                EnumObjectType type = element.MovieObject.Type;
                switch (type)
                {
                    case EnumObjectType.MOT_CAMERA:
                        {
                            objNode.ImageIndex = (int)EnumImageType.Camera;
                            m_OutlineNode[(int)EnumOutlineNodeType.CameraNode].Nodes.Add(objNode);
                            objNode.ContextMenu = ObjectPopup;
                        }
                        break;
                    case EnumObjectType.MOT_GLOBAL:
                        {
                            objNode.ImageIndex = (int)EnumImageType.GlobalSfx;
                            m_OutlineNode[(int)EnumOutlineNodeType.GlobalSfxNode].Nodes.Add(objNode);
                            objNode.ContextMenu = ObjectPopup;
                        }
                        break;
                    case EnumObjectType.MOT_ACTOR:
                        {
                            objNode.ImageIndex = (int)EnumImageType.Actor;
                            m_OutlineNode[(int)EnumOutlineNodeType.ActorNode].Nodes.Add(objNode);
                            objNode.ContextMenu = ObjectPopup;
                        }
                        break;
                    case EnumObjectType.MOT_PLAYER:
                        {
                            objNode.ImageIndex = (int)EnumImageType.Player;
                            m_OutlineNode[(int)EnumOutlineNodeType.PlayerNode].Nodes.Add(objNode);
                            objNode.ContextMenu = ObjectPopup;
                        }
                        break;
                    case EnumObjectType.MOT_DATATRACK:
                        {
                            // Track nodes get no context menu, so the add-to-group and delete
                            // items never open for them.
                            objNode.ImageIndex = (int)EnumImageType.Track;
                            m_OutlineNode[(int)EnumOutlineNodeType.TrackNode].Nodes.Add(objNode);
                        }
                        break;
                    case EnumObjectType.MOT_DIRECTOR:
                        {
                            objNode.ImageIndex = (int)EnumImageType.Director;
                            m_OutlineNode[(int)EnumOutlineNodeType.DirectNode].Nodes.Add(objNode);
                            objNode.ContextMenu = ObjectPopup;
                        }
                        break;
                    case EnumObjectType.MOT_GROUP:
                        {
                            // Group nodes get no ObjectPopup menu either.
                            objNode.ImageIndex = (int)EnumImageType.Group;
                            m_OutlineNode[(int)EnumOutlineNodeType.GroupNode].Nodes.Add(objNode);
                        }
                        break;
                    case EnumObjectType.MOT_POINTLIGHT:
                        {
                            objNode.ImageIndex = (int)EnumImageType.PointLight;
                            m_OutlineNode[(int)EnumOutlineNodeType.PointLightNode].Nodes.Add(objNode);
                            objNode.ContextMenu = ObjectPopup;
                        }
                        break;
                    case EnumObjectType.MOT_DIRECTIONALLIGHT:
                        {
                            objNode.ImageIndex = (int)EnumImageType.DirectionalLight;
                            // Directional lights share the light category node with point lights;
                            // only the icon differs.
                            m_OutlineNode[(int)EnumOutlineNodeType.PointLightNode].Nodes.Add(objNode);
                            objNode.ContextMenu = ObjectPopup;
                        }
                        break;
                    case EnumObjectType.MOT_SPOTLIGHT:
                        {
                            objNode.ImageIndex = (int)EnumImageType.SpotLight;
                            // Spot lights are placed under the same light category node.
                            m_OutlineNode[(int)EnumOutlineNodeType.PointLightNode].Nodes.Add(objNode);
                            objNode.ContextMenu = ObjectPopup;
                        }
                        break;
                    case EnumObjectType.MOT_MATERIAL:
                        {
                            objNode.ImageIndex = (int)EnumImageType.Material;
                            m_OutlineNode[(int)EnumOutlineNodeType.MaterialNode].Nodes.Add(objNode);
                            objNode.ContextMenu = ObjectPopup;
                        }
                        break;
                    // Object types not listed here get no tree node.
                    default:
                        objNode.Dispose();
                        break;
                }

                // Each of the element's current actions becomes a child node of the element node.
                AddActionsToAdvTree(element, objNode);
            }
        }

        /// <summary>
        /// The node is found by the movie object's Name. The counts are refreshed even when the
        /// element has no movie object or no node was found.
        /// </summary>
        void RemoveElementFromAdvTree(KElement element)
        {
            if (element == null)
                return;

            if (element.MovieObject != null)
            {
                Node removeNode = advTreeItem.FindNodeByName(element.MovieObject.Name);
                if (removeNode != null)
                {
                    removeNode.Remove();
                }
            }

            UpdateStateBarLable();
        }

        /// <summary>
        /// An exception from one action stops the loop, so the remaining actions are not added. The
        /// error is shown instead of being passed up.
        /// </summary>
        void AddActionsToAdvTree(KElement element, Node elementNode)
        {
            try
            {
                foreach (KAction action in element.Actions)
                {
                    AddActionNode(elementNode, action);
                }
            }
            catch(Exception err)
            {
               MessageBox.Show("OutLineView::AddActionToAdvTree " + err.Message,
                    "错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
        }

        #endregion

        #region  [初始化界面]
        /// <summary>
        /// 初始化AdvTree
        /// add rootNode
        /// </summary>
        void InitAdvTree()
        {
            // Drops every existing node, including any old category nodes, before new ones are
            // stored in m_OutlineNode.
            advTreeItem.Nodes.Clear();

            //根节点
            m_OutlineNode[(int)EnumOutlineNodeType.PlotRoot] = new Node();
            // The enum name is used as the node Name, which keeps it apart from object and action
            // names when searching by name.
            m_OutlineNode[(int)EnumOutlineNodeType.PlotRoot].Name = EnumOutlineNodeType.PlotRoot.ToString();
            // The display text is the localised name of the enum value, looked up through
            // LanguageManager.
            m_OutlineNode[(int)EnumOutlineNodeType.PlotRoot].Text = LanguageManager.Instance.GetEnumReadableName(LanguageManager.EnumNamesType.EnumOutlineNodeType,
                EnumOutlineNodeType.PlotRoot.ToString());
            m_OutlineNode[(int)EnumOutlineNodeType.PlotRoot].ImageIndex = (int)EnumImageType.PlotRoot;
            advTreeItem.Nodes.Add(m_OutlineNode[(int)EnumOutlineNodeType.PlotRoot]);


            //子节点 对应 EnumOutlineNodeType  1. 摄像机 2.Global 3.Actor 4.Player 5.DataTrack 6.Director 7.Group 8.Light 9.Material
            for (int i = 1; i < (int)EnumOutlineNodeType.NodeCount; ++i)
            {
                // Index 0 is the root, so category nodes run from 1 to NodeCount - 1, which is 9
                // categories in total.
                EnumOutlineNodeType nodeType = (EnumOutlineNodeType)i;
                this.m_OutlineNode[i] = new Node();
                this.m_OutlineNode[i].Name = nodeType.ToString();
                this.m_OutlineNode[i].Text = LanguageManager.Instance.GetEnumReadableName(LanguageManager.EnumNamesType.EnumOutlineNodeType,
                    nodeType.ToString());

                // Category icons reuse the enum value as their image index. This holds because
                // EnumOutlineNodeType values 0 to 9 line up with EnumImageType PlotRoot to
                // MaterialNode, and code that casts ImageIndex back to EnumImageType depends on
                // it.
                this.m_OutlineNode[i].ImageIndex = i;
                // Only the director category gets the menu for adding a new director.
                if (nodeType == EnumOutlineNodeType.DirectNode)
                    this.m_OutlineNode[i].ContextMenu = DirectNodeItem;

                this.m_OutlineNode[(int)EnumOutlineNodeType.PlotRoot].Nodes.Add(this.m_OutlineNode[i]);
            }

            this.m_OutlineNode[(int)EnumOutlineNodeType.PlotRoot].Expand();

        }


        /// <summary>
        /// Rebuilds the category contents from the plot data. The root and category nodes made by
        /// InitAdvTree are kept, and only their children are cleared.
        /// </summary>
        void FillAdvTree()
        {
            for (int i = 1; i < (int)EnumOutlineNodeType.NodeCount; ++i)
            {
                m_OutlineNode[i].Nodes.Clear();
            }

            KElement[] AllElements = PlotDataManager.Instance.PlotData.Elements;
            if (AllElements != null)
            {
                // BeginUpdate and EndUpdate hold off repainting while many nodes are added. They
                // are paired inside the null check so they always match.
                advTreeItem.BeginUpdate();
                foreach (KElement element in AllElements)
                {
                    AddElementToAdvTree(element);
                }
                advTreeItem.EndUpdate();
            }

            UpdateStateBarLable();
        }

        /// <summary>
        /// The grid fills the right-hand panel of the split container. It is registered with the
        /// manager so it gets change events on its own. A failure here is shown in a message box
        /// and the form still opens.
        /// </summary>
        void InitPropertyGrid()
        {
            try
            {
                m_PropertyGrid = new CustomPropertyGrid();
                PlotDataManager.Instance.AddView(m_PropertyGrid);
                splitContainer1.Panel2.Controls.Add(m_PropertyGrid);
                m_PropertyGrid.Dock = DockStyle.Fill;
                m_PropertyGrid.Show();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        /// <summary>
        /// Both registered views are removed, so the manager stops calling into a closed form and
        /// its grid.
        /// </summary>
        private void OutLineView_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 需要移除元素信息显示表格的引用
            PlotDataManager.Instance.RemoveView(m_PropertyGrid);
            PlotDataManager.Instance.RemoveView(this);
        }

        //把选中的物件加入动画大组
        private void buttonItem_AddToAniGoup_Click(object sender, EventArgs e)
        {
            // Acts on the single SelectedNode only, even when several nodes are selected.
            // Category, track and action nodes fall outside the switch and are ignored.
            Node selectedNode = advTreeItem.SelectedNode;
            if (selectedNode == null)
                return;
            EnumImageType imageType = (EnumImageType)selectedNode.ImageIndex;
            switch (imageType)
            {
                case EnumImageType.Camera:
                case EnumImageType.GlobalSfx:
                case EnumImageType.Actor:
                case EnumImageType.Player:
                case EnumImageType.Director:
                case EnumImageType.Group:
                case EnumImageType.PointLight:
                case EnumImageType.DirectionalLight:
                case EnumImageType.SpotLight:
                case EnumImageType.Material:
                    {
                        //1.如果之前不存在，就加入，2.如果存在，就不用重复加入
                        if (selectedNode.Tag is uint)
                        {
                            uint objID = (uint)selectedNode.Tag;
                            // The element must still exist before its ID is added to the group.
                            KElement element = PlotDataManager.Instance.GetElement(objID);
                            if (element == null)
                                return;
                            PlotDataManager.Instance.AddElementAniGroup(objID);
                        }
                    }
                    break;

            }
        }

        /// <summary>
        /// Only camera, global, actor, player and light elements can be deleted from here. Other
        /// types fall outside the switch and nothing happens.
        /// </summary>
        private void buttonItem_DelElement_Click(object sender, EventArgs e)
        {
            Node selectedNode = advTreeItem.SelectedNode;
            if (selectedNode == null)
                return;
            EnumImageType imageType = (EnumImageType)selectedNode.ImageIndex;
            switch (imageType)
            {
                case EnumImageType.Camera:
                case EnumImageType.GlobalSfx:
                case EnumImageType.Actor:
                case EnumImageType.Player:
                case EnumImageType.PointLight:
                case EnumImageType.DirectionalLight:
                case EnumImageType.SpotLight:
                    {
                        if (selectedNode.Tag is uint)
                        {
                            uint objID = (uint)selectedNode.Tag;
                            KElement element = PlotDataManager.Instance.GetElement(objID);
                            if (element == null)
                                return;

                            // The node is removed here, before the manager is told. The manager's
                            // ObjectRemoved event comes back with this form as sender, and
                            // UpdateView skips it.
                            RemoveElementFromAdvTree(element);

                            // Passes this form as the sender. The meaning of the final true is set
                            // by RemoveElement.
                            PlotDataManager.Instance.RemoveElement(objID, this, true);
                        }
                    }
                    break;

            }
        }

        //添加新的导演
        private void AddNewDirectorItem_Click(object sender, EventArgs e)
        {
            // Any selected node that already has children is refused before its type is checked.
            // So a director category that already holds a director blocks a second one.
            Node selectedNode = advTreeItem.SelectedNode;
            if (selectedNode == null)
                return;
            if (selectedNode.HasChildNodes)
            {
                MessageBox.Show("导演已存在，不能再添加新的！");
                return;
            }
            // Only the director category node qualifies; its icon index is
            // EnumImageType.DirectNode.
            if ((EnumImageType)selectedNode.ImageIndex == EnumImageType.DirectNode)
            {
                ObjectParam param = new ObjectParam(EnumObjectType.MOT_DIRECTOR);
                // Created with this form as sender, so the ObjectAdded event is skipped here. The
                // node is added by hand right after.
                KElement element = PlotDataManager.Instance.AddNewElement(param, this);
                AddElementToAdvTree(element);

                UpdateStateBarLable();

				//一进来就 放到graph group里面
				PlotDataManager.Instance.AddElementAniGroup(element.ID);
            }
        }

        /// <summary>
        /// Runs as the object menu opens. The add-to-group item is shown only if the selected
        /// element's ID is not already in ListElementAniGroup, which prevents adding it twice. For
        /// other node types the item keeps whatever visibility it last had, and it starts hidden.
        /// </summary>
        private void ObjectPopup_PopupOpen(object sender, DevComponents.DotNetBar.PopupOpenEventArgs e)
        {
            Node selectedNode = advTreeItem.SelectedNode;
            if (selectedNode == null)
                return;
            EnumImageType imageType = (EnumImageType)selectedNode.ImageIndex;
            switch (imageType)
            {
                case EnumImageType.Camera:
                case EnumImageType.GlobalSfx:
                case EnumImageType.Actor:
                case EnumImageType.Player:
                case EnumImageType.Director:
                case EnumImageType.Group:
                case EnumImageType.PointLight:
                case EnumImageType.DirectionalLight:
                case EnumImageType.SpotLight:
                case EnumImageType.Material:
                    {
                        if (selectedNode.Tag is uint)
                        {
                            uint objID = (uint)selectedNode.Tag;
                            bool bIsContain = PlotDataManager.Instance.ListElementAniGroup.Contains(objID);
                            buttonItem_AddToAniGoup.Visible = !bIsContain;
                        }
                    }
                    break;

            }
        }

        /// <summary>
        /// Turns the tree selection into scene selection and broadcasts. The flag is cleared first
        /// so that selection changes caused below return early, and it is set back at the end.
        /// </summary>
        private void advTreeItem_SelectedChagned(object sender, EventArgs e)
        {
            if (!m_bEnableSelectionChange)
                return;

            NodeCollection list = advTreeItem.SelectedNodes;
            if (list.Count == 0)
                return;

            m_bEnableSelectionChange = false;

            List<KAction> seletedActionList = new List<KAction>();
            List<uint> seletedObjIDList = new List<uint>();

            // All selected nodes must share the first node's icon type. A mixed selection is
            // cleared and the loop stops, so nothing is sent out.
            EnumImageType firstNodeType = (EnumImageType)list[0].ImageIndex;
            for (int i = 0, c = list.Count; i < c; ++i)
            {
                Node node = list[i];
                EnumImageType imageType = (EnumImageType)node.ImageIndex;
                if (firstNodeType != imageType)
                {
                    advTreeItem.SelectedNodes.Clear();
                    break;
                }

                switch (imageType)
                {
                    case EnumImageType.PlotRoot:
                        {
                            // Selecting the root shows the plot's own properties in the grid.
                            KPlotProperty propertyPlot = PlotDataManager.Instance.PlotData.PlotProperty;
                            m_PropertyGrid.AttchPropertyGrid(propertyPlot, "剧情参数", false);
                        }
                        break;
                    case EnumImageType.CameraNode:
                        {
                            // Category nodes show their name and child count, such as "Camera: 3",
                            // in the second status label.
                            toolStripStatusLabel2.Text = node.Text + ": " + node.Nodes.Count;
                        }
                        break;
                    case EnumImageType.GlobalSfxNode:
                        {
                            toolStripStatusLabel2.Text = node.Text + ": " + node.Nodes.Count;
                        }
                        break;
                    case EnumImageType.ActorNode:
                        {
                            toolStripStatusLabel2.Text = node.Text + ": " + node.Nodes.Count;
                        }
                        break;
                    case EnumImageType.PlayerNode:
                        {
                            toolStripStatusLabel2.Text = node.Text + ": " + node.Nodes.Count;
                        }
                        break;
                    case EnumImageType.TrackNode:
                        {
                            toolStripStatusLabel2.Text = node.Text + ": " + node.Nodes.Count;
                        }
                        break;
                    case EnumImageType.DirectNode:
                        {
                            toolStripStatusLabel2.Text = node.Text + ": " + node.Nodes.Count;
                        }
                        break;
                    case EnumImageType.GroupNode:
                        {
                            toolStripStatusLabel2.Text = node.Text + ": " + node.Nodes.Count;
                        }
                        break;
                    case EnumImageType.Camera:
                    case EnumImageType.GlobalSfx:
                    case EnumImageType.Actor:
                    case EnumImageType.Player:
                    case EnumImageType.Track:
                    case EnumImageType.Director:
                    case EnumImageType.Group:
                    case EnumImageType.PointLight:
                    case EnumImageType.DirectionalLight:
                    case EnumImageType.SpotLight:
                    case EnumImageType.Material:
                        {
                            // Element nodes add their movie object ID. The scene is updated once,
                            // on the last node, with all the IDs gathered so far.
                            if (node.Tag is uint)
                            {
                                uint elementID = (uint)node.Tag;
                                KElement element = PlotDataManager.Instance.GetElement(elementID);
                                if (element == null || element.MovieObject == null)
                                    continue;
                                seletedObjIDList.Add(element.MovieObject.ID);
                                if (i == c - 1)
                                {
                                    // Shows the last node's text and action count, such as "[Hero]
                                    // Action:4".
                                    toolStripStatusLabel_Action.Text = "[" + node.Text + "] Action:" + node.Nodes.Count;
                                    CommandHelper.SelectedObjs(seletedObjIDList, EnumSelectionOption.MSO_DEFAULT);
                                }
                            }
                        }
                        break;
                    case EnumImageType.Action:
                        {
                            // Action nodes add both the action and its owning object ID. Say two
                            // action nodes are selected: id 5 on object 2 and id 7 on object 3. At
                            // i = 1, objects 2 and 3 are selected in the scene and ActionSelected
                            // is broadcast with both actions.
                            KAction action = PlotDataManager.Instance.GetAction((uint)node.Tag);
                            if (action != null)
                            {
                                seletedActionList.Add(action);
                                seletedObjIDList.Add(action.ObjectID);
                                if (i == c - 1)
                                {
                                    CommandHelper.SelectedObjs(seletedObjIDList, EnumSelectionOption.MSO_DEFAULT);
                                    // This form is the sender, so UpdateView runs OnActionSelected
                                    // on this tree too. That clears and sets the selection again,
                                    // which is why the flag above is needed.
                                    PlotDataManager.Instance.UpdateAllView(this, ViewEventId.ActionSelected, seletedActionList, null);
                                }
                            }
                        }
                        break;
                    default:
                        break;
                }
            }

            m_bEnableSelectionChange = true;
        }

        #region [状态栏的事件]
        /// <summary>
        /// The first label shows the element count. The fifth shows the sum of ActionsCount over
        /// all elements: elements with 2, 0 and 5 actions give "Action Count: 7". The label
        /// language follows EditorLayer.m_bIsCurrentUICultureChinese.
        /// </summary>
        void UpdateStateBarLable()
        {
            toolStripStatusLabel1.Text = (EditorLayer.m_bIsCurrentUICultureChinese ? "对象总数:" : "Object Count:") +
                PlotDataManager.Instance.PlotData.ElementsCount.ToString();

            int iActionCount = 0;
            foreach (KElement element in PlotDataManager.Instance.PlotData.Elements)
            {
                iActionCount += element.ActionsCount;
            }
            toolStripStatusLabel5.Text = (EditorLayer.m_bIsCurrentUICultureChinese ? "Action总数：" : "Action Count: ") + iActionCount.ToString();
        }

        /// <summary>
        /// Action nodes are named after action.Name, keep the action ID as a uint Tag and always
        /// use the Action icon (index 21). OnActionRemoved and the selection code rely on these
        /// values.
        /// </summary>
        void AddActionNode(Node elementNode, KAction action)
        {
            Node actionNode = new Node();
            actionNode.Text = action.Text;
            actionNode.Name = action.Name;
            actionNode.Tag = action.ID;
            actionNode.ImageIndex = (int)EnumImageType.Action;
            elementNode.Nodes.Add(actionNode);
        }

        #endregion

        #region [双击元素，将元素定位到中心]
        /// <summary>
        /// Double-clicking an element node selects its object in the scene with MSO_ZOOM. Track and
        /// director nodes are not in the list, so nothing happens for them. DoubleClickTogglesNode
        /// is false, so double-clicking does not expand the node either.
        /// </summary>
        private void advTreeItem_NodeDoubleClick(object sender, TreeNodeMouseEventArgs e)
        {
            if (e.Node == null)
                return;

            EnumImageType nodeType = (EnumImageType)e.Node.ImageIndex;
            if (nodeType == EnumImageType.Camera || nodeType == EnumImageType.GlobalSfx ||
                        nodeType == EnumImageType.Actor || nodeType == EnumImageType.Player ||
                        nodeType == EnumImageType.Group || nodeType == EnumImageType.PointLight ||
                        nodeType == EnumImageType.DirectionalLight || nodeType == EnumImageType.SpotLight ||
                        nodeType == EnumImageType.Material)
            {
                if (e.Node.Tag is uint)
                {
                    uint elementID = (uint)e.Node.Tag;
                    KElement element = PlotDataManager.Instance.GetElement(elementID);
                    if (element == null)
                        return;
                    if (element.MovieObject == null)
                        return;

                    CommandHelper.SelectedObj(element.MovieObject.ID, EnumSelectionOption.MSO_ZOOM);
                }
            }
        }
        #endregion

        /// <summary>
        /// Standard WinForms disposal: frees the designer's component container, then lets the base
        /// form dispose itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout: the tree on the left, the grid panel on the right and the status strip
        /// below. Key points are multi-select for any node, the SelectionChanged and
        /// NodeDoubleClick handlers, and an image list whose order (indexes 0 to 21) matches
        /// EnumImageType. The add-to-group button starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutLineView));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.advTreeItem = new DevComponents.AdvTree.AdvTree();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle2 = new DevComponents.DotNetBar.ElementStyle();
            this.contextMenuBar3 = new DevComponents.DotNetBar.ContextMenuBar();
            this.DirectNodeItem = new DevComponents.DotNetBar.ButtonItem();
            this.AddNewDirectorItem = new DevComponents.DotNetBar.ButtonItem();
            this.contextMenuBar2 = new DevComponents.DotNetBar.ContextMenuBar();
            this.ObjectPopup = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_AddToAniGoup = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_DelElement = new DevComponents.DotNetBar.ButtonItem();
            this.contextMenuBar1 = new DevComponents.DotNetBar.ContextMenuBar();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel6 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel5 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_Action = new System.Windows.Forms.ToolStripStatusLabel();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advTreeItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar1)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.advTreeItem);
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.splitContainer1.Panel2.Controls.Add(this.contextMenuBar3);
            this.splitContainer1.Panel2.Controls.Add(this.contextMenuBar2);
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            // 
            // advTreeItem
            // 
            this.advTreeItem.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advTreeItem.AllowDrop = true;
            this.advTreeItem.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.advTreeItem.BackgroundStyle.Class = "TreeBorderKey";
            resources.ApplyResources(this.advTreeItem, "advTreeItem");
            this.advTreeItem.DoubleClickTogglesNode = false;
            this.advTreeItem.DragDropEnabled = false;
            this.advTreeItem.ForeColor = System.Drawing.Color.Silver;
            this.advTreeItem.ImageList = this.imageList1;
            this.advTreeItem.LicenseKey = "00000000-0000-0000-0000-000000000000";
            this.advTreeItem.MultiSelect = true;
            this.advTreeItem.MultiSelectRule = DevComponents.AdvTree.eMultiSelectRule.AnyNode;
            this.advTreeItem.Name = "advTreeItem";
            this.advTreeItem.NodesConnector = this.nodeConnector1;
            this.advTreeItem.NodeStyle = this.elementStyle1;
            this.advTreeItem.NodeStyleSelected = this.elementStyle2;
            this.advTreeItem.PathSeparator = ";";
            this.advTreeItem.SelectionBox = false;
            this.advTreeItem.Styles.Add(this.elementStyle1);
            this.advTreeItem.Styles.Add(this.elementStyle2);
            this.advTreeItem.SelectionChanged += new System.EventHandler(this.advTreeItem_SelectedChagned);
            this.advTreeItem.NodeDoubleClick += new DevComponents.AdvTree.TreeNodeMouseEventHandler(this.advTreeItem_NodeDoubleClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "ToolBar5_1_all_24.png");
            this.imageList1.Images.SetKeyName(1, "ToolBar5_2_camera_24.png");
            this.imageList1.Images.SetKeyName(2, "ToolBar5_4_null_24.png");
            this.imageList1.Images.SetKeyName(3, "ToolBar5_3_actors_24.png");
            this.imageList1.Images.SetKeyName(4, "ToolBar5_6_player_24.png");
            this.imageList1.Images.SetKeyName(5, "ToolBar5_7_track_24.png");
            this.imageList1.Images.SetKeyName(6, "ToolBar5_5_director_24.png");
            this.imageList1.Images.SetKeyName(7, "ToolBar5_8_group_24.png");
            this.imageList1.Images.SetKeyName(8, "ToolBar5_10_light_24.png");
            this.imageList1.Images.SetKeyName(9, "ToolBar5_11_material_24.png");
            this.imageList1.Images.SetKeyName(10, "ToolBar7_2_camera_24.png");
            this.imageList1.Images.SetKeyName(11, "ToolBar7_4_null_24.png");
            this.imageList1.Images.SetKeyName(12, "ToolBar7_3_actors_24.png");
            this.imageList1.Images.SetKeyName(13, "ToolBar7_6_player_24.png");
            this.imageList1.Images.SetKeyName(14, "ToolBar7_7_track_24.png");
            this.imageList1.Images.SetKeyName(15, "ToolBar7_5_director_24.png");
            this.imageList1.Images.SetKeyName(16, "ToolBar7_8_group_24.png");
            this.imageList1.Images.SetKeyName(17, "ToolBar7_10_light_24.png");
            this.imageList1.Images.SetKeyName(18, "icon_class_DirectionalLight_40px.png");
            this.imageList1.Images.SetKeyName(19, "icon_class_SpotLight_40px.png");
            this.imageList1.Images.SetKeyName(20, "ToolBar6_11_material_24.png");
            this.imageList1.Images.SetKeyName(21, "ToolBar6_9_action_24.png");
            // 
            // nodeConnector1
            // 
            this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle1
            // 
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.TextColor = System.Drawing.Color.Silver;
            // 
            // elementStyle2
            // 
            this.elementStyle2.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
            this.elementStyle2.BackColor2 = System.Drawing.Color.FromArgb(120, 120, 120);
            this.elementStyle2.Name = "elementStyle2";
            this.elementStyle2.TextColor = System.Drawing.Color.White;
            // 
            // contextMenuBar3
            // 
            this.contextMenuBar3.ColorScheme.BarBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar3.ColorScheme.BarBackground2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar3.ColorScheme.BarCaptionBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar3.ColorScheme.BarCaptionBackground2 = System.Drawing.Color.FromArgb(27, 27, 27);
            this.contextMenuBar3.ColorScheme.BarCaptionInactiveBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar3.ColorScheme.BarCaptionInactiveBackground2 = System.Drawing.Color.FromArgb(27, 27, 27);
            this.contextMenuBar3.ColorScheme.BarCaptionInactiveText = System.Drawing.Color.FromArgb(192, 192, 192);
            this.contextMenuBar3.ColorScheme.BarDockedBorder = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.contextMenuBar3.ColorScheme.BarFloatingBorder = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.contextMenuBar3.ColorScheme.BarPopupBackground = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.contextMenuBar3.ColorScheme.BarPopupBorder = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.contextMenuBar3.ColorScheme.BarStripeColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.contextMenuBar3.ColorScheme.DockSiteBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar3.ColorScheme.DockSiteBackColor2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar3.ColorScheme.ExplorerBarBackground = System.Drawing.Color.FromArgb(22, 22, 22);
            this.contextMenuBar3.ColorScheme.ExplorerBarBackground2 = System.Drawing.Color.FromArgb(22, 22, 22);
            this.contextMenuBar3.ColorScheme.ItemBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar3.ColorScheme.ItemBackground2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar3.ColorScheme.ItemCheckedBackground = System.Drawing.Color.FromArgb(113, 113, 113);
            this.contextMenuBar3.ColorScheme.ItemCheckedBackground2 = System.Drawing.Color.FromArgb(84, 84, 84);
            this.contextMenuBar3.ColorScheme.ItemCheckedBorder = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar3.ColorScheme.ItemCheckedText = System.Drawing.Color.FromArgb(255, 255, 255);
            this.contextMenuBar3.ColorScheme.ItemDesignTimeBorder = System.Drawing.Color.FromArgb(22, 22, 22);
            this.contextMenuBar3.ColorScheme.ItemHotBackground = System.Drawing.Color.FromArgb(113, 113, 113);
            this.contextMenuBar3.ColorScheme.ItemHotBackground2 = System.Drawing.Color.FromArgb(84, 84, 84);
            this.contextMenuBar3.ColorScheme.ItemHotBorder = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar3.ColorScheme.ItemHotText = System.Drawing.Color.FromArgb(255, 255, 255);
            this.contextMenuBar3.ColorScheme.ItemPressedBackground = System.Drawing.Color.FromArgb(45, 45, 45);
            this.contextMenuBar3.ColorScheme.ItemPressedBackground2 = System.Drawing.Color.FromArgb(28, 28, 28);
            this.contextMenuBar3.ColorScheme.ItemPressedBorder = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar3.ColorScheme.ItemPressedText = System.Drawing.Color.FromArgb(255, 255, 255);
            this.contextMenuBar3.ColorScheme.ItemSeparator = System.Drawing.Color.FromArgb(52, 52, 52);
            this.contextMenuBar3.ColorScheme.ItemText = System.Drawing.Color.FromArgb(220, 220, 220);
            this.contextMenuBar3.ColorScheme.MenuBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar3.ColorScheme.MenuBackground2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar3.ColorScheme.MenuBarBackground = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.contextMenuBar3.ColorScheme.MenuBorder = System.Drawing.Color.FromArgb(22, 22, 22);
            this.contextMenuBar3.ColorScheme.MenuSide = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar3.ColorScheme.MenuSide2 = System.Drawing.Color.FromArgb(27, 27, 27);
            this.contextMenuBar3.ColorScheme.PanelBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar3.ColorScheme.PanelBackground2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar3.ColorScheme.PanelBorder = System.Drawing.Color.FromArgb(22, 22, 22);
            this.contextMenuBar3.ColorScheme.PanelText = System.Drawing.Color.FromArgb(192, 192, 192);
            this.contextMenuBar3.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.DirectNodeItem});
            resources.ApplyResources(this.contextMenuBar3, "contextMenuBar3");
            this.contextMenuBar3.Name = "contextMenuBar3";
            this.contextMenuBar3.Stretch = true;
            this.contextMenuBar3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.contextMenuBar3.TabStop = false;
            // 
            // DirectNodeItem
            // 
            this.DirectNodeItem.AutoExpandOnClick = true;
            this.DirectNodeItem.ImagePaddingHorizontal = 8;
            this.DirectNodeItem.Name = "DirectNodeItem";
            this.DirectNodeItem.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.AddNewDirectorItem});
            resources.ApplyResources(this.DirectNodeItem, "DirectNodeItem");
            // 
            // AddNewDirectorItem
            // 
            this.AddNewDirectorItem.ImagePaddingHorizontal = 8;
            this.AddNewDirectorItem.Name = "AddNewDirectorItem";
            resources.ApplyResources(this.AddNewDirectorItem, "AddNewDirectorItem");
            this.AddNewDirectorItem.Click += new System.EventHandler(this.AddNewDirectorItem_Click);
            // 
            // contextMenuBar2
            // 
            this.contextMenuBar2.ColorScheme.BarBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar2.ColorScheme.BarBackground2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar2.ColorScheme.BarCaptionBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar2.ColorScheme.BarCaptionBackground2 = System.Drawing.Color.FromArgb(27, 27, 27);
            this.contextMenuBar2.ColorScheme.BarCaptionInactiveBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar2.ColorScheme.BarCaptionInactiveBackground2 = System.Drawing.Color.FromArgb(27, 27, 27);
            this.contextMenuBar2.ColorScheme.BarCaptionInactiveText = System.Drawing.Color.FromArgb(192, 192, 192);
            this.contextMenuBar2.ColorScheme.BarDockedBorder = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.contextMenuBar2.ColorScheme.BarFloatingBorder = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.contextMenuBar2.ColorScheme.BarPopupBackground = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.contextMenuBar2.ColorScheme.BarPopupBorder = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.contextMenuBar2.ColorScheme.BarStripeColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.contextMenuBar2.ColorScheme.DockSiteBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar2.ColorScheme.DockSiteBackColor2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar2.ColorScheme.ExplorerBarBackground = System.Drawing.Color.FromArgb(22, 22, 22);
            this.contextMenuBar2.ColorScheme.ExplorerBarBackground2 = System.Drawing.Color.FromArgb(22, 22, 22);
            this.contextMenuBar2.ColorScheme.ItemBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar2.ColorScheme.ItemBackground2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar2.ColorScheme.ItemCheckedBackground = System.Drawing.Color.FromArgb(113, 113, 113);
            this.contextMenuBar2.ColorScheme.ItemCheckedBackground2 = System.Drawing.Color.FromArgb(84, 84, 84);
            this.contextMenuBar2.ColorScheme.ItemCheckedBorder = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar2.ColorScheme.ItemCheckedText = System.Drawing.Color.FromArgb(255, 255, 255);
            this.contextMenuBar2.ColorScheme.ItemDesignTimeBorder = System.Drawing.Color.FromArgb(22, 22, 22);
            this.contextMenuBar2.ColorScheme.ItemHotBackground = System.Drawing.Color.FromArgb(113, 113, 113);
            this.contextMenuBar2.ColorScheme.ItemHotBackground2 = System.Drawing.Color.FromArgb(84, 84, 84);
            this.contextMenuBar2.ColorScheme.ItemHotBorder = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar2.ColorScheme.ItemHotText = System.Drawing.Color.FromArgb(255, 255, 255);
            this.contextMenuBar2.ColorScheme.ItemPressedBackground = System.Drawing.Color.FromArgb(45, 45, 45);
            this.contextMenuBar2.ColorScheme.ItemPressedBackground2 = System.Drawing.Color.FromArgb(28, 28, 28);
            this.contextMenuBar2.ColorScheme.ItemPressedBorder = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar2.ColorScheme.ItemPressedText = System.Drawing.Color.FromArgb(255, 255, 255);
            this.contextMenuBar2.ColorScheme.ItemSeparator = System.Drawing.Color.FromArgb(52, 52, 52);
            this.contextMenuBar2.ColorScheme.ItemText = System.Drawing.Color.FromArgb(220, 220, 220);
            this.contextMenuBar2.ColorScheme.MenuBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar2.ColorScheme.MenuBackground2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar2.ColorScheme.MenuBarBackground = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.contextMenuBar2.ColorScheme.MenuBorder = System.Drawing.Color.FromArgb(22, 22, 22);
            this.contextMenuBar2.ColorScheme.MenuSide = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar2.ColorScheme.MenuSide2 = System.Drawing.Color.FromArgb(27, 27, 27);
            this.contextMenuBar2.ColorScheme.PanelBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar2.ColorScheme.PanelBackground2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar2.ColorScheme.PanelBorder = System.Drawing.Color.FromArgb(22, 22, 22);
            this.contextMenuBar2.ColorScheme.PanelText = System.Drawing.Color.FromArgb(192, 192, 192);
            this.contextMenuBar2.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.ObjectPopup});
            resources.ApplyResources(this.contextMenuBar2, "contextMenuBar2");
            this.contextMenuBar2.Name = "contextMenuBar2";
            this.contextMenuBar2.Stretch = true;
            this.contextMenuBar2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.contextMenuBar2.TabStop = false;
            // 
            // ObjectPopup
            // 
            this.ObjectPopup.AutoExpandOnClick = true;
            this.ObjectPopup.ImagePaddingHorizontal = 8;
            this.ObjectPopup.Name = "ObjectPopup";
            this.ObjectPopup.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem_AddToAniGoup,
            this.buttonItem_DelElement});
            resources.ApplyResources(this.ObjectPopup, "ObjectPopup");
            this.ObjectPopup.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.ObjectPopup_PopupOpen);
            // 
            // buttonItem_AddToAniGoup
            // 
            this.buttonItem_AddToAniGoup.ImagePaddingHorizontal = 8;
            this.buttonItem_AddToAniGoup.Name = "buttonItem_AddToAniGoup";
            resources.ApplyResources(this.buttonItem_AddToAniGoup, "buttonItem_AddToAniGoup");
            this.buttonItem_AddToAniGoup.Visible = false;
            this.buttonItem_AddToAniGoup.Click += new System.EventHandler(this.buttonItem_AddToAniGoup_Click);
            // 
            // buttonItem_DelElement
            // 
            this.buttonItem_DelElement.BeginGroup = true;
            this.buttonItem_DelElement.ImagePaddingHorizontal = 8;
            this.buttonItem_DelElement.Name = "buttonItem_DelElement";
            resources.ApplyResources(this.buttonItem_DelElement, "buttonItem_DelElement");
            this.buttonItem_DelElement.Click += new System.EventHandler(this.buttonItem_DelElement_Click);
            // 
            // contextMenuBar1
            // 
            this.contextMenuBar1.DockSide = DevComponents.DotNetBar.eDockSide.Top;
            resources.ApplyResources(this.contextMenuBar1, "contextMenuBar1");
            this.contextMenuBar1.Name = "contextMenuBar1";
            this.contextMenuBar1.Stretch = true;
            this.contextMenuBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.contextMenuBar1.TabStop = false;
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel6,
            this.toolStripStatusLabel5,
            this.toolStripStatusLabel3,
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel4,
            this.toolStripStatusLabel_Action});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.BackColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.toolStripStatusLabel1.ForeColor = System.Drawing.Color.Silver;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
            // 
            // toolStripStatusLabel6
            // 
            this.toolStripStatusLabel6.Name = "toolStripStatusLabel6";
            resources.ApplyResources(this.toolStripStatusLabel6, "toolStripStatusLabel6");
            // 
            // toolStripStatusLabel5
            // 
            this.toolStripStatusLabel5.ForeColor = System.Drawing.Color.Silver;
            this.toolStripStatusLabel5.Name = "toolStripStatusLabel5";
            resources.ApplyResources(this.toolStripStatusLabel5, "toolStripStatusLabel5");
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.BackColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.toolStripStatusLabel3.ForeColor = System.Drawing.Color.Silver;
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            resources.ApplyResources(this.toolStripStatusLabel3, "toolStripStatusLabel3");
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.BackColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.toolStripStatusLabel2.ForeColor = System.Drawing.Color.Silver;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            resources.ApplyResources(this.toolStripStatusLabel2, "toolStripStatusLabel2");
            // 
            // toolStripStatusLabel4
            // 
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            resources.ApplyResources(this.toolStripStatusLabel4, "toolStripStatusLabel4");
            // 
            // toolStripStatusLabel_Action
            // 
            this.toolStripStatusLabel_Action.ForeColor = System.Drawing.Color.Silver;
            this.toolStripStatusLabel_Action.Name = "toolStripStatusLabel_Action";
            resources.ApplyResources(this.toolStripStatusLabel_Action, "toolStripStatusLabel_Action");
            // 
            // OutLineView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusStrip1);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.Name = "OutLineView";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OutLineView_FormClosing);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.advTreeItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar1)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        // 树节点使用的图标索引
        private enum EnumImageType : int
        {
            /// <summary>
            /// Each value is an index into imageList1. Node type is read back from ImageIndex, so
            /// reordering the images or these values changes how every handler classifies nodes.
            /// </summary>
            PlotRoot = 0,
            CameraNode = 1,
            GlobalSfxNode = 2,
            ActorNode = 3,
            PlayerNode = 4,
            TrackNode = 5,
            DirectNode = 6,
            GroupNode = 7,
            PointLightNode = 8,
            MaterialNode = 9,
            /// <summary>
            /// Values from 10 to 20 mark element nodes, one icon per object type.
            /// </summary>
            Camera = 10,
            GlobalSfx = 11,
            Actor = 12,
            Player = 13,
            Track = 14,
            Director = 15,
            Group = 16,
            PointLight = 17,
            /// <summary>
            /// Directional and spot lights have their own icons but no category of their own.
            /// </summary>
            DirectionalLight = 18,
            SpotLight = 19,
            Material = 20,
            /// <summary>
            /// Shared by every action node, whatever kind of action it is.
            /// </summary>
            Action = 21,
        }

        // 大纲的分类节点
        private enum EnumOutlineNodeType : int
        {
            /// <summary>
            /// Indexes into m_OutlineNode. Values 0 to 9 must stay equal to the matching
            /// EnumImageType values, because InitAdvTree uses the index as the icon.
            /// </summary>
            PlotRoot = 0,
            CameraNode = 1,
            GlobalSfxNode = 2,
            ActorNode = 3,
            PlayerNode = 4,
            TrackNode = 5,
            DirectNode = 6,
            GroupNode = 7,
            PointLightNode = 8,
            MaterialNode = 9,
            /// <summary>
            /// Only a size for m_OutlineNode and a loop bound; there is no category node for it.
            /// </summary>
            NodeCount = 10,
        }
    }
}
