namespace MovieEditor
{
    partial class TrackPointEditPanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TrackPointEditPanel));
            this.label_Speed = new DevComponents.DotNetBar.LabelX();
            this.textBox_Speed = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label_SegmentCount = new DevComponents.DotNetBar.LabelX();
            this.textBoxX_SegmengCount = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label_SegmentFunctionType = new DevComponents.DotNetBar.LabelX();
            this.comboBox_SegmentFuctionType = new System.Windows.Forms.ComboBox();
            this.button_Modify = new System.Windows.Forms.Button();
            this.checkBox_ShowSpeed = new System.Windows.Forms.CheckBox();
            this.checkBox_ShowSegmentCount = new System.Windows.Forms.CheckBox();
            this.checkBox_ShowUsedTime = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();

            resources.ApplyResources(this.label_Speed, "label_Speed");
            this.label_Speed.Name = "label_Speed";

            this.textBox_Speed.Border.Class = "TextBoxBorder";
            resources.ApplyResources(this.textBox_Speed, "textBox_Speed");
            this.textBox_Speed.Name = "textBox_Speed";

            resources.ApplyResources(this.label_SegmentCount, "label_SegmentCount");
            this.label_SegmentCount.Name = "label_SegmentCount";

            this.textBoxX_SegmengCount.Border.Class = "TextBoxBorder";
            resources.ApplyResources(this.textBoxX_SegmengCount, "textBoxX_SegmengCount");
            this.textBoxX_SegmengCount.Name = "textBoxX_SegmengCount";

            resources.ApplyResources(this.label_SegmentFunctionType, "label_SegmentFunctionType");
            this.label_SegmentFunctionType.Name = "label_SegmentFunctionType";

            this.comboBox_SegmentFuctionType.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_SegmentFuctionType, "comboBox_SegmentFuctionType");
            this.comboBox_SegmentFuctionType.Name = "comboBox_SegmentFuctionType";

            resources.ApplyResources(this.button_Modify, "button_Modify");
            this.button_Modify.Name = "button_Modify";
            this.button_Modify.UseVisualStyleBackColor = true;
            this.button_Modify.Click += new System.EventHandler(this.button_Modify_Click);

            resources.ApplyResources(this.checkBox_ShowSpeed, "checkBox_ShowSpeed");
            this.checkBox_ShowSpeed.Name = "checkBox_ShowSpeed";
            this.checkBox_ShowSpeed.UseVisualStyleBackColor = true;
            this.checkBox_ShowSpeed.CheckedChanged += new System.EventHandler(this.checkBox_ShowSpeed_CheckedChanged);

            resources.ApplyResources(this.checkBox_ShowSegmentCount, "checkBox_ShowSegmentCount");
            this.checkBox_ShowSegmentCount.Name = "checkBox_ShowSegmentCount";
            this.checkBox_ShowSegmentCount.UseVisualStyleBackColor = true;
            this.checkBox_ShowSegmentCount.CheckedChanged += new System.EventHandler(this.checkBox_ShowSegmentCount_CheckedChanged);

            resources.ApplyResources(this.checkBox_ShowUsedTime, "checkBox_ShowUsedTime");
            this.checkBox_ShowUsedTime.Name = "checkBox_ShowUsedTime";
            this.checkBox_ShowUsedTime.UseVisualStyleBackColor = true;
            this.checkBox_ShowUsedTime.CheckedChanged += new System.EventHandler(this.checkBox_ShowUsedTime_CheckedChanged);

            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.checkBox_ShowUsedTime);
            this.Controls.Add(this.checkBox_ShowSegmentCount);
            this.Controls.Add(this.checkBox_ShowSpeed);
            this.Controls.Add(this.button_Modify);
            this.Controls.Add(this.comboBox_SegmentFuctionType);
            this.Controls.Add(this.label_SegmentFunctionType);
            this.Controls.Add(this.textBoxX_SegmengCount);
            this.Controls.Add(this.label_SegmentCount);
            this.Controls.Add(this.textBox_Speed);
            this.Controls.Add(this.label_Speed);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.Name = "TrackPointEditPanel";
            this.ShowIcon = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevComponents.DotNetBar.LabelX label_Speed;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_Speed;
        private DevComponents.DotNetBar.LabelX label_SegmentCount;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_SegmengCount;
        private DevComponents.DotNetBar.LabelX label_SegmentFunctionType;
        private System.Windows.Forms.ComboBox comboBox_SegmentFuctionType;
        private System.Windows.Forms.Button button_Modify;
        private System.Windows.Forms.CheckBox checkBox_ShowSpeed;
        private System.Windows.Forms.CheckBox checkBox_ShowSegmentCount;
        private System.Windows.Forms.CheckBox checkBox_ShowUsedTime;
    }
}
