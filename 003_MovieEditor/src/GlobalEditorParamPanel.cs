/*
 * Mirrors the engine's post-render settings in a WinForms panel and writes edits back through
 * CommandHelper. RefreshParam reads the option block and each parameter into the controls while
 * m_bEnableToEngine is false, so the change handlers raised by those assignments return early.
 * Outside a refresh, most handlers pack one control value into a KPostRenderParam and call
 * SetPostRenderParam or EnablePostRender. The panel is registered with PlotDataManager; it reloads
 * when a plot's post-render config changes and re-reads the depth-of-field values when the time
 * shaft changes. Depth-of-field sliders and number boxes are mapped linearly between KStudioParam
 * limits and are also sent as LIB_Camera script calls, and an embedded ColorCurveForm edits named
 * curves.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using MovieEditor.ToolControl;
using MovieEditor.DataLayer;
using DevComponents.DotNetBar.Editors;
using ScriptInterpreter;

namespace MovieEditor
{
    public partial class GlobalEditorParamPanel : DevComponents.DotNetBar.Office2007Form,IView
    {
        /// <summary>
        /// Gate for engine writes: while it is false, the change handlers return before calling
        /// CommandHelper. It starts false, so nothing is sent until a RefreshParam call has run to
        /// its end. RefreshParam clears it while loading and sets it true only as its last step.
        /// </summary>
        bool m_bEnableToEngine = false;
        /// <summary>
        /// True only while InitColorCurveGallryAndSetCurv rebuilds the curve combo.
        /// comboBoxEx_ColorStype_SelectedIndexChanged checks it so that the index changes caused by
        /// clearing and refilling the items are not sent to the engine.
        /// </summary>
        bool m_bColorCurveReame = false;
        /// <summary>
        /// Curve editor form hosted inside panel_Curve. It holds the curve list m_Curvs that fills
        /// the curve combo, and the MKcoef, CKcoef and YKcoef values that the three coefficient
        /// sliders set.
        /// </summary>
        ColorCurveForm m_FormColorCurve = new ColorCurveForm();
        /// <summary>
        /// Set true by the number-box DOF handlers only while they move the matching slider, and
        /// set back to false before those handlers return.
        /// </summary>
        bool m_bDofSetFromControl = false;
        /// <summary>
        /// Gate for the DOF slider and number-box handlers, kept apart from m_bEnableToEngine.
        /// OnTimeShaftChanged clears it while it copies engine values into the number boxes, so
        /// those assignments are not sent back as camera scripts.
        /// </summary>
        bool m_bDofToEngine = true;
        /// <summary>
        /// Last slider positions recorded by the DOF handlers. A slider handler stores the position
        /// it starts from, and a number-box handler stores the position it leaves the slider at.
        /// </summary>
        int m_nSliderOldValue_DOF_Near;
        int m_nSliderOldValue_DOF_Far;
        int m_nSliderOldValue_DOF_Dis;

        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.Office2007StartButton office2007StartButton2;
        private DevComponents.DotNetBar.ItemContainer itemContainer1;
        private DevComponents.DotNetBar.ItemContainer itemContainer2;
        private DevComponents.DotNetBar.ItemContainer itemContainer3;
        private DevComponents.DotNetBar.ButtonItem buttonItem3;
        private DevComponents.DotNetBar.ButtonItem buttonItem4;
        private DevComponents.DotNetBar.ButtonItem buttonItem5;
        private DevComponents.DotNetBar.ButtonItem buttonItem6;
        private DevComponents.DotNetBar.ButtonItem buttonItem7;
        private DevComponents.DotNetBar.ButtonItem buttonItem8;
        private DevComponents.DotNetBar.GalleryContainer galleryContainer1;
        private DevComponents.DotNetBar.LabelItem labelItem8;
        private DevComponents.DotNetBar.ButtonItem buttonItem9;
        private DevComponents.DotNetBar.ButtonItem buttonItem10;
        private DevComponents.DotNetBar.ButtonItem buttonItem11;
        private DevComponents.DotNetBar.ButtonItem buttonItem12;
        private DevComponents.DotNetBar.ItemContainer itemContainer4;
        private DevComponents.DotNetBar.ButtonItem buttonItem13;
        private DevComponents.DotNetBar.ButtonItem buttonItem14;
        private DevComponents.DotNetBar.ButtonItem buttonItem2;
        /// <summary>
        /// Command whose Executed handler reads the name of a shadow-map parameter from the
        /// CommandParameter of the item that invoked it.
        /// </summary>
        private DevComponents.DotNetBar.Command command_ShadowMap;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_PostRender;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel_PostRender;
        private System.Windows.Forms.Panel panel1;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel11;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel12;
        private DevComponents.DotNetBar.ColorPickerButton colorPickerButton_Fog;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_FOG;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_DOF;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel10;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_BlueShift;
        private DevComponents.DotNetBar.LabelX labelX36;
        private DevComponents.DotNetBar.LabelX labelX35;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_StarType;
        private DevComponents.DotNetBar.LabelX labelX30;
        private DevComponents.DotNetBar.LabelX labelX31;
        private DevComponents.DotNetBar.LabelX labelX32;
        private DevComponents.DotNetBar.LabelX labelX33;
        private DevComponents.DotNetBar.LabelX labelX34;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_HDR;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel9;
        private System.Windows.Forms.Button button_ResetMK;
        private DevComponents.DotNetBar.Controls.Slider slider_MK;
        private System.Windows.Forms.Button button_ResetCK;
        private DevComponents.DotNetBar.Controls.Slider slider_CK;
        /// <summary>
        /// Host panel for m_FormColorCurve; InitColorCurve parents the form into it.
        /// </summary>
        private System.Windows.Forms.Panel panel_Curve;
        private System.Windows.Forms.Button button_ResetCurve;
        private System.Windows.Forms.Button button_Blue;
        private System.Windows.Forms.Button button_Green;
        private System.Windows.Forms.Button button_Red;
        private System.Windows.Forms.Button button_delete;
        private System.Windows.Forms.Button button_copy;
        private System.Windows.Forms.Button button_rename;
        private DevComponents.DotNetBar.LabelX labelX41;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_ColorStype;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_ColorCurve;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel8;
        private DevComponents.DotNetBar.LabelX labelX37;
        private DevComponents.DotNetBar.LabelX labelX38;
        private DevComponents.DotNetBar.LabelX labelX39;
        private DevComponents.DotNetBar.LabelX labelX40;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_SSAO;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel7;
        private DevComponents.DotNetBar.LabelX labelX24;
        private DevComponents.DotNetBar.LabelX labelX25;
        private DevComponents.DotNetBar.LabelX labelX26;
        private DevComponents.DotNetBar.LabelX labelX27;
        private DevComponents.DotNetBar.LabelX labelX28;
        private DevComponents.DotNetBar.LabelX labelX29;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_GodRay;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel6;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_areaShadow;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_ShadowMap;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel5;
        private DevComponents.DotNetBar.LabelX labelX21;
        private DevComponents.DotNetBar.LabelX labelX22;
        private DevComponents.DotNetBar.LabelX labelX23;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_Detail;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel4;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_MotionBlur;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel3;
        private DevComponents.DotNetBar.LabelX labelX19;
        private DevComponents.DotNetBar.LabelX labelX20;
        private DevComponents.DotNetBar.LabelX labelX15;
        private DevComponents.DotNetBar.LabelX labelX16;
        private DevComponents.DotNetBar.LabelX labelX17;
        private DevComponents.DotNetBar.LabelX labelX18;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_HSI;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanelMain;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_ShockWare;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel2;
        private DevComponents.DotNetBar.LabelX labelX14;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_SampleNum;
        private DevComponents.DotNetBar.LabelX labelX10;
        private DevComponents.DotNetBar.LabelX labelX11;
        private DevComponents.DotNetBar.LabelX labelX12;
        private DevComponents.DotNetBar.LabelX labelX13;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_Bloom;
        private System.Windows.Forms.Button button_ResetYK;
        private DevComponents.DotNetBar.Controls.Slider slider_YK;
        /// <summary>
        /// Shows the file name picked in button_LoadLut_Click. buttonX_GlobalSFX sends this text
        /// unchanged.
        /// </summary>
        private System.Windows.Forms.TextBox textBox_RenameType;
        private System.Windows.Forms.Button buttonX_GlobalSFX;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button buttonX_FogColor;
        private System.Windows.Forms.ImageList imageList2;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel1;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_ColorGrade;
        private DevComponents.DotNetBar.LabelX labelX44;
        private DevComponents.DotNetBar.LabelX labelX43;
        private DevComponents.DotNetBar.LabelX labelX42;
        private System.Windows.Forms.Button button_LoadLut;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_DOF_UseParam;
        /// <summary>
        /// The depth-of-field controls come in slider and number-box pairs (Dis, Near, Far), and
        /// the handlers in the DOF region keep each pair in step.
        /// </summary>
        private DevComponents.DotNetBar.Controls.Slider slider_DOF_Dis;
        private System.Windows.Forms.NumericUpDown numericUpDown_DOF_Dis;
        private DevComponents.DotNetBar.Controls.Slider slider_DOF_Near;
        private System.Windows.Forms.NumericUpDown numericUpDown_DOF_Near;
        private DevComponents.DotNetBar.Controls.Slider slider_DOF_Far;
        private System.Windows.Forms.NumericUpDown numericUpDown_DOF_Far;
        private System.Windows.Forms.Button button_SaveSetting;
        private System.Windows.Forms.Button button_LoadSetting;
        /// <summary>
        /// Despite their prefixes, each doubleInput_ and integerInput_ field is a plain
        /// NumericUpDown. Its decimal Value is cast to float or int before it goes to the engine,
        /// and assigning a Value outside Minimum..Maximum throws ArgumentOutOfRangeException.
        /// </summary>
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
        private System.Windows.Forms.NumericUpDown numericUpDown_DarkForPlayer;
        private DevComponents.DotNetBar.LabelX labelX_DarkForPlayer;

        /// <summary>
        /// Builds the controls, parents the curve editor, collapses the sections and then registers
        /// with PlotDataManager. No engine values are loaded here, so m_bEnableToEngine stays false
        /// until RefreshParam is called.
        /// </summary>
        public GlobalEditorParamPanel()
        {
            InitializeComponent();
            InitColorCurve();
            InitExpand();
            // From this point on, UpdateView receives plot events. Registering last means it is
            // only reached after the controls and the curve host are set up.
            PlotDataManager.Instance.AddView(this);
        }
        /// <summary>
        /// Collapses the twelve panels listed below. expandablePanel1 and
        /// expandablePanel_PostRender are not touched and keep their state.
        /// </summary>
        void InitExpand()
        {
            expandablePanel10.Expanded=false;
            expandablePanel11.Expanded=false;
            expandablePanel12.Expanded=false;
            expandablePanel2.Expanded=false;
            expandablePanel3.Expanded=false;
            expandablePanel4.Expanded=false;
            expandablePanel5.Expanded=false;
            expandablePanel6.Expanded=false;
            expandablePanel7.Expanded=false;
            expandablePanel8.Expanded=false;
            expandablePanel9.Expanded=false;
            expandablePanelMain.Expanded=false;
        }
        void InitColorCurve()
        {
            // WinForms only lets a Form be added to another control's Controls after TopLevel is
            // false; a top-level form is rejected as a child.
            m_FormColorCurve.TopLevel = false;
            panel_Curve.Controls.Add(m_FormColorCurve);
            // A child form is not shown just by being added, so Visible has to be set explicitly.
            m_FormColorCurve.Visible = true;
        }
        /// <summary>
        /// Reloads every control from the engine. Each Refresh*Param call catches and logs its own
        /// failures, so a bad value stops only the rest of that one section. The outer catch covers
        /// GetPostRenderOption and the PostRender checkbox; if either throws, m_bEnableToEngine
        /// stays false and edits are ignored until a later RefreshParam succeeds.
        /// </summary>
        public void RefreshParam()
        {
            try
            {
                // Cleared first so that every Checked, Value and SelectedIndex assignment below
                // raises its change handler without writing back to the engine.
                m_bEnableToEngine = false;
                KPostRenderOption option = CommandHelper.GetPostRenderOption();
                // The PostRender checkbox handler toggles panel1 before it checks the gate, so
                // panel1 follows this value even while loading.
                checkBoxX_PostRender.Checked = option.bPostEffect;
                // Order matters where two sections share a control: a later section overwrites the
                // value and enabled state that an earlier one set. The shared controls are the
                // jitter, kernel-size, blur-weight, exposure and power boxes.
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
                // Reached only when nothing above threw out of this method. From here on, user
                // edits are sent to the engine.
                m_bEnableToEngine = true;
            }
            catch (Exception e)
            {
                CommandHelper.WriteLog(e.Message+" <Stack>"+e.StackTrace);
            }

        }
        /// <summary>
        /// Parses with the current culture. Any failure, including null or empty text, returns 0
        /// instead of throwing, so a result of 0 cannot be told apart from bad input.
        /// </summary>
        float Tofloat(string strText)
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

        /// <summary>
        /// Enables or disables panel1 as a whole. The per-control enabled states set by the Enable*
        /// methods are left as they are.
        /// </summary>
        void EnablePostRender(bool bEnable)
        {
            panel1.Enabled = bEnable;
        }
        private void checkBoxX_PostRender_CheckedChanged(object sender, EventArgs e)
        {
            // Runs before the gate, so the UI follows the checkbox during RefreshParam as well;
            // only the engine call below is skipped then.
            EnablePostRender(checkBoxX_PostRender.Checked);
            if (m_bEnableToEngine == false)
                return;
            // EP_PostRendr switches the whole post-render stage; each of the other checkboxes
            // passes its own EnumPostRender member.
            CommandHelper.EnablePostRender(EnumPostRender.EP_PostRendr, checkBoxX_PostRender.Checked);
        }
        #region ShadowMap
        /// <summary>
        /// Handles the shared ShadowMap command. The item's CommandParameter must be the text name
        /// of an EnumPostRenderParamType member, which Enum.Parse turns into the key. A name that
        /// is not a member makes Enum.Parse throw ArgumentException, and a parameter that is not a
        /// string is ignored.
        /// </summary>
        private void command_ShadowMap_Executed(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            DevComponents.DotNetBar.ICommandSource source = sender as DevComponents.DotNetBar.ICommandSource;
            if (source.CommandParameter is string)
            {
                EnumPostRenderParamType eParamType = (EnumPostRenderParamType)Enum.Parse(typeof(EnumPostRenderParamType), source.CommandParameter.ToString());
                // GetInputValue picks the matching number box. For keys outside its five
                // shadow-map cases, the param is sent exactly as constructed.
                KPostRenderParam param = GetInputValue(eParamType);
                CommandHelper.SetPostRenderParam(eParamType, param);
            }
        }
        /// <summary>
        /// Maps a shadow-map key to the number box that edits it and copies that box's decimal
        /// Value into fValue as a float; for example, Softness 0.75 gives fValue 0.75f. Only fValue
        /// is set, and a key without a case returns the param unchanged.
        /// </summary>
        KPostRenderParam GetInputValue(EnumPostRenderParamType eParamType)
        {
            KPostRenderParam param;
            param = new KPostRenderParam();
            switch (eParamType)
            {
                case EnumPostRenderParamType.ShadowMap_Softeness:
                        param.fValue = (float)doubleInput_Softness.Value;
                    break;
                case EnumPostRenderParamType.ShadowMap_KernerSize:
                        param.fValue = (float)doubleInput_KernerSize.Value;
                    break;
                case EnumPostRenderParamType.ShadowMap_Jitter:
                        param.fValue = (float)doubleInput_Jitter.Value;
                    break;
                case EnumPostRenderParamType.ShadowMap_Dark:
                        param.fValue = (float)doubleInput_Dark.Value;
                    break;
                case EnumPostRenderParamType.ShadowMap_DarkForPlayer:
                        param.fValue = (float)numericUpDown_DarkForPlayer.Value;
                    break;
            }
            return param;
        }


        #endregion
        /// <summary>
        /// Copies the engine's current DOF distance, focus (DOF_Degree) and range into the number
        /// boxes when the time shaft changes, without sending them back. Because m_bDofToEngine is
        /// false meanwhile, the number-box handlers return before they run scripts or move sliders,
        /// so the sliders are not repositioned here.
        /// </summary>
        void OnTimeShaftChanged(PlotEventArg e)
        {
            try
            {
                m_bDofSetFromControl = false;
                m_bDofToEngine = false;
                
                // All three values are read before any control is touched, so a failing read
                // leaves every box unchanged.
                decimal dis = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.DOF_Dis).fValue;
                decimal focallength = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.DOF_Degree).fValue;
                decimal range = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.DOF_Range).fValue;

                // The bounds here are strict, unlike in RefreshDOFParam. A value exactly at
                // Minimum or Maximum is skipped, as is one outside the range, and the box keeps
                // its old value. For example, with Minimum 0 an engine distance of 0 is not shown.
                if (dis > numericUpDown_DOF_Dis.Minimum && dis < numericUpDown_DOF_Dis.Maximum)
                    numericUpDown_DOF_Dis.Value = dis;
                if (focallength > numericUpDown_DOF_Far.Minimum && focallength < numericUpDown_DOF_Far.Maximum)
                    numericUpDown_DOF_Far.Value = focallength;
                if (range > numericUpDown_DOF_Near.Minimum && range < numericUpDown_DOF_Near.Maximum)
                    numericUpDown_DOF_Near.Value = range;
                // Restored only when nothing threw. Otherwise the empty catch leaves
                // m_bDofToEngine false, and every DOF handler stays inactive until this method
                // completes again.
                m_bDofToEngine = true;

                bool m_bOldEnable = m_bEnableToEngine;
                m_bEnableToEngine = false;
                m_bEnableToEngine = m_bOldEnable;
            }
            catch { }
        }
        /// <summary>
        /// Only a ValueChangedParam for a plot's post-render config property triggers a reload.
        /// newValue is cast to string, handed to LoadPostRender, and the controls are then
        /// refreshed. A non-string newValue throws InvalidCastException, which UpdateView reports.
        /// </summary>
        void OnValueChanged(PlotEventArg e)
        {
            if (e.Param2 is MovieEditor.DataLayer.ValueChangedParam)
            {
                MovieEditor.DataLayer.ValueChangedParam param = e.Param2 as MovieEditor.DataLayer.ValueChangedParam;
                if (param.instanceType == EnumInstanceType.EIT_Plot
                    && param.propertyType == EnumPropertyType.EPT_Plot_PostRenderConfig)
                {
                    CommandHelper.LoadPostRender((string)param.newValue);
                    // Refreshes after loading so the controls show the new config; the gate inside
                    // RefreshParam keeps the reload from being written back.
                    RefreshParam();
                }
            }
        }
        /// <summary>
        /// Entry point for PlotDataManager events. Events sent by this panel itself are dropped.
        /// Only ValueChanged and ChangeTimeShaft are acted on, and any exception is shown in a
        /// message box, whereas the Refresh methods write theirs to the log.
        /// </summary>
        public void UpdateView(object pSender, PlotEventArg e)
        {
            if (pSender == this)
                return;
            try
            {
                switch (e.EventId)
                {
                    case DataLayer.ViewEventId.ValueChanged:
                        OnValueChanged(e);
                        break;
                    case DataLayer.ViewEventId.ChangeTimeShaft:
                        OnTimeShaftChanged(e);
                        break;
                    default:
                        break;

                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("GlobalEditorParamPanel::UpdateView :" + ex.Message);
            }
        }
        #region Shadow Map Control Message
        /// <summary>
        /// The engine is told first, then the sub-controls follow the checkbox. During RefreshParam
        /// the gate skips both steps, which is why RefreshShadowMapParam calls EnableShadowMap
        /// itself.
        /// </summary>
        private void checkBoxX_ShadowMap_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            CommandHelper.EnablePostRender(EnumPostRender.EP_EFFECT_SHADOW, checkBoxX_ShadowMap.Checked);
            EnableShadowMap(checkBoxX_ShadowMap.Checked);
        }
        /// <summary>
        /// Area shadow is an integer flag: 1 when checked and 0 when not. RefreshShadowMapParam
        /// treats only nValue == 1 as checked, so any other value shows as unchecked.
        /// </summary>
        private void checkBoxX_areaShadow_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param= new KPostRenderParam();
            param.nValue = checkBoxX_areaShadow.Checked ? 1 : 0;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.ShadowMap_EnableAreaShow, param);
        }
        /// <summary>
        /// The jitter and kernel-size boxes are also toggled by EnableShockWare and EnableDetail,
        /// so whichever of these runs last decides their enabled state.
        /// </summary>
        void EnableShadowMap(bool bEnable)
        {
            checkBoxX_areaShadow.Enabled = bEnable;
            doubleInput_Softness.Enabled = bEnable;
            doubleInput_KernerSize.Enabled = bEnable;
            doubleInput_Jitter.Enabled = bEnable;
            doubleInput_Dark.Enabled = bEnable;
        }
        /// <summary>
        /// The checkbox is on for any non-zero ModelShadowType. Each number box gets the engine's
        /// fValue through a decimal cast; a value outside a box's range throws, is logged below,
        /// and skips the remaining lines of this section.
        /// </summary>
        void RefreshShadowMapParam(KPostRenderOption option)
        {
            try
            {
                checkBoxX_ShadowMap.Checked = option.ModelShadowType != 0;
                EnableShadowMap(checkBoxX_ShadowMap.Checked);
                checkBoxX_areaShadow.Checked = CommandHelper.GetPostRenderParam(EnumPostRenderParamType.ShadowMap_EnableAreaShow).nValue == 1 ? true : false;
                doubleInput_Softness.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.ShadowMap_Softeness).fValue;
                // RefreshDetailParam later overwrites doubleInput_KernerSize with SFX_KernelSize,
                // so after a full refresh the box shows that value instead.
                doubleInput_KernerSize.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.ShadowMap_KernerSize).fValue;
                // RefreshShockWareParam likewise replaces this value with ShockWare_Jitter later
                // in the same refresh.
                doubleInput_Jitter.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.ShadowMap_Jitter).fValue;
                doubleInput_Dark.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.ShadowMap_Dark).fValue;
                numericUpDown_DarkForPlayer.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.ShadowMap_DarkForPlayer).fValue;
            }
            catch (Exception e)
            {
                CommandHelper.WriteLog(e.Message + " <Stack>" + e.StackTrace);
            }
        }

        /// <summary>
        /// Converts the decimal Value to float and sends it as ShadowMap_Softeness. Converting
        /// decimal to float can round; for example, 0.1m becomes the nearest float to 0.1.
        /// </summary>
        private void doubleInput_Softness_ValueChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param= new KPostRenderParam();
            param.fValue = (float)doubleInput_Softness.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.ShadowMap_Softeness, param);
        }

        /// <summary>
        /// Edits go out as ShadowMap_Jitter, even though after a full refresh this box shows
        /// ShockWare_Jitter and follows the ShockWare checkbox.
        /// </summary>
        private void doubleInput_Jitter_ValueChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param = new KPostRenderParam();
            param.fValue = (float)doubleInput_Jitter.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.ShadowMap_Jitter, param);
        }

        /// <summary>
        /// Sends ShadowMap_Dark. The separate value for the player goes through
        /// numericUpDown_DarkForPlayer.
        /// </summary>
        private void doubleInput_Dark_ValueChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param = new KPostRenderParam();
            param.fValue = (float)doubleInput_Dark.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.ShadowMap_Dark, param);
        }

        /// <summary>
        /// Sends ShadowMap_KernerSize, although RefreshDetailParam fills this box from
        /// SFX_KernelSize.
        /// </summary>
        private void doubleInput_KernerSize_ValueChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param = new KPostRenderParam();
            param.fValue = (float)doubleInput_KernerSize.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.ShadowMap_KernerSize, param);
        }

        /// <summary>
        /// Same pattern as the other shadow boxes, keyed ShadowMap_DarkForPlayer.
        /// </summary>
        private void numericUpDown_DarkForPlayer_ValueChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param = new KPostRenderParam();
            param.fValue = (float)numericUpDown_DarkForPlayer.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.ShadowMap_DarkForPlayer, param);
        }
        #endregion
        #region FOG Control Message
        /// <summary>
        /// The engine is told first, then EnableFog switches the colour picker, the apply button
        /// and the three fog number boxes.
        /// </summary>
        private void checkBoxX_FOG_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            CommandHelper.EnablePostRender(EnumPostRender.EP_EFFECT_FOG, checkBoxX_FOG.Checked);
            EnableFog(checkBoxX_FOG.Checked);
        }
        void EnableFog(bool bEnable)
        {
            colorPickerButton_Fog.Enabled = bEnable;
            buttonX_FogColor.Enabled = bEnable;
            doubleInput_FogDensityV.Enabled = bEnable;
            doubleInput_heightFalloff.Enabled = bEnable;
            doubleInput_SlopeTreshold.Enabled = bEnable;
        }
        /// <summary>
        /// The fog colour is not read back here, so the picker keeps whatever colour it already
        /// had. Only the enable flag and the three scalar fog values are loaded.
        /// </summary>
        void RefreshFOGParam(KPostRenderOption option)
        {
            try
            {
                checkBoxX_FOG.Checked = option.bGlobalFog;
                EnableFog(checkBoxX_FOG.Checked);
                doubleInput_heightFalloff.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.Fog_HeightFalloff).fValue;
                doubleInput_SlopeTreshold.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.Fog_SlopeTreshold).fValue;
                doubleInput_FogDensityV.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.Fog_Density).fValue;
            }
            catch (Exception e)
            {
                CommandHelper.WriteLog(e.Message + " <Stack>" + e.StackTrace);
            }
        }

        /// <summary>
        /// Sends the picker's colour only when this button is clicked, and without checking
        /// m_bEnableToEngine.
        /// </summary>
        private void buttonX_FogColor_Click(object sender, EventArgs e)
        {
            KPostRenderParam param;
            param = new KPostRenderParam();
            // Each 0..255 channel is scaled to 0..1; for example, R 128 gives 128 / 255, about
            // 0.502. Alpha goes into fValue3.
            param.fValue=(float)colorPickerButton_Fog.SelectedColor.R/255.0f;
            param.fValue1 = (float)colorPickerButton_Fog.SelectedColor.G / 255.0f;
            param.fValue2 = (float)colorPickerButton_Fog.SelectedColor.B / 255.0f;
            param.fValue3 = (float)colorPickerButton_Fog.SelectedColor.A / 255.0f;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.Fog_Color, param);
        }

        /// <summary>
        /// Sends Fog_Density, the same key that RefreshFOGParam reads into this box.
        /// </summary>
        private void doubleInput_FogDensityV_ValueChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param = new KPostRenderParam();
            param.fValue = (float)doubleInput_FogDensityV.Value ;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.Fog_Density, param);
        }

        /// <summary>
        /// Sends Fog_SlopeTreshold after converting from decimal to float.
        /// </summary>
        private void doubleInput_SlopeTreshold_ValueChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param = new KPostRenderParam();
            param.fValue = (float)doubleInput_SlopeTreshold.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.Fog_SlopeTreshold, param);
        }

        /// <summary>
        /// Sends Fog_HeightFalloff after converting from decimal to float.
        /// </summary>
        private void doubleInput_heightFalloff_ValueChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param = new KPostRenderParam();
            param.fValue = (float)doubleInput_heightFalloff.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.Fog_HeightFalloff, param);
        }
        #endregion
        #region Bloom Control Message
        /// <summary>
        /// The engine is told first, then EnableBloom switches the bloom sub-controls.
        /// </summary>
        private void checkBoxX_Bloom_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            CommandHelper.EnablePostRender(EnumPostRender.EP_EFFECT_BLOOM, checkBoxX_Bloom.Checked);
            EnableBloom(checkBoxX_Bloom.Checked);
        }
        /// <summary>
        /// Switches the threshold box, the two exposure boxes, the Gauss coefficient box and the
        /// sample-count combo together.
        /// </summary>
        void EnableBloom(bool bEnable)
        {
            expandablePanel_PostRender.Location.Offset(new Point(0, 100));
            doubleInput_Gate.Enabled = bEnable;
            doubleInput_Exposure1.Enabled = bEnable;
            doubleInput_Exposure2.Enabled = bEnable;
            doubleInput_GaussCoefficient.Enabled = bEnable;
            comboBoxEx_SampleNum.Enabled = bEnable;
        }
        /// <summary>
        /// Rebuilds the sample combo on each refresh and selects it from the engine's pixel count.
        /// The count is read as an int from nValue, and the other bloom values as floats from
        /// fValue.
        /// </summary>
        void RefreshBloomParam(KPostRenderOption option)
        {
            try
            {
                checkBoxX_Bloom.Checked = option.bBloom;
                EnableBloom(checkBoxX_Bloom.Checked);
                // Clearing the items resets the selection; the closed gate keeps any resulting
                // SelectedIndexChanged from reaching the engine.
                comboBoxEx_SampleNum.Items.Clear();
                comboBoxEx_SampleNum.Items.Add("L0 (2 blur pixel)");
                comboBoxEx_SampleNum.Items.Add("L1 (4 blur pixel)");
                comboBoxEx_SampleNum.Items.Add("L2 (6 blur pixel)");
                comboBoxEx_SampleNum.Items.Add("L3 (8 blur pixel)");
                comboBoxEx_SampleNum.Items.Add("L4 (10 blur pixel)");
                comboBoxEx_SampleNum.Items.Add("L5 (12 blur pixel)");
                comboBoxEx_SampleNum.Items.Add("L6 (14 blur pixel)");
                comboBoxEx_SampleNum.Items.Add("L7 (16 blur pixel)");
                // Uses index = nValue / 2 - 1 with integer division: 6 gives 2, which is "L2 (6
                // blur pixel)", and 7 also gives 2. A count of 0 or 1 gives -1 and clears the
                // selection. A count of 18 or more gives an index past the eight items, which
                // throws, is logged, and leaves the remaining bloom boxes unloaded.
                comboBoxEx_SampleNum.SelectedIndex = CommandHelper.GetPostRenderParam(EnumPostRenderParamType.Bloom_SampleNum).nValue / 2 - 1;
                doubleInput_Gate.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.Bloom_Gate).fValue;
                doubleInput_Exposure1.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.Bloom_Exposure1).fValue;
                doubleInput_Exposure2.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.Bloom_Exposure2).fValue;
                doubleInput_GaussCoefficient.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.Bloom_GaussCoefficient).fValue;
            }
            catch (Exception e)
            {
                CommandHelper.WriteLog(e.Message + " <Stack>" + e.StackTrace);
            }
        }

        /// <summary>
        /// Sends Bloom_Gate from the threshold box.
        /// </summary>
        private void doubleInput_Gate_ValueChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param = new KPostRenderParam();
            param.fValue = (float)doubleInput_Gate.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.Bloom_Gate, param);
        }

        /// <summary>
        /// Sends Bloom_Exposure1.
        /// </summary>
        private void doubleInput_Exposure1_ValueChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param = new KPostRenderParam();
            param.fValue = (float)doubleInput_Exposure1.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.Bloom_Exposure1, param);
        }

        /// <summary>
        /// Sends Bloom_Exposure2.
        /// </summary>
        private void doubleInput_Exposure2_ValueChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param = new KPostRenderParam();
            param.fValue = (float)doubleInput_Exposure2.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.Bloom_Exposure2, param);
        }

        /// <summary>
        /// Sends Bloom_GaussCoefficient.
        /// </summary>
        private void doubleInput_GaussCoefficient_ValueChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param = new KPostRenderParam();
            param.fValue = (float)doubleInput_GaussCoefficient.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.Bloom_GaussCoefficient, param);
        }

        private void comboBoxEx_SampleNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param = new KPostRenderParam();
            // Inverse of the refresh mapping, nValue = index * 2 + 2, so L0 sends 2 and L7 sends
            // 16. With no selection (-1) it sends 0.
            param.nValue = comboBoxEx_SampleNum.SelectedIndex * 2 + 2;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.Bloom_SampleNum, param);
        }
        #endregion
        #region  HDR Control Message
        /// <summary>
        /// The engine is told first, then EnableHDR switches the HDR sub-controls.
        /// </summary>
        private void checkBoxX_HDR_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            CommandHelper.EnablePostRender(EnumPostRender.EP_EFFECT_HDR, checkBoxX_HDR.Checked);
            EnableHDR(checkBoxX_HDR.Checked);
        }
        /// <summary>
        /// doubleInput_Power and doubleInput_Exposure are shared with colour grading and god rays.
        /// In RefreshParam, EnableColorGrade runs after this and decides Power's enabled state.
        /// This call runs after EnableGodRay, so it decides Exposure's state.
        /// </summary>
        void EnableHDR(bool bEnable)
        {
            comboBoxEx_StarType.Enabled = bEnable;
            doubleInput_Power.Enabled = bEnable;
            doubleInput_HDRScale.Enabled = bEnable;
            doubleInput_BloomScale.Enabled = bEnable;
            doubleInput_StarScale.Enabled = bEnable;
            doubleInput_GrayLevel.Enabled = bEnable;
            doubleInput_Rectify.Enabled = bEnable;
            doubleInput_Exposure.Enabled = bEnable;
            doubleInput_BrightGate.Enabled = bEnable;
        }

        /// <summary>
        /// The checkbox is on for any non-zero bHDR. The star-type combo is rebuilt before its
        /// index is set.
        /// </summary>
        void RefreshHDRParam(KPostRenderOption option)
        {
            try
            {
                checkBoxX_HDR.Checked = option.bHDR != 0;
                EnableHDR(checkBoxX_HDR.Checked);
                comboBoxEx_StarType.Items.Clear();
                comboBoxEx_StarType.Items.Add("No FStar");
                comboBoxEx_StarType.Items.Add("4 FStar");
                comboBoxEx_StarType.Items.Add("6 FStar");
                comboBoxEx_StarType.Items.Add("8 FStar");
                // HDR_FStarCount is used directly as the combo index: 0 selects "No FStar" and 3
                // selects "8 FStar". Any other value throws and is logged, and the HDR boxes below
                // are then not loaded.
                comboBoxEx_StarType.SelectedIndex = CommandHelper.GetPostRenderParam(EnumPostRenderParamType.HDR_FStarCount).nValue;
                // Shows HDR_Power for now, but RefreshColorGradeParam later overwrites this box
                // with ColorGrading_Power, and its handler sends ColorGrading_Power.
                doubleInput_Power.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.HDR_Power).fValue;
                doubleInput_HDRScale.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.HDR_Scale).fValue;
                doubleInput_BloomScale.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.HDR_BloomScale).fValue;
                doubleInput_StarScale.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.HDR_StarScale).fValue;
                // The GrayLevel box carries HDR_Duration, and its handler sends the same key.
                doubleInput_GrayLevel.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.HDR_Duration).fValue;
                doubleInput_Rectify.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.HDR_Rectify).fValue;
                // Replaces the GodRay_Exposure value that RefreshGodRayParam put into this box
                // earlier, yet edits to the box are sent as GodRay_Exposure.
                doubleInput_Exposure.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.HDR_Exposure).fValue;
                doubleInput_BrightGate.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.HDR_Threshold).fValue;
            }
            catch (Exception e)
            {
                CommandHelper.WriteLog(e.Message + " <Stack>" + e.StackTrace);
            }
        }

        /// <summary>
        /// Sends the selected index unchanged as the star count, which matches the refresh mapping.
        /// </summary>
        private void comboBoxEx_StarType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param = new KPostRenderParam();
            param.nValue = comboBoxEx_StarType.SelectedIndex;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.HDR_FStarCount, param);
        }

        /// <summary>
        /// Sends HDR_Scale.
        /// </summary>
        private void doubleInput_HDRScale_ValueChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param = new KPostRenderParam();
            param.fValue = (float)doubleInput_HDRScale.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.HDR_Scale, param);
        }

        /// <summary>
        /// Sends HDR_BloomScale.
        /// </summary>
        private void doubleInput_BloomScale_ValueChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param = new KPostRenderParam();
            param.fValue = (float)doubleInput_BloomScale.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.HDR_BloomScale, param);
        }

        /// <summary>
        /// Sends HDR_StarScale.
        /// </summary>
        private void doubleInput_StarScale_ValueChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param = new KPostRenderParam();
            param.fValue = (float)doubleInput_StarScale.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.HDR_StarScale, param);
        }

        /// <summary>
        /// Keyed HDR_Duration, the same key RefreshHDRParam reads into this box.
        /// </summary>
        private void doubleInput_GrayLevel_ValueChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param = new KPostRenderParam();
            param.fValue = (float)doubleInput_GrayLevel.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.HDR_Duration, param);
        }

        /// <summary>
        /// Sends HDR_Rectify.
        /// </summary>
        private void doubleInput_Rectify_ValueChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param = new KPostRenderParam();
            param.fValue = (float)doubleInput_Rectify.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.HDR_Rectify, param);
        }

        /// <summary>
        /// The BrightGate box is sent as HDR_Threshold.
        /// </summary>
        private void doubleInput_BrightGate_ValueChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param = new KPostRenderParam();
            param.fValue = (float)doubleInput_BrightGate.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.HDR_Threshold, param);
        }
        #endregion
        #region Color Curve Control Message
        /// <summary>
        /// Switches EP_EFFECT_COLORCURV. RefreshColorCurvParam reads the checkbox state from
        /// option.bToneMapping.
        /// </summary>
        private void checkBoxX_ColorCurve_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            CommandHelper.EnablePostRender(EnumPostRender.EP_EFFECT_COLORCURV, checkBoxX_ColorCurve.Checked);
            EnableColorCurve(checkBoxX_ColorCurve.Checked);
        }
        /// <summary>
        /// Switches the curve combo, the channel buttons, copy, rename, delete, the curve reset
        /// button and the three coefficient sliders with their reset buttons. The embedded editor
        /// form itself is not touched.
        /// </summary>
        void EnableColorCurve(bool bEnable)
        {
            comboBoxEx_ColorStype.Enabled = bEnable;
            button_Red.Enabled = bEnable;
            button_Green.Enabled = bEnable;
            button_Blue.Enabled = bEnable;
            button_copy.Enabled = bEnable;
            button_rename.Enabled = bEnable;
            button_delete.Enabled = bEnable;
            ((Control)button_ResetCurve).Enabled = bEnable;
            ((Control)button_ResetMK).Enabled = bEnable;
            ((Control)slider_MK).Enabled = bEnable;
            ((Control)button_ResetCK).Enabled = bEnable;
            ((Control)slider_CK).Enabled = bEnable;
            ((Control)button_ResetYK).Enabled = bEnable;
            ((Control)slider_YK).Enabled = bEnable;

        }
        /// <summary>
        /// Rebuilds the curve combo from m_FormColorCurve.m_Curvs and skips curves with a null or
        /// empty name. Combo indices therefore match m_Curvs indices only when no name is empty.
        /// The selection is not restored here.
        /// </summary>
        void InitColorCurveGallryAndSetCurv()
        {
            m_bColorCurveReame = true;
            comboBoxEx_ColorStype.Items.Clear();
            foreach (var color in m_FormColorCurve.m_Curvs)
            {
                if (!string.IsNullOrEmpty(color.CurvName))
                {
                    // Each item's name is six to the power of the number of items added so far,
                    // written as text: "1", then "6", then "36". The curve name is the item's
                    // text.
                    DevComponents.DotNetBar.ButtonItem item = new DevComponents.DotNetBar.ButtonItem((Math.Pow(6.0f, comboBoxEx_ColorStype.Items.Count)).ToString(), color.CurvName);
                    comboBoxEx_ColorStype.Items.Add(item);
                }
            }
            // Reopened after the loop; any index change raised while the items were being refilled
            // has already been ignored.
            m_bColorCurveReame = false;
        }

        /// <summary>
        /// Loads the curve file whose id the engine stores as a float, repaints the editor,
        /// rebuilds the combo from the loaded curves, and only then selects the stored index.
        /// </summary>
        void RefreshColorCurvParam(KPostRenderOption option)
        {
            try
            {
                checkBoxX_ColorCurve.Checked = option.bToneMapping != 0;
                EnableColorCurve(checkBoxX_ColorCurve.Checked);
                // The cast to int truncates, so a stored 2.0 loads file id 2.
                m_FormColorCurve.LoadCurv((int)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.ColorCurve_FileId).fValue);
                m_FormColorCurve.Refresh();
                InitColorCurveGallryAndSetCurv();
                // An index outside the rebuilt list throws and is logged; -1 clears the selection.
                comboBoxEx_ColorStype.SelectedIndex = (int)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.ColorCurve_Index).fValue;
            }
            catch (Exception e)
            {
                CommandHelper.WriteLog(e.Message + " <Stack>" + e.StackTrace);
            }
        }

        /// <summary>
        /// Sends the selected index as a float under ColorCurve_Index. It is skipped while the gate
        /// is closed or while the combo is being rebuilt, and with no selection it sends -1.
        /// </summary>
        private void comboBoxEx_ColorStype_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false || m_bColorCurveReame == true)
                return;
            KPostRenderParam param;
            param = new KPostRenderParam();
            param.fValue = comboBoxEx_ColorStype.SelectedIndex;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.ColorCurve_Index,param);
        }

        /// <summary>
        /// Resets the curve in the editor only; nothing is sent to the engine here.
        /// </summary>
        private void button_ResetCurve_Click(object sender, EventArgs e)
        {
            m_FormColorCurve.Reset();
        }
        /// <summary>
        /// The three channel buttons switch which colour channel the embedded editor shows and
        /// edits.
        /// </summary>
        private void button_Red_Click(object sender, EventArgs e)
        {
            m_FormColorCurve.SetColorType(KColorCurvData.EColorChannel.ECC_RED);
        }

        private void button_Green_Click(object sender, EventArgs e)
        {
            m_FormColorCurve.SetColorType(KColorCurvData.EColorChannel.ECC_GREEN);
        }

        private void button_Blue_Click(object sender, EventArgs e)
        {
            m_FormColorCurve.SetColorType(KColorCurvData.EColorChannel.ECC_BLUE);
        }

        /// <summary>
        /// Copies the selected curve under a new name. The new name must be non-empty, must differ
        /// from the current one, and must match no existing curve name (case-sensitive ordinal
        /// comparison). A duplicate shows a message and changes nothing.
        /// </summary>
        private void button_copy_Click(object sender, EventArgs e)
        {
            if (comboBoxEx_ColorStype.SelectedIndex < 0 || comboBoxEx_ColorStype.SelectedIndex >= m_FormColorCurve.m_Curvs.Count)
                return;
            // Reads m_Curvs by combo index, which lines up only while the combo lists every curve.
            string strName = m_FormColorCurve.m_Curvs[comboBoxEx_ColorStype.SelectedIndex].CurvName;
            TextInputDialog dlg=new TextInputDialog();
            dlg.TextBoxInput=strName;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                string strNewName = dlg.TextBoxInput;
                if (strNewName.Length == 0)
                    return;
                if (strName == strNewName)
                    return;
                for (int index = 0; index < m_FormColorCurve.m_Curvs.Count; index++)
                {
                    if (strNewName == m_FormColorCurve.m_Curvs[index].CurvName)
                    {
                        MessageBox.Show("The name exists, please rename.");
                       return;
                    }
                }
                // CopyCur receives only the new name, so the editor chooses which curve it copies.
                // The combo is rebuilt afterwards so the new name appears.
                m_FormColorCurve.CopyCur(strNewName);
                InitColorCurveGallryAndSetCurv();

            }
        }

        /// <summary>
        /// Uses the same checks as copy: cancel, an empty name or an unchanged name quietly does
        /// nothing, and a name already used by any curve shows a message.
        /// </summary>
        private void button_rename_Click(object sender, EventArgs e)
        {
            if (comboBoxEx_ColorStype.SelectedIndex < 0 || comboBoxEx_ColorStype.SelectedIndex >= m_FormColorCurve.m_Curvs.Count)
                return;
            string strName = m_FormColorCurve.m_Curvs[comboBoxEx_ColorStype.SelectedIndex].CurvName;
            TextInputDialog dlg = new TextInputDialog();
            dlg.TextBoxInput = strName;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                string strNewName = dlg.TextBoxInput;
                if (strNewName.Length == 0)
                    return;
                if (strName == strNewName)
                    return;
                for (int index = 0; index < m_FormColorCurve.m_Curvs.Count; index++)
                {
                    if (strNewName == m_FormColorCurve.m_Curvs[index].CurvName)
                    {
                        MessageBox.Show("The name exists, please rename.");
                        return;
                    }
                }
                // RenameCurv takes only the new name. After the rebuild, the combo's selection is
                // whatever the rebuild leaves it at.
                m_FormColorCurve.RenameCurv(strNewName);
                InitColorCurveGallryAndSetCurv();
            }
        }

        /// <summary>
        /// Deletes a curve without confirmation, as long as an in-range item is selected.
        /// DeleteCurv takes no index, and the rebuilt combo no longer lists the removed name.
        /// </summary>
        private void button_delete_Click(object sender, EventArgs e)
        {
            if (comboBoxEx_ColorStype.SelectedIndex < 0 || comboBoxEx_ColorStype.SelectedIndex >= m_FormColorCurve.m_Curvs.Count)
                return;
            m_FormColorCurve.DeleteCurv();
            InitColorCurveGallryAndSetCurv();
        }

        /// <summary>
        /// Maps the slider to MKcoef with two slopes: 0 stays 0, negative positions are divided by
        /// 50 and positive ones by 100. So -25 gives -0.5 and 50 gives 0.5. Only the editor is
        /// repainted; nothing is sent to the engine.
        /// </summary>
        private void slider_MK_ValueChanging(object sender, EventArgs e)
        {
            DevComponents.DotNetBar.Controls.Slider slider = (DevComponents.DotNetBar.Controls.Slider)sender;
            if (slider.Value == 0)
                m_FormColorCurve.MKcoef = (float)slider.Value;
            else if (slider.Value < 0)
                m_FormColorCurve.MKcoef = (float)slider.Value / 50.0f;
            else
                m_FormColorCurve.MKcoef = (float)slider.Value / 100;

            m_FormColorCurve.Refresh();
        }
        /// <summary>
        /// Uses the same two-slope mapping for CKcoef, so -10 gives -0.2 and 10 gives 0.1.
        /// </summary>
        private void slider_CK_ValueChanging(object sender, EventArgs e)
        {
            DevComponents.DotNetBar.Controls.Slider slider = (DevComponents.DotNetBar.Controls.Slider)sender;
            if (slider.Value == 0)
                m_FormColorCurve.CKcoef = (float)slider.Value;
            else if (slider.Value < 0)
                m_FormColorCurve.CKcoef = (float)slider.Value / 50.0f;
            else
                m_FormColorCurve.CKcoef = (float)slider.Value / 100;
            m_FormColorCurve.Refresh();
        }

        /// <summary>
        /// Uses the same mapping for YKcoef, so -50 gives -1 and 100 gives 1.
        /// </summary>
        private void slider_YK_ValueChanging(object sender, EventArgs e)
        {
            DevComponents.DotNetBar.Controls.Slider slider = (DevComponents.DotNetBar.Controls.Slider)sender;
            if (slider.Value == 0)
                m_FormColorCurve.YKcoef = (float)slider.Value;
            else if (slider.Value < 0)
                m_FormColorCurve.YKcoef = (float)slider.Value / 50.0f;
            else
                m_FormColorCurve.YKcoef = (float)slider.Value / 100;
            m_FormColorCurve.Refresh();
        }

        /// <summary>
        /// Moves the slider to 0 and then sets MKcoef to 0.1. After a reset the coefficient is
        /// therefore 0.1, although the slider mapping gives 0 for that position.
        /// </summary>
        private void button_ResetMK_Click(object sender, EventArgs e)
        {
            slider_MK.Value = 0;
            m_FormColorCurve.MKcoef = 0.1f;
            m_FormColorCurve.Refresh();
        }

        /// <summary>
        /// Works like the MK reset: the slider goes to 0 and CKcoef to 0.1.
        /// </summary>
        private void button_ResetCK_Click(object sender, EventArgs e)
        {
            slider_CK.Value = 0;
            m_FormColorCurve.CKcoef = 0.1f;
            m_FormColorCurve.Refresh();
        }

        /// <summary>
        /// Works like the MK reset: the slider goes to 0 and YKcoef to 0.1.
        /// </summary>
        private void button_ResetYK_Click(object sender, EventArgs e)
        {
            slider_YK.Value = 0;
            m_FormColorCurve.YKcoef = 0.1f;
            m_FormColorCurve.Refresh();
        }
        #endregion
        #region SSAO Control Message

        /// <summary>
        /// The engine is told first, then EnableSSAO switches the four SSAO boxes.
        /// </summary>
        private void checkBoxX_SSAO_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            CommandHelper.EnablePostRender(EnumPostRender.EP_EFFECT_SSAO, checkBoxX_SSAO.Checked);
            EnableSSAO(checkBoxX_SSAO.Checked);
        }
        /// <summary>
        /// doubleInput_BlurWeight is also toggled by EnableDetail. Since the SSAO refresh runs
        /// after the Detail refresh, this call decides its enabled state after a full refresh.
        /// </summary>
        void EnableSSAO(bool bEnable)
        {
            doubleInput_SampleRadius.Enabled = bEnable;
            integerInput_Level.Enabled = bEnable;
            doubleInput_DarkFact.Enabled = bEnable;
            doubleInput_BlurWeight.Enabled = bEnable;
        }
        /// <summary>
        /// Loads the sample radius, level, dark factor and blur weight; any out-of-range value
        /// throws, is logged, and stops the rest of this section.
        /// </summary>
        void RefreshSSAOParam(KPostRenderOption option)
        {
            try
            {
                checkBoxX_SSAO.Checked = option.bSSAO;
                EnableSSAO(checkBoxX_SSAO.Checked);
                doubleInput_SampleRadius.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.SSAO_SampleRadius).fValue;
                // SSAO_Level comes from the integer nValue and converts to decimal implicitly.
                integerInput_Level.Value = CommandHelper.GetPostRenderParam(EnumPostRenderParamType.SSAO_Level).nValue;
                doubleInput_DarkFact.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.SSAO_DarkFact).fValue;
                // Overwrites the SFX_Weight value that RefreshDetailParam put into this shared
                // box.
                doubleInput_BlurWeight.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.SSAO_BlurWeight).fValue;
            }
            catch (Exception e)
            {
                CommandHelper.WriteLog(e.Message + " <Stack>" + e.StackTrace);
            }
        }

        /// <summary>
        /// Sends SSAO_SampleRadius.
        /// </summary>
        private void doubleInput_SampleRadius_ValueChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param = new KPostRenderParam();
            param.fValue = (float)doubleInput_SampleRadius.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.SSAO_SampleRadius, param);
        }

        /// <summary>
        /// Level is an integer parameter: the decimal Value is truncated into nValue, so 3.7 would
        /// send 3.
        /// </summary>
        private void integerInput_Level_ValueChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param = new KPostRenderParam();
            param.nValue=(int)integerInput_Level.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.SSAO_Level, param);
        }

        /// <summary>
        /// Sends SSAO_DarkFact.
        /// </summary>
        private void doubleInput_DarkFact_ValueChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param = new KPostRenderParam();
            param.fValue = (float)doubleInput_DarkFact.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.SSAO_DarkFact, param);
        }

        /// <summary>
        /// Sends SSAO_BlurWeight, the value the SSAO refresh loads into this box last.
        /// </summary>
        private void doubleInput_BlurWeight_ValueChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param = new KPostRenderParam();
            param.fValue=(float)doubleInput_BlurWeight.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.SSAO_BlurWeight, param);
        }
        #endregion
        #region GodRay Control Message
        /// <summary>
        /// The engine is told first, then EnableGodRay switches the god-ray controls.
        /// </summary>
        private void checkBoxX_GodRay_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            CommandHelper.EnablePostRender(EnumPostRender.EP_EFFECT_GODRAY, checkBoxX_GodRay.Checked);
            EnableGodRay(checkBoxX_GodRay.Checked);
        }
        /// <summary>
        /// Besides the number boxes, this also toggles labelItem8 and galleryContainer1. EnableHDR
        /// later toggles doubleInput_Exposure again during RefreshParam.
        /// </summary>
        void EnableGodRay(bool bEnable)
        {
            doubleInput_Density.Enabled = bEnable;
            doubleInput_Weight.Enabled = bEnable;
            doubleInput_Decay.Enabled = bEnable;
            doubleInput_Exposure.Enabled = bEnable;
            integerInput_SampleNum.Enabled = bEnable;
            labelItem8.Enabled = bEnable;
            doubleInput_Angle.Enabled = bEnable;
            galleryContainer1.Enabled = bEnable;

        }
        /// <summary>
        /// SampleNum is an integer read from nValue; SkyAngle goes into doubleInput_Angle.
        /// </summary>
        void RefreshGodRayParam(KPostRenderOption option)
        {
            try
            {
                checkBoxX_GodRay.Checked = option.bRayEffect;
                EnableGodRay(checkBoxX_GodRay.Checked);
                doubleInput_Density.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.GodRay_Density).fValue;
                doubleInput_Weight.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.GodRay_Weight).fValue;
                doubleInput_Decay.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.GodRay_Decay).fValue;
                // RefreshHDRParam replaces this exposure value later in the same refresh.
                doubleInput_Exposure.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.GodRay_Exposure).fValue;
                integerInput_SampleNum.Value = CommandHelper.GetPostRenderParam(EnumPostRenderParamType.GodRay_SampleNum).nValue;
                doubleInput_Angle.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.GodRay_SkyAngle).fValue;
            }
            catch (Exception e)
            {
                CommandHelper.WriteLog(e.Message + " <Stack>" + e.StackTrace);
            }
        }

        /// <summary>
        /// Sends GodRay_Density.
        /// </summary>
        private void doubleInput_Density_ValueChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param = new KPostRenderParam();
            param.fValue = (float)doubleInput_Density.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.GodRay_Density, param);
        }

        /// <summary>
        /// Sends GodRay_Weight.
        /// </summary>
        private void doubleInput_Weight_ValueChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param = new KPostRenderParam();
            param.fValue = (float)doubleInput_Weight.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.GodRay_Weight, param);
        }

        /// <summary>
        /// Sends GodRay_Decay.
        /// </summary>
        private void doubleInput_Decay_ValueChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param = new KPostRenderParam();
            param.fValue = (float)doubleInput_Decay.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.GodRay_Decay, param);
        }

        /// <summary>
        /// Sends GodRay_Exposure, even though after a full refresh the box shows HDR_Exposure and
        /// follows the HDR checkbox.
        /// </summary>
        private void doubleInput_Exposure_ValueChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param = new KPostRenderParam();
            param.fValue = (float)doubleInput_Exposure.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.GodRay_Exposure, param);
        }

        /// <summary>
        /// Integer key: the decimal Value is truncated to an int in nValue.
        /// </summary>
        private void integerInput_SampleNum_ValueChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param = new KPostRenderParam();
            param.nValue=(int)integerInput_SampleNum.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.GodRay_SampleNum, param);
        }

        /// <summary>
        /// The angle box is sent as GodRay_SkyAngle.
        /// </summary>
        private void doubleInput_Angle_ValueChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param = new KPostRenderParam();
            param.fValue = (float)doubleInput_Angle.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.GodRay_SkyAngle, param);
        }
        #endregion
        #region Detail Control Message
        /// <summary>
        /// The engine is told first, then EnableDetail switches the detail controls.
        /// </summary>
        private void checkBoxX_Detail_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            CommandHelper.EnablePostRender(EnumPostRender.EP_EFFECT_DETAIL, checkBoxX_Detail.Checked);
            EnableDetail(checkBoxX_Detail.Checked);
        }
        /// <summary>
        /// Also enables the LUT name box, the LUT load button and the global SFX button, so loading
        /// a colour-grading LUT depends on the Detail checkbox rather than the ColorGrade one. The
        /// kernel-size and blur-weight boxes are shared with the shadow-map and SSAO sections.
        /// </summary>
        void EnableDetail(bool bEnable)
        {
            buttonX_GlobalSFX.Enabled = bEnable;
            ((Control)doubleInput_DetailPower).Enabled = bEnable;
            ((Control)doubleInput_BlurDistance).Enabled = bEnable;
            ((Control)doubleInput_BlurWeight).Enabled = bEnable;
            ((Control)doubleInput_BlurPower).Enabled = bEnable;
            ((Control)doubleInput_KernerSize).Enabled = bEnable;
            ((Control)textBox_RenameType).Enabled = bEnable;
            ((Control)button_LoadLut).Enabled = bEnable;
        }
        /// <summary>
        /// BlurDistance shows SFX_Threshold and BlurPower shows SFX_PowerScale.
        /// </summary>
        void RefreshDetailParam(KPostRenderOption option)
        {
            try
            {
                checkBoxX_Detail.Checked = option.bDetailBlur;
                EnableDetail(checkBoxX_Detail.Checked);
                doubleInput_DetailPower.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.SFX_Power).fValue;
                doubleInput_BlurDistance.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.SFX_Threshold).fValue;
                // RefreshSSAOParam overwrites this blur weight later with SSAO_BlurWeight.
                doubleInput_BlurWeight.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.SFX_Weight).fValue;
                doubleInput_BlurPower.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.SFX_PowerScale).fValue;
                // Replaces the shadow-map kernel size loaded earlier; after a full refresh the box
                // keeps this SFX_KernelSize value.
                doubleInput_KernerSize.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.SFX_KernelSize).fValue;
            }
            catch (Exception e)
            {
                CommandHelper.WriteLog(e.Message + " <Stack>" + e.StackTrace);
            }

        }

        /// <summary>
        /// Sends SFX_Power.
        /// </summary>
        private void doubleInput_DetailPower_ValueChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param = new KPostRenderParam();
            param.fValue = (float)doubleInput_DetailPower.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.SFX_Power, param);
        }

        /// <summary>
        /// The BlurDistance box is sent as SFX_Threshold.
        /// </summary>
        private void doubleInput_BlurDistance_ValueChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param = new KPostRenderParam();
            param.fValue = (float)doubleInput_BlurDistance.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.SFX_Threshold, param);
        }

        /// <summary>
        /// The BlurPower box is sent as SFX_PowerScale.
        /// </summary>
        private void doubleInput_BlurPower_ValueChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param = new KPostRenderParam();
            param.fValue = (float)doubleInput_BlurPower.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.SFX_PowerScale, param);
        }
       

        #endregion
        #region MotionBlur Control Message
        /// <summary>
        /// Motion blur has only its on/off switch; no sub-controls are enabled or disabled here.
        /// </summary>
        private void checkBoxX_MotionBlur_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            CommandHelper.EnablePostRender(EnumPostRender.EP_EFFECT_MOTIONBLUR, checkBoxX_MotionBlur.Checked);
        }
        /// <summary>
        /// The checkbox mirrors option.bMBAni.
        /// </summary>
        void RefreshMotionBlurParam(KPostRenderOption option)
        {
            try
            {
                checkBoxX_MotionBlur.Checked = option.bMBAni;
            }
            catch (Exception e)
            {
                CommandHelper.WriteLog(e.Message + " <Stack>" + e.StackTrace);
            }
        }
        #endregion
        #region HSI Control Message
        /// <summary>
        /// The engine is told first, then EnableHSI switches the six HSI boxes.
        /// </summary>
        private void checkBoxX_HSI_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            CommandHelper.EnablePostRender(EnumPostRender.EP_EFFECT_HSI, checkBoxX_HSI.Checked);
            EnableHSI(checkBoxX_HSI.Checked);
        }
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
        /// Loads three scale and bias pairs for hue, saturation and intensity, each read from
        /// fValue through a decimal cast.
        /// </summary>
        void RefreshHSIParam(KPostRenderOption option)
        {
            try
            {
                checkBoxX_HSI.Checked = option.bHSI;
                EnableHSI(checkBoxX_HSI.Checked);
                doubleInput_HueScale.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.HSI_HueScale).fValue;
                doubleInput_HueBias.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.HSI_HueBias).fValue;
                doubleInput_SaturationScale.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.HSI_SaturationScale).fValue;
                doubleInput_SaturationBias.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.HSI_SaturationBias).fValue;
                doubleInput_IntensityScale.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.HSI_IntensityScale).fValue;
                doubleInput_IntensityBias.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.HSI_IntensityBias).fValue;
            }
            catch (Exception e)
            {
                CommandHelper.WriteLog(e.Message + " <Stack>" + e.StackTrace);
            }
        }
        /// <summary>
        /// Sends HSI_HueScale.
        /// </summary>
        private void doubleInput_HueScale_ValueChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param = new KPostRenderParam();
            param.fValue = (float)doubleInput_HueScale.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.HSI_HueScale, param);
        }

        /// <summary>
        /// Sends HSI_HueBias.
        /// </summary>
        private void doubleInput_HueBias_ValueChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param = new KPostRenderParam();
            param.fValue = (float)doubleInput_HueBias.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.HSI_HueBias, param);
        }

        /// <summary>
        /// Sends HSI_SaturationScale.
        /// </summary>
        private void doubleInput_SaturationScale_ValueChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param = new KPostRenderParam();
            param.fValue = (float)doubleInput_SaturationScale.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.HSI_SaturationScale, param);
        }

        /// <summary>
        /// Sends HSI_SaturationBias.
        /// </summary>
        private void doubleInput_SaturationBias_ValueChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param = new KPostRenderParam();
            param.fValue = (float)doubleInput_SaturationBias.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.HSI_SaturationBias, param);
        }

        /// <summary>
        /// Sends HSI_IntensityScale.
        /// </summary>
        private void doubleInput_IntensityScale_ValueChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param = new KPostRenderParam();
            param.fValue = (float)doubleInput_IntensityScale.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.HSI_IntensityScale, param);
        }

        /// <summary>
        /// Sends HSI_IntensityBias.
        /// </summary>
        private void doubleInput_IntensityBias_ValueChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param = new KPostRenderParam();
            param.fValue = (float)doubleInput_IntensityBias.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.HSI_IntensityBias, param);
        }
        #endregion 
        #region ColorGrade Control Message
        /// <summary>
        /// Runs last in RefreshParam, so doubleInput_Power ends up showing ColorGrading_Power and
        /// follows the ColorGrade checkbox. The LUT mask path is not read back, so
        /// textBox_RenameType keeps its text.
        /// </summary>
        void RefreshColorGradeParam(KPostRenderOption option)
        {
            try
            {
                checkBoxX_ColorGrade.Checked = option.bColorGrading;
                EnableColorGrade(checkBoxX_ColorGrade.Checked);
                doubleInput_CG_Brightness.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.ColorGrading_Brightness).fValue;
                doubleInput_CG_Contrast.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.ColorGrading_Contrast).fValue;
                doubleInput_CG_Saturation.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.ColorGrading_Saturation).fValue;
                // Overwrites the HDR_Power value loaded earlier into the same box.
                doubleInput_Power.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.ColorGrading_Power).fValue;
            }
            catch (Exception e)
            {
                CommandHelper.WriteLog(e.Message + " <Stack>" + e.StackTrace);
            }
        }

        /// <summary>
        /// Switches brightness, contrast, saturation and the shared power box.
        /// </summary>
        void EnableColorGrade(bool bEnable)
        {
            doubleInput_CG_Brightness.Enabled = bEnable;
            doubleInput_CG_Contrast.Enabled = bEnable;
            doubleInput_CG_Saturation.Enabled = bEnable;
            doubleInput_Power.Enabled = bEnable;
        }
        /// <summary>
        /// The engine is told first, then EnableColorGrade switches the colour-grading boxes.
        /// </summary>
        private void checkBoxX_ColorGrade_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            CommandHelper.EnablePostRender(EnumPostRender.EP_EFFECT_COLORGRADE, checkBoxX_ColorGrade.Checked);
            EnableColorGrade(checkBoxX_ColorGrade.Checked);
        }

        /// <summary>
        /// Sends ColorGrading_Brightness.
        /// </summary>
        private void doubleInput_CG_Brightness_ValueChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param = new KPostRenderParam();
            param.fValue = (float)doubleInput_CG_Brightness.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.ColorGrading_Brightness, param);
        }

        /// <summary>
        /// Sends ColorGrading_Contrast.
        /// </summary>
        private void doubleInput_CG_Contrast_ValueChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param = new KPostRenderParam();
            param.fValue = (float)doubleInput_CG_Contrast.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.ColorGrading_Contrast, param);
        }

        /// <summary>
        /// Sends ColorGrading_Saturation.
        /// </summary>
        private void doubleInput_CG_Saturation_ValueChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param = new KPostRenderParam();
            param.fValue = (float)doubleInput_CG_Saturation.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.ColorGrading_Saturation, param);
        }

        /// <summary>
        /// The Power box is also filled from HDR_Power, but edits are sent as ColorGrading_Power.
        /// </summary>
        private void doubleInput_Power_ValueChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            KPostRenderParam param;
            param = new KPostRenderParam();
            param.fValue = (float)doubleInput_Power.Value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.ColorGrading_Power, param);
        }

        /// <summary>
        /// Lets the user pick one PNG and sends its full path to the engine as
        /// ColorGrading_LutMask, while the text box shows only the file name. This runs whether or
        /// not the gate is open.
        /// </summary>
        private void button_LoadLut_Click(object sender, EventArgs e)
        {
            OpenFileDialog ffd = new OpenFileDialog();
            ffd.Filter = "(*.png)|*.png";
            // The starting folder is built by plain concatenation with a backslash.
            ffd.InitialDirectory=KStudioParam.strPostProcessExportFolder+"\\ColorMask";
            ffd.AddExtension=true;
            ffd.Multiselect = false;
            if (ffd.ShowDialog() == DialogResult.OK)
            {
                // The gate is saved and closed while the text box changes, then restored to the
                // saved value rather than forced to true.
                bool bEnable = m_bEnableToEngine;
                m_bEnableToEngine = false;
                // Multiselect is off, so FileNames holds the single chosen path.
                string strFile = ffd.FileNames[0];
                FileInfo fi = new FileInfo(strFile);
                // FileInfo.Name drops the directory, so "C:\\a\\lut.png" shows as "lut.png".
                textBox_RenameType.Text = fi.Name;
                CommandHelper.SetPostRenderParamString(EnumPostRenderParamType.ColorGrading_LutMask, strFile);
                m_bEnableToEngine = bEnable;
            }
        }
        #endregion

        /// <summary>
        /// Switches EP_EFFECT_DOFUSEPARAM; no other control is enabled or disabled by it.
        /// </summary>
        private void checkBoxX_DOF_UseParam_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            CommandHelper.EnablePostRender(EnumPostRender.EP_EFFECT_DOFUSEPARAM, checkBoxX_DOF_UseParam.Checked);
        }
        #region ShockWare Control Message
        /// <summary>
        /// The engine is told first, then EnableShockWare switches the jitter box.
        /// </summary>
        private void checkBoxX_ShockWare_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            CommandHelper.EnablePostRender(EnumPostRender.EP_EFFECT_SHOCKWARE, checkBoxX_ShockWare.Checked);
            EnableShockWare(checkBoxX_ShockWare.Checked);
        }
        /// <summary>
        /// Switches only the jitter box, which the shadow-map section also toggles and sends under
        /// ShadowMap_Jitter.
        /// </summary>
        void EnableShockWare(bool bEnable)
        {
            doubleInput_Jitter.Enabled = bEnable;
        }
        /// <summary>
        /// Runs after the shadow-map refresh, so the shared jitter box ends up with this
        /// ShockWare_Jitter value and enabled state.
        /// </summary>
        void RefreshShockWareParam(KPostRenderOption option)
        {
            try
            {
                checkBoxX_ShockWare.Checked = option.bShockWaveJitter;
                EnableShockWare(checkBoxX_ShockWare.Checked);
                doubleInput_Jitter.Value = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.ShockWare_Jitter).fValue;
            }
            catch (Exception e)
            {
                CommandHelper.WriteLog(e.Message + " <Stack>" + e.StackTrace);
            }
        }
        #endregion
        #region DOF
        /// <summary>
        /// Sets the three DOF checkboxes, fills the number boxes from DOF_Dis, DOF_Degree and
        /// DOF_Range, and then asks PlotDataManager to update DOF.
        /// </summary>
        void RefreshDOFParam(KPostRenderOption option)
        {
            try
            {
                checkBoxXDOFTest.Checked = option.bDOFTest;
                checkBoxX_DOF.Checked = option.bDOF;
                checkBoxX_DOF_UseParam.Checked = option.bDOFUseParam;
                // Only the main DOF checkbox decides whether the slider and number-box pairs are
                // enabled.
                EnableDOF(checkBoxX_DOF.Checked);
                decimal dis = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.DOF_Dis).fValue;
                decimal focallength = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.DOF_Degree).fValue;
                decimal range = (decimal)CommandHelper.GetPostRenderParam(EnumPostRenderParamType.DOF_Range).fValue;

                // The bounds here are inclusive, so a value equal to Minimum or Maximum is
                // applied. m_bDofToEngine is not cleared, so a box that changes runs its
                // ValueChanged handler, which executes the camera script, writes the value back
                // and moves its slider.
                if (dis >= numericUpDown_DOF_Dis.Minimum && dis <= numericUpDown_DOF_Dis.Maximum)
                    numericUpDown_DOF_Dis.Value = dis;
                if (focallength >= numericUpDown_DOF_Far.Minimum && focallength <= numericUpDown_DOF_Far.Maximum)
                    numericUpDown_DOF_Far.Value = focallength;
                if (range>= numericUpDown_DOF_Near.Minimum && range<=numericUpDown_DOF_Near.Maximum)
                    numericUpDown_DOF_Near.Value = range;
                // Reached only when nothing above threw.
                MovieEditor.DataLayer.PlotDataManager.Instance.UpdateDOF();
            }
            catch (Exception e)
            {
                CommandHelper.WriteLog(e.Message + " <Stack>" + e.StackTrace);
            }
        }
        /// <summary>
        /// The engine is told first, then EnableDOF switches the three slider and number-box pairs.
        /// </summary>
        private void checkBoxX_DOF_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bEnableToEngine == false)
                return;
            CommandHelper.EnablePostRender(EnumPostRender.EP_EFFECT_DOF, checkBoxX_DOF.Checked);
            EnableDOF(checkBoxX_DOF.Checked);
        }
        /// <summary>
        /// Enables or disables all six DOF controls together.
        /// </summary>
        void EnableDOF(bool bEnable)
        {
            ((Control)slider_DOF_Dis).Enabled = bEnable;
            ((Control)numericUpDown_DOF_Dis).Enabled = bEnable;
            ((Control)slider_DOF_Far).Enabled = bEnable;
            ((Control)numericUpDown_DOF_Far).Enabled = bEnable;
            ((Control)slider_DOF_Near).Enabled = bEnable;
            ((Control)numericUpDown_DOF_Near).Enabled = bEnable;
        }

        /// <summary>
        /// Maps the slider position into the KStudioParam DOF_Dis range and sends the result to the
        /// camera as a script, to the engine as DOF_Dis, and then to the number box.
        /// </summary>
        private void slider_DOF_Dis_ValueChanging(object sender, EventArgs e)
        {
            if (m_bDofToEngine == false)
                return;
            // Closes the general gate while the engine is updated, then reopens it to true
            // regardless of its earlier value.
            m_bEnableToEngine = false;
            m_nSliderOldValue_DOF_Dis = slider_DOF_Dis.Value;
            float fmax = KStudioParam.MaxValueOfCameraForSlider(EumCameraSlider.DOF_Dis);
            float fmin = KStudioParam.MinValueOfCameraForSlider(EumCameraSlider.DOF_Dis);
            // scale = Value / (Maximum - Minimum), then value = (fmax - fmin) * scale + fmin. With
            // a 0..100 slider at 25 and limits 1..101, scale is 0.25 and value is 26.
            float scale = (float)slider_DOF_Dis.Value / (slider_DOF_Dis.Maximum - slider_DOF_Dis.Minimum);
            float value = (float)(fmax - fmin) * scale + fmin;

            // The float is appended using the current culture's formatting, for example
            // "LIB_Camera.SetDOFDistance( 26)".
            string strScriptCMD;
            strScriptCMD = "LIB_Camera.SetDOFDistance( ";
            strScriptCMD += value;
            strScriptCMD += ")";
            CommandHelper.ExcuteScript(strScriptCMD);

            KPostRenderParam param;
            param = new KPostRenderParam();
            param.fValue = value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.DOF_Dis, param);
            m_bEnableToEngine = true;

            // When the value differs, setting the box raises numericUpDown_DOF_Dis_ValueChanged,
            // which sends the same distance again and sets the slider from it.
            numericUpDown_DOF_Dis.Value = (decimal)value;
        }

        /// <summary>
        /// Inverse path: a typed distance becomes a slider fraction, while the unclamped value goes
        /// to the camera script and the engine.
        /// </summary>
        private void numericUpDown_DOF_Dis_ValueChanged(object sender, EventArgs e)
        {
            if (m_bDofToEngine == false)
                return;

            NumericUpDown numericUpDown = sender as NumericUpDown;
            float value = (float)numericUpDown.Value;
            float fmax = KStudioParam.MaxValueOfCameraForSlider(EumCameraSlider.DOF_Dis);
            float fmin = KStudioParam.MinValueOfCameraForSlider(EumCameraSlider.DOF_Dis);
            // scale = (value - fmin) / (fmax - fmin), clamped to 0..1. With limits 1..101, 51
            // gives 0.5 and 200 gives 1, so the slider stops at its end while the engine still
            // gets 200.
            float scale = (value - fmin) / (fmax - fmin);
            if (scale < 0)
                scale = 0;
            if (scale > 1)
                scale = 1;

            string strScriptCMD;
            strScriptCMD = "LIB_Camera.SetDOFDistance( ";
            strScriptCMD += value;
            strScriptCMD += ")";
            CommandHelper.ExcuteScript(strScriptCMD);

            KPostRenderParam param;
            param = new KPostRenderParam();
            param.fValue = value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.DOF_Dis, param);

            m_bDofSetFromControl = true;
            // At scale 0 the slider is first set to 1 and the next line sets it to 0, so it passes
            // through 1 before resting at 0.
            if (scale == 0)
            {
                slider_DOF_Dis.Value = 1;
            }
            // The cast truncates: with a 0..100 slider, scale 0.257 gives 25.
            slider_DOF_Dis.Value = (int)(scale * (slider_DOF_Dis.Maximum - slider_DOF_Dis.Minimum));

            // Both branches store the slider position and clear m_bDofSetFromControl; the early
            // return only skips identical lines.
            if (m_nSliderOldValue_DOF_Dis == 1 && scale == 0)
            {
                m_nSliderOldValue_DOF_Dis = slider_DOF_Dis.Value;
                m_bDofSetFromControl = false;
                return;
            }
            m_nSliderOldValue_DOF_Dis = slider_DOF_Dis.Value;
            m_bDofSetFromControl = false;
        }

        /// <summary>
        /// The focus mapping is inverted: position 0 maps to fmax and the far end to fmin. It is
        /// sent as SetDOFFocus and stored under DOF_Degree.
        /// </summary>
        private void slider_DOF_Far_ValueChanging(object sender, EventArgs e)
        {
            if (m_bDofToEngine == false)
                return;

            m_bEnableToEngine = false;
            m_nSliderOldValue_DOF_Far = slider_DOF_Far.Value;
            float fmax = KStudioParam.MaxValueOfCameraForSlider(EumCameraSlider.DOF_FALL);
            float fmin = KStudioParam.MinValueOfCameraForSlider(EumCameraSlider.DOF_FALL);
            float scale = (float)slider_DOF_Far.Value / (slider_DOF_Far.Maximum - slider_DOF_Far.Minimum);
            // value = fmax + scale * (fmin - fmax), so with limits 0..10 and scale 0.3 the value
            // is 7.
            float value = fmax + scale * (fmin - fmax);

            string strScriptCMD;
            strScriptCMD = "LIB_Camera.SetDOFFocus( ";
            strScriptCMD += value;
            strScriptCMD += ")";
            CommandHelper.ExcuteScript(strScriptCMD);

            KPostRenderParam param;
            param = new KPostRenderParam();
            param.fValue = value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.DOF_Degree, param);
            m_bEnableToEngine = true;

            // This raises the number-box handler when the value differs, which sends the focus
            // again and sets the slider.
            numericUpDown_DOF_Far.Value = (decimal)value;
        }

        /// <summary>
        /// Inverse of the inverted focus mapping, clamped to 0..1. The unclamped value goes to the
        /// script and the engine.
        /// </summary>
        private void numericUpDown_DOF_Far_ValueChanged(object sender, EventArgs e)
        {
            if (m_bDofToEngine == false)
                return;

            NumericUpDown numericUpDown = sender as NumericUpDown;
            float value = (float)numericUpDown.Value;
            float fmax = KStudioParam.MaxValueOfCameraForSlider(EumCameraSlider.DOF_FALL);
            float fmin = KStudioParam.MinValueOfCameraForSlider(EumCameraSlider.DOF_FALL);
            // With limits 0..10, a value of 7 gives (7 - 10) / (0 - 10) = 0.3, and 12 gives a
            // negative scale that clamps to 0.
            float scale = (value - fmax) / (fmin - fmax);
            if (scale < 0)
                scale = 0;
            if (scale > 1)
                scale = 1;

            string strScriptCMD;
            strScriptCMD = "LIB_Camera.SetDOFFocus( ";
            strScriptCMD += value;
            strScriptCMD += ")";
            CommandHelper.ExcuteScript(strScriptCMD);

            KPostRenderParam param;
            param = new KPostRenderParam();
            param.fValue = value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.DOF_Degree, param);

            m_bDofSetFromControl = true;
            // Unlike the distance and near handlers, there is no pass-through-1 step before this
            // assignment.
            slider_DOF_Far.Value = (int)(scale * (slider_DOF_Far.Maximum - slider_DOF_Far.Minimum));

            // As with distance, both paths store the slider value and clear the flag.
            if (m_nSliderOldValue_DOF_Far < 0 && scale == 1)
            {
                m_nSliderOldValue_DOF_Far = slider_DOF_Far.Value;
                m_bDofSetFromControl = false;
                return;
            }
            m_nSliderOldValue_DOF_Far = slider_DOF_Far.Value;
            m_bDofSetFromControl = false;
        }

        /// <summary>
        /// Uses the same linear mapping as distance over the DOF_Near limits, sent as SetDOFRange
        /// and stored under DOF_Range.
        /// </summary>
        private void slider_DOF_Near_ValueChanging(object sender, EventArgs e)
        {
            if (m_bDofToEngine == false)
                return;

            m_bEnableToEngine = false;
            m_nSliderOldValue_DOF_Near = slider_DOF_Near.Value;
            float fmax = KStudioParam.MaxValueOfCameraForSlider(EumCameraSlider.DOF_Near);
            float fmin = KStudioParam.MinValueOfCameraForSlider(EumCameraSlider.DOF_Near);
            float scale = (float)slider_DOF_Near.Value / (slider_DOF_Near.Maximum - slider_DOF_Near.Minimum);
            // With a 0..100 slider at 50 and limits 0..4, scale is 0.5 and value is 2.
            float value = (float)(fmax - fmin) * scale + fmin;

            string strScriptCMD;
            strScriptCMD = "LIB_Camera.SetDOFRange( ";
            strScriptCMD += value;
            strScriptCMD += ")";
            CommandHelper.ExcuteScript(strScriptCMD);

            KPostRenderParam param;
            param = new KPostRenderParam();
            param.fValue = value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.DOF_Range, param);
            m_bEnableToEngine = true;

            numericUpDown_DOF_Near.Value = (decimal)value;
        }

        /// <summary>
        /// Clamped inverse of the range mapping: the 0..1 scale drives the slider, while the
        /// unclamped value goes to the engine.
        /// </summary>
        private void numericUpDown_DOF_Near_ValueChanged(object sender, EventArgs e)
        {
            if (m_bDofToEngine == false)
                return;

            NumericUpDown numericUpDown = sender as NumericUpDown;
            float value = (float)numericUpDown.Value;
            float fmax = KStudioParam.MaxValueOfCameraForSlider(EumCameraSlider.DOF_Near);
            float fmin = KStudioParam.MinValueOfCameraForSlider(EumCameraSlider.DOF_Near);
            // With limits 0..4, a value of 1 gives 0.25 and 5 clamps to 1.
            float scale = (value - fmin) / (fmax - fmin);
            if (scale < 0)
                scale = 0;
            if (scale > 1)
                scale = 1;

            string strScriptCMD;
            strScriptCMD = "LIB_Camera.SetDOFRange( ";
            strScriptCMD += value;
            strScriptCMD += ")";
            CommandHelper.ExcuteScript(strScriptCMD);

            KPostRenderParam param;
            param = new KPostRenderParam();
            param.fValue = value;
            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.DOF_Range, param);

            m_bDofSetFromControl = true;
            // At scale 0 the slider passes through 1 before the next line sets it to 0.
            if (scale == 0)
            {
                slider_DOF_Near.Value = 1;
            }
            slider_DOF_Near.Value = (int)(scale * (slider_DOF_Near.Maximum - slider_DOF_Near.Minimum));

            // Both branches store the slider position and clear the flag.
            if (m_nSliderOldValue_DOF_Near == 1 && scale == 0)
            {
                m_nSliderOldValue_DOF_Near = slider_DOF_Near.Value;
                m_bDofSetFromControl = false;
                return;
            }
            m_nSliderOldValue_DOF_Near = slider_DOF_Near.Value;
            m_bDofSetFromControl = false;
        }
        #endregion

        /// <summary>
        /// Serialises every parameter and hands the whole string to the engine under SavePPSetting.
        /// </summary>
        private void button_SaveSetting_Click(object sender, EventArgs e)
        {
            StringBuilder strSetting = new StringBuilder();
            // Walks the enum from 0 up to PostRenderParamType_ALLCount - 1 and reads each member
            // as a key.
            for (int index = 0; index < (int)EnumPostRenderParamType.PostRenderParamType_ALLCount; ++index)
            {
                KPostRenderParam dValue = CommandHelper.GetPostRenderParam((EnumPostRenderParamType)index);
                strSetting.Append((int)index);
                strSetting.Append("#");
                // Each record is
                // "index#fValue#fValue1#fValue2#fValue3#nValue#nValue1#nValue2#nValue3|", for
                // example "3#0.5#0#0#0#0#0#0#0|". Floats use the current culture's ToString, so
                // the decimal separator follows machine settings.
                strSetting.Append(dValue.fValue.ToString());
                strSetting.Append("#");
                strSetting.Append(dValue.fValue1.ToString());
                strSetting.Append("#");
                strSetting.Append(dValue.fValue2.ToString());
                strSetting.Append("#");
                strSetting.Append(dValue.fValue3.ToString());
                strSetting.Append("#");
                strSetting.Append(dValue.nValue.ToString());
                strSetting.Append("#");
                strSetting.Append(dValue.nValue1.ToString());
                strSetting.Append("#");
                strSetting.Append(dValue.nValue2.ToString());
                strSetting.Append("#");
                strSetting.Append(dValue.nValue3.ToString());
                strSetting.Append("|");
            }
            // The string is passed in one call; nothing is written to disk here.
            CommandHelper.SetPostRenderParamString(EnumPostRenderParamType.SavePPSetting, strSetting.ToString());
        }

        /// <summary>
        /// Asks the engine to load the saved settings, then pulls every value back into the
        /// controls.
        /// </summary>
        private void button_LoadSetting_Click(object sender, EventArgs e)
        {
            // Sends a fixed string under LoadPPSetting.
            CommandHelper.SetPostRenderParamString(EnumPostRenderParamType.LoadPPSetting, "nHello");
            // RefreshParam closes the gate while loading, so the reloaded values are not echoed
            // back.
            RefreshParam();
        }

        /// <summary>
        /// Sends the text box content as SFX_LutForeverUse. After button_LoadLut this is the bare
        /// file name, not the full path.
        /// </summary>
        private void buttonX_GlobalSFX_Click(object sender, EventArgs e)
        {
            CommandHelper.SetPostRenderParamString(EnumPostRenderParamType.SFX_LutForeverUse, textBox_RenameType.Text);
        }
    }
}
