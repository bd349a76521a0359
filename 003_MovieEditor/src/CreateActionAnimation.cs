/*
 * Embeds an animation browser for one actor element and, when an animation is picked, adds an
 * action that uses it to the plot data. The form registers itself as a view with PlotDataManager
 * on construction and unregisters when it closes. While open, it closes if its element is removed
 * and moves to a newly selected actor element. Init must be called to create the browser. Picking
 * a resource builds the action's property values and adds the action through PlotDataManager, then
 * broadcasts ActionSelected.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using MovieEditor.DataLayer;
using MovieEditor.ResourceExplorer;
using DevComponents.DotNetBar;
using ResourcePack;
using MovieEngineCLR;

namespace MovieEditor
{
    public class CreateActionAnimation : Office2007Form, IView
    {
        /// <summary>
        /// Set to uint.MaxValue once the element is removed; _AddAction treats that value as "no
        /// element" and adds nothing.
        /// </summary>
        uint m_elementId;
        AniBrower m_aniBrower;
        /// <summary>
        /// Static, so the browser's search text carries over from one window to the next.
        /// </summary>
        static string s_lastSearchText = string.Empty;

        Guid m_actionGroupGuid = Guid.Empty;
        EnumActionType m_actionType = EnumActionType.EAT_ActorAnimation;

        private IContainer components;

        public CreateActionAnimation()
        {
            InitializeComponent();
            PlotDataManager.Instance.AddView(this);
        }

        public void UpdateView(object pSender, PlotEventArg e)
        {
            // Events this window raised itself are ignored.
            if (!object.ReferenceEquals(pSender, this))
            {
                switch (e.EventId)
                {
                    case ViewEventId.ObjectRemoved:
                        {
                            OnObjectRemoved(e);
                        }
                        break;
                    case ViewEventId.ElementsSelected:
                        {
                            OnElementSelected(e);
                        }
                        break;
                }
            }
        }

        void OnObjectRemoved(PlotEventArg e)
        {
            if ((e.Param1 is KElement) && (e.Param1 as KElement).ID == m_elementId)
            {
                m_elementId = uint.MaxValue;

                this.Close();
            }
        }

        void OnElementSelected(PlotEventArg e)
        {
            ElementsSelectedParam param = e.Param1 as ElementsSelectedParam;
            if (param.listSelectElements.Count < 1)
                return;

            // The current element is already in the selection, so nothing changes.
            if (param.listSelectElements.Contains(m_elementId))
                return;

            // Only the first selected element is considered as the new target.
            uint lastElementId = param.listSelectElements[0];
            KElement element = PlotDataManager.Instance.GetElement(lastElementId);
            if (element == null)
                return;
            
            KObject elementObject = element.MovieObject;
            if (elementObject == null)
                return;

            // only actor object
            if (elementObject.Type != EnumObjectType.MOT_ACTOR)
                return;

            // The target switches before the animation pack is checked, so new actions go to this
            // element even if the browser keeps showing the old list.
            m_elementId = lastElementId;

            // The browser exists only once InitAniBrower has found a pack; it is then reloaded
            // with the body (non-face) animations.
            if (m_aniBrower != null)
            {
                {
                    // has AniPack
                    KResourcePack AniPack = ActionDialog._GetResourcePack(element, false);
                    if (AniPack != null)
                    {
                        KModelAniInfo modelAniInfo = GetModelAniInfo(element, false, AniPack);

                        if (modelAniInfo != null)
                            m_aniBrower.Init(modelAniInfo);
                    }
                }
            }
        }

        public void Init(uint elementId, EnumActionType actionType, Guid actionGroupGuid)
        {
            this.m_elementId = elementId;

            m_actionType = actionType;
            m_actionGroupGuid = actionGroupGuid;
            InitAniBrower(m_elementId, false);
        }

        /// <summary>
        /// Builds browser input from the element's model path and the given pack. For face
        /// animations it loads the model to find the face model name: an empty name clears
        /// FaceAniPack, otherwise that name becomes a filter. Any exception is logged and shown,
        /// and the info is still returned.
        /// </summary>
        KModelAniInfo GetModelAniInfo(KElement element, bool bFace, KResourcePack AniPack)
        {
            if (element == null)
                return null;

            KObject obj = element.MovieObject;
            if (obj == null)
                return null;

            KModelAniInfo modelAniInfo = new KModelAniInfo();
            modelAniInfo.ModelPath = obj.ResourceName;

            if (!bFace)
            {
                modelAniInfo.AniPack = AniPack;
            }
            else
            {
                modelAniInfo.FaceAniPack = AniPack;

                try
                {
                    KGModelCLR model = new KGModelCLR();
                    model.LoadModel(modelAniInfo.ModelPath);
                    string faceModelPath = string.Empty;
                    model.GetFaceModelName(ref faceModelPath);
                    string faceModelName = Path.GetFileNameWithoutExtension(faceModelPath);
                    model.ReleaseModel();

                    if (faceModelName == "")
                    {
                        modelAniInfo.FaceAniPack = null;
                    }
                    else
                    {
                        modelAniInfo.AddFaceAniFliter(faceModelName);
                    }
                }
                catch(Exception e)
                {
                    CommandHelper.WriteLog("CreateActionAnimation.GetNewAnimation " + e.Message);
                    MessageBox.Show(this, e.Message + "\r\n" + e.StackTrace, "Exception");
                }
            }

            return modelAniInfo;
        }

        /// <summary>
        /// Creates the browser as a borderless, non-top-level child that fills this form, with OK
        /// not closing it, limited to body or face animations and with model selection disabled.
        /// Nothing is created if the element or its pack is missing.
        /// </summary>
        bool InitAniBrower(uint elementId, bool bFace)
        {
            KElement element = PlotDataManager.Instance.GetElement(elementId);
            if (element == null)
                return false;

            // has AniPack
            KResourcePack AniPack = ActionDialog._GetResourcePack(element, bFace);
            if (AniPack != null)
            {
                KModelAniInfo modelAniInfo = GetModelAniInfo(element, bFace, AniPack);

                if (modelAniInfo == null)
                    return false;

                m_aniBrower = new AniBrower(EngineLayer.atlEngine);
                m_aniBrower.FormBorderStyle = FormBorderStyle.None;
                m_aniBrower.TopLevel = false;
                this.Controls.Add(m_aniBrower);
                m_aniBrower.Dock = DockStyle.Fill;
                m_aniBrower.IsOKButtonCloseForm = false;

                // lang tag
                m_aniBrower.ButtonOKText = EditorLayer.m_bIsCurrentUICultureChinese ? "添加动作" : "Add Action";

                m_aniBrower.SelectEvent += OnResouceSelectEvent;
                if (!bFace)
                    m_aniBrower.OnlyAni();
                else
                    m_aniBrower.OnlyFaceAni();
                m_aniBrower.DisableSelectModel();
                m_aniBrower.Init(modelAniInfo);
                // Restores the search text saved when the previous window closed.
                m_aniBrower.ButtonSearchText = s_lastSearchText;
                m_aniBrower.Show();
            }

            return false;
        }

        /// <summary>
        /// Turns the chosen resource into action values: animation path, its frame length, display
        /// text and a start frame at the current time shaft position.
        /// </summary>
        public void OnResouceSelectEvent(object sender, ResourceSelectEventArgs e)
        {
            KResourceInfo info = (KResourceInfo)e.Value;
            if (info == null)
                return;

            List<KValue> listValues = new List<KValue>();

            string actionAnimationPath = info.Path;

            string actionPrifx = Helper.GetActionPrefix(m_actionType);

            string actionText = actionPrifx;

            float actionLength = CommandHelper.GetAnimationFrameLength(actionAnimationPath);

            // The text is the action prefix, an underscore and the file name without extension,
            // e.g. prefix "A" and path "x/walk.ani" give "A_walk", before ActionTextAppendIndex
            // adjusts it for this element.
            actionText = actionPrifx + "_" + System.IO.Path.GetFileNameWithoutExtension(actionAnimationPath);

            actionText = Helper.ActionTextAppendIndex(actionText, m_elementId);


            int frame = PlotDataManager.Instance.TimeShaft;

            listValues.Add(new KValue(EnumPropertyType.EPT_Action_Animation_AniResource, actionAnimationPath));
            listValues.Add(new KValue(EnumPropertyType.EPT_ActionLength, actionLength));
            listValues.Add(new KValue(EnumPropertyType.EPT_TEXT, actionText));
            listValues.Add(new KValue(EnumPropertyType.EPT_ActionStartFrame, frame));

            _AddAction(m_elementId, m_actionType, listValues);
        }

        /// <summary>
        /// Adds the action to the given element and broadcasts it as selected. Nothing is added
        /// once the element has been removed, and any exception is shown in a message box.
        /// </summary>
        public void _AddAction(uint uElementID, EnumActionType actionType, List<KValue> listValues)
        {
            try
            {
                KAction action = null;
                if (uElementID == uint.MaxValue)
                    return;

                action = PlotDataManager.Instance.AddAction(uElementID, actionType, listValues, m_actionGroupGuid, this, true);

                // This window is passed as sender, so its own UpdateView ignores the broadcast.
                PlotDataManager.Instance.UpdateAllView(this, ViewEventId.ActionSelected, action, null);
            }
            catch (Exception e)
            {
                MessageBox.Show("CreateActionAnimation::_AddAction :" + e.Message);
            }
        }

        private void CreateActionAnimation_FormClosed(object sender, FormClosedEventArgs e)
        {
            PlotDataManager.Instance.RemoveView(this);
        }

        private void CreateActionAnimation_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The search text is saved before the browser closes, so the next window can restore
            // it.
            if (m_aniBrower != null)
            {
                s_lastSearchText = m_aniBrower.ButtonSearchText;
                m_aniBrower.Close();
            }
        }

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CreateActionAnimation));
            this.SuspendLayout();
            // 
            // CreateActionAnimation
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.DoubleBuffered = true;
            this.Name = "CreateActionAnimation";
            this.ShowIcon = false;
            this.FormClosing += new FormClosingEventHandler(this.CreateActionAnimation_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.CreateActionAnimation_FormClosed);
            this.ResumeLayout(false);
        }
    }
}
