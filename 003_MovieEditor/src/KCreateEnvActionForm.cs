/*
 * Dark-themed dialog holding one list view that fills the window. A double-click on a selected
 * item closes it with DialogResult.OK. The selection stays on the list view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MovieEditor
{
    public class KCreateEnvActionForm : DevComponents.DotNetBar.Office2007Form
    {
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.Controls.ListViewEx listViewEx_EnvList;

        public KCreateEnvActionForm()
        {
            InitializeComponent();
            InitCtl();
        }

        private void InitCtl()
        { 
        }



        private void listViewEx_EnvList_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void listViewEx_EnvList_DoubleClick(object sender, EventArgs e)
        {
            // A double-click can land on empty space with nothing selected. Returning here keeps
            // the dialog open instead of reporting OK without a choice.
            if (listViewEx_EnvList.SelectedItems.Count < 1)
            { 
                return;
            }
            // Assigning DialogResult closes a form shown with ShowDialog, which then returns OK.
            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it may be null.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.listViewEx_EnvList = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.SuspendLayout();
            // 
            // listViewEx_EnvList
            // 
            this.listViewEx_EnvList.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.listViewEx_EnvList.Border.Class = "ListViewBorder";
            this.listViewEx_EnvList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewEx_EnvList.ForeColor = System.Drawing.Color.Silver;
            this.listViewEx_EnvList.Location = new System.Drawing.Point(0, 0);
            this.listViewEx_EnvList.Name = "listViewEx_EnvList";
            this.listViewEx_EnvList.Size = new System.Drawing.Size(228, 131);
            this.listViewEx_EnvList.TabIndex = 1;
            this.listViewEx_EnvList.UseCompatibleStateImageBehavior = false;
            this.listViewEx_EnvList.View = System.Windows.Forms.View.List;
            this.listViewEx_EnvList.SelectedIndexChanged += new System.EventHandler(this.listViewEx_EnvList_SelectedIndexChanged);
            this.listViewEx_EnvList.DoubleClick += new System.EventHandler(this.listViewEx_EnvList_DoubleClick);
            // 
            // KCreateEnvActionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.ClientSize = new System.Drawing.Size(228, 131);
            this.Controls.Add(this.listViewEx_EnvList);
            this.DoubleBuffered = true;
            this.Name = "KCreateEnvActionForm";
            this.Text = "选择天气效果";
            this.ResumeLayout(false);
        }
    }
}
