/*
 * A form for choosing one parent object from a set of elements and collecting object IDs for
 * packing. Init fills the child list with each element's KObject, taken from PlotDataManager.
 * Selecting a parent moves that item into the parent list and sends any earlier parent back to the
 * child list. Pack reads the IDs from both lists and asks for exactly one parent.
 */
using System;
using System.Collections.Generic;

namespace MovieEditor.ObjectPack
{
    public partial class PackObjectPanel : System.Windows.Forms.Form
    {
        public PackObjectPanel()
        {
            InitializeComponent();
        }

        //加载可选择父物体
        public void Init(List<uint> ListElements)
        {
            // Each item's Tag holds its KObject, so that Pack can read the IDs back later.
            foreach (var id in ListElements)
            {
                DataLayer.KElement ele = DataLayer.PlotDataManager.Instance.PlotData.GetElement(id);
                DataLayer.KObject obj = ele.MovieObject;

                System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem();
                item.Name = obj.Name;
                item.Text = obj.Text;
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

            System.Windows.Forms.ListViewItem item = listViewEx_SubObject.SelectedItems[0];


            // A ListViewItem can belong to only one ListView, so the old parent items are copied
            // out and removed before they are added to the other list. For example, if the parent
            // list holds A and B is selected, the parent list becomes [B] and A is appended to the
            // child list.
            List<System.Windows.Forms.ListViewItem> TempItems = new List<System.Windows.Forms.ListViewItem>();

            foreach (var p in listViewEx_Object.Items)
            {
                TempItems.Add((System.Windows.Forms.ListViewItem)p);
            }

            listViewEx_Object.Items.Clear();
            listViewEx_SubObject.Items.Remove(item);


            listViewEx_Object.Items.Add(item);

            //重新加载子物体列表
            foreach (var p in TempItems)
            {
                listViewEx_SubObject.Items.Add(p);
            }
        }

        private void button_Pack_Click(object sender, EventArgs e)
        {
            List<uint> listSubObjectID = new List<uint>();

            foreach (var p in listViewEx_SubObject.Items)
            {
                DataLayer.KObject obj = ((System.Windows.Forms.ListViewItem)p).Tag as DataLayer.KObject;
                listSubObjectID.Add(obj.ID);
            }


            List<uint> listObjectID = new List<uint>();

            foreach (var p in listViewEx_Object.Items)
            {
                DataLayer.KObject obj = ((System.Windows.Forms.ListViewItem)p).Tag as DataLayer.KObject;
                listObjectID.Add(obj.ID);
            }

            // With zero parents, or more than one, a message asks the user to choose one parent
            // and nothing further happens.
            if (listObjectID.Count != 1)
            {
                System.Windows.Forms.MessageBox.Show("请选择一个父物体");
                return;
            }

            var ParentObjectID = listObjectID[0];
        }
    }
}
