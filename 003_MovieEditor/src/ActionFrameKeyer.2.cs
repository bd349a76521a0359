/*
 * Loads one action's property timelines into a curve editor control as a tree of lines, sets,
 * moves or removes frame keys on that tree, and writes the edited timelines back to the plot data.
 * Every public key operation starts with AttachAction, which clears the control and the edit
 * state, copies the action into KLineEditData and rebuilds all lines, so each call works on a
 * fresh tree. Stored key frames are relative to the action's start frame while controllers sit at
 * absolute frames, and the offset is added or subtracted at every crossing. Handlers for moved,
 * copied and removed controllers keep the KFrameKey objects and each leaf timeline's sampled
 * FrameData in step. _UpdateToEngine then sends clones of the root timelines through
 * PlotDataManager, inside one history group when asked.
 */
using System;
using System.Collections.Generic;
using CurveDataEditWinFormControlLib;
using CurveDataEditControlLib.Events;
using CurveDataEditControlLib.Elements;
using System.Windows.Forms;
using System.Windows;
using MovieEditor.TimeLine;
using MovieEditor.DataLayer;
using MovieEditor.Environment;

namespace MovieEditor
{
    /// <summary>
    /// Holds one edit session: the curve control that carries the line tree, the id of its root
    /// line, a flag that mutes removal handling while the control is cleared, and the edit data of
    /// the attached action. All public methods reattach the action before they act, so no state
    /// from an earlier call is relied on beyond the sender.
    /// </summary>
    class ActionFrameKeyer
    {
        /// <summary>
        /// Snapshot of the attached action: its ids, text, type, preview flag, frame range and
        /// timeline map. uint.MaxValue marks an unset id, and IsVaild rejects data while either id
        /// still holds it, so a cleared or never-bound object can't be edited.
        /// </summary>
        public class KLineEditData
        {

            bool m_bIsPreView = false;
            /// <summary>
            /// uint.MaxValue means no object. Clear leaves this id alone, so the last bound object
            /// id stays until the next BindData replaces it.
            /// </summary>
            uint m_nObjectId = uint.MaxValue;
            uint m_nActionId = uint.MaxValue;
            string m_ActionText = string.Empty;

            /// <summary>
            /// Starts at the illegal type; only BindData sets a real type and Clear puts the
            /// illegal one back.
            /// </summary>
            EnumActionType m_eActionType = EnumActionType.EAT_IllEgalActionType;
            /// <summary>
            /// Together with m_nEndFrame this is the inclusive range checked by IsVaildRange, and
            /// m_nStartFrame is also the offset between stored key frames and controller frames.
            /// </summary>
            int m_nStartFrame = 0;
            int m_nEndFrame = 0;

            /// <summary>
            /// Keyed by property type; the values are the top-level timelines that FillLine turns
            /// into Base lines and _UpdateToEngine writes back. BindData replaces this instance
            /// with the dictionary GetTimeLines returns, so the initial empty one is used only
            /// until the first bind.
            /// </summary>
            Dictionary<EnumPropertyType, KTimeLineBase> m_mapTimeLine = new Dictionary<EnumPropertyType, KTimeLineBase>();

            public KLineEditData()
            {

            }

            /// <summary>
            /// ObjectId has a setter, unlike ActionId, and BindData assigns it through this
            /// property.
            /// </summary>
            public uint ObjectId
            {
                get { return m_nObjectId; }
                set { m_nObjectId = value; }
            }
            /// <summary>
            /// Action id, text, type and preview flag have no setters; only BindData and Clear
            /// change them.
            /// </summary>
            public uint ActionId
            {
                get { return m_nActionId; }
            }
            public string ActionText
            {
                get { return m_ActionText; }
            }
            public int StartFrame
            {
                get { return m_nStartFrame; }
                set { m_nStartFrame = value; }
            }
            public int EndFrame
            {
                get { return m_nEndFrame; }
                set { m_nEndFrame = value; }
            }
            public EnumActionType ActionType
            {
                get { return m_eActionType; }
            }
            public bool IsPreView
            {
                get { return m_bIsPreView; }
            }
            public Dictionary<EnumPropertyType, KTimeLineBase> MapTimeLine
            {
                get { return m_mapTimeLine; }
            }

            /// <summary>
            /// Reports whether the bound data can be edited. With bCheckCanKey the action is looked
            /// up again by ActionId and must exist and allow frame keys; in every case both ids
            /// must be set and at least one timeline must be bound. Example: an action that is
            /// found and allows keys, but whose timeline map is empty, still gives false.
            /// </summary>
            public bool IsVaild(bool bCheckCanKey)
            {
                bool bResult = true;
                if (bCheckCanKey)
                {
                    // A missing action ends the check at once, before the id and map tests.
                    KAction action =  PlotDataManager.Instance.PlotData.GetAction(ActionId);
                    if (action == null)
                        return false;
                    bResult = action.IsCanFrameKey();
                }

                // These tests run after the can-key test and can only turn the result to false,
                // never back to true, so both conditions must hold for a true result.
                if (ActionId == uint.MaxValue ||
                    ObjectId == uint.MaxValue ||
                    MapTimeLine.Count == 0
                    )
                {
                    bResult = false;
                }
                return bResult;
            }
            /// <summary>
            /// Inclusive at both ends: with StartFrame 10 and EndFrame 20, frames 10 and 20 pass
            /// and 21 fails. When StartFrame is greater than EndFrame, no frame passes.
            /// </summary>
            public bool IsVaildRange(int nFrame)
            {
                bool tempFlag = (m_nStartFrame <= nFrame) && (nFrame <= m_nEndFrame);
                return tempFlag;
            }

            /// <summary>
            /// Resets the action fields to their unset values and empties the current timeline map
            /// in place; ObjectId, StartFrame and EndFrame keep their values until BindData
            /// overwrites them.
            /// </summary>
            public void Clear()
            {
                m_ActionText = string.Empty;
                m_nActionId = uint.MaxValue;
                m_bIsPreView = false;
                m_eActionType = EnumActionType.EAT_IllEgalActionType;

                MapTimeLine.Clear();
            }

            /// <summary>
            /// Copies the action's fields into this object. A null action returns before any field
            /// is touched, so after ClearData the data stays cleared and IsVaild fails on the unset
            /// ActionId.
            /// </summary>
            public void BindData(KAction action)
            {
                if (action == null)
                {
                    return;
                }

                m_bIsPreView = action.IsPreView;
                ObjectId = action.ObjectID;
                m_nActionId = action.ID;
                m_ActionText = action.Text;
                m_eActionType = action.Type;
                m_nStartFrame = action.StartFrame;
                m_nEndFrame = action.EndFrame;

                // The map is taken as GetTimeLines returns it rather than copied entry by entry
                // into the existing dictionary.
                m_mapTimeLine = action.GetTimeLines();
            }

            /// <summary>
            /// Returns the largest GetMaxFrame over the given timelines, or -1 when the map is null
            /// or empty. Example: timelines reporting 12 and 40 give 40; a map whose timelines all
            /// report values below -1 still gives -1.
            /// </summary>
            public int ComputeMaxFrame(Dictionary<EnumPropertyType, KTimeLineBase> mapTimeLine)
            {
                int retFrame = -1;
                if (mapTimeLine == null)
                    return retFrame;

                foreach (KTimeLineBase tl in mapTimeLine.Values)
                {
                    int tlMaxFrame = tl.GetMaxFrame();
                    if (tlMaxFrame > retFrame)
                        retFrame = tlMaxFrame;
                }
                return retFrame;
            }
        }
        /// <summary>
        /// Depth of a line in the tree that FillLine builds: Root is the single action line, Base a
        /// top-level timeline, Sub a nested timeline, and Normal a leaf line that carries frame-key
        /// controllers.
        /// </summary>
        enum LineType
        {
            Root,
            Base,
            Sub,
            Normal
        }
        /// <summary>
        /// Stored in Line.Data to link a control line back to the model. Data is null for Root, a
        /// KTimeLineBase for Base and Sub lines, and a KFrameTimeLine for Normal lines;
        /// GetKeyValue, AddFrameKey, OnChangeFrameKey and the event handlers cast Data on that
        /// basis, so a line tagged with the wrong object throws there.
        /// </summary>
        class LineTag
        {
            public LineType Type = LineType.Root;
            public object Data = null;
        }

        /// <summary>
        /// Passed on as the sender argument of ChangeActionValue when timelines are written back.
        /// </summary>
        object m_sender = null;
        CurveDataEditWinFormControl m_CurveDataControl = new CurveDataEditWinFormControl();
        /// <summary>
        /// -1 until FillLine creates the root line; ClearData sets it back, and FillLine leaves it
        /// at -1 when the action has no timelines.
        /// </summary>
        int m_nRootLineId = -1;
        /// <summary>
        /// True only while ClearData empties the control, so AfterLineControlerRemoved ignores any
        /// removal events that clearing raises instead of deleting keys from the bound timelines.
        /// </summary>
        bool m_bClearLines = false;

        /// <summary>
        /// Reused across attachments: AttachAction clears it and binds the next action into the
        /// same object.
        /// </summary>
        KLineEditData m_EditData = new KLineEditData();

        /// <summary>
        /// The control's events are hooked once here; the control and the edit data live as long as
        /// this instance.
        /// </summary>
        public ActionFrameKeyer(object sender)
        {
            m_sender = sender;
            BindEvent();
        }
        /// <summary>
        /// The flag must be up while ClearLine runs, otherwise the removal handler would strip
        /// frame keys from the timelines still bound in m_EditData, which is cleared only after the
        /// lines are gone.
        /// </summary>
        public void ClearData()
        {
            m_nRootLineId = -1;
            m_bClearLines = true;
            m_CurveDataControl.ClearLine();
            m_bClearLines = false;
            m_EditData.Clear();
        }


        /// <summary>
        /// Rebuilds everything for the given action in a fixed order: clear, bind, then fill. A
        /// null action leaves the control empty and the edit data cleared, so a following IsValid
        /// check fails.
        /// </summary>
        public void AttachAction(KAction action)
        {
            ClearData();
            m_EditData.BindData(action);
            FillLine();
        }


        #region Fill Lines

        /// <summary>
        /// Moved, removed and copied controllers are mirrored into the model by the handlers below.
        /// No add event is subscribed, so ForceSetKey calls AddFrameKey itself after it adds a
        /// controller.
        /// </summary>
        void BindEvent()
        {
            m_CurveDataControl.AfterLineControlerMoved +=
                new EventHandler<LineControlerEventArgs>(AfterLineControlerMoved);
            m_CurveDataControl.AfterLineControlerRemoved +=
                new EventHandler<LineControlerGroupEventArgs>(AfterLineControlerRemoved);
            m_CurveDataControl.AfterLineControlerCopied +=
                new EventHandler<LineControlerGroupEventArgs>(AfterLineControlerCopied);
        }
        /// <summary>
        /// Creates one Normal child line per KFrameTimeLine in the parent's timeline and fills it
        /// with controllers built from that timeline's frame keys. Returns without work when the
        /// parent is null, has no LineTag, or its tag's Data is not a KTimeLineBase.
        /// </summary>
        void AddLeaf(Line parentLine)
        {
            if (parentLine == null)
                return;
            LineTag tag = parentLine.Data as LineTag;
            if (tag == null)
                return;
            KTimeLineBase timeLine = tag.Data as KTimeLineBase;
            if (timeLine == null)
                return;

            int nLeafLine = -1;
            // The foreach casts each entry of TimeLines to KFrameTimeLine, so an entry of another
            // type throws InvalidCastException, which FillLine catches and reports.
            foreach (KFrameTimeLine item in timeLine.TimeLines)
            {
                nLeafLine = m_CurveDataControl.AddLine(parentLine, true);
                // The leaf's control line id is stored on the model timeline in Tag, which links
                // the timeline back to its line.
                item.Tag = nLeafLine;
                Line _Line = m_CurveDataControl.GetLine(nLeafLine);

                LineTag leafTag = new LineTag();
                leafTag.Type = LineType.Normal;
                leafTag.Data = item;

                _Line.Data = leafTag;
                _Line.Name = item.Name;


                // Frames and values are gathered in key order so that all controllers for the leaf
                // are added in one call.
                List<int> arrFrame = new List<int>();
                List<double> arrValue = new List<double>();


                foreach (var frameKey in item.FrameKeys)
                {
                    // Stored key frames are relative to the action start, while the control works
                    // in absolute frames. Example: StartFrame 100 and a key at 5 put the
                    // controller at frame 105.
                    arrFrame.Add(frameKey.nFrame + m_EditData.StartFrame);
                    arrValue.Add(frameKey.Y);
                }
                List<LineControler> ctrlList = m_CurveDataControl.AddLineControler(_Line.ID, arrFrame, arrValue);

                KFrameKey[] frameKeys = item.FrameKeys;

                // Controllers are paired with keys by position, so this needs AddLineControler to
                // return them in the order of the frames passed and no more of them than there are
                // keys.
                for (int idx = 0; idx < ctrlList.Count; idx++)
                {
                    LineControler ctrl = ctrlList[idx];
                    KFrameKey fKey = frameKeys[idx];

                    // Each controller keeps its KFrameKey in Data; OnChangeFrameKey and
                    // AfterLineControlerRemoved cast it back, so every keyed controller must carry
                    // one.
                    ctrl.LineType = fKey.lineType;
                    ctrl.Data = fKey;
                    // The tangent handles are restored from the stored control points after the
                    // controller exists, so the drawn curve matches the saved shape.
                    ctrl.LeftCurveAdjustor.MoveTo(fKey.ControlPoint1, false);
                    ctrl.RightCurveAdjustor.MoveTo(fKey.ControlPoint2, false);
                }
            }
        }

        /// <summary>
        /// Adds _Line as a child of line nLine, tags it Base when the timeline has no parent and
        /// Sub otherwise, adds its leaf lines, then recurses into its sub-timelines. LineID must be
        /// written before the loop, because each recursive call uses it as the id of its parent
        /// line.
        /// </summary>
        void AddLine(int nLine, KTimeLineBase _Line)
        {
            Line rootLine = m_CurveDataControl.GetLine(nLine);
            // An unknown parent id adds nothing and leaves the timeline's LineID as it was.
            if (rootLine == null)
                return;
            int ChildLineId = m_CurveDataControl.AddLine(rootLine, false);
            _Line.LineID = ChildLineId;
            Line _TestLine = m_CurveDataControl.GetLine(ChildLineId);
            _TestLine.Name = _Line.Name;

            // A timeline without a parent is a top-level property, which is what GetParentLine
            // later searches for when it needs the property type.
            LineType linetype = _Line.Parent == null ? LineType.Base : LineType.Sub;
            LineTag tag = new LineTag();
            tag.Type = linetype;
            tag.Data = _Line;
            _TestLine.Data = tag;
            AddLeaf(_TestLine);
            // Recursion depth follows the sub-timeline nesting, and every level gets its own
            // leaves through AddLeaf before its children are added.
            List<KTimeLineBase> listSubTLines = _Line.GetSubLines();
            foreach (KTimeLineBase subTimeLine in listSubTLines)
            {
                AddLine(_Line.LineID, subTimeLine);
            }

        }
        /// <summary>
        /// Builds the whole tree for m_EditData: one Root line named after the action text, then a
        /// Base branch for each timeline in the map, and finally makes the root the current line.
        /// An empty map builds nothing and leaves the root id at -1.
        /// </summary>
        void FillLine()
        {
            try
            {
                if (m_EditData.MapTimeLine.Count == 0)
                {
                    return;
                }

                // The top-level line created here is the parent of every Base line, and its id is
                // what SetFrameKey starts from.
                m_nRootLineId = m_CurveDataControl.AddLine(false);
                Line rootLine = m_CurveDataControl.GetLine(m_nRootLineId);


                rootLine.Name = m_EditData.ActionText;

                LineTag rootLineTag = new LineTag();
                rootLineTag.Type = LineType.Root;
                rootLineTag.Data = null;
                rootLine.Data = rootLineTag;

                // Branches are added in the dictionary's enumeration order.
                foreach (KTimeLineBase tl in m_EditData.MapTimeLine.Values)
                {
                    AddLine(m_nRootLineId, tl);
                }

                // The root is made current only after all branches exist.
                m_CurveDataControl.SetCurrentLine(m_nRootLineId);
            }
            catch (System.Exception ex)
            {
                string strMsg = "ActionFrameKeyer::FillLine() :" + ex.ToString();
                System.Windows.Forms.MessageBox.Show(strMsg);
            }
        }

        /// <summary>
        /// 在指定线上设置关键帧, 无关键帧则创建
        /// </summary>
        /// <param name="_Line"></param>
        /// <param name="nFrame"></param>
        void ForceSetKey(Line _Line, int nFrame)
        {
            try
            {
                if (_Line == null)
                    return;
                // Lines that have sub-lines only group other lines, so the key is pushed down to
                // each of them and nothing is set on the grouping line itself; only lines without
                // sub-lines get a controller.
                if (_Line.SubLines.Count != 0)
                {
                    List<Line> subLines = _Line.SubLines;
                    foreach (Line sub in subLines)
                    {
                        ForceSetKey(sub, nFrame);
                    }
                    return;
                }

                // The key value is the live value of the property as GetKeyValue reads it, so
                // setting a key captures the current scene or editor state. The frame is cast to
                // uint; SetFrameKey has already checked it against the action range.
                double value = GetKeyValue(_Line, (uint)(nFrame));
                // A controller already at this frame is moved to the new value instead of adding a
                // second one at the same frame.
                LineControler tempLineCtrl = _Line.GetLineControlerByFrame(nFrame);
                if (tempLineCtrl == null)
                {
                    int ctrlId = m_CurveDataControl.AddLineControler(_Line.ID, nFrame, value);
                    tempLineCtrl = m_CurveDataControl.GetLineControler(ctrlId);
                    // Adding a controller raises no handled event, so the new KFrameKey is
                    // created, attached to the leaf timeline and sampled here.
                    AddFrameKey(tempLineCtrl);
                }
                else
                {
                    ModifyFrmaeKeyValue(tempLineCtrl, nFrame, value);
                }

            }
            catch (System.Exception ex)
            {
                string strMsg = "ActionFrameKeyer::ForceSetKey :" + ex.Message;
                System.Windows.Forms.MessageBox.Show(strMsg);
            }
        }
        #endregion
        #region Animation Curve Editing
        /// <summary>
        /// Creates the KFrameKey for a newly added controller, links it through Data, adds it to
        /// the leaf's KFrameTimeLine and resamples the leaf's FrameData over the action range. The
        /// controller's line must be a Normal leaf, since its LineTag Data is cast to
        /// KFrameTimeLine.
        /// </summary>
        void AddFrameKey(LineControler lineControler)
        {
            if (lineControler == null)
                return;
            KFrameKey tempKey = new KFrameKey();

            tempKey.ID = lineControler.ID;
            // Converts back to a start-relative frame: a controller at 105 with StartFrame 100
            // gives 5, the inverse of the offset added in AddLeaf.
            tempKey.Frame = (float)lineControler.Frame - (float)m_EditData.StartFrame;
            tempKey.Y = lineControler.Y;
            tempKey.ControlPoint1 = lineControler.LeftCurveAdjustor.LogicalPosition;
            tempKey.ControlPoint2 = lineControler.RightCurveAdjustor.LogicalPosition;
            tempKey.lineType = lineControler.LineType;

            lineControler.Data = tempKey;

            LineTag lineTagData = (lineControler.Line.Data as LineTag);
            KFrameTimeLine frameTimeLineData = (KFrameTimeLine)lineTagData.Data;
            frameTimeLineData.AddFrameKey(tempKey);
            // FrameData is rebuilt from the whole curve between StartFrame and EndFrame after each
            // change, so it includes the new key and its tangents.
            frameTimeLineData.FrameData = lineControler.Line.GetLogicalY(m_EditData.StartFrame, m_EditData.EndFrame);
        }
        /// <summary>
        /// Only moves the controller; the KFrameKey and FrameData are not touched here and change
        /// only through AfterLineControlerMoved.
        /// </summary>
        void ModifyFrmaeKeyValue(LineControler lineControler, int nFrame,double fValue)
        {
                lineControler.MoveTo( nFrame, fValue);
        }
        /// <summary>
        /// Copies a moved controller's value, start-relative frame, tangents and line type into its
        /// KFrameKey, then resamples the leaf timeline's FrameData over the action range. The
        /// controller must carry a KFrameKey in Data and belong to a Normal leaf, or the casts
        /// throw.
        /// </summary>
        void OnChangeFrameKey(LineControler lineControler)
        {
            KFrameKey lineControlerData = (KFrameKey)lineControler.Data;
            lineControlerData.Y = lineControler.Y;
            lineControlerData.Frame = (float)lineControler.Frame - (float)m_EditData.StartFrame;
            lineControlerData.ControlPoint1 = lineControler.LeftCurveAdjustor.LogicalPosition;
            lineControlerData.ControlPoint2 = lineControler.RightCurveAdjustor.LogicalPosition;
            lineControlerData.lineType = lineControler.LineType;

            LineTag lineTag = lineControler.Line.Data as LineTag;
            KFrameTimeLine frameTimeLineData = (KFrameTimeLine)lineTag.Data;
            int maxFrame = frameTimeLineData.MaxFrame;
            frameTimeLineData.FrameData = lineControler.Line.GetLogicalY(m_EditData.StartFrame, m_EditData.EndFrame);

        }
        //计算物体每帧的位移数值用于更新时间线上的Y值
        double GetKeyValue(Line _Line, uint uTimeShaftFrame)
        {
            // Only Normal leaves have a value. The property is taken from the Base ancestor's
            // timeline Tag, and for vector and colour properties the leaf timeline's Index picks
            // the component.
            LineTag selfTag = _Line.Data as LineTag;

            // Root, Base and Sub lines give 0.
            if (selfTag.Type != LineType.Normal)
            {
                return 0.0d;
            }
            KFrameTimeLine frameTimeLine = selfTag.Data as KFrameTimeLine;


            // GetParentLine walks upward past any Sub lines to the Base line, whose timeline
            // carries the property type in Tag.
            Line baseLine = GetParentLine(_Line, LineType.Base);
            LineTag baseTag = baseLine.Data as LineTag;
            KTimeLineBase baseTimeline = baseTag.Data as KTimeLineBase;

            // Tag is cast directly, so a Base timeline whose Tag is not an EnumPropertyType throws
            // here.
            EnumPropertyType eType = (EnumPropertyType)baseTimeline.Tag;
            // Stays 0 for every case that breaks early or has no read.
            double nLogicalY = 0.0d;

            switch (eType)
            {
                // Translation, rotation and scaling read the object's local transform at the
                // requested frame; Index 0, 1 and 2 select the X, Y and Z parts.
                case EnumPropertyType.EPT_Action_Track_TransTimeLine:
                    {
                            KAction action = PlotDataManager.Instance.PlotData.GetAction(m_EditData.ActionId);
                            uint targetObjectId = action.ObjectID;
                            // For bind and camera-bind actions the value is read from the movie
                            // object of the edited element when that element and its object exist;
                            // otherwise the action's own object is used.
                            if (action.Type == EnumActionType.EAT_Bind)
                            {
                                KActionBind Action = action as KActionBind;
                                KElement element = PlotDataManager.Instance.PlotData.GetElement(Action.EditElementID);
                                if (element != null && element.MovieObject != null)
                                {
                                    targetObjectId = element.MovieObject.ID;
                                }
                            }
                            else if (action.Type == EnumActionType.EAT_CameraBind)
                            {
                                KActionCameraBind Action = action as KActionCameraBind;
                                KElement element = PlotDataManager.Instance.PlotData.GetElement(Action.EditElementID);
                                if (element != null && element.MovieObject != null)
                                {
                                    targetObjectId = element.MovieObject.ID;
                                }
                            }
                            KTRSValue tempTrans = (KTRSValue)CommandHelper.GetObjectProperty(targetObjectId,
                                EnumPropertyType.EPT_Object_LocalTrans, uTimeShaftFrame);
                            float[] m_ObjectTrans = new float[] { tempTrans.TranX, tempTrans.TranY, tempTrans.TranZ  };
                            // Example: a leaf with Index 1 reads TranY.
                            nLogicalY = m_ObjectTrans[frameTimeLine.Index];
                    }
                    break; 
                case EnumPropertyType.EPT_Action_Track_RotationTimeLine:
                    {
                            KAction action = PlotDataManager.Instance.PlotData.GetAction(m_EditData.ActionId);
                            uint targetObjectId = action.ObjectID;
                            if (action.Type == EnumActionType.EAT_Bind)
                            {
                                KActionBind Action = action as KActionBind;
                                KElement element = PlotDataManager.Instance.PlotData.GetElement(Action.EditElementID);
                                if (element != null && element.MovieObject != null)
                                {
                                    targetObjectId = element.MovieObject.ID;
                                }
                            }
                            else if (action.Type == EnumActionType.EAT_CameraBind)
                            {
                                KActionCameraBind Action = action as KActionCameraBind;
                                KElement element = PlotDataManager.Instance.PlotData.GetElement(Action.EditElementID);
                                if (element != null && element.MovieObject != null)
                                {
                                    targetObjectId = element.MovieObject.ID;
                                }
                            }
                            // The rotation case reads the same local-transform property as the
                            // translation and scaling cases and takes its rotation parts.
                            KTRSValue tempRot = (KTRSValue)CommandHelper.GetObjectProperty(targetObjectId,
                                EnumPropertyType.EPT_Object_LocalTrans, uTimeShaftFrame);
                            float[] m_ObjectRotation = new float[] { tempRot.RotationX, tempRot.RotationY, tempRot.RotationZ  };

                            // Converts each angle from radians to degrees: π/2 becomes 90.
                            for (int nIndex = 0; nIndex < m_ObjectRotation.Length; nIndex++)
                            {
                                m_ObjectRotation[nIndex] = (float)(m_ObjectRotation[nIndex] / System.Math.PI * 180);
                            }
                            nLogicalY = m_ObjectRotation[frameTimeLine.Index];
                    }
                    break;
                case EnumPropertyType.EPT_Action_Track_ScalingTimeLine:
                    {
                            KAction action = PlotDataManager.Instance.PlotData.GetAction(m_EditData.ActionId);
                            uint targetObjectId = action.ObjectID;
                            if (action.Type == EnumActionType.EAT_Bind)
                            {
                                KActionBind Action = action as KActionBind;
                                KElement element = PlotDataManager.Instance.PlotData.GetElement(Action.EditElementID);
                                if (element != null && element.MovieObject != null)
                                {
                                    targetObjectId = element.MovieObject.ID;
                                }
                            }
                            else if (action.Type == EnumActionType.EAT_CameraBind)
                            {
                                KActionCameraBind Action = action as KActionCameraBind;
                                KElement element = PlotDataManager.Instance.PlotData.GetElement(Action.EditElementID);
                                if (element != null && element.MovieObject != null)
                                {
                                    targetObjectId = element.MovieObject.ID;
                                }
                            }
                            KTRSValue tempScal = (KTRSValue)CommandHelper.GetObjectProperty(targetObjectId,
                                EnumPropertyType.EPT_Object_LocalTrans, uTimeShaftFrame);
                            float[] m_ObjectScaling = new float[] { tempScal.ScaleX, tempScal.ScaleY, tempScal.ScaleZ  };
                            nLogicalY = m_ObjectScaling[frameTimeLine.Index];
                    }
                    break;
                // Camera values come from one editor float array that EditorData unpacks into
                // named fields; here Index picks X, Y or Z of the camera position.
                case EnumPropertyType.EPT_Action_CameraTrack_PosTimeline:
                    {
                        float[] tempPos = (float[])CommandHelper.GetEditorProperty(
                                      EnumPropertyType.EPT_Editor_CameraPosLookAtRoll);
                        EditorData data=new EditorData();
                        data.CameraPosAnLookAtRoll = tempPos;
                        float[] m_CameraPos = new float[] { data.m_CameraPosX, data.m_CameraPosY, data.m_CameraPosZ };
                                nLogicalY = m_CameraPos[frameTimeLine.Index];

                    }
                    break;
                case EnumPropertyType.EPT_Action_CameraTrack_LookatPosTimeLine:
                    {
                                // The same editor array, with Index picking a component of the
                                // look-at point.
                                float[] tempPos = (float[])CommandHelper.GetEditorProperty(
                                      EnumPropertyType.EPT_Editor_CameraPosLookAtRoll);
                                 EditorData data=new EditorData();
                                 data.CameraPosAnLookAtRoll = tempPos;
                                        float[] m_CameraPos = new float[] { data.m_CameraLookAtX,
                                            data.m_CameraLookAtY,data.m_CameraLookAtZ };
                                        nLogicalY = m_CameraPos[frameTimeLine.Index];
                    }
                    break;
                case EnumPropertyType.EPT_Action_CameraPerspective_NearTimeLine:
                    {
                        
                            // Near and far are single editor values and don't depend on the
                            // requested frame.
                            nLogicalY = (float)CommandHelper.GetEditorProperty(
                                EnumPropertyType.EPT_Editor_CameraNear);
                    }
                    break;
                case EnumPropertyType.EPT_Action_CameraPerspective_FarTimeLine:
                    {

                            nLogicalY = (float)CommandHelper.GetEditorProperty(
                                EnumPropertyType.EPT_Editor_CameraFar);
                    }
                    break;
                case EnumPropertyType.EPT_Action_CameraPerspective_RollTimeLine:
                    {
                        float[] tempPos = (float[])CommandHelper.GetEditorProperty(
                                      EnumPropertyType.EPT_Editor_CameraPosLookAtRoll);
                        EditorData data=new EditorData();
                        data.CameraPosAnLookAtRoll = tempPos;
                        // Roll is converted from radians to degrees: a roll of π gives 180.
                        nLogicalY = (float)((data.m_CameraRoll / (System.Math.PI)) * 180);
                    }
                    break;
                case EnumPropertyType.EPT_Action_CameraPerspective_FovTimeLine:
                    {
                        nLogicalY = (float)CommandHelper.GetEditorProperty(
                                    EnumPropertyType.EPT_Editor_CameraFov);
                        // The field of view is converted from radians to degrees after the cast:
                        // π/3 becomes 60.
                        nLogicalY = (float)(nLogicalY / (System.Math.PI) * 180);
                    }
                    break;
                case EnumPropertyType.EPT_Action_Weather_DensityTimeLine:
                    {
                        // Every weather parameter comes back from one call; each weather case
                        // keeps only the one its timeline edits and drops the rest.
                        float fDensity, fSpeed, fLength, fWidth, fAlpha, fWind, fBrightness;
                        int nEffectNumber;
                        CommandHelper.GetDynamicWeatherParameters
                                   (out fDensity, out fSpeed, out fLength,
                                    out fWidth, out fAlpha,
                                    out fWind, out fBrightness,
                                    out nEffectNumber);
                        nLogicalY = fDensity;
                    }
                    break;
                case EnumPropertyType.EPT_Action_Weather_SpeedTimeLine:
                    {
                        float fDensity, fSpeed, fLength, fWidth, fAlpha, fWind, fBrightness;
                        int nEffectNumber;
                        CommandHelper.GetDynamicWeatherParameters
                                   (out fDensity, out fSpeed, out fLength,
                                    out fWidth, out fAlpha,
                                    out fWind, out fBrightness,
                                    out nEffectNumber);
                        nLogicalY = fSpeed;
                    }
                    break;
                case EnumPropertyType.EPT_Action_Weather_LengthTimeLine:
                    {
                        float fDensity, fSpeed, fLength, fWidth, fAlpha, fWind, fBrightness;
                        int nEffectNumber;
                        CommandHelper.GetDynamicWeatherParameters
                                   (out fDensity, out fSpeed, out fLength,
                                    out fWidth, out fAlpha,
                                    out fWind, out fBrightness,
                                    out nEffectNumber);
                        nLogicalY = fLength;
                    }
                    break;
                case EnumPropertyType.EPT_Action_Weather_WidthTimeLine:
                    {
                        float fDensity, fSpeed, fLength, fWidth, fAlpha, fWind, fBrightness;
                        int nEffectNumber;
                        CommandHelper.GetDynamicWeatherParameters
                                   (out fDensity, out fSpeed, out fLength,
                                    out fWidth, out fAlpha,
                                    out fWind, out fBrightness,
                                    out nEffectNumber);
                        nLogicalY = fWidth;
                    }
                    break;
                case EnumPropertyType.EPT_Action_Weather_AlphaTimeLine:
                    {
                        float fDensity, fSpeed, fLength, fWidth, fAlpha, fWind, fBrightness;
                        int nEffectNumber;
                        CommandHelper.GetDynamicWeatherParameters
                                   (out fDensity, out fSpeed, out fLength,
                                    out fWidth, out fAlpha,
                                    out fWind, out fBrightness,
                                    out nEffectNumber);
                        nLogicalY = fAlpha;
                    }
                    break;
                case EnumPropertyType.EPT_Action_Weather_WindTimeLine:
                    {
                        float fDensity, fSpeed, fLength, fWidth, fAlpha, fWind, fBrightness;
                        int nEffectNumber;
                        CommandHelper.GetDynamicWeatherParameters
                                   (out fDensity, out fSpeed, out fLength,
                                    out fWidth, out fAlpha,
                                    out fWind, out fBrightness,
                                    out nEffectNumber);
                        nLogicalY = fWind;
                    }
                    break;
                case EnumPropertyType.EPT_ACtion_Weather_BrightNessTimeLine:
                    {
                        float fDensity, fSpeed, fLength, fWidth, fAlpha, fWind, fBrightness;
                        int nEffectNumber;
                        CommandHelper.GetDynamicWeatherParameters
                                   (out fDensity, out fSpeed, out fLength,
                                    out fWidth, out fAlpha,
                                    out fWind, out fBrightness,
                                    out nEffectNumber);
                        nLogicalY = fBrightness;
                    }
                    break;
                case EnumPropertyType.EPT_Action_SeasonTime_RelativeYearTime:
                    {

                        float RelativeYearTime = 0;


                        // The season position is read from the environment manager and doesn't
                        // depend on the requested frame.
                        KEnvironmentManager.Instance.GetEnvSeasonRelativeYearTime(out RelativeYearTime);

                        nLogicalY = RelativeYearTime;

                    }
                    break;

                case EnumPropertyType.EPT_Action_PointLight_RadiusTimeLine:
                    {
                        // For environment directional-light actions the value comes from that
                        // light's parameter set by actor index; for any other action it is read
                        // from the action's object at frame 0.
                        KAction action = PlotDataManager.Instance.PlotData.GetAction(m_EditData.ActionId);

                        if (action is KActionEnvDirectionalLight)
                        {

                                    // The actor index is read from the action's own property
                                    // table.
                                    int EnvDirectionLightIndex = (int)action[EnumPropertyType.EPT_Action_EnvDirectionalLight_ActorIndex];
                            System.Drawing.Color pLighting;                       
		                    float pLightLength;
		                    float pAxialAttenuationStart;
		                    float pRadialAttenuationStart;
		                    float pCutoff;
		                    float pPower;

                            KEnvironmentManager.Instance.GetEnvDirectionalLightParameters(
                                EnvDirectionLightIndex,
                                out pLighting, out pLightLength,
                                out pAxialAttenuationStart, out pRadialAttenuationStart, out pCutoff, out pPower);

                            nLogicalY = pLightLength;

                        }
                        else
                        {
                            // Frame 0 is passed, so the value doesn't follow the frame being
                            // keyed.
                            float fLightRadius = (float)CommandHelper.GetObjectProperty(action.ObjectID,
                                                EnumPropertyType.EPT_PointLight_Radius, 0);
                            nLogicalY = fLightRadius;
                        }

                    }
                    break;
                case EnumPropertyType.EPT_Action_PointLight_ColorTimeLine:
                    {
                        KAction action = PlotDataManager.Instance.PlotData.GetAction(m_EditData.ActionId);

                        if (action is KActionEnvDirectionalLight)
                        {

                            int EnvDirectionLightIndex = (int)action[EnumPropertyType.EPT_Action_EnvDirectionalLight_ActorIndex];

                            System.Drawing.Color pLightingColor;
                            float pLightLength;
                            float pAxialAttenuationStart;
                            float pRadialAttenuationStart;
                            float pCutoff;
                            float pPower;

                            KEnvironmentManager.Instance.GetEnvDirectionalLightParameters(
                                EnvDirectionLightIndex,
                                out pLightingColor, out pLightLength,
                                out pAxialAttenuationStart, out pRadialAttenuationStart, out pCutoff, out pPower);


                            // Colours are converted to per-channel values and scaled by 255; Index
                            // 0 to 3 picks red, green, blue or alpha, so a channel of 0.5 reads as
                            // 127.5.
                            D3DCOLORVALUE tempDiffuse = Helper.ColorToD3DColorValue(pLightingColor);
                            float[] m_LightColor = new float[] {  tempDiffuse.r * 255, tempDiffuse.g * 255, tempDiffuse.b * 255,
                                                                   tempDiffuse.a * 255};
                            nLogicalY = m_LightColor[frameTimeLine.Index];
                        }
                        else
                        {
                            System.Drawing.Color diffuseclor = (System.Drawing.Color)CommandHelper.GetObjectProperty(action.ObjectID,
                            EnumPropertyType.EPT_PointLight_Color, 0);

                            D3DCOLORVALUE tempDiffuse = Helper.ColorToD3DColorValue(diffuseclor);
                            float[] m_LightColor = new float[] {  tempDiffuse.r * 255, tempDiffuse.g * 255, tempDiffuse.b * 255,
                                                                   tempDiffuse.a * 255};
                            nLogicalY = m_LightColor[frameTimeLine.Index];

                        }
                    }
                    break;
                case EnumPropertyType.EPT_Action_Light_IntensityTimeLine:
                    {
                        // Same split as the radius and colour cases: an environment directional
                        // light reads from its parameter set, any other action from its object at
                        // frame 0.
                        KAction action = PlotDataManager.Instance.PlotData.GetAction(m_EditData.ActionId);

                        if (action is KActionEnvDirectionalLight)
                        {

                            int EnvDirectionLightIndex = (int)action[EnumPropertyType.EPT_Action_EnvDirectionalLight_ActorIndex];

                            System.Drawing.Color pLighting;                       
		                    float pLightLength;
		                    float pAxialAttenuationStart;
		                    float pRadialAttenuationStart;
		                    float pCutoff;
		                    float pPower;

                            KEnvironmentManager.Instance.GetEnvDirectionalLightParameters(
                                EnvDirectionLightIndex,
                                out pLighting, out pLightLength,
                                out pAxialAttenuationStart, out pRadialAttenuationStart, out pCutoff, out pPower);

                            nLogicalY = pAxialAttenuationStart;

                        }
                        else
                        {
                            float Light_Intensity = (float)CommandHelper.GetObjectProperty(action.ObjectID,
                                                EnumPropertyType.EPT_Light_Intensity, 0);
                            nLogicalY = Light_Intensity;
                        }
                    }
                    break;
                case EnumPropertyType.EPT_Action_Light_LengthTimeLine:
                    {
                        KAction action = PlotDataManager.Instance.PlotData.GetAction(m_EditData.ActionId);

                        if (action is KActionEnvDirectionalLight)
                        {

                            int EnvDirectionLightIndex = (int)action[EnumPropertyType.EPT_Action_EnvDirectionalLight_ActorIndex];

                            System.Drawing.Color pLighting;                       
		                    float pLightLength;
		                    float pAxialAttenuationStart;
		                    float pRadialAttenuationStart;
		                    float pCutoff;
		                    float pPower;

                            KEnvironmentManager.Instance.GetEnvDirectionalLightParameters(
                                EnvDirectionLightIndex,
                                out pLighting, out pLightLength,
                                out pAxialAttenuationStart, out pRadialAttenuationStart, out pCutoff, out pPower);

                            nLogicalY = pRadialAttenuationStart;

                        }
                        else
                        {
                            float Light_Strength = (float)CommandHelper.GetObjectProperty(action.ObjectID,
                                                EnumPropertyType.EPT_Light_Length, 0);
                            nLogicalY = Light_Strength;
                        }
                    }
                    break;
                case EnumPropertyType.EPT_Action_Light_RadialAttenuationStartTimeLine:
                    {
                        KAction action = PlotDataManager.Instance.PlotData.GetAction(m_EditData.ActionId);

                        if (action is KActionEnvDirectionalLight)
                        {

                            int EnvDirectionLightIndex = (int)action[EnumPropertyType.EPT_Action_EnvDirectionalLight_ActorIndex];

                            System.Drawing.Color pLighting;                       
		                    float pLightLength;
		                    float pAxialAttenuationStart;
		                    float pRadialAttenuationStart;
		                    float pCutoff;
		                    float pPower;

                            KEnvironmentManager.Instance.GetEnvDirectionalLightParameters(
                                EnvDirectionLightIndex,
                                out pLighting, out pLightLength,
                                out pAxialAttenuationStart, out pRadialAttenuationStart, out pCutoff, out pPower);

                            nLogicalY = pCutoff;

                        }
                        else
                        {
                            float Light_AttenuationStart = (float)CommandHelper.GetObjectProperty(action.ObjectID,
                                                EnumPropertyType.EPT_Light_RadialAttenuationStart, 0);
                            nLogicalY = Light_AttenuationStart;
                        }
                    }
                    break;
                case EnumPropertyType.EPT_Action_Light_AxialAttenuationStartTimeLine:
                    {
                        KAction action = PlotDataManager.Instance.PlotData.GetAction(m_EditData.ActionId);

                        if (action is KActionEnvDirectionalLight)
                        {

                            int EnvDirectionLightIndex = (int)action[EnumPropertyType.EPT_Action_EnvDirectionalLight_ActorIndex];

                            System.Drawing.Color pLighting;                       
		                    float pLightLength;
		                    float pAxialAttenuationStart;
		                    float pRadialAttenuationStart;
		                    float pCutoff;
		                    float pPower;

                            KEnvironmentManager.Instance.GetEnvDirectionalLightParameters(
                                EnvDirectionLightIndex,
                                out pLighting, out pLightLength,
                                out pAxialAttenuationStart, out pRadialAttenuationStart, out pCutoff, out pPower);

                            nLogicalY = pPower;

                        }
                        else
                        {
                            float Light_AttenuationStart = (float)CommandHelper.GetObjectProperty(action.ObjectID,
                                                EnumPropertyType.EPT_Light_AxialAttenuationStart, 0);
                            nLogicalY = Light_AttenuationStart;
                        }
                    }
                    break;
                case EnumPropertyType.EPT_Action_Light_CulloffTimeLine:
                    {
                        // Cutoff and strength have no environment-light branch and read from the
                        // action's object at frame 0 for every action type.
                        KAction action = PlotDataManager.Instance.PlotData.GetAction(m_EditData.ActionId);

                        float Light_Culloff = (float)CommandHelper.GetObjectProperty(action.ObjectID,
                                            EnumPropertyType.EPT_Light_Culloff, 0);
                        nLogicalY = Light_Culloff;
                    }
                    break;
                case EnumPropertyType.EPT_Action_Light_StrengthTimeLine:
                    {
                        KAction action = PlotDataManager.Instance.PlotData.GetAction(m_EditData.ActionId);

                        float Light_Strength = (float)CommandHelper.GetObjectProperty(action.ObjectID,
                                            EnumPropertyType.EPT_Light_Strength, 0);
                        nLogicalY = Light_Strength;
                    }
                    break;

                case EnumPropertyType.EPT_Action_PostRender_DofDis:
                    {
                        // Post-render values are read from the current render settings by
                        // parameter type; only fValue is used.
                        KPostRenderParam fValue = CommandHelper.GetPostRenderParam(EnumPostRenderParamType.DOF_Dis);
                        nLogicalY = fValue.fValue;
                    }
                    break;
                case EnumPropertyType.EPT_Action_PostRender_DofNear:
                    {
                        KPostRenderParam fValue = CommandHelper.GetPostRenderParam(EnumPostRenderParamType.DOF_Near);
                        nLogicalY = fValue.fValue;
                    }
                    break;
                case EnumPropertyType.EPT_Action_PostRender_DofFar:
                    {
                        KPostRenderParam fValue = CommandHelper.GetPostRenderParam(EnumPostRenderParamType.DOF_Far);
                        nLogicalY = fValue.fValue;
                    }
                    break;
                case EnumPropertyType.EPT_Action_PostRender_RCEffect_F32:
                    {
                        // The RC effect cases need a KActionRCEffect; any other action type, or a
                        // failed property read, leaves the value at 0.
                        KAction action = PlotDataManager.Instance.PlotData.GetAction(m_EditData.ActionId);
                        KActionRCEffect RCEffect = action as KActionRCEffect;
                        if (RCEffect == null)
                            break;

                        float value = 0.0f;

                        int RCEffectIndex = (int)RCEffect[EnumPropertyType.EPT_Action_PostRender_RCEffect_Index];
                        if (!(GARLATIXAttributeOperator.Instance.GetRCEffectProperty_F32(RCEffectIndex, ref value)))
                        {
                            break;
                        }
                        nLogicalY = value;
                    }
                    break;
                case EnumPropertyType.EPT_Action_PostRender_RCEffect_VECTOR2:
                    {
                        KAction action = PlotDataManager.Instance.PlotData.GetAction(m_EditData.ActionId);
                        KActionRCEffect RCEffect = action as KActionRCEffect;
                        if (RCEffect == null)
                            break;

                        // The vector is filled in place through ref arguments, and Index then
                        // picks the component.
                        float[] value = new float[2] { 0.0f, 0.0f };
                        int RCEffectIndex = (int)RCEffect[EnumPropertyType.EPT_Action_PostRender_RCEffect_Index];
                        if (!(GARLATIXAttributeOperator.Instance.
                            GetRCEffectProperty_Vector2(RCEffectIndex, ref value[0], ref value[1])))
                        {
                            break;
                        }
                        nLogicalY = value[frameTimeLine.Index];
                    }
                    break;
                case EnumPropertyType.EPT_Action_PostRender_RCEffect_VECTOR3:
                    {
                        KAction action = PlotDataManager.Instance.PlotData.GetAction(m_EditData.ActionId);
                        KActionRCEffect RCEffect = action as KActionRCEffect;
                        if (RCEffect == null)
                            break;
                        float[] value = new float[3] { 0.0f, 0.0f, 0.0f };
                        int RCEffectIndex = (int)RCEffect[EnumPropertyType.EPT_Action_PostRender_RCEffect_Index];
                        if (!(GARLATIXAttributeOperator.Instance.
                         GetRCEffectProperty_Vector3(RCEffectIndex, ref value[0], ref value[1], ref value[2])))
                        {
                            break;
                        }
                        nLogicalY = value[frameTimeLine.Index];
                    }
                    break;
                case EnumPropertyType.EPT_Action_PostRender_RCEffect_VECTOR4:
                    {
                        KAction action = PlotDataManager.Instance.PlotData.GetAction(m_EditData.ActionId);
                        KActionRCEffect RCEffect = action as KActionRCEffect;
                        if (RCEffect == null)
                            break;
                        float[] value = new float[4] { 0.0f, 0.0f, 0.0f, 0.0f };
                        int RCEffectIndex = (int)RCEffect[EnumPropertyType.EPT_Action_PostRender_RCEffect_Index];
                        if (!(GARLATIXAttributeOperator.Instance.
                        GetRCEffectProperty_Vector4(RCEffectIndex, ref value[0], ref value[1], ref value[2], ref value[3])))
                        {
                            break;
                        }
                        nLogicalY = value[frameTimeLine.Index];

                    }
                    break;
                case EnumPropertyType.EPT_Action_PostRender_Bloom_Gate:
                    {
                        KPostRenderParam fValue = CommandHelper.GetPostRenderParam(EnumPostRenderParamType.Bloom_Gate);
                        nLogicalY = fValue.fValue;
                    }
                    break;
                case EnumPropertyType.EPT_Action_PostRender_Bloom_Exposure1:
                    {
                        KPostRenderParam fValue = CommandHelper.GetPostRenderParam(EnumPostRenderParamType.Bloom_Exposure1);
                        nLogicalY = fValue.fValue;
                    }
                    break;
                case EnumPropertyType.EPT_Action_PostRender_Bloom_Exposure2:
                    {
                        KPostRenderParam fValue = CommandHelper.GetPostRenderParam(EnumPostRenderParamType.Bloom_Exposure2);
                        nLogicalY = fValue.fValue;
                    }
                    break;
                case EnumPropertyType.EPT_Action_PostRender_Bloom_GaussCoefficient:
                    {
                        KPostRenderParam fValue = CommandHelper.GetPostRenderParam(EnumPostRenderParamType.Bloom_GaussCoefficient);
                        nLogicalY = fValue.fValue;
                    }
                    break;
                case EnumPropertyType.EPT_Action_PostRender_GodRay_Density:
                    {
                        KPostRenderParam fValue = CommandHelper.GetPostRenderParam(EnumPostRenderParamType.GodRay_Density);
                        nLogicalY = fValue.fValue;
                    }
                    break;
                case EnumPropertyType.EPT_Action_PostRender_GodRay_Weight:
                    {
                        KPostRenderParam fValue = CommandHelper.GetPostRenderParam(EnumPostRenderParamType.GodRay_Weight);
                        nLogicalY = fValue.fValue;
                    }
                    break;
                case EnumPropertyType.EPT_Action_PostRender_GodRay_Decay:
                    {
                        KPostRenderParam fValue = CommandHelper.GetPostRenderParam(EnumPostRenderParamType.GodRay_Decay);
                        nLogicalY = fValue.fValue;
                    }
                    break;
                case EnumPropertyType.EPT_Action_PostRender_GodRay_Exposure:
                    {
                        KPostRenderParam fValue = CommandHelper.GetPostRenderParam(EnumPostRenderParamType.GodRay_Exposure);
                        nLogicalY = fValue.fValue;
                    }
                    break;
                case EnumPropertyType.EPT_Action_PostRender_GodRay_Angle:
                    {
                        KPostRenderParam fValue = CommandHelper.GetPostRenderParam(EnumPostRenderParamType.GodRay_Angle);
                        nLogicalY = fValue.fValue;
                    }
                    break;
                case EnumPropertyType.EPT_Action_PostRender_HDR_BrightGate:
                    {
                        KPostRenderParam fValue = CommandHelper.GetPostRenderParam(EnumPostRenderParamType.HDR_BrightGate);
                        nLogicalY = fValue.fValue;
                    }
                    break;
                case EnumPropertyType.EPT_Action_PostRender_HDR_Rectify:
                    {
                        KPostRenderParam fValue = CommandHelper.GetPostRenderParam(EnumPostRenderParamType.HDR_Rectify);
                        nLogicalY = fValue.fValue;
                    }
                    break;
                case EnumPropertyType.EPT_Action_PostRender_HDR_GrayLevel:
                    {
                        KPostRenderParam fValue = CommandHelper.GetPostRenderParam(EnumPostRenderParamType.HDR_GrayLevel);
                        nLogicalY = fValue.fValue;
                    }
                    break;
                case EnumPropertyType.EPT_Action_PostRender_HDR_BloomScale:
                    {
                        KPostRenderParam fValue = CommandHelper.GetPostRenderParam(EnumPostRenderParamType.HDR_BloomScale);
                        nLogicalY = fValue.fValue;
                    }
                    break;
                case EnumPropertyType.EPT_Action_PostRender_HDR_StarScale:
                    {
                        KPostRenderParam fValue = CommandHelper.GetPostRenderParam(EnumPostRenderParamType.HDR_StarScale);
                        nLogicalY = fValue.fValue;
                    }
                    break;
                case EnumPropertyType.EPT_Action_PostRender_HDR_HDRScale:
                    {
                        KPostRenderParam fValue = CommandHelper.GetPostRenderParam(EnumPostRenderParamType.HDR_Scale);
                        nLogicalY = fValue.fValue;
                    }
                    break;
                case EnumPropertyType.EPT_Action_SubTitles_XTimeLine:
                    {
                        // Subtitle values are read from the action's own properties at frame 0,
                        // not from an object.
                        KAction action = PlotDataManager.Instance.PlotData.GetAction(m_EditData.ActionId);
                        float X = (float)CommandHelper.GetActionProperty(action.ID, EnumPropertyType.EPT_Action_SubTitles_X, 0);

                        nLogicalY = X;
                    }
                    break;
                case EnumPropertyType.EPT_Action_SubTitles_YTimeLine:
                    {
                        KAction action = PlotDataManager.Instance.PlotData.GetAction(m_EditData.ActionId);
                        float Y = (float)CommandHelper.GetActionProperty(action.ID, EnumPropertyType.EPT_Action_SubTitles_Y, 0);

                        nLogicalY = Y;
                    }
                    break;
                case EnumPropertyType.EPT_Action_SubTitles_WidthTimeLine:
                    {
                        KAction action = PlotDataManager.Instance.PlotData.GetAction(m_EditData.ActionId);
                        float Width = (float)CommandHelper.GetActionProperty(action.ID, EnumPropertyType.EPT_Action_SubTitles_Width, 0);
                        nLogicalY = Width;
                    }
                    break;
                case EnumPropertyType.EPT_Action_SubTitles_HeightTimeLine:
                    {
                        KAction action = PlotDataManager.Instance.PlotData.GetAction(m_EditData.ActionId);
                        float Height = (float)CommandHelper.GetActionProperty(action.ID, EnumPropertyType.EPT_Action_SubTitles_Height, 0);

                        nLogicalY = Height;
                    }
                    break;
                case EnumPropertyType.EPT_Action_SubTitles_AlphaTimeLine:
                    {
                        KAction action = PlotDataManager.Instance.PlotData.GetAction(m_EditData.ActionId);
                        float Alpha = (float)CommandHelper.GetActionProperty(action.ID, EnumPropertyType.EPT_Action_SubTitles_Alpha, 0);
                        nLogicalY = Alpha;
                    }
                    break;
                case EnumPropertyType.EPT_Action_SubTitles_RotationTimeLine:
                    {
                        KAction action = PlotDataManager.Instance.PlotData.GetAction(m_EditData.ActionId);
                        float Rotation = (float)CommandHelper.GetActionProperty(action.ID,
                            EnumPropertyType.EPT_Action_SubTitles_Rotation, 0);

                        nLogicalY = Rotation;
                    }
                    break;

                case EnumPropertyType.EPT_Action_TrackBlur_SampleDistTimeLine:
                    {
                        // Track blur values come from the same render-settings lookup as the other
                        // post-render cases.
                        KPostRenderParam fValue = CommandHelper.GetPostRenderParam(EnumPostRenderParamType.TrackBlur_SampleDist);
                        nLogicalY = fValue.fValue;
                    }
                    break;
                case EnumPropertyType.EPT_Action_TrackBlur_SampleStrengthTimeLine:
                    {
                        KPostRenderParam fValue = CommandHelper.GetPostRenderParam(EnumPostRenderParamType.TrackBlur_SampleStrength);
                        nLogicalY = fValue.fValue;

                    }
                    break;
                case EnumPropertyType.EPT_Action_ScreenSFX_XTimeLine:
                    {
                        // Screen effect values are read from the action's own properties at frame
                        // 0, like the subtitle cases.
                        KAction action = PlotDataManager.Instance.PlotData.GetAction(m_EditData.ActionId);
                        float X = (float)CommandHelper.GetActionProperty(action.ID, EnumPropertyType.EPT_Action_ScreenSFX_X, 0);
                        nLogicalY = X;
                    }
                    break;
                case EnumPropertyType.EPT_Action_ScreenSFX_YTimeLine:
                    {

                        KAction action = PlotDataManager.Instance.PlotData.GetAction(m_EditData.ActionId);
                        float Y = (float)CommandHelper.GetActionProperty(action.ID, EnumPropertyType.EPT_Action_ScreenSFX_Y, 0);
                        nLogicalY = Y;

                    }
                    break;
                case EnumPropertyType.EPT_Action_ScreenSFX_SCALE_XTimeLine:
                    {
                        KAction action = PlotDataManager.Instance.PlotData.GetAction(m_EditData.ActionId);
                        float Width = (float)CommandHelper.GetActionProperty(action.ID, EnumPropertyType.EPT_Action_ScreenSFX_SCALE_X, 0);
                        nLogicalY = Width;
                    }
                    break;
                case EnumPropertyType.EPT_Action_ScreenSFX_SCALE_YTimeLine:
                    {
                        KAction action = PlotDataManager.Instance.PlotData.GetAction(m_EditData.ActionId);
                        float Height = (float)CommandHelper.GetActionProperty(action.ID, EnumPropertyType.EPT_Action_ScreenSFX_SCALE_Y, 0);

                        nLogicalY = Height;
                    }
                    break;
                case EnumPropertyType.EPT_Action_ScreenSFX_SCALE_ZTimeLine:
                    {
                        KAction action = PlotDataManager.Instance.PlotData.GetAction(m_EditData.ActionId);
                        float alpha = (float)CommandHelper.GetActionProperty(action.ID, EnumPropertyType.EPT_Action_ScreenSFX_SCALE_Z, 0);
                        nLogicalY = alpha;
                    }
                    break;
                case EnumPropertyType.EPT_Action_ScreenSFX_PLAY_SPEEDTimeLine:
                    {
                        KAction action = PlotDataManager.Instance.PlotData.GetAction(m_EditData.ActionId);
                        float Rotation = (float)CommandHelper.GetActionProperty(action.ID,
                            EnumPropertyType.EPT_Action_ScreenSFX_PLAY_SPEED, 0);

                        nLogicalY = Rotation;
                    }
                    break;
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
                        // Every face-lift timeline shares one float array from the actor. The
                        // array position is the property's distance from
                        // EPT_Action_FaceLift_YanjingKaiheTimeLine in the enum numbering, so these
                        // members must stay in that order in EnumPropertyType and match the array
                        // layout. Example: a member numbered two after the first reads
                        // fFaceParams[2].
                        KAction action = PlotDataManager.Instance.PlotData.GetAction(m_EditData.ActionId);


                        float[] fFaceParams;

                        fFaceParams = (float[])CommandHelper.GetObjectProperty(action.ObjectID, EnumPropertyType.EPT_Object_Actor_FaceParams, 0);
                        int nIndex = (int)eType - (int)EnumPropertyType.EPT_Action_FaceLift_YanjingKaiheTimeLine;
                        nLogicalY = fFaceParams[nIndex];

                    }
                    break;
                case EnumPropertyType.EPT_Action_Material_TimeLine:
                    {
                        //In timeline ,Line  must inherit from KTimeLineMaterial
                        KTimeLineMaterial timeLineObject = baseTimeline as KTimeLineMaterial;
                        // The material's id is passed as the subset id to GetMaterialValue, which
                        // reads the parameter named after the leaf's parent timeline.
                        uint uMtlInsId = timeLineObject.Material.ID;
                        nLogicalY = GetMaterialValue(uMtlInsId, frameTimeLine);
                    }
                    break;
                case EnumPropertyType.EPT_Action_EnvGlobalLight_DirectionTimeLine:
                    {
                        float x = 0;
                        float y = 0;
                        float z = 0;

                        // The sun direction comes back through ref arguments and is picked by
                        // Index.
                        KEnvironmentManager.Instance.GetSunLightDirection(ref x, ref y, ref z);

                        float[] tempDir = new float[3] { x, y, z};
                        nLogicalY = tempDir[frameTimeLine.Index];
                    }
                    break;
                case EnumPropertyType.EPT_Action_EnvGlobalLight_DiffuseColorTimeLine:
                    {
                        System.Drawing.Color nDiffuseColor;

                        // Sun and environment-map values are global and aren't tied to the
                        // action's object.
                        nDiffuseColor = KEnvironmentManager.Instance.GetSunLightDiffuseColor();

                        D3DCOLORVALUE tempDiffuse = Helper.ColorToD3DColorValue(nDiffuseColor);
                        float[] m_DiffuseColor = new float[] {  tempDiffuse.r * 255, tempDiffuse.g * 255, tempDiffuse.b * 255,
                                                                   tempDiffuse.a * 255};
                        nLogicalY = m_DiffuseColor[frameTimeLine.Index];
                    }
                    break;
                case EnumPropertyType.EPT_Action_EnvGlobalLight_DiffuseIntensityTimeLine:
                    {
                        float nDiffuseIntensity;
                        nDiffuseIntensity = KEnvironmentManager.Instance.GetSunLightDiffuseIntensity();
                        nLogicalY = nDiffuseIntensity;
                    }
                    break;
                case EnumPropertyType.EPT_Action_EnvGlobalLight_EnvMapIntensityTimeLine:
                    {
                        float nEnvMapIntensity;
                        nEnvMapIntensity = KEnvironmentManager.Instance.GetEnvMapIntensity();
                        nLogicalY = nEnvMapIntensity;
                    }
                    break;
                case EnumPropertyType.EPT_Action_EnvGlobalLight_EnvMapSaturationTimeLine:
                    {
                        float nEnvMapSaturation;
                        nEnvMapSaturation = KEnvironmentManager.Instance.GetEnvMapSaturation();
                        nLogicalY = nEnvMapSaturation;
                    }
                    break;
                case EnumPropertyType.EPT_Action_EnvActorEnvLight_EnvMapIntensityTimeLine:
                    {
                        // Environment actor light values are read by property type for the actor
                        // index stored on the action; intensity and saturation results are cast to
                        // float, colour results to Color.
                        KAction action = PlotDataManager.Instance.PlotData.GetAction(m_EditData.ActionId);

                                int EnvDirectionLightIndex = (int)action[EnumPropertyType.EPT_Action_EnvActorEnvLight_ActorIndex];


                                nLogicalY = (float)KEnvironmentManager.Instance.
                                            GetEnvActorEnvLightParametersByType(EnumPropertyType.EPT_Action_EnvActorEnvLight_EnvMapIntensityTimeLine, EnvDirectionLightIndex);


                    }
                    break;
                case EnumPropertyType.EPT_Action_EnvActorEnvLight_EnvMapSaturationTimeLine:
                    {
                        KAction action = PlotDataManager.Instance.PlotData.GetAction(m_EditData.ActionId);

                        int EnvDirectionLightIndex = (int)action[EnumPropertyType.EPT_Action_EnvActorEnvLight_ActorIndex];


                        nLogicalY = (float)KEnvironmentManager.Instance.
                                    GetEnvActorEnvLightParametersByType(EnumPropertyType.EPT_Action_EnvActorEnvLight_EnvMapSaturationTimeLine, EnvDirectionLightIndex);


                    }
                    break;
                case EnumPropertyType.EPT_Action_EnvActorEnvLight_AmbientLightColorTimeLine:
                    {
                        KAction action = PlotDataManager.Instance.PlotData.GetAction(m_EditData.ActionId);

                        int EnvDirectionLightIndex = (int)action[EnumPropertyType.EPT_Action_EnvActorEnvLight_ActorIndex];

                        System.Drawing.Color nAmbientColor;

                        nAmbientColor = (System.Drawing.Color)(KEnvironmentManager.Instance.
                                GetEnvActorEnvLightParametersByType(EnumPropertyType.EPT_Action_EnvActorEnvLight_AmbientLightColorTimeLine, EnvDirectionLightIndex));

                        // Colour channels are scaled by 255 and picked by Index, as in the other
                        // colour cases.
                        D3DCOLORVALUE tempAmbient = Helper.ColorToD3DColorValue(nAmbientColor);
                        float[] m_AmbientColor = new float[] {   tempAmbient.r * 255, tempAmbient.g * 255, tempAmbient.b * 255,
                                                                   tempAmbient.a * 255};
                        nLogicalY = m_AmbientColor[frameTimeLine.Index];
                    }
                    break;
                case EnumPropertyType.EPT_Action_EnvActorEnvLight_AmbientLightIntensityTimeLine:
                    {
                        KAction action = PlotDataManager.Instance.PlotData.GetAction(m_EditData.ActionId);

                        int EnvDirectionLightIndex = (int)action[EnumPropertyType.EPT_Action_EnvActorEnvLight_ActorIndex];


                        nLogicalY = (float)KEnvironmentManager.Instance.
                                    GetEnvActorEnvLightParametersByType(EnumPropertyType.EPT_Action_EnvActorEnvLight_AmbientLightIntensityTimeLine, EnvDirectionLightIndex);

                    }
                    break;
                case EnumPropertyType.EPT_Action_EnvActorEnvLight_CommonLightColorTimeLine:
                    {
                        KAction action = PlotDataManager.Instance.PlotData.GetAction(m_EditData.ActionId);

                        int EnvDirectionLightIndex = (int)action[EnumPropertyType.EPT_Action_EnvActorEnvLight_ActorIndex];

                        System.Drawing.Color nCominColor;

                        nCominColor = (System.Drawing.Color)(KEnvironmentManager.Instance.
                                GetEnvActorEnvLightParametersByType(EnumPropertyType.EPT_Action_EnvActorEnvLight_CommonLightColorTimeLine, EnvDirectionLightIndex));

                        D3DCOLORVALUE tempCommon = Helper.ColorToD3DColorValue(nCominColor);
                        float[] m_CommonColor = new float[] {    tempCommon.r * 255, tempCommon.g * 255, tempCommon.b * 255,
                                                                   tempCommon.a * 255};
                        nLogicalY = m_CommonColor[frameTimeLine.Index];
                    }
                    break;
                case EnumPropertyType.EPT_Action_EnvActorEnvLight_CommonLightIntensityTimeLine:
                    {
                        KAction action = PlotDataManager.Instance.PlotData.GetAction(m_EditData.ActionId);

                        int EnvDirectionLightIndex = (int)action[EnumPropertyType.EPT_Action_EnvActorEnvLight_ActorIndex];


                        nLogicalY = (float)KEnvironmentManager.Instance.
                                    GetEnvActorEnvLightParametersByType(EnumPropertyType.EPT_Action_EnvActorEnvLight_CommonLightIntensityTimeLine, EnvDirectionLightIndex);

                    }
                    break;
                case EnumPropertyType.EPT_Action_EnvActorEnvLight_DiffuseColorTimeLine:
                    {
                        KAction action = PlotDataManager.Instance.PlotData.GetAction(m_EditData.ActionId);

                        int EnvDirectionLightIndex = (int)action[EnumPropertyType.EPT_Action_EnvActorEnvLight_ActorIndex];

                        System.Drawing.Color nDiffuseColor;

                        nDiffuseColor = (System.Drawing.Color)(KEnvironmentManager.Instance.
                                GetEnvActorEnvLightParametersByType(EnumPropertyType.EPT_Action_EnvActorEnvLight_DiffuseColorTimeLine, EnvDirectionLightIndex));

                        D3DCOLORVALUE tempDiffuse = Helper.ColorToD3DColorValue(nDiffuseColor);
                        float[] m_DiffuseColor = new float[] {  tempDiffuse.r * 255, tempDiffuse.g * 255, tempDiffuse.b * 255,
                                                                   tempDiffuse.a * 255};
                        nLogicalY = m_DiffuseColor[frameTimeLine.Index];
                    }
                    break;
                case EnumPropertyType.EPT_Action_EnvActorEnvLight_DiffuseIntensityTimeLine:
                    {
                        KAction action = PlotDataManager.Instance.PlotData.GetAction(m_EditData.ActionId);

                        int EnvDirectionLightIndex = (int)action[EnumPropertyType.EPT_Action_EnvActorEnvLight_ActorIndex];


                        nLogicalY = (float)KEnvironmentManager.Instance.
                                    GetEnvActorEnvLightParametersByType(EnumPropertyType.EPT_Action_EnvActorEnvLight_DiffuseIntensityTimeLine, EnvDirectionLightIndex);


                    }
                    break;
                case EnumPropertyType.EPT_Action_EnvActorEnvLight_SkyLightColorTimeLine:
                    {
                        KAction action = PlotDataManager.Instance.PlotData.GetAction(m_EditData.ActionId);

                        int EnvDirectionLightIndex = (int)action[EnumPropertyType.EPT_Action_EnvActorEnvLight_ActorIndex];

                        System.Drawing.Color nSkyLightColor;

                        nSkyLightColor = (System.Drawing.Color)(KEnvironmentManager.Instance.
                                GetEnvActorEnvLightParametersByType(EnumPropertyType.EPT_Action_EnvActorEnvLight_SkyLightColorTimeLine, EnvDirectionLightIndex));

                        D3DCOLORVALUE tempSkyLight = Helper.ColorToD3DColorValue(nSkyLightColor);
                        float[] m_SkyLightColor = new float[] {   tempSkyLight.r * 255, tempSkyLight.g * 255, tempSkyLight.b * 255,
                                                                   tempSkyLight.a * 255};
                        nLogicalY = m_SkyLightColor[frameTimeLine.Index];
                    }
                    break;
                case EnumPropertyType.EPT_Action_EnvActorEnvLight_SkyLightIntensityTimeLine:
                    {
                        KAction action = PlotDataManager.Instance.PlotData.GetAction(m_EditData.ActionId);

                        int EnvDirectionLightIndex = (int)action[EnumPropertyType.EPT_Action_EnvActorEnvLight_ActorIndex];


                        nLogicalY = (float)KEnvironmentManager.Instance.
                                    GetEnvActorEnvLightParametersByType(EnumPropertyType.EPT_Action_EnvActorEnvLight_SkyLightIntensityTimeLine, EnvDirectionLightIndex);

                    }
                    break;
                case EnumPropertyType.EPT_Action_EnvActorEnvLight_SpecularColorTimeLine:
                    {
                        KAction action = PlotDataManager.Instance.PlotData.GetAction(m_EditData.ActionId);

                        int EnvDirectionLightIndex = (int)action[EnumPropertyType.EPT_Action_EnvActorEnvLight_ActorIndex];

                        System.Drawing.Color nSpecularColor;

                        nSpecularColor = (System.Drawing.Color)(KEnvironmentManager.Instance.
                                GetEnvActorEnvLightParametersByType(EnumPropertyType.EPT_Action_EnvActorEnvLight_SpecularColorTimeLine, EnvDirectionLightIndex));

                        D3DCOLORVALUE tempSpecular = Helper.ColorToD3DColorValue(nSpecularColor);
                        float[] m_SpecularColor = new float[] {   tempSpecular.r * 255, tempSpecular.g * 255, tempSpecular.b * 255,
                                                                   tempSpecular.a * 255};
                        nLogicalY = m_SpecularColor[frameTimeLine.Index];
                    }
                    break;
                case EnumPropertyType.EPT_Action_EnvActorEnvLight_SpecularIntensityTimeLine:
                    {
                        KAction action = PlotDataManager.Instance.PlotData.GetAction(m_EditData.ActionId);

                        int EnvDirectionLightIndex = (int)action[EnumPropertyType.EPT_Action_EnvActorEnvLight_ActorIndex];


                        nLogicalY = (float)KEnvironmentManager.Instance.
                                    GetEnvActorEnvLightParametersByType(EnumPropertyType.EPT_Action_EnvActorEnvLight_SpecularIntensityTimeLine, EnvDirectionLightIndex);

                    }
                    break;
                case EnumPropertyType.EPT_Action_EnvWind_WindDirectionTimeLine:
                    {

                        float[] tempdir;


                        // Wind direction comes back as a float array indexed by component, wind
                        // intensity as a single float.
                        tempdir =(float[])KEnvironmentManager.Instance.GetEnvWindPropertyParametersByType(EnumPropertyType.EPT_Action_EnvWind_WindDirectionTimeLine);
                        nLogicalY = tempdir[frameTimeLine.Index];
                    }
                    break;
                case EnumPropertyType.EPT_Action_EnvWind_IntensityTimeLine:
                    {
                      

                        float tempIntensity;


                        tempIntensity =(float)KEnvironmentManager.Instance.GetEnvWindPropertyParametersByType(EnumPropertyType.EPT_Action_EnvWind_IntensityTimeLine);
                        nLogicalY = tempIntensity;
                    }
                    break;
                // These environment properties have no read here and break with 0, so a key forced
                // on them stores 0.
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
                
                default:
                    {
                        // Any other property takes the curve's own value at the control's
                        // time-shaft cursor frame, not at the requested frame; a NaN from the
                        // curve becomes 0.
                        nLogicalY = _Line.GetLogicalY(m_CurveDataControl.TimeShaftCursorFrame);
                        if (double.IsNaN(nLogicalY))
                            nLogicalY = 0.0d;
                    }
                    break;
            }

            return nLogicalY;
        }

        /// <summary>
        /// Walks up the tree until it reaches a parent whose LineTag has the target type, and
        /// returns null when the top is reached first. Each parent it passes must carry a LineTag.
        /// Example: from a Normal leaf under a Sub under a Base line, asking for Base skips the Sub
        /// and returns the Base line.
        /// </summary>
        Line GetParentLine(Line _Line, LineType TargetType)
        {
            if (_Line.Parent == null)
            {
                return null;
            }
            Line parent = _Line.Parent;

            LineTag parentTag = parent.Data as LineTag;
            if (parentTag.Type != TargetType)
                parent = GetParentLine(parent, TargetType);
            return parent;
        }
        //Mtl Revolve:  针对Mtl的操作，由于Mtl用K类来维护，而timeLine的ID是Mtl的ID
        //因此无法使用逻辑上线的统一操作
        float GetMaterialValue(uint uSubsetId, KFrameTimeLine frameTimeLine)
        {
            float nValue = 0f;

            // Only material actions are read; for any other action type the result stays 0.
            KAction action = PlotDataManager.Instance.PlotData.GetAction(m_EditData.ActionId);
            uint targetObjectId = action.ObjectID;
            if (action.Type == EnumActionType.EAT_Material)
            {
                KMaterial material = CommandHelper.GetMaterailParam(targetObjectId, uSubsetId);
                // The parameter is looked up by the name of the leaf's parent timeline, so that
                // name must match a parameter of the material.
                MTL_PARAM param = material[frameTimeLine.Parent.Name];
                EnumMtlInsParamType type = (EnumMtlInsParamType)param.ParamType;
                // Scalar parameters are used directly, vector parameters are indexed by the leaf's
                // Index, and colours are split into channels scaled by 255; any other parameter
                // type gives 0.
                switch (type)
                {
                    case EnumMtlInsParamType.MPT_Float:
                        nValue = (float)param.ParamValue;
                        break;
                    case EnumMtlInsParamType.MPT_Float2:
                    case EnumMtlInsParamType.MPT_Float3:
                    case EnumMtlInsParamType.MPT_Float4:
                        KVectorBase value = param.ParamValue as KVectorBase;
                        nValue = value.ValueArray[frameTimeLine.Index];
                        break;
                    case EnumMtlInsParamType.MPT_Color:
                        //设置了颜色后无法再读出d3d的颜色格式的数据比如argb格式的
                        System.Drawing.Color c = (System.Drawing.Color)param.ParamValue;
                        D3DCOLORVALUE colorValue = Helper.ColorToD3DColorValue(c);
                        float[] m_LightColor = new float[] {  colorValue.r * 255, colorValue.g * 255, colorValue.b * 255,
                                                                   colorValue.a * 255};
                        nValue = m_LightColor[frameTimeLine.Index];
                        break;
                }
            }
            return nValue;
        }
        #endregion
        #region 公共接口
        /// <summary>
        /// 编辑的行动的开始帧数
        /// </summary>
        public int EditDataStartFrame
        {
            get
            {
                return m_EditData.StartFrame;
            }
        }
        /// <summary>
        /// 编辑的行动的结束帧数
        /// </summary>
        public int EditDataEndFrame
        {
            get
            {
                return m_EditData.EndFrame;
            }
        }
        /// <summary>
        /// 编辑的行动中的所有时间线
        /// </summary>
        public Dictionary<EnumPropertyType, KTimeLineBase> EditDataMapTimeLine
        {
            // Returns the map held by the edit data itself, so changes made through it act on the
            // attached timelines.
            get { return m_EditData.MapTimeLine;}
        }
        /// <summary>
        /// 编辑的行动的ID
        /// </summary>
        public uint EditDataActionId
        {
            get { return m_EditData.ActionId; }
        }
        /// <summary>
        /// 得到线
        /// </summary>
        /// <param name="nLineID">线的ID</param>
        /// <returns></returns>
        public Line GetLine(int nLineID)
        {

            // Ids are the control's line ids; FillLine stores them on the model as LineID for
            // branch timelines and as Tag for leaf timelines.
            return m_CurveDataControl.GetLine(nLineID);
        } 
        /// <summary>
        /// 设置关键帧
        /// </summary>
        /// <param name="action">行动</param>
        /// <param name="nFrame">帧</param>
        /// <returns>是否成功</returns>
        public  bool SetFrameKey(KAction action, int nFrame)
        {
            // Rebuilds the tree for the action, checks that it can take keys and that the frame is
            // in range, keys every leaf with the live value at that frame, then writes back with
            // history on. Example: for an action spanning frames 10 to 20, frame 25 shows a
            // message and returns false before anything is keyed.
            this.AttachAction(action);
            // The can-key test also covers a null action, because BindData then leaves the ids
            // unset.
            if (!this.IsValid(true))
            {
                string strName;
                if(action!=null)
                    strName = action.Name;
                else
                    strName = "null";
                string strInfo=string.Format("[{0}] can not Set FrameKey!", strName);
                System.Windows.MessageBox.Show(strInfo);
                return false;
            }
            if (!m_EditData.IsVaildRange(nFrame))
            {
                string strInfo = string.Format("nFrame [{0}], not in Vaild Range [{1},{2}]"
                    , nFrame, m_EditData.StartFrame, m_EditData.EndFrame);
                System.Windows.MessageBox.Show(strInfo);
                return false;
            }
            // Keying starts at the root line, so every leaf of every timeline gets a key at this
            // frame.
            Line line = m_CurveDataControl.GetLine(m_nRootLineId);
            this.ForceSetKey(line, nFrame);
            // SetFrameKey always records history.
            _UpdateToEngine(true);

            return true;
        }
        /// <summary>
        /// 移动关键帧
        /// </summary>
        /// <param name="action">行动</param>
        /// <param name="mapOffsetFrame">curFrame-objFrame逻辑关系表</param>
        /// <param name="bEnableHistory">是否使用历史记录记录这次操作</param>
        /// <returns>是否成功</returns>
        public bool MoveFrameKey(KAction action, Dictionary<int, List<int>> mapOffsetFrame, bool bEnableHistory)
        {
            // Only the basic validity test runs here, without the can-key test. Each dictionary
            // key is a destination frame and its list is handed unchanged to MoveLineControler;
            // the moved handler then copies the new positions into the keys before the write-back.
            this.AttachAction(action);
            if (!this.IsValid(false))
            {
                string strName;
                if (action != null)
                    strName = action.Name;
                else
                    strName = "null";
                string strInfo = string.Format("[{0}] can not Move FrameKey!", strName);
                System.Windows.MessageBox.Show(strInfo);
                return false;
            }
            // Entries are applied in dictionary order, and destination frames are passed on
            // without a range check.
            foreach (KeyValuePair<int,List<int>> pair in mapOffsetFrame)
            {
                int objFrame = pair.Key;
                m_CurveDataControl.MoveLineControler(pair.Value, objFrame);
            }
            _UpdateToEngine(bEnableHistory);

            return true;
        }
        /// <summary>
        /// 删除关键帧
        /// </summary>
        /// <param name="action">行动</param>
        /// <param name="listFrame">要删除的关键帧</param>
        /// <param name="bEnableHistory">是否使用历史记录记录这次操作</param>
        /// <returns>是否成功</returns>
        public bool RemoveFrameKey(KAction action, List<int> listFrame, bool bEnableHistory)
        {
            // Frames outside the action range are reported one by one and skipped; the rest go to
            // the control for removal, and the removal handler drops the matching keys from their
            // timelines. Returns true even when some frames were skipped.
            this.AttachAction(action);
            if (!this.IsValid(false))
            {
                string strName;
                if (action != null)
                    strName = action.Name;
                else
                    strName = "null";
                string strInfo = string.Format("[{0}] can not Remove FrameKey!", strName);
                System.Windows.MessageBox.Show(strInfo);
                return false;
            }
            foreach (int item in listFrame)
            {
                if (!m_EditData.IsVaildRange(item))
                {
                    string strInfo = string.Format("nFrame [{0}], not in Vaild Range [{1},{2}]"
                        , item, m_EditData.StartFrame, m_EditData.EndFrame);
                    System.Windows.MessageBox.Show(strInfo);
                    continue;
                }
                m_CurveDataControl.RemoveLineControlerByFrame(item);
            }
            // The write-back runs even when every frame was skipped.
            _UpdateToEngine(bEnableHistory);

            return true;
        }

        //update to engine
        bool IsValid(bool bCheckCanKey)
        {
            return m_EditData.IsVaild(bCheckCanKey);
        }
        /// <summary>
        /// Writes every root timeline in the map back through UpdateLineDataToEngine. With history
        /// on, all writes fall into one group; the catch swallows exceptions so that EndGroup is
        /// still reached after a failure and the group is always closed.
        /// </summary>
        void _UpdateToEngine(bool bEnableHistory)
        {
            if (bEnableHistory)
                History.KHistoryManager.Instance.BeginGroup("改值");
            try
            {
                foreach (KTimeLineBase item in m_EditData.MapTimeLine.Values)
                {
                    UpdateLineDataToEngine(item);
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("SceneForm::_UpdateToEngine " + ex.Message, "错误");
            }
            if (bEnableHistory)
                History.KHistoryManager.Instance.EndGroup();
        }
        /// <summary>
        /// Writes one timeline back: the edit data must still be valid, and only a timeline without
        /// a parent is sent, keyed by the property type in its Tag. A nested timeline only raises a
        /// message.
        /// </summary>
        void UpdateLineDataToEngine(KTimeLineBase timeLine)
        {
            if (!this.IsValid(false))
            {
                System.Windows.Forms.MessageBox.Show("m_EditData.EditorActionId值无效！");
                return;
            }

            if (timeLine.Parent == null)
            {

                EnumPropertyType eType = (EnumPropertyType)timeLine.Tag;

            
                // timeline.Clone() is sent rather than the instance the control is still editing.
                PlotDataManager.Instance.ChangeActionValue(m_sender, m_EditData.ActionId, eType,
                                timeLine.Clone(), true, false);

                return;
            }
            string strMsg = "无效！！不是根节点的 TimeLineBase";
            System.Windows.Forms.MessageBox.Show(strMsg);
        }
        #endregion
        #region CurveDataControl Event Handler
        /// <summary>
        /// Mirrors controller removals into the model: each removed controller's KFrameKey is taken
        /// out of its leaf timeline, and the leaf's FrameData is resampled over the action range.
        /// Skipped while ClearData empties the control.
        /// </summary>
        void AfterLineControlerRemoved(object sender, LineControlerGroupEventArgs e)
        {
            if (m_bClearLines)
                return;
            foreach (LineControler item in e.LineControlerGroup)
            {
                LineTag lineTagData = (item.Line.Data as LineTag);
                KFrameTimeLine frameTimeLineData = (KFrameTimeLine)lineTagData.Data;
                var parentTimeLine = frameTimeLineData.Parent;

                KFrameKey frameKeyData = (KFrameKey)item.Data;
                frameTimeLineData.RemoveFrameKey(frameKeyData);
                frameTimeLineData.FrameData = item.Line.GetLogicalY(m_EditData.StartFrame, m_EditData.EndFrame);
            }
        }
        /// <summary>
        /// Each moved controller is copied back into its KFrameKey through OnChangeFrameKey.
        /// </summary>
        void AfterLineControlerMoved(object sender, LineControlerEventArgs e)
        {
            OnChangeFrameKey(e.CurrentLineControler);
        }
        /// <summary>
        /// Each copied controller gets a new KFrameKey built the same way as in AddFrameKey, so a
        /// copy becomes its own key on its leaf timeline and doesn't share the source's key.
        /// </summary>
        void AfterLineControlerCopied(object sender, LineControlerGroupEventArgs e)
        {
            foreach (LineControler item in e.LineControlerGroup)
            {
                KFrameKey tempKey = new KFrameKey();

                tempKey.ID = item.ID;
                // Example: a copy placed at frame 130 with StartFrame 100 is stored at frame 30.
                tempKey.Frame = (float)item.Frame - (float)m_EditData.StartFrame;
                tempKey.Y = item.Y;
                tempKey.ControlPoint1 = item.LeftCurveAdjustor.LogicalPosition;
                tempKey.ControlPoint2 = item.RightCurveAdjustor.LogicalPosition;
                tempKey.lineType = item.LineType;

                item.Data = tempKey;

                LineTag lineTagData = (item.Line.Data as LineTag);
                KFrameTimeLine frameTimeLineData = (KFrameTimeLine)lineTagData.Data;
                frameTimeLineData.AddFrameKey(tempKey);
                frameTimeLineData.FrameData = item.Line.GetLogicalY(m_EditData.StartFrame, m_EditData.EndFrame);
            }
        }
        #endregion
    }
}
