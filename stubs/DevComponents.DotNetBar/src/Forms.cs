// Stand-in for the DevComponents control suite, written from this project's calls: the styled forms.
// They are plain Windows Forms forms; the styling properties are kept.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public partial class OfficeForm : Form
    {
        public bool EnableGlass { get; set; }
        public bool RenderFormIcon { get; set; } = true;
        public string TitleText { get; set; }
    }

    public partial class Office2007Form : OfficeForm
    {
        public bool FlattenMDIBorder { get; set; } = true;
    }

    public partial class Office2007RibbonForm : Office2007Form
    {
    }

    public partial class RibbonForm : Office2007RibbonForm
    {
    }
}
