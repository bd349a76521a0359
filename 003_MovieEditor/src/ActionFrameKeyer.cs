/*
 * Keeps one action's keyframe timelines in a curve-editing control owned by this class, edits
 * keyframes through that control, and sends the results back to the engine. Each public edit call
 * first runs AttachAction: it clears the control, copies the action's id, frame range and timeline
 * map into KLineEditData, and rebuilds a line tree. The tree has one root line, one line per
 * timeline (Base or Sub), and leaf lines whose controllers each carry their KFrameKey. Edits then
 * go through the control, and the bound Moved, Removed and Copied handlers, or AddFrameKey for new
 * keys, write positions back into KFrameKeys and rebake each timeline's FrameData. Last,
 * _UpdateToEngine sends a clone of every top-level timeline to PlotDataManager, optionally inside
 * one history group.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CurveDataEditControlLib.Elements;
using CurveDataEditControlLib.Events;
using System.Windows;
using MovieEditor.TimeLine;
using MovieEditor.DataLayer;
using DevComponents.DotNetBar;
using CurveDataEditControlLib.Utils;
using Newtonsoft.Json.Converters;
using MovieEditor.History;

namespace MovieEditor
{
    /**
    ActionFrameKeyer 负责无限链接的Action节点刻录
    流程：
        1. 填充子行，行数据是 KFrameTimeLine, 或者是行（BaseTimeLine,SubTimeLine）
        2. 添加关键帧，仅仅加入子行
        3. 移动关键帧，
        4. 删除关键帧，
        5. 更新一条子行的数据（关键帧属性： 位置，左右控制点，曲线模式）
     */
    class ActionFrameKeyer
    {
        // Member
        object m_sender = null;
        /// <summary>
        /// Set to true only while ClearData empties the control, so AfterLineControlerRemoved
        /// ignores the removal events raised by clearing and does not strip keys from timelines
        /// that are being dropped.
        /// </summary>
        bool m_bClearLines = false;

        // CurveData info
        CurveDataEditWinFormControlLib.CurveDataEditWinFormControl m_CurveDataControl = new CurveDataEditWinFormControlLib.CurveDataEditWinFormControl();
        /// <summary>
        /// Id of the line built by AddRootLine. It is -1 after ClearData, and it stays -1 when the
        /// attached action has no timelines, because FillLine returns before creating a root.
        /// </summary>
        int m_nRootLineId = -1;

        /// <summary>
        /// Holds the attached action's ids, frame range and timeline map; every AttachAction call
        /// rebinds it.
        /// </summary>
        KLineEditData m_EditData = new KLineEditData();

        // curveData Tag
        class LineTag
        {
            /// <summary>
            /// Stored in each control Line's Data, so later code can tell the line's level and
            /// reach what it stands for. Data is null for Root, the KTimeLineBase for Base and Sub,
            /// and the KFrameTimeLine for Normal.
            /// </summary>
            public LineType Type;
            public object Data;
        }
        // curveData TagType
        enum LineType
        {
            Root,       // 根行
            Base,       // 世界行
            Sub,        // 中级行
            Normal       // 终端行
        }

        // 构造
        public ActionFrameKeyer(object sender)
        {
            // Passed to ChangeActionValue as the origin of every engine update.
            m_sender = sender;
            BindEvent();
        }

        void BindEvent()
        {
            // Only moves, removals and copies made inside the control reach the timelines through
            // these handlers; keys added by ForceSetKey are written back by its direct call to
            // AddFrameKey.
            m_CurveDataControl.AfterLineControlerMoved += new EventHandler<LineControlerEventArgs>(AfterLineControlerMoved);
            m_CurveDataControl.AfterLineControlerRemoved += new EventHandler<LineControlerGroupEventArgs>(AfterLineControlerRemoved);
            m_CurveDataControl.AfterLineControlerCopied += new EventHandler<LineControlerGroupEventArgs>(AfterLineControlerCopied);
        }

        /*
        添加根节点
        */
        CurveDataEditControlLib.Elements.Line AddRootLine()
        {
            m_nRootLineId = m_CurveDataControl.AddLine(false);
            CurveDataEditControlLib.Elements.Line line = m_CurveDataControl.GetLine(m_nRootLineId);
            // The root line's tag carries no timeline, so GetKeyValue returns 0 for it, and
            // GetParentLine can never find a Base line above it.
            line.Name = m_EditData.ActionText;
            LineTag tag = new LineTag();
            tag.Type = LineType.Root;
            tag.Data = null;
            line.Data = tag;

            return line;
        }

        /*
        添加行数据
        */
        CurveDataEditControlLib.Elements.Line AddNonLeafLine(
            CurveDataEditControlLib.Elements.Line parentLine,
            KTimeLineBase _Line)
        {
            // A null parent or timeline yields null, which makes AddLineRecursive skip that whole
            // branch.
            if (parentLine == null || _Line == null)
            {
                return null;
            }
            int ret = m_CurveDataControl.AddLine(parentLine, false);
            // The new control line id is written back onto the timeline, so the timeline can be
            // matched to its line.
            _Line.LineID = ret;
            CurveDataEditControlLib.Elements.Line line = m_CurveDataControl.GetLine(ret);
            line.Name = _Line.Name;
            LineType type = LineType.Normal;

            // A timeline with a Parent is tagged Sub; one taken straight from MapTimeLine has no
            // parent and is tagged Base. GetKeyValue reads the property group from the Base
            // ancestor's Tag.
            if (_Line.Parent != null)
            {
                type = LineType.Sub;
            }
            else
            {
                type = LineType.Base;
            }
            LineTag tag = new LineTag();
            tag.Type = type;
            tag.Data = _Line;
            line.Data = tag;
            return line;
        }

        /// <summary>
        /// Creates a leaf line for one KFrameTimeLine, stores the new line id in both the
        /// timeline's Tag and ID, and tags the line Normal so its controllers can reach the
        /// timeline.
        /// </summary>
        CurveDataEditControlLib.Elements.Line AddNormalLine(
            CurveDataEditControlLib.Elements.Line parentLine,
            KFrameTimeLine timeLine)
        {
            int nLineId = m_CurveDataControl.AddLine(parentLine, true);
            timeLine.Tag = nLineId;
            timeLine.ID = nLineId;
            CurveDataEditControlLib.Elements.Line line = m_CurveDataControl.GetLine(nLineId);
            LineTag tag = new LineTag();
            tag.Type = LineType.Normal;
            tag.Data = timeLine;
            line.Data = tag;
            line.Name = timeLine.Name;

            return line;
        }

        /*
        添加关键帧数据
        */
        void AddLeafLine(CurveDataEditControlLib.Elements.Line parentLine, KTimeLineBase _Line)
        {
            if (parentLine == null || _Line == null)
            {
                return;
            }

            //填入行数据
            foreach (KFrameTimeLine timeLine in _Line.TimeLines)
            {
                CurveDataEditControlLib.Elements.Line line = AddNormalLine(parentLine, timeLine);
                timeLine.ID = line.ID;
                //添加关键帧到行
                List<int> frames = new List<int>();
                // KFrameKey frames are relative to the action's start, while control frames are
                // absolute. With StartFrame 100, a key at nFrame 5 is placed at control frame 105;
                // AddFrameKey and OnChangeFrameKey subtract StartFrame again.
                List<double> fValues = new List<double>();
                foreach (var keyFrame in timeLine.FrameKeys)
                {
                    frames.Add(keyFrame.nFrame + m_EditData.StartFrame); //左侧时间轴是根据动作的起始位偏移出来的，所以要加上
                    fValues.Add(keyFrame.Y);
                }
                // The loop below pairs controller i with FrameKeys[i] by index, so it relies on
                // the returned list being in the same order as the frames passed in.
                List<LineControler> lineControlers = m_CurveDataControl.AddLineControler(line.ID, frames, fValues);
                KFrameKey[] keyFrames = timeLine.FrameKeys;
                for (int i = 0; i < lineControlers.Count; ++i)
                {
                    LineControler lineController = lineControlers[i];
                    KFrameKey keyFrame = keyFrames[i];
                    lineController.LineType = keyFrame.lineType;
                    lineController.Data = keyFrame;

                    // Handles are placed relative to the key when both lie on one side of its
                    // logical x, and absolute otherwise. Example with a key at logical x 10:
                    // handles at 2 and 3 are both below 10, so they move to 12 and 13; handles at
                    // 8 and 12 straddle 10 and are placed as they are.
                    var logicalX = m_CurveDataControl.Frame2LogicalX(lineController.Frame);
                    if (keyFrame.ControlPoint1.X < logicalX && keyFrame.ControlPoint2.X < logicalX ||
                        keyFrame.ControlPoint1.X > logicalX && keyFrame.ControlPoint2.X > logicalX)
                    {
                        Point leftLocalPos = new Point(logicalX + keyFrame.ControlPoint1.X, keyFrame.ControlPoint1.Y);
                        lineController.LeftCurveAdjustor.MoveTo(leftLocalPos, false);

                        Point rightLocalPos = new Point(logicalX + keyFrame.ControlPoint2.X, keyFrame.ControlPoint2.Y);
                        lineController.RightCurveAdjustor.MoveTo(rightLocalPos, false);
                    }
                    else
                    {
                        lineController.LeftCurveAdjustor.MoveTo(keyFrame.ControlPoint1, false);
                        lineController.RightCurveAdjustor.MoveTo(keyFrame.ControlPoint2, false);
                    }
                    // The key takes the controller's id, so the key and its controller share one
                    // id from here on.
                    keyFrame.ID = lineController.ID;
                }
            }
        }

        /// <summary>
        /// Builds depth first. Each timeline gets one non-leaf line, then its frame leaf lines
        /// under that line, then its sub-timelines, recursively, under the same line.
        /// </summary>
        void AddLineRecursive(CurveDataEditControlLib.Elements.Line parentLine, KTimeLineBase _Line)
        {
            CurveDataEditControlLib.Elements.Line line = AddNonLeafLine(parentLine, _Line);
            if (line == null)
            {
                return;
            }

            AddLeafLine(line, _Line);

            // add childLine
            foreach (KTimeLineBase child in _Line.GetSubLines())
            {
                AddLineRecursive(line, child);
            }
        }

        void FillLine()
        {
            // An exception shows a message box and stops the build, leaving whatever lines were
            // already added in the control.
            try
            {
                if (m_EditData.MapTimeLine.Count == 0)
                {
                    return;
                }
                CurveDataEditControlLib.Elements.Line rootLine = AddRootLine();

                foreach (KTimeLineBase timeLine in m_EditData.MapTimeLine.Values)
                {
                    AddLineRecursive(rootLine, timeLine);
                }
                // The root line becomes the control's current line once all top-level timelines
                // are added.
                m_CurveDataControl.SetCurrentLine(m_nRootLineId);
            }
            catch ( System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show("ActionFrameKeyer::FillLine() :" + e.ToString());
            }
        }

        /*
        加入关键帧，指定行、关键帧时间(int)、关键帧数值(double)
        */
        void ForceSetKey(CurveDataEditControlLib.Elements.Line _Line, int nFrame, bool bGetKeyValueFromLine, int nGetValueFrame){
            try
            {
                // A null line does nothing; the call returns here.
                if (_Line == null)
                {
                    return;
                }

                // A line with sub lines only forwards the call, so calling this on the root keys
                // every leaf line at nFrame. Values are still read at nGetValueFrame.
                if (_Line.SubLines.Count != 0)
                {
                    foreach (CurveDataEditControlLib.Elements.Line subLine in _Line.SubLines)
                    {
                        ForceSetKey(subLine, nFrame, bGetKeyValueFromLine, nGetValueFrame);
                    }
                    return;
                }
                // bGetKeyValueFromLine samples the leaf's own curve; otherwise GetKeyValue
                // computes the value from the action's data.
                double fValue = bGetKeyValueFromLine ? GetKeyValueFromLine(_Line, (uint)nGetValueFrame) : GetKeyValue(_Line, (uint)nGetValueFrame);
                // A NaN value is keyed as 0, and a toast names the affected line.
                if(System.Double.IsNaN(fValue))
                {
                    fValue = 0.0;

                    DevComponents.DotNetBar.ToastNotification.Show(EditorLayer.MainFrm, "关键帧值为nan," + _Line.Name, DevComponents.DotNetBar.eToastPosition.MiddleCenter);
                }

                // If a controller already exists at nFrame, it is moved to the new value rather
                // than a second one being added. Only the new-controller path calls AddFrameKey to
                // create a KFrameKey.
                LineControler lineControler = _Line.GetLineControlerByFrame(nFrame);
                if (lineControler == null)
                {
                    int ret = m_CurveDataControl.AddLineControler(_Line.ID,nFrame,fValue);
                    lineControler = m_CurveDataControl.GetLineControler(ret);
                    AddFrameKey(lineControler);
                }
                else
                {
                    ModifyFrameKeyValue(lineControler,nFrame,fValue);
                }
            }
            catch (System.Exception ex)
            {
                // Each recursive call has its own catch. A failure on one leaf shows a message,
                // and the parent's loop goes on to the next sibling.
                System.Windows.Forms.MessageBox.Show("ActionFrameKeyer::ForceSetKey :" + ex.Message);
            }
        }

        /*
        加入关键帧到行数据
        */
        void AddFrameKey(LineControler lineControler)
        {
            // A null controller is ignored.
            if (lineControler == null)
            {
                return;
            }
            KFrameKey keyFrame = new KFrameKey();
            keyFrame.ID = lineControler.ID;
            // Converts back to action-relative time: control frame 105 with StartFrame 100 gives
            // 5.
            keyFrame.Frame = (float)lineControler.Frame - m_EditData.StartFrame;
            keyFrame.Y = lineControler.Y;
            keyFrame.ControlPoint1 = lineControler.LeftCurveAdjustor.LogicalPosition;
            keyFrame.ControlPoint2 = lineControler.RightCurveAdjustor.LogicalPosition;
            keyFrame.lineType = lineControler.LineType;

            lineControler.Data = keyFrame;
            
            // The controller's line must be a Normal leaf, since its tag Data is cast to
            // KFrameTimeLine.
            KFrameTimeLine timeLine = (KFrameTimeLine)(lineControler.Line.Data as LineTag).Data;
            timeLine.AddFrameKey(keyFrame);

            // FrameData is rebaked by sampling the whole curve over [StartFrame, EndFrame] after
            // each added key, so the baked samples follow the curve rather than only the keys.
            timeLine.FrameData = lineControler.Line.GetLogicalY(m_EditData.StartFrame, m_EditData.EndFrame);
        }

        /*
        改变关键帧数值
        */
        void ModifyFrameKeyValue(LineControler lineControler, int nFrame, double fValue)
        {
            // Changes both the frame and the value of an existing controller; this method does not
            // touch the controller's KFrameKey itself.
            lineControler.MoveTo(nFrame, fValue);
        }

        /*
        更新关键帧数据
        */
        void OnChangeFrameKey(LineControler lineControler)
        {
            // Copies the controller's current position, handles and curve type into the KFrameKey
            // stored in its Data; controllers built here all get a KFrameKey as Data. FrameData is
            // then rebaked over the action's frame range.
            KFrameKey keyFrame = (KFrameKey)lineControler.Data;
            keyFrame.Y = lineControler.Y;
            keyFrame.Frame = (float)lineControler.Frame - m_EditData.StartFrame;
            keyFrame.ControlPoint1 = lineControler.LeftCurveAdjustor.LogicalPosition;
            keyFrame.ControlPoint2 = lineControler.RightCurveAdjustor.LogicalPosition;
            keyFrame.lineType = lineControler.LineType;

            KFrameTimeLine timeLine = (KFrameTimeLine)(lineControler.Line.Data as LineTag).Data;
            int maxFrame = timeLine.MaxFrame;
            timeLine.FrameData = lineControler.Line.GetLogicalY(m_EditData.StartFrame, m_EditData.EndFrame);
        }

        /*
        一些私有函数
        */
        private double GetKeyValueFromLine(CurveDataEditControlLib.Elements.Line _Line, uint uTimeShaftFrame)
        {
            // Samples the line's curve at the given control frame.
            return _Line.GetLogicalY((int)uTimeShaftFrame);
        }
        private double GetKeyValue(CurveDataEditControlLib.Elements.Line _Line, uint uTimeShaftFrame)
        {
            // Non-Normal lines return 0. For a leaf, the property group comes from the Base
            // ancestor timeline's Tag, and KFrameKeyHelper is asked for the value from the
            // action's data.
            LineTag Tag = _Line.Data as LineTag;
            if (Tag.Type != LineType.Normal)
            {
                return 0.0;
            }

            KFrameTimeLine frameTimeLine = Tag.Data as KFrameTimeLine;
            KTimeLineBase timeLine = (GetParentLine(_Line, LineType.Base).Data as LineTag).Data as KTimeLineBase;
            KAction SelectedAction = PlotDataManager.Instance.GetAction(m_EditData.ActionId);
            EnumPropertyType GroupType = (EnumPropertyType)timeLine.Tag;
            double fValue = 0.0;
            KFrameKeyHelper.Param param = new KFrameKeyHelper.Param() 
            {
                Line = _Line,
                uTimeShaftFrame = uTimeShaftFrame,
                frameTimeLine = frameTimeLine,
                timeLine = timeLine,
                SelectedAction = SelectedAction,
                GroupType = GroupType
            };

            // When the helper returns false, the fallback samples the curve at the control's
            // time-shaft cursor frame, not at uTimeShaftFrame. A NaN result there becomes 0.
            if (!KFrameKeyHelper.GetValue(param, ref fValue))
            {
                fValue = _Line.GetLogicalY(m_CurveDataControl.TimeShaftCursorFrame);
                if (System.Double.IsNaN(fValue))
                {
                    fValue = 0.0;
                }
            }
            return fValue;
        }

        /// <summary>
        /// These properties read the edit data of the most recently attached action.
        /// </summary>
        public int EditDataStartFrame
        {
            get {
                return m_EditData.StartFrame;
            }
        }

        public int EditDataEndFrame
        {
            get {
                return m_EditData.EndFrame;
            }
        }

        public Dictionary<EnumPropertyType, KTimeLineBase> EditDataMapTimeLine
        {
            get{
                return m_EditData.MapTimeLine;
            }
        }

        public uint EditDataActionId
        {
            get {
                return m_EditData.ActionId;
            }
        }
        
        /// <summary>
        /// A snapshot of one action's fields. A MaxValue id means nothing is bound, and IsVaild
        /// then fails.
        /// </summary>
        public class KLineEditData
        {
            private bool m_bIsPreView = false;
            private int m_nStartFrame = 0;
            private int m_nEndFrame = 0;
            private UInt32 m_nObjectId = UInt32.MaxValue;         // 这个EditorAction所属的Object Id
            private UInt32 m_nActionId = UInt32.MaxValue;        // EditorActionId
            private string m_ActionText = string.Empty;
            private EnumActionType m_eActionType = EnumActionType.EAT_IllEgalActionType;
            /// <summary>
            /// BindData swaps in the dictionary the action returns, and Clear empties that same
            /// dictionary object in place.
            /// </summary>
            Dictionary<EnumPropertyType, KTimeLineBase> m_mapTimeLine = new Dictionary<EnumPropertyType, KTimeLineBase>();
            public UInt32 ObjectId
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
            public UInt32 ActionId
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

            public bool IsVaild(bool bCheckCanKey)
            {
                // With bCheckCanKey, a missing action or one whose IsCanFrameKey is false fails
                // the check. In every case, unset ids or an empty timeline map also fail it.
                bool ret = true;

                if (bCheckCanKey)
                {
                    KAction action = PlotDataManager.Instance.GetAction(ActionId);
                    if(action == null)
                    {
                        return false;
                    }
                    ret &= action.IsCanFrameKey() ;
                }
                if (ActionId == System.UInt32.MaxValue ||
                    ObjectId == System.UInt32.MaxValue ||
                    this.MapTimeLine.Count == 0)
                {
                    ret = false;
                }
                return ret;
            }

            public bool IsVaildRange(int nFrame)
            {
                // Both ends are inclusive: with range [100,200], frames 100 and 200 pass and 201
                // fails. The frames are in absolute control frames.
                return (m_nStartFrame <= nFrame) && (nFrame <= m_nEndFrame);
            }

            public void Clear()
            {
                // ObjectId, StartFrame and EndFrame are left as they were. IsVaild still fails
                // after Clear because ActionId is MaxValue again.
                m_ActionText = string.Empty;
                m_nActionId = UInt32.MaxValue;
                m_bIsPreView = false;
                m_eActionType = EnumActionType.EAT_IllEgalActionType;
                this.MapTimeLine.Clear();
            }

            public void BindData(KAction action)
            {
                // A null action leaves the cleared state in place, so the caller's IsValid check
                // fails.
                if (action == null)
                {
                    return;
                }

                m_bIsPreView = action.IsPreView;
                this.ObjectId = action.ObjectID;
                m_nActionId = action.ID;
                m_ActionText = action.Text;
                m_eActionType = action.Type;
                m_nStartFrame = action.StartFrame;
                m_nEndFrame = action.EndFrame;

                // For bone animation, only the FK root timelines go into the map; every other
                // action supplies all of its timelines.
                if (action is KActionBoneAni)
                {
                    KActionBoneAni boneAction = action as KActionBoneAni;
                    m_mapTimeLine = boneAction.GetFKRootTimeLineAsMap();
                }
                else
                {
                    m_mapTimeLine = action.GetTimeLines(true);
                }
            }

            public int ComputeMaxFrame(Dictionary<EnumPropertyType, KTimeLineBase> mapTimeLine)
            {
                // Returns -1 for a null or empty map; otherwise it returns the largest GetMaxFrame
                // among the top-level timelines.
                int nTimeLineMaxFrame = -1;

                if (mapTimeLine == null)
                    return nTimeLineMaxFrame;

                foreach( KTimeLineBase timeLine in mapTimeLine.Values )
                {
                    int nMaxFrame = timeLine.GetMaxFrame();
                    if ( nMaxFrame > nTimeLineMaxFrame )
                        nTimeLineMaxFrame = nMaxFrame;
                }

                return nTimeLineMaxFrame;
            }
        }



        public CurveDataEditControlLib.Elements.Line GetLine(int nLineID)
        {
            return m_CurveDataControl.GetLine(nLineID);
        }

        
        /*
        添加关键帧
        */
        public bool SetFrameKey(KAction action, int nFrame,bool bGetKeyValueFromLine)
        {
            // The line tree is rebuilt from the action first. Keying is refused when the action
            // cannot be keyed, or when a computed value (bGetKeyValueFromLine false) is asked for
            // a bone animation action; bone animation keys can only sample the curve.
            this.AttachAction(action);
            if (!IsValid(true) || (!bGetKeyValueFromLine&&m_EditData.ActionType == EnumActionType.EAT_BoneAni))
            {
                string actionName = "null";
                if (action != null)
                {
                    actionName = action.Name;
                }
                string err = string.Format("[{0}] can not Set FrameKey!", actionName);
                DevComponents.DotNetBar.ToastNotification.Show(EditorLayer.MainFrm, err, DevComponents.DotNetBar.eToastPosition.BottomCenter);
                return false;
            }

            if (!m_EditData.IsVaildRange(nFrame))
            {
                string err = string.Format("nFrame [{0}], not in Vaild Range [{1},{2}]", nFrame, m_EditData.StartFrame, m_EditData.EndFrame);
                DevComponents.DotNetBar.ToastNotification.Show(EditorLayer.MainFrm, err, DevComponents.DotNetBar.eToastPosition.BottomCenter);
                return false;
            }


            // Every leaf is keyed at nFrame with its value read at that same frame. The engine
            // update always records history.
            CurveDataEditControlLib.Elements.Line line = m_CurveDataControl.GetLine(m_nRootLineId);
            ForceSetKey(line, nFrame, bGetKeyValueFromLine, nFrame);
            _UpdateToEngine(true);
            return true;
        }


        /*
        移动关键帧
        */
        public bool AddFrameKeyProportionly(KAction aimAction, int oldFrame, int newFrame, bool bEnableHistory)
        {
            // Adds keys at newFrame using values sampled from each curve at oldFrame. The key at
            // oldFrame is left in place, and newFrame gets no range check. Example: old 10, new 20
            // puts keys at 20 holding the curve values at 10.
            this.AttachAction(aimAction);
            if (!IsValid(false))
            {
                string actionName = "null";
                if (aimAction != null)
                {
                    actionName = aimAction.Name;
                }
                System.Windows.MessageBox.Show(string.Format("[{0}] can not Move FrameKey!", actionName));
                return false;
            }
            //框选行,是有节点的嵌套包含行,每一个子行都可能存在需要添加的数据，必须遍历完所有的子行
            var line = m_CurveDataControl.GetLine(m_nRootLineId);
            // For bone animation, only lines that already hold a key at oldFrame get a new key;
            // for other actions, every leaf under the root is keyed.
            if (aimAction.Type == EnumActionType.EAT_BoneAni)
            {
                List<Line> lines = line.GetAllSubLine();
                // 遍历所有lines，看看要修改的时间点是否存在于行中，存在的话就修改（对应骨骼动作里有些行不存在这个关键帧）
                for (int i = 0; i < lines.Count; ++i)
                {
                    if (lines[i].GetLineControlerByFrame(oldFrame) != null)
                    {
                        this.ForceSetKey(lines[i], newFrame, true, oldFrame);
                    }
                }

            }
            else {
                this.ForceSetKey(line,newFrame,true,oldFrame);
            }
            _UpdateToEngine(bEnableHistory); // 更新到引擎以及绘制动作界面上的可视关键帧
            return true;
        }
        public bool MoveFrameKey(KAction action, Dictionary<int, List<int>> mapOffsetFrame, bool bEnableHistory)
        {
            this.AttachAction(action);
            if (!IsValid(false))
            {
                string actionName = "null";
                if (action != null)
                {
                    actionName = action.Name;
                }
                System.Windows.MessageBox.Show(string.Format("[{0}] can not Move FrameKey!", actionName));
                return false;
            }

            // Each entry's key is the offset, and the control moves the listed items by it. This
            // method itself changes no KFrameKey before the engine update.
            foreach (KeyValuePair<int, List<int>> element in mapOffsetFrame)
            {
                int nOffset = element.Key;
                m_CurveDataControl.MoveLineControler(element.Value, nOffset);
            }

            _UpdateToEngine(bEnableHistory); // 更新到引擎以及绘制动作界面上的可视关键帧
            return true;
        }

        /*
        删除关键帧
        */
        public bool RemoveFrameKey(KAction action, List<int> listFrame, bool bEnableHistory)
        {
            this.AttachAction(action);
            if (!IsValid(false))
            {
                string actionName = "null";
                if (action != null)
                {
                    actionName = action.Name;
                }
                System.Windows.MessageBox.Show(string.Format("[{0}] can not Remove FrameKey!", actionName));
                return false;
            }

            // Out-of-range frames show a message and are skipped; the remaining frames are still
            // processed.
            foreach (int nFrame in listFrame)
            {
                if( !m_EditData.IsVaildRange(nFrame) )
                {
                    System.Windows.MessageBox.Show(string.Format("nFrame [{0}], not in Vaild Range [{1},{2}]", nFrame, m_EditData.StartFrame, m_EditData.EndFrame));
                    continue;
                }

                // This removes controllers at that frame in the control; KFrameKeys are dropped in
                // AfterLineControlerRemoved when that event is raised.
                m_CurveDataControl.RemoveLineControlerByFrame(nFrame);
            }
            _UpdateToEngine(bEnableHistory); // 更新到引擎以及绘制动作界面上的可视关键帧
            return true;
        }

        /*
        复制粘贴关键帧
        */
        public bool CopyFrameKey(KAction action, Dictionary<int, List<int>> mapOffsetFrame, bool bEnableHistory)
        {
            this.AttachAction(action);
            if (!IsValid(false))
            {
                string actionName = "null";
                if (action != null)
                {
                    actionName = action.Name;
                }
                System.Windows.MessageBox.Show(string.Format("[{0}] can not Copy FrameKey!", actionName));
                return false;
            }

            var line = m_CurveDataControl.GetLine(m_nRootLineId);
            // Each source frame f is rekeyed on every leaf at f plus the offset, using the curve
            // value at f. Example: offset 5 with frames [10,12] adds keys at 15 and 17. The target
            // frames get no range check.
            foreach (KeyValuePair<int, List<int>> element in mapOffsetFrame)
            {
                int nOffset = element.Key;
                foreach (int nFrame in element.Value)
                {
                    ForceSetKey(line, nFrame + nOffset, true, nFrame);
                }
            }
            _UpdateToEngine(bEnableHistory); // 更新到引擎以及绘制动作界面上的可视关键帧
            return true;
        }
        /*
        更新ActionKAnimationGroup数据到引擎
        */
        bool IsValid(bool bCheckCanKey)
        {
            // With bCheckCanKey false, this checks only the bound ids and the timeline map.
            return m_EditData.IsVaild(bCheckCanKey);
        }
        /// <summary>
        /// Every top-level timeline in the map is sent. An exception skips the remaining timelines,
        /// but EndGroup still runs because the catch comes before it.
        /// </summary>
        void _UpdateToEngine(bool bEnableHistory)
        {
            if (bEnableHistory)
            {
                KHistoryManager.Instance.BeginGroup("改值");
            }

            try
            {
                foreach (var timeLine in m_EditData.MapTimeLine.Values)
                {
                    UpdateLineDataToEngine(timeLine);
                }
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("SceneForm::_UpdateToEngine " + e.Message, "错误");
            }

            if (bEnableHistory)
            {
                KHistoryManager.Instance.EndGroup();
            }
        }

        void UpdateLineDataToEngine(KTimeLineBase timeLine)
        {
            if(!IsValid(false))
            {
                System.Windows.Forms.MessageBox.Show("m_EditData.EditorActionId值无效！");
                return;
            }
            // Only a timeline without a Parent is sent. Its property type comes from its Tag and
            // defaults to the FK timeline type when the Tag is null.
            if (timeLine.Parent == null)
            {
                EnumPropertyType eType = EnumPropertyType.EPT_Action_Animation_FKTimeLine; //默认
                if (timeLine.Tag != null)
                {
                    eType = (EnumPropertyType)timeLine.Tag;
                }
                else
                {
                    eType = EnumPropertyType.EPT_Action_Animation_FKTimeLine;
                }
                // Runs before the clone is made, so anything it changes on the timeline is part of
                // what is sent.
                RCAttributeSelfParameterChecker(timeLine);
                //整理数据包,参数必须进行克隆。
                PlotDataManager.Instance.ChangeActionValue(m_sender, m_EditData.ActionId, eType, timeLine.Clone(), true, false, true);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("无效！！不是根节点的 TimeLineBase");
            }
        }

        /*
        RCAttribute的特殊判断，分别在RCBasicTimeLine 以及 RCFilterTimeLine 中处理，
        但前提是，该轨道的技能有Effect，并且与所选的RCEffect一致。
        */
        void RCAttributeSelfParameterChecker(KTimeLineBase timeLine)
        {
            // Applies only to types from Filter_Action through NightVisionHightLightMin, with both
            // ends included by the "< max + 1" test.
            EnumPropertyType eType = EnumPropertyType.EPT_IllEgalType; //默认
            if (timeLine.Tag != null)
            {
                eType = (EnumPropertyType)timeLine.Tag;
            }
            if(!(eType >= EnumPropertyType.EPT_Action_PostRender_Filter_Action && eType < EnumPropertyType.EPT_Action_PostRender_RCBasic_NightVisionHightLightMin + 1 )){
                return;
            }
            KAction action = PlotDataManager.Instance.GetAction(m_EditData.ActionId);
            GARLATIXAttributeOperator attrOP = GARLATIXAttributeOperator.Instance;
            if (action == null || attrOP == null || !attrOP.IsReady())
            {
                return;
            }
            //要修改的这个属性的引擎名要与 编辑窗口该技能的名字相同
            string leftEditRCEffectName = action[EnumPropertyType.EPT_Action_PostRender_RCEffect_Name] as string;
            string currEditRCEOperatorRCEName = attrOP.GetCurrentRCEffectName();
            // The action's RC effect name must match the operator's current effect name, ignoring
            // case; otherwise nothing is adjusted.
            if (!leftEditRCEffectName.Equals(currEditRCEOperatorRCEName, StringComparison.CurrentCultureIgnoreCase))
            {
                return;
            }
            KTimeLineRCEffectGroup rcEffectGroupLine = timeLine as KTimeLineRCEffectGroup;
            // The user-custom group timeline uses the basic checker; every other type in the range
            // uses the filter checker.
            if (eType == EnumPropertyType.EPT_Action_PostRender_RCEffectGroup_UserCustom_Timeline)
            { //用RCBasic的
                rcEffectGroupLine.SelfRCParameterChecker();
            }
            else
            {
                rcEffectGroupLine.FilterRCParamterChecker(); //用RCFilter的  
            }
        }

        #region EventHandle
        /// <summary>
        /// For each removed controller, its KFrameKey is taken out of the timeline of its leaf
        /// line, and FrameData is rebaked over the action's range.
        /// </summary>
        private void AfterLineControlerRemoved(object sender, LineControlerGroupEventArgs e)
        {
            if (m_bClearLines)
            {
                return;
            }
            foreach (LineControler lineControler in e.LineControlerGroup)
            {
                KFrameTimeLine timeLine = (KFrameTimeLine)(lineControler.Line.Data as LineTag).Data;
                
                KTimeLineBase parentLine = timeLine.Parent;

                KFrameKey frameKey = (KFrameKey)lineControler.Data;
                timeLine.RemoveFrameKey(frameKey);
                timeLine.FrameData = lineControler.Line.GetLogicalY(m_EditData.StartFrame, m_EditData.EndFrame);
            }
        }

        private void AfterLineControlerMoved(object sender, LineControlerEventArgs e)
        {
            OnChangeFrameKey(e.CurrentLineControler);
        }

        /// <summary>
        /// Builds a new KFrameKey for each copied controller with the same start-frame conversion
        /// as AddFrameKey, attaches it, and rebakes FrameData.
        /// </summary>
        private void AfterLineControlerCopied(object sender, LineControlerGroupEventArgs e)
        {
            foreach (LineControler lineControler in e.LineControlerGroup)
            {
                KFrameKey frameKey = new KFrameKey();
                frameKey.ID = lineControler.ID;
                frameKey.Frame = (float)lineControler.Frame - m_EditData.StartFrame;
                frameKey.Y = lineControler.Y;
                frameKey.ControlPoint1 = lineControler.LeftCurveAdjustor.LogicalPosition;
                frameKey.ControlPoint2 = lineControler.RightCurveAdjustor.LogicalPosition;
                frameKey.lineType = lineControler.LineType;
                lineControler.Data = frameKey;
                KFrameTimeLine timeLine = (KFrameTimeLine)(lineControler.Line.Data as LineTag).Data;
                timeLine.AddFrameKey(frameKey);
                timeLine.FrameData = lineControler.Line.GetLogicalY(m_EditData.StartFrame, m_EditData.EndFrame);
            }
        }
        #endregion

        /// <summary>
        /// Walks up through parents and returns the nearest ancestor of TargetType, or null once a
        /// line with no parent is reached. Example: for a Normal line under Sub under Base, Sub
        /// does not match, the walk goes on, and the Base line is returned.
        /// </summary>
        CurveDataEditControlLib.Elements.Line GetParentLine(Line _Line, LineType TargetType)
        {
            if (_Line.Parent == null)
            {
                return null;
            }

            CurveDataEditControlLib.Elements.Line curLine = _Line.Parent;
            if ((curLine.Data as LineTag).Type != TargetType)
            {
                curLine = GetParentLine(curLine, TargetType);
            }
            return curLine;
        }

        /// <summary>
        /// The order matters. ClearData resets the edit data and control, BindData then loads the
        /// action, and FillLine builds lines from the freshly bound map.
        /// </summary>
        public void AttachAction(KAction action)
        {
            ClearData();
            m_EditData.BindData(action);
            FillLine();
        }

        public void ClearData()
        {
            m_nRootLineId = -1;
            // The flag is set only around ClearLine, so the removal handler skips the controllers
            // this clearing removes.
            m_bClearLines = true;
            m_CurveDataControl.ClearLine();
            m_bClearLines = false;
            m_EditData.Clear();
        }

        /// <summary>
        /// Stores the type as the control's current line type and applies it to every line that
        /// exists now.
        /// </summary>
        public void SetDefaultLineType(CurveDataEditControlLib.Utils.LineType lineType)
        {
            m_CurveDataControl.CurrentLineType = lineType;
            foreach (Line line in m_CurveDataControl.GetAllLine())
            {
                line.UpdateLineType(m_CurveDataControl.CurrentLineType);
            }
        }
    }
}
