/*
 * Office2007Form dialog holding two checkboxes laid out from designer resources; Init runs after
 * InitializeComponent.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace MovieEditor
{
    public partial class PlotParamPanel : DevComponents.DotNetBar.Office2007Form
    {
        public PlotParamPanel()
        {
            InitializeComponent();
            Init();
        }

        void Init()
        {
        }
    }
}
