namespace MovieEditor.ActorEditor
{
    partial class KPlayerBindForm
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KPlayerBindForm));
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.listViewEx_Socket = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.groupPanel3 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX_SocketName = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.button_ApplyScale = new System.Windows.Forms.Button();
            this.labelX_Scale = new DevComponents.DotNetBar.LabelX();
            this.textBoxX_ScaleY = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxX_ScaleX = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxX_ScaleZ = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxX_Search = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.checkBoxX_HDResourceOnly = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.button_ResourceExplorer = new System.Windows.Forms.Button();
            this.button_ClearAll = new System.Windows.Forms.Button();
            this.checkBoxX_NotAutoClear = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.listViewEx_Item = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.checkBoxItemNotClear = new DevComponents.DotNetBar.CheckBoxItem();
            this.checkBoxItem1 = new DevComponents.DotNetBar.CheckBoxItem();
            this.checkBoxItem2 = new DevComponents.DotNetBar.CheckBoxItem();
            this.groupPanel1.SuspendLayout();
            this.groupPanel3.SuspendLayout();
            this.groupPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupPanel1
            // 
            resources.ApplyResources(this.groupPanel1, "groupPanel1");
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.listViewEx_Socket);
            this.groupPanel1.Controls.Add(this.groupPanel3);
            this.groupPanel1.DrawTitleBox = false;
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Style.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.groupPanel1.Style.BackColor2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColor = System.Drawing.Color.FromArgb(28, 28, 28);
            this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // listViewEx_Socket
            // 
            resources.ApplyResources(this.listViewEx_Socket, "listViewEx_Socket");
            this.listViewEx_Socket.BackColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.listViewEx_Socket.Border.Class = "ListViewBorder";
            this.listViewEx_Socket.ForeColor = System.Drawing.Color.Silver;
            this.listViewEx_Socket.MultiSelect = false;
            this.listViewEx_Socket.Name = "listViewEx_Socket";
            this.listViewEx_Socket.UseCompatibleStateImageBehavior = false;
            this.listViewEx_Socket.View = System.Windows.Forms.View.List;
            this.listViewEx_Socket.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listViewEx_Socket_ItemSelectionChanged);
            // 
            // groupPanel3
            // 
            resources.ApplyResources(this.groupPanel3, "groupPanel3");
            this.groupPanel3.BackColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.groupPanel3.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel3.Controls.Add(this.labelX_SocketName);
            this.groupPanel3.Controls.Add(this.labelX1);
            this.groupPanel3.DrawTitleBox = false;
            this.groupPanel3.Name = "groupPanel3";
            this.groupPanel3.Style.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.groupPanel3.Style.BackColor2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.groupPanel3.Style.BackColorGradientAngle = 90;
            this.groupPanel3.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderBottomWidth = 1;
            this.groupPanel3.Style.BorderColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.groupPanel3.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderLeftWidth = 1;
            this.groupPanel3.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderRightWidth = 1;
            this.groupPanel3.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderTopWidth = 1;
            this.groupPanel3.Style.CornerDiameter = 4;
            this.groupPanel3.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel3.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel3.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel3.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // labelX_SocketName
            // 
            resources.ApplyResources(this.labelX_SocketName, "labelX_SocketName");
            this.labelX_SocketName.BackColor = System.Drawing.Color.Transparent;
            this.labelX_SocketName.ForeColor = System.Drawing.Color.Silver;
            this.labelX_SocketName.Name = "labelX_SocketName";
            // 
            // labelX1
            // 
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.ForeColor = System.Drawing.Color.Silver;
            this.labelX1.Name = "labelX1";
            // 
            // groupPanel2
            // 
            resources.ApplyResources(this.groupPanel2, "groupPanel2");
            this.groupPanel2.CanvasColor = System.Drawing.Color.FromArgb(52, 52, 52);
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.button_ApplyScale);
            this.groupPanel2.Controls.Add(this.labelX_Scale);
            this.groupPanel2.Controls.Add(this.textBoxX_ScaleY);
            this.groupPanel2.Controls.Add(this.textBoxX_ScaleX);
            this.groupPanel2.Controls.Add(this.textBoxX_ScaleZ);
            this.groupPanel2.Controls.Add(this.textBoxX_Search);
            this.groupPanel2.Controls.Add(this.labelX2);
            this.groupPanel2.Controls.Add(this.checkBoxX_HDResourceOnly);
            this.groupPanel2.Controls.Add(this.button_ResourceExplorer);
            this.groupPanel2.Controls.Add(this.button_ClearAll);
            this.groupPanel2.Controls.Add(this.checkBoxX_NotAutoClear);
            this.groupPanel2.Controls.Add(this.listViewEx_Item);
            this.groupPanel2.DrawTitleBox = false;
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Style.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.groupPanel2.Style.BackColor2 = System.Drawing.Color.FromArgb(60, 60, 60);
            this.groupPanel2.Style.BackColorGradientAngle = 90;
            this.groupPanel2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderBottomWidth = 1;
            this.groupPanel2.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderLeftWidth = 1;
            this.groupPanel2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderRightWidth = 1;
            this.groupPanel2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderTopWidth = 1;
            this.groupPanel2.Style.CornerDiameter = 4;
            this.groupPanel2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel2.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // button_ApplyScale
            // 
            resources.ApplyResources(this.button_ApplyScale, "button_ApplyScale");
            this.button_ApplyScale.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.button_ApplyScale.ForeColor = System.Drawing.Color.Silver;
            this.button_ApplyScale.Name = "button_ApplyScale";
            this.button_ApplyScale.UseVisualStyleBackColor = false;
            this.button_ApplyScale.Click += new System.EventHandler(this.button_ApplyScale_Click);
            // 
            // labelX_Scale
            // 
            resources.ApplyResources(this.labelX_Scale, "labelX_Scale");
            this.labelX_Scale.ForeColor = System.Drawing.Color.Silver;
            this.labelX_Scale.Name = "labelX_Scale";
            // 
            // textBoxX_ScaleY
            // 
            resources.ApplyResources(this.textBoxX_ScaleY, "textBoxX_ScaleY");
            this.textBoxX_ScaleY.Border.Class = "TextBoxBorder";
            this.textBoxX_ScaleY.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("textBoxX_ScaleY.ButtonCustom.DisplayPosition")));
            this.textBoxX_ScaleY.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("textBoxX_ScaleY.ButtonCustom.Image")));
            this.textBoxX_ScaleY.ButtonCustom.Text = resources.GetString("textBoxX_ScaleY.ButtonCustom.Text");
            this.textBoxX_ScaleY.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("textBoxX_ScaleY.ButtonCustom2.DisplayPosition")));
            this.textBoxX_ScaleY.ButtonCustom2.Image = ((System.Drawing.Image)(resources.GetObject("textBoxX_ScaleY.ButtonCustom2.Image")));
            this.textBoxX_ScaleY.ButtonCustom2.Text = resources.GetString("textBoxX_ScaleY.ButtonCustom2.Text");
            this.textBoxX_ScaleY.Name = "textBoxX_ScaleY";
            // 
            // textBoxX_ScaleX
            // 
            resources.ApplyResources(this.textBoxX_ScaleX, "textBoxX_ScaleX");
            this.textBoxX_ScaleX.Border.Class = "TextBoxBorder";
            this.textBoxX_ScaleX.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("textBoxX_ScaleX.ButtonCustom.DisplayPosition")));
            this.textBoxX_ScaleX.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("textBoxX_ScaleX.ButtonCustom.Image")));
            this.textBoxX_ScaleX.ButtonCustom.Text = resources.GetString("textBoxX_ScaleX.ButtonCustom.Text");
            this.textBoxX_ScaleX.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("textBoxX_ScaleX.ButtonCustom2.DisplayPosition")));
            this.textBoxX_ScaleX.ButtonCustom2.Image = ((System.Drawing.Image)(resources.GetObject("textBoxX_ScaleX.ButtonCustom2.Image")));
            this.textBoxX_ScaleX.ButtonCustom2.Text = resources.GetString("textBoxX_ScaleX.ButtonCustom2.Text");
            this.textBoxX_ScaleX.Name = "textBoxX_ScaleX";
            // 
            // textBoxX_ScaleZ
            // 
            resources.ApplyResources(this.textBoxX_ScaleZ, "textBoxX_ScaleZ");
            this.textBoxX_ScaleZ.Border.Class = "TextBoxBorder";
            this.textBoxX_ScaleZ.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("textBoxX_ScaleZ.ButtonCustom.DisplayPosition")));
            this.textBoxX_ScaleZ.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("textBoxX_ScaleZ.ButtonCustom.Image")));
            this.textBoxX_ScaleZ.ButtonCustom.Text = resources.GetString("textBoxX_ScaleZ.ButtonCustom.Text");
            this.textBoxX_ScaleZ.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("textBoxX_ScaleZ.ButtonCustom2.DisplayPosition")));
            this.textBoxX_ScaleZ.ButtonCustom2.Image = ((System.Drawing.Image)(resources.GetObject("textBoxX_ScaleZ.ButtonCustom2.Image")));
            this.textBoxX_ScaleZ.ButtonCustom2.Text = resources.GetString("textBoxX_ScaleZ.ButtonCustom2.Text");
            this.textBoxX_ScaleZ.Name = "textBoxX_ScaleZ";
            // 
            // textBoxX_Search
            // 
            resources.ApplyResources(this.textBoxX_Search, "textBoxX_Search");
            this.textBoxX_Search.Border.Class = "TextBoxBorder";
            this.textBoxX_Search.ButtonCustom.DisplayPosition = ((int)(resources.GetObject("textBoxX_Search.ButtonCustom.DisplayPosition")));
            this.textBoxX_Search.ButtonCustom.Image = ((System.Drawing.Image)(resources.GetObject("textBoxX_Search.ButtonCustom.Image")));
            this.textBoxX_Search.ButtonCustom.Text = resources.GetString("textBoxX_Search.ButtonCustom.Text");
            this.textBoxX_Search.ButtonCustom2.DisplayPosition = ((int)(resources.GetObject("textBoxX_Search.ButtonCustom2.DisplayPosition")));
            this.textBoxX_Search.ButtonCustom2.Image = ((System.Drawing.Image)(resources.GetObject("textBoxX_Search.ButtonCustom2.Image")));
            this.textBoxX_Search.ButtonCustom2.Text = resources.GetString("textBoxX_Search.ButtonCustom2.Text");
            this.textBoxX_Search.Name = "textBoxX_Search";
            this.textBoxX_Search.TextChanged += new System.EventHandler(this.textBoxX_Search_TextChanged);
            // 
            // labelX2
            // 
            resources.ApplyResources(this.labelX2, "labelX2");
            this.labelX2.ForeColor = System.Drawing.Color.Silver;
            this.labelX2.Name = "labelX2";
            // 
            // checkBoxX_HDResourceOnly
            // 
            resources.ApplyResources(this.checkBoxX_HDResourceOnly, "checkBoxX_HDResourceOnly");
            this.checkBoxX_HDResourceOnly.Name = "checkBoxX_HDResourceOnly";
            this.checkBoxX_HDResourceOnly.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_HDResourceOnly.CheckedChanged += new System.EventHandler(this.checkBoxX_HDResourceOnly_CheckedChanged);
            // 
            // button_ResourceExplorer
            // 
            resources.ApplyResources(this.button_ResourceExplorer, "button_ResourceExplorer");
            this.button_ResourceExplorer.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.button_ResourceExplorer.ForeColor = System.Drawing.Color.Silver;
            this.button_ResourceExplorer.Name = "button_ResourceExplorer";
            this.button_ResourceExplorer.UseVisualStyleBackColor = false;
            this.button_ResourceExplorer.Click += new System.EventHandler(this.button_ResourceExplorer_Click);
            // 
            // button_ClearAll
            // 
            resources.ApplyResources(this.button_ClearAll, "button_ClearAll");
            this.button_ClearAll.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.button_ClearAll.ForeColor = System.Drawing.Color.Silver;
            this.button_ClearAll.Name = "button_ClearAll";
            this.button_ClearAll.UseVisualStyleBackColor = false;
            this.button_ClearAll.Click += new System.EventHandler(this.button_ClearAll_Click);
            // 
            // checkBoxX_NotAutoClear
            // 
            resources.ApplyResources(this.checkBoxX_NotAutoClear, "checkBoxX_NotAutoClear");
            this.checkBoxX_NotAutoClear.Name = "checkBoxX_NotAutoClear";
            this.checkBoxX_NotAutoClear.TextColor = System.Drawing.Color.Silver;
            // 
            // listViewEx_Item
            // 
            resources.ApplyResources(this.listViewEx_Item, "listViewEx_Item");
            this.listViewEx_Item.BackColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.listViewEx_Item.Border.Class = "ListViewBorder";
            this.listViewEx_Item.ForeColor = System.Drawing.Color.Silver;
            this.listViewEx_Item.MultiSelect = false;
            this.listViewEx_Item.Name = "listViewEx_Item";
            this.listViewEx_Item.UseCompatibleStateImageBehavior = false;
            this.listViewEx_Item.View = System.Windows.Forms.View.List;
            this.listViewEx_Item.SelectedIndexChanged += new System.EventHandler(this.listViewEx_Item_SelectedIndexChanged);
            // 
            // checkBoxItemNotClear
            // 
            resources.ApplyResources(this.checkBoxItemNotClear, "checkBoxItemNotClear");
            this.checkBoxItemNotClear.Name = "checkBoxItemNotClear";
            // 
            // checkBoxItem1
            // 
            resources.ApplyResources(this.checkBoxItem1, "checkBoxItem1");
            this.checkBoxItem1.Name = "checkBoxItem1";
            // 
            // checkBoxItem2
            // 
            resources.ApplyResources(this.checkBoxItem2, "checkBoxItem2");
            this.checkBoxItem2.Name = "checkBoxItem2";
            // 
            // KPlayerBindForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.Controls.Add(this.groupPanel2);
            this.Controls.Add(this.groupPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "KPlayerBindForm";
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel3.ResumeLayout(false);
            this.groupPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private DevComponents.DotNetBar.Controls.ListViewEx listViewEx_Socket;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel3;
        private DevComponents.DotNetBar.LabelX labelX_SocketName;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.ListViewEx listViewEx_Item;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_NotAutoClear;
        private DevComponents.DotNetBar.CheckBoxItem checkBoxItemNotClear;
        private DevComponents.DotNetBar.CheckBoxItem checkBoxItem1;
        private DevComponents.DotNetBar.CheckBoxItem checkBoxItem2;
        private System.Windows.Forms.Button button_ClearAll;
        private System.Windows.Forms.Button button_ResourceExplorer;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX_HDResourceOnly;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_Search;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX_Scale;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_ScaleY;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_ScaleX;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX_ScaleZ;
        private System.Windows.Forms.Button button_ApplyScale;
    }
}
