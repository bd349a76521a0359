namespace MovieEditor
{
    partial class KSubtitlesParamPanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KSubtitlesParamPanel));
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.textBox_byborder = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.textBox_byShadow = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.button_crBroder = new System.Windows.Forms.Button();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.button_crfont = new System.Windows.Forms.Button();
            this.button_crShadow = new System.Windows.Forms.Button();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.textBox_Space = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.textBox_Scal = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.comboBox_Font = new System.Windows.Forms.ComboBox();
            this.checkBox_ShowSubtitlesWhenPlaying = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // labelX1
            // 
            this.labelX1.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.Name = "labelX1";
            // 
            // labelX2
            // 
            this.labelX2.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX2, "labelX2");
            this.labelX2.Name = "labelX2";
            // 
            // textBox_byborder
            // 
            this.textBox_byborder.Border.Class = "TextBoxBorder";
            resources.ApplyResources(this.textBox_byborder, "textBox_byborder");
            this.textBox_byborder.Name = "textBox_byborder";
            this.textBox_byborder.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_byborder_KeyDown);
            // 
            // labelX3
            // 
            this.labelX3.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX3, "labelX3");
            this.labelX3.Name = "labelX3";
            // 
            // textBox_byShadow
            // 
            this.textBox_byShadow.Border.Class = "TextBoxBorder";
            resources.ApplyResources(this.textBox_byShadow, "textBox_byShadow");
            this.textBox_byShadow.Name = "textBox_byShadow";
            this.textBox_byShadow.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_byShadow_KeyDown);
            // 
            // labelX4
            // 
            this.labelX4.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX4, "labelX4");
            this.labelX4.Name = "labelX4";
            // 
            // button_crBroder
            // 
            resources.ApplyResources(this.button_crBroder, "button_crBroder");
            this.button_crBroder.Name = "button_crBroder";
            this.button_crBroder.UseVisualStyleBackColor = true;
            this.button_crBroder.Click += new System.EventHandler(this.button_crBroder_Click);
            // 
            // labelX5
            // 
            this.labelX5.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX5, "labelX5");
            this.labelX5.Name = "labelX5";
            // 
            // labelX6
            // 
            this.labelX6.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX6, "labelX6");
            this.labelX6.Name = "labelX6";
            // 
            // button_crfont
            // 
            resources.ApplyResources(this.button_crfont, "button_crfont");
            this.button_crfont.Name = "button_crfont";
            this.button_crfont.UseVisualStyleBackColor = true;
            this.button_crfont.Click += new System.EventHandler(this.button_crfont_Click);
            // 
            // button_crShadow
            // 
            resources.ApplyResources(this.button_crShadow, "button_crShadow");
            this.button_crShadow.Name = "button_crShadow";
            this.button_crShadow.UseVisualStyleBackColor = true;
            this.button_crShadow.Click += new System.EventHandler(this.button_crShadow_Click);
            // 
            // labelX7
            // 
            this.labelX7.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX7, "labelX7");
            this.labelX7.Name = "labelX7";
            // 
            // textBox_Space
            // 
            this.textBox_Space.Border.Class = "TextBoxBorder";
            resources.ApplyResources(this.textBox_Space, "textBox_Space");
            this.textBox_Space.Name = "textBox_Space";
            this.textBox_Space.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_Space_KeyDown);
            // 
            // labelX8
            // 
            this.labelX8.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX8, "labelX8");
            this.labelX8.Name = "labelX8";
            // 
            // textBox_Scal
            // 
            this.textBox_Scal.Border.Class = "TextBoxBorder";
            resources.ApplyResources(this.textBox_Scal, "textBox_Scal");
            this.textBox_Scal.Name = "textBox_Scal";
            this.textBox_Scal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_Scal_KeyDown);
            // 
            // comboBox_Font
            // 
            this.comboBox_Font.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Font.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_Font, "comboBox_Font");
            this.comboBox_Font.Name = "comboBox_Font";
            this.comboBox_Font.SelectedIndexChanged += new System.EventHandler(this.comboBox_Font_SelectedIndexChanged);
            // 
            // checkBox_ShowSubtitlesWhenPlaying
            // 
            resources.ApplyResources(this.checkBox_ShowSubtitlesWhenPlaying, "checkBox_ShowSubtitlesWhenPlaying");
            this.checkBox_ShowSubtitlesWhenPlaying.ForeColor = System.Drawing.Color.Silver;
            this.checkBox_ShowSubtitlesWhenPlaying.Name = "checkBox_ShowSubtitlesWhenPlaying";
            this.checkBox_ShowSubtitlesWhenPlaying.UseVisualStyleBackColor = true;
            this.checkBox_ShowSubtitlesWhenPlaying.CheckedChanged += new System.EventHandler(this.checkBox_ShowSubtitlesWhenPlaying_CheckedChanged);
            // 
            // KSubtitlesParamPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.Controls.Add(this.checkBox_ShowSubtitlesWhenPlaying);
            this.Controls.Add(this.comboBox_Font);
            this.Controls.Add(this.textBox_Scal);
            this.Controls.Add(this.labelX8);
            this.Controls.Add(this.textBox_Space);
            this.Controls.Add(this.labelX7);
            this.Controls.Add(this.button_crShadow);
            this.Controls.Add(this.button_crfont);
            this.Controls.Add(this.labelX6);
            this.Controls.Add(this.labelX5);
            this.Controls.Add(this.button_crBroder);
            this.Controls.Add(this.labelX4);
            this.Controls.Add(this.textBox_byShadow);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.textBox_byborder);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.labelX1);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.Name = "KSubtitlesParamPanel";
            this.ShowIcon = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_byborder;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_byShadow;
        private DevComponents.DotNetBar.LabelX labelX4;
        private System.Windows.Forms.Button button_crBroder;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX6;
        private System.Windows.Forms.Button button_crfont;
        private System.Windows.Forms.Button button_crShadow;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_Space;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_Scal;
        private System.Windows.Forms.ComboBox comboBox_Font;
        private System.Windows.Forms.CheckBox checkBox_ShowSubtitlesWhenPlaying;
    }
}
