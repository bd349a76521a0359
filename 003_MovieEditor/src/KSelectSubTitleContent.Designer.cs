using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;

namespace MovieEditor
{
    partial class KSelectSubTitleContent
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListView listView_Content;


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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KSelectSubTitleContent));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.listView_Content = new System.Windows.Forms.ListView();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.textBox_Search = new DevComponents.DotNetBar.Controls.TextBoxX();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            this.splitContainer1.Panel1.Controls.Add(this.listView_Content);
            // 
            // splitContainer1.Panel2
            // 
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            this.splitContainer1.Panel2.Controls.Add(this.labelX1);
            this.splitContainer1.Panel2.Controls.Add(this.textBox_Search);
            // 
            // listView_Content
            // 
            resources.ApplyResources(this.listView_Content, "listView_Content");
            this.listView_Content.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.listView_Content.ForeColor = System.Drawing.Color.Silver;
            this.listView_Content.Name = "listView_Content";
            this.listView_Content.UseCompatibleStateImageBehavior = false;
            this.listView_Content.View = System.Windows.Forms.View.List;
            this.listView_Content.DoubleClick += new System.EventHandler(this.listView_Content_DoubleClick);
            // 
            // labelX1
            // 
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.ForeColor = System.Drawing.Color.Silver;
            this.labelX1.Name = "labelX1";
            // 
            // textBox_Search
            // 
            this.textBox_Search.Border.Class = "TextBoxBorder";
            resources.ApplyResources(this.textBox_Search, "textBox_Search");
            this.textBox_Search.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("textBox_Search.ButtonCustom.DisplayPosition")));
            this.textBox_Search.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("textBox_Search.ButtonCustom.Image")));
            this.textBox_Search.ButtonCustom.Text = resources.GetString("textBox_Search.ButtonCustom.Text");
            this.textBox_Search.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("textBox_Search.ButtonCustom2.DisplayPosition")));
            this.textBox_Search.ButtonCustom2.Image = ((System.Drawing.Image)(resources.GetObject("textBox_Search.ButtonCustom2.Image")));
            this.textBox_Search.ButtonCustom2.Text = resources.GetString("textBox_Search.ButtonCustom2.Text");
            this.textBox_Search.Name = "textBox_Search";
            this.textBox_Search.TextChanged += new System.EventHandler(this.textBox_Search_TextChanged);
            // 
            // KSelectSubTitleContent
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.Controls.Add(this.splitContainer1);
            this.Name = "KSelectSubTitleContent";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

		#endregion
		private System.Windows.Forms.SplitContainer splitContainer1;
		private DevComponents.DotNetBar.LabelX labelX1;
		private DevComponents.DotNetBar.Controls.TextBoxX textBox_Search;
	}
}
