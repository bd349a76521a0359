namespace MovieEditor.ActorEditor
{
    partial class ReNameForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReNameForm));
            this.textBoxX1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            resources.ApplyResources(this.textBoxX1, "textBoxX1");
            this.textBoxX1.Border.Class = "TextBoxBorder";
            this.textBoxX1.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("textBoxX1.ButtonCustom.DisplayPosition")));
            this.textBoxX1.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("textBoxX1.ButtonCustom.Image")));
            this.textBoxX1.ButtonCustom.Text = resources.GetString("textBoxX1.ButtonCustom.Text");
            this.textBoxX1.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("textBoxX1.ButtonCustom2.DisplayPosition")));
            this.textBoxX1.ButtonCustom2.Image = ((System.Drawing.Image)(resources.GetObject("textBoxX1.ButtonCustom2.Image")));
            this.textBoxX1.ButtonCustom2.Text = resources.GetString("textBoxX1.ButtonCustom2.Text");
            this.textBoxX1.Name = "textBoxX1";
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.Name = "labelX1";
            resources.ApplyResources(this.buttonX1, "buttonX1");
            this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Click += new System.EventHandler(this.buttonX1_Click);
            resources.ApplyResources(this.labelX2, "labelX2");
            this.labelX2.ForeColor = System.Drawing.Color.DarkRed;
            this.labelX2.Name = "labelX2";
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.buttonX1);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.textBoxX1);
            this.DoubleBuffered = true;
            this.Name = "ReNameForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX1;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.ButtonX buttonX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
    }
}
