// Stand-in for the DevComponents control suite, written from this project's calls: tab strips and tab controls.
// The strip draws its tabs and selects one on a click; the selected tab's attached panel is shown.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>A tab: its text and the control shown while it is selected.</summary>
    public partial class TabItem : BaseItem
    {
        public TabItem() { }
        public TabItem(IContainer container) { container?.Add(this); }
        public Control AttachedControl { get; set; }
        public int ImageIndex { get; set; } = -1;
        public Image Image { get; set; }
        public bool CloseButtonVisible { get; set; } = true;
        public Color TextColor { get; set; }
        public Color BorderColor { get; set; }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public eTabItemColor PredefinedColor { get; set; }
        internal TabStrip Strip { get; set; }

        public override string Text { get { return base.Text; } set { base.Text = value; Strip?.Invalidate(); } }
        public override bool Visible { get { return base.Visible; } set { base.Visible = value; Strip?.Invalidate(); } }
    }

    public partial class TabsCollection : Collection<TabItem>
    {
        private readonly TabStrip strip;
        internal TabsCollection(TabStrip strip) { this.strip = strip; }
        public void AddRange(TabItem[] tabs) { foreach (TabItem t in tabs) Add(t); }
        public TabItem this[string name] { get { foreach (TabItem t in this) if (t.Name == name) return t; return null; } }
        protected override void InsertItem(int index, TabItem item) { base.InsertItem(index, item); item.Strip = strip; strip.OnTabsChanged(); }
        protected override void RemoveItem(int index) { this[index].Strip = null; base.RemoveItem(index); strip.OnTabsChanged(); }
        protected override void SetItem(int index, TabItem item) { base.SetItem(index, item); item.Strip = strip; strip.OnTabsChanged(); }
        protected override void ClearItems() { base.ClearItems(); strip.OnTabsChanged(); }
    }

    public partial class TabStripTabChangedEventArgs : EventArgs
    {
        public TabStripTabChangedEventArgs(TabItem oldTab, TabItem newTab, eEventSource source) { OldTab = oldTab; NewTab = newTab; EventSource = source; }
        public TabItem OldTab { get; }
        public TabItem NewTab { get; }
        public eEventSource EventSource { get; }
    }

    public partial class TabStripTabChangingEventArgs : EventArgs
    {
        public TabStripTabChangingEventArgs(TabItem oldTab, TabItem newTab, eEventSource source) { OldTab = oldTab; NewTab = newTab; EventSource = source; }
        public TabItem OldTab { get; }
        public TabItem NewTab { get; }
        public eEventSource EventSource { get; }
        public bool Cancel { get; set; }
    }

    /// <summary>A row of tabs; a click selects a tab and raises SelectedTabChanging / SelectedTabChanged.</summary>
    public partial class TabStrip : Control
    {
        public delegate void SelectedTabChangedEventHandler(object sender, TabStripTabChangedEventArgs e);
        public delegate void SelectedTabChangingEventHandler(object sender, TabStripTabChangingEventArgs e);

        private TabItem selected;
        // An index set before its tab is added is kept until the tab exists, as the suite's control does.
        private int keptIndex = -1;

        public TabStrip()
        {
            Tabs = new TabsCollection(this);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            Height = 26;
        }
        public TabsCollection Tabs { get; }
        public bool AutoSelectAttachedControl { get; set; } = true;
        /// <summary>
        /// CanReorderTabs, CloseButtonVisible, Style, ColorScheme and ImageList are only stored in
        /// this stub: tabs are drawn as plain rectangles without images or close buttons and cannot
        /// be dragged, unlike the suite's strip, which renders by its style and colour scheme,
        /// shows tab images and close buttons, and reorders tabs by drag.
        /// </summary>
        public bool CanReorderTabs { get; set; }
        public bool CloseButtonVisible { get; set; }
        public eTabStripStyle Style { get; set; }
        public eTabLayoutType TabLayoutType { get; set; }
        public eTabCloseButtonPosition CloseButtonPosition { get; set; }
        public ColorScheme ColorScheme { get; set; } = new ColorScheme();
        public Font SelectedTabFont { get; set; }
        public ImageList ImageList { get; set; }
        public bool ShowFocusRectangle { get; set; }
        public Size FixedTabSize { get; set; }
        public event SelectedTabChangedEventHandler SelectedTabChanged;
        public event SelectedTabChangingEventHandler SelectedTabChanging;

        public TabItem SelectedTab
        {
            get { return selected; }
            set { Select(value, eEventSource.Code); }
        }

        public int SelectedTabIndex
        {
            get { return selected == null ? -1 : Tabs.IndexOf(selected); }
            set { keptIndex = value < Tabs.Count ? -1 : value; Select(value >= 0 && value < Tabs.Count ? Tabs[value] : null, eEventSource.Code); }
        }

        internal void Select(TabItem tab, eEventSource source)
        {
            if (tab == selected) return;
            var changing = new TabStripTabChangingEventArgs(selected, tab, source);
            SelectedTabChanging?.Invoke(this, changing);
            if (changing.Cancel) return;
            TabItem old = selected;
            selected = tab;
            ShowAttached();
            Invalidate();
            SelectedTabChanged?.Invoke(this, new TabStripTabChangedEventArgs(old, tab, source));
        }

        internal void ShowAttached()
        {
            if (!AutoSelectAttachedControl) return;
            foreach (TabItem t in Tabs)
                if (t.AttachedControl != null && t != selected) t.AttachedControl.Visible = false;
            if (selected?.AttachedControl != null)
            {
                selected.AttachedControl.Visible = true;
                selected.AttachedControl.BringToFront();
            }
        }

        internal void OnTabsChanged()
        {
            if (selected != null && !Tabs.Contains(selected)) selected = null;
            if (keptIndex >= 0 && keptIndex < Tabs.Count) { selected = Tabs[keptIndex]; keptIndex = -1; }
            if (selected == null && Tabs.Count > 0) { selected = Tabs[0]; }
            ShowAttached();
            Invalidate();
        }

        private Rectangle[] TabBounds(Graphics g)
        {
            var bounds = new Rectangle[Tabs.Count];
            int x = 2;
            for (int i = 0; i < Tabs.Count; i++)
            {
                if (!Tabs[i].Visible) continue;
                int w = FixedTabSize.Width > 0 ? FixedTabSize.Width : (int)g.MeasureString(Tabs[i].Text ?? "", Font).Width + 16;
                bounds[i] = new Rectangle(x, 2, w, Height - 3);
                x += w + 1;
            }
            return bounds;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
            Rectangle[] bounds = TabBounds(e.Graphics);
            for (int i = 0; i < Tabs.Count; i++)
            {
                if (bounds[i].Width == 0) continue;
                bool sel = Tabs[i] == selected;
                using (var back = new SolidBrush(sel ? SystemColors.Window : SystemColors.Control))
                    e.Graphics.FillRectangle(back, bounds[i]);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, bounds[i]);
                TextRenderer.DrawText(e.Graphics, Tabs[i].Text, sel && SelectedTabFont != null ? SelectedTabFont : Font, bounds[i], Tabs[i].Enabled ? ForeColor : SystemColors.GrayText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            using (Graphics g = CreateGraphics())
            {
                Rectangle[] bounds = TabBounds(g);
                for (int i = 0; i < Tabs.Count; i++)
                    if (bounds[i].Contains(e.Location) && Tabs[i].Enabled)
                    {
                        Select(Tabs[i], eEventSource.Mouse);
                        Tabs[i].RaiseClick();
                        return;
                    }
            }
        }
    }

    /// <summary>A panel shown under a TabControl's strip while its tab is selected.</summary>
    public partial class TabControlPanel : PanelEx
    {
        public TabControlPanel() { Dock = DockStyle.Fill; }
        public TabItem TabItem { get; set; }
    }

    /// <summary>A tab strip above the panels it selects between.</summary>
    public partial class TabControl : Panel, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { strip.ShowAttached(); }

        private readonly TabStrip strip = new TabStrip();

        public TabControl()
        {
            strip.Dock = DockStyle.Top;
            strip.SelectedTabChanged += (s, e) => SelectedTabChanged?.Invoke(this, e);
            strip.SelectedTabChanging += (s, e) => SelectedTabChanging?.Invoke(this, e);
            Controls.Add(strip);
        }
        public TabStrip TabStrip { get { return strip; } }
        public TabsCollection Tabs { get { return strip.Tabs; } }
        public TabItem SelectedTab { get { return strip.SelectedTab; } set { strip.SelectedTab = value; } }
        public int SelectedTabIndex { get { return strip.SelectedTabIndex; } set { strip.SelectedTabIndex = value; } }
        public bool CanReorderTabs { get { return strip.CanReorderTabs; } set { strip.CanReorderTabs = value; } }
        public bool CloseButtonVisible { get { return strip.CloseButtonVisible; } set { strip.CloseButtonVisible = value; } }
        public eTabCloseButtonPosition CloseButtonPosition { get { return strip.CloseButtonPosition; } set { strip.CloseButtonPosition = value; } }
        public ColorScheme ColorScheme { get { return strip.ColorScheme; } set { strip.ColorScheme = value; } }
        public Font SelectedTabFont { get { return strip.SelectedTabFont; } set { strip.SelectedTabFont = value; } }
        public eTabLayoutType TabLayoutType { get { return strip.TabLayoutType; } set { strip.TabLayoutType = value; } }
        public eTabStripStyle Style { get { return strip.Style; } set { strip.Style = value; } }
        public ImageList ImageList { get { return strip.ImageList; } set { strip.ImageList = value; } }
        public bool ShowFocusRectangle { get; set; }
        public Size FixedTabSize { get { return strip.FixedTabSize; } set { strip.FixedTabSize = value; } }
        public event TabStrip.SelectedTabChangedEventHandler SelectedTabChanged;
        public event TabStrip.SelectedTabChangingEventHandler SelectedTabChanging;

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control != strip) strip.SendToBack();
            strip.ShowAttached();
        }
    }

}
