namespace MovieEditorLauncher
{
    partial class AgreementForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AgreementForm));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.textBoxX_Agreement = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.button_Register = new System.Windows.Forms.Button();
            this.button_Login = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.textBoxX_Agreement);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.button_Register);
            this.splitContainer1.Panel2.Controls.Add(this.button_Login);
            this.splitContainer1.Size = new System.Drawing.Size(728, 428);
            this.splitContainer1.SplitterDistance = 374;
            this.splitContainer1.TabIndex = 0;
            // 
            // textBoxX_Agreement
            // 
            this.textBoxX_Agreement.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            this.textBoxX_Agreement.BackColor = System.Drawing.SystemColors.ControlDark;
            this.textBoxX_Agreement.Border.Class = "TextBoxBorder";
            this.textBoxX_Agreement.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxX_Agreement.CausesValidation = false;
            this.textBoxX_Agreement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxX_Agreement.Location = new System.Drawing.Point(0, 0);
            this.textBoxX_Agreement.Multiline = true;
            this.textBoxX_Agreement.Name = "textBoxX_Agreement";
            this.textBoxX_Agreement.PreventEnterBeep = true;
            this.textBoxX_Agreement.ReadOnly = true;
            this.textBoxX_Agreement.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxX_Agreement.ShortcutsEnabled = false;
            this.textBoxX_Agreement.Size = new System.Drawing.Size(728, 374);
            this.textBoxX_Agreement.TabIndex = 10;
            this.textBoxX_Agreement.TabStop = false;
            this.textBoxX_Agreement.Text = resources.GetString("textBoxX_Agreement.Text");
            this.textBoxX_Agreement.WatermarkBehavior = DevComponents.DotNetBar.eWatermarkBehavior.HideNonEmpty;
            // 
            // button_Register
            // 
            this.button_Register.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.button_Register.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.button_Register.FlatAppearance.BorderSize = 0;
            this.button_Register.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Register.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.button_Register.Location = new System.Drawing.Point(411, 15);
            this.button_Register.Name = "button_Register";
            this.button_Register.Size = new System.Drawing.Size(78, 23);
            this.button_Register.TabIndex = 1;
            this.button_Register.Text = "取消";
            this.button_Register.UseVisualStyleBackColor = false;
            this.button_Register.Click += new System.EventHandler(this.button_Register_Click);
            // 
            // button_Login
            // 
            this.button_Login.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.button_Login.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
            this.button_Login.FlatAppearance.BorderSize = 0;
            this.button_Login.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Login.ForeColor = System.Drawing.Color.LightCyan;
            this.button_Login.Location = new System.Drawing.Point(272, 15);
            this.button_Login.Name = "button_Login";
            this.button_Login.Size = new System.Drawing.Size(78, 23);
            this.button_Login.TabIndex = 0;
            this.button_Login.Text = "同意";
            this.button_Login.UseVisualStyleBackColor = false;
            this.button_Login.Click += new System.EventHandler(this.button_Login_Click);
            // 
            // AgreementForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.ClientSize = new System.Drawing.Size(728, 428);
            this.Controls.Add(this.splitContainer1);
            this.Name = "AgreementForm";
            this.ShowIcon = false;
            this.Text = "用户协议";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AgreementForm_FormClosing);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Button button_Register;
        private System.Windows.Forms.Button button_Login;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_Agreement;
    }
}
