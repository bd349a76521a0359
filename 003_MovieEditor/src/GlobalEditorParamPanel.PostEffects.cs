/*
 * Connects the post-render effect controls on this panel to engine settings through CommandHelper.
 * The effects are shock wave, HSI, motion blur, detail, god ray, SSAO, depth of field, HDR and
 * color curve. For each effect, a Refresh method copies the on/off flag from a KPostRenderOption
 * and each parameter from GetPostRenderParam into the controls. An Enable method greys out the
 * dependent inputs, and change handlers write edits back with SetPostRenderParam or
 * EnablePostRender. Most handlers return early while m_bEnableToEngine is false, so controls can
 * be filled without echoing values back to the engine. Depth of field instead uses m_bDofToEngine
 * for engine writes and m_bDofSetFromControl to keep each slider and its numeric box in step
 * without loops.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using MovieEditor.DataLayer;

namespace MovieEditor
{
    public partial class GlobalEditorParamPanel : Form, IView
    {

        #region Render 布光


#region ShockWare
        /// <summary>
        /// Reads the shock wave flag and power into the controls, then enables the power input to
        /// match the flag.
        /// </summary>
        private void RefreshShockWareParam(KPostRenderOption option)
        {
            try
            {
                checkBoxX_ShockWare.Checked = option.bShockWave;
                // Passes the checkbox state just assigned, so the dependent inputs always match
                // what the box shows.
                EnableShockWare(checkBoxX_ShockWare.Checked);

                // The engine stores the power as a float in fValue. Casting a NaN or infinite
                // float to decimal throws OverflowException, which the catch below logs.
                doubleInput_Power.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.ShockWare_Power).fValue;
                

            }
            catch (Exception ex)
            {
                // Any failure is logged with its stack trace and swallowed, so the panel stays
                // usable. Controls assigned before the failure keep their new values, and later
                // ones keep their old values.
                CommandHelper.WriteLog(ex.Message + " <Stack>" + ex.StackTrace);
            }
        }


        /// <summary>
        /// Sends the edited power to the engine in a fresh KPostRenderParam with only fValue
        /// filled. The decimal-to-float cast rounds to the nearest float, so 0.1 is sent as the
        /// closest single-precision value.
        /// </summary>
        private void doubleInput_Power_ValueChanged(object sender, EventArgs e)
        {
            // This guard is off while the panel is being filled from engine data, so programmatic
            // changes are not written back.
            if (!m_bEnableToEngine)
                return;
            KPostRenderParam param = new KPostRenderParam();
            param.fValue = (float)doubleInput_Power.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.ShockWare_Power, param);
        }

#endregion


#region HSI

        /// <summary>
        /// Switches the HSI effect in the engine first, then enables or disables its six inputs to
        /// match.
        /// </summary>
        private void checkBoxX_HSI_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_bEnableToEngine)
                return;
            CommandHelper.EnablePostRender(EnumPostRender.EP_EFFECT_HSI, checkBoxX_HSI.Checked);
            EnableHSI(checkBoxX_HSI.Checked);
        }

        /// <summary>
        /// Only toggles Enabled and leaves values alone, so the inputs keep their last values while
        /// greyed out and show them again when re-enabled.
        /// </summary>
        private void EnableHSI(bool bEnable)
        {
            doubleInput_HueScale.Enabled = bEnable;
            doubleInput_HueBias.Enabled = bEnable;

            doubleInput_SaturationScale.Enabled = bEnable;
            doubleInput_SaturationBias.Enabled = bEnable;

            doubleInput_IntensityScale.Enabled = bEnable;
            doubleInput_IntensityBias.Enabled = bEnable;
        }

        /// <summary>
        /// Fills the HSI checkbox and its scale/bias pairs for hue, saturation and intensity. If
        /// one read or assignment throws, the inputs after it are left unchanged.
        /// </summary>
        private void RefreshHSIParam(KPostRenderOption option)
        {
            try
            {
                checkBoxX_HSI.Checked = option.bHSI;
                EnableHSI(checkBoxX_HSI.Checked);

                // Each parameter is fetched on its own by its EnumPostRenderParamType key and read
                // from fValue.
                doubleInput_HueScale.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.HSI_HueScale).fValue;
                doubleInput_HueBias.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.HSI_HueBias).fValue;

                doubleInput_SaturationScale.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.HSI_SaturationScale).fValue;
                doubleInput_SaturationBias.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.HSI_SaturationBias).fValue;

                doubleInput_IntensityScale.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.HSI_IntensityScale).fValue;
                doubleInput_IntensityBias.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.HSI_IntensityBias).fValue;
            }
            catch (Exception ex)
            {
                CommandHelper.WriteLog(ex.Message + " <Stack>" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Each HSI handler below follows the same pattern: it checks the guard, wraps the value as
        /// a float, and sends it under its own key.
        /// </summary>
        private void doubleInput_HueScale_ValueChanged(object sender, EventArgs e)
        {
            if (!m_bEnableToEngine)
                return;
            KPostRenderParam param = new KPostRenderParam();
            param.fValue = (float)doubleInput_HueScale.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.HSI_HueScale, param);
        }

        private void doubleInput_HueBias_ValueChanged(object sender, EventArgs e)
        {
            if (!m_bEnableToEngine)
                return;
            KPostRenderParam param = new KPostRenderParam();
            param.fValue = (float)doubleInput_HueBias.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.HSI_HueBias, param);
        }

        private void doubleInput_SaturationScale_ValueChanged(object sender, EventArgs e)
        {
            if (!m_bEnableToEngine)
                return;
            KPostRenderParam param = new KPostRenderParam();
            param.fValue = (float)doubleInput_SaturationScale.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.HSI_SaturationScale, param);
        }

        private void doubleInput_SaturationBias_ValueChanged(object sender, EventArgs e)
        {
            if (!m_bEnableToEngine)
                return;
            KPostRenderParam param = new KPostRenderParam();
            param.fValue = (float)doubleInput_SaturationBias.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.HSI_SaturationBias, param);
        }

        private void doubleInput_IntensityScale_ValueChanged(object sender, EventArgs e)
        {
            if (!m_bEnableToEngine)
                return;
            KPostRenderParam param = new KPostRenderParam();
            param.fValue = (float)doubleInput_IntensityScale.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.HSI_IntensityScale, param);
        }

        private void doubleInput_IntensityBias_ValueChanged(object sender, EventArgs e)
        {
            if (!m_bEnableToEngine)
                return;
            KPostRenderParam param = new KPostRenderParam();
            param.fValue = (float)doubleInput_IntensityBias.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.HSI_IntensityBias, param);
        }
#endregion


#region MotionBlur

        /// <summary>
        /// Motion blur has no parameter inputs, so this handler only switches the effect in the
        /// engine and calls no Enable method.
        /// </summary>
        private void checkBoxX_MotionBlur_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_bEnableToEngine)
                return;
            CommandHelper.EnablePostRender(EnumPostRender.EP_EFFECT_MOTIONBLUE, checkBoxX_MotionBlur.Checked);
        }

        /// <summary>
        /// Only the checkbox is refreshed, because no motion blur parameters are read here.
        /// </summary>
        private void RefreshMotionBlurParam(KPostRenderOption option)
        {
            try
            {
                checkBoxX_MotionBlur.Checked = option.bMotionBlur;
            }
            catch (Exception ex)
            {
                CommandHelper.WriteLog(ex.Message + " <Stack>" + ex.StackTrace);
            }
        }

#endregion


#region Detail

        /// <summary>
        /// Switches the detail effect in the engine, then toggles its detail power, blur power and
        /// blur distance inputs.
        /// </summary>
        private void checkBoxX_Detail_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_bEnableToEngine)
                return;
            CommandHelper.EnablePostRender(EnumPostRender.EP_EFFECT_DETAIL, checkBoxX_Detail.Checked);
            EnableDetail(checkBoxX_Detail.Checked);
        }

        private void EnableDetail(bool bEnable)
        {
            doubleInput_DetailPower.Enabled = bEnable;
            doubleInput_BlurPower.Enabled = bEnable;
            doubleInput_BlurDistance.Enabled = bEnable;
        }

        /// <summary>
        /// Restores the detail flag and its three float parameters. Any exception is logged and
        /// skips the remaining assignments.
        /// </summary>
        private void RefreshDetailParam(KPostRenderOption option)
        {
            try
            {
                checkBoxX_Detail.Checked = option.bDetail;
                EnableDetail(checkBoxX_Detail.Checked);

                doubleInput_DetailPower.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.Detail_DetailPower).fValue;
                doubleInput_BlurPower.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.Detail_BlurPower).fValue;
                doubleInput_BlurDistance.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.Detail_BlurDistance).fValue;
            }
            catch (Exception ex)
            {
                CommandHelper.WriteLog(ex.Message + " <Stack>" + ex.StackTrace);
            }
        }

        /// <summary>
        /// The detail handlers send float values the same way as the HSI handlers, each under its
        /// own Detail_ key.
        /// </summary>
        private void doubleInput_DetailPower_ValueChanged(object sender, EventArgs e)
        {
            if (!m_bEnableToEngine)
                return;
            KPostRenderParam param = new KPostRenderParam();
            param.fValue = (float)doubleInput_DetailPower.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.Detail_DetailPower, param);
        }

        private void doubleInput_BlurPower_ValueChanged(object sender, EventArgs e)
        {
            if (!m_bEnableToEngine)
                return;
            KPostRenderParam param = new KPostRenderParam();
            param.fValue = (float)doubleInput_BlurPower.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.Detail_BlurPower, param);
        }

        private void doubleInput_BlurDistance_ValueChanged(object sender, EventArgs e)
        {
            if (!m_bEnableToEngine)
                return;
            KPostRenderParam param = new KPostRenderParam();
            param.fValue = (float)doubleInput_BlurDistance.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.Detail_BlurDistance, param);
        }

#endregion

#region GodRay

        /// <summary>
        /// Switches the god ray effect in the engine, then toggles its six parameter inputs.
        /// </summary>
        private void checkBoxX_GodRay_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_bEnableToEngine)
                return;
            CommandHelper.EnablePostRender(EnumPostRender.EP_EFFECT_GODRAY, checkBoxX_GodRay.Checked);
            EnableGodRay(checkBoxX_GodRay.Checked);
        }

        private void EnableGodRay(bool bEnable)
        {
            integerInput_SampleNum.Enabled = bEnable;
            doubleInput_Density.Enabled = bEnable;
            doubleInput_Weight.Enabled = bEnable;
            doubleInput_Decay.Enabled = bEnable;
            doubleInput_Exposure.Enabled = bEnable;
            doubleInput_Angle.Enabled = bEnable;
        }

        /// <summary>
        /// Restores the god ray flag and parameters. The sample count is the one integer here and
        /// is read from nValue; the others come from fValue.
        /// </summary>
        private void RefreshGodRayParam(KPostRenderOption option)
        {
            try
            {
                checkBoxX_GodRay.Checked = option.bGodRay;
                EnableGodRay(checkBoxX_GodRay.Checked);

                // Stored and read as an integer, so no decimal conversion is needed for this
                // input.
                integerInput_SampleNum.Value = CommandHelper.GetPostRenderParam(EnumPostRenderParamType.GodRay_SampleNum).nValue;
                doubleInput_Density.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.GodRay_Density).fValue;
                doubleInput_Weight.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.GodRay_Weight).fValue;
                doubleInput_Decay.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.GodRay_Decay).fValue;
                doubleInput_Exposure.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.GodRay_Exposure).fValue;
                doubleInput_Angle.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.GodRay_Angle).fValue;
            }
            catch (Exception ex)
            {
                CommandHelper.WriteLog(ex.Message + " <Stack>" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Uses the nValue slot rather than fValue, matching how RefreshGodRayParam reads
        /// GodRay_SampleNum back.
        /// </summary>
        private void integerInput_SampleNum_ValueChanged(object sender, EventArgs e)
        {
            if (!m_bEnableToEngine)
                return;
            KPostRenderParam param = new KPostRenderParam();
            param.nValue = (int)integerInput_SampleNum.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.GodRay_SampleNum, param);
        }

        private void doubleInput_Density_ValueChanged(object sender, EventArgs e)
        {
            if (!m_bEnableToEngine)
                return;
            KPostRenderParam param = new KPostRenderParam();
            param.fValue = (float)doubleInput_Density.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.GodRay_Density, param);
        }

        private void doubleInput_Weight_ValueChanged(object sender, EventArgs e)
        {
            if (!m_bEnableToEngine)
                return;
            KPostRenderParam param = new KPostRenderParam();
            param.fValue = (float)doubleInput_Weight.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.GodRay_Weight, param);
        }

        private void doubleInput_Decay_ValueChanged(object sender, EventArgs e)
        {
            if (!m_bEnableToEngine)
                return;
            KPostRenderParam param = new KPostRenderParam();
            param.fValue = (float)doubleInput_Decay.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.GodRay_Decay, param);
        }

        private void doubleInput_Exposure_ValueChanged(object sender, EventArgs e)
        {
            if (!m_bEnableToEngine)
                return;
            KPostRenderParam param = new KPostRenderParam();
            param.fValue = (float)doubleInput_Exposure.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.GodRay_Exposure, param);
        }

        private void doubleInput_Angle_ValueChanged(object sender, EventArgs e)
        {
            if (!m_bEnableToEngine)
                return;
            KPostRenderParam param = new KPostRenderParam();
            param.fValue = (float)doubleInput_Angle.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.GodRay_Angle, param);
        }


#endregion

#region SSAO

        /// <summary>
        /// Switches SSAO in the engine, then toggles its level, sample radius, darkening factor and
        /// blur weight inputs.
        /// </summary>
        private void checkBoxX_SSAO_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_bEnableToEngine)
                return;
            CommandHelper.EnablePostRender(EnumPostRender.EP_EFFECT_SSAO, checkBoxX_SSAO.Checked);
            EnableSSAO(checkBoxX_SSAO.Checked);
        }

        private void EnableSSAO(bool bEnable)
        {
            integerInput_Level.Enabled = bEnable;
            doubleInput_SampleRadius.Enabled = bEnable;
            doubleInput_DarkFact.Enabled = bEnable;
            doubleInput_BlurWeight.Enabled = bEnable;
        }

        /// <summary>
        /// Restores SSAO settings. The level is an integer read from nValue, and the other three
        /// are floats.
        /// </summary>
        private void RefreshSSAOParam(KPostRenderOption option)
        {
            try
            {
                checkBoxX_SSAO.Checked = option.bSSAO;
                EnableSSAO(checkBoxX_SSAO.Checked);

                integerInput_Level.Value = CommandHelper.GetPostRenderParam(EnumPostRenderParamType.SSAO_Level).nValue;
                doubleInput_SampleRadius.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.SSAO_SampRadius).fValue;
                doubleInput_DarkFact.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.SSAO_DarkFact).fValue;
                doubleInput_BlurWeight.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.SSAO_BlurWeight).fValue;
            }
            catch (Exception ex)
            {
                CommandHelper.WriteLog(ex.Message + " <Stack>" + ex.StackTrace);
            }
        }

        /// <summary>
        /// Sends the SSAO level through nValue, matching the integer read in RefreshSSAOParam.
        /// </summary>
        private void integerInput_Level_ValueChanged(object sender, EventArgs e)
        {
            if (!m_bEnableToEngine)
                return;
            KPostRenderParam param = new KPostRenderParam();
            param.nValue = (int)integerInput_Level.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.SSAO_Level, param);
        }

        private void doubleInput_SampleRadius_ValueChanged(object sender, EventArgs e)
        {
            if (!m_bEnableToEngine)
                return;
            KPostRenderParam param = new KPostRenderParam();
            param.fValue = (float)doubleInput_SampleRadius.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.SSAO_SampRadius, param);
        }

        private void doubleInput_DarkFact_ValueChanged(object sender, EventArgs e)
        {
            if (!m_bEnableToEngine)
                return;
            KPostRenderParam param = new KPostRenderParam();
            param.fValue = (float)doubleInput_DarkFact.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.SSAO_DarkFact, param);
        }

        private void doubleInput_BlurWeight_ValueChanged(object sender, EventArgs e)
        {
            if (!m_bEnableToEngine)
                return;
            KPostRenderParam param = new KPostRenderParam();
            param.fValue = (float)doubleInput_BlurWeight.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.SSAO_BlurWeight, param);
        }

#endregion

#region DOF

        /// <summary>
        /// Switches depth of field in the engine, then recomputes which DOF controls are enabled.
        /// </summary>
        private void checkBoxX_DOF_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_bEnableToEngine)
                return;
            CommandHelper.EnablePostRender(EnumPostRender.EP_EFFECT_DOF, checkBoxX_DOF.Checked);
            EnableDOF(checkBoxX_DOF.Checked);
        }

        /// <summary>
        /// Uses two levels of gating. The UseParam and test checkboxes follow bEnable, while the
        /// three slider/number pairs follow only UseParam's Checked state. For example, with DOF
        /// off but UseParam still checked, the pairs stay enabled even though UseParam itself is
        /// disabled.
        /// </summary>
        private void EnableDOF(bool bEnable)
        {
            checkBoxX_DOF_UseParam.Enabled = bEnable;
            slider_DOF_Dis.Enabled = checkBoxX_DOF_UseParam.Checked;
            slider_DOF_Far.Enabled = checkBoxX_DOF_UseParam.Checked;
            slider_DOF_Near.Enabled = checkBoxX_DOF_UseParam.Checked;

            numericUpDown_DOF_Dis.Enabled = checkBoxX_DOF_UseParam.Checked;
            numericUpDown_DOF_Far.Enabled = checkBoxX_DOF_UseParam.Checked;
            numericUpDown_DOF_Near.Enabled = checkBoxX_DOF_UseParam.Checked;
            checkBoxXDOFTest.Enabled = bEnable;
        }

        /// <summary>
        /// Restores DOF state. Both checkboxes are set before EnableDOF runs, and the three
        /// distances are loaded only when checkBoxX_PostRender is checked.
        /// </summary>
        private void RefreshDOFParam(KPostRenderOption option)
        {
            try
            {
                checkBoxX_DOF.Checked = option.bDOF;

                // The mapping is inverted: engine 0 means the box is checked, and any other value
                // leaves it unchecked. The UseParam handler below writes the same mapping back.
                checkBoxX_DOF_UseParam.Checked = CommandHelper.GetPostRenderParam(EnumPostRenderParamType.DOF_UseCameraParam).nValue == 0;
                // Runs after UseParam is set, so the slider and number enables read its fresh
                // state.
                EnableDOF(checkBoxX_DOF.Checked);

                // Cleared so that, when the numeric assignments below raise ValueChanged, the
                // numeric handlers pass the new values on to the sliders.
                m_bDofSetFromControl = false;
                if (checkBoxX_PostRender.Checked)
                {
                    // These floats are cast to decimal, so a NaN or infinite engine value throws
                    // OverflowException and is logged by the catch.
                    decimal fDis = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.DOF_Dis).fValue;
                    decimal fFar = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.DOF_Far).fValue;
                    decimal fNear = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.DOF_Near).fValue;

                    // Engine values outside the control's range are skipped instead of assigned,
                    // so the box keeps its current value. Dis and Near must lie strictly inside
                    // the range, and Far may equal its Minimum. With a range of 1 to 100, a Dis of
                    // 1 or 100 is skipped and 50 is accepted. Dis is checked against its range as
                    // it stands before Far and Near are applied here.
                    if (fDis > numericUpDown_DOF_Dis.Minimum && fDis < numericUpDown_DOF_Dis.Maximum)
                    {
                        numericUpDown_DOF_Dis.Value = fDis;
                    }
                    if (fFar >= numericUpDown_DOF_Far.Minimum && fFar < numericUpDown_DOF_Far.Maximum)
                    {
                        numericUpDown_DOF_Far.Value = fFar;
                    }
                    if (fNear > numericUpDown_DOF_Near.Minimum && fNear < numericUpDown_DOF_Near.Maximum)
                    {
                        numericUpDown_DOF_Near.Value = fNear;
                    }
                }
            }
            catch (Exception ex)
            {
                CommandHelper.WriteLog(ex.Message + " <Stack>" + ex.StackTrace);
            }
            
        }

        /// <summary>
        /// Writes the inverted UseParam flag to the engine, then re-runs EnableDOF so the distance
        /// pairs follow the new state.
        /// </summary>
        private void checkBoxX_DOF_UseParam_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_bEnableToEngine)
                return;
            KPostRenderParam param = new KPostRenderParam();
            // Checked is sent as 0 and unchecked as 1, matching the read in RefreshDOFParam.
            param.nValue = checkBoxX_DOF_UseParam.Checked ? 0 : 1;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.DOF_UseCameraParam, param);
            EnableDOF(checkBoxX_DOF.Checked);
        }

        //slider_DOF_Dis
        private void slider_DOF_Dis_ValueChanged(object sender, EventArgs e)
        {
            // Handles a slider move. It skips repeated values, optionally sends the distance to
            // the engine, and mirrors the value into the numeric box.
            int nValue = slider_DOF_Dis.Value;
            // The last-seen value filters out events that carry no change, such as the echo raised
            // when the numeric box sets the slider to the value it already holds.
            if (m_nSliderOldValue_DOF_Dis == nValue)
                return;
            m_nSliderOldValue_DOF_Dis = nValue;

            // Gated by m_bDofToEngine rather than m_bEnableToEngine. Distances come from the
            // integer slider, so 42 is sent as 42.0f and fractions are never sent.
            if (m_bDofToEngine)
            {
                KPostRenderParam param = new KPostRenderParam();
                param.fValue = nValue;
                CommandHelper.SetPostRenderParam(EnumPostRenderParamType.DOF_Dis, param);
            }
            
            // Raising the flag makes numericUpDown_DOF_Dis_ValueChanged return at once, so it does
            // not write the slider back while the slider handler is still running.
            m_bDofSetFromControl = true;
            numericUpDown_DOF_Dis.Value = slider_DOF_Dis.Value;
            m_bDofSetFromControl = false;
        }
        /// <summary>
        /// Copies a typed value into the slider. The int cast truncates, so 12.7 becomes 12. When
        /// the slider raises ValueChanged, its handler sends 12 and sets the number box back to 12
        /// under the flag, so the box snaps to the whole value.
        /// </summary>
        private void numericUpDown_DOF_Dis_ValueChanged(object sender, EventArgs e)
        {
            if (m_bDofSetFromControl)
                return;
            m_bDofSetFromControl = true;
            slider_DOF_Dis.Value = (int)numericUpDown_DOF_Dis.Value;
            m_bDofSetFromControl = false;
        }

        //slider_DOF_Far
        private void slider_DOF_Far_ValueChanged(object sender, EventArgs e)
        {
            // Handles a far-distance move the same way as the distance slider, then tightens the
            // ranges that depend on Far.
            int nValue = slider_DOF_Far.Value;
            if (m_nSliderOldValue_DOF_Far == nValue)
                return;
            m_nSliderOldValue_DOF_Far = nValue;

            if (m_bDofToEngine)
            {
                KPostRenderParam param = new KPostRenderParam();
                param.fValue = nValue;
                CommandHelper.SetPostRenderParam(EnumPostRenderParamType.DOF_Far, param);
            }

            m_bDofSetFromControl = true;
            numericUpDown_DOF_Far.Value = slider_DOF_Far.Value;
            m_bDofSetFromControl = false;
            // Runs before SetDofDisRange, because lowering Near's maximum can clamp the Near
            // number box. SetDofDisRange must then read the clamped Near value.
            SetDofNearMax();
            SetDofDisRange();
        }
        private void numericUpDown_DOF_Far_ValueChanged(object sender, EventArgs e)
        {
            if (m_bDofSetFromControl)
                return;
            m_bDofSetFromControl = true;
            slider_DOF_Far.Value = (int)numericUpDown_DOF_Far.Value;
            m_bDofSetFromControl = false;
        }


        //slider_DOF_Near
        private void slider_DOF_Near_ValueChanged(object sender, EventArgs e)
        {
            // Handles a near-distance move. Only the distance range depends on Near, so just
            // SetDofDisRange follows.
            int nValue = slider_DOF_Near.Value;
            if (m_nSliderOldValue_DOF_Near == nValue)
                return;
            m_nSliderOldValue_DOF_Near = nValue;

            if (m_bDofToEngine)
            {
                KPostRenderParam param = new KPostRenderParam();
                param.fValue = nValue;
                CommandHelper.SetPostRenderParam(EnumPostRenderParamType.DOF_Near, param);
            }
            
            m_bDofSetFromControl = true;
            numericUpDown_DOF_Near.Value = slider_DOF_Near.Value;
            m_bDofSetFromControl = false;
            SetDofDisRange();
        }
        /// <summary>
        /// Mirrors the far and near numeric handlers: typed values are truncated into the slider
        /// under the re-entry flag.
        /// </summary>
        private void numericUpDown_DOF_Near_ValueChanged(object sender, EventArgs e)
        {
            if (m_bDofSetFromControl)
                return;
            m_bDofSetFromControl = true;
            slider_DOF_Near.Value = (int)numericUpDown_DOF_Near.Value;
            m_bDofSetFromControl = false;
        }


        /// <summary>
        /// Limits the focus distance to the span from Near to Far, taken from the numeric boxes.
        /// The flag is held for the whole update, so any ValueChanged that the clamping raises in
        /// the Dis numeric box returns early.
        /// </summary>
        private void SetDofDisRange()
        {
            m_bDofSetFromControl = true;
            float fNear = (float)numericUpDown_DOF_Near.Value;
            float fFar = (float)numericUpDown_DOF_Far.Value;

            // The slider bound is truncated to an int while the numeric bound keeps the decimal.
            // If Far is 99.5, the slider's maximum becomes 99 and the box's maximum stays 99.5.
            slider_DOF_Dis.Maximum = (int)fFar;
            numericUpDown_DOF_Dis.Maximum = (decimal)fFar;

            slider_DOF_Dis.Minimum = (int)fNear;
            numericUpDown_DOF_Dis.Minimum = (decimal)fNear;
            m_bDofSetFromControl = false;
        }
        /// <summary>
        /// Keeps Near at least one unit below Far, with a floor of 1. Far 50 gives a Near maximum
        /// of 49, and Far 1 or 0 gives a maximum of 1.
        /// </summary>
        private void SetDofNearMax()
        {
            m_bDofSetFromControl = true;
            float fFar = (float)numericUpDown_DOF_Far.Value - 1;
            fFar = Math.Max(1, fFar);
            slider_DOF_Near.Maximum = (int)fFar;
            // For a NumericUpDown, lowering Maximum below the current Value also lowers Value. The
            // flag keeps that change from being copied into the slider here.
            numericUpDown_DOF_Near.Maximum = (decimal)fFar;
            m_bDofSetFromControl = false;
        }


#endregion

#region HDR

        /// <summary>
        /// Switches HDR in the engine, then toggles its seven numeric and choice inputs and the
        /// blue shift checkbox.
        /// </summary>
        private void checkBoxX_HDR_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_bEnableToEngine)
                return;
            CommandHelper.EnablePostRender(EnumPostRender.EP_EFFECT_HDR, checkBoxX_HDR.Checked);
            EnableHDR(checkBoxX_HDR.Checked);
        }

        private void EnableHDR(bool bEnable)
        {
            doubleInput_BrightGate.Enabled = bEnable;
            doubleInput_Rectify.Enabled = bEnable;
            doubleInput_GrayLevel.Enabled = bEnable;
            doubleInput_BloomScale.Enabled = bEnable;
            doubleInput_StarScale.Enabled = bEnable;
            comboBoxEx_StarType.Enabled = bEnable;
            checkBoxX_BlueShift.Enabled = bEnable;
            doubleInput_HDRScale.Enabled = bEnable;
        }

        /// <summary>
        /// Restores HDR state. The star type list is rebuilt on every refresh, so the engine's
        /// integer HDR_StarType is treated as an index into this fixed order, with index 0 being
        /// "Disable".
        /// </summary>
        private void RefreshHDRParam(KPostRenderOption option)
        {
            try
            {
                checkBoxX_HDR.Checked = option.bHDR;
                EnableHDR(checkBoxX_HDR.Checked);

                comboBoxEx_StarType.Items.Clear();
                comboBoxEx_StarType.Items.Add("Disable");
                comboBoxEx_StarType.Items.Add("Camera");
                comboBoxEx_StarType.Items.Add("Natural");
                comboBoxEx_StarType.Items.Add("Cheap Lens");
                comboBoxEx_StarType.Items.Add("Cross Screen");
                comboBoxEx_StarType.Items.Add("Cross Screen Spectral");
                comboBoxEx_StarType.Items.Add("Snow Cross");
                comboBoxEx_StarType.Items.Add("Snow Cross Spectral");
                comboBoxEx_StarType.Items.Add("Sunny Cross");
                comboBoxEx_StarType.Items.Add("Sunny Cross Spectral");
                comboBoxEx_StarType.Items.Add("Vertical Slits");
                comboBoxEx_StarType.Items.Add("Horizontal Slits");

                // ComboBox.SelectedIndex throws ArgumentOutOfRangeException for values below -1 or
                // past the last of the twelve items. That would be caught below and leave the
                // later HDR inputs unfilled.
                comboBoxEx_StarType.SelectedIndex = CommandHelper.GetPostRenderParam(EnumPostRenderParamType.HDR_StarType).nValue;

                doubleInput_BrightGate.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.HDR_BrightGate).fValue;
                doubleInput_Rectify.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.HDR_Rectify).fValue;
                doubleInput_GrayLevel.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.HDR_GrayLevel).fValue;
                doubleInput_BloomScale.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.HDR_BloomScale).fValue;
                doubleInput_StarScale.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.HDR_StarScale).fValue;
                // Only an engine value of exactly 1 checks the box, and any other value leaves it
                // unchecked. The blue shift handler writes 1 or 0.
                checkBoxX_BlueShift.Checked = CommandHelper.GetPostRenderParam(EnumPostRenderParamType.HDR_EnableBlueShift).nValue == 1;
                doubleInput_HDRScale.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.HDR_Scale).fValue;
            }
            catch (Exception ex)
            {
                CommandHelper.WriteLog(ex.Message + " <Stack>" + ex.StackTrace);
            }
        }

        private void doubleInput_BrightGate_ValueChanged(object sender, EventArgs e)
        {
            if (!m_bEnableToEngine)
                return;
            KPostRenderParam param = new KPostRenderParam();
            param.fValue = (float)doubleInput_BrightGate.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.HDR_BrightGate, param);
        }

        private void doubleInput_Rectify_ValueChanged(object sender, EventArgs e)
        {
            if (!m_bEnableToEngine)
                return;
            KPostRenderParam param = new KPostRenderParam();
            param.fValue = (float)doubleInput_Rectify.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.HDR_Rectify, param);
        }

        private void doubleInput_GrayLevel_ValueChanged(object sender, EventArgs e)
        {
            if (!m_bEnableToEngine)
                return;
            KPostRenderParam param = new KPostRenderParam();
            param.fValue = (float)doubleInput_GrayLevel.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.HDR_GrayLevel, param);
        }

        private void doubleInput_BloomScale_ValueChanged(object sender, EventArgs e)
        {
            if (!m_bEnableToEngine)
                return;
            KPostRenderParam param = new KPostRenderParam();
            param.fValue = (float)doubleInput_BloomScale.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.HDR_BloomScale, param);
        }

        private void doubleInput_StarScale_ValueChanged(object sender, EventArgs e)
        {
            if (!m_bEnableToEngine)
                return;
            KPostRenderParam param = new KPostRenderParam();
            param.fValue = (float)doubleInput_StarScale.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.HDR_StarScale, param);
        }

        /// <summary>
        /// Sends the selected list position as the star type. If nothing is selected, this is -1.
        /// </summary>
        private void comboBoxEx_StarType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!m_bEnableToEngine)
                return;
            KPostRenderParam param = new KPostRenderParam();
            param.nValue = comboBoxEx_StarType.SelectedIndex;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.HDR_StarType, param);
        }

        /// <summary>
        /// Writes 1 for checked and 0 for unchecked, the mapping RefreshHDRParam reads back.
        /// </summary>
        private void checkBoxX_BlueShift_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_bEnableToEngine)
                return;
            KPostRenderParam param = new KPostRenderParam();
            param.nValue = checkBoxX_BlueShift.Checked ? 1 : 0;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.HDR_EnableBlueShift, param);
        }

        private void doubleInput_HDRScale_ValueChanged(object sender, EventArgs e)
        {
            if (!m_bEnableToEngine)
                return;
            KPostRenderParam param = new KPostRenderParam();
            param.fValue = (float)doubleInput_HDRScale.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.HDR_Scale, param);
        }

#endregion

        #region ColorCurve
        /// <summary>
        /// Switches the CMYK curve effect, toggles the curve controls, and asks the curve form to
        /// adjust its range when the effect is turned on.
        /// </summary>
        private void checkBoxX_ColorCurve_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_bEnableToEngine)
                return;
            CommandHelper.EnablePostRender(EnumPostRender.EP_EFFECT_CURVE_CMYK, checkBoxX_ColorCurve.Checked);
            EnableColorCurve(checkBoxX_ColorCurve.Checked);

            // AdjustRange is called only when the effect is turned on and the curve form exists.
            if (checkBoxX_ColorCurve.Checked && m_FormColorCurve != null)
                m_FormColorCurve.AdjustRange();
        }

        /// <summary>
        /// Toggles every curve editing control and shows or hides the curve form. This method uses
        /// m_FormColorCurve without a null check, so it requires that form to exist.
        /// </summary>
        private void EnableColorCurve(bool bEnable)
        {
            comboBoxEx_ColorStype.Enabled = bEnable;
            button_rename.Enabled = bEnable;
            button_copy.Enabled = bEnable;
            button_delete.Enabled = bEnable;
            button_Red.Enabled = bEnable;
            button_Green.Enabled = bEnable;
            button_Blue.Enabled = bEnable;
            button_ResetCurve.Enabled = bEnable;
            m_FormColorCurve.Visible = bEnable;

            slider_CK.Enabled = bEnable;
            slider_MK.Enabled = bEnable;
            slider_YK.Enabled = bEnable;

            button_ResetCK.Enabled = bEnable;
            button_ResetMK.Enabled = bEnable;
            button_ResetYK.Enabled = bEnable;
            textBox_RenameType.Enabled = bEnable;
            // Visibility of the rename box follows m_bColorCurveReame instead of bEnable, while
            // its Enabled state follows bEnable.
            textBox_RenameType.Visible = m_bColorCurveReame;

        }
        #endregion


        #endregion




    }
}
