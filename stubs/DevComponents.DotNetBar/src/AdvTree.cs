// Stand-in for the DevComponents control suite, written from this project's calls: the AdvTree tree control.
// AdvTree is a Windows Forms TreeView and Node a TreeNode, so the tree shows, expands and selects under Mono.
// The extra cells of a node are drawn at the column positions; cells and nodes with CheckBoxVisible show a
// check box that a click toggles. Selection, expansion, checks, clicks and drag-drop raise the tree's events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.AdvTree
{
    public enum eTreeAction { Code, Mouse, Keyboard, Expand, Collapse }

    public delegate void AdvTreeNodeEventHandler(object sender, AdvTreeNodeEventArgs e);
    public delegate void AdvTreeNodeCancelEventHandler(object sender, AdvTreeNodeCancelEventArgs e);
    public delegate void AdvTreeCellEventHandler(object sender, AdvTreeCellEventArgs e);
    public delegate void TreeNodeMouseEventHandler(object sender, TreeNodeMouseEventArgs e);
    public delegate void TreeDragDropEventHandler(object sender, TreeDragDropEventArgs e);
    public delegate void CellEditEventHandler(object sender, CellEditEventArgs e);

    public partial class AdvTreeNodeEventArgs : EventArgs
    {
        public AdvTreeNodeEventArgs(eTreeAction action, Node node) { Action = action; Node = node; }
        public eTreeAction Action { get; }
        public Node Node { get; }
    }

    public partial class AdvTreeNodeCancelEventArgs : AdvTreeNodeEventArgs
    {
        public AdvTreeNodeCancelEventArgs(eTreeAction action, Node node) : base(action, node) { }
        public bool Cancel { get; set; }
    }

    public partial class AdvTreeCellEventArgs : EventArgs
    {
        public AdvTreeCellEventArgs(eTreeAction action, Cell cell) { Action = action; Cell = cell; }
        public eTreeAction Action { get; }
        public Cell Cell { get; }
    }

    public partial class TreeNodeMouseEventArgs : MouseEventArgs
    {
        public TreeNodeMouseEventArgs(Node node, MouseButtons button, int clicks, int delta, int x, int y) : base(button, clicks, x, y, delta) { Node = node; }
        public Node Node { get; }
    }

    public partial class TreeDragDropEventArgs : AdvTreeNodeCancelEventArgs
    {
        public TreeDragDropEventArgs(eTreeAction action, Node node, Node oldParentNode, Node newParentNode) : base(action, node) { OldParentNode = oldParentNode; NewParentNode = newParentNode; }
        public Node OldParentNode { get; }
        public Node NewParentNode { get; set; }
    }

    public partial class CellEditEventArgs : EventArgs
    {
        public CellEditEventArgs(Cell cell, eTreeAction action, string newText) { Cell = cell; Action = action; NewText = newText; }
        public Cell Cell { get; }
        public eTreeAction Action { get; }
        public string NewText { get; set; }
        public bool Cancel { get; set; }
    }

    /// <summary>Lines between nodes; kept.</summary>
    public partial class NodeConnector : Component
    {
        public NodeConnector() { }
        public Color LineColor { get; set; }
        public int LineWidth { get; set; } = 1;
    }

    /// <summary>A column of the tree; its width places the cells of that index.</summary>
    public partial class ColumnHeader : Component
    {
        public ColumnHeader() { }
        public ColumnHeader(string text) { Text = text; }
        public string Name { get; set; }
        public string Text { get; set; }
        public ColumnWidth Width { get; } = new ColumnWidth();
        public bool Visible { get; set; } = true;
        public bool Editable { get; set; } = true;
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class ColumnWidth
    {
        public int Absolute { get; set; } = 100;
        public int Relative { get; set; }
        public bool AutoSize { get; set; }
    }

    public partial class ColumnHeaderCollection : Collection<ColumnHeader>
    {
        public void AddRange(ColumnHeader[] columns) { foreach (ColumnHeader c in columns) Add(c); }
        public bool Contains(string name) { foreach (ColumnHeader c in this) if (c.Name == name) return true; return false; }
        public ColumnHeader this[string name] { get { foreach (ColumnHeader c in this) if (c.Name == name) return c; return null; } }
    }

    /// <summary>A cell of a node: its text, image, tag and check state. Cell 0 is the node's own text and check box.</summary>
    public partial class Cell
    {
        private string text;
        private bool isChecked;
        internal bool IsPrimary;

        public Cell() { }
        public Cell(string text) { this.text = text; }
        public Node Parent { get; internal set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public Image Image { get; set; }
        public int ImageIndex { get; set; } = -1;
        public bool Editable { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public ElementStyle StyleNormal { get; set; }
        public eCheckBoxStyle CheckBoxStyle { get; set; }
        public string Text
        {
            get { return IsPrimary && Parent != null ? Parent.Text : text; }
            set { if (IsPrimary && Parent != null) Parent.Text = value; else { text = value; Parent?.TreeControl?.Invalidate(); } }
        }
        public bool CheckBoxVisible
        {
            get { return IsPrimary && Parent != null ? Parent.CheckBoxVisible : checkBoxVisible; }
            set { if (IsPrimary && Parent != null) Parent.CheckBoxVisible = value; else { checkBoxVisible = value; Parent?.TreeControl?.Invalidate(); } }
        }
        private bool checkBoxVisible;
        public bool Checked
        {
            get { return IsPrimary && Parent != null ? Parent.Checked : isChecked; }
            set
            {
                if (IsPrimary && Parent != null) { Parent.Checked = value; return; }
                if (isChecked == value) return;
                isChecked = value;
                Parent?.TreeControl?.OnCellChecked(this, eTreeAction.Code);
            }
        }
        public CheckState CheckState { get { return Checked ? CheckState.Checked : CheckState.Unchecked; } set { Checked = value != CheckState.Unchecked; } }
        public override string ToString() { return Text; }
    }

    public partial class CellCollection : Collection<Cell>
    {
        private readonly Node node;
        internal CellCollection(Node node) { this.node = node; }
        public void AddRange(Cell[] cells) { foreach (Cell c in cells) Add(c); }
        protected override void InsertItem(int index, Cell item) { base.InsertItem(index, item); item.Parent = node; node.TreeControl?.Invalidate(); }
        protected override void SetItem(int index, Cell item) { base.SetItem(index, item); item.Parent = node; }
        protected override void RemoveItem(int index) { if (index == 0) return; base.RemoveItem(index); node.TreeControl?.Invalidate(); }
        protected override void ClearItems() { while (Count > 1) base.RemoveItem(Count - 1); }
    }

    /// <summary>Stands under a node that may be expanded before its children are loaded, so the expand button shows.</summary>
    internal sealed partial class LoadPlaceholder : TreeNode { }

    /// <summary>
    /// The nodes of a tree or node, or a free list (the selection). A tree's or node's collection keeps every
    /// node in order and shows the visible ones in the TreeView's own collection.
    /// </summary>
    public partial class NodeCollection : IEnumerable<Node>, ICollection
    {
        private readonly List<Node> list = new List<Node>();
        private readonly TreeNodeCollection inner;
        private readonly Node owner;
        internal AdvTree OwnerTree;
        internal Action Changed;

        public NodeCollection() { }
        internal NodeCollection(TreeNodeCollection inner, Node owner) { this.inner = inner; this.owner = owner; }

        internal Node OwnerNode { get { return owner; } }
        internal AdvTree Tree { get { return OwnerTree ?? owner?.TreeControl; } }

        public int Count { get { return list.Count; } }

        public Node this[int index] { get { return list[index]; } }

        public Node this[string name] { get { foreach (Node n in list) if (n.Name == name) return n; return null; } }

        public int Add(Node node) { Insert(list.Count, node); return list.Count - 1; }

        public void AddRange(Node[] nodes) { foreach (Node n in nodes) Add(n); }

        public void Insert(int index, Node node)
        {
            if (inner != null && node.Owner != null) node.Owner.Remove(node);
            list.Insert(index, node);
            if (inner == null) { Changed?.Invoke(); return; }
            node.Owner = this;
            Sync();
            node.SyncPlaceholders(true);
        }

        public void Remove(Node node)
        {
            if (!list.Contains(node)) return;
            if (inner == null) { list.Remove(node); Changed?.Invoke(); return; }
            Tree?.OnNodeRemoving(node);
            list.Remove(node);
            node.Owner = null;
            Sync();
        }

        public void RemoveAt(int index) { Remove(list[index]); }

        public void Clear()
        {
            if (inner == null) { list.Clear(); Changed?.Invoke(); return; }
            foreach (Node n in list.ToArray()) { Tree?.OnNodeRemoving(n); n.Owner = null; }
            list.Clear();
            Sync();
        }

        public bool Contains(Node node) { return list.Contains(node); }

        public int IndexOf(Node node) { return list.IndexOf(node); }

        public void CopyTo(Node[] array, int index) { list.CopyTo(array, index); }
        public void CopyTo(Node[] array) { list.CopyTo(array); }
        void ICollection.CopyTo(Array array, int index) { for (int i = 0; i < list.Count; i++) array.SetValue(list[i], index + i); }
        bool ICollection.IsSynchronized { get { return false; } }
        object ICollection.SyncRoot { get { return this; } }

        public Node[] ToArray() { return list.ToArray(); }

        public IEnumerator<Node> GetEnumerator() { return ((IEnumerable<Node>)list.ToArray()).GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

        /// <summary>Makes the TreeView's collection hold the visible nodes in order (after a load placeholder, if one is due).</summary>
        internal void Sync()
        {
            if (inner == null) return;
            var want = new List<TreeNode>();
            if (owner != null && owner.NeedsPlaceholder(this))
                want.Add(inner.Count > 0 && inner[0] is LoadPlaceholder ? inner[0] : new LoadPlaceholder());
            foreach (Node n in list) if (n.Visible) want.Add(n);
            for (int i = inner.Count - 1; i >= 0; i--) if (!want.Contains(inner[i])) inner.RemoveAt(i);
            for (int i = 0; i < want.Count; i++)
            {
                if (i < inner.Count && inner[i] == want[i]) continue;
                if (want[i].Parent != null || want[i].TreeView != null) want[i].Remove();
                inner.Insert(i, want[i]);
            }
        }
    }

    /// <summary>A node of the tree.</summary>
    public partial class Node : TreeNode, IDisposable
    {
        private NodeCollection nodes;
        private eNodeExpandVisibility expandVisibility;
        private bool checkBoxVisible;
        private bool visible = true;
        internal NodeCollection Owner;

        public Node()
        {
            Cells = new CellCollection(this);
            Cells.Add(new Cell { IsPrimary = true });
        }
        public Node(string text) : this() { Text = text; }

        public CellCollection Cells { get; }
        public new NodeCollection Nodes { get { return nodes ?? (nodes = new NodeCollection(base.Nodes, this)); } }
        public new Node Parent { get { return Owner?.OwnerNode; } }
        public AdvTree TreeControl { get { return TreeView as AdvTree ?? Owner?.Tree; } }
        public bool HasChildNodes { get { return Nodes.Count > 0; } }

        /// <summary>A hidden node stays in its collection but is taken out of the shown tree.</summary>
        public bool Visible
        {
            get { return visible; }
            set { if (visible == value) return; visible = value; Owner?.Sync(); }
        }
        public string TagString { get; set; }
        public object DataKey { get; set; }
        public string Tooltip { get { return ToolTipText; } set { ToolTipText = value; } }
        /// <summary>
        /// Only stored: OnDrawNode draws no image for a node, and none for a cell either, while
        /// DotNetBar's tree shows node and cell images.
        /// </summary>
        public Image Image { get; set; }
        public int ImageExpandedIndex { get; set; } = -1;
        public bool FullRowBackground { get; set; }
        public bool Selectable { get; set; } = true;
        public bool Editable { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public bool DragDropEnabled { get; set; } = true;
        /// <summary>
        /// Not used here: every visible check box is drawn and toggled as a plain check box, where
        /// DotNetBar can also draw the radio-button style.
        /// </summary>
        public eCheckBoxStyle CheckBoxStyle { get; set; }
        public ElementStyle Style { get; set; }
        public event EventHandler NodeClick;

        /// <summary>The menu a right click on the node pops up: a ButtonItem's sub-items or a ContextMenuStrip.</summary>
        public new object ContextMenu { get; set; }

        public eNodeExpandVisibility ExpandVisibility
        {
            get { return expandVisibility; }
            set { expandVisibility = value; SyncPlaceholders(false); }
        }

        public bool Expanded
        {
            get { return IsExpanded; }
            set { if (value) Expand(); else Collapse(); }
        }

        public bool CheckBoxVisible
        {
            get { return checkBoxVisible; }
            set { checkBoxVisible = value; TreeControl?.Invalidate(); }
        }

        public new bool Checked
        {
            get { return base.Checked; }
            set
            {
                if (base.Checked == value) return;
                base.Checked = value;
                TreeControl?.OnCellChecked(Cells[0], eTreeAction.Code);
            }
        }

        public CheckState CheckState { get { return Checked ? CheckState.Checked : CheckState.Unchecked; } set { Checked = value != CheckState.Unchecked; } }

        public new void Remove()
        {
            if (Owner != null) Owner.Remove(this);
            else base.Remove();
        }

        public void Dispose() { }

        internal void RaiseNodeClick() { NodeClick?.Invoke(this, EventArgs.Empty); }

        /// <summary>A node whose expand button is always visible keeps one before its children are loaded (in BeforeExpand).</summary>
        internal bool NeedsPlaceholder(NodeCollection children)
        {
            return children.Count == 0 && expandVisibility == eNodeExpandVisibility.Visible && TreeControl != null;
        }

        internal void SyncPlaceholders(bool recurse)
        {
            Nodes.Sync();
            if (recurse) foreach (Node child in Nodes) child.SyncPlaceholders(true);
        }

        public override string ToString() { return Text; }
    }

    /// <summary>The tree control.</summary>
    public partial class AdvTree : TreeView, ISupportInitialize
    {
        public void BeginInit() { BeginUpdate(); }
        public void EndInit() { EndUpdate(); }

        private NodeCollection nodes;
        private Node lastSelected;
        private AdvTreeNodeCancelEventHandler beforeExpand;
        private Node dragged;
        private Node expanding;

        public AdvTree()
        {
            DrawMode = TreeViewDrawMode.OwnerDrawText;
            HideSelection = false;
            SelectedNodes = new NodeCollection();
            SelectedNodes.Changed = Invalidate;
            CheckedNodes = new NodeCollection();
        }

        public new NodeCollection Nodes { get { return nodes ?? (nodes = new NodeCollection(base.Nodes, null) { OwnerTree = this }); } }
        public new Node SelectedNode { get { return base.SelectedNode as Node; } set { base.SelectedNode = value; } }
        public NodeCollection SelectedNodes { get; }
        public NodeCollection CheckedNodes { get; }
        /// <summary>
        /// Columns only decide where the extra cells of a row are drawn. No header row is shown or
        /// resized here, whereas DotNetBar's tree shows its column headers above the nodes.
        /// </summary>
        public ColumnHeaderCollection Columns { get; } = new ColumnHeaderCollection();
        /// <summary>
        /// These styles are only stored. OnDrawNode paints with the system highlight colours and
        /// the tree's font, whereas DotNetBar's tree renders nodes and background with their
        /// element styles.
        /// </summary>
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public ElementStyle NodeStyle { get; set; }
        public ElementStyle NodeStyleSelected { get; set; }
        public ElementStyleCollection Styles { get; } = new ElementStyleCollection();
        public NodeConnector NodesConnector { get; set; }
        public string LicenseKey { get; set; }
        public bool AllowUserToResizeColumns { get; set; }
        public bool DoubleClickTogglesNode { get; set; } = true;
        public bool DragDropEnabled { get; set; }
        public bool DragDropNodeCopyEnabled { get; set; }
        public eExpandButtonType ExpandButtonType { get; set; }
        public bool MultiSelect { get; set; }
        public eMultiSelectRule MultiSelectRule { get; set; }
        public int NodeSpacing { get; set; }
        public bool SelectionBox { get; set; } = true;
        public eSelectionStyle SelectionBoxStyle { get; set; }
        /// <summary>
        /// Maps onto the TreeView's label editing, so only a node's first cell can be edited in
        /// this stub (see OnAfterLabelEdit). DotNetBar's tree lets any editable cell be edited in
        /// place.
        /// </summary>
        public bool CellEdit { get { return LabelEdit; } set { LabelEdit = value; } }
        public bool GridRowLines { get; set; }
        public bool SelectionPerCell { get; set; }
        public event EventHandler SelectedIndexChanged;

        public event AdvTreeNodeEventHandler AfterNodeSelect;
        public event AdvTreeNodeCancelEventHandler BeforeNodeSelect;
        public event AdvTreeNodeEventHandler AfterNodeDeselect;
        public event AdvTreeNodeEventHandler AfterExpand;
        public event AdvTreeNodeEventHandler AfterCollapse;
        public event AdvTreeNodeCancelEventHandler BeforeCollapse;
        public new event AdvTreeCellEventHandler AfterCheck;
        public event TreeNodeMouseEventHandler NodeClick;
        public event TreeNodeMouseEventHandler NodeDoubleClick;
        public event TreeDragDropEventHandler BeforeNodeDrop;
        public event TreeDragDropEventHandler AfterNodeDrop;
        public event CellEditEventHandler AfterCellEdit;
        public event CellEditEventHandler AfterCellEditComplete;
        public event EventHandler SelectionChanged;

        public new event AdvTreeNodeCancelEventHandler BeforeExpand { add { beforeExpand += value; } remove { beforeExpand -= value; } }

        public Node FindNodeByName(string name) { return Find(Nodes, n => n.Name == name); }
        public Node FindNodeByText(string text) { return Find(Nodes, n => n.Text == text); }

        private static Node Find(NodeCollection list, Predicate<Node> match)
        {
            foreach (Node n in list)
            {
                if (match(n)) return n;
                Node found = Find(n.Nodes, match);
                if (found != null) return found;
            }
            return null;
        }

        public new Node GetNodeAt(int x, int y) { return base.GetNodeAt(x, y) as Node; }
        public new Node GetNodeAt(Point p) { return base.GetNodeAt(p) as Node; }

        internal void OnNodeRemoving(Node node)
        {
            if (SelectedNodes.Contains(node)) SelectedNodes.Remove(node);
            if (lastSelected == node) lastSelected = null;
        }

        internal void OnCellChecked(Cell cell, eTreeAction action)
        {
            Node node = cell.Parent;
            if (cell.IsPrimary)
            {
                if (node.Checked && !CheckedNodes.Contains(node)) CheckedNodes.Add(node);
                else if (!node.Checked) CheckedNodes.Remove(node);
            }
            Invalidate();
            AfterCheck?.Invoke(this, new AdvTreeCellEventArgs(action, cell));
        }

        protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
        {
            base.OnBeforeSelect(e);
            if (e.Node is Node n)
            {
                if (!n.Selectable || !n.Enabled) { e.Cancel = true; return; }
                var args = new AdvTreeNodeCancelEventArgs(Action(e.Action), n);
                BeforeNodeSelect?.Invoke(this, args);
                e.Cancel = args.Cancel;
            }
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            var node = e.Node as Node;
            if (MultiSelect && (ModifierKeys & Keys.Control) != 0 && node != null)
            {
                if (!SelectedNodes.Contains(node)) SelectedNodes.Add(node);
            }
            else
            {
                foreach (Node old in SelectedNodes.ToArray())
                    if (old != node) { SelectedNodes.Remove(old); AfterNodeDeselect?.Invoke(this, new AdvTreeNodeEventArgs(Action(e.Action), old)); }
                if (node != null && !SelectedNodes.Contains(node)) SelectedNodes.Add(node);
            }
            lastSelected = node;
            AfterNodeSelect?.Invoke(this, new AdvTreeNodeEventArgs(Action(e.Action), node));
            SelectionChanged?.Invoke(this, EventArgs.Empty);
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
        {
            base.OnBeforeExpand(e);
            if (!(e.Node is Node n) || n == expanding) return;
            var args = new AdvTreeNodeCancelEventArgs(eTreeAction.Expand, n);
            beforeExpand?.Invoke(this, args);
            e.Cancel = args.Cancel;
            // Nothing was loaded: the node stays collapsed (a Visible node keeps its expand button).
            if (n.Nodes.Count == 0) e.Cancel = true;
        }

        protected override void OnAfterExpand(TreeViewEventArgs e)
        {
            base.OnAfterExpand(e);
            if (e.Node is Node n)
            {
                if (n.ImageExpandedIndex >= 0) n.SelectedImageIndex = n.ImageExpandedIndex;
                AfterExpand?.Invoke(this, new AdvTreeNodeEventArgs(eTreeAction.Expand, n));
            }
        }

        protected override void OnBeforeCollapse(TreeViewCancelEventArgs e)
        {
            base.OnBeforeCollapse(e);
            if (e.Node is Node n)
            {
                var args = new AdvTreeNodeCancelEventArgs(eTreeAction.Collapse, n);
                BeforeCollapse?.Invoke(this, args);
                e.Cancel = args.Cancel;
            }
        }

        protected override void OnAfterCollapse(TreeViewEventArgs e)
        {
            base.OnAfterCollapse(e);
            if (e.Node is Node n) AfterCollapse?.Invoke(this, new AdvTreeNodeEventArgs(eTreeAction.Collapse, n));
        }

        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseClick(e);
            if (!(e.Node is Node n)) return;
            if (e.Button == MouseButtons.Right && SelectedNode != n && n.Selectable) SelectedNode = n;
            if (e.Button == MouseButtons.Right)
            {
                if (n.ContextMenu is ButtonItem menu) menu.PopupMenu(PointToScreen(e.Location));
                else if (n.ContextMenu is ContextMenuStrip strip) strip.Show(this, e.Location);
            }
            Cell box = CheckBoxAt(n, e.X);
            if (box != null && box.Parent.Enabled)
            {
                if (box.IsPrimary) { n.Checked = !n.Checked; }
                else box.Checked = !box.Checked;
            }
            n.RaiseNodeClick();
            NodeClick?.Invoke(this, new TreeNodeMouseEventArgs(n, e.Button, e.Clicks, 0, e.X, e.Y));
        }

        protected override void OnNodeMouseDoubleClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseDoubleClick(e);
            if (!(e.Node is Node n)) return;
            // A node without children (or only a load placeholder) can still be expanded by a double click:
            // BeforeExpand may load its children.
            if (DoubleClickTogglesNode && n.Nodes.Count == 0 && !n.IsExpanded)
            {
                var args = new AdvTreeNodeCancelEventArgs(eTreeAction.Mouse, n);
                beforeExpand?.Invoke(this, args);
                if (!args.Cancel && n.Nodes.Count > 0)
                {
                    expanding = n;
                    try { n.Expand(); } finally { expanding = null; }
                }
            }
            NodeDoubleClick?.Invoke(this, new TreeNodeMouseEventArgs(n, e.Button, e.Clicks, 0, e.X, e.Y));
        }

        protected override void OnAfterLabelEdit(NodeLabelEditEventArgs e)
        {
            base.OnAfterLabelEdit(e);
            if (!(e.Node is Node n) || e.Label == null) return;
            var args = new CellEditEventArgs(n.Cells[0], eTreeAction.Keyboard, e.Label);
            AfterCellEdit?.Invoke(this, args);
            if (args.Cancel) { e.CancelEdit = true; return; }
            e.CancelEdit = true;
            n.Text = args.NewText;
            AfterCellEditComplete?.Invoke(this, args);
        }

        // Drag-drop moves a node under the node it is dropped on (or to the top level), asking BeforeNodeDrop first.
        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            base.OnItemDrag(e);
            if (DragDropEnabled && e.Item is Node n && n.DragDropEnabled)
            {
                dragged = n;
                DoDragDrop(n, DragDropEffects.Move | DragDropEffects.Copy);
                dragged = null;
            }
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            if (dragged != null) e.Effect = DragDropEffects.Move;
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            if (dragged == null) return;
            Node target = GetNodeAt(PointToClient(new Point(e.X, e.Y)));
            for (Node p = target; p != null; p = p.Parent) if (p == dragged) return;
            var args = new TreeDragDropEventArgs(eTreeAction.Mouse, dragged, dragged.Parent, target);
            BeforeNodeDrop?.Invoke(this, args);
            if (args.Cancel) return;
            dragged.Remove();
            if (args.NewParentNode != null) args.NewParentNode.Nodes.Add(dragged); else Nodes.Add(dragged);
            SelectedNode = dragged;
            AfterNodeDrop?.Invoke(this, args);
        }

        private static eTreeAction Action(TreeViewAction a)
        {
            return a == TreeViewAction.ByMouse ? eTreeAction.Mouse : a == TreeViewAction.ByKeyboard ? eTreeAction.Keyboard : a == TreeViewAction.Expand ? eTreeAction.Expand : a == TreeViewAction.Collapse ? eTreeAction.Collapse : eTreeAction.Code;
        }

        // Layout of a node's row: [check box] text, then each further cell at its column's left edge.
        private const int Box = 14;

        private int CellLeft(Node n, int index, int textLeft, int textRight)
        {
            if (index == 0) return textLeft;
            if (Columns.Count > index)
            {
                int x = 0;
                for (int i = 0; i < index; i++) x += Columns[i].Width.Absolute;
                return Math.Max(x, textRight + 4);
            }
            return textRight + 8 + (index - 1) * 60;
        }

        private Cell CheckBoxAt(Node n, int x)
        {
            Rectangle b = n.Bounds;
            if (n.CheckBoxVisible && x >= b.X && x < b.X + Box + 2) return n.Cells[0];
            int textRight = b.Right + (n.CheckBoxVisible ? Box + 2 : 0);
            for (int i = 1; i < n.Cells.Count; i++)
            {
                int left = CellLeft(n, i, b.X, textRight);
                if (n.Cells[i].CheckBoxVisible && x >= left && x < left + Box + 2) return n.Cells[i];
            }
            return null;
        }

        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            base.OnDrawNode(e);
            if (!(e.Node is Node n) || e.Bounds.IsEmpty) { e.DrawDefault = true; return; }
            Graphics g = e.Graphics;
            Rectangle b = e.Bounds;
            int x = b.X;
            if (n.CheckBoxVisible)
            {
                ControlPaint.DrawCheckBox(g, new Rectangle(x, b.Y + (b.Height - Box) / 2, Box, Box), n.Checked ? ButtonState.Checked : ButtonState.Normal);
                x += Box + 2;
            }
            bool selected = SelectedNodes.Contains(n) || (e.State & TreeNodeStates.Selected) != 0;
            var textRect = new Rectangle(x, b.Y, b.Width, b.Height);
            if (selected) g.FillRectangle(SystemBrushes.Highlight, textRect);
            Color fore = !n.Enabled ? SystemColors.GrayText : selected ? SystemColors.HighlightText : (n.ForeColor.IsEmpty ? ForeColor : n.ForeColor);
            TextRenderer.DrawText(g, n.Text, n.NodeFont ?? Font, textRect, fore, TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
            for (int i = 1; i < n.Cells.Count; i++)
            {
                Cell c = n.Cells[i];
                int left = CellLeft(n, i, b.X, textRect.Right);
                if (c.CheckBoxVisible)
                {
                    ControlPaint.DrawCheckBox(g, new Rectangle(left, b.Y + (b.Height - Box) / 2, Box, Box), c.Checked ? ButtonState.Checked : ButtonState.Normal);
                    left += Box + 2;
                }
                if (!string.IsNullOrEmpty(c.Text))
                    TextRenderer.DrawText(g, c.Text, Font, new Point(left, b.Y + 1), ForeColor, TextFormatFlags.NoPrefix);
            }
        }
    }
}
