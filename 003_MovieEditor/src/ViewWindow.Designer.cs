namespace MovieEditor
{
    partial class ViewWindow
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
            // ViewWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.ClientSize = new System.Drawing.Size(439, 322);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ViewWindow";
            this.Text = "ViewWindow";
            this.DoubleClick += new System.EventHandler(this.ViewWindow_DoubleClick);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ViewWindow_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ViewWindow_KeyUp);
            this.Leave += new System.EventHandler(this.ViewWindow_Leave);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ViewWindow_MouseDoubleClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ViewWindow_MouseDown);
            this.MouseEnter += new System.EventHandler(this.ViewWindow_MouseEnter);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ViewWindow_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ViewWindow_MouseUp);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
