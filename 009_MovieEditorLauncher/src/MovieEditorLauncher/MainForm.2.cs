using System;
using System.Windows.Forms;

namespace MovieEditorLauncher
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Set while the constructor picks the initial combo item, so the SelectedIndexChanged
        /// handler does not rewrite the language or reapply resources during construction.
        /// </summary>
        private bool m_bNoNeedToUpdate;
        /// <summary>
        /// Starts as the system UI culture name, which may be any culture, not only "zh-CN" or
        /// "en-US". It changes only when the user picks a language.
        /// </summary>
        private string m_strLanguage = System.Threading.Thread.CurrentThread.CurrentUICulture.ToString();

        public MainForm()
        {
            InitializeComponent();

            // With the guard up, a system culture such as "en-GB" selects item 1 but stays "en-GB"
            // in m_strLanguage. That value is what the editors receive.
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
        }

        private void RegisterDLL()
        {
            string strFullPath = Application.StartupPath + "/ATLKGEngineProxyMovie.dll";
            HelperFunction.Register(strFullPath);
        }

        /// <summary>
        /// The client path is checked on every launch. If it is invalid, the path dialog opens and
        /// nothing starts; the user must click again.
        /// </summary>
        private void button_StartMovieEditor_Click(object sender, EventArgs e)
        {
            bool bFlag = HelperFunction.IsConfigClientPathValid();
            if(!bFlag)
            {
                MessageBox.Show("游戏客户端目录设置不正,请重新设置");
                button_SetClientPath_Click(sender, e);
                return;
            }

            System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo();
            info.FileName = Application.StartupPath + "\\MovieEditor.exe";
            // Gives e.g. "NOTLAUCNER zh-CN". The map editor gets the token alone, with no
            // language.
            info.Arguments = "NOTLAUCNER " + m_strLanguage;
            if (checkBox_Admin.Checked)
            {
                // "runas" asks the shell to start the editor elevated, which shows the UAC prompt.
                info.Verb = "runas";
            }

            if (System.IO.File.Exists(info.FileName))
            {
                System.Diagnostics.Process.Start(info);
            }
            else
            {
                string strMsg = info.FileName + " 不存在!!";
                System.Windows.Forms.MessageBox.Show(strMsg);
            }
            // The launcher closes after a launch attempt, even when the executable was missing.
            Application.Exit();
        }

        private void button_SetClientPath_Click(object sender, EventArgs e)
        {
            ClientPathForm form = new ClientPathForm();
            form.ShowDialog(this);
        }

        private void button_StartUpdate_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://movieeditor.example/index.html");
        }

        private void buttonMapEditor_Click(object sender, EventArgs e)
        {
            bool bFlag = HelperFunction.IsConfigClientPathValid();
            if (!bFlag)
            {
                MessageBox.Show("游戏客户端目录设置不正,请重新设置");
                button_SetClientPath_Click(sender, e);
                return;
            }

            System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo();
            info.FileName = Application.StartupPath + "\\MapEditor.exe";
            info.Arguments = "NOTLAUCNER";
            if (checkBox_Admin.Checked)
            {
                info.Verb = "runas";
            }

            if (System.IO.File.Exists(info.FileName))
            {
                System.Diagnostics.Process.Start(info);
            }
            else
            {
                string strMsg = info.FileName + " 不存在!!";
                System.Windows.Forms.MessageBox.Show(strMsg);
            }
            Application.Exit();
        }

        private void button_StartMovieEditor64_Click(object sender, EventArgs e)
        {
            bool bFlag = HelperFunction.IsConfigClientPathValid();
            if (!bFlag)
            {
                MessageBox.Show("游戏客户端目录设置不正,请重新设置");
                button_SetClientPath_Click(sender, e);
                return;
            }

            System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo();
            info.FileName = Application.StartupPath + "\\bin64\\MovieEditorHD.exe";
            info.Arguments = "NOTLAUCNER " + m_strLanguage;
            if (checkBox_Admin.Checked)
            {
                info.Verb = "runas";
            }

            if (System.IO.File.Exists(info.FileName))
            {
                System.Diagnostics.Process.Start(info);
            }
            else
            {
                string strMsg = info.FileName + " 不存在!!";
                System.Windows.Forms.MessageBox.Show(strMsg);
            }
            Application.Exit();
        }

        private void comboBox_Language_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(m_bNoNeedToUpdate)
            {
                return;
            }
            System.Windows.Forms.ComboBox combox = sender as System.Windows.Forms.ComboBox;
            // Index 0 means Chinese. Any other index falls back to "en-US".
            if(combox.SelectedIndex == 0)
            {
                m_strLanguage = "zh-CN";
            }
            else
            {
                m_strLanguage = "en-US";
            }

            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(m_strLanguage);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            resources.ApplyResources(this, "$this");
            // Only direct children of the form get their resources reapplied. A control placed
            // inside a container would keep its old text.
            foreach (System.Windows.Forms.Control control in this.Controls)
            {
                resources.ApplyResources(control, control.Name);
            }
        }
    }
}
