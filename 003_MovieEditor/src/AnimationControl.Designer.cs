namespace MovieEditor
{
    partial class AnimationControl
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnimationControl));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.sequenceManageControl1 = new SequenceManageWinFormControlLib.SequenceManageControl();
            this.contextMenuStrip_Tag = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_AssignTag = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_ClearTag = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItem_TagDisplay = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_AddTag = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_RemoveTag = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItem_Freeze = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Melt = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItem_Hide = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Show = new System.Windows.Forms.ToolStripMenuItem();
            this.bar_AniGroup = new DevComponents.DotNetBar.Bar();
            this.buttonItemAll = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemCamera = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemActor = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemNullObj = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemDire = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemSelected = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemLight = new DevComponents.DotNetBar.ButtonItem();
            this.textBoxItem_FindText = new DevComponents.DotNetBar.TextBoxItem();
            this.buttonItem_find = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_ClearFindText = new DevComponents.DotNetBar.ButtonItem();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.panelEx_Sequence = new DevComponents.DotNetBar.PanelEx();
            this.contextMenuBar1 = new DevComponents.DotNetBar.ContextMenuBar();
            this.CameraPopup = new DevComponents.DotNetBar.ButtonItem();
            this.CameraTransformItem = new DevComponents.DotNetBar.ButtonItem();
            this.PopupCommand = new DevComponents.DotNetBar.Command(this.components);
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
            this.buttonItem_KeyTrack = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_FarPlane = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_CameraScript = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_FacialAround = new DevComponents.DotNetBar.ButtonItem();
            this.ActorPopup = new DevComponents.DotNetBar.ButtonItem();
            this.FreezeAniItem = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemKeyTrack = new DevComponents.DotNetBar.ButtonItem();
            this.ActorAnimationItem = new DevComponents.DotNetBar.ButtonItem();
            this.SplitAniItem_top = new DevComponents.DotNetBar.ButtonItem();
            this.SplitAniItem_bottom = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemIKFK = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemFace = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemFaceLiftAnimation = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_MetaFaceAnimation = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_MoveMent = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemAutoMove = new DevComponents.DotNetBar.ButtonItem();
            this.ActorTrackItem = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemRadioKeyTrack = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_Animation = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemFaceMotion = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemActorLookAt = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemActorFullBodyIK = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_AllBind = new DevComponents.DotNetBar.ButtonItem();
            this.BindItem = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_ActorBindTo = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemSFCChannel = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_Visible = new DevComponents.DotNetBar.ButtonItem();
            this.GhostItem = new DevComponents.DotNetBar.ButtonItem();
            this.ActorMtlItem = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemMtlValue = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemMtlTex = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_SubsetVisible = new DevComponents.DotNetBar.ButtonItem();
            this.ScriptItem = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_Follow = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemGroupScript = new DevComponents.DotNetBar.ButtonItem();
            this.SimpleScriptCommand = new DevComponents.DotNetBar.Command(this.components);
            this.buttonItemAlphaScript = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemAutoMoveScript = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_AutoRotateScript = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_ActorScriptMarkTeleport = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemCustom = new DevComponents.DotNetBar.ButtonItem();
            this.GlobalObjectPopup = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemGlobalKeyTrack = new DevComponents.DotNetBar.ButtonItem();
            this.AddSfxItem = new DevComponents.DotNetBar.ButtonItem();
            this.AddPostRenderItem = new DevComponents.DotNetBar.ButtonItem();
            this.AddTrackBlur = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemGlobalTrack = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemGlobalRadioKeyTrack = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_GlobalObjScript = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_GlobalObjScriptOpacity = new DevComponents.DotNetBar.ButtonItem();
            this.GlobalVisible = new DevComponents.DotNetBar.ButtonItem();
            this.DirectorPopup = new DevComponents.DotNetBar.ButtonItem();
            this.CameraActive = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemSubTitles = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemMusic = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemWwiseEvent = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemWwiseState = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_WwiseSubtitle = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_Transition = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemScreenSFX = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemScreenSFXQTE = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemSubTitlesQTE = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemQTEResponsePlaySpeed = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemCallBack = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemEnviromentSystem = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_Light = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemSunMoonState = new DevComponents.DotNetBar.ButtonItem();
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
            this.buttonItem_ActorEnvLight = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_AutoStarTrails = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_FogVolume = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_TrueSky = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_ILV = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemPostEffect = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemBloomEffect = new DevComponents.DotNetBar.ButtonItem();
            this.buttonGodRay = new DevComponents.DotNetBar.ButtonItem();
            this.buttonHDR = new DevComponents.DotNetBar.ButtonItem();
            this.buttonRCEffect = new DevComponents.DotNetBar.ButtonItem();
            this.buttonRCEffect_DOF = new DevComponents.DotNetBar.ButtonItem();
            this.buttonRCEffect_DayNightCircle = new DevComponents.DotNetBar.ButtonItem();
            this.buttonRCEffect_ColorTuner = new DevComponents.DotNetBar.ButtonItem();
            this.buttonRCEffect_UnderWater = new DevComponents.DotNetBar.ButtonItem();
            this.buttonRCEffect_UserCustom = new DevComponents.DotNetBar.ButtonItem();
            this.buttonRCEffect_GlobalIllumination = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_Filter = new DevComponents.DotNetBar.ButtonItem();
            this.MoviePlaySpeed = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemRainMaterial = new DevComponents.DotNetBar.ButtonItem();
            this.PlayerPopup = new DevComponents.DotNetBar.ButtonItem();
            this.PlayerAniItem = new DevComponents.DotNetBar.ButtonItem();
            this.PlayerTransItem = new DevComponents.DotNetBar.ButtonItem();
            this.PlayerTrackItem = new DevComponents.DotNetBar.ButtonItem();
            this.PlayerBindItem = new DevComponents.DotNetBar.ButtonItem();
            this.PlayerGhostItem = new DevComponents.DotNetBar.ButtonItem();
            this.PlayerVisableItem = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemPlayerFaceMotion = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemPlayerLookAt = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemPlayerFullBodyIK = new DevComponents.DotNetBar.ButtonItem();
            this.PlayerRadioTransItem = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_PlayerScript = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_PlayerScriptMarkTeleport = new DevComponents.DotNetBar.ButtonItem();
            this.GroupPopup = new DevComponents.DotNetBar.ButtonItem();
            this.GroupTrackItem = new DevComponents.DotNetBar.ButtonItem();
            this.GroupVisableItem = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemGroupKeyTrack = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemGroupRadioKeyTrack = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_GroupBindTo = new DevComponents.DotNetBar.ButtonItem();
            this.GroupScript = new DevComponents.DotNetBar.ButtonItem();
            this.GroupScript_AutoMove = new DevComponents.DotNetBar.ButtonItem();
            this.GroupScript_AutoRotate = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_GroupAlpha = new DevComponents.DotNetBar.ButtonItem();
            this.PointLightPopup = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemPointLight = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemPointLightKeyTrack = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemPointLightRadioKeyTrack = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_BindTo = new DevComponents.DotNetBar.ButtonItem();
            this.PointLightVisibleItem = new DevComponents.DotNetBar.ButtonItem();
            this.MaterialPopup = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemMtl = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemMatTex = new DevComponents.DotNetBar.ButtonItem();
            this.SpotLightPopup = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem2 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem3 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem4 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.SpotLightVisibleItem = new DevComponents.DotNetBar.ButtonItem();
            this.DecalPopup = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemDecalKeyTrack = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_DecalVisible = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_DecalMtlParam = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_DecalMtlTexture = new DevComponents.DotNetBar.ButtonItem();
            this.SceneNodePopup = new DevComponents.DotNetBar.ButtonItem();
            this.SceneNodeKeyTrack = new DevComponents.DotNetBar.ButtonItem();
            this.SceneNodeTrack = new DevComponents.DotNetBar.ButtonItem();
            this.SceneNodeBindTo = new DevComponents.DotNetBar.ButtonItem();
            this.SceneNodeScript = new DevComponents.DotNetBar.ButtonItem();
            this.SceneNodeScript_AutoMove = new DevComponents.DotNetBar.ButtonItem();
            this.SceneNodeScript_AutoRotate = new DevComponents.DotNetBar.ButtonItem();
            this.DirectionalLightPopup = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemDirectionalLight = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemDirectionalLightKeyTrack = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemDirectionalLightRadioKeyTrack = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem7 = new DevComponents.DotNetBar.ButtonItem();
            this.DirectionalLightVisibleItem = new DevComponents.DotNetBar.ButtonItem();
            this.RectLightPopup = new DevComponents.DotNetBar.ButtonItem();
            this.buutonItem_RectLightKeyTrack = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem5 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem6 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem8 = new DevComponents.DotNetBar.ButtonItem();
            this.bar_Tool = new DevComponents.DotNetBar.Bar();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.itemContainerOtherPanel = new DevComponents.DotNetBar.ItemContainer();
            this.buttonItemCurve = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_BackToRoot = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_BackToParent = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_ShowElementhierarchy = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainerPlayControler = new DevComponents.DotNetBar.ItemContainer();
            this.buttonItemPlay = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemReSet = new DevComponents.DotNetBar.ButtonItem();
            this.checkBoxItemLoop = new DevComponents.DotNetBar.ButtonItem();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.textBoxItemPlaySpeed = new DevComponents.DotNetBar.TextBoxItem();
            this.itemContainerRangePlay = new DevComponents.DotNetBar.ItemContainer();
            this.checkBoxItemRangePlay = new DevComponents.DotNetBar.CheckBoxItem();
            this.labelItem2 = new DevComponents.DotNetBar.LabelItem();
            this.labelItemStartFrame = new DevComponents.DotNetBar.LabelItem();
            this.textBoxItemStartFrame = new DevComponents.DotNetBar.TextBoxItem();
            this.labelItemEndFrame = new DevComponents.DotNetBar.LabelItem();
            this.textBoxItemEndFrame = new DevComponents.DotNetBar.TextBoxItem();
            this.itemContainerFrameKey = new DevComponents.DotNetBar.ItemContainer();
            this.buttonItemDisplayKey = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemAutoScroll = new DevComponents.DotNetBar.ButtonItem();
            this.checkBoxItem_AutoSetFrameKey = new DevComponents.DotNetBar.CheckBoxItem();
            this.itemContainer_DayNight = new DevComponents.DotNetBar.ItemContainer();
            this.buttonItemDayNightParamExprot = new DevComponents.DotNetBar.ButtonItem();
            this.textBoxItem_CustomExportDir = new DevComponents.DotNetBar.CheckBoxItem();
            this.buttonItemDayNightParamImport = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemFrameRecord = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer_SelectionTool = new DevComponents.DotNetBar.ItemContainer();
            this.buttonItem_autoDock = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer_visiableFrameController = new DevComponents.DotNetBar.ItemContainer();
            this.checkBoxItem_EnableLineControl = new DevComponents.DotNetBar.CheckBoxItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel_Curve = new System.Windows.Forms.Panel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.controlContainerItem1 = new DevComponents.DotNetBar.ControlContainerItem();
            this.buttonItem13 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem14 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem15 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem16 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItemFreezeGlobalSFX = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_MetaFacePoseAni = new DevComponents.DotNetBar.ButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupPanel2.SuspendLayout();
            this.contextMenuStrip_Tag.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar_AniGroup)).BeginInit();
            this.groupPanel1.SuspendLayout();
            this.panelEx_Sequence.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar_Tool)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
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
            this.groupPanel2.Controls.Add(this.bar_AniGroup);
            this.groupPanel2.DisabledBackColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.groupPanel2, "groupPanel2");
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.groupPanel2.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.groupPanel2.Style.BackColorGradientAngle = 90;
            this.groupPanel2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderBottomWidth = 1;
            this.groupPanel2.Style.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.groupPanel2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderLeftWidth = 1;
            this.groupPanel2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderRightWidth = 1;
            this.groupPanel2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderTopWidth = 1;
            this.groupPanel2.Style.CornerDiameter = 4;
            this.groupPanel2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel2.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // sequenceManageControl1
            // 
            this.sequenceManageControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.sequenceManageControl1.ContextMenuStrip = this.contextMenuStrip_Tag;
            resources.ApplyResources(this.sequenceManageControl1, "sequenceManageControl1");
            this.sequenceManageControl1.HeaderName = "";
            this.sequenceManageControl1.Name = "sequenceManageControl1";
            // 
            // contextMenuStrip_Tag
            // 
            this.contextMenuStrip_Tag.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_AssignTag,
            this.ToolStripMenuItem_ClearTag,
            this.toolStripSeparator1,
            this.ToolStripMenuItem_TagDisplay,
            this.toolStripMenuItem_AddTag,
            this.ToolStripMenuItem_RemoveTag,
            this.toolStripSeparator2,
            this.ToolStripMenuItem_Freeze,
            this.ToolStripMenuItem_Melt,
            this.toolStripSeparator3,
            this.ToolStripMenuItem_Hide,
            this.ToolStripMenuItem_Show});
            this.contextMenuStrip_Tag.Name = "contextMenuStrip_Tag";
            resources.ApplyResources(this.contextMenuStrip_Tag, "contextMenuStrip_Tag");
            // 
            // ToolStripMenuItem_AssignTag
            // 
            this.ToolStripMenuItem_AssignTag.Name = "ToolStripMenuItem_AssignTag";
            resources.ApplyResources(this.ToolStripMenuItem_AssignTag, "ToolStripMenuItem_AssignTag");
            // 
            // ToolStripMenuItem_ClearTag
            // 
            this.ToolStripMenuItem_ClearTag.Name = "ToolStripMenuItem_ClearTag";
            resources.ApplyResources(this.ToolStripMenuItem_ClearTag, "ToolStripMenuItem_ClearTag");
            this.ToolStripMenuItem_ClearTag.Click += new System.EventHandler(this.ToolStripMenuItem_ClearTag_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // ToolStripMenuItem_TagDisplay
            // 
            this.ToolStripMenuItem_TagDisplay.Name = "ToolStripMenuItem_TagDisplay";
            resources.ApplyResources(this.ToolStripMenuItem_TagDisplay, "ToolStripMenuItem_TagDisplay");
            // 
            // toolStripMenuItem_AddTag
            // 
            this.toolStripMenuItem_AddTag.Name = "toolStripMenuItem_AddTag";
            resources.ApplyResources(this.toolStripMenuItem_AddTag, "toolStripMenuItem_AddTag");
            this.toolStripMenuItem_AddTag.Click += new System.EventHandler(this.toolStripMenuItem_AddTag_Click);
            // 
            // ToolStripMenuItem_RemoveTag
            // 
            this.ToolStripMenuItem_RemoveTag.Name = "ToolStripMenuItem_RemoveTag";
            resources.ApplyResources(this.ToolStripMenuItem_RemoveTag, "ToolStripMenuItem_RemoveTag");
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // ToolStripMenuItem_Freeze
            // 
            this.ToolStripMenuItem_Freeze.Name = "ToolStripMenuItem_Freeze";
            resources.ApplyResources(this.ToolStripMenuItem_Freeze, "ToolStripMenuItem_Freeze");
            this.ToolStripMenuItem_Freeze.Click += new System.EventHandler(this.ToolStripMenuItem_Freeze_Click);
            // 
            // ToolStripMenuItem_Melt
            // 
            this.ToolStripMenuItem_Melt.Name = "ToolStripMenuItem_Melt";
            resources.ApplyResources(this.ToolStripMenuItem_Melt, "ToolStripMenuItem_Melt");
            this.ToolStripMenuItem_Melt.Click += new System.EventHandler(this.ToolStripMenuItem_Melt_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // ToolStripMenuItem_Hide
            // 
            this.ToolStripMenuItem_Hide.Name = "ToolStripMenuItem_Hide";
            resources.ApplyResources(this.ToolStripMenuItem_Hide, "ToolStripMenuItem_Hide");
            this.ToolStripMenuItem_Hide.Click += new System.EventHandler(this.ToolStripMenuItem_Hide_Click);
            // 
            // ToolStripMenuItem_Show
            // 
            this.ToolStripMenuItem_Show.Name = "ToolStripMenuItem_Show";
            resources.ApplyResources(this.ToolStripMenuItem_Show, "ToolStripMenuItem_Show");
            this.ToolStripMenuItem_Show.Click += new System.EventHandler(this.ToolStripMenuItem_Show_Click);
            // 
            // bar_AniGroup
            // 
            this.bar_AniGroup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.bar_AniGroup.ColorScheme.BarBackground = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.bar_AniGroup.ColorScheme.BarBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.bar_AniGroup.ColorScheme.BarCaptionBackground = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.bar_AniGroup.ColorScheme.BarCaptionBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.bar_AniGroup.ColorScheme.BarCaptionInactiveBackground = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.bar_AniGroup.ColorScheme.BarCaptionInactiveBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.bar_AniGroup.ColorScheme.BarCaptionInactiveText = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.bar_AniGroup.ColorScheme.BarDockedBorder = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.bar_AniGroup.ColorScheme.BarFloatingBorder = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.bar_AniGroup.ColorScheme.BarPopupBackground = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.bar_AniGroup.ColorScheme.BarPopupBorder = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.bar_AniGroup.ColorScheme.BarStripeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.bar_AniGroup.ColorScheme.DockSiteBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.bar_AniGroup.ColorScheme.DockSiteBackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.bar_AniGroup.ColorScheme.ExplorerBarBackground = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.bar_AniGroup.ColorScheme.ExplorerBarBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.bar_AniGroup.ColorScheme.ItemBackground = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.bar_AniGroup.ColorScheme.ItemBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.bar_AniGroup.ColorScheme.ItemCheckedBackground = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(113)))), ((int)(((byte)(113)))));
            this.bar_AniGroup.ColorScheme.ItemCheckedBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(84)))), ((int)(((byte)(84)))));
            this.bar_AniGroup.ColorScheme.ItemCheckedBorder = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.bar_AniGroup.ColorScheme.ItemCheckedText = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.bar_AniGroup.ColorScheme.ItemDesignTimeBorder = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.bar_AniGroup.ColorScheme.ItemHotBackground = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(113)))), ((int)(((byte)(113)))));
            this.bar_AniGroup.ColorScheme.ItemHotBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(84)))), ((int)(((byte)(84)))));
            this.bar_AniGroup.ColorScheme.ItemHotBorder = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.bar_AniGroup.ColorScheme.ItemHotText = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.bar_AniGroup.ColorScheme.ItemPressedBackground = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
            this.bar_AniGroup.ColorScheme.ItemPressedBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(28)))), ((int)(((byte)(28)))));
            this.bar_AniGroup.ColorScheme.ItemPressedBorder = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.bar_AniGroup.ColorScheme.ItemPressedText = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.bar_AniGroup.ColorScheme.ItemSeparator = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(52)))), ((int)(((byte)(52)))));
            this.bar_AniGroup.ColorScheme.ItemText = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.bar_AniGroup.ColorScheme.MenuBackground = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.bar_AniGroup.ColorScheme.MenuBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.bar_AniGroup.ColorScheme.MenuBarBackground = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.bar_AniGroup.ColorScheme.MenuBorder = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.bar_AniGroup.ColorScheme.MenuSide = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.bar_AniGroup.ColorScheme.MenuSide2 = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.bar_AniGroup.ColorScheme.PanelBackground = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.bar_AniGroup.ColorScheme.PanelBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.bar_AniGroup.ColorScheme.PanelBorder = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.bar_AniGroup.ColorScheme.PanelText = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.bar_AniGroup, "bar_AniGroup");
            this.bar_AniGroup.DockSide = DevComponents.DotNetBar.eDockSide.Document;
            this.bar_AniGroup.IsMaximized = false;
            this.bar_AniGroup.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemAll,
            this.buttonItemCamera,
            this.buttonItemActor,
            this.buttonItemNullObj,
            this.buttonItemDire,
            this.buttonItemSelected,
            this.buttonItemLight,
            this.textBoxItem_FindText,
            this.buttonItem_find,
            this.buttonItem_ClearFindText});
            this.bar_AniGroup.Name = "bar_AniGroup";
            this.bar_AniGroup.RoundCorners = false;
            this.bar_AniGroup.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.bar_AniGroup.Stretch = true;
            this.bar_AniGroup.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar_AniGroup.TabStop = false;
            // 
            // buttonItemAll
            // 
            this.buttonItemAll.BeginGroup = true;
            this.buttonItemAll.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonItemAll.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemAll.Image")));
            this.buttonItemAll.ImageFixedSize = new System.Drawing.Size(20, 20);
            this.buttonItemAll.Name = "buttonItemAll";
            resources.ApplyResources(this.buttonItemAll, "buttonItemAll");
            this.buttonItemAll.Click += new System.EventHandler(this.buttonItemAll_Click);
            // 
            // buttonItemCamera
            // 
            this.buttonItemCamera.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonItemCamera.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemCamera.Image")));
            this.buttonItemCamera.ImageFixedSize = new System.Drawing.Size(20, 20);
            this.buttonItemCamera.Name = "buttonItemCamera";
            resources.ApplyResources(this.buttonItemCamera, "buttonItemCamera");
            this.buttonItemCamera.Click += new System.EventHandler(this.buttonItemCamera_Click);
            // 
            // buttonItemActor
            // 
            this.buttonItemActor.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonItemActor.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemActor.Image")));
            this.buttonItemActor.ImageFixedSize = new System.Drawing.Size(20, 20);
            this.buttonItemActor.Name = "buttonItemActor";
            resources.ApplyResources(this.buttonItemActor, "buttonItemActor");
            this.buttonItemActor.Click += new System.EventHandler(this.buttonItemActor_Click);
            // 
            // buttonItemNullObj
            // 
            this.buttonItemNullObj.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonItemNullObj.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemNullObj.Image")));
            this.buttonItemNullObj.ImageFixedSize = new System.Drawing.Size(20, 20);
            this.buttonItemNullObj.Name = "buttonItemNullObj";
            resources.ApplyResources(this.buttonItemNullObj, "buttonItemNullObj");
            this.buttonItemNullObj.Click += new System.EventHandler(this.buttonItemNullObj_Click);
            // 
            // buttonItemDire
            // 
            this.buttonItemDire.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonItemDire.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemDire.Image")));
            this.buttonItemDire.ImageFixedSize = new System.Drawing.Size(20, 20);
            this.buttonItemDire.Name = "buttonItemDire";
            resources.ApplyResources(this.buttonItemDire, "buttonItemDire");
            this.buttonItemDire.Click += new System.EventHandler(this.buttonItemDire_Click);
            // 
            // buttonItemSelected
            // 
            this.buttonItemSelected.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonItemSelected.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemSelected.Image")));
            this.buttonItemSelected.ImageFixedSize = new System.Drawing.Size(20, 20);
            this.buttonItemSelected.Name = "buttonItemSelected";
            resources.ApplyResources(this.buttonItemSelected, "buttonItemSelected");
            this.buttonItemSelected.Click += new System.EventHandler(this.buttonItemSelected_Click);
            // 
            // buttonItemLight
            // 
            this.buttonItemLight.Image = ((System.Drawing.Image)(resources.GetObject("buttonItemLight.Image")));
            this.buttonItemLight.ImageFixedSize = new System.Drawing.Size(20, 20);
            this.buttonItemLight.Name = "buttonItemLight";
            resources.ApplyResources(this.buttonItemLight, "buttonItemLight");
            this.buttonItemLight.Click += new System.EventHandler(this.buttonItemLight_Click);
            // 
            // textBoxItem_FindText
            // 
            this.textBoxItem_FindText.Name = "textBoxItem_FindText";
            this.textBoxItem_FindText.TextBoxWidth = 80;
            this.textBoxItem_FindText.WatermarkColor = System.Drawing.SystemColors.GrayText;
            this.textBoxItem_FindText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxItem_FindText_KeyDown);
            // 
            // buttonItem_find
            // 
            this.buttonItem_find.Name = "buttonItem_find";
            this.buttonItem_find.Symbol = "\uF002";
            this.buttonItem_find.SymbolColor = System.Drawing.Color.Teal;
            this.buttonItem_find.SymbolSize = 14F;
            resources.ApplyResources(this.buttonItem_find, "buttonItem_find");
            this.buttonItem_find.Click += new System.EventHandler(this.buttonItem_find_Click);
            // 
            // buttonItem_ClearFindText
            // 
            this.buttonItem_ClearFindText.Name = "buttonItem_ClearFindText";
            this.buttonItem_ClearFindText.Symbol = "\uF00D";
            this.buttonItem_ClearFindText.SymbolColor = System.Drawing.Color.Teal;
            this.buttonItem_ClearFindText.SymbolSize = 14F;
            resources.ApplyResources(this.buttonItem_ClearFindText, "buttonItem_ClearFindText");
            this.buttonItem_ClearFindText.Click += new System.EventHandler(this.buttonItem_ClearFindText_Click);
            // 
            // groupPanel1
            // 
            this.groupPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.panelEx_Sequence);
            this.groupPanel1.Controls.Add(this.bar_Tool);
            this.groupPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.groupPanel1, "groupPanel1");
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.groupPanel1.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // panelEx_Sequence
            // 
            this.panelEx_Sequence.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx_Sequence.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.panelEx_Sequence.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.panelEx_Sequence.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.panelEx_Sequence.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx_Sequence.Style.GradientAngle = 90;
            this.panelEx_Sequence.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx_Sequence.Controls.Add(this.contextMenuBar1);
            this.panelEx_Sequence.DisabledBackColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.panelEx_Sequence, "panelEx_Sequence");
            this.panelEx_Sequence.Name = "panelEx_Sequence";
            // 
            // contextMenuBar1
            // 
            this.contextMenuBar1.ColorScheme.BarBackground = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.contextMenuBar1.ColorScheme.BarBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.contextMenuBar1.ColorScheme.BarCaptionBackground = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.contextMenuBar1.ColorScheme.BarCaptionBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.contextMenuBar1.ColorScheme.BarCaptionInactiveBackground = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.contextMenuBar1.ColorScheme.BarCaptionInactiveBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.contextMenuBar1.ColorScheme.BarCaptionInactiveText = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.contextMenuBar1.ColorScheme.BarDockedBorder = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.contextMenuBar1.ColorScheme.BarFloatingBorder = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.contextMenuBar1.ColorScheme.BarPopupBackground = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.contextMenuBar1.ColorScheme.BarPopupBorder = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.contextMenuBar1.ColorScheme.BarStripeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.contextMenuBar1.ColorScheme.DockSiteBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.contextMenuBar1.ColorScheme.DockSiteBackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.contextMenuBar1.ColorScheme.ExplorerBarBackground = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.contextMenuBar1.ColorScheme.ExplorerBarBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.contextMenuBar1.ColorScheme.ItemBackground = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.contextMenuBar1.ColorScheme.ItemBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.contextMenuBar1.ColorScheme.ItemCheckedBackground = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(113)))), ((int)(((byte)(113)))));
            this.contextMenuBar1.ColorScheme.ItemCheckedBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(84)))), ((int)(((byte)(84)))));
            this.contextMenuBar1.ColorScheme.ItemCheckedBorder = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.contextMenuBar1.ColorScheme.ItemCheckedText = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.contextMenuBar1.ColorScheme.ItemDesignTimeBorder = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.contextMenuBar1.ColorScheme.ItemHotBackground = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(113)))), ((int)(((byte)(113)))));
            this.contextMenuBar1.ColorScheme.ItemHotBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(84)))), ((int)(((byte)(84)))));
            this.contextMenuBar1.ColorScheme.ItemHotBorder = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.contextMenuBar1.ColorScheme.ItemHotText = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.contextMenuBar1.ColorScheme.ItemPressedBackground = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
            this.contextMenuBar1.ColorScheme.ItemPressedBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(28)))), ((int)(((byte)(28)))));
            this.contextMenuBar1.ColorScheme.ItemPressedBorder = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.contextMenuBar1.ColorScheme.ItemPressedText = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.contextMenuBar1.ColorScheme.ItemSeparator = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(52)))), ((int)(((byte)(52)))));
            this.contextMenuBar1.ColorScheme.ItemText = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.contextMenuBar1.ColorScheme.MenuBackground = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.contextMenuBar1.ColorScheme.MenuBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.contextMenuBar1.ColorScheme.MenuBarBackground = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.contextMenuBar1.ColorScheme.MenuBorder = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.contextMenuBar1.ColorScheme.MenuSide = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.contextMenuBar1.ColorScheme.MenuSide2 = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.contextMenuBar1.ColorScheme.PanelBackground = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.contextMenuBar1.ColorScheme.PanelBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.contextMenuBar1.ColorScheme.PanelBorder = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.contextMenuBar1.ColorScheme.PanelText = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.contextMenuBar1.DockSide = DevComponents.DotNetBar.eDockSide.Document;
            resources.ApplyResources(this.contextMenuBar1, "contextMenuBar1");
            this.contextMenuBar1.IsMaximized = false;
            this.contextMenuBar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.CameraPopup,
            this.ActorPopup,
            this.GlobalObjectPopup,
            this.DirectorPopup,
            this.PlayerPopup,
            this.GroupPopup,
            this.PointLightPopup,
            this.MaterialPopup,
            this.SpotLightPopup,
            this.DecalPopup,
            this.SceneNodePopup,
            this.DirectionalLightPopup,
            this.RectLightPopup});
            this.contextMenuBar1.Name = "contextMenuBar1";
            this.contextMenuBar1.Stretch = true;
            this.contextMenuBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.contextMenuBar1.TabStop = false;
            // 
            // CameraPopup
            // 
            this.CameraPopup.AutoExpandOnClick = true;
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
            this.buttonItemNearPlane,
            this.buttonItem_KeyTrack,
            this.buttonItem_FarPlane,
            this.buttonItem_CameraScript});
            resources.ApplyResources(this.CameraPopup, "CameraPopup");
            // 
            // CameraTransformItem
            // 
            this.CameraTransformItem.Command = this.PopupCommand;
            resources.ApplyResources(this.CameraTransformItem, "CameraTransformItem");
            this.CameraTransformItem.Name = "CameraTransformItem";
            // 
            // PopupCommand
            // 
            this.PopupCommand.Name = "PopupCommand";
            this.PopupCommand.Executed += new System.EventHandler(this.PopupCommand_Executed);
            // 
            // buttonItemCameraPers
            // 
            this.buttonItemCameraPers.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemCameraPers, "buttonItemCameraPers");
            this.buttonItemCameraPers.Name = "buttonItemCameraPers";
            // 
            // CameraTrackItem
            // 
            this.CameraTrackItem.Command = this.PopupCommand;
            resources.ApplyResources(this.CameraTrackItem, "CameraTrackItem");
            this.CameraTrackItem.Name = "CameraTrackItem";
            // 
            // CLKItem
            // 
            this.CLKItem.Command = this.PopupCommand;
            resources.ApplyResources(this.CLKItem, "CLKItem");
            this.CLKItem.Name = "CLKItem";
            // 
            // buttonItem_PDCameraTrack
            // 
            this.buttonItem_PDCameraTrack.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItem_PDCameraTrack, "buttonItem_PDCameraTrack");
            this.buttonItem_PDCameraTrack.Name = "buttonItem_PDCameraTrack";
            // 
            // buttonItem_CameraRoll
            // 
            this.buttonItem_CameraRoll.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItem_CameraRoll, "buttonItem_CameraRoll");
            this.buttonItem_CameraRoll.Name = "buttonItem_CameraRoll";
            this.buttonItem_CameraRoll.Visible = false;
            // 
            // buttonItem_Dof
            // 
            this.buttonItem_Dof.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItem_Dof, "buttonItem_Dof");
            this.buttonItem_Dof.Name = "buttonItem_Dof";
            // 
            // buttonItem_CameraBind
            // 
            this.buttonItem_CameraBind.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItem_CameraBind, "buttonItem_CameraBind");
            this.buttonItem_CameraBind.Name = "buttonItem_CameraBind";
            // 
            // CameraRadioTransformItem
            // 
            this.CameraRadioTransformItem.Command = this.PopupCommand;
            resources.ApplyResources(this.CameraRadioTransformItem, "CameraRadioTransformItem");
            this.CameraRadioTransformItem.Name = "CameraRadioTransformItem";
            // 
            // buttonItemBindforCamera
            // 
            this.buttonItemBindforCamera.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemBindforCamera, "buttonItemBindforCamera");
            this.buttonItemBindforCamera.Name = "buttonItemBindforCamera";
            this.buttonItemBindforCamera.Visible = false;
            // 
            // buttonItemNearPlane
            // 
            this.buttonItemNearPlane.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemNearPlane, "buttonItemNearPlane");
            this.buttonItemNearPlane.Name = "buttonItemNearPlane";
            // 
            // buttonItem_KeyTrack
            // 
            this.buttonItem_KeyTrack.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItem_KeyTrack, "buttonItem_KeyTrack");
            this.buttonItem_KeyTrack.Name = "buttonItem_KeyTrack";
            // 
            // buttonItem_FarPlane
            // 
            this.buttonItem_FarPlane.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItem_FarPlane, "buttonItem_FarPlane");
            this.buttonItem_FarPlane.Name = "buttonItem_FarPlane";
            // 
            // buttonItem_CameraScript
            // 
            this.buttonItem_CameraScript.Name = "buttonItem_CameraScript";
            this.buttonItem_CameraScript.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem_FacialAround});
            resources.ApplyResources(this.buttonItem_CameraScript, "buttonItem_CameraScript");
            // 
            // buttonItem_FacialAround
            // 
            this.buttonItem_FacialAround.Name = "buttonItem_FacialAround";
            resources.ApplyResources(this.buttonItem_FacialAround, "buttonItem_FacialAround");
            this.buttonItem_FacialAround.Click += new System.EventHandler(this.buttonItem_FacialAround_Click);
            // 
            // ActorPopup
            // 
            this.ActorPopup.AutoExpandOnClick = true;
            this.ActorPopup.Name = "ActorPopup";
            this.ActorPopup.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.FreezeAniItem,
            this.buttonItemKeyTrack,
            this.ActorAnimationItem,
            this.SplitAniItem_top,
            this.SplitAniItem_bottom,
            this.buttonItemIKFK,
            this.buttonItemFace,
            this.buttonItem_MoveMent,
            this.buttonItem_Animation,
            this.buttonItem_AllBind,
            this.buttonItem_Visible,
            this.GhostItem,
            this.ActorMtlItem,
            this.ScriptItem});
            resources.ApplyResources(this.ActorPopup, "ActorPopup");
            // 
            // FreezeAniItem
            // 
            this.FreezeAniItem.Command = this.PopupCommand;
            resources.ApplyResources(this.FreezeAniItem, "FreezeAniItem");
            this.FreezeAniItem.Name = "FreezeAniItem";
            // 
            // buttonItemKeyTrack
            // 
            this.buttonItemKeyTrack.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemKeyTrack, "buttonItemKeyTrack");
            this.buttonItemKeyTrack.Name = "buttonItemKeyTrack";
            // 
            // ActorAnimationItem
            // 
            this.ActorAnimationItem.Command = this.PopupCommand;
            resources.ApplyResources(this.ActorAnimationItem, "ActorAnimationItem");
            this.ActorAnimationItem.Name = "ActorAnimationItem";
            // 
            // SplitAniItem_top
            // 
            this.SplitAniItem_top.Command = this.PopupCommand;
            resources.ApplyResources(this.SplitAniItem_top, "SplitAniItem_top");
            this.SplitAniItem_top.Name = "SplitAniItem_top";
            // 
            // SplitAniItem_bottom
            // 
            this.SplitAniItem_bottom.Command = this.PopupCommand;
            resources.ApplyResources(this.SplitAniItem_bottom, "SplitAniItem_bottom");
            this.SplitAniItem_bottom.Name = "SplitAniItem_bottom";
            // 
            // buttonItemIKFK
            // 
            this.buttonItemIKFK.Name = "buttonItemIKFK";
            resources.ApplyResources(this.buttonItemIKFK, "buttonItemIKFK");
            this.buttonItemIKFK.Click += new System.EventHandler(this.buttonItemIKFK_Click);
            // 
            // buttonItemFace
            // 
            resources.ApplyResources(this.buttonItemFace, "buttonItemFace");
            this.buttonItemFace.Name = "buttonItemFace";
            this.buttonItemFace.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemFaceLiftAnimation,
            this.buttonItem_MetaFaceAnimation,
            this.buttonItem_MetaFacePoseAni});
            // 
            // buttonItemFaceLiftAnimation
            // 
            this.buttonItemFaceLiftAnimation.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemFaceLiftAnimation, "buttonItemFaceLiftAnimation");
            this.buttonItemFaceLiftAnimation.Name = "buttonItemFaceLiftAnimation";
            // 
            // buttonItem_MetaFaceAnimation
            // 
            this.buttonItem_MetaFaceAnimation.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItem_MetaFaceAnimation, "buttonItem_MetaFaceAnimation");
            this.buttonItem_MetaFaceAnimation.Name = "buttonItem_MetaFaceAnimation";
            // 
            // buttonItem_MoveMent
            // 
            this.buttonItem_MoveMent.Name = "buttonItem_MoveMent";
            this.buttonItem_MoveMent.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemAutoMove,
            this.ActorTrackItem,
            this.buttonItemRadioKeyTrack});
            resources.ApplyResources(this.buttonItem_MoveMent, "buttonItem_MoveMent");
            // 
            // buttonItemAutoMove
            // 
            this.buttonItemAutoMove.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemAutoMove, "buttonItemAutoMove");
            this.buttonItemAutoMove.Name = "buttonItemAutoMove";
            // 
            // ActorTrackItem
            // 
            this.ActorTrackItem.Command = this.PopupCommand;
            resources.ApplyResources(this.ActorTrackItem, "ActorTrackItem");
            this.ActorTrackItem.Name = "ActorTrackItem";
            // 
            // buttonItemRadioKeyTrack
            // 
            this.buttonItemRadioKeyTrack.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemRadioKeyTrack, "buttonItemRadioKeyTrack");
            this.buttonItemRadioKeyTrack.Name = "buttonItemRadioKeyTrack";
            // 
            // buttonItem_Animation
            // 
            this.buttonItem_Animation.Name = "buttonItem_Animation";
            this.buttonItem_Animation.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemFaceMotion,
            this.buttonItemActorLookAt,
            this.buttonItemActorFullBodyIK});
            resources.ApplyResources(this.buttonItem_Animation, "buttonItem_Animation");
            // 
            // buttonItemFaceMotion
            // 
            this.buttonItemFaceMotion.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemFaceMotion, "buttonItemFaceMotion");
            this.buttonItemFaceMotion.Name = "buttonItemFaceMotion";
            // 
            // buttonItemActorLookAt
            // 
            this.buttonItemActorLookAt.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemActorLookAt, "buttonItemActorLookAt");
            this.buttonItemActorLookAt.Name = "buttonItemActorLookAt";
            // 
            // buttonItemActorFullBodyIK
            // 
            this.buttonItemActorFullBodyIK.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemActorFullBodyIK, "buttonItemActorFullBodyIK");
            this.buttonItemActorFullBodyIK.Name = "buttonItemActorFullBodyIK";
            // 
            // buttonItem_AllBind
            // 
            this.buttonItem_AllBind.Name = "buttonItem_AllBind";
            this.buttonItem_AllBind.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.BindItem,
            this.buttonItem_ActorBindTo,
            this.buttonItemSFCChannel});
            resources.ApplyResources(this.buttonItem_AllBind, "buttonItem_AllBind");
            // 
            // BindItem
            // 
            this.BindItem.Command = this.PopupCommand;
            resources.ApplyResources(this.BindItem, "BindItem");
            this.BindItem.Name = "BindItem";
            // 
            // buttonItem_ActorBindTo
            // 
            this.buttonItem_ActorBindTo.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItem_ActorBindTo, "buttonItem_ActorBindTo");
            this.buttonItem_ActorBindTo.Name = "buttonItem_ActorBindTo";
            // 
            // buttonItemSFCChannel
            // 
            this.buttonItemSFCChannel.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemSFCChannel, "buttonItemSFCChannel");
            this.buttonItemSFCChannel.Name = "buttonItemSFCChannel";
            // 
            // buttonItem_Visible
            // 
            this.buttonItem_Visible.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItem_Visible, "buttonItem_Visible");
            this.buttonItem_Visible.Name = "buttonItem_Visible";
            // 
            // GhostItem
            // 
            this.GhostItem.Command = this.PopupCommand;
            resources.ApplyResources(this.GhostItem, "GhostItem");
            this.GhostItem.Name = "GhostItem";
            // 
            // ActorMtlItem
            // 
            this.ActorMtlItem.Name = "ActorMtlItem";
            this.ActorMtlItem.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemMtlValue,
            this.buttonItemMtlTex,
            this.buttonItem_SubsetVisible});
            resources.ApplyResources(this.ActorMtlItem, "ActorMtlItem");
            // 
            // buttonItemMtlValue
            // 
            this.buttonItemMtlValue.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemMtlValue, "buttonItemMtlValue");
            this.buttonItemMtlValue.Name = "buttonItemMtlValue";
            // 
            // buttonItemMtlTex
            // 
            this.buttonItemMtlTex.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemMtlTex, "buttonItemMtlTex");
            this.buttonItemMtlTex.Name = "buttonItemMtlTex";
            // 
            // buttonItem_SubsetVisible
            // 
            resources.ApplyResources(this.buttonItem_SubsetVisible, "buttonItem_SubsetVisible");
            this.buttonItem_SubsetVisible.Name = "buttonItem_SubsetVisible";
            this.buttonItem_SubsetVisible.Click += new System.EventHandler(this.buttonItem_SubsetVisible_Click);
            // 
            // ScriptItem
            // 
            resources.ApplyResources(this.ScriptItem, "ScriptItem");
            this.ScriptItem.Name = "ScriptItem";
            this.ScriptItem.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem_Follow,
            this.buttonItemGroupScript,
            this.buttonItemAlphaScript,
            this.buttonItemAutoMoveScript,
            this.buttonItem_AutoRotateScript,
            this.buttonItem_ActorScriptMarkTeleport,
            this.buttonItemCustom});
            // 
            // buttonItem_Follow
            // 
            this.buttonItem_Follow.Name = "buttonItem_Follow";
            resources.ApplyResources(this.buttonItem_Follow, "buttonItem_Follow");
            this.buttonItem_Follow.Click += new System.EventHandler(this.buttonItem_Follow_Click);
            // 
            // buttonItemGroupScript
            // 
            this.buttonItemGroupScript.Command = this.SimpleScriptCommand;
            resources.ApplyResources(this.buttonItemGroupScript, "buttonItemGroupScript");
            this.buttonItemGroupScript.Name = "buttonItemGroupScript";
            // 
            // SimpleScriptCommand
            // 
            this.SimpleScriptCommand.Name = "SimpleScriptCommand";
            this.SimpleScriptCommand.Executed += new System.EventHandler(this.SimpleScriptCommand_Executed);
            // 
            // buttonItemAlphaScript
            // 
            this.buttonItemAlphaScript.Command = this.SimpleScriptCommand;
            resources.ApplyResources(this.buttonItemAlphaScript, "buttonItemAlphaScript");
            this.buttonItemAlphaScript.Name = "buttonItemAlphaScript";
            // 
            // buttonItemAutoMoveScript
            // 
            this.buttonItemAutoMoveScript.Command = this.SimpleScriptCommand;
            resources.ApplyResources(this.buttonItemAutoMoveScript, "buttonItemAutoMoveScript");
            this.buttonItemAutoMoveScript.Name = "buttonItemAutoMoveScript";
            // 
            // buttonItem_AutoRotateScript
            // 
            this.buttonItem_AutoRotateScript.Command = this.SimpleScriptCommand;
            resources.ApplyResources(this.buttonItem_AutoRotateScript, "buttonItem_AutoRotateScript");
            this.buttonItem_AutoRotateScript.Name = "buttonItem_AutoRotateScript";
            // 
            // buttonItem_ActorScriptMarkTeleport
            // 
            this.buttonItem_ActorScriptMarkTeleport.Command = this.SimpleScriptCommand;
            resources.ApplyResources(this.buttonItem_ActorScriptMarkTeleport, "buttonItem_ActorScriptMarkTeleport");
            this.buttonItem_ActorScriptMarkTeleport.Name = "buttonItem_ActorScriptMarkTeleport";
            // 
            // buttonItemCustom
            // 
            this.buttonItemCustom.Name = "buttonItemCustom";
            resources.ApplyResources(this.buttonItemCustom, "buttonItemCustom");
            this.buttonItemCustom.Click += new System.EventHandler(this.buttonItemCustom_Click);
            // 
            // GlobalObjectPopup
            // 
            this.GlobalObjectPopup.AutoExpandOnClick = true;
            this.GlobalObjectPopup.Name = "GlobalObjectPopup";
            this.GlobalObjectPopup.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemFreezeGlobalSFX,
            this.buttonItemGlobalKeyTrack,
            this.AddSfxItem,
            this.AddPostRenderItem,
            this.AddTrackBlur,
            this.buttonItemGlobalTrack,
            this.buttonItemGlobalRadioKeyTrack,
            this.buttonItem_GlobalObjScript,
            this.GlobalVisible});
            resources.ApplyResources(this.GlobalObjectPopup, "GlobalObjectPopup");
            // 
            // buttonItemGlobalKeyTrack
            // 
            this.buttonItemGlobalKeyTrack.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemGlobalKeyTrack, "buttonItemGlobalKeyTrack");
            this.buttonItemGlobalKeyTrack.Name = "buttonItemGlobalKeyTrack";
            // 
            // AddSfxItem
            // 
            this.AddSfxItem.Command = this.PopupCommand;
            resources.ApplyResources(this.AddSfxItem, "AddSfxItem");
            this.AddSfxItem.Name = "AddSfxItem";
            // 
            // AddPostRenderItem
            // 
            this.AddPostRenderItem.Command = this.PopupCommand;
            resources.ApplyResources(this.AddPostRenderItem, "AddPostRenderItem");
            this.AddPostRenderItem.Name = "AddPostRenderItem";
            this.AddPostRenderItem.Visible = false;
            // 
            // AddTrackBlur
            // 
            this.AddTrackBlur.Command = this.PopupCommand;
            resources.ApplyResources(this.AddTrackBlur, "AddTrackBlur");
            this.AddTrackBlur.Enabled = false;
            this.AddTrackBlur.Name = "AddTrackBlur";
            // 
            // buttonItemGlobalTrack
            // 
            this.buttonItemGlobalTrack.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemGlobalTrack, "buttonItemGlobalTrack");
            this.buttonItemGlobalTrack.Name = "buttonItemGlobalTrack";
            // 
            // buttonItemGlobalRadioKeyTrack
            // 
            this.buttonItemGlobalRadioKeyTrack.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemGlobalRadioKeyTrack, "buttonItemGlobalRadioKeyTrack");
            this.buttonItemGlobalRadioKeyTrack.Name = "buttonItemGlobalRadioKeyTrack";
            // 
            // buttonItem_GlobalObjScript
            // 
            this.buttonItem_GlobalObjScript.Name = "buttonItem_GlobalObjScript";
            this.buttonItem_GlobalObjScript.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem_GlobalObjScriptOpacity});
            resources.ApplyResources(this.buttonItem_GlobalObjScript, "buttonItem_GlobalObjScript");
            // 
            // buttonItem_GlobalObjScriptOpacity
            // 
            this.buttonItem_GlobalObjScriptOpacity.Command = this.SimpleScriptCommand;
            resources.ApplyResources(this.buttonItem_GlobalObjScriptOpacity, "buttonItem_GlobalObjScriptOpacity");
            this.buttonItem_GlobalObjScriptOpacity.Name = "buttonItem_GlobalObjScriptOpacity";
            // 
            // GlobalVisible
            // 
            this.GlobalVisible.Command = this.PopupCommand;
            resources.ApplyResources(this.GlobalVisible, "GlobalVisible");
            this.GlobalVisible.Name = "GlobalVisible";
            // 
            // DirectorPopup
            // 
            this.DirectorPopup.AutoExpandOnClick = true;
            this.DirectorPopup.Name = "DirectorPopup";
            this.DirectorPopup.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.CameraActive,
            this.buttonItemSubTitles,
            this.buttonItemMusic,
            this.buttonItemWwiseEvent,
            this.buttonItemWwiseState,
            this.buttonItem_WwiseSubtitle,
            this.buttonItem_Transition,
            this.buttonItemScreenSFX,
            this.buttonItemScreenSFXQTE,
            this.buttonItemSubTitlesQTE,
            this.buttonItemQTEResponsePlaySpeed,
            this.buttonItemCallBack,
            this.buttonItemEnviromentSystem,
            this.buttonItemPostEffect,
            this.MoviePlaySpeed,
            this.buttonItemRainMaterial});
            resources.ApplyResources(this.DirectorPopup, "DirectorPopup");
            // 
            // CameraActive
            // 
            this.CameraActive.Command = this.PopupCommand;
            resources.ApplyResources(this.CameraActive, "CameraActive");
            this.CameraActive.Name = "CameraActive";
            // 
            // buttonItemSubTitles
            // 
            this.buttonItemSubTitles.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemSubTitles, "buttonItemSubTitles");
            this.buttonItemSubTitles.Name = "buttonItemSubTitles";
            // 
            // buttonItemMusic
            // 
            this.buttonItemMusic.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemMusic, "buttonItemMusic");
            this.buttonItemMusic.Name = "buttonItemMusic";
            // 
            // buttonItemWwiseEvent
            // 
            this.buttonItemWwiseEvent.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemWwiseEvent, "buttonItemWwiseEvent");
            this.buttonItemWwiseEvent.Name = "buttonItemWwiseEvent";
            // 
            // buttonItemWwiseState
            // 
            this.buttonItemWwiseState.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemWwiseState, "buttonItemWwiseState");
            this.buttonItemWwiseState.Name = "buttonItemWwiseState";
            // 
            // buttonItem_WwiseSubtitle
            // 
            this.buttonItem_WwiseSubtitle.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItem_WwiseSubtitle, "buttonItem_WwiseSubtitle");
            this.buttonItem_WwiseSubtitle.Name = "buttonItem_WwiseSubtitle";
            // 
            // buttonItem_Transition
            // 
            this.buttonItem_Transition.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItem_Transition, "buttonItem_Transition");
            this.buttonItem_Transition.Name = "buttonItem_Transition";
            // 
            // buttonItemScreenSFX
            // 
            this.buttonItemScreenSFX.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemScreenSFX, "buttonItemScreenSFX");
            this.buttonItemScreenSFX.Name = "buttonItemScreenSFX";
            // 
            // buttonItemScreenSFXQTE
            // 
            this.buttonItemScreenSFXQTE.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemScreenSFXQTE, "buttonItemScreenSFXQTE");
            this.buttonItemScreenSFXQTE.Name = "buttonItemScreenSFXQTE";
            // 
            // buttonItemSubTitlesQTE
            // 
            this.buttonItemSubTitlesQTE.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemSubTitlesQTE, "buttonItemSubTitlesQTE");
            this.buttonItemSubTitlesQTE.Name = "buttonItemSubTitlesQTE";
            // 
            // buttonItemQTEResponsePlaySpeed
            // 
            this.buttonItemQTEResponsePlaySpeed.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemQTEResponsePlaySpeed, "buttonItemQTEResponsePlaySpeed");
            this.buttonItemQTEResponsePlaySpeed.Name = "buttonItemQTEResponsePlaySpeed";
            // 
            // buttonItemCallBack
            // 
            this.buttonItemCallBack.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemCallBack, "buttonItemCallBack");
            this.buttonItemCallBack.Name = "buttonItemCallBack";
            // 
            // buttonItemEnviromentSystem
            // 
            this.buttonItemEnviromentSystem.Name = "buttonItemEnviromentSystem";
            this.buttonItemEnviromentSystem.PulseSpeed = 1;
            this.buttonItemEnviromentSystem.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem_Light,
            this.buttonItemSunMoonState,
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
            this.buttonItem_ActorEnvLight,
            this.buttonItem_AutoStarTrails,
            this.buttonItem_FogVolume,
            this.buttonItem_TrueSky,
            this.buttonItem_ILV});
            resources.ApplyResources(this.buttonItemEnviromentSystem, "buttonItemEnviromentSystem");
            // 
            // buttonItem_Light
            // 
            this.buttonItem_Light.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItem_Light, "buttonItem_Light");
            this.buttonItem_Light.Name = "buttonItem_Light";
            // 
            // buttonItemSunMoonState
            // 
            this.buttonItemSunMoonState.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemSunMoonState, "buttonItemSunMoonState");
            this.buttonItemSunMoonState.Name = "buttonItemSunMoonState";
            // 
            // buttonItem_FarMountain
            // 
            this.buttonItem_FarMountain.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItem_FarMountain, "buttonItem_FarMountain");
            this.buttonItem_FarMountain.Name = "buttonItem_FarMountain";
            // 
            // buttonItem_Cloud
            // 
            this.buttonItem_Cloud.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItem_Cloud, "buttonItem_Cloud");
            this.buttonItem_Cloud.Name = "buttonItem_Cloud";
            // 
            // buttonItem_Fog
            // 
            this.buttonItem_Fog.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItem_Fog, "buttonItem_Fog");
            this.buttonItem_Fog.Name = "buttonItem_Fog";
            this.buttonItem_Fog.Visible = false;
            // 
            // buttonItem_SkyBox
            // 
            this.buttonItem_SkyBox.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItem_SkyBox, "buttonItem_SkyBox");
            this.buttonItem_SkyBox.Name = "buttonItem_SkyBox";
            // 
            // buttonItem_LeansFlareSun
            // 
            this.buttonItem_LeansFlareSun.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItem_LeansFlareSun, "buttonItem_LeansFlareSun");
            this.buttonItem_LeansFlareSun.Name = "buttonItem_LeansFlareSun";
            this.buttonItem_LeansFlareSun.Visible = false;
            // 
            // buttonItemDynamicWeather
            // 
            this.buttonItemDynamicWeather.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemDynamicWeather, "buttonItemDynamicWeather");
            this.buttonItemDynamicWeather.Name = "buttonItemDynamicWeather";
            // 
            // buttonItem_LeansFlare_Moon
            // 
            this.buttonItem_LeansFlare_Moon.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItem_LeansFlare_Moon, "buttonItem_LeansFlare_Moon");
            this.buttonItem_LeansFlare_Moon.Name = "buttonItem_LeansFlare_Moon";
            this.buttonItem_LeansFlare_Moon.Visible = false;
            // 
            // buttonItemEnvDirectionalLight
            // 
            this.buttonItemEnvDirectionalLight.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemEnvDirectionalLight, "buttonItemEnvDirectionalLight");
            this.buttonItemEnvDirectionalLight.Name = "buttonItemEnvDirectionalLight";
            // 
            // buttonItemSeasonTime
            // 
            this.buttonItemSeasonTime.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemSeasonTime, "buttonItemSeasonTime");
            this.buttonItemSeasonTime.Name = "buttonItemSeasonTime";
            // 
            // buttonItem_wind
            // 
            this.buttonItem_wind.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItem_wind, "buttonItem_wind");
            this.buttonItem_wind.Name = "buttonItem_wind";
            // 
            // buttonItem_ActorEnvLight
            // 
            this.buttonItem_ActorEnvLight.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItem_ActorEnvLight, "buttonItem_ActorEnvLight");
            this.buttonItem_ActorEnvLight.Name = "buttonItem_ActorEnvLight";
            // 
            // buttonItem_AutoStarTrails
            // 
            this.buttonItem_AutoStarTrails.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItem_AutoStarTrails, "buttonItem_AutoStarTrails");
            this.buttonItem_AutoStarTrails.Name = "buttonItem_AutoStarTrails";
            // 
            // buttonItem_FogVolume
            // 
            this.buttonItem_FogVolume.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItem_FogVolume, "buttonItem_FogVolume");
            this.buttonItem_FogVolume.Name = "buttonItem_FogVolume";
            // 
            // buttonItem_TrueSky
            // 
            this.buttonItem_TrueSky.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItem_TrueSky, "buttonItem_TrueSky");
            this.buttonItem_TrueSky.Name = "buttonItem_TrueSky";
            // 
            // buttonItem_ILV
            // 
            this.buttonItem_ILV.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItem_ILV, "buttonItem_ILV");
            this.buttonItem_ILV.Name = "buttonItem_ILV";
            // 
            // buttonItemPostEffect
            // 
            this.buttonItemPostEffect.Name = "buttonItemPostEffect";
            this.buttonItemPostEffect.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemBloomEffect,
            this.buttonGodRay,
            this.buttonHDR,
            this.buttonRCEffect,
            this.buttonRCEffect_DOF,
            this.buttonRCEffect_DayNightCircle,
            this.buttonRCEffect_ColorTuner,
            this.buttonRCEffect_UnderWater,
            this.buttonRCEffect_UserCustom,
            this.buttonRCEffect_GlobalIllumination,
            this.buttonItem_Filter});
            resources.ApplyResources(this.buttonItemPostEffect, "buttonItemPostEffect");
            // 
            // buttonItemBloomEffect
            // 
            this.buttonItemBloomEffect.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemBloomEffect, "buttonItemBloomEffect");
            this.buttonItemBloomEffect.Name = "buttonItemBloomEffect";
            this.buttonItemBloomEffect.Visible = false;
            // 
            // buttonGodRay
            // 
            this.buttonGodRay.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonGodRay, "buttonGodRay");
            this.buttonGodRay.Name = "buttonGodRay";
            this.buttonGodRay.Visible = false;
            // 
            // buttonHDR
            // 
            this.buttonHDR.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonHDR, "buttonHDR");
            this.buttonHDR.Name = "buttonHDR";
            this.buttonHDR.Visible = false;
            // 
            // buttonRCEffect
            // 
            this.buttonRCEffect.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonRCEffect, "buttonRCEffect");
            this.buttonRCEffect.Name = "buttonRCEffect";
            // 
            // buttonRCEffect_DOF
            // 
            this.buttonRCEffect_DOF.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonRCEffect_DOF, "buttonRCEffect_DOF");
            this.buttonRCEffect_DOF.Name = "buttonRCEffect_DOF";
            // 
            // buttonRCEffect_DayNightCircle
            // 
            this.buttonRCEffect_DayNightCircle.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonRCEffect_DayNightCircle, "buttonRCEffect_DayNightCircle");
            this.buttonRCEffect_DayNightCircle.Name = "buttonRCEffect_DayNightCircle";
            // 
            // buttonRCEffect_ColorTuner
            // 
            this.buttonRCEffect_ColorTuner.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonRCEffect_ColorTuner, "buttonRCEffect_ColorTuner");
            this.buttonRCEffect_ColorTuner.Name = "buttonRCEffect_ColorTuner";
            // 
            // buttonRCEffect_UnderWater
            // 
            this.buttonRCEffect_UnderWater.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonRCEffect_UnderWater, "buttonRCEffect_UnderWater");
            this.buttonRCEffect_UnderWater.Name = "buttonRCEffect_UnderWater";
            // 
            // buttonRCEffect_UserCustom
            // 
            this.buttonRCEffect_UserCustom.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonRCEffect_UserCustom, "buttonRCEffect_UserCustom");
            this.buttonRCEffect_UserCustom.Name = "buttonRCEffect_UserCustom";
            // 
            // buttonRCEffect_GlobalIllumination
            // 
            this.buttonRCEffect_GlobalIllumination.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonRCEffect_GlobalIllumination, "buttonRCEffect_GlobalIllumination");
            this.buttonRCEffect_GlobalIllumination.Name = "buttonRCEffect_GlobalIllumination";
            // 
            // buttonItem_Filter
            // 
            this.buttonItem_Filter.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItem_Filter, "buttonItem_Filter");
            this.buttonItem_Filter.Name = "buttonItem_Filter";
            // 
            // MoviePlaySpeed
            // 
            this.MoviePlaySpeed.Command = this.PopupCommand;
            resources.ApplyResources(this.MoviePlaySpeed, "MoviePlaySpeed");
            this.MoviePlaySpeed.Name = "MoviePlaySpeed";
            // 
            // buttonItemRainMaterial
            // 
            this.buttonItemRainMaterial.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemRainMaterial, "buttonItemRainMaterial");
            this.buttonItemRainMaterial.Name = "buttonItemRainMaterial";
            // 
            // PlayerPopup
            // 
            this.PlayerPopup.AutoExpandOnClick = true;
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
            this.buttonItemPlayerFullBodyIK,
            this.PlayerRadioTransItem,
            this.buttonItem_PlayerScript});
            resources.ApplyResources(this.PlayerPopup, "PlayerPopup");
            this.PlayerPopup.Click += new System.EventHandler(this.PlayerPopup_Click);
            // 
            // PlayerAniItem
            // 
            this.PlayerAniItem.Command = this.PopupCommand;
            resources.ApplyResources(this.PlayerAniItem, "PlayerAniItem");
            this.PlayerAniItem.Name = "PlayerAniItem";
            // 
            // PlayerTransItem
            // 
            this.PlayerTransItem.Command = this.PopupCommand;
            resources.ApplyResources(this.PlayerTransItem, "PlayerTransItem");
            this.PlayerTransItem.Name = "PlayerTransItem";
            // 
            // PlayerTrackItem
            // 
            this.PlayerTrackItem.Command = this.PopupCommand;
            resources.ApplyResources(this.PlayerTrackItem, "PlayerTrackItem");
            this.PlayerTrackItem.Name = "PlayerTrackItem";
            // 
            // PlayerBindItem
            // 
            this.PlayerBindItem.Command = this.PopupCommand;
            resources.ApplyResources(this.PlayerBindItem, "PlayerBindItem");
            this.PlayerBindItem.Name = "PlayerBindItem";
            // 
            // PlayerGhostItem
            // 
            this.PlayerGhostItem.Command = this.PopupCommand;
            resources.ApplyResources(this.PlayerGhostItem, "PlayerGhostItem");
            this.PlayerGhostItem.Name = "PlayerGhostItem";
            // 
            // PlayerVisableItem
            // 
            this.PlayerVisableItem.Command = this.PopupCommand;
            resources.ApplyResources(this.PlayerVisableItem, "PlayerVisableItem");
            this.PlayerVisableItem.Name = "PlayerVisableItem";
            // 
            // buttonItemPlayerFaceMotion
            // 
            this.buttonItemPlayerFaceMotion.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemPlayerFaceMotion, "buttonItemPlayerFaceMotion");
            this.buttonItemPlayerFaceMotion.Name = "buttonItemPlayerFaceMotion";
            // 
            // buttonItemPlayerLookAt
            // 
            this.buttonItemPlayerLookAt.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemPlayerLookAt, "buttonItemPlayerLookAt");
            this.buttonItemPlayerLookAt.Name = "buttonItemPlayerLookAt";
            // 
            // buttonItemPlayerFullBodyIK
            // 
            this.buttonItemPlayerFullBodyIK.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemPlayerFullBodyIK, "buttonItemPlayerFullBodyIK");
            this.buttonItemPlayerFullBodyIK.Name = "buttonItemPlayerFullBodyIK";
            // 
            // PlayerRadioTransItem
            // 
            this.PlayerRadioTransItem.Command = this.PopupCommand;
            resources.ApplyResources(this.PlayerRadioTransItem, "PlayerRadioTransItem");
            this.PlayerRadioTransItem.Name = "PlayerRadioTransItem";
            // 
            // buttonItem_PlayerScript
            // 
            this.buttonItem_PlayerScript.Name = "buttonItem_PlayerScript";
            this.buttonItem_PlayerScript.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem_PlayerScriptMarkTeleport});
            resources.ApplyResources(this.buttonItem_PlayerScript, "buttonItem_PlayerScript");
            // 
            // buttonItem_PlayerScriptMarkTeleport
            // 
            this.buttonItem_PlayerScriptMarkTeleport.Command = this.SimpleScriptCommand;
            resources.ApplyResources(this.buttonItem_PlayerScriptMarkTeleport, "buttonItem_PlayerScriptMarkTeleport");
            this.buttonItem_PlayerScriptMarkTeleport.Name = "buttonItem_PlayerScriptMarkTeleport";
            // 
            // GroupPopup
            // 
            this.GroupPopup.AutoExpandOnClick = true;
            this.GroupPopup.Name = "GroupPopup";
            this.GroupPopup.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.GroupTrackItem,
            this.GroupVisableItem,
            this.buttonItemGroupKeyTrack,
            this.buttonItemGroupRadioKeyTrack,
            this.buttonItem_GroupBindTo,
            this.GroupScript});
            resources.ApplyResources(this.GroupPopup, "GroupPopup");
            // 
            // GroupTrackItem
            // 
            this.GroupTrackItem.Command = this.PopupCommand;
            resources.ApplyResources(this.GroupTrackItem, "GroupTrackItem");
            this.GroupTrackItem.Name = "GroupTrackItem";
            // 
            // GroupVisableItem
            // 
            this.GroupVisableItem.Command = this.PopupCommand;
            resources.ApplyResources(this.GroupVisableItem, "GroupVisableItem");
            this.GroupVisableItem.Name = "GroupVisableItem";
            // 
            // buttonItemGroupKeyTrack
            // 
            this.buttonItemGroupKeyTrack.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemGroupKeyTrack, "buttonItemGroupKeyTrack");
            this.buttonItemGroupKeyTrack.Name = "buttonItemGroupKeyTrack";
            // 
            // buttonItemGroupRadioKeyTrack
            // 
            this.buttonItemGroupRadioKeyTrack.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemGroupRadioKeyTrack, "buttonItemGroupRadioKeyTrack");
            this.buttonItemGroupRadioKeyTrack.Name = "buttonItemGroupRadioKeyTrack";
            // 
            // buttonItem_GroupBindTo
            // 
            this.buttonItem_GroupBindTo.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItem_GroupBindTo, "buttonItem_GroupBindTo");
            this.buttonItem_GroupBindTo.Name = "buttonItem_GroupBindTo";
            // 
            // GroupScript
            // 
            this.GroupScript.Name = "GroupScript";
            this.GroupScript.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.GroupScript_AutoMove,
            this.GroupScript_AutoRotate,
            this.buttonItem_GroupAlpha});
            resources.ApplyResources(this.GroupScript, "GroupScript");
            // 
            // GroupScript_AutoMove
            // 
            this.GroupScript_AutoMove.Command = this.SimpleScriptCommand;
            resources.ApplyResources(this.GroupScript_AutoMove, "GroupScript_AutoMove");
            this.GroupScript_AutoMove.Name = "GroupScript_AutoMove";
            // 
            // GroupScript_AutoRotate
            // 
            this.GroupScript_AutoRotate.Command = this.SimpleScriptCommand;
            resources.ApplyResources(this.GroupScript_AutoRotate, "GroupScript_AutoRotate");
            this.GroupScript_AutoRotate.Name = "GroupScript_AutoRotate";
            // 
            // buttonItem_GroupAlpha
            // 
            this.buttonItem_GroupAlpha.Command = this.SimpleScriptCommand;
            resources.ApplyResources(this.buttonItem_GroupAlpha, "buttonItem_GroupAlpha");
            this.buttonItem_GroupAlpha.Name = "buttonItem_GroupAlpha";
            // 
            // PointLightPopup
            // 
            this.PointLightPopup.AutoExpandOnClick = true;
            resources.ApplyResources(this.PointLightPopup, "PointLightPopup");
            this.PointLightPopup.Name = "PointLightPopup";
            this.PointLightPopup.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemPointLight,
            this.buttonItemPointLightKeyTrack,
            this.buttonItemPointLightRadioKeyTrack,
            this.buttonItem_BindTo,
            this.PointLightVisibleItem});
            // 
            // buttonItemPointLight
            // 
            this.buttonItemPointLight.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemPointLight, "buttonItemPointLight");
            this.buttonItemPointLight.Name = "buttonItemPointLight";
            // 
            // buttonItemPointLightKeyTrack
            // 
            this.buttonItemPointLightKeyTrack.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemPointLightKeyTrack, "buttonItemPointLightKeyTrack");
            this.buttonItemPointLightKeyTrack.Name = "buttonItemPointLightKeyTrack";
            // 
            // buttonItemPointLightRadioKeyTrack
            // 
            this.buttonItemPointLightRadioKeyTrack.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemPointLightRadioKeyTrack, "buttonItemPointLightRadioKeyTrack");
            this.buttonItemPointLightRadioKeyTrack.Name = "buttonItemPointLightRadioKeyTrack";
            // 
            // buttonItem_BindTo
            // 
            this.buttonItem_BindTo.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItem_BindTo, "buttonItem_BindTo");
            this.buttonItem_BindTo.Name = "buttonItem_BindTo";
            // 
            // PointLightVisibleItem
            // 
            this.PointLightVisibleItem.Command = this.PopupCommand;
            resources.ApplyResources(this.PointLightVisibleItem, "PointLightVisibleItem");
            this.PointLightVisibleItem.Name = "PointLightVisibleItem";
            // 
            // MaterialPopup
            // 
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
            this.buttonItemMtl.Name = "buttonItemMtl";
            // 
            // buttonItemMatTex
            // 
            this.buttonItemMatTex.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemMatTex, "buttonItemMatTex");
            this.buttonItemMatTex.Name = "buttonItemMatTex";
            // 
            // SpotLightPopup
            // 
            this.SpotLightPopup.AutoExpandOnClick = true;
            resources.ApplyResources(this.SpotLightPopup, "SpotLightPopup");
            this.SpotLightPopup.Name = "SpotLightPopup";
            this.SpotLightPopup.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem2,
            this.buttonItem3,
            this.buttonItem4,
            this.buttonItem1,
            this.SpotLightVisibleItem});
            // 
            // buttonItem2
            // 
            this.buttonItem2.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItem2, "buttonItem2");
            this.buttonItem2.Name = "buttonItem2";
            // 
            // buttonItem3
            // 
            this.buttonItem3.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItem3, "buttonItem3");
            this.buttonItem3.Name = "buttonItem3";
            // 
            // buttonItem4
            // 
            this.buttonItem4.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItem4, "buttonItem4");
            this.buttonItem4.Name = "buttonItem4";
            // 
            // buttonItem1
            // 
            this.buttonItem1.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItem1, "buttonItem1");
            this.buttonItem1.Name = "buttonItem1";
            // 
            // SpotLightVisibleItem
            // 
            this.SpotLightVisibleItem.Command = this.PopupCommand;
            resources.ApplyResources(this.SpotLightVisibleItem, "SpotLightVisibleItem");
            this.SpotLightVisibleItem.Name = "SpotLightVisibleItem";
            // 
            // DecalPopup
            // 
            this.DecalPopup.AutoExpandOnClick = true;
            this.DecalPopup.Name = "DecalPopup";
            this.DecalPopup.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemDecalKeyTrack,
            this.buttonItem_DecalVisible,
            this.buttonItem_DecalMtlParam,
            this.buttonItem_DecalMtlTexture});
            resources.ApplyResources(this.DecalPopup, "DecalPopup");
            // 
            // buttonItemDecalKeyTrack
            // 
            this.buttonItemDecalKeyTrack.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemDecalKeyTrack, "buttonItemDecalKeyTrack");
            this.buttonItemDecalKeyTrack.Name = "buttonItemDecalKeyTrack";
            // 
            // buttonItem_DecalVisible
            // 
            this.buttonItem_DecalVisible.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItem_DecalVisible, "buttonItem_DecalVisible");
            this.buttonItem_DecalVisible.Name = "buttonItem_DecalVisible";
            // 
            // buttonItem_DecalMtlParam
            // 
            this.buttonItem_DecalMtlParam.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItem_DecalMtlParam, "buttonItem_DecalMtlParam");
            this.buttonItem_DecalMtlParam.Name = "buttonItem_DecalMtlParam";
            // 
            // buttonItem_DecalMtlTexture
            // 
            this.buttonItem_DecalMtlTexture.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItem_DecalMtlTexture, "buttonItem_DecalMtlTexture");
            this.buttonItem_DecalMtlTexture.Name = "buttonItem_DecalMtlTexture";
            // 
            // SceneNodePopup
            // 
            this.SceneNodePopup.AutoExpandOnClick = true;
            this.SceneNodePopup.Name = "SceneNodePopup";
            this.SceneNodePopup.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.SceneNodeKeyTrack,
            this.SceneNodeTrack,
            this.SceneNodeBindTo,
            this.SceneNodeScript});
            resources.ApplyResources(this.SceneNodePopup, "SceneNodePopup");
            // 
            // SceneNodeKeyTrack
            // 
            this.SceneNodeKeyTrack.Command = this.PopupCommand;
            resources.ApplyResources(this.SceneNodeKeyTrack, "SceneNodeKeyTrack");
            this.SceneNodeKeyTrack.Name = "SceneNodeKeyTrack";
            // 
            // SceneNodeTrack
            // 
            this.SceneNodeTrack.Command = this.PopupCommand;
            resources.ApplyResources(this.SceneNodeTrack, "SceneNodeTrack");
            this.SceneNodeTrack.Name = "SceneNodeTrack";
            // 
            // SceneNodeBindTo
            // 
            this.SceneNodeBindTo.Command = this.PopupCommand;
            resources.ApplyResources(this.SceneNodeBindTo, "SceneNodeBindTo");
            this.SceneNodeBindTo.Name = "SceneNodeBindTo";
            // 
            // SceneNodeScript
            // 
            this.SceneNodeScript.Name = "SceneNodeScript";
            this.SceneNodeScript.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.SceneNodeScript_AutoMove,
            this.SceneNodeScript_AutoRotate});
            resources.ApplyResources(this.SceneNodeScript, "SceneNodeScript");
            // 
            // SceneNodeScript_AutoMove
            // 
            this.SceneNodeScript_AutoMove.Command = this.SimpleScriptCommand;
            resources.ApplyResources(this.SceneNodeScript_AutoMove, "SceneNodeScript_AutoMove");
            this.SceneNodeScript_AutoMove.Name = "SceneNodeScript_AutoMove";
            // 
            // SceneNodeScript_AutoRotate
            // 
            this.SceneNodeScript_AutoRotate.Command = this.SimpleScriptCommand;
            resources.ApplyResources(this.SceneNodeScript_AutoRotate, "SceneNodeScript_AutoRotate");
            this.SceneNodeScript_AutoRotate.Name = "SceneNodeScript_AutoRotate";
            // 
            // DirectionalLightPopup
            // 
            this.DirectionalLightPopup.AutoExpandOnClick = true;
            this.DirectionalLightPopup.Name = "DirectionalLightPopup";
            this.DirectionalLightPopup.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemDirectionalLight,
            this.buttonItemDirectionalLightKeyTrack,
            this.buttonItemDirectionalLightRadioKeyTrack,
            this.buttonItem7,
            this.DirectionalLightVisibleItem});
            resources.ApplyResources(this.DirectionalLightPopup, "DirectionalLightPopup");
            // 
            // buttonItemDirectionalLight
            // 
            this.buttonItemDirectionalLight.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemDirectionalLight, "buttonItemDirectionalLight");
            this.buttonItemDirectionalLight.Name = "buttonItemDirectionalLight";
            // 
            // buttonItemDirectionalLightKeyTrack
            // 
            this.buttonItemDirectionalLightKeyTrack.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemDirectionalLightKeyTrack, "buttonItemDirectionalLightKeyTrack");
            this.buttonItemDirectionalLightKeyTrack.Name = "buttonItemDirectionalLightKeyTrack";
            // 
            // buttonItemDirectionalLightRadioKeyTrack
            // 
            this.buttonItemDirectionalLightRadioKeyTrack.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemDirectionalLightRadioKeyTrack, "buttonItemDirectionalLightRadioKeyTrack");
            this.buttonItemDirectionalLightRadioKeyTrack.Name = "buttonItemDirectionalLightRadioKeyTrack";
            // 
            // buttonItem7
            // 
            this.buttonItem7.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItem7, "buttonItem7");
            this.buttonItem7.Name = "buttonItem7";
            // 
            // DirectionalLightVisibleItem
            // 
            this.DirectionalLightVisibleItem.Command = this.PopupCommand;
            resources.ApplyResources(this.DirectionalLightVisibleItem, "DirectionalLightVisibleItem");
            this.DirectionalLightVisibleItem.Name = "DirectionalLightVisibleItem";
            // 
            // RectLightPopup
            // 
            this.RectLightPopup.AutoExpandOnClick = true;
            this.RectLightPopup.Name = "RectLightPopup";
            this.RectLightPopup.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buutonItem_RectLightKeyTrack,
            this.buttonItem5,
            this.buttonItem6,
            this.buttonItem8});
            resources.ApplyResources(this.RectLightPopup, "RectLightPopup");
            // 
            // buutonItem_RectLightKeyTrack
            // 
            this.buutonItem_RectLightKeyTrack.Command = this.PopupCommand;
            resources.ApplyResources(this.buutonItem_RectLightKeyTrack, "buutonItem_RectLightKeyTrack");
            this.buutonItem_RectLightKeyTrack.Name = "buutonItem_RectLightKeyTrack";
            // 
            // buttonItem5
            // 
            this.buttonItem5.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItem5, "buttonItem5");
            this.buttonItem5.Name = "buttonItem5";
            // 
            // buttonItem6
            // 
            this.buttonItem6.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItem6, "buttonItem6");
            this.buttonItem6.Name = "buttonItem6";
            // 
            // buttonItem8
            // 
            this.buttonItem8.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItem8, "buttonItem8");
            this.buttonItem8.Name = "buttonItem8";
            // 
            // bar_Tool
            // 
            this.bar_Tool.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.bar_Tool.ColorScheme.BarBackground = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.bar_Tool.ColorScheme.BarBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.bar_Tool.ColorScheme.BarCaptionBackground = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.bar_Tool.ColorScheme.BarCaptionBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.bar_Tool.ColorScheme.BarCaptionInactiveBackground = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.bar_Tool.ColorScheme.BarCaptionInactiveBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.bar_Tool.ColorScheme.BarCaptionInactiveText = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.bar_Tool.ColorScheme.BarDockedBorder = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.bar_Tool.ColorScheme.BarFloatingBorder = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.bar_Tool.ColorScheme.BarPopupBackground = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.bar_Tool.ColorScheme.BarPopupBorder = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.bar_Tool.ColorScheme.BarStripeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.bar_Tool.ColorScheme.DockSiteBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.bar_Tool.ColorScheme.DockSiteBackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.bar_Tool.ColorScheme.ExplorerBarBackground = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.bar_Tool.ColorScheme.ExplorerBarBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.bar_Tool.ColorScheme.ItemBackground = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.bar_Tool.ColorScheme.ItemBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.bar_Tool.ColorScheme.ItemCheckedBackground = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(113)))), ((int)(((byte)(113)))));
            this.bar_Tool.ColorScheme.ItemCheckedBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(84)))), ((int)(((byte)(84)))));
            this.bar_Tool.ColorScheme.ItemCheckedBorder = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.bar_Tool.ColorScheme.ItemCheckedText = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.bar_Tool.ColorScheme.ItemDesignTimeBorder = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.bar_Tool.ColorScheme.ItemHotBackground = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(113)))), ((int)(((byte)(113)))));
            this.bar_Tool.ColorScheme.ItemHotBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(84)))), ((int)(((byte)(84)))));
            this.bar_Tool.ColorScheme.ItemHotBorder = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.bar_Tool.ColorScheme.ItemHotText = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.bar_Tool.ColorScheme.ItemPressedBackground = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
            this.bar_Tool.ColorScheme.ItemPressedBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(28)))), ((int)(((byte)(28)))));
            this.bar_Tool.ColorScheme.ItemPressedBorder = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.bar_Tool.ColorScheme.ItemPressedText = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.bar_Tool.ColorScheme.ItemSeparator = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(52)))), ((int)(((byte)(52)))));
            this.bar_Tool.ColorScheme.ItemText = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.bar_Tool.ColorScheme.MenuBackground = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.bar_Tool.ColorScheme.MenuBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.bar_Tool.ColorScheme.MenuBarBackground = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.bar_Tool.ColorScheme.MenuBorder = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.bar_Tool.ColorScheme.MenuSide = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.bar_Tool.ColorScheme.MenuSide2 = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.bar_Tool.ColorScheme.PanelBackground = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.bar_Tool.ColorScheme.PanelBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.bar_Tool.ColorScheme.PanelBorder = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.bar_Tool.ColorScheme.PanelText = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.bar_Tool, "bar_Tool");
            this.bar_Tool.DockSide = DevComponents.DotNetBar.eDockSide.Document;
            this.bar_Tool.Images = this.imageList1;
            this.bar_Tool.IsMaximized = false;
            this.bar_Tool.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainerOtherPanel,
            this.itemContainerPlayControler,
            this.itemContainerRangePlay,
            this.itemContainerFrameKey,
            this.itemContainer_DayNight,
            this.itemContainer_SelectionTool,
            this.itemContainer_visiableFrameController});
            this.bar_Tool.Name = "bar_Tool";
            this.bar_Tool.RoundCorners = false;
            this.bar_Tool.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
            this.bar_Tool.Stretch = true;
            this.bar_Tool.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.bar_Tool.TabStop = false;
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
            this.imageList1.Images.SetKeyName(12, "export.png");
            this.imageList1.Images.SetKeyName(13, "import.png");
            this.imageList1.Images.SetKeyName(14, "FrameIntoEnv");
            this.imageList1.Images.SetKeyName(15, "Hide");
            this.imageList1.Images.SetKeyName(16, "Show");
            this.imageList1.Images.SetKeyName(17, "Freeze");
            this.imageList1.Images.SetKeyName(18, "Defrost");
            // 
            // itemContainerOtherPanel
            // 
            this.itemContainerOtherPanel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerOtherPanel.MinimumSize = new System.Drawing.Size(110, 0);
            this.itemContainerOtherPanel.Name = "itemContainerOtherPanel";
            this.itemContainerOtherPanel.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemCurve,
            this.buttonItem_BackToRoot,
            this.buttonItem_BackToParent,
            this.buttonItem_ShowElementhierarchy});
            this.itemContainerOtherPanel.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerOtherPanel.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // buttonItemCurve
            // 
            this.buttonItemCurve.ImageIndex = 0;
            this.buttonItemCurve.Name = "buttonItemCurve";
            resources.ApplyResources(this.buttonItemCurve, "buttonItemCurve");
            this.buttonItemCurve.Click += new System.EventHandler(this.buttonItemCurve_Click);
            // 
            // buttonItem_BackToRoot
            // 
            this.buttonItem_BackToRoot.ImageIndex = 8;
            this.buttonItem_BackToRoot.Name = "buttonItem_BackToRoot";
            resources.ApplyResources(this.buttonItem_BackToRoot, "buttonItem_BackToRoot");
            this.buttonItem_BackToRoot.Click += new System.EventHandler(this.buttonItem_BackToRoot_Click);
            // 
            // buttonItem_BackToParent
            // 
            this.buttonItem_BackToParent.Name = "buttonItem_BackToParent";
            this.buttonItem_BackToParent.Symbol = "\uF060";
            resources.ApplyResources(this.buttonItem_BackToParent, "buttonItem_BackToParent");
            this.buttonItem_BackToParent.Click += new System.EventHandler(this.buttonItem_BackToParent_Click);
            // 
            // buttonItem_ShowElementhierarchy
            // 
            this.buttonItem_ShowElementhierarchy.ImageIndex = 7;
            this.buttonItem_ShowElementhierarchy.Name = "buttonItem_ShowElementhierarchy";
            resources.ApplyResources(this.buttonItem_ShowElementhierarchy, "buttonItem_ShowElementhierarchy");
            this.buttonItem_ShowElementhierarchy.Click += new System.EventHandler(this.buttonItem_ShowElementhierarchy_Click);
            // 
            // itemContainerPlayControler
            // 
            this.itemContainerPlayControler.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerPlayControler.MinimumSize = new System.Drawing.Size(190, 0);
            this.itemContainerPlayControler.Name = "itemContainerPlayControler";
            this.itemContainerPlayControler.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemPlay,
            this.buttonItemReSet,
            this.checkBoxItemLoop,
            this.labelItem1,
            this.textBoxItemPlaySpeed});
            this.itemContainerPlayControler.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerPlayControler.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // buttonItemPlay
            // 
            this.buttonItemPlay.ImageIndex = 2;
            this.buttonItemPlay.Name = "buttonItemPlay";
            resources.ApplyResources(this.buttonItemPlay, "buttonItemPlay");
            this.buttonItemPlay.Click += new System.EventHandler(this.buttonItemPlay_Click);
            // 
            // buttonItemReSet
            // 
            this.buttonItemReSet.ImageIndex = 5;
            this.buttonItemReSet.Name = "buttonItemReSet";
            resources.ApplyResources(this.buttonItemReSet, "buttonItemReSet");
            this.buttonItemReSet.Click += new System.EventHandler(this.buttonItemReSet_Click);
            // 
            // checkBoxItemLoop
            // 
            this.checkBoxItemLoop.ImageIndex = 9;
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
            this.textBoxItemPlaySpeed.Name = "textBoxItemPlaySpeed";
            resources.ApplyResources(this.textBoxItemPlaySpeed, "textBoxItemPlaySpeed");
            this.textBoxItemPlaySpeed.TextBoxWidth = 32;
            this.textBoxItemPlaySpeed.WatermarkColor = System.Drawing.SystemColors.GrayText;
            this.textBoxItemPlaySpeed.InputTextChanged += new DevComponents.DotNetBar.TextBoxItem.TextChangedEventHandler(this.textBoxItemPlaySpeed_InputTextChanged);
            // 
            // itemContainerRangePlay
            // 
            this.itemContainerRangePlay.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerRangePlay.MinimumSize = new System.Drawing.Size(260, 0);
            this.itemContainerRangePlay.Name = "itemContainerRangePlay";
            this.itemContainerRangePlay.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.checkBoxItemRangePlay,
            this.labelItem2,
            this.labelItemStartFrame,
            this.textBoxItemStartFrame,
            this.labelItemEndFrame,
            this.textBoxItemEndFrame});
            this.itemContainerRangePlay.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerRangePlay.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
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
            // itemContainerFrameKey
            // 
            this.itemContainerFrameKey.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerFrameKey.MinimumSize = new System.Drawing.Size(90, 0);
            this.itemContainerFrameKey.Name = "itemContainerFrameKey";
            this.itemContainerFrameKey.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemDisplayKey,
            this.buttonItemAutoScroll,
            this.checkBoxItem_AutoSetFrameKey});
            this.itemContainerFrameKey.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerFrameKey.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // buttonItemDisplayKey
            // 
            this.buttonItemDisplayKey.ImageIndex = 10;
            this.buttonItemDisplayKey.Name = "buttonItemDisplayKey";
            resources.ApplyResources(this.buttonItemDisplayKey, "buttonItemDisplayKey");
            this.buttonItemDisplayKey.Click += new System.EventHandler(this.buttonItemDisplayKey_Click);
            // 
            // buttonItemAutoScroll
            // 
            this.buttonItemAutoScroll.ImageIndex = 11;
            this.buttonItemAutoScroll.Name = "buttonItemAutoScroll";
            resources.ApplyResources(this.buttonItemAutoScroll, "buttonItemAutoScroll");
            this.buttonItemAutoScroll.Click += new System.EventHandler(this.buttonItemAutoScroll_Click);
            // 
            // checkBoxItem_AutoSetFrameKey
            // 
            this.checkBoxItem_AutoSetFrameKey.Name = "checkBoxItem_AutoSetFrameKey";
            resources.ApplyResources(this.checkBoxItem_AutoSetFrameKey, "checkBoxItem_AutoSetFrameKey");
            this.checkBoxItem_AutoSetFrameKey.Click += new System.EventHandler(this.checkBoxItem_AutoSetFrameKey_Click);
            // 
            // itemContainer_DayNight
            // 
            this.itemContainer_DayNight.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer_DayNight.MinimumSize = new System.Drawing.Size(90, 0);
            this.itemContainer_DayNight.Name = "itemContainer_DayNight";
            this.itemContainer_DayNight.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItemDayNightParamExprot,
            this.buttonItemDayNightParamImport,
            this.buttonItemFrameRecord});
            this.itemContainer_DayNight.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer_DayNight.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // buttonItemDayNightParamExprot
            // 
            this.buttonItemDayNightParamExprot.ImageIndex = 12;
            this.buttonItemDayNightParamExprot.Name = "buttonItemDayNightParamExprot";
            this.buttonItemDayNightParamExprot.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.textBoxItem_CustomExportDir});
            resources.ApplyResources(this.buttonItemDayNightParamExprot, "buttonItemDayNightParamExprot");
            this.buttonItemDayNightParamExprot.Click += new System.EventHandler(this.buttonItemDayNightParamExprot_Click);
            // 
            // textBoxItem_CustomExportDir
            // 
            this.textBoxItem_CustomExportDir.Name = "textBoxItem_CustomExportDir";
            resources.ApplyResources(this.textBoxItem_CustomExportDir, "textBoxItem_CustomExportDir");
            // 
            // buttonItemDayNightParamImport
            // 
            this.buttonItemDayNightParamImport.ImageIndex = 13;
            this.buttonItemDayNightParamImport.Name = "buttonItemDayNightParamImport";
            resources.ApplyResources(this.buttonItemDayNightParamImport, "buttonItemDayNightParamImport");
            this.buttonItemDayNightParamImport.Click += new System.EventHandler(this.buttonItemDayNightParamImport_Click);
            // 
            // buttonItemFrameRecord
            // 
            this.buttonItemFrameRecord.ImageIndex = 14;
            this.buttonItemFrameRecord.Name = "buttonItemFrameRecord";
            resources.ApplyResources(this.buttonItemFrameRecord, "buttonItemFrameRecord");
            this.buttonItemFrameRecord.Click += new System.EventHandler(this.buttonItemFrameRecord_Click);
            // 
            // itemContainer_SelectionTool
            // 
            this.itemContainer_SelectionTool.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer_SelectionTool.Name = "itemContainer_SelectionTool";
            this.itemContainer_SelectionTool.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem_autoDock});
            this.itemContainer_SelectionTool.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer_SelectionTool.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // buttonItem_autoDock
            // 
            this.buttonItem_autoDock.Name = "buttonItem_autoDock";
            resources.ApplyResources(this.buttonItem_autoDock, "buttonItem_autoDock");
            this.buttonItem_autoDock.Click += new System.EventHandler(this.buttonItem_autoDock_Click);
            // 
            // itemContainer_visiableFrameController
            // 
            this.itemContainer_visiableFrameController.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer_visiableFrameController.Name = "itemContainer_visiableFrameController";
            this.itemContainer_visiableFrameController.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.checkBoxItem_EnableLineControl});
            this.itemContainer_visiableFrameController.TitleMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer_visiableFrameController.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // checkBoxItem_EnableLineControl
            // 
            this.checkBoxItem_EnableLineControl.Name = "checkBoxItem_EnableLineControl";
            resources.ApplyResources(this.checkBoxItem_EnableLineControl, "checkBoxItem_EnableLineControl");
            this.checkBoxItem_EnableLineControl.Click += new System.EventHandler(this.checkBoxItem_EnableLineControl_Click);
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
            this.splitter1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.splitter1.Cursor = System.Windows.Forms.Cursors.HSplit;
            resources.ApplyResources(this.splitter1, "splitter1");
            this.splitter1.Name = "splitter1";
            this.splitter1.TabStop = false;
            // 
            // panel_Curve
            // 
            this.panel_Curve.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            resources.ApplyResources(this.panel_Curve, "panel_Curve");
            this.panel_Curve.Name = "panel_Curve";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // controlContainerItem1
            // 
            this.controlContainerItem1.AllowItemResize = false;
            this.controlContainerItem1.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem1.Name = "controlContainerItem1";
            // 
            // buttonItem13
            // 
            this.buttonItem13.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItem13, "buttonItem13");
            this.buttonItem13.Name = "buttonItem13";
            // 
            // buttonItem14
            // 
            this.buttonItem14.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItem14, "buttonItem14");
            this.buttonItem14.Name = "buttonItem14";
            // 
            // buttonItem15
            // 
            this.buttonItem15.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItem15, "buttonItem15");
            this.buttonItem15.Name = "buttonItem15";
            // 
            // buttonItem16
            // 
            this.buttonItem16.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItem16, "buttonItem16");
            this.buttonItem16.Name = "buttonItem16";
            // 
            // buttonItemFreezeGlobalSFX
            // 
            this.buttonItemFreezeGlobalSFX.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItemFreezeGlobalSFX, "buttonItemFreezeGlobalSFX");
            this.buttonItemFreezeGlobalSFX.Name = "buttonItemFreezeGlobalSFX";
            // 
            // buttonItem_MetaFacePoseAni
            // 
            this.buttonItem_MetaFacePoseAni.Command = this.PopupCommand;
            resources.ApplyResources(this.buttonItem_MetaFacePoseAni, "buttonItem_MetaFacePoseAni");
            this.buttonItem_MetaFacePoseAni.Name = "buttonItem_MetaFacePoseAni";
            // 
            // AnimationControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel_Curve);
            this.Name = "AnimationControl";
            this.Load += new System.EventHandler(this.AnimationControl_Load);
            this.SizeChanged += new System.EventHandler(this.AinmationControl_SizeChanged);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupPanel2.ResumeLayout(false);
            this.contextMenuStrip_Tag.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bar_AniGroup)).EndInit();
            this.groupPanel1.ResumeLayout(false);
            this.panelEx_Sequence.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.contextMenuBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar_Tool)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
