/*
 * Modal single-line text prompt built entirely in code. It places a text box above OK and Cancel
 * buttons in a fixed-size dialog centred on its parent, and the caller reads and writes the text
 * through TextBoxInput.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace MovieEditor
{
    /// <summary>
    /// Asks for one line of text (a name). TextBoxInput holds the start text and, after OK, the
    /// text entered.
    /// </summary>
    public class TextInputDialog : Office2007Form
    {
        private TextBox textBox_Input;
        private Button button_OK;
        private Button button_Cancel;

        public TextInputDialog()
        {
            textBox_Input = new TextBox();
            button_OK = new Button();
            button_Cancel = new Button();

            textBox_Input.SetBounds(12, 12, 260, 21);
            button_OK.SetBounds(116, 44, 75, 23);
            button_OK.Text = "OK";
            // Giving each button a DialogResult lets a click end ShowDialog with that result
            // without any Click handler.
            button_OK.DialogResult = DialogResult.OK;
            button_Cancel.SetBounds(197, 44, 75, 23);
            button_Cancel.Text = "Cancel";
            button_Cancel.DialogResult = DialogResult.Cancel;

            Controls.Add(textBox_Input);
            Controls.Add(button_OK);
            Controls.Add(button_Cancel);
            // Enter presses OK and Escape presses Cancel.
            AcceptButton = button_OK;
            CancelButton = button_Cancel;
            ClientSize = new System.Drawing.Size(284, 78);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            Text = "Input";
        }

        /// <summary>
        /// Reads the box live, so after Cancel it still returns whatever was typed; callers check
        /// the ShowDialog result first.
        /// </summary>
        public string TextBoxInput
        {
            get { return textBox_Input.Text; }
            set { textBox_Input.Text = value; }
        }
    }
}
