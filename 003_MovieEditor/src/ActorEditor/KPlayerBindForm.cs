/*
 * A form that lets the user attach model resources to the sockets of a movie actor. The
 * constructor builds a master list of model items from two resource packs. Search text and an
 * HD-only checkbox narrow it into a filtered list that the item list view shows in virtual mode.
 * RefreshSocket fills the socket list from the current actor. Picking a socket and then an item,
 * whether from the list or from a resource browser, goes through ResourceSelect, which loads the
 * model and binds it with the stored X/Y/Z scale. The scale button re-runs that bind for the last
 * chosen item.
 */
using DevComponents.DotNetBar;
using MovieEngineCLR;
using ResourcePack;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MovieEditor.ActorEditor
{
    public partial class KPlayerBindForm : Form
    {
        KGMovieActorCLR m_MovieActor;
        /// <summary>
        /// Keyed by lower-cased socket name, so names differing only in case collapse to one entry.
        /// </summary>
        Dictionary<string, KSocketInfo> m_mapSocketInfo = new Dictionary<string, KSocketInfo>();
        /// <summary>
        /// Raw length of the actor's socket array, duplicates included.
        /// </summary>
        int m_nSocketNum;

        string m_strSearchName = "";
        bool m_bHDResourceOnly = false;
        float m_fScaleX = 1.0f;
        float m_fScaleY = 1.0f;
        float m_fScaleZ = 1.0f;

        /// <summary>
        /// Every model item found at construction; FilterItem copies matches from here into
        /// m_listItemCurrent, which the virtual list view indexes directly.
        /// </summary>
        List<ListViewItem> m_listItemTotal = new List<ListViewItem>();
        List<ListViewItem> m_listItemCurrent = new List<ListViewItem>();
        /// <summary>
        /// Last resource passed to ResourceSelect; the scale button rebinds it, and picking a
        /// socket or clearing binds resets it to null.
        /// </summary>
        KResourceInfo m_CurrItem;

        public KPlayerBindForm()
        {
            InitializeComponent();
            m_listItemTotal.Clear();
            // VirtualMode must be on before VirtualListSize is set; items are then served from
            // m_listItemCurrent by RetrieveVirtualItem.
            listViewEx_Item.VirtualMode = true;
            FillItem();
            listViewEx_Item.VirtualListSize = m_listItemTotal.Count;

            // The view starts unfiltered, so the current list begins as a copy of the whole master
            // list.
            m_listItemCurrent.AddRange(m_listItemTotal.ToArray());
        }

        public void OnChangeMovieActor(KGMovieActorCLR MovieActor)
        {
            m_MovieActor = MovieActor;
            RefreshSocket();
        }

        public void OnChangeShowModelHandle(Int64 nModelHandle, Object Sender)
        {
            // Ignores notifications this form raised itself and refreshes sockets for any other
            // sender.
            if (Sender == this)
                return;
            RefreshSocket();
        }

        private void FillItem()
        {
            KResourcePack ItemPack = ResourcePack.ResourceHelper.Instance.GetResourcePackbyShellPath(@"Root\官方资源\道具");
            KResourcePack WeaponPack = ResourcePack.ResourceHelper.Instance.GetResourcePackbyShellPath(@"Root\官方资源\武器");
            // The first pack's call clears the list view; the second appends, so both packs end up
            // in m_listItemTotal.
            FillItemList(ItemPack, true);
            FillItemList(WeaponPack, false);

        }

        /// <summary>
        /// Recursive walk: model nodes at this level are added first, then each folder node is
        /// descended into with bClear false. Item text is lower-cased so that lower-cased search
        /// text matches.
        /// </summary>
        private void FillItemList(KResourcePack ItemPack, bool bClear)
        {
            if (bClear) listViewEx_Item.Clear();

            foreach(KResourcePack mi in ItemPack.Nodes.Values )
            {
                if (mi.ResourceType == ResourceType.ERT_MDL)
                {
                    ListViewItem item = new ListViewItem(mi.PackName.ToLower());
                    KResourceInfo info = ResourceHelper.Instance.GetResource(mi.ResourceType, mi.ResourceID);
                    item.Tag = info;
                    m_listItemTotal.Add(item);
                }
            }
            foreach(KResourcePack mi in ItemPack.Nodes.Values )
            {
                if (mi.ResourceType == ResourceType.ERT_Folder)
                {
                    FillItemList(mi, false);
                }
            }
        }

        public void RefreshSocket()
        {
            listViewEx_Socket.Items.Clear();
            m_mapSocketInfo.Clear();
            if (null == m_MovieActor) return;
            string[] strSocketNames = (string[])ActorEditorCommandHelper.GetObjectProperty(m_MovieActor, EnumPropertyType.EPT_MovieActor_Sockets, 0);
            int nCount = 0;
            m_nSocketNum = strSocketNames.Length;
            foreach (string strSocket in strSocketNames)
            {
                String TempSocket = strSocket.ToLower();
                // A repeated name is skipped but nCount still advances, so nSocketIndex stays
                // equal to the name's position in the original array. For example,
                // ["Hand","hand","Back"] gives hand index 0 and back index 2.
                if (m_mapSocketInfo.ContainsKey(TempSocket))//已经插入了
                {
                    nCount++;
                    continue;
                }

                String strText = SocketDisplayName.Instance[TempSocket];
                ListViewItem lvi = new ListViewItem();
                lvi.Name = TempSocket;
                lvi.Text = strText;
                lvi.Tag = nCount;
                listViewEx_Socket.Items.Add(lvi);

                KSocketInfo si = new KSocketInfo();
                si.nSocketIndex = nCount;
                si.socketName = TempSocket;
                si.socketText = strText;

                m_mapSocketInfo.Add(TempSocket, si);

                nCount++;

            }
        }

        private void listViewEx_Socket_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (listViewEx_Socket.SelectedItems.Count <= 0) return;

            ListViewItem selectedItem = listViewEx_Socket.SelectedItems[0];
            if (null == selectedItem) return;
            labelX_SocketName.Text = selectedItem.Text;
            // Stores the lower-cased socket name used by BindToSocket.
            m_SelectSocket = selectedItem.Name;
            // Forgets the previous item, so Apply Scale does nothing until an item is picked for
            // the new socket.
            m_CurrItem = null;
        }

        private void listViewEx_Item_SelectedIndexChanged(object sender, EventArgs e)
        {
        }


        String m_SelectSocket = String.Empty;


        private void ResourceSelect(KResourceInfo resourceInfo)
        {
            if (resourceInfo == null) return;
            // Recorded before the actor check, so the scale button can still retry once an actor
            // is set.
            m_CurrItem = resourceInfo;
            if (null == m_MovieActor) return;

            // Unless the "not auto clear" box is checked, each new selection first removes all
            // existing binds, leaving one attachment at a time.
            if (false == checkBoxX_NotAutoClear.Checked)
            {
                ActorEditorCommandHelper.ClearBind(m_MovieActor);
            }

            KGModelCLR Model = new KGModelCLR();
            Model.LoadModel(resourceInfo.Path);
            Int64 nModelHandle = Model.GetModelHandle();
            // With no socket chosen, existing binds may still have been cleared above, but nothing
            // new is bound.
            if (m_SelectSocket != "")
            {
                ActorEditorCommandHelper.BindToSocket(m_MovieActor, nModelHandle, m_SelectSocket, m_fScaleX, m_fScaleY, m_fScaleZ);
            }
            // The local model handle is released after the bind call has been made.
            Model.ReleaseModel();
        }

        private void button_ResourceExplorer_Click(object sender, EventArgs e)
        {

            // Each click opens a new modeless browser owned by this form; its selections arrive in
            // OnResouceSelectEvent.
            MovieEditor.ResourceExplorer.ResourceBrower resourceBrower = new MovieEditor.ResourceExplorer.ResourceBrower(EngineLayer.atlEngine, EditorLayer.StartupPath, EditorLayer.RootDir);
            resourceBrower.EnableResource[((int)ResourceType.ERT_MDL)] = true;
            resourceBrower.EnableResource[((int)ResourceType.ERT_PSS)] = true;
            resourceBrower.EnableResource[((int)ResourceType.ERT_PointLight)] = true;


            KResourcePack itel = ResourceHelper.Instance.GetResourcePackbyShellPath("Root\\官方资源\\道具");
            KResourcePack weapon = ResourceHelper.Instance.GetResourcePackbyShellPath("Root\\官方资源\\武器");
            KResourcePack effect = ResourceHelper.Instance.GetResourcePackbyShellPath("Root\\官方资源\\特效");
            KResourcePack newEffect = ResourceHelper.Instance.GetResourcePackbyShellPath("Root\\官方资源\\新特效");
            KResourcePack hdEffect = ResourceHelper.Instance.GetResourcePackbyShellPath("Root\\官方资源\\HD特效");

            resourceBrower.AddPack(itel, true);
            resourceBrower.AddPack(weapon, true);
            resourceBrower.AddPack(hdEffect, true);
            resourceBrower.AddPack(effect, true);
            resourceBrower.AddPack(newEffect, true);

            resourceBrower.InitResourceBrower();

            resourceBrower.SelectEvent += new MovieEditor.ResourceExplorer.ResouceSelectEvent(OnResouceSelectEvent);

            resourceBrower.Show(this);
        }


        public void OnResouceSelectEvent(object sender, MovieEditor.ResourceExplorer.ResourceSelectEventArgs e)
        {
            KResourceInfo resourceInfo = (KResourceInfo)e.Value;
            if (resourceInfo == null) return;

            ResourceSelect(resourceInfo);
        }

        private void button_ClearAll_Click(object sender, EventArgs e)
        {
            if (null == m_MovieActor) return;
            ActorEditorCommandHelper.ClearBind(m_MovieActor);
            m_CurrItem = null;
        }


        /// <summary>
        /// Keeps items whose text contains the search string (an empty string matches all); with
        /// bHDOnly the text must also contain "_hd". Resetting VirtualListSize makes the view
        /// request items again from the new list.
        /// </summary>
        private void FilterItem(string strSearchName, bool bHDOnly)
        {
            m_listItemCurrent.Clear();
            foreach (ListViewItem item in m_listItemTotal)
            {
                if (bHDOnly)
                {
                    if ((true == item.Text.Contains("_hd")) && (true == item.Text.Contains(strSearchName)))
                    {
                        m_listItemCurrent.Add(item);
                    }
                }
                else
                {
                    if (true == item.Text.Contains(strSearchName))
                    {
                        m_listItemCurrent.Add(item);
                    }
                }
            }
            listViewEx_Item.Clear();
            listViewEx_Item.VirtualListSize = m_listItemCurrent.Count;
        }

        private void checkBoxX_HDResourceOnly_CheckedChanged(object sender, EventArgs e)
        {
            m_bHDResourceOnly = checkBoxX_HDResourceOnly.Checked;
            FilterItem(m_strSearchName, m_bHDResourceOnly);
        }

        private void textBoxX_Search_TextChanged(object sender, EventArgs e)
        {
            // Lower-cased to match the lower-cased item texts.
            m_strSearchName = textBoxX_Search.Text.ToString().ToLower();
            FilterItem(m_strSearchName, m_bHDResourceOnly);
        }

        private void button_ApplyScale_Click(object sender, EventArgs e)
        {
            try
            {
                // Values are parsed in X, Y, Z order; on a FormatException, any value parsed
                // before the failing one keeps its new setting, and no rebind happens.
                m_fScaleX = float.Parse(textBoxX_ScaleX.Text);
                m_fScaleY = float.Parse(textBoxX_ScaleY.Text);
                m_fScaleZ = float.Parse(textBoxX_ScaleZ.Text);
            }
            catch (System.FormatException ex)
            {
                System.Windows.Forms.MessageBox.Show("数据输入有误," + ex.Message, "");
                return;
            }
            // Rebinds the last chosen item with the new scale, clearing first unless the "not auto
            // clear" box is checked.
            ResourceSelect(m_CurrItem);
        }



        private void listViewEx_Item_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            if ((e.ItemIndex >= 0) && (e.ItemIndex < m_listItemCurrent.Count))
            {
                e.Item = m_listItemCurrent[e.ItemIndex];
            }
            else
            {
                // Indices outside the filtered list get a placeholder item instead of throwing.
                e.Item = new ListViewItem("null");
            }
        }

        private void listViewEx_Item_CacheVirtualItems(object sender, CacheVirtualItemsEventArgs e)
        {

        }

        /// <summary>
        /// Linear, case-sensitive substring scan from StartIndex to the end; if nothing matches,
        /// e.Index is left unchanged.
        /// </summary>
        private void listViewEx_Item_SearchForVirtualItem(object sender, SearchForVirtualItemEventArgs e)
        {
            for (int i = e.StartIndex; i < m_listItemCurrent.Count; i++)
            {
                if (m_listItemCurrent[i].Text.Contains(e.Text))
                {
                    e.Index = i;
                    break;
                }
            }

        }

        private void listViewEx_Item_VirtualItemsSelectionRangeChanged(object sender, ListViewVirtualItemsSelectionRangeChangedEventArgs e)
        {
        }



        private void listViewEx_Item_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (listViewEx_Item.SelectedIndices.Count == 0)
                return;
            // Selected indices are positions in the filtered list, so the lookup goes through
            // m_listItemCurrent rather than the master list.
            KResourceInfo info = m_listItemCurrent[listViewEx_Item.SelectedIndices[0]].Tag as KResourceInfo;

            ResourceSelect(info);
        }

        class KSocketInfo
        {
            /// <summary>
            /// Position of the socket in the actor's socket array, as counted in RefreshSocket.
            /// </summary>
            public int nSocketIndex;
            public String socketName;
            public String socketText;
        }
    }
}
