namespace MovieEditor
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.ribbonControl1 = new DevComponents.DotNetBar.RibbonControl();
            this.ribbonPanel1 = new DevComponents.DotNetBar.RibbonPanel();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.buttonChangeStyle = new DevComponents.DotNetBar.ButtonItem();
            this.buttonStyleOffice2007Blue = new DevComponents.DotNetBar.ButtonItem();
            this.AppCommandTheme = new DevComponents.DotNetBar.Command(this.components);
            this.buttonStyleOffice2007Black = new DevComponents.DotNetBar.ButtonItem();
            this.buttonStyleOffice2007Silver = new DevComponents.DotNetBar.ButtonItem();
            this.buttonStyleVistaGlass = new DevComponents.DotNetBar.ButtonItem();
            this.buttonStyleCustom = new DevComponents.DotNetBar.ColorPickerDropDown();
            this.office2007StartButton1 = new DevComponents.DotNetBar.Office2007StartButton();
            this.ButtonImportKmsc = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_ImportMaxCameraAni = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemImportKMS = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemExportKMS = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_ImportAniFormFbx = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_ImportBluePrint = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_ExportScene = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_ExportFBX = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_ExportUSD = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_RecentFiles = new DevComponents.DotNetBar.ButtonItem();
            this.buttonSceneList = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemOpen = new DevComponents.DotNetBar.ButtonItem();
            this.buttonSave = new DevComponents.DotNetBar.ButtonItem();
            this.buttonSaveAs = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemUndo = new MovieEditor.UserItems.UserSplitButtonItem();
            this.buttonItemRedo = new MovieEditor.UserItems.UserSplitButtonItem();
            this.buttonItem_ActorEditor = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_ActorEdit = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemBoneAniForm = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemFaceLiftForm = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_ActorSetting = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_BodyCustom = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_Hierarchical = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_OutLine = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_Layer = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemToolPanel = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemMtlIns = new DevComponents.DotNetBar.ButtonItem();
            this.buttonOutLineView = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_TressFxSimulation = new DevComponents.DotNetBar.ButtonItem();
            this.ScriptButton = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_ReloadAllScript = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_ExecuteScript = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_LogicInfoForm = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_Tools = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_ExportActionGroup = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_ConverData = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_ConverOldData = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_ConverOldDataBatch = new DevComponents.DotNetBar.ButtonItem();
            this.button_ExportCameraTrackAction = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_CorrectAniFusion = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_InfoExport = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_ExportBatchPlaceInfo = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_ExportResouceInfo = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_ExportAniInfo = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_FaceDataOutput = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_Import = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_BatchFixActionOffset = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_ImportAction = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_AI = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_AIStyleMigration = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_FacialCapture = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_ResourceListExport = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_VRCameraImport = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemVideoSetting = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_HotKey = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_AutoSave = new DevComponents.DotNetBar.ButtonItem();
            this.textBoxFPSLimmit = new DevComponents.DotNetBar.TextBoxItem();
            this.buttonItemResourceExplorer = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemResetLayout = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemMiddleMap = new DevComponents.DotNetBar.ButtonItem();
            this.labelItemFPS = new DevComponents.DotNetBar.LabelItem();
            this.buttonItem_HelpInfo = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_help = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_CheckVersion = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_ShowVersion = new DevComponents.DotNetBar.ButtonItem();
            this.AppCommandState = new DevComponents.DotNetBar.Command(this.components);
            this.dockContainerItem1 = new DevComponents.DotNetBar.DockContainerItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.dotNetBarManager1 = new DevComponents.DotNetBar.DotNetBarManager(this.components);
            this.dockSite4 = new DevComponents.DotNetBar.DockSite();
            this.bar3 = new DevComponents.DotNetBar.Bar();
            this.panelDockContainerAni = new DevComponents.DotNetBar.PanelDockContainer();
            this.dockContainerItemAni = new DevComponents.DotNetBar.DockContainerItem();
            this.dockSite1 = new DevComponents.DotNetBar.DockSite();
            this.bar4 = new DevComponents.DotNetBar.Bar();
            this.PanalDockContainerProGrid = new DevComponents.DotNetBar.PanelDockContainer();
            this.dockContainerItemProGrid = new DevComponents.DotNetBar.DockContainerItem();
            this.dockSite2 = new DevComponents.DotNetBar.DockSite();
            this.dockSite8 = new DevComponents.DotNetBar.DockSite();
            this.dockSite5 = new DevComponents.DotNetBar.DockSite();
            this.dockSite6 = new DevComponents.DotNetBar.DockSite();
            this.dockSite7 = new DevComponents.DotNetBar.DockSite();
            this.dockSite3 = new DevComponents.DotNetBar.DockSite();
            this.dockContainerItem3 = new DevComponents.DotNetBar.DockContainerItem();
            this.styleManager1 = new DevComponents.DotNetBar.StyleManager(this.components);
            this.ribbonControl1.SuspendLayout();
            this.dockSite4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).BeginInit();
            this.bar3.SuspendLayout();
            this.dockSite1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar4)).BeginInit();
            this.bar4.SuspendLayout();
            this.SuspendLayout();
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.ribbonControl1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonControl1.CanCustomize = false;
            this.ribbonControl1.CaptionVisible = true;
            this.ribbonControl1.Controls.Add(this.ribbonPanel1);
            resources.ApplyResources(this.ribbonControl1, "ribbonControl1");
            this.ribbonControl1.Images = this.imageList1;
            this.ribbonControl1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonChangeStyle});
            this.ribbonControl1.KeyTipsFont = new System.Drawing.Font("Tahoma", 7F);
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.QuickToolbarItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.office2007StartButton1,
            this.buttonSceneList,
            this.buttonItemOpen,
            this.buttonSave,
            this.buttonSaveAs,
            this.buttonItemUndo,
            this.buttonItemRedo,
            this.buttonItem_ActorEditor,
            this.buttonItem_Hierarchical,
            this.buttonItemToolPanel,
            this.buttonItemResourceExplorer,
            this.buttonItemResetLayout,
            this.buttonItemMiddleMap,
            this.labelItemFPS,
            this.buttonItem_HelpInfo});
            this.ribbonControl1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ribbonControl1.SystemText.MaximizeRibbonText = resources.GetString("ribbonControl1.SystemText.MaximizeRibbonText");
            this.ribbonControl1.SystemText.MinimizeRibbonText = resources.GetString("ribbonControl1.SystemText.MinimizeRibbonText");
            this.ribbonControl1.SystemText.QatAddItemText = resources.GetString("ribbonControl1.SystemText.QatAddItemText");
            this.ribbonControl1.SystemText.QatCustomizeMenuLabel = resources.GetString("ribbonControl1.SystemText.QatCustomizeMenuLabel");
            this.ribbonControl1.SystemText.QatCustomizeText = resources.GetString("ribbonControl1.SystemText.QatCustomizeText");
            this.ribbonControl1.SystemText.QatDialogAddButton = resources.GetString("ribbonControl1.SystemText.QatDialogAddButton");
            this.ribbonControl1.SystemText.QatDialogCancelButton = resources.GetString("ribbonControl1.SystemText.QatDialogCancelButton");
            this.ribbonControl1.SystemText.QatDialogCaption = resources.GetString("ribbonControl1.SystemText.QatDialogCaption");
            this.ribbonControl1.SystemText.QatDialogCategoriesLabel = resources.GetString("ribbonControl1.SystemText.QatDialogCategoriesLabel");
            this.ribbonControl1.SystemText.QatDialogOkButton = resources.GetString("ribbonControl1.SystemText.QatDialogOkButton");
            this.ribbonControl1.SystemText.QatDialogPlacementCheckbox = resources.GetString("ribbonControl1.SystemText.QatDialogPlacementCheckbox");
            this.ribbonControl1.SystemText.QatDialogRemoveButton = resources.GetString("ribbonControl1.SystemText.QatDialogRemoveButton");
            this.ribbonControl1.SystemText.QatPlaceAboveRibbonText = resources.GetString("ribbonControl1.SystemText.QatPlaceAboveRibbonText");
            this.ribbonControl1.SystemText.QatPlaceBelowRibbonText = resources.GetString("ribbonControl1.SystemText.QatPlaceBelowRibbonText");
            this.ribbonControl1.SystemText.QatRemoveItemText = resources.GetString("ribbonControl1.SystemText.QatRemoveItemText");
            this.ribbonControl1.TabGroupHeight = 14;
            this.ribbonControl1.UseCustomizeDialog = false;
            // 
            // ribbonPanel1
            // 
            this.ribbonPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            resources.ApplyResources(this.ribbonPanel1, "ribbonPanel1");
            this.ribbonPanel1.Name = "ribbonPanel1";
            this.ribbonPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "ToolBar1_1_new_24.png");
            this.imageList1.Images.SetKeyName(1, "ToolBar1_2_open_24.png");
            this.imageList1.Images.SetKeyName(2, "ToolBar1_3_save_24.png");
            this.imageList1.Images.SetKeyName(3, "ToolBar1_4_saveAs_24.png");
            this.imageList1.Images.SetKeyName(4, "ToolBar1_5_undo_24.png");
            this.imageList1.Images.SetKeyName(5, "ToolBar1_6_redo_24.png");
            this.imageList1.Images.SetKeyName(6, "Toolbar1_7_curve_24.png");
            this.imageList1.Images.SetKeyName(7, "ToolBar1_8_muddels_24.png");
            this.imageList1.Images.SetKeyName(8, "Toolbar1_7_charactor_24.png");
            this.imageList1.Images.SetKeyName(9, "ToolBar1_8_tools_24.png");
            this.imageList1.Images.SetKeyName(10, "infomation_24.png");
            this.imageList1.Images.SetKeyName(11, "ToolBar1_10_overview_24.png");
            this.imageList1.Images.SetKeyName(12, "ToolBar1_11_resetLayout_24.png");
            // 
            // buttonChangeStyle
            // 
            this.buttonChangeStyle.AutoExpandOnClick = true;
            this.buttonChangeStyle.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.buttonChangeStyle.Name = "buttonChangeStyle";
            this.buttonChangeStyle.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonStyleOffice2007Blue,
            this.buttonStyleOffice2007Black,
            this.buttonStyleOffice2007Silver,
            this.buttonStyleVistaGlass,
            this.buttonStyleCustom});
            resources.ApplyResources(this.buttonChangeStyle, "buttonChangeStyle");
            this.buttonChangeStyle.Visible = false;
            // 
            // buttonStyleOffice2007Blue
            // 
            this.buttonStyleOffice2007Blue.Command = this.AppCommandTheme;
            resources.ApplyResources(this.buttonStyleOffice2007Blue, "buttonStyleOffice2007Blue");
            this.buttonStyleOffice2007Blue.Name = "buttonStyleOffice2007Blue";
            this.buttonStyleOffice2007Blue.OptionGroup = "style";
            // 
            // AppCommandTheme
            // 
            this.AppCommandTheme.Name = "AppCommandTheme";
            this.AppCommandTheme.Executed += new System.EventHandler(this.AppCommandTheme_Executed);
            // 
            // buttonStyleOffice2007Black
            // 
            this.buttonStyleOffice2007Black.Checked = true;
            this.buttonStyleOffice2007Black.Command = this.AppCommandTheme;
            resources.ApplyResources(this.buttonStyleOffice2007Black, "buttonStyleOffice2007Black");
            this.buttonStyleOffice2007Black.Name = "buttonStyleOffice2007Black";
            this.buttonStyleOffice2007Black.OptionGroup = "style";
            // 
            // buttonStyleOffice2007Silver
            // 
            this.buttonStyleOffice2007Silver.Command = this.AppCommandTheme;
            resources.ApplyResources(this.buttonStyleOffice2007Silver, "buttonStyleOffice2007Silver");
            this.buttonStyleOffice2007Silver.Name = "buttonStyleOffice2007Silver";
            this.buttonStyleOffice2007Silver.OptionGroup = "style";
            // 
            // buttonStyleVistaGlass
            // 
            this.buttonStyleVistaGlass.Command = this.AppCommandTheme;
            resources.ApplyResources(this.buttonStyleVistaGlass, "buttonStyleVistaGlass");
            this.buttonStyleVistaGlass.Name = "buttonStyleVistaGlass";
            this.buttonStyleVistaGlass.OptionGroup = "style";
            // 
            // buttonStyleCustom
            // 
            this.buttonStyleCustom.BeginGroup = true;
            this.buttonStyleCustom.Command = this.AppCommandTheme;
            this.buttonStyleCustom.Name = "buttonStyleCustom";
            resources.ApplyResources(this.buttonStyleCustom, "buttonStyleCustom");
            this.buttonStyleCustom.SelectedColorChanged += new System.EventHandler(this.buttonStyleCustom_SelectedColorChanged);
            this.buttonStyleCustom.ColorPreview += new DevComponents.DotNetBar.ColorPreviewEventHandler(this.buttonStyleCustom_ColorPreview);
            this.buttonStyleCustom.ExpandChange += new System.EventHandler(this.buttonStyleCustom_ExpandChange);
            // 
            // office2007StartButton1
            // 
            this.office2007StartButton1.AutoExpandOnClick = true;
            this.office2007StartButton1.BeginGroup = true;
            this.office2007StartButton1.CanCustomize = false;
            this.office2007StartButton1.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.office2007StartButton1.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
            this.office2007StartButton1.Image = ((System.Drawing.Image)(resources.GetObject("office2007StartButton1.Image")));
            this.office2007StartButton1.ImagePaddingHorizontal = 2;
            this.office2007StartButton1.ImagePaddingVertical = 2;
            this.office2007StartButton1.Name = "office2007StartButton1";
            this.office2007StartButton1.ShowSubItems = false;
            this.office2007StartButton1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.ButtonImportKmsc,
            this.buttonItem_ImportMaxCameraAni,
            this.buttonItemImportKMS,
            this.buttonItemExportKMS,
            this.buttonItem_ImportAniFormFbx,
            this.buttonItem_ImportBluePrint,
            this.buttonItem_ExportScene,
            this.buttonItem_RecentFiles});
            // 
            // ButtonImportKmsc
            // 
            this.ButtonImportKmsc.CanCustomize = false;
            this.ButtonImportKmsc.Name = "ButtonImportKmsc";
            resources.ApplyResources(this.ButtonImportKmsc, "ButtonImportKmsc");
            this.ButtonImportKmsc.Click += new System.EventHandler(this.ButtonImportKmsc_Click);
            // 
            // buttonItem_ImportMaxCameraAni
            // 
            this.buttonItem_ImportMaxCameraAni.CanCustomize = false;
            this.buttonItem_ImportMaxCameraAni.Name = "buttonItem_ImportMaxCameraAni";
            resources.ApplyResources(this.buttonItem_ImportMaxCameraAni, "buttonItem_ImportMaxCameraAni");
            this.buttonItem_ImportMaxCameraAni.Click += new System.EventHandler(this.buttonImportMaxCameraAni_Click);
            // 
            // buttonItemImportKMS
            // 
            this.buttonItemImportKMS.CanCustomize = false;
            this.buttonItemImportKMS.Name = "buttonItemImportKMS";
            resources.ApplyResources(this.buttonItemImportKMS, "buttonItemImportKMS");
            this.buttonItemImportKMS.Click += new System.EventHandler(this.buttonItemImportKms_Click);
            // 
            // buttonItemExportKMS
            // 
            this.buttonItemExportKMS.Name = "buttonItemExportKMS";
            resources.ApplyResources(this.buttonItemExportKMS, "buttonItemExportKMS");
            this.buttonItemExportKMS.Click += new System.EventHandler(this.buttonItemExportKMS_Click);
            // 
            // buttonItem_ImportAniFormFbx
            // 
            this.buttonItem_ImportAniFormFbx.Name = "buttonItem_ImportAniFormFbx";
            resources.ApplyResources(this.buttonItem_ImportAniFormFbx, "buttonItem_ImportAniFormFbx");
            this.buttonItem_ImportAniFormFbx.Click += new System.EventHandler(this.buttonItem_ImportAniFormFbx_Click);
            // 
            // buttonItem_ImportBluePrint
            // 
            this.buttonItem_ImportBluePrint.Name = "buttonItem_ImportBluePrint";
            resources.ApplyResources(this.buttonItem_ImportBluePrint, "buttonItem_ImportBluePrint");
            this.buttonItem_ImportBluePrint.Click += new System.EventHandler(this.buttonItem_ImportBluePrint_Click);
            // 
            // buttonItem_ExportScene
            // 
            this.buttonItem_ExportScene.Name = "buttonItem_ExportScene";
            this.buttonItem_ExportScene.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem_ExportFBX,
            this.buttonItem_ExportUSD});
            resources.ApplyResources(this.buttonItem_ExportScene, "buttonItem_ExportScene");
            // 
            // buttonItem_ExportFBX
            // 
            this.buttonItem_ExportFBX.Name = "buttonItem_ExportFBX";
            resources.ApplyResources(this.buttonItem_ExportFBX, "buttonItem_ExportFBX");
            this.buttonItem_ExportFBX.Click += new System.EventHandler(this.buttonItem_ExportFBX_Click);
            // 
            // buttonItem_ExportUSD
            // 
            this.buttonItem_ExportUSD.Name = "buttonItem_ExportUSD";
            resources.ApplyResources(this.buttonItem_ExportUSD, "buttonItem_ExportUSD");
            this.buttonItem_ExportUSD.Click += new System.EventHandler(this.buttonItem_ExportUSD_Click);
            // 
            // buttonItem_RecentFiles
            // 
            this.buttonItem_RecentFiles.Name = "buttonItem_RecentFiles";
            resources.ApplyResources(this.buttonItem_RecentFiles, "buttonItem_RecentFiles");
            // 
            // buttonSceneList
            // 
            this.buttonSceneList.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.buttonSceneList.ImageIndex = 0;
            this.buttonSceneList.Name = "buttonSceneList";
            resources.ApplyResources(this.buttonSceneList, "buttonSceneList");
            this.buttonSceneList.Click += new System.EventHandler(this.buttonLoadScene_Click);
            // 
            // buttonItemOpen
            // 
            this.buttonItemOpen.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.buttonItemOpen.ImageIndex = 1;
            this.buttonItemOpen.Name = "buttonItemOpen";
            resources.ApplyResources(this.buttonItemOpen, "buttonItemOpen");
            this.buttonItemOpen.Click += new System.EventHandler(this.buttonOpenFile_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.buttonSave.Enabled = false;
            this.buttonSave.ImageIndex = 2;
            this.buttonSave.Name = "buttonSave";
            resources.ApplyResources(this.buttonSave, "buttonSave");
            this.buttonSave.Click += new System.EventHandler(this.buttonSaveFile_Click);
            // 
            // buttonSaveAs
            // 
            this.buttonSaveAs.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.buttonSaveAs.Enabled = false;
            this.buttonSaveAs.Image = ((System.Drawing.Image)(resources.GetObject("buttonSaveAs.Image")));
            this.buttonSaveAs.Name = "buttonSaveAs";
            resources.ApplyResources(this.buttonSaveAs, "buttonSaveAs");
            this.buttonSaveAs.Click += new System.EventHandler(this.buttonSaveAs_Click);
            // 
            // buttonItemUndo
            // 
            this.buttonItemUndo.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonItemUndo.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.buttonItemUndo.Enabled = false;
            this.buttonItemUndo.ImageIndex = 4;
            this.buttonItemUndo.Name = "buttonItemUndo";
            resources.ApplyResources(this.buttonItemUndo, "buttonItemUndo");
            this.buttonItemUndo.ClickListView += new System.EventHandler(this.buttonItemUndo_Click);
            this.buttonItemUndo.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.buttonItemUndo_PopupOpen);
            this.buttonItemUndo.Click += new System.EventHandler(this.buttonItemUndo_Click);
            // 
            // buttonItemRedo
            // 
            this.buttonItemRedo.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonItemRedo.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.buttonItemRedo.Enabled = false;
            this.buttonItemRedo.ImageIndex = 5;
            this.buttonItemRedo.Name = "buttonItemRedo";
            resources.ApplyResources(this.buttonItemRedo, "buttonItemRedo");
            this.buttonItemRedo.ClickListView += new System.EventHandler(this.buttonItemRedo_Click);
            this.buttonItemRedo.PopupOpen += new DevComponents.DotNetBar.DotNetBarManager.PopupOpenEventHandler(this.buttonItemRedo_PopupOpen);
            this.buttonItemRedo.Click += new System.EventHandler(this.buttonItemRedo_Click);
            // 
            // buttonItem_ActorEditor
            // 
            this.buttonItem_ActorEditor.AutoExpandOnClick = true;
            this.buttonItem_ActorEditor.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.buttonItem_ActorEditor.ImageIndex = 8;
            this.buttonItem_ActorEditor.Name = "buttonItem_ActorEditor";
            this.buttonItem_ActorEditor.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem_ActorEdit,
            this.buttonItemBoneAniForm,
            this.buttonItemFaceLiftForm,
            this.buttonItem_ActorSetting,
            this.buttonItem_BodyCustom});
            resources.ApplyResources(this.buttonItem_ActorEditor, "buttonItem_ActorEditor");
            // 
            // buttonItem_ActorEdit
            // 
            this.buttonItem_ActorEdit.Name = "buttonItem_ActorEdit";
            resources.ApplyResources(this.buttonItem_ActorEdit, "buttonItem_ActorEdit");
            this.buttonItem_ActorEdit.Click += new System.EventHandler(this.buttonItem_ActorEdit_Click);
            // 
            // buttonItemBoneAniForm
            // 
            this.buttonItemBoneAniForm.CanCustomize = false;
            this.buttonItemBoneAniForm.Name = "buttonItemBoneAniForm";
            resources.ApplyResources(this.buttonItemBoneAniForm, "buttonItemBoneAniForm");
            this.buttonItemBoneAniForm.Click += new System.EventHandler(this.buttonItemBoneAniForm_Click);
            // 
            // buttonItemFaceLiftForm
            // 
            this.buttonItemFaceLiftForm.CanCustomize = false;
            this.buttonItemFaceLiftForm.Name = "buttonItemFaceLiftForm";
            resources.ApplyResources(this.buttonItemFaceLiftForm, "buttonItemFaceLiftForm");
            this.buttonItemFaceLiftForm.Click += new System.EventHandler(this.buttonItemFaceLiftForm_Click);
            // 
            // buttonItem_ActorSetting
            // 
            this.buttonItem_ActorSetting.Name = "buttonItem_ActorSetting";
            resources.ApplyResources(this.buttonItem_ActorSetting, "buttonItem_ActorSetting");
            this.buttonItem_ActorSetting.Click += new System.EventHandler(this.buttonItem_ActorSetting_Click);
            // 
            // buttonItem_BodyCustom
            // 
            this.buttonItem_BodyCustom.Name = "buttonItem_BodyCustom";
            resources.ApplyResources(this.buttonItem_BodyCustom, "buttonItem_BodyCustom");
            this.buttonItem_BodyCustom.Click += new System.EventHandler(this.buttonItem_BodyCustom_Click);
            // 
            // buttonItem_Hierarchical
            // 
            this.buttonItem_Hierarchical.AutoExpandOnClick = true;
            this.buttonItem_Hierarchical.ImageIndex = 11;
            this.buttonItem_Hierarchical.Name = "buttonItem_Hierarchical";
            this.buttonItem_Hierarchical.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem_OutLine,
            this.buttonItem_Layer});
            resources.ApplyResources(this.buttonItem_Hierarchical, "buttonItem_Hierarchical");
            // 
            // buttonItem_OutLine
            // 
            this.buttonItem_OutLine.Name = "buttonItem_OutLine";
            resources.ApplyResources(this.buttonItem_OutLine, "buttonItem_OutLine");
            this.buttonItem_OutLine.Click += new System.EventHandler(this.buttonOutLineView_Click);
            // 
            // buttonItem_Layer
            // 
            this.buttonItem_Layer.Name = "buttonItem_Layer";
            resources.ApplyResources(this.buttonItem_Layer, "buttonItem_Layer");
            this.buttonItem_Layer.Click += new System.EventHandler(this.buttonItem_Layer_Click);
            // 
            // buttonItemToolPanel
            // 
            this.buttonItemToolPanel.AutoExpandOnClick = true;
            this.buttonItemToolPanel.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.buttonItemToolPanel.ImageIndex = 9;
            this.buttonItemToolPanel.Name = "buttonItemToolPanel";
            this.buttonItemToolPanel.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemMtlIns,
            this.buttonOutLineView,
            this.buttonItem_TressFxSimulation,
            this.ScriptButton,
            this.buttonItem_LogicInfoForm,
            this.buttonItem_Tools,
            this.buttonItemVideoSetting,
            this.buttonItem_HotKey,
            this.buttonItem_AutoSave,
            this.textBoxFPSLimmit});
            resources.ApplyResources(this.buttonItemToolPanel, "buttonItemToolPanel");
            // 
            // buttonItemMtlIns
            // 
            this.buttonItemMtlIns.CanCustomize = false;
            this.buttonItemMtlIns.Name = "buttonItemMtlIns";
            resources.ApplyResources(this.buttonItemMtlIns, "buttonItemMtlIns");
            this.buttonItemMtlIns.Click += new System.EventHandler(this.buttonItemMtlIns_Click);
            // 
            // buttonOutLineView
            // 
            this.buttonOutLineView.CanCustomize = false;
            this.buttonOutLineView.Enabled = false;
            this.buttonOutLineView.Name = "buttonOutLineView";
            resources.ApplyResources(this.buttonOutLineView, "buttonOutLineView");
            this.buttonOutLineView.Visible = false;
            this.buttonOutLineView.Click += new System.EventHandler(this.buttonOutLineView_Click);
            // 
            // buttonItem_TressFxSimulation
            // 
            this.buttonItem_TressFxSimulation.Name = "buttonItem_TressFxSimulation";
            resources.ApplyResources(this.buttonItem_TressFxSimulation, "buttonItem_TressFxSimulation");
            this.buttonItem_TressFxSimulation.Click += new System.EventHandler(this.buttonItem_TressFxSimulation_Click);
            // 
            // ScriptButton
            // 
            this.ScriptButton.BeginGroup = true;
            this.ScriptButton.CanCustomize = false;
            this.ScriptButton.Name = "ScriptButton";
            this.ScriptButton.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem_ReloadAllScript,
            this.buttonItem_ExecuteScript});
            resources.ApplyResources(this.ScriptButton, "ScriptButton");
            // 
            // buttonItem_ReloadAllScript
            // 
            this.buttonItem_ReloadAllScript.Name = "buttonItem_ReloadAllScript";
            resources.ApplyResources(this.buttonItem_ReloadAllScript, "buttonItem_ReloadAllScript");
            this.buttonItem_ReloadAllScript.Click += new System.EventHandler(this.ReloadScriptButton_Click);
            // 
            // buttonItem_ExecuteScript
            // 
            this.buttonItem_ExecuteScript.Name = "buttonItem_ExecuteScript";
            resources.ApplyResources(this.buttonItem_ExecuteScript, "buttonItem_ExecuteScript");
            this.buttonItem_ExecuteScript.Click += new System.EventHandler(this.buttonItem_ExecuteScript_Click);
            // 
            // buttonItem_LogicInfoForm
            // 
            this.buttonItem_LogicInfoForm.Name = "buttonItem_LogicInfoForm";
            resources.ApplyResources(this.buttonItem_LogicInfoForm, "buttonItem_LogicInfoForm");
            this.buttonItem_LogicInfoForm.Click += new System.EventHandler(this.buttonItem_LogicInfoForm_Click);
            // 
            // buttonItem_Tools
            // 
            this.buttonItem_Tools.Name = "buttonItem_Tools";
            this.buttonItem_Tools.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem_ExportActionGroup,
            this.buttonItem_ConverData,
            this.button_ExportCameraTrackAction,
            this.buttonItem_CorrectAniFusion,
            this.buttonItem_InfoExport,
            this.buttonItem_FaceDataOutput,
            this.buttonItem_Import,
            this.buttonItem_AI,
            this.buttonItem_ResourceListExport,
            this.buttonItem_VRCameraImport});
            resources.ApplyResources(this.buttonItem_Tools, "buttonItem_Tools");
            // 
            // buttonItem_ExportActionGroup
            // 
            this.buttonItem_ExportActionGroup.Name = "buttonItem_ExportActionGroup";
            resources.ApplyResources(this.buttonItem_ExportActionGroup, "buttonItem_ExportActionGroup");
            this.buttonItem_ExportActionGroup.Click += new System.EventHandler(this.Button_ExportActionGroup_Click);
            // 
            // buttonItem_ConverData
            // 
            this.buttonItem_ConverData.CanCustomize = false;
            this.buttonItem_ConverData.Name = "buttonItem_ConverData";
            this.buttonItem_ConverData.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem_ConverOldData,
            this.buttonItem_ConverOldDataBatch});
            resources.ApplyResources(this.buttonItem_ConverData, "buttonItem_ConverData");
            // 
            // buttonItem_ConverOldData
            // 
            this.buttonItem_ConverOldData.CanCustomize = false;
            this.buttonItem_ConverOldData.Name = "buttonItem_ConverOldData";
            resources.ApplyResources(this.buttonItem_ConverOldData, "buttonItem_ConverOldData");
            this.buttonItem_ConverOldData.Click += new System.EventHandler(this.buttonItem_ConverOldData_Click);
            // 
            // buttonItem_ConverOldDataBatch
            // 
            this.buttonItem_ConverOldDataBatch.CanCustomize = false;
            this.buttonItem_ConverOldDataBatch.Name = "buttonItem_ConverOldDataBatch";
            resources.ApplyResources(this.buttonItem_ConverOldDataBatch, "buttonItem_ConverOldDataBatch");
            this.buttonItem_ConverOldDataBatch.Click += new System.EventHandler(this.buttonItem_ConverOldDataBatch_Click);
            // 
            // button_ExportCameraTrackAction
            // 
            this.button_ExportCameraTrackAction.CanCustomize = false;
            this.button_ExportCameraTrackAction.Name = "button_ExportCameraTrackAction";
            resources.ApplyResources(this.button_ExportCameraTrackAction, "button_ExportCameraTrackAction");
            this.button_ExportCameraTrackAction.Click += new System.EventHandler(this.button_ExportCameraTrackAction_Click);
            // 
            // buttonItem_CorrectAniFusion
            // 
            this.buttonItem_CorrectAniFusion.Name = "buttonItem_CorrectAniFusion";
            resources.ApplyResources(this.buttonItem_CorrectAniFusion, "buttonItem_CorrectAniFusion");
            this.buttonItem_CorrectAniFusion.Click += new System.EventHandler(this.buttonItem_CorrectAniFusion_Click);
            // 
            // buttonItem_InfoExport
            // 
            this.buttonItem_InfoExport.Name = "buttonItem_InfoExport";
            this.buttonItem_InfoExport.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem_ExportBatchPlaceInfo,
            this.buttonItem_ExportResouceInfo,
            this.buttonItem_ExportAniInfo});
            resources.ApplyResources(this.buttonItem_InfoExport, "buttonItem_InfoExport");
            // 
            // buttonItem_ExportBatchPlaceInfo
            // 
            this.buttonItem_ExportBatchPlaceInfo.Name = "buttonItem_ExportBatchPlaceInfo";
            resources.ApplyResources(this.buttonItem_ExportBatchPlaceInfo, "buttonItem_ExportBatchPlaceInfo");
            this.buttonItem_ExportBatchPlaceInfo.Click += new System.EventHandler(this.buttonItem_ExportBatchPlaceInfo_Click);
            // 
            // buttonItem_ExportResouceInfo
            // 
            this.buttonItem_ExportResouceInfo.Name = "buttonItem_ExportResouceInfo";
            resources.ApplyResources(this.buttonItem_ExportResouceInfo, "buttonItem_ExportResouceInfo");
            this.buttonItem_ExportResouceInfo.Click += new System.EventHandler(this.buttonItem_ExportResouceInfo_Click);
            // 
            // buttonItem_ExportAniInfo
            // 
            this.buttonItem_ExportAniInfo.Name = "buttonItem_ExportAniInfo";
            resources.ApplyResources(this.buttonItem_ExportAniInfo, "buttonItem_ExportAniInfo");
            this.buttonItem_ExportAniInfo.Click += new System.EventHandler(this.buttonItem_ExportAniInfo_Click);
            // 
            // buttonItem_FaceDataOutput
            // 
            this.buttonItem_FaceDataOutput.Name = "buttonItem_FaceDataOutput";
            resources.ApplyResources(this.buttonItem_FaceDataOutput, "buttonItem_FaceDataOutput");
            this.buttonItem_FaceDataOutput.Click += new System.EventHandler(this.buttonItem_FaceDataOutput_Click);
            // 
            // buttonItem_Import
            // 
            this.buttonItem_Import.Name = "buttonItem_Import";
            this.buttonItem_Import.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem_BatchFixActionOffset,
            this.buttonItem_ImportAction});
            resources.ApplyResources(this.buttonItem_Import, "buttonItem_Import");
            // 
            // buttonItem_BatchFixActionOffset
            // 
            this.buttonItem_BatchFixActionOffset.Name = "buttonItem_BatchFixActionOffset";
            resources.ApplyResources(this.buttonItem_BatchFixActionOffset, "buttonItem_BatchFixActionOffset");
            this.buttonItem_BatchFixActionOffset.Click += new System.EventHandler(this.buttonItem_BatchFixActionOffset_Click);
            // 
            // buttonItem_ImportAction
            // 
            this.buttonItem_ImportAction.Name = "buttonItem_ImportAction";
            resources.ApplyResources(this.buttonItem_ImportAction, "buttonItem_ImportAction");
            this.buttonItem_ImportAction.Click += new System.EventHandler(this.buttonItem_ImportAction_Click);
            // 
            // buttonItem_AI
            // 
            this.buttonItem_AI.Name = "buttonItem_AI";
            this.buttonItem_AI.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem_AIStyleMigration,
            this.buttonItem_FacialCapture});
            resources.ApplyResources(this.buttonItem_AI, "buttonItem_AI");
            // 
            // buttonItem_AIStyleMigration
            // 
            this.buttonItem_AIStyleMigration.Name = "buttonItem_AIStyleMigration";
            resources.ApplyResources(this.buttonItem_AIStyleMigration, "buttonItem_AIStyleMigration");
            this.buttonItem_AIStyleMigration.Click += new System.EventHandler(this.buttonItem_AIStyleMigration_Click);
            // 
            // buttonItem_FacialCapture
            // 
            this.buttonItem_FacialCapture.Name = "buttonItem_FacialCapture";
            resources.ApplyResources(this.buttonItem_FacialCapture, "buttonItem_FacialCapture");
            this.buttonItem_FacialCapture.Click += new System.EventHandler(this.buttonItem_FacialCapture_Click);
            // 
            // buttonItem_ResourceListExport
            // 
            this.buttonItem_ResourceListExport.Name = "buttonItem_ResourceListExport";
            resources.ApplyResources(this.buttonItem_ResourceListExport, "buttonItem_ResourceListExport");
            this.buttonItem_ResourceListExport.Click += new System.EventHandler(this.buttonItem_ResourceListExport_Click);
            // 
            // buttonItem_VRCameraImport
            // 
            this.buttonItem_VRCameraImport.Name = "buttonItem_VRCameraImport";
            resources.ApplyResources(this.buttonItem_VRCameraImport, "buttonItem_VRCameraImport");
            this.buttonItem_VRCameraImport.Click += new System.EventHandler(this.buttonItem_VRCameraImport_Click);
            // 
            // buttonItemVideoSetting
            // 
            this.buttonItemVideoSetting.BeginGroup = true;
            this.buttonItemVideoSetting.CanCustomize = false;
            this.buttonItemVideoSetting.Name = "buttonItemVideoSetting";
            resources.ApplyResources(this.buttonItemVideoSetting, "buttonItemVideoSetting");
            this.buttonItemVideoSetting.Click += new System.EventHandler(this.buttonItemVideoSetting_Click);
            // 
            // buttonItem_HotKey
            // 
            this.buttonItem_HotKey.Name = "buttonItem_HotKey";
            resources.ApplyResources(this.buttonItem_HotKey, "buttonItem_HotKey");
            this.buttonItem_HotKey.Click += new System.EventHandler(this.buttonItem_HotKey_Click);
            // 
            // buttonItem_AutoSave
            // 
            this.buttonItem_AutoSave.Name = "buttonItem_AutoSave";
            resources.ApplyResources(this.buttonItem_AutoSave, "buttonItem_AutoSave");
            this.buttonItem_AutoSave.Click += new System.EventHandler(this.buttonItem_AutoSave_Click);
            // 
            // textBoxFPSLimmit
            // 
            this.textBoxFPSLimmit.CanCustomize = false;
            resources.ApplyResources(this.textBoxFPSLimmit, "textBoxFPSLimmit");
            this.textBoxFPSLimmit.Name = "textBoxFPSLimmit";
            this.textBoxFPSLimmit.WatermarkColor = System.Drawing.SystemColors.GrayText;
            this.textBoxFPSLimmit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxFPSLimmit_KeyDown);
            // 
            // buttonItemResourceExplorer
            // 
            this.buttonItemResourceExplorer.Enabled = false;
            this.buttonItemResourceExplorer.Name = "buttonItemResourceExplorer";
            resources.ApplyResources(this.buttonItemResourceExplorer, "buttonItemResourceExplorer");
            this.buttonItemResourceExplorer.Visible = false;
            this.buttonItemResourceExplorer.Click += new System.EventHandler(this.buttonItemResourceExplorer_Click);
            // 
            // buttonItemResetLayout
            // 
            this.buttonItemResetLayout.ImageIndex = 12;
            this.buttonItemResetLayout.Name = "buttonItemResetLayout";
            resources.ApplyResources(this.buttonItemResetLayout, "buttonItemResetLayout");
            this.buttonItemResetLayout.Click += new System.EventHandler(this.buttonResetLayout_Click);
            // 
            // buttonItemMiddleMap
            // 
            this.buttonItemMiddleMap.ImageIndex = 6;
            this.buttonItemMiddleMap.Name = "buttonItemMiddleMap";
            resources.ApplyResources(this.buttonItemMiddleMap, "buttonItemMiddleMap");
            this.buttonItemMiddleMap.Click += new System.EventHandler(this.buttonItemMiddleMap_Click);
            // 
            // labelItemFPS
            // 
            this.labelItemFPS.ForeColor = System.Drawing.Color.Red;
            this.labelItemFPS.Name = "labelItemFPS";
            resources.ApplyResources(this.labelItemFPS, "labelItemFPS");
            this.labelItemFPS.Visible = false;
            // 
            // buttonItem_HelpInfo
            // 
            this.buttonItem_HelpInfo.AutoExpandOnClick = true;
            this.buttonItem_HelpInfo.ImageIndex = 10;
            this.buttonItem_HelpInfo.Name = "buttonItem_HelpInfo";
            this.buttonItem_HelpInfo.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem_help,
            this.buttonItem_CheckVersion,
            this.buttonItem_ShowVersion});
            resources.ApplyResources(this.buttonItem_HelpInfo, "buttonItem_HelpInfo");
            // 
            // buttonItem_help
            // 
            this.buttonItem_help.CanCustomize = false;
            this.buttonItem_help.Name = "buttonItem_help";
            resources.ApplyResources(this.buttonItem_help, "buttonItem_help");
            this.buttonItem_help.Click += new System.EventHandler(this.buttonItem_help_Click);
            // 
            // buttonItem_CheckVersion
            // 
            this.buttonItem_CheckVersion.CanCustomize = false;
            this.buttonItem_CheckVersion.Name = "buttonItem_CheckVersion";
            resources.ApplyResources(this.buttonItem_CheckVersion, "buttonItem_CheckVersion");
            this.buttonItem_CheckVersion.Click += new System.EventHandler(this.buttonItem_CheckVersion_Click);
            // 
            // buttonItem_ShowVersion
            // 
            this.buttonItem_ShowVersion.CanCustomize = false;
            this.buttonItem_ShowVersion.Name = "buttonItem_ShowVersion";
            resources.ApplyResources(this.buttonItem_ShowVersion, "buttonItem_ShowVersion");
            this.buttonItem_ShowVersion.Click += new System.EventHandler(this.buttonItem_ShowVersion_Click);
            // 
            // AppCommandState
            // 
            this.AppCommandState.Name = "AppCommandState";
            this.AppCommandState.Executed += new System.EventHandler(this.AppCommandState_Executed);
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
            this.dotNetBarManager1.ColorScheme.BarCaptionBackground2 = System.Drawing.Color.FromArgb(27, 27, 27);
            this.dotNetBarManager1.ColorScheme.BarCaptionInactiveBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.dotNetBarManager1.ColorScheme.BarCaptionInactiveBackground2 = System.Drawing.Color.FromArgb(27, 27, 27);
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
            this.dotNetBarManager1.EnableFullSizeDock = false;
            this.dotNetBarManager1.LeftDockSite = this.dockSite1;
            this.dotNetBarManager1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.dotNetBarManager1.ParentForm = this;
            this.dotNetBarManager1.RightDockSite = this.dockSite2;
            this.dotNetBarManager1.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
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
            this.dockSite4.Controls.Add(this.bar3);
            resources.ApplyResources(this.dockSite4, "dockSite4");
            this.dockSite4.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer(new DevComponents.DotNetBar.DocumentBaseContainer[] {
            ((DevComponents.DotNetBar.DocumentBaseContainer)(new DevComponents.DotNetBar.DocumentBarContainer(this.bar3, 1422, 263)))}, DevComponents.DotNetBar.eOrientation.Vertical);
            this.dockSite4.Name = "dockSite4";
            this.dockSite4.TabStop = false;
            // 
            // bar3
            // 
            resources.ApplyResources(this.bar3, "bar3");
            this.bar3.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.bar3.AutoSyncBarCaption = true;
            this.bar3.CanCustomize = false;
            this.bar3.CloseSingleTab = true;
            this.bar3.Controls.Add(this.panelDockContainerAni);
            this.bar3.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Caption;
            this.bar3.IsMaximized = false;
            this.bar3.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.dockContainerItemAni});
            this.bar3.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
            this.bar3.Name = "bar3";
            this.bar3.PaddingBottom = 0;
            this.bar3.PaddingLeft = 0;
            this.bar3.PaddingRight = 0;
            this.bar3.PaddingTop = 0;
            this.bar3.SingleLineColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.bar3.Stretch = true;
            this.bar3.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.bar3.TabStop = false;
            // 
            // panelDockContainerAni
            // 
            this.panelDockContainerAni.DisabledBackColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.panelDockContainerAni, "panelDockContainerAni");
            this.panelDockContainerAni.Name = "panelDockContainerAni";
            this.panelDockContainerAni.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainerAni.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainerAni.Style.BackColor2.Color = System.Drawing.Color.FromArgb(60, 60, 60);
            this.panelDockContainerAni.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.panelDockContainerAni.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainerAni.Style.GradientAngle = 90;
            // 
            // dockContainerItemAni
            // 
            this.dockContainerItemAni.Control = this.panelDockContainerAni;
            this.dockContainerItemAni.DefaultFloatingSize = new System.Drawing.Size(800, 300);
            this.dockContainerItemAni.Name = "dockContainerItemAni";
            resources.ApplyResources(this.dockContainerItemAni, "dockContainerItemAni");
            // 
            // dockSite1
            // 
            this.dockSite1.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite1.Controls.Add(this.bar4);
            resources.ApplyResources(this.dockSite1, "dockSite1");
            this.dockSite1.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer(new DevComponents.DotNetBar.DocumentBaseContainer[] {
            ((DevComponents.DotNetBar.DocumentBaseContainer)(new DevComponents.DotNetBar.DocumentBarContainer(this.bar4, 267, 540)))}, DevComponents.DotNetBar.eOrientation.Horizontal);
            this.dockSite1.Name = "dockSite1";
            this.dockSite1.TabStop = false;
            // 
            // bar4
            // 
            resources.ApplyResources(this.bar4, "bar4");
            this.bar4.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.bar4.AutoSyncBarCaption = true;
            this.bar4.CanCustomize = false;
            this.bar4.CloseSingleTab = true;
            this.bar4.Controls.Add(this.PanalDockContainerProGrid);
            this.bar4.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Caption;
            this.bar4.IsMaximized = false;
            this.bar4.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.dockContainerItemProGrid});
            this.bar4.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
            this.bar4.Name = "bar4";
            this.bar4.PaddingBottom = 0;
            this.bar4.PaddingLeft = 0;
            this.bar4.PaddingRight = 0;
            this.bar4.PaddingTop = 0;
            this.bar4.SingleLineColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.bar4.Stretch = true;
            this.bar4.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.bar4.TabStop = false;
            // 
            // PanalDockContainerProGrid
            // 
            this.PanalDockContainerProGrid.DisabledBackColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.PanalDockContainerProGrid, "PanalDockContainerProGrid");
            this.PanalDockContainerProGrid.Name = "PanalDockContainerProGrid";
            this.PanalDockContainerProGrid.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.PanalDockContainerProGrid.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.PanalDockContainerProGrid.Style.BackColor2.Color = System.Drawing.Color.FromArgb(60, 60, 60);
            this.PanalDockContainerProGrid.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.PanalDockContainerProGrid.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.PanalDockContainerProGrid.Style.GradientAngle = 90;
            // 
            // dockContainerItemProGrid
            // 
            this.dockContainerItemProGrid.Control = this.PanalDockContainerProGrid;
            this.dockContainerItemProGrid.DefaultFloatingSize = new System.Drawing.Size(280, 460);
            this.dockContainerItemProGrid.Name = "dockContainerItemProGrid";
            resources.ApplyResources(this.dockContainerItemProGrid, "dockContainerItemProGrid");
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
            resources.ApplyResources(this.dockSite7, "dockSite7");
            this.dockSite7.Name = "dockSite7";
            this.dockSite7.TabStop = false;
            // 
            // dockSite3
            // 
            this.dockSite3.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            resources.ApplyResources(this.dockSite3, "dockSite3");
            this.dockSite3.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.dockSite3.Name = "dockSite3";
            this.dockSite3.TabStop = false;
            // 
            // dockContainerItem3
            // 
            this.dockContainerItem3.Name = "dockContainerItem3";
            resources.ApplyResources(this.dockContainerItem3, "dockContainerItem3");
            // 
            // styleManager1
            // 
            this.styleManager1.ManagerStyle = DevComponents.DotNetBar.eStyle.Office2007Black;
            this.styleManager1.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(System.Drawing.Color.White, System.Drawing.Color.FromArgb(43, 87, 154));
            // 
            // MainForm
            // 
            this.AllowDrop = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.dockSite2);
            this.Controls.Add(this.dockSite1);
            this.Controls.Add(this.dockSite3);
            this.Controls.Add(this.dockSite4);
            this.Controls.Add(this.dockSite5);
            this.Controls.Add(this.dockSite6);
            this.Controls.Add(this.dockSite7);
            this.Controls.Add(this.dockSite8);
            this.Controls.Add(this.ribbonControl1);
            this.EnableGlass = false;
            this.IsMdiContainer = true;
            this.Name = "MainForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
            this.DragLeave += new System.EventHandler(this.MainForm_DragLeave);
            this.ribbonControl1.ResumeLayout(false);
            this.ribbonControl1.PerformLayout();
            this.dockSite4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).EndInit();
            this.bar3.ResumeLayout(false);
            this.dockSite1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bar4)).EndInit();
            this.bar4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.RibbonControl ribbonControl1;
        private DevComponents.DotNetBar.Office2007StartButton office2007StartButton1;
        private DevComponents.DotNetBar.ButtonItem buttonSceneList;
        private DevComponents.DotNetBar.ButtonItem buttonChangeStyle;
        private DevComponents.DotNetBar.ButtonItem buttonStyleOffice2007Blue;
        private DevComponents.DotNetBar.ButtonItem buttonStyleOffice2007Black;
        private DevComponents.DotNetBar.ButtonItem buttonStyleOffice2007Silver;
        private DevComponents.DotNetBar.ButtonItem buttonStyleVistaGlass;
        private DevComponents.DotNetBar.ColorPickerDropDown buttonStyleCustom;
        private DevComponents.DotNetBar.Command AppCommandTheme;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItem1;
        private DevComponents.DotNetBar.Command AppCommandState;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private DevComponents.DotNetBar.ButtonItem buttonItemResourceExplorer;
        private DevComponents.DotNetBar.ButtonItem buttonOutLineView;
        private DevComponents.DotNetBar.ButtonItem buttonItemToolPanel;
        private DevComponents.DotNetBar.DotNetBarManager dotNetBarManager1;
        private DevComponents.DotNetBar.DockSite dockSite4;
        private DevComponents.DotNetBar.DockSite dockSite1;
        private DevComponents.DotNetBar.DockSite dockSite2;
        private DevComponents.DotNetBar.DockSite dockSite3;
        private DevComponents.DotNetBar.DockSite dockSite5;
        private DevComponents.DotNetBar.DockSite dockSite6;
        private DevComponents.DotNetBar.DockSite dockSite7;
        private DevComponents.DotNetBar.DockSite dockSite8;
        private DevComponents.DotNetBar.Bar bar3;
        private DevComponents.DotNetBar.Bar bar4;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItem3;
        private DevComponents.DotNetBar.PanelDockContainer PanalDockContainerProGrid;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItemProGrid;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainerAni;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItemAni;
        private DevComponents.DotNetBar.ButtonItem ScriptButton;
        private DevComponents.DotNetBar.ButtonItem buttonItem_ActorEditor;
        private DevComponents.DotNetBar.ButtonItem button_ExportCameraTrackAction;
        private System.Windows.Forms.ImageList imageList1;
        private DevComponents.DotNetBar.ButtonItem buttonItemOpen;
        private DevComponents.DotNetBar.ButtonItem buttonSave;
        private MovieEditor.UserItems.UserSplitButtonItem buttonItemRedo;
        private MovieEditor.UserItems.UserSplitButtonItem buttonItemUndo;
        private DevComponents.DotNetBar.ButtonItem buttonSaveAs;
        private DevComponents.DotNetBar.ButtonItem buttonItem_ConverOldData;
        private DevComponents.DotNetBar.ButtonItem ButtonImportKmsc;
        private DevComponents.DotNetBar.RibbonPanel ribbonPanel1;
        private DevComponents.DotNetBar.ButtonItem buttonItem_ImportMaxCameraAni;
        private DevComponents.DotNetBar.ButtonItem buttonItem_ConverOldDataBatch;
        private DevComponents.DotNetBar.ButtonItem buttonItem_ConverData;
        private DevComponents.DotNetBar.ButtonItem buttonItem_HelpInfo;
        private DevComponents.DotNetBar.ButtonItem buttonItem_help;
        private DevComponents.DotNetBar.ButtonItem buttonItem_CheckVersion;
        private DevComponents.DotNetBar.ButtonItem buttonItem_ShowVersion;
        private DevComponents.DotNetBar.ButtonItem buttonItem_Hierarchical;
        private DevComponents.DotNetBar.ButtonItem buttonItemVideoSetting;
        private DevComponents.DotNetBar.ButtonItem buttonItemResetLayout;
        private DevComponents.DotNetBar.ButtonItem buttonItemMtlIns;
        private DevComponents.DotNetBar.ButtonItem buttonItemImportKMS;
        private DevComponents.DotNetBar.TextBoxItem textBoxFPSLimmit;
        private DevComponents.DotNetBar.LabelItem labelItemFPS;
        private DevComponents.DotNetBar.ButtonItem buttonItem_AutoSave;
        private DevComponents.DotNetBar.ButtonItem buttonItemExportKMS;
        private DevComponents.DotNetBar.ButtonItem buttonItem_HotKey;
        private DevComponents.DotNetBar.ButtonItem buttonItemMiddleMap;
        private DevComponents.DotNetBar.ButtonItem buttonItem_RecentFiles;
        private DevComponents.DotNetBar.ButtonItem buttonItem_LogicInfoForm;
        private DevComponents.DotNetBar.ButtonItem buttonItem_ActorEdit;
        private DevComponents.DotNetBar.ButtonItem buttonItemBoneAniForm;
        private DevComponents.DotNetBar.ButtonItem buttonItemFaceLiftForm;
        private DevComponents.DotNetBar.ButtonItem buttonItem_ActorSetting;
        private DevComponents.DotNetBar.ButtonItem buttonItem_BodyCustom;
        private DevComponents.DotNetBar.ButtonItem buttonItem_ImportAniFormFbx;
        private DevComponents.DotNetBar.ButtonItem buttonItem_ReloadAllScript;
        private DevComponents.DotNetBar.ButtonItem buttonItem_ExecuteScript;
        private DevComponents.DotNetBar.ButtonItem buttonItem_Tools;
        private DevComponents.DotNetBar.ButtonItem buttonItem_ExportActionGroup;
        private DevComponents.DotNetBar.ButtonItem buttonItem_CorrectAniFusion;
        private DevComponents.DotNetBar.ButtonItem buttonItem_FaceDataOutput;
        private DevComponents.DotNetBar.ButtonItem buttonItem_ImportAction;
        private DevComponents.DotNetBar.ButtonItem buttonItem_BatchFixActionOffset;
        private DevComponents.DotNetBar.ButtonItem buttonItem_Import;
        private DevComponents.DotNetBar.ButtonItem buttonItem_AI;
        private DevComponents.DotNetBar.ButtonItem buttonItem_AIStyleMigration;
        private DevComponents.DotNetBar.ButtonItem buttonItem_ImportBluePrint;
        private DevComponents.DotNetBar.ButtonItem buttonItem_ExportScene;
        private DevComponents.DotNetBar.ButtonItem buttonItem_OutLine;
        private DevComponents.DotNetBar.ButtonItem buttonItem_Layer;
        private DevComponents.DotNetBar.StyleManager styleManager1;
        private DevComponents.DotNetBar.ButtonItem buttonItem_ExportFBX;
        private DevComponents.DotNetBar.ButtonItem buttonItem_ExportUSD;
        private DevComponents.DotNetBar.ButtonItem buttonItem_InfoExport;
        private DevComponents.DotNetBar.ButtonItem buttonItem_ExportBatchPlaceInfo;
        private DevComponents.DotNetBar.ButtonItem buttonItem_ExportResouceInfo;
        private DevComponents.DotNetBar.ButtonItem buttonItem_ExportAniInfo;
        private DevComponents.DotNetBar.ButtonItem buttonItem_ResourceListExport;
        private DevComponents.DotNetBar.ButtonItem buttonItem_VRCameraImport;
        private DevComponents.DotNetBar.ButtonItem buttonItem_FacialCapture;
        private DevComponents.DotNetBar.ButtonItem buttonItem_TressFxSimulation;
    }
}
