/*
 * A dialog form that lists either subtitle texts or NPC names from the shared KSubTitleContentPool
 * instance and narrows them with a case-insensitive substring search. The constructor stores the
 * type before building the controls and calling Init, and Init runs again on every search edit.
 * Double-clicking an item copies its ID and text into public fields and closes the form with
 * DialogResult.Yes, so callers read m_SelectID and m_SelectString afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace MovieEditor
{
    public class KSelectSubTitleContent : System.Windows.Forms.Form
    {
        /// <summary>
        /// Chooses which pool lists Init reads; it is set once, in the constructor.
        /// </summary>
        private ME_SUBTITLE_TYPE type;

        private System.ComponentModel.IContainer components;
        private SplitContainer splitContainer1;
        private ListView listView_Content;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_Search;
        /// <summary>
        /// Stays -1, and m_SelectString stays "", unless an item is double-clicked.
        /// </summary>
        public int m_SelectID = -1;
        public string m_SelectString = "";
        /// <summary>
        /// Already lower-cased by the search handler, so Init can compare it with lower-cased item
        /// text.
        /// </summary>
        private string m_strSearchName = "";

        public KSelectSubTitleContent(ME_SUBTITLE_TYPE type)
        {
            this.type = type;
            this.InitializeComponent();
            this.Init();
        }
        /// <summary>
        /// Pairs each text with its ID by index, so each ID list must be at least as long as its
        /// text list. Empty texts are skipped, and a type outside the two cases leaves the list
        /// empty.
        /// </summary>
        private void Init()
        {
            listView_Content.Items.Clear();
            switch (this.type)
            {
                case ME_SUBTITLE_TYPE.ME_ST_Content:
                    for (int i = 0; i < KSubTitleContentPool.Instance.listContent.Count; i++)
                    {
                        ListViewItem lvItem = new ListViewItem();
                        lvItem.Text = KSubTitleContentPool.Instance.listContent[i].ToString();
                        lvItem.Tag = KSubTitleContentPool.Instance.listContentID[i];
                        if (lvItem.Text != "")
                        {
                            if (m_strSearchName == "" || lvItem.Text.ToLower().Contains(m_strSearchName))
                            {
                                listView_Content.Items.Add(lvItem);
                            }
                        }
                    }
                    break;
                case ME_SUBTITLE_TYPE.ME_ST_NPCName:
                    for (int i = 0; i < KSubTitleContentPool.Instance.listNameContent.Count; i++)
                    {
                        ListViewItem lvItem = new ListViewItem();
                        // NPC entries show only the file name without its extension, so
                        // "a/b/guard.png" appears as "guard", and the search matches that
                        // shortened text.
                        lvItem.Text = System.IO.Path.GetFileNameWithoutExtension(KSubTitleContentPool.Instance.listNameContent[i].ToString());
                        lvItem.Tag = KSubTitleContentPool.Instance.listNameContentID[i];
                        if (lvItem.Text != "")
                        {
                            if (m_strSearchName == "" || lvItem.Text.ToLower().Contains(m_strSearchName))
                            {
                                listView_Content.Items.Add(lvItem);
                            }
                        }
                    }
                    break;
            }
        }

        private void listView_Content_DoubleClick(object sender, EventArgs e)
        {
            if (listView_Content.SelectedItems.Count > 0)
            {
                // The Tag holds the ID boxed in Init, so this cast to int matches it.
                m_SelectID = (int)listView_Content.SelectedItems[0].Tag;
                m_SelectString = listView_Content.SelectedItems[0].Text;
                this.DialogResult = DialogResult.Yes;
                this.Close();
            }
        }

        private void textBox_Search_TextChanged(object sender, EventArgs e)
        {
            m_strSearchName = textBox_Search.Text;
            m_strSearchName = m_strSearchName.ToLower();
            // Rebuilds the list from scratch, so clearing the box shows every non-empty entry
            // again.
            Init();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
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
            resources.ApplyResources(this.textBox_Search, "textBox_Search");
            this.textBox_Search.Border.Class = "TextBoxBorder";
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
    }
}
