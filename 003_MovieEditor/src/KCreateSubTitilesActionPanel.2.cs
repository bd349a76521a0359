/*
 * Collects the settings for one subtitle action in a modal dialog and hands them back as a list of
 * KValue pairs through ListValue. One tab reads an image ID, position, size, alpha, rotation,
 * priority and frame length. The other tab sends the picked content ID, the content string and a
 * frame length. Either create button rebuilds the list, sets DialogResult to OK and closes the
 * form, so a caller should read ListValue only after an OK result. Both picker buttons open
 * KSelectSubTitleContent and copy its selection into this form only when it returns Yes.
 */
#region 引用
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using MovieEditor.DataLayer;
#endregion

namespace MovieEditor
{
    public class KCreateSubTitilesActionPanel : Office2007Form
    {
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_ImageID;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.LabelX labelX10;
        private DevComponents.DotNetBar.TabControl tabControl1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private DevComponents.DotNetBar.TabItem tabItem2;
        private Button button_CreateNpcName;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_FrameLength0;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_Y;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_X;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_Height;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_Width;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_Content;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_FrameLength1;
        private Button button_CreateContent;
        private Button button_selectContent;
        private ContextMenuStrip contextMenuStrip1;
        private DevComponents.DotNetBar.TabItem tabItem3;
        private DevComponents.DotNetBar.LabelX labelX11;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_Rotation;
        private DevComponents.DotNetBar.Controls.TextBoxX textBox_Alpha;
        private DevComponents.DotNetBar.LabelX labelX12;
        private DevComponents.DotNetBar.LabelX labelX13;
        private Button buttonNPCName;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_Priority;
        private DevComponents.DotNetBar.LabelX labelX6;

        /// <summary>
        /// Only the content picker writes this field. It stays -1 if
        /// no content was ever picked, and the content tab sends -1 in that case.
        /// </summary>
        int m_ContentID = -1;
        /// <summary>
        /// Written together with m_ContentID by the content picker, which also copies it into the
        /// read-only content text box.
        /// </summary>
        string m_ContentString = "";

        /// <summary>
        /// Rebuilt from scratch on each successful create click, and ListValue returns this same
        /// list object rather than a copy.
        /// </summary>
        List<KValue> m_listValue = new List<KValue>();

        public KCreateSubTitilesActionPanel()
        {
            InitializeComponent();
        }

        public List<KValue> ListValue
        {
            get { return m_listValue; }
        }

        private void button_CreateContent_Click(object sender, EventArgs e)
        {
            try
            {            
                string content = textBox_Content.Text;
                // int.Parse throws on empty, non-numeric or out-of-range text, and the catch below
                // reports it. The count is then stored as a float, so "25" becomes 25f.
                int frame = int.Parse(textBox_FrameLength1.Text);

                // Clearing comes after parsing, so a failed parse leaves the previous list
                // contents in place.
                m_listValue.Clear();
                m_listValue.AddRange(new KValue[] {
                    new KValue(EnumPropertyType.EPT_Action_SubTitles_ContentID,m_ContentID),
                    new KValue(EnumPropertyType.EPT_ActionLength,(float)frame),
                    new KValue(EnumPropertyType.EPT_Action_Subtitles_Content,content),
                    new KValue(EnumPropertyType.EPT_Action_SubTitles_Type,EnumSubTitlesType.ESTT_Content)
                });
                // Setting DialogResult makes ShowDialog return OK to the caller, which then reads
                // ListValue.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
            catch(Exception ex)
            {
                // The message starts with the class and handler name, so a report shows which tab
                // failed.
                String erroInfo = "KCreateSubTitilesActionPanel::button_CreateContent_Click :" + ex.Message;
                MessageBox.Show(erroInfo);
            }
        }

        private void button_CreateNpcName_Click(object sender, EventArgs e)
        {
            try
            {
                // Fields are parsed in this order, and the first one that fails stops the handler
                // before the list is touched. float.Parse uses the current culture's decimal
                // separator.
                int iId = int.Parse(textBox_ImageID.Text);
                float x = float.Parse(textBox_X.Text);
                float y = float.Parse(textBox_Y.Text);
                float width = float.Parse(textBox_Width.Text);
                float height = float.Parse(textBox_Height.Text);
                float alpha = float.Parse(textBox_Alpha.Text);
                float rotation = float.Parse(textBox_Rotation.Text);
                int priority = int.Parse(textBoxX_Priority.Text);
                int frame = int.Parse(textBox_FrameLength0.Text);

                m_listValue.Clear();
                // Here the action length comes first, while the content tab puts the content ID
                // first. In both lists the subtitle type value comes last.
                m_listValue.AddRange(new KValue[] {
					new KValue(EnumPropertyType.EPT_ActionLength,(float)frame),
					new KValue(EnumPropertyType.EPT_Action_SubTitles_ImageID,iId), 
					new KValue(EnumPropertyType.EPT_Action_SubTitles_X,x),
					new KValue(EnumPropertyType.EPT_Action_SubTitles_Y,y),
					new KValue(EnumPropertyType.EPT_Action_SubTitles_Width,width),
					new KValue(EnumPropertyType.EPT_Action_SubTitles_Height,height),
					new KValue(EnumPropertyType.EPT_Action_SubTitles_Alpha,alpha),
					new KValue(EnumPropertyType.EPT_Action_SubTitles_Rotation,rotation),
					new KValue(EnumPropertyType.EPT_Action_Subtitles_Priority,priority),
					new KValue(EnumPropertyType.EPT_Action_SubTitles_Type,EnumSubTitlesType.ESTT_NPCName)
                });
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
            catch(Exception ex)
            {
                String erroInfo = "KCreateSubTitilesActionPanel::button_CreateNpcName_Click :" + ex.Message;
                MessageBox.Show(erroInfo);
            }
            
        }


        private void button_selectContent_Click(object sender, EventArgs e)
        {
            // The picker is opened in content mode, and only a Yes result copies its ID and
            // string. Any other result leaves m_ContentID and the text box unchanged.
            KSelectSubTitleContent selectPanel = new KSelectSubTitleContent(ME_SUBTITLE_TYPE.ME_ST_Content);
            if(selectPanel.ShowDialog(this) == DialogResult.Yes)
            {
                m_ContentID = selectPanel.m_SelectID;
                m_ContentString = selectPanel.m_SelectString;
                textBox_Content.Text = m_ContentString;
            }
        }

        private void buttonNPCName_Click(object sender, EventArgs e)
        {
            KSelectSubTitleContent selectPanel = new KSelectSubTitleContent(ME_SUBTITLE_TYPE.ME_ST_NPCName);
            // The picked name is kept apart from m_ContentID, so the ID that the content tab
            // sends is not changed here.
            if (selectPanel.ShowDialog(this) == DialogResult.Yes)
            {
                int npcID = selectPanel.m_SelectID;
                string npcString = selectPanel.m_SelectString;
                // Only the ID is shown here. The name string is never placed in the image
                // tab's values.
                textBox_ImageID.Text = npcID.ToString();
            }
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// Builds and styles the controls from the form's resources and wires the four button Click
        /// handlers. Only tabItem1 and tabItem2 are added to the tab control. textBox_Content is
        /// set read-only, so its text can change only through the content picker.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KCreateSubTitilesActionPanel));
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.textBox_ImageID = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.tabControl1 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.textBoxX_Priority = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.buttonNPCName = new System.Windows.Forms.Button();
            this.textBox_Rotation = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBox_Alpha = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.labelX13 = new DevComponents.DotNetBar.LabelX();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.button_CreateNpcName = new System.Windows.Forms.Button();
            this.textBox_FrameLength0 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBox_Y = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBox_X = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBox_Height = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBox_Width = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.button_selectContent = new System.Windows.Forms.Button();
            this.button_CreateContent = new System.Windows.Forms.Button();
            this.textBox_FrameLength1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBox_Content = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.tabItem2 = new DevComponents.DotNetBar.TabItem(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tabItem3 = new DevComponents.DotNetBar.TabItem(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            this.tabControlPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelX10
            // 
            resources.ApplyResources(this.labelX10, "labelX10");
            this.labelX10.BackColor = System.Drawing.Color.Transparent;
            this.labelX10.ForeColor = System.Drawing.Color.Silver;
            this.labelX10.Name = "labelX10";
            // 
            // labelX9
            // 
            resources.ApplyResources(this.labelX9, "labelX9");
            this.labelX9.BackColor = System.Drawing.Color.Transparent;
            this.labelX9.ForeColor = System.Drawing.Color.Silver;
            this.labelX9.Name = "labelX9";
            // 
            // labelX5
            // 
            resources.ApplyResources(this.labelX5, "labelX5");
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.ForeColor = System.Drawing.Color.Silver;
            this.labelX5.Name = "labelX5";
            // 
            // labelX3
            // 
            resources.ApplyResources(this.labelX3, "labelX3");
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.ForeColor = System.Drawing.Color.Silver;
            this.labelX3.Name = "labelX3";
            // 
            // labelX2
            // 
            resources.ApplyResources(this.labelX2, "labelX2");
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.ForeColor = System.Drawing.Color.Silver;
            this.labelX2.Name = "labelX2";
            // 
            // textBox_ImageID
            // 
            resources.ApplyResources(this.textBox_ImageID, "textBox_ImageID");
            this.textBox_ImageID.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            // 
            // 
            // 
            this.textBox_ImageID.Border.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBox_ImageID.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.textBox_ImageID.Border.BorderBottomColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBox_ImageID.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.textBox_ImageID.Border.BorderLeftColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBox_ImageID.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.textBox_ImageID.Border.BorderRightColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBox_ImageID.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.textBox_ImageID.Border.BorderTopColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBox_ImageID.Border.Class = "TextBoxBorder";
            this.textBox_ImageID.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("textBox_ImageID.ButtonCustom.DisplayPosition")));
            this.textBox_ImageID.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("textBox_ImageID.ButtonCustom.Image")));
            this.textBox_ImageID.ButtonCustom.Text = resources.GetString("textBox_ImageID.ButtonCustom.Text");
            this.textBox_ImageID.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("textBox_ImageID.ButtonCustom2.DisplayPosition")));
            this.textBox_ImageID.ButtonCustom2.Image = ((System.Drawing.Image)(resources.GetObject("textBox_ImageID.ButtonCustom2.Image")));
            this.textBox_ImageID.ButtonCustom2.Text = resources.GetString("textBox_ImageID.ButtonCustom2.Text");
            this.textBox_ImageID.ForeColor = System.Drawing.Color.Silver;
            this.textBox_ImageID.Name = "textBox_ImageID";
            // 
            // labelX1
            // 
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.ForeColor = System.Drawing.Color.Silver;
            this.labelX1.Name = "labelX1";
            // 
            // labelX7
            // 
            resources.ApplyResources(this.labelX7, "labelX7");
            this.labelX7.BackColor = System.Drawing.Color.Transparent;
            this.labelX7.ForeColor = System.Drawing.Color.Silver;
            this.labelX7.Name = "labelX7";
            // 
            // labelX4
            // 
            resources.ApplyResources(this.labelX4, "labelX4");
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.ForeColor = System.Drawing.Color.Silver;
            this.labelX4.Name = "labelX4";
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tabControl1.CanReorderTabs = true;
            // 
            // 
            // 
            this.tabControl1.ColorScheme.TabBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tabControl1.ColorScheme.TabBackground2 = System.Drawing.Color.FromArgb(27, 27, 27);
            this.tabControl1.ColorScheme.TabBorder = System.Drawing.Color.FromArgb(22, 22, 22);
            this.tabControl1.ColorScheme.TabItemBackground = System.Drawing.Color.FromArgb(71, 71, 71);
            this.tabControl1.ColorScheme.TabItemBackground2 = System.Drawing.Color.FromArgb(43, 43, 43);
            this.tabControl1.ColorScheme.TabItemBorder = System.Drawing.Color.FromArgb(27, 27, 27);
            this.tabControl1.ColorScheme.TabItemBorderDark = System.Drawing.Color.FromArgb(34, 34, 34);
            this.tabControl1.ColorScheme.TabItemBorderLight = System.Drawing.Color.FromArgb(70, 70, 70);
            this.tabControl1.ColorScheme.TabItemHotBackground = System.Drawing.Color.FromArgb(107, 107, 107);
            this.tabControl1.ColorScheme.TabItemHotBackground2 = System.Drawing.Color.FromArgb(64, 64, 64);
            this.tabControl1.ColorScheme.TabItemHotBorder = System.Drawing.Color.FromArgb(27, 27, 27);
            this.tabControl1.ColorScheme.TabItemHotBorderDark = System.Drawing.Color.FromArgb(34, 34, 34);
            this.tabControl1.ColorScheme.TabItemHotBorderLight = System.Drawing.Color.FromArgb(70, 70, 70);
            this.tabControl1.ColorScheme.TabItemHotText = System.Drawing.Color.White;
            this.tabControl1.ColorScheme.TabItemSelectedBackground = System.Drawing.Color.FromArgb(90, 90, 90);
            this.tabControl1.ColorScheme.TabItemSelectedBackground2 = System.Drawing.Color.FromArgb(54, 54, 54);
            this.tabControl1.ColorScheme.TabItemSelectedBorder = System.Drawing.Color.FromArgb(27, 27, 27);
            this.tabControl1.ColorScheme.TabItemSelectedBorderDark = System.Drawing.Color.FromArgb(34, 34, 34);
            this.tabControl1.ColorScheme.TabItemSelectedBorderLight = System.Drawing.Color.FromArgb(70, 70, 70);
            this.tabControl1.ColorScheme.TabItemSelectedText = System.Drawing.Color.White;
            this.tabControl1.ColorScheme.TabItemText = System.Drawing.Color.Silver;
            this.tabControl1.ColorScheme.TabPanelBackground = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tabControl1.ColorScheme.TabPanelBackground2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tabControl1.ColorScheme.TabPanelBorder = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tabControl1.Controls.Add(this.tabControlPanel2);
            this.tabControl1.Controls.Add(this.tabControlPanel1);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.tabControl1.SelectedTabIndex = 0;
            this.tabControl1.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControl1.Tabs.Add(this.tabItem1);
            this.tabControl1.Tabs.Add(this.tabItem2);
            // 
            // tabControlPanel1
            // 
            resources.ApplyResources(this.tabControlPanel1, "tabControlPanel1");
            this.tabControlPanel1.Controls.Add(this.textBoxX_Priority);
            this.tabControlPanel1.Controls.Add(this.labelX6);
            this.tabControlPanel1.Controls.Add(this.buttonNPCName);
            this.tabControlPanel1.Controls.Add(this.textBox_Rotation);
            this.tabControlPanel1.Controls.Add(this.textBox_Alpha);
            this.tabControlPanel1.Controls.Add(this.labelX12);
            this.tabControlPanel1.Controls.Add(this.labelX13);
            this.tabControlPanel1.Controls.Add(this.labelX11);
            this.tabControlPanel1.Controls.Add(this.button_CreateNpcName);
            this.tabControlPanel1.Controls.Add(this.textBox_FrameLength0);
            this.tabControlPanel1.Controls.Add(this.textBox_Y);
            this.tabControlPanel1.Controls.Add(this.textBox_X);
            this.tabControlPanel1.Controls.Add(this.textBox_Height);
            this.tabControlPanel1.Controls.Add(this.textBox_Width);
            this.tabControlPanel1.Controls.Add(this.labelX1);
            this.tabControlPanel1.Controls.Add(this.labelX10);
            this.tabControlPanel1.Controls.Add(this.textBox_ImageID);
            this.tabControlPanel1.Controls.Add(this.labelX9);
            this.tabControlPanel1.Controls.Add(this.labelX2);
            this.tabControlPanel1.Controls.Add(this.labelX3);
            this.tabControlPanel1.Controls.Add(this.labelX5);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.Style.MarginBottom = 2;
            this.tabControlPanel1.Style.MarginLeft = 2;
            this.tabControlPanel1.Style.MarginRight = 2;
            this.tabControlPanel1.Style.MarginTop = 2;
            this.tabControlPanel1.TabItem = this.tabItem1;
            // 
            // textBoxX_Priority
            // 
            resources.ApplyResources(this.textBoxX_Priority, "textBoxX_Priority");
            this.textBoxX_Priority.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            // 
            // 
            // 
            this.textBoxX_Priority.Border.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBoxX_Priority.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.textBoxX_Priority.Border.BorderBottomColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBoxX_Priority.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.textBoxX_Priority.Border.BorderLeftColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBoxX_Priority.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.textBoxX_Priority.Border.BorderRightColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBoxX_Priority.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.textBoxX_Priority.Border.BorderTopColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBoxX_Priority.Border.Class = "TextBoxBorder";
            this.textBoxX_Priority.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("textBoxX_Priority.ButtonCustom.DisplayPosition")));
            this.textBoxX_Priority.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("textBoxX_Priority.ButtonCustom.Image")));
            this.textBoxX_Priority.ButtonCustom.Text = resources.GetString("textBoxX_Priority.ButtonCustom.Text");
            this.textBoxX_Priority.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("textBoxX_Priority.ButtonCustom2.DisplayPosition")));
            this.textBoxX_Priority.ButtonCustom2.Image = ((System.Drawing.Image)(resources.GetObject("textBoxX_Priority.ButtonCustom2.Image")));
            this.textBoxX_Priority.ButtonCustom2.Text = resources.GetString("textBoxX_Priority.ButtonCustom2.Text");
            this.textBoxX_Priority.ForeColor = System.Drawing.Color.Silver;
            this.textBoxX_Priority.Name = "textBoxX_Priority";
            // 
            // labelX6
            // 
            resources.ApplyResources(this.labelX6, "labelX6");
            this.labelX6.BackColor = System.Drawing.Color.Transparent;
            this.labelX6.ForeColor = System.Drawing.Color.Silver;
            this.labelX6.Name = "labelX6";
            // 
            // buttonNPCName
            // 
            resources.ApplyResources(this.buttonNPCName, "buttonNPCName");
            this.buttonNPCName.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.buttonNPCName.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.buttonNPCName.FlatAppearance.BorderSize = 0;
            this.buttonNPCName.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            this.buttonNPCName.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.buttonNPCName.ForeColor = System.Drawing.Color.Silver;
            this.buttonNPCName.Name = "buttonNPCName";
            this.buttonNPCName.UseVisualStyleBackColor = false;
            this.buttonNPCName.Click += new System.EventHandler(this.buttonNPCName_Click);
            // 
            // textBox_Rotation
            // 
            resources.ApplyResources(this.textBox_Rotation, "textBox_Rotation");
            this.textBox_Rotation.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            // 
            // 
            // 
            this.textBox_Rotation.Border.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBox_Rotation.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.textBox_Rotation.Border.BorderBottomColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBox_Rotation.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.textBox_Rotation.Border.BorderLeftColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBox_Rotation.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.textBox_Rotation.Border.BorderRightColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBox_Rotation.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.textBox_Rotation.Border.BorderTopColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBox_Rotation.Border.Class = "TextBoxBorder";
            this.textBox_Rotation.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("textBox_Rotation.ButtonCustom.DisplayPosition")));
            this.textBox_Rotation.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("textBox_Rotation.ButtonCustom.Image")));
            this.textBox_Rotation.ButtonCustom.Text = resources.GetString("textBox_Rotation.ButtonCustom.Text");
            this.textBox_Rotation.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("textBox_Rotation.ButtonCustom2.DisplayPosition")));
            this.textBox_Rotation.ButtonCustom2.Image = ((System.Drawing.Image)(resources.GetObject("textBox_Rotation.ButtonCustom2.Image")));
            this.textBox_Rotation.ButtonCustom2.Text = resources.GetString("textBox_Rotation.ButtonCustom2.Text");
            this.textBox_Rotation.ForeColor = System.Drawing.Color.Silver;
            this.textBox_Rotation.Name = "textBox_Rotation";
            // 
            // textBox_Alpha
            // 
            resources.ApplyResources(this.textBox_Alpha, "textBox_Alpha");
            this.textBox_Alpha.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            // 
            // 
            // 
            this.textBox_Alpha.Border.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBox_Alpha.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.textBox_Alpha.Border.BorderBottomColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBox_Alpha.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.textBox_Alpha.Border.BorderLeftColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBox_Alpha.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.textBox_Alpha.Border.BorderRightColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBox_Alpha.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.textBox_Alpha.Border.BorderTopColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBox_Alpha.Border.Class = "TextBoxBorder";
            this.textBox_Alpha.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("textBox_Alpha.ButtonCustom.DisplayPosition")));
            this.textBox_Alpha.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("textBox_Alpha.ButtonCustom.Image")));
            this.textBox_Alpha.ButtonCustom.Text = resources.GetString("textBox_Alpha.ButtonCustom.Text");
            this.textBox_Alpha.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("textBox_Alpha.ButtonCustom2.DisplayPosition")));
            this.textBox_Alpha.ButtonCustom2.Image = ((System.Drawing.Image)(resources.GetObject("textBox_Alpha.ButtonCustom2.Image")));
            this.textBox_Alpha.ButtonCustom2.Text = resources.GetString("textBox_Alpha.ButtonCustom2.Text");
            this.textBox_Alpha.ForeColor = System.Drawing.Color.Silver;
            this.textBox_Alpha.Name = "textBox_Alpha";
            // 
            // labelX12
            // 
            resources.ApplyResources(this.labelX12, "labelX12");
            this.labelX12.BackColor = System.Drawing.Color.Transparent;
            this.labelX12.ForeColor = System.Drawing.Color.Silver;
            this.labelX12.Name = "labelX12";
            // 
            // labelX13
            // 
            resources.ApplyResources(this.labelX13, "labelX13");
            this.labelX13.BackColor = System.Drawing.Color.Transparent;
            this.labelX13.ForeColor = System.Drawing.Color.Silver;
            this.labelX13.Name = "labelX13";
            // 
            // labelX11
            // 
            resources.ApplyResources(this.labelX11, "labelX11");
            this.labelX11.BackColor = System.Drawing.Color.Transparent;
            this.labelX11.ForeColor = System.Drawing.Color.Silver;
            this.labelX11.Name = "labelX11";
            // 
            // button_CreateNpcName
            // 
            resources.ApplyResources(this.button_CreateNpcName, "button_CreateNpcName");
            this.button_CreateNpcName.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.button_CreateNpcName.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.button_CreateNpcName.FlatAppearance.BorderSize = 0;
            this.button_CreateNpcName.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            this.button_CreateNpcName.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.button_CreateNpcName.ForeColor = System.Drawing.Color.Silver;
            this.button_CreateNpcName.Name = "button_CreateNpcName";
            this.button_CreateNpcName.UseVisualStyleBackColor = false;
            this.button_CreateNpcName.Click += new System.EventHandler(this.button_CreateNpcName_Click);
            // 
            // textBox_FrameLength0
            // 
            resources.ApplyResources(this.textBox_FrameLength0, "textBox_FrameLength0");
            this.textBox_FrameLength0.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            // 
            // 
            // 
            this.textBox_FrameLength0.Border.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBox_FrameLength0.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.textBox_FrameLength0.Border.BorderBottomColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBox_FrameLength0.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.textBox_FrameLength0.Border.BorderLeftColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBox_FrameLength0.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.textBox_FrameLength0.Border.BorderRightColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBox_FrameLength0.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.textBox_FrameLength0.Border.BorderTopColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBox_FrameLength0.Border.Class = "TextBoxBorder";
            this.textBox_FrameLength0.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("textBox_FrameLength0.ButtonCustom.DisplayPosition")));
            this.textBox_FrameLength0.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("textBox_FrameLength0.ButtonCustom.Image")));
            this.textBox_FrameLength0.ButtonCustom.Text = resources.GetString("textBox_FrameLength0.ButtonCustom.Text");
            this.textBox_FrameLength0.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("textBox_FrameLength0.ButtonCustom2.DisplayPosition")));
            this.textBox_FrameLength0.ButtonCustom2.Image = ((System.Drawing.Image)(resources.GetObject("textBox_FrameLength0.ButtonCustom2.Image")));
            this.textBox_FrameLength0.ButtonCustom2.Text = resources.GetString("textBox_FrameLength0.ButtonCustom2.Text");
            this.textBox_FrameLength0.ForeColor = System.Drawing.Color.Silver;
            this.textBox_FrameLength0.Name = "textBox_FrameLength0";
            // 
            // textBox_Y
            // 
            resources.ApplyResources(this.textBox_Y, "textBox_Y");
            this.textBox_Y.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            // 
            // 
            // 
            this.textBox_Y.Border.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBox_Y.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.textBox_Y.Border.BorderBottomColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBox_Y.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.textBox_Y.Border.BorderLeftColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBox_Y.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.textBox_Y.Border.BorderRightColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBox_Y.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.textBox_Y.Border.BorderTopColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBox_Y.Border.Class = "TextBoxBorder";
            this.textBox_Y.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("textBox_Y.ButtonCustom.DisplayPosition")));
            this.textBox_Y.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("textBox_Y.ButtonCustom.Image")));
            this.textBox_Y.ButtonCustom.Text = resources.GetString("textBox_Y.ButtonCustom.Text");
            this.textBox_Y.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("textBox_Y.ButtonCustom2.DisplayPosition")));
            this.textBox_Y.ButtonCustom2.Image = ((System.Drawing.Image)(resources.GetObject("textBox_Y.ButtonCustom2.Image")));
            this.textBox_Y.ButtonCustom2.Text = resources.GetString("textBox_Y.ButtonCustom2.Text");
            this.textBox_Y.ForeColor = System.Drawing.Color.Silver;
            this.textBox_Y.Name = "textBox_Y";
            // 
            // textBox_X
            // 
            resources.ApplyResources(this.textBox_X, "textBox_X");
            this.textBox_X.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            // 
            // 
            // 
            this.textBox_X.Border.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBox_X.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.textBox_X.Border.BorderBottomColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBox_X.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.textBox_X.Border.BorderLeftColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBox_X.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.textBox_X.Border.BorderRightColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBox_X.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.textBox_X.Border.BorderTopColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBox_X.Border.Class = "TextBoxBorder";
            this.textBox_X.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("textBox_X.ButtonCustom.DisplayPosition")));
            this.textBox_X.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("textBox_X.ButtonCustom.Image")));
            this.textBox_X.ButtonCustom.Text = resources.GetString("textBox_X.ButtonCustom.Text");
            this.textBox_X.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("textBox_X.ButtonCustom2.DisplayPosition")));
            this.textBox_X.ButtonCustom2.Image = ((System.Drawing.Image)(resources.GetObject("textBox_X.ButtonCustom2.Image")));
            this.textBox_X.ButtonCustom2.Text = resources.GetString("textBox_X.ButtonCustom2.Text");
            this.textBox_X.ForeColor = System.Drawing.Color.Silver;
            this.textBox_X.Name = "textBox_X";
            // 
            // textBox_Height
            // 
            resources.ApplyResources(this.textBox_Height, "textBox_Height");
            this.textBox_Height.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            // 
            // 
            // 
            this.textBox_Height.Border.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBox_Height.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.textBox_Height.Border.BorderBottomColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBox_Height.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.textBox_Height.Border.BorderLeftColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBox_Height.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.textBox_Height.Border.BorderRightColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBox_Height.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.textBox_Height.Border.BorderTopColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBox_Height.Border.Class = "TextBoxBorder";
            this.textBox_Height.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("textBox_Height.ButtonCustom.DisplayPosition")));
            this.textBox_Height.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("textBox_Height.ButtonCustom.Image")));
            this.textBox_Height.ButtonCustom.Text = resources.GetString("textBox_Height.ButtonCustom.Text");
            this.textBox_Height.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("textBox_Height.ButtonCustom2.DisplayPosition")));
            this.textBox_Height.ButtonCustom2.Image = ((System.Drawing.Image)(resources.GetObject("textBox_Height.ButtonCustom2.Image")));
            this.textBox_Height.ButtonCustom2.Text = resources.GetString("textBox_Height.ButtonCustom2.Text");
            this.textBox_Height.ForeColor = System.Drawing.Color.Silver;
            this.textBox_Height.Name = "textBox_Height";
            // 
            // textBox_Width
            // 
            resources.ApplyResources(this.textBox_Width, "textBox_Width");
            this.textBox_Width.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            // 
            // 
            // 
            this.textBox_Width.Border.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBox_Width.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.textBox_Width.Border.BorderBottomColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBox_Width.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.textBox_Width.Border.BorderLeftColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBox_Width.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.textBox_Width.Border.BorderRightColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBox_Width.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.textBox_Width.Border.BorderTopColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBox_Width.Border.Class = "TextBoxBorder";
            this.textBox_Width.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("textBox_Width.ButtonCustom.DisplayPosition")));
            this.textBox_Width.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("textBox_Width.ButtonCustom.Image")));
            this.textBox_Width.ButtonCustom.Text = resources.GetString("textBox_Width.ButtonCustom.Text");
            this.textBox_Width.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("textBox_Width.ButtonCustom2.DisplayPosition")));
            this.textBox_Width.ButtonCustom2.Image = ((System.Drawing.Image)(resources.GetObject("textBox_Width.ButtonCustom2.Image")));
            this.textBox_Width.ButtonCustom2.Text = resources.GetString("textBox_Width.ButtonCustom2.Text");
            this.textBox_Width.ForeColor = System.Drawing.Color.Silver;
            this.textBox_Width.Name = "textBox_Width";
            // 
            // tabItem1
            // 
            this.tabItem1.AttachedControl = this.tabControlPanel1;
            this.tabItem1.Name = "tabItem1";
            resources.ApplyResources(this.tabItem1, "tabItem1");
            // 
            // tabControlPanel2
            // 
            resources.ApplyResources(this.tabControlPanel2, "tabControlPanel2");
            this.tabControlPanel2.Controls.Add(this.button_selectContent);
            this.tabControlPanel2.Controls.Add(this.button_CreateContent);
            this.tabControlPanel2.Controls.Add(this.textBox_FrameLength1);
            this.tabControlPanel2.Controls.Add(this.textBox_Content);
            this.tabControlPanel2.Controls.Add(this.labelX4);
            this.tabControlPanel2.Controls.Add(this.labelX7);
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tabControlPanel2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(60, 60, 60);
            this.tabControlPanel2.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel2.Style.GradientAngle = 90;
            this.tabControlPanel2.Style.MarginBottom = 2;
            this.tabControlPanel2.Style.MarginLeft = 2;
            this.tabControlPanel2.Style.MarginRight = 2;
            this.tabControlPanel2.Style.MarginTop = 2;
            this.tabControlPanel2.TabItem = this.tabItem2;
            // 
            // button_selectContent
            // 
            resources.ApplyResources(this.button_selectContent, "button_selectContent");
            this.button_selectContent.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.button_selectContent.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.button_selectContent.FlatAppearance.BorderSize = 0;
            this.button_selectContent.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            this.button_selectContent.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.button_selectContent.ForeColor = System.Drawing.Color.Silver;
            this.button_selectContent.Name = "button_selectContent";
            this.button_selectContent.UseVisualStyleBackColor = false;
            this.button_selectContent.Click += new System.EventHandler(this.button_selectContent_Click);
            // 
            // button_CreateContent
            // 
            resources.ApplyResources(this.button_CreateContent, "button_CreateContent");
            this.button_CreateContent.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.button_CreateContent.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.button_CreateContent.FlatAppearance.BorderSize = 0;
            this.button_CreateContent.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(27, 27, 27);
            this.button_CreateContent.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.button_CreateContent.ForeColor = System.Drawing.Color.Silver;
            this.button_CreateContent.Name = "button_CreateContent";
            this.button_CreateContent.UseVisualStyleBackColor = false;
            this.button_CreateContent.Click += new System.EventHandler(this.button_CreateContent_Click);
            // 
            // textBox_FrameLength1
            // 
            resources.ApplyResources(this.textBox_FrameLength1, "textBox_FrameLength1");
            this.textBox_FrameLength1.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            // 
            // 
            // 
            this.textBox_FrameLength1.Border.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBox_FrameLength1.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.textBox_FrameLength1.Border.BorderBottomColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBox_FrameLength1.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.textBox_FrameLength1.Border.BorderLeftColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBox_FrameLength1.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.textBox_FrameLength1.Border.BorderRightColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBox_FrameLength1.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.textBox_FrameLength1.Border.BorderTopColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBox_FrameLength1.Border.Class = "TextBoxBorder";
            this.textBox_FrameLength1.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("textBox_FrameLength1.ButtonCustom.DisplayPosition")));
            this.textBox_FrameLength1.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("textBox_FrameLength1.ButtonCustom.Image")));
            this.textBox_FrameLength1.ButtonCustom.Text = resources.GetString("textBox_FrameLength1.ButtonCustom.Text");
            this.textBox_FrameLength1.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("textBox_FrameLength1.ButtonCustom2.DisplayPosition")));
            this.textBox_FrameLength1.ButtonCustom2.Image = ((System.Drawing.Image)(resources.GetObject("textBox_FrameLength1.ButtonCustom2.Image")));
            this.textBox_FrameLength1.ButtonCustom2.Text = resources.GetString("textBox_FrameLength1.ButtonCustom2.Text");
            this.textBox_FrameLength1.ForeColor = System.Drawing.Color.Silver;
            this.textBox_FrameLength1.Name = "textBox_FrameLength1";
            // 
            // textBox_Content
            // 
            resources.ApplyResources(this.textBox_Content, "textBox_Content");
            this.textBox_Content.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            // 
            // 
            // 
            this.textBox_Content.Border.BackColor = System.Drawing.Color.FromArgb(45, 45, 45);
            this.textBox_Content.Border.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.textBox_Content.Border.BorderBottomColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBox_Content.Border.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.textBox_Content.Border.BorderLeftColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBox_Content.Border.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.textBox_Content.Border.BorderRightColor = System.Drawing.Color.FromArgb(70, 70, 70);
            this.textBox_Content.Border.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.textBox_Content.Border.BorderTopColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.textBox_Content.Border.Class = "TextBoxBorder";
            this.textBox_Content.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("textBox_Content.ButtonCustom.DisplayPosition")));
            this.textBox_Content.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("textBox_Content.ButtonCustom.Image")));
            this.textBox_Content.ButtonCustom.Text = resources.GetString("textBox_Content.ButtonCustom.Text");
            this.textBox_Content.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("textBox_Content.ButtonCustom2.DisplayPosition")));
            this.textBox_Content.ButtonCustom2.Image = ((System.Drawing.Image)(resources.GetObject("textBox_Content.ButtonCustom2.Image")));
            this.textBox_Content.ButtonCustom2.Text = resources.GetString("textBox_Content.ButtonCustom2.Text");
            this.textBox_Content.ForeColor = System.Drawing.Color.Silver;
            this.textBox_Content.Name = "textBox_Content";
            this.textBox_Content.ReadOnly = true;
            // 
            // tabItem2
            // 
            this.tabItem2.AttachedControl = this.tabControlPanel2;
            this.tabItem2.Name = "tabItem2";
            resources.ApplyResources(this.tabItem2, "tabItem2");
            // 
            // contextMenuStrip1
            // 
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            // 
            // tabItem3
            // 
            this.tabItem3.AttachedControl = this.tabControlPanel2;
            this.tabItem3.Name = "tabItem3";
            resources.ApplyResources(this.tabItem3, "tabItem3");
            // 
            // KCreateSubTitilesActionPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.Controls.Add(this.tabControl1);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.Name = "KCreateSubTitilesActionPanel";
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabControlPanel1.ResumeLayout(false);
            this.tabControlPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion


        #region 释放
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the tab items and the context menu created with it, so disposing it
            // releases them along with the form.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
