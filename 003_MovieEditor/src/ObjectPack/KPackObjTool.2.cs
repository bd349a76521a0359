/*
 * Packs one movie element under another as its child, or unpacks it, and can keep its animation in
 * step by rewriting key values in the new space. PackObj rebases the child's action start frames
 * onto the parent's action group, creating or lengthening that group. If asked, it then converts
 * each key track and camera track from world to local space through the engine's GetRelativeRTS,
 * and finally packs the objects and stores the child's local transform as its initial transform.
 * UnPackObj runs the same steps in reverse: it converts keys from local to world space, commits
 * them, unpacks, and shifts the start frames back. Every conversion walks all component curves
 * together in ascending key-frame order and seeks playback to each frame inside a
 * StartSeekPlot_Trans/EndSeekPlot_Trans session. Within that session it reads a transform, moves
 * the matching curve controls through the shared ActionFrameKeyer, and then resamples the curves
 * from the keyer's edit state.
 */
namespace MovieEditor.ObjectPack
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using CurveDataEditControlLib.Elements;
    using MovieEditor.DataLayer;
    using MovieEditor.TimeLine;

    /// <summary>
    /// A shared instance is exposed through Instance, but the constructor is public, so further
    /// instances can be made, each with its own keyer and its own m_CurrentRTS.
    /// </summary>
    public class KPackObjTool
    {
        /// <summary>
        /// Created once during type initialization and returned by the Instance property.
        /// </summary>
        private static KPackObjTool m_Instance = new KPackObjTool();
        /// <summary>
        /// Holds the edit state of the action last attached: its id, edit start and end frames,
        /// timeline map and curve lines. Every conversion method reads and moves keys only through
        /// this object, so the action must be attached before those reads.
        /// </summary>
        private ActionFrameKeyer m_ActionFrameKeyer;
        /// <summary>
        /// Running transform used only by ChangeWorldSpaceToLocalSpace. PackObj seeds it from the
        /// child's initial transform. A component is overwritten only when its curve has keys, so
        /// unkeyed components keep the seed value or a value set at an earlier frame or by an
        /// earlier action.
        /// </summary>
        private KTRSValue m_CurrentRTS;

        public KPackObjTool()
        {
            // The keyer gets this tool as its owner when it is built.
            this.m_ActionFrameKeyer = new ActionFrameKeyer(this);
        }

        /// <summary>
        /// Re-attaches only when the action differs from the one already being edited, so repeated
        /// calls for the same action do not rebuild the keyer's state; a null action is always
        /// passed on to the keyer.
        /// </summary>
        private void AttachAction(KAction action)
        {
            if ((action == null) || (action.ID != this.m_ActionFrameKeyer.EditDataActionId))
            {
                this.m_ActionFrameKeyer.AttachAction(action);
            }
        }

        /// <summary>
        /// Rewrites a camera track's position and look-at keys by applying GetAbsoluteRTS with the
        /// given object's transform at each key frame. It does not commit the result: it stores a
        /// copy of the keyer's timeline map under Action in MapActionTimeLine, and UnPackObj
        /// commits it later.
        /// </summary>
        private void ChangeCameraLocalSpaceToWorldSpace(KAction Action, KObject ParentObject, ref Dictionary<KAction, Dictionary<EnumPropertyType, KTimeLineBase>> MapActionTimeLine)
        {
            CommandHelper.StartSeekPlot_Trans();
            KActionCameraTrack track = Action as KActionCameraTrack;
            this.AttachAction(Action);
            // Slots 0 to 2 hold position x, y and z, and slots 3 to 5 hold look-at x, y and z;
            // indexs[i] is the next key of curve i not yet visited.
            KFrameTimeLine[] ftls = new KFrameTimeLine[6];
            int[] indexs = new int[6];
            List<KFrameTimeLine> posTls = (track[EnumPropertyType.EPT_Action_CameraTrack_PosTimeline] as KTimeLineBase).TimeLines;
            ftls[0] = posTls[0];
            ftls[1] = posTls[1];
            ftls[2] = posTls[2];
            List<KFrameTimeLine> lookatPosTls = (track[EnumPropertyType.EPT_Action_CameraTrack_LookatPosTimeLine] as KTimeLineBase).TimeLines;
            ftls[3] = lookatPosTls[0];
            ftls[4] = lookatPosTls[1];
            ftls[5] = lookatPosTls[2];
            // Keys are stored relative to the action, so this world-time offset is added before
            // seeking playback.
            int nGroupStartFrame = this.GetStartFrameInWorldTime(Action);
            for (int i = 0; i < 6; i++)
            {
                indexs[i] = 0;
            }
            bool bFind = false;
            // Merge walk over the six curves. For example, with position x keys at 0 and 10 and a
            // look-at y key at 5, the passes visit frame 0, then 5, then 10, and the loop ends
            // once no curve has a key left.
            while (!bFind)
            {
                bFind = true;
                // Starting minimum for the search; a key at this frame or later would never be
                // picked.
                int nFind = 0x5f5e100;
                // Reset on every pass to zero translation and rotation and unit scale, so a curve
                // with no keys contributes 0 to the converted point.
                KTRSValue posValue = new KTRSValue();
                KTRSValue lookatPosValue = new KTRSValue();
                posValue.TranX = posValue.TranY = posValue.TranZ = 0;
                posValue.RotationX = posValue.RotationY = posValue.RotationZ = 0;
                posValue.ScaleX = posValue.ScaleY = posValue.ScaleZ = 1;
                lookatPosValue.TranX = lookatPosValue.TranY = lookatPosValue.TranZ = 0;
                lookatPosValue.RotationX = lookatPosValue.RotationY = lookatPosValue.RotationZ = 0;
                lookatPosValue.ScaleX = lookatPosValue.ScaleY = lookatPosValue.ScaleZ = 1;
                // Finds the smallest pending key frame across all curves; bFind stays true only if
                // every curve is exhausted.
                for (int i = 0; i < 6; i++)
                {
                    if (indexs[i] < ftls[i].FrameKeyCount)
                    {
                        int frame = ftls[i].FrameKeys[indexs[i]].nFrame;
                        if (frame < nFind)
                        {
                            nFind = frame;
                            bFind = false;
                        }
                    }
                }
                if (bFind)
                {
                    break;
                }
                // Marks each curve that has a key exactly at nFind and advances it. Only the
                // marked curves get their control moved, but two curves keyed at the same frame
                // are handled in one pass.
                bool[] bInc = new bool[6];
                for (int i = 0; i < 6; i++)
                {
                    if (indexs[i] < ftls[i].FrameKeyCount)
                    {
                        int frame = ftls[i].FrameKeys[indexs[i]].nFrame;
                        if (frame == nFind)
                        {
                            bInc[i] = true;
                            indexs[i]++;
                        }
                    }
                }
                // FrameData is indexed by frame, so each curve's value at nFind is read even when
                // that curve has no key there, because the conversion needs the whole point.
                if (ftls[0].FrameKeyCount > 0)
                {
                    posValue.TranX = (float)ftls[0].FrameData[nFind];
                }
                if (ftls[1].FrameKeyCount > 0)
                {
                    posValue.TranY = (float)ftls[1].FrameData[nFind];
                }
                if (ftls[2].FrameKeyCount > 0)
                {
                    posValue.TranZ = (float)ftls[2].FrameData[nFind];
                }
                if (ftls[3].FrameKeyCount > 0)
                {
                    lookatPosValue.TranX = (float)ftls[3].FrameData[nFind];
                }
                if (ftls[4].FrameKeyCount > 0)
                {
                    lookatPosValue.TranY = (float)ftls[4].FrameData[nFind];
                }
                if (ftls[5].FrameKeyCount > 0)
                {
                    lookatPosValue.TranZ = (float)ftls[5].FrameData[nFind];
                }
                // Seeks to the world frame so the transform read next is the one at this moment of
                // playback.
                CommandHelper.SeekPlot_Trans(nFind + nGroupStartFrame);
                KTRSValue objValue = CommandHelper.GetObjectProperty(ParentObject.ID, EnumPropertyType.EPT_Object_Trans, 0) as KTRSValue;
                // Forces unit scale so the object's scale does not enter the conversion of camera
                // points.
                objValue.ScaleX = objValue.ScaleY = objValue.ScaleZ = 1;
                RTS_Movie objRTS = new RTS_Movie();
                RTS_Movie relativeRTS = new RTS_Movie();
                // The transforms are copied into unmanaged memory for the engine call. All three
                // blocks are freed after both results come back.
                IntPtr pTargetTrans = Marshal.AllocHGlobal(Marshal.SizeOf(objValue.TRS));
                Marshal.StructureToPtr(objValue.TRS, pTargetTrans, false);
                IntPtr pPosTrans = Marshal.AllocHGlobal(Marshal.SizeOf(posValue.TRS));
                Marshal.StructureToPtr(posValue.TRS, pPosTrans, false);
                IntPtr pLookatPosTrans = Marshal.AllocHGlobal(Marshal.SizeOf(lookatPosValue.TRS));
                Marshal.StructureToPtr(lookatPosValue.TRS, pLookatPosTrans, false);
                InteractiveHelper<RTS_Movie> helper = new InteractiveHelper<RTS_Movie>();
                // Converts the position and the look-at point with the same object transform, one
                // engine call each.
                objRTS = helper.GetProperty<IntPtr, IntPtr>(pTargetTrans, pPosTrans, new InteractiveHelper<RTS_Movie>.delegateTwoParam<IntPtr, IntPtr>(EngineLayer.atlEditor.GetAbsoluteRTS));
                relativeRTS = helper.GetProperty<IntPtr, IntPtr>(pTargetTrans, pLookatPosTrans, new InteractiveHelper<RTS_Movie>.delegateTwoParam<IntPtr, IntPtr>(EngineLayer.atlEditor.GetAbsoluteRTS));
                Marshal.FreeHGlobal(pTargetTrans);
                Marshal.FreeHGlobal(pPosTrans);
                Marshal.FreeHGlobal(pLookatPosTrans);
                // nFind is relative to the track, while the keyer's lines are addressed in edit
                // frames, so EditDataStartFrame is added.
                this.MoveCameraLineControl(bInc, objRTS, relativeRTS, nFind + this.m_ActionFrameKeyer.EditDataStartFrame);
            }
            // Closes the seek session opened at the start, before the curves are resampled.
            CommandHelper.EndSeekPlot_Trans();
            // After all keys have moved, each curve's per-frame FrameData is rebuilt from its line
            // over the edit range; the sub-curve's Tag is the id GetLine expects.
            Dictionary<EnumPropertyType, KTimeLineBase> map = this.m_ActionFrameKeyer.EditDataMapTimeLine;
            foreach (KTimeLineBase tline in map.Values)
            {
                List<KFrameTimeLine> subLines = tline.TimeLines;
                foreach (KFrameTimeLine ftl in subLines)
                {
                    Line line = this.m_ActionFrameKeyer.GetLine((int)ftl.Tag);
                    ftl.FrameData = line.GetLogicalY(this.m_ActionFrameKeyer.EditDataStartFrame, this.m_ActionFrameKeyer.EditDataEndFrame);
                }
            }

            // A new dictionary that holds the same timeline objects, so the mapping stored for
            // this action does not depend on the keyer's own dictionary when the next action is
            // attached.
            Dictionary<EnumPropertyType, KTimeLineBase> temp = new Dictionary<EnumPropertyType, KTimeLineBase>();
            foreach (KeyValuePair<EnumPropertyType, KTimeLineBase> pair in map)
            {
                temp.Add(pair.Key, pair.Value);
            }
            MapActionTimeLine[Action] = temp;
        }

        /// <summary>
        /// Rewrites a key track's translation, rotation and scaling keys with the object's own
        /// EPT_Object_Trans, read at each key frame while it is still packed. No engine conversion
        /// is applied. Like the camera variant, it only records a copy of the timeline map in
        /// MapActionTimeLine for the caller to commit.
        /// </summary>
        private void ChangeLocalSpaceToWorldSpace(KAction Action, KObject ChildObject, ref Dictionary<KAction, Dictionary<EnumPropertyType, KTimeLineBase>> MapActionTimeLine)
        {
            CommandHelper.StartSeekPlot_Trans();
            KActionKeyTrack track = Action as KActionKeyTrack;
            this.AttachAction(Action);
            // Slots 0 to 2 hold translation, 3 to 5 hold rotation and 6 to 8 hold scaling, each in
            // x, y, z order.
            KFrameTimeLine[] ftls = new KFrameTimeLine[9];
            int[] indexs = new int[9];
            List<KFrameTimeLine> posTls = (track[EnumPropertyType.EPT_Action_Track_TransTimeLine] as KTimeLineBase).TimeLines;
            ftls[0] = posTls[0];
            ftls[1] = posTls[1];
            ftls[2] = posTls[2];
            List<KFrameTimeLine> rotationTls = (track[EnumPropertyType.EPT_Action_Track_RotationTimeLine] as KTimeLineBase).TimeLines;
            ftls[3] = rotationTls[0];
            ftls[4] = rotationTls[1];
            ftls[5] = rotationTls[2];
            List<KFrameTimeLine> scalingTls = (track[EnumPropertyType.EPT_Action_Track_ScalingTimeLine] as KTimeLineBase).TimeLines;
            ftls[6] = scalingTls[0];
            ftls[7] = scalingTls[1];
            ftls[8] = scalingTls[2];
            int nGroupStartFrame = this.GetStartFrameInWorldTime(Action);
            for (int i = 0; i < 9; i++)
            {
                indexs[i] = 0;
            }
            bool bFind = false;
            while (!bFind)
            {
                bFind = true;
                // Starting minimum for the search, as in the camera variant.
                int nFind = 0x5f5e100;
                for (int i = 0; i < 9; i++)
                {
                    if (indexs[i] < ftls[i].FrameKeyCount)
                    {
                        int frame = ftls[i].FrameKeys[indexs[i]].nFrame;
                        if (frame < nFind)
                        {
                            nFind = frame;
                            bFind = false;
                        }
                    }
                }
                if (bFind)
                {
                    break;
                }
                // Marks and advances every curve keyed exactly at nFind, as in the camera variant.
                bool[] bInc = new bool[9];
                for (int i = 0; i < 9; i++)
                {
                    if (indexs[i] < ftls[i].FrameKeyCount)
                    {
                        int frame = ftls[i].FrameKeys[indexs[i]].nFrame;
                        if (frame == nFind)
                        {
                            bInc[i] = true;
                            indexs[i]++;
                        }
                    }
                }
                // Seeks to the action's world frame before reading the object's transform at that
                // moment.
                CommandHelper.SeekPlot_Trans(nFind + nGroupStartFrame);
                KTRSValue objValue = CommandHelper.GetObjectProperty(ChildObject.ID, EnumPropertyType.EPT_Object_Trans, 0) as KTRSValue;
                RTS_Movie rts = objValue.TRS;
                // The transform read here is in radians, while the rotation curves are written in
                // degrees; for example, π/2 becomes 90.
                rts.Rotation.x = (float)((rts.Rotation.x / Math.PI) * 180.0);
                rts.Rotation.y = (float)((rts.Rotation.y / Math.PI) * 180.0);
                rts.Rotation.z = (float)((rts.Rotation.z / Math.PI) * 180.0);
                // The whole transform is passed, but only the curves marked in bInc are moved.
                this.MoveLineControl(bInc, rts, nFind + this.m_ActionFrameKeyer.EditDataStartFrame);
            }
            // Ends the seek session before curve data is resampled from the moved lines.
            CommandHelper.EndSeekPlot_Trans();
            // Resamples FrameData from the moved lines, then stores a copy of the map for
            // UnPackObj to commit.
            Dictionary<EnumPropertyType, KTimeLineBase> map = this.m_ActionFrameKeyer.EditDataMapTimeLine;
            foreach (KTimeLineBase tline in map.Values)
            {
                List<KFrameTimeLine> subLines = tline.TimeLines;
                foreach (KFrameTimeLine ftl in subLines)
                {
                    Line line = this.m_ActionFrameKeyer.GetLine((int)ftl.Tag);
                    ftl.FrameData = line.GetLogicalY(this.m_ActionFrameKeyer.EditDataStartFrame, this.m_ActionFrameKeyer.EditDataEndFrame);
                }
            }

            Dictionary<EnumPropertyType, KTimeLineBase> temp = new Dictionary<EnumPropertyType, KTimeLineBase>();
            foreach (KeyValuePair<EnumPropertyType, KTimeLineBase> pair in map)
            {
                temp.Add(pair.Key, pair.Value);
            }
            MapActionTimeLine[Action] = temp;
        }

        /// <summary>
        /// Rewrites a camera track's position and look-at keys relative to the parent by applying
        /// GetRelativeRTS at each key frame. Unlike the local-to-world variant, it commits each
        /// timeline straight away and takes the group's world start frame from the caller.
        /// </summary>
        private void ChangeCameraTrackWorldSpaceToLocalSpace(KAction Action, KObject ParentObject, int nGroupStartFrame)
        {
            CommandHelper.StartSeekPlot_Trans();
            KActionCameraTrack track = Action as KActionCameraTrack;
            this.AttachAction(Action);
            KFrameTimeLine[] ftls = new KFrameTimeLine[6];
            int[] indexs = new int[6];
            List<KFrameTimeLine> posTls = (track[EnumPropertyType.EPT_Action_CameraTrack_PosTimeline] as KTimeLineBase).TimeLines;
            ftls[0] = posTls[0];
            ftls[1] = posTls[1];
            ftls[2] = posTls[2];
            List<KFrameTimeLine> lookatPosTls = (track[EnumPropertyType.EPT_Action_CameraTrack_LookatPosTimeLine] as KTimeLineBase).TimeLines;
            ftls[3] = lookatPosTls[0];
            ftls[4] = lookatPosTls[1];
            ftls[5] = lookatPosTls[2];
            for (int i = 0; i < 6; i++)
            {
                indexs[i] = 0;
            }
            bool bFind = false;
            while (!bFind)
            {
                bFind = true;
                // Starting minimum for the merge search over the six curves.
                int nFind = 0x5f5e100;
                // Reset on every pass to identity, so curves without keys contribute zero
                // translation.
                KTRSValue posValue = new KTRSValue();
                KTRSValue lookatPosValue = new KTRSValue();
                posValue.TranX = posValue.TranY = posValue.TranZ = 0;
                posValue.RotationX = posValue.RotationY = posValue.RotationZ = 0;
                posValue.ScaleX = posValue.ScaleY = posValue.ScaleZ = 1;
                lookatPosValue.TranX = lookatPosValue.TranY = lookatPosValue.TranZ = 0;
                lookatPosValue.RotationX = lookatPosValue.RotationY = lookatPosValue.RotationZ = 0;
                lookatPosValue.ScaleX = lookatPosValue.ScaleY = lookatPosValue.ScaleZ = 1;
                for (int i = 0; i < 6; i++)
                {
                    if (indexs[i] < ftls[i].FrameKeyCount)
                    {
                        int frame = ftls[i].FrameKeys[indexs[i]].nFrame;
                        if (frame < nFind)
                        {
                            nFind = frame;
                            bFind = false;
                        }
                    }
                }
                if (bFind)
                {
                    break;
                }
                // Marks and advances every curve keyed exactly at nFind.
                bool[] bInc = new bool[6];
                for (int i = 0; i < 6; i++)
                {
                    if (indexs[i] < ftls[i].FrameKeyCount)
                    {
                        int frame = ftls[i].FrameKeys[indexs[i]].nFrame;
                        if (frame == nFind)
                        {
                            bInc[i] = true;
                            indexs[i]++;
                        }
                    }
                }
                // Each curve's value at nFind comes from its FrameData, whether or not it is keyed
                // there.
                if (ftls[0].FrameKeyCount > 0)
                {
                    posValue.TranX = (float)ftls[0].FrameData[nFind];
                }
                if (ftls[1].FrameKeyCount > 0)
                {
                    posValue.TranY = (float)ftls[1].FrameData[nFind];
                }
                if (ftls[2].FrameKeyCount > 0)
                {
                    posValue.TranZ = (float)ftls[2].FrameData[nFind];
                }
                if (ftls[3].FrameKeyCount > 0)
                {
                    lookatPosValue.TranX = (float)ftls[3].FrameData[nFind];
                }
                if (ftls[4].FrameKeyCount > 0)
                {
                    lookatPosValue.TranY = (float)ftls[4].FrameData[nFind];
                }
                if (ftls[5].FrameKeyCount > 0)
                {
                    lookatPosValue.TranZ = (float)ftls[5].FrameData[nFind];
                }
                // The seek frame adds the group's world start and the edit start frame to the key
                // frame; for example, a key at 5 with group start 20 and edit start 0 seeks frame
                // 25.
                CommandHelper.SeekPlot_Trans((nFind + nGroupStartFrame) + this.m_ActionFrameKeyer.EditDataStartFrame);
                KTRSValue objValue = CommandHelper.GetObjectProperty(ParentObject.ID, EnumPropertyType.EPT_Object_Trans, 0) as KTRSValue;
                // Unit scale keeps the parent's scale out of the relative camera points.
                objValue.ScaleX = objValue.ScaleY = objValue.ScaleZ = 1;
                RTS_Movie RelativeCameraPosRTS = new RTS_Movie();
                RTS_Movie RelativeCameraTargetPosRTS = new RTS_Movie();
                // The three transforms are copied into unmanaged memory for the engine and freed
                // after both calls.
                IntPtr pTargetTrans = Marshal.AllocHGlobal(Marshal.SizeOf(objValue.TRS));
                Marshal.StructureToPtr(objValue.TRS, pTargetTrans, false);
                IntPtr pPosTrans = Marshal.AllocHGlobal(Marshal.SizeOf(posValue.TRS));
                Marshal.StructureToPtr(posValue.TRS, pPosTrans, false);
                IntPtr pLookatPosTrans = Marshal.AllocHGlobal(Marshal.SizeOf(lookatPosValue.TRS));
                Marshal.StructureToPtr(lookatPosValue.TRS, pLookatPosTrans, false);
                InteractiveHelper<RTS_Movie> helper = new InteractiveHelper<RTS_Movie>();
                // Same parent transform for both points, so position and look-at stay in one local
                // frame.
                RelativeCameraPosRTS = helper.GetProperty<IntPtr, IntPtr>(pTargetTrans, pPosTrans, new InteractiveHelper<RTS_Movie>.delegateTwoParam<IntPtr, IntPtr>(EngineLayer.atlEditor.GetRelativeRTS));
                RelativeCameraTargetPosRTS = helper.GetProperty<IntPtr, IntPtr>(pTargetTrans, pLookatPosTrans, new InteractiveHelper<RTS_Movie>.delegateTwoParam<IntPtr, IntPtr>(EngineLayer.atlEditor.GetRelativeRTS));
                Marshal.FreeHGlobal(pTargetTrans);
                Marshal.FreeHGlobal(pPosTrans);
                Marshal.FreeHGlobal(pLookatPosTrans);
                // The converted points are written at the matching edit frame.
                this.MoveCameraLineControl(bInc, RelativeCameraPosRTS, RelativeCameraTargetPosRTS, nFind + this.m_ActionFrameKeyer.EditDataStartFrame);
            }
            CommandHelper.EndSeekPlot_Trans();
            // Resamples each curve from its moved line and commits a clone of the timeline under
            // the property type held in its Tag.
            Dictionary<EnumPropertyType, KTimeLineBase> map = this.m_ActionFrameKeyer.EditDataMapTimeLine;
            foreach (KTimeLineBase tline in map.Values)
            {
                List<KFrameTimeLine> subLines = tline.TimeLines;
                foreach (KFrameTimeLine ftl in subLines)
                {
                    Line line = this.m_ActionFrameKeyer.GetLine((int)ftl.Tag);
                    ftl.FrameData = line.GetLogicalY(this.m_ActionFrameKeyer.EditDataStartFrame, this.m_ActionFrameKeyer.EditDataEndFrame);
                }
                EnumPropertyType property = (EnumPropertyType)tline.Tag;
                PlotDataManager.Instance.ChangeActionValue(null, this.m_ActionFrameKeyer.EditDataActionId, property, tline.Clone(), false, false);
            }
        }

        /// <summary>
        /// Rewrites a key track relative to the parent. At each key frame it builds the child's
        /// world transform in m_CurrentRTS from the curves, converts it with GetRelativeRTS against
        /// the parent's transform, and writes the result back into the marked curves. Each timeline
        /// is committed directly at the end.
        /// </summary>
        private void ChangeWorldSpaceToLocalSpace(KAction Action, KObject ParentObject, int nGroupStartFrame)
        {
            CommandHelper.StartSeekPlot_Trans();
            KActionKeyTrack track = Action as KActionKeyTrack;
            this.AttachAction(Action);
            KFrameTimeLine[] ftls = new KFrameTimeLine[9];
            int[] indexs = new int[9];
            List<KFrameTimeLine> posTls = (track[EnumPropertyType.EPT_Action_Track_TransTimeLine] as KTimeLineBase).TimeLines;
            ftls[0] = posTls[0];
            ftls[1] = posTls[1];
            ftls[2] = posTls[2];
            List<KFrameTimeLine> rotationTls = (track[EnumPropertyType.EPT_Action_Track_RotationTimeLine] as KTimeLineBase).TimeLines;
            ftls[3] = rotationTls[0];
            ftls[4] = rotationTls[1];
            ftls[5] = rotationTls[2];
            List<KFrameTimeLine> scalingTls = (track[EnumPropertyType.EPT_Action_Track_ScalingTimeLine] as KTimeLineBase).TimeLines;
            ftls[6] = scalingTls[0];
            ftls[7] = scalingTls[1];
            ftls[8] = scalingTls[2];
            for (int i = 0; i < 9; i++)
            {
                indexs[i] = 0;
            }
            bool bFind = false;
            while (!bFind)
            {
                bFind = true;
                // Starting minimum for the merge search over the nine curves.
                int nFind = 0x5f5e100;
                for (int i = 0; i < 9; i++)
                {
                    if (indexs[i] < ftls[i].FrameKeyCount)
                    {
                        int frame = ftls[i].FrameKeys[indexs[i]].nFrame;
                        if (frame < nFind)
                        {
                            nFind = frame;
                            bFind = false;
                        }
                    }
                }
                if (bFind)
                {
                    break;
                }
                // Marks and advances every curve keyed exactly at nFind.
                bool[] bInc = new bool[9];
                for (int i = 0; i < 9; i++)
                {
                    if (indexs[i] < ftls[i].FrameKeyCount)
                    {
                        int frame = ftls[i].FrameKeys[indexs[i]].nFrame;
                        if (frame == nFind)
                        {
                            bInc[i] = true;
                            indexs[i]++;
                        }
                    }
                }
                // Only curves that have keys overwrite m_CurrentRTS. The others keep their earlier
                // value, which carries over between frames and between actions of the same pack.
                if (ftls[0].FrameKeyCount > 0)
                {
                    this.m_CurrentRTS.TranX = (float)ftls[0].FrameData[nFind];
                }
                if (ftls[1].FrameKeyCount > 0)
                {
                    this.m_CurrentRTS.TranY = (float)ftls[1].FrameData[nFind];
                }
                if (ftls[2].FrameKeyCount > 0)
                {
                    this.m_CurrentRTS.TranZ = (float)ftls[2].FrameData[nFind];
                }
                if (ftls[3].FrameKeyCount > 0)
                {
                    this.m_CurrentRTS.RotationX = (float)ftls[3].FrameData[nFind];
                    // The curve holds degrees and the engine takes radians; for example, 90
                    // becomes about 1.5708.
                    this.m_CurrentRTS.RotationX = (float)((this.m_CurrentRTS.RotationX / ((float)180)) * Math.PI);
                }
                if (ftls[4].FrameKeyCount > 0)
                {
                    this.m_CurrentRTS.RotationY = (float)ftls[4].FrameData[nFind];
                    this.m_CurrentRTS.RotationY = (float)((this.m_CurrentRTS.RotationY / ((float)180)) * Math.PI);
                }
                if (ftls[5].FrameKeyCount > 0)
                {
                    this.m_CurrentRTS.RotationZ = (float)ftls[5].FrameData[nFind];
                    this.m_CurrentRTS.RotationZ = (float)((this.m_CurrentRTS.RotationZ / ((float)180)) * Math.PI);
                }
                if (ftls[6].FrameKeyCount > 0)
                {
                    this.m_CurrentRTS.ScaleX = (float)ftls[6].FrameData[nFind];
                }
                if (ftls[7].FrameKeyCount > 0)
                {
                    this.m_CurrentRTS.ScaleY = (float)ftls[7].FrameData[nFind];
                }
                if (ftls[8].FrameKeyCount > 0)
                {
                    this.m_CurrentRTS.ScaleZ = (float)ftls[8].FrameData[nFind];
                }
                // Seeks to the group's world start plus the edit start plus the key frame, as in
                // the camera variant.
                CommandHelper.SeekPlot_Trans((nFind + nGroupStartFrame) + this.m_ActionFrameKeyer.EditDataStartFrame);
                // Unlike the camera variant, the parent's scale is kept, so it takes part in the
                // relative transform.
                KTRSValue objValue = CommandHelper.GetObjectProperty(ParentObject.ID, EnumPropertyType.EPT_Object_Trans, 0) as KTRSValue;
                RTS_Movie rts = new RTS_Movie();
                // Parent and candidate transforms are copied into unmanaged memory for the engine
                // call and freed right after it.
                IntPtr pTargetTrans = Marshal.AllocHGlobal(Marshal.SizeOf(objValue.TRS));
                Marshal.StructureToPtr(objValue.TRS, pTargetTrans, false);
                IntPtr pChangeTrans = Marshal.AllocHGlobal(Marshal.SizeOf(this.m_CurrentRTS.TRS));
                Marshal.StructureToPtr(this.m_CurrentRTS.TRS, pChangeTrans, false);
                InteractiveHelper<RTS_Movie> helper = new InteractiveHelper<RTS_Movie>();
                rts = helper.GetProperty<IntPtr, IntPtr>(pTargetTrans, pChangeTrans, new InteractiveHelper<RTS_Movie>.delegateTwoParam<IntPtr, IntPtr>(EngineLayer.atlEditor.GetRelativeRTS));
                Marshal.FreeHGlobal(pTargetTrans);
                Marshal.FreeHGlobal(pChangeTrans);
                // Converts the engine's radians back to the degrees the rotation curves hold.
                rts.Rotation.x = (float)((rts.Rotation.x / Math.PI) * 180.0);
                rts.Rotation.y = (float)((rts.Rotation.y / Math.PI) * 180.0);
                rts.Rotation.z = (float)((rts.Rotation.z / Math.PI) * 180.0);
                this.MoveLineControl(bInc, rts, nFind + this.m_ActionFrameKeyer.EditDataStartFrame);
            }
            CommandHelper.EndSeekPlot_Trans();
            // Resamples each curve and commits a clone of every timeline under its Tag property.
            Dictionary<EnumPropertyType, KTimeLineBase> map = this.m_ActionFrameKeyer.EditDataMapTimeLine;
            foreach (KTimeLineBase tline in map.Values)
            {
                List<KFrameTimeLine> subLines = tline.TimeLines;
                foreach (KFrameTimeLine ftl in subLines)
                {
                    Line line = this.m_ActionFrameKeyer.GetLine((int)ftl.Tag);
                    ftl.FrameData = line.GetLogicalY(this.m_ActionFrameKeyer.EditDataStartFrame, this.m_ActionFrameKeyer.EditDataEndFrame);
                }
                EnumPropertyType property = (EnumPropertyType)tline.Tag;
                PlotDataManager.Instance.ChangeActionValue(null, this.m_ActionFrameKeyer.EditDataActionId, property, tline.Clone(), false, false);
            }
        }

        /// <summary>
        /// Returns the first action of type EAT_ActionGroup, or null when the array has none,
        /// including when it is empty.
        /// </summary>
        private KActionGroup GetActionGroup(KAction[] actions)
        {
            KActionGroup group1 = null;
            foreach (KAction action in actions)
            {
                if (action.Type == EnumActionType.EAT_ActionGroup)
                {
                    group1 = action as KActionGroup;
                    break;
                }
            }
            return group1;
        }

        /// <summary>
        /// Adds the start frames of action groups up the element chain recursively. For example, an
        /// action starting at 5 whose parent element has a group at 20, with nothing above that
        /// group, yields 25. The recursion on the group finds the group's own element through its
        /// ObjectID.
        /// </summary>
        private int GetStartFrameInWorldTime(KAction Action)
        {
            int nOrigianStartFrame = (int)Action[EnumPropertyType.EPT_ActionStartFrame];
            KElement element = PlotDataManager.Instance.PlotData.GetElementByObjectId(Action.ObjectID);
            // 0xffffffff is treated as no parent, and the action's own start frame is returned.
            if (element.ParentID != 0xffffffff)
            {
                KElement parentElement = PlotDataManager.Instance.PlotData.GetElement(element.ParentID);
                KAction[] actions = parentElement.Actions;
                KAction actionGroup = null;
                foreach (KAction action in actions)
                {
                    if (action.Type == EnumActionType.EAT_ActionGroup)
                    {
                        actionGroup = action;
                        break;
                    }
                }
                // The chain stops at a parent with no action group, even if elements further up
                // have one.
                if (actionGroup == null)
                {
                    return nOrigianStartFrame;
                }
                return (this.GetStartFrameInWorldTime(actionGroup) + nOrigianStartFrame);
            }
            return nOrigianStartFrame;
        }

        /// <summary>
        /// For each flagged slot (0 to 2 position, 3 to 5 look-at), finds the line control at
        /// nFrame and moves it, then sets the key's Y so the control and the key agree. Callers
        /// flag a slot only where that curve has a key at this frame.
        /// </summary>
        private void MoveCameraLineControl(bool[] bLeft, RTS_Movie RelativeCameraPosRTS, RTS_Movie RelativeCameraTargetPosRTS, int nFrame)
        {
            Dictionary<EnumPropertyType, KTimeLineBase> map = this.m_ActionFrameKeyer.EditDataMapTimeLine;
            if (bLeft[0])
            {
                KFrameTimeLine ftl = map[EnumPropertyType.EPT_Action_CameraTrack_PosTimeline].TimeLines[0];
                Line line = this.m_ActionFrameKeyer.GetLine((int)ftl.Tag);
                LineControler controler = line.GetLineControlerByFrame(nFrame);
                KFrameKey key = controler.Data as KFrameKey;
                // MoveTo updates the drawn control; the key's Y is set as well because the data is
                // read back from the key.
                controler.MoveTo(nFrame, RelativeCameraPosRTS.Trans.x);
                key.Y = RelativeCameraPosRTS.Trans.x;
            }
            if (bLeft[1])
            {
                KFrameTimeLine ftl = map[EnumPropertyType.EPT_Action_CameraTrack_PosTimeline].TimeLines[1];
                Line line = this.m_ActionFrameKeyer.GetLine((int)ftl.Tag);
                LineControler controler = line.GetLineControlerByFrame(nFrame);
                KFrameKey key = controler.Data as KFrameKey;
                controler.MoveTo(nFrame, RelativeCameraPosRTS.Trans.y);
                key.Y = RelativeCameraPosRTS.Trans.y;
            }
            if (bLeft[2])
            {
                KFrameTimeLine ftl = map[EnumPropertyType.EPT_Action_CameraTrack_PosTimeline].TimeLines[2];
                Line line = this.m_ActionFrameKeyer.GetLine((int)ftl.Tag);
                LineControler controler = line.GetLineControlerByFrame(nFrame);
                KFrameKey key = controler.Data as KFrameKey;
                controler.MoveTo(nFrame, RelativeCameraPosRTS.Trans.z);
                key.Y = RelativeCameraPosRTS.Trans.z;
            }

            if (bLeft[3])
            {
                KFrameTimeLine ftl = map[EnumPropertyType.EPT_Action_CameraTrack_LookatPosTimeLine].TimeLines[0];
                Line line = this.m_ActionFrameKeyer.GetLine((int)ftl.Tag);
                LineControler controler = line.GetLineControlerByFrame(nFrame);
                KFrameKey key = controler.Data as KFrameKey;
                controler.MoveTo(nFrame, RelativeCameraTargetPosRTS.Trans.x);
                key.Y = RelativeCameraTargetPosRTS.Trans.x;
            }
            if (bLeft[4])
            {
                KFrameTimeLine ftl = map[EnumPropertyType.EPT_Action_CameraTrack_LookatPosTimeLine].TimeLines[1];
                Line line = this.m_ActionFrameKeyer.GetLine((int)ftl.Tag);
                LineControler controler = line.GetLineControlerByFrame(nFrame);
                KFrameKey key = controler.Data as KFrameKey;
                controler.MoveTo(nFrame, RelativeCameraTargetPosRTS.Trans.y);
                key.Y = RelativeCameraTargetPosRTS.Trans.y;
            }
            if (bLeft[5])
            {
                KFrameTimeLine ftl = map[EnumPropertyType.EPT_Action_CameraTrack_LookatPosTimeLine].TimeLines[2];
                Line line = this.m_ActionFrameKeyer.GetLine((int)ftl.Tag);
                LineControler controler = line.GetLineControlerByFrame(nFrame);
                KFrameKey key = controler.Data as KFrameKey;
                controler.MoveTo(nFrame, RelativeCameraTargetPosRTS.Trans.z);
                key.Y = RelativeCameraTargetPosRTS.Trans.z;
            }
        }

        /// <summary>
        /// Same pattern for key tracks: slots 0 to 2 take translation, 3 to 5 take rotation in
        /// degrees and 6 to 8 take scaling, moving the control and the key's Y at nFrame for each
        /// flagged slot.
        /// </summary>
        private void MoveLineControl(bool[] bLeft, RTS_Movie RelativeRTS, int nFrame)
        {
            Dictionary<EnumPropertyType, KTimeLineBase> map = this.m_ActionFrameKeyer.EditDataMapTimeLine;
            if (bLeft[0])
            {
                KFrameTimeLine ftl = map[EnumPropertyType.EPT_Action_Track_TransTimeLine].TimeLines[0];
                Line line = this.m_ActionFrameKeyer.GetLine((int)ftl.Tag);
                LineControler controler = line.GetLineControlerByFrame(nFrame);
                KFrameKey key = controler.Data as KFrameKey;
                controler.MoveTo(nFrame, RelativeRTS.Trans.x);
                key.Y = RelativeRTS.Trans.x;
            }
            if (bLeft[1])
            {
                KFrameTimeLine ftl = map[EnumPropertyType.EPT_Action_Track_TransTimeLine].TimeLines[1];
                Line line = this.m_ActionFrameKeyer.GetLine((int)ftl.Tag);
                LineControler controler = line.GetLineControlerByFrame(nFrame);
                KFrameKey key = controler.Data as KFrameKey;
                controler.MoveTo(nFrame, RelativeRTS.Trans.y);
                key.Y = RelativeRTS.Trans.y;
            }
            if (bLeft[2])
            {
                KFrameTimeLine ftl = map[EnumPropertyType.EPT_Action_Track_TransTimeLine].TimeLines[2];
                Line line = this.m_ActionFrameKeyer.GetLine((int)ftl.Tag);
                LineControler controler = line.GetLineControlerByFrame(nFrame);
                KFrameKey key = controler.Data as KFrameKey;
                controler.MoveTo(nFrame, RelativeRTS.Trans.z);
                key.Y = RelativeRTS.Trans.z;
            }

            // Callers convert rotation to degrees before this call, so the values written here
            // match the curve's units.
            if (bLeft[3])
            {
                KFrameTimeLine ftl = map[EnumPropertyType.EPT_Action_Track_RotationTimeLine].TimeLines[0];
                Line line = this.m_ActionFrameKeyer.GetLine((int)ftl.Tag);
                LineControler controler = line.GetLineControlerByFrame(nFrame);
                KFrameKey key = controler.Data as KFrameKey;
                controler.MoveTo(nFrame, RelativeRTS.Rotation.x);
                key.Y = RelativeRTS.Rotation.x;
            }
            if (bLeft[4])
            {
                KFrameTimeLine ftl = map[EnumPropertyType.EPT_Action_Track_RotationTimeLine].TimeLines[1];
                Line line = this.m_ActionFrameKeyer.GetLine((int)ftl.Tag);
                LineControler controler = line.GetLineControlerByFrame(nFrame);
                KFrameKey key = controler.Data as KFrameKey;
                controler.MoveTo(nFrame, RelativeRTS.Rotation.y);
                key.Y = RelativeRTS.Rotation.y;
            }
            if (bLeft[5])
            {
                KFrameTimeLine ftl = map[EnumPropertyType.EPT_Action_Track_RotationTimeLine].TimeLines[2];
                Line line = this.m_ActionFrameKeyer.GetLine((int)ftl.Tag);
                LineControler controler = line.GetLineControlerByFrame(nFrame);
                KFrameKey key = controler.Data as KFrameKey;
                controler.MoveTo(nFrame, RelativeRTS.Rotation.z);
                key.Y = RelativeRTS.Rotation.z;
            }

            if (bLeft[6])
            {
                KFrameTimeLine ftl = map[EnumPropertyType.EPT_Action_Track_ScalingTimeLine].TimeLines[0];
                Line line = this.m_ActionFrameKeyer.GetLine((int)ftl.Tag);
                LineControler controler = line.GetLineControlerByFrame(nFrame);
                KFrameKey key = controler.Data as KFrameKey;
                controler.MoveTo(nFrame, RelativeRTS.Scaling.x);
                key.Y = RelativeRTS.Scaling.x;
            }
            if (bLeft[7])
            {
                KFrameTimeLine ftl = map[EnumPropertyType.EPT_Action_Track_ScalingTimeLine].TimeLines[1];
                Line line = this.m_ActionFrameKeyer.GetLine((int)ftl.Tag);
                LineControler controler = line.GetLineControlerByFrame(nFrame);
                KFrameKey key = controler.Data as KFrameKey;
                controler.MoveTo(nFrame, RelativeRTS.Scaling.y);
                key.Y = RelativeRTS.Scaling.y;
            }
            if (bLeft[8])
            {
                KFrameTimeLine ftl = map[EnumPropertyType.EPT_Action_Track_ScalingTimeLine].TimeLines[2];
                Line line = this.m_ActionFrameKeyer.GetLine((int)ftl.Tag);
                LineControler controler = line.GetLineControlerByFrame(nFrame);
                KFrameKey key = controler.Data as KFrameKey;
                controler.MoveTo(nFrame, RelativeRTS.Scaling.z);
                key.Y = RelativeRTS.Scaling.z;
            }
        }

        /// <summary>
        /// Makes ChildElement a child of ParentElement; nothing happens if either is null. The
        /// order matters: start frames are rebased and the group is sized first, the key conversion
        /// reads the parent's transform while the objects are still unpacked, and only then are the
        /// objects packed.
        /// </summary>
        public void PackObj(KElement ParentElement, KElement ChildElement, bool bSpaceTurn, object Sender, bool bSenderMessage)
        {
            if ((ParentElement != null) && (ChildElement != null))
            {
                KObject parentObject = ParentElement.MovieObject;
                KObject childObject = ChildElement.MovieObject;
                KAction[] parentActions = ParentElement.Actions;
                KAction[] childActions = ChildElement.Actions;
                KActionGroup group = this.GetActionGroup(parentActions);
                // Start of the parent's action group, or 0 when there is none, in which case start
                // frames are left as they are.
                int nStartFrame = group != null ? ((int)group[EnumPropertyType.EPT_ActionStartFrame]) : 0;
                float fMaxLength = 0;
                foreach (KAction action in childActions)
                {
                    // Rebases each child action onto the group, clamping at 0. With a group at 20,
                    // an action at 30 becomes 10 and one at 15 becomes 0.
                    if (nStartFrame > 0)
                    {
                        int actionStartFrame = (int)action[EnumPropertyType.EPT_ActionStartFrame];
                        actionStartFrame -= nStartFrame;
                        if (actionStartFrame <= 0)
                        {
                            actionStartFrame = 0;
                        }
                        PlotDataManager.Instance.ChangeActionValue(Sender, action.ID, EnumPropertyType.EPT_ActionStartFrame, actionStartFrame, bSenderMessage, false);
                    }
                    // The action's end frame is start plus length, and fMaxLength keeps the
                    // largest one, which is the length the group must cover.
                    float fActionLength = (int)action[EnumPropertyType.EPT_ActionStartFrame] + (float)action[EnumPropertyType.EPT_ActionLength];
                    if (fActionLength > fMaxLength)
                    {
                        fMaxLength = fActionLength;
                    }
                }
                // With no group, one is created starting at frame 0. It spans the child's longest
                // action, or 10 frames when the child has no actions.
                if (group == null)
                {
                    List<KValue> newValues = new List<KValue>();
                    if (childActions.Length == 0)
                    {
                        fMaxLength = 10;
                    }
                    newValues.AddRange(new KValue[] { 
					new KValue(EnumPropertyType.EPT_ActionStartFrame, 0), 
					new KValue(EnumPropertyType.EPT_ActionLength, fMaxLength)
				 });
                    group = PlotDataManager.Instance.AddAction(ParentElement.ID, EnumActionType.EAT_ActionGroup, newValues, false, Sender, bSenderMessage) as KActionGroup;
                }
                // An existing group is lengthened when needed but never shortened.
                if ((float)group[EnumPropertyType.EPT_ActionLength] < fMaxLength)
                {
                    PlotDataManager.Instance.ChangeActionValue(Sender, group.ID, EnumPropertyType.EPT_ActionLength, fMaxLength, bSenderMessage, false);
                }
                if (bSpaceTurn)
                {
                    // World start of the group, passed to the conversions so they can seek the
                    // parent's transform at each key's world frame.
                    int nGroupStartFrame = this.GetStartFrameInWorldTime(group);
                    // Seeds the running transform with the child's initial transform, so unkeyed
                    // components keep that value.
                    this.m_CurrentRTS = childObject[EnumPropertyType.EPT_Object_InitTrans] as KTRSValue;
                    // Only key tracks and camera tracks are converted; other action types keep
                    // their values.
                    foreach (KAction action in childActions)
                    {
                        if (action.Type == EnumActionType.EAT_KeyTrack)
                        {
                            this.ChangeWorldSpaceToLocalSpace(action, parentObject, nGroupStartFrame);
                        }
                        else if (action.Type == EnumActionType.EAT_CameraTrack)
                        {
                            this.ChangeCameraTrackWorldSpaceToLocalSpace(action, parentObject, nGroupStartFrame);
                        }
                    }
                }
                // Packs the objects in the engine and in the element tree, then stores the child's
                // transform relative to its new parent as its initial transform.
                CommandHelper.DoPackObject(childObject.ID, parentObject.ID);
                ParentElement.AddChild(ChildElement);
                KTRSValue value = CommandHelper.GetObjectProperty(childObject.ID, EnumPropertyType.EPT_Object_LocalTrans, 0) as KTRSValue;
                PlotDataManager.Instance.ChangeObjectValue(Sender, childObject.ID, EnumPropertyType.EPT_Object_InitTrans, value, false);
            }
        }

        /// <summary>
        /// Detaches ChildElement from ParentElement, and does nothing when either is null or the
        /// child's ParentID is not this parent. Keys are converted to world space while the objects
        /// are still packed, every converted timeline is committed, and only then are the objects
        /// unpacked and start frames shifted back.
        /// </summary>
        public void UnPackObj(KElement ParentElement, KElement ChildElement, bool bSpaceTurn, object Sender, bool bSenderMessage)
        {
            if ((ParentElement != null) && (ChildElement != null))
            {
                KObject parentObject = ParentElement.MovieObject;
                KObject childObject = ChildElement.MovieObject;
                KAction[] parentActions = ParentElement.Actions;
                KAction[] childActions = ChildElement.Actions;
                if (ChildElement.ParentID != ParentElement.ID)
                {
                    return;
                }
                KActionGroup group = this.GetActionGroup(parentActions);
                // Group start frame, added back to each child action after unpacking; 0 when the
                // parent has no group.
                int nStartFrame = group != null ? ((int)group[EnumPropertyType.EPT_ActionStartFrame]) : 0;
                if (bSpaceTurn)
                {
                    // Gathers converted timelines for every action first, so all readings are
                    // taken while the child is still packed and before anything is committed.
                    Dictionary<KAction, Dictionary<EnumPropertyType, KTimeLineBase>> LocalKeyMapTimelines = new Dictionary<KAction, Dictionary<EnumPropertyType, KTimeLineBase>>();
                    foreach (KAction action in childActions)
                    {
                        if (action.Type == EnumActionType.EAT_KeyTrack)
                        {
                            this.ChangeLocalSpaceToWorldSpace(action, childObject, ref LocalKeyMapTimelines);
                        }
                        else if (action.Type == EnumActionType.EAT_CameraTrack)
                        {
                            this.ChangeCameraLocalSpaceToWorldSpace(action, parentObject, ref LocalKeyMapTimelines);
                        }
                    }

                    // Commits a clone of every collected timeline under the property type held in
                    // its Tag.
                    foreach (KAction action in LocalKeyMapTimelines.Keys)
                    {
                        Dictionary<EnumPropertyType, KTimeLineBase> tempMapTimeLine = LocalKeyMapTimelines[action];
                        foreach (KTimeLineBase tline2 in tempMapTimeLine.Values)
                        {
                            EnumPropertyType property = (EnumPropertyType)tline2.Tag;
                            PlotDataManager.Instance.ChangeActionValue(null, action.ID, property, tline2.Clone(), false, false);
                        }
                    }
                }
                // Unpacks in the engine, then undoes the rebasing from PackObj; for example, 10
                // with a group at 20 returns to 30.
                CommandHelper.DoUnPackObject(childObject.ID, parentObject.ID);
                foreach (KAction action in childActions)
                {
                    if (nStartFrame > 0)
                    {
                        int actionStartFrame = (int)action[EnumPropertyType.EPT_ActionStartFrame];
                        actionStartFrame += nStartFrame;
                        if (actionStartFrame <= 0)
                        {
                            actionStartFrame = 0;
                        }
                        PlotDataManager.Instance.ChangeActionValue(Sender, action.ID, EnumPropertyType.EPT_ActionStartFrame, actionStartFrame, bSenderMessage, false);
                    }
                }
                // Removes the child from the tree and stores its EPT_Object_Trans as its initial
                // transform now that it has no parent.
                ParentElement.RemoveChild(ChildElement);
                KTRSValue value = CommandHelper.GetObjectProperty(childObject.ID, EnumPropertyType.EPT_Object_Trans, 0) as KTRSValue;
                PlotDataManager.Instance.ChangeObjectValue(Sender, childObject.ID, EnumPropertyType.EPT_Object_InitTrans, value, false);
            }
        }

        /// <summary>
        /// Returns the shared instance created at type initialization.
        /// </summary>
        public static KPackObjTool Instance
        {
            get
            {
                return m_Instance;
            }
        }

    }
}
