/*
 * Dialog that edits the scene view's resolution and toggles on-screen reference lines. The
 * constructor reads the current height and width from the owning SceneForm, the Max state from the
 * view control's docking, and each reference line's enabled state from CommandHelper. Each
 * reference-line checkbox writes back to CommandHelper as soon as it is toggled. Height, width and
 * Max are applied only when the button is clicked. Each activation refreshes the Max box so it
 * follows docking changes.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using CalrezaGraph.Command;
namespace MovieEditor
{
    public partial class KSolutionRatePanel : Office2007Form
    {
        /// <summary>
        /// Owning scene form; it supplies the resolution getter and setter and the view control
        /// whose Dock setting drives the Max box.
        /// </summary>
        private SceneForm m_Parent;
        public KSolutionRatePanel(SceneForm _Parent)
        {
            InitializeComponent();
            m_Parent = _Parent;
            int iHeight = 0, iWidth = 0;
            bool bMax = false;
            m_Parent.GetResolutionRatio(out iHeight, out iWidth, out bMax);
            textBox_Height.Text = iHeight.ToString();
            textBox_Width.Text = iWidth.ToString();
            // Max is checked only when the view control fills its container (DockStyle.Fill); any
            // other docking leaves it unchecked.
            if (m_Parent.viewControlForm.Dock == DockStyle.Fill)
            {
                checkBox_Max.Checked = true;
            }
            else
            {
                checkBox_Max.Checked = false;
            }

            // The CheckedChanged handlers are already wired by InitializeComponent, so turning a
            // box from false to true here fires its handler, which calls EnableScreenRefLine(true)
            // for a line already enabled; boxes that stay false fire nothing.
            checkBox_1p1.Checked = CommandHelper.GetScreenRefLineEnabled(EnumRefLineType.REFLINE_VIEWFINDER_1P1);
            checkBox_4p3.Checked = CommandHelper.GetScreenRefLineEnabled(EnumRefLineType.REFLINE_VIEWFINDER_4P3);
            checkBox_16p10.Checked = CommandHelper.GetScreenRefLineEnabled(EnumRefLineType.REFLINE_VIEWFINDER_16P10);
            checkBox_16p9.Checked = CommandHelper.GetScreenRefLineEnabled(EnumRefLineType.REFLINE_VIEWFINDER_16P9);
            checkBox_centercross.Checked = CommandHelper.GetScreenRefLineEnabled(EnumRefLineType.REFLINE_CENTERCROSS);
        }

        private void button_ModifySolutionRatio_Click(object sender, EventArgs e)
        {
            try
            {
                // int.Parse throws on empty or non-numeric text or values outside the Int32 range;
                // the empty catch swallows that and anything thrown by SetResolutionRatio, so bad
                // input leaves the resolution unchanged.
                int iHeight = int.Parse(textBox_Height.Text);
                int iWidth = int.Parse(textBox_Width.Text);
                bool bMax = checkBox_Max.Checked;

                m_Parent.SetResolutionRatio(iHeight, iWidth, bMax);
            }
            catch
            {
            }
	}

        private void KSolutionRatePanel_Activated(object sender, EventArgs e)
        {
            // Re-read on every activation so the box matches docking changes made while this
            // dialog was inactive.
            if (m_Parent.viewControlForm.Dock == DockStyle.Fill)
            {
                checkBox_Max.Checked = true;
            }
            else
            {
                checkBox_Max.Checked = false;
            }
        }

        /// <summary>
        /// Each reference-line box maps to one EnumRefLineType and pushes its new state at once,
        /// without waiting for the button.
        /// </summary>
        private void checkBox_1p1_CheckedChanged(object sender, EventArgs e)
        {
            CommandHelper.EnableScreenRefLine(checkBox_1p1.Checked, EnumRefLineType.REFLINE_VIEWFINDER_1P1);
        }

        private void checkBox_4p3_CheckedChanged(object sender, EventArgs e)
        {
            CommandHelper.EnableScreenRefLine(checkBox_4p3.Checked, EnumRefLineType.REFLINE_VIEWFINDER_4P3);
        }

        private void checkBox_16p10_CheckedChanged(object sender, EventArgs e)
        {
            CommandHelper.EnableScreenRefLine(checkBox_16p10.Checked, EnumRefLineType.REFLINE_VIEWFINDER_16P10);
        }

        private void checkBox_16p9_CheckedChanged(object sender, EventArgs e)
        {
            CommandHelper.EnableScreenRefLine(checkBox_16p9.Checked, EnumRefLineType.REFLINE_VIEWFINDER_16P9);
        }

        private void checkBox_centercross_CheckedChanged(object sender, EventArgs e)
        {
            CommandHelper.EnableScreenRefLine(checkBox_centercross.Checked, EnumRefLineType.REFLINE_CENTERCROSS);
        }
    }
}
