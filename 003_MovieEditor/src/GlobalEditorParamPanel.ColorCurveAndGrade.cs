/*
 * Lets the user edit the engine's post-render colour settings: colour-curve types with their CMYK
 * sliders, colour grading, a LUT file, the depth-of-field test flag, and saving or loading the
 * whole setting as an .ini file. Every value goes through CommandHelper.GetPostRenderParam or
 * SetPostRenderParam using one KPostRenderParam carrier. For strings, the carrier holds an
 * unmanaged buffer of UTF-16 bytes that this code allocates and frees around each call. Most
 * handlers return early while m_bEnableToEngine is false, so controls can be set from engine
 * values without echoing them back. Changing the curve-type selection reloads the curve view and
 * re-reads the sliders from the engine.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using MovieEditor.DataLayer;


namespace MovieEditor
{
    public partial class GlobalEditorParamPanel : Form, IView
    {
        #region ColorCurve
        /// <summary>
        /// Fills the colour-curve controls from the engine; any exception is logged with its stack
        /// trace rather than shown.
        /// </summary>
        void RefreshColorCurvParam(KPostRenderOption option)
        {
            try
            {
                checkBoxX_ColorCurve.Checked = option.bCurveCMYK;
                // Enables or disables the curve controls to match the checkbox that was just set.
                EnableColorCurve(checkBoxX_ColorCurve.Checked);

                InitTypes();

                // The engine stores each CMYK factor as a float and the slider holds it times 100,
                // truncated: 0.35 gives 35, 0.349 gives 34.
                slider_CK.Value = (int)(100 * CommandHelper.GetPostRenderParam(EnumPostRenderParamType.ColorCurve_CMYK_KC).fValue);
                slider_MK.Value = (int)(100 * CommandHelper.GetPostRenderParam(EnumPostRenderParamType.ColorCurve_CMYK_KM).fValue);
                slider_YK.Value = (int)(100 * CommandHelper.GetPostRenderParam(EnumPostRenderParamType.ColorCurve_CMYK_KY).fValue);
                // The rename box starts hidden; button_rename_Click shows it only during a rename.
                textBox_RenameType.Visible = false;
            }
            catch (Exception ex)
            {
                CommandHelper.WriteLog(ex.Message + " <Stack>" + ex.StackTrace);
            }
        }
        //初始化曲线种类
        void InitTypes()
        {
            try
            {
                KPostRenderParam param = new KPostRenderParam();
                int nCount = CommandHelper.GetPostRenderParam(EnumPostRenderParamType.ColorCurve_Get_StypeCount).nValue;

                comboBoxEx_ColorStype.Items.Clear();
                for (int i = 0; i < nCount; i++)
                {

                // First call: a 4-byte buffer receives the name length of type i, measured in
                // characters.
                IntPtr pIntPtr = Marshal.AllocHGlobal(4);
                param.pointer = pIntPtr;
                param.nValue = i;
                CommandHelper.SetPostRenderParam(EnumPostRenderParamType.ColorCurve_Get_StypeName_CharCount, param);
                int[] CharCt = new int[1];
                Marshal.Copy(pIntPtr, CharCt, 0, 1);
                Marshal.FreeHGlobal(pIntPtr);

                // UTF-16 uses two bytes per character, so a 5-character name needs 10 bytes; 4
                // extra bytes are allocated beyond that.
                int lenth = CharCt[0] * 2;
                pIntPtr = Marshal.AllocHGlobal(lenth + 4);
                param.pointer = pIntPtr;
                // Second call: the engine writes the name into the larger buffer, and only the
                // character bytes are copied out before it is freed.
                CommandHelper.SetPostRenderParam(EnumPostRenderParamType.ColorCurve_Get_StypeName, param);
                byte[] buffer = new byte[lenth];
                Marshal.Copy(pIntPtr, buffer, 0, lenth);
                Marshal.FreeHGlobal(pIntPtr);
                UnicodeEncoding converter = new UnicodeEncoding();
                string StrTypeName = converter.GetString(buffer);
                comboBoxEx_ColorStype.Items.Add(StrTypeName);
                }

                // After the loop, the engine's active type is set to 0 and the combo selection
                // matches it, which fires SelectedIndexChanged.
                param.nValue = 0;
                CommandHelper.SetPostRenderParam(EnumPostRenderParamType.ColorCurve_ActiveStype, param);

                comboBoxEx_ColorStype.SelectedIndex = param.nValue;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// RedLineSwitch's return value sets the button colour: Transparent when it returns true,
        /// DimGray when false. The green and blue handlers below work the same way.
        /// </summary>
        private void button_Red_Click(object sender, EventArgs e)
        {
            if (m_FormColorCurve.RedLineSwitch())
            {
                button_Red.BackColor = System.Drawing.Color.Transparent;
            }
            else
            {
                button_Red.BackColor = System.Drawing.Color.DimGray;
            }
        }

        private void button_Green_Click(object sender, EventArgs e)
        {
            if (m_FormColorCurve.GreenLineSwitch())
            {
                button_Green.BackColor = System.Drawing.Color.Transparent;
            }
            else
            {
                button_Green.BackColor = System.Drawing.Color.DimGray;
            }
        }

        private void button_Blue_Click(object sender, EventArgs e)
        {
            if (m_FormColorCurve.BlueLineSwitch())
            {
                button_Blue.BackColor = System.Drawing.Color.Transparent;
            }
            else
            {
                button_Blue.BackColor = System.Drawing.Color.DimGray;
            }
        }

        /// <summary>
        /// Only the curve view's lines are reset; the CMYK sliders are left as they are.
        /// </summary>
        private void button_ResetCurve_Click(object sender, EventArgs e)
        {
            m_FormColorCurve.ResetLine();
        }
        
        /// <summary>
        /// Converts the slider back to the engine's scale: 35 becomes 0.35.
        /// </summary>
        private void slider_CK_ValueChanged(object sender, EventArgs e)
        {
            if (false == m_bEnableToEngine)
            {
                return;
            }

            KPostRenderParam param = new KPostRenderParam();
            param.fValue = 0.01f * slider_CK.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.ColorCurve_CMYK_KC, param);
        }

        private void slider_MK_ValueChanged(object sender, EventArgs e)
        {
            if (false == m_bEnableToEngine)
            {
                return;
            }

            KPostRenderParam param = new KPostRenderParam();
            param.fValue = 0.01f * slider_MK.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.ColorCurve_CMYK_KM, param);
        }

        private void slider_YK_ValueChanged(object sender, EventArgs e)
        {
            if (false == m_bEnableToEngine)
            {
                return;
            }

            KPostRenderParam param = new KPostRenderParam();
            param.fValue = 0.01f * slider_YK.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.ColorCurve_CMYK_KY, param);
        }

        /// <summary>
        /// Setting the slider to 0 fires slider_CK_ValueChanged, which sends 0 to the engine. The
        /// MK and YK reset buttons work the same way.
        /// </summary>
        private void button_ResetCK_Click(object sender, EventArgs e)
        {
            if (false == m_bEnableToEngine)
            {
                return;
            }

            slider_CK.Value = 0;
        }

        private void button_ResetMK_Click(object sender, EventArgs e)
        {
            if (false == m_bEnableToEngine)
            {
                return;
            }

            slider_MK.Value = 0;
        }

        private void button_ResetYK_Click(object sender, EventArgs e)
        {
            if (false == m_bEnableToEngine)
            {
                return;
            }

            slider_YK.Value = 0;
        }

        /// <summary>
        /// Two-click rename. The first click swaps the combo for a text box holding the current
        /// name. The second click writes the edited name back to both the combo and the engine.
        /// </summary>
        private void button_rename_Click(object sender, EventArgs e)
        {
            // With no type selected there is nothing to rename.
            if (comboBoxEx_ColorStype.SelectedIndex < 0)
            {
                return;
            }

            if (m_bColorCurveReame == false)
            {
                comboBoxEx_ColorStype.Visible = false;
                textBox_RenameType.Visible = true;
                // m_bColorCurveReame records that the next click should commit the rename, and the
                // button caption changes to show that.
                textBox_RenameType.Text = new string(comboBoxEx_ColorStype.SelectedItem.ToString().ToCharArray());
                m_bColorCurveReame = true;
                button_rename.Text = "确定";
                return;
            }
            
            comboBoxEx_ColorStype.Visible = true;
            textBox_RenameType.Visible = false;
            textBox_RenameType.Focus();
            if (textBox_RenameType.Text != null)
            {
                int nCurIndex = comboBoxEx_ColorStype.SelectedIndex;
                // The item is replaced at the same index so list positions stay aligned with the
                // engine's type indices.
                comboBoxEx_ColorStype.Items.RemoveAt(nCurIndex); //移除当前的
                comboBoxEx_ColorStype.Items.Insert(nCurIndex, textBox_RenameType.Text); //添加改名之后的
                // Reselecting the index fires SelectedIndexChanged, which reloads that type's
                // curve and sliders.
                comboBoxEx_ColorStype.SelectedIndex = nCurIndex;
                KPostRenderParam exParam = new KPostRenderParam();

                // The name is sent as UTF-16 bytes with no terminator copied. uValue carries the
                // character count and nValue the type index.
                IntPtr pIntPtr = Marshal.AllocHGlobal(textBox_RenameType.Text.Length * 2 + 4);
                byte[] temp_bytes = new byte[textBox_RenameType.Text.Length * 2];
                UnicodeEncoding converter = new UnicodeEncoding();
                temp_bytes = converter.GetBytes(textBox_RenameType.Text);
                Marshal.Copy(temp_bytes, 0, pIntPtr, textBox_RenameType.Text.Length * 2);
                exParam.uValue = (uint)textBox_RenameType.Text.Length;
                exParam.nValue = nCurIndex;
                exParam.pointer = pIntPtr;
                CommandHelper.SetPostRenderParam(EnumPostRenderParamType.ColorCurve_Set_StypeName, exParam);

                Marshal.FreeHGlobal(pIntPtr);
            }
            // The panel returns to its normal state whether or not the name was sent.
            m_bColorCurveReame = false;
            button_rename.Text = "重命名";

        }

        /// <summary>
        /// Loads the selected type into the curve view and makes it active in the engine. The
        /// sliders are then refreshed, because their values belong to the active type.
        /// </summary>
        private void comboBoxEx_ColorStype_SelectedIndexChanged(object sender, EventArgs e)
        {
            KPostRenderParam exParam = new KPostRenderParam();
            m_FormColorCurve.LoadFromType(comboBoxEx_ColorStype.SelectedIndex);

            exParam.nValue = comboBoxEx_ColorStype.SelectedIndex;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.ColorCurve_ActiveStype, exParam);
           
            // Setting each slider fires its ValueChanged handler, which writes the truncated value
            // back to the engine when m_bEnableToEngine is true.
            slider_CK.Value = (int)(100 * CommandHelper.GetPostRenderParam(EnumPostRenderParamType.ColorCurve_CMYK_KC).fValue);
            slider_MK.Value = (int)(100 * CommandHelper.GetPostRenderParam(EnumPostRenderParamType.ColorCurve_CMYK_KM).fValue);
            slider_YK.Value = (int)(100 * CommandHelper.GetPostRenderParam(EnumPostRenderParamType.ColorCurve_CMYK_KY).fValue);
        }

     
        /// <summary>
        /// The engine clones the active type. The combo gets a matching entry with the same name at
        /// the end, and selecting it makes that index active.
        /// </summary>
        private void button_copy_Click(object sender, EventArgs e)
        {
            KPostRenderParam param = new KPostRenderParam();
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.ColorCurve_Set_CloneActiveStype, param);

            String strName = comboBoxEx_ColorStype.SelectedItem.ToString();
            int nIndex = comboBoxEx_ColorStype.Items.Add(strName);
            comboBoxEx_ColorStype.SelectedIndex = nIndex;
        }

        /// <summary>
        /// The engine deletes its active type and the combo drops the same index. The selection
        /// then follows whatever index the engine reports as active afterwards.
        /// </summary>
        private void button_delete_Click(object sender, EventArgs e)
        {
            int nIndex = comboBoxEx_ColorStype.SelectedIndex;
            KPostRenderParam param = new KPostRenderParam();
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.ColorCurve_Set_DelActiveStype, param);
            comboBoxEx_ColorStype.Items.RemoveAt(nIndex);
            param = CommandHelper.GetPostRenderParam(EnumPostRenderParamType.ColorCurve_ActiveStype);
            int nActiveIndex = param.nValue;
            comboBoxEx_ColorStype.SelectedIndex = nActiveIndex;
            // LoadFromType is called directly so the curve view reloads even when setting
            // SelectedIndex raises no change event.
            m_FormColorCurve.LoadFromType(nActiveIndex);
        }
#endregion
        /// <summary>
        /// Fills the colour-grade checkbox and number inputs from the engine; exceptions are
        /// logged, as in RefreshColorCurvParam.
        /// </summary>
        private void RefreshColorGradeParam(KPostRenderOption option)
        {
            try
            {
                checkBoxX_ColorGrade.Checked = option.bCurveCMYK;
                EnableColorGrade(checkBoxX_ColorGrade.Checked);


                // Engine floats are cast to decimal for the inputs, and the ValueChanged handlers
                // cast them back to float.
                doubleInput_CG_Brightness.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.ColorGrade_Brightness).fValue;
                doubleInput_CG_Contrast.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.ColorGrade_Contrast).fValue;
                doubleInput_CG_Saturation.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.ColorGrade_Saturation).fValue;
            }
            catch (Exception ex)
            {
                CommandHelper.WriteLog(ex.Message + " <Stack>" + ex.StackTrace);
            }
        }
        private void buttonX_GlobalSFX_Click(object sender, EventArgs e)
        {
            //加载场景
            string szMeshFile = "data\\editor\\MovieModel\\Global.Mesh";
            // Loads the global scene mesh into the editor's hand as a global-type object.
            CommandHelper.LoadObjInHand(szMeshFile, EnumInstanceType.EIT_Object, EnumObjectType.MOT_GLOBAL, uint.MaxValue, EnumResourceType.ERT_Error, -1);
        }

        private void buttonX_FogColor_MouseDown(object sender, MouseEventArgs e)
        {
            // The fog-colour button uses image index 2 while pressed, 1 while the mouse moves over
            // it, and 0 after the mouse leaves.
            buttonX_FogColor.ImageIndex = 2;
        }

        private void buttonX_FogColor_MouseMove(object sender, MouseEventArgs e)
        {
            buttonX_FogColor.ImageIndex = 1;
        }

        private void buttonX_FogColor_MouseLeave(object sender, EventArgs e)
        {
            buttonX_FogColor.ImageIndex = 0;
        }

        /// <summary>
        /// Turns the colour-grade post effect on or off in the engine, then matches the grade
        /// controls to the checkbox.
        /// </summary>
        private void checkBoxX1_CheckedChanged(object sender, EventArgs e)
        {
            if (false == m_bEnableToEngine)
            {
                return;
            }

            CommandHelper.EnablePostRender(EnumPostRender.EP_EFFECT_COLORGRADE, checkBoxX_ColorGrade.Checked);
            EnableColorGrade(checkBoxX_ColorGrade.Checked);
        }
        /// <summary>
        /// Enables or disables all four grade controls together, including the LUT button.
        /// </summary>
        private void EnableColorGrade(bool bEnable)
        {
            this.doubleInput_CG_Brightness.Enabled = bEnable;
            this.doubleInput_CG_Contrast.Enabled = bEnable;
            this.doubleInput_CG_Saturation.Enabled = bEnable;
            this.button_LoadLut.Enabled = bEnable;
        }



        private void doubleInput_CG_Brightness_ValueChanged(object sender, EventArgs e)
        {
            if (false == m_bEnableToEngine)
            {
                return;
            }

            KPostRenderParam param = new KPostRenderParam();
            param.fValue = (float)doubleInput_CG_Brightness.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.ColorGrade_Brightness, param);
        }

        private void doubleInput_CG_Contrast_ValueChanged(object sender, EventArgs e)
        {
            if (false == m_bEnableToEngine)
            {
                return;
            }

            KPostRenderParam param = new KPostRenderParam();
            param.fValue = (float)doubleInput_CG_Contrast.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.ColorGrade_Contrast, param);
        }

        private void doubleInput_CG_Saturation_ValueChanged(object sender, EventArgs e)
        {
            if (false == m_bEnableToEngine)
            {
                return;
            }

            KPostRenderParam param = new KPostRenderParam();
            param.fValue = (float)doubleInput_CG_Saturation.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.ColorGrade_Saturation, param);
        }

        /// <summary>
        /// Sends a chosen LUT file path to the engine; cancelling the dialog sends nothing.
        /// </summary>
        private void button_LoadLut_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog OpenFile = new System.Windows.Forms.OpenFileDialog();
            DialogResult result = OpenFile.ShowDialog(); // 显示对话框
            if (DialogResult.OK == result)
            {
                var strFileName = OpenFile.FileName;
                KPostRenderParam param = new KPostRenderParam();
                // The path goes across as UTF-16 bytes with uValue holding its character count,
                // the same layout as the rename. The buffer is freed right after the call.
                IntPtr pIntPtr = Marshal.AllocHGlobal(strFileName.Length * 2 + 4);
                byte[] temp_bytes = new byte[strFileName.Length * 2];
                UnicodeEncoding converter = new UnicodeEncoding();
                temp_bytes = converter.GetBytes(strFileName);
                Marshal.Copy(temp_bytes, 0, pIntPtr, strFileName.Length * 2);
                param.uValue = (uint)strFileName.Length;
                param.pointer = pIntPtr;
                CommandHelper.SetPostRenderParam(EnumPostRenderParamType.ColorGrade_Lut, param);

                Marshal.FreeHGlobal(pIntPtr);
            }
            
        }
        /// <summary>
        /// Unregisters this view from PlotDataManager so it is not used after the form closes.
        /// </summary>
        private void GlobalEditorParamPanel_FormClosing(object sender, FormClosingEventArgs e)
        {
            PlotDataManager.Instance.RemoveView(this);
        }

        private void button_SaveSetting_Click(object sender, EventArgs e)
        {
            SaveFileDialog save = new SaveFileDialog();
            save.Filter = "PostRender File (*.ini)|*.ini";
            save.InitialDirectory = EditorLayer.SourcesDir;
            save.FileName = "";
            save.ShowDialog();
            // An empty file name after the dialog means it was cancelled.
            if (save.FileName == "")
            {
                return;
            }

            CommandHelper.SavePostRender(save.FileName);
        }

        private void button_LoadSetting_Click(object sender, EventArgs e)
        {
            OpenFileDialog open = new OpenFileDialog();
            open.Filter = "PostRender File (*.ini)|*.ini";
            open.InitialDirectory = EditorLayer.SourcesDir;
            open.FileName = "";
            open.ShowDialog();
            if (open.FileName == "")
            {
                return;
            }

            CommandHelper.LoadPostRender(open.FileName);
            // After loading, the panel re-reads its parameters so the controls show the loaded
            // settings.
            RefreshParam();
        }

        /// <summary>
        /// Pushes the depth-of-field test checkbox state to the editor properties.
        /// </summary>
        private void checkBoxXDOFTest_CheckedChanged(object sender, EventArgs e)
        {
            if (false == m_bEnableToEngine)
            {
                return;
            }

            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_DofTest, checkBoxXDOFTest.Checked);
        }

        /// <summary>
        /// Disposes the designer components before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
