namespace MovieEditor
{
    partial class CreateActionBindTo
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateActionBindTo));
            this.labelX_TargetName = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.groupPanel3 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.buttonSelect = new DevComponents.DotNetBar.ButtonX();
            this.textBoxSelectName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.radioButton_Bone = new System.Windows.Forms.RadioButton();
            this.radioButtonNone = new System.Windows.Forms.RadioButton();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.radioButton_Socket = new System.Windows.Forms.RadioButton();
            this.buttonX1 = new System.Windows.Forms.Button();
            this.groupPanel1.SuspendLayout();
            this.groupPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelX_TargetName
            // 
            resources.ApplyResources(this.labelX_TargetName, "labelX_TargetName");
            this.labelX_TargetName.ForeColor = System.Drawing.Color.Silver;
            this.labelX_TargetName.Name = "labelX_TargetName";
            // 
            // labelX2
            // 
            resources.ApplyResources(this.labelX2, "labelX2");
            this.labelX2.ForeColor = System.Drawing.Color.Silver;
            this.labelX2.Name = "labelX2";
            // 
            // groupPanel1
            // 
            resources.ApplyResources(this.groupPanel1, "groupPanel1");
            this.groupPanel1.BackColor = System.Drawing.Color.Transparent;
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.groupPanel3);
            this.groupPanel1.Controls.Add(this.groupPanel2);
            this.groupPanel1.Controls.Add(this.buttonX1);
            this.groupPanel1.Controls.Add(this.labelX2);
            this.groupPanel1.Controls.Add(this.labelX_TargetName);
            this.groupPanel1.Name = "groupPanel1";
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
            // 
            // groupPanel3
            // 
            resources.ApplyResources(this.groupPanel3, "groupPanel3");
            this.groupPanel3.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel3.Name = "groupPanel3";
            this.groupPanel3.Style.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.groupPanel3.Style.BackColor2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.groupPanel3.Style.BackColorGradientAngle = 90;
            this.groupPanel3.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderBottomWidth = 1;
            this.groupPanel3.Style.BorderColor = System.Drawing.Color.Gray;
            this.groupPanel3.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderLeftWidth = 1;
            this.groupPanel3.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderRightWidth = 1;
            this.groupPanel3.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderTopWidth = 1;
            this.groupPanel3.Style.CornerDiameter = 4;
            this.groupPanel3.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel3.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel3.Style.TextColor = System.Drawing.Color.Silver;
            this.groupPanel3.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // groupPanel2
            // 
            resources.ApplyResources(this.groupPanel2, "groupPanel2");
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.buttonSelect);
            this.groupPanel2.Controls.Add(this.textBoxSelectName);
            this.groupPanel2.Controls.Add(this.radioButton_Bone);
            this.groupPanel2.Controls.Add(this.radioButtonNone);
            this.groupPanel2.Controls.Add(this.labelX5);
            this.groupPanel2.Controls.Add(this.radioButton_Socket);
            this.groupPanel2.Name = "groupPanel2";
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
            // 
            // buttonSelect
            // 
            resources.ApplyResources(this.buttonSelect, "buttonSelect");
            this.buttonSelect.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonSelect.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.buttonSelect.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonSelect.Name = "buttonSelect";
            this.buttonSelect.Click += new System.EventHandler(this.buttonSelect_Click);
            // 
            // textBoxSelectName
            // 
            resources.ApplyResources(this.textBoxSelectName, "textBoxSelectName");
            this.textBoxSelectName.Border.Class = "TextBoxBorder";
            this.textBoxSelectName.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("textBoxSelectName.ButtonCustom.DisplayPosition")));
            this.textBoxSelectName.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("textBoxSelectName.ButtonCustom.Image")));
            this.textBoxSelectName.ButtonCustom.Text = resources.GetString("textBoxSelectName.ButtonCustom.Text");
            this.textBoxSelectName.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("textBoxSelectName.ButtonCustom2.DisplayPosition")));
            this.textBoxSelectName.ButtonCustom2.Image = ((System.Drawing.Image)(resources.GetObject("textBoxSelectName.ButtonCustom2.Image")));
            this.textBoxSelectName.ButtonCustom2.Text = resources.GetString("textBoxSelectName.ButtonCustom2.Text");
            this.textBoxSelectName.Name = "textBoxSelectName";
            this.textBoxSelectName.ReadOnly = true;
            // 
            // radioButton_Bone
            // 
            resources.ApplyResources(this.radioButton_Bone, "radioButton_Bone");
            this.radioButton_Bone.ForeColor = System.Drawing.Color.Silver;
            this.radioButton_Bone.Name = "radioButton_Bone";
            this.radioButton_Bone.UseVisualStyleBackColor = true;
            this.radioButton_Bone.CheckedChanged += new System.EventHandler(this.radioButton_Bone_CheckedChanged);
            // 
            // radioButtonNone
            // 
            resources.ApplyResources(this.radioButtonNone, "radioButtonNone");
            this.radioButtonNone.ForeColor = System.Drawing.Color.Silver;
            this.radioButtonNone.Name = "radioButtonNone";
            this.radioButtonNone.UseVisualStyleBackColor = true;
            this.radioButtonNone.CheckedChanged += new System.EventHandler(this.radioButtonNone_CheckedChanged);
            // 
            // labelX5
            // 
            resources.ApplyResources(this.labelX5, "labelX5");
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.ForeColor = System.Drawing.Color.Silver;
            this.labelX5.Name = "labelX5";
            // 
            // radioButton_Socket
            // 
            resources.ApplyResources(this.radioButton_Socket, "radioButton_Socket");
            this.radioButton_Socket.Checked = true;
            this.radioButton_Socket.ForeColor = System.Drawing.Color.Silver;
            this.radioButton_Socket.Name = "radioButton_Socket";
            this.radioButton_Socket.TabStop = true;
            this.radioButton_Socket.UseVisualStyleBackColor = true;
            this.radioButton_Socket.CheckedChanged += new System.EventHandler(this.radioButton_Socket_CheckedChanged);
            // 
            // buttonX1
            // 
            resources.ApplyResources(this.buttonX1, "buttonX1");
            this.buttonX1.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.buttonX1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.buttonX1.FlatAppearance.BorderSize = 0;
            this.buttonX1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            this.buttonX1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.buttonX1.ForeColor = System.Drawing.Color.Silver;
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.UseVisualStyleBackColor = false;
            this.buttonX1.Click += new System.EventHandler(this.buttonX1_Click);
            // 
            // CreateActionBindTo
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.Controls.Add(this.groupPanel1);
            this.DoubleBuffered = true;
            this.Name = "CreateActionBindTo";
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
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.LabelX labelX5;
        private System.Windows.Forms.Button buttonX1;
        private System.Windows.Forms.RadioButton radioButton_Socket;
        private System.Windows.Forms.RadioButton radioButton_Bone;
        private System.Windows.Forms.RadioButton radioButtonNone;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private DevComponents.DotNetBar.ButtonX buttonSelect;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxSelectName;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel3;
    }
}
