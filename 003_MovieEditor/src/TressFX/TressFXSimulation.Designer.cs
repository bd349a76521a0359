namespace MovieEditor.TressFX
{
    partial class TressFXSimulation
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
            this.advPropertyGrid1 = new DevComponents.DotNetBar.AdvPropertyGrid();
            ((System.ComponentModel.ISupportInitialize)(this.advPropertyGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // advPropertyGrid1
            // 
            this.advPropertyGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advPropertyGrid1.GridLinesColor = System.Drawing.Color.WhiteSmoke;
            this.advPropertyGrid1.Location = new System.Drawing.Point(0, 0);
            this.advPropertyGrid1.Name = "advPropertyGrid1";
            this.advPropertyGrid1.Size = new System.Drawing.Size(713, 397);
            this.advPropertyGrid1.TabIndex = 0;
            this.advPropertyGrid1.Text = "advPropertyGrid1";
            this.advPropertyGrid1.PropertyValueChanged += new System.ComponentModel.PropertyChangedEventHandler(this.advPropertyGrid1_PropertyValueChanged);
            this.advPropertyGrid1.PropertyValueChanging += new DevComponents.DotNetBar.PropertyValueChangingEventHandler(this.advPropertyGrid1_PropertyValueChanging);
            // 
            // TressFXSimulation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(713, 397);
            this.Controls.Add(this.advPropertyGrid1);
            this.Name = "TressFXSimulation";
            this.Text = "TressFXSimulation";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TressFXSimulation_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.advPropertyGrid1)).EndInit();
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.AdvPropertyGrid advPropertyGrid1;
    }
}
