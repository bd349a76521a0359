/*
 * Presents the parameters of a KMaterial as a list of CustomProperty entries for a property
 * editor, and writes edits back into the material. Attch clears the list and rebuilds it from the
 * material's Params. A vector is split into one entry per component, and every other value becomes
 * a single entry. When a value changes, BeforePropertyChangedEvent updates the material and raises
 * MyValueChangeEvent. String and color values get modal pickers, and those pickers update the
 * property while they are still open. Attch must run before any edit, because the change handler
 * reads values through BaseClass. Parse builds a separate instance from delimited text.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using MovieEditor.Communicate;
using MovieEditor.DataLayer;
using MovieEditor.Property;

namespace MovieEditor
{
    /// <summary>
    /// The entries are stored through the inherited Add, Count and indexer. Each entry's Type is 0
    /// when it stands for the whole parameter value, or n when it stands for vector component n-1.
    /// </summary>
    public class MaterailClass : CustomClass
    {
        /// <summary>
        /// Set by AddCustomProperty when a property's value is itself a MaterailClass, which links
        /// a nested instance back to its owner.
        /// </summary>
        private MaterailClass m_parent;
        /// <summary>
        /// Created on first read of AllEvents and cached, so the same handler table is returned
        /// each time.
        /// </summary>
        private Hashtable m_events;

        /// <summary>
        /// Stays null until Attch runs, and is replaced on each later Attch call.
        /// </summary>
        private KMaterial m_Base = null;
        public KMaterial BaseClass { get { return m_Base; } }


        /// <summary>
        /// Raised after each edit has been written into BaseClass. It carries the parameter's value
        /// before and after the change.
        /// </summary>
        public event MtlValueChangeEvent MyValueChangeEvent;
        /// <summary>
        /// Registers the four handlers from AllEvents, so property changes and custom edits on this
        /// instance reach the private methods below.
        /// </summary>
        public MaterailClass()
        {
            SetEvents(AllEvents);
        }
        public MaterailClass Parent
        {
            get { return m_parent; }
            set { m_parent = value; }
        }

        /// <summary>
        /// Adds two slider-edited entries, X with Type 1 and Y with Type 2. Both are grouped under
        /// strKey as their category. The change handler subtracts one from Type, so Y (Type 2)
        /// writes vec[1].
        /// </summary>
        private void AddSliderVector2(string strKey, KVector2 fValue2, 
            float fMin, float fMax, float fStep)
        {
            string[] strZiPropertyName = new string[] { "X", "Y" };
            float[] fZiPropertyValue = new float[] { fValue2.X, fValue2.Y };
            for (int i = 0; i < 2; i++)
            {
                EditorInfoSlider SubSlider = new EditorInfoSlider();
                SubSlider.fMinimum = fMin;
                SubSlider.fMaximum = fMax;
                SubSlider.fStep = fStep;
                SubSlider.bFloatSupport = true;
                CustomProperty p = 
                    AddCustomProperty(strKey, i + 1, strZiPropertyName[i], fZiPropertyValue[i], false, true, enumValueType.vtSliderFloat, strKey);
                // Setting DefaultValue here keeps GetProperties from later replacing it with
                // whatever the current value is by then.
                p.DefaultValue = fZiPropertyValue[i];
                p.EditorExternInfo = (IKEditorExternInfo)SubSlider;
            }

        }


        /// <summary>
        /// Clears any existing entries first, so calling Attch again rebuilds the list instead of
        /// adding to it. Each parameter is handled by the runtime type of its ParamValue. Entries
        /// appear in the order the Params enumeration gives. When bTexture is false, string
        /// parameters get no entry and can't be edited through this object.
        /// </summary>
        public void Attch(KMaterial baseClass, bool bTexture = true)
        {
            this.Clear();
            m_Base = baseClass;
            bool bReadonly = false;
            bool bVisible = true;

            foreach (var param in m_Base.Params)
            {
                MTL_PARAM value = param.Value;
                if (value.ParamValue is DataLayer.KVector2)
                {
                    KVector2 mtlValueVec2 = value.ParamValue as DataLayer.KVector2;

                    // 特别处理眼神光偏移
                    switch (param.Key)
                    {
                        case "眼神光偏移位置":
                        {
                            AddSliderVector2(param.Key, mtlValueVec2, -1.0f, 1.0f, 0.05f);
                            break;
                        }
                        case "静态眼神光位置":
                        {
                            AddSliderVector2(param.Key, mtlValueVec2, -3.0f, 3.0f, 0.05f);
                            break;
                        }
                        default:
                        {
                            // Component entries use the parameter key as their ID, so all of them
                            // resolve to the same BaseClass parameter when edited.
                            CustomProperty p1_0 = AddCustomProperty(param.Key, 1, "X", mtlValueVec2.X, bReadonly, bVisible, enumValueType.vtFloatValue, param.Key);
                            p1_0.DefaultValue = mtlValueVec2.X;
                            CustomProperty p1_1 = AddCustomProperty(param.Key, 2, "Y", mtlValueVec2.Y, bReadonly, bVisible, enumValueType.vtFloatValue, param.Key);
                            p1_1.DefaultValue = mtlValueVec2.Y;

                            break;
                        }
                    }


                }
                else if (value.ParamValue is DataLayer.KVector3)
                {
                    // Three components become Type 1 to 3. For example, the Z entry is Type 3 and
                    // writes vec[2].
                    KVector3 mtlValueVec3 = value.ParamValue as DataLayer.KVector3;
                    CustomProperty p1_0 = AddCustomProperty(param.Key, 1, "X", mtlValueVec3.X, bReadonly, bVisible, enumValueType.vtFloatValue, param.Key);
                    p1_0.DefaultValue = mtlValueVec3.X;
                    CustomProperty p1_1 = AddCustomProperty(param.Key, 2, "Y", mtlValueVec3.Y, bReadonly, bVisible, enumValueType.vtFloatValue, param.Key);
                    p1_1.DefaultValue = mtlValueVec3.Y;
                    CustomProperty p1_2 = AddCustomProperty(param.Key, 3, "Z", mtlValueVec3.Z, bReadonly, bVisible, enumValueType.vtFloatValue, param.Key);
                    p1_2.DefaultValue = mtlValueVec3.Z;


                }
                else if (value.ParamValue is DataLayer.KVector4)
                {
                    KVector4 mtlValueVec4 = value.ParamValue as DataLayer.KVector4;
                    CustomProperty p1_0 = AddCustomProperty(param.Key, 1, "X", mtlValueVec4.X, bReadonly, bVisible, enumValueType.vtFloatValue, param.Key);
                    p1_0.DefaultValue = mtlValueVec4.X;
                    CustomProperty p1_1 = AddCustomProperty(param.Key, 2, "Y", mtlValueVec4.Y, bReadonly, bVisible, enumValueType.vtFloatValue, param.Key);
                    p1_1.DefaultValue = mtlValueVec4.Y;
                    CustomProperty p1_2 = AddCustomProperty(param.Key, 3, "Z", mtlValueVec4.Z, bReadonly, bVisible, enumValueType.vtFloatValue, param.Key);
                    p1_2.DefaultValue = mtlValueVec4.Z;
                    CustomProperty p1_3 = AddCustomProperty(param.Key, 4, "W", mtlValueVec4.W, bReadonly, bVisible, enumValueType.vtFloatValue, param.Key);
                    p1_3.DefaultValue = mtlValueVec4.W;
                }
                else if(value.ParamValue is System.Drawing.Color)
                {
                    // Type 0 means the change handler replaces the whole ParamValue instead of one
                    // component.
                    CustomProperty p1_0 = AddCustomProperty(param.Key, 0, param.Key, value.ParamValue, bReadonly, bVisible, enumValueType.vtColor, "基础属性");
                    p1_0.DefaultValue = value.ParamValue;
                }
                else if (value.ParamValue is string)
                {
                    if (bTexture == true)
                    {
                        CustomProperty p1_0 = AddCustomProperty(param.Key, 0, param.Key, value.ParamValue, bReadonly, bVisible, enumValueType.vtString, "基础属性");
                        p1_0.DefaultValue = value.ParamValue;
                    }
                }
                else
                {
                    // Any other value type is passed through unchanged but shown with the float
                    // value type, under the same shared category as colors and strings.
                    CustomProperty p1_0 = AddCustomProperty(param.Key, 0, param.Key, value.ParamValue, bReadonly, bVisible, enumValueType.vtFloatValue, "基础属性");
                    p1_0.DefaultValue = value.ParamValue;
                }
            }

        }

        // 增加节点属性...
        public CustomProperty AddCustomProperty(string ID, int nType, string sName, object value, bool bReadOnly, bool bVisible, enumValueType vtType, string strCategory)
        {
            if (value is MaterailClass)
            {
                MaterailClass testEx = (MaterailClass)value;
                testEx.Parent = this;
                testEx.ID = ID;
            }
            CustomProperty p = new CustomProperty(this, ID, nType, sName, value, bReadOnly, bVisible, vtType, strCategory);
            this.Add(p);
            return p;
        }
        /// <summary>
        /// Counts the descriptors GetProperties will emit and is used to size its array. Hidden
        /// entries count zero. A visible nested class flagged IsCanHideNode is flattened when this
        /// list or the child has exactly one entry, and then adds the child's own recursive count.
        /// Example: two plain entries plus a hideable child holding one visible entry gives 2 + 1 =
        /// 3.
        /// </summary>
        public int GetRealPropertySize()
        {
            int nCount = 0;
            CustomProperty c = null;
            for (int i = 0; i < this.Count; i++)
            {
                c = this[i];
                if (c.Visible)
                {
                    if (c.Value is CustomClassEx)
                    {
                        CustomClassEx pClass = (CustomClassEx)c.Value;

                        // 子结点text能合并到本节结点
                        if (c.IsCanHideNode && (this.Count == 1 || pClass.Count == 1))
                        {
                            nCount += pClass.GetRealPropertySize();
                            continue;
                        }
                    }
                    nCount++;
                }
            }
            return nCount;
        }

        /// <summary>
        /// ArrayList.ToArray with a type throws InvalidCastException if any element isn't an
        /// Attribute.
        /// </summary>
        private Attribute[] ToAttribute(ArrayList attrs) // 辅助函数
        {
            return (Attribute[])attrs.ToArray(typeof(Attribute));
        }
        /// <summary>
        /// Builds one descriptor per visible entry. A flattenable nested class contributes its
        /// visible children directly, and children that are themselves nested classes get the
        /// CustomEditor editor added. A nested class that isn't flattened is shown as one entry
        /// with TextEditor. Visible or not, each entry whose DefaultValue is null takes its current
        /// value as its default.
        /// </summary>
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            CustomProperty c = null;
            CustomProperty c1 = null;
            // nRealIndex advances once per descriptor written, so the array is filled in order
            // from the start.
            PropertyDescriptor[] list = new PropertyDescriptor[GetRealPropertySize()];
            int nRealIndex = 0;
            try
            {
                // If an exception is caught, the message names the ID of the entry being read. The
                // partly filled array is still returned.
                for (int i = 0; i < this.Count; i++)
                {
                    c = this[i];
                    if (c.Visible)
                    {
                        // 类本身也可以是属性，指向另一个类的数据
                        if (c.Value is CustomClassEx)
                        {
                            CustomClassEx pClass = (CustomClassEx)c.Value;
                            // 子结点text能合并到本节结点
                            if (c.IsCanHideNode && (this.Count == 1 || pClass.Count == 1))
                            {
                                for (int j = 0; j < pClass.Count; j++)
                                {
                                    c1 = pClass[j];
                                    if (c1.Visible)
                                    {
                                        if (c1.Value is CustomClassEx)
                                        {
                                            ArrayList attrs2 = new ArrayList();
                                            attrs2.AddRange(attributes);
                                            attrs2.Add(new EditorAttribute(typeof(CustomEditor), typeof(UITypeEditor)));
                                            Attribute[] attr2 = ToAttribute(attrs2);
                                            if (c1.DefaultValue == null) c1.DefaultValue = c1.Value;
                                            list[nRealIndex] = new CustomPropertyDescriptor(ref c1, attr2);
                                        }
                                        else
                                        {
                                            if (c1.DefaultValue == null) c1.DefaultValue = c1.Value; 
                                            list[nRealIndex] = new CustomPropertyDescriptor(ref c1, attributes);
                                        }
                                        nRealIndex++;
                                    }
                                }
                            }
                            else
                            {
                                ArrayList attrs1 = new ArrayList();
                                attrs1.AddRange(attributes);
                                attrs1.Add(new EditorAttribute(typeof(TextEditor), typeof(UITypeEditor)));
                                Attribute[] attr1 = ToAttribute(attrs1);
                                if (c.DefaultValue == null) c.DefaultValue = c.Value;
                                list[nRealIndex] = new CustomPropertyDescriptor(ref c, attr1);
                                nRealIndex++;
                            }
                        }
                        else
                        {
                            if (c.DefaultValue == null) c.DefaultValue = c.Value;
                            list[nRealIndex] = new CustomPropertyDescriptor(ref c, attributes);
                            nRealIndex++;
                        }
                    }
                    else
                    {
                        if (c.DefaultValue == null) c.DefaultValue = c.Value;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("在读取 {0} 字段时出现错误，请修改元信息描述数据表。\r\n错误讯息为:{1}", c.ID, ex.ToString()));
            }
            return new PropertyDescriptorCollection(list);
        }

        /// <summary>
        /// Keys are handler names, and values are delegates bound to this instance.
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
                    m_events["TreeValueEventHandler"] = new TreeValueEventHandler(OnGetTreeValueEvent);
                }
                return m_events;
            }
        }

        // 当属性值被改变前调用，在外部事件里面的CustomClass存储的数据应该被更新
        // 四个参数依此为： 事件触发者，事件本身相关数据, , 指示事件是否被处理。
        private void BeforePropertyChangedEvent(CustomProperty sender, PropertyChangeEventArgs e)
        {
            // 更新对象数据

            // Before Change
            object oldValue = this.BaseClass[sender.ID].ParamValue;
            // For example, editing the Z entry of a four-component parameter has Type 3, so nIndex
            // is 2 and vec[2] receives the new value.
            if (sender.Type == 0)
            {
                this.BaseClass[sender.ID].ParamValue = e.newvalue; 
            }
            else
            {
                int nIndex = sender.Type - 1;
                object objectVal = this.BaseClass[sender.ID].ParamValue;
                if(objectVal is MovieEditor.DataLayer.KVectorBase)
                {
                    // The component is written into the vector itself, so the old value is kept
                    // as a copy.
                    oldValue = ((ICloneable)objectVal).Clone();
                    MovieEditor.DataLayer.KVectorBase vec = objectVal as MovieEditor.DataLayer.KVectorBase;
                    // The cast unboxes e.newvalue, so it must hold a boxed float or an
                    // InvalidCastException is thrown.
                    vec[nIndex] = (float)e.newvalue;
                }
            }
            // 更新class本身
            sender.Value = e.newvalue;

            
            // After Change
            object value = this.BaseClass[sender.ID].ParamValue;

            // For vector parameters, the new value sent is the whole vector object, while the old
            // value is the copy taken above. The event is raised only when something has
            // subscribed.
            if (MyValueChangeEvent != null)
            {
                var eventArg = new MtlValueChangeEventArgs(this.BaseClass, sender.ID, value, oldValue);
                MyValueChangeEvent(this, eventArg);
            }
            
        }


        // 当属性值被改变后调用，通知属性编辑器更新显示结果
        private void AfterPropertyChangedEvent(CustomProperty sender, PropertyAfterChangeEventArgs e)
        {
            // 目前不需要
            // 自动推断下拉编辑框还是特性数据框等，若在下拉编辑框改变时重建属性编辑器则形成死循环
        }

        /// <summary>
        /// Returns the value the editor should commit. For a string it opens the texture browser.
        /// For a color it opens the color picker and returns colorNew on OK and colorOld otherwise.
        /// If the browser closes with OK but neither branch applies, or the value is some other
        /// type, it returns null.
        /// </summary>
        private object OnCustomEditorEditValueEvent(CustomProperty sender, CustomEditorEventArgs e)
        {
            // 特效纹理文本通过资源管理器弹出
            CustomProperty p = (CustomProperty)sender;
            object BackResult = null;
            if (p.Value is string)
            {
                string FileName = p.Value as string;
                // 获取纹理资源
                ResourcePack.KResourcePack kPack = ResourcePack.ResourceHelper.Instance.GetTextureResourcePack();
                // The browser is disposed when the using block ends. The handlers below are
                // attached only to this browser instance.
                using (ResourceExplorer.TextureBrowser resoureNodeBrowser = new ResourceExplorer.TextureBrowser())
                {
                    // Tag carries the edited property, so each handler, which gets only the
                    // browser as its sender, can find the property to update.
                    resoureNodeBrowser.Tag = sender;
                    resoureNodeBrowser.Init(kPack, EditorLayer.WorkingDir, EngineLayer.atlBaselib);
                    resoureNodeBrowser.AfterSelectChangeEvent += Browser_AfterSelectChangeEvent;
                    resoureNodeBrowser.AfterRestoreEvent += Browser_AfterRestoreEvent;
                    resoureNodeBrowser.GetRMBSelectedFileEvent += Browser_GetRMBSelectedFileEvent;
                    resoureNodeBrowser.LocateFileInRMBEvent += Browser_LocateFileInRMBEvent;
                    
                    resoureNodeBrowser.EnableCommunicateWithRMB = true;
                    resoureNodeBrowser.EnableDefaultValue = true;

                    resoureNodeBrowser.ShowDialog();
                    if (resoureNodeBrowser.DialogResult == DialogResult.OK)
                    {
                        if ((resoureNodeBrowser.SelectResourceInfo != null) && (resoureNodeBrowser.DragValidTexFile == false))
                        {
                            BackResult = resoureNodeBrowser.SelectResourceInfo.Path;
                        }
                        else if (resoureNodeBrowser.DragValidTexFile == true)
                        {
                            // When a texture file was dragged in, the result is the property's
                            // current value, which the live handlers may already have changed.
                            BackResult = sender.Value;
                        }
                    }
                    else
                    {
                        // Selection events may have changed the value while the dialog was open,
                        // so cancelling writes back the file name captured before opening.
                        p.SetValue(FileName);
                    }
                }
            }
            // The color picker follows the same pattern: Tag holds the property, and
            // OnAfterColorChange applies each color as it is picked.
            if (p.Value is System.Drawing.Color)
            {
                // 处理颜色编辑
                using (EditorControl.ColorPickerDialog ipcdlg = new EditorControl.ColorPickerDialog((System.Drawing.Color)p.Value))
                {
                    ipcdlg.Tag = sender;
                    ipcdlg.updateValue();
                    ipcdlg.AfterColorChangeEvent += new EditorControl.ColorChangeEvent(OnAfterColorChange);
                    if (ipcdlg.ShowDialog() == DialogResult.OK)
                    {
                        return ipcdlg.colorNew;
                    }
                    else
                    {
                        return ipcdlg.colorOld;
                    }
                }
            }
            return BackResult;
        }

        /// <summary>
        /// 贴图选择窗口 还原 按键被点击
        /// </summary>
        private void Browser_AfterRestoreEvent(object sender, EventArgs e)
        {
            // Resets to DefaultValue, which for Attch-built entries is the parameter's value at
            // attach time.
            CustomProperty customproperty = ((ResourceExplorer.TextureBrowser)sender).Tag as CustomProperty;
            customproperty.SetValue(customproperty.DefaultValue);
        }

        private void Browser_LocateFileInRMBEvent(object sender, EventArgs e)
        {
            // The value is null if the property doesn't hold a string.
            CustomProperty customproperty = ((ResourceExplorer.TextureBrowser)sender).Tag as CustomProperty;
            string file = customproperty.Value as string;

            CommunicateWithRMB.LocateFileInRMB(file);
        }

        private void Browser_GetRMBSelectedFileEvent(object sender, EventArgs e)
        {
            CustomProperty customproperty = ((ResourceExplorer.TextureBrowser)sender).Tag as CustomProperty;
            // A null or empty path leaves the property unchanged.
            string strSelectFile = CommunicateWithRMB.ReadRMBSelectedFilePathFormMemory();
            if (string.IsNullOrEmpty(strSelectFile) == false)
            {
                customproperty.SetValue(strSelectFile);
            }
        }

        private void Browser_AfterSelectChangeEvent(object sender, MovieEditor.ResourceExplorer.ResourceSelectChangeEventArgs e)
        {
            ResourceExplorer.TextureBrowser resourceBrowser = (ResourceExplorer.TextureBrowser)sender;
            CustomProperty customproperty = resourceBrowser.Tag as CustomProperty;
            // Applies each selection to the property at once, while the browser is still open.
            customproperty.SetValue(resourceBrowser.SelectResourceInfo.Path);
        }

        private void OnAfterColorChange(object sender, EditorControl.ColorChangeEventArgs e)
        {
            EditorControl.ColorPickerDialog ipcdlg = sender as EditorControl.ColorPickerDialog;
            CustomProperty customproperty = ipcdlg.Tag as CustomProperty;
            // Updates the property live each time the picker reports a color change.
            customproperty.SetValue(ipcdlg.colorNew);
        }

        // 处理获得属性树中的反应 
        private object OnGetTreeValueEvent(CustomClass sender, TreeValueEventArgs e)
        {
            // Supplies no tree value.
            return null;
        }

        /// <summary>
        /// Parses entries of the form "Id,name,value,typeName" separated by ';'. Each value is
        /// converted to the type named in its fourth field and stored as a Type 0 entry with the
        /// float value type. Fields after the fourth are ignored. For example,
        /// "p1,A,0.5,System.Single;p2,B,3,System.Int32;" gives two entries and a DisplayValue of
        /// "0.5,3".
        /// </summary>
        public static MaterailClass Parse(string content)
        {
            MaterailClass MtlData = new MaterailClass();
            bool bReadonly = false;
            bool bVisible = true;
            string[] MtlParamArray = content.Split(';');

            string strMtlParam = string.Empty;
            foreach (var strMtlParamLine in MtlParamArray)
            {
                // Leading and trailing '\r' and '\n' characters are removed, so line breaks between entries are
                // allowed. Empty entries, such as the one after a final ';', are skipped.
                string mtlParamLine = strMtlParamLine.Trim('\r', '\n');
                // Only '\r' and '\n' are trimmed, so an entry made only of spaces is not skipped.
                if (mtlParamLine != "")
                {
                    // Fewer than four fields throws IndexOutOfRangeException. An unresolvable type
                    // name leaves type null, and then Convert.ChangeType throws.
                    string[] param = mtlParamLine.Split(',');
                    string Id = param[0];
                    string name = param[1];
                    string disName = param[2];
                    string typeName = param[3];

                    // The raw value text is collected with a trailing comma, which is removed when
                    // DisplayValue is set. Content with no entries leaves DisplayValue empty.
                    strMtlParam += disName + ",";

                    Type type = System.Type.GetType(typeName);
                    // Convert.ChangeType parses with the current culture, so the decimal separator
                    // in the text must match it.
                    object objValue = System.Convert.ChangeType(disName, type);
                    CustomProperty p1 = new CustomProperty(MtlData, Id, 0, name, objValue, bReadonly, bVisible, enumValueType.vtFloatValue);
                    MtlData.Add(p1);
                }
            }

            // 把所有参数拼接起来，作为头上的显示字段
            MtlData.DisplayValue = strMtlParam.Length > 0 ? strMtlParam.Substring(0, strMtlParam.Length - 1) : strMtlParam;

            return MtlData;
        }

    }
}
