using System.Windows;

namespace SequenceManageControlLib.Windows
{
    /// <summary>
    /// Asks for one line of text, e.g. a new name; ShowDialog is true only when confirmed.
    /// </summary>
    public partial class InputTextWindow : Window
    {
        public InputTextWindow(string inputText, string titleText)
        {
            InitializeComponent();
            Title = titleText;
            inputTextBox.Text = inputText;
            inputTextBox.SelectAll();
            inputTextBox.Focus();
        }

        public string InputText
        {
            get { return inputTextBox.Text; }
        }

        private void okButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
