/*
 * Builds a DotNetBar button whose drop-down holds a list of history entries and a title label.
 * Hovering highlights every entry from the top down to the one under the pointer, records its
 * index and shows the count in the title. Clicking raises ClickListView, hides the popup and
 * resets the highlight, index and title. Entries are added and removed through wrappers that
 * resize the list to show up to m_DisplayCount rows before it scrolls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using DevComponents.DotNetBar;
using System.Windows.Forms;

namespace MovieEditor.UserItems
{
    /// <summary>
    /// UserSplitButtonItem 自定义带历史记录的ButtonItem
    /// </summary>
    public class UserSplitButtonItem : ButtonItem
    {
        #region 子项
        //
        // 列表区域
        //
        private ControlContainerItem controlContainerItem1;
        private ListView listView1;
        //
        // 标签区域
        //
        private LabelItem labelItemTile;
        #endregion

        /// <summary>
        /// Raised from the list's Click before the hovered index is reset, so handlers can still
        /// read CurrentIndex.
        /// </summary>
        public event EventHandler ClickListView;

        /// <summary>
        /// Zero-based index of the last hovered entry; the title shows this index plus one as its
        /// count.
        /// </summary>
        public int CurrentIndex { get { return m_CurIndex; } }

        /// <summary>
        /// UserSplitButtonItem 自定义带历史记录的ButtonItem
        /// </summary>
        public UserSplitButtonItem()
        {
            Init();
        }
        /// <summary>
        /// Only the height is used for sizing the list; the same size is also set as the list's
        /// tile size.
        /// </summary>
        Size m_ItemSize = new Size(145, 12);
        /// <summary>
        /// This many rows are shown at most before the list turns on scrolling.
        /// </summary>
        int m_DisplayCount = 10;

        int m_CurIndex = 0;

        private void Init()
        {
            //
            // controlContainerItem1
            // 
            this.controlContainerItem1 = new DevComponents.DotNetBar.ControlContainerItem();
            this.listView1 = new System.Windows.Forms.ListView();
            this.labelItemTile = new DevComponents.DotNetBar.LabelItem();

            labelItemTile.GlobalItem = false;
            labelItemTile.Name = "labelItemTile";
            labelItemTile.Text = "历史操作";

            this.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.Size = new System.Drawing.Size(49, 32);
            this.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem1,
            this.labelItemTile});
            this.Text = "UserSplitButton1";

            // Closing the popup by any means resets the hovered index and the title.
            this.PopupClose += new System.EventHandler(this.OnPopupClose);

            //
            // controlContainerItem1
            // 
            this.controlContainerItem1.AllowItemResize = false;
            // The list is hosted in the drop-down through this container item, which places a
            // Windows Forms control inside the DotNetBar menu.
            this.controlContainerItem1.Control = this.listView1;
            this.controlContainerItem1.GlobalItem = false;
            this.controlContainerItem1.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem1.Name = "controlContainerItem1";
            // 
            // listView1
            // 
            this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listView1.FullRowSelect = true;
            this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listView1.Location = new System.Drawing.Point(3, 56);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(165, 97);
            this.listView1.TabIndex = 1;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.Columns.Add("历史操作", 145, HorizontalAlignment.Left);
            this.listView1.TileSize = m_ItemSize;

            this.listView1.MouseMove += new MouseEventHandler(listView1_MouseMove);
            this.listView1.Click += new EventHandler(listView1_Click);

            listView1.MouseEnter += new EventHandler(listView1_MouseEnter);
        }

        #region ListView
        /// <summary>
        /// 向ListView控件添加
        /// </summary>
        /// <param name="text"></param>
        public void Add(String text)
        {
            listView1.Items.Add(text);

            // Every change to the items is followed by a resize, so the drop-down height tracks
            // the item count.
            ReszieListView();
        }

        /// <summary>
        /// 向ListView控件添加
        /// </summary>
        /// <param name="item"></param>
        public void Add(ListViewItem item)
        {
            listView1.Items.Add(item);

            ReszieListView();
        }

        /// <summary>
        /// 移除listView
        /// </summary>
        /// <param name="Index"></param>
        public void RemoveAt(int Index)
        {
            listView1.Items.RemoveAt(Index);

            ReszieListView();
        }

        /// <summary>
        /// 移除listView选项
        /// </summary>
        /// <param name="item"></param>
        public void Remove(ListViewItem item)
        {
            listView1.Items.Remove(item);

            ReszieListView();
        }

        /// <summary>
        /// 重置listView
        /// </summary>
        public void ClearListViewItems()
        {
            listView1.Items.Clear();

            ReszieListView();
        }

        /// <summary>
        /// 重置高度宽度
        /// </summary>
        void ReszieListView()
        {
            // Each row counts as 4/3 of the 12-pixel item height, which is 16 pixels. For example,
            // 5 entries give 5*12*4/3 = 80 pixels without scrolling, and 0 entries give 0. Ten or
            // more entries are capped at 10*12*4/3 + 1 = 161 pixels with scrolling on.
            if (listView1.Items.Count < m_DisplayCount)
            {
                listView1.Height = listView1.Items.Count * m_ItemSize.Height * 4 / 3;
                listView1.Scrollable = false;
            }
            else
            {
                listView1.Height = m_DisplayCount * m_ItemSize.Height * 4 / 3 + 1;
                listView1.Scrollable = true;
            }
        }
        /// <summary>
        /// 焦点到该按钮上
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void listView1_MouseEnter(object sender, EventArgs e)
        {
            this.Focus();
        }

        /// <summary>
        /// 动态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void listView1_MouseMove(object sender, MouseEventArgs e)
        {
            // Moving over empty space below the rows finds no item, so nothing changes.
            ListViewItem item = listView1.GetItemAt(e.X, e.Y);
            if (item == null)
                return;
            if (m_CurIndex != item.Index)
            {
                int lastIndex = m_CurIndex;

                m_CurIndex = item.Index;
                // The title is the button's Text followed by the 1-based position, so hovering
                // index 2 shows 3.
                labelItemTile.Text = Text + (m_CurIndex + 1).ToString() + "个操作";

                // Moving down colors the rows from the old index to the new one, both included.
                // Moving up clears the rows after the new index up to the old one. For example,
                // going from 0 to 3 colors rows 0-3, and then going to 1 clears rows 2 and 3.
                if (lastIndex < m_CurIndex)
                {
                    for (int i = lastIndex; i <= m_CurIndex; ++i)
                    {
                        listView1.Items[i].BackColor = System.Drawing.Color.CornflowerBlue;
                    }
                }
                else
                {
                    for (int i = m_CurIndex + 1; i <= lastIndex; ++i)
                    {
                        listView1.Items[i].BackColor = System.Drawing.Color.Empty;
                    }
                }
            }
        }

        void listView1_Click(object sender, EventArgs e)
        {
            if (ClickListView != null)
            {
                ClickListView(sender, e);
            }
            if (this.PopupControl != null)
                this.PopupControl.Hide();
            // Clears every highlight and resets the index and title, so the next opening starts
            // from the top.
            foreach (ListViewItem row in listView1.Items)
            {
                row.BackColor = System.Drawing.Color.Empty;
            }
            m_CurIndex = 0;
            labelItemTile.Text = "历史操作";
        }



        void OnPopupClose(object sender, EventArgs e)
        {
            m_CurIndex = 0;
            labelItemTile.Text = "历史操作";
        
        }

        #endregion

    }
}
