/*
 * Builds this form's controls, two silver checkboxes on a dark double-buffered background, through
 * the designer-generated InitializeComponent, then runs the form's own Init step.
 */
using System.Windows.Forms;
using MovieEditor;
using MovieEditor.Property;
using Sequence;
using vcSDKPlot;
using LuaInterface;
using DevComponents.DotNetBar;

namespace MovieEditor
{
	public partial class PlotParamPanel : Office2007Form
	{
        public PlotParamPanel()
        {
            InitializeComponent();

            Init();
        }
        private void Init()
        {
            

        }
    }
}
