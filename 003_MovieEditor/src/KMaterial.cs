/*
 * Holds one material as a name plus a dictionary of named shader parameters, and converts it to
 * and from two forms. ToString writes one text line of the form
 * "ID-PartID,Name#<key;index;type;[typekey,value]>..." and Parse reads that line back, so Clone
 * and Equals both depend on that text. ParseFromBuffer reads a packed binary buffer through
 * AtlDataHelper in a fixed group order and fills the same dictionary, but leaves ID and PartID at
 * 0. MTL_PARAM carries each parameter's definition index, type code and boxed value, and its type
 * key is what ties the written text to KParser when the value is read back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MovieEditor.DataLayer;

namespace MovieEditor
{
    /// <summary>
    /// Type codes 0 to 4 select float, vector2, vector3, vector4 and color; any other code, such as
    /// 5 for the string parameters from ParseFromBuffer, is written out as a string.
    /// </summary>
    public class MTL_PARAM
    {    
        /// <summary>
        /// definition array中的位置，序号和类型共同决定了参数的意义
        /// TextureSampler(通过控件编辑) DefineArray["Texture2D"]
        ///                            DefineArray["TextureCube"]
        /// ShaderParam  Define[PARAM_USER][PARAM_USER_UVSpeed23.xy]
        ///              Define[PARAM_AUTO][CONSTANT_CAMERA_POSITION]
        ///              Define[PARAM_AUTO][CONSTANT_TEXTURE_NUM];
        /// </summary>
        protected uint m_uIndexOfDef;
        protected uint m_uParamType;
        /// <summary>
        /// The runtime type of this boxed value follows m_uParamType. KMaterial.ToString writes its
        /// ToString text, and Parse rebuilds the value from that text through KParser under the
        /// matching type key.
        /// </summary>
        protected object m_Value;

        public uint IndexOfDef
        {
            get { return m_uIndexOfDef; }
            set { m_uIndexOfDef = value; }
        }
        public uint ParamType
        {
            get { return m_uParamType; }
            set { m_uParamType = value; }
        }
        public Object ParamValue
        {
            get { return m_Value; }
            set { m_Value = value; }
        }

        /// <summary>
        /// 各种类型的参数转换成显示 为参数解析准备
        /// </summary>
        /// <returns></returns>
        public string ParamTypeToParseKey()
        {
            // Codes outside 0 to 4 fall through the switch and keep this default, so type 5 and
            // any unknown code are written with the key "string".
            string s = "string";
            switch (m_uParamType)
            {
                case 0:
                    s = "float";
                    break;
                case 1:
                    s = "vector2";
                    break;
                case 2:
                    s = "vector3";
                    break;
                case 3:
                    s = "vector4";
                    break;
                case 4:
                    s = "color";
                    break;
            }
            return s;
        }

        public MTL_PARAM(uint uIndexOfDef, uint uParamType, Object vValue)
        {
            m_uIndexOfDef = uIndexOfDef;
            m_uParamType = uParamType;
            m_Value = vValue;
        }
    }

    public class KMaterial
    {
        /// <summary>
        /// 参数解析解析
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        private static Object _ParseValue(String content)
        {
            // Takes the text between the first "[" and the last "]", so a trailing ">" that Parse
            // leaves on the last parameter is ignored. It then splits only at the first comma:
            // "[vector2,1,2]" gives type key "vector2" and value text "1,2". With no comma,
            // Substring throws, and Parse reports the error and returns null.
            int iNext  = content.IndexOf("[");//初始位置
            int iNext2 = content.LastIndexOf("]");//结束位置

            string ss = content.Substring(iNext + 1, iNext2 - iNext - 1);
            iNext = ss.IndexOf(",");
            string SName = ss.Substring(0, iNext);
            string SValue = ss.Substring(iNext + 1);

            return KParser.Instance.ToValue(SName, SValue);
        }

        protected uint            m_uPartID = 0;     // 对应 compound loader print 中 PART-号 + MESH-名:材质号:MTL_NAME:参数个数:参数序列
        /// <summary>
        /// Subset number, exposed as ID. ToString writes it first, and Parse reads it from the text
        /// before the "-".
        /// </summary>
        protected uint            m_uSubsetID; 
        protected string          m_strName = String.Empty;
        protected string          m_strText = String.Empty;
        /// <summary>
        /// <! 材质属性名，类型，值（都是字串），如：
        /// diffuseTexture string ..\\art\\npc\\character_diffuse.dds
        /// ilumination float 3.8
        /// </!>
		/// 根据m_pDataPointer ++ 得到的Name
        /// </summary>
        protected Dictionary<string, MTL_PARAM>  m_mapParam = new Dictionary<string, MTL_PARAM>();

        public uint PartID
        {
            get { return m_uPartID; }
            set { m_uPartID = value; }
        }

        public uint ID
        {
            get { return m_uSubsetID; }
            set { m_uSubsetID = value; }
        }

        public string Name
        {
            get { return m_strName; }
            set { m_strName = value; }
        }
        public string Text
        {
            get { return m_strText; }
            set { m_strText = value; }
        }
        public Dictionary<string, MTL_PARAM> Params
        {
            get { return m_mapParam; }
        }

        /// <summary>
        /// Reading an unknown key returns null instead of throwing. Assigning only replaces an
        /// existing entry and ignores new keys, so new parameters must be added through AddParam.
        /// </summary>
        public MTL_PARAM this[String key]
        {
            get
            {
                if (m_mapParam.ContainsKey(key))
                {
                    return m_mapParam[key];
                }
                else
                {
                    return null;
                }
            }
            set
            {
                if (m_mapParam.ContainsKey(key))
                    m_mapParam[key] = value;
            }
        }

        /// <summary>
        /// Adds the parameter or overwrites it. When a name repeats, only the last value is kept,
        /// in both Parse and ParseFromBuffer.
        /// </summary>
        public void AddParam(string paramName, MTL_PARAM value)
        {
            if (m_mapParam.ContainsKey(paramName))
            {
                m_mapParam[paramName] = value;
                return;
            }

            m_mapParam.Add(paramName, value);
        }

        /// <summary>
        /// 解析tostring函数的参数
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        public static KMaterial Parse(String content)
        {
            // Reverses ToString. For example, "3-1,mtl\a.mtl#<diffuse;0;0;[float,1.5]>" gives ID
            // 3, PartID 1, Name "mtl\a.mtl", Text "a", and one parameter "diffuse" with index 0,
            // type 0 and the value KParser builds from "float" and "1.5". Any exception, such as a
            // missing "#" or comma or a non-numeric id, shows a message box and returns null
            // instead of propagating.
            try
            {
                KMaterial rval = new KMaterial();
                int iNext = content.IndexOf("#");//初始位置
                string SNext2 = content.Substring(0, iNext);
                // Skips the "#" and the "<" that opens the first parameter. Math.Min keeps the
                // start in range when "#" ends the string, which is what ToString writes for a
                // material with no parameters, so the parameter list ends up empty.
                string SNext = content.Substring(Math.Min(iNext + 2, content.Length));

                iNext = SNext2.IndexOf(",");//结束位置
                // Only the text before the first comma is the id part; everything after it, commas
                // included, becomes Name.
                String contString = SNext2.Substring(0, iNext);//得到参数
                int realNameSplit = contString.IndexOf("-");
                // Without a "-", only ID is set and PartID stays 0. With one, the left number goes
                // to ID and the right number to PartID, which is the order ToString writes them
                // in.
                if (realNameSplit == -1)
                    rval.ID = uint.Parse(contString);
                else
                {
                    String PartID = contString.Substring(0, realNameSplit);
                    String MaterialID = contString.Substring(realNameSplit + 1, contString.Length - realNameSplit - 1);
                    rval.ID = uint.Parse(PartID);
                    rval.PartID = uint.Parse(MaterialID);
                }
                rval.Name = SNext2.Substring(iNext + 1);
                rval.Text = System.IO.Path.GetFileNameWithoutExtension(rval.Name);

                // Splitting on "><" removes the delimiters between parameters. Each piece is then
                // "key;index;type;[typekey,value]", except the last piece, which still ends with
                // ">".
                string[] sParams = SNext.Split(new string[] { "><" }, StringSplitOptions.RemoveEmptyEntries);

                //解析
                foreach (string iter in sParams)
                {
                    if (iter.Length >= 1)
                    {
                        string p = iter;
                        // With a single parameter, the trailing ">" is cut here. With several, the
                        // last piece keeps it, and _ParseValue ignores it because it reads only up
                        // to the last "]".
                        if (sParams.Length == 1)
                        {
                            p = iter.Substring(0, iter.Length - 1);
                        }
                        // The fields are key, definition index, type code and bracketed value.
                        // Fewer than four fields, or a non-numeric index or type, throws into the
                        // catch below.
                        string[] substr = p.Split(new char[] { ';' });
                        String p_c = substr[0];
                        uint p_a = uint.Parse(substr[1]);
                        uint p_b = uint.Parse(substr[2]);
                        Object p_v = _ParseValue(substr[3]);
                        MTL_PARAM param = new MTL_PARAM(p_a, p_b, p_v);
                        rval.AddParam(p_c, param);
                    }
                }

                return rval;
            }
            catch (System.Exception exp)
            {
                System.Windows.Forms.MessageBox.Show("KMaterail::Parse :" + exp.Message);
                return null;
            }

        }

        /// <summary>
        /// Writes "ID-PartID,Name#" and then one "&lt;key;index;type;[typekey,value]&gt;" per
        /// parameter, in the dictionary's enumeration order. Parse expects exactly this layout, so
        /// a change to these separators also affects Parse, Clone and Equals.
        /// </summary>
        public override string ToString()
        {
            StringBuilder rval = new StringBuilder(128 * m_mapParam.Count);
            rval.Append(ID.ToString());
            rval.Append("-");
            rval.Append(PartID.ToString());
            rval.Append(",");
            rval.Append(m_strName);
            rval.Append("#");

            foreach (KeyValuePair<string, MTL_PARAM> kvp in m_mapParam)
            {
                MTL_PARAM mParam = kvp.Value;
                string strType = mParam.ParamTypeToParseKey();
                string t = String.Format("[{0},{1}]", strType, mParam.ParamValue.ToString());
                rval.Append(String.Format("<{0};{1};{2};{3}>",
                    kvp.Key,
                    mParam.IndexOfDef,
                    mParam.ParamType,
                   t));
            }

            return rval.ToString();
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Equality is based on the serialized text: any object whose ToString output matches this
        /// material's counts as equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            string l_string1 = this.ToString();
            String l_string2 = obj.ToString();
            return l_string1 == l_string2;
        }

        /// <summary>
        /// Copies by writing the material to text and parsing it back, so it returns null whenever
        /// Parse fails.
        /// </summary>
        public Object Clone()
        {
            return Parse(ToString());
        }

        /// <summary>
        /// 以AtlDataHelper的方式，解析材质信息
        /// 读写标记各项材质参数的个数
        /// 基本结构同MaterialConfig::WriteMaterialToBuffer(BYTE*& pDataPointer)
        /// </summary>
        /// <param name="BufferPtr"></param>
        /// <param name="nSize"></param>
        /// <returns></returns>
        public static KMaterial ParseFromBuffer(IntPtr BufferPtr, int nSize)
        {
            // Reads fields one after another from the buffer: the name, six group counts, then
            // each group in type order 0 to 5. Each record holds an int definition index, a string
            // name and a value. No read takes an offset, so the order of reads must match the
            // order in which the buffer was written.
            try {
                KMaterial rval = new KMaterial();

                AtlDataHelper dhPtr = new AtlDataHelper(BufferPtr, nSize);
                // One count per type group. The group's position is also the MTL_PARAM type code,
                // which matches ParamTypeToParseKey.
                int[] nParamCount = new int[6];

                dhPtr.CopyTo(out rval.m_strName);
                // Text is the name's file name without its extension, as in Parse. ID and PartID
                // are never read here, so they stay 0.
                rval.m_strText = System.IO.Path.GetFileNameWithoutExtension(rval.Name);
                dhPtr.CopyTo(nParamCount, 6);


                //nParamCount[0]
                uint nTypeIndex = 0;
                for (int i = 0; i < nParamCount[nTypeIndex]; i++)
                {
                    int nIndex = 0;
                    string sName;
                    float fValue = 0;
                    dhPtr.CopyTo(out nIndex);
                    dhPtr.CopyTo(out sName);
                    dhPtr.CopyTo(out fValue);

                    //float
                    MTL_PARAM param = new MTL_PARAM((uint)nIndex, nTypeIndex, fValue);
                    rval.AddParam(sName, param);
                }

                //nParamCount[1]
                nTypeIndex = 1;
                for (int i = 0; i < nParamCount[nTypeIndex]; i++)
                {
                    int nIndex = 0;
                    string sName;
                    KVector2 fValue = new KVector2();
                    dhPtr.CopyTo(out nIndex);
                    dhPtr.CopyTo(out sName);

                    //vector2
                    dhPtr.CopyTo(fValue.ValueArray, 2);
                    MTL_PARAM param = new MTL_PARAM((uint)nIndex, nTypeIndex, fValue);
                    rval.AddParam(sName, param);
                }

                //nParamCount[2]
                nTypeIndex = 2;
                for (int i = 0; i < nParamCount[nTypeIndex]; i++)
                {
                    int nIndex = 0;
                    string sName;
                    KVector3 fValue = new KVector3();
                    dhPtr.CopyTo(out nIndex);
                    dhPtr.CopyTo(out sName);

                    //vector3
                    dhPtr.CopyTo(fValue.ValueArray, 3);

                    MTL_PARAM param = new MTL_PARAM((uint)nIndex, nTypeIndex, fValue);
                    rval.AddParam(sName, param);
                }


                //nParamCount[3]
                nTypeIndex = 3;
                for (int i = 0; i < nParamCount[nTypeIndex]; i++)
                {
                    int nIndex = 0;
                    string sName;
                    KVector4 fValue = new KVector4();
                    dhPtr.CopyTo(out nIndex);
                    dhPtr.CopyTo(out sName);

                    //vector4
                    dhPtr.CopyTo(fValue.ValueArray, 4);

                    MTL_PARAM param = new MTL_PARAM((uint)nIndex, nTypeIndex, fValue);
                    rval.AddParam(sName, param);
                }


                //nParamCount[4]
                //color
                nTypeIndex = 4;
                for (int i = 0; i < nParamCount[nTypeIndex]; i++)
                {
                    int nIndex = 0;
                    string sName;
                    int nValue = 0;
                    dhPtr.CopyTo(out nIndex);
                    dhPtr.CopyTo(out sName);
                    dhPtr.CopyTo(out nValue);

                    // The stored int is packed ARGB, so 0xFF0000FF becomes opaque blue.
                    System.Drawing.Color colValue = System.Drawing.Color.FromArgb(nValue);
                    MTL_PARAM param = new MTL_PARAM((uint)nIndex, nTypeIndex, colValue);
                    rval.AddParam(sName, param);
                }


                //nParamCount[5]
                nTypeIndex = 5;
                // Type 5 values stay as raw strings and are written under the "string" key.
                for (int i = 0; i < nParamCount[5]; i++)
                {
                    int nIndex = 0;
                    string sName, sValue;
                    dhPtr.CopyTo(out nIndex);
                    dhPtr.CopyTo(out sName);
                    dhPtr.CopyTo(out sValue);

                    MTL_PARAM param = new MTL_PARAM((uint)nIndex, nTypeIndex, sValue);
                    rval.AddParam(sName, param);
                }

                return rval;
            }
            catch (System.Exception exp)
            {
                // Any read failure shows a message and returns null, and the parameters read so
                // far are discarded.
                System.Windows.Forms.MessageBox.Show("KMaterail::ParseFromBuffer :" + exp.Message);
                return null;
            }
        }

        public KMaterial() { }
    }

	internal struct TagData
	{
		public EnumObjectType eType;
		public int PartID;
		public int SubsetID;
		public TagData(EnumObjectType _eType, int _PartId, int _SubsetId)
		{
			eType = _eType;
			PartID = _PartId;
			SubsetID = _SubsetId;
		}
	}

    /// <summary>
    /// Event data for a change to a material parameter: the material, the parameter name, and the
    /// new and old values. All four are settable.
    /// </summary>
    public class MtlValueChangeEventArgs : System.EventArgs
    {
        private KMaterial m_mtl = null;
        private string m_ParamName = null;
        private object m_newValue = null;
        private object m_oldValue = null;
        public MtlValueChangeEventArgs(KMaterial _mtl, string _ParamName, object _newValue, object _oldValue)
        {
            m_mtl = _mtl;
            m_ParamName = _ParamName;
            m_newValue = _newValue;
            m_oldValue = _oldValue;
        }

        public object NewValue
        {
            get { return m_newValue; }
            set { m_newValue = value; }
        }
        public object OldValue
        {
            get { return m_oldValue; }
            set { m_oldValue = value; }
        }
        public KMaterial Material
        {
            get { return m_mtl; }
            set { m_mtl = value; }
        }

        public string ParamName
        {
            get { return m_ParamName; }
            set { m_ParamName = value; }
        }
    }

}
