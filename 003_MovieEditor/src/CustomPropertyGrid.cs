/*
 * Shows the editable properties of the selected editor object in a dark-themed AdvPropertyGrid and
 * keeps the grid in step with view events. UpdateView receives the events, drops those sent by
 * this control or its own wrapper objects, and routes selections to one of three AttchPropertyGrid
 * overloads: a single object or a list (both wrapped in m_customClass), or an attribute node
 * (wrapped in m_customAttribute and driven by m_customPropertyBag). Every attach starts with
 * ClearPropertyGrid, which empties the grid and unhooks all three wrappers. OnChangeTimeShaft
 * reads live values from the engine through CommandHelper when the timeline moves outside play or
 * record, limited by a time interval. Frame-key selections are handled only after an
 * AfterLoadScene event and before the next BeforeLoadScene.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MovieEditor.DataLayer;
using DevComponents.DotNetBar;
using System.Collections;
using System.Drawing;
using System.Drawing.Design;

namespace MovieEditor
{
    public partial class CustomPropertyGrid : UserControl, IView
    {
        /// <summary>
        /// Wrapper used by both object overloads and reused across selections. ClearPropertyGrid
        /// calls its CloseEvent before each new Attch and SetupEvents.
        /// </summary>
        private CustomClassEx m_customClass = new CustomClassEx();
        /// <summary>
        /// Built in the constructor around m_customAttribute. It turns frame-key selections into
        /// attribute nodes. Its property events are attached by the attribute overload and detached
        /// in ClearPropertyGrid.
        /// </summary>
        private CustomPropertyTreePropertyBag m_customPropertyBag;

        /// <summary>
        /// Object handed to the grid for frame-key selections. It is attached in the attribute
        /// overload and detached in ClearPropertyGrid.
        /// </summary>
        private CustomClassAttribute m_customAttribute = new CustomClassAttribute();

        private int m_nFrameSelectedTick = System.Environment.TickCount;

        /// <summary>
        /// Gate for AniFrameKeySelected. It is false until AfterLoadScene arrives and is set false
        /// again by BeforeLoadScene, so frame keys are ignored before the first load and while a
        /// scene is loading.
        /// </summary>
        private bool m_bUpdateValue = false;

        /// <summary>
        /// Kind of selection the grid was last filled from. ClearPropertyGrid does not reset it, so
        /// EST_None appears only before the first selection.
        /// </summary>
        private enum EnumSelectionType
        {
            EST_None,
            EST_Action,
            EST_Element,
            EST_FrameKey,
        }

        /// <summary>
        /// Set by the selection branches of UpdateView.
        /// </summary>
        private EnumSelectionType m_eCurSelection = EnumSelectionType.EST_None;

        /// <summary>
        /// DateTime tick count (100 ns units) of the last live refresh. It starts at 0, so the
        /// first elapsed time computed in OnChangeTimeShaft is the whole current tick count.
        /// </summary>
        private long m_nLastTick;

        public CustomPropertyGrid()
        {
            // The bag is given the same m_customAttribute instance that the attribute overload
            // later assigns to the grid, so the bag and the grid both work on the attached node.
            m_customPropertyBag = new CustomPropertyTreePropertyBag(m_customAttribute);
            InitializeComponent();

            // Styling runs after InitializeComponent because propertyGrid1 exists only once the
            // designer code has created it.
            InitPropertyGrid();
        }

        /// <summary>
        /// Applies the dark scheme to the grid. Rows get the 60,60,60 background with silver text,
        /// category headers are black, and the tree and toolbar use the same background the
        /// designer gives the control and its bar.
        /// </summary>
        void InitPropertyGrid()
        {
            Color backColor = Color.FromArgb(60, 60, 60);

            DevComponents.DotNetBar.ElementStyle disableElementStyle = new DevComponents.DotNetBar.ElementStyle();
            disableElementStyle.BackColor = backColor;
            disableElementStyle.TextColor = Color.Silver;
            propertyGrid1.Appearance.DefaultPropertyStyle = disableElementStyle;

            DevComponents.DotNetBar.ElementStyle s1 = new DevComponents.DotNetBar.ElementStyle();
            s1.BackColor = Color.Black;
            s1.TextColor = Color.Silver;
            propertyGrid1.Appearance.CategoryStyle = s1;

            propertyGrid1.PropertyTree.BackColor = backColor;
            propertyGrid1.Toolbar.BackColor = backColor;
        }

        /// <summary>
        /// Shows one object. It clears the grid, points m_customClass at baseClass, hooks its
        /// events and copies its PropertySettings into the grid before assigning SelectedObject.
        /// name goes into the label, which the designer leaves hidden, and bButtomVisible shows or
        /// hides the add button.
        /// </summary>
        public void AttchPropertyGrid(KBaseClass baseClass, string name, bool bButtomVisible)
        {
            ClearPropertyGrid();

            m_customClass.Attch(baseClass);
            m_customClass.SetupEvents();

            foreach (PropertySettings ps in m_customClass.PropeytySettingList)
            {
                propertyGrid1.PropertySettings.Add(ps);
            }

            propertyGrid1.SelectedObject = m_customClass;

            labelName.Text = name;
            buttonItem1.Visible = bButtomVisible;

            this.Refresh();
        }

        /// <summary>
        /// Multi-selection form. m_customClass takes the whole list and the grid shows it as one
        /// object. UpdateView passes "List" as the name when two or more items are selected.
        /// </summary>
        public void AttchPropertyGrid(List<KBaseClass> LstBaseClass, string name, bool bButtomVisible)
        {
            ClearPropertyGrid();

            m_customClass.Attch(LstBaseClass);
            m_customClass.SetupEvents();

            foreach (PropertySettings ps in m_customClass.PropeytySettingList)
            {
                propertyGrid1.PropertySettings.Add(ps);
            }

            propertyGrid1.SelectedObject = m_customClass;

            labelName.Text = name;
            buttonItem1.Visible = bButtomVisible;

            this.Refresh();
        }

        /// <summary>
        /// Shows a frame-key attribute node. m_customAttribute takes the node and the bag hooks its
        /// property events. All categories are expanded, and the label and add button are cleared
        /// because a node has no name here.
        /// </summary>
        public void AttchPropertyGrid(KBaseAttributeNode attrNode)
        {
            ClearPropertyGrid();

            m_customAttribute.Attach(attrNode);
            m_customPropertyBag.AttachPropertyEvent();

            foreach (PropertySettings ps in m_customClass.PropeytySettingList)
            {
                propertyGrid1.PropertySettings.Add(ps);
            }

            propertyGrid1.SelectedObject = m_customAttribute;

            propertyGrid1.ExpandAllGridItems();

            labelName.Text = "";
            buttonItem1.Visible = false;

            this.Refresh();
        }

        /// <summary>
        /// Clears the label, button, settings and selection first, then unhooks all three wrappers.
        /// It runs at the start of every attach overload, so each wrapper's detach is called even
        /// when that wrapper was never attached.
        /// </summary>
        public void ClearPropertyGrid()
        {
            labelName.Text = string.Empty;
            buttonItem1.Visible = false;

            propertyGrid1.PropertySettings.Clear();
            propertyGrid1.SelectedObject = null;
            this.Refresh();

            m_customClass.CloseEvent();
            m_customPropertyBag.DetachPropertyEvent();
            m_customAttribute.Detach();
        }

        /// <summary>
        /// Repaints the grid without clearing or reattaching the current object.
        /// </summary>
        public void RefreshPropertyGrid()
        {
            propertyGrid1.Refresh();
        }

        /// <summary>
        /// Reloads the grid when a ValueChanged event names the object currently shown. It acts
        /// only when exactly one object is attached and Param1 is a KBaseClass; changes to other
        /// objects, and any change during a multi-selection, are ignored. The reattach passes
        /// false, which hides the add button.
        /// </summary>
        private void ValueChanged(PlotEventArg e)
        {
            if (m_customClass == null) return;

            if (m_customClass.BaseClassList.Count != 1) return;

            if (!(e.Param1 is KBaseClass)) return;

            KBaseClass baseClass = e.Param1 as KBaseClass;

            KBaseClass selectedBaseClass = m_customClass.BaseClassList[0];

            // Identity is InstanceType plus ID. For example, an action with ID 5 does not match an
            // object of another type that also has ID 5.
            if (selectedBaseClass.InstanceType == baseClass.InstanceType && selectedBaseClass.ID == baseClass.ID)
            {
                AttchPropertyGrid(baseClass, baseClass.Text, false);
            }
        }

        /// <summary>
        /// When the timeline moves, pulls live engine values into the single shown object and
        /// reloads the grid.
        /// </summary>
        private void OnChangeTimeShaft(PlotEventArg e)
        {
            if (m_customClass == null) return;

            if (m_customClass.BaseClassList.Count != 1) return;

            // Comparing with m_customClass also skips the refresh while a frame-key attribute is
            // displayed.
            if (propertyGrid1.SelectedObject != m_customClass) return; // 没有选择的话，则return

            // Param2 carries the editor state. Returning during play or record means timeline
            // moves in those modes cause no engine reads here.
            EnumMovieEditorState eMovieState = (EnumMovieEditorState)e.Param2;
            if (eMovieState == EnumMovieEditorState.MES_PLAY || eMovieState == EnumMovieEditorState.MES_REC) return;

            // Ticks are 100 ns, so dividing by 10000 gives milliseconds. With an interval of 100,
            // a move 50 ms after the last refresh is dropped and one 150 ms after proceeds. The
            // timestamp is updated before the checks below, so a rejected object still starts a
            // new interval.
            if((DateTime.Now.Ticks - m_nLastTick) / 10000 > EditorConfig.Instance.UpdateInterval)
            {
                m_nLastTick = DateTime.Now.Ticks;             

                KBaseClass baseClass = m_customClass.BaseClassList[0];

                if (propertyGrid1.SelectedObject == null) return;

                // Only actions and area sounds are refreshed; other instance types keep their
                // stored values.
                if (baseClass.InstanceType != EnumInstanceType.EIT_Action && baseClass.InstanceType != EnumInstanceType.EIT_AREASOUND) return;

                ValueUpdateRealTime(baseClass);

                // Unlike AttchPropertyGrid, this path neither clears settings nor calls
                // SetupEvents. It reattaches the same object and reassigns SelectedObject to
                // reload the rows.
                m_customClass.Attch(baseClass);
                propertyGrid1.SelectedObject = m_customClass;

                this.Refresh();
            }
        }

        /// <summary>
        /// Copies engine-side values into baseClass for each property type the object already
        /// holds. Transform, camera-target and point-light values come from GetObjectProperty;
        /// weather values come from GetActionProperty. Each call uses the ID cast to uint and index
        /// 0. Each result is cast to that property's stored type (Positon3D for the camera target,
        /// float for the radius), so a different runtime type throws InvalidCastException, which
        /// reaches the catch in UpdateView.
        /// </summary>
        private void ValueUpdateRealTime(KBaseClass baseClass)
        {
            // The null check skips properties the object does not have. For example, an action
            // without weather properties makes no weather calls.
            if (baseClass[EnumPropertyType.EPT_Object_Trans] != null)
            {
                KTRSValue value = (KTRSValue)CommandHelper.GetObjectProperty((uint)baseClass.ID, EnumPropertyType.EPT_Object_Trans, 0);
                baseClass[EnumPropertyType.EPT_Object_Trans] = value;
            }

            if (baseClass[EnumPropertyType.EPT_Object_CameraTarget_Trans] != null)
            {
                Positon3D value = (Positon3D)CommandHelper.GetObjectProperty((uint)baseClass.ID, EnumPropertyType.EPT_Object_CameraTarget_Trans, 0);
                baseClass[EnumPropertyType.EPT_Object_CameraTarget_Trans] = value;
            }

            if (baseClass[EnumPropertyType.EPT_PointLight_Color] != null)
            {
                Color value = (Color)CommandHelper.GetObjectProperty((uint)baseClass.ID, EnumPropertyType.EPT_PointLight_Color, 0);
                baseClass[EnumPropertyType.EPT_PointLight_Color] = value;
            }

            if (baseClass[EnumPropertyType.EPT_PointLight_Radius] != null)
            {
                float value = (float)CommandHelper.GetObjectProperty((uint)baseClass.ID, EnumPropertyType.EPT_PointLight_Radius, 0);
                baseClass[EnumPropertyType.EPT_PointLight_Radius] = value;
            }

            if (baseClass[EnumPropertyType.EPT_Light_Intensity] != null)
            {
                float value = (float)CommandHelper.GetObjectProperty((uint)baseClass.ID, EnumPropertyType.EPT_Light_Intensity, 0);
                baseClass[EnumPropertyType.EPT_Light_Intensity] = value;
            }

            if(baseClass[EnumPropertyType.EPT_PointLight_EnableCustomAtten] != null)
            {
                bool value = (bool)CommandHelper.GetObjectProperty((uint)baseClass.ID, EnumPropertyType.EPT_PointLight_EnableCustomAtten, 0);
                baseClass[EnumPropertyType.EPT_PointLight_EnableCustomAtten] = value;
            }

            if (baseClass[EnumPropertyType.EPT_PointLight_CotrolPointDis] != null)
            {
                KVector4 value = (KVector4)CommandHelper.GetObjectProperty((uint)baseClass.ID, EnumPropertyType.EPT_PointLight_CotrolPointDis, 0);
                baseClass[EnumPropertyType.EPT_PointLight_CotrolPointDis] = value;
            }

            if (baseClass[EnumPropertyType.EPT_PointLight_CotrolPointAtten] != null)
            {
                KVector4 value = (KVector4)CommandHelper.GetObjectProperty((uint)baseClass.ID, EnumPropertyType.EPT_PointLight_CotrolPointAtten, 0);
                baseClass[EnumPropertyType.EPT_PointLight_CotrolPointAtten] = value;
            }

            // Weather values are read through the action getter, not the object getter used above.
            if (baseClass[EnumPropertyType.EPT_Action_Weather_Enable] != null)
            {
                bool value = (bool)CommandHelper.GetActionProperty((uint)baseClass.ID, EnumPropertyType.EPT_Action_Weather_Enable, 0);
                baseClass[EnumPropertyType.EPT_Action_Weather_Enable] = value;
            }

            if (baseClass[EnumPropertyType.EPT_Action_Weather_EnableSplash] != null)
            {
                bool value = (bool)CommandHelper.GetActionProperty((uint)baseClass.ID, EnumPropertyType.EPT_Action_Weather_EnableSplash, 0);
                baseClass[EnumPropertyType.EPT_Action_Weather_EnableSplash] = value;
            }

            if (baseClass[EnumPropertyType.EPT_Action_Weather_UseMaterial] != null)
            {
                bool value = (bool)CommandHelper.GetActionProperty((uint)baseClass.ID, EnumPropertyType.EPT_Action_Weather_UseMaterial, 0);
                baseClass[EnumPropertyType.EPT_Action_Weather_UseMaterial] = value;
            }

            if (baseClass[EnumPropertyType.EPT_Action_Weather_UseNew] != null)
            {
                bool value = (bool)CommandHelper.GetActionProperty((uint)baseClass.ID, EnumPropertyType.EPT_Action_Weather_UseNew, 0);
                baseClass[EnumPropertyType.EPT_Action_Weather_UseNew] = value;
            }

            if (baseClass[EnumPropertyType.EPT_Action_Weather_SpeedGate] != null)
            {
                float value = (float)CommandHelper.GetActionProperty((uint)baseClass.ID, EnumPropertyType.EPT_Action_Weather_SpeedGate, 0);
                baseClass[EnumPropertyType.EPT_Action_Weather_SpeedGate] = value;
            }

            if (baseClass[EnumPropertyType.EPT_Action_Weather_DensityGate] != null)
            {
                float value = (float)CommandHelper.GetActionProperty((uint)baseClass.ID, EnumPropertyType.EPT_Action_Weather_DensityGate, 0);
                baseClass[EnumPropertyType.EPT_Action_Weather_DensityGate] = value;
            }

            // The new rain color is stored as an int, unlike the point-light color above, which is
            // a Color.
            if (baseClass[EnumPropertyType.EPT_Action_Weather_NewRainColor] != null)
            {
                int value = (int)CommandHelper.GetActionProperty((uint)baseClass.ID, EnumPropertyType.EPT_Action_Weather_NewRainColor, 0);
                baseClass[EnumPropertyType.EPT_Action_Weather_NewRainColor] = value;
            }

            if (baseClass[EnumPropertyType.EPT_Action_Weather_NewRainTextures] != null)
            {
                string value = (string)CommandHelper.GetActionProperty((uint)baseClass.ID, EnumPropertyType.EPT_Action_Weather_NewRainTextures, 0);
                baseClass[EnumPropertyType.EPT_Action_Weather_NewRainTextures] = value;
            }
        }

        private void buttonItem1_Click(object sender, EventArgs e)
        {
        }

        private void buttonItem2_Click(object sender, EventArgs e)
        {
        }

        #region IView成员

        /// <summary>
        /// IView entry point. Events whose sender is this control, m_customClass or
        /// m_customPropertyBag are dropped, so an event this grid raised does not come back and
        /// rebuild it. Any exception from a branch is shown in a message box instead of
        /// propagating.
        /// </summary>
        public void UpdateView(object pSender, PlotEventArg e)
        {
            try
            {
                if (pSender == this) return;

                if (pSender == m_customClass) return;

                if (pSender == m_customPropertyBag) return;

                switch (e.EventId)
                {
                    case ViewEventId.ActionSelected:
                        {                            
                            if(e.Param1 == null)
                            {                                
                                ClearPropertyGrid();
                            }
                            else if (e.Param1 is KAction)
                            {                                
                                KAction action = e.Param1 as KAction;
                                AttchPropertyGrid(action, action.Text, false);
                            }
                            else
                            {
                                // Only a List<KAction> is handled. A one-item list is shown like a
                                // single action. Two or more items are copied into a
                                // List<KBaseClass>, because the list overload takes base-class
                                // items, and shown under the name "List".
                                if (e.Param1.GetType().IsGenericType && e.Param1 is IEnumerable)
                                {
                                    List<KAction> selectActions = e.Param1 as List<KAction>;
                                    if (selectActions == null) break;
                                    if (selectActions.Count == 0) break;

                                    if(selectActions.Count == 1)
                                    {
                                        KAction action = selectActions[0];
                                        AttchPropertyGrid(action, action.Text, false);
                                    }
                                    else
                                    {
                                        List<KBaseClass> LstActions = new List<KBaseClass>();
                                        foreach (KAction action in selectActions)
                                        {
                                            LstActions.Add(action);                           
                                        }

                                        AttchPropertyGrid(LstActions, "List", false);                                    
                                    }
                                }

                                m_eCurSelection = EnumSelectionType.EST_Action;
                            }
                        }
                        break;
                    case ViewEventId.ElementsSelected:
                        {
                            // Element selections carry element movie IDs. Each ID is resolved to
                            // its MovieObject through PlotDataManager before attaching, and an
                            // empty selection leaves the grid unchanged.
                            if (!(e.Param1 is ElementsSelectedParam)) break;

                            if(e.Param1 == null)
                            {                                
                                ClearPropertyGrid();
                            }
                            else
                            {
                                ElementsSelectedParam selectedParam = e.Param1 as ElementsSelectedParam;

                                if (selectedParam.listSelectElements.Count == 0)
                                {
                                    break;
                                }
                                else if (selectedParam.listSelectElements.Count == 1)
                                {
                                    uint elementMovieId = selectedParam.listSelectElements[0];
                                    KBaseClass MovieObject = PlotDataManager.Instance.GetElement(elementMovieId).MovieObject;
                                    AttchPropertyGrid(MovieObject, MovieObject.Text, false);
                                }
                                else
                                {
                                    List<KBaseClass> LstActions = new List<KBaseClass>();
                                    foreach (uint elementMovieId in selectedParam.listSelectElements)
                                    {
                                        KBaseClass MovieObject = PlotDataManager.Instance.GetElement(elementMovieId).MovieObject;
                                        LstActions.Add(MovieObject);
                                    }

                                    AttchPropertyGrid(LstActions, "List", false);                                    
                                }

                                m_eCurSelection = EnumSelectionType.EST_Element;
                            }
                        }
                        break;
                    case ViewEventId.Refresh:
                        {
                            RefreshPropertyGrid();
                        }
                        break;
                    case ViewEventId.ValueChanged:
                        {
                            ValueChanged(e);
                        }
                        break;
                    case ViewEventId.ChangeTimeShaft:
                        {
                            OnChangeTimeShaft(e);
                        }
                        break;
                    case ViewEventId.AniFrameKeySelected:
                        {
                            // Frame-key selections are ignored before a scene finishes loading and
                            // while the control is hidden, so the bag is not asked for attributes
                            // at those times.
                            if (!m_bUpdateValue) break;
                            if (!this.Visible) break;
                            if (e.Param1 == null)
                            {
                                ClearPropertyGrid();
                            }
                            else if (e.Param1 is AniFrameKeySelectedParam)
                            {
                                // The bag builds an attribute node from the action ID and the
                                // selected frame keys. A null result leaves the current grid
                                // content in place but still records the selection as a frame key.
                                AniFrameKeySelectedParam selectedParam = e.Param1 as AniFrameKeySelectedParam;                                

                                // 开始赋值新的属性
                                KBaseAttributeNode newAttribute = m_customPropertyBag.ProcessFrameKeyAttribute(selectedParam.m_uActionID, selectedParam.m_listSelectedFrameKeyFrame);

                                if (newAttribute != null)
                                {
                                    AttchPropertyGrid(newAttribute);
                                }

                                m_eCurSelection = EnumSelectionType.EST_FrameKey;
                            }
                        }
                        break;
                    case ViewEventId.BeforeLoadScene:
                        {
                            // Loading starts, so frame-key handling is switched off until
                            // AfterLoadScene.
                            m_bUpdateValue = false;
                        }
                        break;
                    case ViewEventId.AfterLoadScene:
                        {
                            m_bUpdateValue = true;
                        }
                        break;
                }
            }
            catch(Exception ex)
            {
                // The message is prefixed with the method name, and the control keeps handling
                // later events.
                MessageBox.Show("CustomPropertyGrid::UpdateView :" + ex.Message);
            }
        }

        #endregion        

        private void CustomPropertyGrid_Load(object sender, EventArgs e)
        {

        }
    }
}
