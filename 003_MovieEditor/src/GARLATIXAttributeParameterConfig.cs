/*
 * Loads a per-effect parameter configuration from an XML file and answers which engine properties
 * a given effect parameter group should show. The singleton reads the file once into a hashtable
 * keyed by effect and group name; each entry holds an explicit parameter list and an exclusion
 * ("Inv-Parameter") list. GetParameterInfoList then asks GARLATIXAttributeOperator for each
 * property's index, type and color flag. It returns every engine property when the explicit list
 * is empty, or only the listed ones otherwise, and in both cases drops excluded names and
 * properties of illegal type.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml;
using System.Collections;


namespace MovieEditor
{
    public class GARLATIXAttributeParameterConfig
    {
        /// <summary>
        /// Lazily builds the single instance on first access. s_Instance is assigned before
        /// ReadConfigFile runs, so if reading throws, later calls return that instance without
        /// rereading the file. A missing file leaves the table empty, and every lookup then returns
        /// false.
        /// </summary>
        public static GARLATIXAttributeParameterConfig Instance
        {
            get
            {
                if (s_Instance == null)
                {
                    s_Instance = new GARLATIXAttributeParameterConfig();
                    s_Instance.ReadConfigFile();
                }
                return s_Instance;
            }
        }

        /// <summary>
        /// True only when the group exists in the config and has no Parameter entries, which is the
        /// case where GetParameterInfoList falls back to every engine property.
        /// </summary>
        public bool NeedToFillAllParameter(string strEffectName, string strParameterGroupName)
        {
            string strKey = CombineEffectParameterSign(strEffectName, strParameterGroupName);
            if (!m_hashEffect2ParameterGroupConfig.Contains(strKey)) return false;

            RCConfigParameterGroup rcConfigParamGroup = m_hashEffect2ParameterGroupConfig[strKey] as RCConfigParameterGroup;
            if (rcConfigParamGroup == null) return false;

            return rcConfigParamGroup.listParameter.Count == 0;
        }

        /// <summary>
        /// Appends to lstParameterResult without clearing it, so the caller owns any previous
        /// contents. Returns false when the group is not configured and true otherwise, even if
        /// nothing was added.
        /// </summary>
        public bool GetParameterInfoList(string strEffectName, string strParameterGroupName, ref List<RCConfigParameter> lstParameterResult)
        {
            if (m_hashEffect2ParameterGroupConfig == null) return false;

            GARLATIXAttributeOperator rcAttrOperator = GARLATIXAttributeOperator.Instance;
            if (rcAttrOperator == null) return false;

            string strKey = CombineEffectParameterSign(strEffectName, strParameterGroupName);
            if (!m_hashEffect2ParameterGroupConfig.Contains(strKey)) return false;

            RCConfigParameterGroup rcConfigParamGroup = m_hashEffect2ParameterGroupConfig[strKey] as RCConfigParameterGroup;
            if (rcConfigParamGroup == null) return false;

            // An empty explicit list means all properties: it walks every engine property index
            // from 0 to GetRCEffectPropertyCount - 1.
            if (rcConfigParamGroup.listParameter.Count == 0)
            {
                int nRCEffectCount = rcAttrOperator.GetRCEffectPropertyCount();
                for (int i = 0; i < nRCEffectCount; i++)
                {
                    int nRCEffectIndex = i;
                    GARLATIXAttributeOperator.GARLATIXValueType rcValueType = rcAttrOperator.GetRCValueType(nRCEffectIndex);
                    GARLATIXAttributeOperator.GARLATIXValueType rcValueEditType = rcAttrOperator.GetRCValueEditorType(nRCEffectIndex);
                    EnumPropertyType propType = rcAttrOperator.GetPropertyTypeByRCValueType(rcValueType);
                    if (propType == EnumPropertyType.EPT_IllEgalType) continue;
                    
                    string strRCPropertyName = rcAttrOperator.GetRCEffectPropertyNameByIndex(nRCEffectIndex);
                    // Excluded names are compared case-insensitively, so an Inv-Parameter "Alpha"
                    // hides an engine property "alpha".
                    if (RCPropertyNameInParameterGroup(strRCPropertyName, rcConfigParamGroup.listInvParameter)) continue;

                    RCConfigParameter rcConfigParam = new RCConfigParameter(strRCPropertyName,
                                    nRCEffectIndex, propType, rcAttrOperator.IsRCValueEditorTypeColor(rcValueEditType));
                    lstParameterResult.Add(rcConfigParam);
                }

                return true;
            }

            // Explicit mode keeps the config file's order. Names the engine cannot resolve (index
            // below 0) are skipped silently.
            foreach (RCConfigParameter rcConfigParam in rcConfigParamGroup.listParameter)
            {
                int nIndex = rcAttrOperator.GetRCEffectIndexByFullPropertyName(rcConfigParam.strPropertyName);
                if (nIndex >= 0)
                {
                    GARLATIXAttributeOperator.GARLATIXValueType rcValueType = rcAttrOperator.GetRCValueType(nIndex);
                    GARLATIXAttributeOperator.GARLATIXValueType rcValueEditType = rcAttrOperator.GetRCValueEditorType(nIndex);
                    EnumPropertyType propType = rcAttrOperator.GetPropertyTypeByRCValueType(rcValueType);
                    if (propType == EnumPropertyType.EPT_IllEgalType) continue;

                    // The stored name is the engine's name for the resolved index, not the
                    // spelling used in the config file.
                    string strRCPropertyName = rcAttrOperator.GetRCEffectPropertyNameByIndex(nIndex);
                    if (RCPropertyNameInParameterGroup(strRCPropertyName, rcConfigParamGroup.listInvParameter)) continue;

                    RCConfigParameter rcConfigParam1 = new RCConfigParameter(strRCPropertyName,
                                                        nIndex, propType, rcAttrOperator.IsRCValueEditorTypeColor(rcValueEditType));
                    lstParameterResult.Add(rcConfigParam1);
                }
            }


            return true;
        }

        /// <summary>
        /// Linear, case-insensitive (current culture) search by property name. An empty list always
        /// yields false.
        /// </summary>
        public bool RCPropertyNameInParameterGroup(string strPropName, List<RCConfigParameter> rcParamGroup)
        {
            foreach (RCConfigParameter param in rcParamGroup)
            {
                if (param.strPropertyName.Equals(strPropName, StringComparison.CurrentCultureIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        public GARLATIXAttributeParameterConfig()
        {

		}

		/// <summary>
		/// Combines the effect parameter sign.
		/// </summary>
		/// <returns>The effect parameter sign.</returns>
		/// <param name="strEffectName">String effect name.</param>
		/// <param name="strParameterGroupName">String parameter group name.</param>
		private string CombineEffectParameterSign(string strEffectName, string strParameterGroupName)
        {
            // Builds the table key, for example effect "Blur" and group "Main" give "Blur#Main". A
            // "#" inside either name can make two different pairs map to the same key.
            return strEffectName + "#" + strParameterGroupName;
        }

        /// <summary>
        /// Expects a root element whose Effect children carry a name attribute and contain
        /// ParameterGroup children. Each group holds Parameter and Inv-Parameter children with name
        /// attributes, and elements without a name attribute are skipped.
        /// </summary>
        private void ReadConfigFile()
        {
            // read config file;
            FileInfo configFile = new FileInfo(ms_strXmlFilePath);
            if (!configFile.Exists) 
            {
                return;
            }

            XmlDocument xmlDoc = new XmlDocument();
            using (XmlTextReader reader = new XmlTextReader(ms_strXmlFilePath))
            {
                // Clearing the resolver stops the reader from fetching external DTDs or entities
                // while loading.
                reader.XmlResolver = null;
                xmlDoc.Load(reader);
            }
            XmlNode nodeRoot = xmlDoc.DocumentElement;
            if (nodeRoot == null) return;

            foreach (XmlNode nodeEffect in nodeRoot.SelectNodes("Effect"))
            {
                XmlAttribute attrEffect = nodeEffect.Attributes["name"];
                if (attrEffect != null)
                {
                    string strEffectName = attrEffect.Value;
                    foreach (XmlNode nodeGroup in nodeEffect.SelectNodes("ParameterGroup"))
                    {
                        XmlAttribute attrGroup = nodeGroup.Attributes["name"];
                        if (attrGroup != null)
                        {
                            RCConfigParameterGroup rcCfgParamGroup = new RCConfigParameterGroup(strEffectName);
                            foreach (XmlNode node in nodeGroup.SelectNodes("Parameter"))
                            {
                                XmlAttribute attrParam = node.Attributes["name"];
                                if (attrParam != null)
                                {
                                    RCConfigParameter rcCfgParam = new RCConfigParameter(attrParam.Value);
                                    rcCfgParamGroup.listParameter.Add(rcCfgParam);
                                }
                            }
                            foreach (XmlNode node in nodeGroup.SelectNodes("Inv-Parameter"))
                            {
                                XmlAttribute attrParam = node.Attributes["name"];
                                if (attrParam != null)
                                {
                                    RCConfigParameter rcCfgParam = new RCConfigParameter(attrParam.Value);
                                    rcCfgParamGroup.listInvParameter.Add(rcCfgParam);
                                }
                            }
                            // add into hash, key is "strEffectName + "#" + strParameterGroupName"
                            string strKey = CombineEffectParameterSign(strEffectName, attrGroup.Value);
                            // Hashtable.Add throws ArgumentException if the same effect and group
                            // pair appears twice. The exception propagates out of the Instance
                            // getter.
                            m_hashEffect2ParameterGroupConfig.Add(strKey, rcCfgParamGroup);
                        }
                    }
                }
            }
        }

        private Hashtable m_hashEffect2ParameterGroupConfig = new Hashtable();

        /// <summary>
        /// When built from XML only the name is filled in: the index stays -1 and the type stays
        /// EPT_IllEgalType. GetParameterInfoList builds fully populated copies from engine data.
        /// </summary>
        public class RCConfigParameter
        {
            public string strPropertyName;
            public int nPropertyIndex = -1;
            public EnumPropertyType ePropType = EnumPropertyType.EPT_IllEgalType;
            public bool bColor = false;
            public RCConfigParameter(string strPropertyName, int nPropertyIndex = -1,
                EnumPropertyType ePropType = EnumPropertyType.EPT_IllEgalType, bool bColor = false)
            {
                this.nPropertyIndex = nPropertyIndex;
                this.strPropertyName = strPropertyName;
                this.ePropType = ePropType;
                this.bColor = bColor;
            }
        }


        /// <summary>
        /// listParameter is the explicit include list (empty means all properties), and
        /// listInvParameter is the exclusion list applied in both modes.
        /// </summary>
        public class RCConfigParameterGroup
        {
            public string strEffectName;
            public List<RCConfigParameter> listParameter = new List<RCConfigParameter>();
            public List<RCConfigParameter> listInvParameter = new List<RCConfigParameter>();
            public RCConfigParameterGroup (string strEffectName)
            {
                this.strEffectName = strEffectName;
            }
        }

        private static GARLATIXAttributeParameterConfig s_Instance = null;
        /// <summary>
        /// Resolved relative to the editor's startup directory when the class is first initialized.
        /// </summary>
        static string ms_strXmlFilePath = EditorLayer.m_StartupPath + "/ResourcePack/RcParameterConfig/RcKeyFrameParameter.xml";
    }
}
