/*
 * Lets the user pick one parent from a set of elements. Init loads each element's object into the
 * child list. The select button swaps the chosen child into the parent list, and the pack button
 * gathers the IDs from both lists and requires exactly one parent.
 */
using MovieEditor.DataLayer;
using MovieEngineCLR;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace MovieEditor.ObjectPack
{
    public partial class PackObjectPanel : Form
    {
        public PackObjectPanel()
        {
            InitializeComponent();
        }


        public void Init(List<uint> ListElements)
        {
            foreach (uint id in ListElements)
            {
                KObject obj = PlotDataManager.Instance.GetElement(id).MovieObject;

                ListViewItem item = new ListViewItem();
                item.Name = obj.Name;
                item.Text = obj.Text;
                // The Tag keeps the KObject so the pack handler can read its ID back later.
                item.Tag = obj;

                listViewEx_SubObject.Items.Add(item);
            }
        }

        private void button_SelectParent_Click(object sender, EventArgs e)
        {
            if (listViewEx_SubObject.SelectedItems.Count < 1)
            {
                return;
            }

            ListViewItem selectedItem = listViewEx_SubObject.SelectedItems[0];

            // The old parent items are copied first because the parent list is cleared before they
            // are returned to the child list, so each click swaps one parent for another.
            List<ListViewItem> listItems = new List<ListViewItem>();
            foreach (ListViewItem item in listViewEx_Object.Items)
            {
                listItems.Add(item);
            }

            listViewEx_Object.Items.Clear();
            listViewEx_SubObject.Items.Remove(selectedItem);
            listViewEx_Object.Items.Add(selectedItem);
            foreach (var item in listItems)
            {
                listViewEx_SubObject.Items.Add(item);
            }

        }

        private void button_Pack_Click(object sender, EventArgs e)
        {
            List<uint> listChildren = new List<uint>();
            foreach (ListViewItem item in listViewEx_SubObject.Items)
            {
                var kobj = item.Tag as KObject;
                listChildren.Add(kobj.ID);
            }

            List<uint> listParents = new List<uint>();
            foreach (ListViewItem item in listViewEx_Object.Items)
            {
                var kobj = item.Tag as KObject;
                listParents.Add(kobj.ID);
            }

            // Zero parents happens when pack is clicked before any select click.
            if (listParents.Count != 1)
            {
                MessageBox.Show("请选择一个父物体");

                return;
            }

            uint parentID = listParents[0];
        }
    }
}
