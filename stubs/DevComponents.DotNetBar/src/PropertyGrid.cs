// Stand-in for the DevComponents control suite, written from this project's calls: the advanced property grid.
// It is a Windows Forms PropertyGrid under a toolbar (its "sys_Category" / "sys_Alphabetical" buttons set the
// sort); the selected property is also kept as a PropertyNode in PropertyTree, and value changes raise
// PropertyValueChanging (which may cancel) and PropertyValueChanged.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>A property shown by the grid: the node carries the property's descriptor.</summary>
    public partial class PropertyNode : AdvTree.Node
    {
        public PropertyNode(PropertyDescriptor descriptor) { PropertyDescriptor = descriptor; Text = descriptor?.DisplayName; Name = descriptor?.Name; }
        public PropertyDescriptor PropertyDescriptor { get; }
    }

    public abstract partial class PropertyValueEditor
    {
    }

    public partial class PropertyDoubleEditor : PropertyValueEditor
    {
    }

    public partial class PropertyIntegerEditor : PropertyValueEditor
    {
    }

    /// <summary>Per-property settings of the grid; kept for the property they name.</summary>
    public partial class PropertySettings
    {
        public PropertySettings() { }
        public PropertySettings(string propertyName) { PropertyName = propertyName; }
        public string PropertyName { get; set; }
        public PropertyValueEditor ValueEditor { get; set; }
        public string DisplayName { get; set; }
        public string Category { get; set; }
        public string Description { get; set; }
        public bool ReadOnly { get; set; }
        public bool Visible { get; set; } = true;
    }

    public partial class PropertySettingsCollection : List<PropertySettings>
    {
        public PropertySettings this[string propertyName] { get { return Find(p => p.PropertyName == propertyName); } }
    }

    public delegate void PropertyValueChangingEventHandler(object sender, PropertyValueChangingEventArgs e);

    public partial class PropertyValueChangingEventArgs : EventArgs
    {
        public PropertyValueChangingEventArgs(string propertyName, object oldValue, object newValue) { PropertyName = propertyName; OldValue = oldValue; NewValue = newValue; }
        public string PropertyName { get; }
        public object OldValue { get; }
        public object NewValue { get; set; }
        public bool Handled { get; set; }
        public bool Cancel { get; set; }
    }

    /// <summary>The grid's look: the default property and category styles colour the grid.</summary>
    public partial class AdvPropertyGridAppearance
    {
        private readonly AdvPropertyGrid owner;
        private ElementStyle defaultStyle, categoryStyle;
        internal AdvPropertyGridAppearance(AdvPropertyGrid owner) { this.owner = owner; }

        public ElementStyle DefaultPropertyStyle
        {
            get { return defaultStyle; }
            set { defaultStyle = value; if (value != null) owner.SetViewColors(value.BackColor, value.TextColor); }
        }

        public ElementStyle CategoryStyle
        {
            get { return categoryStyle; }
            set { categoryStyle = value; if (value != null) owner.SetCategoryColors(value.BackColor, value.TextColor); }
        }
    }

    public partial class AdvPropertyGrid : UserControl, ISupportInitialize
    {
        private readonly PropertyGrid grid = new PropertyGrid { Dock = DockStyle.Fill, ToolbarVisible = false };
        private readonly Bar toolbar = new Bar { Dock = DockStyle.Top };
        private readonly AdvTree.AdvTree tree = new AdvTree.AdvTree { Visible = false };
        private readonly SplitterView view;

        public AdvPropertyGrid()
        {
            view = new SplitterView(grid);
            Appearance = new AdvPropertyGridAppearance(this);
            var category = new ButtonItem("sys_Category", "Categorized") { OptionGroup = "sort", Checked = true };
            var alphabetical = new ButtonItem("sys_Alphabetical", "Alphabetical") { OptionGroup = "sort" };
            category.Click += (s, e) => { category.Checked = true; grid.PropertySort = PropertySort.CategorizedAlphabetical; };
            alphabetical.Click += (s, e) => { alphabetical.Checked = true; grid.PropertySort = PropertySort.Alphabetical; };
            toolbar.Items.AddRange(new BaseItem[] { category, alphabetical });
            grid.SelectedGridItemChanged += OnSelectedGridItemChanged;
            grid.PropertyValueChanged += OnGridValueChanged;
            Controls.Add(grid);
            Controls.Add(toolbar);
            Controls.Add(tree);
        }

        public Bar Toolbar { get { return toolbar; } }
        public AdvTree.AdvTree PropertyTree { get { return tree; } }
        public PropertySettingsCollection PropertySettings { get; } = new PropertySettingsCollection();
        public AdvPropertyGridAppearance Appearance { get; }
        public SuperTooltip SuperTooltip { get; } = new SuperTooltip();
        public string LicenseKey { get; set; }
        public event PropertyChangedEventHandler PropertyValueChanged;
        public event PropertyValueChangingEventHandler PropertyValueChanging;

        public object SelectedObject { get { return grid.SelectedObject; } set { grid.SelectedObject = value; } }
        public object[] SelectedObjects { get { return grid.SelectedObjects; } set { grid.SelectedObjects = value; } }
        public bool ToolbarVisible { get { return toolbar.Visible; } set { toolbar.Visible = value; } }
        public bool HelpVisible { get { return grid.HelpVisible; } set { grid.HelpVisible = value; } }
        public PropertySort PropertySort { get { return grid.PropertySort; } set { grid.PropertySort = value; } }
        public Color HelpBackColor { get { return grid.HelpBackColor; } set { grid.HelpBackColor = value; } }
        public Color HelpForeColor { get { return grid.HelpForeColor; } set { grid.HelpForeColor = value; } }
        public Color ViewBackColor { get { return grid.ViewBackColor; } set { grid.ViewBackColor = value; } }
        public Color ViewForeColor { get { return grid.ViewForeColor; } set { grid.ViewForeColor = value; } }
        public Color LineColor { get { return grid.LineColor; } set { grid.LineColor = value; } }
        public Color CategoryForeColor { get { return grid.CategoryForeColor; } set { grid.CategoryForeColor = value; } }
        public Color CommandsForeColor { get { return grid.CommandsForeColor; } set { grid.CommandsForeColor = value; } }
        public Color CommandsLinkColor { get { return grid.CommandsLinkColor; } set { grid.CommandsLinkColor = value; } }
        /// <summary>
        /// DisabledItemForeColor is only stored in this stub and never reaches the grid, whereas
        /// the suite's grid draws disabled properties in this colour.
        /// </summary>
        public Color DisabledItemForeColor { get; set; }
        public Color GridLinesColor { get { return grid.LineColor; } set { grid.LineColor = value; } }

        public void BeginInit() { }
        public void EndInit() { }

        public override void Refresh() { grid.Refresh(); base.Refresh(); }
        /// <summary>
        /// This stub ignores propertyName and refreshes the whole grid, whereas the suite's grid
        /// updates only the value shown for the named property.
        /// </summary>
        public void UpdatePropertyValue(string propertyName) { grid.Refresh(); }
        public void ExpandAllGridItems() { grid.ExpandAllGridItems(); }
        public void CollapseAllGridItems() { grid.CollapseAllGridItems(); }

        internal void SetViewColors(Color back, Color text)
        {
            if (!back.IsEmpty) grid.ViewBackColor = back;
            if (!text.IsEmpty) grid.ViewForeColor = text;
        }

        internal void SetCategoryColors(Color back, Color text)
        {
            if (!back.IsEmpty) grid.LineColor = back;
            if (!text.IsEmpty) grid.CategoryForeColor = text;
        }

        // The selected property becomes PropertyTree's selected node; the tooltip is offered for it.
        private void OnSelectedGridItemChanged(object sender, SelectedGridItemChangedEventArgs e)
        {
            tree.Nodes.Clear();
            PropertyDescriptor descriptor = e.NewSelection?.PropertyDescriptor;
            if (descriptor == null) return;
            var node = new PropertyNode(descriptor);
            tree.Nodes.Add(node);
            tree.SelectedNode = node;
            SuperTooltip.SetSuperTooltip(node, new SuperTooltipInfo(descriptor.DisplayName, null, descriptor.Description, null, null, eTooltipColor.Default));
            if (grid.IsHandleCreated) SuperTooltip.ShowTooltip(node, grid, Control.MousePosition);
        }

        private void OnGridValueChanged(object sender, PropertyValueChangedEventArgs e)
        {
            string name = e.ChangedItem.PropertyDescriptor?.Name ?? e.ChangedItem.Label;
            var changing = new PropertyValueChangingEventArgs(name, e.OldValue, e.ChangedItem.Value);
            PropertyValueChanging?.Invoke(this, changing);
            if (changing.Cancel)
            {
                PropertyDescriptor d = e.ChangedItem.PropertyDescriptor;
                object owner = grid.SelectedObject;
                if (d != null && owner != null) { d.SetValue(owner, e.OldValue); grid.Refresh(); }
                return;
            }
            PropertyValueChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        // The grid view the project reaches by reflection: it moves the label column's splitter.
        private object GetPropertyGridView() { return view; }

        private sealed partial class SplitterView
        {
            private readonly PropertyGrid grid;
            private int labelWidth;
            public SplitterView(PropertyGrid grid) { this.grid = grid; }

            internal int InternalLabelWidth { get { return labelWidth; } }

            internal void MoveSplitterTo(int x)
            {
                labelWidth = x;
                // The framework's own grid view moves its splitter the same way, where it has one.
                FieldInfo field = typeof(PropertyGrid).GetField("gridView", BindingFlags.Instance | BindingFlags.NonPublic)
                                  ?? typeof(PropertyGrid).GetField("property_grid_view", BindingFlags.Instance | BindingFlags.NonPublic);
                object gridView = field?.GetValue(grid);
                gridView?.GetType().GetMethod("MoveSplitterTo", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new[] { typeof(int) }, null)?.Invoke(gridView, new object[] { x });
            }
        }
    }
}
