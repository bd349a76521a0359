using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using MovieEngineCLR;

namespace MovieEditor
{
    // InitializeComponent, and the fields and handlers only it uses, copied from SceneForm.7.cs
    // (the excluded older twin of this form).
    public partial class SceneForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SceneForm));
            // Controls the SceneForm parts use that this older layout lacks: created, with their
            // handlers wired, but placed on no bar.
            this.bar_Play = new Bar();
            this.bar_Play.Name = "bar_Play";
            this.labelItem_PlaySpeed = new LabelItem();
            this.labelItem_PlaySpeed.Name = "labelItem_PlaySpeed";
            this.textBoxItem_PlaySpeed = new TextBoxItem();
            this.textBoxItem_PlaySpeed.Name = "textBoxItem_PlaySpeed";
            this.labelItem_StartFrame = new LabelItem();
            this.labelItem_StartFrame.Name = "labelItem_StartFrame";
            this.buttonItem_GlobalSFX = new ButtonItem();
            this.buttonItem_GlobalSFX.Name = "buttonItem_GlobalSFX";
            this.buttonItem_SpotLight = new ButtonItem();
            this.buttonItem_SpotLight.Name = "buttonItem_SpotLight";
            this.buttonItem_filter = new ButtonItem();
            this.buttonItem_filter.Name = "buttonItem_filter";
            this.buttonItem_filter.Click += new System.EventHandler(this.buttonItem_filter_Click);
            this.buttonItem_TranslateUnit = new ButtonItem();
            this.buttonItem_TranslateUnit.Name = "buttonItem_TranslateUnit";
            this.buttonItem_TranslateUnit.Click += new System.EventHandler(this.buttonItem_TranslateUnit_Click);
            this.buttonItem_RotateUnit = new ButtonItem();
            this.buttonItem_RotateUnit.Name = "buttonItem_RotateUnit";
            this.buttonItem_RotateUnit.Click += new System.EventHandler(this.buttonItem_RotateUnit_Click);
            this.buttonItem_ScaleUnit = new ButtonItem();
            this.buttonItem_ScaleUnit.Name = "buttonItem_ScaleUnit";
            this.buttonItem_ScaleUnit.Click += new System.EventHandler(this.buttonItem_ScaleUnit_Click);
            this.textBoxItem_TranslateUnit = new TextBoxItem();
            this.textBoxItem_TranslateUnit.Name = "textBoxItem_TranslateUnit";
            this.textBoxItem_TranslateUnit.TextChanged += new System.EventHandler(this.textBoxItem_TranslateUnit_TextChanged);
            this.textBoxItem_RotateUnit = new TextBoxItem();
            this.textBoxItem_RotateUnit.Name = "textBoxItem_RotateUnit";
            this.textBoxItem_RotateUnit.TextChanged += new System.EventHandler(this.textBoxItem_RotateUnit_TextChanged);
            this.textBoxItem_ScaleUnit = new TextBoxItem();
            this.textBoxItem_ScaleUnit.Name = "textBoxItem_ScaleUnit";
            this.textBoxItem_ScaleUnit.TextChanged += new System.EventHandler(this.textBoxItem_ScaleUnit_TextChanged);
            this.buttonItem_MainPlayer = new ButtonItem();
            this.buttonItem_MainPlayer.Name = "buttonItem_MainPlayer";
            this.checkBoxItem_DisplayMainPlayerPos = new CheckBoxItem();
            this.checkBoxItem_DisplayMainPlayerPos.Name = "checkBoxItem_DisplayMainPlayerPos";
            this.checkBoxItem_DisplayMainPlayerPos.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.checkBoxItem_DisplayMainPlayerPos_CheckedChanged);
            this.buttonItem_SetMainPlayer = new ButtonItem();
            this.buttonItem_SetMainPlayer.Name = "buttonItem_SetMainPlayer";
            this.buttonItem_SetMainPlayer.Click += new System.EventHandler(this.buttonItem_SetMainPlayer_Click);
            this.buttonItemDecal = new ButtonItem();
            this.buttonItemDecal.Name = "buttonItemDecal";
            this.slider_gizmoScaling = new SliderItem();
            this.slider_gizmoScaling.Name = "slider_gizmoScaling";
            this.slider_gizmoScaling.ValueChanged += new System.EventHandler(this.slider_gizmoScaling_ValueChanged);
            this.buttonItem_CopySRT = new ButtonItem();
            this.buttonItem_CopySRT.Name = "buttonItem_CopySRT";
            this.buttonItem_CopySRT.Click += new System.EventHandler(this.buttonItem_CopySRT_Click);
            this.buttonItem_PasteSRT = new ButtonItem();
            this.buttonItem_PasteSRT.Name = "buttonItem_PasteSRT";
            this.buttonItem_PasteSRT.Click += new System.EventHandler(this.buttonItem_PasteSRT_Click);
            this.AddPopupMenu = new ButtonItem();
            this.AddPopupMenu.Name = "AddPopupMenu";
            this.AddPopup_Light = new ButtonItem();
            this.AddPopup_Light.Name = "AddPopup_Light";
            this.AddPopup_PointLight = new ButtonItem();
            this.AddPopup_PointLight.Name = "AddPopup_PointLight";
            this.AddPopup_DirectionLight = new ButtonItem();
            this.AddPopup_DirectionLight.Name = "AddPopup_DirectionLight";
            this.AddPopup_SpotLight = new ButtonItem();
            this.AddPopup_SpotLight.Name = "AddPopup_SpotLight";
            this.command_AddObject = new DevComponents.DotNetBar.Command(this.components);
            this.command_AddObject.Name = "command_AddObject";
            this.command_AddObject.Executed += new System.EventHandler(this.command_AddObject_Executed);
            this.AddPopup_GlobalSFX = new ButtonItem();
            this.AddPopup_GlobalSFX.Name = "AddPopup_GlobalSFX";
            this.AddPopup_Decal = new ButtonItem();
            this.AddPopup_Decal.Name = "AddPopup_Decal";
            this.AddPopup_Player = new ButtonItem();
            this.AddPopup_Player.Name = "AddPopup_Player";
            this.buttonItem_AlignBegin = new ButtonItem();
            this.buttonItem_AlignBegin.Name = "buttonItem_AlignBegin";
            this.buttonItem_AlignBegin.Click += new System.EventHandler(this.buttonItem_AlignBegin_Click);
            this.buttonItem_AlignEnd = new ButtonItem();
            this.buttonItem_AlignEnd.Name = "buttonItem_AlignEnd";
            this.buttonItem_AlignEnd.Click += new System.EventHandler(this.buttonItem_AlignEnd_Click);
            this.buttonItem_RectLight = new ButtonItem();
            this.buttonItem_RectLight.Name = "buttonItem_RectLight";
            this.AddPopUp_RectLight = new ButtonItem();
            this.AddPopUp_RectLight.Name = "AddPopUp_RectLight";
            this.buttonItem_PasterFromClipbord = new ButtonItem();
            this.buttonItem_PasterFromClipbord.Name = "buttonItem_PasterFromClipbord";
            this.buttonItem_PasterFromClipbord.Click += new System.EventHandler(this.buttonItem_PasterFromClipbord_Click);
            this.buttonItem_Prefab = new ButtonItem();
            this.buttonItem_Prefab.Name = "buttonItem_Prefab";
            this.saveFileDialog1 = new SaveFileDialog();
            this.buttonItem_SelectionTools = new ButtonItem();
            this.buttonItem_SelectionTools.Name = "buttonItem_SelectionTools";
            this.buttonItem_SelectCharactor = new ButtonItem();
            this.buttonItem_SelectCharactor.Name = "buttonItem_SelectCharactor";
            this.buttonItem_SelectCharactor.Click += new System.EventHandler(this.buttonItem_SelectCharactor_Click);
            this.buttonItem_SelectNonCharactor = new ButtonItem();
            this.buttonItem_SelectNonCharactor.Name = "buttonItem_SelectNonCharactor";
            this.buttonItem_SelectNonCharactor.Click += new System.EventHandler(this.buttonItem_SelectNonCharactor_Click);
            this.buttonItem_SelectDecal = new ButtonItem();
            this.buttonItem_SelectDecal.Name = "buttonItem_SelectDecal";
            this.buttonItem_SelectDecal.Click += new System.EventHandler(this.buttonItem_SelectDecal_Click);
            this.buttonItem_SelectPointLight = new ButtonItem();
            this.buttonItem_SelectPointLight.Name = "buttonItem_SelectPointLight";
            this.buttonItem_SelectPointLight.Click += new System.EventHandler(this.buttonItem_SelectPointLight_Click);
            this.buttonItem_SelectDirectionLight = new ButtonItem();
            this.buttonItem_SelectDirectionLight.Name = "buttonItem_SelectDirectionLight";
            this.buttonItem_SelectDirectionLight.Click += new System.EventHandler(this.buttonItem_SelectDirectionLight_Click);
            this.buttonItem_SelectSpotLight = new ButtonItem();
            this.buttonItem_SelectSpotLight.Name = "buttonItem_SelectSpotLight";
            this.buttonItem_SelectSpotLight.Click += new System.EventHandler(this.buttonItem_SelectSpotLight_Click);
            this.buttonItem_SelectPanel = new ButtonItem();
            this.buttonItem_SelectPanel.Name = "buttonItem_SelectPanel";
            this.buttonItem_SelectPanel.Click += new System.EventHandler(this.buttonItem_SelectPanel_Click);
            this.checkBoxItem_PrefabAutoConvert = new CheckBoxItem();
            this.checkBoxItem_PrefabAutoConvert.Name = "checkBoxItem_PrefabAutoConvert";
            this.buttonItem_SaveAsPrefab = new ButtonItem();
            this.buttonItem_SaveAsPrefab.Name = "buttonItem_SaveAsPrefab";
            this.buttonItem_SaveAsPrefab.Click += new System.EventHandler(this.buttonItem_SaveAsPrefab_Click);
            this.buttonItem_AlignGroupCenterEnd = new ButtonItem();
            this.buttonItem_AlignGroupCenterEnd.Name = "buttonItem_AlignGroupCenterEnd";
            this.buttonItem_AlignGroupCenterEnd.Click += new System.EventHandler(this.buttonItem_AlignGroupCenterEnd_Click);
            this.checkBoxItem_SaveLightSeparate = new CheckBoxItem();
            this.checkBoxItem_SaveLightSeparate.Name = "checkBoxItem_SaveLightSeparate";
            this.checkBoxItem_SaveSpeedTreeSeprate = new CheckBoxItem();
            this.checkBoxItem_SaveSpeedTreeSeprate.Name = "checkBoxItem_SaveSpeedTreeSeprate";
            this.buttonItem_SceneNode = new ButtonItem();
            this.buttonItem_SceneNode.Name = "buttonItem_SceneNode";
            this.buttonItem_ExportSceneNode = new ButtonItem();
            this.buttonItem_ExportSceneNode.Name = "buttonItem_ExportSceneNode";
            this.buttonItem_ExportSceneNode.Click += new System.EventHandler(this.buttonItem_ExportSceneNode_Click);
            this.checkBoxItem_ExportKMSC = new CheckBoxItem();
            this.checkBoxItem_ExportKMSC.Name = "checkBoxItem_ExportKMSC";
            this.checkBoxItem_ExportMdlInfo = new CheckBoxItem();
            this.checkBoxItem_ExportMdlInfo.Name = "checkBoxItem_ExportMdlInfo";
            this.checkBoxItem_AnchorPoint = new CheckBoxItem();
            this.checkBoxItem_AnchorPoint.Name = "checkBoxItem_AnchorPoint";
            this.AddPopup_FlexEffect = new ButtonItem();
            this.AddPopup_FlexEffect.Name = "AddPopup_FlexEffect";
            this.checkBoxItem_LayerExport = new CheckBoxItem();
            this.checkBoxItem_LayerExport.Name = "checkBoxItem_LayerExport";
            this.buttonItem_Fluid = new ButtonItem();
            this.buttonItem_Fluid.Name = "buttonItem_Fluid";
            this.buttonItem_Plane = new ButtonItem();
            this.buttonItem_Plane.Name = "buttonItem_Plane";
            this.buttonItem_BakeDestruction = new ButtonItem();
            this.buttonItem_BakeDestruction.Name = "buttonItem_BakeDestruction";
            this.buttonItem_BakeDestruction.Click += new System.EventHandler(this.buttonItem_BakeDestruction_Click);
            this.buttonItem_forceSaveSceneNode = new ButtonItem();
            this.buttonItem_forceSaveSceneNode.Name = "buttonItem_forceSaveSceneNode";
            this.buttonItem_forceSaveSceneNode.Click += new System.EventHandler(this.buttonItem_forceSaveSceneNode_Click);
            this.buttonItem_forceSaveKmsc = new ButtonItem();
            this.buttonItem_forceSaveKmsc.Name = "buttonItem_forceSaveKmsc";
            this.buttonItem_forceSaveKmsc.Click += new System.EventHandler(this.buttonItem_forceSaveKmsc_Click);
            this.buttonItem_ExportSceneAnchor = new ButtonItem();
            this.buttonItem_ExportSceneAnchor.Name = "buttonItem_ExportSceneAnchor";
            this.buttonItem_ExportSceneAnchor.Click += new System.EventHandler(this.buttonItem_ExportSceneAnchor_Click);
            this.buttonItem_ChangeSelectedPlayer = new ButtonItem();
            this.buttonItem_ChangeSelectedPlayer.Name = "buttonItem_ChangeSelectedPlayer";
            this.buttonItem_ChangeSelectedToM1 = new ButtonItem();
            this.buttonItem_ChangeSelectedToM1.Name = "buttonItem_ChangeSelectedToM1";
            this.buttonItem_ChangeSelectedToM1.Click += new System.EventHandler(this.buttonItem_ChangeSelectedToM1_Click);
            this.buttonItem_ChangeSelectedToM2 = new ButtonItem();
            this.buttonItem_ChangeSelectedToM2.Name = "buttonItem_ChangeSelectedToM2";
            this.buttonItem_ChangeSelectedToM2.Click += new System.EventHandler(this.buttonItem_ChangeSelectedToM2_Click);
            this.buttonItem_ChangeSelectedToF1 = new ButtonItem();
            this.buttonItem_ChangeSelectedToF1.Name = "buttonItem_ChangeSelectedToF1";
            this.buttonItem_ChangeSelectedToF1.Click += new System.EventHandler(this.buttonItem_ChangeSelectedToF1_Click);
            this.buttonItem_ChangeSelectedToF2 = new ButtonItem();
            this.buttonItem_ChangeSelectedToF2.Name = "buttonItem_ChangeSelectedToF2";
            this.buttonItem_ChangeSelectedToF2.Click += new System.EventHandler(this.buttonItem_ChangeSelectedToF2_Click);
            this.buttonItem_Wwise = new ButtonItem();
            this.buttonItem_Wwise.Name = "buttonItem_Wwise";
            this.buttonItem_MaterialVolume = new ButtonItem();
            this.buttonItem_MaterialVolume.Name = "buttonItem_MaterialVolume";
            this.labelItem_RenderLevel = new LabelItem();
            this.labelItem_RenderLevel.Name = "labelItem_RenderLevel";
            this.comboBoxItem_RenderLevelSetting = new ComboBoxItem();
            this.comboBoxItem_RenderLevelSetting.Name = "comboBoxItem_RenderLevelSetting";
            this.comboItem_HD = new DevComponents.Editors.ComboItem();
            this.comboItem_BD = new DevComponents.Editors.ComboItem();
            this.buttonItem_SetMainPlayerType = new ButtonItem();
            this.buttonItem_SetMainPlayerType.Name = "buttonItem_SetMainPlayerType";
            this.buttonItem_SetMainPlayerType.Click += new System.EventHandler(this.buttonItem_SetMainPlayerType_Click);
            this.contextMenuBar1 = new DevComponents.DotNetBar.ContextMenuBar();
            this.ObjectPopupMenu = new DevComponents.DotNetBar.ButtonItem();
            this.button_AddToAniGoup = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_SetIniTrans = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemCopy = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemPaste = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemChangeBody = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemM2 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemF2 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemF1 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemM1 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_PackObject = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_UnPackObject = new DevComponents.DotNetBar.ButtonItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.AppCommandState = new DevComponents.DotNetBar.Command();
            this.dockContainerItem2 = new DevComponents.DotNetBar.DockContainerItem();
            this.dockContainerItem3 = new DevComponents.DotNetBar.DockContainerItem();
            this.dockContainerItem1 = new DevComponents.DotNetBar.DockContainerItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.dotNetBarManager1 = new DevComponents.DotNetBar.DotNetBarManager(this.components);
            this.dockSite4 = new DevComponents.DotNetBar.DockSite();
            this.dockSite1 = new DevComponents.DotNetBar.DockSite();
            this.dockSite2 = new DevComponents.DotNetBar.DockSite();
            this.dockSite8 = new DevComponents.DotNetBar.DockSite();
            this.dockSite5 = new DevComponents.DotNetBar.DockSite();
            this.dockSite6 = new DevComponents.DotNetBar.DockSite();
            this.dockSite7 = new DevComponents.DotNetBar.DockSite();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.buttonItemPlayer = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemPlacePlayer = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemChangePlayer = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemChangeToM1 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemChangeToM2 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemChangeToF1 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemChangeToF2 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemFullScreen = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemMdi = new DevComponents.DotNetBar.ButtonItem();
            this.button_SolutionRate = new DevComponents.DotNetBar.ButtonItem();
            this.BTN_ShowHideFPSDebugInfo = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemRenderOption = new DevComponents.DotNetBar.ButtonItem();
            this.bar3 = new DevComponents.DotNetBar.Bar();
            this.buttonItemSelect = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemMove = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemRotate = new DevComponents.DotNetBar.ButtonItem();
            this.btn_ItemRotateReset = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemScale = new DevComponents.DotNetBar.ButtonItem();
            this.comboBoxCoord = new DevComponents.DotNetBar.ComboBoxItem();
            this.comboItemCoord_World = new DevComponents.Editors.ComboItem();
            this.comboItemCoord_Local = new DevComponents.Editors.ComboItem();
            this.buttonItemZoom = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemfloor = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemCopyPaste = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemLight = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemPointLight = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemDirectionLight = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem2 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemWeather = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_SubTitles = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_MovieRec = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemCurve = new DevComponents.DotNetBar.ButtonItem();
            this.bar2 = new DevComponents.DotNetBar.Bar();
            this.buttonItemPlay = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemStop = new DevComponents.DotNetBar.ButtonItem();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.textBoxItem1 = new DevComponents.DotNetBar.TextBoxItem();
            this.labelItem2 = new DevComponents.DotNetBar.LabelItem();
            this.textBoxItem_StartFrame = new DevComponents.DotNetBar.TextBoxItem();
            this.dockSite3 = new DevComponents.DotNetBar.DockSite();
            this.textBoxItemPlaySpeed = new DevComponents.DotNetBar.TextBoxItem();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar1)).BeginInit();
            this.groupPanel1.SuspendLayout();
            this.dockSite7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar2)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuBar1
            // 
            this.contextMenuBar1.ColorScheme.BarBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar1.ColorScheme.BarBackground2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar1.ColorScheme.BarCaptionBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar1.ColorScheme.BarCaptionBackground2 = System.Drawing.Color.FromArgb(27, 27, 27);
            this.contextMenuBar1.ColorScheme.BarCaptionInactiveBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar1.ColorScheme.BarCaptionInactiveBackground2 = System.Drawing.Color.FromArgb(27, 27, 27);
            this.contextMenuBar1.ColorScheme.BarCaptionInactiveText = System.Drawing.Color.FromArgb(192, 192, 192);
            this.contextMenuBar1.ColorScheme.BarDockedBorder = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.contextMenuBar1.ColorScheme.BarFloatingBorder = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.contextMenuBar1.ColorScheme.BarPopupBackground = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.contextMenuBar1.ColorScheme.BarPopupBorder = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.contextMenuBar1.ColorScheme.BarStripeColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.contextMenuBar1.ColorScheme.DockSiteBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar1.ColorScheme.DockSiteBackColor2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar1.ColorScheme.ExplorerBarBackground = System.Drawing.Color.FromArgb(22, 22, 22);
            this.contextMenuBar1.ColorScheme.ExplorerBarBackground2 = System.Drawing.Color.FromArgb(22, 22, 22);
            this.contextMenuBar1.ColorScheme.ItemBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar1.ColorScheme.ItemBackground2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar1.ColorScheme.ItemCheckedBackground = System.Drawing.Color.FromArgb(113, 113, 113);
            this.contextMenuBar1.ColorScheme.ItemCheckedBackground2 = System.Drawing.Color.FromArgb(84, 84, 84);
            this.contextMenuBar1.ColorScheme.ItemCheckedBorder = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar1.ColorScheme.ItemCheckedText = System.Drawing.Color.FromArgb(255, 255, 255);
            this.contextMenuBar1.ColorScheme.ItemDesignTimeBorder = System.Drawing.Color.FromArgb(22, 22, 22);
            this.contextMenuBar1.ColorScheme.ItemHotBackground = System.Drawing.Color.FromArgb(113, 113, 113);
            this.contextMenuBar1.ColorScheme.ItemHotBackground2 = System.Drawing.Color.FromArgb(84, 84, 84);
            this.contextMenuBar1.ColorScheme.ItemHotBorder = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar1.ColorScheme.ItemHotText = System.Drawing.Color.FromArgb(255, 255, 255);
            this.contextMenuBar1.ColorScheme.ItemPressedBackground = System.Drawing.Color.FromArgb(45, 45, 45);
            this.contextMenuBar1.ColorScheme.ItemPressedBackground2 = System.Drawing.Color.FromArgb(28, 28, 28);
            this.contextMenuBar1.ColorScheme.ItemPressedBorder = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar1.ColorScheme.ItemPressedText = System.Drawing.Color.FromArgb(255, 255, 255);
            this.contextMenuBar1.ColorScheme.ItemSeparator = System.Drawing.Color.FromArgb(52, 52, 52);
            this.contextMenuBar1.ColorScheme.ItemText = System.Drawing.Color.FromArgb(220, 220, 220);
            this.contextMenuBar1.ColorScheme.MenuBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar1.ColorScheme.MenuBackground2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar1.ColorScheme.MenuBarBackground = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.contextMenuBar1.ColorScheme.MenuBorder = System.Drawing.Color.FromArgb(22, 22, 22);
            this.contextMenuBar1.ColorScheme.MenuSide = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar1.ColorScheme.MenuSide2 = System.Drawing.Color.FromArgb(27, 27, 27);
            this.contextMenuBar1.ColorScheme.PanelBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar1.ColorScheme.PanelBackground2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.contextMenuBar1.ColorScheme.PanelBorder = System.Drawing.Color.FromArgb(22, 22, 22);
            this.contextMenuBar1.ColorScheme.PanelText = System.Drawing.Color.FromArgb(192, 192, 192);
            this.contextMenuBar1.DockSide = DevComponents.DotNetBar.eDockSide.Document;
            this.contextMenuBar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.ObjectPopupMenu});
            resources.ApplyResources(this.contextMenuBar1, "contextMenuBar1");
            this.contextMenuBar1.Name = "contextMenuBar1";
            this.contextMenuBar1.Stretch = true;
            this.contextMenuBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.contextMenuBar1.TabStop = false;
            // 
            // ObjectPopupMenu
            // 
            this.ObjectPopupMenu.AutoExpandOnClick = true;
            this.ObjectPopupMenu.ImagePaddingHorizontal = 8;
            this.ObjectPopupMenu.Name = "ObjectPopupMenu";
            this.ObjectPopupMenu.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.button_AddToAniGoup,
            this.buttonItem_SetIniTrans,
            this.buttonItemCopy,
            this.buttonItemPaste,
            this.buttonItemChangeBody,
            this.buttonItem_PackObject,
            this.buttonItem_UnPackObject});
            resources.ApplyResources(this.ObjectPopupMenu, "ObjectPopupMenu");
            // 
            // button_AddToAniGoup
            // 
            this.button_AddToAniGoup.ImagePaddingHorizontal = 8;
            this.button_AddToAniGoup.Name = "button_AddToAniGoup";
            resources.ApplyResources(this.button_AddToAniGoup, "button_AddToAniGoup");
            this.button_AddToAniGoup.Click += new System.EventHandler(this.button_AddToAniGoup_Click);
            // 
            // buttonItem_SetIniTrans
            // 
            this.buttonItem_SetIniTrans.ImagePaddingHorizontal = 8;
            this.buttonItem_SetIniTrans.Name = "buttonItem_SetIniTrans";
            resources.ApplyResources(this.buttonItem_SetIniTrans, "buttonItem_SetIniTrans");
            this.buttonItem_SetIniTrans.Click += new System.EventHandler(this.buttonItem_SetIniTrans_Click);
            // 
            // buttonItemCopy
            // 
            this.buttonItemCopy.BeginGroup = true;
            this.buttonItemCopy.ImagePaddingHorizontal = 8;
            this.buttonItemCopy.Name = "buttonItemCopy";
            resources.ApplyResources(this.buttonItemCopy, "buttonItemCopy");
            this.buttonItemCopy.Click += new System.EventHandler(this.buttonItemCopy_Click);
            // 
            // buttonItemPaste
            // 
            this.buttonItemPaste.ImagePaddingHorizontal = 8;
            this.buttonItemPaste.Name = "buttonItemPaste";
            resources.ApplyResources(this.buttonItemPaste, "buttonItemPaste");
            this.buttonItemPaste.Click += new System.EventHandler(this.buttonItemPaste_Click);
            // 
            // buttonItemChangeBody
            // 
            this.buttonItemChangeBody.ImagePaddingHorizontal = 8;
            this.buttonItemChangeBody.Name = "buttonItemChangeBody";
            this.buttonItemChangeBody.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemM2,
            this.buttonItemF2,
            this.buttonItemF1,
            this.buttonItemM1});
            resources.ApplyResources(this.buttonItemChangeBody, "buttonItemChangeBody");
            // 
            // buttonItemM2
            // 
            this.buttonItemM2.ImagePaddingHorizontal = 8;
            this.buttonItemM2.Name = "buttonItemM2";
            resources.ApplyResources(this.buttonItemM2, "buttonItemM2");
            this.buttonItemM2.Click += new System.EventHandler(this.buttonItemM2_Click);
            // 
            // buttonItemF2
            // 
            this.buttonItemF2.ImagePaddingHorizontal = 8;
            this.buttonItemF2.Name = "buttonItemF2";
            resources.ApplyResources(this.buttonItemF2, "buttonItemF2");
            this.buttonItemF2.Click += new System.EventHandler(this.buttonItemF2_Click);
            // 
            // buttonItemF1
            // 
            this.buttonItemF1.ImagePaddingHorizontal = 8;
            this.buttonItemF1.Name = "buttonItemF1";
            resources.ApplyResources(this.buttonItemF1, "buttonItemF1");
            this.buttonItemF1.Click += new System.EventHandler(this.buttonItemF1_Click);
            // 
            // buttonItemM1
            // 
            this.buttonItemM1.ImagePaddingHorizontal = 8;
            this.buttonItemM1.Name = "buttonItemM1";
            resources.ApplyResources(this.buttonItemM1, "buttonItemM1");
            this.buttonItemM1.Click += new System.EventHandler(this.buttonItemM1_Click);
            // 
            // buttonItem_PackObject
            // 
            this.buttonItem_PackObject.BeginGroup = true;
            this.buttonItem_PackObject.ImagePaddingHorizontal = 8;
            this.buttonItem_PackObject.Name = "buttonItem_PackObject";
            resources.ApplyResources(this.buttonItem_PackObject, "buttonItem_PackObject");
            this.buttonItem_PackObject.Click += new System.EventHandler(this.buttonItem_PackObject_Click);
            // 
            // buttonItem_UnPackObject
            // 
            this.buttonItem_UnPackObject.ImagePaddingHorizontal = 8;
            this.buttonItem_UnPackObject.Name = "buttonItem_UnPackObject";
            resources.ApplyResources(this.buttonItem_UnPackObject, "buttonItem_UnPackObject");
            this.buttonItem_UnPackObject.Click += new System.EventHandler(this.buttonItem_UnPackObject_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "ToolBar3_1_select_24.png");
            this.imageList1.Images.SetKeyName(1, "ToolBar3_2_move_24.png");
            this.imageList1.Images.SetKeyName(2, "ToolBar3_3_rotate_24.png");
            this.imageList1.Images.SetKeyName(3, "ToolBar3_4_scale_24.png");
            this.imageList1.Images.SetKeyName(4, "ToolBar3_5_view_24.png");
            this.imageList1.Images.SetKeyName(5, "ToolBar3_6_floor_24.png");
            this.imageList1.Images.SetKeyName(6, "ToolBar3_7_player_24.png");
            this.imageList1.Images.SetKeyName(7, "ToolBar3_8_weather_24.png");
            this.imageList1.Images.SetKeyName(8, "ToolBar3_9_subtitle_24.png");
            this.imageList1.Images.SetKeyName(9, "ToolBar3_10_tga_24.png");
            this.imageList1.Images.SetKeyName(10, "ToolBar3_11_fullscreen_24.png");
            this.imageList1.Images.SetKeyName(11, "ToolBar3_12_midi_24.png");
            this.imageList1.Images.SetKeyName(12, "ToolBar3_13_resolution_24.png");
            this.imageList1.Images.SetKeyName(13, "ToolBar3_14_copyPaste_24.png");
            this.imageList1.Images.SetKeyName(14, "ToolBar4_4_play_24.png");
            this.imageList1.Images.SetKeyName(15, "ToolBar4_5_pause_24.png");
            this.imageList1.Images.SetKeyName(16, "ToolBar4_6_stop.png");
            this.imageList1.Images.SetKeyName(17, "overview_effect24.png");
            this.imageList1.Images.SetKeyName(18, "PointLight_40x.png");
            this.imageList1.Images.SetKeyName(19, "icon_class_DirectionalLight_40px.png");
            this.imageList1.Images.SetKeyName(20, "icon_class_SpotLight_40px.png");
            this.imageList1.Images.SetKeyName(21, "tab1_renderSelection.png");
            // 
            // AppCommandState
            // 
            this.AppCommandState.Executed += new System.EventHandler(this.AppCommandState_Executed);
            // 
            // dockContainerItem2
            // 
            this.dockContainerItem2.Name = "dockContainerItem2";
            resources.ApplyResources(this.dockContainerItem2, "dockContainerItem2");
            // 
            // dockContainerItem3
            // 
            this.dockContainerItem3.Name = "dockContainerItem3";
            resources.ApplyResources(this.dockContainerItem3, "dockContainerItem3");
            // 
            // dockContainerItem1
            // 
            this.dockContainerItem1.Name = "dockContainerItem1";
            resources.ApplyResources(this.dockContainerItem1, "dockContainerItem1");
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // groupPanel1
            // 
            this.groupPanel1.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.groupPanel1.CanvasColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.contextMenuBar1);
            resources.ApplyResources(this.groupPanel1, "groupPanel1");
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Style.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.groupPanel1.Style.BackColor2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.MouseEnter += new System.EventHandler(this.groupPanel1_MouseEnter);
            // 
            // dotNetBarManager1
            // 
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.F1);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlC);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlA);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlV);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlX);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlZ);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlY);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.Del);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.Ins);
            this.dotNetBarManager1.BottomDockSite = this.dockSite4;
            this.dotNetBarManager1.ColorScheme.BarBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.dotNetBarManager1.ColorScheme.BarBackground2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.dotNetBarManager1.ColorScheme.BarCaptionBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.dotNetBarManager1.ColorScheme.BarCaptionBackground2 = System.Drawing.Color.Empty;
            this.dotNetBarManager1.ColorScheme.BarCaptionInactiveBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.dotNetBarManager1.ColorScheme.BarCaptionInactiveBackground2 = System.Drawing.Color.Empty;
            this.dotNetBarManager1.ColorScheme.BarCaptionInactiveText = System.Drawing.Color.FromArgb(192, 192, 192);
            this.dotNetBarManager1.ColorScheme.BarDockedBorder = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.dotNetBarManager1.ColorScheme.BarFloatingBorder = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.dotNetBarManager1.ColorScheme.BarPopupBackground = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.dotNetBarManager1.ColorScheme.BarPopupBorder = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.dotNetBarManager1.ColorScheme.BarStripeColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.dotNetBarManager1.ColorScheme.DockSiteBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.dotNetBarManager1.ColorScheme.DockSiteBackColor2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.dotNetBarManager1.ColorScheme.ExplorerBarBackground = System.Drawing.Color.FromArgb(22, 22, 22);
            this.dotNetBarManager1.ColorScheme.ExplorerBarBackground2 = System.Drawing.Color.FromArgb(22, 22, 22);
            this.dotNetBarManager1.ColorScheme.ItemBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.dotNetBarManager1.ColorScheme.ItemBackground2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.dotNetBarManager1.ColorScheme.ItemCheckedBackground = System.Drawing.Color.FromArgb(113, 113, 113);
            this.dotNetBarManager1.ColorScheme.ItemCheckedBackground2 = System.Drawing.Color.FromArgb(84, 84, 84);
            this.dotNetBarManager1.ColorScheme.ItemCheckedBorder = System.Drawing.Color.FromArgb(60, 60, 60);
            this.dotNetBarManager1.ColorScheme.ItemCheckedText = System.Drawing.Color.FromArgb(255, 255, 255);
            this.dotNetBarManager1.ColorScheme.ItemDesignTimeBorder = System.Drawing.Color.FromArgb(22, 22, 22);
            this.dotNetBarManager1.ColorScheme.ItemHotBackground = System.Drawing.Color.FromArgb(113, 113, 113);
            this.dotNetBarManager1.ColorScheme.ItemHotBackground2 = System.Drawing.Color.FromArgb(84, 84, 84);
            this.dotNetBarManager1.ColorScheme.ItemHotBorder = System.Drawing.Color.FromArgb(60, 60, 60);
            this.dotNetBarManager1.ColorScheme.ItemHotText = System.Drawing.Color.FromArgb(255, 255, 255);
            this.dotNetBarManager1.ColorScheme.ItemPressedBackground = System.Drawing.Color.FromArgb(45, 45, 45);
            this.dotNetBarManager1.ColorScheme.ItemPressedBackground2 = System.Drawing.Color.FromArgb(28, 28, 28);
            this.dotNetBarManager1.ColorScheme.ItemPressedBorder = System.Drawing.Color.FromArgb(60, 60, 60);
            this.dotNetBarManager1.ColorScheme.ItemPressedText = System.Drawing.Color.FromArgb(255, 255, 255);
            this.dotNetBarManager1.ColorScheme.ItemSeparator = System.Drawing.Color.FromArgb(52, 52, 52);
            this.dotNetBarManager1.ColorScheme.ItemText = System.Drawing.Color.FromArgb(220, 220, 220);
            this.dotNetBarManager1.ColorScheme.MenuBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.dotNetBarManager1.ColorScheme.MenuBackground2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.dotNetBarManager1.ColorScheme.MenuBarBackground = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.dotNetBarManager1.ColorScheme.MenuBorder = System.Drawing.Color.FromArgb(22, 22, 22);
            this.dotNetBarManager1.ColorScheme.MenuSide = System.Drawing.Color.FromArgb(60, 60, 60);
            this.dotNetBarManager1.ColorScheme.MenuSide2 = System.Drawing.Color.FromArgb(27, 27, 27);
            this.dotNetBarManager1.ColorScheme.PanelBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.dotNetBarManager1.ColorScheme.PanelBackground2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.dotNetBarManager1.ColorScheme.PanelBorder = System.Drawing.Color.FromArgb(22, 22, 22);
            this.dotNetBarManager1.ColorScheme.PanelText = System.Drawing.Color.FromArgb(192, 192, 192);
            this.dotNetBarManager1.DefinitionName = "";
            this.dotNetBarManager1.EnableFullSizeDock = false;
            this.dotNetBarManager1.Images = this.imageList1;
            this.dotNetBarManager1.LeftDockSite = this.dockSite1;
            this.dotNetBarManager1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.dotNetBarManager1.ParentForm = this;
            this.dotNetBarManager1.RightDockSite = this.dockSite2;
            this.dotNetBarManager1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.dotNetBarManager1.ToolbarBottomDockSite = this.dockSite8;
            this.dotNetBarManager1.ToolbarLeftDockSite = this.dockSite5;
            this.dotNetBarManager1.ToolbarRightDockSite = this.dockSite6;
            this.dotNetBarManager1.ToolbarTopDockSite = this.dockSite7;
            this.dotNetBarManager1.TopDockSite = this.dockSite3;
            this.dotNetBarManager1.UseGlobalColorScheme = true;
            // 
            // dockSite4
            // 
            this.dockSite4.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            resources.ApplyResources(this.dockSite4, "dockSite4");
            this.dockSite4.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.dockSite4.Name = "dockSite4";
            this.dockSite4.TabStop = false;
            // 
            // dockSite1
            // 
            this.dockSite1.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            resources.ApplyResources(this.dockSite1, "dockSite1");
            this.dockSite1.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.dockSite1.Name = "dockSite1";
            this.dockSite1.TabStop = false;
            // 
            // dockSite2
            // 
            this.dockSite2.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            resources.ApplyResources(this.dockSite2, "dockSite2");
            this.dockSite2.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.dockSite2.Name = "dockSite2";
            this.dockSite2.TabStop = false;
            // 
            // dockSite8
            // 
            this.dockSite8.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            resources.ApplyResources(this.dockSite8, "dockSite8");
            this.dockSite8.Name = "dockSite8";
            this.dockSite8.TabStop = false;
            // 
            // dockSite5
            // 
            this.dockSite5.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            resources.ApplyResources(this.dockSite5, "dockSite5");
            this.dockSite5.Name = "dockSite5";
            this.dockSite5.TabStop = false;
            // 
            // dockSite6
            // 
            this.dockSite6.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            resources.ApplyResources(this.dockSite6, "dockSite6");
            this.dockSite6.Name = "dockSite6";
            this.dockSite6.TabStop = false;
            // 
            // dockSite7
            // 
            this.dockSite7.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite7.Controls.Add(this.bar3);
            this.dockSite7.Controls.Add(this.bar1);
            this.dockSite7.Controls.Add(this.bar2);
            resources.ApplyResources(this.dockSite7, "dockSite7");
            this.dockSite7.Name = "dockSite7";
            this.dockSite7.TabStop = false;
            // 
            // bar1
            // 
            resources.ApplyResources(this.bar1, "bar1");
            this.bar1.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.bar1.ColorScheme.BarBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar1.ColorScheme.BarBackground2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar1.ColorScheme.BarCaptionBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar1.ColorScheme.BarCaptionBackground2 = System.Drawing.Color.FromArgb(27, 27, 27);
            this.bar1.ColorScheme.BarCaptionInactiveBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar1.ColorScheme.BarCaptionInactiveBackground2 = System.Drawing.Color.FromArgb(27, 27, 27);
            this.bar1.ColorScheme.BarCaptionInactiveText = System.Drawing.Color.FromArgb(192, 192, 192);
            this.bar1.ColorScheme.BarDockedBorder = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.bar1.ColorScheme.BarFloatingBorder = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.bar1.ColorScheme.BarPopupBackground = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.bar1.ColorScheme.BarPopupBorder = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.bar1.ColorScheme.BarStripeColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.bar1.ColorScheme.DockSiteBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar1.ColorScheme.DockSiteBackColor2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar1.ColorScheme.ExplorerBarBackground = System.Drawing.Color.FromArgb(22, 22, 22);
            this.bar1.ColorScheme.ExplorerBarBackground2 = System.Drawing.Color.FromArgb(22, 22, 22);
            this.bar1.ColorScheme.ItemBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar1.ColorScheme.ItemBackground2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar1.ColorScheme.ItemCheckedBackground = System.Drawing.Color.FromArgb(113, 113, 113);
            this.bar1.ColorScheme.ItemCheckedBackground2 = System.Drawing.Color.FromArgb(84, 84, 84);
            this.bar1.ColorScheme.ItemCheckedBorder = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar1.ColorScheme.ItemCheckedText = System.Drawing.Color.FromArgb(255, 255, 255);
            this.bar1.ColorScheme.ItemDesignTimeBorder = System.Drawing.Color.FromArgb(22, 22, 22);
            this.bar1.ColorScheme.ItemHotBackground = System.Drawing.Color.FromArgb(113, 113, 113);
            this.bar1.ColorScheme.ItemHotBackground2 = System.Drawing.Color.FromArgb(84, 84, 84);
            this.bar1.ColorScheme.ItemHotBorder = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar1.ColorScheme.ItemHotText = System.Drawing.Color.FromArgb(255, 255, 255);
            this.bar1.ColorScheme.ItemPressedBackground = System.Drawing.Color.FromArgb(45, 45, 45);
            this.bar1.ColorScheme.ItemPressedBackground2 = System.Drawing.Color.FromArgb(28, 28, 28);
            this.bar1.ColorScheme.ItemPressedBorder = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar1.ColorScheme.ItemPressedText = System.Drawing.Color.FromArgb(255, 255, 255);
            this.bar1.ColorScheme.ItemSeparator = System.Drawing.Color.FromArgb(52, 52, 52);
            this.bar1.ColorScheme.ItemText = System.Drawing.Color.FromArgb(220, 220, 220);
            this.bar1.ColorScheme.MenuBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar1.ColorScheme.MenuBackground2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar1.ColorScheme.MenuBarBackground = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.bar1.ColorScheme.MenuBorder = System.Drawing.Color.FromArgb(22, 22, 22);
            this.bar1.ColorScheme.MenuSide = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar1.ColorScheme.MenuSide2 = System.Drawing.Color.FromArgb(27, 27, 27);
            this.bar1.ColorScheme.PanelBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar1.ColorScheme.PanelBackground2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar1.ColorScheme.PanelBorder = System.Drawing.Color.FromArgb(22, 22, 22);
            this.bar1.ColorScheme.PanelText = System.Drawing.Color.FromArgb(192, 192, 192);
            this.bar1.DockSide = DevComponents.DotNetBar.eDockSide.Top;
            this.bar1.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Office2003;
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemPlayer,
            this.buttonItemFullScreen,
            this.buttonItemMdi,
            this.button_SolutionRate,
            this.BTN_ShowHideFPSDebugInfo,
            this.buttonItemRenderOption});
            this.bar1.Name = "bar1";
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.bar1.TabStop = false;
            // 
            // buttonItemPlayer
            // 
            this.buttonItemPlayer.ImageIndex = 6;
            this.buttonItemPlayer.ImagePaddingHorizontal = 8;
            this.buttonItemPlayer.Name = "buttonItemPlayer";
            this.buttonItemPlayer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemPlacePlayer,
            this.buttonItemChangePlayer});
            resources.ApplyResources(this.buttonItemPlayer, "buttonItemPlayer");
            // 
            // buttonItemPlacePlayer
            // 
            this.buttonItemPlacePlayer.ImageIndex = 6;
            this.buttonItemPlacePlayer.ImagePaddingHorizontal = 8;
            this.buttonItemPlacePlayer.Name = "buttonItemPlacePlayer";
            resources.ApplyResources(this.buttonItemPlacePlayer, "buttonItemPlacePlayer");
            this.buttonItemPlacePlayer.Click += new System.EventHandler(this.buttonItemPlacePlayer_Click);
            // 
            // buttonItemChangePlayer
            // 
            this.buttonItemChangePlayer.ImagePaddingHorizontal = 8;
            this.buttonItemChangePlayer.Name = "buttonItemChangePlayer";
            this.buttonItemChangePlayer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemChangeToM1,
            this.buttonItemChangeToM2,
            this.buttonItemChangeToF1,
            this.buttonItemChangeToF2});
            resources.ApplyResources(this.buttonItemChangePlayer, "buttonItemChangePlayer");
            // 
            // buttonItemChangeToM1
            // 
            this.buttonItemChangeToM1.ImagePaddingHorizontal = 8;
            this.buttonItemChangeToM1.Name = "buttonItemChangeToM1";
            resources.ApplyResources(this.buttonItemChangeToM1, "buttonItemChangeToM1");
            this.buttonItemChangeToM1.Click += new System.EventHandler(this.buttonItemChangeToM1_Click);
            // 
            // buttonItemChangeToM2
            // 
            this.buttonItemChangeToM2.ImagePaddingHorizontal = 8;
            this.buttonItemChangeToM2.Name = "buttonItemChangeToM2";
            resources.ApplyResources(this.buttonItemChangeToM2, "buttonItemChangeToM2");
            this.buttonItemChangeToM2.Click += new System.EventHandler(this.buttonItemChangeToM2_Click);
            // 
            // buttonItemChangeToF1
            // 
            this.buttonItemChangeToF1.ImagePaddingHorizontal = 8;
            this.buttonItemChangeToF1.Name = "buttonItemChangeToF1";
            resources.ApplyResources(this.buttonItemChangeToF1, "buttonItemChangeToF1");
            this.buttonItemChangeToF1.Click += new System.EventHandler(this.buttonItemChangeToF1_Click);
            // 
            // buttonItemChangeToF2
            // 
            this.buttonItemChangeToF2.ImagePaddingHorizontal = 8;
            this.buttonItemChangeToF2.Name = "buttonItemChangeToF2";
            resources.ApplyResources(this.buttonItemChangeToF2, "buttonItemChangeToF2");
            this.buttonItemChangeToF2.Click += new System.EventHandler(this.buttonItemChangeToF2_Click);
            // 
            // buttonItemFullScreen
            // 
            this.buttonItemFullScreen.ImageIndex = 10;
            this.buttonItemFullScreen.ImagePaddingHorizontal = 8;
            this.buttonItemFullScreen.Name = "buttonItemFullScreen";
            resources.ApplyResources(this.buttonItemFullScreen, "buttonItemFullScreen");
            this.buttonItemFullScreen.Click += new System.EventHandler(this.buttonItemFullScreen_Click);
            // 
            // buttonItemMdi
            // 
            this.buttonItemMdi.ImageIndex = 11;
            this.buttonItemMdi.ImagePaddingHorizontal = 8;
            this.buttonItemMdi.Name = "buttonItemMdi";
            resources.ApplyResources(this.buttonItemMdi, "buttonItemMdi");
            this.buttonItemMdi.Click += new System.EventHandler(this.buttonItemMdi_Click);
            // 
            // button_SolutionRate
            // 
            this.button_SolutionRate.ImageIndex = 12;
            this.button_SolutionRate.ImagePaddingHorizontal = 8;
            this.button_SolutionRate.Name = "button_SolutionRate";
            resources.ApplyResources(this.button_SolutionRate, "button_SolutionRate");
            this.button_SolutionRate.Click += new System.EventHandler(this.button_SolutionRate_Click);
            // 
            // BTN_ShowHideFPSDebugInfo
            // 
            this.BTN_ShowHideFPSDebugInfo.ImageIndex = 8;
            this.BTN_ShowHideFPSDebugInfo.ImagePaddingHorizontal = 8;
            this.BTN_ShowHideFPSDebugInfo.Name = "BTN_ShowHideFPSDebugInfo";
            resources.ApplyResources(this.BTN_ShowHideFPSDebugInfo, "BTN_ShowHideFPSDebugInfo");
            this.BTN_ShowHideFPSDebugInfo.Click += new System.EventHandler(this.BTN_ShowHideFPSDebugInfo_Click);
            // 
            // buttonItemRenderOption
            // 
            this.buttonItemRenderOption.ImageIndex = 21;
            this.buttonItemRenderOption.ImagePaddingHorizontal = 8;
            this.buttonItemRenderOption.Name = "buttonItemRenderOption";
            resources.ApplyResources(this.buttonItemRenderOption, "buttonItemRenderOption");
            this.buttonItemRenderOption.Click += new System.EventHandler(this.buttonItemRenderOption_Click);
            // 
            // bar3
            // 
            resources.ApplyResources(this.bar3, "bar3");
            this.bar3.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.bar3.DockSide = DevComponents.DotNetBar.eDockSide.Top;
            this.bar3.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Office2003;
            this.bar3.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemSelect,
            this.buttonItemMove,
            this.buttonItemRotate,
            this.btn_ItemRotateReset,
            this.buttonItemScale,
            this.comboBoxCoord,
            this.buttonItemZoom,
            this.buttonItemfloor,
            this.buttonItemCopyPaste,
            this.buttonItem1,
            this.buttonItemLight,
            this.buttonItemWeather,
            this.buttonItem_SubTitles,
            this.buttonItem_MovieRec,
            this.buttonItemCurve});
            this.bar3.Name = "bar3";
            this.bar3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.bar3.TabStop = false;
            // 
            // buttonItemSelect
            // 
            this.buttonItemSelect.Command = this.AppCommandState;
            resources.ApplyResources(this.buttonItemSelect, "buttonItemSelect");
            this.buttonItemSelect.ImageIndex = 0;
            this.buttonItemSelect.ImagePaddingHorizontal = 8;
            this.buttonItemSelect.Name = "buttonItemSelect";
            // 
            // buttonItemMove
            // 
            this.buttonItemMove.Command = this.AppCommandState;
            resources.ApplyResources(this.buttonItemMove, "buttonItemMove");
            this.buttonItemMove.ImageIndex = 1;
            this.buttonItemMove.ImagePaddingHorizontal = 8;
            this.buttonItemMove.Name = "buttonItemMove";
            // 
            // buttonItemRotate
            // 
            this.buttonItemRotate.Command = this.AppCommandState;
            resources.ApplyResources(this.buttonItemRotate, "buttonItemRotate");
            this.buttonItemRotate.ImageIndex = 2;
            this.buttonItemRotate.ImagePaddingHorizontal = 8;
            this.buttonItemRotate.Name = "buttonItemRotate";
            // 
            // btn_ItemRotateReset
            // 
            this.btn_ItemRotateReset.ImagePaddingHorizontal = 8;
            this.btn_ItemRotateReset.Name = "btn_ItemRotateReset";
            resources.ApplyResources(this.btn_ItemRotateReset, "btn_ItemRotateReset");
            this.btn_ItemRotateReset.Click += new System.EventHandler(this.btn_ItemRotateReset_Click);
            // 
            // buttonItemScale
            // 
            this.buttonItemScale.Command = this.AppCommandState;
            resources.ApplyResources(this.buttonItemScale, "buttonItemScale");
            this.buttonItemScale.ImageIndex = 3;
            this.buttonItemScale.ImagePaddingHorizontal = 8;
            this.buttonItemScale.Name = "buttonItemScale";
            // 
            // comboBoxCoord
            // 
            this.comboBoxCoord.DropDownHeight = 106;
            this.comboBoxCoord.ItemHeight = 17;
            this.comboBoxCoord.Items.AddRange(new object[] {
            this.comboItemCoord_World,
            this.comboItemCoord_Local});
            this.comboBoxCoord.Name = "comboBoxCoord";
            // 
            // comboItemCoord_World
            // 
            resources.ApplyResources(this.comboItemCoord_World, "comboItemCoord_World");
            // 
            // comboItemCoord_Local
            // 
            resources.ApplyResources(this.comboItemCoord_Local, "comboItemCoord_Local");
            // 
            // buttonItemZoom
            // 
            this.buttonItemZoom.ImageIndex = 4;
            this.buttonItemZoom.ImagePaddingHorizontal = 8;
            this.buttonItemZoom.Name = "buttonItemZoom";
            resources.ApplyResources(this.buttonItemZoom, "buttonItemZoom");
            this.buttonItemZoom.Click += new System.EventHandler(this.buttonItemZoom_Click);
            // 
            // buttonItemfloor
            // 
            this.buttonItemfloor.ImageIndex = 5;
            this.buttonItemfloor.ImagePaddingHorizontal = 8;
            this.buttonItemfloor.Name = "buttonItemfloor";
            resources.ApplyResources(this.buttonItemfloor, "buttonItemfloor");
            this.buttonItemfloor.Click += new System.EventHandler(this.buttonItemfloor_Click);
            // 
            // buttonItemCopyPaste
            // 
            this.buttonItemCopyPaste.ImageIndex = 13;
            this.buttonItemCopyPaste.ImagePaddingHorizontal = 8;
            this.buttonItemCopyPaste.Name = "buttonItemCopyPaste";
            resources.ApplyResources(this.buttonItemCopyPaste, "buttonItemCopyPaste");
            this.buttonItemCopyPaste.Click += new System.EventHandler(this.buttonItemCopyPaste_Click);
            // 
            // buttonItem1
            // 
            this.buttonItem1.ImageIndex = 17;
            this.buttonItem1.ImagePaddingHorizontal = 8;
            this.buttonItem1.Name = "buttonItem1";
            resources.ApplyResources(this.buttonItem1, "buttonItem1");
            this.buttonItem1.Click += new System.EventHandler(this.buttonItem1_Click);
            // 
            // buttonItemLight
            // 
            this.buttonItemLight.ImageIndex = 18;
            this.buttonItemLight.ImagePaddingHorizontal = 8;
            this.buttonItemLight.Name = "buttonItemLight";
            this.buttonItemLight.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemPointLight,
            this.buttonItemDirectionLight,
            this.buttonItem2});
            resources.ApplyResources(this.buttonItemLight, "buttonItemLight");
            // 
            // buttonItemPointLight
            // 
            this.buttonItemPointLight.ImageIndex = 18;
            this.buttonItemPointLight.ImagePaddingHorizontal = 8;
            this.buttonItemPointLight.Name = "buttonItemPointLight";
            resources.ApplyResources(this.buttonItemPointLight, "buttonItemPointLight");
            this.buttonItemPointLight.Click += new System.EventHandler(this.buttonItemPointLight_Click);
            // 
            // buttonItemDirectionLight
            // 
            this.buttonItemDirectionLight.ImageIndex = 19;
            this.buttonItemDirectionLight.ImagePaddingHorizontal = 8;
            this.buttonItemDirectionLight.Name = "buttonItemDirectionLight";
            resources.ApplyResources(this.buttonItemDirectionLight, "buttonItemDirectionLight");
            this.buttonItemDirectionLight.Click += new System.EventHandler(this.buttonItemDirectionLight_Click);
            // 
            // buttonItem2
            // 
            this.buttonItem2.ImageIndex = 20;
            this.buttonItem2.ImagePaddingHorizontal = 8;
            this.buttonItem2.Name = "buttonItem2";
            resources.ApplyResources(this.buttonItem2, "buttonItem2");
            this.buttonItem2.Click += new System.EventHandler(this.buttonItem2_Click);
            // 
            // buttonItemWeather
            // 
            this.buttonItemWeather.ImageIndex = 7;
            this.buttonItemWeather.ImagePaddingHorizontal = 8;
            this.buttonItemWeather.Name = "buttonItemWeather";
            resources.ApplyResources(this.buttonItemWeather, "buttonItemWeather");
            this.buttonItemWeather.Click += new System.EventHandler(this.buttonItemWeather_Click);
            // 
            // buttonItem_SubTitles
            // 
            this.buttonItem_SubTitles.ImageIndex = 8;
            this.buttonItem_SubTitles.ImagePaddingHorizontal = 8;
            this.buttonItem_SubTitles.Name = "buttonItem_SubTitles";
            resources.ApplyResources(this.buttonItem_SubTitles, "buttonItem_SubTitles");
            this.buttonItem_SubTitles.Click += new System.EventHandler(this.buttonItem_SubTitles_Click);
            // 
            // buttonItem_MovieRec
            // 
            this.buttonItem_MovieRec.ImageIndex = 9;
            this.buttonItem_MovieRec.ImagePaddingHorizontal = 8;
            this.buttonItem_MovieRec.Name = "buttonItem_MovieRec";
            resources.ApplyResources(this.buttonItem_MovieRec, "buttonItem_MovieRec");
            this.buttonItem_MovieRec.Click += new System.EventHandler(this.buttonItem_MovieRec_Click);
            // 
            // buttonItemCurve
            // 
            this.buttonItemCurve.ImageIndex = 5;
            this.buttonItemCurve.ImagePaddingHorizontal = 8;
            this.buttonItemCurve.Name = "buttonItemCurve";
            resources.ApplyResources(this.buttonItemCurve, "buttonItemCurve");
            this.buttonItemCurve.Visible = false;
            this.buttonItemCurve.Click += new System.EventHandler(this.buttonItemCurve_Click);
            // 
            // bar2
            // 
            resources.ApplyResources(this.bar2, "bar2");
            this.bar2.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.bar2.DockOffset = 512;
            this.bar2.DockSide = DevComponents.DotNetBar.eDockSide.Top;
            this.bar2.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Office2003;
            this.bar2.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemPlay,
            this.buttonItemStop,
            this.labelItem1,
            this.textBoxItem1,
            this.labelItem2,
            this.textBoxItem_StartFrame});
            this.bar2.Name = "bar2";
            this.bar2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.bar2.TabStop = false;
            // 
            // buttonItemPlay
            // 
            this.buttonItemPlay.ImageIndex = 14;
            this.buttonItemPlay.ImagePaddingHorizontal = 8;
            this.buttonItemPlay.Name = "buttonItemPlay";
            resources.ApplyResources(this.buttonItemPlay, "buttonItemPlay");
            this.buttonItemPlay.Click += new System.EventHandler(this.buttonItemPlay_Click);
            // 
            // buttonItemStop
            // 
            this.buttonItemStop.ImageIndex = 16;
            this.buttonItemStop.ImagePaddingHorizontal = 8;
            this.buttonItemStop.Name = "buttonItemStop";
            resources.ApplyResources(this.buttonItemStop, "buttonItemStop");
            this.buttonItemStop.Click += new System.EventHandler(this.buttonItemStop_Click);
            // 
            // labelItem1
            // 
            this.labelItem1.ForeColor = System.Drawing.Color.White;
            this.labelItem1.Name = "labelItem1";
            resources.ApplyResources(this.labelItem1, "labelItem1");
            // 
            // textBoxItem1
            // 
            this.textBoxItem1.ControlText = "1.0";
            this.textBoxItem1.Name = "textBoxItem1";
            this.textBoxItem1.TextBoxWidth = 32;
            this.textBoxItem1.WatermarkColor = System.Drawing.SystemColors.GrayText;
            this.textBoxItem1.InputTextChanged += new DevComponents.DotNetBar.TextBoxItem.TextChangedEventHandler(this.textBoxItem1_InputTextChanged);
            // 
            // labelItem2
            // 
            this.labelItem2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.labelItem2.Name = "labelItem2";
            resources.ApplyResources(this.labelItem2, "labelItem2");
            // 
            // textBoxItem_StartFrame
            // 
            this.textBoxItem_StartFrame.ControlText = "0";
            this.textBoxItem_StartFrame.Name = "textBoxItem_StartFrame";
            this.textBoxItem_StartFrame.TextBoxWidth = 32;
            this.textBoxItem_StartFrame.WatermarkColor = System.Drawing.SystemColors.GrayText;
            // 
            // dockSite3
            // 
            this.dockSite3.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            resources.ApplyResources(this.dockSite3, "dockSite3");
            this.dockSite3.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.dockSite3.Name = "dockSite3";
            this.dockSite3.TabStop = false;
            // 
            // textBoxItemPlaySpeed
            // 
            this.textBoxItemPlaySpeed.ControlText = "1.0";
            this.textBoxItemPlaySpeed.Name = "textBoxItemPlaySpeed";
            this.textBoxItemPlaySpeed.TextBoxWidth = 32;
            this.textBoxItemPlaySpeed.WatermarkColor = System.Drawing.SystemColors.GrayText;
            // 
            // SceneForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.Controls.Add(this.dockSite2);
            this.Controls.Add(this.dockSite1);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.dockSite3);
            this.Controls.Add(this.dockSite4);
            this.Controls.Add(this.dockSite5);
            this.Controls.Add(this.dockSite6);
            this.Controls.Add(this.dockSite7);
            this.Controls.Add(this.dockSite8);
            this.DoubleBuffered = true;
            this.KeyPreview = true;
            this.Name = "SceneForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SceneForm_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SceneForm_KeyDown);
            this.MouseEnter += new System.EventHandler(this.SceneForm_MouseEnter);
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar1)).EndInit();
            this.groupPanel1.ResumeLayout(false);
            this.dockSite7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar2)).EndInit();
            this.ResumeLayout(false);

        }

        private void buttonItem1_Click(object sender, EventArgs e)
        {
            string strFilePath = "data\\editor\\MovieModel\\Global.Mesh";
            CommandHelper.LoadObjInHand(strFilePath,
                EnumInstanceType.EIT_Object,
                EnumObjectType.MOT_GLOBAL,
                uint.MaxValue,
                EnumResourceType.ERT_Error,
                -1);
        }

        private void buttonItem2_Click(object sender, EventArgs e)
        {
            CommandHelper.LoadObjInHand("",
                EnumInstanceType.EIT_Object,
                EnumObjectType.MOT_SPOTLIGHT,
                uint.MaxValue,
                EnumResourceType.ERT_Error,
                -1);
        }

        private void buttonItemDirectionLight_Click(object sender, EventArgs e)
        {
            CommandHelper.LoadObjInHand("",
                EnumInstanceType.EIT_Object,
                EnumObjectType.MOT_DIRECTIONALLIGHT,
                uint.MaxValue,
                EnumResourceType.ERT_Error,
                -1);
        }

        private void buttonItemPlacePlayer_Click(object sender, EventArgs e)
        {            
            string strFilePath = "data\\source\\player\\m2\\部件\\mdl\\m2_3001_jianghu_hd.mdl";
            ResourcePack.KResourceInfo resource = ResourcePack.ResourceHelper.Instance.GetResource(strFilePath);
            if(resource == null)
            {
                string strErrorMessage = string.Format("[{0}] can not Find ResourceInfo!", strFilePath);
                System.Windows.MessageBox.Show(strErrorMessage);
                return;
            }
            CommandHelper.LoadObjInHand(strFilePath,
                EnumInstanceType.EIT_Object,
                EnumObjectType.MOT_PLAYER,
                uint.MaxValue,
                EnumResourceType.ERT_MDL,
                resource.ResourceID);
        }

        private void buttonItemPointLight_Click(object sender, EventArgs e)
        {
            // Lights are placed with no file and no resource id.
            CommandHelper.LoadObjInHand("",
                EnumInstanceType.EIT_Object,
                EnumObjectType.MOT_POINTLIGHT,
                uint.MaxValue,
                EnumResourceType.ERT_Error,
                -1);
        }

        private DevComponents.DotNetBar.Bar bar2;
        private DevComponents.DotNetBar.ButtonItem buttonItem1;
        private DevComponents.DotNetBar.ButtonItem buttonItem2;
        private DevComponents.DotNetBar.ButtonItem buttonItemCurve;
        private DevComponents.DotNetBar.LabelItem labelItem1;
        private DevComponents.DotNetBar.LabelItem labelItem2;
        private DevComponents.DotNetBar.TextBoxItem textBoxItem1;
    }
}
