namespace MovieEditor
{
    partial class ColorCurveForm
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
            this.curveDataControl = new CurveDataEditWinFormControlLib.CurveDataEditWinFormControl();
            this.SuspendLayout();
            // 
            // curveDataControl
            // 
            this.curveDataControl.AnimationInterval = 0;
            this.curveDataControl.AutoResize = false;
            this.curveDataControl.CurrentLineType = CurveDataEditControlLib.Utils.LineType.Curve;
            this.curveDataControl.CurrentOperateMode = CurveDataEditControlLib.Utils.OperateMode.Normal;
            this.curveDataControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.curveDataControl.GridXMarkVisible = true;
            this.curveDataControl.Location = new System.Drawing.Point(0, 0);
            this.curveDataControl.Name = "curveDataControl";
            this.curveDataControl.Size = new System.Drawing.Size(215, 200);
            this.curveDataControl.TabIndex = 0;
            this.curveDataControl.TimeShaftControlBackColor = System.Windows.Media.Color.FromArgb(((byte)(255)), ((byte)(55)), ((byte)(55)), ((byte)(55)));
            this.curveDataControl.TimeShaftCursorFrame = 0;
            this.curveDataControl.TimeShaftCursorVisible = true;
            this.curveDataControl.UseWaitCursor = true;
            // 
            // ColorCurveForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(215, 200);
            this.Controls.Add(this.curveDataControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ColorCurveForm";
            this.Text = "ColorCurveForm";
            this.ResumeLayout(false);
        }

        private CurveDataEditWinFormControlLib.CurveDataEditWinFormControl curveDataControl;
    }
}
