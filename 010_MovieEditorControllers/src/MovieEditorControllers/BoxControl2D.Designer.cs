namespace MovieEditorControllers {
    partial class BoxControl2D
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.con_bg = new System.Windows.Forms.Panel();
            this.con_handle = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label_x = new System.Windows.Forms.Label();
            this.label_y = new System.Windows.Forms.Label();
            this.val_x = new System.Windows.Forms.Label();
            this.val_y = new System.Windows.Forms.Label();
            this.btn_resetPoint = new System.Windows.Forms.Button();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.btn_resetRing = new System.Windows.Forms.Button();
            this.circle_scale = new CustomControls.CustomCircle();
            this.con_bg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.con_handle)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // con_bg
            // 
            this.con_bg.BackColor = System.Drawing.SystemColors.ControlLight;
            this.con_bg.Controls.Add(this.con_handle);
            this.con_bg.Controls.Add(this.circle_scale);
            this.con_bg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.con_bg.Location = new System.Drawing.Point(0, 0);
            this.con_bg.Margin = new System.Windows.Forms.Padding(0);
            this.con_bg.Name = "con_bg";
            this.con_bg.Size = new System.Drawing.Size(200, 187);
            this.con_bg.TabIndex = 0;
            // 
            // con_handle
            // 
            this.con_handle.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.con_handle.BackColor = System.Drawing.Color.LightSkyBlue;
            this.con_handle.Location = new System.Drawing.Point(85, 78);
            this.con_handle.Margin = new System.Windows.Forms.Padding(0);
            this.con_handle.Name = "con_handle";
            this.con_handle.Size = new System.Drawing.Size(30, 28);
            this.con_handle.TabIndex = 0;
            this.con_handle.TabStop = false;
            this.con_handle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.con_handle_MouseDown);
            this.con_handle.MouseLeave += new System.EventHandler(this.con_handle_MouseLeave);
            this.con_handle.MouseHover += new System.EventHandler(this.con_handle_MouseHover);
            this.con_handle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.con_handle_MouseMove);
            this.con_handle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.con_handle_MouseUp);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.label_x, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label_y, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.val_x, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.val_y, 3, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 187);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(200, 18);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // label_x
            // 
            this.label_x.AutoSize = true;
            this.label_x.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_x.ForeColor = System.Drawing.Color.Silver;
            this.label_x.Location = new System.Drawing.Point(0, 0);
            this.label_x.Margin = new System.Windows.Forms.Padding(0);
            this.label_x.Name = "label_x";
            this.label_x.Size = new System.Drawing.Size(20, 18);
            this.label_x.TabIndex = 0;
            this.label_x.Text = "X";
            this.label_x.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_y
            // 
            this.label_y.AutoSize = true;
            this.label_y.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_y.ForeColor = System.Drawing.Color.Silver;
            this.label_y.Location = new System.Drawing.Point(100, 0);
            this.label_y.Margin = new System.Windows.Forms.Padding(0);
            this.label_y.Name = "label_y";
            this.label_y.Size = new System.Drawing.Size(20, 18);
            this.label_y.TabIndex = 1;
            this.label_y.Text = "Y";
            this.label_y.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // val_x
            // 
            this.val_x.AutoSize = true;
            this.val_x.Dock = System.Windows.Forms.DockStyle.Fill;
            this.val_x.ForeColor = System.Drawing.Color.Silver;
            this.val_x.Location = new System.Drawing.Point(20, 0);
            this.val_x.Margin = new System.Windows.Forms.Padding(0);
            this.val_x.Name = "val_x";
            this.val_x.Size = new System.Drawing.Size(80, 18);
            this.val_x.TabIndex = 2;
            this.val_x.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // val_y
            // 
            this.val_y.AutoSize = true;
            this.val_y.Dock = System.Windows.Forms.DockStyle.Fill;
            this.val_y.ForeColor = System.Drawing.Color.Silver;
            this.val_y.Location = new System.Drawing.Point(120, 0);
            this.val_y.Margin = new System.Windows.Forms.Padding(0);
            this.val_y.Name = "val_y";
            this.val_y.Size = new System.Drawing.Size(80, 18);
            this.val_y.TabIndex = 3;
            this.val_y.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_resetPoint
            // 
            this.btn_resetPoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_resetPoint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_resetPoint.ForeColor = System.Drawing.Color.Silver;
            this.btn_resetPoint.Location = new System.Drawing.Point(0, 0);
            this.btn_resetPoint.Margin = new System.Windows.Forms.Padding(0);
            this.btn_resetPoint.Name = "btn_resetPoint";
            this.btn_resetPoint.Size = new System.Drawing.Size(100, 28);
            this.btn_resetPoint.TabIndex = 2;
            this.btn_resetPoint.Text = "POINT RESET";
            this.btn_resetPoint.UseVisualStyleBackColor = true;
            this.btn_resetPoint.Click += new System.EventHandler(this.btn_reset_point_Click);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel1, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.con_bg, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 0, 2);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(200, 233);
            this.tableLayoutPanel2.TabIndex = 3;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.btn_resetPoint, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.btn_resetRing, 1, 0);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 205);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(200, 28);
            this.tableLayoutPanel3.TabIndex = 2;
            // 
            // btn_resetRing
            // 
            this.btn_resetRing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_resetRing.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_resetRing.ForeColor = System.Drawing.Color.Silver;
            this.btn_resetRing.Location = new System.Drawing.Point(100, 0);
            this.btn_resetRing.Margin = new System.Windows.Forms.Padding(0);
            this.btn_resetRing.Name = "btn_resetRing";
            this.btn_resetRing.Size = new System.Drawing.Size(100, 28);
            this.btn_resetRing.TabIndex = 3;
            this.btn_resetRing.Text = "RING RESET";
            this.btn_resetRing.UseVisualStyleBackColor = true;
            this.btn_resetRing.Click += new System.EventHandler(this.btn_resetRing_Click);
            // 
            // circle_scale
            // 
            this.circle_scale.BackColor = System.Drawing.Color.Transparent;
            this.circle_scale.ForeColor = System.Drawing.Color.DodgerBlue;
            this.circle_scale.Location = new System.Drawing.Point(66, 61);
            this.circle_scale.Name = "circle_scale";
            this.circle_scale.Size = new System.Drawing.Size(66, 61);
            this.circle_scale.TabIndex = 1;
            this.circle_scale.Text = "customCircle1";
            this.circle_scale.MouseLeave += new System.EventHandler(this.circle_scale_MouseLeave);
            this.circle_scale.MouseHover += new System.EventHandler(this.circle_scale_MouseHover);
            this.circle_scale.MouseMove += new System.Windows.Forms.MouseEventHandler(this.circle_scale_MouseMove);
            // 
            // BoxControl2D
            // 
            AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.Controls.Add(this.tableLayoutPanel2);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "BoxControl2D";
            this.Size = new System.Drawing.Size(200, 233);
            this.con_bg.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.con_handle)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel con_bg;
        private System.Windows.Forms.PictureBox con_handle;
        private CustomControls.CustomCircle circle_scale;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label_x;
        private System.Windows.Forms.Label label_y;
        private System.Windows.Forms.Label val_x;
        private System.Windows.Forms.Label val_y;
        private System.Windows.Forms.Button btn_resetPoint;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Button btn_resetRing;
    }
}
