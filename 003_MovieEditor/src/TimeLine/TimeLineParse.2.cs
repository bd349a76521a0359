/*
 * Provides one shared instance that maps stored numeric type codes to EM_TimeLineType and sends
 * serialized text to the matching subclass Parse. Both tables are filled once in the private
 * constructor. Unknown codes and types without a parser end in a null result from DoParse, not an
 * exception.
 */
using System.Collections.Generic;
using MovieEditor.DataLayer;

namespace MovieEditor.TimeLine
{
	public class TimeLineParse
	{
        public static TimeLineParse Instance
        {
            get
            {
                return TimeLineParse.s_Instance;
            }
        }

        private static TimeLineParse s_Instance = new TimeLineParse();

		private Dictionary<EM_TimeLineType, ParseEventHandler> m_Parsers = new Dictionary<EM_TimeLineType, ParseEventHandler>();

		private Dictionary<uint, EM_TimeLineType> m_TypeTable = new Dictionary<uint, EM_TimeLineType>();

		private TimeLineParse()
		{
			this.m_TypeTable.Add(0u, EM_TimeLineType.EM_X);
			this.m_TypeTable.Add(1u, EM_TimeLineType.EM_XY);
			this.m_TypeTable.Add(2u, EM_TimeLineType.EM_XYZ);
			this.m_TypeTable.Add(3u, EM_TimeLineType.EM_XYZW);
			this.m_TypeTable.Add(4u, EM_TimeLineType.EM_Color);
			this.m_TypeTable.Add(5u, EM_TimeLineType.EM_IKBone);
			// Code 6 maps to EM_Material, but no parser is registered for that type, so DoParse
			// returns null for it.
			this.m_TypeTable.Add(6u, EM_TimeLineType.EM_Material);
			this.m_Parsers.Add(EM_TimeLineType.EM_X, new ParseEventHandler(KTimeLine.Parse));
			this.m_Parsers.Add(EM_TimeLineType.EM_XY, new ParseEventHandler(KTimeLineXY.Parse));
			this.m_Parsers.Add(EM_TimeLineType.EM_XYZ, new ParseEventHandler(KTimeLineXYZ.Parse));
			this.m_Parsers.Add(EM_TimeLineType.EM_XYZW, new ParseEventHandler(KTimeLineXYZW.Parse));
			this.m_Parsers.Add(EM_TimeLineType.EM_Color, new ParseEventHandler(KFrameTimeLineColor.Parse));
			this.m_Parsers.Add(EM_TimeLineType.EM_IKBone, new ParseEventHandler(KTimeLineIKBone.Parse));
		}

		public KTimeLineBase DoParse(EM_TimeLineType key, string context)
		{
			if (!this.m_Parsers.ContainsKey(key))
			{
				return null;
			}
			// The parser's result is cast with as, so an object of any other type gives null
			// rather than throwing.
			object obj = this.m_Parsers[key](context);
			return obj as KTimeLineBase;
		}

		public EM_TimeLineType uintToEnum(uint uType)
		{
			if (!this.m_TypeTable.ContainsKey(uType))
			{
				// Unmapped codes give EM_Count, which has no parser, so passing the result to
				// DoParse returns null.
				return EM_TimeLineType.EM_Count;
			}
			return this.m_TypeTable[uType];
		}
	}
}
