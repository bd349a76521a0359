/*
 * Shows a read-only agreement and reports the user's choice as DialogResult: button_Login sets OK,
 * button_Register sets Cancel, and both close the form.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Net.NetworkInformation;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Management;

namespace MovieEditorLauncher
{
    public partial class AgreementForm : Form
    {
        public AgreementForm()
        {
            InitializeComponent();
        }
        private void button_Login_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void button_Register_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Empty, so closing the form by other means leaves DialogResult to WinForms.
        /// </summary>
        private void AgreementForm_FormClosing(object sender, FormClosingEventArgs e)
        {

        }
    }
}
