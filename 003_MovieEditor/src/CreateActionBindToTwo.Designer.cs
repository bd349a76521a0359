namespace MovieEditor
{
    partial class CreateActionBindToTwo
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateActionBindToTwo));
            this.labelX_TargetName = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.groupPanelDestObject = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.groupPanelDestType = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.buttonSelectDest = new DevComponents.DotNetBar.ButtonX();
            this.textBoxSelectNameDest = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.radioButton_BoneDest = new System.Windows.Forms.RadioButton();
            this.radioButtonNoneDest = new System.Windows.Forms.RadioButton();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.radioButton_SocketDest = new System.Windows.Forms.RadioButton();
            this.groupPanelSourceObject = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.groupPanelSourceType = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.buttonSelect = new DevComponents.DotNetBar.ButtonX();
            this.textBoxSelectName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.radioButton_Bone = new System.Windows.Forms.RadioButton();
            this.radioButtonNone = new System.Windows.Forms.RadioButton();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.radioButton_Socket = new System.Windows.Forms.RadioButton();
            this.buttonOK = new System.Windows.Forms.Button();
            this.groupPanel1.SuspendLayout();
            this.groupPanelDestType.SuspendLayout();
            this.groupPanelSourceType.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelX_TargetName
            // 
            this.labelX_TargetName.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX_TargetName, "labelX_TargetName");
            this.labelX_TargetName.Name = "labelX_TargetName";
            // 
            // labelX2
            // 
            this.labelX2.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX2, "labelX2");
            this.labelX2.Name = "labelX2";
            // 
            // groupPanel1
            // 
            this.groupPanel1.BackColor = System.Drawing.Color.Transparent;
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.groupPanelDestObject);
            this.groupPanel1.Controls.Add(this.groupPanelDestType);
            this.groupPanel1.Controls.Add(this.groupPanelSourceObject);
            this.groupPanel1.Controls.Add(this.groupPanelSourceType);
            this.groupPanel1.Controls.Add(this.buttonOK);
            this.groupPanel1.Controls.Add(this.labelX2);
            this.groupPanel1.Controls.Add(this.labelX_TargetName);
            resources.ApplyResources(this.groupPanel1, "groupPanel1");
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
            // groupPanelDestObject
            // 
            this.groupPanelDestObject.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelDestObject.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            resources.ApplyResources(this.groupPanelDestObject, "groupPanelDestObject");
            this.groupPanelDestObject.Name = "groupPanelDestObject";
            this.groupPanelDestObject.Style.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.groupPanelDestObject.Style.BackColor2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.groupPanelDestObject.Style.BackColorGradientAngle = 90;
            this.groupPanelDestObject.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelDestObject.Style.BorderBottomWidth = 1;
            this.groupPanelDestObject.Style.BorderColor = System.Drawing.Color.Gray;
            this.groupPanelDestObject.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelDestObject.Style.BorderLeftWidth = 1;
            this.groupPanelDestObject.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelDestObject.Style.BorderRightWidth = 1;
            this.groupPanelDestObject.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelDestObject.Style.BorderTopWidth = 1;
            this.groupPanelDestObject.Style.CornerDiameter = 4;
            this.groupPanelDestObject.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelDestObject.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanelDestObject.Style.TextColor = System.Drawing.Color.Silver;
            this.groupPanelDestObject.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // groupPanelDestType
            // 
            this.groupPanelDestType.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelDestType.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelDestType.Controls.Add(this.buttonSelectDest);
            this.groupPanelDestType.Controls.Add(this.textBoxSelectNameDest);
            this.groupPanelDestType.Controls.Add(this.radioButton_BoneDest);
            this.groupPanelDestType.Controls.Add(this.radioButtonNoneDest);
            this.groupPanelDestType.Controls.Add(this.labelX1);
            this.groupPanelDestType.Controls.Add(this.radioButton_SocketDest);
            resources.ApplyResources(this.groupPanelDestType, "groupPanelDestType");
            this.groupPanelDestType.Name = "groupPanelDestType";
            this.groupPanelDestType.Style.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.groupPanelDestType.Style.BackColor2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.groupPanelDestType.Style.BackColorGradientAngle = 90;
            this.groupPanelDestType.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelDestType.Style.BorderBottomWidth = 1;
            this.groupPanelDestType.Style.BorderColor = System.Drawing.Color.Gray;
            this.groupPanelDestType.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelDestType.Style.BorderLeftWidth = 1;
            this.groupPanelDestType.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelDestType.Style.BorderRightWidth = 1;
            this.groupPanelDestType.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelDestType.Style.BorderTopWidth = 1;
            this.groupPanelDestType.Style.CornerDiameter = 4;
            this.groupPanelDestType.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelDestType.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanelDestType.Style.TextColor = System.Drawing.Color.Silver;
            this.groupPanelDestType.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // buttonSelectDest
            // 
            this.buttonSelectDest.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonSelectDest.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.buttonSelectDest.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            resources.ApplyResources(this.buttonSelectDest, "buttonSelectDest");
            this.buttonSelectDest.Name = "buttonSelectDest";
            this.buttonSelectDest.Click += new System.EventHandler(this.buttonSelectDest_Click);
            // 
            // textBoxSelectNameDest
            // 
            this.textBoxSelectNameDest.Border.Class = "TextBoxBorder";
            resources.ApplyResources(this.textBoxSelectNameDest, "textBoxSelectNameDest");
            this.textBoxSelectNameDest.Name = "textBoxSelectNameDest";
            this.textBoxSelectNameDest.ReadOnly = true;
            // 
            // radioButton_BoneDest
            // 
            resources.ApplyResources(this.radioButton_BoneDest, "radioButton_BoneDest");
            this.radioButton_BoneDest.ForeColor = System.Drawing.Color.Silver;
            this.radioButton_BoneDest.Name = "radioButton_BoneDest";
            this.radioButton_BoneDest.UseVisualStyleBackColor = true;
            this.radioButton_BoneDest.CheckedChanged += new System.EventHandler(this.radioButton_BoneDest_CheckedChanged);
            // 
            // radioButtonNoneDest
            // 
            resources.ApplyResources(this.radioButtonNoneDest, "radioButtonNoneDest");
            this.radioButtonNoneDest.ForeColor = System.Drawing.Color.Silver;
            this.radioButtonNoneDest.Name = "radioButtonNoneDest";
            this.radioButtonNoneDest.UseVisualStyleBackColor = true;
            this.radioButtonNoneDest.CheckedChanged += new System.EventHandler(this.radioButtonNoneDest_CheckedChanged);
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.Name = "labelX1";
            // 
            // radioButton_SocketDest
            // 
            resources.ApplyResources(this.radioButton_SocketDest, "radioButton_SocketDest");
            this.radioButton_SocketDest.Checked = true;
            this.radioButton_SocketDest.ForeColor = System.Drawing.Color.Silver;
            this.radioButton_SocketDest.Name = "radioButton_SocketDest";
            this.radioButton_SocketDest.TabStop = true;
            this.radioButton_SocketDest.UseVisualStyleBackColor = true;
            this.radioButton_SocketDest.CheckedChanged += new System.EventHandler(this.radioButton_SocketDest_CheckedChanged);
            // 
            // groupPanelSourceObject
            // 
            this.groupPanelSourceObject.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelSourceObject.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            resources.ApplyResources(this.groupPanelSourceObject, "groupPanelSourceObject");
            this.groupPanelSourceObject.Name = "groupPanelSourceObject";
            this.groupPanelSourceObject.Style.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.groupPanelSourceObject.Style.BackColor2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.groupPanelSourceObject.Style.BackColorGradientAngle = 90;
            this.groupPanelSourceObject.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelSourceObject.Style.BorderBottomWidth = 1;
            this.groupPanelSourceObject.Style.BorderColor = System.Drawing.Color.Gray;
            this.groupPanelSourceObject.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelSourceObject.Style.BorderLeftWidth = 1;
            this.groupPanelSourceObject.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelSourceObject.Style.BorderRightWidth = 1;
            this.groupPanelSourceObject.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelSourceObject.Style.BorderTopWidth = 1;
            this.groupPanelSourceObject.Style.CornerDiameter = 4;
            this.groupPanelSourceObject.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelSourceObject.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanelSourceObject.Style.TextColor = System.Drawing.Color.Silver;
            this.groupPanelSourceObject.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // groupPanelSourceType
            // 
            this.groupPanelSourceType.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelSourceType.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelSourceType.Controls.Add(this.buttonSelect);
            this.groupPanelSourceType.Controls.Add(this.textBoxSelectName);
            this.groupPanelSourceType.Controls.Add(this.radioButton_Bone);
            this.groupPanelSourceType.Controls.Add(this.radioButtonNone);
            this.groupPanelSourceType.Controls.Add(this.labelX5);
            this.groupPanelSourceType.Controls.Add(this.radioButton_Socket);
            resources.ApplyResources(this.groupPanelSourceType, "groupPanelSourceType");
            this.groupPanelSourceType.Name = "groupPanelSourceType";
            this.groupPanelSourceType.Style.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.groupPanelSourceType.Style.BackColor2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.groupPanelSourceType.Style.BackColorGradientAngle = 90;
            this.groupPanelSourceType.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelSourceType.Style.BorderBottomWidth = 1;
            this.groupPanelSourceType.Style.BorderColor = System.Drawing.Color.Gray;
            this.groupPanelSourceType.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelSourceType.Style.BorderLeftWidth = 1;
            this.groupPanelSourceType.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelSourceType.Style.BorderRightWidth = 1;
            this.groupPanelSourceType.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelSourceType.Style.BorderTopWidth = 1;
            this.groupPanelSourceType.Style.CornerDiameter = 4;
            this.groupPanelSourceType.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelSourceType.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanelSourceType.Style.TextColor = System.Drawing.Color.Silver;
            this.groupPanelSourceType.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // buttonSelect
            // 
            this.buttonSelect.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonSelect.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.buttonSelect.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            resources.ApplyResources(this.buttonSelect, "buttonSelect");
            this.buttonSelect.Name = "buttonSelect";
            this.buttonSelect.Click += new System.EventHandler(this.buttonSelect_Click);
            // 
            // textBoxSelectName
            // 
            this.textBoxSelectName.Border.Class = "TextBoxBorder";
            resources.ApplyResources(this.textBoxSelectName, "textBoxSelectName");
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
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX5, "labelX5");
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
            // buttonOK
            // 
            this.buttonOK.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.buttonOK.FlatAppearance.BorderSize = 0;
            this.buttonOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            this.buttonOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.buttonOK.ForeColor = System.Drawing.Color.Silver;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = false;
            this.buttonOK.Click += new System.EventHandler(this.buttonX1_Click);
            // 
            // CreateActionBindToTwo
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.Controls.Add(this.groupPanel1);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.Name = "CreateActionBindToTwo";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CreateActionBind_FormClosing);
            this.Shown += new System.EventHandler(this.CreateActionBind_Shown);
            this.groupPanel1.ResumeLayout(false);
            this.groupPanelDestType.ResumeLayout(false);
            this.groupPanelDestType.PerformLayout();
            this.groupPanelSourceType.ResumeLayout(false);
            this.groupPanelSourceType.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.LabelX labelX_TargetName;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.LabelX labelX5;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.RadioButton radioButton_Socket;
        private System.Windows.Forms.RadioButton radioButton_Bone;
        private System.Windows.Forms.RadioButton radioButtonNone;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelSourceType;
        private DevComponents.DotNetBar.ButtonX buttonSelect;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxSelectName;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelSourceObject;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelDestObject;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelDestType;
        private DevComponents.DotNetBar.ButtonX buttonSelectDest;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxSelectNameDest;
        private System.Windows.Forms.RadioButton radioButton_BoneDest;
        private System.Windows.Forms.RadioButton radioButtonNoneDest;
        private DevComponents.DotNetBar.LabelX labelX1;
        private System.Windows.Forms.RadioButton radioButton_SocketDest;
    }
}
