/*
 * Connects the panel's post-render effect controls to the render engine through CommandHelper,
 * with one section per effect: ShockWare, HSI, motion blur, detail, god ray, SSAO, DOF, HDR and
 * colour curve. In each section, a checkbox handler turns the effect on or off in the engine and
 * then enables or disables its inputs. A Refresh method copies an option struct and the engine's
 * current values into the controls, and change handlers send each edited value back as a
 * KPostRenderParam. Engine writes are gated by m_bEnableToEngine, except for the DOF sliders,
 * which use m_bDofToEngine and keep slider and number box pairs in step through
 * m_bDofSetFromControl and the last slider values they sent.
 */
#region
using System;
using System.Collections.Generic;
using DevComponents.Editors;
using DevComponents.DotNetBar;
using MovieEditor.DataLayer;

#endregion

namespace MovieEditor
{
    public partial class GlobalEditorParamPanel : Office2007Form, IView
    {

// -----------------------ShockWare------------------------
        private void checkBoxX_ShockWare_CheckedChanged(object sender, EventArgs e)
        {
            // When the flag is false, the handler returns before it touches the engine or the
            // Power input's enabled state. A programmatic change to Checked therefore leaves the
            // enabling to the caller, which is why RefreshShockWareParam calls EnableShockWare
            // itself.
            if (m_bEnableToEngine == false)
                return;
            // The effect is switched in the engine first, and the UI follows. The checkbox state
            // is passed straight through as the on/off value.
            CommandHelper.EnablePostRender(EnumPostRender.EP_EFFECT_SOCKWARE, checkBoxX_ShockWare.Checked);
            EnableShockWare(checkBoxX_ShockWare.Checked);
        }
        /// <summary>
        /// Only the Power input depends on the effect being on. The checkbox stays enabled so the
        /// effect can be switched back on.
        /// </summary>
        void EnableShockWare(bool bEnable)
        {
            doubleInput_Power.Enabled = bEnable;
        }
        /// <summary>
        /// The on/off state comes from the option struct, and the power comes from a separate
        /// engine query.
        /// </summary>
        void RefreshShockWareParam(KPostRenderOption option)
        {
            // Any exception stops the block at that line and is only logged, so controls after it
            // keep their previous values. One example is a float that can't be converted to
            // decimal, such as NaN or infinity.
            try
            {
                checkBoxX_ShockWare.Checked = option.bShockWave;
                EnableShockWare(checkBoxX_ShockWare.Checked);
                // Only fValue is read for this key; the float is converted to decimal for the
                // input.
                doubleInput_Power.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.ShockWare_Power).fValue;
            }
            catch (Exception ex) {
                CommandHelper.WriteLog(ex.Message + " <Stack>" + ex.StackTrace);
            }
        }
        private void doubleInput_Power_ValueChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            // The struct is declared without new, so both fields are assigned before it is passed.
            // Float-valued keys carry the value in fValue and set nValue to 0.
            KPostRenderParam param;
            param.fValue = (float)doubleInput_Power.Value;
            param.nValue = 0;
            // Each call sends one key. Nothing here batches values, so every raised change reaches
            // the engine on its own.
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.ShockWare_Power, param);
        }
// -----------------------ShockWare------------------------

// -----------------------HSI------------------------
        private void checkBoxX_HSI_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            // The same pattern as ShockWare: the engine switch is sent first, then the six HSI
            // inputs follow the checkbox.
            CommandHelper.EnablePostRender(EnumPostRender.EP_EFFECT_HSI, checkBoxX_HSI.Checked);
            EnableHSI(checkBoxX_HSI.Checked);
        }
        /// <summary>
        /// Scale and bias for hue, saturation and intensity are enabled together; there is no
        /// switch per channel.
        /// </summary>
        void EnableHSI(bool bEnable)
        {
            doubleInput_HueScale.Enabled = bEnable;
            doubleInput_HueBias.Enabled = bEnable;
            doubleInput_SaturationScale.Enabled = bEnable;
            doubleInput_SaturationBias.Enabled = bEnable;
            doubleInput_IntensityScale.Enabled = bEnable;
            doubleInput_IntensityBias.Enabled = bEnable;
        }
        /// <summary>
        /// Six engine values are read with one GetPostRenderParam call each. If one assignment
        /// throws, the inputs after it in this order keep their old values.
        /// </summary>
        void RefreshHSIParam(KPostRenderOption option)
        {
            try
            {
                // Checked is set before EnableHSI is called explicitly, because the change handler
                // skips EnableHSI while m_bEnableToEngine is false.
                checkBoxX_HSI.Checked = option.bHSI;
                EnableHSI(checkBoxX_HSI.Checked);
                doubleInput_HueScale.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.HSI_HueScale).fValue;
                doubleInput_HueBias.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.HSI_HueBias).fValue;
                doubleInput_SaturationScale.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.HSI_SaturationScale).fValue;
                doubleInput_SaturationBias.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.HSI_SaturationBias).fValue;
                doubleInput_IntensityScale.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.HSI_IntensityScale).fValue;
                doubleInput_IntensityBias.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.HSI_IntensityBias).fValue;
            }
            catch (Exception ex) {
                CommandHelper.WriteLog(ex.Message + " <Stack>" + ex.StackTrace);
            }
        }
        /// <summary>
        /// Each HSI handler sends only its own key, so changing one input does not resend the other
        /// five.
        /// </summary>
        private void doubleInput_HueScale_ValueChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param.fValue = (float)doubleInput_HueScale.Value;
            param.nValue = 0;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.HSI_HueScale, param);
        }
        /// <summary>
        /// Hue bias travels as a float in fValue under HSI_HueBias, and the scale key is left
        /// alone.
        /// </summary>
        private void doubleInput_HueBias_ValueChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param.fValue = (float)doubleInput_HueBias.Value;
            param.nValue = 0;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.HSI_HueBias, param);
        }
        /// <summary>
        /// Saturation scale uses HSI_SaturationScale, with the same float-in-fValue convention.
        /// </summary>
        private void doubleInput_SaturationScale_ValueChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param.fValue = (float)doubleInput_SaturationScale.Value;
            param.nValue = 0;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.HSI_SaturationScale, param);
        }
        private void doubleInput_SaturationBias_ValueChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param.fValue = (float)doubleInput_SaturationBias.Value;
            param.nValue = 0;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.HSI_SaturationBias, param);
        }
        /// <summary>
        /// Intensity scale and intensity bias have separate keys, so each handler must name the
        /// matching one.
        /// </summary>
        private void doubleInput_IntensityScale_ValueChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param.fValue = (float)doubleInput_IntensityScale.Value;
            param.nValue = 0;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.HSI_IntensityScale, param);
        }
        private void doubleInput_IntensityBias_ValueChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param.fValue = (float)doubleInput_IntensityBias.Value;
            param.nValue = 0;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.HSI_IntensityBias, param);
        }
// -----------------------HSI------------------------

// -----------------------MotionBlur------------------------
        private void checkBoxX_MotionBlur_CheckedChanged(object sender, EventArgs e)
        {
            // Motion blur has only an on/off switch here, so there is no Enable method and no
            // inputs to grey out.
            if (m_bEnableToEngine == false)
                return;
            CommandHelper.EnablePostRender(EnumPostRender.EP_EFFECT_MOTIONBLUE, checkBoxX_MotionBlur.Checked);
        }
        /// <summary>
        /// Only the checkbox is set from the option struct; no engine parameters are read for this
        /// effect.
        /// </summary>
        void RefreshMotionBlurParam(KPostRenderOption option)
        {
            try
            {
                checkBoxX_MotionBlur.Checked = option.bMotionBlur;
            }
            catch (Exception ex) {
                CommandHelper.WriteLog(ex.Message + " <Stack>" + ex.StackTrace);
            }
        }
// -----------------------MotionBlur------------------------

// -----------------------Detail------------------------
        private void checkBoxX_Detail_CheckedChanged(object sender, EventArgs e)
        {
            // If the guard returns, neither the engine nor the three detail inputs change.
            if (m_bEnableToEngine == false)
                return;
            CommandHelper.EnablePostRender(EnumPostRender.EP_EFFECT_DETAIL, checkBoxX_Detail.Checked);
            EnableDetail(checkBoxX_Detail.Checked);
        }
        /// <summary>
        /// Detail power, blur power and blur distance are enabled and disabled as one group.
        /// </summary>
        void EnableDetail(bool bEnable)
        {
            doubleInput_DetailPower.Enabled = bEnable;
            doubleInput_BlurPower.Enabled = bEnable;
            doubleInput_BlurDistance.Enabled = bEnable;
        }
        void RefreshDetailParam(KPostRenderOption option)
        {
            try
            {
                // As in the other Refresh methods, EnableDetail is called explicitly after Checked
                // is set, because the guarded handler would not do it while m_bEnableToEngine is
                // false.
                checkBoxX_Detail.Checked = option.bDetail;
                EnableDetail(checkBoxX_Detail.Checked);
                doubleInput_DetailPower.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.Detail_DetailPower).fValue;
                doubleInput_BlurPower.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.Detail_BlurPower).fValue;
                doubleInput_BlurDistance.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.Detail_BlurDistance).fValue;
            }
            catch (Exception ex){
                CommandHelper.WriteLog(ex.Message + " <Stack>" + ex.StackTrace);
            }
        }
        /// <summary>
        /// The three detail handlers each send one float key and leave nValue at 0.
        /// </summary>
        private void doubleInput_DetailPower_ValueChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param.fValue = (float)doubleInput_DetailPower.Value;
            param.nValue = 0;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.Detail_DetailPower, param);
        }
        private void doubleInput_BlurPower_ValueChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param.fValue = (float)doubleInput_BlurPower.Value;
            param.nValue = 0;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.Detail_BlurPower, param);
        }
        private void doubleInput_BlurDistance_ValueChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param.fValue = (float)doubleInput_BlurDistance.Value;
            param.nValue = 0;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.Detail_BlurDistance, param);
        }
// -----------------------Detail------------------------

// -----------------------GodRay------------------------
        private void checkBoxX_GodRay_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            CommandHelper.EnablePostRender(EnumPostRender.EP_EFFECT_GODRAY, checkBoxX_GodRay.Checked);
            EnableGodRay(checkBoxX_GodRay.Checked);
        }
        /// <summary>
        /// Sample count is an integer input; the other five god ray inputs are decimals.
        /// </summary>
        void EnableGodRay(bool bEnable)
        {
            integerInput_SampleNum.Enabled = bEnable;
            doubleInput_Density.Enabled = bEnable;
            doubleInput_Weight.Enabled = bEnable;
            doubleInput_Decay.Enabled = bEnable;
            doubleInput_Exposure.Enabled = bEnable;
            doubleInput_Angle.Enabled = bEnable;
        }
        void RefreshGodRayParam(KPostRenderOption option)
        {
            try
            {
                checkBoxX_GodRay.Checked = option.bGodRay;
                EnableGodRay(checkBoxX_GodRay.Checked);
                // SampleNum is read from nValue, not fValue, because it is the integer-valued god
                // ray key.
                integerInput_SampleNum.Value = CommandHelper.GetPostRenderParam(EnumPostRenderParamType.GodRay_SampleNum).nValue;
                doubleInput_Density.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.GodRay_Density).fValue;
                doubleInput_Weight.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.GodRay_Weight).fValue;
                doubleInput_Decay.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.GodRay_Decay).fValue;
                doubleInput_Exposure.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.GodRay_Exposure).fValue;
                doubleInput_Angle.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.GodRay_Angle).fValue;
            }
            catch (Exception ex) {
                CommandHelper.WriteLog(ex.Message + " <Stack>" + ex.StackTrace);
            }
        }
        /// <summary>
        /// Integer keys reverse the float convention: the count goes in nValue, and fValue is set
        /// to 0.
        /// </summary>
        private void integerInput_SampleNum_ValueChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param.fValue = 0;
            // The explicit cast to int is needed because the value goes into the int field.
            param.nValue = (int)integerInput_SampleNum.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.GodRay_SampleNum, param);
        }
        /// <summary>
        /// Density, weight, decay, exposure and angle each send one float under their own GodRay
        /// key.
        /// </summary>
        private void doubleInput_Density_ValueChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param.fValue = (float)doubleInput_Density.Value;
            param.nValue = 0;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.GodRay_Density, param);
        }
        private void doubleInput_Weight_ValueChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param.fValue = (float)doubleInput_Weight.Value;
            param.nValue = 0;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.GodRay_Weight, param);
        }
        private void doubleInput_Decay_ValueChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param.fValue = (float)doubleInput_Decay.Value;
            param.nValue = 0;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.GodRay_Decay, param);
        }
        private void doubleInput_Exposure_ValueChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param.fValue = (float)doubleInput_Exposure.Value;
            param.nValue = 0;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.GodRay_Exposure, param);
        }
        private void doubleInput_Angle_ValueChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param.fValue = (float)doubleInput_Angle.Value;
            param.nValue = 0;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.GodRay_Angle, param);
        }
// -----------------------GodRay------------------------

// -----------------------SSAO------------------------
        private void checkBoxX_SSAO_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            CommandHelper.EnablePostRender(EnumPostRender.EP_EFFECT_SSAO, checkBoxX_SSAO.Checked);
            EnableSSAO(checkBoxX_SSAO.Checked);
        }
        /// <summary>
        /// Level is the only integer SSAO input; sample radius, dark factor and blur weight are
        /// decimals.
        /// </summary>
        void EnableSSAO(bool bEnable)
        {
            integerInput_Level.Enabled = bEnable;
            doubleInput_SampleRadius.Enabled = bEnable;
            doubleInput_DarkFact.Enabled = bEnable;
            doubleInput_BlurWeight.Enabled = bEnable;
        }
        void RefreshSSAOParam(KPostRenderOption option)
        {
            try
            {
                checkBoxX_SSAO.Checked = option.bSSAO;
                EnableSSAO(checkBoxX_SSAO.Checked);
                // SSAO_Level comes back in nValue, while the other three SSAO keys use fValue.
                integerInput_Level.Value = CommandHelper.GetPostRenderParam(EnumPostRenderParamType.SSAO_Level).nValue;
                // The engine key is SSAO_SampRadius. doubleInput_SampleRadius_ValueChanged must
                // send the same key for the value to round-trip.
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
        /// As with the god ray sample count, the level travels in nValue and fValue is 0.
        /// </summary>
        private void integerInput_Level_ValueChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param.fValue = 0;
            param.nValue = (int)integerInput_Level.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.SSAO_Level, param);
        }
        private void doubleInput_SampleRadius_ValueChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param.fValue = (float)doubleInput_SampleRadius.Value;
            param.nValue = 0;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.SSAO_SampRadius, param);
        }
        private void doubleInput_DarkFact_ValueChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param.fValue = (float)doubleInput_DarkFact.Value;
            param.nValue = 0;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.SSAO_DarkFact, param);
        }
        private void doubleInput_BlurWeight_ValueChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param.fValue = (float)doubleInput_BlurWeight.Value;
            param.nValue = 0;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.SSAO_BlurWeight, param);
        }
// -----------------------SSAO------------------------

// -----------------------DOF------------------------
        private void checkBoxX_DOF_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            CommandHelper.EnablePostRender(EnumPostRender.EP_EFFECT_DOF, checkBoxX_DOF.Checked);
            EnableDOF(checkBoxX_DOF.Checked);
        }
        /// <summary>
        /// bEnable gates the UseParam box and the test box. The three slider and number box pairs
        /// follow checkBoxX_DOF_UseParam.Checked alone, so that box decides their enabled state.
        /// </summary>
        void EnableDOF(bool bEnable)
        {
            checkBoxX_DOF_UseParam.Enabled = bEnable;
            slider_DOF_Dis.Enabled = checkBoxX_DOF_UseParam.Checked;
            slider_DOF_Far.Enabled = checkBoxX_DOF_UseParam.Checked;
            slider_DOF_Near.Enabled = checkBoxX_DOF_UseParam.Checked;
            numericUpDown_DOF_Dis.Enabled = checkBoxX_DOF_UseParam.Checked;
            numericUpDown_DOF_Far.Enabled = checkBoxX_DOF_UseParam.Checked;
            numericUpDown_DOF_Near.Enabled = checkBoxX_DOF_UseParam.Checked;
            checkBoxXDOFTest.Enabled= bEnable;
        }
        void RefreshDOFParam(KPostRenderOption option)
        {
            try
            {
                checkBoxX_DOF.Checked = option.bDOF;
                // The box is checked when the engine reports 0 and unchecked for any other value.
                // checkBoxX_DOF_UseParam_CheckedChanged writes the same mapping back: checked
                // sends 0, unchecked sends 1.
                checkBoxX_DOF_UseParam.Checked = (CommandHelper.GetPostRenderParam(EnumPostRenderParamType.DOF_UseCameraParam).nValue == 0);
                // This call comes after UseParam is set so the slider pairs pick up its new state.
                EnableDOF(checkBoxX_DOF.Checked);
                // 工作中界面会自动更新成用户修改的值
                m_bDofSetFromControl = false;
                // Engine DOF values are read only while the main post-render box is checked.
                // Otherwise the DOF controls keep what they held.
                if (checkBoxX_PostRender.Checked == true)
                {
                    decimal fCurrDis = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.DOF_Dis).fValue;
                    // DOF_Degree feeds the Far controls and DOF_Range feeds the Near controls. The
                    // slider handlers use the same pairing when they write back.
                    decimal fCurrFar = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.DOF_Degree).fValue;
                    decimal fCurrNear = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.DOF_Range).fValue;
                    // Values on or outside the bounds are skipped, not clamped. For example, with
                    // Minimum 0 and Maximum 100, a distance of 0 or 100 is ignored, while 50 is
                    // applied.
                    if (fCurrDis > numericUpDown_DOF_Dis.Minimum && fCurrDis < numericUpDown_DOF_Dis.Maximum)
                    {
                        numericUpDown_DOF_Dis.Value = fCurrDis;
                    }
                    // Far is the only one that accepts a value equal to its Minimum; Maximum is
                    // excluded for all three.
                    if (fCurrFar >= numericUpDown_DOF_Far.Minimum && fCurrFar < numericUpDown_DOF_Far.Maximum)
                    {
                        numericUpDown_DOF_Far.Value = fCurrFar;
                    }
                    // Near's Maximum comes from Far through SetDofNearMax, so this check uses
                    // whatever limit that set last.
                    if (fCurrNear > numericUpDown_DOF_Near.Minimum && fCurrNear < numericUpDown_DOF_Near.Maximum)
                    {
                        numericUpDown_DOF_Near.Value = fCurrNear;
                    }
                }
            }
            catch (Exception ex) {
                CommandHelper.WriteLog(ex.Message + " <Stack>" + ex.StackTrace);
            }
        }
        /// <summary>
        /// Unlike the slider handlers, this handler uses m_bEnableToEngine.
        /// </summary>
        private void checkBoxX_DOF_UseParam_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param.fValue = 0;
            // Checked sends 0 and unchecked sends 1, matching the read in RefreshDOFParam.
            param.nValue = checkBoxX_DOF_UseParam.Checked ? 0 : 1;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.DOF_UseCameraParam, param);
            // EnableDOF is re-run with the DOF switch's current state so the slider pairs follow
            // the new UseParam value.
            EnableDOF(checkBoxX_DOF.Checked);
        }
        private void slider_DOF_Dis_ValueChanged(object sender, EventArgs e)
        {
            int value = slider_DOF_Dis.Value;
            // Events that repeat the last integer value return here. This stops the engine from
            // getting the same distance twice and stops the write-back below from starting another
            // round.
            if (m_nSliderOldValue_DOF_Dis == value)
                return;
            m_nSliderOldValue_DOF_Dis = value;
            // Gated by m_bDofToEngine rather than m_bEnableToEngine. The number box is updated
            // below whether or not the engine is written.
            if (m_bDofToEngine == true)
            {
                KPostRenderParam param;
                // The slider's int is sent as a float, so this path only ever sends whole
                // distances.
                param.fValue = value;
                param.nValue = 0;
                CommandHelper.SetPostRenderParam(EnumPostRenderParamType.DOF_Dis, param);
            }
            // 工作中可能会自动修改
            m_bDofSetFromControl = true;
            // With the flag set, numericUpDown_DOF_Dis_ValueChanged returns at once if it is
            // raised, so it does not set the slider again.
            numericUpDown_DOF_Dis.Value = slider_DOF_Dis.Value;
            m_bDofSetFromControl = false;
        }
        /// <summary>
        /// Example of typing 40: the flag is false, so the slider is set to 40. The slider's
        /// handler sees 40 differs from the last value, sends DOF_Dis 40, writes 40 back here under
        /// the flag, and clears the flag.
        /// </summary>
        private void numericUpDown_DOF_Dis_ValueChanged(object sender, EventArgs e)
        {
            // Returns when the change came from a slider handler, a range update or the Refresh
            // path with the flag set. Only other changes are copied to the slider.
            if (m_bDofSetFromControl)
                return;
            // 手动修改数值需要同步slide滑动条
            m_bDofSetFromControl = true;
            // The cast truncates, so 12.7 becomes 12. DOF_Dis is sent only from the slider
            // handler, so a typed value reaches the engine through this assignment.
            slider_DOF_Dis.Value = (int)numericUpDown_DOF_Dis.Value;
            m_bDofSetFromControl = false;
        }
        /// <summary>
        /// Far travels to the engine as DOF_Degree.
        /// </summary>
        private void slider_DOF_Far_ValueChanged(object sender, EventArgs e)
        {
            int value = slider_DOF_Far.Value;
            if (m_nSliderOldValue_DOF_Far == value)
                return;
            m_nSliderOldValue_DOF_Far = value;
            if (m_bDofToEngine == true)
            {
                KPostRenderParam param;
                param.fValue = value;
                param.nValue = 0;
                CommandHelper.SetPostRenderParam(EnumPostRenderParamType.DOF_Degree, param);
            }
            // 工作中可能会自动修改
            m_bDofSetFromControl = true;
            numericUpDown_DOF_Far.Value = slider_DOF_Far.Value;
            m_bDofSetFromControl = false;
            // Near's limit is recomputed from the new Far before the distance range is rebuilt.
            // SetDofDisRange then reads Near and Far after that limit has changed.
            SetDofNearMax();
            SetDofDisRange();
        }
        private void numericUpDown_DOF_Far_ValueChanged(object sender, EventArgs e)
        {
            if (m_bDofSetFromControl)
                return;
            // 手动修改数值需要同步slide滑动条
            m_bDofSetFromControl = true;
            // Same sync as the distance pair; the engine is written from
            // slider_DOF_Far_ValueChanged.
            slider_DOF_Far.Value = (int)numericUpDown_DOF_Far.Value;
            m_bDofSetFromControl = false;
        }
        /// <summary>
        /// Near travels to the engine as DOF_Range.
        /// </summary>
        private void slider_DOF_Near_ValueChanged(object sender, EventArgs e)
        {
            int value = slider_DOF_Near.Value;
            if (m_nSliderOldValue_DOF_Near == value)
                return;
            m_nSliderOldValue_DOF_Near = value;
            if (m_bDofToEngine == true)
            {
                KPostRenderParam param;
                param.fValue = value;
                param.nValue = 0;
                CommandHelper.SetPostRenderParam(EnumPostRenderParamType.DOF_Range, param);
            }
            // 工作中可能会自动修改
            m_bDofSetFromControl = true;
            numericUpDown_DOF_Near.Value = slider_DOF_Near.Value;
            m_bDofSetFromControl = false;
            // Moving Near changes only the lower bound of the distance range. Near doesn't bound
            // Far, so SetDofNearMax isn't needed here.
            SetDofDisRange();
        }
        private void numericUpDown_DOF_Near_ValueChanged(object sender, EventArgs e)
        {
            if (m_bDofSetFromControl)
                return;
            // 手动修改数值需要同步slide滑动条
            m_bDofSetFromControl = true;
            // Typed Near values reach the engine only through the slider handler that this
            // assignment can set off.
            slider_DOF_Near.Value = (int)numericUpDown_DOF_Near.Value;
            m_bDofSetFromControl = false;
        }
        /// <summary>
        /// Makes the distance controls span from Near to Far. For example, Near 5 and Far 60 give
        /// both distance controls a range of 5 to 60. The slider gets truncated ints, so a Far of
        /// 60.8 gives the slider 60 and the number box 60.8.
        /// </summary>
        void SetDofDisRange()
        {
            m_bDofSetFromControl = true;        // 无论是程序自身设置范围，还是手动修改，都要同步控制两个控件
            float fMin = (float)numericUpDown_DOF_Near.Value;
            float fMax = (float)numericUpDown_DOF_Far.Value;
            // Both distance controls get the same bounds, so the slider's range and the number
            // box's range stay equal apart from truncation.
            slider_DOF_Dis.Maximum = (int)fMax;
            numericUpDown_DOF_Dis.Maximum = (decimal)fMax;
            slider_DOF_Dis.Minimum = (int)fMin;
            numericUpDown_DOF_Dis.Minimum = (decimal)fMin;
            m_bDofSetFromControl = false;
        }
        /// <summary>
        /// Caps Near one unit below Far, and never below 1. Far 100 gives 99; Far 1 gives max(1, 0)
        /// = 1, so at Far 1 Near may equal Far.
        /// </summary>
        void SetDofNearMax()
        {
            m_bDofSetFromControl = true;        // 无论是程序自身设置范围，还是手动修改，都要同步控制两个控件
            // 由于Dof里面，0被分母使用，不能为0
            float fCap = (float)numericUpDown_DOF_Far.Value - 1.0f;
            fCap = Math.Max(1.0f, fCap);
            // The slider takes the truncated int and the number box takes the exact value. For
            // example, Far 50.5 gives a cap of 49.5, so the slider gets 49 and the number box
            // 49.5.
            slider_DOF_Near.Maximum = (int)fCap;
            numericUpDown_DOF_Near.Maximum = (decimal)fCap;
            m_bDofSetFromControl = false;
        }
// -----------------------DOF------------------------

// -----------------------HDR------------------------
        private void checkBoxX_HDR_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            CommandHelper.EnablePostRender(EnumPostRender.EP_EFFECT_HDR, checkBoxX_HDR.Checked);
            EnableHDR(checkBoxX_HDR.Checked);
        }
        /// <summary>
        /// Besides the five decimal inputs and the HDR scale, this also gates the star type list
        /// and the blue shift box.
        /// </summary>
        void EnableHDR(bool bEnable)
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
        void RefreshHDRParam(KPostRenderOption option)
        {
            try
            {
                checkBoxX_HDR.Checked = option.bHDR;
                EnableHDR(checkBoxX_HDR.Checked);
                // The list is rebuilt on every refresh so it holds exactly these twelve entries.
                // The selected position is exchanged with the engine as a number, so this order
                // must match the engine's HDR_StarType numbering.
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

                // The engine's nValue is used as the list index directly, so 4 selects Cross
                // Screen.
                comboBoxEx_StarType.SelectedIndex = CommandHelper.GetPostRenderParam(EnumPostRenderParamType.HDR_StarType).nValue;
                doubleInput_BrightGate.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.HDR_BrightGate).fValue;
                doubleInput_Rectify.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.HDR_Rectify).fValue;
                doubleInput_GrayLevel.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.HDR_GrayLevel).fValue;
                doubleInput_BloomScale.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.HDR_BloomScale).fValue;
                doubleInput_StarScale.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.HDR_StarScale).fValue;
                // Blue shift is shown as on only for nValue 1; any other value leaves the box
                // unchecked.
                checkBoxX_BlueShift.Checked = (CommandHelper.GetPostRenderParam(EnumPostRenderParamType.HDR_EnableBlueShift).nValue == 1);
                doubleInput_HDRScale.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.HDR_Scale).fValue;
            }
            catch (Exception ex) {
                CommandHelper.WriteLog(ex.Message + " <Stack>" + ex.StackTrace);
            }
        }
        private void doubleInput_BrightGate_ValueChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param.fValue = (float)doubleInput_BrightGate.Value;
            param.nValue = 0;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.HDR_BrightGate, param);
        }
        private void doubleInput_Rectify_ValueChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param.fValue = (float)doubleInput_Rectify.Value;
            param.nValue = 0;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.HDR_Rectify, param);
        }
        private void doubleInput_GrayLevel_ValueChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param.fValue = (float)doubleInput_GrayLevel.Value;
            param.nValue = 0;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.HDR_GrayLevel, param);
        }
        private void doubleInput_BloomScale_ValueChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param.fValue = (float)doubleInput_BloomScale.Value;
            param.nValue = 0;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.HDR_BloomScale, param);
        }
        private void doubleInput_StarScale_ValueChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param.fValue = (float)doubleInput_StarScale.Value;
            param.nValue = 0;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.HDR_StarScale, param);
        }
        /// <summary>
        /// Rebuilding the list in RefreshHDRParam can raise this handler, which is ignored while
        /// m_bEnableToEngine is false.
        /// </summary>
        private void comboBoxEx_StarType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param.fValue = 0;
            // The selected position is sent as is: 0 for Disable through 11 for Horizontal Slits,
            // or -1 if nothing is selected.
            param.nValue = comboBoxEx_StarType.SelectedIndex;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.HDR_StarType, param);
        }

        private void checkBoxX_BlueShift_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param.fValue = 0;
            // Written as 1 or 0, the same encoding RefreshHDRParam reads back.
            param.nValue = checkBoxX_BlueShift.Checked ? 1 : 0;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.HDR_EnableBlueShift, param);
        }

        private void doubleInput_HDRScale_ValueChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param.fValue = (float)doubleInput_HDRScale.Value;
            param.nValue = 0;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.HDR_Scale, param);
        }
// -----------------------HDR------------------------


// ---------------------ColorCurve---------------------

        private void checkBoxX_ColorCurve_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            // The colour curve switch drives the engine's CMYK curve effect.
            CommandHelper.EnablePostRender(EnumPostRender.EP_EFFECT_CURVE_CMYK, checkBoxX_ColorCurve.Checked);  
            
            EnableColorCurve(checkBoxX_ColorCurve.Checked);
            // AdjustRange runs only when the effect is being turned on and the curve form exists.
            // Turning it off only disables and hides the controls.
            if (checkBoxX_ColorCurve.Checked && m_FormColorCurve!=null)
            {
                m_FormColorCurve.AdjustRange();
            }
        }
        void EnableColorCurve(bool bEnable)
        {
            comboBoxEx_ColorStype.Enabled = bEnable;
            
            button_rename.Enabled = bEnable;
            button_copy.Enabled = bEnable;
            button_delete.Enabled = bEnable;
            button_Red.Enabled = bEnable;
            button_Green.Enabled = bEnable;
            button_Blue.Enabled = bEnable;
            button_ResetCurve.Enabled = bEnable;
            // The curve form is shown or hidden rather than disabled.
            m_FormColorCurve.Visible = bEnable;
            slider_CK.Enabled = bEnable;
            slider_MK.Enabled = bEnable;
            slider_YK.Enabled = bEnable;
            button_ResetCK.Enabled = bEnable;
            button_ResetMK.Enabled = bEnable;
            button_ResetYK.Enabled = bEnable;
            textBox_RenameType.Enabled = bEnable;
            // The rename box is enabled by bEnable but shown only while m_bColorCurveReame is set,
            // so turning the effect on does not by itself make the box visible.
            textBox_RenameType.Visible = m_bColorCurveReame;
        }
// ---------------------ColorCurve---------------------


    }
}
