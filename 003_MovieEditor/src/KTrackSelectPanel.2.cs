/*
 * Lets the user pick one data-track element, or an Empty entry, from a tile list. Init lists every
 * plot element whose movie object is of type MOT_DATATRACK and stores its element ID in the item's
 * Tag. It then adds an Empty item tagged 0xFFFFFFFF. Double-clicking an item copies its Tag into
 * SelectElementID and closes the dialog with OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MovieEditor
{
    public class KTrackSelectPanel : DevComponents.DotNetBar.Office2007Form
    {
        private IContainer components;
        /// <summary>
        /// The starting value 0xFFFFFFFF is also the Empty item's tag. A caller therefore reads the
        /// same value whether the user chose Empty or closed the dialog without picking anything;
        /// only DialogResult tells the two apart.
        /// </summary>
        private uint m_uSelectElementID = 0xFFFFFFFF;

        #region 公共成员
        public KTrackSelectPanel()
        {
            InitializeComponent();
            Init();
        }

        public uint SelectElementID
        {
            get
            {
                return m_uSelectElementID;
            }
        }
        #endregion
        #region 私有方法

        private void Init()
        {
            DataLayer.KElement[] pEles = DataLayer.PlotDataManager.Instance.PlotData.Elements;
            ListViewItem pitem;
            foreach (DataLayer.KElement pEle in pEles)
            {
                // Elements with no movie object are skipped before their type is checked.
                if ((pEle.MovieObject != null) && (pEle.MovieObject.Type == EnumObjectType.MOT_DATATRACK))
                {
                    pitem = new ListViewItem();
                    pitem.Name = pEle.MovieObject.Name;
                    pitem.Text = pEle.MovieObject.Text;
                    pitem.Tag = pEle.ID;
                    listViewEx1.Items.Add(pitem);
                }
            }
            {
                //Empty
                ListViewItem pitem1 = new ListViewItem();
                pitem1.Name = "空";
                pitem1.Text = EditorLayer.m_bIsCurrentUICultureChinese ? "空" : "Empty";
                // The literal 0xFFFFFFFF is a uint, so the (uint) unboxing cast in the
                // double-click handler succeeds for this item. Element IDs stored in Tag must also
                // be boxed uints for that cast to work.
                pitem1.Tag = 0xFFFFFFFF;
                listViewEx1.Items.Add(pitem1);
            }
        }
        #endregion

        private void listViewEx1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click that leaves nothing selected changes nothing and keeps the dialog
            // open.
            if (listViewEx1.SelectedItems.Count < 1)
            {
                return;
            }
            ListViewItem pItem = listViewEx1.SelectedItems[0];
            if (pItem == null)
            {
                return;
            }

            m_uSelectElementID = (uint)pItem.Tag;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        #region Designer generated code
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KTrackSelectPanel));
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.listViewEx1 = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.groupPanel1.SuspendLayout();
            this.SuspendLayout();
            // groupPanel1
            resources.ApplyResources(this.groupPanel1, "groupPanel1");
            this.groupPanel1.BackColor = System.Drawing.Color.Transparent;
            this.groupPanel1.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.Controls.Add(this.listViewEx1);
            this.groupPanel1.Name = "groupPanel1";
            // listViewEx1
            resources.ApplyResources(this.listViewEx1, "listViewEx1");
            this.listViewEx1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.listViewEx1.Border.Class = "ListViewBorder";
            this.listViewEx1.ForeColor = System.Drawing.Color.Silver;
            this.listViewEx1.Name = "listViewEx1";
            this.listViewEx1.TileSize = new System.Drawing.Size(180, 16);
            this.listViewEx1.UseCompatibleStateImageBehavior = false;
            this.listViewEx1.View = System.Windows.Forms.View.Tile;
            this.listViewEx1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listViewEx1_MouseDoubleClick);
            // KTrackSelectPanel
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupPanel1);
            this.DoubleBuffered = true;
            this.Name = "KTrackSelectPanel";
            this.groupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.Controls.ListViewEx listViewEx1;
        #endregion
    }
}
