// Stand-in for the DevComponents control suite, written from this project's calls: the super tab control.
// It shows its SuperTabItems in a tab strip and the selected tab's attached panel below it.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Rendering;

namespace DevComponents.DotNetBar.Rendering
{
    public partial class SuperTabLinearGradientColorTable
    {
        public SuperTabLinearGradientColorTable() { }
        public Color[] Colors { get; set; }
        public float[] Positions { get; set; }
        public int GradientAngle { get; set; }
    }

    public partial class SuperTabPanelItemColorTable
    {
        public SuperTabLinearGradientColorTable Background { get; set; }
    }

    public partial class SuperTabPanelColorTable
    {
        public SuperTabPanelItemColorTable Default { get; set; }
    }
}

namespace DevComponents.DotNetBar
{
    public partial class SuperTabItem : TabItem
    {
        public SuperTabItem() { }
    }

    public partial class SuperTabControlPanel : PanelEx
    {
        private SuperTabPanelColorTable panelColor;
        public SuperTabControlPanel() { Dock = DockStyle.Fill; }
        public SuperTabItem TabItem { get; set; }

        /// <summary>The first colour of the panel's background becomes its back colour.</summary>
        public SuperTabPanelColorTable PanelColor
        {
            get { return panelColor; }
            set
            {
                panelColor = value;
                Color[] colors = value?.Default?.Background?.Colors;
                if (colors != null && colors.Length > 0) BackColor = colors[0];
            }
        }
    }

    /// <summary>The close and menu boxes of a super tab control.</summary>
    public partial class SuperTabControlBox : BaseItem
    {
        public BaseItem CloseBox { get; } = new BaseItem();
        public BaseItem MenuBox { get; } = new BaseItem();
    }

    public partial class SuperTabControl : Panel, ISupportInitialize
    {
        private readonly TabStrip strip = new TabStrip { Dock = DockStyle.Top };
        private readonly BarItemsOwner tabs = new BarItemsOwner();

        public SuperTabControl()
        {
            tabs.Changed = SyncTabs;
            strip.SelectedTabChanged += (s, e) => SelectedTabChanged?.Invoke(this, e);
            Controls.Add(strip);
        }
        public SubItemsCollection Tabs { get { return tabs.SubItems; } }
        public SuperTabControlBox ControlBox { get; } = new SuperTabControlBox();
        /// <summary>
        /// TabStyle and ReorderTabsEnabled are only stored in this stub, so the tabs keep the
        /// strip's plain look and cannot be dragged into a new order, whereas the suite's control
        /// draws its tabs in the chosen style and reorders them by drag when reordering is enabled.
        /// </summary>
        public eSuperTabStyle TabStyle { get; set; }
        public bool ReorderTabsEnabled { get; set; }
        public int SelectedTabIndex { get { return strip.SelectedTabIndex; } set { strip.SelectedTabIndex = value; } }
        public SuperTabItem SelectedTab { get { return strip.SelectedTab as SuperTabItem; } set { strip.SelectedTab = value; } }
        public event TabStrip.SelectedTabChangedEventHandler SelectedTabChanged;

        public void BeginInit() { }
        public void EndInit() { strip.ShowAttached(); }

        private void SyncTabs()
        {
            strip.Tabs.Clear();
            foreach (BaseItem item in Tabs) if (item is TabItem t) strip.Tabs.Add(t);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control != strip) strip.SendToBack();
            strip.ShowAttached();
        }
    }
}
