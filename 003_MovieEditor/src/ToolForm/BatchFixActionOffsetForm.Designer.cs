using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
namespace MovieEditor.ToolForm
{
    partial class BatchFixActionOffsetForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.buttonX_SelectDir = new DevComponents.DotNetBar.ButtonX();
            this.buttonX_Fix = new DevComponents.DotNetBar.ButtonX();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.labelX_SelectDir = new DevComponents.DotNetBar.LabelX();
            this.textBoxX_filePath = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // buttonX_SelectDir
            // 
            this.buttonX_SelectDir.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_SelectDir.ColorTable = DevComponents.DotNetBar.eButtonColor.Magenta;
            this.buttonX_SelectDir.Location = new System.Drawing.Point(268, 3);
            this.buttonX_SelectDir.Name = "buttonX_SelectDir";
            this.buttonX_SelectDir.Size = new System.Drawing.Size(55, 23);
            this.buttonX_SelectDir.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.buttonX_SelectDir.Symbol = "";
            this.buttonX_SelectDir.TabIndex = 0;
            this.buttonX_SelectDir.Click += new System.EventHandler(this.buttonX_SelectDir_Click);
            // 
            // buttonX_Fix
            // 
            this.buttonX_Fix.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_Fix.ColorTable = DevComponents.DotNetBar.eButtonColor.Magenta;
            this.buttonX_Fix.Location = new System.Drawing.Point(329, 3);
            this.buttonX_Fix.Name = "buttonX_Fix";
            this.buttonX_Fix.Size = new System.Drawing.Size(60, 23);
            this.buttonX_Fix.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.buttonX_Fix.TabIndex = 0;
            this.buttonX_Fix.Text = "修正";
            this.buttonX_Fix.Click += new System.EventHandler(this.buttonX_Fix_Click);
            // 
            // labelX_SelectDir
            // 
            // 
            // 
            // 
            this.labelX_SelectDir.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_SelectDir.Location = new System.Drawing.Point(3, 3);
            this.labelX_SelectDir.Name = "labelX_SelectDir";
            this.labelX_SelectDir.Size = new System.Drawing.Size(75, 23);
            this.labelX_SelectDir.TabIndex = 1;
            this.labelX_SelectDir.Text = "选择目录：";
            // 
            // textBoxX_filePath
            // 
            // 
            // 
            // 
            this.textBoxX_filePath.Border.Class = "TextBoxBorder";
            this.textBoxX_filePath.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxX_filePath.Location = new System.Drawing.Point(84, 3);
            this.textBoxX_filePath.Name = "textBoxX_filePath";
            this.textBoxX_filePath.PreventEnterBeep = true;
            this.textBoxX_filePath.Size = new System.Drawing.Size(178, 21);
            this.textBoxX_filePath.TabIndex = 2;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.labelX_SelectDir);
            this.flowLayoutPanel1.Controls.Add(this.textBoxX_filePath);
            this.flowLayoutPanel1.Controls.Add(this.buttonX_SelectDir);
            this.flowLayoutPanel1.Controls.Add(this.buttonX_Fix);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(397, 29);
            this.flowLayoutPanel1.TabIndex = 3;
            // 
            // BatchFixActionOffsetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(397, 29);
            this.Controls.Add(this.flowLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "BatchFixActionOffsetForm";
            this.ShowIcon = false;
            this.Text = "批量修正Action偏移";
            this.TopMost = true;
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private OpenFileDialog openFileDialog1;
        private DevComponents.DotNetBar.ButtonX buttonX_SelectDir;
        private DevComponents.DotNetBar.ButtonX buttonX_Fix;
        private FolderBrowserDialog folderBrowserDialog1;
        private DevComponents.DotNetBar.LabelX labelX_SelectDir;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_filePath;
        private FlowLayoutPanel flowLayoutPanel1;
    }
}
