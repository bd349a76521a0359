/*
 * Walks a chosen folder tree for every .kmsc file, loads each into the engine editor and writes
 * two resource lists per file: its own list next to it and an entry in the shared
 * AllKmscResourceList.list at the chosen root. The root path lives in m_strFolderPath, which the
 * text box and the browse dialog both update and the export button reads. The shared list is
 * emptied and the engine's group export is begun before any per-file export, so each file's group
 * entry is written into a freshly started group.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace MovieEditor.ToolForm
{
    public class KMSCResourceListExportForm : Form
    {
        /// <summary>
        /// Empty means no folder chosen, and the export handler then returns without any message.
        /// </summary>
        private string m_strFolderPath = string.Empty;
        private IContainer components;
        private DevComponents.DotNetBar.ButtonX buttonX_BatchCorrect;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX1;
        private DevComponents.DotNetBar.ButtonX buttonX_SelectPath;
        private DevComponents.DotNetBar.LabelX labelX_Path;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.Timer timer1;

        public KMSCResourceListExportForm()
        {
            InitializeComponent();
        }

        private void textBoxX1_TextChanged(object sender, EventArgs e)
        {
            // Typing replaces any path picked in the dialog; whichever change happened last wins.
            m_strFolderPath = this.textBoxX1.Text;
        }

        private void buttonX_SelectPath_Click(object sender, EventArgs e)
        {
            if (this.folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                m_strFolderPath = this.folderBrowserDialog.SelectedPath;
                // Setting the text also raises textBoxX1_TextChanged, which stores the same path
                // again.
                this.textBoxX1.Text = m_strFolderPath;
            }
        }

        private void buttonX_ExportResourceList_Click(object sender, EventArgs e)
        {
            // Text that is only spaces gets past this check and is caught by Directory.Exists
            // below instead.
            if (m_strFolderPath == string.Empty)
            {
                return;
            }

            if (!Directory.Exists(m_strFolderPath))
            {
                MessageBox.Show("目录不存在!");
                return;
            }

            List<string> offLineResList = new List<string>();
            // The whole tree is gathered before the shared list is reset, so a failure while
            // enumerating leaves the old list untouched.
            this.ProcessFolder(m_strFolderPath, offLineResList);

            // OpenWrite creates the file if it is missing; seeking to 0 and setting the length to
            // 0 drop any earlier content.
            using (var file = File.OpenWrite(m_strFolderPath + "/AllKmscResourceList.list"))
            {
                file.Seek(0, SeekOrigin.Begin);
                file.SetLength(0);
            }
            // Must come after the truncation and before any ExportResourceListGroup call below.
            EngineLayer.atlEditor.BeginExportResourceListGroup();

            foreach (string str in offLineResList)
            {
                this.ExportKMSCResourceListFile(str);
            }
        }

        private void ProcessFolder(string strFolderPath, List<string> listKmscFile)
        {
            // This folder's files are added before recursing into its subfolders, so root/a.kmsc
            // comes before root/sub/b.kmsc.
            foreach (string fileName in Directory.EnumerateFiles(strFolderPath, "*.kmsc"))
            {
                listKmscFile.Add(fileName);
            }
            foreach (string fileName in Directory.EnumerateDirectories(strFolderPath))
            {
                ProcessFolder(fileName, listKmscFile);
            }
        }

        private void ExportKMSCResourceListFile(string strFileName)
        {
            // LoadPlot fills this through ref, and the same id is used by every later call here
            // until UnLoadPlot releases it.
            int plotInstanceId = -1;
            EngineLayer.atlEditor.LoadPlot(strFileName, 32, ref plotInstanceId);
            EngineLayer.atlEditor.BindPlotData(plotInstanceId);
            string strFilePath = m_strFolderPath + "/AllKmscResourceList.list";
            EngineLayer.atlEditor.ExportResourceListGroup(strFilePath, plotInstanceId);
            // The original extension is kept, so a.kmsc gets a.kmsc.list.
            string strListFileName = strFileName + ".list";
            EngineLayer.atlEditor.ExportResourceList(strListFileName, plotInstanceId);
            EngineLayer.atlEditor.UnLoadPlot(plotInstanceId);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonX_BatchCorrect = new DevComponents.DotNetBar.ButtonX();
            this.textBoxX1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.buttonX_SelectPath = new DevComponents.DotNetBar.ButtonX();
            this.labelX_Path = new DevComponents.DotNetBar.LabelX();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // buttonX_BatchCorrect
            this.buttonX_BatchCorrect.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_BatchCorrect.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX_BatchCorrect.Location = new System.Drawing.Point(490, 37);
            this.buttonX_BatchCorrect.Name = "buttonX_BatchCorrect";
            this.buttonX_BatchCorrect.Size = new System.Drawing.Size(88, 23);
            this.buttonX_BatchCorrect.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX_BatchCorrect.TabIndex = 8;
            this.buttonX_BatchCorrect.Text = "导出资源列表";
            this.buttonX_BatchCorrect.Click += new System.EventHandler(this.buttonX_ExportResourceList_Click);
            // textBoxX1
            this.textBoxX1.Border.Class = "TextBoxBorder";
            this.textBoxX1.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxX1.Location = new System.Drawing.Point(119, 39);
            this.textBoxX1.Name = "textBoxX1";
            this.textBoxX1.PreventEnterBeep = true;
            this.textBoxX1.Size = new System.Drawing.Size(262, 21);
            this.textBoxX1.TabIndex = 7;
            this.textBoxX1.TextChanged += new System.EventHandler(this.textBoxX1_TextChanged);
            // buttonX_SelectPath
            this.buttonX_SelectPath.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_SelectPath.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX_SelectPath.Location = new System.Drawing.Point(387, 37);
            this.buttonX_SelectPath.Name = "buttonX_SelectPath";
            this.buttonX_SelectPath.Size = new System.Drawing.Size(97, 23);
            this.buttonX_SelectPath.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX_SelectPath.TabIndex = 6;
            this.buttonX_SelectPath.Text = "选择路径";
            this.buttonX_SelectPath.Click += new System.EventHandler(this.buttonX_SelectPath_Click);
            // labelX_Path
            this.labelX_Path.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_Path.ForeColor = System.Drawing.Color.Silver;
            this.labelX_Path.Location = new System.Drawing.Point(82, 39);
            this.labelX_Path.Name = "labelX_Path";
            this.labelX_Path.Size = new System.Drawing.Size(60, 23);
            this.labelX_Path.TabIndex = 5;
            this.labelX_Path.Text = "路径";
            // folderBrowserDialog
            this.folderBrowserDialog.ShowNewFolderButton = false;
            // timer1
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // KMSCResourceListExportForm
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.ClientSize = new System.Drawing.Size(691, 160);
            this.Controls.Add(this.buttonX_BatchCorrect);
            this.Controls.Add(this.textBoxX1);
            this.Controls.Add(this.buttonX_SelectPath);
            this.Controls.Add(this.labelX_Path);
            this.Name = "KMSCResourceListExportForm";
            this.Text = "KMSC 资源列表导出";
            this.ResumeLayout(false);
        }
    }
}
