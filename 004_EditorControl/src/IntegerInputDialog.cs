/*
 * Modal integer prompt whose OK handler parses the field itself and only then sets DialogResult,
 * so a bad entry keeps the dialog up; Cancel closes without parsing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EditorControl
{
	/// <summary>
	/// Asks for one integer: TitleText is the caption, PropName labels the field, and after OK
	/// IntValue holds the number typed. OK keeps the dialog open while the text is not an integer.
	/// </summary>
	public class IntegerInputDialog : System.Windows.Forms.Form
	{
		private int m_intValue;
		private System.Windows.Forms.Label label_prop;
		private DevComponents.DotNetBar.Controls.TextBoxX input_value;
		private System.Windows.Forms.Button btn_ok;
		private System.Windows.Forms.Button btn_cancel;

		public string TitleText
		{
			get { return this.Text; }
			set { this.Text = value; }
		}
		public string PropName
		{
			get { return this.label_prop.Text; }
			set { this.label_prop.Text = value; }
		}
		public int IntValue
		{
			get { return m_intValue; }
			set {
				// Setting writes both the stored number and the field text; for example, 5 shows
				// "5".
				m_intValue = value;
				this.input_value.Text = value.ToString();
			}
		}
		public IntegerInputDialog()
		{
			InitializeComponent();
		}

		private void btn_ok_Click(object sender, System.EventArgs e)
		{
			int value;
			// The text is trimmed before parsing, so " 42 " gives 42; empty text or a value beyond
			// int range fails the same way letters do.
			if (!int.TryParse(this.input_value.Text.Trim(), out value))
			{
				MessageBox.Show(this, "请输入整数", this.Text);
				this.input_value.Focus();
				return;
			}
			// Only here does typed text reach IntValue, so after Cancel the getter returns the
			// last value set, not what was typed.
			m_intValue = value;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void btn_cancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void InitializeComponent()
		{
			this.label_prop = new System.Windows.Forms.Label();
			this.input_value = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.btn_ok = new System.Windows.Forms.Button();
			this.btn_cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label_prop
			// 
			this.label_prop.ForeColor = System.Drawing.Color.Silver;
			this.label_prop.Location = new System.Drawing.Point(12, 18);
			this.label_prop.Name = "label_prop";
			this.label_prop.Size = new System.Drawing.Size(96, 21);
			this.label_prop.TabIndex = 0;
			this.label_prop.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// input_value
			// 
			this.input_value.BackColor = System.Drawing.Color.FromArgb(52, 52, 52);
			this.input_value.Border.Class = "TextBoxBorder";
			this.input_value.ForeColor = System.Drawing.Color.Silver;
			this.input_value.Location = new System.Drawing.Point(114, 18);
			this.input_value.Name = "input_value";
			this.input_value.Size = new System.Drawing.Size(120, 21);
			this.input_value.TabIndex = 1;
			this.input_value.Text = "0";
			// 
			// btn_ok
			// 
			this.btn_ok.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_ok.ForeColor = System.Drawing.Color.Silver;
			this.btn_ok.Location = new System.Drawing.Point(78, 56);
			this.btn_ok.Name = "btn_ok";
			this.btn_ok.Size = new System.Drawing.Size(75, 23);
			this.btn_ok.TabIndex = 2;
			this.btn_ok.Text = "确定";
			this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
			// 
			// btn_cancel
			// 
			this.btn_cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_cancel.ForeColor = System.Drawing.Color.Silver;
			this.btn_cancel.Location = new System.Drawing.Point(159, 56);
			this.btn_cancel.Name = "btn_cancel";
			this.btn_cancel.Size = new System.Drawing.Size(75, 23);
			this.btn_cancel.TabIndex = 3;
			this.btn_cancel.Text = "取消";
			this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
			// 
			// IntegerInputDialog
			// 
			this.AcceptButton = this.btn_ok;
			this.CancelButton = this.btn_cancel;
			this.BackColor = System.Drawing.Color.FromArgb(52, 52, 52);
			this.ClientSize = new System.Drawing.Size(250, 92);
			this.Controls.Add(this.label_prop);
			this.Controls.Add(this.input_value);
			this.Controls.Add(this.btn_ok);
			this.Controls.Add(this.btn_cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "IntegerInputDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}
	}
}
