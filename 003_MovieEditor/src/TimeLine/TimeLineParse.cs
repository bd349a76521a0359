/*
 * One shared instance maps engine type codes to timeline kinds and sends text to the parser
 * registered for each kind. Callers convert a code with uintToEnum and pass the result to DoParse.
 * Unknown codes map to EM_Count, which has no parser, so DoParse then returns null.
 */
using System.Collections.Generic;

namespace MovieEditor.TimeLine
{
    /// <summary>
    /// 按类型解析时间轴
    /// </summary>
    public class TimeLineParse
    {
        private static TimeLineParse s_Instance = new TimeLineParse();
        public static TimeLineParse Instance
        {
            get { return s_Instance; }
        }

        private Dictionary<EM_TimeLineType, ParseEventHandler> m_Parsers = new Dictionary<EM_TimeLineType, ParseEventHandler>();
        private Dictionary<uint, EM_TimeLineType> m_TypeTable = new Dictionary<uint, EM_TimeLineType>();

        private TimeLineParse()
        {
            //引擎类型编号
            m_TypeTable.Add(0, EM_TimeLineType.EM_X);
            m_TypeTable.Add(1, EM_TimeLineType.EM_XY);
            m_TypeTable.Add(2, EM_TimeLineType.EM_XYZ);
            m_TypeTable.Add(3, EM_TimeLineType.EM_XYZW);
            m_TypeTable.Add(4, EM_TimeLineType.EM_Color);
            m_TypeTable.Add(5, EM_TimeLineType.EM_IKBone);
            m_TypeTable.Add(6, EM_TimeLineType.EM_Material);
            m_TypeTable.Add(7, EM_TimeLineType.EM_RCParameterGroup);

            //各类型的解析函数
            m_Parsers.Add(EM_TimeLineType.EM_X, KTimeLine.Parse);
            m_Parsers.Add(EM_TimeLineType.EM_XY, KTimeLineXY.Parse);
            m_Parsers.Add(EM_TimeLineType.EM_XYZ, KTimeLineXYZ.Parse);
            m_Parsers.Add(EM_TimeLineType.EM_XYZW, KTimeLineXYZW.Parse);
            m_Parsers.Add(EM_TimeLineType.EM_Color, KFrameTimeLineColor.Parse);
            m_Parsers.Add(EM_TimeLineType.EM_IKBone, KTimeLineIKBone.Parse);
            // EM_Material has type code 6 but no parser here, so DoParse returns null for it.
            m_Parsers.Add(EM_TimeLineType.EM_RCParameterGroup, KTimeLineRCEffectGroup.Parse);
        }

        public KTimeLineBase DoParse(EM_TimeLineType key, string context)
        {
            if (!m_Parsers.ContainsKey(key))
            {
                return null;
            }

            // The result is cast with as, so a parser result that is not a KTimeLineBase also
            // comes back as null.
            return m_Parsers[key](context) as KTimeLineBase;
        }

        public EM_TimeLineType uintToEnum(uint uType)
        {
            if (!m_TypeTable.ContainsKey(uType))
            {
                return EM_TimeLineType.EM_Count;
            }

            return m_TypeTable[uType];
        }
    }
}
