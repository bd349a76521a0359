/*
 * Shows the keyframe curves of one movie action in a borderless form and keeps them in step with
 * the plot data. KLineEditData holds the bound action's id, object id, frame range and property
 * timelines. FillLine, AddLine and AddLeaf turn those timelines into a tree of curve lines tagged
 * Root, Base, Sub and Normal, with one line controller for each stored key. Edits on the curve
 * control flow back through the LineControler handlers into KFrameKey objects, then, inside a
 * history group, through UpdateLineDataToEngine to PlotDataManager.ChangeActionValue. Plot events
 * arrive through UpdateView, which rebinds, clears or flags a rebuild that timer1 carries out
 * later.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MovieEditor.DataLayer;
using MovieEditor.Environment;
using System.Drawing.Drawing2D;
using MovieEditor.TimeLine;
using DevComponents.DotNetBar;
using MovieEditor.Property.UI;

using System.Collections;
using System.Windows.Media;
using Point = System.Windows.Point;

namespace MovieEditor
{
    /// <summary>
    /// Registers itself with PlotDataManager in the constructor and unregisters in FormClosing.
    /// Every value change it sends names this form as the sender, and UpdateView skips events from
    /// that sender, so its own edits do not come back as rebuilds.
    /// </summary>
    public class FrameKeyControl : Form, MovieEditor.DataLayer.IView
    {
        /// <summary>
        /// Holds the state of the action being edited. uint.MaxValue in the id fields means nothing
        /// is bound. Clear resets the action fields but keeps ObjectId and the frame range, which
        /// BindData overwrites on the next bind.
        /// </summary>
        public class KLineEditData
        {
            public KLineEditData( FrameKeyControl parent )
            {
                m_Parent = parent;
            }
            FrameKeyControl m_Parent = null;
            bool m_bIsPreView = false;
            public uint ObjectId { get { return m_nObjectId; } set { m_nObjectId = value; } }
            /// <summary>
            /// uint.MaxValue means no object is bound. IsVaild treats it as invalid, and
            /// AttachElement sets it back to this value when given a null element.
            /// </summary>
            uint m_nObjectId = uint.MaxValue;
            /// <summary>
            /// uint.MaxValue means no action is bound. Clear restores it, so any rebuild must read
            /// the action id before calling ClearData.
            /// </summary>
            uint m_nActionId = uint.MaxValue;
            string m_ActionText = string.Empty;
            /// <summary>
            /// Start and end are absolute frames on the curve control, while stored keys keep
            /// offsets from StartFrame. With a start of 100, a key stored at 30 is drawn at frame
            /// 130.
            /// </summary>
            int m_nStartFrame = 0;
            int m_nEndFrame = 0;
            EnumActionType m_eActionType = EnumActionType.EAT_IllEgalActionType;
            /// <summary>
            /// Property timelines of the bound action, keyed by property type. BindData replaces
            /// the dictionary reference with the one the action's GetTimeLines returns.
            /// </summary>
            System.Collections.Generic.Dictionary<EnumPropertyType, KTimeLineBase> m_mapTimeLine = new System.Collections.Generic.Dictionary<EnumPropertyType,KTimeLineBase>();
            /// /////////////////////////////////////////////////////////
            public uint ActionId { get { return m_nActionId; } }
            public string ActionText { get { return m_ActionText; } }
            public int StartFrame { get { return m_nStartFrame; } set { m_nStartFrame = value; } }
            public int EndFrame { get { return m_nEndFrame; } set { m_nEndFrame = value; } }
            public EnumActionType ActionType { get { return m_eActionType; } }
            public bool IsPreView { get { return m_bIsPreView; } }
            public Dictionary<EnumPropertyType, KTimeLineBase> MapTimeLine { get { return m_mapTimeLine; } }

            /// <summary>
            /// 判断编辑数据是否有效
            /// </summary>
            /// <param name="bCheckCanKey">检测是否可以设置关键帧，该选项检测影视行为所属对象的轨道数据是否有效,耗时较长</param>
            /// <returns></returns>
            public bool IsVaild( bool bCheckCanKey )
            {
                // An unset action id, an unset object id or an empty timeline map makes the data
                // invalid. When bCheckCanKey is set, the result is replaced by the action's
                // IsCanFrameKey answer, and a missing action returns false. UpdateLineDataToEngine
                // calls this with false; OnAddKeyFrame calls it with true.
                bool bResult = true;
                if ( this.ActionId == uint.MaxValue 
                    || ObjectId == uint.MaxValue
                    || MapTimeLine.Count == 0 )
                    bResult = false;                    

                if ( bCheckCanKey )
                {
                    // Looks up the live action by id, so a deleted action is caught here even if
                    // the cached id is still set.
                    KAction action = PlotDataManager.Instance.PlotData.GetAction( this.ActionId );
                    if ( action == null )
                        return false;
                    bResult = action.IsCanFrameKey();
                }
                return bResult;
            }

            /// <summary>
            /// 判断帧是否在范围内
            /// </summary>
            /// <param name="nFrame"></param>
            /// <returns></returns>
            public bool IsVaildRange( int nFrame )
            {
                // Both ends are inclusive. For frames 100 to 200, frame 200 passes and frame 201
                // fails. OnAddKeyFrame uses this to refuse keys outside the action's span.
                bool bResult = m_nStartFrame <= nFrame && nFrame <= m_nEndFrame;
                return bResult;
            }

            /// <summary>
            /// Resets the action id, text, type and preview flag to the no-action state. ObjectId,
            /// StartFrame and EndFrame are left as they were.
            /// </summary>
            public void Clear()
            {
                m_ActionText = string.Empty;
                m_nActionId = uint.MaxValue;
                m_bIsPreView = false;
                m_eActionType = EnumActionType.EAT_IllEgalActionType;
                // Clears the stored dictionary object itself rather than assigning a new empty
                // one.
                MapTimeLine.Clear();
            }

            /// <summary>
            /// A null action leaves every field untouched. Otherwise it copies the preview flag,
            /// object id, action id, text, type and frame range from the action and takes its
            /// timeline map. After this, IsVaild and FillLine read from the action's data.
            /// </summary>
            public void BindData( KAction action )
            {
                if ( action == null )
                    return;
                m_bIsPreView = action.IsPreView;
                    
                ObjectId = action.ObjectID;
                m_nActionId = action.ID;
                m_ActionText = action.Text;                
                m_eActionType = action.Type;
                m_nStartFrame = action.StartFrame;
                m_nEndFrame = action.EndFrame;              
                m_mapTimeLine = action.GetTimeLines();
            }

            /// <summary>
            /// 计算TimeLine的运算最大帧,一个TimeLine的运算最大帧等于其FrameKey集合的最大帧
            /// </summary>
            /// <param name="mapTimeLine"></param>
            /// <returns></returns>
            public int ComputeMaxFrame( Dictionary<EnumPropertyType, KTimeLineBase> mapTimeLine )
            {
                // Starts at -1, so a null or empty map returns -1. Otherwise it returns the
                // highest GetMaxFrame of any timeline: timelines ending at 30 and 45 give 45.
                int nMaxFrame = -1;
                if ( mapTimeLine == null )
                    return nMaxFrame;
                int nFrame = 0;
                foreach ( KTimeLineBase timeLine in mapTimeLine.Values )
                {
                    nFrame = timeLine.GetMaxFrame();
                    if ( nFrame > nMaxFrame )
                        nMaxFrame = nFrame;
                }
                return nMaxFrame;
            }
        }
        /// <summary>
        /// Bound-action state shared by every handler in this class. It is created once in Init and
        /// reused through Clear and BindData, never replaced.
        /// </summary>
        KLineEditData m_EditData = null;
        /// <summary>
        /// Set when a plot change needs the curves rebuilt. timer1_Tick or _UpdateCurveControl does
        /// the rebuild and clears the flag. OnValueChanged only sets it when it is not already set.
        /// </summary>
        bool m_RefreshCurveControl = false;
        /// <summary>
        /// Time-shaft background colour read from the edit control during Init.
        /// </summary>
        System.Windows.Media.Color m_TimeShaftControlBackColor;
        /// <summary>
        /// True only while ClearCurveDataEditLine runs. AfterLineControlerRemoved checks it so that
        /// controllers removed by a full clear do not remove their keys from the model timelines.
        /// </summary>
        bool m_bClearLines = false;
        /// <summary>
        /// Value returned by IsShow. FrameKeyControl_FormClosing sets it to false.
        /// </summary>
        bool m_bShown = false;

        /// <summary>
        /// Depth tags for curve lines. Root is the action line FillLine creates, Base a timeline
        /// with no parent, Sub a nested timeline, and Normal a leaf line that carries the key
        /// controllers.
        /// </summary>
        private enum LineType
        {
            Root,   //最上层
            Base,  //第二层
            Sub,   //第三层
            Normal,//正常层
        }

        /// <summary>
        /// Stored in every curve line's Data so the line can be mapped back to the model. Type
        /// gives its depth. Data holds the KTimeLineBase or KFrameTimeLine, or null for Root.
        /// </summary>
        private class LineTag
        {
            public LineType Type;
            public object Data;
            /// <summary>
            /// Valid only when Data is a KFrameTimeLine, that is, on Normal lines. GetKeyValue uses
            /// it to pick one component, such as X, Y or Z, out of a vector value.
            /// </summary>
            public int Index { get { return ( int ) ( Data as KFrameTimeLine ).Index; } }
        }

        public CurveDataEditWinFormControlLib.CurveDataEditWinFormControl CurveDataEdit
        {
            get { return curveDataEditWinFormControl1; }
        }

        public CurveDataManageWinFormControlLib.CurveDataManageWinFormControl CurveDataManage
        {
            get { return curveDataManageWinFormControl1; }
        }

        /// <summary>
        /// Frame under the edit control's time cursor. IsVaildRange compares it directly with
        /// StartFrame and EndFrame.
        /// </summary>
        public int TimeShaftFrame
        {
            get { return curveDataEditWinFormControl1.TimeShaftCursorFrame; }
        }

        public bool IsShow
        {
            get { return m_bShown; }
        }
        
        /// <summary>
        /// InitializeComponent must run first because Init and BindEvent use the child controls it
        /// creates. Only after the handlers are attached does the form register with
        /// PlotDataManager to receive UpdateView calls.
        /// </summary>
        public FrameKeyControl()
        {
            InitializeComponent();

            Init();

            BindEvent();

            DataLayer.PlotDataManager.Instance.AddView( this );
        }

        /// <summary>
        /// 实现IView接口
        /// </summary>
        /// <param name="pSender"></param>
        /// <param name="e"></param>
        public void UpdateView( object pSender, MovieEditor.DataLayer.PlotEventArg e )
        {
            // Events whose sender is this form are ignored, because this form raises
            // ChangeActionValue and ChangeTimeShaft itself. Any exception thrown while handling an
            // event is shown in a message box instead of being propagated to the data manager.
            try
            {
                if ( pSender != this  )
                {
                    switch ( e.EventId )
                    {
                        // Param1 carries either one KAction or a generic list of them. From a
                        // list, only the last action is bound, and an empty list does nothing. A
                        // null or any other payload is ignored.
                        case MovieEditor.DataLayer.ViewEventId.ActionSelected:
                            {
                                if ( e.Param1 == null )
                                    break;
                                if ( e.Param1 is KAction )
                                {
                                    KAction action = e.Param1 as KAction;
                                    AttachAction( action );
                                } else if ( e.Param1.GetType().IsGenericType
                                    && e.Param1 is IEnumerable )
                                {
                                    // Any generic enumerable other than List<KAction> makes this
                                    // cast throw, and the catch at the end of UpdateView reports
                                    // it.
                                    List<KAction> ActionList = (List<KAction>)e.Param1;
                                    if ( ActionList.Count == 0 )
                                        break;
                                    KAction action = ActionList[ActionList.Count -1];
                                    AttachAction( action );
                                }                              
                            }
                            break;
                        // Clears the curves only when the removed action is the one currently
                        // bound. Removal of any other action leaves the view unchanged.
                        case MovieEditor.DataLayer.ViewEventId.ActionRemoved:
                            {
                                if ( !( e.Param1 is KAction ) )
                                    break;
                                KAction action = e.Param1 as KAction;
                                if ( m_EditData.ActionId != action.ID )
                                    break;
                                ClearData();
                            }
                            break;
                        // Compares the removed element's movie object id with the bound ObjectId.
                        // Removing that object clears the editor even though the action id is not
                        // checked.
                        case MovieEditor.DataLayer.ViewEventId.ObjectRemoved:
                            {
                                if ( !( e.Param1 is KElement ) )
                                    break;
                                KElement element = e.Param1 as KElement;
                                if ( m_EditData.ObjectId != element.MovieObject.ID )
                                    break;
                                ClearData();
                            }
                            break;
                        case MovieEditor.DataLayer.ViewEventId.ValueChanged:
                            {
                                // Handles range and timeline changes reported by other views.
                                OnValueChanged( e );
                            }
                            break;
                        
                        case MovieEditor.DataLayer.ViewEventId.ChangeTimeShaft:
                            {
                                // Keeps the edit control's cursor in step with the global time
                                // shaft.
                                OnChangeTimeShaft( e );
                            }
                            break;
                        // Any activation change rebuilds the whole curve tree from the bound
                        // action.
                        case MovieEditor.DataLayer.ViewEventId.FaceLiftTimeLineActivationChanged:
                            {
                                OnFaceLiftTimeLineActivationChanged( e );
                            }
                            break;
                        case MovieEditor.DataLayer.ViewEventId.FaceLiftTimeLineSelected:
                            OnFaceLiftTimeLineSelected( e );
                            break;
                    }
                }
            }
            catch ( System.Exception ex )
            {
                String sExceptionInfo = "FrameKeyControl::UpdateView :" + ex.ToString();
                System.Windows.Forms.MessageBox.Show( sExceptionInfo );
            }          
        }



        /// <summary>
        /// Param1 must unbox to int and Param2 to EnumMovieEditorState; any other payload throws,
        /// and UpdateView reports it. The edit control's cursor is moved to that frame in both
        /// states.
        /// </summary>
        private void OnChangeTimeShaft( MovieEditor.DataLayer.PlotEventArg e )
        {
            int nFrame = (int)e.Param1;
            EnumMovieEditorState eState = (EnumMovieEditorState)e.Param2;
            if ( eState == EnumMovieEditorState.MES_REC )
            {
                CurveDataEdit.UpdateCurrentFrame( nFrame, false );
            } else
            {
                CurveDataEdit.UpdateCurrentFrame( nFrame, false );
            }
        }

        /// <summary>
        /// Reacts to property changes made elsewhere. Frame-range changes of the bound action may
        /// rebuild the curves at once, and timeline-valued changes schedule a rebuild on the next
        /// timer tick.
        /// </summary>
        private void OnValueChanged( MovieEditor.DataLayer.PlotEventArg e )
        {
            try
            {
                if ( e.Param1 is KBaseClass
                    && e.Param2 is ValueChangedParam )
                {

                    KBaseClass sender = e.Param1 as KBaseClass;
                    ValueChangedParam changedParam = e.Param2 as ValueChangedParam;
                    switch ( changedParam.propertyType )
                    {
                        // Text changes never affect curves, so the handler returns early.
                        case EnumPropertyType.EPT_TEXT:
                            return;
                        case MovieEditor.EnumPropertyType.EPT_ActionStartFrame:
                        case MovieEditor.EnumPropertyType.EPT_ActionLength:
                            {
                                // Acts only when the change belongs to the bound action and its
                                // start or end frame actually differs from the cached range. For
                                // example, moving an action from 100–200 to 110–210 updates both
                                // cached ends.
                                if ( sender is KAction )
                                {
                                    KAction onValueAction = sender as KAction;
                                    if ( onValueAction != null && m_EditData.ActionId == onValueAction.ID && ( (m_EditData.StartFrame != onValueAction.StartFrame) || ( m_EditData.EndFrame != onValueAction.EndFrame ) ) )
                                    {
                                        m_EditData.StartFrame = onValueAction.StartFrame;
                                        m_EditData.EndFrame = onValueAction.EndFrame;
                                        
                                        // The action decides whether the curve control is rebuilt
                                        // at once or later through timer1_Tick via
                                        // m_RefreshCurveControl.
                                        if ( onValueAction.UpdateFrameViewInstantly )
                                        {
                                            _UpdateCurveControl();
                                        } else
                                        {
                                            m_RefreshCurveControl = true;                                            
                                        }
                                    }
                                }
                            }
                            return;
                    }                                      
                    ///过滤时间轴属性的改变
                    if ( !m_RefreshCurveControl && changedParam.newValue is KTimeLineBase )
                    {
                        // Any other property whose new value is a timeline schedules a full
                        // rebuild rather than patching the existing curve lines.
                        m_RefreshCurveControl = true;                   
                    }
                }
            }
            catch ( System.Exception ex )
            {
                String sExceptionInfo = "FrameKeyForm::OnValueChanged :" + ex.Message;
                System.Windows.Forms.MessageBox.Show( sExceptionInfo );
            }
        }

        #region 初始化及绑定事件操作
        /// <summary>
        /// Creates the edit data, links the manage panel to the edit control, and saves the
        /// time-shaft colour. The three keyframe entries of the edit control's context menu are
        /// hidden, leaving the manage panel's OnAddKeyFrame event as the path into ForceSetKey in
        /// this class.
        /// </summary>
        private void Init()
        {
            m_EditData = new KLineEditData( this );

            CurveDataManage.Init( CurveDataEdit );
            m_TimeShaftControlBackColor = CurveDataEdit.TimeShaftControlBackColor;

            CurveDataEdit.UpdateContextMenuVisible( "添加关键帧", false );
            CurveDataEdit.UpdateContextMenuVisible( "删除关键帧", false );
            CurveDataEdit.UpdateContextMenuVisible( "调整关键帧", false );
        }

        private void BindEvent()
        {
            // These After… events keep the KFrameKey objects in step with the controllers as they
            // change.
            CurveDataEdit.AfterCurveAdjustorMoved += AfterCurveAdjustorMoved;
            CurveDataEdit.AfterLineControlerMoved += AfterLineControlerMoved;
            CurveDataEdit.AfterLineControlerRemoved += AfterLineControlerRemoved;
            CurveDataEdit.AfterLineControlerLineTypeChanged += AfterLineControlerLineTypeChanged;
            CurveDataEdit.AfterLineControlerCopied += AfterLineControlerCopied;
            CurveDataEdit.AfterCurrentLineChanged += AfterCurrentLineChanged;
            CurveDataEdit.AfterTimeShaftCursorMoved += AfterTimeShaftCursorMoved;

            // Manage-panel buttons: adding a key at the cursor, and starting or stopping the
            // preview animation.
            CurveDataManage.OnAddKeyFrame += OnAddKeyFrame;
            CurveDataManage.OnBeginAnimation += OnBeginAnimation;
            CurveDataManage.OnStopAnimation += OnStopAnimation;

            // The AfterUser… events fire once a user action ends and push the changed timelines to
            // the engine. Add, remove and line-type changes share AfterUserOperated, while moves
            // use AfterUserMoveLineControler, which has the same body.
            CurveDataEdit.AfterUserAddLineControler += new EventHandler( AfterUserOperated );
            CurveDataEdit.AfterUserRemoveLineControler += new EventHandler( AfterUserOperated );
            CurveDataEdit.AfterUserMoveLineControler += new EventHandler( this.AfterUserMoveLineControler );
            CurveDataEdit.AfterUserUpdateLineType += new EventHandler( AfterUserOperated );
        }
        #endregion

        /// <summary>
        /// First writes the adjustor's new control points into the key. Then it pushes right away
        /// through AfterUserOperated, because no AfterUser event for adjustors is bound in
        /// BindEvent.
        /// </summary>
        private void AfterCurveAdjustorMoved( object sender, CurveDataEditControlLib.Events.CurveAdjustorEventArgs e )
        {
            OnChangeFrameKey( e.CurrentCurveAdjustor.LineControler );
            this.AfterUserOperated( sender, e );
        }

        /// <summary>
        /// Pushes every base timeline above the current line as one "改值" history group, then seeks
        /// the engine frame when the object is a camera. EndGroup sits after the catch, so the
        /// group is closed even when a push throws.
        /// </summary>
        private void AfterUserMoveLineControler( object sender, EventArgs e )
        {
            History.KHistoryManager.Instance.BeginGroup( "改值" );
            try
            {
                List<KTimeLineBase> LineGroup = new List<KTimeLineBase>();
                // Resolves m_CurrentLine to its base timelines. A null current line leaves the
                // list empty, and nothing is pushed.
                GetBaseLines( m_CurrentLine, ref LineGroup );

                foreach ( KTimeLineBase line in LineGroup )
                {
                    ///发送改变属性值或值区间的命令
                    UpdateLineDataToEngine( line );
                }

                SyncCamera();
            }
            catch ( System.Exception ex )
            {
                System.Windows.Forms.MessageBox.Show( "FrameKeyControl::AfterUserMoveLineControler" + ex.Message, "错误", MessageBoxButtons.OK );
            }
            History.KHistoryManager.Instance.EndGroup();
        }

        /// <summary>
        /// Same steps as AfterUserMoveLineControler. It serves add, remove and line-type changes,
        /// and adjustor moves through AfterCurveAdjustorMoved.
        /// </summary>
        private void AfterUserOperated( object sender, EventArgs e )
        {
            History.KHistoryManager.Instance.BeginGroup( "改值" );
            try
            {
                List<KTimeLineBase> LineGroup = new List<KTimeLineBase>();
                GetBaseLines( m_CurrentLine, ref LineGroup );

                foreach ( KTimeLineBase line in LineGroup )
                {
                    ///发送改变属性值或值区间的命令
                    UpdateLineDataToEngine( line );
                }

                SyncCamera();
            }
            catch ( System.Exception ex )
            {
                System.Windows.Forms.MessageBox.Show( "FrameKeyControl::AfterUserOperated" + ex.Message, "错误", MessageBoxButtons.OK );
            }
            History.KHistoryManager.Instance.EndGroup();

        }
        /// <summary>
        /// Makes a control point relative to its key by subtracting the key frame's logical X, and
        /// AddLeaf adds it back. A key at logical X 40 with an adjustor at 55 is stored as 15. Only
        /// X changes; Y stays absolute.
        /// </summary>
        private Point ConverToRelative( int nFrame, Point logicalPos )
        {
            double logicalY = CurveDataEdit.Frame2LogicalX( nFrame );
            Point result = logicalPos;
            result.X -= logicalY;
            return result;
        }

        /// <summary>
        /// Builds a KFrameKey from a new controller and adds it to the leaf timeline of the
        /// controller's line. The key is stored in the controller's Data so that later moves and
        /// removals find the same object. A controller at frame 130 with StartFrame 100 is stored
        /// at frame 30.
        /// </summary>
        private void AfterLineControlerAdded( object sender, CurveDataEditControlLib.Events.LineControlerEventArgs e )
        {

            KFrameKey key = new KFrameKey();
            key.ID = e.CurrentLineControler.ID;
            key.Frame = e.CurrentLineControler.Frame - m_EditData.StartFrame;
            key.Y = e.CurrentLineControler.Y;
            key.ControlPoint1 = ConverToRelative( e.CurrentLineControler.Frame, e.CurrentLineControler.LeftCurveAdjustor.LogicalPosition );
            key.ControlPoint2 = ConverToRelative( e.CurrentLineControler.Frame, e.CurrentLineControler.RightCurveAdjustor.LogicalPosition );
            key.lineType = e.CurrentLineControler.LineType;
            e.CurrentLineControler.Data = key;

            LineTag tag = e.CurrentLineControler.Line.Data as LineTag;
            KFrameTimeLine timeline = tag.Data as KFrameTimeLine;
            timeline.AddFrameKey( key );
        }

        private void AfterLineControlerRemoved( object sender, CurveDataEditControlLib.Events.LineControlerGroupEventArgs e )
        {
            // During ClearCurveDataEditLine the model keys must survive. Only the curve lines are
            // being torn down.
            if ( m_bClearLines )
            {
                return;
            }

            // Removes each removed controller's key from its leaf timeline. The key is found
            // through the controller's Data, which AddFrameKey, AddLeaf or the copy handler set.
            foreach ( CurveDataEditControlLib.Elements.LineControler lineControler in e.LineControlerGroup )
            {
                LineTag tag = lineControler.Line.Data as LineTag;
                KFrameTimeLine timeline = tag.Data as KFrameTimeLine;

                KFrameKey key = lineControler.Data as KFrameKey;

                timeline.RemoveFrameKey( key );

                // Resamples the line between the action's start and end frames so that FrameData
                // matches the curve without the removed key.
                timeline.FrameData = lineControler.Line.GetLogicalY( m_EditData.StartFrame, m_EditData.EndFrame );

            }
        }

        private void AfterLineControlerMoved( object sender, CurveDataEditControlLib.Events.LineControlerEventArgs e )
        {
            OnChangeFrameKey( e.CurrentLineControler );
        }

        /// <summary>
        /// Registers keys for pasted controllers, then pushes the affected base timelines as one
        /// "复制" history group.
        /// </summary>
        private void AfterLineControlerCopied( object sender, CurveDataEditControlLib.Events.LineControlerGroupEventArgs e )
        {
            List<KTimeLineBase> tempGroup = new List<KTimeLineBase>();

            foreach ( CurveDataEditControlLib.Elements.LineControler lineControler in e.LineControlerGroup )
            {
                KFrameKey key = new KFrameKey();
                key.ID = lineControler.ID;
                // The frame is stored relative to StartFrame, as in AddFrameKey. Control points
                // are made relative with ConverToRelative.
                key.Frame = lineControler.Frame - m_EditData.StartFrame;
                key.Y = lineControler.Y;
                key.ControlPoint1 = ConverToRelative( lineControler.Frame, lineControler.LeftCurveAdjustor.LogicalPosition );
                key.ControlPoint2 = ConverToRelative( lineControler.Frame, lineControler.RightCurveAdjustor.LogicalPosition );
                key.lineType = lineControler.LineType;
                lineControler.Data = key;

                List<KTimeLineBase> baseLineGroup = new List<KTimeLineBase>();
                GetBaseLines( lineControler.Line, ref baseLineGroup );

                // Several pasted controllers often share one base timeline. The Contains check
                // makes each timeline be sent only once.
                foreach ( KTimeLineBase baseLine in baseLineGroup )
                {
                    if ( !tempGroup.Contains( baseLine ) )
                        tempGroup.Add( baseLine );
                }


                LineTag tag = lineControler.Line.Data as LineTag;
                KFrameTimeLine timeline = tag.Data as KFrameTimeLine;
                timeline.AddFrameKey( key );

                // Resampled after every pasted key, so FrameData includes all of them once the
                // loop ends.
                timeline.FrameData = lineControler.Line.GetLogicalY( m_EditData.StartFrame, m_EditData.EndFrame );
            }

            History.KHistoryManager.Instance.BeginGroup( "复制" );
            try
            {
                // Pushing happens after all keys are added, so each timeline goes to the engine
                // with its final key set.
                foreach ( KTimeLineBase line in tempGroup )
                {
                    ///发送改变属性值或值区间的命令
                    UpdateLineDataToEngine( line );
                }
                SyncCamera();
            }
            catch ( System.Exception ex )
            {
                System.Windows.Forms.MessageBox.Show( "FrameKeyControl::AfterLineControlerCopied" + ex.Message, "错误", MessageBoxButtons.OK );
            }
            History.KHistoryManager.Instance.EndGroup();
        }

        /// <summary>
        /// A line-type change rewrites the key's lineType together with its position and control
        /// points.
        /// </summary>
        private void AfterLineControlerLineTypeChanged( object sender, CurveDataEditControlLib.Events.LineControlerEventArgs e )
        {
            OnChangeFrameKey( e.CurrentLineControler );
        }

        /// <summary>
        /// Line selected in the edit control, set by AfterCurrentLineChanged. It decides which
        /// timelines the AfterUser handlers and OnAddKeyFrame push, and it is null until the
        /// control reports a selection.
        /// </summary>
        CurveDataEditControlLib.Elements.Line m_CurrentLine = null;
        private void AfterCurrentLineChanged( object sender, CurveDataEditControlLib.Events.LineEventArgs e )
        {
            m_CurrentLine = e.CurrentLine;
        }

        /// <summary>
        /// Adds or updates keys at the cursor for every leaf under the current line, then pushes
        /// the base timelines. It needs a selected line, valid edit data with IsCanFrameKey, and a
        /// cursor inside the action's frame range.
        /// </summary>
        private void OnAddKeyFrame( object sender, EventArgs e )
        {
            if ( m_CurrentLine == null )
                return;

            if ( !IsValid( true ) )
                return;

            if ( !m_EditData.IsVaildRange( CurveDataEdit.TimeShaftCursorFrame ) )
            {
                return;
            }

            // Keys are written into the model timelines first. The history group below then sends
            // the whole base timelines, which already contain them.
            ForceSetKey( m_CurrentLine, CurveDataEdit.TimeShaftCursorFrame );

            History.KHistoryManager.Instance.BeginGroup( "改值" );
            try
            {
                List<KTimeLineBase> LineGroup = new List<KTimeLineBase>();
                GetBaseLines( m_CurrentLine, ref LineGroup );

                // With the Root line selected, this covers every base timeline of the action.
                foreach ( KTimeLineBase line in LineGroup )
                {
                    ///发送改变属性值或值区间的命令
                    UpdateLineDataToEngine( line );
                }

                ///玩家视角且是摄像机的帧调整：调整视角
                ///强制调整视角到引擎
                SyncCamera();
            }
            catch ( System.Exception ex )
            {
                System.Windows.Forms.MessageBox.Show( "FrameKeyControl::OnAddKeyFrame" + ex.Message, "错误", MessageBoxButtons.OK );
            }
            History.KHistoryManager.Instance.EndGroup();

        }

        private void OnBeginAnimation( object sender, EventArgs e )
        {
            // Starts the preview of the bound action. The id is cast to int; for the uint.MaxValue
            // no-action value this cast gives -1 in an unchecked context.
            CommandHelper.PreViewAction( ( int ) m_EditData.ActionId );
        }

        private void OnStopAnimation( object sender, EventArgs e )
        {
            // Stops playback by switching the editor state to MES_STOP through the data manager,
            // passing null as the sender.
            PlotDataManager.Instance.ChangeMovieEditorState( null, EnumMovieEditorState.MES_STOP, true );
        }

        private void AfterTimeShaftCursorMoved( object sender, EventArgs e )
        {
            // Broadcasts the new cursor frame with this form as sender, so UpdateView ignores the
            // echo.
            PlotDataManager.Instance.ChangeTimeShaft( this, CurveDataEdit.TimeShaftCursorFrame, true );
        }

        /// <summary>
        /// Seeks the engine only when the editor is neither playing nor recording. The cursor frame
        /// is offset by the plot's start frame: cursor 20 with plot start 500 seeks frame 520.
        /// </summary>
        private void PlotSeekFrame()
        {
            if ( PlotDataManager.Instance.EditorState != EnumMovieEditorState.MES_PLAY
                && PlotDataManager.Instance.EditorState != EnumMovieEditorState.MES_REC
                )
            {
                int nFrame = CurveDataEdit.TimeShaftCursorFrame;
                CommandHelper.PlotSeekFrame( nFrame + PlotDataManager.Instance.StartFrame );
            }
        }

        /// <summary>
        /// For a Base or Sub line, adds one Normal child line for each KFrameTimeLine in its
        /// timeline's TimeLines and gives it one controller per stored key. It returns silently
        /// when the line, its LineTag or its timeline is missing.
        /// </summary>
        private void AddLeaf( CurveDataEditControlLib.Elements.Line parentLine )
        {
            if ( parentLine == null )
                return;

            LineTag parentTag = parentLine.Data as LineTag;
            if ( parentTag == null )
                return;

            KTimeLineBase lineBase = parentTag.Data as KTimeLineBase;
            if ( lineBase == null )
                return;

            int lineIndex = -1;
            foreach ( KFrameTimeLine line in lineBase.TimeLines )
            {
                lineIndex = CurveDataEdit.AddLine( parentLine, true );
                // The curve line index is kept in the timeline's Tag.
                line.Tag = lineIndex;

                CurveDataEditControlLib.Elements.Line actionLine = CurveDataEdit.GetLine( lineIndex );
                LineTag tag = new LineTag();
                tag.Type = LineType.Normal;
                tag.Data = line;

                actionLine.Data = tag;
                // The leaf line is named after its timeline, which OnFaceLiftTimeLineSelected
                // later matches by name.
                actionLine.Name = line.Name;

                List<int> keyFrames = new List<int>();
                List<double> yValues = new List<double>();

                // Converts stored offsets to absolute frames: StartFrame 100 plus a key at 30
                // gives 130.
                foreach ( KFrameKey key in line.FrameKeys )
                {
                    int keyFrame = m_EditData.StartFrame + key.nFrame;
                    keyFrames.Add( keyFrame );
                    yValues.Add( key.Y );
                }

                // Creates all controllers of the line in one call from the parallel frame and Y
                // lists.
                List<CurveDataEditControlLib.Elements.LineControler> controlerGroup = CurveDataEdit.AddLineControler( actionLine.ID, keyFrames, yValues );
                KFrameKey[] keys = line.FrameKeys;

                // Pairs controllers with keys by position. This relies on AddLineControler
                // returning them in the order of keyFrames.
                for ( int i = 0; i < controlerGroup.Count; i++ )
                {
                    CurveDataEditControlLib.Elements.LineControler controler = controlerGroup[i];
                    KFrameKey key = keys[i];
                    controler.LineType = key.lineType;
                    // The key object itself is attached, so later edits through OnChangeFrameKey
                    // change the timeline's key in place.
                    controler.Data = key;

                    //足以控制曲线形状的两个控制点
                    int nKeyFrame = key.nFrame + m_EditData.StartFrame;
                    // Control points are stored relative to the key's logical X (see
                    // ConverToRelative). Adding logicalX restores the drawn position: stored 15 at
                    // key X 40 moves the adjustor to 55.
                    double logicalX = CurveDataEdit.Frame2LogicalX( nKeyFrame );
                    Point cp1 = key.ControlPoint1;
                    Point cp2 = key.ControlPoint2;
                    cp1.X += logicalX;
                    cp2.X += logicalX;
                    controler.LeftCurveAdjustor.MoveTo( cp1, false );
                    controler.RightCurveAdjustor.MoveTo( cp2, false );
                }
            }
        }

        /// <summary>
        /// Adds a curve line for a timeline under line nLine, fills its leaves, then recurses into
        /// its sub-timelines. An unknown parent index returns without adding anything.
        /// </summary>
        public void AddLine( int nLine, KTimeLineBase _Line )
        {
            CurveDataEditControlLib.Elements.Line parentLine = CurveDataEdit.GetLine( nLine );
            if ( parentLine == null )
                return;

            int lineIndex = CurveDataEdit.AddLine( parentLine, false );
            // The new line index is written back to the timeline so that the recursive calls below
            // attach sub-lines under this line.
            _Line.LineID = lineIndex;
            CurveDataEditControlLib.Elements.Line line = CurveDataEdit.GetLine( lineIndex );
            line.Name = _Line.Name;
            // A timeline without a Parent is tagged Base. GetBaseLines and UpdateLineDataToEngine
            // treat only such timelines as pushable.
            LineType lineType = _Line.Parent == null ? LineType.Base : LineType.Sub;
            LineTag tag = new LineTag();
            tag.Type = lineType;
            tag.Data = _Line;

            line.Data = tag;

            // Leaf lines are added before sub-timeline lines, so a line's Normal children come
            // before its Sub children.
            AddLeaf( line );

            List<KTimeLineBase> baseLine = _Line.GetSubLines();

            foreach ( KTimeLineBase timeLine in baseLine )
            {
                AddLine( _Line.LineID, timeLine );
            }
        }

        /// <summary>
        /// Clears the curve lines first, under the m_bClearLines guard, and then the edit data.
        /// After this ActionId is uint.MaxValue, while ObjectId and the frame range keep their old
        /// values.
        /// </summary>
        public void ClearData()
        {
            ClearCurveDataEditLine();
            m_EditData.Clear();
        }

        /// <summary>
        /// 编辑数据绑定到影视行为:如果是不可编辑对象直接返回，反之添加相应的线组
        /// </summary>
        /// <param name="action"></param>
        public void AttachAction( KAction action )
        {
            // Reselecting the bound action does nothing, so its curves and current line survive. A
            // null action still clears the view.
            if ( action!=null && action.ID == m_EditData.ActionId )
                return;

            //清空当前编辑的影视行为
            ClearData();
            if ( action == null )
                return;
            // Marks the action's frame span on the edit control before the lines are built.
            CurveDataEdit.MarkRegion( action.StartFrame, action.EndFrame );
            m_EditData.BindData( action );
            FillLine();
        }

        /// <summary>
        /// 编辑被绑定的影视行为数据：如果影视行为不处于预览状态，或者对象不可编辑或者对象的影视行为不支持编辑则返回，反之添加相应线组。
        /// </summary>
        /// <param name="element"></param>
        public void AttachElement( KElement element )
        {           
            //清空当前编辑的影视行为
            ClearData();
            // A null element clears the object id as well. With an element, its preview action is
            // bound if it has one. Otherwise only the object id is kept, with no curves shown.
            if(element==null)
            {
                m_EditData.ObjectId = uint.MaxValue;             
                return;
            }
            m_EditData.ObjectId = element.MovieObject.ID;
            KAction action = element.GetPreViewAction();
            if ( action != null )
            {
                m_EditData.BindData( action );
                FillLine();
            }
        }

        /// <summary>
        /// Builds the curve tree for the bound action: one Root line named after the action, and
        /// one Base subtree per property timeline. It does nothing when the action has no timelines
        /// and reports any exception in a message box.
        /// </summary>
        private void FillLine()
        {
            try
            {
                //有可编辑时间轴才加载
                if ( m_EditData.MapTimeLine.Count == 0 )
                    return;

                // The Root line's tag carries no data, and GetBaseLines turns it into its
                // children's timelines.
                int nLine = CurveDataEdit.AddLine( false );
                CurveDataEditControlLib.Elements.Line line = CurveDataEdit.GetLine( nLine );
                line.Name = m_EditData.ActionText;
                LineTag tag = new LineTag();
                tag.Type = LineType.Root;
                tag.Data = null;
                line.Data = tag;

                foreach ( KTimeLineBase timeLine in m_EditData.MapTimeLine.Values )
                {
                    AddLine( nLine, timeLine );
                }

                // The Root line becomes current, so an add-key or user edit before any other
                // selection covers every base timeline of the action.
                CurveDataEdit.SetCurrentLine( nLine );
            }
            catch ( System.Exception ex )
            {
                String sExceptionInfo = "FrameKeyControl::FillLine() :" + ex.ToString();
                System.Windows.Forms.MessageBox.Show( sExceptionInfo );
            }
        }

        /// <summary>
        /// Thin wrapper over the edit data's check. Passing true also asks the action whether it
        /// can take keys.
        /// </summary>
        private bool IsValid( bool bCheckCanKey )
        {
            return m_EditData.IsVaild( bCheckCanKey );
        }
        /**
        * @brief 求曲线连接到上一层(和当前有相同类型)的曲线

        * @param : 当前曲线
        * @return : 父曲线
        */
        private CurveDataEditControlLib.Elements.Line GetParentLine( CurveDataEditControlLib.Elements.Line _Line, LineType TargetType )
        {
            // Climbs from a line's parent until it reaches a line tagged TargetType, and returns
            // null if the top is reached first. GetKeyValue uses it with Base, so a Normal leaf
            // under a Sub line still resolves to the Base line whose Tag holds the property type.
            if ( _Line.Parent == null )
                return null;
            CurveDataEditControlLib.Elements.Line parentLine = _Line.Parent;
            LineTag currentTag = parentLine.Data as LineTag;
            if ( currentTag.Type != TargetType )
            {
                parentLine = GetParentLine( parentLine, TargetType );
            }
            return parentLine;
        }

        /// <summary>
        /// Collects the model timelines that must be sent for a selected line. A Root line yields
        /// every direct child's timeline, a Base line yields its own, and any other line defers to
        /// its parent. Null arguments add nothing.
        /// </summary>
        private void GetBaseLines( CurveDataEditControlLib.Elements.Line _Line, ref List<KTimeLineBase> LineBaseGroup )
        {
            //检查参数合法性
            if ( LineBaseGroup == null ) 
                return;
            if ( _Line == null )
                return;

            CurveDataEditControlLib.Elements.Line current = _Line;
            LineTag tag = current.Data as LineTag;
            if ( tag.Type == LineType.Root )
            {
                // Children of the Root line are the Base lines FillLine created, so their tag data
                // is the property timelines.
                foreach ( CurveDataEditControlLib.Elements.Line subLine in current.SubLines )
                {
                    LineTag subLineTag = subLine.Data as LineTag;
                    LineBaseGroup.Add( subLineTag.Data as KTimeLineBase );
                }
            } else if ( tag.Type == LineType.Base )
            {
                LineTag LineTag = _Line.Data as LineTag;
                LineBaseGroup.Add( LineTag.Data as KTimeLineBase );
                return;
            } else
            {
                // Sub and Normal lines climb one level and retry. Normal → Sub → Base ends by
                // adding that one Base timeline.
                GetBaseLines( _Line.Parent, ref LineBaseGroup );
            }
        }

        /// <summary>
        /// 时间轴数据改变:需要发送渲染引擎
        /// </summary>
        /// <param name="timeLine"></param>
        private void UpdateLineDataToEngine( KTimeLineBase timeLine )
        {
            // Refuses to send when the edit data lacks an action id, an object id or timelines; in
            // that case it shows a message and skips the send.
            if ( !IsValid( false ) )
            {
                System.Windows.Forms.MessageBox.Show( "m_EditData.EditorActionId值无效！" );
                return;
            }

            // Only parentless timelines are sent. Their Tag holds the property type, and a clone
            // is passed with this form as sender, so the data manager gets its own copy of the
            // timeline.
            if ( timeLine.Parent == null )
            {
                EnumPropertyType enumPropertyType = ( EnumPropertyType ) timeLine.Tag;
                PlotDataManager.Instance.ChangeActionValue( this, m_EditData.ActionId, enumPropertyType, timeLine.Clone(), true, false );
            }
            else
            {
                string sInfo = "无效！！不是根节点的 TimeLineBase";                
                System.Windows.Forms.MessageBox.Show( sInfo );
            }
        }

        /// <summary>
        /// Walks down from the given line to every leaf. At each leaf it reads the live property
        /// value and either creates a controller at nFrame or moves the existing one. A Base line
        /// with X, Y and Z leaves gets three keys at the same frame.
        /// </summary>
        private void ForceSetKey( CurveDataEditControlLib.Elements.Line _Line, int nFrame )
        {
            try
            {
                if ( _Line == null )
                    return;
                //有叶子继续搜寻，没有直接更改数值
                if ( _Line.SubLines.Count != 0 )
                {
                    List<CurveDataEditControlLib.Elements.Line> lines = _Line.SubLines;
                    foreach ( CurveDataEditControlLib.Elements.Line line in lines )
                    {
                        ForceSetKey( line, nFrame );
                    }
                } else
                {
                    //检查当前帧上有没有已经存在的关键帧,有直接调整，没有才新建一个
                    double fValue = GetKeyValue( _Line );
                    CurveDataEditControlLib.Elements.LineControler lineControler = _Line.GetLineControlerByFrame( nFrame );
                    if ( lineControler == null )
                    {
                        // A new controller is drawn first. AddFrameKey then creates its model key
                        // and attaches it.
                        int nID=CurveDataEdit.AddLineControler( _Line.ID, nFrame, fValue );
                        lineControler = CurveDataEdit.GetLineControler( nID );
                        AddFrameKey( lineControler );
                    } else
                    {
                        // A controller already at this frame is moved to the new value instead, so
                        // a frame never gets two keys on one line.
                        ModifyFrmaeKeyValue( lineControler, nFrame, fValue );
                    }
                }
            }
            catch ( System.Exception ex )
            {
                String sExceptionInfo = "FrameKeyControl::ForceSetKey :" + ex.Message;
                System.Windows.Forms.MessageBox.Show( sExceptionInfo );
            }
        }

        /// <summary>
        /// Creates the model key for a controller just drawn by ForceSetKey: the frame relative to
        /// StartFrame, Y, relative control points and line type. It adds the key to the leaf
        /// timeline and keeps it in the controller's Data. A null controller is ignored.
        /// </summary>
        private void AddFrameKey( CurveDataEditControlLib.Elements.LineControler lineControler )
        {
            if ( lineControler == null )
                return;
            KFrameKey key = new KFrameKey();
            key.ID = lineControler.ID;
            key.Frame = lineControler.Frame - m_EditData.StartFrame;
            key.Y = lineControler.Y;
            key.ControlPoint1 = ConverToRelative( lineControler.Frame, lineControler.LeftCurveAdjustor.LogicalPosition );
            key.ControlPoint2 = ConverToRelative( lineControler.Frame, lineControler.RightCurveAdjustor.LogicalPosition );
            key.lineType = lineControler.LineType;
            lineControler.Data = key;

            LineTag tag = lineControler.Line.Data as LineTag;
            KFrameTimeLine timeline = tag.Data as KFrameTimeLine;
            timeline.AddFrameKey( key );
            int nMax = timeline.MaxFrame;

            // Resamples the whole line over the action's span so that FrameData includes the new
            // key.
            timeline.FrameData = lineControler.Line.GetLogicalY( m_EditData.StartFrame, m_EditData.EndFrame );
        }


        /// <summary>
        /// Only moves the controller. The model key is not touched here.
        /// </summary>
        private void ModifyFrmaeKeyValue( CurveDataEditControlLib.Elements.LineControler lineControler, int nFrame, double fValue )
        {
            lineControler.MoveTo( nFrame, fValue );
        }

        /// <summary>
        /// Copies a controller's current frame, value, control points and line type into the key
        /// stored in its Data. The key is edited in place, so the timeline's key list stays the
        /// same and only FrameData is resampled.
        /// </summary>
        private void OnChangeFrameKey( CurveDataEditControlLib.Elements.LineControler lineControler )
        {
            KFrameKey key = lineControler.Data as KFrameKey;
            key.Y = lineControler.Y;
            key.Frame = lineControler.Frame - m_EditData.StartFrame;
            key.ControlPoint1 = ConverToRelative( lineControler.Frame, lineControler.LeftCurveAdjustor.LogicalPosition );
            key.ControlPoint2 = ConverToRelative( lineControler.Frame, lineControler.RightCurveAdjustor.LogicalPosition );
            key.lineType = lineControler.LineType;

            LineTag tag = lineControler.Line.Data as LineTag;
            KFrameTimeLine timeline = tag.Data as KFrameTimeLine;

            int nMax = timeline.MaxFrame;

            timeline.FrameData = lineControler.Line.GetLogicalY( m_EditData.StartFrame, m_EditData.EndFrame );
        }

        /// <summary>
        /// Returns the property's current value for a leaf line, so a key added at the cursor
        /// captures the live state. Lines other than Normal give 0. The property type comes from
        /// the Base ancestor's Tag, and vector or colour properties pick one component with
        /// tag.Index.
        /// </summary>
        private double GetKeyValue( CurveDataEditControlLib.Elements.Line _Line )
        {
            LineTag tag = _Line.Data as LineTag;

            if ( tag.Type != LineType.Normal )
            {
                return 0.0;
            }

            KFrameTimeLine timeline = tag.Data as KFrameTimeLine;
            // Finds the Base ancestor, since only that line's timeline Tag holds the property
            // type.
            CurveDataEditControlLib.Elements.Line parentLine = GetParentLine( _Line, LineType.Base );
            LineTag parentTag = parentLine.Data as LineTag;
            KTimeLineBase parentTimeLine = parentTag.Data as KTimeLineBase;
            EnumPropertyType enumPropertyType = ( EnumPropertyType ) parentTimeLine.Tag;
            double fValue = 0.0;
            switch ( enumPropertyType )
            {

                // For bind and camera-bind actions, the value is read from the edited element's
                // object when that element and its movie object exist. Otherwise the action's own
                // object is used.
                case EnumPropertyType.EPT_Action_Track_TransTimeLine:
                    {
                        KAction currentAction = PlotDataManager.Instance.PlotData.GetAction( m_EditData.ActionId );
                        uint nObjectId = currentAction.ObjectID;
                        if ( currentAction.Type == EnumActionType.EAT_Bind )
                        {
                            KActionBind currentActionBind = ( KActionBind ) currentAction;
                            KElement Element = PlotDataManager.Instance.PlotData.GetElement( currentActionBind.EditElementID );
                            if ( Element != null && Element.MovieObject != null )
                                nObjectId = Element.MovieObject.ID;
                        }
                        else if ( currentAction.Type == EnumActionType.EAT_CameraBind )
                        {
                            KActionCameraBind currentActionCameraBind = ( KActionCameraBind ) currentAction;
                            KElement Element = PlotDataManager.Instance.PlotData.GetElement( currentActionCameraBind.EditElementID );
                            if ( Element != null && Element.MovieObject != null )
                                nObjectId = Element.MovieObject.ID;
                        }
                        // Reads the object's local TRS, and tag.Index 0, 1 or 2 picks X, Y or Z.
                        KTRSValue trVale = ( KTRSValue ) CommandHelper.GetObjectProperty( nObjectId, EnumPropertyType.EPT_Object_LocalTrans );

                        float[] trs = new float[] { trVale.TranX, trVale.TranY, trVale.TranZ };

                        fValue = trs[tag.Index];
                            
                    }
                    break;
                case EnumPropertyType.EPT_Action_Track_RotationTimeLine:
                    {
                        KAction currentAction =  PlotDataManager.Instance.PlotData.GetAction( m_EditData.ActionId );
                        uint nObjectId = currentAction.ObjectID;
                        if ( currentAction.Type == EnumActionType.EAT_Bind )
                        {
                            KActionBind currentActionBind = ( KActionBind ) currentAction;
                            KElement Element = PlotDataManager.Instance.PlotData.GetElement( currentActionBind.EditElementID );
                            if ( Element != null && Element.MovieObject != null )
                                nObjectId = Element.MovieObject.ID;
                        }
                        else if ( currentAction.Type == EnumActionType.EAT_CameraBind )
                        {
                            KActionCameraBind currentActionCameraBind = ( KActionCameraBind ) currentAction;
                            KElement Element = PlotDataManager.Instance.PlotData.GetElement( currentActionCameraBind.EditElementID );
                            if ( Element != null && Element.MovieObject != null )
                                nObjectId = Element.MovieObject.ID;
                        }
                        KTRSValue trVale = ( KTRSValue ) CommandHelper.GetObjectProperty( nObjectId, EnumPropertyType.EPT_Object_LocalTrans );

                        float[] trs = new float[] { trVale.RotationX, trVale.RotationY, trVale.RotationZ };

                        for ( int i = 0; i < trs.Length; i++ )
                        {
                            // Radians are turned into degrees so that keys match the curve values:
                            // π/2 becomes 90.
                            trs[i] = ( float ) ( ( trs[i] / Math.PI ) * 180 );
                        }
                        fValue = trs[tag.Index];
                    }
                    break;
                case EnumPropertyType.EPT_Action_Track_ScalingTimeLine:
                    {
                        KAction currentAction = PlotDataManager.Instance.PlotData.GetAction( m_EditData.ActionId );
                        uint nObjectId = currentAction.ObjectID;
                        if ( currentAction.Type == EnumActionType.EAT_Bind )
                        {
                            KActionBind currentActionBind = ( KActionBind ) currentAction;
                            KElement Element = PlotDataManager.Instance.PlotData.GetElement( currentActionBind.EditElementID );
                            if ( Element != null && Element.MovieObject != null )
                                nObjectId = Element.MovieObject.ID;
                        }
                        else if ( currentAction.Type == EnumActionType.EAT_CameraBind )
                        {
                            KActionCameraBind currentActionCameraBind = ( KActionCameraBind ) currentAction;
                            KElement Element = PlotDataManager.Instance.PlotData.GetElement( currentActionCameraBind.EditElementID );
                            if ( Element != null && Element.MovieObject != null )
                                nObjectId = Element.MovieObject.ID;
                        }
                        KTRSValue trVale = ( KTRSValue ) CommandHelper.GetObjectProperty( nObjectId, EnumPropertyType.EPT_Object_LocalTrans );

                        // Scale is read from the same local TRS value; only the components differ.
                        float[] trs = new float[] { trVale.ScaleX, trVale.ScaleY, trVale.ScaleZ };

                        fValue = trs[tag.Index];
                    }
                    break;
                case EnumPropertyType.EPT_Action_CameraTrack_PosTimeline:
                    {
                        // The editor returns camera position, look-at point and roll in one float
                        // array, which EditorData splits into named fields.
                        float[] fTransValue = ( float[] ) CommandHelper.GetEditorProperty( EnumPropertyType.EPT_Editor_CameraPosLookAtRoll );
                        EditorData editorData = new EditorData();
                        editorData.CameraPosAnLookAtRoll = fTransValue;
                        float[] fTranses = new float[] { editorData.m_CameraPosX, editorData.m_CameraPosY, editorData.m_CameraPosZ };
                        fValue = fTranses[tag.Index];
                    }
                    break;
                case EnumPropertyType.EPT_Action_CameraTrack_LookatPosTimeLine:
                    {
                       float[] fTransValue = ( float[] ) CommandHelper.GetEditorProperty( EnumPropertyType.EPT_Editor_CameraPosLookAtRoll );
                        EditorData editorData = new EditorData();
                        editorData.CameraPosAnLookAtRoll = fTransValue;
                        float[] fTranses = new float[] { editorData.m_CameraLookAtX, editorData.m_CameraLookAtY, editorData.m_CameraLookAtZ };
                        fValue = fTranses[tag.Index];
                    }
                    break;
                case EnumPropertyType.EPT_Action_CameraPerspective_NearTimeLine:
                    {
                        // Near and far planes are used as stored, without conversion.
                        float fNear = ( float ) CommandHelper.GetEditorProperty( EnumPropertyType.EPT_Editor_CameraNear );
                        fValue = fNear;
                    }
                    break;
                case EnumPropertyType.EPT_Action_CameraPerspective_FarTimeLine:
                    {
                        float fFar = ( float ) CommandHelper.GetEditorProperty( EnumPropertyType.EPT_Editor_CameraFar );
                        fValue = fFar;
                    }
                    break;
                case EnumPropertyType.EPT_Action_CameraPerspective_RollTimeLine:
                    {
                        float[] fTransValue = ( float[] ) CommandHelper.GetEditorProperty( EnumPropertyType.EPT_Editor_CameraPosLookAtRoll );
                        EditorData editorData = new EditorData();
                        editorData.CameraPosAnLookAtRoll = fTransValue;
                        // Roll is turned from radians to degrees, like the rotation track.
                        fValue = ( float ) ( editorData.m_CameraRoll / Math.PI * 180 );
                    }
                    break;
                case EnumPropertyType.EPT_Action_CameraPerspective_FovTimeLine:
                    {
                        float fFov = ( float ) CommandHelper.GetEditorProperty( EnumPropertyType.EPT_Editor_CameraFov );
                        // The field of view is turned from radians to degrees: about 0.7854 gives
                        // 45.
                        fFov = ( float ) ( fFov / Math.PI * 180 );
                        fValue = fFov;
                    }
                    break;

                // Each weather case fetches all dynamic weather parameters in one call and keeps
                // just the one its timeline animates.
                case EnumPropertyType.EPT_Action_Weather_DensityTimeLine:
                    {
                        float fDensity = 0.0f;
                        float fSpeed = 0.0f;
                        float fLength = 0.0f;
                        float fWidth = 0.0f;
                        float fAlpha = 0.0f;
                        float fWindScale = 0.0f;
                        float fBrightness = 0.0f;
                        int nColor = 0;
                        CommandHelper.GetDynamicWeatherParameters( out fDensity, out fSpeed,
                            out fLength, out fWidth, out fAlpha, out fWindScale, out fBrightness, out nColor );
                        fValue = fDensity;
                    }
                    break;
                case EnumPropertyType.EPT_Action_Weather_SpeedTimeLine:
                    {
                        float fDensity = 0.0f;
                        float fSpeed = 0.0f;
                        float fLength = 0.0f;
                        float fWidth = 0.0f;
                        float fAlpha = 0.0f;
                        float fWindScale = 0.0f;
                        float fBrightness = 0.0f;
                        int nColor = 0;
                        CommandHelper.GetDynamicWeatherParameters( out fDensity, out fSpeed, out fLength,
                            out fWidth, out fAlpha, out fWindScale, out fBrightness, out nColor );
                        fValue = fSpeed;
                    }
                    break;
                case EnumPropertyType.EPT_Action_Weather_LengthTimeLine:
                    {
                        float fDensity = 0.0f;
                        float fSpeed = 0.0f;
                        float fLength = 0.0f;
                        float fWidth = 0.0f;
                        float fAlpha = 0.0f;
                        float fWindScale = 0.0f;
                        float fBrightness = 0.0f;
                        int nColor = 0;
                        CommandHelper.GetDynamicWeatherParameters( out fDensity, out fSpeed, out fLength,
                            out fWidth, out fAlpha, out fWindScale, out fBrightness, out nColor );
                        fValue = fLength;
                    }
                    break;
                case EnumPropertyType.EPT_Action_Weather_WidthTimeLine:
                    {
                        float fDensity = 0.0f;
                        float fSpeed = 0.0f;
                        float fLength = 0.0f;
                        float fWidth = 0.0f;
                        float fAlpha = 0.0f;
                        float fWindScale = 0.0f;
                        float fBrightness = 0.0f;
                        int nColor = 0;
                        CommandHelper.GetDynamicWeatherParameters( out fDensity, out fSpeed, out fLength,
                            out fWidth, out fAlpha, out fWindScale, out fBrightness, out nColor );
                        fValue = fWidth;
                    }
                    break;
                case EnumPropertyType.EPT_Action_Weather_AlphaTimeLine:
                    {
                        float fDensity = 0.0f;
                        float fSpeed = 0.0f;
                        float fLength = 0.0f;
                        float fWidth = 0.0f;
                        float fAlpha = 0.0f;
                        float fWindScale = 0.0f;
                        float fBrightness = 0.0f;
                        int nColor = 0;
                        CommandHelper.GetDynamicWeatherParameters( out fDensity, out fSpeed, out fLength,
                            out fWidth, out fAlpha, out fWindScale, out fBrightness, out nColor );
                        fValue = fAlpha;
                    }
                    break;
                case EnumPropertyType.EPT_Action_Weather_WindTimeLine:
                    {
                        float fDensity = 0.0f;
                        float fSpeed = 0.0f;
                        float fLength = 0.0f;
                        float fWidth = 0.0f;
                        float fAlpha = 0.0f;
                        float fWindScale = 0.0f;
                        float fBrightness = 0.0f;
                        int nColor = 0;
                        CommandHelper.GetDynamicWeatherParameters( out fDensity, out fSpeed, out fLength,
                            out fWidth, out fAlpha, out fWindScale, out fBrightness, out nColor );
                        fValue = fWindScale;
                    }
                    break;  
                case EnumPropertyType.EPT_ACtion_Weather_BrightNessTimeLine:
                    {

                        float fDensity = 0.0f;
                        float fSpeed = 0.0f;
                        float fLength = 0.0f;
                        float fWidth = 0.0f;
                        float fAlpha = 0.0f;
                        float fWindScale = 0.0f;
                        float fBrightness = 0.0f;
                        int nColor = 0;
                        CommandHelper.GetDynamicWeatherParameters( out fDensity, out fSpeed, out fLength,
                            out fWidth, out fAlpha, out fWindScale, out fBrightness, out nColor );
                        fValue = fBrightness;    
                    }
                    break;
                // The season value comes from the environment manager rather than from the action.
                case EnumPropertyType.EPT_Action_SeasonTime_RelativeYearTime:
                    {
                        float fRelativeYearTime = 0.0f;
                        KEnvironmentManager.Instance.GetEnvSeasonRelativeYearTime( out fRelativeYearTime );
                        fValue = ( float ) fRelativeYearTime;
                    }
                    break;
                // A directional-light action reads the environment light found by its ActorIndex.
                // Any other action reads the point-light property of its object. Both branches
                // break out of the case from inside the braces.
                case EnumPropertyType.EPT_Action_PointLight_RadiusTimeLine:
                    {
                        KAction currentAction = PlotDataManager.Instance.PlotData.GetAction( m_EditData.ActionId );
                        if ( currentAction is KActionEnvDirectionalLight )
                        {
                            int lightIndex = ( int ) currentAction[EnumPropertyType.EPT_Action_EnvDirectionalLight_ActorIndex];

                            System.Drawing.Color color;
                            float radius;
                            float intensity;
                            float length;
                            float radialAttenuationStart;
                            float axialAttenuationStart;
                            KEnvironmentManager.Instance.GetEnvDirectionalLightParameters( lightIndex, out color, out radius, out intensity, out length, out radialAttenuationStart, out axialAttenuationStart );

                            fValue = radius;
                            break;
                        }
                        else
                        {
                            float fRadius = ( float ) CommandHelper.GetObjectProperty( currentAction.ObjectID, EnumPropertyType.EPT_PointLight_Radius );
                            fValue = fRadius;
                            break;
                        }
                    }
                // Colours are turned into 0–255 floats and indexed r, g, b, a. A red channel of
                // 0.5 gives 127.5.
                case EnumPropertyType.EPT_Action_PointLight_ColorTimeLine:
                    {
                        KAction currentAction = PlotDataManager.Instance.PlotData.GetAction( m_EditData.ActionId );

                        if ( currentAction is KActionEnvDirectionalLight )
                        {
                            int lightIndex = ( int ) currentAction[EnumPropertyType.EPT_Action_EnvDirectionalLight_ActorIndex];

                            System.Drawing.Color color;
                            float radius;
                            float intensity;
                            float length;
                            float radialAttenuationStart;
                            float axialAttenuationStart;
                            KEnvironmentManager.Instance.GetEnvDirectionalLightParameters( lightIndex, out color, out radius, out intensity, out length, out radialAttenuationStart, out axialAttenuationStart );
                            D3DCOLORVALUE colorvalue = Helper.ColorToD3DColorValue( color );
                            float[] colors = new float[] { colorvalue.r * 255, colorvalue.g * 255, colorvalue.b * 255, colorvalue.a * 255 };

                            fValue = colors[tag.Index];
                            break;
                        }
                        else
                        {
                            System.Drawing.Color colorvalue = ( System.Drawing.Color ) CommandHelper.GetObjectProperty( currentAction.ObjectID, EnumPropertyType.EPT_PointLight_Color );
                            D3DCOLORVALUE colorD3d = Helper.ColorToD3DColorValue( colorvalue );
                            float[] colors = new float[] { colorD3d.r * 255, colorD3d.g * 255, colorD3d.b * 255, colorD3d.a * 255 };

                            fValue = colors[tag.Index];
                            break;
                        }
                    }                   
                // Intensity, length and both attenuation starts follow the same split between an
                // environment directional light and an object light.
                case EnumPropertyType.EPT_Action_Light_IntensityTimeLine:
                    {                        
                        KAction currentAction = PlotDataManager.Instance.PlotData.GetAction( m_EditData.ActionId );
                        if ( currentAction is KActionEnvDirectionalLight )
                        {
                            int lightIndex = ( int ) currentAction[EnumPropertyType.EPT_Action_EnvDirectionalLight_ActorIndex];

                            System.Drawing.Color color;
                            float radius;
                            float intensity;
                            float length;
                            float radialAttenuationStart;
                            float axialAttenuationStart;
                            KEnvironmentManager.Instance.GetEnvDirectionalLightParameters( lightIndex, out color, out radius, out intensity, out length, out radialAttenuationStart, out axialAttenuationStart );

                            fValue = intensity;
                            break;
                        }
                        else
                        {
                            float fRadius = ( float ) CommandHelper.GetObjectProperty( currentAction.ObjectID, EnumPropertyType.EPT_Light_Intensity );
                            fValue = fRadius;
                            break;
                        }
                    }                    
                case EnumPropertyType.EPT_Action_Light_LengthTimeLine:
                    {
                        KAction currentAction = PlotDataManager.Instance.PlotData.GetAction( m_EditData.ActionId );
                        if ( currentAction is KActionEnvDirectionalLight )
                        {
                            int lightIndex = ( int ) currentAction[EnumPropertyType.EPT_Action_EnvDirectionalLight_ActorIndex];

                            System.Drawing.Color color;
                            float radius;
                            float intensity;
                            float length;
                            float radialAttenuationStart;
                            float axialAttenuationStart;
                            KEnvironmentManager.Instance.GetEnvDirectionalLightParameters( lightIndex, out color, out radius, out intensity, out length, out radialAttenuationStart, out axialAttenuationStart );

                            fValue = length;
                            break;
                        }
                        else
                        {
                            float fRadius = ( float ) CommandHelper.GetObjectProperty( currentAction.ObjectID, EnumPropertyType.EPT_Light_Length );
                            fValue = fRadius;
                            break;
                        }
                    }                    
                case EnumPropertyType.EPT_Action_Light_RadialAttenuationStartTimeLine:
                    {
                        KAction currentAction = PlotDataManager.Instance.PlotData.GetAction( m_EditData.ActionId );
                        if ( currentAction is KActionEnvDirectionalLight )
                        {
                            int lightIndex = ( int ) currentAction[EnumPropertyType.EPT_Action_EnvDirectionalLight_ActorIndex];

                            System.Drawing.Color color;
                            float radius;
                            float intensity;
                            float length;
                            float radialAttenuationStart;
                            float axialAttenuationStart;
                            KEnvironmentManager.Instance.GetEnvDirectionalLightParameters( lightIndex, out color, out radius, out intensity, out length, out radialAttenuationStart, out axialAttenuationStart );

                            fValue = radialAttenuationStart;
                            break;
                        }
                        else
                        {
                            float fRadius = ( float ) CommandHelper.GetObjectProperty( currentAction.ObjectID, EnumPropertyType.EPT_Light_RadialAttenuationStart );
                            fValue = fRadius;
                            break;
                        }
                    }
                case EnumPropertyType.EPT_Action_Light_AxialAttenuationStartTimeLine:
                    {
                        KAction currentAction = PlotDataManager.Instance.PlotData.GetAction( m_EditData.ActionId );
                        if ( currentAction is KActionEnvDirectionalLight )
                        {
                            int lightIndex = ( int ) currentAction[EnumPropertyType.EPT_Action_EnvDirectionalLight_ActorIndex];

                            System.Drawing.Color color;
                            float radius;
                            float intensity;
                            float length;
                            float radialAttenuationStart;
                            float axialAttenuationStart;
                            KEnvironmentManager.Instance.GetEnvDirectionalLightParameters( lightIndex, out color, out radius, out intensity, out length, out radialAttenuationStart, out axialAttenuationStart );

                            fValue = axialAttenuationStart;
                            break;
                        }
                        else
                        {
                            float fRadius = ( float ) CommandHelper.GetObjectProperty( currentAction.ObjectID, EnumPropertyType.EPT_Light_AxialAttenuationStart );
                            fValue = fRadius;
                            break;
                        }
                    }
                // Cutoff and strength are read only from the action's object, with no
                // environment-light branch.
                case EnumPropertyType.EPT_Action_Light_CulloffTimeLine:
                    {
                        KAction currentAction = PlotDataManager.Instance.PlotData.GetAction( m_EditData.ActionId );
                        float fRadius = ( float ) CommandHelper.GetObjectProperty( currentAction.ObjectID, EnumPropertyType.EPT_Light_Culloff );
                        fValue = fRadius;
                    }
                    break;
                case EnumPropertyType.EPT_Action_Light_StrengthTimeLine:
                    {
                        KAction currentAction = PlotDataManager.Instance.PlotData.GetAction( m_EditData.ActionId );
                        float fRadius = ( float ) CommandHelper.GetObjectProperty( currentAction.ObjectID, EnumPropertyType.EPT_Light_Strength );
                        fValue = fRadius;
                    }
                    break;

                // Depth-of-field values come from the global post-render parameters, not from the
                // action.
                case EnumPropertyType.EPT_Action_PostRender_DofDis:
                    {
                        KPostRenderParam paramValue = CommandHelper.GetPostRenderParam( EnumPostRenderParamType.DOF_Dis );
                        fValue = paramValue.fValue;
                    }
                    break;
                case EnumPropertyType.EPT_Action_PostRender_DofNear:
                    {
                        KPostRenderParam paramValue = CommandHelper.GetPostRenderParam( EnumPostRenderParamType.DOF_Near );
                        fValue = paramValue.fValue;
                    }
                    break;
                case EnumPropertyType.EPT_Action_PostRender_DofFar:
                    {
                        KPostRenderParam paramValue = CommandHelper.GetPostRenderParam( EnumPostRenderParamType.DOF_Far );
                        fValue = paramValue.fValue;
                    }
                    break;

                // If the action is not an RC effect, or the getter returns false, the case breaks
                // with fValue still 0.
                case EnumPropertyType.EPT_Action_PostRender_RCEffect_F32:
                    {
                        KAction currentAction = PlotDataManager.Instance.PlotData.GetAction( m_EditData.ActionId );
                        KActionRCEffect rcEffectAction = currentAction as KActionRCEffect;
                        if ( rcEffectAction == null )
                            break;

                        float fFloat = 0.0f;
                        int nIndex = ( int ) rcEffectAction[EnumPropertyType.EPT_Action_PostRender_RCEffect_Index];

                        if ( GARLATIXAttributeOperator.Instance.GetRCEffectProperty_F32( nIndex, ref fFloat ) == false )
                            break;

                        fValue = fFloat;
                    }
                    break;
                case EnumPropertyType.EPT_Action_PostRender_RCEffect_VECTOR2:
                    {
                        KAction currentAction = PlotDataManager.Instance.PlotData.GetAction( m_EditData.ActionId );
                        KActionRCEffect rcEffectAction = currentAction as KActionRCEffect;
                        if ( rcEffectAction == null )
                            break;

                        // The array is sized to the vector's component count, and tag.Index picks
                        // one component.
                        float[] fFloats = new float[2];
                        int nIndex = ( int ) rcEffectAction[EnumPropertyType.EPT_Action_PostRender_RCEffect_Index];

                        if ( GARLATIXAttributeOperator.Instance.GetRCEffectProperty_Vector2( nIndex, ref fFloats[0], ref fFloats[1] ) == false )
                            break;

                        fValue = fFloats[tag.Index];
                    }
                    break;
                case EnumPropertyType.EPT_Action_PostRender_RCEffect_VECTOR3:
                    {
                        KAction currentAction = PlotDataManager.Instance.PlotData.GetAction( m_EditData.ActionId );
                        KActionRCEffect rcEffectAction = currentAction as KActionRCEffect;
                        if ( rcEffectAction == null )
                            break;

                        float[] fFloats = new float[3];
                        int nIndex = ( int ) rcEffectAction[EnumPropertyType.EPT_Action_PostRender_RCEffect_Index];

                        if ( GARLATIXAttributeOperator.Instance.GetRCEffectProperty_Vector3( nIndex, ref fFloats[0], ref fFloats[1], ref fFloats[2] ) == false )
                            break;

                        fValue = fFloats[tag.Index];
                    }
                    break;
                case EnumPropertyType.EPT_Action_PostRender_RCEffect_VECTOR4:
                    {
                        KAction currentAction = PlotDataManager.Instance.PlotData.GetAction( m_EditData.ActionId );
                        KActionRCEffect rcEffectAction = currentAction as KActionRCEffect;
                        if ( rcEffectAction == null )
                            break;

                        float[] fFloats = new float[4];
                        int nIndex = ( int ) rcEffectAction[EnumPropertyType.EPT_Action_PostRender_RCEffect_Index];

                        if ( GARLATIXAttributeOperator.Instance.GetRCEffectProperty_Vector4( nIndex, ref fFloats[0], ref fFloats[1], ref fFloats[2], ref fFloats[3] ) == false )
                            break;

                        fValue = fFloats[tag.Index];
                    }
                    break;

                // Subtitle values are read as properties of the action itself, using its id.
                case EnumPropertyType.EPT_Action_SubTitles_XTimeLine:
                    {
                        KAction currentAction = PlotDataManager.Instance.PlotData.GetAction( m_EditData.ActionId );
                        float currentValue = ( float ) CommandHelper.GetActionProperty( currentAction.ID, EnumPropertyType.EPT_Action_SubTitles_X );
                        fValue = currentValue;
                    }
                    break;
                case EnumPropertyType.EPT_Action_SubTitles_YTimeLine:
                    {
                        KAction currentAction = PlotDataManager.Instance.PlotData.GetAction( m_EditData.ActionId );
                        float currentValue = ( float ) CommandHelper.GetActionProperty( currentAction.ID, EnumPropertyType.EPT_Action_SubTitles_Y );
                        fValue = currentValue;
                    }
                    break;
                case EnumPropertyType.EPT_Action_SubTitles_WidthTimeLine:
                    {
                        KAction currentAction = PlotDataManager.Instance.PlotData.GetAction( m_EditData.ActionId );
                        float currentValue = ( float ) CommandHelper.GetActionProperty( currentAction.ID, EnumPropertyType.EPT_Action_SubTitles_Width );
                        fValue = currentValue;
                    }
                    break;
                case EnumPropertyType.EPT_Action_SubTitles_HeightTimeLine:
                    {
                        KAction currentAction = PlotDataManager.Instance.PlotData.GetAction( m_EditData.ActionId );
                        float currentValue = ( float ) CommandHelper.GetActionProperty( currentAction.ID, EnumPropertyType.EPT_Action_SubTitles_Height );
                        fValue = currentValue;
                    }
                    break;
                case EnumPropertyType.EPT_Action_SubTitles_AlphaTimeLine:
                    {
                        KAction currentAction = PlotDataManager.Instance.PlotData.GetAction( m_EditData.ActionId );
                        float currentValue = ( float ) CommandHelper.GetActionProperty( currentAction.ID, EnumPropertyType.EPT_Action_SubTitles_Alpha );
                        fValue = currentValue;
                    }
                    break;
                case EnumPropertyType.EPT_Action_SubTitles_RotationTimeLine:
                    {
                        KAction currentAction = PlotDataManager.Instance.PlotData.GetAction( m_EditData.ActionId );
                        float currentValue = ( float ) CommandHelper.GetActionProperty( currentAction.ID, EnumPropertyType.EPT_Action_SubTitles_Rotation );
                        fValue = currentValue;
                    }
                    break;
                // Bloom, god-ray and HDR values are read from the global post-render parameters,
                // one parameter per case.
                case EnumPropertyType.EPT_Action_PostRender_Bloom_Gate:
                    {
                        KPostRenderParam paramValue = CommandHelper.GetPostRenderParam( EnumPostRenderParamType.Bloom_Gate );
                        fValue = paramValue.fValue;
                    }
                    break;
                case EnumPropertyType.EPT_Action_PostRender_Bloom_Exposure1:
                    {
                        KPostRenderParam paramValue = CommandHelper.GetPostRenderParam( EnumPostRenderParamType.Bloom_Exposure1 );
                        fValue = paramValue.fValue;
                    }
                    break;
                case EnumPropertyType.EPT_Action_PostRender_Bloom_Exposure2:
                    {
                        KPostRenderParam paramValue = CommandHelper.GetPostRenderParam( EnumPostRenderParamType.Bloom_Exposure2 );
                        fValue = paramValue.fValue;
                    }
                    break;
                case EnumPropertyType.EPT_Action_PostRender_Bloom_GaussCoefficient:
                    {
                        KPostRenderParam paramValue = CommandHelper.GetPostRenderParam( EnumPostRenderParamType.Bloom_GaussCoefficient );
                        fValue = paramValue.fValue;
                    }
                    break;
                case EnumPropertyType.EPT_Action_PostRender_GodRay_Density:
                    {
                        KPostRenderParam paramValue = CommandHelper.GetPostRenderParam( EnumPostRenderParamType.GodRay_Density );
                        fValue = paramValue.fValue;
                    }
                    break;
                case EnumPropertyType.EPT_Action_PostRender_GodRay_Weight:
                    {
                        KPostRenderParam paramValue = CommandHelper.GetPostRenderParam( EnumPostRenderParamType.GodRay_Weight );
                        fValue = paramValue.fValue;
                    }
                    break;
                case EnumPropertyType.EPT_Action_PostRender_GodRay_Decay:
                    {
                        KPostRenderParam paramValue = CommandHelper.GetPostRenderParam( EnumPostRenderParamType.GodRay_Decay );
                        fValue = paramValue.fValue;
                    }
                    break;
                case EnumPropertyType.EPT_Action_PostRender_GodRay_Exposure:
                    {
                        KPostRenderParam paramValue = CommandHelper.GetPostRenderParam( EnumPostRenderParamType.GodRay_Exposure );
                        fValue = paramValue.fValue;
                    }
                    break;
                case EnumPropertyType.EPT_Action_PostRender_GodRay_Angle:
                    {
                        KPostRenderParam paramValue = CommandHelper.GetPostRenderParam( EnumPostRenderParamType.GodRay_Angle );
                        fValue = paramValue.fValue;
                    }
                    break;
                case EnumPropertyType.EPT_Action_PostRender_HDR_BrightGate:
                    {
                        KPostRenderParam paramValue = CommandHelper.GetPostRenderParam( EnumPostRenderParamType.HDR_BrightGate );
                        fValue = paramValue.fValue;
                    }
                    break;
                case EnumPropertyType.EPT_Action_PostRender_HDR_Rectify:
                    {
                        KPostRenderParam paramValue = CommandHelper.GetPostRenderParam( EnumPostRenderParamType.HDR_Rectify );
                        fValue = paramValue.fValue;
                    }
                    break;
                case EnumPropertyType.EPT_Action_PostRender_HDR_GrayLevel:
                    {
                        KPostRenderParam paramValue = CommandHelper.GetPostRenderParam( EnumPostRenderParamType.HDR_GrayLevel );
                        fValue = paramValue.fValue;
                    }
                    break;
                case EnumPropertyType.EPT_Action_PostRender_HDR_BloomScale:
                    {
                        KPostRenderParam paramValue = CommandHelper.GetPostRenderParam( EnumPostRenderParamType.HDR_BloomScale );
                        fValue = paramValue.fValue;
                    }
                    break;
                case EnumPropertyType.EPT_Action_PostRender_HDR_StarScale:
                    {
                        KPostRenderParam paramValue = CommandHelper.GetPostRenderParam( EnumPostRenderParamType.HDR_StarScale );
                        fValue = paramValue.fValue;
                    }
                    break;
                case EnumPropertyType.EPT_Action_PostRender_HDR_HDRScale:
                    {
                        KPostRenderParam paramValue = CommandHelper.GetPostRenderParam( EnumPostRenderParamType.HDR_Scale );
                        fValue = paramValue.fValue;
                    }
                    break;
                // Track-blur values are read as properties of the action.
                case EnumPropertyType.EPT_Action_TrackBlur_SampleDistTimeLine:
                    {
                        KAction currentAction = PlotDataManager.Instance.PlotData.GetAction( m_EditData.ActionId );
                        float fValueOrg = ( float ) CommandHelper.GetActionProperty( currentAction.ID, EnumPropertyType.EPT_Action_TrackBlur_SampleDist );
                        fValue = fValueOrg;
                    }
                    break;
                case EnumPropertyType.EPT_Action_TrackBlur_SampleStrengthTimeLine:
                    {
                        KAction currentAction = PlotDataManager.Instance.PlotData.GetAction( m_EditData.ActionId );
                        float fValueOrg = ( float ) CommandHelper.GetActionProperty( currentAction.ID, EnumPropertyType.EPT_Action_TrackBlur_SampleStrength );
                        fValue = fValueOrg;
                    }
                    break;

                // Screen-effect position, scale and play speed are read as properties of the
                // action.
                case EnumPropertyType.EPT_Action_ScreenSFX_XTimeLine:
                    {
                        KAction currentAction = PlotDataManager.Instance.PlotData.GetAction( m_EditData.ActionId );
                        float fValueOrg = ( float ) CommandHelper.GetActionProperty( currentAction.ID, EnumPropertyType.EPT_Action_ScreenSFX_X );
                        fValue = fValueOrg;
                    }
                    break;
                case EnumPropertyType.EPT_Action_ScreenSFX_YTimeLine:
                    {
                        KAction currentAction = PlotDataManager.Instance.PlotData.GetAction( m_EditData.ActionId );
                        float fValueOrg = ( float ) CommandHelper.GetActionProperty( currentAction.ID, EnumPropertyType.EPT_Action_ScreenSFX_Y );
                        fValue = fValueOrg;
                    }
                    break;
                case EnumPropertyType.EPT_Action_ScreenSFX_SCALE_XTimeLine:
                    {
                        KAction currentAction = PlotDataManager.Instance.PlotData.GetAction( m_EditData.ActionId );
                        float fValueOrg = ( float ) CommandHelper.GetActionProperty( currentAction.ID, EnumPropertyType.EPT_Action_ScreenSFX_SCALE_X );
                        fValue = fValueOrg;
                    }
                    break;
                case EnumPropertyType.EPT_Action_ScreenSFX_SCALE_YTimeLine:
                    {
                        KAction currentAction = PlotDataManager.Instance.PlotData.GetAction( m_EditData.ActionId );
                        float fValueOrg = ( float ) CommandHelper.GetActionProperty( currentAction.ID, EnumPropertyType.EPT_Action_ScreenSFX_SCALE_Y );
                        fValue = fValueOrg;
                    }
                    break;
                case EnumPropertyType.EPT_Action_ScreenSFX_SCALE_ZTimeLine:
                    {
                        KAction currentAction = PlotDataManager.Instance.PlotData.GetAction( m_EditData.ActionId );
                        float fValueOrg = ( float ) CommandHelper.GetActionProperty( currentAction.ID, EnumPropertyType.EPT_Action_ScreenSFX_SCALE_Z );
                        fValue = fValueOrg;
                    }
                    break;
                case EnumPropertyType.EPT_Action_ScreenSFX_PLAY_SPEEDTimeLine:
                    {
                        KAction currentAction = PlotDataManager.Instance.PlotData.GetAction( m_EditData.ActionId );
                        float fValueOrg = ( float ) CommandHelper.GetActionProperty( currentAction.ID, EnumPropertyType.EPT_Action_ScreenSFX_PLAY_SPEED );
                        fValue = fValueOrg;
                    }
                    break;

                // All face-lift timelines share one case, which reads the actor's face parameter
                // array.
                case EnumPropertyType.EPT_Action_FaceLift_YanjingKaiheTimeLine:
                case EnumPropertyType.EPT_Action_FaceLift_MeiguTuchuTimeLine:
                case EnumPropertyType.EPT_Action_FaceLift_MeimaoQingxieTimeLine:
                case EnumPropertyType.EPT_Action_FaceLift_MeimaoGaoduTimeLine:
                case EnumPropertyType.EPT_Action_FaceLift_TongkongDaxiaoTimeLine:
                case EnumPropertyType.EPT_Action_FaceLift_TongkongWeizhiTimeLine:
                case EnumPropertyType.EPT_Action_FaceLift_ShangyanjianGaoduTimeLine:
                case EnumPropertyType.EPT_Action_FaceLift_XiayanjianGaoduTimeLine:
                case EnumPropertyType.EPT_Action_FaceLift_ZuibaWeizhiTimeLine:
                case EnumPropertyType.EPT_Action_FaceLift_ZuibaDaxiaoTimeLine:
                case EnumPropertyType.EPT_Action_FaceLift_ZuichunKaiheTimeLine:
                case EnumPropertyType.EPT_Action_FaceLift_ZuijiaoWeizhiTimeLine:
                case EnumPropertyType.EPT_Action_FaceLift_ZuibaTuchuTimeLine:
                case EnumPropertyType.EPT_Action_FaceLift_ShangchunHouduTimeLine:
                case EnumPropertyType.EPT_Action_FaceLift_XiachunHouduTimeLine:
                case EnumPropertyType.EPT_Action_FaceLift_ShangchunWeizhiTimeLine:
                case EnumPropertyType.EPT_Action_FaceLift_XiachunWeizhiTimeLine:
                case EnumPropertyType.EPT_Action_FaceLift_ZuozuijiaoGaoduTimeLine:
                case EnumPropertyType.EPT_Action_FaceLift_YouzuijiaoGaoduTimeLine:
                case EnumPropertyType.EPT_Action_FaceLift_LianjiaKuanduTimeLine:
                case EnumPropertyType.EPT_Action_FaceLift_LianjiaGaoduTimeLine:
                case EnumPropertyType.EPT_Action_FaceLift_ZuoyanXieshiTimeLine:
                case EnumPropertyType.EPT_Action_FaceLift_YouyanXieshiTimeLine:
                    {
                        KAction currentAction = PlotDataManager.Instance.PlotData.GetAction( m_EditData.ActionId );

                        float[] fFaceParamValue=CommandHelper.GetObjectProperty(currentAction.ObjectID, EnumPropertyType.EPT_Object_Actor_FaceParams)
                                                as float[];	
                        // The array index is the distance from the first face-lift value in the
                        // enum, so the face parameter array follows the enum's declared order. The
                        // first value gives index 0.
                        int index=(int)enumPropertyType-(int)EnumPropertyType.EPT_Action_FaceLift_YanjingKaiheTimeLine;
                        fValue=fFaceParamValue[index];


                    }
                    break;
                case EnumPropertyType.EPT_Action_Material_TimeLine:
                    {
                        // Material timelines carry the material id. GetMaterialValue looks up the
                        // parameter named after the leaf's parent timeline.
                        KTimeLineMaterial MatTimeLine = parentTimeLine as KTimeLineMaterial;
                        UInt32 uSubsetID = MatTimeLine.Material.ID;
                        fValue = GetMaterialValue( uSubsetID, tag.Data as KFrameTimeLine );
                    }
                    break;

                case EnumPropertyType.EPT_Action_EnvGlobalLight_DirectionTimeLine:
                    {
                        float x=0;
                        float y=0;
                        float z=0;
                        // The sun direction fills three floats by ref, and tag.Index picks X, Y or
                        // Z.
                        Environment.KEnvironmentManager.Instance.GetSunLightDirection(ref x,ref y,ref z);
                        float[] fDirection={x,y,z};
                        fValue=fDirection[tag.Index];
                    }
                    break;
                case EnumPropertyType.EPT_Action_EnvGlobalLight_DiffuseColorTimeLine:
                    {
                        
                        // The sun's diffuse colour is scaled to 0–255 like the other colour
                        // tracks.
                        System.Drawing.Color diffuseColor= Environment.KEnvironmentManager.Instance.GetSunLightDiffuseColor();
                        D3DCOLORVALUE diffuseColorD3D=Helper.ColorToD3DColorValue(diffuseColor);
                        float[] fDiffuseColor={diffuseColorD3D.r*255, diffuseColorD3D.g*255, diffuseColorD3D.b*255, diffuseColorD3D.a*255};
                        fValue=fDiffuseColor[tag.Index];
                    }
                    break;
                case EnumPropertyType.EPT_Action_EnvGlobalLight_DiffuseIntensityTimeLine:
                    {
                        
                        float fDiffuseIntensity= Environment.KEnvironmentManager.Instance.GetSunLightDiffuseIntensity();
                        fValue= fDiffuseIntensity;
                    }
                    break;
                 case EnumPropertyType.EPT_Action_EnvGlobalLight_EnvMapIntensityTimeLine:
                    {
                        float fEnvMapIntensity=  Environment.KEnvironmentManager.Instance.GetEnvMapIntensity();
                        fValue= fEnvMapIntensity;
                    }
                    break;
                case EnumPropertyType.EPT_Action_EnvGlobalLight_EnvMapSaturationTimeLine:
                    {
                        float fEnvMapSaturation=  Environment.KEnvironmentManager.Instance.GetEnvMapSaturation();
                        fValue= fEnvMapSaturation;
                    }
                    break;
                
                // Actor environment-light values are fetched by property type from the light found
                // by the action's ActorIndex.
                case EnumPropertyType.EPT_Action_EnvActorEnvLight_EnvMapIntensityTimeLine:
                    {
                        KAction action = PlotDataManager.Instance.PlotData.GetAction(m_EditData.ActionId);
                        int lightIndex = (int)action[EnumPropertyType.EPT_Action_EnvActorEnvLight_ActorIndex];
                        float fEnvMapIntensity=(float)Environment.KEnvironmentManager.Instance.GetEnvActorEnvLightParametersByType(EnumPropertyType.EPT_Action_EnvActorEnvLight_EnvMapIntensityTimeLine,
                            lightIndex);
                        fValue= fEnvMapIntensity;
                    }
                    break;
                case EnumPropertyType.EPT_Action_EnvActorEnvLight_EnvMapSaturationTimeLine:
                    {
                        KAction action = PlotDataManager.Instance.PlotData.GetAction(m_EditData.ActionId);
                        int lightIndex = (int)action[EnumPropertyType.EPT_Action_EnvActorEnvLight_ActorIndex];
                        float fEnvMapSaturation=(float)Environment.KEnvironmentManager.Instance.GetEnvActorEnvLightParametersByType(EnumPropertyType.EPT_Action_EnvActorEnvLight_EnvMapSaturationTimeLine,
                            lightIndex);
                        fValue= fEnvMapSaturation;
                    }
                    break;

                case EnumPropertyType.EPT_Action_EnvActorEnvLight_AmbientLightColorTimeLine:
                    {
                        KAction action=PlotDataManager.Instance.PlotData.GetAction(m_EditData.ActionId);
                        int lightIndex=(int)action[EnumPropertyType.EPT_Action_EnvActorEnvLight_ActorIndex];
                        System.Drawing.Color ambientLightColor=(System.Drawing.Color)Environment.KEnvironmentManager.Instance.GetEnvActorEnvLightParametersByType(EnumPropertyType.EPT_Action_EnvActorEnvLight_AmbientLightColorTimeLine,
                            lightIndex);
                        D3DCOLORVALUE ambientLightColorD3D=Helper.ColorToD3DColorValue(ambientLightColor);
                        float[] fAmbientlightColor={ambientLightColorD3D.r*255, ambientLightColorD3D.g*255, ambientLightColorD3D.b*255, ambientLightColorD3D.a*255};
                        fValue=fAmbientlightColor[tag.Index];
                    }
                    break;
                case EnumPropertyType.EPT_Action_EnvActorEnvLight_AmbientLightIntensityTimeLine:
                    {
                        KAction action=PlotDataManager.Instance.PlotData.GetAction(m_EditData.ActionId);
                        int lightIndex=(int)action[EnumPropertyType.EPT_Action_EnvActorEnvLight_ActorIndex];
                        float fAmbientLightIntensity=(float)Environment.KEnvironmentManager.Instance.GetEnvActorEnvLightParametersByType(EnumPropertyType.EPT_Action_EnvActorEnvLight_AmbientLightIntensityTimeLine,
                            lightIndex);
                        fValue=fAmbientLightIntensity;
                    }
                    break;
                case EnumPropertyType.EPT_Action_EnvActorEnvLight_CommonLightColorTimeLine:
                    {
                        KAction action=PlotDataManager.Instance.PlotData.GetAction(m_EditData.ActionId);
                        int lightIndex=(int)action[EnumPropertyType.EPT_Action_EnvActorEnvLight_ActorIndex];
                        
                        System.Drawing.Color commonLightColor=(System.Drawing.Color)Environment.KEnvironmentManager.Instance.GetEnvActorEnvLightParametersByType(EnumPropertyType.EPT_Action_EnvActorEnvLight_CommonLightColorTimeLine,
                            lightIndex);
                        D3DCOLORVALUE commonLightColorD3D=Helper.ColorToD3DColorValue(commonLightColor);
                        float[] fCommonLightColor={commonLightColorD3D.r*255, commonLightColorD3D.g*255, commonLightColorD3D.b*255, commonLightColorD3D.a*255};
                        fValue=fCommonLightColor[tag.Index];
                    }
                    break;
                case EnumPropertyType.EPT_Action_EnvActorEnvLight_CommonLightIntensityTimeLine:
                    {
                        KAction action=PlotDataManager.Instance.PlotData.GetAction(m_EditData.ActionId);
                        int lightIndex=(int)action[EnumPropertyType.EPT_Action_EnvActorEnvLight_ActorIndex];
                        float fCommonLightIntensity=(float)Environment.KEnvironmentManager.Instance.GetEnvActorEnvLightParametersByType(EnumPropertyType.EPT_Action_EnvActorEnvLight_CommonLightIntensityTimeLine,
                            lightIndex);
                        fValue=fCommonLightIntensity;
                    }
                    break;
                case EnumPropertyType.EPT_Action_EnvActorEnvLight_DiffuseColorTimeLine:
                    {
                        KAction action=PlotDataManager.Instance.PlotData.GetAction(m_EditData.ActionId);
                        int lightIndex=(int)action[EnumPropertyType.EPT_Action_EnvActorEnvLight_ActorIndex];
                        
                        System.Drawing.Color diffuseColor=(System.Drawing.Color)Environment.KEnvironmentManager.Instance.GetEnvActorEnvLightParametersByType(EnumPropertyType.EPT_Action_EnvActorEnvLight_DiffuseColorTimeLine,
                            lightIndex);
                        D3DCOLORVALUE diffuseColorD3d=Helper.ColorToD3DColorValue(diffuseColor);
                        float[] fDiffuseColor={diffuseColorD3d.r*255, diffuseColorD3d.g*255, diffuseColorD3d.b*255, diffuseColorD3d.a*255};
                        fValue=fDiffuseColor[tag.Index];
                    }
                    break;
                case EnumPropertyType.EPT_Action_EnvActorEnvLight_DiffuseIntensityTimeLine:
                    {
                        KAction action=PlotDataManager.Instance.PlotData.GetAction(m_EditData.ActionId);
                        int lightIndex=(int)action[EnumPropertyType.EPT_Action_EnvActorEnvLight_ActorIndex];
                        float fDiffuseIntensity=(float)Environment.KEnvironmentManager.Instance.GetEnvActorEnvLightParametersByType(EnumPropertyType.EPT_Action_EnvActorEnvLight_DiffuseIntensityTimeLine,
                            lightIndex);
                        
                        fValue=fDiffuseIntensity;
                    }
                    break;
                case EnumPropertyType.EPT_Action_EnvActorEnvLight_SkyLightColorTimeLine:
                    {
                        KAction action=PlotDataManager.Instance.PlotData.GetAction(m_EditData.ActionId);
                        int lightIndex=(int)action[EnumPropertyType.EPT_Action_EnvActorEnvLight_ActorIndex];
                        System.Drawing.Color skyLightColor=(System.Drawing.Color)Environment.KEnvironmentManager.Instance.GetEnvActorEnvLightParametersByType(EnumPropertyType.EPT_Action_EnvActorEnvLight_SkyLightColorTimeLine,
                            lightIndex);
                        D3DCOLORVALUE skyLightColorD3D=Helper.ColorToD3DColorValue(skyLightColor);
                        float[] fSkyLightColor={skyLightColorD3D.r*255, skyLightColorD3D.g*255, skyLightColorD3D.b*255, skyLightColorD3D.a*255};
                        fValue=fSkyLightColor[tag.Index];
                    }
                    break;
                case EnumPropertyType.EPT_Action_EnvActorEnvLight_SkyLightIntensityTimeLine:
                    {
                        KAction action=PlotDataManager.Instance.PlotData.GetAction(m_EditData.ActionId);
                        int lightIndex=(int)action[EnumPropertyType.EPT_Action_EnvActorEnvLight_ActorIndex];
                        float fSkyLightIntensity=(float)Environment.KEnvironmentManager.Instance.GetEnvActorEnvLightParametersByType(EnumPropertyType.EPT_Action_EnvActorEnvLight_SkyLightIntensityTimeLine,
                            lightIndex);
                        fValue=fSkyLightIntensity;
                    }
                    break;
                case EnumPropertyType.EPT_Action_EnvActorEnvLight_SpecularColorTimeLine:
                    {
                        KAction action=PlotDataManager.Instance.PlotData.GetAction(m_EditData.ActionId);
                        int lightIndex=(int)action[EnumPropertyType.EPT_Action_EnvActorEnvLight_ActorIndex];
                        System.Drawing.Color specularColor=(System.Drawing.Color)Environment.KEnvironmentManager.Instance.GetEnvActorEnvLightParametersByType(EnumPropertyType.EPT_Action_EnvActorEnvLight_SpecularColorTimeLine,
                            lightIndex);
                        D3DCOLORVALUE specularColorD3D=Helper.ColorToD3DColorValue(specularColor);
                        float[] fSpecularColor={specularColorD3D.r*255, specularColorD3D.g*255, specularColorD3D.b*255, specularColorD3D.a*255};
                        fValue=fSpecularColor[tag.Index];
                    }
                    break;
                case EnumPropertyType.EPT_Action_EnvActorEnvLight_SpecularIntensityTimeLine:
                    {
                        KAction action=PlotDataManager.Instance.PlotData.GetAction(m_EditData.ActionId);
                        int lightIndex=(int)action[EnumPropertyType.EPT_Action_EnvActorEnvLight_ActorIndex];
                        
                        float fSpecularIntensity=(float)Environment.KEnvironmentManager.Instance.GetEnvActorEnvLightParametersByType(EnumPropertyType.EPT_Action_EnvActorEnvLight_SpecularIntensityTimeLine,
                            lightIndex);
                        fValue=fSpecularIntensity;
                    }
                    break;
                case EnumPropertyType.EPT_Action_EnvWind_WindDirectionTimeLine:
                    {
                        // Wind direction comes back as an array indexed by component, while wind
                        // intensity is a single float.
                        float[] fWindParametr=(float[])Environment.KEnvironmentManager.Instance.GetEnvWindPropertyParametersByType(enumPropertyType);
                        fValue=fWindParametr[tag.Index];
                    }
                    break;
                case EnumPropertyType.EPT_Action_EnvWind_IntensityTimeLine:
                    {
                        float fWindParametr=(float)Environment.KEnvironmentManager.Instance.GetEnvWindPropertyParametersByType(enumPropertyType);
                        fValue=fWindParametr;
                    }
                    break;

                // These environment properties break without reading anything, so a new key on
                // them starts at 0.0.
                case EnumPropertyType.EPT_Action_EnvLight_Color0:
                case EnumPropertyType.EPT_Action_EnvLight_Color1:
                case EnumPropertyType.EPT_Action_EnvLight_Color2:
                case EnumPropertyType.EPT_Action_EnvLight_Color3:
                case EnumPropertyType.EPT_Action_EnvLight_Color4:
                case EnumPropertyType.EPT_Action_EnvLight_Color5:
                case EnumPropertyType.EPT_Action_EnvLight_Color6:
                case EnumPropertyType.EPT_Action_EnvLight_Direction:
                case EnumPropertyType.EPT_Action_EnvFarMountain_FogBlendFactor:
                case EnumPropertyType.EPT_Action_EnvFarMountain_TexFactor:
                case EnumPropertyType.EPT_Action_EnvFarMountain_ColorTexBlendRatio:
                case EnumPropertyType.EPT_Action_EnvFarMountain_AlphaFactor:
                case EnumPropertyType.EPT_Action_EnvCloud_Visibility:
                case EnumPropertyType.EPT_Action_EnvCloud_DiffuseColor:
                case EnumPropertyType.EPT_Action_EnvCloud_AmbientColor:
                case EnumPropertyType.EPT_Action_EnvCloud_ColorTexBlendRatio:
                case EnumPropertyType.EPT_Action_EnvFog_Color:
                case EnumPropertyType.EPT_Action_EnvFog_StartValue:
                case EnumPropertyType.EPT_Action_EnvFog_EndValue:
                case EnumPropertyType.EPT_Action_EnvSkyBox_TopColor:
                case EnumPropertyType.EPT_Action_EnvSkyBox_MidColor:
                case EnumPropertyType.EPT_Action_EnvSkyBox_TopPercent:
                case EnumPropertyType.EPT_Action_EnvSkyBox_MidPercent:
                case EnumPropertyType.EPT_Action_EnvSkyBox_BotmPercent:
                case EnumPropertyType.EPT_Action_EnvSkyBox_TopMidBlendPercent:
                case EnumPropertyType.EPT_Action_EnvSkyBox_MidBotmBlendPercent:
                case EnumPropertyType.EPT_Action_EnvLensFlare_Visibility:
                case EnumPropertyType.EPT_Action_EnvFarMountain_FogColor:
                    break;

                // These listed properties fall through into default and take the curve's own value
                // at the cursor.
                case EnumPropertyType.EPT_Action_Material_SubsetId:
                case EnumPropertyType.EPT_Action_Material_IndexOfDef:
                case EnumPropertyType.EPT_Action_Material_Texture:
                case EnumPropertyType.EPT_PointLight_Radius:
                case EnumPropertyType.EPT_PointLight_Color:
                case EnumPropertyType.EPT_Action_Track_RadioTimeLine:
                case EnumPropertyType.EPT_Action_Track_RelativeTrans:
                case EnumPropertyType.EPT_Action_Track_Usage:
                case EnumPropertyType.EPT_Action_ActiveCameraElementID:
                case EnumPropertyType.EPT_Action_TrackBlur_SampleDist:
                case EnumPropertyType.EPT_Action_TrackBlur_SampleStrength:
                case EnumPropertyType.EPT_Action_PostRender_KeepState:
                case EnumPropertyType.EPT_Action_PostRender_ShockBlurEnable:
                case EnumPropertyType.EPT_Action_PostRender_ShockBlurAngleTimeLine:
                case EnumPropertyType.EPT_Action_PostRender_ShockBlurStrengthTimeLine:
                case EnumPropertyType.EPT_Action_PostRender_ShockBlurSampleTimesTimeLine:
                case EnumPropertyType.EPT_Action_CameraPerspective_AspectTimeLine:
                case EnumPropertyType.EPT_Action_PostRender_Bloom_SampleNum:
                case EnumPropertyType.EPT_Action_PostRender_RCEffect_Name:
                case EnumPropertyType.EPT_Action_PostRender_RCEffect_Index:
                case EnumPropertyType.EPT_Action_PostRender_RCEffect_TypeID:
                case EnumPropertyType.EPT_Action_PostRender_RCEffect_PropertyName:
                case EnumPropertyType.EPT_Action_PostRender_RCEffect_EnableContinue:
                case EnumPropertyType.EPT_Action_LookAt_BindType:
                case EnumPropertyType.EPT_Action_LookAt_Object:
                case EnumPropertyType.EPT_Action_LookAt_BindName:
                case EnumPropertyType.EPT_Light_Intensity:
                case EnumPropertyType.EPT_Light_CastShadow:
                case EnumPropertyType.EPT_Light_NearPlane:
                case EnumPropertyType.EPT_Light_DepthBias:
                case EnumPropertyType.EPT_Light_TextureSizeMode:
                case EnumPropertyType.EPT_Light_Length:
                case EnumPropertyType.EPT_Light_RadialAttenuationStart:
                case EnumPropertyType.EPT_Light_AxialAttenuationStart:
                case EnumPropertyType.EPT_Light_Culloff:
                case EnumPropertyType.EPT_Light_Strength:
                case EnumPropertyType.EPT_Action_EnvDirectionalLight_Enable:
                case EnumPropertyType.EPT_Action_EnvDirectionalLight_KeepState:
                case EnumPropertyType.EPT_Action_EnvDirectionalLight_ActorIndex:
                case EnumPropertyType.EPT_Action_EnvActorEnvLight_ActorIndex:
                case EnumPropertyType.EPT_Action_EnvWind_Enable:
                case EnumPropertyType.EPT_Action_EnvWind_KeepState:
                case EnumPropertyType.EPT_Action_EnvWind_EnableRandomWind:
                case EnumPropertyType.EPT_Action_EnvWind_EnableGusting:
                default:
                    {
                        // Samples the line itself at the cursor, so a new key keeps the curve's
                        // current shape. A NaN result is replaced with 0.
                        fValue = _Line.GetLogicalY( CurveDataEdit.TimeShaftCursorFrame );
                        if ( double.IsNaN( fValue ) )
                            fValue = 0.0;
                    }
                    break;
            }

            return fValue;
        }

        /// <summary>
        /// The flag brackets the clear, so that controller removals fired during ClearLine skip the
        /// model updates in AfterLineControlerRemoved.
        /// </summary>
        private void ClearCurveDataEditLine()
        {
            m_bClearLines = true;
            CurveDataEdit.ClearLine();
            m_bClearLines = false;
        }

        private void buttonItemAutoSize_Click( object sender, EventArgs e )
        {

        }

        /// <summary>
        /// Clears the curves and edit data, sets the editor's SynInitTran flag, and unregisters
        /// from PlotDataManager so no UpdateView calls reach the closed form.
        /// </summary>
        private void FrameKeyControl_FormClosing( object sender, FormClosingEventArgs e )
        {
            m_bShown = false;

            //清理数据
            ClearData();

            EditorConfig.Instance.SynInitTran = true;
            MovieEditor.DataLayer.PlotDataManager.Instance.RemoveView( this );

        }

        private void FrameKeyControl_VisibleChanged( object sender, EventArgs e )
        {
        }
        #region 同步摄像机
        /// <summary>
        /// Only camera objects resync. PlotSeekFrame then moves the engine to the cursor frame
        /// unless it is playing or recording. A missing object does nothing.
        /// </summary>
        private void SyncCamera()
        {
            KObject actionObject = PlotDataManager.Instance.PlotData.GetObject( m_EditData.ObjectId );
            if ( actionObject == null )
                return;
            if ( actionObject.Type == EnumObjectType.MOT_CAMERA )
            {
                PlotSeekFrame();
            }
        }



        public void CurveDataEditAutoResize()
        {
        }
        #endregion



        /// <summary>
        /// Rebuilds the curve tree from the current action data. The action is fetched before
        /// ClearData because clearing resets ActionId to uint.MaxValue. If the action is gone, the
        /// view stays empty. It clears the pending-refresh flag either way.
        /// </summary>
        private void _UpdateCurveControl()
        {
            //更新编辑区域
            KAction action = PlotDataManager.Instance.PlotData.GetAction( m_EditData.ActionId );
            ClearData();
            if ( action != null )
            {
                CurveDataEdit.MarkRegion( action.StartFrame, action.EndFrame );
                m_EditData.BindData( action );
                FillLine();
            }

            m_RefreshCurveControl = false;		
        }

        /// <summary>
        /// Deferred rebuild flagged by OnValueChanged. It uses the same order as
        /// _UpdateCurveControl: fetch the action, clear, then rebind. timer1 runs at the WinForms
        /// default interval because none is set.
        /// </summary>
        private void timer1_Tick( object sender, EventArgs e )
        {
            if ( m_RefreshCurveControl )
            {
                KAction action = PlotDataManager.Instance.PlotData.GetAction( m_EditData.ActionId );
                ClearData();
                if ( action != null )
                {
                    CurveDataEdit.MarkRegion( action.StartFrame, action.EndFrame );
                    m_EditData.BindData( action );
                    FillLine();
                }

                m_RefreshCurveControl = false;
            }
        }

        /// <summary>
        /// Always rebuilds the curve tree from the bound action, using the fetch-before-clear
        /// order.
        /// </summary>
        private void OnFaceLiftTimeLineActivationChanged( DataLayer.PlotEventArg e )
        {
            KAction action = PlotDataManager.Instance.PlotData.GetAction( m_EditData.ActionId );
            ClearData();
            if ( action != null )
            {
                CurveDataEdit.MarkRegion( action.StartFrame, action.EndFrame );
                m_EditData.BindData( action );
                FillLine();
            }
        }

        /// <summary>
        /// Selects each line whose name equals Param2. With several matches, the last one in
        /// GetAllLine order stays current. A non-string Param2 becomes null and matches only lines
        /// whose name is null.
        /// </summary>
        private void OnFaceLiftTimeLineSelected( DataLayer.PlotEventArg e )
        {
            string sLineName = e.Param2 as string;
            List<CurveDataEditControlLib.Elements.Line> lines= CurveDataEdit.GetAllLine();
            foreach (CurveDataEditControlLib.Elements.Line line in lines)
            {
                if (!(line.Name != sLineName))
                {
                    CurveDataEdit.SetCurrentLine(line.ID);
                }
            }
        }

        /// <summary>
        /// Reads a material parameter of the action's object for one leaf timeline. Actions that
        /// are not material actions give 0. Float parameters are used directly, vectors are
        /// indexed, and colours are scaled to 0–255 and indexed r, g, b, a. Any other parameter
        /// type also gives 0.
        /// </summary>
        private float GetMaterialValue( UInt32 uSubsetId, KFrameTimeLine frameTimeLine )
        {
            float fValue = 0;
            KAction currentAction = PlotDataManager.Instance.PlotData.GetAction( m_EditData.ActionId );
            UInt32 uObjectID = currentAction.ObjectID;
            
            if ( currentAction.Type == EnumActionType.EAT_Material )
            {
                KMaterial matParam = CommandHelper.GetMaterailParam( uObjectID, uSubsetId );
                // The parameter is found by the name of the leaf's parent timeline, so the curve
                // names must match the material's parameter names.
                MTL_PARAM mtlInsParam = matParam[frameTimeLine.Parent.Name];
                EnumMtlInsParamType nDataType =(EnumMtlInsParamType)(int)mtlInsParam.ParamType;

                switch ( nDataType )
                {
                    case EnumMtlInsParamType.MPT_Float:
                        fValue = ( float ) mtlInsParam.ParamValue;
                        break;
                    case EnumMtlInsParamType.MPT_Float2:
                    case EnumMtlInsParamType.MPT_Float3:
                    case EnumMtlInsParamType.MPT_Float4:
                        MovieEditor.DataLayer.KVectorBase vecBase = mtlInsParam.ParamValue as MovieEditor.DataLayer.KVectorBase;
                        fValue = vecBase.ValueArray[frameTimeLine.Index];
                        break;
                    case EnumMtlInsParamType.MPT_Color:
                        System.Drawing.Color materialValueColor = (System.Drawing.Color)mtlInsParam.ParamValue;
                        D3DCOLORVALUE valueColorD3D = Helper.ColorToD3DColorValue( materialValueColor );
                        float[] materialValueColors = new float[] { valueColorD3D.r * 255, valueColorD3D.g * 255, valueColorD3D.b * 255, valueColorD3D.a * 255 };
                        fValue = materialValueColors[frameTimeLine.Index];
                        break;
                }
            }

            return fValue;
        }

        /// <summary>
        /// Disposes the designer container, which owns timer1, before the base form disposes its
        /// controls.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Lays out a split container, with the manage panel on the left (268 wide) and the curve
        /// edit control filling the right. It enables timer1 and wires the close and visibility
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.curveDataManageWinFormControl1 = new CurveDataManageWinFormControlLib.CurveDataManageWinFormControl();
            this.curveDataEditWinFormControl1 = new CurveDataEditWinFormControlLib.CurveDataEditWinFormControl();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.timer1 = new System.Windows.Forms.Timer( this.components );
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // curveDataManageWinFormControl1
            // 
            this.curveDataManageWinFormControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.curveDataManageWinFormControl1.Location = new System.Drawing.Point( 0, 0 );
            this.curveDataManageWinFormControl1.Name = "curveDataManageWinFormControl1";
            this.curveDataManageWinFormControl1.Size = new System.Drawing.Size( 268, 260 );
            this.curveDataManageWinFormControl1.TabIndex = 0;
            // 
            // curveDataEditWinFormControl1
            // 
            this.curveDataEditWinFormControl1.AnimationInterval = 100;
            this.curveDataEditWinFormControl1.AutoResize = true;
            this.curveDataEditWinFormControl1.CurrentLineType = CurveDataEditControlLib.Utils.LineType.InoutCircular;
            this.curveDataEditWinFormControl1.CurrentOperateMode = CurveDataEditControlLib.Utils.OperateMode.None;
            this.curveDataEditWinFormControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.curveDataEditWinFormControl1.GridXMarkVisible = true;
            this.curveDataEditWinFormControl1.Location = new System.Drawing.Point( 0, 0 );
            this.curveDataEditWinFormControl1.MaxFrame = -1;
            this.curveDataEditWinFormControl1.MinRenderX = -11;
            this.curveDataEditWinFormControl1.Name = "curveDataEditWinFormControl1";
            this.curveDataEditWinFormControl1.Size = new System.Drawing.Size( 1168, 260 );
            this.curveDataEditWinFormControl1.TabIndex = 1;
            this.curveDataEditWinFormControl1.TimeShaftControlBackColor = System.Windows.Media.Color.FromArgb( ((byte)(255)), ((byte)(55)), ((byte)(55)), ((byte)(55)) );
            this.curveDataEditWinFormControl1.TimeShaftCursorFrame = 0;
            this.curveDataEditWinFormControl1.TimeShaftCursorVisible = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.FromArgb( ((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))) );
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point( 0, 0 );
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add( this.curveDataManageWinFormControl1 );
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add( this.curveDataEditWinFormControl1 );
            this.splitContainer1.Size = new System.Drawing.Size( 1440, 260 );
            this.splitContainer1.SplitterDistance = 268;
            this.splitContainer1.TabIndex = 2;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler( this.timer1_Tick );
            // 
            // FrameKeyControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size( 1440, 260 );
            this.Controls.Add( this.splitContainer1 );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrameKeyControl";
            this.VisibleChanged += new System.EventHandler( this.FrameKeyControl_VisibleChanged );
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.FrameKeyControl_FormClosing );
            this.splitContainer1.Panel1.ResumeLayout( false );
            this.splitContainer1.Panel2.ResumeLayout( false );
            this.splitContainer1.ResumeLayout( false );
            this.ResumeLayout( false );

        }

        private System.ComponentModel.IContainer components = null;
        private CurveDataManageWinFormControlLib.CurveDataManageWinFormControl curveDataManageWinFormControl1;
        private CurveDataEditWinFormControlLib.CurveDataEditWinFormControl curveDataEditWinFormControl1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        /// <summary>
        /// Drives timer1_Tick. It is enabled in InitializeComponent and created in the components
        /// container, so Dispose releases it.
        /// </summary>
        private System.Windows.Forms.Timer timer1;

    }
}
