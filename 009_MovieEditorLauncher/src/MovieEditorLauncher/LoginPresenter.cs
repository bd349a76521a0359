/*
 * Drives the launcher's login screen. LoginPresenter takes requests from an ILoginView, checks the
 * configured client path, the agreement boxes and the input, and sends password or saved-token
 * logins through CyvoraClient. Its callbacks switch the view's mode and store the returned token.
 * UserDataMgr keeps the token and past account names in memory and round-trips them as JSON to a
 * relative file path, so LoadUserData must run before CheckToken for a saved token to be seen.
 * Each successful login, token check and logout rewrites that file. The presenter also opens
 * dialogs and web pages, and starts the HD editor before exiting the application.
 */
using System;
using System.Collections.Generic;
using DevComponents.DotNetBar.Controls;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Diagnostics;
using System.ComponentModel;
using WelraNex;
using Newtonsoft.Json;

namespace MovieEditorLauncher
{
    /// <summary>
    /// Holds one UserData value. Because UserData is a struct, the Token setter writes into this
    /// field directly. LoadUserData replaces the whole value, including the list instance that
    /// AccountList hands out, so a list reference taken before a load goes stale.
    /// </summary>
    public class UserDataMgr
    {
        /// <summary>
        /// Json.NET writes and reads the public fields strToken and strAccountList under those
        /// names, so renaming them changes the file format and older files would no longer fill
        /// them.
        /// </summary>
        struct UserData
        {
            public UserData(string strToken)
            {
                this.strToken = strToken;
                // Starts with an empty list so SaveAccountHistory has somewhere to add names
                // before any file is loaded.
                this.strAccountList = new List<string>();
            }
            public string strToken;
            public List<string> strAccountList;
        };
        /// <summary>
        /// Before any load the token is empty, which makes CheckToken return without doing
        /// anything.
        /// </summary>
        UserData userData = new UserData("");
        public List<string> AccountList
        {
            get { return userData.strAccountList; }
        }
        public string Token
        {
            get { return userData.strToken; }
            set { userData.strToken = value; }
        }

        /// <summary>
        /// Adds a name only once, matched by exact, case-sensitive equality through List.Contains.
        /// When the list is null nothing is stored. The change stays in memory until SaveUserData
        /// writes it.
        /// </summary>
        public void SaveAccountHistory(string account)
        {
            if (userData.strAccountList != null)
            {
                if (userData.strAccountList.Contains(account))
                    return;
                userData.strAccountList.Add(account);
            }
        }
        /// <summary>
        /// Json.NET builds a new UserData from the whole file, and Read() first places the reader
        /// on the opening token. On any exception the previous in-memory data is kept and only the
        /// exception message is shown, so the caller goes on with an empty or earlier state.
        /// </summary>
        public void LoadUserData(string strUserDataPath)
        {
            try
            {
                using (var file = new StreamReader(strUserDataPath))
                using (var jsonTextReader = new JsonTextReader(file))
                {
                    jsonTextReader.Read();
                    var serializer = new JsonSerializer();
                    userData = serializer.Deserialize<UserData>(jsonTextReader);
                }
            }
            catch (UnauthorizedAccessException ex)
            {
                FileInfo objFileInfo = new FileInfo(strUserDataPath);
                System.IO.FileAttributes sAttributes = objFileInfo.Attributes;
                string sAddInfo = string.Empty;
                sAddInfo += "This file attribues is : " + sAttributes.ToString();
                string strMsgSaveFail = ex.Message + "\n" + sAddInfo;
                MessageBox.Show(ex.Message);
            }catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Serializes the token and account list into one JSON string and writes it raw, so the
        /// JsonTextWriter adds no formatting of its own. StreamWriter overwrites any existing file.
        /// Errors are shown in a message box and not rethrown, so callers cannot detect a failed
        /// save.
        /// </summary>
        public void SaveUserData(string strUserDataPath)
        {
            try
            {
                using (var file = new StreamWriter(strUserDataPath))
                using (var jsonTextWriter = new JsonTextWriter(file))
                {
                    string jsonString = JsonConvert.SerializeObject(userData);
                    jsonTextWriter.WriteRaw(jsonString);
                }
            }
            catch (UnauthorizedAccessException ex)
            {
                FileInfo objFileInfo = new FileInfo(strUserDataPath);
                System.IO.FileAttributes sAttributes = objFileInfo.Attributes;
                string sAddInfo = string.Empty;
                sAddInfo += "This file attribues is : " + sAttributes.ToString();
                string strMsgSaveFail = ex.Message + "\n" + sAddInfo;
                MessageBox.Show(ex.Message);
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            
        }
    }
    /// <summary>
    /// Links one ILoginView with a UserDataMgr. The view calls the public methods, and the
    /// presenter reports back through SwitchMode, OnLoginSuccessful, OnLoginFailed and
    /// AddAccountAutoComplete.
    /// </summary>
    public class LoginPresenter
    {
        ILoginView m_view;
        UserDataMgr m_userDataMgr = new UserDataMgr();
        /// <summary>
        /// Starts as the thread's UI culture name, such as zh-CN or zh-TW. ChangeLanguage narrows
        /// it to zh-CN or en-US, and ExecuteMovieEditorHD passes it on the editor's command line.
        /// </summary>
        string m_strLanguage = System.Threading.Thread.CurrentThread.CurrentUICulture.ToString();
        /// <summary>
        /// A relative path, so the file is resolved against the process's current working
        /// directory, not the executable's folder.
        /// </summary>
        const string m_strUserDataPath = "UserData.json";
        /// <summary>
        /// CheckToken accepts a stored token equal to this constant without any server query.
        /// </summary>
        const string m_strPublicToken = "20171220";
        /// <summary>
        /// Kept so ChangeLanguage can put the view back in the right mode after it rebuilds its
        /// controls.
        /// </summary>
        bool m_bHasLogined = false;
        bool m_bHasAgreed = false;
        bool m_bEnableRTX = false;
        public string StrLanguage
        {
            get { return m_strLanguage; }
            set { m_strLanguage = value; }
        }

        public bool HasAgreed
        {
            get { return m_bHasAgreed; }
            set { m_bHasAgreed = value; }
        }

        public bool EnableRTX
        {
            get { return m_bEnableRTX; }
            set { m_bEnableRTX = value; }
        }

        /// <summary>
        /// Gives the view its back-reference first; the view expects one presenter for its
        /// lifetime.
        /// </summary>
        public LoginPresenter(ILoginView view)
        {
            view.Presenter = this;
            m_view = view;
        }

        /// <summary>
        /// The view is told about the name even if it was already in the history, so any duplicate
        /// handling must happen in AddAccountAutoComplete.
        /// </summary>
        public void SaveAccountHistory(string account)
        {
            m_userDataMgr.SaveAccountHistory(account);
            m_view.AddAccountAutoComplete(account);
        }
        /// <summary>
        /// When the file is absent, the token and list stay empty. After a load, every stored
        /// account is pushed to the view's autocomplete.
        /// </summary>
        public void LoadUserData()
        {
            if (File.Exists(m_strUserDataPath))
            {
                m_userDataMgr.LoadUserData(m_strUserDataPath);
                foreach (string account in m_userDataMgr.AccountList)
                {
                    m_view.AddAccountAutoComplete(account);
                }
            }
        }
        public void SaveUserData()
        {
            m_userDataMgr.SaveUserData(m_strUserDataPath);
        }
        //callback
        private void TokenLoginCallback(LoginResponse response)
        {
            if (response.code == 1)
            {
                m_view.SwitchMode(true);
                m_bHasLogined = true;
                m_userDataMgr.Token = response.token;
                SaveUserData();
            }
            else
            {
                m_view.SwitchMode(false);
                m_view.OnLoginFailed("登录已过期，请重新登录", response.msg);
            }
        }
        /// <summary>
        /// With an empty token nothing happens. The public constant logs in locally, with no
        /// network call and no save. Any other token is sent with the machine id from
        /// VersionDetector.GetUUID, and TokenLoginCallback handles the answer.
        /// </summary>
        public void CheckToken()
        {
            if (string.IsNullOrEmpty(m_userDataMgr.Token))
                return;
            if(m_userDataMgr.Token == m_strPublicToken)
            {
                m_view.SwitchMode(true);
                m_bHasLogined = true;
                return;
            }
            CyvoraClient client = new CyvoraClient();
            string tmpUUID = VersionDetector.GetUUID();
            client.QueryLoginByToken((response) => { TokenLoginCallback(response); }, m_userDataMgr.Token, tmpUUID);
        }
        /// <summary>
        /// On success it follows the same path as TokenLoginCallback and adds OnLoginSuccessful. On
        /// failure it reports wrong credentials but, unlike the token path, does not call
        /// SwitchMode.
        /// </summary>
        private void LoginCallback(LoginResponse response)
        {
            if (response.code == 1)
            {
                m_view.SwitchMode(true);
                m_bHasLogined = true;
                m_userDataMgr.Token = response.token;
                SaveUserData();
                m_view.OnLoginSuccessful();
            }
            else
            {
                m_view.OnLoginFailed("用户名或密码错误", response.msg);
            }
        }
        /// <summary>
        /// The checks run in a fixed order. An invalid client path shows an alert and opens the
        /// path dialog. Both agreement boxes must be checked. Then the trimmed account and password
        /// must both be non-empty. The account is added to the history before the server answers,
        /// so a rejected attempt still appears in autocomplete. It reaches disk only with the next
        /// save.
        /// </summary>
        public void Login()
        {
            if (!HelperFunction.IsConfigClientPathValid())
            {
                DesktopAlert.Show("游戏客户端目录设置不正,请重新设置!\n当前客户端路径:" + HelperFunction.GetConfigClientPath());
                ShowClientPathForm();
                return;
            }
            if (!m_view.AgreementChecked || !m_view.PrivacyPolicyChecked)
            {
                DesktopAlert.Show("请先阅读并同意用户协议和隐私政策！");
                return;
            }
            try
            {
                string username = m_view.AccountText.Trim();
                string password = m_view.PasswordText.Trim();
                if (username == "" || password == "")
                {
                    m_view.OnLoginFailed("账号或密码为空","");
                    return;
                }
                CyvoraClient client = new CyvoraClient();
                SaveAccountHistory(username);
                string tmpUUID = VersionDetector.GetUUID();
                client.QueryLogin((response) => { LoginCallback(response); }, username, password, tmpUUID);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Clears the token and saves right away, so the next CheckToken finds nothing. The account
        /// history is kept.
        /// </summary>
        public void LogOut()
        {
            m_userDataMgr.Token = "";
            SaveUserData();
            m_view.SwitchMode(false);
            m_bHasLogined = false;
        }

        //执行动作
        public void ShowClientPathForm()
        {
            // Modal; the method blocks until the dialog closes and then disposes it.
            using (ClientPathForm clientPathForm = new ClientPathForm())
            {
                clientPathForm.ShowDialog();
            }
        }

        /// <summary>
        /// Modal over the login view's window. Only an OK result checks the agreement box; any
        /// other way of closing unchecks it.
        /// </summary>
        public void ShowAgreementForm()
        {
            using (AgreementForm agreemtForm = new AgreementForm())
            {
                agreemtForm.StartPosition = FormStartPosition.CenterScreen;
                if (agreemtForm.ShowDialog(m_view.View) == DialogResult.OK)
                {
                    m_view.AgreementChecked = true;
                }
                else
                {
                    m_view.AgreementChecked = false;
                }
            };
        }

        /// <summary>
        /// These web methods hand a fixed address to the shell, which opens it with the default
        /// handler, normally the browser.
        /// </summary>
        public void GotoUserAgreementWeb()
        {
            Process.Start("https://game-portal.example/show-2466-4548-1.html");
        }

        public void GotoPrivacyPolicyWeb()
        {
            Process.Start("https://game-portal.example/show-2466-4549-1.html");
        }
        public void GoToHelpWeb()
        {
            Process.Start("https://movieeditor.example/index.html");
        }
        public void GotoCloseAccountWeb()
        {
            Process.Start("https://support.example/index.php?r=service&game_id=1");
        }
        public void GoToRegisterWeb()
        {
            Process.Start("http://account.example/register");
        }
        public bool IsUseClientDLL()
        {
            return HelperFunction.IsUseClientDLL();
        }
        public void SetUseClientDLL(bool bIsUseClientDLL)
        {
            HelperFunction.SetUseClientDLL(bIsUseClientDLL);
        }
        /// <summary>
        /// Index 0 selects zh-CN and every other index selects en-US. The view rebuilds its
        /// controls, then SwitchMode with the remembered login flag restores the mode the user was
        /// in.
        /// </summary>
        public void ChangeLanguage(int nSelectedIndex)
        {
            if (nSelectedIndex == 0)
            {
                m_strLanguage = "zh-CN";
            }
            else
            {
                m_strLanguage = "en-US";
            }
            m_view.ResetControl();
            m_view.SwitchMode(m_bHasLogined);
        }

        /// <summary>
        /// Starts bin64\MovieEditorHD.exe under the launcher's folder with arguments such as
        /// "NOTLAUCNER en-US". When the admin box is checked, the runas verb asks Windows for
        /// elevation, and declining that prompt raises Win32Exception. Application.Exit runs
        /// whether or not the start succeeded, so a failed launch closes the launcher after its
        /// error box.
        /// </summary>
        public void ExecuteMovieEditorHD()
        {
            if (!HelperFunction.IsConfigClientPathValid())
            {
                DesktopAlert.Show("游戏客户端目录设置不正,请重新设置!\n当前客户端路径:" + HelperFunction.GetConfigClientPath());
                ShowClientPathForm();
                return;
            }
            ProcessStartInfo processStartInfo = new ProcessStartInfo();
            processStartInfo.FileName = Application.StartupPath + "\\bin64\\MovieEditorHD.exe";
            processStartInfo.Arguments = "NOTLAUCNER " + m_strLanguage;
            if (m_view.AdminChecked)
            {
                processStartInfo.Verb = "runas";
            }
            try
            {
                Process.Start(processStartInfo);
            }
            catch (Win32Exception w32Ex)
            {
                string caption = String.Format("{0}启动失败。\n{1}", processStartInfo.FileName, w32Ex.Message);
                string message = String.Format("错误代码：{0}", w32Ex.NativeErrorCode);
                MessageBox.Show(caption, message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            Application.Exit();
        }
    }
}
