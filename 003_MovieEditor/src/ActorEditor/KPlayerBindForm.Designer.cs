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
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX_SocketName = new DevComponents.DotNetBar.LabelX();
            this.listViewEx_Socket = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.groupPanel3 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
            this.button_ResourceExplorer = new System.Windows.Forms.Button();
            this.button_ClearAll = new System.Windows.Forms.Button();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.textBoxX_Search = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.checkBoxX_NotAutoClear = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX_HDResourceOnly = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.labelX_Scale = new DevComponents.DotNetBar.LabelX();
            this.textBoxX_ScaleX = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxX_ScaleY = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.textBoxX_ScaleZ = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.button_ApplyScale = new System.Windows.Forms.Button();
            this.listViewEx_Item = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.checkBoxItemNotClear = new DevComponents.DotNetBar.CheckBoxItem();
            this.checkBoxItem1 = new DevComponents.DotNetBar.CheckBoxItem();
            this.checkBoxItem2 = new DevComponents.DotNetBar.CheckBoxItem();
            this.groupPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.groupPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel5.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.flowLayoutPanel1);
            this.groupPanel1.Controls.Add(this.listViewEx_Socket);
            this.groupPanel1.Controls.Add(this.groupPanel3);
            this.groupPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.groupPanel1, "groupPanel1");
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
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.labelX1);
            this.flowLayoutPanel1.Controls.Add(this.labelX_SocketName);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // labelX1
            // 
            resources.ApplyResources(this.labelX1, "labelX1");
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.ForeColor = System.Drawing.Color.Silver;
            this.labelX1.Name = "labelX1";
            // 
            // labelX_SocketName
            // 
            resources.ApplyResources(this.labelX_SocketName, "labelX_SocketName");
            this.labelX_SocketName.BackColor = System.Drawing.Color.Transparent;
            this.labelX_SocketName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_SocketName.ForeColor = System.Drawing.Color.Silver;
            this.labelX_SocketName.Name = "labelX_SocketName";
            // 
            // listViewEx_Socket
            // 
            this.listViewEx_Socket.BackColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.listViewEx_Socket.Border.Class = "ListViewBorder";
            this.listViewEx_Socket.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.listViewEx_Socket.DisabledBackColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.listViewEx_Socket, "listViewEx_Socket");
            this.listViewEx_Socket.ForeColor = System.Drawing.Color.Silver;
            this.listViewEx_Socket.HideSelection = false;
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
            this.groupPanel3.DisabledBackColor = System.Drawing.Color.Empty;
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
            this.groupPanel3.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel3.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // groupPanel2
            // 
            this.groupPanel2.CanvasColor = System.Drawing.Color.FromArgb(52, 52, 52);
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.panel1);
            this.groupPanel2.Controls.Add(this.listViewEx_Item);
            this.groupPanel2.DisabledBackColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.groupPanel2, "groupPanel2");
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
            this.groupPanel2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.flowLayoutPanel5);
            this.panel1.Controls.Add(this.flowLayoutPanel4);
            this.panel1.Controls.Add(this.flowLayoutPanel3);
            this.panel1.Controls.Add(this.flowLayoutPanel2);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // flowLayoutPanel5
            // 
            resources.ApplyResources(this.flowLayoutPanel5, "flowLayoutPanel5");
            this.flowLayoutPanel5.Controls.Add(this.button_ResourceExplorer);
            this.flowLayoutPanel5.Controls.Add(this.button_ClearAll);
            this.flowLayoutPanel5.Name = "flowLayoutPanel5";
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
            // flowLayoutPanel4
            // 
            resources.ApplyResources(this.flowLayoutPanel4, "flowLayoutPanel4");
            this.flowLayoutPanel4.Controls.Add(this.labelX2);
            this.flowLayoutPanel4.Controls.Add(this.textBoxX_Search);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.ForeColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.labelX2, "labelX2");
            this.labelX2.Name = "labelX2";
            // 
            // textBoxX_Search
            // 
            this.textBoxX_Search.Border.Class = "TextBoxBorder";
            this.textBoxX_Search.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.textBoxX_Search, "textBoxX_Search");
            this.textBoxX_Search.Name = "textBoxX_Search";
            this.textBoxX_Search.TextChanged += new System.EventHandler(this.textBoxX_Search_TextChanged);
            // 
            // flowLayoutPanel3
            // 
            resources.ApplyResources(this.flowLayoutPanel3, "flowLayoutPanel3");
            this.flowLayoutPanel3.Controls.Add(this.checkBoxX_NotAutoClear);
            this.flowLayoutPanel3.Controls.Add(this.checkBoxX_HDResourceOnly);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            // 
            // checkBoxX_NotAutoClear
            // 
            resources.ApplyResources(this.checkBoxX_NotAutoClear, "checkBoxX_NotAutoClear");
            this.checkBoxX_NotAutoClear.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_NotAutoClear.Name = "checkBoxX_NotAutoClear";
            this.checkBoxX_NotAutoClear.TextColor = System.Drawing.Color.Silver;
            // 
            // checkBoxX_HDResourceOnly
            // 
            resources.ApplyResources(this.checkBoxX_HDResourceOnly, "checkBoxX_HDResourceOnly");
            this.checkBoxX_HDResourceOnly.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxX_HDResourceOnly.Name = "checkBoxX_HDResourceOnly";
            this.checkBoxX_HDResourceOnly.TextColor = System.Drawing.Color.Silver;
            this.checkBoxX_HDResourceOnly.CheckedChanged += new System.EventHandler(this.checkBoxX_HDResourceOnly_CheckedChanged);
            // 
            // flowLayoutPanel2
            // 
            resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
            this.flowLayoutPanel2.Controls.Add(this.labelX_Scale);
            this.flowLayoutPanel2.Controls.Add(this.textBoxX_ScaleX);
            this.flowLayoutPanel2.Controls.Add(this.textBoxX_ScaleY);
            this.flowLayoutPanel2.Controls.Add(this.textBoxX_ScaleZ);
            this.flowLayoutPanel2.Controls.Add(this.button_ApplyScale);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            // 
            // labelX_Scale
            // 
            resources.ApplyResources(this.labelX_Scale, "labelX_Scale");
            this.labelX_Scale.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX_Scale.ForeColor = System.Drawing.Color.Silver;
            this.labelX_Scale.Name = "labelX_Scale";
            // 
            // textBoxX_ScaleX
            // 
            this.textBoxX_ScaleX.Border.Class = "TextBoxBorder";
            this.textBoxX_ScaleX.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.textBoxX_ScaleX, "textBoxX_ScaleX");
            this.textBoxX_ScaleX.Name = "textBoxX_ScaleX";
            // 
            // textBoxX_ScaleY
            // 
            this.textBoxX_ScaleY.Border.Class = "TextBoxBorder";
            this.textBoxX_ScaleY.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.textBoxX_ScaleY, "textBoxX_ScaleY");
            this.textBoxX_ScaleY.Name = "textBoxX_ScaleY";
            // 
            // textBoxX_ScaleZ
            // 
            this.textBoxX_ScaleZ.Border.Class = "TextBoxBorder";
            this.textBoxX_ScaleZ.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            resources.ApplyResources(this.textBoxX_ScaleZ, "textBoxX_ScaleZ");
            this.textBoxX_ScaleZ.Name = "textBoxX_ScaleZ";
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
            // listViewEx_Item
            // 
            this.listViewEx_Item.BackColor = System.Drawing.Color.FromArgb(58, 58, 58);
            this.listViewEx_Item.Border.Class = "ListViewBorder";
            this.listViewEx_Item.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.listViewEx_Item.DisabledBackColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.listViewEx_Item, "listViewEx_Item");
            this.listViewEx_Item.ForeColor = System.Drawing.Color.Silver;
            this.listViewEx_Item.HideSelection = false;
            this.listViewEx_Item.MultiSelect = false;
            this.listViewEx_Item.Name = "listViewEx_Item";
            this.listViewEx_Item.UseCompatibleStateImageBehavior = false;
            this.listViewEx_Item.View = System.Windows.Forms.View.List;
            this.listViewEx_Item.CacheVirtualItems += new System.Windows.Forms.CacheVirtualItemsEventHandler(this.listViewEx_Item_CacheVirtualItems);
            this.listViewEx_Item.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listViewEx_Item_ItemSelectionChanged);
            this.listViewEx_Item.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.listViewEx_Item_RetrieveVirtualItem);
            this.listViewEx_Item.SearchForVirtualItem += new System.Windows.Forms.SearchForVirtualItemEventHandler(this.listViewEx_Item_SearchForVirtualItem);
            this.listViewEx_Item.SelectedIndexChanged += new System.EventHandler(this.listViewEx_Item_SelectedIndexChanged);
            this.listViewEx_Item.VirtualItemsSelectionRangeChanged += new System.Windows.Forms.ListViewVirtualItemsSelectionRangeChangedEventHandler(this.listViewEx_Item_VirtualItemsSelectionRangeChanged);
            // 
            // checkBoxItemNotClear
            // 
            this.checkBoxItemNotClear.Name = "checkBoxItemNotClear";
            resources.ApplyResources(this.checkBoxItemNotClear, "checkBoxItemNotClear");
            // 
            // checkBoxItem1
            // 
            this.checkBoxItem1.Name = "checkBoxItem1";
            resources.ApplyResources(this.checkBoxItem1, "checkBoxItem1");
            // 
            // checkBoxItem2
            // 
            this.checkBoxItem2.Name = "checkBoxItem2";
            resources.ApplyResources(this.checkBoxItem2, "checkBoxItem2");
            // 
            // KPlayerBindForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.Controls.Add(this.groupPanel2);
            this.Controls.Add(this.groupPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "KPlayerBindForm";
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.groupPanel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.flowLayoutPanel5.ResumeLayout(false);
            this.flowLayoutPanel5.PerformLayout();
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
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
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel5;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
    }
}
