namespace MovieEditor
{
    partial class PlotParamPanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlotParamPanel));
            this.checkBox_EnableGameDOF = new System.Windows.Forms.CheckBox();
            this.checkBox_DisableGameBGMusic = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // checkBox_EnableGameDOF
            // 
            resources.ApplyResources(this.checkBox_EnableGameDOF, "checkBox_EnableGameDOF");
            this.checkBox_EnableGameDOF.ForeColor = System.Drawing.Color.Silver;
            this.checkBox_EnableGameDOF.Name = "checkBox_EnableGameDOF";
            this.checkBox_EnableGameDOF.UseVisualStyleBackColor = true;
            // 
            // checkBox_DisableGameBGMusic
            // 
            resources.ApplyResources(this.checkBox_DisableGameBGMusic, "checkBox_DisableGameBGMusic");
            this.checkBox_DisableGameBGMusic.ForeColor = System.Drawing.Color.Silver;
            this.checkBox_DisableGameBGMusic.Name = "checkBox_DisableGameBGMusic";
            this.checkBox_DisableGameBGMusic.UseVisualStyleBackColor = true;
            // 
            // PlotParamPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.Controls.Add(this.checkBox_DisableGameBGMusic);
            this.Controls.Add(this.checkBox_EnableGameDOF);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.Name = "PlotParamPanel";
            this.ShowIcon = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckBox checkBox_EnableGameDOF;
        private System.Windows.Forms.CheckBox checkBox_DisableGameBGMusic;
    }
}
