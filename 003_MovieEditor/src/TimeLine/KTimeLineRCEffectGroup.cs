/*
 * Manages a group of sub-timelines, one per RC effect property. Each carries a ParameterInfo
 * (property index, colour flag, name) in a dictionary keyed by property name. Groups are built
 * from the config's parameter list (SetupWithConfig) or from given names (SetupWithPropertyNames);
 * both go through IncreaseTimeLineByRCParameterName, which asks GARLATIXAttributeOperator for
 * index, value type and colour flag and picks a one- to four-channel timeline. After loading, one
 * of two checkers refreshes the stored indices against the operator, and FilterRCParamterChecker
 * also drops unmatched lines and adds missing config parameters. ToString/Parse and
 * GetBufferSize/WriteToBuffer mirror each other.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace MovieEditor.TimeLine
{
    class KTimeLineRCEffectGroup : KTimeLineBase
    {
        /// <summary>
        /// Per-property data kept beside each sub-line. nIndex is the operator's index for the
        /// property and nIsColor is 1 or 0; both are rewritten by the checkers.
        /// </summary>
        class ParameterInfo
        {
            public int nIndex;
            public int nIsColor;
            public string strParameterName; // just for Command Timeline Parameter List

            public ParameterInfo(int nIndex, int nIsColor, string strParameterName)
            {
                this.nIndex = nIndex;
                this.nIsColor = nIsColor;
                this.strParameterName = strParameterName;
            }
        }

        /// <summary>
        /// Either checker sets this once past its readiness checks and before any other work. From
        /// then on, calls to either checker return true at once, even after a first call that
        /// returned false; Clone copies the flag.
        /// </summary>
        private bool m_bRCParamChecked = false;

        private string m_strParameterName;
        private string m_strParameterGroupName;
        /// <summary>
        /// Must hold an entry for every sub-line name, because ToString, WriteToBuffer and both
        /// checkers index it directly and throw on a missing key.
        /// </summary>
        private Dictionary<string/*rc effect property name*/, ParameterInfo> m_mapName2ParameterInfo = new Dictionary<string, ParameterInfo>();

        private List<KTimeLineBase> m_listSubTimeLine = new List<KTimeLineBase>();

        // ============================================================================

        public KTimeLineRCEffectGroup()
        {
            this.m_strName = "RCParameterGroup";
            this.m_eType = EM_TimeLineType.EM_RCParameterGroup;
        }

        public override int UsefulRangeMin
        {
            get
            {
                return m_nUsefulRangeMin;
            }

            set
            {
                // A negative value keeps the old minimum, but that old minimum is still pushed to
                // the sub-lines.
                m_nUsefulRangeMin = value >= 0 ? value : m_nUsefulRangeMin;

                foreach (KTimeLineBase subLine in m_listSubTimeLine)
                {
                    subLine.UsefulRangeMin = m_nUsefulRangeMin;
                }
            }
        }

        public override int UsefulRangeMax
        {
            get
            {
                return m_nUsefulRangeMax;
            }

            set
            {
                // Clamped to at least the current minimum, so with a minimum of 10, setting 5
                // stores 10. Set the minimum first when changing both.
                m_nUsefulRangeMax = value >= m_nUsefulRangeMin ? value : m_nUsefulRangeMin;

                foreach (KTimeLineBase subLine in m_listSubTimeLine)
                {
                    subLine.UsefulRangeMax = m_nUsefulRangeMax;
                }
            }
        }

        public bool SetupWithConfig(string strParameterName, string strParameterGroupName)
        {
            this.m_strParameterName = strParameterName;
            this.m_strParameterGroupName = strParameterGroupName;

            // timeline register
            GARLATIXAttributeParameterConfig config = GARLATIXAttributeParameterConfig.Instance;
            List<GARLATIXAttributeParameterConfig.RCConfigParameter> listConfigParameter = 
                new List<GARLATIXAttributeParameterConfig.RCConfigParameter>();

            // Returns false without adding anything when the config has no list for this name and
            // group. Otherwise each listed property is added, and a property that cannot be added
            // does not change the result.
            if (false == config.GetParameterInfoList(m_strParameterName, m_strParameterGroupName, ref listConfigParameter))
            {
                return false;
            }
            int nAttributeCounts = listConfigParameter.Count;
            for (int nIndex = 0; nIndex < nAttributeCounts; ++nIndex)
            {
                IncreaseTimeLineByRCParameterName(listConfigParameter[nIndex].strPropertyName);
            }                

            return true;
        }

        public bool SetupWithPropertyNames(List<string> strPropList)
        {
            // These fixed names are what ToString writes as the first two fields, and
            // FilterRCParamterChecker later looks them up in the config.
            this.m_strParameterName = "forUserCustom";
            this.m_strParameterGroupName = "forUserCustomGroup";

            foreach (string strPropertyName in strPropList)
            {
                IncreaseTimeLineByRCParameterName(strPropertyName);
            }

            return true;
        }

        public List<string> GetParameterNameList()
        {
            List<string> retList = new List<string>();
            foreach (KTimeLineBase timeLine in m_listSubTimeLine)
            {
                retList.Add(timeLine.Name);
            }

            return retList;
        }

        public bool IncreaseTimeLineByRCParameterName(string strPropName)
        {
            KTimeLineBase newTimeLine = null;

            // Needs a ready operator; otherwise it returns false without changing the group.
            if (null == GARLATIXAttributeOperator.Instance || false == GARLATIXAttributeOperator.Instance.IsReady()) return false;

            int nIndex = GARLATIXAttributeOperator.Instance.GetRCEffectIndexByFullPropertyName(strPropName);

            GARLATIXAttributeOperator.GARLATIXValueType rcValueType = GARLATIXAttributeOperator.Instance.GetRCValueType(nIndex);

            bool isColor = GARLATIXAttributeOperator.Instance.IsRCValueEditorTypeColor(GARLATIXAttributeOperator.Instance.GetRCValueEditorType(nIndex));

            EnumPropertyType ePropType = GARLATIXAttributeOperator.Instance.GetPropertyTypeByRCValueType(rcValueType);

            // The value type picks the channel count: F32 one channel, VECTOR2 two, VECTOR3 three,
            // VECTOR4 four. Any other type shows a message and adds nothing.
            switch (ePropType)
            {
                case EnumPropertyType.EPT_Action_PostRender_RCEffect_F32:
                    newTimeLine = new KTimeLine();
                    break;

                case EnumPropertyType.EPT_Action_PostRender_RCEffect_VECTOR2:
                    newTimeLine = new KTimeLineXY();
                    break;

                case EnumPropertyType.EPT_Action_PostRender_RCEffect_VECTOR3:
                    newTimeLine = new KTimeLineXYZ();
                    break;

                case EnumPropertyType.EPT_Action_PostRender_RCEffect_VECTOR4:
                    newTimeLine = new KTimeLineXYZW();
                    break;

                default:
                    MessageBox.Show("KTimeLineRCEffectGroup: type not support into key-frame action");
                    return false;
            }

            // New lines start with the group's current range. Tag keeps the property type, which
            // ToString writes and WriteToBuffer turns into the type code.
            newTimeLine.UsefulRangeMin = this.m_nUsefulRangeMin;
            newTimeLine.UsefulRangeMax = this.m_nUsefulRangeMax;

            newTimeLine.Name = strPropName;
            newTimeLine.Tag = ePropType;

            ParameterInfo parameterInfo = new ParameterInfo(nIndex, (isColor ? 1 : 0), strPropName);

            // The map is filled first. Dictionary.Add throws on a name already present before the
            // list is touched, so the list and map stay paired.
            m_mapName2ParameterInfo.Add(strPropName, parameterInfo);
            m_listSubTimeLine.Add(newTimeLine);

            return true;
        }

        public override List<KTimeLineBase> GetSubLines()
        {
            return m_listSubTimeLine;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            // An instance is equal only to itself.
            return ReferenceEquals(this, obj);
        }

        public override string ToString()
        {
            // Text form: parameter name, group name, then one entry per sub-line as name,property
            // type,index,colour flag,content, all tab-separated, as in
            // "P\tG\tBloom,<type>,12,0,<data>". The trailing tab is trimmed below.
            StringBuilder sb = new StringBuilder(128 * m_listSubTimeLine.Count);

            //第一个是PropertyName 下面才是时间轴
            sb.Append(m_strParameterName);
            sb.Append("\t");
            sb.Append(m_strParameterGroupName);
            sb.Append("\t");

            foreach (KTimeLineBase timeLine in m_listSubTimeLine)
            {
                ParameterInfo pInfo = m_mapName2ParameterInfo[timeLine.Name];

                sb.Append(timeLine.Name); sb.Append(",");
                sb.Append(timeLine.Tag.ToString()); sb.Append(",");
                sb.Append(pInfo.nIndex.ToString()); sb.Append(",");
                sb.Append(pInfo.nIsColor.ToString()); sb.Append(",");

                sb.Append(timeLine.ToString());
                sb.Append("\t");
            }

            if (sb.Length > 0 && sb[sb.Length - 1] == '\t')
            {
                sb.Remove(sb.Length - 1, 1);
            }

            return sb.ToString();
        }

        //从config的接口检查 
        public bool FilterRCParamterChecker()
        {
            if (null == GARLATIXAttributeOperator.Instance || false == GARLATIXAttributeOperator.Instance.IsReady()) return false;

            if (null == GARLATIXAttributeParameterConfig.Instance) return false;

            if (this.m_bRCParamChecked) return true;
            this.m_bRCParamChecked = true;

            //首先根据当前时间轴 取Config中的Parameter列表进行过滤
            List<GARLATIXAttributeParameterConfig.RCConfigParameter> configParameter =
                new List<GARLATIXAttributeParameterConfig.RCConfigParameter>();

            // This lookup comes after the flag is set, so a missing config list returns false but
            // still leaves the group marked checked.
            if (false == GARLATIXAttributeParameterConfig.Instance.GetParameterInfoList(this.m_strParameterName,
                this.m_strParameterGroupName, ref configParameter))
            {
                return false;
            }

            //检查当前时间线中的参数 是否匹配当前动作 不匹配就去除
            for (int nIndex = this.m_listSubTimeLine.Count - 1; nIndex >= 0; --nIndex)
            {
                string strPropertyName = this.m_listSubTimeLine[nIndex].Name;

                bool isMatch = true;

                //global index
                int nValueIndex = GARLATIXAttributeOperator.Instance.GetRCEffectIndexByFullPropertyName(strPropertyName);
                isMatch = nValueIndex >= 0;

                if (isMatch)
                {
                    //check if rc-property name is in parameter group
                    isMatch = GARLATIXAttributeParameterConfig.Instance.RCPropertyNameInParameterGroup(
                        strPropertyName, configParameter);
                }

                GARLATIXAttributeOperator.GARLATIXValueType rcValueType = GARLATIXAttributeOperator.Instance.GetRCValueType(nValueIndex);
                EnumPropertyType ePropType = GARLATIXAttributeOperator.Instance.GetPropertyTypeByRCValueType(rcValueType);

                if (isMatch)
                {
                    isMatch = (ePropType != EnumPropertyType.EPT_IllEgalType);
                }

                if (isMatch)
                {
                    ParameterInfo pInfo = m_mapName2ParameterInfo[strPropertyName];

                    pInfo.nIndex = nValueIndex;
                    pInfo.nIsColor = GARLATIXAttributeOperator.Instance.IsRCValueEditorTypeColor(
                        GARLATIXAttributeOperator.Instance.GetRCValueEditorType(nValueIndex)) ? 1 : 0;
                }
                else
                {
                    this.m_listSubTimeLine.RemoveAt(nIndex);
                    this.m_mapName2ParameterInfo.Remove(strPropertyName);
                }
            }

            //把已有的从Config中去除
            for (int nIndex = configParameter.Count - 1; nIndex >= 0; --nIndex)
            {
                if (IsTimeLineExist(configParameter[nIndex].strPropertyName))
                {
                    configParameter.RemoveAt(nIndex);
                }
            }

            if (configParameter.Count == 0) return true;

            //增加 已有的第一条TimeLine上的KeyFrame
            if (m_listSubTimeLine.Count == 0 || m_listSubTimeLine[0].TimeLines.Count == 0 ||
                m_listSubTimeLine[0].TimeLines[0].FrameKeyCount == 0)
            {
                return false;
            }

            KFrameKey[] aryKey = m_listSubTimeLine[0].TimeLines[0].FrameKeys;
            if (aryKey == null) return false;

            foreach (GARLATIXAttributeParameterConfig.RCConfigParameter rcConfigParameter in configParameter)
            {
                // All channels start at zero. Only the channels the property type fills are read
                // from the operator's current value; unused channels stay 0.
                float[] aValue = new float[4] { 0, 0, 0, 0 };
                KTimeLineBase newTimeLine = null;

                if (rcConfigParameter.ePropType == EnumPropertyType.EPT_Action_PostRender_RCEffect_F32)
                {
                    GARLATIXAttributeOperator.Instance.GetRCEffectProperty_F32(
                        rcConfigParameter.nPropertyIndex, ref aValue[0]);

                    newTimeLine = new KTimeLine();
                }
                if (rcConfigParameter.ePropType == EnumPropertyType.EPT_Action_PostRender_RCEffect_VECTOR2)
                {
                    GARLATIXAttributeOperator.Instance.GetRCEffectProperty_Vector2(
                        rcConfigParameter.nPropertyIndex, ref aValue[0], ref aValue[1]);

                    newTimeLine = new KTimeLineXY();
                }
                if (rcConfigParameter.ePropType == EnumPropertyType.EPT_Action_PostRender_RCEffect_VECTOR3)
                {
                    GARLATIXAttributeOperator.Instance.GetRCEffectProperty_Vector3(
                        rcConfigParameter.nPropertyIndex,
                        ref aValue[0], ref aValue[1], ref aValue[2]);

                    newTimeLine = new KTimeLineXYZ();
                }
                if (rcConfigParameter.ePropType == EnumPropertyType.EPT_Action_PostRender_RCEffect_VECTOR4)
                {
                    GARLATIXAttributeOperator.Instance.GetRCEffectProperty_Vector4(
                        rcConfigParameter.nPropertyIndex,
                        ref aValue[0], ref aValue[1], ref aValue[2], ref aValue[3]);

                    newTimeLine = new KTimeLineXYZW();
                }

                newTimeLine.Name = rcConfigParameter.strPropertyName;
                newTimeLine.Tag = rcConfigParameter.ePropType;

                int nTLCount = newTimeLine.TimeLineCount;

                //增加第一帧到所有 已有的第一个参数TimeLine对应的KeyFrame
                for (int nKeyIndex = 0; nKeyIndex < aryKey.Length; ++nKeyIndex)
                {
                    for (int nTLIndex = 0; nTLIndex < nTLCount; ++nTLIndex)
                    {
                        KFrameKey newKey = new KFrameKey();
                        newKey.Frame = aryKey[nKeyIndex].Frame;
                        newKey.ControlPoint1 = aryKey[nKeyIndex].ControlPoint1; //这两控制点 可能会出问题
                        newKey.ControlPoint2 = aryKey[nKeyIndex].ControlPoint2;
                        newKey.lineType = aryKey[nKeyIndex].lineType;
                        newKey.Y = aValue[nTLIndex];
                        newTimeLine.TimeLines[nTLIndex].AddFrameKey(newKey);
                    }
                }

                // For these added lines, the index and colour flag come from the config entry
                // rather than from the operator.
                ParameterInfo parameterInfo = new ParameterInfo(rcConfigParameter.nPropertyIndex,
                    (rcConfigParameter.bColor ? 1 : 0), rcConfigParameter.strPropertyName);

                m_mapName2ParameterInfo.Add(rcConfigParameter.strPropertyName, parameterInfo);
                m_listSubTimeLine.Add(newTimeLine);
            }

            return true;
        }

        //自己检查自己是否匹配当前动作 因为用上面那个 得保证config是针对当前动作首个parameter的
        //如果是时间线驱动TimeLineParameterList 得用这个检查接口
        public bool SelfRCParameterChecker()
        {
            if (null == GARLATIXAttributeOperator.Instance || false == GARLATIXAttributeOperator.Instance.IsReady()) return false;

            if (this.m_bRCParamChecked) return true;
            this.m_bRCParamChecked = true;

            // Unlike the filter, this keeps every line and does not consult the config. It only
            // rewrites each line's index and colour flag from the operator, looking the line up by
            // name, and returns true once the operator is ready.
            for (int nIndex = this.m_listSubTimeLine.Count - 1; nIndex >= 0; --nIndex)
            {
                string strPropertyName = this.m_listSubTimeLine[nIndex].Name;

                ParameterInfo pInfo = m_mapName2ParameterInfo[strPropertyName];

                pInfo.nIndex = GARLATIXAttributeOperator.Instance.GetRCEffectIndexByFullPropertyName(strPropertyName); ;
                pInfo.nIsColor = GARLATIXAttributeOperator.Instance.IsRCValueEditorTypeColor(
                    GARLATIXAttributeOperator.Instance.GetRCValueEditorType(pInfo.nIndex)) ? 1 : 0;
            }

            return true;
        }

        public static KTimeLineRCEffectGroup Parse(string strContent)
        {
            try
            {
                KTimeLineRCEffectGroup retTimeLine = new KTimeLineRCEffectGroup();

                // Empty pieces are dropped. With fewer than three pieces, meaning no sub-line
                // entries, an empty group is returned with neither name set.
                string[] strTimeLines = strContent.Split(new char[] { '\t' }, StringSplitOptions.RemoveEmptyEntries);

                if (strTimeLines.Length < 3) return retTimeLine;

                retTimeLine.m_strParameterName = strTimeLines[0];
                retTimeLine.m_strParameterGroupName = strTimeLines[1];

                for (int nTimeLineIndex = 2; nTimeLineIndex < strTimeLines.Length; ++nTimeLineIndex)
                {
                    string strTimeLineContent = strTimeLines[nTimeLineIndex];

                    // Four commas split each entry. For "Bloom,<type>,12,0,<data>" the fields are
                    // the name, the property type name, index 12 and colour flag 0. Everything
                    // after the fourth comma is the channel content.
                    int eq1 = strTimeLineContent.IndexOf(',');
                    int eq2 = strTimeLineContent.IndexOf(',', eq1 + 1);
                    int eq3 = strTimeLineContent.IndexOf(',', eq2 + 1);
                    int eq4 = strTimeLineContent.IndexOf(',', eq3 + 1);

                    string lineName = strTimeLineContent.Substring(0, eq1);

                    string strLineType = strTimeLineContent.Substring(eq1 + 1, eq2 - eq1 - 1);
                    string strLineIndex = strTimeLineContent.Substring(eq2 + 1, eq3 - eq2 - 1);
                    string strLineIsColor = strTimeLineContent.Substring(eq3 + 1, eq4 - eq3 - 1);

                    string strContentLine = strTimeLineContent.Substring(eq4 + 1);

                    // The type name is parsed back with Enum.Parse and selects the matching
                    // parser. A bad name, a bad number or a missing comma throws into the catch,
                    // which shows the error and returns null.
                    EnumPropertyType ePropType = (EnumPropertyType)System.Enum.Parse(typeof(EnumPropertyType), strLineType);
                    KTimeLineBase newTimeLine = null;
                    if (ePropType == EnumPropertyType.EPT_Action_PostRender_RCEffect_F32)
                    {
                        newTimeLine = KTimeLine.Parse(strContentLine);
                    }
                    if (ePropType == EnumPropertyType.EPT_Action_PostRender_RCEffect_VECTOR2)
                    {
                        newTimeLine = KTimeLineXY.Parse(strContentLine);
                    }
                    if (ePropType == EnumPropertyType.EPT_Action_PostRender_RCEffect_VECTOR3)
                    {
                        newTimeLine = KTimeLineXYZ.Parse(strContentLine);
                    }
                    if (ePropType == EnumPropertyType.EPT_Action_PostRender_RCEffect_VECTOR4)
                    {
                        newTimeLine = KTimeLineXYZW.Parse(strContentLine);
                    }

                    newTimeLine.Name = lineName;
                    newTimeLine.Tag = ePropType;

                    // Parameter info is restored exactly as written; the checkers refresh it later
                    // against the operator.
                    ParameterInfo parameterInfo = new ParameterInfo(int.Parse(strLineIndex), int.Parse(strLineIsColor), lineName);

                    retTimeLine.m_listSubTimeLine.Add(newTimeLine);
                    retTimeLine.m_mapName2ParameterInfo.Add(lineName, parameterInfo);
                }

                return retTimeLine;
            }
            catch (System.Exception e)
            {
                MessageBox.Show("KTimeLineRCEffectGroup::Parse :" + e.ToString());
            }

            return null;
        }

        private bool IsTimeLineExist(string strTimelineName)
        {
            foreach (KTimeLineBase timeLine in m_listSubTimeLine)
            {
                // Compares with the current culture, ignoring case.
                if (timeLine.Name.Equals(strTimelineName, StringComparison.CurrentCultureIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        public override int GetBufferSize()
        {
            // One Int32 for the count, then for each sub-line three Int32 fields (index, type
            // code, colour flag), one name slot of ENUM_MAX_PATH_SIZE chars at 2 bytes each, and
            // the child's own size. With slot size N and a 60-byte child, one sub-line adds 12 +
            // 2N + 60 to the leading 4.
            int nRet = sizeof(int);

            foreach (KTimeLineBase timeLine in m_listSubTimeLine)
            {
                nRet += 3 * sizeof(int);
                nRet += EnumBufferDefine.ENUM_MAX_PATH_SIZE * sizeof(char);
                nRet += timeLine.GetBufferSize();
            }

            return nRet;
        }

        public override int WriteToBuffer(IntPtr BufferPtr, int nBufferSize)
        {
            try
            {
                int writeSize = 0;

                IntPtr ptrTempBuffer = BufferPtr;

                // write rc parameter counts
                Int32[] StartPos = new Int32[1];

                // Layout per sub-line: index, type code, name slot, colour flag, child data. The
                // order differs from GetBufferSize's sum, but the total matches.
                StartPos[0] = m_listSubTimeLine.Count;
                Marshal.Copy(StartPos, 0, ptrTempBuffer, 1);
                ptrTempBuffer = Helper.MovePtr(ptrTempBuffer, sizeof(Int32));
                writeSize += sizeof(Int32);


                foreach (KTimeLineBase timeLine in m_listSubTimeLine)
                {
                    ParameterInfo pInfo = m_mapName2ParameterInfo[timeLine.Name];

                    string strChildName = timeLine.Name + "\0";

                    // The type code written is the Tag's numeric value minus 470.
                    int nPropType = (int)timeLine.Tag - 470;

                    StartPos[0] = pInfo.nIndex;
                    Marshal.Copy(StartPos, 0, ptrTempBuffer, 1);
                    ptrTempBuffer = Helper.MovePtr(ptrTempBuffer, sizeof(Int32));
                    writeSize += sizeof(Int32);

                    StartPos[0] = nPropType;
                    Marshal.Copy(StartPos, 0, ptrTempBuffer, 1);
                    ptrTempBuffer = Helper.MovePtr(ptrTempBuffer, sizeof(Int32));
                    writeSize += sizeof(Int32);

                    int nLineInc = EnumBufferDefine.ENUM_MAX_PATH_SIZE * sizeof(char);
                    char[] chrChildData = strChildName.ToCharArray();
                    // At most ENUM_MAX_PATH_SIZE chars are copied, counting the appended
                    // terminator. The pointer always moves by the full slot width.
                    Marshal.Copy(chrChildData, 0, ptrTempBuffer,
                        chrChildData.Length > EnumBufferDefine.ENUM_MAX_PATH_SIZE ? EnumBufferDefine.ENUM_MAX_PATH_SIZE : chrChildData.Length);
                    ptrTempBuffer = Helper.MovePtr(ptrTempBuffer, nLineInc);
                    writeSize += nLineInc;

                    StartPos[0] = pInfo.nIsColor;
                    Marshal.Copy(StartPos, 0, ptrTempBuffer, 1);
                    ptrTempBuffer = Helper.MovePtr(ptrTempBuffer, sizeof(Int32));
                    writeSize += sizeof(Int32);

                    // The child is given its own GetBufferSize as the space to write into, and its
                    // returned count moves the pointer.
                    int nWriteSize = timeLine.WriteToBuffer(ptrTempBuffer, timeLine.GetBufferSize());
                    ptrTempBuffer = Helper.MovePtr(ptrTempBuffer, nWriteSize);
                    writeSize += nWriteSize;
                }

                return writeSize;
            }
            catch (System.Exception e)
            {
                MessageBox.Show("KTimeLineRCEffectGroup::WriteToBuffer :" + e.ToString());
                return 0;
            }
        }

        public override object Clone()
        {
            // Deep copies the sub-lines and parameter info through the text form, then copies the
            // checked flag and base fields. The minimum is set before the maximum so that the
            // maximum's clamp compares against the copied minimum.
            KTimeLineRCEffectGroup timeline = KTimeLineRCEffectGroup.Parse(this.ToString());
            timeline.m_bRCParamChecked = this.m_bRCParamChecked;

            timeline.m_nLineID = m_nLineID;
            timeline.m_strName = m_strName;
            timeline.m_eType = m_eType;
            timeline.m_Parent = m_Parent;
            timeline.m_Tag = m_Tag;
            timeline.UsefulRangeMin = UsefulRangeMin;
            timeline.UsefulRangeMax = UsefulRangeMax;

            return timeline;
        }

        public override int GetMaxFrame()
        {
            // Starts at -1, which is returned when there are no sub-lines.
            int nMaxFrame = -1;
            foreach (KTimeLineBase timeLine in m_listSubTimeLine)
            {
                int nFrame = timeLine.GetMaxFrame();
                if (nFrame >= nMaxFrame)
                {
                    nMaxFrame = nFrame;
                }
            }
            return nMaxFrame;
        }

        public override List<int> GetAllKeyFrame()
        {
            // Union of key frames across sub-lines in first-seen order, without duplicates.
            List<int> aRet = new List<int>();

            foreach (KTimeLineBase timeLine in this.m_listSubTimeLine)
            {
                List<int> aSubKeyFrame = timeLine.GetAllKeyFrame();
                foreach (int nKeyFrame in aSubKeyFrame)
                {
                    if (!aRet.Contains(nKeyFrame))
                    {
                        aRet.Add(nKeyFrame);
                    }
                }
            }

            return aRet;
        }
    }
}
