/*
 * Shows and edits the auto-save settings held in the shared EditorConfig.Instance object. The
 * constructor copies the config into the controls, snapshots the three enable flags, then clears
 * the change flag. The check boxes write their flag into the config as soon as they are toggled.
 * The interval, file count and the two folder choices stay in fields until OK. OK copies
 * everything back and calls SaveConfig, but only when something was marked changed. Cancel puts
 * back only the three snapshotted flags, since nothing else reached the config before OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MovieEditor
{
    public class AutoSaveForm : DevComponents.DotNetBar.Office2007Form
    {
        private string m_strSelectedPath = string.Empty;
        private bool m_bNoNeedToUpdate = false;
        private double m_dAutoSaveIntervalTime = 0.0;
        private int m_nMaxSaveFileCount = 0;
        /// <summary>
        /// Dirty flag read by OK: when it is false, OK writes nothing and skips SaveConfig.
        /// </summary>
        private bool m_bIsChange = false;
        /// <summary>
        /// Set by either folder button; OK then writes both paths, not just the one that was
        /// picked.
        /// </summary>
        private bool m_IsPathChange = false;
        /// <summary>
        /// Snapshots taken in the constructor so Cancel can undo the check-box handlers' immediate
        /// writes to the config.
        /// </summary>
        private bool m_bOrigEnableAutoSave = false;
        private bool m_bOrigEnableAutoSaveRC = false;
        private bool m_bOrigEnableOutline = false;

        string m_strSelectedPathRC = string.Empty;

        private IContainer components = null;
        private Button button_OK;
        private Button button_Cancel;
        private GroupBox groupBox1;
        private NumericUpDown numericUpDown_MaxSaveFileCount;
        private Label label4;
        private Label label3;
        private DevComponents.DotNetBar.LabelX label_SavingPath;
        private Button button_ChangePath;
        private NumericUpDown numericUpDown_TimeInterval;
        private Label label2;
        private Label label1;
        private CheckBox checkBox_EnableAutoSave;
        private CheckBox checkBox_AutoSaveRC;
        private Label label8;
        private Button button_ChangeAutoSaveRCPath;
        private DevComponents.DotNetBar.LabelX label_AutoSaveRCPath;
        private GroupBox groupBox2;
        private CheckBox checkBox_AutoSaveDayNightParamPathToOutline;

        public AutoSaveForm(string strPath, string strRCPath)
        {
            InitializeComponent();

            m_strSelectedPath = strPath;
            m_strSelectedPathRC = strRCPath;

            m_bOrigEnableAutoSave = EditorConfig.Instance.EnableAutoSave;
            m_bOrigEnableAutoSaveRC = EditorConfig.Instance.EnableAutoSaveRC;
            m_bOrigEnableOutline = EditorConfig.Instance.EnableAutoSaveDayNightParamPathToOutline;

            label_SavingPath.Text = strPath;

            checkBox_EnableAutoSave.Checked = EditorConfig.Instance.EnableAutoSave;
            // NumericUpDown throws ArgumentOutOfRangeException if the stored value lies outside
            // the designer range of 1 to 3600, or 1 to 30 for the file count on the next line.
            numericUpDown_TimeInterval.Value = (decimal)EditorConfig.Instance.AutoSaveIntervalTime;
            numericUpDown_MaxSaveFileCount.Value = (decimal)EditorConfig.Instance.MaxSaveFileCount;

            checkBox_AutoSaveRC.Checked = EditorConfig.Instance.EnableAutoSaveRC;
            label_AutoSaveRCPath.Text = strRCPath;

            checkBox_AutoSaveDayNightParamPathToOutline.Checked = EditorConfig.Instance.EnableAutoSaveDayNightParamPathToOutline;
            // ValueChanged fires only when the value differs from the designer default of 1, so a
            // stored value of 1 never reaches the handlers; the fields are read back here instead.
            m_dAutoSaveIntervalTime = (double)numericUpDown_TimeInterval.Value;
            m_nMaxSaveFileCount = (int)numericUpDown_MaxSaveFileCount.Value;
            // Setting the controls above can fire their change handlers, which set the flag;
            // clearing it here means opening and then pressing OK saves nothing.
            m_bIsChange = false;
        }

        private void checkBox_EnableAutoSave_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate)
            {
                return;
            }

            m_bIsChange = true;
            // Written to the configuration immediately; Cancel restores the previous value, and only
            // SaveConfig on OK persists it.
            EditorConfig.Instance.EnableAutoSave = checkBox_EnableAutoSave.Checked;
        }

        private void button_ChangePath_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                dlg.Description = "请选择自动保存的文件夹";
                // Accepts only a non-blank folder that differs from the current one; Equals is
                // ordinal, so the same folder in different letter case counts as a change.
                if (dlg.ShowDialog() == DialogResult.OK
                    && !string.IsNullOrWhiteSpace(dlg.SelectedPath)
                    && !dlg.SelectedPath.Equals(m_strSelectedPath))
                {
                    m_bIsChange = true;
                    m_IsPathChange = true;

                    m_strSelectedPath = dlg.SelectedPath;
                    label_SavingPath.Text = m_strSelectedPath;
                }
            }
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            // DialogResult is set before the change check, so the dialog closes as OK even when
            // there is nothing to save.
            this.DialogResult = DialogResult.OK;

            if (m_bIsChange)
            {
                if (m_IsPathChange)
                {
                    // Both paths are written together; the one not picked keeps the value passed
                    // to the constructor.
                    EditorConfig.Instance.AutoSavePath = m_strSelectedPath;
                    EditorConfig.Instance.AutoSaveRCPath = m_strSelectedPathRC;
                }

                EditorConfig.Instance.EnableAutoSave = checkBox_EnableAutoSave.Checked;
                EditorConfig.Instance.EnableAutoSaveRC = checkBox_AutoSaveRC.Checked;
                EditorConfig.Instance.EnableAutoSaveDayNightParamPathToOutline = checkBox_AutoSaveDayNightParamPathToOutline.Checked;
                EditorConfig.Instance.AutoSaveIntervalTime = m_dAutoSaveIntervalTime;
                EditorConfig.Instance.MaxSaveFileCount = m_nMaxSaveFileCount;
                EditorConfig.Instance.MaxSaveFileCount = m_nMaxSaveFileCount;
                EditorConfig.Instance.SaveConfig();
            }
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            // Only the three enable flags are restored, because the interval, count and paths are
            // held in fields until OK.
            EditorConfig.Instance.EnableAutoSave = m_bOrigEnableAutoSave;
            EditorConfig.Instance.EnableAutoSaveRC = m_bOrigEnableAutoSaveRC;
            EditorConfig.Instance.EnableAutoSaveDayNightParamPathToOutline = m_bOrigEnableOutline;
            this.DialogResult = DialogResult.Cancel;
        }

        private void numericUpDown_TimeInterval_ValueChanged(object sender, EventArgs e)
        {
            m_bIsChange = true;

            NumericUpDown num = sender as NumericUpDown;

            // Example: the interval is raised from 30 to 60 and Cancel is pressed; the field holds
            // 60, but the config keeps 30 because only OK copies it.
            m_dAutoSaveIntervalTime = (double)num.Value;
        }

        private void numericUpDown_MaxSaveFileCount_ValueChanged(object sender, EventArgs e)
        {
            m_bIsChange = true;

            NumericUpDown num = sender as NumericUpDown;

            m_nMaxSaveFileCount = (int)num.Value;
        }

        private void checkBox_AutoSaveRC_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate)
            {
                return;
            }

            m_bIsChange = true;
            EditorConfig.Instance.EnableAutoSaveRC = checkBox_AutoSaveRC.Checked;
        }

        private void checkBox_AutoSaveDayNightParamPathToOutline_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bNoNeedToUpdate)
            {
                return;
            }

            m_bIsChange = true;
            EditorConfig.Instance.EnableAutoSaveDayNightParamPathToOutline = checkBox_AutoSaveDayNightParamPathToOutline.Checked;
        }

        private void button_ChangeAutoSaveRCPath_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                // Same rule as the main folder button: a non-blank, ordinally different path sets
                // both change flags.
                dlg.Description = "请选择自动保存的文件夹";
                if (dlg.ShowDialog() == DialogResult.OK
                    && !string.IsNullOrWhiteSpace(dlg.SelectedPath)
                    && !dlg.SelectedPath.Equals(m_strSelectedPathRC))
                {
                    m_bIsChange = true;
                    m_IsPathChange = true;

                    m_strSelectedPathRC = dlg.SelectedPath;
                    label_AutoSaveRCPath.Text = m_strSelectedPathRC;
                }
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

        /// <summary>
        /// Designer setup that fixes the ranges (file count 1 to 30, interval 1 to 3600) and wires
        /// the handlers, which is why the constructor's assignments can trigger them.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AutoSaveForm));
            this.button_OK = new Button();
            this.button_Cancel = new Button();
            this.groupBox1 = new GroupBox();
            this.label_SavingPath = new DevComponents.DotNetBar.LabelX();
            this.button_ChangePath = new Button();
            this.label1 = new Label();
            this.checkBox_EnableAutoSave = new CheckBox();
            this.numericUpDown_MaxSaveFileCount = new NumericUpDown();
            this.label4 = new Label();
            this.label3 = new Label();
            this.numericUpDown_TimeInterval = new NumericUpDown();
            this.label2 = new Label();
            this.checkBox_AutoSaveRC = new CheckBox();
            this.label8 = new Label();
            this.button_ChangeAutoSaveRCPath = new Button();
            this.label_AutoSaveRCPath = new DevComponents.DotNetBar.LabelX();
            this.groupBox2 = new GroupBox();
            this.checkBox_AutoSaveDayNightParamPathToOutline = new CheckBox();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)(this.numericUpDown_MaxSaveFileCount)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_TimeInterval)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_OK
            // 
            resources.ApplyResources(this.button_OK, "button_OK");
            this.button_OK.Name = "button_OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            resources.ApplyResources(this.button_Cancel, "button_Cancel");
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new EventHandler(this.button_Cancel_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label_SavingPath);
            this.groupBox1.Controls.Add(this.button_ChangePath);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.checkBox_EnableAutoSave);
            this.groupBox1.ForeColor = Color.Silver;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label_SavingPath
            // 
            this.label_SavingPath.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label_SavingPath.ForeColor = Color.LightGray;
            resources.ApplyResources(this.label_SavingPath, "label_SavingPath");
            this.label_SavingPath.Name = "label_SavingPath";
            this.label_SavingPath.WordWrap = true;
            // 
            // button_ChangePath
            // 
            this.button_ChangePath.ForeColor = Color.Black;
            resources.ApplyResources(this.button_ChangePath, "button_ChangePath");
            this.button_ChangePath.Name = "button_ChangePath";
            this.button_ChangePath.UseVisualStyleBackColor = true;
            this.button_ChangePath.Click += new EventHandler(this.button_ChangePath_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = Color.Silver;
            this.label1.Name = "label1";
            // 
            // checkBox_EnableAutoSave
            // 
            resources.ApplyResources(this.checkBox_EnableAutoSave, "checkBox_EnableAutoSave");
            this.checkBox_EnableAutoSave.ForeColor = Color.Silver;
            this.checkBox_EnableAutoSave.Name = "checkBox_EnableAutoSave";
            this.checkBox_EnableAutoSave.UseVisualStyleBackColor = true;
            this.checkBox_EnableAutoSave.CheckedChanged += new EventHandler(this.checkBox_EnableAutoSave_CheckedChanged);
            // 
            // numericUpDown_MaxSaveFileCount
            // 
            resources.ApplyResources(this.numericUpDown_MaxSaveFileCount, "numericUpDown_MaxSaveFileCount");
            this.numericUpDown_MaxSaveFileCount.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
            this.numericUpDown_MaxSaveFileCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_MaxSaveFileCount.Name = "numericUpDown_MaxSaveFileCount";
            this.numericUpDown_MaxSaveFileCount.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_MaxSaveFileCount.ValueChanged += new EventHandler(this.numericUpDown_MaxSaveFileCount_ValueChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = Color.Silver;
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = Color.DarkGray;
            this.label3.Name = "label3";
            // 
            // numericUpDown_TimeInterval
            // 
            resources.ApplyResources(this.numericUpDown_TimeInterval, "numericUpDown_TimeInterval");
            this.numericUpDown_TimeInterval.Maximum = new decimal(new int[] { 3600, 0, 0, 0 });
            this.numericUpDown_TimeInterval.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_TimeInterval.Name = "numericUpDown_TimeInterval";
            this.numericUpDown_TimeInterval.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_TimeInterval.ValueChanged += new EventHandler(this.numericUpDown_TimeInterval_ValueChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = Color.Silver;
            this.label2.Name = "label2";
            // 
            // checkBox_AutoSaveRC
            // 
            resources.ApplyResources(this.checkBox_AutoSaveRC, "checkBox_AutoSaveRC");
            this.checkBox_AutoSaveRC.ForeColor = Color.Silver;
            this.checkBox_AutoSaveRC.Name = "checkBox_AutoSaveRC";
            this.checkBox_AutoSaveRC.UseVisualStyleBackColor = true;
            this.checkBox_AutoSaveRC.CheckedChanged += new EventHandler(this.checkBox_AutoSaveRC_CheckedChanged);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.ForeColor = Color.Silver;
            this.label8.Name = "label8";
            // 
            // button_ChangeAutoSaveRCPath
            // 
            this.button_ChangeAutoSaveRCPath.ForeColor = Color.Black;
            resources.ApplyResources(this.button_ChangeAutoSaveRCPath, "button_ChangeAutoSaveRCPath");
            this.button_ChangeAutoSaveRCPath.Name = "button_ChangeAutoSaveRCPath";
            this.button_ChangeAutoSaveRCPath.UseVisualStyleBackColor = true;
            this.button_ChangeAutoSaveRCPath.Click += new EventHandler(this.button_ChangeAutoSaveRCPath_Click);
            // 
            // label_AutoSaveRCPath
            // 
            this.label_AutoSaveRCPath.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label_AutoSaveRCPath.ForeColor = Color.LightGray;
            resources.ApplyResources(this.label_AutoSaveRCPath, "label_AutoSaveRCPath");
            this.label_AutoSaveRCPath.Name = "label_AutoSaveRCPath";
            this.label_AutoSaveRCPath.WordWrap = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label_AutoSaveRCPath);
            this.groupBox2.Controls.Add(this.button_ChangeAutoSaveRCPath);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.checkBox_AutoSaveRC);
            this.groupBox2.ForeColor = Color.Silver;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // checkBox_AutoSaveDayNightParamPathToOutline
            // 
            resources.ApplyResources(this.checkBox_AutoSaveDayNightParamPathToOutline, "checkBox_AutoSaveDayNightParamPathToOutline");
            this.checkBox_AutoSaveDayNightParamPathToOutline.ForeColor = Color.Silver;
            this.checkBox_AutoSaveDayNightParamPathToOutline.Name = "checkBox_AutoSaveDayNightParamPathToOutline";
            this.checkBox_AutoSaveDayNightParamPathToOutline.UseVisualStyleBackColor = true;
            this.checkBox_AutoSaveDayNightParamPathToOutline.CheckedChanged += new EventHandler(this.checkBox_AutoSaveDayNightParamPathToOutline_CheckedChanged);
            // 
            // AutoSaveForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(60, 60, 60);
            this.Controls.Add(this.checkBox_AutoSaveDayNightParamPathToOutline);
            this.Controls.Add(this.numericUpDown_MaxSaveFileCount);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numericUpDown_TimeInterval);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.Name = "AutoSaveForm";
            this.ShowIcon = false;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)(this.numericUpDown_MaxSaveFileCount)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_TimeInterval)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
