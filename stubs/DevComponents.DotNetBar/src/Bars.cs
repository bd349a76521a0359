// Stand-in for the DevComponents control suite, written from this project's calls: bars, dock sites and dock
// containers. A Bar shows its button-like items in a ToolStrip, and its dock container items' panels under a
// caption, with tabs to switch when it holds several.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>An item of a dock bar: the panel shown while it is the bar's selected item.</summary>
    public partial class DockContainerItem : BaseItem
    {
        private Control control;
        public DockContainerItem() { }
        public DockContainerItem(string name) : base(name) { }
        public DockContainerItem(string name, string text) : base(name, text) { }
        public Size DefaultFloatingSize { get; set; }
        public Size MinimumSize { get; set; }
        public Image Image { get; set; }
        public int ImageIndex { get; set; } = -1;
        public Control Control { get { return control; } set { control = value; (Parent as BarItemsOwner)?.Changed(); OwnerBar?.Rebuild(); } }
        internal Bar OwnerBar { get; set; }
        public override string Text { get { return base.Text; } set { base.Text = value; OwnerBar?.Rebuild(); } }
        public override bool Visible { get { return base.Visible; } set { base.Visible = value; OwnerBar?.Rebuild(); } }
    }

    /// <summary>Stands as the parent of a bar's items.</summary>
    internal sealed partial class BarItemsOwner : BaseItem
    {
        internal Action Changed = delegate { };
        internal override void OnSubItemsChanged() { Changed(); }
    }

    public partial class PanelDockContainer : PanelEx
    {
        public PanelDockContainer() { }
        public DockContainerItem DockContainerItem { get; set; }
    }

    public abstract partial class DocumentBaseContainer
    {
        public int LayoutBoundsWidth { get; set; }
        public int LayoutBoundsHeight { get; set; }
    }

    public partial class DocumentBarContainer : DocumentBaseContainer
    {
        public DocumentBarContainer() { }
        public DocumentBarContainer(Bar bar, int width, int height) { Bar = bar; LayoutBoundsWidth = width; LayoutBoundsHeight = height; }
        public Bar Bar { get; set; }
    }

    public partial class DocumentDockContainer : DocumentBaseContainer
    {
        public DocumentDockContainer() { }
        public DocumentDockContainer(DocumentBaseContainer[] documents, eOrientation orientation) { Documents.AddRange(documents); Orientation = orientation; }
        public List<DocumentBaseContainer> Documents { get; } = new List<DocumentBaseContainer>();
        public eOrientation Orientation { get; set; }
    }

    /// <summary>An edge area of a form that holds bars: the last bar fills it, others stack from its edge.</summary>
    public partial class DockSite : Panel
    {
        public DockSite() { }
        public DocumentDockContainer DocumentDockContainer { get; set; }
        internal ColorScheme GlobalColorScheme { get; set; }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            ArrangeBars();
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            ArrangeBars();
        }

        /// <summary>
        /// Bars are placed by their order in Controls alone; DocumentDockContainer is only stored
        /// in this stub, whereas DotNetBar's DockSite lays out its bars from that container.
        /// </summary>
        private void ArrangeBars()
        {
            bool vertical = Dock == DockStyle.Left || Dock == DockStyle.Right;
            for (int i = 0; i < Controls.Count; i++)
                Controls[i].Dock = i == 0 ? DockStyle.Fill : vertical ? DockStyle.Top : DockStyle.Left;
        }
    }

    /// <summary>A toolbar, menu bar or dock bar.</summary>
    public partial class Bar : Control, ISupportInitialize
    {
        private readonly ToolStrip strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top };
        private readonly Label caption = new Label { Dock = DockStyle.Top, Height = 20, TextAlign = ContentAlignment.MiddleLeft, Visible = false };
        private readonly TabStrip tabs = new TabStrip { Dock = DockStyle.Bottom, Visible = false, AutoSelectAttachedControl = false };
        private readonly BarItemsOwner owner = new BarItemsOwner();
        private DockContainerItem selected;
        private bool initializing, rebuilding;

        public Bar() : this("") { }
        public Bar(string text)
        {
            Text = text;
            owner.Changed = Rebuild;
            tabs.SelectedTabChanged += (s, e) => { if (!rebuilding && e.NewTab?.Tag is DockContainerItem d) SelectedDockContainerItem = d; };
            Controls.Add(strip);
            Controls.Add(caption);
            Controls.Add(tabs);
            Height = 25;
        }

        public SubItemsCollection Items { get { return owner.SubItems; } }
        /// <summary>
        /// Style, LayoutType, DockSide, DockOffset, Stretch and the padding values are only stored
        /// in this stub, whereas DotNetBar's Bar uses them for its look and placement.
        /// </summary>
        public eDotNetBarStyle Style { get; set; }
        public ColorScheme ColorScheme { get; set; } = new ColorScheme();
        public eLayoutType LayoutType { get; set; }
        public eGrabHandleStyle GrabHandleStyle { get; set; }
        public eDockSide DockSide { get; set; }
        public int DockOffset { get; set; }
        public bool Stretch { get; set; }
        public bool AutoSyncBarCaption { get; set; }
        public bool CanCustomize { get; set; } = true;
        public bool CloseSingleTab { get; set; }
        public bool IsMaximized { get; set; }
        public bool RoundCorners { get; set; } = true;
        public Color SingleLineColor { get; set; }
        public ImageList Images { get { return strip.ImageList; } set { strip.ImageList = value; } }
        public int PaddingLeft { get; set; }
        public int PaddingRight { get; set; }
        public int PaddingTop { get; set; }
        public int PaddingBottom { get; set; }
        public bool MenuBar { get; set; }
        public bool AlwaysDisplayDockTab { get; set; }

        public DockContainerItem SelectedDockContainerItem
        {
            get { return selected; }
            set { selected = value; ShowSelected(); }
        }

        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; ApplyColorScheme(); Rebuild(); }

        // The bar's background, its items' text and its caption take the colours of its scheme (its dock site's global
        // one, else its own) where the code sets them; items with a colour of their own keep it.
        private void ApplyColorScheme()
        {
            ColorScheme scheme = (Parent as DockSite)?.GlobalColorScheme ?? ColorScheme;
            if (!scheme.BarBackground.IsEmpty) { strip.RenderMode = ToolStripRenderMode.System; strip.BackColor = scheme.BarBackground; }
            if (!scheme.ItemText.IsEmpty) strip.ForeColor = scheme.ItemText;
            if (!scheme.BarCaptionInactiveBackground.IsEmpty) caption.BackColor = scheme.BarCaptionInactiveBackground;
            if (!scheme.BarCaptionInactiveText.IsEmpty) caption.ForeColor = scheme.BarCaptionInactiveText;
        }

        private List<DockContainerItem> DockItems()
        {
            var list = new List<DockContainerItem>();
            foreach (BaseItem item in Items) if (item is DockContainerItem d && d.Visible) list.Add(d);
            return list;
        }

        /// <summary>Shows the items again after they or their settings changed.</summary>
        internal void Rebuild()
        {
            if (initializing || rebuilding) return;
            rebuilding = true;
            try
            {
                var tools = new List<BaseItem>();
                foreach (BaseItem item in Items)
                {
                    if (item is DockContainerItem d) d.OwnerBar = this;
                    else tools.Add(item);
                }
                ItemView.Fill(strip.Items, tools, false);
                strip.Visible = tools.Count > 0;
                List<DockContainerItem> docks = DockItems();
                if (selected == null || !docks.Contains(selected)) selected = docks.Count > 0 ? docks[0] : null;
                tabs.Tabs.Clear();
                foreach (DockContainerItem d in docks) tabs.Tabs.Add(new TabItem { Text = d.Text, Tag = d });
                tabs.Visible = docks.Count > 1 || (docks.Count == 1 && !CloseSingleTab && AlwaysDisplayDockTab);
                foreach (DockContainerItem d in docks)
                    if (d.Control != null && d.Control.Parent != this) Controls.Add(d.Control);
                ShowSelected();
            }
            finally { rebuilding = false; }
        }

        private void ShowSelected()
        {
            foreach (BaseItem item in Items)
            {
                if (!(item is DockContainerItem d) || d.Control == null) continue;
                d.Control.Dock = DockStyle.Fill;
                d.Control.Visible = d == selected;
                if (d == selected) d.Control.BringToFront();
            }
            bool docking = selected != null;
            caption.Visible = docking && GrabHandleStyle == eGrabHandleStyle.Caption;
            caption.Text = AutoSyncBarCaption && selected != null ? selected.Text : Text;
            foreach (TabItem t in tabs.Tabs) if (t.Tag == selected && tabs.SelectedTab != t) tabs.SelectedTab = t;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (!AutoSyncBarCaption || selected == null) caption.Text = Text;
        }
    }

    /// <summary>Holds the popup menus of a form: its items are ButtonItems whose sub-items the code pops up.</summary>
    public partial class ContextMenuBar : Control, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }

        private readonly BarItemsOwner owner = new BarItemsOwner();
        public ContextMenuBar() { Visible = false; }
        public ContextMenuBar(IContainer container) : this() { container?.Add(this); }
        public SubItemsCollection Items { get { return owner.SubItems; } }
        public eDotNetBarStyle Style { get; set; }
        public ColorScheme ColorScheme { get; set; } = new ColorScheme();
        public eDockSide DockSide { get; set; }
        public bool IsMaximized { get; set; }
        public bool Stretch { get; set; }
        public ImageList Images { get; set; }
    }
}
