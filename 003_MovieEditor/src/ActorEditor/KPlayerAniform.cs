/*
 * Lists the animation resources of the current movie actor's model in a tree and plays the
 * selected one on that model. OnChangeMovieActor stores the actor and rebuilds the list through
 * FillAni. FillAni walks from the actor's template model resource to its pack, then to the
 * body-type root pack, then to that root's animation subpack, and adds one node per child pack
 * whose name passes the search filter. The search button switches filtering on or off and rebuilds
 * the list.
 */
using System;
using System.Windows.Forms;
using ResourcePack;


namespace MovieEditor.ActorEditor
{
    public partial class KPlayerAniform : Form
    {
        /// <summary>
        /// Set only by OnChangeMovieActor; while it is null, FillAni leaves the tree empty and the
        /// selection handler does nothing.
        /// </summary>
        private MovieEngineCLR.KGMovieActorCLR m_MovieActor = null;
        /// <summary>
        /// True when the search box was non-empty at the last button click; only IsPassKeyWord
        /// reads it.
        /// </summary>
        private Boolean m_bFilter;

        public KPlayerAniform()
        {
            InitializeComponent();
        }

        // 场景演员改变的时候的逻辑
        public void OnChangeMovieActor(MovieEngineCLR.KGMovieActorCLR MovieActor)
        {
            m_MovieActor = MovieActor;
            FillAni();
        }

        // 模型改变的时候的
        public void OnChangeShowModelHandle(long nModelHandle, Object Sender)
        {
            // Ignores notifications this form raised itself, and otherwise rebuilds the list from
            // the stored actor.
            if (Sender == this)
            {
                return;
            }

            FillAni();
        }

        // 填充树列表
        private void FillAni()
        {
            // 清空
            this.advTree_Ani.Nodes.Clear();

            // The tree is cleared first, so every early return below leaves it empty.
            if (m_MovieActor == null)
            {
                return;
            }

            // 获取模型路径
            String Type = (String)ActorEditorCommandHelper.GetObjectProperty(m_MovieActor, EnumPropertyType.EPT_Object_Actor_TemplateMDL, 0);
            if (Type == "")
            {
                return;
            }

            // 这个模型的资源资源
            KResourceInfo ResInfo = ResourceHelper.Instance.GetResource(Type);
            if (ResInfo == null)
            {
                return;
            }

            KResourcePack ResourcePack = ResourceHelper.Instance.GetResourcePackbyShellPath(ResInfo.ShellPath);
            if (ResourcePack == null)
            {
                return;
            }
            // 动画文件
            KResourcePack BodyTypeRootpack = ResourceHelper.Instance.GetBodyTypeRootpack(ResourcePack);
            if (BodyTypeRootpack == null)
            {
                return;
            }

            // The animation subpack is looked up by the root pack's name plus a fixed subfolder,
            // joined with a backslash.
            KResourcePack AniResourcePack = BodyTypeRootpack.GetResourcePackByShellPath(BodyTypeRootpack.PackName + "\\动作");
            if (AniResourcePack == null)
            {
                return;
            }

            // 拿到动作文件包
            foreach (KResourcePack ResourcePackTemp in AniResourcePack.Nodes.Values)
            {
                KResourceInfo Info = ResourceHelper.Instance.GetResource(ResourcePackTemp.ResourceType, ResourcePackTemp.ResourceID);

                // 关键词过滤
                if (!IsPassKeyWord(Info.Name))
                {
                    continue;
                }

                DevComponents.AdvTree.Node NodeTemp = new DevComponents.AdvTree.Node();
                NodeTemp.Name = Info.Name;
                NodeTemp.Text = Info.Name;
                // The resource info is kept on the node so the selection handler can read its
                // Path.
                NodeTemp.Tag = Info;

                this.advTree_Ani.Nodes.Add(NodeTemp);
            }
        }

        private void button_Search_Click(object sender, EventArgs e)
        {
            // The flag is set only here, but IsPassKeyWord reads the box's current text, so edits
            // made without a click still apply at the next rebuild while filtering stays on.
            m_bFilter = this.textBox_Search.Text != "";
            FillAni();
        }

        private Boolean IsPassKeyWord(String strCurString)
        {
            if (!m_bFilter)
            {
                return true;
            }
            if (IsSubString(this.textBox_Search.Text, strCurString))
            {
                return true;
            }

            return false;
        }

        private Boolean IsSubString(String text, String CurString)
        {
            Boolean bFind = false;
            // IndexOf(string) is case-sensitive, so "run" is found in "walk_run" at index 5 but
            // not in "Run".
            int Index = CurString.IndexOf(text);

            if (Index != -1)
            {
                bFind = true;
            }
            return bFind;
        }

        private void advTree_Ani_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_MovieActor == null)
                {
                	return;
                }
                if (this.advTree_Ani.SelectedNode == null)
                {
                	return;
                }
                KResourceInfo AniInfo = this.advTree_Ani.SelectedNode.Tag as KResourceInfo;
                if (AniInfo == null)
                {
                	return;
                }
                Int64 ModelHandle = m_MovieActor.GetModelHandle();

                // Attach must come before PlayAnimation and ReleaseModel after it, so each
                // selection uses a fresh wrapper on the actor's current model.
                MovieEngineCLR.KGModelCLR GModel = new MovieEngineCLR.KGModelCLR();
                GModel.AttachModel(ModelHandle);
                // 00 PlayFlag
                GModel.PlayAnimation(AniInfo.Path, 0, 1.0f, 0);
                GModel.ReleaseModel();
            }
            catch (Exception ex)
            {	
				// Any failure is shown in a message box rather than thrown out of the event
				// handler.
				String strException = "KPlayerAniform::advTree_Ani_SelectedIndexChanged :" + ex.Message;
				MessageBox.Show(strException);
            }
        }
    }
}
