/*
 * Edits the face parameters of an actor for a meta face animation action through a grid of
 * generated sliders. CreateUI builds one tab per bone parameter type, group boxes per place and
 * per RTS type inside it, and one slider with a paired checkbox per parameter, keeping each slider
 * in m_SliderArray at its attribute index. Moving a slider copies all slider values into
 * m_vFaceParams and writes the whole array to the actor property. Events from PlotDataManager
 * (action selected, value changed, time change, action removed) read the property back into the
 * sliders while m_bManualChangeValue blocks that write-back. A slider's Enabled state stands for
 * the timeline activation of its parameter on the loaded action, and the panel checkboxes toggle
 * it by group, by place or all at once.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using MovieEditor.DataLayer;
using MovieEditor.Properties;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MovieEditor
{
    public partial class MetaFaceForm : Office2007Form, IView
    {
        /// <summary>
        /// Element whose MovieObject ID is used for every property read and write; while null,
        /// slider moves change only the UI and the buffer.
        /// </summary>
        private KElement m_Actor;
        private KActionMetaFaceAnimation m_Action;
        /// <summary>
        /// Slot i holds the slider built for attribute i, whose TabIndex is also i.
        /// </summary>
        private Slider[] m_SliderArray = new Slider[187];
        /// <summary>
        /// Id of the action loaded by InitData, compared against removed actions in
        /// OnActionRemoved.
        /// </summary>
        private uint m_nEditorActionId = uint.MaxValue;
        /// <summary>
        /// Raised around code that changes slider activation (Slider_EnabledChanged,
        /// FillActivationList).
        /// </summary>
        private bool m_bDisableMessage = false;
        /// <summary>
        /// Buffer of parameter values passed between the sliders and the actor's
        /// EPT_Object_Actor_MetaFaceParams property in both directions.
        /// </summary>
        private float[] m_vFaceParams = new float[187];
        /// <summary>
        /// While true, slider ValueChanged events are ignored, so values loaded from the actor are
        /// not written straight back to it.
        /// </summary>
        private bool m_bManualChangeValue = false;
        public MetaFaceForm()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it adds pages to
            // tabControl_ParamClassify, which that call creates.
            CreateUI();
            // Registers for UpdateView callbacks; MetaFaceForm_FormClosing removes the
            // registration.
            PlotDataManager.Instance.AddView(this);
        }

        private void CreateUI()
        {
            for (int i = 0; i < MetaBoneParamClassify.m_BoneParamTypeName.Length; i++)
            {
                TabPage page = new TabPage(MetaBoneParamClassify.m_BoneParamTypeName[i]);
                page.BackColor = Color.FromArgb(60, 60, 60);
                // The page key is the enum name for index i, so the IndexOfKey(boneTypeName)
                // lookup below can find it; this relies on the enum values lining up with the
                // positions in m_BoneParamTypeName.
                page.Name = Enum.GetName(typeof(MetaBoneParamClassify.BoneParamType), i);
                page.AutoScroll = true;
                this.tabControl_ParamClassify.TabPages.Add(page);
            }

            for (int i = 0; i < MetaBoneParamClassify.m_MetaBoneParamAttributeArray.Length; i++)
            {
                MetaBoneParamClassify.MetaBoneParamAttribute attribute = MetaBoneParamClassify.m_MetaBoneParamAttributeArray[i];
                String boneNameCN = MetaBoneParamClassify.m_MetaBoneNameArray_CN[i];

                String boneTypeName = Enum.GetName(typeof(MetaBoneParamClassify.BoneParamType), (int)attribute.Type);
                String boneParamplaceName = Enum.GetName(typeof(MetaBoneParamClassify.BoneParamPlace), (int)attribute.Place);
                String boneRTSParamName = Enum.GetName(typeof(MetaBoneParamClassify.BoneParamRTSType), (int)attribute.RTSType);


                // An attribute whose type name has no matching page gets no slider, and its slot
                // in m_SliderArray stays null.
                int tabIndex = this.tabControl_ParamClassify.TabPages.IndexOfKey(boneTypeName);
                if (tabIndex != -1)
                {
                    TabPage page = this.tabControl_ParamClassify.TabPages[tabIndex];
                    int iPlaceIndex = page.Controls.IndexOfKey(boneParamplaceName);
                    GroupBox gb_place;
                    if (iPlaceIndex == -1)
                    {
                        gb_place = new GroupBox();
                        gb_place.Name = boneParamplaceName;
                        gb_place.Text = MetaBoneParamClassify.m_BoneParamPlaceName[(int)attribute.Place];
                        // Place boxes fill a grid three columns wide, with 350x465 boxes and 20 px
                        // gaps; as the fifth box (Count 4) it lands at column 1, row 1: x = 20*2 +
                        // 350 = 390, y = 20*2 + 465 = 505.
                        gb_place.Location = new Point(20 * (page.Controls.Count % 3 + 1) + 350 * (page.Controls.Count % 3), 20 * (page.Controls.Count / 3 + 1) + 465 * (page.Controls.Count / 3));
                        gb_place.Size = new Size(350, 465);
                        gb_place.BackColor = Color.FromArgb(60, 60, 60);
                        gb_place.ForeColor = Color.Silver;
                        page.Controls.Add(gb_place);
                    }
                    else
                    {
                        gb_place = (page.Controls[iPlaceIndex] as GroupBox);
                    }
                    GroupBox gb_rts;
                    // The key joins place and RTS names, so the same RTS type under two places
                    // gets separate boxes.
                    int iRTSIndex = gb_place.Controls.IndexOfKey(boneParamplaceName + "_" + boneRTSParamName);
                    if (iRTSIndex == -1)
                    {
                        gb_rts = new GroupBox();
                        gb_rts.Size = new Size(300, 130);
                        gb_rts.Name = boneParamplaceName + "_" + boneRTSParamName;
                        gb_rts.Text = MetaBoneParamClassify.m_BoneParamRTSTypeName[(int)attribute.RTSType];
                        // RTS boxes stack downward inside their place box; the third one (Count 2)
                        // sits at y = 20*3 + 130*2 = 320.
                        gb_rts.Location = new Point(20, 20 * (gb_place.Controls.Count + 1) + 130 * gb_place.Controls.Count);
                        gb_rts.BackColor = Color.FromArgb(60, 60, 60);
                        gb_rts.ForeColor = Color.Silver;
                        gb_place.Controls.Add(gb_rts);
                    }
                    else
                    {
                        gb_rts = (gb_place.Controls[iRTSIndex] as GroupBox);
                    }

                    CheckBox checkBox = new CheckBox();
                    checkBox.Text = "";
                    checkBox.Name = "checkBox_" +MetaBoneParamClassify.m_MetaBoneNameArray_EN[i];
                    // Each row holds one slider and one checkbox, so Count / 2 is the row number
                    // and y = 40*row + 20; after one pair (Count 2) both new controls go to y =
                    // 60. The slider below uses the same Count because neither control has been
                    // added yet.
                    checkBox.Location = new Point(5, 20 * (gb_rts.Controls.Count / 2 + 1) + 20 * (gb_rts.Controls.Count / 2));

                    Slider slider = new Slider();
                    slider.Text = MetaBoneParamClassify.m_MetaBoneNameArray_CN[i];
                    slider.Name =MetaBoneParamClassify.m_MetaBoneNameArray_EN[i];
                    // Values run from -128 to 127 and start at 0.
                    slider.Maximum = 127;
                    slider.Minimum = -128;
                    slider.Value = 0;
                    slider.ValueChanged += new EventHandler(MetaFaceLiftForm_sliderValueChanged);
                    slider.MouseClick += new MouseEventHandler(MetaFaceLiftForm_MouseClick);
                    slider.EnabledChanged += Slider_EnabledChanged;
                    slider.Style = eDotNetBarStyle.StyleManagerControlled;
                    slider.LabelWidth = 100;
                    slider.Size = new Size(270, 20);
                    // TabIndex carries the parameter index, which Slider_EnabledChanged passes as
                    // the timeline index.
                    slider.TabIndex = i;
                    slider.TextColor = Color.Silver;
                    // Every slider starts disabled until its checkbox is ticked or activation is
                    // loaded from an action.
                    slider.Enabled = false;
                    slider.Location = new Point(25, 20 * (gb_rts.Controls.Count / 2 + 1) + 20 * (gb_rts.Controls.Count / 2));
                    gb_rts.Controls.Add(slider);
                    gb_rts.Controls.Add(checkBox);

                    // The two bindings tie slider Enabled and checkbox Checked together in both
                    // directions, so toggling either one updates the other and fires
                    // Slider_EnabledChanged.
                    slider.DataBindings.Add("Enabled", checkBox, "Checked");
                    checkBox.DataBindings.Add("Checked", slider, "Enabled");
                    m_SliderArray[i] = slider;
                }

            }
        }

        /// <summary>
        /// Stores the slider's Enabled state as timeline activation on the loaded action and tells
        /// the other views about it.
        /// </summary>
        private void Slider_EnabledChanged(object sender, EventArgs e)
        {
            Slider slider = sender as Slider;
            // Rejects a TabIndex below 0 or above m_SliderArray.Length.
            if (slider.TabIndex < 0 || slider.TabIndex > m_SliderArray.Length)
            {
                return;
            }

            // With no action loaded, toggling only changes the UI.
            if (this.m_Action == null)
            {
                return;
            }
            this.m_bDisableMessage = true;
            this.m_Action.SetTimeLineActivation(slider.TabIndex, slider.Enabled);
            // Sending with this as the sender makes this form's own UpdateView skip the event.
            PlotDataManager.Instance.UpdateAllView(this, ViewEventId.MetaFaceTimeLineActivationChanged, this.m_Action,0);
            this.m_bDisableMessage = false;
        }

        private void MetaFaceLiftForm_MouseClick(object sender, MouseEventArgs e)
        {
            // A right click sets the slider back to 0, which fires ValueChanged and so pushes
            // every parameter to the actor.
            if (e.Button == MouseButtons.Right)
            {
                Slider slider = sender as Slider;
                if (sender == null)
                {
                    return;
                }
                slider.Value = 0;
            }
        }
        private void MetaFaceLiftForm_sliderValueChanged(object sender, EventArgs e)
        {
            // Set during programmatic loads, so that only user changes reach the actor.
            if (m_bManualChangeValue)
            {
                return;
            }
            UpdateFaceParameters();
        }

        /// <summary>
        /// Sends the full array in one SetObjectProperty call rather than one value per slider,
        /// whichever slider moved.
        /// </summary>
        private void UpdateFaceParameters()
        {
            for (int i = 0; i < m_vFaceParams.Length; i++)
            {
                m_vFaceParams[i] = (m_SliderArray[i].Value);
            }
            if (this.m_Actor != null)
            {
                CommandHelper.SetObjectProperty(m_Actor.MovieObject.ID, EnumPropertyType.EPT_Object_Actor_MetaFaceParams, 0u, m_vFaceParams);
            }

        }

        /// <summary>
        /// Callers set m_bManualChangeValue around this; the int cast truncates toward zero, so 3.7
        /// shows as 3 and -3.7 as -3.
        /// </summary>
        private void UpdateFaceParametersToUI()
        {
            for (int i = 0; i < m_vFaceParams.Length; i++)
            {
                m_SliderArray[i].Value =(int) m_vFaceParams[i];
            }
        }
        #region IView 成员

        public void UpdateView(object pSender, PlotEventArg e)
        {
            // Events this form sent itself are dropped so its own changes do not reload it.
            if (pSender == this)
            {
                return;
            }

            // Any exception from the handlers is shown in a message box instead of being passed on
            // to the sender.
            try
            {
                switch (e.EventId)
                {
                    case ViewEventId.ElementsSelected:
                        OnElementsSelected(e);
                        break;

                    case ViewEventId.ActionSelected:
                        this.OnActionSelected(e);
                        break;
                    case ViewEventId.ValueChanged:
                        OnValueChanged(e);
                        break;
                    case ViewEventId.ChangeTimeShaft:
                        OnChangeTimeShaft(e);
                        break;
                    case ViewEventId.ActionRemoved:
                        OnActionRemoved(e);
                        break;
                    case ViewEventId.ActionAdded:
                        break;
                    default:
                        break;
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("FaceLiftForm::UpdateView :" + ex.Message);
            }
        }

        private void OnActionRemoved(PlotEventArg e)
        {
            try
            {
                if (e.Param2 is ActionParam)
                {
                    ActionParam param = e.Param2 as ActionParam;
                    // Only removal of the action that is loaded clears the form; other removals
                    // are ignored.
                    if (param.actionId == this.m_nEditorActionId)
                    {
                        this.ClearData();
                    }
                }
            }
            catch(System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("MetaFaceForm::OnActionRemoved :" + ex.Message);
            }

        }

        /// <summary>
        /// After a time change, reads the actor's parameters again so the sliders show the values
        /// at the new time.
        /// </summary>
        private void OnChangeTimeShaft(PlotEventArg e)
        {
            if (this.m_Actor == null)
            {
                return;
            }
            // A null result leaves buffer and sliders unchanged; only the first
            // m_vFaceParams.Length entries are copied.
            float[] oldFaceParams = (float[])CommandHelper.GetObjectProperty(m_Actor.MovieObject.ID, EnumPropertyType.EPT_Object_Actor_MetaFaceParams, 0u);
            if (oldFaceParams == null)
            {
                return;
            }

            for (int i = 0; i < m_vFaceParams.Length; i++)
            {
                this.m_vFaceParams[i] = oldFaceParams[i];
            }
            // Suppresses slider events so showing the new values does not write them back to the
            // actor.
            m_bManualChangeValue = true;
            this.GetFaceParameters();
            m_bManualChangeValue = false;
        }

        private void OnValueChanged(PlotEventArg e)
        {
            try
            {
                if (this.m_Actor == null)
                {
                    return;
                }
                // Any value change on a KBaseClass reloads the sliders from the actor, not just
                // changes to this actor.
                if (e.Param1 is KBaseClass && e.Param2 is ValueChangedParam)
                {
                    float[] oldFaceParams = (float[])CommandHelper.GetObjectProperty(m_Actor.MovieObject.ID, EnumPropertyType.EPT_Object_Actor_MetaFaceParams, 0u);
                    if (oldFaceParams == null)
                    {
                        return;
                    }

                    for (int i = 0; i < m_vFaceParams.Length; i++)
                    {
                        this.m_vFaceParams[i] = oldFaceParams[i];
                    }
                    m_bManualChangeValue = true;
                    this.GetFaceParameters();
                    m_bManualChangeValue = false;

                    KBaseClass modifiedObject = e.Param1 as KBaseClass;
                    // A text change on this actor's object refreshes the title with the actor name
                    // only.
                    if ((e.Param2 as ValueChangedParam).propertyType == EnumPropertyType.EPT_TEXT)
                    {
                        if (modifiedObject is KObject && modifiedObject.ID == m_Actor.MovieObject.ID)
                        {
                            this.Text = string.Format("Meta捏脸动画编辑  -- [{0}]", m_Actor.MovieObject.Text);
                        }
                    }

                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("MetaFaceForm::OnValueChanged :" + ex.Message);
            }
        }

        private void OnActionSelected(PlotEventArg e)
        {
            if (e.Param1 == null)
            {
                return;
            }

            // Accepts either one KAction or a generic list of them, and only meta face animation
            // actions load.
            if (e.Param1 is KAction)
            {
                KAction action = e.Param1 as KAction;
                if (action != null && action.Type == EnumActionType.EAT_MetaFaceAnimation)
                {
                    KElement element = PlotDataManager.Instance.PlotData.GetElementByObjectId(action.ObjectID);
                    this.ClearData();
                    this.InitData(element, action);
                }
            }
            else if (e.Param1.GetType().IsGenericType && e.Param1 is System.Collections.IEnumerable)
            {
                System.Collections.Generic.List<KAction> actionList = (System.Collections.Generic.List<KAction>)
                        e.Param1;
                if (actionList.Count == 0)
                {
                    return;
                }
                // The last item in the list counts as the selection; an empty list or a non-meta
                // action returns early.
                KAction action = actionList[actionList.Count - 1] as KAction;
                if (action == null || action.Type != EnumActionType.EAT_MetaFaceAnimation)
                {
                    return;
                }
                KElement element = PlotDataManager.Instance.PlotData.GetElementByObjectId(action.ObjectID);
                this.ClearData();
                this.InitData(element, action);
            }
        }
        #endregion

        #region 初始化

        /// <summary>
        /// Loads actor and action and returns true; it returns false when the element is not an
        /// actor, when the action is not a KActionMetaFaceAnimation, or when an exception (for
        /// example a null element) is caught and shown.
        /// </summary>
        public bool InitData(KElement element, KAction orgAction)
        {
            try
            {
                if (element.MovieObject.Type != EnumObjectType.MOT_ACTOR)
                {
                    return false;
                }
                this.m_Actor = element;
                if (this.m_Actor == null || this.m_Actor.MovieObject == null)
                {
                    return false;
                }
                this.m_Action = orgAction as KActionMetaFaceAnimation;

                string sActionName = "没选中Action";
                if (this.m_Action != null)
                {
                    sActionName = m_Action.Text;
                    m_nEditorActionId = m_Action.ID;
                    this.Text = string.Format("META捏脸动画编辑  -- [{0}] -- ({1})", m_Actor.MovieObject.Text, sActionName);
                }
                else
                {
                    return false;
                }
                // Activation is applied before values are loaded; with m_Action already set, each
                // Enabled change also passes through Slider_EnabledChanged, which writes the same
                // state back and broadcasts it.
                FillActivationList();

                // Only the first m_vFaceParams.Length entries of the returned array are copied.
                float[] initParams = (float[])CommandHelper.GetObjectProperty(m_Actor.MovieObject.ID, EnumPropertyType.EPT_Object_Actor_MetaFaceParams, 0u);
                for (int i = 0; i < m_vFaceParams.Length; i++)
                {
                    m_vFaceParams[i] = initParams[i];
                }
                m_bManualChangeValue = true;
                UpdateFaceParametersToUI();
                m_bManualChangeValue = false;


                return true;
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("MetaFaceForm::InitData :" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Copies the buffer into the sliders in the same way as UpdateFaceParametersToUI, and
        /// callers also suppress ValueChanged around it.
        /// </summary>
        private void GetFaceParameters()
        {
            for (int i = 0; i < m_vFaceParams.Length; i++)
            {
                m_SliderArray[i].Value = (int)m_vFaceParams[i];
            }
        }

        //根据动画填充表情滑块
        private void FillActivationList()
        {
            if (this.m_Action == null)
            {
                return;
            }

            // One flag per slider index; through the bindings the paired checkboxes follow each
            // Enabled change.
            bool[] activatedIndex = this.m_Action.ActivatedTimeLine;
            this.m_bDisableMessage = true;
            for (int i = 0; i < activatedIndex.Length; i++)
            {
                this.m_SliderArray[i].Enabled = activatedIndex[i];
            }
            this.m_bDisableMessage = false;
        }

        /// <summary>
        /// Drops actor and action and zeroes the buffer, but leaves the sliders showing their last
        /// values.
        /// </summary>
        public void ClearData()
        {
            this.m_Actor = null;
            this.m_Action = null;
            for (int i = 0; i < m_vFaceParams.Length; i++)
            {
                m_vFaceParams[i] = 0;
            }
        }

        #endregion

        #region 刷新界面
        public void OnElementsSelected(PlotEventArg e)
        {

        }
        #endregion

        /// <summary>
        /// Gives every checkbox in the sender's ExpandablePanel the sender's state; each place
        /// checkbox then runs checkBox_PlaceParam_CheckedChanged for its place.
        /// </summary>
        private void checkBox_BoneType_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox_tab = sender as CheckBox;
            ExpandablePanel ep = checkBox_tab.Parent as ExpandablePanel;
            for (int i = 0; i < ep.Controls.Count; i++)
            {
                if (ep.Controls[i] is CheckBox)
                {
                    (ep.Controls[i] as CheckBox).Checked = checkBox_tab.Checked;
                }
            }
        }

        private void checkBox_PlaceParam_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox_place = sender as CheckBox;
            // The Tag must be a BoneParamPlace enum name, since Enum.Parse throws on any other
            // text.
            MetaBoneParamClassify.BoneParamPlace boneParamplace = (MetaBoneParamClassify.BoneParamPlace)Enum.Parse(typeof(MetaBoneParamClassify.BoneParamPlace), checkBox_place.Tag.ToString());
            for (int i = 0; i < m_SliderArray.Length; i++)
            {
                // Toggles every slider whose attribute has this place, whatever tab it sits on;
                // through the bindings this also updates their checkboxes and timeline activation.
                if (MetaBoneParamClassify.m_MetaBoneParamAttributeArray[i].Place == boneParamplace)
                {
                    m_SliderArray[i].Enabled = checkBox_place.Checked;
                }
            }
        }

        private void checkBox_SelectAll_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox_SelectAll = sender as CheckBox;
            // Starts a cascade: each group checkbox sets its place checkboxes, which set their
            // sliders and so the action's activation.
            checkBox_Face_All.Checked = checkBox_SelectAll.Checked;
            checkBox_Mouth_All.Checked = checkBox_SelectAll.Checked;
            checkBox_Eye_All.Checked = checkBox_SelectAll.Checked;
            checkBox_Nose_All.Checked = checkBox_SelectAll.Checked;
            checkBox_Eyebrow_All.Checked = checkBox_SelectAll.Checked;
            checkBox_Eyelash_All.Checked = checkBox_SelectAll.Checked;
            checkBox_Eyeball_All.Checked = checkBox_SelectAll.Checked;
        }

        private void MetaFaceForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Unregisters so PlotDataManager no longer calls UpdateView on the closing form.
            PlotDataManager.Instance.RemoveView(this);
        }
    }
}
