/*
 * Shows a subtitle settings dialog that reads each setting from the editor property store through
 * CommandHelper.GetEditorProperty when the form is built, and writes each edit straight back with
 * SetEditorProperty. Font choices come from the editor's font list. The KFontItem list maps combo
 * box positions to font records, so the selected font can be turned back into its FontID. Text
 * fields are saved only when Return is pressed. Colour buttons and the font and show-subtitles
 * controls save on each change. No OK or Apply step exists, so every accepted edit takes effect at
 * once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MovieEditor
{
    public class KSubtitlesParamPanel : DevComponents.DotNetBar.Office2007Form
    {
        private IContainer components;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_byborder;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_byShadow;
        private DevComponents.DotNetBar.LabelX labelX4;
        private Button button_crBroder;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX6;
        private Button button_crfont;
        private Button button_crShadow;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_Space;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_Scal;
        private ComboBox comboBox_Font;
        private CheckBox checkBox_ShowSubtitlesWhenPlaying;
        /// <summary>
        /// Pairs each combo box index with its font record. It is filled only by Init and read by
        /// Init and GetFontID.
        /// </summary>
        private List<KFontItem> m_FontInfoList = new List<KFontItem>();

        #region init
        public KSubtitlesParamPanel()
        {
            // InitializeComponent must run first: Init fills controls it creates. Because the
            // event handlers are already wired by then, setting SelectedIndex or Checked in Init
            // fires those handlers and writes the value back to the store.
            InitializeComponent();
            Init();
        }

        private void Init()
        {
            //加载字体
            List<DataLayer.KFontInfo> pList = (List<DataLayer.KFontInfo>)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_FontList);
            // When the store has no font list, the combo box keeps no items, m_FontInfoList stays
            // empty and no font is selected.
            if (pList != null)
            {
                comboBox_Font.Items.Clear();

                foreach (DataLayer.KFontInfo pFont in pList)
                {
                    KFontItem pItem = new KFontItem();
                    pItem.m_FontInfo = pFont;
                    // Items.Add returns the new item's position. After the Clear, fonts get 0, 1,
                    // 2 and so on, in list order.
                    pItem.m_nComIndex = comboBox_Font.Items.Add(pFont.FontName);
                    m_FontInfoList.Add(pItem);
                }
            }

            //默认字体ID
            int nid = (int)(CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_SubTitlesFontID));
            foreach (KFontItem pItem in m_FontInfoList)
            {
                if (pItem.m_FontInfo.FontID == nid)
                {
                    comboBox_Font.SelectedIndex = pItem.m_nComIndex;
                    break;
                }
            }
            textBox_byborder.Text = CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_SubTitlesBorder).ToString();
            textBox_byShadow.Text = CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_SubTitlesShadow).ToString();
            // The f2 format shows two decimals, so a stored 1.5 appears as 1.50. The text is
            // parsed back with float.Parse, which uses the current culture.
            textBox_Space.Text = ((float)(CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_SubTitlesSpace))).ToString("f2");
            textBox_Scal.Text = ((float)(CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_SubTitlesScal))).ToString("f2");

            int nColor = (int)(CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_SubTitlesBorderColor));
            // Rebuilding the colour from only R, G and B drops the stored alpha, so the button is
            // always opaque. For example, a stored 0x80FF0000 shows as solid red (255, 0, 0).
            Color pCor = Color.FromArgb(nColor);
            button_crBroder.BackColor = Color.FromArgb(pCor.R, pCor.G, pCor.B);

            nColor=(int)(CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_SubTitlesFontColor));
            pCor=Color.FromArgb(nColor);
            button_crfont.BackColor = Color.FromArgb(pCor.R, pCor.G, pCor.B);

            nColor = (int)(CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_SubTitlesShadowColor));
            pCor = Color.FromArgb(nColor);
            button_crShadow.BackColor = Color.FromArgb(pCor.R, pCor.G, pCor.B);

            int nshow = (int)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_ShowSubTitles);
            // Only the value 1 checks the box. Any other stored value leaves it unchecked.
            checkBox_ShowSubtitlesWhenPlaying.Checked = (nshow==1)?true:false;
        }
        #endregion

        #region func
        /// <summary>
        /// Turns the current combo box position back into a font ID by searching m_FontInfoList. It
        /// returns -1 when nothing is selected or when no item has that position.
        /// </summary>
        private int GetFontID()
        {
            int nindex = comboBox_Font.SelectedIndex;
            if (nindex == -1)
            {
                return -1;
            }

            foreach (KFontItem pItem in m_FontInfoList)
            {
                if (pItem.m_nComIndex == nindex)
                {
                    return pItem.m_FontInfo.FontID;
                }
            }
            return -1;
        }
        #endregion

        #region click
        private void button_crBroder_Click(object sender, EventArgs e)
        {
            EditorControl.ColorPickerDialog pDlg = new EditorControl.ColorPickerDialog();
            if (pDlg.ShowDialog(this) == DialogResult.OK)
            {
                button_crBroder.BackColor = pDlg.colorNew;
                // The value saved is the button's BackColor.ToArgb() after the dialog's colour is
                // assigned, so the stored int includes that colour's alpha.
                int nCor = button_crBroder.BackColor.ToArgb();
                CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_SubTitlesBorderColor, nCor);
            }
        }

        private void button_crfont_Click(object sender, EventArgs e)
        {
            EditorControl.ColorPickerDialog pDlg = new EditorControl.ColorPickerDialog();
            if (pDlg.ShowDialog(this) == DialogResult.OK)
            {
                button_crfont.BackColor = pDlg.colorNew;
                int nCor = button_crfont.BackColor.ToArgb();
                CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_SubTitlesFontColor, nCor);
            }
        }

        private void button_crShadow_Click(object sender, EventArgs e)
        {
            EditorControl.ColorPickerDialog pDlg = new EditorControl.ColorPickerDialog();
            if (pDlg.ShowDialog(this) == DialogResult.OK)
            {
                button_crShadow.BackColor = pDlg.colorNew;
                int nCor = button_crShadow.BackColor.ToArgb();
                CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_SubTitlesShadowColor, nCor);
            }
        }

        private void comboBox_Font_SelectedIndexChanged(object sender, EventArgs e)
        {
            int FontID = GetFontID();
            // A result of -1 from GetFontID is stored as is when no font matches.
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_SubTitlesFontID, FontID);
        }
        #endregion

        #region key
        private void textBox_byborder_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Return key commits the text. If the field is edited and then left without
            // Return, the store keeps its old value.
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    // int.Parse throws on empty, non-numeric or out-of-range text. The catch then
                    // shows the message, and the property is not changed.
                    int ntemp = int.Parse(textBox_byborder.Text);
                    CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_SubTitlesBorder, ntemp);
                }
                catch (Exception ep)
                {
                    string outstr = "KSubtitlesParamPanel::textBox_byborder_KeyDown :" + ep.Message;
                    MessageBox.Show(outstr);
                }
            }
        }

        private void textBox_byShadow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    int ntemp = int.Parse(textBox_byShadow.Text);
                    CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_SubTitlesShadow, ntemp);
                }
                catch (Exception ep)
                {
                    string outstr = "KSubtitlesParamPanel::textBox_byShadow_KeyDown :" + ep.Message;
                    MessageBox.Show(outstr);
                }
            }
        }

        private void textBox_Space_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    // float.Parse follows the current culture's decimal separator, the same one
                    // the f2 display in Init uses.
                    float ntemp = float.Parse(textBox_Space.Text);
                    CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_SubTitlesSpace, ntemp);
                }
                catch (Exception ep)
                {
                    string outstr = "KSubtitlesParamPanel::textBox_Space_KeyDown :" + ep.Message;
                    MessageBox.Show(outstr);
                }
            }
        }

        private void textBox_Scal_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                try
                {
                    float ntemp = float.Parse(textBox_Scal.Text);
                    CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_SubTitlesScal, ntemp);
                }
                catch (Exception ep)
                {
                    string outstr = "KSubtitlesParamPanel::textBox_Scal_KeyDown :" + ep.Message;
                    MessageBox.Show(outstr);
                }
            }
        }

        private void checkBox_ShowSubtitlesWhenPlaying_CheckedChanged(object sender, EventArgs e)
        {
            // The store keeps this flag as the int 1 or 0, to match the check Init makes on load.
            int nshow = checkBox_ShowSubtitlesWhenPlaying.Checked?1:0;
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_ShowSubTitles,nshow);
        }
        #endregion

        #region struct
        /// <summary>
        /// A KFontItem links one combo box position to the font record shown there, so a position
        /// can be turned into a FontID.
        /// </summary>
        private class KFontItem
        {
            public int m_nComIndex = 0;
            public DataLayer.KFontInfo m_FontInfo = null;
        }
        #endregion

        #region Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and wires each event handler to its control. Layout and text come
        /// from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KSubtitlesParamPanel));
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.textBox_byborder = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.textBox_byShadow = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.button_crBroder = new System.Windows.Forms.Button();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.button_crfont = new System.Windows.Forms.Button();
            this.button_crShadow = new System.Windows.Forms.Button();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.textBox_Space = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.textBox_Scal = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.comboBox_Font = new System.Windows.Forms.ComboBox();
            this.checkBox_ShowSubtitlesWhenPlaying = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // labelX1
            this.labelX1.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.Name = "labelX1";
            // labelX2
            this.labelX2.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX2, "labelX2");
            this.labelX2.Name = "labelX2";
            // textBox_byborder
            this.textBox_byborder.Border.Class = "TextBoxBorder";
            resources.ApplyResources(this.textBox_byborder, "textBox_byborder");
            this.textBox_byborder.Name = "textBox_byborder";
            this.textBox_byborder.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_byborder_KeyDown);
            // labelX3
            this.labelX3.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX3, "labelX3");
            this.labelX3.Name = "labelX3";
            // textBox_byShadow
            this.textBox_byShadow.Border.Class = "TextBoxBorder";
            resources.ApplyResources(this.textBox_byShadow, "textBox_byShadow");
            this.textBox_byShadow.Name = "textBox_byShadow";
            this.textBox_byShadow.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_byShadow_KeyDown);
            // labelX4
            this.labelX4.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX4, "labelX4");
            this.labelX4.Name = "labelX4";
            // button_crBroder
            resources.ApplyResources(this.button_crBroder, "button_crBroder");
            this.button_crBroder.Name = "button_crBroder";
            this.button_crBroder.UseVisualStyleBackColor = true;
            this.button_crBroder.Click += new System.EventHandler(this.button_crBroder_Click);
            // labelX5
            this.labelX5.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX5, "labelX5");
            this.labelX5.Name = "labelX5";
            // labelX6
            this.labelX6.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX6, "labelX6");
            this.labelX6.Name = "labelX6";
            // button_crfont
            resources.ApplyResources(this.button_crfont, "button_crfont");
            this.button_crfont.Name = "button_crfont";
            this.button_crfont.UseVisualStyleBackColor = true;
            this.button_crfont.Click += new System.EventHandler(this.button_crfont_Click);
            // button_crShadow
            resources.ApplyResources(this.button_crShadow, "button_crShadow");
            this.button_crShadow.Name = "button_crShadow";
            this.button_crShadow.UseVisualStyleBackColor = true;
            this.button_crShadow.Click += new System.EventHandler(this.button_crShadow_Click);
            // labelX7
            this.labelX7.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX7, "labelX7");
            this.labelX7.Name = "labelX7";
            // textBox_Space
            this.textBox_Space.Border.Class = "TextBoxBorder";
            resources.ApplyResources(this.textBox_Space, "textBox_Space");
            this.textBox_Space.Name = "textBox_Space";
            this.textBox_Space.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_Space_KeyDown);
            // labelX8
            this.labelX8.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX8, "labelX8");
            this.labelX8.Name = "labelX8";
            // textBox_Scal
            this.textBox_Scal.Border.Class = "TextBoxBorder";
            resources.ApplyResources(this.textBox_Scal, "textBox_Scal");
            this.textBox_Scal.Name = "textBox_Scal";
            this.textBox_Scal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_Scal_KeyDown);
            // comboBox_Font
            this.comboBox_Font.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Font.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_Font, "comboBox_Font");
            this.comboBox_Font.Name = "comboBox_Font";
            this.comboBox_Font.SelectedIndexChanged += new System.EventHandler(this.comboBox_Font_SelectedIndexChanged);
            // checkBox_ShowSubtitlesWhenPlaying
            resources.ApplyResources(this.checkBox_ShowSubtitlesWhenPlaying, "checkBox_ShowSubtitlesWhenPlaying");
            this.checkBox_ShowSubtitlesWhenPlaying.ForeColor = System.Drawing.Color.Silver;
            this.checkBox_ShowSubtitlesWhenPlaying.Name = "checkBox_ShowSubtitlesWhenPlaying";
            this.checkBox_ShowSubtitlesWhenPlaying.UseVisualStyleBackColor = true;
            this.checkBox_ShowSubtitlesWhenPlaying.CheckedChanged += new System.EventHandler(this.checkBox_ShowSubtitlesWhenPlaying_CheckedChanged);
            // KSubtitlesParamPanel
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.Controls.Add(this.checkBox_ShowSubtitlesWhenPlaying);
            this.Controls.Add(this.comboBox_Font);
            this.Controls.Add(this.textBox_Scal);
            this.Controls.Add(this.labelX8);
            this.Controls.Add(this.textBox_Space);
            this.Controls.Add(this.labelX7);
            this.Controls.Add(this.button_crShadow);
            this.Controls.Add(this.button_crfont);
            this.Controls.Add(this.labelX6);
            this.Controls.Add(this.labelX5);
            this.Controls.Add(this.button_crBroder);
            this.Controls.Add(this.labelX4);
            this.Controls.Add(this.textBox_byShadow);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.textBox_byborder);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.labelX1);
            this.DoubleBuffered = true;
            this.Name = "KSubtitlesParamPanel";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
