/*
 * Windows Forms launcher that starts one of three editor executables from the application's
 * startup folder and then closes itself. Each launch handler first checks the configured client
 * path through HelperFunction. If that check fails, it opens the path dialog instead of launching.
 * The UI language lives in m_strLanguage, which starts from the thread's UI culture, is passed on
 * the movie editors' command lines and is changed by the language combo box. m_bNoNeedToUpdate
 * stops the combo handler from reapplying resources while the constructor sets the first
 * selection.
 */
using System;
using System.Windows.Forms;

namespace MovieEditorLauncher
{
    public class MainForm : Form
    {
        /// <summary>
        /// Set to true only around the constructor's SelectedIndex assignment, so the
        /// SelectedIndexChanged event it raises returns without changing the culture.
        /// </summary>
        private bool m_bNoNeedToUpdate;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button button_SetClientPath;
        private System.Windows.Forms.Button button_StartMovieEditor;
        private System.Windows.Forms.Button button_StartUpdate;
        private System.Windows.Forms.Button buttonMapEditor;
        private System.Windows.Forms.CheckBox checkBox_Admin;
        private System.Windows.Forms.Button button_StartMovieEditor64;
        private System.Windows.Forms.ComboBox comboBox_Language;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Holds the culture name, for example "zh-CN". Any other culture, such as "fr-FR", stays
        /// here unchanged and is passed to the editors until the user picks a language.
        /// </summary>
        private string m_strLanguage = System.Threading.Thread.CurrentThread.CurrentUICulture.ToString();

        public MainForm()
        {
            InitializeComponent();

            m_bNoNeedToUpdate = true;
            // Only an exact "zh-CN" selects index 0, so "zh-TW" falls through to index 1.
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

        /// <summary>
        /// Builds the full path of the proxy DLL in the startup folder and hands it to
        /// HelperFunction.Register.
        /// </summary>
        private void RegisterDLL()
        {
            string strFullPath = Application.StartupPath + "/ATLKGEngineProxyMovie.dll";
            HelperFunction.Register(strFullPath);
        }

        private void button_StartMovieEditor_Click(object sender, EventArgs e)
        {
            // With an invalid path the user sees a message and the modal path dialog, and nothing
            // is launched. The button has to be clicked again afterwards.
            bool bClientPathValid = HelperFunction.IsConfigClientPathValid();
            if(!bClientPathValid)
            {
                MessageBox.Show("游戏客户端目录设置不正,请重新设置");
                button_SetClientPath_Click(sender, e);
                return;
            }

            System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo();
            info.FileName = Application.StartupPath + "\\MovieEditor.exe";
            // The editor receives a fixed token plus the language, for example "NOTLAUCNER en-US".
            info.Arguments = "NOTLAUCNER " + m_strLanguage;
            if (checkBox_Admin.Checked)
            {
                // The "runas" verb asks for elevation; the checkbox starts out checked.
                info.Verb = "runas";
            }

            if (System.IO.File.Exists(info.FileName))
            {
                try
                {
                    System.Diagnostics.Process.Start(info);
                }
                catch (System.ComponentModel.Win32Exception)
                {
                    // The start did not happen, e.g. the elevation prompt was declined; keep the launcher open.
                    return;
                }
            }
            else
            {
                string strMsg = info.FileName + " 不存在!!";
                System.Windows.Forms.MessageBox.Show(strMsg);
            }
            // Reached both after a successful start and after the missing-file message, so the
            // launcher closes in either case. Only a Win32Exception from the start keeps it open.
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
            bool bClientPathValid = HelperFunction.IsConfigClientPathValid();
            if (!bClientPathValid)
            {
                MessageBox.Show("游戏客户端目录设置不正,请重新设置");
                button_SetClientPath_Click(sender, e);
                return;
            }

            System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo();
            info.FileName = Application.StartupPath + "\\MapEditor.exe";
            // The map editor gets the token alone, without a language.
            info.Arguments = "NOTLAUCNER";
            if (checkBox_Admin.Checked)
            {
                info.Verb = "runas";
            }

            if (System.IO.File.Exists(info.FileName))
            {
                try
                {
                    System.Diagnostics.Process.Start(info);
                }
                catch (System.ComponentModel.Win32Exception)
                {
                    return;
                }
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
            bool bClientPathValid = HelperFunction.IsConfigClientPathValid();
            if (!bClientPathValid)
            {
                MessageBox.Show("游戏客户端目录设置不正,请重新设置");
                button_SetClientPath_Click(sender, e);
                return;
            }

            System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo();
            // The 64-bit movie editor is looked up in the bin64 subfolder and gets the same
            // arguments as the other movie editor.
            info.FileName = Application.StartupPath + "\\bin64\\MovieEditorHD.exe";
            info.Arguments = "NOTLAUCNER " + m_strLanguage;
            if (checkBox_Admin.Checked)
            {
                info.Verb = "runas";
            }

            if (System.IO.File.Exists(info.FileName))
            {
                try
                {
                    System.Diagnostics.Process.Start(info);
                }
                catch (System.ComponentModel.Win32Exception)
                {
                    return;
                }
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
            // Index 0 maps to "zh-CN" and every other index to "en-US".
            System.Windows.Forms.ComboBox combox = sender as System.Windows.Forms.ComboBox;
            if(combox.SelectedIndex == 0)
            {
                m_strLanguage = "zh-CN";
            }
            else
            {
                m_strLanguage = "en-US";
            }

            // The culture must be set before the resource manager is created, so that
            // ApplyResources reads the new language's strings. Only the form and its direct child
            // controls are refreshed; combo items loaded with GetString in InitializeComponent are
            // not reloaded.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(m_strLanguage);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            resources.ApplyResources(this, "$this");
            foreach (System.Windows.Forms.Control control in this.Controls)
            {
                resources.ApplyResources(control, control.Name);
            }
        }

        /// <summary>
        /// Child components are released only on an explicit dispose, never from the finalizer
        /// path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Colors are set in code, while text and layout come from the resources. For that reason
        /// the language handler can re-skin the form with ApplyResources alone.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.button_SetClientPath = new System.Windows.Forms.Button();
            this.button_StartMovieEditor = new System.Windows.Forms.Button();
            this.button_StartUpdate = new System.Windows.Forms.Button();
            this.buttonMapEditor = new System.Windows.Forms.Button();
            this.checkBox_Admin = new System.Windows.Forms.CheckBox();
            this.button_StartMovieEditor64 = new System.Windows.Forms.Button();
            this.comboBox_Language = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button_SetClientPath
            // 
            this.button_SetClientPath.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.button_SetClientPath.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.button_SetClientPath, "button_SetClientPath");
            this.button_SetClientPath.Name = "button_SetClientPath";
            this.button_SetClientPath.UseVisualStyleBackColor = false;
            this.button_SetClientPath.Click += new System.EventHandler(this.button_SetClientPath_Click);
            // 
            // button_StartMovieEditor
            // 
            this.button_StartMovieEditor.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.button_StartMovieEditor.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            resources.ApplyResources(this.button_StartMovieEditor, "button_StartMovieEditor");
            this.button_StartMovieEditor.Name = "button_StartMovieEditor";
            this.button_StartMovieEditor.UseVisualStyleBackColor = false;
            this.button_StartMovieEditor.Click += new System.EventHandler(this.button_StartMovieEditor_Click);
            // 
            // button_StartUpdate
            // 
            this.button_StartUpdate.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.button_StartUpdate.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.button_StartUpdate, "button_StartUpdate");
            this.button_StartUpdate.Name = "button_StartUpdate";
            this.button_StartUpdate.UseVisualStyleBackColor = false;
            this.button_StartUpdate.Click += new System.EventHandler(this.button_StartUpdate_Click);
            // 
            // buttonMapEditor
            // 
            this.buttonMapEditor.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            resources.ApplyResources(this.buttonMapEditor, "buttonMapEditor");
            this.buttonMapEditor.ForeColor = System.Drawing.Color.Silver;
            this.buttonMapEditor.Name = "buttonMapEditor";
            this.buttonMapEditor.UseVisualStyleBackColor = false;
            this.buttonMapEditor.Click += new System.EventHandler(this.buttonMapEditor_Click);
            // 
            // checkBox_Admin
            // 
            resources.ApplyResources(this.checkBox_Admin, "checkBox_Admin");
            this.checkBox_Admin.Checked = true;
            this.checkBox_Admin.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Admin.ForeColor = System.Drawing.Color.Silver;
            this.checkBox_Admin.Name = "checkBox_Admin";
            this.checkBox_Admin.UseVisualStyleBackColor = true;
            // 
            // button_StartMovieEditor64
            // 
            this.button_StartMovieEditor64.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.button_StartMovieEditor64.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            resources.ApplyResources(this.button_StartMovieEditor64, "button_StartMovieEditor64");
            this.button_StartMovieEditor64.Name = "button_StartMovieEditor64";
            this.button_StartMovieEditor64.UseVisualStyleBackColor = false;
            this.button_StartMovieEditor64.Click += new System.EventHandler(this.button_StartMovieEditor64_Click);
            // 
            // comboBox_Language
            // 
            this.comboBox_Language.FormattingEnabled = true;
            this.comboBox_Language.Items.AddRange(new object[] {
            resources.GetString("comboBox_Language.Items"),
            resources.GetString("comboBox_Language.Items1")});
            resources.ApplyResources(this.comboBox_Language, "comboBox_Language");
            this.comboBox_Language.Name = "comboBox_Language";
            this.comboBox_Language.SelectedIndexChanged += new System.EventHandler(this.comboBox_Language_SelectedIndexChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Silver;
            this.label1.Name = "label1";
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBox_Language);
            this.Controls.Add(this.button_StartMovieEditor64);
            this.Controls.Add(this.checkBox_Admin);
            this.Controls.Add(this.buttonMapEditor);
            this.Controls.Add(this.button_StartUpdate);
            this.Controls.Add(this.button_StartMovieEditor);
            this.Controls.Add(this.button_SetClientPath);
            this.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.Name = "MainForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
