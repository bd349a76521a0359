/*
 * Imports a camera animation from an INI-style file into the plot data as a new camera element, a
 * new director element and three actions. ImportMaxAni first reads every frame into
 * CameraFrameDataList, multiplying positions by 2.54 and moving the file's second component to Z
 * and its third to Y. It then turns history recording off and calls AddCamera, AddDirector,
 * AddCameraTrack, AddCameraPers and AddCameraActive in that order, and restores the previous
 * setting. The first two store the new element IDs in m_nCameraID and m_nDirectorID, which the
 * three actions attach to or refer to. The track and FOV curves are written out as text and handed
 * to KTimeLineXYZ.Parse and KTimeLine.Parse.
 */
using System.Globalization;
using System;

using System.Windows.Forms;
using CurveDataEditControlLib.Utils;
using MovieEditor.DataLayer;
using MovieEditor.TimeLine;
using MovieEditor.History;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

namespace MovieEditor
{
    /// <summary>
    /// 这个类用来导入Max导出的摄像机动画数据。
    /// </summary>
    public class KMaxCameraAniLoader
    {
        /// <summary>
        /// Holds the "frameNum" value, used as the last frame index: frames 0 through nFrameNum are
        /// read, and it also becomes each curve action's length and UsefulRangeMax.
        /// </summary>
        private int nFrameNum = 0;

        /// <summary>
        /// Values for one frame after unit scaling and axis reordering; nFrame is the loop index
        /// the frame was read at.
        /// </summary>
        private class KCameraFrameData
        {
            public int nFrame = 0;
            public float fFov = 0;
            public Positon3D Position = new Positon3D();
            public Positon3D LookatPosition = new Positon3D();
        }
        /// <summary>
        /// Filled by ImportMaxAni in ascending frame order, then read by AddCameraTrack and
        /// AddCameraPers to build their timelines.
        /// </summary>
        private List<KCameraFrameData> CameraFrameDataList = new List<KCameraFrameData>();

        /// <summary>
        /// uint.MaxValue marks "no element yet"; each ID is set only when AddNewElement returns a
        /// non-null element.
        /// </summary>
        private uint m_nCameraID = uint.MaxValue;
        private uint m_nDirectorID = uint.MaxValue;

        public void ImportMaxAni(string strFileName)
        {
            // The same StringBuilder and capacity are reused for every key read from the file.
            const int nTotalLen = 260;
            StringBuilder sb = new StringBuilder(nTotalLen);

            // If the key is missing the default "0" is returned, so the loop below still reads a
            // single frame, frame 0.
            FileHelper.ReadIniFile("ROOT", "frameNum", "0", sb, nTotalLen, strFileName);

            nFrameNum = int.Parse(sb.ToString().Trim());

            // The bound is inclusive: frameNum 3 reads sections "0frame" through "3frame", giving
            // four entries.
            for (int i = 0; i <= nFrameNum; i++)
            {
                // Section names are the frame index followed by "frame", for example "12frame".
                string strFrameID = i.ToString() + "frame";

                KCameraFrameData frameData = new KCameraFrameData();

                FileHelper.ReadIniFile(strFrameID, "Position", "0,0,0", sb, nTotalLen, strFileName);
                // Expects at least three comma-separated numbers; a missing key falls back to
                // "0,0,0".
                string[] strBuf = sb.ToString().Trim().Split(new char[] { ',' });
                // The file's second value goes to Z and its third to Y, all scaled by 2.54:
                // "10,20,30" becomes X 25.4, Y 76.2, Z 50.8.
                frameData.Position.X = float.Parse(strBuf[0], CultureInfo.InvariantCulture) * 2.54f;
                frameData.Position.Y = float.Parse(strBuf[2], CultureInfo.InvariantCulture) * 2.54f;
                frameData.Position.Z = float.Parse(strBuf[1], CultureInfo.InvariantCulture) * 2.54f;

                // Look-at points get the same scaling and axis reordering as positions.
                FileHelper.ReadIniFile(strFrameID, "LookAt", "0,0,0", sb, nTotalLen, strFileName);
                strBuf = sb.ToString().Trim().Split(new char[] { ',' });
                frameData.LookatPosition.X = float.Parse(strBuf[0], CultureInfo.InvariantCulture) * 2.54f;
                frameData.LookatPosition.Y = float.Parse(strBuf[2], CultureInfo.InvariantCulture) * 2.54f;
                frameData.LookatPosition.Z = float.Parse(strBuf[1], CultureInfo.InvariantCulture) * 2.54f;

                // FOV defaults to 55 when missing and is neither scaled nor reordered.
                FileHelper.ReadIniFile(strFrameID, "FOV", "55", sb, nTotalLen, strFileName);
                frameData.fFov = float.Parse(sb.ToString().Trim(), CultureInfo.InvariantCulture);

                frameData.nFrame = i;

                CameraFrameDataList.Add(frameData);
            }

            // Recording is switched off while all the elements and actions are added, and the
            // earlier value is put back at the end.
            bool bOldValue = KHistoryManager.Instance.Enable;
            KHistoryManager.Instance.Enable = false;

            // Camera and director must be created before the actions, because the actions use
            // m_nCameraID and m_nDirectorID.
            AddCamera();

            AddDirector();
            AddCameraTrack();
            AddCameraPers();
            AddCameraActive();

            KHistoryManager.Instance.Enable = bOldValue;
        }

        /// <summary>
        /// Creates a director element whose only property is its name. On success, its animation
        /// group is created and its ID is kept for the perspective and active-camera actions.
        /// </summary>
        private void AddDirector()
        {
            List<KValue> valueList = new List<KValue>();
            valueList.Add(new KValue(EnumPropertyType.EPT_TEXT, EditorLayer.m_bIsCurrentUICultureChinese ? "导演01" : "Director01"));
            ObjectParam param = new ObjectParam(EnumObjectType.MOT_DIRECTOR, string.Empty, valueList);
            KElement element = PlotDataManager.Instance.AddNewElement(param, this);

            if (element != null)
            {
                PlotDataManager.Instance.AddElementAniGroup(element.ID);
                m_nDirectorID = element.ID;
            }
        }

        /// <summary>
        /// Creates a hidden camera element placed where the editor camera currently is. It has unit
        /// scale and no rotation, and its target is the editor camera's look-at point. The current
        /// and initial properties get the same transform and target values.
        /// </summary>
        private void AddCamera()
        {
            string strContent = @"data\editor\MovieModel\Camera.Mesh";
            //创建。
            EditorData editorData = new EditorData();
            // The m_CameraPos and m_CameraLookAt fields read below are taken from editorData after
            // this array is assigned.
            editorData.CameraPosAnLookAtRoll = (float[])CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_CameraPosLookAtRoll);

            KTRSValue ts = new KTRSValue();
            ts.TranX = editorData.m_CameraPosX;
            ts.TranY = editorData.m_CameraPosY;
            ts.TranZ = editorData.m_CameraPosZ;
            ts.ScaleX = ts.ScaleY = ts.ScaleZ = 1.0f;
            ts.RotationX = ts.RotationY = ts.RotationZ = 0.0f;

            Positon3D pos3d = new Positon3D();
            pos3d.X = editorData.m_CameraLookAtX;
            pos3d.Y = editorData.m_CameraLookAtY;
            pos3d.Z = editorData.m_CameraLookAtZ;

            List<KValue> valueList = new List<KValue>();

            // "D3" pads to at least three digits: an ID of 7 gives "Camera_007", and 1234 stays
            // "1234".
            string strIndex = PlotDataManager.Instance.PlotData.CurElementID.ToString("D3");
            string strName = EditorLayer.m_bIsCurrentUICultureChinese ? "摄像机_" + strIndex : "Camera_" + strIndex;

            valueList.AddRange(new KValue[]
            {
                new KValue(EnumPropertyType.EPT_Object_Trans, ts),
                new KValue(EnumPropertyType.EPT_Object_InitTrans, ts),
                new KValue(EnumPropertyType.EPT_Object_CameraTarget_Trans, pos3d),
                new KValue(EnumPropertyType.EPT_Object_CameraTarget_InitTrans, pos3d),
                new KValue(EnumPropertyType.EPT_Object_Visable, false),
                new KValue(EnumPropertyType.EPT_TEXT, strName),
            });

            ObjectParam param = new ObjectParam(EnumObjectType.MOT_CAMERA, strContent, valueList);
            KElement element = PlotDataManager.Instance.AddNewElement(param, this);

            if (element != null)
            {
                // The animation group is created before the ID is stored, so later AddAction calls
                // on this camera find it in place.
                PlotDataManager.Instance.AddElementAniGroup(element.ID);
                m_nCameraID = element.ID;
            }
        }

        /// <summary>
        /// Adds a camera-track action on the camera element, spanning frames 0 to nFrameNum. It
        /// carries two XYZ timelines, one for position and one for look-at, both built from
        /// CameraFrameDataList.
        /// </summary>
        private void AddCameraTrack()
        {
            string strValue = Helper.GetActionPrefix(EnumActionType.EAT_CameraTrack);
            List<KValue> valueList = new List<KValue>();
            // The action's name is the type prefix combined with the camera's ID.
            strValue = Helper.ActionTextAppendIndex(strValue, m_nCameraID);

            valueList.Add(new KValue(EnumPropertyType.EPT_TEXT, strValue));
            valueList.Add(new KValue(EnumPropertyType.EPT_ActionStartFrame, 0));
            valueList.Add(new KValue(EnumPropertyType.EPT_ActionLength, (float)nFrameNum));

            //位置设置。
            string strPosTimeLine = string.Empty;

            {
                // Builds one section per axis (j 0, 1, 2 for X, Y, Z) and joins the sections with
                // "#". Each section is a key list joined by "%", then "*", then the plain values
                // joined by ",".
                for (int j = 0; j < 3; j++)
                {
                    string strString1 = "";
                    foreach (KCameraFrameData data in CameraFrameDataList)
                    {
                        float fValue = 0;
                        switch (j)
                        {
                            case 0:
                                fValue = data.Position.X;
                                break;
                            case 1:
                                fValue = data.Position.Y;
                                break;
                            case 2:
                                fValue = data.Position.Z;
                                break;
                            default:
                                break;
                        }

                        // Each key is written as the frame, the value three times with "0" between
                        // them, and the line type. For frame 2 with X 1.5 this gives
                        // "2,1.500,0,1.500,0,1.500,Linear".
                        strString1 += data.nFrame.ToString() + ",";
                        // "f3" with the invariant culture always writes a dot decimal separator,
                        // so a locale decimal comma cannot be confused with the field separator.
                        strString1 += fValue.ToString("f3", CultureInfo.InvariantCulture) + ",";
                        strString1 += "0" + ",";
                        strString1 += fValue.ToString("f3", CultureInfo.InvariantCulture) + ",";
                        strString1 += "0" + ",";
                        strString1 += fValue.ToString("f3", CultureInfo.InvariantCulture) + ",";
                        // An enum's ToString gives its name, so this writes "Linear".
                        strString1 += LineType.Linear.ToString();
                        strString1 += "%";
                    }

                    // Removes the trailing "%" so the key list ends with the last key.
                    if (strString1.EndsWith("%"))
                    {
                        strString1 = strString1.Substring(0, strString1.Length - 1);
                    }

                    // "*" separates this axis's key list from its plain value list.
                    strPosTimeLine += strString1 + "*";

                    // The plain value list holds the same values in frame order without keys. Two
                    // frames with X 1.5 and 2 give "1.500,2.000".
                    string strString2 = "";
                    foreach (KCameraFrameData data in CameraFrameDataList)
                    {
                        float fValue = 0;
                        switch (j)
                        {
                            case 0:
                                fValue = data.Position.X;
                                break;
                            case 1:
                                fValue = data.Position.Y;
                                break;
                            case 2:
                                fValue = data.Position.Z;
                                break;
                            default:
                                break;
                        }

                        strString2 += fValue.ToString("f3", CultureInfo.InvariantCulture) + ",";
                    }

                    if (strString2.EndsWith(","))
                    {
                        strString2 = strString2.Substring(0, strString2.Length - 1);
                    }

                    strPosTimeLine += strString2 + "#";
                }

                // Removes the final "#" so the string ends with the Z section's value list.
                if (strPosTimeLine.EndsWith("#"))
                {
                    strPosTimeLine = strPosTimeLine.Substring(0, strPosTimeLine.Length - 1);
                }
            }

            KTimeLineXYZ timeLineXYZ = KTimeLineXYZ.Parse(strPosTimeLine);
            timeLineXYZ.UsefulRangeMin = 0;
            // The useful range matches the frames read, 0 through nFrameNum.
            timeLineXYZ.UsefulRangeMax = nFrameNum;

            valueList.Add(new KValue(EnumPropertyType.EPT_Action_CameraTrack_PosTimeline, timeLineXYZ));

            //LookAt。
            string strLookatTimeLine = string.Empty;


            {
                // Same layout as the position string, taken from the look-at points.
                for (int j = 0; j < 3; j++)
                {
                    string strString1 = "";
                    foreach (KCameraFrameData data in CameraFrameDataList)
                    {
                        float fValue = 0;
                        switch (j)
                        {
                            case 0:
                                fValue = data.LookatPosition.X;
                                break;
                            case 1:
                                fValue = data.LookatPosition.Y;
                                break;
                            case 2:
                                fValue = data.LookatPosition.Z;
                                break;
                            default:
                                break;
                        }

                        strString1 += data.nFrame.ToString() + ",";
                        strString1 += fValue.ToString("f3", CultureInfo.InvariantCulture) + ",";
                        strString1 += "0" + ",";
                        strString1 += fValue.ToString("f3", CultureInfo.InvariantCulture) + ",";
                        strString1 += "0" + ",";
                        strString1 += fValue.ToString("f3", CultureInfo.InvariantCulture) + ",";
                        strString1 += LineType.Linear.ToString();
                        strString1 += "%";
                    }

                    if (strString1.EndsWith("%"))
                    {
                        strString1 = strString1.Substring(0, strString1.Length - 1);
                    }

                    strLookatTimeLine += strString1 + "*";

                    string strString2 = "";
                    foreach (KCameraFrameData data in CameraFrameDataList)
                    {
                        float fValue = 0;
                        switch (j)
                        {
                            case 0:
                                fValue = data.LookatPosition.X;
                                break;
                            case 1:
                                fValue = data.LookatPosition.Y;
                                break;
                            case 2:
                                fValue = data.LookatPosition.Z;
                                break;
                            default:
                                break;
                        }

                        strString2 += fValue.ToString("f3", CultureInfo.InvariantCulture) + ",";
                    }

                    if (strString2.EndsWith(","))
                    {
                        strString2 = strString2.Substring(0, strString2.Length - 1);
                    }

                    strLookatTimeLine += strString2 + "#";
                }

                if (strLookatTimeLine.EndsWith("#"))
                {
                    strLookatTimeLine = strLookatTimeLine.Substring(0, strLookatTimeLine.Length - 1);
                }
            }

            KTimeLineXYZ tlLookatPos = KTimeLineXYZ.Parse(strLookatTimeLine);
            tlLookatPos.UsefulRangeMin = 0;
            tlLookatPos.UsefulRangeMax = nFrameNum;

            valueList.Add(new KValue(EnumPropertyType.EPT_Action_CameraTrack_LookatPosTimeLine, tlLookatPos));

            // Attached to the camera element; Guid.Empty is passed for the action's GUID argument.
            PlotDataManager.Instance.AddAction(m_nCameraID, EnumActionType.EAT_CameraTrack, valueList, Guid.Empty, this);

        }

        /// <summary>
        /// Adds a perspective action with a single FOV timeline spanning frames 0 to nFrameNum. It
        /// is named with the camera's ID but added to the director element.
        /// </summary>
        private void AddCameraPers()
        {
            string strValue = Helper.GetActionPrefix(EnumActionType.EAT_CameraPerspective);
            List<KValue> valueList = new List<KValue>();
            strValue = Helper.ActionTextAppendIndex(strValue, m_nCameraID);

            valueList.Add(new KValue(EnumPropertyType.EPT_TEXT, strValue));
            valueList.Add(new KValue(EnumPropertyType.EPT_ActionStartFrame, 0));
            valueList.Add(new KValue(EnumPropertyType.EPT_ActionLength, (float)nFrameNum));
  
            //FOV设置。
            string strFovTimeLine = string.Empty;

            {
                // Uses the same key and value layout as the track, but with a single section and
                // no per-axis loop.
                string strString1 = "";
                foreach (KCameraFrameData data in CameraFrameDataList)
                {
                    float fValue = 0;
                    fValue = data.fFov;

                    strString1 += data.nFrame.ToString() + ",";
                    strString1 += fValue.ToString("f3", CultureInfo.InvariantCulture) + ",";
                    strString1 += "0" + ",";
                    strString1 += fValue.ToString("f3", CultureInfo.InvariantCulture) + ",";
                    strString1 += "0" + ",";
                    strString1 += fValue.ToString("f3", CultureInfo.InvariantCulture) + ",";
                    strString1 += LineType.Linear.ToString();
                    strString1 += "%";
                }

                if (strString1.EndsWith("%"))
                {
                    strString1 = strString1.Substring(0, strString1.Length - 1);
                }

                strFovTimeLine += strString1 + "*";

                string strString2 = "";
                foreach (KCameraFrameData data in CameraFrameDataList)
                {
                    float fValue = 0;
                    fValue = data.fFov;
                    
                    strString2 += fValue.ToString("f3", CultureInfo.InvariantCulture) + ",";
                }

                if (strString2.EndsWith(","))
                {
                    strString2 = strString2.Substring(0, strString2.Length - 1);
                }

                strFovTimeLine += strString2 + "#";

                // With only one section, the "#" appended just above is removed at once, so the
                // string ends with the value list.
                if (strFovTimeLine.EndsWith("#"))
                {
                    strFovTimeLine = strFovTimeLine.Substring(0, strFovTimeLine.Length - 1);
                }
            }


            // Parsed as a single-curve KTimeLine, not an XYZ timeline.
            KTimeLine timeLineFov = KTimeLine.Parse(strFovTimeLine);
            timeLineFov.UsefulRangeMin = 0;
            timeLineFov.UsefulRangeMax = nFrameNum;

            valueList.Add(new KValue(EnumPropertyType.EPT_Action_CameraPerspective_FovTimeLine, timeLineFov));

            PlotDataManager.Instance.AddAction(m_nDirectorID,
                EnumActionType.EAT_CameraPerspective, valueList, Guid.Empty, this);
        }

        /// <summary>
        /// Adds a one-frame action at frame 0 on the director, whose ActiveCameraElementID value is
        /// the imported camera's ID.
        /// </summary>
        private void AddCameraActive()
        {
            string strValue = Helper.GetActionPrefix(EnumActionType.EAT_CameraActive);
            List<KValue> valueList = new List<KValue>();
            strValue = Helper.ActionTextAppendIndex(strValue, m_nDirectorID);

            valueList.Add(new KValue(EnumPropertyType.EPT_TEXT, strValue));
            valueList.Add(new KValue(EnumPropertyType.EPT_ActionStartFrame, 0));
            valueList.Add(new KValue(EnumPropertyType.EPT_ActionLength, 1f));
            // In C#'s default unchecked context, an unset m_nCameraID of uint.MaxValue casts to
            // -1.
            valueList.Add(new KValue(EnumPropertyType.EPT_Action_ActiveCameraElementID, (int)m_nCameraID));

            PlotDataManager.Instance.AddAction(m_nDirectorID,
                EnumActionType.EAT_CameraActive,
                valueList, Guid.Empty, this);
        }
    }
}
