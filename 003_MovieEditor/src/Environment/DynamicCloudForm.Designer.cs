namespace MovieEditor.Environment  // 动态云
{
    partial class DynamicCloudForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DynamicCloudForm));
            this.listBox_Cloud = new System.Windows.Forms.ListBox();
            this.button_AddCloud = new System.Windows.Forms.Button();
            this.button_DeleteCloud = new System.Windows.Forms.Button();
            this.labelX_CloudTex = new DevComponents.DotNetBar.LabelX();
            this.labelX_BlendCloudTex = new DevComponents.DotNetBar.LabelX();
            this.labelX_AlphaMask = new DevComponents.DotNetBar.LabelX();
            this.labelX_Height = new DevComponents.DotNetBar.LabelX();
            this.labelX_Speed = new DevComponents.DotNetBar.LabelX();
            this.labelX_Size = new DevComponents.DotNetBar.LabelX();
            this.labelX_TexFactor = new DevComponents.DotNetBar.LabelX();
            this.textBoxX_CloudTex = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxX_BlendTexPath = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxX_MaskTexPath = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.numericUpDown_Height = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Speed = new System.Windows.Forms.NumericUpDown();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.numericUpDown_Size = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_TexFactor = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Repetition = new System.Windows.Forms.NumericUpDown();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.numericUpDown_Visibility = new System.Windows.Forms.NumericUpDown();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX_MainColor = new DevComponents.DotNetBar.LabelX();
            this.labelX_SubColor = new DevComponents.DotNetBar.LabelX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.numericUpDown_AlphaRef = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Angle = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_BlendTexRatio = new System.Windows.Forms.NumericUpDown();
            this.button_MainColor = new System.Windows.Forms.Button();
            this.button_SubColor = new System.Windows.Forms.Button();
            this.checkBox_EnableColorCtrl = new System.Windows.Forms.CheckBox();
            this.button_CloudTexPath = new System.Windows.Forms.Button();
            this.button_BlendTexPath = new System.Windows.Forms.Button();
            this.button_MaskTexPath = new System.Windows.Forms.Button();
            this.button_ClearBlendTexPath = new System.Windows.Forms.Button();
            this.button_CloudTexPathLocal = new System.Windows.Forms.Button();
            this.button_BlendTexPathLocal = new System.Windows.Forms.Button();
            this.button_MaskTexPathLocal = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Height)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Speed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Size)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TexFactor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Repetition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Visibility)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AlphaRef)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Angle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlendTexRatio)).BeginInit();
            this.SuspendLayout();
            // 
            // listBox_Cloud
            // 
            resources.ApplyResources(this.listBox_Cloud, "listBox_Cloud");
            this.listBox_Cloud.AllowDrop = true;
            this.listBox_Cloud.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.listBox_Cloud.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.listBox_Cloud.ForeColor = System.Drawing.Color.Silver;
            this.listBox_Cloud.FormattingEnabled = true;
            this.listBox_Cloud.Name = "listBox_Cloud";
            this.listBox_Cloud.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBox_Cloud_DrawItem);
            this.listBox_Cloud.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.listBox_Cloud_MeasureItem);
            this.listBox_Cloud.SelectedIndexChanged += new System.EventHandler(this.listBox_Cloud_SelectedIndexChanged);
            this.listBox_Cloud.DragDrop += new System.Windows.Forms.DragEventHandler(this.listBox_Cloud_DragDrop);
            this.listBox_Cloud.DragOver += new System.Windows.Forms.DragEventHandler(this.listBox_Cloud_DragOver);
            this.listBox_Cloud.DragLeave += new System.EventHandler(this.listBox_Cloud_DragLeave);
            this.listBox_Cloud.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listBox_Cloud_MouseDown);
            this.listBox_Cloud.MouseMove += new System.Windows.Forms.MouseEventHandler(this.listBox_Cloud_MouseMove);
            // 
            // button_AddCloud
            // 
            resources.ApplyResources(this.button_AddCloud, "button_AddCloud");
            this.button_AddCloud.ForeColor = System.Drawing.Color.Black;
            this.button_AddCloud.Name = "button_AddCloud";
            this.button_AddCloud.UseVisualStyleBackColor = true;
            this.button_AddCloud.Click += new System.EventHandler(this.button_AddCloud_Click);
            // 
            // button_DeleteCloud
            // 
            resources.ApplyResources(this.button_DeleteCloud, "button_DeleteCloud");
            this.button_DeleteCloud.ForeColor = System.Drawing.Color.Black;
            this.button_DeleteCloud.Name = "button_DeleteCloud";
            this.button_DeleteCloud.UseVisualStyleBackColor = true;
            this.button_DeleteCloud.Click += new System.EventHandler(this.button_DeleteCloud_Click);
            // 
            // labelX_CloudTex
            // 
            resources.ApplyResources(this.labelX_CloudTex, "labelX_CloudTex");
            this.labelX_CloudTex.ForeColor = System.Drawing.Color.Silver;
            this.labelX_CloudTex.Name = "labelX_CloudTex";
            // 
            // labelX_BlendCloudTex
            // 
            resources.ApplyResources(this.labelX_BlendCloudTex, "labelX_BlendCloudTex");
            this.labelX_BlendCloudTex.ForeColor = System.Drawing.Color.Silver;
            this.labelX_BlendCloudTex.Name = "labelX_BlendCloudTex";
            // 
            // labelX_AlphaMask
            // 
            resources.ApplyResources(this.labelX_AlphaMask, "labelX_AlphaMask");
            this.labelX_AlphaMask.ForeColor = System.Drawing.Color.Silver;
            this.labelX_AlphaMask.Name = "labelX_AlphaMask";
            // 
            // labelX_Height
            // 
            resources.ApplyResources(this.labelX_Height, "labelX_Height");
            this.labelX_Height.ForeColor = System.Drawing.Color.Silver;
            this.labelX_Height.Name = "labelX_Height";
            // 
            // labelX_Speed
            // 
            resources.ApplyResources(this.labelX_Speed, "labelX_Speed");
            this.labelX_Speed.ForeColor = System.Drawing.Color.Silver;
            this.labelX_Speed.Name = "labelX_Speed";
            // 
            // labelX_Size
            // 
            resources.ApplyResources(this.labelX_Size, "labelX_Size");
            this.labelX_Size.ForeColor = System.Drawing.Color.Silver;
            this.labelX_Size.Name = "labelX_Size";
            // 
            // labelX_TexFactor
            // 
            resources.ApplyResources(this.labelX_TexFactor, "labelX_TexFactor");
            this.labelX_TexFactor.ForeColor = System.Drawing.Color.Silver;
            this.labelX_TexFactor.Name = "labelX_TexFactor";
            // 
            // textBoxX_CloudTex
            // 
            resources.ApplyResources(this.textBoxX_CloudTex, "textBoxX_CloudTex");
            this.textBoxX_CloudTex.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
            this.textBoxX_CloudTex.Border.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
            this.textBoxX_CloudTex.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Dashed;
            this.textBoxX_CloudTex.Border.BorderBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.textBoxX_CloudTex.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Dashed;
            this.textBoxX_CloudTex.Border.BorderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(34)))), ((int)(((byte)(34)))));
            this.textBoxX_CloudTex.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Dashed;
            this.textBoxX_CloudTex.Border.BorderRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.textBoxX_CloudTex.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Dashed;
            this.textBoxX_CloudTex.Border.BorderTopColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(34)))), ((int)(((byte)(34)))));
            this.textBoxX_CloudTex.Border.Class = "TextBoxBorder";
            this.textBoxX_CloudTex.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("textBoxX_CloudTex.ButtonCustom.DisplayPosition")));
            this.textBoxX_CloudTex.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("textBoxX_CloudTex.ButtonCustom.Image")));
            this.textBoxX_CloudTex.ButtonCustom.Text = resources.GetString("textBoxX_CloudTex.ButtonCustom.Text");
            this.textBoxX_CloudTex.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("textBoxX_CloudTex.ButtonCustom2.DisplayPosition")));
            this.textBoxX_CloudTex.ButtonCustom2.Image = ((System.Drawing.Image)(resources.GetObject("textBoxX_CloudTex.ButtonCustom2.Image")));
            this.textBoxX_CloudTex.ButtonCustom2.Text = resources.GetString("textBoxX_CloudTex.ButtonCustom2.Text");
            this.textBoxX_CloudTex.ForeColor = System.Drawing.Color.Silver;
            this.textBoxX_CloudTex.Name = "textBoxX_CloudTex";
            // 
            // textBoxX_BlendTexPath
            // 
            resources.ApplyResources(this.textBoxX_BlendTexPath, "textBoxX_BlendTexPath");
            this.textBoxX_BlendTexPath.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
            this.textBoxX_BlendTexPath.Border.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
            this.textBoxX_BlendTexPath.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Dashed;
            this.textBoxX_BlendTexPath.Border.BorderBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.textBoxX_BlendTexPath.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Dashed;
            this.textBoxX_BlendTexPath.Border.BorderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(34)))), ((int)(((byte)(34)))));
            this.textBoxX_BlendTexPath.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Dashed;
            this.textBoxX_BlendTexPath.Border.BorderRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.textBoxX_BlendTexPath.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Dashed;
            this.textBoxX_BlendTexPath.Border.BorderTopColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(34)))), ((int)(((byte)(34)))));
            this.textBoxX_BlendTexPath.Border.Class = "TextBoxBorder";
            this.textBoxX_BlendTexPath.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("textBoxX_BlendTexPath.ButtonCustom.DisplayPosition")));
            this.textBoxX_BlendTexPath.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("textBoxX_BlendTexPath.ButtonCustom.Image")));
            this.textBoxX_BlendTexPath.ButtonCustom.Text = resources.GetString("textBoxX_BlendTexPath.ButtonCustom.Text");
            this.textBoxX_BlendTexPath.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("textBoxX_BlendTexPath.ButtonCustom2.DisplayPosition")));
            this.textBoxX_BlendTexPath.ButtonCustom2.Image = ((System.Drawing.Image)(resources.GetObject("textBoxX_BlendTexPath.ButtonCustom2.Image")));
            this.textBoxX_BlendTexPath.ButtonCustom2.Text = resources.GetString("textBoxX_BlendTexPath.ButtonCustom2.Text");
            this.textBoxX_BlendTexPath.ForeColor = System.Drawing.Color.Silver;
            this.textBoxX_BlendTexPath.Name = "textBoxX_BlendTexPath";
            // 
            // textBoxX_MaskTexPath
            // 
            resources.ApplyResources(this.textBoxX_MaskTexPath, "textBoxX_MaskTexPath");
            this.textBoxX_MaskTexPath.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
            this.textBoxX_MaskTexPath.Border.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
            this.textBoxX_MaskTexPath.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Dashed;
            this.textBoxX_MaskTexPath.Border.BorderBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.textBoxX_MaskTexPath.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Dashed;
            this.textBoxX_MaskTexPath.Border.BorderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(34)))), ((int)(((byte)(34)))));
            this.textBoxX_MaskTexPath.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Dashed;
            this.textBoxX_MaskTexPath.Border.BorderRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.textBoxX_MaskTexPath.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Dashed;
            this.textBoxX_MaskTexPath.Border.BorderTopColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(34)))), ((int)(((byte)(34)))));
            this.textBoxX_MaskTexPath.Border.Class = "TextBoxBorder";
            this.textBoxX_MaskTexPath.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("textBoxX_MaskTexPath.ButtonCustom.DisplayPosition")));
            this.textBoxX_MaskTexPath.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("textBoxX_MaskTexPath.ButtonCustom.Image")));
            this.textBoxX_MaskTexPath.ButtonCustom.Text = resources.GetString("textBoxX_MaskTexPath.ButtonCustom.Text");
            this.textBoxX_MaskTexPath.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("textBoxX_MaskTexPath.ButtonCustom2.DisplayPosition")));
            this.textBoxX_MaskTexPath.ButtonCustom2.Image = ((System.Drawing.Image)(resources.GetObject("textBoxX_MaskTexPath.ButtonCustom2.Image")));
            this.textBoxX_MaskTexPath.ButtonCustom2.Text = resources.GetString("textBoxX_MaskTexPath.ButtonCustom2.Text");
            this.textBoxX_MaskTexPath.ForeColor = System.Drawing.Color.Silver;
            this.textBoxX_MaskTexPath.Name = "textBoxX_MaskTexPath";
            // 
            // numericUpDown_Height
            // 
            resources.ApplyResources(this.numericUpDown_Height, "numericUpDown_Height");
            this.numericUpDown_Height.DecimalPlaces = 2;
            this.numericUpDown_Height.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Height.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numericUpDown_Height.Name = "numericUpDown_Height";
            this.numericUpDown_Height.ValueChanged += new System.EventHandler(this.numericUpDown_Height_ValueChanged);
            // 
            // numericUpDown_Speed
            // 
            resources.ApplyResources(this.numericUpDown_Speed, "numericUpDown_Speed");
            this.numericUpDown_Speed.DecimalPlaces = 3;
            this.numericUpDown_Speed.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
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
            this.labelX1.ForeColor = System.Drawing.Color.Silver;
            this.labelX1.Name = "labelX1";
            // 
            // numericUpDown_Size
            // 
            resources.ApplyResources(this.numericUpDown_Size, "numericUpDown_Size");
            this.numericUpDown_Size.DecimalPlaces = 2;
            this.numericUpDown_Size.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numericUpDown_Size.Name = "numericUpDown_Size";
            this.numericUpDown_Size.ValueChanged += new System.EventHandler(this.numericUpDown_Size_ValueChanged);
            // 
            // numericUpDown_TexFactor
            // 
            resources.ApplyResources(this.numericUpDown_TexFactor, "numericUpDown_TexFactor");
            this.numericUpDown_TexFactor.DecimalPlaces = 2;
            this.numericUpDown_TexFactor.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.numericUpDown_TexFactor.Name = "numericUpDown_TexFactor";
            this.numericUpDown_TexFactor.ValueChanged += new System.EventHandler(this.numericUpDown_TexFactor_ValueChanged);
            // 
            // numericUpDown_Repetition
            // 
            resources.ApplyResources(this.numericUpDown_Repetition, "numericUpDown_Repetition");
            this.numericUpDown_Repetition.DecimalPlaces = 2;
            this.numericUpDown_Repetition.Name = "numericUpDown_Repetition";
            this.numericUpDown_Repetition.ValueChanged += new System.EventHandler(this.numericUpDown_Repetition_ValueChanged);
            // 
            // labelX2
            // 
            resources.ApplyResources(this.labelX2, "labelX2");
            this.labelX2.ForeColor = System.Drawing.Color.Silver;
            this.labelX2.Name = "labelX2";
            // 
            // numericUpDown_Visibility
            // 
            resources.ApplyResources(this.numericUpDown_Visibility, "numericUpDown_Visibility");
            this.numericUpDown_Visibility.DecimalPlaces = 2;
            this.numericUpDown_Visibility.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown_Visibility.Name = "numericUpDown_Visibility";
            this.numericUpDown_Visibility.ValueChanged += new System.EventHandler(this.numericUpDown_Visibility_ValueChanged);
            // 
            // labelX3
            // 
            resources.ApplyResources(this.labelX3, "labelX3");
            this.labelX3.ForeColor = System.Drawing.Color.Silver;
            this.labelX3.Name = "labelX3";
            // 
            // labelX4
            // 
            resources.ApplyResources(this.labelX4, "labelX4");
            this.labelX4.ForeColor = System.Drawing.Color.Silver;
            this.labelX4.Name = "labelX4";
            // 
            // labelX5
            // 
            resources.ApplyResources(this.labelX5, "labelX5");
            this.labelX5.ForeColor = System.Drawing.Color.Silver;
            this.labelX5.Name = "labelX5";
            // 
            // labelX_MainColor
            // 
            resources.ApplyResources(this.labelX_MainColor, "labelX_MainColor");
            this.labelX_MainColor.ForeColor = System.Drawing.Color.Silver;
            this.labelX_MainColor.Name = "labelX_MainColor";
            // 
            // labelX_SubColor
            // 
            resources.ApplyResources(this.labelX_SubColor, "labelX_SubColor");
            this.labelX_SubColor.ForeColor = System.Drawing.Color.Silver;
            this.labelX_SubColor.Name = "labelX_SubColor";
            // 
            // labelX8
            // 
            resources.ApplyResources(this.labelX8, "labelX8");
            this.labelX8.ForeColor = System.Drawing.Color.Silver;
            this.labelX8.Name = "labelX8";
            // 
            // numericUpDown_AlphaRef
            // 
            resources.ApplyResources(this.numericUpDown_AlphaRef, "numericUpDown_AlphaRef");
            this.numericUpDown_AlphaRef.DecimalPlaces = 2;
            this.numericUpDown_AlphaRef.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown_AlphaRef.Name = "numericUpDown_AlphaRef";
            this.numericUpDown_AlphaRef.ValueChanged += new System.EventHandler(this.numericUpDown_AlphaRef_ValueChanged);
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
            this.numericUpDown_Angle.Minimum = new decimal(new int[] {
            1000000000,
            0,
            0,
            -2147483648});
            this.numericUpDown_Angle.Name = "numericUpDown_Angle";
            this.numericUpDown_Angle.ValueChanged += new System.EventHandler(this.numericUpDown_Angle_ValueChanged);
            // 
            // numericUpDown_BlendTexRatio
            // 
            resources.ApplyResources(this.numericUpDown_BlendTexRatio, "numericUpDown_BlendTexRatio");
            this.numericUpDown_BlendTexRatio.DecimalPlaces = 2;
            this.numericUpDown_BlendTexRatio.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown_BlendTexRatio.Name = "numericUpDown_BlendTexRatio";
            this.numericUpDown_BlendTexRatio.ValueChanged += new System.EventHandler(this.numericUpDown_BlendTexRatio_ValueChanged);
            // 
            // button_MainColor
            // 
            resources.ApplyResources(this.button_MainColor, "button_MainColor");
            this.button_MainColor.Name = "button_MainColor";
            this.button_MainColor.UseVisualStyleBackColor = true;
            this.button_MainColor.Click += new System.EventHandler(this.button_MainColor_Click);
            // 
            // button_SubColor
            // 
            resources.ApplyResources(this.button_SubColor, "button_SubColor");
            this.button_SubColor.Name = "button_SubColor";
            this.button_SubColor.UseVisualStyleBackColor = true;
            this.button_SubColor.Click += new System.EventHandler(this.button_SubColor_Click);
            // 
            // checkBox_EnableColorCtrl
            // 
            resources.ApplyResources(this.checkBox_EnableColorCtrl, "checkBox_EnableColorCtrl");
            this.checkBox_EnableColorCtrl.Name = "checkBox_EnableColorCtrl";
            this.checkBox_EnableColorCtrl.UseVisualStyleBackColor = true;
            this.checkBox_EnableColorCtrl.CheckedChanged += new System.EventHandler(this.checkBox_EnableColorCtrl_CheckedChanged);
            // 
            // button_CloudTexPath
            // 
            resources.ApplyResources(this.button_CloudTexPath, "button_CloudTexPath");
            this.button_CloudTexPath.ForeColor = System.Drawing.Color.Black;
            this.button_CloudTexPath.Name = "button_CloudTexPath";
            this.button_CloudTexPath.UseVisualStyleBackColor = true;
            this.button_CloudTexPath.Click += new System.EventHandler(this.button_CloudTexPath_Click);
            // 
            // button_BlendTexPath
            // 
            resources.ApplyResources(this.button_BlendTexPath, "button_BlendTexPath");
            this.button_BlendTexPath.ForeColor = System.Drawing.Color.Black;
            this.button_BlendTexPath.Name = "button_BlendTexPath";
            this.button_BlendTexPath.UseVisualStyleBackColor = true;
            this.button_BlendTexPath.Click += new System.EventHandler(this.button_BlendTexPath_Click);
            // 
            // button_MaskTexPath
            // 
            resources.ApplyResources(this.button_MaskTexPath, "button_MaskTexPath");
            this.button_MaskTexPath.ForeColor = System.Drawing.Color.Black;
            this.button_MaskTexPath.Name = "button_MaskTexPath";
            this.button_MaskTexPath.UseVisualStyleBackColor = true;
            this.button_MaskTexPath.Click += new System.EventHandler(this.button_MaskTexPath_Click);
            // 
            // button_ClearBlendTexPath
            // 
            resources.ApplyResources(this.button_ClearBlendTexPath, "button_ClearBlendTexPath");
            this.button_ClearBlendTexPath.ForeColor = System.Drawing.Color.Crimson;
            this.button_ClearBlendTexPath.Name = "button_ClearBlendTexPath";
            this.button_ClearBlendTexPath.UseVisualStyleBackColor = true;
            this.button_ClearBlendTexPath.Click += new System.EventHandler(this.button_ClearBlendTexPath_Click);
            // 
            // button_CloudTexPathLocal
            // 
            resources.ApplyResources(this.button_CloudTexPathLocal, "button_CloudTexPathLocal");
            this.button_CloudTexPathLocal.ForeColor = System.Drawing.Color.Black;
            this.button_CloudTexPathLocal.Name = "button_CloudTexPathLocal";
            this.button_CloudTexPathLocal.UseVisualStyleBackColor = true;
            this.button_CloudTexPathLocal.Click += new System.EventHandler(this.button_CloudTexPathLocal_Click);
            // 
            // button_BlendTexPathLocal
            // 
            resources.ApplyResources(this.button_BlendTexPathLocal, "button_BlendTexPathLocal");
            this.button_BlendTexPathLocal.ForeColor = System.Drawing.Color.Black;
            this.button_BlendTexPathLocal.Name = "button_BlendTexPathLocal";
            this.button_BlendTexPathLocal.UseVisualStyleBackColor = true;
            this.button_BlendTexPathLocal.Click += new System.EventHandler(this.button_BlendTexPathLocal_Click);
            // 
            // button_MaskTexPathLocal
            // 
            resources.ApplyResources(this.button_MaskTexPathLocal, "button_MaskTexPathLocal");
            this.button_MaskTexPathLocal.ForeColor = System.Drawing.Color.Black;
            this.button_MaskTexPathLocal.Name = "button_MaskTexPathLocal";
            this.button_MaskTexPathLocal.UseVisualStyleBackColor = true;
            this.button_MaskTexPathLocal.Click += new System.EventHandler(this.button_MaskTexPathLocal_Click);
            // 
            // DynamicCloudForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.Controls.Add(this.button_MaskTexPathLocal);
            this.Controls.Add(this.button_BlendTexPathLocal);
            this.Controls.Add(this.button_CloudTexPathLocal);
            this.Controls.Add(this.button_ClearBlendTexPath);
            this.Controls.Add(this.button_MaskTexPath);
            this.Controls.Add(this.button_BlendTexPath);
            this.Controls.Add(this.button_CloudTexPath);
            this.Controls.Add(this.checkBox_EnableColorCtrl);
            this.Controls.Add(this.button_SubColor);
            this.Controls.Add(this.button_MainColor);
            this.Controls.Add(this.numericUpDown_BlendTexRatio);
            this.Controls.Add(this.numericUpDown_Angle);
            this.Controls.Add(this.numericUpDown_AlphaRef);
            this.Controls.Add(this.labelX8);
            this.Controls.Add(this.labelX_SubColor);
            this.Controls.Add(this.labelX_MainColor);
            this.Controls.Add(this.labelX5);
            this.Controls.Add(this.labelX4);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.numericUpDown_Visibility);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.numericUpDown_Repetition);
            this.Controls.Add(this.numericUpDown_TexFactor);
            this.Controls.Add(this.numericUpDown_Size);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.numericUpDown_Speed);
            this.Controls.Add(this.numericUpDown_Height);
            this.Controls.Add(this.textBoxX_MaskTexPath);
            this.Controls.Add(this.textBoxX_BlendTexPath);
            this.Controls.Add(this.textBoxX_CloudTex);
            this.Controls.Add(this.labelX_TexFactor);
            this.Controls.Add(this.labelX_Size);
            this.Controls.Add(this.labelX_Speed);
            this.Controls.Add(this.labelX_Height);
            this.Controls.Add(this.labelX_AlphaMask);
            this.Controls.Add(this.labelX_BlendCloudTex);
            this.Controls.Add(this.labelX_CloudTex);
            this.Controls.Add(this.button_DeleteCloud);
            this.Controls.Add(this.button_AddCloud);
            this.Controls.Add(this.listBox_Cloud);
            this.DoubleBuffered = true;
            this.Name = "DynamicCloudForm";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Height)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Speed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Size)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TexFactor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Repetition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Visibility)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AlphaRef)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Angle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlendTexRatio)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListBox listBox_Cloud;
        private System.Windows.Forms.Button button_AddCloud;
        private System.Windows.Forms.Button button_DeleteCloud;
        private DevComponents.DotNetBar.LabelX labelX_CloudTex;
        private DevComponents.DotNetBar.LabelX labelX_BlendCloudTex;
        private DevComponents.DotNetBar.LabelX labelX_AlphaMask;
        private DevComponents.DotNetBar.LabelX labelX_Height;
        private DevComponents.DotNetBar.LabelX labelX_Speed;
        private DevComponents.DotNetBar.LabelX labelX_Size;
        private DevComponents.DotNetBar.LabelX labelX_TexFactor;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_CloudTex;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_BlendTexPath;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_MaskTexPath;
        private System.Windows.Forms.NumericUpDown numericUpDown_Height;
        private System.Windows.Forms.NumericUpDown numericUpDown_Speed;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private System.Windows.Forms.NumericUpDown numericUpDown_Size;
        private System.Windows.Forms.NumericUpDown numericUpDown_TexFactor;
        private System.Windows.Forms.NumericUpDown numericUpDown_Repetition;
        private System.Windows.Forms.NumericUpDown numericUpDown_Visibility;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX_MainColor;
        private DevComponents.DotNetBar.LabelX labelX_SubColor;
        private DevComponents.DotNetBar.LabelX labelX8;
        private System.Windows.Forms.NumericUpDown numericUpDown_AlphaRef;
        private System.Windows.Forms.NumericUpDown numericUpDown_Angle;
        private System.Windows.Forms.NumericUpDown numericUpDown_BlendTexRatio;
        private System.Windows.Forms.Button button_MainColor;
        private System.Windows.Forms.Button button_SubColor;
        private System.Windows.Forms.CheckBox checkBox_EnableColorCtrl;
        private System.Windows.Forms.Button button_CloudTexPath;
        private System.Windows.Forms.Button button_BlendTexPath;
        private System.Windows.Forms.Button button_MaskTexPath;
        private System.Windows.Forms.Button button_ClearBlendTexPath;
        private System.Windows.Forms.Button button_CloudTexPathLocal;
        private System.Windows.Forms.Button button_BlendTexPathLocal;
        private System.Windows.Forms.Button button_MaskTexPathLocal;
    }
}
