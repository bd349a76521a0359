namespace MovieEditor.Environment
{
    partial class DynamicFarMountainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // The view was registered in the constructor; a disposed view must not stay in the
            // manager's list, or later broadcasts update its disposed controls.
            if (disposing)
            {
                KEnvironmentManager.Instance.RemoveEnvironmentView(this);
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DynamicFarMountainForm));
            this.listBox_FarMountain = new System.Windows.Forms.ListBox();
            this.button_AddFarMountain = new System.Windows.Forms.Button();
            this.button_DeleteFarMountain = new System.Windows.Forms.Button();
            this.textBoxX_TexturePath = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxX_BlendTexturePath = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX_TexturePath = new DevComponents.DotNetBar.LabelX();
            this.labelX_BlendTexturePath = new DevComponents.DotNetBar.LabelX();
            this.groupPanel_ShapeParam = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.button_EditRotation = new System.Windows.Forms.Button();
            this.labelX_WholeRotation = new DevComponents.DotNetBar.LabelX();
            this.numericUpDown_Angle = new System.Windows.Forms.NumericUpDown();
            this.labelX_Angle = new DevComponents.DotNetBar.LabelX();
            this.numericUpDown_ZMin = new System.Windows.Forms.NumericUpDown();
            this.labelX_ZMin = new DevComponents.DotNetBar.LabelX();
            this.numericUpDown_TexU = new System.Windows.Forms.NumericUpDown();
            this.labelX_TexU = new DevComponents.DotNetBar.LabelX();
            this.numericUpDown_YRotation = new System.Windows.Forms.NumericUpDown();
            this.labelX_YRotation = new DevComponents.DotNetBar.LabelX();
            this.numericUpDown_Height = new System.Windows.Forms.NumericUpDown();
            this.labelX_Height = new DevComponents.DotNetBar.LabelX();
            this.numericUpDown_Radius = new System.Windows.Forms.NumericUpDown();
            this.labelX_Radius = new DevComponents.DotNetBar.LabelX();
            this.button_TexturePath = new System.Windows.Forms.Button();
            this.button_BlendTexturePath = new System.Windows.Forms.Button();
            this.button_BlendTexturePathClear = new System.Windows.Forms.Button();
            this.label_TexBlendRatio = new DevComponents.DotNetBar.LabelX();
            this.numericUpDown_BlendTexRatio = new System.Windows.Forms.NumericUpDown();
            this.groupPanel_GradientFusion = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.button_Color = new System.Windows.Forms.Button();
            this.checkBoxX_TexColor = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.button_SubColor = new System.Windows.Forms.Button();
            this.labelX_SubColor = new DevComponents.DotNetBar.LabelX();
            this.labelX_Color = new DevComponents.DotNetBar.LabelX();
            this.numericUpDown_TexColor = new System.Windows.Forms.NumericUpDown();
            this.labelX_TexColorFactor = new DevComponents.DotNetBar.LabelX();
            this.numericUpDown_SubColor = new System.Windows.Forms.NumericUpDown();
            this.labelX_SubColorFactor = new DevComponents.DotNetBar.LabelX();
            this.numericUpDown_BlendHeight = new System.Windows.Forms.NumericUpDown();
            this.labelX_BlendHeight = new DevComponents.DotNetBar.LabelX();
            this.groupPanel_Other = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.numericUpDown_Speed = new System.Windows.Forms.NumericUpDown();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.button_TexturePathLocal = new System.Windows.Forms.Button();
            this.button_BlendTexturePathLocal = new System.Windows.Forms.Button();
            this.groupPanel_ShapeParam.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Angle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ZMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TexU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_YRotation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Height)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Radius)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlendTexRatio)).BeginInit();
            this.groupPanel_GradientFusion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TexColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SubColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlendHeight)).BeginInit();
            this.groupPanel_Other.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Speed)).BeginInit();
            this.SuspendLayout();
            // 
            // listBox_FarMountain
            // 
            resources.ApplyResources(this.listBox_FarMountain, "listBox_FarMountain");
            this.listBox_FarMountain.AllowDrop = true;
            this.listBox_FarMountain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.listBox_FarMountain.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.listBox_FarMountain.ForeColor = System.Drawing.Color.Silver;
            this.listBox_FarMountain.FormattingEnabled = true;
            this.listBox_FarMountain.Name = "listBox_FarMountain";
            this.listBox_FarMountain.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBox_FarMountain_DrawItem);
            this.listBox_FarMountain.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.listBox_FarMountain_MeasureItem);
            this.listBox_FarMountain.SelectedIndexChanged += new System.EventHandler(this.listBox_FarMountain_SelectedIndexChanged);
            this.listBox_FarMountain.DragDrop += new System.Windows.Forms.DragEventHandler(this.listBox_FarMountain_DragDrop);
            this.listBox_FarMountain.DragOver += new System.Windows.Forms.DragEventHandler(this.listBox_FarMountain_DragOver);
            this.listBox_FarMountain.DragLeave += new System.EventHandler(this.listBox_FarMountain_DragLeave);
            this.listBox_FarMountain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listBox_FarMountain_MouseDown);
            this.listBox_FarMountain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.listBox_FarMountain_MouseMove);
            // 
            // button_AddFarMountain
            // 
            resources.ApplyResources(this.button_AddFarMountain, "button_AddFarMountain");
            this.button_AddFarMountain.ForeColor = System.Drawing.Color.Black;
            this.button_AddFarMountain.Name = "button_AddFarMountain";
            this.button_AddFarMountain.UseVisualStyleBackColor = true;
            this.button_AddFarMountain.Click += new System.EventHandler(this.button_AddFarMountain_Click);
            // 
            // button_DeleteFarMountain
            // 
            resources.ApplyResources(this.button_DeleteFarMountain, "button_DeleteFarMountain");
            this.button_DeleteFarMountain.ForeColor = System.Drawing.Color.Black;
            this.button_DeleteFarMountain.Name = "button_DeleteFarMountain";
            this.button_DeleteFarMountain.UseVisualStyleBackColor = true;
            this.button_DeleteFarMountain.Click += new System.EventHandler(this.button_DeleteFarMountain_Click);
            // 
            // textBoxX_TexturePath
            // 
            resources.ApplyResources(this.textBoxX_TexturePath, "textBoxX_TexturePath");
            this.textBoxX_TexturePath.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
            this.textBoxX_TexturePath.Border.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
            this.textBoxX_TexturePath.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Double;
            this.textBoxX_TexturePath.Border.BorderBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.textBoxX_TexturePath.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Double;
            this.textBoxX_TexturePath.Border.BorderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(34)))), ((int)(((byte)(34)))));
            this.textBoxX_TexturePath.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Double;
            this.textBoxX_TexturePath.Border.BorderRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.textBoxX_TexturePath.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Double;
            this.textBoxX_TexturePath.Border.BorderTopColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(34)))), ((int)(((byte)(34)))));
            this.textBoxX_TexturePath.Border.Class = "TextBoxBorder";
            this.textBoxX_TexturePath.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("textBoxX_TexturePath.ButtonCustom.DisplayPosition")));
            this.textBoxX_TexturePath.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("textBoxX_TexturePath.ButtonCustom.Image")));
            this.textBoxX_TexturePath.ButtonCustom.Text = resources.GetString("textBoxX_TexturePath.ButtonCustom.Text");
            this.textBoxX_TexturePath.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("textBoxX_TexturePath.ButtonCustom2.DisplayPosition")));
            this.textBoxX_TexturePath.ButtonCustom2.Image = ((System.Drawing.Image)(resources.GetObject("textBoxX_TexturePath.ButtonCustom2.Image")));
            this.textBoxX_TexturePath.ButtonCustom2.Text = resources.GetString("textBoxX_TexturePath.ButtonCustom2.Text");
            this.textBoxX_TexturePath.ForeColor = System.Drawing.Color.Silver;
            this.textBoxX_TexturePath.Name = "textBoxX_TexturePath";
            // 
            // textBoxX_BlendTexturePath
            // 
            resources.ApplyResources(this.textBoxX_BlendTexturePath, "textBoxX_BlendTexturePath");
            this.textBoxX_BlendTexturePath.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
            this.textBoxX_BlendTexturePath.Border.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
            this.textBoxX_BlendTexturePath.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Double;
            this.textBoxX_BlendTexturePath.Border.BorderBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.textBoxX_BlendTexturePath.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Double;
            this.textBoxX_BlendTexturePath.Border.BorderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(34)))), ((int)(((byte)(34)))));
            this.textBoxX_BlendTexturePath.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Double;
            this.textBoxX_BlendTexturePath.Border.BorderRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.textBoxX_BlendTexturePath.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Double;
            this.textBoxX_BlendTexturePath.Border.BorderTopColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(34)))), ((int)(((byte)(34)))));
            this.textBoxX_BlendTexturePath.Border.Class = "TextBoxBorder";
            this.textBoxX_BlendTexturePath.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("textBoxX_BlendTexturePath.ButtonCustom.DisplayPosition")));
            this.textBoxX_BlendTexturePath.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("textBoxX_BlendTexturePath.ButtonCustom.Image")));
            this.textBoxX_BlendTexturePath.ButtonCustom.Text = resources.GetString("textBoxX_BlendTexturePath.ButtonCustom.Text");
            this.textBoxX_BlendTexturePath.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("textBoxX_BlendTexturePath.ButtonCustom2.DisplayPosition")));
            this.textBoxX_BlendTexturePath.ButtonCustom2.Image = ((System.Drawing.Image)(resources.GetObject("textBoxX_BlendTexturePath.ButtonCustom2.Image")));
            this.textBoxX_BlendTexturePath.ButtonCustom2.Text = resources.GetString("textBoxX_BlendTexturePath.ButtonCustom2.Text");
            this.textBoxX_BlendTexturePath.ForeColor = System.Drawing.Color.Silver;
            this.textBoxX_BlendTexturePath.Name = "textBoxX_BlendTexturePath";
            // 
            // labelX_TexturePath
            // 
            resources.ApplyResources(this.labelX_TexturePath, "labelX_TexturePath");
            this.labelX_TexturePath.Name = "labelX_TexturePath";
            // 
            // labelX_BlendTexturePath
            // 
            resources.ApplyResources(this.labelX_BlendTexturePath, "labelX_BlendTexturePath");
            this.labelX_BlendTexturePath.Name = "labelX_BlendTexturePath";
            // 
            // groupPanel_ShapeParam
            // 
            resources.ApplyResources(this.groupPanel_ShapeParam, "groupPanel_ShapeParam");
            this.groupPanel_ShapeParam.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel_ShapeParam.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel_ShapeParam.Controls.Add(this.button_EditRotation);
            this.groupPanel_ShapeParam.Controls.Add(this.labelX_WholeRotation);
            this.groupPanel_ShapeParam.Controls.Add(this.numericUpDown_Angle);
            this.groupPanel_ShapeParam.Controls.Add(this.labelX_Angle);
            this.groupPanel_ShapeParam.Controls.Add(this.numericUpDown_ZMin);
            this.groupPanel_ShapeParam.Controls.Add(this.labelX_ZMin);
            this.groupPanel_ShapeParam.Controls.Add(this.numericUpDown_TexU);
            this.groupPanel_ShapeParam.Controls.Add(this.labelX_TexU);
            this.groupPanel_ShapeParam.Controls.Add(this.numericUpDown_YRotation);
            this.groupPanel_ShapeParam.Controls.Add(this.labelX_YRotation);
            this.groupPanel_ShapeParam.Controls.Add(this.numericUpDown_Height);
            this.groupPanel_ShapeParam.Controls.Add(this.labelX_Height);
            this.groupPanel_ShapeParam.Controls.Add(this.numericUpDown_Radius);
            this.groupPanel_ShapeParam.Controls.Add(this.labelX_Radius);
            this.groupPanel_ShapeParam.DrawTitleBox = false;
            this.groupPanel_ShapeParam.Name = "groupPanel_ShapeParam";
            this.groupPanel_ShapeParam.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.groupPanel_ShapeParam.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.groupPanel_ShapeParam.Style.BackColorGradientAngle = 90;
            this.groupPanel_ShapeParam.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel_ShapeParam.Style.BorderBottomWidth = 1;
            this.groupPanel_ShapeParam.Style.BorderColor = System.Drawing.Color.Silver;
            this.groupPanel_ShapeParam.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel_ShapeParam.Style.BorderLeftWidth = 1;
            this.groupPanel_ShapeParam.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel_ShapeParam.Style.BorderRightWidth = 1;
            this.groupPanel_ShapeParam.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel_ShapeParam.Style.BorderTopWidth = 1;
            this.groupPanel_ShapeParam.Style.CornerDiameter = 4;
            this.groupPanel_ShapeParam.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel_ShapeParam.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel_ShapeParam.Style.TextColor = System.Drawing.Color.Silver;
            this.groupPanel_ShapeParam.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // button_EditRotation
            // 
            resources.ApplyResources(this.button_EditRotation, "button_EditRotation");
            this.button_EditRotation.ForeColor = System.Drawing.Color.Black;
            this.button_EditRotation.Name = "button_EditRotation";
            this.button_EditRotation.UseVisualStyleBackColor = true;
            // 
            // labelX_WholeRotation
            // 
            resources.ApplyResources(this.labelX_WholeRotation, "labelX_WholeRotation");
            this.labelX_WholeRotation.Name = "labelX_WholeRotation";
            // 
            // numericUpDown_Angle
            // 
            resources.ApplyResources(this.numericUpDown_Angle, "numericUpDown_Angle");
            this.numericUpDown_Angle.DecimalPlaces = 2;
            this.numericUpDown_Angle.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numericUpDown_Angle.Name = "numericUpDown_Angle";
            this.numericUpDown_Angle.ValueChanged += new System.EventHandler(this.numericUpDown_Angle_ValueChanged);
            // 
            // labelX_Angle
            // 
            resources.ApplyResources(this.labelX_Angle, "labelX_Angle");
            this.labelX_Angle.Name = "labelX_Angle";
            // 
            // numericUpDown_ZMin
            // 
            resources.ApplyResources(this.numericUpDown_ZMin, "numericUpDown_ZMin");
            this.numericUpDown_ZMin.DecimalPlaces = 2;
            this.numericUpDown_ZMin.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numericUpDown_ZMin.Minimum = new decimal(new int[] {
            1000000000,
            0,
            0,
            -2147483648});
            this.numericUpDown_ZMin.Name = "numericUpDown_ZMin";
            this.numericUpDown_ZMin.ValueChanged += new System.EventHandler(this.numericUpDown_ZMin_ValueChanged);
            // 
            // labelX_ZMin
            // 
            resources.ApplyResources(this.labelX_ZMin, "labelX_ZMin");
            this.labelX_ZMin.Name = "labelX_ZMin";
            // 
            // numericUpDown_TexU
            // 
            resources.ApplyResources(this.numericUpDown_TexU, "numericUpDown_TexU");
            this.numericUpDown_TexU.DecimalPlaces = 2;
            this.numericUpDown_TexU.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.numericUpDown_TexU.Minimum = new decimal(new int[] {
            100000000,
            0,
            0,
            -2147483648});
            this.numericUpDown_TexU.Name = "numericUpDown_TexU";
            this.numericUpDown_TexU.ValueChanged += new System.EventHandler(this.numericUpDown_TexU_ValueChanged);
            // 
            // labelX_TexU
            // 
            resources.ApplyResources(this.labelX_TexU, "labelX_TexU");
            this.labelX_TexU.Name = "labelX_TexU";
            // 
            // numericUpDown_YRotation
            // 
            resources.ApplyResources(this.numericUpDown_YRotation, "numericUpDown_YRotation");
            this.numericUpDown_YRotation.DecimalPlaces = 2;
            this.numericUpDown_YRotation.Maximum = new decimal(new int[] {
            360000000,
            0,
            0,
            0});
            this.numericUpDown_YRotation.Minimum = new decimal(new int[] {
            360000000,
            0,
            0,
            -2147483648});
            this.numericUpDown_YRotation.Name = "numericUpDown_YRotation";
            this.numericUpDown_YRotation.ValueChanged += new System.EventHandler(this.numericUpDown_YRotation_ValueChanged);
            // 
            // labelX_YRotation
            // 
            resources.ApplyResources(this.labelX_YRotation, "labelX_YRotation");
            this.labelX_YRotation.Name = "labelX_YRotation";
            // 
            // numericUpDown_Height
            // 
            resources.ApplyResources(this.numericUpDown_Height, "numericUpDown_Height");
            this.numericUpDown_Height.DecimalPlaces = 2;
            this.numericUpDown_Height.Maximum = new decimal(new int[] {
            90000000,
            0,
            0,
            0});
            this.numericUpDown_Height.Name = "numericUpDown_Height";
            this.numericUpDown_Height.ValueChanged += new System.EventHandler(this.numericUpDown_Height_ValueChanged);
            // 
            // labelX_Height
            // 
            resources.ApplyResources(this.labelX_Height, "labelX_Height");
            this.labelX_Height.Name = "labelX_Height";
            // 
            // numericUpDown_Radius
            // 
            resources.ApplyResources(this.numericUpDown_Radius, "numericUpDown_Radius");
            this.numericUpDown_Radius.BackColor = System.Drawing.SystemColors.Window;
            this.numericUpDown_Radius.DecimalPlaces = 2;
            this.numericUpDown_Radius.Maximum = new decimal(new int[] {
            90000000,
            0,
            0,
            0});
            this.numericUpDown_Radius.Name = "numericUpDown_Radius";
            this.numericUpDown_Radius.ValueChanged += new System.EventHandler(this.numericUpDown_Radius_ValueChanged);
            // 
            // labelX_Radius
            // 
            resources.ApplyResources(this.labelX_Radius, "labelX_Radius");
            this.labelX_Radius.Name = "labelX_Radius";
            // 
            // button_TexturePath
            // 
            resources.ApplyResources(this.button_TexturePath, "button_TexturePath");
            this.button_TexturePath.ForeColor = System.Drawing.Color.Black;
            this.button_TexturePath.Name = "button_TexturePath";
            this.button_TexturePath.UseVisualStyleBackColor = true;
            this.button_TexturePath.Click += new System.EventHandler(this.button_TexturePath_Click);
            // 
            // button_BlendTexturePath
            // 
            resources.ApplyResources(this.button_BlendTexturePath, "button_BlendTexturePath");
            this.button_BlendTexturePath.ForeColor = System.Drawing.Color.Black;
            this.button_BlendTexturePath.Name = "button_BlendTexturePath";
            this.button_BlendTexturePath.UseVisualStyleBackColor = true;
            this.button_BlendTexturePath.Click += new System.EventHandler(this.button_BlendTexturePath_Click);
            // 
            // button_BlendTexturePathClear
            // 
            resources.ApplyResources(this.button_BlendTexturePathClear, "button_BlendTexturePathClear");
            this.button_BlendTexturePathClear.ForeColor = System.Drawing.Color.Crimson;
            this.button_BlendTexturePathClear.Name = "button_BlendTexturePathClear";
            this.button_BlendTexturePathClear.UseVisualStyleBackColor = true;
            this.button_BlendTexturePathClear.Click += new System.EventHandler(this.button_BlendTexturePathClear_Click);
            // 
            // label_TexBlendRatio
            // 
            resources.ApplyResources(this.label_TexBlendRatio, "label_TexBlendRatio");
            this.label_TexBlendRatio.Name = "label_TexBlendRatio";
            // 
            // numericUpDown_BlendTexRatio
            // 
            resources.ApplyResources(this.numericUpDown_BlendTexRatio, "numericUpDown_BlendTexRatio");
            this.numericUpDown_BlendTexRatio.BackColor = System.Drawing.SystemColors.Window;
            this.numericUpDown_BlendTexRatio.DecimalPlaces = 2;
            this.numericUpDown_BlendTexRatio.ForeColor = System.Drawing.Color.Black;
            this.numericUpDown_BlendTexRatio.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown_BlendTexRatio.Name = "numericUpDown_BlendTexRatio";
            this.numericUpDown_BlendTexRatio.ValueChanged += new System.EventHandler(this.numericUpDown_BlendTexRatio_ValueChanged);
            // 
            // groupPanel_GradientFusion
            // 
            resources.ApplyResources(this.groupPanel_GradientFusion, "groupPanel_GradientFusion");
            this.groupPanel_GradientFusion.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel_GradientFusion.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel_GradientFusion.Controls.Add(this.button_Color);
            this.groupPanel_GradientFusion.Controls.Add(this.checkBoxX_TexColor);
            this.groupPanel_GradientFusion.Controls.Add(this.button_SubColor);
            this.groupPanel_GradientFusion.Controls.Add(this.labelX_SubColor);
            this.groupPanel_GradientFusion.Controls.Add(this.labelX_Color);
            this.groupPanel_GradientFusion.Controls.Add(this.numericUpDown_TexColor);
            this.groupPanel_GradientFusion.Controls.Add(this.labelX_TexColorFactor);
            this.groupPanel_GradientFusion.Controls.Add(this.numericUpDown_SubColor);
            this.groupPanel_GradientFusion.Controls.Add(this.labelX_SubColorFactor);
            this.groupPanel_GradientFusion.Controls.Add(this.numericUpDown_BlendHeight);
            this.groupPanel_GradientFusion.Controls.Add(this.labelX_BlendHeight);
            this.groupPanel_GradientFusion.DrawTitleBox = false;
            this.groupPanel_GradientFusion.Name = "groupPanel_GradientFusion";
            this.groupPanel_GradientFusion.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.groupPanel_GradientFusion.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.groupPanel_GradientFusion.Style.BackColorGradientAngle = 90;
            this.groupPanel_GradientFusion.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel_GradientFusion.Style.BorderBottomWidth = 1;
            this.groupPanel_GradientFusion.Style.BorderColor = System.Drawing.Color.Silver;
            this.groupPanel_GradientFusion.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel_GradientFusion.Style.BorderLeftWidth = 1;
            this.groupPanel_GradientFusion.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel_GradientFusion.Style.BorderRightWidth = 1;
            this.groupPanel_GradientFusion.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel_GradientFusion.Style.BorderTopWidth = 1;
            this.groupPanel_GradientFusion.Style.CornerDiameter = 4;
            this.groupPanel_GradientFusion.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel_GradientFusion.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel_GradientFusion.Style.TextColor = System.Drawing.Color.Silver;
            this.groupPanel_GradientFusion.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // button_Color
            // 
            resources.ApplyResources(this.button_Color, "button_Color");
            this.button_Color.ForeColor = System.Drawing.Color.Black;
            this.button_Color.Name = "button_Color";
            this.button_Color.UseVisualStyleBackColor = false;
            this.button_Color.Click += new System.EventHandler(this.button_Color_Click);
            // 
            // checkBoxX_TexColor
            // 
            resources.ApplyResources(this.checkBoxX_TexColor, "checkBoxX_TexColor");
            this.checkBoxX_TexColor.BackgroundStyle.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_TexColor.Name = "checkBoxX_TexColor";
            this.checkBoxX_TexColor.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_TexColor.CheckedChanged += new System.EventHandler(this.checkBoxX_TexColor_CheckedChanged);
            // 
            // button_SubColor
            // 
            resources.ApplyResources(this.button_SubColor, "button_SubColor");
            this.button_SubColor.ForeColor = System.Drawing.Color.Black;
            this.button_SubColor.Name = "button_SubColor";
            this.button_SubColor.UseVisualStyleBackColor = false;
            this.button_SubColor.Click += new System.EventHandler(this.button_SubColor_Click);
            // 
            // labelX_SubColor
            // 
            resources.ApplyResources(this.labelX_SubColor, "labelX_SubColor");
            this.labelX_SubColor.Name = "labelX_SubColor";
            // 
            // labelX_Color
            // 
            resources.ApplyResources(this.labelX_Color, "labelX_Color");
            this.labelX_Color.Name = "labelX_Color";
            // 
            // numericUpDown_TexColor
            // 
            resources.ApplyResources(this.numericUpDown_TexColor, "numericUpDown_TexColor");
            this.numericUpDown_TexColor.DecimalPlaces = 2;
            this.numericUpDown_TexColor.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDown_TexColor.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_TexColor.Name = "numericUpDown_TexColor";
            this.numericUpDown_TexColor.ValueChanged += new System.EventHandler(this.numericUpDown_TexColor_ValueChanged);
            // 
            // labelX_TexColorFactor
            // 
            resources.ApplyResources(this.labelX_TexColorFactor, "labelX_TexColorFactor");
            this.labelX_TexColorFactor.Name = "labelX_TexColorFactor";
            // 
            // numericUpDown_SubColor
            // 
            resources.ApplyResources(this.numericUpDown_SubColor, "numericUpDown_SubColor");
            this.numericUpDown_SubColor.DecimalPlaces = 2;
            this.numericUpDown_SubColor.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDown_SubColor.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_SubColor.Name = "numericUpDown_SubColor";
            this.numericUpDown_SubColor.ValueChanged += new System.EventHandler(this.numericUpDown_SubColor_ValueChanged);
            // 
            // labelX_SubColorFactor
            // 
            resources.ApplyResources(this.labelX_SubColorFactor, "labelX_SubColorFactor");
            this.labelX_SubColorFactor.Name = "labelX_SubColorFactor";
            // 
            // numericUpDown_BlendHeight
            // 
            resources.ApplyResources(this.numericUpDown_BlendHeight, "numericUpDown_BlendHeight");
            this.numericUpDown_BlendHeight.DecimalPlaces = 2;
            this.numericUpDown_BlendHeight.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numericUpDown_BlendHeight.Name = "numericUpDown_BlendHeight";
            this.numericUpDown_BlendHeight.ValueChanged += new System.EventHandler(this.numericUpDown_BlendHeight_ValueChanged);
            // 
            // labelX_BlendHeight
            // 
            resources.ApplyResources(this.labelX_BlendHeight, "labelX_BlendHeight");
            this.labelX_BlendHeight.Name = "labelX_BlendHeight";
            // 
            // groupPanel_Other
            // 
            resources.ApplyResources(this.groupPanel_Other, "groupPanel_Other");
            this.groupPanel_Other.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel_Other.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel_Other.Controls.Add(this.numericUpDown_Speed);
            this.groupPanel_Other.Controls.Add(this.labelX1);
            this.groupPanel_Other.DrawTitleBox = false;
            this.groupPanel_Other.Name = "groupPanel_Other";
            this.groupPanel_Other.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.groupPanel_Other.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.groupPanel_Other.Style.BackColorGradientAngle = 90;
            this.groupPanel_Other.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel_Other.Style.BorderBottomWidth = 1;
            this.groupPanel_Other.Style.BorderColor = System.Drawing.Color.Silver;
            this.groupPanel_Other.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel_Other.Style.BorderLeftWidth = 1;
            this.groupPanel_Other.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel_Other.Style.BorderRightWidth = 1;
            this.groupPanel_Other.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel_Other.Style.BorderTopWidth = 1;
            this.groupPanel_Other.Style.CornerDiameter = 4;
            this.groupPanel_Other.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel_Other.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel_Other.Style.TextColor = System.Drawing.Color.Silver;
            this.groupPanel_Other.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // numericUpDown_Speed
            // 
            resources.ApplyResources(this.numericUpDown_Speed, "numericUpDown_Speed");
            this.numericUpDown_Speed.DecimalPlaces = 2;
            this.numericUpDown_Speed.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numericUpDown_Speed.Name = "numericUpDown_Speed";
            this.numericUpDown_Speed.ValueChanged += new System.EventHandler(this.numericUpDown_Speed_ValueChanged);
            // 
            // labelX1
            // 
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.Name = "labelX1";
            // 
            // button_TexturePathLocal
            // 
            resources.ApplyResources(this.button_TexturePathLocal, "button_TexturePathLocal");
            this.button_TexturePathLocal.ForeColor = System.Drawing.Color.Black;
            this.button_TexturePathLocal.Name = "button_TexturePathLocal";
            this.button_TexturePathLocal.UseVisualStyleBackColor = true;
            this.button_TexturePathLocal.Click += new System.EventHandler(this.button_TexturePathLocal_Click);
            // 
            // button_BlendTexturePathLocal
            // 
            resources.ApplyResources(this.button_BlendTexturePathLocal, "button_BlendTexturePathLocal");
            this.button_BlendTexturePathLocal.ForeColor = System.Drawing.Color.Black;
            this.button_BlendTexturePathLocal.Name = "button_BlendTexturePathLocal";
            this.button_BlendTexturePathLocal.UseVisualStyleBackColor = true;
            this.button_BlendTexturePathLocal.Click += new System.EventHandler(this.button_BlendTexturePathLocal_Click);
            // 
            // DynamicFarMountainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.Controls.Add(this.button_BlendTexturePathLocal);
            this.Controls.Add(this.button_TexturePathLocal);
            this.Controls.Add(this.groupPanel_Other);
            this.Controls.Add(this.groupPanel_GradientFusion);
            this.Controls.Add(this.numericUpDown_BlendTexRatio);
            this.Controls.Add(this.label_TexBlendRatio);
            this.Controls.Add(this.button_BlendTexturePathClear);
            this.Controls.Add(this.button_BlendTexturePath);
            this.Controls.Add(this.button_TexturePath);
            this.Controls.Add(this.groupPanel_ShapeParam);
            this.Controls.Add(this.labelX_BlendTexturePath);
            this.Controls.Add(this.labelX_TexturePath);
            this.Controls.Add(this.textBoxX_BlendTexturePath);
            this.Controls.Add(this.textBoxX_TexturePath);
            this.Controls.Add(this.button_DeleteFarMountain);
            this.Controls.Add(this.button_AddFarMountain);
            this.Controls.Add(this.listBox_FarMountain);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.Silver;
            this.Name = "DynamicFarMountainForm";
            this.groupPanel_ShapeParam.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Angle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ZMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TexU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_YRotation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Height)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Radius)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlendTexRatio)).EndInit();
            this.groupPanel_GradientFusion.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TexColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SubColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlendHeight)).EndInit();
            this.groupPanel_Other.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Speed)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListBox listBox_FarMountain;
        private System.Windows.Forms.Button button_AddFarMountain;
        private System.Windows.Forms.Button button_DeleteFarMountain;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_TexturePath;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_BlendTexturePath;
        private DevComponents.DotNetBar.LabelX labelX_TexturePath;
        private DevComponents.DotNetBar.LabelX labelX_BlendTexturePath;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel_ShapeParam;
        private System.Windows.Forms.Button button_TexturePath;
        private System.Windows.Forms.Button button_BlendTexturePath;
        private System.Windows.Forms.Button button_BlendTexturePathClear;
        private DevComponents.DotNetBar.LabelX label_TexBlendRatio;
        private System.Windows.Forms.NumericUpDown numericUpDown_BlendTexRatio;
        private DevComponents.DotNetBar.LabelX labelX_YRotation;
        private System.Windows.Forms.NumericUpDown numericUpDown_Angle;
        private DevComponents.DotNetBar.LabelX labelX_Angle;
        private System.Windows.Forms.NumericUpDown numericUpDown_ZMin;
        private DevComponents.DotNetBar.LabelX labelX_ZMin;
        private System.Windows.Forms.NumericUpDown numericUpDown_TexU;
        private DevComponents.DotNetBar.LabelX labelX_TexU;
        private System.Windows.Forms.NumericUpDown numericUpDown_YRotation;
        private System.Windows.Forms.NumericUpDown numericUpDown_Height;
        private DevComponents.DotNetBar.LabelX labelX_Height;
        private System.Windows.Forms.NumericUpDown numericUpDown_Radius;
        private DevComponents.DotNetBar.LabelX labelX_Radius;
        private System.Windows.Forms.Button button_EditRotation;
        private DevComponents.DotNetBar.LabelX labelX_WholeRotation;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel_GradientFusion;
        private DevComponents.DotNetBar.LabelX labelX_TexColorFactor;
        private System.Windows.Forms.NumericUpDown numericUpDown_SubColor;
        private DevComponents.DotNetBar.LabelX labelX_SubColorFactor;
        private System.Windows.Forms.NumericUpDown numericUpDown_BlendHeight;
        private DevComponents.DotNetBar.LabelX labelX_BlendHeight;
        private System.Windows.Forms.NumericUpDown numericUpDown_TexColor;
        private DevComponents.DotNetBar.LabelX labelX_Color;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_TexColor;
        private System.Windows.Forms.Button button_SubColor;
        private DevComponents.DotNetBar.LabelX labelX_SubColor;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel_Other;
        private System.Windows.Forms.NumericUpDown numericUpDown_Speed;
        private System.Windows.Forms.Button button_Color;
        private System.Windows.Forms.Button button_TexturePathLocal;
        private System.Windows.Forms.Button button_BlendTexturePathLocal;
    }
}
