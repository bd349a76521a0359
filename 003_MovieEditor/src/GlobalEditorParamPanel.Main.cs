/*
 * Keeps a panel of controls in sync with the engine's global post-render settings and sends user
 * edits back through CommandHelper. RefreshParam reads a KPostRenderOption plus per-effect
 * parameters into the controls while m_bEnableToEngine is false, so the change handlers fired by
 * those assignments return early. Once the flag is true again, each handler builds a
 * KPostRenderParam from its control and sends it. The panel registers with PlotDataManager. A
 * post-render-config change on the plot loads the named file and refreshes everything, and a
 * timeline change reloads only the three depth-of-field numbers.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Compression;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using MovieEditor.DataLayer;
using MovieEditor.ResourceExplorer;
using System.Collections.Generic;
using System.Diagnostics;


#endregion

namespace MovieEditor
{
    public partial class GlobalEditorParamPanel : Form,IView
    {
        /// <summary>
        /// Guard read by the change handlers before they call the engine. RefreshParam clears it
        /// while it copies engine values into the controls and sets it again afterwards, so
        /// programmatic Checked/Value/SelectedIndex assignments are not sent back as edits.
        /// </summary>
        private bool m_bEnableToEngine;
        private bool m_bColorCurveReame;
        /// <summary>
        /// Cleared at the start of OnTimeShaftChanged, before the DOF inputs are rewritten from the
        /// engine.
        /// </summary>
        private bool m_bDofSetFromControl;
        private int m_nSliderOldValue_DOF_Near;
        private int m_nSliderOldValue_DOF_Far;
        private int m_nSliderOldValue_DOF_Dis;
        private System.ComponentModel.IContainer components;
        private Office2007StartButton office2007StartButton2;
        private ItemContainer itemContainer1;
        private ItemContainer itemContainer2;
        private ItemContainer itemContainer3;
        private ButtonItem buttonItem3;
        private ButtonItem buttonItem4;
        private ButtonItem buttonItem5;
        private ButtonItem buttonItem6;
        private ButtonItem buttonItem7;
        private ButtonItem buttonItem8;
        private GalleryContainer galleryContainer1;
        private LabelItem labelItem8;
        private ButtonItem buttonItem9;
        private ButtonItem buttonItem10;
        private ButtonItem buttonItem11;
        private ButtonItem buttonItem12;
        private ItemContainer itemContainer4;
        private ButtonItem buttonItem13;
        private ButtonItem buttonItem14;
        private ButtonItem buttonItem2;
        private DevComponents.DotNetBar.Command command_ShadowMap;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_PostRender;
        private ExpandablePanel expandablePanel_PostRender;
        private GlobalEditorParamPanel.NoneWheelPanel panel1;
        private ExpandablePanel expandablePanel11;
        private ExpandablePanel expandablePanel12;
        private ColorPickerButton colorPickerButton_Fog;
        private LabelX labelX9;
        private LabelX labelX8;
        private LabelX labelX7;
        private LabelX labelX6;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_FOG;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_DOF;
        private ExpandablePanel expandablePanel10;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_BlueShift;
        private LabelX labelX36;
        private LabelX labelX35;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_StarType;
        private LabelX labelX30;
        private LabelX labelX31;
        private LabelX labelX32;
        private LabelX labelX33;
        private LabelX labelX34;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_HDR;
        private ExpandablePanel expandablePanel9;
        private System.Windows.Forms.Button button_ResetMK;
        private DevComponents.DotNetBar.Controls.Slider slider_MK;
        private System.Windows.Forms.Button button_ResetCK;
        private DevComponents.DotNetBar.Controls.Slider slider_CK;
        private System.Windows.Forms.Panel panel_Curve;
        private System.Windows.Forms.Button button_ResetCurve;
        private System.Windows.Forms.Button button_Blue;
        private System.Windows.Forms.Button button_Green;
        private System.Windows.Forms.Button button_Red;
        private System.Windows.Forms.Button button_delete;
        private System.Windows.Forms.Button button_copy;
        private System.Windows.Forms.Button button_rename;
        private LabelX labelX41;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_ColorStype;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_ColorCurve;
        private ExpandablePanel expandablePanel8;
        private LabelX labelX37;
        private LabelX labelX38;
        private LabelX labelX39;
        private LabelX labelX40;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_SSAO;
        private ExpandablePanel expandablePanel7;
        private LabelX labelX24;
        private LabelX labelX25;
        private LabelX labelX26;
        private LabelX labelX27;
        private LabelX labelX28;
        private LabelX labelX29;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_GodRay;
        private ExpandablePanel expandablePanel6;
        private LabelX labelX5;
        private LabelX labelX4;
        private LabelX labelX1;
        private LabelX labelX3;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_areaShadow;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_ShadowMap;
        private ExpandablePanel expandablePanel5;
        private LabelX labelX21;
        private LabelX labelX22;
        private LabelX labelX23;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_Detail;
        private ExpandablePanel expandablePanel4;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_MotionBlur;
        private ExpandablePanel expandablePanel3;
        private LabelX labelX19;
        private LabelX labelX20;
        private LabelX labelX15;
        private LabelX labelX16;
        private LabelX labelX17;
        private LabelX labelX18;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_HSI;
        private ExpandablePanel expandablePanelMain;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_ShockWare;
        private LabelX labelX2;
        private ExpandablePanel expandablePanel2;
        private LabelX labelX14;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_SampleNum;
        private LabelX labelX10;
        private LabelX labelX11;
        private LabelX labelX12;
        private LabelX labelX13;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_Bloom;
        private System.Windows.Forms.Button button_ResetYK;
        private DevComponents.DotNetBar.Controls.Slider slider_YK;
        private System.Windows.Forms.TextBox textBox_RenameType;
        private System.Windows.Forms.Button buttonX_GlobalSFX;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button buttonX_FogColor;
        private System.Windows.Forms.ImageList imageList2;
        private ExpandablePanel expandablePanel1;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_ColorGrade;
        private LabelX labelX44;
        private LabelX labelX43;
        private LabelX labelX42;
        private System.Windows.Forms.Button button_LoadLut;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_DOF_UseParam;
        private DevComponents.DotNetBar.Controls.Slider slider_DOF_Dis;
        private System.Windows.Forms.NumericUpDown numericUpDown_DOF_Dis;
        private DevComponents.DotNetBar.Controls.Slider slider_DOF_Near;
        private System.Windows.Forms.NumericUpDown numericUpDown_DOF_Near;
        private DevComponents.DotNetBar.Controls.Slider slider_DOF_Far;
        private System.Windows.Forms.NumericUpDown numericUpDown_DOF_Far;
        private System.Windows.Forms.Button button_SaveSetting;
        private System.Windows.Forms.Button button_LoadSetting;
        private System.Windows.Forms.NumericUpDown doubleInput_BrightGate;
        private System.Windows.Forms.NumericUpDown doubleInput_HDRScale;
        private System.Windows.Forms.NumericUpDown doubleInput_StarScale;
        private System.Windows.Forms.NumericUpDown doubleInput_BloomScale;
        private System.Windows.Forms.NumericUpDown doubleInput_GrayLevel;
        private System.Windows.Forms.NumericUpDown doubleInput_Rectify;
        private System.Windows.Forms.NumericUpDown doubleInput_Exposure;
        private System.Windows.Forms.NumericUpDown doubleInput_Decay;
        private System.Windows.Forms.NumericUpDown doubleInput_Weight;
        private System.Windows.Forms.NumericUpDown doubleInput_Density;
        private System.Windows.Forms.NumericUpDown integerInput_SampleNum;
        private System.Windows.Forms.NumericUpDown doubleInput_Angle;
        private System.Windows.Forms.NumericUpDown doubleInput_GaussCoefficient;
        private System.Windows.Forms.NumericUpDown doubleInput_Exposure2;
        private System.Windows.Forms.NumericUpDown doubleInput_Exposure1;
        private System.Windows.Forms.NumericUpDown doubleInput_Gate;
        private System.Windows.Forms.NumericUpDown doubleInput_heightFalloff;
        private System.Windows.Forms.NumericUpDown doubleInput_SlopeTreshold;
        private System.Windows.Forms.NumericUpDown doubleInput_FogDensityV;
        private System.Windows.Forms.NumericUpDown doubleInput_Power;
        private System.Windows.Forms.NumericUpDown doubleInput_CG_Saturation;
        private System.Windows.Forms.NumericUpDown doubleInput_CG_Contrast;
        private System.Windows.Forms.NumericUpDown doubleInput_CG_Brightness;
        private System.Windows.Forms.NumericUpDown doubleInput_IntensityBias;
        private System.Windows.Forms.NumericUpDown doubleInput_IntensityScale;
        private System.Windows.Forms.NumericUpDown doubleInput_SaturationBias;
        private System.Windows.Forms.NumericUpDown doubleInput_SaturationScale;
        private System.Windows.Forms.NumericUpDown doubleInput_HueBias;
        private System.Windows.Forms.NumericUpDown doubleInput_HueScale;
        private System.Windows.Forms.NumericUpDown doubleInput_Softness;
        private System.Windows.Forms.NumericUpDown doubleInput_Jitter;
        private System.Windows.Forms.NumericUpDown doubleInput_Dark;
        private System.Windows.Forms.NumericUpDown doubleInput_KernerSize;
        private System.Windows.Forms.NumericUpDown doubleInput_BlurDistance;
        private System.Windows.Forms.NumericUpDown doubleInput_BlurPower;
        private System.Windows.Forms.NumericUpDown doubleInput_DetailPower;
        private System.Windows.Forms.NumericUpDown doubleInput_BlurWeight;
        private System.Windows.Forms.NumericUpDown doubleInput_DarkFact;
        private System.Windows.Forms.NumericUpDown doubleInput_SampleRadius;
        private System.Windows.Forms.NumericUpDown integerInput_Level;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXDOFTest;
        /// <summary>
        /// Color curve editor form, created with the panel and hosted inside panel_Curve by
        /// InitColorCurve rather than shown as its own window.
        /// </summary>
        private ColorCurveForm m_FormColorCurve = new ColorCurveForm();
        /// <summary>
        /// Starts true. OnTimeShaftChanged sets it to false while it writes engine DOF values into
        /// the numeric inputs, and back to true once they are written.
        /// </summary>
        private bool m_bDofToEngine = true;

        #region 构造函数
        /// <summary>
        /// Controls must exist before they are configured, so InitializeComponent runs first.
        /// InitColorCurve needs panel_Curve, and InitExpand needs the expandable panels.
        /// </summary>
        public GlobalEditorParamPanel()
        {
            InitializeComponent();
            InitColorCurve();
            InitExpand();

            // Registers this panel as a view so that PlotDataManager broadcasts reach UpdateView;
            // see UpdateView for how the panel's own events are filtered.
            PlotDataManager.Instance.AddView(this);
        }
        #endregion

        #region 界面初始化
        /// <summary>
        /// Collapses twelve of the effect group panels so the panel opens compact. expandablePanel1
        /// and expandablePanel_PostRender keep their designer state.
        /// </summary>
        private void InitExpand()
        {
            expandablePanel10.Expanded = false;
            expandablePanel11.Expanded = false;
            expandablePanel12.Expanded = false;
            expandablePanel2.Expanded = false;
            expandablePanel3.Expanded = false;
            expandablePanel4.Expanded = false;
            expandablePanel5.Expanded = false;
            expandablePanel6.Expanded = false;
            expandablePanel7.Expanded = false;
            expandablePanel8.Expanded = false;
            expandablePanel9.Expanded = false;
            expandablePanelMain.Expanded = false;
        }

        /// <summary>
        /// Embeds m_FormColorCurve as a child control of panel_Curve.
        /// </summary>
        private void InitColorCurve()
        {
            // WinForms refuses to add a top-level form to another control's Controls collection,
            // so TopLevel must be false before the Add below.
            m_FormColorCurve.TopLevel = false;
            panel_Curve.Controls.Add(m_FormColorCurve);
            m_FormColorCurve.Visible = true;

        }
        #endregion

        #region 信息刷新
        /// <summary>
        /// 刷新参数
        /// </summary>
        public void RefreshParam()
        {
            // Any exception is logged instead of shown, so a failed read leaves the controls
            // partly updated without interrupting the user.
            try
            {
                // Must be cleared before any control is touched; otherwise every assignment below
                // would fire a handler that writes the same value back to the engine.
                m_bEnableToEngine = false;
                // One snapshot of the option flags is shared by all group refresh methods. Their
                // detailed values are fetched one by one through GetPostRenderParam.
                KPostRenderOption option = CommandHelper.GetPostRenderOption();

                // This fires checkBoxX_PostRender_CheckedChanged, which enables or disables panel1
                // before checking the guard, so the panel state follows the flag even during
                // refresh.
                checkBoxX_PostRender.Checked = option.bPostEffect;

                RefreshShadowMapParam(option);

                RefreshFOGParam(option);

                RefreshBloomParam(option);

                RefreshShockWareParam(option);

                RefreshHSIParam(option);

                RefreshMotionBlurParam(option);

                RefreshDetailParam(option);

                RefreshGodRayParam(option);

                RefreshSSAOParam(option);

                RefreshDOFParam(option);

                RefreshHDRParam(option);

                RefreshColorCurvParam(option);

                RefreshColorGradeParam(option);

                // Re-arms the handlers so that edits made by the user after this point reach the
                // engine.
                m_bEnableToEngine = true;
            }
            catch(Exception err)
            {
                CommandHelper.WriteLog(err.Message + " <Stack>" + err.StackTrace);
            }
        }
        #endregion

        #region 转point
        /// <summary>
        /// Parses text using the current culture. Any parse failure yields 0 instead of an
        /// exception, for example "abc" gives 0.
        /// </summary>
        private float Tofloat(string strText)
        {

            try
            {
                return float.Parse(strText);
            }
            catch
            { 
            return 0; 
            }
        }
        #endregion

        /// <summary>
        /// Disabling a WinForms container also disables every child it holds, so this switches
        /// everything inside panel1 at once.
        /// </summary>
        private void EnablePostRender(bool bEnable)
        {
            panel1.Enabled = bEnable;
        }

        private void checkBoxX_PostRender_CheckedChanged(object sender, EventArgs e)
        {
            
            // Runs before the guard so the UI enable state is correct both for user clicks and for
            // RefreshParam.
            EnablePostRender(checkBoxX_PostRender.Checked);

            if (!m_bEnableToEngine)
                return;

            // Only user changes get here, because the guard above stops refresh-driven changes.
            CommandHelper.EnablePostRender(EnumPostRender.EP_PostRendr, checkBoxX_PostRender.Checked);
        }

        /// <summary>
        /// Shared handler for the shadow map command: the command parameter names which parameter
        /// changed, and the value is read from the matching input.
        /// </summary>
        private void command_ShadowMap_Executed(object sender, EventArgs e)
        {
            if (!m_bEnableToEngine)
                return;

            // The sender must implement ICommandSource; for any other sender, cms is null and the
            // next line throws.
            ICommandSource cms = sender as ICommandSource;
            if (cms.CommandParameter is string)
            {

                // The parameter string must be exactly an EnumPostRenderParamType member name, for
                // example "ShadowMap_Jitter". An unknown name makes Enum.Parse throw an
                // ArgumentException.
                EnumPostRenderParamType eParamType = (EnumPostRenderParamType)Enum.Parse(typeof(EnumPostRenderParamType), cms.CommandParameter.ToString());
                KPostRenderParam param = GetInputValue(eParamType);
                CommandHelper.SetPostRenderParam(eParamType, param);
            }


        }

        /// <summary>
        /// Maps a parameter type to the control that holds its value, converting the decimal to
        /// float.
        /// </summary>
        private KPostRenderParam GetInputValue(EnumPostRenderParamType eParamType)
        {
            KPostRenderParam param = new KPostRenderParam();

            // Only the four shadow map types are handled. Any other type returns a freshly
            // constructed param whose fValue has not been set here.
            switch (eParamType)
            {
                case EnumPostRenderParamType.ShadowMap_Softeness: param.fValue = (float)doubleInput_Softness.Value; break;
                case EnumPostRenderParamType.ShadowMap_KernerSize: param.fValue = (float)doubleInput_KernerSize.Value; break;
                case EnumPostRenderParamType.ShadowMap_Jitter: param.fValue = (float)doubleInput_Jitter.Value; break;
                case EnumPostRenderParamType.ShadowMap_Dark: param.fValue = (float)doubleInput_Dark.Value; break;

            }

            return param;
        }

        /// <summary>
        /// 时间线改变
        /// </summary>
        /// <param name="e"></param>
        private void OnTimeShaftChanged(PlotEventArg e)
        {
            // Exceptions are swallowed without logging, so an engine read failure leaves the DOF
            // inputs unchanged.
            try
            {
                // Both DOF flags are lowered before the inputs change, so their ValueChanged
                // handlers can tell an engine-driven update from a user edit.
                m_bDofSetFromControl = false;
                m_bDofToEngine = false;
                // Engine floats are converted to decimal because NumericUpDown.Value is decimal.
                decimal dis = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.DOF_Dis).fValue;
                decimal far = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.DOF_Far).fValue;
                decimal near = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.DOF_Near).fValue;

                // The comparisons are strict, so a value exactly at a bound is skipped. With
                // Minimum 0 and Maximum 100, a distance of 100 leaves the input at its previous
                // value, while 99.5 is applied. Values outside the range are also skipped rather
                // than letting the Value setter throw.
                if (dis > numericUpDown_DOF_Dis.Minimum && dis < numericUpDown_DOF_Dis.Maximum)
                {
                    numericUpDown_DOF_Dis.Value = dis;
                }

                if (far > numericUpDown_DOF_Far.Minimum && far < numericUpDown_DOF_Far.Maximum)
                {
                    numericUpDown_DOF_Far.Value = far;
                }

                if (near > numericUpDown_DOF_Near.Minimum && near < numericUpDown_DOF_Near.Maximum)
                {
                    numericUpDown_DOF_Near.Value = near;
                }

                // Restored only after all three inputs are written, so later user changes are
                // forwarded again.
                m_bDofToEngine = true;
            }
            catch
            {

            }
        }

        /// <summary>
        /// 值改变
        /// </summary>
        /// <param name="e"></param>
        private void OnValueChanged(PlotEventArg e)
        {
            // Other payload types are ignored.
            if(e.Param2 is ValueChangedParam)
            {
                ValueChangedParam param = e.Param2 as ValueChangedParam;
                // Reacts only to the plot's post-render configuration property; changes to any
                // other instance or property are ignored.
                if (param.instanceType == EnumInstanceType.EIT_Plot && param.propertyType == EnumPropertyType.EPT_Plot_PostRenderConfig)
                {
                    // The new value must be a string file name; any other type makes the cast
                    // throw, and UpdateView catches that.
                    string filename = (string)param.newValue;
                    // The file is loaded into the engine first, so the RefreshParam that follows
                    // reads the newly loaded settings into the controls.
                    CommandHelper.LoadPostRender(filename);
                    RefreshParam();
                }
            }
        }

        #region IView 成员

        /// <summary>
        /// 刷新连接
        /// </summary>
        /// <param name="pSender"></param>
        /// <param name="e"></param>
        public void UpdateView(object pSender, PlotEventArg e)
        {
            // Ignores broadcasts this panel raised itself, so it does not react to its own
            // notifications.
            if (pSender == this)
                return;

            try
            {
                // Only value changes and timeline changes matter here; every other event id is
                // ignored.
                switch (e.EventId)
                { 
                    case ViewEventId.ValueChanged:
                        {
                            OnValueChanged(e);
                        }
                        break;
                    case ViewEventId.ChangeTimeShaft:// 时间线改变
                        {
                            OnTimeShaftChanged(e);
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Errors from the event handlers are shown to the user in a message box, unlike
                // RefreshParam, which only logs them.
                string strMsg = "GlobalEditorParamPanel::UpdateView :" + ex.Message;
                MessageBox.Show(strMsg);
            }
        }



        #endregion

        /// <summary>
        /// The guard returns before EnableShadowMap, so a refresh does not update the dependent
        /// controls here. RefreshShadowMapParam therefore calls EnableShadowMap itself.
        /// </summary>
        private void checkBoxX_ShadowMap_CheckedChanged(object sender, EventArgs e)
        {

            if (!m_bEnableToEngine)
                return;

            CommandHelper.EnablePostRender(EnumPostRender.EP_EFFECT_SHADOW, checkBoxX_ShadowMap.Checked);

            EnableShadowMap(checkBoxX_ShadowMap.Checked);

        }

        private void checkBoxX_areaShadow_CheckedChanged(object sender, EventArgs e)
        {

            if (!m_bEnableToEngine)
                return;

            KPostRenderParam param = new KPostRenderParam();
            // Encoded as 1 for checked and 0 for unchecked, which matches the == 1 test in
            // RefreshShadowMapParam.
            param.nValue = checkBoxX_areaShadow.Checked ? 1 : 0;

            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.ShadowMap_EnableAreaShow, param);
        }

        /// <summary>
        /// The shadow detail controls are usable only while shadows are on.
        /// </summary>
        private void EnableShadowMap(bool bEnable)
        {
            checkBoxX_areaShadow.Enabled = bEnable;
            doubleInput_Softness.Enabled = bEnable;
            doubleInput_KernerSize.Enabled = bEnable;
            doubleInput_Jitter.Enabled = bEnable;
            doubleInput_Dark.Enabled = bEnable;
        }

        private void RefreshShadowMapParam(KPostRenderOption option)
        {
            try
            {
                // Any non-zero ModelShadowType counts as shadows on. The checkbox only records on
                // or off, not which type is set.
                checkBoxX_ShadowMap.Checked = option.ModelShadowType != 0;
                EnableShadowMap(checkBoxX_ShadowMap.Checked);

                // Only the value 1 shows as checked; 0 or any other value shows as unchecked.
                checkBoxX_areaShadow.Checked = (CommandHelper.GetPostRenderParam(EnumPostRenderParamType.ShadowMap_EnableAreaShow).nValue == 1);

                // NumericUpDown.Value throws ArgumentOutOfRangeException for values outside
                // Minimum..Maximum. In that case the catch logs it and the remaining shadow inputs
                // keep their old values.
                doubleInput_Softness.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.ShadowMap_Softeness).fValue;
                doubleInput_KernerSize.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.ShadowMap_KernerSize).fValue;
                doubleInput_Jitter.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.ShadowMap_Jitter).fValue;
                doubleInput_Dark.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.ShadowMap_Dark).fValue;
            }
            catch (System.Exception e)
            {
                CommandHelper.WriteLog(e.Message + " <Stack>" + e.StackTrace);
            }
        }


        /// <summary>
        /// Like the other numeric handlers below, it sends the control's decimal value as a float
        /// in fValue under its own parameter type.
        /// </summary>
        private void doubleInput_Softness_ValueChanged(object sender, EventArgs e)
        {

            if (!m_bEnableToEngine)
                return;

            KPostRenderParam param = new KPostRenderParam();
            param.fValue = (float)doubleInput_Softness.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.ShadowMap_Softeness, param);
        }

        /// <summary>
        /// Sends the jitter amount under ShadowMap_Jitter.
        /// </summary>
        private void doubleInput_Jitter_ValueChanged(object sender, EventArgs e)
        {

            if (!m_bEnableToEngine)
                return;

            KPostRenderParam param = new KPostRenderParam();
            param.fValue = (float)doubleInput_Jitter.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.ShadowMap_Jitter, param);
        }

        /// <summary>
        /// Sends the darkness value under ShadowMap_Dark.
        /// </summary>
        private void doubleInput_Dark_ValueChanged(object sender, EventArgs e)
        {

            if (!m_bEnableToEngine)
                return;

            KPostRenderParam param = new KPostRenderParam();
            param.fValue = (float)doubleInput_Dark.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.ShadowMap_Dark, param);
        }

        /// <summary>
        /// Sends the kernel size under ShadowMap_KernerSize, as a float like the other shadow
        /// values.
        /// </summary>
        private void doubleInput_KernerSize_ValueChanged(object sender, EventArgs e)
        {

            if (!m_bEnableToEngine)
                return;

            KPostRenderParam param = new KPostRenderParam();
            param.fValue = (float)doubleInput_KernerSize.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.ShadowMap_KernerSize, param);
        }

        /// <summary>
        /// The engine flag changes first, then the dependent controls are enabled to match. During
        /// refresh, RefreshFOGParam calls EnableFog itself.
        /// </summary>
        private void checkBoxX_FOG_CheckedChanged(object sender, EventArgs e)
        {

            if (!m_bEnableToEngine)
                return;

            CommandHelper.EnablePostRender(EnumPostRender.EP_EFFECT_FOG, checkBoxX_FOG.Checked);

            EnableFog(checkBoxX_FOG.Checked);

        }

        /// <summary>
        /// Both the color picker and its apply button follow the fog flag, so no color can be sent
        /// while fog is off.
        /// </summary>
        private void EnableFog(bool bEnable)
        {
            colorPickerButton_Fog.Enabled = bEnable;
            buttonX_FogColor.Enabled = bEnable;
            doubleInput_FogDensityV.Enabled = bEnable;
            doubleInput_heightFalloff.Enabled = bEnable;
            doubleInput_SlopeTreshold.Enabled = bEnable;
        }

        private void RefreshFOGParam(KPostRenderOption option)
        {
            try
            {
                // Fog color is not read back here, so the picker keeps whatever color it already
                // showed.
                checkBoxX_FOG.Checked = option.bGlobalFog;
                EnableFog(checkBoxX_FOG.Checked);
                doubleInput_heightFalloff.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.Fog_HeightFalloff).fValue;
                doubleInput_SlopeTreshold.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.Fog_SlopeTreshold).fValue;
                doubleInput_FogDensityV.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.Fog_Density).fValue;
            }
            catch (System.Exception e)
            {
                CommandHelper.WriteLog(e.Message + " <Stack>" + e.StackTrace);
            }
        }

        /// <summary>
        /// Applies the picked color only when the button is clicked; there is no m_bEnableToEngine
        /// check.
        /// </summary>
        private void buttonX_FogColor_Click(object sender, EventArgs e)
        {
            KPostRenderParam param = new KPostRenderParam();
            // Each 0–255 channel is scaled to 0–1, for example R = 128 gives about 0.502. Alpha is
            // sent in fValue3.
            param.fValue = colorPickerButton_Fog.SelectedColor.R / 255.0f;
            param.fValue1 = colorPickerButton_Fog.SelectedColor.G / 255.0f;
            param.fValue2 = colorPickerButton_Fog.SelectedColor.B / 255.0f;
            param.fValue3 = colorPickerButton_Fog.SelectedColor.A / 255.0f;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.Fog_Color, param);
        }

        /// <summary>
        /// Sends the fog density under Fog_Density.
        /// </summary>
        private void doubleInput_FogDensityV_ValueChanged(object sender, EventArgs e)
        {

            if (!m_bEnableToEngine)
                return;

            KPostRenderParam param = new KPostRenderParam();
            param.fValue = (float)doubleInput_FogDensityV.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.Fog_Density, param);
        }

        /// <summary>
        /// Sends the slope threshold under Fog_SlopeTreshold.
        /// </summary>
        private void doubleInput_SlopeTreshold_ValueChanged(object sender, EventArgs e)
        {

            if (!m_bEnableToEngine)
                return;

            KPostRenderParam param = new KPostRenderParam();
            param.fValue = (float)doubleInput_SlopeTreshold.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.Fog_SlopeTreshold, param);
        }

        /// <summary>
        /// Sends the height falloff under Fog_HeightFalloff.
        /// </summary>
        private void doubleInput_heightFalloff_ValueChanged(object sender, EventArgs e)
        {

            if (!m_bEnableToEngine)
                return;

            KPostRenderParam param = new KPostRenderParam();
            param.fValue = (float)doubleInput_heightFalloff.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.Fog_HeightFalloff, param);
        }

        /// <summary>
        /// Like the other effect checkboxes, it toggles the engine flag and then switches the
        /// group's inputs.
        /// </summary>
        private void checkBoxX_Bloom_CheckedChanged(object sender, EventArgs e)
        {

            if (!m_bEnableToEngine)
                return;

            CommandHelper.EnablePostRender(EnumPostRender.EP_EFFECT_BLOOM, checkBoxX_Bloom.Checked);

            EnableBloom(checkBoxX_Bloom.Checked);
        }

        private void EnableBloom(bool bEnable)
        {
            expandablePanel_PostRender.Location.Offset(new Point( 0, 100));
            // The bloom inputs, including the sample combo, are usable only while bloom is on.
            doubleInput_Gate.Enabled = bEnable;
            doubleInput_Exposure1.Enabled = bEnable;
            doubleInput_Exposure2.Enabled = bEnable;
            doubleInput_GaussCoefficient.Enabled = bEnable;
            comboBoxEx_SampleNum.Enabled = bEnable;
        }

        private void RefreshBloomParam(KPostRenderOption option)
        {
            try
            {
                // Setting Checked fires checkBoxX_Bloom_CheckedChanged, but the guard stops it, so
                // EnableBloom is called explicitly below.
                checkBoxX_Bloom.Checked = option.bBloom;

                EnableBloom(checkBoxX_Bloom.Checked);

                // The list is rebuilt on every refresh. Entry index i stands for 2*i + 2 blur
                // pixels, which is the mapping both directions below rely on.
                comboBoxEx_SampleNum.Items.Clear();
                comboBoxEx_SampleNum.Items.Add("L0 (2 blur pixel)");
                comboBoxEx_SampleNum.Items.Add("L1 (4 blur pixel)");
                comboBoxEx_SampleNum.Items.Add("L2 (6 blur pixel)");
                comboBoxEx_SampleNum.Items.Add("L3 (8 blur pixel)");
                comboBoxEx_SampleNum.Items.Add("L4 (10 blur pixel)");
                comboBoxEx_SampleNum.Items.Add("L5 (12 blur pixel)");
                comboBoxEx_SampleNum.Items.Add("L6 (14 blur pixel)");
                comboBoxEx_SampleNum.Items.Add("L7 (16 blur pixel)");

                // Integer division maps the engine count to an index: 6 gives 6/2 - 1 = 2, which
                // selects "L2 (6 blur pixel)". An odd count such as 7 also gives 2. A count of 0
                // gives -1, which clears the selection. A count above 16 gives an index past the
                // last entry, which throws and is logged by the catch.
                comboBoxEx_SampleNum.SelectedIndex = (CommandHelper.GetPostRenderParam(EnumPostRenderParamType.Bloom_SampleNum).nValue) / 2 - 1;


                // Any value outside its input's range throws, and the remaining bloom inputs are
                // left unchanged.
                doubleInput_Gate.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.Bloom_Gate).fValue;
                doubleInput_Exposure1.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.Bloom_Exposure1).fValue;
                doubleInput_Exposure2.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.Bloom_Exposure2).fValue;
                doubleInput_GaussCoefficient.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.Bloom_GaussCoefficient).fValue;
            }
            catch (System.Exception e)
            {
                CommandHelper.WriteLog(e.Message + " <Stack>" + e.StackTrace);
            }
        }

        /// <summary>
        /// Sends the bright-pass gate value under Bloom_Gate.
        /// </summary>
        private void doubleInput_Gate_ValueChanged(object sender, EventArgs e)
        {

            if (!m_bEnableToEngine)
                return;

            KPostRenderParam param = new KPostRenderParam();
            param.fValue = (float)doubleInput_Gate.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.Bloom_Gate, param);
        }

        /// <summary>
        /// Sends the first exposure value under Bloom_Exposure1.
        /// </summary>
        private void doubleInput_Exposure1_ValueChanged(object sender, EventArgs e)
        {

            if (!m_bEnableToEngine)
                return;

            KPostRenderParam param = new KPostRenderParam();
            param.fValue = (float)doubleInput_Exposure1.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.Bloom_Exposure1, param);
        }

        /// <summary>
        /// Sends the second exposure value under Bloom_Exposure2.
        /// </summary>
        private void doubleInput_Exposure2_ValueChanged(object sender, EventArgs e)
        {

            if (!m_bEnableToEngine)
                return;

            KPostRenderParam param = new KPostRenderParam();
            param.fValue = (float)doubleInput_Exposure2.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.Bloom_Exposure2, param);
        }

        /// <summary>
        /// Sends the Gauss coefficient under Bloom_GaussCoefficient.
        /// </summary>
        private void doubleInput_GaussCoefficient_ValueChanged(object sender, EventArgs e)
        {

            if (!m_bEnableToEngine)
                return;

            KPostRenderParam param = new KPostRenderParam();
            param.fValue = (float)doubleInput_GaussCoefficient.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.Bloom_GaussCoefficient, param);
        }

        private void comboBoxEx_SampleNum_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (!m_bEnableToEngine)
                return;

            KPostRenderParam param = new KPostRenderParam();
            // The inverse of the refresh mapping: index 3 sends 3*2 + 2 = 8 blur pixels. A cleared
            // selection (-1) would send 0.
            param.nValue = comboBoxEx_SampleNum.SelectedIndex * 2 + 2;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.Bloom_SampleNum, param);
        }

        /// <summary>
        /// Sends the shockwave flag under EP_EFFECT_SOCKWARE and then enables its power input to
        /// match.
        /// </summary>
        private void checkBoxX_ShockWare_CheckedChanged(object sender, EventArgs e)
        {

            if (!m_bEnableToEngine)
                return;

            CommandHelper.EnablePostRender(EnumPostRender.EP_EFFECT_SOCKWARE, checkBoxX_ShockWare.Checked);
         
            EnableShockWare(checkBoxX_ShockWare.Checked);

        }

        /// <summary>
        /// The shockwave group has a single dependent input, the power value.
        /// </summary>
        private void EnableShockWare(bool bEnable)
        {
            doubleInput_Power.Enabled = bEnable;
        }
    }
}
