/*
 * Lets the user edit the filter settings held by KFilterManager.Instance through WinForms data
 * binding: a combo box selects the filter index, and a slider and a text box edit each float
 * property. A checkbox turns capture on or off. The constructor reads current values from the
 * engine before binding, so the controls start from engine state. While the form is shown, it is
 * registered with PlotDataManager as a view and refreshes from the engine on timeline changes, at
 * most once per EditorConfig.UpdateInterval milliseconds. It unregisters when closing.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using MovieEditor.DataLayer;

namespace MovieEditor.RCToolPanel
{
    public partial class FilterForm : OfficeForm, IView
    {
        private bool m_bNoNeedToUpdate;

        /// <summary>
        /// Ticks of the last timeline-driven refresh. It starts at 0, so the first timeline change
        /// measures from tick zero.
        /// </summary>
        private long m_nLastTick;

        public FilterForm()
        {
            InitializeComponent();
            // Runs before InitDataBinding so that the values the new bindings read come from the
            // engine.
            RefreshFromEngine();
            InitDataBinding();
        }

        void AddSliderAndDataSouceBinding(DevComponents.DotNetBar.Controls.Slider slider, string strPropertyName)
        {
            // OnPropertyChanged pushes each slider move to the manager immediately, through the
            // Parse handler below.
            var bindingSlider = slider.DataBindings.Add("Value", KFilterManager.Instance, strPropertyName, true, DataSourceUpdateMode.OnPropertyChanged);
            bindingSlider.Format += sliderIntToFloatFormat;
            bindingSlider.Parse += sliderIntToFloatParse;
        }

        void sliderIntToFloatParse(object sender, ConvertEventArgs e)
        {
            if(e.Value is int)
            {
                // Sliders hold hundredths. 150 becomes 1.5f, FixedExposure's -500..500 maps to
                // -5.0..5.0, and BloomThreshold's -100..800 maps to -1.0..8.0.
                e.Value = (int)e.Value / 100.0f;
            }
        }

        void sliderIntToFloatFormat(object sender, ConvertEventArgs e)
        {
            if(e.Value is float)
            {
                // The cast truncates toward zero, so 0.257f is shown as 25.
                e.Value = (int)((float)e.Value * 100);
            }
        }

        void AddTextBoxAndDataSourceBinding(DevComponents.DotNetBar.Controls.TextBoxX textBox, string strPropertyName)
        {
            // Text boxes commit only on validation, which textBoxX_KeyPress triggers on Enter. No
            // Format or Parse handlers are attached, so a text box shows the raw float rather than
            // hundredths.
            textBox.DataBindings.Add("Text", KFilterManager.Instance, strPropertyName, false, DataSourceUpdateMode.OnValidation);
        }

        void InitDataBinding()
        {
            // Selecting index 0 here also disables the intensity slider through
            // comboBoxEx_FilterType_SelectedIndexChanged.
            comboBoxEx_FilterType.DataBindings.Add("SelectedIndex", KFilterManager.Instance, "FilterIndex", false, DataSourceUpdateMode.OnPropertyChanged);

            //slider值需要增加Format和Parse，因为slider的值只支持int类型
            AddSliderAndDataSouceBinding(slider_FilterIntensity, "FilterIntensity");
            AddSliderAndDataSouceBinding(slider_Gain, "ColorGradeGain");
            AddSliderAndDataSouceBinding(slider_Contrast, "ColorGradeContrast");
            AddSliderAndDataSouceBinding(slider_Saturation, "ColorGradeSaturation");
            AddSliderAndDataSouceBinding(slider_VignetteIntensity, "VignetteIntensity");
            AddSliderAndDataSouceBinding(slider_GrainIntensity, "GrainIntensity");
            AddSliderAndDataSouceBinding(slider_FixedExposure, "FixedExposure");
            AddSliderAndDataSouceBinding(slider_BloomThreshold, "BloomThreshold");
            AddSliderAndDataSouceBinding(slider_ChromaticAmberrationIntensity, "ChromaticAmberrationIntensity");
            AddSliderAndDataSouceBinding(slider_RoughnessMulFactor, "RoughnessMulFactor");

            AddTextBoxAndDataSourceBinding(textBoxX_FilterIntensity, "FilterIntensity");
            AddTextBoxAndDataSourceBinding(textBoxX_ColorGradeGain, "ColorGradeGain");
            AddTextBoxAndDataSourceBinding(textBoxX_ColorGradeContrast, "ColorGradeContrast");
            AddTextBoxAndDataSourceBinding(textBoxX_ColorGradeSaturation, "ColorGradeSaturation");
            AddTextBoxAndDataSourceBinding(textBoxX_VignetteIntensity, "VignetteIntensity");
            AddTextBoxAndDataSourceBinding(textBoxX_GrainIntensity, "GrainIntensity");
            AddTextBoxAndDataSourceBinding(textBoxX_FixedExposure, "FixedExposure");
            AddTextBoxAndDataSourceBinding(textBoxX_BloomThreshold, "BloomThreshold");
            AddTextBoxAndDataSourceBinding(textBoxX_ChromaticAmberrationIntensity, "ChromaticAmberrationIntensity");
            AddTextBoxAndDataSourceBinding(textBoxX_RoughnessMulFactor, "RoughnessMulFactor");
        }


        public void UpdateView(Object pSender, PlotEventArg e)
        {
            try
            {
                // Ignores notifications this form raised itself.
                if (pSender == this)
                {
                    return;
                }

                if (e.EventId == ViewEventId.ChangeTimeShaft)
                {
                    // Elapsed milliseconds since the last refresh. With an interval of 100, a
                    // change 150 ms later refreshes and one 50 ms later is dropped, with no
                    // catch-up refresh afterwards.
                    if ((DateTime.Now.Ticks - m_nLastTick) / TimeSpan.TicksPerMillisecond >
                        EditorConfig.Instance.UpdateInterval)
                    {
                        m_nLastTick = DateTime.Now.Ticks;
                        RefreshFromEngine();
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show("FilterForm::UpdateView" + exception.Message);
            }
        }

        private void EnableParamChange(bool bEnable)
        {
            // Only the intensity slider is toggled. The other sliders and all text boxes stay
            // enabled.
            slider_FilterIntensity.Enabled = bEnable;
        }

        private void RefreshFromEngine()
        {
            KFilterManager.Instance.Refresh();
        }

        private void comboBoxEx_FilterType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 disables intensity editing, and any other index enables it.
            if (comboBoxEx_FilterType.SelectedIndex == 0)
            {
                EnableParamChange(false);
                return;
            }
            EnableParamChange(true);
        }

        private void checkBoxX_EnableCapture_CheckedChanged(object sender, EventArgs e)
        {
            KFilterManager.Instance.EnableCapture(checkBoxX_EnableCapture.Checked);
            // Re-reads the engine so bound controls reflect the state after toggling capture.
            RefreshFromEngine();
        }

        private void FilterForm_Load(object sender, EventArgs e)
        {
        }

        private void FilterForm_Shown(object sender, EventArgs e)
        {
            // Registered on Shown and removed in FormClosing, so UpdateView is only fed while the
            // form is open.
            PlotDataManager.Instance.AddView(this);
        }

        private void FilterForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            PlotDataManager.Instance.RemoveView(this);
        }

        private void buttonX_Reset_Click(object sender, EventArgs e)
        {
        }

        private void textBoxX_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The form's own KeyPress also routes here, and this check ignores it because its
            // sender is the form.
            if (sender is DevComponents.DotNetBar.Controls.TextBoxX)
            {
                if (e.KeyChar == '\r')
                {
                    // Validates every child, which commits the pending text of all text boxes, not
                    // just the sender.
                    ValidateChildren();
                }
            }
        }
    }
}
