/*
 * Connects the editor's attribute tree to the main RC object of the current scene through one
 * lazily made shared instance. GetRC_CLLR finds that object in the scene and caches it. Every
 * other call starts from it and returns false, null, empty or -1 when there is none. Each engine
 * property's type string and edit-control string are sorted into a GARLATIXValueType, and that
 * enum indexes a table of handlers that build tree nodes, write edited values to the engine and
 * read engine values back into nodes. Dotted property names become nested branch nodes, and a
 * vector becomes a branch with one float child per component. Each engine-backed node carries a
 * GARLATIXUserData with the engine index. Colours are 0–1 floats in the engine and 0–255 Color
 * values in the tree. The class also switches effects, loads and saves effect data files, and
 * reads the effect name from an index file.
 */
using System;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Collections.Generic;
using DevComponents.DotNetBar;

using MovieEditor.DataLayer;
using MovieEditor.Property;
using CurveDataEditWinFormControlLib;

namespace MovieEditor
{
    /// <summary>
    /// One shared instance, reached through Instance, holds the handler table and the cached RC
    /// object. Every public method goes through GetRC_CLLR first, so each one works only once a
    /// scene with a main RC exists.
    /// </summary>
    public class GARLATIXAttributeOperator
    {
        /// <summary>
        /// The numeric order matters. (int) of a value indexes m_arrFunction, and
        /// GetRCAttributeObjectValue works out vector sizes from VECTOR2, VECTOR3 and VECTOR4 being
        /// consecutive. Their values are 6, 7 and 8.
        /// </summary>
        public enum GARLATIXValueType
        {
            RVT_NoType = 0,
            RVT_BOOL,
            RVT_FLOAT,
            RVT_STRINGARR,
            RVT_COLOR3,
            RVT_COLOR4,
            RVT_VECTOR2,
            RVT_VECTOR3,
            RVT_VECTOR4,
            /// <summary>
            /// GetRCValueType never returns this value. Only BuildRCAttribute_default sets it, so
            /// string-valued leaves dispatch to slot 9, which holds the same default handlers as
            /// slot 0.
            /// </summary>
            RVT_STRING,
        };
        /// <summary>
        /// Tells apart a vector's parent node (Branch) from a plain value or vector component
        /// (Leaf); GetRCAttributeObjectValue turns away Branch nodes.
        /// </summary>
        public enum GARLATIXNodeType
        {
            RNT_Leaf,
            RNT_Branch,
        };
        /// <summary>
        /// Attached as KAttribute.UserData to each engine-backed node. The dispatchers read m_rvt
        /// from it to choose a handler, and the handlers read m_nSignIndex to address the engine
        /// property.
        /// </summary>
        public class GARLATIXUserData
        {
            public GARLATIXUserData(KBaseAttributeNode node, int nSignIndex, GARLATIXValueType rvt)
            {
                m_kAttributeNode = node;
                m_nSignIndex = nSignIndex;
                m_rvt = rvt;
                // The name is fetched from the engine through the shared instance when the object
                // is made, so it is empty if no RC exists at that moment.
                m_strPropertyName = Instance.GetRCEffectPropertyNameByIndex(nSignIndex);
            }
            /// <summary>
            /// The tree node this data was made for.
            /// </summary>
            public KBaseAttributeNode m_kAttributeNode = null;
            /// <summary>
            /// Engine property index used for every get and set; -1 means no property is bound.
            /// </summary>
            public int m_nSignIndex = -1;
            public GARLATIXValueType m_rvt = GARLATIXValueType.RVT_NoType;
            // Full dotted engine name of the property; vector nodes are branches over their components.
            public string m_strPropertyName = string.Empty;
            /// <summary>
            /// Stays Leaf for plain values and for vector components. BuildRCAttribute_vector sets
            /// Branch only on the vector's parent node, while its component children share the
            /// parent's index and value type.
            /// </summary>
            public GARLATIXNodeType m_rnt = GARLATIXNodeType.RNT_Leaf;
        };

        /// <summary>
        /// The build handler gets the raw type and edit strings so it can parse slider ranges and
        /// combo-box keys out of the edit string.
        /// </summary>
        private delegate bool BuildRCAttribute_Type(KBaseAttributeNode attrNode, int nSignIndex, string strName, string strType, string strEdit);
        private delegate bool SetRCAttribute_Type(KBaseAttributeNode attrNode, object objValue);
        private delegate bool UpdateRCAttribute_Type(KBaseAttributeNode attrNode);

        /// <summary>
        /// Bundles the build, set and update handler for one value type into one table slot.
        /// </summary>
        private struct GARLATIXTypeFunction
        {
            public GARLATIXTypeFunction(BuildRCAttribute_Type bindFun, SetRCAttribute_Type setFun, UpdateRCAttribute_Type updateFun)
            {
                m_buildFunction = bindFun;
                m_setFunction = setFun;
                m_updateFunction = updateFun;
            }
            public BuildRCAttribute_Type m_buildFunction;
            public SetRCAttribute_Type m_setFunction;
            public UpdateRCAttribute_Type m_updateFunction;
        };

        /// <summary>
        /// Relative to EditorLayer.WorkingDir; GetRcDataFullPath joins the two.
        /// </summary>
        private const string m_strRCPath = @"data\rcdata";
        /// <summary>
        /// Written into Describe on every node this class makes, including branch and component
        /// nodes.
        /// </summary>
        private const string m_strRCDesc = "RCProperty";
        /// <summary>
        /// Filled by the first successful GetRC_CLLR lookup and cleared only by Reset.
        /// </summary>
        private MovieEngineCLR.KGRC_CLR m_rcCLR = null;
        private GARLATIXTypeFunction[] m_arrFunction = null;
        /// <summary>
        /// Set when an RC attribute is edited and cleared when the rc data is saved or loaded;
        /// MainForm's RC autosave runs only while it is set.
        /// </summary>
        static public bool m_bIsNeedAutoSave = false;
        /// <summary>
        /// Backing field for Instance; stays null until the first access.
        /// </summary>
        static private GARLATIXAttributeOperator s_rcInstance;
        /// <summary>
        /// The first access creates the instance and runs Reset to fill the handler table. Later
        /// accesses return that same object.
        /// </summary>
        static public GARLATIXAttributeOperator Instance
        {
            get
            {
                if (s_rcInstance == null)
                {
                    s_rcInstance = new GARLATIXAttributeOperator();
                    s_rcInstance.Reset();
                }
                return s_rcInstance;
            }
        }
        /// <summary>
        /// Clearing m_rcCLR makes the next GetRC_CLLR look in the scene again, so calling Reset
        /// after a scene change picks up the new RC object.
        /// </summary>
        public void Reset()
        {
            m_rcCLR = null;
            // The order of this table must match the numeric values of GARLATIXValueType, because
            // handlers are looked up with (int)m_rvt. Slot 0 (RVT_NoType) is the string-based
            // default. Both colour types share the colour handlers, and all three vector types
            // share the vector handlers; each handler branches on m_rvt. Adding an enum member
            // without adding a slot here would index past the end of the array.
            m_arrFunction = new GARLATIXTypeFunction[] { new GARLATIXTypeFunction(BuildRCAttribute_default, SetRCAttribute_default, UpdateRCAttribute_default),
                                                    new GARLATIXTypeFunction(BuildRCAttribute_bool, SetRCAttribute_bool, UpdateRCAttribute_bool),
                                                    new GARLATIXTypeFunction(BuildRCAttribute_float, SetRCAttribute_float, UpdateRCAttribute_float),
                                                    new GARLATIXTypeFunction(BuildRCAttribute_stringArr, SetRCAttribute_stringArr, UpdateRCAttribute_stringArr),
                                                    new GARLATIXTypeFunction(BuildRCAttribute_color, SetRCAttribute_color, UpdateRCAttribute_color),
                                                    new GARLATIXTypeFunction(BuildRCAttribute_color, SetRCAttribute_color, UpdateRCAttribute_color),
                                                    new GARLATIXTypeFunction(BuildRCAttribute_vector, SetRCAttribute_vector, UpdateRCAttribute_vector),
                                                    new GARLATIXTypeFunction(BuildRCAttribute_vector, SetRCAttribute_vector, UpdateRCAttribute_vector),
                                                    new GARLATIXTypeFunction(BuildRCAttribute_vector, SetRCAttribute_vector, UpdateRCAttribute_vector),
                                                    new GARLATIXTypeFunction(BuildRCAttribute_default, SetRCAttribute_default, UpdateRCAttribute_default)};
        }
        //use index to get
        public bool GetRCEffectProperty_F32(int nIndex, ref float fResult)
        {
            // Same pattern as every accessor here: with no RC object, the method returns false and
            // leaves fResult untouched.
            MovieEngineCLR.KGRC_CLR rcClr = GetRC_CLLR();
            if (rcClr == null)
                return false;

            // The engine fills a boxed value through ref. The (float) unboxing below needs that
            // box to hold exactly a float, or it throws InvalidCastException.
            ValueType objValue = (float)0;

            if (!rcClr.GetEffectPropertyF32(nIndex, ref objValue))
                return false;

            fResult = (float)objValue;
            return true;
        }
        /// <summary>
        /// No colour type has two components, so Vector2 values are passed through without scaling.
        /// </summary>
        public bool GetRCEffectProperty_Vector2(int nIndex, ref float vecX, ref float vecY)
        {
            MovieEngineCLR.KGRC_CLR rcClr = GetRC_CLLR();
            if (rcClr == null)
                return false;

            MovieEngineCLR.CLRfloat2 result = new MovieEngineCLR.CLRfloat2();
            if (!rcClr.GetEffectPropertyDVector2f(nIndex, ref result))
                return false;

            vecX = result.x;
            vecY = result.y;

            return true;
        }
        public bool GetRCEffectProperty_Vector3(int nIndex, ref float vecX, ref float vecY, ref float vecZ)
        {
            MovieEngineCLR.KGRC_CLR rcClr = GetRC_CLLR();
            if (rcClr == null)
                return false;

            MovieEngineCLR.CLRfloat3 result = new MovieEngineCLR.CLRfloat3();
            if (!rcClr.GetEffectPropertyDVector3f(nIndex, ref result))
                return false;

            // The type is read again from the engine to decide on scaling. For COLOR3, 0.5 comes
            // out as 127.5 and stays a float, with no truncation or clamping, unlike the Color
            // built for the tree.
            if (GetRCValueType(nIndex) == GARLATIXValueType.RVT_COLOR3)
            {
                vecX = result.x * 255;
                vecY = result.y * 255;
                vecZ = result.z * 255;
                return true;
            }

            vecX = result.x;
            vecY = result.y;
            vecZ = result.z;

            return true;
        }
        public bool GetRCEffectProperty_Vector4(int nIndex, ref float vecX, ref float vecY, ref float vecZ, ref float vecW)
        {
            MovieEngineCLR.KGRC_CLR rcClr = GetRC_CLLR();
            if (rcClr == null)
                return false;

            MovieEngineCLR.CLRfloat4 result = new MovieEngineCLR.CLRfloat4();
            if (!rcClr.GetEffectPropertyDVector4f(nIndex, ref result))
                return false;

            // COLOR4 scales all four components, alpha included; for example, w of 1.0 gives 255.
            if (GetRCValueType(nIndex) == GARLATIXValueType.RVT_COLOR4)
            {
                vecX = result.x * 255;
                vecY = result.y * 255;
                vecZ = result.z * 255;
                vecW = result.w * 255;
                return true;
            }

            vecX = result.x;
            vecY = result.y;
            vecZ = result.z;

            vecW = result.w;
            return true;
        }
        //use full property name to get
        public bool GetRCEffectProperty_F32(string strFullPropName, ref float fResult)
        {
            int nIndex = GetRCEffectIndexByFullPropertyName(strFullPropName);
            return nIndex >= 0 && GetRCEffectProperty_F32(nIndex, ref fResult);
        }
        public bool GetRCEffectProperty_Vector4(string strFullPropName, ref float vecX, ref float vecY, ref float vecZ, ref float vecW)
        {
            int nIndex = GetRCEffectIndexByFullPropertyName(strFullPropName);
            return nIndex >= 0 && GetRCEffectProperty_Vector4(nIndex, ref vecX, ref vecY, ref vecZ, ref vecW);
        }
        /// <summary>
        /// Returns 0 without an RC object, so index loops over the properties simply do not run.
        /// </summary>
        public int GetRCEffectPropertyCount()
        {
            MovieEngineCLR.KGRC_CLR rcClr = GetRC_CLLR();
            if (rcClr == null)
                return 0;

            return rcClr.GetEffectPropertyCount();
        }
        /// <summary>
        /// Returns an empty string without an RC object. This is also the value GARLATIXUserData
        /// stores in that case.
        /// </summary>
        public string GetRCEffectPropertyNameByIndex(int nIndex)
        {
            MovieEngineCLR.KGRC_CLR rcClr = GetRC_CLLR();
            if (rcClr == null)
                return string.Empty;

            return rcClr.GetEffectPropertyName(nIndex);
        }
        public string GetRCEffectPropertyTypeByIndex(int nIndex)
        {
            MovieEngineCLR.KGRC_CLR rcClr = GetRC_CLLR();
            if (rcClr == null)
                return string.Empty;

            return rcClr.GetEffectPropertyType(nIndex);
        }
        /// <summary>
        /// Matches on substrings and returns the first index whose name contains the text. "Near"
        /// would match whichever of "DOF.Near" and "DOF.NearBlur" comes first, and an empty string
        /// matches index 0. Returns -1 if nothing matches or there is no RC object.
        /// </summary>
        public int GetRCEffectIndexByPropertyName(string strPropName)
        {
            MovieEngineCLR.KGRC_CLR rcClr = GetRC_CLLR();
            if (rcClr == null)
                return -1;

            int nCount = rcClr.GetEffectPropertyCount();
            for (int nIndex = 0; nIndex < nCount; nIndex++)
            {
                string strTemp = rcClr.GetEffectPropertyName(nIndex);
                if (strTemp.Contains(strPropName))
                {
                    return nIndex;
                }
            }
            return -1;
        }
        /// <summary>
        /// Returns the first index whose name equals strPropName through CompareTo == 0, or -1 if
        /// none does.
        /// </summary>
        public int GetRCEffectIndexByFullPropertyName(string strPropName)
        {
            MovieEngineCLR.KGRC_CLR rcClr = GetRC_CLLR();
            if (rcClr == null)
                return -1;

            int nCount = rcClr.GetEffectPropertyCount();
            for (int nIndex = 0; nIndex < nCount; nIndex++)
            {
                string strTemp = rcClr.GetEffectPropertyName(nIndex);
                if (strTemp.CompareTo(strPropName) == 0)
                {
                    return nIndex;
                }
            }
            return -1;
        }
        /// <summary>
        /// Reads the type and edit-control strings from the engine and classifies them with the
        /// string overload; with no RC object it returns RVT_NoType.
        /// </summary>
        public GARLATIXValueType GetRCValueType(int nIndex)
        {
            MovieEngineCLR.KGRC_CLR rcClr = GetRC_CLLR();
            if (rcClr == null)
                return GARLATIXValueType.RVT_NoType;

            string strType = rcClr.GetEffectPropertyType(nIndex);
            string strEdit = rcClr.GetEffectPropertyEditCtrl(nIndex);

            return GetRCValueType(strType, strEdit);
        }
        /// <summary>
        /// Tests substrings in a fixed order: type first, then edit control, and "color" is tested
        /// before "slider". For example, "DVector3" with "color" gives RVT_COLOR3, and "F32" with
        /// "cbb" gives RVT_STRINGARR. Any combination not listed, such as a DVector2 with a colour
        /// control, stays RVT_NoType and so uses the string-based default handlers.
        /// </summary>
        public GARLATIXValueType GetRCValueType(string strType, string strEdit)
        {
            GARLATIXValueType rvt = GARLATIXValueType.RVT_NoType;
            if (strType.Contains("F32"))
            {
                if (strEdit.Contains("checkbox"))
                {
                    rvt = GARLATIXValueType.RVT_BOOL;
                }
                else if (strEdit.Contains("slider"))
                {
                    rvt = GARLATIXValueType.RVT_FLOAT;
                }
                else if (strEdit.Contains("cbb"))
                {
                    rvt = GARLATIXValueType.RVT_STRINGARR;
                }
            }
            else if (strType.Contains("DVector2"))
            {
                if (strEdit.Contains("slider"))
                {
                    rvt = GARLATIXValueType.RVT_VECTOR2;
                }
            }
            else if (strType.Contains("DVector3"))
            {
                if (strEdit.Contains("color"))
                {
                    rvt = GARLATIXValueType.RVT_COLOR3;
                }
                else if (strEdit.Contains("slider"))
                {
                    rvt = GARLATIXValueType.RVT_VECTOR3;
                }
            }
            else if (strType.Contains("DVector4"))
            {
                if (strEdit.Contains("color"))
                {
                    rvt = GARLATIXValueType.RVT_COLOR4;
                }
                else if (strEdit.Contains("slider"))
                {
                    rvt = GARLATIXValueType.RVT_VECTOR4;
                }
            }
            return rvt;
        }

        /// <summary>
        /// Only a non-null result is cached. Until a scene supplies a main RC, every call looks
        /// again, and each failed lookup costs one scene query.
        /// </summary>
        public MovieEngineCLR.KGRC_CLR GetRC_CLLR()
        {
            if (m_rcCLR != null)
                return m_rcCLR;

            // Scene lookup errors are reported in a message box instead of being thrown, and the
            // method returns the cached value, which is still null. A load makes the tool panels
            // before the scene form (MainForm.LoadScene), so until then there is no RC: null.
            try
            {
                // The null-conditional operators give null when there is no scene form or scene,
                // and nothing is cached then.
                MovieEngineCLR.KGSceneCLR SceneCLR = EditorLayer.MainFrm.sceneform?.Scene;
                MovieEngineCLR.KGRC_CLR RCCLR = SceneCLR?.GetMainRC();
                if (RCCLR != null)
                    m_rcCLR = RCCLR;
            }
            catch (System.Exception ex)
            {
                string strMessage = "GARLATIXAttributeOperator.GetRC_CLLR " + ex.Message;
                MessageBox.Show(strMessage);
            }
            return m_rcCLR;
        }

        /// <summary>
        /// Gives &lt;WorkingDir&gt;\data\rcdata, the folder GetRCEffectPaths searches.
        /// </summary>
        public string GetRcDataFullPath()
        {
            return EditorLayer.WorkingDir + '\\' + m_strRCPath;
        }

        /// <summary>
        /// A true result means only that the call reached the engine, because the engine's own
        /// outcome is not checked. SetCurrentEffect and LoadMapRcIdx pass empty strings for the
        /// parts they do not supply.
        /// </summary>
        public bool LoadRcFile(string strRcEffect, string strFileDir, string strFileName)
        {
            MovieEngineCLR.KGRC_CLR rcClr = GetRC_CLLR();
            if (rcClr == null)
                return false;

            rcClr.SetEffectAndProperty(strRcEffect, strFileDir, strFileName);
            return true;
        }
        /// <summary>
        /// Returns true once the save is handed to the engine; the third argument is always false
        /// from this class.
        /// </summary>
        public bool SaveRcFile(string strFileDir, string strFileName)
        {
            MovieEngineCLR.KGRC_CLR rcClr = GetRC_CLLR();
            if (rcClr == null)
                return false;

            rcClr.SaveEffectAndProperty(strFileDir, strFileName, false);
            return true;
        }
        /// <summary>
        /// Splits a full path into the folder and file name that SaveRcFile expects.
        /// </summary>
        public bool SaveRcdbFile(string strFilePath)
        {
            return SaveRcFile(Path.GetDirectoryName(strFilePath), Path.GetFileName(strFilePath));
        }
        /// <summary>
        /// Lists the *.rc files directly in the RC data folder, without subfolders, as full paths.
        /// The folder must exist, or GetFiles throws DirectoryNotFoundException.
        /// </summary>
        public List<string> GetRCEffectPaths()
        {
            List<string> rcFilePath = new List<string>();

            string strDir = GetRcDataFullPath();
            DirectoryInfo _DirInfo = new DirectoryInfo(strDir);
            FileInfo[] aryFileInfo = _DirInfo.GetFiles("*.rc", SearchOption.TopDirectoryOnly);
            foreach (FileInfo kFileInfo in aryFileInfo)
            {
                rcFilePath.Add(kFileInfo.FullName);
            }
            return rcFilePath;
        }
        /// <summary>
        /// Calling it also runs the scene lookup and caches the RC object if one now exists.
        /// </summary>
        public bool IsReady()
        {
            return GetRC_CLLR() != null;
        }
        /// <summary>
        /// The effect names are the file names of the *.rc files GetRCEffectPaths lists.
        /// </summary>
        public List<string> GetRCEffectNames()
        {
            List<string> listName = new List<string>();
            foreach (string strPath in GetRCEffectPaths())
                listName.Add(Path.GetFileNameWithoutExtension(strPath));
            return listName;
        }
        /// <summary>
        /// Same result as GetRCEffectPropertyTypeByIndex.
        /// </summary>
        public string GetRCEffectPropertyTypeNameByIndex(int nIndex)
        {
            return GetRCEffectPropertyTypeByIndex(nIndex);
        }
        /// <summary>
        /// Addresses the property by name instead of index. It does nothing when there is no RC
        /// object.
        /// </summary>
        public void SetEffectPropertyStringValueByName(string strFullPropName, string strValue)
        {
            MovieEngineCLR.KGRC_CLR rcClr = GetRC_CLLR();
            if (rcClr == null)
                return;

            rcClr.SetEffectPropertyStringValueByName(strFullPropName, strValue);
        }
        /// <summary>
        /// Returns an empty string without an RC object; LoadEffectProperty passes this name back
        /// to the engine.
        /// </summary>
        public string GetCurrentRCEffectName()
        {
            MovieEngineCLR.KGRC_CLR rcClr = GetRC_CLLR();
            if (rcClr == null)
                return string.Empty;

            return rcClr.GetCurrentEffect();
        }
        /// <summary>
        /// Scans the file line by line for a JSON-style pair, case-insensitively. A line holding
        /// "RCEffectName": "Sunny01" gives Sunny01. The colon must follow the closing quote
        /// directly, and only word characters are captured, so a name with a hyphen or space does
        /// not match. Returns an empty string if no line matches; File.ReadAllLines throws if the
        /// file is missing.
        /// </summary>
        public string GetRCEffectNameFromRCIdxFile(string strIdxFilePath)
        {
            string strPattern = @"""RCEffectName"":[\s]*""([\w]+)""";

            Regex regex = new Regex(strPattern, RegexOptions.IgnoreCase);

            string[] arrStr = File.ReadAllLines(strIdxFilePath);
            foreach (string str in arrStr)
            {
                Match match = regex.Match(str);
                // The first matching line decides the result, and later lines are not read.
                if (match.Success && match.Groups.Count == 2)
                {
                    CaptureCollection cc = match.Groups[1].Captures;
                    if (cc.Count == 1)
                    {
                        string strRCEffectName = cc[0].ToString();
                        return strRCEffectName;
                    }
                }
            }
            return string.Empty;
        }
        /// <summary>
        /// Builds a fresh tree of all engine properties under a root node that has no Data. A name
        /// such as "DOF.Near" makes or reuses a branch "DOF" and binds a leaf "Near" under it, so
        /// "DOF.Near" and "DOF.Far" share one "DOF" branch.
        /// </summary>
        public KBaseAttributeNode GetRCAttributeDataNode()
        {
            MovieEngineCLR.KGRC_CLR rcClr = GetRC_CLLR();
            if (rcClr == null)
                return null;

            KBaseAttributeNode retNode = new KBaseAttributeNode(null);
            int nCount = rcClr.GetEffectPropertyCount();
            for (int nIndex = 0; nIndex < nCount; nIndex++)
            {
                string strFullName = rcClr.GetEffectPropertyName(nIndex);
                //是否是分支属性
                if (!strFullName.Contains('.'))
                {//不存在即生成子节点
                    // Undotted names are bound straight under the root without a duplicate check,
                    // so a repeated undotted name gives two nodes.
                    KBaseAttributeNode pNode = new KBaseAttributeNode(retNode);
                    BindRCAttributeDataToNode(strFullName, nIndex, pNode);
                    continue;
                }
                //是否已存在分支
                string[] arrSplitName = strFullName.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
                // Walks down from the root one name segment at a time, and pNodeTemp ends up at
                // the node for the last segment.
                KBaseAttributeNode pNodeTemp = retNode;
                for (int nName = 0; nName < arrSplitName.Length; nName++ )
                {
                    string strName = arrSplitName[nName];

                    // Reuses a child with the same Name. When a full name repeats, even its last
                    // segment is found, nothing new is bound, and the first binding wins.
                    KBaseAttributeNode pNode = FindAttributeNodeExist(strName, pNodeTemp);
                    //已存在
                    if (pNode != null)
                    {
                        pNodeTemp = pNode;
                        continue;
                    }
                    //不存在即生成子节点
                    KBaseAttributeNode pNewNode = new KBaseAttributeNode(pNodeTemp);
                    // Only the last segment is tied to the engine index. The segments before it
                    // become plain branch nodes without user data.
                    if (nName == arrSplitName.Length - 1)
                    {
                        BindRCAttributeDataToNode(strName, nIndex, pNewNode);
                    }
                    else
                    {
                        BindRCAttributeDataToBranch(strName, pNewNode);
                    }
                    pNodeTemp = pNewNode;
                }
                continue;
            }
            return retNode;
        }
        /// <summary>
        /// Writes the text straight to the bound engine index, whatever the node's value type.
        /// </summary>
        public void SetRCAttributeStringValue(KAttribute attr, string strValue)
        {
            MovieEngineCLR.KGRC_CLR rcClr = GetRC_CLLR();
            if (rcClr == null)
                return;

            GARLATIXUserData garlatixUD = attr.UserData as GARLATIXUserData;
            if (garlatixUD == null)
                return;

            rcClr.SetEffectPropertyStringValue(garlatixUD.m_nSignIndex, strValue);
        }
        /// <summary>
        /// Dispatches on the node's value type. It returns false with no RC object, with a node
        /// that has no GARLATIXUserData such as a dotted-name branch, or when the slot has no set
        /// handler.
        /// </summary>
        public bool SetRCAttribute(KBaseAttributeNode attrNode, object objValue)
        {
            MovieEngineCLR.KGRC_CLR rcClr = GetRC_CLLR();
            if (rcClr == null)
                return false;
            
            KAttribute attr = attrNode.Data;
            GARLATIXUserData garlatixUD = attr.UserData as GARLATIXUserData;
            if (garlatixUD == null)
                return false;

            // For a vector component, m_rvt is the vector's type, so the vector handler rebuilds
            // the whole vector from the sibling nodes.
            SetRCAttribute_Type setFun = m_arrFunction[(int)garlatixUD.m_rvt].m_setFunction;
            if(setFun == null)
                return false;

            return setFun(attrNode, objValue);
        }
        /// <summary>
        /// Reads the engine value back into the node through the handler for its value type, under
        /// the same failure rules as SetRCAttribute.
        /// </summary>
        public bool UpdateRCAttribute(KBaseAttributeNode attrNode)
        {
            MovieEngineCLR.KGRC_CLR rcClr = GetRC_CLLR();
            if (rcClr == null)
                return false;
            
            KAttribute attr = attrNode.Data;
            GARLATIXUserData garlatixUD = attr.UserData as GARLATIXUserData;
            if (garlatixUD == null)
                return false;

            UpdateRCAttribute_Type updateFun = m_arrFunction[(int)garlatixUD.m_rvt].m_updateFunction;
            if(updateFun == null)
                return false;

            return updateFun(attrNode);
        }
        public GARLATIXValueType GetRCValueEditorType(int nIndex)
        {
            // The value type is already chosen by the edit control (colour, slider, checkbox, cbb).
            return GetRCValueType(nIndex);
        }
        /// <summary>
        /// True for both colour types, which share the colour handlers.
        /// </summary>
        public bool IsRCValueEditorTypeColor(GARLATIXValueType rvt)
        {
            return rvt == GARLATIXValueType.RVT_COLOR3 || rvt == GARLATIXValueType.RVT_COLOR4;
        }
        /// <summary>
        /// Bool, float and combo-box properties are all F32 in the engine, and colours map to the
        /// vector type of the same size. RVT_NoType and RVT_STRING give EPT_IllEgalType.
        /// </summary>
        public EnumPropertyType GetPropertyTypeByRCValueType(GARLATIXValueType rvt)
        {
            switch (rvt)
            {
                case GARLATIXValueType.RVT_BOOL:
                case GARLATIXValueType.RVT_FLOAT:
                case GARLATIXValueType.RVT_STRINGARR:
                    return EnumPropertyType.EPT_Action_PostRender_RCEffect_F32;
                case GARLATIXValueType.RVT_VECTOR2:
                    return EnumPropertyType.EPT_Action_PostRender_RCEffect_VECTOR2;
                case GARLATIXValueType.RVT_VECTOR3:
                case GARLATIXValueType.RVT_COLOR3:
                    return EnumPropertyType.EPT_Action_PostRender_RCEffect_VECTOR3;
                case GARLATIXValueType.RVT_VECTOR4:
                case GARLATIXValueType.RVT_COLOR4:
                    return EnumPropertyType.EPT_Action_PostRender_RCEffect_VECTOR4;
                default:
                    return EnumPropertyType.EPT_IllEgalType;
            }
        }
        /// <summary>
        /// True only for the six RC group action types listed here.
        /// </summary>
        public bool IsRCGroupActionType(EnumActionType eType)
        {
            return eType == EnumActionType.EAT_RCEffectGroup_DOF || eType == EnumActionType.EAT_RCEffectGroup_DayNightCircle ||
                eType == EnumActionType.EAT_RCEffectGroup_ColorTuner || eType == EnumActionType.EAT_RCEffectGroup_UserCustom ||
                eType == EnumActionType.EAT_RCEffectGroup_UnderWater || eType == EnumActionType.EAT_RCEffectGroup_GlobalIllumination;
        }
        /// <summary>
        /// Any RC group type, or the single EAT_RCEffect type.
        /// </summary>
        public bool IsRCActionType(EnumActionType eType)
        {
            return eType == EnumActionType.EAT_RCEffect || IsRCGroupActionType(eType);
        }
        /// <summary>
        /// Accepts a stored index only while it is within range and the engine still has the same
        /// property name there, so an index kept from another effect is turned away.
        /// </summary>
        public bool IsAttributeValid(string strPropName, int nSignIndex)
        {
            return nSignIndex >= 0 && nSignIndex < GetRCEffectPropertyCount() &&
                GetRCEffectPropertyNameByIndex(nSignIndex) == strPropName;
        }
        /// <summary>
        /// Returns an empty string without an RC object.
        /// </summary>
        public string GetCurrentRCEffectGuid()
        {
            MovieEngineCLR.KGRC_CLR rcClr = GetRC_CLLR();
            if (rcClr == null)
                return string.Empty;

            return rcClr.GetCurrentEffectGuid();
        }
        // Switches the main effect; its properties keep the engine defaults until a .rcdb is loaded.
        public bool SetCurrentEffect(string strRcEffect)
        {
            return LoadRcFile(strRcEffect, string.Empty, string.Empty);
        }
        // Loads a .rcdb into the current effect.
        public bool LoadEffectProperty(string strRcdbFilePath)
        {
            return LoadRcFile(GetCurrentRCEffectName(), Path.GetDirectoryName(strRcdbFilePath), Path.GetFileName(strRcdbFilePath));
        }
        /// <summary>
        /// Same as LoadEffectProperty.
        /// </summary>
        public bool LoadRcdbFileData(string strRcdbFilePath)
        {
            return LoadEffectProperty(strRcdbFilePath);
        }
        // A .rcdb is saved as <effect>.rcdb, so its name gives the effect to switch to.
        public bool LoadRcdbFile(string strRcdbFilePath)
        {
            return LoadRcFile(Path.GetFileNameWithoutExtension(strRcdbFilePath), Path.GetDirectoryName(strRcdbFilePath), Path.GetFileName(strRcdbFilePath));
        }
        // Takes the effect named in the .rcidx and loads its data from the .rcidx folder.
        public bool LoadMapRcIdx(string strRcIdxFilePath)
        {
            string strEffectName = GetRCEffectNameFromRCIdxFile(strRcIdxFilePath);
            if (strEffectName.Length == 0)
                return false;

            return LoadRcFile(strEffectName, Path.GetDirectoryName(strRcIdxFilePath), string.Empty);
        }
        /// <summary>
        /// A flat tree holding only the named properties, each under its full name.
        /// </summary>
        public KBaseAttributeNode GetRCAttributeDataNodeByPropertyName(List<string> listPropName)
        {
            MovieEngineCLR.KGRC_CLR rcClr = GetRC_CLLR();
            if (rcClr == null)
                return null;

            KBaseAttributeNode retNode = new KBaseAttributeNode(null);
            foreach (string strPropName in listPropName)
            {
                int nIndex = GetRCEffectIndexByFullPropertyName(strPropName);
                if (nIndex < 0)
                    continue;
                BindRCAttributeDataToNode(strPropName, nIndex, new KBaseAttributeNode(retNode));
            }
            return retNode;
        }
        /// <summary>
        /// Turns a value shown in the tree into the value the engine takes for the node's property
        /// (float, CLRfloat2/3/4 or string); SetRCObjectValue writes it back.
        /// </summary>
        public bool GetRCAttributeObjectValue(KBaseAttributeNode attrNode, object objValue, ref object objResult)
        {
            // The result has the type SetRCObjectValue dispatches on. The method returns false for
            // a node without user data or for a null value, and objResult is left alone then.
            GARLATIXUserData garlatixUD = attrNode.Data.UserData as GARLATIXUserData;
            if (garlatixUD == null || objValue == null)
                return false;

            switch (garlatixUD.m_rvt)
            {
                case GARLATIXValueType.RVT_BOOL:
                    // true becomes 1.0f and false becomes 0.0f; a non-bool value throws on the
                    // cast.
                    objResult = ((bool)objValue) ? 1.0f : 0.0f;
                    return true;
                case GARLATIXValueType.RVT_FLOAT:
                case GARLATIXValueType.RVT_STRINGARR:
                    // A boxed float is taken as it is. Anything else goes through ToString and
                    // float.TryParse, so int 3 gives 3f, "0.25" gives 0.25f, and unparsable text
                    // returns false.
                    float fValue = 0.0f;
                    if (objValue is float)
                        fValue = (float)objValue;
                    else if (!float.TryParse(objValue.ToString(), out fValue))
                        return false;
                    objResult = fValue;
                    return true;
                case GARLATIXValueType.RVT_COLOR3:
                case GARLATIXValueType.RVT_COLOR4:
                    // Colour channels are divided by 255. For example, Color (255, 128, 0) becomes
                    // (1, 0.502, 0), and alpha is kept only for COLOR4.
                    if (!(objValue is Color))
                        return false;
                    Color color = (Color)objValue;
                    if (garlatixUD.m_rvt == GARLATIXValueType.RVT_COLOR3)
                        objResult = new MovieEngineCLR.CLRfloat3 { x = color.R / 255.0f, y = color.G / 255.0f, z = color.B / 255.0f };
                    else
                        objResult = new MovieEngineCLR.CLRfloat4 { x = color.R / 255.0f, y = color.G / 255.0f, z = color.B / 255.0f, w = color.A / 255.0f };
                    return true;
                case GARLATIXValueType.RVT_VECTOR2:
                case GARLATIXValueType.RVT_VECTOR3:
                case GARLATIXValueType.RVT_VECTOR4:
                    // Only component leaves are converted; a vector's Branch parent returns false.
                    if (garlatixUD.m_rnt != GARLATIXNodeType.RNT_Leaf)
                        return false;
                    // The component count comes from the enum values: VECTOR2 (6) - 6 + 2 = 2,
                    // VECTOR3 gives 3, and VECTOR4 gives 4.
                    int nVecCount = (int)garlatixUD.m_rvt - (int)GARLATIXValueType.RVT_VECTOR2 + 2;
                    // attrNode must be one component. The other components come from its siblings'
                    // current values, and a mismatched sibling count gives null.
                    List<float> vecList = ProcessAttributeVector(objValue, attrNode, nVecCount);
                    if (vecList == null)
                        return false;
                    if (nVecCount == 2)
                        objResult = new MovieEngineCLR.CLRfloat2 { x = vecList[0], y = vecList[1] };
                    else if (nVecCount == 3)
                        objResult = new MovieEngineCLR.CLRfloat3 { x = vecList[0], y = vecList[1], z = vecList[2] };
                    else
                        objResult = new MovieEngineCLR.CLRfloat4 { x = vecList[0], y = vecList[1], z = vecList[2], w = vecList[3] };
                    return true;
                default:
                    // Every other type is passed on as text, for the string setter.
                    objResult = objValue.ToString();
                    return true;
            }
        }
        /// <summary>
        /// Chooses the engine setter by runtime type. Only an exact boxed float, CLRfloat2/3/4 or
        /// string is written; a double or int returns false without writing.
        /// </summary>
        public bool SetRCObjectValue(int nSignIndex, object objValue)
        {
            MovieEngineCLR.KGRC_CLR rcClr = GetRC_CLLR();
            if (rcClr == null)
                return false;

            if (objValue is float)
                return rcClr.SetEffectPropertyF32(nSignIndex, (float)objValue);
            if (objValue is MovieEngineCLR.CLRfloat2)
                return rcClr.SetEffectPropertyDVector2f(nSignIndex, (MovieEngineCLR.CLRfloat2)objValue);
            if (objValue is MovieEngineCLR.CLRfloat3)
                return rcClr.SetEffectPropertyDVector3f(nSignIndex, (MovieEngineCLR.CLRfloat3)objValue);
            if (objValue is MovieEngineCLR.CLRfloat4)
                return rcClr.SetEffectPropertyDVector4f(nSignIndex, (MovieEngineCLR.CLRfloat4)objValue);
            if (objValue is string)
                return rcClr.SetEffectPropertyStringValue(nSignIndex, (string)objValue);
            return false;
        }
        /// <summary>
        /// Makes an intermediate node for a dotted name. It has no GARLATIXUserData, so set and
        /// update calls on it return false.
        /// </summary>
        private bool BindRCAttributeDataToBranch(string strName, KBaseAttributeNode bindNode)
        {
            if (bindNode == null)
                return false;

            KAttribute attr = new KAttribute(EnumValueType.EVT_NoType, 0);
            attr.Name = strName;
            attr.Describe = m_strRCDesc;
            bindNode.Data = attr;
            return true;
        }
        /// <summary>
        /// The return value reports only whether an RC object was there. A failed build is shown in
        /// a message box, and true is still returned.
        /// </summary>
        private bool BindRCAttributeDataToNode(string strName, int nSignIndex, KBaseAttributeNode bindNode)
        {
            MovieEngineCLR.KGRC_CLR rcClr = GetRC_CLLR();
            if (rcClr == null)
                return false;

            string strType = rcClr.GetEffectPropertyType(nSignIndex);
            string strEdit = rcClr.GetEffectPropertyEditCtrl(nSignIndex);

            GARLATIXValueType rvt = GetRCValueType(strType, strEdit);

            // The classified type picks the build handler, and unclassified properties use slot 0,
            // the default handler.
            BuildRCAttribute_Type buildFun = m_arrFunction[(int)rvt].m_buildFunction;
            if (buildFun == null)
                return false;

            if (!buildFun(bindNode, nSignIndex, strName, strType, strEdit))
            {
                string strMessage = "Bind RCAttribute failed:" + strName;
                MessageBox.Show(strMessage);
            }
            return true;
        }

        /// <summary>
        /// Builds a text node from the engine's string value. An empty value returns false, which
        /// makes BindRCAttributeDataToNode show its message.
        /// </summary>
        private bool BuildRCAttribute_default(KBaseAttributeNode attrNode, int nSignIndex, string strName, string strType, string strEdit)
        {
            MovieEngineCLR.KGRC_CLR rcClr = GetRC_CLLR();
            if (rcClr == null)
                return false;

            string strValue = rcClr.GetEffectPropertyStringValue(nSignIndex);
            if (strValue.Length == 0)
                return false;

            KAttribute attr = new KAttribute(EnumValueType.EVT_NoType, strValue);
            attr.Name = strName;
            attr.Describe = m_strRCDesc;
            // Tags the node RVT_STRING even when it was classified as RVT_NoType; both slots hold
            // the same default handlers.
            attr.UserData = new GARLATIXUserData(attrNode, nSignIndex, GARLATIXValueType.RVT_STRING);
            attrNode.Data = attr;
            return true;
        }
        /// <summary>
        /// Shows an F32 property as a checkbox value.
        /// </summary>
        private bool BuildRCAttribute_bool(KBaseAttributeNode attrNode, int nSignIndex, string strName, string strType, string strEdit)
        {
            MovieEngineCLR.KGRC_CLR rcClr = GetRC_CLLR();
            if (rcClr == null)
                return false;

            ValueType fValue = (float)0;
            rcClr.GetEffectPropertyF32(nSignIndex, ref fValue);
            // Any value above 0 counts as true, so 0.5 is true and -1 is false.
            bool bValue = ((float)fValue > 0) ? true : false;
            KAttribute attr = new KAttribute(EnumValueType.EVT_NoType, bValue);
            attr.Name = strName;
            attr.Describe = m_strRCDesc;
            attr.UserData = new GARLATIXUserData(attrNode, nSignIndex, GetRCValueType(strType, strEdit));
            attrNode.Data = attr;
            return true;
        }
        /// <summary>
        /// Shows an F32 property as a float with an optional slider range taken from the edit
        /// string.
        /// </summary>
        private bool BuildRCAttribute_float(KBaseAttributeNode attrNode, int nSignIndex, string strName, string strType, string strEdit)
        {
            MovieEngineCLR.KGRC_CLR rcClr = GetRC_CLLR();
            if (rcClr == null)
                return false;

            ValueType fValue = (float)0;
            rcClr.GetEffectPropertyF32(nSignIndex, ref fValue);
            KAttribute attr = new KAttribute(EnumValueType.EVT_Float, fValue);
            attr.Name = strName;
            attr.Describe = m_strRCDesc;
            attr.UserData = new GARLATIXUserData(attrNode, nSignIndex, GetRCValueType(strType, strEdit));
            attrNode.Data = attr;

            // The range is read from the edit-control string after its first seven characters, as
            // "min|max". For example, a tail of "0|10" gives a slider from 0 to 10 with step 0.1
            // and 3 decimals. If the string is shorter than seven characters, the tail is empty. If
            // the tail does not hold exactly two parsable numbers, no slider info is set and the
            // editor falls back to its default.
            string strRange = (strEdit.Length >= 7) ? strEdit.Substring(7) : string.Empty;
            string[] arrVal = strRange.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            if (arrVal.Length == 2)
            {
                float fMin = 0.0f;
                float fMax = 1.0f;
                if (float.TryParse(arrVal[0], out fMin) && float.TryParse(arrVal[1], out fMax))
                {
                    ExternInfoSlider extInfo = new ExternInfoSlider();

                    extInfo.fMinimum = fMin;
                    extInfo.fMaximum = fMax;
                    extInfo.fStep = 0.1f;
                    extInfo.nDecimals = 3;
                    extInfo.bFloatSupport = true;

                    attr.ExternInfo = extInfo;
                }
            }
            return true;
        }
        /// <summary>
        /// Shows an F32 property as a combo box whose stored float is the index of the chosen key.
        /// </summary>
        private bool BuildRCAttribute_stringArr(KBaseAttributeNode attrNode, int nSignIndex, string strName, string strType, string strEdit)
        {
            MovieEngineCLR.KGRC_CLR rcClr = GetRC_CLLR();
            if (rcClr == null)
                return false;

            ValueType fValue = (float)0;
            rcClr.GetEffectPropertyF32(nSignIndex, ref fValue);
            KAttribute attr = new KAttribute(EnumValueType.EVT_StringArr, fValue);
            attr.Name = strName;
            attr.Describe = m_strRCDesc;
            attr.UserData = new GARLATIXUserData(attrNode, nSignIndex, GetRCValueType(strType, strEdit));
            attrNode.Data = attr;

            // Drops the first four characters of the edit string ("cbb" and the separator after
            // it). For example, "cbb:Low|Mid|High" gives the keys Low, Mid and High.
            string strRange = strEdit.Substring(4);
            string[] arrVal = strRange.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            if (arrVal.Length > 0)
            {
                object[] objArr = new object[arrVal.Length];
                // Each key's value is its position as a float: 0, 1, 2 and so on.
                // SetRCAttribute_stringArr writes that index to the engine.
                for (int i = 0; i < objArr.Length; i++)
                {
                    objArr[i] = (float)i;
                }

                ExternInfoComboBox extInfo = new ExternInfoComboBox();

                extInfo.objValueArr = objArr;
                extInfo.strKeyArr = arrVal;

                attr.ExternInfo = extInfo;
            }
            return true;
        }
        /// <summary>
        /// Shows a DVector3 or DVector4 colour property as a Color.
        /// </summary>
        private bool BuildRCAttribute_color(KBaseAttributeNode attrNode, int nSignIndex, string strName, string strType, string strEdit)
        {
            MovieEngineCLR.KGRC_CLR rcClr = GetRC_CLLR();
            if (rcClr == null)
                return false;

            int nColorR, nColorG, nColorB, nColorA;

            GARLATIXValueType rvt = GetRCValueType(strType, strEdit);
            switch (rvt)
            {
                case GARLATIXValueType.RVT_COLOR3:
                    MovieEngineCLR.CLRfloat3 color3 = new MovieEngineCLR.CLRfloat3();
                    if (!rcClr.GetEffectPropertyDVector3f(nSignIndex, ref color3))
                        return false;

                    // Scaling truncates toward zero, so 0.5 gives 127, and 1.2 gives 306 before
                    // clamping.
                    nColorR = (int)(color3.x * 255);
                    nColorG = (int)(color3.y * 255);
                    nColorB = (int)(color3.z * 255);
                    // Three-component colours are shown fully opaque.
                    nColorA = 255;
                    break;
                case GARLATIXValueType.RVT_COLOR4:
                    MovieEngineCLR.CLRfloat4 color4 = new MovieEngineCLR.CLRfloat4();
                    if (!rcClr.GetEffectPropertyDVector4f(nSignIndex, ref color4))
                        return false;

                    nColorR = (int)(color4.x * 255);
                    nColorG = (int)(color4.y * 255);
                    nColorB = (int)(color4.z * 255);
                    nColorA = (int)(color4.w * 255);
                    break;
                default:
                    return false;
            }

            // Clamps each channel to 0–255 so Color.FromArgb does not get an out-of-range value.
            ProcessColorValue(ref nColorR, ref nColorG, ref nColorB, ref nColorA);

            KAttribute attr = new KAttribute(EnumValueType.EVT_Color, Color.FromArgb(nColorA, nColorR, nColorG, nColorB));
            attr.Name = strName;
            attr.Describe = m_strRCDesc;
            attr.UserData = new GARLATIXUserData(attrNode, nSignIndex, rvt);
            attrNode.Data = attr;

            return true;
        }
        /// <summary>
        /// Turns a vector property into a parent node plus one float child per component. All
        /// components share one slider range taken from the edit string.
        /// </summary>
        private bool BuildRCAttribute_vector(KBaseAttributeNode attrNode, int nSignIndex, string strName, string strType, string strEdit)
        {
            MovieEngineCLR.KGRC_CLR rcClr = GetRC_CLLR();
            if (rcClr == null)
                return false;

            KAttribute attr = new KAttribute(EnumValueType.EVT_NoType, 0);
            attr.Name = strName;
            attr.Describe = m_strRCDesc;
            attr.UserData = new GARLATIXUserData(attrNode, nSignIndex, GetRCValueType(strType, strEdit));
            attrNode.Data = attr;
            ((GARLATIXUserData)attr.UserData).m_rnt = GARLATIXNodeType.RNT_Branch;

            bool bUseRange = true;
            // Parsed like the float range: the text after seven characters, split on '|', and it
            // must hold exactly two numbers.
            string strRange = (strEdit.Length >= 7) ? strEdit.Substring(7) : string.Empty;
            string[] arrVal = strRange.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            if (arrVal.Length != 2)
            {
                bUseRange = false;
            }
            float fMin = 0.0f;
            float fMax = 0.0f;
            if (bUseRange)
            {
                if (!float.TryParse(arrVal[0], out fMin) || !float.TryParse(arrVal[1], out fMax))
                {
                    bUseRange = false;
                    // Setting both bounds to 0 makes BindRCAttribute_vectorParam leave out the
                    // slider.
                    fMax = fMin = 0.0f;
                }
            }

            // Components are added in X, Y, Z, W order. UpdateRCAttribute_vector and
            // ProcessAttributeVector depend on that order, because they pair children with
            // components by position.
            GARLATIXValueType rvt = GetRCValueType(strType, strEdit);
            switch (rvt)
            {
                case GARLATIXValueType.RVT_VECTOR2:
                    MovieEngineCLR.CLRfloat2 vec2 = new MovieEngineCLR.CLRfloat2();
                    // If the read fails, attrNode keeps its Data but gets no components, or only
                    // some of them.
                    if (!rcClr.GetEffectPropertyDVector2f(nSignIndex, ref vec2))
                        return false;

                    if (!BindRCAttribute_vectorParam("X", vec2.x, fMin, fMax, attrNode, nSignIndex, strType, strEdit))
                        return false;
                    if (!BindRCAttribute_vectorParam("Y", vec2.y, fMin, fMax, attrNode, nSignIndex, strType, strEdit))
                        return false;
                    break;
                case GARLATIXValueType.RVT_VECTOR3:
                    MovieEngineCLR.CLRfloat3 vec3 = new MovieEngineCLR.CLRfloat3();
                    if (!rcClr.GetEffectPropertyDVector3f(nSignIndex, ref vec3))
                        return false;

                    if (!BindRCAttribute_vectorParam("X", vec3.x, fMin, fMax, attrNode, nSignIndex, strType, strEdit))
                        return false;
                    if (!BindRCAttribute_vectorParam("Y", vec3.y, fMin, fMax, attrNode, nSignIndex, strType, strEdit))
                        return false;
                    if (!BindRCAttribute_vectorParam("Z", vec3.z, fMin, fMax, attrNode, nSignIndex, strType, strEdit))
                        return false;
                    break;
                case GARLATIXValueType.RVT_VECTOR4:
                    MovieEngineCLR.CLRfloat4 vec4 = new MovieEngineCLR.CLRfloat4();
                    if (!rcClr.GetEffectPropertyDVector4f(nSignIndex, ref vec4))
                        return false;

                    if (!BindRCAttribute_vectorParam("X", vec4.x, fMin, fMax, attrNode, nSignIndex, strType, strEdit))
                        return false;
                    if (!BindRCAttribute_vectorParam("Y", vec4.y, fMin, fMax, attrNode, nSignIndex, strType, strEdit))
                        return false;
                    if (!BindRCAttribute_vectorParam("Z", vec4.z, fMin, fMax, attrNode, nSignIndex, strType, strEdit))
                        return false;
                    if (!BindRCAttribute_vectorParam("W", vec4.w, fMin, fMax, attrNode, nSignIndex, strType, strEdit))
                        return false;
                    break;
                default:
                    return false;
            }

            return true;
        }

        /// <summary>
        /// objValue must be a string or null, because the direct cast throws for other types.
        /// </summary>
        private bool SetRCAttribute_default(KBaseAttributeNode attrNode, object objValue)
        {
            MovieEngineCLR.KGRC_CLR rcClr = GetRC_CLLR();
            if (rcClr == null)
                return false;

            GARLATIXUserData garlatixUD = attrNode.Data.UserData as GARLATIXUserData;
            if (garlatixUD == null)
                return false;

            return rcClr.SetEffectPropertyStringValue(garlatixUD.m_nSignIndex, (string)objValue);
        }
        /// <summary>
        /// objValue must be a boxed bool. true writes 1 and false writes 0.
        /// </summary>
        private bool SetRCAttribute_bool(KBaseAttributeNode attrNode, object objValue)
        {
            MovieEngineCLR.KGRC_CLR rcClr = GetRC_CLLR();
            if (rcClr == null)
                return false;

            GARLATIXUserData garlatixUD = attrNode.Data.UserData as GARLATIXUserData;
            if (garlatixUD == null)
                return false;

            float fValue = ((bool)objValue == true) ? 1 : 0;
            return rcClr.SetEffectPropertyF32(garlatixUD.m_nSignIndex, fValue);
        }
        /// <summary>
        /// objValue must be exactly a boxed float; a boxed double or int throws on unboxing.
        /// </summary>
        private bool SetRCAttribute_float(KBaseAttributeNode attrNode, object objValue)
        {
            MovieEngineCLR.KGRC_CLR rcClr = GetRC_CLLR();
            if (rcClr == null)
                return false;

            GARLATIXUserData garlatixUD = attrNode.Data.UserData as GARLATIXUserData;
            if (garlatixUD == null)
                return false;

            float fValue = (float)objValue;
            return rcClr.SetEffectPropertyF32(garlatixUD.m_nSignIndex, fValue);
        }
        /// <summary>
        /// Takes the combo index as a float, or as text such as "2" that parses to 2.0. Any other
        /// type, or text that does not parse, returns false without writing.
        /// </summary>
        private bool SetRCAttribute_stringArr(KBaseAttributeNode attrNode, object objValue)
        {
            MovieEngineCLR.KGRC_CLR rcClr = GetRC_CLLR();
            if (rcClr == null)
                return false;

            GARLATIXUserData garlatixUD = attrNode.Data.UserData as GARLATIXUserData;
            if (garlatixUD == null)
                return false;

            float fValue = 0.0f;
            if (objValue is float)
                fValue = (float)objValue;
            else if (objValue is string)
            {
                if(!float.TryParse((string)objValue, out fValue))
                    return false;
            }
            else
                return false;

            return rcClr.SetEffectPropertyF32(garlatixUD.m_nSignIndex, fValue);
        }
        /// <summary>
        /// Turns a Color into 0–1 floats. For example, R 51 becomes 0.2.
        /// </summary>
        private bool SetRCAttribute_color(KBaseAttributeNode attrNode, object objValue)
        {
            MovieEngineCLR.KGRC_CLR rcClr = GetRC_CLLR();
            if (rcClr == null)
                return false;

            GARLATIXUserData garlatixUD = attrNode.Data.UserData as GARLATIXUserData;
            if (garlatixUD == null)
                return false;

            if (!(objValue is Color))
                return false;
            Color color = (Color)objValue;
            float R = color.R / 255.0f;
            float G = color.G / 255.0f;
            float B = color.B / 255.0f;
            float A = color.A / 255.0f;

            // COLOR3 writes only R, G and B, and the Color's alpha is dropped.
            if (garlatixUD.m_rvt == GARLATIXValueType.RVT_COLOR3)
            {
                MovieEngineCLR.CLRfloat3 color3 = new MovieEngineCLR.CLRfloat3();
                color3.x = R;
                color3.y = G;
                color3.z = B;
                return rcClr.SetEffectPropertyDVector3f(garlatixUD.m_nSignIndex, color3);
            }
            else if (garlatixUD.m_rvt == GARLATIXValueType.RVT_COLOR4)
            {
                MovieEngineCLR.CLRfloat4 color4 = new MovieEngineCLR.CLRfloat4();
                color4.x = R;
                color4.y = G;
                color4.z = B;
                color4.w = A;
                return rcClr.SetEffectPropertyDVector4f(garlatixUD.m_nSignIndex, color4);
            }
            return false;
        }
        /// <summary>
        /// attrNode is the edited component. ProcessAttributeVector joins its new value with the
        /// siblings' current values into one full vector, which is written in one call.
        /// </summary>
        private bool SetRCAttribute_vector(KBaseAttributeNode attrNode, object objValue)
        {
            MovieEngineCLR.KGRC_CLR rcClr = GetRC_CLLR();
            if (rcClr == null)
                return false;

            GARLATIXUserData garlatixUD = attrNode.Data.UserData as GARLATIXUserData;
            if (garlatixUD == null)
                return false;

            switch (garlatixUD.m_rvt)
            {
                case GARLATIXValueType.RVT_VECTOR2:
                    List<float> vec2List = ProcessAttributeVector(objValue, attrNode, 2);
                    if (vec2List == null)
                        return false;
                    MovieEngineCLR.CLRfloat2 vec2 = new MovieEngineCLR.CLRfloat2();
                    vec2.x = vec2List[0];
                    vec2.y = vec2List[1];
                    return rcClr.SetEffectPropertyDVector2f(garlatixUD.m_nSignIndex, vec2);
                case GARLATIXValueType.RVT_VECTOR3:
                    List<float> vec3List = ProcessAttributeVector(objValue, attrNode, 3);
                    if (vec3List == null)
                        return false;
                    MovieEngineCLR.CLRfloat3 vec3 = new MovieEngineCLR.CLRfloat3();
                    vec3.x = vec3List[0];
                    vec3.y = vec3List[1];
                    vec3.z = vec3List[2];
                    return rcClr.SetEffectPropertyDVector3f(garlatixUD.m_nSignIndex, vec3);
                case GARLATIXValueType.RVT_VECTOR4:
                    List<float> vec4List = ProcessAttributeVector(objValue, attrNode, 4);
                    if (vec4List == null)
                        return false;
                    MovieEngineCLR.CLRfloat4 vec4 = new MovieEngineCLR.CLRfloat4();
                    vec4.x = vec4List[0];
                    vec4.y = vec4List[1];
                    vec4.z = vec4List[2];
                    vec4.w = vec4List[3];
                    return rcClr.SetEffectPropertyDVector4f(garlatixUD.m_nSignIndex, vec4);
                default:
                    return false;
            }
        }

        /// <summary>
        /// Reads the engine string back into the node. An empty string returns false and leaves the
        /// node unchanged.
        /// </summary>
        private bool UpdateRCAttribute_default(KBaseAttributeNode attrNode)
        {
            MovieEngineCLR.KGRC_CLR rcClr = GetRC_CLLR();
            if (rcClr == null)
                return false;

            GARLATIXUserData garlatixUD = attrNode.Data.UserData as GARLATIXUserData;
            if (garlatixUD == null)
                return false;

            string strValue = rcClr.GetEffectPropertyStringValue(garlatixUD.m_nSignIndex);
            if (strValue.Length == 0)
                return false;

            // Keeps the node's DataType and replaces only its value.
            attrNode.Data.SetData(attrNode.Data.DataType, strValue);
            return true;
        }
        private bool UpdateRCAttribute_bool(KBaseAttributeNode attrNode)
        {
            MovieEngineCLR.KGRC_CLR rcClr = GetRC_CLLR();
            if (rcClr == null)
                return false;

            GARLATIXUserData garlatixUD = attrNode.Data.UserData as GARLATIXUserData;
            if (garlatixUD == null)
                return false;

            ValueType fValue = (float)0;
            if (!rcClr.GetEffectPropertyF32(garlatixUD.m_nSignIndex, ref fValue))
                return false;

            // Uses the same > 0 rule as BuildRCAttribute_bool.
            bool bValue = ((float)fValue > 0) ? true : false;
            attrNode.Data.SetData(attrNode.Data.DataType, bValue);
            return true;
        }
        private bool UpdateRCAttribute_float(KBaseAttributeNode attrNode)
        {
            MovieEngineCLR.KGRC_CLR rcClr = GetRC_CLLR();
            if (rcClr == null)
                return false;

            GARLATIXUserData garlatixUD = attrNode.Data.UserData as GARLATIXUserData;
            if (garlatixUD == null)
                return false;

            ValueType fValue = (float)0;
            if (!rcClr.GetEffectPropertyF32(garlatixUD.m_nSignIndex, ref fValue))
                return false;

            // Reads the raw F32 value; no range is applied here.
            attrNode.Data.SetData(attrNode.Data.DataType, (float)fValue);
            return true;
        }
        private bool UpdateRCAttribute_stringArr(KBaseAttributeNode attrNode)
        {
            MovieEngineCLR.KGRC_CLR rcClr = GetRC_CLLR();
            if (rcClr == null)
                return false;

            GARLATIXUserData garlatixUD = attrNode.Data.UserData as GARLATIXUserData;
            if (garlatixUD == null)
                return false;

            ValueType fValue = (float)0;
            if(!rcClr.GetEffectPropertyF32(garlatixUD.m_nSignIndex, ref fValue))
                return false;

            // The float stored is the combo index, as in BuildRCAttribute_stringArr.
            attrNode.Data.SetData(attrNode.Data.DataType, (float)fValue);
            return true;
        }
        /// <summary>
        /// Uses the same scaling, truncation and clamping as BuildRCAttribute_color, so a refresh
        /// gives the same Color as a fresh build.
        /// </summary>
        private bool UpdateRCAttribute_color(KBaseAttributeNode attrNode)
        {
            MovieEngineCLR.KGRC_CLR rcClr = GetRC_CLLR();
            if (rcClr == null)
                return false;

            GARLATIXUserData garlatixUD = attrNode.Data.UserData as GARLATIXUserData;
            if (garlatixUD == null)
                return false;

            int nColorR, nColorG, nColorB;
            // Set here to satisfy definite assignment; each branch that continues gives it a real
            // value.
            int nColorA = 0;
            if (garlatixUD.m_rvt == GARLATIXValueType.RVT_COLOR3)
            {
                MovieEngineCLR.CLRfloat3 color3 = new MovieEngineCLR.CLRfloat3();
                if (!rcClr.GetEffectPropertyDVector3f(garlatixUD.m_nSignIndex, ref color3))
                    return false;

                nColorR = (int)(color3.x * 255);
                nColorG = (int)(color3.y * 255);
                nColorB = (int)(color3.z * 255);
                nColorA = 255;
            }
            else if (garlatixUD.m_rvt == GARLATIXValueType.RVT_COLOR4)
            {
                MovieEngineCLR.CLRfloat4 color4 = new MovieEngineCLR.CLRfloat4();
                if (!rcClr.GetEffectPropertyDVector4f(garlatixUD.m_nSignIndex, ref color4))
                    return false;

                nColorR = (int)(color4.x * 255);
                nColorG = (int)(color4.y * 255);
                nColorB = (int)(color4.z * 255);
                nColorA = (int)(color4.w * 255);
            }
            else
            {
                return false;
            }

            ProcessColorValue(ref nColorR, ref nColorG, ref nColorB, ref nColorA);
            Color color = Color.FromArgb(nColorA, nColorR, nColorG, nColorB);
            attrNode.Data.SetData(attrNode.Data.DataType, color);
            return true;
        }
        /// <summary>
        /// Expects a component node. It reads the vector's index and type from the parent's user
        /// data and refreshes all sibling components at once.
        /// </summary>
        private bool UpdateRCAttribute_vector(KBaseAttributeNode attrNode)
        {
            MovieEngineCLR.KGRC_CLR rcClr = GetRC_CLLR();
            if (rcClr == null)
                return false;

            KBaseAttributeNode pNode = attrNode.Parent;
            if (pNode == null)
                return false;

            GARLATIXUserData garlatixUD = pNode.Data.UserData as GARLATIXUserData;
            if (garlatixUD == null)
                return false;

            List<float> vecValue = new List<float>();
            switch (garlatixUD.m_rvt)
            {
                case GARLATIXValueType.RVT_VECTOR2:
                    // The child count must match the vector size, or nothing is refreshed.
                    if (pNode.ChildList.Count != 2)
                        return false;
                    MovieEngineCLR.CLRfloat2 vec2 = new MovieEngineCLR.CLRfloat2();
                    if (!rcClr.GetEffectPropertyDVector2f(garlatixUD.m_nSignIndex, ref vec2))
                        return false;
                    vecValue.Add(vec2.x);
                    vecValue.Add(vec2.y);
                    break;
                case GARLATIXValueType.RVT_VECTOR3:
                    if (pNode.ChildList.Count != 3)
                        return false;
                    MovieEngineCLR.CLRfloat3 vec3 = new MovieEngineCLR.CLRfloat3();
                    if (!rcClr.GetEffectPropertyDVector3f(garlatixUD.m_nSignIndex, ref vec3))
                        return false;
                    vecValue.Add(vec3.x);
                    vecValue.Add(vec3.y);
                    vecValue.Add(vec3.z);
                    break;
                case GARLATIXValueType.RVT_VECTOR4:
                    if (pNode.ChildList.Count != 4)
                        return false;
                    MovieEngineCLR.CLRfloat4 vec4 = new MovieEngineCLR.CLRfloat4();
                    if (!rcClr.GetEffectPropertyDVector4f(garlatixUD.m_nSignIndex, ref vec4))
                        return false;
                    vecValue.Add(vec4.x);
                    vecValue.Add(vec4.y);
                    vecValue.Add(vec4.z);
                    vecValue.Add(vec4.w);
                    break;
                default:
                    return false;
            }

            // Pairs children with components by position, relying on the X, Y, Z, W order in which
            // BuildRCAttribute_vector created them.
            for (int i = 0; i < vecValue.Count; i++)
            {
                KAttribute attr = pNode.ChildList[i].Data;
                attr.SetData(attr.DataType, vecValue[i]);
            }
            return true;
        }

        /// <summary>
        /// Returns null when the parent has no children, which GetRCAttributeDataNode takes as a
        /// cue to make a new node.
        /// </summary>
        private KBaseAttributeNode FindAttributeNodeExist(string strName, KBaseAttributeNode parentNode)
        {
            if (parentNode.ChildList == null || parentNode.ChildList.Count == 0)
                return null;

            foreach (KBaseAttributeNode child in parentNode.ChildList)
            {
                KAttribute attr = child.Data;
                // Children without Data are skipped, and the first child with an equal Name wins.
                if (attr != null && attr.Name.CompareTo(strName) == 0)
                {
                    return child;
                }
            }
            return null;
        }
        /// <summary>
        /// Makes one float child of a vector node, named after its component. It always returns
        /// true.
        /// </summary>
        private bool BindRCAttribute_vectorParam(string strName, float fVal, float fMin, float fMax, KBaseAttributeNode parentNode, int nSignIndex, string strType, string strEdit)
        {
            KAttribute attr = new KAttribute(EnumValueType.EVT_Float, fVal);
            attr.Name = strName;
            attr.Describe = m_strRCDesc;

            // A slider is attached only when the range has width, so "0|0" or an unparsed range
            // leaves the editor's default.
            if (fMax != fMin)
            {
                ExternInfoSlider extInfo = new ExternInfoSlider();

                extInfo.fMinimum = fMin;
                extInfo.fMaximum = fMax;
                extInfo.fStep = 0.1f;
                extInfo.nDecimals = 3;
                extInfo.bFloatSupport = true;

                attr.ExternInfo = extInfo;
            }

            KBaseAttributeNode ptempNode = new KBaseAttributeNode(parentNode);
            // The child gets the parent's engine index and value type, and m_rnt stays Leaf, so
            // edits on it dispatch to the vector handlers.
            attr.UserData = new GARLATIXUserData(ptempNode, nSignIndex, GetRCValueType(strType, strEdit));
            ptempNode.Data = attr;
            return true;
        }
        /// <summary>
        /// Builds the full vector for one component edit. For example, editing Y of (1, 2, 3) to 5
        /// gives [1, 5, 3]. Returns null if the sibling count differs from nVecCount.
        /// </summary>
        private List<float> ProcessAttributeVector(object objValue, KBaseAttributeNode attrNode, int nVecCount)
        {
            if (nVecCount != attrNode.Parent.ChildList.Count)
                return null;

            List<float> attrList = new List<float>();
            for(int i = 0; i < nVecCount; i++)
            {
                KBaseAttributeNode node = attrNode.Parent.ChildList[i];
                // The edited node is found by reference. Its new value must be a boxed float,
                // while each sibling's stored Data must also unbox as float.
                if (node == attrNode)
                {
                    attrList.Add((float)objValue);
                }
                else
                {
                    KAttribute kAttr = node.Data;
                    attrList.Add((float)kAttr.Data);
                }
            }

            return attrList;
        }
        /// <summary>
        /// Clamps each channel to 0–255 in place, so -3 becomes 0 and 306 becomes 255.
        /// </summary>
        private void ProcessColorValue(ref int nR, ref int nG, ref int nB, ref int nA)
        {
            nR = (nR < 0) ? 0 : nR;
            nR = (nR > 255) ? 255 : nR;
            nG = (nG < 0) ? 0 : nG;
            nG = (nG > 255) ? 255 : nG;
            nB = (nB < 0) ? 0 : nB;
            nB = (nB > 255) ? 255 : nB;
            nA = (nA < 0) ? 0 : nA;
            nA = (nA > 255) ? 255 : nA;
        }
    }
}
