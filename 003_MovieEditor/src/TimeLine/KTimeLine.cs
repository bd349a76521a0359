/*
 * Models an animation track as one or more per-channel key curves (KFrameTimeLine) over an
 * inclusive frame range. It turns that track into text and back, works out which frames need
 * sampling, and packs the sampled values into unmanaged memory. Create picks a concrete subclass
 * by EM_TimeLineType, and each subclass constructor builds its fixed, named channels. Parse
 * rebuilds a track from the '#'-joined text that ToString produces, and Clone copies a track by
 * going through ToString and Parse. A caller sizes a native buffer with GetBufferSize, then fills
 * it with WriteToBuffer; both recompute the same frame list from GetDiscreteFrame.
 */
namespace MovieEditor.TimeLine
{
    using CurveDataEditControlLib.Utils;
    using MovieEditor.DataLayer;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Text;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using System.Windows;
    using Point = System.Windows.Point;
    using MessageBox = System.Windows.Forms.MessageBox;

    /// <summary>
    /// Line基础类
    /// </summary>
    public class KTimeLineBase
    {
        /// <summary>
        ///时间轴线Id
        /// </summary>
        protected int m_nLineID;

        /// <summary>
        /// Line类型
        /// </summary>
        protected EM_TimeLineType m_eType;

        /// <summary>
        /// Line父级
        /// </summary>
        protected KTimeLineBase m_Parent;

        /// <summary>
        /// Line中的控标值
        /// </summary>
        protected object m_Tag;

        /// <summary>
        /// 控制线Name
        /// </summary>
        protected string m_strName = string.Empty;

        /// <summary>
        /// Line起始范围
        /// </summary>
        protected int m_nUsefulRangeMin;

        /// <summary>
        /// Line结束范围
        /// </summary>
        protected int m_nUsefulRangeMax;

        /// <summary>
        /// Line中的控制线(即FrameDataLine)列表
        /// </summary>
        protected List<KFrameTimeLine> m_TimeLines = new List<KFrameTimeLine>();

        /// <summary>
        /// Protected, so tracks are made through a subclass constructor or Create, and each
        /// subclass sets m_eType and adds its own channels.
        /// </summary>
        protected KTimeLineBase()
        {

        }

        /// <summary>
        /// line类型
        /// </summary>
        public EM_TimeLineType TimeLineType
        {
            get
            {
                // Set only by subclass constructors and copied by Clone; the base class never
                // assigns it.
                return m_eType;
            }
        }

        /// <summary>
        /// line ID
        /// </summary>
        public int LineID
        {
            get { return m_nLineID; }
            set { m_nLineID = value; }
        }

        /// <summary>
        /// 时间线名称
        /// </summary>
        public string Name
        {
            get { return m_strName; }
            set { m_strName = value; }
        }

        /// <summary>
        /// Line中的控制线(即FrameDataLine)列表
        /// </summary>
        public List<KFrameTimeLine> TimeLines
        {
            get
            {
                return m_TimeLines;
            }
        }

        /// <summary>
        /// Line父级
        /// </summary>
        public KTimeLineBase Parent
        {
            get
            {
                return m_Parent;
            }
            set
            {
                m_Parent = value;
            }
        }

        /// <summary>
        /// Line的控标值
        /// </summary>
        public object Tag
        {
            get
            {
                return m_Tag;
            }
            set
            {
                m_Tag = value;
            }
        }

        /// <summary>
        /// Line的起始范围
        /// </summary>
        public virtual int UsefulRangeMin
        {
            get
            {
                return m_nUsefulRangeMin;
            }
            set
            {
                m_nUsefulRangeMin = value;
            }
        }

        /// <summary>
        /// Line的结束范围
        /// </summary>
        public virtual int UsefulRangeMax
        {
            get
            {
                return m_nUsefulRangeMax;
            }
            set
            {
                m_nUsefulRangeMax = value;
            }
        }

        /// <summary>
        /// Line的长度
        /// </summary>
        public int UsefulLength
        {
            get
            {
                // The range is inclusive at both ends, so min 0 and max 99 give 100 frames; min
                // equal to max gives 1.
                return m_nUsefulRangeMax - m_nUsefulRangeMin + 1;
            }
        }

        /// <summary>
        /// Maps a type tag to a freshly built track with its default channels. Any value without a
        /// case falls through to default and returns null, so callers must check the result.
        /// </summary>
        public static KTimeLineBase Create(EM_TimeLineType type)
        {
            KTimeLineBase line = null;

            switch (type)
            {
                case EM_TimeLineType.EM_X:
                    line = new KTimeLine();
                    break;
                case EM_TimeLineType.EM_XY:
                    line = new KTimeLineXY();
                    break;
                case EM_TimeLineType.EM_XYZ:
                    line = new KTimeLineXYZ();
                    break;
                case EM_TimeLineType.EM_XYZW:
                    line = new KTimeLineXYZW();
                    break;
                case EM_TimeLineType.EM_Color:
                    line = new KFrameTimeLineColor();
                    break;
                case EM_TimeLineType.EM_IKBone:
                    line = new KTimeLineIKBone();
                    break;
                case EM_TimeLineType.EM_RCParameterGroup:
                    line = new KTimeLineRCEffectGroup();
                    break;
                default:
                    break;
            }

            return line;
        }

        /// <summary>
        /// 添加控制线
        /// </summary>
        /// <param name="timeLine"></param>
        public void AddFrameTimeLine(KFrameTimeLine timeLine)
        {
            // Parent is set before adding, so every channel added through this method can reach
            // its owning track.
            timeLine.Parent = this;
            m_TimeLines.Add(timeLine);
        }

        /// <summary>
        /// 移除控制线
        /// </summary>
        public void RemoveFrameTimeLine(KFrameTimeLine timeLine)
        {
            // Clears the back-reference as well as removing the channel from the list.
            timeLine.Parent = null;
            m_TimeLines.Remove(timeLine);
        }

        /// <summary>
        /// 返回控制线数量
        /// </summary>
        public int TimeLineCount
        {
            get
            {
                return m_TimeLines.Count;
            }
        }

        /// <summary>
        /// 返回控制线长度
        /// </summary>
        public int GetFrameDataLength()
        {
            // Returns the longest FrameDataLength among the channels, or 0 when there are none;
            // channels of different lengths are not padded here.
            int nValue = 0;

            foreach (KFrameTimeLine nextFrame in m_TimeLines)
            {
                if (nValue < nextFrame.FrameDataLength)
                {
                    nValue = nextFrame.FrameDataLength;
                }
            }

            return nValue;
        }

        public virtual List<KTimeLineBase> GetSubLines() 
        {
            // The base track has no nested tracks, so it returns a new empty list on each call and
            // never null.
            return new List<KTimeLineBase>();
        }

        /// <summary>
        /// 返回Line里控制线最大结束范围
        /// </summary>
        public virtual int GetMaxFrame()
        {
            // Starts at -1, so a track with no channels reports -1; otherwise it returns the
            // largest MaxFrame of any channel.
            int nMax = -1;

            foreach (KFrameTimeLine timeLine in m_TimeLines)
            {
                int ncurFrame = timeLine.MaxFrame;

                if (ncurFrame > nMax)
                {
                    nMax = ncurFrame;
                }
            }

            return nMax;
        }

        public override string ToString()
        {
            // Capacity is only a guess of 128 characters per channel; the builder grows if the
            // text is longer.
            StringBuilder result = new StringBuilder(128 * m_TimeLines.Count);

            foreach (KFrameTimeLine timeLine in m_TimeLines)
            {
                // Each channel's text is followed by '#', so three channels give "a#b#c#" before
                // the trim below.
                result.Append(timeLine.ToString());
                result.Append("#");
            }

            // Drops the one trailing separator so the subclass Parse methods see exactly one part
            // per channel; with no channels the result is "".
            if (result.Length > 0 && result[result.Length - 1] == '#')
            {
                result.Remove(result.Length - 1, 1);
            }

            return result.ToString();
        }

        public virtual int GetDiscreteFrameNum()
        {
            // Recomputes the whole frame list, so GetBufferSize and WriteToBuffer each pay for a
            // full GetDiscreteFrame pass.
            return GetDiscreteFrame().Count;
        }

        /// <summary>
        /// Builds the ascending list of absolute frames to sample: every in-range key frame, every
        /// frame inside a curve-type span, and both range ends. Example: range 0..10 with keys 2
        /// Linear, 4 Bezier, 7 Linear, 9 Linear. Key 2 is marked; key 4 opens a span closed by key
        /// 7, giving range (4,7); key 9 is marked. Filling 4..7 and adding 0 and 10 gives
        /// 0,2,4,5,6,7,9,10.
        /// </summary>
        public virtual List<int> GetDiscreteFrame()
        {
            List<int> result = new List<int>();
            // One flag per frame in the range, indexed by frame minus m_nUsefulRangeMin, so range
            // 5..9 uses indices 0..4.
            bool[] frames = new bool[m_nUsefulRangeMax - m_nUsefulRangeMin + 1];
            List<KPair> keyRanges = new List<KPair>();

            foreach (KFrameTimeLine timeLine in m_TimeLines)
            {
                // If any channel has no keys at all, the method returns an empty list at once, and
                // the range ends are not added either.
                if (timeLine.FrameKeyCount == 0)
                {
                    return result;
                }
            }

            foreach (KFrameTimeLine timeLine in m_TimeLines)
            {
                KFrameKey[] frameKeys = timeLine.FrameKeys;

                // Keys are sorted by Frame so each segment scan walks forward in time; only the
                // local array is reordered, not the channel's own keys.
                frameKeys = frameKeys.OrderBy(frameKey => frameKey.Frame).ToArray();

                int i = 0;
                int j = 0;
                while (i < frameKeys.Length)
                {
                    // Keys outside the range are skipped for marking but still take part in the
                    // segment scan below.
                    if (frameKeys[i].nFrame >= m_nUsefulRangeMin && frameKeys[i].nFrame <= m_nUsefulRangeMax)
                    {
                        frames[frameKeys[i].nFrame - m_nUsefulRangeMin] = true;
                    }
                    // A curve-type key opens a segment that reaches up to and including the next
                    // Linear key, or to the last key if none follows. Every frame between the two
                    // ends is later marked, because a curve needs dense samples while a straight
                    // segment can be rebuilt from its end keys.
                    if (frameKeys[i].lineType == LineType.Smooth || frameKeys[i].lineType == LineType.Bezier || frameKeys[i].lineType == LineType.Poly)
                    {
                        KPair keyRange = new KPair();
                        keyRange.a = frameKeys[i].nFrame;
                        // Scans forward from the key after the curve key, marking each key it
                        // passes, until it reaches a Linear key or runs out of keys.
                        j = i + 1;
                        while (j < frameKeys.Length)
                        {
                            keyRange.b = frameKeys[j].nFrame;
                            if ((int)(keyRange.b) >= m_nUsefulRangeMin && (int)(keyRange.b) <= m_nUsefulRangeMax)
                            {
                                frames[(int)(keyRange.b) - m_nUsefulRangeMin] = true;
                            }

                            if (frameKeys[j].lineType == LineType.Linear)
                            {
                                break;
                            }
                            ++j;
                        }

                        if (keyRange.b != null)
                        {
                            keyRanges.Add(keyRange);
                        }
                        // Jumps past the key that closed the span. That key has already been
                        // marked, so it is not looked at again as a start; when the scan hit the
                        // end, i moves past the array length and the loop stops.
                        i = j + 1;
                    }
                    else
                    {
                        ++i;
                    }
                }
            }

            // Marks every frame from a span's start key through its end key. Parts outside the
            // range are clipped, so a span 3..12 in range 5..9 marks 5 to 9.
            foreach (KPair keyRange in keyRanges)
            {
                for (int i = (int)keyRange.a; i <= (int)keyRange.b; ++i)
                {
                    if (i >= m_nUsefulRangeMin && i <= m_nUsefulRangeMax)
                    {
                        frames[i - m_nUsefulRangeMin] = true;
                    }
                }
            }

            // The first and last frames of the range are always sampled, whatever the keys are.
            frames[0] = true;
            frames[m_nUsefulRangeMax - m_nUsefulRangeMin] = true;

            // Walking the flags in order yields the absolute frame numbers in ascending order with
            // no duplicates.
            for (int frame = m_nUsefulRangeMin; frame <= m_nUsefulRangeMax; ++frame)
            {
                if (frames[frame - m_nUsefulRangeMin])
                {
                    result.Add(frame);
                }
            }

            return result;
        }

        public virtual int GetBufferSize()
        {
            // A bare base track writes nothing, so its buffer size is 0; each concrete track type
            // supplies its own layout.
            return 0;
        }

        public virtual int WriteToBuffer(IntPtr BufferPtr, int nBufferSize)
        {
            return 0;
        }

        public virtual object Clone()
        {   
            // The base returns null; each concrete track overrides it with a rebuild through its
            // own Parse.
            return null;
        }

        public override bool Equals(object obj)
        {
            // Two tracks are equal when their serialized channel text matches and, if the other
            // object is a track too, their range ends and LineID match. Name and type are not
            // compared.
            string myself = this.ToString();
            string other = obj.ToString();

            bool result = myself == other;
            if (obj is KTimeLineBase)
            {
                KTimeLineBase otherLine = (obj as KTimeLineBase);
                bool rangeCondition = ((UsefulRangeMin == otherLine.UsefulRangeMin) && (UsefulRangeMax == otherLine.UsefulRangeMax)) && (LineID == otherLine.LineID);
                result &= rangeCondition;
            }
                
            return result;
        }

        public override int GetHashCode()
        {
            // Returns the same value for every instance, which keeps it consistent with Equals but
            // puts all tracks in one hash bucket.
            return 0;
        }

        /// <summary>
        /// Rebases the track so its range starts at frame 0. For each channel it drops keys before
        /// the old start, shifts the remaining keys and their control points, and resamples
        /// FrameData into the new length. If a channel has no key at the old start, it adds a
        /// Linear key at frame 0.
        /// </summary>
        public void oldConversionNew()
        {
            try
            {
                // This flag is reset for each channel. It is cleared once that channel has a key
                // exactly at UsefulRangeMin.
                bool isLacking = true;
                // Length of the old inclusive range, which becomes the new range length; for
                // example 5..9 gives 5.
                int frameNum = m_nUsefulRangeMax - m_nUsefulRangeMin + 1;

                foreach (KFrameTimeLine timeLine in m_TimeLines)
                {
                    List<KFrameKey> delFrameKey = new List<KFrameKey>();
                    isLacking = true;

                    foreach (KFrameKey frameKey in timeLine.ListFrameKeys)
                    {
                        // This test uses the key's frame before the shift below, so it removes
                        // keys that lay before the old range start.
                        if (frameKey.Frame < m_nUsefulRangeMin)
                        {
                            delFrameKey.Add(frameKey);
                        }

                        if (frameKey.nFrame == m_nUsefulRangeMin)
                        {
                            isLacking = false;
                        }

                        // The control-point shift uses the range start, at ten
                        // units per frame, matching the *10 scale used for the control points of
                        // the new frame-0 key below.
                        float moveNum = m_nUsefulRangeMin * 10;
                        // Subtracts the old start from every key, including keys queued for
                        // deletion. With start 5, a key at 7 moves to 2.
                        frameKey.Frame -= m_nUsefulRangeMin;
                        frameKey.ControlPoint1 = new Point(frameKey.ControlPoint1.X - moveNum, frameKey.ControlPoint1.Y);
                        frameKey.ControlPoint2 = new Point(frameKey.ControlPoint2.X - moveNum, frameKey.ControlPoint2.Y);
                    }

                    double[] frameData = new double[frameNum];
                    int length = timeLine.FrameData.Length;
                    // Copies FrameData from the old start onward into a new array. Past the end of
                    // the old data it repeats the last value, or writes 0 if there was none.
                    // Example: start 5, frameNum 5 and old length 8 give old[5], old[6], old[7],
                    // old[7], old[7].
                    for (int i = 0; i < frameNum; ++i)
                    {
                        int frame = m_nUsefulRangeMin + i;
                        if (frame < length)
                        {
                            frameData[i] = timeLine.FrameData[frame];
                        }
                        else if (length >= 1)
                        {
                            frameData[i] = timeLine.FrameData[length - 1];
                        }
                        else
                        {
                            frameData[i] = 0;
                        }
                    }

                    // Keys are removed after the foreach over ListFrameKeys has ended rather than
                    // while it is still enumerating the same collection.
                    foreach (KFrameKey frameKey in delFrameKey)
                    {
                        timeLine.ListFrameKeys.Remove(frameKey);
                    }
                    // The added key takes its value from the first resampled sample, so the curve
                    // starts where the old data did at the old range start.
                    if (isLacking) {
                        KFrameKey keyframe0 = new KFrameKey();
                        keyframe0.Frame = 0;
			            keyframe0.Y = frameData[0];
                        // Control points are set 50 units either side in X, with Y on the same
                        // ten-times scale used for the control-point shift above.
                        keyframe0.ControlPoint1 = new Point(-50, keyframe0.Y * 10);
                        keyframe0.ControlPoint2 = new Point(50, keyframe0.Y * 10);
                        keyframe0.lineType = LineType.Linear;
                        timeLine.ListFrameKeys.Add(keyframe0);
                    }
                    timeLine.FrameData = frameData;
                }
                // The range fields are updated only after every channel has been converted, so an
                // exception in the loop leaves them unchanged.
                m_nUsefulRangeMax = frameNum - 1;
                m_nUsefulRangeMin = 0;
            }
            catch (Exception ex)
            {
                // Failures are shown in a message box and swallowed; channels converted before the
                // failure stay converted.
                MessageBox.Show("KTimeLineBase::oldConversionNew :" + ex.Message);
            }
        }

        /// <summary>
        /// Collects the distinct key frames of all channels. Frames come from a HashSet, so the
        /// list is not guaranteed to be sorted.
        /// </summary>
        public virtual List<int> GetAllKeyFrame()
        {
            HashSet<int> frames = new HashSet<int>();
            foreach (KFrameTimeLine timeLine in m_TimeLines)
            {
                KFrameKey[] frameKeys = timeLine.FrameKeys;
                foreach (KFrameKey frameKey in frameKeys)
                {
                    int frame = frameKey.nFrame;
                    if (!frames.Contains(frame))
                    {
                        frames.Add(frame);
                    }
                }
            }
            return frames.ToList();
        }
    }

    /// <summary>
    /// X类型Line
    /// </summary>
    public class KTimeLine : KTimeLineBase
    {
        /// <summary>
        /// A single-channel track named "X". The channel is added straight to the list, not through
        /// AddFrameTimeLine.
        /// </summary>
        public KTimeLine()
        {
            KFrameTimeLine frameTimeLine = new KFrameTimeLine();
            frameTimeLine.Name = "X";    
            m_eType = EM_TimeLineType.EM_X;
            m_TimeLines.Add(frameTimeLine);
        }

        /// <summary>
        /// The whole string is parsed as one channel with no '#' split, and the default channel
        /// from the constructor is cleared first.
        /// </summary>
        public static KTimeLine Parse(string content)
        {
            KTimeLine line = new KTimeLine();
            line.TimeLines.Clear();

            KFrameTimeLine timeLine = KFrameTimeLine.Parse(content);
            timeLine.Name = "X";
            line.AddFrameTimeLine(timeLine);
            return line;
        }

        public override object Clone()
        {
            // The copy goes through text, so the channel curves are new objects built by Parse.
            // Parent and Tag are assigned directly, so the clone refers to the same objects.
            KTimeLine clone = Parse(this.ToString());
            clone.m_nLineID = m_nLineID;
            clone.m_strName = m_strName;
            clone.m_eType = m_eType;
            clone.m_Parent = m_Parent;
            clone.m_Tag = m_Tag;
            clone.m_nUsefulRangeMin = m_nUsefulRangeMin;
            clone.m_nUsefulRangeMax = m_nUsefulRangeMax;

            return clone;
        }

        public override int GetBufferSize()
        {
            // Layout: a 4-byte frame count, then per frame a 4-byte int frame and a 4-byte float
            // value, so 10 frames take 84 bytes.
            int nGetDiscreteFrameNum = GetDiscreteFrameNum();
            return 4 + 8 * nGetDiscreteFrameNum;
        }

        public override int WriteToBuffer(IntPtr BufferPtr, int nBufferSize)
        {
            try
            {
                IntPtr ptr = BufferPtr;
                List<int> sequence = null;
                int es = nBufferSize;
                int res = 0;

                sequence = GetDiscreteFrame();

                // The frame count is written first as a 4-byte int header at the start of the
                // buffer.
                int[] frameCountInt = { sequence.Count };
                Marshal.Copy(frameCountInt, 0, ptr, 1);
                int offset = 4;
                ptr = Helper.MovePtr(ptr, offset);
                es -= offset;
                res += offset;

                int frameCount = frameCountInt[0];
                // With no frames, only the 4-byte header is written and 4 is returned.
                if (frameCount == 0)
                {
                    return res;
                }

                offset = frameCount * 4;

                int[] sequenceInt = new int[frameCount];
                float[] values = new float[frameCount];

                for (int i = 0; i < sequence.Count; ++i)
                {
                    // The frame written is relative to the range start, but the value is read at
                    // the absolute frame; with start 5, frame 7 is written as 2 and sampled at 7.
                    sequenceInt[i] = sequence[i] - m_nUsefulRangeMin;
                    // Each Marshal.Copy writes one element, and the pointer is then moved through
                    // Helper.MovePtr by the same byte count that res grows by.
                    Marshal.Copy(sequenceInt, i, ptr, 1);
                    ptr = Helper.MovePtr(ptr, 4);
                    es -= 4;
                    res += 4;

                    values[i] = (float)m_TimeLines[0].GetFrameValue(sequence[i]);
                    Marshal.Copy(values, i, ptr, 1);
                    ptr = Helper.MovePtr(ptr, 4);
                    es -= 4;
                    res += 4;
                }
                // res counts the bytes written, which matches GetBufferSize when the frame list
                // has not changed between the two calls.
                return res;
            }
            catch (Exception e)
            {
                // Any exception is reported in a message box, and 0 is returned as the number of
                // bytes written.
                MessageBox.Show("KLineBase::WriteToBuffer :" + e.ToString());
                return 0;
            }
        }
    }

    /// <summary>
    /// 两个控制线Line
    /// </summary>
    public class KTimeLineXY : KTimeLineBase
    {
        /// <summary>
        /// Two channels, X at Index 0 and Y at Index 1, added through AddFrameTimeLine so both get
        /// this track as Parent.
        /// </summary>
        public KTimeLineXY()
        {
            KFrameTimeLine frameTimeLine1 = new KFrameTimeLine();
            KFrameTimeLine frameTimeLine2 = new KFrameTimeLine();
            frameTimeLine1.Name = "X";
            frameTimeLine2.Name = "Y";
            frameTimeLine1.Index = 0;
            frameTimeLine2.Index = 1;
            
            m_eType = EM_TimeLineType.EM_XY;
            AddFrameTimeLine(frameTimeLine1);
            AddFrameTimeLine(frameTimeLine2);
        }

        /// <summary>
        /// 解析content字符，构建Line数据结构
        /// </summary>
        /// <param name="content">字符</param>
        /// <returns>Line数据结构</returns>
        public static KTimeLineXY Parse(string content)
        {
            KTimeLineXY timeLineXY = new KTimeLineXY();
            timeLineXY.TimeLines.Clear();

            // Expects exactly two '#'-separated parts, as ToString makes from two channels; any
            // other count returns null.
            string[] frameDatas = content.Split('#');
            if (frameDatas.Length != 2)
            {
                return null;
            }

            string[] frameNames = { "X", "Y" };
            for (int i = 0; i < 2; ++i)
            {
                KFrameTimeLine timeLine = KFrameTimeLine.Parse(frameDatas[i]);
                timeLine.Name = frameNames[i];
                timeLine.Index = i;
                timeLineXY.AddFrameTimeLine(timeLine);
            }

            return timeLineXY;
        }

        public override int GetBufferSize()
        {
            int nGetDiscreteFrameNum = GetDiscreteFrameNum();
            // Per frame: a 4-byte int frame plus two 4-byte floats, so 12 bytes after the 4-byte
            // count.
            return 4 + 12 * nGetDiscreteFrameNum;
        }

        public override int WriteToBuffer(IntPtr BufferPtr, int nBufferSize)
        {
            try
            {
                int es = nBufferSize;
                IntPtr ptr = BufferPtr;
                int res = 0;
                List<int> sequence = null;

                sequence = GetDiscreteFrame();

                int[] frameCountInt = { sequence.Count };
                Marshal.Copy(frameCountInt, 0, ptr, 1);
                int offset = 4;
                es -= offset;
                ptr = Helper.MovePtr(ptr, offset);
                res += 4;

                int frameCount = frameCountInt[0];
                int[] sequenceInt = new int[frameCount];
                // Values are stored interleaved, X then Y for each frame, so frame i uses elements
                // 2i and 2i+1.
                float[] values = new float[frameCount * 2];

                for (int i = 0; i < sequence.Count; ++i)
                {
                    float x = (float)m_TimeLines[0].GetFrameValue(sequence[i]);
                    float y = (float)m_TimeLines[1].GetFrameValue(sequence[i]);

                    sequenceInt[i] = sequence[i] - m_nUsefulRangeMin;
                    values[i * 2] = x;
                    values[i * 2 + 1] = y;
                    Marshal.Copy(sequenceInt, i, ptr, 1);
                    ptr = Helper.MovePtr(ptr, 4);
                    es -= 4;
                    res += 4;
                    // Copies both floats of frame i in one call, right after its 4-byte frame
                    // number.
                    Marshal.Copy(values, 2 * i, ptr, 2);
                    ptr = Helper.MovePtr(ptr, 8);
                    es -= 8;
                    res += 8;
                }
                return res;
            }
            catch (Exception e)
            {
                MessageBox.Show("KLineXY::WriteToBuffer :" + e.ToString());
                return 0;
            }
        }

        public override object Clone()
        {
            // Parse rebuilds both channels from text. The range is then set through the virtual
            // property setters rather than the fields.
            KTimeLineXY clone = Parse(this.ToString());
            clone.m_nLineID = m_nLineID;
            clone.m_strName = m_strName;
            clone.m_eType = m_eType;
            clone.m_Parent = m_Parent;
            clone.m_Tag = m_Tag;
            clone.UsefulRangeMin = UsefulRangeMin;
            clone.UsefulRangeMax = UsefulRangeMax;
            return clone;
        }
    }

    /// <summary>
    /// 三个控制线Line
    /// </summary>
    public class KTimeLineXYZ : KTimeLineBase
    {
        /// <summary>
        /// Three channels X, Y, Z with Index 0 to 2, in the order WriteToBuffer reads them.
        /// </summary>
        public KTimeLineXYZ()
        {
            KFrameTimeLine frameTimeLine1 = new KFrameTimeLine();
            KFrameTimeLine frameTimeLine2 = new KFrameTimeLine();
            KFrameTimeLine frameTimeLine3 = new KFrameTimeLine();

            frameTimeLine1.Name = "X";
            frameTimeLine2.Name = "Y";
            frameTimeLine3.Name = "Z";

            frameTimeLine1.Index = 0;
            frameTimeLine2.Index = 1;
            frameTimeLine3.Index = 2;
            m_eType = EM_TimeLineType.EM_XYZ;

            AddFrameTimeLine(frameTimeLine1);
            AddFrameTimeLine(frameTimeLine2);
            AddFrameTimeLine(frameTimeLine3);
        }

        /// <summary>
        /// 解析content字符，构建Line数据结构
        /// </summary>
        /// <param name="content">字符</param>
        /// <returns>Line数据结构</returns>
        public static KTimeLineXYZ Parse(string content)
        {
            KTimeLineXYZ timeLineXYZ = new KTimeLineXYZ();
            timeLineXYZ.TimeLines.Clear();

            string[] frameDatas = content.Split('#');
            // Exactly three '#'-separated parts are needed; any other count returns null.
            if (frameDatas.Length != 3)
            {
                return null;
            }

            string[] frameNames = { "X", "Y", "Z" };

            for (int i = 0; i < 3; ++i)
            {
                KFrameTimeLine timeLine = KFrameTimeLine.Parse(frameDatas[i]);
                timeLine.Name = frameNames[i];
                timeLine.Index = i;
                timeLineXYZ.AddFrameTimeLine(timeLine);
            }

            return timeLineXYZ;
        }

        public override int GetBufferSize()
        {
            int nGetDiscreteFrameNum = GetDiscreteFrameNum();
            // Per frame: a 4-byte int frame plus three 4-byte floats, giving 16 bytes each after
            // the count.
            return 4 + 16 * nGetDiscreteFrameNum;
        }

        public override int WriteToBuffer(IntPtr BufferPtr, int nBufferSize)
        {
            try
            {
                int es = nBufferSize;
                IntPtr ptr = BufferPtr;
                int res = 0;
                List<int> sequence = null;

                sequence = GetDiscreteFrame();

                int[] frameCountInt = { sequence.Count };
                Marshal.Copy(frameCountInt, 0, ptr, 1);
                int offset = 4;
                es -= offset;
                ptr = Helper.MovePtr(ptr, offset);
                res += 4;

                int frameCount = frameCountInt[0];
                int[] sequenceInt = new int[frameCount];
                // X, Y and Z are interleaved, so frame i occupies elements 3i to 3i+2.
                float[] values = new float[frameCount * 3];

                for (int i = 0; i < sequence.Count; ++i)
                {
                    float x = (float)m_TimeLines[0].GetFrameValue(sequence[i]);
                    float y = (float)m_TimeLines[1].GetFrameValue(sequence[i]);
                    float z = (float)m_TimeLines[2].GetFrameValue(sequence[i]);

                    sequenceInt[i] = sequence[i] - m_nUsefulRangeMin;
                    values[i * 3] = x;
                    values[i * 3 + 1] = y;
                    values[i * 3 + 2] = z;
                    Marshal.Copy(sequenceInt, i, ptr, 1);
                    ptr = Helper.MovePtr(ptr, 4);
                    es -= 4;
                    res += 4;
                    // Writes the three floats of frame i together, right after its frame number.
                    Marshal.Copy(values, 3 * i, ptr, 3);
                    ptr = Helper.MovePtr(ptr, 12);
                    es -= 12;
                    res += 12;
                }
                return res;
            }
            catch (Exception e)
            {
                MessageBox.Show("KLineXYZ::WriteToBuffer :" + e.ToString());
                return 0;
            }
        }

        public override object Clone()
        {
            // The clone is rebuilt by parsing this track's text, then the identity, links and
            // range fields are copied over.
            KTimeLineXYZ clone = Parse(this.ToString());
            clone.m_nLineID = m_nLineID;
            clone.m_strName = m_strName;
            clone.m_eType = m_eType;
            clone.m_Parent = m_Parent;
            clone.m_Tag = m_Tag;
            clone.UsefulRangeMin = UsefulRangeMin;
            clone.UsefulRangeMax = UsefulRangeMax;
            return clone;
        }
    }

    /// <summary>
    /// 四个控制线Line
    /// </summary>
    public class KTimeLineXYZW : KTimeLineBase
    {
        /// <summary>
        /// Four channels X, Y, Z, W with Index 0 to 3; WriteToBuffer reads them by that list
        /// position.
        /// </summary>
        public KTimeLineXYZW()
        {
            KFrameTimeLine frameTimeLine1 = new KFrameTimeLine();
            KFrameTimeLine frameTimeLine2 = new KFrameTimeLine();
            KFrameTimeLine frameTimeLine3 = new KFrameTimeLine();
            KFrameTimeLine frameTimeLine4 = new KFrameTimeLine();

            frameTimeLine1.Name = "X";
            frameTimeLine2.Name = "Y";
            frameTimeLine3.Name = "Z";
            frameTimeLine4.Name = "W";

            frameTimeLine1.Index = 0;
            frameTimeLine2.Index = 1;
            frameTimeLine3.Index = 2;
            frameTimeLine4.Index = 3;
            m_eType = EM_TimeLineType.EM_XYZW;

            AddFrameTimeLine(frameTimeLine1);
            AddFrameTimeLine(frameTimeLine2);
            AddFrameTimeLine(frameTimeLine3);
            AddFrameTimeLine(frameTimeLine4);
        }

        /// <summary>
        /// 解析content字符，构建Line数据结构
        /// </summary>
        /// <param name="content">字符</param>
        /// <returns>Line数据结构</returns>
        public static KTimeLineXYZW Parse(string content)
        {
            KTimeLineXYZW timeLineXYZW = new KTimeLineXYZW();
            timeLineXYZW.TimeLines.Clear();

            string[] frameDatas = content.Split('#');
            // Exactly four '#'-separated parts are needed; any other count returns null.
            if (frameDatas.Length != 4)
            {
                return null;
            }

            string[] frameNames = { "X", "Y", "Z", "W" };

            for (int i = 0; i < 4; ++i)
            {
                KFrameTimeLine timeLine = KFrameTimeLine.Parse(frameDatas[i]);
                timeLine.Name = frameNames[i];
                timeLine.Index = i;
                timeLineXYZW.AddFrameTimeLine(timeLine);
            }

            return timeLineXYZW;
        }

        public override int GetBufferSize()
        {
            int nGetDiscreteFrameNum = GetDiscreteFrameNum();
            // Per frame: a 4-byte int frame plus four 4-byte floats, giving 20 bytes each after
            // the count.
            return 4 + 20 * nGetDiscreteFrameNum;
        }

        public override int WriteToBuffer(IntPtr BufferPtr, int nBufferSize)
        {
            try
            {
                int es = nBufferSize;
                IntPtr ptr = BufferPtr;
                int res = 0;
                List<int> sequence = null;

                sequence = GetDiscreteFrame();

                int[] frameCountInt = { sequence.Count };
                Marshal.Copy(frameCountInt, 0, ptr, 1);
                int offset = 4;
                es -= offset;
                ptr = Helper.MovePtr(ptr, offset);
                res += 4;

                int frameCount = frameCountInt[0];
                int[] sequenceInt = new int[frameCount];
                float[] values = new float[frameCount * 4];

                for (int i = 0; i < sequence.Count; ++i)
                {
                    float x = (float)m_TimeLines[0].GetFrameValue(sequence[i]);
                    float y = (float)m_TimeLines[1].GetFrameValue(sequence[i]);
                    float z = (float)m_TimeLines[2].GetFrameValue(sequence[i]);
                    float w = (float)m_TimeLines[3].GetFrameValue(sequence[i]);

                    sequenceInt[i] = sequence[i] - m_nUsefulRangeMin;
                    values[i * 4] = x;
                    values[i * 4 + 1] = y;
                    values[i * 4 + 2] = z;
                    values[i * 4 + 3] = w;
                    Marshal.Copy(sequenceInt, i, ptr, 1);
                    ptr = Helper.MovePtr(ptr, 4);
                    es -= 4;
                    res += 4;
                    // Writes the four floats of frame i together, right after its frame number.
                    Marshal.Copy(values, 4 * i, ptr, 4);
                    ptr = Helper.MovePtr(ptr, 16);
                    es -= 16;
                    res += 16;
                }
                return res;
            }
            catch (Exception e)
            {
                MessageBox.Show("KLineXYZ::WriteToBuffer :" + e.ToString());
                return 0;
            }
        }

        public override object Clone()
        {
            KTimeLineXYZW clone = Parse(this.ToString());
            clone.m_nLineID = m_nLineID;
            clone.m_strName = m_strName;
            clone.m_eType = m_eType;
            clone.m_Parent = m_Parent;
            clone.m_Tag = m_Tag;
            clone.UsefulRangeMin = UsefulRangeMin;
            clone.UsefulRangeMax = UsefulRangeMax;
            return clone;
        }
    }

    /// <summary>
    /// 颜色控制线Line
    /// </summary>
    class KFrameTimeLineColor : KTimeLineBase
    {
        /// <summary>
        /// Four channels named R, G, B, A with Index 0 to 3; the names match the order in which
        /// WriteToBuffer reads them.
        /// </summary>
        public KFrameTimeLineColor()
        {
            KFrameTimeLine frameTimeLine1 = new KFrameTimeLine();
            KFrameTimeLine frameTimeLine2 = new KFrameTimeLine();
            KFrameTimeLine frameTimeLine3 = new KFrameTimeLine();
            KFrameTimeLine frameTimeLine4 = new KFrameTimeLine();

            frameTimeLine1.Name = "R";
            frameTimeLine2.Name = "G";
            frameTimeLine3.Name = "B";
            frameTimeLine4.Name = "A";

            frameTimeLine1.Index = 0;
            frameTimeLine2.Index = 1;
            frameTimeLine3.Index = 2;
            frameTimeLine4.Index = 3;
            m_eType = EM_TimeLineType.EM_Color;

            AddFrameTimeLine(frameTimeLine1);
            AddFrameTimeLine(frameTimeLine2);
            AddFrameTimeLine(frameTimeLine3);
            AddFrameTimeLine(frameTimeLine4);
        }

        /// <summary>
        /// 解析content字符，构建Line数据结构
        /// </summary>
        /// <param name="content">字符</param>
        /// <returns>Line数据结构</returns>
        public static KFrameTimeLineColor Parse(string content)
        {
            KFrameTimeLineColor colorTimeLine = new KFrameTimeLineColor();
            colorTimeLine.TimeLines.Clear();

            // Exactly four '#'-separated parts are needed, one per colour channel; any other count
            // returns null.
            string[] frameDatas = content.Split('#');
            if (frameDatas.Length != 4)
            {
                return null;
            }

            string[] frameNames = { "R", "G", "B", "A" };

            for (int i = 0; i < 4; ++i)
            {
                KFrameTimeLine timeLine = KFrameTimeLine.Parse(frameDatas[i]);
                timeLine.Name = frameNames[i];
                timeLine.Index = i;
                colorTimeLine.AddFrameTimeLine(timeLine);
            }

            return colorTimeLine;
        }

        public override int GetBufferSize()
        {
            int nGetDiscreteFrameNum = GetDiscreteFrameNum();
            // Per frame: a 4-byte int frame plus one 4-byte packed ARGB int, so 8 bytes each after
            // the count.
            return 4 + 8 * nGetDiscreteFrameNum;
        }

        public override object Clone()
        {
            // Rebuilds the four colour channels from text, then copies identity, links and range
            // into the new track.
            KFrameTimeLineColor clone = KFrameTimeLineColor.Parse(this.ToString());
            clone.m_nLineID = m_nLineID;
            clone.m_strName = m_strName;
            clone.m_eType = m_eType;
            clone.m_Parent = m_Parent;
            clone.m_Tag = m_Tag;
            clone.UsefulRangeMin = UsefulRangeMin;
            clone.UsefulRangeMax = UsefulRangeMax;
            return clone;
        }

        public override int WriteToBuffer(IntPtr BufferPtr, int nBufferSize)
        {
            try
            {
                int es = nBufferSize;
                IntPtr ptr = BufferPtr;
                int res = 0;
                List<int> sequence = null;

                sequence = GetDiscreteFrame();

                int[] frameCountInt = { sequence.Count };
                Marshal.Copy(frameCountInt, 0, ptr, 1);
                int offset = 4;
                es -= offset;
                ptr = Helper.MovePtr(ptr, offset);
                res += 4;

                int frameCount = frameCountInt[0];
                int[] sequenceInt = new int[frameCount];
                int[] values = new int[frameCount];

                for (int i = 0; i < sequence.Count; ++i)
                {
                    // Each sample is cut to int by truncation toward zero, so 254.9 becomes 254
                    // and -0.7 becomes 0.
                    int r = (int)m_TimeLines[0].GetFrameValue(sequence[i]);
                    int g = (int)m_TimeLines[1].GetFrameValue(sequence[i]);
                    int b = (int)m_TimeLines[2].GetFrameValue(sequence[i]);
                    int a = (int)m_TimeLines[3].GetFrameValue(sequence[i]);
                    // Each channel is clamped to 0..255 because Color.FromArgb throws for
                    // component values outside that range; for example 300 becomes 255.
                    if (r < 0)
                        r = 0;
                    else if (r > 255)
                        r = 255;
                    if (g < 0)
                        g = 0;
                    else if (g > 255)
                        g = 255;
                    if (b < 0)
                        b = 0;
                    else if (b > 255)
                        b = 255;
                    if (a < 0)
                        a = 0;
                    else if (a > 255)
                        a = 255;
                    // ToArgb packs the colour into one 32-bit int with alpha in the high byte,
                    // then red, green and blue.
                    values[i] = Color.FromArgb(a, r, g, b).ToArgb();
                    sequenceInt[i] = sequence[i] - m_nUsefulRangeMin;
                    Marshal.Copy(sequenceInt, i, ptr, 1);
                    ptr = Helper.MovePtr(ptr, 4);
                    es -= 4;
                    res += 4;
                    // Writes the packed colour right after its 4-byte relative frame number.
                    Marshal.Copy(values, i, ptr, 1);
                    ptr = Helper.MovePtr(ptr, 4);
                    es -= 4;
                    res += 4;
                }
                return res;
            }
            catch (Exception e)
            {
                MessageBox.Show("KFrameTimeLineColor::WriteToBuffer :" + e.ToString());
                return 0;
            }
        }
    }
}
