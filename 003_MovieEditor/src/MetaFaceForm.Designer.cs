namespace MovieEditor
{
    partial class MetaFaceForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel_forExpandpanel = new System.Windows.Forms.Panel();
            this.expandablePanel_Eyeball = new DevComponents.DotNetBar.ExpandablePanel();
            this.checkBox_Eyeball_All = new System.Windows.Forms.CheckBox();
            this.checkBox27 = new System.Windows.Forms.CheckBox();
            this.expandablePanel_Eyelash = new DevComponents.DotNetBar.ExpandablePanel();
            this.checkBox_Eyelash_All = new System.Windows.Forms.CheckBox();
            this.checkBox24 = new System.Windows.Forms.CheckBox();
            this.checkBox25 = new System.Windows.Forms.CheckBox();
            this.expandablePanel_EyeBrow = new DevComponents.DotNetBar.ExpandablePanel();
            this.checkBox_Eyebrow_All = new System.Windows.Forms.CheckBox();
            this.checkBox20 = new System.Windows.Forms.CheckBox();
            this.checkBox21 = new System.Windows.Forms.CheckBox();
            this.checkBox22 = new System.Windows.Forms.CheckBox();
            this.checkBox23 = new System.Windows.Forms.CheckBox();
            this.expandablePanel_Nose = new DevComponents.DotNetBar.ExpandablePanel();
            this.checkBox_Nose_All = new System.Windows.Forms.CheckBox();
            this.checkBox15 = new System.Windows.Forms.CheckBox();
            this.checkBox16 = new System.Windows.Forms.CheckBox();
            this.checkBox17 = new System.Windows.Forms.CheckBox();
            this.checkBox18 = new System.Windows.Forms.CheckBox();
            this.checkBox19 = new System.Windows.Forms.CheckBox();
            this.expandablePanel_Eye = new DevComponents.DotNetBar.ExpandablePanel();
            this.checkBox_Eye_All = new System.Windows.Forms.CheckBox();
            this.checkBox14 = new System.Windows.Forms.CheckBox();
            this.checkBox13 = new System.Windows.Forms.CheckBox();
            this.checkBox12 = new System.Windows.Forms.CheckBox();
            this.checkBox11 = new System.Windows.Forms.CheckBox();
            this.checkBox10 = new System.Windows.Forms.CheckBox();
            this.expandablePanel_Mouse = new DevComponents.DotNetBar.ExpandablePanel();
            this.checkBox_Mouth_All = new System.Windows.Forms.CheckBox();
            this.checkBox9 = new System.Windows.Forms.CheckBox();
            this.checkBox8 = new System.Windows.Forms.CheckBox();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.expandablePanel_Face = new DevComponents.DotNetBar.ExpandablePanel();
            this.checkBox_Face_All = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox_PingGuoJI = new System.Windows.Forms.CheckBox();
            this.checkBox_Place_ETOU = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.checkBox_SelectAll = new System.Windows.Forms.CheckBox();
            this.tabControl_ParamClassify = new System.Windows.Forms.TabControl();
            this.groupBox_ETOU_T = new System.Windows.Forms.GroupBox();
            this.groupBox_ETOU_R = new System.Windows.Forms.GroupBox();
            this.groupBox_ETOU_S = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel_forExpandpanel.SuspendLayout();
            this.expandablePanel_Eyeball.SuspendLayout();
            this.expandablePanel_Eyelash.SuspendLayout();
            this.expandablePanel_EyeBrow.SuspendLayout();
            this.expandablePanel_Nose.SuspendLayout();
            this.expandablePanel_Eye.SuspendLayout();
            this.expandablePanel_Mouse.SuspendLayout();
            this.expandablePanel_Face.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.03888F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 85.96112F));
            this.tableLayoutPanel1.Controls.Add(this.panel_forExpandpanel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.button1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.button2, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.checkBox_SelectAll, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tabControl_ParamClassify, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(10);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.552352F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 88.21604F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.364975F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 47F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1389, 709);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel_forExpandpanel
            // 
            this.panel_forExpandpanel.AutoScroll = true;
            this.panel_forExpandpanel.Controls.Add(this.expandablePanel_Eyeball);
            this.panel_forExpandpanel.Controls.Add(this.expandablePanel_Eyelash);
            this.panel_forExpandpanel.Controls.Add(this.expandablePanel_EyeBrow);
            this.panel_forExpandpanel.Controls.Add(this.expandablePanel_Nose);
            this.panel_forExpandpanel.Controls.Add(this.expandablePanel_Eye);
            this.panel_forExpandpanel.Controls.Add(this.expandablePanel_Mouse);
            this.panel_forExpandpanel.Controls.Add(this.expandablePanel_Face);
            this.panel_forExpandpanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_forExpandpanel.Location = new System.Drawing.Point(3, 33);
            this.panel_forExpandpanel.Name = "panel_forExpandpanel";
            this.panel_forExpandpanel.Size = new System.Drawing.Size(188, 577);
            this.panel_forExpandpanel.TabIndex = 1;
            // 
            // expandablePanel_Eyeball
            // 
            this.expandablePanel_Eyeball.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.expandablePanel_Eyeball.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.expandablePanel_Eyeball.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanel_Eyeball.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanel_Eyeball.Controls.Add(this.checkBox_Eyeball_All);
            this.expandablePanel_Eyeball.Controls.Add(this.checkBox27);
            this.expandablePanel_Eyeball.DisabledBackColor = System.Drawing.Color.Empty;
            this.expandablePanel_Eyeball.Dock = System.Windows.Forms.DockStyle.Top;
            this.expandablePanel_Eyeball.HideControlsWhenCollapsed = true;
            this.expandablePanel_Eyeball.Location = new System.Drawing.Point(0, 931);
            this.expandablePanel_Eyeball.Name = "expandablePanel_Eyeball";
            this.expandablePanel_Eyeball.Size = new System.Drawing.Size(171, 77);
            this.expandablePanel_Eyeball.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel_Eyeball.Style.BackColor1.Color = System.Drawing.Color.FromArgb(60, 60, 60);
            this.expandablePanel_Eyeball.Style.BackColor2.Color = System.Drawing.Color.FromArgb(60, 60, 60);
            this.expandablePanel_Eyeball.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel_Eyeball.Style.BorderColor.Color = System.Drawing.Color.Gray;
            this.expandablePanel_Eyeball.Style.ForeColor.Color = System.Drawing.Color.Silver;
            this.expandablePanel_Eyeball.Style.GradientAngle = 90;
            this.expandablePanel_Eyeball.TabIndex = 32;
            this.expandablePanel_Eyeball.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel_Eyeball.TitleStyle.BackColor1.Color = System.Drawing.Color.WhiteSmoke;
            this.expandablePanel_Eyeball.TitleStyle.BackColor2.Color = System.Drawing.Color.WhiteSmoke;
            this.expandablePanel_Eyeball.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel_Eyeball.TitleStyle.BorderColor.Alpha = 0;
            this.expandablePanel_Eyeball.TitleStyle.BorderColor.Color = System.Drawing.Color.Gray;
            this.expandablePanel_Eyeball.TitleStyle.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.expandablePanel_Eyeball.TitleStyle.ForeColor.Color = System.Drawing.Color.Black;
            this.expandablePanel_Eyeball.TitleStyle.GradientAngle = 90;
            this.expandablePanel_Eyeball.TitleText = "眼球";
            // 
            // checkBox_Eyeball_All
            // 
            this.checkBox_Eyeball_All.AutoSize = true;
            this.checkBox_Eyeball_All.Location = new System.Drawing.Point(9, 38);
            this.checkBox_Eyeball_All.Name = "checkBox_Eyeball_All";
            this.checkBox_Eyeball_All.Size = new System.Drawing.Size(15, 14);
            this.checkBox_Eyeball_All.TabIndex = 17;
            this.checkBox_Eyeball_All.Tag = "EyeBall";
            this.checkBox_Eyeball_All.UseVisualStyleBackColor = true;
            this.checkBox_Eyeball_All.CheckedChanged += new System.EventHandler(this.checkBox_BoneType_CheckedChanged);
            // 
            // checkBox27
            // 
            this.checkBox27.AutoSize = true;
            this.checkBox27.BackColor = System.Drawing.Color.Transparent;
            this.checkBox27.ForeColor = System.Drawing.Color.Silver;
            this.checkBox27.Location = new System.Drawing.Point(10, 58);
            this.checkBox27.Name = "checkBox27";
            this.checkBox27.Size = new System.Drawing.Size(48, 16);
            this.checkBox27.TabIndex = 11;
            this.checkBox27.Tag = "YAN_QIU";
            this.checkBox27.Text = "眼球";
            this.checkBox27.UseVisualStyleBackColor = false;
            this.checkBox27.CheckStateChanged += new System.EventHandler(this.checkBox_PlaceParam_CheckedChanged);
            // 
            // expandablePanel_Eyelash
            // 
            this.expandablePanel_Eyelash.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.expandablePanel_Eyelash.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.expandablePanel_Eyelash.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanel_Eyelash.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanel_Eyelash.Controls.Add(this.checkBox_Eyelash_All);
            this.expandablePanel_Eyelash.Controls.Add(this.checkBox24);
            this.expandablePanel_Eyelash.Controls.Add(this.checkBox25);
            this.expandablePanel_Eyelash.DisabledBackColor = System.Drawing.Color.Empty;
            this.expandablePanel_Eyelash.Dock = System.Windows.Forms.DockStyle.Top;
            this.expandablePanel_Eyelash.HideControlsWhenCollapsed = true;
            this.expandablePanel_Eyelash.Location = new System.Drawing.Point(0, 829);
            this.expandablePanel_Eyelash.Name = "expandablePanel_Eyelash";
            this.expandablePanel_Eyelash.Size = new System.Drawing.Size(171, 102);
            this.expandablePanel_Eyelash.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel_Eyelash.Style.BackColor1.Color = System.Drawing.Color.FromArgb(60, 60, 60);
            this.expandablePanel_Eyelash.Style.BackColor2.Color = System.Drawing.Color.FromArgb(60, 60, 60);
            this.expandablePanel_Eyelash.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel_Eyelash.Style.BorderColor.Color = System.Drawing.Color.Gray;
            this.expandablePanel_Eyelash.Style.ForeColor.Color = System.Drawing.Color.Silver;
            this.expandablePanel_Eyelash.Style.GradientAngle = 90;
            this.expandablePanel_Eyelash.TabIndex = 28;
            this.expandablePanel_Eyelash.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel_Eyelash.TitleStyle.BackColor1.Color = System.Drawing.Color.WhiteSmoke;
            this.expandablePanel_Eyelash.TitleStyle.BackColor2.Color = System.Drawing.Color.WhiteSmoke;
            this.expandablePanel_Eyelash.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel_Eyelash.TitleStyle.BorderColor.Alpha = 0;
            this.expandablePanel_Eyelash.TitleStyle.BorderColor.Color = System.Drawing.Color.Gray;
            this.expandablePanel_Eyelash.TitleStyle.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.expandablePanel_Eyelash.TitleStyle.ForeColor.Color = System.Drawing.Color.Black;
            this.expandablePanel_Eyelash.TitleStyle.GradientAngle = 90;
            this.expandablePanel_Eyelash.TitleText = "睫毛";
            // 
            // checkBox_Eyelash_All
            // 
            this.checkBox_Eyelash_All.AutoSize = true;
            this.checkBox_Eyelash_All.Location = new System.Drawing.Point(9, 35);
            this.checkBox_Eyelash_All.Name = "checkBox_Eyelash_All";
            this.checkBox_Eyelash_All.Size = new System.Drawing.Size(15, 14);
            this.checkBox_Eyelash_All.TabIndex = 16;
            this.checkBox_Eyelash_All.Tag = "Eyelash";
            this.checkBox_Eyelash_All.UseVisualStyleBackColor = true;
            this.checkBox_Eyelash_All.CheckedChanged += new System.EventHandler(this.checkBox_BoneType_CheckedChanged);
            // 
            // checkBox24
            // 
            this.checkBox24.AutoSize = true;
            this.checkBox24.BackColor = System.Drawing.Color.Transparent;
            this.checkBox24.ForeColor = System.Drawing.Color.Silver;
            this.checkBox24.Location = new System.Drawing.Point(9, 78);
            this.checkBox24.Name = "checkBox24";
            this.checkBox24.Size = new System.Drawing.Size(60, 16);
            this.checkBox24.TabIndex = 12;
            this.checkBox24.Tag = "XIA_JIE_MAO";
            this.checkBox24.Text = "下睫毛";
            this.checkBox24.UseVisualStyleBackColor = false;
            this.checkBox24.CheckedChanged += new System.EventHandler(this.checkBox_PlaceParam_CheckedChanged);
            // 
            // checkBox25
            // 
            this.checkBox25.AutoSize = true;
            this.checkBox25.BackColor = System.Drawing.Color.Transparent;
            this.checkBox25.ForeColor = System.Drawing.Color.Silver;
            this.checkBox25.Location = new System.Drawing.Point(9, 55);
            this.checkBox25.Name = "checkBox25";
            this.checkBox25.Size = new System.Drawing.Size(60, 16);
            this.checkBox25.TabIndex = 11;
            this.checkBox25.Tag = "SHANG_JIE_MAO";
            this.checkBox25.Text = "上睫毛";
            this.checkBox25.UseVisualStyleBackColor = false;
            this.checkBox25.CheckedChanged += new System.EventHandler(this.checkBox_PlaceParam_CheckedChanged);
            // 
            // expandablePanel_EyeBrow
            // 
            this.expandablePanel_EyeBrow.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.expandablePanel_EyeBrow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.expandablePanel_EyeBrow.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanel_EyeBrow.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanel_EyeBrow.Controls.Add(this.checkBox_Eyebrow_All);
            this.expandablePanel_EyeBrow.Controls.Add(this.checkBox20);
            this.expandablePanel_EyeBrow.Controls.Add(this.checkBox21);
            this.expandablePanel_EyeBrow.Controls.Add(this.checkBox22);
            this.expandablePanel_EyeBrow.Controls.Add(this.checkBox23);
            this.expandablePanel_EyeBrow.DisabledBackColor = System.Drawing.Color.Empty;
            this.expandablePanel_EyeBrow.Dock = System.Windows.Forms.DockStyle.Top;
            this.expandablePanel_EyeBrow.HideControlsWhenCollapsed = true;
            this.expandablePanel_EyeBrow.Location = new System.Drawing.Point(0, 681);
            this.expandablePanel_EyeBrow.Name = "expandablePanel_EyeBrow";
            this.expandablePanel_EyeBrow.Size = new System.Drawing.Size(171, 148);
            this.expandablePanel_EyeBrow.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel_EyeBrow.Style.BackColor1.Color = System.Drawing.Color.FromArgb(60, 60, 60);
            this.expandablePanel_EyeBrow.Style.BackColor2.Color = System.Drawing.Color.FromArgb(60, 60, 60);
            this.expandablePanel_EyeBrow.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel_EyeBrow.Style.BorderColor.Color = System.Drawing.Color.Gray;
            this.expandablePanel_EyeBrow.Style.ForeColor.Color = System.Drawing.Color.Silver;
            this.expandablePanel_EyeBrow.Style.GradientAngle = 90;
            this.expandablePanel_EyeBrow.TabIndex = 24;
            this.expandablePanel_EyeBrow.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel_EyeBrow.TitleStyle.BackColor1.Color = System.Drawing.Color.WhiteSmoke;
            this.expandablePanel_EyeBrow.TitleStyle.BackColor2.Color = System.Drawing.Color.WhiteSmoke;
            this.expandablePanel_EyeBrow.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel_EyeBrow.TitleStyle.BorderColor.Alpha = 0;
            this.expandablePanel_EyeBrow.TitleStyle.BorderColor.Color = System.Drawing.Color.Gray;
            this.expandablePanel_EyeBrow.TitleStyle.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.expandablePanel_EyeBrow.TitleStyle.ForeColor.Color = System.Drawing.Color.Black;
            this.expandablePanel_EyeBrow.TitleStyle.GradientAngle = 90;
            this.expandablePanel_EyeBrow.TitleText = "眉毛";
            // 
            // checkBox_Eyebrow_All
            // 
            this.checkBox_Eyebrow_All.AutoSize = true;
            this.checkBox_Eyebrow_All.Location = new System.Drawing.Point(9, 37);
            this.checkBox_Eyebrow_All.Name = "checkBox_Eyebrow_All";
            this.checkBox_Eyebrow_All.Size = new System.Drawing.Size(15, 14);
            this.checkBox_Eyebrow_All.TabIndex = 15;
            this.checkBox_Eyebrow_All.Tag = "Brows";
            this.checkBox_Eyebrow_All.UseVisualStyleBackColor = true;
            this.checkBox_Eyebrow_All.CheckedChanged += new System.EventHandler(this.checkBox_BoneType_CheckedChanged);
            // 
            // checkBox20
            // 
            this.checkBox20.AutoSize = true;
            this.checkBox20.BackColor = System.Drawing.Color.Transparent;
            this.checkBox20.ForeColor = System.Drawing.Color.Silver;
            this.checkBox20.Location = new System.Drawing.Point(9, 126);
            this.checkBox20.Name = "checkBox20";
            this.checkBox20.Size = new System.Drawing.Size(48, 16);
            this.checkBox20.TabIndex = 11;
            this.checkBox20.Tag = "MEI_JIAN";
            this.checkBox20.Text = "眉间";
            this.checkBox20.UseVisualStyleBackColor = false;
            this.checkBox20.CheckedChanged += new System.EventHandler(this.checkBox_PlaceParam_CheckedChanged);
            // 
            // checkBox21
            // 
            this.checkBox21.AutoSize = true;
            this.checkBox21.BackColor = System.Drawing.Color.Transparent;
            this.checkBox21.ForeColor = System.Drawing.Color.Silver;
            this.checkBox21.Location = new System.Drawing.Point(9, 103);
            this.checkBox21.Name = "checkBox21";
            this.checkBox21.Size = new System.Drawing.Size(48, 16);
            this.checkBox21.TabIndex = 10;
            this.checkBox21.Tag = "MEI_WEI";
            this.checkBox21.Text = "眉尾";
            this.checkBox21.UseVisualStyleBackColor = false;
            this.checkBox21.CheckedChanged += new System.EventHandler(this.checkBox_PlaceParam_CheckedChanged);
            // 
            // checkBox22
            // 
            this.checkBox22.AutoSize = true;
            this.checkBox22.BackColor = System.Drawing.Color.Transparent;
            this.checkBox22.ForeColor = System.Drawing.Color.Silver;
            this.checkBox22.Location = new System.Drawing.Point(9, 80);
            this.checkBox22.Name = "checkBox22";
            this.checkBox22.Size = new System.Drawing.Size(48, 16);
            this.checkBox22.TabIndex = 9;
            this.checkBox22.Tag = "MEI_TOU";
            this.checkBox22.Text = "眉头";
            this.checkBox22.UseVisualStyleBackColor = false;
            this.checkBox22.CheckedChanged += new System.EventHandler(this.checkBox_PlaceParam_CheckedChanged);
            // 
            // checkBox23
            // 
            this.checkBox23.AutoSize = true;
            this.checkBox23.BackColor = System.Drawing.Color.Transparent;
            this.checkBox23.ForeColor = System.Drawing.Color.Silver;
            this.checkBox23.Location = new System.Drawing.Point(9, 57);
            this.checkBox23.Name = "checkBox23";
            this.checkBox23.Size = new System.Drawing.Size(72, 16);
            this.checkBox23.TabIndex = 8;
            this.checkBox23.Tag = "MEI_ZHENG_TI";
            this.checkBox23.Text = "眉毛整体";
            this.checkBox23.UseVisualStyleBackColor = false;
            this.checkBox23.CheckedChanged += new System.EventHandler(this.checkBox_PlaceParam_CheckedChanged);
            // 
            // expandablePanel_Nose
            // 
            this.expandablePanel_Nose.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.expandablePanel_Nose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.expandablePanel_Nose.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanel_Nose.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanel_Nose.Controls.Add(this.checkBox_Nose_All);
            this.expandablePanel_Nose.Controls.Add(this.checkBox15);
            this.expandablePanel_Nose.Controls.Add(this.checkBox16);
            this.expandablePanel_Nose.Controls.Add(this.checkBox17);
            this.expandablePanel_Nose.Controls.Add(this.checkBox18);
            this.expandablePanel_Nose.Controls.Add(this.checkBox19);
            this.expandablePanel_Nose.DisabledBackColor = System.Drawing.Color.Empty;
            this.expandablePanel_Nose.Dock = System.Windows.Forms.DockStyle.Top;
            this.expandablePanel_Nose.HideControlsWhenCollapsed = true;
            this.expandablePanel_Nose.Location = new System.Drawing.Point(0, 510);
            this.expandablePanel_Nose.Name = "expandablePanel_Nose";
            this.expandablePanel_Nose.Size = new System.Drawing.Size(171, 171);
            this.expandablePanel_Nose.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel_Nose.Style.BackColor1.Color = System.Drawing.Color.FromArgb(60, 60, 60);
            this.expandablePanel_Nose.Style.BackColor2.Color = System.Drawing.Color.FromArgb(60, 60, 60);
            this.expandablePanel_Nose.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel_Nose.Style.BorderColor.Color = System.Drawing.Color.Gray;
            this.expandablePanel_Nose.Style.ForeColor.Color = System.Drawing.Color.Silver;
            this.expandablePanel_Nose.Style.GradientAngle = 90;
            this.expandablePanel_Nose.TabIndex = 20;
            this.expandablePanel_Nose.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel_Nose.TitleStyle.BackColor1.Color = System.Drawing.Color.WhiteSmoke;
            this.expandablePanel_Nose.TitleStyle.BackColor2.Color = System.Drawing.Color.WhiteSmoke;
            this.expandablePanel_Nose.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel_Nose.TitleStyle.BorderColor.Alpha = 0;
            this.expandablePanel_Nose.TitleStyle.BorderColor.Color = System.Drawing.Color.Gray;
            this.expandablePanel_Nose.TitleStyle.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.expandablePanel_Nose.TitleStyle.ForeColor.Color = System.Drawing.Color.Black;
            this.expandablePanel_Nose.TitleStyle.GradientAngle = 90;
            this.expandablePanel_Nose.TitleText = "鼻子";
            // 
            // checkBox_Nose_All
            // 
            this.checkBox_Nose_All.AutoSize = true;
            this.checkBox_Nose_All.Location = new System.Drawing.Point(9, 36);
            this.checkBox_Nose_All.Name = "checkBox_Nose_All";
            this.checkBox_Nose_All.Size = new System.Drawing.Size(15, 14);
            this.checkBox_Nose_All.TabIndex = 14;
            this.checkBox_Nose_All.Tag = "Nose";
            this.checkBox_Nose_All.UseVisualStyleBackColor = true;
            this.checkBox_Nose_All.CheckedChanged += new System.EventHandler(this.checkBox_BoneType_CheckedChanged);
            // 
            // checkBox15
            // 
            this.checkBox15.AutoSize = true;
            this.checkBox15.BackColor = System.Drawing.Color.Transparent;
            this.checkBox15.ForeColor = System.Drawing.Color.Silver;
            this.checkBox15.Location = new System.Drawing.Point(9, 148);
            this.checkBox15.Name = "checkBox15";
            this.checkBox15.Size = new System.Drawing.Size(48, 16);
            this.checkBox15.TabIndex = 13;
            this.checkBox15.Tag = "BI_DI";
            this.checkBox15.Text = "鼻底";
            this.checkBox15.UseVisualStyleBackColor = false;
            this.checkBox15.CheckedChanged += new System.EventHandler(this.checkBox_PlaceParam_CheckedChanged);
            // 
            // checkBox16
            // 
            this.checkBox16.AutoSize = true;
            this.checkBox16.BackColor = System.Drawing.Color.Transparent;
            this.checkBox16.ForeColor = System.Drawing.Color.Silver;
            this.checkBox16.Location = new System.Drawing.Point(9, 125);
            this.checkBox16.Name = "checkBox16";
            this.checkBox16.Size = new System.Drawing.Size(48, 16);
            this.checkBox16.TabIndex = 12;
            this.checkBox16.Tag = "BI_LIANG";
            this.checkBox16.Text = "鼻梁";
            this.checkBox16.UseVisualStyleBackColor = false;
            this.checkBox16.CheckedChanged += new System.EventHandler(this.checkBox_PlaceParam_CheckedChanged);
            // 
            // checkBox17
            // 
            this.checkBox17.AutoSize = true;
            this.checkBox17.BackColor = System.Drawing.Color.Transparent;
            this.checkBox17.ForeColor = System.Drawing.Color.Silver;
            this.checkBox17.Location = new System.Drawing.Point(9, 102);
            this.checkBox17.Name = "checkBox17";
            this.checkBox17.Size = new System.Drawing.Size(48, 16);
            this.checkBox17.TabIndex = 11;
            this.checkBox17.Tag = "BI_YI";
            this.checkBox17.Text = "鼻翼";
            this.checkBox17.UseVisualStyleBackColor = false;
            this.checkBox17.CheckedChanged += new System.EventHandler(this.checkBox_PlaceParam_CheckedChanged);
            // 
            // checkBox18
            // 
            this.checkBox18.AutoSize = true;
            this.checkBox18.BackColor = System.Drawing.Color.Transparent;
            this.checkBox18.ForeColor = System.Drawing.Color.Silver;
            this.checkBox18.Location = new System.Drawing.Point(9, 79);
            this.checkBox18.Name = "checkBox18";
            this.checkBox18.Size = new System.Drawing.Size(48, 16);
            this.checkBox18.TabIndex = 10;
            this.checkBox18.Tag = "BI_TOU";
            this.checkBox18.Text = "鼻头";
            this.checkBox18.UseVisualStyleBackColor = false;
            this.checkBox18.CheckedChanged += new System.EventHandler(this.checkBox_PlaceParam_CheckedChanged);
            // 
            // checkBox19
            // 
            this.checkBox19.AutoSize = true;
            this.checkBox19.BackColor = System.Drawing.Color.Transparent;
            this.checkBox19.ForeColor = System.Drawing.Color.Silver;
            this.checkBox19.Location = new System.Drawing.Point(9, 56);
            this.checkBox19.Name = "checkBox19";
            this.checkBox19.Size = new System.Drawing.Size(72, 16);
            this.checkBox19.TabIndex = 9;
            this.checkBox19.Tag = "BI_ZHENG_TI";
            this.checkBox19.Text = "鼻子整体";
            this.checkBox19.UseVisualStyleBackColor = false;
            this.checkBox19.CheckedChanged += new System.EventHandler(this.checkBox_PlaceParam_CheckedChanged);
            // 
            // expandablePanel_Eye
            // 
            this.expandablePanel_Eye.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.expandablePanel_Eye.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.expandablePanel_Eye.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanel_Eye.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanel_Eye.Controls.Add(this.checkBox_Eye_All);
            this.expandablePanel_Eye.Controls.Add(this.checkBox14);
            this.expandablePanel_Eye.Controls.Add(this.checkBox13);
            this.expandablePanel_Eye.Controls.Add(this.checkBox12);
            this.expandablePanel_Eye.Controls.Add(this.checkBox11);
            this.expandablePanel_Eye.Controls.Add(this.checkBox10);
            this.expandablePanel_Eye.DisabledBackColor = System.Drawing.Color.Empty;
            this.expandablePanel_Eye.Dock = System.Windows.Forms.DockStyle.Top;
            this.expandablePanel_Eye.HideControlsWhenCollapsed = true;
            this.expandablePanel_Eye.Location = new System.Drawing.Point(0, 329);
            this.expandablePanel_Eye.Name = "expandablePanel_Eye";
            this.expandablePanel_Eye.Size = new System.Drawing.Size(171, 181);
            this.expandablePanel_Eye.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel_Eye.Style.BackColor1.Color = System.Drawing.Color.FromArgb(60, 60, 60);
            this.expandablePanel_Eye.Style.BackColor2.Color = System.Drawing.Color.FromArgb(60, 60, 60);
            this.expandablePanel_Eye.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel_Eye.Style.BorderColor.Color = System.Drawing.Color.Gray;
            this.expandablePanel_Eye.Style.ForeColor.Color = System.Drawing.Color.Silver;
            this.expandablePanel_Eye.Style.GradientAngle = 90;
            this.expandablePanel_Eye.TabIndex = 16;
            this.expandablePanel_Eye.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel_Eye.TitleStyle.BackColor1.Color = System.Drawing.Color.WhiteSmoke;
            this.expandablePanel_Eye.TitleStyle.BackColor2.Color = System.Drawing.Color.WhiteSmoke;
            this.expandablePanel_Eye.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel_Eye.TitleStyle.BorderColor.Alpha = 0;
            this.expandablePanel_Eye.TitleStyle.BorderColor.Color = System.Drawing.Color.Gray;
            this.expandablePanel_Eye.TitleStyle.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.expandablePanel_Eye.TitleStyle.ForeColor.Color = System.Drawing.Color.Black;
            this.expandablePanel_Eye.TitleStyle.GradientAngle = 90;
            this.expandablePanel_Eye.TitleText = "眼部";
            // 
            // checkBox_Eye_All
            // 
            this.checkBox_Eye_All.AutoSize = true;
            this.checkBox_Eye_All.Location = new System.Drawing.Point(9, 37);
            this.checkBox_Eye_All.Name = "checkBox_Eye_All";
            this.checkBox_Eye_All.Size = new System.Drawing.Size(15, 14);
            this.checkBox_Eye_All.TabIndex = 12;
            this.checkBox_Eye_All.Tag = "Eye";
            this.checkBox_Eye_All.UseVisualStyleBackColor = true;
            this.checkBox_Eye_All.CheckedChanged += new System.EventHandler(this.checkBox_BoneType_CheckedChanged);
            // 
            // checkBox14
            // 
            this.checkBox14.AutoSize = true;
            this.checkBox14.BackColor = System.Drawing.Color.Transparent;
            this.checkBox14.ForeColor = System.Drawing.Color.Silver;
            this.checkBox14.Location = new System.Drawing.Point(9, 149);
            this.checkBox14.Name = "checkBox14";
            this.checkBox14.Size = new System.Drawing.Size(60, 16);
            this.checkBox14.TabIndex = 8;
            this.checkBox14.Tag = "WAI_YAN_JIAO";
            this.checkBox14.Text = "外眼角";
            this.checkBox14.UseVisualStyleBackColor = false;
            this.checkBox14.CheckedChanged += new System.EventHandler(this.checkBox_PlaceParam_CheckedChanged);
            // 
            // checkBox13
            // 
            this.checkBox13.AutoSize = true;
            this.checkBox13.BackColor = System.Drawing.Color.Transparent;
            this.checkBox13.ForeColor = System.Drawing.Color.Silver;
            this.checkBox13.Location = new System.Drawing.Point(9, 126);
            this.checkBox13.Name = "checkBox13";
            this.checkBox13.Size = new System.Drawing.Size(60, 16);
            this.checkBox13.TabIndex = 7;
            this.checkBox13.Tag = "NEI_YAN_JIAO";
            this.checkBox13.Text = "内眼角";
            this.checkBox13.UseVisualStyleBackColor = false;
            this.checkBox13.CheckedChanged += new System.EventHandler(this.checkBox_PlaceParam_CheckedChanged);
            // 
            // checkBox12
            // 
            this.checkBox12.AutoSize = true;
            this.checkBox12.BackColor = System.Drawing.Color.Transparent;
            this.checkBox12.ForeColor = System.Drawing.Color.Silver;
            this.checkBox12.Location = new System.Drawing.Point(9, 103);
            this.checkBox12.Name = "checkBox12";
            this.checkBox12.Size = new System.Drawing.Size(60, 16);
            this.checkBox12.TabIndex = 6;
            this.checkBox12.Tag = "XIA_YAN_PI";
            this.checkBox12.Text = "下眼皮";
            this.checkBox12.UseVisualStyleBackColor = false;
            this.checkBox12.CheckedChanged += new System.EventHandler(this.checkBox_PlaceParam_CheckedChanged);
            // 
            // checkBox11
            // 
            this.checkBox11.AutoSize = true;
            this.checkBox11.BackColor = System.Drawing.Color.Transparent;
            this.checkBox11.ForeColor = System.Drawing.Color.Silver;
            this.checkBox11.Location = new System.Drawing.Point(9, 80);
            this.checkBox11.Name = "checkBox11";
            this.checkBox11.Size = new System.Drawing.Size(60, 16);
            this.checkBox11.TabIndex = 5;
            this.checkBox11.Tag = "SHANG_YAN_PI";
            this.checkBox11.Text = "上眼皮";
            this.checkBox11.UseVisualStyleBackColor = false;
            this.checkBox11.CheckedChanged += new System.EventHandler(this.checkBox_PlaceParam_CheckedChanged);
            // 
            // checkBox10
            // 
            this.checkBox10.AutoSize = true;
            this.checkBox10.BackColor = System.Drawing.Color.Transparent;
            this.checkBox10.ForeColor = System.Drawing.Color.Silver;
            this.checkBox10.Location = new System.Drawing.Point(9, 57);
            this.checkBox10.Name = "checkBox10";
            this.checkBox10.Size = new System.Drawing.Size(72, 16);
            this.checkBox10.TabIndex = 4;
            this.checkBox10.Tag = "YAN_ZHENG_TI";
            this.checkBox10.Text = "眼睛整体";
            this.checkBox10.UseVisualStyleBackColor = false;
            this.checkBox10.CheckedChanged += new System.EventHandler(this.checkBox_PlaceParam_CheckedChanged);
            // 
            // expandablePanel_Mouse
            // 
            this.expandablePanel_Mouse.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.expandablePanel_Mouse.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.expandablePanel_Mouse.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanel_Mouse.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanel_Mouse.Controls.Add(this.checkBox_Mouth_All);
            this.expandablePanel_Mouse.Controls.Add(this.checkBox9);
            this.expandablePanel_Mouse.Controls.Add(this.checkBox8);
            this.expandablePanel_Mouse.Controls.Add(this.checkBox7);
            this.expandablePanel_Mouse.Controls.Add(this.checkBox6);
            this.expandablePanel_Mouse.DisabledBackColor = System.Drawing.Color.Empty;
            this.expandablePanel_Mouse.Dock = System.Windows.Forms.DockStyle.Top;
            this.expandablePanel_Mouse.HideControlsWhenCollapsed = true;
            this.expandablePanel_Mouse.Location = new System.Drawing.Point(0, 187);
            this.expandablePanel_Mouse.Name = "expandablePanel_Mouse";
            this.expandablePanel_Mouse.Size = new System.Drawing.Size(171, 142);
            this.expandablePanel_Mouse.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel_Mouse.Style.BackColor1.Color = System.Drawing.Color.FromArgb(60, 60, 60);
            this.expandablePanel_Mouse.Style.BackColor2.Color = System.Drawing.Color.FromArgb(60, 60, 60);
            this.expandablePanel_Mouse.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel_Mouse.Style.BorderColor.Color = System.Drawing.Color.Gray;
            this.expandablePanel_Mouse.Style.ForeColor.Color = System.Drawing.Color.Silver;
            this.expandablePanel_Mouse.Style.GradientAngle = 90;
            this.expandablePanel_Mouse.TabIndex = 12;
            this.expandablePanel_Mouse.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel_Mouse.TitleStyle.BackColor1.Color = System.Drawing.Color.WhiteSmoke;
            this.expandablePanel_Mouse.TitleStyle.BackColor2.Color = System.Drawing.Color.WhiteSmoke;
            this.expandablePanel_Mouse.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel_Mouse.TitleStyle.BorderColor.Color = System.Drawing.Color.Gray;
            this.expandablePanel_Mouse.TitleStyle.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.expandablePanel_Mouse.TitleStyle.ForeColor.Color = System.Drawing.Color.Black;
            this.expandablePanel_Mouse.TitleStyle.GradientAngle = 90;
            this.expandablePanel_Mouse.TitleText = "嘴部";
            // 
            // checkBox_Mouth_All
            // 
            this.checkBox_Mouth_All.AutoSize = true;
            this.checkBox_Mouth_All.Location = new System.Drawing.Point(10, 33);
            this.checkBox_Mouth_All.Name = "checkBox_Mouth_All";
            this.checkBox_Mouth_All.Size = new System.Drawing.Size(15, 14);
            this.checkBox_Mouth_All.TabIndex = 11;
            this.checkBox_Mouth_All.Tag = "Mouth";
            this.checkBox_Mouth_All.UseVisualStyleBackColor = true;
            this.checkBox_Mouth_All.CheckedChanged += new System.EventHandler(this.checkBox_BoneType_CheckedChanged);
            // 
            // checkBox9
            // 
            this.checkBox9.AutoSize = true;
            this.checkBox9.BackColor = System.Drawing.Color.Transparent;
            this.checkBox9.ForeColor = System.Drawing.Color.Silver;
            this.checkBox9.Location = new System.Drawing.Point(10, 122);
            this.checkBox9.Name = "checkBox9";
            this.checkBox9.Size = new System.Drawing.Size(48, 16);
            this.checkBox9.TabIndex = 7;
            this.checkBox9.Tag = "XIA_CHUN";
            this.checkBox9.Text = "下唇";
            this.checkBox9.UseVisualStyleBackColor = false;
            this.checkBox9.CheckedChanged += new System.EventHandler(this.checkBox_PlaceParam_CheckedChanged);
            // 
            // checkBox8
            // 
            this.checkBox8.AutoSize = true;
            this.checkBox8.BackColor = System.Drawing.Color.Transparent;
            this.checkBox8.ForeColor = System.Drawing.Color.Silver;
            this.checkBox8.Location = new System.Drawing.Point(10, 99);
            this.checkBox8.Name = "checkBox8";
            this.checkBox8.Size = new System.Drawing.Size(48, 16);
            this.checkBox8.TabIndex = 6;
            this.checkBox8.Tag = "SHANG_CHUN";
            this.checkBox8.Text = "上唇";
            this.checkBox8.UseVisualStyleBackColor = false;
            this.checkBox8.CheckedChanged += new System.EventHandler(this.checkBox_PlaceParam_CheckedChanged);
            // 
            // checkBox7
            // 
            this.checkBox7.AutoSize = true;
            this.checkBox7.BackColor = System.Drawing.Color.Transparent;
            this.checkBox7.ForeColor = System.Drawing.Color.Silver;
            this.checkBox7.Location = new System.Drawing.Point(10, 76);
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.Size = new System.Drawing.Size(48, 16);
            this.checkBox7.TabIndex = 5;
            this.checkBox7.Tag = "ZUI_JIAO";
            this.checkBox7.Text = "嘴角";
            this.checkBox7.UseVisualStyleBackColor = false;
            this.checkBox7.CheckedChanged += new System.EventHandler(this.checkBox_PlaceParam_CheckedChanged);
            // 
            // checkBox6
            // 
            this.checkBox6.AutoSize = true;
            this.checkBox6.BackColor = System.Drawing.Color.Transparent;
            this.checkBox6.ForeColor = System.Drawing.Color.Silver;
            this.checkBox6.Location = new System.Drawing.Point(10, 53);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Size = new System.Drawing.Size(60, 16);
            this.checkBox6.TabIndex = 4;
            this.checkBox6.Tag = "ZUI_ZHENG_TI";
            this.checkBox6.Text = "嘴整体";
            this.checkBox6.UseVisualStyleBackColor = false;
            this.checkBox6.CheckedChanged += new System.EventHandler(this.checkBox_PlaceParam_CheckedChanged);
            // 
            // expandablePanel_Face
            // 
            this.expandablePanel_Face.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.expandablePanel_Face.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.expandablePanel_Face.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanel_Face.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.expandablePanel_Face.Controls.Add(this.checkBox_Face_All);
            this.expandablePanel_Face.Controls.Add(this.checkBox5);
            this.expandablePanel_Face.Controls.Add(this.checkBox4);
            this.expandablePanel_Face.Controls.Add(this.checkBox3);
            this.expandablePanel_Face.Controls.Add(this.checkBox2);
            this.expandablePanel_Face.Controls.Add(this.checkBox_PingGuoJI);
            this.expandablePanel_Face.Controls.Add(this.checkBox_Place_ETOU);
            this.expandablePanel_Face.DisabledBackColor = System.Drawing.Color.Empty;
            this.expandablePanel_Face.Dock = System.Windows.Forms.DockStyle.Top;
            this.expandablePanel_Face.HideControlsWhenCollapsed = true;
            this.expandablePanel_Face.Location = new System.Drawing.Point(0, 0);
            this.expandablePanel_Face.Name = "expandablePanel_Face";
            this.expandablePanel_Face.Size = new System.Drawing.Size(171, 187);
            this.expandablePanel_Face.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel_Face.Style.BackColor1.Color = System.Drawing.Color.FromArgb(60, 60, 60);
            this.expandablePanel_Face.Style.BackColor2.Color = System.Drawing.Color.FromArgb(60, 60, 60);
            this.expandablePanel_Face.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel_Face.Style.BorderColor.Color = System.Drawing.Color.Gray;
            this.expandablePanel_Face.Style.ForeColor.Color = System.Drawing.Color.Silver;
            this.expandablePanel_Face.Style.GradientAngle = 90;
            this.expandablePanel_Face.TabIndex = 8;
            this.expandablePanel_Face.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel_Face.TitleStyle.BackColor1.Color = System.Drawing.Color.WhiteSmoke;
            this.expandablePanel_Face.TitleStyle.BackColor2.Color = System.Drawing.Color.WhiteSmoke;
            this.expandablePanel_Face.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel_Face.TitleStyle.BorderColor.Alpha = 0;
            this.expandablePanel_Face.TitleStyle.BorderColor.Color = System.Drawing.Color.Gray;
            this.expandablePanel_Face.TitleStyle.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.expandablePanel_Face.TitleStyle.ForeColor.Color = System.Drawing.Color.Black;
            this.expandablePanel_Face.TitleStyle.GradientAngle = 90;
            this.expandablePanel_Face.TitleText = "脸部";
            // 
            // checkBox_Face_All
            // 
            this.checkBox_Face_All.AutoSize = true;
            this.checkBox_Face_All.Location = new System.Drawing.Point(9, 34);
            this.checkBox_Face_All.Name = "checkBox_Face_All";
            this.checkBox_Face_All.Size = new System.Drawing.Size(15, 14);
            this.checkBox_Face_All.TabIndex = 10;
            this.checkBox_Face_All.Tag = "Face";
            this.checkBox_Face_All.UseVisualStyleBackColor = true;
            this.checkBox_Face_All.CheckedChanged += new System.EventHandler(this.checkBox_BoneType_CheckedChanged);
            // 
            // checkBox5
            // 
            this.checkBox5.AutoSize = true;
            this.checkBox5.BackColor = System.Drawing.Color.Transparent;
            this.checkBox5.ForeColor = System.Drawing.Color.Silver;
            this.checkBox5.Location = new System.Drawing.Point(10, 167);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(48, 16);
            this.checkBox5.TabIndex = 9;
            this.checkBox5.Tag = "XIA_HE";
            this.checkBox5.Text = "下颌";
            this.checkBox5.UseVisualStyleBackColor = false;
            this.checkBox5.CheckedChanged += new System.EventHandler(this.checkBox_PlaceParam_CheckedChanged);
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.BackColor = System.Drawing.Color.Transparent;
            this.checkBox4.ForeColor = System.Drawing.Color.Silver;
            this.checkBox4.Location = new System.Drawing.Point(10, 145);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(48, 16);
            this.checkBox4.TabIndex = 8;
            this.checkBox4.Tag = "LIAN_JIA";
            this.checkBox4.Text = "脸颊";
            this.checkBox4.UseVisualStyleBackColor = false;
            this.checkBox4.CheckedChanged += new System.EventHandler(this.checkBox_PlaceParam_CheckedChanged);
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.BackColor = System.Drawing.Color.Transparent;
            this.checkBox3.ForeColor = System.Drawing.Color.Silver;
            this.checkBox3.Location = new System.Drawing.Point(10, 123);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(48, 16);
            this.checkBox3.TabIndex = 7;
            this.checkBox3.Tag = "QUAN_GU";
            this.checkBox3.Text = "颧骨";
            this.checkBox3.UseVisualStyleBackColor = false;
            this.checkBox3.CheckedChanged += new System.EventHandler(this.checkBox_PlaceParam_CheckedChanged);
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.BackColor = System.Drawing.Color.Transparent;
            this.checkBox2.ForeColor = System.Drawing.Color.Silver;
            this.checkBox2.Location = new System.Drawing.Point(10, 100);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(48, 16);
            this.checkBox2.TabIndex = 6;
            this.checkBox2.Tag = "XIA_BA";
            this.checkBox2.Text = "下巴";
            this.checkBox2.UseVisualStyleBackColor = false;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox_PlaceParam_CheckedChanged);
            // 
            // checkBox_PingGuoJI
            // 
            this.checkBox_PingGuoJI.AutoSize = true;
            this.checkBox_PingGuoJI.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_PingGuoJI.ForeColor = System.Drawing.Color.Silver;
            this.checkBox_PingGuoJI.Location = new System.Drawing.Point(10, 77);
            this.checkBox_PingGuoJI.Name = "checkBox_PingGuoJI";
            this.checkBox_PingGuoJI.Size = new System.Drawing.Size(60, 16);
            this.checkBox_PingGuoJI.TabIndex = 5;
            this.checkBox_PingGuoJI.Tag = "PING_GUO_JI";
            this.checkBox_PingGuoJI.Text = "苹果肌";
            this.checkBox_PingGuoJI.UseVisualStyleBackColor = false;
            this.checkBox_PingGuoJI.CheckedChanged += new System.EventHandler(this.checkBox_PlaceParam_CheckedChanged);
            // 
            // checkBox_Place_ETOU
            // 
            this.checkBox_Place_ETOU.AutoSize = true;
            this.checkBox_Place_ETOU.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_Place_ETOU.ForeColor = System.Drawing.Color.Silver;
            this.checkBox_Place_ETOU.Location = new System.Drawing.Point(10, 54);
            this.checkBox_Place_ETOU.Name = "checkBox_Place_ETOU";
            this.checkBox_Place_ETOU.Size = new System.Drawing.Size(48, 16);
            this.checkBox_Place_ETOU.TabIndex = 4;
            this.checkBox_Place_ETOU.Tag = "E_TOU";
            this.checkBox_Place_ETOU.Text = "额头";
            this.checkBox_Place_ETOU.UseVisualStyleBackColor = false;
            this.checkBox_Place_ETOU.CheckedChanged += new System.EventHandler(this.checkBox_PlaceParam_CheckedChanged);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(35, 625);
            this.button1.Margin = new System.Windows.Forms.Padding(35, 12, 3, 3);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = "选有关键帧";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(35, 674);
            this.button2.Margin = new System.Windows.Forms.Padding(35, 13, 3, 3);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 3;
            this.button2.Text = "只选当前";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // checkBox_SelectAll
            // 
            this.checkBox_SelectAll.AutoSize = true;
            this.checkBox_SelectAll.ForeColor = System.Drawing.Color.Silver;
            this.checkBox_SelectAll.Location = new System.Drawing.Point(30, 8);
            this.checkBox_SelectAll.Margin = new System.Windows.Forms.Padding(30, 8, 3, 3);
            this.checkBox_SelectAll.Name = "checkBox_SelectAll";
            this.checkBox_SelectAll.Size = new System.Drawing.Size(48, 16);
            this.checkBox_SelectAll.TabIndex = 4;
            this.checkBox_SelectAll.Text = "全选";
            this.checkBox_SelectAll.UseVisualStyleBackColor = true;
            this.checkBox_SelectAll.CheckedChanged += new System.EventHandler(this.checkBox_SelectAll_CheckedChanged);
            // 
            // tabControl_ParamClassify
            // 
            this.tabControl_ParamClassify.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_ParamClassify.ItemSize = new System.Drawing.Size(80, 23);
            this.tabControl_ParamClassify.Location = new System.Drawing.Point(197, 3);
            this.tabControl_ParamClassify.Name = "tabControl_ParamClassify";
            this.tableLayoutPanel1.SetRowSpan(this.tabControl_ParamClassify, 4);
            this.tabControl_ParamClassify.SelectedIndex = 0;
            this.tabControl_ParamClassify.Size = new System.Drawing.Size(1189, 703);
            this.tabControl_ParamClassify.TabIndex = 5;
            // 
            // groupBox_ETOU_T
            // 
            this.groupBox_ETOU_T.ForeColor = System.Drawing.Color.Silver;
            this.groupBox_ETOU_T.Location = new System.Drawing.Point(6, 20);
            this.groupBox_ETOU_T.Name = "groupBox_ETOU_T";
            this.groupBox_ETOU_T.Size = new System.Drawing.Size(300, 125);
            this.groupBox_ETOU_T.TabIndex = 5;
            this.groupBox_ETOU_T.TabStop = false;
            // 
            // groupBox_ETOU_R
            // 
            this.groupBox_ETOU_R.ForeColor = System.Drawing.Color.Silver;
            this.groupBox_ETOU_R.Location = new System.Drawing.Point(6, 151);
            this.groupBox_ETOU_R.Name = "groupBox_ETOU_R";
            this.groupBox_ETOU_R.Size = new System.Drawing.Size(300, 130);
            this.groupBox_ETOU_R.TabIndex = 5;
            this.groupBox_ETOU_R.TabStop = false;
            // 
            // groupBox_ETOU_S
            // 
            this.groupBox_ETOU_S.ForeColor = System.Drawing.Color.Silver;
            this.groupBox_ETOU_S.Location = new System.Drawing.Point(6, 288);
            this.groupBox_ETOU_S.Name = "groupBox_ETOU_S";
            this.groupBox_ETOU_S.Size = new System.Drawing.Size(302, 131);
            this.groupBox_ETOU_S.TabIndex = 6;
            this.groupBox_ETOU_S.TabStop = false;
            // 
            // MetaFaceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.ClientSize = new System.Drawing.Size(1389, 709);
            this.Controls.Add(this.tableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Name = "MetaFaceForm";
            this.ShowIcon = false;
            this.Text = "MetaFaceForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MetaFaceForm_FormClosing);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel_forExpandpanel.ResumeLayout(false);
            this.expandablePanel_Eyeball.ResumeLayout(false);
            this.expandablePanel_Eyeball.PerformLayout();
            this.expandablePanel_Eyelash.ResumeLayout(false);
            this.expandablePanel_Eyelash.PerformLayout();
            this.expandablePanel_EyeBrow.ResumeLayout(false);
            this.expandablePanel_EyeBrow.PerformLayout();
            this.expandablePanel_Nose.ResumeLayout(false);
            this.expandablePanel_Nose.PerformLayout();
            this.expandablePanel_Eye.ResumeLayout(false);
            this.expandablePanel_Eye.PerformLayout();
            this.expandablePanel_Mouse.ResumeLayout(false);
            this.expandablePanel_Mouse.PerformLayout();
            this.expandablePanel_Face.ResumeLayout(false);
            this.expandablePanel_Face.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel_forExpandpanel;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel_Eyeball;
        private System.Windows.Forms.CheckBox checkBox27;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel_Eyelash;
        private System.Windows.Forms.CheckBox checkBox24;
        private System.Windows.Forms.CheckBox checkBox25;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel_EyeBrow;
        private System.Windows.Forms.CheckBox checkBox20;
        private System.Windows.Forms.CheckBox checkBox21;
        private System.Windows.Forms.CheckBox checkBox22;
        private System.Windows.Forms.CheckBox checkBox23;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel_Nose;
        private System.Windows.Forms.CheckBox checkBox15;
        private System.Windows.Forms.CheckBox checkBox16;
        private System.Windows.Forms.CheckBox checkBox17;
        private System.Windows.Forms.CheckBox checkBox18;
        private System.Windows.Forms.CheckBox checkBox19;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel_Eye;
        private System.Windows.Forms.CheckBox checkBox14;
        private System.Windows.Forms.CheckBox checkBox13;
        private System.Windows.Forms.CheckBox checkBox12;
        private System.Windows.Forms.CheckBox checkBox11;
        private System.Windows.Forms.CheckBox checkBox10;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel_Mouse;
        private System.Windows.Forms.CheckBox checkBox9;
        private System.Windows.Forms.CheckBox checkBox8;
        private System.Windows.Forms.CheckBox checkBox7;
        private System.Windows.Forms.CheckBox checkBox6;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel_Face;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox_PingGuoJI;
        private System.Windows.Forms.CheckBox checkBox_Place_ETOU;
        private System.Windows.Forms.CheckBox checkBox_SelectAll;
        private System.Windows.Forms.CheckBox checkBox_Eyeball_All;
        private System.Windows.Forms.CheckBox checkBox_Eyelash_All;
        private System.Windows.Forms.CheckBox checkBox_Eyebrow_All;
        private System.Windows.Forms.CheckBox checkBox_Nose_All;
        private System.Windows.Forms.CheckBox checkBox_Eye_All;
        private System.Windows.Forms.CheckBox checkBox_Mouth_All;
        private System.Windows.Forms.CheckBox checkBox_Face_All;
        private System.Windows.Forms.GroupBox groupBox_ETOU_T;
        private System.Windows.Forms.GroupBox groupBox_ETOU_R;
        private System.Windows.Forms.GroupBox groupBox_ETOU_S;
        private System.Windows.Forms.TabControl tabControl_ParamClassify;
    }
}
