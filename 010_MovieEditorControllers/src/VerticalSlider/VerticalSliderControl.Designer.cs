namespace VerticalSlider
{
    partial class VerticalSlider
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btn_reset = new System.Windows.Forms.Button();
            this.slider_value = new System.Windows.Forms.NumericUpDown();
            this.con_bg = new System.Windows.Forms.Panel();
            this.con_handle = new System.Windows.Forms.PictureBox();
            this.circle_scale = new CustomControls.CustomCircle();
            this.slider_bar = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.slider_value)).BeginInit();
            this.con_bg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.con_handle)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.btn_reset, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.slider_value, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.con_bg, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(100, 252);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // btn_reset
            // 
            this.btn_reset.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_reset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_reset.ForeColor = System.Drawing.Color.Silver;
            this.btn_reset.Location = new System.Drawing.Point(0, 222);
            this.btn_reset.Margin = new System.Windows.Forms.Padding(0);
            this.btn_reset.Name = "btn_reset";
            this.btn_reset.Size = new System.Drawing.Size(100, 30);
            this.btn_reset.TabIndex = 0;
            this.btn_reset.Text = "RESET";
            this.btn_reset.UseVisualStyleBackColor = true;
            this.btn_reset.Click += new System.EventHandler(this.btn_reset_Click);
            // 
            // slider_value
            // 
            this.slider_value.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.slider_value.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.slider_value.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.slider_value.ForeColor = System.Drawing.Color.Silver;
            this.slider_value.Location = new System.Drawing.Point(0, 204);
            this.slider_value.Margin = new System.Windows.Forms.Padding(0);
            this.slider_value.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.slider_value.Name = "slider_value";
            this.slider_value.Size = new System.Drawing.Size(100, 16);
            this.slider_value.TabIndex = 1;
            this.slider_value.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.slider_value.ValueChanged += new System.EventHandler(this.slider_value_ValueChanged);
            // 
            // con_bg
            // 
            this.con_bg.BackColor = System.Drawing.SystemColors.ControlLight;
            this.con_bg.Controls.Add(this.con_handle);
            this.con_bg.Controls.Add(this.circle_scale);
            this.con_bg.Controls.Add(this.slider_bar);
            this.con_bg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.con_bg.Location = new System.Drawing.Point(0, 0);
            this.con_bg.Margin = new System.Windows.Forms.Padding(0);
            this.con_bg.Name = "con_bg";
            this.con_bg.Size = new System.Drawing.Size(100, 202);
            this.con_bg.TabIndex = 2;
            // 
            // con_handle
            // 
            this.con_handle.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.con_handle.BackColor = System.Drawing.Color.LightSkyBlue;
            this.con_handle.Location = new System.Drawing.Point(35, 86);
            this.con_handle.Name = "con_handle";
            this.con_handle.Size = new System.Drawing.Size(30, 20);
            this.con_handle.TabIndex = 1;
            this.con_handle.TabStop = false;
            this.con_handle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.con_handle_MouseDown);
            this.con_handle.MouseHover += new System.EventHandler(this.con_handle_MouseHover);
            this.con_handle.MouseLeave += new System.EventHandler(this.con_handle_MouseLeave);
            this.con_handle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.con_handle_MouseMove);
            // 
            // circle_scale
            // 
            this.circle_scale.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.circle_scale.BackColor = System.Drawing.Color.Transparent;
            this.circle_scale.ForeColor = System.Drawing.Color.DodgerBlue;
            this.circle_scale.Location = new System.Drawing.Point(30, 76);
            this.circle_scale.Name = "circle_scale";
            this.circle_scale.Size = new System.Drawing.Size(40, 40);
            this.circle_scale.TabIndex = 4;
            this.circle_scale.Text = "customCircle1";
            this.circle_scale.MouseHover += new System.EventHandler(this.circle_scale_MouseHover);
            this.circle_scale.MouseLeave += new System.EventHandler(this.circle_scale_MouseLeave);
            this.circle_scale.MouseMove += new System.Windows.Forms.MouseEventHandler(this.circle_scale_MouseMove);
            // 
            // slider_bar
            // 
            this.slider_bar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.slider_bar.BackColor = System.Drawing.Color.DimGray;
            this.slider_bar.Location = new System.Drawing.Point(46, 10);
            this.slider_bar.Name = "slider_bar";
            this.slider_bar.Size = new System.Drawing.Size(8, 182);
            this.slider_bar.TabIndex = 2;
            // 
            // VerticalSlider
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "VerticalSlider";
            this.Size = new System.Drawing.Size(100, 252);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.slider_value)).EndInit();
            this.con_bg.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.con_handle)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button btn_reset;
        private System.Windows.Forms.NumericUpDown slider_value;
        private System.Windows.Forms.Panel con_bg;
        private System.Windows.Forms.PictureBox con_handle;
        private System.Windows.Forms.Panel slider_bar;
        private CustomControls.CustomCircle circle_scale;
    }
}
