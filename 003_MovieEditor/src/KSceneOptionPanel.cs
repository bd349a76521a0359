/*
 * Mirrors the engine's scene-view and engine options in a tool window and lets the user edit them:
 * checkboxes, a render-mode combo, a background colour, foliage view distance, a view-angle factor
 * and path-tracing values. On construction it copies the current state from CommandHelper, the
 * editor object and the scene into the controls while m_bNoNeedToUpdate holds the change handlers
 * back. After that, each handler pushes one control's value back to the engine. The path-tracing
 * sliders and text boxes are bound to a shared data source instead of using handlers. The form
 * registers with PlotDataManager when shown, unregisters when closed, and reacts to scene loads
 * and render-level changes sent by other views.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using MovieEditor.DataLayer;
using EditorControl;
using MovieEngineCLR;
using IniParser;

namespace MovieEditor
{
    /// <summary>
    /// Implements IView so PlotDataManager can deliver editor-wide events through UpdateView while
    /// the form is registered.
    /// </summary>
    public class KSceneOptionPanel : DevComponents.DotNetBar.Office2007Form, IView
    {
        /// <summary>
        /// Scene whose view-angle factor and foliage streaming size this panel reads and sets; when
        /// it is null, UpdateFromEngine falls back to a factor of 1, shown as slider 100.
        /// </summary>
        private KGSceneCLR m_Scene = null;
        /// <summary>
        /// True from Shown until FormClosing; exposed through IsShow.
        /// </summary>
        private bool m_bIsShow = false;
        /// <summary>
        /// Raised while UpdateFromEngine copies engine state into controls. Every guarded change
        /// handler returns early while it is true, so loading values does not write them straight
        /// back to the engine.
        /// </summary>
        private bool m_bNoNeedToUpdate = false;
        /// <summary>
        /// Last slider value forwarded to the view-angle text box; lets
        /// slider_ViewAngleFactor_ValueChanged skip a repeat of the same value.
        /// </summary>
        private int m_nSliderFactorOldValue = 0;

        /// <summary>
        /// Designer container for components that need disposal; released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBox_Icon;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBox_Client;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBox_SkinModel;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBox_Env;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBox_Grass;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBox_Terrain;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBox_SimpleModel;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBox_VideoInfo;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBox_Info;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBox_Tree;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBox_SFX;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBox_Ocean;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBox_FRUTEX;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_TrrainLOD;
        private System.Windows.Forms.Button button_BGColor;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBox_Pointlight;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_SelectMark;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_Water;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_EnvVolume;
        /// <summary>
        /// This text box and the slider below hold the view-angle factor as a percentage. The
        /// slider writes its integer into the box, and the box's TextChanged handler divides by 100
        /// before passing the value to the scene.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxViewAngleFactor;
        private DevComponents.DotNetBar.Controls.Slider slider_ViewAngleFactor;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_FarGrass;
        private System.Windows.Forms.TextBox textBoxFoliageStreamingViewSize;
        private DevComponents.DotNetBar.ButtonX buttonXFoliageStreamingViewSize;
        private System.Windows.Forms.Label label1;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBox_ObjectLOD;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBox_EnvCubeMap;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBox_Background;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBox_EditorRender;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_FarTree;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_GrassOptimization;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_CameraAsMainPlayer;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_BakedShadow;
        private System.Windows.Forms.Label label2;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_Fur;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_NVFlex;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_LightOnly;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        /// <summary>
        /// The order in which items are added to this combo in InitializeComponent is what the case
        /// numbers in comboBoxEx_DebugGBuffer_SelectedIndexChanged refer to, so inserting or moving
        /// an item shifts every later mode.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_RenderModel;
        private DevComponents.Editors.ComboItem comboItem_All;
        private DevComponents.Editors.ComboItem comboItem_Diffuse;
        private DevComponents.Editors.ComboItem comboItem_Normal;
        private DevComponents.Editors.ComboItem comboItem_Emissive;
        private DevComponents.Editors.ComboItem comboItem_Specular;
        private DevComponents.Editors.ComboItem comboItem_Roughness;
        private DevComponents.Editors.ComboItem comboItem_AO;
        private DevComponents.Editors.ComboItem comboItem_Depth;
        private DevComponents.Editors.ComboItem comboItem_DepthRaw32;
        private DevComponents.Editors.ComboItem comboItem_DecalMask;
        private DevComponents.Editors.ComboItem comboItem_ShaderID;
        private DevComponents.Editors.ComboItem comboItem_SSSWeight;
        private DevComponents.DotNetBar.SuperTabControl superTabControl1;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel_RenderSwitch;
        private DevComponents.DotNetBar.SuperTabItem superTabItem_RenderSwitch;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel_OptimizeSwitch;
        private DevComponents.DotNetBar.SuperTabItem superTabItem_OptimizeSwitch;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel_Other;
        private DevComponents.DotNetBar.SuperTabItem superTabItem_Other;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_HoneLand;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_DynamicActor;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_StaticActor;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_SpotLight;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_DirectionLight;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_OcclusionCull;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_ProjNumCull;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_TextureLod;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_SpeedTreeLod;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_RenderKeyFrame;
        private DevComponents.Editors.ComboItem comboItem_Mat_TextureSize;
        private DevComponents.Editors.ComboItem comboItem_Mat_TextureMiplevel;
        private DevComponents.Editors.ComboItem comboItem_Mat_TextureDensity;
        private DevComponents.Editors.ComboItem comboItem_Mat_ShaderComplexity;
        private DevComponents.Editors.ComboItem comboItem_Mat_Albedo;
        private DevComponents.Editors.ComboItem comboItem_Mat_Metalic;
        private DevComponents.Editors.ComboItem comboItem_Mat_SpecularColor;
        private DevComponents.Editors.ComboItem comboItem_Mat_Reflectivity;
        private DevComponents.Editors.ComboItem comboItem_Mat_MatallicException;
        private DevComponents.Editors.ComboItem comboItem_Model_Greater10000;
        private DevComponents.Editors.ComboItem comboItem_Model_5000_10000;
        private DevComponents.Editors.ComboItem comboItem_Model_1000_5000;
        private DevComponents.Editors.ComboItem comboItem_DeferLightDiffuse;
        private DevComponents.Editors.ComboItem comboItem_DeferLightSpecular;
        private DevComponents.Editors.ComboItem comboItem_EnvDiffuse;
        private DevComponents.Editors.ComboItem comboItem_EnvSpecular;
        private DevComponents.Editors.ComboItem comboItem_AO_ScreenSpace;
        private DevComponents.DotNetBar.LabelX labelX_RenderModel;
        private DevComponents.Editors.ComboItem comboItem_LightOnly;
        private DevComponents.Editors.ComboItem comboItem_WireFrame;
        private DevComponents.Editors.ComboItem comboItem_OcWireFrame;
        private DevComponents.Editors.ComboItem comboItem_OverDraw;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_ShadowPlayerLimit;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_Charater;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_CharactorLazyUpdate;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel_RTX;
        private DevComponents.DotNetBar.SuperTabItem superTabItem_RTX;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_RtxRadius;
        private DevComponents.DotNetBar.LabelX labelX_RtxRadius;
        /// <summary>
        /// Filled from the RtxRadiusMode enum in UpdateFromEngine. The selection is sent to the
        /// engine as a command and stored in EditorConfig.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_RtxRadius;
        /// <summary>
        /// InitDatabinding binds the four sliders and four text boxes that follow to properties of
        /// KPathTracingDataSource.Instance, one slider and one text box per property.
        /// </summary>
        private DevComponents.DotNetBar.Controls.Slider slider_pathTracingBounce;
        private DevComponents.DotNetBar.Controls.Slider slider_pathTracingTransmtlRou;
        private DevComponents.DotNetBar.Controls.Slider slider_pathTracingBgrou;
        private DevComponents.DotNetBar.Controls.Slider slider_ddgiOpcityThreshold;
        private System.Windows.Forms.TextBox textBox_pathTracingTransMtlRou;
        private System.Windows.Forms.TextBox textBox_pathTracingBgRou;
        private System.Windows.Forms.TextBox textBox_ddgiOpcityThreshold;
        private System.Windows.Forms.TextBox textBox_pathTracingBounce;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_DebugInfo;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_BBox;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_OverDraw;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_Gizmo;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_VG;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_VT_FeedBack;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_Terrain_RuntimeBake;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_EnableTessellation;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_VT;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_VG_AutoConvertModelLoading;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_OpenLightShadowSharpen;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_VG_AutoConvertPalyerOnly;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_OpenLightOITShadow;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_OpenSunLightShadowSharpen;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_OpenRayMarchHeightFog;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_OpenRayMarchFog;
        /// <summary>
        /// Shown only when the editor render level equals the BD level. It holds the two ray-march
        /// fog switches, which talk to the main render context directly.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_BDEffect;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_RenderUI;
        /// <summary>
        /// Writes some of the Other tab's checkboxes into config.ini.
        /// </summary>
        private DevComponents.DotNetBar.ButtonX buttonX_SaveToConfigFile;

        /// <summary>
        /// Lets other code query or set whether the form counts as shown; the form itself flips it
        /// in Shown and FormClosing.
        /// </summary>
        public bool IsShow
        {
            get { return m_bIsShow; }
            set { m_bIsShow = value; }
        }
        /// <summary>
        /// Path of the ini file rewritten by buttonX_SaveToConfigFile_Click, in the editor's
        /// startup directory.
        /// </summary>
        string m_strIniFile = EditorLayer.StartupPath + "\\config.ini";

        /// <summary>
        /// InitializeComponent must run first because every later step touches the controls it
        /// creates. UpdateFromEngine then fills those controls with m_bNoNeedToUpdate raised, and
        /// InitBDRCPanel decides whether the BD group is shown and what its boxes hold.
        /// </summary>
        public KSceneOptionPanel(KGSceneCLR scene)
        {
            m_Scene = scene;
            InitializeComponent();
            
            InitDatabinding();
            UpdateFromEngine();
            InitBDRCPanel();
        }

        /// <summary>
        /// Shows groupBox_BDEffect only at the BD render level. When a main render context also
        /// exists, it loads both fog switches from their effect properties. Runs at construction
        /// and again on RenderLevelChanged.
        /// </summary>
        private void InitBDRCPanel()
        {
            bool bBDEffect = EditorConfig.Instance.CurrentRenderLevel == EditorConfig.Instance.RENDER_LEVEL_BD;
            groupBox_BDEffect.Visible = bBDEffect;
            // Values are read only when both conditions hold; otherwise the two checkboxes keep
            // their previous state, whether or not the group is visible.
            if(bBDEffect && EditorLayer.MainRcClr() != null)
            {
                float fActive = 0f;
                // The effect property is a float and any value above 0 counts as on: 0.5 gives
                // checked, while 0 or a negative value gives unchecked.
                MovieEditor.GARLATIXAttributeOperator.Instance.GetRCEffectProperty_F32("RayMarchFog.OpenRayMarchFog",ref fActive);
                // This assignment is not covered by m_bNoNeedToUpdate. If the state changes,
                // checkBoxX_OpenRayMarchFog_CheckedChanged runs and writes the matching 1 or 0
                // back to the render context.
                checkBoxX_OpenRayMarchFog.Checked = fActive > 0 ? true : false;

                float fHeightFogActive = 0f;
                MovieEditor.GARLATIXAttributeOperator.Instance.GetRCEffectProperty_F32("RayMarchFog.OpenRayMarchHeightFog",
                    ref fHeightFogActive);
                checkBoxX_OpenRayMarchHeightFog.Checked = fHeightFogActive > 0 ? true : false;
            }
        }

        /// <summary>
        /// Binds a slider's integer Value to a float property of the path-tracing data source.
        /// Format turns the float into slider units and Parse turns slider units back, both with a
        /// scale of 100. OnPropertyChanged means each slider move is written to the data source at
        /// once.
        /// </summary>
        private void AddFloatSliderDataSourceBinding(DevComponents.DotNetBar.Controls.Slider slider, string strPropertyName)
        {
            Binding bindObject = slider.DataBindings.Add("Value", MovieEditor.DataSource.RTX.KPathTracingDataSource.Instance, strPropertyName, true, DataSourceUpdateMode.OnPropertyChanged);
            bindObject.Format += new System.Windows.Forms.ConvertEventHandler(this.sliderIntToFloatFormat);
            bindObject.Parse += new System.Windows.Forms.ConvertEventHandler(this.sliderIntToFloatParse);
        }
        /// <summary>
        /// Slider to data source: an int of 80 becomes 0.8f. Values of any other type pass through
        /// unchanged.
        /// </summary>
        private void sliderIntToFloatParse(object sender, System.Windows.Forms.ConvertEventArgs e)
        {
            if(e.Value is int)
                e.Value = (int)e.Value / 100.0f;
        }
        /// <summary>
        /// Data source to slider: a float of 0.357 becomes 35, because the cast truncates toward
        /// zero. Non-float values pass through unchanged.
        /// </summary>
        private void sliderIntToFloatFormat(object sender, System.Windows.Forms.ConvertEventArgs e)
        {
            if(e.Value is float)
                e.Value = (int)((float)e.Value * 100);
        }
        /// <summary>
        /// Binds a text box's Text to the same data-source property as its slider, with formatting
        /// off and OnValidation. Typed text therefore reaches the data source only when the box is
        /// validated, for example on leaving it or on Enter through ProcessKeyCommand.
        /// </summary>
        private void AddTextBoxAndDataSourceBinding(TextBox textBox,string strPropertyName)
        {
            textBox.DataBindings.Add(new Binding("Text", MovieEditor.DataSource.RTX.KPathTracingDataSource.Instance, strPropertyName,
                false,DataSourceUpdateMode.OnValidation));
        }
        /// <summary>
        /// Hooks each of the four path-tracing properties to one slider and one text box.
        /// PathTracingBounce is bound without the scale-of-100 conversion, so its slider (maximum
        /// 10 in InitializeComponent) moves in whole units. The other three use the float
        /// conversion.
        /// </summary>
        private void InitDatabinding()
        {
            slider_pathTracingBounce.DataBindings.Add(new Binding("Value", MovieEditor.DataSource.RTX.KPathTracingDataSource.Instance, "PathTracingBounce",
                false, DataSourceUpdateMode.OnPropertyChanged));

            AddFloatSliderDataSourceBinding(slider_ddgiOpcityThreshold, "DDGIOpacityThreshold");
            AddFloatSliderDataSourceBinding(slider_pathTracingBgrou, "PathTracingBgRou");
            AddFloatSliderDataSourceBinding(slider_pathTracingTransmtlRou, "PathTracingTransMtlRou");

            AddTextBoxAndDataSourceBinding(textBox_pathTracingBounce, "PathTracingBounce");
            AddTextBoxAndDataSourceBinding(textBox_ddgiOpcityThreshold, "DDGIOpacityThreshold");
            AddTextBoxAndDataSourceBinding(textBox_pathTracingBgRou, "PathTracingBgRou");
            AddTextBoxAndDataSourceBinding(textBox_pathTracingTransMtlRou, "PathTracingTransMtlRou");

        }

        /// <summary>
        /// Registration with PlotDataManager starts only once the form is shown, so UpdateView
        /// receives no events before then.
        /// </summary>
        private void KSceneOptionPanel_Shown(object sender, EventArgs e)
        {
            m_bIsShow = true;
            PlotDataManager.Instance.AddView(this);
        }

        /// <summary>
        /// Clears the shown flag as the form begins closing; unregistration waits until FormClosed.
        /// </summary>
        private void KSceneOptionPanel_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_bIsShow = false;
        }
        private void KSceneOptionPanel_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Pairs with AddView in KSceneOptionPanel_Shown so the manager stops sending events to
            // a closed form.
            PlotDataManager.Instance.RemoveView(this);
        }
        /// <summary>
        /// Receives editor-wide events and ignores any the panel sent itself, such as the
        /// broadcasts from the two sharpen switches. A pending scene load closes the panel, a
        /// render-level change re-evaluates the BD group, and EngineOptionChanged is accepted but
        /// changes nothing here.
        /// </summary>
        public void UpdateView(object pSender, PlotEventArg e)
        {
            if (pSender == this) return;
            switch (e.EventId)
            {
                case ViewEventId.BeforeLoadScene:
                    // Closing raises FormClosing and FormClosed, which clear IsShow and remove
                    // this view from PlotDataManager.
                    this.Close();
                    break;
                case ViewEventId.RenderLevelChanged:
                    InitBDRCPanel();
                    break;
                case ViewEventId.EngineOptionChanged:
                    break;
            }
        }

        /// <summary>
        /// Copies engine, editor and scene state into the controls of the first three tabs, the
        /// bottom bar and the RTX radius combo. m_bNoNeedToUpdate stays true for the whole copy.
        /// The CheckedChanged and SelectedIndexChanged handlers raised by these assignments
        /// therefore return without writing anything.
        /// </summary>
        private void UpdateFromEngine()
        {
            m_bNoNeedToUpdate = true;

            // Both option sets are fetched once here, and the fields below are read from this
            // snapshot.
            KSceneViewRenderOption svr = CommandHelper.GetSceneViewRenderOption();
            KENGINE_OPTION sEngineOption = CommandHelper.GetEngineOption();

            // The scene stores the factor as a fraction and the slider shows a percentage: 0.55
            // from the scene gives slider 55. With no scene, the default of 1 gives 100.
            float view = 1;
            if (m_Scene != null)
            {
                view = m_Scene.GetViewAngleFactor();
            }
            int viewInt = (int)(view * 100);
            // When this changes the slider's value, slider_ViewAngleFactor_ValueChanged copies it
            // into the text box. The text box handler then returns because m_bNoNeedToUpdate is
            // set, so nothing is written back to the scene.
            this.slider_ViewAngleFactor.Value = viewInt;


            //Render
            checkBox_SkinModel.Checked = svr.bRenderSkinModel;
            checkBoxX_Charater.Checked = svr.bRenderCharacter;
            checkBox_Env.Checked = svr.bRenderSkyBox;
            checkBox_Ocean.Checked = svr.bRenderOcean;
            checkBox_Grass.Checked = svr.bRenderFoliage;
            checkBox_SFX.Checked = svr.bRenderSFX;
            checkBox_SimpleModel.Checked = svr.bRenderSimpleModel;
            checkBox_Terrain.Checked = svr.bRenderTerrain;
            checkBox_Tree.Checked = svr.bRenderSpeedTree;
            checkBoxX_Water.Checked = svr.bRenderWater;
            checkBoxX_EnvVolume.Checked = svr.bRenderAtmosphere;
            checkBox_Icon.Checked = svr.bRenderIcon;
            checkBoxX_Gizmo.Checked = svr.bRenderGizmo;
            checkBox_Pointlight.Checked = svr.bEnablePointLight;
            checkBoxX_DirectionLight.Checked = svr.bEnableDirectionLight;
            checkBoxX_SpotLight.Checked = svr.bEnableSpotLight;
            checkBoxX_StaticActor.Checked = svr.bRenderStaticObject;
            checkBoxX_DynamicActor.Checked = svr.bRenderDynamicObject;
            checkBoxX_HoneLand.Checked = svr.bRenderHomelandObject;
            checkBoxX_BBox.Checked = svr.bRenderBBOX;
            checkBoxX_OverDraw.Checked = svr.bRenderOverDraw;

            // Editor properties arrive as objects and are unboxed with (bool), so each of these
            // keys must return a boxed bool.
            checkBox_EnvCubeMap.Checked = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_Render_EnvCubeMap);
            
            //Optimize
            checkBox_Client.Checked = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_CLIENT);
            checkBox_FRUTEX.Checked = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_FRUTEX);
            checkBox_Info.Checked = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_INFO);
            checkBox_VideoInfo.Checked = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_VIDEO_MEMERY_INFO);
            checkBoxX_TrrainLOD.Checked = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_TerrainLod);
            checkBox_Background.Checked = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_Render_BackGround);
            checkBox_ObjectLOD.Checked = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_ObjectLod);
            // Far grass and far tree are shown inverted: the box is checked when the engine
            // property is false, and their handlers negate again on the way back. For example, a
            // property of false shows as checked, and unchecking the box sets the property to
            // true.
            checkBoxX_FarGrass.Checked = !(bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_ENGINE_OPTION_FAR_GRASS);
            checkBoxX_FarTree.Checked = !(bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_ENGINE_OPTION_FAR_TREE);
            checkBoxX_GrassOptimization.Checked = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_ENGINE_OPTION_GRASS_OPTIMAZATION);
            checkBoxX_BakedShadow.Checked = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_ENGINE_OPTION_BAKED_SHADOW);
            checkBoxX_Fur.Checked = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_ENGINE_OPTION_ENABLE_FUR);
            checkBoxX_NVFlex.Checked = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_ENGINE_OPTION_NV_FLEX);
            checkBoxX_OcclusionCull.Checked = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_ENGINE_OPTION_OCCLUSION_CULL);
            checkBoxX_LightOnly.Checked = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_LIGHTONLY);

            checkBoxX_ProjNumCull.Checked = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_ENGINE_OPTION_PROJNUM_CULL);
            checkBoxX_TextureLod.Checked = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_ENGINE_OPTION_TEXTURE_LOD);
            checkBoxX_SpeedTreeLod.Checked = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_ENGINE_OPTION_SPEEDTREE_LOD);

            checkBoxX_EnableTessellation.Checked = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_ENGINE_OPTION_ENABLE_TESSELLATION);
            checkBoxX_VT.Checked = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_ENGINE_OPTION_ENABLE_VIRTUAL_TEXTURE);
            checkBoxX_Terrain_RuntimeBake.Checked = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_ENGINE_OPTION_ENABLE_RUNTIME_BAKE);
            checkBoxX_VT_FeedBack.Checked = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_ENGINE_OPTION_VT_ENABLE_FEEDBACK);
            checkBoxX_VG.Checked = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_ENGINE_OPTION_VG_ENABLE);
            checkBoxX_VG_AutoConvertModelLoading.Checked = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_ENGINE_OPTION_VG_AUTOCONVERT_MODELLOADING);
            checkBoxX_VG_AutoConvertPalyerOnly.Checked = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_ENGINE_OPTION_VG_AUTOCONVERT_PLAYERONLY);
            checkBoxX_OpenLightShadowSharpen.Checked = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_ENGINE_OPTION_OPEN_LIGHT_SHADOW_SHARPEN);
            checkBoxX_OpenLightOITShadow.Checked = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_ENGINE_OPTION_OPEN_LIGHT_OIT_SHADOW);
            checkBoxX_OpenSunLightShadowSharpen.Checked = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_ENGINE_OPTION_OPEN_SUNLIGHT_SHADOW_SHARPEN);
           
            checkBoxX_DebugInfo.Checked = (bool)CommandHelper.GetEditorProperty(
               EnumPropertyType.EPT_ENGINE_PARAM_SHOW_DEBUGINFO);

			//主角强制投影的角度限制
            checkBoxX_ShadowPlayerLimit.Checked = (sEngineOption.bForceShadowNoPlayerLimit == 0) ? true : false;

			//性能优化
            checkBoxX_CharactorLazyUpdate.Checked = (sEngineOption.bEnableCharacterFrameMoveOpt== 0) ? false : true;

            //背景颜色
            int nBGColor = (int)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_BackGroundColor);
            // The background colour is stored as a packed ARGB int. Color.FromArgb(int) unpacks it
            // here, and AfterColorChangeEvent and CloseColorDialog pack it again with ToArgb.
            button_BGColor.BackColor = Color.FromArgb(nBGColor);

            //Editor
            checkBoxX_CameraAsMainPlayer.Checked = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_CameraAsMainPlayer);
            // Editor-render, selection-outline and key-frame rendering states come from the editor
            // object rather than from property lookups; their handlers call the matching Enable
            // methods.
            checkBox_EditorRender.Checked = EngineLayer.atlEditor.isEnableEditorRender();
            checkBoxX_SelectMark.Checked = EngineLayer.atlEditor.IsEnableSelectionOutline();
            checkBoxX_RenderKeyFrame.Checked = EngineLayer.atlEditor.IsEnableFrameKeyRender();

            //RTX
            comboBoxEx_RtxRadius.DataSource = Enum.GetValues(typeof(RtxRadiusMode));
            // Setting DataSource and SelectedItem can raise SelectedIndexChanged.
            // comboBoxEx_RtxRadius_SelectedIndexChanged returns because the flag is still set, so
            // loading the saved mode neither re-sends the command nor re-saves the config.
            comboBoxEx_RtxRadius.SelectedItem = EditorConfig.Instance.RtxRadiusMode;
            // From here on, every guarded handler writes the user's changes through to the engine.
            m_bNoNeedToUpdate = false;
        }

        /// <summary>
        /// Typical render-option handler: it reads the full KSceneViewRenderOption, changes one
        /// field and writes the whole set back, so fields changed elsewhere keep their current
        /// values. The render-option handlers below follow the same pattern for their own field.
        /// </summary>
        private void checkBox_Terrain_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate == true) return;

            KSceneViewRenderOption svr = CommandHelper.GetSceneViewRenderOption();
            svr.bRenderTerrain = checkBox_Terrain.Checked;
            CommandHelper.SetSceneViewRenderOption(svr);
        }

        private void checkBox_Grass_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate == true) return;

            KSceneViewRenderOption svr = CommandHelper.GetSceneViewRenderOption();
            svr.bRenderFoliage = checkBox_Grass.Checked;
            CommandHelper.SetSceneViewRenderOption(svr);
        }

        private void checkBox_Env_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate == true) return;

            KSceneViewRenderOption svr = CommandHelper.GetSceneViewRenderOption();
            svr.bRenderSkyBox = checkBox_Env.Checked;
            CommandHelper.SetSceneViewRenderOption(svr);
        }

        private void checkBox_SkinModel_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate == true) return;

            KSceneViewRenderOption svr = CommandHelper.GetSceneViewRenderOption();
            svr.bRenderSkinModel = checkBox_SkinModel.Checked;
            CommandHelper.SetSceneViewRenderOption(svr);
        }

        /// <summary>
        /// Typical editor-property handler: it sends the box state under one EnumPropertyType key.
        /// The handlers of this form below differ only in the key.
        /// </summary>
        private void checkBox_Client_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate == true) return;

            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_CLIENT, checkBox_Client.Checked);
        }

        private void checkBox_Icon_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate == true) return;

            KSceneViewRenderOption svr = CommandHelper.GetSceneViewRenderOption();
            svr.bRenderIcon = checkBox_Icon.Checked;
            CommandHelper.SetSceneViewRenderOption(svr);
        }

        private void checkBox_SFX_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate == true) return;

            KSceneViewRenderOption svr = CommandHelper.GetSceneViewRenderOption();
            svr.bRenderSFX = checkBox_SFX.Checked;
            CommandHelper.SetSceneViewRenderOption(svr);
        }
      
        private void checkBox_Tree_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate == true) return;

            KSceneViewRenderOption svr = CommandHelper.GetSceneViewRenderOption();
            svr.bRenderSpeedTree = checkBox_Tree.Checked;
            CommandHelper.SetSceneViewRenderOption(svr);
        }

        private void checkBox_Info_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate == true) return;

            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_INFO, checkBox_Info.Checked);
        }

        private void checkBox_VideoInfo_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate == true) return;

            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_VIDEO_MEMERY_INFO, checkBox_VideoInfo.Checked);
        }

        private void checkBox_SimpleModel_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate == true) return;

            KSceneViewRenderOption svr = CommandHelper.GetSceneViewRenderOption();
            svr.bRenderSimpleModel = checkBox_SimpleModel.Checked;
            CommandHelper.SetSceneViewRenderOption(svr);
        }

        private void checkBox_FRUTEX_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate == true) return;

            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_FRUTEX, checkBox_FRUTEX.Checked);
        }

        private void checkBox_Ocean_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate == true) return;

            KSceneViewRenderOption svr = CommandHelper.GetSceneViewRenderOption();
            svr.bRenderOcean = checkBox_Ocean.Checked;
            CommandHelper.SetSceneViewRenderOption(svr);
        }

        private void checkBoxX_TrrainLOD_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate == true) return;

            Boolean bCheck = checkBoxX_TrrainLOD.Checked;
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_TerrainLod, bCheck);
        }

        private void checkBox_ObjectLOD_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate == true) return;

            Boolean bCheck = checkBox_ObjectLOD.Checked;
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_ObjectLod, bCheck);
        }

        /// <summary>
        /// Opens a modeless colour picker seeded with the engine's current background colour.
        /// Intermediate colours reach the engine through AfterColorChangeEvent, and the final
        /// result is settled in CloseColorDialog when the picker closes.
        /// </summary>
        private void button_BGColor_Click(object sender, EventArgs e)
        {
            // Read from the engine rather than from the button, so colorOld, which a cancel
            // restores, is the colour actually in effect.
            int nBGColor = (int)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_BackGroundColor);
            ColorPickerDialog dlg = new ColorPickerDialog(button_BGColor.BackColor);
            dlg.colorOld = Color.FromArgb(nBGColor);
            dlg.colorNew = Color.FromArgb(nBGColor);
            dlg.updateValue();
            dlg.AfterColorChangeEvent += new ColorChangeEvent(AfterColorChangeEvent);
            dlg.FormClosing += new FormClosingEventHandler(this.CloseColorDialog);
            // Show(this) returns at once and makes this form the owner; the method does not wait
            // for the user's choice.
            dlg.Show(this);
        }

        /// <summary>
        /// Applies each intermediate colour to the engine while the picker is open. The button
        /// keeps its old colour until the dialog closes.
        /// </summary>
        private void AfterColorChangeEvent(object sender, ColorChangeEventArgs e)
        {
            int nColor = e.NewColor.ToArgb();
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_BackGroundColor, nColor);
        }

        //关闭各个对话框
        private void CloseColorDialog(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Any exception while settling the colour is swallowed, leaving the engine and the
            // button at the last state reached.
            try
            {
                ColorPickerDialog dlg = sender as ColorPickerDialog;
                if (dlg == null)
                    return;

                // Any result other than OK, including None, rolls back to the colour captured when
                // the picker opened. This undoes the previews already sent by
                // AfterColorChangeEvent.
                if (dlg.DialogResult != System.Windows.Forms.DialogResult.OK)
                {
                    int nBGColor = dlg.colorOld.ToArgb();
                    button_BGColor.BackColor = dlg.colorOld;
                    CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_BackGroundColor, nBGColor);
                }
                else
                {
                    button_BGColor.BackColor = dlg.colorNew;
                    int nBGColor = dlg.colorNew.ToArgb();
                    CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_BackGroundColor, nBGColor);
                }
            }
            catch
            {
            }
        }

       

        private void checkBox_Pointlight_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate == true) return;

            KSceneViewRenderOption svr = CommandHelper.GetSceneViewRenderOption();
            svr.bEnablePointLight = checkBox_Pointlight.Checked;
            CommandHelper.SetSceneViewRenderOption(svr);
        }

        /// <summary>
        /// The outline, editor-render and key-frame switches go to the editor object directly
        /// instead of through CommandHelper.
        /// </summary>
        private void checkBoxX_SelectMark_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate == true) return;

            EngineLayer.atlEditor.EnableSelectionOutline(checkBoxX_SelectMark.Checked);
        }

        private void checkBoxX_Water_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate == true) return;

            KSceneViewRenderOption svr = CommandHelper.GetSceneViewRenderOption();
            svr.bRenderWater = checkBoxX_Water.Checked;
            CommandHelper.SetSceneViewRenderOption(svr);
        }

        private void checkBoxX_EnvVolume_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate == true) return;

            KSceneViewRenderOption svr = CommandHelper.GetSceneViewRenderOption();
            svr.bRenderAtmosphere = checkBoxX_EnvVolume.Checked;
            CommandHelper.SetSceneViewRenderOption(svr);        
        }

        /// <summary>
        /// Reads the package number from the selected ComboItem's Tag, which must hold a boxed int.
        /// If sender is not a ComboBoxEx, nothing happens.
        /// </summary>
        private void comboBoxCurrentPackageIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate == true) return;

            var boxControl = sender as DevComponents.DotNetBar.Controls.ComboBoxEx;
            if (boxControl == null)
            {
                return;
            }
            int nCurrentPackage = (int)((boxControl.SelectedItem as DevComponents.Editors.ComboItem).Tag);
            CommandHelper.SetCurrentPackageIndex(nCurrentPackage);
        }

        //镜头矫正系数
        private void textBoxViewAngleFactor_TextChanged(object sender, EventArgs e)
        {
            // The guard keeps text set during UpdateFromEngine from being parsed and written back
            // to the scene.
            if (this.m_bNoNeedToUpdate)
                return ;

            try
            {
                // The text is a percentage: "55" becomes 0.55 for the scene. Parse failures,
                // including an empty box while the user is typing, land in the empty catch and
                // change nothing.
                float view = float.Parse(this.textBoxViewAngleFactor.Text);
                // The accepted range is 0 to 100 inclusive. Anything else is replaced by the
                // scene's current factor times 100; for example, "150" with a stored 0.55 becomes
                // "55".
                if((view>=0)&&(view<=100))
                {
                    view /= 100;
                    m_Scene.SetViewAngleFactor(view);
                }
                else
                {
                    view = 0;
                    if (m_Scene != null)
                    {
                        view = m_Scene.GetViewAngleFactor() * 100;
                    }
                    // Assigning Text re-enters this handler with the restored text, which then
                    // goes through the same parse and range check.
                    this.textBoxViewAngleFactor.Text = view.ToString();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Has no m_bNoNeedToUpdate guard; it only forwards its integer to the text box, whose
        /// handler does the checking and writing. m_nSliderFactorOldValue stops a repeated value
        /// from rewriting the text.
        /// </summary>
        private void slider_ViewAngleFactor_ValueChanged(object sender, EventArgs e)
        {
            int viewInt = this.slider_ViewAngleFactor.Value;
            if (m_nSliderFactorOldValue == viewInt)
                return;
            this.m_nSliderFactorOldValue = viewInt;
            this.textBoxViewAngleFactor.Text = viewInt.ToString();
        }

        private void checkBoxX_FarGrass_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate == true) return;
            // Negated because the box is checked when the property is false (see
            // UpdateFromEngine).
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_ENGINE_OPTION_FAR_GRASS, !checkBoxX_FarGrass.Checked);
        }

        private void checkBox_Background_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate == true) return;
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_Render_BackGround, checkBox_Background.Checked);
        }

        //开关环境盒
        private void checkBox_EnvCubeMap_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate == true) return;
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_Render_EnvCubeMap, checkBox_EnvCubeMap.Checked);
        }

        //植被视野距离
        private void buttonXFoliageStreamingViewSize_Click(object sender, EventArgs e)
        {
            // Only whole numbers from 1 to 4000 are sent. "0" or "4001" show the range message,
            // and "abc" raises FormatException, whose message is shown with the same hint.
            try
            {
                int nSize = Convert.ToInt32(this.textBoxFoliageStreamingViewSize.Text);

                if ((nSize <= 0) || (nSize > 4000))
                {
                    MessageBox.Show("请输入一个1-4000之间的值");
                    return;
                }

                // The range check runs before the null-scene check, so an invalid entry is
                // reported even when there is no scene.
                if (m_Scene == null)
                    return;

                this.m_Scene.SetFoliageStreamingViewSize(nSize);
            }
            catch (FormatException er)
            {
                MessageBox.Show(er.Message + "请输入一个1-4000之间的值。");
            }
        }

        //编辑器物件的渲染
        private void checkBox_EditorRender_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate == true) return;
            EngineLayer.atlEditor.EnableEditorRender(checkBox_EditorRender.Checked);        
        }

        private void checkBoxX_FarTree_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate == true) return;
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_ENGINE_OPTION_FAR_TREE, !checkBoxX_FarTree.Checked);
        }

        private void checkBoxX_GrassOptimization_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate == true) return;
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_ENGINE_OPTION_GRASS_OPTIMAZATION, checkBoxX_GrassOptimization.Checked);
        }

        private void checkBoxX_CameraAsMainPlayer_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate == true) return;
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_CameraAsMainPlayer, checkBoxX_CameraAsMainPlayer.Checked);
        }

        private void checkBoxX_BakedShadow_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate == true) return;
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_ENGINE_OPTION_BAKED_SHADOW, checkBoxX_BakedShadow.Checked);
        }

        private void checkBoxX_Fur_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate == true) return;
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_ENGINE_OPTION_ENABLE_FUR, checkBoxX_Fur.Checked);
        }

        private void checkBoxX_NVFlex_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate == true)
                return;
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_ENGINE_OPTION_NV_FLEX, checkBoxX_NVFlex.Checked);
        }

        private void checkBoxX_LightOnly_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate == true) return;
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_LIGHTONLY, checkBoxX_LightOnly.Checked);
        }

        /// <summary>
        /// Maps the combo's position to a render mode and, for debug modes, a sub-index, then
        /// writes the option set back. This handler has no m_bNoNeedToUpdate guard and runs on
        /// every index change.
        /// </summary>
        private void comboBoxEx_DebugGBuffer_SelectedIndexChanged(object sender, EventArgs e)
        {
            KSceneViewRenderOption svr = CommandHelper.GetSceneViewRenderOption();
            // Cases 1 to 11 select G-buffer views, but their sub-indices do not follow item order:
            // position 3 sends index 4 and position 4 sends 1. Only the sub-index of the chosen
            // family is written; the others keep whatever the option set already held.
            switch (comboBoxEx_RenderModel.SelectedIndex)
            {
                case 0:
                    svr.RenderMode = EnumIXMERENSceneViewRenderMode.Enu_FullEffect_Proxy;
                    break;
                case 1:
                    svr.RenderMode = EnumIXMERENSceneViewRenderMode.Enu_DebugGbuffer_Proxy;
                    svr.nDebugGBuffer_Index = 0;
                    break;
                case 2:
                    svr.RenderMode = EnumIXMERENSceneViewRenderMode.Enu_DebugGbuffer_Proxy;
                    svr.nDebugGBuffer_Index = 2;
                    break;
                case 3:
                    svr.RenderMode = EnumIXMERENSceneViewRenderMode.Enu_DebugGbuffer_Proxy;
                    svr.nDebugGBuffer_Index = 4;
                    break;
                case 4:
                    svr.RenderMode = EnumIXMERENSceneViewRenderMode.Enu_DebugGbuffer_Proxy;
                    svr.nDebugGBuffer_Index = 1;
                    break;
                case 5:
                    svr.RenderMode = EnumIXMERENSceneViewRenderMode.Enu_DebugGbuffer_Proxy;
                    svr.nDebugGBuffer_Index = 3;
                    break;
                case 6:
                    svr.RenderMode = EnumIXMERENSceneViewRenderMode.Enu_DebugGbuffer_Proxy;
                    svr.nDebugGBuffer_Index = 5;
                    break;
                case 7:
                    svr.RenderMode = EnumIXMERENSceneViewRenderMode.Enu_DebugGbuffer_Proxy;
                    svr.nDebugGBuffer_Index = 8;
                    break;
                case 8:
                    svr.RenderMode = EnumIXMERENSceneViewRenderMode.Enu_DebugGbuffer_Proxy;
                    svr.nDebugGBuffer_Index = 9;
                    break;
                case 9:
                    svr.RenderMode = EnumIXMERENSceneViewRenderMode.Enu_DebugGbuffer_Proxy;
                    svr.nDebugGBuffer_Index = 6;
                    break;
                case 10:
                    svr.RenderMode = EnumIXMERENSceneViewRenderMode.Enu_DebugGbuffer_Proxy;
                    svr.nDebugGBuffer_Index = 7;
                    break;
                case 11:
                    svr.RenderMode = EnumIXMERENSceneViewRenderMode.Enu_DebugGbuffer_Proxy;
                    svr.nDebugGBuffer_Index = 10;
                    break;

                // Material info
                case 12:
                    // Cases 12 to 20 map in order to material-info indices 0 to 8.
                    svr.RenderMode = EnumIXMERENSceneViewRenderMode.Enu_DebugMaterialInfo_Proxy;
                    svr.nDebugMaterialInfo_Index = 0;
                    break;

                case 13:
                    svr.RenderMode = EnumIXMERENSceneViewRenderMode.Enu_DebugMaterialInfo_Proxy;
                    svr.nDebugMaterialInfo_Index = 1;
                    break;

                case 14:
                    svr.RenderMode = EnumIXMERENSceneViewRenderMode.Enu_DebugMaterialInfo_Proxy;
                    svr.nDebugMaterialInfo_Index = 2;
                    break;

                case 15:
                    svr.RenderMode = EnumIXMERENSceneViewRenderMode.Enu_DebugMaterialInfo_Proxy;
                    svr.nDebugMaterialInfo_Index = 3;
                    break;
                case 16:
                    svr.RenderMode = EnumIXMERENSceneViewRenderMode.Enu_DebugMaterialInfo_Proxy;
                    svr.nDebugMaterialInfo_Index = 4;
                    break;

                case 17:
                    svr.RenderMode = EnumIXMERENSceneViewRenderMode.Enu_DebugMaterialInfo_Proxy;
                    svr.nDebugMaterialInfo_Index = 5;
                    break;
                case 18:
                    svr.RenderMode = EnumIXMERENSceneViewRenderMode.Enu_DebugMaterialInfo_Proxy;
                    svr.nDebugMaterialInfo_Index = 6;
                    break;
                case 19:
                    svr.RenderMode = EnumIXMERENSceneViewRenderMode.Enu_DebugMaterialInfo_Proxy;
                    svr.nDebugMaterialInfo_Index = 7;
                    break;
                case 20:
                    svr.RenderMode = EnumIXMERENSceneViewRenderMode.Enu_DebugMaterialInfo_Proxy;
                    svr.nDebugMaterialInfo_Index = 8;
                    break; 

                // Model info
                case 21:
                    // Cases 21 to 23 map in order to model indices 0 to 2.
                    svr.RenderMode = EnumIXMERENSceneViewRenderMode.Enu_DebugModel_Proxy;
                    svr.nDebugModel_Index = 0;
                    break;
                case 22:
                    svr.RenderMode = EnumIXMERENSceneViewRenderMode.Enu_DebugModel_Proxy;
                    svr.nDebugModel_Index = 1;
                    break;
                case 23:
                    svr.RenderMode = EnumIXMERENSceneViewRenderMode.Enu_DebugModel_Proxy;
                    svr.nDebugModel_Index = 2;
                    break;
                
                // Defer lighting
                case 24:
                    // Cases 24 to 28 map in order to deferred-lighting indices 0 to 4.
                    svr.RenderMode = EnumIXMERENSceneViewRenderMode.Enu_DebugDeferLighting_Proxy;
                    svr.nDebugDeferLight_Index = 0;
                    break;
                case 25:
                    svr.RenderMode = EnumIXMERENSceneViewRenderMode.Enu_DebugDeferLighting_Proxy;
                    svr.nDebugDeferLight_Index = 1;
                    break;
                case 26:
                    svr.RenderMode = EnumIXMERENSceneViewRenderMode.Enu_DebugDeferLighting_Proxy;
                    svr.nDebugDeferLight_Index = 2;
                    break;
                case 27:
                    svr.RenderMode = EnumIXMERENSceneViewRenderMode.Enu_DebugDeferLighting_Proxy;
                    svr.nDebugDeferLight_Index = 3;
                    break;
                case 28:
                    svr.RenderMode = EnumIXMERENSceneViewRenderMode.Enu_DebugDeferLighting_Proxy;
                    svr.nDebugDeferLight_Index = 4;
                    break;

                case 29:
                    // Cases 29 to 32 choose plain modes and set no sub-index.
                    svr.RenderMode = EnumIXMERENSceneViewRenderMode.Enu_LightOnly_Proxy;
                    break;
                case 30:
                    svr.RenderMode = EnumIXMERENSceneViewRenderMode.Enu_WireFrame_Proxy;
                    break;
                case 31:
                    svr.RenderMode = EnumIXMERENSceneViewRenderMode.Enu_OcclusionWireFrame_Proxy;
                    break;
                case 32:
                    svr.RenderMode = EnumIXMERENSceneViewRenderMode.Enu_OverDraw_Proxy;
                    break;
                // An index of -1 (no selection) or any position past 32 falls back to full effect.
                default:
                    svr.RenderMode = EnumIXMERENSceneViewRenderMode.Enu_FullEffect_Proxy;
                    break;
            }
            CommandHelper.SetSceneViewRenderOption(svr);
        }

        private void checkBoxX_StaticActor_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate == true) return;
            KSceneViewRenderOption svr = CommandHelper.GetSceneViewRenderOption();
            svr.bRenderStaticObject = checkBoxX_StaticActor.Checked;
            CommandHelper.SetSceneViewRenderOption(svr);        
        }

        private void checkBoxX_DynamicActor_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate == true) return;
            KSceneViewRenderOption svr = CommandHelper.GetSceneViewRenderOption();
            svr.bRenderDynamicObject = checkBoxX_DynamicActor.Checked;
            CommandHelper.SetSceneViewRenderOption(svr);
  
        }

        private void checkBoxX_HoneLand_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate == true) return;
            KSceneViewRenderOption svr = CommandHelper.GetSceneViewRenderOption();
            svr.bRenderHomelandObject = checkBoxX_HoneLand.Checked;
            CommandHelper.SetSceneViewRenderOption(svr);
            
        }

        private void checkBoxX_DirectionLight_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate == true) return;
            KSceneViewRenderOption svr = CommandHelper.GetSceneViewRenderOption();
            svr.bEnableDirectionLight = checkBoxX_DirectionLight.Checked;
            CommandHelper.SetSceneViewRenderOption(svr);
        }

        private void checkBoxX_SpotLight_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate == true) return;
            KSceneViewRenderOption svr = CommandHelper.GetSceneViewRenderOption();
            svr.bEnableSpotLight = checkBoxX_SpotLight.Checked;
            CommandHelper.SetSceneViewRenderOption(svr);
        }

        private void checkBoxX_OcclusionCull_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate == true) return;
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_ENGINE_OPTION_OCCLUSION_CULL, checkBoxX_OcclusionCull.Checked);
        }
 
		private void checkBoxX_ProjNumCull_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate == true) return;
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_ENGINE_OPTION_PROJNUM_CULL, checkBoxX_ProjNumCull.Checked);        
        }

		private void checkBoxX_TextureLod_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate == true) return;
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_ENGINE_OPTION_TEXTURE_LOD, checkBoxX_TextureLod.Checked);
        }

		private void checkBoxX_SpeedTreeLod_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate == true) return;
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_ENGINE_OPTION_SPEEDTREE_LOD, checkBoxX_SpeedTreeLod.Checked);
        }
        
        #region RTX

        /// <summary>
        /// Turns the selected enum value into its name and back with Enum.Parse, then sends the
        /// numeric value as an engine command. It also stores the mode in EditorConfig and saves
        /// it, so the next UpdateFromEngine selects the same mode again.
        /// </summary>
        private void comboBoxEx_RtxRadius_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate == true) return;
            RtxRadiusMode mode = (RtxRadiusMode)Enum.Parse(typeof(RtxRadiusMode), comboBoxEx_RtxRadius.SelectedValue.ToString());

            // A mode whose numeric value is 2, for instance, produces the command "rtxradius 2".
            string strCMD = string.Format("rtxradius {0}", (int)mode); 
            EngineLayer.atlEngine.ExecCommand(strCMD);

            EditorConfig.Instance.RtxRadiusMode = mode;
            EditorConfig.Instance.SaveConfig();
        }
        #endregion RTX

        private void checkBoxX_RenderKeyFrame_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate == true) return;
            EngineLayer.atlEditor.EnableFrameKeyRender(checkBoxX_RenderKeyFrame.Checked);
        }

        private void checkBoxX_ShadowPlayerLimit_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate == true) return;
            KENGINE_OPTION eo = CommandHelper.GetEngineOption();
            // Inverted mapping: checked stores 0 in bForceShadowNoPlayerLimit and unchecked stores
            // 1, matching the == 0 test in UpdateFromEngine.
            eo.bForceShadowNoPlayerLimit = checkBoxX_ShadowPlayerLimit.Checked ? 0 : 1;
            CommandHelper.SetEngineOption(eo);
        }

        private void checkBoxX_Charater_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate == true) return;
            KSceneViewRenderOption svr = CommandHelper.GetSceneViewRenderOption();
            svr.bRenderCharacter = checkBoxX_Charater.Checked;
            CommandHelper.SetSceneViewRenderOption(svr);       
        }

        private void checkBoxX_CharactorLazyUpdate_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate == true) return;
            KENGINE_OPTION eo = CommandHelper.GetEngineOption();
            // Direct mapping: checked stores 1 and unchecked stores 0. UpdateFromEngine treats any
            // non-zero value as checked.
            eo.bEnableCharacterFrameMoveOpt = checkBoxX_CharactorLazyUpdate.Checked ? 1 : 0;
            CommandHelper.SetEngineOption(eo);
        }

        private void textBoxX_KeyPress(object sender, KeyPressEventArgs e)
        {
            ProcessKeyCommand(sender, e);
        }

        /// <summary>
        /// On Enter in any TextBox, calls Form.Validate so the focused box's OnValidation binding
        /// pushes its text to the path-tracing data source without the user leaving the box. Other
        /// keys, and senders that are not TextBoxes, do nothing here.
        /// </summary>
        private void ProcessKeyCommand(object sender, KeyPressEventArgs e)
        {
            if(sender is TextBox)
            {
                char keyChar = e.KeyChar;
                if('\r' == keyChar)
                {
                    Validate();
                }
            }
            return;
        }

        private void checkBoxX_BBox_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate == true) return;
            KSceneViewRenderOption svr = CommandHelper.GetSceneViewRenderOption();
            svr.bRenderBBOX = checkBoxX_BBox.Checked;
            CommandHelper.SetSceneViewRenderOption(svr);
        }

        private void checkBoxX_DebugInfo_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate == true) return;
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_ENGINE_PARAM_SHOW_DEBUGINFO, checkBoxX_DebugInfo.Checked);
        }

        private void checkBoxX_OverDraw_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate == true) return;
            KSceneViewRenderOption svr = CommandHelper.GetSceneViewRenderOption();
            svr.bRenderOverDraw = checkBoxX_OverDraw.Checked;
            CommandHelper.SetSceneViewRenderOption(svr);
        }

        private void checkBoxX_Gizmo_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate == true) return;
            KSceneViewRenderOption svr = CommandHelper.GetSceneViewRenderOption();
            svr.bRenderGizmo = checkBoxX_Gizmo.Checked;
            CommandHelper.SetSceneViewRenderOption(svr);
        }

        private void checkBoxX_EnableTessellation_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate == true) return;
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_ENGINE_OPTION_ENABLE_TESSELLATION, checkBoxX_EnableTessellation.Checked);        
        }

        private void checkBoxX_VT_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate == true) return;
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_ENGINE_OPTION_ENABLE_VIRTUAL_TEXTURE, checkBoxX_VT.Checked);
        }

        private void checkBoxX_Terrain_RuntimeBake_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate == true) return;
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_ENGINE_OPTION_ENABLE_RUNTIME_BAKE, checkBoxX_Terrain_RuntimeBake.Checked);
        }

        private void checkBoxX_VT_FeedBack_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate == true) return;
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_ENGINE_OPTION_VT_ENABLE_FEEDBACK, checkBoxX_VT_FeedBack.Checked);
        }

        private void checkBoxX_VG_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate == true) return;
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_ENGINE_OPTION_VG_ENABLE, checkBoxX_VG.Checked);
        }

        private void checkBoxX_VG_AutoConvertModelLoading_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate == true) return;
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_ENGINE_OPTION_VG_AUTOCONVERT_MODELLOADING, checkBoxX_VG_AutoConvertModelLoading.Checked);
        }

        private void checkBoxX_VG_AutoConvertPalyerOnly_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate == true) return;
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_ENGINE_OPTION_VG_AUTOCONVERT_PLAYERONLY, checkBoxX_VG_AutoConvertPalyerOnly.Checked);
        }

        /// <summary>
        /// Besides setting the property, broadcasts EngineOptionChanged with the new value and its
        /// negation as the previous value, so other registered views can react. This panel ignores
        /// the echo because it is the sender.
        /// </summary>
        private void checkBoxX_OpenLightShadowSharpen_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate == true) return;
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_ENGINE_OPTION_OPEN_LIGHT_SHADOW_SHARPEN, checkBoxX_OpenLightShadowSharpen.Checked);
            EngineOptionChangedParam tempParam = new EngineOptionChangedParam(
                EnumPropertyType.EPT_ENGINE_OPTION_OPEN_LIGHT_SHADOW_SHARPEN, checkBoxX_OpenLightShadowSharpen.Checked,
                !checkBoxX_OpenLightShadowSharpen.Checked);
            PlotEventArg tEvent = new PlotEventArg(ViewEventId.EngineOptionChanged, tempParam);
            PlotDataManager.Instance.UpdateAllView(this, tEvent);
        }

        /// <summary>
        /// Sets the property only; unlike the two sharpen switches, it sends no EngineOptionChanged
        /// broadcast.
        /// </summary>
        private void checkBoxX_OpenLightOITShadow_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate == true) return;
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_ENGINE_OPTION_OPEN_LIGHT_OIT_SHADOW, checkBoxX_OpenLightOITShadow.Checked);
        }

        /// <summary>
        /// Same set-and-broadcast sequence as the point-light sharpen switch, under the sun-light
        /// key.
        /// </summary>
        private void checkBoxX_OpenSunLightShadowSharpen_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate == true) return;
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_ENGINE_OPTION_OPEN_SUNLIGHT_SHADOW_SHARPEN, checkBoxX_OpenSunLightShadowSharpen.Checked);
            EngineOptionChangedParam tempParam = new EngineOptionChangedParam(
                EnumPropertyType.EPT_ENGINE_OPTION_OPEN_SUNLIGHT_SHADOW_SHARPEN, checkBoxX_OpenSunLightShadowSharpen.Checked,
                !checkBoxX_OpenSunLightShadowSharpen.Checked);
            PlotEventArg tEvent = new PlotEventArg(ViewEventId.EngineOptionChanged, tempParam);
            PlotDataManager.Instance.UpdateAllView(this, tEvent);
        }

        /// <summary>
        /// Not guarded by m_bNoNeedToUpdate and not routed through CommandHelper. It writes 1 or 0
        /// straight to the main render context's effect property and does nothing when no context
        /// exists.
        /// </summary>
        private void checkBoxX_OpenRayMarchFog_CheckedChanged(object sender, EventArgs e)
        {
            MovieEngineCLR.KGRC_CLR rc = EditorLayer.MainRcClr();
            if(rc != null)
            {
                float fActive = checkBoxX_OpenRayMarchFog.Checked ? 1:0;
                rc.SetEffectPropertyF32ByName("RayMarchFog.OpenRayMarchFog", fActive);
            }
        }

        private void checkBoxX_OpenRayMarchHeightFog_CheckedChanged(object sender, EventArgs e)
        {
            MovieEngineCLR.KGRC_CLR rc = EditorLayer.MainRcClr();
            if (rc != null)
            {
                float fActive = checkBoxX_OpenRayMarchHeightFog.Checked ? 1 : 0;
                rc.SetEffectPropertyF32ByName("RayMarchFog.OpenRayMarchHeightFog", fActive);
            }
        }

        /// <summary>
        /// Routes through SetPlotProperty rather than SetEditorProperty, and reports any exception
        /// in a message box instead of letting it propagate. The box starts checked from the
        /// designer, and UpdateFromEngine never reads it back.
        /// </summary>
        private void checkBoxX_RenderUI_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_bNoNeedToUpdate == true)
                    return;
                bool bVisible = checkBoxX_RenderUI.Checked;
                CommandHelper.SetPlotProperty(EnumPropertyType.EPT_Plot_RenderUI, bVisible);
            }
            catch (System.Exception er)
            {
                MessageBox.Show("SceneOptionPanel::checkBoxX_RenderUI_CheckedChanged:" + er.Message);
            }
        }

        private void buttonX_SaveToConfigFile_Click(object sender, EventArgs e)
        {
            // Anything but OK leaves the file untouched.
            DialogResult dr = MessageBox.Show("将覆盖文件config.ini？", "确认", MessageBoxButtons.OKCancel);
            if (dr != DialogResult.OK)
            {
                return;
            }
            FileIniDataParser parser = new FileIniDataParser();
            // The existing file is read first, so sections and keys not touched below survive the
            // rewrite. Only these nine keys under KG3DENGINE are replaced, each with "1" for
            // checked and "0" otherwise, and the file is written back in the system default
            // encoding.
            IniParser.Model.IniData data = parser.ReadFile(m_strIniFile, Encoding.Default);
            data["KG3DENGINE"]["EnableFur"] = checkBoxX_Fur.Checked ? "1" : "0";
            data["KG3DENGINE"]["bEnableNVFlex"] = checkBoxX_NVFlex.Checked ? "1" : "0";

            data["KG3DENGINE"]["bEnableRuntimeBake"] = checkBoxX_Terrain_RuntimeBake.Checked ? "1" : "0";
            data["KG3DENGINE"]["bEnableFeedback"] = checkBoxX_VT_FeedBack.Checked ? "1" : "0";
            data["KG3DENGINE"]["bEnableVG"] = checkBoxX_VG.Checked ? "1" : "0";
            data["KG3DENGINE"]["bOpenLightShadowSharpen"] = checkBoxX_OpenLightShadowSharpen.Checked ? "1" : "0";
            data["KG3DENGINE"]["bOpenLightOITShadow"] = checkBoxX_OpenLightOITShadow.Checked ? "1" : "0";
            data["KG3DENGINE"]["bOpenSunLightShadowSharpen"] = checkBoxX_OpenSunLightShadowSharpen.Checked ? "1" : "0";
            data["KG3DENGINE"]["bAutoConvertModelLoading"] = checkBoxX_VG_AutoConvertModelLoading.Checked ? "1" : "0";
            parser.WriteFile(m_strIniFile, data, Encoding.Default);
        }

        /// <summary>
        /// Standard form disposal: designer components are released only when disposing is true,
        /// then the base form is disposed.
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
        /// Builds the window: a tab control with Render, Optimize, Other and RTX pages, and below
        /// it panel1 with the render-mode combo, the background-colour button, the foliage view
        /// size and the view-angle slider. Text, sizes and positions come from the form's
        /// resources. Control and form events are attached after each control's initial state is
        /// set, so designer defaults such as the slider's 55 and RenderUI's checked state raise no
        /// handlers. Layout is suspended during construction and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KSceneOptionPanel));
            DevComponents.DotNetBar.Rendering.SuperTabPanelColorTable superTabPanelColorTable1 = new DevComponents.DotNetBar.Rendering.SuperTabPanelColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabPanelItemColorTable superTabPanelItemColorTable1 = new DevComponents.DotNetBar.Rendering.SuperTabPanelItemColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable superTabLinearGradientColorTable1 = new DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabPanelColorTable superTabPanelColorTable2 = new DevComponents.DotNetBar.Rendering.SuperTabPanelColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabPanelItemColorTable superTabPanelItemColorTable2 = new DevComponents.DotNetBar.Rendering.SuperTabPanelItemColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable superTabLinearGradientColorTable2 = new DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabPanelColorTable superTabPanelColorTable3 = new DevComponents.DotNetBar.Rendering.SuperTabPanelColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabPanelItemColorTable superTabPanelItemColorTable3 = new DevComponents.DotNetBar.Rendering.SuperTabPanelItemColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable superTabLinearGradientColorTable3 = new DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabPanelColorTable superTabPanelColorTable4 = new DevComponents.DotNetBar.Rendering.SuperTabPanelColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabPanelItemColorTable superTabPanelItemColorTable4 = new DevComponents.DotNetBar.Rendering.SuperTabPanelItemColorTable();
            DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable superTabLinearGradientColorTable4 = new DevComponents.DotNetBar.Rendering.SuperTabLinearGradientColorTable();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.superTabControl1 = new DevComponents.DotNetBar.SuperTabControl();
            this.superTabControlPanel_Other = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.buttonX_SaveToConfigFile = new DevComponents.DotNetBar.ButtonX();
            this.checkBoxX_OpenSunLightShadowSharpen = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX_OpenLightOITShadow = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX_OpenLightShadowSharpen = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX_VG_AutoConvertPalyerOnly = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX_VG_AutoConvertModelLoading = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX_VG = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX_VT_FeedBack = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX_Terrain_RuntimeBake = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX_EnableTessellation = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX_VT = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBox_Info = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBox_VideoInfo = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX_Fur = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX_NVFlex = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBox_FRUTEX = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX_CameraAsMainPlayer = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.superTabItem_Other = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel_RenderSwitch = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.checkBoxX_RenderUI = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.groupBox_BDEffect = new System.Windows.Forms.GroupBox();
            this.checkBoxX_OpenRayMarchFog = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX_OpenRayMarchHeightFog = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBox_Grass = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX_LightOnly = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBox_Tree = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX_DebugInfo = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX_OverDraw = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX_BBox = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBox_Ocean = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX_EnvVolume = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX_HoneLand = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX_DynamicActor = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX_StaticActor = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX_BakedShadow = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBox_Terrain = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX_Water = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBox_SFX = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX_Charater = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBox_SkinModel = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBox_Env = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX_SpotLight = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX_DirectionLight = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBox_Pointlight = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX_FarGrass = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX_FarTree = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBox_EnvCubeMap = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBox_Icon = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBox_Background = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX_Gizmo = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBox_EditorRender = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBox_SimpleModel = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX_RenderKeyFrame = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX_SelectMark = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.superTabItem_RenderSwitch = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel_OptimizeSwitch = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.checkBox_Client = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX_TrrainLOD = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX_SpeedTreeLod = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBox_ObjectLOD = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX_TextureLod = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX_CharactorLazyUpdate = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX_ShadowPlayerLimit = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX_ProjNumCull = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX_OcclusionCull = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX_GrassOptimization = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.superTabItem_OptimizeSwitch = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel_RTX = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.textBox_pathTracingTransMtlRou = new System.Windows.Forms.TextBox();
            this.textBox_pathTracingBgRou = new System.Windows.Forms.TextBox();
            this.textBox_ddgiOpcityThreshold = new System.Windows.Forms.TextBox();
            this.textBox_pathTracingBounce = new System.Windows.Forms.TextBox();
            this.slider_pathTracingTransmtlRou = new DevComponents.DotNetBar.Controls.Slider();
            this.slider_pathTracingBgrou = new DevComponents.DotNetBar.Controls.Slider();
            this.slider_ddgiOpcityThreshold = new DevComponents.DotNetBar.Controls.Slider();
            this.slider_pathTracingBounce = new DevComponents.DotNetBar.Controls.Slider();
            this.flowLayoutPanel_RtxRadius = new System.Windows.Forms.FlowLayoutPanel();
            this.labelX_RtxRadius = new DevComponents.DotNetBar.LabelX();
            this.comboBoxEx_RtxRadius = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.superTabItem_RTX = new DevComponents.DotNetBar.SuperTabItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.labelX_RenderModel = new DevComponents.DotNetBar.LabelX();
            this.comboBoxEx_RenderModel = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem_All = new DevComponents.Editors.ComboItem();
            this.comboItem_Diffuse = new DevComponents.Editors.ComboItem();
            this.comboItem_Normal = new DevComponents.Editors.ComboItem();
            this.comboItem_Emissive = new DevComponents.Editors.ComboItem();
            this.comboItem_Specular = new DevComponents.Editors.ComboItem();
            this.comboItem_Roughness = new DevComponents.Editors.ComboItem();
            this.comboItem_AO = new DevComponents.Editors.ComboItem();
            this.comboItem_Depth = new DevComponents.Editors.ComboItem();
            this.comboItem_DepthRaw32 = new DevComponents.Editors.ComboItem();
            this.comboItem_DecalMask = new DevComponents.Editors.ComboItem();
            this.comboItem_ShaderID = new DevComponents.Editors.ComboItem();
            this.comboItem_SSSWeight = new DevComponents.Editors.ComboItem();
            this.comboItem_Mat_TextureSize = new DevComponents.Editors.ComboItem();
            this.comboItem_Mat_TextureMiplevel = new DevComponents.Editors.ComboItem();
            this.comboItem_Mat_TextureDensity = new DevComponents.Editors.ComboItem();
            this.comboItem_Mat_ShaderComplexity = new DevComponents.Editors.ComboItem();
            this.comboItem_Mat_Albedo = new DevComponents.Editors.ComboItem();
            this.comboItem_Mat_Metalic = new DevComponents.Editors.ComboItem();
            this.comboItem_Mat_SpecularColor = new DevComponents.Editors.ComboItem();
            this.comboItem_Mat_Reflectivity = new DevComponents.Editors.ComboItem();
            this.comboItem_Mat_MatallicException = new DevComponents.Editors.ComboItem();
            this.comboItem_Model_Greater10000 = new DevComponents.Editors.ComboItem();
            this.comboItem_Model_5000_10000 = new DevComponents.Editors.ComboItem();
            this.comboItem_Model_1000_5000 = new DevComponents.Editors.ComboItem();
            this.comboItem_DeferLightDiffuse = new DevComponents.Editors.ComboItem();
            this.comboItem_DeferLightSpecular = new DevComponents.Editors.ComboItem();
            this.comboItem_EnvDiffuse = new DevComponents.Editors.ComboItem();
            this.comboItem_EnvSpecular = new DevComponents.Editors.ComboItem();
            this.comboItem_AO_ScreenSpace = new DevComponents.Editors.ComboItem();
            this.comboItem_LightOnly = new DevComponents.Editors.ComboItem();
            this.comboItem_WireFrame = new DevComponents.Editors.ComboItem();
            this.comboItem_OcWireFrame = new DevComponents.Editors.ComboItem();
            this.comboItem_OverDraw = new DevComponents.Editors.ComboItem();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.button_BGColor = new System.Windows.Forms.Button();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxFoliageStreamingViewSize = new System.Windows.Forms.TextBox();
            this.buttonXFoliageStreamingViewSize = new DevComponents.DotNetBar.ButtonX();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.slider_ViewAngleFactor = new DevComponents.DotNetBar.Controls.Slider();
            this.textBoxViewAngleFactor = new System.Windows.Forms.TextBox();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            this.groupPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).BeginInit();
            this.superTabControl1.SuspendLayout();
            this.superTabControlPanel_Other.SuspendLayout();
            this.superTabControlPanel_RenderSwitch.SuspendLayout();
            this.groupBox_BDEffect.SuspendLayout();
            this.superTabControlPanel_OptimizeSwitch.SuspendLayout();
            this.superTabControlPanel_RTX.SuspendLayout();
            this.flowLayoutPanel_RtxRadius.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupPanel1
            // 
            resources.ApplyResources(this.groupPanel1, "groupPanel1");
            this.groupPanel1.CanvasColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.superTabControl1);
            this.groupPanel1.Controls.Add(this.panel1);
            this.groupPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Style.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.groupPanel1.Style.BackColor2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // superTabControl1
            // 
            this.superTabControl1.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.superTabControl1.ControlBox.CloseBox.Name = "";
            this.superTabControl1.ControlBox.MenuBox.Name = "";
            this.superTabControl1.ControlBox.Name = "";
            this.superTabControl1.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabControl1.ControlBox.MenuBox,
            this.superTabControl1.ControlBox.CloseBox});
            this.superTabControl1.Controls.Add(this.superTabControlPanel_Other);
            this.superTabControl1.Controls.Add(this.superTabControlPanel_RenderSwitch);
            this.superTabControl1.Controls.Add(this.superTabControlPanel_OptimizeSwitch);
            this.superTabControl1.Controls.Add(this.superTabControlPanel_RTX);
            resources.ApplyResources(this.superTabControl1, "superTabControl1");
            this.superTabControl1.ForeColor = System.Drawing.Color.DarkGray;
            this.superTabControl1.Name = "superTabControl1";
            this.superTabControl1.ReorderTabsEnabled = true;
            this.superTabControl1.SelectedTabIndex = 0;
            this.superTabControl1.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabItem_RenderSwitch,
            this.superTabItem_OptimizeSwitch,
            this.superTabItem_Other,
            this.superTabItem_RTX});
            this.superTabControl1.TabStyle = DevComponents.DotNetBar.eSuperTabStyle.VisualStudio2008Document;
            // 
            // superTabControlPanel_Other
            // 
            this.superTabControlPanel_Other.CanvasColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.superTabControlPanel_Other.Controls.Add(this.buttonX_SaveToConfigFile);
            this.superTabControlPanel_Other.Controls.Add(this.checkBoxX_OpenSunLightShadowSharpen);
            this.superTabControlPanel_Other.Controls.Add(this.checkBoxX_OpenLightOITShadow);
            this.superTabControlPanel_Other.Controls.Add(this.checkBoxX_OpenLightShadowSharpen);
            this.superTabControlPanel_Other.Controls.Add(this.checkBoxX_VG_AutoConvertPalyerOnly);
            this.superTabControlPanel_Other.Controls.Add(this.checkBoxX_VG_AutoConvertModelLoading);
            this.superTabControlPanel_Other.Controls.Add(this.checkBoxX_VG);
            this.superTabControlPanel_Other.Controls.Add(this.checkBoxX_VT_FeedBack);
            this.superTabControlPanel_Other.Controls.Add(this.checkBoxX_Terrain_RuntimeBake);
            this.superTabControlPanel_Other.Controls.Add(this.checkBoxX_EnableTessellation);
            this.superTabControlPanel_Other.Controls.Add(this.checkBoxX_VT);
            this.superTabControlPanel_Other.Controls.Add(this.checkBox_Info);
            this.superTabControlPanel_Other.Controls.Add(this.checkBox_VideoInfo);
            this.superTabControlPanel_Other.Controls.Add(this.checkBoxX_Fur);
            this.superTabControlPanel_Other.Controls.Add(this.checkBoxX_NVFlex);
            this.superTabControlPanel_Other.Controls.Add(this.checkBox_FRUTEX);
            this.superTabControlPanel_Other.Controls.Add(this.checkBoxX_CameraAsMainPlayer);
            resources.ApplyResources(this.superTabControlPanel_Other, "superTabControlPanel_Other");
            this.superTabControlPanel_Other.Name = "superTabControlPanel_Other";
            superTabLinearGradientColorTable1.Colors = new System.Drawing.Color[] {
            System.Drawing.Color.FromArgb(60, 60, 60)};
            superTabPanelItemColorTable1.Background = superTabLinearGradientColorTable1;
            superTabPanelColorTable1.Default = superTabPanelItemColorTable1;
            this.superTabControlPanel_Other.PanelColor = superTabPanelColorTable1;
            this.superTabControlPanel_Other.TabItem = this.superTabItem_Other;
            // 
            // buttonX_SaveToConfigFile
            // 
            this.buttonX_SaveToConfigFile.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_SaveToConfigFile.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.buttonX_SaveToConfigFile, "buttonX_SaveToConfigFile");
            this.buttonX_SaveToConfigFile.Name = "buttonX_SaveToConfigFile";
            this.buttonX_SaveToConfigFile.Click += new System.EventHandler(this.buttonX_SaveToConfigFile_Click);
            // 
            // checkBoxX_OpenSunLightShadowSharpen
            // 
            resources.ApplyResources(this.checkBoxX_OpenSunLightShadowSharpen, "checkBoxX_OpenSunLightShadowSharpen");
            this.checkBoxX_OpenSunLightShadowSharpen.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX_OpenSunLightShadowSharpen.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_OpenSunLightShadowSharpen.Name = "checkBoxX_OpenSunLightShadowSharpen";
            this.superTooltip1.SetSuperTooltip(this.checkBoxX_OpenSunLightShadowSharpen, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("checkBoxX_OpenSunLightShadowSharpen.SuperTooltip"), resources.GetString("checkBoxX_OpenSunLightShadowSharpen.SuperTooltip1"), resources.GetString("checkBoxX_OpenSunLightShadowSharpen.SuperTooltip2"), ((System.Drawing.Image)(resources.GetObject("checkBoxX_OpenSunLightShadowSharpen.SuperTooltip3"))), ((System.Drawing.Image)(resources.GetObject("checkBoxX_OpenSunLightShadowSharpen.SuperTooltip4"))), ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("checkBoxX_OpenSunLightShadowSharpen.SuperTooltip5")))));
            this.checkBoxX_OpenSunLightShadowSharpen.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_OpenSunLightShadowSharpen.CheckedChanged += new System.EventHandler(this.checkBoxX_OpenSunLightShadowSharpen_CheckedChanged);
            // 
            // checkBoxX_OpenLightOITShadow
            // 
            resources.ApplyResources(this.checkBoxX_OpenLightOITShadow, "checkBoxX_OpenLightOITShadow");
            this.checkBoxX_OpenLightOITShadow.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX_OpenLightOITShadow.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_OpenLightOITShadow.Name = "checkBoxX_OpenLightOITShadow";
            this.superTooltip1.SetSuperTooltip(this.checkBoxX_OpenLightOITShadow, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("checkBoxX_OpenLightOITShadow.SuperTooltip"), resources.GetString("checkBoxX_OpenLightOITShadow.SuperTooltip1"), resources.GetString("checkBoxX_OpenLightOITShadow.SuperTooltip2"), ((System.Drawing.Image)(resources.GetObject("checkBoxX_OpenLightOITShadow.SuperTooltip3"))), ((System.Drawing.Image)(resources.GetObject("checkBoxX_OpenLightOITShadow.SuperTooltip4"))), ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("checkBoxX_OpenLightOITShadow.SuperTooltip5")))));
            this.checkBoxX_OpenLightOITShadow.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_OpenLightOITShadow.CheckedChanged += new System.EventHandler(this.checkBoxX_OpenLightOITShadow_CheckedChanged);
            // 
            // checkBoxX_OpenLightShadowSharpen
            // 
            resources.ApplyResources(this.checkBoxX_OpenLightShadowSharpen, "checkBoxX_OpenLightShadowSharpen");
            this.checkBoxX_OpenLightShadowSharpen.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX_OpenLightShadowSharpen.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_OpenLightShadowSharpen.Name = "checkBoxX_OpenLightShadowSharpen";
            this.superTooltip1.SetSuperTooltip(this.checkBoxX_OpenLightShadowSharpen, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("checkBoxX_OpenLightShadowSharpen.SuperTooltip"), resources.GetString("checkBoxX_OpenLightShadowSharpen.SuperTooltip1"), resources.GetString("checkBoxX_OpenLightShadowSharpen.SuperTooltip2"), ((System.Drawing.Image)(resources.GetObject("checkBoxX_OpenLightShadowSharpen.SuperTooltip3"))), ((System.Drawing.Image)(resources.GetObject("checkBoxX_OpenLightShadowSharpen.SuperTooltip4"))), ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("checkBoxX_OpenLightShadowSharpen.SuperTooltip5")))));
            this.checkBoxX_OpenLightShadowSharpen.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_OpenLightShadowSharpen.CheckedChanged += new System.EventHandler(this.checkBoxX_OpenLightShadowSharpen_CheckedChanged);
            // 
            // checkBoxX_VG_AutoConvertPalyerOnly
            // 
            resources.ApplyResources(this.checkBoxX_VG_AutoConvertPalyerOnly, "checkBoxX_VG_AutoConvertPalyerOnly");
            this.checkBoxX_VG_AutoConvertPalyerOnly.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX_VG_AutoConvertPalyerOnly.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_VG_AutoConvertPalyerOnly.Name = "checkBoxX_VG_AutoConvertPalyerOnly";
            this.superTooltip1.SetSuperTooltip(this.checkBoxX_VG_AutoConvertPalyerOnly, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("checkBoxX_VG_AutoConvertPalyerOnly.SuperTooltip"), resources.GetString("checkBoxX_VG_AutoConvertPalyerOnly.SuperTooltip1"), resources.GetString("checkBoxX_VG_AutoConvertPalyerOnly.SuperTooltip2"), ((System.Drawing.Image)(resources.GetObject("checkBoxX_VG_AutoConvertPalyerOnly.SuperTooltip3"))), ((System.Drawing.Image)(resources.GetObject("checkBoxX_VG_AutoConvertPalyerOnly.SuperTooltip4"))), ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("checkBoxX_VG_AutoConvertPalyerOnly.SuperTooltip5")))));
            this.checkBoxX_VG_AutoConvertPalyerOnly.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_VG_AutoConvertPalyerOnly.CheckedChanged += new System.EventHandler(this.checkBoxX_VG_AutoConvertPalyerOnly_CheckedChanged);
            // 
            // checkBoxX_VG_AutoConvertModelLoading
            // 
            resources.ApplyResources(this.checkBoxX_VG_AutoConvertModelLoading, "checkBoxX_VG_AutoConvertModelLoading");
            this.checkBoxX_VG_AutoConvertModelLoading.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX_VG_AutoConvertModelLoading.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_VG_AutoConvertModelLoading.Name = "checkBoxX_VG_AutoConvertModelLoading";
            this.superTooltip1.SetSuperTooltip(this.checkBoxX_VG_AutoConvertModelLoading, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("checkBoxX_VG_AutoConvertModelLoading.SuperTooltip"), resources.GetString("checkBoxX_VG_AutoConvertModelLoading.SuperTooltip1"), resources.GetString("checkBoxX_VG_AutoConvertModelLoading.SuperTooltip2"), ((System.Drawing.Image)(resources.GetObject("checkBoxX_VG_AutoConvertModelLoading.SuperTooltip3"))), ((System.Drawing.Image)(resources.GetObject("checkBoxX_VG_AutoConvertModelLoading.SuperTooltip4"))), ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("checkBoxX_VG_AutoConvertModelLoading.SuperTooltip5")))));
            this.checkBoxX_VG_AutoConvertModelLoading.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_VG_AutoConvertModelLoading.CheckedChanged += new System.EventHandler(this.checkBoxX_VG_AutoConvertModelLoading_CheckedChanged);
            // 
            // checkBoxX_VG
            // 
            resources.ApplyResources(this.checkBoxX_VG, "checkBoxX_VG");
            this.checkBoxX_VG.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX_VG.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_VG.Name = "checkBoxX_VG";
            this.superTooltip1.SetSuperTooltip(this.checkBoxX_VG, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("checkBoxX_VG.SuperTooltip"), resources.GetString("checkBoxX_VG.SuperTooltip1"), resources.GetString("checkBoxX_VG.SuperTooltip2"), ((System.Drawing.Image)(resources.GetObject("checkBoxX_VG.SuperTooltip3"))), ((System.Drawing.Image)(resources.GetObject("checkBoxX_VG.SuperTooltip4"))), ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("checkBoxX_VG.SuperTooltip5")))));
            this.checkBoxX_VG.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_VG.CheckedChanged += new System.EventHandler(this.checkBoxX_VG_CheckedChanged);
            // 
            // checkBoxX_VT_FeedBack
            // 
            resources.ApplyResources(this.checkBoxX_VT_FeedBack, "checkBoxX_VT_FeedBack");
            this.checkBoxX_VT_FeedBack.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX_VT_FeedBack.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_VT_FeedBack.Name = "checkBoxX_VT_FeedBack";
            this.superTooltip1.SetSuperTooltip(this.checkBoxX_VT_FeedBack, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("checkBoxX_VT_FeedBack.SuperTooltip"), resources.GetString("checkBoxX_VT_FeedBack.SuperTooltip1"), resources.GetString("checkBoxX_VT_FeedBack.SuperTooltip2"), ((System.Drawing.Image)(resources.GetObject("checkBoxX_VT_FeedBack.SuperTooltip3"))), ((System.Drawing.Image)(resources.GetObject("checkBoxX_VT_FeedBack.SuperTooltip4"))), ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("checkBoxX_VT_FeedBack.SuperTooltip5")))));
            this.checkBoxX_VT_FeedBack.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_VT_FeedBack.CheckedChanged += new System.EventHandler(this.checkBoxX_VT_FeedBack_CheckedChanged);
            // 
            // checkBoxX_Terrain_RuntimeBake
            // 
            resources.ApplyResources(this.checkBoxX_Terrain_RuntimeBake, "checkBoxX_Terrain_RuntimeBake");
            this.checkBoxX_Terrain_RuntimeBake.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX_Terrain_RuntimeBake.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_Terrain_RuntimeBake.Name = "checkBoxX_Terrain_RuntimeBake";
            this.superTooltip1.SetSuperTooltip(this.checkBoxX_Terrain_RuntimeBake, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("checkBoxX_Terrain_RuntimeBake.SuperTooltip"), resources.GetString("checkBoxX_Terrain_RuntimeBake.SuperTooltip1"), resources.GetString("checkBoxX_Terrain_RuntimeBake.SuperTooltip2"), ((System.Drawing.Image)(resources.GetObject("checkBoxX_Terrain_RuntimeBake.SuperTooltip3"))), ((System.Drawing.Image)(resources.GetObject("checkBoxX_Terrain_RuntimeBake.SuperTooltip4"))), ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("checkBoxX_Terrain_RuntimeBake.SuperTooltip5")))));
            this.checkBoxX_Terrain_RuntimeBake.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_Terrain_RuntimeBake.CheckedChanged += new System.EventHandler(this.checkBoxX_Terrain_RuntimeBake_CheckedChanged);
            // 
            // checkBoxX_EnableTessellation
            // 
            resources.ApplyResources(this.checkBoxX_EnableTessellation, "checkBoxX_EnableTessellation");
            this.checkBoxX_EnableTessellation.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX_EnableTessellation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_EnableTessellation.Name = "checkBoxX_EnableTessellation";
            this.superTooltip1.SetSuperTooltip(this.checkBoxX_EnableTessellation, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("checkBoxX_EnableTessellation.SuperTooltip"), resources.GetString("checkBoxX_EnableTessellation.SuperTooltip1"), resources.GetString("checkBoxX_EnableTessellation.SuperTooltip2"), ((System.Drawing.Image)(resources.GetObject("checkBoxX_EnableTessellation.SuperTooltip3"))), ((System.Drawing.Image)(resources.GetObject("checkBoxX_EnableTessellation.SuperTooltip4"))), ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("checkBoxX_EnableTessellation.SuperTooltip5")))));
            this.checkBoxX_EnableTessellation.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_EnableTessellation.CheckedChanged += new System.EventHandler(this.checkBoxX_EnableTessellation_CheckedChanged);
            // 
            // checkBoxX_VT
            // 
            resources.ApplyResources(this.checkBoxX_VT, "checkBoxX_VT");
            this.checkBoxX_VT.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX_VT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_VT.Name = "checkBoxX_VT";
            this.superTooltip1.SetSuperTooltip(this.checkBoxX_VT, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("checkBoxX_VT.SuperTooltip"), resources.GetString("checkBoxX_VT.SuperTooltip1"), resources.GetString("checkBoxX_VT.SuperTooltip2"), ((System.Drawing.Image)(resources.GetObject("checkBoxX_VT.SuperTooltip3"))), ((System.Drawing.Image)(resources.GetObject("checkBoxX_VT.SuperTooltip4"))), ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("checkBoxX_VT.SuperTooltip5")))));
            this.checkBoxX_VT.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_VT.CheckedChanged += new System.EventHandler(this.checkBoxX_VT_CheckedChanged);
            // 
            // checkBox_Info
            // 
            resources.ApplyResources(this.checkBox_Info, "checkBox_Info");
            this.checkBox_Info.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_Info.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBox_Info.Name = "checkBox_Info";
            this.checkBox_Info.TextColor = System.Drawing.Color.Silver;
            this.checkBox_Info.CheckedChanged += new System.EventHandler(this.checkBox_Info_CheckedChanged);
            // 
            // checkBox_VideoInfo
            // 
            resources.ApplyResources(this.checkBox_VideoInfo, "checkBox_VideoInfo");
            this.checkBox_VideoInfo.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_VideoInfo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBox_VideoInfo.Name = "checkBox_VideoInfo";
            this.checkBox_VideoInfo.TextColor = System.Drawing.Color.Silver;
            this.checkBox_VideoInfo.CheckedChanged += new System.EventHandler(this.checkBox_VideoInfo_CheckedChanged);
            // 
            // checkBoxX_Fur
            // 
            resources.ApplyResources(this.checkBoxX_Fur, "checkBoxX_Fur");
            this.checkBoxX_Fur.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX_Fur.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_Fur.Name = "checkBoxX_Fur";
            this.checkBoxX_Fur.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_Fur.CheckedChanged += new System.EventHandler(this.checkBoxX_Fur_CheckedChanged);
            // 
            // checkBoxX_NVFlex
            // 
            resources.ApplyResources(this.checkBoxX_NVFlex, "checkBoxX_NVFlex");
            this.checkBoxX_NVFlex.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX_NVFlex.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_NVFlex.Name = "checkBoxX_NVFlex";
            this.checkBoxX_NVFlex.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_NVFlex.CheckedChanged += new System.EventHandler(this.checkBoxX_NVFlex_CheckedChanged);
            // 
            // checkBox_FRUTEX
            // 
            resources.ApplyResources(this.checkBox_FRUTEX, "checkBox_FRUTEX");
            this.checkBox_FRUTEX.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_FRUTEX.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBox_FRUTEX.Name = "checkBox_FRUTEX";
            this.checkBox_FRUTEX.TextColor = System.Drawing.Color.Silver;
            this.checkBox_FRUTEX.CheckedChanged += new System.EventHandler(this.checkBox_FRUTEX_CheckedChanged);
            // 
            // checkBoxX_CameraAsMainPlayer
            // 
            resources.ApplyResources(this.checkBoxX_CameraAsMainPlayer, "checkBoxX_CameraAsMainPlayer");
            this.checkBoxX_CameraAsMainPlayer.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX_CameraAsMainPlayer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_CameraAsMainPlayer.Name = "checkBoxX_CameraAsMainPlayer";
            this.superTooltip1.SetSuperTooltip(this.checkBoxX_CameraAsMainPlayer, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("checkBoxX_CameraAsMainPlayer.SuperTooltip"), resources.GetString("checkBoxX_CameraAsMainPlayer.SuperTooltip1"), resources.GetString("checkBoxX_CameraAsMainPlayer.SuperTooltip2"), ((System.Drawing.Image)(resources.GetObject("checkBoxX_CameraAsMainPlayer.SuperTooltip3"))), ((System.Drawing.Image)(resources.GetObject("checkBoxX_CameraAsMainPlayer.SuperTooltip4"))), ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("checkBoxX_CameraAsMainPlayer.SuperTooltip5")))));
            this.checkBoxX_CameraAsMainPlayer.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_CameraAsMainPlayer.CheckedChanged += new System.EventHandler(this.checkBoxX_CameraAsMainPlayer_CheckedChanged);
            // 
            // superTabItem_Other
            // 
            this.superTabItem_Other.AttachedControl = this.superTabControlPanel_Other;
            this.superTabItem_Other.GlobalItem = false;
            this.superTabItem_Other.Name = "superTabItem_Other";
            resources.ApplyResources(this.superTabItem_Other, "superTabItem_Other");
            // 
            // superTabControlPanel_RenderSwitch
            // 
            this.superTabControlPanel_RenderSwitch.CanvasColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.superTabControlPanel_RenderSwitch.Controls.Add(this.checkBoxX_RenderUI);
            this.superTabControlPanel_RenderSwitch.Controls.Add(this.groupBox_BDEffect);
            this.superTabControlPanel_RenderSwitch.Controls.Add(this.checkBox_Grass);
            this.superTabControlPanel_RenderSwitch.Controls.Add(this.checkBoxX_LightOnly);
            this.superTabControlPanel_RenderSwitch.Controls.Add(this.checkBox_Tree);
            this.superTabControlPanel_RenderSwitch.Controls.Add(this.checkBoxX_DebugInfo);
            this.superTabControlPanel_RenderSwitch.Controls.Add(this.checkBoxX_OverDraw);
            this.superTabControlPanel_RenderSwitch.Controls.Add(this.checkBoxX_BBox);
            this.superTabControlPanel_RenderSwitch.Controls.Add(this.checkBox_Ocean);
            this.superTabControlPanel_RenderSwitch.Controls.Add(this.checkBoxX_EnvVolume);
            this.superTabControlPanel_RenderSwitch.Controls.Add(this.checkBoxX_HoneLand);
            this.superTabControlPanel_RenderSwitch.Controls.Add(this.checkBoxX_DynamicActor);
            this.superTabControlPanel_RenderSwitch.Controls.Add(this.checkBoxX_StaticActor);
            this.superTabControlPanel_RenderSwitch.Controls.Add(this.checkBoxX_BakedShadow);
            this.superTabControlPanel_RenderSwitch.Controls.Add(this.checkBox_Terrain);
            this.superTabControlPanel_RenderSwitch.Controls.Add(this.checkBoxX_Water);
            this.superTabControlPanel_RenderSwitch.Controls.Add(this.checkBox_SFX);
            this.superTabControlPanel_RenderSwitch.Controls.Add(this.checkBoxX_Charater);
            this.superTabControlPanel_RenderSwitch.Controls.Add(this.checkBox_SkinModel);
            this.superTabControlPanel_RenderSwitch.Controls.Add(this.checkBox_Env);
            this.superTabControlPanel_RenderSwitch.Controls.Add(this.checkBoxX_SpotLight);
            this.superTabControlPanel_RenderSwitch.Controls.Add(this.checkBoxX_DirectionLight);
            this.superTabControlPanel_RenderSwitch.Controls.Add(this.checkBox_Pointlight);
            this.superTabControlPanel_RenderSwitch.Controls.Add(this.checkBoxX_FarGrass);
            this.superTabControlPanel_RenderSwitch.Controls.Add(this.checkBoxX_FarTree);
            this.superTabControlPanel_RenderSwitch.Controls.Add(this.checkBox_EnvCubeMap);
            this.superTabControlPanel_RenderSwitch.Controls.Add(this.checkBox_Icon);
            this.superTabControlPanel_RenderSwitch.Controls.Add(this.checkBox_Background);
            this.superTabControlPanel_RenderSwitch.Controls.Add(this.checkBoxX_Gizmo);
            this.superTabControlPanel_RenderSwitch.Controls.Add(this.checkBox_EditorRender);
            this.superTabControlPanel_RenderSwitch.Controls.Add(this.checkBox_SimpleModel);
            this.superTabControlPanel_RenderSwitch.Controls.Add(this.checkBoxX_RenderKeyFrame);
            this.superTabControlPanel_RenderSwitch.Controls.Add(this.checkBoxX_SelectMark);
            resources.ApplyResources(this.superTabControlPanel_RenderSwitch, "superTabControlPanel_RenderSwitch");
            this.superTabControlPanel_RenderSwitch.Name = "superTabControlPanel_RenderSwitch";
            superTabLinearGradientColorTable2.Colors = new System.Drawing.Color[] {
            System.Drawing.Color.FromArgb(60, 60, 60)};
            superTabPanelItemColorTable2.Background = superTabLinearGradientColorTable2;
            superTabPanelColorTable2.Default = superTabPanelItemColorTable2;
            this.superTabControlPanel_RenderSwitch.PanelColor = superTabPanelColorTable2;
            this.superTabControlPanel_RenderSwitch.TabItem = this.superTabItem_RenderSwitch;
            // 
            // checkBoxX_RenderUI
            // 
            resources.ApplyResources(this.checkBoxX_RenderUI, "checkBoxX_RenderUI");
            this.checkBoxX_RenderUI.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX_RenderUI.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_RenderUI.Checked = true;
            this.checkBoxX_RenderUI.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxX_RenderUI.CheckValue = "Y";
            this.checkBoxX_RenderUI.Name = "checkBoxX_RenderUI";
            this.checkBoxX_RenderUI.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_RenderUI.CheckedChanged += new System.EventHandler(this.checkBoxX_RenderUI_CheckedChanged);
            // 
            // groupBox_BDEffect
            // 
            this.groupBox_BDEffect.Controls.Add(this.checkBoxX_OpenRayMarchFog);
            this.groupBox_BDEffect.Controls.Add(this.checkBoxX_OpenRayMarchHeightFog);
            this.groupBox_BDEffect.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.groupBox_BDEffect, "groupBox_BDEffect");
            this.groupBox_BDEffect.Name = "groupBox_BDEffect";
            this.groupBox_BDEffect.TabStop = false;
            // 
            // checkBoxX_OpenRayMarchFog
            // 
            resources.ApplyResources(this.checkBoxX_OpenRayMarchFog, "checkBoxX_OpenRayMarchFog");
            this.checkBoxX_OpenRayMarchFog.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX_OpenRayMarchFog.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_OpenRayMarchFog.Name = "checkBoxX_OpenRayMarchFog";
            this.checkBoxX_OpenRayMarchFog.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_OpenRayMarchFog.CheckedChanged += new System.EventHandler(this.checkBoxX_OpenRayMarchFog_CheckedChanged);
            // 
            // checkBoxX_OpenRayMarchHeightFog
            // 
            resources.ApplyResources(this.checkBoxX_OpenRayMarchHeightFog, "checkBoxX_OpenRayMarchHeightFog");
            this.checkBoxX_OpenRayMarchHeightFog.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX_OpenRayMarchHeightFog.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_OpenRayMarchHeightFog.Name = "checkBoxX_OpenRayMarchHeightFog";
            this.checkBoxX_OpenRayMarchHeightFog.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_OpenRayMarchHeightFog.CheckedChanged += new System.EventHandler(this.checkBoxX_OpenRayMarchHeightFog_CheckedChanged);
            // 
            // checkBox_Grass
            // 
            resources.ApplyResources(this.checkBox_Grass, "checkBox_Grass");
            this.checkBox_Grass.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_Grass.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBox_Grass.Name = "checkBox_Grass";
            this.checkBox_Grass.TextColor = System.Drawing.Color.Silver;
            this.checkBox_Grass.CheckedChanged += new System.EventHandler(this.checkBox_Grass_CheckedChanged);
            // 
            // checkBoxX_LightOnly
            // 
            resources.ApplyResources(this.checkBoxX_LightOnly, "checkBoxX_LightOnly");
            this.checkBoxX_LightOnly.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX_LightOnly.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_LightOnly.Name = "checkBoxX_LightOnly";
            this.checkBoxX_LightOnly.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_LightOnly.CheckedChanged += new System.EventHandler(this.checkBoxX_LightOnly_CheckedChanged);
            // 
            // checkBox_Tree
            // 
            resources.ApplyResources(this.checkBox_Tree, "checkBox_Tree");
            this.checkBox_Tree.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_Tree.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBox_Tree.Name = "checkBox_Tree";
            this.checkBox_Tree.TextColor = System.Drawing.Color.Silver;
            this.checkBox_Tree.CheckedChanged += new System.EventHandler(this.checkBox_Tree_CheckedChanged);
            // 
            // checkBoxX_DebugInfo
            // 
            resources.ApplyResources(this.checkBoxX_DebugInfo, "checkBoxX_DebugInfo");
            this.checkBoxX_DebugInfo.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX_DebugInfo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_DebugInfo.Name = "checkBoxX_DebugInfo";
            this.checkBoxX_DebugInfo.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_DebugInfo.CheckedChanged += new System.EventHandler(this.checkBoxX_DebugInfo_CheckedChanged);
            // 
            // checkBoxX_OverDraw
            // 
            resources.ApplyResources(this.checkBoxX_OverDraw, "checkBoxX_OverDraw");
            this.checkBoxX_OverDraw.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX_OverDraw.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_OverDraw.Name = "checkBoxX_OverDraw";
            this.checkBoxX_OverDraw.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_OverDraw.CheckedChanged += new System.EventHandler(this.checkBoxX_OverDraw_CheckedChanged);
            // 
            // checkBoxX_BBox
            // 
            resources.ApplyResources(this.checkBoxX_BBox, "checkBoxX_BBox");
            this.checkBoxX_BBox.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX_BBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_BBox.Name = "checkBoxX_BBox";
            this.checkBoxX_BBox.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_BBox.CheckedChanged += new System.EventHandler(this.checkBoxX_BBox_CheckedChanged);
            // 
            // checkBox_Ocean
            // 
            resources.ApplyResources(this.checkBox_Ocean, "checkBox_Ocean");
            this.checkBox_Ocean.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_Ocean.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBox_Ocean.Name = "checkBox_Ocean";
            this.checkBox_Ocean.TextColor = System.Drawing.Color.Silver;
            this.checkBox_Ocean.CheckedChanged += new System.EventHandler(this.checkBox_Ocean_CheckedChanged);
            // 
            // checkBoxX_EnvVolume
            // 
            resources.ApplyResources(this.checkBoxX_EnvVolume, "checkBoxX_EnvVolume");
            this.checkBoxX_EnvVolume.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX_EnvVolume.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_EnvVolume.Name = "checkBoxX_EnvVolume";
            this.checkBoxX_EnvVolume.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_EnvVolume.CheckedChanged += new System.EventHandler(this.checkBoxX_EnvVolume_CheckedChanged);
            // 
            // checkBoxX_HoneLand
            // 
            resources.ApplyResources(this.checkBoxX_HoneLand, "checkBoxX_HoneLand");
            this.checkBoxX_HoneLand.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX_HoneLand.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_HoneLand.Name = "checkBoxX_HoneLand";
            this.checkBoxX_HoneLand.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_HoneLand.CheckedChanged += new System.EventHandler(this.checkBoxX_HoneLand_CheckedChanged);
            // 
            // checkBoxX_DynamicActor
            // 
            resources.ApplyResources(this.checkBoxX_DynamicActor, "checkBoxX_DynamicActor");
            this.checkBoxX_DynamicActor.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX_DynamicActor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_DynamicActor.Name = "checkBoxX_DynamicActor";
            this.checkBoxX_DynamicActor.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_DynamicActor.CheckedChanged += new System.EventHandler(this.checkBoxX_DynamicActor_CheckedChanged);
            // 
            // checkBoxX_StaticActor
            // 
            resources.ApplyResources(this.checkBoxX_StaticActor, "checkBoxX_StaticActor");
            this.checkBoxX_StaticActor.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX_StaticActor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_StaticActor.Name = "checkBoxX_StaticActor";
            this.checkBoxX_StaticActor.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_StaticActor.CheckedChanged += new System.EventHandler(this.checkBoxX_StaticActor_CheckedChanged);
            // 
            // checkBoxX_BakedShadow
            // 
            resources.ApplyResources(this.checkBoxX_BakedShadow, "checkBoxX_BakedShadow");
            this.checkBoxX_BakedShadow.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX_BakedShadow.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_BakedShadow.Name = "checkBoxX_BakedShadow";
            this.checkBoxX_BakedShadow.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_BakedShadow.CheckedChanged += new System.EventHandler(this.checkBoxX_BakedShadow_CheckedChanged);
            // 
            // checkBox_Terrain
            // 
            resources.ApplyResources(this.checkBox_Terrain, "checkBox_Terrain");
            this.checkBox_Terrain.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_Terrain.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBox_Terrain.Name = "checkBox_Terrain";
            this.checkBox_Terrain.Tag = "";
            this.checkBox_Terrain.TextColor = System.Drawing.Color.Silver;
            this.checkBox_Terrain.CheckedChanged += new System.EventHandler(this.checkBox_Terrain_CheckedChanged);
            // 
            // checkBoxX_Water
            // 
            resources.ApplyResources(this.checkBoxX_Water, "checkBoxX_Water");
            this.checkBoxX_Water.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX_Water.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_Water.Name = "checkBoxX_Water";
            this.checkBoxX_Water.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_Water.CheckedChanged += new System.EventHandler(this.checkBoxX_Water_CheckedChanged);
            // 
            // checkBox_SFX
            // 
            resources.ApplyResources(this.checkBox_SFX, "checkBox_SFX");
            this.checkBox_SFX.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_SFX.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBox_SFX.Name = "checkBox_SFX";
            this.checkBox_SFX.TextColor = System.Drawing.Color.Silver;
            this.checkBox_SFX.CheckedChanged += new System.EventHandler(this.checkBox_SFX_CheckedChanged);
            // 
            // checkBoxX_Charater
            // 
            resources.ApplyResources(this.checkBoxX_Charater, "checkBoxX_Charater");
            this.checkBoxX_Charater.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX_Charater.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_Charater.Name = "checkBoxX_Charater";
            this.checkBoxX_Charater.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_Charater.CheckedChanged += new System.EventHandler(this.checkBoxX_Charater_CheckedChanged);
            // 
            // checkBox_SkinModel
            // 
            resources.ApplyResources(this.checkBox_SkinModel, "checkBox_SkinModel");
            this.checkBox_SkinModel.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_SkinModel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBox_SkinModel.Name = "checkBox_SkinModel";
            this.checkBox_SkinModel.TextColor = System.Drawing.Color.Silver;
            this.checkBox_SkinModel.CheckedChanged += new System.EventHandler(this.checkBox_SkinModel_CheckedChanged);
            // 
            // checkBox_Env
            // 
            resources.ApplyResources(this.checkBox_Env, "checkBox_Env");
            this.checkBox_Env.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_Env.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBox_Env.Name = "checkBox_Env";
            this.checkBox_Env.TextColor = System.Drawing.Color.Silver;
            this.checkBox_Env.CheckedChanged += new System.EventHandler(this.checkBox_Env_CheckedChanged);
            // 
            // checkBoxX_SpotLight
            // 
            resources.ApplyResources(this.checkBoxX_SpotLight, "checkBoxX_SpotLight");
            this.checkBoxX_SpotLight.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX_SpotLight.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_SpotLight.Name = "checkBoxX_SpotLight";
            this.checkBoxX_SpotLight.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_SpotLight.CheckedChanged += new System.EventHandler(this.checkBoxX_SpotLight_CheckedChanged);
            // 
            // checkBoxX_DirectionLight
            // 
            resources.ApplyResources(this.checkBoxX_DirectionLight, "checkBoxX_DirectionLight");
            this.checkBoxX_DirectionLight.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX_DirectionLight.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_DirectionLight.Name = "checkBoxX_DirectionLight";
            this.checkBoxX_DirectionLight.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_DirectionLight.CheckedChanged += new System.EventHandler(this.checkBoxX_DirectionLight_CheckedChanged);
            // 
            // checkBox_Pointlight
            // 
            resources.ApplyResources(this.checkBox_Pointlight, "checkBox_Pointlight");
            this.checkBox_Pointlight.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_Pointlight.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBox_Pointlight.Name = "checkBox_Pointlight";
            this.checkBox_Pointlight.TextColor = System.Drawing.Color.Silver;
            this.checkBox_Pointlight.CheckedChanged += new System.EventHandler(this.checkBox_Pointlight_CheckedChanged);
            // 
            // checkBoxX_FarGrass
            // 
            resources.ApplyResources(this.checkBoxX_FarGrass, "checkBoxX_FarGrass");
            this.checkBoxX_FarGrass.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX_FarGrass.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_FarGrass.Name = "checkBoxX_FarGrass";
            this.checkBoxX_FarGrass.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_FarGrass.CheckedChanged += new System.EventHandler(this.checkBoxX_FarGrass_CheckedChanged);
            // 
            // checkBoxX_FarTree
            // 
            resources.ApplyResources(this.checkBoxX_FarTree, "checkBoxX_FarTree");
            this.checkBoxX_FarTree.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX_FarTree.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_FarTree.Name = "checkBoxX_FarTree";
            this.checkBoxX_FarTree.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_FarTree.CheckedChanged += new System.EventHandler(this.checkBoxX_FarTree_CheckedChanged);
            // 
            // checkBox_EnvCubeMap
            // 
            resources.ApplyResources(this.checkBox_EnvCubeMap, "checkBox_EnvCubeMap");
            this.checkBox_EnvCubeMap.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_EnvCubeMap.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBox_EnvCubeMap.Name = "checkBox_EnvCubeMap";
            this.checkBox_EnvCubeMap.TextColor = System.Drawing.Color.Silver;
            this.checkBox_EnvCubeMap.CheckedChanged += new System.EventHandler(this.checkBox_EnvCubeMap_CheckedChanged);
            // 
            // checkBox_Icon
            // 
            resources.ApplyResources(this.checkBox_Icon, "checkBox_Icon");
            this.checkBox_Icon.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_Icon.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBox_Icon.Name = "checkBox_Icon";
            this.checkBox_Icon.TextColor = System.Drawing.Color.Silver;
            this.checkBox_Icon.CheckedChanged += new System.EventHandler(this.checkBox_Icon_CheckedChanged);
            // 
            // checkBox_Background
            // 
            this.checkBox_Background.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_Background.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.checkBox_Background, "checkBox_Background");
            this.checkBox_Background.Name = "checkBox_Background";
            this.checkBox_Background.TextColor = System.Drawing.Color.Silver;
            this.checkBox_Background.CheckedChanged += new System.EventHandler(this.checkBox_Background_CheckedChanged);
            // 
            // checkBoxX_Gizmo
            // 
            resources.ApplyResources(this.checkBoxX_Gizmo, "checkBoxX_Gizmo");
            this.checkBoxX_Gizmo.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX_Gizmo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_Gizmo.Name = "checkBoxX_Gizmo";
            this.checkBoxX_Gizmo.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_Gizmo.CheckedChanged += new System.EventHandler(this.checkBoxX_Gizmo_CheckedChanged);
            // 
            // checkBox_EditorRender
            // 
            resources.ApplyResources(this.checkBox_EditorRender, "checkBox_EditorRender");
            this.checkBox_EditorRender.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_EditorRender.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBox_EditorRender.Name = "checkBox_EditorRender";
            this.checkBox_EditorRender.TextColor = System.Drawing.Color.Silver;
            this.checkBox_EditorRender.CheckedChanged += new System.EventHandler(this.checkBox_EditorRender_CheckedChanged);
            // 
            // checkBox_SimpleModel
            // 
            resources.ApplyResources(this.checkBox_SimpleModel, "checkBox_SimpleModel");
            this.checkBox_SimpleModel.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_SimpleModel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBox_SimpleModel.Name = "checkBox_SimpleModel";
            this.checkBox_SimpleModel.TextColor = System.Drawing.Color.Silver;
            this.checkBox_SimpleModel.CheckedChanged += new System.EventHandler(this.checkBox_SimpleModel_CheckedChanged);
            // 
            // checkBoxX_RenderKeyFrame
            // 
            resources.ApplyResources(this.checkBoxX_RenderKeyFrame, "checkBoxX_RenderKeyFrame");
            this.checkBoxX_RenderKeyFrame.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX_RenderKeyFrame.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_RenderKeyFrame.Name = "checkBoxX_RenderKeyFrame";
            this.checkBoxX_RenderKeyFrame.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_RenderKeyFrame.CheckedChanged += new System.EventHandler(this.checkBoxX_RenderKeyFrame_CheckedChanged);
            // 
            // checkBoxX_SelectMark
            // 
            resources.ApplyResources(this.checkBoxX_SelectMark, "checkBoxX_SelectMark");
            this.checkBoxX_SelectMark.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX_SelectMark.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_SelectMark.Name = "checkBoxX_SelectMark";
            this.checkBoxX_SelectMark.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_SelectMark.CheckedChanged += new System.EventHandler(this.checkBoxX_SelectMark_CheckedChanged);
            // 
            // superTabItem_RenderSwitch
            // 
            this.superTabItem_RenderSwitch.AttachedControl = this.superTabControlPanel_RenderSwitch;
            this.superTabItem_RenderSwitch.GlobalItem = false;
            this.superTabItem_RenderSwitch.Name = "superTabItem_RenderSwitch";
            this.superTabItem_RenderSwitch.PredefinedColor = DevComponents.DotNetBar.eTabItemColor.Teal;
            resources.ApplyResources(this.superTabItem_RenderSwitch, "superTabItem_RenderSwitch");
            // 
            // superTabControlPanel_OptimizeSwitch
            // 
            this.superTabControlPanel_OptimizeSwitch.CanvasColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.superTabControlPanel_OptimizeSwitch.Controls.Add(this.checkBox_Client);
            this.superTabControlPanel_OptimizeSwitch.Controls.Add(this.checkBoxX_TrrainLOD);
            this.superTabControlPanel_OptimizeSwitch.Controls.Add(this.checkBoxX_SpeedTreeLod);
            this.superTabControlPanel_OptimizeSwitch.Controls.Add(this.checkBox_ObjectLOD);
            this.superTabControlPanel_OptimizeSwitch.Controls.Add(this.checkBoxX_TextureLod);
            this.superTabControlPanel_OptimizeSwitch.Controls.Add(this.checkBoxX_CharactorLazyUpdate);
            this.superTabControlPanel_OptimizeSwitch.Controls.Add(this.checkBoxX_ShadowPlayerLimit);
            this.superTabControlPanel_OptimizeSwitch.Controls.Add(this.checkBoxX_ProjNumCull);
            this.superTabControlPanel_OptimizeSwitch.Controls.Add(this.checkBoxX_OcclusionCull);
            this.superTabControlPanel_OptimizeSwitch.Controls.Add(this.checkBoxX_GrassOptimization);
            resources.ApplyResources(this.superTabControlPanel_OptimizeSwitch, "superTabControlPanel_OptimizeSwitch");
            this.superTabControlPanel_OptimizeSwitch.Name = "superTabControlPanel_OptimizeSwitch";
            superTabLinearGradientColorTable3.Colors = new System.Drawing.Color[] {
            System.Drawing.Color.FromArgb(60, 60, 60)};
            superTabPanelItemColorTable3.Background = superTabLinearGradientColorTable3;
            superTabPanelColorTable3.Default = superTabPanelItemColorTable3;
            this.superTabControlPanel_OptimizeSwitch.PanelColor = superTabPanelColorTable3;
            this.superTabControlPanel_OptimizeSwitch.TabItem = this.superTabItem_OptimizeSwitch;
            // 
            // checkBox_Client
            // 
            resources.ApplyResources(this.checkBox_Client, "checkBox_Client");
            this.checkBox_Client.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_Client.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBox_Client.Name = "checkBox_Client";
            this.checkBox_Client.TextColor = System.Drawing.Color.Silver;
            this.checkBox_Client.CheckedChanged += new System.EventHandler(this.checkBox_Client_CheckedChanged);
            // 
            // checkBoxX_TrrainLOD
            // 
            resources.ApplyResources(this.checkBoxX_TrrainLOD, "checkBoxX_TrrainLOD");
            this.checkBoxX_TrrainLOD.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX_TrrainLOD.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_TrrainLOD.Name = "checkBoxX_TrrainLOD";
            this.checkBoxX_TrrainLOD.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_TrrainLOD.CheckedChanged += new System.EventHandler(this.checkBoxX_TrrainLOD_CheckedChanged);
            // 
            // checkBoxX_SpeedTreeLod
            // 
            resources.ApplyResources(this.checkBoxX_SpeedTreeLod, "checkBoxX_SpeedTreeLod");
            this.checkBoxX_SpeedTreeLod.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX_SpeedTreeLod.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_SpeedTreeLod.Name = "checkBoxX_SpeedTreeLod";
            this.checkBoxX_SpeedTreeLod.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_SpeedTreeLod.CheckedChanged += new System.EventHandler(this.checkBoxX_SpeedTreeLod_CheckedChanged);
            // 
            // checkBox_ObjectLOD
            // 
            resources.ApplyResources(this.checkBox_ObjectLOD, "checkBox_ObjectLOD");
            this.checkBox_ObjectLOD.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_ObjectLOD.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBox_ObjectLOD.Name = "checkBox_ObjectLOD";
            this.checkBox_ObjectLOD.TextColor = System.Drawing.Color.Silver;
            this.checkBox_ObjectLOD.CheckedChanged += new System.EventHandler(this.checkBox_ObjectLOD_CheckedChanged);
            // 
            // checkBoxX_TextureLod
            // 
            resources.ApplyResources(this.checkBoxX_TextureLod, "checkBoxX_TextureLod");
            this.checkBoxX_TextureLod.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX_TextureLod.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_TextureLod.Name = "checkBoxX_TextureLod";
            this.checkBoxX_TextureLod.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_TextureLod.CheckedChanged += new System.EventHandler(this.checkBoxX_TextureLod_CheckedChanged);
            // 
            // checkBoxX_CharactorLazyUpdate
            // 
            resources.ApplyResources(this.checkBoxX_CharactorLazyUpdate, "checkBoxX_CharactorLazyUpdate");
            this.checkBoxX_CharactorLazyUpdate.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX_CharactorLazyUpdate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_CharactorLazyUpdate.Name = "checkBoxX_CharactorLazyUpdate";
            this.checkBoxX_CharactorLazyUpdate.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_CharactorLazyUpdate.CheckedChanged += new System.EventHandler(this.checkBoxX_CharactorLazyUpdate_CheckedChanged);
            // 
            // checkBoxX_ShadowPlayerLimit
            // 
            resources.ApplyResources(this.checkBoxX_ShadowPlayerLimit, "checkBoxX_ShadowPlayerLimit");
            this.checkBoxX_ShadowPlayerLimit.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX_ShadowPlayerLimit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_ShadowPlayerLimit.Name = "checkBoxX_ShadowPlayerLimit";
            this.checkBoxX_ShadowPlayerLimit.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_ShadowPlayerLimit.CheckedChanged += new System.EventHandler(this.checkBoxX_ShadowPlayerLimit_CheckedChanged);
            // 
            // checkBoxX_ProjNumCull
            // 
            resources.ApplyResources(this.checkBoxX_ProjNumCull, "checkBoxX_ProjNumCull");
            this.checkBoxX_ProjNumCull.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX_ProjNumCull.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_ProjNumCull.Name = "checkBoxX_ProjNumCull";
            this.checkBoxX_ProjNumCull.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_ProjNumCull.CheckedChanged += new System.EventHandler(this.checkBoxX_ProjNumCull_CheckedChanged);
            // 
            // checkBoxX_OcclusionCull
            // 
            resources.ApplyResources(this.checkBoxX_OcclusionCull, "checkBoxX_OcclusionCull");
            this.checkBoxX_OcclusionCull.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX_OcclusionCull.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_OcclusionCull.Name = "checkBoxX_OcclusionCull";
            this.checkBoxX_OcclusionCull.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_OcclusionCull.CheckedChanged += new System.EventHandler(this.checkBoxX_OcclusionCull_CheckedChanged);
            // 
            // checkBoxX_GrassOptimization
            // 
            resources.ApplyResources(this.checkBoxX_GrassOptimization, "checkBoxX_GrassOptimization");
            this.checkBoxX_GrassOptimization.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX_GrassOptimization.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_GrassOptimization.Name = "checkBoxX_GrassOptimization";
            this.checkBoxX_GrassOptimization.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_GrassOptimization.CheckedChanged += new System.EventHandler(this.checkBoxX_GrassOptimization_CheckedChanged);
            // 
            // superTabItem_OptimizeSwitch
            // 
            this.superTabItem_OptimizeSwitch.AttachedControl = this.superTabControlPanel_OptimizeSwitch;
            this.superTabItem_OptimizeSwitch.GlobalItem = false;
            this.superTabItem_OptimizeSwitch.Name = "superTabItem_OptimizeSwitch";
            resources.ApplyResources(this.superTabItem_OptimizeSwitch, "superTabItem_OptimizeSwitch");
            // 
            // superTabControlPanel_RTX
            // 
            this.superTabControlPanel_RTX.CanvasColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.superTabControlPanel_RTX.Controls.Add(this.textBox_pathTracingTransMtlRou);
            this.superTabControlPanel_RTX.Controls.Add(this.textBox_pathTracingBgRou);
            this.superTabControlPanel_RTX.Controls.Add(this.textBox_ddgiOpcityThreshold);
            this.superTabControlPanel_RTX.Controls.Add(this.textBox_pathTracingBounce);
            this.superTabControlPanel_RTX.Controls.Add(this.slider_pathTracingTransmtlRou);
            this.superTabControlPanel_RTX.Controls.Add(this.slider_pathTracingBgrou);
            this.superTabControlPanel_RTX.Controls.Add(this.slider_ddgiOpcityThreshold);
            this.superTabControlPanel_RTX.Controls.Add(this.slider_pathTracingBounce);
            this.superTabControlPanel_RTX.Controls.Add(this.flowLayoutPanel_RtxRadius);
            resources.ApplyResources(this.superTabControlPanel_RTX, "superTabControlPanel_RTX");
            this.superTabControlPanel_RTX.Name = "superTabControlPanel_RTX";
            superTabLinearGradientColorTable4.Colors = new System.Drawing.Color[] {
            System.Drawing.Color.FromArgb(60, 60, 60)};
            superTabPanelItemColorTable4.Background = superTabLinearGradientColorTable4;
            superTabPanelColorTable4.Default = superTabPanelItemColorTable4;
            this.superTabControlPanel_RTX.PanelColor = superTabPanelColorTable4;
            this.superTabControlPanel_RTX.TabItem = this.superTabItem_RTX;
            // 
            // textBox_pathTracingTransMtlRou
            // 
            resources.ApplyResources(this.textBox_pathTracingTransMtlRou, "textBox_pathTracingTransMtlRou");
            this.textBox_pathTracingTransMtlRou.Name = "textBox_pathTracingTransMtlRou";
            this.textBox_pathTracingTransMtlRou.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxX_KeyPress);
            // 
            // textBox_pathTracingBgRou
            // 
            resources.ApplyResources(this.textBox_pathTracingBgRou, "textBox_pathTracingBgRou");
            this.textBox_pathTracingBgRou.Name = "textBox_pathTracingBgRou";
            this.textBox_pathTracingBgRou.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxX_KeyPress);
            // 
            // textBox_ddgiOpcityThreshold
            // 
            resources.ApplyResources(this.textBox_ddgiOpcityThreshold, "textBox_ddgiOpcityThreshold");
            this.textBox_ddgiOpcityThreshold.Name = "textBox_ddgiOpcityThreshold";
            this.textBox_ddgiOpcityThreshold.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxX_KeyPress);
            // 
            // textBox_pathTracingBounce
            // 
            resources.ApplyResources(this.textBox_pathTracingBounce, "textBox_pathTracingBounce");
            this.textBox_pathTracingBounce.Name = "textBox_pathTracingBounce";
            this.textBox_pathTracingBounce.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxX_KeyPress);
            // 
            // slider_pathTracingTransmtlRou
            // 
            this.slider_pathTracingTransmtlRou.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slider_pathTracingTransmtlRou.LabelWidth = 100;
            resources.ApplyResources(this.slider_pathTracingTransmtlRou, "slider_pathTracingTransmtlRou");
            this.slider_pathTracingTransmtlRou.Name = "slider_pathTracingTransmtlRou";
            this.slider_pathTracingTransmtlRou.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.slider_pathTracingTransmtlRou.TextColor = System.Drawing.Color.Silver;
            this.slider_pathTracingTransmtlRou.Value = 0;
            // 
            // slider_pathTracingBgrou
            // 
            this.slider_pathTracingBgrou.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slider_pathTracingBgrou.LabelWidth = 70;
            resources.ApplyResources(this.slider_pathTracingBgrou, "slider_pathTracingBgrou");
            this.slider_pathTracingBgrou.Maximum = 1000;
            this.slider_pathTracingBgrou.Name = "slider_pathTracingBgrou";
            this.slider_pathTracingBgrou.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.slider_pathTracingBgrou.TextColor = System.Drawing.Color.Silver;
            this.slider_pathTracingBgrou.Value = 0;
            // 
            // slider_ddgiOpcityThreshold
            // 
            this.slider_ddgiOpcityThreshold.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slider_ddgiOpcityThreshold.LabelWidth = 70;
            resources.ApplyResources(this.slider_ddgiOpcityThreshold, "slider_ddgiOpcityThreshold");
            this.slider_ddgiOpcityThreshold.Name = "slider_ddgiOpcityThreshold";
            this.slider_ddgiOpcityThreshold.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.slider_ddgiOpcityThreshold.TextColor = System.Drawing.Color.Silver;
            this.slider_ddgiOpcityThreshold.Value = 80;
            // 
            // slider_pathTracingBounce
            // 
            this.slider_pathTracingBounce.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slider_pathTracingBounce.LabelWidth = 70;
            resources.ApplyResources(this.slider_pathTracingBounce, "slider_pathTracingBounce");
            this.slider_pathTracingBounce.Maximum = 10;
            this.slider_pathTracingBounce.Name = "slider_pathTracingBounce";
            this.slider_pathTracingBounce.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.slider_pathTracingBounce.TextColor = System.Drawing.Color.Silver;
            this.slider_pathTracingBounce.Value = 3;
            // 
            // flowLayoutPanel_RtxRadius
            // 
            this.flowLayoutPanel_RtxRadius.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel_RtxRadius.Controls.Add(this.labelX_RtxRadius);
            this.flowLayoutPanel_RtxRadius.Controls.Add(this.comboBoxEx_RtxRadius);
            resources.ApplyResources(this.flowLayoutPanel_RtxRadius, "flowLayoutPanel_RtxRadius");
            this.flowLayoutPanel_RtxRadius.Name = "flowLayoutPanel_RtxRadius";
            // 
            // labelX_RtxRadius
            // 
            this.labelX_RtxRadius.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_RtxRadius.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX_RtxRadius, "labelX_RtxRadius");
            this.labelX_RtxRadius.Name = "labelX_RtxRadius";
            // 
            // comboBoxEx_RtxRadius
            // 
            this.comboBoxEx_RtxRadius.DisplayMember = "Text";
            this.comboBoxEx_RtxRadius.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_RtxRadius.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxEx_RtxRadius, "comboBoxEx_RtxRadius");
            this.comboBoxEx_RtxRadius.Name = "comboBoxEx_RtxRadius";
            this.comboBoxEx_RtxRadius.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            // 
            // superTabItem_RTX
            // 
            this.superTabItem_RTX.AttachedControl = this.superTabControlPanel_RTX;
            this.superTabItem_RTX.GlobalItem = false;
            this.superTabItem_RTX.Name = "superTabItem_RTX";
            resources.ApplyResources(this.superTabItem_RTX, "superTabItem_RTX");
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.flowLayoutPanel4);
            this.panel1.Controls.Add(this.flowLayoutPanel3);
            this.panel1.Controls.Add(this.flowLayoutPanel2);
            this.panel1.Controls.Add(this.flowLayoutPanel1);
            this.panel1.Name = "panel1";
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.Controls.Add(this.labelX_RenderModel);
            this.flowLayoutPanel4.Controls.Add(this.comboBoxEx_RenderModel);
            resources.ApplyResources(this.flowLayoutPanel4, "flowLayoutPanel4");
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            // 
            // labelX_RenderModel
            // 
            this.labelX_RenderModel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.labelX_RenderModel, "labelX_RenderModel");
            this.labelX_RenderModel.Name = "labelX_RenderModel";
            // 
            // comboBoxEx_RenderModel
            // 
            this.comboBoxEx_RenderModel.DisplayMember = "Text";
            this.comboBoxEx_RenderModel.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx_RenderModel.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxEx_RenderModel, "comboBoxEx_RenderModel");
            this.comboBoxEx_RenderModel.Items.AddRange(new object[] {
            this.comboItem_All,
            this.comboItem_Diffuse,
            this.comboItem_Normal,
            this.comboItem_Emissive,
            this.comboItem_Specular,
            this.comboItem_Roughness,
            this.comboItem_AO,
            this.comboItem_Depth,
            this.comboItem_DepthRaw32,
            this.comboItem_DecalMask,
            this.comboItem_ShaderID,
            this.comboItem_SSSWeight,
            this.comboItem_Mat_TextureSize,
            this.comboItem_Mat_TextureMiplevel,
            this.comboItem_Mat_TextureDensity,
            this.comboItem_Mat_ShaderComplexity,
            this.comboItem_Mat_Albedo,
            this.comboItem_Mat_Metalic,
            this.comboItem_Mat_SpecularColor,
            this.comboItem_Mat_Reflectivity,
            this.comboItem_Mat_MatallicException,
            this.comboItem_Model_Greater10000,
            this.comboItem_Model_5000_10000,
            this.comboItem_Model_1000_5000,
            this.comboItem_DeferLightDiffuse,
            this.comboItem_DeferLightSpecular,
            this.comboItem_EnvDiffuse,
            this.comboItem_EnvSpecular,
            this.comboItem_AO_ScreenSpace,
            this.comboItem_LightOnly,
            this.comboItem_WireFrame,
            this.comboItem_OcWireFrame,
            this.comboItem_OverDraw});
            this.comboBoxEx_RenderModel.Name = "comboBoxEx_RenderModel";
            this.comboBoxEx_RenderModel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxEx_RenderModel.SelectedIndexChanged += new System.EventHandler(this.comboBoxEx_DebugGBuffer_SelectedIndexChanged);
            // 
            // comboItems
            // 
            resources.ApplyResources(this.comboItem_All, "comboItem_All");
            resources.ApplyResources(this.comboItem_Diffuse, "comboItem_Diffuse");
            resources.ApplyResources(this.comboItem_Normal, "comboItem_Normal");
            resources.ApplyResources(this.comboItem_Emissive, "comboItem_Emissive");
            resources.ApplyResources(this.comboItem_Specular, "comboItem_Specular");
            resources.ApplyResources(this.comboItem_Roughness, "comboItem_Roughness");
            resources.ApplyResources(this.comboItem_AO, "comboItem_AO");
            resources.ApplyResources(this.comboItem_Depth, "comboItem_Depth");
            resources.ApplyResources(this.comboItem_DepthRaw32, "comboItem_DepthRaw32");
            resources.ApplyResources(this.comboItem_DecalMask, "comboItem_DecalMask");
            resources.ApplyResources(this.comboItem_ShaderID, "comboItem_ShaderID");
            resources.ApplyResources(this.comboItem_SSSWeight, "comboItem_SSSWeight");
            resources.ApplyResources(this.comboItem_Mat_TextureSize, "comboItem_Mat_TextureSize");
            resources.ApplyResources(this.comboItem_Mat_TextureMiplevel, "comboItem_Mat_TextureMiplevel");
            resources.ApplyResources(this.comboItem_Mat_TextureDensity, "comboItem_Mat_TextureDensity");
            resources.ApplyResources(this.comboItem_Mat_ShaderComplexity, "comboItem_Mat_ShaderComplexity");
            resources.ApplyResources(this.comboItem_Mat_Albedo, "comboItem_Mat_Albedo");
            resources.ApplyResources(this.comboItem_Mat_Metalic, "comboItem_Mat_Metalic");
            resources.ApplyResources(this.comboItem_Mat_SpecularColor, "comboItem_Mat_SpecularColor");
            resources.ApplyResources(this.comboItem_Mat_Reflectivity, "comboItem_Mat_Reflectivity");
            resources.ApplyResources(this.comboItem_Mat_MatallicException, "comboItem_Mat_MatallicException");
            resources.ApplyResources(this.comboItem_Model_Greater10000, "comboItem_Model_Greater10000");
            resources.ApplyResources(this.comboItem_Model_5000_10000, "comboItem_Model_5000_10000");
            resources.ApplyResources(this.comboItem_Model_1000_5000, "comboItem_Model_1000_5000");
            resources.ApplyResources(this.comboItem_DeferLightDiffuse, "comboItem_DeferLightDiffuse");
            resources.ApplyResources(this.comboItem_DeferLightSpecular, "comboItem_DeferLightSpecular");
            resources.ApplyResources(this.comboItem_EnvDiffuse, "comboItem_EnvDiffuse");
            resources.ApplyResources(this.comboItem_EnvSpecular, "comboItem_EnvSpecular");
            resources.ApplyResources(this.comboItem_AO_ScreenSpace, "comboItem_AO_ScreenSpace");
            resources.ApplyResources(this.comboItem_LightOnly, "comboItem_LightOnly");
            resources.ApplyResources(this.comboItem_WireFrame, "comboItem_WireFrame");
            resources.ApplyResources(this.comboItem_OcWireFrame, "comboItem_OcWireFrame");
            resources.ApplyResources(this.comboItem_OverDraw, "comboItem_OverDraw");
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Controls.Add(this.labelX1);
            this.flowLayoutPanel3.Controls.Add(this.button_BGColor);
            resources.ApplyResources(this.flowLayoutPanel3, "flowLayoutPanel3");
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            // 
            // labelX1
            // 
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Name = "labelX1";
            // 
            // button_BGColor
            // 
            this.button_BGColor.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(22, 22, 22);
            resources.ApplyResources(this.button_BGColor, "button_BGColor");
            this.button_BGColor.Name = "button_BGColor";
            this.button_BGColor.UseVisualStyleBackColor = true;
            this.button_BGColor.Click += new System.EventHandler(this.button_BGColor_Click);
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.label1);
            this.flowLayoutPanel2.Controls.Add(this.textBoxFoliageStreamingViewSize);
            this.flowLayoutPanel2.Controls.Add(this.buttonXFoliageStreamingViewSize);
            resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // textBoxFoliageStreamingViewSize
            // 
            resources.ApplyResources(this.textBoxFoliageStreamingViewSize, "textBoxFoliageStreamingViewSize");
            this.textBoxFoliageStreamingViewSize.Name = "textBoxFoliageStreamingViewSize";
            // 
            // buttonXFoliageStreamingViewSize
            // 
            this.buttonXFoliageStreamingViewSize.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonXFoliageStreamingViewSize.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            resources.ApplyResources(this.buttonXFoliageStreamingViewSize, "buttonXFoliageStreamingViewSize");
            this.buttonXFoliageStreamingViewSize.Name = "buttonXFoliageStreamingViewSize";
            this.buttonXFoliageStreamingViewSize.Click += new System.EventHandler(this.buttonXFoliageStreamingViewSize_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.label2);
            this.flowLayoutPanel1.Controls.Add(this.slider_ViewAngleFactor);
            this.flowLayoutPanel1.Controls.Add(this.textBoxViewAngleFactor);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // slider_ViewAngleFactor
            // 
            this.slider_ViewAngleFactor.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slider_ViewAngleFactor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.slider_ViewAngleFactor.LabelWidth = 1;
            resources.ApplyResources(this.slider_ViewAngleFactor, "slider_ViewAngleFactor");
            this.slider_ViewAngleFactor.Name = "slider_ViewAngleFactor";
            this.slider_ViewAngleFactor.TextColor = System.Drawing.Color.Silver;
            this.slider_ViewAngleFactor.Value = 55;
            this.slider_ViewAngleFactor.ValueChanged += new System.EventHandler(this.slider_ViewAngleFactor_ValueChanged);
            // 
            // textBoxViewAngleFactor
            // 
            resources.ApplyResources(this.textBoxViewAngleFactor, "textBoxViewAngleFactor");
            this.textBoxViewAngleFactor.Name = "textBoxViewAngleFactor";
            this.textBoxViewAngleFactor.TextChanged += new System.EventHandler(this.textBoxViewAngleFactor_TextChanged);
            // 
            // superTooltip1
            // 
            resources.ApplyResources(this.superTooltip1, "superTooltip1");
            this.superTooltip1.LicenseKey = "00000000-0000-0000-0000-000000000000";
            // 
            // KSceneOptionPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.Controls.Add(this.groupPanel1);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.ForeColor = System.Drawing.Color.Silver;
            this.Name = "KSceneOptionPanel";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.KSceneOptionPanel_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.KSceneOptionPanel_FormClosed);
            this.Shown += new System.EventHandler(this.KSceneOptionPanel_Shown);
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).EndInit();
            this.superTabControl1.ResumeLayout(false);
            this.superTabControlPanel_Other.ResumeLayout(false);
            this.superTabControlPanel_Other.PerformLayout();
            this.superTabControlPanel_RenderSwitch.ResumeLayout(false);
            this.superTabControlPanel_RenderSwitch.PerformLayout();
            this.groupBox_BDEffect.ResumeLayout(false);
            this.groupBox_BDEffect.PerformLayout();
            this.superTabControlPanel_OptimizeSwitch.ResumeLayout(false);
            this.superTabControlPanel_OptimizeSwitch.PerformLayout();
            this.superTabControlPanel_RTX.ResumeLayout(false);
            this.superTabControlPanel_RTX.PerformLayout();
            this.flowLayoutPanel_RtxRadius.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
