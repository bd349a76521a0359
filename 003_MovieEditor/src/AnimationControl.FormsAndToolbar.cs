/*
 * This part of the animation editing page runs its toolbar and the editor windows it opens. It
 * covers playback (reset, loop, speed, range start and end), script actions, group navigation,
 * track search, a timer for deferred refreshes, and export of the RC and environment parameter
 * files. Material-texture editing goes through a modeless TextureBrowser that carries the action
 * in its Tag. Its callbacks only preview textures on the object, and CloseTextureDialog restores
 * the stored texture and commits a new one only on OK. The bone, face-lift and Meta forms are each
 * kept in one field and reused until disposed, so reopening refills the open window instead of
 * stacking copies.
 */
using System;
using System.Collections.Generic;
using EditorControl;
using DevComponents.DotNetBar;
using System.Windows.Forms;
using System.IO;
using MovieEditor.Controller;
using MovieEditor.DataLayer;
using MovieEditor.ResourceExplorer;
using MovieEditor.Communicate;
using ResourcePack;
using MovieEditor.Environment;

namespace MovieEditor
{
    /// <summary>
    /// 动画编辑页面
    /// </summary>
    public partial class AnimationControl :UserControl , MovieEditor.DataLayer.IView
    {
        /// <summary>
        /// Opens a modeless texture browser for an EAT_Material texture action, returning silently
        /// for null or other action types. The action's current texture path is resolved into
        /// OldResourceInfo so the browser starts on it. The action is stored in Tag because every
        /// callback wired below reads Tag to find which action to change.
        /// </summary>
        public void ShowMtlTextureForm(KAction action)
        {
            if (action == null)
            {
                return;
            }
            if (EnumActionType.EAT_MatTexture != action.Type)
            {
                return;
            }
            KResourcePack pack = ResourceHelper.Instance.GetTextureResourcePack();
            string texture = action[EnumPropertyType.EPT_Action_Material_Texture] as string;
            KResourceInfo resourceInfo = ResourceHelper.Instance.GetResource(texture);
            string workingDir = EditorLayer.WorkingDir;
            MovieEngineCLR.KGBaseCLR mapRelPath = EngineLayer.atlBaselib;

            TextureBrowser browser = new TextureBrowser();
            browser.Init(pack, workingDir, mapRelPath);
            browser.OldResourceInfo = resourceInfo;

            browser.Tag = action;
            // The closing handler restores the stored texture and commits the new path only on OK.
            // The select-change, restore and RMB handlers only apply preview textures through
            // _SetMaterialTexture and do not write the action property.
            browser.FormClosing += new FormClosingEventHandler(CloseTextureDialog);
            browser.AfterSelectChangeEvent += new ResouceSelectChangeEvent(AfterTextureChangeEvent);
            browser.AfterRestoreEvent += new ResouceRestoreEvent(Browser_AfterRestoreEvent);
            browser.LocateFileInRMBEvent += new ResourceLocateFileInRMB(Browser_LocateFileInRMBEvent);
            browser.GetRMBSelectedFileEvent += new ResourceGetRMBSelectedFile(Browser_GetRMBSelectedFileEvent);
            browser.EnableCommunicateWithRMB = true;
            browser.EnableDefaultValue = true;
            browser.Show();
        }

        //获取RMB中选中文件回调函数
        private void Browser_GetRMBSelectedFileEvent(object sender, EventArgs e)
        {
            // Applies the file currently selected in RMB as a preview texture. A null or empty
            // path read from CommunicateWithRMB is ignored.
            TextureBrowser browser = sender as TextureBrowser;
            if (browser.Tag == null)
            {
                return;
            }
           KAction action = browser.Tag as KAction;
           string SelectedFilePath = CommunicateWithRMB.ReadRMBSelectedFilePathFormMemory();
           if (!String.IsNullOrEmpty(SelectedFilePath))
           {
               
               _SetMaterialTexture(action, SelectedFilePath);

               //刷新RMB中显示的选中文件名
               KResourceInfo selectResourceInfo = new KResourceInfo();
               selectResourceInfo.Path = SelectedFilePath;
               browser.SelectResourceInfo = selectResourceInfo;

           }
        }

        //RMB中定位文件回调函数
        private void Browser_LocateFileInRMBEvent(object sender, EventArgs e)
        {
            // Asks RMB to locate the browser's selected file and does nothing when there is no
            // selection.
            TextureBrowser browser = sender as TextureBrowser;
            if (browser.Tag == null)
            {
                return;
            }
            if (browser.SelectResourceInfo != null)
            {
                CommunicateWithRMB.LocateFileInRMB(browser.SelectResourceInfo.Path);
            }
        }

        /// <summary>
        /// Reverts the preview by reapplying the texture path still stored on the action in
        /// EPT_Action_Material_Texture.
        /// </summary>
        private void Browser_AfterRestoreEvent(object sender, EventArgs e)
        {
            TextureBrowser browser = sender as TextureBrowser;
            if (browser.Tag == null)
            {
                return;
            }
            KAction action = browser.Tag as KAction;
            _RestoreMaterialTexture(action);
        }

        /// <summary>
        /// Opens the material instance form for an EAT_Material action and stops if the action is
        /// null, of another type, or has a negative SubsetId. A PartID of -1 picks the InitData
        /// overload without a part, and any other PartID is passed along with the subset. For
        /// example, PartID 2 and SubsetId 5 give InitData(element, 2, 5).
        /// </summary>
        public void ShowMaterialForm(KElement _Element, KAction action)
        {
            if (action == null)
            {
                return;
            }
            if (EnumActionType.EAT_Material != action.Type)
            {
                return;
            }

            int mtlId = (int)action[EnumPropertyType.EPT_Action_Material_SubsetId];
            if (mtlId < 0)
            {
                return;
            }
            int partId = (int)action[EnumPropertyType.EPT_Action_Material_PartID];
            if (-1 == partId)
            {
                MaterialInsForm.ShowForm(this).InitData(_Element, (uint)mtlId);
            }
            else
            {
                MaterialInsForm.ShowForm(this).InitData(_Element, (uint)partId, (uint)mtlId);
            }
        }

        /// <summary>
        /// Edits the look-at binding in a modal panel that changes the three values through ref
        /// parameters. Only when DoModel returns true are bind type, object and name written back
        /// through PlotDataManager, each with this control as the source. Cancelling leaves the
        /// action untouched.
        /// </summary>
        public void ShowLookAtForm(KElement _Element, KAction action)
        {
            if (action == null)
            {
                return;
            }
            if (EnumActionType.EAT_LookAt != action.Type)
            {
                return;
            }

            int bindType = (int)action[EnumPropertyType.EPT_Action_LookAt_BindType];
            int bindObj = (int)action[EnumPropertyType.EPT_Action_LookAt_Object];
            string bindName = (string)action[EnumPropertyType.EPT_Action_LookAt_BindName];

            ActorLookAtPanel panel = new ActorLookAtPanel();
            if (panel.DoModel(ref bindType, ref bindObj, ref bindName))
            {
                PlotDataManager.Instance.ChangeActionValue(this, action.ID, EnumPropertyType.EPT_Action_LookAt_BindType, bindType);
                PlotDataManager.Instance.ChangeActionValue(this, action.ID, EnumPropertyType.EPT_Action_LookAt_Object, bindObj);
                PlotDataManager.Instance.ChangeActionValue(this, action.ID, EnumPropertyType.EPT_Action_LookAt_BindName, bindName);

               

            }


        }

        /// <summary>
        /// 显示 骨骼动画属性编辑界面
        /// </summary>
        /// <param name="element">动画物体</param>
        /// <param name="action">骨骼动画动作, 如果为null表示添加新的骨骼动画</param>
        public void ShowBoneAniForm(KElement element, KAction action = null)
        {
            // newForm records whether Show must be called. A form that is still alive is cleared
            // and refilled in place, so it is never shown a second time.
            bool newForm = true;
            if ( m_BoneAniForm == null || m_BoneAniForm.IsDisposed )
            {
                m_BoneAniForm = new IKFKBoneAniForm();
            }
            else
            {
                newForm = false;
                m_BoneAniForm.ClearAllData();
            }
            // With a null element the form is still created or cleared but gets no data.
            if( element != null )
                m_BoneAniForm.InitData( element, action );
            // 非空情况应该之前对话框没有关闭就点开另外一个物体的骨骼动画
            if( newForm )
                m_BoneAniForm.Show( this );
        }

        /// <summary>
        /// IKFK 界面
        /// </summary>
        private void buttonItemIKFK_Click(object sender, EventArgs e)
        {
            // Works only with a selected sequence group. Its Data is cast straight to ElementTag,
            // whose elementID is resolved to the element, and the action argument is left at its
            // default.
            AnimationTimeShaftControlLib.Elements.SequenceGroupElement _SequenceGroupElement
                 = this.GetSelectedSequenceGroupElement();
            if (null == _SequenceGroupElement)
            {
                return;
            }
            ElementTag _ElementTag = (ElementTag)_SequenceGroupElement.Data;
            KElement element = PlotDataManager.Instance.GetElement(_ElementTag.elementID);
                      
            // 骨骼动画
            ShowBoneAniForm(element);
        }

        /// <summary>
        /// 复位
        /// </summary>
        private void buttonItemReSet_Click(object sender, EventArgs e)
        {
            // Playback is stopped before the timeline moves. The shaft then goes to the range's
            // begin frame when range play is on, or to frame 0 otherwise.
            PlayController.Stop();

            if (this.checkBoxItemRangePlay.Checked)
            {
                PlotDataManager.Instance.ChangeTimeShaft(this, PlotDataManager.Instance.RangeBeginFrame);
            }
            else
            {
                PlotDataManager.Instance.ChangeTimeShaft(this, 0);
            }

            
        }
        /// <summary>
        /// 循环播放
        /// </summary>
        private void checkBoxItemLoop_Click(object sender, EventArgs e)
        {
            // The click handler flips Checked itself and then passes the new state to the
            // controller, so both always agree after a click.
            this.checkBoxItemLoop.Checked = !this.checkBoxItemLoop.Checked;
            PlayController.SetPlotLoop(this.checkBoxItemLoop.Checked);
        }
        /// <summary>
        /// 播放速度输入框事件
        /// </summary>
        private void textBoxItemPlaySpeed_InputTextChanged(object sender)
        {
            // Any parse failure, such as an empty or non-numeric text, is swallowed and keeps the
            // previous speed. float.Parse uses the current culture, so "1.5" parses to 1.5 only
            // where '.' is the decimal separator.
            try
            {
                float fSpeed = float.Parse(this.textBoxItemPlaySpeed.TextBox.Text);
                PlayController.SetPlaySpeed(fSpeed);
            }
            catch
            {
                return;
            }
        }
        /// <summary>
        /// 范围播放
        /// </summary>
        private void checkBoxItemRangePlay_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
        {
            // The start and end labels and boxes are enabled only while range play is checked, and
            // the controller is told the same state.
            bool bChecked = this.checkBoxItemRangePlay.Checked;
            this.labelItemEndFrame.Enabled = bChecked;
            this.labelItemStartFrame.Enabled = bChecked;
            this.textBoxItemStartFrame.Enabled = bChecked;
            this.textBoxItemEndFrame.Enabled = bChecked;

            PlayController.EnableRangePlay(bChecked);

            if (bChecked) 
            {
                // The marked region comes from the controller's begin and end frames, not from the
                // text boxes.
                int nStart = PlayController.GetBeginFrame();
                int nEnd = PlayController.GetEndFrame();

                this.m_AnimationTimePanel.AnimationTimeShaft.MarkRegion(nStart , nEnd);
            }
            else
            {
                this.m_AnimationTimePanel.AnimationTimeShaft.UnmarkRegion();
            }
        }

        /// <summary>
        /// 开始帧设置
        /// </summary>
        private void textBoxItemStartFrame_LostFocus(object sender, EventArgs e)
        {
            // beginFrame starts at 0, and an empty box is reset to "0". On a parse failure the box
            // shows "0" and beginFrame stays 0, because the failed assignment never ran.
            int beginFrame = 0;
            if (this.textBoxItemStartFrame.TextBox.Text != "")
            {
                try
                {
                    beginFrame = int.Parse(this.textBoxItemStartFrame.TextBox.Text);
                    // Negative input is corrected to 0 after the message, so the controller never
                    // receives a negative start.
                    if (beginFrame < 0)
                    {
                        MessageBox.Show("请输入正整数");
                        this.textBoxItemStartFrame.TextBox.Text = "0";
                        beginFrame = 0;
                    }
                }
                catch
                {
                    MessageBox.Show("输入数值格式错误");
                    this.textBoxItemStartFrame.TextBox.Text = "0";
                }
            }
            else
            {
                this.textBoxItemStartFrame.TextBox.Text = "0";
            }
            // The end frame is raised when it falls below the new start. For example, start 50
            // with a controller end of 30 sets the end to 50.
            PlayController.SetBeginFrame(beginFrame);
            int nEnd = PlayController.GetEndFrame();
            if (nEnd < beginFrame)
            {
                nEnd = beginFrame;
                PlayController.SetEndFrame(nEnd);
            }
            // The region is marked with the controller's end frame, raised to the start when
            // smaller, not the value in the end box.
            m_AnimationTimePanel.AnimationTimeShaft.MarkRegion(beginFrame, nEnd);
            // The end box is synced to the new start: a smaller value is replaced by the start,
            // and an empty box is filled with it. Start 50 with "30" in the end box therefore
            // shows "50".
            if (this.textBoxItemEndFrame.TextBox.Text != "")
            {
                int val = int.Parse(this.textBoxItemEndFrame.TextBox.Text);
                if (val < beginFrame )
                {
                    this.textBoxItemEndFrame.TextBox.Text = Convert.ToString(beginFrame);
                }
            }
            else
            {
                this.textBoxItemEndFrame.TextBox.Text = Convert.ToString(beginFrame);
            }
        }

        /// <summary>
        /// 结束帧设置
        /// </summary>
        private void textBoxItemEndFrame_LostFocus(object sender, EventArgs e)
        {
            // The start is read from its box, or 0 when empty, and endFrame defaults to that start
            // so an empty end box gives a zero-length range.
            int beginFrame = 0;
            if (this.textBoxItemStartFrame.TextBox.Text != "")
            {
                beginFrame = int.Parse(this.textBoxItemStartFrame.TextBox.Text);
            }
            int endFrame = beginFrame;
            if (this.textBoxItemEndFrame.TextBox.Text != "")
            {
                try
                {
                    endFrame = int.Parse(this.textBoxItemEndFrame.TextBox.Text);
                    // A negative or too-small end shows a message, corrects the box and returns
                    // before the controller or region is updated.
                    if (endFrame < 0)
                    {
                        MessageBox.Show("请输入正整数");
                        this.textBoxItemEndFrame.TextBox.Text = "0";
                        return;
                    }
                    if (endFrame < beginFrame)
                    {
                        MessageBox.Show("结束帧数必须大于开始帧数");
                        this.textBoxItemEndFrame.TextBox.Text = Convert.ToString(beginFrame);
                        return;
                    }
                }
                catch
                {
                    // A parse failure sets the box to "0" but does not return. The controller and
                    // region then get endFrame still equal to the start; for example, start 10 and
                    // end "abc" give SetEndFrame(10) and MarkRegion(10, 10).
                    MessageBox.Show("输入数值格式错误");
                    this.textBoxItemEndFrame.TextBox.Text = "0";
                }
            }
            PlayController.SetEndFrame(endFrame);
            this.m_AnimationTimePanel.AnimationTimeShaft.MarkRegion(beginFrame, endFrame);

        }
        /// <summary>
        /// 添加脚本动作
        /// </summary>
        private void AddScriptAction( KScript script )
        {
            // Adds the script to the selected group's element, inside the action group the time
            // panel currently shows, and does nothing without a selection.
            AnimationTimeShaftControlLib.Elements.SequenceGroupElement _SequenceGroupElement
                 = this.GetSelectedSequenceGroupElement();
              if (_SequenceGroupElement != null)
              {
                  ElementTag _ElementTag = (ElementTag)_SequenceGroupElement.Data;
                  ActionController.Instance.AddActionScript(_ElementTag.elementID, script , this.m_AnimationTimePanel.ActionGroupGuid);
              }
        }
        /// <summary>
        /// 跟随
        /// </summary>
        private void buttonItem_Follow_Click(object sender, EventArgs e)
        {
            // On OK the follow script under the startup path's Scripts\action folder gets the
            // chosen element id and keep distance as double values. It is then added to the
            // selected group.
            FollowForm FollowForm = new FollowForm();
            if (FollowForm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                string strPath = EditorLayer.m_StartupPath + "\\Scripts\\action\\MovieActionFollow.lua";
                KScript FollowScript = new KScript();
                FollowScript.AttchLuaFile(strPath);
                FollowScript["nFollowObj"] = (double)FollowForm.SelectElenemtId;
                FollowScript["nKeepDis"] = (double)FollowForm.KeepDistance;
                AddScriptAction(FollowScript);
            }
        }
        /// <summary>
        /// 自定义脚本动作
        /// </summary>
        private void buttonItemCustom_Click(object sender, EventArgs e)
        {
            // The file picker is limited to .lua files and starts in Scripts\action. The chosen
            // file is attached as a script action for the selected group.
            string strScriptFilter = "Script (*.lua)|*.lua";
            string strInitDir = EditorLayer.m_StartupPath + "\\Scripts\\action";
            FileSelectEditor FileSelect = new FileSelectEditor(strScriptFilter , strInitDir);
            if (FileSelect.ShowDialog())
            {
                string strFileName = FileSelect.FileName;
                KScript Script = new KScript();
                Script.AttchLuaFile(strFileName);
                this.AddScriptAction(Script);
            }
        }
        private void AinmationControl_SizeChanged(object sender, EventArgs e)
        {
            // The curve panel takes half the height left after the action-group bar. For example,
            // a height of 600 and a bar of 40 give 280.
            this.panel_Curve.Height = (this.Height - bar_AniGroup.Height)/2;
            
        }

     
        /// <summary>
        /// The hierarchy window is created and shown when missing or disposed. Otherwise the button
        /// toggles it between Normal and Minimized. A Maximized window matches no case and is left
        /// unchanged.
        /// </summary>
        private void buttonItem_ShowElementhierarchy_Click(object sender, EventArgs e)
        {
            // 挂接大纲
            if (m_ElementHierarchyPanel == null)
            {
                m_ElementHierarchyPanel = new MovieEditor.ObjectPack.ElementHierarchyPanel();
                m_ElementHierarchyPanel.Show(this);
            }
            else
            {
                if (m_ElementHierarchyPanel.IsDisposed)
                {
                    m_ElementHierarchyPanel = new MovieEditor.ObjectPack.ElementHierarchyPanel();
                    m_ElementHierarchyPanel.Show(this);
                }
                else
                {
                    switch (m_ElementHierarchyPanel.WindowState)
                    {
                        case FormWindowState.Normal:
                            {
                                m_ElementHierarchyPanel.WindowState = FormWindowState.Minimized;
                                break;
                            }
                        case FormWindowState.Minimized:
                            {
                                m_ElementHierarchyPanel.WindowState = FormWindowState.Normal;
                                break;
                            }
                    }
                }
            }
        }

        private void buttonItem_BackToRoot_Click(object sender, EventArgs e)
        {
            // uint.MaxValue with Guid.Empty is the value pair this code uses for the root level.
            m_AnimationTimePanel.AttachElementGroup(uint.MaxValue, Guid.Empty);
        }

        private void buttonItem_BackToParent_Click(object sender, EventArgs e)
        {
            // Does nothing at the root or when the current group's element is not found. With a
            // parent, it attaches to the parent using the Guid of the parent's first
            // EAT_ActionGroup action, or Guid.Empty if there is none. Without a parent it goes
            // back to the root.
            uint groupID = m_AnimationTimePanel.ElementGroupID;
            if (groupID != uint.MaxValue)
            {
                KElement element = PlotDataManager.Instance.GetElement(groupID);
                if (element != null)
                {
                    KElement parent = PlotDataManager.Instance.GetElement(element.ParentID);
                    if (parent != null)
                    {
                        Guid actionGroupGuid = Guid.Empty;
                        foreach (KAction action in parent.Actions)
                        {
                            if (action.Type == EnumActionType.EAT_ActionGroup)
                            {
                                actionGroupGuid = (Guid)action.Guid;
                                break;
                            }
                        }
                        m_AnimationTimePanel.AttachElementGroup(element.ParentID, actionGroupGuid);
                    }
                    else
                    {
                        m_AnimationTimePanel.AttachElementGroup(uint.MaxValue, Guid.Empty);
                    }
                }
            }
        }
        /// <summary>
        /// 下一个关键点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnGotoNextKeyFrame(object sender, EventArgs e)
        {
            // Ignored until the time panel exists.
            if (m_AnimationTimePanel == null)
            {
                return;
            }
            m_AnimationTimePanel.GotoNextKeyFrame();
        }
        /// <summary>
        /// 上一个关键点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnGotoPreviousKeyFrame(object sender, EventArgs e)
        {
            // Ignored until the time panel exists.
            if (m_AnimationTimePanel == null)
            {
                return;
            }
            m_AnimationTimePanel.GotoPreviousKeyFrame();
        }

        private void buttonItemDisplayKey_Click(object sender, EventArgs e)
        {
            if (m_AnimationTimePanel == null)
            {
                return;
            }

            // Toggles keyframe controls on the time shaft. The button's Checked state is the
            // inverse of their visibility, so a checked button means keys are hidden and the
            // tooltip offers to show them.
            this.m_AnimationTimePanel.AnimationTimeShaft.FrameControlerVisible =
                !this.m_AnimationTimePanel.AnimationTimeShaft.FrameControlerVisible;

            this.buttonItemDisplayKey.Checked = !this.m_AnimationTimePanel.AnimationTimeShaft.FrameControlerVisible;
            string strText = "隐藏 关键帧";
            if (this.buttonItemDisplayKey.Checked)
            {
                 strText = "显示 关键帧";
            }
            this.buttonItemDisplayKey.Tooltip = strText;
          
        }

        /// <summary>
        /// 显示 五官动画界面
        /// </summary>
        /// <param name="element">动画物体</param>
        /// <param name="action">五官动画动作, 如果为null表示添加新的五官动画</param>
        public void ShowFaceLiftForm(KElement element, KAction action)
        {
            // newForm is set only when the form is created or recreated after disposal. Unlike
            // ShowBoneAniForm, the data is always cleared and refilled here, even with a null
            // element, and Show runs only for a new form.
            bool newForm = false;
            if (null == m_FaceLiftForm)
            {
                m_FaceLiftForm = new FaceLiftForm();
                newForm = true;
            }
            else if (m_FaceLiftForm.IsDisposed)
            {
                m_FaceLiftForm = new FaceLiftForm();
                newForm = true;
            }

            m_FaceLiftForm.ClearData();
            m_FaceLiftForm.InitData(element, action);

            if (newForm)
                m_FaceLiftForm.Show(this);
        }

        /// <summary>
        /// 显示 Meta表情 界面
        /// </summary>
        /// <param name="element">动画物体</param>
        /// <param name="action">Meta表情动作, 如果为null表示添加新的Meta表情</param>
        public void ShowMetaFaceForm(KElement element, KAction action)
        {
            // Uses the same create-or-reuse pattern as ShowFaceLiftForm: clear and InitData every
            // time, and Show only when a new form was made.
            bool newForm = false;
            if (null == m_MetaFaceForm)
            {
                m_MetaFaceForm = new MetaFaceForm();
                newForm = true;
            }
            else if (m_MetaFaceForm.IsDisposed)
            {
                m_MetaFaceForm = new MetaFaceForm();
                newForm = true;
            }

            m_MetaFaceForm.ClearData();
            m_MetaFaceForm.InitData(element, action);

            if (newForm)
                m_MetaFaceForm.Show(this);
        }

        public void ShowMetaFacePoseForm(KElement element, KAction action)
        {
            // In a publish configuration the pose form is never opened.
            if (EditorConfig.Instance.IsPublish)
            {
                return;
            }

            bool newForm = false;
            if (null == m_MetaFacePoseForm)
            {
                m_MetaFacePoseForm = new MetaFacePoseAnimationForm();
                newForm = true;
            }
            else if (m_MetaFacePoseForm.IsDisposed)
            {
                m_MetaFacePoseForm = new MetaFacePoseAnimationForm();
                newForm = true;
            }

            m_MetaFacePoseForm.ClearData();
            m_MetaFacePoseForm.InitData(element, action);

            if (newForm)
                m_MetaFacePoseForm.Show(this);
        }
     

        /// <summary>
        /// Edits an action's visible materials in a modal, multi-select list. VisibleMtlID is a
        /// flat list of (part, material) pairs, and the single PartID/SubsetId pair is appended
        /// unless both are -1. The dialog works on the Clone() result, and the using block disposes
        /// it on every exit path.
        /// </summary>
        private void ShowMaterialListForm(KElement element, KAction action)
        {
            if (action == null)
            {
                return;
            }

            using (MaterialListForm dlg = new MaterialListForm(null))
            {
                int partId = (int)action[EnumPropertyType.EPT_Action_Material_PartID];
                int mtlId = (int)action[EnumPropertyType.EPT_Action_Material_SubsetId];
                SerializableList<int> initMtlId = ((SerializableList<int>)action[EnumPropertyType.EPT_Action_Material_VisibleMtlID]).Clone();
                if (-1 != partId || -1 != mtlId)
                {
                    initMtlId.Add(partId);
                    initMtlId.Add(mtlId);
                }
       
                dlg.ChechMaterialList = initMtlId;
                dlg.MultiSelect = true;
                dlg.SetControlsVisiable(true);
                dlg.InitData(element);
                if (dlg.ShowDialog(EditorLayer.MainFrm) != DialogResult.OK)
                {
                    return;
                }
                // Cancelling or a null Materials list leaves the action unchanged.
                List<KMaterial> newMtl = dlg.Materials;
                if (newMtl == null)
                {
                    return;
                }
                // Flattens the chosen materials into pairs. For example, (part 0, id 3) and (part
                // 1, id 2) become [0, 3, 1, 2].
                SerializableList<int> newVisibleMtlID = new SerializableList<int>();
                foreach (KMaterial mtl in newMtl)
                {
                    newVisibleMtlID.Add((int)mtl.PartID);
                    newVisibleMtlID.Add((int)mtl.ID);
                }
                // PartID and SubsetId are set to -1 and the whole selection moves into
                // VisibleMtlID, so the action now describes a list instead of a single material.
                PlotDataManager.Instance.ChangeActionValue(this, action.ID, EnumPropertyType.EPT_Action_Material_PartID, -1);
                PlotDataManager.Instance.ChangeActionValue(this, action.ID, EnumPropertyType.EPT_Action_Material_SubsetId, -1);
                PlotDataManager.Instance.ChangeActionValue(this, action.ID, EnumPropertyType.EPT_Action_Material_VisibleMtlID, newVisibleMtlID);
            }
            
        }

        /// <summary>
        /// Applies a texture straight to the element's movie object through CommandHelper and does
        /// not change the action's stored texture property. IndexOfDef is read as int and converted
        /// to uint for MTL_PARAM. The element is found from the action's ObjectID.
        /// </summary>
        void _SetMaterialTexture(KAction action, string texturePath)
        {
            uint identity = (uint)((int)action[EnumPropertyType.EPT_Action_Material_IndexOfDef]);
            int mtlId = (int)action[EnumPropertyType.EPT_Action_Material_SubsetId];
            int partIndex = (int)action[EnumPropertyType.EPT_Action_Material_PartID];

            MTL_PARAM mtlParam = new MTL_PARAM(identity, (uint)EnumMtlInsParamType.MPT_Texture, texturePath);
            KElement _Element = PlotDataManager.Instance.PlotData.GetElementByObjectId(action.ObjectID);
            // PartID -1 takes the call without a part index; any other value passes part and
            // subset.
            if (-1 == partIndex)
            {
                CommandHelper.SetMaterailParamValue(_Element.MovieObject.ID, (uint)mtlId, mtlParam);
            }
            else
            {
                CommandHelper.SetMaterialParamValue(_Element.MovieObject.ID, (uint)partIndex, (uint)mtlId, mtlParam);
            }
        }

        void _RestoreMaterialTexture(KAction action)
        {
            // Reapplies the texture path stored on the action, which undoes any preview.
            string texturePath = action[EnumPropertyType.EPT_Action_Material_Texture] as string;
            _SetMaterialTexture(action, texturePath);
        }

       

        public void AfterTextureChangeEvent(object sender, ResourceSelectChangeEventArgs e)
        {
            // This returns when either Tag or NewValue is null.
            if (e.Tag == null || e.NewValue == null)
            {
                return;
            }
            // e.NewValue is read as KResourceInfo and e.Tag as the action, and the chosen path is
            // applied only as a preview.
            KResourceInfo resourceInfo = e.NewValue as KResourceInfo;
            KAction action = e.Tag as KAction;

            _SetMaterialTexture(action, resourceInfo.Path); 
        }

        public void CloseTextureDialog(object sender, FormClosingEventArgs e)
        {
            // Every close restores the stored texture first, so previews are dropped when the
            // dialog is cancelled.
            TextureBrowser browser = sender as TextureBrowser;
            if (browser.Tag == null)
            {
                return;
            }
            KAction action = browser.Tag as KAction;
            _RestoreMaterialTexture(action);

            // Only an OK close with a selection commits the path. It is written both into the
            // action's indexer and through CommandHelper.SetActionProperty.
            if (DialogResult.OK == browser.DialogResult && browser.SelectResourceInfo != null)
            {
                action[EnumPropertyType.EPT_Action_Material_Texture] = browser.SelectResourceInfo.Path;
                CommandHelper.SetActionProperty(action.ID, EnumPropertyType.EPT_Action_Material_Texture, 0, browser.SelectResourceInfo.Path);
            }
        }

        /// <summary>
        /// 判断某个窗口状态是否已打开
        /// </summary>
        /// <returns></returns>
        public bool IsActiveForm(Form form)
        {
            // Only the face-lift and bone-animation forms are compared with the argument.
            // Separately, the method also returns true whenever the time panel is the current
            // focus form, whatever form was passed.
            if (null != m_FaceLiftForm)
            {
                if (form == m_FaceLiftForm)
                {
                    return true;
                }
            }
            if (null != m_BoneAniForm)
            {
                if (form == m_BoneAniForm)
                {
                    return true;
                }
            }
            if (m_AnimationTimePanel == EditorLayer.CurFocusFrm)
            {
                return true;
            }
            return false;
        }
        private void PlayerPopup_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// 自动跳转时间轴
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonItemAutoScroll_Click(object sender, EventArgs e)
        {
            if (m_AnimationTimePanel == null)
            {
                return;
            }
            // The button's Checked state mirrors the panel's flag after each toggle.
            m_AnimationTimePanel.AutoScrollTimeShaft = !m_AnimationTimePanel.AutoScrollTimeShaft;
            this.buttonItemAutoScroll.Checked = m_AnimationTimePanel.AutoScrollTimeShaft;
        }

        private void AddSimpleScript(string strScriptName)
        {
            // Builds the path from EditorLayer.StartupPath plus Scripts\action and the given file
            // name, then adds it to the selected group like other script actions.
            string strPath = EditorLayer.StartupPath + "\\Scripts\\action\\" + strScriptName;
            KScript Script = new KScript();
            Script.AttchLuaFile(strPath);
            AddScriptAction(Script);

        }

        private void buttonItem_find_Click(object sender, EventArgs e)
        {
            // Passes the search text to SetSequenceGroupVisible to filter the listed tracks.
            m_AnimationTimePanel.SetSequenceGroupVisible(textBoxItem_FindText.Text);
        }

        /// <summary>
        /// 清零搜索规则，恢复轨迹显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonItem_ClearFindText_Click(object sender, EventArgs e)
        {
            // Clears the text and makes every sequence group visible again.
            textBoxItem_FindText.Text = "";
            m_AnimationTimePanel.AllSequenceGroupVisible(true);
        }

        private void textBoxItem_FindText_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter applies the same filter as the find button.
            if (e.KeyCode == Keys.Enter)
            {
                m_AnimationTimePanel.SetSequenceGroupVisible(textBoxItem_FindText.Text);
            }

            // Escape shows all groups again but keeps the typed text.
            if (e.KeyCode == Keys.Escape)
            {
                m_AnimationTimePanel.AllSequenceGroupVisible(true);
            }

        }

        private void checkBoxItem_AutoSetFrameKey_Click(object sender, EventArgs e)
        {
            // Mirrors the checkbox into the global EnableAutoKey setting.
            EditorConfig.Instance.EnableAutoKey = checkBoxItem_AutoSetFrameKey.Checked;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Deferred work runs on each tick. A pending key request runs _OnSetKey once and then
            // the flag is cleared.
            if (m_bNeedSetKey)
            {
                _OnSetKey();
                m_bNeedSetKey = false;
            }

            // Each queued entry is a sequence-group ID. Entries with no group, no Data or no
            // element are skipped. Visibility comes from EPT_Object_Visable and freeze from
            // EPT_Object_Selectable, and both are pushed to the group's custom toggle buttons
            // named by strVisible and strFreeze.
            foreach (int element in m_listNeedUpdateSequenceGroup)
            {
                AnimationTimeShaftControlLib.Elements.SequenceGroupElement  sequenceGroup = m_AnimationTimePanel.AnimationTimeShaft.GetSequenceGroupElement(element);
                if (null == sequenceGroup)
                {
                    continue;
                }
                if (null == sequenceGroup.Data)
                {
                    continue;
                }
                ElementTag tag = (ElementTag)sequenceGroup.Data;
                KElement kelement = PlotDataManager.Instance.GetElement(tag.elementID);
                if (null == kelement)
                {
                    continue;
                }
                bool visible = (bool)CommandHelper.GetObjectProperty(kelement.MovieObject.ID, EnumPropertyType.EPT_Object_Visable,0);
                bool freeze = (bool)CommandHelper.GetObjectProperty(kelement.MovieObject.ID, EnumPropertyType.EPT_Object_Selectable, 0);
                this.sequenceManageControl1.UpdateSequenceGroupCustomToolButtonToggleState(element, strVisible, visible);
                this.sequenceManageControl1.UpdateSequenceGroupCustomToolButtonToggleState(element, strFreeze, freeze);
            }

            // The queue is emptied after the loop, including skipped IDs, so each ID is refreshed
            // at most once per queuing.
            m_listNeedUpdateSequenceGroup.Clear();
        }

        private void SaveAllFilePathToOutline(string strRcdbFile, string strEnvFile, string strActorEnvFile , string strActorSpotLightEnvFile)
        {
            // Each of the four files is stored in the plot as a path relative to WorkingDir,
            // always passing false, and a toast confirms the save.
            string strRelRcdbFile = FileHelper.GetRelativePath(EditorLayer.WorkingDir, strRcdbFile);
            PlotDataManager.Instance.ChangePlotValue(this, EnumPropertyType.EPT_Plot_RCidx, strRelRcdbFile, false);
            
            string strRelEnvFile = FileHelper.GetRelativePath(EditorLayer.WorkingDir, strEnvFile);
            PlotDataManager.Instance.ChangePlotValue(this, EnumPropertyType.EPT_Plot_EnvConfig, strRelEnvFile, false);
            
            string strRelActorEnvFile = FileHelper.GetRelativePath(EditorLayer.WorkingDir, strActorEnvFile);
            PlotDataManager.Instance.ChangePlotValue(this, EnumPropertyType.EPT_Plot_PlayerEnvConfig, strRelActorEnvFile, false);
            
            string strRelActorSpotLightEnvFile = FileHelper.GetRelativePath(EditorLayer.WorkingDir , strActorSpotLightEnvFile );
            PlotDataManager.Instance.ChangePlotValue(this, EnumPropertyType.EPT_Plot_PlayerSpotLightEnvConfig, strRelActorSpotLightEnvFile, false);

            

            DevComponents.DotNetBar.ToastNotification.Show(this, "已保存RC参数、环境参数、角色环境参数和角色环境聚光灯参数路径到大纲视图",
                        DevComponents.DotNetBar.eToastPosition.BottomCenter);
        }

        /// <summary>
        /// 画质文件的导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonItemDayNightParamExprot_Click(object sender, EventArgs e)
        {
            string strSrcFilePath = string.Empty;

            // The save dialog is used only to pick a folder: its file name is discarded and only
            // the directory is kept. The source environment.json and playerEnvironment.json are
            // read from that folder, and cancelling here ends the export.
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Title = "选择原始参数文件";
                saveFileDialog.Filter = "file (*.rcdb)|*.rcdb";

                if (saveFileDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                strSrcFilePath = Path.GetDirectoryName(saveFileDialog.FileName);
            }

            string strRcdbFilePath = string.Empty;
            // With custom export checked, a folder dialog opened at the source folder picks the
            // target, and cancelling ends the export. Otherwise the target is the source folder.
            if (textBoxItem_CustomExportDir.Checked)
            {
                using (FolderBrowserDialog folderDlg = new FolderBrowserDialog())
                {
                    folderDlg.SelectedPath = strSrcFilePath;
                    folderDlg.Description = "选择 .rcdb、environment.json、playerEnvironment.json 的保存目录";

                    if (folderDlg.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }

                    strRcdbFilePath = folderDlg.SelectedPath;
                }
            }
            else
            {
                strRcdbFilePath = strSrcFilePath;
            }

            
            string strPrefix = string.Empty;
            // The .rcdb file name comes from the current RC effect name.
            string strRcdbFileName = GARLATIXAttributeOperator.Instance.GetCurrentRCEffectName();

            string strSceneEnvSrcFile = strSrcFilePath + "\\" + strPrefix + "environment.json";
            string strActorEnvSrcFile = strSrcFilePath + "\\" + strPrefix + "playerEnvironment.json";

            string strTargetRcdbFile = strRcdbFilePath + "\\" + strPrefix + strRcdbFileName + ".rcdb";
            string strTargetSceneEnvFile = strRcdbFilePath + "\\" + strPrefix + "environment.json";
            string strTargetActorEnvFile = strRcdbFilePath + "\\" + strPrefix +  "playerEnvironment.json";
            string strTargetActorSpotLightEnvFile = strRcdbFilePath + "\\" + strPrefix + "focus_face_env_params.json";

            // Only the two environment JSON targets are checked for overwrite. The .rcdb and
            // spotlight files are written without asking.
            if (File.Exists(strTargetSceneEnvFile) || File.Exists(strTargetActorEnvFile))
            {
                if (MessageBox.Show(strPrefix + "Files already exist\n Do you want to cover it?" , "Warning", MessageBoxButtons.YesNo) != System.Windows.Forms.DialogResult.Yes)
                {
                    return;
                }
            }

            // The .rcdb is saved first, then the environment manager is refreshed before the scene
            // form writes the scene and actor environment files from their sources. The spotlight
            // parameters are saved with only a target path.
            GARLATIXAttributeOperator.Instance.SaveRcdbFile(strTargetRcdbFile);

            KEnvironmentManager.Instance.ReFreshData();
            EditorLayer.MainFrm.sceneform.SaveEnvironmentParam(strTargetSceneEnvFile, strSceneEnvSrcFile, false);
            EditorLayer.MainFrm.sceneform.SaveActorEnvironmentParam(strTargetActorEnvFile, strActorEnvSrcFile, false);

            EditorLayer.MainFrm.sceneform.SaveActorSpotLightEnvironmentParam(strTargetActorSpotLightEnvFile);

            // The four paths go into the outline only when the config option is enabled.
            if (EditorConfig.Instance.EnableAutoSaveDayNightParamPathToOutline)
            {
                SaveAllFilePathToOutline(strTargetRcdbFile, strTargetSceneEnvFile, strTargetActorEnvFile, strTargetActorSpotLightEnvFile);
            }
        }
    }
}
