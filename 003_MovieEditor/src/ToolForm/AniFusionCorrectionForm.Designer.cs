namespace MovieEditor.ToolForm
{
    partial class AniFusionCorrectionForm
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
            this.components = new System.ComponentModel.Container();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.labelX_Path = new DevComponents.DotNetBar.LabelX();
            this.buttonX_SelectPath = new DevComponents.DotNetBar.ButtonX();
            this.textBoxX1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.buttonX_BatchCorrect = new DevComponents.DotNetBar.ButtonX();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.checkBoxX_KMS = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX_KMSC = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.metroStatusBar1 = new DevComponents.DotNetBar.Metro.MetroStatusBar();
            this.progressBarItem1 = new DevComponents.DotNetBar.ProgressBarItem();
            this.labelItem_CurFile = new DevComponents.DotNetBar.LabelItem();
            this.SuspendLayout();
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog";
            // 
            // labelX_Path
            // 
            this.labelX_Path.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_Path.ForeColor = System.Drawing.Color.Silver;
            this.labelX_Path.Location = new System.Drawing.Point(39, 24);
            this.labelX_Path.Name = "labelX_Path";
            this.labelX_Path.Size = new System.Drawing.Size(60, 23);
            this.labelX_Path.TabIndex = 1;
            this.labelX_Path.Text = "路径";
            // 
            // buttonX_SelectPath
            // 
            this.buttonX_SelectPath.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_SelectPath.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX_SelectPath.Location = new System.Drawing.Point(344, 22);
            this.buttonX_SelectPath.Name = "buttonX_SelectPath";
            this.buttonX_SelectPath.Size = new System.Drawing.Size(97, 23);
            this.buttonX_SelectPath.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX_SelectPath.TabIndex = 2;
            this.buttonX_SelectPath.Text = "选择路径";
            this.buttonX_SelectPath.Click += new System.EventHandler(this.buttonX_SelectPath_Click);
            // 
            // textBoxX1
            // 
            this.textBoxX1.Border.Class = "TextBoxBorder";
            this.textBoxX1.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxX1.Location = new System.Drawing.Point(76, 24);
            this.textBoxX1.Name = "textBoxX1";
            this.textBoxX1.PreventEnterBeep = true;
            this.textBoxX1.Size = new System.Drawing.Size(262, 21);
            this.textBoxX1.TabIndex = 3;
            this.textBoxX1.TextChanged += new System.EventHandler(this.textBoxX1_TextChanged);
            // 
            // buttonX_BatchCorrect
            // 
            this.buttonX_BatchCorrect.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_BatchCorrect.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX_BatchCorrect.Location = new System.Drawing.Point(447, 22);
            this.buttonX_BatchCorrect.Name = "buttonX_BatchCorrect";
            this.buttonX_BatchCorrect.Size = new System.Drawing.Size(88, 23);
            this.buttonX_BatchCorrect.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX_BatchCorrect.TabIndex = 4;
            this.buttonX_BatchCorrect.Text = "批量修正";
            this.buttonX_BatchCorrect.Click += new System.EventHandler(this.buttonX_BatchCorrect_Click);
            // 
            // folderBrowserDialog
            // 
            this.folderBrowserDialog.ShowNewFolderButton = false;
            // 
            // checkBoxX_KMS
            // 
            this.checkBoxX_KMS.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_KMS.Checked = true;
            this.checkBoxX_KMS.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxX_KMS.CheckValue = "Y";
            this.checkBoxX_KMS.Location = new System.Drawing.Point(447, 52);
            this.checkBoxX_KMS.Name = "checkBoxX_KMS";
            this.checkBoxX_KMS.Size = new System.Drawing.Size(42, 23);
            this.checkBoxX_KMS.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX_KMS.TabIndex = 5;
            this.checkBoxX_KMS.Text = "kms";
            this.checkBoxX_KMS.TextColor = System.Drawing.Color.Silver;
            // 
            // checkBoxX_KMSC
            // 
            this.checkBoxX_KMSC.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_KMSC.Checked = true;
            this.checkBoxX_KMSC.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxX_KMSC.CheckValue = "Y";
            this.checkBoxX_KMSC.Location = new System.Drawing.Point(496, 51);
            this.checkBoxX_KMSC.Name = "checkBoxX_KMSC";
            this.checkBoxX_KMSC.Size = new System.Drawing.Size(50, 23);
            this.checkBoxX_KMSC.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxX_KMSC.TabIndex = 6;
            this.checkBoxX_KMSC.Text = "kmsc";
            this.checkBoxX_KMSC.TextColor = System.Drawing.Color.Silver;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // metroStatusBar1
            // 
            this.metroStatusBar1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.metroStatusBar1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.metroStatusBar1.ContainerControlProcessDialogKey = true;
            this.metroStatusBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.metroStatusBar1.DragDropSupport = true;
            this.metroStatusBar1.Font = new System.Drawing.Font("Segoe UI", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.metroStatusBar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.progressBarItem1,
            this.labelItem_CurFile});
            this.metroStatusBar1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.metroStatusBar1.Location = new System.Drawing.Point(0, 101);
            this.metroStatusBar1.Name = "metroStatusBar1";
            this.metroStatusBar1.Size = new System.Drawing.Size(654, 22);
            this.metroStatusBar1.TabIndex = 7;
            this.metroStatusBar1.Text = "metroStatusBar1";
            // 
            // progressBarItem1
            // 
            this.progressBarItem1.BackStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.progressBarItem1.ChunkGradientAngle = 0F;
            this.progressBarItem1.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.progressBarItem1.Name = "progressBarItem1";
            this.progressBarItem1.RecentlyUsed = false;
            this.progressBarItem1.Visible = false;
            // 
            // labelItem_CurFile
            // 
            this.labelItem_CurFile.ForeColor = System.Drawing.Color.Silver;
            this.labelItem_CurFile.Name = "labelItem_CurFile";
            this.labelItem_CurFile.Stretch = true;
            this.labelItem_CurFile.Text = "fileName";
            this.labelItem_CurFile.Visible = false;
            // 
            // AniFusionCorrectionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.ClientSize = new System.Drawing.Size(654, 123);
            this.Controls.Add(this.metroStatusBar1);
            this.Controls.Add(this.checkBoxX_KMSC);
            this.Controls.Add(this.checkBoxX_KMS);
            this.Controls.Add(this.buttonX_BatchCorrect);
            this.Controls.Add(this.textBoxX1);
            this.Controls.Add(this.buttonX_SelectPath);
            this.Controls.Add(this.labelX_Path);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.Name = "AniFusionCorrection";
            this.Text = "AniFusionCorrection";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private DevComponents.DotNetBar.LabelX labelX_Path;
        private DevComponents.DotNetBar.ButtonX buttonX_SelectPath;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX1;
        private DevComponents.DotNetBar.ButtonX buttonX_BatchCorrect;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_KMS;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_KMSC;
        private System.Windows.Forms.Timer timer1;
        private DevComponents.DotNetBar.Metro.MetroStatusBar metroStatusBar1;
        private DevComponents.DotNetBar.ProgressBarItem progressBarItem1;
        private DevComponents.DotNetBar.LabelItem labelItem_CurFile;
    }
}
