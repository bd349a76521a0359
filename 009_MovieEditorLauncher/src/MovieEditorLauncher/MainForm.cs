/*
 * A launcher window whose buttons start the movie editor, the HD editor in bin64 or the map editor
 * from the launcher's folder, open the client-path dialog, or open a web page. Each launch button
 * first checks the configured client path, builds a command line with the chosen language and
 * optional elevation, starts the executable if it exists and exits the application. The language
 * box switches the thread's UI culture and reapplies localized resources to the form and its
 * direct child controls. A flag keeps the constructor's first selection from triggering that
 * reload.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace MovieEditorLauncher
{
    public class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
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
        /// Separate from the language field in LoginPresenter. A choice made on the login screen
        /// does not reach this form; this one starts from the thread's culture.
        /// </summary>
        private string m_strLanguage = System.Threading.Thread.CurrentThread.CurrentUICulture.ToString();

        /// <summary>
        /// Setting SelectedIndex raises SelectedIndexChanged, so m_bNoNeedToUpdate is true around
        /// it and the handler returns early. m_strLanguage keeps the full culture name: under zh-TW
        /// the box shows index 1, yet "zh-TW" is still passed to the editors until the user changes
        /// the box.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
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
            HelperFunction.Register(Application.StartupPath + "/ATLKGEngineProxyMovie.dll");
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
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
            this.button_SetClientPath.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.button_SetClientPath.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.button_SetClientPath, "button_SetClientPath");
            this.button_SetClientPath.Name = "button_SetClientPath";
            this.button_SetClientPath.UseVisualStyleBackColor = false;
            this.button_SetClientPath.Click += new System.EventHandler(this.button_SetClientPath_Click);
            // 
            // button_StartMovieEditor
            // 
            this.button_StartMovieEditor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.button_StartMovieEditor.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.button_StartMovieEditor, "button_StartMovieEditor");
            this.button_StartMovieEditor.Name = "button_StartMovieEditor";
            this.button_StartMovieEditor.UseVisualStyleBackColor = false;
            this.button_StartMovieEditor.Click += new System.EventHandler(this.button_StartMovieEditor_Click);
            // 
            // button_StartUpdate
            // 
            this.button_StartUpdate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.button_StartUpdate.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.button_StartUpdate, "button_StartUpdate");
            this.button_StartUpdate.Name = "button_StartUpdate";
            this.button_StartUpdate.UseVisualStyleBackColor = false;
            this.button_StartUpdate.Click += new System.EventHandler(this.button_StartUpdate_Click);
            // 
            // buttonMapEditor
            // 
            this.buttonMapEditor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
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
            this.button_StartMovieEditor64.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.button_StartMovieEditor64.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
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
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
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

        #endregion

        /// <summary>
        /// True only while the constructor sets the initial selection.
        /// </summary>
        private bool m_bNoNeedToUpdate;
        /// <summary>
        /// An invalid path shows a message, opens the path dialog and returns without launching.
        /// Otherwise MovieEditor.exe starts with "NOTLAUCNER" and the language. A Win32Exception,
        /// such as a declined elevation prompt, returns and keeps the launcher open. A missing file
        /// shows a message and still exits.
        /// </summary>
        private void button_StartMovieEditor_Click(object sender, EventArgs e)
        {
            if (!HelperFunction.IsConfigClientPathValid())
            {
                System.Windows.Forms.MessageBox.Show("游戏客户端目录设置不正,请重新设置");
                button_SetClientPath_Click(sender, e);
                return;
            }

            ProcessStartInfo processStartInfo = new ProcessStartInfo();
            processStartInfo.FileName = Application.StartupPath + "\\MovieEditor.exe";
            processStartInfo.Arguments = "NOTLAUCNER " + m_strLanguage;
            if (checkBox_Admin.Checked)
                processStartInfo.Verb = "runas";
            if (System.IO.File.Exists(processStartInfo.FileName))
            {
                try
                {
                    Process.Start(processStartInfo);
                }
                catch (System.ComponentModel.Win32Exception)
                {
                    return;
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(processStartInfo.FileName + " 不存在!!");
            }
            Application.Exit();
        }

        /// <summary>
        /// Modal over this form. The launch handlers also call it when the path check fails.
        /// </summary>
        private void button_SetClientPath_Click(object sender, EventArgs e)
        {
            ClientPathForm clientPathForm = new ClientPathForm();
            clientPathForm.ShowDialog(this);
        }

        private void button_StartUpdate_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://movieeditor.example/index.html");


        }

        /// <summary>
        /// Same flow as the movie editor button, but MapEditor.exe gets only "NOTLAUCNER", with no
        /// language.
        /// </summary>
        private void buttonMapEditor_Click(object sender, EventArgs e)
        {
            if (!HelperFunction.IsConfigClientPathValid())
            {
                System.Windows.Forms.MessageBox.Show("游戏客户端目录设置不正,请重新设置");
                button_SetClientPath_Click(sender, e);
                return;
            }

            ProcessStartInfo processStartInfo = new ProcessStartInfo();
            processStartInfo.FileName = Application.StartupPath + "\\MapEditor.exe";
            processStartInfo.Arguments = "NOTLAUCNER";
            if (checkBox_Admin.Checked)
                processStartInfo.Verb = "runas";
            if (System.IO.File.Exists(processStartInfo.FileName))
            {
                try
                {
                    Process.Start(processStartInfo);
                }
                catch (System.ComponentModel.Win32Exception)
                {
                    return;
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(processStartInfo.FileName + " 不存在!!");
            }

            Application.Exit();
            
        }

        /// <summary>
        /// Same flow and target as LoginPresenter.ExecuteMovieEditorHD, except that the file's
        /// existence is checked before starting.
        /// </summary>
        private void button_StartMovieEditor64_Click(object sender, EventArgs e)
        {
            if (!HelperFunction.IsConfigClientPathValid())
            {
                System.Windows.Forms.MessageBox.Show("游戏客户端目录设置不正,请重新设置");
                button_SetClientPath_Click(sender, e);
                return;
            }

            ProcessStartInfo processStartInfo = new ProcessStartInfo();
            processStartInfo.FileName = Application.StartupPath + "\\bin64\\MovieEditorHD.exe";
            processStartInfo.Arguments = "NOTLAUCNER " + m_strLanguage;
            if (checkBox_Admin.Checked)
                processStartInfo.Verb = "runas";
            if (System.IO.File.Exists(processStartInfo.FileName))
            {
                try
                {
                    Process.Start(processStartInfo);
                }
                catch (System.ComponentModel.Win32Exception)
                {
                    return;
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(processStartInfo.FileName + " 不存在!!");
            }

            Application.Exit();
        }

        /// <summary>
        /// Index 0 maps to zh-CN and any other index to en-US. The new CurrentUICulture makes
        /// ComponentResourceManager pick the matching satellite resources. ApplyResources then
        /// reloads the form under "$this" and each control under its Name. Only controls directly
        /// in this.Controls are visited, so nested controls would keep their old resources.
        /// </summary>
        private void comboBox_Language_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate)
                return;
            if ((sender as System.Windows.Forms.ComboBox).SelectedIndex == 0)
            {
                m_strLanguage = "zh-CN";
            }
            else
            {
                m_strLanguage = "en-US";
            }
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(m_strLanguage);
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            resources.ApplyResources(this, "$this");
            foreach (System.Windows.Forms.Control cCtrl in this.Controls)
            {
                resources.ApplyResources(cCtrl, cCtrl.Name);
            }
        }

    }
}
