/*
 * Holds one animation channel: a list of keyframes plus a dense array of sampled values, one per
 * frame. Its text form is each key's own string joined by '%', then '*', then the frame values
 * with three decimals joined by ','. Parse reverses that format. Clone and Equals both go through
 * the text, so copies and comparisons see values rounded to three decimals. Parent is set by the
 * owning KTimeLineBase when the channel is added.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using MovieEditor.DataLayer;
using MovieEditor.BinaryStream;
using CurveDataEditControlLib.Utils;

namespace MovieEditor.TimeLine
{
	public class KFrameTimeLine
	{
        public int ID
        {
            get
            {
                return this.m_nID;
            }
            set
            {
                this.m_nID = value;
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

		public int Index
		{
			get
			{
				return this.m_nIndex;
			}
			set
			{
				this.m_nIndex = value;
			}
		}

		public int MaxFrame
		{
			get
			{
				// Returns -1 when there are no keys. Otherwise it returns the largest rounded
				// frame.
				int num = -1;
				foreach (KFrameKey kframeKey in this.m_listKey)
				{
					if (kframeKey.nFrame > num)
					{
						num = kframeKey.nFrame;
					}
				}
				return num;
			}
		}

		public virtual bool IsValid()
		{
			return this.m_listKey.Count != 0;
		}

		public override bool Equals(object obj)
		{
			// Two channels count as equal when their serialized text matches, so frame values that
			// differ only past three decimals compare equal.
			return this.ToString() == obj.ToString();
		}

		public override int GetHashCode()
		{
			// A constant hash keeps equal objects hashing alike under the string-based Equals.
			return 0;
		}

		public KFrameKey GetFrameKeyByFrame(int nFrame)
		{
			// Returns the first key whose rounded frame matches, or null if none does.
			KFrameKey kframeKey = this.m_listKey.Find((KFrameKey Dest) => Dest.nFrame == nFrame);
			return kframeKey;
		}

		public KFrameKey GetPreCurveNode(int nFrame)
		{
			KFrameKey result = null;
			int num = -1;
			foreach (KFrameKey kframeKey in this.m_listKey)
			{
				// Keeps the key with the largest frame strictly before nFrame. With keys at 0, 5
				// and 10, nFrame 7 gives the key at 5 and nFrame 5 gives the key at 0. The result
				// is null when no key comes earlier.
				if (kframeKey.nFrame < nFrame && num < kframeKey.nFrame)
				{
					num = kframeKey.nFrame;
					result = kframeKey;
				}
			}
			return result;
		}

		public KFrameTimeLine()
		{
		}

		public void AddFrameKey(KFrameKey key)
		{
			this.m_listKey.Add(key);
		}

		public void RemoveFrameKey(KFrameKey key)
		{
			this.m_listKey.Remove(key);
		}

		public int FrameKeyCount
		{
			get
			{
				return this.m_listKey.Count;
			}
		}

		public KFrameKey[] FrameKeys
		{
			get
			{
				return this.m_listKey.ToArray();
			}
		}

        public List<KFrameKey> ListFrameKeys
        {
            get
            {
                // Returns the live list, unlike FrameKeys, which copies. Changes made through it
                // show up in this channel.
                return this.m_listKey;
            }
        }

		public double[] FrameData
		{
			get
			{
				return this.m_FrameData;
			}
			set
			{
				this.m_FrameData = value;
			}
		}

        public int FrameDataLength
        {
            get
            {
                if (this.m_FrameData == null)
                {
                    return 0;
                }
                return this.m_FrameData.Length;
            }
        }

		public double GetFrameValue(int nFrame)
		{
			if (this.m_FrameData == null)
			{
				return 0.0;
			}
			if (this.m_FrameData.Length == 0)
			{
				return 0.0;
			}
			// Clamps out-of-range frames. With 10 values, nFrame 15 reads index 9 and -3 reads
			// index 0. Null or empty data returns 0.0.
			if (nFrame >= this.m_FrameData.Length)
			{
				nFrame = this.m_FrameData.Length - 1;
			}
			if (nFrame < 0)
			{
				nFrame = 0;
			}
			return this.m_FrameData[nFrame];
		}

		public static KFrameTimeLine Parse(string content)
		{
			// The text must contain '*', because array[1] is read below. ToString always writes
			// one.
			string[] array = content.Split(new char[]
			{
				'*'
			});
			KFrameTimeLine kframeTimeLine = new KFrameTimeLine();
			string[] array2 = array[0].Split(new char[]
			{
				'%'
			});
			foreach (string text in array2)
			{
				// Empty pieces are skipped, so text such as "*1.000" parses to a channel with no
				// keys.
				if (!(text == ""))
				{
					KFrameKey key = KFrameKey.Parse(text);
					kframeTimeLine.AddFrameKey(key);
				}
			}
			string[] array3 = array[1].Split(new char[]
			{
				','
			});
			List<double> list = new List<double>();
			foreach (string text2 in array3)
			{
				if (!(text2 == ""))
				{
					// The invariant culture matches the format ToString writes, so '.' is always
					// the decimal separator.
					double item = double.Parse(text2, CultureInfo.InvariantCulture);
					list.Add(item);
				}
			}
			kframeTimeLine.FrameData = list.ToArray();
			return kframeTimeLine;
		}

		public override string ToString()
		{
			string text = string.Empty;
			foreach (KFrameKey kframeKey in this.m_listKey)
			{
				text = text + kframeKey.ToString() + "%";
			}
			if (text.EndsWith("%"))
			{
				text = text.Substring(0, text.Length - 1);
			}
			// '*' is written even without frame data, which keeps the two-part layout that Parse
			// requires.
			text += "*";
			if (this.m_FrameData != null)
			{
				foreach (double num in this.m_FrameData)
				{
					// "f3" writes 1.23456 as "1.235".
					text = text + num.ToString("f3", CultureInfo.InvariantCulture) + ",";
				}
				if (text.EndsWith(","))
				{
					text = text.Substring(0, text.Length - 1);
				}
			}
			return text;
		}

		public virtual object Clone()
		{
			// Makes a copy by round-tripping through the text form. Parent, Index, ID, Name and
			// Tag are not carried over.
			return KFrameTimeLine.Parse(this.ToString());
		}

		private KTimeLineBase m_Parent;

		private int m_nIndex;

		private int m_nID;

		private string m_strName;

		private object m_Tag;

		private List<KFrameKey> m_listKey = new List<KFrameKey>();

		private double[] m_FrameData;
	}
}
