/*
 * Edits the scene's TrueSky settings: a checkbox toggles the engine option, and a slider, a
 * numeric box and 24 hour buttons all set one day-time fraction from 0 to 1. Each handler writes
 * the fraction to the scene, then updates the other controls, with m_bNoUpdate suppressing the
 * feedback those updates would trigger.
 */
using System;
using System.Windows.Forms;

namespace MovieEditor.Environment
{
    /// <summary>
    /// 环境编辑控件
    /// </summary>
    public partial class TrueSkyForm : Form
    {
        MovieEngineCLR.KGSceneCLR m_scene;

        /// <summary>
        /// Set while a handler updates the other controls, so their ValueChanged handlers return at
        /// once instead of writing the scene again and bouncing back.
        /// </summary>
        bool m_bNoUpdate;


        public TrueSkyForm(MovieEngineCLR.KGSceneCLR scene)
        {
            InitializeComponent();
            m_scene = scene;

            // TrueSky checkbox
            bool bTrueSky = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_ENGINE_OPTION_SHOW_TRUESKY);
            checkBoxX_TrueSky.Checked = bTrueSky;

            // 时间
            float fDayTime = m_scene.GetTrueSkyDayTime();
            // The slider works in thousandths of a day: 0.5 becomes 500, and 0.1234 truncates to
            // 123.
            slider_TrueSkyDayTime.Value = (int)(fDayTime * slider_TrueSkyDayTime.Maximum);
            numericUpDown_Time.Value = (decimal)fDayTime;

            InitHourButton();
        }

        void InitHourButton()
        {
            for (int i = 0; i < 24; ++i)
            {
                Button hourButton = new Button();
                hourButton.Text = i.ToString();
                hourButton.Tag = i;
                hourButton.Click += new EventHandler(HourButton_Click);
                flowLayoutPanel_Hour.Controls.Add(hourButton);
            }
        }

        private void HourButton_Click(object sender, EventArgs e)
        {
            // Hour 6 gives 6 / 24 = 0.25, which puts the slider at 250.
            float fDayTime = (int)(sender as Button).Tag / 24.0f;

            m_bNoUpdate = true;

            m_scene.SetTrueSkyDayTime(fDayTime);

            slider_TrueSkyDayTime.Value = (int)(fDayTime * slider_TrueSkyDayTime.Maximum);
            numericUpDown_Time.Value = (decimal)fDayTime;

            m_bNoUpdate = false;
        }

        private void checkBoxX_TrueSky_CheckedChanged(object sender, EventArgs e)
        {
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_ENGINE_OPTION_SHOW_TRUESKY, checkBoxX_TrueSky.Checked);
        }

        private void slider_TrueSkyDayTime_ValueChanged(object sender, EventArgs e)
        {
            if (m_bNoUpdate) return;

            m_bNoUpdate = true;

            // Slider 250 of 1000 gives 0.25.
            float fDayTime = slider_TrueSkyDayTime.Value / (float)slider_TrueSkyDayTime.Maximum;
            m_scene.SetTrueSkyDayTime(fDayTime);
            numericUpDown_Time.Value = (decimal)fDayTime;

            m_bNoUpdate = false;
        }

        private void numericUpDown_Time_ValueChanged(object sender, EventArgs e)
        {
            if (m_bNoUpdate) return;

            m_bNoUpdate = true;

            // The designer limits the numeric box to 0 through 1, so its value is already a day
            // fraction.
            float fDayTime = (float)numericUpDown_Time.Value;
            m_scene.SetTrueSkyDayTime(fDayTime);

            slider_TrueSkyDayTime.Value = (int)(fDayTime * slider_TrueSkyDayTime.Maximum);

            m_bNoUpdate = false;
        }
    }
}
