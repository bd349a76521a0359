/*
 * Implements the track panel of the movie editor: a borderless form that lists the data-track
 * elements in a tree and lets the user create, delete, import, export, rename and hide tracks, and
 * tune the shape parameters of generated track types. It registers itself as a view with
 * PlotDataManager when constructed and unregisters when closing, and UpdateView routes added,
 * removed, selection, editor-state and value-change notifications to private handlers. The
 * selected track lives in m_TrackElementId, with uint.MaxValue meaning none. Selecting or creating
 * a track runs OnSelectTrackChange, which loads that track's parameters into the controls, shows
 * only the controls its type uses and turns on point dummies for that track alone. Control
 * handlers write edits back through CommandHelper, and m_TrackVisibleDict keeps each track's
 * chosen visibility so playback can hide every track and later restore them.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Windows.Forms;
using MovieEditor.DataLayer;
using MovieEditor.Property.Common;
using System.IO;
using System.Drawing.Drawing2D;

namespace MovieEditor
{
    public partial class CreateTrack : Form, IView
    {
        /// <summary>
        /// Element ID of the last actor, global or camera object selected while the panel was
        /// active; uint.MaxValue when none.
        /// </summary>
        private uint m_ObjectElementId = uint.MaxValue;
        /// <summary>
        /// Element ID of the track being edited; uint.MaxValue means no track is selected, and
        /// every handler that touches the track checks for that value first.
        /// </summary>
        private uint m_TrackElementId = uint.MaxValue;
        /// <summary>
        /// When set, the next actor, global or camera selection or editor-state change re-enables
        /// track edit mode and clears this flag.
        /// </summary>
        private bool m_bPickObjMode = false;
        /// <summary>
        /// Set by SetActivated; OnElementSelected ignores selections while this is false.
        /// </summary>
        private bool m_bActived = false;
        /// <summary>
        /// Set while GetParams fills the controls from the selected track, so the whole-number
        /// start-angle and end-radius sliders are not written back to the track.
        /// </summary>
        private bool m_bGettingParams = false;
        /// <summary>
        /// Point-edit panel that receives value-change notifications for data tracks, but only
        /// while it exists and is not disposed.
        /// </summary>
        private TrackPointEditPanel m_TrackPointEditPanel = null;//新的路径编辑功能面板 2013.8.19
        /// <summary>
        /// Type of the selected track as read by GetParams; EDTT_BASE when nothing is selected. It
        /// decides which parameter controls ShowControls displays and whether OnValueChange ends
        /// point placement.
        /// </summary>
        EnumDataTrackType m_TrackType = EnumDataTrackType.EDTT_BASE;      
        /// <summary>
        /// Visibility the user chose for each listed track, keyed by element ID. AddTrackToTreeView
        /// adds an entry for every node it creates, and the restore path in OnEditStateChanged
        /// reads it back after playback.
        /// </summary>
        Dictionary<uint, bool> m_TrackVisibleDict = new Dictionary<uint,bool>();//设置路径可见 2013.8.20

        public CreateTrack()
        {
            InitializeComponent();
            // Registering as a view makes PlotDataManager call UpdateView for plot changes;
            // CreateTrack_FormClosing removes the registration.
            PlotDataManager.Instance.AddView(this);
            // 初始化 Track 编辑的参数
            radioButton_SegMent.Checked = KTrackEditorOption.Instance.NewInterpolationType == EnumInterpolationType.EIP_SegMent;
            // Assigning Checked raises the CheckedChanged handlers, which write the same option
            // value back, so these lines only sync the controls with the saved options.
            radioButton_Bezier.Checked = KTrackEditorOption.Instance.NewInterpolationType == EnumInterpolationType.EIP_Bezier;
            checkBox_InsertHead.Checked = KTrackEditorOption.Instance.TrackAddMode == enumAddTrackMode.EATM_HEAD;
            // Builds the list from the elements already loaded, so the panel is correct even when
            // it opens after tracks exist.
            FillTrackList();
        }

        /// <summary>
        /// Called by the host when the panel gains or loses focus; the flag gates selection
        /// handling, and track edit mode in the engine is switched on or off to match.
        /// </summary>
        public void SetActivated(bool bActived)
        {
            m_bActived = bActived;
            CommandHelper.EnableTrackEditMode(bActived);           
        }



        public void UpdateView(object pSender, PlotEventArg e)
        {
            // Skips notifications this form raised itself, because its own handlers already
            // updated the tree, label and dictionary before sending the change.
            if (pSender == this)
                return;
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
                case ViewEventId.ValueChanged:
                    OnValueChange(e);
                    break;
                default:
                    break;
            }
        }

        private void OnObjectAdded(PlotEventArg e)
        {
            // Only data tracks are shown in the list; any other added object is ignored.
            if (e.Param1 is KElement)
            {
                KElement pElement = e.Param1 as KElement;
                if (pElement.MovieObject.Type == EnumObjectType.MOT_DATATRACK)
                {
                    AddTrackToTreeView(pElement);
                }
            }
        }

        private void OnObjectRemoved(PlotEventArg e)
        {
            if (e.Param1 is KElement)
            {
                KElement pElement = e.Param1 as KElement;
                if (pElement.MovieObject.Type == EnumObjectType.MOT_DATATRACK)
                {
                    RemoveTrackFromTreeView(pElement);
                }
            }
        }
        /// <summary>
        /// Reacts to selection made elsewhere: only the first selected element counts, actor-like
        /// objects are remembered as the target object, and a selected track is highlighted in the
        /// tree.
        /// </summary>
        private void OnElementSelected(PlotEventArg e)
        {
            if (!m_bActived)
                return;

            if (e.Param1 is ElementsSelectedParam)
            {
                ElementsSelectedParam selectParam = e.Param1 as ElementsSelectedParam;
                // An empty selection leaves both the remembered object and the tree highlight as
                // they were.
                if (selectParam.listSelectElements.Count < 1)
                    return;
                uint element = selectParam.listSelectElements[0];

                KElement pElement = PlotDataManager.Instance.PlotData.GetElement(element);
                if (pElement == null)
                    return;

                switch (pElement.MovieObject.Type)
                {
                    case EnumObjectType.MOT_ACTOR:
                    case EnumObjectType.MOT_GLOBAL:
                    case EnumObjectType.MOT_CAMERA:
                        m_ObjectElementId = pElement.ID;
                        if (m_bPickObjMode)
                        {
                            //有选择作用物件的情况下退出轨道编辑模式 2013.8.2
                            CommandHelper.EnableTrackEditMode(true);
                            m_bPickObjMode = false;
                        }
                        break;
                    case EnumObjectType.MOT_DATATRACK:
                        // Tree nodes are keyed by the object's Name, not its displayed Text, so
                        // the lookup works even after the track has been renamed.
                        DevComponents.AdvTree.Node item = advTree1.FindNodeByName(pElement.MovieObject.Name);
                        if (item != null)
                        {
                            advTree1.SelectedNode = item;
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Leaves pick-object mode on any editor-state change, then hides every listed track while
        /// playing and restores each one's saved visibility in the other states.
        /// </summary>
        private void OnEditStateChanged(PlotEventArg e)
        {
            //选择作用物件时切换模式 2013.8.2
            if (m_bActived && m_bPickObjMode)
            {
                //有选择作用物件的情况下退出轨道编辑模式 2013.8.2
                CommandHelper.EnableTrackEditMode(true);
                m_bPickObjMode = false;
            }

            //播放暂停时设置对应的路径状态 2013.8.20
            if (e.Param1 is EnumMovieEditorState)
            {
                EnumMovieEditorState state = (EnumMovieEditorState)(e.Param1);
                switch (state)
                {
                    case EnumMovieEditorState.MES_NONE:
                        // MES_NONE returns before either loop, so track visibility is not touched
                        // in that state.
                        return;
                    case EnumMovieEditorState.MES_PLAY:
                        {
                            // The hide is sent with this form as sender and the dictionary is not
                            // changed, so the user's chosen visibility survives playback.
                            foreach (DevComponents.AdvTree.Node node in advTree1.Nodes)
                            {
                                if (node.Tag is uint)
                                {
                                    uint iCurrentSelectedElementId = (uint)(node.Tag);
                                    KElement element = PlotDataManager.Instance.PlotData.GetElement(iCurrentSelectedElementId);
                                    if (element != null)
                                    {
                                        PlotDataManager.Instance.ChangeObjectValue(this, element.MovieObject.ID, EnumPropertyType.EPT_Object_Visable, (bool)false, false);
                                    }
                                }
                            }

                        }
                        break;
                    default:
                        {
                            foreach (DevComponents.AdvTree.Node node in advTree1.Nodes)
                            {
                                if (node.Tag is uint)
                                {
                                    uint iTrackElementId = (uint)(node.Tag);
                                    KElement element = PlotDataManager.Instance.PlotData.GetElement(iTrackElementId);
                                    if (element != null)
                                    {
                                        // Every node added through AddTrackToTreeView has an entry
                                        // here, so a tracked ID can be read directly.
                                        bool istrackvisable = m_TrackVisibleDict[iTrackElementId];
                                        PlotDataManager.Instance.ChangeObjectValue(this, element.MovieObject.ID, EnumPropertyType.EPT_Object_Visable, (bool)istrackvisable, false);
                                    }
                                }
                            }
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Handles property changes reported by other views: track changes go to the point-edit
        /// panel and may end point placement, and text changes rename the matching tree node.
        /// </summary>
        private void OnValueChange(PlotEventArg e)
        {
            if (!(e.Param2 is ValueChangedParam))
            {
                return;
            }
            ValueChangedParam valueChangedParam = e.Param2 as ValueChangedParam;
            KElement pElement = PlotDataManager.Instance.PlotData.GetElementByObjectId(valueChangedParam.id);
            if (pElement == null)
            {
                return;
            }// if
            switch (pElement.MovieObject.Type)
            {
                case EnumObjectType.MOT_DATATRACK:                    
                    {
                        // The panel may have been closed independently, so it is checked for
                        // disposal as well as null.
                        if ( (m_TrackPointEditPanel != null) && !m_TrackPointEditPanel.IsDisposed)
                        {
                            m_TrackPointEditPanel.OnValueChange(e);
                        }
                        // For a generated (non-base) track that is currently selected, a value
                        // change while placing objects switches the editor back to select mode, so
                        // point placement stops after the change lands.
                        if (m_TrackType != EnumDataTrackType.EDTT_BASE &&
                            m_TrackElementId == pElement.ID &&
                            PlotDataManager.Instance.EditorState == EnumMovieEditorState.MES_PLACEOBJ )
                        {
                            PlotDataManager.Instance.ChangeMovieEditorState(null, EnumMovieEditorState.MES_SELECT, true);                    
                        }                       
                    }
                    break;
            } // switch
            // 更新轨道列表
            switch (valueChangedParam.propertyType)
            {
                // Only text changes affect the list; the label is updated only when the renamed
                // node is the selected track.
                case EnumPropertyType.EPT_TEXT:
                    {
                        string str = (string)valueChangedParam.newValue;
                        DevComponents.AdvTree.Node treeNode = advTree1.FindNodeByName(pElement.MovieObject.Name);
                        if (treeNode!=null)
                        {
                            treeNode.Text = str;
                        }
                        if (treeNode != null && m_TrackElementId == (uint)treeNode.Tag)
                        {
                            this.labelX_TrackName.Text = str;
                        }
                        break;
                    }
            }
        }
        private void CreateTrack_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Resetting both IDs means no handler acts on a stale track once the form is gone, and
            // the view is unregistered so PlotDataManager stops calling UpdateView.
            m_ObjectElementId = uint.MaxValue;
            m_TrackElementId  = uint.MaxValue;
            PlotDataManager.Instance.RemoveView(this);
        }



        /// <summary>
        /// Sets the interpolation type used for new points; the option is stored in the shared
        /// KTrackEditorOption singleton, not on any track.
        /// </summary>
        private void radioButton_SegMent_CheckedChanged(object sender, EventArgs e)
        {
            KTrackEditorOption.Instance.NewInterpolationType = EnumInterpolationType.EIP_SegMent;
        }

        private void radioButton_Bezier_CheckedChanged(object sender, EventArgs e)
        {
            KTrackEditorOption.Instance.NewInterpolationType = EnumInterpolationType.EIP_Bezier;
        }

        private void buttonX_GenTrack_Click(object sender, EventArgs e)
        {
        }
        #region private methods.....

        private void ExportToFile(EnumActionType ActionType, int nStratFrame, int nLength, string strName, EnumTrackUsage TrackUsage)
        {
         }

        /// <summary>
        /// Acts on whichever track points are selected in the editor, not on m_TrackElementId.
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
        /// 加载轨道列表
        /// </summary>
        private void FillTrackList()
        {
            // The tree and the visibility dictionary are cleared together, so each keeps one entry
            // per listed track.
            advTree1.Nodes.Clear();
            m_TrackVisibleDict.Clear();
            PlotDataLayer plotData = PlotDataManager.Instance.PlotData;
            KElement[] elements = plotData.Elements;
            foreach (KElement element in elements)
            {
                AddTrackToTreeView(element);
            }
        }
        /// <summary>
        /// 将轨道加入队列中
        /// </summary>
        /// <param name="element"></param>
        private void AddTrackToTreeView(KElement element)
        {
            // Non-track elements, and elements without a movie object, are skipped, which lets
            // FillTrackList pass every element.
            if (element.MovieObject != null && element.MovieObject.Type == EnumObjectType.MOT_DATATRACK)
            {
                DevComponents.AdvTree.Node node = new DevComponents.AdvTree.Node();
                node.FullRowBackground = true;
                node.Name = element.MovieObject.Name;
                node.Text = element.MovieObject.Text;
                // The element ID is stored as a boxed uint in Tag; the other handlers unbox it
                // with (uint) casts to find the element again.
                node.Tag = element.ID;
                advTree1.Nodes.Add(node);

                // Seeds the dictionary from the object's current visible property so playback
                // restore returns the track to its existing state.
                bool bTrackVisable = (bool)element.MovieObject[EnumPropertyType.EPT_Object_Visable];
                // Dictionary.Add throws if the element ID is already present, so each track must
                // be added only once between clears.
                m_TrackVisibleDict.Add(element.ID, bTrackVisable);
            }
        }
        /// <summary>
        /// 从队列中删除轨道
        /// </summary>
        /// <param name="element"></param>
        private void RemoveTrackFromTreeView(KElement element)
        {
            // Null elements are ignored; a node that is not found leaves the tree and dictionary
            // unchanged.
            if (element == null)
                return;
            if (element.MovieObject != null)
            {
                DevComponents.AdvTree.Node treeNode = advTree1.FindNodeByName(element.MovieObject.Name);
                if (treeNode != null)
                {
                    treeNode.Remove();
                    // The dictionary entry is removed under the ID from the node's Tag, keeping
                    // the dictionary in step with the tree.
                    m_TrackVisibleDict.Remove((uint)treeNode.Tag);
                }
            }
        }

        #endregion

        /// <summary>
        /// Central selection handler: sets the selected track, refreshes the parameter controls and
        /// Hide box, and points the engine and scene selection at the track.
        /// </summary>
        private void advTree1_AfterNodeSelect(object sender, DevComponents.AdvTree.AdvTreeNodeEventArgs e)
        {
            // Deselecting clears the current track so every parameter handler stops writing.
            if (e.Node == null)
            {
                m_TrackElementId = uint.MaxValue; 
                this.labelX_TrackName.Text = "";
                return;
            }

            if (e.Node.Tag is uint)
            {                
                uint currentSelectedElementId = (uint)(e.Node.Tag);
                KElement element = PlotDataManager.Instance.PlotData.GetElement(currentSelectedElementId);               
                if(element != null)
                {                    
                    // m_TrackElementId must be set before OnSelectTrackChange, because GetParams
                    // reads the track through it.
                    m_TrackElementId = element.ID;
                    this.labelX_TrackName.Text = element.MovieObject.Text;
                    OnSelectTrackChange();                    
                    //设置状态 2013.8.20
                    checkBox_Hide.Checked = !m_TrackVisibleDict[m_TrackElementId];
                    // Setting Checked above raises checkBox_Hide_CheckedChanged, which writes the
                    // same visibility back to this track before the engine is switched to it.
                    EngineLayer.atlEditor.SetTrackForEditor((int)(element.MovieObject.ID));//设置node3d轨道
                    CommandHelper.SelectedObj(element.MovieObject.ID, EnumSelectionOption.MSO_DEFAULT);//选中物件
                }
                else
                {
                    // A node whose element no longer exists clears the selection;
                    // OnSelectTrackChange then resets the type to EDTT_BASE and hides the
                    // parameter controls.
                    m_TrackElementId = uint.MaxValue; 
                    this.labelX_TrackName.Text = "";             
                    OnSelectTrackChange();                    
                }              
            }
        }
        private void CreateTrack_Shown(object sender, EventArgs e)
        {
        }
        private void buttonX_InsertNode_Click(object sender, EventArgs e)
        {
            // Point insertion needs a selected track; otherwise the user gets a message and
            // nothing happens.
            if (m_TrackElementId == uint.MaxValue)
            {
                string strMsg = "没有选择路径";
                MessageBox.Show(strMsg);
                return;
            }
            KElement trackElement = PlotDataManager.Instance.PlotData.GetElement(m_TrackElementId);
            if (trackElement == null)
                return;
            CommandHelper.InsertTrackPoint(trackElement.MovieObject.ID);
        }
        /// <summary>
        /// 添加轨道点 2013.8.5
        /// </summary>
        private void buttonX_AddNode_Click(object sender, EventArgs e)
        {
            if (m_TrackElementId == uint.MaxValue)
            {
                string strMsg = "没有选择路径";
                MessageBox.Show(strMsg);
                return;
            }
            KElement trackElement = PlotDataManager.Instance.PlotData.GetElement(m_TrackElementId);
            if (trackElement == null)
                return;
            // Relative path of the mesh loaded as the visual for a new track point.
            string strModelPath = "data\\editor\\MovieModel\\PathPoint.Mesh";
            // Editor enters place-object mode and the point model is loaded into the hand,
            // parented to the selected track's object ID, so the next placement adds a point to
            // that track.
            PlotDataManager.Instance.ChangeMovieEditorState(null, EnumMovieEditorState.MES_PLACEOBJ, true);
            CommandHelper.LoadObjInHand(strModelPath, EnumInstanceType.EIT_Object, EnumObjectType.MOT_TRACKPOINT, trackElement.MovieObject.ID, EnumResourceType.ERT_Error, -1);
        }
        /// <summary>
        /// 清空数据
        /// </summary>
        public void ClearData()
        {
            // Resets selection state and empties the list and dictionary, but keeps the view
            // registered with PlotDataManager.
            m_ObjectElementId = uint.MaxValue;
            m_TrackElementId = uint.MaxValue;
            m_bPickObjMode = false;
            advTree1.Nodes.Clear();
            this.labelX_TrackName.Text = "";
            m_TrackVisibleDict.Clear();
        }

        //新建路径
        private void buttonItemCreate_Click(object sender, EventArgs e)
        {
            try
            {
                // Names the track from the next element ID padded to at least three digits:
                // CurElementID 7 gives "Track_007", while 1234 gives "Track_1234".
                String nTrackId = PlotDataManager.Instance.PlotData.CurElementID.ToString("D3");
                String TrackName = "Track_" + nTrackId;
                List<KValue> valueList = new List<KValue>();
                valueList.Add(new KValue(EnumPropertyType.EPT_TEXT, TrackName));
                ObjectParam param = new ObjectParam(EnumObjectType.MOT_DATATRACK, string.Empty, valueList);
                // This form is passed as sender, and UpdateView skips notifications whose sender
                // is this form, so the node is added directly below rather than by OnObjectAdded.
                KElement pElement = PlotDataManager.Instance.AddNewElement(param, this);
                m_TrackElementId = pElement.ID;
                this.labelX_TrackName.Text = pElement.MovieObject.Text;
                AddTrackToTreeView(pElement);

                // Starts point placement for the new track at once; this relies on
                // m_TrackElementId already holding the new track's ID.
                buttonX_AddNode_Click(sender, e);  //创建路径时自动添加一个路径点 2013.8.5
                // Refreshes the parameter controls for the new track, which starts as whatever
                // type the new element reports.
                OnSelectTrackChange();

            }
            catch (System.Exception ex)
            {
                // Any failure while creating is reported to the user; the shape buttons still
                // continue after this method returns.
                string strMessage = "CreateTrack::button_CreateTrack_Click :" + ex.Message;
                MessageBox.Show(strMessage);
            }
        }
        //删除路径
        private void buttonItemDelete_Click(object sender, EventArgs e)
        {
            if (m_TrackElementId == uint.MaxValue)
            {
                string strMsg = "请选择要删除的路径!!";
                MessageBox.Show(strMsg);
                return;
            }
            // The selection is cleared before deleting, so no parameter handler writes to the
            // track while it is removed.
            uint pElement = m_TrackElementId;
            m_TrackElementId = uint.MaxValue;
            this.labelX_TrackName.Text = "No Track";

            KElement trackElement = PlotDataManager.Instance.PlotData.GetElement(pElement);
            CommandHelper.SelectedObj(trackElement.MovieObject.ID, EnumSelectionOption.MSO_DEFAULT);
            // The scene delete acts on the current scene selection, which is why the track object
            // is selected first; the tree node is removed when the removal is reported through
            // OnObjectRemoved.
            EditorLayer.MainFrm.sceneform.SceneExecAction(EXEACTION.DELETE, 0, 0, 0);
        }

        private void buttonX_AddNode_MouseDown(object sender, MouseEventArgs e)
        {
            // imageList1 holds normal, mouse-down and mouse-over images at indices 0, 1 and 2;
            // these handlers swap between them.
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
            buttonX_InsertNode.ImageIndex = 0;
        }

        /// <summary>
        /// Creates a plain track through buttonItemCreate_Click, then changes its type and
        /// refreshes the controls; the arc, polygon and helix buttons below follow the same steps
        /// with their own type.
        /// </summary>
        private void buttonItem_Circle_Click(object sender, EventArgs e)
        {
            buttonItemCreate_Click( sender,  e );
            KElement trackElement = PlotDataManager.Instance.PlotData.GetElement(m_TrackElementId);
            // Reads the track through m_TrackElementId, which buttonItemCreate_Click has just set
            // to the new element.
            CommandHelper.SetObjectProperty(trackElement.MovieObject.ID, EnumPropertyType.EPT_DATATRACK_EXPARAM_TrackType, 0, (object)EnumDataTrackType.EDTT_CIRCLE);
            OnSelectTrackChange();
        }

        private void buttonItem_Arc_Click(object sender, EventArgs e)
        {
            buttonItemCreate_Click( sender,  e );
            KElement trackElement = PlotDataManager.Instance.PlotData.GetElement(m_TrackElementId);
            CommandHelper.SetObjectProperty(trackElement.MovieObject.ID, EnumPropertyType.EPT_DATATRACK_EXPARAM_TrackType, 0, (object)EnumDataTrackType.EDTT_ARC);
            OnSelectTrackChange();
        }

        private void buttonItem_Phylon_Click(object sender, EventArgs e)
        {
            buttonItemCreate_Click( sender,  e );
            KElement trackElement = PlotDataManager.Instance.PlotData.GetElement(m_TrackElementId);
            CommandHelper.SetObjectProperty(trackElement.MovieObject.ID, EnumPropertyType.EPT_DATATRACK_EXPARAM_TrackType, 0, (object)EnumDataTrackType.EDTT_PHLYON);
            OnSelectTrackChange();

        }

        private void buttonItem_Helix_Click(object sender, EventArgs e)
        {
            buttonItemCreate_Click( sender,  e );
            KElement trackElement = PlotDataManager.Instance.PlotData.GetElement(m_TrackElementId);
            CommandHelper.SetObjectProperty(trackElement.MovieObject.ID, EnumPropertyType.EPT_DATATRACK_EXPARAM_TrackType, 0, (object)EnumDataTrackType.EDTT_HELIX);
            OnSelectTrackChange();
        }

        // 参数设置

        private void slider_PointNum_ValueChanged(object sender, EventArgs e)
        {
            // Each parameter handler below writes only when a track is selected; the new value
            // goes to the track as a property through CommandHelper.
            if (m_TrackElementId != uint.MaxValue)
            {
                KElement trackElement = PlotDataManager.Instance.PlotData.GetElement(m_TrackElementId);
                CommandHelper.SetObjectProperty(trackElement.MovieObject.ID, EnumPropertyType.EPT_DATATRACK_EXPARAM_ControlNum, 0, (object)slider_PointNum.Value);

            }
        }

        private void slider_angleStart_ValueChanged(object sender, EventArgs e)
        {
            if (m_TrackElementId != uint.MaxValue && !m_bGettingParams)
            {
                KElement trackElement = PlotDataManager.Instance.PlotData.GetElement(m_TrackElementId);
                // Slider degrees become radians before storing: 90 gives 90 * 3.1415925 / 180 ≈
                // 1.5708, and the range is -180 to 180 degrees.
                CommandHelper.SetObjectProperty(trackElement.MovieObject.ID, EnumPropertyType.EPT_DATATRACK_EXPARAM_StartRadian, 0, (object)(slider_angleStart.Value * 3.1415925f / 180.0f));

            }
        }

        private void doubleInput_Radius_ValueChanged(object sender, EventArgs e)
        {
            if (m_TrackElementId != uint.MaxValue)
            {
                KElement trackElement = PlotDataManager.Instance.PlotData.GetElement(m_TrackElementId);
                // The input holds a double, but the radius property is stored as a float.
                CommandHelper.SetObjectProperty(trackElement.MovieObject.ID, EnumPropertyType.EPT_DATATRACK_EXPARAM_Radius, 0, (object)(float)(doubleInput_Radius.Value));

            }
        }

        private void doubleInput_AngleLength_ValueChanged(object sender, EventArgs e)
        {
            if (m_TrackElementId != uint.MaxValue)
            {
                KElement trackElement = PlotDataManager.Instance.PlotData.GetElement(m_TrackElementId);
                // Degrees from the input become radians: 360 gives about 6.2832, and the input
                // accepts 0 to 10000 degrees.
                CommandHelper.SetObjectProperty(trackElement.MovieObject.ID, EnumPropertyType.EPT_DATATRACK_EXPARAM_ArcLength, 0, (object)((float)(doubleInput_AngleLength.Value) * 3.1415925f / 180.0f));

            }
        }

        private void checkBox_clockWise_CheckedChanged(object sender, EventArgs e)
        {

            if (m_TrackElementId != uint.MaxValue)
            {
                KElement trackElement = PlotDataManager.Instance.PlotData.GetElement(m_TrackElementId);
                CommandHelper.SetObjectProperty(trackElement.MovieObject.ID, EnumPropertyType.EPT_DATATRACK_EXPARAM_IfColockWise, 0, (object)checkBox_clockWise.Checked);

            }
        }

        private void slider_EndRadius_ValueChanged(object sender, EventArgs e)
        {
            if (m_TrackElementId != uint.MaxValue && !m_bGettingParams)
            {
                KElement trackElement = PlotDataManager.Instance.PlotData.GetElement(m_TrackElementId);
                float fValue = 0;
                // Slider position runs from -50 to 50 and is mapped in two pieces to an end-radius
                // ratio from 0 to 6, with position 0 giving 1.
                int i = slider_EndRadius.Value;
                if (i < 0)
                {
                    // Negative positions cover ratios 0 to 1: -50 gives 0, and -25 gives 25 / 50 =
                    // 0.5.
                    fValue = (i + 50) / 50.0f;
                }
                else
                {
                    // Positions 0 and up add a tenth each: 15 gives 1.5 + 1 = 2.5, and 50 gives 6.
                    fValue = i / 10.0f + 1;
                }

                CommandHelper.SetObjectProperty(trackElement.MovieObject.ID, EnumPropertyType.EPT_DATATRACK_EXPARAM_EndRadiusRadio, 0, (object)fValue);

            }
        }

        private void button_ChangeToBaseTrack_Click(object sender, EventArgs e)
        {
            if (m_TrackElementId != uint.MaxValue)
            {
                KElement trackElement = PlotDataManager.Instance.PlotData.GetElement(m_TrackElementId);
                // Turns the track back into a plain track, then refreshes so the parameter
                // controls are hidden again.
                CommandHelper.SetObjectProperty(trackElement.MovieObject.ID, EnumPropertyType.EPT_DATATRACK_EXPARAM_TrackType, 0, (object)EnumDataTrackType.EDTT_BASE);
                OnSelectTrackChange();
            }

        }

        /// <summary>
        /// Order matters: GetParams must set m_TrackType before ShowControls reads it, and
        /// OnShowTrackDummy then highlights the current track's points.
        /// </summary>
        private void OnSelectTrackChange()
        {
            GetParams();
            ShowControls(m_TrackType);
            OnShowTrackDummy();
        }

        private void OnShowTrackDummy()
        {
            // Point dummies are first turned off on every listed track, so that only the selected
            // one shows them after the next step.
            foreach (DevComponents.AdvTree.Node node in advTree1.Nodes)
            {
                uint currentSelectedElementId = (uint)(node.Tag);
                KElement pElement = PlotDataManager.Instance.PlotData.GetElement(currentSelectedElementId);
                if (pElement != null)
                    CommandHelper.SetObjectProperty(pElement.MovieObject.ID, EnumPropertyType.EPT_Data_Track_ShowPointDummy, 0, (object)false);
            }

            // With no track selected the lookup gives null, so no track ends up showing dummies.
            KElement trackElement = PlotDataManager.Instance.PlotData.GetElement(m_TrackElementId);
            if (trackElement != null)
                CommandHelper.SetObjectProperty(trackElement.MovieObject.ID, EnumPropertyType.EPT_Data_Track_ShowPointDummy, 0, (object)true);
        }

        private void GetParams()
        {
            if (m_TrackElementId != uint.MaxValue)
            {
                // Assigning the control values below raises their ValueChanged handlers, which
                // write back to the track in m_TrackElementId (all but the two sliders, which
                // would round the values). Callers must therefore set m_TrackElementId to this
                // track before calling.
                KElement trackElement = PlotDataManager.Instance.PlotData.GetElement(m_TrackElementId);
                // The flag stays set while the controls are filled, so the two slider handlers
                // skip their write-back.
                m_bGettingParams = true;
                m_TrackType = (EnumDataTrackType)CommandHelper.GetObjectProperty(trackElement.MovieObject.ID, EnumPropertyType.EPT_DATATRACK_EXPARAM_TrackType, 0);
                slider_PointNum.Value = (int)CommandHelper.GetObjectProperty(trackElement.MovieObject.ID, EnumPropertyType.EPT_DATATRACK_EXPARAM_ControlNum, 0);
                // Radians become whole degrees, and the int cast truncates toward zero: 1.0 rad
                // gives 57.29, stored as 57 on the slider.
                slider_angleStart.Value = (int)((float)CommandHelper.GetObjectProperty(trackElement.MovieObject.ID, EnumPropertyType.EPT_DATATRACK_EXPARAM_StartRadian, 0) * 180.0f / 3.1415925f);
                doubleInput_Radius.Value = (float)CommandHelper.GetObjectProperty(trackElement.MovieObject.ID, EnumPropertyType.EPT_DATATRACK_EXPARAM_Radius, 0);
                doubleInput_AngleLength.Value = (float)CommandHelper.GetObjectProperty(trackElement.MovieObject.ID, EnumPropertyType.EPT_DATATRACK_EXPARAM_ArcLength, 0) * 180.0f / 3.1415925f;
                checkBox_clockWise.Checked = (bool)CommandHelper.GetObjectProperty(trackElement.MovieObject.ID, EnumPropertyType.EPT_DATATRACK_EXPARAM_IfColockWise, 0);
                float fValue = (float)CommandHelper.GetObjectProperty(trackElement.MovieObject.ID, EnumPropertyType.EPT_DATATRACK_EXPARAM_EndRadiusRadio, 0);
                // Inverts the two-piece mapping of slider_EndRadius_ValueChanged: a ratio at or
                // below 1 uses a step of 50, and a ratio above 1 uses a step of 10.
                if (fValue <= 1)
                {
                    // A ratio of 0.5 gives (0.5 - 1) * 50 = -25, and 0 gives -50.
                    slider_EndRadius.Value = (int)((fValue - 1.0) * 50);
                }
                else
                {
                    // A ratio of 2.5 gives (2.5 - 1) * 10 = 15.
                    slider_EndRadius.Value = (int)((fValue - 1) * 10);
                }
                m_bGettingParams = false;
            }
            else
            {
                // With no track selected the type falls back to base, so ShowControls hides every
                // parameter control.
                m_TrackType = EnumDataTrackType.EDTT_BASE;
            }
        }

        private void ShowControls(EnumDataTrackType TrackType)
        {
            // Base tracks hide all parameter controls; circle and polygon show point count, start
            // angle, radius and direction; arc adds the arc length; helix adds the end-radius
            // slider as well. Any other type leaves visibility as it was.
            switch (TrackType)
            {
                case EnumDataTrackType.EDTT_BASE:
                    button_ChangeToBaseTrack.Visible = false;
                    slider_PointNum.Visible = false;
                    slider_angleStart.Visible = false;
                    doubleInput_Radius.Visible = false;
                    doubleInput_AngleLength.Visible = false;
                    label_Radius.Visible = false;
                    label_AngleLength.Visible = false;
                    checkBox_clockWise.Visible = false;
                    slider_EndRadius.Visible = false;
                    break;

                case EnumDataTrackType.EDTT_CIRCLE:
                    button_ChangeToBaseTrack.Visible = true;
                    slider_PointNum.Visible = true;
                    slider_angleStart.Visible = true;
                    doubleInput_Radius.Visible = true;
                    doubleInput_AngleLength.Visible = false;
                    label_Radius.Visible = true;
                    label_AngleLength.Visible = false;
                    checkBox_clockWise.Visible = true;
                    slider_EndRadius.Visible = false;
                    break;
                case EnumDataTrackType.EDTT_ARC:
                    button_ChangeToBaseTrack.Visible = true;
                    slider_PointNum.Visible = true;
                    slider_angleStart.Visible = true;
                    doubleInput_Radius.Visible = true;
                    doubleInput_AngleLength.Visible = true;
                    label_Radius.Visible = true;
                    label_AngleLength.Visible = true;
                    checkBox_clockWise.Visible = true;
                    slider_EndRadius.Visible = false;
                    break;

                case EnumDataTrackType.EDTT_PHLYON:
                    button_ChangeToBaseTrack.Visible = true;
                    slider_PointNum.Visible = true;
                    slider_angleStart.Visible = true;
                    doubleInput_Radius.Visible = true;
                    doubleInput_AngleLength.Visible = false;
                    label_Radius.Visible = true;
                    label_AngleLength.Visible = false;
                    checkBox_clockWise.Visible = true;
                    slider_EndRadius.Visible = false;
                    break;
                case EnumDataTrackType.EDTT_HELIX:
                    button_ChangeToBaseTrack.Visible = true;
                    slider_PointNum.Visible = true;
                    slider_angleStart.Visible = true;
                    doubleInput_Radius.Visible = true;
                    doubleInput_AngleLength.Visible = true;
                    label_Radius.Visible = true;
                    label_AngleLength.Visible = true;
                    checkBox_clockWise.Visible = true;
                    slider_EndRadius.Visible = true;
                    break;

            }
        }

        private void checkBox_InsertHead_CheckedChanged(object sender, EventArgs e)
        {
            bool bInsertHead = checkBox_InsertHead.Checked;
            // Checked puts new points at the head of the track and unchecked at the tail; the mode
            // is a single editor property, not stored on any track.
            enumAddTrackMode TrackAddMode = bInsertHead ? enumAddTrackMode.EATM_HEAD : enumAddTrackMode.EATM_TAIL;
            CommandHelper.SetEditorProperty(EnumPropertyType.EPT_Editor_TrackAddMode, (object)TrackAddMode);
        }
        /// <summary>
        /// 隐藏路径
        /// </summary>
        private void checkBox_Hide_CheckedChanged(object sender, EventArgs e)
        {
            bool bHide = checkBox_Hide.Checked; ;
            if (m_TrackElementId != uint.MaxValue)
            {
                KElement element = PlotDataManager.Instance.PlotData.GetElement(m_TrackElementId);
                if (element == null)
                    return;
                // Records the choice in the dictionary first so that restoring after playback uses
                // it, then sends the change with this form as sender so UpdateView skips the echo.
                m_TrackVisibleDict[m_TrackElementId] = !bHide;
                PlotDataManager.Instance.ChangeObjectValue(this, element.MovieObject.ID, EnumPropertyType.EPT_Object_Visable, (object)!bHide, false);
            }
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
        /// Exports the selected track to an .ed file chosen by the user, then reports success with
        /// the track's display text.
        /// </summary>
        private void buttonExport_Click(object sender, EventArgs e)
        {
            if (m_TrackElementId == uint.MaxValue)
            {
                string strMsg = "没有选择路径";
                MessageBox.Show(strMsg);
                return;
            }
            KElement trackElement = PlotDataManager.Instance.PlotData.GetElement(m_TrackElementId);
            if (trackElement == null)
            {
                return;
            }
            saveFileDialog1.Filter = "Element File (*.ed)|*.ed";
            saveFileDialog1.InitialDirectory = EditorLayer.SourcesDir;
            // FileName is reset to empty first, so a cancelled dialog leaves it empty and the
            // method returns without exporting.
            saveFileDialog1.FileName = "";
            saveFileDialog1.ShowDialog();
            if (saveFileDialog1.FileName == "")
                return;
            string saveFileName = saveFileDialog1.FileName;
            PlotDataManager.Instance.ExportElementToXml(saveFileName, trackElement.ID);
            string msg = string.Format("路径{0} 导出 成功!", trackElement.MovieObject.Text);
            System.Windows.Forms.MessageBox.Show(msg, "导出结束", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void buttonImport_Click(object sender, EventArgs e)
        {
            // The dialog is created here for each import and is not kept on the form.
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "Element File (*.ed)|*.ed";
            fileDialog.Multiselect = false;
            fileDialog.InitialDirectory = EditorLayer.SourcesDir;
            fileDialog.FileName = "";
            fileDialog.ShowDialog();
            if (fileDialog.FileName == "")
                return;
            // This method does not touch the tree; any list change comes through UpdateView
            // notifications.
            PlotDataManager.Instance.ImportElementFormXml(fileDialog.FileName);
            return;
        }

        private void advTree1_AfterCellEditComplete(object sender, DevComponents.AdvTree.CellEditEventArgs e)
        {
            // Cell.Parent is the edited node, whose Tag holds the track's element ID and whose
            // Text already holds the new name.
            uint currentSelectedElementId = (uint)(e.Cell.Parent.Tag);
            KElement pElement = PlotDataManager.Instance.PlotData.GetElement(currentSelectedElementId);
            if (pElement == null)
                return;
            // Sends the new name as the track's text with this form as sender, so OnValueChange
            // does not run again for it; the label is then refreshed from the object's text.
            PlotDataManager.Instance.ChangeObjectValue(this, pElement.MovieObject.ID, EnumPropertyType.EPT_TEXT, e.Cell.Parent.Text, true);
            this.labelX_TrackName.Text = pElement.MovieObject.Text;

        }
        /// <summary>
        /// 隐藏所有路径
        /// </summary>
        private void buttonhideAll_Click(object sender, EventArgs e)
        {
            // Checking Hide first hides the selected track through its own handler; the loop then
            // hides every listed track and records false for each.
            checkBox_Hide.Checked = true;
            foreach (DevComponents.AdvTree.Node node in advTree1.Nodes)
            {
                if (node.Tag is uint)
                {
                    uint iTrackElementId = (uint)(node.Tag);
                    KElement element = PlotDataManager.Instance.PlotData.GetElement(iTrackElementId);
                    if (element != null)
                    {
                        PlotDataManager.Instance.ChangeObjectValue(this, element.MovieObject.ID, EnumPropertyType.EPT_Object_Visable, (bool)false, false);
                        m_TrackVisibleDict[iTrackElementId] = false;
                    }
                }
            }
        }
        /// <summary>
        /// 显示所有路径
        /// </summary>
        private void buttonshowAll_Click(object sender, EventArgs e)
        {
            // Unchecking Hide shows the selected track through its handler before the loop shows
            // all listed tracks and records true for each.
            checkBox_Hide.Checked = false;
            foreach (DevComponents.AdvTree.Node node in advTree1.Nodes)
            {
                if (node.Tag is uint)
                {
                    uint iTrackElementId = (uint)(node.Tag);
                    KElement element = PlotDataManager.Instance.PlotData.GetElement(iTrackElementId);
                    if (element != null)
                    {
                        PlotDataManager.Instance.ChangeObjectValue(this, element.MovieObject.ID, EnumPropertyType.EPT_Object_Visable, (bool)true, false);
                        m_TrackVisibleDict[iTrackElementId] = true;
                    }
                }
            }

            // Afterwards the selected track's object is selected again in the scene.
            if (advTree1.SelectedNode != null)
            {
                uint currentSelectedElementId = (uint)(advTree1.SelectedNode.Tag);
                KElement element = PlotDataManager.Instance.PlotData.GetElement(currentSelectedElementId);
                CommandHelper.SelectedObj(element.MovieObject.ID, EnumSelectionOption.MSO_DEFAULT);            
            }
        }
    }
}
