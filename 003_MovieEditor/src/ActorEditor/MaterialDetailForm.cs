/*
 * Edits one actor part's material detail settings and pushes every change straight back to the
 * engine. These cover the body range, scale and tint colours, three detail layers and a flow
 * layer. InitData loads the data once through UpdataData(false), which fills the controls while
 * m_bDisableToEngine is raised. After that, each control's handler writes its own field into the
 * shared m_MtlDetail object and calls UpdataData(true) to send the whole object. Sliders mirror
 * numeric boxes in tenths, and text boxes parse and range-check floats. Colours and textures are
 * picked in modeless dialogs that preview live and put the old value back when closed without OK;
 * texture changes also call RefreshMaterialDetail.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MovieEngineCLR;
using EditorControl;
using MovieEditor.ResourceExplorer;
using ResourcePack;



namespace MovieEditor.ActorEditor
{
    public partial class MaterialDetailForm : Form
    {
        /// <summary>
        /// Raised only while UpdataControl fills the controls from loaded data. The TextChanged and
        /// ValueChanged events that this filling raises still reach the handlers, and this flag
        /// makes UpdataData(true) drop their pushes, so a load never writes back to the engine.
        /// </summary>
        bool m_bDisableToEngine = false;
        /// <summary>
        /// Target of every property get and set; RefreshMaterialDetail returns without sending
        /// anything while it is null.
        /// </summary>
        protected KGMovieActorCLR m_Actor = null;
        /// <summary>
        /// Part selector, cast to uint and used as the key for both the detail-data property and
        /// the refresh property.
        /// </summary>
        protected int m_nPartType = 0;
        /// <summary>
        /// Material slot sent in the refresh request; no other member reads it.
        /// </summary>
        protected int m_nMtlIndex = 0;
        /// <summary>
        /// Working copy fetched from the engine. Handlers edit it in place and UpdataData(true)
        /// sends it whole. Handlers that check it return early while it is null, which is the case
        /// before InitData has run.
        /// </summary>
        protected KMaterialDetailData m_MtlDetail = null;
        public MaterialDetailForm()
        {
            InitializeComponent();
        }
      
        /// <summary>
        /// Must be called before the form is used: it stores the target, sets the title and loads
        /// the data. Text is rewritten here because UpdataControl appends " - " and the data name
        /// to whatever Text already holds, so without this reset each reload would lengthen the
        /// title.
        /// </summary>
        public void InitData(KGMovieActorCLR _Actor, int nPartType,int nMtlIndex,string strMtlName,string strMtlId)
        {
            m_Actor = _Actor;
            m_nPartType = nPartType;
            m_nMtlIndex = nMtlIndex;
            this.Text = "材质面板--" + strMtlName+"偏色模板 ["+strMtlId+"]";
            UpdataData(false);
        }
        /// <summary>
        /// One method for both directions. True pushes m_MtlDetail to the engine; false pulls it
        /// from the engine and refreshes every control. A push is skipped when no data is loaded or
        /// while a pull is filling the controls.
        /// </summary>
        private void UpdataData(bool bToEngine)
        {
            if (bToEngine)
            {
                if (m_MtlDetail == null || m_bDisableToEngine)
                    return;
                // The whole object is sent under the part key, so each single-field edit resends
                // every field.
                ActorEditorCommandHelper.SetObjectProperty(m_Actor, EnumPropertyType.EPT_MovieActor_MaterialDetailData, (uint)m_nPartType, m_MtlDetail);
                return;
            }
            // The data is replaced before any control is touched, so the handlers fired by
            // UpdataControl compare the controls against the fresh values.
            m_MtlDetail = (KMaterialDetailData)ActorEditorCommandHelper.GetObjectProperty(m_Actor, EnumPropertyType.EPT_MovieActor_MaterialDetailData, (uint)m_nPartType);
            // The flag brackets UpdataControl so that none of the change events raised by its
            // assignments can push to the engine.
            m_bDisableToEngine = true;
            UpdataControl();
            m_bDisableToEngine = false;
        }
        /// <summary>
        /// 刷新界面显示
        /// </summary>
        private void UpdataControl()
        {
            // The whole fill runs in one try: the first assignment that throws shows a message
            // box, and the controls after it keep their previous contents. The numeric boxes
            // accept 0 to 10, and NumericUpDown.Value throws outside its range, so a stored value
            // of 12 ends the fill at that box or earlier.
            try
            {
                this.button_Main_Color0.BackColor = m_MtlDetail.cBodyColor;
                this.button_Main_Color1.BackColor = m_MtlDetail.cBodyColor1;
                this.button_Main_Color2.BackColor = m_MtlDetail.cBodyColor2;
                this.button_Detail0_COLOR.BackColor = m_MtlDetail.cDetail0_Color;
                this.button_Detail1_COLOR.BackColor = m_MtlDetail.cDetail1_Color;
                this.button_Detail2_COLOR.BackColor = m_MtlDetail.cDetail2_Color;
                this.button_FLOW_COLOR.BackColor = m_MtlDetail.cFlow_Color;
                // Appends rather than replaces, which is why InitData rewrites Text before each
                // load.
                this.Text = this.Text + " - " + m_MtlDetail.strName;
                this.textBoxX_Detail0_Texture.Text = m_MtlDetail.strDetail0_File;
                this.textBoxX_Detail1_Texture.Text = m_MtlDetail.strDetail1_File;
                this.textBoxX_Detail2_Texture.Text = m_MtlDetail.strDetail2_File;
                this.textBoxX_Flow_Texture.Text = m_MtlDetail.strFlowTexture;
                
                // Sliders work in integer tenths and truncate: an fBodyScale of 1.57 gives
                // (int)15.7 = 15. Setting a slider raises its handler, which writes slider/10 into
                // the paired numeric box.
                this.slider_Main_Scale.Value = (int)(m_MtlDetail.fBodyScale * 10);
                this.slider_Main_Max.Value = (int)(m_MtlDetail.fBodyMax * 10);
                this.slider_Main_Min.Value = (int)(m_MtlDetail.fBodyMin * 10);
                this.slider_Detail0_UVSCALE.Value = (int)(m_MtlDetail.fDetail0_UVScale * 10);
                this.slider_Detail1_UVSCALE.Value = (int)(m_MtlDetail.fDetail1_UVScale * 10);

                // Setting the exact value after the slider overwrites the slider's echo (1.5 for
                // 1.57). Both the echo and the exact value fall in the same tenth (15), so the
                // numeric handler returns each time without storing anything.
                this.numericUpDown_Main_Scale.Value = (decimal)m_MtlDetail.fBodyScale;
                this.numericUpDown_Main_Max.Value = (decimal)m_MtlDetail.fBodyMax;
                this.numericUpDown_Main_Min.Value = (decimal)m_MtlDetail.fBodyMin;

                // Text boxes show two decimals. Their TextChanged handlers reparse this text, and
                // when the stored value has more precision the two differ: 0.333 shows as 0.33, so
                // the handler stores 0.33 into m_MtlDetail. Only the push is dropped, because the
                // flag is raised.
                this.textBoxX_Main_ENV.Text = m_MtlDetail.fEnv.ToString("f2");
                this.textBoxX_Main_Specular.Text = m_MtlDetail.fSpecular.ToString("f2");
                
                this.numericUpDown_Detail0_UVSCALE.Value = (decimal)(m_MtlDetail.fDetail0_UVScale);
                
                this.textBoxX_Detail0_COLORSCALE.Text = m_MtlDetail.fDetail0_ColorScale.ToString("f2");
                this.textBoxX_Detail0_Env.Text = m_MtlDetail.fDetail0_Env.ToString("f2");
                this.textBoxX_Detail0_Specular.Text = m_MtlDetail.fDetail0_Specular.ToString("f2");

                this.numericUpDown1_Detail1_UVSCALE.Value = (decimal)(m_MtlDetail.fDetail1_UVScale);

                this.textBoxX_Detail1_COLORSCALE.Text = m_MtlDetail.fDetail1_ColorScale.ToString("f2");
                this.textBoxX_Detail1_Env.Text = m_MtlDetail.fDetail1_Env.ToString("f2");
                this.textBoxX_Detail1_Specular.Text = m_MtlDetail.fDetail1_Specular.ToString("f2");

                this.numericUpDown1_Detail2_UVSCALE.Value = (decimal)(m_MtlDetail.fDetail2_UVScale);

                this.textBoxX_Detail2_COLORSCALE.Text = m_MtlDetail.fDetail2_ColorScale.ToString("f2");
                this.textBoxX_Detail2_Env.Text = m_MtlDetail.fDetail2_Env.ToString("f2");
                this.textBoxX_Detail2_Specular.Text = m_MtlDetail.fDetail2_Specular.ToString("f2");

                this.textBoxX_FLOW_COLORSCALE.Text = m_MtlDetail.fFlow_ColorScale.ToString("f2");
                this.textBoxX_FLOW_UVSCALE.Text = m_MtlDetail.fFlow_UVScale.ToString("f2");
                this.textBoxX_FLOW_SPEEDX.Text = m_MtlDetail.fSpeedX.ToString("f2");
                this.textBoxX_FLOW_SPEEDY.Text = m_MtlDetail.fSpeedY.ToString("f2");
              
            }
            catch (Exception e)
            {
                MessageBox.Show("MaterialDetailForm::UpdataControl :"+e.Message);
            }
        }

        /// <summary>
        /// Names the colour a picker dialog edits. The value travels in the dialog's Tag and comes
        /// back through the event arguments, so one pair of handlers serves every colour button.
        /// </summary>
        enum enColorButtonType
        {
            BodyColor,
            BodyColor1,
            BodyColor2,
            Detail0Color,
            Detail1Color,
            Detail2Color,
            FlowColor,
        }

        /// <summary>
        /// 设置颜色按钮显示的颜色
        /// </summary>
        /// <param name="eType"></param>
        /// <param name="color"></param>
        private void SetColor(enColorButtonType eType, Color color)
        {
            // Each handled case copies the colour to its button and to m_MtlDetail, and a single
            // push follows the switch. Colour changes only call UpdataData(true); texture changes
            // also request a refresh.
            bool bNeedUpdata = false;
            switch (eType)
            {
                case enColorButtonType.BodyColor:
                    this.button_Main_Color0.BackColor = color;
                    m_MtlDetail.cBodyColor = color;
                    bNeedUpdata = true;
                    break;
                case enColorButtonType.BodyColor1:
                    this.button_Main_Color1.BackColor = color;
                    m_MtlDetail.cBodyColor1 = color;
                    bNeedUpdata = true;
                    break;              
                case enColorButtonType.Detail0Color:
                    this.button_Detail0_COLOR.BackColor = color;
                    m_MtlDetail.cDetail0_Color = color;
                    bNeedUpdata = true;
                    break;
                case enColorButtonType.Detail1Color:
                    this.button_Detail1_COLOR.BackColor = color;
                    m_MtlDetail.cDetail1_Color = color;
                    bNeedUpdata = true;
                    break;
                case enColorButtonType.Detail2Color:
                    this.button_Detail2_COLOR.BackColor = color;
                    m_MtlDetail.cDetail2_Color = color;
                    bNeedUpdata = true;
                    break;
                case enColorButtonType.FlowColor:
                    this.button_FLOW_COLOR.BackColor = color;
                    m_MtlDetail.cFlow_Color = color;
                    bNeedUpdata = true;
                    break;
            }
            if (bNeedUpdata)
            {
                UpdataData(true);
            }
        }
        /// <summary>
        /// Fires while the user is still picking, so the material updates live. Tag holds the boxed
        /// enColorButtonType set by ShowColorPickDialog and the cast unboxes it; a null Tag means
        /// the event is ignored.
        /// </summary>
        private void AfterColorChangeEvent(object sender, EditorControl.ColorChangeEventArgs e)
        {
            if (e.Tag != null)
            {
                enColorButtonType eType = (enColorButtonType)e.Tag;
                SetColor(eType, e.NewColor);
            }
        }
        /// <summary>
        /// Settles the colour when the dialog closes. OK applies colorNew; any other result applies
        /// colorOld, undoing the live previews already pushed through AfterColorChangeEvent. Any
        /// exception is swallowed, so closing the dialog cannot fail here.
        /// </summary>
        private void CloseColorDialog(object sender, FormClosingEventArgs e)
        {
            try
            {
                ColorPickerDialog dlg = sender as ColorPickerDialog;
                if (dlg == null)
                    return;
                if (dlg.Tag == null)
                    return;

                enColorButtonType eType = (enColorButtonType)dlg.Tag;

                if (dlg.DialogResult != DialogResult.OK)
                {
                    SetColor(eType, dlg.colorOld);
                }
                else
                {
                    SetColor(eType, dlg.colorNew);
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Opens a picker owned by this form without blocking it. Every click creates a new dialog,
        /// so several can be open at once, each tagged with the colour it edits.
        /// </summary>
        private void ShowColorPickDialog(Color color, enColorButtonType enType)
        {
            ColorPickerDialog dlg = new ColorPickerDialog(color);
            string strTitle = dlg.Text + "--" + enType.ToString();
            dlg.Tag = enType;
            dlg.Text = strTitle;
            // colorNew starts equal to colorOld, so a dialog closed with OK before any pick
            // reapplies the starting colour.
            dlg.colorNew = dlg.colorOld;
            dlg.updateValue();
            dlg.AfterColorChangeEvent += AfterColorChangeEvent;
            dlg.FormClosing += CloseColorDialog;
            dlg.Show(this);
        }

        /// <summary>
        /// Seeds the picker with the button's colour, which UpdataControl and SetColor keep equal
        /// to the stored colour.
        /// </summary>
        private void button_Main_Color0_Click(object sender, EventArgs e)
        {
            ShowColorPickDialog(this.button_Main_Color0.BackColor, enColorButtonType.BodyColor);
        }

        private void button_Main_Color1_Click(object sender, EventArgs e)
        {
            ShowColorPickDialog(this.button_Main_Color1.BackColor, enColorButtonType.BodyColor1);
        }

        private void button_Detail0_COLOR_Click(object sender, EventArgs e)
        {
            ShowColorPickDialog(this.button_Detail0_COLOR.BackColor, enColorButtonType.Detail0Color);
        }

        private void button_Detail1_COLOR_Click(object sender, EventArgs e)
        {
            ShowColorPickDialog(this.button_Detail1_COLOR.BackColor, enColorButtonType.Detail1Color);
        }
        private void button_FLOW_COLOR_Click(object sender, EventArgs e)
        {
            ShowColorPickDialog(this.button_FLOW_COLOR.BackColor, enColorButtonType.FlowColor);
        }
        /// <summary>
        /// Numeric-box side of a slider pair. Values are compared as truncated tenths: going from
        /// 1.20 to 1.25 gives 12 both times, so nothing is stored or pushed. A changed value from 0
        /// to 100 tenths (0 to 10) moves the slider, stores the box's decimal as a float and
        /// pushes.
        /// </summary>
        private void numericUpDown_Main_Max_ValueChanged(object sender, EventArgs e)
        {
            if (m_MtlDetail == null )
                return;

            int nOldValue = (int)(m_MtlDetail.fBodyMax*10);
            int nNewValue = (int)(this.numericUpDown_Main_Max.Value*10);
            if (nOldValue == nNewValue)   return;

            if (nNewValue >= 0 && nNewValue <= 100)
            {
                this.slider_Main_Max.Value = nNewValue;
                m_MtlDetail.fBodyMax = (float)this.numericUpDown_Main_Max.Value;
                UpdataData(true);
            }    
        }

        /// <summary>
        /// Same tenths rule as the maximum box, applied to the body minimum.
        /// </summary>
        private void numericUpDown_Main_Min_ValueChanged(object sender, EventArgs e)
        {
            if (m_MtlDetail == null )
                return;

            int nOldValue = (int)(m_MtlDetail.fBodyMin*10);
            int nNewValue = (int)(this.numericUpDown_Main_Min.Value*10);
            if (nOldValue == nNewValue)   return;

            if (nNewValue >= 0 && nNewValue <= 100)
            {
                this.slider_Main_Min.Value = nNewValue;
                m_MtlDetail.fBodyMin = (float)this.numericUpDown_Main_Min.Value;
                UpdataData(true);
            }    
        }

        /// <summary>
        /// Same tenths rule, applied to the body scale.
        /// </summary>
        private void numericUpDown_Main_Scale_ValueChanged(object sender, EventArgs e)
        {
            if (m_MtlDetail == null )
                return;

            int nOldValue = (int)(m_MtlDetail.fBodyScale * 10);
            int nNewValue = (int)(this.numericUpDown_Main_Scale.Value*10);
            if (nOldValue == nNewValue)   return;

            if (nNewValue >= 0 && nNewValue <= 100)
            {
                this.slider_Main_Scale.Value = nNewValue;
                m_MtlDetail.fBodyScale = (float)this.numericUpDown_Main_Scale.Value;
                UpdataData(true);
            }    
        }

        /// <summary>
        /// Same rule for the second detail layer. Its box steps by 10 and shows no decimals, within
        /// 0 to 10, so the arrows clamp straight to a limit: from 1, up gives 10 and down gives 0.
        /// </summary>
        private void numericUpDown1_Detail1_UVSCALE_ValueChanged(object sender, EventArgs e)
        {
            if (m_MtlDetail == null )
                return;

            int nOldValue = (int)(m_MtlDetail.fDetail1_UVScale * 10);
            int nNewValue = (int)(this.numericUpDown1_Detail1_UVSCALE.Value*10);
            if (nOldValue == nNewValue)   return;

            if (nNewValue >= 0 && nNewValue <= 100)
            {
                this.slider_Detail1_UVSCALE.Value = nNewValue;
                m_MtlDetail.fDetail1_UVScale = (float)this.numericUpDown1_Detail1_UVSCALE.Value;
                UpdataData(true);
            }    
        }

        /// <summary>
        /// Slider side of the pair: converts tenths to a decimal (35 becomes 3.5) and sets the
        /// numeric box. The box's ValueChanged handler does the storing and pushing; no slider
        /// handler writes m_MtlDetail itself.
        /// </summary>
        private void slider_Main_Max_ValueChanged(object sender, EventArgs e)
        {
            float flValue = (float)this.slider_Main_Max.Value/10.0f;
            this.numericUpDown_Main_Max.Value = (decimal)flValue;
        }

        private void slider_Main_Min_ValueChanged(object sender, EventArgs e)
        {
            float flValue = (float)this.slider_Main_Min.Value/10.0f;
            this.numericUpDown_Main_Min.Value = (decimal)flValue;
        }

        private void slider_Main_Scale_ValueChanged(object sender, EventArgs e)
        {
            float flValue = (float)this.slider_Main_Scale.Value/10.0f;
            this.numericUpDown_Main_Scale.Value = (decimal)flValue;
        }

        private void slider_Detail0_UVSCALE_ValueChanged(object sender, EventArgs e)
        {
            float flValue = (float)this.slider_Detail0_UVSCALE.Value/10.0f;
            this.numericUpDown_Detail0_UVSCALE.Value = (decimal)flValue;
        }

        private void slider_Detail1_UVSCALE_ValueChanged(object sender, EventArgs e)
        {
            float flValue = (float)this.slider_Detail1_UVSCALE.Value/10.0f;
            this.numericUpDown1_Detail1_UVSCALE.Value = (decimal)flValue;
        }
        /// <summary>
        /// Pattern shared by the float text boxes. Parse with the current culture, ignore an
        /// unchanged value, store and push a value from 0 to 10, and otherwise write the stored
        /// value back. Writing the text back raises TextChanged again, which parses the restored
        /// text. Input such as an empty box or a lone '-' fails to parse and is replaced at once,
        /// so the box cannot be cleared by deleting its contents.
        /// </summary>
        private void textBoxX_Main_ENV_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_MtlDetail == null)
                    return;

                float flValue = float.Parse(this.textBoxX_Main_ENV.Text);
                if (flValue == m_MtlDetail.fEnv) return;

                if (flValue >= 0 && flValue <= 10)
                {
                    m_MtlDetail.fEnv = flValue;
                    UpdataData(true);
                }
                else
                {
                    this.textBoxX_Main_ENV.Text = m_MtlDetail.fEnv.ToString("f2");
                }
            }
            catch
            {
                this.textBoxX_Main_ENV.Text = m_MtlDetail.fEnv.ToString("f2");
            }
           
        }

        /// <summary>
        /// Same pattern as the reflection box, except the null check sits before the try.
        /// </summary>
        private void textBoxX_Main_Specular_TextChanged(object sender, EventArgs e)
        {
            if (m_MtlDetail == null)
                return;
            try
            {
                float flValue = float.Parse(this.textBoxX_Main_Specular.Text);
                if (flValue == m_MtlDetail.fSpecular) return;

                if (flValue >= 0 && flValue <= 10)
                {
                    m_MtlDetail.fSpecular = flValue;
                    UpdataData(true);
                }
                else
                {
                    this.textBoxX_Main_Specular.Text = m_MtlDetail.fSpecular.ToString("f2");
                }
            }
            catch
            {
                this.textBoxX_Main_Specular.Text = m_MtlDetail.fSpecular.ToString("f2");
            }

        }

        /// <summary>
        /// Tenths rule for the first detail layer's density; its box shows two decimals and steps
        /// by 0.1.
        /// </summary>
        private void numericUpDown_Detail0_UVSCALE_ValueChanged(object sender, EventArgs e)
        {
            if (m_MtlDetail == null)
                return;

            int nOldValue = (int)(m_MtlDetail.fDetail0_UVScale * 10);
            int nNewValue = (int)(this.numericUpDown_Detail0_UVSCALE.Value*10);
            if (nOldValue == nNewValue)   return;

            if (nNewValue >= 0 && nNewValue <= 100)
            {
                this.slider_Detail0_UVSCALE.Value = nNewValue;
                m_MtlDetail.fDetail0_UVScale = (float)this.numericUpDown_Detail0_UVSCALE.Value;
                UpdataData(true);
            }  
        }

        /// <summary>
        /// Float pattern from the reflection box, for the first detail layer's intensity.
        /// </summary>
        private void textBoxX_Detail0_COLORSCALE_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_MtlDetail == null)
                    return;

                float flValue = float.Parse(this.textBoxX_Detail0_COLORSCALE.Text);
                if (flValue == m_MtlDetail.fDetail0_ColorScale) return;

                if (flValue >= 0 && flValue <= 10)
                {
                    m_MtlDetail.fDetail0_ColorScale = flValue;
                    UpdataData(true);
                }
                else
                {
                    this.textBoxX_Detail0_COLORSCALE.Text = m_MtlDetail.fDetail0_ColorScale.ToString("f2");
                }
            }
            catch
            {
                this.textBoxX_Detail0_COLORSCALE.Text = m_MtlDetail.fDetail0_ColorScale.ToString("f2");
            }
           
        }

        /// <summary>
        /// Float pattern, for the first detail layer's reflection value.
        /// </summary>
        private void textBoxX_Detail0_Env_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_MtlDetail == null)
                    return;
                float flValue = float.Parse(this.textBoxX_Detail0_Env.Text);
                if (flValue == m_MtlDetail.fDetail0_Env) return;

                if (flValue >= 0 && flValue <= 10)
                {
                    m_MtlDetail.fDetail0_Env = flValue;
                    UpdataData(true);
                }
                else
                {
                    this.textBoxX_Detail0_Env.Text = m_MtlDetail.fDetail0_Env.ToString("f2");
                }
            }
            catch
            {
                this.textBoxX_Detail0_Env.Text = m_MtlDetail.fDetail0_Env.ToString("f2");
            }

        }

        /// <summary>
        /// Float pattern, for the first detail layer's specular value.
        /// </summary>
        private void textBoxX_Detail0_Specular_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_MtlDetail == null)
                    return;

                float flValue = float.Parse(this.textBoxX_Detail0_Specular.Text);
                if (flValue == m_MtlDetail.fDetail0_Specular) return;

                if (flValue >= 0 && flValue <= 10)
                {
                    m_MtlDetail.fDetail0_Specular = flValue;
                    UpdataData(true);
                }
                else
                {
                    this.textBoxX_Detail0_Specular.Text = m_MtlDetail.fDetail0_Specular.ToString("f2");
                }
            }
            catch
            {
                this.textBoxX_Detail0_Specular.Text = m_MtlDetail.fDetail0_Specular.ToString("f2");
            }
        }

        /// <summary>
        /// Float pattern, for the second detail layer's intensity.
        /// </summary>
        private void textBoxX_Detail1_COLORSCALE_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_MtlDetail == null)
                    return;

                float flValue = float.Parse(this.textBoxX_Detail1_COLORSCALE.Text);
                if (flValue == m_MtlDetail.fDetail1_ColorScale) return;

                if (flValue >= 0 && flValue <= 10)
                {
                    m_MtlDetail.fDetail1_ColorScale = flValue;
                    UpdataData(true);
                }
                else
                {
                    this.textBoxX_Detail1_COLORSCALE.Text = m_MtlDetail.fDetail1_ColorScale.ToString("f2");
                }
            }
            catch
            {
                this.textBoxX_Detail1_COLORSCALE.Text = m_MtlDetail.fDetail1_ColorScale.ToString("f2");
            }

        }

        /// <summary>
        /// Float pattern, for the second detail layer's reflection value.
        /// </summary>
        private void textBoxX_Detail1_Env_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_MtlDetail == null)
                    return;

                float flValue = float.Parse(this.textBoxX_Detail1_Env.Text);
                if (flValue == m_MtlDetail.fDetail1_Env) return;

                if (flValue >= 0 && flValue <= 10)
                {
                    m_MtlDetail.fDetail1_Env = flValue;
                    UpdataData(true);
                }
                else
                {
                    this.textBoxX_Detail1_Env.Text = m_MtlDetail.fDetail1_Env.ToString("f2");
                }
            }
            catch
            {
                this.textBoxX_Detail1_Env.Text = m_MtlDetail.fDetail1_Env.ToString("f2");
            }
        }

        /// <summary>
        /// Float pattern, for the second detail layer's specular value.
        /// </summary>
        private void textBoxX_Detail1_Specular_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_MtlDetail == null)
                    return;

                float flValue = float.Parse(this.textBoxX_Detail1_Specular.Text);
                if (flValue == m_MtlDetail.fDetail1_Specular) return;

                if (flValue >= 0 && flValue <= 10)
                {
                    m_MtlDetail.fDetail1_Specular = flValue;
                    UpdataData(true);
                }
                else
                {
                    this.textBoxX_Detail1_Specular.Text = m_MtlDetail.fDetail1_Specular.ToString("f2");
                }
            }
            catch
            {
                this.textBoxX_Detail1_Specular.Text = m_MtlDetail.fDetail1_Specular.ToString("f2");
            }

        }

        /// <summary>
        /// Float pattern, for the flow layer's intensity.
        /// </summary>
        private void textBoxX_FLOW_COLORSCALE_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_MtlDetail == null)
                    return;

                float flValue = float.Parse(this.textBoxX_FLOW_COLORSCALE.Text);
                if (flValue == m_MtlDetail.fFlow_ColorScale) return;

                if (flValue >= 0 && flValue <= 10)
                {
                    m_MtlDetail.fFlow_ColorScale = flValue;
                    UpdataData(true);
                }
                else
                {
                    this.textBoxX_FLOW_COLORSCALE.Text = m_MtlDetail.fFlow_ColorScale.ToString("f2");
                }
            }
            catch
            {
                this.textBoxX_FLOW_COLORSCALE.Text = m_MtlDetail.fFlow_ColorScale.ToString("f2");
            }
        }

        /// <summary>
        /// Float pattern, for the flow layer's density.
        /// </summary>
        private void textBoxX_FLOW_UVSCALE_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_MtlDetail == null)
                    return;

                float flValue = float.Parse(this.textBoxX_FLOW_UVSCALE.Text);
                if (flValue == m_MtlDetail.fFlow_UVScale) return;

                if (flValue >= 0 && flValue <= 10)
                {
                    m_MtlDetail.fFlow_UVScale = flValue;
                    UpdataData(true);
                }
                else
                {
                    this.textBoxX_FLOW_UVSCALE.Text = m_MtlDetail.fFlow_UVScale.ToString("f2");
                }
            }
            catch
            {
                this.textBoxX_FLOW_UVSCALE.Text = m_MtlDetail.fFlow_UVScale.ToString("f2");
            }
        }

        /// <summary>
        /// Speeds skip the 0 to 10 check: any parseable value, negative ones included, is stored
        /// and pushed. Only text that fails to parse is replaced by the stored speed.
        /// </summary>
        private void textBoxX_FLOW_SPEEDX_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_MtlDetail == null)
                    return;

                float flValue = float.Parse(this.textBoxX_FLOW_SPEEDX.Text);
                if (flValue == m_MtlDetail.fSpeedX) return;

                m_MtlDetail.fSpeedX = flValue;
                UpdataData(true);

            }
            catch
            {
                this.textBoxX_FLOW_SPEEDX.Text = m_MtlDetail.fSpeedX.ToString("f2");
            }
        }

        /// <summary>
        /// Same as the X speed: no range check, and the stored value is restored only on a parse
        /// failure.
        /// </summary>
        private void textBoxX_FLOW_SPEEDY_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_MtlDetail == null)
                    return;

                float flValue = float.Parse(this.textBoxX_FLOW_SPEEDY.Text);
                if (flValue == m_MtlDetail.fSpeedY) return;
                    m_MtlDetail.fSpeedY = flValue;
                    UpdataData(true);

            }
            catch
            {
                this.textBoxX_FLOW_SPEEDY.Text = m_MtlDetail.fSpeedY.ToString("f2");
            }
        }

        /// <summary>
        /// Looks up the current path as a resource so the browser can hold it as the old selection;
        /// CloseTextureDialog uses it to restore the texture on cancel.
        /// </summary>
        private void button_Detail0_TEXTURE_Click(object sender, EventArgs e)
        {
            KResourceInfo Info = ResourceHelper.Instance.GetResource(m_MtlDetail.strDetail0_File);
            ShowTextureDialog(Info, enTexButtonType.Detail0);
        }

        /// <summary>
        /// Clearing writes an empty path, pushes, and then asks the engine to reload the material,
        /// the same two steps SetTexture takes.
        /// </summary>
        private void button_Detail0_CLEAR_Click(object sender, EventArgs e)
        {
            m_MtlDetail.strDetail0_File ="";
            this.textBoxX_Detail0_Texture.Text = m_MtlDetail.strDetail0_File;
            UpdataData(true);
            RefreshMaterialDetail();
        }

        private void button_Detail1_TEXTURE_Click(object sender, EventArgs e)
        {
            KResourceInfo Info = ResourceHelper.Instance.GetResource(m_MtlDetail.strDetail1_File);
            ShowTextureDialog(Info, enTexButtonType.Detail1);

        }

        private void button_Detail1_CLEAR_Click(object sender, EventArgs e)
        {
            m_MtlDetail.strDetail1_File = "";
            this.textBoxX_Detail1_Texture.Text = m_MtlDetail.strDetail1_File;
            UpdataData(true);
            RefreshMaterialDetail();
        }

        private void button_FLOW_TEXTURE_Click(object sender, EventArgs e)
        {
            KResourceInfo Info = ResourceHelper.Instance.GetResource(m_MtlDetail.strFlowTexture);
            ShowTextureDialog(Info, enTexButtonType.Flow);

        }

        private void button_FLOW_CLEAR_Click(object sender, EventArgs e)
        {
            m_MtlDetail.strFlowTexture = "";
            this.textBoxX_Flow_Texture.Text = m_MtlDetail.strFlowTexture;
            UpdataData(true);
            RefreshMaterialDetail();
        }
        /// <summary>
        /// Sends a reload request separate from the data push. In every caller it runs after
        /// UpdataData(true), so the engine already holds the new paths when it reloads.
        /// </summary>
        private void RefreshMaterialDetail()
        {
            // 由于相关的引擎数据已经发生变化，需要通知引擎进行刷新
            if (m_Actor == null)
            {
                return;
            }

            KMaterialDetail data = new KMaterialDetail();
            data.m_nColorChannel = -1; // 标识刷新所有数据
            data.m_nColorIndex = m_nMtlIndex;    // 刷新哪个材质

            ActorEditorCommandHelper.SetObjectProperty(m_Actor,
                EnumPropertyType.EPT_MovieActor_MaterialDetail, 
                (uint)m_nPartType, data);
        }

        /// <summary>
        /// Names the texture slot a browser edits; like the colour enum, it is carried in the
        /// dialog's Tag.
        /// </summary>
        enum enTexButtonType
        {
            Detail0,
            Detail1,
            Detail2,
            Flow,
        }
        /// <summary>
        /// Opens a browser over one fixed resource-pack folder, owned by this form without blocking
        /// it. Tag carries the target slot, and OldResourceInfo carries the texture to restore if
        /// the user cancels.
        /// </summary>
        private void ShowTextureDialog(KResourceInfo reInfo, enTexButtonType enType)
        {
            KResourcePack pack = ResourceHelper.Instance.GetResourcePackbyShellPath("Root\\官方资源\\贴花\\");
            TextureBrowser dlg = new TextureBrowser();
            dlg.Init(pack, EditorLayer.WorkingDir, EngineLayer.atlBaselib);
            string strTitle = dlg.Text + "--" + enType.ToString();
            dlg.Tag = enType;
            dlg.Text = strTitle;
            dlg.OldResourceInfo = reInfo;
            dlg.AfterSelectChangeEvent += AfterTextureChangeEvent;
            dlg.FormClosing += CloseTextureDialog;
            dlg.Show(this);
        }
        /// <summary>
        /// Applies each selection immediately, before the browser closes, so the actor previews it.
        /// Events without a tag or without a selection are ignored.
        /// </summary>
        private void AfterTextureChangeEvent(object sender, ResourceSelectChangeEventArgs e)
        {
            if (e.Tag != null && e.NewValue != null)
            {

                KResourceInfo reInfo = (KResourceInfo)e.NewValue;
                enTexButtonType eType = (enTexButtonType)e.Tag;
                SetTexture(eType, reInfo.Path);
            }
        }
        /// <summary>
        /// On any close other than OK, the old texture path is written back and the material is
        /// reloaded. When OldResourceInfo is null, the last previewed texture stays. An OK close
        /// changes nothing here, because the selection was already applied.
        /// </summary>
        private void CloseTextureDialog(object sender, FormClosingEventArgs e)
        {
            try
            {
                TextureBrowser dlg = sender as TextureBrowser;
                if (dlg == null)
                    return;
                if (dlg.Tag == null)
                    return;
                enTexButtonType eType = (enTexButtonType)dlg.Tag;
                if (dlg.DialogResult != DialogResult.OK && dlg.OldResourceInfo != null)
                {
                    SetTexture(eType, dlg.OldResourceInfo.Path);
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Writes the path to the data and to its read-only box, then pushes and requests a reload.
        /// Because the boxes are read-only, only code changes their text.
        /// </summary>
        private void SetTexture(enTexButtonType eType, string strTextName)
        {
            bool bNeedUpdata = false;

            switch (eType)
            {
                case enTexButtonType.Detail0:
                    m_MtlDetail.strDetail0_File = strTextName;
                    this.textBoxX_Detail0_Texture.Text = strTextName;
                    bNeedUpdata = true;
                    break;
                case enTexButtonType.Detail1:
                    m_MtlDetail.strDetail1_File = strTextName;
                    this.textBoxX_Detail1_Texture.Text = strTextName;
                    bNeedUpdata = true;
                    break;
                case enTexButtonType.Flow:
                    m_MtlDetail.strFlowTexture = strTextName;
                    this.textBoxX_Flow_Texture.Text = strTextName;
                    bNeedUpdata = true;
                    break;
            }
            if (bNeedUpdata)
            {
                UpdataData(true);
                RefreshMaterialDetail();
            }
        }

        /// <summary>
        /// Slider side of the third detail layer's density pair: tenths become a decimal in the
        /// numeric box.
        /// </summary>
        private void slider_Detail2_UVSCALE_ValueChanged(object sender, EventArgs e)
        {
            float flValue = (float)this.slider_Detail2_UVSCALE.Value / 10.0f;
            this.numericUpDown1_Detail2_UVSCALE.Value = (decimal)flValue;
        }

        /// <summary>
        /// Tenths rule for the third detail layer. Its box, like the second layer's, steps by 10
        /// and shows no decimals.
        /// </summary>
        private void numericUpDown1_Detail2_UVSCALE_ValueChanged(object sender, EventArgs e)
        {
            if (m_MtlDetail == null)
                return;

            int nOldValue = (int)(m_MtlDetail.fDetail2_UVScale * 10);
            int nNewValue = (int)(this.numericUpDown1_Detail2_UVSCALE.Value * 10);
            if (nOldValue == nNewValue) return;

            if (nNewValue >= 0 && nNewValue <= 100)
            {
                this.slider_Detail2_UVSCALE.Value = nNewValue;
                m_MtlDetail.fDetail2_UVScale = (float)this.numericUpDown1_Detail2_UVSCALE.Value;
                UpdataData(true);
            }  
        }

        /// <summary>
        /// Float pattern, for the third detail layer's intensity.
        /// </summary>
        private void textBoxX_Detail2_COLORSCALE_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_MtlDetail == null)
                    return;

                float flValue = float.Parse(this.textBoxX_Detail2_COLORSCALE.Text);
                if (flValue == m_MtlDetail.fDetail2_ColorScale) return;

                if (flValue >= 0 && flValue <= 10)
                {
                    m_MtlDetail.fDetail2_ColorScale = flValue;
                    UpdataData(true);
                }
                else
                {
                    this.textBoxX_Detail2_COLORSCALE.Text = m_MtlDetail.fDetail2_ColorScale.ToString("f2");
                }
            }
            catch
            {
                this.textBoxX_Detail2_COLORSCALE.Text = m_MtlDetail.fDetail2_ColorScale.ToString("f2");
            }
        }

        /// <summary>
        /// Passes the third layer's current path to the browser as its old selection.
        /// </summary>
        private void button_Detail2_TEXTURE_Click(object sender, EventArgs e)
        {
            KResourceInfo Info = ResourceHelper.Instance.GetResource(m_MtlDetail.strDetail2_File);
            ShowTextureDialog(Info, enTexButtonType.Detail2);
        }

        /// <summary>
        /// Clears the third layer's texture, then pushes and requests a reload, like the other
        /// clear buttons.
        /// </summary>
        private void button_Detail2_CLEAR_Click(object sender, EventArgs e)
        {
            m_MtlDetail.strDetail2_File = "";
            this.textBoxX_Detail2_Texture.Text = m_MtlDetail.strDetail2_File;
            UpdataData(true);
            RefreshMaterialDetail();
        }

        /// <summary>
        /// Opens a picker seeded with the third detail layer's button colour.
        /// </summary>
        private void button_Detail2_COLOR_Click(object sender, EventArgs e)
        {
            ShowColorPickDialog(this.button_Detail2_COLOR.BackColor, enColorButtonType.Detail2Color);
        }

        /// <summary>
        /// Float pattern, for the third detail layer's specular value.
        /// </summary>
        private void textBoxX_Detail2_Specular_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_MtlDetail == null)
                    return;

                float flValue = float.Parse(this.textBoxX_Detail2_Specular.Text);
                if (flValue == m_MtlDetail.fDetail2_Specular) return;

                if (flValue >= 0 && flValue <= 10)
                {
                    m_MtlDetail.fDetail2_Specular = flValue;
                    UpdataData(true);
                }
                else
                {
                    this.textBoxX_Detail2_Specular.Text = m_MtlDetail.fDetail2_Specular.ToString("f2");
                }
            }
            catch
            {
                this.textBoxX_Detail2_Specular.Text = m_MtlDetail.fDetail2_Specular.ToString("f2");
            }
        }

        /// <summary>
        /// Float pattern, for the third detail layer's reflection value.
        /// </summary>
        private void textBoxX_Detail2_Env_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_MtlDetail == null)
                    return;

                float flValue = float.Parse(this.textBoxX_Detail2_Env.Text);
                if (flValue == m_MtlDetail.fDetail2_Env) return;

                if (flValue >= 0 && flValue <= 10)
                {
                    m_MtlDetail.fDetail2_Env = flValue;
                    UpdataData(true);
                }
                else
                {
                    this.textBoxX_Detail2_Env.Text = m_MtlDetail.fDetail2_Env.ToString("f2");
                }
            }
            catch
            {
                this.textBoxX_Detail2_Env.Text = m_MtlDetail.fDetail2_Env.ToString("f2");
            }
        }
    }
}
