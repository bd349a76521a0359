/*
 * Presents one or more editor objects as CustomProperty entries for a property grid and writes
 * grid edits back to them. Attch loads each object's property template, intersecting the templates
 * for a multi-selection, and AddProperty turns each template row into properties, splitting
 * composite values into components whose ID is the component index. GetRealPropertySize and
 * GetProperties expose the visible entries as descriptors, flattening some nested sets. Handlers
 * registered from AllEvents at construction apply edits to every attached object through
 * PlotDataManager and open pickers for custom editing, taking context from the first object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Web;
using MovieEditor.Property;
using MovieEditor.DataLayer;
using MovieEditor.History;
using System.Drawing;

namespace MovieEditor
{
    /// <summary>
    /// 继承自CustomClass，主要对一组对象进行属性编辑
    /// </summary>
    public class CustomClassEx : CustomClass, ICustomTypeDescriptor
    {
        /// <summary>
        /// Set by AddCustomProperty of the owning instance when this set is stored as the value of
        /// one of its properties, so a nested set can reach the set that holds it.
        /// </summary>
        private CustomClassEx m_parent = null;
        /// <summary>
        /// Built lazily by AllEvents on first access and then reused, so SetupEvents and CloseEvent
        /// both pass the same delegate instances.
        /// </summary>
        private Hashtable m_events = null;

        /// <summary>
        /// Objects whose properties are being edited. Displayed values are read from element 0
        /// only, while BeforePropertyChangedEvent writes each edit to every element.
        /// </summary>
        private List<KBaseClass> m_lstBaseClass = new List<KBaseClass>();

        //自定义每个字段
        private List<DevComponents.DotNetBar.PropertySettings> m_lstProeptySetting
            = new List<DevComponents.DotNetBar.PropertySettings>();
        public CustomClassEx()
        {
            // Handlers are wired at construction, so a new instance reacts to grid edits without a
            // separate SetupEvents call.
            SetupEvents();
        }

        public CustomClassEx Parent
        {
            get
            {
                return m_parent;
            }
            set
            {
                m_parent = value;
            }
        }

        /// <summary>
        /// Returns the live list, not a copy; after the list overload of Attch it is the very list
        /// object the caller passed in.
        /// </summary>
        public List<KBaseClass> BaseClassList
        {
            get
            {
                return m_lstBaseClass;
            }
        }

        /// <summary>
        /// Receives one entry per double- or integer-typed template row handled by AddProperty,
        /// named after that row's readable property name. Entries are only ever appended in this
        /// code.
        /// </summary>
        public List<DevComponents.DotNetBar.PropertySettings> PropeytySettingList
        {
            get
            {
                return m_lstProeptySetting;
            }
        }

        /// <summary>
        /// 设置所有的属性编辑事件
        /// </summary>
        public void SetupEvents()
        {
            // Hands the full handler table from AllEvents to the base class's SetEvents;
            // CloseEvent passes the same table to detach them.
            SetEvents(AllEvents);
        }

        /// <summary>
        /// 清除所有的属性编辑事件
        /// </summary>
        public void CloseEvent()
        {
            CloseEvent(AllEvents);
        }

        /// <summary>
        /// Replaces the selection with a single object and rebuilds the properties from that
        /// object's template, found by its instance type and template ID. The base collection is
        /// cleared first so entries from an earlier selection do not linger. If no template exists
        /// the set stays empty, but the object is still recorded, so the handlers can still refer
        /// to it.
        /// </summary>
        public void Attch(KBaseClass baseClass)
        {
            this.Clear();
            m_lstBaseClass.Clear();
            m_lstBaseClass.Add(baseClass);
            DataTable tabTemp = PropertyTemplate.Instance.GetTemplate(baseClass.InstanceType, baseClass.PropertyTemplateID);

            if (tabTemp == null)
                return;
            foreach (DataRow tempRow in tabTemp.Rows)
            {
                // Rows are processed in table order, which becomes the order of the entries in the
                // grid.
                AddProperty(tempRow);
            }

        }

        /// <summary>
        /// Builds the properties shared by a multi-selection: each object's template is intersected
        /// with the rows kept so far, keeping only rows whose property type appears in both.
        /// Example: templates with types {Trans, Color, Script_Param} and {Trans, Script_Param,
        /// Name} leave only {Trans}, because DataTableRowEqual never matches Script_Param. An
        /// object with no template is skipped rather than emptying the result, and with a single
        /// object its template is copied whole, so even the excluded types remain.
        /// </summary>
        public void Attch(List<KBaseClass> lstBaseClass)
        {
            DataTable tabTemp = null;
            this.Clear();
            // The caller's list object is stored as it is, so later changes the caller makes to
            // that list are seen by this set.
            m_lstBaseClass = lstBaseClass;
            for (int i = 0; i < lstBaseClass.Count; ++i)
            {
                KBaseClass temp = lstBaseClass[i];
                DataTable tab = PropertyTemplate.Instance.GetTemplate(temp.InstanceType, temp.PropertyTemplateID);
                if (tab != null)
                {
                    // The first template found becomes the starting set and later ones only narrow
                    // it, so row order follows the first object that has a template.
                    if (tabTemp == null)
                        tabTemp = tab.Copy();
                    else
                        tabTemp = DataTableIntersection(tabTemp, tab).Copy();
                }

            }

            // Null here means no selected object had a template, which leaves the property set
            // empty.
            if (tabTemp == null)
                return;
            foreach (DataRow tempRow in tabTemp.Rows)
            {
                AddProperty(tempRow);
            }

        }

        /// <summary>
        /// Values shown for a multi-selection come from the first object only. With nothing
        /// attached it returns null, which the AddProperty branches turn into their own defaults.
        /// </summary>
        protected object GetSingleClassValue(EnumPropertyType eType)
        {
            if (m_lstBaseClass.Count == 0)
                return null;
            else
            {
                return m_lstBaseClass[0][eType];
            }
        }

        /// <summary>
        /// ID of the first attached object, or 0 when nothing is attached; used by the branches
        /// that read live action values through CommandHelper.
        /// </summary>
        protected uint GetSingleObjectID()
        {
            if (m_lstBaseClass.Count == 0)
                return 0;
            else
                return m_lstBaseClass[0].ID;
        }

        /// <summary>
        /// Converts one template row into grid properties. Cells are trimmed; readonly and visible
        /// are integers where any nonzero value means true, and the EnumPropertyType and
        /// enumValueType cells must parse as members of those enums. Any exception is caught at the
        /// end and shown in a message box, so a bad row is skipped while earlier rows, and
        /// sub-properties already added for this row, stay in place.
        /// </summary>
        protected void AddProperty(DataRow curRow)
        {
            try
            {
                // The row id becomes the property ID only for single-value types; split types use
                // the component index as ID instead.
                String strPropId = curRow["id"].ToString().Trim();
                String strPropType = curRow["EnumPropertyType"].ToString().Trim();
                // Enum.Parse accepts a member name or a numeric string; anything else throws and
                // the row ends in the catch below.
                int nPropType = (int)Enum.Parse(typeof(EnumPropertyType), strPropType);
                String strPropName = LanguageManager.Instance.GetEnumReadableName(LanguageManager.EnumNamesType.EnumPropertyType, strPropType, curRow["name"].ToString().Trim());
                // Example: readonly "0" gives false and "2" gives true; a blank or non-numeric
                // cell makes int.Parse throw, which also ends in the catch.
                Boolean bPropReadOly = int.Parse(curRow["readonly"].ToString().Trim()) == 0 ? false : true;
                Boolean bPropVisible = int.Parse(curRow["visible"].ToString().Trim()) == 0 ? false : true;
                enumValueType vType = (enumValueType)Enum.Parse(typeof(enumValueType), curRow["enumValueType"].ToString().Trim());
                String strPropCatagory = curRow["category"].ToString().Trim();
                String strCategory = LanguageManager.Instance.GetEnumReadableName(LanguageManager.EnumNamesType.EnumPropertyTypeCategory, strPropCatagory, null);

                // Read once here and reused by most branches below; the subtitle, screen-effect
                // and track-blur branches ignore it and read live values instead.
                object value = GetSingleClassValue((EnumPropertyType)nPropType) as object;

                //如果桉树设置可用
                float sliderMin = -1000.0f;        //最小值
                // The defaults apply only to bounds the row leaves empty, and a slider is created
                // only if at least one of the three cells is filled. Example: only SliderMaxValue
                // "10" gives minimum -1000, maximum 10 and step 1.
                float sliderMax = 3000.0f;         //最大值
                float sliderStep = 1.0f;         //步长
                bool haveSlider = false;
                EditorInfoSlider slider = null;
                // The slider columns are read only when the row has more than seven columns, so
                // shorter templates still load; a wider table lacking these column names would
                // make IsNull throw.
                if (curRow.ItemArray.Length > 7)
                {
                    //如果设置了最小值
                    if (!curRow.IsNull("SliderMinValue") && curRow["SliderMinValue"].ToString() != "")
                    {
                        sliderMin = float.Parse(curRow["SliderMinValue"].ToString().Trim());
                        haveSlider = true;
                    }
                    //如果设置了最大值
                    if (!curRow.IsNull("SliderMaxValue") && curRow["SliderMaxValue"].ToString() != "")
                    {
                        sliderMax = float.Parse(curRow["SliderMaxValue"].ToString().Trim());
                        haveSlider = true;
                    }
                    //如果设置了步长
                    if (!curRow.IsNull("SliderStepValue") && curRow["SliderStepValue"].ToString() != "")
                    {
                        sliderStep = float.Parse(curRow["SliderStepValue"].ToString().Trim());
                        haveSlider = true;
                    }
                    if (haveSlider)
                    {
                        slider = new EditorInfoSlider();
                        slider.fMaximum = sliderMax;
                        slider.fMinimum = sliderMin;
                        slider.fStep = sliderStep;
                        slider.bFloatSupport = true;
                    }
                }

                string szComboBoxKeyValues = string.Empty;
                // Read only when the row has more than ten columns. The cell holds a flat comma
                // list of alternating keys and values, optionally wrapped in double quotes, and is
                // rewritten as one key,value pair per line. Example: "1,Low,2,High" becomes
                // "1,Low\r\n2,High\r\n", which is passed to SetValues at the end. The list needs
                // an even number of items, since each step also reads split[i + 1].
                if (curRow.ItemArray.Length > 10 && !curRow.IsNull("ComboBoxKeyValues") && curRow["ComboBoxKeyValues"].ToString() != "")
                {
                    szComboBoxKeyValues = curRow["ComboBoxKeyValues"].ToString().Trim();

                    char[] charsToTrim = { '"' };
                    szComboBoxKeyValues = szComboBoxKeyValues.TrimStart(charsToTrim);
                    szComboBoxKeyValues = szComboBoxKeyValues.TrimEnd(charsToTrim);

                    string[] split = szComboBoxKeyValues.Split(',');
                    szComboBoxKeyValues = "";
                    for (int i = 0; i < split.Length; i += 2)
                    {
                        szComboBoxKeyValues += split[i] + "," + split[i + 1] + "\r\n";
                    }
                }


                //为属性编辑器中不同类型的属性设置不同的显示方式;
                switch (vType)
                {
                    // Double and integer rows also get a PropertySettings entry with a matching
                    // numeric editor, keyed by the readable name; other value types add nothing to
                    // that list.
                    case enumValueType.enumDouble:
                        DevComponents.DotNetBar.PropertySettings tempDouble = new DevComponents.DotNetBar.PropertySettings(strPropName);
                        tempDouble.ValueEditor = new DevComponents.DotNetBar.PropertyDoubleEditor() as DevComponents.DotNetBar.PropertyValueEditor;
                        m_lstProeptySetting.Add(tempDouble);
                        break;
                    case enumValueType.enumInt:
                        DevComponents.DotNetBar.PropertySettings tempInt = new DevComponents.DotNetBar.PropertySettings(strPropName);
                        tempInt.ValueEditor = new DevComponents.DotNetBar.PropertyIntegerEditor() as DevComponents.DotNetBar.PropertyValueEditor;
                        m_lstProeptySetting.Add(tempInt);
                        break;
                }

                // Stays null for branches that add nothing or do not keep the result, which makes
                // the trailing block skip slider and combo setup.
                CustomProperty newProperty = null;

                EnumPropertyType propType = (EnumPropertyType)nPropType;
                switch (propType)
                {
                    // One template row becomes nine sub-properties with IDs "0" to "8": indexes 0
                    // to 2 go under the Position category, 3 to 5 under Scale and 6 to 8 under
                    // Rotation, each named X, Y or Z. BeforePropertyChangedEvent parses that ID to
                    // update the matching component. With no value every component shows 0.
                    case EnumPropertyType.EPT_Object_Trans:     //3D位置属性
                    case EnumPropertyType.EPT_Action_Track_Offset:
                    case EnumPropertyType.EPT_Object_InitTrans:
                    case EnumPropertyType.EPT_Action_CameraTrack_Offset:
                        object temp = null;
                        string[] propertyNames = new string[] { "X", "Y", "Z", "X", "Y", "Z", "X", "Y", "Z" };
                        string cateogry = string.Empty;
                        for (int i = 0; i < 3; i++)
                        {
                            temp = value == null ? 0.0f : Helper.GetTRSValue((KTRSValue)value, i);
                            cateogry = LanguageManager.Instance.GetEnumReadableName(LanguageManager.EnumNamesType.EnumPropertyTypeCategory, "Position", null);
                            // For the two offset types the row's raw category cell is prefixed, so
                            // a cell "Track" yields "Track_" followed by the readable Position
                            // name, keeping their groups apart from plain position groups.
                            if (propType == EnumPropertyType.EPT_Action_Track_Offset || propType == EnumPropertyType.EPT_Action_CameraTrack_Offset)
                            {
                                cateogry = strPropCatagory + "_" + cateogry;
                            }
                            newProperty = AddCustomProperty(i.ToString(), nPropType, propertyNames[i], temp, bPropReadOly, bPropVisible, vType, cateogry);
                        }

                        for (int i = 3; i < 6; i++)
                        {
                            temp = value == null ? 0.0f : Helper.GetTRSValue((KTRSValue)value, i);
                            cateogry = LanguageManager.Instance.GetEnumReadableName(LanguageManager.EnumNamesType.EnumPropertyTypeCategory, "Scale", null);
                            if (propType == EnumPropertyType.EPT_Action_Track_Offset || propType == EnumPropertyType.EPT_Action_CameraTrack_Offset)
                            {
                                cateogry = strPropCatagory + "_" + cateogry;
                            }
                            newProperty = AddCustomProperty(i.ToString(), nPropType, propertyNames[i], temp, bPropReadOly, bPropVisible, vType, cateogry);
                        }


                        // Rotation components get their own slider from -180 to 180 in 0.1 steps
                        // and are typed enumFloat regardless of the row's value type.
                        for (int i = 6; i < 9; i++)
                        {
                            slider = new EditorInfoSlider();
                            slider.fMaximum = 180;
                            slider.fMinimum = -180;
                            slider.fStep = 0.1f;
                            slider.bFloatSupport = true;
                            temp = value == null ? 0.0f : Helper.GetTRSValue((KTRSValue)value, i);
                            // Stored rotation is converted to degrees for display; the change
                            // handler applies Helper.ToRadian to indexes 6 to 8 before writing, so
                            // the two conversions must stay paired.
                            temp = Helper.ToDegree((float)temp);
                            cateogry = LanguageManager.Instance.GetEnumReadableName(LanguageManager.EnumNamesType.EnumPropertyTypeCategory, "Rotation", null);
                            if (propType == EnumPropertyType.EPT_Action_Track_Offset || propType == EnumPropertyType.EPT_Action_CameraTrack_Offset)
                            {
                                cateogry = strPropCatagory + "_" + cateogry;
                            }
                            newProperty = AddCustomProperty(i.ToString(), nPropType, propertyNames[i], temp, bPropReadOly, bPropVisible, enumValueType.enumFloat, cateogry);
                            newProperty.EditorExternInfo = slider;
                        }
                        // Returns instead of breaking, so the trailing block does not overwrite
                        // the last rotation slider with the template slider or attach combo values
                        // to it.
                        return;
                    // Three float sub-properties with IDs "0" to "2" taken from a Positon3D, all
                    // under one fixed category name; a null value shows zeros.
                    case EnumPropertyType.EPT_Object_CameraTarget_Trans:
                    case EnumPropertyType.EPT_Object_CameraTarget_InitTrans:
                        {
                            string[] propertyNames2 = new string[3] { "X", "Y", "Z" };
                            string[] catogory2 = new string[3] { "视点位置", "视点位置", "视点位置" };
                            float[] tempFloat = new float[3];
                            if (value != null)
                            {
                                Positon3D p = (Positon3D)value;
                                tempFloat[0] = p.X;
                                tempFloat[1] = p.Y;
                                tempFloat[2] = p.Z;
                            }
                            for (int i = 0; i < 3; i++)
                            {
                                newProperty = AddCustomProperty(i.ToString(), nPropType, propertyNames2[i], tempFloat[i], bPropReadOly, bPropVisible, vType, LanguageManager.Instance.GetEnumReadableName(LanguageManager.EnumNamesType.EnumPropertyTypeCategory, catogory2[i], null));
                            }
                        }
                        break;
                    // Two sub-properties, Min and Max, from a KVector2. The readable property name
                    // is also looked up as a category name, so the pair forms a group of its own.
                    // The value is cast without a null check, so a missing value throws and ends
                    // in the catch.
                    case EnumPropertyType.EPT_FLEXEFFECT_Weight:
                    {
                        string[] propertyNames2 = new string[] { "Min", "Max" };
                        KVector2 temp2 = (KVector2)value;
                        for (int i = 0; i < 2; i++)
                        {
                            newProperty = AddCustomProperty(i.ToString(), nPropType, propertyNames2[i], temp2.ValueArray[i], bPropReadOly, bPropVisible,
                                vType, LanguageManager.Instance.GetEnumReadableName(LanguageManager.EnumNamesType.EnumPropertyTypeCategory, strPropName, null));
                        }
                       
                        break;
                    }
                    // Three components of a KVector3 named X, Y and Z with IDs "0" to "2", grouped
                    // like the weight pair under the readable property name.
                    case EnumPropertyType.EPT_Light_MaskPosPow:
                    case EnumPropertyType.EPT_FLEXEFFECT_BOX:
                    case EnumPropertyType.EPT_FLEXEFFECT_LocalPos:
                    case EnumPropertyType.EPT_FLEXEFFECT_EmitDir:
                    case EnumPropertyType.EPT_MATERIAL_VOLUME_NoiseTexCoordScale:
                    {
                        string[] propertyNames2 = new string[3] { "X", "Y", "Z" };
                        KVector3 temp2 = (KVector3)value;
                        for (int i = 0; i < 3; i++)
                        {
                            newProperty = AddCustomProperty(i.ToString(), nPropType, propertyNames2[i], temp2.ValueArray[i], bPropReadOly, bPropVisible,
                                vType, LanguageManager.Instance.GetEnumReadableName(LanguageManager.EnumNamesType.EnumPropertyTypeCategory, strPropName, null));
                        }
                        break;
                    }

                    // Four values from a KVector4, each sharing one slider from 0 to 1 in 0.01
                    // steps. The read-only argument comes from bCanChange rather than the
                    // template, so entries 0 and 3 are passed true and entries 1 and 2 false.
                    case EnumPropertyType.EPT_PointLight_CotrolPointDis:
                    {
                        string[] propertyNames2 = new string[4] { "光源位置", "控制点1位置", "控制点2位置", "边缘位置" };
                        bool[] bCanChange = new bool[4] { true, false, false, true };

                        slider = new EditorInfoSlider();
                        slider.fMaximum = 1.0f;
                        slider.fMinimum = 0.0f;
                        slider.fStep = 0.01f;
                        slider.bFloatSupport = true;

                        KVector4 temp2 = (KVector4)value;
                        // Both control-point branches group their four entries under the readable
                        // name of the property type itself, with the row's category cell passed to
                        // the lookup as well.
                        string strGroupName = LanguageManager.Instance.GetEnumReadableName(LanguageManager.EnumNamesType.EnumPropertyType, strPropType, curRow["category"].ToString().Trim());
                        for (int i = 0; i < 4; i++)
                        {
                            newProperty = AddCustomProperty(i.ToString(), nPropType, propertyNames2[i], temp2.ValueArray[i], bCanChange[i], bPropVisible, vType, strGroupName);
                            newProperty.EditorExternInfo = slider;
                        }
                        break;
                    }
                    // Same layout and slider as the distance branch, but the template's read-only
                    // flag applies to all four entries.
                    case EnumPropertyType.EPT_PointLight_CotrolPointAtten:
                    {
                        string[] propertyNames2 = new string[4] { "光源削弱", "控制点1削弱", "控制点2削弱", "边缘削弱" };
                        KVector4 temp2 = (KVector4)value;

                        slider = new EditorInfoSlider();
                        slider.fMaximum = 1.0f;
                        slider.fMinimum = 0.0f;
                        slider.fStep = 0.01f;
                        slider.bFloatSupport = true;

                        string strGroupName = LanguageManager.Instance.GetEnumReadableName(LanguageManager.EnumNamesType.EnumPropertyType, strPropType, curRow["category"].ToString().Trim());
                        for (int i = 0; i < 4; i++)
                        {
                            newProperty = AddCustomProperty(i.ToString(), nPropType, propertyNames2[i], temp2.ValueArray[i], bPropReadOly, bPropVisible, vType, strGroupName);
                            newProperty.EditorExternInfo = slider;
                        }

                        break;
                    }
                    // Four KVector4 components named MinWidth, MaxWidth, MinHeight and MaxHeight;
                    // edits return through the EPT_FLEXEFFECT_Quad case, which writes the
                    // component at the parsed index.
                    case EnumPropertyType.EPT_FLEXEFFECT_Quad:
                    {
                        string[] propertyNames2 = new string[4] { "MinWidth", "MaxWidth", "MinHeight", "MaxHeight" };
                        KVector4 temp2 = (KVector4)value;
                        for (int i = 0; i < 4; i++)
                        {
                            newProperty = AddCustomProperty(i.ToString(), nPropType, propertyNames2[i], temp2.ValueArray[i], bPropReadOly, bPropVisible,
                                vType, LanguageManager.Instance.GetEnumReadableName(LanguageManager.EnumNamesType.EnumPropertyTypeCategory, strPropName, null));
                        }
                        

                        break;
                    }
                    // Integer pair from a KIntVector2; the change handler casts edits to int for
                    // this type and for EPT_MovieActor_MaterialDetail, while the other split types
                    // cast to float.
                    case EnumPropertyType.EPT_FLEXEFFECT_LifeTime:
                    {
                        string[] propertyNames2 = new string[] { "Min", "Max" };
                        KIntVector2 temp2 = (KIntVector2)value;
                        for (int i = 0; i < 2; i++)
                        {
                            newProperty = AddCustomProperty(i.ToString(), nPropType, propertyNames2[i], temp2.ValueArray[i], bPropReadOly, bPropVisible,
                                vType, LanguageManager.Instance.GetEnumReadableName(LanguageManager.EnumNamesType.EnumPropertyTypeCategory, strPropName, null));
                        }
                        break;
                    }
                    // Unlike the other vector branches this pair uses the row's translated
                    // category, so it sits among the ordinary properties.
                    case EnumPropertyType.EPT_MovieActor_MaterialDetail:
                    {
                        string[] propertyNames2 = new string[] { "ColorChannel", "ColorIndex" };
                        KIntVector2 temp2 = (KIntVector2)value;
                        for (int i = 0; i < propertyNames2.Length; i++)
                        {
                            newProperty = AddCustomProperty(i.ToString(), nPropType, propertyNames2[i], temp2.ValueArray[i], bPropReadOly, bPropVisible,
                                vType, strCategory);
                        }
                        break;
                    }


                    // Enum-typed values are stored as ints; a null value falls back to a default
                    // member, here SIZE_128. The grid shows the enum member, and the change
                    // handler turns it back into an int with Convert.ToInt32.
                    case EnumPropertyType.EPT_Light_TextureSizeMode:
                        {
                            TEXTURESIZEMODE type = TEXTURESIZEMODE.SIZE_128;
                            type = (TEXTURESIZEMODE)(value == null ? (int)type : value);
                            newProperty = AddCustomProperty(strPropId, nPropType, strPropName, type, bPropReadOly, bPropVisible, (vType), (strCategory));
                        }
                        break;
                    case EnumPropertyType.EPT_Action_FollowType:
                        {
                            enumTrackFollowType type = enumTrackFollowType.X;
                            type = (enumTrackFollowType)(value == null ? (int)type : value);
                            newProperty = AddCustomProperty(strPropId, nPropType, strPropName, type, bPropReadOly, bPropVisible, (vType), (strCategory));
                        }
                        break;
                    case EnumPropertyType.EPT_Action_Track_Usage:
                        {
                            EnumTrackUsage type = EnumTrackUsage.ETU_Normal;
                            type = (EnumTrackUsage)(value == null ? (int)type : value);
                            newProperty = AddCustomProperty(strPropId, nPropType, strPropName, type, bPropReadOly, bPropVisible, (vType), (strCategory));
                        }
                        break;
                    // Stored as an element ID; the grid shows that element's MovieObject text, or
                    // "No Track" when the ID is 0 or unknown. Picking a new track goes through
                    // ObjSelectEditor in OnCustomEditorEditValueEvent, which returns the ID as an
                    // int.
                    case EnumPropertyType.EPT_Action_Track_DataTrackID:
                        {
                            string typeEx = "No Track";
                            uint id = (uint)(value == null ? 0 : (int)value);
                            KElement element = PlotDataManager.Instance.GetElement(id);
                            if (element != null)
                                typeEx = element.MovieObject.Text;
                            newProperty = AddCustomProperty(strPropId, nPropType, strPropName, typeEx, bPropReadOly, bPropVisible, (vType), (strCategory));
                        }
                        break;
                    case EnumPropertyType.EPT_Action_ActiveCameraElementID:
                        {
                            string typeEx = "No Active Camera";
                            uint id = (uint)(value == null ? 0 : (int)value);
                            KElement element = PlotDataManager.Instance.GetElement(id);
                            if (element != null)
                                typeEx = element.MovieObject.Text;
                            // The result is not kept in newProperty, so no template slider or
                            // combo values are attached to this entry.
                            AddCustomProperty(strPropId, nPropType, strPropName, typeEx, bPropReadOly, bPropVisible, (vType), (strCategory));
                        }
                        break;
                    // Shared by four element-reference types; the displayed name is found the same
                    // way, with "No object" when no element matches.
                    case EnumPropertyType.EPT_Action_Bind_SourceElementID:          //指定目标
                    case EnumPropertyType.EPT_Action_LookAt_Object:
                    case EnumPropertyType.EPT_Action_SFXChannel_SourceElementIDSource:
                    case EnumPropertyType.EPT_Action_SFXChannel_SourceElementIDDest:
                        {
                            string typeEx = "No object";
                            uint id = (uint)(value == null ? 0 : (int)value);
                            KElement element = PlotDataManager.Instance.GetElement(id);
                            if (element != null)
                                typeEx = element.MovieObject.Text;
                            newProperty = AddCustomProperty(strPropId, nPropType, strPropName, typeEx, bPropReadOly, bPropVisible, (vType), (strCategory));
                        }
                        break;
                    // Shown as the readable name of the EnumSubTitlesType member rather than as
                    // the member itself, defaulting to ESTT_NPCName when unset.
                    case EnumPropertyType.EPT_Action_SubTitles_Type:
                        {
                            EnumSubTitlesType type = EnumSubTitlesType.ESTT_NPCName;
                            type = (EnumSubTitlesType)(value == null ? (int)type : value);
                            String typeEx = null;
                            typeEx = LanguageManager.Instance.GetEnumReadableName(LanguageManager.EnumNamesType.EnumSubTitlesType, type.ToString(), "Error");
                            newProperty = AddCustomProperty(strPropId, nPropType, strPropName, typeEx, bPropReadOly, bPropVisible, (vType), (strCategory));
                        }
                        break;
                    case EnumPropertyType.EPT_Action_Bind_CameraType:
                        {

                            EnumBindCameraType type = EnumBindCameraType.ENUM_CAMERA_DEFAULT;
                            type = (EnumBindCameraType)(value == null ? (int)type : value);
                            newProperty = AddCustomProperty(strPropId, nPropType, strPropName, type, bPropReadOly, bPropVisible, (vType), (strCategory));
                        }
                        break;
                    // The stored int is shown as its animation name from EditorConfig; the custom
                    // editor later returns the chosen int, not the name.
                    case EnumPropertyType.EPT_Action_Animation_AniID:
                        {

                            int nValue = (value == null ? 0 : (int)value);
                            string aniName = EditorConfig.Instance.GetAnimationName(nValue);
                            newProperty = AddCustomProperty(strPropId, nPropType, strPropName, aniName, bPropReadOly, bPropVisible, (vType), (strCategory));
                        }
                        break;
                    case EnumPropertyType.EPT_Action_PlayerFaceAnimation_AniID:
                        {
                            int nValue = (value == null ? 0 : (int)value);
                            String strName = EditorConfig.Instance.GetPlayerFaceAnimationName(nValue);
                            newProperty = AddCustomProperty(strPropId, nPropType, strPropName, strName, bPropReadOly, bPropVisible, vType, strCategory);
                        }
                        break;
                    case EnumPropertyType.EPT_Action_FaceMotionType:
                        {
                            int nValue = (value == null ? 0 : (int)value);
                            String strName = EditorConfig.Instance.GetFaceAniType(nValue);
                            newProperty = AddCustomProperty(strPropId, nPropType, strPropName, strName, bPropReadOly, bPropVisible, vType, strCategory);
                        }
                        break;

                    case EnumPropertyType.EPT_Action_Animation_SplitType:
                        {
                            // A null value falls back to SPLIT_TOP here, and to ONCE and
                            // EGT_STATIC in the next two branches.
                            ANI_SPLIT_TYPE type = (ANI_SPLIT_TYPE)(value == null ? ANI_SPLIT_TYPE.SPLIT_TOP : value);
                            newProperty = AddCustomProperty(strPropId, nPropType, strPropName, type, bPropReadOly, bPropVisible, (vType), (strCategory));
                        }
                        break;

                    case EnumPropertyType.EPT_Action_Animation_PlayType:
                        {
                            ANIMATIONPLAYMODE type = (ANIMATIONPLAYMODE)(value == null ? ANIMATIONPLAYMODE.ONCE : value);
                            newProperty = AddCustomProperty(strPropId, nPropType, strPropName, type, bPropReadOly, bPropVisible, vType, (strCategory));
                        }
                        break;

                    case EnumPropertyType.EPT_Action_Ghost_Type:
                        {
                            EnumGhostType type = (EnumGhostType)(value == null ? (int)EnumGhostType.EGT_STATIC : value);
                            newProperty = AddCustomProperty(strPropId, nPropType, strPropName, type, bPropReadOly, bPropVisible, vType, (strCategory));
                        }
                        break;
                    // Each script parameter becomes its own string-typed entry whose ID and name
                    // are the parameter key and whose category is the script name; a null script
                    // adds nothing. The change handler writes edits back with script[sender.ID],
                    // so the key must remain the ID.
                    case EnumPropertyType.EPT_Action_Script_Param:
                        if (value != null)
                        {
                            KScript script = (KScript)value;
                            foreach (KeyValuePair<string, object> pair in script.Params)
                            {
                                // The result is not kept in newProperty, so these entries get no
                                // slider or combo values from the template row.
                                AddCustomProperty(pair.Key, nPropType, pair.Key, pair.Value, bPropReadOly, bPropVisible, (MovieEditor.Property.enumValueType)MovieEditor.Property.enumValueType.enumString, script.Name);
                            }
                        }
                        break;
                    case EnumPropertyType.EPT_Action_TransitionType:
                        {
                            EnumTransitionType type = (EnumTransitionType)(value == null ? (int)EnumTransitionType.淡入 : value);
                            newProperty = AddCustomProperty(strPropId, nPropType, strPropName, type, bPropReadOly, bPropVisible, (vType), (strCategory));
                        }
                        break;
                    // Stored as an ARGB int and shown as a Color, black when unset; the change
                    // handler converts back with ToArgb, so opaque red is stored as -65536.
                    case EnumPropertyType.EPT_Action_Transition_BlendColor:
                        {
                            Color colorEx = value == null ? Color.Black : Color.FromArgb((int)value);
                            newProperty = AddCustomProperty(strPropId, nPropType, strPropName, colorEx, bPropReadOly, bPropVisible, (vType), (strCategory));
                        }
                        break;

                    // Subtitle geometry is read live from the first action through CommandHelper
                    // rather than from the template value, so the grid reflects the current state;
                    // GetSingleObjectID gives 0 when nothing is attached.
                    case EnumPropertyType.EPT_Action_SubTitles_X:
                        {
                            float x = (float)CommandHelper.GetActionProperty(GetSingleObjectID(), EnumPropertyType.EPT_Action_SubTitles_X);
                            newProperty = AddCustomProperty(strPropId, nPropType, strPropName, x, bPropReadOly, bPropVisible, (vType), (strCategory));
                        }
                        break;
                    case EnumPropertyType.EPT_Action_SubTitles_Y:
                        {
                            float y = (float)CommandHelper.GetActionProperty(GetSingleObjectID(), EnumPropertyType.EPT_Action_SubTitles_Y);
                            newProperty = AddCustomProperty(strPropId, nPropType, strPropName, y, bPropReadOly, bPropVisible, (vType), (strCategory));
                        }
                        break;
                    case EnumPropertyType.EPT_Action_SubTitles_Width:
                        {
                            float width = (float)CommandHelper.GetActionProperty(GetSingleObjectID(), EnumPropertyType.EPT_Action_SubTitles_Width);
                            newProperty = AddCustomProperty(strPropId, nPropType, strPropName, width, bPropReadOly, bPropVisible, (vType), (strCategory));
                        }
                        break;
                    case EnumPropertyType.EPT_Action_SubTitles_Height:
                        {
                            float height = (float)CommandHelper.GetActionProperty(GetSingleObjectID(), EnumPropertyType.EPT_Action_SubTitles_Height);
                            newProperty = AddCustomProperty(strPropId, nPropType, strPropName, height, bPropReadOly, bPropVisible, (vType), (strCategory));
                        }
                        break;
                    case EnumPropertyType.EPT_Action_SubTitles_Alpha:
                        {
                            float alpha = (float)CommandHelper.GetActionProperty(GetSingleObjectID(), EnumPropertyType.EPT_Action_SubTitles_Alpha);
                            newProperty = AddCustomProperty(strPropId, nPropType, strPropName, alpha, bPropReadOly, bPropVisible, (vType), (strCategory));
                        }
                        break;
                    case EnumPropertyType.EPT_Action_SubTitles_Rotation:
                        {
                            float angle = (float)CommandHelper.GetActionProperty(GetSingleObjectID(), EnumPropertyType.EPT_Action_SubTitles_Rotation);
                            newProperty = AddCustomProperty(strPropId, nPropType, strPropName, angle, bPropReadOly, bPropVisible, (vType), (strCategory));
                        }
                        break;
                    // Track blur values come from the global post-render parameters, not from the
                    // object; the change handler writes edits back to those parameters.
                    case EnumPropertyType.EPT_Action_TrackBlur_SampleDistTimeLine:
                        {
                            float val = CommandHelper.GetPostRenderParam(EnumPostRenderParamType.TrackBlur_SampleDist).fValue;
                            newProperty = AddCustomProperty(strPropId, nPropType, strPropName, val, bPropReadOly, bPropVisible, (vType), (strCategory));
                        }
                        break;
                    case EnumPropertyType.EPT_Action_TrackBlur_SampleStrengthTimeLine:
                        {
                            float val = CommandHelper.GetPostRenderParam(EnumPostRenderParamType.TrackBlur_SampleStrength).fValue;
                            newProperty = AddCustomProperty(strPropId, nPropType, strPropName, val, bPropReadOly, bPropVisible, (vType), (strCategory));
                        }
                        break;
                    case EnumPropertyType.EPT_Action_ScreenSFX_X:
                        {
                            float x = (float)CommandHelper.GetActionProperty(GetSingleObjectID(), EnumPropertyType.EPT_Action_ScreenSFX_X);
                            newProperty = AddCustomProperty(strPropId, nPropType, strPropName, x, bPropReadOly, bPropVisible, (vType), (strCategory));
                        }
                        break;
                    case EnumPropertyType.EPT_Action_ScreenSFX_Y:
                        {
                            float y = (float)CommandHelper.GetActionProperty(GetSingleObjectID(), EnumPropertyType.EPT_Action_ScreenSFX_Y);
                            newProperty = AddCustomProperty(strPropId, nPropType, strPropName, y, bPropReadOly, bPropVisible, (vType), (strCategory));
                        }
                        break;
                    // The five screen-effect values share one branch by passing the row's own
                    // property type to GetActionProperty.
                    case EnumPropertyType.EPT_Action_ScreenSFX_SCALE_X:
                    case EnumPropertyType.EPT_Action_ScreenSFX_SCALE_Y:
                    case EnumPropertyType.EPT_Action_ScreenSFX_SCALE_Z:
                    case EnumPropertyType.EPT_Action_ScreenSFX_PLAY_SPEED:
                    case EnumPropertyType.EPT_Action_ScreenSFX_Alpha:
                        {
                            float y = (float)CommandHelper.GetActionProperty(GetSingleObjectID(), (EnumPropertyType)nPropType);
                            newProperty = AddCustomProperty(strPropId, nPropType, strPropName, y, bPropReadOly, bPropVisible, (vType), (strCategory));
                        }
                        break;
                    case EnumPropertyType.EPT_Action_GlobalSFX_SFXAlpha:
                        {
                            float alpha = (float)CommandHelper.GetActionProperty(GetSingleObjectID(), EnumPropertyType.EPT_Action_GlobalSFX_SFXAlpha);
                            newProperty = AddCustomProperty(strPropId, nPropType, strPropName, alpha, bPropReadOly, bPropVisible, (vType), (strCategory));
                        }
                        break;
                    // Bind types 0, 1 and 2 map to fixed labels and any other value shows an empty
                    // string. In OnCustomEditorEditValueEvent types 1 and 2 also decide whether a
                    // bone or a socket list opens for the bind name.
                    case EnumPropertyType.EPT_Action_LookAt_BindType:
                        {

                            int nValue = (value == null ? 0 : (int)value);
                            string aniName = string.Empty;
                            switch (nValue)
                            {
                                case 0:
                                    aniName = "原点";
                                    break;
                                case 1:
                                    aniName = "骨骼";
                                    break;
                                case 2:
                                    aniName = "插槽";
                                    break;
                            }
                            newProperty = AddCustomProperty(strPropId, nPropType, strPropName, aniName, bPropReadOly, bPropVisible, vType, (strCategory));
                        }
                        break;
                    // Null falls back to AXIS.Z; the next three branches follow the same pattern
                    // with their own default members.
                    case EnumPropertyType.EPT_Action_AutoMove_Axis:
                        {
                            AXIS type = AXIS.Z;
                            type = (AXIS)(value == null ? (int)type : value);
                            newProperty = AddCustomProperty(strPropId, nPropType, strPropName, type, bPropReadOly, bPropVisible, (vType), (strCategory));
                        }
                        break;
                    case EnumPropertyType.EPT_Action_Filter_FilterIndex:
                        {
                            FILTERTYPE type = FILTERTYPE.无滤镜;
                            type = (FILTERTYPE)(value == null ? (int)type : value);
                            newProperty = AddCustomProperty(strPropId, nPropType, strPropName, type, bPropReadOly, bPropVisible, (vType), (strCategory));
                        }
                        break;
                    case EnumPropertyType.EPT_ActionTrackUpdateState:
                        {
                            ActionTrackUpdateState type = ActionTrackUpdateState.Default;
                            type = (ActionTrackUpdateState)(value == null ? (int)type : value);
                            newProperty = AddCustomProperty(strPropId, nPropType, strPropName, type, bPropReadOly, bPropVisible, (vType), (strCategory));
                        }
                        break;
                    case EnumPropertyType.EPT_MovieActor_Editor_SceneNodeModelFlag:
                        {
                            SceneNodeModelFlag type = SceneNodeModelFlag.None;
                            type = (SceneNodeModelFlag)(value == null ? (int)type : value);
                            newProperty = AddCustomProperty(strPropId, nPropType, strPropName, type, bPropReadOly, bPropVisible, (vType), (strCategory));
                        }
                        break;
                    // These three keep the raw value and also name a specific enum type in
                    // EditorType for the entry's editor.
                    case EnumPropertyType.EPT_GlobalObject_AnchorPointState:
                        newProperty = AddCustomProperty(strPropId, nPropType, strPropName, value, bPropReadOly, bPropVisible, vType, strCategory);
                        newProperty.EditorType = typeof(DisasterState);
                        break;
                    case EnumPropertyType.EPT_GlobalObject_SceneAnchorPoint_WeatherType:
                        newProperty = AddCustomProperty(strPropId, nPropType, strPropName, value, bPropReadOly, bPropVisible, vType, strCategory);
                        newProperty.EditorType = typeof(WeatherType);
                        break;
                    case EnumPropertyType.EPT_GlobalObject_SceneAnchorPoint_SeasonType:
                        newProperty = AddCustomProperty(strPropId, nPropType, strPropName, value, bPropReadOly, bPropVisible, vType, strCategory);
                        newProperty.EditorType = typeof(SeasonType);
                        break;
                    // Every other type shows the first object's value unchanged, with the row's
                    // own value type and category.
                    default:
                        newProperty = AddCustomProperty(strPropId, nPropType, strPropName, value, bPropReadOly, bPropVisible, (vType), (strCategory));
                        break;
                }
                // For split types newProperty holds only the last sub-property added, so it alone
                // receives the slider and combo values below; the rotation branch returns earlier
                // to avoid this.
                if (newProperty != null)
                {
                    // slider may be null here, which leaves the entry without slider extras; in
                    // the control-point branches it already holds their 0 to 1 slider, so the same
                    // slider is assigned again.
                    newProperty.EditorExternInfo = slider;

                    if (szComboBoxKeyValues != string.Empty)
                        newProperty.SetValues(szComboBoxKeyValues);
                }
            }
            catch (Exception ex)
            {
                // Any failure in the steps above ends here; the message names this method and the
                // exception text, and the row is not retried.
                MessageBox.Show("CustomClassEx::AddProperty :" + ex.Message);
            }
        }


        /// <summary>
        /// Creates a property owned by this set, appends it to the base collection and returns it
        /// so callers can set editor extras. When the value is itself a CustomClassEx it is linked
        /// first: its Parent becomes this set and its ID the new property's ID.
        /// </summary>
        public CustomProperty AddCustomProperty(string ID,
              int nType,
              string sName,
              object value,
              bool bReadOnly,
              bool bVisible,
              MovieEditor.Property.enumValueType vtType,
              string strCategory)
        {

            if (value is CustomClassEx)
            {
                CustomClassEx tempClass = (CustomClassEx)value;
                tempClass.Parent = this;
                tempClass.ID = ID;

            }
            CustomProperty cp = new CustomProperty(this, ID, nType, sName, value, bReadOnly, bVisible, vtType, strCategory);


            Add(cp);
            return cp;
        }

        /// <summary>
        /// Counts the descriptors GetProperties will create, applying the same rules: hidden
        /// entries count 0, and a visible nested CustomClassEx marked IsCanHideNode is replaced by
        /// its visible children when this set or the nested set has exactly one property. Example:
        /// a lone property whose nested set has three visible children counts 3; with two top-level
        /// properties and a nested set of two, the nested property counts 1.
        /// </summary>
        public int GetRealPropertySize()
        {
            int count = 0;
            CustomProperty propertyTemp = null;
            for (int i = 0; i < Count; i++)
            {
                propertyTemp = this[i];
                if (!propertyTemp.Visible)
                    continue;
                if (propertyTemp.Value is CustomClassEx)
                {
                    CustomClassEx customClassTemp = (CustomClassEx)propertyTemp.Value;
                    if (propertyTemp.IsCanHideNode)
                    {
                        if (this.Count == 1 || customClassTemp.Count == 1)
                        {
                            for (int j = 0; j < customClassTemp.Count; ++j)
                            {
                                if (customClassTemp[j].Visible)
                                    count++;
                            }
                            continue;
                        }
                    }
                }

                count++;
            }
            return count;
        }


        /// <summary>
        /// Converts a list built from the incoming attributes into the array form that property
        /// descriptors take.
        /// </summary>
        private Attribute[] ToAttribute(ArrayList attrs)
        {
            return (Attribute[])attrs.ToArray(typeof(Attribute));
        }

        /// <summary>
        /// Supplies the grid's property list. The array is sized by GetRealPropertySize and filled
        /// in the same order, and each entry's DefaultValue is seeded from its current value the
        /// first time it is listed, hidden entries included. Plain values get the caller's
        /// attributes, nested sets that stay nested get a TextEditor editor attribute, and
        /// flattened children that are themselves nested sets get a CustomEditor attribute.
        /// </summary>
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            CustomProperty itemTemp = null, itemTemp2 = null;
            PropertyDescriptor[] list = new PropertyDescriptor[GetRealPropertySize()];
            int index = 0;
            try
            {
                ArrayList attrsCopy = null;
                attrsCopy = new ArrayList();
                attrsCopy.AddRange(attributes);
                // Each attribute array is the caller's filters plus one EditorAttribute; the
                // CustomEditor array is rebuilt for every nested child below.
                attrsCopy.Add(new EditorAttribute(typeof(CustomEditor), typeof(System.Drawing.Design.UITypeEditor)));
                Attribute[] attrsTemp = ToAttribute(attrsCopy);

                ArrayList newAttrs = null;
                newAttrs = new ArrayList();
                newAttrs.AddRange(attributes);
                newAttrs.Add(new EditorAttribute(typeof(TextEditor), typeof(System.Drawing.Design.UITypeEditor)));
                Attribute[] TextEditorAttrs = ToAttribute(newAttrs);
                for (int i = 0; i < Count; i++)
                {
                    itemTemp = this[i];
                    if (!itemTemp.Visible)
                    {
                        // DefaultValue is set only while still null, so it keeps the value seen at
                        // the first listing; hidden entries get one too but no descriptor.
                        if (itemTemp.DefaultValue == null)
                            itemTemp.DefaultValue = itemTemp.Value;
                    }
                    else
                    {
                        //如果是自定义属性
                        if (itemTemp.Value is CustomClassEx)
                        {
                            if (itemTemp.IsCanHideNode)
                            {
                                CustomClassEx customClassTemp = (CustomClassEx)itemTemp.Value;
                                // Same flattening condition as GetRealPropertySize; if the two
                                // diverged, index would run past the array or leave null slots.
                                if (this.Count == 1 || customClassTemp.Count == 1)
                                {
                                    for (int j = 0; j < customClassTemp.Count; ++j)
                                    {
                                        itemTemp2 = customClassTemp[j];
                                        if (!itemTemp2.Visible)
                                        {
                                            if (itemTemp2.DefaultValue == null)
                                                itemTemp2.DefaultValue = itemTemp2.Value;
                                            continue;
                                        }

                                        if (itemTemp2.Value is CustomClassEx)
                                        {
                                            attrsCopy = new ArrayList();
                                            attrsCopy.AddRange(attributes);
                                            attrsCopy.Add(new EditorAttribute(typeof(CustomEditor), typeof(System.Drawing.Design.UITypeEditor)));
                                            attrsTemp = ToAttribute(attrsCopy);
                                            if (itemTemp2.DefaultValue == null)
                                                itemTemp2.DefaultValue = itemTemp2.Value;
                                            list[index] = new CustomPropertyDescriptor(ref itemTemp2, attrsTemp);
                                        }
                                        else
                                        {
                                            if (itemTemp2.DefaultValue == null)
                                                itemTemp2.DefaultValue = itemTemp2.Value;
                                            list[index] = new CustomPropertyDescriptor(ref itemTemp2, attributes);
                                        }
                                        index++;
                                    }
                                    // Skips the descriptor for the nested set itself, since its
                                    // visible children took its place.
                                    continue;
                                }
                            }
                            if (itemTemp.DefaultValue == null)
                                itemTemp.DefaultValue = itemTemp.Value;
                            // A nested set that is not flattened appears as a single entry edited
                            // through TextEditor.
                            list[index] = new CustomPropertyDescriptor(ref itemTemp, TextEditorAttrs);
                            index++;
                        }
                        else
                        {
                            if (itemTemp.DefaultValue == null)
                                itemTemp.DefaultValue = itemTemp.Value;
                            list[index] = new CustomPropertyDescriptor(ref itemTemp, attributes);
                            index++;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // The message reports the ID of the entry being processed and the exception text;
                // the collection is still returned with the slots filled so far.
                MessageBox.Show(string.Format("在读取 {0} 字段时出现错误，请修改元信息描述数据表。\r\n错误讯息为:{1}", itemTemp.ID, ex.ToString()));
            }
            return new PropertyDescriptorCollection(list);
        }

        /// <summary>
        /// Keys are handler type names and values are delegates bound to this instance's handlers;
        /// the table is created on first access only.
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

        /// <summary>
        /// Applies a grid edit to every attached object. For split values it clones each object's
        /// own current value and replaces just the edited component, so a multi-selection keeps its
        /// differing other components: objects at (1,2,3) and (4,5,6) edited to X = 0 become
        /// (0,2,3) and (0,5,6). The result is then written through PlotDataManager according to
        /// each object's instance type.
        /// </summary>
        private void BeforePropertyChangedEvent(CustomProperty sender, PropertyChangeEventArgs e)
        { 
            EnumPropertyType type = (EnumPropertyType)sender.Type;
            object value = e.newvalue;


            // The grid entry takes the new value before any object is touched, so it holds that
            // value even when a check below returns early.
            sender.Value = e.newvalue;      //这一句不要忘了哟

            // The loop runs over a copy, so it is not disturbed if the list is cleared or
            // refilled, for instance by Attch, while the changes are applied.
            KBaseClass[] copyBaseClass = new KBaseClass[m_lstBaseClass.Count];
            m_lstBaseClass.CopyTo(copyBaseClass);
            foreach (KBaseClass baseClass in copyBaseClass)
            {
                // value starts as the edited value itself; the cases below replace it with the
                // form the object stores.
                switch (type)
                {
                    case EnumPropertyType.EPT_Action_Track_Offset:     //3D位置属性
                    case EnumPropertyType.EPT_Object_Trans:
                    case EnumPropertyType.EPT_Object_InitTrans:
                    case EnumPropertyType.EPT_Action_CameraTrack_Offset:
                        {
                            // sender.ID is the component index assigned in AddProperty; indexes 6
                            // to 8 are rotation components that the grid shows in degrees.
                            int nIndex = int.Parse(sender.ID);
                            // Cloning leaves the object's stored value unchanged until
                            // PlotDataManager applies the new one.
                            KTRSValue trans = (baseClass[type] as KTRSValue).Clone() as KTRSValue;
                            float val = (float)e.newvalue;
                            if ((nIndex) >= 6 && (nIndex) < 9)//是角度
                            {
                                val = Helper.ToRadian(val);
                            }
                            Helper.SetTRSValue(ref trans, nIndex, val);
                            value = trans;
                        }
                        break;
                    case EnumPropertyType.EPT_Object_CameraTarget_Trans:
                    case EnumPropertyType.EPT_Object_CameraTarget_InitTrans:
                        {

                            int nIndex = int.Parse(sender.ID);

                            Positon3D trans = (baseClass[type] as Positon3D).Clone() as Positon3D;
                            switch (nIndex)
                            {
                                case 0:
                                    trans.X = (float)e.newvalue;
                                    break;
                                case 1:
                                    trans.Y = (float)e.newvalue;
                                    break;
                                case 2:
                                    trans.Z = (float)e.newvalue;
                                    break;
                                default:
                                    break;
                            }
                            value = trans;
                            break;
                        }
                    // The vector cases follow the same clone-and-set pattern, with the
                    // sub-property ID as the index into the vector.
                    case EnumPropertyType.EPT_FLEXEFFECT_Weight:
                        {
                            int nIndex = int.Parse(sender.ID);
                            KVector2 weight = (baseClass[type] as KVector2).Clone() as KVector2;
                            weight[nIndex] = (float)e.newvalue;
                            value = weight;
                            break;
                        }
                    case EnumPropertyType.EPT_Light_MaskPosPow:
                    case EnumPropertyType.EPT_FLEXEFFECT_BOX:
                    case EnumPropertyType.EPT_FLEXEFFECT_LocalPos:
                    case EnumPropertyType.EPT_FLEXEFFECT_EmitDir:
                    case EnumPropertyType.EPT_MATERIAL_VOLUME_NoiseTexCoordScale:
                        {
                            int nIndex = int.Parse(sender.ID);
                            KVector3 box = (baseClass[type] as KVector3).Clone() as KVector3;
                            box[nIndex] = (float)e.newvalue;
                            value = box;
                            break;
                        }
                    case EnumPropertyType.EPT_PointLight_CotrolPointDis:
                    case EnumPropertyType.EPT_PointLight_CotrolPointAtten:
                    {
                        int nIndex = int.Parse(sender.ID);
                        KVector4 temp = (baseClass[type] as KVector4).Clone() as KVector4;
                        temp[nIndex] = (float)e.newvalue;
                        value = temp;
                        break;
                    }
                    case EnumPropertyType.EPT_FLEXEFFECT_Quad:
                        {
                            int nIndex = int.Parse(sender.ID);
                            KVector4 quad = (baseClass[type] as KVector4).Clone() as KVector4;
                            quad[nIndex] = (float)e.newvalue;
                            value = quad;
                            break;
                        }
                    case EnumPropertyType.EPT_MovieActor_MaterialDetail:
                    case EnumPropertyType.EPT_FLEXEFFECT_LifeTime:
                        {
                            int nIndex = int.Parse(sender.ID);
                            KIntVector2 lifeTime = (baseClass[type] as KIntVector2).Clone() as KIntVector2;
                            // Integer pairs cast the edit to int; the other split types cast it to
                            // float.
                            lifeTime[nIndex] = (int)e.newvalue;
                            value = lifeTime;
                            break;
                        }

                    // Values shown as enum members are stored as ints, so the edit is converted
                    // with Convert.ToInt32; a type left out of this list passes the enum member
                    // through unchanged.
                    case EnumPropertyType.EPT_ActionTrackUpdateState:
                    case EnumPropertyType.EPT_Action_Animation_PlayType:
                    case EnumPropertyType.EPT_Action_Animation_SplitType:
                    case EnumPropertyType.EPT_Action_FollowType:
                    case EnumPropertyType.EPT_MovieActor_Editor_SceneNodeModelFlag:
                    case EnumPropertyType.EPT_Action_Track_Usage:
                    case EnumPropertyType.EPT_Action_Bind_CameraType:
                    case EnumPropertyType.EPT_Action_Ghost_Type:
                    case EnumPropertyType.EPT_Action_TransitionType:                    //转场类型
                    case EnumPropertyType.EPT_Action_EnvSunMoonState_State:
                    case EnumPropertyType.EPT_Light_TextureSizeMode:
                    case EnumPropertyType.EPT_FLEXEFFECT_Type:
                    case EnumPropertyType.EPT_Action_EnvActorEnvLight_ActorIndex:
                    case EnumPropertyType.EPT_Action_ScreenSFXQTE_HotKey_State:
                    case EnumPropertyType.EPT_Action_QTEResponse_HotKey_State:
                    case EnumPropertyType.EPT_Action_SubtitlesQTE_HotKey_State:
                    case EnumPropertyType.EPT_Action_MaterialRain_Rain:
                    case EnumPropertyType.EPT_Action_AutoMove_Axis:
                    case EnumPropertyType.EPT_Action_Filter_FilterIndex:
                    case EnumPropertyType.EPT_Action_FullBodyIK_BodyType:
                    case EnumPropertyType.EPT_Action_FullBodyIK_EffectorType:
                        value = Convert.ToInt32(e.newvalue);
                        break;
                    case EnumPropertyType.EPT_Action_Transition_BlendColor:            //转场使用的颜色
                        // Converts the picked Color back to the ARGB int that AddProperty reads
                        // with Color.FromArgb.
                        value = ((Color)e.newvalue).ToArgb();
                        break;
                    // The parameter named by sender.ID, which AddProperty set to the parameter
                    // key, is replaced on a clone of the object's script.
                    case EnumPropertyType.EPT_Action_Script_Param:
                        KScript script = (baseClass[type] as KScript).Clone() as KScript;
                        script[sender.ID] = e.newvalue;
                        value = script;
                        break;
                    // The edited number goes to the global post-render parameter, while the object
                    // receives an unchanged clone of its timeline value.
                    case EnumPropertyType.EPT_Action_TrackBlur_SampleDistTimeLine:    //带轨迹残影的采样偏移
                        {
                            KPostRenderParam prp = new KPostRenderParam();
                            prp.fValue = (float)e.newvalue;
                            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.TrackBlur_SampleDist, prp);
                            value = (baseClass[type] as MovieEditor.TimeLine.KTimeLine).Clone() as MovieEditor.TimeLine.KTimeLine;
                        }
                        break;
                    case EnumPropertyType.EPT_Action_TrackBlur_SampleStrengthTimeLine://带轨迹残影的采样强度
                        {
                            KPostRenderParam prp = new KPostRenderParam();
                            prp.fValue = (float)e.newvalue;
                            CommandHelper.SetPostRenderParam(EnumPostRenderParamType.TrackBlur_SampleStrength, prp);
                            value = (baseClass[type] as MovieEditor.TimeLine.KTimeLine).Clone() as MovieEditor.TimeLine.KTimeLine;
                        }
                        break;
                    case EnumPropertyType.EPT_Action_EnvFarMountain_Index:
                        // Rejects indexes at or beyond the engine's far-mountain count, such as
                        // index 3 when there are 3. The check does not depend on the object, so it
                        // stops on the first pass and no object receives the edit.
                        if ((int)e.newvalue >= EngineLayer.environment.GetFarMountainCount())
                        {
                            MessageBox.Show("远山序号过大");
                            return;
                        }
                        break;
                    // The cloud index follows the same rule against the engine's cloud count.
                    case EnumPropertyType.EPT_Action_EnvCloud_Index:
                        if ((int)e.newvalue >= EngineLayer.environment.GetCloudCount())
                        {
                            MessageBox.Show("云序号过大");
                            return;
                        }
                        break;
                    // When EditorConfig.IsPublish is set, this edit is refused with a message and
                    // no object is changed.
                    case EnumPropertyType.EPT_Light_EnableSpecifiedLight:
                        //目前这个功能关闭了
                        if (EditorConfig.Instance.IsPublish)
                        {
                            MessageBox.Show("该功能需要rc辅助，暂不开放");
                            return;
                        }
                        break;
                }

                if (baseClass.InstanceType == EnumInstanceType.EIT_Object)
                {

                    // Moving an object is grouped into one history step when history is enabled.
                    // With SynInitTran set, the local transform is read back after the first
                    // change and stored as InitTrans, so that read must follow the write.
                    if (type == EnumPropertyType.EPT_Object_Trans)
                    {
                        if(sender.EnableHistory)
                            KHistoryManager.Instance.BeginGroup("改变坐标");
                        PlotDataManager.Instance.ChangeObjectValue(this, baseClass.ID, type, value, sender.EnableHistory, true);
                        if (EditorConfig.Instance.SynInitTran)
                        {
                            KTRSValue localTrans = CommandHelper.GetObjectProperty(baseClass.ID, EnumPropertyType.EPT_Object_LocalTrans) as KTRSValue;
                            PlotDataManager.Instance.ChangeObjectValue(this, baseClass.ID, EnumPropertyType.EPT_Object_InitTrans, localTrans.Clone(), sender.EnableHistory, true);
                        }
                        // The group is closed under the same condition it was opened, keeping
                        // BeginGroup and EndGroup paired.
                        if (sender.EnableHistory)
                            KHistoryManager.Instance.EndGroup();
                    }
                    else
                    {
                        PlotDataManager.Instance.ChangeObjectValue(this, baseClass.ID, type, value, sender.EnableHistory, true);
                    }

                }
                else if (baseClass.InstanceType == EnumInstanceType.EIT_Action)
                {

                    // Actions go through ChangeActionValue and the plot through ChangePlotValue;
                    // objects of other instance types receive nothing.
                    PlotDataManager.Instance.ChangeActionValue(this, baseClass.ID, type, value, sender.EnableHistory, false, true);
                }
                else if (baseClass.InstanceType == EnumInstanceType.EIT_Plot)
                {
                    PlotDataManager.Instance.ChangePlotValue(this, type, value, sender.EnableHistory);
                }

            }
        }

        private void AfterPropertyChangedEvent(CustomProperty sender, PropertyAfterChangeEventArgs e)
        {
            enumValueType vtype = sender.ValueType;

        }

        /// <summary>
        /// Serves the grid's custom-editor request: it opens the picker matching the property type
        /// and returns the value to store, or null when nothing is chosen or the type has no picker
        /// here. All attached objects must share one instance type, and context such as the object
        /// ID comes from the first. Several file and animation branches return an empty string on
        /// cancel instead of null.
        /// </summary>
        private object OnCustomEditorEditValueEvent(CustomProperty sender, CustomEditorEventArgs e)
        {
            if (m_lstBaseClass.Count == 0)
                return null;

            bool bAllSameType = true;
            EnumInstanceType eInstanceType = m_lstBaseClass[0].InstanceType;
            foreach (KBaseClass baseClass in m_lstBaseClass)
            {
                bAllSameType &= eInstanceType == baseClass.InstanceType;
            }

            // Example: an action and an object selected together fail this check and get a message
            // instead of a picker.
            if (!bAllSameType)
            {
                System.Windows.Forms.MessageBox.Show("只允许相同的Action之间合并自定义参数");
                return null;
            }

            CustomProperty itemTemp = sender;
            EnumPropertyType eType = (EnumPropertyType)itemTemp.Type;
            KBaseClass baseClass0 = m_lstBaseClass[0];
            switch (eType)
            {
                case EnumPropertyType.EPT_Action_Animation_AniResource:
                case EnumPropertyType.EPT_Action_GlobalSFX_SFXResourceID:
                case EnumPropertyType.EPT_Action_Bind_BindMeshName:
                case EnumPropertyType.EPT_Action_ScreenSFX_SFXResourceName:
                case EnumPropertyType.EPT_RESOURCE_NAME:
                case EnumPropertyType.EPT_Material_ModelName:
                    {
                        // ActionEditor gets the first object and the property type; the Path of
                        // its result is returned, or null when it produces none.
                        ActionEditor editor = new ActionEditor(baseClass0, eType);
                        if (editor.ResultResourceInfo != null)
                        {
                            return editor.ResultResourceInfo.Path;
                        }
                    }
                    break;
                case EnumPropertyType.EPT_Action_SubTitles_ContentID:
                    {
                        // Subtitle content and image IDs use the same picker in different modes;
                        // only DialogResult.Yes counts as a choice.
                        KSelectSubTitleContent dlg = new KSelectSubTitleContent(ME_SUBTITLE_TYPE.ME_ST_Content);
                        if (dlg.ShowDialog() == DialogResult.Yes)
                        {
                            return dlg.m_SelectID;
                        }
                    }
                    break;
                case EnumPropertyType.EPT_Action_SubTitles_ImageID:
                    {
                        KSelectSubTitleContent dlg = new KSelectSubTitleContent(ME_SUBTITLE_TYPE.ME_ST_NPCName);
                        if (dlg.ShowDialog() == DialogResult.Yes)
                        {
                            return dlg.m_SelectID;
                        }
                    }
                    break;
                // The hot-key panel serves both names and states; each branch reads the matching
                // field from the same dialog.
                case EnumPropertyType.EPT_Action_ScreenSFXQTE_HotKey_Name:
                case EnumPropertyType.EPT_Action_QTEResponse_HotKey_Name:
                case EnumPropertyType.EPT_Action_SubtitlesQTE_HotKey_Name:
                    {
                        using (KUIHotKeySelectPanel dlg = new KUIHotKeySelectPanel())
                        {
                            if (dlg.ShowDialog() == DialogResult.Yes)
                            {
                                return dlg.m_SelectedHotKeyName;
                            }
                        }
                    }
                    break;
                case EnumPropertyType.EPT_Action_ScreenSFXQTE_HotKey_State:
                case EnumPropertyType.EPT_Action_QTEResponse_HotKey_State:
                case EnumPropertyType.EPT_Action_SubtitlesQTE_HotKey_State:
                    {
                        using (KUIHotKeySelectPanel dlg = new KUIHotKeySelectPanel())
                        {
                            if (dlg.ShowDialog() == DialogResult.Yes)
                            {
                                return dlg.m_SelectedHotKeyState;
                            }
                        }
                    }
                    break;
                // These values are pushed to the first action at once with SetActionProperty using
                // the editor's value, and the grid keeps its current value as the result.
                case EnumPropertyType.EPT_Action_GlobalSFX_SFXAlpha:
                case EnumPropertyType.EPT_Action_SubTitles_X:
                case EnumPropertyType.EPT_Action_SubTitles_Y:
                case EnumPropertyType.EPT_Action_SubTitles_Height:
                case EnumPropertyType.EPT_Action_SubTitles_Width:
                case EnumPropertyType.EPT_Action_SubTitles_Alpha:
                case EnumPropertyType.EPT_Action_SubTitles_Rotation:
                case EnumPropertyType.EPT_Action_ScreenSFX_X:
                case EnumPropertyType.EPT_Action_ScreenSFX_Y:
                case EnumPropertyType.EPT_Action_ScreenSFX_SCALE_X:
                case EnumPropertyType.EPT_Action_ScreenSFX_SCALE_Y:
                case EnumPropertyType.EPT_Action_ScreenSFX_SCALE_Z:
                case EnumPropertyType.EPT_Action_ScreenSFX_PLAY_SPEED:
                case EnumPropertyType.EPT_Action_ScreenSFX_Alpha:
                    {
                        CommandHelper.SetActionProperty(baseClass0.ID, eType, 0, e.value);
                        return sender.Value;
                    }
                case EnumPropertyType.EPT_Action_Track_DataTrackID:
                    {
                        // Data tracks and cameras are picked by element, and the selected ID is
                        // returned as an int, matching how AddProperty reads these values.
                        ObjSelectEditor editor = new ObjSelectEditor(EnumObjectType.MOT_DATATRACK, uint.MaxValue);
                        if (editor.bSelectSuccess)
                        {
                            return (int)editor.SelectedElementID;
                        }
                    }
                    break;
                case EnumPropertyType.EPT_Action_ActiveCameraElementID:
                    {
                        ObjSelectEditor editor = new ObjSelectEditor(EnumObjectType.MOT_CAMERA, uint.MaxValue);
                        if (editor.bSelectSuccess)
                        {
                            return (int)editor.SelectedElementID;
                        }
                    }
                    break;
                //指定目标
                case EnumPropertyType.EPT_Action_LookAt_Object:
                    {
                        uint prohibitID = uint.MaxValue;
                        if (baseClass0 is KActionLookAt)
                        {
                            // The look-at target may not be the acting object itself: its element
                            // ID is fetched first, and choosing it brings a message and null.
                            prohibitID = uint.Parse((CommandHelper.GetObjectProperty((baseClass0 as KActionLookAt).ObjectID, EnumPropertyType.EPT_Object_ElementID)).ToString());
                        }
                        ObjSelectEditor editor = new ObjSelectEditor(new List<EnumObjectType> { EnumObjectType.MOT_ACTOR, EnumObjectType.MOT_PLAYER, }, uint.MaxValue);
                        if (editor.bSelectSuccess)
                        {
                            if (editor.SelectedElementID == prohibitID)
                            {
                                MessageBox.Show("不能跟目标是同一个角色");
                                return null;
                            }

                            return (int)editor.SelectedElementID;
                        }
                    }
                    break;
                // The bind name depends on the bind type stored on the first look-at or full-body
                // IK action: 1 opens a bone list and 2 a socket list for the stored element, and
                // any other type returns the current name unchanged. A dialog closed without OK
                // also returns the current name.
                case EnumPropertyType.EPT_Action_LookAt_BindName:
                    if (baseClass0 is KActionLookAt || baseClass0 is KActionFullBodyIK)
                    {
                        int bindType = -1,  //没有的值，不允许输入
                        elementID = -1;
                        string name = "";
                        if (baseClass0 is KActionLookAt)
                        {
                            KActionLookAt action = baseClass0 as KActionLookAt;
                            bindType = (int)action[EnumPropertyType.EPT_Action_LookAt_BindType];
                            elementID = (int)action[EnumPropertyType.EPT_Action_LookAt_Object];
                            name = action[EnumPropertyType.EPT_Action_LookAt_BindName] as string;
                        }
                        else if (baseClass0 is KActionFullBodyIK)
                        {
                            KActionFullBodyIK action = baseClass0 as KActionFullBodyIK;
                            bindType = (int)action[EnumPropertyType.EPT_Action_LookAt_BindType];
                            elementID = (int)action[EnumPropertyType.EPT_Action_LookAt_Object];
                            name = action[EnumPropertyType.EPT_Action_LookAt_BindName] as string;
                        }
                        if (1 == bindType)
                        {
                            BoneSelectPlane dlg = new BoneSelectPlane((uint)elementID);
                            if (dlg.ShowDialog() == DialogResult.OK)
                                name = dlg.SelectedBone;
                        }
                        else if (2 == bindType)
                        {
                            SocketSelectPanel dlg = new SocketSelectPanel((uint)elementID);
                            if (dlg.ShowDialog() == DialogResult.OK)
                                name = dlg.SocketName;
                        }
                        return name;
                    }
                    break;
                // For bind actions the acting object's element and its parent are looked up; the
                // parent ID goes to the selector, and picking the object itself is refused with a
                // message.
                case EnumPropertyType.EPT_Action_Bind_SourceElementID:          //指定目标
                    {
                        uint prohibitID = uint.MaxValue; //禁止选择自己
                        uint prohibitParentID = uint.MaxValue; //禁止选择自己的父亲
                        if (baseClass0 is KActionBind || baseClass0 is KActionBindTo)
                        {
                            prohibitID = uint.Parse((CommandHelper.GetObjectProperty((baseClass0 as KAction).ObjectID, EnumPropertyType.EPT_Object_ElementID)).ToString());
                            prohibitParentID = PlotDataManager.Instance.GetElement(prohibitID).ParentID;
                        }
                        ObjSelectEditor editor = new ObjSelectEditor(new List<EnumObjectType> { EnumObjectType.MOT_ACTOR, EnumObjectType.MOT_PLAYER, }, prohibitParentID);
                        if (editor.bSelectSuccess)
                        {
                            if (editor.SelectedElementID == prohibitID)
                            {
                                MessageBox.Show("不能跟目标是同一个角色");
                                return null;
                            }

                            return (int)editor.SelectedElementID;
                        }
                    }
                    break;
                // The SFX-channel socket pickers take the element and bind type stored on the
                // first action; without such an action they open with uint.MaxValue and
                // BIND_SOCKET.
                case EnumPropertyType.EPT_Action_SFXChannel_SocketNameSource:
                    {
                        uint elementSource = uint.MaxValue;
                        EnumBindType bindTypeSource = EnumBindType.BIND_SOCKET;
                        if (baseClass0 is KActionSFXChannel)
                        {
                            KActionSFXChannel action = baseClass0 as KActionSFXChannel;
                            elementSource = (uint)(int)action[EnumPropertyType.EPT_Action_SFXChannel_SourceElementIDSource];
                            bindTypeSource = (EnumBindType)(int)action[EnumPropertyType.EPT_Action_SFXChannel_BindTypeSource];
                        }
                        var selectionView = new SocketSelectEdtior(elementSource, bindTypeSource);
                        if (selectionView.SelectSuccess)
                        {
                            return selectionView.SocketName;
                        }
                    }
                    break;
                case EnumPropertyType.EPT_Action_SFXChannel_SocketNameDest:
                    {
                        uint elementDest = uint.MaxValue;
                        EnumBindType bindTypeDest = EnumBindType.BIND_SOCKET;
                        if (baseClass0 is KActionSFXChannel)
                        {
                            KActionSFXChannel action = baseClass0 as KActionSFXChannel;
                            elementDest = (uint)(int)action[EnumPropertyType.EPT_Action_SFXChannel_SourceElementIDDest];
                            bindTypeDest = (EnumBindType)(int)action[EnumPropertyType.EPT_Action_SFXChannel_BindTypeDest];
                        }
                        var selectionView = new SocketSelectEdtior(elementDest, bindTypeDest);
                        if (selectionView.SelectSuccess)
                        {
                            return selectionView.SocketName;
                        }
                    }
                    break;
                // The element comes from the action's own object for KActionBind, but from the
                // stored source element ID for camera-bind and bind-to actions.
                case EnumPropertyType.EPT_Action_Bind_SocketName:
                    {
                        uint element = uint.MaxValue;
                        EnumBindType bindType = EnumBindType.BIND_SOCKET;
                        if (baseClass0 is KActionBind)
                        {
                            KActionBind action = baseClass0 as KActionBind;
                            element = uint.Parse((CommandHelper.GetObjectProperty(action.ObjectID, EnumPropertyType.EPT_Object_ElementID)).ToString());
                            bindType = (EnumBindType)(int)action[EnumPropertyType.EPT_Action_Bind_Type];
                        }
                        else if (baseClass0 is KActionCameraBind)
                        {
                            KActionCameraBind action = baseClass0 as KActionCameraBind;
                            element = (uint)(int)action[EnumPropertyType.EPT_Action_Bind_SourceElementID];
                            bindType = (EnumBindType)(int)action[EnumPropertyType.EPT_Action_Bind_Type];
                        }
                        else if (baseClass0 is KActionBindTo)
                        {
                            KActionBindTo action = baseClass0 as KActionBindTo;
                            element = (uint)(int)action[EnumPropertyType.EPT_Action_Bind_SourceElementID];
                            bindType = (EnumBindType)(int)action[EnumPropertyType.EPT_Action_Bind_Type];
                        }
                        SocketSelectEdtior socketEditor = new SocketSelectEdtior(element, bindType);
                        if (socketEditor.SelectSuccess)
                        {
                            return socketEditor.SocketName;
                        }
                    }
                    break;
                // Music paths are stored relative to EditorLayer.RootDir; cancelling or an empty
                // file name returns null.
                case EnumPropertyType.EPT_Action_Music_FileName:
                    using (OpenFileDialog fileDialog = new OpenFileDialog())
                    {
                        fileDialog.Filter = "";
                        fileDialog.Multiselect = false;
                        fileDialog.InitialDirectory = EditorLayer.SourcesDir;
                        fileDialog.FileName = "";
                        if (fileDialog.ShowDialog() != DialogResult.OK)
                            return null;
                        if (fileDialog.FileName == "")
                            return null;
                        return FileHelper.GetRelativePath(EditorLayer.RootDir, fileDialog.FileName);
                    }
                // Texture fields accept TGA, BMP, JPG and DDS, with IES added only for
                // EPT_Light_TextureIES. Paths are stored relative to EditorLayer.WorkingDir, and
                // cancelling returns an empty string.
                case EnumPropertyType.EPT_Action_EnvFarMountain_ColorTex:
                case EnumPropertyType.EPT_Action_EnvFarMountain_ColorTex1:
                case EnumPropertyType.EPT_Action_EnvCloud_ColorTex:
                case EnumPropertyType.EPT_Action_EnvCloud_ColorTex1:
                case EnumPropertyType.EPT_Light_TextureIES:
                case EnumPropertyType.EPT_Light_TextureMask:
                    {
                        string filter = "Texture (*.TGA)|*.tga|(*.BMP)|*.bmp|(*.JPG)|*.jpg|(*.DDS)|*.dds";
                        if (eType == EnumPropertyType.EPT_Light_TextureIES)
                        {
                            filter += "|(*.IES)|*.ies";
                        }
                        string initDir = EditorLayer.WorkingDir;
                        FileSelectEditor fileSelector = new FileSelectEditor(filter, initDir);
                        if (fileSelector.ShowDialog())
                        {
                            return FileHelper.GetRelativePath(initDir, fileSelector.FileName);
                        }
                        else
                        {
                            return "";
                        }
                    }
                case EnumPropertyType.EPT_Object_Actor_BodyDefIni:
                    {
                        string filter = "(*.ini)|*.ini|(*.dat)|*.dat";
                        string initDir = EditorLayer.WorkingDir;
                        FileSelectEditor fileSelector = new FileSelectEditor(filter, initDir);
                        if (fileSelector.ShowDialog())
                        {
                            //这里要校验下文件
                            string file = fileSelector.FileName;
                            // The file check only warns; the chosen path is returned whether or
                            // not the check passes.
                            if (!MovieEditor.BodyCustom.BodyCustomFileHelper.CheckFileValidity(ref file))
                            {
                                System.Windows.Forms.MessageBox.Show("加载错误！请检查是否是自定义体型文件。");
                            }
                            return FileHelper.GetRelativePath(initDir, fileSelector.FileName);
                        }
                        else
                        {
                            return "";
                        }
                    }
                // Animation pickers need the first object to be an action; its element is found
                // through the action's ObjectID and the chosen int ID is returned. This call
                // passes false as the last argument, while the face-animation branch below passes
                // true.
                case EnumPropertyType.EPT_Action_Animation_AniID:
                    {
                        string aniName = string.Empty;
                        int value = 0;
                        if (!(baseClass0 is KAction))
                            return null;
                        KAction tempAction = baseClass0 as KAction;

                        KElement ele = PlotDataManager.Instance.PlotData.GetElementByObjectId(tempAction.ObjectID);
                        if (ActionDialog.ShowPlayerAniDialog(ele.ID, out value, out aniName, false))
                            return (int)value;
                    }
                    break;
                case EnumPropertyType.EPT_Action_PlayerFaceAnimation_AniID:
                    {
                        string aniName = string.Empty;
                        int value = 0;
                        if (!(baseClass0 is KAction))
                            return null;
                        KAction tempAction = baseClass0 as KAction;

                        KElement ele = PlotDataManager.Instance.PlotData.GetElementByObjectId(tempAction.ObjectID);
                        if (ActionDialog.ShowPlayerAniDialog(ele.ID, out value, out aniName, true))
                            return (int)value;
                    }
                    break;
                // Returns the chosen face motion's int ID; the name and type outputs of the dialog
                // are not used.
                case EnumPropertyType.EPT_Action_FaceMotionType:
                    {
                        string aniType = string.Empty;
                        string aniName = string.Empty;
                        int value = 0;
                        if (!(baseClass0 is KAction))
                            return null;
                        KAction tempAction = baseClass0 as KAction;

                        KElement ele = PlotDataManager.Instance.PlotData.GetElementByObjectId(tempAction.ObjectID);
                        if (ActionDialog.ShowFaceAniDialog(ele.ID, out value, out aniName, out aniType))
                            return (int)value;
                    }
                    break;

                // For an object's default animation the element is found by the object's own ID
                // and the animation name is returned; cancelling returns an empty string.
                case EnumPropertyType.EPT_MovieActor_DefaultAniName:
                    {
                        string aniName = string.Empty;
                        string resourceName = string.Empty;
                        if (!(baseClass0 is KObject))
                            return null;
                        KObject tempActor = baseClass0 as KObject;

                        KElement ele = PlotDataManager.Instance.PlotData.GetElementByObjectId(tempActor.ID);
                        if (ActionDialog.ShowAnimationDialog(ele.ID, out aniName, false))
                            return aniName;
                        else
                            return string.Empty;
                    }
                // The color is read from the first action as an ARGB int and returned as an int,
                // the dialog's original color if it was not confirmed.
                case EnumPropertyType.EPT_Action_Transition_BlendColor:
                    {
                        int value = (int)(baseClass0 as KAction)[EnumPropertyType.EPT_Action_Transition_BlendColor];
                        Color tempColor = Color.FromArgb(value);
                        using (EditorControl.ColorPickerDialog dialog = new EditorControl.ColorPickerDialog(tempColor))
                        {
                            dialog.colorNew = tempColor;

                            dialog.updateValue();
                            if (dialog.ShowDialog() == DialogResult.OK)
                            {
                                value = dialog.colorNew.ToArgb();
                            }
                            else
                            {
                                value = dialog.colorOld.ToArgb();
                            }
                        }
                        return value;
                    }
                case EnumPropertyType.EPT_Plot_EnvConfig:
                case EnumPropertyType.EPT_Plot_PlayerEnvConfig:
                case EnumPropertyType.EPT_Plot_PlayerSpotLightEnvConfig:
                    {
                        string filter = "配置文件 (*.json)|*.json";
                        string initDir = EditorLayer.WorkingDir;
                        FileSelectEditor fileSelector = new FileSelectEditor(filter, initDir);
                        if (fileSelector.ShowDialog())
                        {
                            return FileHelper.GetRelativePath(initDir, fileSelector.FileName);
                        }
                        else
                        {
                            return "";
                        }
                    }
                case EnumPropertyType.EPT_Plot_RCidx:
                    {
                        string filter = "rc配置文件 (*.rcdb,*.rcidx)|*.rcdb;*.rcidx";
                        string initDir = EditorLayer.WorkingDir + "\\data\\souce";
                        FileSelectEditor fileSelector = new FileSelectEditor(filter, initDir);
                        if (fileSelector.ShowDialog())
                        {
                            return FileHelper.GetRelativePath(EditorLayer.WorkingDir, fileSelector.FileName);
                        }
                        else
                        {
                            return string.Empty;
                        }
                    }
                // The object's color updates live: each change in the dialog runs
                // CPDialog_AfterColorChangeEvent, which finds the object and type through the Pair
                // in Tag. Closing without OK writes the original color back so the preview is
                // undone, and that original color is returned.
                case EnumPropertyType.EPT_PointLight_Color:
                case EnumPropertyType.EPT_FLEXEFFECT_Color:
                case EnumPropertyType.EPT_MATERIAL_VOLUME_Albedo:
                case EnumPropertyType.EPT_MATERIAL_VOLUME_Emissive:
                    {
                        KObject obj = baseClass0 as KObject;
                        Color tempColor = (Color)obj[eType];
                        using (EditorControl.ColorPickerDialog dialog = new EditorControl.ColorPickerDialog(tempColor))
                        {
                            dialog.colorNew = tempColor;
                            dialog.updateValue();
                            dialog.Tag = new System.Web.UI.Pair(obj, eType);
                            dialog.AfterColorChangeEvent += CPDialog_AfterColorChangeEvent;
                            if (dialog.ShowDialog() == DialogResult.OK)
                            {
                                tempColor = dialog.colorNew;
                            }
                            else
                            {
                                tempColor = dialog.colorOld;
                                CommandHelper.SetObjectProperty(obj.ID, eType, 0, tempColor);
                            }
                        }
                        return tempColor;
                    }
                // Decal materials use the same live-preview pattern: each change in the browser is
                // written at once, and closing without OK writes the starting value back and
                // returns it.
                case EnumPropertyType.EPT_Decal_MaterialName:
                    {
                        string value = itemTemp.Value as string;
                        KObject obj = baseClass0 as KObject;
                        using (MovieEditor.ResourceExplorer.JsonInsBrowser dialog = new MovieEditor.ResourceExplorer.JsonInsBrowser(value))
                        {
                            dialog.Init("Root\\官方资源\\JsonIns材质\\贴花");
                            dialog.Tag = obj;
                            dialog.AfterJsonInsChangeEvent += JsonInsBrowser_AfterJsonInsChangeEvent;
                            if (dialog.ShowDialog() == DialogResult.OK)
                            {
                                value = dialog.NewJsonIns;
                            }
                            else
                            {
                                CommandHelper.SetObjectProperty(obj.ID, EnumPropertyType.EPT_Decal_MaterialName, 0, value);
                            }
                        }
                        return value;
                    }
            }
            return null;
        }

        /// <summary>
        /// Live-preview handler for the decal browser: writes the newly selected JSON instance to
        /// the object carried in the event's Tag.
        /// </summary>
        private void JsonInsBrowser_AfterJsonInsChangeEvent(object sender, MovieEditor.ResourceExplorer.JsonInsChangeEventArgs e)
        {
            CommandHelper.SetObjectProperty((e.Tag as KObject).ID, EnumPropertyType.EPT_Decal_MaterialName, 0, e.NewJsonIns);
        }

        /// <summary>
        /// Live-preview handler for the color dialog; the Pair set in Tag before ShowDialog gives
        /// the object and the property type to write.
        /// </summary>
        private void CPDialog_AfterColorChangeEvent(object sender, EditorControl.ColorChangeEventArgs e)
        {
            System.Web.UI.Pair tempPair = e.Tag as System.Web.UI.Pair;
            KObject tempObj = tempPair.First as KObject;
            EnumPropertyType eType = (EnumPropertyType)tempPair.Second;

            CommandHelper.SetObjectProperty(tempObj.ID, eType, 0, e.NewColor);
        }

        /// <summary>
        /// No tree values are supplied by this class; the handler returns null.
        /// </summary>
        private object OnGetTreeValueEvent(CustomClass sender, TreeValueEventArgs e)
        {
            return null;
        }

        /// <summary>
        /// 解析单个MovieObject的参数
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        public static CustomClassEx Parse(string content)
        {
            // Each semicolon-separated entry has the form id,name,value,typeName; the value is
            // converted to the named type, and every property gets type 0 and is editable and
            // visible. Example: "a,W,10,System.Int32;b,H,20,System.Int32" gives two Int32
            // properties and DisplayValue "10,20".
            CustomClassEx customTemp = new CustomClassEx();
            string[] strLines = content.Split(';');
            string displayValue = string.Empty;
            foreach (string strLine in strLines)
            {
                // Line breaks around entries are removed, so each entry may sit on its own line;
                // blank entries are skipped.
                string strTemp = strLine.Trim('\r', '\n');
                if (strTemp != "")
                {
                    string[] strRows = strTemp.Split(',');
                    string id = strRows[0];
                    int type = 0;
                    string name = strRows[1];
                    string value = strRows[2];
                    string strControlType = strRows[3];
                    displayValue += value + ",";
                    // Type.GetType must resolve the name, as with System.Int32; an unresolved name
                    // gives null and ChangeType then throws.
                    Type typeTemp = Type.GetType(strControlType);
                    object valueTemp = Convert.ChangeType(value, typeTemp);
                    CustomProperty temp = new CustomProperty(customTemp,
                              id, type, name, valueTemp, false, true, MovieEditor.Property.enumValueType.enumString);
                    customTemp.Add(temp);
                }

            }
            // Drops the trailing comma; at least one nonblank entry is required, or Substring gets
            // a negative length and throws.
            customTemp.DisplayValue = displayValue.Substring(0, displayValue.Length - 1);
            return customTemp;
        }

        /// <summary>
        /// 取得指定类型的所有自定义属性
        /// 主要是为了处理某个属性改变时，怎么更改其他只读属性
        /// </summary>
        /// <param name="eType"></param>
        /// <returns></returns>
        public CustomProperty[] GetCustomProperties(EnumPropertyType eType)
        {
            // All sub-properties of a split value share the row's type, so for EPT_Object_Trans
            // this returns all nine components.
            List<CustomProperty> list = new List<CustomProperty>();
            foreach (CustomProperty p in List)
            {
                if (p.Type == (int)eType)
                    list.Add(p);
            }

            return list.ToArray();
        }

        /// <summary>
        /// Keeps the rows of tabA that match some row of tabB, in tabA's order and with tabA's
        /// columns; matching compares property types only, at one comparison per pair of rows.
        /// </summary>
        private DataTable DataTableIntersection(DataTable tabA, DataTable tabB)
        {
            DataTable tabRes = tabA.Clone();
            foreach (DataRow rowA in tabA.Rows)
            {
                if (DataTableRowExist(rowA, tabB))
                {
                    tabRes.ImportRow(rowA);
                }
            }
            return tabRes;
        }

        /// <summary>
        /// Linear scan that returns true at the first row of tab accepted by DataTableRowEqual; an
        /// empty table gives false.
        /// </summary>
        private Boolean DataTableRowExist(DataRow row, DataTable tab)
        {
            foreach (DataRow rowA in tab.Rows)
            {
                if (DataTableRowEqual(row, rowA))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 根据属性类型比较，部分类型始终视为不同的属性
        /// </summary>
        /// <param name="rowA"></param>
        /// <param name="rowB"></param>
        /// <returns></returns>
        private Boolean DataTableRowEqual(DataRow rowA, DataRow rowB)
        {
            // Rows match when their EnumPropertyType cells parse to the same member, except three
            // types that never match, so Bind_SourceElementID, Script_Param and Music_FileName
            // drop out of any intersection. Example: two EPT_Object_Trans rows match; two
            // EPT_Action_Script_Param rows do not.
            string strTypeA = rowA["EnumPropertyType"].ToString();
            string strTypeB = rowB["EnumPropertyType"].ToString();
            object nTypeA = Enum.Parse(typeof(EnumPropertyType), strTypeA.Trim());
            object nTypeB = Enum.Parse(typeof(EnumPropertyType), strTypeB.Trim());
            if (nTypeA == null || nTypeB == null)
                return false;
            return ((int)nTypeA) == ((int)nTypeB)
                && ((int)nTypeA) != ((int)EnumPropertyType.EPT_Action_Bind_SourceElementID)
                && ((int)nTypeA) != ((int)EnumPropertyType.EPT_Action_Script_Param)
                && ((int)nTypeA) != ((int)EnumPropertyType.EPT_Action_Music_FileName);
        }
    }
}
