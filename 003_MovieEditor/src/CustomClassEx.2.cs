/*
 * Builds the property-grid model for one or more bound editor objects and sends grid edits back to
 * them. Attch loads each bound object's property template table and intersects the tables when
 * several objects are bound. AddProperty turns each template row into one or more CustomProperty
 * entries, and GetProperties exposes the visible entries as descriptors, flattening some nested
 * CustomClassEx values. Edits come back through the handlers built in AllEvents:
 * BeforePropertyChangedEvent converts a new value to its stored form and passes it to
 * PlotDataManager, and OnCustomEditorEditValueEvent opens pickers and dialogs. Most members read
 * the bound-object list m_lstBaseClass, so Attch must run before values are read or edits are
 * applied.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using MovieEditor.DataLayer;
using MovieEditor.Property;

namespace MovieEditor
{
    /// <summary>
    /// A CustomClass that also implements ICustomTypeDescriptor, so a property grid reads its
    /// entries through GetProperties instead of through reflection over real members.
    /// </summary>
    public class CustomClassEx : CustomClass, ICustomTypeDescriptor
    {
        /// <summary>
        /// Set by AddCustomProperty when a nested CustomClassEx is added as the value of one of
        /// this instance's properties.
        /// </summary>
        private CustomClassEx m_parent;
        /// <summary>
        /// Built lazily by AllEvents on first access and cached here, so every later access returns
        /// the same delegate instances.
        /// </summary>
        private Hashtable m_events;
        /// <summary>
        /// The objects the grid currently edits. Index 0 supplies the displayed values and the
        /// context for custom editors, while edits from BeforePropertyChangedEvent go to each
        /// entry.
        /// </summary>
        private List<KBaseClass> m_lstBaseClass = new List<KBaseClass>();

        public CustomClassEx()
        {
            // Registers the four change and editor handlers with the base class; reading AllEvents
            // here creates the handler table.
            SetEvents(AllEvents);
        }

        /// <summary>
        /// The owning CustomClassEx when this instance is the value of another instance's property;
        /// null for a top-level instance.
        /// </summary>
        public CustomClassEx Parent
        {
            get { return m_parent; }
            set { m_parent = value; }
        }

        /// <summary>
        /// Returns the live list rather than a copy, so callers that add or remove entries change
        /// which objects later edits reach.
        /// </summary>
        public List<KBaseClass> BaseClassList
        {
            get { return m_lstBaseClass; }
        }

        //绑定
        public void Attch(KBaseClass baseClass)
        {
            // Both the property list and the bound list are emptied first; without this,
            // properties from a previous binding would stay mixed in with the new rows.
            Clear();
            m_lstBaseClass.Clear();
            m_lstBaseClass.Add(baseClass);

            //读取模板信息
            System.Data.DataTable pTable = PropertyTemplate.Instance.GetTemplate(baseClass.InstanceType, baseClass.PropertyTemplateID);
            
            // With no template the grid shows no properties, but the object stays bound, so value
            // lookups and edit handlers still see it.
            if (pTable == null)
            {
                return ;
            }

            // A template row may yield no property (a script parameter row with no script), one
            // property, or several (nine for a transform, three for a camera target).
            foreach (System.Data.DataRow row in pTable.Rows)
            {
                AddProperty(row);
            }
        }

        /// <summary>
        /// Binds several objects so one grid edits them all at once. Only template rows whose
        /// property type appears in every template survive, through repeated intersection. For
        /// example, A with types {Alpha, Width} and B with {Alpha, Color} leave only the Alpha row,
        /// taken from A's table. Objects without a template are skipped instead of emptying the
        /// result. Once two templates have been intersected, the play-type, animation-index and
        /// face-motion rows drop out, because DataTableRowEqual never matches them.
        /// </summary>
        public  void Attch(List<KBaseClass> lstBaseClass)
        {
            System.Data.DataTable pTemplateTab = null;
            Clear();
            // The caller's list object is stored as it is, not copied, so later changes the caller
            // makes to that list also change what this instance edits.
            m_lstBaseClass = lstBaseClass;
            
            for (int nUsedBefore = 0; nUsedBefore < lstBaseClass.Count; ++nUsedBefore)
            {
                KBaseClass tempValue = lstBaseClass[nUsedBefore];

                System.Data.DataTable selTemTable = PropertyTemplate.Instance.GetTemplate(tempValue.InstanceType, tempValue.PropertyTemplateID);

                if (null != selTemTable)
                {
                    if (null == pTemplateTab)
                    {
                        // The first template found seeds the running result as a separate copy,
                        // and each later template narrows it through DataTableIntersection.
                        pTemplateTab = selTemTable.Copy();
                    }
                    else
                        pTemplateTab = DataTableIntersection(pTemplateTab, selTemTable).Copy();
                }
            }
            // Reached when the list is empty or no bound object had a template; the property list
            // then stays empty after the Clear above.
            if (pTemplateTab == null)
            {
                return;
            }
            foreach (System.Data.DataRow row in pTemplateTab.Rows)
            {
                AddProperty(row);
            }

        }

        /// <summary>
        /// Displayed values come only from the first bound object, even when several are bound. An
        /// empty list gives null, which AddProperty turns into per-type defaults such as 0f, "No
        /// Track" or the first enum member it names.
        /// </summary>
        protected object GetSingleClassValue(EnumPropertyType eType)
        {
            if (m_lstBaseClass.Count == 0)
            {
                return null;
            }

            return m_lstBaseClass[0][eType];
        }

        /// <summary>
        /// Returns 0 when nothing is bound, and that 0 is then used as the action id in the
        /// CommandHelper lookups in AddProperty.
        /// </summary>
        protected uint GetSingleObjectID()
        {
            if (m_lstBaseClass.Count == 0)
                return 0;
            return m_lstBaseClass[0].ID;
        }

        /// <summary>
        /// Reads the columns id, EnumPropertyType, name, readonly, visible, enumValueType and
        /// category from one template row, plus the optional slider columns, and then adds
        /// properties according to the property type. Any exception from parsing, from a cast or
        /// from a lookup is caught below and reported in a message box. Properties added for this
        /// row before the failure stay in the list, and Attch goes on to the next row.
        /// </summary>
        protected void AddProperty(System.Data.DataRow curRow)
        {
            try
            {
                string sID = curRow["id"].ToString().Trim();
                string sType = curRow["EnumPropertyType"].ToString().Trim();
                // Enum.Parse throws for a name that is not a member of EnumPropertyType, so a row
                // with an unknown type ends in the catch block and adds nothing.
                int nType = (int)Enum.Parse(typeof(EnumPropertyType),sType);
                string sName = LanguageManager.Instance.GetEnumReadableName(LanguageManager.EnumNamesType.EnumPropertyType, sType, curRow["name"].ToString().Trim());
                // The readonly and visible columns are integer flags where any nonzero value means
                // true; a blank or non-numeric cell makes int.Parse throw.
                bool bReadOnly = (int.Parse(curRow["readonly"].ToString().Trim()) != 0);
                bool bVisible = (int.Parse(curRow["visible"].ToString().Trim()) != 0);
                enumValueType vtType = (enumValueType)Enum.Parse(typeof(enumValueType), curRow["enumValueType"].ToString().Trim());
                string strCategory = curRow["category"].ToString().Trim();
                string strCategory_Display = LanguageManager.Instance.GetEnumReadableName(LanguageManager.EnumNamesType.EnumPropertyTypeCategory, strCategory, null);
                // The raw stored value of the first bound object. Several cases below ignore it
                // and query CommandHelper or the post-render parameters instead.
                object value = GetSingleClassValue((EnumPropertyType)nType);

                // These defaults matter only when at least one slider column is filled in. For
                // example, a row that gives only SliderStepValue 0.5 gets a slider from -1000 to
                // 3000 with step 0.5.
                float SliderMinValue = -1000.0f;
                float SliderMaxValue = 3000.0f;
                float SliderStepValue = 1.0f;
                bool hasSlideConverter = false;
                ExternInfoSlider sliderConverter = null;
                // Seven columns are the base set read above, so only longer rows are checked for
                // slider columns.
                if (curRow.ItemArray.Length > 7)
                {
                    // A blank string counts the same as DBNull, so an empty cell leaves that
                    // default in place.
                    if (!curRow.IsNull("SliderMinValue") && curRow["SliderMinValue"].ToString() != "")
                    {
                        SliderMinValue = float.Parse(curRow["SliderMinValue"].ToString().Trim());
                        hasSlideConverter = true;
                    }
                    if (!curRow.IsNull("SliderMaxValue") && curRow["SliderMaxValue"].ToString() != "")
                    {
                        SliderMaxValue = float.Parse(curRow["SliderMaxValue"].ToString().Trim());
                        hasSlideConverter = true;
                    }
                    if (!curRow.IsNull("SliderStepValue") && curRow["SliderStepValue"].ToString() != "")
                    {
                        SliderStepValue = float.Parse(curRow["SliderStepValue"].ToString().Trim());
                        hasSlideConverter = true;
                    }
                    // The slider info is built here but attached only after the switch, to
                    // whichever property pItem ends up holding.
                    if (hasSlideConverter)
                    {
                        sliderConverter = new ExternInfoSlider();
                        sliderConverter.fMaximum = SliderMaxValue;
                        sliderConverter.fMinimum = SliderMinValue;
                        sliderConverter.fStep = SliderStepValue;
                        sliderConverter.bFloatSupport = true;
                    }
                }

                // Holds the last property added for this row. Cases that add a property without
                // assigning it, such as the active camera and script parameters, get no slider
                // info.
                CustomProperty pItem = null;
                //绑定枚举集
                switch ((EnumPropertyType)nType)
                {
                    // A transform expands into nine float sub-properties with IDs "0" to "8": 0-2
                    // position, 3-5 scale and 6-8 rotation. BeforePropertyChangedEvent parses the
                    // ID back to pick the component it sets with Helper.SetTRSValue. When nothing
                    // is bound, every component shows 0f.
                    case EnumPropertyType.EPT_Object_Trans:
                    case EnumPropertyType.EPT_Object_InitTrans:
                        {
                            object objVal = null;
                            // The labels repeat X, Y, Z for each group; the category (Position,
                            // Scale or Rotation) is what tells the groups apart in the grid.
                            string[] TRS_Position = {"X", "Y", "Z", "X", "Y", "Z", "X", "Y", "Z" };
                            for (int nIndex = 0; nIndex < 3; nIndex++)
                            {
                                objVal = (value==null)?0f:Helper.GetTRSValue((KTRSValue)value, nIndex);
                                pItem = AddCustomProperty(nIndex.ToString(), nType, TRS_Position[nIndex], objVal, bReadOnly, bVisible, vtType, LanguageManager.Instance.GetEnumReadableName(LanguageManager.EnumNamesType.EnumPropertyTypeCategory,"Position",null));
                            }
                            for (int nIndex = 3; nIndex < 6; nIndex++)
                            {
                                objVal = (value == null) ? 0f : Helper.GetTRSValue((KTRSValue)value, nIndex);
                                pItem = AddCustomProperty(nIndex.ToString(), nType, TRS_Position[nIndex], objVal, bReadOnly, bVisible, vtType, LanguageManager.Instance.GetEnumReadableName(LanguageManager.EnumNamesType.EnumPropertyTypeCategory, "Scale", null));
                            }
                            for (int nIndex = 6; nIndex < 9; nIndex++)
                            {
                                // Rotation ignores the template's value type and slider columns
                                // and always uses a float slider from -3.14 to 3.14 with step 0.1.
                                // A new slider object is made for each component, and the last one
                                // is attached again after the switch.
                                sliderConverter = new ExternInfoSlider();
                                sliderConverter.fMaximum = 3.14f;
                                sliderConverter.fMinimum = -3.14f;
                                sliderConverter.fStep = 0.1f;
                                sliderConverter.bFloatSupport = true;

                                objVal = (value == null) ? 0f : Helper.GetTRSValue((KTRSValue)value, nIndex);
                                pItem = AddCustomProperty(nIndex.ToString(), nType, TRS_Position[nIndex], objVal, bReadOnly, bVisible, enumValueType.vtFloatSlider, LanguageManager.Instance.GetEnumReadableName(LanguageManager.EnumNamesType.EnumPropertyTypeCategory, "Rotation", null));
                                pItem.EditorExternInfo = sliderConverter;
                            }                         

                        }
                        break;                  
                    // The camera target expands into three float sub-properties with IDs "0", "1"
                    // and "2", matched by the X/Y/Z switch in BeforePropertyChangedEvent. All
                    // three share one category key.
                    case EnumPropertyType.EPT_Object_CameraTarget_InitTrans:
                        {
                            string[] Position = { "X", "Y", "Z"};
                            string[] Position_Disp = { "视点位置", "视点位置", "视点位置"};
                            // Zeros are shown when nothing is bound; otherwise the stored value
                            // must unbox as a Positon3D.
                            float[] Position_Val = {0,0,0};
                            if(value!=null)
                            {
                                Positon3D tempVal = (Positon3D)value;
                                Position_Val[0]=tempVal.X;
                                Position_Val[1]=tempVal.Y;
                                Position_Val[2]=tempVal.Z;
                            }
                            for (int nIndex = 0; nIndex < 3; nIndex++)
                            {
                                pItem = AddCustomProperty(nIndex.ToString(), nType, Position[nIndex], Position_Val[nIndex], bReadOnly, bVisible, vtType, LanguageManager.Instance.GetEnumReadableName(LanguageManager.EnumNamesType.EnumPropertyTypeCategory, Position_Disp[nIndex], null));
                            }
                        }
                        break;

                    // Enum-typed properties unbox the stored value into the enum and fall back to
                    // a fixed member when nothing is bound. BeforePropertyChangedEvent writes
                    // these types back as int.
                    case EnumPropertyType.EPT_Action_FollowType:
                        {
                            enumTrackFollowType followType = enumTrackFollowType.X;
                            followType = (enumTrackFollowType)(value == null ? followType : value);
                            pItem = AddCustomProperty(sID, nType, sName, followType, bReadOnly, bVisible, vtType, strCategory_Display);
                        }
                        break;
                    case EnumPropertyType.EPT_Action_Track_Usage:
                        {
                            EnumTrackUsage followType = EnumTrackUsage.ETU_Normal;
                            followType = (EnumTrackUsage)(value == null ? followType : value);
                            pItem = AddCustomProperty(sID, nType, sName, followType, bReadOnly, bVisible, vtType, strCategory_Display);
                        }
                        break;
                    // A stored element id is shown as that element's name. A null value gives id
                    // 0, and an id with no element shows "No Track". The custom editor for this
                    // type returns the new id as an int, not the name.
                    case EnumPropertyType.EPT_Action_Track_DataTrackID:
                        {
                            string strName = "No Track";
                            uint nID = (uint)(value == null ? 0 : (int)value);
                            KElement element = PlotDataManager.Instance.PlotData.GetElement(nID);
                            if (element != null)
                            {
                                strName = element.MovieObject.Text;
                            }
                            pItem = AddCustomProperty(sID, nType, sName, strName, bReadOnly, bVisible, vtType, strCategory_Display);
                        }
                        break;
                    // Same id-to-name lookup as the data track, but the property is not assigned
                    // to pItem, so no slider info is attached afterwards.
                    case EnumPropertyType.EPT_Action_ActiveCameraElementID:
                        {
                            string objName = "No Active Camera";
                            uint nID = (uint)(value == null ? 0 : (int)value);
                            KElement element = PlotDataManager.Instance.PlotData.GetElement(nID);
                            if (element != null)
                            {
                                objName = element.MovieObject.Text;
                            }
                            AddCustomProperty(sID, nType, sName, objName, bReadOnly, bVisible, vtType, strCategory_Display);
                        }
                        break;
                    // LookAt targets and bind sources share the id-to-name display; their custom
                    // editors reject picking the acting object's own element.
                    case EnumPropertyType.EPT_Action_LookAt_Object:
                    case EnumPropertyType.EPT_Action_Bind_SourceElementID:
                        {
                            string strObjName = "No object";
                            uint nID = (uint)(value == null ? 0 : (int)value);
                            KElement element = PlotDataManager.Instance.PlotData.GetElement(nID);
                            if (element != null)
                            {
                                strObjName = element.MovieObject.Text;
                            }
                            pItem = AddCustomProperty(sID, nType, sName, strObjName, bReadOnly, bVisible, vtType, strCategory_Display);
                        }
                        break;
                    // The enum value is shown as a localized string through LanguageManager, with
                    // "Error" passed as the last argument. The custom editor returns null for this
                    // type.
                    case EnumPropertyType.EPT_Action_SubTitles_Type:
                        EnumSubTitlesType type = EnumSubTitlesType.ESTT_NPCName;
                        type = (EnumSubTitlesType)(value == null ? type : value);
			            string strtype = null;

                        strtype = LanguageManager.Instance.GetEnumReadableName(LanguageManager.EnumNamesType.EnumSubTitlesType, type.ToString(), "Error");
                        pItem = AddCustomProperty(sID, nType, sName, strtype, bReadOnly, bVisible, vtType, strCategory_Display);
                        break;
                    case EnumPropertyType.EPT_Action_Bind_CameraType:
                        EnumBindCameraType bindtype = EnumBindCameraType.ENUM_CAMERA_DEFAULT;
                        bindtype = (EnumBindCameraType)(value == null ? bindtype : value);
                        pItem = AddCustomProperty(sID, nType, sName, bindtype, bReadOnly, bVisible, vtType, strCategory_Display);
                        break;
                    // The stored animation index is shown as the name EditorConfig gives for it;
                    // the custom editor returns the newly chosen index.
                    case EnumPropertyType.EPT_Action_Animation_AniID:
                        int nAniIndex = (value == null) ? 0 : (int)value;
                        string strAni = EditorConfig.Instance.GetAnimationName(nAniIndex);                  
                        pItem = AddCustomProperty(sID, nType, sName, strAni, bReadOnly, bVisible, vtType, strCategory_Display);                    
                        break;
                    case EnumPropertyType.EPT_Action_FaceMotionType:
                        int nFaceIndex = (value == null) ? 0 : (int)value;
                        string strFaceAni =  EditorConfig.Instance.GetFaceAniType(nFaceIndex);
                        pItem = AddCustomProperty(sID, nType, sName, strFaceAni, bReadOnly, bVisible, vtType, strCategory_Display);
                        break;
                    case EnumPropertyType.EPT_Action_Animation_SplitType:
                        ANI_SPLIT_TYPE pType = ANI_SPLIT_TYPE.SPLIT_TOP;
                        pType = (ANI_SPLIT_TYPE)(value == null ? pType : value);
                        pItem = AddCustomProperty(sID, nType, sName, pType, bReadOnly, bVisible, vtType, strCategory_Display);
                        break;
                    case EnumPropertyType.EPT_Action_Animation_PlayType:
                        ANIMATIONPLAYMODE playType = ANIMATIONPLAYMODE.ONCE;
                        playType = (ANIMATIONPLAYMODE)(value == null ? playType : value);
                        pItem = AddCustomProperty(sID, nType, sName, playType, bReadOnly, bVisible, vtType, strCategory_Display);
                        break;
                    case EnumPropertyType.EPT_Action_Ghost_Type:
                        EnumGhostType enumGhostType = EnumGhostType.EGT_STATIC;
                        enumGhostType = (EnumGhostType)(value == null ? enumGhostType : value);
                        pItem = AddCustomProperty(sID, nType, sName, enumGhostType, bReadOnly, bVisible, vtType, strCategory_Display);
                        break;
                    // Each script parameter becomes its own string-typed property, with the
                    // parameter name as both ID and label and the script name as category.
                    // BeforePropertyChangedEvent later uses that ID as the key into a cloned
                    // KScript. A null value adds nothing for the row.
                    case EnumPropertyType.EPT_Action_Script_Param:
                        if (value == null)
                            break;
                        KScript kValue = (KScript)value;
                        foreach (KeyValuePair<string, object> var in kValue.Params)
                        {
                            AddCustomProperty(var.Key, nType, var.Key, var.Value, bReadOnly, bVisible, enumValueType.vtString, kValue.Name);
                        }
                        break;
                    case EnumPropertyType.EPT_Action_TransitionType:
                        // Falls back to the first member named here when nothing is bound.
                        EnumTransitionType type1 = EnumTransitionType.淡入;
                        type1 = (EnumTransitionType)(value == null ? type1 : value);
                        pItem = AddCustomProperty(sID, nType, sName, type1, bReadOnly, bVisible, vtType, strCategory_Display);
                        break;
                    case EnumPropertyType.EPT_Action_Transition_BlendColor:
                        // The color is stored as an ARGB int; BeforePropertyChangedEvent turns the
                        // edited Color back into an int with ToArgb.
                        System.Drawing.Color color = (value == null) ? System.Drawing.Color.Black : System.Drawing.Color.FromArgb((int)value);
                        pItem = AddCustomProperty(sID, nType, sName, color, bReadOnly, bVisible, vtType, strCategory_Display);
                        break;

                    // Subtitle geometry is read from CommandHelper for the first bound object's id
                    // rather than from the template value. The (float) cast unboxes, so the
                    // returned object must be a boxed float. The custom editor writes these types
                    // back through SetActionProperty.
                    case EnumPropertyType.EPT_Action_SubTitles_X:
                        float nX = (float)CommandHelper.GetActionProperty(GetSingleObjectID(), EnumPropertyType.EPT_Action_SubTitles_X, 0);
                        pItem = AddCustomProperty(sID, nType, sName, nX, bReadOnly, bVisible, vtType, strCategory_Display);
                        break;
                    case EnumPropertyType.EPT_Action_SubTitles_Y:
                        float nY = (float)CommandHelper.GetActionProperty(GetSingleObjectID(), EnumPropertyType.EPT_Action_SubTitles_Y, 0);
                        pItem = AddCustomProperty(sID, nType, sName, nY, bReadOnly, bVisible, vtType, strCategory_Display);
                        break;
                    case EnumPropertyType.EPT_Action_SubTitles_Width:
                        float nWidth = (float)CommandHelper.GetActionProperty(GetSingleObjectID(), EnumPropertyType.EPT_Action_SubTitles_Width, 0);
                        pItem = AddCustomProperty(sID, nType, sName, nWidth, bReadOnly, bVisible, vtType, strCategory_Display);
                        break;
                    case EnumPropertyType.EPT_Action_SubTitles_Height:
                        float nHeight = (float)CommandHelper.GetActionProperty(GetSingleObjectID(), EnumPropertyType.EPT_Action_SubTitles_Height, 0);
                        pItem = AddCustomProperty(sID, nType, sName, nHeight, bReadOnly, bVisible, vtType, strCategory_Display);
                        break;
                    case EnumPropertyType.EPT_Action_SubTitles_Alpha:
                        float nAlpha = (float)CommandHelper.GetActionProperty(GetSingleObjectID(), EnumPropertyType.EPT_Action_SubTitles_Alpha, 0);
                        pItem = AddCustomProperty(sID, nType, sName, nAlpha, bReadOnly, bVisible, vtType, strCategory_Display);
                        break;
                    case EnumPropertyType.EPT_Action_SubTitles_Rotation:
                        float nRotation = (float)CommandHelper.GetActionProperty(GetSingleObjectID(), EnumPropertyType.EPT_Action_SubTitles_Rotation, 0);
                        pItem = AddCustomProperty(sID, nType, sName, nRotation, bReadOnly, bVisible, vtType, strCategory_Display);
                        break;
                    // The two track-blur values are global post-render parameters, not per-object
                    // values, so every bound object shows the same number.
                    case EnumPropertyType.EPT_Action_TrackBlur_SampleDistTimeLine:
                         {
                             float fBlurSampleDist = CommandHelper.GetPostRenderParam(EnumPostRenderParamType.TrackBlur_SampleDist).fValue;
                             pItem = AddCustomProperty(sID, nType, sName, fBlurSampleDist, bReadOnly, bVisible, vtType, strCategory_Display);
                         }
                         break;
                    case EnumPropertyType.EPT_Action_TrackBlur_SampleStrengthTimeLine:
                         {
                             float fBlurSampleStrength = CommandHelper.GetPostRenderParam(EnumPostRenderParamType.TrackBlur_SampleStrength).fValue;
                             pItem = AddCustomProperty(sID, nType, sName, fBlurSampleStrength, bReadOnly, bVisible, vtType, strCategory_Display);
                         }
                         break;
                    case EnumPropertyType.EPT_Action_ScreenSFX_X:
                        {
                            float nSFX_X = (float)CommandHelper.GetActionProperty(GetSingleObjectID(), EnumPropertyType.EPT_Action_ScreenSFX_X, 0);
                            pItem = AddCustomProperty(sID, nType, sName, nSFX_X, bReadOnly, bVisible, vtType, strCategory_Display);
                        }
                        break;
                    case EnumPropertyType.EPT_Action_ScreenSFX_Y:
                        {
                            float nSFX_Y = (float)CommandHelper.GetActionProperty(GetSingleObjectID(), EnumPropertyType.EPT_Action_ScreenSFX_Y, 0);
                            pItem = AddCustomProperty(sID, nType, sName, nSFX_Y, bReadOnly, bVisible, vtType, strCategory_Display);
                        }
                        break;
                    // These four share one read path by passing the row's own property type to
                    // GetActionProperty.
                    case EnumPropertyType.EPT_Action_ScreenSFX_SCALE_X:
                    case EnumPropertyType.EPT_Action_ScreenSFX_SCALE_Y:
                    case EnumPropertyType.EPT_Action_ScreenSFX_SCALE_Z:
                    case EnumPropertyType.EPT_Action_ScreenSFX_PLAY_SPEED:
                        {
                            float val = (float)CommandHelper.GetActionProperty(GetSingleObjectID(), (EnumPropertyType)nType, 0) ;
                            pItem = AddCustomProperty(sID, nType, sName, val, bReadOnly, bVisible, vtType, strCategory_Display);
                        }
                        break;
                    case EnumPropertyType.EPT_Light_TextureSizeMode:
                        {
                            TEXTURESIZEMODE tPara = TEXTURESIZEMODE.SIZE_128;
                            tPara = (TEXTURESIZEMODE)(value == null ? tPara : value);
                            pItem = AddCustomProperty(sID, nType, sName, tPara, bReadOnly, bVisible, vtType, strCategory_Display);
                        }
                        break;
                    // The stored bind type 0, 1 or 2 is shown as a fixed label; any other value
                    // shows an empty string. The custom editor for the bind name uses the same
                    // codes, with 1 for bone and 2 for socket.
                    case EnumPropertyType.EPT_Action_LookAt_BindType:
                        {
                            int nLookAtBindType = (value == null) ? 0 : (int)value;
                            string sLookAtBindType = string.Empty;
                            switch (nLookAtBindType)
                            {
                                case 0:
                                    sLookAtBindType = "原点";
                                    break;
                                case 1:
                                    sLookAtBindType = "骨骼";
                                    break;
                                case 2:
                                    sLookAtBindType = "插槽";
                                    break;
                                default:
                                    break;
                            }
                            pItem = AddCustomProperty(sID, nType, sName, sLookAtBindType, bReadOnly, bVisible, vtType, strCategory_Display);
                        }
                        break;
                    // Any other type shows the raw stored value, or null when nothing is bound.
                    default:
                        pItem = AddCustomProperty(sID, nType, sName, value, bReadOnly, bVisible, vtType, strCategory_Display);
                        break;
                }

                // Attaches the slider built from the template columns, or null when there was
                // none. For a transform this is the last rotation slider, replacing any template
                // slider.
                if (pItem != null)
                {
                    pItem.EditorExternInfo = sliderConverter;
                }

            }
            catch (Exception e)
            {
                // The message names only the exception text, not the row, so the id column of the
                // failing row is not reported.
                string errinfo = "CustomClassEx::AddProperty :" + e.Message;
                MessageBox.Show(errinfo);
            }
        }

        /// <summary>
        /// Creates a property owned by this instance and appends it. A nested CustomClassEx value
        /// first gets this instance as its Parent and takes the property ID as its own ID.
        /// </summary>
        public CustomProperty AddCustomProperty(string ID, int nType, string sName, object value, bool bReadOnly, bool bVisible, enumValueType vtType,string strCategory)
        {
            if (value is CustomClassEx)
            {
                CustomClassEx custom = (CustomClassEx)value;
                custom.Parent = this;
                custom.ID = ID;
            }

            CustomProperty pProperty = new CustomProperty(this, ID, nType, sName, value, bReadOnly, bVisible, vtType,strCategory);
            Add(pProperty);
            return pProperty;
        }

        /// <summary>
        /// Counts the descriptors GetProperties will create, which sizes its array, so the two
        /// loops must apply the same flattening rule. For example, with Count 1 and a hideable
        /// nested value holding 4 children of which 3 are visible, the result is 3. With Count 3
        /// where the nested value has 2 children, it counts as 1.
        /// </summary>
        public int GetRealPropertySize()
        {
            int nSize = 0;
            CustomProperty iItem ;
            for (int i = 0; i < Count; i++)
            {
                iItem = this[i];
                if (iItem.Visible)
                {
                    if (iItem.Value is CustomClassEx)
                    {
                        CustomClassEx cItem = (CustomClassEx)iItem.Value;
                        if (iItem.IsCanHideNode)
                        {
                            // A hideable nested value is flattened only when this instance has one
                            // property or the nested one has one property; otherwise it counts as
                            // a single row.
                            if (Count == 1 || cItem.Count == 1)
                            {
                                for (int j = 0; j < cItem.Count; j++)
                                {
                                    if (cItem[j].Visible)
                                        nSize++;
                                }
                                continue;
                            }
                        }
                    }
                    nSize++;
                }
            }

            return nSize;
        }


        /// <summary>
        /// ArrayList.ToArray with the Attribute type throws InvalidCastException if any element is
        /// not an Attribute.
        /// </summary>
        private Attribute[] ToAttribute(ArrayList attrs)
        {
            Attribute[] adapters =  (Attribute[])attrs.ToArray(typeof(Attribute));
            return adapters;
        }

        #region ICustomTypeDescriptor 接口实现

        /// <summary>
        /// Walks the properties in order and builds one descriptor per visible row, using the same
        /// flattening rule as GetRealPropertySize. Each property's DefaultValue is set from its
        /// current Value the first time it is seen, hidden ones included, so the first value read
        /// becomes its baseline. On an exception the message names the current property ID, and the
        /// collection is still returned with the descriptors built before the failure.
        /// </summary>
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            CustomProperty pItem = null;
            CustomProperty gItem = null;
            int nSize = GetRealPropertySize();
            // The array length comes from GetRealPropertySize, so any change to the flattening
            // rule here must be mirrored there.
            PropertyDescriptor[] descriptors = new PropertyDescriptor[nSize];

            int nRealIndex = 0;

            try
            {
                for (int i = 0; i < Count; i++)
                {
                    pItem = this[i];
                    if (pItem.Visible)
                    {
                        if (pItem.Value is CustomClassEx)
                        {
                            CustomClassEx cItem = (CustomClassEx)pItem.Value;
                            if ( pItem.IsCanHideNode )
                            {
                                if ( Count==1 || cItem.Count==1 )
                                {//为了合并时能看到属性计数
                                    for (int j = 0; j < cItem.Count; j++)
                                    {
                                        gItem = cItem[j];
                                        if (gItem.Visible)
                                        {
                                            if (gItem.Value is CustomClassEx)
                                            {
												ArrayList ObjAttributes = new ArrayList();
                                                ObjAttributes.AddRange(attributes);
                                                // A flattened child whose own value is a nested
                                                // CustomClassEx gets CustomEditor added on top of
                                                // the caller's attributes.
                                                ObjAttributes.Add(new EditorAttribute(typeof(CustomEditor), typeof(UITypeEditor)));
                                                Attribute[] adapters = ToAttribute(ObjAttributes);
                                                if (null == gItem.DefaultValue)
                                                {
                                                    gItem.DefaultValue = gItem.Value;
                                                }
                                                descriptors[nRealIndex] = new CustomPropertyDescriptor(ref gItem, adapters);
                                            }
                                            else
                                            {
                                                if (null == gItem.DefaultValue)
                                                {
                                                    gItem.DefaultValue = gItem.Value;
                                                }
                                                descriptors[nRealIndex] = new CustomPropertyDescriptor(ref gItem, attributes);
                                            }
                                            nRealIndex++;
                                        }

                                    }


                                    // Skips the parent node itself, so only its visible children
                                    // appear in its place.
                                    continue;
                                }
                         
                            }

                            // A nested value that is not flattened appears as one row with
                            // TextEditor added to the caller's attributes.
                            ArrayList OAttributes = new ArrayList();
                            OAttributes.AddRange(attributes);
                            OAttributes.Add(new EditorAttribute(typeof(TextEditor), typeof(UITypeEditor)));
                            Attribute[] adapter = ToAttribute(OAttributes);

                            if (null == pItem.DefaultValue)
                            {
                                pItem.DefaultValue = pItem.Value;
                            }
                            descriptors[nRealIndex] = new CustomPropertyDescriptor(ref pItem, adapter);
                            nRealIndex++;

                        }
                        else
                        {
                            if (null == pItem.DefaultValue)
                            {
                                pItem.DefaultValue = pItem.Value;
                            }
                            descriptors[nRealIndex] = new CustomPropertyDescriptor(ref pItem, attributes);
                            nRealIndex++;
                        }
                    }
                    else if (null == pItem.DefaultValue)
                    {
                        pItem.DefaultValue = pItem.Value;
                    }
                }
             }
            catch (Exception sss)
            {
                string errMsg = string.Format("在读取 {0} 字段时出现错误，请修改元信息描述数据表。\r\n错误讯息为:{1}", pItem.ID, sss.ToString());
                MessageBox.Show(errMsg);
            }

            return new PropertyDescriptorCollection(descriptors);
        }

        #endregion

        /// <summary>
        /// Maps string keys to the four handlers; the table is created on first access and then
        /// reused.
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
        /// Runs when the grid changes a value. The displayed value is set first, then for each
        /// bound object the new value is converted to the form that object stores and passed to
        /// PlotDataManager by instance type. Types with no branch below pass the raw edited value
        /// through.
        /// </summary>
        private void BeforePropertyChangedEvent(CustomProperty sender, PropertyChangeEventArgs e)
        {
            EnumPropertyType eType = (EnumPropertyType)sender.Type;
            object newValue = e.newvalue;
            sender.Value = e.newvalue;
            // The loop runs over an array copy, so it is not affected if the bound list changes
            // while the change calls run.
            KBaseClass[] baseclasses = new KBaseClass[m_lstBaseClass.Count];
            m_lstBaseClass.CopyTo(baseclasses);
            foreach (KBaseClass baseclass in baseclasses)
            {
                if (eType == EnumPropertyType.EPT_Object_InitTrans || eType == EnumPropertyType.EPT_Object_Trans)
                {
                    // The sub-property ID picks one of the nine components. Each object's own
                    // transform is cloned, so editing ID "4" (scale Y) to 2.0 with objects A and B
                    // keeps each object's position and rotation and sets only their scale Y to
                    // 2.0.
                    int id = int.Parse(sender.ID);
                    object fValue = baseclass[eType];
                    KTRSValue curTrans = (fValue as KTRSValue).Clone() as KTRSValue;
                    Helper.SetTRSValue(ref curTrans, id, (float)e.newvalue);
                    newValue = curTrans;
                }
                else if (eType == EnumPropertyType.EPT_Object_CameraTarget_InitTrans)
                {
                    int id = int.Parse(sender.ID);
                    // Only the component named by the ID (0 X, 1 Y, 2 Z) is replaced; any other ID
                    // passes the stored value on unchanged.
                    Positon3D fValue = (Positon3D)baseclass[eType];
                    switch(id)
                    {
                        case 0:
                            fValue.X = (float)(e.newvalue);
                            break;
                        case 1:
                            fValue.Y = (float)(e.newvalue);
                            break;
                        case 2:
                            fValue.Z = (float)(e.newvalue);
                            break;
                    }
                    newValue = fValue;
                }
                else if (eType == EnumPropertyType.EPT_Action_FollowType)
                {
                    // Enum edits are stored as int, which is what the enum unboxing in AddProperty
                    // reads back.
                    newValue = (int)(enumTrackFollowType)e.newvalue;
                }
                else if (eType == EnumPropertyType.EPT_Action_Track_Usage)
                {
                    newValue = (int)(EnumTrackUsage)e.newvalue;
                }
                else if (eType == EnumPropertyType.EPT_Action_Animation_SplitType)
                {
                    newValue = (int)(ANI_SPLIT_TYPE)e.newvalue;
                }
                else if (eType == EnumPropertyType.EPT_Action_Animation_PlayType)
                {
                    newValue = (int)(ANIMATIONPLAYMODE)e.newvalue;
                }
                else if (eType == EnumPropertyType.EPT_Action_TransitionType)
                {
                    newValue = (int)(EnumTransitionType)e.newvalue;
                }
                else if (eType == EnumPropertyType.EPT_Action_Transition_BlendColor)
                {
                    // Inverse of the Color.FromArgb conversion in AddProperty.
                    newValue = ((System.Drawing.Color)e.newvalue).ToArgb();
                }
                else if (eType == EnumPropertyType.EPT_Action_Ghost_Type)
                {
                    newValue = (int)(EnumGhostType)e.newvalue;
                }
                else if (eType == EnumPropertyType.EPT_Action_Bind_CameraType)
                {
                    newValue = (int)(EnumBindCameraType)e.newvalue;
                }
                else if (eType == EnumPropertyType.EPT_Action_Script_Param)
                {
                    // The script is cloned and only the parameter whose name equals the property
                    // ID is replaced, so the object's other parameters keep their values.
                    object fValue = baseclass[eType];
                    KScript value = (fValue as KScript).Clone() as KScript;
                    value[sender.ID] = e.newvalue;
                    newValue = value;
                }
				else if (eType == EnumPropertyType.EPT_Action_TrackBlur_SampleDistTimeLine)//更改全局后处理参数
				{
					// The edited float goes to the global post-render parameter, set once per
					// bound object, while the value passed on for the object is a clone of its
					// current timeline.
					KPostRenderParam temp = new KPostRenderParam();
					temp.fValue = (float)e.newvalue;
					CommandHelper.SetPostRenderParam(EnumPostRenderParamType.TrackBlur_SampleDist, temp);
					object fValue = baseclass[eType];
					MovieEditor.TimeLine.KTimeLine value =( fValue as MovieEditor.TimeLine.KTimeLine).Clone() as MovieEditor.TimeLine.KTimeLine;
					newValue = value;
				}
				else if (eType == EnumPropertyType.EPT_Action_TrackBlur_SampleStrengthTimeLine) 
				{
					KPostRenderParam temp = new KPostRenderParam();
					temp.fValue = (float)e.newvalue;
					CommandHelper.SetPostRenderParam(EnumPostRenderParamType.TrackBlur_SampleStrength, temp);
					object fValue = baseclass[eType];
					MovieEditor.TimeLine.KTimeLine value = (fValue as MovieEditor.TimeLine.KTimeLine).Clone() as MovieEditor.TimeLine.KTimeLine;
					newValue = value;
				}

                // Instance types other than object, action and plot receive no change call.
                if (baseclass.InstanceType == EnumInstanceType.EIT_Object)
                {
                    // change object's param
                    PlotDataManager.Instance.ChangeObjectValue(this, baseclass.ID, eType, newValue, true);
                }
                else if (baseclass.InstanceType == EnumInstanceType.EIT_Action)
                {
                    PlotDataManager.Instance.ChangeActionValue(this, baseclass.ID, eType, newValue, true, false);
                }
                else if (baseclass.InstanceType == EnumInstanceType.EIT_Plot)
                {
                    // change plot's param
                    PlotDataManager.Instance.ChangePlotValue(this, eType, newValue, true);
                }
            }

        
        }

        //更改后，直接引发回调函数
        private void AfterPropertyChangedEvent(CustomProperty sender, PropertyAfterChangeEventArgs e)
        {
            CustomProperty property = (CustomProperty)sender;
            Type valueType = property.ValueType;
        }

        /*自定义编辑器*/
        private object OnCustomEditorEditValueEvent(CustomProperty sender, CustomEditorEventArgs e)
        {
            // Returns the value chosen in a dialog or picker, or null when there is nothing bound,
            // the bound objects differ in instance type, a dialog is cancelled, a pick is
            // rejected, or the type has no editor here. Some file pickers return an empty string
            // instead of null on cancel.
            if (m_lstBaseClass.Count == 0)
            {
                return null;
            }
            // A custom edit on a mixed selection is refused: every bound object must share the
            // first one's instance type.
            bool same = true;
            EnumInstanceType type = m_lstBaseClass[0].InstanceType;
            foreach (KBaseClass baseClass in m_lstBaseClass)
            {
                same &= type == baseClass.InstanceType;
            }

            if (!same)
            {
                string pErrInfo = "只允许相同的Action之间合并自定义参数";
                MessageBox.Show(pErrInfo);
                return null;
            }

            CustomProperty pProperty = (CustomProperty)sender;
            EnumPropertyType eType = (EnumPropertyType)pProperty.Type;
            // Dialogs take their context only from the first bound object.
            KBaseClass curClass = m_lstBaseClass[0];
            switch (eType)
            {
                case EnumPropertyType.EPT_Action_Animation_AniResource:
                case EnumPropertyType.EPT_Action_GlobalSFX_SFXResourceID:
                case EnumPropertyType.EPT_Action_ScreenSFX_SFXResourceName:
                case EnumPropertyType.EPT_RESOURCE_NAME:
                case EnumPropertyType.EPT_Action_Bind_BindMeshName:
                case EnumPropertyType.EPT_Material_ModelName:
                    {
                        // Returns the Path of the resource ActionEditor reports, or null when it
                        // reports none.
                        ActionEditor editor = new ActionEditor(curClass, eType);
                        if (editor.ResultResourceInfo == null)
                        {
                            return null;
                        }
                        return editor.ResultResourceInfo.Path;
                    }
                case EnumPropertyType.EPT_Action_Music_FileName:
                    {
                        // The empty filter and empty file name reset the dialog; a chosen file is
                        // returned as a path relative to the root directory.
                        OpenFileDialog openDlg = new OpenFileDialog();
                        openDlg.Filter = "";
                        openDlg.Multiselect = false;
                        openDlg.InitialDirectory = EditorLayer.SourcesDir;
                        openDlg.FileName = "";
                        if (openDlg.ShowDialog() != DialogResult.OK)
                        {
                            return null;
                        }
                        if (openDlg.FileName == "")
                        {
                            return null;
                        }
                        string relativePath = FileHelper.GetRelativePath(EditorLayer.RootDir, openDlg.FileName);
                        return relativePath;
                    }
                case EnumPropertyType.EPT_Action_EnvFarMountain_ColorTex:
                case EnumPropertyType.EPT_Action_EnvFarMountain_ColorTex1:
                case EnumPropertyType.EPT_Action_EnvCloud_ColorTex:
                case EnumPropertyType.EPT_Action_EnvCloud_ColorTex1:
                    {
                        // Texture paths are returned relative to the working directory; a
                        // cancelled picker returns "" rather than null.
                        string filter = "Texture (*.TGA)|*.tga|(*.BMP)|*.bmp|(*.JPG)|*.jpg|(*.DDS)|*.dds";
                        string workDir = EditorLayer.WorkingDir;
                        FileSelectEditor pFileSelect = new FileSelectEditor(filter, workDir);
                        if (pFileSelect.ShowDialog())
                        {
                            string relativePath = FileHelper.GetRelativePath(workDir, pFileSelect.FileName);
                            return relativePath;
                        }
                        return "";
                    }
                case EnumPropertyType.EPT_Action_SubTitles_ImageID:
                    {
                        // Subtitle image selection opens the content picker in NPC-name mode and
                        // accepts only a Yes result.
                        KSelectSubTitleContent editor = new KSelectSubTitleContent(ME_SUBTITLE_TYPE.ME_ST_NPCName);
                        DialogResult result = editor.ShowDialog();
                        if (result != DialogResult.Yes)
                        {
                            return null;
                        }
                        return editor.m_SelectID;
                    }

                case EnumPropertyType.EPT_Action_SubTitles_ContentID:
                    {
                        KSelectSubTitleContent editor = new KSelectSubTitleContent(ME_SUBTITLE_TYPE.ME_ST_Content);
                        DialogResult result = editor.ShowDialog();
                        if (result != DialogResult.Yes)
                        {
                            return null;
                        }
                        return editor.m_SelectID;
                    }
                case EnumPropertyType.EPT_Action_SubTitles_X:
                case EnumPropertyType.EPT_Action_SubTitles_Y:
                case EnumPropertyType.EPT_Action_SubTitles_Width:
                case EnumPropertyType.EPT_Action_SubTitles_Height:
                case EnumPropertyType.EPT_Action_SubTitles_Alpha:
                case EnumPropertyType.EPT_Action_SubTitles_Rotation:
                case EnumPropertyType.EPT_Action_ScreenSFX_X:
                case EnumPropertyType.EPT_Action_ScreenSFX_Y:
                case EnumPropertyType.EPT_Action_ScreenSFX_SCALE_X:
                case EnumPropertyType.EPT_Action_ScreenSFX_SCALE_Y:
                case EnumPropertyType.EPT_Action_ScreenSFX_SCALE_Z:
                case EnumPropertyType.EPT_Action_ScreenSFX_PLAY_SPEED:
                    {
                        // These types write the editor's value straight to the first bound
                        // object's action property here and return the property's current value
                        // rather than the new one.
                        CommandHelper.SetActionProperty(curClass.ID, eType, 0, e.value);
                        return sender.Value;
                    }

                case EnumPropertyType.EPT_Action_Track_DataTrackID:
                    {
                        // Returns the chosen element id as an int, matching the int unboxing
                        // AddProperty uses to show the name.
                        ObjSelectEditor editor = new ObjSelectEditor(EnumObjectType.MOT_DATATRACK);
                        if (!editor.bSelectSuccess)
                        {
                            return null;
                        }
                        return (int)editor.SelectedElementID;
                    }

                case EnumPropertyType.EPT_Action_ActiveCameraElementID:
                    {
                        ObjSelectEditor editor = new ObjSelectEditor(EnumObjectType.MOT_CAMERA);
                        if (!editor.bSelectSuccess)
                        {
                            return null;
                        }
                        return (int)editor.SelectedElementID;
                    }
                case EnumPropertyType.EPT_Action_LookAt_Object:
                    // uint.MaxValue means the acting object's element is unknown; for a
                    // KActionLookAt it is looked up so the target cannot be the acting object
                    // itself.
                    uint nCurElementID = uint.MaxValue;
                    if (curClass is KActionLookAt)
                    {
                        KActionLookAt curAction = curClass as KActionLookAt;
                        int nObject = (int)CommandHelper.GetObjectProperty(curAction.ObjectID, EnumPropertyType.EPT_Object_ElementID, 0);
                        nCurElementID = (uint)nObject;
                    }
                    // Only mesh and player objects can be picked as a LookAt target.
                    EnumObjectType[] objTypes = { EnumObjectType.MOT_MESH,EnumObjectType.MOT_PLAYER,};
                    List<EnumObjectType> objTypeList = new List<EnumObjectType>(objTypes);

                    ObjSelectEditor objEditor = new ObjSelectEditor(objTypeList);
                    if (!objEditor.bSelectSuccess)
                    {
                        return null;
                    }
                    if (objEditor.SelectedElementID == nCurElementID)
                    {
                        string pErrInfo = "不能跟目标是同一个角色";
                        MessageBox.Show(pErrInfo);
                        return null;
                    }
                    return (int)objEditor.SelectedElementID;

                case EnumPropertyType.EPT_Action_Bind_SourceElementID:
                    uint nElementID = uint.MaxValue;
                    if (curClass is KActionBind)
                    {
                        KActionBind curAction = curClass as KActionBind;
                        int nObject = (int)CommandHelper.GetObjectProperty(curAction.ObjectID, EnumPropertyType.EPT_Object_ElementID, 0);
                        nElementID = (uint)nObject;
                    }
                    EnumObjectType[] objType = { EnumObjectType.MOT_MESH,EnumObjectType.MOT_PLAYER,};
                    List<EnumObjectType> objTypeL = new List<EnumObjectType>(objType);
                    
                    ObjSelectEditor comObjEditor = new ObjSelectEditor(objTypeL);
                    if (!comObjEditor.bSelectSuccess)
                    {
                        return null;
                    }
                    if (comObjEditor.SelectedElementID == nElementID)
                    {
                        string pErrInfo = "不能跟目标是同一个角色";
                        MessageBox.Show(pErrInfo);
                        return null;
                    }
                    return (int)comObjEditor.SelectedElementID;
                case EnumPropertyType.EPT_Action_Bind_SocketName:
                    // The socket picker needs an element id and bind type: a KActionBind uses its
                    // acting object's element, while camera-bind and bind-to actions use their
                    // source element. Other classes fall back to uint.MaxValue and a socket bind.
                    uint id = uint.MaxValue;
                    EnumBindType etype = EnumBindType.BIND_SOCKET;
                    if (curClass is KActionBind)
                    {
                        KActionBind action = curClass as KActionBind;
                        int tid = (int)CommandHelper.GetObjectProperty(action.ObjectID, EnumPropertyType.EPT_Object_ElementID, 0);//获得命令中的绑定对象id
                        id = (uint)tid;
                        etype = (EnumBindType)(int)action[EnumPropertyType.EPT_Action_Bind_Type];
                    }
                    else if (curClass is KActionCameraBind)
                    {
                        KActionCameraBind action = curClass as KActionCameraBind;
                        id = (uint)(int)action[EnumPropertyType.EPT_Action_Bind_SourceElementID];
                        etype = (EnumBindType)(int)action[EnumPropertyType.EPT_Action_Bind_Type];
                    }
                    else if (curClass is KActionBindTo)
                    {
                        KActionBindTo action = curClass as KActionBindTo;
                        id = (uint)(int)action[EnumPropertyType.EPT_Action_Bind_SourceElementID];
                        etype = (EnumBindType)(int)action[EnumPropertyType.EPT_Action_Bind_Type];
                    }
                    SocketSelectEdtior socketEditor = new SocketSelectEdtior(id, etype);
                    if (!socketEditor.SelectSuccess)
                    {
                        return null;
                    }
                    return socketEditor.SocketName;

                case EnumPropertyType.EPT_Action_LookAt_BindName:
                    // A non-LookAt class breaks out of the switch and so ends with null. Bind type
                    // 1 opens the bone picker and 2 the socket picker; any other type, or a
                    // cancelled picker, returns the current name unchanged.
                    if (!(curClass is KActionLookAt))
                    {
                        break;
                    }
                    KActionLookAt kActionLookAt = curClass as KActionLookAt;
                    int nBindType = (int)kActionLookAt[EnumPropertyType.EPT_Action_LookAt_BindType];
                    int nObjectID = (int)kActionLookAt[EnumPropertyType.EPT_Action_LookAt_Object];
                    string roleName = kActionLookAt[EnumPropertyType.EPT_Action_LookAt_BindName] as string;

                    if (1 == nBindType)
                    {
                        BoneSelectPlane boneSelPlane = new BoneSelectPlane((uint)nObjectID);
                        if(boneSelPlane.ShowDialog() == DialogResult.OK)
                        {
                            roleName = boneSelPlane.SelectedBone;
                        }
                    }
                    else if (2 == nBindType)
                    {
                        SocketSelectPanel socSelPanel = new SocketSelectPanel((uint)nObjectID);
                        if (socSelPanel.ShowDialog() == DialogResult.OK)
                        {
                            roleName = socSelPanel.SocketName;
                        }

                    }
                    return roleName;

                // These types have no custom dialog here and always return null.
                case EnumPropertyType.EPT_Action_Music_SoundType:
                case EnumPropertyType.EPT_Action_Music_IsBGMusic:
                case EnumPropertyType.EPT_Action_Music_Volume:
                case EnumPropertyType.EPT_Action_Subtitles_Content:
                case EnumPropertyType.EPT_Action_Subtitles_Priority:
                case EnumPropertyType.EPT_Action_SubTitles_Type:
                    {
                        return null;
                    }
                case EnumPropertyType.EPT_Action_Animation_AniID:
                    string linkFileName = string.Empty;
                    int nAniIndex = 0;
                    // Only actions can pick an animation; the dialog is opened for the element of
                    // the action's object, and a failed or cancelled dialog leaves the switch and
                    // returns null.
                    if (!(curClass is KAction))
                    {
                        return null;
                    }
                    KAction aniAction = curClass as KAction;
                    KElement pElement = PlotDataManager.Instance.PlotData.GetElementByObjectId(aniAction.ObjectID);
                    if (!ActionDialog.ShowPlayerAniDialog(pElement.ID, out nAniIndex, out linkFileName))
                    {
                        break;
                    }
                    return nAniIndex;
                case EnumPropertyType.EPT_Action_FaceMotionType:
                    string faceAniResName = string.Empty;
                    string faceAniID = string.Empty;
                    int nFaceAniIndex = 0;
                    // Same flow as the animation picker, but through the face-animation dialog;
                    // only the chosen index is returned.
                    if (!(curClass is KAction))
                    {
                        return null;
                    }

                    KAction tempAction = curClass as KAction;
                    KElement tempElement = PlotDataManager.Instance.PlotData.GetElementByObjectId(tempAction.ObjectID);
                    if (!ActionDialog.ShowFaceAniDialog(tempElement.ID, out nFaceAniIndex, out faceAniID, out faceAniResName))
                    {
                        break;
                    }
                    return nFaceAniIndex;
                case EnumPropertyType.EPT_Action_Transition_BlendColor:
                    {
                        // The blend color is stored as an ARGB int. Cancelling returns the
                        // picker's original color, so this case always returns an int.
                        KAction pAction = curClass as KAction;
                        int blendColor = (int)pAction[EnumPropertyType.EPT_Action_Transition_BlendColor];
                        System.Drawing.Color currentColor = System.Drawing.Color.FromArgb(blendColor);

                        EditorControl.ColorPickerDialog pickDlg = new EditorControl.ColorPickerDialog(currentColor);
                        pickDlg.colorNew = currentColor;
                        pickDlg.updateValue();
                        if (pickDlg.ShowDialog() == DialogResult.OK)
                        {
                            blendColor = pickDlg.colorNew.ToArgb();
                        }
                        else
                        {
                            blendColor = pickDlg.colorOld.ToArgb();
                        }
                        return blendColor;
                    }
                case EnumPropertyType.EPT_PointLight_Color:
                    {
                        // Same picker flow as the blend color, but the point-light color is stored
                        // and returned as a Color.
                        MovieEditor.DataLayer.KObject pObject = curClass as MovieEditor.DataLayer.KObject;
                        Color curColor = (Color)pObject[EnumPropertyType.EPT_PointLight_Color];
                        EditorControl.ColorPickerDialog pickDlg = new EditorControl.ColorPickerDialog(curColor);
                        pickDlg.colorNew = curColor;
                        pickDlg.updateValue();
                        if (pickDlg.ShowDialog() == DialogResult.OK)
                        {
                            curColor = pickDlg.colorNew;
                        }
                        else
                        {
                            curColor = pickDlg.colorOld;
                        }

                        return curColor;
                    }
                case EnumPropertyType.EPT_Plot_EnvConfig:
                case EnumPropertyType.EPT_Plot_PostRenderConfig:
                    {
                        // Config files are returned relative to the working directory; a cancelled
                        // picker returns "".
                        string filter = "配置文件 (*.ini)|*.ini";
                        string workDir = EditorLayer.WorkingDir;
                        FileSelectEditor pFileSelect = new FileSelectEditor(filter, workDir);
                        if (pFileSelect.ShowDialog())
                        {
                            string relativePath = FileHelper.GetRelativePath(workDir, pFileSelect.FileName);
                            return relativePath;
                        }
                        return "";
                    }
                case EnumPropertyType.EPT_Plot_RCidx:
                    {
                        // Returns string.Empty on cancel, the same result as the config-file
                        // picker.
                        string filter = "rc配置文件 (*.rcidx)|*.rcidx";
                        string workDir = EditorLayer.WorkingDir;
                        FileSelectEditor pFileSelect = new FileSelectEditor(filter, workDir);
                        if (pFileSelect.ShowDialog())
                        {
                            string relativePath = FileHelper.GetRelativePath(workDir, pFileSelect.FileName);
                            return relativePath;
                        }
                        return string.Empty;
                    }
            }

            // Reached by types with no case and by the cases that break out of the switch.
            return null;
        }

        private object OnGetTreeValueEvent(CustomClass sender, TreeValueEventArgs e)
        {
            // Always returns null.
            return null;
        }
             
        /// <summary>
        /// 解析Client上传的Cache
        /// 上传Cache规则如下
        /// 属性ID,属性类型（MovieEditor.Property.enumValueType),属性值,值类型;
        /// 属性ID,属性类型（MovieEditor.Property.enumValueType),属性值,值类型;
        /// 属性ID,属性类型（MovieEditor.Property.enumValueType),属性值,值类型;
        /// 需要后续构造属性
        /// </summary>
        public static CustomClassEx Parse(string content)
        {
            // Entries are split on ';' and each is read as ID, name, value and type name separated
            // by ','. Only carriage returns and newlines are trimmed, and every property gets type
            // 0 and the string value type. For example,
            // "a,Speed,1.5,System.Single;b,On,True,System.Boolean" yields two properties and
            // DisplayValue "1.5,True". An entry with fewer than four fields throws
            // IndexOutOfRangeException, and a type name Type.GetType cannot resolve gives null,
            // which Convert.ChangeType rejects.
            CustomClassEx properties = new CustomClassEx();
            string[] cache = content.Split(';');
            string strsB = string.Empty; 
            foreach (string s in cache)
            {
                string rows = s.Trim('\r', '\n');
                if (rows != "")
                {
                    string[] column = rows.Split(',');
                    string ID = column[0];
                    int nType = 0;
                    string sName = column[1];
                    string value = column[2];
                    string valueType = column[3];
                    strsB += value + ",";
                    Type t = Type.GetType(valueType);
                    object objvalue = Convert.ChangeType(value, t);

                    CustomProperty pItem = new CustomProperty(properties, ID, nType, sName, objvalue, false, true, enumValueType.vtString);

                    
                    properties.Add(pItem);
                }

            }
            // Joins all values with commas and drops the trailing comma; an input with no entries
            // gives an empty string.
            properties.DisplayValue = strsB.Length > 0 ? strsB.Substring(0, strsB.Length - 1) : strsB;
            return properties;
        }

        /// <summary>
        /// Returns every property of the given type in list order, such as all nine components of a
        /// transform, or an empty array when none match.
        /// </summary>
        public CustomProperty[] GetCustomProperties(EnumPropertyType eType)
        {
            List<CustomProperty> lstProps = new List<CustomProperty>();

            foreach (CustomProperty property in List)
            {
                if (property.Type == (int)eType)
                {
                    lstProps.Add(property);
                }
            }

            return lstProps.ToArray();
        }


        /* 查找两个DataTable的相同项*/
        private System.Data.DataTable DataTableIntersection(System.Data.DataTable tabA, System.Data.DataTable tabB)
        {
            // Clone copies only the schema. Rows of tabA that match some row of tabB are imported
            // in tabA's order, so tabA's name, flags and slider columns win for each kept type.
            System.Data.DataTable tableResult = tabA.Clone();
            foreach (System.Data.DataRow row in tabA.Rows)
            {
                if (DataTableRowExist(row, tabB))
                {
                    tableResult.ImportRow(row);
                }
            }
            return tableResult;
        }

        private bool DataTableRowExist(System.Data.DataRow row, System.Data.DataTable tab)
        {
            // Linear scan, so intersecting tables of n and m rows costs n times m comparisons.
            foreach (System.Data.DataRow row1 in tab.Rows)
            {
                if (DataTableRowEqual(row, row1))
                    return true;
            }
            return false;

        }

        private bool DataTableRowEqual(System.Data.DataRow rowA, System.Data.DataRow rowB)
        {
            // Rows match only on the EnumPropertyType column, and all other columns are ignored.
            // Enum.Parse throws for a name that is not a member.
            bool bEqual = false;
            string str1 = rowA["EnumPropertyType"].ToString();
            string str2 = rowB["EnumPropertyType"].ToString();
            object type1 = (MovieEditor.EnumPropertyType)Enum.Parse(typeof(MovieEditor.EnumPropertyType), str1.Trim());
            object type2 = (MovieEditor.EnumPropertyType)Enum.Parse(typeof(MovieEditor.EnumPropertyType), str2.Trim());

            if (null == type1 || null == type2)
                return false;

            bEqual = ((int)type1 == (int)type2);
            // The play-type, animation-index and face-motion types never count as equal, so these
            // rows never survive an intersection.
            bEqual = bEqual && ((int)type1 != (int)MovieEditor.EnumPropertyType.EPT_Action_Animation_PlayType);//播放类型,CommandAP_行为动画播放的时候用
            bEqual = bEqual && ((int)type1 != (int)MovieEditor.EnumPropertyType.EPT_Action_Animation_AniID);//行为动画资源索引
            bEqual = bEqual && ((int)type1 != (int)MovieEditor.EnumPropertyType.EPT_Action_FaceMotionType);//表情资源 CommandAP_行为面动画

            return bEqual;
        }
    }
}
