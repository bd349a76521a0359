/*
 * Runs a login window for a launcher that starts bin64\MovieEditorHD.exe under the application's
 * startup folder. At construction it restores a token and a history of account names from
 * UserData.json and then checks the token. An empty token leaves the login fields shown. The
 * shared public token switches straight to logged-in mode, and any other token is checked through
 * QueryLoginByToken. A successful password login launches the editor, saves the new token and
 * exits the application. In logged-in mode a direct-open button starts the editor without asking
 * the server. Changing the language reloads every control's localized resources and then restores
 * the login state and any typed text.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;
using WelraNex;
using System.Collections.Generic;
using System.Threading;
using System.Resources;
using System.Globalization;

namespace MovieEditorLauncher
{
	public class LoginForm : Form
	{
		/// <summary>
		/// Holds the state written to and read from UserData.json with Newtonsoft.Json: the last
		/// login token and every account name entered.
		/// </summary>
		private struct UserData
		{
			public string strToken;
			public List<string> strAccountList;

			public UserData(string strToken)
			{
				this.strToken = strToken;
				strAccountList = new List<string>();
			}
		}

		// 玩家登录信息存档
		const string m_strUserDataPath = "UserData.json";
		// 公用登录token
		const string m_strPublicToken = "20171220";
		/// <summary>
		/// Set while the constructor picks the initial combo box index, so the language handler
		/// skips reloading resources during construction.
		/// </summary>
		private bool m_bNoNeedToUpdate = false;
		private bool m_bHasAgreed = false;
		/// <summary>
		/// Kept so the language handler can restore the logged-in or logged-out layout after
		/// resources reset control visibility.
		/// </summary>
		private bool m_bHasLogined = false;
		private bool m_bIsEditingPsw = false;
		private string m_strAccountHint = "账号通行证";
		private string m_strPasswordHint = "密码";
		/// <summary>
		/// Starts as the thread's UI culture name and is passed to the launched editor. Any value
		/// other than "zh-CN" selects combo box index 1.
		/// </summary>
		private string m_strLanguage = Thread.CurrentThread.CurrentUICulture.ToString();
		/// <summary>
		/// Starts with an empty token, so if no user data file exists, CheckToken returns early and
		/// the login fields stay visible.
		/// </summary>
		private UserData m_userData = new UserData("");

		private IContainer components = null;
		private SplitContainer splitContainer1;
		private SplitContainer splitContainer2;
		private CheckBox checkBox_Agree;
		private Button button_Register;
		private Button button_Login;
		private TextBox textBox_Password;
		private TextBox textBox_Account;
		private CheckBox checkBox_Admin;
		private Button button_Help;
		private Button button_SetClientPath;
		private Label label1;
		private ComboBox comboBox_Language;
		private Label label_LoginFailed;
		private Button button_DirectOpen;
		private Panel panel1;

		public LoginForm()
		{
			InitializeComponent();

			button_Login.Select();

			m_bNoNeedToUpdate = true;
			if (m_strLanguage == "zh-CN")
			{
				comboBox_Language.SelectedIndex = 0;
			}
			else
			{
				comboBox_Language.SelectedIndex = 1;
			}
			m_bNoNeedToUpdate = false;

			// 下列调用顺序不可变
			LoadUserData();
			// CheckToken reads the token that LoadUserData has just restored, so swapping these
			// two calls would always see an empty token.
			CheckToken();
		}


		/// <summary>
		/// Changes only the in-memory list and the autocomplete source. The list reaches disk only
		/// when SaveUserData runs after a successful login.
		/// </summary>
		private void SaveAccountHistory(string account)
		{
			if (m_userData.strAccountList != null && m_userData.strAccountList.Contains(account))
				return;
			m_userData.strAccountList.Add(account);
			textBox_Account.AutoCompleteCustomSource.Add(account);
		}

		private void LoadUserData()
		{
			if (!File.Exists(m_strUserDataPath))
				return;

			// The reader is advanced to its first token before the serializer reads the whole
			// UserData object.
			JsonReader reader = new JsonTextReader(new StreamReader(m_strUserDataPath));
			reader.Read();
			JsonSerializer ser = new JsonSerializer();
			m_userData = ser.Deserialize<UserData>(reader);
			reader.Close();
			foreach (var item in m_userData.strAccountList)
			{
				textBox_Account.AutoCompleteCustomSource.Add(item);
			}
		}

		private void SaveUserData()
		{
			JsonWriter writer = new JsonTextWriter(new StreamWriter(m_strUserDataPath));
			string strRaw = JsonConvert.SerializeObject(m_userData);
			writer.WriteRaw(strRaw);
			writer.Close();
		}

		/// <summary>
		/// Result of the saved-token check. Code 1 keeps logged-in mode and stores the token the
		/// server returned. Any other code returns to the login fields with an expired-session
		/// message.
		/// </summary>
		private void TokenLoginCallback(LoginResponse response)
		{
			if (response.code == 1)
			{
				SwitchMode(true);
				m_userData.strToken = response.token;
				SaveUserData();
			}
			else
			{
				SwitchMode(false);
				label_LoginFailed.Text = "登录已过期，请重新登录";
				label_LoginFailed.Visible = true;
			}
		}

		/// <summary>
		/// Shows either the credential controls or the direct-open button, never both.
		/// </summary>
		private void SwitchMode(bool isLogined)
		{
			m_bHasLogined = isLogined;
			textBox_Account.Visible = !isLogined;
			textBox_Password.Visible = !isLogined;
			checkBox_Agree.Visible = !isLogined;
			button_Login.Visible = !isLogined;
			button_Register.Visible = !isLogined;
			label_LoginFailed.Visible = !isLogined;
			button_DirectOpen.Visible = isLogined;
		}

		private void CheckToken()
		{
			if (string.IsNullOrEmpty(m_userData.strToken))
				return;

			// The shared public token skips the server query entirely and goes straight to
			// logged-in mode.
			if (m_userData.strToken == m_strPublicToken)
			{
				SwitchMode(true);
			}
			else
			{
				CyvoraClient client = new CyvoraClient();
				string uuid = VersionDetector.GetUUID();
				client.QueryLoginByToken(TokenLoginCallback, m_userData.strToken, uuid);
			}
		}

		/// <summary>
		/// On code 1 the token is saved and the application exits even when the editor executable
		/// is missing; a message box reports that case first. Any other code shows the
		/// wrong-credentials message and keeps the form open.
		/// </summary>
		private void LoginCallback(LoginResponse response)
		{
			if (response.code == 1)
			{
				ProcessStartInfo info = new ProcessStartInfo();
				info.FileName = Application.StartupPath + "\\bin64\\MovieEditorHD.exe";
				info.Arguments = "NOTLAUCNER " + m_strLanguage;
				if (checkBox_Admin.Checked)
				{
					// The "runas" verb asks Windows to start the process elevated.
					info.Verb = "runas";//管理员权限运行
				}
				if (File.Exists(info.FileName))
				{
					Process.Start(info);
				}
				else
				{
					string msg = info.FileName + " 不存在!!";
					MessageBox.Show(msg);
				}

				m_userData.strToken = response.token;
				SaveUserData();
				Application.Exit();
			}
			else
			{
				label_LoginFailed.Visible = true;
				label_LoginFailed.Text = "用户名或密码错误";
			}
		}

		/// <summary>
		/// The account hint is cleared on Click rather than Enter, so tabbing into the box leaves
		/// the hint text in place.
		/// </summary>
		private void textBox_Account_Click(object sender, EventArgs e)
		{
			if (textBox_Account.Text.Trim().Equals(m_strAccountHint))
			{
				textBox_Account.Clear();
				textBox_Account.ForeColor = Color.Black;
			}
		}

		private void textBox_Account_Leave(object sender, EventArgs e)
		{
			if (textBox_Account.Text.Trim() == "")
			{
				textBox_Account.Text = m_strAccountHint;
				textBox_Account.ForeColor = Color.Silver;
			}
		}

		/// <summary>
		/// Password masking is switched on only after the hint is removed, so the hint itself stays
		/// readable.
		/// </summary>
		private void textBox_Password_Enter(object sender, EventArgs e)
		{
			if (textBox_Password.Text.Trim().Equals(m_strPasswordHint))
			{
				textBox_Password.UseSystemPasswordChar = true;
				textBox_Password.Clear();
				textBox_Password.ForeColor = Color.Black;
			}
		}

		private void textBox_Password_Leave(object sender, EventArgs e)
		{
			if (textBox_Password.Text.Trim() == "")
			{
				textBox_Password.Text = m_strPasswordHint;
				textBox_Password.ForeColor = Color.Silver;
				textBox_Password.UseSystemPasswordChar = false;
			}
		}

		private void button_SetClientPath_Click(object sender, EventArgs e)
		{
			ClientPathForm form = new ClientPathForm();
			form.ShowDialog(this);
		}

		private void button_Help_Click(object sender, EventArgs e)
		{
			Process.Start("https://movieeditor.example/index.html");
		}

		private void comboBox_Language_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_bNoNeedToUpdate)
				return;

			string temp1 = textBox_Account.Text.Trim();
			string temp2 = textBox_Password.Text.Trim();

			bool isTempSet1 = (textBox_Account.ForeColor != Color.Gray);
			bool isTempSet2 = (textBox_Password.ForeColor != Color.Gray);

			ComboBox box = sender as ComboBox;
			if (box.SelectedIndex == 0)
				m_strLanguage = "zh-CN";
			else
				m_strLanguage = "en-US";
			Thread.CurrentThread.CurrentUICulture = new CultureInfo(m_strLanguage);

			// 变换界面语言
			ComponentResourceManager resources = new ComponentResourceManager(typeof(LoginForm));
			// Reapplying resources resets text, layout and visibility to the designer defaults for
			// the new culture. That is why the login state and typed text are restored afterwards.
			resources.ApplyResources(this, "$this");
			ResetControl(resources, Controls);

			// 下面两行不是自动机制生成的，需要单独处理
			SwitchMode(m_bHasLogined);
			label_LoginFailed.Visible = false;

			if (isTempSet1)
				textBox_Account.Text = temp1;
			if (isTempSet2)
				textBox_Password.Text = temp2;
		}

		/// <summary>
		/// Resource keys are looked up by each control's Name, so a renamed control no longer gets
		/// localized values. Only SplitContainer panels are searched recursively.
		/// </summary>
		private void ResetControl(ComponentResourceManager resources, Control.ControlCollection controls)
		{
			foreach (Control c in controls)
			{
				if (c is SplitContainer)
				{
					SplitContainer splitContainer = c as SplitContainer;
					ResetControl(resources, splitContainer.Panel1.Controls);
					ResetControl(resources, splitContainer.Panel2.Controls);
				}
				else
				{
					resources.ApplyResources(c, c.Name);
				}
			}
		}

		private void button_Login_Click(object sender, EventArgs e)
		{
			// 校验客户端路径
			bool bPassed = HelperFunction.IsConfigClientPathValid();
			// An invalid client path opens the path dialog and stops this attempt; the user must
			// click Login again.
			if (!bPassed)
			{
				MessageBox.Show("游戏客户端目录设置不正,请重新设置");
				button_SetClientPath_Click(sender, e);
				return;
			}

			string account = textBox_Account.Text.Trim();
			string password = textBox_Password.Text.Trim();
			// Empty fields only show the failure label, with whatever text it currently holds, and
			// no request is sent.
			if (account == "" || password == "")
			{
				label_LoginFailed.Visible = true;
				return;
			}
			CyvoraClient client = new CyvoraClient();
			// 保存账户名
			SaveAccountHistory(account);
			// 调用登录界面
			string uuid = VersionDetector.GetUUID();
			client.QueryLogin(LoginCallback, account, password, uuid);
		}

		private void button_Register_Click(object sender, EventArgs e)
		{
			Process.Start("http://account.example/register");
		}

		private void checkBox_Agree_CheckedChanged(object sender, EventArgs e)
		{
			m_bHasAgreed = checkBox_Agree.Checked;
		}

		/// <summary>
		/// The agreement dialog decides the checkbox state: OK checks it and any other result
		/// unchecks it. CheckedChanged then mirrors that state into m_bHasAgreed.
		/// </summary>
		private void checkBox_Agree_MouseDown(object sender, MouseEventArgs e)
		{
			AgreementForm form = new AgreementForm();
			if (DialogResult.OK == form.ShowDialog())
				checkBox_Agree.Checked = true;
			else
				checkBox_Agree.Checked = false;
		}

		/// <summary>
		/// Starts the editor the same way LoginCallback does, but without asking the server or
		/// saving a token, then exits.
		/// </summary>
		private void button_DirectOpen_Click(object sender, EventArgs e)
		{
			ProcessStartInfo info = new ProcessStartInfo();
			info.FileName = Application.StartupPath + "\\bin64\\MovieEditorHD.exe";
			info.Arguments = "NOTLAUCNER " + m_strLanguage;
			if (checkBox_Admin.Checked)
			{
				info.Verb = "runas";//管理员权限运行
			}
			if (File.Exists(info.FileName))
			{
				Process.Start(info);
			}
			else
			{
				string msg = info.FileName + " 不存在!!";
				MessageBox.Show(msg);
			}
			Application.Exit();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout from LoginForm resources. The two combo box items must stay in order,
		/// because the language handler maps index 0 to zh-CN and every other index to en-US.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(LoginForm));
			splitContainer1 = new SplitContainer();
			splitContainer2 = new SplitContainer();
			panel1 = new Panel();
			button_DirectOpen = new Button();
			label_LoginFailed = new Label();
			checkBox_Agree = new CheckBox();
			button_Register = new Button();
			button_Login = new Button();
			textBox_Password = new TextBox();
			textBox_Account = new TextBox();
			label1 = new Label();
			comboBox_Language = new ComboBox();
			checkBox_Admin = new CheckBox();
			button_Help = new Button();
			button_SetClientPath = new Button();
			((ISupportInitialize)splitContainer1).BeginInit();
			splitContainer1.Panel2.SuspendLayout();
			splitContainer1.SuspendLayout();
			((ISupportInitialize)splitContainer2).BeginInit();
			splitContainer2.Panel1.SuspendLayout();
			splitContainer2.Panel2.SuspendLayout();
			splitContainer2.SuspendLayout();
			SuspendLayout();
			// 
			// splitContainer1
			// 
			resources.ApplyResources(splitContainer1, "splitContainer1");
			splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			splitContainer1.Panel1.BackColor = Color.FromArgb(80, 80, 80);
			resources.ApplyResources(splitContainer1.Panel1, "splitContainer1.Panel1");
			// 
			// splitContainer1.Panel2
			// 
			splitContainer1.Panel2.Controls.Add(splitContainer2);
			// 
			// splitContainer2
			// 
			splitContainer2.BackColor = Color.FromArgb(80, 80, 80);
			splitContainer2.BorderStyle = BorderStyle.FixedSingle;
			resources.ApplyResources(splitContainer2, "splitContainer2");
			splitContainer2.Name = "splitContainer2";
			// 
			// splitContainer2.Panel1
			// 
			splitContainer2.Panel1.BackColor = Color.FromArgb(80, 80, 80);
			splitContainer2.Panel1.Controls.Add(panel1);
			splitContainer2.Panel1.Controls.Add(button_DirectOpen);
			splitContainer2.Panel1.Controls.Add(label_LoginFailed);
			splitContainer2.Panel1.Controls.Add(checkBox_Agree);
			splitContainer2.Panel1.Controls.Add(button_Register);
			splitContainer2.Panel1.Controls.Add(button_Login);
			splitContainer2.Panel1.Controls.Add(textBox_Password);
			splitContainer2.Panel1.Controls.Add(textBox_Account);
			// 
			// splitContainer2.Panel2
			// 
			splitContainer2.Panel2.BackColor = Color.FromArgb(80, 80, 80);
			splitContainer2.Panel2.Controls.Add(label1);
			splitContainer2.Panel2.Controls.Add(comboBox_Language);
			splitContainer2.Panel2.Controls.Add(checkBox_Admin);
			splitContainer2.Panel2.Controls.Add(button_Help);
			splitContainer2.Panel2.Controls.Add(button_SetClientPath);
			// 
			// panel1
			// 
			resources.ApplyResources(panel1, "panel1");
			panel1.Name = "panel1";
			// 
			// button_DirectOpen
			// 
			button_DirectOpen.BackColor = Color.DeepSkyBlue;
			button_DirectOpen.FlatAppearance.BorderSize = 0;
			resources.ApplyResources(button_DirectOpen, "button_DirectOpen");
			button_DirectOpen.ForeColor = Color.LightCyan;
			button_DirectOpen.Name = "button_DirectOpen";
			button_DirectOpen.UseVisualStyleBackColor = false;
			button_DirectOpen.Click += new EventHandler(button_DirectOpen_Click);
			// 
			// label_LoginFailed
			// 
			resources.ApplyResources(label_LoginFailed, "label_LoginFailed");
			label_LoginFailed.ForeColor = Color.Tomato;
			label_LoginFailed.Name = "label_LoginFailed";
			// 
			// checkBox_Agree
			// 
			resources.ApplyResources(checkBox_Agree, "checkBox_Agree");
			checkBox_Agree.ForeColor = Color.LightGray;
			checkBox_Agree.Name = "checkBox_Agree";
			checkBox_Agree.UseVisualStyleBackColor = true;
			checkBox_Agree.CheckedChanged += new EventHandler(checkBox_Agree_CheckedChanged);
			checkBox_Agree.MouseDown += new MouseEventHandler(checkBox_Agree_MouseDown);
			// 
			// button_Register
			// 
			button_Register.BackColor = Color.FromArgb(80, 80, 80);
			button_Register.FlatAppearance.BorderColor = Color.FromArgb(70, 70, 70);
			button_Register.FlatAppearance.BorderSize = 0;
			resources.ApplyResources(button_Register, "button_Register");
			button_Register.ForeColor = Color.LightGray;
			button_Register.Name = "button_Register";
			button_Register.UseVisualStyleBackColor = false;
			button_Register.Click += new EventHandler(button_Register_Click);
			// 
			// button_Login
			// 
			button_Login.BackColor = Color.DeepSkyBlue;
			button_Login.FlatAppearance.BorderColor = Color.FromArgb(70, 70, 70);
			button_Login.FlatAppearance.BorderSize = 0;
			resources.ApplyResources(button_Login, "button_Login");
			button_Login.ForeColor = Color.LightCyan;
			button_Login.Name = "button_Login";
			button_Login.UseVisualStyleBackColor = false;
			button_Login.Click += new EventHandler(button_Login_Click);
			// 
			// textBox_Password
			// 
			resources.ApplyResources(textBox_Password, "textBox_Password");
			textBox_Password.ForeColor = Color.Silver;
			textBox_Password.Name = "textBox_Password";
			textBox_Password.Enter += new EventHandler(textBox_Password_Enter);
			textBox_Password.Leave += new EventHandler(textBox_Password_Leave);
			// 
			// textBox_Account
			// 
			textBox_Account.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			textBox_Account.AutoCompleteSource = AutoCompleteSource.CustomSource;
			resources.ApplyResources(textBox_Account, "textBox_Account");
			textBox_Account.ForeColor = Color.Silver;
			textBox_Account.Name = "textBox_Account";
			textBox_Account.Click += new EventHandler(textBox_Account_Click);
			textBox_Account.Leave += new EventHandler(textBox_Account_Leave);
			// 
			// label1
			// 
			resources.ApplyResources(label1, "label1");
			label1.ForeColor = Color.DarkGray;
			label1.Name = "label1";
			// 
			// comboBox_Language
			// 
			resources.ApplyResources(comboBox_Language, "comboBox_Language");
			comboBox_Language.FormattingEnabled = true;
			comboBox_Language.Items.AddRange(new object[] {
				resources.GetString("comboBox_Language.Items"),
				resources.GetString("comboBox_Language.Items1")});
			comboBox_Language.Name = "comboBox_Language";
			comboBox_Language.SelectedIndexChanged += new EventHandler(comboBox_Language_SelectedIndexChanged);
			// 
			// checkBox_Admin
			// 
			resources.ApplyResources(checkBox_Admin, "checkBox_Admin");
			checkBox_Admin.ForeColor = Color.DarkGray;
			checkBox_Admin.Name = "checkBox_Admin";
			checkBox_Admin.UseVisualStyleBackColor = true;
			// 
			// button_Help
			// 
			button_Help.FlatAppearance.BorderColor = Color.FromArgb(70, 70, 70);
			button_Help.FlatAppearance.BorderSize = 0;
			resources.ApplyResources(button_Help, "button_Help");
			button_Help.ForeColor = Color.DarkGray;
			button_Help.Name = "button_Help";
			button_Help.UseVisualStyleBackColor = false;
			button_Help.Click += new EventHandler(button_Help_Click);
			// 
			// button_SetClientPath
			// 
			button_SetClientPath.FlatAppearance.BorderColor = Color.FromArgb(70, 70, 70);
			button_SetClientPath.FlatAppearance.BorderSize = 0;
			resources.ApplyResources(button_SetClientPath, "button_SetClientPath");
			button_SetClientPath.ForeColor = Color.DarkGray;
			button_SetClientPath.Name = "button_SetClientPath";
			button_SetClientPath.UseVisualStyleBackColor = false;
			button_SetClientPath.Click += new EventHandler(button_SetClientPath_Click);
			// 
			// LoginForm
			// 
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.FromArgb(60, 60, 60);
			Controls.Add(splitContainer1);
			DoubleBuffered = true;
			ForeColor = Color.FromArgb(255, 128, 0);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			Name = "LoginForm";
			splitContainer1.Panel2.ResumeLayout(false);
			((ISupportInitialize)splitContainer1).EndInit();
			splitContainer1.ResumeLayout(false);
			splitContainer2.Panel1.ResumeLayout(false);
			splitContainer2.Panel1.PerformLayout();
			splitContainer2.Panel2.ResumeLayout(false);
			splitContainer2.Panel2.PerformLayout();
			((ISupportInitialize)splitContainer2).EndInit();
			splitContainer2.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
