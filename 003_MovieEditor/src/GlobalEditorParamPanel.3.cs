/*
 * Partial of the global post-render settings form that connects the colour-curve, colour-grade,
 * fog-button, DOF-test and settings-file controls to the engine through CommandHelper. Refresh
 * methods read values with GetPostRenderParam into the controls, and change handlers write them
 * back with SetPostRenderParam. Handlers that write values return early when m_bEnableToEngine is
 * false. The colour-type combo box and the engine's list of curve types are kept in step by index,
 * so the copy, delete and rename handlers each update both sides in matching order.
 */
using MovieEditor.DataLayer;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using System.Windows.Forms;

namespace MovieEditor
{
    public partial class GlobalEditorParamPanel : DevComponents.DotNetBar.Office2007Form, DataLayer.IView
    {
        private void RefreshColorCurvParam(KPostRenderOption option)
        {
            try
            {
                // Order matters: the check box and enabled state come first, then InitTypes fills
                // the combo and selects the engine's active type, and only then are the three CMYK
                // sliders read. Any exception here is logged, not shown to the user.
                checkBoxX_ColorCurve.Checked = option.bCurveCMYK;
                EnableColorCurve(checkBoxX_ColorCurve.Checked);
                InitTypes();
                // Engine values are scaled by 100 and truncated to int, so an fValue of 0.357 puts
                // the slider at 35.
                slider_CK.Value = (int)(100 * CommandHelper.GetPostRenderParam(EnumPostRenderParamType.ColorCurve_CMYK_KC).fValue);
                slider_MK.Value = (int)(100 * CommandHelper.GetPostRenderParam(EnumPostRenderParamType.ColorCurve_CMYK_KM).fValue);
                slider_YK.Value = (int)(100 * CommandHelper.GetPostRenderParam(EnumPostRenderParamType.ColorCurve_CMYK_KY).fValue);
                textBox_RenameType.Visible = false;
            }
            catch (Exception e)
            {
                CommandHelper.WriteLog(e.Message + " <Stack>" + e.StackTrace);
            }
        }

        /// <summary>
        /// 初始化curve类型
        /// </summary>
        private void InitTypes()
        {
            try
            {
                
                // The combo box is filled from this fixed list of ten names rather than from the
                // engine, so positions in the list are taken as the engine's type indices.
                string[] list = new string[10] { "默认", "暖红", "暖绿", "暖蓝", "暖黄", "暖紫", "旧化", "梦幻", "暖蓝", "黑白" };
                int nCount = 10;
                KPostRenderParam param = new KPostRenderParam();
                // Clearing first keeps repeated refreshes from adding the names again.
                comboBoxEx_ColorStype.Items.Clear();
                if (nCount <= 0)
                    return;
                for (int i = 0; i < nCount; i++)
                {
                    comboBoxEx_ColorStype.Items.Add(list[i]);
                }

                param = CommandHelper.GetPostRenderParam(EnumPostRenderParamType.ColorCurve_ActiveStype);
                // An active index outside 0 to 9 makes this assignment throw, and the catch below
                // reports it in a message box.
                comboBoxEx_ColorStype.SelectedIndex = param.nValue;
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        #region ColorCurve
        private void button_Red_Click(object sender, EventArgs e)
        {
            // The button's background shows the value returned by the switch: transparent when
            // true, dim grey when false. The green and blue handlers below follow the same
            // pattern.
            bool bit = m_FormColorCurve.RedLineSwitch();
            if (bit)
                button_Red.BackColor = System.Drawing.Color.Transparent;
            else
                button_Red.BackColor = System.Drawing.Color.DimGray;
            return;
        }
        private void button_Green_Click(object sender, EventArgs e)
        {
            bool bit = m_FormColorCurve.GreenLineSwitch();
            if (bit)
                button_Green.BackColor = System.Drawing.Color.Transparent;
            else
                button_Green.BackColor = System.Drawing.Color.DimGray;
            return;
        }

        private void button_Blue_Click(object sender, EventArgs e)
        {
            bool bit = m_FormColorCurve.BlueLineSwitch();
            if (bit)
                button_Blue.BackColor = System.Drawing.Color.Transparent;
            else
                button_Blue.BackColor = System.Drawing.Color.DimGray;
            return;
        }

        private void button_ResetCurve_Click(object sender, EventArgs e)
        {
            m_FormColorCurve.ResetLine();
            return;
        }

        private void slider_CK_ValueChanged(object sender, EventArgs e)
        {
            // Changes made while m_bEnableToEngine is false stay in the UI and are not sent to the
            // engine.
            if (!m_bEnableToEngine)
                return;
            KPostRenderParam param = new KPostRenderParam();
            // This reverses the refresh scaling: slider 35 becomes 0.35, so a round trip through
            // the slider drops any digits past the second decimal.
            param.fValue = 0.01f * slider_CK.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.ColorCurve_CMYK_KC, param);
        }

        private void slider_MK_ValueChanged(object sender, EventArgs e)
        {
            if (!m_bEnableToEngine)
                return;
            KPostRenderParam param = new KPostRenderParam();
            param.fValue = 0.01f * slider_MK.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.ColorCurve_CMYK_KM, param);
        }

        private void slider_YK_ValueChanged(object sender, EventArgs e)
        {
            if (!m_bEnableToEngine)
                return;
            KPostRenderParam param = new KPostRenderParam();
            param.fValue = 0.01f * slider_YK.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.ColorCurve_CMYK_KY, param);
        }

        private void button_ResetCK_Click(object sender, EventArgs e)
        {
            if (!m_bEnableToEngine)
                return;
            // Setting the slider to zero raises slider_CK_ValueChanged, which sends 0.0 to the
            // engine. No parameter is written directly here.
            slider_CK.Value = 0;
            return;
        }

        private void button_ResetMK_Click(object sender, EventArgs e)
        {
            if (!m_bEnableToEngine)
                return;
            slider_MK.Value = 0;
            return;
        }

        private void button_ResetYK_Click(object sender, EventArgs e)
        {
            if (!m_bEnableToEngine)
                return;
            slider_YK.Value = 0;
            return;
        }



        private void button_rename_Click(object sender, EventArgs e)
        {
            // With no selection there is nothing to rename, so the click is ignored.
            if (comboBoxEx_ColorStype.SelectedIndex < 0) {
                return;
            }
            // m_bColorCurveReame holds the two-click state. The first click swaps the combo for an
            // edit box seeded with the current name and relabels the button. The second click
            // commits the name and restores the normal label.
            if (!m_bColorCurveReame) {
                comboBoxEx_ColorStype.Visible = false;
                textBox_RenameType.Visible = true;
                textBox_RenameType.Text = new string(comboBoxEx_ColorStype.SelectedItem.ToString().ToCharArray());
                m_bColorCurveReame = true;
                button_rename.Text = "确定";
            }
            else
            {
                comboBoxEx_ColorStype.Visible = true;
                textBox_RenameType.Visible = false;
                textBox_RenameType.Focus();
                if (textBox_RenameType.Text != null)
                {
                    int nIndex = comboBoxEx_ColorStype.SelectedIndex;
                    comboBoxEx_ColorStype.Items.RemoveAt(nIndex);
                    // The item is replaced in place and reselected, so its index stays the same
                    // and still matches the engine's type index. Reselecting raises the
                    // SelectedIndexChanged handler.
                    comboBoxEx_ColorStype.Items.Insert(nIndex, textBox_RenameType.Text);
                    comboBoxEx_ColorStype.SelectedIndex = nIndex;
                    KPostRenderParam param = new KPostRenderParam();
                    // The name is passed as UTF-16 bytes, Length*2 of them, since
                    // UnicodeEncoding.GetBytes writes two bytes per char. uValue carries the
                    // character count and nValue carries the type index.
                    IntPtr pName = Marshal.AllocHGlobal(textBox_RenameType.Text.Length * 2 + 4);
                    Marshal.Copy(new UnicodeEncoding().GetBytes(textBox_RenameType.Text), 0, pName, textBox_RenameType.Text.Length * 2);
                    param.uValue = (uint)textBox_RenameType.Text.Length;
                    param.nValue = nIndex;
                    param.pointer = pName;
                    CommandHelper.SetPostRenderParam(EnumPostRenderParamType.ColorCurve_Set_StypeName, param);
                    // The buffer is freed as soon as SetPostRenderParam returns, so the engine
                    // must consume or copy the name during that call.
                    Marshal.FreeHGlobal(pName);
                }
                m_bColorCurveReame = false;
                button_rename.Text = "重命名";
            }
        }
        private void comboBoxEx_ColorStype_SelectedIndexChanged(object sender, EventArgs e)
        {
            KPostRenderParam param = new KPostRenderParam();
            // Switching types loads the curve editor for the new index and makes that index the
            // engine's active type.
            m_FormColorCurve.LoadFromType(comboBoxEx_ColorStype.SelectedIndex);
            param.nValue = comboBoxEx_ColorStype.SelectedIndex;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.ColorCurve_ActiveStype, param);

            // The sliders are read again after the active type changes so that they show the
            // engine's values for it. Each assignment also raises its slider's ValueChanged
            // handler.
            slider_CK.Value = (int)(100 * CommandHelper.GetPostRenderParam(EnumPostRenderParamType.ColorCurve_CMYK_KC).fValue);
            slider_MK.Value = (int)(100 * CommandHelper.GetPostRenderParam(EnumPostRenderParamType.ColorCurve_CMYK_KM).fValue);
            slider_YK.Value = (int)(100 * CommandHelper.GetPostRenderParam(EnumPostRenderParamType.ColorCurve_CMYK_KY).fValue);
        }

        private void button_copy_Click(object sender, EventArgs e)
        {
            KPostRenderParam param = new KPostRenderParam();
            // The engine clones its active type first. The combo then appends the same name and
            // selects it, which assumes the clone lands at the end of the engine's list so the
            // indices still match.
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.ColorCurve_Set_CloneActiveStype, param);
            string name = comboBoxEx_ColorStype.SelectedItem.ToString();
            int nIndex = comboBoxEx_ColorStype.Items.Add(name);
            comboBoxEx_ColorStype.SelectedIndex = nIndex;
        }

        private void button_delete_Click(object sender, EventArgs e)
        {
            int nIndex = comboBoxEx_ColorStype.SelectedIndex;
            KPostRenderParam param = new KPostRenderParam();
            // The engine deletes its active type, and the combo removes the item at the same
            // index. Afterwards the engine reports which type is now active, and that index is
            // selected and loaded into the curve editor.
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.ColorCurve_Set_DelActiveStype, param);
            comboBoxEx_ColorStype.Items.RemoveAt(nIndex);

            nIndex = CommandHelper.GetPostRenderParam(EnumPostRenderParamType.ColorCurve_ActiveStype).nValue;
            comboBoxEx_ColorStype.SelectedIndex = nIndex;
            m_FormColorCurve.LoadFromType(nIndex);
        }
		#endregion



		#region GlobalSFX
		private void buttonX_GlobalSFX_Click(object sender, EventArgs e)
        {
            // Loads the global mesh into hand as a global-type object.
            CommandHelper.LoadObjInHand("data\\editor\\MovieModel\\Global.Mesh", EnumInstanceType.EIT_Object, EnumObjectType.MOT_GLOBAL, uint.MaxValue, EnumResourceType.ERT_Error, -1, 0);
        }

        private void buttonX_FogColor_MouseDown(object sender, MouseEventArgs e)
        {
            // Image index 2 is shown while the button is pressed, 1 on mouse move and 0 after the
            // mouse leaves. Because MouseMove keeps firing, any movement while pressed switches
            // back to index 1.
            this.buttonX_FogColor.ImageIndex = 2;
        }

        private void buttonX_FogColor_MouseMove(object sender, MouseEventArgs e)
        {
            this.buttonX_FogColor.ImageIndex = 1;
        }

        private void buttonX_FogColor_MouseLeave(object sender, EventArgs e)
        {
            this.buttonX_FogColor.ImageIndex = 0;
        }

        #endregion

        #region ColorGrade

        private void checkBoxX1_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_bEnableToEngine)
                return;
            // The effect is switched on or off in the engine before the dependent inputs are
            // enabled or disabled to match.
            CommandHelper.EnablePostRender(EnumPostRender.EP_EFFECT_COLORGRADE, checkBoxX_ColorGrade.Checked);
            EnableColorGrade(checkBoxX_ColorGrade.Checked);
        }

        private void EnableColorGrade(bool bEnable)
        {
            this.doubleInput_CG_Brightness.Enabled = bEnable;
            this.doubleInput_CG_Contrast.Enabled = bEnable;
            this.doubleInput_CG_Saturation.Enabled = bEnable;
            this.button_LoadLut.Enabled = bEnable;
        }

        private void RefreshColorGradeParam(KPostRenderOption option)
        {
            try
            {
                checkBoxX_ColorGrade.Checked = option.bCurveCMYK;
                EnableColorGrade(checkBoxX_ColorGrade.Checked);

                // Float engine values are converted to decimal for the inputs. An exception,
                // including one thrown by an input control, is logged and ends the refresh.
                doubleInput_CG_Brightness.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.ColorGrade_Brightness).fValue;
                doubleInput_CG_Contrast.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.ColorGrade_Contrast).fValue;
                doubleInput_CG_Saturation.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.ColorGrade_Saturation).fValue;
            }
            catch (Exception e)
            {
                CommandHelper.WriteLog(e.Message + " <Stack>" + e.StackTrace);
            }
        }

        private void doubleInput_CG_Brightness_ValueChanged(object sender, EventArgs e)
        {
            if (!m_bEnableToEngine)
                return;
            KPostRenderParam param = new KPostRenderParam();
            // The decimal value is narrowed to float before sending, so very fine fractions can be
            // rounded.
            param.fValue = (float)doubleInput_CG_Brightness.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.ColorGrade_Brightness, param);
        }

        private void doubleInput_CG_Contrast_ValueChanged(object sender, EventArgs e)
        {
            if (!m_bEnableToEngine)
                return;
            KPostRenderParam param = new KPostRenderParam();
            param.fValue = (float)doubleInput_CG_Contrast.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.ColorGrade_Contrast, param);
        }

        private void doubleInput_CG_Saturation_ValueChanged(object sender, EventArgs e)
        {
            if (!m_bEnableToEngine)
                return;
            KPostRenderParam param = new KPostRenderParam();
            param.fValue = (float)doubleInput_CG_Saturation.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.ColorGrade_Saturation, param);
        }

        private void button_LoadLut_Click(object sender, EventArgs e)
        {
            string strLocation = string.Empty;
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                // A cancelled dialog returns before any memory is allocated or any parameter is
                // sent.
                if (DialogResult.OK != dlg.ShowDialog())
                    return;
                strLocation = dlg.FileName;
            }

            KPostRenderParam param = new KPostRenderParam();
            // The LUT path is marshalled the same way as the rename: Length*2 UTF-16 bytes, with
            // the char count in uValue. The buffer is freed right after the call returns.
            IntPtr pName = Marshal.AllocHGlobal(strLocation.Length * 2 + 4);
            Marshal.Copy(new UnicodeEncoding().GetBytes(strLocation), 0, pName, strLocation.Length * 2);
            param.uValue = (uint)strLocation.Length;
            param.pointer = pName;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.ColorGrade_Lut, param);
            Marshal.FreeHGlobal(pName);
        }



        #endregion

        #region FormClosing
        private void GlobalEditorParamPanel_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Unregisters this IView from PlotDataManager before the form goes away.
            PlotDataManager.Instance.RemoveView(this);
        }
        #endregion

        #region Setting
        private void button_SaveSetting_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = "PostRender File (*.ini)|*.ini";
                dlg.InitialDirectory = EditorLayer.SourcesDir;
                // FileName is cleared first, so a cancelled dialog leaves it empty. The empty
                // check, not the ignored ShowDialog result, is what detects a cancel.
                dlg.FileName = "";
                dlg.ShowDialog();
                if (dlg.FileName == "")
                    return;
                CommandHelper.SavePostRender(dlg.FileName);
            }
        }


        private void button_LoadSetting_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "PostRender File (*.ini)|*.ini";
                dlg.InitialDirectory = EditorLayer.SourcesDir;
                dlg.FileName = "";
                dlg.ShowDialog();
                if (dlg.FileName == "")
                    return;
                // Loading replaces the engine's post-render settings from the chosen file.
                // RefreshParam then runs after the dialog is disposed so every control shows the
                // loaded values. A cancel returns before either step.
                CommandHelper.LoadPostRender(dlg.FileName);
            }

            RefreshParam();
        }

        private void checkBoxXDOFTest_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_bEnableToEngine)
                return;
            // Sends the DOF test state to the editor as an editor property, not as a post-render
            // parameter.
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_DofTest, checkBoxXDOFTest.Checked);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Disposes the components container only on an explicit dispose, not during
            // finalization, then lets the base form release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
