/*
 * Hosts the scene editing window: it embeds a viewport form, restores the saved window layout,
 * registers itself with PlotDataManager as a view and preselects the render level read from
 * config.ini. Broadcasts sent through PlotDataManager.UpdateAllView arrive in UpdateView, which
 * hands them to handlers that keep the cached list of selected element ids, the camera preview
 * views and the play button in step. Toolbar and context menu handlers act on that cached
 * selection: they look elements up in PlotDataManager and apply changes through ChangeObjectValue,
 * KCopyManager or CommandHelper. Closing either asks the main form for permission or, when
 * allowed, saves the layout, releases the scene and clears engine references in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using EditorControl;
using DevComponents.Editors;
using MovieEditor.DataLayer;
using MovieEditor.ResourceExplorer;
using MovieEditor.Controller;
using MovieEditor.History;
using DevComponents.DotNetBar;
using CurveDataManageWinFormControlLib;
using System.Configuration;

namespace MovieEditor
{
	public partial class SceneForm : System.Windows.Forms.Form
		, IView
	{
        public SceneForm()
        {
            // InitViewForm has to run before RestoreLayout, because RestoreLayout writes
            // resolution, dock and ratio straight onto m_viewControlForm.
            InitializeComponent();
            InitViewForm();
            RestoreLayout();

            // The handlers are attached after the layout is restored, and before the selections
            // below are made. Those selections therefore go through the handlers, which return
            // without effect while m_Scene is null.
            comboBoxCoord.SelectedIndexChanged += new EventHandler(comboBoxCoord_SelectedIndexChanged);
            comboBoxItem_RenderLevelSetting.SelectedIndexChanged += new EventHandler(comboBoxItem_RenderLeverlSetting_SelectedIndexChanged);
            PlotDataManager.Instance.AddView(this);
            comboBoxCoord.SelectedItem = comboBoxCoord.Items[0];

            // EditorConfig.IsPublish picks the default state of the export options. Outside
            // publish mode three save and convert options start checked; in publish mode four
            // export options start cleared.
            if (!EditorConfig.Instance.IsPublish)
            {
                checkBoxItem_PrefabAutoConvert.Checked = true;
                checkBoxItem_SaveLightSeparate.Checked = true;
                checkBoxItem_SaveSpeedTreeSeprate.Checked = true;
            }
            else
            {
                checkBoxItem_ExportKMSC.Checked = false;
                checkBoxItem_ExportMdlInfo.Checked = false;
                checkBoxItem_AnchorPoint.Checked = false;
                checkBoxItem_LayerExport.Checked = false;
            }

            // This runs last, once the render level handler is attached. The selection it makes
            // reaches that handler, which stops at its null scene or same level checks.
            SetRenderLevelComboBoxFromConfig();
        }

        /// <summary>
        /// Reads nRenderLevel from the KG3DENGINE section of config.ini in the startup folder, with
        /// "200" as the default and a 260 character buffer, and selects the first combo item whose
        /// Value converts to the same number. If the text does not parse, TryParse leaves
        /// nRenderLevel at 0 and not 200. If no item matches, the current selection is kept. The
        /// render level handler also calls this method to undo a cancelled switch.
        /// </summary>
        private void SetRenderLevelComboBoxFromConfig()
        {
            StringBuilder sbValue = new StringBuilder(260);
            FileHelper.ReadIniFile("KG3DENGINE", "nRenderLevel", "200", sbValue, 260, EditorLayer.StartupPath + "\\config.ini");
            int nRenderLevel = 200;
            int.TryParse(sbValue.ToString(), out nRenderLevel);

            foreach (object item in comboBoxItem_RenderLevelSetting.Items)
            {
                if (Convert.ToInt32((item as ComboItem).Value) == nRenderLevel)
                {
                    comboBoxItem_RenderLevelSetting.SelectedItem = item;
                    return;
                }
            }
        }

        /// <summary>
        /// Saving is done in two steps on the same file: the environment parameters are written
        /// first, and the editor UI attributes are then added to them.
        /// </summary>
        public void SaveEnvironmentParam(string strFilePath, string strOriginFilePath, bool bCover)
        {
            envMainForm.SaveNewEnvParam(strFilePath, strOriginFilePath, bCover);
            envMainForm.SaveEditorUIAttributeToEvnParam(strFilePath, strOriginFilePath);
        }

        public void LoadEnvironmentParam(string strFilePath)
        {
            envMainForm.LoadNewEnvParam(strFilePath);
        }

        public void SaveActorEnvironmentParam(string strFilePath, string strOriginFilePath, bool bCover)
        {
            envMainForm.SaveActorEnvParam(strFilePath, strOriginFilePath, bCover);
        }

        public void LoadActorEnvironmentParam(string strFilePath)
        {
            envMainForm.LoadActorEnvParam(strFilePath);
        }

        public void SaveActorSpotLightEnvironmentParam(string strFilePath)
        {
            envMainForm.SaveActorSpotLightEnvParam(strFilePath);
        }

        public void LoadActorSpotLightEnvironmentParam(string strFilePath)
        {
            envMainForm.LoadActorSpotLightEnvParam(strFilePath);
        }

        /// <summary>
        /// The same path is passed as both target and origin, so the current UI attributes are
        /// written into the file in place.
        /// </summary>
        public void SaveCurrentFrameIntoEvnironment(string strFilePath)
        {
            envMainForm.SaveEditorUIAttributeToEvnParam(strFilePath, strFilePath);
        }

        /// <summary>
        /// The selected index itself is passed as the coordinate mode, so the order of the combo
        /// items decides which mode number the scene receives.
        /// </summary>
        private void comboBoxCoord_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_Scene == null)
                return;

            if (comboBoxCoord.SelectedItem == null)
                return;

            int nCoordMode = comboBoxCoord.SelectedIndex;
            m_Scene.SetCoordMode(nCoordMode);
        }

        /// <summary>
        /// Applies a new render level only when it is one of the two levels EditorConfig knows (BD
        /// or HD) and differs from CurrentRenderLevel, and only after the user confirms a warning
        /// that unsaved environment data will be lost. For example, picking the HD item while BD is
        /// current reads the engine options, sets nRenderLevel, writes the options back, updates
        /// EditorConfig, tells the other views, refreshes the probe list and finally saves the
        /// level to config.ini.
        /// </summary>
        private void comboBoxItem_RenderLeverlSetting_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_Scene == null)
                return;

            ComboItem selectedItem = comboBoxItem_RenderLevelSetting.SelectedItem as ComboItem;
            if (selectedItem == null)
                return;

            int nRenderLevel = Convert.ToInt32(selectedItem.Value);
            if (nRenderLevel != EditorConfig.Instance.RENDER_LEVEL_BD && nRenderLevel != EditorConfig.Instance.RENDER_LEVEL_HD)
                return;

            if (nRenderLevel == EditorConfig.Instance.CurrentRenderLevel)
                return;

            // On cancel, config.ini still holds the old level because it is written only at the
            // end. Reloading the combo from it therefore restores the previous choice. That reload
            // enters this handler again and stops at the CurrentRenderLevel check when the file
            // and the current level agree.
            if (MessageBox.Show("切换画质之后，修改中的环境RC数据将不会被保存。", "提示", MessageBoxButtons.OKCancel) != DialogResult.OK)
            {
                SetRenderLevelComboBoxFromConfig();
                return;
            }

            // This flag is cleared only while a new render level is being applied and is set again
            // at the end of this method.
            m_bEnableChangeRenderLevel = false;

            // Engine options are read, changed and written back as a whole, so every other option
            // keeps its current value.
            MovieEngineCLR.KGEngineOptionProxyCLR engineOption = new MovieEngineCLR.KGEngineOptionProxyCLR();
            EngineLayer.atlEngine.GetEngineOption(ref engineOption);
            engineOption.nRenderLevel = nRenderLevel;
            EngineLayer.atlEngine.SetEngineOption(engineOption);
            EditorConfig.Instance.CurrentRenderLevel = nRenderLevel;

            // The form itself is the sender, so its own UpdateView ignores this broadcast and only
            // the other views react.
            PlotEventArg eventArg = new PlotEventArg(ViewEventId.RenderLevelChanged, nRenderLevel);
            PlotDataManager.Instance.UpdateAllView(this, eventArg);
            UpdateEnvProbeList();

            FileHelper.WriteIniFile("KG3DENGINE", "nRenderLevel", nRenderLevel.ToString(), EditorLayer.StartupPath + "\\config.ini");
            m_bEnableChangeRenderLevel = true;
        }

        /// <summary>
        /// Applies the saved viewport resolution, dock style and ratio, then calls ResetResolution,
        /// then sets the window position, state and size. A ConfigurationException means the user
        /// settings file could not be read. In that case fixed defaults are used: 1154 by 540,
        /// docked fill, ratio 100, maximized at the origin.
        /// </summary>
        public void RestoreLayout()
        {
            try
            {
                m_viewControlForm.ResolutionWidth = Properties.Settings.Default.ViewFormWidth;
                m_viewControlForm.ResolutionHeight = Properties.Settings.Default.ViewFormHeight;
                m_viewControlForm.Dock = Properties.Settings.Default.ViewFormDockStyle;
                m_viewControlForm.Ratio = Properties.Settings.Default.ViewFormRatio;
                m_viewControlForm.ResetResolution();

                DesktopLocation = Properties.Settings.Default.SceneFormLoc;
                WindowState = Properties.Settings.Default.SceneFormWinState;
                this.Height = Properties.Settings.Default.SceneFormHeight;
                this.Width = Properties.Settings.Default.SceneFormWidth;
            }
            catch (ConfigurationException ex)
            {
                m_viewControlForm.ResolutionWidth = 1154;
                m_viewControlForm.ResolutionHeight = 540;
                m_viewControlForm.Dock = DockStyle.Fill;
                m_viewControlForm.Ratio = 100;
                m_viewControlForm.ResetResolution();

                DesktopLocation = new Point(0, 0);
                WindowState = FormWindowState.Maximized;
                this.Height = 540;
                this.Width = 1154;

                // The corrupt file's name is taken from the inner ConfigurationErrorsException.
                string strFileName = (ex.InnerException as ConfigurationErrorsException).Filename;
                if (MessageBox.Show(string.Format("配置文件 {0} 已损坏，可能是由于崩溃或不适当的退出导致。\n点击\"是\"会关闭程序并删除已损坏的配置文件，重新启动应用程序生成默认的配置文件。\n如果您想手动修复，请点击\"否\"。", strFileName),
                    "用户配置文件已损坏", MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
                {
                    // On Yes the file is deleted and the process is killed at once, so no closing
                    // handlers run and the next start builds a fresh settings file.
                    System.IO.File.Delete(strFileName);
                    System.Diagnostics.Process.GetCurrentProcess().Kill();
                }
            }
        }

        /// <summary>
        /// The viewport is a Form placed inside groupPanel1 as a child control. WinForms only
        /// allows that when TopLevel is false, so that line has to come before Controls.Add.
        /// </summary>
        private void InitViewForm()
        {
            m_viewControlForm = new ViewControlForm(this);
            m_viewControlForm.TopLevel = false;
            groupPanel1.Controls.Add(m_viewControlForm);
            m_viewControlForm.Show();
        }

		#region View Event Handle

		/// <summary>
		/// Entry point for PlotDataManager broadcasts. Events this form sent itself are skipped so
		/// they do not loop back, and ids with no case are ignored. Any exception thrown by a
		/// handler is shown in a message box and does not reach the code that broadcast the event.
		/// </summary>
		public void UpdateView(object pSender,PlotEventArg e)
		{
			if(pSender == this)
				return;
			
			try
			{
				switch(e.EventId)
				{
					case ViewEventId.ElementsSelected:
						// notice selected entilties
                        OnElementsSelected(e);
						break;
					case ViewEventId.ObjectRemoved:
						// notice remove entities
                        OnObjectRemoved(e);
						break;
					case ViewEventId.EditStateChanged:
						// notice entity state changed
                        OnStateChanged(e);
						break;
                    case ViewEventId.EditBindTrans:
                        OnEditBindTrans(e);
                        break;
                    case ViewEventId.ShowCameraView:
                        OnShowCameraView(e);
                        break;
                    case ViewEventId.UnShowCameraView:
                        OnUnShowCameraView(e);
                        break;
                    case ViewEventId.ValueChanged:
                        OnValueChanged(e);
                        break;
                    case ViewEventId.AfterLoadScene:
                        {
                            // After a scene loads, the player environment is switched with a fixed
                            // argument, but only when an environment object exists.
                            if (EngineLayer.environment != null)
                                EngineLayer.environment.SwitchPlayerEnvironment((uint)(0x00001));
                        }
                        break;
				}
			}
			catch(Exception er)
			{
				MessageBox.Show("SceneForm::UpdateView :" + er.Message);
			}
        }

        /// <summary>
        /// Replaces the cached selection with the list carried by the event. Payloads of any other
        /// type leave the cache as it is.
        /// </summary>
        private void OnElementsSelected(PlotEventArg e)
        {
            if (e.Param1 is ElementsSelectedParam)
            {
                ElementsSelectedParam paramElements = e.Param1 as ElementsSelectedParam;
                m_listSelectedElements = paramElements.listSelectElements;
            }
        }

        /// <summary>
        /// Removes a deleted element's id from the cached selection. If the element was a camera,
        /// its preview view is also removed from the viewport.
        /// </summary>
        private void OnObjectRemoved(PlotEventArg e)
        {
            if (m_listSelectedElements == null)
                return;

            if (e.Param1 is KElement)
            {
                KElement removeEle = e.Param1 as KElement;
                m_listSelectedElements.Remove(removeEle.ID);
                if (removeEle.MovieObject.Type == EnumObjectType.MOT_CAMERA)
                {
                    m_viewControlForm.RemoveCameraView(removeEle.ID);
                }
            }
        }

        /// <summary>
        /// Sets the play button from the editor state: recording disables it with image 14, playing
        /// enables it with image 15, and every other state enables it with image 14.
        /// </summary>
        private void OnStateChanged(PlotEventArg e)
        {
            if (e.Param1 is EnumMovieEditorState)
            {
                EnumMovieEditorState state = (EnumMovieEditorState)e.Param1;
                if (state == EnumMovieEditorState.MES_REC)
                {
                    buttonItemPlay.Enabled = false;
                    buttonItemPlay.ImageIndex = 14;
                }
                else if (state == EnumMovieEditorState.MES_PLAY)
                {
                    buttonItemPlay.ImageIndex = 15;
                    buttonItemPlay.Enabled = true;
                }
                else
                {
                    buttonItemPlay.ImageIndex = 14;
                    buttonItemPlay.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Each call undoes or redoes exactly one history step.
        /// </summary>
        public void OnUndoRedo(bool bRedo)
        {
            if (bRedo)
                KHistoryManager.Instance.Redo(1);
            else
                KHistoryManager.Instance.Undo(1);
        }

		#endregion // View Event Handle

		#region Windows event

		/// <summary>
		/// When m_bCanClose is false, closing is left to the main form and cancelled if
		/// OnCloseSceneFrom returns false. When it is true, teardown runs in order: save the
		/// layout, clear plot data, release the scene, stop receiving broadcasts, and only then
		/// drop the static engine references. After that the settings and environment windows are
		/// closed, any toast is closed, and the main form's reference to this form is cleared.
		/// </summary>
		private void SceneForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// We must be sure Object such as KSceneEdior totally released when app closed
			if(m_bCanClose)
			{
                if (m_Scene != null)
				{
					// 保存界面布局
                    SaveLayoutSetting();

                    PlotDataManager.Instance.ClearPloatData();
					m_Scene.ReleaseScene();
					m_Scene = null;
                    PlotDataManager.Instance.RemoveView(this);

                    // 以下数据会在SceneEdtor中释放引擎，所以需要在释放引擎之后赋空值
                    EngineLayer.environment = null;
                    EngineLayer.MainScene = null;
                    GARLATIXAttributeOperator.Instance.Reset();
				}

                if (m_SettingForm != null)
                    m_SettingForm.Close();

                if (m_EnvMainForm != null)
                {
                    m_EnvMainForm.CanClose = true;
                    m_EnvMainForm.Close();
                }

                if (m_ToastID != IntPtr.Zero)
                {
                    ToastNotification.Close(m_MainForm, m_ToastID);
                    m_ToastID = IntPtr.Zero;
                }
                
                //  窗口关闭的时候将m_MainForm.sceneform 引用的对象释放掉，防止内存不回收
                m_MainForm.sceneform = null;
			}
			else
			{
                if (!m_MainForm.OnCloseSceneFrom())
                    e.Cancel = true;
			}
		}
		#endregion // Windows event

		#region Drag and drop operation for resource

        private string m_strDragDataPath = "";
	    private bool m_bEnableChangeRenderLevel = true;
		// left hand resource manage
        public void OnResouceSelectEvent(object sender,ResourceSelectEventArgs e)
		{
            // e.Value is cast directly, so a null value returns early but a value of another type
            // throws. The resource type is converted to the editor's enum before the object is
            // loaded into the hand together with its path and id.
            ResourcePack.KResourceInfo resInfo = (ResourcePack.KResourceInfo)e.Value;
            if (resInfo == null)
                return;

            EnumResourceType eResType = RTConvert.RTtoERT(resInfo.ResourceType);
            LoadObjInHand(resInfo.Path, eResType, resInfo.ResourceID);
		}
		#endregion // Drag and drop operation for resource

		#region Help
        /// <summary>
        /// Remembers the last EnableToolButton setting so that EnableStateButton does not turn bar3
        /// back on while the tools are disabled.
        /// </summary>
        private bool m_bEnableBar3 = true;

        /// <summary>
        /// Starts as true and is the state ChangeMdiState compares against.
        /// </summary>
        private bool m_bMdiMode = true;

		#endregion // Help

		/// <summary>
		/// Returns without showing the menu when it is disabled or no selection has been cached
		/// yet. The element items are enabled only for a non-empty selection, and Paste follows
		/// KCopyManager. The body change item is visible only when exactly one element is selected
		/// and its object type is MOT_PLAYER.
		/// </summary>
		public void ShowContextMenu()
		{
            if (!ObjectPopupMenu.Enabled)
                return;

            bool bEnableElementMenu = false;
            if (m_listSelectedElements == null)
                return;

            bEnableElementMenu = (m_listSelectedElements.Count > 0);
            button_AddToAniGoup.Enabled = bEnableElementMenu;
            buttonItem_SetIniTrans.Enabled = bEnableElementMenu;
            buttonItemCopy.Enabled = bEnableElementMenu;
            buttonItemPaste.Enabled = KCopyManager.Instance.EnabledPaste;
            buttonItem_UnPackObject.Enabled = bEnableElementMenu;
            buttonItem_PackObject.Enabled = (m_listSelectedElements.Count >= 1);
            bool bIsNpc = false;
            if (m_listSelectedElements.Count == 1)
            {
                uint elementId = m_listSelectedElements[0];
                KElement element = PlotDataManager.Instance.GetElement(elementId);
                if (element != null)
                {
                    bIsNpc = (element.MovieObject.Type == EnumObjectType.MOT_PLAYER);
                }
            }

            buttonItemChangeBody.Visible = bIsNpc;

            ObjectPopupMenu.PopupMenu(Control.MousePosition);

		}
        public void ShowAddObjectContextMenu()
        {
            if (!AddPopupMenu.Enabled)
                return;
            AddPopupMenu.Popup(Control.MousePosition);
        }
        /// <summary>
        /// The ids are copied into a new list before looping. The loop therefore stays valid even
        /// if the cached selection changes while groups are being added. Elements that are missing
        /// or whose object type fails Helper.IsValidObjectType are skipped.
        /// </summary>
        private void button_AddToAniGoup_Click(object sender, EventArgs e)
        {
            if (m_listSelectedElements == null)
                return;

            List<uint> selectedIds = new List<uint>();
            selectedIds.AddRange(m_listSelectedElements);
		    foreach(uint elementId in selectedIds)
		    {
                KElement element = PlotDataManager.Instance.GetElement(elementId);
                if (element != null && Helper.IsValidObjectType(element.MovieObject.Type))
                {
                    PlotDataManager.Instance.AddElementAniGroup(elementId);
				}
		    }
        }

        /// <summary>
        /// Does the same work as the animation group menu item, but also returns early when the
        /// selection is empty.
        /// </summary>
        private void Button_addActionBind_Click(object sender, EventArgs e)
        {
            if (m_listSelectedElements == null)
                return;

            if (m_listSelectedElements.Count <= 0)
                return;

            List<uint> selectedIds = new List<uint>();
            selectedIds.AddRange(m_listSelectedElements);
            foreach (uint elementId in selectedIds)
            {
                KElement element = PlotDataManager.Instance.GetElement(elementId);
                if (element != null && Helper.IsValidObjectType(element.MovieObject.Type))
                {
                    PlotDataManager.Instance.AddElementAniGroup(elementId);
                }
            }
        }

        /// <summary>
        /// All changes are placed in one history group named for a value change, so a single undo
        /// reverts every element. Each element's current local transform is cloned into its initial
        /// transform. Cameras also get their target transform copied into the target's initial
        /// transform. The catch does not rethrow, so EndGroup still runs after an error.
        /// </summary>
        private void buttonItem_SetIniTrans_Click(object sender, EventArgs e)
        {
            if (m_listSelectedElements == null)
                return;

            if (m_listSelectedElements.Count <= 0)
                return;

            KHistoryManager.Instance.BeginGroup("改值");
            try
            {
                foreach (uint elementId in m_listSelectedElements)
                {
                    KElement element = PlotDataManager.Instance.GetElement(elementId);
                    if (element != null)
                    {
                        object getValue = CommandHelper.GetObjectProperty(element.MovieObject.ID, EnumPropertyType.EPT_Object_LocalTrans, 0);
                        KTRSValue objTrans = getValue as KTRSValue;
                        PlotDataManager.Instance.ChangeObjectValue(this, element.MovieObject.ID, EnumPropertyType.EPT_Object_InitTrans, objTrans.Clone(), true, true);
                        if (element.MovieObject.Type == EnumObjectType.MOT_CAMERA)
                        {
                            // so need set target_trans to init trans
                            Positon3D objTargetTrans = (Positon3D)element.MovieObject[EnumPropertyType.EPT_Object_CameraTarget_Trans];
                            PlotDataManager.Instance.ChangeObjectValue(this, element.MovieObject.ID, EnumPropertyType.EPT_Object_CameraTarget_InitTrans, objTargetTrans, true, true);
                        }
                    }
                }

            }
            catch (Exception er)
            {
                MessageBox.Show("SceneForm::buttonItem_SetIniTrans_Click " + er.Message, "错误", MessageBoxButtons.OK);
            }
            KHistoryManager.Instance.EndGroup();
        }


        /// <summary>
        /// Works only on the first selected element and only when it is a camera. It passes -1L
        /// where OnValueChanged passes the camera's output window id.
        /// </summary>
        public void SynchronizeCamera()
        {
            if (SelectedElements == null)
                return;
            if (SelectedElements.Count < 1)
                return;
            // 取第一个
            uint elementId = SelectedElements[0];
            KElement element = PlotDataManager.Instance.GetElement(elementId);
            if (element == null)
                return;
            if (element.MovieObject == null)
                return;
            if (element.MovieObject.Type != EnumObjectType.MOT_CAMERA)
                return;
            CommandHelper.SynchronizeCamera(element.MovieObject.ID, -1L);
        }

        /// <summary>
        /// Flips the visibility of the first selected camera by reading its current bool and
        /// writing back the opposite value through ChangeObjectValue.
        /// </summary>
        public void SetCameraVisible()
        {
            if (SelectedElements == null)
                return;
            if (SelectedElements.Count < 1)
                return;
            // 取第一个
            uint elementId = SelectedElements[0];
            KElement element = PlotDataManager.Instance.GetElement(elementId);
            if (element == null)
                return;
            if (element.MovieObject == null)
                return;
            if (element.MovieObject.Type != EnumObjectType.MOT_CAMERA)
                return;
            bool bCameraVisible = !((bool)element.MovieObject[EnumPropertyType.EPT_Object_Visable]);
            PlotDataManager.Instance.ChangeObjectValue(this, element.MovieObject.ID, EnumPropertyType.EPT_Object_Visable, bCameraVisible, true);
        }

        private void buttonItemCopy_Click(object sender, EventArgs e)
        {
            KCopyManager.Instance.Copy(m_listSelectedElements);
        }

        private void buttonItemPaste_Click(object sender, EventArgs e)
        {
            KCopyManager.Instance.Paste();
        }

        /// <summary>
        /// Only the first selected element's scale, rotation and translation are copied.
        /// </summary>
        private void buttonItem_CopySRT_Click(object sender, EventArgs e)
        {
            if (m_listSelectedElements.Count > 0)
            {
                uint id = m_listSelectedElements[0];
                KElement element = PlotDataManager.Instance.GetElement(id);
                KCopyManager.Instance.CopySRT(element);
            }
        }

        /// <summary>
        /// Pasting targets every selected element. GetElement results are added in selection order
        /// without any filtering.
        /// </summary>
        private void buttonItem_PasteSRT_Click(object sender, EventArgs e)
        {
            if (m_listSelectedElements.Count > 0)
            {
                List<KElement> elements = new List<KElement>();
                for (int i = 0; i < m_listSelectedElements.Count; ++i)
                {
                    elements.Add(PlotDataManager.Instance.GetElement(m_listSelectedElements[i]));
                }
                KCopyManager.Instance.PasteSRT(elements);
            }
        }

        /// <summary>
        /// Alignment to the start applies to every selected element, while the alignment to the end
        /// below uses only the first one.
        /// </summary>
        private void buttonItem_AlignBegin_Click(object sender, EventArgs e)
        {
            if (m_listSelectedElements.Count > 0)
            {
                List<KElement> elements = new List<KElement>();
                for (int i = 0; i < m_listSelectedElements.Count; ++i)
                {
                    elements.Add(PlotDataManager.Instance.GetElement(m_listSelectedElements[i]));
                }
                KCopyManager.Instance.AlignBegin(elements);
            }
        }

        private void buttonItem_AlignEnd_Click(object sender, EventArgs e)
        {
            if (m_listSelectedElements.Count > 0)
            {
                uint id = m_listSelectedElements[0];
                KElement element = PlotDataManager.Instance.GetElement(id);
                KCopyManager.Instance.AlignEnd(element);
            }
        }

        /// <summary>
        /// The editor's child position fix is switched on only for the duration of the group centre
        /// alignment on the first selected element.
        /// </summary>
        private void buttonItem_AlignGroupCenterEnd_Click(object sender, EventArgs e)
        {
            if (m_listSelectedElements.Count > 0)
            {
                EngineLayer.atlEditor.EnableChildPositionFix(true);
                uint id = m_listSelectedElements[0];
                KElement element = PlotDataManager.Instance.GetElement(id);
                KCopyManager.Instance.AlignEndGroupCenter(element);
                EngineLayer.atlEditor.EnableChildPositionFix(false);
            }
        }

        /// <summary>
        /// The command parameter string is parsed as an EnumMovieEditorState name; Enum.Parse
        /// throws for a name that is not in the enum. The resulting state is then broadcast with
        /// this form as the sender.
        /// </summary>
        private void AppCommandState_Executed(object sender, EventArgs e)
		{
			ICommandSource win=sender as ICommandSource;

			if(win.CommandParameter is String)
			{
				EnumMovieEditorState state=(EnumMovieEditorState )Enum.Parse(typeof(EnumMovieEditorState),win.CommandParameter.ToString());
                PlotDataManager.Instance.ChangeMovieEditorState(this, state);
			}
		}


		/// <summary>
		/// The environment window is shown modeless and owned by this form, and only when it is not
		/// already visible. Errors are reported in a desktop alert.
		/// </summary>
		private void buttonItemWeather_Click(object sender, System.EventArgs e)
		{
            try
            {
                if (!envMainForm.Visible)
                    envMainForm.Show(this);
            }
			catch(Exception er)
			{
                DevComponents.DotNetBar.Controls.DesktopAlert.Show("SceneForm::buttonItemWeather_Click\n" + er.Message);
			}
		}

		/// <summary>
		/// Drops the reference to the environment window once it has closed.
		/// </summary>
		private void WeatherPanelClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			m_EnvMainForm=null;
		}

        private void buttonItemCurve_Click(object sender, System.EventArgs e)
        {

        }

        private void ShowCurveDataEditPanel()
        {
        }

        /// <summary>
        /// 启用当前视图下的工具按钮
        /// </summary>
        /// <param name="bEnable"></param>
        public void EnableToolButton(bool bEnable)
        {
            // The flag is stored first so that later state changes respect this setting.
            m_bEnableBar3 = bEnable;
            bar3.Enabled = bEnable;
            buttonItemPlacePlayer.Enabled = bEnable;
        }
        /// <summary>
        /// Both bars are disabled during play and recording. Example: after
        /// EnableToolButton(false), switching to MES_SELECT enables bar1 while bar3 stays disabled.
        /// </summary>
        private void EnableStateButton(EnumMovieEditorState _state)
        {
            bool bEnable = (_state != EnumMovieEditorState.MES_PLAY && _state != EnumMovieEditorState.MES_REC);
            if (m_bEnableBar3)
                bar3.Enabled = bEnable;

            bar1.Enabled = bEnable;
        }
        /// <summary>
        /// Checks the one button that matches the state. Any state other than these four leaves all
        /// four unchecked.
        /// </summary>
        private void EditStateChecked(EnumMovieEditorState _state)
        {
            buttonItemSelect.Checked = (_state == EnumMovieEditorState.MES_SELECT);
            buttonItemMove.Checked = (_state == EnumMovieEditorState.MES_MOVE);
            buttonItemRotate.Checked = (_state == EnumMovieEditorState.MES_ROTATE);
            buttonItemScale.Checked = (_state == EnumMovieEditorState.MES_SCALE);
        }

        private void buttonItemFullScreen_Click(object sender, EventArgs e)
        {
            // The sender is null, so UpdateView in every registered view, this one included,
            // receives the event. This form's switch has no case for FullScreen.
            PlotEventArg eventArg = new PlotEventArg(ViewEventId.FullScreen,null);
            PlotDataManager.Instance.UpdateAllView(null, eventArg);
        }

        private void buttonItemPlay_Click(object sender, EventArgs e)
        {
            PlayController.PlayPause();
        }

        private void buttonItemfloor_Click(object sender, EventArgs e)
        {
            CommandHelper.ObjectDropToFloor();
        }

        private void buttonItemZoom_Click(object sender, EventArgs e)
        {
            this.SceneExecAction(EXEACTION.ZOOM_TO_OBJECT, 0, 0, 0);
        }

        private void buttonItemMdi_Click(object sender, EventArgs e)
        {
            ChangeMdiState(!m_bMdiMode);
        }

        /// <summary>
        /// Returns if the form is already in the requested mode. The main form's timer is paused
        /// during the switch. In MDI mode the form loses its owner, becomes a non-top-level
        /// maximized MDI child at the origin. Otherwise it becomes a top-level window owned by the
        /// main form at (3, 3) in normal state, and any open toast is closed. The viewport's views
        /// are rebuilt after either change.
        /// </summary>
        public void ChangeMdiState(bool bMdi)
        {
            if (m_bMdiMode == bMdi)
                return;
			
            m_MainForm.EnableTimer(false);
            m_bMdiMode = bMdi;
            if (m_bMdiMode)
            {
                this.WindowState = FormWindowState.Normal;
                this.Owner = null;
                this.TopLevel = false;
                this.MdiParent = m_MainForm;
                this.Location = new Point(0, 0);
                this.FormBorderStyle = FormBorderStyle.Sizable;
                WindowState = FormWindowState.Maximized;
            }
            else
            {
                this.WindowState = FormWindowState.Maximized;
                this.MdiParent = null;
                this.Owner = m_MainForm;
                this.Location = new Point(3, 3);
                this.FormBorderStyle = FormBorderStyle.Sizable;
                WindowState = FormWindowState.Normal;

                // 当提示存在时候恢复窗口，要把这个提示关闭
                if (m_ToastID != IntPtr.Zero)
                {
                    ToastNotification.Close(this, m_ToastID);
                    m_ToastID = IntPtr.Zero;
                }
            }
         
            m_viewControlForm.RecreateAllView();
            m_MainForm.EnableTimer(true);
        }
		private void buttonItem_SubTitles_Click(object sender, EventArgs e)
		{
			KSubtitlesParamPanel panel=new KSubtitlesParamPanel();
			panel.ShowDialog(this);
		}
		private void buttonItem_MovieRec_Click(object sender, EventArgs e)
		{
			// Only one recording panel exists at a time; a new one is made only when none exists
			// or the old one has been disposed.
			if(m_RecPanel==null ||m_RecPanel.IsDisposed)
			{
				m_RecPanel=new MovieRecPanel(this);
				m_RecPanel.Show(this);
			}
		}
		private void buttonItemStop_Click(object sender, EventArgs e)
		{
            // Stopping also moves the time shaft back to 0.
            PlayController.Stop();
            PlotDataManager.Instance.ChangeTimeShaft(this, 0);
		}

        /// <summary>
        /// Opens a modeless bind editor, owned by the viewport form, only for Bind and CameraBind
        /// actions, and then reprocesses the time shaft.
        /// </summary>
        private void OnEditBindTrans(PlotEventArg e)
        {
            if (e.Param1 is KAction)
            {
                KAction action = e.Param1 as KAction;
                if (action.Type == EnumActionType.EAT_Bind || action.Type == EnumActionType.EAT_CameraBind)
                {
                    ActionBindEditorPanel panel = new ActionBindEditorPanel();
                    panel.Init(action);
                    panel.Show(viewControlForm);
                    PlotDataManager.Instance.ReProceedTheTimeShaft();
                }
            }
        }

        private void OnShowCameraView(PlotEventArg e)
        {
            // Param1 is unboxed as uint, so any other type throws and UpdateView reports the
            // error. Param2 is passed to the viewport as the window for the camera view.
            uint id = (uint)e.Param1;
            m_viewControlForm.AddCameraView(id, e.Param2 as IWin32Window);
        }

        private void OnUnShowCameraView(PlotEventArg e)
        {
            uint id = (uint)e.Param1;
            m_viewControlForm.RemoveCameraView(id);
        }

        /// <summary>
        /// When a camera object's transform or target transform changes and that camera has an
        /// output window in the viewport (an id other than -1), that window is resynchronised with
        /// the camera.
        /// </summary>
        private void OnValueChanged(PlotEventArg e)
        {
            if (e.Param2 is ValueChangedParam)
            {
                //处理同步摄像机事件
                var parm = e.Param2 as ValueChangedParam;
                if (parm.instanceType == EnumInstanceType.EIT_Object)
                {
                    KObject obj = PlotDataManager.Instance.PlotData.GetObject(parm.id);
                    if (obj != null && obj.Type == EnumObjectType.MOT_CAMERA)
                    {
                        if (parm.propertyType == EnumPropertyType.EPT_Object_Trans | parm.propertyType == EnumPropertyType.EPT_Object_CameraTarget_Trans)
                        {
                            KElement element = PlotDataManager.Instance.PlotData.GetElementByObjectId(parm.id);
                            Int64 outWndId = m_viewControlForm.GetOutputWndID(element.ID);
                            if (outWndId != -1)
                            {
                                CommandHelper.SynchronizeCamera(parm.id, outWndId);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Changes a player element's body type, then re-applies the animation ids of its animation
        /// and face animation actions. In each such action only the first AniID value is handled.
        /// Its text is parsed: "1203" becomes 1203 and is set again through SetActionProperty,
        /// while text that fails to parse becomes -1. Any value of 0 or less is skipped. Elements
        /// that are missing or not players are left unchanged.
        /// </summary>
        private void ChangePlayerBody(uint elementId, int nBodyType)
        {
            KElement element = PlotDataManager.Instance.GetElement(elementId);
            if (element == null)
                return;

            if (element.MovieObject.Type != EnumObjectType.MOT_PLAYER)
                return;

            PlotDataManager.Instance.ChangeObjectValue(this, element.MovieObject.ID, EnumPropertyType.EPT_MoviePlayer_BodyType, nBodyType, true);

            for (int i = 0; i < element.ActionsCount; ++i)
            {
                if (element.Actions[i].Type == EnumActionType.EAT_PlayerAnimation ||
                    element.Actions[i].Type == EnumActionType.EAT_PlayerFaceAnimation)
                {
                    for (int j = 0; j < element.Actions[i].Values.Length; ++j)
                    {
                        EnumPropertyType eValuePropType = (EnumPropertyType)element.Actions[i].Values[j].Type;
                        if (eValuePropType == EnumPropertyType.EPT_Action_Animation_AniID ||
                            eValuePropType == EnumPropertyType.EPT_Action_PlayerFaceAnimation_AniID)
                        {
                            int value = -1;
                            try
                            {
                                value = Convert.ToInt32(element.Actions[i].Values[j].Value.ToString());
                            }
                            catch
                            {
                                value = -1;
                            }

                            if (value <= 0)
                                break;


                            CommandHelper.SetActionProperty(element.Actions[i].ID,
                                                            eValuePropType,
                                                            0,
                                                            value);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Body changes apply only when exactly one element is selected.
        /// </summary>
        private void buttonItemM2_Click(object sender, EventArgs e)
        {
            if (m_listSelectedElements.Count != 1)
                return;

            ChangePlayerBody(m_listSelectedElements[0], (int)NPCTYPE.NPC_M2);
        }

        private void buttonItemF2_Click(object sender, EventArgs e)
        {
            if (m_listSelectedElements.Count != 1)
                return;
            ChangePlayerBody(m_listSelectedElements[0], (int)NPCTYPE.NPC_F2);
        }
    }
}
