/*
 * Single-line input dialog: pressing Return stores the typed text in InputString, sets the result
 * to OK and closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MovieEditor
{
    public partial class CreateTag : Form
    {
        private IContainer components = null;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_Input;

        /// <summary>
        /// Stays null unless Return was pressed; the text is stored untrimmed and may be empty.
        /// </summary>
        public String InputString { get; set; }

        public CreateTag()
        {
            InitializeComponent();

        }

        private void textBoxX_Input_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                InputString = textBoxX_Input.Text;
                DialogResult = DialogResult.OK;
                Close();
            }
        }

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
            this.textBoxX_Input = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.SuspendLayout();
            // 
            // textBoxX_Input
            // 
            this.textBoxX_Input.Border.Class = "TextBoxBorder";
            this.textBoxX_Input.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxX_Input.Dock = DockStyle.Fill;
            this.textBoxX_Input.Location = new Point(0, 0);
            this.textBoxX_Input.Name = "textBoxX_Input";
            this.textBoxX_Input.PreventEnterBeep = true;
            this.textBoxX_Input.Size = new Size(154, 21);
            this.textBoxX_Input.TabIndex = 0;
            this.textBoxX_Input.KeyDown += new KeyEventHandler(this.textBoxX_Input_KeyDown);
            // 
            // CreateTag
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(154, 22);
            this.Controls.Add(this.textBoxX_Input);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreateTag";
            this.ShowIcon = false;
            this.Text = "InputTag";
            this.ResumeLayout(false);
        }
    }
}
