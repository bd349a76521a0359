/*
 * A DotNetBar button whose drop-down shows a title label and a one-column ListView of history
 * entries. Moving the mouse over a row records its index and recolors rows so that rows up to that
 * index stand out; the title shows how many entries that covers. Clicking a row raises
 * ClickListView, hides the popup, clears colors and resets the index to 0. The Add and Remove
 * methods resize the list after every change so it grows with its rows up to ten, then scrolls.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace MovieEditor.UserItems
{
  public class UserSplitButtonItem : ButtonItem
  {
      private DevComponents.DotNetBar.ControlContainerItem controlContainerItem1;
      private System.Windows.Forms.ListView listView1;
      private DevComponents.DotNetBar.LabelItem labelItemTile;
      private int m_CurIndex;

      public event EventHandler ClickListView;

      /// <summary>
      /// Zero-based index of the last hovered row. A ClickListView handler must read it during the
      /// event, because listView1_Click resets it to 0 right after raising the event.
      /// </summary>
      public int CurrentIndex
      {
          get
          {
              return m_CurIndex;
          }
      }

      /// <summary>
      /// Row height here drives the height math in ReszieListView; width matches the single column.
      /// </summary>
      private Size m_ItemSize = new Size(145, 12);
      /// <summary>
      /// Number of rows shown before the list switches to scrolling.
      /// </summary>
      private int m_DisplayCount = 10;
      public UserSplitButtonItem()
      {
          this.Init();
      }

      private void Init()
      {
          this.controlContainerItem1 = new DevComponents.DotNetBar.ControlContainerItem();
          this.listView1 = new System.Windows.Forms.ListView();
          this.labelItemTile = new DevComponents.DotNetBar.LabelItem();
          this.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
          this.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
          this.Size = new System.Drawing.Size(49, 32);
          this.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
          this.controlContainerItem1,
          this.labelItemTile});
          this.Text = "UserSplitButton1";
          // Closing the popup by any means resets the index and title through OnPopupClose.
          this.PopupClose += OnPopupClose;

          // 
          // controlContainerItem1
          // 
          this.controlContainerItem1.AllowItemResize = false;
          // The ListView is hosted inside the popup menu through this container item.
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
          this.listView1.Columns.Add("历史操作", 145, System.Windows.Forms.HorizontalAlignment.Left);
          listView1.TileSize = this.m_ItemSize;
          this.listView1.MouseMove += new MouseEventHandler(listView1_MouseMove);
          this.listView1.Click += new EventHandler(listView1_Click);
          this.listView1.MouseEnter += new EventHandler(listView1_MouseEnter);
          // 
          // labelItemTile
          // 
          this.labelItemTile.GlobalItem = false;
          this.labelItemTile.Name = "labelItemTile";
          this.labelItemTile.Text = "历史操作";
      }

      public void Add(string text)
      {
          this.listView1.Items.Add(text);
          this.ReszieListView();
      }

      public void Add(ListViewItem item)
      {
          this.listView1.Items.Add(item);
          this.ReszieListView();
      }

      public void RemoveAt(int Index)
      {
          this.listView1.Items.RemoveAt(Index);
          this.ReszieListView();
      }

      public void Remove(ListViewItem item)
      {
          this.listView1.Items.Remove(item);
          this.ReszieListView();
      }

      public void ClearListViewItems()
      {
          this.listView1.Items.Clear();
          this.ReszieListView();
      }

      /// <summary>
      /// Height is estimated as rows times 12 times 4/3 in integer math: 5 rows give 60*4/3 = 80 px
      /// with scrolling off; 10 or more rows give 161 px with scrolling on; no rows give height 0.
      /// </summary>
      private void ReszieListView()
      {
          if (this.listView1.Items.Count < this.m_DisplayCount)
          {
              this.listView1.Height = this.listView1.Items.Count * m_ItemSize.Height * 4 / 3;
              this.listView1.Scrollable = false;
          }
          else
          {
              this.listView1.Height = this.m_DisplayCount * m_ItemSize.Height * 4 / 3 + 1;
              this.listView1.Scrollable = true;
          }
      }
      #region Control Event

      private void listView1_MouseEnter(object sender, EventArgs e)
      {
          this.Focus();
      }

      private void listView1_MouseMove(object sender, MouseEventArgs e)
      {
          // GetItemAt returns null over blank space, in which case nothing changes.
          ListViewItem item = this.listView1.GetItemAt(e.X, e.Y);
          if (item != null)
          {
              if (this.m_CurIndex != item.Index)
              {
                  int OldIndex = this.m_CurIndex;
                  this.m_CurIndex = item.Index;
                  // Title is the button's Text followed by the one-based count, e.g. index 2 shows
                  // Text plus "3个操作".
                  this.labelItemTile.Text = this.Text + (this.m_CurIndex + 1).ToString() + "个操作";
                  int count = listView1.Items.Count;
                  // Moving down colors every row from the old to the new index, e.g. 1 to 4 colors
                  // rows 1 through 4; moving up clears the rows above the old one, e.g. 4 to 2
                  // clears rows 3 and 4.
                  if (OldIndex < this.m_CurIndex)
                  {
                      for (int i = OldIndex; i <= m_CurIndex; i++)
                      {
                          this.listView1.Items[i].BackColor = Color.CornflowerBlue;
                      }
                  }
                  else
                  {
                      for (int i = this.m_CurIndex + 1; i <= OldIndex; i++)
                      {
                          this.listView1.Items[i].BackColor = System.Drawing.Color.Empty;
                      }
                  }
              }
          }
      }

      /// <summary>
      /// The event is raised first, so handlers still see the hovered index before the reset below.
      /// </summary>
      private void listView1_Click(object sender, EventArgs e)
      {
          if (ClickListView != null)
          {
              ClickListView(sender, e);
          }
          if (this.PopupControl != null)
          {
              this.PopupControl.Hide();
          }
          // Clears every highlight so the next popup starts uncolored.
          foreach (ListViewItem row in this.listView1.Items)
          {
              row.BackColor = System.Drawing.Color.Empty;
          }
          this.m_CurIndex = 0;
          this.labelItemTile.Text = "历史操作";
      }
      

      /// <summary>
      /// Resets only the index and title; row colors are left as they are.
      /// </summary>
      private void OnPopupClose(object sender, EventArgs e)
      {
          this.m_CurIndex = 0;
          this.labelItemTile.Text = "历史操作";
      }

      #endregion
  }
}
