/*
 * Lists model resources found under two resource pack trees, lists the sockets of the current
 * movie actor, and binds a picked model to the chosen socket at a chosen scale. FillItem walks the
 * packs recursively, filtered by the HD flag and the search text, and tags each list entry with
 * its resource info. FillSocket rebuilds the socket list from the actor's socket property. A model
 * picked from the list, picked in the resource browser, or reapplied after a scale change all pass
 * through ResouceSelect, which loads the model and binds it to the stored socket. Binding does
 * nothing until OnChangeMovieActor supplies an actor.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using DevComponents.DotNetBar;
using MovieEngineCLR;
using MovieEditor.ResourceExplorer;
using ResourcePack;
using MovieEditor;

namespace MovieEditor.ActorEditor
{
    public partial class KPlayerBindForm : Form
    {
        /// <summary>
        /// Null until OnChangeMovieActor runs; while null, FillSocket leaves the socket list empty
        /// and both ResouceSelect and ClearAll return at once.
        /// </summary>
        KGMovieActorCLR m_MovieActor;

        /// <summary>
        /// Keyed by lowercased socket name, so names that differ only in case count as one socket.
        /// </summary>
        Dictionary<string, KSocketInfo> m_mapSocketInfo = new Dictionary<string, KSocketInfo>();
        /// <summary>
        /// Raw length of the socket array, duplicates included.
        /// </summary>
        int m_nSocketNum;
        bool m_bHDResourceOnly = false;
        string m_strSearchName = "";
        /// <summary>
        /// Scale sent with every bind; starts at 1 on each axis and changes only through
        /// button_ApplyScale_Click.
        /// </summary>
        float m_fScaleX = 1.0f;
        float m_fScaleY = 1.0f;
        float m_fScaleZ = 1.0f;
        /// <summary>
        /// Holds a socket's position in the actor's socket array, its lowercased name and its
        /// display text.
        /// </summary>
        class KSocketInfo
        {
            public int nSocketIndex;
            public string socketName;
            public string socketText;
        }
        /// <summary>
        /// Lowercased socket name; while empty, ResouceSelect still loads the model (and may clear
        /// binds) but binds nothing.
        /// </summary>
        string m_SelectSocket = string.Empty;
        public KPlayerBindForm()
        {
            InitializeComponent();
            // The item list depends only on resource packs, so it is filled before any actor is
            // set.
            FillItem();
        }

        public void OnChangeMovieActor(KGMovieActorCLR MovieActor)
        {
            m_MovieActor = MovieActor;
            FillSocket();
        }

        public void OnChangeShowModelHandle(long nModelHandle,Object Sender)
        {
            // Notifications raised by this form itself are ignored; any other sender triggers a
            // socket list rebuild.
            if (Sender == this) { return; }
            FillSocket();
        }

        private void FillItem()
        {
            KResourcePack ResourceItemPack = ResourceHelper.Instance.GetResourcePackbyShellPath("Root\\官方资源\\道具");
            KResourcePack ResourceWeaponPack = ResourceHelper.Instance.GetResourcePackbyShellPath("Root\\官方资源\\武器");

            // Only the first call clears the list, so weapon entries are appended after item
            // entries.
            FillItemList(ResourceItemPack, true);
            FillItemList(ResourceWeaponPack, false);
        }

        /// <summary>
        /// Recurses into directory packs with bClear false, so only the top-level call clears the
        /// list.
        /// </summary>
        void FillItemList(KResourcePack ItemPack, bool bClear)
        {
            if (bClear) { listViewEx_Item.Clear(); }

            foreach (KResourcePack ChildPack in ItemPack.Nodes.Values)
            {
                if (ChildPack.ResourceType == ResourceType.mdl)
                {
                    string PackName = ChildPack.PackName.ToLower();

                    // Both tests run on the lowercased pack name, and the search text is
                    // lowercased when typed. With HD-only on and search "sword", a pack named
                    // "Sword_HD" becomes "sword_hd" and passes both tests.
                    if ((m_bHDResourceOnly == false || PackName.Contains("_hd")) &&
                        (m_strSearchName == "" || PackName.Contains(m_strSearchName)))
                    {
                        ListViewItem Item = new ListViewItem(ChildPack.PackName);
                        KResourceInfo ResouceInfo = ResourceHelper.Instance.GetResource(ChildPack.ResourceType, ChildPack.ResourceID);
                        // The resource info stored here is what
                        // listViewEx_Item_SelectedIndexChanged later passes to ResouceSelect.
                        Item.Tag = ResouceInfo;
                        listViewEx_Item.Items.Add(Item);
                    }
                }
                else if (ChildPack.ResourceType == ResourceType.dic)
                {
                    FillItemList(ChildPack, false);
                }
            }
        }

        void FillSocket()
        {
            listViewEx_Socket.Items.Clear();
            m_mapSocketInfo.Clear();

            if (m_MovieActor == null) { return; }

            string[] Sockets = (string[])ActorEditorCommandHelper.GetObjectProperty(m_MovieActor, EnumPropertyType.EPT_MovieActor_Sockets, 0);
            int nIndex = 0;

            m_nSocketNum = Sockets.Length;
            foreach (string strSocket in Sockets)
            {
                string strSocketlower = strSocket.ToLower();
                // A duplicate is skipped but still advances nIndex, so each tag matches the array
                // position. For ["A","a","B"], "A" gets 0, "a" is skipped, "B" gets 2.
                if (m_mapSocketInfo.ContainsKey(strSocketlower))
                {
                    ++nIndex;
                    continue;
                }

                string strSocketName = SocketDisplayName.Instance[strSocketlower];
                ListViewItem NewListViewItem = new ListViewItem();
                NewListViewItem.Name = strSocketlower;
                NewListViewItem.Text = strSocketName;
                NewListViewItem.Tag = nIndex;
                listViewEx_Socket.Items.Add(NewListViewItem);

                KSocketInfo StcoketInfo = new KSocketInfo();
                StcoketInfo.nSocketIndex = nIndex;
                StcoketInfo.socketName = strSocketlower;
                StcoketInfo.socketText = strSocketName;

                m_mapSocketInfo.Add(strSocketlower, StcoketInfo);
                ++nIndex;
            }
        }

        private void listViewEx_Socket_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // The event also fires when an item is deselected; returning here keeps the last
            // chosen socket.
            if (listViewEx_Socket.SelectedItems.Count <= 0) { return; }
            // 选中的Socket
            ListViewItem cChickItem = listViewEx_Socket.SelectedItems[0];
            if (cChickItem == null) { return; }
            labelX_SocketName.Text = cChickItem.Text;
            // The lowercased key, not the display text, is what BindToSocket receives.
            m_SelectSocket = cChickItem.Name;
        }

        private void listViewEx_Item_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listViewEx_Item.SelectedItems.Count == 0) { return; }

            ListViewItem ChickItem = listViewEx_Item.SelectedItems[0];
            if (ChickItem == null) { return; }
            KResourceInfo Info = ChickItem.Tag as KResourceInfo;
            ResouceSelect(Info);
        }

        void ResouceSelect(KResourceInfo resourceInfo)
        {
            if (m_MovieActor == null) { return; }
            // Unless the checkbox is ticked, existing binds are removed first, so each pick
            // replaces the previous model.
            if (!checkBoxX_NotAutoClear.Checked) { ActorEditorCommandHelper.ClearBind(m_MovieActor); }

            KGModelCLR NewModel = new KGModelCLR();
            NewModel.LoadModel(resourceInfo.Path);
            // The handle is taken before ReleaseModel runs at the end of this method.
            long nModelHandle = NewModel.GetModelHandle();

            if (m_SelectSocket != "")
            {
                ActorEditorCommandHelper.BindToSocket(m_MovieActor, nModelHandle, m_SelectSocket, m_fScaleX, m_fScaleY, m_fScaleZ);
            }
            NewModel.ReleaseModel();
        }


        private void button_ResourceExplorer_Click(object sender, EventArgs e)
        {
            // A new browser opens on each click; it is shown modeless with this form as owner.
            ResourceBrower ResourceBrower = new ResourceBrower(EngineLayer.atlEngine, EditorLayer.StartupPath, EditorLayer.RootDir);

            // Makes mdl, mdd and mtl resources selectable in the browser.
            ResourceBrower.EnableResource[(int)ResourceType.mdl] = true;
            ResourceBrower.EnableResource[(int)ResourceType.mdd] = true;
            ResourceBrower.EnableResource[(int)ResourceType.mtl] = true;

            KResourcePack ResourceItemPack = ResourceHelper.Instance.GetResourcePackbyShellPath("Root\\官方资源\\道具");
            KResourcePack ResourceWeaponPack = ResourceHelper.Instance.GetResourcePackbyShellPath("Root\\官方资源\\武器");
            KResourcePack ResourceSfxPack = ResourceHelper.Instance.GetResourcePackbyShellPath("Root\\官方资源\\特效");
            KResourcePack ResourceSfxNewPack = ResourceHelper.Instance.GetResourcePackbyShellPath("Root\\官方资源\\新特效");
            KResourcePack ResourceSfxHDPack = ResourceHelper.Instance.GetResourcePackbyShellPath("Root\\官方资源\\HD特效");

            ResourceBrower.AddPack(ResourceItemPack, true);
            ResourceBrower.AddPack(ResourceWeaponPack, true);
            ResourceBrower.AddPack(ResourceSfxHDPack, true);
            ResourceBrower.AddPack(ResourceSfxPack, true);
            ResourceBrower.AddPack(ResourceSfxNewPack, true);

            ResourceBrower.InitResourceBrower();
            // Selections in the browser go through OnResouceSelectEvent into the same
            // ResouceSelect path as the list.
            ResourceBrower.SelectEvent += new ResouceSelectEvent(OnResouceSelectEvent);
            ResourceBrower.Show(this);
        }

        public void OnResouceSelectEvent(object sender, ResourceSelectEventArgs e)
        {
            KResourceInfo ResouceInfo = (KResourceInfo)e.Value;
            if (ResouceInfo == null) { return; }
            ResouceSelect(ResouceInfo);
        }

        private void button_ClearAll_Click(object sender, EventArgs e)
        {
            if (m_MovieActor == null) { return; }
            ActorEditorCommandHelper.ClearBind(m_MovieActor);
        }

        private void checkBoxX_HDResourceOnly_CheckedChanged(object sender, EventArgs e)
        {
            m_bHDResourceOnly = checkBoxX_HDResourceOnly.Checked;
            // Rebuilds the whole item list from scratch with the new filter.
            FillItem();
        }

        private void textBoxX_Search_TextChanged(object sender, EventArgs e)
        {
            // Lowercased so the filter in FillItemList matches regardless of case.
            m_strSearchName = textBoxX_Search.Text.ToLower();
            FillItem();
        }

        private void button_ApplyScale_Click(object sender, EventArgs e)
        {
            try
            {
                // Fields are parsed in order, so if Y fails to parse, the new X value has already
                // been stored.
                m_fScaleX = float.Parse(textBoxX_ScaleX.Text);
                m_fScaleY = float.Parse(textBoxX_ScaleY.Text);
                m_fScaleZ = float.Parse(textBoxX_ScaleZ.Text);
            }
            catch (Exception)
            {
                string Message = "数据输入有误。";
                MessageBox.Show(Message);
                return;
            }
            // Rebinds the currently selected item with the new scale; with nothing selected the
            // handler returns early, and it ignores its null arguments.
            listViewEx_Item_SelectedIndexChanged(null, null);

        }
    }
}
