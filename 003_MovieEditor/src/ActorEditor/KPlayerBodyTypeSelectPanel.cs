/*
 * A modal picker form that lists body type names from ReDressPanelData, narrows the list to names
 * containing the search box text, and on a double-click stores the chosen entry's index and closes
 * with DialogResult.OK. Callers read m_bodyTypeIndex after an OK result.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MovieEditor.ActorEditor
{
    public class KPlayerBodyTypeSelectPanel : Form
    {
        /// <summary>
        /// Set only on double-click. It is the item's position in the full list, not in the
        /// filtered view.
        /// </summary>
        public int m_bodyTypeIndex;

        private IContainer components;
        private SplitContainer splitContainer1;
        private ListView listView1;
        private LabelX labelX1;
        private TextBoxX textBoxX_Search;

        string m_strSearchName = "";

        public KPlayerBodyTypeSelectPanel()
        {
            InitializeComponent();
            InitBodyType();
        }

        private void InitBodyType()
        {
            listView1.Items.Clear();

            var ItemList = ReDressPanelData.Instance.GetBodyTypeItemList();
            int i = 0;
            foreach (var item in ItemList)
            {
                ListViewItem listItem = new ListViewItem();
                listItem.Text = item.BodyTypeName;
                // The index is advanced before the filter check, so hidden items still use up an
                // index; with names A, B, C and search "c", C keeps Tag 2.
                listItem.Tag = i++;

                if (m_strSearchName != "")
                {
                    // Both sides are lowercased, so matching ignores case.
                    if (!item.BodyTypeName.ToLower().Contains(m_strSearchName))
                    {
                        continue;
                    }
                }

                listView1.Items.Add(listItem);
            }
        }

        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            // MultiSelect is off, so at most one item is selected. Double-clicking empty space
            // does nothing.
            if (listView1.SelectedItems.Count > 0)
            {
                m_bodyTypeIndex = (int) listView1.SelectedItems[0].Tag;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void textBoxX_Search_TextChanged(object sender, EventArgs e)
        {
            m_strSearchName = textBoxX_Search.Text.ToLower();
            InitBodyType();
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
        /// Hooks up the DoubleClick and TextChanged handlers. Sizes and text come from the form's
        /// resources.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(KPlayerBodyTypeSelectPanel));
            this.splitContainer1 = new SplitContainer();
            this.listView1 = new ListView();
            this.textBoxX_Search = new TextBoxX();
            this.labelX1 = new LabelX();
            ((ISupportInitialize)(this.splitContainer1)).BeginInit();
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
            this.splitContainer1.Panel1.Controls.Add(this.listView1);
            // 
            // splitContainer1.Panel2
            // 
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            this.splitContainer1.Panel2.Controls.Add(this.textBoxX_Search);
            this.splitContainer1.Panel2.Controls.Add(this.labelX1);
            // 
            // listView1
            // 
            resources.ApplyResources(this.listView1, "listView1");
            this.listView1.BackColor = Color.FromArgb(60, 60, 60);
            this.listView1.ForeColor = Color.Silver;
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = View.List;
            this.listView1.DoubleClick += new EventHandler(this.listView1_DoubleClick);
            // 
            // textBoxX_Search
            // 
            resources.ApplyResources(this.textBoxX_Search, "textBoxX_Search");
            this.textBoxX_Search.Border.Class = "TextBoxBorder";
            this.textBoxX_Search.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("textBoxX_Search.ButtonCustom.DisplayPosition")));
            this.textBoxX_Search.ButtonCustom.Image = ((Image)(resources.GetObject("textBoxX_Search.ButtonCustom.Image")));
            this.textBoxX_Search.ButtonCustom.Text = resources.GetString("textBoxX_Search.ButtonCustom.Text");
            this.textBoxX_Search.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("textBoxX_Search.ButtonCustom2.DisplayPosition")));
            this.textBoxX_Search.ButtonCustom2.Image = ((Image)(resources.GetObject("textBoxX_Search.ButtonCustom2.Image")));
            this.textBoxX_Search.ButtonCustom2.Text = resources.GetString("textBoxX_Search.ButtonCustom2.Text");
            this.textBoxX_Search.Name = "textBoxX_Search";
            this.textBoxX_Search.TextChanged += new EventHandler(this.textBoxX_Search_TextChanged);
            // 
            // labelX1
            // 
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.ForeColor = Color.Silver;
            this.labelX1.Name = "labelX1";
            // 
            // KPlayerBodyTypeSelectPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(60, 60, 60);
            this.Controls.Add(this.splitContainer1);
            this.Name = "KPlayerBodyTypeSelectPanel";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
