/*
 * Keeps the animation time shaft and the curve data editor in step and turns edits made on the
 * time shaft into changes in the plot data. Scroll and scale changes on either view copy the
 * horizontal scroll range to the other view. Frame changes are mirrored both ways. Moving or
 * swapping sequence groups rewrites element order through PlotDataManager, and IDs of added or
 * removed groups are tracked in m_listNeedUpdateSequenceGroup. The rest handles the toolbar
 * filters, the play button state, Shift and Delete keys, and context-menu commands that add
 * actions to every selected group inside one history group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Controls;

using AnimationTimeShaftControlLib;
using AnimationTimeShaftControlLib.Elements;
using AnimationTimeShaftControlLib.Events;

using KeyEventArgs = System.Windows.Input.KeyEventArgs;
using UserControl = System.Windows.Forms.UserControl;
using DevComponents.DotNetBar;
using MovieEditor.DataLayer;
using MovieEditor.Controller;
using MovieEditor.History;

namespace MovieEditor
{
    public partial class AnimationControl : UserControl, MovieEditor.DataLayer.IView
    {
        #region Private Function

        /// <summary>
        /// Attaches the scale, scroll, reorder, exchange, add and remove handlers to the time
        /// shaft, and the scroll handler to the curve editor. An exception is reported in a message
        /// box rather than thrown, so a failure partway leaves the later handlers unattached.
        /// Because += does not check for duplicates, calling this twice makes every handler fire
        /// twice.
        /// </summary>
        private void BindControlEvent()
        {
            try
            {
                m_AnimationTimePanel.AnimationTimeShaft.CanvasScaleChanged += new EventHandler(animationTimeShaftControl_CanvasScaleChanged);
                m_AnimationTimePanel.AnimationTimeShaft.ScrollChanged += new EventHandler<ScrollChangedEventArgs>(animationTimeShaftControl_ScrollChanged);

                m_AnimationTimePanel.AnimationTimeShaft.SequenceGroupExchanged += new EventHandler<AnimationTimeShaftControlLib.Events.SequenceGroupElementCoupleEventArgs>(animationTimeShaftControl_SequenceGroupExchanged);
                m_AnimationTimePanel.AnimationTimeShaft.SequenceGroupMoved += new EventHandler<SequenceGroupElementEventArgs>(AnimationTimeShaft_SequenceGroupMoved);
                m_AnimationTimePanel.AnimationTimeShaft.AfterSequenceGroupRemoved += new EventHandler<SequenceGroupElementEventArgs>(AnimationTimeShaft_AfterSequenceGroupRemoved);
                m_AnimationTimePanel.AnimationTimeShaft.AfterSequenceGroupAdded += new EventHandler<SequenceGroupElementEventArgs>(AnimationTimeShaft_AfterSequenceGroupAdded);
                m_FrameKeyControl.CurveDataEdit.ScrollChanged += new EventHandler<ScrollChangedEventArgs>(curveDataEditControl_ScrollChanged);
            }
            catch (Exception ex)
            {
                MessageBox.Show("AinmationControl::BindControlEvent :" + ex.Message);
            }
        }

        /// <summary>
        /// Detaches only the canvas-scale handler and the two scroll handlers. Delegate removal
        /// matches on target and method, so these newly created delegates remove the ones added in
        /// BindControlEvent.
        /// </summary>
        private void UnbindControlEvent()
        {
            try
            {
                m_AnimationTimePanel.AnimationTimeShaft.CanvasScaleChanged -= new EventHandler(animationTimeShaftControl_CanvasScaleChanged);
                m_AnimationTimePanel.AnimationTimeShaft.ScrollChanged -= new EventHandler<ScrollChangedEventArgs>(animationTimeShaftControl_ScrollChanged);
                m_FrameKeyControl.CurveDataEdit.ScrollChanged -= new EventHandler<ScrollChangedEventArgs>(curveDataEditControl_ScrollChanged);
            }
            catch (Exception ex)
            {
                MessageBox.Show("AinmationControl::UnbindControlEvent :" + ex.Message);
            }
        }

        /// <summary>
        /// A zoom on the time shaft changes its visible frame span, so the same range is pushed to
        /// the curve editor to keep both views aligned.
        /// </summary>
        private void animationTimeShaftControl_CanvasScaleChanged(object sender, EventArgs e)
        {
            CoordinateCurveDataEditControl();
        }

        /// <summary>
        /// Copies the time shaft's current frame into the curve editor, passing false as the second
        /// argument. curveDataEditControl_AfterTimeShaftCursorMoved does the same in the opposite
        /// direction.
        /// </summary>
        private void animationTimeShaftControl_TimeShaftFrameChanged(object sender, EventArgs e)
        {
            try
            {
                int nFrame = m_AnimationTimePanel.AnimationTimeShaft.TimeShaftFrame;
                m_FrameKeyControl.CurveDataEdit.UpdateCurrentFrame(nFrame, false);
            }
            catch (Exception ex)
            {
                MessageBox.Show("AinmationControl::animationTimeShaftControl_TimeShaftFrameChanged :" + ex.Message);
            }
        }

        /// <summary>
        /// Mirror of animationTimeShaftControl_TimeShaftFrameChanged: moving the curve editor
        /// cursor moves the time shaft to the same frame.
        /// </summary>
        private void curveDataEditControl_AfterTimeShaftCursorMoved(object sender, EventArgs e)
        {
            try
            {
                int nFrame = m_FrameKeyControl.CurveDataEdit.TimeShaftCursorFrame;
                m_AnimationTimePanel.AnimationTimeShaft.UpdateCurrentFrame(nFrame, false);
            }
            catch (Exception ex)
            {
                MessageBox.Show("AinmationControl::curveDataEditControl_AfterTimeShaftCursorMoved :" + ex.Message);
            }
        }

        /// <summary>
        /// Scrolling the time shaft copies its scroll range to the curve editor.
        /// </summary>
        private void animationTimeShaftControl_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            CoordinateCurveDataEditControl();
        }

        /// <summary>
        /// Scrolling the curve editor copies its scroll range back to the time shaft, the reverse
        /// of animationTimeShaftControl_ScrollChanged.
        /// </summary>
        private void curveDataEditControl_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            CoordinateAnimationTimeShaftControl();
        }


        /// <summary>
        /// Drops the removed group's ID from the pending-update collection. A null element in the
        /// event args is ignored.
        /// </summary>
        private void AnimationTimeShaft_AfterSequenceGroupRemoved(object sender, SequenceGroupElementEventArgs e)
        {
            if (e.SequenceGroupElement == null)
                return;

            m_listNeedUpdateSequenceGroup.Remove(e.SequenceGroupElement.ID);
        }

        /// <summary>
        /// Records the new group's ID in the same collection that
        /// AnimationTimeShaft_AfterSequenceGroupRemoved removes from. A null element is ignored.
        /// </summary>
        private void AnimationTimeShaft_AfterSequenceGroupAdded(object sender, SequenceGroupElementEventArgs e)
        {
            if (e.SequenceGroupElement == null)
                return;

            m_listNeedUpdateSequenceGroup.Add(e.SequenceGroupElement.ID);
        }

        /// <summary>
        /// OrderNumber is 1-based, while the data layer's indices are 0-based. For example,
        /// swapping groups with OrderNumber 3 and 5 exchanges indices 2 and 4. Both the plot data
        /// and the element animation groups are swapped so that the two structures keep the same
        /// order.
        /// </summary>
        private void animationTimeShaftControl_SequenceGroupExchanged(object sender, AnimationTimeShaftControlLib.Events.SequenceGroupElementCoupleEventArgs e)
        {
            int nIndex1 = e.SequenceGroupElement1.OrderNumber - 1;
            int nIndex2 = e.SequenceGroupElement2.OrderNumber - 1;
            PlotDataManager.Instance.PlotData.ExchangeElement(nIndex1, nIndex2);
            PlotDataManager.Instance.ExchangeElemInElementAniGroup(nIndex1, nIndex2);
        }

        /// <summary>
        /// Rebuilds the element order from the time shaft's display order and applies it to the
        /// data layer. For example, groups with OrderNumber 2, 1 and 3 holding element IDs 10, 20
        /// and 30 produce the list [20, 10, 30]. Each group's Data is cast to ElementTag, so a
        /// group carrying any other Data type throws here.
        /// </summary>
        private void AnimationTimeShaft_SequenceGroupMoved(object sender, SequenceGroupElementEventArgs e)
        {
            List<uint> listReplaced = new List<uint>();

            List<SequenceGroupElement> listSequenceGroup = m_AnimationTimePanel.AnimationTimeShaft.GetAllSequenceGroupElement();

            // Sorting by OrderNumber ascending makes the ID list follow the on-screen order,
            // regardless of the order in which the list was returned.
            listSequenceGroup.Sort(delegate(SequenceGroupElement x, SequenceGroupElement y)
            {
                return x.OrderNumber.CompareTo(y.OrderNumber);
            });

            foreach (SequenceGroupElement ele in listSequenceGroup)
            {
                ElementTag tag = (ElementTag)ele.Data;
                listReplaced.Add(tag.elementID);
            }

            // UInt32.MaxValue marks that the panel is not inside an element group. Otherwise the
            // enclosing group's children are reordered as well, so the group agrees with the flat
            // element list.
            if (m_AnimationTimePanel.ElementGroupID != UInt32.MaxValue)
            {
                KElement group = PlotDataManager.Instance.GetElement(m_AnimationTimePanel.ElementGroupID);
                group.ReorderChild(listReplaced);
            }

            // The plot data and the element animation groups are reordered with the same list, so
            // they stay index-aligned.
            PlotDataManager.Instance.PlotData.ReorderElement(listReplaced);
            PlotDataManager.Instance.ReorderElementAniGroup(listReplaced);
        }

        /// <summary>
        /// Reads the time shaft's horizontal minimum, maximum and large change, and applies all
        /// three to the curve editor.
        /// </summary>
        private void CoordinateCurveDataEditControl()
        {
            try
            {
                double minimum;
                double maximum;
                int largeChange;

                m_AnimationTimePanel.AnimationTimeShaft.GetHorizontalScrollInfo(out minimum, out maximum, out largeChange);

                m_FrameKeyControl.CurveDataEdit.UpdateHorizontalScroll(minimum, maximum, largeChange);
            }
            catch (Exception ex)
            {
                MessageBox.Show("AinmationControl::CoordinateCurveDataEditControl :" + ex.Message);
            }
        }

        /// <summary>
        /// The reverse of CoordinateCurveDataEditControl: the curve editor's scroll range is
        /// applied to the time shaft.
        /// </summary>
        private void CoordinateAnimationTimeShaftControl()
        {
            try
            {
                double minimum;
                double maximum;
                int largeChange;

                m_FrameKeyControl.CurveDataEdit.GetHorizontalScrollInfo(out minimum, out maximum, out largeChange);
                m_AnimationTimePanel.AnimationTimeShaft.UpdateHorizontalScroll(minimum, maximum, largeChange);
            }
            catch (Exception ex)
            {
                MessageBox.Show("AinmationControl::CoordinateAnimationTimeShaftControl :" + ex.Message);
            }
        }

        #endregion

        #region Public Function
        // 数据层更新接口
        public void InitData()
        {
        }

        // 数据层更新接口
        public void ClearData()
        {
            // Each sub-view is cleared only if it has been created. The two forms are also skipped
            // once disposed, and the hierarchy panel is closed instead of cleared.
            if (m_BoneAniForm != null && !m_BoneAniForm.IsDisposed)
                m_BoneAniForm.ClearAllData();

            if (m_AnimationTimePanel != null)
                m_AnimationTimePanel.ClearData();

            if (m_FrameKeyControl != null)
                m_FrameKeyControl.ClearData();

            if (m_ElementHierarchyPanel != null)
                m_ElementHierarchyPanel.Close();

            if (m_FaceLiftForm != null && !m_FaceLiftForm.IsDisposed)
            {
                m_FaceLiftForm.ClearData();
            }
        }

        #endregion

        #region UI Event

        /// <summary>
        /// Hides the current panel and the frame-key toolbar container first, then shows the
        /// requested panel and remembers it in m_CurForm. If the requested panel is null, the
        /// method returns with everything hidden. The Director case shows nothing, so m_CurForm
        /// keeps pointing at the now-hidden panel.
        /// </summary>
        private void ShowPanel(EnumPanelType panelType)
        {
            if (m_CurForm != null)
                m_CurForm.Visible = false;
            
            itemContainerFrameKey.Visible = false;

            switch (panelType)
            {
                case EnumPanelType.Ainmation:
                    if (m_AnimationTimePanel == null)
                        return;

                    m_AnimationTimePanel.Visible = true;
                    m_CurForm = m_AnimationTimePanel;
                    break;
                case EnumPanelType.FrameKey:
                    if (m_FrameKeyControl == null)
                        return;

                    m_FrameKeyControl.Visible = true;
                    m_CurForm = m_FrameKeyControl;
                    itemContainerFrameKey.Visible = true;
                    break;
                case EnumPanelType.Director:
                    break;
            }
        }

        /// <summary>
        /// Switches the panel area to the animation time panel.
        /// </summary>
        private void buttonItemAni_Click(object sender, EventArgs e)
        {
            ShowPanel(EnumPanelType.Ainmation);
        }

        /// <summary>
        /// Calls ShowPanel with Director, which leaves the panel area empty.
        /// </summary>
        private void buttonItemDirector_Click(object sender, EventArgs e)
        {
            ShowPanel(EnumPanelType.Director);
        }

        /// <summary>
        /// Toggles the curve panel independently of whichever panel ShowPanel is showing.
        /// </summary>
        private void buttonItemCurve_Click(object sender, EventArgs e)
        {
            panel_Curve.Visible = !panel_Curve.Visible;
        }

        /// <summary>
        /// Makes the seven filter buttons act as a radio group. Index 0 to 6 checks All, Camera,
        /// Actor, NullObj, Dire, Selected or Light, and any other value unchecks them all.
        /// </summary>
        private void SetButtonChecked(int i)
        {
            buttonItemAll.Checked = (0 == i) ? true : false;
            buttonItemCamera.Checked = (1 == i) ? true : false;
            buttonItemActor.Checked = (2 == i) ? true : false;
            buttonItemNullObj.Checked = (3 == i) ? true : false;
            buttonItemDire.Checked = (4 == i) ? true : false;
            buttonItemSelected.Checked = (5 == i) ? true : false;
            buttonItemLight.Checked = (6 == i) ? true : false;
        }

        /// <summary>
        /// ObjectRoot shows all five tree nodes. Any other type shows only the node that matches
        /// it; for example, CameraNode leaves only m_cameraNode visible. A type that matches none
        /// of the five hides all of them, and null nodes are skipped.
        /// </summary>
        private void SetAdvTreeNodeVisable(EnumImageType eType)
        {
            if (eType == EnumImageType.ObjectRoot)
            {
                if (m_cameraNode != null)
                    m_cameraNode.Visible = true;

                if (m_actorNode != null)
                    m_actorNode.Visible = true;

                if (m_globalNode != null)
                    m_globalNode.Visible = true;

                if (m_trackNode != null)
                    m_trackNode.Visible = true;

                if (m_DirectNode != null)
                    m_DirectNode.Visible = true;
            }
            else
            {
                if (m_cameraNode != null)
                    m_cameraNode.Visible = (eType == EnumImageType.CameraNode);

                if (m_actorNode != null)
                    m_actorNode.Visible = (eType == EnumImageType.ActorNode);

                if (m_globalNode != null)
                    m_globalNode.Visible = (eType == EnumImageType.GlobalSfxNode);

                if (m_trackNode != null)
                    m_trackNode.Visible = (eType == EnumImageType.TrackNode);

                if (m_DirectNode != null)
                    m_DirectNode.Visible = (eType == EnumImageType.DirectNode);
            }
        }

        /// <summary>
        /// Shows every sequence group, checks the All button, restores all tree nodes and sets the
        /// header text.
        /// </summary>
        private void buttonItemAll_Click(object sender, EventArgs e)
        {
            if (m_AnimationTimePanel != null)
                m_AnimationTimePanel.AllSequenceGroupVisible(true);

            SetButtonChecked(0);
            SetAdvTreeNodeVisable(EnumImageType.ObjectRoot);
            sequenceManageControl1.HeaderName = "全部";
        }

        /// <summary>
        /// Each type filter below follows the same pattern: filter the time shaft by object type,
        /// check the button at its index, filter the tree, and set the header.
        /// </summary>
        private void buttonItemCamera_Click(object sender, EventArgs e)
        {
            if (m_AnimationTimePanel != null)
                m_AnimationTimePanel.SetSequenceGroupVisible(EnumObjectType.MOT_CAMERA);

            SetButtonChecked(1);
            SetAdvTreeNodeVisable(EnumImageType.CameraNode);
            sequenceManageControl1.HeaderName = "摄像机";
        }

        private void buttonItemActor_Click(object sender, EventArgs e)
        {
            if (m_AnimationTimePanel != null)
                m_AnimationTimePanel.SetSequenceGroupVisible(EnumObjectType.MOT_ACTOR);

            SetButtonChecked(2);
            SetAdvTreeNodeVisable(EnumImageType.ActorNode);
            sequenceManageControl1.HeaderName = "演员";
        }

        /// <summary>
        /// The NullObj button filters on MOT_GLOBAL and the GlobalSfxNode tree node.
        /// </summary>
        private void buttonItemNullObj_Click(object sender, EventArgs e)
        {
            if (m_AnimationTimePanel != null)
                m_AnimationTimePanel.SetSequenceGroupVisible(EnumObjectType.MOT_GLOBAL);

            SetButtonChecked(3);
            SetAdvTreeNodeVisable(EnumImageType.GlobalSfxNode);
            sequenceManageControl1.HeaderName = "全局特效";
        }

        /// <summary>
        /// This filter and the Selected and Light filters do not call SetAdvTreeNodeVisable, so the
        /// tree keeps whatever node filter was last applied.
        /// </summary>
        private void buttonItemDire_Click(object sender, EventArgs e)
        {
            if (m_AnimationTimePanel != null)
                m_AnimationTimePanel.SetSequenceGroupVisible(EnumObjectType.MOT_DIRECTOR);

            SetButtonChecked(4);
            sequenceManageControl1.HeaderName = "导演";
        }

        /// <summary>
        /// Shows only the currently selected sequence groups.
        /// </summary>
        private void buttonItemSelected_Click(object sender, EventArgs e)
        {
            if (m_AnimationTimePanel != null)
                m_AnimationTimePanel.SelectedSequenceGroupVisible(true);

            SetButtonChecked(5);

            sequenceManageControl1.HeaderName = "当前选中";
        }

        /// <summary>
        /// Shows groups of any of the four light types at once, through the multi-type overload
        /// SetSequenceGroupsVisible.
        /// </summary>
        private void buttonItemLight_Click(object sender, EventArgs e)
        {
            if (m_AnimationTimePanel != null)
            {
                EnumObjectType[] type = new EnumObjectType[] {EnumObjectType.MOT_POINTLIGHT,EnumObjectType.MOT_DIRECTIONALLIGHT,EnumObjectType.MOT_SPOTLIGHT,EnumObjectType.MOT_RECTLIGHT};
                m_AnimationTimePanel.SetSequenceGroupsVisible(type);
            }

            SetButtonChecked(6);
            sequenceManageControl1.HeaderName = "灯光";
        }

        /// <summary>
        /// A single button both plays and pauses; SetEditorState updates its icon and tooltip to
        /// match.
        /// </summary>
        private void buttonItemPlay_Click(object sender, EventArgs e)
        {
            PlayController.PlayPause();
        }

        /// <summary>
        /// While recording, the button shows the play image (index 2) and is disabled. While
        /// playing, it shows image 3 with a pause tooltip. Any other state shows the enabled play
        /// image.
        /// </summary>
        public void SetEditorState(EnumMovieEditorState EditorState)
        {
            if (EditorState == EnumMovieEditorState.MES_REC)
            {
                this.buttonItemPlay.ImageIndex = 2;
                this.buttonItemPlay.Tooltip = "播放";
                this.buttonItemPlay.Enabled = false;
            }
            else if (EditorState == EnumMovieEditorState.MES_PLAY)
            {
                this.buttonItemPlay.ImageIndex = 3;
                this.buttonItemPlay.Tooltip = "暂停";
                this.buttonItemPlay.Enabled = true;
            }
            else
            {
                this.buttonItemPlay.ImageIndex = 2;
                this.buttonItemPlay.Tooltip = "播放";
                this.buttonItemPlay.Enabled = true;
            }

        }

        /// <summary>
        /// Enables or disables the editing panels, the curve toggle, the navigation buttons, and
        /// the range-play and speed/frame inputs together.
        /// </summary>
        private void EnableButton(bool bEnable)
        {
            this.panel_Curve.Enabled = bEnable;
            this.panelEx_Sequence.Enabled = bEnable;
            this.splitContainer1.Panel1.Enabled = bEnable;
            this.buttonItemCurve.Enabled = bEnable;
            this.buttonItem_BackToRoot.Enabled = bEnable;
            this.buttonItem_ShowElementhierarchy.Enabled = bEnable;
            this.buttonItemDisplayKey.Enabled = bEnable;
            this.checkBoxItemRangePlay.Enabled = bEnable;
            this.textBoxItemPlaySpeed.Enabled = bEnable;
            this.textBoxItemStartFrame.Enabled = bEnable;
            this.textBoxItemEndFrame.Enabled = bEnable;
        }

        #endregion

        #region Operation

        /// <summary>
        /// Hooks the sequence manage control's node-click, key, add-keyframe and custom-tool-button
        /// events.
        /// </summary>
        private void BindEvent()
        {
            sequenceManageControl1.OnAddNode += new EventHandler<SequenceGroupElementEventArgs>(SequenceManageControl_OnAddNode);
            sequenceManageControl1.OnEditorKeyDown += new EventHandler<KeyEventArgs>(SequenceManageControl1_OnEditorKeyDown);
            sequenceManageControl1.OnEditorKeyUp += new EventHandler<KeyEventArgs>(SequenceManageControl_OnEditorKeyUp);
            sequenceManageControl1.OnAddKeyFrame += new EventHandler<AnimationTimeShaftControlLib.Events.BaseElementEventArgs>(OnSetKey);
            sequenceManageControl1.OnSequenceGroupCustomToolButtonClick += SequenceManageControl1_OnSequenceGroupCustomToolButtonClick;
        }

        /// <summary>
        /// The sender carries the button's tag string, and the event Data must be an ElementTag.
        /// The freeze button toggles EPT_Object_Selectable and the visible button toggles
        /// EPT_Object_Visable. In both cases the current bool is read and its negation is written
        /// back through ChangeObjectValue with this control as the source. Any other tag changes
        /// nothing.
        /// </summary>
        private void SequenceManageControl1_OnSequenceGroupCustomToolButtonClick(object sender, SequenceGroupElementEventArgs e)
        {
            string sTag = sender as string;
            ElementTag tag = (ElementTag)e.SequenceGroupElement.Data;
            KElement ele = PlotDataManager.Instance.GetElement(tag.elementID);

            if (sTag == strFreeze)
            {
                bool bFreeze = (bool)PlotDataManager.Instance.GetObjectValue(ele.MovieObject, EnumPropertyType.EPT_Object_Selectable);
                PlotDataManager.Instance.ChangeObjectValue(this, ele.MovieObject.ID, EnumPropertyType.EPT_Object_Selectable, !bFreeze, false, true);
            }
            else if (sTag == strVisible)
            {
                bool bVisible = (bool)PlotDataManager.Instance.GetObjectValue(ele.MovieObject, EnumPropertyType.EPT_Object_Visable);
                PlotDataManager.Instance.ChangeObjectValue(this, ele.MovieObject.ID, EnumPropertyType.EPT_Object_Visable, !bVisible, false, true);
            }
        }

        /// <summary>
        /// Returns null when the animation panel has not been created, so callers must check the
        /// result.
        /// </summary>
        private SequenceGroupElement GetSelectedSequenceGroupElement()
        {
            if (m_AnimationTimePanel == null)
                return null;

            return m_AnimationTimePanel.AnimationTimeShaft.GetSelectedSequenceGroupElement();
        }

        /// <summary>
        /// Returns -1 when the animation panel has not been created; otherwise it forwards the
        /// action type as an int.
        /// </summary>
        private int AddSequenceElement(int nSequenceGroupElement, EnumActionType actionType)
        {
            if (m_AnimationTimePanel == null)
                return -1;

            return m_AnimationTimePanel.AddSequenceElement(nSequenceGroupElement, (int)actionType);
        }

        /// <summary>
        /// Holding Left Shift turns on multi-add mode, which SequenceManageControl_OnAddNode reads.
        /// Right Shift has no effect.
        /// </summary>
        private void SequenceManageControl1_OnEditorKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.LeftShift)
            {
                m_bMultiAdd = true;
            }
        }

        /// <summary>
        /// Releasing Left Shift ends multi-add mode. Delete is handled on key-up, not key-down.
        /// </summary>
        private void SequenceManageControl_OnEditorKeyUp(object sender, KeyEventArgs e)
        {
            if (m_bMultiAdd && e.Key == System.Windows.Input.Key.LeftShift)
            {
                m_bMultiAdd = false;
            }
            if (e.Key == Key.Delete)
            {
                // delete node
                SequenceGroupElement sq = GetSelectedSequenceGroupElement();
                if (sq != null)
                {
                    ElementTag tag = (ElementTag)(sq.Data);
                    // Director and camera elements are exempt from deletion by key.
                    if (tag.objectType == EnumObjectType.MOT_DIRECTOR || tag.objectType == EnumObjectType.MOT_CAMERA)
                    {
                        return;
                    }
                    // Removal goes through PlotDataManager rather than the time shaft, passing
                    // null and true.
                    PlotDataManager.Instance.RemoveElement(tag.elementID, null, true);
                }
            }
        }

        /// <summary>
        /// In multi-add mode, the clicked group is selected together with the already-selected
        /// groups that share its object type. Groups of other types are dropped from the selection.
        /// Without Shift held, only the clicked group is selected. In both cases the context menu
        /// for the clicked group's type is then shown.
        /// </summary>
        void SequenceManageControl_OnAddNode(object sender, SequenceGroupElementEventArgs e)
        {
            SequenceGroupElement element = e.SequenceGroupElement;
            if (m_AnimationTimePanel == null)
                return;

            ElementTag tag = (ElementTag)element.Data;

            if (m_bMultiAdd)
            {
                List<int> sqlist = new List<int>();
                sqlist.Add(element.ID);
                List<SequenceGroupElement> tmpList = m_AnimationTimePanel.AnimationTimeShaft.GetSelectedSequenceGroupElementGroup();
                foreach (SequenceGroupElement sq in tmpList)
                {
                    ElementTag t1 = (ElementTag)sq.Data;
                    if (t1.objectType == tag.objectType)
                    {
                        sqlist.Add(sq.ID);
                    }
                }
                m_AnimationTimePanel.AnimationTimeShaft.SelectSequenceGroupElement(sqlist);
            }
            else
            {
                m_AnimationTimePanel.AnimationTimeShaft.SelectSequenceGroupElement(element.ID);
            }
            ShowContextMenu(tag.objectType);
        }

        /// <summary>
        /// Takes the first selected node and sets a frame key on it. If nothing is selected, a
        /// toast asks the user to pick a node. SetFrameKey runs through Invoke, so it executes on
        /// this control's UI thread, and the caller waits until it finishes.
        /// </summary>
        void _OnSetKey()
        {
            if (m_AnimationTimePanel == null)
                return;

            List<NodeElement> nElements = m_AnimationTimePanel.AnimationTimeShaft.GetSelectedNodeElementGroup();
            if (nElements.Count < 1) {
                ToastNotification.Show(EditorLayer.MainFrm, "Please select node to set the keyframe!", eToastPosition.BottomCenter);
                return;
            }
            NodeElement nodeElement = nElements[0];

            if (nodeElement == null)
                return;

            this.Invoke((EventHandler)delegate
            {
                m_AnimationTimePanel.SetFrameKey(nodeElement);
            });
        }

        /// <summary>
        /// Only sequence-group elements are handled. The group is selected first, because _OnSetKey
        /// works from the current node selection.
        /// </summary>
        void OnSetKey(object sender, AnimationTimeShaftControlLib.Events.BaseElementEventArgs e)
        {
            if (!(e.CurrentElement is AnimationTimeShaftControlLib.Elements.SequenceGroupElement))
            {
                return;
            }

            AnimationTimeShaftControlLib.Elements.SequenceGroupElement element = e.CurrentElement as AnimationTimeShaftControlLib.Elements.SequenceGroupElement;
            if (m_AnimationTimePanel == null)
                return;
            m_AnimationTimePanel.AnimationTimeShaft.SelectSequenceGroupElement(element.ID);
            _OnSetKey();
        }

        /// <summary>
        /// Maps each object type to its popup menu and opens it at the current mouse position in
        /// screen coordinates. Types without a mapping show no menu.
        /// </summary>
        void ShowContextMenu(EnumObjectType objType)
        {
            ButtonItem item = null;

            switch (objType)
            {
                case EnumObjectType.MOT_CAMERA:
                    item = CameraPopup;
                    break;
                case EnumObjectType.MOT_ACTOR:
                    item = ActorPopup;
                    break;
                case EnumObjectType.MOT_GLOBAL:
                    item = GlobalObjectPopup;
                    break;
                case EnumObjectType.MOT_DIRECTOR:
                    item = DirectorPopup;
                    break;
                case EnumObjectType.MOT_PLAYER:
                    item = PlayerPopup;
                    break;
                case EnumObjectType.MOT_GROUP:
                    item = GroupPopup;
                    break;
                case EnumObjectType.MOT_POINTLIGHT:
                    item = PointLightPopup;
                    break;
                case EnumObjectType.MOT_DIRECTIONALLIGHT:
                    item = DirectionalLightPopup;
                    break;
                case EnumObjectType.MOT_SPOTLIGHT:
                    item = SpotLightPopup;
                    break;
                case EnumObjectType.MOT_RECTLIGHT:
                    item = RectLightPopup;
                    break;
                case EnumObjectType.MOT_MATERIAL:
                    item = MaterialPopup;
                    break;
                case EnumObjectType.MOT_DECAL:
                    item = DecalPopup;
                    break;
                case EnumObjectType.MOT_SCENENODE:
                    item = SceneNodePopup;
                    break;
                default:
                    break;
            }
            if (item != null)
                item.PopupMenu(System.Windows.Forms.Control.MousePosition);
        }

        /// <summary>
        /// The command parameter is a comma-separated string. The first field names an
        /// EnumActionType; for EAT_SplitAnimation, the second field names an ANI_SPLIT_TYPE, which
        /// is stored in m_splitType. Enum.Parse throws on a name that is not in the enum. An empty
        /// parameter does nothing.
        /// </summary>
        private void PopupCommand_Executed(object sender, EventArgs e)
        {
            DevComponents.DotNetBar.ICommandSource src = sender as DevComponents.DotNetBar.ICommandSource;

            if (src.CommandParameter is string)
            {
                if (string.IsNullOrEmpty(src.CommandParameter.ToString()))
                {
                    return;
                }

                EnumActionType actionType = (EnumActionType)Enum.Parse(typeof(EnumActionType), src.CommandParameter.ToString().Split(',')[0]);
                if (actionType == EnumActionType.EAT_SplitAnimation)
                {
                    m_splitType = (ANI_SPLIT_TYPE)Enum.Parse(typeof(ANI_SPLIT_TYPE), src.CommandParameter.ToString().Split(',')[1]);
                }

                // All additions happen inside one history group, so a single undo reverts the
                // action on every selected group. Each action is placed at the current
                // PlotDataManager.Instance.TimeShaft frame.
                KHistoryManager.Instance.BeginGroup("批量添加Action");
                List<SequenceGroupElement> tmpList = this.m_AnimationTimePanel.AnimationTimeShaft.GetSelectedSequenceGroupElementGroup();
                foreach (SequenceGroupElement seqEle in tmpList)
                {
                    AddActionToElement(seqEle, actionType, PlotDataManager.Instance.TimeShaft);
                }
                KHistoryManager.Instance.EndGroup();
            }
        }

        /// <summary>
        /// Passes the command's string parameter unchanged to AddSimpleScript; non-string
        /// parameters are ignored.
        /// </summary>
        private void SimpleScriptCommand_Executed(object sender, EventArgs e)
        {
            DevComponents.DotNetBar.ICommandSource src = sender as DevComponents.DotNetBar.ICommandSource;

            if (src.CommandParameter is string)
            {
                AddSimpleScript(src.CommandParameter.ToString());
            }
        }

        /// <summary>
        /// A null value list from _GetActionValues means the action cannot be applied to this
        /// group, so nothing is added. Otherwise the action is added with its extra values and
        /// tagged with the animation panel's current ActionGroupGuid.
        /// </summary>
        void AddActionToElement(SequenceGroupElement sequenceGroupElement, EnumActionType actionType, int nFrame)
        {
            List<KValue> valueList = _GetActionValues(sequenceGroupElement, actionType, nFrame);

            if (valueList == null)
                return;

            List<object> additionValueList = _GetActionAdditionValues(sequenceGroupElement, actionType, nFrame);

            Guid actionGroupGuid = this.m_AnimationTimePanel.ActionGroupGuid;
            _AddActionToElement(sequenceGroupElement, actionType, valueList, additionValueList, actionGroupGuid);
        }
        #endregion
    }
}
