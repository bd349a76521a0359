/*
 * Edits a three-band sky box gradient and the engine's RealSystem auto-trail settings (enable
 * flag, day time and start date), keeping the window's controls and a KG_EnvironmentCLR object in
 * step. Skybox values live in m_editorSkyBoxParam. Each user edit changes one field of that copy,
 * and SetSkyBoxParameters pushes the whole copy to the engine. GetSkyBoxParameters reads the
 * engine back, replaces the copy and refills every skybox control. The m_bInDataUpdate flag is
 * raised while code writes to controls, so the ValueChanged handlers neither bounce a change
 * between a slider and its number box nor resend it. The form registers with KEnvironmentManager
 * and reloads from the engine when another view raises ReFreshData.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using MovieEditor.Environment;
using MovieEngineCLR;

namespace MovieEditor
{
    public class DynamicSkyBoxForm : Office2007Form, IEnvironmentView
    {
        /// <summary>
        /// Raised while code itself writes control values. Every slider and number-box handler
        /// returns at once while it is true, so a slider and its paired box do not re-trigger each
        /// other, and reloads are not sent back to the engine.
        /// </summary>
        private bool m_bInDataUpdate = false;
        /// <summary>
        /// Engine object that every read and write goes through. It is set once in the constructor
        /// and used without a null check, so it must be non-null.
        /// </summary>
        private KG_EnvironmentCLR m_environment = null;
        /// <summary>
        /// Working copy of the skybox values. SetSkyBoxParameters converts this whole value, so
        /// each handler changes one field and then resends all of them.
        /// </summary>
        private EDITOR_SKYBOX_PARAM m_editorSkyBoxParam;
        /// <summary>
        /// Assigning sends the new values to the engine and then reads them back. After a set, the
        /// getter returns what the engine reports rather than the exact value passed in, and the
        /// controls are refreshed to match.
        /// </summary>
        public EDITOR_SKYBOX_PARAM EditorSkyBoxParam
        {
            get
            {
                return m_editorSkyBoxParam;
            }
            set
            {
                m_editorSkyBoxParam = value;
                SetSkyBoxParameters();
                GetSkyBoxParameters();
            }
        }

        public String SaveParamToJson()
        {
            return "";
        }

        /// <summary>
        /// Null input is ignored. SKYBOX_PARAM stores colors as ints, which Int2Color turns into
        /// editor colors, and the five percentages are copied unchanged. The values are then pushed
        /// to the engine and read back into the controls, and the RealSystem group is reloaded too.
        /// </summary>
        public void LoadParamFromJson(String json)
        {
            if (json == null)
                return;
            SKYBOX_PARAM skyBoxParam = Newtonsoft.Json.JsonConvert.DeserializeObject<SKYBOX_PARAM>(json);

            m_editorSkyBoxParam.topColor = KEnvTypeUtil.Int2Color(skyBoxParam.nTopColor);
            m_editorSkyBoxParam.midColor = KEnvTypeUtil.Int2Color(skyBoxParam.nMidColor);
            m_editorSkyBoxParam.botmColor = KEnvTypeUtil.Int2Color(skyBoxParam.nBotmColor);
            m_editorSkyBoxParam.topPercent = skyBoxParam.fTopColorPercent;
            m_editorSkyBoxParam.midPercent = skyBoxParam.fMidColorPercent;
            m_editorSkyBoxParam.botmPercent = skyBoxParam.fBotmColorPercent;
            m_editorSkyBoxParam.topMidBlendPercent = skyBoxParam.fTopMidBlendPercent;
            m_editorSkyBoxParam.midBotmBlendPercent = skyBoxParam.fMidBotmBlendPercent;
            SetSkyBoxParameters();
            GetSkyBoxParameters();
            GetRealSystemParameters();
        }

        /// <summary>
        /// InitializeComponent must run before the first GetSkyBoxParameters, because that call
        /// writes to the controls it creates. The initial load fills the form from the engine's
        /// current state, replacing the empty EDITOR_SKYBOX_PARAM made here.
        /// </summary>
        public DynamicSkyBoxForm(KG_EnvironmentCLR environment)
        {
            m_environment = environment;
            m_editorSkyBoxParam = new EDITOR_SKYBOX_PARAM();
            KEnvironmentManager.Instance.AddEnvironmentView(this);

            InitializeComponent();

            GetSkyBoxParameters();
            GetRealSystemParameters();
        }

        /// <summary>
        /// Reloads every control from the engine without sending skybox values back; these are the
        /// same two reads UpdateView does on ReFreshData.
        /// </summary>
        public void ReFreshView()
        {
            GetSkyBoxParameters();
            GetRealSystemParameters();
        }

        /// <summary>
        /// 刷新环境面板的数据   KEnvironmentManager执行DoRefreshData时自动调用本函数
        /// </summary>
        public void UpdateView(object pSender, EnvironmentEventArg e)
        {
            // Events this form raised itself are skipped, so its own change does not trigger a
            // reload over the values it just wrote.
            if (pSender == this)
                return;

            // Only ReFreshData is handled; any other event id leaves the form untouched.
            switch (e.EventId)
            {
                case EnvironmentEventEventId.ReFreshData:
                    {
                        GetSkyBoxParameters();
                        GetRealSystemParameters();
                    }
                    break;
            }
        }

        //======================================
        // 引擎设置和读取天空盒参数的接口。
        //======================================
        private void GetSkyBoxParameters()
        {
            // Reads the engine's current skybox description into desc and converts it to editor
            // form, replacing m_editorSkyBoxParam as a whole.
            EnvSkyBoxDescCLR desc = new EnvSkyBoxDescCLR();
            m_environment.GetSkyBoxParameters(ref desc);
            m_editorSkyBoxParam = KEnvTypeUtil.SkyBoxParam2Editor(desc);

            // The guard stays on for the rest of the method, so each Value assignment below, which
            // raises ValueChanged, is ignored by the handlers instead of being sent back to the
            // engine.
            m_bInDataUpdate = true;
            // Colors go through Color2Int and Color.FromArgb to become WinForms colors for the
            // button backgrounds. Those backgrounds are the swatches the color dialogs start from.
            int nTopColor = KEnvTypeUtil.Color2Int(m_editorSkyBoxParam.topColor);
            int nMidColor = KEnvTypeUtil.Color2Int(m_editorSkyBoxParam.midColor);
            int nBotmColor = KEnvTypeUtil.Color2Int(m_editorSkyBoxParam.botmColor);

            button_TopColor.BackColor = Color.FromArgb(nTopColor);
            button_MidColor.BackColor = Color.FromArgb(nMidColor);
            button_BotmColor.BackColor = Color.FromArgb(nBotmColor);
            // NumericUpDown throws if Value is outside its Minimum to Maximum range, so the color
            // percents must lie within 0 to 200 as set in InitializeComponent.
            numericUpDown_TopColorPercent.Value = (Decimal)m_editorSkyBoxParam.topPercent;
            numericUpDown_MidColorPercent.Value = (Decimal)m_editorSkyBoxParam.midPercent;
            numericUpDown_BotmColorPercent.Value = (Decimal)m_editorSkyBoxParam.botmPercent;
            numericUpDown_TopMidBlendPercent.Value = (Decimal)m_editorSkyBoxParam.topMidBlendPercent;
            numericUpDown_MidBotmBlendPercent.Value = (Decimal)m_editorSkyBoxParam.midBotmBlendPercent;
            // Sliders hold the value times 100 as a truncated int. For example, a topPercent of
            // 1.257 shows as 125, and the slider Maximum of 20000 matches the box maximum of
            // 200.00.
            slider_TopColorPercent.Value = (int)(m_editorSkyBoxParam.topPercent * 100.0);
            slider_MidColorPercent.Value = (int)(m_editorSkyBoxParam.midPercent * 100.0);
            slider_BotmColorPercent.Value = (int)(m_editorSkyBoxParam.botmPercent * 100.0);
            slider_TopMidBlendPercent.Value = (int)(m_editorSkyBoxParam.topMidBlendPercent * 100.0);
            slider_MidBotmBlendPercent.Value = (int)(m_editorSkyBoxParam.midBotmBlendPercent * 100.0);
            // Cleared only after every control is set. If an assignment above throws, the flag
            // stays raised and all guarded handlers stay silent.
            m_bInDataUpdate = false;
        }

        private void SetSkyBoxParameters()
        {
            // Sends the full m_editorSkyBoxParam, not only the changed field, so all of its fields
            // must already hold the values wanted in the engine.
            EnvSkyBoxDescCLR desc = KEnvTypeUtil.Editor2SkyBoxParam(m_editorSkyBoxParam);
            m_environment.SetSkyBoxParameters(desc);
        }

        /// <summary>
        /// Fills the RealSystem group from the engine: the enable flag, day time and start date.
        /// </summary>
        private void GetRealSystemParameters()
        {
            bool bAutoTrailsEnable = false;
            // Any nonzero value from the engine counts as enabled; for example, 2 ticks the box
            // just as 1 does.
            uint nEnabled = m_environment.GetRealSystemAutoTrailsEnable();
            bAutoTrailsEnable = (0 < nEnabled);
            // These writes are not under m_bInDataUpdate. If the checkbox or day-time box actually
            // changes, its handler runs and writes the same value back to the engine, and the
            // day-time handler also moves the slider.
            checkBox_AutoTrail.Checked = bAutoTrailsEnable;

            float fDayTime = 0;
            fDayTime = m_environment.GetRealSystemDayTime();
            // The box range is 0 to 1, so a day time outside that range from the engine makes this
            // assignment throw.
            numericUpDown_AutoTrailDayTime.Value = (Decimal)fDayTime;

            // Defaults that stay only if the call leaves the refs untouched; they equal the date
            // inputs' minimum values.
            uint nYear = 1970;
            uint nMonth = 1;
            uint nDay = 1;
            m_environment.GetRealSystemStartDate(ref nYear, ref nMonth, ref nDay);
            // The date inputs have no change handler in this form, so editing them does not reach
            // the engine; they only show the start date read here.
            integerInput_AutoTrailYear.Value = (int)nYear;
            integerInput_AutoTrailMonth.Value = (int)nMonth;
            integerInput_AutoTrailDay.Value = (int)nDay;
        }

        /// <summary>
        /// Live preview while the dialog is open: each color change goes straight to the engine,
        /// but the button swatch is left alone until the dialog closes.
        /// </summary>
        private void AfterChangeEvent_TopColor(object sender, EditorControl.ColorChangeEventArgs e)
        {
            int nTopColor = e.NewColor.ToArgb();
            m_editorSkyBoxParam.topColor = KEnvTypeUtil.Int2Color(nTopColor);
            SetSkyBoxParameters();
        }

        /// <summary>
        /// On close, the dialog's result decides the final color. OK keeps colorNew, and any other
        /// result restores colorOld, which undoes the previews sent by AfterChangeEvent_TopColor.
        /// Either way the swatch and the engine end on the same value. Any exception is swallowed
        /// and the close goes ahead.
        /// </summary>
        private void CloseDialogEvent_TopColor(object sender, FormClosingEventArgs e)
        {
            try
            {
                EditorControl.ColorPickerDialog dialog = sender as EditorControl.ColorPickerDialog;
                // Only a ColorPickerDialog sender is handled; any other sender returns with
                // nothing changed.
                if (dialog == null)
                    return;
                if (dialog.DialogResult == DialogResult.OK)
                {
                    this.button_TopColor.BackColor = dialog.colorNew;
                }
                else
                {
                    this.button_TopColor.BackColor = dialog.colorOld;
                }
                int nTopColor = this.button_TopColor.BackColor.ToArgb();
                m_editorSkyBoxParam.topColor = KEnvTypeUtil.Int2Color(nTopColor);
                SetSkyBoxParameters();
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Opens a modeless picker seeded with the current swatch color, with the row label
        /// appended to its title. colorNew is copied from colorOld first, so a dialog closed at
        /// once leaves the color as it was. Both handlers are attached to this new dialog instance
        /// only.
        /// </summary>
        private void button_TopColor_Click(object sender, EventArgs e)
        {
            EditorControl.ColorPickerDialog dialog = new EditorControl.ColorPickerDialog(this.button_TopColor.BackColor);
            dialog.Text = dialog.Text + "--" + labelX_TopColor.Text;
            dialog.colorNew = dialog.colorOld;
            dialog.updateValue();
            dialog.AfterColorChangeEvent += new EditorControl.ColorChangeEvent(AfterChangeEvent_TopColor);
            dialog.FormClosing += new FormClosingEventHandler(CloseDialogEvent_TopColor);
            dialog.Show(this);
        }

        /// <summary>
        /// Same live preview as the top band, writing midColor.
        /// </summary>
        private void AfterChangeEvent_MidColor(object sender, EditorControl.ColorChangeEventArgs e)
        {
            int nMidColor = e.NewColor.ToArgb();
            m_editorSkyBoxParam.midColor = KEnvTypeUtil.Int2Color(nMidColor);
            SetSkyBoxParameters();
        }

        /// <summary>
        /// Same close rule as the top band: OK keeps the picked middle color, and anything else
        /// reverts midColor and the engine to colorOld.
        /// </summary>
        private void CloseDialogEvent_MidColor(object sender, FormClosingEventArgs e)
        {
            try
            {
                EditorControl.ColorPickerDialog dialog = sender as EditorControl.ColorPickerDialog;
                if (dialog == null)
                    return;
                if (dialog.DialogResult == DialogResult.OK)
                {
                    this.button_MidColor.BackColor = dialog.colorNew;
                }
                else
                {
                    this.button_MidColor.BackColor = dialog.colorOld;
                }
                int nMidColor = this.button_MidColor.BackColor.ToArgb();
                m_editorSkyBoxParam.midColor = KEnvTypeUtil.Int2Color(nMidColor);
                SetSkyBoxParameters();
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Same setup as the top-color button, seeded from the middle swatch.
        /// </summary>
        private void button_MidColor_Click(object sender, EventArgs e)
        {
            EditorControl.ColorPickerDialog dialog = new EditorControl.ColorPickerDialog(this.button_MidColor.BackColor);
            dialog.Text = dialog.Text + "--" + labelX_MidColor.Text;
            dialog.colorNew = dialog.colorOld;
            dialog.updateValue();
            dialog.AfterColorChangeEvent += new EditorControl.ColorChangeEvent(AfterChangeEvent_MidColor);
            dialog.FormClosing += new FormClosingEventHandler(CloseDialogEvent_MidColor);
            dialog.Show(this);
        }

        /// <summary>
        /// Same live preview as the top band, writing botmColor.
        /// </summary>
        private void AfterChangeEvent_BotmColor(object sender, EditorControl.ColorChangeEventArgs e)
        {
            int nBotmColor = e.NewColor.ToArgb();
            m_editorSkyBoxParam.botmColor = KEnvTypeUtil.Int2Color(nBotmColor);
            SetSkyBoxParameters();
        }

        /// <summary>
        /// Same close rule as the top band, applied to the bottom swatch and botmColor.
        /// </summary>
        private void CloseDialogEvent_BotmColor(object sender, FormClosingEventArgs e)
        {
            try
            {
                EditorControl.ColorPickerDialog dialog = sender as EditorControl.ColorPickerDialog;
                if (dialog == null)
                    return;
                if (dialog.DialogResult == DialogResult.OK)
                {
                    this.button_BotmColor.BackColor = dialog.colorNew;
                }
                else
                {
                    this.button_BotmColor.BackColor = dialog.colorOld;
                }
                int nBotmColor = this.button_BotmColor.BackColor.ToArgb();
                m_editorSkyBoxParam.botmColor = KEnvTypeUtil.Int2Color(nBotmColor);
                SetSkyBoxParameters();
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// Same setup as the top-color button, seeded from the bottom swatch.
        /// </summary>
        private void button_BotmColor_Click(object sender, EventArgs e)
        {
            EditorControl.ColorPickerDialog dialog = new EditorControl.ColorPickerDialog(this.button_BotmColor.BackColor);
            dialog.Text = dialog.Text + "--" + labelX_BotmColor.Text;
            dialog.colorNew = dialog.colorOld;
            dialog.updateValue();
            dialog.AfterColorChangeEvent += new EditorControl.ColorChangeEvent(AfterChangeEvent_BotmColor);
            dialog.FormClosing += new FormClosingEventHandler(CloseDialogEvent_BotmColor);
            dialog.Show(this);
        }

        /// <summary>
        /// The slider value divided by 100 gives the percent with two decimals; for example, 12345
        /// becomes 123.45. The box is updated under the guard so its own handler does not run and
        /// send a second time.
        /// </summary>
        private void slider_TopColorPercent_ValueChanged(object sender, EventArgs e)
        {
            if (m_bInDataUpdate)
                return;

            decimal nValue = (decimal)slider_TopColorPercent.Value / (decimal)100;//除保证小数点后两位
            m_bInDataUpdate = true;
            numericUpDown_TopColorPercent.Value = nValue;
            m_bInDataUpdate = false;
            m_editorSkyBoxParam.topPercent = (float)nValue;
            SetSkyBoxParameters();
        }

        /// <summary>
        /// Reverse of the slider handler: the box value times 100 is truncated to an int for the
        /// slider, so 1.5 becomes 150. The engine gets the box value at full precision.
        /// </summary>
        private void numericUpDown_TopColorPercent_ValueChanged(object sender, EventArgs e)
        {
            if (m_bInDataUpdate)
                return;

            decimal nValue = numericUpDown_TopColorPercent.Value;
            m_bInDataUpdate = true;
            slider_TopColorPercent.Value = (int)(nValue * 100);
            m_bInDataUpdate = false;
            m_editorSkyBoxParam.topPercent = (float)nValue;
            SetSkyBoxParameters();
        }

        /// <summary>
        /// Blend sliders have Maximum 10000, so they cover 0.00 to 100.00; otherwise the handler
        /// works like the color-percent one.
        /// </summary>
        private void slider_TopMidBlendPercent_ValueChanged(object sender, EventArgs e)
        {
            if (m_bInDataUpdate)
                return;

            decimal nValue = (decimal)slider_TopMidBlendPercent.Value / (decimal)100;//除保证小数点后两位
            m_bInDataUpdate = true;
            numericUpDown_TopMidBlendPercent.Value = nValue;
            m_bInDataUpdate = false;
            m_editorSkyBoxParam.topMidBlendPercent = (float)nValue;
            SetSkyBoxParameters();
        }

        /// <summary>
        /// Box-to-slider direction for the top/middle blend; 0.35 becomes slider value 35.
        /// </summary>
        private void numericUpDown_TopMidBlendPercent_ValueChanged(object sender, EventArgs e)
        {
            if (m_bInDataUpdate)
                return;

            decimal nValue = numericUpDown_TopMidBlendPercent.Value;
            m_bInDataUpdate = true;
            slider_TopMidBlendPercent.Value = (int)(nValue * 100);
            m_bInDataUpdate = false;
            m_editorSkyBoxParam.topMidBlendPercent = (float)nValue;
            SetSkyBoxParameters();
        }

        /// <summary>
        /// Middle-band percent, slider to box, scaled by 100 as for the top band.
        /// </summary>
        private void slider_MidColorPercent_ValueChanged(object sender, EventArgs e)
        {
            if (m_bInDataUpdate)
                return;

            decimal nValue = (decimal)slider_MidColorPercent.Value / (decimal)100;//除保证小数点后两位
            m_bInDataUpdate = true;
            numericUpDown_MidColorPercent.Value = nValue;
            m_bInDataUpdate = false;
            m_editorSkyBoxParam.midPercent = (float)nValue;
            SetSkyBoxParameters();
        }

        /// <summary>
        /// Middle-band percent, box to slider, truncated after multiplying by 100.
        /// </summary>
        private void numericUpDown_MidColorPercent_ValueChanged(object sender, EventArgs e)
        {
            if (m_bInDataUpdate)
                return;

            decimal nValue = numericUpDown_MidColorPercent.Value;
            m_bInDataUpdate = true;
            slider_MidColorPercent.Value = (int)(nValue * 100);
            m_bInDataUpdate = false;
            m_editorSkyBoxParam.midPercent = (float)nValue;
            SetSkyBoxParameters();
        }

        /// <summary>
        /// Middle/bottom blend, slider to box; slider range 0 to 10000 maps to 0 to 100.
        /// </summary>
        private void slider_MidBotmBlendPercent_ValueChanged(object sender, EventArgs e)
        {
            if (m_bInDataUpdate)
                return;

            decimal nValue = (decimal)slider_MidBotmBlendPercent.Value / (decimal)100;//除保证小数点后两位
            m_bInDataUpdate = true;
            numericUpDown_MidBotmBlendPercent.Value = nValue;
            m_bInDataUpdate = false;
            m_editorSkyBoxParam.midBotmBlendPercent = (float)nValue;
            SetSkyBoxParameters();
        }

        /// <summary>
        /// Middle/bottom blend, box to slider, truncated after multiplying by 100.
        /// </summary>
        private void numericUpDown_MidBotmBlendPercent_ValueChanged(object sender, EventArgs e)
        {
            if (m_bInDataUpdate)
                return;

            decimal nValue = numericUpDown_MidBotmBlendPercent.Value;
            m_bInDataUpdate = true;

            slider_MidBotmBlendPercent.Value = (int)(nValue * 100);
            m_bInDataUpdate = false;
            m_editorSkyBoxParam.midBotmBlendPercent = (float)nValue;
            SetSkyBoxParameters();
        }

        /// <summary>
        /// Bottom-band percent, slider to box, scaled by 100.
        /// </summary>
        private void slider_BotmColorPercent_ValueChanged(object sender, EventArgs e)
        {
            if (m_bInDataUpdate)
                return;

            decimal nValue = (decimal)slider_BotmColorPercent.Value / (decimal)100;//除保证小数点后两位
            m_bInDataUpdate = true;
            numericUpDown_BotmColorPercent.Value = nValue;
            m_bInDataUpdate = false;
            m_editorSkyBoxParam.botmPercent = (float)nValue;
            SetSkyBoxParameters();
        }

        /// <summary>
        /// Bottom-band percent, box to slider, truncated after multiplying by 100.
        /// </summary>
        private void numericUpDown_BotmColorPercent_ValueChanged(object sender, EventArgs e)
        {
            if (m_bInDataUpdate)
                return;

            decimal nValue = numericUpDown_BotmColorPercent.Value;
            m_bInDataUpdate = true;
            slider_BotmColorPercent.Value = (int)(nValue * 100);
            m_bInDataUpdate = false;
            m_editorSkyBoxParam.botmPercent = (float)nValue;
            SetSkyBoxParameters();
        }

        /// <summary>
        /// No guard here, so changes to Checked made in GetRealSystemParameters also reach the
        /// engine.
        /// </summary>
        private void checkBox_AutoTrail_CheckedChanged(object sender, EventArgs e)
        {
            bool bAutoTrailsEnable = checkBox_AutoTrail.Checked;
            m_environment.SetRealSystemAutoTrailsEnable(bAutoTrailsEnable);
        }

        /// <summary>
        /// Day time is the slider's fraction of its Maximum; for example, 2500 of 10000 gives 0.25.
        /// Because it divides by Maximum rather than by 100, a change to the slider's range keeps
        /// the 0 to 1 scale.
        /// </summary>
        private void slider_AutoTrailDayTime_ValueChanged(object sender, EventArgs e)
        {
            if (m_bInDataUpdate)
                return;

            decimal nValue = (decimal)slider_AutoTrailDayTime.Value / (decimal)slider_AutoTrailDayTime.Maximum;
            m_bInDataUpdate = true;
            numericUpDown_AutoTrailDayTime.Value = nValue;
            m_bInDataUpdate = false;
            m_environment.SetRealSystemDayTime((float)nValue);
        }

        /// <summary>
        /// The box value, in the range 0 to 1, is multiplied by the slider Maximum and truncated;
        /// 0.25 gives 2500.
        /// </summary>
        private void numericUpDown_AutoTrailDayTime_ValueChanged(object sender, EventArgs e)
        {
            if (m_bInDataUpdate)
                return;

            decimal nValue = numericUpDown_AutoTrailDayTime.Value;
            m_bInDataUpdate = true;
            slider_AutoTrailDayTime.Value = (int)(nValue * slider_AutoTrailDayTime.Maximum);
            m_bInDataUpdate = false;
            m_environment.SetRealSystemDayTime((float)nValue);
        }

        /// <summary>
        /// Disposes components when called with disposing true; the base Form disposes the child
        /// controls.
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
        /// Builds the two group boxes and wires each slider, number box, color button and the
        /// checkbox to the handlers above. The ranges set here are the ones the handlers'
        /// conversions rely on: percent boxes 0 to 200 with two decimals and step 0.1, sliders up
        /// to 20000 or 10000, and day time 0 to 1.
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
            this.slider_AutoTrailDayTime = new DevComponents.DotNetBar.Controls.Slider();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.numericUpDown_AutoTrailDayTime = new System.Windows.Forms.NumericUpDown();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.integerInput_AutoTrailMonth = new DevComponents.Editors.IntegerInput();
            this.integerInput_AutoTrailDay = new DevComponents.Editors.IntegerInput();
            this.integerInput_AutoTrailYear = new DevComponents.Editors.IntegerInput();
            this.checkBox_AutoTrail = new System.Windows.Forms.CheckBox();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TopColorPercent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MidColorPercent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BotmColorPercent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TopMidBlendPercent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MidBotmBlendPercent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AutoTrailDayTime)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.integerInput_AutoTrailMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerInput_AutoTrailDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerInput_AutoTrailYear)).BeginInit();
            this.SuspendLayout();
            // 
            // labelX_TopColor
            // 
            this.labelX_TopColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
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
            this.labelX_MidColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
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
            this.labelX_BotmColor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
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
            this.slider_TopColorPercent.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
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
            this.labelX_TopColorPercent.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_TopColorPercent.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX_TopColorPercent, "labelX_TopColorPercent");
            this.labelX_TopColorPercent.Name = "labelX_TopColorPercent";
            // 
            // labelX_MidColorPercent
            // 
            this.labelX_MidColorPercent.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_MidColorPercent.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX_MidColorPercent, "labelX_MidColorPercent");
            this.labelX_MidColorPercent.Name = "labelX_MidColorPercent";
            // 
            // slider_MidColorPercent
            // 
            this.slider_MidColorPercent.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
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
            this.labelX_BotmColorPercent.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_BotmColorPercent.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX_BotmColorPercent, "labelX_BotmColorPercent");
            this.labelX_BotmColorPercent.Name = "labelX_BotmColorPercent";
            // 
            // slider_BotmColorPercent
            // 
            this.slider_BotmColorPercent.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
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
            this.labelX_TopMidBlendPercent.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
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
            this.slider_TopMidBlendPercent.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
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
            this.label_MidBotmBlendPercent.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label_MidBotmBlendPercent.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.label_MidBotmBlendPercent, "label_MidBotmBlendPercent");
            this.label_MidBotmBlendPercent.Name = "label_MidBotmBlendPercent";
            // 
            // slider_MidBotmBlendPercent
            // 
            this.slider_MidBotmBlendPercent.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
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
            // slider_AutoTrailDayTime
            // 
            this.slider_AutoTrailDayTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slider_AutoTrailDayTime.LabelWidth = 1;
            resources.ApplyResources(this.slider_AutoTrailDayTime, "slider_AutoTrailDayTime");
            this.slider_AutoTrailDayTime.Maximum = 10000;
            this.slider_AutoTrailDayTime.Name = "slider_AutoTrailDayTime";
            this.slider_AutoTrailDayTime.TrackMarker = false;
            this.slider_AutoTrailDayTime.Value = 0;
            this.slider_AutoTrailDayTime.ValueChanged += new System.EventHandler(this.slider_AutoTrailDayTime_ValueChanged);
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.Name = "labelX1";
            // 
            // numericUpDown_AutoTrailDayTime
            // 
            this.numericUpDown_AutoTrailDayTime.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.numericUpDown_AutoTrailDayTime.DecimalPlaces = 2;
            this.numericUpDown_AutoTrailDayTime.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown_AutoTrailDayTime.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            resources.ApplyResources(this.numericUpDown_AutoTrailDayTime, "numericUpDown_AutoTrailDayTime");
            this.numericUpDown_AutoTrailDayTime.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_AutoTrailDayTime.Name = "numericUpDown_AutoTrailDayTime";
            this.numericUpDown_AutoTrailDayTime.ValueChanged += new System.EventHandler(this.numericUpDown_AutoTrailDayTime_ValueChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelX_TopColor);
            this.groupBox1.Controls.Add(this.button_TopColor);
            this.groupBox1.Controls.Add(this.labelX_MidColor);
            this.groupBox1.Controls.Add(this.button_MidColor);
            this.groupBox1.Controls.Add(this.numericUpDown_MidBotmBlendPercent);
            this.groupBox1.Controls.Add(this.labelX_BotmColor);
            this.groupBox1.Controls.Add(this.slider_MidBotmBlendPercent);
            this.groupBox1.Controls.Add(this.button_BotmColor);
            this.groupBox1.Controls.Add(this.label_MidBotmBlendPercent);
            this.groupBox1.Controls.Add(this.slider_TopColorPercent);
            this.groupBox1.Controls.Add(this.slider_TopMidBlendPercent);
            this.groupBox1.Controls.Add(this.labelX_TopColorPercent);
            this.groupBox1.Controls.Add(this.numericUpDown_TopMidBlendPercent);
            this.groupBox1.Controls.Add(this.labelX_MidColorPercent);
            this.groupBox1.Controls.Add(this.labelX_TopMidBlendPercent);
            this.groupBox1.Controls.Add(this.slider_MidColorPercent);
            this.groupBox1.Controls.Add(this.numericUpDown_BotmColorPercent);
            this.groupBox1.Controls.Add(this.labelX_BotmColorPercent);
            this.groupBox1.Controls.Add(this.numericUpDown_MidColorPercent);
            this.groupBox1.Controls.Add(this.slider_BotmColorPercent);
            this.groupBox1.Controls.Add(this.numericUpDown_TopColorPercent);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.labelX3);
            this.groupBox2.Controls.Add(this.checkBox_AutoTrail);
            this.groupBox2.Controls.Add(this.labelX2);
            this.groupBox2.Controls.Add(this.integerInput_AutoTrailMonth);
            this.groupBox2.Controls.Add(this.integerInput_AutoTrailDay);
            this.groupBox2.Controls.Add(this.integerInput_AutoTrailYear);
            this.groupBox2.Controls.Add(this.labelX1);
            this.groupBox2.Controls.Add(this.slider_AutoTrailDayTime);
            this.groupBox2.Controls.Add(this.numericUpDown_AutoTrailDayTime);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX2, "labelX2");
            this.labelX2.Name = "labelX2";
            // 
            // integerInput_AutoTrailMonth
            // 
            this.integerInput_AutoTrailMonth.BackgroundStyle.Class = "DateTimeInputBackground";
            this.integerInput_AutoTrailMonth.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.integerInput_AutoTrailMonth.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.integerInput_AutoTrailMonth.Colors.Highlight = System.Drawing.SystemColors.Highlight;
            this.integerInput_AutoTrailMonth.Colors.HighlightText = System.Drawing.SystemColors.HighlightText;
            resources.ApplyResources(this.integerInput_AutoTrailMonth, "integerInput_AutoTrailMonth");
            this.integerInput_AutoTrailMonth.FocusHighlightColor = System.Drawing.SystemColors.Control;
            this.integerInput_AutoTrailMonth.ForeColor = System.Drawing.Color.Silver;
            this.integerInput_AutoTrailMonth.MaxValue = 12;
            this.integerInput_AutoTrailMonth.MinValue = 1;
            this.integerInput_AutoTrailMonth.Name = "integerInput_AutoTrailMonth";
            this.integerInput_AutoTrailMonth.ShowUpDown = true;
            this.integerInput_AutoTrailMonth.Value = 1;
            // 
            // integerInput_AutoTrailDay
            // 
            this.integerInput_AutoTrailDay.BackgroundStyle.Class = "DateTimeInputBackground";
            this.integerInput_AutoTrailDay.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.integerInput_AutoTrailDay.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.integerInput_AutoTrailDay.Colors.Highlight = System.Drawing.SystemColors.Highlight;
            this.integerInput_AutoTrailDay.Colors.HighlightText = System.Drawing.SystemColors.HighlightText;
            resources.ApplyResources(this.integerInput_AutoTrailDay, "integerInput_AutoTrailDay");
            this.integerInput_AutoTrailDay.FocusHighlightColor = System.Drawing.SystemColors.Control;
            this.integerInput_AutoTrailDay.ForeColor = System.Drawing.Color.Silver;
            this.integerInput_AutoTrailDay.MaxValue = 31;
            this.integerInput_AutoTrailDay.MinValue = 1;
            this.integerInput_AutoTrailDay.Name = "integerInput_AutoTrailDay";
            this.integerInput_AutoTrailDay.ShowUpDown = true;
            this.integerInput_AutoTrailDay.Value = 1;
            // 
            // integerInput_AutoTrailYear
            // 
            this.integerInput_AutoTrailYear.BackgroundStyle.Class = "DateTimeInputBackground";
            this.integerInput_AutoTrailYear.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.integerInput_AutoTrailYear.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.integerInput_AutoTrailYear.Colors.Highlight = System.Drawing.SystemColors.Highlight;
            this.integerInput_AutoTrailYear.Colors.HighlightText = System.Drawing.SystemColors.HighlightText;
            resources.ApplyResources(this.integerInput_AutoTrailYear, "integerInput_AutoTrailYear");
            this.integerInput_AutoTrailYear.FocusHighlightColor = System.Drawing.SystemColors.Control;
            this.integerInput_AutoTrailYear.ForeColor = System.Drawing.Color.Silver;
            this.integerInput_AutoTrailYear.MaxValue = 65535;
            this.integerInput_AutoTrailYear.MinValue = 1970;
            this.integerInput_AutoTrailYear.Name = "integerInput_AutoTrailYear";
            this.integerInput_AutoTrailYear.ShowUpDown = true;
            this.integerInput_AutoTrailYear.Value = 1970;
            // 
            // checkBox_AutoTrail
            // 
            resources.ApplyResources(this.checkBox_AutoTrail, "checkBox_AutoTrail");
            this.checkBox_AutoTrail.Name = "checkBox_AutoTrail";
            this.checkBox_AutoTrail.UseVisualStyleBackColor = true;
            this.checkBox_AutoTrail.CheckedChanged += new System.EventHandler(this.checkBox_AutoTrail_CheckedChanged);
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX3, "labelX3");
            this.labelX3.Name = "labelX3";
            // 
            // DynamicSkyBoxForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.Name = "DynamicSkyBoxForm";
            this.ShowIcon = false;
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TopColorPercent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MidColorPercent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BotmColorPercent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TopMidBlendPercent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MidBotmBlendPercent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AutoTrailDayTime)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.integerInput_AutoTrailMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerInput_AutoTrailDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerInput_AutoTrailYear)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Container released in Dispose; InitializeComponent adds nothing to it, so it stays null
        /// here.
        /// </summary>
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
        private DevComponents.DotNetBar.Controls.Slider slider_AutoTrailDayTime;
        private DevComponents.DotNetBar.LabelX labelX1;
        private System.Windows.Forms.NumericUpDown numericUpDown_AutoTrailDayTime;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.Editors.IntegerInput integerInput_AutoTrailMonth;
        private DevComponents.Editors.IntegerInput integerInput_AutoTrailDay;
        private DevComponents.Editors.IntegerInput integerInput_AutoTrailYear;
        private DevComponents.DotNetBar.LabelX labelX3;
        private System.Windows.Forms.CheckBox checkBox_AutoTrail;
    }
}
