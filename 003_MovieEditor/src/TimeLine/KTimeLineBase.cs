/*
 * Holds a multi-channel curve: a list of KFrameTimeLine channels, an inclusive useful frame range
 * and a parent link. Create maps a type to its subclass and returns null for types it does not
 * list. ToString joins the channel strings with '#', and Equals compares that text plus the range.
 * GetDiscreteFrame finds which frames in the range must be kept, using keys and the spans after
 * Linear, Constant or Cycle keys. oldConversionNew rebases keys and frame data so the range starts
 * at 0. The base versions of the buffer, clone and sub-line members return 0, null or an empty
 * list.
 */
using System;
using System.Windows;
using System.Collections.Generic;
using System.Windows.Forms;
using MovieEditor.DataLayer;
using MovieEditor.BinaryStream;
using CurveDataEditControlLib.Utils;

namespace MovieEditor.TimeLine
{
	public class KTimeLineBase
	{
        protected KTimeLineBase()
        {
        }

		public EM_TimeLineType TimeLineType
		{
			get
			{
				return this.m_eType;
			}
		}

		public int LineID
		{
			get
			{
				return this.m_nLineID;
			}
			set
			{
				this.m_nLineID = value;
			}
		}

		public string Name
		{
			get
			{
				return this.m_strName;
			}
			set
			{
				this.m_strName = value;
			}
		}

		public List<KFrameTimeLine> TimeLines
		{
			get
			{
				return this.m_TimeLines;
			}
		}

		public KTimeLineBase Parent
		{
			get
			{
				return this.m_Parent;
			}
			set
			{
				this.m_Parent = value;
			}
		}

		public object Tag
		{
			get
			{
				return this.m_Tag;
			}
			set
			{
				this.m_Tag = value;
			}
		}

		public virtual int UsefulRangeMin
		{
			get
			{
				return this.m_nUsefulRangeMin;
			}
			set
			{
				this.m_nUsefulRangeMin = value;
			}
		}

		public virtual int UsefulRangeMax
		{
			get
			{
				return this.m_nUsefulRangeMax;
			}
			set
			{
				this.m_nUsefulRangeMax = value;
			}
		}

		public static KTimeLineBase Create(EM_TimeLineType type)
		{
			KTimeLineBase result = null;
			switch (type)
			{
			case EM_TimeLineType.EM_X:
				result = new KTimeLine();
				break;
			case EM_TimeLineType.EM_XY:
				result = new KTimeLineXY();
				break;
			case EM_TimeLineType.EM_XYZ:
				result = new KTimeLineXYZ();
				break;
			case EM_TimeLineType.EM_XYZW:
				result = new KTimeLineXYZW();
				break;
			case EM_TimeLineType.EM_Color:
				result = new KFrameTimeLineColor();
				break;
			case EM_TimeLineType.EM_IKBone:
				result = new KTimeLineIKBone();
				break;
			}
			return result;
		}

		public int UsefulLength
		{
			get
			{
				// The range is inclusive, so min 10 and max 19 give 10.
				return this.m_nUsefulRangeMax - this.m_nUsefulRangeMin + 1;
			}
		}

		protected int m_nLineID;

		protected EM_TimeLineType m_eType;

		protected List<KFrameTimeLine> m_TimeLines = new List<KFrameTimeLine>();

		protected KTimeLineBase m_Parent;

		protected string m_strName = string.Empty;

		protected object m_Tag;

		protected int m_nUsefulRangeMin;

		protected int m_nUsefulRangeMax;

        public void AddFrameTimeLine(KFrameTimeLine timeLine)
        {
            // Parent is set before the channel is added. RemoveFrameTimeLine clears Parent whether
            // or not the channel was in the list.
            timeLine.Parent = this;
            this.m_TimeLines.Add(timeLine);
        }

        public void RemoveFrameTimeLine(KFrameTimeLine timeLine)
        {
            timeLine.Parent = null;
            this.m_TimeLines.Remove(timeLine);
        }

        public int TimeLineCount
        {
            get
            {
                return this.m_TimeLines.Count;
            }
        }

        /// <summary>
        /// Returns the longest channel's frame data length, or 0 when there are no channels.
        /// </summary>
        public int GetFrameDataLength()
        {
            int num = 0;
            foreach (KFrameTimeLine kframeTimeLine in this.m_TimeLines)
            {
                if (num < kframeTimeLine.FrameDataLength)
                {
                    num = kframeTimeLine.FrameDataLength;
                }
            }
            return num;
        }

		public virtual List<KTimeLineBase> GetSubLines()
		{
			return new List<KTimeLineBase>();
		}

		public virtual int GetMaxFrame()
		{
			// Returns -1 when there are no channels or none of them has keys.
			int num = -1;
			foreach (KFrameTimeLine kframeTimeLine in this.m_TimeLines)
			{
				int maxFrame = kframeTimeLine.MaxFrame;
				if (maxFrame > num)
				{
					num = maxFrame;
				}
			}
			return num;
		}

		public override string ToString()
		{
			string text = string.Empty;
			foreach (KFrameTimeLine kframeTimeLine in this.m_TimeLines)
			{
				text = text + kframeTimeLine.ToString() + "#";
			}
			if (text.EndsWith("#"))
			{
				text = text.Substring(0, text.Length - 1);
			}
			return text;
		}

		public virtual int GetDiscreteFrameNum()
		{
			List<int> discreteFrame = this.GetDiscreteFrame();
			return discreteFrame.Count;
		}

		public virtual List<int> GetDiscreteFrame()
		{
			List<int> list = new List<int>();
			// One flag per frame in the range, indexed by frame minus min. A max below min gives a
			// negative size and throws.
			bool[] array = new bool[this.m_nUsefulRangeMax - this.m_nUsefulRangeMin + 1];
			List<KPair> list2 = new List<KPair>();
			foreach (KFrameTimeLine kframeTimeLine in this.m_TimeLines)
			{
				// If any channel has no keys, the method returns an empty list, without even the
				// range ends.
				if (kframeTimeLine.FrameKeyCount == 0)
				{
					return list;
				}
			}
			foreach (KFrameTimeLine kframeTimeLine2 in this.m_TimeLines)
			{
				KFrameKey[] frameKeys = kframeTimeLine2.FrameKeys;
				int num = 0;
				int num2 = 0;
				while (num < frameKeys.Length)
				{
					if (frameKeys[num].nFrame >= this.m_nUsefulRangeMin && frameKeys[num].nFrame <= this.m_nUsefulRangeMax)
					{
						array[frameKeys[num].nFrame - this.m_nUsefulRangeMin] = true;
					}
                    // A Linear, Constant or Cycle key starts a span. The walk marks each following
                    // key and stops after the first Bezier key, which is the last key included in
                    // the span. Spans follow list order, not sorted frame order.
                    if (frameKeys[num].lineType == LineType.Linear || frameKeys[num].lineType == LineType.Constant || frameKeys[num].lineType == LineType.Cycle)
					{
						KPair kpair = new KPair();
						kpair.a = frameKeys[num].nFrame;
						num2 = num + 1;
						while (num2 < frameKeys.Length)
						{
							kpair.b = frameKeys[num2].nFrame;
							if ((int)kpair.b >= this.m_nUsefulRangeMin && (int)kpair.b <= this.m_nUsefulRangeMax)
							{
								array[(int)kpair.b - this.m_nUsefulRangeMin] = true;
							}
                            if (frameKeys[num2].lineType == LineType.Bezier)
							{
								break;
							}
							num2++;
						}
						// The pair is skipped when b was never set, which happens when the
						// span-starting key is the last key.
						if (kpair.b != null)
						{
							list2.Add(kpair);
						}
						// The walk resumes after the key that ended the span, so that Bezier key,
						// already marked, is not checked as a span start.
						num = num2 + 1;
					}
					else
					{
						num++;
					}
				}
			}
			foreach (KPair kpair2 in list2)
			{
				// Every frame from a to b is marked, clipped to the range.
				for (int j = (int)kpair2.a; j <= (int)kpair2.b; j++)
				{
					if (j >= this.m_nUsefulRangeMin && j <= this.m_nUsefulRangeMax)
					{
						array[j - this.m_nUsefulRangeMin] = true;
					}
				}
			}
			// The range ends are always kept. Example: range 0..10 with keys at 0 (Linear), 4
			// (Bezier) and 8 (Bezier) marks 0, 4 and 8, fills the span 0..4 and adds 10, giving
			// 0,1,2,3,4,8,10.
			array[0] = true;
			array[this.m_nUsefulRangeMax - this.m_nUsefulRangeMin] = true;
			for (int k = this.m_nUsefulRangeMin; k <= this.m_nUsefulRangeMax; k++)
			{
				if (array[k - this.m_nUsefulRangeMin])
				{
					list.Add(k);
				}
			}
			return list;
		}

		public virtual int GetBufferSize()
		{
			return 0;
		}

		public virtual int WriteToBuffer(IntPtr BufferPtr, int nBufferSize)
		{
			return 0;
		}

		public virtual object Clone()
		{
			return null;
		}

		public override bool Equals(object obj)
		{
			// When obj is a timeline, the ranges must also match. Other objects are compared by
			// string only.
			bool equal = this.ToString() == obj.ToString();
			KTimeLineBase otherLine = obj as KTimeLineBase;
			if (otherLine != null)
			{
				bool sameRange = this.UsefulRangeMin == otherLine.UsefulRangeMin && this.UsefulRangeMax == otherLine.UsefulRangeMax;
				equal = equal && sameRange;
			}
			return equal;
		}

		public override int GetHashCode()
		{
			return 0;
		}

		/// <summary>
		/// Rebases every channel so the range starts at frame 0. Keys before the old min are
		/// dropped, the remaining keys and their control points shift left, and frame data is cut
		/// to the range length. A Bezier key is added at frame 0 when no key sat exactly at the old
		/// min. An exception shows a message box and leaves whatever changes were already made.
		/// </summary>
		public void oldConversionNew()
		{
			try
			{
				bool flag2 = true;
				int num = this.m_nUsefulRangeMax - this.m_nUsefulRangeMin + 1;
				foreach (KFrameTimeLine kframeTimeLine in this.m_TimeLines)
				{
					List<KFrameKey> list = new List<KFrameKey>();
					flag2 = true;
					foreach (KFrameKey kframeKey in kframeTimeLine.ListFrameKeys)
					{
						if (kframeKey.Frame < (float)this.m_nUsefulRangeMin)
						{
							// Keys before min are collected and removed after the loop, because
							// removing them during the foreach would throw.
							list.Add(kframeKey);
						}
						// A key at the old minimum clears flag2, which stops the start key from
						// being added to this channel.
						if (kframeKey.nFrame == this.m_nUsefulRangeMin)
						{
							flag2 = false;
						}
						// Control point X appears to be stored at ten units per frame; this offset
						// uses the shift, e.g. minimum 10 moves X by 100.
						float num2 = (float)this.m_nUsefulRangeMin * 10f;
						kframeKey.Frame -= (float)this.m_nUsefulRangeMin;
						kframeKey.ControlPoint1 = new Point(kframeKey.ControlPoint1.X - (double)num2, kframeKey.ControlPoint1.Y);
						kframeKey.ControlPoint2 = new Point(kframeKey.ControlPoint2.X - (double)num2, kframeKey.ControlPoint2.Y);
					}
					// The new data has one value per frame in the range. Entry i comes from old
					// index min+i; past the end it repeats the last old value, or is 0 when the
					// old data was empty. Example: range 5..9 with 8 old values copies old[5..7]
					// and then old[7] twice.
					double[] array = new double[num];
					int frameDataLength = kframeTimeLine.FrameData.Length;
					for (int i = 0; i < num; i++)
					{
						int num3 = this.m_nUsefulRangeMin + i;
						if (num3 < frameDataLength)
						{
							array[i] = kframeTimeLine.FrameData[num3];
						}
						else if (frameDataLength >= 1)
						{
							array[i] = kframeTimeLine.FrameData[frameDataLength - 1];
						}
						else
						{
							array[i] = 0.0;
						}
					}
					foreach (KFrameKey item in list)
					{
						kframeTimeLine.ListFrameKeys.Remove(item);
					}
					if (flag2)
					{
						KFrameKey kframeKey2 = new KFrameKey();
						kframeKey2.Frame = 0f;
						kframeKey2.Y = array[0];
						// The added start key uses the first rebased value. Its control points sit
						// 50 units to each side in X, with Y scaled by 10.
						kframeKey2.ControlPoint1 = new Point(-50.0, kframeKey2.Y * 10.0);
						kframeKey2.ControlPoint2 = new Point(50.0, kframeKey2.Y * 10.0);
						kframeKey2.lineType = LineType.Bezier;
						kframeTimeLine.ListFrameKeys.Add(kframeKey2);
					}
					kframeTimeLine.FrameData = array;
				}
				// The range is rewritten once, after all channels are done: 5..9 becomes 0..4.
				this.m_nUsefulRangeMax = num - 1;
				this.m_nUsefulRangeMin = 0;
			}
			catch (Exception ex)
			{
				string text = "KTimeLineBase::oldConversionNew :" + ex.Message;
				System.Windows.Forms.MessageBox.Show(text);
			}
		}

		public virtual List<int> GetAllKeyFrame()
		{
			// Collects each distinct rounded key frame across all channels in the order first
			// seen, unsorted.
			List<int> list = new List<int>();
			foreach (KFrameTimeLine kframeTimeLine in this.m_TimeLines)
			{
				KFrameKey[] frameKeys = kframeTimeLine.FrameKeys;
				foreach (KFrameKey kframeKey in frameKeys)
				{
					int nFrame = kframeKey.nFrame;
					if (!list.Contains(nFrame))
					{
						list.Add(nFrame);
					}
				}
			}
			return list;
		}
	}
}
