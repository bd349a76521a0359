namespace MovieEditor
{
    partial class CreateActionBind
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateActionBind));
            this.labelX_TargetName = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX_BindName = new DevComponents.DotNetBar.LabelX();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.buttonSelect = new DevComponents.DotNetBar.ButtonX();
            this.textBoxSelectName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.radioButton_Bone = new System.Windows.Forms.RadioButton();
            this.radioButtonNone = new System.Windows.Forms.RadioButton();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.radioButton_Socket = new System.Windows.Forms.RadioButton();
            this.buttonX1 = new System.Windows.Forms.Button();
            this.button_SelectResourceForBind = new System.Windows.Forms.Button();
            this.button_SelectObjForBind = new System.Windows.Forms.Button();
            this.groupPanel1.SuspendLayout();
            this.groupPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelX_TargetName
            // 
            this.labelX_TargetName.ForeColor = System.Drawing.Color.Silver;
            this.labelX_TargetName.Location = new System.Drawing.Point(89, 121);
            this.labelX_TargetName.Name = "labelX_TargetName";
            this.labelX_TargetName.Size = new System.Drawing.Size(136, 16);
            this.labelX_TargetName.TabIndex = 1;
            this.labelX_TargetName.Text = "No Object";
            // 
            // labelX2
            // 
            this.labelX2.ForeColor = System.Drawing.Color.Silver;
            this.labelX2.Location = new System.Drawing.Point(17, 120);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(61, 16);
            this.labelX2.TabIndex = 2;
            this.labelX2.Text = "绑定源：";
            // 
            // labelX3
            // 
            this.labelX3.ForeColor = System.Drawing.Color.Silver;
            this.labelX3.Location = new System.Drawing.Point(17, 149);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(70, 16);
            this.labelX3.TabIndex = 3;
            this.labelX3.Text = "绑定对象：";
            // 
            // labelX_BindName
            // 
            this.labelX_BindName.ForeColor = System.Drawing.Color.Silver;
            this.labelX_BindName.Location = new System.Drawing.Point(89, 149);
            this.labelX_BindName.Name = "labelX_BindName";
            this.labelX_BindName.Size = new System.Drawing.Size(136, 16);
            this.labelX_BindName.TabIndex = 4;
            this.labelX_BindName.Text = "No Object";
            // 
            // groupPanel1
            // 
            this.groupPanel1.BackColor = System.Drawing.Color.Transparent;
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.groupPanel2);
            this.groupPanel1.Controls.Add(this.buttonX1);
            this.groupPanel1.Controls.Add(this.button_SelectResourceForBind);
            this.groupPanel1.Controls.Add(this.button_SelectObjForBind);
            this.groupPanel1.Controls.Add(this.labelX2);
            this.groupPanel1.Controls.Add(this.labelX_BindName);
            this.groupPanel1.Controls.Add(this.labelX_TargetName);
            this.groupPanel1.Controls.Add(this.labelX3);
            this.groupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupPanel1.Location = new System.Drawing.Point(0, 0);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(247, 282);
            this.groupPanel1.Style.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.groupPanel1.Style.BackColor2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColor = System.Drawing.Color.FromArgb(22, 22, 22);
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel1.Style.TextColor = System.Drawing.Color.Silver;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.TabIndex = 5;
            // 
            // groupPanel2
            // 
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.buttonSelect);
            this.groupPanel2.Controls.Add(this.textBoxSelectName);
            this.groupPanel2.Controls.Add(this.radioButton_Bone);
            this.groupPanel2.Controls.Add(this.radioButtonNone);
            this.groupPanel2.Controls.Add(this.labelX5);
            this.groupPanel2.Controls.Add(this.radioButton_Socket);
            this.groupPanel2.Location = new System.Drawing.Point(3, 3);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.groupPanel2.Size = new System.Drawing.Size(241, 102);
            this.groupPanel2.Style.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.groupPanel2.Style.BackColor2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.groupPanel2.Style.BackColorGradientAngle = 90;
            this.groupPanel2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderBottomWidth = 1;
            this.groupPanel2.Style.BorderColor = System.Drawing.Color.Gray;
            this.groupPanel2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderLeftWidth = 1;
            this.groupPanel2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderRightWidth = 1;
            this.groupPanel2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderTopWidth = 1;
            this.groupPanel2.Style.CornerDiameter = 4;
            this.groupPanel2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel2.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel2.Style.TextColor = System.Drawing.Color.Silver;
            this.groupPanel2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel2.TabIndex = 52;
            this.groupPanel2.Text = "绑定类型";
            // 
            // buttonSelect
            // 
            this.buttonSelect.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonSelect.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.buttonSelect.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonSelect.Location = new System.Drawing.Point(192, 42);
            this.buttonSelect.Name = "buttonSelect";
            this.buttonSelect.Size = new System.Drawing.Size(27, 23);
            this.buttonSelect.TabIndex = 55;
            this.buttonSelect.Text = "...";
            this.buttonSelect.Click += new System.EventHandler(this.buttonSelect_Click);
            // 
            // textBoxSelectName
            // 
            this.textBoxSelectName.Border.Class = "TextBoxBorder";
            this.textBoxSelectName.Location = new System.Drawing.Point(74, 42);
            this.textBoxSelectName.Name = "textBoxSelectName";
            this.textBoxSelectName.ReadOnly = true;
            this.textBoxSelectName.Size = new System.Drawing.Size(100, 21);
            this.textBoxSelectName.TabIndex = 54;
            // 
            // radioButton_Bone
            // 
            this.radioButton_Bone.AutoSize = true;
            this.radioButton_Bone.ForeColor = System.Drawing.Color.Silver;
            this.radioButton_Bone.Location = new System.Drawing.Point(93, 3);
            this.radioButton_Bone.Name = "radioButton_Bone";
            this.radioButton_Bone.Size = new System.Drawing.Size(47, 16);
            this.radioButton_Bone.TabIndex = 50;
            this.radioButton_Bone.Text = "骨骼";
            this.radioButton_Bone.UseVisualStyleBackColor = true;
            this.radioButton_Bone.CheckedChanged += new System.EventHandler(this.radioButton_Bone_CheckedChanged);
            // 
            // radioButtonNone
            // 
            this.radioButtonNone.AutoSize = true;
            this.radioButtonNone.ForeColor = System.Drawing.Color.Silver;
            this.radioButtonNone.Location = new System.Drawing.Point(172, 3);
            this.radioButtonNone.Name = "radioButtonNone";
            this.radioButtonNone.Size = new System.Drawing.Size(47, 16);
            this.radioButtonNone.TabIndex = 53;
            this.radioButtonNone.Text = "原点";
            this.radioButtonNone.UseVisualStyleBackColor = true;
            this.radioButtonNone.CheckedChanged += new System.EventHandler(this.radioButtonNone_CheckedChanged);
            // 
            // labelX5
            // 
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.ForeColor = System.Drawing.Color.Silver;
            this.labelX5.Location = new System.Drawing.Point(20, 42);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(48, 23);
            this.labelX5.TabIndex = 0;
            this.labelX5.Text = "插槽：";
            // 
            // radioButton_Socket
            // 
            this.radioButton_Socket.AutoSize = true;
            this.radioButton_Socket.Checked = true;
            this.radioButton_Socket.ForeColor = System.Drawing.Color.Silver;
            this.radioButton_Socket.Location = new System.Drawing.Point(12, 3);
            this.radioButton_Socket.Name = "radioButton_Socket";
            this.radioButton_Socket.Size = new System.Drawing.Size(47, 16);
            this.radioButton_Socket.TabIndex = 49;
            this.radioButton_Socket.TabStop = true;
            this.radioButton_Socket.Text = "插槽";
            this.radioButton_Socket.UseVisualStyleBackColor = true;
            this.radioButton_Socket.CheckedChanged += new System.EventHandler(this.radioButton_Socket_CheckedChanged);
            // 
            // buttonX1
            // 
            this.buttonX1.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.buttonX1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonX1.BackgroundImage")));
            this.buttonX1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.buttonX1.FlatAppearance.BorderSize = 0;
            this.buttonX1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            this.buttonX1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.buttonX1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonX1.ForeColor = System.Drawing.Color.Silver;
            this.buttonX1.Location = new System.Drawing.Point(16, 241);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new System.Drawing.Size(220, 22);
            this.buttonX1.TabIndex = 48;
            this.buttonX1.Text = "确定";
            this.buttonX1.UseVisualStyleBackColor = false;
            this.buttonX1.Click += new System.EventHandler(this.buttonX1_Click);
            // 
            // button_SelectResourceForBind
            // 
            this.button_SelectResourceForBind.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.button_SelectResourceForBind.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_SelectResourceForBind.BackgroundImage")));
            this.button_SelectResourceForBind.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.button_SelectResourceForBind.FlatAppearance.BorderSize = 0;
            this.button_SelectResourceForBind.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            this.button_SelectResourceForBind.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.button_SelectResourceForBind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_SelectResourceForBind.ForeColor = System.Drawing.Color.Silver;
            this.button_SelectResourceForBind.Location = new System.Drawing.Point(89, 200);
            this.button_SelectResourceForBind.Name = "button_SelectResourceForBind";
            this.button_SelectResourceForBind.Size = new System.Drawing.Size(110, 22);
            this.button_SelectResourceForBind.TabIndex = 47;
            this.button_SelectResourceForBind.Text = "从资源浏览器选择";
            this.button_SelectResourceForBind.UseVisualStyleBackColor = false;
            this.button_SelectResourceForBind.Click += new System.EventHandler(this.button_SelectResourceForBind_Click);
            // 
            // button_SelectObjForBind
            // 
            this.button_SelectObjForBind.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.button_SelectObjForBind.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_SelectObjForBind.BackgroundImage")));
            this.button_SelectObjForBind.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.button_SelectObjForBind.FlatAppearance.BorderSize = 0;
            this.button_SelectObjForBind.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            this.button_SelectObjForBind.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.button_SelectObjForBind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_SelectObjForBind.ForeColor = System.Drawing.Color.Silver;
            this.button_SelectObjForBind.Location = new System.Drawing.Point(89, 172);
            this.button_SelectObjForBind.Name = "button_SelectObjForBind";
            this.button_SelectObjForBind.Size = new System.Drawing.Size(110, 22);
            this.button_SelectObjForBind.TabIndex = 46;
            this.button_SelectObjForBind.Text = "从场景物件中选择";
            this.button_SelectObjForBind.UseVisualStyleBackColor = false;
            this.button_SelectObjForBind.Click += new System.EventHandler(this.button_SelectObjForBind_Click);
            // 
            // CreateActionBind
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.ClientSize = new System.Drawing.Size(247, 282);
            this.Controls.Add(this.groupPanel1);
            this.DoubleBuffered = true;
            this.Name = "CreateActionBind";
            this.Text = "角色绑定面板";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CreateActionBind_FormClosing);
            this.Shown += new System.EventHandler(this.CreateActionBind_Shown);
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel2.ResumeLayout(false);
            this.groupPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.LabelX labelX_TargetName;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX_BindName;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.LabelX labelX5;
        private System.Windows.Forms.Button button_SelectResourceForBind;
        private System.Windows.Forms.Button button_SelectObjForBind;
        private System.Windows.Forms.Button buttonX1;
        private System.Windows.Forms.RadioButton radioButton_Socket;
        private System.Windows.Forms.RadioButton radioButton_Bone;
        private System.Windows.Forms.RadioButton radioButtonNone;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private DevComponents.DotNetBar.ButtonX buttonSelect;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxSelectName;
    }
}
