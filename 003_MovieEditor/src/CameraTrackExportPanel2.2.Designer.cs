namespace MovieEditor
{
    partial class CameraTrackExportPanel2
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CameraTrackExportPanel2));
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.label_CameraTrackText = new DevComponents.DotNetBar.LabelX();
            this.labelX_CameraLookAtTrack = new DevComponents.DotNetBar.LabelX();
            this.label_CameraLookatTrack_Text = new DevComponents.DotNetBar.LabelX();
            this.button_CameraTrack = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.label_CameraText = new DevComponents.DotNetBar.LabelX();
            this.button_Apply = new System.Windows.Forms.Button();
            this.button_Camera = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.button_Consult = new System.Windows.Forms.Button();
            this.label_Consult = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            // 
            // labelX1
            // 
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.ForeColor = System.Drawing.Color.Silver;
            this.labelX1.Name = "labelX1";
            // 
            // label_CameraTrackText
            // 
            resources.ApplyResources(this.label_CameraTrackText, "label_CameraTrackText");
            this.label_CameraTrackText.ForeColor = System.Drawing.Color.Silver;
            this.label_CameraTrackText.Name = "label_CameraTrackText";
            // 
            // labelX_CameraLookAtTrack
            // 
            resources.ApplyResources(this.labelX_CameraLookAtTrack, "labelX_CameraLookAtTrack");
            this.labelX_CameraLookAtTrack.ForeColor = System.Drawing.Color.Silver;
            this.labelX_CameraLookAtTrack.Name = "labelX_CameraLookAtTrack";
            // 
            // label_CameraLookatTrack_Text
            // 
            resources.ApplyResources(this.label_CameraLookatTrack_Text, "label_CameraLookatTrack_Text");
            this.label_CameraLookatTrack_Text.ForeColor = System.Drawing.Color.Silver;
            this.label_CameraLookatTrack_Text.Name = "label_CameraLookatTrack_Text";
            // 
            // button_CameraTrack
            // 
            resources.ApplyResources(this.button_CameraTrack, "button_CameraTrack");
            this.button_CameraTrack.FlatAppearance.BorderSize = 0;
            this.button_CameraTrack.ForeColor = System.Drawing.Color.Silver;
            this.button_CameraTrack.Name = "button_CameraTrack";
            this.button_CameraTrack.UseVisualStyleBackColor = true;
            this.button_CameraTrack.Click += new System.EventHandler(this.button_CameraTrack_Click);
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(42)))), ((int)(((byte)(42)))));
            this.button2.FlatAppearance.BorderSize = 0;
            this.button2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(42)))), ((int)(((byte)(42)))));
            this.button2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(42)))), ((int)(((byte)(42)))));
            this.button2.ForeColor = System.Drawing.Color.Silver;
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // labelX5
            // 
            resources.ApplyResources(this.labelX5, "labelX5");
            this.labelX5.ForeColor = System.Drawing.Color.Silver;
            this.labelX5.Name = "labelX5";
            // 
            // label_CameraText
            // 
            resources.ApplyResources(this.label_CameraText, "label_CameraText");
            this.label_CameraText.ForeColor = System.Drawing.Color.Silver;
            this.label_CameraText.Name = "label_CameraText";
            // 
            // button_Apply
            // 
            resources.ApplyResources(this.button_Apply, "button_Apply");
            this.button_Apply.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.button_Apply.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.button_Apply.FlatAppearance.BorderSize = 0;
            this.button_Apply.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(27)))), ((int)(((byte)(27)))));
            this.button_Apply.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.button_Apply.ForeColor = System.Drawing.Color.Silver;
            this.button_Apply.Name = "button_Apply";
            this.button_Apply.UseVisualStyleBackColor = false;
            this.button_Apply.Click += new System.EventHandler(this.button_Apply_Click);
            // 
            // button_Camera
            // 
            resources.ApplyResources(this.button_Camera, "button_Camera");
            this.button_Camera.FlatAppearance.BorderSize = 0;
            this.button_Camera.ForeColor = System.Drawing.Color.Silver;
            this.button_Camera.Name = "button_Camera";
            this.button_Camera.UseVisualStyleBackColor = true;
            this.button_Camera.Click += new System.EventHandler(this.button_Camera_Click);
            // 
            // saveFileDialog1
            // 
            resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
            // 
            // button_Consult
            // 
            resources.ApplyResources(this.button_Consult, "button_Consult");
            this.button_Consult.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(42)))), ((int)(((byte)(42)))));
            this.button_Consult.FlatAppearance.BorderSize = 0;
            this.button_Consult.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(42)))), ((int)(((byte)(42)))));
            this.button_Consult.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(42)))), ((int)(((byte)(42)))));
            this.button_Consult.ForeColor = System.Drawing.Color.Silver;
            this.button_Consult.Name = "button_Consult";
            this.button_Consult.UseVisualStyleBackColor = true;
            this.button_Consult.Click += new System.EventHandler(this.button_Consult_Click);
            // 
            // label_Consult
            // 
            resources.ApplyResources(this.label_Consult, "label_Consult");
            this.label_Consult.ForeColor = System.Drawing.Color.Silver;
            this.label_Consult.Name = "label_Consult";
            // 
            // labelX3
            // 
            resources.ApplyResources(this.labelX3, "labelX3");
            this.labelX3.ForeColor = System.Drawing.Color.Silver;
            this.labelX3.Name = "labelX3";
            // 
            // labelX2
            // 
            resources.ApplyResources(this.labelX2, "labelX2");
            this.labelX2.ForeColor = System.Drawing.Color.Silver;
            this.labelX2.Name = "labelX2";
            // 
            // CameraTrackExportPanel2
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.button_Consult);
            this.Controls.Add(this.label_Consult);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.button_Camera);
            this.Controls.Add(this.button_Apply);
            this.Controls.Add(this.label_CameraText);
            this.Controls.Add(this.labelX5);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button_CameraTrack);
            this.Controls.Add(this.label_CameraLookatTrack_Text);
            this.Controls.Add(this.labelX_CameraLookAtTrack);
            this.Controls.Add(this.label_CameraTrackText);
            this.Controls.Add(this.labelX1);
            this.Name = "CameraTrackExportPanel2";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CameraTrackExportPanel2_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX label_CameraTrackText;
        private DevComponents.DotNetBar.LabelX labelX_CameraLookAtTrack;
        private DevComponents.DotNetBar.LabelX label_CameraLookatTrack_Text;
        private System.Windows.Forms.Button button_CameraTrack;
        private System.Windows.Forms.Button button2;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX label_CameraText;
        private System.Windows.Forms.Button button_Apply;
        private System.Windows.Forms.Button button_Camera;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Button button_Consult;
        private DevComponents.DotNetBar.LabelX label_Consult;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX2;
    }
}
