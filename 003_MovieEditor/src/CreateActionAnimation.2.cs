/*
 * Provides a dialog that lets the user pick an animation resource for a model element and add it
 * as an action starting at the current timeline frame. The constructor registers the form as a
 * view with PlotDataManager, which then feeds it removal and selection events, and FormClosed
 * unregisters it. Init must be called after construction: it records the target element and action
 * type and embeds an AniBrower preview filled with that element's animation pack. Picking a
 * resource in the browser builds the action's property values, passes them to
 * PlotDataManager.AddAction and broadcasts ActionSelected for the new action. The last search text
 * is kept in a static field so the next dialog instance starts with it.
 */
using MovieEditor.DataLayer;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MovieEditor.ResourceExplorer;
using MovieEngineCLR;
using DevComponents.DotNetBar;
using ResourcePack;

namespace MovieEditor
{
    public class CreateActionAnimation : Office2007Form, IView
    {
        /// <summary>
        /// Target element for new actions; uint.MaxValue marks that the element was removed, and
        /// _AddAction then adds nothing.
        /// </summary>
        private uint m_elementId;
        private EnumActionType m_actionType = EnumActionType.EAT_ActorAnimation;
        // 预览站
        private AniBrower m_aniBrower;
        private IContainer components;
        public CreateActionAnimation()
        {
            InitializeComponent();
            // Paired with RemoveView in CreateActionAnimation_FormClosed; while registered,
            // UpdateView receives the plot's broadcasts.
            PlotDataManager.Instance.AddView(this);
        }

        public void UpdateView(object pSender, PlotEventArg e)
        {
            // Ignores events this form raised itself, such as the ActionSelected broadcast from
            // _AddAction.
            if (pSender == this)
                return;
            switch (e.EventId)
            {
                case ViewEventId.ObjectRemoved: OnObjectRemoved(e); break;
                case ViewEventId.ElementsSelected: OnElementSelected(e); break;
                default:break;
            }
        }

        private void OnObjectRemoved(PlotEventArg e)
        {
            if (e.Param1 is KElement)
            {
                KElement element = e.Param1 as KElement;
                if (element.ID == m_elementId)
                {
                    // The sentinel is set before Close so a selection that still reaches
                    // _AddAction returns without adding.
                    m_elementId = uint.MaxValue;
                    Close();
                }
            }
        }
        private void OnElementSelected(PlotEventArg e)
        {
            ElementsSelectedParam param = e.Param1 as ElementsSelectedParam;
            // An empty selection, or one that still contains the current element, leaves the
            // target unchanged; otherwise only the first selected element is followed, and only if
            // it is a model.
            if (param.listSelectElements.Count < 1)
                return;
            if (param.listSelectElements.Contains(m_elementId))
                return;
            uint elementID = param.listSelectElements[0];
            KElement selectEl = PlotDataManager.Instance.PlotData.GetElement(elementID);
            if (selectEl == null)
                return;
            KObject obj = selectEl.MovieObject;
            if (obj == null)
                return;
            if (obj.Type != EnumObjectType.EOT_Model)
                return;
            // The target changes even when the preview cannot be refreshed below, so later adds go
            // to the new element.
            m_elementId = elementID;
            //刷新预览窗
            if (m_aniBrower != null)
            {
                // The refresh always loads the body animation pack, whatever bFace was passed to
                // InitAniBrower.
                KResourcePack pack = ActionDialog._GetResourcePack(selectEl, false);
                if (pack != null)
                {
                  KModelAniInfo info = GetModelAniInfo(selectEl, false, pack);
                    if (info != null)
                        m_aniBrower.Init(info);
                }
            }
        }
        //初始化动作添加面板
        public void Init(uint elementId, EnumActionType actionType)
        {
            m_elementId = elementId;
            m_actionType = actionType;
            InitAniBrower(m_elementId, false);
        }
        //获取ResouceBrower初始化参数
        private KModelAniInfo GetModelAniInfo(KElement element, bool bFace, KResourcePack AniPack)
        {
            if (element == null)
                return null;
            KObject obj = element.MovieObject;
            if (obj == null)
                return null;
            KModelAniInfo info = new KModelAniInfo();
            info.ModelPath = obj.ResourceName;
            if (!bFace)
            {
                info.AniPack = AniPack;
            }
            else
            {
                info.FaceAniPack = AniPack;
                // The model is loaded only to read its face model name and is released before the
                // filter is used.
                KGModelCLR model = new KGModelCLR();
                model.LoadModel(info.ModelPath);
                //设置动画路径
                string faceModelName = string.Empty;
                model.GetFaceModelName(ref faceModelName);
                // For a face model file "head.mdl" the filter becomes "head".
                string faceAniFilter = Path.GetFileNameWithoutExtension(faceModelName);
                model.ReleaseModel();
                //没有找到控制器,直接返回成功
                if (faceAniFilter == "")
                {
                    // Without a face model name there is nothing to filter by, so no face pack is
                    // offered.
                    info.FaceAniPack = null;
                }
                else
                {
                    //设置资源过滤
                    info.AddFaceAniFliter(faceAniFilter);
                }
            }
            return info;
        }

        //初始化预览控件
        private bool InitAniBrower(uint elementId, bool bFace)
        {
            // Init does not use the result; the browser is embedded only when both the element and
            // its pack are found.
            KElement element = PlotDataManager.Instance.PlotData.GetElement(elementId);
            if (element == null)
                return false;
            KResourcePack AniPack = ActionDialog._GetResourcePack(element, bFace);
            if (AniPack != null)
            {
                KModelAniInfo info = GetModelAniInfo(element, bFace, AniPack);
                if (info == null)
                    return false;
                m_aniBrower = new AniBrower(EngineLayer.atlEngine);
                m_aniBrower.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                // A Form can only be added to Controls as a non-top-level child; with no border it
                // looks like part of this dialog.
                m_aniBrower.TopLevel = false;
                Controls.Add(m_aniBrower);
                m_aniBrower.Dock = System.Windows.Forms.DockStyle.Fill;
                // Keeping the dialog open after OK lets the user add several actions in one
                // session.
                m_aniBrower.IsOKButtonCloseForm = false;
                m_aniBrower.ButtonOKText = EditorLayer.m_bIsCurrentUICultureChinese ? "添加动作" : "Add Action";
                m_aniBrower.SelectEvent += new ResouceSelectEvent(OnResouceSelectEvent);
                if (!bFace)
                    m_aniBrower.OnlyAni();
                else
                    m_aniBrower.OnlyFaceAni();
                m_aniBrower.DisableSelectModel();
                m_aniBrower.Init(info);
                // Restores the search text saved by the previous dialog, after Init has filled the
                // browser.
                m_aniBrower.ButtonSearchText = s_lastSearchText;
                m_aniBrower.Show();
            }
            return false;
        }
        public void OnResouceSelectEvent(object sender, ResourceSelectEventArgs e)
        {
            // A null value returns below; a value of another type makes the cast throw.
            ResourcePack.KResourceInfo objPath = (ResourcePack.KResourceInfo)e.Value;
            if (objPath == null)
                return;
            List<KValue> listValues = new List<KValue>();
            string path = objPath.Path;
            string actionPfrix = Helper.GetActionPrefix(m_actionType);
            string actionName = actionPfrix;
            float nFrame = CommandHelper.GetAnimationFrameLength(path);
            // With action prefix "P" and path "anims/walk.ani" this gives "P_walk", and Helper
            // then appends an index for this element.
            actionName = actionPfrix + "_" + Path.GetFileNameWithoutExtension(path);
            actionName = Helper.ActionTextAppendIndex(actionName, m_elementId);

            // The new action starts at the frame the timeline cursor is currently on.
            int nStart = PlotDataManager.Instance.TimeShaft;
            //获取动作长度

            listValues.Add(new KValue(EnumPropertyType.EPT_Action_Animation_AniResource, path));
            listValues.Add(new KValue(EnumPropertyType.EPT_ActionLength, nFrame));
            listValues.Add(new KValue(EnumPropertyType.EPT_TEXT, actionName));
            listValues.Add(new KValue(EnumPropertyType.EPT_ActionStartFrame, nStart));
            _AddAction(m_elementId, m_actionType, listValues);
        }
        /// <summary>
        /// 添加动画动作
        /// </summary>
        public void _AddAction(uint uElementID, EnumActionType actionType, List<KValue> listValues)
        {
            try
            {
                KAction action = null;
                if (uElementID == uint.MaxValue)
                    return;

                action = PlotDataManager.Instance.AddAction(uElementID, actionType, listValues, false, this, true);

                // Tells the other views to select the new action; this form skips it because of
                // the sender check in UpdateView.
                PlotDataManager.Instance.UpdateAllView(this, ViewEventId.ActionSelected, action, null);
            }
            catch (Exception e)
            {
                // Any failure is shown to the user with the method name instead of propagating to
                // the caller.
                string str = "CreateActionAnimation::_AddAction :" + e.Message;
                MessageBox.Show(str);
            }
        }

        private void CreateActionAnimation_FormClosed(object sender, FormClosedEventArgs e)
        {
            PlotDataManager.Instance.RemoveView(this);
        }

        private void CreateActionAnimation_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_aniBrower != null)
            {
                // 记住搜索历史
                s_lastSearchText = m_aniBrower.ButtonSearchText;
               
                m_aniBrower.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CreateActionAnimation));
            SuspendLayout();
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = Color.FromArgb(60, 60, 60);
            DoubleBuffered = true;
            Name = "CreateActionAnimation";
            FormClosing += new FormClosingEventHandler(CreateActionAnimation_FormClosing);
            FormClosed += new FormClosedEventHandler(CreateActionAnimation_FormClosed);
            ResumeLayout(false);
        }

        /// <summary>
        /// Static, so it is shared by every instance of this dialog for the life of the process.
        /// </summary>
        private static string s_lastSearchText = string.Empty;

    }
}
