/*
 * Imports a per-frame camera animation from an INI file and turns it into editor data: a hidden
 * camera element, a director element, and three actions that drive them. ImportMaxAni reads every
 * frame section into CameraFrameDataList. Then, with history recording switched off, it creates
 * the camera and the director, whose IDs the action builders read from m_nCameraID and
 * m_nDirectorID. AddCameraTrack builds position and look-at XYZ timelines on the camera, while
 * AddCameraPers builds a field-of-view timeline and AddCameraActive a one-frame activation, both
 * on the director. Each timeline is written out as a text string and read back through
 * KTimeLineXYZ.Parse or KTimeLine.Parse.
 */
using System.Globalization;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using MovieEditor.DataLayer;
using MovieEditor.TimeLine;
using MovieEditor.History;
using CurveDataEditControlLib.Utils;

namespace MovieEditor
{    
    /// <summary>
    /// ImportMaxAni fills nFrameNum and the frame list, and the timeline builders read them
    /// afterwards.
    /// </summary>
    public class KMaxCameraAniLoader
    {
        /// <summary>
        /// Highest frame index read from the ROOT section. Frames 0 through nFrameNum are read, and
        /// this value is also used as the action length and the upper end of each useful range.
        /// </summary>
        private int nFrameNum;
        /// <summary>
        /// One imported frame, stored with positions already scaled and with Y and Z already
        /// swapped.
        /// </summary>
        private class KCameraFrameData
        {
            public int nFrame;
            public float fFov;
            public Positon3D Position = new Positon3D();
            public Positon3D LookatPosition = new Positon3D();
        }
        private List<KCameraFrameData> CameraFrameDataList = new List<KCameraFrameData>();
        /// <summary>
        /// Stays uint.MaxValue until AddCamera gets an element back, so AddCamera must run before
        /// the action builders that read it.
        /// </summary>
        private uint m_nCameraID = uint.MaxValue;
        /// <summary>
        /// Stays uint.MaxValue until AddDirector gets an element back. AddCameraPers and
        /// AddCameraActive attach their actions to this ID.
        /// </summary>
        private uint m_nDirectorID = uint.MaxValue;

        public void ImportMaxAni(String strFileName)
        {
            int nStrMaxLen = 260;
            // The same builder is reused for every ReadIniFile call, and its text is parsed right
            // after each call.
            StringBuilder str = new StringBuilder(nStrMaxLen);
            FileHelper.ReadIniFile("ROOT", "frameNum", "0", str, nStrMaxLen, strFileName);
            // A missing frameNum falls back to "0", which still reads one frame. Text that is not
            // an integer makes int.Parse throw.
            nFrameNum = int.Parse(str.ToString().Trim());
            // The bound is inclusive: with frameNum = 100, sections "0frame" through "100frame"
            // are read, giving 101 frames.
            for (int i = 0; i <= nFrameNum; i++)
            {
                string index = i + "frame";
                KCameraFrameData frameData = new KCameraFrameData();
                FileHelper.ReadIniFile(index, "Position", "0,0,0", str, nStrMaxLen, strFileName);
                String[] strPos = str.ToString().Trim().Split(',');
                // The file's second component becomes Z and its third becomes Y, and each is
                // multiplied by 2.54. For example, "10,20,30" gives X 25.4, Y 76.2, Z 50.8. A
                // value with fewer than three comma-separated parts throws here.
                frameData.Position.X = float.Parse(strPos[0], CultureInfo.InvariantCulture)*2.54f;
                frameData.Position.Y = float.Parse(strPos[2], CultureInfo.InvariantCulture)*2.54f;
                frameData.Position.Z = float.Parse(strPos[1], CultureInfo.InvariantCulture)*2.54f;

                FileHelper.ReadIniFile(index, "LookAt", "0,0,0", str, nStrMaxLen, strFileName);
                strPos = str.ToString().Trim().Split(',');
                // The look-at point gets the same axis swap and scaling as Position.
                frameData.LookatPosition.X = float.Parse(strPos[0], CultureInfo.InvariantCulture)*2.54f;
                frameData.LookatPosition.Y = float.Parse(strPos[2], CultureInfo.InvariantCulture)*2.54f;
                frameData.LookatPosition.Z = float.Parse(strPos[1], CultureInfo.InvariantCulture)*2.54f;

                FileHelper.ReadIniFile(index, "FOV", "55", str, nStrMaxLen, strFileName);
                // FOV is stored as read, without scaling, and is 55 when the key is absent.
                frameData.fFov = float.Parse(str.ToString().Trim(), CultureInfo.InvariantCulture);
                frameData.nFrame = i;

                CameraFrameDataList.Add(frameData);
            }
            //导入摄像机和导演并不需要记录撤销栈，所以配合添加只为了使用PlotDataManager.Instance.AddNewElement等函数，
            //这里暂时取消历史栈记录。
            bool enable = KHistoryManager.Instance.Enable;
            KHistoryManager.Instance.Enable = false;
            
            // The order matters. AddCamera and AddDirector set the two IDs, which the three action
            // builders then use as owners and in their display text.
            AddCamera();
            AddDirector();
            AddCameraTrack();
            AddCameraPers();
            AddCameraActive();

            // Puts back whatever state history recording had before the import, rather than
            // forcing it on.
            KHistoryManager.Instance.Enable = enable;
        }

        private void AddDirector()
        {
            List<KValue> KVList = new List<KValue>();
            KVList.Add(new KValue(EnumPropertyType.EPT_TEXT, EditorLayer.m_bIsCurrentUICultureChinese ? "导演01" : "Director01"));
            ObjectParam objParam = new ObjectParam(EnumObjectType.MOT_DIRECTOR, string.Empty, KVList);
            // AddNewElement may return null. In that case no animation group is added and
            // m_nDirectorID keeps uint.MaxValue.
            KElement element = PlotDataManager.Instance.AddNewElement(objParam, this);
            if (element != null)
            {
                PlotDataManager.Instance.AddElementAniGroup(element.ID);
                m_nDirectorID = element.ID;
            }
        }

        private void AddCamera()
        {
            string strFileName = "data\\editor\\MovieModel\\Camera.Mesh";
            EditorData edData = default(EditorData);
            // The array read from EPT_Editor_CameraPosLookAtRoll is assigned to edData. Its camera
            // position and look-at fields then seed the new camera's transform and target.
            edData.CameraPosAnLookAtRoll = (float[])CommandHelper.GetEditorProperty(EnumPropertyType.EPT_Editor_CameraPosLookAtRoll);
            KTRSValue trans = new KTRSValue();
            trans.TranX = edData.m_CameraPosX;
            trans.TranY = edData.m_CameraPosY;
            trans.TranZ = edData.m_CameraPosZ;
            // Scale is one and rotation is zero, so only the translation comes from the editor
            // data.
            trans.ScaleX = trans.ScaleY = trans.ScaleZ = 1.0f;
            trans.RotationX = trans.RotationY = trans.RotationZ = 0f;

            Positon3D lookatTrans = new Positon3D();
            lookatTrans.X = edData.m_CameraLookAtX;
            lookatTrans.Y = edData.m_CameraLookAtY;
            lookatTrans.Z = edData.m_CameraLookAtZ;

            // CurElementID is padded to three digits, so 7 gives "Camera_007", or the Chinese
            // prefix plus "007".
            string sIndex = PlotDataManager.Instance.PlotData.CurElementID.ToString("D3");
            string sCamera = (EditorLayer.m_bIsCurrentUICultureChinese ? "摄像机_" : "Camera_") + sIndex;

            // The same transform and target objects are passed as both the current and the initial
            // values, and the camera is created with Visable set to false.
            List<KValue> kvList = new List<KValue>
            {
                new KValue(EnumPropertyType.EPT_Object_Trans, trans),
                new KValue(EnumPropertyType.EPT_Object_InitTrans, trans),
                new KValue(EnumPropertyType.EPT_Object_CameraTarget_Trans, lookatTrans),
                new KValue(EnumPropertyType.EPT_Object_CameraTarget_InitTrans, lookatTrans),
                new KValue(EnumPropertyType.EPT_Object_Visable, false),
                new KValue(EnumPropertyType.EPT_TEXT, sCamera)
            };

            ObjectParam objParam = new ObjectParam(EnumObjectType.MOT_CAMERA, strFileName, kvList);
            KElement element = PlotDataManager.Instance.AddNewElement(objParam, this);
            if (element != null)
            {
                PlotDataManager.Instance.AddElementAniGroup(element.ID);
                m_nCameraID = element.ID;
            }
        }
        /// <summary>
        /// Adds one EAT_CameraTrack action to the camera, starting at frame 0 and lasting nFrameNum
        /// frames. It holds two XYZ timelines: the eye position and the look-at point.
        /// </summary>
        private void AddCameraTrack()
        {
            string strText = Helper.GetActionPrefix(EnumActionType.EAT_CameraTrack);
            string strShowText = strText;

            List<KValue> kvList = new List<KValue>();
            strShowText = Helper.ActionTextAppendIndex(strShowText, m_nCameraID);
            kvList.Add(new KValue(EnumPropertyType.EPT_TEXT, strShowText));
            kvList.Add(new KValue(EnumPropertyType.EPT_ActionStartFrame, 0));
            kvList.Add(new KValue(EnumPropertyType.EPT_ActionLength, (float)nFrameNum));
            string str = String.Empty;
            // Each axis j (0 = X, 1 = Y, 2 = Z) becomes one segment. A segment is the key list,
            // then "*", then the plain per-frame values, and segments are joined by "#".
            for (int j = 0; j < 3; j++)
            {
                string str1 = "";
                foreach (KCameraFrameData frameData in CameraFrameDataList)
                {
                    float value = 0f;
                    switch (j)
                    {
                        case 0: value = frameData.Position.X; break;
                        case 1: value = frameData.Position.Y; break;
                        case 2: value = frameData.Position.Z; break;
                    }
                    // A key is written as the frame, then the value three times with "0" between
                    // them, then the line type name "Bezier", and keys are joined by "%". For
                    // example, frame 3 at 12.5 gives "3,12.500,0,12.500,0,12.500,Bezier".
                    str1 += frameData.nFrame.ToString() + ",";
                    str1 += value.ToString("f3", CultureInfo.InvariantCulture) + ",";
                    str1 += "0,";
                    str1 += value.ToString("f3", CultureInfo.InvariantCulture) + ",";
                    str1 += "0,";
                    str1 += value.ToString("f3", CultureInfo.InvariantCulture) + ",";
                    str1 += LineType.Bezier.ToString();
                    str1 += "%";
                }
                // Removes the separator after the last key. With no frames the string stays empty.
                if (str1.EndsWith("%"))
                {
                    str1 = str1.Substring(0, str1.Length - 1);
                }
                str += str1 + "*";
                string str2 = "";
                foreach (KCameraFrameData frameData in CameraFrameDataList)
                {
                    float value = 0f;
                    switch (j)
                    {
                        case 0: value = frameData.Position.X; break;
                        case 1: value = frameData.Position.Y; break;
                        case 2: value = frameData.Position.Z; break;
                    }
                    // The values use the "f3" format with '.' decimals, so no comma falls inside a
                    // number that this list splits on.
                    str2 += value.ToString("f3", CultureInfo.InvariantCulture) + ",";
                }
                if (str2.EndsWith(","))
                {
                    str2 = str2.Substring(0, str2.Length - 1);
                }
                str += str2 + "#";

            }
            // Two frames with X values 1 and 2 give the X segment
            // "0,1.000,0,1.000,0,1.000,Bezier%1,2.000,0,2.000,0,2.000,Bezier*1.000,2.000". The "#"
            // after the Z segment is cut here.
            if (str.EndsWith("#"))
            {
                str = str.Substring(0, str.Length - 1);
            }
            KTimeLineXYZ posTimeLine = KTimeLineXYZ.Parse(str);

            // Limits the usable range to the imported frames, 0 through nFrameNum.
            posTimeLine.UsefulRangeMin = 0;
            posTimeLine.UsefulRangeMax = nFrameNum;
            
            kvList.Add(new KValue(EnumPropertyType.EPT_Action_CameraTrack_PosTimeline, posTimeLine));


            // Same layout as the position string, but built from the look-at point.
            string str3 = String.Empty;
            for (int j = 0; j < 3; j++)
            {
                string str1 = "";
                foreach (KCameraFrameData frameData in CameraFrameDataList)
                {
                    float value = 0f;
                    switch (j)
                    {
                        case 0: value = frameData.LookatPosition.X; break;
                        case 1: value = frameData.LookatPosition.Y; break;
                        case 2: value = frameData.LookatPosition.Z; break;
                    }
                    str1 += frameData.nFrame.ToString() + ",";
                    str1 += value.ToString("f3", CultureInfo.InvariantCulture) + ",";
                    str1 += "0,";
                    str1 += value.ToString("f3", CultureInfo.InvariantCulture) + ",";
                    str1 += "0,";
                    str1 += value.ToString("f3", CultureInfo.InvariantCulture) + ",";
                    str1 += LineType.Bezier.ToString();
                    str1 += "%";
                }
                if (str1.EndsWith("%"))
                {
                    str1 = str1.Substring(0, str1.Length - 1);
                }
                str3 += str1 + "*";
                string str2 = "";
                foreach (KCameraFrameData frameData in CameraFrameDataList)
                {
                    float value = 0f;
                    switch (j)
                    {
                        case 0: value = frameData.LookatPosition.X; break;
                        case 1: value = frameData.LookatPosition.Y; break;
                        case 2: value = frameData.LookatPosition.Z; break;
                    }
                    str2 += value.ToString("f3", CultureInfo.InvariantCulture) + ",";
                }
                if (str2.EndsWith(","))
                {
                    str2 = str2.Substring(0, str2.Length - 1);
                }
                str3 += str2 + "#";

            }
            if (str3.EndsWith("#"))
            {
                str3 = str3.Substring(0, str3.Length - 1);
            }
            KTimeLineXYZ PosTimeLine = KTimeLineXYZ.Parse(str3);

            PosTimeLine.UsefulRangeMin = 0;
            PosTimeLine.UsefulRangeMax = nFrameNum;

            kvList.Add(new KValue(EnumPropertyType.EPT_Action_CameraTrack_LookatPosTimeLine, PosTimeLine));


            // The track is attached to the camera element. If AddCamera got no element, this call
            // receives uint.MaxValue.
            PlotDataManager.Instance.AddAction(m_nCameraID, EnumActionType.EAT_CameraTrack, kvList, false, this);

        }
        /// <summary>
        /// Builds a single-curve KTimeLine of field-of-view keys, laid out like one axis of the
        /// camera track, and adds it as an EAT_CameraPerspective action.
        /// </summary>
        private void AddCameraPers()
        {
            string strText = Helper.GetActionPrefix(EnumActionType.EAT_CameraPerspective);
            string strShowText = strText;

            List<KValue> kvList = new List<KValue>();

            // The text index comes from the camera ID, even though the action itself is added
            // under the director.
            strShowText = Helper.ActionTextAppendIndex(strShowText, m_nCameraID);
            kvList.Add(new KValue(EnumPropertyType.EPT_TEXT, strShowText));
            kvList.Add(new KValue(EnumPropertyType.EPT_ActionStartFrame, 0));
            kvList.Add(new KValue(EnumPropertyType.EPT_ActionLength, (float)nFrameNum));

            string str = String.Empty;
            string str1 = "";
            foreach (KCameraFrameData frameData in CameraFrameDataList)
            {
                float value = 0f;
                value = frameData.fFov;
                str1 += frameData.nFrame.ToString() + ",";
                str1 += value.ToString("f3", CultureInfo.InvariantCulture) + ",";
                str1 += "0,";
                str1 += value.ToString("f3", CultureInfo.InvariantCulture) + ",";
                str1 += "0,";
                str1 += value.ToString("f3", CultureInfo.InvariantCulture) + ",";
                str1 += LineType.Bezier.ToString();
                str1 += "%";
            }
            if (str1.EndsWith("%"))
            {
                str1 = str1.Substring(0, str1.Length - 1);
            }
            str += str1 + "*";
            string str2 = "";
            foreach (KCameraFrameData frameData in CameraFrameDataList)
            {
                float value = 0f;
                value = frameData.fFov;
                str2 += value.ToString("f3", CultureInfo.InvariantCulture) + ",";
            }
            if (str2.EndsWith(","))
            {
                str2 = str2.Substring(0, str2.Length - 1);
            }
            str += str2 + "#";

            // The "#" appended above is removed again, since a single curve has no second segment
            // to separate.
            if (str.EndsWith("#"))
            {
                str = str.Substring(0, str.Length - 1);
            }
            KTimeLine posTimeLine = KTimeLine.Parse(str);
            posTimeLine.UsefulRangeMin = 0;
            posTimeLine.UsefulRangeMax = nFrameNum;

            kvList.Add(new KValue(EnumPropertyType.EPT_Action_CameraPerspective_FovTimeLine, posTimeLine));

            // The owner here is the director, not the camera.
            PlotDataManager.Instance.AddAction(m_nDirectorID, EnumActionType.EAT_CameraPerspective, kvList, false, this);

        }
        /// <summary>
        /// Adds a one-frame EAT_CameraActive action to the director, starting at frame 0, that
        /// names the imported camera as the active one.
        /// </summary>
        private void AddCameraActive()
        {
            string strText = Helper.GetActionPrefix(EnumActionType.EAT_CameraActive);
            string strShowText = strText;

            List<KValue> kvList = new List<KValue>();

            strShowText = Helper.ActionTextAppendIndex(strShowText, m_nDirectorID);
            kvList.Add(new KValue(EnumPropertyType.EPT_TEXT, strShowText));
            kvList.Add(new KValue(EnumPropertyType.EPT_ActionStartFrame, 0));
            kvList.Add(new KValue(EnumPropertyType.EPT_ActionLength, 1f));

            // The ID is stored as an int. Under C#'s default unchecked conversion, a camera ID
            // left at uint.MaxValue becomes -1.
            kvList.Add(new KValue(EnumPropertyType.EPT_Action_ActiveCameraElementID, (int)m_nCameraID));

            PlotDataManager.Instance.AddAction(m_nDirectorID, EnumActionType.EAT_CameraActive, kvList, false, this);
        }
    }
}
