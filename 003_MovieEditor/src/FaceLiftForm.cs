/*
 * Edits the 26 face parameters of the actor behind a selected face-lift animation action, and
 * chooses which parameter curves of that action are active. Plot events arrive through UpdateView.
 * When an action is selected, InitData stores the actor and action, fills the checked list from
 * the action's activation flags, and copies the actor's float face property into the sliders. Any
 * slider change then runs UpdateFaceParameters, which writes all 26 slider values back to the
 * actor. The change can come from dragging, a right-click reset, a box or vertical controller, or
 * an XML load. Index i means the same parameter in m_vFaceParams, m_strFaceParamName,
 * m_vFaceParamType and the checked list, and in EnumFaceParamType when cast from i.
 */
using DevComponents.DotNetBar;
using MovieEditor.DataLayer;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Linq;

namespace MovieEditor
{
    public partial class FaceLiftForm : Office2007Form, IView
    {

        // 节点
        private DataLayer.KElement m_Actor;

        // 捏脸动画轨道对象
        private DataLayer.KActionFaceLiftAnimation m_Action;

        /// <summary>
        /// While true, sliderValueChanged ignores slider changes. It is raised around
        /// GetFaceParameters so that values just read from the actor are not written straight back
        /// to it.
        /// </summary>
        private bool m_bManualChangeValue;
        /// <summary>
        /// While true, the checked-list and single-mode handlers return at once. It is set around
        /// code that calls SetItemChecked or changes the check box, because those calls raise the
        /// same events as a user click and would otherwise re-enter the handlers.
        /// </summary>
        private bool m_bDisableMessage;

        /// <summary>
        /// Display names for the 26 parameters, in the same order as m_vFaceParams and the checked
        /// list items. FaceLiftParamActivationSelectedIndexChanged broadcasts the name found at the
        /// selected list index.
        /// </summary>
        private string[] m_strFaceParamName = new string[] 
        { 
            "眼睛开合", "眉骨突出", "眉毛倾斜", "眉毛高度", "瞳孔大小", "瞳孔位置", "上眼睑高度", "下眼睑高度", 
            "嘴巴位置", "嘴巴大小", "嘴唇开合", "嘴角位置", "嘴巴凸出", "上唇厚度", "下唇厚度", "上唇位置", "下唇位置", "左嘴角高度",
            "右嘴角高度", "脸颊宽度", "脸颊高度", "左眼斜视", "右眼斜视", "左眼开合", "右眼开合", "下巴开合" 
        };

        /// <summary>
        /// Working copy of the actor's face property, one float per parameter. It is filled from
        /// the sliders before each write to the actor, and from the actor before each slider
        /// refresh.
        /// </summary>
        private float[] m_vFaceParams = new float[26];

        // 界面分页
        private enum ParamType
        {    
            Face, 
            Mouth,
        };

        // 界面分页类型
        private ParamType[] m_vFaceParamType = new ParamType[26];

        /// <summary>
        /// Id of the action being edited; 0xffffffff means none. OnActionRemoved compares removed
        /// ids against it, and ClearData resets it.
        /// </summary>
        private System.UInt32 m_nEditorActionId = 0xffffffff;  // 当前编辑的轨道


        public FaceLiftForm()
        {
            // InitializeComponent must come first. controller_events subscribes to the con_*
            // controls it creates, and once AddView registers the form, UpdateView handlers can
            // read and set the sliders.
            InitializeComponent();

            // 注册当前视图
            PlotDataManager.Instance.AddView(this);

            // 绑定控制事件
            controller_events();

            // 参数分页
            SplitParamType();
        }

        /// <summary>
        /// Unregistering stops the manager from forwarding plot events to a form that is closing.
        /// </summary>
        private void FaceLiftFormClosing(object sender, FormClosingEventArgs e)
        {
            // 反注册本窗口
            PlotDataManager.Instance.RemoveView(this);
        }

        private void sliderValueChanged(object sender, EventArgs e)
        {
            // The flag is set only while sliders are filled from the actor. Every user or
            // controller change falls through and sends the full parameter array.
            if (m_bManualChangeValue == true)
                return;

            UpdateFaceParameters();
        }

        private void SplitParamType()
        {
            // Groups the indices for SelectParam. Indices 0–7 and 21–24 are Face (12 entries), and
            // 8–20 and 25 are Mouth (14 entries). The order must match the checked list items,
            // since SelectParam pairs list index i with entry i here.
            m_vFaceParamType[0] = ParamType.Face;
	        m_vFaceParamType[1] = ParamType.Face;
	        m_vFaceParamType[2] = ParamType.Face;
	        m_vFaceParamType[3] = ParamType.Face;
	        m_vFaceParamType[4] = ParamType.Face;
	        m_vFaceParamType[5] = ParamType.Face;
	        m_vFaceParamType[6] = ParamType.Face;
	        m_vFaceParamType[7] = ParamType.Face;
	        m_vFaceParamType[8] = ParamType.Mouth;
	        m_vFaceParamType[9] = ParamType.Mouth;
	        m_vFaceParamType[10] = ParamType.Mouth;
	        m_vFaceParamType[11] = ParamType.Mouth;
	        m_vFaceParamType[12] = ParamType.Mouth;
	        m_vFaceParamType[13] = ParamType.Mouth;
	        m_vFaceParamType[14] = ParamType.Mouth;
	        m_vFaceParamType[15] = ParamType.Mouth;
	        m_vFaceParamType[16] = ParamType.Mouth;
	        m_vFaceParamType[17] = ParamType.Mouth;
	        m_vFaceParamType[18] = ParamType.Mouth;
	        m_vFaceParamType[19] = ParamType.Mouth;
	        m_vFaceParamType[20] = ParamType.Mouth;
	        m_vFaceParamType[21] = ParamType.Face;
	        m_vFaceParamType[22] = ParamType.Face;
	        m_vFaceParamType[23] = ParamType.Face;
	        m_vFaceParamType[24] = ParamType.Face;
	        m_vFaceParamType[25] = ParamType.Mouth;
        }

        private void UpdateFaceParameters()
        {
            // Every slider is gathered, not only the one that changed, so the actor always
            // receives a complete 26-entry array. The designer limits each slider to -128..127,
            // and these int values become floats unchanged.
            m_vFaceParams[0] = (float)sliderYanjingKaihe.Value;
            m_vFaceParams[1] = (float)sliderMeiguTuchu.Value;
            m_vFaceParams[2] = (float)sliderMeimaoQingxie.Value;
            m_vFaceParams[3] = (float)sliderMeimaoGaodu.Value;
            m_vFaceParams[4] = (float)sliderTongkongDaxiao.Value;
            m_vFaceParams[5] = (float)sliderTongkongWeizhi.Value;
            m_vFaceParams[6] = (float)sliderShangyanjianGaodu.Value;
            m_vFaceParams[7] = (float)sliderXiayanjianGaodu.Value;
            m_vFaceParams[8] = (float)sliderZuibaWeizhi.Value;
            m_vFaceParams[9] = (float)sliderZuibaDaxiao.Value;
            m_vFaceParams[10] = (float)sliderZuichunKaihe.Value;
            m_vFaceParams[11] = (float)sliderZuijiaoweizhi.Value;
            m_vFaceParams[12] = (float)sliderZuibaTuchu.Value;
            m_vFaceParams[13] = (float)sliderShangchunHoudu.Value;
            m_vFaceParams[14] = (float)sliderXiachunHoudu.Value;
            m_vFaceParams[15] = (float)sliderShangchunWeizhi.Value;
            m_vFaceParams[16] = (float)sliderXiachunWeizhi.Value;
            m_vFaceParams[17] = (float)sliderZuozuijiaoGaodu.Value;
            m_vFaceParams[18] = (float)sliderYouzuijiaoGaodu.Value;
            m_vFaceParams[19] = (float)sliderLianjiaKuandu.Value;
            m_vFaceParams[20] = (float)sliderLianjiaGaodu.Value;
            m_vFaceParams[21] = (float)sliderZuoyanXieshi.Value;
            m_vFaceParams[22] = (float)sliderYouyanXieshi.Value;
            m_vFaceParams[23] = (float)sliderZuoyanKaihe.Value;
            m_vFaceParams[24] = (float)sliderYouyanKaihe.Value;
            m_vFaceParams[25] = (float)sliderXiabaKaihe.Value;

            // Without an actor, for example after ClearData, the values stay only in
            // m_vFaceParams. The write always targets property index 0 of the actor's movie
            // object.
            if (m_Actor != null)
                CommandHelper.SetObjectProperty(m_Actor.MovieObject.ID,
                         EnumPropertyType.EPT_Object_Actor_FaceParams, 0,
                         m_vFaceParams);
        }

        private void GetFaceParameters()
        {
            // Reverses UpdateFaceParameters with the same index-to-slider pairing. The
            // float-to-int cast truncates toward zero, so 12.7 shows as 12 and -12.7 as -12. Each
            // assignment raises ValueChanged, so callers raise m_bManualChangeValue first.
            sliderYanjingKaihe.Value = (int)m_vFaceParams[0];
            sliderMeiguTuchu.Value = (int)m_vFaceParams[1];
            sliderMeimaoQingxie.Value = (int)m_vFaceParams[2];
            sliderMeimaoGaodu.Value = (int)m_vFaceParams[3];
            sliderTongkongDaxiao.Value = (int)m_vFaceParams[4];
            sliderTongkongWeizhi.Value = (int)m_vFaceParams[5];
            sliderShangyanjianGaodu.Value = (int)m_vFaceParams[6];
            sliderXiayanjianGaodu.Value = (int)m_vFaceParams[7];
            sliderZuibaWeizhi.Value = (int)m_vFaceParams[8];
            sliderZuibaDaxiao.Value = (int)m_vFaceParams[9];
            sliderZuichunKaihe.Value = (int)m_vFaceParams[10];
            sliderZuijiaoweizhi.Value = (int)m_vFaceParams[11];
            sliderZuibaTuchu.Value = (int)m_vFaceParams[12];
            sliderShangchunHoudu.Value = (int)m_vFaceParams[13];
            sliderXiachunHoudu.Value = (int)m_vFaceParams[14];
            sliderShangchunWeizhi.Value = (int)m_vFaceParams[15];
            sliderXiachunWeizhi.Value = (int)m_vFaceParams[16];
            sliderZuozuijiaoGaodu.Value = (int)m_vFaceParams[17];
            sliderYouzuijiaoGaodu.Value = (int)m_vFaceParams[18];
            sliderLianjiaKuandu.Value = (int)m_vFaceParams[19];
            sliderLianjiaGaodu.Value = (int)m_vFaceParams[20];
            sliderZuoyanXieshi.Value = (int)m_vFaceParams[21];
            sliderYouyanXieshi.Value = (int)m_vFaceParams[22];
            sliderZuoyanKaihe.Value = (int)m_vFaceParams[23];
            sliderYouyanKaihe.Value = (int)m_vFaceParams[24];
            sliderXiabaKaihe.Value = (int)m_vFaceParams[25];
        }

        /// <summary>
        /// 根据事件类型进行初始化，选中，增加，删除
        /// </summary>
        public void UpdateView(object pSender, PlotEventArg e)
        {
            // Events this form broadcasts through UpdateAllView carry the form itself as sender.
            // Skipping them stops the form from reacting to its own changes.
            if (pSender == this)
                return;

            // Exceptions from any handler below end in a message box instead of reaching the
            // broadcaster. This includes bad casts of the event parameters.
            try
            {
                switch (e.EventId)
                {
                    case ViewEventId.ElementsSelected:
                        {
                            OnElementsSelected(e);
                            break;
                        }
                    case ViewEventId.ActionSelected:
                        {
                            OnActionSelected(e);
                            break;
                        }
                    case ViewEventId.ValueChanged:
                        {
                            OnValueChanged(e);
                            break;
                        }
                    case ViewEventId.ChangeTimeShaft:
                        {
                            OnChangeTimeShaft(e);
                            break;
                        }

                    case ViewEventId.ActionRemoved:
                        {
                            OnActionRemoved(e);
                            break;
                        }

                    // Added actions need no work here, and unlisted event ids are ignored.
                    case ViewEventId.ActionAdded:
                        {
                            break;
                        }
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("FaceLiftForm::UpdateView :" + ex.Message);
            }
        }

        private void OnActionSelected(PlotEventArg e)
        {
            // A missing parameter leaves the current edit target unchanged.
            if (e.Param1 == null)
                return;

            // 只接受单个Action消息
            if (e.Param1 is KAction)
            {
                KAction action = e.Param1 as KAction;
                // A single action is accepted only when it is a face-lift animation. Any other
                // action type leaves the form's state untouched.
                if (action != null && action.Type == EnumActionType.EAT_FaceLiftAnimation)
                {
                    KElement Actor = PlotDataManager.Instance.PlotData.GetElementByObjectId(action.ObjectID);
                    // ClearData runs before InitData, so the previous action's id and values are
                    // dropped even if InitData then fails.
                    ClearData();
                    InitData(Actor, action);
                }
                return;
            }

            // 接受Action列表消息
            if (e.Param1.GetType().IsGenericType)
            {
                if (e.Param1 is System.Collections.IEnumerable)
                {
                    // Any generic enumerable is cast to List<KAction>. A list of another element
                    // type throws InvalidCastException, which UpdateView reports. An empty list
                    // changes nothing.
                    List<KAction> list = (System.Collections.Generic.List<KAction>)(e.Param1);
                    if (list.Count == 0)
                        return;

                    // When several actions are selected, only the last one is edited. Its type is
                    // not checked here; InitData returns false if it is not a face-lift animation.
                    KAction action = list[list.Count - 1];

                    KElement Actor = PlotDataManager.Instance.PlotData.GetElementByObjectId(action.ObjectID);
                    ClearData();
                    InitData(Actor, action);
                }
            }
        }

        private void OnActionRemoved(PlotEventArg e)
        {
            // Clears only when the removed action is the one being edited, matched by the actionId
            // carried in Param2. The sliders and list keep showing their last values.
            try
            {
                // 选中的节点被删除
                if (e.Param2 is ActionParam && (e.Param2 as ActionParam).actionId == this.m_nEditorActionId)
                    ClearData();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("FaceLiftForm::OnActionRemoved :" + ex.Message);
            }
        }

        private void OnValueChanged(PlotEventArg e)
        {
            try
            {
                if (m_Actor == null)
                    return;

                // Any value change broadcast with these parameter types reloads all 26 values from
                // the actor, whichever object actually changed.
                if (e.Param1 is KBaseClass && e.Param2 is ValueChangedParam)
                {
                    // 刷新参数
                    float[] fProperty = (float[])CommandHelper.GetObjectProperty(m_Actor.MovieObject.ID, EnumPropertyType.EPT_Object_Actor_FaceParams, 0);
                    // A null property leaves the sliders as they are. An array shorter than 26
                    // throws inside the loop and is reported by the catch below.
                    if (fProperty == null)
                        return;

                    for (int i = 0; i < 26; i++)
                    {
                        m_vFaceParams[i] = fProperty[i];
                    }
                    // The guard keeps the slider refresh from sending the freshly read values back
                    // to the actor.
                    this.m_bManualChangeValue = true;
                    this.GetFaceParameters();
                    this.m_bManualChangeValue = false;

                    // 属性改变响应
                    KBaseClass pSender = e.Param1 as KBaseClass;
                    // Only a text change on the edited actor's own object retitles the window.
                    // This title omits the action name that InitData adds.
                    if ((e.Param2 as ValueChangedParam).propertyType == EnumPropertyType.EPT_TEXT
                        && pSender is KObject
                        && pSender.ID == m_Actor.MovieObject.ID)
                    {
                        this.Text = string.Format("捏脸动画编辑  -- [{0}]", m_Actor.MovieObject.Text);
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("FaceLiftForm::OnValueChanged :" + ex.Message);
            }
        }

        private void OnChangeTimeShaft(PlotEventArg e)
        {
            // On a time-shaft change the sliders are refreshed from the actor's current face
            // property. Nothing happens when no actor is set or the property is null.
            if (m_Actor == null)
                return;

            // 改变属性参数
            float[] fProperty = (float[])CommandHelper.GetObjectProperty(m_Actor.MovieObject.ID, EnumPropertyType.EPT_Object_Actor_FaceParams, 0);
            if (fProperty == null)
                return;

            for (int i = 0; i < 26; i++)
            {
                m_vFaceParams[i] = fProperty[i];
            }
            this.m_bManualChangeValue = true;
            this.GetFaceParameters();
            this.m_bManualChangeValue = false;
        }

        public void OnElementsSelected(PlotEventArg e) { }

        /// <summary>
        /// 初始化信息
        /// </summary>
        /// <returns></returns>
        public bool InitData(KElement element, KAction orgAction)
        {
            try
            {
                // A null element throws here; the catch reports it and returns false. An element
                // that is not an actor returns false before anything is stored.
                if (element.MovieObject.Type != EnumObjectType.MOT_ACTOR)
                    return false;

                // m_Actor is stored before the action is checked. A call with a non-face-lift
                // action therefore returns false but leaves the actor set.
                this.m_Actor = element;
                if (m_Actor == null || m_Actor.MovieObject == null)
                    return false;
                // The as-cast yields null for any other action type, which leads to the false
                // branch below.
                this.m_Action = orgAction as KActionFaceLiftAnimation;

                String strActionName = "没选中Action";
                if (this.m_Action != null)
                {
                    strActionName = this.m_Action.Text;
                    this.m_nEditorActionId = this.m_Action.ID;
                    this.Text = string.Format("捏脸动画编辑  -- [{0}] -- ({1})", m_Actor.MovieObject.Text, strActionName);
                }
                else
                {
                    return false;
                }

                // 填充参数曲线选择列表
                this.FillActivationList();

                // The activation list is filled before the face property is read. A null property
                // throws in the loop and lands in the catch, which returns false.
                float[] fProperty = (float[])CommandHelper.GetObjectProperty(m_Actor.MovieObject.ID, EnumPropertyType.EPT_Object_Actor_FaceParams, 0);
                for (int i = 0; i < 26; i++)
                {
                    m_vFaceParams[i] = fProperty[i];
                }
                // Raising the guard around the refresh keeps the values just read from being
                // written straight back.
                this.m_bManualChangeValue = true;
                this.GetFaceParameters();
                this.m_bManualChangeValue = false;

                return true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("FaceLiftForm::InitData :" + ex.Message);
                return false;
            }
        }

        public void ClearData()
        {
            // Resets the edit target and zeroes m_vFaceParams. The sliders, list checks and window
            // title are left as they were until the next InitData.
            this.m_Actor = null;
            this.m_Action = null;
            this.m_nEditorActionId = 0xffffffff;

            for (int i = 0; i < 26; i++)
            {
                m_vFaceParams[i] = 0;
            }
        }

        // 切换编辑显示的曲线
        private void FaceLiftParamActivationSelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bDisableMessage == true)
                return;

            if (m_Action == null)
                return;

            // Outside single mode, the selected parameter's name is broadcast as
            // FaceLiftTimeLineSelected for other views. In single mode, buttonSelectCurrent_Click
            // instead makes the selected parameter the only active curve.
            if (this.checkBox_SingleMode.Checked == false)
            {
                // 下拉列表框选中某项曲线
                string strFaceParamName = this.m_strFaceParamName[this.checkedListBoxActivatedParams.SelectedIndex];
                PlotDataManager.Instance.UpdateAllView(
                    this, ViewEventId.FaceLiftTimeLineSelected, this, strFaceParamName);
            }
            else
            {
                buttonSelectCurrent_Click(sender, e);
            }
        }

        // 某个曲线被激活或者停用
        private void FaceLiftParamActivationItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (m_bDisableMessage == true)
                return;

            // The flag stays raised for the whole handler so that SetSliderEnabled and the
            // broadcast cannot re-enter the list handlers.
            m_bDisableMessage = true;

            // ItemCheck fires before the check state changes, so the new state is read from
            // e.NewValue. Only CheckState.Checked counts as active; Indeterminate counts as
            // inactive.
            bool bChecked = e.NewValue.ToString() == "Checked" ? true : false;

            // Without an action, the list box still toggles the item, but nothing is stored and no
            // event is sent.
            if (m_Action != null)
            {
                m_Action.SetTimeLineActivation(e.Index, bChecked);
                SetSliderEnabled(e.Index, bChecked);

                PlotDataManager.Instance.UpdateAllView(
                    this, ViewEventId.FaceLiftTimeLineActivationChanged, m_Action, 0);
            }

            m_bDisableMessage = false;
        }

        // 更新参数曲线激活列表
        private void FillActivationList()
        {
            if (m_Action == null)
                return;

            // The loop runs over the action's array length. Each SetItemChecked(i) requires i to
            // be below the list's 26 items.
            bool[] bActivated = m_Action.ActivatedTimeLine;

            // The guard keeps these SetItemChecked calls from reaching
            // FaceLiftParamActivationItemCheck, which would write the same flags back to the
            // action and broadcast.
            m_bDisableMessage = true;

            for (int i = 0; i < bActivated.Length; i++)
            {
                this.checkedListBoxActivatedParams.SetItemChecked(i, bActivated[i]);
                SetSliderEnabled(i, bActivated[i]);
            }

            m_bDisableMessage = false;
        }

        // 选择所有参数曲线
        private void SelectAll()
        {
            // Callers must ensure m_Action is set; buttonSelectAll_Click checks it. Each item is
            // activated on the action, checked in the list and has its slider enabled. A single
            // FaceLiftTimeLineActivationChanged broadcast follows the loop.
            m_bDisableMessage = true;

            for (int i = 0; i < this.checkedListBoxActivatedParams.Items.Count; i++)
            {
                m_Action.SetTimeLineActivation(i, true);
                this.checkedListBoxActivatedParams.SetItemChecked(i, true);
                SetSliderEnabled(i, true);
            }

            PlotDataManager.Instance.UpdateAllView(
                    this, ViewEventId.FaceLiftTimeLineActivationChanged, m_Action, 0);

            m_bDisableMessage = false;
        }

        /// <summary>
        /// 同时显示所有曲线
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSelectAll_Click(object sender, EventArgs e)
        {
            if (m_Action == null)
            {
                System.Windows.Forms.MessageBox.Show("请先选择一个捏脸动画轨道再进行此操作。");
                return;
            }

            SelectAll();
        }

        /// <summary>
        /// 同时显示当前选中的曲线
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSelectCurrent_Click(object sender, EventArgs e)
        {
            // With no list selection the button does nothing. Otherwise the selected index becomes
            // the only active curve. For example, selecting index 3 leaves index 3 checked and
            // enabled, and the other 25 entries unchecked, inactive and disabled.
            if (this.checkedListBoxActivatedParams.SelectedIndex == -1)
                return;

            if (m_Action == null)
            {
                System.Windows.Forms.MessageBox.Show("请先选择一个捏脸动画轨道再进行此操作。");
                return;
            }

            m_bDisableMessage = true;

            int nSelectedIndex = this.checkedListBoxActivatedParams.SelectedIndex;
            for (int i = 0; i < this.checkedListBoxActivatedParams.Items.Count; i++)
            {
                bool bActive = i != nSelectedIndex ? false : true;
                this.checkedListBoxActivatedParams.SetItemChecked(i, bActive);
                m_Action.SetTimeLineActivation(i, bActive);
                SetSliderEnabled(i, bActive);
            }

            PlotDataManager.Instance.UpdateAllView(
                    this, ViewEventId.FaceLiftTimeLineActivationChanged, m_Action, 0);

            m_bDisableMessage = false;
        }

        // 右键点击滑块时归零
        private void sliderMouseClick(object sender, MouseEventArgs e)
        {
            // A right click resets the slider to 0. The assignment raises ValueChanged, so the
            // zero reaches the actor just as a drag would.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                DevComponents.DotNetBar.Controls.Slider slider = sender as DevComponents.DotNetBar.Controls.Slider;

                if (sender == null)
                    return;

                slider.Value = 0;
            } 
        }

        // 设置滑块的可用与否
        private void SetSliderEnabled(int nID, bool bEnabled)
        {
            // The list index is cast straight to EnumFaceParamType, so index i maps to the enum
            // member whose value is i. A value with no case in GetSliderByIndex yields null and is
            // ignored.
            EnumFaceParamType faceParamType = (EnumFaceParamType)nID;
            DevComponents.DotNetBar.Controls.Slider slider = GetSliderByIndex(faceParamType);
            if (slider == null)
                return;

            slider.Enabled = bEnabled;
        }

        private DevComponents.DotNetBar.Controls.Slider GetSliderByIndex(EnumFaceParamType enuType)
        {
            DevComponents.DotNetBar.Controls.Slider pSlider = null;
            // Maps each EnumFaceParamType member to its slider. A value not listed returns null,
            // so callers must handle a missing slider.
            switch (enuType)
            {
                case EnumFaceParamType.FPT_YanjingKaihe:
                    pSlider = this.sliderYanjingKaihe;
                    break;
                case EnumFaceParamType.FPT_MeiguTuchu:
                    pSlider = this.sliderMeiguTuchu;
                    break;
                case EnumFaceParamType.FPT_MeimaoQingxie:
                    pSlider = this.sliderMeimaoQingxie;
                    break;
                case EnumFaceParamType.FPT_MeimaoGaodu:
                    pSlider = this.sliderMeimaoGaodu;
                    break;
                case EnumFaceParamType.FPT_TongkongDaxiao:
                    pSlider = this.sliderTongkongDaxiao;
                    break;
                case EnumFaceParamType.FPT_TongkongWeizhi:
                    pSlider = this.sliderTongkongWeizhi;
                    break;
                case EnumFaceParamType.FPT_ShangyanjianGaodu:
                    pSlider = this.sliderShangyanjianGaodu;
                    break;
                case EnumFaceParamType.FPT_XiayanjianGaodu:
                    pSlider = this.sliderXiayanjianGaodu;
                    break;
                case EnumFaceParamType.FPT_ZuibaWeizhi:
                    pSlider = this.sliderZuibaWeizhi;
                    break;
                case EnumFaceParamType.FPT_ZuibaDaxiao:
                    pSlider = this.sliderZuibaDaxiao;
                    break;
                case EnumFaceParamType.FPT_ZuichunKaihe:
                    pSlider = this.sliderZuichunKaihe;
                    break;
                case EnumFaceParamType.FPT_ZuijiaoWeizhi:
                    pSlider = this.sliderZuijiaoweizhi;
                    break;
                case EnumFaceParamType.FPT_ZuibaTuchu:
                    pSlider = this.sliderZuibaTuchu;
                    break;
                case EnumFaceParamType.FPT_ShangchunHoudu:
                    pSlider = this.sliderShangchunHoudu;
                    break;
                case EnumFaceParamType.FPT_XiachunHoudu:
                    pSlider = this.sliderXiachunHoudu;
                    break;
                case EnumFaceParamType.FPT_ShangchunWeizhi:
                    pSlider = this.sliderShangchunWeizhi;
                    break;
                case EnumFaceParamType.FPT_XiachunWeizhi:
                    pSlider = this.sliderXiachunWeizhi;
                    break;
                case EnumFaceParamType.FPT_ZuozuijiaoGaodu:
                    pSlider = this.sliderZuozuijiaoGaodu;
                    break;
                case EnumFaceParamType.FPT_YouzuijiaoGaodu:
                    pSlider = this.sliderYouzuijiaoGaodu;
                    break;
                case EnumFaceParamType.FPT_LianjiaKuandu:
                    pSlider = this.sliderLianjiaKuandu;
                    break;
                case EnumFaceParamType.FPT_LianjiaGaodu:
                    pSlider = this.sliderLianjiaGaodu;
                    break;
                case EnumFaceParamType.FPT_ZuoyanXieshi:
                    pSlider = this.sliderZuoyanXieshi;
                    break;
                case EnumFaceParamType.FPT_YouyanXieshi:
                    pSlider = this.sliderYouyanXieshi;
                    break;
                case EnumFaceParamType.FPT_ZuoyanKaihe:
                    pSlider = this.sliderZuoyanKaihe;
                    break;
                case EnumFaceParamType.FPT_YouyanKaihe:
                    pSlider = this.sliderYouyanKaihe;
                    break;
                case EnumFaceParamType.FPT_XiabaKaihe:
                    pSlider = this.sliderXiabaKaihe;
                    break;
            }
            return pSlider;
        }

        /// <summary>
        /// 从选中曲线得到设定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSelectKey_Click(object sender, EventArgs e)
        {
            if (m_Actor == null || m_Actor.MovieObject == null)
            {
                System.Windows.Forms.MessageBox.Show("没选中角色，请选择一个捏脸动画滑块后再操作。");
                return;
            }

            if (m_Action == null)
            {
                System.Windows.Forms.MessageBox.Show("没选中滑块，请选择一个捏脸动画滑块后再点击才有效。");
                return;
            }

            // Asks the action to refresh its ActivatedTimeLine. The array is then mirrored into
            // the list checks and slider states, and one broadcast is sent.
            m_Action.UpdataActivatedTimeLine();

            m_bDisableMessage = true;

            for (int i = 0; i < this.checkedListBoxActivatedParams.Items.Count; i++)
            {
                bool bActive = m_Action.ActivatedTimeLine[i];
                this.checkedListBoxActivatedParams.SetItemChecked(i, bActive);
                SetSliderEnabled(i, bActive);
            }

            PlotDataManager.Instance.UpdateAllView(
                    this, ViewEventId.FaceLiftTimeLineActivationChanged, m_Action, 0);

            m_bDisableMessage = false;
        }

        private void checkBox_SingleMode_CheckedChanged(object sender, EventArgs e)
        {
            if (m_bDisableMessage == true)
                return;

            // The check box only records the mode, which
            // FaceLiftParamActivationSelectedIndexChanged reads. This handler refuses to turn it
            // on without an actor and an action. It resets the box under m_bDisableMessage so the
            // reset does not re-enter this handler.
            if (m_Actor == null || m_Actor.MovieObject == null)
            {
                System.Windows.Forms.MessageBox.Show("没选中角色，请选择一个捏脸动画滑块后再操作才有效。");
                m_bDisableMessage = true;
                this.checkBox_SingleMode.Checked = false;
                m_bDisableMessage = false;
                return;
            }

            if (m_Action == null)
            {
                System.Windows.Forms.MessageBox.Show("没选中滑块，请选择一个捏脸动画滑块后再操作才有效。");
                m_bDisableMessage = true;
                this.checkBox_SingleMode.Checked = false;
                m_bDisableMessage = false;
                return;
            }
        }

        private void FaceLiftForm_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void FaceLiftForm_MouseEnter(object sender, EventArgs e)
        {
            // Taking focus when the pointer enters lets the form receive keyboard input without a
            // click.
            this.Focus();
        }

        #region Log Open

        private void buttonX_Save_Click(object sender, EventArgs e)
        {
            string strFileName = String.Empty;
            // The dialog is disposed before saving; only its trimmed file name is kept.
            using (System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog())
            {
                dialog.Filter = "XML files (*.xml)|*.xml";
                dialog.RestoreDirectory = true;

                if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }

                strFileName = dialog.FileName.Trim();
            }

            if (strFileName == "")
            {
                System.Windows.Forms.MessageBox.Show("请输入要保存的文件名", "提示");
                return;
            }

            _SaveFaceLiftDataToFile(strFileName);
        }

        private bool _SaveFaceLiftDataToFile(string strFileName)
        {
            try
            {
                XDocument xmlDoc = new XDocument();
                XElement xeFaceData = new XElement("FaceLiftData");

                // Writes one Item per checked parameter, holding its enum name and current slider
                // value; unchecked parameters are left out. With only index 1 checked at 30, the
                // file holds a FaceLiftData root with one Item whose type is the name of enum
                // value 1 and whose value is 30.
                for (int i = 0; i < this.checkedListBoxActivatedParams.Items.Count; i++)
                {
                    if (this.checkedListBoxActivatedParams.GetItemChecked(i) == false)
                        continue;

                    EnumFaceParamType faceParamType = (EnumFaceParamType)i;
                    DevComponents.DotNetBar.Controls.Slider pSlider = GetSliderByIndex(faceParamType);

                    // 拼写数据
                    XElement xeItem = new XElement("Item");
                    xeItem.SetAttributeValue("type", Enum.GetName(typeof(EnumFaceParamType), faceParamType));
                    xeItem.SetAttributeValue("value", pSlider.Value);
                    xeFaceData.Add(xeItem);
                }
                // The root element is saved directly. Write errors go to the catch, which shows
                // the message and returns false.
                xeFaceData.Save(strFileName);
                return true;
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("保存失败。错误信息：\n" + ex.ToString());
                return false;
            }
        }

        private void buttonX_Load_Click(object sender, EventArgs e)
        {
            string strFileName = String.Empty;
            using (System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog())
            {
                dialog.Filter = "XML files (*.xml)|*.xml";
                dialog.FilterIndex = 0;
                dialog.RestoreDirectory = true;

                if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }

                strFileName = dialog.FileName.Trim();
            }

            if (strFileName == "")
            {
                System.Windows.Forms.MessageBox.Show("请输入要保存的文件名", "提示");
                return;
            }

            _LoadFaceLiftDataFromFile(strFileName);
        }

        private bool _LoadFaceLiftDataFromFile(string strFileName)
        {
            try
            {
                // 打开文件
                XDocument xmlDoc = XDocument.Load(strFileName);
                // Each child of the root is read as one Item; the root's name is not checked.
                IEnumerable<XElement> eItem = xmlDoc.Root.Elements();

                // Single mode is switched off before the file's items are applied.
                checkBox_SingleMode.Checked = false;

                foreach (XElement xeItem in eItem)
                {
                    // A missing attribute, an unknown type name or a non-integer value throws.
                    // Items applied before the failing one stay applied.
                    EnumFaceParamType paramType = (EnumFaceParamType)Enum.Parse(typeof(EnumFaceParamType), xeItem.Attribute("type").Value);
                    int nID = (int)paramType;

                    int nValue = int.Parse(xeItem.Attribute("value").Value);

                    // Checking the item runs FaceLiftParamActivationItemCheck, which activates the
                    // curve on the action and enables its slider. Setting the value raises
                    // ValueChanged, which writes the parameters to the actor. Parameters absent
                    // from the file keep their current check and value.
                    checkedListBoxActivatedParams.SetItemChecked(nID, true);
                    GetSliderByIndex(paramType).Value = nValue;
                }
                return true;
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("读取失败。错误信息：\n" + ex.ToString());
                return false;
            }
        }

        #endregion

        #region Group Sliders

        private void sliderEyeBrowX_ValueChanged(object sender, EventArgs e)
        {
            this.sliderMeiguTuchu.Value = this.sliderEyeBrowX.Value;
        }

        private void sliderEyeBrowY_ValueChanged(object sender, EventArgs e)
        {
            this.sliderMeimaoGaodu.Value = this.sliderEyeBrowY.Value;
        }

        private void sliderEyeBrowScale_ValueChanged(object sender, EventArgs e)
        {
            this.sliderMeimaoQingxie.Value = this.sliderEyeBrowScale.Value;
        }

        private void sliderEyeX_ValueChanged(object sender, EventArgs e)
        {
            this.sliderYouyanXieshi.Value = this.sliderEyeX.Value;
            this.sliderZuoyanXieshi.Value = this.sliderEyeX.Value;
        }

        private void sliderEyeY_ValueChanged(object sender, EventArgs e)
        {
            this.sliderTongkongWeizhi.Value = this.sliderEyeY.Value * -1;
            this.sliderShangyanjianGaodu.Value = this.sliderEyeY.Value / 2;
            this.sliderXiayanjianGaodu.Value = this.sliderEyeY.Value * -1 / 2;
        }

        private void sliderEyeScale_ValueChanged(object sender, EventArgs e)
        {
            this.sliderTongkongDaxiao.Value = this.sliderEyeScale.Value;
        }

        private void sliderEyeLidY_ValueChanged(object sender, EventArgs e)
        {
            this.sliderYanjingKaihe.Value = -this.sliderEyeLidY.Value;
        }

        private void sliderCheeksY_ValueChanged(object sender, EventArgs e)
        {
            this.sliderLianjiaGaodu.Value = this.sliderCheeksY.Value;
        }

        private void sliderCheeksScale_ValueChanged(object sender, EventArgs e)
        {
            this.sliderLianjiaKuandu.Value = this.sliderCheeksScale.Value * -1;
        }

        private void sliderMouthX_ValueChanged(object sender, EventArgs e)
        {
            this.sliderZuibaDaxiao.Value = this.sliderMouthX.Value / 2;
        }

        private void sliderMouthY_ValueChanged(object sender, EventArgs e)
        {
            this.sliderZuichunKaihe.Value = this.sliderMouthY.Value;
        }

        private void sliderMouthScale_ValueChanged(object sender, EventArgs e)
        {
            this.sliderZuibaTuchu.Value = (int)(this.sliderMouthScale.Value * 0.9f);
        }

        private void sliderMouthCornerX_ValueChanged(object sender, EventArgs e)
        {
            this.sliderYouzuijiaoGaodu.Value = this.sliderMouthCornerX.Value;
            this.sliderZuozuijiaoGaodu.Value = this.sliderMouthCornerX.Value;
        }

        private void sliderLipsY_ValueChanged(object sender, EventArgs e)
        {
            this.sliderZuibaWeizhi.Value = this.sliderLipsY.Value;
        }

        private void sliderLipsScale_ValueChanged(object sender, EventArgs e)
        {
            this.sliderZuijiaoweizhi.Value = this.sliderLipsScale.Value;
        }

        private void sliderUpperLipY_ValueChanged(object sender, EventArgs e)
        {
            this.sliderShangchunWeizhi.Value = this.sliderUpperLipY.Value;
        }

        private void sliderUpperLipScale_ValueChanged(object sender, EventArgs e)
        {
            this.sliderShangchunHoudu.Value = this.sliderUpperLipScale.Value;
        }

        private void sliderLowerLipY_ValueChanged(object sender, EventArgs e)
        {
            this.sliderXiachunWeizhi.Value = this.sliderLowerLipY.Value;
        }

        private void sliderLowerLipScale_ValueChanged(object sender, EventArgs e)
        {
            this.sliderXiachunHoudu.Value = this.sliderLowerLipScale.Value;
        }

        #endregion

        #region Controllers

        // 绑定控制器事件
        private void controller_events()
        {
            // Subscribes to the nine custom controllers created in InitializeComponent. The three
            // BoxControl2D controls raise handle, ring, point-reset and ring-reset events. The six
            // VerticalSlider controls raise handle and reset events, and four of them also raise a
            // ring event.
            con_eyes.hMouseMove += new EventHandler(con_eyes_MouseMove);
            con_eyes.rMouseMove += new EventHandler(con_eyes_Ring_MouseMove);
            con_eyes.resetPoint += new EventHandler(con_eyes_ResetPoint_MouseClick);
            con_eyes.resetRing += new EventHandler(con_eyes_ResetRing_MouseClick);

            con_eyelids.hMouseMove += new EventHandler(con_eyelids_MouseMove);
            con_eyelids.reset += new EventHandler(con_eyelids_Reset);

            con_brows.hMouseMove += new EventHandler(con_brows_MouseMove);
            con_brows.rMouseMove += new EventHandler(con_brows_Ring_MouseMove);
            con_brows.resetPoint += new EventHandler(con_brows_ResetPoint_MouseClick);
            con_brows.resetRing += new EventHandler(con_brows_ResetRing_MouseClick);

            con_mouth.hMouseMove += new EventHandler(con_mouth_MouseMove);
            con_mouth.rMouseMove += new EventHandler(con_mouth_Ring_MouseMove);
            con_mouth.resetPoint += new EventHandler(con_mouth_ResetPoint_MouseClick);
            con_mouth.resetRing += new EventHandler(con_mouth_ResetRing_MouseClick);

            con_lips.hMouseMove += new EventHandler(con_lips_MouseMove);
            con_lips.rMouseMove += new EventHandler(con_lips_Ring_MouseMove);
            con_lips.reset += new EventHandler(con_lips_Reset);

            con_cheeks.hMouseMove += new EventHandler(con_cheeks_MouseMove);
            con_cheeks.rMouseMove += new EventHandler(con_cheeks_Ring_MouseMove);
            con_cheeks.reset += new EventHandler(con_cheeks_Reset);

            con_upperlip.hMouseMove += new EventHandler(con_upperlip_MouseMove);
            con_upperlip.rMouseMove += new EventHandler(con_upperlip_Ring_MouseMove);
            con_upperlip.reset += new EventHandler(con_upperlip_Reset);

            con_lowerlip.hMouseMove += new EventHandler(con_lowerlip_MouseMove);
            con_lowerlip.rMouseMove += new EventHandler(con_lowerlip_Ring_MouseMove);
            con_lowerlip.reset += new EventHandler(con_lowerlip_Reset);

            con_mouthcorners.hMouseMove += new EventHandler(con_mouthcorner_MouseMove);
            con_mouthcorners.reset += new EventHandler(con_mouthcorner_Reset);
        }

        protected void con_eyes_MouseMove(object sender, EventArgs e)
        {
            // Controller handlers only set slider values; each slider's ValueChanged then pushes
            // the full array, so one move here sends five writes. The handle's X is negated into
            // both Xieshi sliders. Y sets the Tongkong slider to Y, the upper lid to Y/2 and the
            // lower lid to -Y/2 with truncation; Y = 45 gives 45, 22 and -22.
            this.sliderYouyanXieshi.Value = con_eyes.HandleLocation.X * -1;
            this.sliderZuoyanXieshi.Value = con_eyes.HandleLocation.X * -1;
            this.sliderTongkongWeizhi.Value = con_eyes.HandleLocation.Y;
            this.sliderShangyanjianGaodu.Value = con_eyes.HandleLocation.Y / 2;
            this.sliderXiayanjianGaodu.Value = con_eyes.HandleLocation.Y * -1 / 2;
        }

        protected void con_eyes_Ring_MouseMove(object sender, EventArgs e)
        {
            // The float ring size is truncated to int, so 20.9 becomes 20.
            this.sliderTongkongDaxiao.Value = (int)con_eyes.RingSize;
        }

        protected void con_eyes_ResetPoint_MouseClick(object sender, EventArgs e)
        {
            // Resets only the five sliders that the handle drives; the ring-driven slider keeps
            // its value.
            this.sliderYouyanXieshi.Value = 0;
            this.sliderZuoyanXieshi.Value = 0;
            this.sliderTongkongWeizhi.Value = 0;
            this.sliderXiayanjianGaodu.Value = 0;
            this.sliderShangyanjianGaodu.Value = 0;
        }

        protected void con_eyes_ResetRing_MouseClick(object sender, EventArgs e)
        {
            this.sliderTongkongDaxiao.Value = 0;
        }

        protected void con_eyelids_MouseMove(object sender, EventArgs e)
        {
            // The handle position is negated, so a handle at 40 sets the slider to -40.
            this.sliderYanjingKaihe.Value = -con_eyelids.HandleLocation;
        }

        protected void con_eyelids_Reset(object sender, EventArgs e)
        {
            this.sliderYanjingKaihe.Value = 0;
        }

        protected void con_brows_MouseMove(object sender, EventArgs e)
        {
            // Brow height takes the negated Y, while X passes through unchanged.
            this.sliderMeimaoGaodu.Value = con_brows.HandleLocation.Y * -1;
            this.sliderMeiguTuchu.Value = con_brows.HandleLocation.X;
        }

        protected void con_brows_Ring_MouseMove(object sender, EventArgs e)
        {
            // The ring size is truncated, then negated.
            this.sliderMeimaoQingxie.Value = -(int)con_brows.RingSize;
        }

        protected void con_brows_ResetPoint_MouseClick(object sender, EventArgs e)
        {
            this.sliderMeimaoGaodu.Value = 0;
            this.sliderMeiguTuchu.Value = 0;
        }

        protected void con_brows_ResetRing_MouseClick(object sender, EventArgs e)
        {
            this.sliderMeimaoQingxie.Value = 0;
        }

        protected void con_mouth_MouseMove(object sender, EventArgs e)
        {
            this.sliderZuichunKaihe.Value = con_mouth.HandleLocation.Y;
            // X is halved with integer division, which truncates toward zero, so X = -7 gives -3.
            this.sliderZuibaDaxiao.Value = con_mouth.HandleLocation.X / 2;
        }

        protected void con_mouth_Ring_MouseMove(object sender, EventArgs e)
        {
            // The ring size is scaled by 0.9 before truncation, so 100 gives 90 and 55 gives 49.
            this.sliderZuibaTuchu.Value = (int)(con_mouth.RingSize * 0.9f);
        }

        protected void con_mouth_ResetPoint_MouseClick(object sender, EventArgs e)
        {
            this.sliderZuichunKaihe.Value = 0;
            this.sliderZuibaDaxiao.Value = 0;
        }

        protected void con_mouth_ResetRing_MouseClick(object sender, EventArgs e)
        {
            this.sliderZuibaTuchu.Value = 0;
        }

        protected void con_lips_MouseMove(object sender, EventArgs e)
        {
            // The vertical handle position passes straight to the slider, while the ring drives a
            // second slider in the next handler.
            this.sliderZuibaWeizhi.Value = con_lips.HandleLocation;
        }

        protected void con_lips_Ring_MouseMove(object sender, EventArgs e)
        {
            this.sliderZuijiaoweizhi.Value = (int)con_lips.RingSize;
        }

        protected void con_lips_Reset(object sender, EventArgs e)
        {
            this.sliderZuijiaoweizhi.Value = 0;
            this.sliderZuibaWeizhi.Value = 0;
        }

        protected void con_cheeks_MouseMove(object sender, EventArgs e)
        {
            // Cheek height takes the negated handle position, and width takes the negated ring
            // size.
            this.sliderLianjiaGaodu.Value = -con_cheeks.HandleLocation;
        }

        protected void con_cheeks_Ring_MouseMove(object sender, EventArgs e)
        {
            this.sliderLianjiaKuandu.Value = (int)(-con_cheeks.RingSize);
        }

        protected void con_cheeks_Reset(object sender, EventArgs e)
        {
            this.sliderLianjiaKuandu.Value = 0;
            this.sliderLianjiaGaodu.Value = 0;
        }

        protected void con_upperlip_MouseMove(object sender, EventArgs e)
        {
            this.sliderShangchunWeizhi.Value = con_upperlip.HandleLocation;
        }

        protected void con_upperlip_Ring_MouseMove(object sender, EventArgs e)
        {
            this.sliderShangchunHoudu.Value = (int)con_upperlip.RingSize;
        }

        protected void con_upperlip_Reset(object sender, EventArgs e)
        {
            this.sliderShangchunHoudu.Value = 0;
            this.sliderShangchunWeizhi.Value = 0;
        }

        protected void con_lowerlip_MouseMove(object sender, EventArgs e)
        {
            this.sliderXiachunWeizhi.Value = con_lowerlip.HandleLocation;
        }

        protected void con_lowerlip_Ring_MouseMove(object sender, EventArgs e)
        {
            this.sliderXiachunHoudu.Value = (int)con_lowerlip.RingSize;
        }

        protected void con_lowerlip_Reset(object sender, EventArgs e)
        {
            this.sliderXiachunWeizhi.Value = 0;
            this.sliderXiachunHoudu.Value = 0;
        }

        protected void con_mouthcorner_MouseMove(object sender, EventArgs e)
        {
            // Both corner sliders receive the same negated handle value, so left and right move
            // together.
            this.sliderYouzuijiaoGaodu.Value = -con_mouthcorners.HandleLocation;
            this.sliderZuozuijiaoGaodu.Value = -con_mouthcorners.HandleLocation;
        }

        protected void con_mouthcorner_Reset(object sender, EventArgs e)
        {
            this.sliderYouzuijiaoGaodu.Value = 0;
            this.sliderZuozuijiaoGaodu.Value = 0;
        }

        #endregion

        // 按分页激活或停用参数曲线
        private void SelectParam(bool bEnable, ParamType eType)
        {
            // Without an action, a message is shown and no activation changes.
            if (m_Action == null)
            {
                System.Windows.Forms.MessageBox.Show("请先选择一个捏脸动画轨道再进行此操作。");
                return;
            }

            m_bDisableMessage = true;

            // Only entries whose group in m_vFaceParamType equals eType change; for Face those are
            // the 12 indices 0–7 and 21–24. One broadcast follows the loop instead of one per
            // entry.
            for (int i = 0; i < this.checkedListBoxActivatedParams.Items.Count; i++)
            {
                if (m_vFaceParamType[i] == eType)
                {
                    m_Action.SetTimeLineActivation(i, bEnable);
                    this.checkedListBoxActivatedParams.SetItemChecked(i, bEnable);
                    SetSliderEnabled(i, bEnable);
                }
            }

            PlotDataManager.Instance.UpdateAllView(
                    this, ViewEventId.FaceLiftTimeLineActivationChanged, m_Action, 0);

            m_bDisableMessage = false;
        }

        private void buttonX_SelectFace_Click(object sender, EventArgs e)
        {
            SelectParam(true, ParamType.Face);
        }

        private void buttonX_UnSelectFace_Click(object sender, EventArgs e)
        {
            SelectParam(false, ParamType.Face);
        }

        private void buttonX_SelectMouth_Click(object sender, EventArgs e)
        {
            // The four group buttons differ only in the enable flag and the group they pass to
            // SelectParam.
            SelectParam(true, ParamType.Mouth);
        }

        private void buttonX_UnselectMouth_Click(object sender, EventArgs e)
        {
            SelectParam(false, ParamType.Mouth);
        }
    }
}
