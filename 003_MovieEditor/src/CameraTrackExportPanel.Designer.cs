namespace MovieEditor
{
    partial class CameraTrackExportPanel
    {
        /// <summary>
        ///  必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label_CurrentCameraName = new DevComponents.DotNetBar.LabelX();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.button_OpenTrackList = new DevComponents.DotNetBar.ButtonX();
            this.radioButton_SelectCamreaLookatPositionTrack = new System.Windows.Forms.RadioButton();
            this.radioButton_SelectCameraPosTrack = new System.Windows.Forms.RadioButton();
            this.label_CameraLookatPositionTrack = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.label_CameraPositionTrack = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.button_Export = new DevComponents.DotNetBar.ButtonX();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.textBox_Lenght = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.checkBox_CameraTrackMode = new System.Windows.Forms.CheckBox();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.groupPanel1.SuspendLayout();
            this.groupPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_CurrentCameraName
            // 
            this.label_CurrentCameraName.Location = new System.Drawing.Point(26, 22);
            this.label_CurrentCameraName.Name = "label_CurrentCameraName";
            this.label_CurrentCameraName.Size = new System.Drawing.Size(201, 23);
            this.label_CurrentCameraName.TabIndex = 0;
            this.label_CurrentCameraName.Text = "当前相机: 无";
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.button_OpenTrackList);
            this.groupPanel1.Controls.Add(this.radioButton_SelectCamreaLookatPositionTrack);
            this.groupPanel1.Controls.Add(this.radioButton_SelectCameraPosTrack);
            this.groupPanel1.Controls.Add(this.label_CameraLookatPositionTrack);
            this.groupPanel1.Controls.Add(this.labelX4);
            this.groupPanel1.Controls.Add(this.label_CameraPositionTrack);
            this.groupPanel1.Controls.Add(this.labelX2);
            this.groupPanel1.Location = new System.Drawing.Point(12, 51);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(281, 130);
            this.groupPanel1.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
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
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.TabIndex = 1;
            this.groupPanel1.Text = "选取路径";
            // 
            // button_OpenTrackList
            // 
            this.button_OpenTrackList.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.button_OpenTrackList.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.button_OpenTrackList.Location = new System.Drawing.Point(156, 64);
            this.button_OpenTrackList.Name = "button_OpenTrackList";
            this.button_OpenTrackList.Size = new System.Drawing.Size(93, 39);
            this.button_OpenTrackList.TabIndex = 6;
            this.button_OpenTrackList.Text = "打开选择列表";
            this.button_OpenTrackList.Click += new System.EventHandler(this.button_OpenTrackList_Click);
            // 
            // radioButton_SelectCamreaLookatPositionTrack
            // 
            this.radioButton_SelectCamreaLookatPositionTrack.AutoSize = true;
            this.radioButton_SelectCamreaLookatPositionTrack.Location = new System.Drawing.Point(11, 87);
            this.radioButton_SelectCamreaLookatPositionTrack.Name = "radioButton_SelectCamreaLookatPositionTrack";
            this.radioButton_SelectCamreaLookatPositionTrack.Size = new System.Drawing.Size(131, 16);
            this.radioButton_SelectCamreaLookatPositionTrack.TabIndex = 5;
            this.radioButton_SelectCamreaLookatPositionTrack.TabStop = true;
            this.radioButton_SelectCamreaLookatPositionTrack.Text = "选取摄像机视点轨迹";
            this.radioButton_SelectCamreaLookatPositionTrack.UseVisualStyleBackColor = true;
            // 
            // radioButton_SelectCameraPosTrack
            // 
            this.radioButton_SelectCameraPosTrack.AutoSize = true;
            this.radioButton_SelectCameraPosTrack.Location = new System.Drawing.Point(11, 64);
            this.radioButton_SelectCameraPosTrack.Name = "radioButton_SelectCameraPosTrack";
            this.radioButton_SelectCameraPosTrack.Size = new System.Drawing.Size(119, 16);
            this.radioButton_SelectCameraPosTrack.TabIndex = 4;
            this.radioButton_SelectCameraPosTrack.TabStop = true;
            this.radioButton_SelectCameraPosTrack.Text = "选择摄像机点轨迹";
            this.radioButton_SelectCameraPosTrack.UseVisualStyleBackColor = true;
            // 
            // label_CameraLookatPositionTrack
            // 
            this.label_CameraLookatPositionTrack.Location = new System.Drawing.Point(123, 34);
            this.label_CameraLookatPositionTrack.Name = "label_CameraLookatPositionTrack";
            this.label_CameraLookatPositionTrack.Size = new System.Drawing.Size(146, 23);
            this.label_CameraLookatPositionTrack.TabIndex = 3;
            // 
            // labelX4
            // 
            this.labelX4.Location = new System.Drawing.Point(11, 34);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(105, 23);
            this.labelX4.TabIndex = 2;
            this.labelX4.Text = "摄像机视点轨迹";
            // 
            // label_CameraPositionTrack
            // 
            this.label_CameraPositionTrack.Location = new System.Drawing.Point(122, 4);
            this.label_CameraPositionTrack.Name = "label_CameraPositionTrack";
            this.label_CameraPositionTrack.Size = new System.Drawing.Size(147, 23);
            this.label_CameraPositionTrack.TabIndex = 1;
            // 
            // labelX2
            // 
            this.labelX2.Location = new System.Drawing.Point(11, 4);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(105, 23);
            this.labelX2.TabIndex = 0;
            this.labelX2.Text = "摄像机点轨迹";
            // 
            // button_Export
            // 
            this.button_Export.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.button_Export.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.button_Export.Location = new System.Drawing.Point(189, 296);
            this.button_Export.Name = "button_Export";
            this.button_Export.Size = new System.Drawing.Size(104, 34);
            this.button_Export.TabIndex = 2;
            this.button_Export.Text = "导出";
            this.button_Export.Click += new System.EventHandler(this.button_Export_Click);
            // 
            // labelX1
            // 
            this.labelX1.Location = new System.Drawing.Point(12, 296);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(88, 33);
            this.labelX1.TabIndex = 3;
            this.labelX1.Text = "时间长度(帧)";
            // 
            // textBox_Lenght
            // 
            this.textBox_Lenght.Border.Class = "TextBoxBorder";
            this.textBox_Lenght.Location = new System.Drawing.Point(106, 296);
            this.textBox_Lenght.Name = "textBox_Lenght";
            this.textBox_Lenght.Size = new System.Drawing.Size(68, 21);
            this.textBox_Lenght.TabIndex = 4;
            this.textBox_Lenght.Text = "1";
            // 
            // checkBox_CameraTrackMode
            // 
            this.checkBox_CameraTrackMode.AutoSize = true;
            this.checkBox_CameraTrackMode.Location = new System.Drawing.Point(8, 3);
            this.checkBox_CameraTrackMode.Name = "checkBox_CameraTrackMode";
            this.checkBox_CameraTrackMode.Size = new System.Drawing.Size(15, 14);
            this.checkBox_CameraTrackMode.TabIndex = 5;
            this.checkBox_CameraTrackMode.UseVisualStyleBackColor = true;
            // 
            // labelX3
            // 
            this.labelX3.Location = new System.Drawing.Point(29, 3);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(234, 70);
            this.labelX3.TabIndex = 7;
            this.labelX3.Text = "勾选表示 两条轨迹以摄像机点为原点\r\n不勾选表示 两条轨迹各自以摄像机点\r\n和视点为原点";
            // 
            // groupPanel2
            // 
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.checkBox_CameraTrackMode);
            this.groupPanel2.Controls.Add(this.labelX3);
            this.groupPanel2.Location = new System.Drawing.Point(12, 190);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(272, 100);
            this.groupPanel2.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel2.Style.BackColorGradientAngle = 90;
            this.groupPanel2.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderBottomWidth = 1;
            this.groupPanel2.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderLeftWidth = 1;
            this.groupPanel2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderRightWidth = 1;
            this.groupPanel2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderTopWidth = 1;
            this.groupPanel2.Style.CornerDiameter = 4;
            this.groupPanel2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel2.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel2.TabIndex = 8;
            this.groupPanel2.Text = "原点设置";
            // 
            // CameraTrackExportPanel
            // 
            this.ClientSize = new System.Drawing.Size(296, 342);
            this.Controls.Add(this.groupPanel2);
            this.Controls.Add(this.textBox_Lenght);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.button_Export);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.label_CurrentCameraName);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.Name = "CameraTrackExportPanel";
            this.ShowIcon = false;
            this.Text = "摄像机轨迹导出";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CameraTrackExportPanel_FormClosing);
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            this.groupPanel2.ResumeLayout(false);
            this.groupPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.LabelX label_CurrentCameraName;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.LabelX label_CameraPositionTrack;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.ButtonX button_OpenTrackList;
        private System.Windows.Forms.RadioButton radioButton_SelectCamreaLookatPositionTrack;
        private System.Windows.Forms.RadioButton radioButton_SelectCameraPosTrack;
        private DevComponents.DotNetBar.LabelX label_CameraLookatPositionTrack;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.ButtonX button_Export;

        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_Lenght;
        private System.Windows.Forms.CheckBox checkBox_CameraTrackMode;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
    }
}
