// Stand-in for the DevComponents control suite, written from this project's calls: list and grid controls.
// They are the Windows Forms ListView, DataGridView and ListBox with the suite's style properties kept.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public partial class ListViewEx : ListView
    {
        public ListViewEx() { }
        public ElementStyle Border { get; } = new ElementStyle();
        public Color DisabledBackColor { get; set; }
        // .NET's Clear empties a virtual list (which holds no items of its own) without complaint; Mono's throws.
        public new void Clear() { if (VirtualMode) Columns.Clear(); else base.Clear(); }
    }

    public partial class DataGridViewX : DataGridView
    {
        public DataGridViewX() { }
        public bool HighlightSelectedColumnHeaders { get; set; }
        public bool PaintEnhancedSelection { get; set; }
    }
}

namespace DevComponents.DotNetBar
{
    /// <summary>A list box; with a DataSource it lists the source's items, otherwise its Items.</summary>
    public partial class ListBoxAdv : ListBox
    {
        public ListBoxAdv() { }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public string CheckStateMember { get; set; }
        public bool ContainerControlProcessDialogKey { get; set; }
        public bool DragDropSupport { get; set; }
        public string LicenseKey { get; set; }
        public bool AutoScroll { get; set; }
        public new eSelectionMode SelectionMode
        {
            get { return base.SelectionMode == System.Windows.Forms.SelectionMode.MultiExtended ? eSelectionMode.MultipleItems : base.SelectionMode == System.Windows.Forms.SelectionMode.None ? eSelectionMode.None : eSelectionMode.OneItem; }
            set { base.SelectionMode = value == eSelectionMode.MultipleItems ? System.Windows.Forms.SelectionMode.MultiExtended : value == eSelectionMode.None ? System.Windows.Forms.SelectionMode.None : System.Windows.Forms.SelectionMode.One; }
        }
    }
}
