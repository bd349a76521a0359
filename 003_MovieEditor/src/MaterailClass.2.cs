/*
 * Stores material parameter sets and shows them for editing in a property grid. KMaterial keeps
 * named MTL_PARAM entries. It can be built from a text form (Parse) or from a native memory buffer
 * (ParseFromBuffer), and written back to text by ToString, which Equals and Clone both use.
 * MaterailClass attaches to a KMaterial, turns each parameter or vector component into a
 * CustomProperty, and supplies the grid's descriptors. When a row is edited, it writes the value
 * back into the KMaterial and raises MyValueChangeEvent with the old and current values in a
 * MtlValueChangeEventArgs. A static MaterailClass.Parse builds a standalone property list from a
 * separate semicolon- and comma-separated text form.
 */
using System;
using System.Collections.Generic;
using MovieEditor.Property;
using EditorControl;
using System.Drawing;
using MovieEditor.ResourceExplorer;
using MovieEditor.DataLayer;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using ResourcePack;
using System.IO;

namespace MovieEditor
{
    /// <summary>
    /// materail参数
    /// </summary>
    public class MTL_PARAM
    {
        /// <summary>
        /// Copied into the serialized text and filled from the native buffer's per-entry start
        /// value; nothing in this class reads it otherwise.
        /// </summary>
        protected uint m_uIndexOfDef;
        /// <summary>
        /// Type code: 0 float, 1 vector2, 2 vector3, 3 vector4, 4 color; ParseFromBuffer also
        /// assigns 5 to texture path strings.
        /// </summary>
        protected uint m_uParamType;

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

        public object ParamValue
        {
            get { return m_Value; }
            set { m_Value = value; }
        }
        /// <summary>
        /// 将参数类型转换为TypeConverter中对应的Key值
        /// </summary>
        /// <returns></returns>
        public string ParamTypeToParseKey()
        {
            // Codes outside 0–4, including texture code 5, fall through to "string".
            string strKey = "string";
            switch (m_uParamType)
            {
                case 0://float
                    strKey = "float";
                    break;
                case 1://vector2
                    strKey = "vector2";
                    break;
                case 2://vector3
                    strKey = "vector3";
                    break;
                case 3://vector4
                    strKey = "vector4";
                    break;
                case 4://color
                    strKey = "color";
                    break;
            }

            return strKey;
        }

        public MTL_PARAM(uint uIndexOfDef,uint uParamType,object vValue)
        {
            m_uIndexOfDef = uIndexOfDef;
            m_uParamType = uParamType;
            m_Value = vValue;
        }
    }
	
    /// <summary>
    /// 材质定义（非载体，载体应该实现为MaterailClass）
    /// 使用方法：KMaterial  mtrl = new KMaterial(),
    /// mtrl.ID = 1,mtrl.Name = ""，mtrl.Text = "",
    /// mtrl.AddParam("Texture",value)
    /// </summary>
    public class KMaterial
    {
        /// <summary>
        /// Keyed by parameter name; enumeration order decides the order of ToString output and of
        /// the rows Attch builds.
        /// </summary>
        protected Dictionary<string, MTL_PARAM> m_mapParam = new Dictionary<string, MTL_PARAM>();
        		
        protected uint        m_ID                     = 0;


        protected string m_strName = string.Empty;//name
        protected string m_strText = string.Empty;//文件名不带路径

        public uint ID
        {
            get { return m_ID; }
            set { m_ID = value; }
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
        /// Reading a missing key returns null, and assigning to a missing key is silently ignored;
        /// only AddParam can add entries.
        /// </summary>
        public MTL_PARAM this[string key]
        {
            get
            {
                if (m_mapParam.ContainsKey(key))
                    return m_mapParam[key];
                return null;
            }
            set
            {
                if (m_mapParam.ContainsKey(key))
                {
                    m_mapParam[key] = value;
                }
            }
        }

        /// <summary>
        /// A second add under the same name replaces the earlier parameter.
        /// </summary>
        public void AddParam(string paramName, MTL_PARAM value)
        {
            if (m_mapParam.ContainsKey(paramName))
            {
                m_mapParam[paramName] = value;
            }
            else
            {
                m_mapParam.Add(paramName, value);
            }
        }


        /// <summary>
        /// 解析string中的键值对
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        private static object _ParseValue(string content)
        {
            object value = null;

            //取方括号里的内容
            int first = content.IndexOf("[");
            int last = content.LastIndexOf("]");
            // Takes the text between the first '[' and the last ']'; for example "[float,0.5]"
            // gives "float,0.5".
            string valueStr = content.Substring(first + 1, last - first - 1);


            // Splits at the first comma only, so the value part may itself hold commas. For
            // example, "float,0.5" gives the converter key "float" and the value "0.5".
            first = valueStr.IndexOf(",");

            string paraKey = valueStr.Substring(0, first);
            string paraValue = valueStr.Substring(first + 1);

            // KParser turns the text into a typed object by key; a missing bracket or comma makes
            // the Substring calls above throw, which the caller's catch handles.
            value = KParser.Instance.ToValue(paraKey, paraValue);

            return value;
        }

        /// <summary>
        /// Text form is "ID,Name#&lt;key;index;type;[parsekey,value]&gt;…". For example,
        /// "3,stone.mtl#&lt;Gloss;2;0;[float,0.5]&gt;" gives ID 3, Name "stone.mtl", Text "stone",
        /// and a Gloss parameter with index 2, type 0 and the value that KParser builds from
        /// "float","0.5".
        /// </summary>
        public static KMaterial Parse(string content)
        {
            try
            {
                KMaterial materail = new KMaterial();

                // Without a '#', IndexOf returns -1 and Substring throws, so the catch below shows
                // a message and returns null.
                int first = content.IndexOf("#");
                string basePart = content.Substring(0, first);
                string paramPart = content.Substring(first + 1);

                // ID is split from the name at the first comma, so a name can contain commas but
                // not '#'.
                first = basePart.IndexOf(",");
                materail.ID = UInt32.Parse(basePart.Substring(0, first));
                materail.Name = basePart.Substring(first + 1);
                materail.Text = Path.GetFileNameWithoutExtension(materail.Name);

                // Splitting on '>' leaves a '<' at the start of each piece and an empty piece
                // after the last '>', which the length check skips.
                string[] allParamStr = paramPart.Split(new char[] { '>' });
                foreach (string strInfo in allParamStr)
                {
                    if (strInfo.Length < 1)
                        continue;
                    string tempValue = strInfo.Substring(1);
                    // Fields are separated by ';', so a value containing ';' would shift the
                    // fields.
                    string[] items = tempValue.Split(new char[] { ';' });
                    string strMapKey = items[0];
                    uint uiIndexOfDef = UInt32.Parse(items[1]);
                    uint uiParamType = UInt32.Parse(items[2]);

                    //取方括号里的内容
                    string strValue = items[3];
                    object value = _ParseValue(strValue);

                    MTL_PARAM param = new MTL_PARAM(uiIndexOfDef, uiParamType, value);
                    materail.AddParam(strMapKey, param);
                }

                return materail;
            }
            catch (System.Exception ex)
            {
                string error = "KMaterail::Parse :" + ex.Message;
                MessageBox.Show(error);
                return null;
            }
        }

        //在这个里面是加入了名字，为了方便判断是不是同一个材质
        public override string ToString()
        {
            //copy from MTL文件格式.txt
            string strKMaterailPackage = ID.ToString() + ",";
            // Produces the same layout that Parse reads. The type code is written both as the
            // number and as its converter key, so texture code 5 is written as "[string,…]".
            strKMaterailPackage += m_strName + "#";

            foreach (KeyValuePair<string, MTL_PARAM> item in m_mapParam)
            {
                MTL_PARAM param = item.Value;

                string strKey = param.ParamTypeToParseKey();

                // Every parameter needs a non-null value here, or ToString throws.
                string strValue = string.Format("[{0},{1}]", strKey, param.ParamValue.ToString());

                strKMaterailPackage += string.Format("<{0};{1};{2};{3}>", item.Key, param.IndexOfDef.ToString(), param.ParamType.ToString(), strValue);
            }
            return strKMaterailPackage;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            // The comparison below uses obj.ToString(), so obj can be any object whose text
            // matches, including a string holding this material's serialized form.
            if (obj == null)
                return false;
            string objStr = this.ToString();
            string otherStr = obj.ToString();

            // Two materials are equal only if their IDs, names and parameters serialize the same
            // and in the same order.
            bool bRet = objStr == otherStr;
            return bRet;
        }
 
        public object Clone()
        {
            // Makes a deep copy by serializing and reparsing. The copy depends on the values'
            // ToString output being readable by KParser, and it is null if Parse fails.
            string thisStr = this.ToString();
            KMaterial newObj = KMaterial.Parse(thisStr);
            return newObj;
        }

        // 解析C内存中二进制的材质格式
        public static KMaterial ParseFromBuffer(IntPtr BufferPtr, int nSize)
        {
            try
            {
                // Buffer layout, read in order: the name string, then six counts, then for each
                // group its entries as (start int, key string, value). Groups come in a fixed
                // order: float, vector2, vector3, vector4, color, texture. The ID is never read
                // and stays 0.
                KMaterial materail = new KMaterial();
                AtlDataHelper h = new AtlDataHelper(BufferPtr, nSize);

                // One count per group, in the same order as the loops below.
                int[] ctypes = new int[6]; 

                h.CopyTo(out materail.m_strName);
                // Text is the name's file name without folder or extension, the same as in Parse.
                materail.m_strText = System.IO.Path.GetFileNameWithoutExtension(materail.Name);

                // 读取全部的参数数组 KVarType.TYPE_INT,KVarType.TYPE_INT2,KVarType.TYPE_INT3,KVarType.TYPE_INT4,
                h.CopyTo(ctypes, 6);

                // 取数字数据数值  KVarType.TYPE_INT
                for (int i = 0; i < ctypes[0]; i++)
                {
                    // The group sets the type code (0 here, then 1–5 in the later loops), not a
                    // field in the buffer.
                    uint uType = 0;
                    int nStart = 0;
                    string strKey;
                    float value = 0;

                    h.CopyTo(out nStart);
                    h.CopyTo(out strKey);
                    h.CopyTo(out value);
                    MTL_PARAM param = new MTL_PARAM((uint)nStart, uType, value);

                    // A key that appears again, even in a later group, replaces the earlier entry.
                    materail.AddParam(strKey,param);
                }

                // 取vetor2  KVarType.TYPE_INT2
                for (int i = 0; i < ctypes[1]; i++)
                {
                    uint uType = 1;
                    int nStart = 0;
                    string strKey ;
                    KVector2 v = new KVector2();

                    h.CopyTo(out nStart);
                    h.CopyTo(out strKey);
                    // The vector's components are read straight into its backing array; the count
                    // matches the group's dimension.
                    h.CopyTo(v.ValueArray,2);
                    MTL_PARAM param = new MTL_PARAM((uint)nStart,uType,v);
                    
                    materail.AddParam(strKey,param);
                }
                // 取vetor3  KVarType.TYPE_INT3
                
                for (int i = 0; i < ctypes[2]; i++)
                {
                    uint uType = 2;
                    int nStart = 0;
                    string strKey ;
                    KVector3 v = new KVector3();

                    h.CopyTo(out nStart);
                    h.CopyTo(out strKey);
                    h.CopyTo(v.ValueArray,3);
                    MTL_PARAM param = new MTL_PARAM((uint)nStart,uType,v);
                    
                    materail.AddParam(strKey,param);
                }
                // 取vetor4  KVarType.TYPE_INT4
                for (int i = 0; i < ctypes[3]; i++)
                {

                    uint uType = 3;
                    int nStart = 0;
                    string strKey;
                    KVector4 v = new KVector4();

                    h.CopyTo(out nStart);
                    h.CopyTo(out strKey);
                    h.CopyTo(v.ValueArray,4);
                    MTL_PARAM param = new MTL_PARAM((uint)nStart, uType, v);

                    materail.AddParam(strKey, param);
                }

                //取color  KVarType.TYPE_COLOR
                for (int i = 0; i < ctypes[4]; i++)
                {
                    uint uType = 4;
                    int nStart = 0;
                    string strKey;
                    int nColor = 0;
                    h.CopyTo(out nStart);
                    h.CopyTo(out strKey);
                    h.CopyTo(out nColor);

                    // The int is taken as packed ARGB (alpha in the high byte), so 0xFF00FF00
                    // would be opaque green.
                    Color color = Color.FromArgb(nColor);
                    MTL_PARAM param = new MTL_PARAM((uint)nStart, uType, color);
                    materail.AddParam(strKey,param);
                }

                //取texture  KVarType.TYPE_TEXTURE
                for (int i = 0; i < ctypes[5]; i++)
                {
                    uint uType = 5;
                    int nStart = 0;
                    string strKey;
                    string strValue;

                    h.CopyTo(out nStart);
                    h.CopyTo(out strKey);
                    // Texture values stay plain path strings, which Attch and the custom editor
                    // recognize by type.
                    h.CopyTo(out strValue);

                    MTL_PARAM  param = new MTL_PARAM((uint)nStart, uType, strValue);
                    materail.AddParam(strKey,param);
                }

                return materail;
            }
            catch (System.Exception ex)
            {
                string error = "KMaterail::ParseFromBuffer :" + ex.Message;
                MessageBox.Show(error);
                return null;
            }
        }
    }

    /// <summary>
    /// 材质数值改变事件
    /// </summary>
    public class MtlValueChangeEventArgs : EventArgs
    {
        /// <summary>
        /// The material whose parameter changed; BeforePropertyChangedEvent passes the attached
        /// KMaterial.
        /// </summary>
        private KMaterial m_mtl = null;
        private string m_ParamName = string.Empty;

        /// <summary>
        /// For vectors, the new value is the whole vector after the component write, not just the
        /// component.
        /// </summary>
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


    /// <summary>
    /// Property-grid container for one KMaterial, with rows built by Attch and edits sent back to
    /// that KMaterial.
    /// </summary>
    public class MaterailClass : CustomClass
    {
        public MaterailClass()
        {
            // Registers the handler table with the base class before any property exists, so edits
            // on rows added later reach the handlers below.
            base.SetEvents(AllEvents);
        }
        /// <summary>
        /// Raised after every edit has been written into BaseClass; see BeforePropertyChangedEvent.
        /// </summary>
        public event MtlValueChangeEvent MyValueChangeEvent;

        /// <summary>
        /// Set by AddCustomProperty when a MaterailClass is added as a property value.
        /// </summary>
        private MaterailClass m_parent = null;
        public MaterailClass Parent
        {
            set
            {
                m_parent = value;
            }

            get
            {
                return m_parent;
            }
        }
       
        private Hashtable m_events = null;

        #region //构建模型材质属性窗口
       
        private KMaterial m_Base = null;
        public KMaterial BaseClass
        {
            get { return m_Base; }
        }

        public void Attch(KMaterial baseClass, bool bTexture = true)
        {
            // Attching again replaces all existing rows; the KMaterial is kept by reference, so
            // grid edits change the caller's object.
            base.Clear();

            m_Base = baseClass;

            // 编辑属性是否readonly
            bool bReadOnly = false;
            // 编辑属性是否visual
            bool bVisiable = true;
            // Vectors become one row per component, with nType 1–4 as component index plus one and
            // the parameter key as category, so their rows are grouped together. Every other
            // parameter becomes one nType 0 row under "基础属性".
            foreach (KeyValuePair<string, MTL_PARAM> item in m_Base.Params)
            {
                MTL_PARAM param = item.Value;

                if (param.ParamValue is KVector2)//vector2
                {
                    KVector2 vector2Value = param.ParamValue as KVector2;
                    AddCustomProperty(item.Key, 1, "X", vector2Value.X, bReadOnly, bVisiable, enumValueType.SetValue, item.Key);
                    AddCustomProperty(item.Key, 2, "Y", vector2Value.Y, bReadOnly, bVisiable, enumValueType.SetValue, item.Key);
                }
                else if (param.ParamValue is KVector3)//vector3
                {
                    KVector3 vector3Value = param.ParamValue as KVector3;
                    AddCustomProperty(item.Key, 1, "X", vector3Value.X, bReadOnly, bVisiable, enumValueType.SetValue, item.Key);
                    AddCustomProperty(item.Key, 2, "Y", vector3Value.Y, bReadOnly, bVisiable, enumValueType.SetValue, item.Key);
                    AddCustomProperty(item.Key, 3, "Z", vector3Value.Z, bReadOnly, bVisiable, enumValueType.SetValue, item.Key);
                }
                else if (param.ParamValue is KVector4)//vector4
                {
                    KVector4 vector4Value = param.ParamValue as KVector4;
                    AddCustomProperty(item.Key, 1, "X", vector4Value.X, bReadOnly, bVisiable, enumValueType.SetValue, item.Key);
                    AddCustomProperty(item.Key, 2, "Y", vector4Value.Y, bReadOnly, bVisiable, enumValueType.SetValue, item.Key);
                    AddCustomProperty(item.Key, 3, "Z", vector4Value.Z, bReadOnly, bVisiable, enumValueType.SetValue, item.Key);
                    AddCustomProperty(item.Key, 4, "W", vector4Value.W, bReadOnly, bVisiable, enumValueType.SetValue, item.Key);
                }
                else if (param.ParamValue is Color)
                {
                    AddCustomProperty(item.Key, 0, item.Key, param.ParamValue, bReadOnly, bVisiable, enumValueType.SelecteColor, "基础属性");
                }
                else if (param.ParamValue is string)
                {
                    // With bTexture false, texture paths get no row at all.
                    if (bTexture)
                    {
                        AddCustomProperty(item.Key, 0, item.Key, param.ParamValue, bReadOnly, bVisiable, enumValueType.ShellPath, "基础属性");
                    }
                }
                else
                {
                    AddCustomProperty(item.Key, 0, item.Key, param.ParamValue, bReadOnly, bVisiable, enumValueType.SetValue, "基础属性");
                }
            }
        }
        #endregion

        public CustomProperty AddCustomProperty(string ID, int nType, string sName, object value, bool bReadOnly, bool bVisible, enumValueType vtType, string strCategory)
        {
            // A nested MaterailClass is linked back to this one and takes the row's ID.
            if (value is MaterailClass)
            {
                MaterailClass matClass = (MaterailClass)value;
                matClass.Parent = this; 
                matClass.ID = ID;
            }
            CustomProperty customProperty = new CustomProperty(this, ID, nType, sName, value, bReadOnly, bVisible, vtType, strCategory);
            this.Add(customProperty);
            return customProperty;
        }

        /// <summary>
        /// Counts the descriptors GetProperties will create, so the array it allocates has the
        /// right size. A hideable nested CustomClassEx is counted by its own real size when this
        /// list or the child has one property; otherwise it counts as one row.
        /// </summary>
        public int GetRealPropertySize()
        {
            int nCount = 0;
            CustomProperty property = null;
            for (int i = 0; i < Count; i++)
            {
                property = this[i];
                if (property.Visible)
                {
                    {
                        if (property.Value is CustomClassEx)
                        {
                            CustomClassEx customClassEx = (CustomClassEx)property.Value;
                            if (property.IsCanHideNode == true)  //添加了可隐藏标记
                            {
                                if (this.Count == 1 || customClassEx.Count == 1)
                                {
                                    nCount += customClassEx.GetRealPropertySize();
                                    continue;
                                }
                            }
                                nCount++;
                        }
                        else
                            nCount++;
                    }
                }
            }
            return nCount;
        }

        private Attribute[] ToAttribute(ArrayList attrs)
        {
            return (Attribute[])attrs.ToArray(typeof(Attribute));
        }

        /// <summary>
        /// 填充PropertiesGrid
        /// </summary>
        /// <param name="attributes"></param>
        /// <returns></returns>
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            CustomProperty property = null;
            CustomProperty subProperty = null;
            // The array is sized by visible rows only, and num is the next free slot, so hidden
            // rows leave no gaps.
            int count = GetRealPropertySize();	//解决集合中有不可见的属性时发生错误的问题
            PropertyDescriptor[] temps = new PropertyDescriptor[count];
            int num = 0;	//解决集合中有不可见的属性时发生错误的问题
            try
            {
                for (int i = 0; i < Count; i++)
                {
                    property = this[i];
                    if (property.Visible)
                    {
                        if (property.Value is CustomClassEx)
                        {
                            CustomClassEx value = (CustomClassEx)property.Value;

                            if (property.IsCanHideNode == true)  //添加了可隐藏标记
                            {
                                // A hideable node is flattened here: its visible children become
                                // rows at this level in place of the node itself.
                                if (Count == 1 || value.Count == 1)   //节点下没有子项并且单独展示该节点时，属性才会显示一个节点
                                {

                                    for (int j = 0; j < value.Count; j++)
                                    {
                                        subProperty = value[j];
                                        if (subProperty.Visible)
                                        {
                                            if (subProperty.Value is CustomClassEx)
                                            {
                                                ArrayList list = new ArrayList();
                                                list.AddRange(attributes);
                                                // Flattened children that are nested classes open in
                                                // CustomEditor; a nested class kept as a single row
                                                // uses TextEditor below.
                                                list.Add(new EditorAttribute(typeof(CustomEditor), typeof(System.Drawing.Design.UITypeEditor)));
                                                Attribute[] _attributes = ToAttribute(list);
                                                // DefaultValue is set only while null, so it records
                                                // the value at the first time the grid asks for
                                                // descriptors.
                                                if (subProperty.DefaultValue == null) subProperty.DefaultValue = subProperty.Value;
                                                temps[num] = new CustomPropertyDescriptor(ref subProperty, _attributes);
                                            }
                                            else
                                            {
                                                if (subProperty.DefaultValue == null) subProperty.DefaultValue = subProperty.Value;
                                                temps[num] = new CustomPropertyDescriptor(ref subProperty, attributes);
                                            }
                                            num++;
                                        }
                                    }
                                    continue;
                                }
                            }

                            ArrayList list2 = new ArrayList();
                            list2.AddRange(attributes);
                            list2.Add(new EditorAttribute(typeof(TextEditor), typeof(System.Drawing.Design.UITypeEditor)));
                            Attribute[] _attributes2 = ToAttribute(list2);
                            if (property.DefaultValue == null) property.DefaultValue = property.Value;
                            temps[num] = new CustomPropertyDescriptor(ref property, _attributes2);
                            num++;

                        }
                        else
                        {
                            if (property.DefaultValue == null) property.DefaultValue = property.Value;
                            temps[num] = new CustomPropertyDescriptor(ref property, attributes);
                            num++;
                        }
                    }
                    else
                    {
                        // Hidden rows get no descriptor, but their DefaultValue is still recorded.
                        if (property.DefaultValue == null)
                            property.DefaultValue = property.Value;
                    }
                }


            }
            catch (Exception e)
            {
                // On failure, the message names the property being read, and the collection
                // returned holds the slots filled so far; the rest stay null.
                string strError = string.Format("在读取 {0} 字段时出现错误，请修改元信息描述数据表。\r\n错误讯息为:{1}",
                    property.ID, e.ToString());
                MessageBox.Show(strError);
            }

            return new PropertyDescriptorCollection(temps);
        }

        #region //m_Event
        /// <summary>
        /// Built once and cached in m_events; the constructor hands this table to the base class,
        /// which looks up handlers by these string keys.
        /// </summary>
        public Hashtable AllEvents
        {
            get
            {
                if (m_events == null)
                {
                    m_events = new Hashtable();
                    m_events["PropertyChangeEventHandler"] = new PropertyChangeEventHandler(BeforePropertyChangedEvent);
                    m_events["PropertyAfterChangeEventHandler"] = new PropertyAfterChangeEventHandler(AfterPropertyChangedEvent);
                    m_events["CustomEditValueEventHandler"] = new CustomEditValueEventHandler(OnCustomEditorEditValueEvent);
                    m_events["TreeValueEventHandler"] = new CustomClass.TreeValueEventHandler(OnGetTreeValueEvent);
                }
                return m_events;
            }
        }
        private void BeforePropertyChangedEvent(CustomProperty sender, PropertyChangeEventArgs e)
        {
            object newValue = e.newvalue;
            // sender.ID is the parameter key Attch gave the row. A key no longer in BaseClass
            // makes the indexer return null, and this line throws.
            object objold = BaseClass[sender.ID].ParamValue;
            // Type 0 replaces the whole parameter value. Any other Type is a vector component
            // index plus one; for example, Type 3 on a KVector3 writes Z (index 2).
            if (sender.Type == 0)
            {
                (BaseClass[sender.ID].ParamValue) = e.newvalue;
            }
            else
            {
                int newType = sender.Type - 1;
                object objValue = (BaseClass[sender.ID].ParamValue);
                if (objValue is KVectorBase)
                {
                    // The component is written into the vector itself, so the old value is kept
                    // as a copy.
                    objold = ((ICloneable)objValue).Clone();
                    KVectorBase vBase = objValue as KVectorBase;
                    // The new value has to be a boxed float; any other boxed type makes this
                    // unboxing cast throw.
                    vBase[newType] = (float)e.newvalue;
                }
            }
            
            // Keeps the grid row in step with what was written into the material.
            sender.Value = e.newvalue;

            // For a vector this is the same object that was just changed, so listeners see the
            // vector with its new component.
            object objCur = (BaseClass[sender.ID].ParamValue);

            // The event carries the whole old value and the current value; for vectors the old
            // value is the copy taken before the write.
            if (this.MyValueChangeEvent != null)
            {
                MtlValueChangeEventArgs myArgs = new MtlValueChangeEventArgs(BaseClass, sender.ID, objCur, objold);
                this.MyValueChangeEvent(this, myArgs);
            }
        }

        private void AfterPropertyChangedEvent(CustomProperty sender, PropertyAfterChangeEventArgs e)
        {

            CustomProperty property1 = sender;
            enumValueType valueType1 = property1.ValueType;
        }
        /// <summary>
        /// 事件处理方法：自定义编辑属性操作事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        private object OnCustomEditorEditValueEvent(CustomProperty sender, CustomEditorEventArgs e)
        {
            CustomProperty objbj = sender;
            object objName = null;
            //打开资源包管理器，选择纹理资源
            if (objbj.Value is string)
            {
                // Only the official texture folder of the resource tree is offered for selection.
                KResourcePack resourcePack = ResourceHelper.Instance.GetResourcePackbyShellPath("Root\\官方资源\\纹理");

                TextureBrowser tmpDialog = new TextureBrowser();
                tmpDialog.Init(resourcePack, EditorLayer.WorkingDir);
                tmpDialog.ShowDialog();

                if (DialogResult.OK == tmpDialog.DialogResult)
                {
                    objName = tmpDialog.SelectResourceInfo.Path;
                }
            }

            if (objbj.Value is Color)
            {
                ColorPickerDialog myDialog = new ColorPickerDialog((Color)(objbj.Value));
                myDialog.updateValue();
                myDialog.ShowDialog();
                return myDialog.colorNew;
            }
            return objName;
        }
        /// <summary>
        /// 事件处理方法：获取节点数据源事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        private object OnGetTreeValueEvent(CustomClass sender, TreeValueEventArgs e)
        {
            // Material rows need no tree data source, so the handler returns null.
            return null;
        }

        #endregion

        /// <summary>
        /// 根据字符串解析成对应的MATERIALCLASS
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        public static MaterailClass Parse(string content)
        {
            // Entries are separated by ';' and fields by ','. Each entry is key, display name,
            // value and type name, so no field can contain a comma. CR and LF around an entry are
            // trimmed, and empty entries are skipped.
            MaterailClass materialList = new MaterailClass();
            string[] materialInfos = content.Split(new char[] { ';' });
            string displayValue = string.Empty;
            foreach (string materialInfo in materialInfos)
            {
                string key = materialInfo.Trim(new char[] { '\r', '\n' });
                if (key != "")
                {
                    string[] allInfos = key.Split(new char[] { ',' });
                    //每条数据对应一个单元格
                    string strMapKey = allInfos[0];
                    int nCID = 0;
                    string strName = allInfos[1];
                    string strValue = allInfos[2];
                    string strType = allInfos[3];
                    displayValue += strValue + ",";
                    // The type needs a name that Type.GetType can resolve, such as
                    // "System.Single". For example, "Gloss,Glossiness,0.5,System.Single" gives a
                    // Gloss row named Glossiness with the value 0.5. An unknown name gives null
                    // and makes ChangeType throw, and no catch here stops that exception.
                    Type t = Type.GetType(strType);
                    Object obj = System.Convert.ChangeType(strValue, t);
                    // Every row is a whole-value row (nType 0), editable and visible, with no
                    // category.
                    CustomProperty customProperty = new CustomProperty(materialList, strMapKey, nCID, strName, obj, false, true, enumValueType.SetValue);
                    materialList.Add(customProperty);
                }
            }
            // DisplayValue joins all values with commas and drops the trailing one; for example,
            // two entries valued 0.5 and 1 give "0.5,1".
            if (displayValue.Length > 0)
                materialList.DisplayValue = displayValue.Substring(0, displayValue.Length - 1);
            return materialList;
        }
    }
}
