/*
 * Dialog for the subtitle display settings, each kept as an editor property. Init reads every
 * property through CommandHelper.GetEditorProperty into the controls. Each control's handler then
 * writes its own property back with SetEditorProperty as soon as the user commits a change: Enter
 * in a text box, OK in the color picker, a font selection, or a checkbox toggle. Font names in the
 * combo are mapped back to font IDs through m_FontInfoList.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using MovieEditor.DataLayer;

namespace MovieEditor
{
    public partial class KSubtitlesParamPanel : Office2007Form
    {
        /// <summary>
        /// Pairs a font's info with the combo index its name was added at, so a selected index can
        /// be turned back into a FontID.
        /// </summary>
        class KFontItem
        {
            public int m_nComIndex;
            public KFontInfo m_FontInfo;
        }
        /// <summary>
        /// Filled only in Init, in the same order the names were added to comboBox_Font.
        /// </summary>
        List<KFontItem> m_FontInfoList = new List<KFontItem>();
        public KSubtitlesParamPanel()
        {
            InitializeComponent();
            Init();
        }
        /// <summary>
        /// Runs after InitializeComponent, so the handlers are already wired and setting
        /// SelectedIndex or Checked here writes those same values straight back to the editor.
        /// </summary>
        private void Init()
        {
            //初始化 字体列表
            List<KFontInfo> FontInfoList = (List<KFontInfo>)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_FontList);
            // With no font list the combo and m_FontInfoList stay empty, nothing gets selected,
            // and GetFontID returns -1.
            if (FontInfoList != null)
            {
                comboBox_Font.Items.Clear();
                foreach (KFontInfo fontInfo in FontInfoList)
                {
                    KFontItem FontItem = new KFontItem();
                    FontItem.m_FontInfo = fontInfo;
                    // Items.Add returns the index of the new entry, which is kept for the reverse
                    // lookup.
                    FontItem.m_nComIndex = comboBox_Font.Items.Add(fontInfo.FontName);
                    m_FontInfoList.Add(FontItem);
                }
            }
            // The unboxing cast needs the property to come back as a boxed int, or it throws.
            int nFontID = (int)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_SubTitlesFontID);
            // Selects the first font whose ID matches; with no match the combo is left unselected.
            foreach (KFontItem FontItem in m_FontInfoList)
            {
                if (FontItem.m_FontInfo.FontID == nFontID)
                {
                    comboBox_Font.SelectedIndex = FontItem.m_nComIndex;
                    break;
                }
            }
            textBox_byborder.Text = CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_SubTitlesBorder).ToString();
            textBox_byShadow.Text = CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_SubTitlesShadow).ToString();
            // Shown with two decimals, e.g. 1.5 becomes "1.50", in the current culture that
            // float.Parse later reads back.
            textBox_Space.Text = ((float)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_SubTitlesSpace)).ToString("f2");
            textBox_Scal.Text = ((float)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_SubTitlesScal)).ToString("f2");
            
            // Colors are stored as packed ARGB ints; the button is rebuilt from R, G and B only,
            // so a stored 0x80FF0000 shows as opaque (255, 0, 0).
            Color bordercolor = Color.FromArgb((int)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_SubTitlesBorderColor));
            button_crBroder.BackColor = Color.FromArgb(bordercolor.R, bordercolor.G, bordercolor.B);

            Color FontColor = Color.FromArgb((int)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_SubTitlesFontColor));
            button_crfont.BackColor = Color.FromArgb(FontColor.R, FontColor.G, FontColor.B);

            Color ShadowColor = Color.FromArgb((int)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_SubTitlesShadowColor));
            button_crShadow.BackColor = Color.FromArgb(ShadowColor.R, ShadowColor.G, ShadowColor.B);

            int nShow = (int)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_ShowSubTitles);
            // Only exactly 1 counts as shown; any other value leaves the box unchecked.
            checkBox_ShowSubtitlesWhenPlaying.Checked = (nShow == 1) ? true : false;
        }

        /// <summary>
        /// Reverse lookup from the selected combo index to its FontID; -1 when nothing is selected
        /// or no entry holds that index.
        /// </summary>
        private int GetFontID()
        {
            int nComIndex = comboBox_Font.SelectedIndex;
            if (nComIndex == -1)
                return -1;
            foreach (KFontItem FontItem in m_FontInfoList)
            {
                if (FontItem.m_nComIndex == nComIndex)
                    return FontItem.m_FontInfo.FontID;
            }
            return -1;
        }

        private void button_crBroder_Click(object sender, EventArgs e)
        {
            int nColor = 0;
            using (EditorControl.ColorPickerDialog colorDialog = new EditorControl.ColorPickerDialog())
            {
                // Cancelling returns before anything is written, so the stored color stays as it
                // was.
                if (colorDialog.ShowDialog(this) != DialogResult.OK) return;
                button_crBroder.BackColor = colorDialog.colorNew;
                // The value saved is read back from the button, so it is the full ARGB of the
                // picked color that is now on display.
                nColor = button_crBroder.BackColor.ToArgb();
            }
            // nColor was captured inside the using block, so the write happens after the dialog is
            // disposed.
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_SubTitlesBorderColor,nColor);
        }

        private void button_crfont_Click(object sender, EventArgs e)
        {
            int nColor = 0;
            using (EditorControl.ColorPickerDialog colorDialog = new EditorControl.ColorPickerDialog())
            {
                if (colorDialog.ShowDialog(this) != DialogResult.OK) return;
                button_crfont.BackColor = colorDialog.colorNew;
                nColor = button_crfont.BackColor.ToArgb();
            }
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_SubTitlesFontColor,nColor);
        }

        private void button_crShadow_Click(object sender, EventArgs e)
        {
            int nColor = 0;
            using (EditorControl.ColorPickerDialog colorDialog = new EditorControl.ColorPickerDialog())
            {
                if (colorDialog.ShowDialog(this) != DialogResult.OK) return;
                button_crShadow.BackColor = colorDialog.colorNew;
                nColor = button_crShadow.BackColor.ToArgb();
            }
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_SubTitlesShadowColor,nColor);
        }

        private void comboBox_Font_SelectedIndexChanged(object sender, EventArgs e)
        {
            int FontID = GetFontID();
            // Writes whatever GetFontID returns, -1 included, on every selection change, the one
            // made by Init too.
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_SubTitlesFontID,FontID);
        }

        private void textBox_byborder_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter commits; typing alone changes nothing in the editor.
            if (e.KeyCode == Keys.Enter)
            {
                try
                {
                    // int.Parse throws on empty, non-numeric or out-of-range text, e.g. "1.5", and
                    // the catch then leaves the property unchanged.
                    int byborder = int.Parse(textBox_byborder.Text);
                    CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_SubTitlesBorder,byborder);
                }
                catch (Exception ex)
                {
                    // The exception message is shown to the user instead of propagating out of the
                    // key handler.
                    MessageBox.Show("KSubtitlesParamPanel::textBox_byborder_KeyDown :" + ex.Message);
                }
            }
        }

        private void textBox_byShadow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                try
                {
                    int byShadow = int.Parse(textBox_byShadow.Text);
                    CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_SubTitlesShadow,byShadow);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("KSubtitlesParamPanel::textBox_byShadow_KeyDown :" + ex.Message);
                }
            }
        }

        private void textBox_Space_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                try
                {
                    // Parsed with the current culture, matching the "f2" text Init wrote, e.g.
                    // "0.25" gives 0.25f.
                    float fSpace = float.Parse(textBox_Space.Text);
                    CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_SubTitlesSpace,fSpace);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("KSubtitlesParamPanel::textBox_Space_KeyDown :" + ex.Message);
                }
            }
        }

        private void textBox_Scal_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                try
                {
                    float fScal = float.Parse(textBox_Scal.Text);
                    CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_SubTitlesScal,fScal);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("KSubtitlesParamPanel::textBox_Scal_KeyDown :" + ex.Message);
                }
            }
        }

        private void checkBox_ShowSubtitlesWhenPlaying_CheckedChanged(object sender, EventArgs e)
        {
            // Maps back to the 1/0 form that Init tests for.
            int nShow = checkBox_ShowSubtitlesWhenPlaying.Checked ? 1 : 0;
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_ShowSubTitles,nShow);
        }
    }
}
