namespace MovieEditor
{
    public partial class GlobalEditorParamPanel
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GlobalEditorParamPanel));
			this.command_ShadowMap = new DevComponents.DotNetBar.Command();
			this.office2007StartButton2 = new DevComponents.DotNetBar.Office2007StartButton();
			this.itemContainer1 = new DevComponents.DotNetBar.ItemContainer();
			this.itemContainer2 = new DevComponents.DotNetBar.ItemContainer();
			this.itemContainer3 = new DevComponents.DotNetBar.ItemContainer();
			this.buttonItem3 = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItem4 = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItem5 = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItem6 = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItem7 = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItem8 = new DevComponents.DotNetBar.ButtonItem();
			this.galleryContainer1 = new DevComponents.DotNetBar.GalleryContainer();
			this.labelItem8 = new DevComponents.DotNetBar.LabelItem();
			this.buttonItem9 = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItem10 = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItem11 = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItem12 = new DevComponents.DotNetBar.ButtonItem();
			this.itemContainer4 = new DevComponents.DotNetBar.ItemContainer();
			this.buttonItem13 = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItem14 = new DevComponents.DotNetBar.ButtonItem();
			this.buttonItem2 = new DevComponents.DotNetBar.ButtonItem();
			this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.button_LoadSetting = new System.Windows.Forms.Button();
			this.button_SaveSetting = new System.Windows.Forms.Button();
			this.buttonX_GlobalSFX = new System.Windows.Forms.Button();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.checkBoxX_PostRender = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.expandablePanel_PostRender = new DevComponents.DotNetBar.ExpandablePanel();
			this.panel1 = new GlobalEditorParamPanel.NoneWheelPanel();
			this.expandablePanel1 = new DevComponents.DotNetBar.ExpandablePanel();
			this.doubleInput_CG_Saturation = new System.Windows.Forms.NumericUpDown();
			this.doubleInput_CG_Contrast = new System.Windows.Forms.NumericUpDown();
			this.doubleInput_CG_Brightness = new System.Windows.Forms.NumericUpDown();
			this.button_LoadLut = new System.Windows.Forms.Button();
			this.labelX44 = new DevComponents.DotNetBar.LabelX();
			this.labelX43 = new DevComponents.DotNetBar.LabelX();
			this.labelX42 = new DevComponents.DotNetBar.LabelX();
			this.checkBoxX_ColorGrade = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.expandablePanel11 = new DevComponents.DotNetBar.ExpandablePanel();
			this.checkBoxXDOFTest = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.slider_DOF_Near = new DevComponents.DotNetBar.Controls.Slider();
			this.numericUpDown_DOF_Near = new System.Windows.Forms.NumericUpDown();
			this.slider_DOF_Far = new DevComponents.DotNetBar.Controls.Slider();
			this.numericUpDown_DOF_Far = new System.Windows.Forms.NumericUpDown();
			this.slider_DOF_Dis = new DevComponents.DotNetBar.Controls.Slider();
			this.numericUpDown_DOF_Dis = new System.Windows.Forms.NumericUpDown();
			this.checkBoxX_DOF_UseParam = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.checkBoxX_DOF = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.expandablePanel10 = new DevComponents.DotNetBar.ExpandablePanel();
			this.doubleInput_HDRScale = new System.Windows.Forms.NumericUpDown();
			this.doubleInput_StarScale = new System.Windows.Forms.NumericUpDown();
			this.doubleInput_BloomScale = new System.Windows.Forms.NumericUpDown();
			this.doubleInput_GrayLevel = new System.Windows.Forms.NumericUpDown();
			this.doubleInput_Rectify = new System.Windows.Forms.NumericUpDown();
			this.doubleInput_BrightGate = new System.Windows.Forms.NumericUpDown();
			this.checkBoxX_BlueShift = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.labelX36 = new DevComponents.DotNetBar.LabelX();
			this.labelX35 = new DevComponents.DotNetBar.LabelX();
			this.comboBoxEx_StarType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.labelX30 = new DevComponents.DotNetBar.LabelX();
			this.labelX31 = new DevComponents.DotNetBar.LabelX();
			this.labelX32 = new DevComponents.DotNetBar.LabelX();
			this.labelX33 = new DevComponents.DotNetBar.LabelX();
			this.labelX34 = new DevComponents.DotNetBar.LabelX();
			this.checkBoxX_HDR = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.expandablePanel9 = new DevComponents.DotNetBar.ExpandablePanel();
			this.textBox_RenameType = new System.Windows.Forms.TextBox();
			this.button_ResetYK = new System.Windows.Forms.Button();
			this.slider_YK = new DevComponents.DotNetBar.Controls.Slider();
			this.button_ResetMK = new System.Windows.Forms.Button();
			this.slider_MK = new DevComponents.DotNetBar.Controls.Slider();
			this.button_ResetCK = new System.Windows.Forms.Button();
			this.slider_CK = new DevComponents.DotNetBar.Controls.Slider();
			this.panel_Curve = new System.Windows.Forms.Panel();
			this.button_ResetCurve = new System.Windows.Forms.Button();
			this.button_Blue = new System.Windows.Forms.Button();
			this.button_Green = new System.Windows.Forms.Button();
			this.button_Red = new System.Windows.Forms.Button();
			this.button_delete = new System.Windows.Forms.Button();
			this.button_copy = new System.Windows.Forms.Button();
			this.button_rename = new System.Windows.Forms.Button();
			this.labelX41 = new DevComponents.DotNetBar.LabelX();
			this.comboBoxEx_ColorStype = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.checkBoxX_ColorCurve = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.expandablePanel8 = new DevComponents.DotNetBar.ExpandablePanel();
			this.doubleInput_BlurWeight = new System.Windows.Forms.NumericUpDown();
			this.doubleInput_DarkFact = new System.Windows.Forms.NumericUpDown();
			this.doubleInput_SampleRadius = new System.Windows.Forms.NumericUpDown();
			this.integerInput_Level = new System.Windows.Forms.NumericUpDown();
			this.labelX37 = new DevComponents.DotNetBar.LabelX();
			this.labelX38 = new DevComponents.DotNetBar.LabelX();
			this.labelX39 = new DevComponents.DotNetBar.LabelX();
			this.labelX40 = new DevComponents.DotNetBar.LabelX();
			this.checkBoxX_SSAO = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.expandablePanel7 = new DevComponents.DotNetBar.ExpandablePanel();
			this.doubleInput_Angle = new System.Windows.Forms.NumericUpDown();
			this.doubleInput_Exposure = new System.Windows.Forms.NumericUpDown();
			this.doubleInput_Decay = new System.Windows.Forms.NumericUpDown();
			this.doubleInput_Weight = new System.Windows.Forms.NumericUpDown();
			this.doubleInput_Density = new System.Windows.Forms.NumericUpDown();
			this.integerInput_SampleNum = new System.Windows.Forms.NumericUpDown();
			this.labelX24 = new DevComponents.DotNetBar.LabelX();
			this.labelX25 = new DevComponents.DotNetBar.LabelX();
			this.labelX26 = new DevComponents.DotNetBar.LabelX();
			this.labelX27 = new DevComponents.DotNetBar.LabelX();
			this.labelX28 = new DevComponents.DotNetBar.LabelX();
			this.labelX29 = new DevComponents.DotNetBar.LabelX();
			this.checkBoxX_GodRay = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.expandablePanel6 = new DevComponents.DotNetBar.ExpandablePanel();
			this.doubleInput_Softness = new System.Windows.Forms.NumericUpDown();
			this.doubleInput_Jitter = new System.Windows.Forms.NumericUpDown();
			this.doubleInput_Dark = new System.Windows.Forms.NumericUpDown();
			this.doubleInput_KernerSize = new System.Windows.Forms.NumericUpDown();
			this.labelX5 = new DevComponents.DotNetBar.LabelX();
			this.labelX4 = new DevComponents.DotNetBar.LabelX();
			this.labelX1 = new DevComponents.DotNetBar.LabelX();
			this.labelX3 = new DevComponents.DotNetBar.LabelX();
			this.checkBoxX_areaShadow = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.checkBoxX_ShadowMap = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.expandablePanel5 = new DevComponents.DotNetBar.ExpandablePanel();
			this.doubleInput_BlurDistance = new System.Windows.Forms.NumericUpDown();
			this.doubleInput_BlurPower = new System.Windows.Forms.NumericUpDown();
			this.doubleInput_DetailPower = new System.Windows.Forms.NumericUpDown();
			this.labelX21 = new DevComponents.DotNetBar.LabelX();
			this.labelX22 = new DevComponents.DotNetBar.LabelX();
			this.labelX23 = new DevComponents.DotNetBar.LabelX();
			this.checkBoxX_Detail = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.expandablePanel4 = new DevComponents.DotNetBar.ExpandablePanel();
			this.checkBoxX_MotionBlur = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.expandablePanel3 = new DevComponents.DotNetBar.ExpandablePanel();
			this.doubleInput_IntensityBias = new System.Windows.Forms.NumericUpDown();
			this.doubleInput_IntensityScale = new System.Windows.Forms.NumericUpDown();
			this.doubleInput_SaturationBias = new System.Windows.Forms.NumericUpDown();
			this.doubleInput_SaturationScale = new System.Windows.Forms.NumericUpDown();
			this.doubleInput_HueBias = new System.Windows.Forms.NumericUpDown();
			this.doubleInput_HueScale = new System.Windows.Forms.NumericUpDown();
			this.labelX19 = new DevComponents.DotNetBar.LabelX();
			this.labelX20 = new DevComponents.DotNetBar.LabelX();
			this.labelX15 = new DevComponents.DotNetBar.LabelX();
			this.labelX16 = new DevComponents.DotNetBar.LabelX();
			this.labelX17 = new DevComponents.DotNetBar.LabelX();
			this.labelX18 = new DevComponents.DotNetBar.LabelX();
			this.checkBoxX_HSI = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.expandablePanelMain = new DevComponents.DotNetBar.ExpandablePanel();
			this.doubleInput_Power = new System.Windows.Forms.NumericUpDown();
			this.checkBoxX_ShockWare = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.labelX2 = new DevComponents.DotNetBar.LabelX();
			this.expandablePanel2 = new DevComponents.DotNetBar.ExpandablePanel();
			this.doubleInput_GaussCoefficient = new System.Windows.Forms.NumericUpDown();
			this.doubleInput_Exposure2 = new System.Windows.Forms.NumericUpDown();
			this.doubleInput_Exposure1 = new System.Windows.Forms.NumericUpDown();
			this.doubleInput_Gate = new System.Windows.Forms.NumericUpDown();
			this.labelX14 = new DevComponents.DotNetBar.LabelX();
			this.comboBoxEx_SampleNum = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.labelX10 = new DevComponents.DotNetBar.LabelX();
			this.labelX11 = new DevComponents.DotNetBar.LabelX();
			this.labelX12 = new DevComponents.DotNetBar.LabelX();
			this.labelX13 = new DevComponents.DotNetBar.LabelX();
			this.checkBoxX_Bloom = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.expandablePanel12 = new DevComponents.DotNetBar.ExpandablePanel();
			this.doubleInput_heightFalloff = new System.Windows.Forms.NumericUpDown();
			this.doubleInput_SlopeTreshold = new System.Windows.Forms.NumericUpDown();
			this.doubleInput_FogDensityV = new System.Windows.Forms.NumericUpDown();
			this.buttonX_FogColor = new System.Windows.Forms.Button();
			this.imageList2 = new System.Windows.Forms.ImageList(this.components);
			this.colorPickerButton_Fog = new DevComponents.DotNetBar.ColorPickerButton();
			this.labelX9 = new DevComponents.DotNetBar.LabelX();
			this.labelX8 = new DevComponents.DotNetBar.LabelX();
			this.labelX7 = new DevComponents.DotNetBar.LabelX();
			this.labelX6 = new DevComponents.DotNetBar.LabelX();
			this.checkBoxX_FOG = new DevComponents.DotNetBar.Controls.CheckBoxX();
			this.groupPanel2.SuspendLayout();
			this.expandablePanel_PostRender.SuspendLayout();
			this.panel1.SuspendLayout();
			this.expandablePanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_CG_Saturation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_CG_Contrast)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_CG_Brightness)).BeginInit();
			this.expandablePanel11.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DOF_Near)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DOF_Far)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DOF_Dis)).BeginInit();
			this.expandablePanel10.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_HDRScale)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_StarScale)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_BloomScale)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_GrayLevel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_Rectify)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_BrightGate)).BeginInit();
			this.expandablePanel9.SuspendLayout();
			this.expandablePanel8.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_BlurWeight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_DarkFact)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_SampleRadius)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.integerInput_Level)).BeginInit();
			this.expandablePanel7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_Angle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_Exposure)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_Decay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_Weight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_Density)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.integerInput_SampleNum)).BeginInit();
			this.expandablePanel6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_Softness)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_Jitter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_Dark)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_KernerSize)).BeginInit();
			this.expandablePanel5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_BlurDistance)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_BlurPower)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_DetailPower)).BeginInit();
			this.expandablePanel4.SuspendLayout();
			this.expandablePanel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_IntensityBias)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_IntensityScale)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_SaturationBias)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_SaturationScale)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_HueBias)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_HueScale)).BeginInit();
			this.expandablePanelMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_Power)).BeginInit();
			this.expandablePanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_GaussCoefficient)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_Exposure2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_Exposure1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_Gate)).BeginInit();
			this.expandablePanel12.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_heightFalloff)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_SlopeTreshold)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_FogDensityV)).BeginInit();
			this.SuspendLayout();
			// 
			// command_ShadowMap
			// 
			this.command_ShadowMap.Executed += new System.EventHandler(this.command_ShadowMap_Executed);
			// 
			// office2007StartButton2
			// 
			this.office2007StartButton2.AutoExpandOnClick = true;
			this.office2007StartButton2.CanCustomize = false;
			this.office2007StartButton2.HotTrackingStyle = DevComponents.DotNetBar.eHotTrackingStyle.Image;
			this.office2007StartButton2.Image = ((System.Drawing.Image)(resources.GetObject("office2007StartButton2.Image")));
			this.office2007StartButton2.ImagePaddingHorizontal = 2;
			this.office2007StartButton2.ImagePaddingVertical = 2;
			this.office2007StartButton2.Name = "office2007StartButton2";
			this.office2007StartButton2.ShowSubItems = false;
			this.office2007StartButton2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer1});
			this.office2007StartButton2.Text = "&File";
			// 
			// itemContainer1
			// 
			this.itemContainer1.BackgroundStyle.Class = "RibbonFileMenuContainer";
			this.itemContainer1.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
			this.itemContainer1.Name = "itemContainer1";
			this.itemContainer1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer2,
            this.itemContainer4});
			// 
			// itemContainer2
			// 
			this.itemContainer2.BackgroundStyle.Class = "RibbonFileMenuTwoColumnContainer";
			this.itemContainer2.ItemSpacing = 0;
			this.itemContainer2.Name = "itemContainer2";
			this.itemContainer2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer3,
            this.galleryContainer1});
			// 
			// itemContainer3
			// 
			this.itemContainer3.BackgroundStyle.Class = "RibbonFileMenuColumnOneContainer";
			this.itemContainer3.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
			this.itemContainer3.MinimumSize = new System.Drawing.Size(120, 0);
			this.itemContainer3.Name = "itemContainer3";
			this.itemContainer3.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem3,
            this.buttonItem4,
            this.buttonItem5,
            this.buttonItem6,
            this.buttonItem7,
            this.buttonItem8});
			// 
			// buttonItem3
			// 
			this.buttonItem3.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.buttonItem3.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem3.Image")));
			this.buttonItem3.ImagePaddingHorizontal = 8;
			this.buttonItem3.Name = "buttonItem3";
			this.buttonItem3.SubItemsExpandWidth = 24;
			this.buttonItem3.Text = "&New";
			// 
			// buttonItem4
			// 
			this.buttonItem4.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.buttonItem4.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem4.Image")));
			this.buttonItem4.ImagePaddingHorizontal = 8;
			this.buttonItem4.Name = "buttonItem4";
			this.buttonItem4.SubItemsExpandWidth = 24;
			this.buttonItem4.Text = "&Open...";
			// 
			// buttonItem5
			// 
			this.buttonItem5.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.buttonItem5.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem5.Image")));
			this.buttonItem5.ImagePaddingHorizontal = 8;
			this.buttonItem5.Name = "buttonItem5";
			this.buttonItem5.SubItemsExpandWidth = 24;
			this.buttonItem5.Text = "&Save...";
			// 
			// buttonItem6
			// 
			this.buttonItem6.BeginGroup = true;
			this.buttonItem6.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.buttonItem6.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem6.Image")));
			this.buttonItem6.ImagePaddingHorizontal = 8;
			this.buttonItem6.Name = "buttonItem6";
			this.buttonItem6.SubItemsExpandWidth = 24;
			this.buttonItem6.Text = "S&hare...";
			// 
			// buttonItem7
			// 
			this.buttonItem7.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.buttonItem7.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem7.Image")));
			this.buttonItem7.ImagePaddingHorizontal = 8;
			this.buttonItem7.Name = "buttonItem7";
			this.buttonItem7.SubItemsExpandWidth = 24;
			this.buttonItem7.Text = "&Print...";
			// 
			// buttonItem8
			// 
			this.buttonItem8.BeginGroup = true;
			this.buttonItem8.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.buttonItem8.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem8.Image")));
			this.buttonItem8.ImagePaddingHorizontal = 8;
			this.buttonItem8.Name = "buttonItem8";
			this.buttonItem8.SubItemsExpandWidth = 24;
			this.buttonItem8.Text = "&Close";
			// 
			// galleryContainer1
			// 
			this.galleryContainer1.BackgroundStyle.Class = "RibbonFileMenuColumnTwoContainer";
			this.galleryContainer1.EnableGalleryPopup = false;
			this.galleryContainer1.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
			this.galleryContainer1.MinimumSize = new System.Drawing.Size(180, 240);
			this.galleryContainer1.MultiLine = false;
			this.galleryContainer1.Name = "galleryContainer1";
			this.galleryContainer1.PopupUsesStandardScrollbars = false;
			this.galleryContainer1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem8,
            this.buttonItem9,
            this.buttonItem10,
            this.buttonItem11,
            this.buttonItem12});
			// 
			// labelItem8
			// 
			this.labelItem8.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
			this.labelItem8.BorderType = DevComponents.DotNetBar.eBorderType.Etched;
			this.labelItem8.CanCustomize = false;
			this.labelItem8.Name = "labelItem8";
			this.labelItem8.PaddingBottom = 2;
			this.labelItem8.PaddingTop = 2;
			this.labelItem8.Stretch = true;
			this.labelItem8.Text = "Recent Documents";
			// 
			// buttonItem9
			// 
			this.buttonItem9.ImagePaddingHorizontal = 8;
			this.buttonItem9.Name = "buttonItem9";
			this.buttonItem9.Text = "&1. Short News 5-7.rtf";
			// 
			// buttonItem10
			// 
			this.buttonItem10.ImagePaddingHorizontal = 8;
			this.buttonItem10.Name = "buttonItem10";
			this.buttonItem10.Text = "&2. Prospect Email.rtf";
			// 
			// buttonItem11
			// 
			this.buttonItem11.ImagePaddingHorizontal = 8;
			this.buttonItem11.Name = "buttonItem11";
			this.buttonItem11.Text = "&3. Customer Email.rtf";
			// 
			// buttonItem12
			// 
			this.buttonItem12.ImagePaddingHorizontal = 8;
			this.buttonItem12.Name = "buttonItem12";
			this.buttonItem12.Text = "&4. example.rtf";
			// 
			// itemContainer4
			// 
			this.itemContainer4.BackgroundStyle.Class = "RibbonFileMenuBottomContainer";
			this.itemContainer4.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Right;
			this.itemContainer4.Name = "itemContainer4";
			this.itemContainer4.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem13,
            this.buttonItem14});
			// 
			// buttonItem13
			// 
			this.buttonItem13.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.buttonItem13.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.buttonItem13.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem13.Image")));
			this.buttonItem13.ImagePaddingHorizontal = 8;
			this.buttonItem13.Name = "buttonItem13";
			this.buttonItem13.SubItemsExpandWidth = 24;
			this.buttonItem13.Text = "Opt&ions";
			// 
			// buttonItem14
			// 
			this.buttonItem14.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.buttonItem14.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.buttonItem14.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem14.Image")));
			this.buttonItem14.ImagePaddingHorizontal = 8;
			this.buttonItem14.Name = "buttonItem14";
			this.buttonItem14.SubItemsExpandWidth = 24;
			this.buttonItem14.Text = "E&xit";
			// 
			// buttonItem2
			// 
			this.buttonItem2.ImagePaddingHorizontal = 8;
			this.buttonItem2.Name = "buttonItem2";
			this.buttonItem2.Text = "buttonItem2";
			// 
			// groupPanel2
			// 
			this.groupPanel2.AutoSize = true;
			this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
			this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.groupPanel2.Controls.Add(this.button_LoadSetting);
			this.groupPanel2.Controls.Add(this.button_SaveSetting);
			this.groupPanel2.Controls.Add(this.buttonX_GlobalSFX);
			this.groupPanel2.Controls.Add(this.checkBoxX_PostRender);
			this.groupPanel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupPanel2.DrawTitleBox = false;
			this.groupPanel2.Location = new System.Drawing.Point(0, 20);
			this.groupPanel2.Margin = new System.Windows.Forms.Padding(0);
			this.groupPanel2.Name = "groupPanel2";
			this.groupPanel2.Size = new System.Drawing.Size(280, 31);
			this.groupPanel2.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
			this.groupPanel2.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
			this.groupPanel2.Style.BackColorGradientAngle = 90;
			this.groupPanel2.Style.BorderBottomWidth = 1;
			this.groupPanel2.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.groupPanel2.Style.BorderLeftWidth = 1;
			this.groupPanel2.Style.BorderRightWidth = 1;
			this.groupPanel2.Style.BorderTopWidth = 1;
			this.groupPanel2.Style.CornerDiameter = 4;
			this.groupPanel2.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
			this.groupPanel2.Style.TextColor = System.Drawing.Color.Silver;
			this.groupPanel2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.groupPanel2.TabIndex = 2;
			// 
			// button_LoadSetting
			// 
			this.button_LoadSetting.ForeColor = System.Drawing.Color.Black;
			this.button_LoadSetting.Location = new System.Drawing.Point(121, 5);
			this.button_LoadSetting.Name = "button_LoadSetting";
			this.button_LoadSetting.Size = new System.Drawing.Size(39, 21);
			this.button_LoadSetting.TabIndex = 5;
			this.button_LoadSetting.Text = "读取";
			this.button_LoadSetting.UseVisualStyleBackColor = true;
			this.button_LoadSetting.Click += new System.EventHandler(this.button_LoadSetting_Click);
			// 
			// button_SaveSetting
			// 
			this.button_SaveSetting.ForeColor = System.Drawing.Color.Black;
			this.button_SaveSetting.Location = new System.Drawing.Point(69, 4);
			this.button_SaveSetting.Name = "button_SaveSetting";
			this.button_SaveSetting.Size = new System.Drawing.Size(39, 21);
			this.button_SaveSetting.TabIndex = 4;
			this.button_SaveSetting.Text = "保存";
			this.button_SaveSetting.UseVisualStyleBackColor = true;
			this.button_SaveSetting.Click += new System.EventHandler(this.button_SaveSetting_Click);
			// 
			// buttonX_GlobalSFX
			// 
			this.buttonX_GlobalSFX.AutoSize = true;
			this.buttonX_GlobalSFX.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
			this.buttonX_GlobalSFX.FlatAppearance.BorderSize = 0;
			this.buttonX_GlobalSFX.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
			this.buttonX_GlobalSFX.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
			this.buttonX_GlobalSFX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonX_GlobalSFX.ImageIndex = 0;
			this.buttonX_GlobalSFX.ImageList = this.imageList1;
			this.buttonX_GlobalSFX.Location = new System.Drawing.Point(161, 0);
			this.buttonX_GlobalSFX.Name = "buttonX_GlobalSFX";
			this.buttonX_GlobalSFX.Size = new System.Drawing.Size(116, 28);
			this.buttonX_GlobalSFX.TabIndex = 3;
			this.buttonX_GlobalSFX.Text = "添加全局特效";
			this.buttonX_GlobalSFX.UseVisualStyleBackColor = true;
			this.buttonX_GlobalSFX.Visible = false;
			this.buttonX_GlobalSFX.Click += new System.EventHandler(this.buttonX_GlobalSFX_Click);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "button_110X22.png");
			this.imageList1.Images.SetKeyName(1, "buttonMouseMove_110X22.png");
			this.imageList1.Images.SetKeyName(2, "buttonMouseDown_110X22.png");
			// 
			// checkBoxX_PostRender
			// 
			this.checkBoxX_PostRender.Location = new System.Drawing.Point(8, 4);
			this.checkBoxX_PostRender.Name = "checkBoxX_PostRender";
			this.checkBoxX_PostRender.Size = new System.Drawing.Size(52, 21);
			this.checkBoxX_PostRender.TabIndex = 1;
			this.checkBoxX_PostRender.Text = "开启";
			this.checkBoxX_PostRender.TextColor = System.Drawing.Color.Silver;
			this.checkBoxX_PostRender.CheckedChanged += new System.EventHandler(this.checkBoxX_PostRender_CheckedChanged);
			// 
			// expandablePanel_PostRender
			// 
			this.expandablePanel_PostRender.CanvasColor = System.Drawing.SystemColors.Control;
			this.expandablePanel_PostRender.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.expandablePanel_PostRender.Controls.Add(this.panel1);
			this.expandablePanel_PostRender.Controls.Add(this.groupPanel2);
			this.expandablePanel_PostRender.Dock = System.Windows.Forms.DockStyle.Fill;
			this.expandablePanel_PostRender.ExpandButtonVisible = false;
			this.expandablePanel_PostRender.Location = new System.Drawing.Point(0, 0);
			this.expandablePanel_PostRender.Margin = new System.Windows.Forms.Padding(0);
			this.expandablePanel_PostRender.Name = "expandablePanel_PostRender";
			this.expandablePanel_PostRender.Size = new System.Drawing.Size(280, 616);
			this.expandablePanel_PostRender.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.expandablePanel_PostRender.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
			this.expandablePanel_PostRender.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
			this.expandablePanel_PostRender.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
			this.expandablePanel_PostRender.Style.BorderWidth = 0;
			this.expandablePanel_PostRender.Style.ForeColor.Color = System.Drawing.Color.Silver;
			this.expandablePanel_PostRender.Style.GradientAngle = 90;
			this.expandablePanel_PostRender.StyleMouseDown.Alignment = System.Drawing.StringAlignment.Center;
			this.expandablePanel_PostRender.StyleMouseDown.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
			this.expandablePanel_PostRender.StyleMouseDown.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
			this.expandablePanel_PostRender.StyleMouseDown.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBorder;
			this.expandablePanel_PostRender.StyleMouseDown.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedText;
			this.expandablePanel_PostRender.StyleMouseOver.Alignment = System.Drawing.StringAlignment.Center;
			this.expandablePanel_PostRender.StyleMouseOver.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemHotBackground;
			this.expandablePanel_PostRender.StyleMouseOver.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemHotBackground2;
			this.expandablePanel_PostRender.StyleMouseOver.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemHotBorder;
			this.expandablePanel_PostRender.StyleMouseOver.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemHotText;
			this.expandablePanel_PostRender.TabIndex = 3;
			this.expandablePanel_PostRender.ThemeAware = true;
			this.expandablePanel_PostRender.TitleHeight = 20;
			this.expandablePanel_PostRender.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
			this.expandablePanel_PostRender.TitleStyle.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
			this.expandablePanel_PostRender.TitleStyle.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
			this.expandablePanel_PostRender.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.expandablePanel_PostRender.TitleStyle.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
			this.expandablePanel_PostRender.TitleStyle.ForeColor.Color = System.Drawing.Color.Silver;
			this.expandablePanel_PostRender.TitleStyle.GradientAngle = 90;
			this.expandablePanel_PostRender.TitleText = "后期效果处理";
			// 
			// panel1
			// 
			this.panel1.AutoScroll = true;
			this.panel1.Controls.Add(this.expandablePanel1);
			this.panel1.Controls.Add(this.expandablePanel11);
			this.panel1.Controls.Add(this.expandablePanel10);
			this.panel1.Controls.Add(this.expandablePanel9);
			this.panel1.Controls.Add(this.expandablePanel8);
			this.panel1.Controls.Add(this.expandablePanel7);
			this.panel1.Controls.Add(this.expandablePanel6);
			this.panel1.Controls.Add(this.expandablePanel5);
			this.panel1.Controls.Add(this.expandablePanel4);
			this.panel1.Controls.Add(this.expandablePanel3);
			this.panel1.Controls.Add(this.expandablePanelMain);
			this.panel1.Controls.Add(this.expandablePanel2);
			this.panel1.Controls.Add(this.expandablePanel12);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 51);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(280, 565);
			this.panel1.TabIndex = 3;
			// 
			// expandablePanel1
			// 
			this.expandablePanel1.AutoSize = true;
			this.expandablePanel1.CanvasColor = System.Drawing.SystemColors.Control;
			this.expandablePanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.expandablePanel1.Controls.Add(this.doubleInput_CG_Saturation);
			this.expandablePanel1.Controls.Add(this.doubleInput_CG_Contrast);
			this.expandablePanel1.Controls.Add(this.doubleInput_CG_Brightness);
			this.expandablePanel1.Controls.Add(this.button_LoadLut);
			this.expandablePanel1.Controls.Add(this.labelX44);
			this.expandablePanel1.Controls.Add(this.labelX43);
			this.expandablePanel1.Controls.Add(this.labelX42);
			this.expandablePanel1.Controls.Add(this.checkBoxX_ColorGrade);
			this.expandablePanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.expandablePanel1.ExpandButtonVisible = false;
			this.expandablePanel1.ExpandOnTitleClick = true;
			this.expandablePanel1.Location = new System.Drawing.Point(0, 2158);
			this.expandablePanel1.Name = "expandablePanel1";
			this.expandablePanel1.Size = new System.Drawing.Size(263, 136);
			this.expandablePanel1.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.expandablePanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
			this.expandablePanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
			this.expandablePanel1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
			this.expandablePanel1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.expandablePanel1.Style.GradientAngle = 90;
			this.expandablePanel1.TabIndex = 27;
			this.expandablePanel1.TitleHeight = 20;
			this.expandablePanel1.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
			this.expandablePanel1.TitleStyle.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
			this.expandablePanel1.TitleStyle.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
			this.expandablePanel1.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.expandablePanel1.TitleStyle.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
			this.expandablePanel1.TitleStyle.ForeColor.Color = System.Drawing.Color.Silver;
			this.expandablePanel1.TitleStyle.GradientAngle = 90;
			this.expandablePanel1.TitleText = "ColorGrading 调色";
			// 
			// doubleInput_CG_Saturation
			// 
			this.doubleInput_CG_Saturation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
			this.doubleInput_CG_Saturation.DecimalPlaces = 2;
			this.doubleInput_CG_Saturation.ForeColor = System.Drawing.Color.Silver;
			this.doubleInput_CG_Saturation.Increment = new decimal(new int[] {
            2,
            0,
            0,
            131072});
			this.doubleInput_CG_Saturation.Location = new System.Drawing.Point(148, 112);
			this.doubleInput_CG_Saturation.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.doubleInput_CG_Saturation.Name = "doubleInput_CG_Saturation";
			this.doubleInput_CG_Saturation.Size = new System.Drawing.Size(75, 21);
			this.doubleInput_CG_Saturation.TabIndex = 51;
			this.doubleInput_CG_Saturation.ValueChanged += new System.EventHandler(this.doubleInput_CG_Saturation_ValueChanged);
			// 
			// doubleInput_CG_Contrast
			// 
			this.doubleInput_CG_Contrast.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
			this.doubleInput_CG_Contrast.DecimalPlaces = 2;
			this.doubleInput_CG_Contrast.ForeColor = System.Drawing.Color.Silver;
			this.doubleInput_CG_Contrast.Increment = new decimal(new int[] {
            2,
            0,
            0,
            131072});
			this.doubleInput_CG_Contrast.Location = new System.Drawing.Point(148, 85);
			this.doubleInput_CG_Contrast.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.doubleInput_CG_Contrast.Name = "doubleInput_CG_Contrast";
			this.doubleInput_CG_Contrast.Size = new System.Drawing.Size(75, 21);
			this.doubleInput_CG_Contrast.TabIndex = 50;
			this.doubleInput_CG_Contrast.ValueChanged += new System.EventHandler(this.doubleInput_CG_Contrast_ValueChanged);
			// 
			// doubleInput_CG_Brightness
			// 
			this.doubleInput_CG_Brightness.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
			this.doubleInput_CG_Brightness.DecimalPlaces = 2;
			this.doubleInput_CG_Brightness.ForeColor = System.Drawing.Color.Silver;
			this.doubleInput_CG_Brightness.Increment = new decimal(new int[] {
            2,
            0,
            0,
            131072});
			this.doubleInput_CG_Brightness.Location = new System.Drawing.Point(148, 58);
			this.doubleInput_CG_Brightness.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.doubleInput_CG_Brightness.Name = "doubleInput_CG_Brightness";
			this.doubleInput_CG_Brightness.Size = new System.Drawing.Size(75, 21);
			this.doubleInput_CG_Brightness.TabIndex = 49;
			this.doubleInput_CG_Brightness.ValueChanged += new System.EventHandler(this.doubleInput_CG_Brightness_ValueChanged);
			// 
			// button_LoadLut
			// 
			this.button_LoadLut.AutoSize = true;
			this.button_LoadLut.Enabled = false;
			this.button_LoadLut.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
			this.button_LoadLut.FlatAppearance.BorderSize = 0;
			this.button_LoadLut.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
			this.button_LoadLut.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
			this.button_LoadLut.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button_LoadLut.ImageIndex = 0;
			this.button_LoadLut.ImageList = this.imageList1;
			this.button_LoadLut.Location = new System.Drawing.Point(87, 24);
			this.button_LoadLut.Name = "button_LoadLut";
			this.button_LoadLut.Size = new System.Drawing.Size(128, 28);
			this.button_LoadLut.TabIndex = 46;
			this.button_LoadLut.Text = "加载Lut图片";
			this.button_LoadLut.UseVisualStyleBackColor = true;
			this.button_LoadLut.Click += new System.EventHandler(this.button_LoadLut_Click);
			// 
			// labelX44
			// 
			this.labelX44.AutoSize = true;
			this.labelX44.Location = new System.Drawing.Point(29, 88);
			this.labelX44.Name = "labelX44";
			this.labelX44.Size = new System.Drawing.Size(44, 18);
			this.labelX44.TabIndex = 44;
			this.labelX44.Text = "对比度";
			// 
			// labelX43
			// 
			this.labelX43.AutoSize = true;
			this.labelX43.Location = new System.Drawing.Point(28, 115);
			this.labelX43.Name = "labelX43";
			this.labelX43.Size = new System.Drawing.Size(44, 18);
			this.labelX43.TabIndex = 43;
			this.labelX43.Text = "饱和度";
			// 
			// labelX42
			// 
			this.labelX42.AutoSize = true;
			this.labelX42.Location = new System.Drawing.Point(29, 61);
			this.labelX42.Name = "labelX42";
			this.labelX42.Size = new System.Drawing.Size(31, 18);
			this.labelX42.TabIndex = 42;
			this.labelX42.Text = "亮度";
			// 
			// checkBoxX_ColorGrade
			// 
			this.checkBoxX_ColorGrade.Location = new System.Drawing.Point(8, 24);
			this.checkBoxX_ColorGrade.Name = "checkBoxX_ColorGrade";
			this.checkBoxX_ColorGrade.Size = new System.Drawing.Size(66, 21);
			this.checkBoxX_ColorGrade.TabIndex = 18;
			this.checkBoxX_ColorGrade.Text = "开启";
			this.checkBoxX_ColorGrade.TextColor = System.Drawing.Color.Silver;
			this.checkBoxX_ColorGrade.CheckedChanged += new System.EventHandler(this.checkBoxX1_CheckedChanged);
			// 
			// expandablePanel11
			// 
			this.expandablePanel11.AutoSize = true;
			this.expandablePanel11.CanvasColor = System.Drawing.SystemColors.Control;
			this.expandablePanel11.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.expandablePanel11.Controls.Add(this.checkBoxXDOFTest);
			this.expandablePanel11.Controls.Add(this.slider_DOF_Near);
			this.expandablePanel11.Controls.Add(this.numericUpDown_DOF_Near);
			this.expandablePanel11.Controls.Add(this.slider_DOF_Far);
			this.expandablePanel11.Controls.Add(this.numericUpDown_DOF_Far);
			this.expandablePanel11.Controls.Add(this.slider_DOF_Dis);
			this.expandablePanel11.Controls.Add(this.numericUpDown_DOF_Dis);
			this.expandablePanel11.Controls.Add(this.checkBoxX_DOF_UseParam);
			this.expandablePanel11.Controls.Add(this.checkBoxX_DOF);
			this.expandablePanel11.Dock = System.Windows.Forms.DockStyle.Top;
			this.expandablePanel11.ExpandButtonVisible = false;
			this.expandablePanel11.ExpandOnTitleClick = true;
			this.expandablePanel11.Location = new System.Drawing.Point(0, 1952);
			this.expandablePanel11.Name = "expandablePanel11";
			this.expandablePanel11.Size = new System.Drawing.Size(263, 206);
			this.expandablePanel11.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.expandablePanel11.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
			this.expandablePanel11.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
			this.expandablePanel11.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
			this.expandablePanel11.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.expandablePanel11.Style.GradientAngle = 90;
			this.expandablePanel11.TabIndex = 25;
			this.expandablePanel11.TitleHeight = 20;
			this.expandablePanel11.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
			this.expandablePanel11.TitleStyle.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
			this.expandablePanel11.TitleStyle.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
			this.expandablePanel11.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.expandablePanel11.TitleStyle.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
			this.expandablePanel11.TitleStyle.ForeColor.Color = System.Drawing.Color.Silver;
			this.expandablePanel11.TitleStyle.GradientAngle = 90;
			this.expandablePanel11.TitleText = "景深";
			// 
			// checkBoxXDOFTest
			// 
			this.checkBoxXDOFTest.Location = new System.Drawing.Point(176, 22);
			this.checkBoxXDOFTest.Name = "checkBoxXDOFTest";
			this.checkBoxXDOFTest.Size = new System.Drawing.Size(75, 23);
			this.checkBoxXDOFTest.TabIndex = 62;
			this.checkBoxXDOFTest.Text = "新DOF";
			this.checkBoxXDOFTest.TextColor = System.Drawing.Color.Silver;
			this.checkBoxXDOFTest.CheckedChanged += new System.EventHandler(this.checkBoxXDOFTest_CheckedChanged);
			// 
			// slider_DOF_Near
			// 
			this.slider_DOF_Near.LabelWidth = 45;
			this.slider_DOF_Near.Location = new System.Drawing.Point(10, 100);
			this.slider_DOF_Near.Maximum = 100000;
			this.slider_DOF_Near.Minimum = 1;
			this.slider_DOF_Near.Name = "slider_DOF_Near";
			this.slider_DOF_Near.Size = new System.Drawing.Size(230, 27);
			this.slider_DOF_Near.TabIndex = 61;
			this.slider_DOF_Near.Text = "近平面";
			this.slider_DOF_Near.TextColor = System.Drawing.Color.Silver;
			this.slider_DOF_Near.Value = 1;
			this.slider_DOF_Near.ValueChanged += new System.EventHandler(this.slider_DOF_Near_ValueChanged);
			// 
			// numericUpDown_DOF_Near
			// 
			this.numericUpDown_DOF_Near.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
			this.numericUpDown_DOF_Near.ForeColor = System.Drawing.Color.Silver;
			this.numericUpDown_DOF_Near.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.numericUpDown_DOF_Near.Location = new System.Drawing.Point(148, 133);
			this.numericUpDown_DOF_Near.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
			this.numericUpDown_DOF_Near.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_DOF_Near.Name = "numericUpDown_DOF_Near";
			this.numericUpDown_DOF_Near.Size = new System.Drawing.Size(90, 21);
			this.numericUpDown_DOF_Near.TabIndex = 60;
			this.numericUpDown_DOF_Near.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDown_DOF_Near.ValueChanged += new System.EventHandler(this.numericUpDown_DOF_Near_ValueChanged);
			// 
			// slider_DOF_Far
			// 
			this.slider_DOF_Far.LabelWidth = 45;
			this.slider_DOF_Far.Location = new System.Drawing.Point(10, 160);
			this.slider_DOF_Far.Maximum = 700000;
			this.slider_DOF_Far.Minimum = 10;
			this.slider_DOF_Far.Name = "slider_DOF_Far";
			this.slider_DOF_Far.Size = new System.Drawing.Size(228, 16);
			this.slider_DOF_Far.TabIndex = 59;
			this.slider_DOF_Far.Text = "远平面";
			this.slider_DOF_Far.TextColor = System.Drawing.Color.Silver;
			this.slider_DOF_Far.Value = 10;
			this.slider_DOF_Far.ValueChanged += new System.EventHandler(this.slider_DOF_Far_ValueChanged);
			// 
			// numericUpDown_DOF_Far
			// 
			this.numericUpDown_DOF_Far.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
			this.numericUpDown_DOF_Far.ForeColor = System.Drawing.Color.Silver;
			this.numericUpDown_DOF_Far.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.numericUpDown_DOF_Far.Location = new System.Drawing.Point(148, 182);
			this.numericUpDown_DOF_Far.Maximum = new decimal(new int[] {
            700000,
            0,
            0,
            0});
			this.numericUpDown_DOF_Far.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.numericUpDown_DOF_Far.Name = "numericUpDown_DOF_Far";
			this.numericUpDown_DOF_Far.Size = new System.Drawing.Size(90, 21);
			this.numericUpDown_DOF_Far.TabIndex = 58;
			this.numericUpDown_DOF_Far.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.numericUpDown_DOF_Far.ValueChanged += new System.EventHandler(this.numericUpDown_DOF_Far_ValueChanged);
			// 
			// slider_DOF_Dis
			// 
			this.slider_DOF_Dis.LabelWidth = 40;
			this.slider_DOF_Dis.Location = new System.Drawing.Point(12, 51);
			this.slider_DOF_Dis.Maximum = 100000;
			this.slider_DOF_Dis.Name = "slider_DOF_Dis";
			this.slider_DOF_Dis.Size = new System.Drawing.Size(228, 16);
			this.slider_DOF_Dis.TabIndex = 57;
			this.slider_DOF_Dis.Text = "焦距";
			this.slider_DOF_Dis.TextColor = System.Drawing.Color.Silver;
			this.slider_DOF_Dis.Value = 0;
			this.slider_DOF_Dis.ValueChanged += new System.EventHandler(this.slider_DOF_Dis_ValueChanged);
			// 
			// numericUpDown_DOF_Dis
			// 
			this.numericUpDown_DOF_Dis.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
			this.numericUpDown_DOF_Dis.ForeColor = System.Drawing.Color.Silver;
			this.numericUpDown_DOF_Dis.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.numericUpDown_DOF_Dis.Location = new System.Drawing.Point(148, 73);
			this.numericUpDown_DOF_Dis.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
			this.numericUpDown_DOF_Dis.Name = "numericUpDown_DOF_Dis";
			this.numericUpDown_DOF_Dis.Size = new System.Drawing.Size(90, 21);
			this.numericUpDown_DOF_Dis.TabIndex = 51;
			this.numericUpDown_DOF_Dis.ValueChanged += new System.EventHandler(this.numericUpDown_DOF_Dis_ValueChanged);
			// 
			// checkBoxX_DOF_UseParam
			// 
			this.checkBoxX_DOF_UseParam.Location = new System.Drawing.Point(60, 24);
			this.checkBoxX_DOF_UseParam.Name = "checkBoxX_DOF_UseParam";
			this.checkBoxX_DOF_UseParam.Size = new System.Drawing.Size(116, 21);
			this.checkBoxX_DOF_UseParam.TabIndex = 19;
			this.checkBoxX_DOF_UseParam.Text = "使用自定义参数";
			this.checkBoxX_DOF_UseParam.TextColor = System.Drawing.Color.Silver;
			this.checkBoxX_DOF_UseParam.CheckedChanged += new System.EventHandler(this.checkBoxX_DOF_UseParam_CheckedChanged);
			// 
			// checkBoxX_DOF
			// 
			this.checkBoxX_DOF.Location = new System.Drawing.Point(8, 24);
			this.checkBoxX_DOF.Name = "checkBoxX_DOF";
			this.checkBoxX_DOF.Size = new System.Drawing.Size(66, 21);
			this.checkBoxX_DOF.TabIndex = 18;
			this.checkBoxX_DOF.Text = "开启";
			this.checkBoxX_DOF.TextColor = System.Drawing.Color.Silver;
			this.checkBoxX_DOF.CheckedChanged += new System.EventHandler(this.checkBoxX_DOF_CheckedChanged);
			// 
			// expandablePanel10
			// 
			this.expandablePanel10.AutoSize = true;
			this.expandablePanel10.CanvasColor = System.Drawing.SystemColors.Control;
			this.expandablePanel10.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.expandablePanel10.Controls.Add(this.doubleInput_HDRScale);
			this.expandablePanel10.Controls.Add(this.doubleInput_StarScale);
			this.expandablePanel10.Controls.Add(this.doubleInput_BloomScale);
			this.expandablePanel10.Controls.Add(this.doubleInput_GrayLevel);
			this.expandablePanel10.Controls.Add(this.doubleInput_Rectify);
			this.expandablePanel10.Controls.Add(this.doubleInput_BrightGate);
			this.expandablePanel10.Controls.Add(this.checkBoxX_BlueShift);
			this.expandablePanel10.Controls.Add(this.labelX36);
			this.expandablePanel10.Controls.Add(this.labelX35);
			this.expandablePanel10.Controls.Add(this.comboBoxEx_StarType);
			this.expandablePanel10.Controls.Add(this.labelX30);
			this.expandablePanel10.Controls.Add(this.labelX31);
			this.expandablePanel10.Controls.Add(this.labelX32);
			this.expandablePanel10.Controls.Add(this.labelX33);
			this.expandablePanel10.Controls.Add(this.labelX34);
			this.expandablePanel10.Controls.Add(this.checkBoxX_HDR);
			this.expandablePanel10.Dock = System.Windows.Forms.DockStyle.Top;
			this.expandablePanel10.ExpandButtonVisible = false;
			this.expandablePanel10.ExpandOnTitleClick = true;
			this.expandablePanel10.Location = new System.Drawing.Point(0, 1700);
			this.expandablePanel10.Name = "expandablePanel10";
			this.expandablePanel10.Size = new System.Drawing.Size(263, 252);
			this.expandablePanel10.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.expandablePanel10.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
			this.expandablePanel10.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
			this.expandablePanel10.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
			this.expandablePanel10.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.expandablePanel10.Style.GradientAngle = 90;
			this.expandablePanel10.TabIndex = 24;
			this.expandablePanel10.TitleHeight = 20;
			this.expandablePanel10.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
			this.expandablePanel10.TitleStyle.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
			this.expandablePanel10.TitleStyle.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
			this.expandablePanel10.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.expandablePanel10.TitleStyle.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
			this.expandablePanel10.TitleStyle.ForeColor.Color = System.Drawing.Color.Silver;
			this.expandablePanel10.TitleStyle.GradientAngle = 90;
			this.expandablePanel10.TitleText = "HDR";
			// 
			// doubleInput_HDRScale
			// 
			this.doubleInput_HDRScale.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
			this.doubleInput_HDRScale.DecimalPlaces = 2;
			this.doubleInput_HDRScale.ForeColor = System.Drawing.Color.Silver;
			this.doubleInput_HDRScale.Increment = new decimal(new int[] {
            2,
            0,
            0,
            131072});
			this.doubleInput_HDRScale.Location = new System.Drawing.Point(138, 225);
			this.doubleInput_HDRScale.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.doubleInput_HDRScale.Name = "doubleInput_HDRScale";
			this.doubleInput_HDRScale.Size = new System.Drawing.Size(75, 21);
			this.doubleInput_HDRScale.TabIndex = 50;
			this.doubleInput_HDRScale.ValueChanged += new System.EventHandler(this.doubleInput_HDRScale_ValueChanged);
			// 
			// doubleInput_StarScale
			// 
			this.doubleInput_StarScale.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
			this.doubleInput_StarScale.DecimalPlaces = 2;
			this.doubleInput_StarScale.ForeColor = System.Drawing.Color.Silver;
			this.doubleInput_StarScale.Increment = new decimal(new int[] {
            2,
            0,
            0,
            131072});
			this.doubleInput_StarScale.Location = new System.Drawing.Point(138, 154);
			this.doubleInput_StarScale.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.doubleInput_StarScale.Name = "doubleInput_StarScale";
			this.doubleInput_StarScale.Size = new System.Drawing.Size(75, 21);
			this.doubleInput_StarScale.TabIndex = 49;
			this.doubleInput_StarScale.ValueChanged += new System.EventHandler(this.doubleInput_StarScale_ValueChanged);
			// 
			// doubleInput_BloomScale
			// 
			this.doubleInput_BloomScale.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
			this.doubleInput_BloomScale.DecimalPlaces = 2;
			this.doubleInput_BloomScale.ForeColor = System.Drawing.Color.Silver;
			this.doubleInput_BloomScale.Increment = new decimal(new int[] {
            2,
            0,
            0,
            131072});
			this.doubleInput_BloomScale.Location = new System.Drawing.Point(138, 128);
			this.doubleInput_BloomScale.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.doubleInput_BloomScale.Name = "doubleInput_BloomScale";
			this.doubleInput_BloomScale.Size = new System.Drawing.Size(75, 21);
			this.doubleInput_BloomScale.TabIndex = 48;
			this.doubleInput_BloomScale.ValueChanged += new System.EventHandler(this.doubleInput_BloomScale_ValueChanged);
			// 
			// doubleInput_GrayLevel
			// 
			this.doubleInput_GrayLevel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
			this.doubleInput_GrayLevel.DecimalPlaces = 2;
			this.doubleInput_GrayLevel.ForeColor = System.Drawing.Color.Silver;
			this.doubleInput_GrayLevel.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
			this.doubleInput_GrayLevel.Location = new System.Drawing.Point(138, 101);
			this.doubleInput_GrayLevel.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
			this.doubleInput_GrayLevel.Name = "doubleInput_GrayLevel";
			this.doubleInput_GrayLevel.Size = new System.Drawing.Size(75, 21);
			this.doubleInput_GrayLevel.TabIndex = 47;
			this.doubleInput_GrayLevel.ValueChanged += new System.EventHandler(this.doubleInput_GrayLevel_ValueChanged);
			// 
			// doubleInput_Rectify
			// 
			this.doubleInput_Rectify.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
			this.doubleInput_Rectify.DecimalPlaces = 2;
			this.doubleInput_Rectify.ForeColor = System.Drawing.Color.Silver;
			this.doubleInput_Rectify.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.doubleInput_Rectify.Location = new System.Drawing.Point(138, 75);
			this.doubleInput_Rectify.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.doubleInput_Rectify.Name = "doubleInput_Rectify";
			this.doubleInput_Rectify.Size = new System.Drawing.Size(75, 21);
			this.doubleInput_Rectify.TabIndex = 46;
			this.doubleInput_Rectify.ValueChanged += new System.EventHandler(this.doubleInput_Rectify_ValueChanged);
			// 
			// doubleInput_BrightGate
			// 
			this.doubleInput_BrightGate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
			this.doubleInput_BrightGate.DecimalPlaces = 2;
			this.doubleInput_BrightGate.ForeColor = System.Drawing.Color.Silver;
			this.doubleInput_BrightGate.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.doubleInput_BrightGate.Location = new System.Drawing.Point(138, 48);
			this.doubleInput_BrightGate.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.doubleInput_BrightGate.Name = "doubleInput_BrightGate";
			this.doubleInput_BrightGate.Size = new System.Drawing.Size(75, 21);
			this.doubleInput_BrightGate.TabIndex = 45;
			this.doubleInput_BrightGate.ValueChanged += new System.EventHandler(this.doubleInput_BrightGate_ValueChanged);
			// 
			// checkBoxX_BlueShift
			// 
			this.checkBoxX_BlueShift.Location = new System.Drawing.Point(8, 203);
			this.checkBoxX_BlueShift.Name = "checkBoxX_BlueShift";
			this.checkBoxX_BlueShift.Size = new System.Drawing.Size(191, 21);
			this.checkBoxX_BlueShift.TabIndex = 44;
			this.checkBoxX_BlueShift.Text = "蓝色光谱偏移";
			this.checkBoxX_BlueShift.TextColor = System.Drawing.Color.Silver;
			// 
			// labelX36
			// 
			this.labelX36.Location = new System.Drawing.Point(24, 228);
			this.labelX36.Name = "labelX36";
			this.labelX36.Size = new System.Drawing.Size(58, 21);
			this.labelX36.TabIndex = 43;
			this.labelX36.Text = "整体缩放";
			// 
			// labelX35
			// 
			this.labelX35.AutoSize = true;
			this.labelX35.Location = new System.Drawing.Point(23, 176);
			this.labelX35.Name = "labelX35";
			this.labelX35.Size = new System.Drawing.Size(56, 18);
			this.labelX35.TabIndex = 41;
			this.labelX35.Text = "星光类型";
			// 
			// comboBoxEx_StarType
			// 
			this.comboBoxEx_StarType.DisabledBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
			this.comboBoxEx_StarType.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(97)))), ((int)(((byte)(97)))), ((int)(((byte)(97)))));
			this.comboBoxEx_StarType.DisplayMember = "Text";
			this.comboBoxEx_StarType.FormattingEnabled = true;
			this.comboBoxEx_StarType.ItemHeight = 12;
			this.comboBoxEx_StarType.Location = new System.Drawing.Point(103, 178);
			this.comboBoxEx_StarType.Name = "comboBoxEx_StarType";
			this.comboBoxEx_StarType.Size = new System.Drawing.Size(110, 20);
			this.comboBoxEx_StarType.TabIndex = 40;
			this.comboBoxEx_StarType.SelectedIndexChanged += new System.EventHandler(this.comboBoxEx_StarType_SelectedIndexChanged);
			// 
			// labelX30
			// 
			this.labelX30.Location = new System.Drawing.Point(24, 151);
			this.labelX30.Name = "labelX30";
			this.labelX30.Size = new System.Drawing.Size(101, 21);
			this.labelX30.TabIndex = 39;
			this.labelX30.Text = "星光范围";
			// 
			// labelX31
			// 
			this.labelX31.Location = new System.Drawing.Point(24, 127);
			this.labelX31.Name = "labelX31";
			this.labelX31.Size = new System.Drawing.Size(96, 21);
			this.labelX31.TabIndex = 37;
			this.labelX31.Text = "曝光范围";
			// 
			// labelX32
			// 
			this.labelX32.Location = new System.Drawing.Point(24, 101);
			this.labelX32.Name = "labelX32";
			this.labelX32.Size = new System.Drawing.Size(101, 21);
			this.labelX32.TabIndex = 36;
			this.labelX32.Text = "明暗等级";
			// 
			// labelX33
			// 
			this.labelX33.Location = new System.Drawing.Point(24, 51);
			this.labelX33.Name = "labelX33";
			this.labelX33.Size = new System.Drawing.Size(75, 21);
			this.labelX33.TabIndex = 35;
			this.labelX33.Text = "亮度阈值";
			// 
			// labelX34
			// 
			this.labelX34.Location = new System.Drawing.Point(24, 75);
			this.labelX34.Name = "labelX34";
			this.labelX34.Size = new System.Drawing.Size(75, 21);
			this.labelX34.TabIndex = 34;
			this.labelX34.Text = "校正参数";
			// 
			// checkBoxX_HDR
			// 
			this.checkBoxX_HDR.Location = new System.Drawing.Point(8, 24);
			this.checkBoxX_HDR.Name = "checkBoxX_HDR";
			this.checkBoxX_HDR.Size = new System.Drawing.Size(66, 21);
			this.checkBoxX_HDR.TabIndex = 29;
			this.checkBoxX_HDR.Text = "开启";
			this.checkBoxX_HDR.TextColor = System.Drawing.Color.Silver;
			this.checkBoxX_HDR.CheckedChanged += new System.EventHandler(this.checkBoxX_HDR_CheckedChanged);
			// 
			// expandablePanel9
			// 
			this.expandablePanel9.AutoSize = true;
			this.expandablePanel9.CanvasColor = System.Drawing.SystemColors.Control;
			this.expandablePanel9.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.expandablePanel9.Controls.Add(this.textBox_RenameType);
			this.expandablePanel9.Controls.Add(this.button_ResetYK);
			this.expandablePanel9.Controls.Add(this.slider_YK);
			this.expandablePanel9.Controls.Add(this.button_ResetMK);
			this.expandablePanel9.Controls.Add(this.slider_MK);
			this.expandablePanel9.Controls.Add(this.button_ResetCK);
			this.expandablePanel9.Controls.Add(this.slider_CK);
			this.expandablePanel9.Controls.Add(this.panel_Curve);
			this.expandablePanel9.Controls.Add(this.button_ResetCurve);
			this.expandablePanel9.Controls.Add(this.button_Blue);
			this.expandablePanel9.Controls.Add(this.button_Green);
			this.expandablePanel9.Controls.Add(this.button_Red);
			this.expandablePanel9.Controls.Add(this.button_delete);
			this.expandablePanel9.Controls.Add(this.button_copy);
			this.expandablePanel9.Controls.Add(this.button_rename);
			this.expandablePanel9.Controls.Add(this.labelX41);
			this.expandablePanel9.Controls.Add(this.comboBoxEx_ColorStype);
			this.expandablePanel9.Controls.Add(this.checkBoxX_ColorCurve);
			this.expandablePanel9.Dock = System.Windows.Forms.DockStyle.Top;
			this.expandablePanel9.ExpandButtonVisible = false;
			this.expandablePanel9.ExpandOnTitleClick = true;
			this.expandablePanel9.Location = new System.Drawing.Point(0, 1297);
			this.expandablePanel9.Name = "expandablePanel9";
			this.expandablePanel9.Size = new System.Drawing.Size(263, 403);
			this.expandablePanel9.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.expandablePanel9.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
			this.expandablePanel9.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
			this.expandablePanel9.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
			this.expandablePanel9.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.expandablePanel9.Style.GradientAngle = 90;
			this.expandablePanel9.TabIndex = 23;
			this.expandablePanel9.TitleHeight = 20;
			this.expandablePanel9.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
			this.expandablePanel9.TitleStyle.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
			this.expandablePanel9.TitleStyle.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
			this.expandablePanel9.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.expandablePanel9.TitleStyle.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
			this.expandablePanel9.TitleStyle.ForeColor.Color = System.Drawing.Color.Silver;
			this.expandablePanel9.TitleStyle.GradientAngle = 90;
			this.expandablePanel9.TitleText = "CMYK颜色调整";
			// 
			// textBox_RenameType
			// 
			this.textBox_RenameType.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox_RenameType.Location = new System.Drawing.Point(104, 51);
			this.textBox_RenameType.Name = "textBox_RenameType";
			this.textBox_RenameType.Size = new System.Drawing.Size(90, 14);
			this.textBox_RenameType.TabIndex = 58;
			this.textBox_RenameType.Visible = false;
			// 
			// button_ResetYK
			// 
			this.button_ResetYK.ForeColor = System.Drawing.Color.Black;
			this.button_ResetYK.Location = new System.Drawing.Point(167, 176);
			this.button_ResetYK.Name = "button_ResetYK";
			this.button_ResetYK.Size = new System.Drawing.Size(48, 20);
			this.button_ResetYK.TabIndex = 57;
			this.button_ResetYK.Text = "重置";
			this.button_ResetYK.UseVisualStyleBackColor = true;
			this.button_ResetYK.Click += new System.EventHandler(this.button_ResetYK_Click);
			// 
			// slider_YK
			// 
			this.slider_YK.LabelWidth = 16;
			this.slider_YK.Location = new System.Drawing.Point(17, 176);
			this.slider_YK.Minimum = -100;
			this.slider_YK.Name = "slider_YK";
			this.slider_YK.Size = new System.Drawing.Size(150, 14);
			this.slider_YK.TabIndex = 56;
			this.slider_YK.Text = "Y";
			this.slider_YK.TextColor = System.Drawing.Color.Silver;
			this.slider_YK.Value = 0;
			this.slider_YK.ValueChanged += new System.EventHandler(this.slider_YK_ValueChanged);
			// 
			// button_ResetMK
			// 
			this.button_ResetMK.ForeColor = System.Drawing.Color.Black;
			this.button_ResetMK.Location = new System.Drawing.Point(167, 151);
			this.button_ResetMK.Name = "button_ResetMK";
			this.button_ResetMK.Size = new System.Drawing.Size(48, 20);
			this.button_ResetMK.TabIndex = 55;
			this.button_ResetMK.Text = "重置";
			this.button_ResetMK.UseVisualStyleBackColor = true;
			this.button_ResetMK.Click += new System.EventHandler(this.button_ResetMK_Click);
			// 
			// slider_MK
			// 
			this.slider_MK.LabelWidth = 16;
			this.slider_MK.Location = new System.Drawing.Point(17, 151);
			this.slider_MK.Minimum = -100;
			this.slider_MK.Name = "slider_MK";
			this.slider_MK.Size = new System.Drawing.Size(150, 14);
			this.slider_MK.TabIndex = 54;
			this.slider_MK.Text = "M";
			this.slider_MK.TextColor = System.Drawing.Color.Silver;
			this.slider_MK.Value = 0;
			this.slider_MK.ValueChanged += new System.EventHandler(this.slider_MK_ValueChanged);
			// 
			// button_ResetCK
			// 
			this.button_ResetCK.ForeColor = System.Drawing.Color.Black;
			this.button_ResetCK.Location = new System.Drawing.Point(167, 127);
			this.button_ResetCK.Name = "button_ResetCK";
			this.button_ResetCK.Size = new System.Drawing.Size(48, 20);
			this.button_ResetCK.TabIndex = 53;
			this.button_ResetCK.Text = "重置";
			this.button_ResetCK.UseVisualStyleBackColor = true;
			this.button_ResetCK.Click += new System.EventHandler(this.button_ResetCK_Click);
			// 
			// slider_CK
			// 
			this.slider_CK.LabelWidth = 16;
			this.slider_CK.Location = new System.Drawing.Point(17, 127);
			this.slider_CK.Minimum = -100;
			this.slider_CK.Name = "slider_CK";
			this.slider_CK.Size = new System.Drawing.Size(150, 14);
			this.slider_CK.TabIndex = 52;
			this.slider_CK.Text = "C  ";
			this.slider_CK.TextColor = System.Drawing.Color.Silver;
			this.slider_CK.Value = 0;
			this.slider_CK.ValueChanged += new System.EventHandler(this.slider_CK_ValueChanged);
			// 
			// panel_Curve
			// 
			this.panel_Curve.AutoSize = true;
			this.panel_Curve.Location = new System.Drawing.Point(11, 200);
			this.panel_Curve.Name = "panel_Curve";
			this.panel_Curve.Size = new System.Drawing.Size(240, 200);
			this.panel_Curve.TabIndex = 51;
			// 
			// button_ResetCurve
			// 
			this.button_ResetCurve.ForeColor = System.Drawing.Color.Black;
			this.button_ResetCurve.Location = new System.Drawing.Point(167, 103);
			this.button_ResetCurve.Name = "button_ResetCurve";
			this.button_ResetCurve.Size = new System.Drawing.Size(48, 20);
			this.button_ResetCurve.TabIndex = 50;
			this.button_ResetCurve.Text = "重置";
			this.button_ResetCurve.UseVisualStyleBackColor = true;
			this.button_ResetCurve.Click += new System.EventHandler(this.button_ResetCurve_Click);
			// 
			// button_Blue
			// 
			this.button_Blue.ForeColor = System.Drawing.Color.Black;
			this.button_Blue.Location = new System.Drawing.Point(113, 103);
			this.button_Blue.Name = "button_Blue";
			this.button_Blue.Size = new System.Drawing.Size(48, 20);
			this.button_Blue.TabIndex = 49;
			this.button_Blue.Text = "Blue";
			this.button_Blue.UseVisualStyleBackColor = true;
			this.button_Blue.Click += new System.EventHandler(this.button_Blue_Click);
			// 
			// button_Green
			// 
			this.button_Green.ForeColor = System.Drawing.Color.Black;
			this.button_Green.Location = new System.Drawing.Point(65, 103);
			this.button_Green.Name = "button_Green";
			this.button_Green.Size = new System.Drawing.Size(48, 20);
			this.button_Green.TabIndex = 48;
			this.button_Green.Text = "Green";
			this.button_Green.UseVisualStyleBackColor = true;
			this.button_Green.Click += new System.EventHandler(this.button_Green_Click);
			// 
			// button_Red
			// 
			this.button_Red.ForeColor = System.Drawing.SystemColors.ControlText;
			this.button_Red.Location = new System.Drawing.Point(17, 103);
			this.button_Red.Name = "button_Red";
			this.button_Red.Size = new System.Drawing.Size(48, 20);
			this.button_Red.TabIndex = 47;
			this.button_Red.Text = "Red";
			this.button_Red.UseVisualStyleBackColor = true;
			this.button_Red.Click += new System.EventHandler(this.button_Red_Click);
			// 
			// button_delete
			// 
			this.button_delete.ForeColor = System.Drawing.Color.Black;
			this.button_delete.Location = new System.Drawing.Point(167, 77);
			this.button_delete.Name = "button_delete";
			this.button_delete.Size = new System.Drawing.Size(48, 20);
			this.button_delete.TabIndex = 46;
			this.button_delete.Text = "删除";
			this.button_delete.UseVisualStyleBackColor = true;
			this.button_delete.Click += new System.EventHandler(this.button_delete_Click);
			// 
			// button_copy
			// 
			this.button_copy.ForeColor = System.Drawing.Color.Black;
			this.button_copy.Location = new System.Drawing.Point(113, 77);
			this.button_copy.Name = "button_copy";
			this.button_copy.Size = new System.Drawing.Size(48, 20);
			this.button_copy.TabIndex = 45;
			this.button_copy.Text = "复制";
			this.button_copy.UseVisualStyleBackColor = true;
			this.button_copy.Click += new System.EventHandler(this.button_copy_Click);
			// 
			// button_rename
			// 
			this.button_rename.ForeColor = System.Drawing.Color.Black;
			this.button_rename.Location = new System.Drawing.Point(16, 77);
			this.button_rename.Name = "button_rename";
			this.button_rename.Size = new System.Drawing.Size(65, 20);
			this.button_rename.TabIndex = 44;
			this.button_rename.Text = "重命名";
			this.button_rename.UseVisualStyleBackColor = true;
			this.button_rename.Click += new System.EventHandler(this.button_rename_Click);
			// 
			// labelX41
			// 
			this.labelX41.Location = new System.Drawing.Point(24, 51);
			this.labelX41.Name = "labelX41";
			this.labelX41.Size = new System.Drawing.Size(53, 19);
			this.labelX41.TabIndex = 43;
			this.labelX41.Text = "方案";
			// 
			// comboBoxEx_ColorStype
			// 
			this.comboBoxEx_ColorStype.DisabledBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
			this.comboBoxEx_ColorStype.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(97)))), ((int)(((byte)(97)))), ((int)(((byte)(97)))));
			this.comboBoxEx_ColorStype.DisplayMember = "Text";
			this.comboBoxEx_ColorStype.FocusHighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
			this.comboBoxEx_ColorStype.FormattingEnabled = true;
			this.comboBoxEx_ColorStype.ItemHeight = 12;
			this.comboBoxEx_ColorStype.Location = new System.Drawing.Point(104, 51);
			this.comboBoxEx_ColorStype.Name = "comboBoxEx_ColorStype";
			this.comboBoxEx_ColorStype.Size = new System.Drawing.Size(110, 20);
			this.comboBoxEx_ColorStype.TabIndex = 42;
			this.comboBoxEx_ColorStype.SelectedIndexChanged += new System.EventHandler(this.comboBoxEx_ColorStype_SelectedIndexChanged);
			// 
			// checkBoxX_ColorCurve
			// 
			this.checkBoxX_ColorCurve.Location = new System.Drawing.Point(8, 24);
			this.checkBoxX_ColorCurve.Name = "checkBoxX_ColorCurve";
			this.checkBoxX_ColorCurve.Size = new System.Drawing.Size(66, 21);
			this.checkBoxX_ColorCurve.TabIndex = 27;
			this.checkBoxX_ColorCurve.Text = "开启";
			this.checkBoxX_ColorCurve.TextColor = System.Drawing.Color.Silver;
			this.checkBoxX_ColorCurve.CheckedChanged += new System.EventHandler(this.checkBoxX_ColorCurve_CheckedChanged);
			// 
			// expandablePanel8
			// 
			this.expandablePanel8.AutoSize = true;
			this.expandablePanel8.CanvasColor = System.Drawing.SystemColors.Control;
			this.expandablePanel8.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.expandablePanel8.Controls.Add(this.doubleInput_BlurWeight);
			this.expandablePanel8.Controls.Add(this.doubleInput_DarkFact);
			this.expandablePanel8.Controls.Add(this.doubleInput_SampleRadius);
			this.expandablePanel8.Controls.Add(this.integerInput_Level);
			this.expandablePanel8.Controls.Add(this.labelX37);
			this.expandablePanel8.Controls.Add(this.labelX38);
			this.expandablePanel8.Controls.Add(this.labelX39);
			this.expandablePanel8.Controls.Add(this.labelX40);
			this.expandablePanel8.Controls.Add(this.checkBoxX_SSAO);
			this.expandablePanel8.Dock = System.Windows.Forms.DockStyle.Top;
			this.expandablePanel8.ExpandButtonVisible = false;
			this.expandablePanel8.ExpandOnTitleClick = true;
			this.expandablePanel8.Location = new System.Drawing.Point(0, 1146);
			this.expandablePanel8.Name = "expandablePanel8";
			this.expandablePanel8.Size = new System.Drawing.Size(263, 151);
			this.expandablePanel8.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.expandablePanel8.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
			this.expandablePanel8.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
			this.expandablePanel8.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.expandablePanel8.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.expandablePanel8.Style.GradientAngle = 90;
			this.expandablePanel8.TabIndex = 22;
			this.expandablePanel8.TitleHeight = 20;
			this.expandablePanel8.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
			this.expandablePanel8.TitleStyle.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
			this.expandablePanel8.TitleStyle.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
			this.expandablePanel8.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.expandablePanel8.TitleStyle.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
			this.expandablePanel8.TitleStyle.ForeColor.Color = System.Drawing.Color.Silver;
			this.expandablePanel8.TitleStyle.GradientAngle = 90;
			this.expandablePanel8.TitleText = "环境光遮蔽";
			// 
			// doubleInput_BlurWeight
			// 
			this.doubleInput_BlurWeight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
			this.doubleInput_BlurWeight.DecimalPlaces = 2;
			this.doubleInput_BlurWeight.ForeColor = System.Drawing.Color.Silver;
			this.doubleInput_BlurWeight.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.doubleInput_BlurWeight.Location = new System.Drawing.Point(138, 126);
			this.doubleInput_BlurWeight.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.doubleInput_BlurWeight.Name = "doubleInput_BlurWeight";
			this.doubleInput_BlurWeight.Size = new System.Drawing.Size(75, 21);
			this.doubleInput_BlurWeight.TabIndex = 60;
			this.doubleInput_BlurWeight.ValueChanged += new System.EventHandler(this.doubleInput_BlurWeight_ValueChanged);
			// 
			// doubleInput_DarkFact
			// 
			this.doubleInput_DarkFact.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
			this.doubleInput_DarkFact.DecimalPlaces = 2;
			this.doubleInput_DarkFact.ForeColor = System.Drawing.Color.Silver;
			this.doubleInput_DarkFact.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.doubleInput_DarkFact.Location = new System.Drawing.Point(138, 101);
			this.doubleInput_DarkFact.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.doubleInput_DarkFact.Name = "doubleInput_DarkFact";
			this.doubleInput_DarkFact.Size = new System.Drawing.Size(75, 21);
			this.doubleInput_DarkFact.TabIndex = 59;
			this.doubleInput_DarkFact.ValueChanged += new System.EventHandler(this.doubleInput_DarkFact_ValueChanged);
			// 
			// doubleInput_SampleRadius
			// 
			this.doubleInput_SampleRadius.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
			this.doubleInput_SampleRadius.DecimalPlaces = 2;
			this.doubleInput_SampleRadius.ForeColor = System.Drawing.Color.Silver;
			this.doubleInput_SampleRadius.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.doubleInput_SampleRadius.Location = new System.Drawing.Point(138, 75);
			this.doubleInput_SampleRadius.Name = "doubleInput_SampleRadius";
			this.doubleInput_SampleRadius.Size = new System.Drawing.Size(75, 21);
			this.doubleInput_SampleRadius.TabIndex = 58;
			this.doubleInput_SampleRadius.ValueChanged += new System.EventHandler(this.doubleInput_SampleRadius_ValueChanged);
			// 
			// integerInput_Level
			// 
			this.integerInput_Level.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
			this.integerInput_Level.ForeColor = System.Drawing.Color.Silver;
			this.integerInput_Level.Location = new System.Drawing.Point(138, 49);
			this.integerInput_Level.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.integerInput_Level.Name = "integerInput_Level";
			this.integerInput_Level.Size = new System.Drawing.Size(75, 21);
			this.integerInput_Level.TabIndex = 57;
			this.integerInput_Level.ValueChanged += new System.EventHandler(this.integerInput_Level_ValueChanged);
			// 
			// labelX37
			// 
			this.labelX37.Location = new System.Drawing.Point(24, 127);
			this.labelX37.Name = "labelX37";
			this.labelX37.Size = new System.Drawing.Size(96, 21);
			this.labelX37.TabIndex = 34;
			this.labelX37.Text = "模糊量";
			// 
			// labelX38
			// 
			this.labelX38.Location = new System.Drawing.Point(24, 101);
			this.labelX38.Name = "labelX38";
			this.labelX38.Size = new System.Drawing.Size(101, 16);
			this.labelX38.TabIndex = 33;
			this.labelX38.Text = "暗度";
			// 
			// labelX39
			// 
			this.labelX39.Location = new System.Drawing.Point(24, 49);
			this.labelX39.Name = "labelX39";
			this.labelX39.Size = new System.Drawing.Size(75, 21);
			this.labelX39.TabIndex = 32;
			this.labelX39.Text = "级别";
			// 
			// labelX40
			// 
			this.labelX40.Location = new System.Drawing.Point(24, 75);
			this.labelX40.Name = "labelX40";
			this.labelX40.Size = new System.Drawing.Size(96, 21);
			this.labelX40.TabIndex = 31;
			this.labelX40.Text = "采样半径";
			// 
			// checkBoxX_SSAO
			// 
			this.checkBoxX_SSAO.Location = new System.Drawing.Point(8, 24);
			this.checkBoxX_SSAO.Name = "checkBoxX_SSAO";
			this.checkBoxX_SSAO.Size = new System.Drawing.Size(66, 21);
			this.checkBoxX_SSAO.TabIndex = 26;
			this.checkBoxX_SSAO.Text = "开启";
			this.checkBoxX_SSAO.TextColor = System.Drawing.Color.Silver;
			this.checkBoxX_SSAO.CheckedChanged += new System.EventHandler(this.checkBoxX_SSAO_CheckedChanged);
			// 
			// expandablePanel7
			// 
			this.expandablePanel7.AutoSize = true;
			this.expandablePanel7.CanvasColor = System.Drawing.SystemColors.Control;
			this.expandablePanel7.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.expandablePanel7.Controls.Add(this.doubleInput_Angle);
			this.expandablePanel7.Controls.Add(this.doubleInput_Exposure);
			this.expandablePanel7.Controls.Add(this.doubleInput_Decay);
			this.expandablePanel7.Controls.Add(this.doubleInput_Weight);
			this.expandablePanel7.Controls.Add(this.doubleInput_Density);
			this.expandablePanel7.Controls.Add(this.integerInput_SampleNum);
			this.expandablePanel7.Controls.Add(this.labelX24);
			this.expandablePanel7.Controls.Add(this.labelX25);
			this.expandablePanel7.Controls.Add(this.labelX26);
			this.expandablePanel7.Controls.Add(this.labelX27);
			this.expandablePanel7.Controls.Add(this.labelX28);
			this.expandablePanel7.Controls.Add(this.labelX29);
			this.expandablePanel7.Controls.Add(this.checkBoxX_GodRay);
			this.expandablePanel7.Dock = System.Windows.Forms.DockStyle.Top;
			this.expandablePanel7.ExpandButtonVisible = false;
			this.expandablePanel7.ExpandOnTitleClick = true;
			this.expandablePanel7.Location = new System.Drawing.Point(0, 946);
			this.expandablePanel7.Name = "expandablePanel7";
			this.expandablePanel7.Size = new System.Drawing.Size(263, 200);
			this.expandablePanel7.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.expandablePanel7.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
			this.expandablePanel7.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
			this.expandablePanel7.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
			this.expandablePanel7.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.expandablePanel7.Style.GradientAngle = 90;
			this.expandablePanel7.TabIndex = 21;
			this.expandablePanel7.TitleHeight = 20;
			this.expandablePanel7.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
			this.expandablePanel7.TitleStyle.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
			this.expandablePanel7.TitleStyle.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
			this.expandablePanel7.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.expandablePanel7.TitleStyle.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
			this.expandablePanel7.TitleStyle.ForeColor.Color = System.Drawing.Color.Silver;
			this.expandablePanel7.TitleStyle.GradientAngle = 90;
			this.expandablePanel7.TitleText = "体积光";
			// 
			// doubleInput_Angle
			// 
			this.doubleInput_Angle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
			this.doubleInput_Angle.DecimalPlaces = 2;
			this.doubleInput_Angle.ForeColor = System.Drawing.Color.Silver;
			this.doubleInput_Angle.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
			this.doubleInput_Angle.Location = new System.Drawing.Point(138, 176);
			this.doubleInput_Angle.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.doubleInput_Angle.Name = "doubleInput_Angle";
			this.doubleInput_Angle.Size = new System.Drawing.Size(75, 21);
			this.doubleInput_Angle.TabIndex = 56;
			this.doubleInput_Angle.ValueChanged += new System.EventHandler(this.doubleInput_Angle_ValueChanged);
			// 
			// doubleInput_Exposure
			// 
			this.doubleInput_Exposure.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
			this.doubleInput_Exposure.DecimalPlaces = 2;
			this.doubleInput_Exposure.ForeColor = System.Drawing.Color.Silver;
			this.doubleInput_Exposure.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
			this.doubleInput_Exposure.Location = new System.Drawing.Point(138, 151);
			this.doubleInput_Exposure.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.doubleInput_Exposure.Name = "doubleInput_Exposure";
			this.doubleInput_Exposure.Size = new System.Drawing.Size(75, 21);
			this.doubleInput_Exposure.TabIndex = 55;
			this.doubleInput_Exposure.ValueChanged += new System.EventHandler(this.doubleInput_Exposure_ValueChanged);
			// 
			// doubleInput_Decay
			// 
			this.doubleInput_Decay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
			this.doubleInput_Decay.DecimalPlaces = 2;
			this.doubleInput_Decay.ForeColor = System.Drawing.Color.Silver;
			this.doubleInput_Decay.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
			this.doubleInput_Decay.Location = new System.Drawing.Point(138, 127);
			this.doubleInput_Decay.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
			this.doubleInput_Decay.Name = "doubleInput_Decay";
			this.doubleInput_Decay.Size = new System.Drawing.Size(75, 21);
			this.doubleInput_Decay.TabIndex = 54;
			this.doubleInput_Decay.ValueChanged += new System.EventHandler(this.doubleInput_Decay_ValueChanged);
			// 
			// doubleInput_Weight
			// 
			this.doubleInput_Weight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
			this.doubleInput_Weight.DecimalPlaces = 2;
			this.doubleInput_Weight.ForeColor = System.Drawing.Color.Silver;
			this.doubleInput_Weight.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
			this.doubleInput_Weight.Location = new System.Drawing.Point(138, 101);
			this.doubleInput_Weight.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.doubleInput_Weight.Name = "doubleInput_Weight";
			this.doubleInput_Weight.Size = new System.Drawing.Size(75, 21);
			this.doubleInput_Weight.TabIndex = 53;
			this.doubleInput_Weight.ValueChanged += new System.EventHandler(this.doubleInput_Weight_ValueChanged);
			// 
			// doubleInput_Density
			// 
			this.doubleInput_Density.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
			this.doubleInput_Density.DecimalPlaces = 2;
			this.doubleInput_Density.ForeColor = System.Drawing.Color.Silver;
			this.doubleInput_Density.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
			this.doubleInput_Density.Location = new System.Drawing.Point(138, 75);
			this.doubleInput_Density.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.doubleInput_Density.Name = "doubleInput_Density";
			this.doubleInput_Density.Size = new System.Drawing.Size(75, 21);
			this.doubleInput_Density.TabIndex = 52;
			this.doubleInput_Density.ValueChanged += new System.EventHandler(this.doubleInput_Density_ValueChanged);
			// 
			// integerInput_SampleNum
			// 
			this.integerInput_SampleNum.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
			this.integerInput_SampleNum.ForeColor = System.Drawing.Color.Silver;
			this.integerInput_SampleNum.Location = new System.Drawing.Point(139, 49);
			this.integerInput_SampleNum.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.integerInput_SampleNum.Name = "integerInput_SampleNum";
			this.integerInput_SampleNum.Size = new System.Drawing.Size(75, 21);
			this.integerInput_SampleNum.TabIndex = 51;
			this.integerInput_SampleNum.ValueChanged += new System.EventHandler(this.integerInput_SampleNum_ValueChanged);
			// 
			// labelX24
			// 
			this.labelX24.Location = new System.Drawing.Point(24, 176);
			this.labelX24.Name = "labelX24";
			this.labelX24.Size = new System.Drawing.Size(96, 21);
			this.labelX24.TabIndex = 42;
			this.labelX24.Text = "角度";
			// 
			// labelX25
			// 
			this.labelX25.Location = new System.Drawing.Point(22, 151);
			this.labelX25.Name = "labelX25";
			this.labelX25.Size = new System.Drawing.Size(101, 21);
			this.labelX25.TabIndex = 41;
			this.labelX25.Text = "曝光度";
			// 
			// labelX26
			// 
			this.labelX26.Location = new System.Drawing.Point(24, 127);
			this.labelX26.Name = "labelX26";
			this.labelX26.Size = new System.Drawing.Size(96, 21);
			this.labelX26.TabIndex = 38;
			this.labelX26.Text = "衰减";
			// 
			// labelX27
			// 
			this.labelX27.Location = new System.Drawing.Point(24, 101);
			this.labelX27.Name = "labelX27";
			this.labelX27.Size = new System.Drawing.Size(101, 21);
			this.labelX27.TabIndex = 37;
			this.labelX27.Text = "权重";
			// 
			// labelX28
			// 
			this.labelX28.Location = new System.Drawing.Point(24, 49);
			this.labelX28.Name = "labelX28";
			this.labelX28.Size = new System.Drawing.Size(75, 21);
			this.labelX28.TabIndex = 36;
			this.labelX28.Text = "采样系数";
			// 
			// labelX29
			// 
			this.labelX29.Location = new System.Drawing.Point(24, 75);
			this.labelX29.Name = "labelX29";
			this.labelX29.Size = new System.Drawing.Size(75, 21);
			this.labelX29.TabIndex = 35;
			this.labelX29.Text = "密度";
			// 
			// checkBoxX_GodRay
			// 
			this.checkBoxX_GodRay.Location = new System.Drawing.Point(8, 24);
			this.checkBoxX_GodRay.Name = "checkBoxX_GodRay";
			this.checkBoxX_GodRay.Size = new System.Drawing.Size(66, 21);
			this.checkBoxX_GodRay.TabIndex = 30;
			this.checkBoxX_GodRay.Text = "开启";
			this.checkBoxX_GodRay.TextColor = System.Drawing.Color.Silver;
			this.checkBoxX_GodRay.CheckedChanged += new System.EventHandler(this.checkBoxX_GodRay_CheckedChanged);
			// 
			// expandablePanel6
			// 
			this.expandablePanel6.AutoSize = true;
			this.expandablePanel6.CanvasColor = System.Drawing.SystemColors.Control;
			this.expandablePanel6.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.expandablePanel6.Controls.Add(this.doubleInput_Softness);
			this.expandablePanel6.Controls.Add(this.doubleInput_Jitter);
			this.expandablePanel6.Controls.Add(this.doubleInput_Dark);
			this.expandablePanel6.Controls.Add(this.doubleInput_KernerSize);
			this.expandablePanel6.Controls.Add(this.labelX5);
			this.expandablePanel6.Controls.Add(this.labelX4);
			this.expandablePanel6.Controls.Add(this.labelX1);
			this.expandablePanel6.Controls.Add(this.labelX3);
			this.expandablePanel6.Controls.Add(this.checkBoxX_areaShadow);
			this.expandablePanel6.Controls.Add(this.checkBoxX_ShadowMap);
			this.expandablePanel6.Dock = System.Windows.Forms.DockStyle.Top;
			this.expandablePanel6.ExpandButtonVisible = false;
			this.expandablePanel6.ExpandOnTitleClick = true;
			this.expandablePanel6.Location = new System.Drawing.Point(0, 794);
			this.expandablePanel6.Name = "expandablePanel6";
			this.expandablePanel6.Size = new System.Drawing.Size(263, 152);
			this.expandablePanel6.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.expandablePanel6.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
			this.expandablePanel6.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
			this.expandablePanel6.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
			this.expandablePanel6.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.expandablePanel6.Style.GradientAngle = 90;
			this.expandablePanel6.TabIndex = 20;
			this.expandablePanel6.TitleHeight = 20;
			this.expandablePanel6.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
			this.expandablePanel6.TitleStyle.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
			this.expandablePanel6.TitleStyle.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
			this.expandablePanel6.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.expandablePanel6.TitleStyle.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
			this.expandablePanel6.TitleStyle.ForeColor.Color = System.Drawing.Color.Silver;
			this.expandablePanel6.TitleStyle.GradientAngle = 90;
			this.expandablePanel6.TitleText = "阴影";
			// 
			// doubleInput_Softness
			// 
			this.doubleInput_Softness.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
			this.doubleInput_Softness.DecimalPlaces = 1;
			this.doubleInput_Softness.ForeColor = System.Drawing.Color.Silver;
			this.doubleInput_Softness.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.doubleInput_Softness.Location = new System.Drawing.Point(138, 50);
			this.doubleInput_Softness.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.doubleInput_Softness.Name = "doubleInput_Softness";
			this.doubleInput_Softness.Size = new System.Drawing.Size(75, 21);
			this.doubleInput_Softness.TabIndex = 59;
			this.doubleInput_Softness.ValueChanged += new System.EventHandler(this.doubleInput_Softness_ValueChanged);
			// 
			// doubleInput_Jitter
			// 
			this.doubleInput_Jitter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
			this.doubleInput_Jitter.DecimalPlaces = 1;
			this.doubleInput_Jitter.ForeColor = System.Drawing.Color.Silver;
			this.doubleInput_Jitter.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.doubleInput_Jitter.Location = new System.Drawing.Point(138, 76);
			this.doubleInput_Jitter.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.doubleInput_Jitter.Name = "doubleInput_Jitter";
			this.doubleInput_Jitter.Size = new System.Drawing.Size(75, 21);
			this.doubleInput_Jitter.TabIndex = 56;
			this.doubleInput_Jitter.ValueChanged += new System.EventHandler(this.doubleInput_Jitter_ValueChanged);
			// 
			// doubleInput_Dark
			// 
			this.doubleInput_Dark.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
			this.doubleInput_Dark.DecimalPlaces = 2;
			this.doubleInput_Dark.ForeColor = System.Drawing.Color.Silver;
			this.doubleInput_Dark.Increment = new decimal(new int[] {
            3,
            0,
            0,
            131072});
			this.doubleInput_Dark.Location = new System.Drawing.Point(138, 103);
			this.doubleInput_Dark.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.doubleInput_Dark.Name = "doubleInput_Dark";
			this.doubleInput_Dark.Size = new System.Drawing.Size(75, 21);
			this.doubleInput_Dark.TabIndex = 57;
			this.doubleInput_Dark.ValueChanged += new System.EventHandler(this.doubleInput_Dark_ValueChanged);
			// 
			// doubleInput_KernerSize
			// 
			this.doubleInput_KernerSize.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
			this.doubleInput_KernerSize.DecimalPlaces = 1;
			this.doubleInput_KernerSize.ForeColor = System.Drawing.Color.Silver;
			this.doubleInput_KernerSize.Increment = new decimal(new int[] {
            2,
            0,
            0,
            65536});
			this.doubleInput_KernerSize.Location = new System.Drawing.Point(138, 128);
			this.doubleInput_KernerSize.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.doubleInput_KernerSize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            196608});
			this.doubleInput_KernerSize.Name = "doubleInput_KernerSize";
			this.doubleInput_KernerSize.Size = new System.Drawing.Size(75, 21);
			this.doubleInput_KernerSize.TabIndex = 58;
			this.doubleInput_KernerSize.Value = new decimal(new int[] {
            1,
            0,
            0,
            196608});
			this.doubleInput_KernerSize.ValueChanged += new System.EventHandler(this.doubleInput_KernerSize_ValueChanged);
			// 
			// labelX5
			// 
			this.labelX5.Location = new System.Drawing.Point(23, 129);
			this.labelX5.Name = "labelX5";
			this.labelX5.Size = new System.Drawing.Size(75, 13);
			this.labelX5.TabIndex = 7;
			this.labelX5.Text = "KernerSize";
			// 
			// labelX4
			// 
			this.labelX4.Location = new System.Drawing.Point(24, 103);
			this.labelX4.Name = "labelX4";
			this.labelX4.Size = new System.Drawing.Size(101, 15);
			this.labelX4.TabIndex = 6;
			this.labelX4.Text = "Dark";
			// 
			// labelX1
			// 
			this.labelX1.Location = new System.Drawing.Point(24, 51);
			this.labelX1.Name = "labelX1";
			this.labelX1.Size = new System.Drawing.Size(75, 13);
			this.labelX1.TabIndex = 5;
			this.labelX1.Text = "Softness";
			// 
			// labelX3
			// 
			this.labelX3.Location = new System.Drawing.Point(24, 77);
			this.labelX3.Name = "labelX3";
			this.labelX3.Size = new System.Drawing.Size(75, 13);
			this.labelX3.TabIndex = 4;
			this.labelX3.Text = "Jitter";
			// 
			// checkBoxX_areaShadow
			// 
			this.checkBoxX_areaShadow.Enabled = false;
			this.checkBoxX_areaShadow.Location = new System.Drawing.Point(138, 24);
			this.checkBoxX_areaShadow.Name = "checkBoxX_areaShadow";
			this.checkBoxX_areaShadow.Size = new System.Drawing.Size(102, 23);
			this.checkBoxX_areaShadow.TabIndex = 2;
			this.checkBoxX_areaShadow.Text = "开启面积阴影";
			this.checkBoxX_areaShadow.TextColor = System.Drawing.Color.Silver;
			this.checkBoxX_areaShadow.CheckedChanged += new System.EventHandler(this.checkBoxX_areaShadow_CheckedChanged);
			// 
			// checkBoxX_ShadowMap
			// 
			this.checkBoxX_ShadowMap.Location = new System.Drawing.Point(8, 24);
			this.checkBoxX_ShadowMap.Name = "checkBoxX_ShadowMap";
			this.checkBoxX_ShadowMap.Size = new System.Drawing.Size(75, 23);
			this.checkBoxX_ShadowMap.TabIndex = 1;
			this.checkBoxX_ShadowMap.Text = "开启";
			this.checkBoxX_ShadowMap.TextColor = System.Drawing.Color.Silver;
			this.checkBoxX_ShadowMap.CheckedChanged += new System.EventHandler(this.checkBoxX_ShadowMap_CheckedChanged);
			// 
			// expandablePanel5
			// 
			this.expandablePanel5.AutoSize = true;
			this.expandablePanel5.CanvasColor = System.Drawing.SystemColors.Control;
			this.expandablePanel5.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.expandablePanel5.Controls.Add(this.doubleInput_BlurDistance);
			this.expandablePanel5.Controls.Add(this.doubleInput_BlurPower);
			this.expandablePanel5.Controls.Add(this.doubleInput_DetailPower);
			this.expandablePanel5.Controls.Add(this.labelX21);
			this.expandablePanel5.Controls.Add(this.labelX22);
			this.expandablePanel5.Controls.Add(this.labelX23);
			this.expandablePanel5.Controls.Add(this.checkBoxX_Detail);
			this.expandablePanel5.Dock = System.Windows.Forms.DockStyle.Top;
			this.expandablePanel5.ExpandButtonVisible = false;
			this.expandablePanel5.ExpandOnTitleClick = true;
			this.expandablePanel5.Location = new System.Drawing.Point(0, 669);
			this.expandablePanel5.Name = "expandablePanel5";
			this.expandablePanel5.Size = new System.Drawing.Size(263, 125);
			this.expandablePanel5.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.expandablePanel5.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
			this.expandablePanel5.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
			this.expandablePanel5.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
			this.expandablePanel5.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.expandablePanel5.Style.GradientAngle = 90;
			this.expandablePanel5.TabIndex = 19;
			this.expandablePanel5.TitleHeight = 20;
			this.expandablePanel5.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
			this.expandablePanel5.TitleStyle.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
			this.expandablePanel5.TitleStyle.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
			this.expandablePanel5.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.expandablePanel5.TitleStyle.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
			this.expandablePanel5.TitleStyle.ForeColor.Color = System.Drawing.Color.Silver;
			this.expandablePanel5.TitleStyle.GradientAngle = 90;
			this.expandablePanel5.TitleText = "细节";
			// 
			// doubleInput_BlurDistance
			// 
			this.doubleInput_BlurDistance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
			this.doubleInput_BlurDistance.DecimalPlaces = 2;
			this.doubleInput_BlurDistance.ForeColor = System.Drawing.Color.Silver;
			this.doubleInput_BlurDistance.Increment = new decimal(new int[] {
            20,
            0,
            0,
            0});
			this.doubleInput_BlurDistance.Location = new System.Drawing.Point(138, 101);
			this.doubleInput_BlurDistance.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
			this.doubleInput_BlurDistance.Name = "doubleInput_BlurDistance";
			this.doubleInput_BlurDistance.Size = new System.Drawing.Size(75, 21);
			this.doubleInput_BlurDistance.TabIndex = 55;
			this.doubleInput_BlurDistance.ValueChanged += new System.EventHandler(this.doubleInput_BlurDistance_ValueChanged);
			// 
			// doubleInput_BlurPower
			// 
			this.doubleInput_BlurPower.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
			this.doubleInput_BlurPower.DecimalPlaces = 2;
			this.doubleInput_BlurPower.ForeColor = System.Drawing.Color.Silver;
			this.doubleInput_BlurPower.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
			this.doubleInput_BlurPower.Location = new System.Drawing.Point(138, 75);
			this.doubleInput_BlurPower.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.doubleInput_BlurPower.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147418112});
			this.doubleInput_BlurPower.Name = "doubleInput_BlurPower";
			this.doubleInput_BlurPower.Size = new System.Drawing.Size(75, 21);
			this.doubleInput_BlurPower.TabIndex = 54;
			this.doubleInput_BlurPower.ValueChanged += new System.EventHandler(this.doubleInput_BlurPower_ValueChanged);
			// 
			// doubleInput_DetailPower
			// 
			this.doubleInput_DetailPower.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
			this.doubleInput_DetailPower.DecimalPlaces = 2;
			this.doubleInput_DetailPower.ForeColor = System.Drawing.Color.Silver;
			this.doubleInput_DetailPower.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
			this.doubleInput_DetailPower.Location = new System.Drawing.Point(138, 49);
			this.doubleInput_DetailPower.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
			this.doubleInput_DetailPower.Name = "doubleInput_DetailPower";
			this.doubleInput_DetailPower.Size = new System.Drawing.Size(75, 21);
			this.doubleInput_DetailPower.TabIndex = 53;
			this.doubleInput_DetailPower.ValueChanged += new System.EventHandler(this.doubleInput_DetailPower_ValueChanged);
			// 
			// labelX21
			// 
			this.labelX21.Location = new System.Drawing.Point(24, 101);
			this.labelX21.Name = "labelX21";
			this.labelX21.Size = new System.Drawing.Size(101, 21);
			this.labelX21.TabIndex = 31;
			this.labelX21.Text = "模糊距离";
			// 
			// labelX22
			// 
			this.labelX22.Location = new System.Drawing.Point(24, 49);
			this.labelX22.Name = "labelX22";
			this.labelX22.Size = new System.Drawing.Size(95, 21);
			this.labelX22.TabIndex = 30;
			this.labelX22.Text = "细节强度";
			// 
			// labelX23
			// 
			this.labelX23.Location = new System.Drawing.Point(24, 75);
			this.labelX23.Name = "labelX23";
			this.labelX23.Size = new System.Drawing.Size(75, 21);
			this.labelX23.TabIndex = 29;
			this.labelX23.Text = "模糊强度";
			// 
			// checkBoxX_Detail
			// 
			this.checkBoxX_Detail.Location = new System.Drawing.Point(8, 24);
			this.checkBoxX_Detail.Name = "checkBoxX_Detail";
			this.checkBoxX_Detail.Size = new System.Drawing.Size(66, 21);
			this.checkBoxX_Detail.TabIndex = 25;
			this.checkBoxX_Detail.Text = "开启";
			this.checkBoxX_Detail.TextColor = System.Drawing.Color.Silver;
			this.checkBoxX_Detail.CheckedChanged += new System.EventHandler(this.checkBoxX_Detail_CheckedChanged);
			// 
			// expandablePanel4
			// 
			this.expandablePanel4.AutoSize = true;
			this.expandablePanel4.CanvasColor = System.Drawing.SystemColors.Control;
			this.expandablePanel4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.expandablePanel4.Controls.Add(this.checkBoxX_MotionBlur);
			this.expandablePanel4.Dock = System.Windows.Forms.DockStyle.Top;
			this.expandablePanel4.ExpandButtonVisible = false;
			this.expandablePanel4.ExpandOnTitleClick = true;
			this.expandablePanel4.Location = new System.Drawing.Point(0, 621);
			this.expandablePanel4.Name = "expandablePanel4";
			this.expandablePanel4.Size = new System.Drawing.Size(263, 48);
			this.expandablePanel4.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.expandablePanel4.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
			this.expandablePanel4.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
			this.expandablePanel4.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
			this.expandablePanel4.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.expandablePanel4.Style.GradientAngle = 90;
			this.expandablePanel4.TabIndex = 18;
			this.expandablePanel4.TitleHeight = 20;
			this.expandablePanel4.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
			this.expandablePanel4.TitleStyle.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
			this.expandablePanel4.TitleStyle.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
			this.expandablePanel4.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.expandablePanel4.TitleStyle.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
			this.expandablePanel4.TitleStyle.ForeColor.Color = System.Drawing.Color.Silver;
			this.expandablePanel4.TitleStyle.GradientAngle = 90;
			this.expandablePanel4.TitleText = "运动模糊";
			// 
			// checkBoxX_MotionBlur
			// 
			this.checkBoxX_MotionBlur.Location = new System.Drawing.Point(8, 24);
			this.checkBoxX_MotionBlur.Name = "checkBoxX_MotionBlur";
			this.checkBoxX_MotionBlur.Size = new System.Drawing.Size(66, 21);
			this.checkBoxX_MotionBlur.TabIndex = 18;
			this.checkBoxX_MotionBlur.Text = "开启";
			this.checkBoxX_MotionBlur.TextColor = System.Drawing.Color.Silver;
			this.checkBoxX_MotionBlur.CheckedChanged += new System.EventHandler(this.checkBoxX_MotionBlur_CheckedChanged);
			// 
			// expandablePanel3
			// 
			this.expandablePanel3.AutoSize = true;
			this.expandablePanel3.CanvasColor = System.Drawing.SystemColors.Control;
			this.expandablePanel3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
			this.expandablePanel3.Controls.Add(this.doubleInput_IntensityBias);
			this.expandablePanel3.Controls.Add(this.doubleInput_IntensityScale);
			this.expandablePanel3.Controls.Add(this.doubleInput_SaturationBias);
			this.expandablePanel3.Controls.Add(this.doubleInput_SaturationScale);
			this.expandablePanel3.Controls.Add(this.doubleInput_HueBias);
			this.expandablePanel3.Controls.Add(this.doubleInput_HueScale);
			this.expandablePanel3.Controls.Add(this.labelX19);
			this.expandablePanel3.Controls.Add(this.labelX20);
			this.expandablePanel3.Controls.Add(this.labelX15);
			this.expandablePanel3.Controls.Add(this.labelX16);
			this.expandablePanel3.Controls.Add(this.labelX17);
			this.expandablePanel3.Controls.Add(this.labelX18);
			this.expandablePanel3.Controls.Add(this.checkBoxX_HSI);
			this.expandablePanel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.expandablePanel3.ExpandButtonVisible = false;
			this.expandablePanel3.ExpandOnTitleClick = true;
			this.expandablePanel3.Location = new System.Drawing.Point(0, 421);
			this.expandablePanel3.Name = "expandablePanel3";
			this.expandablePanel3.Size = new System.Drawing.Size(263, 200);
			this.expandablePanel3.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.expandablePanel3.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
			this.expandablePanel3.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
			this.expandablePanel3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.expandablePanel3.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
			this.expandablePanel3.Style.ForeColor.Color = System.Drawing.Color.Silver;
			this.expandablePanel3.Style.GradientAngle = 90;
			this.expandablePanel3.TabIndex = 17;
			this.expandablePanel3.TitleHeight = 20;
			this.expandablePanel3.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
			this.expandablePanel3.TitleStyle.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
			this.expandablePanel3.TitleStyle.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
			this.expandablePanel3.TitleStyle.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
			this.expandablePanel3.TitleStyle.ForeColor.Color = System.Drawing.Color.Silver;
			this.expandablePanel3.TitleStyle.GradientAngle = 90;
			this.expandablePanel3.TitleText = "HSI颜色调整";
			// 
			// doubleInput_IntensityBias
			// 
			this.doubleInput_IntensityBias.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
			this.doubleInput_IntensityBias.DecimalPlaces = 2;
			this.doubleInput_IntensityBias.ForeColor = System.Drawing.Color.Silver;
			this.doubleInput_IntensityBias.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
			this.doubleInput_IntensityBias.Location = new System.Drawing.Point(138, 176);
			this.doubleInput_IntensityBias.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.doubleInput_IntensityBias.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            -2147483648});
			this.doubleInput_IntensityBias.Name = "doubleInput_IntensityBias";
			this.doubleInput_IntensityBias.Size = new System.Drawing.Size(75, 21);
			this.doubleInput_IntensityBias.TabIndex = 62;
			this.doubleInput_IntensityBias.ValueChanged += new System.EventHandler(this.doubleInput_IntensityBias_ValueChanged);
			// 
			// doubleInput_IntensityScale
			// 
			this.doubleInput_IntensityScale.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
			this.doubleInput_IntensityScale.DecimalPlaces = 2;
			this.doubleInput_IntensityScale.ForeColor = System.Drawing.Color.Silver;
			this.doubleInput_IntensityScale.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
			this.doubleInput_IntensityScale.Location = new System.Drawing.Point(138, 151);
			this.doubleInput_IntensityScale.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.doubleInput_IntensityScale.Name = "doubleInput_IntensityScale";
			this.doubleInput_IntensityScale.Size = new System.Drawing.Size(75, 21);
			this.doubleInput_IntensityScale.TabIndex = 61;
			this.doubleInput_IntensityScale.ValueChanged += new System.EventHandler(this.doubleInput_IntensityScale_ValueChanged);
			// 
			// doubleInput_SaturationBias
			// 
			this.doubleInput_SaturationBias.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
			this.doubleInput_SaturationBias.DecimalPlaces = 2;
			this.doubleInput_SaturationBias.ForeColor = System.Drawing.Color.Silver;
			this.doubleInput_SaturationBias.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
			this.doubleInput_SaturationBias.Location = new System.Drawing.Point(138, 127);
			this.doubleInput_SaturationBias.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.doubleInput_SaturationBias.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            -2147483648});
			this.doubleInput_SaturationBias.Name = "doubleInput_SaturationBias";
			this.doubleInput_SaturationBias.Size = new System.Drawing.Size(75, 21);
			this.doubleInput_SaturationBias.TabIndex = 60;
			this.doubleInput_SaturationBias.ValueChanged += new System.EventHandler(this.doubleInput_SaturationBias_ValueChanged);
			// 
			// doubleInput_SaturationScale
			// 
			this.doubleInput_SaturationScale.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
			this.doubleInput_SaturationScale.DecimalPlaces = 2;
			this.doubleInput_SaturationScale.ForeColor = System.Drawing.Color.Silver;
			this.doubleInput_SaturationScale.Increment = new decimal(new int[] {
            3,
            0,
            0,
            131072});
			this.doubleInput_SaturationScale.Location = new System.Drawing.Point(138, 101);
			this.doubleInput_SaturationScale.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
			this.doubleInput_SaturationScale.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            -2147483648});
			this.doubleInput_SaturationScale.Name = "doubleInput_SaturationScale";
			this.doubleInput_SaturationScale.Size = new System.Drawing.Size(75, 21);
			this.doubleInput_SaturationScale.TabIndex = 59;
			this.doubleInput_SaturationScale.ValueChanged += new System.EventHandler(this.doubleInput_SaturationScale_ValueChanged);
			// 
			// doubleInput_HueBias
			// 
			this.doubleInput_HueBias.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
			this.doubleInput_HueBias.DecimalPlaces = 2;
			this.doubleInput_HueBias.ForeColor = System.Drawing.Color.Silver;
			this.doubleInput_HueBias.Increment = new decimal(new int[] {
            2,
            0,
            0,
            131072});
			this.doubleInput_HueBias.Location = new System.Drawing.Point(138, 75);
			this.doubleInput_HueBias.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.doubleInput_HueBias.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
			this.doubleInput_HueBias.Name = "doubleInput_HueBias";
			this.doubleInput_HueBias.Size = new System.Drawing.Size(75, 21);
			this.doubleInput_HueBias.TabIndex = 58;
			this.doubleInput_HueBias.ValueChanged += new System.EventHandler(this.doubleInput_HueBias_ValueChanged);
			// 
			// doubleInput_HueScale
			// 
			this.doubleInput_HueScale.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
			this.doubleInput_HueScale.DecimalPlaces = 2;
			this.doubleInput_HueScale.ForeColor = System.Drawing.Color.Silver;
			this.doubleInput_HueScale.Increment = new decimal(new int[] {
            3,
            0,
            0,
            131072});
			this.doubleInput_HueScale.Location = new System.Drawing.Point(138, 49);
			this.doubleInput_HueScale.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.doubleInput_HueScale.Name = "doubleInput_HueScale";
			this.doubleInput_HueScale.Size = new System.Drawing.Size(75, 21);
			this.doubleInput_HueScale.TabIndex = 57;
			this.doubleInput_HueScale.ValueChanged += new System.EventHandler(this.doubleInput_HueScale_ValueChanged);
			// 
			// labelX19
			// 
			this.labelX19.Location = new System.Drawing.Point(22, 176);
			this.labelX19.Name = "labelX19";
			this.labelX19.Size = new System.Drawing.Size(96, 21);
			this.labelX19.TabIndex = 29;
			this.labelX19.Text = "强度偏移量";
			// 
			// labelX20
			// 
			this.labelX20.Location = new System.Drawing.Point(22, 151);
			this.labelX20.Name = "labelX20";
			this.labelX20.Size = new System.Drawing.Size(101, 21);
			this.labelX20.TabIndex = 28;
			this.labelX20.Text = "强度范围";
			// 
			// labelX15
			// 
			this.labelX15.Location = new System.Drawing.Point(23, 127);
			this.labelX15.Name = "labelX15";
			this.labelX15.Size = new System.Drawing.Size(96, 21);
			this.labelX15.TabIndex = 25;
			this.labelX15.Text = "饱和度偏移量";
			// 
			// labelX16
			// 
			this.labelX16.Location = new System.Drawing.Point(24, 101);
			this.labelX16.Name = "labelX16";
			this.labelX16.Size = new System.Drawing.Size(101, 21);
			this.labelX16.TabIndex = 24;
			this.labelX16.Text = "饱和度范围";
			// 
			// labelX17
			// 
			this.labelX17.Location = new System.Drawing.Point(23, 49);
			this.labelX17.Name = "labelX17";
			this.labelX17.Size = new System.Drawing.Size(75, 21);
			this.labelX17.TabIndex = 23;
			this.labelX17.Text = "色调范围";
			// 
			// labelX18
			// 
			this.labelX18.Location = new System.Drawing.Point(24, 75);
			this.labelX18.Name = "labelX18";
			this.labelX18.Size = new System.Drawing.Size(75, 21);
			this.labelX18.TabIndex = 22;
			this.labelX18.Text = "色调偏移量";
			// 
			// checkBoxX_HSI
			// 
			this.checkBoxX_HSI.Location = new System.Drawing.Point(8, 24);
			this.checkBoxX_HSI.Name = "checkBoxX_HSI";
			this.checkBoxX_HSI.Size = new System.Drawing.Size(66, 21);
			this.checkBoxX_HSI.TabIndex = 17;
			this.checkBoxX_HSI.Text = "开启";
			this.checkBoxX_HSI.TextColor = System.Drawing.Color.Silver;
			this.checkBoxX_HSI.CheckedChanged += new System.EventHandler(this.checkBoxX_HSI_CheckedChanged);
			// 
			// expandablePanelMain
			// 
			this.expandablePanelMain.AutoSize = true;
			this.expandablePanelMain.CanvasColor = System.Drawing.SystemColors.Control;
			this.expandablePanelMain.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.expandablePanelMain.Controls.Add(this.doubleInput_Power);
			this.expandablePanelMain.Controls.Add(this.checkBoxX_ShockWare);
			this.expandablePanelMain.Controls.Add(this.labelX2);
			this.expandablePanelMain.Dock = System.Windows.Forms.DockStyle.Top;
			this.expandablePanelMain.ExpandButtonVisible = false;
			this.expandablePanelMain.ExpandOnTitleClick = true;
			this.expandablePanelMain.Location = new System.Drawing.Point(0, 351);
			this.expandablePanelMain.Name = "expandablePanelMain";
			this.expandablePanelMain.Size = new System.Drawing.Size(263, 70);
			this.expandablePanelMain.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.expandablePanelMain.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
			this.expandablePanelMain.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
			this.expandablePanelMain.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
			this.expandablePanelMain.Style.ForeColor.Color = System.Drawing.Color.Silver;
			this.expandablePanelMain.Style.GradientAngle = 90;
			this.expandablePanelMain.TabIndex = 15;
			this.expandablePanelMain.TitleHeight = 20;
			this.expandablePanelMain.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
			this.expandablePanelMain.TitleStyle.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
			this.expandablePanelMain.TitleStyle.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
			this.expandablePanelMain.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.expandablePanelMain.TitleStyle.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
			this.expandablePanelMain.TitleStyle.ForeColor.Color = System.Drawing.Color.Silver;
			this.expandablePanelMain.TitleStyle.GradientAngle = 90;
			this.expandablePanelMain.TitleText = "水下波纹";
			// 
			// doubleInput_Power
			// 
			this.doubleInput_Power.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
			this.doubleInput_Power.DecimalPlaces = 2;
			this.doubleInput_Power.ForeColor = System.Drawing.Color.Silver;
			this.doubleInput_Power.Increment = new decimal(new int[] {
            2,
            0,
            0,
            131072});
			this.doubleInput_Power.Location = new System.Drawing.Point(138, 46);
			this.doubleInput_Power.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.doubleInput_Power.Name = "doubleInput_Power";
			this.doubleInput_Power.Size = new System.Drawing.Size(75, 21);
			this.doubleInput_Power.TabIndex = 56;
			this.doubleInput_Power.ValueChanged += new System.EventHandler(this.doubleInput_Power_ValueChanged);
			// 
			// checkBoxX_ShockWare
			// 
			this.checkBoxX_ShockWare.Location = new System.Drawing.Point(8, 24);
			this.checkBoxX_ShockWare.Name = "checkBoxX_ShockWare";
			this.checkBoxX_ShockWare.Size = new System.Drawing.Size(57, 23);
			this.checkBoxX_ShockWare.TabIndex = 1;
			this.checkBoxX_ShockWare.Text = "开启";
			this.checkBoxX_ShockWare.TextColor = System.Drawing.Color.Silver;
			this.checkBoxX_ShockWare.CheckedChanged += new System.EventHandler(this.checkBoxX_ShockWare_CheckedChanged);
			// 
			// labelX2
			// 
			this.labelX2.AutoSize = true;
			this.labelX2.Location = new System.Drawing.Point(24, 49);
			this.labelX2.Name = "labelX2";
			this.labelX2.Size = new System.Drawing.Size(31, 18);
			this.labelX2.TabIndex = 2;
			this.labelX2.Text = "强度";
			// 
			// expandablePanel2
			// 
			this.expandablePanel2.AutoSize = true;
			this.expandablePanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.expandablePanel2.CanvasColor = System.Drawing.SystemColors.Control;
			this.expandablePanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.expandablePanel2.Controls.Add(this.doubleInput_GaussCoefficient);
			this.expandablePanel2.Controls.Add(this.doubleInput_Exposure2);
			this.expandablePanel2.Controls.Add(this.doubleInput_Exposure1);
			this.expandablePanel2.Controls.Add(this.doubleInput_Gate);
			this.expandablePanel2.Controls.Add(this.labelX14);
			this.expandablePanel2.Controls.Add(this.comboBoxEx_SampleNum);
			this.expandablePanel2.Controls.Add(this.labelX10);
			this.expandablePanel2.Controls.Add(this.labelX11);
			this.expandablePanel2.Controls.Add(this.labelX12);
			this.expandablePanel2.Controls.Add(this.labelX13);
			this.expandablePanel2.Controls.Add(this.checkBoxX_Bloom);
			this.expandablePanel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.expandablePanel2.ExpandButtonVisible = false;
			this.expandablePanel2.ExpandOnTitleClick = true;
			this.expandablePanel2.Location = new System.Drawing.Point(0, 177);
			this.expandablePanel2.Margin = new System.Windows.Forms.Padding(0);
			this.expandablePanel2.Name = "expandablePanel2";
			this.expandablePanel2.Size = new System.Drawing.Size(263, 174);
			this.expandablePanel2.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.expandablePanel2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
			this.expandablePanel2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
			this.expandablePanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
			this.expandablePanel2.Style.ForeColor.Color = System.Drawing.Color.Silver;
			this.expandablePanel2.Style.GradientAngle = 90;
			this.expandablePanel2.TabIndex = 16;
			this.expandablePanel2.TitleHeight = 20;
			this.expandablePanel2.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
			this.expandablePanel2.TitleStyle.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
			this.expandablePanel2.TitleStyle.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
			this.expandablePanel2.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.expandablePanel2.TitleStyle.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
			this.expandablePanel2.TitleStyle.ForeColor.Color = System.Drawing.Color.Silver;
			this.expandablePanel2.TitleStyle.GradientAngle = 90;
			this.expandablePanel2.TitleText = "柔光";
			// 
			// doubleInput_GaussCoefficient
			// 
			this.doubleInput_GaussCoefficient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
			this.doubleInput_GaussCoefficient.DecimalPlaces = 2;
			this.doubleInput_GaussCoefficient.ForeColor = System.Drawing.Color.Silver;
			this.doubleInput_GaussCoefficient.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
			this.doubleInput_GaussCoefficient.Location = new System.Drawing.Point(138, 127);
			this.doubleInput_GaussCoefficient.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
			this.doubleInput_GaussCoefficient.Name = "doubleInput_GaussCoefficient";
			this.doubleInput_GaussCoefficient.Size = new System.Drawing.Size(75, 21);
			this.doubleInput_GaussCoefficient.TabIndex = 55;
			this.doubleInput_GaussCoefficient.ValueChanged += new System.EventHandler(this.doubleInput_GaussCoefficient_ValueChanged);
			// 
			// doubleInput_Exposure2
			// 
			this.doubleInput_Exposure2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
			this.doubleInput_Exposure2.DecimalPlaces = 2;
			this.doubleInput_Exposure2.ForeColor = System.Drawing.Color.Silver;
			this.doubleInput_Exposure2.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.doubleInput_Exposure2.Location = new System.Drawing.Point(138, 101);
			this.doubleInput_Exposure2.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
			this.doubleInput_Exposure2.Name = "doubleInput_Exposure2";
			this.doubleInput_Exposure2.Size = new System.Drawing.Size(75, 21);
			this.doubleInput_Exposure2.TabIndex = 54;
			this.doubleInput_Exposure2.ValueChanged += new System.EventHandler(this.doubleInput_Exposure2_ValueChanged);
			// 
			// doubleInput_Exposure1
			// 
			this.doubleInput_Exposure1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
			this.doubleInput_Exposure1.DecimalPlaces = 2;
			this.doubleInput_Exposure1.ForeColor = System.Drawing.Color.Silver;
			this.doubleInput_Exposure1.Increment = new decimal(new int[] {
            3,
            0,
            0,
            131072});
			this.doubleInput_Exposure1.Location = new System.Drawing.Point(138, 74);
			this.doubleInput_Exposure1.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
			this.doubleInput_Exposure1.Name = "doubleInput_Exposure1";
			this.doubleInput_Exposure1.Size = new System.Drawing.Size(75, 21);
			this.doubleInput_Exposure1.TabIndex = 52;
			this.doubleInput_Exposure1.ValueChanged += new System.EventHandler(this.doubleInput_Exposure1_ValueChanged);
			// 
			// doubleInput_Gate
			// 
			this.doubleInput_Gate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
			this.doubleInput_Gate.DecimalPlaces = 2;
			this.doubleInput_Gate.ForeColor = System.Drawing.Color.Silver;
			this.doubleInput_Gate.Increment = new decimal(new int[] {
            2,
            0,
            0,
            131072});
			this.doubleInput_Gate.Location = new System.Drawing.Point(138, 49);
			this.doubleInput_Gate.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.doubleInput_Gate.Name = "doubleInput_Gate";
			this.doubleInput_Gate.Size = new System.Drawing.Size(75, 21);
			this.doubleInput_Gate.TabIndex = 51;
			this.doubleInput_Gate.ValueChanged += new System.EventHandler(this.doubleInput_Gate_ValueChanged);
			// 
			// labelX14
			// 
			this.labelX14.Location = new System.Drawing.Point(24, 151);
			this.labelX14.Name = "labelX14";
			this.labelX14.Size = new System.Drawing.Size(73, 19);
			this.labelX14.TabIndex = 18;
			this.labelX14.Text = "Blur  级别";
			// 
			// comboBoxEx_SampleNum
			// 
			this.comboBoxEx_SampleNum.DisabledBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
			this.comboBoxEx_SampleNum.DisabledForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(97)))), ((int)(((byte)(97)))), ((int)(((byte)(97)))));
			this.comboBoxEx_SampleNum.DisplayMember = "Text";
			this.comboBoxEx_SampleNum.FocusCuesEnabled = false;
			this.comboBoxEx_SampleNum.FocusHighlightColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
			this.comboBoxEx_SampleNum.FormattingEnabled = true;
			this.comboBoxEx_SampleNum.ItemHeight = 12;
			this.comboBoxEx_SampleNum.Location = new System.Drawing.Point(104, 151);
			this.comboBoxEx_SampleNum.Name = "comboBoxEx_SampleNum";
			this.comboBoxEx_SampleNum.Size = new System.Drawing.Size(110, 20);
			this.comboBoxEx_SampleNum.TabIndex = 17;
			this.comboBoxEx_SampleNum.SelectedIndexChanged += new System.EventHandler(this.comboBoxEx_SampleNum_SelectedIndexChanged);
			// 
			// labelX10
			// 
			this.labelX10.Location = new System.Drawing.Point(24, 127);
			this.labelX10.Name = "labelX10";
			this.labelX10.Size = new System.Drawing.Size(75, 19);
			this.labelX10.TabIndex = 16;
			this.labelX10.Text = "Gauss 系数";
			// 
			// labelX11
			// 
			this.labelX11.Location = new System.Drawing.Point(24, 101);
			this.labelX11.Name = "labelX11";
			this.labelX11.Size = new System.Drawing.Size(101, 21);
			this.labelX11.TabIndex = 15;
			this.labelX11.Text = "Bloom 系数";
			// 
			// labelX12
			// 
			this.labelX12.Location = new System.Drawing.Point(24, 49);
			this.labelX12.Name = "labelX12";
			this.labelX12.Size = new System.Drawing.Size(75, 21);
			this.labelX12.TabIndex = 14;
			this.labelX12.Text = "颜色阈值";
			// 
			// labelX13
			// 
			this.labelX13.Location = new System.Drawing.Point(24, 75);
			this.labelX13.Name = "labelX13";
			this.labelX13.Size = new System.Drawing.Size(75, 21);
			this.labelX13.TabIndex = 13;
			this.labelX13.Text = "Source系数";
			// 
			// checkBoxX_Bloom
			// 
			this.checkBoxX_Bloom.Location = new System.Drawing.Point(8, 24);
			this.checkBoxX_Bloom.Name = "checkBoxX_Bloom";
			this.checkBoxX_Bloom.Size = new System.Drawing.Size(66, 21);
			this.checkBoxX_Bloom.TabIndex = 2;
			this.checkBoxX_Bloom.Text = "开启";
			this.checkBoxX_Bloom.TextColor = System.Drawing.Color.Silver;
			this.checkBoxX_Bloom.CheckedChanged += new System.EventHandler(this.checkBoxX_Bloom_CheckedChanged);
			// 
			// expandablePanel12
			// 
			this.expandablePanel12.AutoSize = true;
			this.expandablePanel12.CanvasColor = System.Drawing.SystemColors.Control;
			this.expandablePanel12.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.expandablePanel12.Controls.Add(this.doubleInput_heightFalloff);
			this.expandablePanel12.Controls.Add(this.doubleInput_SlopeTreshold);
			this.expandablePanel12.Controls.Add(this.doubleInput_FogDensityV);
			this.expandablePanel12.Controls.Add(this.buttonX_FogColor);
			this.expandablePanel12.Controls.Add(this.colorPickerButton_Fog);
			this.expandablePanel12.Controls.Add(this.labelX9);
			this.expandablePanel12.Controls.Add(this.labelX8);
			this.expandablePanel12.Controls.Add(this.labelX7);
			this.expandablePanel12.Controls.Add(this.labelX6);
			this.expandablePanel12.Controls.Add(this.checkBoxX_FOG);
			this.expandablePanel12.Dock = System.Windows.Forms.DockStyle.Top;
			this.expandablePanel12.ExpandButtonVisible = false;
			this.expandablePanel12.ExpandOnTitleClick = true;
			this.expandablePanel12.Location = new System.Drawing.Point(0, 0);
			this.expandablePanel12.Name = "expandablePanel12";
			this.expandablePanel12.Size = new System.Drawing.Size(263, 177);
			this.expandablePanel12.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.expandablePanel12.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
			this.expandablePanel12.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
			this.expandablePanel12.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
			this.expandablePanel12.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.expandablePanel12.Style.GradientAngle = 90;
			this.expandablePanel12.TabIndex = 26;
			this.expandablePanel12.TitleHeight = 20;
			this.expandablePanel12.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
			this.expandablePanel12.TitleStyle.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
			this.expandablePanel12.TitleStyle.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
			this.expandablePanel12.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.expandablePanel12.TitleStyle.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(22)))), ((int)(((byte)(22)))));
			this.expandablePanel12.TitleStyle.ForeColor.Color = System.Drawing.Color.Silver;
			this.expandablePanel12.TitleStyle.GradientAngle = 90;
			this.expandablePanel12.TitleText = "雾效";
			// 
			// doubleInput_heightFalloff
			// 
			this.doubleInput_heightFalloff.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
			this.doubleInput_heightFalloff.DecimalPlaces = 4;
			this.doubleInput_heightFalloff.ForeColor = System.Drawing.Color.Silver;
			this.doubleInput_heightFalloff.Increment = new decimal(new int[] {
            2,
            0,
            0,
            327680});
			this.doubleInput_heightFalloff.Location = new System.Drawing.Point(138, 153);
			this.doubleInput_heightFalloff.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
			this.doubleInput_heightFalloff.Name = "doubleInput_heightFalloff";
			this.doubleInput_heightFalloff.Size = new System.Drawing.Size(75, 21);
			this.doubleInput_heightFalloff.TabIndex = 56;
			this.doubleInput_heightFalloff.ValueChanged += new System.EventHandler(this.doubleInput_heightFalloff_ValueChanged);
			// 
			// doubleInput_SlopeTreshold
			// 
			this.doubleInput_SlopeTreshold.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
			this.doubleInput_SlopeTreshold.DecimalPlaces = 2;
			this.doubleInput_SlopeTreshold.ForeColor = System.Drawing.Color.Silver;
			this.doubleInput_SlopeTreshold.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
			this.doubleInput_SlopeTreshold.Location = new System.Drawing.Point(138, 127);
			this.doubleInput_SlopeTreshold.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.doubleInput_SlopeTreshold.Name = "doubleInput_SlopeTreshold";
			this.doubleInput_SlopeTreshold.Size = new System.Drawing.Size(75, 21);
			this.doubleInput_SlopeTreshold.TabIndex = 53;
			this.doubleInput_SlopeTreshold.ValueChanged += new System.EventHandler(this.doubleInput_SlopeTreshold_ValueChanged);
			// 
			// doubleInput_FogDensityV
			// 
			this.doubleInput_FogDensityV.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
			this.doubleInput_FogDensityV.DecimalPlaces = 4;
			this.doubleInput_FogDensityV.ForeColor = System.Drawing.Color.Silver;
			this.doubleInput_FogDensityV.Increment = new decimal(new int[] {
            1,
            0,
            0,
            262144});
			this.doubleInput_FogDensityV.Location = new System.Drawing.Point(138, 101);
			this.doubleInput_FogDensityV.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.doubleInput_FogDensityV.Name = "doubleInput_FogDensityV";
			this.doubleInput_FogDensityV.Size = new System.Drawing.Size(75, 21);
			this.doubleInput_FogDensityV.TabIndex = 52;
			this.doubleInput_FogDensityV.ValueChanged += new System.EventHandler(this.doubleInput_FogDensityV_ValueChanged);
			// 
			// buttonX_FogColor
			// 
			this.buttonX_FogColor.AutoSize = true;
			this.buttonX_FogColor.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
			this.buttonX_FogColor.FlatAppearance.BorderSize = 0;
			this.buttonX_FogColor.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
			this.buttonX_FogColor.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
			this.buttonX_FogColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonX_FogColor.ForeColor = System.Drawing.Color.Silver;
			this.buttonX_FogColor.ImageIndex = 0;
			this.buttonX_FogColor.ImageList = this.imageList2;
			this.buttonX_FogColor.Location = new System.Drawing.Point(12, 73);
			this.buttonX_FogColor.Name = "buttonX_FogColor";
			this.buttonX_FogColor.Size = new System.Drawing.Size(226, 28);
			this.buttonX_FogColor.TabIndex = 34;
			this.buttonX_FogColor.Text = "刷新雾色";
			this.buttonX_FogColor.UseVisualStyleBackColor = true;
			this.buttonX_FogColor.Click += new System.EventHandler(this.buttonX_FogColor_Click);
			this.buttonX_FogColor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonX_FogColor_MouseDown);
			this.buttonX_FogColor.MouseLeave += new System.EventHandler(this.buttonX_FogColor_MouseLeave);
			this.buttonX_FogColor.MouseMove += new System.Windows.Forms.MouseEventHandler(this.buttonX_FogColor_MouseMove);
			// 
			// imageList2
			// 
			this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
			this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList2.Images.SetKeyName(0, "button_220X22.png");
			this.imageList2.Images.SetKeyName(1, "buttonMouseMove_220X22.png");
			this.imageList2.Images.SetKeyName(2, "buttonMouseDown_220X22.png");
			// 
			// colorPickerButton_Fog
			// 
			this.colorPickerButton_Fog.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.colorPickerButton_Fog.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
			this.colorPickerButton_Fog.Image = ((System.Drawing.Image)(resources.GetObject("colorPickerButton_Fog.Image")));
			this.colorPickerButton_Fog.Location = new System.Drawing.Point(138, 51);
			this.colorPickerButton_Fog.Name = "colorPickerButton_Fog";
			this.colorPickerButton_Fog.SelectedColorImageRectangle = new System.Drawing.Rectangle(2, 2, 12, 12);
			this.colorPickerButton_Fog.Size = new System.Drawing.Size(38, 23);
			this.colorPickerButton_Fog.TabIndex = 10;
			// 
			// labelX9
			// 
			this.labelX9.Location = new System.Drawing.Point(24, 151);
			this.labelX9.Name = "labelX9";
			this.labelX9.Size = new System.Drawing.Size(89, 23);
			this.labelX9.TabIndex = 5;
			this.labelX9.Text = "衰减高度";
			// 
			// labelX8
			// 
			this.labelX8.Location = new System.Drawing.Point(24, 127);
			this.labelX8.Name = "labelX8";
			this.labelX8.Size = new System.Drawing.Size(100, 23);
			this.labelX8.TabIndex = 4;
			this.labelX8.Text = "边缘阈值";
			// 
			// labelX7
			// 
			this.labelX7.Location = new System.Drawing.Point(24, 101);
			this.labelX7.Name = "labelX7";
			this.labelX7.Size = new System.Drawing.Size(75, 23);
			this.labelX7.TabIndex = 3;
			this.labelX7.Text = "雾深度";
			// 
			// labelX6
			// 
			this.labelX6.Location = new System.Drawing.Point(24, 49);
			this.labelX6.Name = "labelX6";
			this.labelX6.Size = new System.Drawing.Size(75, 23);
			this.labelX6.TabIndex = 2;
			this.labelX6.Text = "雾效颜色";
			// 
			// checkBoxX_FOG
			// 
			this.checkBoxX_FOG.Location = new System.Drawing.Point(8, 24);
			this.checkBoxX_FOG.Name = "checkBoxX_FOG";
			this.checkBoxX_FOG.Size = new System.Drawing.Size(100, 23);
			this.checkBoxX_FOG.TabIndex = 1;
			this.checkBoxX_FOG.Text = "开启";
			this.checkBoxX_FOG.TextColor = System.Drawing.Color.Silver;
			this.checkBoxX_FOG.CheckedChanged += new System.EventHandler(this.checkBoxX_FOG_CheckedChanged);
			// 
			// GlobalEditorParamPanel
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
			this.ClientSize = new System.Drawing.Size(280, 616);
			this.Controls.Add(this.expandablePanel_PostRender);
			this.ForeColor = System.Drawing.Color.Silver;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "GlobalEditorParamPanel";
			this.Text = "屏幕特效参数设置";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GlobalEditorParamPanel_FormClosing);
			this.groupPanel2.ResumeLayout(false);
			this.groupPanel2.PerformLayout();
			this.expandablePanel_PostRender.ResumeLayout(false);
			this.expandablePanel_PostRender.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.expandablePanel1.ResumeLayout(false);
			this.expandablePanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_CG_Saturation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_CG_Contrast)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_CG_Brightness)).EndInit();
			this.expandablePanel11.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DOF_Near)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DOF_Far)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DOF_Dis)).EndInit();
			this.expandablePanel10.ResumeLayout(false);
			this.expandablePanel10.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_HDRScale)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_StarScale)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_BloomScale)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_GrayLevel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_Rectify)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_BrightGate)).EndInit();
			this.expandablePanel9.ResumeLayout(false);
			this.expandablePanel9.PerformLayout();
			this.expandablePanel8.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_BlurWeight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_DarkFact)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_SampleRadius)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.integerInput_Level)).EndInit();
			this.expandablePanel7.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_Angle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_Exposure)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_Decay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_Weight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_Density)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.integerInput_SampleNum)).EndInit();
			this.expandablePanel6.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_Softness)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_Jitter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_Dark)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_KernerSize)).EndInit();
			this.expandablePanel5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_BlurDistance)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_BlurPower)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_DetailPower)).EndInit();
			this.expandablePanel4.ResumeLayout(false);
			this.expandablePanel3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_IntensityBias)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_IntensityScale)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_SaturationBias)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_SaturationScale)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_HueBias)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_HueScale)).EndInit();
			this.expandablePanelMain.ResumeLayout(false);
			this.expandablePanelMain.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_Power)).EndInit();
			this.expandablePanel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_GaussCoefficient)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_Exposure2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_Exposure1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_Gate)).EndInit();
			this.expandablePanel12.ResumeLayout(false);
			this.expandablePanel12.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_heightFalloff)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_SlopeTreshold)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.doubleInput_FogDensityV)).EndInit();
			this.ResumeLayout(false);

        }

		#endregion

    }
}
