/*
 * Holds one axis of an animation track: an unordered list of curve keys plus an array of sampled
 * per-frame values. It also converts both to one text form and back. Keys are added, looked up by
 * integer frame and de-duplicated in place. FrameData is read with clamping. Equals and Clone both
 * work through ToString and Parse, so only the keys and frame data take part; Name, ID, Index, Tag
 * and Parent do not.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;

namespace MovieEditor.TimeLine
{
	/// <summary>
	/// 动画轨迹的一个轴
	/// </summary>
	public class KFrameTimeLine
	{
		public int ID
		{
			get { return m_nID; }
			set { m_nID = value; }
		}

		private KTimeLineBase m_Parent;
		public KTimeLineBase Parent
		{
			get { return m_Parent; }
			set { m_Parent = value; }
		}
	
		private int m_nIndex;
		public int Index
		{
			get { return m_nIndex; }
			set { m_nIndex = value; }
		}

		private int m_nID;
		private string m_strName;
		public string Name
		{
			get { return m_strName; }
			set { m_strName = value; }
		}

		private object m_Tag;
		public object Tag
		{
			get { return m_Tag; }
			set { m_Tag = value; }
		}

		private List<KFrameKey> m_listKey = new List<KFrameKey>();

		public int MaxFrame
		{
			get
			{
				int nMax = -1;
				foreach (KFrameKey key in m_listKey)
				{
					if (key.nFrame > nMax)
					{
						nMax = key.nFrame;
					}
				}
				return nMax;
			}
		}


		public virtual bool IsValid()
		{
			//无效标记是指 没有关联的关键帧
			return m_listKey.Count != 0;
		}


        /// <summary>
        /// Two axes are equal when their text matches, so key order counts as well as the values.
        /// </summary>
        public override bool Equals(object obj)
        {
            string left = this.ToString();
            string right = obj.ToString();

            return left == right;
        }

        public override int GetHashCode()
        {
            // A constant hash keeps equal objects hashing alike, since Equals compares text rather
            // than fields. As a result, every instance lands in the same bucket of a hashed
            // collection.
            return 0;
        }

		public void AddFrameKey(KFrameKey key)
		{
			m_listKey.Add(key);
		}

		public void RemoveFrameKey(KFrameKey key)
		{
			m_listKey.Remove(key);
		}

		public int FrameKeyCount
		{
			get { return m_listKey.Count; }
		}

		public KFrameKey GetFrameKeyByFrame(int nFrame)
		{
            return m_listKey.Find(delegate(KFrameKey Dest)
            {
                return Dest.nFrame == nFrame;
            });
		}

        /// <summary>
        /// 删除重复帧
        /// </summary>
        public void AdjustFrameKey()
        {
            Dictionary<int, List<KFrameKey>> dicKeys = new Dictionary<int, List<KFrameKey>>();

            foreach (KFrameKey cp in m_listKey)
            {
                List<KFrameKey> keys;
                // Keys are grouped by Frame truncated toward zero, so frames 3.2 and 3.9 both fall
                // into group 3.
                if (!dicKeys.TryGetValue((int)cp.Frame, out keys))
                {
                    keys = new List<KFrameKey>();
                    dicKeys.Add((int)cp.Frame, keys);
                }
                keys.Add(cp);
            }

            foreach (KeyValuePair<int, List<KFrameKey>> item in dicKeys)
            {
                if (item.Value.Count > 1)
                {
                    //找到有ID的保留
                    KFrameKey remain = null;
                    // Keeps the last key with a non-negative ID, or the first key if none has one.
                    // For example, IDs -1, 5, -1 keep the key with ID 5.
                    for (int i = 0; i < item.Value.Count; i++)
                    {
                        if (item.Value[i].ID >= 0 || remain == null)
                        {
                            remain = item.Value[i];
                        }
                    }

                    // Removal walks the group's own list while changing m_listKey, so this loop is
                    // not disturbed. Keys are compared by ID, so every key sharing the kept ID
                    // stays, and a group whose IDs are all negative loses nothing.
                    item.Value.ForEach(delegate(KFrameKey key) 
                    {
                        if (key.ID != remain.ID)
                        {
                            RemoveFrameKey(key);
                        }
                    });
                }
            }
        }

        /// <summary>
        /// 添加前检查是否有同一帧数的矛盾帧
        /// 有的话会自动清除
        /// </summary>
        /// <param name="frameKey"></param>
        public void AddFrameKeyUnique(KFrameKey frameKey)
        {
            // Keys with a negative ID are dropped without being added.
            if (frameKey.ID < 0)
            {
                return;
            }

            // FindAll returns a separate list, which lets ForEach remove the matches from
            // m_listKey while iterating. The new key is then appended at the end.
            m_listKey.FindAll(delegate(KFrameKey Dest)
            {
                return Dest.nFrame == frameKey.Frame;
            }).ForEach(delegate(KFrameKey key) 
            {
                RemoveFrameKey(key);
            });
            m_listKey.Add(frameKey);
        }

        public KFrameKey[] FrameKeys
        {
            // Returns a copy. ListFrameKeys below hands out the live list, and changes made
            // through it affect this axis directly.
            get { return m_listKey.ToArray(); }
        }

        public List<KFrameKey> ListFrameKeys
        {
            get { return m_listKey; }
        }

		private double[] m_FrameData;
		public double[] FrameData
		{
			get { return m_FrameData; }
			set { m_FrameData = value; }
		}

		public int FrameDataLength
		{
			get
			{
				if (m_FrameData == null)
				{
					return 0;
				}
				return m_FrameData.Length;
			}
		}

        /// <summary>
        /// 取曲线值
        /// </summary>
        /// <param name="nFrame">第几帧</param>
        /// <returns></returns>
        public double GetFrameValue(int nFrame)
        {
            // A null or empty array gives 0. Out-of-range frames are clamped: with 100 values,
            // frame 150 reads index 99 and frame -3 reads index 0.
            if (m_FrameData == null)
            {
                return 0;
            }

            if (m_FrameData.Length == 0)
            {
                return 0;
            }

            if (nFrame >= m_FrameData.Length)
            {
                nFrame = m_FrameData.Length - 1;
            }

            if (nFrame < 0)
            {
                nFrame = 0;
            }

            return m_FrameData[nFrame];
        }

        /// <summary>
        /// 上一关键帧
        /// </summary>
        /// <param name="nFrame"></param>
        /// <returns></returns>
        public KFrameKey GetPreCurveNode(int nFrame)
        {
            // Finds the key with the greatest integer frame strictly below nFrame, or null if
            // there is none. On ties, the earlier key in the list wins. For example, keys at 0, 10
            // and 20 with nFrame 20 give the key at 10.
            KFrameKey preKey = null;
            int maxFrame = -1;
            foreach (KFrameKey key in m_listKey)
            {
                if (key.nFrame < nFrame && maxFrame < key.nFrame)
                {
                    maxFrame = key.nFrame;
                    preKey = key;
                }
            }
            return preKey;
        }

        public static KFrameTimeLine Parse(String content)
        {
            // The text must contain '*', with the keys before it and the frame values after it.
            // Without a '*', reading cpandcurve[1] throws.
            String[] cpandcurve = content.Split(new char[] { '*' });

            KFrameTimeLine tl = new KFrameTimeLine();

            //曲线关键帧
            String[] fields = cpandcurve[0].Split(new char[] { '%' });
            foreach ( String sub in fields)
            {
                if (sub == "")
                {
                    continue;
                }

                KFrameKey key = KFrameKey.Parse(sub);

                tl.AddFrameKey(key);
            }

            //全部数据
            String[] curvedata = cpandcurve[1].Split(new char[] { ',' });
            List<double> listCurveValue = new List<double>();
            foreach (String t in curvedata)
            {
                //错误处理 最后一位如果时逗号的话
                if (t == "")
                {
                    continue;
                }
                double d = double.Parse(t, CultureInfo.InvariantCulture);
                listCurveValue.Add(d);
            }

            tl.FrameData = listCurveValue.ToArray();

            return tl;
        }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder(64 * m_listKey.Count);
            foreach (KFrameKey key in m_listKey)
            {
                builder.Append(key.ToString());
                builder.Append("%");
            }

            //去掉最后一个%，减少数据
            if (builder.Length > 0 &&  builder[builder.Length - 1] == '%')
            {
                builder.Remove(builder.Length - 1, 1);
            }

            // The '*' is written even when there is no frame data, so Parse always finds a second
            // part. For example, two keys and data [1, 2.5] give "k1%k2*1.000,2.500".
            builder.Append("*");
            if (m_FrameData != null)
            {
                foreach (double d in m_FrameData)
                {
                    builder.Append(d.ToString("f3", CultureInfo.InvariantCulture));
                    builder.Append(",");
                }
                //去掉最后一个,，减少数据
                if (builder.Length > 0 && builder[builder.Length - 1] == ',')
                {
                    builder.Remove(builder.Length - 1, 1);
                }
            }
            return builder.ToString();
        }

        public virtual object Clone()
        {
            // Copying through text rounds values to the written precision and turns a null
            // FrameData into an empty array. Name, ID, Index, Tag and Parent are left at their
            // defaults.
            String content = this.ToString();

            return KFrameTimeLine.Parse(content);
        }
	}
}
