namespace MovieEditor.Environment
{
    partial class TrueSkyForm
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
            this.checkBoxX_TrueSky = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.label_TrueSkyDayTime = new System.Windows.Forms.Label();
            this.slider_TrueSkyDayTime = new DevComponents.DotNetBar.Controls.Slider();
            this.numericUpDown_Time = new System.Windows.Forms.NumericUpDown();
            this.flowLayoutPanel_Hour = new System.Windows.Forms.FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Time)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBoxX_TrueSky
            // 
            this.checkBoxX_TrueSky.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_TrueSky.Checked = true;
            this.checkBoxX_TrueSky.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxX_TrueSky.CheckValue = "Y";
            this.checkBoxX_TrueSky.Location = new System.Drawing.Point(12, 12);
            this.checkBoxX_TrueSky.Name = "checkBoxX_TrueSky";
            this.checkBoxX_TrueSky.Size = new System.Drawing.Size(100, 23);
            this.checkBoxX_TrueSky.Style = (DevComponents.DotNetBar.eDotNetBarStyle)9;
            this.checkBoxX_TrueSky.TabIndex = 6;
            this.checkBoxX_TrueSky.Text = "开启TrueSky";
            this.checkBoxX_TrueSky.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_TrueSky.CheckedChanged += new System.EventHandler(this.checkBoxX_TrueSky_CheckedChanged);
            // 
            // label_TrueSkyDayTime
            // 
            this.label_TrueSkyDayTime.AutoSize = true;
            this.label_TrueSkyDayTime.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.label_TrueSkyDayTime.ForeColor = System.Drawing.SystemColors.Control;
            this.label_TrueSkyDayTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_TrueSkyDayTime.Location = new System.Drawing.Point(10, 40);
            this.label_TrueSkyDayTime.Name = "label_TrueSkyDayTime";
            this.label_TrueSkyDayTime.Size = new System.Drawing.Size(29, 12);
            this.label_TrueSkyDayTime.TabIndex = 5;
            this.label_TrueSkyDayTime.Text = "时间";
            // 
            // slider_TrueSkyDayTime
            // 
            this.slider_TrueSkyDayTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slider_TrueSkyDayTime.LabelVisible = false;
            this.slider_TrueSkyDayTime.LabelWidth = 1;
            this.slider_TrueSkyDayTime.Location = new System.Drawing.Point(87, 34);
            this.slider_TrueSkyDayTime.Maximum = 1000;
            this.slider_TrueSkyDayTime.Name = "slider_TrueSkyDayTime";
            this.slider_TrueSkyDayTime.Size = new System.Drawing.Size(439, 27);
            this.slider_TrueSkyDayTime.TabIndex = 4;
            this.slider_TrueSkyDayTime.Value = 0;
            this.slider_TrueSkyDayTime.ValueChanged += new System.EventHandler(this.slider_TrueSkyDayTime_ValueChanged);
            // 
            // numericUpDown_Time
            // 
            this.numericUpDown_Time.DecimalPlaces = 3;
            this.numericUpDown_Time.Increment = new decimal(new int[] { 1, 0, 0, 196608 });
            this.numericUpDown_Time.Location = new System.Drawing.Point(533, 40);
            this.numericUpDown_Time.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_Time.Name = "numericUpDown_Time";
            this.numericUpDown_Time.Size = new System.Drawing.Size(120, 21);
            this.numericUpDown_Time.TabIndex = 7;
            this.numericUpDown_Time.ValueChanged += new System.EventHandler(this.numericUpDown_Time_ValueChanged);
            // 
            // flowLayoutPanel_Hour
            // 
            this.flowLayoutPanel_Hour.Location = new System.Drawing.Point(87, 89);
            this.flowLayoutPanel_Hour.Name = "flowLayoutPanel_Hour";
            this.flowLayoutPanel_Hour.Size = new System.Drawing.Size(498, 149);
            this.flowLayoutPanel_Hour.TabIndex = 8;
            // 
            // TrueSkyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.flowLayoutPanel_Hour);
            this.Controls.Add(this.numericUpDown_Time);
            this.Controls.Add(this.checkBoxX_TrueSky);
            this.Controls.Add(this.label_TrueSkyDayTime);
            this.Controls.Add(this.slider_TrueSkyDayTime);
            this.Name = "TrueSkyForm";
            this.Text = "TrueSkyForm";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Time)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_TrueSky;
        private System.Windows.Forms.Label label_TrueSkyDayTime;
        private DevComponents.DotNetBar.Controls.Slider slider_TrueSkyDayTime;
        private System.Windows.Forms.NumericUpDown numericUpDown_Time;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_Hour;
    }
}
