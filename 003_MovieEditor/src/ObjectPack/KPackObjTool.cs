/*
 * Moves a child object into or out of a parent on the movie timeline, and rewrites the child's
 * actions so their timing and motion are given against the parent. PackObj shifts each child start
 * frame back by the parent group's start, then creates or lengthens that group. It can turn key
 * tracks and camera tracks from world space into the parent's space, issues the pack command and
 * stores the child's new initial transform; UnPackObj reverses these steps. The space conversions
 * share one ActionFrameKeyer: each attaches its action, walks the channel keys in frame order,
 * moves the matching curve points and then reads the curves back into the timelines. The keyer
 * holds only the attached action's edit state, so conversions run one action at a time.
 */
using CurveDataEditControlLib.Elements;
using MovieEditor.DataLayer;
using MovieEditor.MovieException;
using MovieEditor.TimeLine;
using System;
using System.Collections.Generic;

namespace MovieEditor.ObjectPack
{
    /// <summary>
    /// Keeps one ActionFrameKeyer for its whole life, so every conversion on an instance goes
    /// through the same edit state. Instance is created eagerly by the static initializer, but the
    /// public constructor still allows further instances, each with its own keyer.
    /// </summary>
    public class KPackObjTool
    {
        private static KPackObjTool m_Instance = new KPackObjTool();
        public static KPackObjTool Instance
        {
            get { return m_Instance; }
        }

        /// <summary>
        /// Curve-editing helper tied back to this tool. After AttachAction loads an action,
        /// EditDataMapTimeLine, GetLine, EditDataStartFrame, EditDataEndFrame and EditDataActionId
        /// all describe that action.
        /// </summary>
        private ActionFrameKeyer m_ActionFrameKeyer;

        public KPackObjTool()
        {
            m_ActionFrameKeyer = new ActionFrameKeyer(this);
        }

        /// <summary>
        /// Every conversion method calls this before touching m_ActionFrameKeyer, because the
        /// keyer's maps, lines and frame range are read for the attached action only.
        /// </summary>
        private void AttachAction(KAction action)
        {
            m_ActionFrameKeyer.AttachAction(action);
        }

        /// <summary>
        /// 自动增加一个动作组作为挂接对象的容器，新的父节点ID由上层指定，如果父节点的ActionGroup为空，没有子节点
        /// 在增加一个动作组
        /// 一个对象只有一个ActionGroup
        /// 输入的子节点的ParentID已经为父节点的ID
        /// 首先判断父节点有无动作组。
        /// </summary>
        /// <param name="ParentElement"></param>
        /// <param name="ChildElement"></param>
        public void PackObj(KElement ParentElement, KElement ChildElement, bool bSpaceTurn, object Sender, bool bSenderMessage)
        {
            // When either element is missing the call returns quietly, with nothing changed and no
            // exception.
            if (ParentElement == null || ChildElement == null)
                return;

            KObject ParentObject = ParentElement.MovieObject;
            KObject ChildObject = ChildElement.MovieObject;
            // Only the parent's actions are searched for a group; the child's actions are the ones
            // shifted, converted and regrouped below.
            KAction[] parentActions = ParentElement.Actions;
            KAction[] childActions = ChildElement.Actions;

            //判断父节点有无动作组
            KActionGroup group = GetActionGroup(parentActions);

            // Stays 0 when the parent has no group yet, so a group created below starts at frame 0
            // and no child start frame is shifted.
            int nSpaceFrame = 0;
            if (group != null)
            {
                // The group start is cast to int, so any fraction is dropped before shifting.
                nSpaceFrame = (int)group[EnumPropertyType.EPT_ActionStartFrame];
            }

            //子节点对父节点的执行相对起点
            //压缩nSpaceFrame，同时计算子动作的最远结束侦间距，以此为基础添加动作组
            float fGroupLenth = 0;
            foreach (KAction action in childActions)
            {
                float fAciontLength;

                // Rebases each child start frame onto the group's start, clamped at 0. Example:
                // with the group at 30, an action at 50 becomes 20. An action at 10 becomes 0
                // rather than -20, so it now begins together with the group instead of 20 frames
                // before it.
                if (nSpaceFrame > 0)
                {
                    int nAction = (int)(action[EnumPropertyType.EPT_ActionStartFrame]);
                    nAction -= nSpaceFrame;
                    if (nAction <= 0)
                    {
                        nAction = 0;
                    }
                    PlotDataManager.Instance.ChangeActionValue(Sender, action.ID, EnumPropertyType.EPT_ActionStartFrame, nAction, bSenderMessage, false);
                }

                // This is the end frame of the action, read after the shift call above. The
                // largest end over all child actions is the group length required. Example:
                // shifted starts 20 and 5 with lengths 20 and 40 give ends 40 and 45, so 45.
                fAciontLength = ((int)action[EnumPropertyType.EPT_ActionStartFrame] + (float)action[EnumPropertyType.EPT_ActionLength]);
                if (fAciontLength > fGroupLenth)
                {
                    fGroupLenth = fAciontLength;
                }
            }

            // A parent without a group gets a new one at start 0, made through PlotDataManager and
            // cast to KActionGroup. Its length covers every child action's end, or 10 frames when
            // the child has no actions at all.
            if (group == null)
            {
                List<KValue> values = new List<KValue>();
                if (childActions.Length == 0)
                {
                    fGroupLenth = 10;
                }
                values.AddRange(new KValue[]{
                         new KValue(EnumPropertyType.EPT_ActionStartFrame, 0),
                         new KValue(EnumPropertyType.EPT_ActionLength, fGroupLenth)
                    }
                );
                group = PlotDataManager.Instance.AddAction(ParentElement.ID, EnumActionType.EAT_ActionGroup, values, System.Guid.Empty, Sender, bSenderMessage) as KActionGroup;
            }
            //否则，检查动作组的长度，如果不够，增加长度
            if (bSpaceTurn && (float)group[EnumPropertyType.EPT_ActionLength] < fGroupLenth)
            {
                // An existing group is only lengthened, never shortened, and only when the space
                // conversion is requested. Without bSpaceTurn, a group that is too short is left
                // as it is, even if child actions now run past its end.
                PlotDataManager.Instance.ChangeActionValue(Sender, group.ID, EnumPropertyType.EPT_ActionLength, fGroupLenth, bSenderMessage, false);
            }
            // Only key tracks and camera tracks are converted into the parent's space. Child
            // actions of other types keep their values and only had their start frames shifted.
            if (bSpaceTurn)
            {
                //检查每一个动作的结束时间,设置Action的相关时间轴
                //转换相对动作的相对起始时间
                //计算动作组的绝对起始时间
                int nGroupStartFrame = GetStartFrameInWorldTime(group);
                //let world space to local space
                //set every action's relative start frame
                foreach (KAction action in childActions)
                {
                    if (action.Type == EnumActionType.EAT_KeyTrack)
                    {
                        // Each conversion attaches its action to the shared keyer and submits that
                        // action's rewritten timelines before the loop moves to the next action.
                        ChangeWorldSpaceToLocalSpace(action, ParentObject, ChildObject, nGroupStartFrame);
                    }
                    else if (action.Type == EnumActionType.EAT_CameraTrack)
                    {
                        ChangeCameraTrackWorldSpaceToLocalSpace(action, ParentObject, ChildObject, nGroupStartFrame);
                    }
                }
            }
            // The pack command runs after the child timelines have been rewritten and before the
            // element tree and the group are updated. The child ID is passed first, then the
            // parent ID.
            CommandHelper.DoPackObject(ChildObject.ID, ParentObject.ID);
            //put the childObject to parentObject
            ParentElement.AddChild(ChildElement);

            //将动作粘贴到动作组中
            foreach (KAction action in childActions)
            {
                // Only top-level child actions join the group. An action whose ParentGuid is
                // already set sits under another action and keeps that nesting.
                if (action.ParentGuid == System.Guid.Empty)
                {
                    group.AddChildAction(action);
                }
            }
            // After the pack command, the child's LocalTrans at frame 0 is read through
            // CommandHelper and written back as its InitTrans through PlotDataManager. The whole
            // step is skipped without bSpaceTurn.
            if (bSpaceTurn)
            {
                //this repairment must be done with the command structure,and can not use the direct operation on the object,because,
                //there is at most one child object which is controlled by the other VFX object in UILayer
                //whereas,Under ILayer,for some Avatars,they are controled by their own state and position
                //Hereby submit to undo which uses the command structure and encapsulation feature,
                //SO,in this case,the state territory is unperceived with DataLayer,so it has to be handled in the movieEditor...
                //If the method InitTrans is called directly with the Run layer,the state area will be changed,
                // causing an exception,
                KTRSValue initValue = CommandHelper.GetObjectProperty(ChildObject.ID, EnumPropertyType.EPT_Object_LocalTrans, 0) as KTRSValue;

                //发送改变设置通知消息
                PlotDataManager.Instance.ChangeObjectValue(Sender, ChildObject.ID, EnumPropertyType.EPT_Object_InitTrans, initValue, false);
            }
        }

        /// <summary>
        /// 暂时先求初值的逆ＲＴＳ,然后求子的在这个逆矩阵下的值
        /// </summary>
        /// <param name="Action"></param>
        /// <param name="ParentObject"></param>
        /// <param name="ChildObject"></param>
        /// <param name="nGroupStartFrame"></param>
        public void ChangeCameraTrackWorldSpaceToLocalSpace(KAction Action, KObject ParentObject, KObject ChildObject, int nGroupStartFrame)
        {

            //1 get event data
            KTRSValue parentInitValue = CommandHelper.GetObjectProperty(ParentObject.ID, EnumPropertyType.EPT_Object_Trans, 0) as KTRSValue;
            // Converts one camera track's position and look-at curves from world space into the
            // parent's space, one key frame at a time. KTRSValue is obtained with as, so it is a
            // reference type, and childInitValue is the same object as parentInitValue. Setting
            // its scale to 1 therefore gives GetRelativeRTS the parent's frame-0 transform with
            // unit scale.
            KTRSValue childInitValue = parentInitValue;
            childInitValue.ScaleX = childInitValue.ScaleY = childInitValue.ScaleZ = 1;
            // Throws InvalidCastException for any action that is not a camera track; PackObj only
            // calls this for EAT_CameraTrack.
            KActionCameraTrack Track = (KActionCameraTrack)Action;

            // Must come before any use of m_ActionFrameKeyer below, because this loads the
            // action's curves into the keyer.
            AttachAction(Action);

            // Slots 0-2 hold camera position X, Y, Z and slots 3-5 the look-at X, Y, Z.
            // MoveCameraLineControl reads bLeft in this same order. Both timeline lists need at
            // least three entries, or the indexing throws.
            KFrameTimeLine[] timelines = new KFrameTimeLine[6];
            int[] nTimeKeyIndexes = new int[6];;
            List<KFrameTimeLine> posTimeTimeLines = (Track[EnumPropertyType.EPT_Action_CameraTrack_PosTimeline] as KTimeLineBase).TimeLines;
            timelines[0] = posTimeTimeLines[0];
            timelines[1] = posTimeTimeLines[1];
            timelines[2] = posTimeTimeLines[2];

            List<KFrameTimeLine> lookTimeTimeLines = (Track[EnumPropertyType.EPT_Action_CameraTrack_LookatPosTimeLine] as KTimeLineBase).TimeLines;
            timelines[3] = lookTimeTimeLines[0];
            timelines[4] = lookTimeTimeLines[1];
            timelines[5] = lookTimeTimeLines[2];

            // Each cursor starts at its channel's first key. The new array is already zeroed, so
            // this loop only makes that start explicit.
            for (int i = 0; i < 6; i++)
            {
                nTimeKeyIndexes[i] = 0;
            }


            //2 pack obj
            bool bEnd = false;
            // Walks all six key lists together in frame order. Each pass finds the smallest
            // pending key frame, advances every channel whose next key sits on that frame, and
            // converts that frame once. Example: X keys at 0 and 10 and Y keys at 0 and 5 give
            // passes at frame 0 (X and Y), frame 5 (Y) and frame 10 (X). The loop ends when no
            // channel has keys left.
            while (!bEnd)
            {
                bEnd = true;
                // Start value larger than any frame expected here. bEnd flips to false only when
                // some channel still has a pending key below it.
                int nMinFrame = 100000000;
                //find min frame
                for (int i = 0; i < 6; i++)
                {
                    if (nTimeKeyIndexes[i] < timelines[i].FrameKeyCount)
                    {
                        int nFrame = timelines[i].FrameKeys[nTimeKeyIndexes[i]].nFrame;
                        if (nFrame < nMinFrame)
                        {
                            nMinFrame = nFrame;
                            bEnd = false;
                        }
                    }
                }

                if (bEnd)
                {
                    break;
                }

                // bLeft marks the channels that own a key on this frame. Only those keys are moved
                // later, so a channel without a key here gains none.
                bool[] bLeft = new bool[6];
                for (int i = 0; i < 6; i++)
                {
                    if (nTimeKeyIndexes[i] < timelines[i].FrameKeyCount && timelines[i].FrameKeys[nTimeKeyIndexes[i]].nFrame == nMinFrame)
                    {
                        bLeft[i] = true;
                        nTimeKeyIndexes[i]++;
                    }
                }

                // A key before frame 0 or past the action's length is rejected before FrameData is
                // indexed with it, and the whole conversion stops with
                // FrameKeyOutRangePackException. Curve points already moved in earlier passes are
                // not restored by this method.
                if (nMinFrame > Action.Length || nMinFrame < 0)
                {
                    throw new FrameKeyOutRangePackException(ChildObject, Track, nMinFrame);
                }

                // Both values start as identity transforms: zero translation and rotation, unit
                // scale. Only translation is filled in below, so a channel without keys
                // contributes 0, and rotation and scale never come from the track.
                KTRSValue ParentCameraRTS = new KTRSValue();
                KTRSValue ChildCameraRTS = new KTRSValue();
                //remove the relative artwork,for some isle's location may be moving around...
                ParentCameraRTS.TranX = ParentCameraRTS.TranY = ParentCameraRTS.TranZ = 0;
                ParentCameraRTS.RotationX = ParentCameraRTS.RotationY = ParentCameraRTS.RotationZ = 0;
                ParentCameraRTS.ScaleX = ParentCameraRTS.ScaleY = ParentCameraRTS.ScaleZ = 1;
                ChildCameraRTS.TranX = ChildCameraRTS.TranY = ChildCameraRTS.TranZ = 0;
                ChildCameraRTS.RotationX = ChildCameraRTS.RotationY = ChildCameraRTS.RotationZ = 0;
                ChildCameraRTS.ScaleX = ChildCameraRTS.ScaleY = ChildCameraRTS.ScaleZ = 1;

                // FrameData is indexed by the key's own frame number, so each value is the curve
                // at this key frame. ParentCameraRTS takes the position channels and
                // ChildCameraRTS takes the look-at channels.
                if (timelines[0].FrameKeyCount > 0)
                {
                    ParentCameraRTS.TranX = (float)timelines[0].FrameData[nMinFrame];
                }

                if (timelines[1].FrameKeyCount > 0)
                {
                    ParentCameraRTS.TranY = (float)timelines[1].FrameData[nMinFrame];
                }

                if (timelines[2].FrameKeyCount > 0)
                {
                    ParentCameraRTS.TranZ = (float)timelines[2].FrameData[nMinFrame];
                }

                if (timelines[3].FrameKeyCount > 0)
                {
                    ChildCameraRTS.TranX = (float)timelines[3].FrameData[nMinFrame];
                }

                if (timelines[4].FrameKeyCount > 0)
                {
                    ChildCameraRTS.TranY = (float)timelines[4].FrameData[nMinFrame];
                }

                if (timelines[5].FrameKeyCount > 0)
                {
                    ChildCameraRTS.TranZ = (float)timelines[5].FrameData[nMinFrame];
                }
                // Both points are expressed against the same parent reference. They are then
                // written to the curves at nMinFrame plus EditDataStartFrame, which places the
                // action-relative key frame on the keyer's line coordinates.
                RTS_Movie RelativeCameraPosRTS = CommandHelper.GetRelativeRTS(childInitValue.TRS, ParentCameraRTS.TRS);
                RTS_Movie RelativeCameraTargetPosRTS = CommandHelper.GetRelativeRTS(childInitValue.TRS, ChildCameraRTS.TRS);
                MoveCameraLineControl(bLeft, RelativeCameraPosRTS, RelativeCameraTargetPosRTS, nMinFrame + m_ActionFrameKeyer.EditDataStartFrame);
            }

            //notice set the changed values....
            Dictionary<EnumPropertyType, KTimeLineBase> dictionary = m_ActionFrameKeyer.EditDataMapTimeLine;
            // Once all keys are moved, FrameData of each frame timeline is rebuilt by sampling its
            // line from EditDataStartFrame to EditDataEndFrame, so frames between keys follow the
            // new key values. Each property timeline is then submitted as a clone for
            // EditDataActionId, with a null sender and no message.
            foreach (KTimeLineBase timeline in dictionary.Values)
            {
                foreach (KFrameTimeLine frameTimeLine in timeline.TimeLines)
                {
                    // A frame timeline's Tag holds the index of its line in the keyer, while a
                    // property timeline's Tag holds its EnumPropertyType.
                    Line line = m_ActionFrameKeyer.GetLine((int)frameTimeLine.Tag);
                    frameTimeLine.FrameData = line.GetLogicalY(m_ActionFrameKeyer.EditDataStartFrame, m_ActionFrameKeyer.EditDataEndFrame);
                }
                EnumPropertyType type = (EnumPropertyType)timeline.Tag;
                PlotDataManager.Instance.ChangeActionValue(null, m_ActionFrameKeyer.EditDataActionId, type, timeline.Clone(), false, false);
            }
        }

        /// <summary>
        /// 在开始初始的世界坐标系中，求出子对象在父坐标系下的坐标
        /// </summary>
        /// <param name="Action"></param>
        /// <param name="ParentObject"></param>
        /// <param name="ChildObject"></param>
        /// <param name="nGroupStartFrame"></param>
        public void ChangeWorldSpaceToLocalSpace(KAction Action, KObject ParentObject, KObject ChildObject, int nGroupStartFrame)
        {
            //1 get old every frame position
            KTRSValue childInitValue = ChildObject[EnumPropertyType.EPT_Object_InitTrans] as KTRSValue;
            // Converts one key track's translation, rotation and scale curves from world space
            // into the parent's space, one key frame at a time. The child's InitTrans is read
            // straight from the object and fills channels that have no keys. The parent's frame-0
            // transform comes through CommandHelper and is used with its own scale, unlike the
            // camera case.
            KTRSValue parentInitValue = CommandHelper.GetObjectProperty(ParentObject.ID, EnumPropertyType.EPT_Object_Trans, 0) as KTRSValue;

            // Throws InvalidCastException for anything but a key track; PackObj only calls this
            // for EAT_KeyTrack.
            KActionKeyTrack action = (KActionKeyTrack)Action;

            AttachAction(Action);

            // Slots 0-2 hold translation, 3-5 rotation in degrees and 6-8 scale, each in X, Y, Z
            // order. MoveLineControl reads bLeft in the same order.
            KFrameTimeLine[] timelines = new KFrameTimeLine[9];
            int[] nTimeKeyIndexes = new int[9];;
            List<KFrameTimeLine> transTimeLines = (action[EnumPropertyType.EPT_Action_Track_TransTimeLine] as KTimeLineBase).TimeLines;
            timelines[0] = transTimeLines[0];
            timelines[1] = transTimeLines[1];
            timelines[2] = transTimeLines[2];

            List<KFrameTimeLine> rotTimeLines = (action[EnumPropertyType.EPT_Action_Track_RotationTimeLine] as KTimeLineBase).TimeLines;
            timelines[3] = rotTimeLines[0];
            timelines[4] = rotTimeLines[1];
            timelines[5] = rotTimeLines[2];

            List<KFrameTimeLine> scaleTimeLines = (action[EnumPropertyType.EPT_Action_Track_ScalingTimeLine] as KTimeLineBase).TimeLines;
            timelines[6] = scaleTimeLines[0];
            timelines[7] = scaleTimeLines[1];
            timelines[8] = scaleTimeLines[2];

            for (int i = 0; i < 9; i++)
            {
                nTimeKeyIndexes[i] = 0;
            }


            //2 pack obj
            bool bEnd = false;
            // The same frame-ordered walk as the camera conversion, here over nine channels. Each
            // distinct key frame across all channels is handled exactly once.
            while (!bEnd)
            {
                bEnd = true;
                int nMinFrame = 100000000;
                int nMaxFrame = -1;
                //find min frame
                for (int i = 0; i < 9; i++)
                {
                    if (nTimeKeyIndexes[i] < timelines[i].FrameKeyCount)
                    {
                        int nFrame = timelines[i].FrameKeys[nTimeKeyIndexes[i]].nFrame;
                        if (nFrame < nMinFrame)
                        {
                            nMinFrame = nFrame;
                            bEnd = false;
                        }
                        //record the max frame
                        nMaxFrame = nFrame > nMaxFrame ? nFrame : nMaxFrame;
                    }
                }

                //finish
                if (bEnd)
                {
                    break;
                }

                bool[] bLeft = new bool[9];
                for (int i = 0; i < 9; i++)
                {
                    if (nTimeKeyIndexes[i] < timelines[i].FrameKeyCount && timelines[i].FrameKeys[nTimeKeyIndexes[i]].nFrame == nMinFrame)
                    {
                        bLeft[i] = true;
                        nTimeKeyIndexes[i]++;
                    }
                }

                // A key outside 0 to the action's length stops the conversion before FrameData is
                // read at that frame.
                if (nMinFrame > Action.Length || nMinFrame < 0)
                {
                    throw new FrameKeyOutRangePackException(ChildObject, action, nMinFrame);
                }

                //here calculate the result of every frame pack.
                KTRSValue newChildRTS = new KTRSValue();
                // Unkeyed channels keep the child's initial value, and the keyed channels below
                // overwrite it with the curve value at this frame. Example: with only a TranX key
                // at frame 12, the point is curve X at 12 with the initial Y, Z, rotation and
                // scale.
                newChildRTS.TranX = childInitValue.TranX;
                newChildRTS.TranY = childInitValue.TranY;
                newChildRTS.TranZ = childInitValue.TranZ;
                newChildRTS.RotationX = childInitValue.RotationX;
                newChildRTS.RotationY = childInitValue.RotationY;
                newChildRTS.RotationZ = childInitValue.RotationZ;
                newChildRTS.ScaleX = childInitValue.ScaleX;
                newChildRTS.ScaleY = childInitValue.ScaleY;
                newChildRTS.ScaleZ = childInitValue.ScaleZ;
                if (timelines[0].FrameKeyCount > 0)
                {
                    newChildRTS.TranX = (float)timelines[0].FrameData[nMinFrame];
                }

                if (timelines[1].FrameKeyCount > 0)
                {
                    newChildRTS.TranY = (float)timelines[1].FrameData[nMinFrame];
                }

                if (timelines[2].FrameKeyCount > 0)
                {
                    newChildRTS.TranZ = (float)timelines[2].FrameData[nMinFrame];
                }

                if (timelines[3].FrameKeyCount > 0)
                {
                    newChildRTS.RotationX = (float)timelines[3].FrameData[nMinFrame]; //this value is degree,need change to radian
                    // The degree value is turned into radians for GetRelativeRTS. Example: 90
                    // gives 90 / 180 * pi, about 1.5708.
                    newChildRTS.RotationX = (float)(newChildRTS.RotationX / 180 * System.Math.PI);
                }
                if (timelines[4].FrameKeyCount > 0)
                {
                    newChildRTS.RotationY = (float)timelines[4].FrameData[nMinFrame];
                    newChildRTS.RotationY = (float)(newChildRTS.RotationY / 180 * System.Math.PI);
                }
                if (timelines[5].FrameKeyCount > 0)
                {
                    newChildRTS.RotationZ = (float)timelines[5].FrameData[nMinFrame];//equal to the value setting of x
                    newChildRTS.RotationZ = (float)(newChildRTS.RotationZ / 180 * System.Math.PI);
                }

                if (timelines[6].FrameKeyCount > 0)
                {
                    newChildRTS.ScaleX = (float)timelines[6].FrameData[nMinFrame];
                }

                if (timelines[7].FrameKeyCount > 0)
                {
                    newChildRTS.ScaleY = (float)timelines[7].FrameData[nMinFrame];
                }

                if (timelines[8].FrameKeyCount > 0)
                {
                    newChildRTS.ScaleZ = (float)timelines[8].FrameData[nMinFrame];
                }
                // The keyed transform is made relative to the parent's frame-0 transform. Its
                // rotation is then turned back into degrees, because the rotation curves hold
                // degrees. Example: pi / 2 gives 90.
                RTS_Movie RelativeRTS = CommandHelper.GetRelativeRTS(parentInitValue.TRS, newChildRTS.TRS);
                RelativeRTS.Rotation.x = (float)(RelativeRTS.Rotation.x / System.Math.PI * 180);
                RelativeRTS.Rotation.y = (float)(RelativeRTS.Rotation.y / System.Math.PI * 180);
                RelativeRTS.Rotation.z = (float)(RelativeRTS.Rotation.z / System.Math.PI * 180);
                //find min frame ,and set the same key frames,and move the mouse cursor to the nMinFrame
                MoveLineControl(bLeft, RelativeRTS, nMinFrame + m_ActionFrameKeyer.EditDataStartFrame);
            }

            //notice set the changed values....
            Dictionary<EnumPropertyType, KTimeLineBase> dictionary = m_ActionFrameKeyer.EditDataMapTimeLine;
            // Same write-back as the camera conversion: FrameData is rebuilt from the moved lines,
            // then a clone of each property timeline is submitted for the attached action.
            foreach (KTimeLineBase timeline in dictionary.Values)
            {
                foreach (KFrameTimeLine frameTimeLine in timeline.TimeLines)
                {
                    Line line = m_ActionFrameKeyer.GetLine((int)frameTimeLine.Tag);
                    frameTimeLine.FrameData = line.GetLogicalY(m_ActionFrameKeyer.EditDataStartFrame, m_ActionFrameKeyer.EditDataEndFrame);
                }
                EnumPropertyType type = (EnumPropertyType)timeline.Tag;
                PlotDataManager.Instance.ChangeActionValue(null, m_ActionFrameKeyer.EditDataActionId, type, timeline.Clone(), false, false);
            }
        }

        //通过上述c++层的函数实现映射，因为转换都是线性的，C++不会有问题
        private void MoveCameraLineControl(bool[] bLeft, RTS_Movie RelativeCameraPosRTS, RTS_Movie RelativeCameraTargetPosRTS, int nFrame)
        {
            // Writes the converted points into the keyer for each channel flagged in bLeft. For
            // each one, the controller at nFrame is moved to the new value and the KFrameKey in
            // its Data gets the same Y, so the drawn point and the key data stay in step. The
            // controller is used without a null check, so one must exist at nFrame, which already
            // includes EditDataStartFrame.
            Dictionary<EnumPropertyType, KTimeLineBase> dictionary = m_ActionFrameKeyer.EditDataMapTimeLine;
            if (bLeft[0])
            {
                KFrameTimeLine frameTimeLine = dictionary[EnumPropertyType.EPT_Action_CameraTrack_PosTimeline].TimeLines[0];
                LineControler lineControler = m_ActionFrameKeyer.GetLine((int)frameTimeLine.Tag).GetLineControlerByFrame(nFrame);
                KFrameKey key = lineControler.Data as KFrameKey;
                lineControler.MoveTo(nFrame, RelativeCameraPosRTS.Trans.x);
                key.Y = RelativeCameraPosRTS.Trans.x;
            }
            if (bLeft[1])
            {
                KFrameTimeLine frameTimeLine = dictionary[EnumPropertyType.EPT_Action_CameraTrack_PosTimeline].TimeLines[1];
                LineControler lineControler = m_ActionFrameKeyer.GetLine((int)frameTimeLine.Tag).GetLineControlerByFrame(nFrame);
                KFrameKey key = lineControler.Data as KFrameKey;
                lineControler.MoveTo(nFrame, RelativeCameraPosRTS.Trans.y);
                key.Y = RelativeCameraPosRTS.Trans.y;
            }
            if (bLeft[2])
            {
                KFrameTimeLine frameTimeLine = dictionary[EnumPropertyType.EPT_Action_CameraTrack_PosTimeline].TimeLines[2];
                LineControler lineControler = m_ActionFrameKeyer.GetLine((int)frameTimeLine.Tag).GetLineControlerByFrame(nFrame);
                KFrameKey key = lineControler.Data as KFrameKey;
                lineControler.MoveTo(nFrame, RelativeCameraPosRTS.Trans.z);
                key.Y = RelativeCameraPosRTS.Trans.z;
            }

            // Slots 3-5 go to the look-at timeline and take their values from the second converted
            // point, not the first.
            if (bLeft[3])
            {
                KFrameTimeLine frameTimeLine = dictionary[EnumPropertyType.EPT_Action_CameraTrack_LookatPosTimeLine].TimeLines[0];
                LineControler lineControler = m_ActionFrameKeyer.GetLine((int)frameTimeLine.Tag).GetLineControlerByFrame(nFrame);
                KFrameKey key = lineControler.Data as KFrameKey;
                lineControler.MoveTo(nFrame, RelativeCameraTargetPosRTS.Trans.x);
                key.Y = RelativeCameraTargetPosRTS.Trans.x;
            }
            if (bLeft[4])
            {
                KFrameTimeLine frameTimeLine = dictionary[EnumPropertyType.EPT_Action_CameraTrack_LookatPosTimeLine].TimeLines[1];
                LineControler lineControler = m_ActionFrameKeyer.GetLine((int)frameTimeLine.Tag).GetLineControlerByFrame(nFrame);
                KFrameKey key = lineControler.Data as KFrameKey;
                lineControler.MoveTo(nFrame, RelativeCameraTargetPosRTS.Trans.y);
                key.Y = RelativeCameraTargetPosRTS.Trans.y;
            }
            if (bLeft[5])
            {
                KFrameTimeLine frameTimeLine = dictionary[EnumPropertyType.EPT_Action_CameraTrack_LookatPosTimeLine].TimeLines[2];
                LineControler lineControler = m_ActionFrameKeyer.GetLine((int)frameTimeLine.Tag).GetLineControlerByFrame(nFrame);
                KFrameKey key = lineControler.Data as KFrameKey;
                lineControler.MoveTo(nFrame, RelativeCameraTargetPosRTS.Trans.z);
                key.Y = RelativeCameraTargetPosRTS.Trans.z;
            }
        }

        /// <summary>
        /// The key-track counterpart of MoveCameraLineControl. Slots 0-2 write translation, 3-5
        /// rotation and 6-8 scale from RelativeRTS into the matching timelines of
        /// EditDataMapTimeLine. Both callers hand in rotation already converted to degrees.
        /// </summary>
        private void MoveLineControl(bool[] bLeft, RTS_Movie RelativeRTS, int nFrame)
        {
            Dictionary<EnumPropertyType, KTimeLineBase> dictionary = m_ActionFrameKeyer.EditDataMapTimeLine;
            if (bLeft[0])
            {
                KFrameTimeLine frameTimeLine = dictionary[EnumPropertyType.EPT_Action_Track_TransTimeLine].TimeLines[0];
                LineControler lineControler = m_ActionFrameKeyer.GetLine((int)frameTimeLine.Tag).GetLineControlerByFrame(nFrame);
                KFrameKey key = lineControler.Data as KFrameKey;
                lineControler.MoveTo(nFrame, RelativeRTS.Trans.x);
                key.Y = RelativeRTS.Trans.x;
            }
            if (bLeft[1])
            {
                KFrameTimeLine frameTimeLine = dictionary[EnumPropertyType.EPT_Action_Track_TransTimeLine].TimeLines[1];
                LineControler lineControler = m_ActionFrameKeyer.GetLine((int)frameTimeLine.Tag).GetLineControlerByFrame(nFrame);
                KFrameKey key = lineControler.Data as KFrameKey;
                lineControler.MoveTo(nFrame, RelativeRTS.Trans.y);
                key.Y = RelativeRTS.Trans.y;
            }
            if (bLeft[2])
            {
                KFrameTimeLine frameTimeLine = dictionary[EnumPropertyType.EPT_Action_Track_TransTimeLine].TimeLines[2];
                LineControler lineControler = m_ActionFrameKeyer.GetLine((int)frameTimeLine.Tag).GetLineControlerByFrame(nFrame);
                KFrameKey key = lineControler.Data as KFrameKey;
                lineControler.MoveTo(nFrame, RelativeRTS.Trans.z);
                key.Y = RelativeRTS.Trans.z;
            }
            // Rotation slots take RelativeRTS.Rotation as given, which callers have already put
            // into degrees.
            if (bLeft[3])
            {
                KFrameTimeLine frameTimeLine = dictionary[EnumPropertyType.EPT_Action_Track_RotationTimeLine].TimeLines[0];
                LineControler lineControler = m_ActionFrameKeyer.GetLine((int)frameTimeLine.Tag).GetLineControlerByFrame(nFrame);
                KFrameKey key = lineControler.Data as KFrameKey;
                lineControler.MoveTo(nFrame, RelativeRTS.Rotation.x);
                key.Y = RelativeRTS.Rotation.x;
            }
            if (bLeft[4])
            {
                KFrameTimeLine frameTimeLine = dictionary[EnumPropertyType.EPT_Action_Track_RotationTimeLine].TimeLines[1];
                LineControler lineControler = m_ActionFrameKeyer.GetLine((int)frameTimeLine.Tag).GetLineControlerByFrame(nFrame);
                KFrameKey key = lineControler.Data as KFrameKey;
                lineControler.MoveTo(nFrame, RelativeRTS.Rotation.y);
                key.Y = RelativeRTS.Rotation.y;
            }
            if (bLeft[5])
            {
                KFrameTimeLine frameTimeLine = dictionary[EnumPropertyType.EPT_Action_Track_RotationTimeLine].TimeLines[2];
                LineControler lineControler = m_ActionFrameKeyer.GetLine((int)frameTimeLine.Tag).GetLineControlerByFrame(nFrame);
                KFrameKey key = lineControler.Data as KFrameKey;
                lineControler.MoveTo(nFrame, RelativeRTS.Rotation.z);
                key.Y = RelativeRTS.Rotation.z;
            }
            // Scale slots take RelativeRTS.Scaling with no unit conversion.
            if (bLeft[6])
            {
                KFrameTimeLine frameTimeLine = dictionary[EnumPropertyType.EPT_Action_Track_ScalingTimeLine].TimeLines[0];
                LineControler lineControler = m_ActionFrameKeyer.GetLine((int)frameTimeLine.Tag).GetLineControlerByFrame(nFrame);
                KFrameKey key = lineControler.Data as KFrameKey;
                lineControler.MoveTo(nFrame, RelativeRTS.Scaling.x);
                key.Y = RelativeRTS.Scaling.x;
            }
            if (bLeft[7])
            {
                KFrameTimeLine frameTimeLine = dictionary[EnumPropertyType.EPT_Action_Track_ScalingTimeLine].TimeLines[1];
                LineControler lineControler = m_ActionFrameKeyer.GetLine((int)frameTimeLine.Tag).GetLineControlerByFrame(nFrame);
                KFrameKey key = lineControler.Data as KFrameKey;
                lineControler.MoveTo(nFrame, RelativeRTS.Scaling.y);
                key.Y = RelativeRTS.Scaling.y;
            }
            if (bLeft[8])
            {
                KFrameTimeLine frameTimeLine = dictionary[EnumPropertyType.EPT_Action_Track_ScalingTimeLine].TimeLines[2];
                LineControler lineControler = m_ActionFrameKeyer.GetLine((int)frameTimeLine.Tag).GetLineControlerByFrame(nFrame);
                KFrameKey key = lineControler.Data as KFrameKey;
                lineControler.MoveTo(nFrame, RelativeRTS.Scaling.z);
                key.Y = RelativeRTS.Scaling.z;
            }
        }


        /// <summary>
        /// Reverses PackObj. It can convert the child's key and camera tracks back to world space,
        /// then runs the unpack command and adds the group start back to each child start frame. It
        /// then detaches the child element and its actions from the parent. Finally it resets the
        /// child's InitTrans from its Trans at frame 0, not from LocalTrans as PackObj does, and
        /// does so whether or not bSpaceTurn is set.
        /// </summary>
        public void UnPackObj(KElement ParentElement, KElement ChildElement, bool bSpaceTurn, object Sender, bool bSenderMessage)
        {
            if (ParentElement == null || ChildElement == null)
                return;

            KObject ParentObject = ParentElement.MovieObject;
            KObject ChildObject = ChildElement.MovieObject;
            KAction[] parentActions = ParentElement.Actions;
            KAction[] childActions = ChildElement.Actions;

            // Does nothing unless the child is a direct child of this very parent.
            if (ChildElement.ParentID != ParentElement.ID)
                return;
            //判断父节点有无动作组
            KActionGroup group = GetActionGroup(parentActions);

            // Start of the parent's group, added back to each child start frame below; stays 0
            // when the parent has no group.
            int nStartFrame = 0;
            if (group != null)
            {
                nStartFrame = (int)group[EnumPropertyType.EPT_ActionStartFrame];
            }

            //let local space to world space
            //set every action's relative start frame
            //记录Acction及对应的时间轴
            if (bSpaceTurn)
            {
                // Converted timelines are gathered per action and submitted only after every child
                // track has been converted. So an out-of-range key throws before any action's
                // timelines are changed through PlotDataManager.
                Dictionary<KAction, Dictionary<EnumPropertyType, KTimeLineBase>> MapActionTimeLine = new Dictionary<KAction, Dictionary<EnumPropertyType, KTimeLineBase>>();
                foreach (KAction action in childActions)
                {
                    if (action.Type == EnumActionType.EAT_KeyTrack)
                    {
                        ChangeLocalSpaceToWorldSpace(action, ParentObject, ChildObject, ref MapActionTimeLine);
                    }
                    else if (action.Type == EnumActionType.EAT_CameraTrack)
                    {
                        ChangeCameraLocalSpaceToWorldSpace(action, ParentObject, ChildObject, ref MapActionTimeLine);
                    }
                }
                // Each property timeline is submitted as a clone for its action, with its type
                // taken from the timeline's Tag, a null sender and no message.
                foreach (KAction actionItem in MapActionTimeLine.Keys)
                {
                    foreach (KTimeLineBase timeline in MapActionTimeLine[actionItem].Values)
                    {
                        EnumPropertyType type = (EnumPropertyType)timeline.Tag;
                        PlotDataManager.Instance.ChangeActionValue(null, actionItem.ID, type, timeline.Clone(), false, false);
                    }
                }
            }

            //执行控制指令
            CommandHelper.DoUnPackObject(ChildObject.ID, ParentObject.ID);



            //加上动作的起始偏移
            foreach (KAction action in childActions)
            {
                // Adds the group start back. Example: with the group at 30, a child action at 20
                // becomes 50. An action that PackObj clamped from 10 to 0 comes back as 30, not
                // 10.
                if (nStartFrame > 0)
                {
                    int nAction = (int)(action[EnumPropertyType.EPT_ActionStartFrame]);
                    nAction += nStartFrame;
                    if (nAction <= 0)
                    {
                        nAction = 0;
                    }
                    PlotDataManager.Instance.ChangeActionValue(Sender, action.ID, EnumPropertyType.EPT_ActionStartFrame, nAction, bSenderMessage, false);
                }

            }

            //remove the child object to parent object
            ParentElement.RemoveChild(ChildElement);
            //清除动作组中的动作
            foreach (KAction action in childActions)
            {
                // group is used without a null check here, so when the child has actions the
                // parent must own an action group. RemoveChildAction is called for every child
                // action, including those nested under another action.
                group.RemoveChildAction(action);
            }

            //this repairment must be done with the command structure,and can not use the direct operation on the object,because,
            //there is at most one child object which is controlled by the other VFX object in UILayer
            //whereas,Under ILayer,for some Avatars,they are controled by their own state and position
            //Hereby submit to undo which uses the command structure and encapsulation feature,
            //SO,in this case,the state territory is unperceived with DataLayer,so it has to be handled in the movieEditor...
            //If the method InitTrans is called directly with the Run layer,the state area will be changed,
            // causing an exception,
            KTRSValue initValue = CommandHelper.GetObjectProperty(ChildObject.ID, EnumPropertyType.EPT_Object_Trans, 0) as KTRSValue;

            //发送改变设置通知消息
            PlotDataManager.Instance.ChangeObjectValue(Sender, ChildObject.ID, EnumPropertyType.EPT_Object_InitTrans, initValue, false);
        }
        /// <summary>
        /// 绝对时间轴应该是层级为0时，对应的是角点的坐标，当层级为1时，应该是层级0
        /// 世界坐标中的 + 坐标0后的坐标 = 父对象后中的坐标
        /// </summary>
        /// <param name="Action"></param>
        /// <param name="ParentObject"></param>
        /// <param name="ChildObject"></param>
        /// <param name="MapActionTimeLine"></param>
        public void ChangeCameraLocalSpaceToWorldSpace(KAction Action, KObject ParentObject, KObject ChildObject, ref Dictionary<KAction, Dictionary<EnumPropertyType, KTimeLineBase>> MapActionTimeLine)
        {
            //1 get old every frame position
            KTRSValue parentInitValue = CommandHelper.GetObjectProperty(ParentObject.ID, EnumPropertyType.EPT_Object_Trans, 0) as KTRSValue;
            // The inverse of the camera pack conversion: at each key frame, position and look-at
            // points are mapped out of the parent's frame-0 transform with GetAbsoluteRTS.
            // childInitValue is the same object as parentInitValue, so the scale set to 1 here is
            // the scale GetAbsoluteRTS sees. Nothing is submitted here; the rebuilt timelines are
            // recorded in MapActionTimeLine for UnPackObj to submit.
            KTRSValue childInitValue = parentInitValue;
            childInitValue.ScaleX = childInitValue.ScaleY = childInitValue.ScaleZ = 1;
            // Throws InvalidCastException for anything but a camera track; UnPackObj only calls
            // this for EAT_CameraTrack.
            KActionCameraTrack Track = (KActionCameraTrack)Action;

            // Loads this action into the shared keyer, which the walk and the write-back below
            // rely on.
            AttachAction(Action);

            KFrameTimeLine[] timelines = new KFrameTimeLine[6];
            int[] nTimeKeyIndexes = new int[6];
            List<KFrameTimeLine> posTimeTimeLines = (Track[EnumPropertyType.EPT_Action_CameraTrack_PosTimeline] as KTimeLineBase).TimeLines;

            timelines[0] = posTimeTimeLines[0];
            timelines[1] = posTimeTimeLines[1];
            timelines[2] = posTimeTimeLines[2];

            List<KFrameTimeLine> lookTimeTimeLines = (Track[EnumPropertyType.EPT_Action_CameraTrack_LookatPosTimeLine] as KTimeLineBase).TimeLines;
            timelines[3] = lookTimeTimeLines[0];
            timelines[4] = lookTimeTimeLines[1];
            timelines[5] = lookTimeTimeLines[2];
            int nGroupStartFrame = GetStartFrameInWorldTime(Action);


            for (int i = 0; i < 6; i++)
            {
                nTimeKeyIndexes[i] = 0;
            }


            //2 pack obj
            bool bEnd = false;
            // The same frame-ordered walk over the six camera channels as in the pack direction.
            while (!bEnd)
            {
                bEnd = true;
                int nMinFrame = 100000000;
                //find min frame
                for (int i = 0; i < 6; i++)
                {
                    if (nTimeKeyIndexes[i] < timelines[i].FrameKeyCount)
                    {
                        int nFrame = timelines[i].FrameKeys[nTimeKeyIndexes[i]].nFrame;
                        if (nFrame < nMinFrame)
                        {
                            nMinFrame = nFrame;
                            bEnd = false;
                        }
                    }
                }

                //finish
                if (bEnd)
                {
                    break;
                }

                bool[] bLeft = new bool[6];
                for (int i = 0; i < 6; i++)
                {
                    if (nTimeKeyIndexes[i] < timelines[i].FrameKeyCount && timelines[i].FrameKeys[nTimeKeyIndexes[i]].nFrame == nMinFrame)
                    {
                        bLeft[i] = true;
                        nTimeKeyIndexes[i]++;
                    }
                }

                // Stops the unpack with FrameKeyOutRangeUnPackException when a key lies before
                // frame 0 or past the action's length.
                if (nMinFrame > Action.Length || nMinFrame < 0)
                {
                    throw new FrameKeyOutRangeUnPackException(ChildObject, Track, nMinFrame);
                }


                //here calculate the result of every frame unpack.
                KTRSValue ParentCameraRTS = new KTRSValue();
                // Identity starting values, so channels without keys contribute zero translation.
                // As when packing, only translation is taken from the curves.
                KTRSValue ChildCameraRTS = new KTRSValue();
                //remove the relative artwork,for some isle's location may be moving around...
                ParentCameraRTS.TranX = ParentCameraRTS.TranY = ParentCameraRTS.TranZ = 0;
                ParentCameraRTS.RotationX = ParentCameraRTS.RotationY = ParentCameraRTS.RotationZ = 0;
                ParentCameraRTS.ScaleX = ParentCameraRTS.ScaleY = ParentCameraRTS.ScaleZ = 1;
                ChildCameraRTS.TranX = ChildCameraRTS.TranY = ChildCameraRTS.TranZ = 0;
                ChildCameraRTS.RotationX = ChildCameraRTS.RotationY = ChildCameraRTS.RotationZ = 0;
                ChildCameraRTS.ScaleX = ChildCameraRTS.ScaleY = ChildCameraRTS.ScaleZ = 1;

                if (timelines[0].FrameKeyCount > 0)
                {
                    ParentCameraRTS.TranX = (float)timelines[0].FrameData[nMinFrame];
                }

                if (timelines[1].FrameKeyCount > 0)
                {
                    ParentCameraRTS.TranY = (float)timelines[1].FrameData[nMinFrame];
                }

                if (timelines[2].FrameKeyCount > 0)
                {
                    ParentCameraRTS.TranZ = (float)timelines[2].FrameData[nMinFrame];
                }

                if (timelines[3].FrameKeyCount > 0)
                {
                    ChildCameraRTS.TranX = (float)timelines[3].FrameData[nMinFrame];
                }

                if (timelines[4].FrameKeyCount > 0)
                {
                    ChildCameraRTS.TranY = (float)timelines[4].FrameData[nMinFrame];
                }

                if (timelines[5].FrameKeyCount > 0)
                {
                    ChildCameraRTS.TranZ = (float)timelines[5].FrameData[nMinFrame];
                }
                // Uses the parent's frame-0 transform as it is read now, not as it was when the
                // child was packed.
                RTS_Movie AbsoluteCameraPosRTS = CommandHelper.GetAbsoluteRTS(parentInitValue.TRS, ParentCameraRTS.TRS);
                RTS_Movie AbsoluteCameraTargetPosRTS = CommandHelper.GetAbsoluteRTS(parentInitValue.TRS, ChildCameraRTS.TRS);
                //find min frame ,and set the same key frames,and move the mouse cursor to the nMinFrame
                MoveCameraLineControl(bLeft, AbsoluteCameraPosRTS, AbsoluteCameraTargetPosRTS, nMinFrame + m_ActionFrameKeyer.EditDataStartFrame);
            }
            //notice TimeLines Data was changed...
            Dictionary<EnumPropertyType, KTimeLineBase> dictionary = m_ActionFrameKeyer.EditDataMapTimeLine;
            // Only FrameData is rebuilt here; submitting the timelines is left to UnPackObj.
            foreach (KTimeLineBase timeline in dictionary.Values)
            {
                foreach (KFrameTimeLine frameTimeLine in timeline.TimeLines)
                {
                    Line line = m_ActionFrameKeyer.GetLine((int)frameTimeLine.Tag);
                    frameTimeLine.FrameData = line.GetLogicalY(m_ActionFrameKeyer.EditDataStartFrame, m_ActionFrameKeyer.EditDataEndFrame);
                }
            }
            //Copy
            Dictionary<EnumPropertyType, KTimeLineBase> newDictionary = new Dictionary<EnumPropertyType, KTimeLineBase>();
            // Copies the map into a new dictionary that holds the same timeline objects, so the
            // entry stored for this action is a separate dictionary from the keyer's
            // EditDataMapTimeLine. A second call for the same action replaces its entry.
            foreach (KeyValuePair<EnumPropertyType, KTimeLineBase> keyValue in dictionary)
            {
                newDictionary.Add(keyValue.Key, keyValue.Value);
            }
            MapActionTimeLine[Action] = newDictionary;
        }

        //注意是以世界坐标为基础的，小的岛中的tm岛中的动作还是以小岛原点为原点的世界坐标轴的
        //注意要把B变成A的子对象，计算应该不会有问题的
        //tm是在初值的静止矩阵状态下，比如初值是平移，怎求解状态矩阵
        //先从初值开始，然后所有的矩阵求逆，就是它的逆矩阵了
        //A = A * B;//其中的位置为已知，现在的目的是要求出B在A中的坐标
        //state = after Value * start Value Inverse
        //前置时间轴仍是世界空间的位置
        public void ChangeLocalSpaceToWorldSpace(KAction Action, KObject ParentObject, KObject ChildObject, ref Dictionary<KAction, Dictionary<EnumPropertyType, KTimeLineBase>> MapActionTimeLine)
        {
            //1 get old every frame position
            KTRSValue parentInitValue = CommandHelper.GetObjectProperty(ParentObject.ID, EnumPropertyType.EPT_Object_Trans, 0) as KTRSValue;

            // The inverse of ChangeWorldSpaceToLocalSpace for a key track: each keyed transform is
            // mapped out of the parent's frame-0 transform. The cast throws for anything but a key
            // track, and UnPackObj only calls this for EAT_KeyTrack.
            KActionKeyTrack action = (KActionKeyTrack)Action;

            // Must run before the keyer's map, lines and frame range are read below.
            AttachAction(Action);

            KFrameTimeLine[] timelines = new KFrameTimeLine[9];
            int[] nTimeKeyIndexes = new int[9];;
            List<KFrameTimeLine> transTimeLines = (action[EnumPropertyType.EPT_Action_Track_TransTimeLine] as KTimeLineBase).TimeLines;
            timelines[0] = transTimeLines[0];
            timelines[1] = transTimeLines[1];
            timelines[2] = transTimeLines[2];

            List<KFrameTimeLine> rotTimeLines = (action[EnumPropertyType.EPT_Action_Track_RotationTimeLine] as KTimeLineBase).TimeLines;
            timelines[3] = rotTimeLines[0];
            timelines[4] = rotTimeLines[1];
            timelines[5] = rotTimeLines[2];

            List<KFrameTimeLine> scaleTimeLines = (action[EnumPropertyType.EPT_Action_Track_ScalingTimeLine] as KTimeLineBase).TimeLines;
            timelines[6] = scaleTimeLines[0];
            timelines[7] = scaleTimeLines[1];
            timelines[8] = scaleTimeLines[2];
            int nGroupStartFrame = GetStartFrameInWorldTime(Action);

            for (int i = 0; i < 9; i++)
            {
                nTimeKeyIndexes[i] = 0;
            }


            //2 pack obj
            bool bEnd = false;
            // The same frame-ordered walk over nine channels as in the pack direction, in slot
            // order translation, rotation, scale.
            while (!bEnd)
            {
                bEnd = true;
                int nMinFrame = 100000000;
                //find min frame
                for (int i = 0; i < 9; i++)
                {
                    if (nTimeKeyIndexes[i] < timelines[i].FrameKeyCount)
                    {
                        int nFrame = timelines[i].FrameKeys[nTimeKeyIndexes[i]].nFrame;
                        if (nFrame < nMinFrame)
                        {
                            nMinFrame = nFrame;
                            bEnd = false;
                        }
                    }
                }

                //finish
                if (bEnd)
                {
                    break;
                }

                bool[] bLeft = new bool[9];
                for (int i = 0; i < 9; i++)
                {
                    if (nTimeKeyIndexes[i] < timelines[i].FrameKeyCount && timelines[i].FrameKeys[nTimeKeyIndexes[i]].nFrame == nMinFrame)
                    {
                        bLeft[i] = true;
                        nTimeKeyIndexes[i]++;
                    }
                }

                // A key outside 0 to the action's length stops the conversion before FrameData is
                // read at that frame.
                if (nMinFrame > Action.Length || nMinFrame < 0)
                {
                    throw new FrameKeyOutRangeUnPackException(ChildObject, action, nMinFrame);
                }

                //here calculate the result of every frame pack.
                KTRSValue newChildRTS = new KTRSValue();
                // Unlike the pack direction, the point is not seeded from the child's initial
                // values, so channels without keys keep whatever a new KTRSValue holds.
                if (timelines[0].FrameKeyCount > 0)
                {
                    newChildRTS.TranX = (float)timelines[0].FrameData[nMinFrame];
                }

                if (timelines[1].FrameKeyCount > 0)
                {
                    newChildRTS.TranY = (float)timelines[1].FrameData[nMinFrame];
                }

                if (timelines[2].FrameKeyCount > 0)
                {
                    newChildRTS.TranZ = (float)timelines[2].FrameData[nMinFrame];
                }

                if (timelines[3].FrameKeyCount > 0)
                {
                    newChildRTS.RotationX = (float)timelines[3].FrameData[nMinFrame]; //this value is degree,need change to radian
                    // Rotation curves hold degrees. They are converted with Helper.ToRadian before
                    // GetAbsoluteRTS and back with Helper.ToDegree afterwards.
                    newChildRTS.RotationX = Helper.ToRadian(newChildRTS.RotationX);
                }
                if (timelines[4].FrameKeyCount > 0)
                {
                    newChildRTS.RotationY = (float)timelines[4].FrameData[nMinFrame];
                    newChildRTS.RotationY = Helper.ToRadian(newChildRTS.RotationY);
                }
                if (timelines[5].FrameKeyCount > 0)
                {
                    newChildRTS.RotationZ = (float)timelines[5].FrameData[nMinFrame];//equal to the value setting of x
                    newChildRTS.RotationZ = Helper.ToRadian(newChildRTS.RotationZ);
                }

                if (timelines[6].FrameKeyCount > 0)
                {
                    newChildRTS.ScaleX = (float)timelines[6].FrameData[nMinFrame];
                }

                if (timelines[7].FrameKeyCount > 0)
                {
                    newChildRTS.ScaleY = (float)timelines[7].FrameData[nMinFrame];
                }

                if (timelines[8].FrameKeyCount > 0)
                {
                    newChildRTS.ScaleZ = (float)timelines[8].FrameData[nMinFrame];
                }
                // The world transform's rotation is turned back into degrees before it is written
                // to the rotation curves.
                RTS_Movie AbsoluteRTS = CommandHelper.GetAbsoluteRTS(parentInitValue.TRS, newChildRTS.TRS);
                AbsoluteRTS.Rotation.x = Helper.ToDegree(AbsoluteRTS.Rotation.x);
                AbsoluteRTS.Rotation.y = Helper.ToDegree(AbsoluteRTS.Rotation.y);
                AbsoluteRTS.Rotation.z = Helper.ToDegree(AbsoluteRTS.Rotation.z);
                //find min frame ,and set the same key frames,and move the mouse cursor to the nMinFrame
                MoveLineControl(bLeft, AbsoluteRTS, nMinFrame + m_ActionFrameKeyer.EditDataStartFrame);


            }
            //notice TimeLines Data was changed...
            Dictionary<EnumPropertyType, KTimeLineBase> dictionary = m_ActionFrameKeyer.EditDataMapTimeLine;
            // FrameData is rebuilt from the moved lines over the keyer's edit range, so frames
            // between keys follow the new values.
            foreach (KTimeLineBase timeline in dictionary.Values)
            {
                foreach (KFrameTimeLine frameTimeLine in timeline.TimeLines)
                {
                    Line line = m_ActionFrameKeyer.GetLine((int)frameTimeLine.Tag);
                    frameTimeLine.FrameData = line.GetLogicalY(m_ActionFrameKeyer.EditDataStartFrame, m_ActionFrameKeyer.EditDataEndFrame);
                }
            }
            Dictionary<EnumPropertyType, KTimeLineBase> newDictionary = new Dictionary<EnumPropertyType, KTimeLineBase>();
            // Stores a separate dictionary with the same timeline objects under this action, for
            // UnPackObj to submit after all conversions finish.
            foreach (KeyValuePair<EnumPropertyType, KTimeLineBase> keyValue in dictionary)
            {
                newDictionary.Add(keyValue.Key, keyValue.Value);
            }
            MapActionTimeLine[Action] = newDictionary;
        }

        /// <summary>
        /// 获得父绝对时间轴，父绝对时间轴不能为空，如果为空，需要创建
        /// 应该判断子节点的父亲是不是根节点
        /// </summary>
        /// <param name="actions"></param>
        /// <returns></returns>
        private KActionGroup GetActionGroup(KAction[] actions)
        {
            // Returns the first action of type EAT_ActionGroup, or null when there is none. Any
            // later group actions in the array are ignored, and an empty array gives null.
            KActionGroup group = null;
            foreach (KAction action in actions)
            {
                if (action.Type == EnumActionType.EAT_ActionGroup)
                {
                    group = action as KActionGroup;
                    break;
                }
            }
            return group;
        }

        /// <summary>
        /// 获得在当前世界时间下该动作的起始时间
        /// </summary>
        /// <param name="Action"></param>
        /// <returns></returns>
        private int GetStartFrameInWorldTime(KAction Action)
        {
            // Adds up start frames going up the element tree: the action's own start plus the
            // world start of the group on its element's parent, found recursively. It stops at an
            // element whose ParentID is uint.MaxValue or whose parent has no group. Example: an
            // action at 5 under a group at 20, whose element sits under a root-level group at 100,
            // gives 100 + 20 + 5 = 125.
            int nActionStartFrame = (int)Action[EnumPropertyType.EPT_ActionStartFrame];
            // The element lookup result is used without a null check, so the action's object must
            // belong to an element in the plot data.
            KElement element = PlotDataManager.Instance.PlotData.GetElementByObjectId(Action.ObjectID);
            if (element.ParentID != uint.MaxValue)
            {
                KElement parentElement = PlotDataManager.Instance.GetElement(element.ParentID);
                KAction[] actions = parentElement.Actions;
                KAction group = null;
                // Only the parent's first group is followed, the same choice GetActionGroup makes.
                foreach (KAction actionParent in actions)
                {
                    if (actionParent.Type == EnumActionType.EAT_ActionGroup)
                    {
                        group = actionParent;
                        break;
                    }
                }
                if (group == null)
                {
                    return nActionStartFrame;
                }
                return GetStartFrameInWorldTime(group) + nActionStartFrame;
            }
            return nActionStartFrame;
        }


    }

}
