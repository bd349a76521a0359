namespace MovieEditor
{
    partial class ActorLookAtPanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActorLookAtPanel));
            this.btnRatioBone = new System.Windows.Forms.RadioButton();
            this.btnRatioOrg = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnRatioSocket = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.buttonSelectBindLoc = new System.Windows.Forms.Button();
            this.textBoxBind = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.button_SelectObjForBind = new System.Windows.Forms.Button();
            this.textBoxBindObjectName = new System.Windows.Forms.TextBox();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.btnOK = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            resources.ApplyResources(this.btnRatioBone, "btnRatioBone");
            this.btnRatioBone.BackColor = System.Drawing.Color.Transparent;
            this.btnRatioBone.ForeColor = System.Drawing.Color.Silver;
            this.btnRatioBone.Name = "btnRatioBone";
            this.btnRatioBone.UseVisualStyleBackColor = false;
            this.btnRatioBone.CheckedChanged += new System.EventHandler(this.btnRatioBone_CheckedChanged);
            resources.ApplyResources(this.btnRatioOrg, "btnRatioOrg");
            this.btnRatioOrg.BackColor = System.Drawing.Color.Transparent;
            this.btnRatioOrg.Checked = true;
            this.btnRatioOrg.ForeColor = System.Drawing.Color.Silver;
            this.btnRatioOrg.Name = "btnRatioOrg";
            this.btnRatioOrg.TabStop = true;
            this.btnRatioOrg.UseVisualStyleBackColor = false;
            this.btnRatioOrg.CheckedChanged += new System.EventHandler(this.btnRatioOrg_CheckedChanged);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.btnRatioSocket);
            this.groupBox1.Controls.Add(this.btnRatioBone);
            this.groupBox1.Controls.Add(this.btnRatioOrg);
            this.groupBox1.ForeColor = System.Drawing.Color.Silver;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            resources.ApplyResources(this.btnRatioSocket, "btnRatioSocket");
            this.btnRatioSocket.BackColor = System.Drawing.Color.Transparent;
            this.btnRatioSocket.ForeColor = System.Drawing.Color.Silver;
            this.btnRatioSocket.Name = "btnRatioSocket";
            this.btnRatioSocket.UseVisualStyleBackColor = false;
            this.btnRatioSocket.CheckedChanged += new System.EventHandler(this.btnRatioSocket_CheckedChanged);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.buttonSelectBindLoc);
            this.groupBox2.Controls.Add(this.textBoxBind);
            this.groupBox2.Controls.Add(this.labelX1);
            this.groupBox2.Controls.Add(this.button_SelectObjForBind);
            this.groupBox2.Controls.Add(this.textBoxBindObjectName);
            this.groupBox2.Controls.Add(this.labelX2);
            this.groupBox2.ForeColor = System.Drawing.Color.Silver;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            resources.ApplyResources(this.buttonSelectBindLoc, "buttonSelectBindLoc");
            this.buttonSelectBindLoc.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.buttonSelectBindLoc.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.buttonSelectBindLoc.FlatAppearance.BorderSize = 0;
            this.buttonSelectBindLoc.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            this.buttonSelectBindLoc.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.buttonSelectBindLoc.ForeColor = System.Drawing.Color.Silver;
            this.buttonSelectBindLoc.Name = "buttonSelectBindLoc";
            this.buttonSelectBindLoc.UseVisualStyleBackColor = false;
            this.buttonSelectBindLoc.Click += new System.EventHandler(this.buttonSelectBindLoc_Click);
            resources.ApplyResources(this.textBoxBind, "textBoxBind");
            this.textBoxBind.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBoxBind.Border.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBoxBind.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxBind.Border.BorderBottomColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBoxBind.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxBind.Border.BorderLeftColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBoxBind.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxBind.Border.BorderRightColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBoxBind.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Dot;
            this.textBoxBind.Border.BorderTopColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBoxBind.Border.Class = "TextBoxBorder";
            this.textBoxBind.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("textBoxBind.ButtonCustom.DisplayPosition")));
            this.textBoxBind.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("textBoxBind.ButtonCustom.Image")));
            this.textBoxBind.ButtonCustom.Text = resources.GetString("textBoxBind.ButtonCustom.Text");
            this.textBoxBind.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("textBoxBind.ButtonCustom2.DisplayPosition")));
            this.textBoxBind.ButtonCustom2.Image = ((System.Drawing.Image)(resources.GetObject("textBoxBind.ButtonCustom2.Image")));
            this.textBoxBind.ButtonCustom2.Text = resources.GetString("textBoxBind.ButtonCustom2.Text");
            this.textBoxBind.ForeColor = System.Drawing.Color.Silver;
            this.textBoxBind.Name = "textBoxBind";
            this.textBoxBind.ReadOnly = true;
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.ForeColor = System.Drawing.Color.Silver;
            this.labelX1.Name = "labelX1";
            resources.ApplyResources(this.button_SelectObjForBind, "button_SelectObjForBind");
            this.button_SelectObjForBind.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.button_SelectObjForBind.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.button_SelectObjForBind.FlatAppearance.BorderSize = 0;
            this.button_SelectObjForBind.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            this.button_SelectObjForBind.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.button_SelectObjForBind.ForeColor = System.Drawing.Color.Silver;
            this.button_SelectObjForBind.Name = "button_SelectObjForBind";
            this.button_SelectObjForBind.UseVisualStyleBackColor = false;
            this.button_SelectObjForBind.MouseClick += new System.Windows.Forms.MouseEventHandler(this.button_SelectObjForBind_MouseClick);
            resources.ApplyResources(this.textBoxBindObjectName, "textBoxBindObjectName");
            this.textBoxBindObjectName.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.textBoxBindObjectName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxBindObjectName.Name = "textBoxBindObjectName";
            this.textBoxBindObjectName.ReadOnly = true;
            resources.ApplyResources(this.labelX2, "labelX2");
            this.labelX2.ForeColor = System.Drawing.Color.Silver;
            this.labelX2.Name = "labelX2";
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.btnOK.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            this.btnOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.btnOK.ForeColor = System.Drawing.Color.Silver;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.DoubleBuffered = true;
            this.Name = "ActorLookAtPanel";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.RadioButton btnRatioBone;
        private System.Windows.Forms.RadioButton btnRatioOrg;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox textBoxBindObjectName;
        private DevComponents.DotNetBar.LabelX labelX2;
        private System.Windows.Forms.Button button_SelectObjForBind;
        private DevComponents.DotNetBar.LabelX labelX1;
        private System.Windows.Forms.RadioButton btnRatioSocket;
        private System.Windows.Forms.Button buttonSelectBindLoc;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxBind;
        private System.Windows.Forms.Button btnOK;
    }
}
