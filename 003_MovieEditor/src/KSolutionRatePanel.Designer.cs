namespace MovieEditor
{
    partial class KSolutionRatePanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KSolutionRatePanel));
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.textBox_Height = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBox_Width = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.button_ModifySolutionRatio = new System.Windows.Forms.Button();
            this.checkBox_Max = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBox_centercross = new System.Windows.Forms.CheckBox();
            this.checkBox_16p9 = new System.Windows.Forms.CheckBox();
            this.checkBox_16p10 = new System.Windows.Forms.CheckBox();
            this.checkBox_4p3 = new System.Windows.Forms.CheckBox();
            this.checkBox_1p1 = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // labelX1
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.ForeColor = System.Drawing.Color.Silver;
            this.labelX1.Name = "labelX1";
            // labelX2
            resources.ApplyResources(this.labelX2, "labelX2");
            this.labelX2.ForeColor = System.Drawing.Color.Silver;
            this.labelX2.Name = "labelX2";
            // textBox_Height
            this.textBox_Height.Border.Class = "TextBoxBorder";
            resources.ApplyResources(this.textBox_Height, "textBox_Height");
            this.textBox_Height.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("textBox_Height.ButtonCustom.DisplayPosition")));
            this.textBox_Height.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("textBox_Height.ButtonCustom.Image")));
            this.textBox_Height.ButtonCustom.Text = resources.GetString("textBox_Height.ButtonCustom.Text");
            this.textBox_Height.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("textBox_Height.ButtonCustom2.DisplayPosition")));
            this.textBox_Height.ButtonCustom2.Image = ((System.Drawing.Image)(resources.GetObject("textBox_Height.ButtonCustom2.Image")));
            this.textBox_Height.ButtonCustom2.Text = resources.GetString("textBox_Height.ButtonCustom2.Text");
            this.textBox_Height.ForeColor = System.Drawing.Color.Silver;
            this.textBox_Height.Name = "textBox_Height";
            // textBox_Width
            this.textBox_Width.Border.Class = "TextBoxBorder";
            resources.ApplyResources(this.textBox_Width, "textBox_Width");
            this.textBox_Width.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("textBox_Width.ButtonCustom.DisplayPosition")));
            this.textBox_Width.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("textBox_Width.ButtonCustom.Image")));
            this.textBox_Width.ButtonCustom.Text = resources.GetString("textBox_Width.ButtonCustom.Text");
            this.textBox_Width.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("textBox_Width.ButtonCustom2.DisplayPosition")));
            this.textBox_Width.ButtonCustom2.Image = ((System.Drawing.Image)(resources.GetObject("textBox_Width.ButtonCustom2.Image")));
            this.textBox_Width.ButtonCustom2.Text = resources.GetString("textBox_Width.ButtonCustom2.Text");
            this.textBox_Width.ForeColor = System.Drawing.Color.Silver;
            this.textBox_Width.Name = "textBox_Width";
            // button_ModifySolutionRatio
            resources.ApplyResources(this.button_ModifySolutionRatio, "button_ModifySolutionRatio");
            this.button_ModifySolutionRatio.Name = "button_ModifySolutionRatio";
            this.button_ModifySolutionRatio.UseVisualStyleBackColor = true;
            this.button_ModifySolutionRatio.Click += new System.EventHandler(this.button_ModifySolutionRatio_Click);
            // checkBox_Max
            resources.ApplyResources(this.checkBox_Max, "checkBox_Max");
            this.checkBox_Max.ForeColor = System.Drawing.Color.Silver;
            this.checkBox_Max.Name = "checkBox_Max";
            this.checkBox_Max.UseVisualStyleBackColor = true;
            // groupBox1
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.checkBox_centercross);
            this.groupBox1.Controls.Add(this.checkBox_16p9);
            this.groupBox1.Controls.Add(this.checkBox_16p10);
            this.groupBox1.Controls.Add(this.checkBox_4p3);
            this.groupBox1.Controls.Add(this.checkBox_1p1);
            this.groupBox1.ForeColor = System.Drawing.Color.Silver;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // checkBox_centercross
            resources.ApplyResources(this.checkBox_centercross, "checkBox_centercross");
            this.checkBox_centercross.ForeColor = System.Drawing.Color.Silver;
            this.checkBox_centercross.Name = "checkBox_centercross";
            this.checkBox_centercross.UseVisualStyleBackColor = true;
            this.checkBox_centercross.CheckedChanged += new System.EventHandler(this.checkBox_centercross_CheckedChanged);
            // checkBox_16p9
            resources.ApplyResources(this.checkBox_16p9, "checkBox_16p9");
            this.checkBox_16p9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(170)))), ((int)(((byte)(250)))));
            this.checkBox_16p9.Name = "checkBox_16p9";
            this.checkBox_16p9.UseVisualStyleBackColor = true;
            this.checkBox_16p9.CheckedChanged += new System.EventHandler(this.checkBox_16p9_CheckedChanged);
            // checkBox_16p10
            resources.ApplyResources(this.checkBox_16p10, "checkBox_16p10");
            this.checkBox_16p10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(50)))));
            this.checkBox_16p10.Name = "checkBox_16p10";
            this.checkBox_16p10.UseVisualStyleBackColor = true;
            this.checkBox_16p10.CheckedChanged += new System.EventHandler(this.checkBox_16p10_CheckedChanged);
            // checkBox_4p3
            resources.ApplyResources(this.checkBox_4p3, "checkBox_4p3");
            this.checkBox_4p3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(200)))), ((int)(((byte)(50)))));
            this.checkBox_4p3.Name = "checkBox_4p3";
            this.checkBox_4p3.UseVisualStyleBackColor = true;
            this.checkBox_4p3.CheckedChanged += new System.EventHandler(this.checkBox_4p3_CheckedChanged);
            // checkBox_1p1
            resources.ApplyResources(this.checkBox_1p1, "checkBox_1p1");
            this.checkBox_1p1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.checkBox_1p1.Name = "checkBox_1p1";
            this.checkBox_1p1.UseVisualStyleBackColor = true;
            this.checkBox_1p1.CheckedChanged += new System.EventHandler(this.checkBox_1p1_CheckedChanged);
            // KSolutionRatePanel
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.checkBox_Max);
            this.Controls.Add(this.button_ModifySolutionRatio);
            this.Controls.Add(this.textBox_Width);
            this.Controls.Add(this.textBox_Height);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.labelX1);
            this.DoubleBuffered = true;
            this.Name = "KSolutionRatePanel";
            this.Activated += new System.EventHandler(this.KSolutionRatePanel_Activated);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_Height;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_Width;
        private System.Windows.Forms.Button button_ModifySolutionRatio;
        private System.Windows.Forms.CheckBox checkBox_Max;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox checkBox_centercross;
        private System.Windows.Forms.CheckBox checkBox_16p9;
        private System.Windows.Forms.CheckBox checkBox_16p10;
        private System.Windows.Forms.CheckBox checkBox_4p3;
        private System.Windows.Forms.CheckBox checkBox_1p1;
    }
}
