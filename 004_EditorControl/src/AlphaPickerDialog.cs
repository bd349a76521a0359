/*
 * A dialog for choosing an integer alpha from 0 to 255, either by dragging a small triangle slider
 * under a grey ramp or by typing into a text box. One pixel of slider travel is one alpha step.
 * The text box handler, the slider drag, the newAlpha setter and updateValues each write
 * m_alphaNew and the slider X together. OK copies newAlpha into oldAlpha, and Cancel copies
 * oldAlpha back into newAlpha; both then close with the matching DialogResult. The button mouse
 * handlers swap imageList1 indices: 0 normal, 1 hover, 2 pressed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EditorControl {
	public class AlphaPickerDialog : System.Windows.Forms.Form {
		private int m_alphaNew = 255;
		private int m_alphaOld = 255;
		/// <summary>
		/// Slider location inside panel_sliderBack. Its X is kept equal to the alpha value, so it
		/// starts at 255 to match m_alphaNew.
		/// </summary>
		private Point m_currentPosition = new Point(255, 0);
		/// <summary>
		/// True only between MouseDown and MouseUp on the slider, so MouseMove drags only while the
		/// button is held.
		/// </summary>
		private bool m_sliderMouseDown;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btn_ok;
		private System.Windows.Forms.Button btn_cancel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ImageList imageList1;
		private DevComponents.DotNetBar.Controls.TextBoxX input_a;
		private System.Windows.Forms.PictureBox pB_a;
		private System.Windows.Forms.Panel panel_sliderBack;
		private System.Windows.Forms.PictureBox pB_slider;
		/// <summary>
		/// The setter moves the slider but leaves the text box unchanged; call updateValues
		/// afterwards to sync the text.
		/// </summary>
		public int newAlpha
		{
			get { return m_alphaNew; }
			set {
				m_alphaNew = value;
				m_currentPosition.X = value;
				this.pB_slider.Location = m_currentPosition;
			}
		}
		public int oldAlpha
		{
			get { return m_alphaOld; }
			set { m_alphaOld = value; }
		}
		/// <summary>
		/// Setting input_a.Text here raises input_a_TextChanged, which clamps the value again and
		/// repaints the ramp and slider.
		/// </summary>
		public void updateValues()
		{
			m_alphaNew = this.newAlpha;
			m_currentPosition.X = newAlpha;
			this.pB_slider.Location = m_currentPosition;
			this.input_a.Text = m_alphaNew.ToString();
		}
		public AlphaPickerDialog() {
			InitializeComponent();
			this.pB_a.Refresh();
			this.pB_slider.Location = m_currentPosition;
			this.pB_slider.Refresh();
		}
		/// <summary>
		/// Empty text, text longer than three characters, or text Convert.ToInt32 rejects all give
		/// "255". Numbers are clamped, so "300" gives "255", "-5" gives "0", and "abc" throws
		/// inside the try and gives "255".
		/// </summary>
		private string limitAlphaInput(string s) {
			if (s.Length < 1 || s.Length > 3) {
				return "255";
			} else {
				try {
					int a = Convert.ToInt32(s);
					if (a < 0) {
						a = 0;
					}
					if (a > 255) {
						a = 255;
					}
					return a.ToString();
				} catch {
					return "255";
				}
			}
        }

		private void btn_ok_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
			this.btn_ok.ImageIndex = 2;
		}

		private void btn_ok_MouseLeave(object sender, System.EventArgs e) {
			this.btn_ok.ImageIndex = 0;
		}

		private void btn_ok_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) {
			this.btn_ok.ImageIndex = 1;
		}

		private void btn_cancel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) {
			this.btn_cancel.ImageIndex = 1;
		}

		private void btn_cancel_MouseLeave(object sender, System.EventArgs e) {
			this.btn_cancel.ImageIndex = 0;
		}

		private void btn_cancel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
			this.btn_cancel.ImageIndex = 2;
		}

		private void input_a_TextChanged(object sender, System.EventArgs e) {
			// Clearing the box therefore snaps it straight back to "255" rather than leaving it
			// empty.
			this.input_a.Text = limitAlphaInput(this.input_a.Text);
			m_alphaNew = Convert.ToInt32(this.input_a.Text);
			m_currentPosition.X = m_alphaNew;
			this.pB_slider.Location = m_currentPosition;
			this.pB_a.Refresh();
			this.pB_slider.Refresh();
		}

		private void pB_a_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
			using (Brush brushA = new SolidBrush(Color.FromArgb(255, this.newAlpha, this.newAlpha, this.newAlpha))) {
				// Each column x = i is filled with grey level i, so the ramp pixel above the
				// slider X has the same value as the alpha.
				for (int i = 0; i < 256; i++) {
					using (Brush b = new SolidBrush(Color.FromArgb(255, i, i, i))) {
						e.Graphics.FillRectangle(b, i, 0, 1, 16);
					}
				}
				using (Pen pen_in = new Pen(Color.FromArgb(255, 70, 70, 70))) {
					using (Pen pen_out = new Pen(Color.FromArgb(255, 34, 34, 34))) {
						e.Graphics.DrawRectangle(pen_in, 0, 0, pB_a.Width - 1, pB_a.Height - 1);
						e.Graphics.DrawRectangle(pen_out, 0, 0, pB_a.Width, pB_a.Height);
					}
				}
			}
		}

		private void btn_ok_Click(object sender, System.EventArgs e) {
			this.oldAlpha = this.newAlpha;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void btn_cancel_Click(object sender, System.EventArgs e) {
			this.newAlpha = this.oldAlpha;
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// With the 12x12 slider the filled triangle is (0,12), (6,0), (12,12), shaded with the
		/// grey of the current alpha. The outline points are the same triangle raised one pixel,
		/// with an extra point beside the apex.
		/// </summary>
		private void pB_slider_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
			Brush brushA = new SolidBrush(Color.FromArgb(255, this.newAlpha, this.newAlpha, this.newAlpha));
			Point p1 = new System.Drawing.Point(0, pB_slider.Height);
			Point p2 = new System.Drawing.Point(pB_slider.Width / 2, 0);
			Point p3 = new System.Drawing.Point(pB_slider.Width, pB_slider.Height);
			Point[] self = new Point[3];
			Point[] arrowLine = new Point[4];
			self[0] = p1; self[1] = p2; self[2] = p3;
			arrowLine[0].X = p1.X;
			arrowLine[1].X = p2.X - 1;
			arrowLine[2].X = p2.X;
			arrowLine[3].X = p3.X;
			arrowLine[0].Y = p1.Y - 1;
			arrowLine[1].Y = p2.Y - 1;
			arrowLine[2].Y = p2.Y - 1;
			arrowLine[3].Y = p3.Y - 1;
			e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			e.Graphics.FillPolygon(brushA, self);
			Pen pen_arrow = new Pen(Color.FromArgb(255, 34, 34, 34));
			e.Graphics.DrawPolygon(pen_arrow, arrowLine);
			pen_arrow.Dispose();
			brushA.Dispose();
		}

		private void pB_slider_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
			m_sliderMouseDown = true;
		}

		private void pB_slider_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
			m_sliderMouseDown = false;
		}

		private void pB_slider_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) {
			if (this.m_sliderMouseDown) {
				// e.X is relative to the slider, so subtracting half its width (6) centres the
				// slider on the cursor. For example, X=100 and e.X=9 gives 103, which is then
				// clamped to 0..255.
				m_currentPosition.X += e.X - this.pB_slider.Width / 2;
				if (m_currentPosition.X < 0) {
					m_currentPosition.X = 0;
				}
				if (m_currentPosition.X > 255) {
					m_currentPosition.X = 255;
				}
				pB_slider.Location = m_currentPosition;
				m_alphaNew = m_currentPosition.X;
				// Setting Text fires input_a_TextChanged, which reparses the value and repaints
				// the slider as well.
				this.input_a.Text = m_alphaNew.ToString();
				this.pB_a.Refresh();
			}
		}
		protected override void Dispose(bool disposing) {
			if (disposing
				&& components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditorControl.AlphaPickerDialog));
			this.btn_ok = new System.Windows.Forms.Button();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.btn_cancel = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.input_a = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.pB_a = new System.Windows.Forms.PictureBox();
			this.panel_sliderBack = new System.Windows.Forms.Panel();
			this.pB_slider = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pB_a)).BeginInit();
			this.panel_sliderBack.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pB_slider)).BeginInit();
			this.SuspendLayout();
			// 
			// btn_ok
			// 
			this.btn_ok.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(52)))), ((int)(((byte)(52)))));
			this.btn_ok.FlatAppearance.BorderSize = 0;
			this.btn_ok.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(52)))), ((int)(((byte)(52)))));
			this.btn_ok.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(52)))), ((int)(((byte)(52)))));
			this.btn_ok.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_ok.ForeColor = System.Drawing.Color.Silver;
			this.btn_ok.ImageIndex = 0;
			this.btn_ok.ImageList = this.imageList1;
			this.btn_ok.Location = new System.Drawing.Point(213, 64);
			this.btn_ok.Name = "btn_ok";
			this.btn_ok.Size = new System.Drawing.Size(75, 23);
			this.btn_ok.TabIndex = 10;
			this.btn_ok.Text = "确定";
			this.btn_ok.UseVisualStyleBackColor = true;
			this.btn_ok.MouseLeave += new System.EventHandler(this.btn_ok_MouseLeave);
			this.btn_ok.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_ok_MouseMove);
			this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
			this.btn_ok.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_ok_MouseDown);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "button_65X22.png");
			this.imageList1.Images.SetKeyName(1, "buttonMouseMove_65X22.png");
			this.imageList1.Images.SetKeyName(2, "buttonMouseDown_65X22.png");
			this.imageList1.Images.SetKeyName(3, "buttonChecked_65X22.png");
			// 
			// btn_cancel
			// 
			this.btn_cancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(52)))), ((int)(((byte)(52)))));
			this.btn_cancel.FlatAppearance.BorderSize = 0;
			this.btn_cancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(52)))), ((int)(((byte)(52)))));
			this.btn_cancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(52)))), ((int)(((byte)(52)))));
			this.btn_cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_cancel.ForeColor = System.Drawing.Color.Silver;
			this.btn_cancel.ImageIndex = 0;
			this.btn_cancel.ImageList = this.imageList1;
			this.btn_cancel.Location = new System.Drawing.Point(132, 64);
			this.btn_cancel.Name = "btn_cancel";
			this.btn_cancel.Size = new System.Drawing.Size(75, 23);
			this.btn_cancel.TabIndex = 9;
			this.btn_cancel.Text = "取消";
			this.btn_cancel.UseVisualStyleBackColor = true;
			this.btn_cancel.MouseLeave += new System.EventHandler(this.btn_cancel_MouseLeave);
			this.btn_cancel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_cancel_MouseMove);
			this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
			this.btn_cancel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_cancel_MouseDown);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.ForeColor = System.Drawing.Color.Silver;
			this.label1.Location = new System.Drawing.Point(16, 64);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(35, 12);
			this.label1.TabIndex = 8;
			this.label1.Text = "Alpha";
			// 
			// input_a
			// 
			this.input_a.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(52)))), ((int)(((byte)(52)))));
			// 
			// 
			// 
			this.input_a.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.input_a.Border.BorderBottomColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
			this.input_a.Border.BorderBottomWidth = 1;
			this.input_a.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.input_a.Border.BorderLeftColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(34)))), ((int)(((byte)(34)))));
			this.input_a.Border.BorderLeftWidth = 1;
			this.input_a.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.input_a.Border.BorderRightColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(70)))), ((int)(((byte)(70)))));
			this.input_a.Border.BorderRightWidth = 1;
			this.input_a.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.input_a.Border.BorderTopColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(34)))), ((int)(((byte)(34)))));
			this.input_a.Border.BorderTopWidth = 1;
			this.input_a.Border.Class = "TextBoxBorder";
			this.input_a.ForeColor = System.Drawing.Color.Silver;
			this.input_a.Location = new System.Drawing.Point(64, 64);
			this.input_a.Name = "input_a";
			this.input_a.Size = new System.Drawing.Size(46, 21);
			this.input_a.TabIndex = 11;
			this.input_a.Text = "255";
			this.input_a.TextChanged += new System.EventHandler(this.input_a_TextChanged);
			// 
			// pB_a
			// 
			this.pB_a.Location = new System.Drawing.Point(24, 20);
			this.pB_a.Name = "pB_a";
			this.pB_a.Size = new System.Drawing.Size(257, 16);
			this.pB_a.TabIndex = 12;
			this.pB_a.TabStop = false;
			this.pB_a.Paint += new System.Windows.Forms.PaintEventHandler(this.pB_a_Paint);
			// 
			// panel_sliderBack
			// 
			this.panel_sliderBack.Controls.Add(this.pB_slider);
			this.panel_sliderBack.Location = new System.Drawing.Point(18, 36);
			this.panel_sliderBack.Name = "panel_sliderBack";
			this.panel_sliderBack.Size = new System.Drawing.Size(269, 12);
			this.panel_sliderBack.TabIndex = 13;
			// 
			// pB_slider
			// 
			this.pB_slider.Location = new System.Drawing.Point(200, 0);
			this.pB_slider.Name = "pB_slider";
			this.pB_slider.Size = new System.Drawing.Size(12, 12);
			this.pB_slider.TabIndex = 0;
			this.pB_slider.TabStop = false;
			this.pB_slider.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pB_slider_MouseMove);
			this.pB_slider.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pB_slider_MouseDown);
			this.pB_slider.Paint += new System.Windows.Forms.PaintEventHandler(this.pB_slider_Paint);
			this.pB_slider.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pB_slider_MouseUp);
			// 
			// AlphaPickerDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(52)))), ((int)(((byte)(52)))));
			this.ClientSize = new System.Drawing.Size(304, 102);
			this.Controls.Add(this.panel_sliderBack);
			this.Controls.Add(this.pB_a);
			this.Controls.Add(this.input_a);
			this.Controls.Add(this.btn_ok);
			this.Controls.Add(this.btn_cancel);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "AlphaPickerDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Alpha拾取器";
			this.TopMost = true;
			((System.ComponentModel.ISupportInitialize)(this.pB_a)).EndInit();
			this.panel_sliderBack.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pB_slider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
