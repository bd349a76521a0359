/*
 * A borderless WinForms login window that acts as the view for LoginPresenter: it exposes control
 * state through ILoginView properties and forwards clicks and the Enter key to presenter methods.
 * The presenter calls back into SwitchMode, OnLoginFailed, OnLoginSuccessful,
 * AddAccountAutoComplete and ResetControl to change what is shown. Checkbox choices are saved to
 * Properties.Settings and to config.ini beside the executable. The constructor restores saved
 * choices before it creates the presenter, then lets the presenter load user data and check the
 * token.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Management;
using System.Windows.Forms;

namespace MovieEditorLauncher
{
    public partial class LoginFormNew : Form, ILoginView
    {
        /// <summary>
        /// Drag state for the custom title bar: set on left-button press and cleared on release.
        /// </summary>
        private bool m_isMouseDown = false;
        /// <summary>
        /// Holds the negated press point within the title bar, so adding it to the screen cursor
        /// gives the new form location.
        /// </summary>
        private Point m_mousePos;
        /// <summary>
        /// Last language index sent to the presenter; it starts at 0, so selecting index 0 alone
        /// never calls ChangeLanguage.
        /// </summary>
        private int m_selectedIndex = 0;

        public IWin32Window View
        {
            get
            {
                return this;
            }
        }

        public LoginPresenter Presenter { private get; set; }

        public int LanguageSelectedIndex
        {
            get
            {
                return comboBoxEx_language.SelectedIndex;
            }

            set
            {
                comboBoxEx_language.SelectedIndex = value;
            }
        }

        public string AccountText
        {
            get
            {
                return textBoxX_Account.Text;
            }
        }

        public string PasswordText
        {
            get
            {
                return textBoxX_Password.Text;
            }
        }

        public bool AdminChecked
        {
            get
            {
                return checkBoxX_Admin.Checked;
            }

            set
            {
                checkBoxX_Admin.Checked = value;
            }
        }

        /// <summary>
        /// Always false here; no control backs it.
        /// </summary>
        public bool UseClientDLLChecked
        {
            get
            {
                return false;
            }
        }

        public bool AgreementChecked
        {
            get
            {
                return checkBoxX_Agreement.Checked;
            }

            set
            {
                checkBoxX_Agreement.Checked = value;
            }
        }

        public bool PrivacyPolicyChecked
        {
            get
            {
                return checkBoxX_privacyPolicy.Checked;
            }

            set
            {
                checkBoxX_privacyPolicy.Checked = value;
            }
        }

        /// <summary>
        /// Plain stored value; nothing in this form links it to checkBoxX_RTX.
        /// </summary>
        public bool EnableRTX { get; set; }

        public bool OpenWithBD
        {
            get { return checkBoxX_OpenWithBD.Checked; }
            set { checkBoxX_OpenWithBD.Checked = value; }
        }

        /// <summary>
        /// Order matters: InitConfig sets the checkboxes first, so their CheckedChanged handlers
        /// run while Presenter is still null. None of those handlers use it. Presenter is then
        /// assigned before LoadUserData and CheckToken, which may call back into this view.
        /// </summary>
        public LoginFormNew()
        {
            InitializeComponent();
            InitConfig();
            SetDoubleBuffered();
            Presenter = new LoginPresenter(this);
            buttonX_Login.Select();
            Presenter.LoadUserData();
            Presenter.CheckToken();

            var sbIniValue = new System.Text.StringBuilder(260);
            // Reads nRenderLevel from the KG3DENGINE section into a 260-character buffer, with
            // "200" as the default.
            FileHelper.ReadIniFile("KG3DENGINE", "nRenderLevel", "200", sbIniValue, 260, Application.StartupPath + @"\config.ini");
            int renderLevel = 200;
            // If parsing fails, TryParse leaves renderLevel at 0, so the box stays unchecked.
            int.TryParse(sbIniValue.ToString(), out renderLevel);
            // Setting Checked raises checkBoxX_RTX_CheckedChanging, which queries the video
            // adapters and can cancel the change. If InitConfig already checked OpenWithBD, the
            // ini holds 250, so this branch is skipped.
            if (renderLevel == 300)
                checkBoxX_RTX.Checked = true;
        }

        /// <summary>
        /// Copies the four saved flags onto their checkboxes. Each change fires its CheckedChanged
        /// handler, which saves the same value again; OpenWithBD also rewrites config.ini. Any
        /// exception is swallowed.
        /// </summary>
        private void InitConfig()
        {
            try
            {
                AgreementChecked = Properties.Settings.Default.AgreeUserAgreement;
                PrivacyPolicyChecked = Properties.Settings.Default.AgreePrivacyPolicy;
                AdminChecked = Properties.Settings.Default.AgreeAdmin;
                OpenWithBD = Properties.Settings.Default.OpenWithBD;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Panel keeps DoubleBuffered protected, so reflection sets it on each panel to reduce
        /// flicker. If the property is not found, the panels are left as they are.
        /// </summary>
        private void SetDoubleBuffered()
        {
            this.DoubleBuffered = true;
            var type = typeof(Panel);
            var property = type.GetProperty("DoubleBuffered",
                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            if (property != null)
            {
                property.SetValue(panel_MainPanel, true);
                property.SetValue(panel_TitleBar, true);
                property.SetValue(panel_Right, true);
                property.SetValue(flowLayoutPanel_TitleBarLeft, true);
                property.SetValue(flowLayoutPanel_TitleBarRight, true);
            }
        }

        private void buttonX_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void buttonX_MiniMize_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Ends a title-bar drag. Focus returns to the form on every release, drag or not.
        /// </summary>
        private void panel_TitleBar_MouseUp(object sender, MouseEventArgs e)
        {
            if (m_isMouseDown)
            {
                m_isMouseDown = false;
            }
            this.Focus();
        }

        private void panel_TitleBar_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Example: a press at (30,10) inside the title bar stores (-30,-10).
                m_mousePos = new Point(-e.X, -e.Y);
                m_isMouseDown = true;
            }
        }

        private void panel_TitleBar_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_isMouseDown)
            {
                // Continuing the example: with the cursor at screen (530,310), the form moves to
                // (500,300), keeping the grab point under the cursor.
                Point mousePos = Control.MousePosition;
                mousePos.Offset(m_mousePos.X, m_mousePos.Y);
                Location = mousePos;
            }
        }

        /// <summary>
        /// Adds an entry to the account box's custom suggestion list (SuggestAppend over
        /// CustomSource).
        /// </summary>
        public void AddAccountAutoComplete(string strAccount)
        {
            textBoxX_Account.AutoCompleteCustomSource.Add(strAccount);
        }

        public void OnLoginFailed(string strMessage, string strResponse)
        {
            // Joins the message and the response with a newline before showing them in a
            // DesktopAlert.
            strMessage = strMessage + "\n" + strResponse;
            DesktopAlert.Show(strMessage);
        }

        public void OnLoginSuccessful()
        {
            // When the form was opened with ShowDialog, setting DialogResult closes it and returns
            // OK to the caller.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Logged in: shows open-editor, logout and close-account and hides account, password,
        /// login and register. Logged out: the reverse.
        /// </summary>
        public void SwitchMode(bool isLogined)
        {
            textBoxX_Account.Visible = !isLogined;
            textBoxX_Password.Visible = !isLogined;
            buttonX_Login.Visible = !isLogined;
            buttonX_Register.Visible = !isLogined;

            buttonX_OpenEditor.Visible = isLogined;
            buttonX_Logout.Visible = isLogined;
            buttonX_CloseAccount.Visible = isLogined;
        }

        public void ResetControl()
        {
            // Switches the thread's UI culture to the presenter's language before the resource
            // manager is created, so lookups use that culture.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Presenter.StrLanguage);
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginFormNew));
            resources.ApplyResources(this, "$this");
            ResetControl(resources, this.Controls);
        }

        /// <summary>
        /// Reapplies localized resources by control name. Panels, including FlowLayoutPanels, are
        /// only descended into and get no resources applied themselves. Controls inside any other
        /// kind of container are not reached.
        /// </summary>
        void ResetControl(System.ComponentModel.ComponentResourceManager resources, Control.ControlCollection controls)
        {
            foreach (Control ctl in controls)
            {
                if (ctl is Panel)//这个是Panel控件，递归其所有子控件
                {
                    ResetControl(resources, ctl.Controls);
                }
                else
                {
                    resources.ApplyResources(ctl, ctl.Name);
                }
            }
        }

        private void buttonX_Login_Click(object sender, EventArgs e)
        {
            Presenter.Login();
        }

        private void buttonX_Register_Click(object sender, EventArgs e)
        {
            Presenter.GoToRegisterWeb();
        }

        private void buttonX_SetClientDir_Click(object sender, EventArgs e)
        {
            Presenter.ShowClientPathForm();
        }

        private void buttonX_Help_Click(object sender, EventArgs e)
        {
            Presenter.GoToHelpWeb();
        }

        private void buttonX_OpenEditor_Click(object sender, EventArgs e)
        {
            Presenter.ExecuteMovieEditorHD();
        }

        private void buttonX_Logout_Click(object sender, EventArgs e)
        {
            Presenter.LogOut();
        }

        private void comboBoxEx_language_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The guard stops a repeated event for the same index from calling ChangeLanguage
            // again.
            if (m_selectedIndex != comboBoxEx_language.SelectedIndex)
            {
                Presenter.ChangeLanguage(comboBoxEx_language.SelectedIndex);
                m_selectedIndex = comboBoxEx_language.SelectedIndex;
            }
        }

        private void textBoxX_Password_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the password box logs in, the same as the login button.
            if (e.KeyCode == Keys.Enter)
                Presenter.Login();
        }

        private void LoginFormNew_Load(object sender, EventArgs e)
        {
        }

        private void checkBoxX_RTX_CheckedChanged(object sender, EventArgs e)
        {
            // Checked writes 300 to nRenderLevel and unchecked writes 200. The OpenWithBD handler
            // writes the same key, so whichever change runs last decides the value.
            var renderLevel = checkBoxX_RTX.Checked ? 300 : 200;
            FileHelper.WriteIniFile("KG3DENGINE", "nRenderLevel", renderLevel.ToString(), Application.StartupPath + @"\config.ini");
        }

        private void checkBoxX1_Click(object sender, EventArgs e)
        {
        }

        private void checkBoxX_Agreement_MouseClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Saves the agreement flag on every change; failures to save are ignored.
        /// </summary>
        private void checkBoxX_Agreement_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                Properties.Settings.Default.AgreeUserAgreement = AgreementChecked;
                Properties.Settings.Default.Save();
            }
            catch
            {
            }
        }

        private void checkBoxX_Agreement_CheckedChanging(object sender, CheckBoxXChangeEventArgs e)
        {
        }

        /// <summary>
        /// Runs before checkBoxX_RTX changes, in either direction, and asks WMI for every
        /// Win32_VideoController. The first Description property of each adapter is collected. If
        /// no description contains "RTX", case-insensitive, the change is cancelled and a message
        /// box lists the adapters found.
        /// </summary>
        private void checkBoxX_RTX_CheckedChanging(object sender, CheckBoxXChangeEventArgs e)
        {
            bool enableRTX = false;

            var searcher = new ManagementObjectSearcher("SELECT * FROM Win32_VideoController");
            List<string> lstAllDisplayDevice = new List<string>();
            foreach (ManagementObject mo in searcher.Get())
            {
                foreach (PropertyData info in mo.Properties)
                {
                    if (info.Name == "Description")
                    {
                        var strDeviceInfo = info.Value.ToString();
                        if (strDeviceInfo.IndexOf("RTX", StringComparison.CurrentCultureIgnoreCase) > 0)
                            enableRTX = true;
                        lstAllDisplayDevice.Add(strDeviceInfo);
                        break;
                    }
                }
            }

            // Cancelling also blocks unchecking when no matching adapter exists.
            e.Cancel = !enableRTX;
            if (!enableRTX)
            {
                string strDeviceInfo = "\n";
                foreach (var item in lstAllDisplayDevice)
                    strDeviceInfo += item + "\n";
                MessageBox.Show(string.Format("当前显示设备列表：{0}没有RTX系列显卡无法开启光线追踪!", strDeviceInfo));
            }
        }

        private void buttonX_CloseAccount_Click(object sender, EventArgs e)
        {
            Presenter.GotoCloseAccountWeb();
        }

        private void checkBoxX_privacyPolicy_MouseClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Same pattern as the agreement box, for the privacy-policy flag.
        /// </summary>
        private void checkBoxX_privacyPolicy_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                Properties.Settings.Default.AgreePrivacyPolicy = PrivacyPolicyChecked;
                Properties.Settings.Default.Save();
            }
            catch
            {
            }
        }

        private void checkBoxX_privacyPolicy_CheckedChanging(object sender, CheckBoxXChangeEventArgs e)
        {
        }

        private void linkLabel_UserAgreement_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Presenter.GotoUserAgreementWeb();
        }

        private void linkLabel_PrivacyPolice_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Presenter.GotoPrivacyPolicyWeb();
        }

        /// <summary>
        /// Same pattern, for the admin flag.
        /// </summary>
        private void checkBoxX_Admin_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                Properties.Settings.Default.AgreeAdmin = AdminChecked;
                Properties.Settings.Default.Save();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Checked writes nRenderLevel 250 (0xfa) and bEnableDayNightCycle 0. Unchecked writes 200
        /// (0xc8) and 1. The flag is then saved to settings, and any exception from the ini writes
        /// or the save is swallowed.
        /// </summary>
        private void checkBoxX_OpenWithBD_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                string configPath = Application.StartupPath + @"\config.ini";
                int renderLevel = OpenWithBD ? 0xfa : 0xc8;
                int nEnableCar = OpenWithBD ? 0 : 1;
                FileHelper.WriteIniFile("KG3DENGINE", "nRenderLevel", renderLevel.ToString(), configPath);
                FileHelper.WriteIniFile("KG3DENGINE", "bEnableDayNightCycle", nEnableCar.ToString(), configPath);
                Properties.Settings.Default.OpenWithBD = OpenWithBD;
                Properties.Settings.Default.Save();
            }
            catch
            {
            }
        }
    }
}
