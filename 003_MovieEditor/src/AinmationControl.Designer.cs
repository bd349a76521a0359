namespace MovieEditor
{
    partial class AinmationControl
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AinmationControl));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.sequenceManageControl1 = new SequenceManageWinFormControlLib.SequenceManageControl();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.buttonItemAll = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemCamera = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemActor = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemNullObj = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemDire = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemSelected = new DevComponents.DotNetBar.ButtonItem();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.contextMenuBar1 = new DevComponents.DotNetBar.ContextMenuBar();
            this.CameraPopup = new DevComponents.DotNetBar.ButtonItem();
            this.CameraTransformItem = new DevComponents.DotNetBar.ButtonItem();
            this.PopupCommand = new DevComponents.DotNetBar.Command();
            this.buttonItemCameraPers = new DevComponents.DotNetBar.ButtonItem();
            this.CameraTrackItem = new DevComponents.DotNetBar.ButtonItem();
            this.CLKItem = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_PDCameraTrack = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_CameraRoll = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_Dof = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_CameraBind = new DevComponents.DotNetBar.ButtonItem();
            this.CameraRadioTransformItem = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemBindforCamera = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemNearPlane = new DevComponents.DotNetBar.ButtonItem();
            this.ActorPopup = new DevComponents.DotNetBar.ButtonItem();
            this.FreezeAniItem = new DevComponents.DotNetBar.ButtonItem();
            this.SplitAniItem = new DevComponents.DotNetBar.ButtonItem();
            this.ActorAnimationItem = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemKeyTrack = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemFaceMotion = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemIKFK = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemFaceLiftAnimation = new DevComponents.DotNetBar.ButtonItem();
            this.ActorTrackItem = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_Visible = new DevComponents.DotNetBar.ButtonItem();
            this.BindItem = new DevComponents.DotNetBar.ButtonItem();
            this.GhostItem = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemActorLookAt = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemRadioKeyTrack = new DevComponents.DotNetBar.ButtonItem();
            this.ActorMtlItem = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemMtlValue = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemMtlTex = new DevComponents.DotNetBar.ButtonItem();
            this.ScriptItem = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_Follow = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemGroupScript = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemAlphaScript = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemCustom = new DevComponents.DotNetBar.ButtonItem();
            this.GlobalObjectPopup = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemGlobalKeyTrack = new DevComponents.DotNetBar.ButtonItem();
            this.AddSfxItem = new DevComponents.DotNetBar.ButtonItem();
            this.AddPostRenderItem = new DevComponents.DotNetBar.ButtonItem();
            this.AddTrackBlur = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemGlobalTrack = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemGlobalRadioKeyTrack = new DevComponents.DotNetBar.ButtonItem();
            this.DirectorPopup = new DevComponents.DotNetBar.ButtonItem();
            this.CameraActive = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemSubTitles = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemMusic = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_Transition = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemScreenSFX = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemCallBack = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemEnviromentSystem = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_Light = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_FarMountain = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_Cloud = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_Fog = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_SkyBox = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_LeansFlareSun = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemDynamicWeather = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_LeansFlare_Moon = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemEnvDirectionalLight = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemSeasonTime = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_wind = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemPostEffect = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemBloomEffect = new DevComponents.DotNetBar.ButtonItem();
            this.buttonGodRay = new DevComponents.DotNetBar.ButtonItem();
            this.buttonHDR = new DevComponents.DotNetBar.ButtonItem();
            this.buttonRCEffect = new DevComponents.DotNetBar.ButtonItem();
            this.PlayerPopup = new DevComponents.DotNetBar.ButtonItem();
            this.PlayerAniItem = new DevComponents.DotNetBar.ButtonItem();
            this.PlayerTransItem = new DevComponents.DotNetBar.ButtonItem();
            this.PlayerTrackItem = new DevComponents.DotNetBar.ButtonItem();
            this.PlayerBindItem = new DevComponents.DotNetBar.ButtonItem();
            this.PlayerGhostItem = new DevComponents.DotNetBar.ButtonItem();
            this.PlayerVisableItem = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemPlayerFaceMotion = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemPlayerLookAt = new DevComponents.DotNetBar.ButtonItem();
            this.PlayerRadioTransItem = new DevComponents.DotNetBar.ButtonItem();
            this.GroupPopup = new DevComponents.DotNetBar.ButtonItem();
            this.GroupTrackItem = new DevComponents.DotNetBar.ButtonItem();
            this.GroupVisableItem = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemGroupKeyTrack = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemGroupRadioKeyTrack = new DevComponents.DotNetBar.ButtonItem();
            this.PointLightPopup = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemPointLight = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemPointLightKeyTrack = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemPointLightRadioKeyTrack = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_BindTo = new DevComponents.DotNetBar.ButtonItem();
            this.MaterialPopup = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemMtl = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemMatTex = new DevComponents.DotNetBar.ButtonItem();
            this.DirectionalLightPopup = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemDirectionalLight = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemDirectionalLightKeyTrack = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemDirectionalLightRadioKeyTrack = new DevComponents.DotNetBar.ButtonItem();
            this.SpotLightPopup = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem2 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem3 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem4 = new DevComponents.DotNetBar.ButtonItem();
            this.bar2 = new DevComponents.DotNetBar.Bar();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.itemContainer1 = new DevComponents.DotNetBar.ItemContainer();
            this.buttonItemCurve = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_BackToRoot = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_ShowElementhierarchy = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer2 = new DevComponents.DotNetBar.ItemContainer();
            this.buttonItemPlay = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemReSet = new DevComponents.DotNetBar.ButtonItem();
            this.checkBoxItemLoop = new DevComponents.DotNetBar.ButtonItem();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.textBoxItemPlaySpeed = new DevComponents.DotNetBar.TextBoxItem();
            this.itemContainerFrameKey = new DevComponents.DotNetBar.ItemContainer();
            this.buttonItemDisplayKey = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemAutoScroll = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainerRangePlay = new DevComponents.DotNetBar.ItemContainer();
            this.checkBoxItemRangePlay = new DevComponents.DotNetBar.CheckBoxItem();
            this.labelItem2 = new DevComponents.DotNetBar.LabelItem();
            this.labelItemStartFrame = new DevComponents.DotNetBar.LabelItem();
            this.textBoxItemStartFrame = new DevComponents.DotNetBar.TextBoxItem();
            this.labelItemEndFrame = new DevComponents.DotNetBar.LabelItem();
            this.textBoxItemEndFrame = new DevComponents.DotNetBar.TextBoxItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel2 = new System.Windows.Forms.Panel();
            this.buttonItem_ActorEnvLight = new DevComponents.DotNetBar.ButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            this.groupPanel1.SuspendLayout();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar2)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.splitContainer1.Panel1.Controls.Add(this.groupPanel2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.groupPanel1);
            // 
            // groupPanel2
            // 
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.sequenceManageControl1);
            this.groupPanel2.Controls.Add(this.bar1);
            resources.ApplyResources(this.groupPanel2, "groupPanel2");
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Style.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.groupPanel2.Style.BackColor2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.groupPanel2.Style.BackColorGradientAngle = 90;
            this.groupPanel2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderBottomWidth = 1;
            this.groupPanel2.Style.BorderColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.groupPanel2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderLeftWidth = 1;
            this.groupPanel2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderRightWidth = 1;
            this.groupPanel2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderTopWidth = 1;
            this.groupPanel2.Style.CornerDiameter = 4;
            this.groupPanel2.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // sequenceManageControl1
            // 
            this.sequenceManageControl1.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            resources.ApplyResources(this.sequenceManageControl1, "sequenceManageControl1");
            this.sequenceManageControl1.HeaderName = "";
            this.sequenceManageControl1.Name = "sequenceManageControl1";
            // 
            // bar1
            // 
            this.bar1.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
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
            resources.ApplyResources(this.bar1, "bar1");
            this.bar1.DockSide = DevComponents.DotNetBar.eDockSide.Document;
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemAll,
            this.buttonItemCamera,
            this.buttonItemActor,
            this.buttonItemNullObj,
            this.buttonItemDire,
            this.buttonItemSelected});
            this.bar1.Name = "bar1";
            this.bar1.RoundCorners = false;
            this.bar1.SingleLineColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar1.TabStop = false;
            // 
            // buttonItemAll
            // 
            this.buttonItemAll.BeginGroup = true;
            this.buttonItemAll.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.buttonItemAll.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemAll.Image")));
            this.buttonItemAll.ImageFixedSize = new System.Drawing.Size(20, 20);
            this.buttonItemAll.ImagePaddingHorizontal = 8;
            this.buttonItemAll.Name = "buttonItemAll";
            resources.ApplyResources(this.buttonItemAll, "buttonItemAll");
            this.buttonItemAll.Click += new System.EventHandler(this.buttonItemAll_Click);
            // 
            // buttonItemCamera
            // 
            this.buttonItemCamera.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.buttonItemCamera.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemCamera.Image")));
            this.buttonItemCamera.ImageFixedSize = new System.Drawing.Size(20, 20);
            this.buttonItemCamera.ImagePaddingHorizontal = 8;
            this.buttonItemCamera.Name = "buttonItemCamera";
            resources.ApplyResources(this.buttonItemCamera, "buttonItemCamera");
            this.buttonItemCamera.Click += new System.EventHandler(this.buttonItemCamera_Click);
            // 
            // buttonItemActor
            // 
            this.buttonItemActor.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.buttonItemActor.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemActor.Image")));
            this.buttonItemActor.ImageFixedSize = new System.Drawing.Size(20, 20);
            this.buttonItemActor.ImagePaddingHorizontal = 8;
            this.buttonItemActor.Name = "buttonItemActor";
            resources.ApplyResources(this.buttonItemActor, "buttonItemActor");
            this.buttonItemActor.Click += new System.EventHandler(this.buttonItemActor_Click);
            // 
            // buttonItemNullObj
            // 
            this.buttonItemNullObj.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.buttonItemNullObj.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemNullObj.Image")));
            this.buttonItemNullObj.ImageFixedSize = new System.Drawing.Size(20, 20);
            this.buttonItemNullObj.ImagePaddingHorizontal = 8;
            this.buttonItemNullObj.Name = "buttonItemNullObj";
            resources.ApplyResources(this.buttonItemNullObj, "buttonItemNullObj");
            this.buttonItemNullObj.Click += new System.EventHandler(this.buttonItemNullObj_Click);
            // 
            // buttonItemDire
            // 
            this.buttonItemDire.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.buttonItemDire.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemDire.Image")));
            this.buttonItemDire.ImageFixedSize = new System.Drawing.Size(20, 20);
            this.buttonItemDire.ImagePaddingHorizontal = 8;
            this.buttonItemDire.Name = "buttonItemDire";
            resources.ApplyResources(this.buttonItemDire, "buttonItemDire");
            this.buttonItemDire.Click += new System.EventHandler(this.buttonItemDire_Click);
            // 
            // buttonItemSelected
            // 
            this.buttonItemSelected.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.buttonItemSelected.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemSelected.Image")));
            this.buttonItemSelected.ImageFixedSize = new System.Drawing.Size(20, 20);
            this.buttonItemSelected.ImagePaddingHorizontal = 8;
            this.buttonItemSelected.Name = "buttonItemSelected";
            resources.ApplyResources(this.buttonItemSelected, "buttonItemSelected");
            this.buttonItemSelected.Click += new System.EventHandler(this.buttonItemSelected_Click);
            // 
            // groupPanel1
            // 
            this.groupPanel1.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.panelEx1);
            this.groupPanel1.Controls.Add(this.bar2);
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
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.Controls.Add(this.contextMenuBar1);
            resources.ApplyResources(this.panelEx1, "panelEx1");
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(60, 60, 60);
            this.panelEx1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(60, 60, 60);
            this.panelEx1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(22, 22, 22);
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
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
            this.CameraPopup,
            this.ActorPopup,
            this.GlobalObjectPopup,
            this.DirectorPopup,
            this.PlayerPopup,
            this.GroupPopup,
            this.PointLightPopup,
            this.MaterialPopup,
            this.DirectionalLightPopup,
            this.SpotLightPopup});
            resources.ApplyResources(this.contextMenuBar1, "contextMenuBar1");
            this.contextMenuBar1.Name = "contextMenuBar1";
            this.contextMenuBar1.Stretch = true;
            this.contextMenuBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.contextMenuBar1.TabStop = false;
            // 
            // CameraPopup
            // 
            this.CameraPopup.AutoExpandOnClick = true;
            this.CameraPopup.ImagePaddingHorizontal = 8;
            this.CameraPopup.Name = "CameraPopup";
            this.CameraPopup.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.CameraTransformItem,
            this.buttonItemCameraPers,
            this.CameraTrackItem,
            this.CLKItem,
            this.buttonItem_PDCameraTrack,
            this.buttonItem_CameraRoll,
            this.buttonItem_Dof,
            this.buttonItem_CameraBind,
            this.CameraRadioTransformItem,
            this.buttonItemBindforCamera,
            this.buttonItemNearPlane});
            resources.ApplyResources(this.CameraPopup, "CameraPopup");
            // 
            // CameraTransformItem
            // 
            this.CameraTransformItem.Command = this.PopupCommand;
            resources.ApplyResources(this.CameraTransformItem, "CameraTransformItem");
            this.CameraTransformItem.ImagePaddingHorizontal = 8;
            this.CameraTransformItem.Name = "CameraTransformItem";
            // 
            // PopupCommand
            // 
            this.PopupCommand.Executed += new System.EventHandler(this.PopupCommand_Executed);
            // 
            // buttonItemCameraPers
            // 
            this.buttonItemCameraPers.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemCameraPers, "buttonItemCameraPers");
            this.buttonItemCameraPers.ImagePaddingHorizontal = 8;
            this.buttonItemCameraPers.Name = "buttonItemCameraPers";
            // 
            // CameraTrackItem
            // 
            this.CameraTrackItem.Command = this.PopupCommand;
            resources.ApplyResources(this.CameraTrackItem, "CameraTrackItem");
            this.CameraTrackItem.ImagePaddingHorizontal = 8;
            this.CameraTrackItem.Name = "CameraTrackItem";
            // 
            // CLKItem
            // 
            this.CLKItem.Command = this.PopupCommand;
            resources.ApplyResources(this.CLKItem, "CLKItem");
            this.CLKItem.ImagePaddingHorizontal = 8;
            this.CLKItem.Name = "CLKItem";
            // 
            // buttonItem_PDCameraTrack
            // 
            this.buttonItem_PDCameraTrack.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItem_PDCameraTrack, "buttonItem_PDCameraTrack");
            this.buttonItem_PDCameraTrack.ImagePaddingHorizontal = 8;
            this.buttonItem_PDCameraTrack.Name = "buttonItem_PDCameraTrack";
            // 
            // buttonItem_CameraRoll
            // 
            this.buttonItem_CameraRoll.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItem_CameraRoll, "buttonItem_CameraRoll");
            this.buttonItem_CameraRoll.ImagePaddingHorizontal = 8;
            this.buttonItem_CameraRoll.Name = "buttonItem_CameraRoll";
            this.buttonItem_CameraRoll.Visible = false;
            // 
            // buttonItem_Dof
            // 
            this.buttonItem_Dof.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItem_Dof, "buttonItem_Dof");
            this.buttonItem_Dof.ImagePaddingHorizontal = 8;
            this.buttonItem_Dof.Name = "buttonItem_Dof";
            // 
            // buttonItem_CameraBind
            // 
            this.buttonItem_CameraBind.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItem_CameraBind, "buttonItem_CameraBind");
            this.buttonItem_CameraBind.ImagePaddingHorizontal = 8;
            this.buttonItem_CameraBind.Name = "buttonItem_CameraBind";
            // 
            // CameraRadioTransformItem
            // 
            this.CameraRadioTransformItem.Command = this.PopupCommand;
            resources.ApplyResources(this.CameraRadioTransformItem, "CameraRadioTransformItem");
            this.CameraRadioTransformItem.ImagePaddingHorizontal = 8;
            this.CameraRadioTransformItem.Name = "CameraRadioTransformItem";
            // 
            // buttonItemBindforCamera
            // 
            this.buttonItemBindforCamera.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemBindforCamera, "buttonItemBindforCamera");
            this.buttonItemBindforCamera.ImagePaddingHorizontal = 8;
            this.buttonItemBindforCamera.Name = "buttonItemBindforCamera";
            this.buttonItemBindforCamera.Visible = false;
            // 
            // buttonItemNearPlane
            // 
            this.buttonItemNearPlane.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemNearPlane, "buttonItemNearPlane");
            this.buttonItemNearPlane.ImagePaddingHorizontal = 8;
            this.buttonItemNearPlane.Name = "buttonItemNearPlane";
            // 
            // ActorPopup
            // 
            this.ActorPopup.AutoExpandOnClick = true;
            this.ActorPopup.ImagePaddingHorizontal = 8;
            this.ActorPopup.Name = "ActorPopup";
            this.ActorPopup.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.FreezeAniItem,
            this.SplitAniItem,
            this.ActorAnimationItem,
            this.buttonItemKeyTrack,
            this.buttonItemFaceMotion,
            this.buttonItemIKFK,
            this.buttonItemFaceLiftAnimation,
            this.ActorTrackItem,
            this.buttonItem_Visible,
            this.BindItem,
            this.GhostItem,
            this.buttonItemActorLookAt,
            this.buttonItemRadioKeyTrack,
            this.ActorMtlItem,
            this.ScriptItem});
            resources.ApplyResources(this.ActorPopup, "ActorPopup");
            // 
            // FreezeAniItem
            // 
            this.FreezeAniItem.Command = this.PopupCommand;
            resources.ApplyResources(this.FreezeAniItem, "FreezeAniItem");
            this.FreezeAniItem.Enabled = false;
            this.FreezeAniItem.ImagePaddingHorizontal = 8;
            this.FreezeAniItem.Name = "FreezeAniItem";
            // 
            // SplitAniItem
            // 
            this.SplitAniItem.Command = this.PopupCommand;
            resources.ApplyResources(this.SplitAniItem, "SplitAniItem");
            this.SplitAniItem.ImagePaddingHorizontal = 8;
            this.SplitAniItem.Name = "SplitAniItem";
            // 
            // ActorAnimationItem
            // 
            this.ActorAnimationItem.Command = this.PopupCommand;
            resources.ApplyResources(this.ActorAnimationItem, "ActorAnimationItem");
            this.ActorAnimationItem.ImagePaddingHorizontal = 8;
            this.ActorAnimationItem.Name = "ActorAnimationItem";
            // 
            // buttonItemKeyTrack
            // 
            this.buttonItemKeyTrack.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemKeyTrack, "buttonItemKeyTrack");
            this.buttonItemKeyTrack.ImagePaddingHorizontal = 8;
            this.buttonItemKeyTrack.Name = "buttonItemKeyTrack";
            // 
            // buttonItemFaceMotion
            // 
            this.buttonItemFaceMotion.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemFaceMotion, "buttonItemFaceMotion");
            this.buttonItemFaceMotion.ImagePaddingHorizontal = 8;
            this.buttonItemFaceMotion.Name = "buttonItemFaceMotion";
            // 
            // buttonItemIKFK
            // 
            this.buttonItemIKFK.ImagePaddingHorizontal = 8;
            this.buttonItemIKFK.Name = "buttonItemIKFK";
            resources.ApplyResources(this.buttonItemIKFK, "buttonItemIKFK");
            this.buttonItemIKFK.Click += new System.EventHandler(this.buttonItemIKFK_Click);
            // 
            // buttonItemFaceLiftAnimation
            // 
            this.buttonItemFaceLiftAnimation.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemFaceLiftAnimation, "buttonItemFaceLiftAnimation");
            this.buttonItemFaceLiftAnimation.ImagePaddingHorizontal = 8;
            this.buttonItemFaceLiftAnimation.Name = "buttonItemFaceLiftAnimation";
            // 
            // ActorTrackItem
            // 
            this.ActorTrackItem.Command = this.PopupCommand;
            resources.ApplyResources(this.ActorTrackItem, "ActorTrackItem");
            this.ActorTrackItem.ImagePaddingHorizontal = 8;
            this.ActorTrackItem.Name = "ActorTrackItem";
            // 
            // buttonItem_Visible
            // 
            this.buttonItem_Visible.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItem_Visible, "buttonItem_Visible");
            this.buttonItem_Visible.ImagePaddingHorizontal = 8;
            this.buttonItem_Visible.Name = "buttonItem_Visible";
            // 
            // BindItem
            // 
            this.BindItem.Command = this.PopupCommand;
            resources.ApplyResources(this.BindItem, "BindItem");
            this.BindItem.ImagePaddingHorizontal = 8;
            this.BindItem.Name = "BindItem";
            // 
            // GhostItem
            // 
            this.GhostItem.Command = this.PopupCommand;
            resources.ApplyResources(this.GhostItem, "GhostItem");
            this.GhostItem.ImagePaddingHorizontal = 8;
            this.GhostItem.Name = "GhostItem";
            // 
            // buttonItemActorLookAt
            // 
            this.buttonItemActorLookAt.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemActorLookAt, "buttonItemActorLookAt");
            this.buttonItemActorLookAt.ImagePaddingHorizontal = 8;
            this.buttonItemActorLookAt.Name = "buttonItemActorLookAt";
            // 
            // buttonItemRadioKeyTrack
            // 
            this.buttonItemRadioKeyTrack.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemRadioKeyTrack, "buttonItemRadioKeyTrack");
            this.buttonItemRadioKeyTrack.ImagePaddingHorizontal = 8;
            this.buttonItemRadioKeyTrack.Name = "buttonItemRadioKeyTrack";
            // 
            // ActorMtlItem
            // 
            this.ActorMtlItem.ImagePaddingHorizontal = 8;
            this.ActorMtlItem.Name = "ActorMtlItem";
            this.ActorMtlItem.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemMtlValue,
            this.buttonItemMtlTex});
            resources.ApplyResources(this.ActorMtlItem, "ActorMtlItem");
            // 
            // buttonItemMtlValue
            // 
            this.buttonItemMtlValue.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemMtlValue, "buttonItemMtlValue");
            this.buttonItemMtlValue.ImagePaddingHorizontal = 8;
            this.buttonItemMtlValue.Name = "buttonItemMtlValue";
            // 
            // buttonItemMtlTex
            // 
            this.buttonItemMtlTex.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemMtlTex, "buttonItemMtlTex");
            this.buttonItemMtlTex.ImagePaddingHorizontal = 8;
            this.buttonItemMtlTex.Name = "buttonItemMtlTex";
            // 
            // ScriptItem
            // 
            resources.ApplyResources(this.ScriptItem, "ScriptItem");
            this.ScriptItem.ImagePaddingHorizontal = 8;
            this.ScriptItem.Name = "ScriptItem";
            this.ScriptItem.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem_Follow,
            this.buttonItemGroupScript,
            this.buttonItemAlphaScript,
            this.buttonItemCustom});
            // 
            // buttonItem_Follow
            // 
            this.buttonItem_Follow.ImagePaddingHorizontal = 8;
            this.buttonItem_Follow.Name = "buttonItem_Follow";
            resources.ApplyResources(this.buttonItem_Follow, "buttonItem_Follow");
            this.buttonItem_Follow.Click += new System.EventHandler(this.buttonItem_Follow_Click);
            // 
            // buttonItemGroupScript
            // 
            this.buttonItemGroupScript.ImagePaddingHorizontal = 8;
            this.buttonItemGroupScript.Name = "buttonItemGroupScript";
            resources.ApplyResources(this.buttonItemGroupScript, "buttonItemGroupScript");
            this.buttonItemGroupScript.Click += new System.EventHandler(this.buttonItemGroupScript_Click);
            // 
            // buttonItemAlphaScript
            // 
            this.buttonItemAlphaScript.ImagePaddingHorizontal = 8;
            this.buttonItemAlphaScript.Name = "buttonItemAlphaScript";
            resources.ApplyResources(this.buttonItemAlphaScript, "buttonItemAlphaScript");
            this.buttonItemAlphaScript.Click += new System.EventHandler(this.buttonItemAlphaScript_Click);
            // 
            // buttonItemCustom
            // 
            this.buttonItemCustom.ImagePaddingHorizontal = 8;
            this.buttonItemCustom.Name = "buttonItemCustom";
            resources.ApplyResources(this.buttonItemCustom, "buttonItemCustom");
            this.buttonItemCustom.Click += new System.EventHandler(this.buttonItemCustom_Click);
            // 
            // GlobalObjectPopup
            // 
            this.GlobalObjectPopup.AutoExpandOnClick = true;
            this.GlobalObjectPopup.ImagePaddingHorizontal = 8;
            this.GlobalObjectPopup.Name = "GlobalObjectPopup";
            this.GlobalObjectPopup.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemGlobalKeyTrack,
            this.AddSfxItem,
            this.AddPostRenderItem,
            this.AddTrackBlur,
            this.buttonItemGlobalTrack,
            this.buttonItemGlobalRadioKeyTrack});
            resources.ApplyResources(this.GlobalObjectPopup, "GlobalObjectPopup");
            // 
            // buttonItemGlobalKeyTrack
            // 
            this.buttonItemGlobalKeyTrack.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemGlobalKeyTrack, "buttonItemGlobalKeyTrack");
            this.buttonItemGlobalKeyTrack.ImagePaddingHorizontal = 8;
            this.buttonItemGlobalKeyTrack.Name = "buttonItemGlobalKeyTrack";
            // 
            // AddSfxItem
            // 
            this.AddSfxItem.Command = this.PopupCommand;
            resources.ApplyResources(this.AddSfxItem, "AddSfxItem");
            this.AddSfxItem.ImagePaddingHorizontal = 8;
            this.AddSfxItem.Name = "AddSfxItem";
            // 
            // AddPostRenderItem
            // 
            this.AddPostRenderItem.Command = this.PopupCommand;
            resources.ApplyResources(this.AddPostRenderItem, "AddPostRenderItem");
            this.AddPostRenderItem.ImagePaddingHorizontal = 8;
            this.AddPostRenderItem.Name = "AddPostRenderItem";
            this.AddPostRenderItem.Visible = false;
            // 
            // AddTrackBlur
            // 
            this.AddTrackBlur.Command = this.PopupCommand;
            resources.ApplyResources(this.AddTrackBlur, "AddTrackBlur");
            this.AddTrackBlur.ImagePaddingHorizontal = 8;
            this.AddTrackBlur.Name = "AddTrackBlur";
            // 
            // buttonItemGlobalTrack
            // 
            this.buttonItemGlobalTrack.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemGlobalTrack, "buttonItemGlobalTrack");
            this.buttonItemGlobalTrack.ImagePaddingHorizontal = 8;
            this.buttonItemGlobalTrack.Name = "buttonItemGlobalTrack";
            // 
            // buttonItemGlobalRadioKeyTrack
            // 
            this.buttonItemGlobalRadioKeyTrack.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemGlobalRadioKeyTrack, "buttonItemGlobalRadioKeyTrack");
            this.buttonItemGlobalRadioKeyTrack.ImagePaddingHorizontal = 8;
            this.buttonItemGlobalRadioKeyTrack.Name = "buttonItemGlobalRadioKeyTrack";
            // 
            // DirectorPopup
            // 
            this.DirectorPopup.AutoExpandOnClick = true;
            this.DirectorPopup.ImagePaddingHorizontal = 8;
            this.DirectorPopup.Name = "DirectorPopup";
            this.DirectorPopup.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.CameraActive,
            this.buttonItemSubTitles,
            this.buttonItemMusic,
            this.buttonItem_Transition,
            this.buttonItemScreenSFX,
            this.buttonItemCallBack,
            this.buttonItemEnviromentSystem,
            this.buttonItemPostEffect});
            resources.ApplyResources(this.DirectorPopup, "DirectorPopup");
            // 
            // CameraActive
            // 
            this.CameraActive.Command = this.PopupCommand;
            resources.ApplyResources(this.CameraActive, "CameraActive");
            this.CameraActive.ImagePaddingHorizontal = 8;
            this.CameraActive.Name = "CameraActive";
            // 
            // buttonItemSubTitles
            // 
            this.buttonItemSubTitles.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemSubTitles, "buttonItemSubTitles");
            this.buttonItemSubTitles.ImagePaddingHorizontal = 8;
            this.buttonItemSubTitles.Name = "buttonItemSubTitles";
            // 
            // buttonItemMusic
            // 
            this.buttonItemMusic.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemMusic, "buttonItemMusic");
            this.buttonItemMusic.ImagePaddingHorizontal = 8;
            this.buttonItemMusic.Name = "buttonItemMusic";
            // 
            // buttonItem_Transition
            // 
            this.buttonItem_Transition.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItem_Transition, "buttonItem_Transition");
            this.buttonItem_Transition.ImagePaddingHorizontal = 8;
            this.buttonItem_Transition.Name = "buttonItem_Transition";
            // 
            // buttonItemScreenSFX
            // 
            this.buttonItemScreenSFX.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemScreenSFX, "buttonItemScreenSFX");
            this.buttonItemScreenSFX.ImagePaddingHorizontal = 8;
            this.buttonItemScreenSFX.Name = "buttonItemScreenSFX";
            // 
            // buttonItemCallBack
            // 
            this.buttonItemCallBack.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemCallBack, "buttonItemCallBack");
            this.buttonItemCallBack.ImagePaddingHorizontal = 8;
            this.buttonItemCallBack.Name = "buttonItemCallBack";
            // 
            // buttonItemEnviromentSystem
            // 
            this.buttonItemEnviromentSystem.ImagePaddingHorizontal = 8;
            this.buttonItemEnviromentSystem.Name = "buttonItemEnviromentSystem";
            this.buttonItemEnviromentSystem.PulseSpeed = 1;
            this.buttonItemEnviromentSystem.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem_Light,
            this.buttonItem_FarMountain,
            this.buttonItem_Cloud,
            this.buttonItem_Fog,
            this.buttonItem_SkyBox,
            this.buttonItem_LeansFlareSun,
            this.buttonItemDynamicWeather,
            this.buttonItem_LeansFlare_Moon,
            this.buttonItemEnvDirectionalLight,
            this.buttonItemSeasonTime,
            this.buttonItem_wind,
            this.buttonItem_ActorEnvLight});
            resources.ApplyResources(this.buttonItemEnviromentSystem, "buttonItemEnviromentSystem");
            // 
            // buttonItem_Light
            // 
            this.buttonItem_Light.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItem_Light, "buttonItem_Light");
            this.buttonItem_Light.ImagePaddingHorizontal = 8;
            this.buttonItem_Light.Name = "buttonItem_Light";
            // 
            // buttonItem_FarMountain
            // 
            this.buttonItem_FarMountain.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItem_FarMountain, "buttonItem_FarMountain");
            this.buttonItem_FarMountain.ImagePaddingHorizontal = 8;
            this.buttonItem_FarMountain.Name = "buttonItem_FarMountain";
            this.buttonItem_FarMountain.Visible = false;
            // 
            // buttonItem_Cloud
            // 
            this.buttonItem_Cloud.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItem_Cloud, "buttonItem_Cloud");
            this.buttonItem_Cloud.ImagePaddingHorizontal = 8;
            this.buttonItem_Cloud.Name = "buttonItem_Cloud";
            this.buttonItem_Cloud.Visible = false;
            // 
            // buttonItem_Fog
            // 
            this.buttonItem_Fog.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItem_Fog, "buttonItem_Fog");
            this.buttonItem_Fog.ImagePaddingHorizontal = 8;
            this.buttonItem_Fog.Name = "buttonItem_Fog";
            this.buttonItem_Fog.Visible = false;
            // 
            // buttonItem_SkyBox
            // 
            this.buttonItem_SkyBox.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItem_SkyBox, "buttonItem_SkyBox");
            this.buttonItem_SkyBox.ImagePaddingHorizontal = 8;
            this.buttonItem_SkyBox.Name = "buttonItem_SkyBox";
            this.buttonItem_SkyBox.Visible = false;
            // 
            // buttonItem_LeansFlareSun
            // 
            this.buttonItem_LeansFlareSun.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItem_LeansFlareSun, "buttonItem_LeansFlareSun");
            this.buttonItem_LeansFlareSun.ImagePaddingHorizontal = 8;
            this.buttonItem_LeansFlareSun.Name = "buttonItem_LeansFlareSun";
            this.buttonItem_LeansFlareSun.Visible = false;
            // 
            // buttonItemDynamicWeather
            // 
            this.buttonItemDynamicWeather.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemDynamicWeather, "buttonItemDynamicWeather");
            this.buttonItemDynamicWeather.ImagePaddingHorizontal = 8;
            this.buttonItemDynamicWeather.Name = "buttonItemDynamicWeather";
            // 
            // buttonItem_LeansFlare_Moon
            // 
            this.buttonItem_LeansFlare_Moon.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItem_LeansFlare_Moon, "buttonItem_LeansFlare_Moon");
            this.buttonItem_LeansFlare_Moon.ImagePaddingHorizontal = 8;
            this.buttonItem_LeansFlare_Moon.Name = "buttonItem_LeansFlare_Moon";
            this.buttonItem_LeansFlare_Moon.Visible = false;
            // 
            // buttonItemEnvDirectionalLight
            // 
            this.buttonItemEnvDirectionalLight.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemEnvDirectionalLight, "buttonItemEnvDirectionalLight");
            this.buttonItemEnvDirectionalLight.ImagePaddingHorizontal = 8;
            this.buttonItemEnvDirectionalLight.Name = "buttonItemEnvDirectionalLight";
            // 
            // buttonItemSeasonTime
            // 
            this.buttonItemSeasonTime.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemSeasonTime, "buttonItemSeasonTime");
            this.buttonItemSeasonTime.ImagePaddingHorizontal = 8;
            this.buttonItemSeasonTime.Name = "buttonItemSeasonTime";
            // 
            // buttonItem_wind
            // 
            this.buttonItem_wind.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItem_wind, "buttonItem_wind");
            this.buttonItem_wind.ImagePaddingHorizontal = 8;
            this.buttonItem_wind.Name = "buttonItem_wind";
            // 
            // buttonItemPostEffect
            // 
            this.buttonItemPostEffect.ImagePaddingHorizontal = 8;
            this.buttonItemPostEffect.Name = "buttonItemPostEffect";
            this.buttonItemPostEffect.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemBloomEffect,
            this.buttonGodRay,
            this.buttonHDR,
            this.buttonRCEffect});
            resources.ApplyResources(this.buttonItemPostEffect, "buttonItemPostEffect");
            // 
            // buttonItemBloomEffect
            // 
            this.buttonItemBloomEffect.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemBloomEffect, "buttonItemBloomEffect");
            this.buttonItemBloomEffect.ImagePaddingHorizontal = 8;
            this.buttonItemBloomEffect.Name = "buttonItemBloomEffect";
            this.buttonItemBloomEffect.Visible = false;
            // 
            // buttonGodRay
            // 
            this.buttonGodRay.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonGodRay, "buttonGodRay");
            this.buttonGodRay.ImagePaddingHorizontal = 8;
            this.buttonGodRay.Name = "buttonGodRay";
            this.buttonGodRay.Visible = false;
            // 
            // buttonHDR
            // 
            this.buttonHDR.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonHDR, "buttonHDR");
            this.buttonHDR.ImagePaddingHorizontal = 8;
            this.buttonHDR.Name = "buttonHDR";
            this.buttonHDR.Visible = false;
            // 
            // buttonRCEffect
            // 
            this.buttonRCEffect.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonRCEffect, "buttonRCEffect");
            this.buttonRCEffect.ImagePaddingHorizontal = 8;
            this.buttonRCEffect.Name = "buttonRCEffect";
            // 
            // PlayerPopup
            // 
            this.PlayerPopup.AutoExpandOnClick = true;
            this.PlayerPopup.ImagePaddingHorizontal = 8;
            this.PlayerPopup.Name = "PlayerPopup";
            this.PlayerPopup.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.PlayerAniItem,
            this.PlayerTransItem,
            this.PlayerTrackItem,
            this.PlayerBindItem,
            this.PlayerGhostItem,
            this.PlayerVisableItem,
            this.buttonItemPlayerFaceMotion,
            this.buttonItemPlayerLookAt,
            this.PlayerRadioTransItem});
            resources.ApplyResources(this.PlayerPopup, "PlayerPopup");
            this.PlayerPopup.Click += new System.EventHandler(this.PlayerPopup_Click);
            // 
            // PlayerAniItem
            // 
            this.PlayerAniItem.Command = this.PopupCommand;
            resources.ApplyResources(this.PlayerAniItem, "PlayerAniItem");
            this.PlayerAniItem.ImagePaddingHorizontal = 8;
            this.PlayerAniItem.Name = "PlayerAniItem";
            // 
            // PlayerTransItem
            // 
            this.PlayerTransItem.Command = this.PopupCommand;
            resources.ApplyResources(this.PlayerTransItem, "PlayerTransItem");
            this.PlayerTransItem.ImagePaddingHorizontal = 8;
            this.PlayerTransItem.Name = "PlayerTransItem";
            // 
            // PlayerTrackItem
            // 
            this.PlayerTrackItem.Command = this.PopupCommand;
            resources.ApplyResources(this.PlayerTrackItem, "PlayerTrackItem");
            this.PlayerTrackItem.ImagePaddingHorizontal = 8;
            this.PlayerTrackItem.Name = "PlayerTrackItem";
            // 
            // PlayerBindItem
            // 
            this.PlayerBindItem.Command = this.PopupCommand;
            resources.ApplyResources(this.PlayerBindItem, "PlayerBindItem");
            this.PlayerBindItem.ImagePaddingHorizontal = 8;
            this.PlayerBindItem.Name = "PlayerBindItem";
            // 
            // PlayerGhostItem
            // 
            this.PlayerGhostItem.Command = this.PopupCommand;
            resources.ApplyResources(this.PlayerGhostItem, "PlayerGhostItem");
            this.PlayerGhostItem.ImagePaddingHorizontal = 8;
            this.PlayerGhostItem.Name = "PlayerGhostItem";
            // 
            // PlayerVisableItem
            // 
            this.PlayerVisableItem.Command = this.PopupCommand;
            resources.ApplyResources(this.PlayerVisableItem, "PlayerVisableItem");
            this.PlayerVisableItem.ImagePaddingHorizontal = 8;
            this.PlayerVisableItem.Name = "PlayerVisableItem";
            // 
            // buttonItemPlayerFaceMotion
            // 
            this.buttonItemPlayerFaceMotion.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemPlayerFaceMotion, "buttonItemPlayerFaceMotion");
            this.buttonItemPlayerFaceMotion.ImagePaddingHorizontal = 8;
            this.buttonItemPlayerFaceMotion.Name = "buttonItemPlayerFaceMotion";
            // 
            // buttonItemPlayerLookAt
            // 
            this.buttonItemPlayerLookAt.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemPlayerLookAt, "buttonItemPlayerLookAt");
            this.buttonItemPlayerLookAt.ImagePaddingHorizontal = 8;
            this.buttonItemPlayerLookAt.Name = "buttonItemPlayerLookAt";
            // 
            // PlayerRadioTransItem
            // 
            this.PlayerRadioTransItem.Command = this.PopupCommand;
            resources.ApplyResources(this.PlayerRadioTransItem, "PlayerRadioTransItem");
            this.PlayerRadioTransItem.ImagePaddingHorizontal = 8;
            this.PlayerRadioTransItem.Name = "PlayerRadioTransItem";
            // 
            // GroupPopup
            // 
            this.GroupPopup.AutoExpandOnClick = true;
            this.GroupPopup.ImagePaddingHorizontal = 8;
            this.GroupPopup.Name = "GroupPopup";
            this.GroupPopup.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.GroupTrackItem,
            this.GroupVisableItem,
            this.buttonItemGroupKeyTrack,
            this.buttonItemGroupRadioKeyTrack});
            resources.ApplyResources(this.GroupPopup, "GroupPopup");
            // 
            // GroupTrackItem
            // 
            this.GroupTrackItem.Command = this.PopupCommand;
            resources.ApplyResources(this.GroupTrackItem, "GroupTrackItem");
            this.GroupTrackItem.ImagePaddingHorizontal = 8;
            this.GroupTrackItem.Name = "GroupTrackItem";
            // 
            // GroupVisableItem
            // 
            this.GroupVisableItem.Command = this.PopupCommand;
            resources.ApplyResources(this.GroupVisableItem, "GroupVisableItem");
            this.GroupVisableItem.ImagePaddingHorizontal = 8;
            this.GroupVisableItem.Name = "GroupVisableItem";
            // 
            // buttonItemGroupKeyTrack
            // 
            this.buttonItemGroupKeyTrack.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemGroupKeyTrack, "buttonItemGroupKeyTrack");
            this.buttonItemGroupKeyTrack.ImagePaddingHorizontal = 8;
            this.buttonItemGroupKeyTrack.Name = "buttonItemGroupKeyTrack";
            // 
            // buttonItemGroupRadioKeyTrack
            // 
            this.buttonItemGroupRadioKeyTrack.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemGroupRadioKeyTrack, "buttonItemGroupRadioKeyTrack");
            this.buttonItemGroupRadioKeyTrack.ImagePaddingHorizontal = 8;
            this.buttonItemGroupRadioKeyTrack.Name = "buttonItemGroupRadioKeyTrack";
            // 
            // PointLightPopup
            // 
            this.PointLightPopup.AutoExpandOnClick = true;
            this.PointLightPopup.ImagePaddingHorizontal = 8;
            this.PointLightPopup.Name = "PointLightPopup";
            this.PointLightPopup.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemPointLight,
            this.buttonItemPointLightKeyTrack,
            this.buttonItemPointLightRadioKeyTrack,
            this.buttonItem_BindTo});
            resources.ApplyResources(this.PointLightPopup, "PointLightPopup");
            // 
            // buttonItemPointLight
            // 
            this.buttonItemPointLight.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemPointLight, "buttonItemPointLight");
            this.buttonItemPointLight.ImagePaddingHorizontal = 8;
            this.buttonItemPointLight.Name = "buttonItemPointLight";
            // 
            // buttonItemPointLightKeyTrack
            // 
            this.buttonItemPointLightKeyTrack.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemPointLightKeyTrack, "buttonItemPointLightKeyTrack");
            this.buttonItemPointLightKeyTrack.ImagePaddingHorizontal = 8;
            this.buttonItemPointLightKeyTrack.Name = "buttonItemPointLightKeyTrack";
            // 
            // buttonItemPointLightRadioKeyTrack
            // 
            this.buttonItemPointLightRadioKeyTrack.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemPointLightRadioKeyTrack, "buttonItemPointLightRadioKeyTrack");
            this.buttonItemPointLightRadioKeyTrack.ImagePaddingHorizontal = 8;
            this.buttonItemPointLightRadioKeyTrack.Name = "buttonItemPointLightRadioKeyTrack";
            // 
            // buttonItem_BindTo
            // 
            this.buttonItem_BindTo.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItem_BindTo, "buttonItem_BindTo");
            this.buttonItem_BindTo.ImagePaddingHorizontal = 8;
            this.buttonItem_BindTo.Name = "buttonItem_BindTo";
            // 
            // MaterialPopup
            // 
            this.MaterialPopup.ImagePaddingHorizontal = 8;
            this.MaterialPopup.Name = "MaterialPopup";
            this.MaterialPopup.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemMtl,
            this.buttonItemMatTex});
            resources.ApplyResources(this.MaterialPopup, "MaterialPopup");
            // 
            // buttonItemMtl
            // 
            this.buttonItemMtl.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemMtl, "buttonItemMtl");
            this.buttonItemMtl.ImagePaddingHorizontal = 8;
            this.buttonItemMtl.Name = "buttonItemMtl";
            // 
            // buttonItemMatTex
            // 
            this.buttonItemMatTex.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemMatTex, "buttonItemMatTex");
            this.buttonItemMatTex.ImagePaddingHorizontal = 8;
            this.buttonItemMatTex.Name = "buttonItemMatTex";
            // 
            // DirectionalLightPopup
            // 
            this.DirectionalLightPopup.AutoExpandOnClick = true;
            this.DirectionalLightPopup.ImagePaddingHorizontal = 8;
            this.DirectionalLightPopup.Name = "DirectionalLightPopup";
            this.DirectionalLightPopup.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemDirectionalLight,
            this.buttonItemDirectionalLightKeyTrack,
            this.buttonItemDirectionalLightRadioKeyTrack});
            resources.ApplyResources(this.DirectionalLightPopup, "DirectionalLightPopup");
            // 
            // buttonItemDirectionalLight
            // 
            this.buttonItemDirectionalLight.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemDirectionalLight, "buttonItemDirectionalLight");
            this.buttonItemDirectionalLight.ImagePaddingHorizontal = 8;
            this.buttonItemDirectionalLight.Name = "buttonItemDirectionalLight";
            // 
            // buttonItemDirectionalLightKeyTrack
            // 
            this.buttonItemDirectionalLightKeyTrack.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemDirectionalLightKeyTrack, "buttonItemDirectionalLightKeyTrack");
            this.buttonItemDirectionalLightKeyTrack.ImagePaddingHorizontal = 8;
            this.buttonItemDirectionalLightKeyTrack.Name = "buttonItemDirectionalLightKeyTrack";
            // 
            // buttonItemDirectionalLightRadioKeyTrack
            // 
            this.buttonItemDirectionalLightRadioKeyTrack.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemDirectionalLightRadioKeyTrack, "buttonItemDirectionalLightRadioKeyTrack");
            this.buttonItemDirectionalLightRadioKeyTrack.ImagePaddingHorizontal = 8;
            this.buttonItemDirectionalLightRadioKeyTrack.Name = "buttonItemDirectionalLightRadioKeyTrack";
            // 
            // SpotLightPopup
            // 
            this.SpotLightPopup.AutoExpandOnClick = true;
            this.SpotLightPopup.ImagePaddingHorizontal = 8;
            this.SpotLightPopup.Name = "SpotLightPopup";
            this.SpotLightPopup.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem2,
            this.buttonItem3,
            this.buttonItem4});
            resources.ApplyResources(this.SpotLightPopup, "SpotLightPopup");
            // 
            // buttonItem2
            // 
            this.buttonItem2.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItem2, "buttonItem2");
            this.buttonItem2.ImagePaddingHorizontal = 8;
            this.buttonItem2.Name = "buttonItem2";
            // 
            // buttonItem3
            // 
            this.buttonItem3.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItem3, "buttonItem3");
            this.buttonItem3.ImagePaddingHorizontal = 8;
            this.buttonItem3.Name = "buttonItem3";
            // 
            // buttonItem4
            // 
            this.buttonItem4.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItem4, "buttonItem4");
            this.buttonItem4.ImagePaddingHorizontal = 8;
            this.buttonItem4.Name = "buttonItem4";
            // 
            // bar2
            // 
            this.bar2.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar2.ColorScheme.BarBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar2.ColorScheme.BarBackground2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar2.ColorScheme.BarCaptionBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar2.ColorScheme.BarCaptionBackground2 = System.Drawing.Color.FromArgb(27, 27, 27);
            this.bar2.ColorScheme.BarCaptionInactiveBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar2.ColorScheme.BarCaptionInactiveBackground2 = System.Drawing.Color.FromArgb(27, 27, 27);
            this.bar2.ColorScheme.BarCaptionInactiveText = System.Drawing.Color.FromArgb(192, 192, 192);
            this.bar2.ColorScheme.BarDockedBorder = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.bar2.ColorScheme.BarFloatingBorder = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.bar2.ColorScheme.BarPopupBackground = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.bar2.ColorScheme.BarPopupBorder = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.bar2.ColorScheme.BarStripeColor = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.bar2.ColorScheme.DockSiteBackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar2.ColorScheme.DockSiteBackColor2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar2.ColorScheme.ExplorerBarBackground = System.Drawing.Color.FromArgb(22, 22, 22);
            this.bar2.ColorScheme.ExplorerBarBackground2 = System.Drawing.Color.FromArgb(22, 22, 22);
            this.bar2.ColorScheme.ItemBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar2.ColorScheme.ItemBackground2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar2.ColorScheme.ItemCheckedBackground = System.Drawing.Color.FromArgb(113, 113, 113);
            this.bar2.ColorScheme.ItemCheckedBackground2 = System.Drawing.Color.FromArgb(84, 84, 84);
            this.bar2.ColorScheme.ItemCheckedBorder = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar2.ColorScheme.ItemCheckedText = System.Drawing.Color.FromArgb(255, 255, 255);
            this.bar2.ColorScheme.ItemDesignTimeBorder = System.Drawing.Color.FromArgb(22, 22, 22);
            this.bar2.ColorScheme.ItemHotBackground = System.Drawing.Color.FromArgb(113, 113, 113);
            this.bar2.ColorScheme.ItemHotBackground2 = System.Drawing.Color.FromArgb(84, 84, 84);
            this.bar2.ColorScheme.ItemHotBorder = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar2.ColorScheme.ItemHotText = System.Drawing.Color.FromArgb(255, 255, 255);
            this.bar2.ColorScheme.ItemPressedBackground = System.Drawing.Color.FromArgb(45, 45, 45);
            this.bar2.ColorScheme.ItemPressedBackground2 = System.Drawing.Color.FromArgb(28, 28, 28);
            this.bar2.ColorScheme.ItemPressedBorder = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar2.ColorScheme.ItemPressedText = System.Drawing.Color.FromArgb(255, 255, 255);
            this.bar2.ColorScheme.ItemSeparator = System.Drawing.Color.FromArgb(52, 52, 52);
            this.bar2.ColorScheme.ItemText = System.Drawing.Color.FromArgb(220, 220, 220);
            this.bar2.ColorScheme.MenuBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar2.ColorScheme.MenuBackground2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar2.ColorScheme.MenuBarBackground = System.Drawing.Color.FromArgb(0, 0, 0, 0);
            this.bar2.ColorScheme.MenuBorder = System.Drawing.Color.FromArgb(22, 22, 22);
            this.bar2.ColorScheme.MenuSide = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar2.ColorScheme.MenuSide2 = System.Drawing.Color.FromArgb(27, 27, 27);
            this.bar2.ColorScheme.PanelBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar2.ColorScheme.PanelBackground2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.bar2.ColorScheme.PanelBorder = System.Drawing.Color.FromArgb(22, 22, 22);
            this.bar2.ColorScheme.PanelText = System.Drawing.Color.FromArgb(192, 192, 192);
            resources.ApplyResources(this.bar2, "bar2");
            this.bar2.DockSide = DevComponents.DotNetBar.eDockSide.Document;
            this.bar2.Images = this.imageList1;
            this.bar2.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer1,
            this.itemContainer2,
            this.itemContainerFrameKey,
            this.itemContainerRangePlay});
            this.bar2.Name = "bar2";
            this.bar2.RoundCorners = false;
            this.bar2.SingleLineColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.bar2.Stretch = true;
            this.bar2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.bar2.TabStop = false;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "ToolBar4_1_curveEditor_24.png");
            this.imageList1.Images.SetKeyName(1, "curve_3.png");
            this.imageList1.Images.SetKeyName(2, "ToolBar4_4_play_24.png");
            this.imageList1.Images.SetKeyName(3, "ToolBar4_5_pause_24.png");
            this.imageList1.Images.SetKeyName(4, "curve_fit.png");
            this.imageList1.Images.SetKeyName(5, "ToolBar4_6_stop.png");
            this.imageList1.Images.SetKeyName(6, "curve_recording.png");
            this.imageList1.Images.SetKeyName(7, "ToolBar4_3_groupEditor_24.png");
            this.imageList1.Images.SetKeyName(8, "ToolBar4_2_timeLine_24.png");
            this.imageList1.Images.SetKeyName(9, "ToolBar4_7_loop_24.png");
            this.imageList1.Images.SetKeyName(10, "KeyPoint.png");
            this.imageList1.Images.SetKeyName(11, "timeShaft32.png");
            // 
            // itemContainer1
            // 
            this.itemContainer1.MinimumSize = new System.Drawing.Size(140, 0);
            this.itemContainer1.Name = "itemContainer1";
            this.itemContainer1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemCurve,
            this.buttonItem_BackToRoot,
            this.buttonItem_ShowElementhierarchy});
            // 
            // buttonItemCurve
            // 
            this.buttonItemCurve.ImageIndex = 0;
            this.buttonItemCurve.ImagePaddingHorizontal = 8;
            this.buttonItemCurve.Name = "buttonItemCurve";
            resources.ApplyResources(this.buttonItemCurve, "buttonItemCurve");
            this.buttonItemCurve.Click += new System.EventHandler(this.buttonItemCurve_Click);
            // 
            // buttonItem_BackToRoot
            // 
            this.buttonItem_BackToRoot.ImageIndex = 8;
            this.buttonItem_BackToRoot.ImagePaddingHorizontal = 8;
            this.buttonItem_BackToRoot.Name = "buttonItem_BackToRoot";
            resources.ApplyResources(this.buttonItem_BackToRoot, "buttonItem_BackToRoot");
            this.buttonItem_BackToRoot.Click += new System.EventHandler(this.buttonItem_BackToRoot_Click);
            // 
            // buttonItem_ShowElementhierarchy
            // 
            this.buttonItem_ShowElementhierarchy.ImageIndex = 7;
            this.buttonItem_ShowElementhierarchy.ImagePaddingHorizontal = 8;
            this.buttonItem_ShowElementhierarchy.Name = "buttonItem_ShowElementhierarchy";
            resources.ApplyResources(this.buttonItem_ShowElementhierarchy, "buttonItem_ShowElementhierarchy");
            this.buttonItem_ShowElementhierarchy.Click += new System.EventHandler(this.buttonItem_ShowElementhierarchy_Click);
            // 
            // itemContainer2
            // 
            this.itemContainer2.MinimumSize = new System.Drawing.Size(210, 0);
            this.itemContainer2.Name = "itemContainer2";
            this.itemContainer2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemPlay,
            this.buttonItemReSet,
            this.checkBoxItemLoop,
            this.labelItem1,
            this.textBoxItemPlaySpeed});
            // 
            // buttonItemPlay
            // 
            this.buttonItemPlay.ImageIndex = 2;
            this.buttonItemPlay.ImagePaddingHorizontal = 8;
            this.buttonItemPlay.Name = "buttonItemPlay";
            resources.ApplyResources(this.buttonItemPlay, "buttonItemPlay");
            this.buttonItemPlay.Click += new System.EventHandler(this.buttonItemPlay_Click);
            // 
            // buttonItemReSet
            // 
            this.buttonItemReSet.ImageIndex = 5;
            this.buttonItemReSet.ImagePaddingHorizontal = 8;
            this.buttonItemReSet.Name = "buttonItemReSet";
            resources.ApplyResources(this.buttonItemReSet, "buttonItemReSet");
            this.buttonItemReSet.Click += new System.EventHandler(this.buttonItemReSet_Click);
            // 
            // checkBoxItemLoop
            // 
            this.checkBoxItemLoop.ImageIndex = 9;
            this.checkBoxItemLoop.ImagePaddingHorizontal = 8;
            this.checkBoxItemLoop.Name = "checkBoxItemLoop";
            resources.ApplyResources(this.checkBoxItemLoop, "checkBoxItemLoop");
            this.checkBoxItemLoop.Click += new System.EventHandler(this.checkBoxItemLoop_Click);
            // 
            // labelItem1
            // 
            this.labelItem1.ForeColor = System.Drawing.Color.White;
            this.labelItem1.Name = "labelItem1";
            resources.ApplyResources(this.labelItem1, "labelItem1");
            // 
            // textBoxItemPlaySpeed
            // 
            this.textBoxItemPlaySpeed.ControlText = "1.0";
            this.textBoxItemPlaySpeed.Name = "textBoxItemPlaySpeed";
            this.textBoxItemPlaySpeed.TextBoxWidth = 32;
            this.textBoxItemPlaySpeed.WatermarkColor = System.Drawing.SystemColors.GrayText;
            this.textBoxItemPlaySpeed.InputTextChanged += new DevComponents.DotNetBar.TextBoxItem.TextChangedEventHandler(this.textBoxItemPlaySpeed_InputTextChanged);
            // 
            // itemContainerFrameKey
            // 
            this.itemContainerFrameKey.MinimumSize = new System.Drawing.Size(60, 0);
            this.itemContainerFrameKey.Name = "itemContainerFrameKey";
            this.itemContainerFrameKey.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemDisplayKey,
            this.buttonItemAutoScroll});
            // 
            // buttonItemDisplayKey
            // 
            this.buttonItemDisplayKey.ImageIndex = 10;
            this.buttonItemDisplayKey.ImagePaddingHorizontal = 8;
            this.buttonItemDisplayKey.Name = "buttonItemDisplayKey";
            resources.ApplyResources(this.buttonItemDisplayKey, "buttonItemDisplayKey");
            this.buttonItemDisplayKey.Click += new System.EventHandler(this.buttonItemDisplayKey_Click);
            // 
            // buttonItemAutoScroll
            // 
            this.buttonItemAutoScroll.ImageIndex = 11;
            this.buttonItemAutoScroll.ImagePaddingHorizontal = 8;
            this.buttonItemAutoScroll.Name = "buttonItemAutoScroll";
            resources.ApplyResources(this.buttonItemAutoScroll, "buttonItemAutoScroll");
            this.buttonItemAutoScroll.Click += new System.EventHandler(this.buttonItemAutoScroll_Click);
            // 
            // itemContainerRangePlay
            // 
            this.itemContainerRangePlay.MinimumSize = new System.Drawing.Size(280, 0);
            this.itemContainerRangePlay.Name = "itemContainerRangePlay";
            this.itemContainerRangePlay.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.checkBoxItemRangePlay,
            this.labelItem2,
            this.labelItemStartFrame,
            this.textBoxItemStartFrame,
            this.labelItemEndFrame,
            this.textBoxItemEndFrame});
            this.itemContainerRangePlay.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // checkBoxItemRangePlay
            // 
            this.checkBoxItemRangePlay.Name = "checkBoxItemRangePlay";
            this.checkBoxItemRangePlay.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.checkBoxItemRangePlay_CheckedChanged);
            // 
            // labelItem2
            // 
            this.labelItem2.ForeColor = System.Drawing.Color.White;
            this.labelItem2.Name = "labelItem2";
            this.labelItem2.Stretch = true;
            resources.ApplyResources(this.labelItem2, "labelItem2");
            // 
            // labelItemStartFrame
            // 
            this.labelItemStartFrame.Enabled = false;
            this.labelItemStartFrame.ForeColor = System.Drawing.Color.White;
            this.labelItemStartFrame.Name = "labelItemStartFrame";
            this.labelItemStartFrame.SingleLineColor = System.Drawing.SystemColors.ControlDarkDark;
            resources.ApplyResources(this.labelItemStartFrame, "labelItemStartFrame");
            // 
            // textBoxItemStartFrame
            // 
            resources.ApplyResources(this.textBoxItemStartFrame, "textBoxItemStartFrame");
            this.textBoxItemStartFrame.Enabled = false;
            this.textBoxItemStartFrame.Name = "textBoxItemStartFrame";
            this.textBoxItemStartFrame.TextBoxWidth = 30;
            this.textBoxItemStartFrame.WatermarkColor = System.Drawing.SystemColors.GrayText;
            this.textBoxItemStartFrame.LostFocus += new System.EventHandler(this.textBoxItemStartFrame_LostFocus);
            // 
            // labelItemEndFrame
            // 
            this.labelItemEndFrame.Enabled = false;
            this.labelItemEndFrame.ForeColor = System.Drawing.Color.White;
            this.labelItemEndFrame.Name = "labelItemEndFrame";
            resources.ApplyResources(this.labelItemEndFrame, "labelItemEndFrame");
            // 
            // textBoxItemEndFrame
            // 
            resources.ApplyResources(this.textBoxItemEndFrame, "textBoxItemEndFrame");
            this.textBoxItemEndFrame.Enabled = false;
            this.textBoxItemEndFrame.Name = "textBoxItemEndFrame";
            this.textBoxItemEndFrame.TextBoxWidth = 30;
            this.textBoxItemEndFrame.WatermarkColor = System.Drawing.SystemColors.GrayText;
            this.textBoxItemEndFrame.LostFocus += new System.EventHandler(this.textBoxItemEndFrame_LostFocus);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panel1.Controls.Add(this.splitContainer1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.splitter1.Cursor = System.Windows.Forms.Cursors.HSplit;
            resources.ApplyResources(this.splitter1, "splitter1");
            this.splitter1.Name = "splitter1";
            this.splitter1.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // buttonItem_ActorEnvLight
            // 
            this.buttonItem_ActorEnvLight.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItem_ActorEnvLight, "buttonItem_ActorEnvLight");
            this.buttonItem_ActorEnvLight.ImagePaddingHorizontal = 8;
            this.buttonItem_ActorEnvLight.Name = "buttonItem_ActorEnvLight";
            // 
            // AinmationControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel2);
            this.Name = "AinmationControl";
            this.SizeChanged += new System.EventHandler(this.AinmationControl_SizeChanged);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            this.groupPanel1.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar2)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.Bar bar2;
        private DevComponents.DotNetBar.ButtonItem buttonItemCurve;
        private DevComponents.DotNetBar.ButtonItem buttonItemAll;
        private DevComponents.DotNetBar.ButtonItem buttonItemCamera;
        private DevComponents.DotNetBar.ButtonItem buttonItemActor;
        private DevComponents.DotNetBar.ButtonItem buttonItemNullObj;
        private System.Windows.Forms.ImageList imageList1;
        private DevComponents.DotNetBar.ItemContainer itemContainer1;
        private DevComponents.DotNetBar.ItemContainer itemContainer2;
        private DevComponents.DotNetBar.ButtonItem buttonItemPlay;
        private SequenceManageWinFormControlLib.SequenceManageControl sequenceManageControl1;
        private DevComponents.DotNetBar.ContextMenuBar contextMenuBar1;
        private DevComponents.DotNetBar.ButtonItem CameraPopup;
        private DevComponents.DotNetBar.ButtonItem CameraTransformItem;
        private DevComponents.DotNetBar.ButtonItem buttonItemCameraPers;
        private DevComponents.DotNetBar.ButtonItem CameraTrackItem;
        private DevComponents.DotNetBar.ButtonItem CLKItem;
        private DevComponents.DotNetBar.ButtonItem ActorPopup;
        private DevComponents.DotNetBar.ButtonItem ActorAnimationItem;
        private DevComponents.DotNetBar.ButtonItem ActorTrackItem;
        private DevComponents.DotNetBar.ButtonItem ScriptItem;
        private DevComponents.DotNetBar.ButtonItem BindItem;
        private DevComponents.DotNetBar.ButtonItem buttonItemKeyTrack;
        private DevComponents.DotNetBar.ButtonItem GlobalObjectPopup;
        private DevComponents.DotNetBar.ButtonItem AddSfxItem;
        private DevComponents.DotNetBar.ButtonItem AddPostRenderItem;
        private DevComponents.DotNetBar.ButtonItem AddTrackBlur;
        private DevComponents.DotNetBar.Command PopupCommand;
        private DevComponents.DotNetBar.ButtonItem DirectorPopup;
        private DevComponents.DotNetBar.ButtonItem CameraActive;
        private DevComponents.DotNetBar.ButtonItem buttonItemDire;
        private DevComponents.DotNetBar.ButtonItem buttonItemMusic;
        private DevComponents.DotNetBar.ButtonItem buttonItemIKFK;
        private DevComponents.DotNetBar.ButtonItem buttonItemFaceMotion;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.ButtonItem buttonItemSubTitles;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private DevComponents.DotNetBar.ButtonItem buttonItemReSet;
        private DevComponents.DotNetBar.ButtonItem buttonItemDynamicWeather;
        private DevComponents.DotNetBar.ButtonItem buttonItem_Visible;
        private DevComponents.DotNetBar.ButtonItem PlayerPopup;
        private DevComponents.DotNetBar.ButtonItem PlayerTrackItem;
        private DevComponents.DotNetBar.ButtonItem PlayerTransItem;
        private DevComponents.DotNetBar.ButtonItem PlayerBindItem;
        private DevComponents.DotNetBar.ButtonItem PlayerVisableItem;
        private DevComponents.DotNetBar.ButtonItem PlayerAniItem;
        private DevComponents.DotNetBar.ButtonItem buttonItem_Light;
        private DevComponents.DotNetBar.ButtonItem GhostItem;
        private DevComponents.DotNetBar.ButtonItem buttonItemSelected;
        private DevComponents.DotNetBar.TextBoxItem textBoxItemPlaySpeed;
        private DevComponents.DotNetBar.LabelItem labelItem1;
        private DevComponents.DotNetBar.ButtonItem PlayerGhostItem;
        private DevComponents.DotNetBar.ButtonItem buttonItemPlayerFaceMotion;
        private DevComponents.DotNetBar.ButtonItem buttonItem_Follow;
        private DevComponents.DotNetBar.ButtonItem buttonItemCustom;
        private DevComponents.DotNetBar.ButtonItem buttonItemGroupScript;
        private DevComponents.DotNetBar.ButtonItem buttonItemAlphaScript;
        private DevComponents.DotNetBar.ButtonItem buttonItem_FarMountain;
        private DevComponents.DotNetBar.ButtonItem buttonItem_Cloud;
        private DevComponents.DotNetBar.ButtonItem buttonItem_Fog;
        private DevComponents.DotNetBar.ButtonItem buttonItem_SkyBox;
        private DevComponents.DotNetBar.ButtonItem buttonItem_LeansFlareSun;
        private DevComponents.DotNetBar.ButtonItem buttonItem_LeansFlare_Moon;
        private DevComponents.DotNetBar.ButtonItem buttonItem_PDCameraTrack;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Splitter splitter1;
        private DevComponents.DotNetBar.ButtonItem GroupPopup;
        private DevComponents.DotNetBar.ButtonItem buttonItemGroupKeyTrack;
        private DevComponents.DotNetBar.ButtonItem buttonItem_ShowElementhierarchy;
        private DevComponents.DotNetBar.ButtonItem buttonItem_BackToRoot;
        private DevComponents.DotNetBar.ButtonItem GroupTrackItem;
        private DevComponents.DotNetBar.ButtonItem buttonItem_CameraRoll;
        private DevComponents.DotNetBar.ButtonItem buttonItem_Transition;
        private DevComponents.DotNetBar.ButtonItem checkBoxItemLoop;
        private DevComponents.DotNetBar.ButtonItem SplitAniItem;
        private DevComponents.DotNetBar.ButtonItem PointLightPopup;
        private DevComponents.DotNetBar.ButtonItem buttonItemPointLightKeyTrack;
        private DevComponents.DotNetBar.ButtonItem buttonItemPointLight;
        private DevComponents.DotNetBar.ButtonItem buttonItemDisplayKey;
        private DevComponents.DotNetBar.ButtonItem GroupVisableItem;
        private DevComponents.DotNetBar.ItemContainer itemContainerRangePlay;
        private DevComponents.DotNetBar.CheckBoxItem checkBoxItemRangePlay;
        private DevComponents.DotNetBar.LabelItem labelItemStartFrame;
        private DevComponents.DotNetBar.TextBoxItem textBoxItemStartFrame;
        private DevComponents.DotNetBar.LabelItem labelItemEndFrame;
        private DevComponents.DotNetBar.TextBoxItem textBoxItemEndFrame;
        private DevComponents.DotNetBar.LabelItem labelItem2;
        private DevComponents.DotNetBar.ItemContainer itemContainerFrameKey;
        private DevComponents.DotNetBar.ButtonItem buttonItem_Dof;
        private DevComponents.DotNetBar.ButtonItem buttonItemEnviromentSystem;
        private DevComponents.DotNetBar.ButtonItem buttonItemPostEffect;
        private DevComponents.DotNetBar.ButtonItem buttonItemBloomEffect;
        private DevComponents.DotNetBar.ButtonItem buttonGodRay;
        private DevComponents.DotNetBar.ButtonItem buttonHDR;
        private DevComponents.DotNetBar.ButtonItem buttonItemGlobalKeyTrack;
        private DevComponents.DotNetBar.ButtonItem buttonItemGlobalTrack;
        private DevComponents.DotNetBar.ButtonItem buttonItemScreenSFX;
        private DevComponents.DotNetBar.ButtonItem buttonItemCallBack;
        private DevComponents.DotNetBar.ButtonItem buttonItemFaceLiftAnimation;
        private DevComponents.DotNetBar.ButtonItem MaterialPopup;
        private DevComponents.DotNetBar.ButtonItem buttonItemMtl;
        private DevComponents.DotNetBar.ButtonItem ActorMtlItem;
        private DevComponents.DotNetBar.ButtonItem buttonItemMtlValue;
        private DevComponents.DotNetBar.ButtonItem buttonItemMtlTex;
        private DevComponents.DotNetBar.ButtonItem buttonItemMatTex;
        private DevComponents.DotNetBar.ButtonItem buttonItem_CameraBind;
        private DevComponents.DotNetBar.ButtonItem buttonItemPlayerLookAt;
        private DevComponents.DotNetBar.ButtonItem buttonItemActorLookAt;
        private DevComponents.DotNetBar.ButtonItem buttonItemRadioKeyTrack;
        private System.Windows.Forms.Panel panel2;
        private DevComponents.DotNetBar.ButtonItem CameraRadioTransformItem;
        private DevComponents.DotNetBar.ButtonItem PlayerRadioTransItem;
        private DevComponents.DotNetBar.ButtonItem buttonItemGroupRadioKeyTrack;
        private DevComponents.DotNetBar.ButtonItem buttonItemPointLightRadioKeyTrack;
        private DevComponents.DotNetBar.ButtonItem buttonItemGlobalRadioKeyTrack;
        private DevComponents.DotNetBar.ButtonItem SpotLightPopup;
        private DevComponents.DotNetBar.ButtonItem buttonItem2;
        private DevComponents.DotNetBar.ButtonItem buttonItem3;
        private DevComponents.DotNetBar.ButtonItem buttonItem4;
        private DevComponents.DotNetBar.ButtonItem DirectionalLightPopup;
        private DevComponents.DotNetBar.ButtonItem buttonItemDirectionalLight;
        private DevComponents.DotNetBar.ButtonItem buttonItemDirectionalLightKeyTrack;
        private DevComponents.DotNetBar.ButtonItem buttonItemDirectionalLightRadioKeyTrack;
        private DevComponents.DotNetBar.ButtonItem FreezeAniItem;
        private DevComponents.DotNetBar.ButtonItem buttonItemBindforCamera;
        private DevComponents.DotNetBar.ButtonItem buttonItem_BindTo;
        private DevComponents.DotNetBar.ButtonItem buttonItemEnvDirectionalLight;
        private DevComponents.DotNetBar.ButtonItem buttonItemSeasonTime;
        private DevComponents.DotNetBar.ButtonItem buttonRCEffect;
        private DevComponents.DotNetBar.ButtonItem buttonItemAutoScroll;
        private DevComponents.DotNetBar.ButtonItem buttonItem_wind;
        private DevComponents.DotNetBar.ButtonItem buttonItemNearPlane;
        private DevComponents.DotNetBar.ButtonItem buttonItem_ActorEnvLight;
    }
}
