namespace MovieEditor.ActorEditor
{
    partial class MaterialDetailForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupPanel_Main = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.button_Main_Color1 = new System.Windows.Forms.Button();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.button_Main_Color0 = new System.Windows.Forms.Button();
            this.textBoxX_Main_Specular = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.textBoxX_Main_ENV = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.slider_Main_Scale = new DevComponents.DotNetBar.Controls.Slider();
            this.numericUpDown_Main_Scale = new System.Windows.Forms.NumericUpDown();
            this.slider_Main_Min = new DevComponents.DotNetBar.Controls.Slider();
            this.numericUpDown_Main_Min = new System.Windows.Forms.NumericUpDown();
            this.slider_Main_Max = new DevComponents.DotNetBar.Controls.Slider();
            this.numericUpDown_Main_Max = new System.Windows.Forms.NumericUpDown();
            this.groupPanel_Green = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.textBoxX_Detail0_Texture = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.button_Detail0_CLEAR = new System.Windows.Forms.Button();
            this.button_Detail0_TEXTURE = new System.Windows.Forms.Button();
            this.textBoxX_Detail0_COLORSCALE = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.button_Detail0_COLOR = new System.Windows.Forms.Button();
            this.textBoxX_Detail0_Specular = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.textBoxX_Detail0_Env = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.slider_Detail0_UVSCALE = new DevComponents.DotNetBar.Controls.Slider();
            this.numericUpDown_Detail0_UVSCALE = new System.Windows.Forms.NumericUpDown();
            this.groupPanel_FLOW = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.textBoxX_Flow_Texture = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxX_FLOW_SPEEDY = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.button_FLOW_CLEAR = new System.Windows.Forms.Button();
            this.button_FLOW_TEXTURE = new System.Windows.Forms.Button();
            this.textBoxX_FLOW_COLORSCALE = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX15 = new DevComponents.DotNetBar.LabelX();
            this.labelX16 = new DevComponents.DotNetBar.LabelX();
            this.labelX17 = new DevComponents.DotNetBar.LabelX();
            this.button_FLOW_COLOR = new System.Windows.Forms.Button();
            this.textBoxX_FLOW_SPEEDX = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX18 = new DevComponents.DotNetBar.LabelX();
            this.textBoxX_FLOW_UVSCALE = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX19 = new DevComponents.DotNetBar.LabelX();
            this.numericUpDown1_Detail1_UVSCALE = new System.Windows.Forms.NumericUpDown();
            this.slider_Detail1_UVSCALE = new DevComponents.DotNetBar.Controls.Slider();
            this.labelX14 = new DevComponents.DotNetBar.LabelX();
            this.textBoxX_Detail1_Env = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX13 = new DevComponents.DotNetBar.LabelX();
            this.textBoxX_Detail1_Specular = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.button_Detail1_COLOR = new System.Windows.Forms.Button();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.textBoxX_Detail1_COLORSCALE = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.button_Detail1_TEXTURE = new System.Windows.Forms.Button();
            this.button_Detail1_CLEAR = new System.Windows.Forms.Button();
            this.textBoxX_Detail1_Texture = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.groupPanel_Blue = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX25 = new DevComponents.DotNetBar.LabelX();
            this.button_Main_Color2 = new System.Windows.Forms.Button();
            this.textBoxX_Detail2_Texture = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.button_Detail2_CLEAR = new System.Windows.Forms.Button();
            this.button_Detail2_TEXTURE = new System.Windows.Forms.Button();
            this.textBoxX_Detail2_COLORSCALE = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX20 = new DevComponents.DotNetBar.LabelX();
            this.labelX21 = new DevComponents.DotNetBar.LabelX();
            this.labelX22 = new DevComponents.DotNetBar.LabelX();
            this.button_Detail2_COLOR = new System.Windows.Forms.Button();
            this.textBoxX_Detail2_Specular = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX23 = new DevComponents.DotNetBar.LabelX();
            this.textBoxX_Detail2_Env = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX24 = new DevComponents.DotNetBar.LabelX();
            this.slider_Detail2_UVSCALE = new DevComponents.DotNetBar.Controls.Slider();
            this.numericUpDown1_Detail2_UVSCALE = new System.Windows.Forms.NumericUpDown();
            this.groupPanel_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Main_Scale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Main_Min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Main_Max)).BeginInit();
            this.groupPanel_Green.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Detail0_UVSCALE)).BeginInit();
            this.groupPanel_FLOW.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1_Detail1_UVSCALE)).BeginInit();
            this.groupPanel_Blue.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1_Detail2_UVSCALE)).BeginInit();
            this.SuspendLayout();
            // 
            // groupPanel_Main
            // 
            this.groupPanel_Main.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel_Main.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel_Main.Controls.Add(this.button_Main_Color2);
            this.groupPanel_Main.Controls.Add(this.labelX25);
            this.groupPanel_Main.Controls.Add(this.labelX4);
            this.groupPanel_Main.Controls.Add(this.button_Main_Color1);
            this.groupPanel_Main.Controls.Add(this.labelX3);
            this.groupPanel_Main.Controls.Add(this.button_Main_Color0);
            this.groupPanel_Main.Controls.Add(this.textBoxX_Main_Specular);
            this.groupPanel_Main.Controls.Add(this.labelX2);
            this.groupPanel_Main.Controls.Add(this.textBoxX_Main_ENV);
            this.groupPanel_Main.Controls.Add(this.labelX1);
            this.groupPanel_Main.Controls.Add(this.slider_Main_Scale);
            this.groupPanel_Main.Controls.Add(this.numericUpDown_Main_Scale);
            this.groupPanel_Main.Controls.Add(this.slider_Main_Min);
            this.groupPanel_Main.Controls.Add(this.numericUpDown_Main_Min);
            this.groupPanel_Main.Controls.Add(this.slider_Main_Max);
            this.groupPanel_Main.Controls.Add(this.numericUpDown_Main_Max);
            this.groupPanel_Main.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupPanel_Main.Location = new System.Drawing.Point(0, 0);
            this.groupPanel_Main.Name = "groupPanel_Main";
            this.groupPanel_Main.Size = new System.Drawing.Size(375, 189);
            this.groupPanel_Main.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.groupPanel_Main.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.groupPanel_Main.Style.BackColorGradientAngle = 90;
            this.groupPanel_Main.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel_Main.Style.BorderBottomWidth = 1;
            this.groupPanel_Main.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel_Main.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel_Main.Style.BorderLeftWidth = 1;
            this.groupPanel_Main.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel_Main.Style.BorderRightWidth = 1;
            this.groupPanel_Main.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel_Main.Style.BorderTopWidth = 1;
            this.groupPanel_Main.Style.CornerDiameter = 4;
            this.groupPanel_Main.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel_Main.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel_Main.Style.TextColor = System.Drawing.Color.Silver;
            this.groupPanel_Main.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel_Main.TabIndex = 0;
            this.groupPanel_Main.Text = "主体";
            // 
            // labelX4
            // 
            this.labelX4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.labelX4.ForeColor = System.Drawing.Color.Silver;
            this.labelX4.Location = new System.Drawing.Point(125, 101);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(41, 23);
            this.labelX4.TabIndex = 77;
            this.labelX4.Text = "偏色B";
            // 
            // button_Main_Color1
            // 
            this.button_Main_Color1.BackColor = System.Drawing.Color.Gray;
            this.button_Main_Color1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button_Main_Color1.Location = new System.Drawing.Point(167, 101);
            this.button_Main_Color1.Name = "button_Main_Color1";
            this.button_Main_Color1.Size = new System.Drawing.Size(70, 23);
            this.button_Main_Color1.TabIndex = 76;
            this.button_Main_Color1.UseVisualStyleBackColor = false;
            this.button_Main_Color1.Click += new System.EventHandler(this.button_Main_Color1_Click);
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.labelX3.ForeColor = System.Drawing.Color.Silver;
            this.labelX3.Location = new System.Drawing.Point(3, 101);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(40, 23);
            this.labelX3.TabIndex = 75;
            this.labelX3.Text = "偏色G";
            // 
            // button_Main_Color0
            // 
            this.button_Main_Color0.BackColor = System.Drawing.Color.Gray;
            this.button_Main_Color0.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button_Main_Color0.Location = new System.Drawing.Point(45, 101);
            this.button_Main_Color0.Name = "button_Main_Color0";
            this.button_Main_Color0.Size = new System.Drawing.Size(70, 23);
            this.button_Main_Color0.TabIndex = 74;
            this.button_Main_Color0.UseVisualStyleBackColor = false;
            this.button_Main_Color0.Click += new System.EventHandler(this.button_Main_Color0_Click);
            // 
            // textBoxX_Main_Specular
            // 
            this.textBoxX_Main_Specular.Border.Class = "TextBoxBorder";
            this.textBoxX_Main_Specular.Location = new System.Drawing.Point(275, 133);
            this.textBoxX_Main_Specular.Name = "textBoxX_Main_Specular";
            this.textBoxX_Main_Specular.Size = new System.Drawing.Size(85, 21);
            this.textBoxX_Main_Specular.TabIndex = 73;
            this.textBoxX_Main_Specular.TextChanged += new System.EventHandler(this.textBoxX_Main_Specular_TextChanged);
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.labelX2.ForeColor = System.Drawing.Color.Silver;
            this.labelX2.Location = new System.Drawing.Point(200, 133);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(63, 23);
            this.labelX2.TabIndex = 72;
            this.labelX2.Text = "高光强度";
            // 
            // textBoxX_Main_ENV
            // 
            this.textBoxX_Main_ENV.Border.Class = "TextBoxBorder";
            this.textBoxX_Main_ENV.Location = new System.Drawing.Point(78, 133);
            this.textBoxX_Main_ENV.Name = "textBoxX_Main_ENV";
            this.textBoxX_Main_ENV.Size = new System.Drawing.Size(85, 21);
            this.textBoxX_Main_ENV.TabIndex = 71;
            this.textBoxX_Main_ENV.TextChanged += new System.EventHandler(this.textBoxX_Main_ENV_TextChanged);
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.labelX1.ForeColor = System.Drawing.Color.Silver;
            this.labelX1.Location = new System.Drawing.Point(9, 133);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(63, 23);
            this.labelX1.TabIndex = 70;
            this.labelX1.Text = "反射强度";
            // 
            // slider_Main_Scale
            // 
            this.slider_Main_Scale.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.slider_Main_Scale.LabelWidth = 45;
            this.slider_Main_Scale.Location = new System.Drawing.Point(3, 69);
            this.slider_Main_Scale.Name = "slider_Main_Scale";
            this.slider_Main_Scale.Size = new System.Drawing.Size(230, 27);
            this.slider_Main_Scale.TabIndex = 69;
            this.slider_Main_Scale.Text = "对比度";
            this.slider_Main_Scale.TextColor = System.Drawing.Color.Silver;
            this.slider_Main_Scale.Value = 1;
            this.slider_Main_Scale.ValueChanged += new System.EventHandler(this.slider_Main_Scale_ValueChanged);
            // 
            // numericUpDown_Main_Scale
            // 
            this.numericUpDown_Main_Scale.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
            this.numericUpDown_Main_Scale.DecimalPlaces = 2;
            this.numericUpDown_Main_Scale.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown_Main_Scale.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown_Main_Scale.Location = new System.Drawing.Point(264, 69);
            this.numericUpDown_Main_Scale.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Main_Scale.Name = "numericUpDown_Main_Scale";
            this.numericUpDown_Main_Scale.Size = new System.Drawing.Size(90, 21);
            this.numericUpDown_Main_Scale.TabIndex = 68;
            this.numericUpDown_Main_Scale.ValueChanged += new System.EventHandler(this.numericUpDown_Main_Scale_ValueChanged);
            // 
            // slider_Main_Min
            // 
            this.slider_Main_Min.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.slider_Main_Min.LabelWidth = 45;
            this.slider_Main_Min.Location = new System.Drawing.Point(3, 36);
            this.slider_Main_Min.Name = "slider_Main_Min";
            this.slider_Main_Min.Size = new System.Drawing.Size(230, 27);
            this.slider_Main_Min.TabIndex = 67;
            this.slider_Main_Min.Text = "最小值";
            this.slider_Main_Min.TextColor = System.Drawing.Color.Silver;
            this.slider_Main_Min.Value = 1;
            this.slider_Main_Min.ValueChanged += new System.EventHandler(this.slider_Main_Min_ValueChanged);
            // 
            // numericUpDown_Main_Min
            // 
            this.numericUpDown_Main_Min.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
            this.numericUpDown_Main_Min.DecimalPlaces = 2;
            this.numericUpDown_Main_Min.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown_Main_Min.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown_Main_Min.Location = new System.Drawing.Point(264, 36);
            this.numericUpDown_Main_Min.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Main_Min.Name = "numericUpDown_Main_Min";
            this.numericUpDown_Main_Min.Size = new System.Drawing.Size(90, 21);
            this.numericUpDown_Main_Min.TabIndex = 66;
            this.numericUpDown_Main_Min.ValueChanged += new System.EventHandler(this.numericUpDown_Main_Min_ValueChanged);
            // 
            // slider_Main_Max
            // 
            this.slider_Main_Max.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.slider_Main_Max.LabelWidth = 45;
            this.slider_Main_Max.Location = new System.Drawing.Point(3, 3);
            this.slider_Main_Max.Name = "slider_Main_Max";
            this.slider_Main_Max.Size = new System.Drawing.Size(230, 27);
            this.slider_Main_Max.TabIndex = 65;
            this.slider_Main_Max.Text = "最大值";
            this.slider_Main_Max.TextColor = System.Drawing.Color.Silver;
            this.slider_Main_Max.Value = 1;
            this.slider_Main_Max.ValueChanged += new System.EventHandler(this.slider_Main_Max_ValueChanged);
            // 
            // numericUpDown_Main_Max
            // 
            this.numericUpDown_Main_Max.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
            this.numericUpDown_Main_Max.DecimalPlaces = 2;
            this.numericUpDown_Main_Max.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown_Main_Max.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown_Main_Max.Location = new System.Drawing.Point(264, 3);
            this.numericUpDown_Main_Max.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Main_Max.Name = "numericUpDown_Main_Max";
            this.numericUpDown_Main_Max.Size = new System.Drawing.Size(90, 21);
            this.numericUpDown_Main_Max.TabIndex = 64;
            this.numericUpDown_Main_Max.ValueChanged += new System.EventHandler(this.numericUpDown_Main_Max_ValueChanged);
            // 
            // groupPanel_Green
            // 
            this.groupPanel_Green.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel_Green.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel_Green.Controls.Add(this.textBoxX_Detail0_Texture);
            this.groupPanel_Green.Controls.Add(this.button_Detail0_CLEAR);
            this.groupPanel_Green.Controls.Add(this.button_Detail0_TEXTURE);
            this.groupPanel_Green.Controls.Add(this.textBoxX_Detail0_COLORSCALE);
            this.groupPanel_Green.Controls.Add(this.labelX9);
            this.groupPanel_Green.Controls.Add(this.labelX5);
            this.groupPanel_Green.Controls.Add(this.labelX6);
            this.groupPanel_Green.Controls.Add(this.button_Detail0_COLOR);
            this.groupPanel_Green.Controls.Add(this.textBoxX_Detail0_Specular);
            this.groupPanel_Green.Controls.Add(this.labelX7);
            this.groupPanel_Green.Controls.Add(this.textBoxX_Detail0_Env);
            this.groupPanel_Green.Controls.Add(this.labelX8);
            this.groupPanel_Green.Controls.Add(this.slider_Detail0_UVSCALE);
            this.groupPanel_Green.Controls.Add(this.numericUpDown_Detail0_UVSCALE);
            this.groupPanel_Green.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupPanel_Green.Location = new System.Drawing.Point(0, 189);
            this.groupPanel_Green.Name = "groupPanel_Green";
            this.groupPanel_Green.Size = new System.Drawing.Size(375, 169);
            this.groupPanel_Green.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.groupPanel_Green.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.groupPanel_Green.Style.BackColorGradientAngle = 90;
            this.groupPanel_Green.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel_Green.Style.BorderBottomWidth = 1;
            this.groupPanel_Green.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel_Green.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel_Green.Style.BorderLeftWidth = 1;
            this.groupPanel_Green.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel_Green.Style.BorderRightWidth = 1;
            this.groupPanel_Green.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel_Green.Style.BorderTopWidth = 1;
            this.groupPanel_Green.Style.CornerDiameter = 4;
            this.groupPanel_Green.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel_Green.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel_Green.Style.TextColor = System.Drawing.Color.Silver;
            this.groupPanel_Green.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel_Green.TabIndex = 1;
            this.groupPanel_Green.Text = "花纹1--绿色通道";
            // 
            // textBoxX_Detail0_Texture
            // 
            this.textBoxX_Detail0_Texture.Border.Class = "TextBoxBorder";
            this.textBoxX_Detail0_Texture.Location = new System.Drawing.Point(70, 109);
            this.textBoxX_Detail0_Texture.Name = "textBoxX_Detail0_Texture";
            this.textBoxX_Detail0_Texture.ReadOnly = true;
            this.textBoxX_Detail0_Texture.Size = new System.Drawing.Size(193, 21);
            this.textBoxX_Detail0_Texture.TabIndex = 83;
            // 
            // button_Detail0_CLEAR
            // 
            this.button_Detail0_CLEAR.Location = new System.Drawing.Point(319, 109);
            this.button_Detail0_CLEAR.Name = "button_Detail0_CLEAR";
            this.button_Detail0_CLEAR.Size = new System.Drawing.Size(35, 23);
            this.button_Detail0_CLEAR.TabIndex = 82;
            this.button_Detail0_CLEAR.Text = "C";
            this.button_Detail0_CLEAR.UseVisualStyleBackColor = true;
            this.button_Detail0_CLEAR.Click += new System.EventHandler(this.button_Detail0_CLEAR_Click);
            // 
            // button_Detail0_TEXTURE
            // 
            this.button_Detail0_TEXTURE.Location = new System.Drawing.Point(269, 109);
            this.button_Detail0_TEXTURE.Name = "button_Detail0_TEXTURE";
            this.button_Detail0_TEXTURE.Size = new System.Drawing.Size(35, 23);
            this.button_Detail0_TEXTURE.TabIndex = 81;
            this.button_Detail0_TEXTURE.Text = "......";
            this.button_Detail0_TEXTURE.UseVisualStyleBackColor = true;
            this.button_Detail0_TEXTURE.Click += new System.EventHandler(this.button_Detail0_TEXTURE_Click);
            // 
            // textBoxX_Detail0_COLORSCALE
            // 
            this.textBoxX_Detail0_COLORSCALE.Border.Class = "TextBoxBorder";
            this.textBoxX_Detail0_COLORSCALE.Location = new System.Drawing.Point(70, 37);
            this.textBoxX_Detail0_COLORSCALE.Name = "textBoxX_Detail0_COLORSCALE";
            this.textBoxX_Detail0_COLORSCALE.Size = new System.Drawing.Size(85, 21);
            this.textBoxX_Detail0_COLORSCALE.TabIndex = 79;
            this.textBoxX_Detail0_COLORSCALE.TextChanged += new System.EventHandler(this.textBoxX_Detail0_COLORSCALE_TextChanged);
            // 
            // labelX9
            // 
            this.labelX9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.labelX9.ForeColor = System.Drawing.Color.Silver;
            this.labelX9.Location = new System.Drawing.Point(3, 37);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(40, 23);
            this.labelX9.TabIndex = 78;
            this.labelX9.Text = "强度";
            // 
            // labelX5
            // 
            this.labelX5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.labelX5.ForeColor = System.Drawing.Color.Silver;
            this.labelX5.Location = new System.Drawing.Point(3, 113);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(63, 23);
            this.labelX5.TabIndex = 77;
            this.labelX5.Text = "花纹贴图";
            // 
            // labelX6
            // 
            this.labelX6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.labelX6.ForeColor = System.Drawing.Color.Silver;
            this.labelX6.Location = new System.Drawing.Point(3, 76);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(63, 23);
            this.labelX6.TabIndex = 75;
            this.labelX6.Text = "偏色";
            // 
            // button_Detail0_COLOR
            // 
            this.button_Detail0_COLOR.BackColor = System.Drawing.Color.Gray;
            this.button_Detail0_COLOR.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button_Detail0_COLOR.Location = new System.Drawing.Point(70, 74);
            this.button_Detail0_COLOR.Name = "button_Detail0_COLOR";
            this.button_Detail0_COLOR.Size = new System.Drawing.Size(85, 23);
            this.button_Detail0_COLOR.TabIndex = 74;
            this.button_Detail0_COLOR.UseVisualStyleBackColor = false;
            this.button_Detail0_COLOR.Click += new System.EventHandler(this.button_Detail0_COLOR_Click);
            // 
            // textBoxX_Detail0_Specular
            // 
            this.textBoxX_Detail0_Specular.Border.Class = "TextBoxBorder";
            this.textBoxX_Detail0_Specular.Location = new System.Drawing.Point(269, 74);
            this.textBoxX_Detail0_Specular.Name = "textBoxX_Detail0_Specular";
            this.textBoxX_Detail0_Specular.Size = new System.Drawing.Size(85, 21);
            this.textBoxX_Detail0_Specular.TabIndex = 73;
            this.textBoxX_Detail0_Specular.TextChanged += new System.EventHandler(this.textBoxX_Detail0_Specular_TextChanged);
            // 
            // labelX7
            // 
            this.labelX7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.labelX7.ForeColor = System.Drawing.Color.Silver;
            this.labelX7.Location = new System.Drawing.Point(200, 72);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(63, 23);
            this.labelX7.TabIndex = 72;
            this.labelX7.Text = "高光强度";
            // 
            // textBoxX_Detail0_Env
            // 
            this.textBoxX_Detail0_Env.Border.Class = "TextBoxBorder";
            this.textBoxX_Detail0_Env.Location = new System.Drawing.Point(269, 37);
            this.textBoxX_Detail0_Env.Name = "textBoxX_Detail0_Env";
            this.textBoxX_Detail0_Env.Size = new System.Drawing.Size(85, 21);
            this.textBoxX_Detail0_Env.TabIndex = 71;
            this.textBoxX_Detail0_Env.TextChanged += new System.EventHandler(this.textBoxX_Detail0_Env_TextChanged);
            // 
            // labelX8
            // 
            this.labelX8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.labelX8.ForeColor = System.Drawing.Color.Silver;
            this.labelX8.Location = new System.Drawing.Point(200, 37);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(63, 23);
            this.labelX8.TabIndex = 70;
            this.labelX8.Text = "反射强度";
            // 
            // slider_Detail0_UVSCALE
            // 
            this.slider_Detail0_UVSCALE.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.slider_Detail0_UVSCALE.LabelWidth = 45;
            this.slider_Detail0_UVSCALE.Location = new System.Drawing.Point(3, 4);
            this.slider_Detail0_UVSCALE.Name = "slider_Detail0_UVSCALE";
            this.slider_Detail0_UVSCALE.Size = new System.Drawing.Size(230, 27);
            this.slider_Detail0_UVSCALE.TabIndex = 69;
            this.slider_Detail0_UVSCALE.Text = "密度";
            this.slider_Detail0_UVSCALE.TextColor = System.Drawing.Color.Silver;
            this.slider_Detail0_UVSCALE.Value = 1;
            this.slider_Detail0_UVSCALE.ValueChanged += new System.EventHandler(this.slider_Detail0_UVSCALE_ValueChanged);
            // 
            // numericUpDown_Detail0_UVSCALE
            // 
            this.numericUpDown_Detail0_UVSCALE.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
            this.numericUpDown_Detail0_UVSCALE.DecimalPlaces = 2;
            this.numericUpDown_Detail0_UVSCALE.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown_Detail0_UVSCALE.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numericUpDown_Detail0_UVSCALE.Location = new System.Drawing.Point(264, 4);
            this.numericUpDown_Detail0_UVSCALE.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_Detail0_UVSCALE.Name = "numericUpDown_Detail0_UVSCALE";
            this.numericUpDown_Detail0_UVSCALE.Size = new System.Drawing.Size(90, 21);
            this.numericUpDown_Detail0_UVSCALE.TabIndex = 68;
            this.numericUpDown_Detail0_UVSCALE.ValueChanged += new System.EventHandler(this.numericUpDown_Detail0_UVSCALE_ValueChanged);
            // 
            // groupPanel_FLOW
            // 
            this.groupPanel_FLOW.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel_FLOW.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel_FLOW.Controls.Add(this.textBoxX_Flow_Texture);
            this.groupPanel_FLOW.Controls.Add(this.textBoxX_FLOW_SPEEDY);
            this.groupPanel_FLOW.Controls.Add(this.button_FLOW_CLEAR);
            this.groupPanel_FLOW.Controls.Add(this.button_FLOW_TEXTURE);
            this.groupPanel_FLOW.Controls.Add(this.textBoxX_FLOW_COLORSCALE);
            this.groupPanel_FLOW.Controls.Add(this.labelX15);
            this.groupPanel_FLOW.Controls.Add(this.labelX16);
            this.groupPanel_FLOW.Controls.Add(this.labelX17);
            this.groupPanel_FLOW.Controls.Add(this.button_FLOW_COLOR);
            this.groupPanel_FLOW.Controls.Add(this.textBoxX_FLOW_SPEEDX);
            this.groupPanel_FLOW.Controls.Add(this.labelX18);
            this.groupPanel_FLOW.Controls.Add(this.textBoxX_FLOW_UVSCALE);
            this.groupPanel_FLOW.Controls.Add(this.labelX19);
            this.groupPanel_FLOW.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupPanel_FLOW.Location = new System.Drawing.Point(0, 695);
            this.groupPanel_FLOW.Name = "groupPanel_FLOW";
            this.groupPanel_FLOW.Size = new System.Drawing.Size(375, 137);
            this.groupPanel_FLOW.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.groupPanel_FLOW.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.groupPanel_FLOW.Style.BackColorGradientAngle = 90;
            this.groupPanel_FLOW.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel_FLOW.Style.BorderBottomWidth = 1;
            this.groupPanel_FLOW.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel_FLOW.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel_FLOW.Style.BorderLeftWidth = 1;
            this.groupPanel_FLOW.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel_FLOW.Style.BorderRightWidth = 1;
            this.groupPanel_FLOW.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel_FLOW.Style.BorderTopWidth = 1;
            this.groupPanel_FLOW.Style.CornerDiameter = 4;
            this.groupPanel_FLOW.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel_FLOW.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel_FLOW.Style.TextColor = System.Drawing.Color.Silver;
            this.groupPanel_FLOW.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel_FLOW.TabIndex = 3;
            this.groupPanel_FLOW.Text = "流光效果";
            // 
            // textBoxX_Flow_Texture
            // 
            this.textBoxX_Flow_Texture.Border.Class = "TextBoxBorder";
            this.textBoxX_Flow_Texture.Location = new System.Drawing.Point(70, 82);
            this.textBoxX_Flow_Texture.Name = "textBoxX_Flow_Texture";
            this.textBoxX_Flow_Texture.ReadOnly = true;
            this.textBoxX_Flow_Texture.Size = new System.Drawing.Size(193, 21);
            this.textBoxX_Flow_Texture.TabIndex = 84;
            // 
            // textBoxX_FLOW_SPEEDY
            // 
            this.textBoxX_FLOW_SPEEDY.Border.Class = "TextBoxBorder";
            this.textBoxX_FLOW_SPEEDY.Location = new System.Drawing.Point(309, 14);
            this.textBoxX_FLOW_SPEEDY.Name = "textBoxX_FLOW_SPEEDY";
            this.textBoxX_FLOW_SPEEDY.Size = new System.Drawing.Size(45, 21);
            this.textBoxX_FLOW_SPEEDY.TabIndex = 83;
            this.textBoxX_FLOW_SPEEDY.TextChanged += new System.EventHandler(this.textBoxX_FLOW_SPEEDY_TextChanged);
            // 
            // button_FLOW_CLEAR
            // 
            this.button_FLOW_CLEAR.Location = new System.Drawing.Point(319, 82);
            this.button_FLOW_CLEAR.Name = "button_FLOW_CLEAR";
            this.button_FLOW_CLEAR.Size = new System.Drawing.Size(35, 23);
            this.button_FLOW_CLEAR.TabIndex = 82;
            this.button_FLOW_CLEAR.Text = "C";
            this.button_FLOW_CLEAR.UseVisualStyleBackColor = true;
            this.button_FLOW_CLEAR.Click += new System.EventHandler(this.button_FLOW_CLEAR_Click);
            // 
            // button_FLOW_TEXTURE
            // 
            this.button_FLOW_TEXTURE.Location = new System.Drawing.Point(269, 82);
            this.button_FLOW_TEXTURE.Name = "button_FLOW_TEXTURE";
            this.button_FLOW_TEXTURE.Size = new System.Drawing.Size(35, 23);
            this.button_FLOW_TEXTURE.TabIndex = 81;
            this.button_FLOW_TEXTURE.Text = "......";
            this.button_FLOW_TEXTURE.UseVisualStyleBackColor = true;
            this.button_FLOW_TEXTURE.Click += new System.EventHandler(this.button_FLOW_TEXTURE_Click);
            // 
            // textBoxX_FLOW_COLORSCALE
            // 
            this.textBoxX_FLOW_COLORSCALE.Border.Class = "TextBoxBorder";
            this.textBoxX_FLOW_COLORSCALE.Location = new System.Drawing.Point(72, 14);
            this.textBoxX_FLOW_COLORSCALE.Name = "textBoxX_FLOW_COLORSCALE";
            this.textBoxX_FLOW_COLORSCALE.Size = new System.Drawing.Size(85, 21);
            this.textBoxX_FLOW_COLORSCALE.TabIndex = 79;
            this.textBoxX_FLOW_COLORSCALE.TextChanged += new System.EventHandler(this.textBoxX_FLOW_COLORSCALE_TextChanged);
            // 
            // labelX15
            // 
            this.labelX15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.labelX15.ForeColor = System.Drawing.Color.Silver;
            this.labelX15.Location = new System.Drawing.Point(5, 14);
            this.labelX15.Name = "labelX15";
            this.labelX15.Size = new System.Drawing.Size(40, 23);
            this.labelX15.TabIndex = 78;
            this.labelX15.Text = "强度";
            // 
            // labelX16
            // 
            this.labelX16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.labelX16.ForeColor = System.Drawing.Color.Silver;
            this.labelX16.Location = new System.Drawing.Point(3, 86);
            this.labelX16.Name = "labelX16";
            this.labelX16.Size = new System.Drawing.Size(63, 23);
            this.labelX16.TabIndex = 77;
            this.labelX16.Text = "花纹贴图";
            // 
            // labelX17
            // 
            this.labelX17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.labelX17.ForeColor = System.Drawing.Color.Silver;
            this.labelX17.Location = new System.Drawing.Point(200, 47);
            this.labelX17.Name = "labelX17";
            this.labelX17.Size = new System.Drawing.Size(40, 23);
            this.labelX17.TabIndex = 75;
            this.labelX17.Text = "偏色";
            // 
            // button_FLOW_COLOR
            // 
            this.button_FLOW_COLOR.BackColor = System.Drawing.Color.Gray;
            this.button_FLOW_COLOR.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button_FLOW_COLOR.Location = new System.Drawing.Point(246, 45);
            this.button_FLOW_COLOR.Name = "button_FLOW_COLOR";
            this.button_FLOW_COLOR.Size = new System.Drawing.Size(106, 23);
            this.button_FLOW_COLOR.TabIndex = 74;
            this.button_FLOW_COLOR.UseVisualStyleBackColor = false;
            this.button_FLOW_COLOR.Click += new System.EventHandler(this.button_FLOW_COLOR_Click);
            // 
            // textBoxX_FLOW_SPEEDX
            // 
            this.textBoxX_FLOW_SPEEDX.Border.Class = "TextBoxBorder";
            this.textBoxX_FLOW_SPEEDX.Location = new System.Drawing.Point(246, 14);
            this.textBoxX_FLOW_SPEEDX.Name = "textBoxX_FLOW_SPEEDX";
            this.textBoxX_FLOW_SPEEDX.Size = new System.Drawing.Size(45, 21);
            this.textBoxX_FLOW_SPEEDX.TabIndex = 73;
            this.textBoxX_FLOW_SPEEDX.TextChanged += new System.EventHandler(this.textBoxX_FLOW_SPEEDX_TextChanged);
            // 
            // labelX18
            // 
            this.labelX18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.labelX18.ForeColor = System.Drawing.Color.Silver;
            this.labelX18.Location = new System.Drawing.Point(200, 16);
            this.labelX18.Name = "labelX18";
            this.labelX18.Size = new System.Drawing.Size(40, 23);
            this.labelX18.TabIndex = 72;
            this.labelX18.Text = "速度";
            // 
            // textBoxX_FLOW_UVSCALE
            // 
            this.textBoxX_FLOW_UVSCALE.Border.Class = "TextBoxBorder";
            this.textBoxX_FLOW_UVSCALE.Location = new System.Drawing.Point(70, 47);
            this.textBoxX_FLOW_UVSCALE.Name = "textBoxX_FLOW_UVSCALE";
            this.textBoxX_FLOW_UVSCALE.Size = new System.Drawing.Size(85, 21);
            this.textBoxX_FLOW_UVSCALE.TabIndex = 71;
            this.textBoxX_FLOW_UVSCALE.TextChanged += new System.EventHandler(this.textBoxX_FLOW_UVSCALE_TextChanged);
            // 
            // labelX19
            // 
            this.labelX19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.labelX19.ForeColor = System.Drawing.Color.Silver;
            this.labelX19.Location = new System.Drawing.Point(5, 47);
            this.labelX19.Name = "labelX19";
            this.labelX19.Size = new System.Drawing.Size(40, 23);
            this.labelX19.TabIndex = 70;
            this.labelX19.Text = "密度";
            // 
            // numericUpDown1_Detail1_UVSCALE
            // 
            this.numericUpDown1_Detail1_UVSCALE.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
            this.numericUpDown1_Detail1_UVSCALE.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown1_Detail1_UVSCALE.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown1_Detail1_UVSCALE.Location = new System.Drawing.Point(264, 3);
            this.numericUpDown1_Detail1_UVSCALE.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown1_Detail1_UVSCALE.Name = "numericUpDown1_Detail1_UVSCALE";
            this.numericUpDown1_Detail1_UVSCALE.Size = new System.Drawing.Size(90, 21);
            this.numericUpDown1_Detail1_UVSCALE.TabIndex = 68;
            this.numericUpDown1_Detail1_UVSCALE.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown1_Detail1_UVSCALE.ValueChanged += new System.EventHandler(this.numericUpDown1_Detail1_UVSCALE_ValueChanged);
            // 
            // slider_Detail1_UVSCALE
            // 
            this.slider_Detail1_UVSCALE.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.slider_Detail1_UVSCALE.LabelWidth = 45;
            this.slider_Detail1_UVSCALE.Location = new System.Drawing.Point(3, 3);
            this.slider_Detail1_UVSCALE.Name = "slider_Detail1_UVSCALE";
            this.slider_Detail1_UVSCALE.Size = new System.Drawing.Size(230, 27);
            this.slider_Detail1_UVSCALE.TabIndex = 69;
            this.slider_Detail1_UVSCALE.Text = "密度";
            this.slider_Detail1_UVSCALE.TextColor = System.Drawing.Color.Silver;
            this.slider_Detail1_UVSCALE.Value = 1;
            this.slider_Detail1_UVSCALE.ValueChanged += new System.EventHandler(this.slider_Detail1_UVSCALE_ValueChanged);
            // 
            // labelX14
            // 
            this.labelX14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.labelX14.ForeColor = System.Drawing.Color.Silver;
            this.labelX14.Location = new System.Drawing.Point(200, 36);
            this.labelX14.Name = "labelX14";
            this.labelX14.Size = new System.Drawing.Size(63, 23);
            this.labelX14.TabIndex = 70;
            this.labelX14.Text = "反射强度";
            // 
            // textBoxX_Detail1_Env
            // 
            this.textBoxX_Detail1_Env.Border.Class = "TextBoxBorder";
            this.textBoxX_Detail1_Env.Location = new System.Drawing.Point(269, 36);
            this.textBoxX_Detail1_Env.Name = "textBoxX_Detail1_Env";
            this.textBoxX_Detail1_Env.Size = new System.Drawing.Size(85, 21);
            this.textBoxX_Detail1_Env.TabIndex = 71;
            this.textBoxX_Detail1_Env.TextChanged += new System.EventHandler(this.textBoxX_Detail1_Env_TextChanged);
            // 
            // labelX13
            // 
            this.labelX13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.labelX13.ForeColor = System.Drawing.Color.Silver;
            this.labelX13.Location = new System.Drawing.Point(200, 75);
            this.labelX13.Name = "labelX13";
            this.labelX13.Size = new System.Drawing.Size(63, 23);
            this.labelX13.TabIndex = 72;
            this.labelX13.Text = "高光强度";
            // 
            // textBoxX_Detail1_Specular
            // 
            this.textBoxX_Detail1_Specular.Border.Class = "TextBoxBorder";
            this.textBoxX_Detail1_Specular.Location = new System.Drawing.Point(269, 75);
            this.textBoxX_Detail1_Specular.Name = "textBoxX_Detail1_Specular";
            this.textBoxX_Detail1_Specular.Size = new System.Drawing.Size(85, 21);
            this.textBoxX_Detail1_Specular.TabIndex = 73;
            this.textBoxX_Detail1_Specular.TextChanged += new System.EventHandler(this.textBoxX_Detail1_Specular_TextChanged);
            // 
            // button_Detail1_COLOR
            // 
            this.button_Detail1_COLOR.BackColor = System.Drawing.Color.Gray;
            this.button_Detail1_COLOR.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button_Detail1_COLOR.Location = new System.Drawing.Point(70, 73);
            this.button_Detail1_COLOR.Name = "button_Detail1_COLOR";
            this.button_Detail1_COLOR.Size = new System.Drawing.Size(85, 23);
            this.button_Detail1_COLOR.TabIndex = 74;
            this.button_Detail1_COLOR.UseVisualStyleBackColor = false;
            this.button_Detail1_COLOR.Click += new System.EventHandler(this.button_Detail1_COLOR_Click);
            // 
            // labelX12
            // 
            this.labelX12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.labelX12.ForeColor = System.Drawing.Color.Silver;
            this.labelX12.Location = new System.Drawing.Point(3, 75);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new System.Drawing.Size(63, 23);
            this.labelX12.TabIndex = 75;
            this.labelX12.Text = "偏色";
            // 
            // labelX11
            // 
            this.labelX11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.labelX11.ForeColor = System.Drawing.Color.Silver;
            this.labelX11.Location = new System.Drawing.Point(3, 112);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(63, 23);
            this.labelX11.TabIndex = 77;
            this.labelX11.Text = "花纹贴图";
            // 
            // labelX10
            // 
            this.labelX10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.labelX10.ForeColor = System.Drawing.Color.Silver;
            this.labelX10.Location = new System.Drawing.Point(3, 36);
            this.labelX10.Name = "labelX10";
            this.labelX10.Size = new System.Drawing.Size(40, 23);
            this.labelX10.TabIndex = 78;
            this.labelX10.Text = "强度";
            // 
            // textBoxX_Detail1_COLORSCALE
            // 
            this.textBoxX_Detail1_COLORSCALE.Border.Class = "TextBoxBorder";
            this.textBoxX_Detail1_COLORSCALE.Location = new System.Drawing.Point(70, 36);
            this.textBoxX_Detail1_COLORSCALE.Name = "textBoxX_Detail1_COLORSCALE";
            this.textBoxX_Detail1_COLORSCALE.Size = new System.Drawing.Size(85, 21);
            this.textBoxX_Detail1_COLORSCALE.TabIndex = 79;
            this.textBoxX_Detail1_COLORSCALE.TextChanged += new System.EventHandler(this.textBoxX_Detail1_COLORSCALE_TextChanged);
            // 
            // button_Detail1_TEXTURE
            // 
            this.button_Detail1_TEXTURE.Location = new System.Drawing.Point(269, 108);
            this.button_Detail1_TEXTURE.Name = "button_Detail1_TEXTURE";
            this.button_Detail1_TEXTURE.Size = new System.Drawing.Size(35, 23);
            this.button_Detail1_TEXTURE.TabIndex = 81;
            this.button_Detail1_TEXTURE.Text = "......";
            this.button_Detail1_TEXTURE.UseVisualStyleBackColor = true;
            this.button_Detail1_TEXTURE.Click += new System.EventHandler(this.button_Detail1_TEXTURE_Click);
            // 
            // button_Detail1_CLEAR
            // 
            this.button_Detail1_CLEAR.Location = new System.Drawing.Point(319, 108);
            this.button_Detail1_CLEAR.Name = "button_Detail1_CLEAR";
            this.button_Detail1_CLEAR.Size = new System.Drawing.Size(35, 23);
            this.button_Detail1_CLEAR.TabIndex = 82;
            this.button_Detail1_CLEAR.Text = "C";
            this.button_Detail1_CLEAR.UseVisualStyleBackColor = true;
            this.button_Detail1_CLEAR.Click += new System.EventHandler(this.button_Detail1_CLEAR_Click);
            // 
            // textBoxX_Detail1_Texture
            // 
            this.textBoxX_Detail1_Texture.Border.Class = "TextBoxBorder";
            this.textBoxX_Detail1_Texture.Location = new System.Drawing.Point(70, 108);
            this.textBoxX_Detail1_Texture.Name = "textBoxX_Detail1_Texture";
            this.textBoxX_Detail1_Texture.ReadOnly = true;
            this.textBoxX_Detail1_Texture.Size = new System.Drawing.Size(193, 21);
            this.textBoxX_Detail1_Texture.TabIndex = 84;
            // 
            // groupPanel_Blue
            // 
            this.groupPanel_Blue.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel_Blue.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel_Blue.Controls.Add(this.textBoxX_Detail1_Texture);
            this.groupPanel_Blue.Controls.Add(this.button_Detail1_CLEAR);
            this.groupPanel_Blue.Controls.Add(this.button_Detail1_TEXTURE);
            this.groupPanel_Blue.Controls.Add(this.textBoxX_Detail1_COLORSCALE);
            this.groupPanel_Blue.Controls.Add(this.labelX10);
            this.groupPanel_Blue.Controls.Add(this.labelX11);
            this.groupPanel_Blue.Controls.Add(this.labelX12);
            this.groupPanel_Blue.Controls.Add(this.button_Detail1_COLOR);
            this.groupPanel_Blue.Controls.Add(this.textBoxX_Detail1_Specular);
            this.groupPanel_Blue.Controls.Add(this.labelX13);
            this.groupPanel_Blue.Controls.Add(this.textBoxX_Detail1_Env);
            this.groupPanel_Blue.Controls.Add(this.labelX14);
            this.groupPanel_Blue.Controls.Add(this.slider_Detail1_UVSCALE);
            this.groupPanel_Blue.Controls.Add(this.numericUpDown1_Detail1_UVSCALE);
            this.groupPanel_Blue.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupPanel_Blue.Location = new System.Drawing.Point(0, 358);
            this.groupPanel_Blue.Name = "groupPanel_Blue";
            this.groupPanel_Blue.Size = new System.Drawing.Size(375, 169);
            this.groupPanel_Blue.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.groupPanel_Blue.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.groupPanel_Blue.Style.BackColorGradientAngle = 90;
            this.groupPanel_Blue.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel_Blue.Style.BorderBottomWidth = 1;
            this.groupPanel_Blue.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel_Blue.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel_Blue.Style.BorderLeftWidth = 1;
            this.groupPanel_Blue.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel_Blue.Style.BorderRightWidth = 1;
            this.groupPanel_Blue.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel_Blue.Style.BorderTopWidth = 1;
            this.groupPanel_Blue.Style.CornerDiameter = 4;
            this.groupPanel_Blue.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel_Blue.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel_Blue.Style.TextColor = System.Drawing.Color.Silver;
            this.groupPanel_Blue.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel_Blue.TabIndex = 2;
            this.groupPanel_Blue.Text = "花纹2--蓝色通道";
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.textBoxX_Detail2_Texture);
            this.groupPanel1.Controls.Add(this.button_Detail2_CLEAR);
            this.groupPanel1.Controls.Add(this.button_Detail2_TEXTURE);
            this.groupPanel1.Controls.Add(this.textBoxX_Detail2_COLORSCALE);
            this.groupPanel1.Controls.Add(this.labelX20);
            this.groupPanel1.Controls.Add(this.labelX21);
            this.groupPanel1.Controls.Add(this.labelX22);
            this.groupPanel1.Controls.Add(this.button_Detail2_COLOR);
            this.groupPanel1.Controls.Add(this.textBoxX_Detail2_Specular);
            this.groupPanel1.Controls.Add(this.labelX23);
            this.groupPanel1.Controls.Add(this.textBoxX_Detail2_Env);
            this.groupPanel1.Controls.Add(this.labelX24);
            this.groupPanel1.Controls.Add(this.slider_Detail2_UVSCALE);
            this.groupPanel1.Controls.Add(this.numericUpDown1_Detail2_UVSCALE);
            this.groupPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupPanel1.Location = new System.Drawing.Point(0, 527);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(375, 168);
            this.groupPanel1.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.groupPanel1.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel1.Style.TextColor = System.Drawing.Color.Silver;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.TabIndex = 4;
            this.groupPanel1.Text = "花纹3--红色通道";
            // 
            // labelX25
            // 
            this.labelX25.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.labelX25.ForeColor = System.Drawing.Color.Silver;
            this.labelX25.Location = new System.Drawing.Point(248, 101);
            this.labelX25.Name = "labelX25";
            this.labelX25.Size = new System.Drawing.Size(41, 23);
            this.labelX25.TabIndex = 78;
            this.labelX25.Text = "偏色R";
            // 
            // button_Main_Color2
            // 
            this.button_Main_Color2.BackColor = System.Drawing.Color.Gray;
            this.button_Main_Color2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button_Main_Color2.Location = new System.Drawing.Point(290, 101);
            this.button_Main_Color2.Name = "button_Main_Color2";
            this.button_Main_Color2.Size = new System.Drawing.Size(70, 23);
            this.button_Main_Color2.TabIndex = 79;
            this.button_Main_Color2.UseVisualStyleBackColor = false;
            // 
            // textBoxX_Detail2_Texture
            // 
            this.textBoxX_Detail2_Texture.Border.Class = "TextBoxBorder";
            this.textBoxX_Detail2_Texture.Location = new System.Drawing.Point(71, 108);
            this.textBoxX_Detail2_Texture.Name = "textBoxX_Detail2_Texture";
            this.textBoxX_Detail2_Texture.ReadOnly = true;
            this.textBoxX_Detail2_Texture.Size = new System.Drawing.Size(193, 21);
            this.textBoxX_Detail2_Texture.TabIndex = 98;
            // 
            // button_Detail2_CLEAR
            // 
            this.button_Detail2_CLEAR.Location = new System.Drawing.Point(320, 108);
            this.button_Detail2_CLEAR.Name = "button_Detail2_CLEAR";
            this.button_Detail2_CLEAR.Size = new System.Drawing.Size(35, 23);
            this.button_Detail2_CLEAR.TabIndex = 97;
            this.button_Detail2_CLEAR.Text = "C";
            this.button_Detail2_CLEAR.UseVisualStyleBackColor = true;
            this.button_Detail2_CLEAR.Click += new System.EventHandler(this.button_Detail2_CLEAR_Click);
            // 
            // button_Detail2_TEXTURE
            // 
            this.button_Detail2_TEXTURE.Location = new System.Drawing.Point(270, 108);
            this.button_Detail2_TEXTURE.Name = "button_Detail2_TEXTURE";
            this.button_Detail2_TEXTURE.Size = new System.Drawing.Size(35, 23);
            this.button_Detail2_TEXTURE.TabIndex = 96;
            this.button_Detail2_TEXTURE.Text = "......";
            this.button_Detail2_TEXTURE.UseVisualStyleBackColor = true;
            this.button_Detail2_TEXTURE.Click += new System.EventHandler(this.button_Detail2_TEXTURE_Click);
            // 
            // textBoxX_Detail2_COLORSCALE
            // 
            this.textBoxX_Detail2_COLORSCALE.Border.Class = "TextBoxBorder";
            this.textBoxX_Detail2_COLORSCALE.Location = new System.Drawing.Point(71, 36);
            this.textBoxX_Detail2_COLORSCALE.Name = "textBoxX_Detail2_COLORSCALE";
            this.textBoxX_Detail2_COLORSCALE.Size = new System.Drawing.Size(85, 21);
            this.textBoxX_Detail2_COLORSCALE.TabIndex = 95;
            this.textBoxX_Detail2_COLORSCALE.TextChanged += new System.EventHandler(this.textBoxX_Detail2_COLORSCALE_TextChanged);
            // 
            // labelX20
            // 
            this.labelX20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.labelX20.ForeColor = System.Drawing.Color.Silver;
            this.labelX20.Location = new System.Drawing.Point(4, 36);
            this.labelX20.Name = "labelX20";
            this.labelX20.Size = new System.Drawing.Size(40, 23);
            this.labelX20.TabIndex = 94;
            this.labelX20.Text = "强度";
            // 
            // labelX21
            // 
            this.labelX21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.labelX21.ForeColor = System.Drawing.Color.Silver;
            this.labelX21.Location = new System.Drawing.Point(4, 112);
            this.labelX21.Name = "labelX21";
            this.labelX21.Size = new System.Drawing.Size(63, 23);
            this.labelX21.TabIndex = 93;
            this.labelX21.Text = "花纹贴图";
            // 
            // labelX22
            // 
            this.labelX22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.labelX22.ForeColor = System.Drawing.Color.Silver;
            this.labelX22.Location = new System.Drawing.Point(4, 75);
            this.labelX22.Name = "labelX22";
            this.labelX22.Size = new System.Drawing.Size(63, 23);
            this.labelX22.TabIndex = 92;
            this.labelX22.Text = "偏色";
            // 
            // button_Detail2_COLOR
            // 
            this.button_Detail2_COLOR.BackColor = System.Drawing.Color.Gray;
            this.button_Detail2_COLOR.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button_Detail2_COLOR.Location = new System.Drawing.Point(71, 73);
            this.button_Detail2_COLOR.Name = "button_Detail2_COLOR";
            this.button_Detail2_COLOR.Size = new System.Drawing.Size(85, 23);
            this.button_Detail2_COLOR.TabIndex = 91;
            this.button_Detail2_COLOR.UseVisualStyleBackColor = false;
            this.button_Detail2_COLOR.Click += new System.EventHandler(this.button_Detail2_COLOR_Click);
            // 
            // textBoxX_Detail2_Specular
            // 
            this.textBoxX_Detail2_Specular.Border.Class = "TextBoxBorder";
            this.textBoxX_Detail2_Specular.Location = new System.Drawing.Point(270, 75);
            this.textBoxX_Detail2_Specular.Name = "textBoxX_Detail2_Specular";
            this.textBoxX_Detail2_Specular.Size = new System.Drawing.Size(85, 21);
            this.textBoxX_Detail2_Specular.TabIndex = 90;
            this.textBoxX_Detail2_Specular.TextChanged += new System.EventHandler(this.textBoxX_Detail2_Specular_TextChanged);
            // 
            // labelX23
            // 
            this.labelX23.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.labelX23.ForeColor = System.Drawing.Color.Silver;
            this.labelX23.Location = new System.Drawing.Point(201, 75);
            this.labelX23.Name = "labelX23";
            this.labelX23.Size = new System.Drawing.Size(63, 23);
            this.labelX23.TabIndex = 89;
            this.labelX23.Text = "高光强度";
            // 
            // textBoxX_Detail2_Env
            // 
            this.textBoxX_Detail2_Env.Border.Class = "TextBoxBorder";
            this.textBoxX_Detail2_Env.Location = new System.Drawing.Point(270, 36);
            this.textBoxX_Detail2_Env.Name = "textBoxX_Detail2_Env";
            this.textBoxX_Detail2_Env.Size = new System.Drawing.Size(85, 21);
            this.textBoxX_Detail2_Env.TabIndex = 88;
            this.textBoxX_Detail2_Env.TextChanged += new System.EventHandler(this.textBoxX_Detail2_Env_TextChanged);
            // 
            // labelX24
            // 
            this.labelX24.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.labelX24.ForeColor = System.Drawing.Color.Silver;
            this.labelX24.Location = new System.Drawing.Point(201, 36);
            this.labelX24.Name = "labelX24";
            this.labelX24.Size = new System.Drawing.Size(63, 23);
            this.labelX24.TabIndex = 87;
            this.labelX24.Text = "反射强度";
            // 
            // slider_Detail2_UVSCALE
            // 
            this.slider_Detail2_UVSCALE.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.slider_Detail2_UVSCALE.LabelWidth = 45;
            this.slider_Detail2_UVSCALE.Location = new System.Drawing.Point(4, 3);
            this.slider_Detail2_UVSCALE.Name = "slider_Detail2_UVSCALE";
            this.slider_Detail2_UVSCALE.Size = new System.Drawing.Size(230, 27);
            this.slider_Detail2_UVSCALE.TabIndex = 86;
            this.slider_Detail2_UVSCALE.Text = "密度";
            this.slider_Detail2_UVSCALE.TextColor = System.Drawing.Color.Silver;
            this.slider_Detail2_UVSCALE.Value = 1;
            this.slider_Detail2_UVSCALE.ValueChanged += new System.EventHandler(this.slider_Detail2_UVSCALE_ValueChanged);
            // 
            // numericUpDown1_Detail2_UVSCALE
            // 
            this.numericUpDown1_Detail2_UVSCALE.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(45)))));
            this.numericUpDown1_Detail2_UVSCALE.ForeColor = System.Drawing.Color.Silver;
            this.numericUpDown1_Detail2_UVSCALE.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown1_Detail2_UVSCALE.Location = new System.Drawing.Point(265, 3);
            this.numericUpDown1_Detail2_UVSCALE.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown1_Detail2_UVSCALE.Name = "numericUpDown1_Detail2_UVSCALE";
            this.numericUpDown1_Detail2_UVSCALE.Size = new System.Drawing.Size(90, 21);
            this.numericUpDown1_Detail2_UVSCALE.TabIndex = 85;
            this.numericUpDown1_Detail2_UVSCALE.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown1_Detail2_UVSCALE.ValueChanged += new System.EventHandler(this.numericUpDown1_Detail2_UVSCALE_ValueChanged);
            // 
            // MaterialDetailForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gray;
            this.ClientSize = new System.Drawing.Size(375, 831);
            this.Controls.Add(this.groupPanel_FLOW);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.groupPanel_Blue);
            this.Controls.Add(this.groupPanel_Green);
            this.Controls.Add(this.groupPanel_Main);
            this.Name = "MaterialDetailForm";
            this.Text = "材质细节面板";
            this.groupPanel_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Main_Scale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Main_Min)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Main_Max)).EndInit();
            this.groupPanel_Green.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Detail0_UVSCALE)).EndInit();
            this.groupPanel_FLOW.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1_Detail1_UVSCALE)).EndInit();
            this.groupPanel_Blue.ResumeLayout(false);
            this.groupPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1_Detail2_UVSCALE)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel_Main;
        private DevComponents.DotNetBar.Controls.Slider slider_Main_Scale;
        private System.Windows.Forms.NumericUpDown numericUpDown_Main_Scale;
        private DevComponents.DotNetBar.Controls.Slider slider_Main_Min;
        private System.Windows.Forms.NumericUpDown numericUpDown_Main_Min;
        private DevComponents.DotNetBar.Controls.Slider slider_Main_Max;
        private System.Windows.Forms.NumericUpDown numericUpDown_Main_Max;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_Main_ENV;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_Main_Specular;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX3;
        private System.Windows.Forms.Button button_Main_Color0;
        private DevComponents.DotNetBar.LabelX labelX4;
        private System.Windows.Forms.Button button_Main_Color1;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_Detail0_Specular;
        private DevComponents.DotNetBar.Controls.Slider slider_Detail0_UVSCALE;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel_Green;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX6;
        private System.Windows.Forms.Button button_Detail0_COLOR;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_Detail0_Env;
        private DevComponents.DotNetBar.LabelX labelX8;
        private System.Windows.Forms.NumericUpDown numericUpDown_Detail0_UVSCALE;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_Detail0_COLORSCALE;
        private DevComponents.DotNetBar.LabelX labelX9;
        private System.Windows.Forms.Button button_Detail0_CLEAR;
        private System.Windows.Forms.Button button_Detail0_TEXTURE;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_FLOW_COLORSCALE;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel_FLOW;
        private System.Windows.Forms.Button button_FLOW_CLEAR;
        private System.Windows.Forms.Button button_FLOW_TEXTURE;
        private DevComponents.DotNetBar.LabelX labelX15;
        private DevComponents.DotNetBar.LabelX labelX16;
        private DevComponents.DotNetBar.LabelX labelX17;
        private System.Windows.Forms.Button button_FLOW_COLOR;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_FLOW_SPEEDX;
        private DevComponents.DotNetBar.LabelX labelX18;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_FLOW_UVSCALE;
        private DevComponents.DotNetBar.LabelX labelX19;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_FLOW_SPEEDY;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_Detail0_Texture;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_Flow_Texture;
        private System.Windows.Forms.Button button_Main_Color2;
        private DevComponents.DotNetBar.LabelX labelX25;
        private System.Windows.Forms.NumericUpDown numericUpDown1_Detail1_UVSCALE;
        private DevComponents.DotNetBar.Controls.Slider slider_Detail1_UVSCALE;
        private DevComponents.DotNetBar.LabelX labelX14;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_Detail1_Env;
        private DevComponents.DotNetBar.LabelX labelX13;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_Detail1_Specular;
        private System.Windows.Forms.Button button_Detail1_COLOR;
        private DevComponents.DotNetBar.LabelX labelX12;
        private DevComponents.DotNetBar.LabelX labelX11;
        private DevComponents.DotNetBar.LabelX labelX10;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_Detail1_COLORSCALE;
        private System.Windows.Forms.Button button_Detail1_TEXTURE;
        private System.Windows.Forms.Button button_Detail1_CLEAR;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_Detail1_Texture;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel_Blue;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_Detail2_Texture;
        private System.Windows.Forms.Button button_Detail2_CLEAR;
        private System.Windows.Forms.Button button_Detail2_TEXTURE;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_Detail2_COLORSCALE;
        private DevComponents.DotNetBar.LabelX labelX20;
        private DevComponents.DotNetBar.LabelX labelX21;
        private DevComponents.DotNetBar.LabelX labelX22;
        private System.Windows.Forms.Button button_Detail2_COLOR;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_Detail2_Specular;
        private DevComponents.DotNetBar.LabelX labelX23;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_Detail2_Env;
        private DevComponents.DotNetBar.LabelX labelX24;
        private DevComponents.DotNetBar.Controls.Slider slider_Detail2_UVSCALE;
        private System.Windows.Forms.NumericUpDown numericUpDown1_Detail2_UVSCALE;
    }
}
