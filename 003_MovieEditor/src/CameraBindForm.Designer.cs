namespace MovieEditor
{
    partial class CameraBindForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CameraBindForm));
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.buttonSelect = new DevComponents.DotNetBar.ButtonX();
            this.textBoxSelectName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.radioButton_Bone = new System.Windows.Forms.RadioButton();
            this.radioButtonNone = new System.Windows.Forms.RadioButton();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.radioButton_Socket = new System.Windows.Forms.RadioButton();
            this.buttonX_OK = new System.Windows.Forms.Button();
            this.labelX_BindName = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.button_SelectObjForBind = new DevComponents.DotNetBar.ButtonX();
            this.radioButtonCameraPos = new System.Windows.Forms.RadioButton();
            this.radioButtonCameraLookAt = new System.Windows.Forms.RadioButton();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.groupPanel2.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            this.SuspendLayout();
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
            // buttonX_OK
            // 
            resources.ApplyResources(this.buttonX_OK, "buttonX_OK");
            this.buttonX_OK.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.buttonX_OK.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.buttonX_OK.FlatAppearance.BorderSize = 0;
            this.buttonX_OK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            this.buttonX_OK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.buttonX_OK.ForeColor = System.Drawing.Color.Silver;
            this.buttonX_OK.Name = "buttonX_OK";
            this.buttonX_OK.UseVisualStyleBackColor = false;
            this.buttonX_OK.Click += new System.EventHandler(this.buttonX_OK_Click);
            // 
            // labelX_BindName
            // 
            resources.ApplyResources(this.labelX_BindName, "labelX_BindName");
            this.labelX_BindName.ForeColor = System.Drawing.Color.Silver;
            this.labelX_BindName.Name = "labelX_BindName";
            // 
            // labelX3
            // 
            resources.ApplyResources(this.labelX3, "labelX3");
            this.labelX3.ForeColor = System.Drawing.Color.Silver;
            this.labelX3.Name = "labelX3";
            // 
            // button_SelectObjForBind
            // 
            resources.ApplyResources(this.button_SelectObjForBind, "button_SelectObjForBind");
            this.button_SelectObjForBind.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.button_SelectObjForBind.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.button_SelectObjForBind.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.button_SelectObjForBind.Name = "button_SelectObjForBind";
            this.button_SelectObjForBind.Click += new System.EventHandler(this.button_SelectObjForBind_Click);
            // 
            // radioButtonCameraPos
            // 
            resources.ApplyResources(this.radioButtonCameraPos, "radioButtonCameraPos");
            this.radioButtonCameraPos.Checked = true;
            this.radioButtonCameraPos.ForeColor = System.Drawing.Color.Silver;
            this.radioButtonCameraPos.Name = "radioButtonCameraPos";
            this.radioButtonCameraPos.TabStop = true;
            this.radioButtonCameraPos.UseVisualStyleBackColor = true;
            this.radioButtonCameraPos.CheckedChanged += new System.EventHandler(this.radioButtonCameraPos_CheckedChanged);
            // 
            // radioButtonCameraLookAt
            // 
            resources.ApplyResources(this.radioButtonCameraLookAt, "radioButtonCameraLookAt");
            this.radioButtonCameraLookAt.ForeColor = System.Drawing.Color.Silver;
            this.radioButtonCameraLookAt.Name = "radioButtonCameraLookAt";
            this.radioButtonCameraLookAt.UseVisualStyleBackColor = true;
            this.radioButtonCameraLookAt.CheckedChanged += new System.EventHandler(this.radioButtonCameraLookAt_CheckedChanged);
            // 
            // groupPanel1
            // 
            resources.ApplyResources(this.groupPanel1, "groupPanel1");
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.radioButtonCameraPos);
            this.groupPanel1.Controls.Add(this.radioButtonCameraLookAt);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Style.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.groupPanel1.Style.BackColor2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColor = System.Drawing.Color.Gray;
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
            // 
            // CameraBindForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.button_SelectObjForBind);
            this.Controls.Add(this.buttonX_OK);
            this.Controls.Add(this.labelX_BindName);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.groupPanel2);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.Name = "CameraBindForm";
            this.ShowIcon = false;
            this.groupPanel2.ResumeLayout(false);
            this.groupPanel2.PerformLayout();
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private DevComponents.DotNetBar.ButtonX buttonSelect;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxSelectName;
        private System.Windows.Forms.RadioButton radioButton_Bone;
        private System.Windows.Forms.RadioButton radioButtonNone;
        private DevComponents.DotNetBar.LabelX labelX5;
        private System.Windows.Forms.RadioButton radioButton_Socket;
        private System.Windows.Forms.Button buttonX_OK;
        private DevComponents.DotNetBar.LabelX labelX_BindName;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.ButtonX button_SelectObjForBind;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private System.Windows.Forms.RadioButton radioButtonCameraPos;
        private System.Windows.Forms.RadioButton radioButtonCameraLookAt;
    }
}
