/*
 * Shows the keyframe timelines of one selected action as a tree of curves in a curve-editing
 * control, and writes the user's edits back to the plot data. Plot-wide view events arrive through
 * UpdateView and attach, clear or refresh the tree. AttachAction clears the view, binds
 * KLineEditData to the action, then FillLine builds a root line, property lines, sub lines and
 * leaf curves from the action's timelines. Curve-control events copy controller positions into the
 * KFrameKey stored on each controller, then push clones of the root timelines to PlotDataManager
 * inside named history groups. Key frames are stored relative to the action's start frame and
 * shifted back when drawn, and a timer applies refreshes that were deferred through
 * m_RefreshCurveControl.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Windows;
using MovieEditor.DataLayer;
using MovieEditor.TimeLine;
using MovieEditor.History;
using CurveDataEditControlLib.Elements;
using CurveDataEditControlLib.Utils;
using System.Windows.Media;
using MessageBox = System.Windows.Forms.MessageBox;

namespace MovieEditor
{
    public class FrameKeyControl : Form, IView
    {
        /// <summary>
        /// Kind of node a curve line stands for in the editing tree. It is stored in LineTag.Type
        /// and read by GetBaseLines, GetParentLine and GetKeyValue to decide how to walk the tree.
        /// </summary>
        enum LineType
        {
            Root = 0,   // 根节点
            Base = 1,   // 关键属性
            Sub = 2,    // 非叶节点 如 线性曲线顶点位置 的三个子节点 x、y、z
            Normal = 3, // 叶节点
        }

        /// <summary>
        /// Object placed in every curve line's Data. Data is null for the root line, a
        /// KTimeLineBase for base and sub lines, and a KFrameTimeLine for leaf lines, as set in
        /// AddRootLine, AddNonLeafLine and AddLeafLine.
        /// </summary>
        class LineTag
        {
            public LineType Type;
            public object Data;
        }

        /// <summary>
        /// 关键帧编辑数据
        /// </summary>
        public class KLineEditData
        {
            private FrameKeyControl m_Parent;
            private bool m_bIsPreView = false;
            private int m_nStartFrame = 0;
            private int m_nEndFrame = 0;
            /// <summary>
            /// uint.MaxValue marks that no object is attached, and IsVaild treats it as invalid.
            /// </summary>
            private uint m_nObjectId = uint.MaxValue;
            private uint m_nActionId = uint.MaxValue;  // 当前激活状态的动作Id
            private string m_ActionText = string.Empty;
            private EnumActionType m_eActionType = EnumActionType.EAT_IllEgalActionType;     // 当前激活状态的动作类型
            /// <summary>
            /// BindData replaces this reference with the dictionary returned by the action's
            /// GetTimeLines(true). Clear empties whichever dictionary is held at that moment.
            /// </summary>
            private Dictionary<EnumPropertyType, KTimeLineBase> m_mapTimeLine = new Dictionary<EnumPropertyType, KTimeLineBase>();

            public KLineEditData(FrameKeyControl parent)
            {
                m_Parent = parent;
            }

            /// <summary>
            /// Has a public setter, unlike ActionId, because AttachElement sets the object before
            /// any action is bound and sets uint.MaxValue when there is no element.
            /// </summary>
            public uint ObjectId
            {
                get
                {
                    return m_nObjectId;
                }

                set
                {
                    m_nObjectId = value;
                }
            }

            /// <summary>
            /// Read-only: only BindData sets it and only Clear resets it, so it always matches the
            /// last bound action or is uint.MaxValue.
            /// </summary>
            public uint ActionId
            {
                get
                {
                    return m_nActionId;
                }
            }

            public string ActionText
            {
                get
                {
                    return m_ActionText;
                }
            }

            public int StartFrame
            {
                get
                {
                    return m_nStartFrame;
                }

                set
                {
                    m_nStartFrame = value;
                }
            }

            public int EndFrame
            {
                get
                {
                    return m_nEndFrame;
                }

                set
                {
                    m_nEndFrame = value;
                }
            }

            public EnumActionType ActionType
            {
                get
                {
                    return m_eActionType;
                }
            }

            public bool IsPreView
            {
                get
                {
                    return m_bIsPreView;
                }
            }

            public Dictionary<EnumPropertyType, KTimeLineBase> MapTimeLine
            {
                get
                {
                    return m_mapTimeLine;
                }
            }

            /// <summary>
            /// 检查有效性（当前动作正确与否）
            /// </summary>
            /// <param name="bCheckCanKey">是否检查动作可关键化</param>
            /// <returns></returns>
            public bool IsVaild(bool bCheckCanKey)
            {
                bool bValid = true;
                // The base check needs an action id, an object id and at least one timeline. For
                // example, a bound action with an empty timeline map fails here.
                if (this.ActionId == uint.MaxValue || this.ObjectId == uint.MaxValue || MapTimeLine.Count == 0)
                {
                    bValid = false;
                }
                // When bCheckCanKey is set, the result comes only from the action's IsCanFrameKey
                // and replaces the base check. An action id that PlotDataManager cannot resolve
                // returns false.
                if (bCheckCanKey)
                {
                    KAction cCurAction = PlotDataManager.Instance.GetAction(this.ActionId);
                    if (cCurAction == null)
                        return false;
                    bValid = cCurAction.IsCanFrameKey();
                }
                return bValid;
            }

            /// <summary>
            /// The range is inclusive at both ends. With StartFrame 10 and EndFrame 40, frames 10
            /// and 40 pass and frame 41 fails.
            /// </summary>
            public bool IsVaildRange(int nFrame)
            {
                if (m_nStartFrame <= nFrame && nFrame <= m_nEndFrame)
                    return true;
                return false;
            }

            /// <summary>
            /// Resets only the action-related fields. ObjectId, StartFrame and EndFrame keep their
            /// values, so a cleared instance still remembers which object was attached.
            /// </summary>
            public void Clear()
            {
                m_ActionText = string.Empty;
                m_nActionId = uint.MaxValue;
                m_bIsPreView = false;
                m_eActionType = EnumActionType.EAT_IllEgalActionType;
                this.MapTimeLine.Clear();
            }

            public void BindData(KAction action)
            {
                // A null action leaves the current binding untouched.
                if (action == null)
                    return;

                this.m_bIsPreView = action.IsPreView;
                this.ObjectId = action.ObjectID;
                this.m_nActionId = action.ID;
                this.m_ActionText = action.Text;
                this.m_eActionType = action.Type;
                this.m_nStartFrame = action.StartFrame;
                this.m_nEndFrame = action.EndFrame;
                // The frame range and the timelines come from the action itself, so the StartFrame
                // offset used for key frames always matches the bound action.
                this.m_mapTimeLine = action.GetTimeLines(true);
            }

            /// <summary>
            /// 帧关键控制器里一组帧控制线组的所有基础属性时间轴的 最大帧号
            /// </summary>
            /// <param name="mapTimeLine">帧控制线组的所有基础属性时间轴</param>
            /// <returns>时间轴总长</returns>
            public int ComputeMaxFrame(Dictionary<EnumPropertyType, KTimeLineBase> mapTimeLine)
            {
                // Starts at -1 so that a null or empty map returns -1. Otherwise it returns the
                // largest GetMaxFrame, for example 55 for timelines that end at 30 and 55.
                int MaxFrame = -1;
                if (mapTimeLine == null)
                    return MaxFrame;
                foreach (KTimeLineBase timeLine in mapTimeLine.Values)
                {
                    int nFrame = timeLine.GetMaxFrame();
                    if (nFrame > MaxFrame)
                    {
                        MaxFrame = nFrame;
                    }
                }
                return MaxFrame;
            }
        }

        #region View Event

        /// <summary>
        /// Events whose sender is this form are ignored. That includes those raised by its own
        /// ChangeActionValue, ChangeTimeShaft and UpdateAllView calls. Any exception thrown while
        /// handling an event is shown in a message box and not rethrown.
        /// </summary>
        public void UpdateView(object pSender, PlotEventArg e)
        {
            try
            {
                if (pSender != this)
                {
                    switch (e.EventId)
                    {
                        case ViewEventId.ElementsSelected:  // 被选择的元素
                            break;
                        // Param1 may be a single KAction or a generic list of actions. For a list,
                        // only the last element is attached, and an empty list changes nothing.
                        case ViewEventId.ActionSelected:
                            {
                                if (e.Param1 == null)
                                    break;
                                if (e.Param1 is KAction)
                                {
                                    KAction action = e.Param1 as KAction;
                                    this.AttachAction(action);
                                }
                                else if (e.Param1.GetType().IsGenericType && e.Param1 is System.Collections.IEnumerable)
                                {
                                    var actions = (System.Collections.Generic.List<KAction>)e.Param1;
                                    if (actions.Count == 0)
                                        break;

                                    KAction action = actions[actions.Count-1];
                                    this.AttachAction(action);
                                }
                            }
                            break;
                        // Clears the view only when the removed action is the one being edited.
                        // Removing any other action leaves the tree alone.
                        case ViewEventId.ActionRemoved:
                            {
                                if (!(e.Param1 is KAction))
                                    break;
                                var action = e.Param1 as KAction;
                                if (this.m_EditData.ActionId != action.ID)
                                    break;
                                this.ClearData();
                            }
                            break;
                        // Compares the removed element's MovieObject id with the attached object,
                        // so removing another object does not clear the view.
                        case ViewEventId.ObjectRemoved:
                            {
                                if (!(e.Param1 is KElement))
                                    break;
                                var element = e.Param1 as KElement;
                                if (this.m_EditData.ObjectId != element.MovieObject.ID)
                                    break;
                                this.ClearData();
                            }
                            break;
                        case ViewEventId.ValueChanged:
                            {
                                this.OnValueChanged(e);
                            }
                            break;
                        case ViewEventId.ChangeTimeShaft:
                            {
                                this.OnChangeTimeShaft(e);
                                break;
                            }
                        case ViewEventId.FaceLiftTimeLineActivationChanged:
                            {
                                this.OnFaceLiftTimeLineActivationChanged(e);
                                break;
                            }
                        // Both event ids are handled the same way: the curve line whose name
                        // equals Param2 becomes the current line.
                        case ViewEventId.FaceLiftTimeLineSelected:
                        case ViewEventId.MetaFaceTimeLineActivationChanged:
                            {
                                this.OnFaceLiftTimeLineSelected(e);
                                break;
                            }
                        case ViewEventId.AniFrameKeyModified:
                            {
                                this.OnFrameKeyModified(e);
                                break;
                            }
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("FrameKeyControl::UpdateView :"+ex.ToString());                
            }
        }

        private void OnChangeTimeShaft(PlotEventArg e)
        {
            // Param1 must be a boxed int. Any other type throws here, and UpdateView catches it
            // and shows a message box.
            int frame = (int)e.Param1;
            EnumMovieEditorState eEditorState = (EnumMovieEditorState)e.Param2;
            this.CurveDataEdit.UpdateCurrentFrame(frame, false);
        }

        /// <summary>
        /// Reacts to property changes on plot objects. A change to the attached action's type or
        /// frame range updates the stored range, then either rebuilds the tree at once or leaves
        /// that to the timer, depending on action.UpdateFrameViewInstantly.
        /// </summary>
        void OnValueChanged(PlotEventArg e)
        {
            try
            {
                if (e.Param1 is KBaseClass && e.Param2 is ValueChangedParam)
                {
                    KBaseClass elem = e.Param1 as KBaseClass;
                    var param = e.Param2 as ValueChangedParam;
                    switch (param.propertyType)
                    {
                        case EnumPropertyType.EPT_ACTION_TYPE:
                        case EnumPropertyType.EPT_ACTION_FRAME_RANGE:
                            {
                                if (!(e.Param1 is KAction))
                                    break;

                                var action = e.Param1 as KAction;
                                // A rebuild is needed only when the start or end frame really
                                // moved. For example, an action going from 10..40 to 10..50
                                // triggers one, but an unchanged range does not.
                                if (action != null && m_EditData.ActionId == action.ID && (m_EditData.StartFrame != action.StartFrame || m_EditData.EndFrame != action.EndFrame))
                                {
                                    m_EditData.StartFrame = action.StartFrame;
                                    m_EditData.EndFrame = action.EndFrame;
                                    if (action.UpdateFrameViewInstantly)
                                        this._UpdateCurveControl();
                                    else
                                        this.m_RefreshCurveControl = true;
                                }
                            }
                            break;
                        case EnumPropertyType.EPT_TEXT:
                            break;
                        // Any other property whose new value is a timeline schedules a deferred
                        // rebuild. Setting the flag only while it is false means many changes
                        // between timer ticks cost a single rebuild.
                        default:
                            {
                                if (m_RefreshCurveControl == false)
                                {
                                    if (param.newValue is KTimeLineBase)
                                    {
                                        this.m_RefreshCurveControl = true;
                                    }
                                }
                            }
                            break;
                    }
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show("FrameKeyForm::OnValueChanged :"+ex.Message);
            }
        }

        #endregion

        /// <summary>
        /// Created once in Init and never replaced. It holds the action, object and frame range
        /// currently shown.
        /// </summary>
        private KLineEditData m_EditData = null;

        #region Control
        /// <summary>
        /// Request for a full rebuild of the tree. It is set by OnValueChanged and cleared by
        /// timer1_Tick or _UpdateCurveControl after RefreshCurCurve runs.
        /// </summary>
        bool m_RefreshCurveControl = false;

        public CurveDataEditWinFormControlLib.CurveDataEditWinFormControl CurveDataEdit
        {
            get
            {
                return this.curveDataEditWinFormControl1;
            }
        }

        /// <summary>
        /// Cursor frame in the curve control's own numbering, the same numbering as the action's
        /// StartFrame and EndFrame, not relative to the action.
        /// </summary>
        public int TimeShaftFrame
        {
            get
            {
                return this.curveDataEditWinFormControl1.TimeShaftCursorFrame;
            }
        }

        #endregion

        int m_nRootLineId = -1;        //当前帧编辑树根节点Id
        System.Windows.Media.Color m_TimeShaftControlBackColor;
        /// <summary>
        /// Turned off while this form adds controllers itself, so AfterLineControlerAdded does not
        /// create a second KFrameKey. AddLeafLine binds existing keys, and ForceSetKey calls
        /// AddFrameKey on its own.
        /// </summary>
        bool m_bEnableFrameKeyAdd = true;
        /// <summary>
        /// Set only while ClearCurveDataEditLine empties the control. AfterLineControlerRemoved
        /// then does not strip keys from the timelines when the view is merely being reset.
        /// </summary>
        bool m_bClearLines = false;
        private CurveDataEditControlLib.Elements.Line m_CurrentLine;  //当前激活线
        /// <summary>
        /// Cleared when the form closes and exposed through IsShow.
        /// </summary>
        private bool m_bShown = false;

        public bool IsShow
        {
            get
            {
                return m_bShown;
            }
        }

        public FrameKeyControl()
        {
            // Order matters: the controls must exist before Init uses them, handlers are bound
            // next, and only then is the form registered as a view, so no UpdateView arrives
            // before m_EditData exists.
            InitializeComponent();
            Init();
            BindEvent();
            PlotDataManager.Instance.AddView(this);
        }

        /// <summary>
        /// Creates the edit data and ties the manage panel to the curve control. It also hides
        /// three context-menu items that are looked up by their exact text: add, delete and adjust
        /// keyframe.
        /// </summary>
        void Init()
        {
            m_EditData = new KLineEditData(this);            
            this.curveDataManageWinFormControl1.Init(this.CurveDataEdit);
            this.m_TimeShaftControlBackColor = CurveDataEdit.TimeShaftControlBackColor;
            this.CurveDataEdit.UpdateContextMenuVisible("添加关键帧", false);
            this.CurveDataEdit.UpdateContextMenuVisible("删除关键帧", false);
            this.CurveDataEdit.UpdateContextMenuVisible("调整关键帧", false);
        }

        /// <summary>
        /// Controller-level events (moved, added, removed, copied, type changed) keep each
        /// controller's KFrameKey and its KFrameTimeLine in step with the drawing. The AfterUser
        /// events and the adjustor-moved event then push the affected root timelines to
        /// PlotDataManager.
        /// </summary>
        void BindEvent()
        {
            this.CurveDataEdit.AfterCurveAdjustorMoved += new EventHandler<CurveDataEditControlLib.Events.CurveAdjustorEventArgs>(AfterCurveAdjustorMoved);
            this.CurveDataEdit.AfterLineControlerMoved += new EventHandler<CurveDataEditControlLib.Events.LineControlerEventArgs>(AfterLineControlerMoved);
            this.CurveDataEdit.AfterLineControlerAdded += new EventHandler<CurveDataEditControlLib.Events.LineControlerEventArgs>(AfterLineControlerAdded);
            this.CurveDataEdit.AfterLineControlerRemoved += new EventHandler<CurveDataEditControlLib.Events.LineControlerGroupEventArgs>(AfterLineControlerRemoved);
            this.CurveDataEdit.AfterLineControlerLineTypeChanged += new EventHandler<CurveDataEditControlLib.Events.LineControlerEventArgs>(AfterLineControlerLineTypeChanged);
            this.CurveDataEdit.AfterLineControlerCopied += new EventHandler<CurveDataEditControlLib.Events.LineControlerGroupEventArgs>(AfterLineControlerCopied);

            this.CurveDataEdit.AfterCurrentLineChanged += new EventHandler<CurveDataEditControlLib.Events.LineEventArgs>(this.AfterCurrentLineChanged);
            this.CurveDataEdit.AfterTimeShaftCursorMoved += new EventHandler(this.AfterTimeShaftCursorMoved);

            curveDataManageWinFormControl1.OnAddKeyFrame += new EventHandler(OnAddKeyFrame);
            curveDataManageWinFormControl1.OnBeginAnimation += new EventHandler(OnBeginAnimation);
            curveDataManageWinFormControl1.OnStopAnimation += new EventHandler(OnStopAnimation);

            this.CurveDataEdit.AfterUserAddLineControler += new EventHandler(AfterUserOperated);
            this.CurveDataEdit.AfterUserRemoveLineControler += new EventHandler(AfterUserOperated);
            this.CurveDataEdit.AfterUserMoveLineControler += new EventHandler(AfterUserMoveLineControler);
            this.CurveDataEdit.AfterUserUpdateLineType += new EventHandler(AfterUserOperated);
            this.CurveDataEdit.DefaultLineTypeChanged += OnDefaultLineTypeChanged;
        }

        /// <summary>
        /// Applies the control's new default line type to every drawn line, then writes the base
        /// timelines reachable from m_CurrentLine back in a single undo group labelled as a
        /// curve-type change. Finally it tells the other views about the new type.
        /// </summary>
        private void OnDefaultLineTypeChanged(object sender, EventArgs e)
        {
            KHistoryManager.Instance.BeginGroup("更改曲线类型");
            var allLines = this.CurveDataEdit.GetAllLine();
            foreach (var line in allLines)
            {
                line.UpdateLineType(this.CurveDataEdit.CurrentLineType);
            }
            UpdateCurrentLineDataToEngine();
            KHistoryManager.Instance.EndGroup();

            PlotDataManager.Instance.UpdateAllView(this, ViewEventId.DefaultLineTypeChanged, this.CurveDataEdit.CurrentLineType, null);
        }

        /// <summary>
        /// A tangent handle was dragged: its owning controller's key is refreshed first, so the
        /// push in AfterUserOperated sends the updated control points.
        /// </summary>
        private void AfterCurveAdjustorMoved(object sender, CurveDataEditControlLib.Events.CurveAdjustorEventArgs e)
        {
            OnChangeFrameKey(e.CurrentCurveAdjustor.LineControler);
            AfterUserOperated(sender, e);
        }

        /// <summary>
        /// Wraps the push in an undo group labelled as a value change. EndGroup runs even after an
        /// error, because the catch only shows a message and does not rethrow.
        /// </summary>
        private void AfterUserMoveLineControler(object sender, EventArgs e)
        {
            KHistoryManager.Instance.BeginGroup("改值");
            try
            {
                UpdateCurrentLineDataToEngine();
            }
            catch (Exception ex)
            {
                MessageBox.Show("FrameKeyControl::AfterUserMoveLineControler" + ex.Message, "错误", MessageBoxButtons.OK);
            }
            KHistoryManager.Instance.EndGroup();
        }

        /// <summary>
        /// Shared by the user add, remove and line-type events. Like the move handler, it always
        /// closes the history group it opens.
        /// </summary>
        private void AfterUserOperated(object sender, EventArgs e)
        {
            KHistoryManager.Instance.BeginGroup("改值");
            try
            {
                UpdateCurrentLineDataToEngine();
            }
            catch (Exception ex)
            {
                MessageBox.Show("FrameKeyControl::AfterUserOperated" + ex.Message, "错误", MessageBoxButtons.OK);
            }
            KHistoryManager.Instance.EndGroup();
        }

        /// <summary>
        /// Pushes the root timelines behind the current line. A root line yields all base
        /// timelines, any other line yields its one base ancestor, and a null current line yields
        /// none, so then only SyncCamera runs.
        /// </summary>
        private void UpdateCurrentLineDataToEngine()
        {
            var lineBaseGroup = new List<KTimeLineBase>();
            GetBaseLines(m_CurrentLine, ref lineBaseGroup);

            foreach (KTimeLineBase lineBase in lineBaseGroup)
            {
                UpdateLineDataToEngine(lineBase);
            }
            SyncCamera();
        }

        /// <summary>
        /// Turns a logical point into an offset from the x position of a frame. For example, if the
        /// frame maps to x = 120, the point (130, 0.5) becomes (10, 0.5).
        /// </summary>
        Point ConverToRelative(int nFrame, Point logicalPos)
        {
            double XForFrame = this.CurveDataEdit.Frame2LogicalX(nFrame);
            Point relativePos = logicalPos;
            relativePos.X -= XForFrame;
            return relativePos;
        }

        // 有KLineControler被添加的回调处理
        private void AfterLineControlerAdded(object sender, CurveDataEditControlLib.Events.LineControlerEventArgs e)
        {
            // Skips controllers added by this form itself, whose keys already exist or are created
            // by the caller.
            if (!m_bEnableFrameKeyAdd)
                return;
            var frameKey = new KFrameKey();
            frameKey.ID = e.CurrentLineControler.ID;
            // Keys store frames relative to the action start: a controller at frame 25 with
            // StartFrame 10 gives key Frame 15.
            frameKey.Frame = e.CurrentLineControler.Frame-m_EditData.StartFrame;
            frameKey.Y = e.CurrentLineControler.Y;
            frameKey.ControlPoint1 = e.CurrentLineControler.LeftCurveAdjustor.LogicalPosition;
            frameKey.ControlPoint2 = e.CurrentLineControler.RightCurveAdjustor.LogicalPosition;
            frameKey.lineType = e.CurrentLineControler.LineType;

            // Storing the key on the controller lets later move, remove and copy events find it
            // through lineControler.Data.
            e.CurrentLineControler.Data = frameKey;
            // The controller's line must be a leaf created by AddLeafLine, whose LineTag holds a
            // KFrameTimeLine.
            KFrameTimeLine frameTimeLine = (e.CurrentLineControler.Line.Data as LineTag).Data as KFrameTimeLine;
            frameTimeLine.AddFrameKey(frameKey);
        }

        private void AfterLineControlerRemoved(object sender, CurveDataEditControlLib.Events.LineControlerGroupEventArgs e)
        {
            // Controllers removed while the view is being cleared must not delete keys from the
            // underlying timelines.
            if (m_bClearLines)
                return;
            foreach (CurveDataEditControlLib.Elements.LineControler lineControler in e.LineControlerGroup)
            {
                // For each removed controller, its key is taken out of the leaf timeline.
                // FrameData is then resampled from the line's remaining shape between StartFrame
                // and EndFrame.
                KFrameTimeLine cFrameTimeLine = (lineControler.Line.Data as LineTag).Data as KFrameTimeLine;
                KTimeLineBase parentBase = cFrameTimeLine.Parent;
                KFrameKey key = lineControler.Data as KFrameKey;               
                cFrameTimeLine.RemoveFrameKey(key);
                cFrameTimeLine.FrameData = lineControler.Line.GetLogicalY(m_EditData.StartFrame, m_EditData.EndFrame);
            }                        
        }

        private void AfterLineControlerMoved(object sender, CurveDataEditControlLib.Events.LineControlerEventArgs e)
        {
            OnChangeFrameKey(e.CurrentLineControler);
        }

        /// <summary>
        /// Each copied controller gets a fresh KFrameKey built from its position, which is added to
        /// its leaf timeline, and FrameData is resampled. The base timelines touched by all copies
        /// are collected first, so each one is pushed only once inside the copy history group.
        /// </summary>
        private void AfterLineControlerCopied(object sender, CurveDataEditControlLib.Events.LineControlerGroupEventArgs e)
        {
            List<KTimeLineBase> LineBaseGroup = new List<KTimeLineBase>();
            foreach (CurveDataEditControlLib.Elements.LineControler lineControler in e.LineControlerGroup)
            {
                KFrameKey frameKey = new KFrameKey();
                frameKey.ID = lineControler.ID;
                frameKey.Frame = lineControler.Frame - m_EditData.StartFrame;
                frameKey.Y = lineControler.Y;
                frameKey.ControlPoint1 = lineControler.LeftCurveAdjustor.LogicalPosition;
                frameKey.ControlPoint2 = lineControler.RightCurveAdjustor.LogicalPosition;
                frameKey.lineType = lineControler.LineType;
                
                lineControler.Data = frameKey;
                List<KTimeLineBase> _LineBaseGroup = new List<KTimeLineBase>();
                GetBaseLines(lineControler.Line, ref _LineBaseGroup);
                foreach (KTimeLineBase lineBase in _LineBaseGroup)
                {
                    // Copies spread over several leaves of one base would otherwise push that base
                    // several times.
                    if (!LineBaseGroup.Contains(lineBase))
                        LineBaseGroup.Add(lineBase);
                }

                KFrameTimeLine frameTimeLine = (lineControler.Line.Data as LineTag).Data as KFrameTimeLine;
                frameTimeLine.AddFrameKey(frameKey);
                
                int nMaxFrame = frameTimeLine.MaxFrame;
                frameTimeLine.FrameData = lineControler.Line.GetLogicalY(m_EditData.StartFrame, m_EditData.EndFrame);
            }

            KHistoryManager.Instance.BeginGroup("复制");
            try
            {
                foreach (KTimeLineBase lineBase in LineBaseGroup)
                {
                    UpdateLineDataToEngine(lineBase);
                }
                SyncCamera();
            }
            catch (Exception ex)
            {
                MessageBox.Show("FrameKeyControl::AfterLineControlerCopied" + ex.Message, "错误", MessageBoxButtons.OK);
            }
            KHistoryManager.Instance.EndGroup();
        }

        private void AfterLineControlerLineTypeChanged(object sender, CurveDataEditControlLib.Events.LineControlerEventArgs e)
        {
            OnChangeFrameKey(e.CurrentLineControler);
        }

        /// <summary>
        /// Tracks the active line. It is the target of OnAddKeyFrame and of the pushes in the
        /// user-operation handlers.
        /// </summary>
        private void AfterCurrentLineChanged(object sender, CurveDataEditControlLib.Events.LineEventArgs e)
        {
            m_CurrentLine = e.CurrentLine;
        }

        // 响应添加帧关键的按钮调用
        private void OnAddKeyFrame(object sender, System.EventArgs e)
        {
            // Adding a key needs an active line, a bound action that allows keys, and a cursor
            // inside the action's inclusive frame range. If any check fails, nothing happens.
            if (m_CurrentLine == null)
                return;

            if (!IsValid(true))
                return;

            if (!m_EditData.IsVaildRange(this.CurveDataEdit.TimeShaftCursorFrame))
                return;

            // Writes keys at the cursor on every leaf under the current line, then pushes the
            // affected base timelines and seeks the camera if the object is one.
            this.ForceSetKey(m_CurrentLine, this.CurveDataEdit.TimeShaftCursorFrame);
            KHistoryManager.Instance.BeginGroup("改值");
            try
            {
                List<KTimeLineBase> LineBaseGroup = new List<KTimeLineBase>();
                GetBaseLines(m_CurrentLine, ref LineBaseGroup);

                foreach (KTimeLineBase lineBase in LineBaseGroup)
                {
                    UpdateLineDataToEngine(lineBase);
                }
                SyncCamera();
            }
            catch (Exception ex)
            {
                MessageBox.Show("FrameKeyControl::OnAddKeyFrame" + ex.Message, "错误", MessageBoxButtons.OK);
            }
            KHistoryManager.Instance.EndGroup();
        }

        private void OnBeginAnimation(object sender, System.EventArgs e)
        {
            CommandHelper.PreViewAction((int)m_EditData.ActionId);
        }

        private void OnStopAnimation(object sender, System.EventArgs e)
        {
            PlotDataManager.Instance.ChangeMovieEditorState(null, EnumMovieEditorState.MES_STOP,true);
        }

        /// <summary>
        /// Broadcasts cursor moves with this form as sender, so its own UpdateView skips the echo.
        /// </summary>
        private void AfterTimeShaftCursorMoved(object sender, System.EventArgs e)
        {
            PlotDataManager.Instance.ChangeTimeShaft(this, this.CurveDataEdit.TimeShaftCursorFrame, true);
        }

        /// <summary>
        /// Seeks only while the editor is neither playing nor recording. The cursor frame is
        /// shifted by the plot's start frame, for example cursor 12 with plot start 100 seeks frame
        /// 112.
        /// </summary>
        private void PlotSeekFrame()
        {
            if (PlotDataManager.Instance.EditorState != EnumMovieEditorState.MES_PLAY &&
                PlotDataManager.Instance.EditorState != EnumMovieEditorState.MES_REC)
            {
                int nCurFrame = this.CurveDataEdit.TimeShaftCursorFrame + PlotDataManager.Instance.StartFrame;
                CommandHelper.PlotSeekFrame(nCurFrame);
            }
        }

        // 对叶子节点（曲线名称）的添加
        private void AddLeafLine(CurveDataEditControlLib.Elements.Line parentLine)
        {
            if (parentLine == null)
            {
                return;
            }
            LineTag tag = parentLine.Data as LineTag;
            if (tag == null)
                return;

            KTimeLineBase lineBase = tag.Data as KTimeLineBase;
            if (lineBase == null)
                return;

            int newLineId = -1;
            foreach (KFrameTimeLine frameTimeLine in lineBase.TimeLines)
            {
                newLineId = this.CurveDataEdit.AddLine(parentLine, true);
                frameTimeLine.Tag = newLineId;
                frameTimeLine.ID = newLineId;

                CurveDataEditControlLib.Elements.Line newLine = CurveDataEdit.GetLine(newLineId);
                LineTag newLineTag = new LineTag();
                newLineTag.Type = LineType.Normal;
                newLineTag.Data = frameTimeLine;
                newLine.Data = newLineTag;
                newLine.Name = frameTimeLine.Name;

                List<int> LineControlerFrames = new List<int>();
                List<double> LineControlerYList = new List<double>();
                foreach (KFrameKey frameKey in frameTimeLine.FrameKeys)
                {
                    // Converts the stored relative frame back to control numbering: nFrame 15 with
                    // StartFrame 10 draws at frame 25.
                    int nFrame = frameKey.nFrame + m_EditData.StartFrame;
                    LineControlerFrames.Add(nFrame);
                    LineControlerYList.Add(frameKey.Y);
                }

                // Added-controller events are muted here because the keys already exist and are
                // bound to the controllers in the loop below.
                m_bEnableFrameKeyAdd = false;
                List<CurveDataEditControlLib.Elements.LineControler> newLineControlers = this.CurveDataEdit.AddLineControler(newLine.ID, LineControlerFrames,LineControlerYList);
                m_bEnableFrameKeyAdd = true;
                KFrameKey[] frameKeys = frameTimeLine.FrameKeys;
                // Pairs controllers with keys by index, so the control must return them in the
                // same order and count as FrameKeys.
                for (int i = 0; i < newLineControlers.Count; ++i)
                {
                    CurveDataEditControlLib.Elements.LineControler lc = newLineControlers[i];
                    KFrameKey keyFrame = frameKeys[i];
                    lc.LineType = keyFrame.lineType;
                    lc.Data = keyFrame;
                    double XFrame = this.CurveDataEdit.Frame2LogicalX(lc.Frame);
                    // If both stored control points lie on the same side of the key's x, they are
                    // treated as offsets and shifted by XFrame; otherwise they are used as
                    // absolute positions. With XFrame 200, stored x values -20 and 5 both lie
                    // below 200 and become 180 and 205, while 190 and 210 are used unchanged.
                    if ((keyFrame.ControlPoint1.X < XFrame && keyFrame.ControlPoint2.X < XFrame) || (keyFrame.ControlPoint1.X > XFrame && keyFrame.ControlPoint2.X > XFrame))
                    {
                        Point temp1 = new Point(XFrame + keyFrame.ControlPoint1.X, keyFrame.ControlPoint1.Y);
                        lc.LeftCurveAdjustor.MoveTo(temp1,false);
                        Point temp2 = new Point(XFrame + keyFrame.ControlPoint2.X, keyFrame.ControlPoint2.Y);
                        lc.RightCurveAdjustor.MoveTo(temp2, false);
                    }
                    else
                    {
                        lc.LeftCurveAdjustor.MoveTo(keyFrame.ControlPoint1, false);
                        lc.RightCurveAdjustor.MoveTo(keyFrame.ControlPoint2, false);
                    }                    
                    // The key takes the new controller's id, so OnFrameKeyModified can later find
                    // the controller with GetLineControler(snapshotKey.ID).
                    keyFrame.ID = lc.ID;
                }
            }
        }

        /// <summary>
        /// Creates a non-leaf line under parentLine and returns null if either argument is null.
        /// The line id is recorded in the timeline's LineID, which OnFrameKeyModified uses to find
        /// the line again. A timeline without a Parent becomes a Base node, any other a Sub node.
        /// </summary>
        private CurveDataEditControlLib.Elements.Line AddNonLeafLine(CurveDataEditControlLib.Elements.Line parentLine, KTimeLineBase _Line)
        {
            if (parentLine == null || _Line == null)
                return null;
            int newLineId = this.CurveDataEdit.AddLine(parentLine, false);
            _Line.LineID = newLineId;
            CurveDataEditControlLib.Elements.Line newLine = CurveDataEdit.GetLine(newLineId);
            newLine.Name = _Line.Name;
            LineType lineType = _Line.Parent == null ? LineType.Base : LineType.Sub;
            LineTag tag = new LineTag();
            tag.Type = lineType;
            tag.Data = _Line;
            newLine.Data = tag;
            return newLine;
        }

        /// <summary>
        /// 递归添加曲线（树状的）
        /// </summary>
        /// <param name="parentLine"></param>
        /// <param name="timeLine"></param>
        public void AddLineRecursive(CurveDataEditControlLib.Elements.Line parentLine, KTimeLineBase timeLine)
        {
            // Builds the node, then its own leaf curves, then its sub-timelines recursively. For
            // example, a base timeline with one sub-timeline that has x, y and z leaves gives
            // base, sub, and three leaves under the sub.
            CurveDataEditControlLib.Elements.Line newLine = AddNonLeafLine(parentLine, timeLine);
            if (newLine == null)
                return;
            AddLeafLine(newLine);
            List<KTimeLineBase> SubLines = timeLine.GetSubLines();
            foreach (KTimeLineBase subLine in SubLines)
            {
                AddLineRecursive(newLine, subLine);
            }
        }

        private CurveDataEditControlLib.Elements.Line AddRootLine()
        {
            // The root id is kept so FillLine can make the root the current line. The root is
            // named after the action text.
            m_nRootLineId = this.CurveDataEdit.AddLine(false);
            CurveDataEditControlLib.Elements.Line rootLine = this.CurveDataEdit.GetLine(m_nRootLineId);
            rootLine.Name = m_EditData.ActionText;
            LineTag rootTag = new LineTag();
            rootTag.Type = LineType.Root;
            rootTag.Data = null;
            rootLine.Data = rootTag;

            return rootLine;

        }

        // 表现帧关键编辑数据
        private void FillLine()
        {
            try
            {
                // An action without timelines leaves the view empty, with no root line.
                if (m_EditData.MapTimeLine.Count == 0)
                    return;

                CurveDataEditControlLib.Elements.Line rootLine = this.AddRootLine();

                foreach (KTimeLineBase timeLine in m_EditData.MapTimeLine.Values)
                {
                    // Each top-level timeline's Tag holds its property type. Types numbered 478 up
                    // to 483 are neither drawn nor passed on.
                    EnumPropertyType type = (EnumPropertyType)timeLine.Tag;
                    if ((int)type >= 478 && (int)type < 484)
                        continue;
                    // After a property's subtree is drawn, a clone of its timeline is sent to
                    // PlotDataManager with flags false, false, true, unlike
                    // UpdateLineDataToEngine, which passes true first.
                    AddLineRecursive(rootLine, timeLine);
                    //在这个地方做备份
                    PlotDataManager.Instance.ChangeActionValue(this, m_EditData.ActionId, type, timeLine.Clone(), false, false, true);
                }

                // Making the root current means a key added right after attaching applies to every
                // property line.
                this.CurveDataEdit.SetCurrentLine(m_nRootLineId);
            }
            catch (Exception ex)
            {
                MessageBox.Show("FrameKeyControl::FillLine() :" + ex.ToString());
            }
        }        

        /// <summary>
        /// 结束对一组属性的帧关键编辑
        /// </summary>
        public void ClearData()
        {
            ClearCurveDataEditLine();   //清空所有线条
            m_EditData.Clear();
        }

        // 编辑数据切换
        public void AttachAction(KAction action)
        {
            // A null action keeps whatever is shown. Otherwise the view is cleared first (with
            // removal events muted), the action's frame range is marked, the data is bound and the
            // tree is rebuilt.
            if (action == null)
                return;

            ClearData();
            CurveDataEdit.MarkRegion(action.StartFrame,action.EndFrame);
            m_EditData.BindData(action);
            FillLine();
        }

        public void AttachElement(KElement element)
        {
            // Clearing comes before the null check, so a null element empties the view and also
            // sets the object id to uint.MaxValue.
            ClearData();

            if (element == null)
            {
                m_EditData.ObjectId = uint.MaxValue;
                return;
            }
            m_EditData.ObjectId = element.MovieObject.ID;
            
            // Only the element's preview action is shown. An element without one leaves an empty
            // view with the object id still set.
            KAction action = element.GetPreViewAction();
            if (action != null)
            {
                m_EditData.BindData(action);
                FillLine();
            }            
        }

        private bool IsValid(bool bCheckCanKey)
        {
            return m_EditData.IsVaild(bCheckCanKey);
        }
        
        // 可能返回 null
        private CurveDataEditControlLib.Elements.Line GetParentLine(CurveDataEditControlLib.Elements.Line _Line, LineType TargetType)
        {
            // Walks up the parent chain until a line whose tag type equals TargetType. It returns
            // null when the top is reached without a match, for example when a leaf sits directly
            // under the root.
            if (_Line.Parent == null)
                return null;
            CurveDataEditControlLib.Elements.Line parent = _Line.Parent;
            if ((parent.Data as LineTag).Type != TargetType)
                parent = GetParentLine(parent, TargetType);
            return parent;
        }

        /// <summary>
        /// 向下搜索所有的基属性
        /// </summary>
        /// <param name="_Line"></param>
        /// <param name="LineBaseGroup"></param>
        private void GetBaseLines(CurveDataEditControlLib.Elements.Line _Line, ref List<KTimeLineBase> LineBaseGroup)
        {
            // Root adds the timeline of every child base line, a Base line adds its own timeline,
            // and Sub and Normal lines defer to their parent. A leaf x under a sub under a base
            // therefore resolves to that base. Lines must carry a LineTag, as lines created by
            // this form do.
            if (LineBaseGroup == null)
                return;

            if (_Line == null)
                return;
            CurveDataEditControlLib.Elements.Line LeafLine = _Line;
            LineTag tag = LeafLine.Data as LineTag;
            if (tag.Type == LineType.Root)
            {
                foreach (CurveDataEditControlLib.Elements.Line baseLine in LeafLine.SubLines)
                {
                    LineTag baseTag = baseLine.Data as LineTag;
                    LineBaseGroup.Add(baseTag.Data as KTimeLineBase);
                }
            }
            else if (tag.Type == LineType.Base)
            {
                LineTag line = _Line.Data as LineTag;
                LineBaseGroup.Add(line.Data as KTimeLineBase);
            }
            else
            {
                GetBaseLines(_Line.Parent, ref LineBaseGroup);
            }
        }

        // 将整个帧编辑树更新到引擎
        private void UpdateLineDataToEngine(KTimeLineBase timeLine)
        {
            // Needs a bound action and object and a non-empty timeline map, but not the keyable
            // check. Only root-level timelines are sent, as a clone, keyed by the property type in
            // their Tag; any other timeline is rejected with a message box.
            if (!IsValid(false))
            {
                MessageBox.Show("m_EditData.EditorActionId值无效！");
                return;
            }
            if (timeLine.Parent == null)
            {
                // 没有父亲的属性时间轴就是根属性时间轴
                EnumPropertyType type = (EnumPropertyType)timeLine.Tag;
                PlotDataManager.Instance.ChangeActionValue(this, m_EditData.ActionId, type, timeLine.Clone(), true, false, true);
            }
            else
            {
                MessageBox.Show("无效！！不是根节点的 TimeLineBase");
            }
        }

        // 强制设置帧关键
        private void ForceSetKey(CurveDataEditControlLib.Elements.Line _Line, int nFrame)
        {
            // Non-leaf lines pass the call to every child, so a key is written on each leaf below.
            // A leaf gets its value from GetKeyValue and either a new controller at nFrame or a
            // move of the existing one.
            try
            {
                if (_Line == null)  // Root对应的节点
                    return;
                if (_Line.SubLines.Count != 0)
                {
                    foreach (CurveDataEditControlLib.Elements.Line line in _Line.SubLines)
                    {
                        ForceSetKey(line, nFrame);
                    }
                    return;
                }

                double fValue = GetKeyValue(_Line);
                CurveDataEditControlLib.Elements.LineControler LC = _Line.GetLineControlerByFrame(nFrame);
                if (LC == null)
                {
                    // Muted because AddFrameKey below creates and registers the key itself.
                    m_bEnableFrameKeyAdd = false;
                    int newId = this.CurveDataEdit.AddLineControler(_Line.ID, nFrame, fValue);
                    m_bEnableFrameKeyAdd = true;
                    LC = this.CurveDataEdit.GetLineControler(newId);
                    AddFrameKey(LC);
                }
                else
                {
                    
                    ModifyFrmaeKeyValue(LC, nFrame, fValue);
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show("FrameKeyControl::ForceSetKey :"+ex.Message);
            }

        }

        /// <summary>
        /// 增加帧关键
        /// </summary>
        /// <param name="lineControler"></param>
        private void AddFrameKey(CurveDataEditControlLib.Elements.LineControler lineControler)
        {
            // Builds a KFrameKey from the controller's current state with a frame relative to the
            // action start. It attaches the key to the controller, adds it to the leaf timeline
            // and resamples FrameData over the action's frame range.
            if (lineControler == null)
                return;
            KFrameKey frameKey = new KFrameKey();
            frameKey.ID = lineControler.ID;
            frameKey.Frame = lineControler.Frame - m_EditData.StartFrame;
            frameKey.Y = lineControler.Y;
            frameKey.ControlPoint1 = lineControler.LeftCurveAdjustor.LogicalPosition;
            frameKey.ControlPoint2 = lineControler.RightCurveAdjustor.LogicalPosition;
            frameKey.lineType = lineControler.LineType;

            lineControler.Data = frameKey;
            KFrameTimeLine frameTimeLine = (lineControler.Line.Data as LineTag).Data as KFrameTimeLine;
            frameTimeLine.AddFrameKey(frameKey);
            
            int nMaxFrame = frameTimeLine.MaxFrame;
            frameTimeLine.FrameData = lineControler.Line.GetLogicalY(m_EditData.StartFrame, m_EditData.EndFrame);
        }

        /// <summary>
        /// 修改帧关键
        /// </summary>
        /// <param name="lineControler"></param>
        /// <param name="nFrame"></param>
        /// <param name="fValue"></param>
        private void ModifyFrmaeKeyValue(CurveDataEditControlLib.Elements.LineControler lineControler, int nFrame, double fValue)
        {
            lineControler.MoveTo(nFrame, fValue);
        }

        /// <summary>
        /// The controller's Data must already be a KFrameKey. Its value, relative frame, both
        /// tangent positions and line type are refreshed, then FrameData is resampled. Nothing is
        /// sent to PlotDataManager here; the AfterUser handlers do that.
        /// </summary>
        private void OnChangeFrameKey(CurveDataEditControlLib.Elements.LineControler lineControler)
        {
            KFrameKey frameKey = lineControler.Data as KFrameKey;
            frameKey.Y = lineControler.Y;
            frameKey.Frame = lineControler.Frame-m_EditData.StartFrame;
            frameKey.ControlPoint1 = lineControler.LeftCurveAdjustor.LogicalPosition;
            frameKey.ControlPoint2 = lineControler.RightCurveAdjustor.LogicalPosition;
            frameKey.lineType = lineControler.LineType;

            KFrameTimeLine frameTimeLine = (lineControler.Line.Data as LineTag).Data as KFrameTimeLine;
            int nMaxFrame = frameTimeLine.MaxFrame;
            frameTimeLine.FrameData = lineControler.Line.GetLogicalY(m_EditData.StartFrame, m_EditData.EndFrame);
        }

        // 获得指定帧的帧关键Y值
        private double GetKeyValue(CurveDataEditControlLib.Elements.Line _Line)
        {
            // Non-leaf lines, and leaves without a base ancestor, yield 0. Otherwise
            // KFrameKeyHelper.GetValue is asked first, using the leaf and base timelines, the
            // action and the base's property type. If it returns false, the curve's own value at
            // the cursor frame is used, with NaN turned into 0.
            EnumPropertyType GroupType;

            LineTag tag = _Line.Data as LineTag;
            if (tag.Type != LineType.Normal)
            {
                return 0;
            }
            KFrameTimeLine cSelectFrameTimeLine = tag.Data as KFrameTimeLine;
            CurveDataEditControlLib.Elements.Line parentLine = GetParentLine(_Line, LineType.Base);
            if (parentLine == null)
                return 0;
            KTimeLineBase cParentTimeLine = (parentLine.Data as LineTag).Data as KTimeLineBase;
            KAction cAction = PlotDataManager.Instance.GetAction(m_EditData.ActionId);
            GroupType = (EnumPropertyType)cParentTimeLine.Tag;               

            double Y = 0.0f;
            var param = new KFrameKeyHelper.Param()
            {
                Line = _Line,
                uTimeShaftFrame = 0,
                frameTimeLine = cSelectFrameTimeLine,
                timeLine = cParentTimeLine,
                SelectedAction =cAction,
                GroupType = GroupType
            };
            if(!KFrameKeyHelper.GetValue(param, ref Y))
            {
                Y = _Line.GetLogicalY(this.CurveDataEdit.TimeShaftCursorFrame);
                if (Double.IsNaN(Y))
                    Y = 0;
            }
                

            return Y;
        }

        /// <summary>
        /// 清空曲线与曲线绘制影响的背景
        /// </summary>
        private void ClearCurveDataEditLine()
        {
            // The flag wraps ClearLine so the removal events it raises return early in
            // AfterLineControlerRemoved.
            m_bClearLines = true;
            this.CurveDataEdit.ClearLine();
            m_bClearLines = false;
        }

        private void buttonItemAutoSize_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clears the tree, sets EditorConfig's SynInitTran flag and unregisters the form, so no
        /// further UpdateView calls reach it.
        /// </summary>
        private void FrameKeyControl_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_bShown = false;
            ClearData();
            EditorConfig.Instance.SynInitTran = true;
            PlotDataManager.Instance.RemoveView(this);
        }

        private void FrameKeyControl_VisibleChanged(object sender, EventArgs e)
        {
        }

        public void CurveDataEditAutoResize()
        {
        }

        /// <summary>
        /// Seeks the plot only when the attached object exists and is a camera. A missing object is
        /// ignored.
        /// </summary>
        private void SyncCamera()
        {
            KObject cObject = PlotDataManager.Instance.PlotData.GetObject(m_EditData.ObjectId);
            if (cObject == null)
                return;
            if (cObject.Type != EnumObjectType.MOT_CAMERA)
                return;

            PlotSeekFrame();
        }

        private void RefreshCurCurve()
        {
            // The action is looked up before ClearData, because Clear resets ActionId to
            // uint.MaxValue. If the action no longer exists, the view stays empty after clearing.
            KAction action = PlotDataManager.Instance.GetAction(m_EditData.ActionId);

            ClearData();
            if (action != null)
            {
                CurveDataEdit.MarkRegion(action.StartFrame, action.EndFrame);
                m_EditData.BindData(action);
                FillLine();
            }
        }
        /// <summary>
        /// An immediate rebuild also drops any pending request, so the timer does not rebuild a
        /// second time.
        /// </summary>
        private void _UpdateCurveControl()
        {
            RefreshCurCurve();
            this.m_RefreshCurveControl = false;
        }
        /// <summary>
        /// The timer is enabled from start-up with the default 100 ms interval, so deferred
        /// requests are served within about one tick, and several requests in between cost one
        /// rebuild.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (this.m_RefreshCurveControl)
            {
                RefreshCurCurve();
                this.m_RefreshCurveControl = false;
            }
        }

        void OnFaceLiftTimeLineActivationChanged(PlotEventArg e)
        {
            this.RefreshCurCurve();
        }

        /// <summary>
        /// Every line whose name equals Param2 becomes current in turn, so when names repeat, the
        /// last match stays current.
        /// </summary>
        void OnFaceLiftTimeLineSelected(PlotEventArg e)
        {
            string selectedName = e.Param2 as string;
            var allLines = this.CurveDataEdit.GetAllLine();
            foreach (var line in allLines)
            {
                if (line.Name != selectedName)
                    continue;
                this.CurveDataEdit.SetCurrentLine(line.ID);
            }
        }

        /// <summary>
        /// Applies a snapshot of keys (Param2) for a timeline (Param1). Each key's controller is
        /// found by id and gets its line type and position back, with nFrame shifted by StartFrame;
        /// keys without a controller are skipped. The tree timeline found through the snapshot's
        /// LineID is then cloned and sent to PlotDataManager.
        /// </summary>
        void OnFrameKeyModified(PlotEventArg e)
        {
            KTimeLineBase snapshotTimeLine = e.Param1 as KTimeLineBase;
            if (snapshotTimeLine == null)
                return;
            List<KFrameKey> snapshotKeys = e.Param2 as List<KFrameKey>;
            if (snapshotKeys == null)
                return;
            for (int i = 0; i < snapshotKeys.Count; ++i)
            {
                KFrameKey snapshotKey = snapshotKeys[i];
                var lc = this.CurveDataEdit.GetLineControler(snapshotKey.ID);
                if (lc == null)
                    continue;
                lc.LineType = snapshotKey.lineType;
                lc.MoveTo(snapshotKey.nFrame + m_EditData.StartFrame, snapshotKey.Y);
            }

            var propertyType = (EnumPropertyType)snapshotTimeLine.Tag;
            var line = this.CurveDataEdit.GetLine(snapshotTimeLine.LineID);
            if (line == null)
                return;
            KTimeLineBase cParentTimeLine = (line.Data as LineTag).Data as KTimeLineBase;
             //重新设置值
            PlotDataManager.Instance.ChangeActionValue(this, m_EditData.ActionId, propertyType, cParentTimeLine.Clone(), false, false, true);
        }

        #region Designer

        /// <summary>
        /// Container that owns the timer and is disposed with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private CurveDataManageWinFormControlLib.CurveDataManageWinFormControl curveDataManageWinFormControl1;
        private CurveDataEditWinFormControlLib.CurveDataEditWinFormControl curveDataEditWinFormControl1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Timer timer1;

        /// <summary>
        /// Disposes the component container, and the timer with it, before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a borderless form with a splitter: the curve manage panel on the left at 268
        /// pixels and the curve edit control filling the right. The refresh timer is enabled as
        /// soon as the form is built.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.curveDataManageWinFormControl1 = new CurveDataManageWinFormControlLib.CurveDataManageWinFormControl();
            this.curveDataEditWinFormControl1 = new CurveDataEditWinFormControlLib.CurveDataEditWinFormControl();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // curveDataManageWinFormControl1
            // 
            this.curveDataManageWinFormControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.curveDataManageWinFormControl1.Location = new System.Drawing.Point(0, 0);
            this.curveDataManageWinFormControl1.Name = "curveDataManageWinFormControl1";
            this.curveDataManageWinFormControl1.Size = new System.Drawing.Size(268, 260);
            this.curveDataManageWinFormControl1.TabIndex = 0;
            // 
            // curveDataEditWinFormControl1
            // 
            this.curveDataEditWinFormControl1.AnimationInterval = 100;
            this.curveDataEditWinFormControl1.AutoResize = true;
            this.curveDataEditWinFormControl1.CurrentLineType = (CurveDataEditControlLib.Utils.LineType)1;
            this.curveDataEditWinFormControl1.CurrentOperateMode = (CurveDataEditControlLib.Utils.OperateMode)0;
            this.curveDataEditWinFormControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.curveDataEditWinFormControl1.GridXMarkVisible = true;
            this.curveDataEditWinFormControl1.Location = new System.Drawing.Point(0, 0);
            this.curveDataEditWinFormControl1.MaxFrame = -1;
            this.curveDataEditWinFormControl1.MinRenderX = -11D;
            this.curveDataEditWinFormControl1.Name = "curveDataEditWinFormControl1";
            this.curveDataEditWinFormControl1.Size = new System.Drawing.Size(1168, 260);
            this.curveDataEditWinFormControl1.TabIndex = 1;
            this.curveDataEditWinFormControl1.TimeShaftControlBackColor = System.Windows.Media.Color.FromArgb(255, 55, 55, 55);
            this.curveDataEditWinFormControl1.TimeShaftCursorFrame = 0;
            this.curveDataEditWinFormControl1.TimeShaftCursorVisible = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.curveDataManageWinFormControl1);
            this.splitContainer1.Panel2.Controls.Add(this.curveDataEditWinFormControl1);
            this.splitContainer1.Size = new System.Drawing.Size(1440, 260);
            this.splitContainer1.SplitterDistance = 268;
            this.splitContainer1.TabIndex = 2;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FrameKeyControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(1440, 260);
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrameKeyControl";
            this.VisibleChanged += new System.EventHandler(this.FrameKeyControl_VisibleChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrameKeyControl_FormClosing);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
