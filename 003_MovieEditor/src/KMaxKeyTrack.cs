/*
 * Loads position keys from the same INI-style frame layout into timeLineTrans, shifting every key
 * by nStartFrame. Each position is multiplied by 2.54, and the file's second value goes to
 * TimeLines[2] and its third to TimeLines[1]. After all keys are added, each axis timeline gets a
 * per-frame data array filled from its keys.
 */
using System.Globalization;
using MovieEditor.TimeLine;
using CurveDataEditControlLib.Utils;
using System.Text;
using System.Windows;

namespace MovieEditor
{
    /// <summary>
    /// 读取Max导出的关键帧数据。
    /// </summary>
    public class KMaxKeyTrack
    {
        private int m_nMaxFrame;

        public int MaxFrame
        {
            set { m_nMaxFrame = value; }
            get { return m_nMaxFrame; }
        }

        public KTimeLineXYZ timeLineTrans = new KTimeLineXYZ();			//绝对量。

        /// <summary>
        /// 读取Max导出的位置数据。
        /// </summary>
        /// <param name="strFileName"></param>
        /// <param name="nStartFrame"></param>
        /// <returns></returns>
        public bool LoadData(string strFileName, int nStartFrame)
        {
            const int nTotalLen = 260;
            StringBuilder sb = new StringBuilder(nTotalLen);

            FileHelper.ReadIniFile("ROOT", "frameNum", "0", sb, nTotalLen, strFileName);
            int nFrameCount = 0;

            nFrameCount = int.Parse(sb.ToString().Trim());
            // The bound is exclusive: frameNum 10 reads "0frame" to "9frame", sets MaxFrame to 9
            // and the useful range to nStartFrame..nStartFrame+9.
            m_nMaxFrame = nFrameCount - 1;

            for (int i = 0; i < nFrameCount; i++)
            {
                FileHelper.ReadIniFile(i.ToString() + "frame", "Position", "0,0,0", sb, nTotalLen, strFileName);
                string[] strBuf = sb.ToString().Trim().Split(new char[] { ',' });

                // Keys are offset by nStartFrame: with nStartFrame 100, file frame 0 becomes key
                // frame 100.
                int nCurFrame = i + nStartFrame;
                float fValue = float.Parse(strBuf[0], CultureInfo.InvariantCulture) * 2.54f;

                KFrameTimeLine timeline = timeLineTrans.TimeLines[0];
                AddFrameKey(timeline, nCurFrame, fValue);

                fValue = float.Parse(strBuf[2], CultureInfo.InvariantCulture) * 2.54f;
                timeline = timeLineTrans.TimeLines[1];
                AddFrameKey(timeline, nCurFrame, fValue);


                fValue = float.Parse(strBuf[1], CultureInfo.InvariantCulture) * 2.54f;
                timeline = timeLineTrans.TimeLines[2];
                AddFrameKey(timeline, nCurFrame, fValue);
            }

            timeLineTrans.UsefulRangeMin = nStartFrame;
            timeLineTrans.UsefulRangeMax = nStartFrame + m_nMaxFrame;

            foreach (KFrameTimeLine timeline in timeLineTrans.TimeLines)
            {
                SetFrameDataByFrameKey(timeline);
            }

            return true;
        }

        /// <summary>
        /// Adds one linear key; both control points sit at x 0 with the key's own value.
        /// </summary>
        private void AddFrameKey(KFrameTimeLine timeline, float fFrame, float fValue)
        {
            KFrameKey frameKey = new KFrameKey();
            frameKey.Frame = fFrame;
            frameKey.Y = fValue;
            frameKey.lineType = LineType.Linear;
            frameKey.ControlPoint1 = new Point(0, fValue);
            frameKey.ControlPoint2 = new Point(0, fValue);
            timeline.AddFrameKey(frameKey);
        }

        /// <summary>
        /// 从关键帧数据里得到具体的帧数据。
        /// </summary>
        /// <param name="timeLine"></param>
        private void SetFrameDataByFrameKey(KFrameTimeLine timeLine)
        {
            // Builds an array indexed from frame 0 up to the last key's nFrame. With keys in
            // ascending nFrame order, each slot takes the Y of the first key at or after that
            // frame. Keys at frame 2 (Y 5) and frame 4 (Y 9) give [5,5,5,9,9]. With no keys, the
            // array is a single 0.
            KFrameKey[] keys = timeLine.FrameKeys;
            int nCurIndex = 0;
            int nMaxFrame = 0;
            if (keys.Length >= 1)
            {
                nMaxFrame = keys[keys.Length - 1].nFrame;
            }
            double[] data = new double[nMaxFrame + 1];

            foreach (KFrameKey key in keys)
            {
                for (; nCurIndex <= key.nFrame; nCurIndex++)
                {
                    data[nCurIndex] = key.Y;
                }
            }

            timeLine.FrameData = data;
        }

    }
}
