/*
 * Wraps an engine scene object in a form: it loads a map into it, forwards camera, action and
 * output-window calls to it, and keeps the render view's size in saved settings. On the load path,
 * LoadScene first creates the scene if needed through OnBeforeLoadMap, then calls LoadMap, then
 * runs OnAfterLoadMap. OnAfterLoadMap publishes the scene and its environment to EngineLayer,
 * refreshes the first environment probe, resets plot data and adds a render view. The EditorOption
 * struct holds a snapshot of render flags: GetEditorOptions fills it from the editor property
 * store and SetEditorOptions writes it back, field for field. Most forwarding methods do nothing
 * until m_Scene exists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using MovieEditor.DataLayer;
using Newtonsoft.Json;
using MovieEditor.RCToolPanel;
using MovieEditor.Properties;
using MovieEngineCLR;
namespace MovieEditor
{
    public partial class SceneForm : Form, MovieEditor.DataLayer.IView
    {
        /// <summary>
        /// Sequential layout keeps the fields in memory in declaration order. In this form the
        /// struct is only filled and read one field at a time by GetEditorOptions and
        /// SetEditorOptions, and each field is paired with a single editor property or engine call.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        struct EditorOption
        {
            /// <summary>
            /// The first eleven flags mirror the EPT_RENDER_OPTION properties of the same names,
            /// read and written in this order.
            /// </summary>
            public bool bClient;
            public bool bEntity;
            public bool bEnv;
            public bool bFPS;
            public bool bFrutex;
            public bool bGrass;
            public bool bInfo;
            public bool bSFX;
            public bool bStone;
            public bool bTerrain;
            public bool bTree;
            //memory infomation of D3D Device
            public bool bVideoInfo;
            //Terrain LOD
            public bool bTrrainLOD;
            //Object LOD
            public bool bObjectLOD;
            //water
            public bool bWater;
            //Env Volume
            public bool bEnvVolume;
            //far grass
            public bool bFarGrass;
            //far tree
            public bool bFarTree;
            //grass optimization
            public bool bGrassOptimization;
            //background
            public bool bBackground;
            //EnvCubeMap
            public bool bEnvCubeMap;
            //Baked shadow
            public bool bBakedShadow;
            //enable fur
            public bool bFur;
            //nvFlex
            public bool bNvFlex;
            //LightOnly
            public bool bLightOnly;
            //Scene
            public bool bScene;
            //PointLight
            public bool bPointLight;
            //backGround Color
            public int nBackColor;
            //render editor things
            public bool bEditorRender;
            //select mark
            public bool bSelectMark;
            //camera as mainplayer
            public bool bCameraAsMainPlayer;
            /// <summary>
            /// This is the only value exchanged with the scene object rather than the property
            /// store. When no scene exists, both option methods skip it, so it keeps whatever value
            /// it last held.
            /// </summary>
            public float fViewAngleFactor;
        }

        public bool m_bCanClose = false;
        private MainForm m_MainForm;                //主窗体
        /// <summary>
        /// Created lazily by OnBeforeLoadMap on the first LoadScene call and never replaced
        /// afterwards. Until then, the camera, action and output-window methods return without
        /// doing anything.
        /// </summary>
        private KGSceneCLR m_Scene;
        /// <summary>
        /// Read and written without a null check by the resolution methods and by OnAfterLoadMap,
        /// so it must be set before any of them runs.
        /// </summary>
        private ViewControlForm m_viewControlForm;
        /// <summary>
        /// Built on first access through the envMainForm property rather than here.
        /// </summary>
        private Environment.KEnvMainForm m_EnvMainForm = null;
        private SettingForm m_SettingForm;          //页面渲染
        private MovieRecPanel m_RecPanel;           //录制剧情动画面板
        private KSolutionRatePanel m_SolutionRatePanel;
        private CopyPasteForm m_CopyPasteForm;
        private KSceneOptionPanel m_SceneOptionPanel;
        private FilterForm m_FilterForm;

        private IContainer components;
        private DockContainerItem dockContainerItem3;
        private DockContainerItem dockContainerItem1;
        private OpenFileDialog openFileDialog1;
        private DockContainerItem dockContainerItem2;
        private ContextMenuBar contextMenuBar1;
        private ButtonItem ObjectPopupMenu;
        private ButtonItem button_AddToAniGoup;
        private ButtonItem buttonItem_SetIniTrans;
        private ButtonItem buttonItemCopy;
        private ButtonItem buttonItemPaste;
        private ImageList imageList1;
        private DevComponents.DotNetBar.Command AppCommandState;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DotNetBarManager dotNetBarManager1;
        private DockSite dockSite4;
        private DockSite dockSite1;
        private DockSite dockSite2;
        private DockSite dockSite3;
        private DockSite dockSite5;
        private DockSite dockSite6;
        private DockSite dockSite7;
        private Bar bar1;
        private DockSite dockSite8;
        private ButtonItem buttonItemFullScreen;
        private Bar bar_Play;
        private ButtonItem buttonItemPlay;
        private ButtonItem buttonItemMdi;
        private ButtonItem buttonItemStop;
        private ButtonItem buttonItemPlayer;
        private ButtonItem buttonItemChangeBody;
        private ButtonItem buttonItemM2;
        private ButtonItem buttonItemF2;
        private ButtonItem buttonItemF1;
        private LabelItem labelItem_PlaySpeed;
        private TextBoxItem textBoxItem_PlaySpeed;
        private TextBoxItem textBoxItemPlaySpeed;
        private LabelItem labelItem_StartFrame;
        private TextBoxItem textBoxItem_StartFrame;
        private ButtonItem button_SolutionRate;
        private ButtonItem buttonItem_PackObject;
        private ButtonItem buttonItem_UnPackObject;
        private ButtonItem buttonItemM1;
        private ButtonItem BTN_ShowHideFPSDebugInfo;
        private ButtonItem buttonItemRenderOption;
        private Bar bar3;
        private ButtonItem buttonItemSelect;
        private ButtonItem buttonItemMove;
        private ButtonItem buttonItemRotate;
        private ButtonItem buttonItemScale;
        private ButtonItem btn_ItemRotateReset;
        private ComboBoxItem comboBoxCoord;
        private DevComponents.Editors.ComboItem comboItemCoord_World;
        private DevComponents.Editors.ComboItem comboItemCoord_Local;
        private ButtonItem buttonItemZoom;
        private ButtonItem buttonItemfloor;
        private ButtonItem buttonItemCopyPaste;
        private ButtonItem buttonItem_GlobalSFX;
        private ButtonItem buttonItemLight;
        private ButtonItem buttonItemPointLight;
        private ButtonItem buttonItemDirectionLight;
        private ButtonItem buttonItem_SpotLight;
        private ButtonItem buttonItemWeather;
        private ButtonItem buttonItem_SubTitles;
        private ButtonItem buttonItem_MovieRec;
        private ButtonItem buttonItemPlacePlayer;
        private ButtonItem buttonItemChangePlayer;
        private ButtonItem buttonItemChangeToM1;
        private ButtonItem buttonItemChangeToM2;
        private ButtonItem buttonItemChangeToF1;
        private ButtonItem buttonItemChangeToF2;
        private ButtonItem buttonItem_filter;
        private ButtonItem buttonItem_TranslateUnit;
        private ButtonItem buttonItem_RotateUnit;
        private ButtonItem buttonItem_ScaleUnit;
        private TextBoxItem textBoxItem_TranslateUnit;
        private TextBoxItem textBoxItem_RotateUnit;
        private TextBoxItem textBoxItem_ScaleUnit;
        private SwitchButtonItem switchButtonItem_EnabelDebug;
        private ButtonItem buttonItem_MainPlayer;
        private CheckBoxItem checkBoxItem_DisplayMainPlayerPos;
        private ButtonItem buttonItem_SetMainPlayer;
        private SuperTooltip superTooltip1;
        private ButtonItem buttonItemDecal;
        private SliderItem slider_gizmoScaling;
        private ButtonItem buttonItem_CopySRT;
        private ButtonItem buttonItem_PasteSRT;
        private ButtonItem AddPopupMenu;
        private ButtonItem AddPopup_Light;
        private ButtonItem AddPopup_PointLight;
        private ButtonItem AddPopup_DirectionLight;
        private ButtonItem AddPopup_SpotLight;
        private DevComponents.DotNetBar.Command command_AddObject;
        private ButtonItem AddPopup_GlobalSFX;
        private ButtonItem AddPopup_Decal;
        private ButtonItem AddPopup_Player;
        private ButtonItem buttonItem_AlignBegin;
        private ButtonItem buttonItem_AlignEnd;
        private ButtonItem buttonItem_RectLight;
        private ButtonItem AddPopUp_RectLight;
        private ButtonItem buttonItem_PasterFromClipbord;
        private ButtonItem buttonItem_Prefab;
        private SaveFileDialog saveFileDialog1;
        private ButtonItem buttonItem_SelectionTools;
        private ButtonItem buttonItem_SelectCharactor;
        private ButtonItem buttonItem_SelectNonCharactor;
        private ButtonItem buttonItem_SelectDecal;
        private ButtonItem buttonItem_SelectPointLight;
        private ButtonItem buttonItem_SelectDirectionLight;
        private ButtonItem buttonItem_SelectSpotLight;
        private ButtonItem buttonItem_SelectPanel;
        private CheckBoxItem checkBoxItem_PrefabAutoConvert;
        private ButtonItem buttonItem_SaveAsPrefab;
        private ButtonItem buttonItem_AlignGroupCenterEnd;
        private CheckBoxItem checkBoxItem_SaveLightSeparate;
        private CheckBoxItem checkBoxItem_SaveSpeedTreeSeprate;
        private ButtonItem buttonItem_SceneNode;
        private ButtonItem buttonItem_ExportSceneNode;
        private CheckBoxItem checkBoxItem_ExportKMSC;
        private CheckBoxItem checkBoxItem_ExportMdlInfo;
        private CheckBoxItem checkBoxItem_AnchorPoint;
        private ButtonItem AddPopup_FlexEffect;
        private CheckBoxItem checkBoxItem_LayerExport;
        private ButtonItem buttonItem_Fluid;
        private ButtonItem buttonItem_Plane;
        private ButtonItem buttonItem_BakeDestruction;
        private ButtonItem buttonItem_forceSaveSceneNode;
        private ButtonItem buttonItem_forceSaveKmsc;
        private ButtonItem buttonItem_ExportSceneAnchor;
        private ButtonItem buttonItem_ChangeSelectedPlayer;
        private ButtonItem buttonItem_ChangeSelectedToM1;
        private ButtonItem buttonItem_ChangeSelectedToM2;
        private ButtonItem buttonItem_ChangeSelectedToF1;
        private ButtonItem buttonItem_ChangeSelectedToF2;
        private ButtonItem buttonItem_Wwise;
        private ButtonItem buttonItem_MaterialVolume;
        private LabelItem labelItem_RenderLevel;
        private ComboBoxItem comboBoxItem_RenderLevelSetting;
        private DevComponents.Editors.ComboItem comboItem_HD;
        private DevComponents.Editors.ComboItem comboItem_BD;
        private ButtonItem buttonItem_SetMainPlayerType;

        public MainForm MovieMainForm
        {
            set { m_MainForm = value; }
            get { return m_MainForm; }
        }

        /// <summary>
        /// Exposes the play bar, whose visibility FullScreen changes only when an msc file is open.
        /// </summary>
        public Bar ToolBarPlay
        {
            get { return bar_Play; }
        }

        private nint m_ToastID = 0;

        private long m_nLastTick = 0;

        private EnumObjectType m_DragObjectType;
        private string[] m_arrDragDataPath;

        /// <summary>
        /// SelectedElements hands out this same list reference, so callers that add or remove IDs
        /// change the form's own selection.
        /// </summary>
        private List<uint> m_listSelectedElements;

        /// <summary>
        /// Held as a field, so the option methods update this one instance in place instead of a
        /// returned copy.
        /// </summary>
        private EditorOption editorOptions;
        public List<uint> SelectedElements
        {
            get
            {
                return m_listSelectedElements;
            }
        }

        public KGSceneCLR Scene
        {
            get
            {
                return m_Scene;
            }
        }

        /// <summary>
        /// Fills editorOptions from the current editor state. Each property value is unboxed with a
        /// direct cast, so the stored object must be exactly a bool, or an int for the background
        /// colour. A null or differently typed value throws instead of falling back to a default.
        /// </summary>
        private void GetEditorOptions()
        {
            if (m_Scene != null)
            {
                // When no scene is loaded, the view angle is not read and the field keeps its
                // previous value.
                editorOptions.fViewAngleFactor = m_Scene.GetViewAngleFactor();
            }

            editorOptions.bClient = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_CLIENT);
            editorOptions.bEntity = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_ENTITY);
            editorOptions.bEnv = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_ENVIRONMENT);
            editorOptions.bFPS = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_FPSHISTORY);
            editorOptions.bFrutex = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_FRUTEX);
            editorOptions.bGrass = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_GRASS);
            editorOptions.bInfo = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_INFO);
            editorOptions.bSFX = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_SFX);
            editorOptions.bStone = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_STONE);
            editorOptions.bTerrain = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_TERRAIN);
            editorOptions.bTree = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_TREE);
            editorOptions.bVideoInfo = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_VIDEO_MEMERY_INFO);
            editorOptions.bTrrainLOD = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_TerrainLod);
            editorOptions.bObjectLOD = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_ObjectLod);
            editorOptions.bWater = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_WATER);
            editorOptions.bEnvVolume = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_ENVIRONMENTVOLUME);
            editorOptions.bFarGrass = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_ENGINE_OPTION_FAR_GRASS);
            editorOptions.bFarTree = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_ENGINE_OPTION_FAR_TREE);
            editorOptions.bGrassOptimization = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_ENGINE_OPTION_GRASS_OPTIMAZATION);
            editorOptions.bBackground = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_Render_BackGround);
            editorOptions.bEnvCubeMap = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_Render_EnvCubeMap);
            editorOptions.bBakedShadow = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_ENGINE_OPTION_BAKED_SHADOW);
            editorOptions.bFur = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_ENGINE_OPTION_ENABLE_FUR);
            editorOptions.bNvFlex = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_ENGINE_OPTION_NV_FLEX);
            editorOptions.bLightOnly = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_LIGHTONLY);
            editorOptions.bScene = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_SCENE_AID_OBJ);
            editorOptions.bPointLight = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_POINT_SIGN);
            // The background colour is the only integer option. It is cast to int rather than
            // bool.
            editorOptions.nBackColor = (int)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_BackGroundColor);
            // The editor-render and selection-outline flags come from the atlEditor object, not
            // from the property store, matching the calls SetEditorOptions makes for them.
            editorOptions.bEditorRender = EngineLayer.atlEditor.isEnableEditorRender();
            editorOptions.bSelectMark = EngineLayer.atlEditor.IsEnableSelectionOutline();
            editorOptions.bCameraAsMainPlayer = (bool)CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_CameraAsMainPlayer);

        }
        /// <summary>
        /// Pushes every field of editorOptions back in the same order GetEditorOptions reads them.
        /// If the struct was never filled, every flag is written as false, the colour as 0, and,
        /// when a scene exists, a view angle factor of 0.
        /// </summary>
        private void SetEditorOptions()
        {
            if (m_Scene != null)
            {
                // The view angle is written only when a scene exists, mirroring the read side.
                m_Scene.SetViewAngleFactor(editorOptions.fViewAngleFactor);
            }

            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_CLIENT, editorOptions.bClient);
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_ENTITY, editorOptions.bEntity);
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_ENVIRONMENT, editorOptions.bEnv);
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_FPSHISTORY, editorOptions.bFPS);
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_FRUTEX, editorOptions.bFrutex);
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_GRASS, editorOptions.bGrass);
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_INFO, editorOptions.bInfo);
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_SFX, editorOptions.bSFX);
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_STONE, editorOptions.bStone);
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_TERRAIN, editorOptions.bTerrain);
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_TREE, editorOptions.bTree);
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_VIDEO_MEMERY_INFO, editorOptions.bVideoInfo);
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_TerrainLod, editorOptions.bTrrainLOD);
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_ObjectLod, editorOptions.bObjectLOD);
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_WATER, editorOptions.bWater);
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_ENVIRONMENTVOLUME, editorOptions.bEnvVolume);
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_ENGINE_OPTION_FAR_GRASS, editorOptions.bFarGrass);
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_ENGINE_OPTION_FAR_TREE, editorOptions.bFarTree);
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_ENGINE_OPTION_GRASS_OPTIMAZATION, editorOptions.bGrassOptimization);
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_Render_BackGround, editorOptions.bBackground);
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_Render_EnvCubeMap, editorOptions.bEnvCubeMap);
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_ENGINE_OPTION_BAKED_SHADOW, editorOptions.bBakedShadow);
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_ENGINE_OPTION_ENABLE_FUR, editorOptions.bFur);
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_ENGINE_OPTION_NV_FLEX, editorOptions.bNvFlex);
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_LIGHTONLY, editorOptions.bLightOnly);
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_SCENE_AID_OBJ, editorOptions.bScene);
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_RENDER_OPTION_POINT_SIGN, editorOptions.bPointLight);
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_BackGroundColor, editorOptions.nBackColor);
            // These two flags go to atlEditor directly, so they bypass the property store that the
            // other options use.
            EngineLayer.atlEditor.EnableEditorRender(editorOptions.bEditorRender);
            EngineLayer.atlEditor.EnableSelectionOutline(editorOptions.bSelectMark);
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_CameraAsMainPlayer, editorOptions.bCameraAsMainPlayer);

        }
        /// <summary>
        /// Hides bar1 and bar3 in full screen and shows them again when leaving it. The play bar is
        /// toggled only when bOpenMscFile is true; otherwise it keeps its current visibility in
        /// both directions.
        /// </summary>
        public void FullScreen(bool bFullScreen, bool bOpenMscFile)
        {
            bar1.Visible = !bFullScreen;
            bar3.Visible = !bFullScreen;
            if (bOpenMscFile)
            {
                bar_Play.Visible = !bFullScreen;
            }
            if (bFullScreen)
            {
                // MDI mode is switched off before the window frame changes.
                this.ChangeMdiState(false);
                // Passing through Normal before removing the border and maximizing makes the
                // maximize happen again for the borderless frame. Setting Maximized on a window
                // that is already maximized would change nothing.
                WindowState = System.Windows.Forms.FormWindowState.Normal;
                FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                WindowState = System.Windows.Forms.FormWindowState.Maximized;
            }
            else
            {
                // Leaving full screen only restores the sizable border. The window state stays as
                // it is, and MDI mode is not switched back on here.
                FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            }
        }

        //获取分辨率
        public void GetResolutionRatio(out int nHeight, out int nWidth, out bool bMax, out int nRatio)
        {
            // These are the stored logical resolution fields, not the control's current pixel
            // size; GetResolutionRealRatio reads the latter. Note that height is returned before
            // width.
            nHeight = m_viewControlForm.ResolutionHeight;
            nWidth = m_viewControlForm.ResolutionWidth;
            nRatio = m_viewControlForm.Ratio;

            // bMax is true only for DockStyle.Fill. Every other dock style, not only None, leaves
            // it false, so the else-if branch just assigns the same false again.
            bMax = false;
            if (m_viewControlForm.Dock == DockStyle.Fill)
            {
                bMax = true;
            }
            else if (m_viewControlForm.Dock == DockStyle.None)
            {
                bMax = false;
            }
        }

        /// <summary>
        /// Differs from GetResolutionRatio only in returning the control's current Width and
        /// Height. When docked with Fill, these follow the container, while the stored resolution
        /// fields keep the last fixed size.
        /// </summary>
        public void GetResolutionRealRatio(out int nHeight, out int nWidth, out bool bMax, out int nRatio)
        {
            nHeight = m_viewControlForm.Height;
            nWidth = m_viewControlForm.Width;
            nRatio = m_viewControlForm.Ratio;

            bMax = false;
            if (m_viewControlForm.Dock == DockStyle.Fill)
            {
                bMax = true;
            }
            else if (m_viewControlForm.Dock == DockStyle.None)
            {
                bMax = false;
            }
        }

        /// <summary>
        /// Returns only the ratio, whatever the dock mode is.
        /// </summary>
        public void GetResolutionRatio(out int nRatio)
        {
            nRatio = m_viewControlForm.Ratio;
        }

        //设置分辨率
        public void SetResolutionRatioWithoutSavingProperty(int nHeight, int nWidth, bool bMax, int nRatio = 100)
        {
            // In Fill mode, nHeight, nWidth and nRatio are ignored, so the stored resolution and
            // ratio stay as they were.
            if (bMax)
            {
                m_viewControlForm.Dock = DockStyle.Fill;
            }
            else
            {
                // Dock is cleared first, and ResetResolution runs only after width, height and
                // ratio are all assigned, so the new size is applied once with all three values.
                // With the default nRatio, the ratio becomes 100.
                m_viewControlForm.Dock = DockStyle.None;

                m_viewControlForm.ResolutionWidth = nWidth;
                m_viewControlForm.ResolutionHeight = nHeight;
                m_viewControlForm.Ratio = nRatio;
                m_viewControlForm.ResetResolution();
            }
        }

        /// <summary>
        /// Applies the size and then saves the values read back from the view control, not the
        /// arguments. For example, a call with (720, 1280, true) saves DockStyle.Fill together with
        /// whatever width, height and ratio were stored before.
        /// </summary>
        public void SetResolutionRatio(int nHeight, int nWidth, bool bMax, int nRatio = 100)
        {
            SetResolutionRatioWithoutSavingProperty(nHeight, nWidth, bMax, nRatio);

            //保存
            Settings.Default.ViewFormWidth = m_viewControlForm.ResolutionWidth;
            Settings.Default.ViewFormHeight = m_viewControlForm.ResolutionHeight;
            Settings.Default.ViewFormDockStyle = m_viewControlForm.Dock;
            Settings.Default.ViewFormRatio = m_viewControlForm.Ratio;
            Settings.Default.Save();
        }
        /// <summary>
        /// Takes effect only when the view has a fixed size (DockStyle.None). In Fill mode the call
        /// neither changes the ratio nor saves anything. Only the ratio is persisted.
        /// </summary>
        public void SetResolutionRatio(int nRatio = 100)
        {
            if (m_viewControlForm.Dock == DockStyle.None)
            {
                m_viewControlForm.Ratio = nRatio;
                m_viewControlForm.ResetResolution();

                //保存
                Settings.Default.ViewFormRatio = m_viewControlForm.Ratio;
                Settings.Default.Save();
            }
        }
        /// <summary>
        /// Passes the same state to EnableStateButton and then to EditStateChecked, in that order.
        /// </summary>
        public void SetEditState(EnumMovieEditorState _State)
        {
            EnableStateButton(_State);
            EditStateChecked(_State);
        }

        //移动镜头
        public void MoveCamera(int camMoveState, int nExecState)
        {
            // Without a loaded scene, the camera move request is dropped silently.
            if (m_Scene != null)
            {
                m_Scene.SetCamareMoveState(camMoveState, nExecState);
            }
        }
        /// <summary>
        /// The action enum is passed to the scene as its integer value. Execution state and both
        /// parameters default to 0.
        /// </summary>
        public void SceneExecAction(EXEACTION nAction, int nExecState = 0, int wParam = 0, int lParam = 0)
        {
            if (m_Scene != null)
            {
                m_Scene.ExecAction((int)nAction, nExecState, wParam, lParam);
            }
        }

        //添加输出
        public long AddOutputWindow(string text, nint nHandle, OUTPUTWND nType)
        {
            // -1 marks failure. It is returned both when no scene exists and when the engine
            // returns -1, and in both cases the "AddView Failed." box is shown.
            long OutputWindowID = -1;
            if (m_Scene != null)
            {
                // The window handle is widened from nint to long for the engine call, and the
                // window type is passed as its integer value.
                OutputWindowID = m_Scene.AddOutputWindow(text, (long)nHandle, (int)nType);
            }
            if (OutputWindowID == -1)
            {
                System.Windows.Forms.MessageBox.Show("AddView Failed.");
            }
            return OutputWindowID;
        }
        public void SetCurOutputWindow(long OutputWindowId)
        {
            // Does nothing when no scene is loaded.
            if (m_Scene != null)
            {
                m_Scene.SetCurOutputWindow(OutputWindowId);
            }
        }
        public void SetPrimaryWindow(int nOutputWindowID)
        {
            // Does nothing when no scene is loaded.
            if (m_Scene != null)
            {
                m_Scene.SetPrimaryWindow(nOutputWindowID);
            }
        }
        public void LoadObjInHand(System.String fileName, EnumResourceType eResourceType, int nResourceId)
        {
            // The object ID passed is uint.MaxValue. The instance type, the object type and the
            // trailing 0 are fixed, so only the file name and resource arguments vary between
            // calls.
            uint nObjectID = uint.MaxValue;
            CommandHelper.LoadObjInHand(fileName, EnumInstanceType.EIT_Object, EnumObjectType.MOT_ACTOR, nObjectID, eResourceType, nResourceId, 0);

        }
        //加载场景
        public bool LoadScene(int nMapID, string strFilePath)
        {
            // Runs before the path check, so the scene object is created even when the call then
            // returns false for an empty path.
            OnBeforeLoadMap(nMapID, strFilePath);

            // strFilePath must not be null, because Equals is called on it and a null path throws
            // instead of reaching the message box.
            if (strFilePath.Equals(System.String.Empty))
            {
                System.Windows.Forms.MessageBox.Show(System.String.Format("MapID:{0} 对应的地图不存在", nMapID));
                return false;
            }

            // A negative result from LoadMap counts as failure. Whether the map loads
            // asynchronously comes from EditorConfig.
            if (m_Scene.LoadMap(strFilePath, EditorConfig.Instance.EnableMapAysncLoad) >= 0)
            {
                // The follow-up setup runs only after a successful load. True is returned only
                // after that setup has finished.
                OnAfterLoadMap(nMapID, strFilePath);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(strFilePath + "加载失败！");
                return false;
            }
            return true;
        }
        /// <summary>
        /// Creates the scene only once. Later map loads reuse the same KGSceneCLR instance and call
        /// LoadMap on it again.
        /// </summary>
        private void OnBeforeLoadMap(int nMapID, string strFilePath)
        {
            if (m_Scene == null)
            {
                m_Scene = new KGSceneCLR();
            }
        }
        /// <summary>
        /// Order matters here. SetActiveEnvironment runs before the environment is fetched, and
        /// EngineLayer.environment must be assigned before UpdateEnvProbeList, which reads from it.
        /// </summary>
        private void OnAfterLoadMap(int nMapID, string strFilePath)
        {
            m_Scene.SetActiveEnvironment();

            EngineLayer.MainScene = m_Scene;

            EngineLayer.environment = m_Scene.GetEnvironment();

            UpdateEnvProbeList();

            // Plot properties are recreated for the new map before its path is recorded in the
            // plot data.
            PlotDataManager.Instance.PlotData.ReCreatePlotProperty();

            PlotDataManager.Instance.PlotData.MapPath = strFilePath;

            // Resolution and the SceneViewAdded notification happen only when AddView reports
            // success. The plot resolution is taken from the view control's actual pixel width and
            // height, and the map ID is boxed as the event argument.
            if (m_viewControlForm.AddView())
            {
                PlotDataManager.Instance.ChangePlotValue(null, EnumPropertyType.EPT_Plot_ResolutionX, (object)m_viewControlForm.Width, false);
                PlotDataManager.Instance.ChangePlotValue(null, EnumPropertyType.EPT_Plot_ResolutionY, (object)m_viewControlForm.Height, false);                

                PlotDataManager.Instance.UpdateAllView(this, ViewEventId.SceneViewAdded, (object)nMapID, null);
            }
        }

        /// <summary>
        /// Copies the active environment's diffuse and specular texture paths, sun direction,
        /// colour and brightness into probe slot 0 and marks it available. The probe list must hold
        /// at least one entry.
        /// </summary>
        private void UpdateEnvProbeList()
        {
            EditorLayer.CurrEnvProbeIndex = 0;	// 目前仅使用第一套探针

            // The entry is read into a local, changed, and then stored back into slot 0 at the end
            // of the method.
            EditorLayer.EnvProbeParam envParam = EditorLayer.m_envProbeList[0];
            envParam.SetDiffTexPath(EngineLayer.environment.GetDiffuseEnvironment());
            envParam.SetSpecTexPath(EngineLayer.environment.GetSpecularEnvironment());
            envParam.bEnvParamAvaliable = true;
            // The three direction components are filled through ref arguments directly on the
            // local entry.
            EngineLayer.environment.GetDirection_SunLight(ref envParam.fLightDirectionX, ref envParam.fLightDirectionY, ref envParam.fLightDirectionZ);
            envParam.nDirectLightColor = EngineLayer.environment.GetDffiuseColor_SunLight();
            envParam.fDirectLightBrightness = EngineLayer.environment.GetDiffuseIntensity_SunLight();

            EditorLayer.m_envProbeList[0] = envParam;
        }

        //元素调整大小
        public void ResizeWindow(int nWidth, int nHeight)
        {
            KGSceneCLR kscene = m_Scene;
            // Only the plot resolution is updated, with width before height. The scene itself is
            // not told about the new size here.
            PlotDataManager.Instance.SetPlotResolution(nWidth, nHeight);
        }
        public void RemoveOutputWindow(long OutputWindowID)
        {
            if (m_Scene != null)
            {
                // Views are notified of the removal before the engine drops the output window, and
                // only when a scene exists.
                PlotDataManager.Instance.UpdateAllView(this, ViewEventId.SceneViewRemoved, null, null);
                m_Scene.RemoveOutputWindow(OutputWindowID);
            }
        }

        //重建渲染窗口
        public void RecreateOutputWindow(long nOutputWindowID, nint nHandle)
        {
            if (m_Scene != null)
            {
                // Rebinds an existing output window ID to a new window handle, widened from nint
                // to long. Without a scene it does nothing.
                m_Scene.RecreateOutputWindow(nOutputWindowID, (long)nHandle);
            }
        }
        public ViewControlForm viewControlForm
        {
            get { return m_viewControlForm; }
        }

        /// <summary>
        /// Creates the environment editor on first access, passing whatever m_Scene holds at that
        /// moment, which is null if no map has been loaded yet. WeatherPanelClosed is attached to
        /// FormClosed once, at creation, and later accesses return the same form.
        /// </summary>
        private Environment.KEnvMainForm envMainForm
        {
            get
            {
                if (m_EnvMainForm == null)
                {
                    m_EnvMainForm = new Environment.KEnvMainForm(m_Scene);
                    m_EnvMainForm.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.WeatherPanelClosed);
                }
                return m_EnvMainForm;
            }
        }
    }

}
