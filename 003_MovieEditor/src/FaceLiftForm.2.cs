/*
 * Keeps an actor's 23 face parameters in step with 23 sliders, and controls which parameter
 * timelines of a face-lift action are active. The form registers itself as a view with
 * PlotDataManager. UpdateView routes its broadcasts so that selecting an action, moving the time
 * shaft or changing a property reloads m_vFaceParams from the actor and pushes the values into the
 * sliders. When the user drags a slider, data flows the other way: all 23 values are copied into
 * m_vFaceParams and written back through CommandHelper. Two flags guard these paths:
 * m_bManualChangeValue stops slider loads from writing back, and m_bDisableMessage stops checklist
 * changes made in code from re-entering their own handlers.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using System;
using System.Collections.Generic;
using MovieEditor.DataLayer;
using MovieEditor.Property;
namespace MovieEditor
{
    public partial class FaceLiftForm : DevComponents.DotNetBar.Office2007Form, IView
	{
		/// <summary>
		/// Actor whose face parameters are shown; null after ClearData, and most handlers return
		/// early while it is null.
		/// </summary>
		KElement m_Actor;
		/// <summary>
		/// Action whose timeline activation the checklist edits; null when the selected action was
		/// not a face-lift action.
		/// </summary>
		KActionFaceLiftAnimation m_Action;
		/// <summary>
		/// True only while GetFaceParameters pushes loaded values into the sliders, so
		/// sliderValueChanged does not send those same values back to the actor.
		/// </summary>
		bool m_bManualChangeValue = false;

		/// <summary>
		/// Display names indexed like the checklist items;
		/// FaceLiftParamActivationSelectedIndexChanged uses the selected index to pick the name it
		/// broadcasts.
		/// </summary>
		String[] m_strFaceParamName = { "眼睛开合", "眉骨突出", "眉毛倾斜", "眉毛高度", "瞳孔大小", "瞳孔位置",	"上眼睑高度","下眼睑高度","嘴巴位置", 
			"嘴巴大小","嘴唇开合", "嘴角位置","嘴巴凸出", "上唇厚度","下唇厚度","上唇位置","下唇位置","左嘴角高度","右嘴角高度",
			"脸颊宽度","脸颊高度","左眼斜视", "右眼斜视" };

		/// <summary>
		/// Working copy of the actor's face parameters, indexed by EnumFaceParamType; its 23
		/// entries match the 23 sliders and checklist items.
		/// </summary>
		float[] m_vFaceParams = new float[23];
        /// <summary>
        /// Id of the action being edited; 0xffffffff means none and is restored by ClearData, so
        /// OnActionRemoved can tell whether the removed action is this one.
        /// </summary>
        uint m_nEditorActionId = 0xffffffff;

		public FaceLiftForm()
		{
			InitializeComponent();
			// Registration must follow InitializeComponent, because broadcasts can reach
			// UpdateView and touch the sliders as soon as the form is a view.
			PlotDataManager.Instance.AddView(this);   // 注册视图
		}
	
		// 窗口关闭
		private void FaceLiftFormClosing(object sender, FormClosingEventArgs e)
		{
			// Without this removal the manager would keep sending events to the closed form.
			PlotDataManager.Instance.RemoveView(this);		// 移除视图
		}

		// 滑块发生变化
		private void sliderValueChanged(object sender, EventArgs e)
		{
			// Set while sliders are loaded from actor data; writing back here would resend the
			// values that were just read.
			if (m_bManualChangeValue)
			{
				return;
			}
			UpdateFaceParameters();
		}

        /// <summary>
        /// Always copies every slider, not only the one that moved, so one property write carries
        /// the full 23-value array.
        /// </summary>
        private void UpdateFaceParameters()
        {
            m_vFaceParams[(int)EnumFaceParamType.FPT_YanjingKaihe] = sliderYanjingKaihe.Value;
            m_vFaceParams[(int)EnumFaceParamType.FPT_MeiguTuchu] = sliderMeiguTuchu.Value;
            m_vFaceParams[(int)EnumFaceParamType.FPT_MeimaoQingxie] = sliderMeimaoQingxie.Value;
            m_vFaceParams[(int)EnumFaceParamType.FPT_MeimaoGaodu] = sliderMeimaoGaodu.Value;
            m_vFaceParams[(int)EnumFaceParamType.FPT_TongkongDaxiao] = sliderTongkongDaxiao.Value;
            m_vFaceParams[(int)EnumFaceParamType.FPT_TongkongWeizhi] = sliderTongkongWeizhi.Value;
            m_vFaceParams[(int)EnumFaceParamType.FPT_ShangyanjianGaodu] = sliderShangyanjianGaodu.Value;
            m_vFaceParams[(int)EnumFaceParamType.FPT_XiayanjianGaodu] = sliderXiayanjianGaodu.Value;
            m_vFaceParams[(int)EnumFaceParamType.FPT_ZuibaWeizhi] = sliderZuibaWeizhi.Value;
            m_vFaceParams[(int)EnumFaceParamType.FPT_ZuibaDaxiao] = sliderZuibaDaxiao.Value;
            m_vFaceParams[(int)EnumFaceParamType.FPT_ZuichunKaihe] = sliderZuichunKaihe.Value;
            m_vFaceParams[(int)EnumFaceParamType.FPT_ZuijiaoWeizhi] = sliderZuijiaoweizhi.Value;
            m_vFaceParams[(int)EnumFaceParamType.FPT_ZuibaTuchu] = sliderZuibaTuchu.Value;
            m_vFaceParams[(int)EnumFaceParamType.FPT_ShangchunHoudu] = sliderShangchunHoudu.Value;
            m_vFaceParams[(int)EnumFaceParamType.FPT_XiachunHoudu] = sliderXiachunHoudu.Value;
            m_vFaceParams[(int)EnumFaceParamType.FPT_ShangchunWeizhi] = sliderShangchunWeizhi.Value;
            m_vFaceParams[(int)EnumFaceParamType.FPT_XiachunWeizhi] = sliderXiachunWeizhi.Value;
            m_vFaceParams[(int)EnumFaceParamType.FPT_ZuozuijiaoGaodu] = sliderZuozuijiaoGaodu.Value;
            m_vFaceParams[(int)EnumFaceParamType.FPT_YouzuijiaoGaodu] = sliderYouzuijiaoGaodu.Value;
            m_vFaceParams[(int)EnumFaceParamType.FPT_LianjiaKuandu] = sliderLianjiaKuandu.Value;
            m_vFaceParams[(int)EnumFaceParamType.FPT_LianjiaGaodu] = sliderLianjiaGaodu.Value;
            m_vFaceParams[(int)EnumFaceParamType.FPT_ZuoyanXieshi] = sliderZuoyanXieshi.Value;
            m_vFaceParams[(int)EnumFaceParamType.FPT_YouyanXieshi] = sliderYouyanXieshi.Value;

            // With no actor the array is still updated but nothing is sent.
            if (m_Actor != null)
            {
                CommandHelper.SetObjectProperty(m_Actor.MovieObject.ID, EnumPropertyType.EPT_Object_Actor_FaceParams, 0, m_vFaceParams);
            }
        }

		// 获取脸部数据
		private void GetFaceParameters()
		{
			// 获取
			sliderYanjingKaihe.Value = (int)m_vFaceParams[(int)EnumFaceParamType.FPT_YanjingKaihe];
			// Each cast truncates toward zero, so a stored 12.7 shows as 12 and −3.9 shows as −3;
			// these sliders run from −128 to 127.
			sliderMeiguTuchu.Value = (int)m_vFaceParams[(int)EnumFaceParamType.FPT_MeiguTuchu];
			sliderMeimaoQingxie.Value = (int)m_vFaceParams[(int)EnumFaceParamType.FPT_MeimaoQingxie];
			sliderMeimaoGaodu.Value = (int)m_vFaceParams[(int)EnumFaceParamType.FPT_MeimaoGaodu];
			sliderTongkongDaxiao.Value = (int)m_vFaceParams[(int)EnumFaceParamType.FPT_TongkongDaxiao];
			sliderTongkongWeizhi.Value = (int)m_vFaceParams[(int)EnumFaceParamType.FPT_TongkongWeizhi];
			sliderShangyanjianGaodu.Value = (int)m_vFaceParams[(int)EnumFaceParamType.FPT_ShangyanjianGaodu];
			sliderXiayanjianGaodu.Value = (int)m_vFaceParams[(int)EnumFaceParamType.FPT_XiayanjianGaodu];
			sliderZuibaWeizhi.Value = (int)m_vFaceParams[(int)EnumFaceParamType.FPT_ZuibaWeizhi];
			sliderZuibaDaxiao.Value = (int)m_vFaceParams[(int)EnumFaceParamType.FPT_ZuibaDaxiao];
			sliderZuichunKaihe.Value = (int)m_vFaceParams[(int)EnumFaceParamType.FPT_ZuichunKaihe];
			sliderZuijiaoweizhi.Value = (int)m_vFaceParams[(int)EnumFaceParamType.FPT_ZuijiaoWeizhi];
			sliderZuibaTuchu.Value = (int)m_vFaceParams[(int)EnumFaceParamType.FPT_ZuibaTuchu];
			sliderShangchunHoudu.Value = (int)m_vFaceParams[(int)EnumFaceParamType.FPT_ShangchunHoudu];
			sliderXiachunHoudu.Value = (int)m_vFaceParams[(int)EnumFaceParamType.FPT_XiachunHoudu];
			sliderShangchunWeizhi.Value = (int)m_vFaceParams[(int)EnumFaceParamType.FPT_ShangchunWeizhi];
			sliderXiachunWeizhi.Value = (int)m_vFaceParams[(int)EnumFaceParamType.FPT_XiachunWeizhi];
			sliderZuozuijiaoGaodu.Value = (int)m_vFaceParams[(int)EnumFaceParamType.FPT_ZuozuijiaoGaodu];
			sliderYouzuijiaoGaodu.Value = (int)m_vFaceParams[(int)EnumFaceParamType.FPT_YouzuijiaoGaodu];
			sliderLianjiaKuandu.Value = (int)m_vFaceParams[(int)EnumFaceParamType.FPT_LianjiaKuandu];
			sliderLianjiaGaodu.Value = (int)m_vFaceParams[(int)EnumFaceParamType.FPT_LianjiaGaodu];
			sliderZuoyanXieshi.Value = (int)m_vFaceParams[(int)EnumFaceParamType.FPT_ZuoyanXieshi];
			sliderYouyanXieshi.Value = (int)m_vFaceParams[(int)EnumFaceParamType.FPT_YouyanXieshi];
		}

		#region IView事件侦听

		/// <summary>
		/// Entry point for PlotDataManager broadcasts; an exception from any handler is shown in a
		/// message box instead of escaping to the broadcaster.
		/// </summary>
		public void UpdateView(object pSender, PlotEventArg e)
		{
			// Skipping its own broadcasts keeps the form from reloading the data it has just
			// changed.
			if (pSender == this)
			{	// 如果是自己发出的消息，自己不管
				return;
			}
			try
			{
				switch (e.EventId)
				{
					case ViewEventId.ElementsSelected:
						this.OnElementsSelected(e);
						break;
					case ViewEventId.ActionSelected:
						this.OnActionSelected(e);
						break;
					case ViewEventId.ValueChanged:
						this.OnValueChanged(e);
						break;
					case ViewEventId.ChangeTimeShaft:
						this.OnChangeTimeShaft(e);
						break;
                    case ViewEventId.ActionRemoved:
                        this.OnActionRemoved(e);
                        break;
					// ActionAdded is accepted but needs no work here; unlisted event ids are
					// ignored.
					case ViewEventId.ActionAdded:
				        break;
				}
			}
			catch (Exception ex)
			{
                string strInfo = "FaceLiftForm::UpdateView :" + ex.Message;
                MessageBox.Show(strInfo);
			}
		}

		/// <summary>
		/// Param1 is either a single KAction or a list of them, and each form leads to a full
		/// ClearData then InitData of this form.
		/// </summary>
		private void OnActionSelected(PlotEventArg e)
		{
			if (e.Param1 == null)
			{
				return;
			}

			if (e.Param1 is KAction)
			{
				KAction action = e.Param1 as KAction;
				// Only face-lift actions re-target the form; a single action of another type
				// leaves the current data as it is.
				if (action != null && action.Type == EnumActionType.EAT_FaceLiftAnimation)
				{
					KElement element = PlotDataManager.Instance.PlotData.GetElementByObjectId(action.ObjectID);
					// 先清空
					this.ClearData();
					// 初始化脸部参数窗体
					this.InitData(element, action);
				}
			}
			else if (e.Param1.GetType().IsGenericType && e.Param1 is System.Collections.IEnumerable)
			{
				// Unlike the single-action branch, the action type is not checked here; a
				// non-face-lift action makes InitData return false after ClearData has already
				// run.
				List<KAction> listAction = (List<KAction>)e.Param1;
				if (listAction.Count == 0)
				{
					return;
				}
				// 来自关键帧
				KAction action = listAction[listAction.Count - 1];
				KElement element = PlotDataManager.Instance.PlotData.GetElementByObjectId(action.ObjectID);
				// 先清空
				this.ClearData();
				// 初始化脸部参数窗体
				this.InitData(element, action);
			}
		}

        private void OnActionRemoved(PlotEventArg e)
        {
            try
            { 
                // The match is on the action id, so removing any other action leaves the form
                // loaded; ClearData resets the fields but not the sliders or checklist.
                if (e.Param2 is ActionParam)
                {
                    ActionParam para = e.Param2 as ActionParam;
                    if (para.actionId == m_nEditorActionId)
                    {
                        this.ClearData();
                    }
                }
            }
            catch (Exception ex)
            {
                string strInfo = "FaceLiftForm::OnActionRemoved :" + ex.Message;
                MessageBox.Show(strInfo);
            }
        }

		private void OnValueChanged(PlotEventArg e)
		{
			try
			{
				if (m_Actor == null)
				{
					return;
				}
				// Every value change on a KBaseClass reloads all 23 parameters, whatever property
				// changed, because the actor's face data may have been altered by another view.
				if (e.Param1 is KBaseClass && e.Param2 is ValueChangedParam)
				{
					// 更新参数
					float[] vFaceParams = (float[])CommandHelper.GetObjectProperty(m_Actor.MovieObject.ID, EnumPropertyType.EPT_Object_Actor_FaceParams, 0);
					// Assumes the property returns at least 23 floats; a shorter array would throw
					// here and end in the message box below.
					for (int i = 0; i < 23; ++i)
					{
						m_vFaceParams[i] = vFaceParams[i];
					}

					// The guard is set only around the slider load, so later user drags still
					// write back.
					m_bManualChangeValue = true;
					this.GetFaceParameters();
					m_bManualChangeValue = false;

					KBaseClass pObj = e.Param1 as KBaseClass;
					ValueChangedParam valueChange = e.Param2 as ValueChangedParam;
					EnumPropertyType pType = valueChange.propertyType;
					switch (pType)
					{
						// Only a text change on the edited actor itself updates the window title
						// with the actor's new name.
						case EnumPropertyType.EPT_TEXT:
							if (pObj is KObject && pObj.ID == m_Actor.MovieObject.ID)
							{   // ID匹配
								this.Text = string.Format("捏脸动画编辑  -- [{0}]", m_Actor.MovieObject.Text);
							}
							break;
					}
				}
			}
			catch (Exception ex)
			{
                string strInfo = "FaceLiftForm::OnValueChanged :" + ex.Message;
                MessageBox.Show(strInfo);
			}
		}

		// 刷到指定时间点
		private void OnChangeTimeShaft(PlotEventArg e)
		{
			// Face values depend on the time position, so the parameters are read again for the
			// new time and shown without being written back.
			if (m_Actor == null)
			{
				return;
			}
			// 更新参数
			float[] vFaceParams = (float[])CommandHelper.GetObjectProperty(m_Actor.MovieObject.ID, EnumPropertyType.EPT_Object_Actor_FaceParams, 0);
			for (int i = 0; i < 23; ++i)
			{
				m_vFaceParams[i] = vFaceParams[i];
			}

			m_bManualChangeValue = true;
			this.GetFaceParameters();
			m_bManualChangeValue = false;
		}

		/// <summary>
		/// Element selection alone does not change what this form edits; it waits for an action to
		/// be selected.
		/// </summary>
		public void OnElementsSelected(PlotEventArg e)
		{
		}

		/// <summary>
		/// Order matters: actor and action are checked first, then the checklist is filled, and
		/// only then are the parameters read and shown. It returns false if the element or its
		/// MovieObject is missing, or the action is not a face-lift action, and an exception also
		/// leads to false. m_Actor stays assigned even when the action check fails.
		/// </summary>
		public bool InitData(KElement element, KAction orgAction)
		{
			try
			{
				m_Actor = element;
				if (m_Actor == null || m_Actor.MovieObject == null)
				{
					return false;
				}
				m_Action = orgAction as KActionFaceLiftAnimation;
				String szActionText = "没选中Action";
				if (m_Action != null)
				{
					szActionText = m_Action.Text;
					// Remembered so that OnActionRemoved can tell when this action is deleted.
					m_nEditorActionId = (uint)m_Action.ID;
                    this.Text = string.Format("捏脸动画编辑  -- [{0}] -- ({1})", m_Actor.MovieObject.Text, szActionText);
				}
				else
				{
					return false;
				}

				// This also enables or disables each slider to match the action's activation flags
				// before values are loaded.
				this.FillActivationList();

				float[] vFaceParams = (float[])CommandHelper.GetObjectProperty(m_Actor.MovieObject.ID, EnumPropertyType.EPT_Object_Actor_FaceParams, 0);
				for (int i = 0; i < 23; ++i)
				{
					m_vFaceParams[i] = vFaceParams[i];
				}

				m_bManualChangeValue = true;
				this.GetFaceParameters();
				m_bManualChangeValue = false;

				return true;
			}
			catch (Exception ex)
			{
                string strInfo = "FaceLiftForm::InitData :" + ex.Message;
                MessageBox.Show(strInfo);
				return false;
			}
		}

		/// <summary>
		/// Resets only the fields. The sliders, checklist and title keep showing the previous
		/// values until the next InitData.
		/// </summary>
		public void ClearData()
		{
			m_Actor = null;
			m_Action = null;
			m_nEditorActionId = 0xffffffff;
			for (int i = 0; i < 23; ++i)
			{
				m_vFaceParams[i] = 0;
			}
		}
		#endregion						// IView消息侦听

		#region 事件侦听

		/// <summary>
		/// Set while code changes the checklist or the single-mode checkbox, so the ItemCheck,
		/// SelectedIndexChanged and CheckedChanged handlers ignore the events raised by those
		/// changes.
		/// </summary>
		bool m_bDisableMessage = false; // 屏蔽消息
		// 选中发生变化
		private void FaceLiftParamActivationSelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_bDisableMessage || m_Action == null)
			{	// Disable了就不允许Update了
				return;
			}

			// In normal mode, selecting an item only tells other views which timeline to
			// highlight. In single mode, it activates the selected timeline and deactivates all
			// the others.
			if (!checkBox_SingleMode.Checked)
			{
				// Assumes an item is selected; the index maps into the 23 names in the same order
				// as the checklist items.
				String strFaceParam = m_strFaceParamName[checkedListBoxActivatedParams.SelectedIndex];
				PlotDataManager.Instance.UpdateAllView(this, ViewEventId.FaceLiftTimeLineSelected, this, strFaceParam);
			}
			else
			{       // Edit专用模式
                buttonSelectCurrent_Click(sender, e);
			}

		}

		// 参数激活再次被
		private void FaceLiftParamActivationItemCheck(object sender, ItemCheckEventArgs e)
		{
			if (m_bDisableMessage)
			{
				return;
			}

			m_bDisableMessage = true;
			String strState = e.NewValue.ToString();
			// CheckState.ToString gives "Checked", "Unchecked" or "Indeterminate", so only a full
			// check counts as activation.
			bool bActivated = strState == "Checked";
			// With no action loaded the checkbox still changes, but nothing is stored and nothing
			// is broadcast.
			if (m_Action != null)
			{
				m_Action.SetTimeLineActivation(e.Index, bActivated);
				this.SetSliderEnabled(e.Index, bActivated);
				PlotDataManager.Instance.UpdateAllView(this, ViewEventId.FaceLiftTimeLineActivationChanged, m_Action, 0);
			}
			m_bDisableMessage = false;
		}

		// 添充选择框内的内容
		private void FillActivationList()
		{
			if (m_Action == null)
			{
				return;
			}

			bool[] vTimeLine = m_Action.ActivatedTimeLine;
			m_bDisableMessage = true;
			// The loop follows the action's flag array, so the checklist must hold at least that
			// many items; with 23 of each, every item is set.
			for (int i = 0; i < vTimeLine.Length; ++i)
			{
				checkedListBoxActivatedParams.SetItemChecked(i, vTimeLine[i]);
				this.SetSliderEnabled(i, vTimeLine[i]);
			}
			m_bDisableMessage = false;
		}

		// 全选
		private void buttonSelectAll_Click(object sender, EventArgs e)
		{
			if (m_Action == null)
			{
				MessageBox.Show("请先选择一个捏脸动画轨道再进行此操作。");
				return;
			}

			// The guard covers the whole loop, so the 23 SetItemChecked calls raise no ItemCheck
			// work and only one broadcast goes out after the loop.
			m_bDisableMessage = true;
			for (int i = 0; i < checkedListBoxActivatedParams.Items.Count; ++i)
			{
				m_Action.SetTimeLineActivation(i, true);
				checkedListBoxActivatedParams.SetItemChecked(i, true);
				this.SetSliderEnabled(i, true);
			}

			PlotDataManager.Instance.UpdateAllView(this, ViewEventId.FaceLiftTimeLineActivationChanged, m_Action, 0);
			m_bDisableMessage = false;
		}
	
		// 只选中当前轨道
		private void buttonSelectCurrent_Click(object sender, EventArgs e)
		{
            // Returning early on no selection prevents the loop below from treating −1 as "select
            // none".
            if (checkedListBoxActivatedParams.SelectedIndex == -1)
            {
                return;
            }

			if (m_Action == null)
			{
				MessageBox.Show("请先选择一个捏脸动画轨道再进行此操作。");
				return;
			}
			m_bDisableMessage = true;
			int nSelected = checkedListBoxActivatedParams.SelectedIndex;
			for (int i = 0; i < checkedListBoxActivatedParams.Items.Count; ++i)
			{
				// Exactly one timeline ends up active; with item 4 selected, item 4 and its slider
				// are enabled and the other 22 are disabled.
				bool bState = i == nSelected ? true : false;
				checkedListBoxActivatedParams.SetItemChecked(i, bState);
				m_Action.SetTimeLineActivation(i, bState);
				this.SetSliderEnabled(i, bState);

			}
			PlotDataManager.Instance.UpdateAllView(this, ViewEventId.FaceLiftTimeLineActivationChanged, m_Action, 0);

			m_bDisableMessage = false;

		}

		// Slider被鼠标键操作
		private void sliderMouseClick(object sender, MouseEventArgs e)
		{
		    // A right click resets the slider to 0. m_bManualChangeValue is not set here, so the
		    // reset is handled like a user change and written to the actor.
		    Slider pSlider = null;
			if (e.Button == MouseButtons.Right)
			{
			    pSlider = sender as Slider;
                if (sender != null)
                {
                    pSlider.Value = 0;
                }
			}
		}

		// 设置Slider是否发生
		private void SetSliderEnabled(int nID, bool bEnabled)
		{
			// The checklist index is taken as an EnumFaceParamType, so checklist order must match
			// the enum order.
			EnumFaceParamType enuType = (EnumFaceParamType)nID;
			Slider pSlider = this.GetSliderByIndex(enuType);
			// An index with no matching slider changes nothing.
			if (pSlider == null)
			{
				return;
			}
			pSlider.Enabled = bEnabled;
		}

		// 通过Index获取Slider
		private Slider GetSliderByIndex(EnumFaceParamType enuType)
		{
			Slider pSlider = null;
			switch (enuType)
			{
				case EnumFaceParamType.FPT_YanjingKaihe:
					pSlider = sliderYanjingKaihe;
					break;
				case EnumFaceParamType.FPT_MeiguTuchu:
					pSlider = sliderMeiguTuchu;
					break;
				case EnumFaceParamType.FPT_MeimaoQingxie:
					pSlider = sliderMeimaoQingxie;
					break;
				case EnumFaceParamType.FPT_MeimaoGaodu:
					pSlider = sliderMeimaoGaodu;
					break;
				case EnumFaceParamType.FPT_TongkongDaxiao:
					pSlider = sliderTongkongDaxiao;
					break;
				case EnumFaceParamType.FPT_TongkongWeizhi:
					pSlider = sliderTongkongWeizhi;
					break;
				case EnumFaceParamType.FPT_ShangyanjianGaodu:
					pSlider = sliderShangyanjianGaodu;
					break;
				case EnumFaceParamType.FPT_XiayanjianGaodu:
					pSlider = sliderXiayanjianGaodu;
					break;
				case EnumFaceParamType.FPT_ZuibaWeizhi:
					pSlider = sliderZuibaWeizhi;
					break;
				case EnumFaceParamType.FPT_ZuibaDaxiao:
					pSlider = sliderZuibaDaxiao;
					break;
				case EnumFaceParamType.FPT_ZuichunKaihe:
					pSlider = sliderZuichunKaihe;
					break;
				case EnumFaceParamType.FPT_ZuijiaoWeizhi:
					pSlider = sliderZuijiaoweizhi;
					break;
				case EnumFaceParamType.FPT_ZuibaTuchu:
					pSlider = sliderZuibaTuchu;
					break;
				case EnumFaceParamType.FPT_ShangchunHoudu:
					pSlider = sliderShangchunHoudu;
					break;
				case EnumFaceParamType.FPT_XiachunHoudu:
					pSlider = sliderXiachunHoudu;
					break;
				case EnumFaceParamType.FPT_ShangchunWeizhi:
					pSlider = sliderShangchunWeizhi;
					break;
				case EnumFaceParamType.FPT_XiachunWeizhi:
					pSlider = sliderXiachunWeizhi;
					break;
				case EnumFaceParamType.FPT_ZuozuijiaoGaodu:
					pSlider = sliderZuozuijiaoGaodu;
					break;
				case EnumFaceParamType.FPT_YouzuijiaoGaodu:
					pSlider = sliderYouzuijiaoGaodu;
					break;
				case EnumFaceParamType.FPT_LianjiaKuandu:
					pSlider = sliderLianjiaKuandu;
					break;
				case EnumFaceParamType.FPT_LianjiaGaodu:
					pSlider = sliderLianjiaGaodu;
					break;
				case EnumFaceParamType.FPT_ZuoyanXieshi:
					pSlider = sliderZuoyanXieshi;
					break;
				case EnumFaceParamType.FPT_YouyanXieshi:
					pSlider = sliderYouyanXieshi;
					break;
			}

			return pSlider;
		}

		// 仅设置当前帧（Pose使用）
		private void buttonSelectKey_Click(object sender, EventArgs e)
		{
			if (m_Actor == null || m_Actor.MovieObject == null)
			{
                MessageBox.Show("没选中角色，请选择一个捏脸动画滑块后再操作。");
				return;
			}
			if (m_Action == null)
			{
				MessageBox.Show("没选中滑块，请选择一个捏脸动画滑块后再点击才有效。");
				return;
			}

			// The action recomputes its own activation flags, and the checklist and sliders are
			// then updated to match them.
			m_Action.UpdataActivatedTimeLine();

			// 清空Check
			m_bDisableMessage = true;
			for (int i = 0; i < checkedListBoxActivatedParams.Items.Count; ++i)
			{
				// The checklist count is used as the bound, so ActivatedTimeLine must have at
				// least as many entries as there are items.
				bool bState = m_Action.ActivatedTimeLine[i];
				checkedListBoxActivatedParams.SetItemChecked(i, bState);
				this.SetSliderEnabled(i, bState);
			}

			// 强制轨道更新
			PlotDataManager.Instance.UpdateAllView(this, ViewEventId.FaceLiftTimeLineActivationChanged, m_Action, 0);
			m_bDisableMessage = false;

		}

		private void FaceLiftForm_KeyDown(object sender, KeyEventArgs e)
		{
		}

		private void FaceLiftForm_MouseEnter(object sender, EventArgs e)
		{
			// Taking focus when the mouse enters lets key events reach the form without a prior
			// click.
			Focus();
		}

		private void checkBox_SingleMode_CheckedChanged(object sender, EventArgs e)
		{
			if (m_bDisableMessage)
			{
				return;
			}
			// Single mode cannot be used without an actor and an action. The box is unchecked
			// under the guard so the reset does not run this handler again and show a second
			// message.
			if (m_Actor == null || m_Actor.MovieObject == null)
			{
                MessageBox.Show("没选中角色，请选择一个捏脸动画滑块后再操作才有效。");
				m_bDisableMessage = true;
				this.checkBox_SingleMode.Checked = false;
				m_bDisableMessage = false;
				return;
			}
			if (m_Action == null)
			{
				MessageBox.Show("没选中滑块，请选择一个捏脸动画滑块后再操作才有效。");
				m_bDisableMessage = true;
				this.checkBox_SingleMode.Checked = false;
				m_bDisableMessage = false;
			}

		}

		#endregion						// 事件侦听
	}
}
