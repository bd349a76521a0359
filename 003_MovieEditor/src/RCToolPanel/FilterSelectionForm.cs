/*
 * Shows a dialog listing the names in KFilterManager.strFilterNames and records the row the user
 * picks. When shown with ShowDialog, the accept button closes it with DialogResult.Yes and the
 * cancel button closes it with DialogResult.Cancel. The caller then reads FilterIndex.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MovieEditor.RCToolPanel
{
    public class FilterSelectionForm : DevComponents.DotNetBar.OfficeForm
    {
        /// <summary>
        /// Row index of the last selection. It stays 0 if the user never selects a row.
        /// </summary>
        private int m_nFilterIndex;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ListBox listBox_Filter;
        private DevComponents.DotNetBar.ButtonX buttonX_Cancel;
        private DevComponents.DotNetBar.ButtonX buttonX_Accept;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            this.listBox_Filter = new System.Windows.Forms.ListBox();
            this.buttonX_Cancel = new DevComponents.DotNetBar.ButtonX();
            this.buttonX_Accept = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // listBox_Filter
            // 
            this.listBox_Filter.BackColor = System.Drawing.Color.White;
            this.listBox_Filter.FormattingEnabled = true;
            this.listBox_Filter.ItemHeight = 12;
            this.listBox_Filter.Location = new System.Drawing.Point(12, 12);
            this.listBox_Filter.Name = "listBox_Filter";
            this.listBox_Filter.Size = new System.Drawing.Size(260, 160);
            this.listBox_Filter.TabIndex = 0;
            this.listBox_Filter.SelectedIndexChanged += new System.EventHandler(this.listBox_Filter_SelectedIndexChanged);
            // 
            // buttonX_Cancel
            // 
            this.buttonX_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_Cancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonX_Cancel.Location = new System.Drawing.Point(197, 226);
            this.buttonX_Cancel.Name = "buttonX_Cancel";
            this.buttonX_Cancel.Size = new System.Drawing.Size(75, 23);
            this.buttonX_Cancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX_Cancel.TabIndex = 1;
            this.buttonX_Cancel.Text = "取消";
            this.buttonX_Cancel.Click += new System.EventHandler(this.buttonX_Cancel_Click);
            // 
            // buttonX_Accept
            // 
            this.buttonX_Accept.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_Accept.Location = new System.Drawing.Point(105, 226);
            this.buttonX_Accept.Name = "buttonX_Accept";
            this.buttonX_Accept.Size = new System.Drawing.Size(75, 23);
            this.buttonX_Accept.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX_Accept.TabIndex = 1;
            this.buttonX_Accept.Text = "确认";
            this.buttonX_Accept.Click += new System.EventHandler(this.buttonX_Accept_Click);
            // 
            // FilterSelectionForm
            // 
            this.AcceptButton = this.buttonX_Accept;
            this.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.CancelButton = this.buttonX_Cancel;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Controls.Add(this.buttonX_Cancel);
            this.Controls.Add(this.buttonX_Accept);
            this.Controls.Add(this.listBox_Filter);
            this.DoubleBuffered = true;
            this.Name = "FilterSelectionForm";
            this.ShowIcon = false;
            this.Text = "滤镜选择";
            this.ResumeLayout(false);
        }

        #endregion

        public int FilterIndex { get { return m_nFilterIndex; } }

        public FilterSelectionForm()
        {
            InitializeComponent();
            // Rows are added in array order, so a row index equals the filter number that
            // KFilterManager.FilterIndex expects.
            for (int i = 0; i < KFilterManager.strFilterNames.Length; ++i)
            {
                listBox_Filter.Items.Add(KFilterManager.strFilterNames[i]);
            }
        }

        private void buttonX_Accept_Click(System.Object sender, System.EventArgs e)
        {
            // Setting DialogResult closes a form shown with ShowDialog. Callers must test for
            // DialogResult.Yes, not OK.
            DialogResult = DialogResult.Yes;
        }

        private void buttonX_Cancel_Click(System.Object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void listBox_Filter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when the selection is cleared, so FilterIndex can then return
            // -1.
            m_nFilterIndex = this.listBox_Filter.SelectedIndex;
        }
    }
}
