/*
 * Edits a three-band sky box gradient in the engine: top, middle and bottom colors, a percentage
 * for each band, and two blend percentages between neighbouring bands. The form keeps a mirror of
 * these eight values in m_skyboxParam. GetSkyBoxParameters fills that mirror from the
 * KG_EnvironmentCLR object, and SetSkyBoxParameters writes all eight back after each committed
 * edit. Each percentage has a slider and a numeric box kept in step, and m_bInDataUpdate
 * suppresses the echo events that code-driven updates raise. Color buttons open modeless picker
 * dialogs that preview changes live and then commit or restore when the dialog closes.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using MovieEngineCLR;
using MovieEditor.Environment;
using Newtonsoft.Json;
namespace MovieEditor
{
    public class DynamicSkyBoxForm : Office2007Form, IEnvironmentView
    {
        /// <summary>
        /// Holds the eight values exchanged with the engine and with JSON. Colors are 32-bit ARGB
        /// integers, produced by Color.ToArgb and read back with Color.FromArgb. The percentages
        /// are floats shown on sliders at 100 times their value, so 1.5 appears as slider position
        /// 150.
        /// </summary>
        private struct SKYBOX_PARAM
        {
            public int nTopColor;
            public int nMidColor;
            public int nBotmColor;
            public float fTopColorPercent;
            public float fMidColorPercent;
            public float fBotmColorPercent;
            public float fTopMidBlendPercent;
            public float fMidBotmBlendPercent;
        }

        /// <summary>
        /// Set while the form itself writes to sliders or numeric boxes. Every ValueChanged handler
        /// returns early when it is set, so a programmatic update neither pushes to the engine nor
        /// bounces back to the paired control.
        /// </summary>
        bool m_bInDataUpdate = false;
        KG_EnvironmentCLR m_environment = null;
        /// <summary>
        /// This is the form's copy of the engine's sky box state and the payload for
        /// SaveParamToJson and LoadParamFromJson. The live color preview deliberately leaves it
        /// untouched.
        /// </summary>
        SKYBOX_PARAM m_skyboxParam;

        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.LabelX labelX_TopColor;
        private System.Windows.Forms.Button button_TopColor;
        private DevComponents.DotNetBar.LabelX labelX_BotmColor;
        private DevComponents.DotNetBar.LabelX labelX_MidColor;
        private System.Windows.Forms.Button button_MidColor;
        private System.Windows.Forms.Button button_BotmColor;
        private DevComponents.DotNetBar.Controls.Slider slider_TopColorPercent;
        private DevComponents.DotNetBar.LabelX labelX_TopColorPercent;
        private DevComponents.DotNetBar.Controls.Slider slider_BotmColorPercent;
        private DevComponents.DotNetBar.LabelX labelX_MidColorPercent;
        private DevComponents.DotNetBar.Controls.Slider slider_MidColorPercent;
        private DevComponents.DotNetBar.LabelX labelX_BotmColorPercent;
        private System.Windows.Forms.NumericUpDown numericUpDown_TopColorPercent;
        private System.Windows.Forms.NumericUpDown numericUpDown_MidColorPercent;
        private System.Windows.Forms.NumericUpDown numericUpDown_BotmColorPercent;
        private DevComponents.DotNetBar.LabelX labelX_TopMidBlendPercent;
        private System.Windows.Forms.NumericUpDown numericUpDown_TopMidBlendPercent;
        private DevComponents.DotNetBar.Controls.Slider slider_TopMidBlendPercent;
        private DevComponents.DotNetBar.LabelX label_MidBotmBlendPercent;
        private DevComponents.DotNetBar.Controls.Slider slider_MidBotmBlendPercent;
        private System.Windows.Forms.NumericUpDown numericUpDown_MidBotmBlendPercent;

        /// <summary>
        /// Serializes the current mirror, not a fresh read from the engine. A picker that is still
        /// open and previewing a color is therefore not reflected in the output. Newtonsoft writes
        /// the struct's public fields by name.
        /// </summary>
        public String SaveParamToJson()
        {
            return JsonConvert.SerializeObject(m_skyboxParam);
        }

        /// <summary>
        /// A null string leaves everything unchanged. Fields absent from the JSON keep their struct
        /// default of zero. The values are pushed to the engine first and then read back, so the
        /// controls show what the engine actually holds after the set.
        /// </summary>
        public void LoadParamFromJson(String json)
        {
            if (json == null)
                return;

            m_skyboxParam = JsonConvert.DeserializeObject<SKYBOX_PARAM>(json);

            SetSkyBoxParameters();
            GetSkyBoxParameters();
        }
        
        /// <summary>
        /// The view is registered with the environment manager before the controls exist, so an
        /// event arriving in that window would reach GetSkyBoxParameters with null controls. The
        /// final call loads the engine's current values into the freshly built controls.
        /// </summary>
        public DynamicSkyBoxForm(KG_EnvironmentCLR environment)
        {
            m_environment = environment;
            m_skyboxParam = new SKYBOX_PARAM();
            KEnvironmentManager.Instance.AddEnvironmentView(this);

            InitializeComponent();

            GetSkyBoxParameters();
        }

        public void ReFreshView()
        {
            GetSkyBoxParameters();
        }

        /// <summary>
        /// Events this form raised itself are ignored to avoid reloading its own edits. Only
        /// ReFreshData triggers a reload; any other event id is dropped.
        /// </summary>
        public void UpdateView(object pSender, EnvironmentEventArg e)
        {
            if (pSender == this)
                return;

            switch (e.EventId)
            {
                case EnvironmentEventEventId.ReFreshData:
                    GetSkyBoxParameters();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The engine call overwrites every field of the mirror through ref parameters before any
        /// control is touched. The guard then stays up for all ten control writes. For example,
        /// fTopColorPercent 0.75 sets the numeric box to 0.75 and the slider to 75. The cast to int
        /// truncates, so 0.999 gives slider 99. Each value must fit its control's range;
        /// NumericUpDown throws when assigned a value outside Minimum to Maximum.
        /// </summary>
        private void GetSkyBoxParameters()
        {
            m_environment.GetSkyBoxParameters(
                ref m_skyboxParam.nTopColor,
                ref m_skyboxParam.nMidColor,
                ref m_skyboxParam.nBotmColor,
                ref m_skyboxParam.fTopColorPercent,
                ref m_skyboxParam.fMidColorPercent,
                ref m_skyboxParam.fBotmColorPercent,
                ref m_skyboxParam.fTopMidBlendPercent,
                ref m_skyboxParam.fMidBotmBlendPercent);

            m_bInDataUpdate = true;

            button_TopColor.BackColor = System.Drawing.Color.FromArgb(m_skyboxParam.nTopColor);
            button_MidColor.BackColor = System.Drawing.Color.FromArgb(m_skyboxParam.nMidColor);
            button_BotmColor.BackColor = System.Drawing.Color.FromArgb(m_skyboxParam.nBotmColor);
            numericUpDown_TopColorPercent.Value = (decimal)m_skyboxParam.fTopColorPercent;
            numericUpDown_MidColorPercent.Value = (decimal)m_skyboxParam.fMidColorPercent;
            numericUpDown_BotmColorPercent.Value = (decimal)m_skyboxParam.fBotmColorPercent;
            numericUpDown_TopMidBlendPercent.Value = (decimal)m_skyboxParam.fTopMidBlendPercent;
            numericUpDown_MidBotmBlendPercent.Value = (decimal)m_skyboxParam.fMidBotmBlendPercent;

            slider_TopColorPercent.Value = (int)(m_skyboxParam.fTopColorPercent * 100.0);
            slider_MidColorPercent.Value = (int)(m_skyboxParam.fMidColorPercent * 100.0);
            slider_BotmColorPercent.Value = (int)(m_skyboxParam.fBotmColorPercent * 100.0);
            slider_TopMidBlendPercent.Value = (int)(m_skyboxParam.fTopMidBlendPercent * 100.0);
            slider_MidBotmBlendPercent.Value = (int)(m_skyboxParam.fMidBotmBlendPercent * 100.0);

            m_bInDataUpdate = false;
        }

        /// <summary>
        /// Always sends the complete set of eight values, so the mirror must be current in every
        /// field before this is called.
        /// </summary>
        private void SetSkyBoxParameters()
        {
            m_environment.SetSkyBoxParameters(
                m_skyboxParam.nTopColor,
                m_skyboxParam.nMidColor,
                m_skyboxParam.nBotmColor,
                m_skyboxParam.fTopColorPercent,
                m_skyboxParam.fMidColorPercent,
                m_skyboxParam.fBotmColorPercent,
                m_skyboxParam.fTopMidBlendPercent,
                m_skyboxParam.fMidBotmBlendPercent);
        }

        /// <summary>
        /// Live preview while the picker is open. The new color goes straight to the engine, but
        /// m_skyboxParam and the button keep the old color, so cancelling can restore it. Every
        /// other value comes from the mirror.
        /// </summary>
        private void AfterChangeEvent_TopColor(object sender, EditorControl.ColorChangeEventArgs e)
        {
            int nTopColor = e.NewColor.ToArgb();

            m_environment.SetSkyBoxParameters(
                nTopColor,
                m_skyboxParam.nMidColor,
                m_skyboxParam.nBotmColor,
                m_skyboxParam.fTopColorPercent,
                m_skyboxParam.fMidColorPercent,
                m_skyboxParam.fBotmColorPercent,
                m_skyboxParam.fTopMidBlendPercent,
                m_skyboxParam.fMidBotmBlendPercent);
        }

        /// <summary>
        /// Runs once the dialog closes. OK keeps the picked color, and any other result reverts to
        /// the color the dialog opened with, undoing the live preview. The button color is then
        /// copied into the mirror and the full set is resent. Any exception in this path is
        /// swallowed, so the dialog still closes.
        /// </summary>
        private void CloseDialogEvent_TopColor(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (sender is EditorControl.ColorPickerDialog == false)
                    return;

                EditorControl.ColorPickerDialog colorPickerDialog = (EditorControl.ColorPickerDialog)sender;

                if (colorPickerDialog.DialogResult == DialogResult.OK)
                {
                    button_TopColor.BackColor = colorPickerDialog.colorNew;
                }
                else
                {
                    button_TopColor.BackColor = colorPickerDialog.colorOld;
                }

                m_skyboxParam.nTopColor = button_TopColor.BackColor.ToArgb();

                SetSkyBoxParameters();
            }
            catch
            {
                ;
            }
        }

        /// <summary>
        /// The dialog is shown modeless and owned by this form, so the form stays usable while
        /// picking. Its starting color is the button's current background, which is the committed
        /// top color. Setting colorNew equal to colorOld before updateValue makes the dialog open
        /// with no pending change.
        /// </summary>
        private void button_TopColor_Click(object sender, EventArgs e)
        {
            EditorControl.ColorPickerDialog dialog = new EditorControl.ColorPickerDialog(button_TopColor.BackColor);

            dialog.Text = dialog.Text + "--" + labelX_TopColor.Text;
            dialog.colorNew = dialog.colorOld;
            dialog.updateValue();
            dialog.AfterColorChangeEvent += new EditorControl.ColorChangeEvent(AfterChangeEvent_TopColor);
            dialog.FormClosing += new System.Windows.Forms.FormClosingEventHandler(CloseDialogEvent_TopColor);

            dialog.Show(this);
        }

        /// <summary>
        /// Same preview as the top color handler, applied to the middle band only. The mirror is
        /// left unchanged so that a cancel can restore the previous color.
        /// </summary>
        private void AfterChangeEvent_MidColor(object sender, EditorControl.ColorChangeEventArgs e)
        {
            int nMidColor = e.NewColor.ToArgb();

            m_environment.SetSkyBoxParameters(
                m_skyboxParam.nTopColor,
                nMidColor,
                m_skyboxParam.nBotmColor,
                m_skyboxParam.fTopColorPercent,
                m_skyboxParam.fMidColorPercent,
                m_skyboxParam.fBotmColorPercent,
                m_skyboxParam.fTopMidBlendPercent,
                m_skyboxParam.fMidBotmBlendPercent);
        }

        /// <summary>
        /// Commits the middle color on OK and reverts to the original otherwise, then stores it in
        /// the mirror and resends all eight values. Failures are swallowed.
        /// </summary>
        private void CloseDialogEvent_MidColor(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (sender is EditorControl.ColorPickerDialog == false)
                    return;

                EditorControl.ColorPickerDialog colorPickerDialog = (EditorControl.ColorPickerDialog)sender;

                if (colorPickerDialog.DialogResult == DialogResult.OK)
                {
                    button_MidColor.BackColor = colorPickerDialog.colorNew;
                }
                else
                {
                    button_MidColor.BackColor = colorPickerDialog.colorOld;
                }

                m_skyboxParam.nMidColor = button_MidColor.BackColor.ToArgb();

                SetSkyBoxParameters();
            }
            catch
            {
                ;
            }
        }

        /// <summary>
        /// Opens a modeless picker seeded with the middle button's current color. The title gets
        /// the label text appended after "--".
        /// </summary>
        private void button_MidColor_Click(object sender, EventArgs e)
        {
            EditorControl.ColorPickerDialog dialog = new EditorControl.ColorPickerDialog(button_MidColor.BackColor);

            dialog.Text = dialog.Text + "--" + labelX_MidColor.Text;
            dialog.colorNew = dialog.colorOld;
            dialog.updateValue();
            dialog.AfterColorChangeEvent += new EditorControl.ColorChangeEvent(AfterChangeEvent_MidColor);
            dialog.FormClosing += new System.Windows.Forms.FormClosingEventHandler(CloseDialogEvent_MidColor);

            dialog.Show(this);
        }

        /// <summary>
        /// Previews the bottom color in the engine without updating the mirror or the button.
        /// </summary>
        private void AfterChangeEvent_BotmColor(object sender, EditorControl.ColorChangeEventArgs e)
        {
            int nBotmColor = e.NewColor.ToArgb();

            m_environment.SetSkyBoxParameters(
                m_skyboxParam.nTopColor,
                m_skyboxParam.nMidColor,
                nBotmColor,
                m_skyboxParam.fTopColorPercent,
                m_skyboxParam.fMidColorPercent,
                m_skyboxParam.fBotmColorPercent,
                m_skyboxParam.fTopMidBlendPercent,
                m_skyboxParam.fMidBotmBlendPercent);
        }

        /// <summary>
        /// Commits the bottom color on OK and otherwise restores the color the dialog opened with.
        /// Either way the engine receives the full parameter set.
        /// </summary>
        private void CloseDialogEvent_BotmColor(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (sender is EditorControl.ColorPickerDialog == false)
                    return;

                EditorControl.ColorPickerDialog colorPickerDialog = (EditorControl.ColorPickerDialog)sender;

                if (colorPickerDialog.DialogResult == DialogResult.OK)
                {
                    button_BotmColor.BackColor = colorPickerDialog.colorNew;
                }
                else
                {
                    button_BotmColor.BackColor = colorPickerDialog.colorOld;
                }

                m_skyboxParam.nBotmColor = button_BotmColor.BackColor.ToArgb();

                SetSkyBoxParameters();
            }
            catch
            {
                ;
            }
        }

        /// <summary>
        /// Opens a modeless picker for the bottom band. It follows the same wiring as the top and
        /// middle buttons.
        /// </summary>
        private void button_BotmColor_Click(object sender, EventArgs e)
        {
            EditorControl.ColorPickerDialog dialog = new EditorControl.ColorPickerDialog(button_BotmColor.BackColor);

            dialog.Text = dialog.Text + "--" + labelX_BotmColor.Text;
            dialog.colorNew = dialog.colorOld;
            dialog.updateValue();
            dialog.AfterColorChangeEvent += new EditorControl.ColorChangeEvent(AfterChangeEvent_BotmColor);
            dialog.FormClosing += new System.Windows.Forms.FormClosingEventHandler(CloseDialogEvent_BotmColor);

            dialog.Show(this);
        }


        /// <summary>
        /// Slider positions are hundredths, so position 150 becomes 1.50. The numeric box is
        /// updated under the guard so its own handler does not fire back. The value is then stored
        /// and sent to the engine once.
        /// </summary>
        private void slider_TopColorPercent_ValueChanged(object sender, EventArgs e)
        {
            if (m_bInDataUpdate)
                return;

            decimal value = (decimal)((double)slider_TopColorPercent.Value / 100);

            m_bInDataUpdate = true;

            numericUpDown_TopColorPercent.Value = value;

            m_bInDataUpdate = false;

            m_skyboxParam.fTopColorPercent = (float)value;

            SetSkyBoxParameters();
        }

        /// <summary>
        /// Mirror of the slider handler. A box value of 1.25 moves the slider to 125. Multiplying
        /// by 100 and casting to int drops any fraction beyond two decimal places.
        /// </summary>
        private void numericUpDown_TopColorPercent_ValueChanged(object sender, EventArgs e)
        {
            if (m_bInDataUpdate)
                return;

            decimal value = numericUpDown_TopColorPercent.Value;

            m_bInDataUpdate = true;

            slider_TopColorPercent.Value = (int)(value * 100);

            m_bInDataUpdate = false;

            m_skyboxParam.fTopColorPercent = (float)value;

            SetSkyBoxParameters();
        }

        /// <summary>
        /// The blend slider uses the same hundredths scale as the color sliders, but its Maximum of
        /// 10000 caps it at 100.00.
        /// </summary>
        private void slider_TopMidBlendPercent_ValueChanged(object sender, EventArgs e)
        {
            if (m_bInDataUpdate)
                return;

            decimal value = (decimal)((double)slider_TopMidBlendPercent.Value / 100);

            m_bInDataUpdate = true;

            numericUpDown_TopMidBlendPercent.Value = value;

            m_bInDataUpdate = false;

            m_skyboxParam.fTopMidBlendPercent = (float)value;

            SetSkyBoxParameters();        
        }

        /// <summary>
        /// Moves the top/mid blend slider to 100 times the box value, then stores the value and
        /// pushes the full set to the engine.
        /// </summary>
        private void numericUpDown_TopMidBlendPercent_ValueChanged(object sender, EventArgs e)
        {
            if (m_bInDataUpdate)
                return;

            decimal value = numericUpDown_TopMidBlendPercent.Value;

            m_bInDataUpdate = true;

            slider_TopMidBlendPercent.Value = (int)(value * 100);

            m_bInDataUpdate = false;

            m_skyboxParam.fTopMidBlendPercent = (float)value;

            SetSkyBoxParameters();        
        }

        /// <summary>
        /// Converts the middle band slider position to a fraction, for example 40 to 0.40. It syncs
        /// the box under the guard and then commits.
        /// </summary>
        private void slider_MidColorPercent_ValueChanged(object sender, EventArgs e)
        {
            if (m_bInDataUpdate)
                return;

            decimal value = (decimal)((double)slider_MidColorPercent.Value / 100);

            m_bInDataUpdate = true;

            numericUpDown_MidColorPercent.Value = value;

            m_bInDataUpdate = false;

            m_skyboxParam.fMidColorPercent = (float)value;

            SetSkyBoxParameters();
        }

        /// <summary>
        /// Moves the middle band slider to match the box, stores the value in the mirror and pushes
        /// the set to the engine.
        /// </summary>
        private void numericUpDown_MidColorPercent_ValueChanged(object sender, EventArgs e)
        {
            if (m_bInDataUpdate)
                return;

            decimal value = numericUpDown_MidColorPercent.Value;

            m_bInDataUpdate = true;

            slider_MidColorPercent.Value = (int)(value * 100);

            m_bInDataUpdate = false;

            m_skyboxParam.fMidColorPercent = (float)value;

            SetSkyBoxParameters();        
        }

        /// <summary>
        /// Converts the mid/bottom blend slider position to a fraction, then updates the paired
        /// box, the mirror and the engine in that order.
        /// </summary>
        private void slider_MidBotmBlendPercent_ValueChanged(object sender, EventArgs e)
        {
            if (m_bInDataUpdate)
                return;

            decimal value = (decimal)((double)slider_MidBotmBlendPercent.Value / 100);

            m_bInDataUpdate = true;

            numericUpDown_MidBotmBlendPercent.Value = value;

            m_bInDataUpdate = false;

            m_skyboxParam.fMidBotmBlendPercent = (float)value;

            SetSkyBoxParameters();        
        }

        /// <summary>
        /// Syncs the mid/bottom blend slider from the box using the ×100 mapping, then commits the
        /// value.
        /// </summary>
        private void numericUpDown_MidBotmBlendPercent_ValueChanged(object sender, EventArgs e)
        {
            if (m_bInDataUpdate)
                return;

            decimal value = numericUpDown_MidBotmBlendPercent.Value;

            m_bInDataUpdate = true;

            slider_MidBotmBlendPercent.Value = (int)(value * 100);

            m_bInDataUpdate = false;

            m_skyboxParam.fMidBotmBlendPercent = (float)value;

            SetSkyBoxParameters();        
        }

        /// <summary>
        /// Converts the bottom band slider position to a fraction and keeps the numeric box, the
        /// mirror and the engine in agreement.
        /// </summary>
        private void slider_BotmColorPercent_ValueChanged(object sender, EventArgs e)
        {
            if (m_bInDataUpdate)
                return;

            decimal value = (decimal)((double)slider_BotmColorPercent.Value / 100);

            m_bInDataUpdate = true;

            numericUpDown_BotmColorPercent.Value = value;

            m_bInDataUpdate = false;

            m_skyboxParam.fBotmColorPercent = (float)value;

            SetSkyBoxParameters();
        }

        /// <summary>
        /// Moves the bottom band slider to match the box, then stores the value and sends all eight
        /// values to the engine.
        /// </summary>
        private void numericUpDown_BotmColorPercent_ValueChanged(object sender, EventArgs e)
        {
            if (m_bInDataUpdate)
                return;

            decimal value = numericUpDown_BotmColorPercent.Value;

            m_bInDataUpdate = true;

            slider_BotmColorPercent.Value = (int)(value * 100);

            m_bInDataUpdate = false;

            m_skyboxParam.fBotmColorPercent = (float)value;

            SetSkyBoxParameters();
        }

        /// <summary>
        /// Releases designer components when disposing. The registration made with
        /// KEnvironmentManager in the constructor is not undone here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and attaches their ValueChanged and Click handlers. The
        /// color-percent sliders go up to 20000 and the numeric boxes up to 200, which matches the
        /// ×100 mapping used by the handlers. Because the handlers are wired here, the constructor
        /// must call this before GetSkyBoxParameters touches any control.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DynamicSkyBoxForm));
            this.labelX_TopColor = new DevComponents.DotNetBar.LabelX();
            this.button_TopColor = new System.Windows.Forms.Button();
            this.labelX_MidColor = new DevComponents.DotNetBar.LabelX();
            this.button_MidColor = new System.Windows.Forms.Button();
            this.labelX_BotmColor = new DevComponents.DotNetBar.LabelX();
            this.button_BotmColor = new System.Windows.Forms.Button();
            this.slider_TopColorPercent = new DevComponents.DotNetBar.Controls.Slider();
            this.labelX_TopColorPercent = new DevComponents.DotNetBar.LabelX();
            this.labelX_MidColorPercent = new DevComponents.DotNetBar.LabelX();
            this.slider_MidColorPercent = new DevComponents.DotNetBar.Controls.Slider();
            this.labelX_BotmColorPercent = new DevComponents.DotNetBar.LabelX();
            this.slider_BotmColorPercent = new DevComponents.DotNetBar.Controls.Slider();
            this.numericUpDown_TopColorPercent = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_MidColorPercent = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BotmColorPercent = new System.Windows.Forms.NumericUpDown();
            this.labelX_TopMidBlendPercent = new DevComponents.DotNetBar.LabelX();
            this.numericUpDown_TopMidBlendPercent = new System.Windows.Forms.NumericUpDown();
            this.slider_TopMidBlendPercent = new DevComponents.DotNetBar.Controls.Slider();
            this.label_MidBotmBlendPercent = new DevComponents.DotNetBar.LabelX();
            this.slider_MidBotmBlendPercent = new DevComponents.DotNetBar.Controls.Slider();
            this.numericUpDown_MidBotmBlendPercent = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TopColorPercent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MidColorPercent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BotmColorPercent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TopMidBlendPercent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MidBotmBlendPercent)).BeginInit();
            this.SuspendLayout();
            // 
            // labelX_TopColor
            // 
            this.labelX_TopColor.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX_TopColor, "labelX_TopColor");
            this.labelX_TopColor.Name = "labelX_TopColor";
            // 
            // button_TopColor
            // 
            resources.ApplyResources(this.button_TopColor, "button_TopColor");
            this.button_TopColor.Name = "button_TopColor";
            this.button_TopColor.UseVisualStyleBackColor = false;
            this.button_TopColor.Click += new System.EventHandler(this.button_TopColor_Click);
            // 
            // labelX_MidColor
            // 
            this.labelX_MidColor.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX_MidColor, "labelX_MidColor");
            this.labelX_MidColor.Name = "labelX_MidColor";
            // 
            // button_MidColor
            // 
            resources.ApplyResources(this.button_MidColor, "button_MidColor");
            this.button_MidColor.Name = "button_MidColor";
            this.button_MidColor.UseVisualStyleBackColor = false;
            this.button_MidColor.Click += new System.EventHandler(this.button_MidColor_Click);
            // 
            // labelX_BotmColor
            // 
            this.labelX_BotmColor.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX_BotmColor, "labelX_BotmColor");
            this.labelX_BotmColor.Name = "labelX_BotmColor";
            // 
            // button_BotmColor
            // 
            resources.ApplyResources(this.button_BotmColor, "button_BotmColor");
            this.button_BotmColor.Name = "button_BotmColor";
            this.button_BotmColor.UseVisualStyleBackColor = false;
            this.button_BotmColor.Click += new System.EventHandler(this.button_BotmColor_Click);
            // 
            // slider_TopColorPercent
            // 
            this.slider_TopColorPercent.LabelVisible = false;
            this.slider_TopColorPercent.LabelWidth = 1;
            resources.ApplyResources(this.slider_TopColorPercent, "slider_TopColorPercent");
            this.slider_TopColorPercent.Maximum = 20000;
            this.slider_TopColorPercent.Name = "slider_TopColorPercent";
            this.slider_TopColorPercent.Step = 10;
            this.slider_TopColorPercent.TextColor = System.Drawing.Color.Silver;
            this.slider_TopColorPercent.Value = 0;
            this.slider_TopColorPercent.ValueChanged += new System.EventHandler(this.slider_TopColorPercent_ValueChanged);
            // 
            // labelX_TopColorPercent
            // 
            this.labelX_TopColorPercent.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX_TopColorPercent, "labelX_TopColorPercent");
            this.labelX_TopColorPercent.Name = "labelX_TopColorPercent";
            // 
            // labelX_MidColorPercent
            // 
            this.labelX_MidColorPercent.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX_MidColorPercent, "labelX_MidColorPercent");
            this.labelX_MidColorPercent.Name = "labelX_MidColorPercent";
            // 
            // slider_MidColorPercent
            // 
            this.slider_MidColorPercent.LabelVisible = false;
            this.slider_MidColorPercent.LabelWidth = 1;
            resources.ApplyResources(this.slider_MidColorPercent, "slider_MidColorPercent");
            this.slider_MidColorPercent.Maximum = 20000;
            this.slider_MidColorPercent.Name = "slider_MidColorPercent";
            this.slider_MidColorPercent.Step = 10;
            this.slider_MidColorPercent.Value = 0;
            this.slider_MidColorPercent.ValueChanged += new System.EventHandler(this.slider_MidColorPercent_ValueChanged);
            // 
            // labelX_BotmColorPercent
            // 
            this.labelX_BotmColorPercent.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX_BotmColorPercent, "labelX_BotmColorPercent");
            this.labelX_BotmColorPercent.Name = "labelX_BotmColorPercent";
            // 
            // slider_BotmColorPercent
            // 
            this.slider_BotmColorPercent.LabelVisible = false;
            this.slider_BotmColorPercent.LabelWidth = 1;
            resources.ApplyResources(this.slider_BotmColorPercent, "slider_BotmColorPercent");
            this.slider_BotmColorPercent.Maximum = 20000;
            this.slider_BotmColorPercent.Name = "slider_BotmColorPercent";
            this.slider_BotmColorPercent.Step = 10;
            this.slider_BotmColorPercent.Value = 0;
            this.slider_BotmColorPercent.ValueChanged += new System.EventHandler(this.slider_BotmColorPercent_ValueChanged);
            // 
            // numericUpDown_TopColorPercent
            // 
            this.numericUpDown_TopColorPercent.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.numericUpDown_TopColorPercent.DecimalPlaces = 2;
            this.numericUpDown_TopColorPercent.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown_TopColorPercent.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            resources.ApplyResources(this.numericUpDown_TopColorPercent, "numericUpDown_TopColorPercent");
            this.numericUpDown_TopColorPercent.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.numericUpDown_TopColorPercent.Name = "numericUpDown_TopColorPercent";
            this.numericUpDown_TopColorPercent.ValueChanged += new System.EventHandler(this.numericUpDown_TopColorPercent_ValueChanged);
            // 
            // numericUpDown_MidColorPercent
            // 
            this.numericUpDown_MidColorPercent.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.numericUpDown_MidColorPercent.DecimalPlaces = 2;
            this.numericUpDown_MidColorPercent.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown_MidColorPercent.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            resources.ApplyResources(this.numericUpDown_MidColorPercent, "numericUpDown_MidColorPercent");
            this.numericUpDown_MidColorPercent.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.numericUpDown_MidColorPercent.Name = "numericUpDown_MidColorPercent";
            this.numericUpDown_MidColorPercent.ValueChanged += new System.EventHandler(this.numericUpDown_MidColorPercent_ValueChanged);
            // 
            // numericUpDown_BotmColorPercent
            // 
            this.numericUpDown_BotmColorPercent.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.numericUpDown_BotmColorPercent.DecimalPlaces = 2;
            this.numericUpDown_BotmColorPercent.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown_BotmColorPercent.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            resources.ApplyResources(this.numericUpDown_BotmColorPercent, "numericUpDown_BotmColorPercent");
            this.numericUpDown_BotmColorPercent.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.numericUpDown_BotmColorPercent.Name = "numericUpDown_BotmColorPercent";
            this.numericUpDown_BotmColorPercent.ValueChanged += new System.EventHandler(this.numericUpDown_BotmColorPercent_ValueChanged);
            // 
            // labelX_TopMidBlendPercent
            // 
            this.labelX_TopMidBlendPercent.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX_TopMidBlendPercent, "labelX_TopMidBlendPercent");
            this.labelX_TopMidBlendPercent.Name = "labelX_TopMidBlendPercent";
            // 
            // numericUpDown_TopMidBlendPercent
            // 
            this.numericUpDown_TopMidBlendPercent.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.numericUpDown_TopMidBlendPercent.DecimalPlaces = 2;
            this.numericUpDown_TopMidBlendPercent.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown_TopMidBlendPercent.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            resources.ApplyResources(this.numericUpDown_TopMidBlendPercent, "numericUpDown_TopMidBlendPercent");
            this.numericUpDown_TopMidBlendPercent.Name = "numericUpDown_TopMidBlendPercent";
            this.numericUpDown_TopMidBlendPercent.ValueChanged += new System.EventHandler(this.numericUpDown_TopMidBlendPercent_ValueChanged);
            // 
            // slider_TopMidBlendPercent
            // 
            this.slider_TopMidBlendPercent.LabelVisible = false;
            this.slider_TopMidBlendPercent.LabelWidth = 1;
            resources.ApplyResources(this.slider_TopMidBlendPercent, "slider_TopMidBlendPercent");
            this.slider_TopMidBlendPercent.Maximum = 10000;
            this.slider_TopMidBlendPercent.Name = "slider_TopMidBlendPercent";
            this.slider_TopMidBlendPercent.Step = 10;
            this.slider_TopMidBlendPercent.Value = 0;
            this.slider_TopMidBlendPercent.ValueChanged += new System.EventHandler(this.slider_TopMidBlendPercent_ValueChanged);
            // 
            // label_MidBotmBlendPercent
            // 
            this.label_MidBotmBlendPercent.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.label_MidBotmBlendPercent, "label_MidBotmBlendPercent");
            this.label_MidBotmBlendPercent.Name = "label_MidBotmBlendPercent";
            // 
            // slider_MidBotmBlendPercent
            // 
            this.slider_MidBotmBlendPercent.LabelVisible = false;
            this.slider_MidBotmBlendPercent.LabelWidth = 1;
            resources.ApplyResources(this.slider_MidBotmBlendPercent, "slider_MidBotmBlendPercent");
            this.slider_MidBotmBlendPercent.Maximum = 10000;
            this.slider_MidBotmBlendPercent.Name = "slider_MidBotmBlendPercent";
            this.slider_MidBotmBlendPercent.Step = 10;
            this.slider_MidBotmBlendPercent.Value = 0;
            this.slider_MidBotmBlendPercent.ValueChanged += new System.EventHandler(this.slider_MidBotmBlendPercent_ValueChanged);
            // 
            // numericUpDown_MidBotmBlendPercent
            // 
            this.numericUpDown_MidBotmBlendPercent.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.numericUpDown_MidBotmBlendPercent.DecimalPlaces = 2;
            this.numericUpDown_MidBotmBlendPercent.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown_MidBotmBlendPercent.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            resources.ApplyResources(this.numericUpDown_MidBotmBlendPercent, "numericUpDown_MidBotmBlendPercent");
            this.numericUpDown_MidBotmBlendPercent.Name = "numericUpDown_MidBotmBlendPercent";
            this.numericUpDown_MidBotmBlendPercent.ValueChanged += new System.EventHandler(this.numericUpDown_MidBotmBlendPercent_ValueChanged);
            // 
            // DynamicSkyBoxForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.Controls.Add(this.numericUpDown_MidBotmBlendPercent);
            this.Controls.Add(this.slider_MidBotmBlendPercent);
            this.Controls.Add(this.label_MidBotmBlendPercent);
            this.Controls.Add(this.slider_TopMidBlendPercent);
            this.Controls.Add(this.numericUpDown_TopMidBlendPercent);
            this.Controls.Add(this.labelX_TopMidBlendPercent);
            this.Controls.Add(this.numericUpDown_BotmColorPercent);
            this.Controls.Add(this.numericUpDown_MidColorPercent);
            this.Controls.Add(this.numericUpDown_TopColorPercent);
            this.Controls.Add(this.slider_BotmColorPercent);
            this.Controls.Add(this.labelX_BotmColorPercent);
            this.Controls.Add(this.slider_MidColorPercent);
            this.Controls.Add(this.labelX_MidColorPercent);
            this.Controls.Add(this.labelX_TopColorPercent);
            this.Controls.Add(this.slider_TopColorPercent);
            this.Controls.Add(this.button_BotmColor);
            this.Controls.Add(this.labelX_BotmColor);
            this.Controls.Add(this.button_MidColor);
            this.Controls.Add(this.labelX_MidColor);
            this.Controls.Add(this.button_TopColor);
            this.Controls.Add(this.labelX_TopColor);
            this.DoubleBuffered = true;
            this.Name = "DynamicSkyBoxForm";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TopColorPercent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MidColorPercent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BotmColorPercent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TopMidBlendPercent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MidBotmBlendPercent)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
