/*
 * Lets the user pick a Wwise event or state from a tree built from files under the client path. In
 * event mode InitUI parses SoundbanksInfo.xml into m_BankList; in state mode it parses the
 * tab-separated Init.txt into m_StateGroup and m_StateList. CreateTree then splits each object
 * path and hands it to the recursive CreateTreeChildern, which merges shared path segments into
 * nested nodes. The OK button records the chosen names and hides the dialog only when the selected
 * node's type equals m_nneedtype, which CreateTree sets. Callers then read the choice through the
 * Get methods, and IsPrepareEvent and GetDurationMax look it up again in m_BankList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using System.IO;
using System.Xml;

namespace WwiseControls
{
    public partial class WwiseChooseDialog : Form
    {
        /// <summary>
        /// Decides which file InitUI parses and which leaf type the OK button accepts.
        /// </summary>
        public enum ChooseType
        {
            Event = 0,
            State
        }

        /// <summary>
        /// The mode is fixed by the constructor, and the client path is the root under which both
        /// input files are looked up.
        /// </summary>
        private ChooseType m_enchooseType = ChooseType.Event;
        private string m_strclientpath = "";
        /// <summary>
        /// Holds an ItemType value as an int that is compared with the selected node's Tag;
        /// CreateTree assigns it only inside its per-bank and per-state loops.
        /// </summary>
        private int m_nneedtype = 0; //需要选择的标签

        /// <summary>
        /// Values are stored in each node's Tag and also used directly as indices into
        /// imageList_Wwise through Convert.ToInt16.
        /// </summary>
        private enum ItemType
        {
            wwiseProject = 0,
            workunit = 1,//工作单元夹(Actor-Mixer,Event,State)
            Event = 2,
            stategroup = 3,
            state = 4,
            soundbank = 5
        }

        /// <summary>
        /// Filled by the last OK click; they stay null before any OK click and become empty strings
        /// when a node that is neither an event nor a state is confirmed.
        /// </summary>
        private string m_qstrEvent;
        private string m_qstrEventBank;
        private string m_qstrState;
        private string m_qstrStateGroup;



        /// <summary>
        /// InitializeComponent must run before InitUI because InitUI fills treeView_Wwise; with
        /// IsOutNet true the tree stays empty until the refresh button is pressed.
        /// </summary>
        public WwiseChooseDialog(ChooseType chooseType,string clientpath,bool IsOutNet)
        {
            m_enchooseType = chooseType;
            m_strclientpath = clientpath;
            InitializeComponent();
            if (!IsOutNet)
            {
                InitUI();            
            }
        }

        private void InitUI()
        {
            // Any failure while reading (missing file, bad XML, a short Init.txt row) shows only
            // the stack trace and skips CreateTree, so the tree keeps its earlier nodes.
            try
            {
                switch (m_enchooseType)
                {
                    case ChooseType.Event:
                        ReadSoundbanksInfo(m_strclientpath + "\\data\\Wwiseaudio\\GeneratedSoundBanks\\Windows\\base\\SoundbanksInfo.xml");
                        break;
                    case ChooseType.State:
                        ReadInit(m_strclientpath + "\\data\\Wwiseaudio\\GeneratedSoundBanks\\Windows\\base\\Init.txt");
                        break;
                    default:
                        break;
                }

                CreateTree();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.StackTrace);
            }
        }

        /// <summary>
        /// Only collapses the nodes; reloading the files is done by button_Update_Click.
        /// </summary>
        public void RefreshUI()
        {
            treeView_Wwise.CollapseAll();
        }

        /// <summary>
        /// Keyed by each bank's ShortName; the Init bank is never added.
        /// </summary>
        private Dictionary<string, BankInfo> m_BankList = new Dictionary<string, BankInfo>();
        /// <summary>
        /// m_blPrepare starts true and is cleared by any event in the bank that lists memory files.
        /// </summary>
        private struct BankInfo
        {
            public Dictionary<string, EventInfo> m_eventinfo;
            public bool m_blPrepare;
        }
        private struct EventInfo
        {
            public string m_objectpath;
            public float m_DurationMax; //最大时长 至少为1s
        }
        /// <summary>
        /// Each event's tree path is the bank name joined to its ObjectPath, so bank "Music" with
        /// ObjectPath "\Events\Default Work Unit\Play_Theme" gives "Music\Events\Default Work
        /// Unit\Play_Theme". A second event with the same name in one bank makes Dictionary.Add
        /// throw, which InitUI catches.
        /// </summary>
        private void ReadSoundbanksInfo(string path)
        {
            XmlDocument document = new XmlDocument();
            document.Load(path);
            m_BankList.Clear();
            foreach (XmlNode soundBank in document.DocumentElement.SelectNodes("SoundBanks/SoundBank"))
            {
                string bankname = soundBank.SelectSingleNode("ShortName").InnerText;
                if (bankname == "Init")
                {
                    continue;
                }
                BankInfo thisbank = new BankInfo();
                thisbank.m_eventinfo = new Dictionary<string, EventInfo>();
                thisbank.m_blPrepare = true;
                foreach (XmlNode includedEvent in soundBank.SelectNodes("IncludedEvents/Event"))
                {
                    EventInfo newEvent = new EventInfo();
                    string eventname = includedEvent.Attributes["Name"].InnerText;
                    string objectpath = bankname + includedEvent.Attributes["ObjectPath"].InnerText;
                    newEvent.m_objectpath = objectpath;
                    // An absent DurationMax keeps this value of 1.
                    newEvent.m_DurationMax = 1;
                    if (includedEvent.Attributes["DurationMax"] != null)
                    {
                        float durationmax = float.Parse(includedEvent.Attributes["DurationMax"].InnerText);
                        // A parsed value such as 0.25 is raised to 1, while 3.5 is kept.
                        newEvent.m_DurationMax = durationmax < 1 ? 1 : durationmax;
                    }
                    // One such event is enough to mark the whole bank as not prepared.
                    if (includedEvent.SelectSingleNode("IncludedMemoryFiles") != null)
                    {
                        thisbank.m_blPrepare = false;
                    }
                    thisbank.m_eventinfo.Add(eventname, newEvent);
                }
                // When a bank name repeats, the first entry wins and later ones are parsed and
                // discarded.
                if (!m_BankList.ContainsKey(bankname))
                {
                    m_BankList.Add(bankname, thisbank);
                }
            }
        }

        /// <summary>
        /// One entry per row of the State section, with the object path built from the group's path
        /// plus the state name.
        /// </summary>
        private List<stateinfo> m_StateList = new List<stateinfo>();
        private struct stateinfo
        {
            public string m_qstrName;
            public ItemType m_enItemType;
            public string m_qstrGroup;
            public string m_qstrobjectpath; //排除Init.txt，随便起的名
        }
        /// <summary>
        /// Maps a group name (cell 2 of a State Group row) to the value in cell 5, which the State
        /// section needs as a path prefix.
        /// </summary>
        private Dictionary<string, string> m_StateGroup = new Dictionary<string, string>();
        /// <summary>
        /// Init.txt is read as sections. A header line names the section in its first tab cell, its
        /// rows follow, and a line with no tab, which splits into one cell, ends it. The State
        /// Group section must come before the State section, because each state row looks up its
        /// group in m_StateGroup.
        /// </summary>
        private void ReadInit(string path)
        {
            StreamReader fileReader = File.OpenText(path);
            m_StateList.Clear();
            m_StateGroup.Clear();
            string strline = "";
            while (!fileReader.EndOfStream)
            {
                strline = fileReader.ReadLine();
                char[] delimit = { '\t' };
                string[] strcells = strline.Split(delimit);
                if (strcells[0] == "State Group")
                {
                    strline = fileReader.ReadLine();
                    strcells = strline.Split(delimit);
                    // A blank line or any line without a tab ends the section's rows.
                    while (strcells.Length != 1)
                    {
                        m_StateGroup[strcells[2]] = strcells[5];

                        strline = fileReader.ReadLine();
                        strcells = strline.Split(delimit);
                    }
                }
                else if (strcells[0] == "State")
                {
                    strline = fileReader.ReadLine();
                    strcells = strline.Split(delimit);
                    while (strcells.Length != 1)
                    {
                        stateinfo statedata = new stateinfo();
                        statedata.m_enItemType = ItemType.state;
                        statedata.m_qstrGroup = strcells[3];
                        statedata.m_qstrName = strcells[2];
                        // A group missing from m_StateGroup makes this lookup throw; for a group
                        // value of "\States\Work\Time" and name "Day" the path becomes
                        // "\States\Work\Time\Day".
                        statedata.m_qstrobjectpath = m_StateGroup[strcells[3]] + "\\" + strcells[2];
                        m_StateList.Add(statedata);

                        strline = fileReader.ReadLine();
                        strcells = strline.Split(delimit);
                    }
                }
                else
                {
                    // Unknown sections are skipped by reading rows until a line with no tab; a
                    // header line with no tab skips nothing.
                    while (strcells.Length != 1)
                    {
                        strline = fileReader.ReadLine();
                        strcells = strline.Split(delimit);
                    }
                }
            }
        }
        void CreateTree()
        {
            // Clearing the nodes first lets Refresh rebuild the tree from scratch. m_BankList is
            // reset by ReadSoundbanksInfo on each reload once the file has loaded.
            while (treeView_Wwise.Nodes.Count != 0)
            {
                treeView_Wwise.Nodes.RemoveAt(0);
            }
            // The root is the only top-level node, which lets button_OK_Click find a bank as the
            // child of a parentless node named "Wwise".
            TreeNode rootNode = new TreeNode();
            treeView_Wwise.Nodes.Add(rootNode);

            // Assigned before any ImageIndex is used so the indices resolve against
            // imageList_Wwise.
            treeView_Wwise.ImageList = imageList_Wwise;
            rootNode.Text = "Wwise";
            rootNode.Tag = ItemType.wwiseProject;
            rootNode.ImageIndex = Convert.ToInt16(ItemType.wwiseProject);
            rootNode.SelectedImageIndex = Convert.ToInt16(ItemType.wwiseProject);

            switch (m_enchooseType)
            {
                case ChooseType.Event:
                    foreach (var item in m_BankList)
                    {
                        BankInfo eventdatalist = item.Value;
                        string bankname = item.Key;
                        TreeNode banktreenode = new TreeNode();
                        banktreenode = new TreeNode();
                        rootNode.Nodes.Add(banktreenode);
                        banktreenode.Text = bankname;
                        banktreenode.Tag = ItemType.soundbank;
                        banktreenode.ImageIndex = Convert.ToInt16(ItemType.soundbank);
                        banktreenode.SelectedImageIndex = Convert.ToInt16(ItemType.soundbank);
                        m_nneedtype = ((int)ItemType.Event); //需要选event
                        foreach (var eventdata in eventdatalist.m_eventinfo)
                        {
                            // Every "\Events" occurrence is removed, so "Music\Events\Default Work
                            // Unit\Play_Theme" splits into ["Music", "Default Work Unit",
                            // "Play_Theme"]; level 1 skips the bank name, which the bank node
                            // already shows.
                            string eventpath = eventdata.Value.m_objectpath.Replace(@"\Events", "");
                            char[] delimit = { '\\' };
                            string[] eventpathlist = eventpath.Split(delimit);
                            CreateTreeChildern(eventpathlist, 1, banktreenode, ItemType.Event);
                        }
                    }
                    break;
                case ChooseType.State:
                    // State paths have no bank level and go straight under the root; index 0, the
                    // part before the first backslash, is skipped.
                    for (int i = 0; i < m_StateList.Count; i++)
                    {
                        string stateObjectpath = m_StateList[i].m_qstrobjectpath;
                        char[] delimit = { '\\' };
                        string[] stateObjectpathStrList = stateObjectpath.Split(delimit);
                        m_nneedtype = ((int)(ItemType.state)); //需要选state
                        CreateTreeChildern(stateObjectpathStrList, 1, rootNode, ItemType.state);
                    }
                    break;
            }
        }

        /// <summary>
        /// Recursively inserts objectpathlist[nlevel..] below parent; nlevel must be a valid index
        /// of the array. A segment that already exists as a child with the exact same text is
        /// reused, so paths sharing folders merge into one branch. Middle segments become work
        /// units, except that the second-to-last segment of a state path becomes a state group, and
        /// the last takes enType. A reused node's tag and icon are overwritten by each later path
        /// through it.
        /// </summary>
        private void CreateTreeChildern(string[] objectpathlist,int nlevel,TreeNode parent,ItemType enType)
        {
            string levelName = objectpathlist[nlevel];
            TreeNode childern = new TreeNode();
            //查询当前父结点是否已经存在该子结点,存在则选择
            int i = 0;
            // A linear, case-sensitive match on node text.
            for (; i < parent.Nodes.Count; i++)
            {
                if (parent.Nodes[i].Text == levelName)
                {
                    childern = parent.Nodes[i];
                    break;
                }
            }
            //如果不不存在，则新建子结点
            if (i>= parent.Nodes.Count)
            {
                // Reached only when the search loop found no match.
                childern = new TreeNode();
                parent.Nodes.Add(childern);
                childern.Text = levelName;
            }
            //当前标签不是最后一个
            if (nlevel!= objectpathlist.Length -1)//不未最后一个
            {
                //标签为倒数第二个
                if (nlevel == objectpathlist.Length -2)
                {
                    if (enType == ItemType.state)
                    {
                        childern.Tag = ItemType.stategroup;
                        childern.ImageIndex = Convert.ToInt16(ItemType.stategroup);
                        childern.SelectedImageIndex = Convert.ToInt16(ItemType.stategroup);
                    }
                    else
                    {
                        childern.Tag = ItemType.workunit;
                        childern.ImageIndex = Convert.ToInt16(ItemType.workunit);
                        childern.SelectedImageIndex = Convert.ToInt16(ItemType.workunit);
                    } 
                }
                else//标签不为倒数第二个
                {
                    childern.Tag = ItemType.workunit;
                    childern.ImageIndex = Convert.ToInt16(ItemType.workunit);
                    childern.SelectedImageIndex = Convert.ToInt16(ItemType.workunit);
                }
                // The pre-increment passes the next index down; recursion ends when the last
                // segment is reached.
                CreateTreeChildern(objectpathlist, ++nlevel, childern, enType);
            }
            else//如果是最后一个
            {
                // Only leaves carry Event or state, the types that button_OK_Click can accept.
                childern.Tag = enType;
                childern.ImageIndex = Convert.ToInt16(enType);
                childern.SelectedImageIndex = Convert.ToInt16(enType);
            }
        }


        private void button_Update_Click(object sender, EventArgs e)
        {
            // BeginUpdate and EndUpdate suppress repainting while InitUI rereads the files and
            // rebuilds every node.
            treeView_Wwise.BeginUpdate();
            InitUI();
            treeView_Wwise.EndUpdate();
        }

        /// <summary>
        /// Matches are case-insensitive substrings of node text. The tree is collapsed first, so
        /// only matches and their ancestors end up expanded. This loop covers the top-level root
        /// and FindItem covers its descendants. Empty search text matches every node and expands
        /// the whole tree.
        /// </summary>
        private void button_Find_Click(object sender, EventArgs e)
        {
            string nameToFind = textBox_Search.Text.ToLower();
            treeView_Wwise.CollapseAll();
            foreach (TreeNode node in treeView_Wwise.Nodes)
            {
                if (node.Text.ToLower().Contains(nameToFind))
                {
                    node.Expand();
                    //父节点全部展开
                    TreeNode parent = node.Parent;
                    while(parent!=null)
                    {
                        parent.Expand();
                        parent = parent.Parent;
                    }
                }
                FindItem(node, nameToFind);
            }
        }

        /// <summary>
        /// The node's Tag decides what is recorded. An event stores its text and the bank above it.
        /// A state stores its text and its parent's text as the group. Any other node clears all
        /// four results. The dialog closes only when the type matches m_nneedtype and stays open
        /// otherwise.
        /// </summary>
        private void button_OK_Click(object sender, EventArgs e)
        {
            //获取选中信息
            TreeNode select = treeView_Wwise.SelectedNode;
            if (select == null)
            {
                return;
            }
            int nType = Convert.ToInt32(select.Tag);
            if (nType == (int)ItemType.Event)
            {
                m_qstrEvent = select.Text;

                TreeNode tn = select;
                // Climbs until the node whose parent is the root; for Play_Theme under Default
                // Work Unit under Music, the loop stops at Music, which becomes the bank.
                while(tn.Parent!=null)
                {
                    if (tn.Parent.Text == "Wwise" && tn.Parent.Parent == null)
                    {
                        break;
                    }
                    tn = tn.Parent;
                }
                m_qstrEventBank = tn.Text;
            }
            else if (nType == (int)ItemType.state)
            {
                m_qstrState = select.Text;
                m_qstrStateGroup = select.Parent.Text;
            }
            else
            {
                m_qstrEvent = "";
                m_qstrEventBank = "";
                m_qstrState = "";
                m_qstrStateGroup = "";
            }
            // The search box is cleared on every OK click, even when the dialog stays open.
            textBox_Search.Text = ""; //自动清除搜索
            if (nType == m_nneedtype)
            {
                this.DialogResult = DialogResult.OK;
                Hide();
            }
        }

        /// <summary>
        /// Leaves the previously recorded names unchanged.
        /// </summary>
        private void button_NO_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Hide();
        }


        /// <summary>
        /// Depth-first over all descendants, applying the same matching and ancestor-expanding rule
        /// as button_Find_Click.
        /// </summary>
        private void FindItem(TreeNode parent, string name)
        {
            foreach (TreeNode node in parent.Nodes)
            {
                if (node.Text.ToLower().Contains(name))
                {
                    node.Expand();
                    TreeNode tn = node.Parent;
                    while (tn != null)
                    {
                        tn.Expand();
                        tn = tn.Parent;
                    }
                }
                FindItem(node, name);
            }
        }


        /// <summary>
        /// These return what the last OK click stored, so they are null before any OK click.
        /// </summary>
        public string GetEvent() { return m_qstrEvent; }
        public string GetEventBank() { return m_qstrEventBank; }
        public string GetState() { return m_qstrState; }
        public string GetStateGroup() { return m_qstrStateGroup; }
        /// <summary>
        /// Both look the recorded bank and event up in m_BankList, so they need an event chosen in
        /// event mode; otherwise the dictionary lookup throws.
        /// </summary>
        public bool IsPrepareEvent() { return m_BankList[m_qstrEventBank].m_blPrepare; }
        public float GetDurationMax() { return m_BankList[m_qstrEventBank].m_eventinfo[m_qstrEvent].m_DurationMax; }
    }
}
