/*
 * Tool panel form that lists the plot's data-track elements in a tree, remembers which one is
 * selected, and edits that track's points and shape parameters. It registers with PlotDataManager
 * as an IView, and UpdateView keeps the tree, the per-track visibility map and the point panel in
 * step with changes made elsewhere. New tracks and points go through placement mode: buttons set
 * NeedCreateElement and m_TrackType and put a point mesh in hand, and CreateTrackRealize applies
 * the result. Parameter controls write to the selected track, GetParams loads them back, and
 * tracks can also be built from recorded actions.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MovieEditor.DataLayer;
using MovieEditor.TimeLine;
using MovieEditor.History;
using DevComponents.DotNetBar;

namespace MovieEditor
{
    public partial class CreateTrack : System.Windows.Forms.Form, IView
    {
        /// <summary>
        /// Static accessor that builds no form itself; it returns whatever ToolPanel.GetCreateTrack
        /// yields.
        /// </summary>
        public static CreateTrack Instance
        {
            get
            {
                return ToolPanel.GetCreateTrack;
            }
        }
        /// <summary>
        /// When true, the next object selection or edit-state change while the panel is active
        /// turns track edit mode back on and clears this flag.
        /// </summary>
        private bool m_bPickObjMode;//取得物体模式

        /// <summary>
        /// Element ID of the last camera, object or global element selected while the panel was
        /// active; uint.MaxValue means none, and closing the form or ClearData resets it.
        /// </summary>
        private uint m_ObjectElementId = uint.MaxValue;
        /// <summary>
        /// Element ID, not movie-object ID, of the track being edited; uint.MaxValue means no
        /// track, and most handlers check for it before touching the track. Calls into
        /// CommandHelper and the engine use the element's MovieObject.ID instead.
        /// </summary>
        private uint m_TrackElementId = uint.MaxValue;
        /// <summary>
        /// Changed only through SetActivated; while false, selection events are ignored and
        /// edit-state changes skip the pick-mode reset.
        /// </summary>
        private bool m_bActived = false;//编辑路径变成有效？
        /// <summary>
        /// Holds the end-radius ratio of the selected track: GetParams reads it from the track and
        /// slider_EndRadius_ValueChanged computes it. RefreshParams writes this field rather than
        /// reading the slider.
        /// </summary>
        private float fvalue;
        /// <summary>
        /// Set while GetParams fills the controls from the selected track, so the whole-number
        /// start-angle and end-radius sliders are not written back to the track.
        /// </summary>
        private bool m_bGettingParams;
        /// <summary>
        /// Static, so shared by every instance: the placement buttons set it to the type being
        /// created, GetParams reads it from the selected track, ShowControls chooses the visible
        /// controls by it and RefreshParams writes it onto the track object.
        /// </summary>
        public static EnumDataTrackType m_TrackType = EnumDataTrackType.EDTT_BASE;
        
        /// <summary>
        /// Point panel to which track selection and value events are forwarded, only while it
        /// exists and is not disposed.
        /// </summary>
        private TrackPointEditPanel m_TrackPointEditPanel;
        //存储可见track
        Dictionary<uint, bool> m_TrackVisibleDict = new Dictionary<uint, bool>();
        /// <summary>
        /// 组合控件面板
        /// </summary>
        public CreateTrack()
        {
            // Controls must exist before the assignments below; registering as a view means
            // UpdateView receives plot events from here on.
            InitializeComponent();
            PlotDataManager.Instance.AddView(this);
            // When a value actually changes, setting Checked raises the radio buttons'
            // CheckedChanged handlers, which write the interpolation option back.
            this.radioButton_SegMent.Checked = KTrackEditorOption.Instance.NewInterpolationType == EnumInterpolationType.EIP_SegMent;
            this.radioButton_Bezier.Checked = KTrackEditorOption.Instance.NewInterpolationType == EnumInterpolationType.EIP_Bezier;
            // Head mode maps to a checked box and any other mode to unchecked; a change here
            // reaches the editor through checkBox_InsertHead_CheckedChanged.
            this.checkBox_InsertHead.Checked = KTrackEditorOption.Instance.TrackAddMode == enumAddTrackMode.EATM_HEAD;
            // Populates the tree from every element already in the plot; the last track added ends
            // up as the selected node.
            FillTrackList();
        }

        /// <summary>
        /// Switches editing on or off from outside; the flag gates selection handling and the same
        /// value goes to the editor's track edit mode.
        /// </summary>
        public void SetActivated(bool bActived)
        {
            m_bActived = bActived;
            CommandHelper.EnableTrackEditMode(bActived);
        }

        #region IView 成员

        /// <summary>
        /// Dispatches plot events by EventId to the matching handler; any other event ID is
        /// ignored.
        /// </summary>
        public void UpdateView(object pSender, PlotEventArg e)
        {
            // Events whose sender is this panel are skipped; every ChangeObjectValue call in this
            // class passes this as sender.
            if (pSender != this)
            {
                switch (e.EventId)
                {
                    case ViewEventId.ObjectAdded:
                        OnObjectAdded(e);
                        break;
                    case ViewEventId.ObjectRemoved:
                        OnObjectRemoved(e);
                        break;
                    case ViewEventId.ElementsSelected:
                        OnElementSelected(e);
                        break;
                    case ViewEventId.EditStateChanged:
                        OnEditStateChanged(e);
                        break;
                    // 改变某object属性
                    case ViewEventId.ValueChanged:
                        OnValueChange(e);
                        break;

                }
            }
        }

        #endregion

        /// <summary>
        /// Only data-track elements reach the tree; other added objects are ignored.
        /// </summary>
        private void OnObjectAdded(PlotEventArg e)
        {
            if (e.Param1 is KElement)
            {
                KElement element = e.Param1 as KElement;
                if (element.MovieObject.Type == EnumObjectType.MOT_DATATRACK)
                {
                    AddTrackToTreeView(element);
                }
            }
        }

        /// <summary>
        /// buttonItemDelete_Click does not remove the node itself, so the list loses a deleted
        /// track only through this handler.
        /// </summary>
        private void OnObjectRemoved(PlotEventArg e)
        {
            if (e.Param1 is KElement)
            {
                KElement element = e.Param1 as KElement;
                if (element.MovieObject.Type == EnumObjectType.MOT_DATATRACK)//轨道删除
                {
                    RemoveTrackFromTreeView(element);
                }
            }
        }

        /// <summary>
        /// Reacts to a selection made elsewhere using only the first selected element ID; an empty
        /// selection or an unknown ID changes nothing.
        /// </summary>
        private void OnElementSelected(PlotEventArg e)
        {
            if (!m_bActived)
            {
                return;
            }
            if (e.Param1 is ElementsSelectedParam)
            {
                ElementsSelectedParam param = e.Param1 as ElementsSelectedParam;
                if (param.listSelectElements.Count < 1)
                {
                    return;
                }
                uint id = param.listSelectElements[0];
                KElement element = PlotDataManager.Instance.GetElement(id);
                if (element == null)
                {
                    return;
                }
                EnumObjectType objectType = element.MovieObject.Type;
                switch (objectType)
                {
                    // 如果选择物体
                    case EnumObjectType.MOT_CAMERA:
                    case EnumObjectType.MOT_OBJECT:
                    case EnumObjectType.MOT_GLOBAL:
                        {
                            // Remembers the picked object; if a pick was pending, track edit mode
                            // is restored and the pick mode ends.
                            m_ObjectElementId = element.ID;
                            // 取得物体模式
                            if (m_bPickObjMode)
                            {
                                CommandHelper.EnableTrackEditMode(true);
                                m_bPickObjMode = false;
                            }
                        }

                        break;
                    case EnumObjectType.MOT_DATATRACK:
                        {
                            // Tree nodes are named after MovieObject.Name, so this finds the
                            // selected track's node and makes the tree follow the scene selection.
                            DevComponents.AdvTree.Node treeNode = advTree1.FindNodeByName(element.MovieObject.Name);
                            if (treeNode != null)
                            {
                                this.advTree1.SelectedNode = treeNode;
                            }
                            if (this.m_TrackPointEditPanel != null
                                && !this.m_TrackPointEditPanel.IsDisposed)
                            {
                                m_TrackPointEditPanel.OnElementSelected(e.Param1);
                            }
                        }
                        break;

                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// The pick-mode reset runs on any edit-state change while active, even when Param1 is not
        /// a state value.
        /// </summary>
        private void OnEditStateChanged(PlotEventArg e)
        {
            if (m_bActived)
            {
                if (m_bPickObjMode)
                {
                    CommandHelper.EnableTrackEditMode(true);
                    m_bPickObjMode = false;
                }
            }
            if (e.Param1 is EnumMovieEditorState)
            {
                EnumMovieEditorState newState = (EnumMovieEditorState)e.Param1;
                // The init state leaves track visibility as it is.
                if (newState == EnumMovieEditorState.MES_INIT)
                {
                    return;
                }
                // Playing and recording hide every listed track without touching
                // m_TrackVisibleDict, so the visibility chosen in the panel survives.
                if (newState == EnumMovieEditorState.MES_PLAY || newState == EnumMovieEditorState.MES_REC)
                {
                    foreach (DevComponents.AdvTree.Node node in advTree1.Nodes)
                    {
                        if (node.Tag is uint)
                        {
                            uint elementId = (uint)node.Tag;
                            KElement element = PlotDataManager.Instance.GetElement(elementId);
                            if (element != null)
                            {
                                PlotDataManager.Instance.ChangeObjectValue(this, element.MovieObject.ID, EnumPropertyType.EPT_Object_Visable, false, false, true);
                            }
                        }
                    }
                }
                else
                {
                    // Any other state restores each track from m_TrackVisibleDict, e.g. a track
                    // hidden with checkBox_Hide stays hidden after playback stops while the others
                    // reappear.
                    foreach (DevComponents.AdvTree.Node node in advTree1.Nodes)
                    {
                        if (node.Tag is uint)
                        {
                            uint elementId = (uint)node.Tag;
                            KElement element = PlotDataManager.Instance.GetElement(elementId);
                            if (element != null)
                            {
                                PlotDataManager.Instance.ChangeObjectValue(this, element.MovieObject.ID, EnumPropertyType.EPT_Object_Visable, m_TrackVisibleDict[elementId], false, true);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles property changes made elsewhere; Param2 carries the change and param.id is a
        /// movie-object ID, hence the lookup by object ID rather than GetElement.
        /// </summary>
        private void OnValueChange(PlotEventArg e)
        {
            if (e.Param2 is ValueChangedParam)
            {
                ValueChangedParam param = e.Param2 as ValueChangedParam;
                KElement element = PlotDataManager.Instance.PlotData.GetElementByObjectId(param.id);
                if (element == null)
                {
                    return;
                }
                if (element.MovieObject.Type == EnumObjectType.MOT_DATATRACK)
                {
                    // Any change on a track is passed on to the point panel when one is open.
                    if (this.m_TrackPointEditPanel != null
                        && !this.m_TrackPointEditPanel.IsDisposed)
                    {
                        this.m_TrackPointEditPanel.OnValueChange(e);
                    }
                }
                // A text change updates the caption of the node found through MovieObject.Name,
                // and the name label too when the renamed track is the current one.
                if (param.propertyType == EnumPropertyType.EPT_TEXT)
                {
                    string strName = (string)param.newValue;
                    DevComponents.AdvTree.Node curNode = advTree1.FindNodeByName(element.MovieObject.Name);
                    if (curNode != null)
                    {
                        curNode.Text = strName;
                        if (m_TrackElementId == (uint)curNode.Tag)
                        {
                            labelX_TrackName.Text = strName;
                        }
                    }
                }
            }
        }


        #region 事件响应
        /// <summary>
        /// Clears both selection IDs and unregisters from PlotDataManager, so the closed form no
        /// longer receives UpdateView calls.
        /// </summary>
        private void CreateTrack_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_ObjectElementId = uint.MaxValue;
            m_TrackElementId = uint.MaxValue;
            PlotDataManager.Instance.RemoveView(this);
        }

        /// <summary>
        /// Each radio button stores its own interpolation type in the shared editor option whenever
        /// its checked state changes.
        /// </summary>
        private void radioButton_SegMent_CheckedChanged(object sender, EventArgs e)
        {
            KTrackEditorOption.Instance.NewInterpolationType = EnumInterpolationType.EIP_SegMent;
        }

        private void radioButton_Bezier_CheckedChanged(object sender, EventArgs e)
        {
            KTrackEditorOption.Instance.NewInterpolationType = EnumInterpolationType.EIP_Bezier;
        }

        //buttonX_GenTrack相应
        private void buttonX_GenTrack_Click(object sender, EventArgs e)
        {

        }

        private void ExportToFile(EnumActionType ActionType, int nStratFrame, int nLength, string strName, EnumTrackUsage TrackUsage)
        {

        }

        /// <summary>
        /// Delegates to CommandHelper.ChangeSelectedTrackPointInterType; no track ID is passed, so
        /// it acts on whatever the helper treats as selected.
        /// </summary>
        private void button_changeInterType_Click(object sender, EventArgs e)
        {
            CommandHelper.ChangeSelectedTrackPointInterType();
        }

        private void checkBoxX_Mode_EditTrack_CheckedChanged(object sender, EventArgs e)
        {

        }


        private void EnableGroupPanelEdit(bool bEnable)
        {

        }

        /// <summary>
        /// Rebuilds the tree and the visibility map from scratch; both are cleared first so no
        /// stale nodes or entries remain, and AddTrackToTreeView skips every element that is not a
        /// data track.
        /// </summary>
        private void FillTrackList()
        {
            advTree1.Nodes.Clear();
            m_TrackVisibleDict.Clear();
            foreach (KElement element in PlotDataManager.Instance.PlotData.Elements)
            {
                AddTrackToTreeView(element);
            }
        }
        /// <summary>
        /// 将轨道添加到treeview
        /// </summary>
        /// <param name="Element"></param>
        private void AddTrackToTreeView(KElement Element)
        {
            // Elements without a movie object or of another type are skipped, so callers can pass
            // any element.
            if (Element.MovieObject == null)
            {
                return;
            }
            if (Element.MovieObject.Type != EnumObjectType.MOT_DATATRACK)
            {
                return;
            }
            // The node links to the track three ways: Name for FindNodeByName lookups, Text as the
            // shown caption, and Tag holding the element ID that handlers cast back to uint.
            DevComponents.AdvTree.Node node = new DevComponents.AdvTree.Node();
            node.FullRowBackground = true;
            node.Name = Element.MovieObject.Name;
            node.Text = Element.MovieObject.Text;
            node.Tag = Element.ID;
            advTree1.Nodes.Add(node);
            // The track's current visibility is recorded once; an existing entry for the same ID
            // is kept, not overwritten.
            bool bVisible = (bool)Element.MovieObject[EnumPropertyType.EPT_Object_Visable];
            if (!m_TrackVisibleDict.ContainsKey(Element.ID))
            {
                m_TrackVisibleDict.Add(Element.ID, bVisible);
            }
            //选中这个新增的轨道
            advTree1.SelectedNode = node;
        }
        /// <summary>
        /// 将轨道从Treeview删除
        /// </summary>
        /// <param name="element"></param>
        private void RemoveTrackFromTreeView(KElement element)
        {
            // Null input or an element without a movie object does nothing; otherwise the node
            // found by name is removed together with its visibility entry.
            if (element == null)
            {
                return;
            }
            if (element.MovieObject != null)
            {
                DevComponents.AdvTree.Node currentNode = advTree1.FindNodeByName(element.MovieObject.Name);
                if (currentNode != null)
                {
                    currentNode.Remove();
                    m_TrackVisibleDict.Remove((uint)currentNode.Tag);
                }
            }
        }
        /// <summary>
        /// Runs when the tree selection changes and makes the chosen node's track the current one.
        /// </summary>
        private void advTree1_AfterNodeSelect(object sender, DevComponents.AdvTree.AdvTreeNodeEventArgs e)
        {
            // No node selected means no current track and an empty name label.
            if (e.Node == null)
            {
                m_TrackElementId = uint.MaxValue;
                labelX_TrackName.Text = "";
                return;
            }

            if (e.Node.Tag is uint)
            {
                uint id = (uint)e.Node.Tag;
                KElement element = PlotDataManager.Instance.GetElement(id);
                if (element != null)
                {
                    // m_TrackElementId has to be set before OnSelectTrackChange, because GetParams
                    // and OnShowTrackDummy read it to load the new track.
                    m_TrackElementId = element.ID;
                    labelX_TrackName.Text = element.MovieObject.Text;
                    OnSelectTrackChange();
                    // When the value changes, setting the box raises checkBox_Hide_CheckedChanged
                    // for the new track, which writes the same visibility back.
                    checkBox_Hide.Checked = !m_TrackVisibleDict[m_TrackElementId];
                    // Tells the engine editor which track to edit, then selects its movie object
                    // in the scene; both use the movie-object ID.
                    EngineLayer.atlEditor.SetTrackForEditor((int)element.MovieObject.ID);
                    //指定激活obj
                    CommandHelper.SelectedObj(element.MovieObject.ID, EnumSelectionOption.MSO_DEFAULT);
                }
                else
                {
                    // A node whose element is gone is treated as no selection; OnSelectTrackChange
                    // then resets m_TrackType to the base type and shows the base controls.
                    m_TrackElementId = uint.MaxValue;
                    labelX_TrackName.Text = "";
                    OnSelectTrackChange();
                }
            }
        }

        private void CreateTrack_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Needs a current track, otherwise a message box is shown; the insertion itself is done by
        /// CommandHelper.InsertTrackPoint on the track's movie object.
        /// </summary>
        private void buttonX_InsertNode_Click(object sender, EventArgs e)
        {
            if (m_TrackElementId == uint.MaxValue)
            {
                MessageBox.Show("没有选择路径");
                return;
            } 

            KElement pTrack = PlotDataManager.Instance.GetElement(m_TrackElementId);
            if (pTrack != null)
            {
                CommandHelper.InsertTrackPoint(pTrack.MovieObject.ID);
            }
        }

        /// <summary>
        /// Puts the editor into placement mode with a point mesh in hand, like
        /// buttonX_AddNode_Click, but passes uint.MaxValue as the target, which CreateTrackRealize
        /// maps to m_TrackElementId. It also forces m_TrackType to the base type.
        /// </summary>
        private void Switch2AddNode()
        {
            if (m_TrackElementId == uint.MaxValue)
            {
                MessageBox.Show("没有选择路径");
                return;
            }


            m_TrackType = EnumDataTrackType.EDTT_BASE;
            KElement pTrack = PlotDataManager.Instance.GetElement(m_TrackElementId);
            if (pTrack == null)
            {
                return;
            }

            string meshPath = "data\\editor\\MovieModel\\PathPoint.Mesh";

            //切换到放置模式
            PlotDataManager.Instance.ChangeMovieEditorState(null, EnumMovieEditorState.MES_PLACEOBJ, true);
            CommandHelper.LoadObjInHand(meshPath, EnumInstanceType.EIT_Object, EnumObjectType.MOT_TRACKPOINT, uint.MaxValue);
        }

        /// <summary>
        /// NeedCreateElement is cleared before the selection check, so it is false even when the
        /// method then returns, and CreateTrackRealize will add points to the existing track
        /// instead of creating one. The track's element ID is passed to the mesh loader as the
        /// target.
        /// </summary>
        private void buttonX_AddNode_Click(object sender, EventArgs e)
        {
            NeedCreateElement = false;
            if (m_TrackElementId == uint.MaxValue)
            {
                MessageBox.Show("没有选择路径");
                return;
            }


            m_TrackType = EnumDataTrackType.EDTT_BASE;
            KElement pTrack = PlotDataManager.Instance.GetElement(m_TrackElementId);
            if (pTrack == null)
            {
                return;
            }

            string meshPath = "data\\editor\\MovieModel\\PathPoint.Mesh";

            //切换到放置模式
            PlotDataManager.Instance.ChangeMovieEditorState(null, EnumMovieEditorState.MES_PLACEOBJ, true);
            CommandHelper.LoadObjInHand(meshPath, EnumInstanceType.EIT_Object, EnumObjectType.MOT_TRACKPOINT, pTrack.ID);
        }
        #endregion

        /// <summary>
        /// Public reset of the panel state: IDs, pick mode, tree, name label and visibility map. It
        /// leaves the view registration, m_TrackType and NeedCreateElement as they are.
        /// </summary>
        public void ClearData()
        {
            m_ObjectElementId = uint.MaxValue;
            m_TrackElementId = uint.MaxValue;
            m_bPickObjMode = false;            
            advTree1.Nodes.Clear();
            labelX_TrackName.Text = "";
            m_TrackVisibleDict.Clear();
        }
        #region 新建工具函数
        /// <summary>
        /// Creates a new data-track element named from a prefix and the plot's CurElementID padded
        /// to three digits, e.g. CurElementID 7 gives Track_007 without a prefix or Path_007 with
        /// prefix Path. The element becomes the current track and is added to the tree here
        /// directly.
        /// </summary>
        private void CreateTrackData(string strTrackName = "")
        {
            string strTrackName2 = string.Empty;
            string CurObjectName = PlotDataManager.Instance.PlotData.CurElementID.ToString("D3");

            if (string.IsNullOrEmpty(strTrackName))
            {
                strTrackName2 = "Track_" + CurObjectName;
            }
            else
            {
                strTrackName2 = strTrackName + "_" + CurObjectName;
            }
            List<KValue> KObjectList = new List<KValue>();
            KObjectList.Add(new KValue(EnumPropertyType.EPT_TEXT, strTrackName2));
            ObjectParam parame = new ObjectParam(EnumObjectType.MOT_DATATRACK, string.Empty, KObjectList);
            KElement Element = PlotDataManager.Instance.AddNewElement(parame, this);
            m_TrackElementId = Element.ID;
            labelX_TrackName.Text = Element.MovieObject.Text;

            AddTrackToTreeView(Element);
        }
        /// <summary>
        /// Same as the other overload except that the caller supplies every property, including the
        /// name, so no name is built here.
        /// </summary>
        private void CreateTrackData(List<KValue> listValues)
        {
            ObjectParam parame = new ObjectParam(EnumObjectType.MOT_DATATRACK, string.Empty, listValues);
            KElement Element = PlotDataManager.Instance.AddNewElement(parame, this);
            m_TrackElementId = Element.ID;
            labelX_TrackName.Text = Element.MovieObject.Text;
            AddTrackToTreeView(Element);
        }
        #endregion 新建工具函数

        #region 路径创建
        /// <summary>
        /// Starts a new base track: NeedCreateElement makes CreateTrackRealize create the track
        /// element before it adds the point it receives.
        /// </summary>
        private void buttonItemCreate_Click(object sender, EventArgs e)
        {
            NeedCreateElement = true;
            buttonItemLoadInHand(EnumDataTrackType.EDTT_BASE);
            
        }
        /// <summary>
        /// Shared entry point of the creation buttons: records the track type, switches the editor
        /// to placement mode and loads the point mesh in hand for element nID, where uint.MaxValue
        /// means no explicit target. Exceptions are shown in a message box instead of propagating.
        /// </summary>
        private void buttonItemLoadInHand(EnumDataTrackType trackType, uint nID = uint.MaxValue)
        {
            try
            {
                m_TrackType = trackType;
                string meshPath = "data\\editor\\MovieModel\\PathPoint.Mesh";
                //切换到放置模式
                PlotDataManager.Instance.ChangeMovieEditorState(null, EnumMovieEditorState.MES_PLACEOBJ, true);
                CommandHelper.LoadObjInHand(meshPath, EnumInstanceType.EIT_Object, EnumObjectType.MOT_TRACKPOINT, nID);
            }
            catch (Exception ee)
            {
                string str = ee.Message;
                System.Windows.Forms.MessageBox.Show("CreateTrack::button_CreateTrack_Click :"+str);
            }
        }
        /// <summary>
        /// Completes a placement: optionally creates the track element from listObjectValue,
        /// resolves the target track, sets its type, refreshes the panel and adds a point at
        /// trsValue.TRS. Any exception is reported in a message box.
        /// </summary>
        public void CreateTrackRealize(EnumDataTrackType enumDataTrackType, List<KValue> listObjectValue, KTRSValue trsValue, uint nInstanceID)
        {
            try
            {
                // With the flag set, a new track element is built from the supplied values and
                // becomes the current track.
                if (NeedCreateElement)
                {
                    CreateTrackData(listObjectValue);
                }

                // A base track clears the flag after its first call, so later placements add
                // points to that same track; for the shape types the flag is left as it is.
                if(enumDataTrackType == EnumDataTrackType.EDTT_BASE)
                {
                    NeedCreateElement = false;
                }    
                uint uInstanceID = nInstanceID;
                // uint.MaxValue means no explicit target, so the current track is used, which
                // CreateTrackData has just set when a track was created.
                if (uInstanceID == uint.MaxValue)
                {
                    uInstanceID = m_TrackElementId;
                }
                KElement Element = PlotDataManager.Instance.GetElement(uInstanceID);
                 
                // The type is set before OnSelectTrackChange so that GetParams reads it back and
                // ShowControls shows the matching controls.
                CommandHelper.SetObjectProperty(Element.MovieObject.ID, EnumPropertyType.EPT_DATATRACK_EXPARAM_TrackType, 0, enumDataTrackType);
                OnSelectTrackChange();
                // Only after the panel is refreshed is the point added through the engine at the
                // given transform.
                CommandHelper.AddTrackObject((int)Element.MovieObject.ID, trsValue.TRS);

              
            }
            catch (Exception ee)
            {
                string str = ee.Message;
                System.Windows.Forms.MessageBox.Show("CreateTrack::button_CreateTrack_Click :" + str);
            }
        }

        /// <summary>
        /// Deletes the current track through the scene's delete action: the ID is cleared first,
        /// the track's object is then selected so the delete targets it, and the tree node goes
        /// only when the ObjectRemoved event arrives.
        /// </summary>
        private void buttonItemDelete_Click(object sender, EventArgs e)
        {
            if (m_TrackElementId == uint.MaxValue)
            {
                System.Windows.Forms.MessageBox.Show("请选择要删除的路径!!");
                return;
            }
            uint tempElid = m_TrackElementId;
            m_TrackElementId = uint.MaxValue;
            labelX_TrackName.Text = "No Track";

            CommandHelper.SelectedObj(PlotDataManager.Instance.GetElement(tempElid).MovieObject.ID, EnumSelectionOption.MSO_DEFAULT);

            EditorLayer.MainFrm.sceneform.SceneExecAction(EXEACTION.DELETE);
        }

        /// <summary>
        /// Image swaps for the add-node button: index 1 while pressed, 0 after the pointer leaves,
        /// 2 while it moves over the button.
        /// </summary>
        private void buttonX_AddNode_MouseDown(object sender, MouseEventArgs e)
        {
            buttonX_AddNode.ImageIndex = 1;
        }

        private void buttonX_AddNode_MouseLeave(object sender, EventArgs e)
        {
            buttonX_AddNode.ImageIndex = 0;
        }

        private void buttonX_AddNode_MouseMove(object sender, MouseEventArgs e)
        {
            buttonX_AddNode.ImageIndex = 2;
        }

        /// <summary>
        /// Pressing and hovering the insert-node button show image indices 1 and 2.
        /// </summary>
        private void buttonX_InsertNode_MouseDown(object sender, MouseEventArgs e)
        {
            buttonX_InsertNode.ImageIndex = 1;
        }

        private void buttonX_InsertNode_MouseMove(object sender, MouseEventArgs e)
        {
            buttonX_InsertNode.ImageIndex = 2;
        }

        private void buttonX_InsertNode_MouseLeave(object sender, EventArgs e)
        {
            buttonX_AddNode.ImageIndex = 0;
        }

        /// <summary>
        /// Each shape button loads a point in hand with its own track type; none of them changes
        /// NeedCreateElement, so whether CreateTrackRealize creates a new element depends on the
        /// flag's current value.
        /// </summary>
        private void buttonItem_Circle_Click(object sender, EventArgs e)
        {
            buttonItemLoadInHand(EnumDataTrackType.EDTT_CIRCLE);
        }

        private void buttonItem_Arc_Click(object sender, EventArgs e)
        {
            buttonItemLoadInHand(EnumDataTrackType.EDTT_ARC);
        }

        private void buttonItem_Phylon_Click(object sender, EventArgs e)
        {
            buttonItemLoadInHand(EnumDataTrackType.EDTT_PHLYON);
        }

        private void buttonItem_Helix_Click(object sender, EventArgs e)
        {
            buttonItemLoadInHand(EnumDataTrackType.EDTT_HELIX);
        }
        #endregion 路径创建

        /// <summary>
        /// Writes the control-point count of the current track after clamping it to at least 3 and
        /// at most 100, e.g. a value of 1 is raised to 3 before being sent. Unlike the start-angle
        /// and end-radius handlers it does not consult m_bGettingParams.
        /// </summary>
        private void slider_PointNum_ValueChanged(object sender, EventArgs e)
        {
            if (m_TrackElementId != uint.MaxValue)
            {
                KElement pTrack = PlotDataManager.Instance.GetElement(m_TrackElementId);
                if (slider_PointNum.Value < 3)
                {
                    slider_PointNum.Value = 3;
                }
                else if (slider_PointNum.Value > 100)
                {
                    slider_PointNum.Value = 100;
                }
                // Each parameter handler takes the same three steps: the command helper sets the
                // property, ChangeObjectValue notifies other views with this as sender, and
                // RefreshParams copies all control values onto the track object.
                CommandHelper.SetObjectProperty(pTrack.MovieObject.ID, EnumPropertyType.EPT_DATATRACK_EXPARAM_ControlNum, 0, slider_PointNum.Value);
                PlotDataManager.Instance.ChangeObjectValue(this, pTrack.MovieObject.ID, EnumPropertyType.EPT_DATATRACK_EXPARAM_ControlNum, slider_PointNum.Value, true);
                RefreshParams(pTrack);
            }
        }

        /// <summary>
        /// Converts whole degrees to radians with 3.1415925/180, e.g. 90 becomes about 1.5708; the
        /// guard keeps GetParams from writing back the truncated degrees it has just loaded.
        /// </summary>
        private void slider_angleStart_ValueChanged(object sender, EventArgs e)
        {
            if (m_TrackElementId != uint.MaxValue && !m_bGettingParams)
            {
                KElement pTrack = PlotDataManager.Instance.GetElement(m_TrackElementId);
                CommandHelper.SetObjectProperty(pTrack.MovieObject.ID, EnumPropertyType.EPT_DATATRACK_EXPARAM_StartRadian, 0, slider_angleStart.Value * 3.1415925f / 180f);
                PlotDataManager.Instance.ChangeObjectValue(this, pTrack.MovieObject.ID, EnumPropertyType.EPT_DATATRACK_EXPARAM_StartRadian, slider_angleStart.Value * 3.1415925f / 180f, true);
                RefreshParams(pTrack);
            }
        }

        /// <summary>
        /// Radius values of zero or below are replaced by 0.1 before being written, so this control
        /// never sends a non-positive radius.
        /// </summary>
        private void doubleInput_Radius_ValueChanged(object sender, EventArgs e)
        {
            if (m_TrackElementId != uint.MaxValue)
            {
                KElement pTrack = PlotDataManager.Instance.GetElement(m_TrackElementId);
                if ((float)this.doubleInput_Radius.Value <= 0)
                {
                    this.doubleInput_Radius.Value = 0.1F;
                }
                CommandHelper.SetObjectProperty(pTrack.MovieObject.ID, EnumPropertyType.EPT_DATATRACK_EXPARAM_Radius, 0, (float)this.doubleInput_Radius.Value);
                PlotDataManager.Instance.ChangeObjectValue(this, pTrack.MovieObject.ID, EnumPropertyType.EPT_DATATRACK_EXPARAM_Radius, (float)this.doubleInput_Radius.Value, true);
                RefreshParams(pTrack);
            }
        }

        /// <summary>
        /// The arc length is edited in degrees and stored in radians; non-positive input becomes
        /// 0.01 degrees first, and 180 is stored as about 3.1416.
        /// </summary>
        private void doubleInput_AngleLength_ValueChanged(object sender, EventArgs e)
        {
            if (m_TrackElementId != uint.MaxValue)
            {
                KElement pTrack = PlotDataManager.Instance.GetElement(m_TrackElementId);
                if ((float)this.doubleInput_AngleLength.Value <= 0)
                {
                    this.doubleInput_AngleLength.Value = 0.01F;
                }
                CommandHelper.SetObjectProperty(pTrack.MovieObject.ID, EnumPropertyType.EPT_DATATRACK_EXPARAM_ArcLength, 0, (float)this.doubleInput_AngleLength.Value * 3.1415925f / 180);
                PlotDataManager.Instance.ChangeObjectValue(this, pTrack.MovieObject.ID, EnumPropertyType.EPT_DATATRACK_EXPARAM_ArcLength, (float)this.doubleInput_AngleLength.Value * 3.1415925f / 180, true);
                RefreshParams(pTrack);
            }
        }

        /// <summary>
        /// Writes the direction flag straight from the check box.
        /// </summary>
        private void checkBox_clockWise_CheckedChanged(object sender, EventArgs e)
        {
            if (m_TrackElementId != uint.MaxValue)
            {
                KElement pTrack = PlotDataManager.Instance.GetElement(m_TrackElementId);
                CommandHelper.SetObjectProperty(pTrack.MovieObject.ID, EnumPropertyType.EPT_DATATRACK_EXPARAM_IfColockWise, 0, checkBox_clockWise.Checked);
                PlotDataManager.Instance.ChangeObjectValue(this, pTrack.MovieObject.ID, EnumPropertyType.EPT_DATATRACK_EXPARAM_IfColockWise, checkBox_clockWise.Checked, true);
                RefreshParams(pTrack);
            }
        }

        /// <summary>
        /// Maps the whole-number slider, range -50 to 50, to a radius ratio: negative positions
        /// scale linearly from 0 at -50 to 1 at 0, e.g. -25 gives 0.5, and other positions add a
        /// tenth per step, e.g. 20 gives 3 and 50 gives 6. The result stays in fvalue for
        /// RefreshParams.
        /// </summary>
        private void slider_EndRadius_ValueChanged(object sender, EventArgs e)
        {
            if (m_TrackElementId != uint.MaxValue && !m_bGettingParams)
            {
                KElement pTrack = PlotDataManager.Instance.GetElement(m_TrackElementId);
                int k = (int)this.slider_EndRadius.Value;
                if (k < 0)
                {
                    fvalue = (k + 50) / 50f;
                }
                else
                {
                    fvalue = k / 10f + 1;
                }
                CommandHelper.SetObjectProperty(pTrack.MovieObject.ID, EnumPropertyType.EPT_DATATRACK_EXPARAM_EndRadiusRadio, 0, fvalue);
                PlotDataManager.Instance.ChangeObjectValue(this, pTrack.MovieObject.ID, EnumPropertyType.EPT_DATATRACK_EXPARAM_EndRadiusRadio, fvalue, true);
                RefreshParams(pTrack);
            }
        }

        /// <summary>
        /// Turns the current track back into a base track by setting its type property through
        /// CommandHelper; a missing element is reported in a message box.
        /// </summary>
        private void button_ChangeToBaseTrack_Click(object sender, EventArgs e)
        {
            if (m_TrackElementId != uint.MaxValue)
            {
                KElement pTrack = PlotDataManager.Instance.GetElement(m_TrackElementId);
                if (pTrack == null)
                {
                    MessageBox.Show("未选中路径，请重新选中。");
                    return;
                }
                CommandHelper.SetObjectProperty(pTrack.MovieObject.ID, EnumPropertyType.EPT_DATATRACK_EXPARAM_TrackType, 0, EnumDataTrackType.EDTT_BASE);
            }
        }
        #region 参数设定
        /// <summary>
        /// Order matters: GetParams loads m_TrackType from the track before ShowControls uses it,
        /// and the point dummies are switched last.
        /// </summary>
        private void OnSelectTrackChange()
        {
            GetParams();
            ShowControls(m_TrackType);

            OnShowTrackDummy();
        }


        /// <summary>
        /// Turns point dummies off on every listed track and then on for the current one, so at
        /// most one track shows them; with no current track all stay off.
        /// </summary>
        private void OnShowTrackDummy()
        {
            foreach (DevComponents.AdvTree.Node node in advTree1.Nodes)
            {
                KElement nodeElement = PlotDataManager.Instance.GetElement((uint)node.Tag);
                if (nodeElement != null)
                    CommandHelper.SetObjectProperty(nodeElement.MovieObject.ID, EnumPropertyType.EPT_Data_Track_ShowPointDummy, 0, false);
            }

            KElement curTrack = PlotDataManager.Instance.GetElement(m_TrackElementId);
            if (curTrack != null)
            {
                CommandHelper.SetObjectProperty(curTrack.MovieObject.ID, EnumPropertyType.EPT_Data_Track_ShowPointDummy, 0, true);
            }
        }
        /// <summary>
        /// Fills the parameter controls from the current track's stored properties, converting
        /// radians to degrees, and sets m_TrackType; with no current track it only resets
        /// m_TrackType to the base type.
        /// </summary>
        private void GetParams()
        {
            if (m_TrackElementId != uint.MaxValue)
            {
                KElement pTrack = PlotDataManager.Instance.GetElement(m_TrackElementId);

                #region 获取实例属性
                // Raised before the first control is assigned, because assigning control values
                // can run their ValueChanged handlers; it is cleared at the end.
                m_bGettingParams = true;
                m_TrackType = (EnumDataTrackType)CommandHelper.GetObjectProperty(pTrack.MovieObject.ID, EnumPropertyType.EPT_DATATRACK_EXPARAM_TrackType);
                slider_PointNum.Value = (int)CommandHelper.GetObjectProperty(pTrack.MovieObject.ID, EnumPropertyType.EPT_DATATRACK_EXPARAM_ControlNum);
                // The angle is truncated to whole degrees for the slider: 0.5 radians is about
                // 28.65 degrees and shows as 28, and writing 28 back would store about 0.4887
                // radians.
                slider_angleStart.Value = (int)((float)CommandHelper.GetObjectProperty(pTrack.MovieObject.ID, EnumPropertyType.EPT_DATATRACK_EXPARAM_StartRadian) * 180 / 3.1415925f);
                doubleInput_Radius.Value = (float)CommandHelper.GetObjectProperty(pTrack.MovieObject.ID, EnumPropertyType.EPT_DATATRACK_EXPARAM_Radius);
                doubleInput_AngleLength.Value = (float)CommandHelper.GetObjectProperty(pTrack.MovieObject.ID, EnumPropertyType.EPT_DATATRACK_EXPARAM_ArcLength) * 180 / 3.1415925f;
                checkBox_clockWise.Checked = (bool)CommandHelper.GetObjectProperty(pTrack.MovieObject.ID, EnumPropertyType.EPT_DATATRACK_EXPARAM_IfColockWise);
                float fslider = (float)CommandHelper.GetObjectProperty(pTrack.MovieObject.ID, EnumPropertyType.EPT_DATATRACK_EXPARAM_EndRadiusRadio);
                // Inverse of slider_EndRadius_ValueChanged: ratios up to 1 use 50 steps per unit
                // and larger ones 10, e.g. 0.5 gives -25 and 3 gives 20; fractional results are
                // truncated toward zero.
                if (fslider <= 1)
                {
                    slider_EndRadius.Value = (int)((fslider - 1.0) * 50);
                }
                else
                {
                    slider_EndRadius.Value = (int)((fslider - 1.0) * 10);
                }
                // fvalue takes the exact stored ratio rather than one rebuilt from the truncated
                // slider, e.g. 0.73 shows as -13 but stays 0.73.
                fvalue = fslider;

                // Copies the loaded values onto the track object while the flag is still set.
                RefreshParams(pTrack);
                m_bGettingParams = false;
                #endregion 获取实例属性
            }
            else
            {
                m_TrackType = EnumDataTrackType.EDTT_BASE;
            }
        }
        /// <summary>
        /// Mirrors the control values onto the track's KObject through its indexer, converting
        /// degrees to radians; unlike the handlers it sends no notification.
        /// </summary>
        private void RefreshParams(KElement element)
        {
            KObject pObject = element.MovieObject;
            pObject[EnumPropertyType.EPT_DATATRACK_EXPARAM_ControlNum] = slider_PointNum.Value;
            // During GetParams the track keeps its stored angle rather than the whole-degree
            // slider value.
            if (!m_bGettingParams)
            {
                pObject[EnumPropertyType.EPT_DATATRACK_EXPARAM_StartRadian] = slider_angleStart.Value * 3.1415925f / 180f;
            }
            pObject[EnumPropertyType.EPT_DATATRACK_EXPARAM_Radius] = doubleInput_Radius.Value;
            pObject[EnumPropertyType.EPT_DATATRACK_EXPARAM_IfColockWise] = checkBox_clockWise.Checked;

            pObject[EnumPropertyType.EPT_DATATRACK_EXPARAM_ArcLength] = doubleInput_AngleLength.Value * 3.1415925f / 180;
            // The end-radius ratio comes from fvalue rather than the slider, so the precise value
            // loaded by GetParams is kept.
            pObject[EnumPropertyType.EPT_DATATRACK_EXPARAM_EndRadiusRadio] = fvalue;
            pObject[EnumPropertyType.EPT_DATATRACK_EXPARAM_TrackType] = m_TrackType;
        }
        /// <summary>
        /// Shows the controls each track type uses: the base type offers only the add and insert
        /// buttons, EDTT_CIRCLE and EDTT_PHLYON add point count, start angle, radius and direction,
        /// EDTT_ARC also shows arc length, and EDTT_HELIX shows everything including the end-radius
        /// slider. A type without a case leaves visibility unchanged.
        /// </summary>
        private void ShowControls(EnumDataTrackType TrackType)
        {
            switch (TrackType)
            {
                //BaseTrack
                case EnumDataTrackType.EDTT_BASE:
                    {
                        // The switch-to-base button is hidden because the track already has the
                        // base type.
                        button_ChangeToBaseTrack.Visible = false;
                        slider_PointNum.Visible = false;
                        slider_angleStart.Visible = false; ;
                        doubleInput_Radius.Visible = false;
                        doubleInput_AngleLength.Visible = false;
                        label_Radius.Visible = false;
                        label_AngleLength.Visible = false;
                        checkBox_clockWise.Visible = false;
                        slider_EndRadius.Visible = false;
                        buttonX_InsertNode.Visible = true;
                        buttonX_AddNode.Visible = true;
                    }
                    break;
                //圆形
                case EnumDataTrackType.EDTT_CIRCLE:
                    {
                        button_ChangeToBaseTrack.Visible = true;
                        slider_PointNum.Visible = true;
                        slider_angleStart.Visible = true; ;
                        doubleInput_Radius.Visible = true;
                        doubleInput_AngleLength.Visible = false;
                        label_Radius.Visible = true;
                        label_AngleLength.Visible = false;
                        checkBox_clockWise.Visible = true;
                        slider_EndRadius.Visible = false;
                        buttonX_InsertNode.Visible = false;
                        buttonX_AddNode.Visible = false;
                    }
                    break;

                //圆弧
                case EnumDataTrackType.EDTT_ARC:
                    {
                        button_ChangeToBaseTrack.Visible = true;
                        slider_PointNum.Visible = true;
                        slider_angleStart.Visible = true; ;
                        doubleInput_Radius.Visible = true;
                        doubleInput_AngleLength.Visible = true;
                        label_Radius.Visible = true;
                        label_AngleLength.Visible = true;
                        checkBox_clockWise.Visible = true;
                        slider_EndRadius.Visible = false;
                        buttonX_InsertNode.Visible = false;
                        buttonX_AddNode.Visible = false;
                    }
                    break;

                //圆锥
                case EnumDataTrackType.EDTT_PHLYON:
                    {
                        button_ChangeToBaseTrack.Visible = true;
                        slider_PointNum.Visible = true;
                        slider_angleStart.Visible = true; ;
                        doubleInput_Radius.Visible = true;
                        doubleInput_AngleLength.Visible = false;
                        label_Radius.Visible = true;
                        label_AngleLength.Visible = false;
                        checkBox_clockWise.Visible = true;
                        slider_EndRadius.Visible = false;
                        buttonX_InsertNode.Visible = false;
                        buttonX_AddNode.Visible = false;
                    }
                    break;
                                       
                //圆柱
                case EnumDataTrackType.EDTT_HELIX:
                    {
                        button_ChangeToBaseTrack.Visible = true;
                        slider_PointNum.Visible = true;
                        slider_angleStart.Visible = true; ;
                        doubleInput_Radius.Visible = true;
                        doubleInput_AngleLength.Visible = true;
                        label_Radius.Visible = true;
                        label_AngleLength.Visible = true;
                        checkBox_clockWise.Visible = true;
                        slider_EndRadius.Visible = true;
                        buttonX_InsertNode.Visible = false;
                        buttonX_AddNode.Visible = false;


                    }
                    break;
            }
        }
        #endregion 参数设定

        /// <summary>
        /// Maps the check box to head or tail insertion and stores the mode as an editor property.
        /// </summary>
        private void checkBox_InsertHead_CheckedChanged(object sender, EventArgs e)
        {
            enumAddTrackMode mode = checkBox_InsertHead.Checked ? enumAddTrackMode.EATM_HEAD : enumAddTrackMode.EATM_TAIL;
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_TrackAddMode, mode);
        }

        /// <summary>
        /// Hides or shows the current track and does nothing without one or its element; the choice
        /// goes into m_TrackVisibleDict first so later state restores and tree selections use it.
        /// </summary>
        private void checkBox_Hide_CheckedChanged(object sender, EventArgs e)
        {
            bool bHide = checkBox_Hide.Checked;
            if (m_TrackElementId == uint.MaxValue)
            {
                return;
            }

            KElement element = PlotDataManager.Instance.GetElement(m_TrackElementId);
            if (element == null)
            {
                return;
            }
            m_TrackVisibleDict[m_TrackElementId] = !bHide;
            PlotDataManager.Instance.ChangeObjectValue(this, element.MovieObject.ID,
                EnumPropertyType.EPT_Object_Visable, !bHide, false);
        }

        private void button_ChangeToBaseTrack_MouseDown(object sender, MouseEventArgs e)
        {
            button_ChangeToBaseTrack.ImageIndex = 1;
        }

        private void button_ChangeToBaseTrack_MouseLeave(object sender, EventArgs e)
        {
            button_ChangeToBaseTrack.ImageIndex = 2;
        }

        private void button_ChangeToBaseTrack_MouseMove(object sender, MouseEventArgs e)
        {
            button_ChangeToBaseTrack.ImageIndex = 0;
        }

        /// <summary>
        /// Exports the current track to an .ed file. FileName is reset to empty before the dialog,
        /// so a cancelled dialog leaves it empty and the method returns without exporting.
        /// </summary>
        private void buttonExport_Click(object sender, EventArgs e)
        {

            if (m_TrackElementId == uint.MaxValue)
            {
                MessageBox.Show("没有选择路径");
                return;
            }

            KElement track = PlotDataManager.Instance.GetElement(m_TrackElementId);
            if (track == null)
            {
                return;
            }
            saveFileDialog1.Filter = "Element File (*.ed)|*.ed";
            saveFileDialog1.InitialDirectory = EditorLayer.SourcesDir;
            saveFileDialog1.FileName = "";
            saveFileDialog1.ShowDialog();
            if (saveFileDialog1.FileName == "")
            {
                return;
            }      
            string exportFileName = saveFileDialog1.FileName;
            // The export is by element ID; the success message names the track by its text.
            PlotDataManager.Instance.ExportElementToXml(exportFileName, track.ID);

            MessageBox.Show(string.Format("路径{0} 导出 成功!", track.MovieObject.Text), 
                "导出结束", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Imports an element from an .ed file; the dialog is disposed by the using block and an
        /// empty file name, as after cancelling, ends the method. The tree is not updated here.
        /// </summary>
        private void buttonImport_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "Element File (*.ed)|*.ed";
                dlg.Multiselect = false;
                dlg.InitialDirectory = EditorLayer.SourcesDir;
                dlg.FileName = "";
                dlg.ShowDialog();
                if (dlg.FileName == "")
                {
                    return;
                }
                string exportFileName = dlg.FileName;
                PlotDataManager.Instance.ImportElementFormXml(exportFileName);
            }
        }

        /// <summary>
        /// After an in-place rename in the tree, the node's Tag gives the element and the edited
        /// text is sent as the track's EPT_TEXT with this as sender; the name label is then read
        /// back from the movie object.
        /// </summary>
        private void advTree1_AfterCellEditComplete(object sender, DevComponents.AdvTree.CellEditEventArgs e)
        {
            uint elementID = (uint)e.Cell.Parent.Tag;
            KElement element = PlotDataManager.Instance.GetElement(elementID);
            if (element == null)
            {
                return;
            }
            PlotDataManager.Instance.ChangeObjectValue(this, element.MovieObject.ID, EnumPropertyType.EPT_TEXT, e.Cell.Parent.Text, true);
            this.labelX_TrackName.Text = element.MovieObject.Text;
        }

        /// <summary>
        /// Checks checkBox_Hide first, whose handler hides the current track when the box changes,
        /// then hides every listed track and records false for each in m_TrackVisibleDict.
        /// </summary>
        private void buttonhideAll_Click(object sender, EventArgs e)
        {
            checkBox_Hide.Checked = true;
            foreach (DevComponents.AdvTree.Node node in advTree1.Nodes)
            {
                if (node.Tag is uint)
                {
                    uint elementId = (uint)node.Tag;
                    KElement element = PlotDataManager.Instance.GetElement(elementId);
                    if (element != null)
                    {
                        PlotDataManager.Instance.ChangeObjectValue(this, element.MovieObject.ID, EnumPropertyType.EPT_Object_Visable, false, false, true);
                        m_TrackVisibleDict[elementId] = false;
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of buttonhideAll_Click that marks every track visible, then reselects the tree's
        /// selected track in the scene.
        /// </summary>
        private void buttonshowAll_Click(object sender, EventArgs e)
        {
            checkBox_Hide.Checked = false;
            foreach(DevComponents.AdvTree.Node node in advTree1.Nodes)
            {
                if (node.Tag is uint)
                {
                    uint elementId = (uint)node.Tag;
                    KElement element = PlotDataManager.Instance.GetElement(elementId);
                    if (element != null)
                    {
                        PlotDataManager.Instance.ChangeObjectValue(this, element.MovieObject.ID, EnumPropertyType.EPT_Object_Visable, true, false, true);
                        m_TrackVisibleDict[elementId] = true;
                    }
                }
            }
            if (advTree1.SelectedNode != null)
            {
                uint id = (uint)advTree1.SelectedNode.Tag;
                CommandHelper.SelectedObj(PlotDataManager.Instance.GetElement(id).MovieObject.ID, EnumSelectionOption.MSO_DEFAULT);
            }
        }

        /// <summary>
        /// Builds a track from a key-track action chosen in a dialog. Creating the track and
        /// placing its points form one history group; with the replace option checked, a second
        /// group swaps the original action for a track action that uses the new track.
        /// </summary>
        private void button_GenTrackFromAction_Click(object sender, EventArgs e)
        {
            KAction[] allActions = PlotDataManager.Instance.PlotData.GetActions(EnumActionType.EAT_KeyTrack);
            using (KActionSelectPanel dlg = new KActionSelectPanel())
            {
                dlg.Init(allActions);
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    KAction action = dlg.CurSelectedAction();
                    if (action == null)
                    {
                        return;
                    }
                    KHistoryManager.Instance.BeginGroup("创建路径");
                    // NeedCreateElement is cleared so the placed points go into this new track
                    // rather than creating further elements.
                    CreateTrackData("普通位移");
                    NeedCreateElement = false;
                    AddTrackPointByTrans(GetTrackPointTransByKeyTrackAction(action));
                    KHistoryManager.Instance.EndGroup();

                    if (checkBoxItem_Repleace.Checked)
                    {
                        // Start frame and object are read before the action is removed.
                        int oldStartFrame = action.StartFrame;
                        uint oldObjectID = action.ObjectID;
                        KElement oldElement = PlotDataManager.Instance.PlotData.GetElementByObjectId(oldObjectID);

                        KHistoryManager.Instance.BeginGroup("替换路径");
                        PlotDataManager.Instance.RemoveAction(action.ID, this);

                        List<KValue> listValue = new List<KValue>();
                        // The new action refers to the track just created, whose element ID
                        // CreateTrackData left in m_TrackElementId, and starts on the same frame
                        // as the removed action.
                        listValue.Add(new KValue(EnumPropertyType.EPT_Action_Track_DataTrackID, (int)this.m_TrackElementId));
                        listValue.Add(new KValue(EnumPropertyType.EPT_ActionStartFrame, oldStartFrame));
                        // A camera also gets follow mode switched off.
                        if (oldElement.MovieObject.Type == EnumObjectType.MOT_CAMERA)
                        {
                            listValue.Add(new KValue(EnumPropertyType.EPT_Action_FollowMode, false));
                        }
                        PlotDataManager.Instance.AddAction(oldElement.ID, EnumActionType.EAT_Track, listValue, Guid.Empty, this);                       
                        KHistoryManager.Instance.EndGroup();
                    }
                }
            }
        }
        /// <summary>
        /// Returns one transform per frame that is a key on any of the translation, rotation or
        /// scaling timelines, in frame order. Translation keys at 0 and 30 and a rotation key at 15
        /// give three points, for frames 0, 15 and 30, each sampled on all nine channels. Actions
        /// of another type give an empty sequence.
        /// </summary>
        private IEnumerable<KTRSValue> GetTrackPointTransByKeyTrackAction(KAction action)
        {
            Dictionary<int, KTRSValue> dicKeyFrame = new Dictionary<int, KTRSValue>();
            if (action.Type == EnumActionType.EAT_KeyTrack)
            {
                KTimeLineXYZ tranTimeLine = action[EnumPropertyType.EPT_Action_Track_TransTimeLine] as KTimeLineXYZ;
                KTimeLineXYZ rotaTimeLine = action[EnumPropertyType.EPT_Action_Track_RotationTimeLine] as KTimeLineXYZ;
                KTimeLineXYZ scalTimeLine = action[EnumPropertyType.EPT_Action_Track_ScalingTimeLine] as KTimeLineXYZ;
                InitKeyFrameData(tranTimeLine, dicKeyFrame);
                InitKeyFrameData(rotaTimeLine, dicKeyFrame);
                InitKeyFrameData(scalTimeLine, dicKeyFrame);
                UpdateKeyFrameData(new KTimeLineXYZ[3]{
                    tranTimeLine, rotaTimeLine, scalTimeLine
                }, dicKeyFrame);
            }
            // SortedDictionary orders the points by frame number, since Dictionary enumeration
            // order is not guaranteed.
            return new SortedDictionary<int, KTRSValue>(dicKeyFrame).Values;
        }
        /// <summary>
        /// Wraps each position in a new KTRSValue with only the translation set; rotation and scale
        /// keep the defaults of a new value.
        /// </summary>
        private IEnumerable<KTRSValue> GetTrackPointTransByPos(List<float3> listPos)
        {
            List<KTRSValue> listRetValue = new List<KTRSValue>();
            foreach (float3 pos in listPos)
            {
                KTRSValue trans = new KTRSValue();
                trans.TranX = pos.x;
                trans.TranY = pos.y;
                trans.TranZ = pos.z;
                listRetValue.Add(trans);
            }
            return listRetValue;
        }
        /// <summary>
        /// Enters placement mode for the current track, places every transform in order through
        /// CommandHelper.PlaceObjByHand, and returns the editor to selection mode if it is still
        /// placing.
        /// </summary>
        private void AddTrackPointByTrans(IEnumerable<KTRSValue> listTrackPoint)
        {
            Switch2AddNode();
            foreach (KTRSValue trans in listTrackPoint)
            {
                CommandHelper.PlaceObjByHand(trans);
            }
            if (PlotDataManager.Instance.EditorState == EnumMovieEditorState.MES_PLACEOBJ)
            {
                PlotDataManager.Instance.ChangeMovieEditorState(null, EnumMovieEditorState.MES_SELECT, true);
            }
        }

        /// <summary>
        /// Builds two tracks from a camera-track action, one through the camera positions and one
        /// through its look-at targets. Each CreateTrackData call makes its track current, so the
        /// AddTrackPointByTrans call after it places points into that track.
        /// </summary>
        private void button_GenTrackFromCameraKeyTrackAction_Click(object sender, EventArgs e)
        {
            // Cleared at the start so the placements add points to the created tracks rather than
            // new elements.
            NeedCreateElement = false;
            KAction[] allActions = PlotDataManager.Instance.PlotData.GetActions(EnumActionType.EAT_CameraTrack);
            using (KActionSelectPanel dlg = new KActionSelectPanel())
            {
                dlg.Init(allActions);
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    KAction action = dlg.CurSelectedAction();
                    if (action != null)
                    {                                              
                        List<float3> pos; List<float3> lookatPos;
                        GetTrackPointPosByCameraKeyTrackAction(action, out pos, out lookatPos);                        
                        CreateTrackData("摄像机位置");
                        AddTrackPointByTrans(GetTrackPointTransByPos(pos));
                        CreateTrackData("目标点位置");
                        AddTrackPointByTrans(GetTrackPointTransByPos(lookatPos));
                    }
                }
            }
        }

        /// <summary>
        /// Both lists start empty, so an action of another type yields two empty lists.
        /// </summary>
        private void GetTrackPointPosByCameraKeyTrackAction(KAction action, out List<float3> pos, out List<float3> lookat)
        {
            pos = new List<float3>(); lookat = new List<float3>();
            if (action.Type == EnumActionType.EAT_CameraTrack)
            {
                KTimeLineXYZ posTimeLine = action[EnumPropertyType.EPT_Action_CameraTrack_PosTimeline] as KTimeLineXYZ;
                pos = GetPosByTimeLineXYZ(posTimeLine);                
                KTimeLineXYZ lookatTimeLine = action[EnumPropertyType.EPT_Action_CameraTrack_LookatPosTimeLine] as KTimeLineXYZ;
                lookat = GetPosByTimeLineXYZ(lookatTimeLine);
            }
        }

        /// <summary>
        /// Samples the timeline's three channels at each key frame in ascending order, e.g. keys at
        /// 40 and 10 give the position for frame 10 first.
        /// </summary>
        private List<float3> GetPosByTimeLineXYZ(KTimeLineXYZ timeLine)
        {
            List<float3> listPos = new List<float3>();
            List<int> keyFrames = timeLine.GetAllKeyFrame();
            keyFrames.Sort();
            for (int curKeyFrame = 0; curKeyFrame < keyFrames.Count; ++curKeyFrame)
            {
                int nKeyFrame = keyFrames[curKeyFrame];
                float3 pos = new float3();
                pos.x = (float)timeLine.TimeLines[0].FrameData[nKeyFrame];
                pos.y = (float)timeLine.TimeLines[1].FrameData[nKeyFrame];
                pos.z = (float)timeLine.TimeLines[2].FrameData[nKeyFrame];
                listPos.Add(pos);
            }
            return listPos;
        }

        /// <summary>
        /// Adds an empty transform for each key frame not already present, so a frame that is a key
        /// on several timelines appears only once.
        /// </summary>
        private void InitKeyFrameData(KTimeLineXYZ timeLine, Dictionary<int, KTRSValue> dicKeyFrame)
        {
            List<int> keyFrames = timeLine.GetAllKeyFrame();
            keyFrames.Sort();
            for (int curKeyFrame = 0; curKeyFrame < keyFrames.Count; ++curKeyFrame)
            {
                int nKeyFrame = keyFrames[curKeyFrame];
                if (!dicKeyFrame.ContainsKey(nKeyFrame))
                {
                    KTRSValue pos = new KTRSValue();
                    dicKeyFrame.Add(nKeyFrame, pos);
                }
            }
        }
        /// <summary>
        /// Fills every collected frame from the three timelines, translation, rotation and scaling
        /// in that array order, reading each channel's FrameData at that frame. Setting fields
        /// through pair.Value compiles only because KTRSValue is a class, so the objects held by
        /// the dictionary are updated in place.
        /// </summary>
        private void UpdateKeyFrameData(KTimeLineXYZ[] timeLine, Dictionary<int, KTRSValue> dicKeyFrame)
        {            
            foreach (KeyValuePair<int, KTRSValue> pair in dicKeyFrame)
            {
                int nKeyFrame = pair.Key;
                pair.Value.TranX = (float)timeLine[0].TimeLines[0].FrameData[nKeyFrame];
                pair.Value.TranY = (float)timeLine[0].TimeLines[1].FrameData[nKeyFrame];
                pair.Value.TranZ = (float)timeLine[0].TimeLines[2].FrameData[nKeyFrame];

                pair.Value.RotationX = (float)timeLine[1].TimeLines[0].FrameData[nKeyFrame];
                pair.Value.RotationY = (float)timeLine[1].TimeLines[1].FrameData[nKeyFrame];
                pair.Value.RotationZ = (float)timeLine[1].TimeLines[2].FrameData[nKeyFrame];

                pair.Value.ScaleX = (float)timeLine[2].TimeLines[0].FrameData[nKeyFrame];
                pair.Value.ScaleY = (float)timeLine[2].TimeLines[1].FrameData[nKeyFrame];
                pair.Value.ScaleZ = (float)timeLine[2].TimeLines[2].FrameData[nKeyFrame];                
            }
        }

        /// <summary>
        /// Static switch read by CreateTrackRealize: true makes the next call create a new track
        /// element first. buttonItemCreate_Click sets it; adding nodes, generating tracks and a
        /// completed base placement clear it.
        /// </summary>
        public static bool NeedCreateElement = true;

        private void buttonItem_TrackPoint_Click(object sender, EventArgs e)
        {
            KTrackEditorOption.Instance.RefineMode = !KTrackEditorOption.Instance.RefineMode;
        }

        /// <summary>
        /// Needs a current track, otherwise a message box is shown, and passes its movie-object ID
        /// to CommandHelper.AdjustTrackPoints.
        /// </summary>
        private void button_AdjustTrackPoitns_Click(object sender, EventArgs e)
        {
            if (m_TrackElementId == uint.MaxValue)
            {
                System.Windows.Forms.MessageBox.Show("没有选择路径");
                return;
            }

            KElement pTrack = PlotDataManager.Instance.GetElement(m_TrackElementId);
            if (pTrack != null)
            {
                CommandHelper.AdjustTrackPoints(pTrack.MovieObject.ID);
            }
        }
    }
}
