/*
 * Loads a per-frame position track from an INI file into an XYZ timeline, shifting its keys so
 * they start at a chosen frame. LoadData adds one Bezier key per frame to each axis of
 * timeLineTrans and sets the timeline's useful range. It then has SetFrameDataByFrameKey fill each
 * axis's FrameData with one value for every frame index up to that axis's last key.
 */
using System.Globalization;
using System;
using System.Text;
using System.Windows;
using MovieEditor.TimeLine;
using CurveDataEditControlLib.Utils;

namespace MovieEditor
{
    public class KMaxKeyTrack
    {
        private int m_nMaxFrame;        
        public int MaxFrame
        {
            get { return m_nMaxFrame; }
            set { m_nMaxFrame = value; }
        }

        public KTimeLineXYZ timeLineTrans = new KTimeLineXYZ();

        public KMaxKeyTrack()
        {            
            
        }

        public bool LoadData(String strFileName, int nStartFrame)
        {
            int nStrMaxLen = 260;
            StringBuilder str = new StringBuilder(nStrMaxLen);
            FileHelper.ReadIniFile("ROOT", "frameNum", "0", str, nStrMaxLen, strFileName);
            int FrameCount = 0;
            FrameCount = int.Parse(str.ToString().Trim());

            // The bound is exclusive: frameNum = 50 reads "0frame" through "49frame" and sets
            // MaxFrame to 49.
            m_nMaxFrame = FrameCount - 1;
            for (int i = 0; i < FrameCount; i++)
            {
                string index = i + "frame";
                FileHelper.ReadIniFile(index, "Position", "0,0,0", str, nStrMaxLen, strFileName);
                String[] strPos = str.ToString().Trim().Split(',');
                // Keys are shifted by nStartFrame, so the file's frame 0 lands on nStartFrame.
                int nFrameIndex = i + nStartFrame;

                float fPosX = float.Parse(strPos[0], CultureInfo.InvariantCulture) * 2.54f;
                KFrameTimeLine timelineX = timeLineTrans.TimeLines[0];
                AddFrameKey(timelineX, nFrameIndex, fPosX);

                // The file's third component goes to Y and its second to Z, each multiplied by
                // 2.54.
                fPosX = float.Parse(strPos[2], CultureInfo.InvariantCulture) * 2.54f;
                KFrameTimeLine timelineY = timeLineTrans.TimeLines[1];
                AddFrameKey(timelineY, nFrameIndex, fPosX);

                fPosX = float.Parse(strPos[1], CultureInfo.InvariantCulture) * 2.54f;
                KFrameTimeLine timelineZ = timeLineTrans.TimeLines[2];
                AddFrameKey(timelineZ, nFrameIndex, fPosX);
            }

            // With frameNum 50 and nStartFrame 10, the range is 10 to 59.
            timeLineTrans.UsefulRangeMin = nStartFrame;
            timeLineTrans.UsefulRangeMax = nStartFrame + m_nMaxFrame;

            foreach (KFrameTimeLine frameTimeLine in timeLineTrans.TimeLines)
            {
                SetFrameDataByFrameKey(frameTimeLine);
            }

            // Returns true whenever it finishes; parse failures throw instead of returning false.
            return true;
        }

        private void AddFrameKey(KFrameTimeLine timeline, float fFrame, float fValue)
        {
            KFrameKey frameKey = new KFrameKey();
            frameKey.Frame = fFrame;
            frameKey.Y = fValue;
            frameKey.lineType = LineType.Bezier;
            // Both control points are placed at (0, value).
            frameKey.ControlPoint1 = new Point(0, fValue);
            frameKey.ControlPoint2 = new Point(0, fValue);
            timeline.AddFrameKey(frameKey);
        }

        /// <summary>
        /// Each frame takes the Y of the first key at or after it. For example, keys at 10 (Y 3)
        /// and 12 (Y 5) fill indices 0 to 10 with 3 and indices 11 to 12 with 5.
        /// </summary>
        private void SetFrameDataByFrameKey(KFrameTimeLine timeLine)
        {
            KFrameKey[] frameKeys = timeLine.FrameKeys;
            int nToFrame = 0;
            int nFromFrame = 0;
            if (frameKeys.Length >= 1)
                nToFrame = frameKeys[frameKeys.Length - 1].nFrame;

            // This is a dense array from index 0 up to the last key's frame. When the timeline has
            // no keys, it holds a single zero.
            double[] frameSpaceData = new double[nToFrame + 1];
            foreach (KFrameKey frameKey in frameKeys)
            {
                // This relies on FrameKeys being in ascending frame order. A key at or below an
                // earlier key's frame writes nothing.
                for (; nFromFrame <= frameKey.nFrame; nFromFrame++)
                {
                    frameSpaceData[nFromFrame] = frameKey.Y;
                }
            }

            timeLine.FrameData = frameSpaceData;
        }
    }
}
