namespace ResourceForm
{
    partial class ModelView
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
            this.SuspendLayout();
            // 
            // ModelView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(363, 268);
            this.Name = "ModelView";
            this.Text = "ModelView";
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ModelView_MouseDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ModelView_KeyUp);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ModelView_FormClosing);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ModelView_MouseMove);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ModelView_KeyDown);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
