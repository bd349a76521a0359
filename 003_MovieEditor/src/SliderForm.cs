/*
 * Fits a float range onto the slider's integer ticks by counting steps from the minimum, and
 * mirrors that value in the number box. Callers set bounds, step, FloatSupport and Value, then
 * call UpdateUI; until it runs, the controls keep their default ranges. The two change handlers
 * sync the controls with each other, and m_bUpdating keeps each handler from reacting to the
 * other's writes.
 */
using System;
using System.Windows.Forms;

namespace MovieEditor.Property
{
    /// <summary>
    /// Small popup with a slider and a number box for one value between SetBound's limits.
    /// Value holds the user's choice when the dialog closes.
    /// </summary>
    public class SliderForm : Form
    {
        private float m_fValue = 0;
        private float m_fMin = 0;
        private float m_fMax = 100;
        private float m_fStep = 1;
        private bool m_bUpdating = false;

        private TrackBar trackBar_Value;
        private NumericUpDown numericUpDown_Value;
        private Button button_OK;

        /// <summary>With FloatSupport off the value moves in whole steps of at least 1.</summary>
        public bool FloatSupport { get; set; }

        public float Value
        {
            get { return m_fValue; }
            set { m_fValue = value; }
        }

        public float Step
        {
            get { return m_fStep; }
            set { m_fStep = value; }
        }

        public SliderForm()
        {
            InitializeComponent();
        }

        public void SetBound(float fMin, float fMax)
        {
            m_fMin = Math.Min(fMin, fMax);
            m_fMax = Math.Max(fMin, fMax);
        }

        /// <summary>
        /// Applies bounds, step and value to the controls; a value outside the bounds is clamped.
        /// </summary>
        public void UpdateUI()
        {
            float fStep = FloatSupport ? m_fStep : Math.Max(1f, (float)Math.Round(m_fStep));
            // Only reachable with FloatSupport on, since the rounded step is already at least 1; a
            // zero or negative step falls back to 1 rather than dividing by it.
            if (fStep <= 0)
                fStep = 1;
            m_fValue = Math.Max(m_fMin, Math.Min(m_fMax, m_fValue));
            m_bUpdating = true;
            trackBar_Value.Minimum = 0;
            // Ticks count steps: bounds 0 to 10 with step 0.5 give 20 ticks; equal bounds still
            // get one tick.
            trackBar_Value.Maximum = Math.Max(1, (int)Math.Round((m_fMax - m_fMin) / fStep));
            trackBar_Value.Value = Math.Min(trackBar_Value.Maximum, (int)Math.Round((m_fValue - m_fMin) / fStep));
            numericUpDown_Value.DecimalPlaces = FloatSupport ? 3 : 0;
            numericUpDown_Value.Increment = (decimal)fStep;
            numericUpDown_Value.Minimum = (decimal)m_fMin;
            numericUpDown_Value.Maximum = (decimal)m_fMax;
            numericUpDown_Value.Value = (decimal)m_fValue;
            m_bUpdating = false;
        }

        private void trackBar_Value_Scroll(object sender, EventArgs e)
        {
            if (m_bUpdating)
                return;
            // Reads the step UpdateUI applied, which may be the rounded one rather than m_fStep.
            float fStep = (float)numericUpDown_Value.Increment;
            // Clamp needed when the range isn't a step multiple: bounds 0 to 1, step 0.6 give 2
            // ticks, and tick 2 would be 1.2.
            m_fValue = Math.Min(m_fMax, m_fMin + trackBar_Value.Value * fStep);
            m_bUpdating = true;
            numericUpDown_Value.Value = (decimal)m_fValue;
            m_bUpdating = false;
        }

        private void numericUpDown_Value_ValueChanged(object sender, EventArgs e)
        {
            if (m_bUpdating)
                return;
            m_fValue = (float)numericUpDown_Value.Value;
            float fStep = (float)numericUpDown_Value.Increment;
            m_bUpdating = true;
            // Typed values snap to the nearest tick; m_fValue keeps the exact number.
            trackBar_Value.Value = Math.Min(trackBar_Value.Maximum, (int)Math.Round((m_fValue - m_fMin) / fStep));
            m_bUpdating = false;
        }

        private void InitializeComponent()
        {
            this.trackBar_Value = new TrackBar();
            this.numericUpDown_Value = new NumericUpDown();
            this.button_OK = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Value)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Value)).BeginInit();
            this.SuspendLayout();
            this.trackBar_Value.Location = new System.Drawing.Point(4, 4);
            this.trackBar_Value.Size = new System.Drawing.Size(160, 30);
            this.trackBar_Value.TickStyle = TickStyle.None;
            this.trackBar_Value.Scroll += new EventHandler(this.trackBar_Value_Scroll);
            this.numericUpDown_Value.Location = new System.Drawing.Point(168, 6);
            this.numericUpDown_Value.Size = new System.Drawing.Size(70, 21);
            this.numericUpDown_Value.ValueChanged += new EventHandler(this.numericUpDown_Value_ValueChanged);
            this.button_OK.Location = new System.Drawing.Point(242, 5);
            this.button_OK.Size = new System.Drawing.Size(40, 23);
            this.button_OK.Text = "OK";
            this.button_OK.DialogResult = DialogResult.OK;
            this.AcceptButton = this.button_OK;
            this.ClientSize = new System.Drawing.Size(286, 36);
            this.Controls.Add(this.trackBar_Value);
            this.Controls.Add(this.numericUpDown_Value);
            this.Controls.Add(this.button_OK);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.ShowInTaskbar = false;
            this.Text = string.Empty;
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_Value)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Value)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
